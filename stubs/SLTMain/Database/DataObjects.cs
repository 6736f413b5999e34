// Stand-in for the SLTMain COM library (the case server): the SLTDATA data objects of a database that the business
// logic obtains from IDataObjectFactory.GetDataObject: schema reader and table definitions, query handler, hot-fact
// manager, record-set factory, mark-set builder and mark sets, form descriptions, tally provider, permission reader,
// family record finder and fuzzy vocabulary (the OCR, e-doc and image managers are in Documents.cs).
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
    /// <summary>Creates the data objects of a database for one table.</summary>
    internal class DataObjectFactory : IDataObjectFactory
    {
        private readonly DataSource m_Database;
        private readonly string m_TableName;

        public DataObjectFactory(DataSource database, string tableName)
        {
            m_Database = database;
            m_TableName = tableName;
        }

        public ISchemaReader GetSchemaReader() => new SchemaReader(m_Database);
        public IQueryHandler GetQueryHandler() => new QueryHandler(m_Database);

        public object GetDataObject(ObjectTypeEnum eType)
        {
            switch (eType)
            {
                case ObjectTypeEnum.OT_QueryHandler:
                    return new QueryHandler(m_Database);
                case ObjectTypeEnum.OT_SchemaReader:
                    return new SchemaReader(m_Database);
                case ObjectTypeEnum.OT_HotFactManager:
                    return new HotFactManager(m_Database);
                case ObjectTypeEnum.OT_RecordSetFactory:
                    return new RecordSetFactory(m_Database);
                case ObjectTypeEnum.OT_MarkSetBuilder:
                    return new MarkSetBuilder();
                case ObjectTypeEnum.OT_FormDescriptionProvider:
                    return new FormDescriptionProvider(m_Database);
                case ObjectTypeEnum.OT_TallyProvider:
                    return new TallyProvider(m_Database, m_TableName);
                case ObjectTypeEnum.OT_PermissionReader:
                    return new PermissionReader(m_Database);
                case ObjectTypeEnum.OT_FamilyRecordFinderFactory:
                    return new FamilyRecordFinderFactory(m_Database);
                case ObjectTypeEnum.OT_FuzzyVocabProviderFactory:
                    return new FuzzyVocabProviderFactory(m_Database);
                case ObjectTypeEnum.OT_OCRManager:
                    return new OcrManager(m_Database);
                case ObjectTypeEnum.OT_EDocManager:
                    return new EDocManager(m_Database);
                case ObjectTypeEnum.OT_ImageManager:
                    return new ImageManager(m_Database, m_TableName);
                default:
                    throw new NotImplementedException("DataObjectFactory.GetDataObject(" + eType + ")");
            }
        }
    }

    /// <summary>Tables, their columns and row counts (the business logic also takes it as the system-information reader).</summary>
    internal class SchemaReader : ISchemaReader, IDBSysInfoReader
    {
        private readonly DataSource m_Database;

        public SchemaReader(DataSource database)
        {
            m_Database = database;
        }

        // Null if the database has no such table.
        public ITableDef GetTableDef(string bstrTableName, bool bIncludeVirtual)
        {
            TableData table = m_Database.LoadTable(bstrTableName);
            return table == null ? null : new TableDef(table);
        }

        public int GetTableRowCount(string bstrTableName, bool bApproximate) => Table(bstrTableName).Rows.Count;
        public bool TableExists(string bstrTableName) => m_Database.LoadTable(bstrTableName) != null;
        public bool TableHasField(string bstrTableName, string bstrFieldName) => m_Database.LoadTable(bstrTableName)?.Field(bstrFieldName) != null;

        private TableData Table(string name)
        {
            TableData table = m_Database.LoadTable(name);
            if (table == null)
            {
                throw new COMException("The database has no table " + name + ".");
            }
            return table;
        }
    }

    /// <summary>The definition of a table: its name and columns.</summary>
    internal class TableDef : DefaultTableDef
    {
        private readonly TableData m_Table;

        public TableDef(TableData table)
        {
            m_Table = table;
            Fields = new DBFieldCollection(table.Fields.Select(f => (IDBField)new DBField(f)).ToList());
        }

        public int NumFields => m_Table.Fields.Count;
        public IDBFieldCollection Fields { get; }
        public string LogicalTableName => m_Table.Name;
        public string PhysicalTableName => m_Table.Name;
        public IDBField PrimaryKeyColumn => throw new NotImplementedException("TableDef.PrimaryKeyColumn");
        public IVirtualColumnCollection this[TableDefVirtualColumnEnum eColumnSet] => throw new NotImplementedException("TableDef.VirtualColumns");
    }

    internal class DBField : IDBField
    {
        private readonly FieldDef m_Field;

        public DBField(FieldDef field)
        {
            m_Field = field;
        }

        public string Name => m_Field.Name;
        public FieldTypeEnum Type => m_Field.Type;
        public bool IsIndexed => m_Field.IsIndexed;
        public bool IsSystemField => m_Field.IsSystem;
        public bool IsUnique => m_Field.IsUnique;
    }

    /// <summary>The columns of a table definition, by 0-based index or by name in any case (null if none).</summary>
    internal class DBFieldCollection : IDBFieldCollection
    {
        private readonly List<IDBField> m_Fields;

        public DBFieldCollection(List<IDBField> fields)
        {
            m_Fields = fields;
        }

        public int Count => m_Fields.Count;
        public IDBField get_Item(int inIndex) => m_Fields[inIndex];
        public IDBField get_NamedItem(string bstrName) => m_Fields.FirstOrDefault(f => string.Equals(f.Name, bstrName, StringComparison.OrdinalIgnoreCase));
        public bool ItemExists(object vtItem)
            => vtItem is int i ? i >= 0 && i < m_Fields.Count : get_NamedItem(Convert.ToString(vtItem, CultureInfo.InvariantCulture)) != null;
        public IEnumerator GetEnumerator() => m_Fields.GetEnumerator();
    }

    /// <summary>Runs queries into record sets.</summary>
    internal class QueryHandler : IQueryHandler
    {
        private readonly DataSource m_Database;

        public QueryHandler(DataSource database)
        {
            m_Database = database;
        }

        public int QueryTimeout { get; set; }

        public ITypedRecordSet ExecuteQuery(IQuery pQuery)
        {
            TableData table = m_Database.LoadTable(pQuery.TableName);
            if (table == null)
            {
                throw new COMException("The database has no table " + pQuery.TableName + ".");
            }
            return new TypedRecordSet(m_Database, table, pQuery);
        }

        public int ExecuteCount(IQuery pQuery) => ExecuteQuery(pQuery).RecordCount;
        public void CancelQuery(uint dwQueryID) => throw new NotImplementedException("QueryHandler.CancelQuery");
        public void TestQuery(IQuery pQuery) => throw new NotImplementedException("QueryHandler.TestQuery");
    }

    /// <summary>Hot facts: the users who flagged a row, kept with the row in the table file.</summary>
    internal class HotFactManager : IHotFactManager
    {
        private readonly DataSource m_Database;

        public HotFactManager(DataSource database)
        {
            m_Database = database;
        }

        public bool IsTableHotFactable(string bstrTableName) => m_Database.LoadTable(bstrTableName)?.IsHotFactable == true;

        public bool IsRowHotFactedByCurrentUser(ITypedRecordSet pRecordSet)
        {
            return TypedRecordSet.IsHotFactedBy(((TypedRecordSet)pRecordSet).CurrentRow, m_Database.UserName);
        }

        public void SetHotFactForRow(ITypedRecordSet pRecordSet, bool bHotFact)
        {
            if (string.IsNullOrEmpty(m_Database.UserName))
            {
                throw new COMException("No user is set on the database: hot facts belong to a user.");
            }
            ((TypedRecordSet)pRecordSet).SetHotFact(m_Database.UserName, bHotFact);
        }
    }

    /// <summary>Gives record sets that add rows to a table.</summary>
    internal class RecordSetFactory : IRecordSetFactory
    {
        private readonly DataSource m_Database;

        public RecordSetFactory(DataSource database)
        {
            m_Database = database;
        }

        public IAddableRecordSet GetAddableRecordSet(string bstrTableName)
        {
            TableData table = m_Database.LoadTable(bstrTableName);
            if (table == null)
            {
                throw new COMException("The database has no table " + bstrTableName + ".");
            }
            return new TypedRecordSet(m_Database, table, null);
        }

        public IVirtualRowRecordSet GetIVirtualRowRecordSet(string bstrTableName)
            => throw new NotImplementedException("RecordSetFactory.GetIVirtualRowRecordSet");
    }

    internal class MarkSetBuilder : IMarkSetBuilder
    {
        public bool IsTableMarkable(string strTableName) => true;
        public IMarkSet GetNewMarkSet(string strTableName) => new MarkSet(strTableName);
        public IMarkSet InvertMarks(IMarkSet pInputMarks) => throw new NotImplementedException("MarkSetBuilder.InvertMarks");
    }

    /// <summary>Marked rows of a table, by row id; lives as long as its holder keeps it.</summary>
    internal class MarkSet : IMarkSet
    {
        private readonly HashSet<int> m_Marked = new HashSet<int>();

        public MarkSet(string table)
        {
            SourceTable = table;
        }

        public string SourceTable { get; }
        public bool AnyMarked => m_Marked.Count > 0;
        public bool this[ITypedRecordSet pRS] => IsMarked(Row(pRS).Id);
        public void Count(ref int lNumMarks) => lNumMarks = m_Marked.Count;
        public void RemoveAll() => m_Marked.Clear();
        public void SetMarkForRow(ITypedRecordSet pRS, bool bMark) => Set(Row(pRS).Id, bMark);
        public void ToggleMarkForRow(ITypedRecordSet pRS) => Set(Row(pRS).Id, !IsMarked(Row(pRS).Id));

        public void SetMarksForAllRows(ITypedRecordSet pRS, bool bMarked)
        {
            foreach (TableRow row in ((TypedRecordSet)pRS).FoundRows)
            {
                Set(row.Id, bMarked);
            }
        }

        public void ToggleMarksForAllRows(ITypedRecordSet pRS)
        {
            foreach (TableRow row in ((TypedRecordSet)pRS).FoundRows)
            {
                Set(row.Id, !IsMarked(row.Id));
            }
        }

        internal bool IsMarked(int id) => m_Marked.Contains(id);

        private void Set(int id, bool mark)
        {
            if (mark)
            {
                m_Marked.Add(id);
            }
            else
            {
                m_Marked.Remove(id);
            }
        }

        private static TableRow Row(ITypedRecordSet pRS) => ((TypedRecordSet)pRS).CurrentRow;
    }

    /// <summary>The forms of the database (Forms.xml) and the meta columns of its tables.</summary>
    internal class FormDescriptionProvider : IFormDescriptionProvider
    {
        private readonly DataSource m_Database;

        public FormDescriptionProvider(DataSource database)
        {
            m_Database = database;
        }

        // Null if there is no such form.
        public IFormDescription GetFormDescription(string bstrFormName)
        {
            FormDef form = m_Database.Forms().FirstOrDefault(f => string.Equals(f.Name, bstrFormName, StringComparison.OrdinalIgnoreCase));
            return form == null ? null : new FormDescription(form);
        }

        public ITableFieldCollection get_TableFieldCollection(string bstrTableName)
        {
            TableData table = m_Database.LoadTable(bstrTableName);
            return table == null ? null : new TableFieldCollection(table);
        }
    }

    /// <summary>The meta columns of a table (begdoc, issues, date ...); empty where the table has none.</summary>
    internal class TableFieldCollection : ITableFieldCollection
    {
        private readonly TableData m_Table;

        public TableFieldCollection(TableData table)
        {
            m_Table = table;
        }

        public string this[FormDescriptionMetaColumnEnum MetaColumn] => m_Table.MetaColumns.TryGetValue(MetaColumn, out string field) ? field : string.Empty;
        public IStringCollection get_ColumnsOfType(FormFieldPropertyEnum fieldProp)
            => throw new NotImplementedException("TableFieldCollection.get_ColumnsOfType");
    }

    internal class FormDescription : IFormDescription
    {
        private readonly FormDef m_Form;

        public FormDescription(FormDef form)
        {
            m_Form = form;
            Fields = new FormFieldCollection(form.Fields.Select(f => new FormField(f)).ToList());
        }

        public IFormFieldCollection Fields { get; }

        public ILookupDescriptions get_Lookups(IFormField pField)
        {
            FormFieldDef field = ((FormField)pField).Definition;
            return new LookupDescriptions(field.Lookups.Select(l => (ILookupDescription)new LookupDescription(l)).ToList());
        }
    }

    /// <summary>The fields of a form in order, by 0-based index or by name in any case.</summary>
    internal class FormFieldCollection : IFormFieldCollection
    {
        private readonly List<FormField> m_Fields;

        public FormFieldCollection(List<FormField> fields)
        {
            m_Fields = fields;
        }

        public int Count => m_Fields.Count;
        public IFormField this[string bstrName] => get_NamedItem(bstrName);
        public IFormField get_Item(int lIndex) => m_Fields[lIndex];
        public IFormField get_NamedItem(string bstrName) => m_Fields.FirstOrDefault(f => string.Equals(f.Name, bstrName, StringComparison.OrdinalIgnoreCase));
        public bool ItemExists(string bstrName) => get_NamedItem(bstrName) != null;
    }

    internal class FormField : IFormField
    {
        public FormField(FormFieldDef definition)
        {
            Definition = definition;
        }

        internal FormFieldDef Definition { get; }
        public string Name => Definition.Name;
        public bool get_Property(FormFieldPropertyEnum eProperty) => Definition.Properties.Contains(eProperty);
    }

    internal class LookupDescriptions : ILookupDescriptions
    {
        private readonly List<ILookupDescription> m_Lookups;

        public LookupDescriptions(List<ILookupDescription> lookups)
        {
            m_Lookups = lookups;
        }

        public int Count => m_Lookups.Count;
        public ILookupDescription this[int lIndex] => m_Lookups[lIndex];
        public ILookupDescription get_LookupDescription(int lIndex) => m_Lookups[lIndex];
    }

    /// <summary>A lookup table of a form field: the table, the column it fills, its shortcut (key) and value columns.</summary>
    internal class LookupDescription : ILookupDescription
    {
        private readonly LookupDef m_Lookup;

        public LookupDescription(LookupDef lookup)
        {
            m_Lookup = lookup;
        }

        public string LookupTable => m_Lookup.Table;
        public string Column => m_Lookup.Column;
        public string Key => m_Lookup.Key;
        public string Value => m_Lookup.Value;
    }

    /// <summary>Counts the rows of a query (or a table) by the values of a column, or by date.</summary>
    internal class TallyProvider : ITallyProvider
    {
        private readonly DataSource m_Database;
        private readonly string m_TableName;

        public TallyProvider(DataSource database, string tableName)
        {
            m_Database = database;
            m_TableName = tableName;
        }

        public ITallyResults TallyQueryByField(IQuery pQuery, ITallyField pField, TallyOptionEnum eOptions)
            => Tally(pQuery, pQuery?.TableName ?? m_TableName, pField, null);

        // Dates keep the parts in the bitmask (SDT_None, SDT_All: all); the others count as unknown.
        public ITallyResults TallyQueryByDate(IQuery pQuery, ITallyField pField, DateTallyEnum eDateComponentBitmask, TallyOptionEnum eOptions)
            => Tally(pQuery, pQuery?.TableName ?? m_TableName, pField, eDateComponentBitmask);

        public ITallyResults TallyTableByField(string strTableName, ITallyField pField, TallyOptionEnum eOptions)
            => Tally(null, strTableName, pField, null);

        public ITallyResults TallyTableByDate(string strTableName, ITallyField pField, DateTallyEnum eDateComponentBitmask, TallyOptionEnum eOptions)
            => Tally(null, strTableName, pField, eDateComponentBitmask);

        private ITallyResults Tally(IQuery query, string tableName, ITallyField tallyField, DateTallyEnum? dateParts)
        {
            TableData table = m_Database.LoadTable(tableName);
            FieldDef field = table?.Field(tallyField.FieldName);
            if (field == null)
            {
                throw new COMException("The table " + tableName + " has no column " + tallyField.FieldName + ".");
            }
            IEnumerable<TableRow> rows = Search.Execute(table, query, m_Database.UserName).Select(v => v.Row).Distinct();
            Dictionary<string, KeyValuePair<object, int>> counts = new Dictionary<string, KeyValuePair<object, int>>();
            foreach (TableRow row in rows)
            {
                row.Values.TryGetValue(field.Name, out object value);
                IEnumerable<object> values = value is List<string> entries ? entries.Cast<object>() : new[] { value };
                foreach (object item in values)
                {
                    object key = item is DateParts date && dateParts.HasValue ? Masked(date, dateParts.Value) : item;
                    string text = key == null ? string.Empty : Values.ToStorage(key);
                    counts.TryGetValue(text, out KeyValuePair<object, int> entry);
                    counts[text] = new KeyValuePair<object, int>(key, entry.Value + 1);
                }
            }
            Search.ValueComparer comparer = new Search.ValueComparer();
            return new TallyResults(counts.Values.OrderBy(e => e.Key, comparer).ToList());
        }

        private static DateParts Masked(DateParts date, DateTallyEnum mask)
        {
            if (mask == DateTallyEnum.SDT_None || mask == DateTallyEnum.SDT_All)
            {
                return date;
            }
            return new DateParts
            {
                Year = (mask & DateTallyEnum.SDT_Year) != 0 ? date.Year : 0,
                Month = (mask & DateTallyEnum.SDT_Month) != 0 ? date.Month : 0,
                Day = (mask & DateTallyEnum.SDT_Day) != 0 ? date.Day : 0
            };
        }
    }

    /// <summary>The values counted and their counts, in value order; dates print with the configured display format.</summary>
    internal class TallyResults : ITallyResults, IDateFormatterConfig
    {
        private readonly List<KeyValuePair<object, int>> m_Items;

        public TallyResults(List<KeyValuePair<object, int>> items)
        {
            m_Items = items;
        }

        public string DisplayFormat { get; set; } = "MM/DD/YYYY";
        public string FuzzyNumericReplacement { get; set; } = "0";
        public string FuzzyShortMonthReplacement { get; set; } = "Fuz";
        public string FuzzyLongMonthReplacement { get; set; } = "Fuzzy";

        public int Count => m_Items.Count;

        public void GetItem(int lIndex, out string strItem, out int lCount)
        {
            object value = m_Items[lIndex].Key;
            lCount = m_Items[lIndex].Value;
            if (value is DateParts date)
            {
                strItem = FuzzyDateText.Format(date.Month, date.Day, date.Year, DisplayFormat, FuzzyNumericReplacement,
                    FuzzyShortMonthReplacement, FuzzyLongMonthReplacement);
            }
            else
            {
                strItem = value == null ? string.Empty : Values.ToStorage(value);
            }
        }
    }

    /// <summary>Field permissions: each column's permission attribute in the table file (read-write if none).</summary>
    internal class PermissionReader : IPermissionReader
    {
        private readonly DataSource m_Database;

        public PermissionReader(DataSource database)
        {
            m_Database = database;
        }

        public IFieldPermissionContainer GetFieldPermissions(string strTable) => new FieldPermissions(m_Database.LoadTable(strTable));
        public ITablePermissionContainer GetTablePermissions() => throw new NotImplementedException("PermissionReader.GetTablePermissions");
    }

    internal class FieldPermissions : IFieldPermissionContainer
    {
        private readonly TableData m_Table;

        public FieldPermissions(TableData table)
        {
            m_Table = table;
        }

        public FieldPermissionEnum get_Permission(string bstrFieldName)
        {
            FieldDef field = m_Table?.Field(bstrFieldName);
            return field == null ? FieldPermissionEnum.SFP_Unknown : field.Permission;
        }
    }

    /// <summary>Family record finders for the tables that have begdoc, parent-id and attachment meta columns.</summary>
    internal class FamilyRecordFinderFactory : IFamilyRecordFinderFactory1
    {
        private readonly DataSource m_Database;

        public FamilyRecordFinderFactory(DataSource database)
        {
            m_Database = database;
        }

        public bool TableSupportsFamilyRecords(string strTable)
        {
            TableData table = m_Database.LoadTable(strTable);
            return table != null && FamilyRecordFinder.MetaColumns.All(m => table.MetaColumns.ContainsKey(m));
        }

        public IFamilyRecordFinder GetFamilyRecordFinder(string strTable) => new FamilyRecordFinder(m_Database, strTable);
        public IFamilyRecordFinder1 GetFamilyRecordFinder_2(string strTable) => new FamilyRecordFinder(m_Database, strTable);
    }

    /// <summary>
    /// Families of rows: a row's parent is the row whose begdoc its parent-id column holds, its children the rows whose
    /// begdocs its attachment column lists. A row's family starts from the row, its parent or its ultimate parent
    /// (AncestorBehavior) and takes the children of that row down MaximumSearchDepth generations (-1: all).
    /// </summary>
    internal class FamilyRecordFinder : IFamilyRecordFinder1
    {
        internal static readonly FormDescriptionMetaColumnEnum[] MetaColumns =
        {
            FormDescriptionMetaColumnEnum.FDMCE_BegDoc, FormDescriptionMetaColumnEnum.FDMCE_ParentID, FormDescriptionMetaColumnEnum.FDMCE_DocAttach
        };

        private readonly DataSource m_Database;

        public FamilyRecordFinder(DataSource database, string table)
        {
            m_Database = database;
            SourceTable = table;
        }

        public string SourceTable { get; }
        public AncestorBehaviorEnum AncestorBehavior { get; set; } = AncestorBehaviorEnum.AB_StartFromSelf;
        public int MaximumSearchDepth { get; set; } = -1;

        public void FindFamilyRecordsForRecordSet(ITypedRecordSet pSourceRS, out ITypedRecordSet ppResultRS, out IMarkSet ppMarkedRows)
        {
            TypedRecordSet source = (TypedRecordSet)pSourceRS;
            Find(source, source.FoundRows, out ppResultRS, out ppMarkedRows);
        }

        // The families of the source's rows that are in the mark set (MST_RecordsInMarkset) or not in it.
        public void FindFamilyRecordsForMarkedRS(ITypedRecordSet pSourceRS, IDataObjectFactory pDataObjectFactory, string bstrTableName,
            IMarkSet pMarkSet, MarksetSearchTypeEnum eSearchType, string bstrSortString, out ITypedRecordSet ppResultRS, out IMarkSet ppMarkedRows)
        {
            TypedRecordSet source = (TypedRecordSet)pSourceRS;
            MarkSet marks = (MarkSet)pMarkSet;
            bool inMarks = eSearchType == MarksetSearchTypeEnum.MST_RecordsInMarkset;
            Find(source, source.FoundRows.Where(row => marks.IsMarked(row.Id) == inMarks), out ppResultRS, out ppMarkedRows);
        }

        // The rows of the families in the source's sort order, all of them marked.
        private void Find(TypedRecordSet source, IEnumerable<TableRow> seeds, out ITypedRecordSet result, out IMarkSet marked)
        {
            TableData table = m_Database.LoadTable(SourceTable);
            string begDoc = table.MetaColumns[FormDescriptionMetaColumnEnum.FDMCE_BegDoc];
            string parentId = table.MetaColumns[FormDescriptionMetaColumnEnum.FDMCE_ParentID];
            string attachIds = table.MetaColumns[FormDescriptionMetaColumnEnum.FDMCE_DocAttach];
            Dictionary<string, TableRow> byDocId = new Dictionary<string, TableRow>(StringComparer.OrdinalIgnoreCase);
            foreach (TableRow row in table.Rows)
            {
                string docId = Entries(row, begDoc).FirstOrDefault();
                if (docId != null && !byDocId.ContainsKey(docId))
                {
                    byDocId[docId] = row;
                }
            }
            Func<TableRow, TableRow> parent = row => Entries(row, parentId).Select(id => byDocId.TryGetValue(id, out TableRow p) ? p : null)
                .FirstOrDefault(p => p != null);

            HashSet<int> family = new HashSet<int>();
            foreach (TableRow seed in seeds)
            {
                TableRow start = table.Row(seed.Id);
                if (start == null)
                {
                    continue;
                }
                family.Add(start.Id);
                for (int up = 0; AncestorBehavior != AncestorBehaviorEnum.AB_StartFromSelf && parent(start) != null && up < table.Rows.Count; up++)
                {
                    start = parent(start);
                    family.Add(start.Id);
                    if (AncestorBehavior == AncestorBehaviorEnum.AB_StartFromParent)
                    {
                        break;
                    }
                }
                List<TableRow> generation = new List<TableRow> { start };
                HashSet<int> reached = new HashSet<int> { start.Id };
                for (int depth = 0; generation.Count > 0 && (MaximumSearchDepth < 0 || depth < MaximumSearchDepth); depth++)
                {
                    generation = generation.SelectMany(row => Entries(row, attachIds))
                        .Select(id => byDocId.TryGetValue(id, out TableRow child) ? child : null)
                        .Where(child => child != null && reached.Add(child.Id)).ToList();
                }
                family.UnionWith(reached);
            }

            TypedRecordSet rows = new TypedRecordSet(m_Database, table, null);
            rows.KeepRows(row => family.Contains(row.Id), source.CurrentSort);
            MarkSet marks = new MarkSet(table.Name);
            marks.SetMarksForAllRows(rows, true);
            result = rows;
            marked = marks;
        }

        // The entries of a column (one for a single value, none for null) in their stored text form.
        private static IEnumerable<string> Entries(TableRow row, string column)
        {
            row.Values.TryGetValue(column, out object value);
            return value is List<string> entries ? entries : value == null ? new string[0] : new[] { Values.ToStorage(value) };
        }

        public void FindFamilyRecords(out ITypedRecordSet ppResultRS, out IMarkSet ppMarkedRows)
            => throw new NotImplementedException("FamilyRecordFinder.FindFamilyRecords");
        public void ValidateRelationships(ILog pLog, out IFamilyRecordValidation ppResults)
            => throw new NotImplementedException("FamilyRecordFinder.ValidateRelationships");
        public void AddCurrentRecord(ITypedRecordSet pRS) => throw new NotImplementedException("FamilyRecordFinder.AddCurrentRecord");
        public void AddAllRowsInRecordSet(ITypedRecordSet pRS) => throw new NotImplementedException("FamilyRecordFinder.AddAllRowsInRecordSet");
        public void FindParentRecordsForCurrentInput(ITypedRecordSet pSourceRS, out ITypedRecordSet ppResultRS)
            => throw new NotImplementedException("FamilyRecordFinder.FindParentRecordsForCurrentInput");
        public void FindDescendantRecordsForCurrentInput(ITypedRecordSet pSourceRS, out ITypedRecordSet ppResultRS, out IMarkSet ppMarkedRows)
            => throw new NotImplementedException("FamilyRecordFinder.FindDescendantRecordsForCurrentInput");
    }
}
