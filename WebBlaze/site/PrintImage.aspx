<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.PrintImage" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Print Images</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/printImage.js" type="text/javascript"></script>
</head>
<body>
<!-- Steps through the records of the data source dsType: DocID is the imaging id of the record to print; a post moves on. -->
<form id="PrintImageForm" method="post" runat="server">
<input type="hidden" id="DocID" runat="server" />
<p><textarea id="PrintingTextArea" runat="server" rows="4" cols="60"></textarea></p>
<p><input type="submit" value="Next record"></p>
</form>
</body>
</html>
