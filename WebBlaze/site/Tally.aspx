<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Tally" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>Tally - <% EmitColumnName(); %></title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/tally.js" type="text/javascript"></script>
</head>
<body>
<form id="TallyForm" method="post" runat="server">
<h3>Tally of <% EmitColumnName(); %></h3>
<p><asp:Label id="tallyCount" runat="server" /> values in <asp:Label id="summaryCount" runat="server" /> summaries</p>
<!-- the values and their counts: the page's XML through Tally.xslt -->
<asp:Xml id="tallyXML" runat="server" />

<!-- the query a value's search starts from (baseQuery + the value's searchValue), for the client script -->
<div style="display:none">
  <asp:TextBox id="dsType" runat="server" />
  <asp:TextBox id="baseQuery" runat="server" />
  <asp:TextBox id="columnName" runat="server" />
</div>
</form>
</body>
</html>
