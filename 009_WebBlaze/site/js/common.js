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
    frame.onload = function ()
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
    frame.src = url;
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

// A number box (onkeyup): digits only, at most max; says so and puts max back when more. False when it corrected the box.
function isGreaterThanMax(id, max)
{
    var box = document.getElementById(id);
    var digits = box.value.replace(/\D/g, '');
    if (digits != box.value)
    {
        box.value = digits;
        return false;
    }
    if (digits.length && parseInt(digits, 10) > max)
    {
        alert('The largest value allowed is ' + max + '.');
        box.value = max;
        return false;
    }
    return true;
}

// Before a number box is saved: a positive whole number.
function validateValue(id)
{
    var box = document.getElementById(id);
    if (!/^\d+$/.test(box.value) || parseInt(box.value, 10) < 1)
    {
        alert('Enter a positive whole number.');
        box.focus();
        return false;
    }
    return true;
}

// The answer of a query check: 'True' valid, none or 'False' not valid, else the error itself.
function warningMessage(message)
{
    if (message == 'True') alert('The query is valid.');
    else if (message == null || message == 'False') alert('The query is not valid.');
    else alert(message);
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
