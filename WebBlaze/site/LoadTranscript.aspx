<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.LoadTranscript" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Load Transcript</title>
</head>
<body>
<!--
  Posted by the load-transcript dialog: loads the transcript file sent through FileCopy.aspx (tranSourceFilePath, the
  server's copy, named in UploadedFiles; tranFilePath, the user's file) into the case with the description and load
  options given, keeps the options in the user's SW.INI, and answers with a script page (ReadTranscriptDocId,
  LoadWithoutTranForm or ShowErrorMessage). isLoadWithoutTran "true" drops the sent file instead.
-->
<form id="LoadTranscriptForm" method="post" runat="server">
<p><label for="txtDescription">Description:</label> <input type="text" id="txtDescription" runat="server" /></p>
<p><input type="checkbox" id="chkLoadOptions" runat="server" /> <label for="chkLoadOptions">Use the transcript form options</label></p>
<p><input type="checkbox" id="chkRemTimeStamp" runat="server" /> <label for="chkRemTimeStamp">Remove time stamps</label>
   <input type="checkbox" id="chkFormFeeds" runat="server" /> <label for="chkFormFeeds">Pages end at form feeds</label>
   <input type="checkbox" id="chkAmicusStyle" runat="server" /> <label for="chkAmicusStyle">Amicus style</label></p>
<p><label for="upDownLineNumber">Line numbers end in column:</label> <asp:TextBox id="upDownLineNumber" runat="server" />
   <label for="upDownSpace">Spaces after the line number:</label> <asp:TextBox id="upDownSpace" runat="server" /></p>
<p><label for="upDownPageNumber">Page numbers start in column:</label> <asp:TextBox id="upDownPageNumber" runat="server" />
   <label for="txtPagePrefix">Page number prefix:</label> <asp:TextBox id="txtPagePrefix" runat="server" /></p>
<p><label for="tranFilePath">File:</label> <asp:TextBox id="tranFilePath" runat="server" />
   <label for="tranSourceFilePath">Sent as:</label> <asp:TextBox id="tranSourceFilePath" runat="server" /></p>
<div style="display:none"><asp:TextBox id="isLoadWithoutTran" runat="server" /></div>
<p><input type="submit" value="Load"></p>
</form>
</body>
</html>
