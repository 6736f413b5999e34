<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.ToolBarSubmitForm" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Search</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/toolbar.js" type="text/javascript"></script>
</head>
<body>
<!--
  The hidden frame the toolbar's search box posts to: keeps the query in the search history and, for the search
  results (toolBarType searchresult), the case-tree items to search (checkedItemList, ids separated by ;), then
  sends the browser to the results. toolBarType grid, ocr, transcript or form: the search of that view.
-->
<form id="ToolBarSubmitForm" method="post" runat="server">
<p><label for="QueryString">Search for:</label> <asp:TextBox id="QueryString" runat="server" Columns="60" /></p>
<p><label for="checkedItemList">In:</label> <asp:TextBox id="checkedItemList" runat="server" Columns="60" /></p>
<p><label for="toolBarType">View:</label> <asp:TextBox id="toolBarType" runat="server" Text="searchresult" /></p>
<p><input type="submit" value="Search"></p>
<div style="display:none">
  <asp:TextBox id="prevQueryString" runat="server" />
  <input type="hidden" id="TandFQuery" runat="server" />
</div>
</form>
</body>
</html>
