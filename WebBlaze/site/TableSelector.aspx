<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.TableSelector" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Select Form / Table</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<!-- The forms of the core database, each as "form / table"; OK makes the one selected the user's core form. -->
<form id="TableSelectorForm" method="post" runat="server">
<p><asp:ListBox id="TableSelectorListBox" runat="server" Rows="8" /></p>
<p><asp:ImageButton id="ok" runat="server" ImageUrl="images/ok.gif" AlternateText="OK" /></p>
</form>
</body>
</html>
