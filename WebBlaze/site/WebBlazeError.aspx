<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.WebBlazeError" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Error</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
</head>
<body>
<form id="WebBlazeErrorForm" method="post" runat="server">
<h1>AD Midania WebBlaze</h1>
<p><b><asp:Label id="MessageLabel" runat="server" /></b></p>
<p><asp:Label id="DescriptionLabel" runat="server" Text="What were you doing when this happened?" /><br>
  <asp:TextBox id="Description" runat="server" TextMode="MultiLine" Columns="60" Rows="4" /></p>
<p><asp:Button id="SendBtn" runat="server" Text="Send" OnClick="SendBtn_Click" /></p>
<p id="wayBack" style="display:none"><a href="CaseOpen.aspx" target="_top">Back to the cases</a></p>
<!-- the error report, sent with the form: the page's XML through WebBlazeError.xslt -->
<asp:Xml id="ErrorXml" runat="server" />
<!-- "postBack" after sending, "hideButton" when there is nothing to send; CaseOpenLabel: whether to go back to the case -->
<div style="display:none">
  <asp:TextBox id="errorStatus" runat="server" />
  <asp:Label id="CaseOpenLabel" runat="server" />
</div>
</form>
<script language="javascript" type="text/javascript">
// Nothing to send: no Send button; a user still signed in is offered the way back to the cases.
if (document.getElementById('errorStatus').value == 'hideButton' && document.getElementById('SendBtn'))
  document.getElementById('SendBtn').style.display = 'none';
if (document.getElementById('CaseOpenLabel').innerHTML == 'True')
  document.getElementById('wayBack').style.display = '';
</script>
</body>
</html>
