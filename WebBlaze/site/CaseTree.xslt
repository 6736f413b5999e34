<?xml version="1.0" encoding="utf-8"?>
<!--
  The case tree (CaseTree.aspx), from the XML of Midania.BusinessLogic.CaseTree.GetCaseTree:
    <CaseElements>case title
      <Databases><Database id type tableName formName count mediaColumnExists search>Core</Database></Databases>
      <Form/> <Grid/>                       (the user may add / delete core rows: no node of their own)
      <Transcripts SortOrder search><Transcript id search>name</Transcript>...</Transcripts>
      <Notes type search>...</Notes> <Ocr search>...</Ocr>
      <EFiles search><EDocs id/><Email id/><EmailAtt id/></EFiles>
      <DocumentRepositories> <Events> <People>: <DocumentRepository id type search requiresAuth>name</...>
      <TranscriptRepositories><TranscriptRepository id type>name</...>
      <CaseOrganizer><CaseOrganizerItem id>name</...>
      <Admin canAdminister>, <UserTools>: NetStatus, LoginStatus, DateFormat, MaxRows, SetTimeout, Message,
                                          Password, ImageSettings, UserSettings
      <ReviewSets canAdminReviewSet><ReviewSet id type>name</ReviewSet></ReviewSets>
      <Tagging> (see TagView.xslt)
      <InvalidPassword/>                    (instead of all the above when the case password is not valid)
    </CaseElements>
  Parameter sortOrder: "ascending" or "descending" sorts the transcripts by name; otherwise they keep the case's
  order. Items the toolbar search can search (search="1") get a box "searchItem" whose value is the item's id.
  The transcripts' commands (Load, Rename, Delete) are hidden; the page's script shows those the user's rights allow.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="TagView.xslt" />
  <xsl:output method="html" encoding="utf-8" indent="yes" />
  <xsl:param name="sortOrder" select="'default'" />

  <xsl:template match="/">
    <div class="caseTree">
      <xsl:apply-templates select="CaseElements" />
    </div>
  </xsl:template>

  <xsl:template match="CaseElements">
    <div class="caseTitle"><b><xsl:value-of select="normalize-space(text()[1])" /></b></div>
    <xsl:choose>
      <xsl:when test="InvalidPassword">
        <p>The case password is not valid.</p>
      </xsl:when>
      <xsl:otherwise>
        <ul class="caseElements">
          <xsl:apply-templates select="*" />
        </ul>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <!-- rights, not nodes -->
  <xsl:template match="Form | Grid" />

  <!-- the box the toolbar search reads -->
  <xsl:template name="searchBox">
    <xsl:param name="id" select="@id" />
    <xsl:if test="@search = '1'">
      <input type="checkbox" name="searchItem" value="{$id}" />
      <xsl:text> </xsl:text>
    </xsl:if>
  </xsl:template>

  <xsl:template match="Databases">
    <li class="folder">Databases
      <ul><xsl:apply-templates select="Database" /></ul>
    </li>
  </xsl:template>

  <xsl:template match="Database">
    <li id="{@id}">
      <xsl:call-template name="searchBox" />
      <a href="Grid.aspx?docRepositId={@id}&amp;tableName={@tableName}&amp;dsType=CoreGrid&amp;isCoreClicked=1" target="Main"><xsl:value-of select="." /></a>
      <xsl:text> (</xsl:text><xsl:value-of select="@formName" /><xsl:text>)</xsl:text>
    </li>
  </xsl:template>

  <xsl:template match="Transcripts">
    <li class="folder">
      <xsl:call-template name="searchBox"><xsl:with-param name="id" select="'Transcripts'" /></xsl:call-template>
      <xsl:text>Transcripts (</xsl:text><xsl:value-of select="count(Transcript)" /><xsl:text>)</xsl:text>
      <xsl:text> </xsl:text>
      <a name="loadCommand" href="#" style="display:none" onclick="loadTranscript(); return false;">Load</a>
      <xsl:text> </xsl:text>
      <a href="#" onclick="sortTranscripts(); return false;">Sort</a>
      <xsl:if test="Transcript">
        <ul>
          <xsl:choose>
            <xsl:when test="$sortOrder = 'ascending' or $sortOrder = 'descending'">
              <xsl:apply-templates select="Transcript">
                <xsl:sort select="." order="{$sortOrder}" />
              </xsl:apply-templates>
            </xsl:when>
            <xsl:otherwise>
              <xsl:apply-templates select="Transcript" />
            </xsl:otherwise>
          </xsl:choose>
        </ul>
      </xsl:if>
    </li>
  </xsl:template>

  <xsl:template match="Transcript">
    <li class="transcript" id="{@id}">
      <xsl:call-template name="searchBox" />
      <a href="TranscriptViewer.aspx?TranID={@id}" target="Main"><xsl:value-of select="." /></a>
      <xsl:text> </xsl:text>
      <a name="renameCommand" href="#" style="display:none" onclick="renameTranscript(this.parentNode); return false;">Rename</a>
      <xsl:text> </xsl:text>
      <a name="deleteCommand" href="#" style="display:none" onclick="deleteTranscript(this.parentNode); return false;">Delete</a>
    </li>
  </xsl:template>

  <xsl:template match="Notes">
    <li class="notes" id="{@type}Notes">
      <xsl:call-template name="searchBox"><xsl:with-param name="id" select="concat(@type, 'Notes')" /></xsl:call-template>
      <xsl:value-of select="." />
    </li>
  </xsl:template>

  <xsl:template match="Ocr">
    <li class="ocr" id="ocrBase">
      <xsl:call-template name="searchBox"><xsl:with-param name="id" select="'ocrBase'" /></xsl:call-template>
      <xsl:text>OCR</xsl:text>
    </li>
  </xsl:template>

  <xsl:template match="EFiles">
    <li class="folder">
      <xsl:call-template name="searchBox"><xsl:with-param name="id" select="'EFiles'" /></xsl:call-template>
      <xsl:value-of select="normalize-space(text()[1])" />
      <ul><xsl:apply-templates select="*" /></ul>
    </li>
  </xsl:template>

  <xsl:template match="EDocs | Email | EmailAtt">
    <li id="{@id}">
      <xsl:call-template name="searchBox" />
      <xsl:value-of select="." />
    </li>
  </xsl:template>

  <xsl:template match="DocumentRepository">
    <li id="{@id}">
      <xsl:call-template name="searchBox" />
      <a href="DocumentRepository.aspx?docRepositId={@id}" target="Main"><xsl:value-of select="." /></a>
    </li>
  </xsl:template>

  <xsl:template match="TranscriptRepository">
    <li id="{@id}">
      <xsl:call-template name="searchBox" />
      <a href="TranscriptRepository.aspx?transcriptRepositoryId={@id}" target="Main"><xsl:value-of select="." /></a>
    </li>
  </xsl:template>

  <xsl:template match="CaseOrganizerItem">
    <li id="{@id}">
      <xsl:call-template name="searchBox" />
      <a href="CaseOrganizer.aspx" target="Main"><xsl:value-of select="." /></a>
    </li>
  </xsl:template>

  <!-- a review set: its records in the grid; an administrator of review sets may edit it -->
  <xsl:template match="ReviewSet">
    <li id="{@id}">
      <xsl:call-template name="searchBox" />
      <a href="Grid.aspx?docRepositId={@id}&amp;dsType=CoreGrid" target="Main"><xsl:value-of select="." /></a>
      <xsl:if test="../@canAdminReviewSet = '1'">
        <xsl:text> </xsl:text>
        <a href="#" onclick="openReviewSet('id={@id}&amp;action=0&amp;src={@id}'); return false;">Edit</a>
      </xsl:if>
    </li>
  </xsl:template>

  <xsl:template match="DocumentRepositories | Events | People | TranscriptRepositories | CaseOrganizer | ReviewSets">
    <li class="folder">
      <xsl:choose>
        <xsl:when test="self::DocumentRepositories">Document Collections</xsl:when>
        <xsl:when test="self::TranscriptRepositories">Transcript Repositories</xsl:when>
        <xsl:when test="self::CaseOrganizer"><a href="CaseOrganizer.aspx" target="Main">Case Organizer</a></xsl:when>
        <xsl:when test="self::ReviewSets">
          <xsl:text>Review Sets</xsl:text>
          <xsl:if test="@canAdminReviewSet = '1'">
            <xsl:text> </xsl:text>
            <a href="#" onclick="openReviewSet('action=1'); return false;">New</a>
          </xsl:if>
        </xsl:when>
        <xsl:otherwise><xsl:value-of select="name()" /></xsl:otherwise>
      </xsl:choose>
      <xsl:if test="*">
        <ul><xsl:apply-templates select="*" /></ul>
      </xsl:if>
    </li>
  </xsl:template>

  <xsl:template match="Admin | UserTools">
    <xsl:if test="*">
      <li class="folder">
        <xsl:choose>
          <xsl:when test="self::Admin">Administration</xsl:when>
          <xsl:otherwise>User Tools</xsl:otherwise>
        </xsl:choose>
        <ul><xsl:apply-templates select="*" /></ul>
      </li>
    </xsl:if>
  </xsl:template>

  <!-- the pages of the administration and user tools -->
  <xsl:template match="NetStatus | LoginStatus | DateFormat | MaxRows | SetTimeout | Message | Password | ImageSettings | UserSettings">
    <xsl:variable name="page">
      <xsl:choose>
        <xsl:when test="self::DateFormat and parent::Admin">dateFormat.aspx?isGlobal=1</xsl:when>
        <xsl:when test="self::DateFormat">dateFormat.aspx?isGlobal=0</xsl:when>
        <xsl:when test="self::Message">SendMessage.aspx</xsl:when>
        <xsl:otherwise><xsl:value-of select="concat(name(), '.aspx')" /></xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <li><a href="{$page}" target="Main"><xsl:value-of select="." /></a></li>
  </xsl:template>

  <xsl:template match="Tagging">
    <li class="folder"><a href="TagView.aspx">Tags</a>
      <xsl:apply-imports />
    </li>
  </xsl:template>
</xsl:stylesheet>
