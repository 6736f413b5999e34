<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.ColumnEditValidation" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Grid Edit Validation</title>
<script language="javascript" src="js/grid.js" type="text/javascript"></script>
</head>
<body>
<!--
  Posted by the grid when a row edited in the grid is left: the edited columns (gridEditColumnDataType name:type/...,
  gridEditColumnFieldName name/..., gridEditColumnValues the values each followed by þ), the mandatory columns
  (mandatoryFld, each followed by a comma), the row (currentRow) and the grid's query (queryStringToSaveEditGrid).
  Values of the wrong type are listed in ErrorLabel; valid ones are saved, or first confirmed (gridEditValidation).
-->
<form id="ColumnEditValidationForm" method="post" runat="server">
<p><asp:Label id="ErrorLabel" runat="server" ForeColor="Red" /></p>
<p><label for="gridEditColumnDataType">Columns and types:</label> <input type="text" id="gridEditColumnDataType" runat="server" size="60" /></p>
<p><label for="gridEditColumnFieldName">Columns:</label> <input type="text" id="gridEditColumnFieldName" runat="server" size="60" /></p>
<p><label for="gridEditColumnValues">Values:</label> <textarea id="gridEditColumnValues" runat="server" cols="60" rows="3"></textarea></p>
<p><label for="mandatoryFld">Mandatory columns:</label> <input type="text" id="mandatoryFld" runat="server" /></p>
<p><label for="currentRow">Row:</label> <input type="text" id="currentRow" runat="server" /></p>
<p><input type="submit" value="Save"></p>
<div style="display:none">
  <asp:TextBox id="errorFieldNames" runat="server" />
  <input type="hidden" id="queryStringToSaveEditGrid" runat="server" />
  <input type="hidden" id="gridEditValidation" runat="server" />
  <input type="hidden" id="rowInfo" runat="server" />
  <input type="hidden" id="gridSaveAutoWithoutPrompt" runat="server" />
  <input type="hidden" id="gridEndEditWithoutSave" runat="server" />
</div>
</form>
</body>
</html>
