// Script of Calendar.aspx: a date (a part may be unknown or any), handed back in the case's date format.

// The date goes into the box of the page that opened the calendar (its calendarBox), or is the dialog's answer.
function applyDate(date)
{
    setDialogResult(date);
    var opener = window.opener;
    if (opener && !opener.closed && opener.calendarBox) opener.calendarBox.value = date;
    window.close();
}

var calendarMonths = ['Jan', 'Feb', 'Mar', 'Apr', 'May', 'Jun', 'Jul', 'Aug', 'Sep', 'Oct', 'Nov', 'Dec'];

// dateVal = "MMM DD, YYYY" from the month, day and year boxes, when they are filled.
function closeCalendar()
{
    var month = parseInt(document.getElementById('whatMonth').value, 10), day = document.getElementById('whatDate').value;
    var year = document.getElementById('whatYear').value;
    if (month >= 1 && month <= 12 && /^\d+$/.test(day) && /^\d{4}$/.test(year))
        document.getElementById('dateVal').value = calendarMonths[month - 1] + ' ' + (day.length < 2 ? '0' + day : day) + ', ' + year;
    return true;
}

// Unknown (Fuzzy) and any (Wild) exclude each other for the same part of the date.
function enableDisableCheckBox(id)
{
    var other = document.getElementById(/^Fuzzy/.test(id) ? id.replace('Fuzzy', 'Wild') : id.replace('Wild', 'Fuzzy'));
    if (document.getElementById(id).checked) other.checked = false;
    return true;
}
