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
