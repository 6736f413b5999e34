<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.GetSwCaseXmlFileInfo" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Case Explorer Check</title>
<script language="javascript" src="js/caseTree.js" type="text/javascript"></script>
</head>
<body>
<!--
  Posted by the case tree (from a hidden frame) before it renames, deletes, sorts or loads a transcript: the
  page answers whether the shared Case Explorer (SwCase.xml) is locked or changed since the tree was loaded
  (caseTreeLoadedTime), else lets the tree go on. source: RenameTranscript, DeleteTranscript, SortTranscript,
  LoadTranscript.
-->
<form id="GetSwCaseXmlFileInfoForm" method="post" runat="server">
<input type="hidden" id="source" runat="server" />
<input type="hidden" id="caseTreeLoadedTime" runat="server" />
<input type="hidden" id="isRename" runat="server" />
<input type="hidden" id="prevTranText" runat="server" />
<input type="hidden" id="newTranText" runat="server" />
</form>
</body>
</html>
