<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.AlertOption" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Alert Options</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/alertsEvents.js" type="text/javascript"></script>
</head>
<body>
<form id="AlertOptionForm" method="post" runat="server">
<h1>Alert Options</h1>
<table cellspacing="2" cellpadding="2" border="0">
<tr>
  <td><label for="txtAlertDays">Show alerts for this many days after their date:</label></td>
  <td><asp:TextBox id="txtAlertDays" runat="server" Columns="4" /></td>
</tr>
<tr>
  <td><label for="txtEventDays">Show events this many days ahead:</label></td>
  <td><asp:TextBox id="txtEventDays" runat="server" Columns="4" /></td>
</tr>
<tr>
  <td></td>
  <td><asp:Button id="save" runat="server" Text="Save" OnClick="save_Click" /></td>
</tr>
</table>
</form>
</body>
</html>
