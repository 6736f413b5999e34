<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.ImageView" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Image Viewer</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/imageView.js" type="text/javascript"></script>
</head>
<body>
<!--
  The image viewer of the record documentId (database DatabaseID). The page adds to the form the scripts the client
  viewer calls: GetTotalPages, SetDefaultMarkupProperties, SetupPerms, UserName, GetImageASPXLOC (GetImage.aspx, which
  sends the page images) and GetImagesDir. When the viewer cannot start, CancelProcessing is 1 and ErrorMsg says why.
  A post saves the floating viewer's size and place ([FloatingView] Image*).
-->
<form id="ImgForm" method="post" runat="server">
<input type="hidden" id="CancelProcessing" runat="server" />
<input type="hidden" id="ErrorMsg" runat="server" />
<input type="hidden" id="MarkupProps" runat="server" />
<input type="hidden" id="StartTime" runat="server" />
<input type="hidden" id="StartDate" runat="server" />
<input type="hidden" id="Action" runat="server" />
<input type="hidden" id="Reason" runat="server" />
<div id="oColorDialog" runat="server" style="display:none" />
<div id="oLineDialog" runat="server" style="display:none" />
<div style="display:none"><asp:TextBox id="docked" runat="server" /></div>
<p>
  <label for="imageViewerWidth">Width:</label> <asp:TextBox id="imageViewerWidth" runat="server" Columns="5" />
  <label for="imageViewerHeight">Height:</label> <asp:TextBox id="imageViewerHeight" runat="server" Columns="5" />
  <label for="imageViewerX">X:</label> <asp:TextBox id="imageViewerX" runat="server" Columns="5" />
  <label for="imageViewerY">Y:</label> <asp:TextBox id="imageViewerY" runat="server" Columns="5" />
  <asp:Button id="SaveButton" runat="server" Text="Save position" />
</p>
</form>
</body>
</html>
