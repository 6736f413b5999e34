// Stand-in for the SLTMain COM library (the case server): the typed record set of SLTDATA, over the rows a query
// found in a table file. Positions are 1-based (AbsolutePosition -2 before the first row, -3 after the last); with a
// mark set and a mark mode the Move methods step over the rows the mode leaves out. Changes are written to the table
// file by Update / CommitNewRow / DeleteCurrentRow; a locked row is locked for the other record sets of the site while
// the record set that locked it is reachable. A table that keeps no #uuid column has it as a system column (the row's id).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using BELDEVIK;
using VELRONOR;

namespace SLTMain
{
    /// <summary>
    /// Runs the query through Search.Execute once, then keeps a 0-based index over the resulting
    /// row views; MoveFirst, MoveLast, MoveNext and MovePrevious skip rows that the mark set and
    /// mark mode hide. A Put on a stored row first locks it and copies its values into an edit
    /// dictionary, while after AddNew it fills the new row instead. Update, CommitNewRow and
    /// DeleteCurrentRow write through ChangeTable, and the first two reject duplicate values in
    /// unique columns. Locks sit in a static dictionary of weak references keyed by table file path
    /// and row id.
    /// </summary>
    internal class TypedRecordSet : IUpdatableRecordSet, IAddableRecordSet, IDeletableRecordSet, IMarkableRecordSet, ISortable
    {
        internal const int UniqueError = unchecked((int)0x80DA001D);
        private const int PosBof = -2, PosEof = -3;

        // The rows locked for editing, by table file and row id, with the record set that holds each lock (weakly: the
        // lock of a record set no longer reachable is no lock).
        private static readonly Dictionary<string, WeakReference> s_Locks = new Dictionary<string, WeakReference>();

        // The system column #uuid that a table without one has: the row's id.
        private static readonly FieldDef s_Uuid = new FieldDef { Name = "#uuid", Type = FieldTypeEnum.SEFT_Int32, IsSystem = true, IsReadOnly = true };

        private readonly DataSource m_Database;
        private readonly TableData m_Table;
        private readonly List<FieldDef> m_Fields;
        private readonly List<TableRow> m_Found;
        private readonly HashSet<VirtualColumnEnum> m_VirtualColumns = new HashSet<VirtualColumnEnum>();
        private readonly bool m_ReadOnly;
        private List<RowView> m_Rows;
        private int m_Index;
        private string m_LockKey;
        private TableRow m_EditRow;
        private Dictionary<string, object> m_Edit;
        private TableRow m_NewRow;

        public TypedRecordSet(DataSource database, TableData table, IQuery query)
        {
            m_Database = database;
            m_Table = table;
            m_Rows = Search.Execute(table, query, database.UserName);
            m_Found = m_Rows.Select(v => v.Row).Distinct().ToList();
            OriginalSort = query == null ? new DefaultSortOrderCollectionClass() : query.SortCollection;
            CurrentSort = OriginalSort;
            for (int i = 0; query != null && i < query.VirtualColumns.Count; i++)
            {
                m_VirtualColumns.Add(query.VirtualColumns[i]);
            }
            m_ReadOnly = query != null && Convert.ToBoolean(query.get_Property(QueryPropertyEnum.QP_ReadOnly), CultureInfo.InvariantCulture);
            m_Fields = table.Field(s_Uuid.Name) == null ? table.Fields.Concat(new[] { s_Uuid }).ToList() : table.Fields;
            Fields = new RecordSetFieldCollection(m_Fields.Select(f => (IRecordSetField)new RecordSetField(f, m_ReadOnly)).ToList());
            MarkMode = MarkModeEnum.MM_All;
            MoveFirst();
        }

        internal TableData Table => m_Table;

        // The current row (the new row while adding); throws where there is none.
        internal TableRow CurrentRow
        {
            get
            {
                if (m_NewRow != null)
                {
                    return m_NewRow;
                }
                if (m_Index < 0 || m_Index >= m_Rows.Count)
                {
                    throw new COMException("Either BOF or EOF is true, or the current record has been deleted.");
                }
                return m_Rows[m_Index].Row;
            }
        }

        // Navigation

        public string SourceTable => m_Table.Name;
        public bool Eof => m_Rows.Count == 0 || m_Index >= m_Rows.Count;
        public bool Bof => m_Rows.Count == 0 || m_Index < 0;
        public int RecordCount => m_Rows.Count;
        public bool IsCounted => true;
        public int CacheSize { get; set; }
        public IRecordSetFieldCollection Fields { get; }
        public int ForceRecount() => m_Rows.Count;

        public int AbsolutePosition
        {
            get { return Eof ? PosEof : Bof ? PosBof : m_Index + 1; }
            set { Move(value); }
        }

        public void MoveFirst() => m_Index = Next(-1, 1);
        public void MoveLast() => m_Index = Next(m_Rows.Count, -1);
        public void MoveNext() => m_Index = m_Index >= m_Rows.Count ? m_Rows.Count : Next(m_Index, 1);
        public void MovePrevious() => m_Index = m_Index < 0 ? -1 : Next(m_Index, -1);

        public void Move(int lRowNum)
        {
            m_Index = lRowNum < 1 ? -1 : Math.Min(lRowNum - 1, m_Rows.Count);
        }

        // The next row from index in the direction that the mark mode lets through; -1 or Count past the ends.
        private int Next(int index, int step)
        {
            for (index += step; index >= 0 && index < m_Rows.Count; index += step)
            {
                if (Shows(m_Rows[index].Row))
                {
                    return index;
                }
            }
            return index < 0 ? -1 : m_Rows.Count;
        }

        private bool Shows(TableRow row)
        {
            MarkSet marks = MarkSet as MarkSet;
            if (marks == null || MarkMode == MarkModeEnum.MM_All || MarkMode == MarkModeEnum.MM_Unknown)
            {
                return true;
            }
            return marks.IsMarked(row.Id) == (MarkMode == MarkModeEnum.MM_Marked);
        }

        // Reading values

        private Dictionary<string, object> CurrentValues
        {
            get
            {
                TableRow row = CurrentRow;
                return row == m_EditRow && m_Edit != null ? m_Edit : row.Values;
            }
        }

        internal FieldDef Field(object vtColumn)
        {
            string name = Convert.ToString(vtColumn, CultureInfo.InvariantCulture);
            FieldDef field = vtColumn is int index ? (index >= 0 && index < m_Fields.Count ? m_Fields[index] : null)
                : m_Fields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            if (field == null)
            {
                throw new COMException("The table " + m_Table.Name + " has no column " + vtColumn + ".");
            }
            return field;
        }

        private object Get(object vtColumn)
        {
            FieldDef field = Field(vtColumn);
            return field == s_Uuid ? CurrentRow.Id : CurrentValues.TryGetValue(field.Name, out object value) ? value : null;
        }

        private object GetValue(object vtColumn)
        {
            object value = Get(vtColumn);
            if (value == null)
            {
                throw new COMException("The column " + vtColumn + " is null in this row.");
            }
            return value;
        }

        public bool get_IsFieldNull(object vtColumn) => Get(vtColumn) == null;
        bool IUpdatableRecordSet.this[object vtColumn] => get_IsFieldNull(vtColumn);
        bool IAddableRecordSet.this[object vtColumn] => get_IsFieldNull(vtColumn);

        public string GetFullString(object vtColumn)
        {
            object value = Get(vtColumn);
            return value == null ? string.Empty : Values.ToStorage(value);
        }

        public string GetPreviewString(object vtColumn) => GetFullString(vtColumn);
        public int GetLong(object vtColumn) => Convert.ToInt32(GetValue(vtColumn), CultureInfo.InvariantCulture);
        public double GetDouble(object vtColumn) => Convert.ToDouble(GetValue(vtColumn), CultureInfo.InvariantCulture);
        public decimal GetCurrency(object vtColumn) => Convert.ToDecimal(GetValue(vtColumn), CultureInfo.InvariantCulture);

        public IFuzzyDate GetFuzzyDate(object vtColumn)
        {
            object value = GetValue(vtColumn);
            DefaultFuzzyDateClass date = new DefaultFuzzyDateClass();
            if (value is DateTime when)
            {
                date.SetValues(when.Month, when.Day, when.Year);
            }
            else
            {
                DateParts parts = (DateParts)value;
                date.SetValues(parts.Month, parts.Day, parts.Year);
            }
            return date;
        }

        public IFuzzyTime GetFuzzyTime(object vtColumn)
        {
            object value = GetValue(vtColumn);
            DefaultFuzzyTimeClass time = new DefaultFuzzyTimeClass();
            if (value is DateTime when)
            {
                time.PutValues(when.Hour, when.Minute, when.Second);
            }
            else
            {
                TimeParts parts = (TimeParts)value;
                time.PutValues(parts.Hour, parts.Minute, parts.Second);
            }
            return time;
        }

        public DateTime GetTimestamp(object vtColumn)
        {
            object value = GetValue(vtColumn);
            if (value is DateParts parts)
            {
                return new DateTime(parts.Year, Math.Max(parts.Month, 1), Math.Max(parts.Day, 1));
            }
            return (DateTime)value;
        }

        // A multi-entry column gives its entries (none if null), as a value the caller may change and put back.
        public IComplexValue GetComplexValue(object vtColumn)
        {
            FieldDef field = Field(vtColumn);
            if (field.Type != FieldTypeEnum.SEFT_MultiEntry)
            {
                throw new COMException("The column " + field.Name + " is not a multi-entry column.");
            }
            DefaultMultiEntryClass entries = new DefaultMultiEntryClass();
            foreach (string entry in (Get(vtColumn) as List<string>) ?? new List<string>())
            {
                entries.Add(entry);
            }
            return entries;
        }

        public VirtualColumnAvailableEnum get_VirtualColumnValue(VirtualColumnEnum eCol, ref object vtValue)
        {
            RowView view = m_NewRow == null && m_Index >= 0 && m_Index < m_Rows.Count ? m_Rows[m_Index] : null;
            if (eCol == VirtualColumnEnum.SVC_ExplodedSortValue && view != null && view.Exploded != null)
            {
                vtValue = view.Exploded;
                return VirtualColumnAvailableEnum.VCA_Available;
            }
            if (!m_VirtualColumns.Contains(eCol))
            {
                return VirtualColumnAvailableEnum.VCA_NotAvailable;
            }
            TableRow row = CurrentRow;
            switch (eCol)
            {
                case VirtualColumnEnum.SVC_HasOCR:
                    vtValue = HasFile(row.Ocr);
                    return VirtualColumnAvailableEnum.VCA_Available;
                case VirtualColumnEnum.SVC_HasImage:
                    vtValue = HasFile(row.Image.Split(';')[0]);
                    return VirtualColumnAvailableEnum.VCA_Available;
                case VirtualColumnEnum.SVC_HotFactedByCurrentUser:
                    vtValue = IsHotFactedBy(row, m_Database.UserName);
                    return VirtualColumnAvailableEnum.VCA_Available;
                default:
                    return VirtualColumnAvailableEnum.VCA_NotAvailable;
            }
        }

        VirtualColumnAvailableEnum IUpdatableRecordSet.get_VirtualColumnValue(VirtualColumnEnum eCol, out object vtValue)
        {
            vtValue = null;
            return get_VirtualColumnValue(eCol, ref vtValue);
        }

        VirtualColumnAvailableEnum IAddableRecordSet.get_VirtualColumnValue(VirtualColumnEnum eCol, out object vtValue)
        {
            vtValue = null;
            return get_VirtualColumnValue(eCol, ref vtValue);
        }

        IRecordSetField IUpdatableRecordSet.get_VirtualColumn(VirtualColumnEnum eCol) => throw new NotImplementedException("TypedRecordSet.get_VirtualColumn");
        IRecordSetField IAddableRecordSet.get_VirtualColumn(VirtualColumnEnum eCol) => throw new NotImplementedException("TypedRecordSet.get_VirtualColumn");

        private bool HasFile(string relativePath)
        {
            return !string.IsNullOrEmpty(relativePath) && System.IO.File.Exists(m_Database.FullPath(relativePath));
        }

        internal static bool IsHotFactedBy(TableRow row, string user)
        {
            return user != null && row.HotFacts.Contains(user, StringComparer.OrdinalIgnoreCase);
        }

        // Changing values

        public void PutString(object vtColumn, string bstrValue)
        {
            FieldDef field = Field(vtColumn);
            object value = null;
            if (!string.IsNullOrEmpty(bstrValue))
            {
                switch (field.Type)
                {
                    case FieldTypeEnum.SEFT_FixedLengthText:
                    case FieldTypeEnum.SEFT_VariableLengthText:
                        value = bstrValue;
                        break;
                    case FieldTypeEnum.SEFT_MultiEntry:
                        value = new List<string> { bstrValue };
                        break;
                    case FieldTypeEnum.SEFT_Date:
                        FuzzyDateText.Parse(bstrValue, "MM/DD/YYYY", "0", null, null, 0, out int month, out int day, out int year);
                        value = new DateParts { Year = year, Month = month, Day = day };
                        break;
                    default:
                        try
                        {
                            value = Values.FromStorage(field.Type, bstrValue);
                        }
                        catch (FormatException e)
                        {
                            throw new COMException(e.Message, FuzzyDateText.FormatError);
                        }
                        break;
                }
            }
            Put(field, value);
        }

        public void PutLong(object vtColumn, int lValue) => PutNumber(vtColumn, lValue);
        public void PutDouble(object vtColumn, double dblValue) => PutNumber(vtColumn, dblValue);
        public void PutCurrency(object vtColumn, decimal cyValue) => PutNumber(vtColumn, cyValue);

        private void PutNumber(object vtColumn, object number)
        {
            FieldDef field = Field(vtColumn);
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (field.Type)
            {
                case FieldTypeEnum.SEFT_Int32:
                    Put(field, Convert.ToInt32(number, inv));
                    break;
                case FieldTypeEnum.SEFT_Real:
                case FieldTypeEnum.SEFT_Double:
                    Put(field, Convert.ToDouble(number, inv));
                    break;
                case FieldTypeEnum.SEFT_Currency:
                    Put(field, Convert.ToDecimal(number, inv));
                    break;
                default:
                    PutString(vtColumn, Convert.ToString(number, inv));
                    break;
            }
        }

        public void PutFuzzyDate(object vtColumn, IFuzzyDate pdtValue)
        {
            FieldDef field = Field(vtColumn);
            Put(field, pdtValue == null ? null : new DateParts { Year = pdtValue.Year, Month = pdtValue.Month, Day = pdtValue.Day });
        }

        public void PutFuzzyTime(object vtColumn, IFuzzyTime ptmValue)
        {
            FieldDef field = Field(vtColumn);
            Put(field, ptmValue == null ? null : new TimeParts { Hour = ptmValue.Hour, Minute = ptmValue.Minute, Second = ptmValue.Second });
        }

        public void PutTimestamp(object vtColumn, DateTime dtValue)
        {
            FieldDef field = Field(vtColumn);
            object value = field.Type == FieldTypeEnum.SEFT_Date ? new DateParts { Year = dtValue.Year, Month = dtValue.Month, Day = dtValue.Day } : (object)dtValue;
            Put(field, value);
        }

        public void PutComplexValue(object vtColumn, IComplexValue pValue)
        {
            FieldDef field = Field(vtColumn);
            IStringCollection entries = pValue as IStringCollection;
            if (field.Type != FieldTypeEnum.SEFT_MultiEntry || (pValue != null && entries == null))
            {
                throw new COMException("The column " + field.Name + " takes no multi-entry value.");
            }
            List<string> list = new List<string>();
            for (int i = 0; entries != null && i < entries.Count; i++)
            {
                if (!string.IsNullOrEmpty(entries[i]))
                {
                    list.Add(entries[i]);
                }
            }
            Put(field, list.Count > 0 ? list : null);
        }

        public void PutNull(object vtColumn) => Put(Field(vtColumn), null);

        private void Put(FieldDef field, object value)
        {
            if (m_ReadOnly || field.IsReadOnly)
            {
                throw new COMException("The column " + field.Name + " is read-only.");
            }
            Dictionary<string, object> values;
            if (m_NewRow != null)
            {
                values = m_NewRow.Values;
            }
            else
            {
                if (m_EditRow != CurrentRow || m_Edit == null)
                {
                    LockCurrentRow();
                }
                values = m_Edit;
            }
            if (value == null)
            {
                values.Remove(field.Name);
            }
            else
            {
                values[field.Name] = value;
            }
        }

        public bool IsRowModified => m_Table.Fields.Any(f => get_IsFieldChanged(f.Name));

        public bool get_IsFieldChanged(object vtColumnName)
        {
            if (m_Edit == null || m_EditRow != CurrentRow)
            {
                return false;
            }
            string name = Field(vtColumnName).Name;
            m_Edit.TryGetValue(name, out object edited);
            m_EditRow.Values.TryGetValue(name, out object stored);
            return Values.ToStorage(edited ?? string.Empty) != Values.ToStorage(stored ?? string.Empty);
        }

        // Locking and writing

        public bool AutoLockCurrentRow { get; set; } = true;
        public int LockTimeout { get; set; }
        public bool IsCurrentRowLocked => m_LockKey != null && m_LockKey == LockKey(CurrentRow);
        public bool IsCurrentRowDeleted => false;

        private string LockKey(TableRow row) => m_Table.FilePath.ToLowerInvariant() + "|" + row.Id.ToString(CultureInfo.InvariantCulture);

        public void LockCurrentRow()
        {
            TableRow row = CurrentRow;
            string key = LockKey(row);
            lock (s_Locks)
            {
                if (s_Locks.TryGetValue(key, out WeakReference owner) && owner.Target is TypedRecordSet holder && holder != this)
                {
                    throw new COMException("Error in CSETypedRecordSet::LockCurrentRow: Row lock failed");
                }
                ReleaseLock();
                s_Locks[key] = new WeakReference(this);
                m_LockKey = key;
            }
            m_EditRow = row;
            m_Edit = TableRow.Copy(row.Values);
        }

        public void UnlockCurrentRow() => CancelUpdate();

        public void CancelUpdate()
        {
            m_Edit = null;
            m_EditRow = null;
            ReleaseLock();
        }

        private void ReleaseLock()
        {
            lock (s_Locks)
            {
                if (m_LockKey != null && s_Locks.TryGetValue(m_LockKey, out WeakReference owner) && owner.Target == this)
                {
                    s_Locks.Remove(m_LockKey);
                }
                m_LockKey = null;
            }
        }

        // Writes the changes of the current row to the table file.
        public void Update()
        {
            if (m_Edit == null || m_EditRow != CurrentRow)
            {
                return;
            }
            TableRow row = m_EditRow;
            Dictionary<string, object> values = m_Edit;
            m_Database.ChangeTable(m_Table.Name, table =>
            {
                TableRow stored = table.Row(row.Id);
                if (stored == null)
                {
                    throw new COMException("The row has been deleted.");
                }
                CheckUnique(table, row.Id, values);
                KeepOtherUsersFolders(stored, values);
                stored.Values = TableRow.Copy(values);
            });
            row.Values = values;
            CancelUpdate();
        }

        // A user sees only his own personal folders: the PrsnlFld written keeps the stored entries of the personal
        // folders (_folders #type 0, named by their path of #parent folders) that another user (#creator) made.
        private void KeepOtherUsersFolders(TableRow stored, Dictionary<string, object> values)
        {
            TableData folders = stored.Values.TryGetValue("PrsnlFld", out object old) ? m_Database.LoadTable("_folders") : null;
            if (folders == null)
            {
                return;
            }
            string Text(TableRow r, string column) => r.Values.TryGetValue(column, out object v) ? Values.ToStorage(v) : string.Empty;
            string Path(TableRow f)
            {
                TableRow parent = folders.Rows.FirstOrDefault(r => Text(f, "#parent").Length > 0 && Text(r, "#uuid") == Text(f, "#parent"));
                return (parent == null ? string.Empty : Path(parent) + "-") + Text(f, "folder");
            }
            ILookup<string, string> owners = folders.Rows.Where(f => Text(f, "#type") == "0").ToLookup(Path, f => Text(f, "#creator"), StringComparer.OrdinalIgnoreCase);
            List<string> kept = ((List<string>)old).Where(e => owners[e].Any() && !owners[e].Contains(m_Database.UserName, StringComparer.OrdinalIgnoreCase)).ToList();
            if (kept.Count > 0)
            {
                values["PrsnlFld"] = (values.TryGetValue("PrsnlFld", out object now) ? (List<string>)now : new List<string>()).Union(kept).ToList();
            }
        }

        private static void CheckUnique(TableData table, int id, Dictionary<string, object> values)
        {
            foreach (FieldDef field in table.Fields.Where(f => f.IsUnique))
            {
                if (!values.TryGetValue(field.Name, out object value) || value == null)
                {
                    continue;
                }
                string text = Values.ToStorage(value);
                if (table.Rows.Any(r => r.Id != id && r.Values.TryGetValue(field.Name, out object other) &&
                    string.Equals(Values.ToStorage(other), text, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new COMException("The value \"" + text + "\" of the unique column " + field.Name + " is already in use.", UniqueError);
                }
            }
        }

        public bool IsNewRow => m_NewRow != null;

        public void AddNew()
        {
            CancelUpdate();
            m_NewRow = new TableRow();
        }

        public void CommitNewRow()
        {
            TableRow row = m_NewRow;
            if (row == null)
            {
                return;
            }
            m_Database.ChangeTable(m_Table.Name, table =>
            {
                CheckUnique(table, 0, row.Values);
                row.Id = table.NextId;
                TableRow stored = new TableRow { Id = row.Id, Values = TableRow.Copy(row.Values) };
                table.Rows.Add(stored);
            });
            m_NewRow = null;
            m_Found.Add(row);
            m_Rows.Add(new RowView { Row = row });
            m_Index = m_Rows.Count - 1;
        }

        public void CancelNewRow() => m_NewRow = null;

        public void DeleteCurrentRow()
        {
            TableRow row = CurrentRow;
            m_Database.ChangeTable(m_Table.Name, table => table.Rows.RemoveAll(r => r.Id == row.Id));
            CancelUpdate();
            int before = m_Rows.Take(m_Index).Count(v => v.Row == row);
            m_Rows.RemoveAll(v => v.Row == row);
            m_Found.Remove(row);
            m_Index -= before;
        }

        // Hot facts of the current row, written to the table file.
        internal void SetHotFact(string user, bool hotFact)
        {
            TableRow row = CurrentRow;
            m_Database.ChangeTable(m_Table.Name, table =>
            {
                TableRow stored = table.Row(row.Id);
                stored.HotFacts.RemoveAll(u => string.Equals(u, user, StringComparison.OrdinalIgnoreCase));
                if (hotFact)
                {
                    stored.HotFacts.Add(user);
                }
                row.HotFacts = new List<string>(stored.HotFacts);
            });
        }

        public void Close() => CancelUpdate();

        // Marks and sorting

        public IMarkSet MarkSet { get; set; }
        public MarkModeEnum MarkMode { get; set; }

        public void Reset()
        {
            MarkSet = null;
            MarkMode = MarkModeEnum.MM_All;
        }

        internal IEnumerable<TableRow> FoundRows => m_Found;

        // Keeps the rows the predicate accepts, sorted by the orders (a family record finder's result).
        internal void KeepRows(Predicate<TableRow> keep, ISortOrderCollection sort)
        {
            m_Found.RemoveAll(row => !keep(row));
            Sort(sort);
        }

        public ISortOrderCollection OriginalSort { get; }
        public ISortOrderCollection CurrentSort { get; private set; }

        public void Sort(ISortOrderCollection pSort)
        {
            m_Rows = Search.Sort(m_Table, m_Found, Search.Orders(pSort));
            CurrentSort = pSort;
            MoveFirst();
        }

        public void RevertToOriginalSort() => Sort(OriginalSort);

        public IRecordSetField PrimaryKeyColumn => throw new NotImplementedException("TypedRecordSet.PrimaryKeyColumn");
        public object PrimaryKeyValue => throw new NotImplementedException("TypedRecordSet.PrimaryKeyValue");
        public IRecordSetField DBTimestampColumn => throw new NotImplementedException("TypedRecordSet.DBTimestampColumn");
        public object DBTimestampValue => throw new NotImplementedException("TypedRecordSet.DBTimestampValue");
    }

    /// <summary>A column of a record set.</summary>
    internal class RecordSetField : IRecordSetField
    {
        private readonly FieldDef m_Field;
        private readonly bool m_ReadOnly;

        public RecordSetField(FieldDef field, bool readOnly)
        {
            m_Field = field;
            m_ReadOnly = readOnly;
        }

        public string Name => m_Field.Name;
        public FieldTypeEnum Type => m_Field.Type;
        public int DefinedSize => m_Field.Size;
        public bool IsNullable => m_Field.IsNullable;
        public bool IsReadOnly => m_ReadOnly || m_Field.IsReadOnly;
    }

    /// <summary>The columns of a record set, by 0-based index or by name in any case.</summary>
    internal class RecordSetFieldCollection : IRecordSetFieldCollection
    {
        private readonly List<IRecordSetField> m_Fields;

        public RecordSetFieldCollection(List<IRecordSetField> fields)
        {
            m_Fields = fields;
        }

        public int Count => m_Fields.Count;
        public IRecordSetField this[string bstrName] => Find(bstrName);
        public IRecordSetField get_ItemByVariant(object vtItem) => Find(vtItem);
        public IRecordSetField get_Item(int inIndex) => m_Fields[inIndex];
        public bool ItemExists(object vtItem) => Lookup(vtItem) != null;
        public IEnumerator GetEnumerator() => m_Fields.GetEnumerator();

        private IRecordSetField Lookup(object vtItem)
        {
            if (vtItem is int index)
            {
                return index >= 0 && index < m_Fields.Count ? m_Fields[index] : null;
            }
            string name = Convert.ToString(vtItem, CultureInfo.InvariantCulture);
            return m_Fields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private IRecordSetField Find(object vtItem)
        {
            IRecordSetField field = Lookup(vtItem);
            if (field == null)
            {
                throw new COMException("The record set has no column " + vtItem + ".");
            }
            return field;
        }
    }
}
