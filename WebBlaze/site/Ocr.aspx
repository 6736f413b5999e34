<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Ocr" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - OCR</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/ocr.js" type="text/javascript"></script>
<% EmitShowToolbarDiv(ToolbarOcr); %>
</head>
<body>
<form id="OcrForm" method="post" runat="server">
<!-- the OCR text of the record: the page's XML through Ocr.xslt, hits of the search phrase highlighted -->
<asp:Xml id="OcrXML" runat="server" />

<!-- the right-click menu: copy the selection into a new note or to a case organizer tab -->
<asp:Panel id="caseOrgContextMenu" runat="server" style="display:none" />

<!-- state of the OCR view, filled by the page and read by the client script -->
<div style="display:none">
  <asp:TextBox id="ocrViewTitle" runat="server" />
  <asp:TextBox id="currentRow" runat="server" />
  <asp:TextBox id="rowId" runat="server" />
  <asp:TextBox id="previousOcrAbsPos" runat="server" />
  <asp:TextBox id="nextOcrAbsPos" runat="server" />
  <asp:TextBox id="OcrSearchID" runat="server" />
  <asp:TextBox id="OcrSearchPhrase" runat="server" />
  <asp:TextBox id="CaseOrgLinkName" runat="server" />
  <asp:TextBox id="zoomPage" runat="server" />
  <asp:TextBox id="zoomLine" runat="server" />
  <asp:TextBox id="zoomText" runat="server" />
  <asp:TextBox id="zoomNote" runat="server" />
  <asp:TextBox id="zoomHitCollection" runat="server" />
  <asp:TextBox id="selectedtext" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="storeNoteIds" runat="server" />
  <asp:TextBox id="notesAbsoluteLine" runat="server" />
  <asp:TextBox id="canAddNote" runat="server" />
  <asp:TextBox id="canViewNote" runat="server" />
  <asp:TextBox id="printableDoc" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="dockedEdoc" runat="server" />
  <asp:TextBox id="dockedImg" runat="server" />
  <asp:TextBox id="focusDocked" runat="server" />
  <asp:TextBox id="dockedWidth" runat="server" />
  <asp:TextBox id="documentViewerWidth" runat="server" />
  <asp:TextBox id="documentViewerHeight" runat="server" />
  <asp:TextBox id="documentViewerX" runat="server" />
  <asp:TextBox id="documentViewerY" runat="server" />
  <asp:TextBox id="imageViewerWidth" runat="server" />
  <asp:TextBox id="imageViewerHeight" runat="server" />
  <asp:TextBox id="imageViewerX" runat="server" />
  <asp:TextBox id="imageViewerY" runat="server" />
</div>
</form>
</body>
</html>
