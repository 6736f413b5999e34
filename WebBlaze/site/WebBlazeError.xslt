<?xml version="1.0" encoding="utf-8"?>
<!--
  The error report (WebBlazeError.aspx), from the XML of Midania.BusinessLogic.WebBlazeError.GetErrorXml:
    <WBErrors><Item name="...">value</Item>...</WBErrors>
  (the error's items, Message first; the case; the request's values; the versions of the site's assemblies; the
  machine). Each item is also a field of the form, so that Send posts the report to the error logger.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <h2>Details</h2>
    <table class="errorReport" cellspacing="0" cellpadding="2" border="1">
      <xsl:apply-templates select="WBErrors/Item" />
    </table>
  </xsl:template>

  <xsl:template match="Item">
    <tr>
      <td><xsl:value-of select="@name" /></td>
      <td>
        <xsl:value-of select="." />
        <input type="hidden" name="{@name}" value="{.}" />
      </td>
    </tr>
  </xsl:template>
</xsl:stylesheet>
