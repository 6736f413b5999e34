// Script of the case tree (frame CaseTree), of the answers posted from its hidden frame (window.parent is the tree),
// and of the dialogs it opens.

function treeField(id)
{
    return document.getElementById(id).value;
}

// The tree of the window whose dialog (opener) or frame this is.
function caseTreeWindow()
{
    return (window.opener && !window.opener.closed ? window.opener : window).top.CaseTree;
}

// Shows the transcript commands the user has the rights for (the fields canLoadTranscript, ...).
function showTranscriptCommands()
{
    var kinds = ['Load', 'Rename', 'Delete'];
    for (var k = 0; k < kinds.length; k++)
    {
        if (treeField('can' + kinds[k] + 'Transcript') != 'True') continue;
        var links = document.getElementsByName(kinds[k].toLowerCase() + 'Command');
        for (var i = 0; i < links.length; i++) links[i].style.display = '';
    }
}

// The workspace gives the tree the width the user left it at (caseTreeWidth); a new size (the frame's border
// dragged) is kept in the user's case settings through SaveCaseTreeDetails.
function keepCaseTreeSize()
{
    var frame = window.frameElement;
    if (!frame) return;
    if (treeField('caseTreeWidth') != '') frame.parentNode.cols = treeField('caseTreeWidth') + ',*';
    window.onresize = function ()
    {
        clearTimeout(window.resizeTimer);
        window.resizeTimer = setTimeout(function ()
        {
            if (frame.offsetWidth == treeField('caseTreeWidth')) return;
            document.getElementById('caseTreeWidth').value = frame.offsetWidth;
            postToFrame('SaveCaseTreeDetails.aspx', { caseTreeWidth: frame.offsetWidth, caseTreeHeight: frame.offsetHeight,
                caseTreeView: treeField('caseTreeView') });
        }, 500);
    };
}

// A click in the search boxes gives the toolbar the tree's search, as the tree's getting the focus does (common.js);
// a folder's box ticks or unticks the boxes under it.
function wireSearchBoxes()
{
    var boxes = document.getElementsByName('searchItem');
    for (var i = 0; i < boxes.length; i++)
        boxes[i].onclick = function ()
        {
            if (window.onfocus) window.onfocus();
            var under = this.parentNode.getElementsByTagName('input');
            for (var j = 0; j < under.length; j++)
                if (under[j].name == 'searchItem') under[j].checked = this.checked;
        };
}

// The transcript name of a command's tree entry.
function transcriptName(entry)
{
    return entry.getElementsByTagName('a')[0].innerHTML.replace(/&amp;/g, '&').replace(/&lt;/g, '<').replace(/&gt;/g, '>');
}

// Before a transcript command changes the shared Case Explorer (SwCase.xml), the server checks that nobody changed
// or locked it since the tree loaded; its answer calls the command's next step.
function checkSwCaseXml(source, prevText, newText)
{
    postToFrame('GetSwCaseXmlFileInfo.aspx', { source: source, caseTreeLoadedTime: treeField('caseTreeLoadedTime'),
        isRename: source == 'RenameTranscript' ? 'true' : 'false', prevTranText: prevText, newTranText: newText });
}

// Saves a change of the transcripts in the shared Case Explorer; reload: the tree again afterwards.
function saveSwCaseXml(fields, reload)
{
    fields.swCaseXmlParentPath = treeField('swCaseXmlParentPath');
    postToFrame('SaveSWCaseXmlDetails.aspx', fields, function ()
    {
        if (reload) location.reload();
    });
}

function loadTranscript()
{
    checkSwCaseXml('LoadTranscript', '', '');
}

function sortTranscripts()
{
    document.getElementById('sortOrder').value = treeField('sortOrder').toLowerCase() == 'ascending' ? 'descending' : 'ascending';
    checkSwCaseXml('SortTranscript', '', '');
}

function deleteTranscript(entry)
{
    window.selectedTranscript = transcriptName(entry);
    checkSwCaseXml('DeleteTranscript', window.selectedTranscript, '');
}

// The rename dialog hands the new name to checkSwCaseXml('RenameTranscript', old, new) of its opener.
function renameTranscript(entry)
{
    window.open('RenameTranscript.aspx?transcriptName=' + encodeURIComponent(transcriptName(entry)), 'RenameTranscript',
        'width=400,height=250,resizable=yes');
}

// The rename dialog's Save: a new name without the characters the dialog lists goes to the tree that opened it.
function saveTranscriptName()
{
    var newName = document.getElementById('newTranName').value;
    if (newName == '' || /[@*|\\\/\[\]?;:"=+<>%]/.test(newName))
    {
        alert('Please enter a new name without the characters listed.');
        return;
    }
    window.opener.checkSwCaseXml('RenameTranscript', document.getElementById('prevTranText').value, newName);
    window.close();
}

function openReviewSet(query)
{
    window.open('ReviewSet.aspx?' + query, 'ReviewSet', 'width=600,height=500,resizable=yes,scrollbars=yes');
}

// GetSwCaseXmlFileInfo's answers (window.parent is the tree).

function ShowMessageIfXmlFileModified(isRename)
{
    alert('The shared Case Explorer has changed since the case tree was shown. The case tree is shown again; please try again.');
    location.reload();
}

function ShowMessageIfXmlFileLocked()
{
    alert('Shared Case Explorer changes are in progress.\nYou may not make changes now, but you may want to try again soon.');
}

// The transcripts in the order of sortOrder, kept in the shared Case Explorer.
function SortTranscript(prevText)
{
    var order = treeField('sortOrder');
    saveSwCaseXml({ source: 'SortTranscript', sortOrder: order }, false);
    var entries = [], list = null, items = document.getElementsByTagName('li');
    for (var i = 0; i < items.length; i++)
        if (items[i].className == 'transcript') entries[entries.length] = items[i];
    if (entries.length == 0) return;
    entries.sort(function (a, b)
    {
        var x = transcriptName(a).toLowerCase(), y = transcriptName(b).toLowerCase();
        return (x < y ? -1 : x > y ? 1 : 0) * (order == 'descending' ? -1 : 1);
    });
    list = entries[0].parentNode;
    for (i = 0; i < entries.length; i++) list.appendChild(entries[i]);
}

function RenameOldTranscript(oldName, newName)
{
    saveSwCaseXml({ source: 'RenameTranscript', currentTranscript: oldName, sortOrder: newName }, false);
}

// Delete, once the user has confirmed it (ConfirmDialog answers true for Yes).
function RenameOrDeleteTranscript(isRename)
{
    var name = window.selectedTranscript;
    openDialog('ConfirmDialog.aspx?isDeleteTranscript=true&TranID=' + encodeURIComponent(name), null, 400, 150, function (answer)
    {
        if (answer == true) saveSwCaseXml({ source: 'DeleteTranscript', currentTranscript: name }, true);
    });
}

// The dialog gets the tree as its dialogArguments.
function ShowLoadTranscriptDialog()
{
    openDialog('LoadTranscriptDialog.aspx', window, 500, 450);
}

// SaveSWCaseXmlDetails' answers (in the tree's hidden frame).

function UpdateLastModifiedTime(time)
{
    window.parent.document.getElementById('caseTreeLoadedTime').value = time;
}

function RenameTranTab(oldName, newName)
{
    var items = window.parent.document.getElementsByTagName('li');
    for (var i = 0; i < items.length; i++)
        if (items[i].className == 'transcript' && transcriptName(items[i]) == oldName)
            items[i].getElementsByTagName('a')[0].innerHTML = newName.replace(/&/g, '&amp;').replace(/</g, '&lt;');
}

function ShowMessageBox(html, width, height)
{
    alert(html.replace(/<br\s*\/?>/gi, '\n'));
}

// LoadTranscript's answers (in the load dialog's hidden frame; the dialog's dialogArguments is the tree).

function ReadTranscriptDocId(description, docId, fileName)
{
    window.parent.dialogArguments.saveSwCaseXml({ source: 'LoadTranscript', fileName: fileName, description: description,
        documentId: docId }, true);
    window.parent.close();
}

// The file does not fit the transcript form: load it without the form's options, or drop the copy sent.
function LoadWithoutTranForm(description, clientPath, serverPath)
{
    var fields = { txtDescription: description, tranFilePath: clientPath, tranSourceFilePath: serverPath };
    if (confirm('The file does not fit the transcript form. Load it without the transcript form options?'))
        fields.chkLoadOptions = false;
    else
        fields.isLoadWithoutTran = 'true';
    window.parent.postToFrame('LoadTranscript.aspx', fields);
}

function ShowErrorMessage(msg)
{
    alert(msg);
}

// TableSelector's answer: the core database's entry shows the table chosen.
function UpdateCoreTableName(formName, tableName, hasMedia)
{
    var entry = caseTreeWindow().document.getElementById('core');
    var link = entry.getElementsByTagName('a')[0];
    link.href = link.href.replace(/tableName=[^&]*/, 'tableName=' + encodeURIComponent(tableName));
    link.nextSibling.nodeValue = ' (' + formName + ')';
}

// ReviewSet's answers: the tree shows the review sets as saved; the review-set window closes.

function addThisReviewSet(name)
{
    caseTreeWindow().location.reload();
    window.close();
}

function updateThisReviewSet(src, name)
{
    caseTreeWindow().location.reload();
    window.close();
}

function disableThisReviewSet(src)
{
    caseTreeWindow().location.reload();
    window.close();
}
