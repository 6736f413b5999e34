<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Workspace" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Frameset//EN" "http://www.w3.org/TR/html4/frameset.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><% GenerateWorkspaceTitle(); %></title>
</head>
<!--
  The workspace of the open case: the toolbar (frame "NavigationBar", as the pages' scripts address it), the case
  tree and, beside it, the page the user works in.
-->
<frameset rows="80,*">
  <frame name="NavigationBar" id="NavigationBar" src="Toolbar.aspx" scrolling="no">
  <frameset cols="260,*">
    <frame name="CaseTree" id="CaseTree" src="CaseTree.aspx">
    <frame name="Main" id="Main" src="Home.aspx">
  </frameset>
  <noframes>
    <body>
      <p>AD Midania WebBlaze needs a browser that shows frames.
         <a href="Toolbar.aspx">Toolbar</a> | <a href="CaseTree.aspx">Case Tree</a> | <a href="Home.aspx">Home</a></p>
    </body>
  </noframes>
</frameset>
</html>
