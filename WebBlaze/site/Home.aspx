<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Home" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Home</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<form id="HomeForm" method="post" runat="server">
<h1>AD Midania WebBlaze</h1>
<!-- the version; a link to the version information when the user has the right to see it -->
<p>Version: <asp:HyperLink id="BuildLink" runat="server" CssClass="disabledButton" /></p>
<p><asp:Label id="CopyRight" runat="server" /></p>
</form>
</body>
</html>
