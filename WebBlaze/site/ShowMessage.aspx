<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.ShowMessage" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Messages</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<form id="ShowMessageForm" method="post" runat="server">
<h1>Messages</h1>
<!-- one row per message sent to the user: author, time sent, text (attribute numOfMsg: how many) -->
<asp:Table id="messageTbl" runat="server" CellPadding="3" CellSpacing="0" Width="100%" />
</form>
</body>
</html>
