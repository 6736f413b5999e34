// A note (Note.aspx): what marks it changed (so that Save saves), its issues, moving to the previous or next note of
// the document, and what it does on load after a save.

function noteField(id)
{
    return document.getElementById(id);
}

function ChangeStatus()
{
    noteField('changed').value = '1';
}

// Set while the issues and LookupItems follow each other, so that neither answers the other's change.
var issuesFollowing = false;

// The issues chosen go to LookupItems, separated by þ, as Save reads them.
function CheckIssuesEvent()
{
    if (issuesFollowing) return;
    var chosen = [];
    var options = noteField('Issues').options;
    for (var i = 0; i < options.length; i++)
        if (options[i].selected) chosen.push(options[i].value);
    issuesFollowing = true;
    noteField('LookupItems').value = chosen.join('\u00fe');
    issuesFollowing = false;
    ChangeStatus();
}

// LookupItems changed: choose its þ-separated entries in the list id.
function changeOptionList(value, id)
{
    if (issuesFollowing) return;
    var chosen = '\u00fe' + value + '\u00fe';
    var options = noteField(id).options;
    issuesFollowing = true;
    for (var i = 0; i < options.length; i++)
        options[i].selected = chosen.indexOf('\u00fe' + options[i].value + '\u00fe') >= 0;
    issuesFollowing = false;
}

// The previous / next note: the note beside this one among the notes of the document the opener shows
// (its storeNoteIds, separated by ;).
function neighbourNote(step)
{
    var ids;
    try
    {
        ids = window.opener.document.getElementById('storeNoteIds').value.split(';');
    }
    catch (e)
    {
        return '';
    }
    var id = noteField('NoteId').value || decodeURIComponent((location.search.match(/[?&]id=([^&]*)/) || ['', ''])[1]);
    for (var i = 0; i < ids.length; i++)
        if (ids[i] == id) return ids[i + step] || '';
    return '';
}

function NavigationButtonOnClick(id)
{
    if (id == 'prevNote' || id == 'nextNote')
    {
        var neighbour = neighbourNote(id == 'prevNote' ? -1 : 1);
        if (neighbour == '')
        {
            alert('There is no ' + (id == 'prevNote' ? 'previous' : 'next') + ' note.');
            return false;
        }
        noteField('destinationid').value = neighbour;
    }
    if (noteField('changed').value == '1')
        noteField('SaveOnNavigate').value = confirm('Save the changes to this note?') ? '1' : '0';
    return true;
}

function SaveButtonOnClick()
{
    return true;
}

function CancelButtonOnClick()
{
    window.close();
    return false;
}

function DeleteButtonClick()
{
    return confirm('Delete this note?');
}

addOnLoad(function ()
{
    // Browsers without onpropertychange: the same handlers on input and change.
    if (!('onpropertychange' in noteField('NoteTxt')))
    {
        var boxes = ['Date', 'Author', 'NoteTxt'];
        for (var i = 0; i < boxes.length; i++)
            noteField(boxes[i]).oninput = noteField(boxes[i]).onchange = ChangeStatus;
        noteField('Issues').onchange = CheckIssuesEvent;
    }
    if (noteField('UpdateNoteIconOnLoad').value == '1' && window.opener && !window.opener.closed)
    {
        try
        {
            window.opener.location.reload();
        }
        catch (e)
        {
        }
    }
    if (noteField('CloseOnLoad').value == '1') window.close();
});
