<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebBlaze.SaveSettingsForm" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Save Image Settings</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/imageView.js" type="text/javascript"></script>
</head>
<body>
<!--
  Posted by the image viewer: SettingsData (<ImageSettings><Key>value</Key>...</ImageSettings>) goes to the user's
  case settings [ImageSettings]; or, with SaveStampMode=1, StampMode is the Bates/production stamp mode
  (Remoting.ini, imaging.ini); or, with SaveMarkupMode=1, MarkupMode goes to imaging.ini. Success: 1 when saved.
-->
<form id="SettingsForm" method="post" runat="server">
<p><label for="SettingsData">Settings:</label><br><asp:TextBox id="SettingsData" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
<p><label for="SaveStampMode">Save stamp mode:</label> <asp:TextBox id="SaveStampMode" runat="server" Columns="2" />
   <label for="StampMode">Stamp mode:</label> <asp:TextBox id="StampMode" runat="server" Columns="2" /></p>
<p><label for="SaveMarkupMode">Save markup mode:</label> <asp:TextBox id="SaveMarkupMode" runat="server" Columns="2" />
   <label for="MarkupMode">Markup mode:</label> <asp:TextBox id="MarkupMode" runat="server" Columns="2" /></p>
<p><label for="Success">Result:</label> <asp:TextBox id="Success" runat="server" /></p>
<p><input type="submit" value="Save"></p>
</form>
</body>
</html>
