// The image viewer (ImageView.aspx). When the viewer cannot start (CancelProcessing 1) it says why (ErrorMsg);
// otherwise a domain user's open viewers are counted (SaveUserCount.aspx, for the session's user) and page 0 is asked
// of GetImage, whose error answer the viewer shows as well. How a page image is shown is not settled, so nothing shows
// one. SaveMarkupsForm and SaveSettingsForm answer a failure with CloseImageWindow.

// The toolbar frame of the workspace that opened this viewer.
function viewerToolbar()
{
    try
    {
        return (window.opener ? window.opener.top : window.top).NavigationBar.document;
    }
    catch (e)
    {
        return null;
    }
}

function countViewer(action)
{
    var toolbar = viewerToolbar();
    if (!toolbar || !toolbar.getElementById('UserType')) return;
    var value = function (id) { return encodeURIComponent(toolbar.getElementById(id).value); };
    new Image().src = 'SaveUserCount.aspx?appDirPath=' + value('AppDirPath') + '&caseTitle=' + value('CaseTitle') +
        '&userName=' + value('UserName') + '&userType=' + value('UserType') + '&action=' + action;
}

function CloseImageWindow(msg)
{
    alert(msg);
    (window.parent != window ? window.parent : window).close();
}

function showViewerError(text)
{
    var message = document.createElement('p');
    message.id = 'imageViewError';
    message.style.color = '#CC0000';
    message.appendChild(document.createTextNode(text));
    document.body.insertBefore(message, document.body.firstChild);
}

addOnLoad(function ()
{
    if (!document.getElementById('CancelProcessing')) return;
    if (document.getElementById('CancelProcessing').value == '1')
    {
        showViewerError(document.getElementById('ErrorMsg').value);
        return;
    }
    fillViewerPlace('imageViewer');
    countViewer('increment');
    window.onunload = function () { countViewer('decrement'); };
    var request = window.XMLHttpRequest ? new XMLHttpRequest() : new ActiveXObject('Microsoft.XMLHTTP');
    request.open('GET', GetImageASPXLOC() + '?page=0', true);
    request.onreadystatechange = function ()
    {
        var error = request.readyState == 4 && request.responseXML ? request.responseXML.getElementsByTagName('Message')[0] : null;
        if (error) showViewerError(error.textContent || error.text);
    };
    request.send(null);
});
