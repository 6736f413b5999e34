<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.OcrSearch" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - OCR Search</title>
</head>
<body>
<!--
  Posted by the OCR view: finds the next hit of SearchPhrase in the OCR text of the record at Position of the data
  source dsType, after EndAbsLineNum / EndCharPos. Success: 1 (the hit's start and end are filled in), 0 or NoHit.
-->
<form id="OcrSearchForm" method="post" runat="server">
<p><label for="OcrSearchID">Document:</label> <asp:TextBox id="OcrSearchID" runat="server" /></p>
<p><label for="Position">Position:</label> <asp:TextBox id="Position" runat="server" />
   <label for="dsType">Data source:</label> <asp:TextBox id="dsType" runat="server" /></p>
<p><label for="SearchPhrase">Search:</label> <asp:TextBox id="SearchPhrase" runat="server" /></p>
<p>Start: line <asp:TextBox id="StartAbsLineNum" runat="server" /> character <asp:TextBox id="StartCharPos" runat="server" /></p>
<p>End: line <asp:TextBox id="EndAbsLineNum" runat="server" /> character <asp:TextBox id="EndCharPos" runat="server" /></p>
<p><label for="Success">Result:</label> <asp:TextBox id="Success" runat="server" /></p>
<p><input type="submit" value="Find next"></p>
</form>
</body>
</html>
