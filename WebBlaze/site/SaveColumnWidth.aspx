<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SaveColumnWidth" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Save Column Widths</title>
</head>
<body>
<!-- Posted by the grid: the widths of its columns (name:width, separated by þ) for the database DBID and table tableName. -->
<form id="SaveColumnWidthForm" method="post" runat="server">
<p><label for="DBID">Database:</label> <asp:TextBox id="DBID" runat="server" /></p>
<p><label for="tableName">Table:</label> <asp:TextBox id="tableName" runat="server" /></p>
<p><label for="columnWidth">Widths:</label> <asp:TextBox id="columnWidth" runat="server" Columns="60" /></p>
<p><input type="submit" value="Save"></p>
</form>
</body>
</html>
