<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SearchResultOutline" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Search Results Outline</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/search.js" type="text/javascript"></script>
</head>
<body>
<form id="SearchResultOutlineForm" method="post" runat="server">
<!-- the outline of the search results: the page's XML through SearchResultOutline.xslt -->
<asp:Xml id="SearchResultsOutlineXml" runat="server" />

<!-- progress of the search, polled by the client script -->
<div style="display:none">
  <asp:TextBox id="SearchInProgress" runat="server" />
  <asp:TextBox id="NumOfPg" runat="server" />
  <asp:TextBox id="AlertsForUser" runat="server" TextMode="MultiLine" />
</div>
</form>
</body>
</html>
