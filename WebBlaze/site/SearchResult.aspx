<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SearchResult" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Search Results</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/search.js" type="text/javascript"></script>
<% EmitShowToolbarDiv(ToolbarSearchResult); %>
</head>
<body>
<!--
  The search results of the query Query (SearchResult.aspx?Query=...), searched in the background in the case-tree
  items the toolbar posted: the outline (documents and transcripts with hits, per sort value) and one page of the
  hits in context.
-->
<form id="SearchResultForm" method="post" runat="server">
<p><asp:Button id="cancel" runat="server" Text="Cancel search" OnClick="Cancel_Click" />
  <a href="javascript:openSearchTool('SearchHistory.aspx');">Search History</a> |
  <a href="javascript:openSearchTool('SearchSettings.aspx');">Search Settings</a> |
  <a href="javascript:openSearchTool('FuzzyVocabulary.aspx?Ocr=true&amp;Tran=true&amp;Query=' + searchQuery());">Fuzzy Vocabulary</a></p>
<table width="100%" cellspacing="0" cellpadding="0" border="0">
<tr valign="top">
  <td width="30%"><iframe name="SearchResultOutline" src="SearchResultOutline.aspx" width="100%" height="600" frameborder="0"></iframe></td>
  <td><iframe name="SearchResultContext" src="SearchResultContext.aspx" width="100%" height="600" frameborder="0"></iframe></td>
</tr>
</table>
<div style="display:none">
  <input type="hidden" id="isOCRSearch" runat="server" />
  <asp:TextBox id="imageViewerWidth" runat="server" />
  <asp:TextBox id="imageViewerHeight" runat="server" />
  <asp:TextBox id="imageViewerX" runat="server" />
  <asp:TextBox id="imageViewerY" runat="server" />
  <asp:TextBox id="ExcerptsPerPage" runat="server" />
  <asp:TextBox id="CanViewCoreDB" runat="server" />
</div>
</form>
</body>
</html>
