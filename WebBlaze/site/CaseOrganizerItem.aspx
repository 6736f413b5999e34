<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.CaseOrganizerItem" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Case Organizer Tab</title>
<link rel="stylesheet" type="text/css" href="WebBlazeStyle.css">
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/caseOrganizer.js" type="text/javascript"></script>
</head>
<body>
<!--
  One tab of the case organizer (query caseOrgName): its outline through CaseOrganizerItem.xslt. Posted with
  CaseOrgName, the page adds an excerpt to that tab: ExcerptSourceType (Tran, TranSearchResult, Grid,
  GridSearchResult, TranNotesSearchResult, Ocr, OcrBaseSearchResult, OcrBaseNotesSearchResult, EDocSearchResult),
  HeaderText, ExcerptText and LinkText; a grid row by absolutePosition in the data source of dsType.
-->
<form id="CaseOrganizerItemForm" method="post" runat="server">
<asp:Xml id="CaseOrganizerItemXML" runat="server" />

<div style="display:none">
  <asp:TextBox id="CaseOrgName" runat="server" />
  <asp:TextBox id="ExcerptSourceType" runat="server" />
  <asp:TextBox id="ExcerptText" runat="server" TextMode="MultiLine" />
  <asp:TextBox id="HeaderText" runat="server" />
  <asp:TextBox id="LinkText" runat="server" />
  <asp:TextBox id="FieldList" runat="server" />
  <asp:TextBox id="DBCollectionId" runat="server" />
  <asp:TextBox id="absolutePosition" runat="server" />
  <asp:TextBox id="dsType" runat="server" />
</div>
</form>
</body>
</html>
