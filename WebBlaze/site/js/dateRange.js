// Script of DateRange.aspx: a date range, checked by the page, handed back to the page that opened it.

function closeDateRange()
{
    var opener = window.opener;
    if (opener && !opener.closed && opener.addDateRange)
        opener.addDateRange(document.getElementById('dateFrom').value, document.getElementById('dateTo').value);
    window.close();
}

// The calendar (Calendar.aspx) for one of the two dates: its answer comes back into that box.
function pickDate(id)
{
    window.calendarBox = document.getElementById(id);
    window.open('Calendar.aspx?whatDate=' + encodeURIComponent(calendarBox.value), 'Calendar', 'width=420,height=300,resizable=yes');
}
