<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.GetSearchSyntax" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Search for this Value</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/grid.js" type="text/javascript"></script>
</head>
<body>
<!--
  Posted by the grid's right-click menu: the searches for the value of the column columnName in the row rowId of
  the record set dsType (listOfMenu, links to SearchGrid(query, dsType)); Success 1 when the cell has a value.
-->
<form id="GetSearchSyntaxForm" method="post" runat="server">
<p><label for="dsType">Record set:</label> <asp:TextBox id="dsType" runat="server" /></p>
<p><label for="rowId">Row:</label> <asp:TextBox id="rowId" runat="server" /></p>
<p><label for="columnName">Column:</label> <asp:TextBox id="columnName" runat="server" /></p>
<p><label for="selectedText">Selected text:</label> <asp:TextBox id="selectedText" runat="server" /></p>
<p><input type="submit" value="Get the searches"></p>
<div><%= listOfMenu.Text %></div>
<div style="display:none">
  <asp:TextBox id="cellId" runat="server" />
  <asp:TextBox id="listOfMenu" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="Success" runat="server" />
  <asp:TextBox id="topPosition" runat="server" />
  <asp:TextBox id="leftPosition" runat="server" />
</div>
</form>
</body>
</html>
