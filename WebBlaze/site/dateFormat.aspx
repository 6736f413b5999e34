<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.DateFormat" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Date and Time Formats</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/dateFormat.js" type="text/javascript"></script>
</head>
<body>
<!-- dateFormat.aspx?isGlobal=0: the user's formats; ?isGlobal=1: the formats of all users -->
<form id="DateFormatForm" method="post" runat="server">
<h1>Date and Time Formats</h1>
<p><asp:Label id="warningLabel" runat="server" Text="These formats apply to all users who have not chosen their own." /></p>

<h2>Dates</h2>
<p>Now: <asp:Label id="defaultDate" runat="server" /></p>
<asp:RadioButtonList id="dateFormatList" runat="server" />

<h2>Dates in search results</h2>
<p>Now: <asp:Label id="srDefaultDate" runat="server" /></p>
<asp:RadioButtonList id="srDateFormatList" runat="server" />

<h2>Times</h2>
<p>Now: <asp:Label id="defaultTime" runat="server" /></p>
<asp:RadioButtonList id="timeFormatList" runat="server" />

<p><asp:Button id="save" runat="server" Text="Save" OnClick="save_Click" /></p>
<!-- "true" for each list whose choice is to be saved, set by the client script -->
<div style="display:none">
  <asp:TextBox id="dateFormatChanged" runat="server" />
  <asp:TextBox id="srDateFormatChanged" runat="server" />
  <asp:TextBox id="timeFormatChanged" runat="server" />
</div>
</form>
</body>
</html>
