<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.MessageBox" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Message</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<!-- the user's unread and total messages, as the script variables msg and total -->
<% EmitMessageString(); %>
</head>
<body>
<form id="formMessageBox" method="post" runat="server">
<p>You have a message from your AD Midania Administrator.</p>
<p><a href="ShowMessage.aspx">Show messages</a></p>
</form>
</body>
</html>
