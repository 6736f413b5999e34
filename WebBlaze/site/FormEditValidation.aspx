<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.FormEditValidation" %>
<!--
  Hidden frame: the form's script posts the fields about to be saved here. On a post the page writes the end of
  a head and a body whose onload calls isError with the DocID column ahead of this markup; isError reads ErrorLabel.
-->
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Form Validation</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/form.js" type="text/javascript"></script>
</head>
<body>
<form id="FormEditValidationForm" method="post" runat="server">
<div><asp:Label id="ErrorLabel" runat="server" /></div>
<div style="display:none">
  <asp:TextBox id="fieldNames" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="fieldValues" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="isAddMode" runat="server" />
  <asp:TextBox id="formUUID" runat="server" />
</div>
</form>
</body>
</html>
