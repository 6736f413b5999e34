<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.GridModeAutopostBack" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Grid Mode</title>
<script language="javascript" src="js/grid.js" type="text/javascript"></script>
</head>
<body>
<!--
  The grid's hidden frame. GET ?function=saveGridModeinSession&mode=edit|view&isGridEditable=..&row=..: keeps the
  grid's mode and current row in the session; ?function=other&row=..: the current row. A post of rowHeaderPosition
  locks that row for editing and answers whether it is locked.
-->
<form id="form1" method="post" runat="server">
<input type="hidden" id="rowHeaderPosition" runat="server" />
<p><input type="submit" value="Edit row"></p>
</form>
</body>
</html>
