// Script of the login, the case list and the toolbar (frame NavigationBar) of the workspace.

function loginValidationCheck()
{
    if (document.getElementById('UserName').value == '')
    {
        alert('Please enter your user name.');
        return false;
    }
    return true;
}

// The workspace of the open case, in a window of its own named after the session; the case list's window
// (CaseOpenDialog) closes once it has handed over.
function openSelectedCase(from, sessionId)
{
    window.open('Workspace.aspx', 'WebBlaze' + sessionId.replace(/\W/g, ''), 'width=1000,height=700,resizable=yes,status=yes');
    if (from == 'fromCaseOpen') window.close();
}

// The case has a password: the dialog answers casepassworddialogresult 1 when it opens the case.
function casePasswordDialog(from, sessionId)
{
    var args = {};
    openDialog('CasePasswordDialog.aspx', args, 400, 200, function ()
    {
        if (args.casepassworddialogresult == 1) openSelectedCase(from, sessionId);
        else startWebBlaze();
    });
}

function openWebBlazeFromLink()
{
    openSelectedCase('fromLogin', document.getElementById('sessionIdVal').value);
}

// A case group of the case list opens and closes.
function collapseCase(id)
{
    var row = document.getElementById(id + 'list');
    row.style.display = row.style.display == 'none' ? '' : 'none';
}

// The icon's attribute type (plus or minus) says which it shows.
function changeImg(unused, type, id)
{
    var image = document.getElementById(id);
    var plus = image.getAttribute('type') == 'plus';
    image.src = plus ? 'images/treeMinus1.gif' : 'images/treePlus1.gif';
    image.setAttribute('type', plus ? 'minus' : 'plus');
}

// The toolbar's controls act on the page in the frame Main, reading its hidden fields.
function mainField(id)
{
    return window.top.Main.document.getElementById(id).value;
}

// url (less its #... part) with the query parameter name set to value.
function setParam(url, name, value)
{
    url = url.replace(/#.*$/, '').replace(new RegExp('([?&])' + name + '=[^&]*&?'), '$1').replace(/[?&]$/, '');
    return url + (url.indexOf('?') < 0 ? '?' : '&') + name + '=' + encodeURIComponent(value);
}

// The search box: the query goes into the search history (ToolBarSubmitForm), then to the target the page in Main
// set: the case tree's checked items (SearchResult; the answer goes on to the results), the grid, the form, or the
// transcript or OCR text, whose hits are marked.
function toolbarSearch()
{
    var query = document.getElementById('srchPhrase').value;
    var target = document.getElementById('search').getAttribute('target');
    var checked = [];
    if (target == 'SearchResult')
    {
        var boxes = window.top.CaseTree.document.getElementsByName('searchItem');
        for (var i = 0; i < boxes.length; i++)
            if (boxes[i].checked) checked[checked.length] = boxes[i].value;
    }
    postToFrame('ToolBarSubmitForm.aspx', { QueryString: query, toolBarType: target, checkedItemList: checked.join(';') }, function ()
    {
        var main = window.top.Main;
        if (target == 'Grid')
            main.location = 'Grid.aspx?anyText=' + encodeURIComponent(query) + '&docRepositId=' + mainField('DBCollectionId') +
                '&tableName=' + encodeURIComponent(mainField('TableName')) + '&dsType=' + mainField('dsType');
        else if (target == 'Form')
            main.location = 'Form.aspx?anyText=' + encodeURIComponent(query) + '&DBCollectionId=' + mainField('DBCollectionId') +
                '&dsType=' + mainField('dsType');
        else if (target == 'transcript')
            main.location = setParam(main.location.href, 'hilitePhrase', query);
        else if (target == 'ocr')
            main.location = setParam(setParam(main.location.href, 'hilitePhrase', query), 'isOCRSearch', 'true');
    });
}

// Enter in the search box searches instead of posting the toolbar.
function searchOnEnter(e)
{
    if (e.keyCode != 13) return true;
    toolbarSearch();
    return false;
}

// The grid's move buttons: first, prev, next, last page.
function moveGrid(move)
{
    window.top.Main.location = 'Grid.aspx?Move=' + move + '&docRepositId=' + mainField('DBCollectionId') +
        '&tableName=' + encodeURIComponent(mainField('TableName')) + '&dsType=' + mainField('dsType') +
        '&firstRow=' + mainField('currentFirstRow') + '&lastRow=' + mainField('currentLastRow');
}

// The form's move buttons (first, prev, next, last) and Add; unsaved changes are given up only when the user says so.
function moveForm(move)
{
    if (mainField('changedForm') == '1' && !confirm('The record has changed. Leave it without saving?')) return;
    var url = 'Form.aspx?DBCollectionId=' + mainField('DBCollectionId') + '&dsType=' + mainField('dsType');
    var row = parseInt(mainField('currentRow'), 10);
    if (move == 'add') url += '&RecordRequest=add';
    else if (move == 'first') url += '&Position=1';
    else if (move == 'prev') url += '&Position=' + (row - 1);
    else if (move == 'next') url += '&Position=' + (row + 1);
    else url += '&Position=' + mainField('lastRow');
    window.top.Main.location = url;
}

function addFormRecord()
{
    if (mainField('canAdd') == '1') moveForm('add');
    else alert('You may not add records.');
}

// Scrolls the OCR text to a page.
function askOcrPage()
{
    var page = prompt('Go to page:', '');
    if (page == null) return;
    var mark = window.top.Main.document.getElementById('P' + page);
    if (mark) mark.scrollIntoView();
    else alert('There is no page ' + page + '.');
}

// The page in Main again with all the records; the grid's address is made of its own fields, without its query.
function retrieveAll()
{
    if (window.top.Main.document.getElementById('GridForm'))
        window.top.Main.location = 'Grid.aspx?' + window.top.Main.gridQuery() + '&retrieveAll=1';
    else window.top.Main.location = setParam(window.top.Main.location.href.replace(/([?&])anyText=[^&#]*&?/, '$1'), 'retrieveAll', '1');
}
