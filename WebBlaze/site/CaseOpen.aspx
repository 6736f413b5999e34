<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.CaseOpen" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Open Case</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/toolbar.js" type="text/javascript"></script>
</head>
<body>
<form id="CaseOpenForm" method="post" runat="server">
<h1>Open a Case</h1>
<!--
  The case groups the user's groups may open and their cases, built by the page: a row per group (its icon
  opens and closes the row of its cases below it) and a link per case to CaseOpen.aspx with the case's id in
  CaseId, which opens the case (window "CaseOpenDialog").
-->
<asp:Panel id="sumCases" runat="server">
  <asp:Table id="CaseListTbl" runat="server" CellPadding="0" CellSpacing="0" />
</asp:Panel>
<!-- the ids of the cases listed, in the order of the links -->
<div style="display:none"><asp:ListBox id="CaseId" runat="server" /></div>
<p><asp:Button id="Ok" runat="server" Text="OK" /></p>
</form>
</body>
</html>
