<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.VersionAbout" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Version Information</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
</head>
<body>
<form id="VersionAboutForm" method="post" runat="server">
<h1>Version Information</h1>
<!-- the table of modules and versions, written by the page -->
<asp:Literal id="versionText" runat="server" />
<div style="display:none"><asp:TextBox id="versionInfo" runat="server" /></div>
</form>
</body>
</html>
