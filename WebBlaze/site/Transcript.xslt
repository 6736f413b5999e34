<?xml version="1.0" encoding="utf-8"?>
<!--
  A transcript (TranscriptViewer.aspx), from the XML of Midania.BusinessLogic.Transcript.GetTranscript:
    <Transcript id>name
      <Preamble><Page number navNumber><Line line absLine>...</Line>...</Page></Preamble>
      <Body><Page number absLine navNumber><Note/>...
        <Line line absLine><Text>text, with <Hit>hits</Hit> and <Link action tooltip name>links</Link></Text>
          <Note noteid type/>...</Line>...</Page>...</Body>
    </Transcript>
  Each page is an anchor "page<navNumber>" and each line a row "line<absLine>". A line's number opens a new note on
  it; each note on it opens that note.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:variable name="documentId" select="/Transcript/@id" />

  <xsl:template match="/">
    <div class="transcript">
      <xsl:apply-templates select="Transcript" />
    </div>
  </xsl:template>

  <xsl:template match="Transcript">
    <h2 class="transcriptName"><xsl:value-of select="normalize-space(text()[1])" /></h2>
    <p class="pages">
      <xsl:text>Pages: </xsl:text>
      <xsl:for-each select="Preamble/Page | Body/Page">
        <a href="#page{@navNumber}"><xsl:value-of select="@number" /></a>
        <xsl:text> </xsl:text>
      </xsl:for-each>
    </p>
    <xsl:apply-templates select="Preamble/Page | Body/Page" />
  </xsl:template>

  <xsl:template match="Page">
    <div class="page">
      <a name="page{@navNumber}" id="page{@navNumber}"></a>
      <h3>Page <xsl:value-of select="@number" /></h3>
      <xsl:apply-templates select="Note" />
      <table class="lines" cellspacing="0" cellpadding="1" border="0">
        <xsl:apply-templates select="Line" />
      </table>
    </div>
  </xsl:template>

  <xsl:template match="Line">
    <tr id="line{@absLine}">
      <td class="lineNumber">
        <a href="Note.aspx?newNote=1&amp;documentType=transcript&amp;documentId={$documentId}&amp;pageNum={../@number}&amp;lineNum={@line}&amp;absLineNum={@absLine}" target="_blank" rel="opener"><xsl:value-of select="@line" /></a>
      </td>
      <td class="text"><xsl:apply-templates select="Text" /></td>
      <td class="notes"><xsl:apply-templates select="Note" /></td>
    </tr>
  </xsl:template>

  <xsl:template match="Hit">
    <span class="hit"><xsl:apply-templates /></span>
  </xsl:template>

  <xsl:template match="Link">
    <span class="link" title="{@tooltip}"><xsl:apply-templates /></span>
  </xsl:template>

  <xsl:template match="Note">
    <xsl:variable name="line" select="ancestor-or-self::Line[1]" />
    <a class="note" id="note{@noteid}" href="Note.aspx?id={@noteid}&amp;documentType=transcript&amp;documentId={$documentId}&amp;pageNum={ancestor::Page/@number}&amp;lineNum={$line/@line}&amp;absLineNum={$line/@absLine}" target="_blank" rel="opener">Note</a>
    <xsl:text> </xsl:text>
  </xsl:template>
</xsl:stylesheet>
