<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.UserSettings" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - User Settings</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<!-- The user's settings: rows per grid page, and saving grid edits without asking. -->
<form id="UserSettingsForm" method="post" runat="server">
<p>Rows per grid page: <asp:Label id="CurrentRow" runat="server" /></p>
<p><label for="visibleRowsInGrid">New number:</label> <asp:TextBox id="visibleRowsInGrid" runat="server" /></p>
<p><asp:CheckBox id="autosaveChk" runat="server" Text="Save changes automatically without prompting" /></p>
<p><asp:Button id="userSettingsBtn" runat="server" Text="Save" OnClick="userSettingsBtn_Click" /></p>
</form>
</body>
</html>
