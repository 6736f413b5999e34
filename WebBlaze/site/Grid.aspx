<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Grid" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Grid</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/grid.js" type="text/javascript"></script>
<% EmitShowToolbarDiv(ToolbarGrid); %>
</head>
<body>
<form id="GridForm" method="post" runat="server">
<!-- the column view: the title, then one row per record of the page (the first cell: the row's position) -->
<div><asp:TextBox id="GridTitle" runat="server" ReadOnly="true" Columns="80" /></div>
<!-- what the grid opens: edit mode (kept in the session), the core form and table, the marked rows' summaries and print preview, a Boolean query -->
<div id="gridCommands">
  <a href="javascript:toggleEditMode();" id="editModeLink">Edit / View</a> |
  <a href="javascript:gridOpen('TableSelector.aspx', 'TableSelector', 400, 300);">Forms and Tables</a> |
  <a href="javascript:gridOpen('MarkedSummary.aspx?dsType=' + gridValue('dsType') + '&amp;whatToDo=familySummary', 'MarkedSummary', 450, 420);">Marked Summaries</a> |
  <a href="javascript:gridOpen('PrintPreview.aspx?dsType=' + gridValue('dsType'), 'PrintPreview', 800, 600);">Print Preview</a> |
  <a href="javascript:gridOpen('FullBooleanSearch.aspx?dsType=' + gridValue('dsType') + '&amp;id=' + encodeURIComponent(gridValue('DBCollectionId')) + '&amp;tableName=' + encodeURIComponent(gridValue('TableName')), 'FullBoolean', 700, 450);">Full Boolean</a>
</div>
<asp:DataGrid id="coreDataGrid" runat="server" AutoGenerateColumns="true" CellPadding="2" BorderWidth="1" />

<!-- state of the grid, filled by the page and read and written by the client script -->
<div style="display:none">
  <asp:TextBox id="ViewedFields" runat="server" />
  <asp:TextBox id="DBCollectionId" runat="server" />
  <asp:TextBox id="UniqueKeyCol" runat="server" />
  <asp:TextBox id="DBName" runat="server" />
  <asp:TextBox id="TableName" runat="server" />
  <asp:TextBox id="numColumn" runat="server" />
  <asp:TextBox id="numRow" runat="server" />
  <asp:TextBox id="columnWidth" runat="server" />
  <asp:TextBox id="columnNames" runat="server" />
  <asp:TextBox id="sortColumn" runat="server" />
  <asp:TextBox id="CanViewForm" runat="server" />
  <asp:TextBox id="CanViewImage" runat="server" />
  <asp:TextBox id="CanViewOcr" runat="server" />
  <asp:TextBox id="zoomPosition" runat="server" />
  <asp:TextBox id="lastRow" runat="server" />
  <asp:TextBox id="currentRow" runat="server" />
  <asp:TextBox id="showImageColumn" runat="server" />
  <asp:TextBox id="adjustField" runat="server" />
  <asp:TextBox id="dsType" runat="server" />
  <asp:TextBox id="rowsPerPage" runat="server" />
  <asp:TextBox id="CanEditDatabase" runat="server" />
  <asp:TextBox id="hotFactableTable" runat="server" />
  <asp:TextBox id="tableFamilyRecordSetReady" runat="server" />
  <asp:TextBox id="docCollPos" runat="server" />
  <asp:TextBox id="tableFormReady" runat="server" />
  <asp:TextBox id="isSearching" runat="server" />
  <asp:TextBox id="CanHotFactCore" runat="server" />
  <asp:TextBox id="CanViewOthersHotFact" runat="server" />
  <asp:TextBox id="CanViewEDocs" runat="server" />
  <asp:TextBox id="CanOpenDocCollectionForm" runat="server" />
  <asp:TextBox id="canEditDocCollection" runat="server" />
  <asp:TextBox id="CanHotFactDocCollection" runat="server" />
  <asp:TextBox id="CanViewCaseOrgTabs" runat="server" />
  <asp:TextBox id="CanTally" runat="server" />
  <asp:TextBox id="CanSetEffects" runat="server" />
  <asp:TextBox id="isTypedRedcordSetDataSource" runat="server" />
  <asp:TextBox id="isEventsUdl" runat="server" />
  <asp:TextBox id="effectCol" runat="server" />
  <asp:TextBox id="CanViewEventLink" runat="server" />
  <asp:TextBox id="ReviewsetFilter" runat="server" />
  <asp:TextBox id="documentViewerWidth" runat="server" />
  <asp:TextBox id="documentViewerHeight" runat="server" />
  <asp:TextBox id="documentViewerX" runat="server" />
  <asp:TextBox id="documentViewerY" runat="server" />
  <asp:TextBox id="currentFirstRow" runat="server" />
  <asp:TextBox id="currentLastRow" runat="server" />
  <asp:TextBox id="dockedEdoc" runat="server" />
  <asp:TextBox id="dockedImg" runat="server" />
  <asp:TextBox id="focusDocked" runat="server" />
  <asp:TextBox id="dockedWidth" runat="server" />
  <asp:TextBox id="imageViewerWidth" runat="server" />
  <asp:TextBox id="imageViewerHeight" runat="server" />
  <asp:TextBox id="imageViewerX" runat="server" />
  <asp:TextBox id="imageViewerY" runat="server" />
  <asp:TextBox id="totalRows" runat="server" />
  <input type="hidden" id="gridEditMode" runat="server" />
  <input type="hidden" id="gridEndEditWithoutSave" runat="server" />
  <input type="hidden" id="gridProtectedFields" runat="server" />
  <input type="hidden" id="gridMultiEntryFields" runat="server" />
  <input type="hidden" id="gridSingleEntryFields" runat="server" />
  <input type="hidden" id="gridEditColumnDataType" runat="server" />
  <input type="hidden" id="gridEditDateColumn" runat="server" />
  <input type="hidden" id="isGridEditable" runat="server" />
  <input type="hidden" id="gridCurrentRow" runat="server" />
  <input type="hidden" id="currentFocusCell" runat="server" />
  <input type="hidden" id="isColumnGridEdited" runat="server" />
  <input type="hidden" id="queryStringToSaveEditGrid" runat="server" />
  <input type="hidden" id="gridSaveAutoWithoutPrompt" runat="server" />
  <input type="hidden" id="logOffDialog" runat="server" />
  <input type="hidden" id="rowHeaderPosition" runat="server" />
  <input type="hidden" id="isCurrentRowLocked" runat="server" />
  <input type="hidden" id="openTabParams" runat="server" />
  <input type="hidden" id="discardEditParams" runat="server" />
  <input type="hidden" id="firstEditableCell" runat="server" />
  <input type="hidden" id="isZoomIntoCoreDB" runat="server" />
  <input type="hidden" id="moveEdocClick" runat="server" />
  <input type="hidden" id="ChangeOcr" runat="server" />
  <input type="hidden" id="isMandatory" runat="server" />
  <input type="hidden" id="openCaseDialog" runat="server" />
</div>
</form>
<!-- the menus of rows, columns and cells (filled by the client script), and the frame that keeps the grid's mode -->
<div id="contextMenu" style="display:none;position:absolute;background-color:#ffffff;border:1px solid #808080;padding:2px;z-index:10;"></div>
<iframe id="gridModeFrame" name="gridModeFrame" style="display:none"></iframe>
</body>
</html>
