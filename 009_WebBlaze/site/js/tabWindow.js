// Loaded by the answers of the toolbar's search (ToolBarSubmitForm) and of the transcript repository's search, which
// send the workspace's Main frame to the search results (GotoSearchResults, toolbar.js). The results open in Main,
// not in a window or tab of their own: nothing else is done here.
