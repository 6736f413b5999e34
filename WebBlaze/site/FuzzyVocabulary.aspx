<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.FuzzyVocabulary" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Fuzzy Vocabulary</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/fuzzyVocabulary.js" type="text/javascript"></script>
</head>
<body>
<!--
  FuzzyVocabulary.aspx?Query=...&tableName=...&Ocr=true&Tran=true: the words of the case's OCR texts and transcripts
  like the words of the query (at least the percent similar of the search settings), one block per word of the query.
-->
<form id="FuzzyVocabularyForm" method="post" runat="server">
<p><label for="query">Words like:</label> <asp:TextBox id="query" runat="server" Columns="40" /></p>
<table cellspacing="2" cellpadding="2" border="0">
<tr valign="top">
  <td>OCR text: <asp:Literal id="numOfWordsOcr" runat="server" /> words like these
    (<asp:Literal id="numOfUniqueOcr" runat="server" /> different words in all)<br>
    <asp:ListBox id="ocrVocList" runat="server" SelectionMode="Multiple" Rows="12" /><br>
    <asp:RadioButtonList id="ocrSearchOption" runat="server">
      <asp:ListItem Value="OR" Selected="True">Any of the selected words</asp:ListItem>
      <asp:ListItem Value="AND">All of the selected words</asp:ListItem>
    </asp:RadioButtonList></td>
  <td>Transcripts: <asp:Literal id="numOfWordsTran" runat="server" /> words like these
    (<asp:Literal id="numOfUniqueTran" runat="server" /> different words in all)<br>
    <asp:ListBox id="tranVocList" runat="server" SelectionMode="Multiple" Rows="12" /><br>
    <asp:RadioButtonList id="tranSearchOption" runat="server">
      <asp:ListItem Value="OR" Selected="True">Any of the selected words</asp:ListItem>
      <asp:ListItem Value="AND">All of the selected words</asp:ListItem>
    </asp:RadioButtonList></td>
</tr>
</table>
<p>Words found in both: <asp:Literal id="numOfWordsBoth" runat="server" /></p>
<p><label for="similar">Percent similar:</label> <asp:TextBox id="similar" runat="server" Columns="4" />
  <asp:Button id="refind" runat="server" Text="Find again" OnClick="refind_Click" /></p>
<p><asp:Button id="search" runat="server" Text="Search" /> <asp:Button id="exit" runat="server" Text="Close" /></p>
<div style="display:none">
  <asp:TextBox id="ocrInvalidSelIds" runat="server" />
  <asp:TextBox id="tranInvalidSelIds" runat="server" />
  <asp:TextBox id="strConnectors" runat="server" />
  <asp:TextBox id="tranConnectorRanges" runat="server" />
  <asp:TextBox id="ocrConnectorRanges" runat="server" />
</div>
</form>
</body>
</html>
