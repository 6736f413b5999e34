<%@ Page Language="C#" AutoEventWireup="false" Inherits="Midania.Web.UI.ReviewSet" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Review Set</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/reviewSet.js" type="text/javascript"></script>
</head>
<body>
<!--
  ReviewSet.aspx?action=1 (new) or ReviewSet.aspx?id=(review set id)&action=0&src=.. (change): a review set is a named
  query (whereClause; the query saved is newWhereClause, which the client script fills from it) and sort on a form
  and table of the case's database, for one user. Validate checks the query; Delete removes the review set.
-->
<form id="ReviewSetForm" method="post" runat="server">
<table cellspacing="2" cellpadding="2" border="0">
<tr><td><label for="RSName">Name:</label></td><td><asp:TextBox id="RSName" runat="server" Columns="40" /></td></tr>
<tr><td><label for="user">User:</label></td><td><asp:TextBox id="user" runat="server" /></td></tr>
<tr><td>Source:</td>
  <td><asp:RadioButtonList id="dbSource" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="CoreGrid" Selected="True">Core database</asp:ListItem>
    <asp:ListItem Value="DocCollGrid">Document collection</asp:ListItem>
  </asp:RadioButtonList></td></tr>
<tr><td><label for="formList">Form / table:</label></td><td><asp:DropDownList id="formList" runat="server" AutoPostBack="true" /></td></tr>
<tr><td><label for="DocCollList">Document collection:</label></td><td><asp:DropDownList id="DocCollList" runat="server" /></td></tr>
<tr><td>Sort:</td>
  <td><asp:RadioButtonList id="sort" runat="server">
    <asp:ListItem Value="0">Default</asp:ListItem>
    <asp:ListItem Value="1">Sort by</asp:ListItem>
  </asp:RadioButtonList>
  <asp:Label id="sortText0" runat="server" /> <asp:TextBox id="sortText1" runat="server" /></td></tr>
<tr><td><label for="whereClause">Query:</label></td><td><asp:TextBox id="whereClause" runat="server" Columns="60" /></td></tr>
<tr><td></td><td>
  <asp:Button id="OK" runat="server" Text="OK" />
  <asp:Button id="ValidateQuery" runat="server" Text="Validate" />
  <asp:Button id="fullBoolean" runat="server" Text="Full Boolean..." />
  <asp:Button id="Delete" runat="server" Text="Delete" Enabled="false" /></td></tr>
</table>
<div style="display:none">
  <asp:TextBox id="newWhereClause" runat="server" />
  <asp:TextBox id="dsType" runat="server" />
  <asp:TextBox id="defaultSorts" runat="server" />
  <asp:TextBox id="rsFormName" runat="server" />
  <asp:TextBox id="rsTableName" runat="server" />
  <asp:TextBox id="rsID" runat="server" />
  <asp:CheckBox id="changed" runat="server" />
</div>
</form>
</body>
</html>
