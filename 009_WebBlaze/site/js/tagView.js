// Script of the tag view (shown in the frame CaseTree): a tag box adds its tag to the rows marked in the grid of
// the frame Main, or takes it off them (TagUpdation.aspx, whose answer reloads the grid).

function tagMarkedRows(box)
{
    var rows = window.top.Main.document.getElementsByTagName('tr'), marked = [];
    for (var i = 0; i < rows.length; i++)
        if (rows[i].getAttribute('marked') == '1') marked[marked.length] = rows[i].id.substring(3);
    if (marked.length == 0)
    {
        alert('Please mark the rows to tag in the column view first.');
        box.checked = !box.checked;
        return;
    }
    postToFrame('TagUpdation.aspx', { FromMenu: 'True', MarkMode: 'Marked', RowIds: marked.join(';'), Hierarchy: box.value,
        AddorRemove: box.checked ? 'Add' : 'Remove' });
}

function wireTagBoxes()
{
    var boxes = document.getElementsByName('tag');
    for (var i = 0; i < boxes.length; i++) boxes[i].onclick = function () { tagMarkedRows(this); };
}
