<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Calendar" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Calendar</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/calendar.js" type="text/javascript"></script>
</head>
<body>
<!--
  Calendar.aspx?whatDate=..: picks a date (dateVal, as "MMM DD, YYYY"); a day, month or year may be unknown (fuzzy)
  or any (wildcard). OK hands back the date in the case's date format.
-->
<form id="CalendarForm" method="post" runat="server">
<p><label for="dateVal">Date:</label> <asp:TextBox id="dateVal" runat="server" />
  (day <asp:TextBox id="whatDate" runat="server" Columns="3" />, month <asp:TextBox id="whatMonth" runat="server" Columns="3" />,
  year <asp:TextBox id="whatYear" runat="server" Columns="5" />)</p>
<table cellspacing="2" cellpadding="2" border="0">
<tr><td></td><td>Day</td><td>Month</td><td>Year</td></tr>
<tr><td>Unknown</td><td><asp:CheckBox id="FuzzyDayCheck" runat="server" /></td><td><asp:CheckBox id="FuzzyMonthCheck" runat="server" /></td><td><asp:CheckBox id="FuzzyYearCheck" runat="server" /></td></tr>
<tr><td>Any</td><td><asp:CheckBox id="WildDayCheck" runat="server" /></td><td><asp:CheckBox id="WildMonthCheck" runat="server" /></td><td><asp:CheckBox id="WildYearCheck" runat="server" /></td></tr>
</table>
<p><asp:ImageButton id="ok" runat="server" ImageUrl="images/ok.gif" AlternateText="OK" /></p>
<div style="display:none">
  <asp:TextBox id="defaultDate" runat="server" />
  <asp:TextBox id="dateFormatText" runat="server" />
</div>
</form>
</body>
</html>
