<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.ImageSettings" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Image Labels</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/imageSettings.js" type="text/javascript"></script>
</head>
<body>
<!--
  The label or stamp the image viewer puts on the user's images of this case ([ImageLabels] of the case settings):
  a label text (it may name fields as #<Field>), or the document id as a stamp, counted up by page or by document.
-->
<form id="ImageSettingsForm" method="post" runat="server">
<p>
  <asp:RadioButton id="rbnLabel" runat="server" GroupName="labelOrStamp" Text="Label" />
  <label for="labelText">Text:</label> <asp:TextBox id="labelText" runat="server" Columns="40" />
</p>
<p>
  <asp:RadioButton id="rbnStamp" runat="server" GroupName="labelOrStamp" Text="Stamp" />
  <asp:CheckBox id="chkUseDocIdForStamp" runat="server" /> <asp:Label id="lblDispText" runat="server" Text="Use DocId For Stamp" />
  <asp:RadioButton id="rbnIncrementByPage" runat="server" GroupName="increment" Text="Increment by page" />
  <asp:RadioButton id="rbnIncrementByDocument" runat="server" GroupName="increment" Text="Increment by document" />
  <asp:Label id="lblDispText2" runat="server" />
</p>
<p>
  <asp:CheckBox id="labelAll" runat="server" Text="Label all images" />
  <label for="labelLocation">Location</label>
  (1 top left, 2 top center, 3 top right, 4 right center, 5 bottom right, 6 bottom center, 7 bottom left, 8 left center):
  <asp:TextBox id="labelLocation" runat="server" Columns="2" />
</p>
<table border="0" cellspacing="4">
<tr>
  <td valign="top"><b>Predefined labels</b><asp:Table id="predefined" runat="server" /></td>
  <td valign="top"><b>Fields</b><asp:Table id="fieldTbl" runat="server" /></td>
</tr>
</table>
<div style="display:none"><asp:TextBox id="labelAllChecked" runat="server" /></div>
<p>
  <asp:Button id="ok" runat="server" Text="OK" OnClick="ok_Click" />
  <asp:Button id="cancel" runat="server" Text="Cancel" OnClick="cancel_Click" />
</p>
</form>
</body>
</html>
