// Script of Links.aspx: a record's linked documents and transcript pages.

// A click on a link row: the row's hidden image (<row id>Img) carries the link.
function clickedThis(rowId, kind)
{
    document.getElementById(rowId + 'Img').click();
}

function showThisTranFromLink(tranId, page, line)
{
    window.open('TranscriptViewer.aspx?TranID=' + encodeURIComponent(tranId) + '&page=' + page, 'Transcript',
        'width=750,height=550,resizable=yes,scrollbars=yes');
}

function windowMessage(msg)
{
    alert(msg);
}
