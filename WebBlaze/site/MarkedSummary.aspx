<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.MarkedSummary" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><% EmitTitle(); %></title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/grid.js" type="text/javascript"></script>
</head>
<body>
<form id="MarkedSummaryForm" method="post" runat="server">
<h3><% EmitTitle(); %></h3>
<!-- family summaries: which rows, and how their families are gathered -->
<asp:RadioButtonList id="Summary" runat="server">
  <asp:ListItem Value="Marked">Marked summaries</asp:ListItem>
  <asp:ListItem Value="UnMarked">Unmarked summaries</asp:ListItem>
  <asp:ListItem Value="All">All summaries</asp:ListItem>
</asp:RadioButtonList>
<p><asp:CheckBox id="IncludeAllChildrenCheckBox" runat="server" Text="Include all children" /></p>
<p><asp:CheckBox id="UseTopLevelParent" runat="server" Text="Use top-level parent" /></p>
<p><asp:CheckBox id="MarkAddedSummaries" runat="server" Text="Mark added summaries" /></p>
<!-- printing: images of the marked rows, one row at a time (currentPrintRow) -->
<asp:RadioButtonList id="PrintOption" runat="server">
  <asp:ListItem Value="Summaries" Selected="True">Summaries</asp:ListItem>
  <asp:ListItem Value="Images">Images</asp:ListItem>
</asp:RadioButtonList>
<p>
  <asp:Button id="ok" runat="server" Text="OK" OnClick="ok_Click" />
  <asp:Button id="printBtn" runat="server" Text="Print" />
  <asp:Button id="printImgBtn" runat="server" Text="Print Images" OnClick="printImgBtn_Click" />
</p>
<!-- state read and written by the client script: markedRowsCollection holds the marked rows' positions separated by ";" -->
<div style="display:none">
  <asp:TextBox id="markedRowsCollection" runat="server" />
  <asp:TextBox id="currentPrintRow" runat="server" />
  <asp:TextBox id="DBCollectionId" runat="server" />
  <asp:TextBox id="sort" runat="server" />
  <asp:TextBox id="currentImgIndex" runat="server" />
  <asp:TextBox id="tableName" runat="server" />
  <asp:TextBox id="totalRows" runat="server" />
  <asp:TextBox id="printSelection" runat="server" />
  <asp:TextBox id="IdCollection" runat="server" />
  <asp:TextBox id="isPrinting" runat="server" />
  <asp:TextBox id="IsSearchResultsDataSource" runat="server" />
  <asp:TextBox id="dbSourceType" runat="server" />
  <asp:TextBox id="tableHasImage" runat="server" />
  <asp:TextBox id="canViewImages" runat="server" />
</div>
</form>
</body>
</html>
