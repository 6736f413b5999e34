<%@ Page Language="C#" AutoEventWireup="true" Inherits="Midania.Web.UI.Note" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>AD Midania WebBlaze - Note</title>
<script language="javascript" src="js/common.js" type="text/javascript"></script>
<script language="javascript" src="js/note.js" type="text/javascript"></script>
</head>
<body>
<!--
  A note on a transcript line or an OCR document. Query: newNote=1 (a new note on documentId at pageNum, lineNum,
  absLineNum), or id (the note), or action=next / previous (the next or previous note of the one shown); documentType
  "transcript" or another. Save (changed=1) stores the text, date, type, issues and hot fact; Delete deletes the note.
-->
<form id="NoteForm" method="post" runat="server">
<p>
  <asp:ImageButton id="prevNote" runat="server" ImageUrl="images/prevNote.gif" AlternateText="Previous note" />
  <asp:ImageButton id="nextNote" runat="server" ImageUrl="images/nextNote.gif" AlternateText="Next note" />
  <asp:ImageButton id="prevLine" runat="server" ImageUrl="images/prevLine.gif" AlternateText="Previous line" />
  <asp:ImageButton id="nextLine" runat="server" ImageUrl="images/nextLine.gif" AlternateText="Next line" />
  <asp:ImageButton id="newNote" runat="server" ImageUrl="images/newNote.gif" AlternateText="New note" />
  <asp:ImageButton id="deleteNote" runat="server" ImageUrl="images/deleteNote.gif" AlternateText="Delete note" />
</p>
<table cellspacing="2" cellpadding="2" border="0">
<tr><td>Location:</td><td><asp:TextBox id="Range" runat="server" ReadOnly="true" /></td></tr>
<tr><td><label for="Author">Author:</label></td><td><asp:TextBox id="Author" runat="server" /></td></tr>
<tr><td><label for="Date">Date:</label></td><td><asp:TextBox id="Date" runat="server" /></td></tr>
<tr><td><label for="NoteType">Type:</label></td><td><asp:TextBox id="NoteType" runat="server" /></td></tr>
<tr><td><label for="Issues">Issues:</label></td><td><asp:ListBox id="Issues" runat="server" SelectionMode="Multiple" /></td></tr>
<tr><td><label for="NoteTxt">Note:</label></td><td><asp:TextBox id="NoteTxt" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /></td></tr>
</table>
<p>
  <asp:ImageButton id="Save" runat="server" ImageUrl="images/ok.gif" AlternateText="Save" />
  <asp:ImageButton id="Cancel" runat="server" ImageUrl="images/cancel.gif" AlternateText="Cancel" />
</p>
<p><asp:TextBox id="DateValidationMsg" runat="server" ReadOnly="true" BorderStyle="None" Columns="60" /></p>

<!-- state of the note, filled by the page and read and written by the client script -->
<div style="display:none">
  <asp:TextBox id="HotfactState" runat="server" />
  <asp:TextBox id="NoteId" runat="server" />
  <asp:TextBox id="NoteName" runat="server" />
  <asp:TextBox id="multi" runat="server" />
  <asp:TextBox id="absLine" runat="server" />
  <asp:TextBox id="pageNum" runat="server" />
  <asp:TextBox id="lineNum" runat="server" />
  <asp:TextBox id="destinationid" runat="server" />
  <asp:TextBox id="LookupItems" runat="server" />
  <asp:TextBox id="changed" runat="server" />
  <asp:TextBox id="numOfMulti" runat="server" />
  <asp:TextBox id="currentNumOfMulti" runat="server" />
  <asp:TextBox id="NoteImageId" runat="server" />
  <asp:TextBox id="documentType" runat="server" />
  <asp:TextBox id="ChangedOnBeforeUnload" runat="server" />
  <asp:TextBox id="UpdateNoteIconOnLoad" runat="server" />
  <asp:TextBox id="CloseOnLoad" runat="server" />
  <asp:TextBox id="SaveOnNavigate" runat="server" />
  <asp:TextBox id="previous_NoteType" runat="server" />
  <asp:TextBox id="NewNoteFlag" runat="server" />
  <asp:TextBox id="orderOfMulti" runat="server" />
  <asp:TextBox id="canEditOthers" runat="server" />
  <asp:TextBox id="canHotfactOthers" runat="server" />
  <asp:TextBox id="Audio" runat="server" />
  <asp:TextBox id="canDeleteNote" runat="server" />
  <asp:TextBox id="canDeleteOthersNote" runat="server" />
  <asp:TextBox id="neighborType" runat="server" />
  <asp:TextBox id="excerptRange" runat="server" />
</div>
</form>
</body>
</html>
