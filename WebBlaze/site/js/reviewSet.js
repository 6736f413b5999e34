// Script of ReviewSet.aspx: a review set's name, query and sort; its Full Boolean query.

function reviewSetBox(id)
{
    return document.getElementById(id);
}

// OK needs a name and a query, Validate a query; the query saved is newWhereClause.
function returnValidate()
{
    var event = window.event, button = event ? event.srcElement || event.target : null;
    if (button && button.id == 'OK' && reviewSetBox('RSName').value.replace(/\s/g, '') == '')
    {
        alert('Enter the name of the review set.');
        return false;
    }
    if (reviewSetBox('whereClause').value.replace(/\s/g, '') == '')
    {
        alert('Enter the query of the review set.');
        return false;
    }
    reviewSetBox('newWhereClause').value = reviewSetBox('whereClause').value;
    return true;
}

function returnTyping()
{
    reviewSetBox('sort_1').checked = true;
}

function deleteReviewSet()
{
    return confirm('Delete the review set "' + reviewSetBox('RSName').value + '"?');
}

function returnBoolean()
{
    return true;
}

// The query's record set is ready: the Full Boolean page builds a query on it (Save hands it back here).
function openBoolean()
{
    var source = reviewSetBox('dsType').value;
    if (!source)
    {
        var choices = document.getElementsByName('dbSource');
        for (var i = 0; i < choices.length; i++)
            if (choices[i].checked) source = choices[i].value;
    }
    window.open('FullBooleanSearch.aspx?dsType=' + source + '&id=core&tableName=' + encodeURIComponent(reviewSetBox('rsTableName').value),
        'FullBoolean', 'width=700,height=450,resizable=yes,scrollbars=yes');
}
