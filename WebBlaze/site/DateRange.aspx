<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.DateRange" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Date Range</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/dateRange.js" type="text/javascript"></script>
</head>
<body>
<!-- a date range for a search: OK checks both dates (in the case's date format) and hands them back -->
<form id="DateRangeForm" method="post" runat="server">
<table cellspacing="2" cellpadding="2" border="0">
<tr><td><label for="dateFrom">From:</label></td><td><asp:TextBox id="dateFrom" runat="server" /> <a href="#" onclick="pickDate('dateFrom'); return false;"><img src="images/calendar.gif" alt="" border="0">Calendar</a> <asp:Label id="DateFromFormat" runat="server" /></td></tr>
<tr><td><label for="dateTo">To:</label></td><td><asp:TextBox id="dateTo" runat="server" /> <a href="#" onclick="pickDate('dateTo'); return false;"><img src="images/calendar.gif" alt="" border="0">Calendar</a> <asp:Label id="DateToFormat" runat="server" /></td></tr>
<tr><td></td><td><asp:ImageButton id="ok" runat="server" ImageUrl="images/ok.gif" AlternateText="OK" /></td></tr>
</table>
</form>
</body>
</html>
