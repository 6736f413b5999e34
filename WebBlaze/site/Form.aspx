<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Form" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Form</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/form.js" type="text/javascript"></script>
<% EmitShowToolbarDiv(ToolbarForm); %>
</head>
<body>
<form id="FormForm" method="post" runat="server">
<!-- the record: the page's XML through Form.xslt -->
<h3><%= Server.HtmlEncode(formTitle.Text) %></h3>
<div><asp:Label id="ErrorLabel" runat="server" ForeColor="Red" /></div>
<asp:Panel id="formViewDiv" runat="server">
<asp:Xml id="formXML" runat="server" />
</asp:Panel>
<!-- Save (PageUp / PageDown save and move): the changed fields, checked by FormEditValidation first -->
<p><input type="button" id="saveBtn" value="Save" onclick="saveForm('');"></p>

<!--
  state of the form, filled by the page and read and written by the client script, which posts the changed
  fields in fieldNames / fieldValues (separated by þ) and the hot fact in HotFact ("true" / "false")
-->
<div style="display:none">
  <input type="hidden" id="queryString" runat="server" />
  <input type="hidden" id="saveClicked" runat="server" />
  <input type="hidden" id="isPrevNextKeyPress" runat="server" />
  <asp:TextBox id="fieldNames" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="fieldValues" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="canAdd" runat="server" />
  <asp:TextBox id="UniqueKeyValue" runat="server" />
  <asp:TextBox id="formTitle" runat="server" />
  <asp:TextBox id="changedForm" runat="server" />
  <asp:TextBox id="saveAction" runat="server" />
  <asp:TextBox id="lastRow" runat="server" />
  <asp:TextBox id="currentRow" runat="server" />
  <asp:TextBox id="CanEditDatabase" runat="server" />
  <asp:TextBox id="HotFact" runat="server" Text="false" />
  <asp:TextBox id="HotfactState" runat="server" Text="false" />
  <asp:TextBox id="DBCollectionId" runat="server" />
  <asp:TextBox id="isAddMode" runat="server" />
  <asp:TextBox id="CanHotfact" runat="server" />
  <asp:TextBox id="isSearching" runat="server" />
  <asp:TextBox id="dsType" runat="server" />
  <asp:TextBox id="errorFieldNames" runat="server" />
  <asp:TextBox id="CanViewOcr" runat="server" />
  <asp:TextBox id="CanViewEDocs" runat="server" />
  <asp:TextBox id="CanViewImage" runat="server" />
  <asp:TextBox id="isTypedRedcordSetDataSource" runat="server" />
  <asp:TextBox id="getPrevRecord" runat="server" />
  <asp:TextBox id="getNextRecord" runat="server" />
  <asp:TextBox id="ReviewsetFilter" runat="server" />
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
  <asp:TextBox id="FormDocId" runat="server" />
  <asp:TextBox id="formUUID" runat="server" />
</div>
</form>
</body>
</html>
