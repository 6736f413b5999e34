<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.DocumentViewer" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Document Viewer</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/documentViewer.js" type="text/javascript"></script>
<% EmitShowToolbarDiv(ToolbarEdoc); %>
</head>
<body>
<!--
  The floating viewer of native documents (whatFormat=native): the record, its family, the neighbouring e-docs and
  the native file (filePath), which the client script shows. A post saves the viewer's size and place
  ([FloatingView] Edoc*).
-->
<form id="DocumentViewerForm" method="post" runat="server">
<div><b><asp:TextBox id="eDocViewTitle" runat="server" BorderStyle="None" Width="100%" ReadOnly="true" /></b></div>
<div style="display:none">
  <asp:TextBox id="UniqueKey" runat="server" />
  <asp:TextBox id="origin" runat="server" />
  <asp:TextBox id="count" runat="server" />
  <asp:TextBox id="position" runat="server" />
  <asp:TextBox id="direction" runat="server" />
  <asp:TextBox id="dsType" runat="server" />
  <asp:TextBox id="whatFormat" runat="server" />
  <asp:TextBox id="isDocked" runat="server" />
  <asp:TextBox id="edocExist" runat="server" />
  <asp:TextBox id="parentIdCollection" runat="server" />
  <asp:TextBox id="childIdsCollection" runat="server" />
  <asp:TextBox id="siblingIdsCollection" runat="server" />
  <asp:TextBox id="previousEDocAbsPos" runat="server" />
  <asp:TextBox id="nextEDocAbsPos" runat="server" />
  <asp:TextBox id="filePath" runat="server" />
</div>
<p>
  <label for="documentViewerWidth">Width:</label> <asp:TextBox id="documentViewerWidth" runat="server" Columns="5" />
  <label for="documentViewerHeight">Height:</label> <asp:TextBox id="documentViewerHeight" runat="server" Columns="5" />
  <label for="documentViewerX">X:</label> <asp:TextBox id="documentViewerX" runat="server" Columns="5" />
  <label for="documentViewerY">Y:</label> <asp:TextBox id="documentViewerY" runat="server" Columns="5" />
  <input type="submit" value="Save position">
</p>
</form>
</body>
</html>
