// Script of the tag view (shown in the frame CaseTree): a tag box adds its tag to the rows marked in the grid of
// the frame Main, or takes it off them (TagUpdation.aspx, whose answer reloads the grid).

function tagMarkedRows(box)
{
    var marks = window.top.Main.markedPositions ? window.top.Main.markedPositions() : '', marked = marks ? marks.split(';') : [];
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
