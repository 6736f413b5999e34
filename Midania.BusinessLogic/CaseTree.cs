/*
 * Builds the XML trees that tell the client which parts of a case the current user may see, such
 * as databases, transcripts, repositories, admin pages, review sets and tagging values.
 * GetCaseTree first checks the case password held in the session. It then calls a fixed sequence
 * of Add helpers, and each one reads the case permissions and appends its own section to a shared
 * CaseElements root. Most section helpers catch their own exceptions into the lazily created
 * ExceptionList, so one failing section does not stop the others. The tagging sections read
 * lookup-table rows one at a time and use FormTaggingXML to nest each value under its parent
 * value, which it finds by name with XPath. Methods that read column names from m_applicationInfo
 * need the constructor that takes HttpApplicationState.
 */
namespace Midania.BusinessLogic
{
    using System;
    using System.Web;
    using System.Xml;
    using System.Collections;
    using System.Xml.XPath;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Text;
    /// <summary>
    /// here we can build a case tree
    /// </summary>
    public class CaseTree : BusinessLogicBase
    {
        #region Members
        /// <summary>
        /// Name of the category field whose values AddCategories is currently placing.
        /// FormTaggingXML reads it to limit FieldValue searches to the matching Field element.
        /// Every category field uses the same FieldValue element name, so without this a value
        /// could be matched under the wrong field.
        /// </summary>
        private string m_currentCategoryField;
        /// <summary>
        /// Supplies configured column names such as the unique-id, parent, type, creator, grantee
        /// and folder columns. It stays null when the parameterless constructor is used, and any
        /// indexer read on it then throws.
        /// </summary>
        private Midania.Session.ApplicationInfo m_applicationInfo;
        // Lists will store all exceptions that are thrown within each method
        private ArrayList m_ExceptionList = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves m_applicationInfo null. GetCaseTree sections that only use SLTMain permissions
        /// still work, but tagging and mandatory-field code that indexes m_applicationInfo will
        /// throw.
        /// </summary>
        public CaseTree()
        {			
        }

        // added this constructor for the casetree in ww
        public CaseTree(HttpApplicationState app)
        {
            // The explicit conversion runs at construction, so a state object that cannot become
            // an ApplicationInfo fails here rather than later when a column name is read.
            m_applicationInfo = (Midania.Session.ApplicationInfo) app;
        }

        #endregion Constructor

        #region Exceptions

        /// <summary>
        /// Stays null until the first exception is caught. A caller must test for null, not only
        /// for Count == 0, to learn that every section built without error.
        /// </summary>
        public ArrayList ExceptionList
        {
            get { return m_ExceptionList;}
        }

        /// <summary>
        /// Creates the list on first use, so the common no-error path allocates nothing. Exceptions
        /// are kept in the order the sections ran.
        /// </summary>
        private void AddExceptionToList(Exception ex)
        {
            // Method creates instance of list if not instance already exists
            // Method adds the exception to the list
            if (m_ExceptionList == null)
            {
                m_ExceptionList = new ArrayList();
            }
            m_ExceptionList.Add(ex);
        }
        #endregion Exceptions

        #region Database Methods
       
        // Builds the case tree.
        public XmlDocument GetCaseTree(Midania.Session.SessionInfo session, string userName, ref  TranSortOrderType tranOrderType)
        {       
            SLTMain.CaseInformation caseInfo;
            XmlDocument theDocument;
            XmlElement caseElements;

            // The as cast yields null when the session has no case information or holds another
            // type. PasswordIsValid below would then throw, and GetCaseTree has no catch of its
            // own.
            caseInfo = session["caseinfo"] as SLTMain.CaseInformation;

            // The root is built detached and attached only at the end of the method. Every section
            // is therefore assembled into an element that does not yet belong to the document.
            theDocument = CreateDocument();
            caseElements = CreateElement(theDocument,"CaseElements");

            // With an invalid password the root gets no title and holds only an InvalidPassword
            // child, so the client can tell a rejected case from an empty one.
            if(caseInfo.PasswordIsValid())
            {   
                CoreDatabase ds = new CoreDatabase(caseInfo);
                SLTMain.Permissions caseTreePermissions = caseInfo.Permissions();
                // Computed once here and used twice: it is passed to AddDatabases and it also
                // decides whether AddEDocs runs.
                bool canViewCore = caseTreePermissions.HasRight(SLTMain.RemotePermissionEnum.PermCoreTableDataView);
                bool canGridView = caseTreePermissions.HasRight(SLTMain.RemotePermissionEnum.rpOpenDBGrid);

                // Setting InnerText replaces all child nodes, so the title must be set before any
                // section is appended, or the sections would be wiped.
                caseElements.InnerText = caseInfo.Title;
                // The order of the following calls is the order in which the sections appear under
                // CaseElements, because each helper appends to the end of the root.
                AddDatabases(userName,caseInfo,  ds, theDocument, caseElements,canViewCore);
                AddTranscripts(userName, caseInfo, theDocument, caseElements,ref tranOrderType);
                // AddTranscriptNotes checks the same right again inside itself. AddOcrBaseNotes
                // also requires OCR read rights besides this one.
                bool canViewNotes = caseTreePermissions.HasRight(SLTMain.RemotePermissionEnum.enViewNotes);
                if (canViewNotes)
                {
                    AddTranscriptNotes(userName, caseInfo, theDocument, caseElements);
                }
                AddOcrBase(userName, caseInfo, theDocument, caseElements);
				if(canViewNotes)
                {
                    AddOcrBaseNotes(userName,caseInfo, theDocument, caseElements);
                }
                if (canViewCore)
                {
                    AddEDocs(userName, caseInfo, theDocument, caseElements);
			    }
                AddDocumentRepository(userName, caseInfo, theDocument, caseElements);
                AddTranscriptRepository(userName, caseInfo, theDocument, caseElements);
                AddImage(userName, caseInfo, theDocument, caseElements);
                AddCaseOrganizer(userName, caseInfo, theDocument, caseElements);
                AddAdministration(userName, caseInfo, theDocument, caseElements);
                // Receives the core database so it can ask it for the review set manager of the
                // current core table.
                AddReviewSet(userName, caseInfo, ds, theDocument, caseElements);
                if (canGridView)
                {
                    // Unlike most sections, AddTagging is not wrapped in a try. An exception from
                    // AddIssues or AddCategories leaves GetCaseTree, while AddFolders swallows its
                    // own exceptions.
                    AddTagging(caseInfo, theDocument, caseElements, session);
                }

            }
            else
            {
                XmlElement node;

                node = CreateElement(theDocument,"InvalidPassword");
                caseElements.AppendChild(node);
            }

            // The root becomes the document element only now, after all sections have been
            // attached to it.
            theDocument.AppendChild(caseElements);

            return theDocument;
        }

        // here we add the core databases
        private void AddDatabases(string userName,SLTMain.CaseInformation caseInfo,  IDataSource ds, XmlDocument theDocument,XmlElement caseElements, bool canViewCore)
        {
            try
            {
                // The add, delete and search rights decide the search flag and whether Form and
                // Grid siblings are emitted next to the Databases element.
                SLTMain.Permissions permissions = caseInfo.Permissions();
                bool canAdd = permissions.HasRight(SLTMain.RemotePermissionEnum.PermCoreTableDataAdd);
                bool canDelete = permissions.HasRight(SLTMain.RemotePermissionEnum.PermCoreTableDataDelete);
                bool canSearch = permissions.HasRight(SLTMain.RemotePermissionEnum.PermCoreTableDataSearch);

                // Without core view rights nothing is added here: no Databases element, and no
                // Form or Grid.
                if(canViewCore)
                {
                    caseInfo.SettingsCase(userName);
                    SLTMain.ViewableFormCollection formColl = caseInfo.ViewableFormCollection();
                    int count = formColl.NumberOfViewableForms(caseInfo);
                    CoreFormTableFinder formFinder = new CoreFormTableFinder(caseInfo);

                    string table = string.Empty;
                    // The form finder's saved form name is tried first, but it is kept only if it
                    // names one of the forms the user can view.
                    string name = formFinder.GetFormName();

                    if(name.Length > 0)
                    {
                        bool foundMatch = false;
                        string compAgainstName = string.Empty;

                        // The search stops at the first exact, case-sensitive match. For example,
                        // a saved name "Main" with viewable forms ["Docs","Main"] matches at x =
                        // 1, and table becomes formColl[1].Table.
                        for (int x = 0; x < count && !foundMatch; x++)
                        {
                            compAgainstName = formColl[x].Name;

                            if(name.CompareTo(compAgainstName) == 0)
                            {
                                foundMatch = true;
                                table = formColl[x].Table;
                            }
                        }

                        // A saved name that the user can no longer view is cleared, so the
                        // fallback to the first viewable form applies below.
                        if(foundMatch == false)
                        {
                            name = string.Empty;
                        }
                    }

                    // Falls back to the first viewable form and writes that name back to the form
                    // finder. When the user has no viewable forms, name stays empty and no
                    // Databases element is produced.
                    if(name.Length == 0 && count > 0)
                    {
                        name = formColl[0].Name;
                        table = formColl[0].Table;
                        // also need to re-set the formFinder
                        formFinder.SetFormName(name);
                    }

                    if(name.Length > 0)
                    {
                        // The culture only affects how the form count is written into the count
                        // attribute.
                        System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;

                        // media column (if the media column has the ability to get the files)
                        string mediaColumn = ds.GetMediaColumn();

                        bool mediaExists = false;

                        // An empty media column name skips the table check, so mediaColumnExists
                        // is written as "0".
                        if(mediaColumn.Length > 0)
                        {
                            mediaExists = ds.TableHasField(table,mediaColumn);
                        }


                        XmlElement databases = CreateElement(theDocument,"Databases");
                        XmlElement database = CreateElement(theDocument,"Database");
                        AddAttribute(theDocument,database,"id","core");
                        AddAttribute(theDocument,database,"type","core");
                        AddAttribute(theDocument,database,"tableName",table);
                        AddAttribute(theDocument,database,"formName",name);
                        // count here is the number of viewable forms, not a row count.
                        AddAttribute(theDocument,database,"count",count.ToString(culture));
                        AddAttribute(theDocument,database,"mediaColumnExists", mediaExists ? "1" : "0");
                        
                        AddSearch(theDocument,database,canSearch);

                        database.InnerText = "Core";
                        databases.AppendChild(database);
                        caseElements.AppendChild(databases);

                        // Form and Grid are appended as siblings of Databases, directly under the
                        // case root, and only when a core database element was emitted.
                        if(canAdd)
                        {
                            XmlElement form = CreateElement(theDocument,"Form");
                            caseElements.AppendChild(form);
                        }
                        if(canDelete)
                        {
                            XmlElement grid = CreateElement(theDocument,"Grid");
                            caseElements.AppendChild(grid);
                        }
                    
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }
        // here we add add the Transcripts
        private void AddTranscripts(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements, ref TranSortOrderType tranOrderType)
        {
            try
            {
                SLTMain.Permissions permissions = caseInfo.Permissions();

                // Without transcript view rights the Transcripts section is omitted and
                // tranOrderType keeps the value the caller passed in.
                if(permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptView))
                {
                    SLTMain.TranscriptCollection transColl = caseInfo.TranscriptCollection();

                    int count = transColl.NumberOfTranscripts(caseInfo);
                    XmlElement transcripts = CreateElement(theDocument,"Transcripts");
                    //Add an attribute to determine if the sort order of the transcripts
                    //is ascending, descending, or no sort order at all.
                    AddAttribute(theDocument, transcripts, "SortOrder", "default");


                    bool canSearch = permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptViewBlitzSearchText);
                    AddSearch(theDocument,transcripts,canSearch);

                    //Can't use a SortedList because we want duplicate sort order values.
                    Hashtable sortOrderList = new Hashtable();
                    // Keys of this SortedList are transcript names, giving the alphabetical order
                    // that GetSortOrder compares against. Only the keys are used, so every value
                    // is 0.
                    SortedList sortedNameList = new SortedList();

                    for(int x=0; x < count; x++)
                    {
                        SLTMain.Transcript tran = transColl[x];
                        sortOrderList.Add(tran.SortOrder,tran);
                        // SortedList.Add throws on a repeated name. That exception lands in the
                        // catch below, so the Transcripts section is left out and tranOrderType is
                        // not updated.
                        sortedNameList.Add(tran.Name, 0);
                    }

                    // Looks transcripts up by the int key x, so elements are emitted in SortOrder
                    // sequence 0, 1, 2 and so on, not in collection order.
                    for(int x=0; x < count; x++)
                    {
                        XmlElement transcript = CreateElement(theDocument, "Transcript");
                        SLTMain.Transcript tran = sortOrderList[x] as SLTMain.Transcript;
                        AddAttribute(theDocument,transcript,"id",tran.DocumentId);
                        AddSearch(theDocument,transcript,canSearch);
                        transcript.InnerText = tran.Name;
                        transcripts.AppendChild(transcript);
                    }
                    // Runs after the elements are built, so the order check sees the same two
                    // collections that produced the XML.
                    tranOrderType = GetSortOrder(count, sortOrderList, sortedNameList);
                    caseElements.AppendChild(transcripts);
                }
            }
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }

        //The sort order can be Ascending, Descending, or NoSortOrder.
        private TranSortOrderType GetSortOrder(int numberOfTranscripts, Hashtable tranList, SortedList sortedTranList)
        {
            // Compares the SortOrder sequence with alphabetical name order, first forwards and
            // then backwards. Zero transcripts skip both loops and give NoSortOrder.
            int i;
            string sortedName, hashName;
            // Position i in alphabetical order must hold the same name as the transcript with
            // SortOrder i. For names in SortOrder ["A","B","C"], every i matches and i == 2
            // returns Ascending. A single transcript returns Ascending at i == 0.
            for (i = 0; i < numberOfTranscripts; i++)
            {
                sortedName = sortedTranList.GetKey(i) as string;
                hashName = (tranList[i] as SLTMain.Transcript).Name;
                if (sortedName != hashName)
                    break;

                // Returning from inside the loop means Ascending is reported only after the last
                // index has matched.
                if (i == numberOfTranscripts - 1)
                    return TranSortOrderType.Ascending;
            }

            int count = 0;
            // Walks the alphabetical list from its end while count walks the SortOrder sequence
            // from its start. For ["C","B","A"], j = 2 pairs "C" with count 0, and so on, until j
            // == 0 returns Descending.
            for (int j = numberOfTranscripts - 1; j >= 0; j--)
            {
                string sorted = sortedTranList.GetKey(j) as string;
                string hash = (tranList[count] as SLTMain.Transcript).Name;
                if (sorted != hash)
                    break;

                if (j == 0)
                    return TranSortOrderType.Descending;

                count++;
            }
            // Reached when neither walk matches every position, for example ["B","A","C"].
            return TranSortOrderType.NoSortOrder;
        }


        // Transcript notes
        private void AddTranscriptNotes(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument, XmlElement caseElements)
        {
            try
            {
                    // The transcript count read here is not part of the output. If reading it
                    // throws, the catch records the error and no Notes element is added.
                    SLTMain.Permissions permissions = caseInfo.Permissions();
                    SLTMain.TranscriptCollection transColl = caseInfo.TranscriptCollection();

                    int count = transColl.NumberOfTranscripts(caseInfo);

                    if(permissions.HasRight(SLTMain.RemotePermissionEnum.enViewNotes))
                    {	
                        // A single Notes element of type transcript is emitted without per-note
                        // children. Its search flag comes from the transcript text-search right.
                        XmlElement notes = CreateElement(theDocument,"Notes");

                        AddAttribute(theDocument,notes,"type", "transcript");
                                        
                        bool canSearch = permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptViewBlitzSearchText);
                        AddSearch(theDocument,notes,canSearch);

                        notes.InnerText = "Transcript Notes";
                        caseElements.AppendChild(notes);
                    }
            }
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }
        // added this for ocrBase
        private void AddOcrBase(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements)
        {
            try
            {
                SLTMain.Permissions permissions = caseInfo.Permissions();
					  
                // A single Ocr element is emitted. Its search flag reuses the transcript
                // text-search right rather than an OCR-specific one.
                if(permissions.HasRight(SLTMain.RemotePermissionEnum.PermOcrRead))
                { 
                    XmlElement ocrBase = CreateElement(theDocument,"Ocr");
                    bool canSearch = permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptViewBlitzSearchText);
                    AddSearch(theDocument,ocrBase,canSearch);
                    ocrBase.InnerText = "ocrBase";	                
                    caseElements.AppendChild(ocrBase);
                }
            }
			
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }
        // ocrBase Notes
        private void AddOcrBaseNotes(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements)
        {
            try
            {
                SLTMain.Permissions permissions = caseInfo.Permissions();
	
                // Needs both OCR read and view-notes rights, even though GetCaseTree already
                // checked view-notes before calling.
                if(permissions.HasRight(SLTMain.RemotePermissionEnum.PermOcrRead) && permissions.HasRight(SLTMain.RemotePermissionEnum.enViewNotes))
                {	
                    XmlElement notes = CreateElement(theDocument,"Notes");

                    AddAttribute(theDocument,notes,"type", "ocr");
                                        
                    bool canSearch = permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptViewBlitzSearchText);
                    AddSearch(theDocument,notes,canSearch);

                    notes.InnerText = "ocrBase Notes";
                    caseElements.AppendChild(notes);
                }
            }
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }
        // Documents
        private void AddDocumentRepository(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements)
        {
            try
            {
                SLTMain.Permissions permissions = caseInfo.Permissions();

                if(permissions.HasRight(SLTMain.RemotePermissionEnum.PermDocumentViewRepository))
                {
                    SLTMain.DocumentRepositoryCollection docRepCollection = caseInfo.DocumentRepositoryCollection();
                    int numberOfRepositories = docRepCollection.NumberOfDocumentRepositories(caseInfo);

                    // Zero repositories produce no element at all, not even empty containers.
                    if (numberOfRepositories > 0)
                    {
                        bool canViewPeopleEx = permissions.HasRight(SLTMain.RemotePermissionEnum.PermDocumentViewPeopleEx);
                        bool canViewEventsEx = permissions.HasRight(SLTMain.RemotePermissionEnum.PermDocumentViewEventEx);
                    
                        System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;

                        XmlElement docRepsElement = CreateElement(theDocument, "DocumentRepositories");
                        XmlElement docRepEventsElement = null;
                        XmlElement docRepPeopleElement = null;
                        // The Events and People containers exist only with their rights. The
                        // companion checks below test the same flags first, so a null container is
                        // never appended to.
                        if (canViewEventsEx) docRepEventsElement = CreateElement(theDocument, "Events");
                        if (canViewPeopleEx) docRepPeopleElement = CreateElement(theDocument, "People");

                        bool canSearch = permissions.HasRight(SLTMain.RemotePermissionEnum.PermDocumentViewRepositoryDocRepSearchText);
                        // The same "1" or "0" value is copied onto every container that exists, so
                        // the three containers always agree.
                        string viewDocColl = permissions.HasRight(SLTMain.RemotePermissionEnum.PermLinkedDocCollViewColumn) ? "1" : "0";
                        AddAttribute(theDocument, docRepsElement, "canViewDocCollColumn", viewDocColl);
                        if (canViewEventsEx) AddAttribute(theDocument, docRepEventsElement, "canViewDocCollColumn", viewDocColl);
                        if (canViewPeopleEx) AddAttribute(theDocument, docRepPeopleElement, "canViewDocCollColumn", viewDocColl);


                        bool foundDocRepEx = false, foundDocRepDDim = false;

                        int docRepCount = 0, docRepStaffCount = 0;
                        for (int x = 0; x < numberOfRepositories; x++)
                        {
                            SLTMain.DocumentRepository docRep = docRepCollection[x];

                            XmlElement docRepElement = CreateElement(theDocument, "DocumentRepository");
                            docRepElement.InnerText = docRep.Name;

                            string docRepUDL = docRep.GetUDL(SLTMain.DocumentRepositoryUdlType.UDLRead);
                            // The read UDL becomes the element id with each "&" turned into ":".
                            // For example, "a&b" gives "a:b".
                            string udl = docRepUDL.Replace("&", ":");

                            AddAttribute(theDocument, docRepElement, "id", udl);
                            // The type attribute is the numeric value of the repository type enum,
                            // not its name.
                            AddAttribute(theDocument, docRepElement, "type", ((int)docRep.Type).ToString(culture));

                            // A repository gets a search attribute only when it is typed and
                            // searchable and the user has search rights. Otherwise it has no
                            // search attribute at all, not "0". docRepCount counts the
                            // repositories that got one.
                            if (IsSearchableDocumentRepository(docRep))
                            {
                                if (canSearch)
                                {
                                    AddSearch(theDocument, docRepElement, true);
                                    docRepCount++;
                                }
                            }
                            // requiresAuth is written only as "1". When authentication is not
                            // needed the attribute is absent.
                            if (DoesDocumentRepositoryRequireAuthentication(docRep))
                            {
                                AddAttribute(theDocument, docRepElement, "requiresAuth", "1");
                            }

                            // The events check runs first, so a repository that is both an events
                            // and a people companion is placed under Events.
                            if (canViewEventsEx && docRep.IsEventsCompanion())
                            {
                                foundDocRepEx = true;
                                docRepEventsElement.AppendChild(docRepElement);
                            }
                            else if (canViewPeopleEx && docRep.IsPeopleCompanion())
                            {
                                foundDocRepDDim = true;
                                docRepPeopleElement.AppendChild(docRepElement);
                            }
                            else
                            {
                                // docRepStaffCount counts repositories that stayed in the main
                                // list. It decides whether DocumentRepositories is appended at
                                // all.
                                docRepStaffCount++;
                                docRepsElement.AppendChild(docRepElement);
                            }
                        }
                        // docRepCount > 0 can only happen when canSearch is true, so this writes
                        // search = "1" on the main container.
                        if (docRepCount > 0)
                        {
                            AddSearch(theDocument, docRepsElement, canSearch);
                        }
                        // Sections are appended in the order DocumentRepositories, Events, People.
                        // Each is appended only when it holds at least one repository.
                        if (docRepStaffCount > 0) caseElements.AppendChild(docRepsElement);

                        if (foundDocRepEx) 
                        {
                            // Companion containers always get a search attribute, and it can be
                            // "0", unlike the main container.
                            AddSearch(theDocument, docRepEventsElement, canSearch);
                            caseElements.AppendChild(docRepEventsElement);
                        }
                        if(foundDocRepDDim)
                        {
                            AddSearch(theDocument, docRepPeopleElement, canSearch); 
                            caseElements.AppendChild(docRepPeopleElement);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }
        private bool IsSearchableDocumentRepository(SLTMain.DocumentRepository docRep)
        {
            // Searchability is delegated entirely to the typed-recordset check on
            // DocumentRepository.
            return DocumentRepository.IsTypedRecordSetDocumentRepository(docRep);
        }
        private bool DoesDocumentRepositoryRequireAuthentication(SLTMain.DocumentRepository docRep)
        {
            bool requireAuth = false;

            // XrmDocLink falls through into the FlatFile label, so only those two types return
            // false. EASISearch, Oracle and any type not listed reach default and return true.
            switch (docRep.Type)
            {
                // xrmDoclink
                case SLTMain.DocumentRepositoryType.sltDocRepXrmDocLink:

                // flatstructure
                case SLTMain.DocumentRepositoryType.sltDocRepFlatFile:
                    requireAuth = false;
                    break;
                case SLTMain.DocumentRepositoryType.sltDocRepEASISearch:
                case SLTMain.DocumentRepositoryType.sltDocRepOracle:
                default:
                    requireAuth = true;
                    break;
            }
            return requireAuth;
        }


        // Transcript repositories
        private void AddTranscriptRepository(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements)
        {
            try
            {
                SLTMain.Permissions permissions = caseInfo.Permissions();

                // Needs transcript repository view rights. Zero repositories produce no element.
                if(permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptViewRepository) )
                {
                    SLTMain.TranscriptRepositoryCollection transRepCollection = caseInfo.TranscriptRepositoryCollection();
                    int numberOfRepositories = transRepCollection.NumberOfTranscriptRepositories(caseInfo);
                    if(numberOfRepositories > 0)
                    {
                        XmlElement transRepElement = CreateElement(theDocument,"TranscriptRepositories");
                        for(int x = 0; x < numberOfRepositories; x++)
                        {
                            XmlElement transRepository = CreateElement(theDocument,"TranscriptRepository");

                            SLTMain.TranscriptRepository tran = transRepCollection[x];

                            transRepository.InnerText = tran.Name;
                            // Unlike document repositories, the UDL is used unchanged as the id,
                            // and the type is always the fixed string "100".
                            AddAttribute(theDocument,transRepository,"id",tran.UDL);
                            AddAttribute(theDocument,transRepository,"type", "100");

                            transRepElement.AppendChild(transRepository);
                        }

                        caseElements.AppendChild(transRepElement);
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }

        // Image Database
        private void AddImage(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements)
        {
        }

        // this is an exhibit thing
        private void AddCaseOrganizer(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements)
        {
            try
            {
                SLTMain.Permissions permissions = caseInfo.Permissions();

                // Each organizer item appears as one element whose text and id are both the item
                // name, so two items with the same name give two elements with the same id.
                if(permissions.HasRight(SLTMain.RemotePermissionEnum.PermCaseViewOrganizer))
                {
                    SLTMain.CaseOrganizerCollection caseOrgColl = caseInfo.CaseOrganizerCollection();
                    int numberOfItems = caseOrgColl.NumberOfItems(caseInfo);
                    if(numberOfItems > 0)
                    {
                        XmlElement caseOrganizerElement = CreateElement(theDocument,"CaseOrganizer");
                        for(int x = 0; x < numberOfItems; x++)
                        {
                            XmlElement caseOrganizer = CreateElement(theDocument,"CaseOrganizerItem");

                            SLTMain.CaseOrganizerItem caseOrgItem = caseOrgColl[x];

                            caseOrganizer.InnerText = caseOrgItem.Name;
                            AddAttribute(theDocument,caseOrganizer,"id",caseOrgItem.Name);

                            caseOrganizerElement.AppendChild(caseOrganizer);
                        }
                        caseElements.AppendChild(caseOrganizerElement);
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }


        // the admin stuff
        private void AddAdministration(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements)
        {
            try
            {
                SLTMain.Permissions permissions = caseInfo.Permissions();

                // All rights are read up front. Each flag below decides one child page of Admin or
                // UserTools.
                bool canAdmin = permissions.HasRight(SLTMain.RemotePermissionEnum.PermSvrAdmin);
                bool canViewUserTools = permissions.HasRight(SLTMain.RemotePermissionEnum.PermSvrStatus);
                bool canSetMessages =   permissions.HasRight(SLTMain.RemotePermissionEnum.PermSvrMessageUsers);
                bool canSetTimeOut =    permissions.HasRight(SLTMain.RemotePermissionEnum.PermCaseSetTimeOut);
                bool canSetLockOut =    permissions.HasRight(SLTMain.RemotePermissionEnum.PermSvrAdminLockCaseViewingFromUsers);
                bool canSetSessLimit =  permissions.HasRight(SLTMain.RemotePermissionEnum.PermSvrAdminSetSessionLimitAll);
                bool canSetDateFormat = permissions.HasRight(SLTMain.RemotePermissionEnum.PermSvrAdminSetDateFormat);
                bool canSetMaxRows    = permissions.HasRight(SLTMain.RemotePermissionEnum.PermCoreAdminRows);
                bool canChangePassword = permissions.HasRight(SLTMain.RemotePermissionEnum.PermUserChangePassword);
                bool canSetImageSettings = permissions.HasRight(SLTMain.RemotePermissionEnum.PermImageAdminSettings);

                XmlElement adminElement = CreateElement(theDocument,"Admin");
                XmlElement userToolsElement = CreateElement(theDocument,"UserTools");

                // canAdminister is set when any one of five rights is present. The date-format
                // right alone adds a DateFormat child but does not set this attribute.
                if(canAdmin || canSetTimeOut || canSetLockOut || canSetSessLimit || canSetMaxRows)
                {
                    AddAttribute(theDocument,adminElement,"canAdminister","1");
                }
                // Server
                XmlElement storageElement = CreateElement(theDocument, "NetStatus");
                storageElement.InnerText = "Net Status";
                AddAttribute(theDocument,storageElement,"id", "NetStatus");

                // NetStatus goes under UserTools for status-only users and under Admin for
                // administrators. A user with neither right gets no NetStatus element.
                if(canViewUserTools && (!canAdmin))
                {
                    userToolsElement.AppendChild(storageElement);
                }
                else
                {
                    if (canAdmin) adminElement.AppendChild(storageElement);
                }

                // this is the login status page on the admin tool
                if (canSetLockOut)
                {
                    XmlElement loginStatus = CreateElement(theDocument, "LoginStatus");
                    loginStatus.InnerText = "Login Status";
                    AddAttribute(theDocument,loginStatus,"id", "LoginStatus");

                    adminElement.AppendChild(loginStatus);
                }

                // another page in the admin tool
                if (canSetDateFormat)
                {
                    XmlElement dateFormat = CreateElement(theDocument, "DateFormat");
                    dateFormat.InnerText = "Global Date & Time Format";
                    AddAttribute(theDocument,dateFormat,"id", "DateFormat");

                    adminElement.AppendChild(dateFormat);
                }

                // another page in the admin tool
                if (canSetMaxRows)
                {
                    XmlElement maxRows = CreateElement(theDocument, "MaxRows");
                    maxRows.InnerText = "DB Settings";
                    AddAttribute(theDocument,maxRows,"id", "MaxRows");

                    adminElement.AppendChild(maxRows);
                }

                // set timeout
                if (canSetTimeOut)
                {
                    XmlElement timeOut = CreateElement(theDocument, "SetTimeout");
                    timeOut.InnerText = "Set TimeOut";

                    adminElement.AppendChild(timeOut);
                }

                // Admin is always appended, even with no children and no canAdminister attribute.
                caseElements.AppendChild(adminElement);
                // The session-limit right is passed into the parameter named CanSetDateFormat, so
                // it is that right which controls the user-tools DateFormat entry.
                AddUserTools(theDocument,userToolsElement,caseElements,canSetSessLimit, canSetMessages, canChangePassword,canSetImageSettings);		
            }
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }
        /// <summary>
        /// Adds optional pages in a fixed order and then always adds UserSettings. The UserTools
        /// element is therefore always appended, even when every right is missing.
        /// </summary>
        private void AddUserTools(XmlDocument theDocument, XmlElement userTools, XmlElement caseElements, bool CanSetDateFormat, bool CanMessageUsers, bool CanChangePassword, bool CanSetImageSettings)
        {
            // date and time format
            if(CanSetDateFormat)
            {
                // This DateFormat shares the id "DateFormat" with the admin one but has a
                // different text, so the two are told apart only by their parent element.
                XmlElement dateFormat = CreateElement(theDocument, "DateFormat");
                dateFormat.InnerText = "Date & Time Format";
                AddAttribute(theDocument,dateFormat,"id", "DateFormat");

                userTools.AppendChild(dateFormat);
            }

            // Message
            if(CanMessageUsers)
            {
                XmlElement messaging = CreateElement(theDocument, "Message");
                messaging.InnerText = "Messaging";

                userTools.AppendChild(messaging);
            }

            // Change Password
            if(CanChangePassword)
            {
                XmlElement password = CreateElement(theDocument,"Password");
                password.InnerText = "Password";

                userTools.AppendChild(password);
            }

            //Image Settings
            if(CanSetImageSettings)
            {
                XmlElement imageSettings = CreateElement(theDocument,"ImageSettings");
                imageSettings.InnerText = "Image Settings";

                userTools.AppendChild(imageSettings);
            }

            // User Settings, anyone can access their user settings
            XmlElement userSettings = CreateElement(theDocument,"UserSettings");
            userSettings.InnerText = "User Settings";

            userTools.AppendChild(userSettings);

            caseElements.AppendChild(userTools);
        }


        // added this reduce bulk 
        private void AddSearch(XmlDocument theDocument,XmlElement node,bool canSearch)
        {
            // The attribute value is "1" or "0". Document repositories are the only section that
            // sometimes omits the search attribute instead of writing "0".
            AddAttribute(theDocument,node,"search",canSearch ? "1": "0");
        }


        // this is the eDocs and eMail database which is a combination of email, emailAtt and eDoc
        private void AddEDocs(string userName, SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements)
        {
            try
            {
                SLTMain.Permissions permissions = caseInfo.Permissions();

                // Also requires canViewCore, which GetCaseTree checks before calling. Both rights
                // are needed for EFiles to appear.
                bool canViewEdocs = permissions.HasRight(SLTMain.RemotePermissionEnum.rpViewEDocs);

                if(canViewEdocs)
                {
                    // EFiles is the parent, and the three children are appended in a fixed order
                    // with ids eDoc, Email and Attachment. All four elements share the transcript
                    // text-search flag.
                    XmlElement eFilesElement  = CreateElement(theDocument,"EFiles");
                    XmlElement eDocElement    = CreateElement(theDocument,"EDocs");
                    XmlElement eEmailElement  = CreateElement(theDocument,"Email");
                    XmlElement eEmailAtElement  = CreateElement(theDocument,"EmailAtt");

                    AddAttribute(theDocument,eDocElement,"id","eDoc");
                    AddAttribute(theDocument,eEmailElement,"id","Email");
                    AddAttribute(theDocument,eEmailAtElement,"id","Attachment");

                    bool canSearch = permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptViewBlitzSearchText);

                    AddSearch(theDocument,eFilesElement,canSearch);
                    AddSearch(theDocument,eDocElement,canSearch);
                    AddSearch(theDocument,eEmailElement,canSearch);
                    AddSearch(theDocument,eEmailAtElement,canSearch);

                    eFilesElement.InnerText = "eDocs & eMail";
                    eDocElement.InnerText   = "eDocs";
                    eEmailElement.InnerText = "eMail";
                    eEmailAtElement.InnerText = "eMail Attachments";

                    eFilesElement.AppendChild(eDocElement);
                    eFilesElement.AppendChild(eEmailElement);
                    eFilesElement.AppendChild(eEmailAtElement);
                    caseElements.AppendChild(eFilesElement);
                }
            }
            catch(Exception ex)
            {
                // Errors are caught and added to the List to be handled by DocRep.aspx
                AddExceptionToList(ex);
            }
        }
        private void AddReviewSet(string userName,SLTMain.CaseInformation caseInfo, CoreDatabase core, XmlDocument theDocument,XmlElement caseElements)
        {
            try
            {
                SLTMain.Permissions caseTreePermissions = caseInfo.Permissions();
                BELDEVIK.IReviewSetInfoCollection infoCol = null;

                // The manager is asked for the current core table. If it returns null, infoCol
                // stays null and only the editor fallback at the end can add anything.
                BELDEVIK.IReviewSetManager setMan = core.GetReviewSetManager(core.TableName);
                if (setMan != null)
                {
                    // With view-all rights every review set is listed. Otherwise only the sets
                    // returned for this user name are listed.
                    if (caseTreePermissions.HasRight(SLTMain.RemotePermissionEnum.PermReviewSetViewAll))
                    {
                        infoCol = setMan.GetAllReviewSetInfo();
                    }
                    else
                    {
                        infoCol = setMan.GetUsersReviewSetInfo(userName);
                    }
                }

                bool canModifyRS = caseTreePermissions.HasRight(SLTMain.RemotePermissionEnum.PermReviewSetEdit);

                if (infoCol != null)
                {
                    int total = infoCol.Count;

                    SLTMain.ViewableFormCollection formColl = caseInfo.ViewableFormCollection();
                    int coreformCollCount = formColl.NumberOfViewableForms(caseInfo);

                    //-- Make this data structure to contain review sets identifier that
                    //-- qualify to be considered for this case.
                    ArrayList rsIdCol = new ArrayList();

                    //-- This section will be responsible for evaluating each of the review sets
                    //-- returned from infoCol to see which ones correlate to one of the forms
                    //-- in the current case.
                    for (int i = 0; i < total; i++)
                    {
                        BELDEVIK.IReviewSetInfo info = infoCol[i];
                        BELDEVIK.IReviewSet reviewSet = setMan.GetReviewSet(info.ReviewSetID);

                        string formName = reviewSet.FormName;

                        //-- Only if there some forms exist, should we loop in this process
                        if (coreformCollCount > 0)
                        {
                            //-- This will iterate thru the forms in this case, to see if there is one
                            //-- that matches with the review set's FormName.
                            for (int x = 0; x < coreformCollCount; x++)
                            {
                                SLTMain.ViewableForm view = formColl[x];

                                string viewableFormName = view.Name;

                                // The comparison ignores letter case through ToLower, so "main"
                                // matches a form named "Main". The break keeps each set id from
                                // being added more than once.
                                if (formName.ToLower() == viewableFormName.ToLower())
                                {
                                    //-- Found a match, does not need to continue look for a match to
                                    //-- this particular review set.
                                    rsIdCol.Add(info.ReviewSetID);
                                    break;
                                }
                            }
                        }
                    }

                    int totalIDs = rsIdCol.Count;

                    //-- Checking rsIdCol to see if there are any valid review sets to be display for this case.
                    //-- If there are review sets to be displayed, we can create are list Xml element.
                    if (totalIDs > 0)
                    {

                        XmlElement reviewSetElement = CreateElement(theDocument, "ReviewSets");

                        AddAttribute(theDocument, reviewSetElement, "canAdminReviewSet", (canModifyRS == true) ? "1" : "0"); // only SA can modify review sets

                        // Second pass over infoCol, so the output keeps the manager's order, not
                        // the order of rsIdCol. Ids are compared as strings, and the break emits
                        // each set at most once.
                        for (int i = 0; i < total; i++)
                        {
                            BELDEVIK.IReviewSetInfo info = infoCol[i];

                            //-- Do nested looping to determine if this review set will be included in this 
                            //-- cases case tree.
                            for (int x = 0; x < totalIDs; x++)
                            {
                                if (info.ReviewSetID == rsIdCol[x].ToString())
                                {
                                    XmlElement rs = CreateElement(theDocument, "ReviewSet");
                                    rs.InnerText = info.ReviewSetName;

                                    AddAttribute(theDocument, rs, "id", info.ReviewSetID);
                                    // The type attribute is the enum member name, looked up from
                                    // the numeric review set type.
                                    AddAttribute(theDocument, rs, "type", System.Enum.GetName(typeof(BELDEVIK.ReviewSetTypeEnum), info.ReviewSetType));

                                    reviewSetElement.AppendChild(rs);
                                    break;
                                }
                            }
                        }
                        caseElements.AppendChild(reviewSetElement);
                    }
                    else
                    {
                        // An editor still receives an empty ReviewSets element with
                        // canAdminReviewSet set to "1" when no set matches this case. Other users
                        // get no element.
                        if (canModifyRS)
                        {
                            XmlElement reviewSetElement = CreateElement(theDocument, "ReviewSets");
                            AddAttribute(theDocument, reviewSetElement, "canAdminReviewSet", (canModifyRS == true) ? "1" : "0"); // only SA can modify review sets
                            caseElements.AppendChild(reviewSetElement);
                        }
                    }
                }
                else
                {
                    // Same fallback when no review set manager or no info collection was
                    // available.
                    if (canModifyRS)
                    {
                        XmlElement reviewSetElement = CreateElement(theDocument, "ReviewSets");
                        AddAttribute(theDocument, reviewSetElement, "canAdminReviewSet", (canModifyRS == true) ? "1" : "0"); // only SA can modify review sets
                        caseElements.AppendChild(reviewSetElement);
                    }
                }
            }
            catch (Exception ex)
            {
                //-- Errors are caught and added to the List to be handled by Case Tree aspx page
                AddExceptionToList(ex);
            }
        }

        //added this for UT4 TAGGING
        public void AddTagging(SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement caseElements, Midania.Session.SessionInfo session)
        {
            CoreDatabase core = new CoreDatabase(caseInfo);
            // Children are added in the order Issues, Categories, Folders. Nothing here catches
            // exceptions, so a failure in the first two ends AddTagging before its element is
            // attached.
            XmlElement TaggingElement = CreateElement(theDocument,"Tagging");
            // for Issues
            AddIssues(caseInfo,theDocument,TaggingElement);
            //for Categories
            AddCategories(caseInfo,theDocument,TaggingElement);
            //for Folders
            AddFolders(caseInfo,theDocument,TaggingElement,session);
            // caseElements
            caseElements.AppendChild(TaggingElement);
        }

        /// <summary>
        /// Places one lookup row's value into subTaggingElement, nesting it under the element for
        /// its parent value. On the row at position 1 the elements are created without searching.
        /// On later rows existing elements are found by name, then moved or created. An XPath
        /// beginning with // searches from the root of the whole tree that holds subTaggingElement,
        /// not only beneath it.
        /// </summary>
        private void FormTaggingXML(int CurrentRowPosition, string nodeName, string localValue, string parentValue, XmlElement subTaggingElement, System.Xml.XmlDocument theDocument,bool canSearch)
        {
            XPathNavigator expandedNavigator = subTaggingElement.CreateNavigator();
            string xpath = string.Empty;
            XmlElement parentTagElement = null;
            XmlElement localTagElement = null;
            XPathExpression expr = null;
            XPathNodeIterator nodes = null;
            XPathNavigator parentNode = null;
            XPathNavigator localNode = null;
            // On the first row the container is taken to be empty, so parent and child are created
            // fresh and nothing is looked up.
            if(CurrentRowPosition == 1)
            {
                localTagElement =  CreateElement(theDocument,nodeName);
                AddAttribute(theDocument,localTagElement,"name",localValue);
                AddSearch(theDocument,localTagElement,canSearch);
                if(parentValue != string.Empty)
                {
                    parentTagElement = CreateElement(theDocument,nodeName);
                    AddAttribute(theDocument,parentTagElement,"name",parentValue);
                    AddSearch(theDocument,parentTagElement,canSearch);
                    parentTagElement.AppendChild(localTagElement);
                    subTaggingElement.AppendChild(parentTagElement);
                }
                else
                {
                    // A value without a parent goes straight under the container as a top-level
                    // node.
                    parentTagElement = localTagElement;
                    subTaggingElement.AppendChild(parentTagElement);
                }
            }
            else
            {
                if(parentValue != string.Empty)
                {
                    if(nodeName != "FieldValue")
                    {
                        // Values are matched by their name attribute. A FieldValue match is also
                        // limited to the Field whose name is m_currentCategoryField, because every
                        // category shares the FieldValue element name.
                        xpath = "//" + nodeName + "[@name=\"" + parentValue + "\"]";
                    }
                    else
                    {
                        xpath = "//Field[@name=\"" + m_currentCategoryField + "\"]//" + nodeName + "[@name=\"" +  parentValue + "\"]";
                    }
                    expr = expandedNavigator.Compile(xpath);
                    nodes = expandedNavigator.Select(expr);

                    // Only the first match in document order is used. Any later element with the
                    // same name is ignored.
                    foreach(System.Xml.XPath.XPathNavigator parentNavigator in nodes)
                    {
                        parentNode = parentNavigator;
                        break;
                    }

                    if(nodeName != "FieldValue")
                    {
                        xpath = "//" + nodeName + "[@name=\"" + localValue + "\"]";
                    }
                    else
                    {
                        xpath = "//Field[@name=\"" + m_currentCategoryField + "\"]//" + nodeName + "[@name=\"" + localValue + "\"]";
                    }
                    expr = expandedNavigator.Compile(xpath);
                    nodes = expandedNavigator.Select(expr);

                    foreach(System.Xml.XPath.XPathNavigator childNavigator in nodes)
                    {
                        localNode = childNavigator;
                        break;
                    }

                    // Four cases follow, depending on whether the parent and the child already
                    // exist. Example with rows sorted by value: "Apple" with parent "Fruit" at
                    // position 1 builds Fruit>Apple. Then "Fruit" with no parent finds the
                    // existing Fruit and adds nothing.
                    if(parentNode != null)
                    {
                        if(localNode != null)
                        {
                            // AppendChild with a navigator copies the child together with its
                            // subtree under the parent. DeleteSelf then removes the original, so
                            // the net effect is a move that keeps any values already nested under
                            // the child.
                            parentNode.AppendChild(localNode);
                            localNode.DeleteSelf();
                        }
                        else
                        {
                            localTagElement =  CreateElement(theDocument,nodeName);
                            AddAttribute(theDocument,localTagElement,"name",localValue);
                            AddSearch(theDocument,localTagElement,canSearch);
                            parentNode.AppendChild(localTagElement.CreateNavigator());
                        }
                    }
                    else
                    {
                        if(localNode != null)
                        {
                            // The parent is not yet in the tree, so it is created at the
                            // container's top level and the existing child is moved under it. A
                            // later row for that parent will then find it by name.
                            parentTagElement = CreateElement(theDocument,nodeName);
                            AddAttribute(theDocument,parentTagElement,"name",parentValue);
                            AddSearch(theDocument,parentTagElement,canSearch);
                            parentTagElement.CreateNavigator().AppendChild(localNode);
                            localNode.DeleteSelf();
                            subTaggingElement.AppendChild(parentTagElement);
                        }
                        else
                        {
                            //when parent and child does not exist in the xml.
                            localTagElement =  CreateElement(theDocument,nodeName);
                            AddAttribute(theDocument,localTagElement,"name",localValue);
                            AddSearch(theDocument,localTagElement,canSearch);
                            parentTagElement = CreateElement(theDocument,nodeName);
                            AddAttribute(theDocument,parentTagElement,"name",parentValue);
                            AddSearch(theDocument,parentTagElement,canSearch);
                            parentTagElement.AppendChild(localTagElement);
                            subTaggingElement.AppendChild(parentTagElement);
                        }
                    }
                }
                else
                {
                    if(nodeName != "FieldValue")
                    {
                        xpath = "//" + nodeName + "[@name=\"" + localValue + "\"]";
                    }
                    else
                    {
                        xpath = "//Field[@name=\"" + m_currentCategoryField + "\"]//" + nodeName + "[@name=\"" + localValue + "\"]";
                    }
                    expr = expandedNavigator.Compile(xpath);
                    nodes = expandedNavigator.Select(expr);

                    foreach(System.Xml.XPath.XPathNavigator childNavigator in nodes)
                    {
                        localNode = childNavigator;
                        break;
                    }

                    // A value without a parent that already exists, for example because it was
                    // created earlier as someone's parent, is left where it is and not duplicated.
                    if(localNode == null)
                    {
                        localTagElement =  CreateElement(theDocument,nodeName);
                        AddAttribute(theDocument,localTagElement,"name",localValue);
                        AddSearch(theDocument,localTagElement,canSearch);
                        subTaggingElement.AppendChild(localTagElement);
                    }
                }
            }
        }

        private void GetParentValue(SLTMain.CaseInformation caseInfo, string parentGUIDValue, string luTable, string luValue, out string parentValue)
        {
             // Uses its own CoreDatabase instance rather than the caller's lookup-table cursor.
             CoreDatabase core = new CoreDatabase(caseInfo);
             FieldValueFormatInfo qi = new FieldValueFormatInfo(caseInfo);
             // The filter is the configured unique-id column name, " = ", and the raw id value,
             // concatenated without quoting.
             QueryParameters qp = new QueryParameters((m_applicationInfo["UniqueIDColumn"].ToString()) + " = " + parentGUIDValue );
             
             core.TableName = luTable;
             core.Query(qp);

             // Takes luValue from the first matching row. When no row matches the result is empty,
             // and FormTaggingXML then treats the row as having no parent.
             if(core.MoveFirst() && (!core.EOF()) )
             {
                    parentValue = core.GetFieldValue(luValue,qi);
             }
             else
             {
                    parentValue = string.Empty;
             }
        }

        private void AddIssues(SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement MainTagging)
        {                        
            System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
            string shortcutColName = string.Empty;
            string valueColName = string.Empty;
            string LookupTableName = string.Empty;

            CoreDatabase coreDb = new CoreDatabase(caseInfo);
            string issueColName = coreDb.GetIssuesColumn();
            // If the issue column is read-only on the current form, the Issues section is left out
            // entirely.
            bool IssueReadonly = Isreadonly(coreDb,issueColName);

            this.GetShortcutAndValueColumnNames(caseInfo,issueColName,out shortcutColName,out valueColName,out LookupTableName);


            XmlElement IssuesFirstLevelElement = CreateElement(theDocument,"Issues");

            coreDb = null;

            // Issues is appended only when a lookup table exists and the column is writable.
            // Otherwise the element built above is simply dropped.
            if(LookupTableName != "" && !IssueReadonly)
            {
                MainTagging.AppendChild(IssuesFirstLevelElement);

                CoreDatabase coreLookupTable = new CoreDatabase(caseInfo);
                coreLookupTable.TableName = LookupTableName;

                // Query the lookup table for all necessary information on this 
                // lookup column

                QueryParameters qp = new QueryParameters(valueColName,QueryParameters.DataSourceSortOrder.sortAscending);                
                // Rows come back sorted by value, and FormTaggingXML relies on the position of the
                // first row to start from an empty container.
                coreLookupTable.Query(qp);

                SLTMain.Permissions permissions = caseInfo.Permissions();
                bool searchTags = permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptViewBlitzSearchText);

                if(coreLookupTable.MoveFirst() && (coreLookupTable.EOF() == false))
                {
                    FieldValueFormatInfo qi = new FieldValueFormatInfo(caseInfo);

                    string localValue = string.Empty;
                    string parentValue = string.Empty;
                    string parentGUIDValue = string.Empty;

                    do
                    {
                        localValue = coreLookupTable.GetFieldValue(valueColName,qi);
                        // Each row's parent is stored as a unique id. GetParentValue turns it into
                        // the parent's display value with one extra query per row that has a
                        // parent.
                        parentGUIDValue = coreLookupTable.GetFieldValue(m_applicationInfo["ParentColumn"].ToString(),qi);

                        if(parentGUIDValue != string.Empty)
                        {
                            this.GetParentValue(caseInfo, parentGUIDValue,LookupTableName,valueColName,out parentValue);
                        }
                        else
                        {
                            parentValue = string.Empty;
                        }
                        FormTaggingXML(coreLookupTable.Position(),"IssueValue",localValue,parentValue,IssuesFirstLevelElement,theDocument,searchTags);
                        // Cleared after every row so that a parent name cannot carry over into the
                        // next row.
                        parentValue = string.Empty;

                    }while(coreLookupTable.MoveNext());

                }
            }
        }
        public void GetShortcutAndValueColumnNames(SLTMain.CaseInformation caseInfo,string formLookupColName,out string shortcutColumnName,out string valueColumnName,out string LookupTableName)
        {
            // Every output starts empty. When no lookup description exists they stay empty, and
            // callers test LookupTableName against "" to skip the column.
            shortcutColumnName = string.Empty;
            valueColumnName = string.Empty;
            LookupTableName = string.Empty;

            LookupFinder lf = new LookupFinder(caseInfo);
            CoreDatabase coreL = new CoreDatabase(caseInfo);
            VELRONOR.ILookupDescriptions descriptions = lf.Lookups(coreL,formLookupColName);
            if(descriptions != null)
            {
                int count = descriptions.Count;

                if(count > 0)
                {
                    // Only the first description is used, even when a column has several lookups.
                    VELRONOR.ILookupDescription lookupDesc = descriptions[0];
                    shortcutColumnName = lookupDesc.Key;
                    valueColumnName = lookupDesc.Value;
                    LookupTableName = lookupDesc.LookupTable;
                }

            }
        }

        //for Basic Single-Value Fields
        private static string GetIniFileString(string iniFile, string category, string key, string defaultValue) 
        {
            // Reads one key from an ini file, returning defaultValue when the key is absent.
            return new IniFile(iniFile).GetPrivateProfileString(category, key, defaultValue);
        }

        public string GetSingleValueFieldList(SLTMain.CaseInformation caseInfo)
        {
            // The ini file is swcase.ini in the case data folder. The [Categories] key named after
            // the core table holds a comma-separated list of category fields.
            string iniFile = this.GetSWCaseIniParentPath(caseInfo) + "\\swcase.ini";
            CoreDatabase coreDS = new CoreDatabase(caseInfo);

            string stringSeparators = "";
            string[] seperators = new string[] { "," };
            int deleteCount = 0;
            // RemoveEmptyEntries drops blanks such as those in "a,,b", so after the split no entry
            // is empty. That is why "" can be used below to mark removed entries. Surrounding
            // spaces are not trimmed.
            string[] fieldNamesBeforeArrange = GetIniFileString(iniFile, "Categories", coreDS.TableName, "").Split(seperators, StringSplitOptions.RemoveEmptyEntries);
            int fieldCounts = fieldNamesBeforeArrange.GetLength(0);
            // Starts equal to the field count and is lowered once for each read-only field, ending
            // as the number of fields kept.
            deleteCount = fieldCounts;
            for (int i = 0; i < fieldCounts; i++)
            {
                string fieldName = fieldNamesBeforeArrange[i].ToString();
                bool Readonly = Isreadonly(coreDS,fieldName);

                if (Readonly)
                {
                    fieldNamesBeforeArrange[i] = "";
                    deleteCount--;
                }
            }
            // Second pass copies the entries that were not blanked into an array of exactly the
            // kept size, keeping their ini order.
            string[] fieldNames = new string[deleteCount];
            int j = 0;
            for (int i = 0; i < fieldCounts; i++)
            {
                if (fieldNamesBeforeArrange[i] != "")
                {
                    fieldNames[j] = fieldNamesBeforeArrange[i].ToString();
                    j++;
                }
            }
            
            int fieldCountsForSingleValue = fieldNames.Length;
            for (int i = 0; i < fieldCountsForSingleValue; i++)
            {
                string fieldName = fieldNames[i];
                VELRONOR.FieldTypeEnum fieldType = coreDS.GetFieldType(fieldName);

                // Multi-entry fields are left out. For example, "Status,Tags,Notes" with Notes
                // read-only and Tags multi-entry returns "Status/".
                if (fieldType != VELRONOR.FieldTypeEnum.SEFT_MultiEntry)
                {
                    stringSeparators = stringSeparators + fieldName + "/";
                }
            }
            // Each name is followed by "/", so an empty list returns "" and one field gives
            // "Name/".
            return stringSeparators;

        }

        public string GetMandatoryFieldsList(SLTMain.CaseInformation caseInfo)
        {
            string iniFile = this.GetSWCaseIniParentPath(caseInfo) + "\\swcase.ini";
            CoreDatabase coreDS = new CoreDatabase(caseInfo);

            string[] seperators = new string[] { "," };
            int deleteCount = 0;
            string stringSeparators = "";
            
            // The same filtering as GetSingleValueFieldList: split the ini list, then remove
            // read-only fields.
            string[] fieldNamesBeforeArrange = GetIniFileString(iniFile, "Categories", coreDS.TableName, "").Split(seperators, StringSplitOptions.RemoveEmptyEntries);
            int fieldCount = fieldNamesBeforeArrange.GetLength(0);
            deleteCount = fieldCount;
            for (int i = 0; i < fieldCount; i++)
            {
                string fieldName = fieldNamesBeforeArrange[i].ToString();
                bool Readonly = Isreadonly(coreDS,fieldName);

                if (Readonly)
                {
                    fieldNamesBeforeArrange[i] = "";
                    deleteCount--;
                }
            }
            string[] fieldNames = new string[deleteCount];
            int j = 0;
            for (int i = 0; i < fieldCount; i++)
            {
                if (fieldNamesBeforeArrange[i] != "")
                {
                    fieldNames[j] = fieldNamesBeforeArrange[i].ToString();
                    j++;
                }
            }
           
            string tableName = coreDS.TableName;
            string formName = coreDS.FormName;

            VELRONOR.IFormDescriptionProvider coreFormDescProv = coreDS.GetFormDescriptionProvider(tableName);
            for (int i=0;i<fieldNames.Length;i++)
            {
                string fieldName = fieldNames[i].ToString();
                // A field counts as mandatory only when the form description provider, a form
                // name, the form description and the field all exist and its Required property is
                // set.
                if ((coreFormDescProv != null) && (formName.Length > 0))
                {
                    VELRONOR.IFormDescription coreFD = coreFormDescProv.GetFormDescription(formName);
                    if ((coreFD != null) && (coreFD.Fields.ItemExists(fieldName)))
                    {
                        VELRONOR.IFormField coreFF = coreFD.Fields.get_NamedItem(fieldName);
                        if (coreFF != null)
                        {
                            VELRONOR.FormFieldPropertyEnum label = VELRONOR.FormFieldPropertyEnum.FFPE_Required;
                            if (coreFF.get_Property(label))
                            {
                                stringSeparators = stringSeparators + fieldNames[i]  + "/";

                            }
                        }
                    }
                }
            }

            // After the ini fields, the issue, case folder, personal folder and group folder
            // columns are checked in that order. The read-only filter does not apply to them, and
            // a name found both in the ini list and here appears twice.
            string issueCol = coreDS.GetIssuesColumn();
            if ((coreFormDescProv != null) && (formName.Length > 0))
            {
                VELRONOR.IFormDescription coreFD = coreFormDescProv.GetFormDescription(formName);
                if ((coreFD != null) && (coreFD.Fields.ItemExists(issueCol)))
                {
                    VELRONOR.IFormField coreFF = coreFD.Fields.get_NamedItem(issueCol);
                    if (coreFF != null)
                    {
                        VELRONOR.FormFieldPropertyEnum label = VELRONOR.FormFieldPropertyEnum.FFPE_Required;
                        if (coreFF.get_Property(label))
                        {
                            stringSeparators = stringSeparators + issueCol + "/";

                        }
                    }
                }
            }

            string folderCol = m_applicationInfo["CaseFolderColumn"].ToString();
            if ((coreFormDescProv != null) && (formName.Length > 0))
            {
                VELRONOR.IFormDescription coreFD = coreFormDescProv.GetFormDescription(formName);
                if ((coreFD != null) && (coreFD.Fields.ItemExists(folderCol)))
                {
                    VELRONOR.IFormField coreFF = coreFD.Fields.get_NamedItem(folderCol);
                    if (coreFF != null)
                    {
                        VELRONOR.FormFieldPropertyEnum label = VELRONOR.FormFieldPropertyEnum.FFPE_Required;
                        if (coreFF.get_Property(label))
                        {
                            stringSeparators = stringSeparators + folderCol + "/";

                        }
                    }
                }
            }

            string personalfolderCol = m_applicationInfo["PersonalFolderColumn"].ToString();
            if ((coreFormDescProv != null) && (formName.Length > 0))
            {
                VELRONOR.IFormDescription coreFD = coreFormDescProv.GetFormDescription(formName);
                if ((coreFD != null) && (coreFD.Fields.ItemExists(personalfolderCol)))
                {
                    VELRONOR.IFormField coreFF = coreFD.Fields.get_NamedItem(personalfolderCol);
                    if (coreFF != null)
                    {
                        VELRONOR.FormFieldPropertyEnum label = VELRONOR.FormFieldPropertyEnum.FFPE_Required;
                        if (coreFF.get_Property(label))
                        {
                            stringSeparators = stringSeparators + personalfolderCol + "/";

                        }
                    }
                }
            }

            string groupfolderCol = m_applicationInfo["GroupFolderColumn"].ToString();
            if ((coreFormDescProv != null) && (formName.Length > 0))
            {
                VELRONOR.IFormDescription coreFD = coreFormDescProv.GetFormDescription(formName);
                if ((coreFD != null) && (coreFD.Fields.ItemExists(groupfolderCol)))
                {
                    VELRONOR.IFormField coreFF = coreFD.Fields.get_NamedItem(groupfolderCol);
                    if (coreFF != null)
                    {
                        VELRONOR.FormFieldPropertyEnum label = VELRONOR.FormFieldPropertyEnum.FFPE_Required;
                        if (coreFF.get_Property(label))
                        {
                            stringSeparators = stringSeparators + groupfolderCol + "/";

                        }
                    }
                }
            }
            
            // For example, a required category "Status" and a required issue column "Issue" give
            // "Status/Issue/".
            return stringSeparators;

        }

        //To Add the designers categories to the tagging tree
        public void AddCategories(SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement MainTagging)
        {
            XmlElement CategoriesFirstLevelElement = CreateElement(theDocument,"Categories");
            // Unlike Issues, the Categories element is appended even when no category has a lookup
            // table.
            MainTagging.AppendChild(CategoriesFirstLevelElement);

            //Basic Categories available for this table in the form of fieldNames
            string iniFile = this.GetSWCaseIniParentPath(caseInfo) + "\\swcase.ini";
            CoreDatabase coreDS = new CoreDatabase(caseInfo);
            string[] seperators = new string[]{","};
            // The field list is built exactly as in GetSingleValueFieldList, without the read-only
            // fields.
            string[] fieldNamesBeforeArrange = GetIniFileString(iniFile, "Categories", coreDS.TableName, "").Split(seperators, StringSplitOptions.RemoveEmptyEntries);
            int fieldCounts = fieldNamesBeforeArrange.GetLength(0);
            int deleteCount = fieldCounts;
            for (int i = 0; i < fieldCounts; i++)
            {
                string fieldName = fieldNamesBeforeArrange[i].ToString();
                bool Readonly = Isreadonly(coreDS,fieldName);

                if (Readonly)
                {
                    fieldNamesBeforeArrange[i] = "";
                    deleteCount--;
                }
            }
            string[] fieldNames = new string[deleteCount];
            int j = 0;
            for (int i = 0; i < fieldCounts; i++)
            {
                if (fieldNamesBeforeArrange[i] != "")
                {
                    fieldNames[j] = fieldNamesBeforeArrange[i].ToString();
                    j++;
                }
            }

            int numberOfBasicFields = fieldNames.GetLength(0);
            SLTMain.Permissions permissions = caseInfo.Permissions();
            bool searchTags = permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptViewBlitzSearchText); 
            if (numberOfBasicFields >= 1)
            {
                for(int bCount = 0;bCount < numberOfBasicFields;bCount++)
                {
                    // Set before any value of this field is placed, because FormTaggingXML reads
                    // it to limit its FieldValue searches to this Field.
                    this.m_currentCategoryField = fieldNames[bCount];
                    XmlElement CategoriesSecondLevelElement = CreateElement(theDocument,"Field");
                    AddAttribute(theDocument,CategoriesSecondLevelElement,"name",fieldNames[bCount]);

                    CoreDatabase coreLookupTable = new CoreDatabase(caseInfo);
                    System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;

                    string shortcutColName, valueColName, LookupTableName;
                    this.GetShortcutAndValueColumnNames(caseInfo,fieldNames[bCount],out shortcutColName,out valueColName,out LookupTableName);
                    coreLookupTable.TableName = LookupTableName;


                    // A Field element is attached only when its column has a lookup table. Columns
                    // without one produce no element.
                    if (LookupTableName!="")
                    {
                        CategoriesFirstLevelElement.AppendChild(CategoriesSecondLevelElement);
                        //Query the lookup table for all necessary information on this lookup column
                        QueryParameters qp = new QueryParameters(valueColName,QueryParameters.DataSourceSortOrder.sortAscending);
                        coreLookupTable.Query(qp);

                        if(coreLookupTable.MoveFirst() && (coreLookupTable.EOF() == false))
                        {
                            FieldValueFormatInfo qi = new FieldValueFormatInfo(caseInfo);
                            string localValue = string.Empty;
                            string parentValue = string.Empty;
                            string parentGUIDValue = string.Empty;
                            do
                            {
                                localValue = coreLookupTable.GetFieldValue(valueColName,qi);
                                parentGUIDValue = coreLookupTable.GetFieldValue(m_applicationInfo["ParentColumn"].ToString(),qi);

                                if (parentGUIDValue!=string.Empty)
                                {

                                    this.GetParentValue(caseInfo, parentGUIDValue,LookupTableName,valueColName,out parentValue);
                                }
                                // There is no else branch clearing parentValue, so the reset on
                                // the next line is what keeps one row's parent from reaching a
                                // following row without a parent.
                                FormTaggingXML(coreLookupTable.Position(),"FieldValue",localValue,parentValue,CategoriesSecondLevelElement,theDocument,searchTags);
                                parentValue = string.Empty;

                            } while(coreLookupTable.MoveNext());
                        }
                    }
                }
            }
        }
        //To Add the Folders to the editing pane
        public void AddFolders(SLTMain.CaseInformation caseInfo, XmlDocument theDocument,XmlElement MainTagging, Midania.Session.SessionInfo session)
        {
            
                // This catch discards every exception without recording it. A failure part way
                // through leaves whatever Folders children were already attached.
                try
                {
                    System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
                    string shortcutColName = string.Empty;
                    string valueColName = string.Empty;
                    string LookupTableName = string.Empty;


                    CoreDatabase coreDb = new CoreDatabase(caseInfo);
                    string PersonalfolderColName = m_applicationInfo["PersonalFolderColumn"].ToString();
                    // Each folder column's read-only flag on the current form decides whether its
                    // Personal, Group or Case subsection is built.
                    bool personalReadonly = Isreadonly(coreDb, PersonalfolderColName);
                    string GroupfolderColName = m_applicationInfo["GroupFolderColumn"].ToString();
                    bool groupReadonly = Isreadonly(coreDb, GroupfolderColName);
                    string CasefolderColName = m_applicationInfo["CaseFolderColumn"].ToString();
                    bool caseReadonly = Isreadonly(coreDb, CasefolderColName);

       

                    XmlElement FoldersFirstLevelElement = CreateElement(theDocument,"Folders");

                    // Folders is attached before any query runs, so it appears even if no folder
                    // lookup is found.
                    MainTagging.AppendChild(FoldersFirstLevelElement);

                    CoreDatabase coreLookupTable = new CoreDatabase(caseInfo);
                    // The default lookup comes from the configured folder column's lookup
                    // description. The branch below may replace it with the _Folders table and its
                    // Folder column.
                    this.GetShortcutAndValueColumnNames(caseInfo,m_applicationInfo["FolderColumnName"].ToString(),out shortcutColName,out valueColName,out LookupTableName);
                    string tableName = coreDb.TableName;
                    bool foldersTagged = false;
                    //When Personal folder is upgraded by Midania.
                    if(m_applicationInfo["PersonalFolderColumn"].ToString() != "personal_folders")
                    {
                        // When the personal folder column setting is not "personal_folders",
                        // folders are read from _Folders, but only if the core table has a folders
                        // field. Otherwise the lookup found above is used when it has a table.
                        if(coreDb.TableHasField(tableName,"folders"))
                        {
                            foldersTagged = true;
                            LookupTableName = "_Folders";
                            valueColName = "Folder";
                        }
                    }
                    else
                    {
                        if (LookupTableName != "")
                        {
                            foldersTagged = true;
                        }
                    }

                    if (foldersTagged)
                    {
                        coreLookupTable.TableName =LookupTableName;

                        // Personal folders are rows of type 0 whose creator is the current user.
                        string whereClause = m_applicationInfo["TypeColumn"].ToString()+ " = 0 AND " + m_applicationInfo["CreatorColumn"].ToString() + " = ";
                    

                        // The user name is double-quoted, with each embedded quote written as ^".
                        // For example, a"b becomes "a^"b".
                        QueryParameters qp = new QueryParameters(whereClause + "\"" + caseInfo.UserName.Replace("\"", "^\"") + "\"",valueColName,QueryParameters.DataSourceSortOrder.sortAscending);
                        coreLookupTable.Query(qp);

                        SLTMain.Permissions permissions = caseInfo.Permissions();
                        bool searchTags = permissions.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptViewBlitzSearchText);

                        //Tagging for the Personal Folders
                        if (!personalReadonly)
                        {
                            XmlElement PersonalFoldersFirstLevelElement = CreateElement(theDocument, "Personal");
                            AddAttribute(theDocument, PersonalFoldersFirstLevelElement, "name", "Personal");
                            AddAttribute(theDocument, PersonalFoldersFirstLevelElement, "FieldName", m_applicationInfo["PersonalFolderColumn"].ToString());
                            FoldersFirstLevelElement.AppendChild(PersonalFoldersFirstLevelElement);

                            if (coreLookupTable.MoveFirst() && (coreLookupTable.EOF() == false))
                            {
                                FieldValueFormatInfo qi = new FieldValueFormatInfo(caseInfo);
                                string localValue = string.Empty;
                                string parentValue = string.Empty;
                                string parentGUIDValue = string.Empty;
                                do
                                {
                                    localValue = coreLookupTable.GetFieldValue(valueColName,qi);
                                    parentGUIDValue = coreLookupTable.GetFieldValue(m_applicationInfo["ParentColumn"].ToString(),qi);
                                    if (parentGUIDValue != string.Empty)
                                    {
                                        this.GetParentValue(caseInfo, parentGUIDValue,LookupTableName,valueColName,out parentValue);
                                    }
                                    // Personal values use the PersonalValue element name, so name
                                    // searches do not reach values of the other folder kinds.
                                    FormTaggingXML(coreLookupTable.Position(),"PersonalValue",localValue,parentValue,PersonalFoldersFirstLevelElement,theDocument,searchTags);
                                    parentValue = string.Empty;
                                } while(coreLookupTable.MoveNext());
                            }
                        }

                        //Tagging for Group Folders
                        if (!groupReadonly)
                        {
                            XmlElement GroupFoldersFirstLevelElement = CreateElement(theDocument, "Group");
                            AddAttribute(theDocument, GroupFoldersFirstLevelElement, "name", "Group");
                            AddAttribute(theDocument, GroupFoldersFirstLevelElement, "FieldName", m_applicationInfo["GroupFolderColumn"].ToString());
                            FoldersFirstLevelElement.AppendChild(GroupFoldersFirstLevelElement);
                            List<string> groupInfo = new List<string>();
                            // The user's group names are read from the session collection. A
                            // missing entry gives null here, and reading Count throws into the
                            // catch above.
                            VELRONOR.IStringCollection stringCollection = session["MidaniaGroups"] as VELRONOR.IStringCollection;
                            int count = stringCollection.Count;
                            int index = 0;
                            for (; count != 0; count--)
                            {
                                groupInfo.Add(stringCollection[index]);
                                index++;
                            }

                            for (int i = 0; i < groupInfo.Count; i++)
                            {
                                // Each group gets one GroupValue container, in session order. The
                                // group folders found below are placed inside these containers.
                                XmlElement GroupValuesElement = CreateElement(theDocument, "GroupValue");
                                AddAttribute(theDocument, GroupValuesElement, "name", groupInfo[i]);
                                GroupFoldersFirstLevelElement.AppendChild(GroupValuesElement);
                            }
                            whereClause = "";


                            // Group folders are all rows of type 1, with no creator filter. Only
                            // rows whose grantee names one of this user's groups are placed below.
                            whereClause = m_applicationInfo["TypeColumn"].ToString() + " = 1";
                            //find the group folders that this user is in 

                            qp = new QueryParameters(whereClause, valueColName, QueryParameters.DataSourceSortOrder.sortAscending);
                            coreLookupTable.Query(qp);

                            if (coreLookupTable.MoveFirst() && (coreLookupTable.EOF() == false))
                            {
                                FieldValueFormatInfo qi = new FieldValueFormatInfo(caseInfo);
                                string localValue = string.Empty;
                                string parentValue = string.Empty;
                                string parentGUIDValue = string.Empty;
                                string granteeValue = string.Empty;
                                string granteeName = string.Empty;
                                do
                                {
                                    localValue = coreLookupTable.GetFieldValue(valueColName, qi);  // gets col from above
                                    parentGUIDValue = coreLookupTable.GetFieldValue(m_applicationInfo["ParentColumn"].ToString(), qi);
                                    granteeValue = coreLookupTable.GetFieldValue(m_applicationInfo["GranteeColumn"].ToString(), qi);  // check that they are in the group
                                    // The grantee text after the first ">" and up to the next "<"
                                    // is the group name. For example, "x>Team A<y" gives "Team A".
                                    // A value without "<" makes Substring throw, and that
                                    // exception ends folder building in the catch.
                                    granteeValue = granteeValue.Substring(granteeValue.IndexOf(">") + 1);
                                    granteeName = granteeValue.Substring(0, granteeValue.IndexOf("<"));

                                    if (groupInfo.Contains(granteeName))
                                    {
                                        //get grantee.
                                        XmlElement node = (XmlElement)GroupFoldersFirstLevelElement.SelectSingleNode("//GroupValue[@name=\"" + granteeName + "\"]");

                                        if (node != null)
                                        {
                                            if (parentGUIDValue != string.Empty)
                                            {
                                                GetParentValue(caseInfo, parentGUIDValue, LookupTableName, valueColName, out parentValue);
                                            }
                                            FormTaggingXML(coreLookupTable.Position(), "GroupValue", localValue, parentValue, node, theDocument, searchTags);
                                            parentValue = string.Empty;
                                        }
                                    }
                                } while (coreLookupTable.MoveNext());
                            }
                        }
                    //Tagging for Case Folders
                   if (!caseReadonly)
                        {
                            XmlElement CaseFoldersFirstLevelElement = CreateElement(theDocument, "Case");
                            AddAttribute(theDocument, CaseFoldersFirstLevelElement, "name", "Case");
                            AddAttribute(theDocument, CaseFoldersFirstLevelElement, "FieldName", m_applicationInfo["CaseFolderColumn"].ToString());
                            FoldersFirstLevelElement.AppendChild(CaseFoldersFirstLevelElement);

                            whereClause = "";


                            // Case folders are all rows of type 2, shared by every user. The same
                            // lookup object is queried again with this filter before its rows are
                            // read.
                            whereClause = m_applicationInfo["TypeColumn"].ToString() + " = 2";

                            qp = new QueryParameters(whereClause, valueColName, QueryParameters.DataSourceSortOrder.sortAscending);
                            coreLookupTable.Query(qp);

                            if (coreLookupTable.MoveFirst() && (coreLookupTable.EOF() == false))
                            {
                                FieldValueFormatInfo qi = new FieldValueFormatInfo(caseInfo);
                                string localValue = string.Empty;
                                string parentValue = string.Empty;
                                string parentGUIDValue = string.Empty;
                                do
                                {
                                    localValue = coreLookupTable.GetFieldValue(valueColName,qi);
                                    parentGUIDValue = coreLookupTable.GetFieldValue(m_applicationInfo["ParentColumn"].ToString(),qi);
                                    if(parentGUIDValue != string.Empty)
                                    {
                                        this.GetParentValue(caseInfo, parentGUIDValue,LookupTableName,valueColName,out parentValue);
                                    }
                                    FormTaggingXML(coreLookupTable.Position(),"CaseValue",localValue,parentValue,CaseFoldersFirstLevelElement,theDocument,searchTags);
                                    parentValue = string.Empty;

                                } while(coreLookupTable.MoveNext());
                            }
                        }
                    }
                }
                catch(Exception )
                {
                }
        }


        //for single value editing from the tree view
        public XmlDocument TaggingXMLForTagView(SLTMain.CaseInformation caseInfo, Midania.Session.SessionInfo session)
        {
            CoreDatabase coreDb = new CoreDatabase(caseInfo);

            // Builds a standalone tagging document. The Tagging root is attached only at the end,
            // after AddDivTags has regrouped its sections.
            XmlDocument theDocument = CreateDocument();
            XmlElement MainTagging = CreateElement(theDocument,"Tagging");

            //FOR ISSUES
            AddIssues(caseInfo,theDocument,MainTagging);

            //FOR CATEGORIES
            AddCategories(caseInfo,theDocument,MainTagging);

            //FOR FOLDERS
            AddFolders(caseInfo,theDocument,MainTagging,session);
            
            //Taggings for Divs
            AddDivTags(MainTagging,theDocument);

            theDocument.AppendChild(MainTagging);

            return theDocument;
        }
        
        //made changes for single value editing........
        private void AddDivTags(XmlElement subTaggingElement, System.Xml.XmlDocument theDocument)
        { 
            // For each Issues, Categories or Folders element, a Div is appended at the end of the
            // tagging root. The section's children are moved into the Div and the section element
            // is removed. The Div's Title holds an HTML span with the section name.
            XPathNavigator expandedNavigator = subTaggingElement.CreateNavigator();
            string xpath = string.Empty;
            string interim;

            XmlElement localElement = null,groupElement = null;

            xpath = "//Issues|//Categories|//Folders";
            XmlNodeList nodes = subTaggingElement.SelectNodes(xpath);

            foreach(XmlNode node in nodes)
            {
                groupElement = node as XmlElement;
                if(groupElement != null)
                {
                    // The span is stored as the text of an attribute, so it is escaped when the
                    // XML is written out. For Issues it reads <span oncontextmenu="return false"
                    // >Issues</span>.
                    interim = "<span oncontextmenu=\"return false\" >" + groupElement.Name + "</span>";
                    localElement = CreateElement(theDocument, "Div");
                    AddAttribute(theDocument,localElement,"Title",interim);

                    subTaggingElement.AppendChild(localElement);

                    XmlNodeList selectedNodes = groupElement.SelectNodes("child::*");
                    
                    foreach(XmlNode selectedNode in selectedNodes)
                    {
                        // Title or Value attributes are added to the whole subtree of the child
                        // before the child is moved into the Div.
                        this.AddTitleOrValueAttribute(selectedNode,theDocument);
                        localElement.AppendChild(selectedNode);
                    }

                    subTaggingElement.RemoveChild(groupElement); 
                }
            }
        }

        /// <summary>
        /// Walks depth-first and changes only attributes, never children, so iterating ChildNodes
        /// stays stable. A node without a search attribute, such as a Field or folder container,
        /// gets a Title span with the context menu disabled, or a Value span if its parent is
        /// Group. A node with search gets a Value span that calls ShowMenu.
        /// </summary>
        private void AddTitleOrValueAttribute(XmlNode currentNode, System.Xml.XmlDocument theDocument)
        {
            XmlNodeList nodes = currentNode.ChildNodes;
            string interim;
            bool groupValues;
            if (currentNode.ParentNode.Name=="Group")
            {
                groupValues = true;
            }
            else
            {
                groupValues = false;
            }

            if (currentNode.HasChildNodes)
            {
                foreach(XmlNode node in nodes)
                {
                    // For a node with children, its own attribute is written after visiting each
                    // child, so it is written once per child.
                    this.AddTitleOrValueAttribute(node,theDocument);
                    if (currentNode.Attributes["search"]==null)
                    {
                            if (!groupValues)
                            {
                                interim = "<span oncontextmenu=\"return false\" >" + currentNode.Attributes["name"].Value + "</span>";

                                AddAttribute(theDocument,(XmlElement)currentNode,"Title",interim);
                            }
                            else if (groupValues)
                                {
                                    interim = "<span oncontextmenu=\"return false\" >" + currentNode.Attributes["name"].Value + "</span>";

                                    AddAttribute(theDocument,(XmlElement)currentNode,"Value",interim);
                                }
                    }
                    else 
                    {
                        interim = "<span oncontextmenu=\"return ShowMenu(event)\" >" + currentNode.Attributes["name"].Value + "</span>";

                        AddAttribute(theDocument,(XmlElement)currentNode,"Value",interim);

                    }
				
                }
            }
            else
            {
                // A leaf node follows the same rules as a node with children, applied once.
                if (currentNode.Attributes["search"]==null)
                {
                        if (!groupValues)
                        {
                            interim = "<span oncontextmenu=\"return false\" >" + currentNode.Attributes["name"].Value + "</span>";

                            AddAttribute(theDocument,(XmlElement)currentNode,"Title",interim);
                        }
                        else if (groupValues == true)
                        {
                            interim = "<span oncontextmenu=\"return false\" >" + currentNode.Attributes["name"].Value + "</span>";

                            AddAttribute(theDocument,(XmlElement)currentNode,"Value",interim);
                        }
                }
                else 
                {
                    interim = "<span oncontextmenu=\"return ShowMenu(event)\" >" + currentNode.Attributes["name"].Value + "</span>";
                    AddAttribute(theDocument,(XmlElement)currentNode,"Value",interim);
                }
            }
        }
        
        //for tagging structure
        private static List<string> GetKeys(string iniFile, string category)
        {
            // A null key asks for all key names in the section, returned as one string with '\0'
            // between them.
            string returnString = new IniFile(iniFile).GetPrivateProfileString(category, null);

            List<string> retVal = new List<string>(returnString.Split('\0'));
            // Drops the last two split entries. For a result such as a\0b\0\0, those are the two
            // empty strings after the last name. Fewer than two entries make RemoveRange throw.
            retVal.RemoveRange(retVal.Count - 2, 2);
            return retVal;
        }

        private string GetSWCaseIniParentPath( SLTMain.CaseInformation caseInfo)
        {
            StringBuilder caseDataDirectoryPath = new StringBuilder();
            // Keeps the part of the case path before "\Cases\" (matched without regard to case)
            // and adds "\CaseData\" and the case title. For example, D:\Data\Cases\Alpha with
            // title Alpha gives D:\Data\CaseData\Alpha. A path without "\Cases\" makes Remove
            // throw.
            caseDataDirectoryPath.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf("\\Cases\\", StringComparison.OrdinalIgnoreCase)));
            caseDataDirectoryPath.Append(@"\CaseData\");
            caseDataDirectoryPath.Append(caseInfo.Title);

            return caseDataDirectoryPath.ToString();
        }

        private string GetAdminPath(SLTMain.CaseInformation caseInfo)
        {
            SLTMain.IFeatures featuresObj = new SLTMain.FeaturesClass();
            StringBuilder adminDirectoryPath = new StringBuilder();
            // The admin folder is the server path reported by a new features object, followed by
            // "\Admin\".
            adminDirectoryPath.Append(featuresObj.GetServerPath());
            adminDirectoryPath.Append(@"\Admin\");

            return adminDirectoryPath.ToString();
        }
        public bool Isreadonly(CoreDatabase ds,string formColumnName)
        {
                // Checks the table and form that ds is currently set to, so the answer depends on
                // the state of the CoreDatabase passed in.
                string tableName = ds.TableName;
                string formName = ds.FormName;
                Boolean Readonly = false;
                VELRONOR.IFormDescriptionProvider coreFormDescProv = ds.GetFormDescriptionProvider(tableName);

                // Returns true only when the provider, form name, form description and field all
                // exist and the ReadOnly property is set. If any step is missing, the field is
                // treated as writable.
                if ((coreFormDescProv != null) && (formName.Length > 0))
                {
                    VELRONOR.IFormDescription coreFD = coreFormDescProv.GetFormDescription(formName);
                    if ((coreFD != null) && (coreFD.Fields.ItemExists(formColumnName)))
                    {
                        VELRONOR.IFormField coreFF = coreFD.Fields.get_NamedItem(formColumnName);
                        if (coreFF != null)
                        {
                            VELRONOR.FormFieldPropertyEnum label = VELRONOR.FormFieldPropertyEnum.FFPE_ReadOnly;
                            if (coreFF.get_Property(label))
                            {
                                Readonly = true;
                            }
                        }
                    }
                }
            return Readonly;
        }
        #endregion Database Methods

        #region Enums
        //for sorting transcript while load in the navigation pane
        public enum TranSortOrderType
        {
            Ascending,
            Descending,
            /// <summary>
            /// Also returned when there are zero transcripts, because GetSortOrder then runs
            /// neither comparison loop.
            /// </summary>
            NoSortOrder
        }
        #endregion
    }
}
