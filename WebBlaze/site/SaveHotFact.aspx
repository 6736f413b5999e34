<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SaveHotFact" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Save Hot Fact</title>
</head>
<body>
<!-- Posted by the grid: hot-facts (boolHotFact True) or un-hot-facts the row at rowPosition of the grid dsType for the user. -->
<form id="SaveHotFactForm" method="post" runat="server">
<p><label for="dsType">Grid:</label> <asp:TextBox id="dsType" runat="server" /></p>
<p><label for="rowPosition">Row:</label> <asp:TextBox id="rowPosition" runat="server" /></p>
<p><label for="boolHotFact">Hot fact:</label> <asp:TextBox id="boolHotFact" runat="server" /></p>
<p><input type="submit" value="Save"></p>
</form>
</body>
</html>
