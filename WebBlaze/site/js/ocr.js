// The OCR view (Ocr.aspx): zoom to the page, line or note asked for, find the next hit of the search phrase through
// OcrSearch.aspx, a note's marker, and the case-organizer menu of a selection (common.js).

// The "N" marker of a note (Ocr.xslt).
function showNote(noteId)
{
    window.open('Note.aspx?id=' + noteId + '&documentType=ocr&documentId=' +
        encodeURIComponent(document.getElementById('OcrSearchID').value), '_blank',
        'width=600,height=500,resizable=yes,scrollbars=yes');
}

function findNext()
{
    var phrase = document.getElementById('OcrSearchPhrase').value;
    if (phrase == '')
    {
        alert('Search the OCR text first.');
        return;
    }
    var dsType = location.search.match(/[?&]dsType=([^&]*)/i);
    findNextHit('OcrSearch.aspx', { OcrSearchID: document.getElementById('OcrSearchID').value, SearchPhrase: phrase,
        Position: document.getElementById('currentRow').value, dsType: dsType ? unescape(dsType[1]) : '' }, 'L');
}

addOnLoad(function ()
{
    zoomViewer('note', 'L', 'P');
    addToolbarButton('OcrSearchSpan', 'Find Next', 'findNext()');
});
