// Script of AdjustField.aspx: the grid's shown and hidden columns.

// Moves the selected options of one list to the other; FieldList is then the shown columns, in order.
function move(from, to, shown)
{
    for (var i = 0; i < from.options.length; )
    {
        var option = from.options[i];
        if (!option.selected)
        {
            i++;
            continue;
        }
        from.remove(i);
        option.selected = false;
        to.options[to.options.length] = new Option(option.text, option.value);
    }
    var list = document.getElementById('ShownColumns'), fields = [];
    for (var j = 0; j < list.options.length; j++)
        fields.push(list.options[j].value);
    document.getElementById('FieldList').value = fields.join(',');
    document.getElementById('dirtyFlag').value = '1';
}

// The viewed fields are saved: the grid that opened this window shows them.
function UpdateGridFields()
{
    var grid = window.opener;
    if (grid && !grid.closed && grid.document.getElementById('adjustField'))
    {
        grid.document.getElementById('adjustField').value = '1';
        grid.document.forms[0].submit();
    }
    window.close();
}
