<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.RenameTranscript" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Rename Transcript</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/caseTree.js" type="text/javascript"></script>
</head>
<body>
<!--
  The rename dialog of the case tree. Save hands the new name to the case tree's script, which checks the shared Case
  Explorer (GetSwCaseXmlFileInfo.aspx) and renames the transcript (SaveSWCaseXmlDetails.aspx, source RenameTranscript).
-->
<form id="RenameTranscriptForm" method="post" runat="server">
<asp:Literal id="currentTranscript" runat="server" />
<asp:Literal id="currentTransText" runat="server" />
<p><label for="newTranName">New name:</label> <input type="text" id="newTranName" runat="server" maxlength="255" /></p>
<p><asp:Literal id="Information" runat="server" /></p>
<p>
  <input type="button" id="save" runat="server" value="Save" onclick="saveTranscriptName();" />
  <input type="button" id="close" runat="server" value="Close" onclick="window.close();" />
</p>
<div style="display:none">
  <asp:TextBox id="prevTranText" runat="server" />
</div>
</form>
</body>
</html>
