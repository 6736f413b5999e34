// Printing the images of the marked records (PrintImage.aspx): the report of what was printed stays scrolled to its
// newest line. (How an image is printed is not settled.)

addOnLoad(function ()
{
    var report = document.getElementById('PrintingTextArea');
    if (report) report.scrollTop = report.scrollHeight;
});
