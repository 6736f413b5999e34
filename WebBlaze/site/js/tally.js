// Script of Tally.aspx: a click on a value's row shows its records in the grid that opened the tally (the query:
// baseQuery, the grid's query and the column, followed by the row's searchValue, the comparison with its value).

function tallyValue(id)
{
    return document.getElementById(id).value;
}

function showTallyValue(row)
{
    var grid = window.opener && !window.opener.closed ? window.opener : window.top.Main;
    var base = tallyValue('baseQuery'), value = row.getAttribute('title');
    var query = base + value;
    var box = grid.document.getElementById('DBCollectionId'), table = grid.document.getElementById('TableName');
    grid.location.href = 'Grid.aspx?anyText=' + encodeURIComponent(query) + '&dsType=' + tallyValue('dsType') +
        (box ? '&docRepositId=' + encodeURIComponent(box.value) : '') + (table ? '&tableName=' + encodeURIComponent(table.value) : '');
}

function tallyOnLoad()
{
    var rows = document.getElementsByTagName('tr');
    for (var i = 0; i < rows.length; i++)
        if (/^item/.test(rows[i].id))
        {
            rows[i].style.cursor = 'pointer';
            rows[i].onclick = function () { showTallyValue(this); };
        }
}

addOnLoad(tallyOnLoad);
