' Loaded by the search results (SearchResult) and the answers of the transcript load (LoadTranscript).
' Their functions ask and tell through the page script's confirm and alert: none of them calls anything here.
