<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.TagUpdation" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Tag Update</title>
<script language="javascript" src="js/grid.js" type="text/javascript"></script>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<!--
  Posted by the grid and the tag view: changes the tags of rows of the grid's record set (CoreGrid).
  From the menu (FromMenu True): adds or removes (AddorRemove Add/Remove) the tag Hierarchy, the field name, a
  hyphen and the value (Issues-Privileged), on the rows RowIds (separated by ;) or the rows MarkMode selects
  (Marked, UnMarked, All). Otherwise: sets the issues, folders and category fields of the row RowIds to the
  lists posted, each value in an Item element.
-->
<form id="TagUpdationForm" method="post" runat="server">
<p><label for="FromMenu">From the menu:</label> <asp:TextBox id="FromMenu" runat="server" /></p>
<p><label for="MarkMode">Rows:</label> <asp:TextBox id="MarkMode" runat="server" /></p>
<p><label for="RowIds">Row ids:</label> <asp:TextBox id="RowIds" runat="server" /></p>
<p><label for="Hierarchy">Tag:</label> <asp:TextBox id="Hierarchy" runat="server" /></p>
<p><label for="AddorRemove">Add or remove:</label> <asp:TextBox id="AddorRemove" runat="server" /></p>
<p><label for="IssueItems">Issues:</label> <asp:TextBox id="IssueItems" runat="server" Columns="60" /></p>
<p><label for="PersonalItems">Personal folders:</label> <asp:TextBox id="PersonalItems" runat="server" Columns="60" /></p>
<p><label for="GroupItems">Group folders:</label> <asp:TextBox id="GroupItems" runat="server" Columns="60" /></p>
<p><label for="CaseItems">Case folders:</label> <asp:TextBox id="CaseItems" runat="server" Columns="60" /></p>
<div>Categories: <asp:Panel id="Categories" runat="server" /></div>
<p><input type="submit" value="Update tags"></p>
<div style="display:none">
  <asp:TextBox id="DocIds" runat="server" />
  <asp:TextBox id="startDate" runat="server" />
  <asp:TextBox id="startTime" runat="server" />
</div>
</form>
</body>
</html>
