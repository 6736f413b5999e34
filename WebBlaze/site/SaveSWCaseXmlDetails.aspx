<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SaveSWCaseXmlDetails" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Save Case Explorer</title>
<script language="javascript" src="js/caseTree.js" type="text/javascript"></script>
</head>
<body>
<!--
  Posted by the case tree when a transcript is loaded, renamed or deleted or the transcripts are sorted: the page
  keeps the shared Case Explorer (Profiles\All Users\SwCase.xml of the case) and SUM.XFT up to date.
  source: LoadTranscript, RenameTranscript, DeleteTranscript, or anything else for a sort (sortOrder "ascending"
  or "descending"; on a rename sortOrder carries the new name).
-->
<form id="SaveSWCaseXmlDetailsForm" method="post" runat="server">
<p><label for="source">Source:</label> <asp:TextBox id="source" runat="server" /></p>
<p><label for="sortOrder">Sort order / new name:</label> <asp:TextBox id="sortOrder" runat="server" /></p>
<p><label for="swCaseXmlParentPath">Case Explorer folder:</label> <asp:TextBox id="swCaseXmlParentPath" runat="server" /></p>
<p><label for="currentTranscript">Transcript:</label> <asp:TextBox id="currentTranscript" runat="server" /></p>
<p><label for="isSearchable">Searchable:</label> <asp:TextBox id="isSearchable" runat="server" /></p>
<p><label for="documentId">Document id:</label> <asp:TextBox id="documentId" runat="server" /></p>
<p><label for="fileName">File name:</label> <asp:TextBox id="fileName" runat="server" /></p>
<p><label for="description">Description:</label> <asp:TextBox id="description" runat="server" /></p>
<p><input type="submit" value="Save"></p>
</form>
</body>
</html>
