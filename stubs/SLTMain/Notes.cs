// Stand-in for the SLTMain COM library (the case server): the notes on transcripts and OCR documents
// (NoteCollection, Note, NoteTypeEnum).
using System;

namespace SLTMain
{
    /// <summary>The notes of one kind (CaseInformation.NoteCollection), queried and browsed by index or id.</summary>
    public class NoteCollection
    {
        // Set before Query; they select which notes are searched.
        public NoteTypeEnum NoteCollectionType { get; set; }
        public string DocumentId { get; set; }
        // A VELRONOR.IDateParserConfig, which no declaration holds yet.
        public VELRONOR.IDateParserConfig DateParserConfig { get; set; }

        // The case's data folder (CaseDir).
        internal string CaseDirectory { get; set; }

        // The notes are kept in the case's note database (Database\Note): a case without one has no notes.
        public int NumberOfNotes()
        {
            if (CaseDirectory != null && !System.IO.Directory.Exists(DataRoot.LocalPath(CaseDirectory + "\\Database\\Note")))
                return 0;
            throw new NotImplementedException("NoteCollection.NumberOfNotes");
        }

        // index: the 1-based position (int) or the note id (string).
        public Note GetNote(object index, CaseInformation caseInfo)
        {
            throw new NotImplementedException("NoteCollection.GetNote");
        }

        public Note NewNote(CaseInformation caseInfo)
        {
            throw new NotImplementedException("NoteCollection.NewNote");
        }

        public void Query(string query, object options)
        {
            throw new NotImplementedException("NoteCollection.Query");
        }
    }

    /// <summary>A cursor on the notes of a collection: the current note's values, editing and moving.</summary>
    public class Note
    {
        public string Id
        {
            get { throw new NotImplementedException("Note.Id"); }
        }

        public string DocumentId
        {
            get { throw new NotImplementedException("Note.DocumentId"); }
            set { throw new NotImplementedException("Note.DocumentId"); }
        }

        public int Page
        {
            get { throw new NotImplementedException("Note.Page"); }
            set { throw new NotImplementedException("Note.Page"); }
        }

        public int Line
        {
            get { throw new NotImplementedException("Note.Line"); }
            set { throw new NotImplementedException("Note.Line"); }
        }

        public int AbsoluteLine
        {
            get { throw new NotImplementedException("Note.AbsoluteLine"); }
            set { throw new NotImplementedException("Note.AbsoluteLine"); }
        }

        public string Author
        {
            get { throw new NotImplementedException("Note.Author"); }
            set { throw new NotImplementedException("Note.Author"); }
        }

        public string Text
        {
            get { throw new NotImplementedException("Note.Text"); }
            set { throw new NotImplementedException("Note.Text"); }
        }

        public string Date
        {
            get { throw new NotImplementedException("Note.Date"); }
            set { throw new NotImplementedException("Note.Date"); }
        }

        public int Type
        {
            get { throw new NotImplementedException("Note.Type"); }
            set { throw new NotImplementedException("Note.Type"); }
        }

        public string Range
        {
            get { throw new NotImplementedException("Note.Range"); }
            set { throw new NotImplementedException("Note.Range"); }
        }

        public bool HotFact
        {
            get { throw new NotImplementedException("Note.HotFact"); }
            set { throw new NotImplementedException("Note.HotFact"); }
        }

        public string Audio
        {
            get { throw new NotImplementedException("Note.Audio"); }
        }

        public string Image
        {
            get { throw new NotImplementedException("Note.Image"); }
        }

        public string ExplodedSort
        {
            get { throw new NotImplementedException("Note.ExplodedSort"); }
        }

        public bool Add()
        {
            throw new NotImplementedException("Note.Add");
        }

        public void PutNoteType(NoteTypeEnum noteType)
        {
            throw new NotImplementedException("Note.PutNoteType");
        }

        public void Edit()
        {
            throw new NotImplementedException("Note.Edit");
        }

        public void Update()
        {
            throw new NotImplementedException("Note.Update");
        }

        public void Cancel()
        {
            throw new NotImplementedException("Note.Cancel");
        }

        public void Delete()
        {
            throw new NotImplementedException("Note.Delete");
        }

        public bool MoveNext()
        {
            throw new NotImplementedException("Note.MoveNext");
        }

        public bool MovePrevious()
        {
            throw new NotImplementedException("Note.MovePrevious");
        }

        public void AddIssue(VELRONOR.ISLTPropertyBag issues)
        {
            throw new NotImplementedException("Note.AddIssue");
        }

        public int NumberOfIssues()
        {
            throw new NotImplementedException("Note.NumberOfIssues");
        }

        public string GetIssue(int index)
        {
            throw new NotImplementedException("Note.GetIssue");
        }
    }

    /// <summary>What a note is attached to.</summary>
    public enum NoteTypeEnum
    {
        TRANSCRIPT_NOTE = 1,
        enumOcrNote = 2
    }
}
