<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.CaseTree" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Case Tree</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/caseTree.js" type="text/javascript"></script>
<script language="javascript" src="js/tagView.js" type="text/javascript"></script>
<% EmitShowToolbarDiv(ToolbarCaseTree); %>
</head>
<body>
<form id="CaseTreeForm" method="post" runat="server">
<!-- the case tree: the page's XML through CaseTree.xslt -->
<asp:Xml id="CaseTreeXML" runat="server" />

<!-- state of the case tree, filled by the page and read and written by the client script -->
<div style="display:none">
  <input type="hidden" id="tagSelected" runat="server" />
  <input type="hidden" id="SingleEntryFields" runat="server" />
  <input type="hidden" id="caseTreeLoadedTime" runat="server" />
  <input type="hidden" id="MandatoryFields" runat="server" />
  <input type="hidden" id="isGridRowSettingsChanged" runat="server" />
  <asp:TextBox id="xmlText" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="swCaseXmlParentPath" runat="server" />
  <asp:TextBox id="canRenameTranscript" runat="server" />
  <asp:TextBox id="canDeleteTranscript" runat="server" />
  <asp:TextBox id="canLoadTranscript" runat="server" />
  <asp:TextBox id="canSearch" runat="server" />
  <asp:TextBox id="sortOrder" runat="server" />
  <asp:TextBox id="caseTreeWidth" runat="server" />
  <asp:TextBox id="caseTreeHeight" runat="server" />
  <asp:TextBox id="caseTreeView" runat="server" />
  <asp:TextBox id="focusStatus2" runat="server" />
  <asp:TextBox id="hotFacts" runat="server" />
</div>
</form>
<script language="javascript" type="text/javascript">showTranscriptCommands(); keepCaseTreeSize(); wireSearchBoxes(); wireTagBoxes();</script>
</body>
</html>
