// The floating document viewer (DocumentViewer.aspx): the native file (filePath) through GetDocument; the size and
// place boxes show the window's until saved.

addOnLoad(function ()
{
    fillViewerPlace('documentViewer');
    var filePath = document.getElementById('filePath').value;
    if (filePath == '') return;
    var frame = document.createElement('iframe');
    frame.src = 'GetDocument.aspx?src=windoc&filePath=' + encodeURIComponent(filePath);
    frame.style.width = '100%';
    frame.style.height = '400px';
    frame.frameBorder = '0';
    document.getElementById('DocumentViewerForm').appendChild(frame);
});
