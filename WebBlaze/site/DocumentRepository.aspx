<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.DocumentRepository" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Document Repository</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/documentRepository.js" type="text/javascript"></script>
</head>
<body>
<!--
  The search form of the document repository docRepositId: any text, issues and a date range. Search and Show All
  answer a page that opens the grid (Grid.aspx, dsType=DocCollGrid) on the repository's matching records. When
  showLogin is 1 the client script first asks for the repository's user name and password (LoginDialog.aspx).
-->
<form id="documentRepository" method="post" runat="server">
<h3><asp:TextBox id="DocumentRepositoryTitle" runat="server" BorderStyle="None" ReadOnly="true" Columns="50" /></h3>
<table cellspacing="2" cellpadding="2" border="0">
<tr>
  <td><label for="anyTxt">Any text:</label></td>
  <td colspan="3"><asp:TextBox id="anyTxt" runat="server" Columns="50" /></td>
</tr>
<tr>
  <td><label for="Issues">Issues:</label></td>
  <td colspan="3"><asp:TextBox id="Issues" runat="server" Columns="50" /></td>
</tr>
<tr>
  <td><label for="dateFrom">Date from:</label></td>
  <td><asp:TextBox id="dateFrom" runat="server" /> <asp:ImageButton id="calendarDateFrom" runat="server" ImageUrl="images/calendar.gif" AlternateText="Calendar" />
      <asp:Label id="DateFromFormat" runat="server" /></td>
  <td><label for="dateTo">to:</label></td>
  <td><asp:TextBox id="dateTo" runat="server" /> <asp:ImageButton id="calendarDateTo" runat="server" ImageUrl="images/calendar.gif" AlternateText="Calendar" />
      <asp:Label id="DateToFormat" runat="server" /></td>
</tr>
</table>
<p>
  <asp:Button id="Search" runat="server" Text="Search" OnClick="Search_Click" />
  <asp:Button id="ShowAll" runat="server" Text="Show All" OnClick="ShowAll_Click" />
  <asp:Button id="Reset" runat="server" Text="Reset" />
</p>
<div style="display:none">
  <asp:TextBox id="DocumentRepositoryId" runat="server" />
  <asp:TextBox id="ImagingUDL" runat="server" />
  <asp:TextBox id="IssuesField" runat="server" />
  <asp:TextBox id="DateField" runat="server" />
  <asp:TextBox id="showLogin" runat="server" />
  <asp:TextBox id="LoginSuccess" runat="server" />
  <asp:ImageButton id="DateFromCalBtn" runat="server" ImageUrl="images/calendar.gif" AlternateText="Calendar" />
</div>
</form>
</body>
</html>
