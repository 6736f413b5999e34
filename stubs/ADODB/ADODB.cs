// Stand-in for the ADODB library (Microsoft ActiveX Data Objects): an in-memory record set with the members
// that the project's code calls on the record sets the ADO server hands back, and the two the server fills them with
// (Fields.Append, AddNew).
using System;
using System.Collections;
using System.Collections.Generic;

namespace ADODB
{
    public enum DataTypeEnum
    {
        adEmpty = 0, adSmallInt = 2, adInteger = 3, adSingle = 4, adDouble = 5, adCurrency = 6, adDate = 7,
        adBSTR = 8, adError = 10, adBoolean = 11, adVariant = 12, adDecimal = 14, adTinyInt = 16,
        adUnsignedTinyInt = 17, adUnsignedSmallInt = 18, adUnsignedInt = 19, adBigInt = 20, adUnsignedBigInt = 21,
        adFileTime = 64, adGUID = 72, adBinary = 128, adChar = 129, adWChar = 130, adNumeric = 131,
        adDBDate = 133, adDBTime = 134, adDBTimeStamp = 135, adVarNumeric = 139, adVarChar = 200,
        adLongVarChar = 201, adVarWChar = 202, adLongVarWChar = 203, adVarBinary = 204, adLongVarBinary = 205
    }

    public enum EventStatusEnum
    {
        adStatusOK = 1, adStatusErrorsOccurred = 2, adStatusCantDeny = 3, adStatusCancel = 4, adStatusUnwantedEvent = 5
    }

    public enum PositionEnum
    {
        adPosUnknown = -1, adPosBOF = -2, adPosEOF = -3
    }

    public enum BookmarkEnum
    {
        adBookmarkCurrent = 0, adBookmarkFirst = 1, adBookmarkLast = 2
    }

    /// <summary>A column of the record set, read at the current row.</summary>
    public class Field
    {
        private readonly Recordset m_Owner;
        private readonly int m_Index;

        internal Field(Recordset owner, int index, string name, DataTypeEnum type)
        {
            m_Owner = owner;
            m_Index = index;
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }
        public DataTypeEnum Type { get; private set; }
        public object Value { get { return m_Owner.CurrentRow[m_Index]; } }
    }

    public class Fields : IEnumerable
    {
        private readonly List<Field> m_Fields = new List<Field>();
        private readonly Recordset m_Owner;

        internal Fields(Recordset owner) { m_Owner = owner; }

        internal List<Field> List { get { return m_Fields; } }

        public int Count { get { return m_Fields.Count; } }

        public Field this[int index] { get { return m_Fields[index]; } }

        public Field this[string name] { get { return get_Item(name); } }

        public Field get_Item(object index)
        {
            if (index is int)
                return m_Fields[(int)index];
            Field field = m_Fields.Find(f => string.Equals(f.Name, (string)index, StringComparison.OrdinalIgnoreCase));
            if (field == null)
                throw new IndexOutOfRangeException("Item cannot be found in the collection: " + index);
            return field;
        }

        public IEnumerator GetEnumerator() { return m_Fields.GetEnumerator(); }

        /// <summary>Adds a column to a record set that has no rows yet.</summary>
        public void Append(string Name, DataTypeEnum Type) { m_Fields.Add(new Field(m_Owner, m_Fields.Count, Name, Type)); }
    }

    /// <summary>Rows held in memory with a cursor over them.</summary>
    public class Recordset
    {
        private readonly Fields m_Fields;
        private List<object[]> m_Rows = new List<object[]>();
        private int m_Position;
        private string m_Sort = string.Empty;

        public Recordset() { m_Fields = new Fields(this); }

        public Fields Fields { get { return m_Fields; } }
        public int RecordCount { get { return m_Rows.Count; } }
        public bool EOF { get { return m_Rows.Count == 0 || m_Position >= m_Rows.Count; } }
        public bool BOF { get { return m_Rows.Count == 0 || m_Position < 0; } }

        internal object[] CurrentRow
        {
            get
            {
                if (EOF || BOF)
                    throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted.");
                return m_Rows[m_Position];
            }
        }

        public PositionEnum AbsolutePosition
        {
            get
            {
                if (m_Rows.Count == 0) return PositionEnum.adPosUnknown;
                if (m_Position < 0) return PositionEnum.adPosBOF;
                if (m_Position >= m_Rows.Count) return PositionEnum.adPosEOF;
                return (PositionEnum)(m_Position + 1);
            }
        }

        /// <summary>Adds a row: the values of the columns named, in that order (null for the others); the cursor goes to it.</summary>
        public void AddNew(object FieldList, object Values)
        {
            object[] row = new object[m_Fields.Count];
            string[] names = (string[])FieldList;
            for (int i = 0; i < names.Length; i++)
                row[m_Fields.List.IndexOf(m_Fields.get_Item(names[i]))] = ((object[])Values)[i];
            m_Rows.Add(row);
            m_Position = m_Rows.Count - 1;
        }

        public void MoveFirst() { m_Position = 0; }
        public void MoveLast() { m_Position = m_Rows.Count - 1; }
        /// <summary>
        /// MoveNext does nothing here once EOF is true, and MovePrevious does nothing once BOF is
        /// true. ADO raises an error in both cases.
        /// </summary>
        public void MoveNext() { if (m_Position < m_Rows.Count) m_Position++; }
        public void MovePrevious() { if (m_Position >= 0) m_Position--; }

        public void Move(int NumRecords, object Start)
        {
            int from = m_Position;
            if (Start is BookmarkEnum && (BookmarkEnum)Start == BookmarkEnum.adBookmarkFirst) from = 0;
            else if (Start is BookmarkEnum && (BookmarkEnum)Start == BookmarkEnum.adBookmarkLast) from = m_Rows.Count - 1;
            m_Position = Math.Max(-1, Math.Min(m_Rows.Count, from + NumRecords));
        }

        /// <summary>"Column [ASC|DESC]"; the rows are ordered by that column and the cursor goes to the first.</summary>
        public string Sort
        {
            get { return m_Sort; }
            set
            {
                m_Sort = value ?? string.Empty;
                string[] parts = m_Sort.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0) return;
                // Only the first word of the clause is taken as the column, and only the second as
                // the direction. ADO accepts a comma-separated list of sort columns. This stub
                // ignores every column after the first. If a comma follows the first name, the
                // comma stays on it and the lookup throws.
                int column = m_Fields.List.IndexOf(m_Fields.get_Item(parts[0].Trim('[', ']')));
                bool descending = parts.Length > 1 && parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase);
                List<object[]> sorted = new List<object[]>(m_Rows);
                sorted.Sort((a, b) => Comparer.Default.Compare(a[column] is DBNull ? null : a[column], b[column] is DBNull ? null : b[column]) * (descending ? -1 : 1));
                m_Rows = sorted;
                m_Position = 0;
            }
        }

        public void Close()
        {
            m_Rows.Clear();
            m_Position = 0;
        }
    }
}
