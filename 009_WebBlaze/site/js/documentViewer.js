// The floating document viewer (DocumentViewer.aspx): the size and place boxes show the window's until saved.

addOnLoad(function ()
{
    fillViewerPlace('documentViewer');
});
