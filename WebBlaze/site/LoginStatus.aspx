<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.LoginStatus" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Login Status</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/loginStatus.js" type="text/javascript"></script>
</head>
<body>
<form id="loginStatus" method="post" runat="server">
<h1>Login Status</h1>

<h2>Locked-out users</h2>
<!-- one row per locked-out user, with a box (id: user name) for the lockouts to clear -->
<asp:Table id="LockedOutTbl" runat="server" CellPadding="3" CellSpacing="0" BorderWidth="1" />
<p>
  <asp:Button id="removeLockout" runat="server" Text="Clear Lockouts" Visible="false" OnClick="removeLockout_Click" />
  <asp:Button id="updateLoginStatus" runat="server" Text="Refresh" OnClick="updateLoginStatus_Click" />
</p>

<h2>Lockout settings</h2>
<table cellspacing="2" cellpadding="2" border="0">
<tr>
  <td><label for="loginLockoutMinutes">A lockout lasts (minutes):</label></td>
  <td><asp:TextBox id="loginLockoutMinutes" runat="server" Columns="5" />
      <asp:CheckBox id="permanentLockout" runat="server" Text="until cleared" /></td>
  <td><asp:Button id="lockoutSettingBtn" runat="server" Text="Save" OnClick="lockoutSettingBtn_Click" /></td>
</tr>
<tr>
  <td><label for="loginFailureMinutes">Failures count for (minutes):</label></td>
  <td><asp:TextBox id="loginFailureMinutes" runat="server" Columns="5" /></td>
  <td><asp:Button id="failureSettingBtn" runat="server" Text="Save" OnClick="failureSettingBtn_Click" /></td>
</tr>
<tr>
  <td><label for="maximumLoginFailures">Failures before a lockout:</label></td>
  <td><asp:TextBox id="maximumLoginFailures" runat="server" Columns="5" /></td>
  <td><asp:Button id="maximumLoginFailuresBtn" runat="server" Text="Save" OnClick="maximumLoginFailuresBtn_Click" /></td>
</tr>
<tr>
  <td><label for="clearLogDays">Keep the logs for (days):</label></td>
  <td><asp:TextBox id="clearLogDays" runat="server" Columns="5" /></td>
  <td><asp:Button id="clearLogBtn" runat="server" Text="Clear Older Entries" OnClick="clearLogBtn_Click" /></td>
</tr>
</table>

<h2>Login log</h2>
<asp:Table id="loginLogTbl" runat="server" CellPadding="2" CellSpacing="0" BorderWidth="1" />
<p><asp:Button id="saveLoginLog" runat="server" Text="Save Login Log" /></p>

<h2>Case access log</h2>
<asp:Table id="caseLogTbl" runat="server" CellPadding="2" CellSpacing="0" BorderWidth="1" />
<p><asp:Button id="saveCaseAccessLog" runat="server" Text="Save Case Access Log" /></p>

<!-- the lockouts checked (user names separated by þ), "1" when a licence server keeps the logs, and the logs' text
     for saving, used by the client script -->
<div style="display:none">
  <asp:TextBox id="lockoutIdCollection" runat="server" />
  <asp:TextBox id="userNameCollection" runat="server" />
  <asp:TextBox id="isULM" runat="server" />
  <asp:TextBox id="loginLogText" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="caseAccessText" runat="server" TextMode="MultiLine" />
</div>
</form>
</body>
</html>
