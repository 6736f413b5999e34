// The case organizer (CaseOrganizer.aspx): its first tab is shown when it opens. (CaseOrganizerItem.aspx and its
// answer need no script of their own.)

addOnLoad(function ()
{
    var frame = document.getElementById('CaseOrgItem');
    if (frame && typeof CaseOrgNames != 'undefined' && CaseOrgNames.length > 0)
        frame.src = 'CaseOrganizerItem.aspx?caseOrgName=' + encodeURIComponent(CaseOrgNames[0]);
});
