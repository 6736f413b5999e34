// Script of ConfirmDialog.aspx, opened as a modal dialog: its answer is its returnValue.

function CloseWindow(answer)
{
    setDialogResult(answer);
    window.close();
}

// The transcript modes give the buttons no handler: "Yes" or "OK" answers true, the other button false.
function confirmDialogOnLoad()
{
    var buttons = [document.getElementById('buttonCancel'), document.getElementById('buttonOk')];
    for (var i = 0; i < buttons.length; i++)
        if (buttons[i] && !buttons[i].onclick)
            buttons[i].onclick = function ()
            {
                CloseWindow(this.value == 'Yes' || this.value == 'OK');
            };
}

addOnLoad(confirmDialogOnLoad);
