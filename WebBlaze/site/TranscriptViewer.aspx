<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Transcript" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Transcript</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/transcript.js" type="text/javascript"></script>
<% EmitShowToolbarDiv(ToolbarTranscript); %>
<style type="text/css">
  .lines td.text { white-space: pre; font-family: monospace; }
  .hit { background-color: yellow; }
  .link { text-decoration: underline; color: blue; }
</style>
</head>
<body>
<form id="TranscriptForm" method="post" runat="server">
<!-- the transcript: the page's XML through Transcript.xslt; the query's page, line and note say where to look -->
<asp:Xml id="TranscriptXML" runat="server" />

<!-- the case-organizer menu of a selection -->
<asp:Panel id="caseOrgContextMenu" runat="server" />

<!-- state of the viewer, filled by the page and read by the client script -->
<div style="display:none">
  <asp:TextBox id="selectedtext" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="TranscriptSearchID" runat="server" />
  <asp:TextBox id="CaseOrgLinkName" runat="server" />
  <asp:TextBox id="zoomPage" runat="server" />
  <asp:TextBox id="zoomLine" runat="server" />
  <asp:TextBox id="zoomNote" runat="server" />
  <asp:TextBox id="zoomHitCollection" runat="server" />
  <asp:TextBox id="storeNoteIds" runat="server" />
  <asp:TextBox id="notesAbsoluteLine" runat="server" />
  <asp:TextBox id="LinksAbsoluteLine" runat="server" />
  <asp:TextBox id="TranscriptSearchPhrase" runat="server" />
  <asp:TextBox id="canAddNote" runat="server" />
  <asp:TextBox id="canViewNote" runat="server" />
  <asp:TextBox id="printableDoc" runat="server" TextMode="MultiLine" />
</div>
</form>
</body>
</html>
