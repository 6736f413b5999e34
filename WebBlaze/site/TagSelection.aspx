<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.TagSelection" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Tag Selection</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/grid.js" type="text/javascript"></script>
</head>
<body>
<!--
  The tags of one document: posting its DocId fills in its issues, its personal, group and case folders and its
  category fields (one box each in Categories, named by the field). Opened from the grid's row menu
  (?DocId=..&RowId=<position>), it shows the row's lists one entry a line, and Save sets them on that row.
-->
<form id="TagSelectionForm" method="post" runat="server">
<p><label for="DocId">Document:</label> <asp:TextBox id="DocId" runat="server" /> <input type="submit" value="Show tags"></p>
<p><label for="IssueItems">Issues:</label> <asp:TextBox id="IssueItems" runat="server" Columns="60" TextMode="MultiLine" Rows="3" /></p>
<p><label for="Personal_Folders">Personal folders:</label> <asp:TextBox id="Personal_Folders" runat="server" Columns="60" TextMode="MultiLine" Rows="3" /></p>
<p><label for="Group_Folders">Group folders:</label> <asp:TextBox id="Group_Folders" runat="server" Columns="60" TextMode="MultiLine" Rows="3" /></p>
<p><label for="Case_Folders">Case folders:</label> <asp:TextBox id="Case_Folders" runat="server" Columns="60" TextMode="MultiLine" Rows="3" /></p>
<div>Categories: <asp:Panel id="Categories" runat="server" /></div>
<p><input type="button" value="Save" onclick="saveRowTags();"></p>
<div style="display:none">
  <asp:TextBox id="RowId" runat="server" />
  <asp:TextBox id="HasEditPerm" runat="server" />
</div>
</form>
<script language="javascript" type="text/javascript">tagSelectionOnLoad();</script>
</body>
</html>
