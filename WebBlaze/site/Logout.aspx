<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Logout" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Logout</title>
</head>
<body>
<form id="LogoutForm" method="post" runat="server">
<div><%= EmitTopHTML() %></div>
<p>You have been logged out of AD Midania WebBlaze.</p>
<p><a href="Login.aspx">Log in again</a></p>
<div><asp:Label id="CopyRight" runat="server" /></div>
</form>
</body>
</html>
