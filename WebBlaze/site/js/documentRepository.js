// A document repository's search form (DocumentRepository.aspx) and the answers of its Search and Show All.

// Search: something to search for is needed.
function CheckForAnyTextSearch()
{
    var boxes = ['anyTxt', 'Issues', 'dateFrom', 'dateTo'];
    for (var i = 0; i < boxes.length; i++)
        if (document.getElementById(boxes[i]).value != '') return true;
    alert('Enter the text, issues or dates to search for.');
    return false;
}

// The answer (the page follows it): open the grid on the matching records, or say the dates are not readable.
function searchDocCollection(url, valid)
{
    if (valid == 'True') location = url;
    else alert('Enter the dates in the format ' + document.getElementById('DateFromFormat').innerHTML + '.');
}

// A repository that needs a login asks for it first (LoginDialog.aspx), once; LoginSuccess keeps the result.
addOnLoad(function ()
{
    if (document.getElementById('showLogin').value != '1' || document.getElementById('LoginSuccess').value != '' ||
        window.loginAsked) return;
    window.loginAsked = true;
    openDialog('LoginDialog.aspx?documentRepositoryId=' + encodeURIComponent(document.getElementById('DocumentRepositoryId').value) +
        '&udltype=DataUDL', {}, 360, 240, function (result)
    {
        document.getElementById('LoginSuccess').value = result == '1' ? '1' : '0';
    });
});
