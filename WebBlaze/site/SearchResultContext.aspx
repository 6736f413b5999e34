<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SearchResultContext" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Search Results in Context</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/search.js" type="text/javascript"></script>
</head>
<body>
<form id="SearchResultContextForm" method="post" runat="server">
<!-- one page (SearchResultContext.aspx?page=n) of the hits in context: the page's XML through SearchResultContext.xslt -->
<asp:Xml id="SearchResultsContextXml" runat="server" />

<!-- state of the results and of the viewers, read by the client script -->
<div style="display:none">
  <asp:TextBox id="currentPgNum" runat="server" />
  <asp:TextBox id="scrollPosId" runat="server" />
  <asp:TextBox id="totalRows" runat="server" />
  <asp:TextBox id="absPosition" runat="server" />
  <asp:TextBox id="url" runat="server" />
  <asp:TextBox id="dockedEdoc" runat="server" />
  <asp:TextBox id="dockedImg" runat="server" />
  <asp:TextBox id="focusDocked" runat="server" />
  <asp:TextBox id="dockedWidth" runat="server" />
  <asp:TextBox id="documentViewerWidth" runat="server" />
  <asp:TextBox id="documentViewerHeight" runat="server" />
  <asp:TextBox id="documentViewerX" runat="server" />
  <asp:TextBox id="documentViewerY" runat="server" />
  <asp:TextBox id="imageViewerWidth" runat="server" />
  <asp:TextBox id="imageViewerHeight" runat="server" />
  <asp:TextBox id="imageViewerX" runat="server" />
  <asp:TextBox id="imageViewerY" runat="server" />
</div>
</form>
</body>
</html>
