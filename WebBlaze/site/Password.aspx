<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Password" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Change Password</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<form id="PasswordForm" method="post" runat="server">
<!-- passwordTbl is hidden by the script the page writes after a successful change -->
<table id="passwordTbl" cellspacing="2" cellpadding="2" border="0">
<tr>
  <td><label for="oldPassword">Old password:</label></td>
  <td><asp:TextBox id="oldPassword" runat="server" TextMode="Password" /></td>
</tr>
<tr>
  <td><label for="newPassword">New password:</label></td>
  <td><asp:TextBox id="newPassword" runat="server" TextMode="Password" /></td>
</tr>
<tr>
  <td><label for="passwordAgain">Re-type new password:</label></td>
  <td><asp:TextBox id="passwordAgain" runat="server" TextMode="Password" /></td>
</tr>
<tr>
  <td></td>
  <td><asp:Button id="ok" runat="server" Text="OK" OnClick="ok_Click" /></td>
</tr>
</table>
<div><asp:Label id="ResultsLabel" runat="server" /></div>
</form>
</body>
</html>
