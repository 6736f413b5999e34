<?xml version="1.0" encoding="utf-8"?>
<!--
  The tag tree of the case (TagView.aspx; CaseTree.xslt imports it for the tree's Tagging node), from the XML of
  Midania.BusinessLogic.CaseTree.AddTagging:
    <CaseElements><Tagging>
      <Issues><IssueValue name search>...</Issues>
      <Categories><Field name><FieldValue name search>...</Field></Categories>
      <Folders><Personal name FieldName><PersonalValue .../></Personal>
               <Group name FieldName><GroupValue name>(a group of the user)<GroupValue name search/></GroupValue></Group>
               <Case name FieldName><CaseValue .../></Case></Folders>
    </Tagging></CaseElements>
  Values nest as their lookup tables nest them. Each value gets a box whose value is the tag as the tag update
  takes it (TagUpdation.aspx Hierarchy): "<field>-<value>", the field of issues being Issues.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes" />

  <xsl:template match="/">
    <div class="tagView">
      <xsl:apply-templates select="CaseElements/Tagging" />
    </div>
  </xsl:template>

  <xsl:template match="Tagging">
    <ul class="tags">
      <xsl:apply-templates select="Issues | Categories | Folders" />
    </ul>
  </xsl:template>

  <xsl:template match="Issues">
    <li class="tagGroup">Issues
      <xsl:if test="*">
        <ul>
          <xsl:apply-templates select="*">
            <xsl:with-param name="field" select="'Issues'" />
          </xsl:apply-templates>
        </ul>
      </xsl:if>
    </li>
  </xsl:template>

  <xsl:template match="Categories">
    <li class="tagGroup">Categories
      <xsl:if test="Field">
        <ul>
          <xsl:for-each select="Field">
            <li class="tagField"><xsl:value-of select="@name" />
              <xsl:if test="*">
                <ul>
                  <xsl:apply-templates select="*">
                    <xsl:with-param name="field" select="@name" />
                  </xsl:apply-templates>
                </ul>
              </xsl:if>
            </li>
          </xsl:for-each>
        </ul>
      </xsl:if>
    </li>
  </xsl:template>

  <xsl:template match="Folders">
    <li class="tagGroup">Folders
      <xsl:if test="*">
        <ul>
          <xsl:for-each select="Personal | Group | Case">
            <li class="tagField"><xsl:value-of select="@name" />
              <xsl:if test="*">
                <ul>
                  <xsl:apply-templates select="*">
                    <xsl:with-param name="field" select="@FieldName" />
                  </xsl:apply-templates>
                </ul>
              </xsl:if>
            </li>
          </xsl:for-each>
        </ul>
      </xsl:if>
    </li>
  </xsl:template>

  <!-- a value (with search) or a heading of values (the user's groups among the group folders) -->
  <xsl:template match="IssueValue | FieldValue | PersonalValue | GroupValue | CaseValue">
    <xsl:param name="field" />
    <li>
      <xsl:choose>
        <xsl:when test="@search">
          <label>
            <input type="checkbox" name="tag" value="{$field}-{@name}" />
            <xsl:text> </xsl:text>
            <xsl:value-of select="@name" />
          </label>
        </xsl:when>
        <xsl:otherwise>
          <xsl:value-of select="@name" />
        </xsl:otherwise>
      </xsl:choose>
      <xsl:if test="*">
        <ul>
          <xsl:apply-templates select="*">
            <xsl:with-param name="field" select="$field" />
          </xsl:apply-templates>
        </ul>
      </xsl:if>
    </li>
  </xsl:template>
</xsl:stylesheet>
