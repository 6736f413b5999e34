<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SetTimeout" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Session Timeout</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<form id="SetTimeoutForm" method="post" runat="server">
<h1>Session Timeout</h1>
<p>Sessions end after <asp:Label id="CurrentTimeout" runat="server" /> minutes without a request.</p>
<p><label for="timeMin">New timeout (minutes):</label>
  <asp:TextBox id="timeMin" runat="server" Columns="5" />
  <asp:Button id="setTimeOutBtn" runat="server" Text="Set" OnClick="setTimeOutBtn_Click" /></p>
</form>
</body>
</html>
