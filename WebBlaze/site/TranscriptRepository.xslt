<?xml version="1.0" encoding="utf-8"?>
<!--
  The hits of a transcript repository search (TranscriptRepository.aspx), from the XML of
  Midania.BusinessLogic.TranscriptRepository.Query:
    <SearchResults><TranscriptRepository>
      <Sort value><Transcript id title collectionId recordId exhibits>
        <Excerpt page line id><Line line>text, with <Hit>hits</Hit></Line>...</Excerpt>...
      </Transcript></Sort>...
    </TranscriptRepository></SearchResults>
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <div class="transcriptRepositoryResults">
      <p><xsl:value-of select="count(//Excerpt)" /> hits in <xsl:value-of select="count(//Transcript)" /> transcripts</p>
      <xsl:apply-templates select="//Transcript" />
    </div>
  </xsl:template>

  <xsl:template match="Transcript">
    <div class="transcript" id="{@id}">
      <h3><xsl:value-of select="@title" /></h3>
      <xsl:if test="@exhibits != ''"><p>Exhibits: <xsl:value-of select="@exhibits" /></p></xsl:if>
      <xsl:apply-templates select="Excerpt" />
    </div>
  </xsl:template>

  <xsl:template match="Excerpt">
    <table class="excerpt" cellspacing="0" cellpadding="1" border="0">
      <tr><th colspan="2">Page <xsl:value-of select="@page" />, line <xsl:value-of select="@line" /></th></tr>
      <xsl:for-each select="Line">
        <tr><td class="lineNumber"><xsl:value-of select="@line" /></td><td class="text" style="white-space:pre"><xsl:apply-templates /></td></tr>
      </xsl:for-each>
    </table>
  </xsl:template>

  <xsl:template match="Hit">
    <span class="hit"><xsl:apply-templates /></span>
  </xsl:template>
</xsl:stylesheet>
