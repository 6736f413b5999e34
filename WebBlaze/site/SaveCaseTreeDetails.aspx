<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.SaveCaseTreeDetails" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Save Case Tree</title>
</head>
<body>
<!-- Posted by the case tree: its size and view go to the user's case settings [CaseTreeSaveSettings]. -->
<form id="SaveCaseTreeDetailsForm" method="post" runat="server">
<p><label for="caseTreeWidth">Width:</label> <asp:TextBox id="caseTreeWidth" runat="server" /></p>
<p><label for="caseTreeHeight">Height:</label> <asp:TextBox id="caseTreeHeight" runat="server" /></p>
<p><label for="caseTreeView">View:</label> <asp:TextBox id="caseTreeView" runat="server" /></p>
<p><input type="submit" value="Save"></p>
</form>
</body>
</html>
