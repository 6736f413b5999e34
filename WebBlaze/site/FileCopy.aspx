<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.FileCopy" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Transcript File</title>
<script language="javascript" src="js/caseTree.js" type="text/javascript"></script>
</head>
<body>
<!--
  The file part of the load-transcript dialog: the file chosen is sent to the server, which keeps it in
  UploadedFiles and hands its name and the server's copy to the dialog (window.parent.LoadTranscript).
-->
<form id="frmFileCopy" method="post" enctype="multipart/form-data" runat="server">
<p><asp:FileUpload id="fileUploadTranFile" runat="server" /></p>
</form>
</body>
</html>
