<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SaveUserCount" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head id="Head1" runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Image Viewer Count</title>
</head>
<body>
<!--
  Called when an image viewer of a domain user opens (action=increment) or closes (action=decrement): counts the
  open viewers in [Settings] Count of the session's user's Imaging.Ini in the open case
  (<data root>\CaseData\<case title>\Profiles\<user name>\Imaging.Ini).
-->
<form id="form1" runat="server">
</form>
</body>
</html>
