// Script of FuzzyVocabulary.aspx: the selected words, any (OR) or all (AND) of them, searched from the toolbar.

function selectedWords(listId, optionId)
{
    var list = document.getElementById(listId), words = [];
    for (var i = 0; i < list.options.length; i++)
        if (list.options[i].selected) words.push(list.options[i].value);
    return words.join(document.getElementById(optionId + '_1').checked ? ' AND ' : ' OR ');
}

function searchWords()
{
    var ocr = selectedWords('ocrVocList', 'ocrSearchOption'), tran = selectedWords('tranVocList', 'tranSearchOption');
    var query = ocr && tran ? '(' + ocr + ') OR (' + tran + ')' : ocr || tran;
    if (!query)
    {
        alert('Select the words to search.');
        return false;
    }
    var workspace = window.opener && !window.opener.closed ? window.opener.top : window.top, toolbar = workspace.NavigationBar;
    toolbar.document.getElementById('srchPhrase').value = query;
    toolbar.document.getElementById('search').click();
    if (window.opener) window.close();
    return false;
}

function fuzzyVocabularyOnLoad()
{
    document.getElementById('search').onclick = searchWords;
    document.getElementById('exit').onclick = function ()
    {
        window.close();
        return false;
    };
}

addOnLoad(fuzzyVocabularyOnLoad);
