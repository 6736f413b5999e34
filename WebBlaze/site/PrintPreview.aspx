<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.PrintPreview" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Print Preview</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/printPreview.js" type="text/javascript"></script>
</head>
<body>
<!--
  A post (dsType, printSelection all / marked / unmarked, markedCollection: the marked rows' positions separated
  by ";") shows the records; with ?type=Report each record is one cell of fields, otherwise one column per field.
-->
<form id="PrintPreviewForm" method="post" runat="server">
<p>
  <label for="printSelection">Records (all, marked, unmarked):</label> <asp:TextBox id="printSelection" runat="server" Text="all" />
  <label for="markedCollection">Marked rows:</label> <asp:TextBox id="markedCollection" runat="server" />
  <input type="submit" value="Preview">
</p>
<asp:DataGrid id="printPreviewGrid" runat="server" CellPadding="3" BorderWidth="1" EnableViewState="false" />
<div style="display:none">
  <asp:TextBox id="isPreviewOpen" runat="server" />
  <asp:TextBox id="datasourceType" runat="server" />
</div>
</form>
</body>
</html>
