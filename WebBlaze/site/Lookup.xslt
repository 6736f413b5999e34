<?xml version="1.0" encoding="utf-8"?>
<!--
  The entries of a lookup table (Lookup.aspx), from the XML of Midania.BusinessLogic.Lookups.GetLookups:
    <Lookups table field><Entry shortcut value />...</Lookups>
  in shortcut order. Each row carries its entry in its cells, for the client script that picks, edits or deletes it.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <xsl:apply-templates select="Lookups" />
  </xsl:template>

  <xsl:template match="Lookups">
    <table class="lookup" cellspacing="0" cellpadding="3" border="1">
      <tr>
        <th>Shortcut</th>
        <th><xsl:value-of select="@field" /></th>
      </tr>
      <xsl:for-each select="Entry">
        <tr id="entry{position()}" class="clLookupTR">
          <td class="clLookup"><xsl:value-of select="@shortcut" /></td>
          <td class="clLookup"><xsl:value-of select="@value" /></td>
        </tr>
      </xsl:for-each>
    </table>
    <xsl:if test="not(Entry)">
      <p>The lookup table has no entries.</p>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
