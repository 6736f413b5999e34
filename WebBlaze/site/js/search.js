// Script of the search pages: SearchResult (and its outline and context frames), SearchHistory, SearchSettings.

// The workspace window (frames NavigationBar, CaseTree, Main) of this page or of the page that opened it.
function searchWorkspace()
{
    return window.opener && !window.opener.closed ? window.opener.top : window.top;
}

// The same query as the last search: show its results again (useCache=1) or search again (useCache=0).
function ShowUseSearchResultsCacheMsg()
{
    var useCache = confirm('The results of this query are still there. Show them?\n(Cancel searches again.)');
    location.replace(location.href.replace(/[?&]useCache=\d/, '') + (location.search ? '&' : '?') + 'useCache=' + (useCache ? '1' : '0'));
}

// A search of the history: into the toolbar's search box, and searched.
function searchHistory(i)
{
    var entry = document.getElementById(i), toolbar = searchWorkspace().NavigationBar;
    toolbar.document.getElementById('srchPhrase').value = entry.innerText != null ? entry.innerText : entry.textContent;
    toolbar.document.getElementById('search').click();
    if (window.opener) window.close();
    return false;
}

function validateValues()
{
    var boxes = ['andProximity', 'displayRadius', 'excerptsPerPage', 'percentSimilar'];
    for (var i = 0; i < boxes.length; i++)
    {
        var box = document.getElementById(boxes[i]);
        if (!/^\d+$/.test(box.value) || (boxes[i] == 'percentSimilar' && parseInt(box.value, 10) > 100))
        {
            alert('Enter a whole number' + (boxes[i] == 'percentSimilar' ? ' from 0 to 100.' : '.'));
            box.focus();
            return false;
        }
    }
    return true;
}

// The order boxes that go with the sort chosen: SO for the document date, issueOrderAD for the issues.
function checkSortClick()
{
    document.getElementById('SO').disabled = !document.getElementById('sortField_0').checked;
    document.getElementById('issueOrderAD').disabled = !document.getElementById('sortField_1').checked;
    return true;
}

// Saved: the case tree searches the hot facts chosen (0 all documents, 1 mine, 2 everyone's).
function updateHotfactInCaseTree(i)
{
    try
    {
        var tree = searchWorkspace().CaseTree, box = tree ? tree.document.getElementById('hotFacts') : null;
        if (box) box.value = i;
    }
    catch (e)
    {
    }
    if (window.opener) window.close();
}

function searchOnLoad()
{
    var progress = document.getElementById('SearchInProgress');
    if (progress)
    {
        // the outline: polled while the search runs; when it has ended, the context shows the first page
        if (progress.value == '1') setTimeout(function () { location.replace('SearchResultOutline.aspx?polled=1'); }, 3000);
        else if (/polled=1/.test(location.search) && window.parent.SearchResultContext)
            window.parent.SearchResultContext.location.replace('SearchResultContext.aspx?page=1');
    }
    var scroll = document.getElementById('scrollPosId');
    if (scroll && scroll.value && document.getElementById(scroll.value)) document.getElementById(scroll.value).scrollIntoView();
    if (document.getElementById('sortField_0')) checkSortClick();
}

addOnLoad(searchOnLoad);

// The search tools of the results page, in a window of their own.
function openSearchTool(url)
{
    window.open(url, 'SearchTool', 'width=600,height=500,resizable=yes,scrollbars=yes');
}

// The query of the results page, as its address holds it.
function searchQuery()
{
    var query = /[?&]Query=([^&]*)/.exec(location.search);
    return query ? query[1] : '';
}
