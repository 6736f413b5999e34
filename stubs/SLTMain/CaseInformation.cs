// Stand-in for the SLTMain COM library (the case server): the open case (CaseInformation), the case listing
// (Cases) and the case databases (DataSource). Declarations only; the bodies are still to be written.
using System;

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

    /// <summary>One case opened by one user; kept in the web session as "caseinfo".</summary>
    public class CaseInformation : ICaseInformation
    {
        // Set before Initialize() and read back by the callers.
        public string Path { get; set; }
        public string UserName { get; set; }
        public VELRONOR.IStringCollection Groups { get; set; }
        public string SessionId { get; set; }
        public string Password { get; set; }

        public string Title
        {
            get { throw new NotImplementedException("CaseInformation.Title"); }
        }

        public string Guid
        {
            get { throw new NotImplementedException("CaseInformation.Guid"); }
        }

        public string SerialNumber
        {
            get { throw new NotImplementedException("CaseInformation.SerialNumber"); }
        }

        public int PasswordMinLength
        {
            get { throw new NotImplementedException("CaseInformation.PasswordMinLength"); }
        }

        public bool PasswordRequireComplex
        {
            get { throw new NotImplementedException("CaseInformation.PasswordRequireComplex"); }
        }

        public void Initialize()
        {
            throw new NotImplementedException("CaseInformation.Initialize");
        }

        public bool PasswordIsValid()
        {
            throw new NotImplementedException("CaseInformation.PasswordIsValid");
        }

        public Permissions Permissions()
        {
            throw new NotImplementedException("CaseInformation.Permissions");
        }

        public Settings SettingsGlobal(string userName)
        {
            return new Settings { UserName = userName };
        }

        public SettingsCase SettingsCase(string userName)
        {
            throw new NotImplementedException("CaseInformation.SettingsCase");
        }

        public SearchSettings SearchSettings()
        {
            throw new NotImplementedException("CaseInformation.SearchSettings");
        }

        public DataSource GetDatabase(VELRONOR.ISLTPropertyBag properties)
        {
            throw new NotImplementedException("CaseInformation.GetDatabase");
        }

        public VELRONOR.IDataObjectFactory GetDataObjectFactory()
        {
            throw new NotImplementedException("CaseInformation.GetDataObjectFactory");
        }

        public VELRONOR.IAlertManagerCollection GetAlertManagerCollection()
        {
            throw new NotImplementedException("CaseInformation.GetAlertManagerCollection");
        }

        public DocumentRepositoryCollection DocumentRepositoryCollection()
        {
            throw new NotImplementedException("CaseInformation.DocumentRepositoryCollection");
        }

        public IImageInformation ImageInformation()
        {
            throw new NotImplementedException("CaseInformation.ImageInformation");
        }

        public TranscriptCollection TranscriptCollection()
        {
            throw new NotImplementedException("CaseInformation.TranscriptCollection");
        }

        public TranscriptRepositoryCollection TranscriptRepositoryCollection()
        {
            throw new NotImplementedException("CaseInformation.TranscriptRepositoryCollection");
        }

        public NoteCollection NoteCollection(NoteTypeEnum noteType)
        {
            throw new NotImplementedException("CaseInformation.NoteCollection");
        }

        // dateParserConfig is a VELRONOR.IDateParserConfig, which no declaration holds yet.
        public NoteCollection GetOcrNoteCollection(string documentId, VELRONOR.IDateParserConfig dateParserConfig)
        {
            throw new NotImplementedException("CaseInformation.GetOcrNoteCollection");
        }

        public CaseOrganizerCollection CaseOrganizerCollection()
        {
            throw new NotImplementedException("CaseInformation.CaseOrganizerCollection");
        }

        public ViewableFormCollection ViewableFormCollection()
        {
            throw new NotImplementedException("CaseInformation.ViewableFormCollection");
        }
    }

    /// <summary>The case directories and cases visible to one user and its groups.</summary>
    public class Cases
    {
        // Set before the listing calls; they select whose cases are listed.
        public string UserName { get; set; }
        public VELRONOR.IStringCollection Groups { get; set; }

        public int NumberOfDirectories()
        {
            throw new NotImplementedException("Cases.NumberOfDirectories");
        }

        public string Directories(int index)
        {
            throw new NotImplementedException("Cases.Directories");
        }

        public string get_RemoteGroupName(string directory)
        {
            throw new NotImplementedException("Cases.get_RemoteGroupName");
        }

        public int NumberOfSubDirectories(string directory)
        {
            throw new NotImplementedException("Cases.NumberOfSubDirectories");
        }

        public string SubDirectory(string directory, int index)
        {
            throw new NotImplementedException("Cases.SubDirectory");
        }

        public int NumberOfCases(string directory)
        {
            throw new NotImplementedException("Cases.NumberOfCases");
        }

        public CaseInformation GetCase(string directory, int index)
        {
            throw new NotImplementedException("Cases.GetCase");
        }

        public Permissions Permissions()
        {
            throw new NotImplementedException("Cases.Permissions");
        }
    }

    /// <summary>The coclass spelling of Cases.</summary>
    public class CasesClass : Cases
    {
    }
}
