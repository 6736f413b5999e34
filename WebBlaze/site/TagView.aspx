<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.TagView" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Tags</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/tagView.js" type="text/javascript"></script>
</head>
<body>
<form id="TagViewForm" method="post" runat="server">
<p><a href="CaseTree.aspx">Case Tree</a></p>
<!-- the issues, categories and folders of the case: the page's XML through TagView.xslt -->
<asp:Xml id="TagViewTreeXML" runat="server" />

<!-- state of the tag view, filled by the page and read and written by the client script -->
<div style="display:none">
  <asp:TextBox id="RowId" runat="server" />
  <asp:TextBox id="HasEditPerm" runat="server" />
  <asp:TextBox id="HasSearchPerm" runat="server" />
  <asp:TextBox id="CanBatchAddMultiEntry" runat="server" />
  <asp:TextBox id="saveFocusRow" runat="server" />
  <asp:TextBox id="CheckboxWriteLog" runat="server" />
  <asp:TextBox id="LogFileThruTagUpdation" runat="server" />
  <asp:TextBox id="FormTextArea" runat="server" />
</div>
</form>
<script language="javascript" type="text/javascript">wireTagBoxes();</script>
</body>
</html>
