<?xml version="1.0" encoding="utf-8"?>
<!--
  One record in the form (Form.aspx), from the XML of Midania.BusinessLogic.EditForm.GetEditForm:
    <Databases formName stacked addNew>
      <Recordset table title ...><Fields>
        <Field name display dataType pos [FFPE_ReadOnly FFPE_IsUnique FFPE_Hidden IsSystem showColumn="0" ...]/>
      </Fields></Recordset>
      <Rows><Row absolutePosition hotFactedRowByCurrentUser><Value pos>text or <Item>entry</Item>...</Value></Row></Rows>
    </Databases>
  No Row for a new record (addNew="1"): the fields are empty. Fields the form hides (FFPE_Hidden) and the columns the
  record carries for the page only (showColumn="0") are not shown. Each field gets a box named field_<display name>; a
  multi-entry field one line per entry. The client script posts the changed ones in fieldNames / fieldValues.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <xsl:apply-templates select="Databases" />
  </xsl:template>

  <xsl:template match="Databases">
    <table class="form" cellspacing="2" cellpadding="2" border="0">
      <xsl:for-each select="Recordset/Fields/Field[not(@showColumn = '0') and not(@FFPE_Hidden = '1')]">
        <xsl:apply-templates select=".">
          <xsl:with-param name="value" select="/Databases/Rows/Row[1]/Value[@pos = current()/@pos]" />
        </xsl:apply-templates>
      </xsl:for-each>
    </table>
  </xsl:template>

  <xsl:template match="Field">
    <xsl:param name="value" />
    <xsl:variable name="id" select="concat('field_', @display)" />
    <tr>
      <td valign="top">
        <label for="{$id}"><xsl:value-of select="@display" /></label>
        <xsl:if test="@FFPE_IsUnique = '1'"> (unique)</xsl:if>
      </td>
      <td>
        <xsl:choose>
          <xsl:when test="@dataType = 'SEFT_MultiEntry' or @dataType = 'SEFT_VariableLengthText'">
            <textarea id="{$id}" name="{$id}" rows="3" cols="60">
              <xsl:if test="@dataType = 'SEFT_MultiEntry'"><xsl:attribute name="multiEntry">1</xsl:attribute></xsl:if>
              <xsl:if test="@FFPE_ReadOnly = '1' or @IsSystem = '1'"><xsl:attribute name="readonly">readonly</xsl:attribute></xsl:if>
              <xsl:choose>
                <xsl:when test="$value/Item">
                  <xsl:for-each select="$value/Item">
                    <xsl:value-of select="." />
                    <xsl:if test="position() != last()"><xsl:text>&#10;</xsl:text></xsl:if>
                  </xsl:for-each>
                </xsl:when>
                <xsl:otherwise><xsl:value-of select="$value" /></xsl:otherwise>
              </xsl:choose>
            </textarea>
          </xsl:when>
          <xsl:otherwise>
            <input type="text" id="{$id}" name="{$id}" value="{$value}" size="60">
              <xsl:if test="@definedSize"><xsl:attribute name="maxlength"><xsl:value-of select="@definedSize" /></xsl:attribute></xsl:if>
              <xsl:if test="@FFPE_ReadOnly = '1' or @IsSystem = '1'"><xsl:attribute name="readonly">readonly</xsl:attribute></xsl:if>
            </input>
          </xsl:otherwise>
        </xsl:choose>
      </td>
    </tr>
  </xsl:template>
</xsl:stylesheet>
