// Stand-in for the SLTMain COM library (the case server): the transcripts of a case, their links, and
// the transcript repositories (external transcript databases).
using System;
using System.IO;

namespace SLTMain
{
    /// <summary>The transcripts of the case as read through the interface.</summary>
    public interface ITranscriptCollection
    {
        Transcript get_NamedItem(string transcriptId);
    }

    /// <summary>The transcripts loaded in the case (CaseInformation.TranscriptCollection): the text files (*.txt) of
    /// the case's TRAN folder, in the order of their names.</summary>
    public class TranscriptCollection : ITranscriptCollection
    {
        private readonly string[] m_Files;

        internal TranscriptCollection(string folder)
        {
            m_Files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.txt") : new string[0];
            Array.Sort(m_Files, StringComparer.OrdinalIgnoreCase);
        }

        public Transcript this[int index]
        {
            get { return new Transcript(m_Files[index], index); }
        }

        public int NumberOfTranscripts(CaseInformation caseInfo)
        {
            return m_Files.Length;
        }

        // transcriptId: a transcript's id, or a searched item's, "T|" and the id; null if there is no such transcript.
        public Transcript get_NamedItem(string transcriptId)
        {
            string id = transcriptId.StartsWith("T|", StringComparison.Ordinal) ? transcriptId.Substring(2) : transcriptId;
            int index = Array.FindIndex(m_Files, f => string.Equals(System.IO.Path.GetFileName(f), id, StringComparison.OrdinalIgnoreCase));
            return index < 0 ? null : new Transcript(m_Files[index], index);
        }

        public string GetTranscriptIDFromName(string name)
        {
            throw new NotImplementedException("TranscriptCollection.GetTranscriptIDFromName");
        }

        public string GetTranscriptIDFromPath(string path)
        {
            throw new NotImplementedException("TranscriptCollection.GetTranscriptIDFromPath");
        }
    }

    /// <summary>A transcript as read through the interface.</summary>
    public interface ITranscript
    {
        ITranscriptLinkCollection TranscriptLinkCollection { get; }
    }

    /// <summary>One transcript: its text file, its page layout, its notes and its hit excerpter. Its id is the name
    /// of its file, its name that name without the extension.</summary>
    public class Transcript : ITranscript
    {
        private readonly string m_File;
        private readonly int m_SortOrder;
        private SLTSearch.IExcerpter m_Excerpter;

        // sortOrder: the position of the transcript in the case's list, from 0.
        internal Transcript(string file, int sortOrder)
        {
            m_File = file;
            m_SortOrder = sortOrder;
        }

        public string DocumentId
        {
            get { return System.IO.Path.GetFileName(m_File); }
        }

        public string Name
        {
            get { return System.IO.Path.GetFileNameWithoutExtension(m_File); }
        }

        public string Path
        {
            get { return m_File; }
        }

        public int SortOrder
        {
            get { return m_SortOrder; }
        }

        public int Pages
        {
            get { throw new NotImplementedException("Transcript.Pages"); }
        }

        public int Preface
        {
            get { throw new NotImplementedException("Transcript.Preface"); }
        }

        public int Preamble
        {
            get { throw new NotImplementedException("Transcript.Preamble"); }
        }

        public int Header
        {
            get { throw new NotImplementedException("Transcript.Header"); }
        }

        // The width of the line-number column: where the number of the first numbered line of text ends.
        public int Margin
        {
            get
            {
                System.Text.RegularExpressions.Match line = System.Text.RegularExpressions.Regex.Match(File.ReadAllText(m_File),
                    @"^[ \t]*\d+(?=[ \t]+\S)", System.Text.RegularExpressions.RegexOptions.Multiline);
                return line.Success ? line.Length : 0;
            }
        }

        public int LinesPerPage
        {
            get { throw new NotImplementedException("Transcript.LinesPerPage"); }
        }

        public ITranscriptLinkCollection TranscriptLinkCollection
        {
            get { throw new NotImplementedException("Transcript.TranscriptLinkCollection"); }
        }

        // dateParserConfig is a VELRONOR.IDateParserConfig, which no declaration holds yet.
        public NoteCollection get_NoteCollection(CaseInformation caseInfo, VELRONOR.IDateParserConfig dateParserConfig)
        {
            throw new NotImplementedException("Transcript.get_NoteCollection");
        }

        // Searches the transcript's text (pages: the form feeds) for the quick search.
        public void ResetExcerpter(string query, ProximityModeEnum proximityMode, int proximity)
        {
            m_Excerpter = new SLTSearch.ExcerpterClass();
            m_Excerpter.ProximityMode = proximityMode == ProximityModeEnum.proximityModeStandard
                ? SLTSearch.ProximityModeEnum.enMultipleDocSameFieldProximity : SLTSearch.ProximityModeEnum.enMultipleDocProximity;
            m_Excerpter.Proximity = proximity;
            m_Excerpter.SearchString = new BELDEVIK.TextDocQuickSearchTranslatorClass().TranslateQuickSearch(query);
            m_Excerpter.SetTextString(File.ReadAllText(m_File, System.Text.Encoding.UTF8));
        }

        // The next excerpt (lines ended by \n, hits in <Hit> tags) and the page, line on the page and line in the
        // text of its first line; null when there is none left.
        public string GetExcerpt(short radius, short showQAPairs, ref int page, ref int line, ref int absoluteLine)
        {
            SLTSearch.IExcerpt excerpt = m_Excerpter.GetExcerpt(radius, 0, true, "<Hit>", "</Hit>");
            if (excerpt == null)
            {
                return null;
            }
            page = excerpt.HitStartLocation.LogicalPageNum;
            line = excerpt.HitStartLocation.LogicalLineNum;
            absoluteLine = excerpt.HitStartLocation.AbsoluteLineNum;
            return excerpt.Text;
        }
    }

    /// <summary>The hyperlinks defined in a transcript.</summary>
    public interface ITranscriptLinkCollection
    {
        ITranscriptLink this[int index] { get; }
        int NumberOfTranscriptLinks(CaseInformation caseInfo);
    }

    /// <summary>One hyperlink of a transcript: its action, tooltip and line/offset bounds.</summary>
    public interface ITranscriptLink
    {
        string Action { get; }
        string Tooltip { get; }
        void GetLinkBounds(ref int beginLine, ref int beginOffset, ref int endLine, ref int endOffset);
    }

    /// <summary>The transcript repositories of the case (CaseInformation.TranscriptRepositoryCollection): one UDL file
    /// (*.udl) each in the case's TranscriptRepositories folder.</summary>
    public class TranscriptRepositoryCollection
    {
        private readonly string[] m_Files;

        internal TranscriptRepositoryCollection(string folder)
        {
            m_Files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.udl") : new string[0];
        }

        public TranscriptRepository this[int index]
        {
            get { throw new NotImplementedException("TranscriptRepositoryCollection.this[]"); }
        }

        public int NumberOfTranscriptRepositories(CaseInformation caseInfo)
        {
            return m_Files.Length;
        }

        public TranscriptRepository get_NamedItem(string repositoryId)
        {
            throw new NotImplementedException("TranscriptRepositoryCollection.get_NamedItem");
        }
    }

    /// <summary>One transcript repository and the stored credentials of a user for it.</summary>
    public class TranscriptRepository
    {
        public string Name
        {
            get { throw new NotImplementedException("TranscriptRepository.Name"); }
        }

        public string UDL
        {
            get { throw new NotImplementedException("TranscriptRepository.UDL"); }
        }

        public string UserName
        {
            get { throw new NotImplementedException("TranscriptRepository.UserName"); }
        }

        public string Password
        {
            get { throw new NotImplementedException("TranscriptRepository.Password"); }
        }

        public void LoadUserNamePassword(string userName, string repositoryId)
        {
            throw new NotImplementedException("TranscriptRepository.LoadUserNamePassword");
        }
    }
}
