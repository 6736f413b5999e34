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

addOnLoad(function ()
{
    attributesAsProperties('check');
    checkPermanentLockout();
});
