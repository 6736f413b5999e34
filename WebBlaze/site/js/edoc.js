// The e-doc view (Edoc.aspx): the near-native HTML of the native file, the e-doc buttons of the toolbar (previous
// and next e-doc, the family, the native view), and the converted HTML removed again when the view closes.

// A field of the view, or where the page leaves it empty, the query's value of that name.
function edocField(id)
{
    var value = document.getElementById(id).value;
    var query = location.search.match(new RegExp('[?&]' + id + '=([^&]*)', 'i'));
    return value != '' || !query ? value : decodeURIComponent(query[1].replace(/\+/g, ' '));
}

// Shows the e-doc at position (0 with uniqueKey: the record of that id) in the same format.
function showEdoc(position, uniqueKey)
{
    location = 'Edoc.aspx?dsType=' + encodeURIComponent(edocField('dsType')) + '&Position=' + position +
        '&whatFormat=' + edocField('whatFormat') + (uniqueKey ? '&UniqueKey=' + encodeURIComponent(uniqueKey) : '');
}

function moveEdoc(step)
{
    var position = edocField(step < 0 ? 'previousEDocAbsPos' : 'nextEDocAbsPos');
    if (position == '' || position == '-1' || position == edocField('position')) alert('There is no ' + (step < 0 ? 'previous' : 'next') + ' e-doc.');
    else showEdoc(position);
}

// The family member chosen in the toolbar's list.
function showFamilyMember(id)
{
    if (id != '') showEdoc(0, id);
}

// The text or the near-native view of this e-doc ('text' / 'native'); the document viewer ('viewer').
function showFormat(format)
{
    if (format == 'viewer')
    {
        window.open('DocumentViewer.aspx?UniqueKey=' + encodeURIComponent(edocField('UniqueKey')) + '&whatFormat=native&dsType=' +
            encodeURIComponent(edocField('dsType')) + '&Position=' + edocField('position'), 'DocumentViewer',
            'width=600,height=500,resizable=yes,scrollbars=yes');
        return;
    }
    location = 'Edoc.aspx?dsType=' + encodeURIComponent(edocField('dsType')) + '&Position=' + edocField('position') +
        '&UniqueKey=' + encodeURIComponent(edocField('UniqueKey')) + '&whatFormat=' + format;
}

// The e-doc buttons and the family list (parent, attachments, the parent's other attachments); in the toolbar they
// call this page through target (window.top.Main.), in the view's own window directly.
function edocToolbar(target)
{
    var family = '<option value="">Family</option>';
    var members = [['parentIdCollection', 'Parent'], ['childIdsCollection', 'Attachment'], ['siblingIdsCollection', 'Sibling']];
    for (var i = 0; i < members.length; i++)
    {
        var ids = edocField(members[i][0]).split('\u00fe');
        for (var j = 0; j < ids.length; j++)
            if (ids[j] != '') family += '<option value="' + ids[j] + '">' + members[i][1] + ': ' + ids[j] + '</option>';
    }
    var call = function (label, what) { return '<input type="button" value="' + label + '" onclick="' + target + what + ';"> '; };
    return call('Previous E-Doc', 'moveEdoc(-1)') + call('Next E-Doc', 'moveEdoc(1)') +
        '<select onchange="' + target + 'showFamilyMember(this.value);">' + family + '</select> ' +
        call('Text', "showFormat('text')") + call('Near Native', "showFormat('native')") +
        call('Document Viewer', "showFormat('viewer')");
}

// Near-native HTML shown: it is removed from the server as the view is left (RemoveEdocHtml.aspx), before the next
// page asks for its own.
function removeEdocHtml()
{
    if (navigator.sendBeacon) navigator.sendBeacon('RemoveEdocHtml.aspx', new Blob(['__EVENTTARGET='], { type: 'application/x-www-form-urlencoded' }));
    else
    {
        var request = window.XMLHttpRequest ? new XMLHttpRequest() : new ActiveXObject('Microsoft.XMLHTTP');
        request.open('POST', 'RemoveEdocHtml.aspx', false);
        request.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
        request.send('__EVENTTARGET=');
    }
}

addOnLoad(function ()
{
    var span = null;
    try
    {
        span = window.top.NavigationBar.document.getElementById('edocSpan');
    }
    catch (e)
    {
    }
    if (span) span.innerHTML = edocToolbar('window.top.Main.');
    else
    {
        var buttons = document.createElement('div');
        buttons.innerHTML = edocToolbar('');
        document.body.insertBefore(buttons, document.body.firstChild);
    }
    var html = edocField('outputHTMLFilePath');
    if (html != '' && edocField('transformationError') == '')
    {
        var frame = document.createElement('iframe');
        frame.src = html.replace(/\\/g, '/').replace(/^(\.\.\/)+/, '');
        frame.style.width = '100%';
        frame.style.height = '600px';
        frame.frameBorder = '0';
        document.getElementById('EdocForm').appendChild(frame);
        window.onbeforeunload = removeEdocHtml;
    }
});
