<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SaveChangesDialog" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head runat="server" id="Head1">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Save Changes</title>
</head>
<body>
<!-- Asks whether to save the changes of a row edited in the grid; Yes saves them (the same fields as ColumnEditValidation). -->
<form id="form1" method="post" runat="server">
<p><asp:Image id="Image1" runat="server" ImageUrl="images/clearPxel.gif" /> <asp:Label id="Label1" runat="server" Text="Do you want to save the changes?" /></p>
<p><asp:CheckBox id="autoSaveCheck" runat="server" AutoPostBack="true" Text="Save changes automatically without prompting" OnCheckedChanged="autoSaveCheck_CheckedChanged" /></p>
<p>
  <asp:Button id="yesBtn" runat="server" Text="Yes" OnClick="yesBtn_Click" />
  <asp:Button id="noBtn" runat="server" Text="No" OnClick="noBtn_Click" />
  <asp:Button id="cancelBtn" runat="server" Text="Cancel" OnClientClick="window.close();return false;" />
</p>
<div style="display:none">
  <textarea id="gridEditColumnValues" runat="server"></textarea>
  <input type="hidden" id="gridEditColumnFieldName" runat="server" />
  <input type="hidden" id="queryStringToSaveEditGrid" runat="server" />
  <input type="hidden" id="currentRow" runat="server" />
  <input type="hidden" id="gridEndEditWithoutSave" runat="server" />
</div>
</form>
</body>
</html>
