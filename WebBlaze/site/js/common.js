// Script shared by every page of WebBlaze: posting to a hidden frame, dialogs, and what every page runs on load.

// Loads url into the page's hidden frame (made on first use), fills the fields of the form it answers with (view state
// and all) from fields (name: value), and posts it; onAnswer(frame window) runs when the posted answer has loaded.
// The answer page's window.parent is this page.
function postToFrame(url, fields, onAnswer)
{
    var frame = document.getElementById('hiddenFrame');
    if (!frame)
    {
        frame = document.createElement('iframe');
        frame.id = frame.name = 'hiddenFrame';
        frame.style.display = 'none';
        document.body.appendChild(frame);
    }
    var posted = false;
    var load = function ()
    {
        var doc = frame.contentWindow.document;
        if (posted)
        {
            if (onAnswer) onAnswer(frame.contentWindow);
            return;
        }
        posted = true;
        var form = doc.forms[0];
        if (!form)
        {
            form = doc.createElement('form');
            doc.body.appendChild(form);
        }
        form.method = 'post';
        form.action = url;
        for (var name in fields)
        {
            var box = form.elements[name];
            if (!box)
            {
                box = doc.createElement('input');
                box.type = 'hidden';
                box.name = name;
                form.appendChild(box);
            }
            if (box.type == 'checkbox') box.checked = fields[name];
            else box.value = fields[name];
        }
        form.submit();
    };
    // After the load event under way: an answer loaded in this frame may post again from its onload.
    setTimeout(function ()
    {
        frame.onload = load;
        frame.src = url;
    }, 0);
}

// Opens url as a modal dialog with args as its dialogArguments; onClose(returnValue) runs when it has closed.
// Where the browser has no showModalDialog the dialog is a window that takes both through its opener.
function openDialog(url, args, width, height, onClose)
{
    if (window.showModalDialog)
    {
        var result = window.showModalDialog(url, args, 'dialogWidth:' + width + 'px;dialogHeight:' + height + 'px;status:no');
        if (onClose) onClose(result);
        return;
    }
    window.dialogArgs = args;
    window.dialogResult = null;
    var dialog = window.open(url, '', 'width=' + width + ',height=' + height + ',resizable=yes,scrollbars=yes');
    var timer = setInterval(function ()
    {
        if (!dialog.closed) return;
        clearInterval(timer);
        if (onClose) onClose(window.dialogResult);
    }, 200);
}

// In a dialog opened by openDialog: its dialogArguments, and its returnValue handed back as it unloads.
if (!window.showModalDialog && window.opener)
{
    try
    {
        if (window.opener.dialogArgs !== undefined)
        {
            window.dialogArguments = window.opener.dialogArgs;
            window.onunload = function () { if (window.opener) window.opener.dialogResult = window.returnValue; };
        }
    }
    catch (e)
    {
    }
}

// A dialog's answer: its returnValue, handed at once to the window that opened it by openDialog (that window may see
// the dialog closed before its unload).
function setDialogResult(answer)
{
    window.returnValue = answer;
    try
    {
        if (window.opener && window.opener.dialogArgs !== undefined) window.opener.dialogResult = answer;
    }
    catch (e)
    {
    }
}

// Pages whose head defines ShowToolbarDiv (PageBase.EmitShowToolbarDiv) show their part of the toolbar once both
// they and the toolbar frame have loaded, and again when they get the focus back (the case tree after the grid).
function showToolbarWhenLoaded()
{
    if (document.readyState != 'complete')
    {
        setTimeout(showToolbarWhenLoaded, 100);
        return;
    }
    if (!window.ShowToolbarDiv || !window.top.NavigationBar) return;
    var bar = window.top.NavigationBar.document;
    if (bar.readyState != 'complete' || !bar.getElementById('RetrieveAllSpan'))
    {
        setTimeout(showToolbarWhenLoaded, 100);
        return;
    }
    ShowToolbarDiv();
    window.onfocus = function () { ShowToolbarDiv(); };
}
setTimeout(showToolbarWhenLoaded, 100);

// The session is valid but no case is open: the case list.
function startWebBlaze()
{
    window.top.location = 'CaseOpen.aspx';
}

// The user is signed out: the login page (through index.aspx).
function RedirectToIndexPage()
{
    window.top.location = 'index.aspx';
}

function SessionTimeoutMsg()
{
    alert('Your AD Midania WebBlaze session has ended. Please log in again.');
}

function RedirectToLogoutPage()
{
    window.top.location = 'Logout.aspx';
}

function goHome()
{
    location = 'Home.aspx';
}

// The OK button of the password page carries the case's rules in its attributes.
function validateComplex()
{
    var newPassword = document.getElementById('newPassword').value;
    var minLength = parseInt(document.getElementById('ok').getAttribute('minLength'), 10);
    if (newPassword != document.getElementById('passwordAgain').value)
    {
        alert('The new password and its re-typed copy differ.');
        return false;
    }
    if (newPassword.length < minLength)
    {
        alert('The new password must have at least ' + minLength + ' characters.');
        return false;
    }
    return true;
}

function versionAbout()
{
    window.open('VersionAbout.aspx', '', 'width=500,height=400,resizable=yes,scrollbars=yes');
}

// Keeps the box digits only.
function isValidValue(id)
{
    var box = document.getElementById(id);
    if (/\D/.test(box.value)) box.value = box.value.replace(/\D/g, '');
}

// True (and the box set back to max) when the box holds more than max.
function isGreaterThanMax(id, max)
{
    isValidValue(id);
    var box = document.getElementById(id);
    if (box.value != '' && parseInt(box.value, 10) > max)
    {
        alert('The value may not be greater than ' + max + '.');
        box.value = max;
        return true;
    }
    return false;
}

// False unless the box holds a positive whole number.
function validateValue(id)
{
    var box = document.getElementById(id);
    if (!/^\d+$/.test(box.value) || parseInt(box.value, 10) < 1)
    {
        alert('Please enter a whole number greater than 0.');
        box.focus();
        return false;
    }
    return true;
}

// The answer of a query check: 'True' valid, none or 'False' not valid, else the server's message.
function warningMessage(msg)
{
    if (msg == 'True') alert('The query is valid.');
    else if (msg == null || msg == 'False') alert('The query is not valid.');
    else alert(msg);
}

// Shows the menu div divId at the mouse (when it has items) and hides it on the next click elsewhere; no browser menu.
function menuClick(event, divId)
{
    event = event || window.event;
    var menu = document.getElementById(divId), body = document.documentElement.scrollTop ? document.documentElement : document.body;
    menu.style.left = (event.clientX + body.scrollLeft) + 'px';
    menu.style.top = (event.clientY + body.scrollTop) + 'px';
    menu.style.display = menu.innerHTML ? 'block' : 'none';
    event.cancelBubble = true;
    if (event.stopPropagation) event.stopPropagation();
    document.onclick = function ()
    {
        menu.style.display = 'none';
    };
    return false;
}

// The image viewer on one document: how 'window' (a window) or 'modal' (a dialog).
function showThisRow(db, docId, dsType, how)
{
    var url = 'ImageView.aspx?DatabaseID=' + encodeURIComponent(db) + '&documentId=' + encodeURIComponent(docId) +
        '&dsType=' + dsType + '&docked=0';
    if (how == 'modal') openDialog(url, null, 800, 600);
    else window.open(url, '', 'width=800,height=600,resizable=yes,scrollbars=yes');
}

// The viewers' case-organizer menu (TranscriptViewer, Ocr) and the administrators' check-all boxes (NetStatus,
// LoginStatus), with the helpers the scripts of jobs 20-32 share: the viewers' find-next, toolbar button and zoom,
// the floating viewers' place, the administrators' checked boxes.

// The selection a right-click on a viewer kept: its text and the rows (line<absLine> / L<absLine>) it begins in.
var selectedRow = null;

// The row of a viewer's lines that node lies in.
function lineRowOf(node)
{
    while (node && !(node.tagName == 'TR' && /^(line|L)\d+$/.test(node.id))) node = node.parentNode;
    return node;
}

// A right-click on a selection of a viewer: keep the text in selectedtext and show caseOrgContextMenu at the mouse.
function showCaseOrgMenu(e)
{
    e = e || window.event;
    var text, start;
    if (window.getSelection)
    {
        var selection = window.getSelection();
        text = selection.toString();
        start = selection.rangeCount ? selection.getRangeAt(0).startContainer : null;
    }
    else
    {
        var range = document.selection.createRange();
        text = range.text;
        range.collapse(true);
        start = range.parentElement();
    }
    var menu = document.getElementById('caseOrgContextMenu');
    if (!text || !menu || !menu.getElementsByTagName('td').length) return true;
    document.getElementById('selectedtext').value = text;
    selectedRow = lineRowOf(start);
    menu.style.position = 'absolute';
    menu.style.left = (e.clientX + document.body.scrollLeft + document.documentElement.scrollLeft) + 'px';
    menu.style.top = (e.clientY + document.body.scrollTop + document.documentElement.scrollTop) + 'px';
    menu.style.display = 'block';
    document.onclick = function () { menu.style.display = 'none'; document.onclick = null; };
    return false;
}

// onmouseover / onmouseout of a menu item: its highlight on and off. (No element CaseOrganizerMenu exists.)
function switchMenu(name)
{
    var cell = window.event.srcElement || window.event.target;
    var over = cell.style.backgroundColor == '';
    cell.style.backgroundColor = over ? '#316AC5' : '';
    cell.style.color = over ? '#FFFFFF' : '';
}

// The page and line of the selection's first line: [page, line, absolute line].
function selectedLine()
{
    if (!selectedRow) return ['', '', ''];
    var absLine = selectedRow.id.replace(/^\D+/, '');
    var link = selectedRow.getElementsByTagName('a')[0];
    if (selectedRow.id.charAt(0) == 'l' && link)
        return [link.href.match(/pageNum=([^&]*)/)[1], link.href.match(/lineNum=([^&]*)/)[1], absLine];
    var page = selectedRow;
    while (page && !/^P\d+$/.test(page.id)) page = page.parentNode;
    var line = (selectedRow.cells[0].innerText || selectedRow.cells[0].textContent).replace(/\D/g, '');
    return [page ? page.id.substring(1) : '', line, absLine];
}

// "Copy Excerpt into New Note": a new note on the selection's first line of the transcript ('Tran') or OCR text.
function copyToNewNote(src)
{
    var transcript = src == 'Tran';
    var at = selectedLine();
    window.open('Note.aspx?newNote=1&documentType=' + (transcript ? 'transcript' : 'ocr') + '&documentId=' +
        encodeURIComponent(document.getElementById(transcript ? 'TranscriptSearchID' : 'OcrSearchID').value) +
        '&pageNum=' + at[0] + '&lineNum=' + at[1] + '&absLineNum=' + at[2], '_blank',
        'width=600,height=500,resizable=yes,scrollbars=yes');
}

// "Copy To Case Organizer": the selection goes to the tab as an excerpt of its document at the selection's first
// line. The page answers only when the tab is locked.
function copyToCaseOrg(tab, src, a, b, c, d)
{
    var at = selectedLine();
    var link = document.getElementById('CaseOrgLinkName').value + '(' + at[0] + ':' + at[1] + ')';
    postToFrame('CaseOrganizerItem.aspx', { CaseOrgName: tab, ExcerptSourceType: src, HeaderText: link,
        ExcerptText: document.getElementById('selectedtext').value, LinkText: link });
}

// The check-all image of NetStatus / LoginStatus: every box of its table checked (check "0") or cleared, and the
// collections rebuilt as collectSession / collectUsers build them.
function checkAll(check, page)
{
    var img = document.getElementById('checkAllImg');
    var boxes = img.parentNode.parentNode.parentNode.getElementsByTagName('input');
    for (var i = 0; i < boxes.length; i++)
        if (boxes[i].type == 'checkbox') boxes[i].checked = check == '0';
    img.check = check == '0' ? '1' : '0';
    img.setAttribute('check', img.check);
    if (page == 'netStatus') collectSession('', '', page);
    else collectUsers('', 'loginStatus');
}

// Find next in a viewer: post its search page (TranscriptSearch / OcrSearch) with fields and the end of the last hit,
// then scroll to the hit's first line (rowPrefix + absolute line). Starts over after the last hit.
var lastHit = { line: '0', pos: '0', found: '0' };
function findNextHit(url, fields, rowPrefix)
{
    fields.EndAbsLineNum = lastHit.line;
    fields.EndCharPos = lastHit.pos;
    fields.Success = lastHit.found;
    postToFrame(url, fields, function (answer)
    {
        var value = function (id) { return answer.document.getElementById(id).value; };
        var success = value('Success');
        lastHit = { line: '0', pos: '0', found: '0' };
        if (success == '1')
        {
            lastHit = { line: value('EndAbsLineNum'), pos: value('EndCharPos'), found: '1' };
            var row = document.getElementById(rowPrefix + value('StartAbsLineNum'));
            if (row) row.scrollIntoView(true);
        }
        else if (success == 'NoHit') alert('"' + fields.SearchPhrase + '" was not found.');
        else if (success == '0') alert('There are no more hits of "' + fields.SearchPhrase + '".');
        else alert(success);
    });
}

// A viewer in the workspace puts its find-next button into its toolbar span (span id) when the span is empty.
function addToolbarButton(span, label, call)
{
    try
    {
        span = window.top.NavigationBar.document.getElementById(span);
    }
    catch (e)
    {
        span = null;
    }
    if (span && span.innerHTML.replace(/\s/g, '') == '')
        span.innerHTML = '<input type="button" value="' + label + '" onclick="window.top.Main.' + call + ';">';
}

// Runs f when the page has loaded, beside the page's other on-load work.
function addOnLoad(f)
{
    if (window.attachEvent) window.attachEvent('onload', f);
    else window.addEventListener('load', f, false);
}

// On load of a viewer: scroll to the note, line or page asked for (the ids are the viewer's), and keep the
// right-click for the case-organizer menu.
function zoomViewer(notePrefix, linePrefix, pagePrefix)
{
    var menu = document.getElementById('caseOrgContextMenu');
    if (menu) menu.style.display = 'none';
    document.oncontextmenu = showCaseOrgMenu;
    var zoom = [[notePrefix, 'zoomNote'], [linePrefix, 'zoomLine'], [pagePrefix, 'zoomPage']];
    for (var i = 0; i < zoom.length; i++)
    {
        var value = document.getElementById(zoom[i][1]).value;
        var target = value ? document.getElementById(zoom[i][0] + value) : null;
        if (target)
        {
            target.scrollIntoView(true);
            return;
        }
    }
}

// A floating viewer (DocumentViewer, ImageView): its size and place boxes, empty until saved, show where the window
// is, so that "Save position" keeps it (prefix: documentViewer / imageViewer).
function fillViewerPlace(prefix)
{
    var place = { Width: document.body.clientWidth, Height: document.documentElement.clientHeight,
        X: window.screenLeft !== undefined ? window.screenLeft : window.screenX,
        Y: window.screenTop !== undefined ? window.screenTop : window.screenY };
    for (var name in place)
    {
        var box = document.getElementById(prefix + name);
        if (box && box.value == '') box.value = place[name];
    }
}

// The boxes of a table that name their row (NetStatus, SendMessage, LoginStatus), checked, as the þ-terminated
// list of their ids (attribute null) or of an attribute.
function checkedBoxes(tableId, attribute)
{
    var boxes = document.getElementById(tableId).getElementsByTagName('input');
    var list = '';
    for (var i = 0; i < boxes.length; i++)
        if (boxes[i].type == 'checkbox' && boxes[i].checked)
            list += (attribute ? boxes[i].getAttribute(attribute) : boxes[i].id) + '\u00fe';
    return list;
}

// What the tables' handlers name as the element's own (user, check) is an attribute: browsers other than IE make
// it a property here, as IE does.
function attributesAsProperties(attribute)
{
    var all = document.getElementsByTagName('*');
    for (var i = 0; i < all.length; i++)
        if (all[i].getAttribute(attribute) != null && all[i][attribute] === undefined)
            all[i][attribute] = all[i].getAttribute(attribute);
}
