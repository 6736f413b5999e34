<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.AdjustField" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Adjust Columns</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/adjustField.js" type="text/javascript"></script>
</head>
<body>
<!--
  The columns of the grid: the hidden ones and the shown ones, in order. Posting dirtyFlag 1 with FieldList (the
  shown columns, separated by commas) saves them as the viewed fields of the grid's table.
-->
<form id="AdjustField" method="post" runat="server">
<table>
<tr>
  <td>Hidden columns:<br><asp:ListBox id="HiddenItems" runat="server" Rows="12" SelectionMode="Multiple" /></td>
  <td>Shown columns:<br><asp:ListBox id="ShownColumns" runat="server" Rows="12" SelectionMode="Multiple" /></td>
</tr>
</table>
<p><label for="FieldList">Shown columns:</label> <asp:TextBox id="FieldList" runat="server" Columns="60" /></p>
<p><asp:ImageButton id="ok" runat="server" ImageUrl="images/ok.gif" AlternateText="OK" /></p>
<div style="display:none"><asp:TextBox id="dirtyFlag" runat="server" /></div>
</form>
</body>
</html>
