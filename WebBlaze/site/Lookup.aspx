<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Lookup" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><% EmitTitle(); %></title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/lookup.js" type="text/javascript"></script>
</head>
<body>
<form id="LookupForm" method="post" runat="server">
<h3><% EmitTitle(); %></h3>
<!-- the entries of the lookup table: the page's XML through Lookup.xslt -->
<asp:Xml id="lookupXML" runat="server" />
<!-- a click selects an entry, a double click picks it -->
<p><input type="button" id="pickButton" value="Pick" onclick="pickEntry();">
  <input type="button" value="New" onclick="newEntry();">
  <input type="button" value="Edit" onclick="editEntry();">
  <input type="button" value="Delete" onclick="deleteEntry();"></p>

<!--
  state of the lookup, read and written by the client script: a post with editSuccess "-1" deletes the
  entry itemShortCut / itemValue
-->
<div style="display:none">
  <asp:TextBox id="lkupBehavior" runat="server" />
  <asp:TextBox id="lkupTable" runat="server" />
  <asp:TextBox id="lkupSource" runat="server" />
  <asp:TextBox id="lkupField" runat="server" />
  <asp:TextBox id="lkupColumn" runat="server" />
  <asp:TextBox id="lkupKey" runat="server" />
  <asp:TextBox id="lkupValue" runat="server" />
  <asp:TextBox id="itemShortCut" runat="server" />
  <asp:TextBox id="itemValue" runat="server" />
  <asp:TextBox id="editSuccess" runat="server" />
</div>
</form>
</body>
</html>
