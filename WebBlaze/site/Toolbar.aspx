<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Toolbar" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Toolbar</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/toolbar.js" type="text/javascript"></script>
</head>
<body>
<form id="ToolbarForm" method="post" runat="server">
<!--
  This page is the frame "NavigationBar". The other pages' ShowToolbarDiv() (PageBase.EmitShowToolbarDiv)
  shows and hides the spans below by id and sets the target of the buttons in them.
-->
<span id="NavigationSpan">
  <a href="Home.aspx" target="Main">Home</a>
  <a href="Password.aspx" target="Main">Password</a>
  <a href="VersionAbout.aspx" target="Main">About</a>
  <a href="AlertsEvents.aspx" target="Main">Alerts</a>
  <a href="ShowMessage.aspx" target="Main">Messages</a>
  <a href="Logout.aspx" target="_top">Logout</a>
</span>

<span id="QuerySpan" style="display:none"></span>
<span id="searchboxSpan" style="display:none">
  <asp:TextBox id="srchPhrase" runat="server" onkeypress="return searchOnEnter(event);" />
  <button id="search" runat="server" type="button" onclick="toolbarSearch();">Search</button>
</span>

<span id="transcriptSpan" style="display:none"></span>

<span id="GridSpan" style="display:none">
  <button id="moveFirstImg" type="button" onclick="moveGrid('first');">|&lt;</button>
  <button id="movePrevImg" type="button" onclick="moveGrid('prev');">&lt;</button>
  <button id="moveNextImg" type="button" onclick="moveGrid('next');">&gt;</button>
  <button id="moveLastImg" type="button" onclick="moveGrid('last');">&gt;|</button>
</span>

<span id="FormSpan" style="display:none">
  <button id="moveFirstRecImg" type="button" onclick="moveForm('first');">|&lt;</button>
  <button id="movePrevRecImg" type="button" onclick="moveForm('prev');">&lt;</button>
  <button id="moveNextRecImg" type="button" onclick="moveForm('next');">&gt;</button>
  <button id="moveLastRecImg" type="button" onclick="moveForm('last');">&gt;|</button>
  <button id="formAdd" type="button" onclick="addFormRecord();">Add</button>
</span>

<span id="ocrSpan" style="display:none">
  <button id="GotoOcrPage" type="button" onclick="askOcrPage();">Go to page</button>
</span>
<span id="OcrSearchSpan" style="display:none"></span>

<span id="edocSpan" style="display:none"></span>
<span id="RetrieveAllSpan" style="display:none"><button id="retrieveAllBtn" type="button" onclick="retrieveAll();">Retrieve All</button></span>

<!-- state of the workspace, filled by the page and read and written by the client script -->
<div style="display:none">
  <asp:TextBox id="checkedItemList" runat="server" />
  <asp:TextBox id="QueryString" runat="server" />
  <asp:TextBox id="itemsChecked" runat="server" />
  <asp:TextBox id="allTran" runat="server" />
  <asp:TextBox id="eachTran" runat="server" />
  <asp:TextBox id="ocr" runat="server" />
  <asp:TextBox id="isSQL" runat="server" />
  <asp:TextBox id="timeOut" runat="server" />
  <asp:TextBox id="toolBarType" runat="server" />
  <asp:TextBox id="CaseTreeView" runat="server" />
  <asp:TextBox id="CaseTreeWidth" runat="server" />
  <asp:TextBox id="CaseTreeHeight" runat="server" />
  <asp:TextBox id="dockedWidth" runat="server" />
  <asp:TextBox id="ImageDocked" runat="server" />
  <asp:TextBox id="eDocDocked" runat="server" />
  <asp:TextBox id="TagViewFocus" runat="server" />
  <asp:TextBox id="currentUser" runat="server" />
  <asp:TextBox id="taggingSearch" runat="server" />
  <asp:TextBox id="startTime" runat="server" />
  <asp:TextBox id="AppDirPath" runat="server" />
  <asp:TextBox id="CaseTitle" runat="server" />
  <asp:TextBox id="UserName" runat="server" />
  <asp:TextBox id="UserType" runat="server" />
  <input type="hidden" id="isFormRefreshed" runat="server" />
  <input type="hidden" id="isColumnRefreshed" runat="server" />
</div>
</form>
</body>
</html>
