<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.MaxRows" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Maximum Rows</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<!-- Settings of all users: the most rows a query returns, and the characters shown in a grid cell. -->
<form id="MaxRowsForm" method="post" runat="server">
<p>Maximum rows returned: <asp:Label id="CurrentMaxRows" runat="server" /></p>
<p><label for="maxReturnedRows">New maximum:</label> <asp:TextBox id="maxReturnedRows" runat="server" />
  <asp:Button id="maxRowsBtn" runat="server" Text="Set" OnClick="maxRowsBtn_Click" /></p>
<p>Characters visible in a grid cell: <asp:Label id="currentCell" runat="server" /></p>
<p><label for="visibleChrInCell">New number:</label> <asp:TextBox id="visibleChrInCell" runat="server" />
  <asp:Button id="visibleChrBtn" runat="server" Text="Set" OnClick="visibleChrBtn_Click" /></p>
</form>
</body>
</html>
