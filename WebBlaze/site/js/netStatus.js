// Net Status (NetStatus.aspx) and Send Message (SendMessage.aspx): the sessions checked, sorting, ending sessions,
// and the message's length.

// The sessions checked and their users, each followed by þ, as the server splits them.
function collectSession(id, user, kind)
{
    document.getElementById('sessionIdCollection').value = checkedBoxes('SessionTbl', null);
    document.getElementById('userNameCollection').value = checkedBoxes('SessionTbl', 'user');
}

function informKillSession()
{
    collectSession();
    if (document.getElementById('sessionIdCollection').value == '')
    {
        alert('Check the sessions to end.');
        return false;
    }
    return confirm('End the sessions checked?');
}

// A column title: sortOrderDiv (menuClick shows it) sorts the sessions by that column, ascending or descending.
function showSortMenu(col)
{
    document.getElementById('sortAscending').href = 'NetStatus.aspx?sortBy=' + col;
    document.getElementById('sortDescending').href = 'NetStatus.aspx?sortBy=' + col + '&sortOrder=descending';
}

function verifyMessageLength(box, max)
{
    collectSession();
    if (document.getElementById('sessionIdCollection').value == '') alert('Check the users to send the message to.');
    else if (box.value == '') alert('Enter the message.');
    else if (box.value.length > max) alert('The message may be up to ' + max + ' characters long.');
    else return true;
    return false;
}

// Typing in the message: the characters left; no more when it is full.
function textCounter(box, counter, max)
{
    counter.value = max - box.value.length;
    return box.value.length < max;
}

addOnLoad(function ()
{
    attributesAsProperties('user');
    attributesAsProperties('check');
});
