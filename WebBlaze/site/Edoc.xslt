<?xml version="1.0" encoding="utf-8"?>
<!--
  An electronic document (Edoc.aspx), from the XML of Midania.BusinessLogic.Edoc.GetDocument and of the page itself:
    <Edoc id> or <EmailAtt id>: <Body><Pre><Page navNumber>text</Page>...</Pre></Body>
    <Email id>: <From/> <Sent/> <To/> <Cc/> <Bcc/> <Subject/> <Attachments/> <Body><Pre>body (lines joined by <br/>)</Pre></Body>
    <MissingEDoc id>, <TSManagerConnectfailed>, <TSManagerIssues>: <Body><Pre>a message as an HTML page</Pre></Body>
  (no element when the user may not preview documents).
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no" />

  <xsl:template match="/">
    <div class="edoc">
      <xsl:apply-templates select="*" />
      <xsl:if test="not(*)">
        <p>You may not preview documents.</p>
      </xsl:if>
    </div>
  </xsl:template>

  <xsl:template match="Edoc | EmailAtt">
    <div class="edocTitle"><b><xsl:value-of select="@id" /></b></div>
    <xsl:for-each select="Body/Pre/Page">
      <div class="page" id="P{@navNumber}">
        <xsl:if test="count(../Page) &gt; 1">
          <div class="pageNumber">Page <xsl:value-of select="@navNumber" /></div>
        </xsl:if>
        <pre><xsl:value-of select="." /></pre>
      </div>
    </xsl:for-each>
  </xsl:template>

  <xsl:template match="Email">
    <div class="edocTitle"><b><xsl:value-of select="@id" /></b></div>
    <table class="emailHeaders" cellspacing="0" cellpadding="2" border="0">
      <tr><td><b>From:</b></td><td><xsl:value-of select="From" /></td></tr>
      <tr><td><b>Sent:</b></td><td><xsl:value-of select="Sent" /></td></tr>
      <tr><td><b>To:</b></td><td><xsl:value-of select="To" /></td></tr>
      <tr><td><b>Cc:</b></td><td><xsl:value-of select="Cc" /></td></tr>
      <tr><td><b>Bcc:</b></td><td><xsl:value-of select="Bcc" /></td></tr>
      <tr><td><b>Subject:</b></td><td><xsl:value-of select="Subject" /></td></tr>
      <tr><td><b>Attachments:</b></td><td><xsl:value-of select="Attachments" /></td></tr>
    </table>
    <div class="emailBody"><xsl:value-of select="Body/Pre" disable-output-escaping="yes" /></div>
  </xsl:template>

  <xsl:template match="MissingEDoc | TSManagerConnectfailed | TSManagerIssues">
    <div class="message"><xsl:value-of select="Body/Pre" disable-output-escaping="yes" /></div>
  </xsl:template>
</xsl:stylesheet>
