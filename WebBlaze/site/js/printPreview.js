// Script of PrintPreview.aspx: the marked rows are those of the grid that opened the preview.

function printPreviewOnLoad()
{
    var grid = window.opener, marked = document.getElementById('markedCollection');
    if (!marked.value && grid && !grid.closed && grid.markedPositions) marked.value = grid.markedPositions();
}

addOnLoad(printPreviewOnLoad);
