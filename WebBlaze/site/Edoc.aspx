<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Edoc" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - E-Doc</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/edoc.js" type="text/javascript"></script>
<% EmitShowToolbarDiv(ToolbarEdoc); %>
</head>
<body>
<form id="EdocForm" method="post" runat="server">
<!--
  whatFormat=text: the e-doc's text through Edoc.xslt. Otherwise the native file is converted to HTML by the
  transformation service into outputHTMLFilePath (NNHTM\<user>\...), which the client script shows.
-->
<asp:Xml id="eDocXml" runat="server" />

<!-- state of the e-doc view: the record, its family and the neighbouring e-docs -->
<div style="display:none">
  <asp:TextBox id="eDocViewTitle" runat="server" />
  <asp:TextBox id="UniqueKey" runat="server" />
  <asp:TextBox id="selfId" runat="server" />
  <asp:TextBox id="origin" runat="server" />
  <asp:TextBox id="count" runat="server" />
  <asp:TextBox id="position" runat="server" />
  <asp:TextBox id="direction" runat="server" />
  <asp:TextBox id="dsType" runat="server" />
  <asp:TextBox id="whatFormat" runat="server" />
  <asp:TextBox id="edocExist" runat="server" />
  <asp:TextBox id="IsEdocOpen" runat="server" />
  <asp:TextBox id="parentIdCollection" runat="server" />
  <asp:TextBox id="childIdsCollection" runat="server" />
  <asp:TextBox id="siblingIdsCollection" runat="server" />
  <asp:TextBox id="previousEDocAbsPos" runat="server" />
  <asp:TextBox id="nextEDocAbsPos" runat="server" />
  <asp:TextBox id="fileExt" runat="server" />
  <asp:TextBox id="outputHTMLFilePath" runat="server" />
  <asp:TextBox id="transformationError" runat="server" />
  <asp:TextBox id="AlertsForUser" runat="server" TextMode="MultiLine" />
</div>
</form>
</body>
</html>
