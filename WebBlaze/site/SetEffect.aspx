<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SetEffect" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Set Effect</title>
</head>
<body>
<!-- Posted by the grid: sets the effect (intEffect, -2 to 2) of the row at rowPosition of the grid dsType, in effectColName. -->
<form id="SetEffectForm" method="post" runat="server">
<p><label for="dsType">Grid:</label> <asp:TextBox id="dsType" runat="server" /></p>
<p><label for="rowPosition">Row:</label> <asp:TextBox id="rowPosition" runat="server" /></p>
<p><label for="intEffect">Effect:</label> <asp:TextBox id="intEffect" runat="server" /></p>
<p><label for="effectColName">Effect column:</label> <asp:TextBox id="effectColName" runat="server" /></p>
<p><input type="submit" value="Set"></p>
</form>
</body>
</html>
