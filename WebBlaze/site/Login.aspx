<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Login" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Login</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/toolbar.js" type="text/javascript"></script>
</head>
<body>
<form id="LoginForm" method="post" runat="server">
<div><%= EmitTopHTML() %></div>

<table cellspacing="2" cellpadding="2" border="0">
<tr>
  <td><label for="UserName">User name:</label></td>
  <td><asp:TextBox id="UserName" runat="server" /></td>
</tr>
<tr>
  <td><label for="UserPass">Password:</label></td>
  <td><asp:TextBox id="UserPass" runat="server" TextMode="Password" /></td>
</tr>
<tr>
  <td></td>
  <td><asp:Button id="LoginBtn" runat="server" Text="Login" OnClick="LoginBtn_Click" /></td>
</tr>
</table>

<div><asp:Label id="ResultsLabel" runat="server" /></div>

<!-- read by the client script after a login -->
<div style="display:none">
  <asp:TextBox id="loginResult" runat="server" />
  <asp:TextBox id="sessionIdVal" runat="server" />
</div>

<div><asp:Label id="CopyRight" runat="server" /></div>
<div><%= EmitBottomHTML() %></div>
<div><asp:Label id="CopyRight2" runat="server" /></div>
</form>
</body>
</html>
