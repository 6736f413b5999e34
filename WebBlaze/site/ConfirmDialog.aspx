<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.ConfirmDialog" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/confirmDialog.js" type="text/javascript"></script>
</head>
<body>
<!-- Yes / No: the caller reads the answer from the button clicked (buttonCancel is "Yes" where the page relabels it) -->
<form id="ConfirmDialogForm" method="post" runat="server">
<p><img id="image" runat="server" src="images/clearPxel.gif" alt="" /> <asp:Label id="Information" runat="server" /></p>
<p style="position:relative">
  <input type="button" id="buttonCancel" runat="server" value="Cancel" style="position:relative;" />
  <input type="button" id="buttonOk" runat="server" value="OK" style="position:relative;" />
</p>
</form>
</body>
</html>
