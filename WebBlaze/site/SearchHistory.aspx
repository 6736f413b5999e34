<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SearchHistory" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Search History</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/search.js" type="text/javascript"></script>
</head>
<body>
<form id="SearchHistoryForm" method="post" runat="server">
<!-- the user's last searches in this case, newest first -->
<asp:Table id="srchHistory" runat="server" CellPadding="2" CellSpacing="0" Width="100%" />
</form>
</body>
</html>
