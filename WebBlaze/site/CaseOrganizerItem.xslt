<?xml version="1.0" encoding="utf-8"?>
<!--
  One case-organizer tab (CaseOrganizerItem.aspx), from the XML of Midania.BusinessLogic.CaseOrganizer.GetXmlDocument:
    <CaseOrganizer>
      <font excerpt category comment/>
      <Outline uniqueid level contextLine font bitmap expand color header italic preformatted definitionList link>
        text <Outline .../>...</Outline>...
    </CaseOrganizer>
  Outlines nest by level; header 2 or 3 is a heading, italic a category, preformatted an excerpt line; link names
  the transcript, OCR document or image the excerpt came from.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <div class="caseOrganizerItem">
      <xsl:if test="CaseOrganizer/Outline">
        <ul class="outline"><xsl:apply-templates select="CaseOrganizer/Outline" /></ul>
      </xsl:if>
    </div>
  </xsl:template>

  <xsl:template match="Outline">
    <li id="outline{@uniqueid}">
      <xsl:if test="@color"><xsl:attribute name="style">color:#<xsl:value-of select="@color" /></xsl:attribute></xsl:if>
      <xsl:choose>
        <xsl:when test="@header = '2'"><h2><xsl:value-of select="normalize-space(text()[1])" /></h2></xsl:when>
        <xsl:when test="@header = '3'"><h3><xsl:value-of select="normalize-space(text()[1])" /></h3></xsl:when>
        <xsl:when test="@italic = '1'"><i><xsl:value-of select="normalize-space(text()[1])" /></i></xsl:when>
        <xsl:when test="@preformatted = '1'"><pre class="excerpt"><xsl:value-of select="text()[1]" /></pre></xsl:when>
        <xsl:otherwise><xsl:value-of select="normalize-space(text()[1])" /></xsl:otherwise>
      </xsl:choose>
      <xsl:if test="@link">
        <xsl:text> </xsl:text><span class="link" title="{@link}">(<xsl:value-of select="@link" />)</span>
      </xsl:if>
      <xsl:if test="Outline">
        <ul><xsl:apply-templates select="Outline" /></ul>
      </xsl:if>
    </li>
  </xsl:template>
</xsl:stylesheet>
