// Stand-in for the SLTMain COM library (the case server): the external document repositories of a case
// (UDL-configured databases) and their enums.
using System;
using System.Collections.Generic;
using System.IO;

namespace SLTMain
{
    /// <summary>A document repository as read through its interface.</summary>
    public interface IDocumentRepository
    {
        string Name { get; set; }
        DocumentRepositoryType Type { get; }
        string GetUDL(DocumentRepositoryUdlType udlType);
        string GetUdlProperty(DocumentRepositoryUdlType udlType, UDLPropertyEnum property);
        string GetUserName(DocumentRepositoryUdlType udlType);
        string GetPassword(DocumentRepositoryUdlType udlType);
    }

    /// <summary>One document repository of the case: its UDL file, an INI file (stubs/data/README.md) with [Repository]
    /// Name, Type and Companion, and one section per UDL type (UDLRead, eImaging, ...) holding that UDL's properties
    /// by UDLPropertyEnum name ([Connection] and [Users] are the ADO server's). The user name and password of a UDL are
    /// the ones put in the open case's session, or saved per case user in the case user's Settings.ini.</summary>
    public class DocumentRepository : IDocumentRepository
    {
        private readonly IniStore m_Udl;
        private readonly string m_UdlPath;
        private readonly string m_CaseDirectory;
        private readonly Dictionary<string, string> m_Credentials = new Dictionary<string, string>();

        // udlPath: the UDL file as the case names it (Windows style, under the case directory).
        internal DocumentRepository(string udlPath, string caseDirectory)
        {
            m_UdlPath = udlPath;
            m_CaseDirectory = caseDirectory;
            m_Udl = new IniStore(DataRoot.LocalPath(udlPath));
            Name = m_Udl.Read("Repository", "Name");
        }

        public string Name { get; set; }

        public DocumentRepositoryType Type
        {
            get { return (DocumentRepositoryType)Enum.Parse(typeof(DocumentRepositoryType), m_Udl.Read("Repository", "Type")); }
        }

        // Every UDL of the repository is its UDL file; its sections tell the UDLs apart: beside the read UDL, a UDL type
        // without its section is none (an empty name).
        public string GetUDL(DocumentRepositoryUdlType udlType)
        {
            foreach (string section in m_Udl.Sections())
                if (string.Equals(section, udlType.ToString(), StringComparison.OrdinalIgnoreCase))
                    return m_UdlPath;
            return udlType == DocumentRepositoryUdlType.UDLRead ? m_UdlPath : string.Empty;
        }

        public string GetUdlProperty(DocumentRepositoryUdlType udlType, UDLPropertyEnum property)
        {
            return m_Udl.Read(udlType.ToString(), property.ToString());
        }

        public string GetUserName(DocumentRepositoryUdlType udlType)
        {
            return Credential(udlType + "UserName");
        }

        public string GetPassword(DocumentRepositoryUdlType udlType)
        {
            return Credential(udlType + "Password");
        }

        // caseUser: the user signed in to the case; the stored credentials are kept per case user.
        public void LoadUserNamePassword(DocumentRepositoryUdlType udlType, string caseUser)
        {
            PutUserName(udlType, Saved(caseUser).Read(Section, udlType + "UserName"));
            PutPassword(udlType, Saved(caseUser).Read(Section, udlType + "Password"));
        }

        public void SaveUserNamePassword(DocumentRepositoryUdlType udlType, string caseUser, string userName, string password)
        {
            Saved(caseUser).Write(Section, udlType + "UserName", userName);
            Saved(caseUser).Write(Section, udlType + "Password", password);
            PutUserName(udlType, userName);
            PutPassword(udlType, password);
        }

        public void ClearUserNamePassword(DocumentRepositoryUdlType udlType, string caseUser)
        {
            SaveUserNamePassword(udlType, caseUser, string.Empty, string.Empty);
        }

        public void PutUserName(DocumentRepositoryUdlType udlType, string userName)
        {
            m_Credentials[udlType + "UserName"] = userName;
        }

        public void PutPassword(DocumentRepositoryUdlType udlType, string password)
        {
            m_Credentials[udlType + "Password"] = password;
        }

        public bool IsEventsCompanion()
        {
            return m_Udl.Read("Repository", "Companion") == "Events";
        }

        public bool IsPeopleCompanion()
        {
            return m_Udl.Read("Repository", "Companion") == "People";
        }

        internal bool IsNamed(string name)
        {
            return name == Name || Normalized(name) == Normalized(m_UdlPath);
        }

        private string Section
        {
            get { return "DocumentRepository " + Name; }
        }

        private string Credential(string key)
        {
            string value;
            return m_Credentials.TryGetValue(key, out value) ? value : string.Empty;
        }

        private IniStore Saved(string caseUser)
        {
            return new IniStore(DataRoot.LocalPath(m_CaseDirectory + "\\Profiles\\" + caseUser + "\\Settings.ini"));
        }

        // The case tree names a repository by its UDL ('&' written ':'), and the grid by that with '/' written '\\'.
        private static string Normalized(string path)
        {
            return (path ?? string.Empty).Replace(':', '&').Replace('\\', '/').ToLowerInvariant();
        }
    }

    /// <summary>The document repositories as read through the interface.</summary>
    public interface IDocumentRepositoryCollection
    {
        DocumentRepository get_NamedItem(string name);
    }

    /// <summary>The document repositories of the case (CaseInformation.DocumentRepositoryCollection): one UDL file
    /// (*.udl) each in the case's DocumentRepositories folder, by file name.</summary>
    public class DocumentRepositoryCollection : IDocumentRepositoryCollection
    {
        private readonly List<DocumentRepository> m_Repositories = new List<DocumentRepository>();

        internal DocumentRepositoryCollection(string caseDirectory)
        {
            string folder = DataRoot.LocalPath(caseDirectory + "\\DocumentRepositories");
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.udl") : new string[0];
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
                m_Repositories.Add(new DocumentRepository(caseDirectory + "\\DocumentRepositories\\" + Path.GetFileName(file), caseDirectory));
        }

        public DocumentRepository this[int index]
        {
            get { return m_Repositories[index]; }
        }

        public int NumberOfDocumentRepositories(CaseInformation caseInfo)
        {
            return m_Repositories.Count;
        }

        // name: the repository's name or its UDL.
        public DocumentRepository get_NamedItem(string name)
        {
            DocumentRepository repository = m_Repositories.Find(r => r.IsNamed(name));
            if (repository == null)
                throw new ArgumentException("The case has no document repository " + name + ".");
            return repository;
        }
    }

    /// <summary>Kind of a repository; (int) of it is sent to the client as the repository type.</summary>
    public enum DocumentRepositoryType
    {
        roDtType = 1,
        roOleDbType = 2,
        roOdbcType = 3,
        roLotusType = 4,
        sltDocRepXrmDocLink = 5,
        sltDocRepFlatFile = 6,
        sltDocRepEASISearch = 7,
        sltDocRepOracle = 8,
        Midania = 9,
        Pdf = 10,
        Tiff = 11
    }

    /// <summary>Which UDL of a repository: its data, its imaging or its full-text connection.</summary>
    public enum DocumentRepositoryUdlType
    {
        UDLRead = 1,
        eImaging = 2,
        DocumentRepositoryUdlTypeFullTextUDL = 3
    }

    /// <summary>A property of a repository UDL: provider, field and column mappings, image locations.</summary>
    public enum UDLPropertyEnum
    {
        csUDLProvider = 1,
        csSelectedFields = 2,
        csExportIndexedFields = 3,
        csDefaultSortField = 4,
        csConvertSqlDateTypeToString = 5,
        csBegDocKeyField = 6,
        csDocDateKeyField = 7,
        csIssuesValueField = 8,
        csImagingPageField = 9,
        csImagingUniqueKeyField = 10,
        csDepoIdsColumn = 11,
        csDocIdsColumn = 12,
        csEffectColumn = 13,
        csEndDocColumn = 14,
        csHighlightColumn = 15,
        csImagingColumn = 16,
        csIssuesColumn = 17,
        csUniqueIdColumn = 18,
        csLocationColumn = 19,
        csMediaColumn = 20,
        csNativeColumn = 21,
        csOcrColumn = 22,
        csParentIdColumn = 23,
        csPartnerColumn = 24,
        csProducedByColumn = 25,
        csRequestedByColumn = 26,
        csSerialColumn = 27,
        UDLFilename = 28,
        eImgFilePath = 29,
        eImgFileList = 30,
        eImgPages = 31,
        eImgFileDrive = 32,
        eAnnotationDir = 33
    }
}
