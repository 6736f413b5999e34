// Script of Lookup.aspx (the entries of a lookup table: pick, new, edit, delete) and EditLookup.aspx.

var selectedEntry = null;

function lookupValue(id, win)
{
    var box = (win || window).document.getElementById(id);
    return box ? box.value : '';
}

function entryText(row, cell)
{
    var td = row.cells[cell];
    return td.innerText != null ? td.innerText : td.textContent;
}

function selectEntry(row)
{
    if (selectedEntry) selectedEntry.style.backgroundColor = '';
    selectedEntry = row;
    row.style.backgroundColor = '#ddeeff';
}

function lookupOnLoad()
{
    var rows = document.getElementsByTagName('tr');
    for (var i = 0; i < rows.length; i++)
        if (rows[i].className == 'clLookupTR')
        {
            rows[i].onclick = function () { selectEntry(this); };
            rows[i].ondblclick = function () { selectEntry(this); pickEntry(); };
        }
    var picks = document.getElementById('pickButton'), opener = window.opener;
    if (picks && !(opener && !opener.closed && opener.document.getElementById('LookupItems'))) picks.style.display = 'none';
    if (document.getElementById('shortcut') && lookupQuery('whatToDo') == '1' && !lookupValue('oldShortCut')) fillEditedEntry();
}

function lookupQuery(name)
{
    var match = new RegExp('[?&]' + name + '=([^&]*)').exec(location.search);
    return match ? decodeURIComponent(match[1]) : '';
}

function needEntry()
{
    if (!selectedEntry) alert('Select an entry first.');
    return selectedEntry != null;
}

// The picked entry goes into the entries of the window that opened the lookup (AddMultiEntry: addMulti, LookupItems).
function pickEntry()
{
    var opener = window.opener;
    if (!needEntry() || !opener || opener.closed || !opener.document.getElementById('LookupItems')) return;
    var value = entryText(selectedEntry, 1), list = opener.document.getElementById('addMulti');
    if (list) list.options[list.options.length] = new Option(value, value);
    opener.document.getElementById('LookupItems').value += value + '\u00fe';
    window.close();
}

function editLookupUrl(whatToDo)
{
    return 'EditLookup.aspx?lookupName=' + encodeURIComponent(lookupValue('lkupTable')) + '&lookupFieldName=' +
        encodeURIComponent(lookupValue('lkupField')) + '&whatToDo=' + whatToDo + '&headerTitle=' + encodeURIComponent(lookupValue('lkupField'));
}

function newEntry()
{
    window.open(editLookupUrl(0), 'EditLookup', 'width=420,height=260,resizable=yes');
}

function editEntry()
{
    if (needEntry()) window.open(editLookupUrl(1), 'EditLookup', 'width=420,height=260,resizable=yes');
}

function deleteEntry()
{
    if (!needEntry() || !confirm('Delete the entry "' + entryText(selectedEntry, 1) + '"?')) return;
    document.getElementById('itemShortCut').value = entryText(selectedEntry, 0);
    document.getElementById('itemValue').value = entryText(selectedEntry, 1);
    document.getElementById('editSuccess').value = '-1';
    document.forms[0].submit();
}

// EditLookup in edit mode: the entry selected in the lookup that opened it.
function fillEditedEntry()
{
    var opener = window.opener, row = opener && !opener.closed ? opener.selectedEntry : null;
    if (!row) return;
    document.getElementById('oldShortCut').value = document.getElementById('shortcut').value = entryText(row, 0);
    document.getElementById('oldValue').value = document.getElementById('val').value = entryText(row, 1);
}

function saveEdit()
{
    if (lookupValue('shortcut').replace(/\s/g, '') == '' || lookupValue('val').replace(/\s/g, '') == '')
    {
        alert('Enter both the shortcut and the value.');
        return false;
    }
    return true;
}

// The entry is saved: the lookup that opened this window shows it.
function reloadLookup()
{
    var opener = window.opener;
    if (opener && !opener.closed) opener.location.href = opener.location.href;
    window.close();
}

if (window.attachEvent) window.attachEvent('onload', lookupOnLoad);
else window.addEventListener('load', lookupOnLoad, false);
