<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.FullBooleanSearch" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Full Boolean Search</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/fullBoolean.js" type="text/javascript"></script>
<% EmitBooleanList(); %>
</head>
<body>
<!--
  FullBooleanSearch.aspx?dsType=..&id=..&tableName=..: builds a query of conditions (connector, parentheses, column,
  operator, value) for the grid's table. Display checks the query (tempQueryString) on the grid's record set, then
  runs it; Load splits a query into its conditions (tempQuickQueryParse, "index;connector;(;column;condition;
  operator;value;)" per condition, ended by þ). The lists of columns and operators are in the script above.
-->
<form id="FullBooleanSearchForm" method="post" runat="server">
<p><label for="tempQueryString">Query:</label> <asp:TextBox id="tempQueryString" runat="server" Columns="80" /></p>
<p><asp:Button id="display" runat="server" Text="Search" OnClick="display_Click" />
  <asp:Button id="load" runat="server" Text="Load" OnClick="load_Click" />
  <asp:Button id="save" runat="server" Text="Save" OnClick="save_Click" /></p>
<p id="dateRangeRow"><label for="dateRangeField">Date range on:</label> <select id="dateRangeField"></select>
  <input type="button" value="Date range..." onclick="openDateRange();"></p>
<p><label for="tempQuickQueryParse">Conditions:</label> <asp:TextBox id="tempQuickQueryParse" runat="server" TextMode="MultiLine" Columns="80" Rows="4" /></p>
<div style="display:none">
  <asp:TextBox id="dsType" runat="server" />
  <asp:TextBox id="gridDbId" runat="server" />
  <asp:TextBox id="tableName" runat="server" />
</div>
</form>
</body>
</html>
