// Script of the form (Form.aspx) and of its hidden frame's answer (FormEditValidation.aspx).

function formBox(id, win)
{
    return (win || window).document.getElementById(id);
}

// The changed fields (boxes field_<name>): names and values separated by þ; a multi-entry value one <Item> per line.
function changedFields()
{
    var boxes = document.forms[0].elements, names = [], values = [];
    for (var i = 0; i < boxes.length; i++)
    {
        var box = boxes[i];
        if (!/^field_/.test(box.name) || box.value == box.defaultValue) continue;
        var value = box.value;
        if (box.getAttribute('multiEntry') == '1')
        {
            var lines = value.split(/\r?\n/);
            value = '';
            for (var j = 0; j < lines.length; j++)
                if (lines[j]) value += '<Item>' + lines[j].replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;') + '</Item>';
        }
        names.push(box.name.substring(6));
        values.push(value);
    }
    return { names: names.join('\u00fe'), values: values.join('\u00fe') };
}

// Saves the changed fields (move 'next' / 'prev': then moves); the DocID is checked in the hidden frame first.
function saveForm(move)
{
    formBox('getNextRecord').value = move == 'next' ? '1' : '';
    formBox('getPrevRecord').value = move == 'prev' ? '1' : '';
    formBox('isPrevNextKeyPress').value = move ? 'true' : '';
    var fields = changedFields();
    if (!fields.names)
    {
        if (move) document.forms[0].submit();
        return;
    }
    postToFrame('FormEditValidation.aspx', { fieldNames: fields.names, fieldValues: fields.values,
        isAddMode: formBox('isAddMode').value == 'True' ? 'true' : 'false', formUUID: formBox('formUUID').value });
}

function submitForm()
{
    var fields = changedFields();
    formBox('fieldNames').value = fields.names;
    formBox('fieldValues').value = fields.values;
    if (/[?&]Position=/.test(location.search)) formBox('saveClicked').value = 'true';
    document.forms[0].submit();
}

// The answer of FormEditValidation: a duplicate DocID is refused, else the form is saved.
function isError(docIdColumn)
{
    if (!formBox('fieldNames').value) return;
    var label = formBox('ErrorLabel'), message = label.innerText != null ? label.innerText : label.textContent;
    var form = window.parent;
    if (message.replace(/\s/g, ''))
    {
        alert(message);
        var box = formBox('field_' + docIdColumn, form);
        if (box) box.focus();
        return;
    }
    form.submitForm();
}

function formOnLoad()
{
    if (!formBox('FormForm')) return;
    var boxes = document.forms[0].elements;
    for (var i = 0; i < boxes.length; i++)
        if (/^field_/.test(boxes[i].name)) boxes[i].onchange = function () { formBox('changedForm').value = '1'; };
    document.onkeydown = function (e)
    {
        var key = (e || window.event).keyCode;
        if (key == 33 || key == 34)
        {
            saveForm(key == 34 ? 'next' : 'prev');
            return false;
        }
    };
}

addOnLoad(formOnLoad);
