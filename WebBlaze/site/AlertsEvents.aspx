<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.AlertsEvents" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Alerts and Events</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/alertsEvents.js" type="text/javascript"></script>
</head>
<body>
<form id="AlertsEventsForm" method="post" runat="server">
<h1>Alerts and Events</h1>
<p><a href="AddAlerts.aspx?Add=1" target="_blank" rel="opener">[add]</a> <a href="AlertOption.aspx" target="_blank" rel="opener">[options]</a></p>
<!-- the alerts and events the user sees in this case: the page's XML through AlertsEvents.xslt -->
<asp:Xml id="alertsEventsXML" runat="server" />

<!-- "null" when the user may see no alerts; the user's rights on case and global alerts, read by the client script -->
<div style="display:none">
  <asp:TextBox id="alertStatus" runat="server" />
  <asp:TextBox id="CanViewCaseAlerts" runat="server" />
  <asp:TextBox id="CanAddEditCaseAlerts" runat="server" />
  <asp:TextBox id="CanDeleteCaseAlerts" runat="server" />
  <asp:TextBox id="CanViewGlobalAlerts" runat="server" />
  <asp:TextBox id="CanAddEditGlobalAlerts" runat="server" />
  <asp:TextBox id="CanDeletGlobalAlerts" runat="server" />
  <asp:TextBox id="txtArgs" runat="server" />
</div>
</form>
</body>
</html>
