// The label or stamp of the user's images (ImageSettings.aspx): OK is enabled by a change; a predefined label or a
// field (#<field>) goes into the label text.

function enableOKButton()
{
    document.getElementById('ok').disabled = false;
}

// Label: its text can be typed; Stamp: the stamp's options can be chosen.
function OnStampLabelClick()
{
    var label = document.getElementById('rbnLabel').checked;
    document.getElementById('labelText').disabled = !label;
    var stamp = ['chkUseDocIdForStamp', 'rbnIncrementByPage', 'rbnIncrementByDocument'];
    for (var i = 0; i < stamp.length; i++) document.getElementById(stamp[i]).disabled = label;
}

function selectPredefined(rowId)
{
    var cell = document.getElementById(rowId + 'Txt');
    document.getElementById('labelText').value = cell.innerText || cell.textContent;
    document.getElementById('rbnLabel').checked = true;
    OnStampLabelClick();
    enableOKButton();
}

function selectField(rowId)
{
    var cell = document.getElementById(rowId + 'Txt');
    document.getElementById('labelText').value += '#<' + (cell.innerText || cell.textContent) + '>';
    enableOKButton();
}

function mouseoverEvent(rowId)
{
    document.getElementById(rowId).style.backgroundColor = '#C0D0F0';
}

function mouseoutEvent(rowId)
{
    document.getElementById(rowId).style.backgroundColor = '';
}
