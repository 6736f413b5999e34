// Script of FullBooleanSearch.aspx: the query (tempQueryString), checked by the page, then run in the grid.

function booleanBox(id)
{
    return document.getElementById(id);
}

function runQuery()
{
    if (booleanBox('tempQueryString').value.replace(/\s/g, '') == '')
    {
        warningMessage();
        return false;
    }
    return true;
}

function loadQuery()
{
    return true;
}

// The query goes back to the review set that opened this page (its whereClause).
function saveQuery()
{
    var opener = window.opener, where = opener && !opener.closed ? opener.document.getElementById('whereClause') : null;
    if (where)
    {
        where.value = booleanBox('tempQueryString').value;
        window.close();
    }
    return false;
}

// The query is valid: the grid that opened this page (or the workspace's Main) runs it.
function proceedSearch()
{
    var opener = window.opener && !window.opener.closed ? window.opener : null;
    var grid = opener && opener.document.getElementById('GridForm') ? opener : (opener || window).top.Main;
    grid.location.href = 'Grid.aspx?anyText=' + encodeURIComponent(booleanBox('tempQueryString').value) + '&dsType=' +
        booleanBox('dsType').value + '&docRepositId=' + encodeURIComponent(booleanBox('gridDbId').value) + '&tableName=' +
        encodeURIComponent(booleanBox('tableName').value);
    if (opener) window.close();
}

// A date range (DateRange.aspx) on the date column chosen: <column> bet "<from>" and "<to>", added to the query.
function openDateRange()
{
    window.open('DateRange.aspx', 'DateRange', 'width=420,height=220,resizable=yes');
}

function addDateRange(from, to)
{
    var query = booleanBox('tempQueryString'), column = booleanBox('dateRangeField').value;
    var range = from && to ? column + ' bet "' + from + '" and "' + to + '"' : from ? column + ' ge "' + from + '"' : column + ' le "' + to + '"';
    query.value = (query.value.replace(/\s/g, '') ? query.value + ' AND ' : '') + range;
}

function fullBooleanOnLoad()
{
    var list = booleanBox('dateRangeField');
    if (!list || typeof fieldList == 'undefined') return;
    for (var i = 0; i < fieldList.length; i++)
        if (fieldType[i] == 'SEFT_Date') list.options[list.options.length] = new Option(fieldList[i], fieldList[i]);
    if (!list.options.length) booleanBox('dateRangeRow').style.display = 'none';
}

addOnLoad(fullBooleanOnLoad);
