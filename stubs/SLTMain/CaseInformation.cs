// Stand-in for the SLTMain COM library (the case server): the open case (CaseInformation) and the case listing
// (Cases). A case is a case file <root>\Cases\[<group folder>\...]<name>.scf under the data root and a data folder,
// its CaseDir (<root>\CaseData\<Title>); stubs/data/README.md describes both.
using System;
using System.Collections.Generic;
using System.IO;

namespace SLTMain
{
    /// <summary>The open case as seen through its interface (the callers cast CaseInformation to it).</summary>
    public interface ICaseInformation
    {
        string UserName { get; }
        DocumentRepositoryCollection DocumentRepositoryCollection();
        IImageInformation ImageInformation();
        Permissions Permissions();
        SettingsCase SettingsCase(string userName);
    }

    /// <summary>The image information of the case.</summary>
    public interface IImageInformation
    {
    }

    /// <summary>The image information of one open case, kept with it (no member of it is called).</summary>
    public class ImageInformation : IImageInformation
    {
    }

    /// <summary>One case opened by one user; kept in the web session as "caseinfo". Initialize() reads the case file
    /// named by Path.</summary>
    public class CaseInformation : ICaseInformation
    {
        private CaseFile m_CaseFile;
        private DocumentRepositoryCollection m_DocumentRepositories;
        private ImageInformation m_ImageInformation;
        private SearchSettings m_SearchSettings;

        // Set before Initialize() and read back by the callers. Path is the case file, <root>\Cases\...\<name>.scf;
        // Password is the case password the user typed.
        public string Path { get; set; }
        public string UserName { get; set; }
        public VELRONOR.IStringCollection Groups { get; set; }
        public string SessionId { get; set; }
        public string Password { get; set; }

        public string Title
        {
            get { return m_CaseFile.Title; }
        }

        public string Guid
        {
            get { return m_CaseFile.Guid; }
        }

        public string SerialNumber
        {
            get { return m_CaseFile.SerialNumber; }
        }

        public int PasswordMinLength
        {
            get { int length; return int.TryParse(SettingsGlobal(string.Empty).get_Key("PasswordMinLength"), out length) ? length : 0; }
        }

        public bool PasswordRequireComplex
        {
            get { return SettingsGlobal(string.Empty).get_Key("PasswordRequireComplex") == "1"; }
        }

        public void Initialize()
        {
            m_CaseFile = new CaseFile(Path);
        }

        // True when the case has no password or the password typed is the case's.
        public bool PasswordIsValid()
        {
            return m_CaseFile.Password.Length == 0 || m_CaseFile.Password == Password;
        }

        // The rights the case's [Rights] give the user's groups.
        public Permissions Permissions()
        {
            return new Permissions(m_CaseFile.RightsOf(Groups));
        }

        public Settings SettingsGlobal(string userName)
        {
            return new Settings { UserName = userName };
        }

        public SettingsCase SettingsCase(string userName)
        {
            return new SettingsCase(m_CaseFile.CaseDirectory, userName);
        }

        // The search settings of the user in this case, kept with the user's case settings; one object for the open
        // case, so that what is set and saved on it is in force for every caller.
        public SearchSettings SearchSettings()
        {
            return m_SearchSettings ?? (m_SearchSettings = new SearchSettings(SettingsCase(UserName)));
        }

        // properties: "Name" names the database of the case ("core", or "Note" for the notes).
        public DataSource GetDatabase(VELRONOR.ISLTPropertyBag properties)
        {
            return new DataSource(m_CaseFile.CaseDirectory, properties.Read("Name")) { UserName = UserName };
        }

        // The data objects of the case's core database.
        public VELRONOR.IDataObjectFactory GetDataObjectFactory()
        {
            return new DataSource(m_CaseFile.CaseDirectory, "core") { UserName = UserName }.GetDataObjectFactory(null);
        }

        // The alert managers "Case" (Alerts.xml of the case's data folder) and "Global" (Alerts.xml of the data root),
        // as the user sees them; both offer the case's groups as targets.
        public VELRONOR.IAlertManagerCollection GetAlertManagerCollection()
        {
            AlertManagerCollection collection = new AlertManagerCollection();
            collection.Add(new AlertManagerContainer { ObjectName = "Case", AlertManager = new AlertManager(CaseFolder("Alerts.xml"), UserName, Groups, m_CaseFile.Groups, VELRONOR.AlertContextEnum.SAC_CaseSpecific) });
            collection.Add(new AlertManagerContainer { ObjectName = "Global", AlertManager = new AlertManager(DataRoot.Combine("Alerts.xml"), UserName, Groups, m_CaseFile.Groups, VELRONOR.AlertContextEnum.SAC_Global) });
            return collection;
        }

        // Kept with the open case: the user names and passwords put on its repositories last as long as the session.
        public DocumentRepositoryCollection DocumentRepositoryCollection()
        {
            return m_DocumentRepositories ?? (m_DocumentRepositories = new DocumentRepositoryCollection(m_CaseFile.CaseDirectory));
        }

        public IImageInformation ImageInformation()
        {
            return m_ImageInformation ?? (m_ImageInformation = new ImageInformation());
        }

        public TranscriptCollection TranscriptCollection()
        {
            return new TranscriptCollection(m_CaseFile.CaseDirectory);
        }

        public TranscriptRepositoryCollection TranscriptRepositoryCollection()
        {
            return new TranscriptRepositoryCollection(m_CaseFile.CaseDirectory + "\\TranscriptRepositories");
        }

        // The notes of the kind, kept in the case's Note database.
        public NoteCollection NoteCollection(NoteTypeEnum noteType)
        {
            return new NoteCollection(this, new DataSource(m_CaseFile.CaseDirectory, "Note"), noteType);
        }

        // The notes on the OCR text of a document.
        public NoteCollection GetOcrNoteCollection(string documentId, VELRONOR.IDateParserConfig dateParserConfig)
        {
            NoteCollection notes = NoteCollection(NoteTypeEnum.enumOcrNote);
            notes.DocumentId = documentId;
            notes.DateParserConfig = dateParserConfig;
            return notes;
        }

        public CaseOrganizerCollection CaseOrganizerCollection()
        {
            return new CaseOrganizerCollection(m_CaseFile.CaseDirectory + "\\CaseOrganizer");
        }

        public ViewableFormCollection ViewableFormCollection()
        {
            return new ViewableFormCollection(System.IO.Path.Combine(CaseFolder("Database"), "Forms.xml"));
        }

        // A folder of the case's data folder, as this machine names it.
        private string CaseFolder(string name)
        {
            return DataRoot.LocalPath(m_CaseFile.CaseDirectory + "\\" + name);
        }
    }

    /// <summary>The case directories and cases visible to one user and its groups: the case files under the Cases
    /// folder of the data root whose Groups hold one of the user's groups.</summary>
    public class Cases
    {
        // Set before the listing calls; they select whose cases are listed.
        public string UserName { get; set; }
        public VELRONOR.IStringCollection Groups { get; set; }

        // The one case directory is the Cases folder of the data root; a directory is named by its path below that
        // folder ("" for the folder itself, "Protected", "Protected\Older", ...). Directories without a case of the
        // user's groups are left out.
        public int NumberOfDirectories()
        {
            return HoldsCaseOfGroups(string.Empty) ? 1 : 0;
        }

        public string Directories(int index)
        {
            return string.Empty;
        }

        public string get_RemoteGroupName(string directory)
        {
            return "Cases";
        }

        public int NumberOfSubDirectories(string directory)
        {
            return SubDirectories(directory).Count;
        }

        public string SubDirectory(string directory, int index)
        {
            return SubDirectories(directory)[index];
        }

        // All case files of the directory; GetCase answers null for those the user's groups may not open.
        public int NumberOfCases(string directory)
        {
            return CaseFiles(directory).Count;
        }

        public CaseInformation GetCase(string directory, int index)
        {
            string path = CaseFiles(directory)[index];
            if (!new CaseFile(path).MayOpen(Groups))
                return null;

            CaseInformation caseInfo = new CaseInformation();
            caseInfo.Path = path;
            caseInfo.UserName = UserName;
            caseInfo.Groups = Groups;
            caseInfo.Initialize();
            return caseInfo;
        }

        // The user's rights outside a case: those his groups (from the users file when Groups is not set) hold in
        // the cases they may open.
        public Permissions Permissions()
        {
            if (Groups == null)
                Groups = Authenticator.GroupsOf(UserName);
            List<string> rights = new List<string>();
            AddRights(string.Empty, rights);
            return new Permissions(rights);
        }

        private void AddRights(string directory, List<string> rights)
        {
            foreach (string path in CaseFiles(directory))
            {
                CaseFile caseFile = new CaseFile(path);
                if (caseFile.MayOpen(Groups))
                    rights.AddRange(caseFile.RightsOf(Groups));
            }
            foreach (string subDirectory in SubDirectories(directory))
                AddRights(subDirectory, rights);
        }

        // <root>\Cases\<directory>, Windows style as the callers take case paths.
        private static string WindowsPath(string directory)
        {
            string cases = DataRoot.Path + "\\Cases";
            return directory.Length == 0 ? cases : cases + "\\" + directory;
        }

        private static string Child(string directory, string name)
        {
            return directory.Length == 0 ? name : directory + "\\" + name;
        }

        private List<string> SubDirectories(string directory)
        {
            List<string> subDirectories = new List<string>();
            foreach (string name in Names(Directory.GetDirectories(DataRoot.LocalPath(WindowsPath(directory)))))
                if (HoldsCaseOfGroups(Child(directory, name)))
                    subDirectories.Add(Child(directory, name));
            return subDirectories;
        }

        private List<string> CaseFiles(string directory)
        {
            List<string> caseFiles = new List<string>();
            foreach (string name in Names(Directory.GetFiles(DataRoot.LocalPath(WindowsPath(directory)), "*.scf")))
                caseFiles.Add(WindowsPath(directory) + "\\" + name);
            return caseFiles;
        }

        private bool HoldsCaseOfGroups(string directory)
        {
            foreach (string caseFile in CaseFiles(directory))
                if (new CaseFile(caseFile).MayOpen(Groups))
                    return true;
            foreach (string name in Names(Directory.GetDirectories(DataRoot.LocalPath(WindowsPath(directory)))))
                if (HoldsCaseOfGroups(Child(directory, name)))
                    return true;
            return false;
        }

        // The file or folder names of paths, in name order.
        private static List<string> Names(string[] paths)
        {
            List<string> names = new List<string>();
            foreach (string path in paths)
                names.Add(System.IO.Path.GetFileName(path));
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names;
        }
    }

    /// <summary>The coclass spelling of Cases.</summary>
    public class CasesClass : Cases
    {
    }

    /// <summary>A case file (.scf), read when opened: [Case Information] Title, Guid, Password (empty: none),
    /// SerialNumber, Groups (the user groups that may open the case, separated by ;) and CaseDir (the case's data
    /// folder); [Rights] one group=right,right,... line per group (RemotePermissionEnum names, or * for all).</summary>
    internal class CaseFile
    {
        private const string CaseSection = "Case Information";
        private const string RightsSection = "Rights";
        private readonly IniStore m_Store;

        public CaseFile(string path)
        {
            m_Store = new IniStore(DataRoot.LocalPath(path));
            Title = m_Store.Read(CaseSection, "Title");
            Guid = m_Store.Read(CaseSection, "Guid");
            Password = m_Store.Read(CaseSection, "Password");
            SerialNumber = m_Store.Read(CaseSection, "SerialNumber");
            CaseDirectory = m_Store.Read(CaseSection, "CaseDir");
        }

        public string Title { get; private set; }
        public string Guid { get; private set; }
        public string Password { get; private set; }
        public string SerialNumber { get; private set; }
        public string CaseDirectory { get; private set; }

        // The user groups that may open the case.
        public IEnumerable<string> Groups
        {
            get { return Split(m_Store.Read(CaseSection, "Groups"), ';'); }
        }

        public bool MayOpen(VELRONOR.IStringCollection userGroups)
        {
            List<string> caseGroups = new List<string>(Groups);
            foreach (string group in Names(userGroups))
                if (caseGroups.Exists(caseGroup => string.Equals(caseGroup, group, StringComparison.OrdinalIgnoreCase)))
                    return true;
            return false;
        }

        public List<string> RightsOf(VELRONOR.IStringCollection userGroups)
        {
            List<string> rights = new List<string>();
            foreach (string group in Names(userGroups))
                rights.AddRange(Split(m_Store.Read(RightsSection, group), ','));
            return rights;
        }

        private static IEnumerable<string> Names(VELRONOR.IStringCollection groups)
        {
            for (int index = 0; index < groups.Count; index++)
                yield return groups[index];
        }

        private static IEnumerable<string> Split(string list, char separator)
        {
            foreach (string item in list.Split(separator))
                if (item.Trim().Length > 0)
                    yield return item.Trim();
        }
    }
}
