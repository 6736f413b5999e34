// The login dialog of a document repository (LoginDialog.aspx) and the answers it posts back to: the dialog's
// result is its returnValue, "1" when logged in, "0" when cancelled.

function LoginChangeToWait()
{
    document.body.style.cursor = 'wait';
    document.title = 'Logging in...';
}

function OnSuccessLoginDialog()
{
    setDialogResult('1');
    window.close();
}

function OnCancelLoginDialog()
{
    setDialogResult('0');
    window.close();
}
