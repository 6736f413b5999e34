// The load-transcript dialog (LoadTranscriptDialog.aspx): Load sends the chosen file through FileCopy.aspx (frame
// fileCopyFrame), whose answer calls LoadTranscript; Reset, Cancel, and the arrows of the number controls.

function dialogField(id)
{
    return document.getElementById(id);
}

// The file is on the server now (serverPath; clientPath is the user's): load it with the description and options.
// The answer (LoadTranscript.aspx) calls the case tree's script or closes this dialog.
function LoadTranscript(clientPath, serverPath)
{
    postToFrame('LoadTranscript.aspx', {
        txtDescription: dialogField('txtDescription').value,
        chkLoadOptions: dialogField('chkLoadOptions').checked,
        chkRemTimeStamp: dialogField('chkRemTimeStamp').checked,
        chkFormFeeds: dialogField('chkFormFeeds').checked,
        chkAmicusStyle: dialogField('chkAmicusStyle').checked,
        upDownLineNumber: dialogField('upDownLineNumber_txtBoxField').value,
        upDownSpace: dialogField('upDownSpace_txtBoxField').value,
        upDownPageNumber: dialogField('upDownPageNumber_txtBoxField').value,
        txtPagePrefix: dialogField('txtPagePrefix').value,
        tranFilePath: clientPath,
        tranSourceFilePath: serverPath
    });
}

// Load: a file and a description are needed, without the characters the dialog names.
function loadClicked()
{
    var file = window.frames['fileCopyFrame'].document.getElementById('fileUploadTranFile');
    var description = dialogField('txtDescription').value;
    if (file.value == '')
        alert('Choose the transcript file to load.');
    else if (description.replace(/\s/g, '') == '')
        alert('Enter a description of the transcript.');
    else if (/[@*|\\\/\[\]?;:"=+<>%]/.test(description))
        alert('The description may not hold any of these characters: @ * | \\ / [ ] ? ; : " = + < > %');
    else
        file.form.submit();
}

addOnLoad(function ()
{
    dialogField('btnLoad').onclick = loadClicked;
    dialogField('btnReset').onclick = function ()
    {
        dialogField('formLoadTranscript').reset();
        window.frames['fileCopyFrame'].document.forms[0].reset();
    };
    dialogField('btnCancel').onclick = function () { window.close(); };
    var boxes = ['upDownLineNumber', 'upDownSpace', 'upDownPageNumber'];
    for (var i = 0; i < boxes.length; i++)
    {
        dialogField(boxes[i] + '_imgBtnUp').onclick = spin(boxes[i], 1);
        dialogField(boxes[i] + '_imgBtnDown').onclick = spin(boxes[i], -1);
    }
});

// An arrow of a number control: its number one up or down, not below 0 nor above 999.
function spin(control, step)
{
    return function ()
    {
        var box = dialogField(control + '_txtBoxField');
        var value = (parseInt(box.value, 10) || 0) + step;
        if (value >= 0 && value <= 999) box.value = value;
    };
}
