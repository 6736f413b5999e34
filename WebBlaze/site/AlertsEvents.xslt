<?xml version="1.0" encoding="utf-8"?>
<!--
  The alerts and events (AlertsEvents.aspx), from the XML of Midania.BusinessLogic.AlertsEvents.GetAlertsDocument
  (or GetDefaultAlertsDocument when there are none):
    <alerts>
      <item id type>                      (type: the alert manager, "Case" or "Global"; none in the default item)
        <dtcreate/> <tmcreate/>           created
        <dtevent/> <tmevent/>             the date and time of the alert or event, in the user's formats
        <title/> <message/> <location/> <attendee/>... <createby/>
        <seccode/> <secgroup/>...         scope (AlertScopeEnum name) and target groups
        <msgcode/>                        AlertTypeEnum name: SAT_Alert, SAT_Calendar (event), SAT_Worksheet
        <sortableDate/>                   YYYYMMDD_<manager>_<type>, the order of the list
      </item>
    </alerts>
  Each title opens the item in AddAlerts.aspx (view, edit, delete).
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <table class="alertsEvents" cellspacing="0" cellpadding="3" border="1">
      <tr class="titleRow">
        <th>Date</th><th>Time</th><th>Type</th><th>Where</th><th>Title</th><th>Message</th>
        <th>Location</th><th>Attendees</th><th>For</th><th>Created by</th>
      </tr>
      <xsl:apply-templates select="alerts/item">
        <xsl:sort select="sortableDate" />
      </xsl:apply-templates>
    </table>
  </xsl:template>

  <xsl:template match="item">
    <tr id="alert{@id}">
      <td><xsl:value-of select="dtevent" /></td>
      <td><xsl:value-of select="tmevent" /></td>
      <td>
        <xsl:choose>
          <xsl:when test="msgcode = 'SAT_Alert'">Alert</xsl:when>
          <xsl:when test="msgcode = 'SAT_Calendar'">Event</xsl:when>
          <xsl:when test="msgcode = 'SAT_Worksheet'">Worksheet</xsl:when>
          <xsl:otherwise>Note</xsl:otherwise>
        </xsl:choose>
      </td>
      <td><xsl:value-of select="@type" /></td>
      <td>
        <xsl:choose>
          <xsl:when test="@type">
            <a href="AddAlerts.aspx?View={@id}&amp;Context={@type}" target="_blank" rel="opener"><xsl:value-of select="title" /></a>
          </xsl:when>
          <xsl:otherwise><xsl:value-of select="title" /></xsl:otherwise>
        </xsl:choose>
      </td>
      <td><xsl:value-of select="message" /></td>
      <td><xsl:value-of select="location" /></td>
      <td>
        <xsl:for-each select="attendee">
          <xsl:if test="position() > 1"><br /></xsl:if>
          <xsl:value-of select="." />
        </xsl:for-each>
      </td>
      <td>
        <xsl:choose>
          <xsl:when test="seccode = 'SAS_User'">the creator</xsl:when>
          <xsl:when test="secgroup">
            <xsl:for-each select="secgroup">
              <xsl:if test="position() > 1">, </xsl:if>
              <xsl:value-of select="." />
            </xsl:for-each>
          </xsl:when>
          <xsl:otherwise>all users</xsl:otherwise>
        </xsl:choose>
      </td>
      <td><xsl:value-of select="createby" /></td>
    </tr>
  </xsl:template>
</xsl:stylesheet>
