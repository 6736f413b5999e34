<?xml version="1.0" encoding="utf-8"?>
<!--
  The OCR text of a record (Ocr.aspx), from the XML of Midania.BusinessLogic.Ocr.GetDocument:
    <Ocr id hasImage dsType>
      <Body>
        <Page navNumber>
          <Line line absLine><Text>text with <Hit>search hits</Hit></Text><Note noteid type/>...</Line>...
        </Page>...
      </Body>
    </Ocr>
  (no Ocr element when the user may not view OCR text; no Body when the document has no text).
  Each line is an element "L<absLine>" the client script scrolls to; hits are marked "hit", notes "note".
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no" />

  <xsl:template match="/">
    <div class="ocr">
      <xsl:apply-templates select="Ocr" />
      <xsl:if test="not(Ocr)">
        <p>You may not view OCR text.</p>
      </xsl:if>
    </div>
  </xsl:template>

  <xsl:template match="Ocr">
    <div class="ocrTitle"><b>OCR <xsl:value-of select="@id" /></b></div>
    <xsl:apply-templates select="Body/Page" />
    <xsl:if test="not(Body)">
      <p>The document has no OCR text.</p>
    </xsl:if>
  </xsl:template>

  <xsl:template match="Page">
    <div class="page" id="P{@navNumber}">
      <div class="pageNumber">Page <xsl:value-of select="@navNumber" /></div>
      <table class="lines" cellspacing="0" cellpadding="0" border="0">
        <xsl:apply-templates select="Line" />
      </table>
    </div>
  </xsl:template>

  <xsl:template match="Line">
    <tr id="L{@absLine}">
      <td class="lineNumber" align="right" valign="top"><xsl:value-of select="@line" />&#160;</td>
      <td class="note" valign="top"><xsl:apply-templates select="Note" /></td>
      <td class="lineText"><pre style="margin:0"><xsl:apply-templates select="Text" /></pre></td>
    </tr>
  </xsl:template>

  <xsl:template match="Hit">
    <span class="hit" style="background-color:yellow"><xsl:apply-templates /></span>
  </xsl:template>

  <xsl:template match="Note">
    <a class="noteMarker" href="javascript:showNote('{@noteid}')" title="Note">N</a>
  </xsl:template>
</xsl:stylesheet>
