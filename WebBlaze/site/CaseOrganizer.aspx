<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.CaseOrganizer" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Case Organizer</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/caseOrganizer.js" type="text/javascript"></script>
<% EmitCaseOrganizerJavascript(); %>
</head>
<body>
<!--
  The case organizer: its tabs are the case's case-organizer items (CaseOrgNames and CaseOrgFiles above); a tab
  shows CaseOrganizerItem.aspx?caseOrgName=<tab> in the frame below.
-->
<form id="caseOrganizer" method="post" runat="server">
<asp:Panel id="CaseOrgTabs" runat="server" CssClass="caseOrgTabs">
  <script language="javascript" type="text/javascript">
    for (var i = 0; i < CaseOrgNames.length; i++)
      document.write('<a href="CaseOrganizerItem.aspx?caseOrgName=' + encodeURIComponent(CaseOrgNames[i]) + '" target="CaseOrgItem">' + CaseOrgNames[i] + '</a> ');
  </script>
</asp:Panel>
<iframe name="CaseOrgItem" id="CaseOrgItem" width="100%" height="500" frameborder="0"></iframe>
<div style="display:none"><asp:TextBox id="CaseOrgFile" runat="server" /></div>
</form>
</body>
</html>
