<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SearchSettings" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Search Settings</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/search.js" type="text/javascript"></script>
</head>
<body>
<form id="SearchSettingsForm" method="post" runat="server">
<table cellspacing="2" cellpadding="2" border="0">
<tr><td><label for="ProximityMode">Proximity:</label></td>
  <td><asp:DropDownList id="ProximityMode" runat="server">
    <asp:ListItem Value="Simple">Simple</asp:ListItem>
    <asp:ListItem Value="Standard">Standard</asp:ListItem>
  </asp:DropDownList>
  <label for="andProximity">AND words within</label> <asp:TextBox id="andProximity" runat="server" Columns="4" /> lines</td></tr>
<tr><td><label for="displayRadius">Lines around a hit:</label></td><td><asp:TextBox id="displayRadius" runat="server" Columns="4" /></td></tr>
<tr><td><label for="excerptsPerPage">Excerpts per page:</label></td><td><asp:TextBox id="excerptsPerPage" runat="server" Columns="4" /></td></tr>
<tr><td><label for="percentSimilar">Percent similar (fuzzy vocabulary):</label></td><td><asp:TextBox id="percentSimilar" runat="server" Columns="4" /></td></tr>
<tr><td></td><td><asp:CheckBox id="showQAPairs" runat="server" Text="Show question and answer pairs" /></td></tr>
<tr><td>Sort results by:</td>
  <td><asp:RadioButtonList id="sortField" runat="server">
    <asp:ListItem Value="DocDate">Document date</asp:ListItem>
    <asp:ListItem Value="Issues">Issues</asp:ListItem>
    <asp:ListItem Value="None">None</asp:ListItem>
  </asp:RadioButtonList>
  <label for="SO">Date order (A/D):</label> <asp:TextBox id="SO" runat="server" Columns="2" />
  <label for="issueOrderAD">Issue order (A/D):</label> <asp:TextBox id="issueOrderAD" runat="server" Columns="2" /></td></tr>
<tr><td>Hot facts:</td>
  <td><asp:RadioButtonList id="hotFacts" runat="server">
    <asp:ListItem Value="None">Search all documents</asp:ListItem>
    <asp:ListItem Value="Mine">Search my hot facts</asp:ListItem>
    <asp:ListItem Value="All">Search all users' hot facts</asp:ListItem>
  </asp:RadioButtonList></td></tr>
<tr><td></td><td><asp:ImageButton id="apply" runat="server" ImageUrl="images/ok.gif" AlternateText="Apply" /></td></tr>
</table>
<div style="display:none">
  <asp:TextBox id="canViewOthersHotfact" runat="server" />
</div>
</form>
</body>
</html>
