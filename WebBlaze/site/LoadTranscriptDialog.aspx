<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.LoadTranscriptDialog" %>
<%@ Register TagPrefix="midania" TagName="NumericUpDown" Src="MidaniaNumericUpDownControl.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Load Transcript</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/caseTree.js" type="text/javascript"></script>
<script language="javascript" src="js/loadTranscript.js" type="text/javascript"></script>
</head>
<body>
<!--
  The load-transcript dialog, with the user's last load options (SW.INI [Transcript]). The file goes to the server
  through FileCopy.aspx (the frame below); Load then posts the description, the options and the file's names to
  LoadTranscript.aspx.
-->
<form id="formLoadTranscript" method="post" runat="server">
<input type="hidden" id="txtCancelClose" runat="server" />
<p><asp:Label id="lblTranFile" runat="server" Text="Transcript file:" /> <asp:Label id="lblMandatory" runat="server" Text="*" /></p>
<iframe name="fileCopyFrame" id="fileCopyFrame" src="FileCopy.aspx" width="420" height="50" frameborder="0"></iframe>
<p><asp:Label id="lblDescription" runat="server" Text="Description:" AssociatedControlID="txtDescription" />
   <input type="text" id="txtDescription" runat="server" maxlength="255" /></p>
<p><asp:Label id="lblImportant" runat="server" Text="Important:" /> <asp:Literal id="information" runat="server" /></p>
<asp:Panel id="pnlLoadOptions" runat="server">
  <input type="checkbox" id="chkLoadOptions" runat="server" />
  <asp:Label id="lblTranForm" runat="server" Text="Use the transcript form options below" AssociatedControlID="chkLoadOptions" />
</asp:Panel>
<asp:Panel id="pnlTranFormOptions" runat="server">
  <table id="tblTranFormOptions" runat="server" cellspacing="2" cellpadding="2" border="0">
    <tr>
      <td><input type="checkbox" id="chkRemTimeStamp" runat="server" /> <asp:Label id="lblRemoveTimeStamps" runat="server" Text="Remove time stamps" /></td>
      <td><asp:Label id="lblLineNumber" runat="server" Text="Line numbers end in column" /> <midania:NumericUpDown id="upDownLineNumber" runat="server" /></td>
    </tr>
    <tr>
      <td><input type="checkbox" id="chkFormFeeds" runat="server" /> <asp:Label id="lblFormFeeds" runat="server" Text="Pages end at form feeds" /></td>
      <td><asp:Label id="lblSpace" runat="server" Text="Spaces after the line number" /> <midania:NumericUpDown id="upDownSpace" runat="server" /></td>
    </tr>
    <tr>
      <td><input type="checkbox" id="chkAmicusStyle" runat="server" /> <asp:Label id="lblAmicusStyle" runat="server" Text="Amicus style" /></td>
      <td><asp:Label id="lblPageNumber" runat="server" Text="Page numbers start in column" /> <midania:NumericUpDown id="upDownPageNumber" runat="server" /></td>
    </tr>
    <tr>
      <td></td>
      <td><asp:Label id="lblPagePrefix" runat="server" Text="Page number prefix" /> <asp:TextBox id="txtPagePrefix" runat="server" /></td>
    </tr>
  </table>
</asp:Panel>
<p>
  <input type="button" id="btnLoad" runat="server" value="Load" />
  <input type="button" id="btnReset" runat="server" value="Reset" />
  <input type="button" id="btnCancel" runat="server" value="Cancel" />
</p>
</form>
</body>
</html>
