<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.NetStatus" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Net Status</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/netStatus.js" type="text/javascript"></script>
</head>
<body>
<form id="netStatus" method="post" runat="server">
<h1>Net Status</h1>
<p>Sessions: <asp:Label id="SessionCount" runat="server" /></p>
<!-- one row per session, with a box (id: session id, attribute user) for the sessions to end -->
<asp:Table id="SessionTbl" runat="server" CellPadding="3" CellSpacing="0" BorderWidth="1" />
<!-- the sort orders a column title offers (showSortMenu points them at its column) -->
<div id="sortOrderDiv" style="display:none;position:absolute;background-color:#ffffff;border:1px solid #808080;padding:2px;z-index:10;">
  <a id="sortAscending" href="NetStatus.aspx">Ascending</a><br>
  <a id="sortDescending" href="NetStatus.aspx?sortOrder=descending">Descending</a>
</div>
<p>
  <asp:Button id="killSession" runat="server" Text="End Sessions" OnClick="killSession_Click" />
  <asp:Button id="LoginPermission" runat="server" OnClick="LoginPermission_Click" />
  <asp:Button id="updateNetStatus" runat="server" Text="Refresh" OnClick="updateNetStatus_Click" />
</p>
<!-- the sessions checked and their users, separated by þ, filled by the client script -->
<div style="display:none">
  <asp:TextBox id="sessionIdCollection" runat="server" />
  <asp:TextBox id="userNameCollection" runat="server" />
</div>
</form>
</body>
</html>
