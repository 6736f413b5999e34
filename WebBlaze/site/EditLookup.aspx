<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.EditLookup" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><% EmitTitle(); %></title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/lookup.js" type="text/javascript"></script>
</head>
<body>
<form id="EditLookupForm" method="post" runat="server">
<h3><% EmitTitle(); %></h3>
<table cellspacing="2" cellpadding="2" border="0">
<tr>
  <td><label for="shortcut">Shortcut:</label></td>
  <td><asp:TextBox id="shortcut" runat="server" /></td>
</tr>
<tr>
  <td><label for="val"><asp:Literal id="fieldName" runat="server" />:</label></td>
  <td><asp:TextBox id="val" runat="server" /></td>
</tr>
<tr>
  <td></td>
  <td><asp:Button id="save" runat="server" Text="Save" OnClick="save_Click" /></td>
</tr>
</table>
<!-- the entry being edited: filled by the client script from the lookup list -->
<div style="display:none">
  <asp:TextBox id="oldShortCut" runat="server" />
  <asp:TextBox id="oldValue" runat="server" />
</div>
<div><asp:TextBox id="errorMessage" runat="server" ReadOnly="true" BorderStyle="None" ForeColor="Red" TextMode="MultiLine" Rows="4" Columns="50" /></div>
</form>
</body>
</html>
