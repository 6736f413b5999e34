// The transcript viewer (TranscriptViewer.aspx): zoom to the page, line or note asked for, find the next hit of the
// search phrase through TranscriptSearch.aspx, and the case-organizer menu of a selection (common.js).

function findNext()
{
    var phrase = document.getElementById('TranscriptSearchPhrase').value;
    if (phrase == '')
    {
        alert('Search the transcript first.');
        return;
    }
    findNextHit('TranscriptSearch.aspx', { TranscriptSearchID: document.getElementById('TranscriptSearchID').value,
        SearchPhrase: phrase }, 'line');
}

addOnLoad(function ()
{
    zoomViewer('note', 'line', 'page');
    addToolbarButton('transcriptSpan', 'Find Next', 'findNext()');
});
