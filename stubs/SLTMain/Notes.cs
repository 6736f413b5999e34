// Stand-in for the SLTMain COM library (the case server): the notes on transcripts and OCR documents
// (NoteCollection, Note, NoteTypeEnum), kept in the table NOTE of the case's Note database (Database\Note\NOTE.xml,
// in the format of the case database; stubs/data/README.md lists its columns).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SLTMain
{
    /// <summary>The notes of one kind (CaseInformation.NoteCollection), of one document if DocumentId is set, in the
    /// order of their document and line; queried and browsed by index or id.</summary>
    public class NoteCollection
    {
        internal const string Table = "NOTE";

        private readonly CaseInformation m_CaseInfo;
        private readonly DataSource m_Database;
        private string m_Query;

        internal NoteCollection(CaseInformation caseInfo, DataSource database, NoteTypeEnum noteType)
        {
            m_CaseInfo = caseInfo;
            m_Database = database;
            NoteCollectionType = noteType;
            DocumentId = string.Empty;
        }

        // Set before Query; they select which notes are searched.
        public NoteTypeEnum NoteCollectionType { get; set; }
        public string DocumentId { get; set; }
        // A VELRONOR.IDateParserConfig, which no declaration holds yet.
        public VELRONOR.IDateParserConfig DateParserConfig { get; set; }

        internal DataSource Database
        {
            get { return m_Database; }
        }

        public int NumberOfNotes()
        {
            return RowIds().Count;
        }

        // index: the 1-based position (int; null past the last note) or the note id (string).
        public Note GetNote(object index, CaseInformation caseInfo)
        {
            List<int> rowIds = RowIds();
            if (index is int)
                return (int)index >= 1 && (int)index <= rowIds.Count ? new Note(this, rowIds[(int)index - 1]) : null;
            string id = (string)index;
            int rowId = int.Parse(id.Substring(id.LastIndexOf('|') + 1), System.Globalization.CultureInfo.InvariantCulture);
            if (!rowIds.Contains(rowId))
                throw new ArgumentException("There is no note " + id + ".");
            return new Note(this, rowId);
        }

        public Note NewNote(CaseInformation caseInfo)
        {
            return new Note(this, 0);
        }

        // Keeps the notes whose text holds the words of the quick search (conditions on columns are left out).
        public void Query(string query, object options)
        {
            m_Query = new BELDEVIK.TextDocQuickSearchTranslatorClass().TranslateQuickSearch(query);
        }

        // The row ids of the collection's notes, in the order of their document, absolute line and id.
        internal List<int> RowIds()
        {
            TableData table = m_Database.LoadTable(Table);
            if (table == null)
                return new List<int>();
            return table.Rows
                .Where(row => Value(row, "NoteType") as int? == (int)NoteCollectionType)
                .Where(row => DocumentId.Length == 0 || string.Equals(Value(row, "DocumentId") as string, DocumentId, StringComparison.OrdinalIgnoreCase))
                .Where(row => m_Query == null || Search.TextHolds(m_Query, Value(row, "Text") as string ?? string.Empty))
                .OrderBy(row => Value(row, "DocumentId") as string ?? string.Empty, StringComparer.OrdinalIgnoreCase)
                .ThenBy(row => Value(row, "AbsoluteLine") as int? ?? 0)
                .ThenBy(row => row.Id)
                .Select(row => row.Id).ToList();
        }

        // A note's id: its kind, the document (a transcript by its short file name) and its row.
        internal string NoteId(NoteTypeEnum noteType, string documentId, int rowId)
        {
            if (noteType == NoteTypeEnum.TRANSCRIPT_NOTE)
            {
                try
                {
                    documentId = m_CaseInfo.TranscriptCollection().GetTranscriptIDFromPath(documentId).Substring(2);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // not a transcript of the case: its note keeps the document id given
                }
                return "T|" + documentId + "|" + rowId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return "O|" + documentId + "|" + rowId.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private static object Value(TableRow row, string field)
        {
            object value;
            return row.Values.TryGetValue(field, out value) ? value : null;
        }
    }

    /// <summary>A cursor on the notes of a collection: the current note's values, adding, editing and moving. Outside
    /// an edit (Edit ... Update or Cancel) a value set is stored at once.</summary>
    public class Note
    {
        private readonly NoteCollection m_Collection;
        private int m_RowId;
        private Dictionary<string, object> m_Values;
        private bool m_Editing;

        // rowId: the note's row; 0 for a new note not added yet.
        internal Note(NoteCollection collection, int rowId)
        {
            m_Collection = collection;
            Load(rowId);
        }

        public string Id
        {
            get { return m_Collection.NoteId((NoteTypeEnum)NumberOf("NoteType"), DocumentId, m_RowId); }
        }

        public string DocumentId
        {
            get { return TextOf("DocumentId"); }
            set { Set("DocumentId", value); }
        }

        public int Page
        {
            get { return NumberOf("Page"); }
            set { Set("Page", value); }
        }

        public int Line
        {
            get { return NumberOf("Line"); }
            set { Set("Line", value); }
        }

        public int AbsoluteLine
        {
            get { return NumberOf("AbsoluteLine"); }
            set { Set("AbsoluteLine", value); }
        }

        public string Author
        {
            get { return TextOf("Author"); }
            set { Set("Author", value); }
        }

        public string Text
        {
            get { return TextOf("Text"); }
            set { Set("Text", value); }
        }

        // yyyymmdd, empty if the note has no date.
        public string Date
        {
            get { return TextOf("Date"); }
            set { Set("Date", value); }
        }

        public int Type
        {
            get { return NumberOf("Type"); }
            set { Set("Type", value); }
        }

        public string Range
        {
            get { return TextOf("Range"); }
            set { Set("Range", value); }
        }

        public bool HotFact
        {
            get { return NumberOf("HotFact") != 0; }
            set { Set("HotFact", value ? 1 : 0); }
        }

        public string Audio
        {
            get { return TextOf("Audio"); }
        }

        public string Image
        {
            get { return TextOf("Image"); }
        }

        public string ExplodedSort
        {
            get { throw new NotImplementedException("Note.ExplodedSort"); }
        }

        // Adds a new note of the collection's kind and moves to it.
        public bool Add()
        {
            if (m_Collection.Database.LoadTable(NoteCollection.Table) == null)
                return false;
            int rowId = 0;
            m_Collection.Database.ChangeTable(NoteCollection.Table, table =>
            {
                rowId = table.NextId;
                TableRow row = new TableRow { Id = rowId };
                row.Values["NoteType"] = (int)m_Collection.NoteCollectionType;
                if (m_Collection.DocumentId.Length > 0)
                    row.Values["DocumentId"] = m_Collection.DocumentId;
                table.Rows.Add(row);
            });
            Load(rowId);
            return true;
        }

        public void PutNoteType(NoteTypeEnum noteType)
        {
            Set("NoteType", (int)noteType);
        }

        public void Edit()
        {
            m_Editing = true;
        }

        public void Update()
        {
            Store();
            m_Editing = false;
        }

        public void Cancel()
        {
            Load(m_RowId);
        }

        public void Delete()
        {
            int rowId = m_RowId;
            m_Collection.Database.ChangeTable(NoteCollection.Table, table => table.Rows.RemoveAll(row => row.Id == rowId));
            Load(0);
        }

        public bool MoveNext()
        {
            return MoveBy(1);
        }

        public bool MovePrevious()
        {
            return MoveBy(-1);
        }

        // issues: the issues by position ("0", "1", ...); they replace the note's issues.
        public void AddIssue(VELRONOR.ISLTPropertyBag issues)
        {
            List<string> list = new List<string>();
            for (int i = 0; issues.Read(i.ToString(System.Globalization.CultureInfo.InvariantCulture)) != null; i++)
                list.Add(issues.Read(i.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            Set("Issues", list.Count > 0 ? list : null);
        }

        public int NumberOfIssues()
        {
            return Issues().Count;
        }

        public string GetIssue(int index)
        {
            return Issues()[index];
        }

        // Moves to the next (1) or previous (-1) note of the collection; stays where it is if there is none.
        private bool MoveBy(int step)
        {
            List<int> rowIds = m_Collection.RowIds();
            int position = rowIds.IndexOf(m_RowId) + step;
            if (rowIds.IndexOf(m_RowId) == -1 || position < 0 || position >= rowIds.Count)
                return false;
            Load(rowIds[position]);
            return true;
        }

        private void Load(int rowId)
        {
            m_RowId = rowId;
            m_Editing = false;
            TableData table = rowId == 0 ? null : m_Collection.Database.LoadTable(NoteCollection.Table);
            TableRow row = table == null ? null : table.Row(rowId);
            m_Values = row == null ? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) : TableRow.Copy(row.Values);
        }

        private void Set(string field, object value)
        {
            m_Values[field] = value;
            if (!m_Editing)
                Store();
        }

        private void Store()
        {
            int rowId = m_RowId;
            Dictionary<string, object> values = TableRow.Copy(m_Values);
            m_Collection.Database.ChangeTable(NoteCollection.Table, table => table.Row(rowId).Values = values);
        }

        private string TextOf(string field)
        {
            object value;
            return m_Values.TryGetValue(field, out value) && value != null ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
        }

        private int NumberOf(string field)
        {
            object value;
            return m_Values.TryGetValue(field, out value) && value is int ? (int)value : 0;
        }

        private List<string> Issues()
        {
            object value;
            return m_Values.TryGetValue("Issues", out value) && value is List<string> ? (List<string>)value : new List<string>();
        }
    }

    /// <summary>What a note is attached to.</summary>
    public enum NoteTypeEnum
    {
        TRANSCRIPT_NOTE = 1,
        enumOcrNote = 2
    }
}
