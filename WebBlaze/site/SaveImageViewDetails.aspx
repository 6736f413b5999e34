<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SaveImageViewDetails" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Save Image Viewer</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
</head>
<body>
<!-- Posted by the floating image viewer: its size and place go to the user's case settings [FloatingView] Image*. -->
<form id="SaveImageViewDetailsForm" method="post" runat="server">
<p><label for="imageViewerWidth">Width:</label> <asp:TextBox id="imageViewerWidth" runat="server" /></p>
<p><label for="imageViewerHeight">Height:</label> <asp:TextBox id="imageViewerHeight" runat="server" /></p>
<p><label for="imageViewerX">X:</label> <asp:TextBox id="imageViewerX" runat="server" /></p>
<p><label for="imageViewerY">Y:</label> <asp:TextBox id="imageViewerY" runat="server" /></p>
<p><input type="submit" value="Save"></p>
</form>
</body>
</html>
