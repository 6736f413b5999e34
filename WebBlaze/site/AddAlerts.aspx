<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.AddAlerts" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Alert or Event</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/alertsEvents.js" type="text/javascript"></script>
</head>
<body>
<!-- AddAlerts.aspx?Add=1 adds an item; AddAlerts.aspx?View=<id>&Context=<alert manager> shows, saves or deletes one -->
<form id="addAlerts" method="post" runat="server">
<table cellspacing="2" cellpadding="2" border="0">
<tr>
  <td><label for="displayLevel">Show in:</label></td>
  <td><asp:DropDownList id="displayLevel" runat="server" /></td>
</tr>
<tr>
  <!-- the items in AlertTypeEnum order -->
  <td><label for="msgType">Type:</label></td>
  <td><asp:DropDownList id="msgType" runat="server">
    <asp:ListItem Value="0">Note</asp:ListItem>
    <asp:ListItem Value="1">Alert</asp:ListItem>
    <asp:ListItem Value="2">Event</asp:ListItem>
    <asp:ListItem Value="3">Worksheet</asp:ListItem>
  </asp:DropDownList></td>
</tr>
<tr>
  <!-- the items in AlertScopeEnum order (3 is no scope); the first is saved as for groups (none listed: everyone),
       and an item saved for groups shows as the last -->
  <td>Seen by:</td>
  <td><asp:RadioButtonList id="securityLevel" runat="server" RepeatLayout="Flow">
    <asp:ListItem Value="0">All users, or only the groups listed</asp:ListItem>
    <asp:ListItem Value="1">Only me</asp:ListItem>
    <asp:ListItem Value="2">Only the groups listed</asp:ListItem>
    <asp:ListItem Value="3" Enabled="false">-</asp:ListItem>
    <asp:ListItem Value="4">All users</asp:ListItem>
  </asp:RadioButtonList></td>
</tr>
<tr>
  <td><label for="selGroup">Groups:</label></td>
  <td><asp:DropDownList id="selGroup" runat="server" /> <asp:ListBox id="selGroupList" runat="server" Rows="3" /></td>
</tr>
<tr>
  <td><label for="title">Title:</label></td>
  <td><asp:TextBox id="title" runat="server" Columns="50" /></td>
</tr>
<tr>
  <td><label for="message">Message:</label></td>
  <td><asp:TextBox id="message" runat="server" TextMode="MultiLine" Columns="50" Rows="4" /></td>
</tr>
<tr>
  <td><label for="eventDate">Date:</label></td>
  <td><asp:TextBox id="eventDate" runat="server" /></td>
</tr>
<tr>
  <td><label for="eventTime">Time:</label></td>
  <td><asp:TextBox id="eventTime" runat="server" /></td>
</tr>
<tr>
  <td><label for="location">Location:</label></td>
  <td><asp:TextBox id="location" runat="server" Columns="50" /></td>
</tr>
<tr>
  <td><label for="attendees">Attendees (one a line):</label></td>
  <td><asp:TextBox id="attendees" runat="server" TextMode="MultiLine" Columns="50" Rows="3" /></td>
</tr>
<tr>
  <td></td>
  <td><asp:Button id="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
      <asp:Button id="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" /></td>
</tr>
</table>

<!-- the item shown, the groups chosen (separated by þ), the user's rights, and "False" or "Past" when the date or
     time typed is not readable or lies in the past -->
<div style="display:none">
  <asp:TextBox id="hidDTCreate" runat="server" />
  <asp:TextBox id="hidUUID" runat="server" />
  <asp:TextBox id="hidCreateBy" runat="server" />
  <asp:TextBox id="hidContext" runat="server" />
  <asp:TextBox id="hidSelGroupList" runat="server" />
  <asp:TextBox id="CanViewCaseAlerts" runat="server" />
  <asp:TextBox id="CanAddEditCaseAlerts" runat="server" />
  <asp:TextBox id="CanDeleteCaseAlerts" runat="server" />
  <asp:TextBox id="CanViewGlobalAlerts" runat="server" />
  <asp:TextBox id="CanAddEditGlobalAlerts" runat="server" />
  <asp:TextBox id="CanDeletGlobalAlerts" runat="server" />
  <asp:TextBox id="isDateCorrect" runat="server" />
  <asp:TextBox id="isTimeCorrect" runat="server" />
</div>
</form>
</body>
</html>
