<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.LoginDialog" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<base target="_self">
<title>AD Midania WebBlaze - Repository Login</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/login.js" type="text/javascript"></script>
</head>
<body>
<!--
  The user name and password of a document repository (documentRepositoryId; udltype DataUDL, ImagingUDL with
  imagingUDL, or FullTextUDL). OK checks them with the repository's server: the page then answers a page that
  closes the dialog as logged in, or asks again, and after too many tries closes it as cancelled.
-->
<form id="LoginDialogForm" method="post" runat="server">
<p><b><asp:Label id="UDLLabel" runat="server" /></b></p>
<table cellspacing="2" cellpadding="2" border="0">
<tr>
  <td><label for="UserName">User name:</label></td>
  <td><asp:TextBox id="UserName" runat="server" /></td>
</tr>
<tr>
  <td><label for="Password">Password:</label></td>
  <td><asp:TextBox id="Password" runat="server" TextMode="Password" /></td>
</tr>
<tr>
  <td></td>
  <td><asp:CheckBox id="SavePassword" runat="server" Text="Save password" /></td>
</tr>
</table>
<p>
  <asp:ImageButton id="ok" runat="server" ImageUrl="images/ok.gif" AlternateText="OK" />
  <asp:ImageButton id="cancel" runat="server" ImageUrl="images/cancel.gif" AlternateText="Cancel" />
</p>
<div style="display:none">
  <asp:TextBox id="HiddenPassword" runat="server" />
  <asp:TextBox id="LoginAttempCount" runat="server" />
  <asp:TextBox id="OKButtonClicked" runat="server" />
</div>
</form>
</body>
</html>
