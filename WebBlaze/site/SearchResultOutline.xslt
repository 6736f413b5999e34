<?xml version="1.0" encoding="utf-8"?>
<!--
  The outline of the search results (SearchResultOutline.aspx), from Midania.BusinessLogic.SearchResultManager's
  outline, which grows while the search runs:
    <SearchResult searchPhrase sortFieldEnum hitCount excerptCount maxDatabaseRowsReturnedCount>
      <Databases><Recordset recordSetID table title queryableType><Fields>...</Fields></Recordset>
        <Rows><Sort value pageNumber id hitCount excerptCount>[<Ocr id title pageNumber/>] [<page pageNumber/>]</Sort>...</Rows>
      </Databases>
      <Transcripts> <OcrBase>: <Sort value pageNumber id hitCount excerptCount><Transcript id title/> / <Ocr id title/></Sort>
      <Note pageNumber/>
    </SearchResult>
  Each sort group (a sort value of the records, a transcript, an OCR document) links to the page of the hits in
  context where it starts, in the frame SearchResultContext; page elements mark where the later pages start.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <div class="searchResultOutline">
      <xsl:apply-templates select="SearchResult" />
    </div>
  </xsl:template>

  <xsl:template match="SearchResult">
    <p><b><xsl:value-of select="@hitCount" /></b> hits in <b><xsl:value-of select="@excerptCount" /></b> excerpts
      for "<xsl:value-of select="@searchPhrase" />"</p>
    <xsl:if test="@maxDatabaseRowsReturnedCount">
      <p class="note">Each database returns at most <xsl:value-of select="@maxDatabaseRowsReturnedCount" /> records.</p>
    </xsl:if>
    <p>Pages:
      <a href="SearchResultContext.aspx?page=1" target="SearchResultContext">1</a>
      <xsl:for-each select="//page">
        <xsl:text> </xsl:text>
        <a href="SearchResultContext.aspx?page={@pageNumber}" target="SearchResultContext"><xsl:value-of select="@pageNumber" /></a>
      </xsl:for-each>
    </p>
    <ul>
      <xsl:apply-templates select="Databases | Transcripts | OcrBase" />
    </ul>
  </xsl:template>

  <xsl:template match="Databases">
    <li>Databases<xsl:for-each select="Recordset"> - <xsl:value-of select="@title" /></xsl:for-each>
      <ul><xsl:apply-templates select="Rows/Sort" /></ul>
    </li>
  </xsl:template>

  <xsl:template match="Transcripts | OcrBase">
    <li>
      <xsl:choose>
        <xsl:when test="self::Transcripts">Transcripts</xsl:when>
        <xsl:otherwise>OCR documents</xsl:otherwise>
      </xsl:choose>
      <ul><xsl:apply-templates select="Sort" /></ul>
    </li>
  </xsl:template>

  <xsl:template match="Sort">
    <li>
      <a href="SearchResultContext.aspx?page={@pageNumber}&amp;scrollId={@id}" target="SearchResultContext">
        <xsl:choose>
          <xsl:when test="string(@value)"><xsl:value-of select="@value" /></xsl:when>
          <xsl:otherwise>(none)</xsl:otherwise>
        </xsl:choose>
      </a>
      (<xsl:value-of select="@hitCount" /> hits in <xsl:value-of select="@excerptCount" /> excerpts)
    </li>
  </xsl:template>
</xsl:stylesheet>
