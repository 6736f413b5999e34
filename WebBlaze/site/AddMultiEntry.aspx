<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.AddMultiEntry" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Add Multi-Entry Items</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/grid.js" type="text/javascript"></script>
</head>
<body>
<!--
  Adds entries to a multi-entry column (?dsType=..&columnName=..&cellId=..) of all, the marked or the unmarked rows
  of the grid: LookupItems the entries (separated by þ), markedRowsCollection the marked rows (positions, separated by ;).
-->
<form id="AddMultiEntryForm" method="post" runat="server">
<p><asp:TextBox id="header" runat="server" ReadOnly="true" /></p>
<p><asp:RadioButtonList id="Summary" runat="server" RepeatDirection="Horizontal">
  <asp:ListItem Value="All">All rows</asp:ListItem>
  <asp:ListItem Value="Marked">Marked rows</asp:ListItem>
  <asp:ListItem Value="UnMarked">Unmarked rows</asp:ListItem>
</asp:RadioButtonList></p>
<p><asp:ListBox id="addMulti" runat="server" Rows="6" /> <asp:ImageButton id="lookup" runat="server" ImageUrl="images/ic_lookup_add.gif" AlternateText="Lookup" /></p>
<p><asp:Button id="ok" runat="server" Text="OK" OnClick="ok_Click" /></p>
<div style="display:none">
  <asp:TextBox id="LookupItems" runat="server" />
  <asp:TextBox id="markedRowsCollection" runat="server" />
  <asp:TextBox id="lkupTblName" runat="server" />
  <asp:TextBox id="cellId" runat="server" />
  <asp:TextBox id="columnName" runat="server" />
  <asp:TextBox id="fieldName" runat="server" />
  <asp:TextBox id="lkupKey" runat="server" />
  <asp:TextBox id="lkupValue" runat="server" />
  <asp:TextBox id="dsType" runat="server" />
  <asp:TextBox id="fromForm" runat="server" />
</div>
</form>
</body>
</html>
