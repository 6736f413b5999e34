// Login Status (LoginStatus.aspx): the lockouts checked, and the settings' numbers checked before they are saved.

// The users checked, each followed by þ, as Clear Lockouts splits them.
function collectUsers(id, kind)
{
    var users = checkedBoxes('LockedOutTbl', null);
    document.getElementById('userNameCollection').value = users;
    document.getElementById('lockoutIdCollection').value = users;
}

// The box id holds a whole number (least or more); says so otherwise.
function isWholeNumber(id, least, what)
{
    var box = document.getElementById(id);
    if (/^\d+$/.test(box.value) && parseInt(box.value, 10) >= least) return true;
    alert('Enter ' + what + ' as a whole number' + (least > 0 ? ' greater than 0.' : ', 0 or more.'));
    box.focus();
    return false;
}

function validateLoginLockout()
{
    return document.getElementById('permanentLockout').checked || isWholeNumber('loginLockoutMinutes', 1, 'the minutes');
}

function validateLoginFailure()
{
    return isWholeNumber('loginFailureMinutes', 1, 'the minutes');
}

function validateMaximumLoginFailures()
{
    return isWholeNumber('maximumLoginFailures', 1, 'the number of failures');
}

function validateClearLogDays()
{
    return isWholeNumber('clearLogDays', 0, 'the days') &&
        confirm('Clear the log entries older than ' + document.getElementById('clearLogDays').value + ' days?');
}

function checkPermanentLockout()
{
    document.getElementById('loginLockoutMinutes').disabled = document.getElementById('permanentLockout').checked;
}

// Save Login Log / Save Case Access Log: the log's text (the box id) handed to the user as a text file to save.
function saveLogText(id, fileName)
{
    var text = document.getElementById(id).value;
    if (window.navigator.msSaveBlob) window.navigator.msSaveBlob(new Blob([text], { type: 'text/plain' }), fileName);
    else if (window.Blob && window.URL)
    {
        var link = document.createElement('a');
        link.href = URL.createObjectURL(new Blob([text], { type: 'text/plain' }));
        link.download = fileName;
        document.body.appendChild(link);
        link.click();
        document.body.removeChild(link);
    }
    else
    {
        var saveWindow = window.open('', '_blank', 'width=400,height=300');
        saveWindow.document.open('text/plain');
        saveWindow.document.write(text);
        saveWindow.document.close();
        saveWindow.document.execCommand('SaveAs', true, fileName);
        saveWindow.close();
    }
    return false;
}

addOnLoad(function ()
{
    attributesAsProperties('check');
    checkPermanentLockout();
});
