<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.LogSave" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Log</title>
</head>
<body>
<!--
  Posted by the client script: the lines of txtContent (separated by the two characters \n) are appended to each
  file named in txtFileName (separated by #) in the Logs folder of the case's data folder.
-->
<form id="LogSaveForm" method="post" runat="server">
<p><label for="txtFileName">Log files:</label> <asp:TextBox id="txtFileName" runat="server" /></p>
<p><label for="txtContent">Lines:</label><br><asp:TextBox id="txtContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
<p><input type="submit" value="Save"></p>
</form>
</body>
</html>
