// Stand-in for the SLTMain COM library (the case server): the external document repositories of a case
// (UDL-configured databases) and their enums.
using System;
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

    /// <summary>One document repository of the case.</summary>
    public class DocumentRepository : IDocumentRepository
    {
        public string Name
        {
            get { throw new NotImplementedException("DocumentRepository.Name"); }
            set { throw new NotImplementedException("DocumentRepository.Name"); }
        }

        public DocumentRepositoryType Type
        {
            get { throw new NotImplementedException("DocumentRepository.Type"); }
        }

        public string GetUDL(DocumentRepositoryUdlType udlType)
        {
            throw new NotImplementedException("DocumentRepository.GetUDL");
        }

        public string GetUdlProperty(DocumentRepositoryUdlType udlType, UDLPropertyEnum property)
        {
            throw new NotImplementedException("DocumentRepository.GetUdlProperty");
        }

        public string GetUserName(DocumentRepositoryUdlType udlType)
        {
            throw new NotImplementedException("DocumentRepository.GetUserName");
        }

        public string GetPassword(DocumentRepositoryUdlType udlType)
        {
            throw new NotImplementedException("DocumentRepository.GetPassword");
        }

        // caseUser: the user signed in to the case; the stored credentials are kept per case user.
        public void LoadUserNamePassword(DocumentRepositoryUdlType udlType, string caseUser)
        {
            throw new NotImplementedException("DocumentRepository.LoadUserNamePassword");
        }

        public void SaveUserNamePassword(DocumentRepositoryUdlType udlType, string caseUser, string userName, string password)
        {
            throw new NotImplementedException("DocumentRepository.SaveUserNamePassword");
        }

        public void ClearUserNamePassword(DocumentRepositoryUdlType udlType, string caseUser)
        {
            throw new NotImplementedException("DocumentRepository.ClearUserNamePassword");
        }

        public void PutUserName(DocumentRepositoryUdlType udlType, string userName)
        {
            throw new NotImplementedException("DocumentRepository.PutUserName");
        }

        public void PutPassword(DocumentRepositoryUdlType udlType, string password)
        {
            throw new NotImplementedException("DocumentRepository.PutPassword");
        }

        public bool IsEventsCompanion()
        {
            throw new NotImplementedException("DocumentRepository.IsEventsCompanion");
        }

        public bool IsPeopleCompanion()
        {
            throw new NotImplementedException("DocumentRepository.IsPeopleCompanion");
        }
    }

    /// <summary>The document repositories as read through the interface.</summary>
    public interface IDocumentRepositoryCollection
    {
        DocumentRepository get_NamedItem(string name);
    }

    /// <summary>The document repositories of the case (CaseInformation.DocumentRepositoryCollection): one UDL file
    /// (*.udl) each in the case's DocumentRepositories folder.</summary>
    public class DocumentRepositoryCollection : IDocumentRepositoryCollection
    {
        private readonly string[] m_Files;

        internal DocumentRepositoryCollection(string folder)
        {
            m_Files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.udl") : new string[0];
        }

        public DocumentRepository this[int index]
        {
            get { throw new NotImplementedException("DocumentRepositoryCollection.this[]"); }
        }

        public int NumberOfDocumentRepositories(CaseInformation caseInfo)
        {
            return m_Files.Length;
        }

        public DocumentRepository get_NamedItem(string name)
        {
            throw new NotImplementedException("DocumentRepositoryCollection.get_NamedItem");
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
