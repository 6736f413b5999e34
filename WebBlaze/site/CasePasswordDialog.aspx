<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.CasePasswordDialog" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Case Password</title>
<base target="_self">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<!-- A modal dialog: the page answers dialogArguments.casepassworddialogresult (1: the password opens the case). -->
<form id="CasePasswordDialogForm" method="post" runat="server">
<p>The case <b><asp:Label id="caseTitle" runat="server" /></b> is protected by a password.</p>
<p>
  <label for="casePassword">Case password:</label>
  <asp:TextBox id="casePassword" runat="server" TextMode="Password" />
  <asp:ImageButton id="ok" runat="server" ImageUrl="images/ok.gif" AlternateText="OK" />
</p>
</form>
</body>
</html>
