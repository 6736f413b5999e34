// Script of the grid (Grid.aspx) and of the pages that answer it: its hidden frame (GridModeAutopostBack,
// ColumnEditValidation, GetSearchSyntax, SetEffect, TagUpdation) and its dialogs (AddMultiEntry, MarkedSummary, TagSelection).
// Rows are tr#row<position> (marked "0"/"1"); a page's state is in the grid's hidden fields.

// The grid window: this page, the grid whose hidden frame this is, or the grid that opened this dialog.
function gridWindow()
{
    if (document.getElementById('GridForm')) return window;
    try
    {
        if (window.parent != window && window.parent.document.getElementById('GridForm')) return window.parent;
    }
    catch (e)
    {
    }
    return window.opener && !window.opener.closed ? window.opener : window;
}

function gridValue(id, win)
{
    var box = (win || gridWindow()).document.getElementById(id);
    return box ? box.value : '';
}

function gridSetValue(id, value, win)
{
    var box = (win || gridWindow()).document.getElementById(id);
    if (box) box.value = value;
}

// The grid's own query string: database, table and record set.
function gridQuery()
{
    return 'docRepositId=' + encodeURIComponent(gridValue('DBCollectionId')) + '&tableName=' +
        encodeURIComponent(gridValue('TableName')) + '&dsType=' + gridValue('dsType');
}

function gridOpen(url, name, width, height)
{
    return window.open(url, name, 'width=' + (width || 600) + ',height=' + (height || 500) + ',resizable=yes,scrollbars=yes');
}

// The grid's menu div (contextMenu), filled with items [label, script]; menuClick shows it.
function fillMenu(items)
{
    var html = '';
    for (var i = 0; i < items.length; i++)
        html += '<a class="menuItem" href="javascript:' + items[i][1] + '">' + items[i][0] + '</a><br>';
    document.getElementById('contextMenu').innerHTML = html;
}

function hideMenu()
{
    var menu = gridWindow().document.getElementById('contextMenu');
    if (menu) menu.style.display = 'none';
}

// --- columns ---

function openFieldDialog(dsType)
{
    gridOpen('AdjustField.aspx?dsType=' + dsType, 'AdjustField', 450, 400);
}

function resizeColumn(col, delta)
{
    var pre = document.getElementById('DIV' + col);
    var width = parseInt(pre.style.width, 10) || pre.offsetWidth;
    pre.style.display = 'inline-block';
    pre.style.width = Math.max(width + delta, 20) + 'px';
    document.getElementById('save').style.display = 'inline';
}

function submitColumnSize()
{
    var widths = '';
    for (var i = 1, pre; (pre = document.getElementById('DIV' + i)); i++)
        if (pre.style.width) widths += pre.getAttribute('colName') + ':' + pre.style.width + '\u00fe';
    postToFrame('SaveColumnWidth.aspx', { DBID: gridValue('DBName'), tableName: gridValue('TableName'), columnWidth: widths });
    document.getElementById('save').style.display = 'none';
}

function displayColumnMenu(col, divId, type, canSort, canTally)
{
    var items = [];
    if (canSort == '1')
    {
        var sort = 'Grid.aspx?' + gridQuery() + '&sort=' + col + '&sortColumn=' + divId + '&sortOrder=';
        items.push(['Sort Ascending', "location.href='" + sort + "Ascending'"]);
        items.push(['Sort Descending', "location.href='" + sort + "Descending'"]);
    }
    if (canTally == '1')
    {
        var tally = "gridOpen('Tally.aspx?columnName=" + col + '&dsType=' + gridValue('dsType') + '&DateTallyType=';
        if (type == 'SEFT_Date')
        {
            items.push(['Tally by Year', tally + "Y', 'Tally')"]);
            items.push(['Tally by Month', tally + "M', 'Tally')"]);
            items.push(['Tally by Day', tally + "D', 'Tally')"]);
        }
        else items.push(['Tally', tally + "', 'Tally')"]);
    }
    fillMenu(items);
}

// --- rows ---

function gridRow(pos, win)
{
    return (win || gridWindow()).document.getElementById('row' + pos);
}

function showEditForm(pos, dsType)
{
    location.href = 'Form.aspx?Position=' + pos + '&dsType=' + dsType + '&DBCollectionId=' +
        encodeURIComponent(gridValue('DBCollectionId')) + '&tableName=' + encodeURIComponent(gridValue('TableName'));
}

function showThisTran(tranId, page, line)
{
    gridOpen('TranscriptViewer.aspx?TranID=' + encodeURIComponent(tranId) + '&page=' + page, 'Transcript', 750, 550);
}

function showGridImage(which, dbId, pos)
{
    var cell = document.getElementById('holdImg' + pos);
    var viewer = window.open('ImageView.aspx?DatabaseID=' + encodeURIComponent(dbId) + '&documentId=' +
        encodeURIComponent(cell ? cell.getAttribute('imgVal') : '') + '&dsType=' + gridValue('dsType') + '&docked=0', 'ImageView',
        'width=' + (gridValue('imageViewerWidth') || 700) + ',height=' + (gridValue('imageViewerHeight') || 550) + ',left=' +
        (gridValue('imageViewerX') || 0) + ',top=' + (gridValue('imageViewerY') || 0) + ',resizable=yes,scrollbars=yes');
}

function showOcr(pos, dsType)
{
    location.href = 'Ocr.aspx?Position=' + pos + '&dsType=' + dsType;
}

function viewEdoc(ukc, format, media, dsType, pos, from)
{
    window.open('Edoc.aspx?UniqueKey=' + encodeURIComponent(ukc) + '&whatFormat=' + format + '&dsType=' + dsType + '&Position=' + pos,
        'Edoc', 'width=' + (gridValue('documentViewerWidth') || 750) + ',height=' + (gridValue('documentViewerHeight') || 550) +
        ',left=' + (gridValue('documentViewerX') || 0) + ',top=' + (gridValue('documentViewerY') || 0) + ',resizable=yes,scrollbars=yes');
}

function displayGridMenu(pos, imageSupported, ukc, position)
{
    var row = gridRow(pos), items = [];
    if (gridValue('CanViewForm') == '1') items.push(['View Form', "showEditForm('" + pos + "','" + gridValue('dsType') + "')"]);
    if (imageSupported == '1' && gridValue('CanViewImage') == '1')
        items.push(['View Image', "showGridImage(1, document.getElementById('DBCollectionId').value,'" + pos + "')"]);
    if (row.cells[0].getAttribute('hasLinks') != '0')
        items.push(['Links', "gridOpen('Links.aspx?Position=" + pos + '&dsType=' + gridValue('dsType') + "', 'Links')"]);
    if (gridValue('dsType') == 'CoreGrid') items.push(['Tags', "showRowTags('" + pos + "')"]);
    var hotFact = gridValue(gridValue('DBCollectionId') == 'core' ? 'CanHotFactCore' : 'CanHotFactDocCollection');
    if (hotFact == '1' && gridValue('hotFactableTable') == 'True')
    {
        var isHot = row.cells[0].className == 'hotFactRow';
        items.push([isHot ? 'Remove Hot Fact' : 'Hot Fact', "setHotFact('" + pos + "', '" + (isHot ? 'False' : 'True') + "')"]);
    }
    if (gridValue('CanSetEffects') == '1' && gridValue('effectCol') != '')
        for (var effect = 2; effect >= -2; effect--)
            items.push(['Effect ' + (effect > 0 ? '+' : '') + effect, "setEffect('" + pos + "', '" + effect + "')"]);
    items.push([row.getAttribute('marked') == '1' ? 'Unmark' : 'Mark', "markRow('" + pos + "')"]);
    fillMenu(items);
}

function setHotFact(pos, hot)
{
    hideMenu();
    postToFrame('SaveHotFact.aspx', { dsType: gridValue('dsType'), rowPosition: pos, boolHotFact: hot }, function ()
    {
        gridRow(pos).cells[0].className = hot == 'True' ? 'hotFactRow' : 'rowId';
    });
}

function setEffect(pos, effect)
{
    hideMenu();
    postToFrame('SetEffect.aspx', { dsType: gridValue('dsType'), rowPosition: pos, intEffect: effect, effectColName: gridValue('effectCol') });
}

// The colour of an effect, as the grid gives it (-2 to 2).
function changeEffect(row, effect)
{
    var tr = gridRow(row);
    if (tr)
        tr.style.backgroundColor = effect > 1.5 ? '#80FF80' : effect > 0.5 ? '#C0FFC0' : effect > -0.5 ? '#FFFFFF' :
            effect > -1.5 ? '#FFC0C0' : '#FF8080';
}

// --- marked rows: tr attribute marked, kept across reloads of the grid in the workspace (window.top.markedRows) ---

function markRow(pos, marked)
{
    hideMenu();
    var row = gridRow(pos);
    if (!row) return;
    if (marked == null) marked = row.getAttribute('marked') != '1';
    row.setAttribute('marked', marked ? '1' : '0');
    row.cells[0].style.backgroundColor = marked ? '#FFFF80' : '';
    keepMarks();
}

// The positions of the marked rows of the grid's record set (on every page), separated by ";".
function markedPositions(win)
{
    var grid = win || gridWindow();
    try
    {
        return grid.top.markedRows ? grid.top.markedRows[gridValue('dsType', grid)] || '' : '';
    }
    catch (e)
    {
        return '';
    }
}

// The marks of the page on screen replace those of its rows among the record set's marks.
function keepMarks()
{
    var grid = gridWindow();
    try
    {
        if (!grid.top.markedRows) grid.top.markedRows = {};
        var kept = markedPositions(grid).split(';'), rows = grid.document.getElementsByTagName('tr'), marked = [];
        for (var i = 0; i < kept.length; i++)
            if (kept[i] && !gridRow(kept[i], grid)) marked.push(kept[i]);
        for (i = 0; i < rows.length; i++)
            if (/^row\d+$/.test(rows[i].id) && rows[i].getAttribute('marked') == '1') marked.push(rows[i].id.substring(3));
        grid.top.markedRows[gridValue('dsType', grid)] = marked.sort(function (a, b) { return a - b; }).join(';');
    }
    catch (e)
    {
    }
}

// A query in the grid's address (a search, a tally link, Retrieve All, a sort) other than the one its marks were made in
// gives a new record set: its rows are unmarked.
function dropMarksOfOtherSet()
{
    if (!/[?&](anyText|retrieveAll|sort)=/.test(location.search)) return;
    try
    {
        var dsType = gridValue('dsType');
        if (!window.top.markedRows) window.top.markedRows = {};
        if (window.top.markedRows[dsType + ' query'] != location.search) window.top.markedRows[dsType] = '';
        window.top.markedRows[dsType + ' query'] = location.search;
    }
    catch (e)
    {
    }
}

function restoreMarks()
{
    dropMarksOfOtherSet();
    var positions = markedPositions(window).split(';');
    for (var i = 0; i < positions.length; i++)
        if (positions[i]) markRow(positions[i], true);
}

// The marks of a new record set (the marked summaries' family set).
function CopyMarkedRowsValue(positions)
{
    var grid = gridWindow();
    try
    {
        if (!grid.top.markedRows) grid.top.markedRows = {};
        grid.top.markedRows[gridValue('dsType', grid)] = positions;
        grid.top.markedRows[gridValue('dsType', grid) + ' query'] = null;
    }
    catch (e)
    {
    }
}

// The grid that opened this dialog shows its record set as the dialog left it (not its address's query again).
function ReloadGrid(dsType)
{
    var grid = gridWindow();
    if (grid != window) grid.location.href = 'Grid.aspx?' + gridQuery();
}

function ReloadGridFromTagView(dsType)
{
    var main = window.top.Main;
    if (main && main.document.getElementById('GridForm') && gridValue('dsType', main) == dsType)
        main.location.href = main.location.href;
}

// The tag view's log (CheckboxWriteLog, LogFileThruTagUpdation), when it asks for one: what the tagging posted.
function WriteToLogFile()
{
    var view = window.parent, files = gridValue('LogFileThruTagUpdation', view);
    if (gridValue('CheckboxWriteLog', view) != '1' || !files) return;
    var form = document.forms[0], lines = [];
    for (var i = 0; form && i < form.elements.length; i++)
    {
        var box = form.elements[i];
        if (/^(RowIds|Hierarchy|AddorRemove|MarkMode)$/.test(box.name) && box.value) lines.push(box.name + ': ' + box.value);
    }
    lines.push('Date: ' + new Date());
    view.postToFrame('LogSave.aspx', { txtFileName: files, txtContent: lines.join('\\n') });
}

// --- the tags of one row (TagSelection, opened from the row menu): its issues and folders, one entry a line ---

function showRowTags(pos)
{
    hideMenu();
    gridOpen('TagSelection.aspx?DocId=' + encodeURIComponent(gridRow(pos).cells[0].getAttribute('docId')) + '&RowId=' + pos,
        'TagSelection', 500, 450);
}

// TagSelection's boxes of lists by the TagUpdation field that takes the list (<Item> elements).
var rowTagLists = { IssueItems: 'IssueItems', PersonalItems: 'Personal_Folders', GroupItems: 'Group_Folders', CaseItems: 'Case_Folders' };

// Opened for a row, TagSelection first asks for the row's tags (DocId); then it shows each list one entry a line.
function tagSelectionOnLoad()
{
    var query = /[?&]DocId=([^&]*)&RowId=(\d+)/.exec(location.search);
    if (!gridValue('DocId', window) && query)
    {
        gridSetValue('DocId', decodeURIComponent(query[1]), window);
        gridSetValue('RowId', query[2], window);
        document.forms[0].submit();
        return;
    }
    for (var field in rowTagLists)
    {
        var box = document.getElementById(rowTagLists[field]);
        box.value = box.value.replace(/^<Item>|<\/Item>$/g, '').split('</Item><Item>').join('\n');
    }
}

// Saves the row's issues and folders (and its category fields as they came) through TagUpdation; the grid shows them.
function saveRowTags()
{
    var fields = { FromMenu: 'False', RowIds: gridValue('RowId', window) };
    for (var field in rowTagLists)
    {
        var entries = document.getElementById(rowTagLists[field]).value.split('\n'), items = '';
        for (var i = 0; i < entries.length; i++)
        {
            var entry = entries[i].replace(/^\s+|\s+$/g, '');
            if (entry) items += '<Item>' + entry + '</Item>';
        }
        fields[field] = items;
    }
    var categories = document.getElementById('Categories').getElementsByTagName('input');
    for (i = 0; i < categories.length; i++) fields[categories[i].name] = categories[i].value;
    postToFrame('TagUpdation.aspx', fields, function ()
    {
        ReloadGrid();
        window.close();
    });
}

// --- search for this value: the menu GetSearchSyntax makes for a cell ---

function GridSearchMenu(pos, cell, column)
{
    var menu = document.getElementById('contextMenu');
    menu.innerHTML = '';
    var selected = document.selection ? document.selection.createRange().text : String(window.getSelection());
    postToFrame('GetSearchSyntax.aspx', { dsType: gridValue('dsType'), rowId: pos, cellId: cell, columnName: column, selectedText: selected },
        function (frame)
        {
            if (gridValue('Success', frame) != '1') return;
            menu.innerHTML = gridValue('listOfMenu', frame);
            menu.style.display = 'block';
        });
}

// query: as the menu's link gives it, URL-encoded with + for a space.
function SearchGrid(query, dsType)
{
    hideMenu();
    location.href = 'Grid.aspx?anyText=' + encodeURIComponent(query.replace(/\+/g, ' ')) + '&dsType=' + dsType + '&docRepositId=' +
        encodeURIComponent(gridValue('DBCollectionId')) + '&tableName=' + encodeURIComponent(gridValue('TableName'));
}

// Next / previous entry of a multi-entry cell's menu.
function getEntry(dir, count)
{
    var next = document.getElementById('menuNext'), prev = document.getElementById('menuPrev');
    var loc = parseInt(next.getAttribute('loc'), 10) + (dir == 'next' ? 1 : -1);
    if (loc < 0 || loc >= count) return;
    for (var c = 0; c < count; c++)
    {
        var ids = ['menu' + 2 * c, 'menu' + (2 * c + 1), 'menuRefine' + 2 * c, 'menuRefine' + (2 * c + 1), 'hr' + 2 * c];
        for (var i = 0; i < ids.length; i++)
        {
            var item = document.getElementById(ids[i]);
            if (item) item.style.display = c == loc ? '' : 'none';
        }
    }
    next.setAttribute('loc', loc);
    prev.setAttribute('loc', loc);
    prev.disabled = loc == 0;
    next.disabled = loc == count - 1;
}

// --- multi-entry items of a column (AddMultiEntry) ---

function showMultiDialog(i, column, from)
{
    document.getElementById('contextMenu').innerHTML = '';
    gridOpen('AddMultiEntry.aspx?dsType=' + gridValue('dsType') + '&columnName=' + encodeURIComponent(column) + '&cellId=row' +
        gridValue('currentRow') + 'cell' + i + '&whatFormat=' + from, 'AddMultiEntry', 450, 400);
}

function getLookupParams()
{
    gridOpen('Lookup.aspx?lookupName=' + encodeURIComponent(gridValue('lkupTblName', window)) + '&lookupFieldName=' +
        encodeURIComponent(gridValue('fieldName', window)) + '&lookupColumnName=' + encodeURIComponent(gridValue('columnName', window)) +
        '&lookupKey=' + encodeURIComponent(gridValue('lkupKey', window)) + '&lookupValue=' +
        encodeURIComponent(gridValue('lkupValue', window)) + '&dsType=' + gridValue('dsType', window), 'Lookup', 450, 450);
    return false;
}

function isEmpty()
{
    if (gridValue('LookupItems', window) == '')
    {
        alert('Choose the entries to add.');
        return false;
    }
    if (gridWindow() != window) gridSetValue('markedRowsCollection', markedPositions(), window);
    return true;
}

// --- edit mode: the current row becomes text boxes; leaving it edited posts ColumnEditValidation ---

var gridMode = '';

function CurrentGridMode(mode)
{
    gridWindow().gridMode = mode;
}

function ConvertToEditGrid(pos)
{
    var grid = gridWindow();
    if (grid != window) return grid.ConvertToEditGrid(pos);
    if (gridMode == '3')
    {
        grid.alert('Another user is editing this row.');
        return;
    }
    var row = gridRow(pos, grid);
    if (!row || row.getAttribute('editing')) return;
    row.setAttribute('editing', '1');
    var doc = grid.document, headers = doc.getElementById('coreDataGrid').rows[0].cells;
    var isProtected = '/' + gridValue('gridProtectedFields', grid), first = null;
    for (var i = 1; i < row.cells.length; i++)
    {
        var cell = row.cells[i];
        if (isProtected.indexOf('/' + i + '/') >= 0 || /<(img|a) /i.test(cell.innerHTML)) continue;
        var type = headers[i].getAttribute('behaviorType');
        var text = cell.innerHTML.replace(/<br>/gi, '\n').replace(/<[^>]*>/g, '').replace(/&nbsp;/g, '')
            .replace(/&lt;/g, '<').replace(/&gt;/g, '>').replace(/&quot;/g, '"').replace(/&amp;/g, '&');
        var box = doc.createElement(type == 'SEFT_MultiEntry' || type == 'SEFT_VariableLengthText' ? 'textarea' : 'input');
        box.value = text;
        box.setAttribute('original', text);
        box.setAttribute('column', headers[i].getAttribute('columnName'));
        box.setAttribute('columnType', type);
        box.setAttribute('cellIndex', i);
        box.style.width = '100%';
        cell.innerHTML = '';
        cell.appendChild(box);
        if (!first) first = box;
    }
    grid.editedRow = pos;
    if (first) first.focus();
}

// The text boxes of the edited row.
function editBoxes(row)
{
    var boxes = [];
    for (var i = 1; row && i < row.cells.length; i++)
    {
        var box = row.cells[i].firstChild;
        if (box && box.getAttribute && box.getAttribute('column')) boxes.push(box);
    }
    return boxes;
}

// An edited row left unchanged shows its values again.
function revertRow(pos)
{
    var row = pos ? gridRow(pos) : null, boxes = editBoxes(row);
    for (var i = 0; i < boxes.length; i++)
        boxes[i].parentNode.innerHTML = boxes[i].getAttribute('original').replace(/&/g, '&amp;').replace(/</g, '&lt;')
            .replace(/>/g, '&gt;').replace(/\n/g, '<br>');
    if (row) row.removeAttribute('editing');
}

// Posts the changed cells of the edited row to ColumnEditValidation; then(false) when nothing changed.
function leaveEditedRow(then)
{
    var grid = gridWindow(), row = grid.editedRow ? gridRow(grid.editedRow, grid) : null;
    var types = '', names = '', values = '', col = '';
    var boxes = editBoxes(row);
    for (var i = 0; i < boxes.length; i++)
    {
        var box = boxes[i];
        if (box.value == box.getAttribute('original')) continue;
        types += box.getAttribute('column') + ':' + box.getAttribute('columnType') + '/';
        names += box.getAttribute('column') + '/';
        values += box.value.replace(/\r?\n/g, '\r\n') + '\u00fe';
        if (!col) col = box.getAttribute('cellIndex');
    }
    if (!names)
    {
        if (then) then(false);
        return;
    }
    grid.afterSave = then;
    postToFrame('ColumnEditValidation.aspx?DBCollectionId=' + encodeURIComponent(gridValue('DBCollectionId')) + '&tableName=' +
        encodeURIComponent(gridValue('TableName')) + '&dsType=' + gridValue('dsType'), {
            gridEditColumnDataType: types, gridEditColumnFieldName: names, gridEditColumnValues: values,
            mandatoryFld: gridValue('isMandatory').replace(/\//g, ','), rowInfo: grid.editedRow + ':' + col,
            currentRow: grid.editedRow, queryStringToSaveEditGrid: gridValue('queryStringToSaveEditGrid'),
            gridSaveAutoWithoutPrompt: gridValue('gridSaveAutoWithoutPrompt'), gridEndEditWithoutSave: gridValue('gridEndEditWithoutSave')
        });
}

// The edited values are valid: the save-changes dialog asks, with its fields filled from here.
function ValidateColumnGrid(row, col, validation, names, values, query)
{
    var grid = gridWindow();
    if (grid != window) return grid.ValidateColumnGrid(row, col, validation, names, values, query);
    var dialog = grid.open('SaveChangesDialog.aspx', 'SaveChanges', 'width=420,height=200,resizable=yes');
    var filled = false;
    var timer = grid.setInterval(function ()
    {
        if (dialog.closed)
        {
            grid.clearInterval(timer);
            grid.gridEditMoveFocus(row, col);
            return;
        }
        try
        {
            var doc = dialog.document;
            if (filled || doc.readyState != 'complete' || !doc.getElementById('currentRow')) return;
            doc.getElementById('gridEditColumnFieldName').value = names;
            doc.getElementById('gridEditColumnValues').value = values;
            doc.getElementById('queryStringToSaveEditGrid').value = query;
            doc.getElementById('currentRow').value = row;
            filled = true;
        }
        catch (e)
        {
        }
    }, 200);
}

// The row has been saved (or the dialog closed): the grid shows the stored values, the edited row current.
function gridEditMoveFocus(row, col)
{
    var grid = gridWindow();
    if (grid != window) return grid.gridEditMoveFocus(row, col);
    var then = grid.afterSave;
    grid.editedRow = null;
    grid.afterSave = null;
    if (then) then(true);
    else grid.location.href = grid.location.href;
}

function isError()
{
    var label = document.getElementById('ErrorLabel');
    alert((label.innerText || label.textContent).replace(/<br>/gi, '\n'));
    var grid = gridWindow();
    grid.afterSave = null;
    var box = editBoxes(grid.editedRow ? gridRow(grid.editedRow, grid) : null)[0];
    if (box) box.focus();
}

// A click on a row makes it current; in edit mode the edited row is left (and saved) first.
function giveFocusThisRow(pos)
{
    var grid = gridWindow();
    makeCurrent(pos);
    if (gridValue('gridEditMode') != '1' || grid.editedRow == pos) return;
    var left = grid.editedRow;
    leaveEditedRow(function (saved)
    {
        if (saved)
        {
            gridSetMode('edit', pos);
            return;
        }
        revertRow(left);
        var frame = document.getElementById('gridModeFrame');
        frame.onload = function ()
        {
            frame.onload = null;
            postToFrame('GridModeAutopostBack.aspx', { rowHeaderPosition: pos });
        };
        frame.src = 'GridModeAutopostBack.aspx?function=other&row=' + pos;
    });
}

function makeCurrent(pos)
{
    if (window.currentPos && gridRow(currentPos)) gridRow(currentPos).style.fontWeight = '';
    window.currentPos = pos;
    gridRow(pos).style.fontWeight = 'bold';
    gridSetValue('currentRow', pos);
    gridSetValue('gridCurrentRow', pos);
}

// Edit or view mode: kept in the session, then the grid reloads.
function gridSetMode(mode, pos)
{
    var frame = document.getElementById('gridModeFrame');
    frame.onload = function ()
    {
        frame.onload = null;
        location.href = location.href;
    };
    frame.src = 'GridModeAutopostBack.aspx?function=saveGridModeinSession&mode=' + mode + '&isGridEditable=' +
        gridValue('isGridEditable') + '&row=' + (pos || gridValue('currentRow'));
}

function toggleEditMode()
{
    if (gridValue('gridEditMode') == '1') leaveEditedRow(function () { gridSetMode('view'); });
    else gridSetMode('edit');
}

// A double click on a cell in view mode offers edit mode.
function askEditMode()
{
    if (gridValue('gridEditMode') == '1' || gridValue('CanEditDatabase') != '1') return;
    openDialog('ConfirmDialog.aspx?isGridEditable=false', null, 320, 160, function (answer)
    {
        if (answer) gridSetMode('edit');
    });
}

// --- marked summaries and printing (MarkedSummary) ---

function printSummaries()
{
    var marked = markedPositions().split(';');
    gridSetValue('isPrinting', '1', window);
    gridSetValue('currentPrintRow', marked[0], window);
    return true;
}

function hideOKBtn()
{
    gridSetValue('markedRowsCollection', markedPositions(), window);
    setTimeout(function () { document.getElementById('ok').disabled = true; }, 0);
    return true;
}

function setPrintOption()
{
    var images = document.getElementById('PrintOption_1').checked;
    document.getElementById('printImgBtn').style.display = images ? '' : 'none';
    document.getElementById('ok').style.display = images ? 'none' : '';
    document.getElementById('printBtn').style.display = images ? 'none' : '';
}

// The images of the document of row currentPrintRow are due: on to the next marked row until the last.
function startPrint(docIds)
{
    var marked = markedPositions().split(';'), next = 0;
    for (var i = 0; i < marked.length; i++)
        if (marked[i] == gridValue('currentPrintRow', window)) next = i + 1;
    if (next >= marked.length || !marked[next]) return;
    gridSetValue('currentPrintRow', marked[next], window);
    document.getElementById('printImgBtn').click();
}

// --- on load of the grid: zoom to its row, marks, edit mode ---

function gridOnLoad()
{
    if (!document.getElementById('GridForm')) return;
    restoreMarks();
    var zoom = gridValue('zoomPosition');
    if (zoom && gridRow(zoom)) gridRow(zoom).scrollIntoView();
    if (gridValue('gridEditMode') == '1' && gridRow(gridValue('gridCurrentRow')))
    {
        CurrentGridMode(gridValue('isCurrentRowLocked') == '1' ? '3' : '1');
        makeCurrent(gridValue('gridCurrentRow'));
        ConvertToEditGrid(gridValue('gridCurrentRow'));
    }
    document.getElementById('coreDataGrid').ondblclick = askEditMode;
}

if (window.attachEvent) window.attachEvent('onload', gridOnLoad);
else window.addEventListener('load', gridOnLoad, false);
