<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SaveMarkupsForm" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Save Markups</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/imageView.js" type="text/javascript"></script>
</head>
<body>
<!--
  Posted by the image viewer: saves MarkupData as the markups of page ImagePage of the image DocumentID (and unlocks
  them unless the cookie ImageOpen is 1); ValueOfRdctdField, when given, goes to the record's #Rdctd field.
  Success: 1 when saved.
-->
<form id="MarkupsForm" method="post" runat="server">
<input type="hidden" id="ValueOfRdctdField" runat="server" />
<p><label for="DocumentID">Document:</label> <asp:TextBox id="DocumentID" runat="server" />
   <label for="ImagePage">Page:</label> <asp:TextBox id="ImagePage" runat="server" /></p>
<p><label for="MarkupData">Markups:</label><br><asp:TextBox id="MarkupData" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
<p><label for="Success">Result:</label> <asp:TextBox id="Success" runat="server" /></p>
<div style="display:none">
  <asp:TextBox id="CleanOnExit" runat="server" />
  <asp:TextBox id="LoadNewImage" runat="server" />
  <asp:TextBox id="IsDocked" runat="server" />
  <asp:TextBox id="CurDocID" runat="server" />
  <asp:TextBox id="CurDatabaseID" runat="server" />
  <asp:TextBox id="CurPage" runat="server" />
</div>
<p><input type="submit" value="Save"></p>
</form>
</body>
</html>
