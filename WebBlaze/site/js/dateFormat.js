// Date and time formats (dateFormat.aspx): a list is saved only when its choice was changed.

function enableDateFormatBtn()
{
    document.getElementById('dateFormatChanged').value = 'true';
    return true;
}

function enableSRDateFormatBtn()
{
    document.getElementById('srDateFormatChanged').value = 'true';
    return true;
}

function enableTimeFormatBtn()
{
    document.getElementById('timeFormatChanged').value = 'true';
    return true;
}
