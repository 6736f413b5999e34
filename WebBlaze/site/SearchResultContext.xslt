<?xml version="1.0" encoding="utf-8"?>
<!--
  One page of the search results, the hits in context (SearchResultContext.aspx), from
  Midania.BusinessLogic.SearchResultManager.GetSearchResultPage:
    <SearchResult searchPhrase sortFieldEnum>
      <Databases>
        <Recordset recordSetID table title><Fields><Field name display pos showColumn/>...</Fields></Recordset>
        <Rows><Sort value id hitCount excerptCount>
          <Row recordSetID absolutePosition excerptItem hotFactedRowByCurrentUser><Value pos>text, <Item>s, <Hit>s</Value>...</Row>
          <Ocr id title absolutePosition><Excerpt .../></Ocr>, <EDoc id title absolutePosition eDocsMedia><Excerpt .../></EDoc>
        </Sort></Rows>
      </Databases>
      <Transcripts> <OcrBase>: <Sort value id><Transcript id title> / <Ocr id title absolutePosition>
        <Excerpt page line absLine excerptItem><Line absLine>text with <Hit>s</Line>...</Excerpt>
        <Note id title parentId parentType page line absoluteLine><Author/><Date/><Issues><Issue/></Issues><Text>text, <Hit>s, <L/>s</Text>...</Note>
      </Sort>
    </SearchResult>
  Records link to the form of the search results' record set (CoreSR), excerpts to the transcript or OCR view at
  their first line, or to the e-doc's text view (eDocsSR); the hits are marked.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <div class="searchResultContext">
      <xsl:apply-templates select="SearchResult" />
    </div>
  </xsl:template>

  <xsl:template match="SearchResult">
    <xsl:if test="not(*)">
      <p>No hits for "<xsl:value-of select="@searchPhrase" />".</p>
    </xsl:if>
    <xsl:apply-templates select="Databases | Transcripts | OcrBase" />
  </xsl:template>

  <xsl:template match="Databases">
    <xsl:variable name="fields" select="Recordset[1]/Fields/Field[not(@showColumn = '0')]" />
    <h3>Databases<xsl:for-each select="Recordset"> - <xsl:value-of select="@title" /></xsl:for-each></h3>
    <table border="1" cellspacing="0" cellpadding="2">
      <tr>
        <th></th>
        <xsl:for-each select="$fields"><th><xsl:value-of select="@display" /></th></xsl:for-each>
      </tr>
      <xsl:for-each select="Rows/Sort">
        <tr class="sort">
          <td colspan="{count($fields) + 1}"><a name="{@id}"></a><b><xsl:value-of select="@value" /></b></td>
        </tr>
        <xsl:for-each select="Row">
          <xsl:variable name="row" select="." />
          <tr valign="top">
            <td><a href="Form.aspx?DBCollectionId=core&amp;dsType=CoreSR&amp;Position={@absolutePosition}">Record <xsl:value-of select="@absolutePosition" /></a>
              <xsl:if test="@hotFactedRowByCurrentUser = '1'"> (hot fact)</xsl:if></td>
            <xsl:for-each select="$fields">
              <td><xsl:apply-templates select="$row/Value[@pos = current()/@pos]" /></td>
            </xsl:for-each>
          </tr>
        </xsl:for-each>
        <xsl:for-each select="Ocr | EDoc">
          <tr><td colspan="{count($fields) + 1}"><xsl:apply-templates select="." /></td></tr>
        </xsl:for-each>
      </xsl:for-each>
    </table>
  </xsl:template>

  <xsl:template match="Value">
    <xsl:choose>
      <xsl:when test="Item">
        <xsl:for-each select="Item">
          <xsl:if test="position() > 1">; </xsl:if>
          <xsl:apply-templates />
        </xsl:for-each>
      </xsl:when>
      <xsl:otherwise><xsl:apply-templates /></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="Transcripts | OcrBase">
    <h3>
      <xsl:choose>
        <xsl:when test="self::Transcripts">Transcripts</xsl:when>
        <xsl:otherwise>OCR documents</xsl:otherwise>
      </xsl:choose>
    </h3>
    <xsl:for-each select="Sort">
      <a name="{@id}"></a>
      <xsl:apply-templates select="Transcript | Ocr" />
    </xsl:for-each>
  </xsl:template>

  <xsl:template match="Transcript | Ocr | EDoc">
    <div class="document">
      <b><xsl:value-of select="@title" /></b>
      <xsl:apply-templates select="Excerpt | Note" />
    </div>
  </xsl:template>

  <xsl:template match="Excerpt">
    <xsl:variable name="phrase" select="/SearchResult/@searchPhrase" />
    <div class="excerpt">
      <xsl:choose>
        <xsl:when test="parent::Transcript">
          <a href="TranscriptViewer.aspx?TranID={../@id}&amp;page={@page}&amp;absoluteLine={@absLine}&amp;hilitePhrase={$phrase}">Page <xsl:value-of select="@page" />, line <xsl:value-of select="@line" /></a>
        </xsl:when>
        <xsl:when test="parent::EDoc">
          <a href="Edoc.aspx?UniqueKey={../@id}&amp;whatFormat=text&amp;dsType=eDocsSR&amp;Position={../@absolutePosition}">Page <xsl:value-of select="@page" />, line <xsl:value-of select="@line" /></a>
        </xsl:when>
        <xsl:otherwise>
          <a href="Ocr.aspx?OcrID={../@id}&amp;absolutePosition={../@absolutePosition}&amp;absoluteLine={@absLine}&amp;hilitePhrase={$phrase}&amp;isOCRSearch=true">Page <xsl:value-of select="@page" />, line <xsl:value-of select="@line" /></a>
        </xsl:otherwise>
      </xsl:choose>
      <pre><xsl:for-each select="Line"><xsl:apply-templates /><xsl:text>&#10;</xsl:text></xsl:for-each></pre>
    </div>
  </xsl:template>

  <xsl:template match="Note">
    <div class="note">
      Note on page <xsl:value-of select="@page" />, line <xsl:value-of select="@line" />
      <xsl:if test="string(Author)"> by <xsl:value-of select="Author" /></xsl:if>
      <xsl:if test="string(Date)">, <xsl:value-of select="Date" /></xsl:if>
      <xsl:for-each select="Issues/Issue"><xsl:if test="position() = 1"> - </xsl:if><xsl:if test="position() > 1">; </xsl:if><xsl:value-of select="." /></xsl:for-each>
      <div class="noteText"><xsl:apply-templates select="Text" /></div>
    </div>
  </xsl:template>

  <!-- a line break of a note's text -->
  <xsl:template match="Text/L">
    <br />
  </xsl:template>

  <xsl:template match="Hit">
    <b class="hit" style="background-color: yellow"><xsl:apply-templates /></b>
  </xsl:template>
</xsl:stylesheet>
