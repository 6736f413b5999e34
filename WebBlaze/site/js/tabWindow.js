// Script of the search answers (ToolBarSubmitForm, TranscriptRepository): on to the results of the search.

// Main shows the results of query in the items the search was given.
function GotoSearchResults(query)
{
    window.top.Main.location = 'SearchResult.aspx?Query=' + encodeURIComponent(query);
}
