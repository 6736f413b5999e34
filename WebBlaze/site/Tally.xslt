<?xml version="1.0" encoding="utf-8"?>
<!--
  The tally of a column (Tally.aspx), from the XML of Midania.BusinessLogic.Tally.GetTallyResults:
    <Tally><Item id count value searchValue />...</Tally>
  in value order; an empty value stands for the records that have none. searchValue is the condition that finds a
  value's records: the client script appends it to the page's baseQuery.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <xsl:apply-templates select="Tally" />
  </xsl:template>

  <xsl:template match="Tally">
    <table class="tally" cellspacing="0" cellpadding="3" border="1">
      <tr>
        <th>Value</th>
        <th>Count</th>
      </tr>
      <xsl:for-each select="Item">
        <tr id="item{@id}" title="{@searchValue}">
          <td>
            <xsl:choose>
              <xsl:when test="string-length(@value) = 0"><i>(none)</i></xsl:when>
              <xsl:otherwise><xsl:value-of select="@value" /></xsl:otherwise>
            </xsl:choose>
          </td>
          <td align="right"><xsl:value-of select="@count" /></td>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
