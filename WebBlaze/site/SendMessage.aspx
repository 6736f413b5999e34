<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SendMessage" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Send Message</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/netStatus.js" type="text/javascript"></script>
</head>
<body>
<form id="Message" method="post" runat="server">
<h1>Send a Message</h1>
<!-- one row per logged-in user, with a box (id: session id, attribute user) for the recipients -->
<asp:Table id="SessionTbl" runat="server" CellPadding="3" CellSpacing="0" BorderWidth="1" />
<p><asp:Button id="updateUsers" runat="server" Text="Refresh" OnClick="updateUsers_Click" /></p>
<p><label for="MessageText">Message (up to 1000 characters):</label><br>
  <asp:TextBox id="MessageText" runat="server" TextMode="MultiLine" Columns="60" Rows="6" /><br>
  <input type="text" name="counter" value="1000" size="4" readonly> characters left</p>
<p><asp:Button id="messageButton" runat="server" Text="Send" OnClick="messageButton_Click" /></p>
<p><asp:Label id="resultText" runat="server" /></p>
<!-- the sessions checked and their users, each followed by þ, filled by the client script -->
<div style="display:none">
  <asp:TextBox id="sessionIdCollection" runat="server" />
  <asp:TextBox id="userNameCollection" runat="server" />
</div>
</form>
</body>
</html>
