// Stand-in for the SLTMain COM library (the case server): the transcripts of a case, their links, and
// the transcript repositories (external transcript databases).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace SLTMain
{
    /// <summary>The transcripts of the case as read through the interface.</summary>
    public interface ITranscriptCollection
    {
        Transcript get_NamedItem(string transcriptId);
    }

    /// <summary>The transcripts loaded in the case (CaseInformation.TranscriptCollection): the lines of the case's
    /// SUM.XFT, in the order of the file (see TranscriptTable), each with its place in the case's order (SortOrder). A
    /// transcript's id is "T|" and its short file name.</summary>
    public class TranscriptCollection : ITranscriptCollection
    {
        // The error the case server gives for a transcript it does not know (Note.GetDocumentName expects it).
        internal const int NotFound = -2133196768;

        private readonly string m_CaseDirectory;
        private readonly List<string[]> m_Lines;
        private readonly int[] m_SortOrders;

        // caseDirectory: the case's data folder (CaseDir), Windows style.
        internal TranscriptCollection(string caseDirectory)
        {
            m_CaseDirectory = caseDirectory;
            m_Lines = TranscriptTable.Read(caseDirectory);
            m_SortOrders = TranscriptTable.SortOrders(caseDirectory, m_Lines);
        }

        public Transcript this[int index]
        {
            get { return new Transcript(m_CaseDirectory, m_Lines[index], m_SortOrders[index]); }
        }

        public int NumberOfTranscripts(CaseInformation caseInfo)
        {
            return m_Lines.Count;
        }

        // transcriptId: "T|" and the short file name, or the short file name alone.
        public Transcript get_NamedItem(string transcriptId)
        {
            string shortName = transcriptId.StartsWith("T|", StringComparison.OrdinalIgnoreCase) ? transcriptId.Substring(2) : transcriptId;
            return Find(line => string.Equals(line[TranscriptTable.ShortName], shortName, StringComparison.OrdinalIgnoreCase), transcriptId);
        }

        public string GetTranscriptIDFromName(string name)
        {
            return Find(line => string.Equals(line[TranscriptTable.Description], name, StringComparison.OrdinalIgnoreCase), name).DocumentId;
        }

        // path: the transcript's file, by its name with or without folders.
        public string GetTranscriptIDFromPath(string path)
        {
            string fileName = path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            return Find(line => string.Equals(line[TranscriptTable.FileName], fileName, StringComparison.OrdinalIgnoreCase), path).DocumentId;
        }

        private Transcript Find(Predicate<string[]> match, string what)
        {
            int index = m_Lines.FindIndex(match);
            if (index == -1)
                throw new COMException("The case has no transcript " + what + ".", NotFound);
            return this[index];
        }
    }

    /// <summary>A transcript as read through the interface.</summary>
    public interface ITranscript
    {
        ITranscriptLinkCollection TranscriptLinkCollection { get; }
    }

    /// <summary>One transcript: its text file in the case's TRAN folder, its page layout as SUM.XFT gives it and its
    /// notes.</summary>
    public class Transcript : ITranscript
    {
        private readonly string m_CaseDirectory;
        private readonly string[] m_Line;
        private readonly int m_SortOrder;
        private SLTSearch.IExcerpter m_Excerpter;

        // line: the transcript's line of SUM.XFT; sortOrder: its position in the case's list, from 0.
        internal Transcript(string caseDirectory, string[] line, int sortOrder)
        {
            m_CaseDirectory = caseDirectory;
            m_Line = line;
            m_SortOrder = sortOrder;
        }

        public string DocumentId
        {
            get { return "T|" + m_Line[TranscriptTable.ShortName]; }
        }

        public string Name
        {
            get { return m_Line[TranscriptTable.Description]; }
        }

        // The text file, Windows style as the callers take it.
        public string Path
        {
            get { return m_CaseDirectory + "\\TRAN\\" + m_Line[TranscriptTable.FileName]; }
        }

        public int SortOrder
        {
            get { return m_SortOrder; }
        }

        // The number of the first page.
        public int Pages
        {
            get { return TranscriptTable.Number(m_Line, TranscriptTable.FirstPage); }
        }

        public int Preface
        {
            get { return TranscriptTable.Number(m_Line, TranscriptTable.PrefacePages); }
        }

        public int Preamble
        {
            get { return TranscriptTable.Number(m_Line, TranscriptTable.PreambleLines); }
        }

        public int Header
        {
            get { return TranscriptTable.Number(m_Line, TranscriptTable.HeaderLines); }
        }

        // The width of the line-number column: where the number of the first numbered line of text ends.
        public int Margin
        {
            get { return TranscriptTable.Number(m_Line, TranscriptTable.Margin); }
        }

        // 0: pages end at form feeds; -1: Amicus (form feed ahead of a page's first line); n: n lines a page.
        public int LinesPerPage
        {
            get { return TranscriptTable.Number(m_Line, TranscriptTable.LinesPerPage); }
        }

        public ITranscriptLinkCollection TranscriptLinkCollection
        {
            get { return new TranscriptLinkCollection(DataRoot.LocalPath(Path) + ".lnk"); }
        }

        // The notes on the transcript, which name it by its file name (as Note.aspx sets them).
        public NoteCollection get_NoteCollection(CaseInformation caseInfo, VELRONOR.IDateParserConfig dateParserConfig)
        {
            NoteCollection notes = caseInfo.NoteCollection(NoteTypeEnum.TRANSCRIPT_NOTE);
            notes.DocumentId = m_Line[TranscriptTable.FileName];
            notes.DateParserConfig = dateParserConfig;
            return notes;
        }

        // Searches the transcript's text for the quick search.
        public void ResetExcerpter(string query, ProximityModeEnum proximityMode, int proximity)
        {
            m_Excerpter = new SLTSearch.ExcerpterClass();
            m_Excerpter.ProximityMode = proximityMode == ProximityModeEnum.proximityModeStandard
                ? SLTSearch.ProximityModeEnum.enMultipleDocSameFieldProximity : SLTSearch.ProximityModeEnum.enMultipleDocProximity;
            m_Excerpter.Proximity = proximity;
            m_Excerpter.SearchString = new BELDEVIK.TextDocQuickSearchTranslatorClass().TranslateQuickSearch(query);
            m_Excerpter.SetTextString(File.ReadAllText(DataRoot.LocalPath(Path), System.Text.Encoding.UTF8));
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

    /// <summary>SUM.XFT in the case's data folder: the transcripts of the case, one line each,
    /// file name|short file name|description|lines per page|margin|first page|preface pages|preamble lines|header lines|
    /// (stubs/data/README.md). A number left out counts as 0, the first page as 1.</summary>
    internal static class TranscriptTable
    {
        public const int FileName = 0;
        public const int ShortName = 1;
        public const int Description = 2;
        public const int LinesPerPage = 3;
        public const int Margin = 4;
        public const int FirstPage = 5;
        public const int PrefacePages = 6;
        public const int PreambleLines = 7;
        public const int HeaderLines = 8;

        public static string PathOf(string caseDirectory)
        {
            return DataRoot.LocalPath(caseDirectory + "\\SUM.XFT");
        }

        public static List<string[]> Read(string caseDirectory)
        {
            List<string[]> lines = new List<string[]>();
            if (File.Exists(PathOf(caseDirectory)))
                foreach (string line in File.ReadAllLines(PathOf(caseDirectory)))
                    if (line.Split('|').Length > 2)
                        lines.Add(line.Split('|'));
            return lines;
        }

        // The places of the lines in the case's order: that of the ITEMs of the Transcripts folder of the shared Case
        // Explorer (Profiles\All Users\SwCase.xml, where sorting the case tree writes it), matched by file name; the
        // lines it lacks come after them, in the order of the file.
        public static int[] SortOrders(string caseDirectory, List<string[]> lines)
        {
            List<string> items = new List<string>();
            string explorer = DataRoot.LocalPath(caseDirectory + "\\Profiles\\All Users\\SwCase.xml");
            if (File.Exists(explorer))
            {
                XmlDocument document = new XmlDocument();
                document.Load(explorer);
                foreach (XmlElement item in document.SelectNodes("//FOLDER[@Name='Transcripts']/ITEM"))
                    items.Add(item.GetAttribute("Extra").ToUpperInvariant());
            }
            int[] keys = new int[lines.Count];
            for (int index = 0; index < lines.Count; index++)
            {
                int item = items.IndexOf(lines[index][FileName].ToUpperInvariant());
                keys[index] = item == -1 ? items.Count + index : item;
            }
            return Array.ConvertAll(keys, key => Array.FindAll(keys, other => other < key).Length);
        }

        public static int Number(string[] line, int field)
        {
            int number;
            if (line.Length > field && int.TryParse(line[field], NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number;
            return field == FirstPage ? 1 : 0;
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

    /// <summary>The hyperlinks of a transcript: the lines of the file beside it named as it with ".lnk" added, one
    /// link each, begin line,begin offset,end line,end offset|action|tooltip (lines absolute, from 0).</summary>
    internal class TranscriptLinkCollection : ITranscriptLinkCollection
    {
        private readonly List<TranscriptLink> m_Links = new List<TranscriptLink>();

        public TranscriptLinkCollection(string file)
        {
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                    if (line.Split('|').Length > 2)
                        m_Links.Add(new TranscriptLink(line.Split('|')));
        }

        public ITranscriptLink this[int index]
        {
            get { return m_Links[index]; }
        }

        public int NumberOfTranscriptLinks(CaseInformation caseInfo)
        {
            return m_Links.Count;
        }
    }

    /// <summary>One hyperlink of a transcript, from its line of the links file.</summary>
    internal class TranscriptLink : ITranscriptLink
    {
        private readonly int[] m_Bounds;

        public TranscriptLink(string[] fields)
        {
            m_Bounds = Array.ConvertAll(fields[0].Split(','), bound => int.Parse(bound, CultureInfo.InvariantCulture));
            Action = fields[1];
            Tooltip = fields[2];
        }

        public string Action { get; private set; }

        public string Tooltip { get; private set; }

        public void GetLinkBounds(ref int beginLine, ref int beginOffset, ref int endLine, ref int endOffset)
        {
            beginLine = m_Bounds[0];
            beginOffset = m_Bounds[1];
            endLine = m_Bounds[2];
            endOffset = m_Bounds[3];
        }
    }

    /// <summary>The transcript repositories of the case (CaseInformation.TranscriptRepositoryCollection): one UDL file
    /// (*.udl) each in the case's TranscriptRepositories folder, in the order of their names.</summary>
    public class TranscriptRepositoryCollection
    {
        private readonly string m_Folder;
        private readonly List<string> m_Names = new List<string>();

        // folder: the case's TranscriptRepositories folder, Windows style.
        internal TranscriptRepositoryCollection(string folder)
        {
            m_Folder = folder;
            if (Directory.Exists(DataRoot.LocalPath(folder)))
                foreach (string file in Directory.GetFiles(DataRoot.LocalPath(folder), "*.udl"))
                    m_Names.Add(System.IO.Path.GetFileName(file));
            m_Names.Sort(StringComparer.OrdinalIgnoreCase);
        }

        public TranscriptRepository this[int index]
        {
            get { return new TranscriptRepository(m_Folder + "\\" + m_Names[index]); }
        }

        public int NumberOfTranscriptRepositories(CaseInformation caseInfo)
        {
            return m_Names.Count;
        }

        // repositoryId: the repository's name or its UDL (as the case tree gives it).
        public TranscriptRepository get_NamedItem(string repositoryId)
        {
            for (int index = 0; index < m_Names.Count; index++)
                if (string.Equals(this[index].Name, repositoryId, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(this[index].UDL, repositoryId, StringComparison.OrdinalIgnoreCase))
                    return this[index];
            throw new COMException("The case has no transcript repository " + repositoryId + ".", TranscriptCollection.NotFound);
        }
    }

    /// <summary>One transcript repository: its UDL file (name: the file's name without .udl) and the credentials the
    /// file keeps (User ID and Password of its connection string).</summary>
    public class TranscriptRepository
    {
        private readonly string m_Udl;

        internal TranscriptRepository(string udl)
        {
            m_Udl = udl;
            UserName = string.Empty;
            Password = string.Empty;
        }

        public string Name
        {
            get { return System.IO.Path.GetFileNameWithoutExtension(DataRoot.LocalPath(m_Udl)); }
        }

        // The UDL file, Windows style.
        public string UDL
        {
            get { return m_Udl; }
        }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        // The credentials are kept in the UDL for all users of the case.
        public void LoadUserNamePassword(string userName, string repositoryId)
        {
            foreach (string line in File.ReadAllLines(DataRoot.LocalPath(m_Udl)))
                foreach (string pair in line.Split(';'))
                {
                    string[] nameValue = pair.Split(new[] { '=' }, 2);
                    if (nameValue.Length == 2 && nameValue[0].Trim().Equals("User ID", StringComparison.OrdinalIgnoreCase))
                        UserName = nameValue[1].Trim();
                    else if (nameValue.Length == 2 && nameValue[0].Trim().Equals("Password", StringComparison.OrdinalIgnoreCase))
                        Password = nameValue[1].Trim();
                }
        }
    }
}
