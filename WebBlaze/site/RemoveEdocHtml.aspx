<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.RemoveEdocHtml" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Remove E-Doc HTML</title>
</head>
<body>
<!-- Posted when the e-doc viewer closes: deletes the user's near-native HTML files (NNHTM\<user>). -->
<form id="RemoveEdocHtmlForm" method="post" runat="server">
<p><input type="submit" value="Remove the converted e-docs"></p>
</form>
</body>
</html>
