<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.TranscriptRepository" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Transcript Repository</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/transcriptRepository.js" type="text/javascript"></script>
</head>
<body>
<!--
  The search form of a transcript repository (query transcriptRepositoryId). Search answers with the repository's
  hits (TranscriptRepository.xslt); showLogin is 1 when no user name and password are kept for the repository.
-->
<form id="transcriptRepository" method="post" runat="server">
<table cellspacing="2" cellpadding="2" border="0">
<tr><td><label for="anyTxt">Any text:</label></td><td><asp:TextBox id="anyTxt" runat="server" /></td></tr>
<tr><td><label for="transcriptPath">Transcript:</label></td><td><asp:TextBox id="transcriptPath" runat="server" /></td></tr>
<tr><td><label for="caseName">Case name:</label></td><td><asp:TextBox id="caseName" runat="server" /></td></tr>
<tr><td><label for="caseNumber">Case number:</label></td><td><asp:TextBox id="caseNumber" runat="server" /></td></tr>
<tr><td><label for="witnessName">Witness name:</label></td><td><asp:TextBox id="witnessName" runat="server" /></td></tr>
<tr><td><label for="witnessType">Witness type:</label></td><td><asp:TextBox id="witnessType" runat="server" /></td></tr>
<tr><td><label for="relevantCases">Relevant cases:</label></td><td><asp:TextBox id="relevantCases" runat="server" /></td></tr>
<tr><td><label for="briefcaseName">Briefcase:</label></td><td><asp:TextBox id="briefcaseName" runat="server" /></td></tr>
<tr><td><label for="dateFrom">From:</label></td><td><asp:TextBox id="dateFrom" runat="server" />
  <label for="dateTo">to:</label> <asp:TextBox id="dateTo" runat="server" /></td></tr>
</table>
<p>
  <asp:Button id="Search" runat="server" Text="Search" OnClick="Search_Click" />
  <asp:Button id="ViewTrans" runat="server" Text="View Transcript" />
  <asp:Button id="UploadTrans" runat="server" Text="Upload Transcript" />
</p>
<div style="display:none"><asp:TextBox id="showLogin" runat="server" /></div>
</form>
</body>
</html>
