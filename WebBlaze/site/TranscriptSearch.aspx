<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.TranscriptSearch" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Transcript Search</title>
</head>
<body>
<!--
  Posted by the transcript viewer to find the next hit of SearchPhrase in the transcript TranscriptSearchID after the
  end of the last hit (EndAbsLineNum, EndCharPos). Success: 1 with the hit's start and end, 0 when there is none
  after the position (NoHit when 0 was posted), or a message.
-->
<form id="TranscriptSearchForm" method="post" runat="server">
<p><label for="TranscriptSearchID">Transcript:</label> <asp:TextBox id="TranscriptSearchID" runat="server" /></p>
<p><label for="SearchPhrase">Search for:</label> <asp:TextBox id="SearchPhrase" runat="server" /></p>
<p><label for="StartAbsLineNum">Hit from line:</label> <asp:TextBox id="StartAbsLineNum" runat="server" />
   <label for="StartCharPos">character:</label> <asp:TextBox id="StartCharPos" runat="server" /></p>
<p><label for="EndAbsLineNum">to line:</label> <asp:TextBox id="EndAbsLineNum" runat="server" />
   <label for="EndCharPos">character:</label> <asp:TextBox id="EndCharPos" runat="server" /></p>
<p><label for="Success">Found:</label> <asp:TextBox id="Success" runat="server" /></p>
<p><input type="submit" value="Find Next"></p>
</form>
</body>
</html>
