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
            window.onunload = function () { window.opener.dialogResult = window.returnValue; };
        }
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
