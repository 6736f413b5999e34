<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.DockedInfoSubmit" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Docked Viewers</title>
</head>
<body>
<!--
  The docked viewers and the case tree: a GET shows the user's case settings [DockedView], a post saves them
  (and the case tree's width and view, [CaseTreeSaveSettings]).
-->
<form id="DockedInfoForm" method="post" runat="server">
<p><label for="dockedEdoc">E-doc docked:</label> <asp:TextBox id="dockedEdoc" runat="server" /></p>
<p><label for="dockedImg">Image docked:</label> <asp:TextBox id="dockedImg" runat="server" /></p>
<p><label for="focusDocked">Focus:</label> <asp:TextBox id="focusDocked" runat="server" /></p>
<p><label for="dockedWidth">Docked width:</label> <asp:TextBox id="dockedWidth" runat="server" /></p>
<p><label for="caseTreeWidth">Case tree width:</label> <asp:TextBox id="caseTreeWidth" runat="server" /></p>
<p><label for="caseTreeView">Case tree view:</label> <asp:TextBox id="caseTreeView" runat="server" /></p>
<p><input type="submit" value="Save"></p>
</form>
</body>
</html>
