// Alerts and events: the list (AlertsEvents.aspx), an item (AddAlerts.aspx) with its groups, and the options
// (AlertOption.aspx). AddAlerts and AlertOption are opened from the list and answer refreshAlertFrame when saved.

function alertField(id)
{
    return document.getElementById(id);
}

// AlertOption's Save: the days are whole numbers, 0 or more.
function validateAlertValue()
{
    var boxes = ['txtAlertDays', 'txtEventDays'];
    for (var i = 0; i < boxes.length; i++)
        if (!/^\d+$/.test(alertField(boxes[i]).value))
        {
            alert('Enter the number of days as a whole number, 0 or more.');
            alertField(boxes[i]).focus();
            return false;
        }
    return true;
}

// Saved or deleted: the list that opened this window shows it; this window closes.
function refreshAlertFrame()
{
    try
    {
        if (window.opener && !window.opener.closed) window.opener.location.reload();
    }
    catch (e)
    {
    }
    window.close();
}

// The type chosen: an event has a location and attendees, the other types have not.
function checkOptionChange(id)
{
    var isEvent = alertField(id).value == '2';
    var rows = ['location', 'attendees'];
    for (var i = 0; i < rows.length; i++)
        alertField(rows[i]).parentNode.parentNode.style.display = isEvent ? '' : 'none';
}

// The scope chosen: "only me" and "all users" (1, 4) take no groups.
function removeGroupList()
{
    var checked = alertField('securityLevel').getElementsByTagName('input');
    var groups = true;
    for (var i = 0; i < checked.length; i++)
        if (checked[i].checked && (checked[i].value == '1' || checked[i].value == '4')) groups = false;
    alertField('selGroup').disabled = !groups;
    if (!groups) alertField('selGroupList').options.length = 0;
}

// The group chosen in selGroup joins the groups listed; a double click takes one off the list.
function addGroup()
{
    var group = alertField('selGroup').value;
    var list = alertField('selGroupList');
    for (var i = 0; i < list.options.length; i++)
        if (list.options[i].value == group) return;
    list.options[list.options.length] = new Option(group, group);
}

function SaveAlert()
{
    if (alertField('title').value.replace(/\s/g, '') == '')
    {
        alert('Enter a title.');
        return false;
    }
    var groups = [];
    var list = alertField('selGroupList').options;
    for (var i = 0; i < list.length; i++) groups.push(list[i].value);
    alertField('hidSelGroupList').value = groups.join('\u00fe');
    return true;
}

function DeleteAlert()
{
    return confirm('Delete this item?');
}

addOnLoad(function ()
{
    if (!alertField('selGroupList')) return;
    alertField('selGroup').onchange = addGroup;
    alertField('selGroupList').ondblclick = function ()
    {
        var list = alertField('selGroupList');
        if (list.selectedIndex >= 0) list.options[list.selectedIndex] = null;
    };
    checkOptionChange('msgType');
    var wrong = { isDateCorrect: 'date', isTimeCorrect: 'time' };
    for (var id in wrong)
    {
        var value = alertField(id).value;
        if (value == 'False') alert('The ' + wrong[id] + ' is not valid.');
        else if (value == 'Past') alert('The ' + wrong[id] + ' is in the past.');
        alertField(id).value = '';
    }
});
