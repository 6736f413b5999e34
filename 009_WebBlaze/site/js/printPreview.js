// Script of PrintPreview.aspx: the marked rows are those of the grid that opened the preview.

function printPreviewOnLoad()
{
    var grid = window.opener, marked = document.getElementById('markedCollection');
    if (!marked.value && grid && !grid.closed && grid.markedPositions) marked.value = grid.markedPositions();
}

if (window.attachEvent) window.attachEvent('onload', printPreviewOnLoad);
else window.addEventListener('load', printPreviewOnLoad, false);
