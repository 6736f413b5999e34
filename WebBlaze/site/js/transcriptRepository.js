// A transcript repository's search form (TranscriptRepository.aspx): a repository with no user name and password
// kept for it (showLogin 1) asks for them first (LoginDialog.aspx).

addOnLoad(function ()
{
    if (document.getElementById('showLogin').value == '1')
        openDialog('LoginDialog.aspx?transcriptRepositoryId=' +
            encodeURIComponent(location.search.match(/transcriptRepositoryId=([^&]*)/)[1]), {}, 360, 240);
});
