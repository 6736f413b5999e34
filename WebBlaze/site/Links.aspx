<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Links" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Links</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/links.js" type="text/javascript"></script>
</head>
<body>
<form id="LinksForm" method="post" runat="server">
<!-- the record's linked documents, then its transcript links (transcript page:line) -->
<asp:Table id="LinksList" runat="server" CellPadding="2" />
</form>
</body>
</html>
