<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.index" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Frameset//EN" "http://www.w3.org/TR/html4/frameset.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze</title>
</head>
<!-- The page classes' scripts address the toolbar frame as window.top.NavigationBar. -->
<frameset rows="80,*">
  <frame name="NavigationBar" id="NavigationBar" src="Toolbar.aspx" scrolling="no">
  <frame name="Main" id="Main" src="Home.aspx">
  <noframes>
    <body>
      <p>AD Midania WebBlaze needs a browser that shows frames.
         <a href="Toolbar.aspx">Toolbar</a> | <a href="Home.aspx">Home</a></p>
    </body>
  </noframes>
</frameset>
</html>
