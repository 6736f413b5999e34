namespace Midania.BusinessLogic {
	using System;
    using System.Collections.Specialized; 
    using System.Collections;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;
	using SLTMain;
    using System.Security.Principal;
    using System.Threading;
    using Midania.Session;

    /// <summary>
    /// This is the main driver of the Full-text search.
    /// </summary>
    public class SearchResultManager : BusinessLogicBase 
    {
        /// <summary>
        /// Passed by AddNote to AddOcr as the absolutePosition of OCR notes.
        /// </summary>
        private const int AbsolutePosition = 1;	

        private System.Xml.XmlDocument m_Outline;
        private System.Xml.XmlTextWriter m_SearchResults;
        private int m_NumberOfPages;
        private int m_NumberOfExcerpts;
        private int m_ExcerptsPerPage;
        private int m_TotalNumberOfExcerpts;
        private int m_TotalNumberOfCoreRecords;
        private int m_TotalNumberOfHits;
        private int m_StartingNodeCount;
        private int m_SortId;
        private bool m_SearchInProgress;

        private string m_FileName = string.Empty;
        private string m_UniqueIdentifier = string.Empty;
        private WindowsIdentity m_WinIdentity;
        private string m_QueryString = string.Empty;
        private string m_CurrentDBTableName = string.Empty;
        private Thread m_Thread;
        private ManualResetEvent m_FirstPageEvent;
        private ManualResetEvent m_SearchCompletedEvent;

        private Session.SessionInfo m_Session;
        private SearchResultsWriterComparer m_SRWriterComparer;
        private CaseInformation m_CaseInfo;
        private SearchSettings m_SearchSettings;
        private Permissions m_Permissions;
        private string[] m_ItemIds;
        private SearchHotFactsEnum m_HotFacts;
        private SearchHotFactsEnum m_PrevHotFacts;
        private int m_PercentSimilar;
        private ProximityModeEnum m_ProximityMode;
        private int m_AndProximity;
        private bool m_ShowQAPairs = true;
        private short m_Radius;
        private SearchSortFieldEnum m_SortField = SearchSortFieldEnum.enDocDate;
        private SearchSortExplodedEnum m_SortExploded;
        private SearchSortOrderEnum m_SortOrder;

        private StringCollection m_AlertMessages;

        /// <summary>
        /// Set by WriteQueryableCollectionElement and read by AddOcr and AddOcrOcr while results
        /// are merged.
        /// </summary>
        public bool dbElementWritten = false;

        /// <summary>
        /// Con: Empty Con
        /// </summary>
        private SearchResultManager() : base() { }

        /// <summary>
        /// Returns no. of core records in search result
        /// </summary>
        public int NoOfCoreRecords
        {
            get { return m_TotalNumberOfCoreRecords; }
        }

        /// <summary>
        /// Con: Creates the basic framework for the page
        /// with all of the title details but no content.
        /// </summary>
        public SearchResultManager(WindowsIdentity ident, string coreTableName) : base()
        {
            m_CurrentDBTableName = coreTableName;

            m_WinIdentity = ident;

            // GetTempFileName creates an empty file with a unique name. That file receives the
            // streamed results and is deleted by the finalizer.
            m_FileName = System.IO.Path.GetTempFileName();
            int lastslashpos = m_FileName.LastIndexOf(@"\") + 1; // erase characters through slash
            int pos = m_FileName.LastIndexOf(@".");   // remove .tmp extension
            // The identifier is the bare file name, the text after the last backslash up to the
            // last dot: "tmpA1.tmp" gives "tmpA1". It keys this manager in the session.
            m_UniqueIdentifier = m_FileName.Substring(lastslashpos, pos-lastslashpos);

            // The outline starts with only its SearchResult root. The worker thread grows it while
            // GetSearchResultPage reads it.
            m_Outline = CreateDocument();
            XmlElement searchplaceholder = CreateElement(m_Outline, "SearchResult");
            m_Outline.AppendChild(searchplaceholder);				// add the search element
            m_AlertMessages = new StringCollection();
        }

        /// <summary>
        /// Des: Clean up
        /// </summary>
        ~SearchResultManager() {
            // m_Session is null when BeginQuery never ran. EndQuery then does nothing and only the
            // temp file is deleted.
            EndQuery(m_Session);
            System.IO.File.Delete(m_FileName);
        }

        /// <summary>
        /// Attribute for pointing to a unique element.
        /// </summary>
        public int SortId {
            // Pre-increments, so the first id handed out is 1 and every read consumes a number.
            get {
                return ++m_SortId;
            }
        }

        /// <summary>
        /// This method takes in the user specified search term and returns
        /// true if it matches the previous search.
        /// </summary>
        /// <param name="session">
        /// Sessions contain all the information about the
        /// users' search including what they wish to search
        /// in as well as what criteria they wish to search for.
        /// Sessions also allow us to double check the users'
        /// rights since they contain such extensive login information.
        /// </param>
        /// <param name="queryString">A string containing the users search term.</param>
        /// <returns>true if the previous search matches the search term.</returns>
        public bool IsPreviousSearchResultsEqual(Session.SessionInfo session, string queryString, string tableName) {
            // Compares against the snapshot taken in BeginQuery, so BeginQuery must have run and
            // both item arrays must be non-null.
            bool isEqual = true;

            // Check the strings
            string[] newItemIds = m_Session["CheckedCaseTree"] as string[];
            SearchHotFactsEnum newHotFacts = m_SearchSettings.HotFacts;

            isEqual &= m_QueryString == queryString;
            // Lengths are compared first so the loop can index both arrays with the same bound.
            isEqual &= m_ItemIds.Length == newItemIds.Length;
            isEqual &= m_CurrentDBTableName == tableName;

            if (isEqual) {

                CultureInfo ci = CultureFormatProvider.Instance().Culture;
				
				int length = newItemIds.Length;
                // Stops at the first differing id. Order matters: the same ids in another order
                // count as different.
                for(int i = 0; i < length && isEqual != false; i++) {
                    isEqual &= m_ItemIds[i] == newItemIds[i];
                    string itemId = newItemIds[i].ToLower(ci);
                    bool isTran = String.Compare(itemId, "transcripts", false, ci) == 0;
                    bool isOcr = String.Compare(itemId, "ocrbase", false, ci) == 0;
                    bool isEDoc = String.Compare(itemId, "edoc", false, ci) == 0;
                    bool isEmail = String.Compare(itemId, "email", false, ci) == 0;
                    bool isEAtt = String.Compare(itemId, "attachment", false, ci) == 0;

                    // WorkerThread zeroes the stored hot facts for these same item names, so the
                    // new value is zeroed too before it is compared with m_HotFacts.
                    if (isTran || isOcr || isEDoc || isEmail || isEAtt) {
                        newHotFacts = 0;
                    }
                }
            }

            // Check the counts and properties
            if (isEqual)
                isEqual &= m_ExcerptsPerPage == m_SearchSettings.HitsPerPage
                    & m_HotFacts == newHotFacts
                    & m_PercentSimilar == m_SearchSettings.PercentSimilar
                    & m_ProximityMode == m_SearchSettings.ProximityMode
                    & m_AndProximity == m_SearchSettings.AndProximity
                    & m_Radius == m_SearchSettings.Radius
                    & m_ShowQAPairs == m_SearchSettings.ShowQAPairs
                    & m_SortExploded == m_SearchSettings.SortExploded
                    & m_SortField == m_SearchSettings.SortField
                    & m_SortOrder == m_SearchSettings.SortOrder;
            return isEqual;
        }

        /// <summary>
        /// Begins the search.
        /// Initializes all of the session variables and initiates the queried object.
        /// We dont have to wait for the search to finish because we use lazy semantics
        /// here.  Which means we really only process the information that the user requests.
        /// </summary>
        /// <param name="session">
        /// Sessions contain all the information about the
        /// users' search including what they wish to search
        /// in as well as what criteria they wish to search for.
        /// Sessions also allow us to double check the users'
        /// rights since they contain such extensive login information.
        /// </param>
        /// <param name="queryString">The users' search terms.</param>
        public bool BeginQuery(Midania.Session.SessionInfo session, string queryString) {
            m_Session = session;

            // The session must hold a CaseInformation under "caseinfo". Its search settings object
            // is changed by the worker thread (hot facts) until the search ends.
            m_CaseInfo = m_Session["caseinfo"] as CaseInformation;
            m_SearchSettings = m_CaseInfo.SearchSettings();
            m_Permissions = m_CaseInfo.Permissions();
            m_SortField = m_SearchSettings.SortField;

            AddAttribute(m_Outline, m_Outline.DocumentElement,
				"searchPhrase", queryString);
            AddAttribute(m_Outline, m_Outline.DocumentElement,
                "sortFieldEnum", Enum.GetName(typeof(SearchSortFieldEnum), this.m_SortField));

            // The events are created before the thread starts, so WaitForFirstPage and
            // WaitForAllPages never see null once BeginQuery has returned.
            m_FirstPageEvent = new ManualResetEvent(false);
            m_SearchCompletedEvent = new ManualResetEvent(false);
            // The plain key holds the identifier of the most recent manager. The suffixed key
            // holds this instance, and that is the entry EndQuery looks up and removes.
            m_Session["SearchResultManagerWorkerThread"] = m_UniqueIdentifier;
            m_Session["SearchResultManagerWorkerThread" + m_UniqueIdentifier] = this;

			// Hot facts are reset in the worker thread when a transcript
			// or a document collection is being searched.
			m_HotFacts = this.m_SearchSettings.HotFacts;
			// Kept so the hot facts can be restored once the search is done
			m_PrevHotFacts = this.m_SearchSettings.HotFacts;

            // These fields are the snapshot that IsPreviousSearchResultsEqual compares against.
            m_PercentSimilar = m_SearchSettings.PercentSimilar;
            m_ProximityMode = m_SearchSettings.ProximityMode;
            m_AndProximity = m_SearchSettings.AndProximity;
            m_Radius = m_SearchSettings.Radius;
            m_ShowQAPairs = m_SearchSettings.ShowQAPairs;
            m_SortExploded = m_SearchSettings.SortExploded;
            m_SortOrder = m_SearchSettings.SortOrder;
            m_NumberOfPages = 0;
            m_NumberOfExcerpts = 0;
            m_TotalNumberOfExcerpts = 0;
            m_TotalNumberOfHits = 0;
            m_ExcerptsPerPage = m_SearchSettings.HitsPerPage;
            m_ItemIds = m_Session["CheckedCaseTree"] as string[];
            m_QueryString = queryString;

            // Thread work starts here
            m_Thread = new Thread(new ThreadStart(this.WorkerThread));
            m_Thread.Name = "Search Results Worker Thread";
            m_Thread.Priority = ThreadPriority.Highest;
            m_Thread.Start();
            // Always returns true. Failures during the search are reported through the session
            // under "SearchResultsError".
            return(true);
        }

        /// <summary>
        /// Worker Thread:
        /// Starts the search for individual search results
        /// Using the startqueryobject method.
        /// The worker thread will finish up, or exit prematurely due
        /// to exception.  Calling the EndQuery routine will close
        /// the worker thread.
        /// </summary>
        public void WorkerThread() {
            // Here, because when .Net creates the thread, it doesn't create it with the right
            // principal by default.  Therefore we switch over and over again until
            // we no longer have a need to do so.
            using (new Impersonate(m_WinIdentity)) {
                FileStream fs = null;

                try {
                    // FileShare.ReadWrite lets GetSearchResultPage open a reading stream on the
                    // same file while this one writes. FileMode.Create truncates the empty file
                    // GetTempFileName made.
                    fs = new FileStream(m_FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

                    m_SearchResults = new WBXmlTextWriter(fs, Encoding.UTF8);

                    // open element node search result
                    m_SearchResults.WriteStartElement("SearchResult");
                    m_SearchResults.WriteAttributeString("searchPhrase", m_QueryString);

                    // Following changes hot facts to 0 to ensure that excerpts from One line are displayed
                    //for both transcript and core database
                    bool hasOcrTransNotesOrEDoc = false;
                    CultureInfo ci = CultureFormatProvider.Instance().Culture;
                    // Any transcript, ocrbase, electronic or "T|" item turns hot facts off for the
                    // whole search, both in the field and in the shared settings object. The
                    // finally block restores the settings value.
                    foreach (string itemId in m_ItemIds) {
                        switch (itemId.ToLower(ci)) {
                            case "transcripts":
                            case "ocrbase":
                            case "edoc":
                            case "email":
                            case "attachment":
                                hasOcrTransNotesOrEDoc = true;
                                break;
                        }
                        if (itemId.StartsWith("T|")) {
                            hasOcrTransNotesOrEDoc = true;
                        }
                        if (hasOcrTransNotesOrEDoc) {
                            m_HotFacts = 0;
                            m_SearchSettings.HotFacts = 0;
                            break;
                        }
                    }


                    m_SearchInProgress = true;

                    StringCollection queryableItems = new StringCollection();

                    // Empty ids are dropped so they never reach GetQueryableCollection.
                    foreach(string itemid in m_ItemIds) {
                        if (itemid.Length != 0)
                            queryableItems.Add(itemid);
                    }

                    // Remove Core, ocrBase and eDocs data sources if they exist
                    this.RemoveDataSourceFromMap("CoreSR");
					// Clears entries an earlier search left in the session map before this search
					// registers its own.
					this.RemoveDataSourceFromMap("ocrBaseSR");
					this.RemoveDataSourceFromMap("eDocsSR");

                    // Each pass builds queryables from the remaining items and removes the ones it
                    // used. Items held back, such as "T|" transcripts while core,
                    // document-collection, electronic or ocrbase items are selected, and some
                    // notes, are taken on a later pass. Every pass writes its own opening and
                    // closing elements around its merged results.
                    do {
                        System.Collections.ArrayList queryableCollection = this.GetQueryableCollection(ref queryableItems);
                        System.Collections.ArrayList removeFromCollection = new System.Collections.ArrayList();

                        // If none of the databases in the query collection return
                        // search results then deal with the merge.
                        // So the 4 keep track of the Core, Transcripts, Document, notes
                        // and the email stuff
                        lock(m_Outline)
                        foreach(Object queryable in queryableCollection) {
                            // Query is handed this manager and the shared result writer, so it
                            // runs under the same lock that page requests use.
                            IQueryable searchable = queryable as IQueryable;
                            if (searchable != null && m_QueryString != null && m_QueryString.Length > 0) {
                                // A queryable whose Query returns false, or every item when the
                                // query string is empty, is dropped before the opening elements
                                // are written.
                                if ((searchable.Query(m_CaseInfo, this, (QueryParameters)m_QueryString, m_SearchResults, m_Session)) == false) {
                                    removeFromCollection.Add(searchable);
                                }
                                else {
                                    // The core record count is read by reflection from a public
                                    // NoOfRecords property, matched on the type name CoreDatabase.
                                    if (searchable.GetType().Name == "CoreDatabase")
                                        m_TotalNumberOfCoreRecords = (int)searchable.GetType().GetProperty("NoOfRecords").GetValue(searchable, null);
                                }
                            }
                            else {
                                removeFromCollection.Add(queryable);
                            }
                        }

                        // Removal happens after the loop because an ArrayList cannot be changed
                        // while it is being enumerated.
                        foreach(Object remove in removeFromCollection) {
                            queryableCollection.Remove(remove);
                        }

                        // Opening elements are written for the surviving queryables only, then the
                        // merged results, then the matching closing elements.
                        // WriteQueryableCollectionElement has to make the same choices on both
                        // calls.
                        lock(m_Outline)
                            this.WriteQueryableCollectionElement(queryableCollection, m_SearchResults, true);

                        //iterate through all the queryable objects one result at a time.
                        this.MergeQueryableCollection(queryableCollection, m_SearchResults, (QueryParameters)m_QueryString);

                        // The merge between the two calls takes the lock per result rather than
                        // for the whole merge, so page requests can run while results are still
                        // being merged.
                        lock(m_Outline)
                            this.WriteQueryableCollectionElement(queryableCollection, m_SearchResults, false);

                    } while (queryableItems.Count > 0);
                }
                catch(System.Threading.ThreadAbortException) { }
                catch (System.Runtime.InteropServices.COMException co) {
                    Error err = new Error(co);

                    // Default DB is not set 'SLT8'
                    // Default DB does not exist 'SLT8_'
                    // These are configuration issues and not error conditions
                    int errorCode = co.ErrorCode;
                    // Only these two codes are downgraded to warnings, and both cases still reach
                    // the session entry below.
                    if (errorCode == -2133196764 || errorCode == -2133196789) {
                        err.MakeWarning();
                    }
                    else {
                        CultureInfo ci = CultureFormatProvider.Instance().Culture;
                        Trace.Write(co.Message + " ");
                        Trace.WriteLine(co.ErrorCode.ToString(ci));                        
                    }
                    err.AddErrorToSession(m_Session, "SearchResultsError");
                }
                catch (Exception e) {
                    Error err = new Error(e);
                    err.AddErrorToSession(m_Session, "SearchResultsError");
                }
                finally {
                    // Reset the HotFacts to the state before starting the search
                    m_SearchInProgress = false;
                    // Runs on success, failure and abort, so the shared settings always get back
                    // the hot facts they had before the search.
                    m_SearchSettings.HotFacts = this.m_PrevHotFacts;					

                    // The last page has no marker of its own, and this increment counts it. A
                    // search with 0 excerpts therefore still ends with NumberOfPages 1.
                    lock(m_Outline) {
                        // added so now the SearchResultManager can detect the
                        // end of its query phase in a manner other than the ThreadState.
                        m_NumberOfPages = m_NumberOfPages + 1;
                        UpdateTotalHitsAndExcerptsCount();
                        // Both events are set on every exit path, so waiters are released even
                        // when the search fails.
                        m_FirstPageEvent.Set();
                        m_SearchCompletedEvent.Set();

                        // Closed under the lock so that a page request never flushes a writer
                        // while it is being closed. m_SearchResults is still null when the file
                        // could not be opened.
                        if (m_SearchResults != null)
                            m_SearchResults.Close();
                    }
                }
            }

            
        }

        /// <summary>
        /// Picks the search results writer whose current result comes next
        /// in the requested sort order.
        /// </summary>
        /// <param name="queryableCollection">An array containing all of the queryable objects.</param>
        /// <param name="sortAsc">Whether the results are sorted ascending.</param>
        /// <param name="currentObject">The writer whose result is written next.</param>
        /// <returns>Whether any of the writers still has excerpts.</returns>
        private bool DetermineNextQueryObject(ArrayList queryableCollection, bool sortAsc, ref ISearchResultsWriter currentObject) {
            // Picks the writer whose current result sorts first. currentObject carries over
            // between calls and is replaced only by a writer that sorts strictly before it, so on
            // a tie the writer already chosen keeps going.
            bool hasMoreExcerpts = false;

            // The comparer is built once per manager with the sortAsc of the first call, and later
            // sortAsc values are not looked at.
            if (m_SRWriterComparer == null) {
                m_SRWriterComparer = new SearchResultsWriterComparer(sortAsc);
            }

            foreach(ISearchResultsWriter srWriter in queryableCollection) {
                if (srWriter != null && srWriter.MoreExcerpts()) {
                    hasMoreExcerpts = true;
                    if (currentObject == null || m_SRWriterComparer.Compare(srWriter, currentObject) < 0) {
                        currentObject = srWriter;
                    }
                }
            }
            // False only when every writer is null or out of excerpts, which ends the merge loop.
            return hasMoreExcerpts;
        }

        /// <summary>
        /// The MergeQueryableCollection gets all of the searchResultWriter objects,
        /// in this case Core, CoreCc, CoreSent, Edoc and so forth; and looks at the
        /// currentObjects from those objects, Edoc set 1, Document 1, Core 5, and so on;
        /// compares those against one another, finds the next greatest value (in this
        /// example Edoc 2) and writes that search result element over to the outline
        /// object.  It also ensures that the maxRecordsHit value from the core objects
        /// is properly propogated to the XML Hierarchy.  In addition, it verifies that
        /// the insertion of that search result is within the rules for the search.
        /// </summary>
        /// <param name="queryableCollection">An array containing all of the queryable objects.</param>
        /// <param name="xmlTextWriter">
        /// The outline, contains all of the information about the
        /// current search result situation.  This includes not only
        /// the search objects, but how many hits there are for all of
        /// the documents.  The outline method see nothing about the
        /// hierarchy in terms of Core, transcripts and so on.  Those
        /// concepts are handled at the top most level of abstraction.
        /// </param>
        private void MergeQueryableCollection(ArrayList queryableCollection, XmlTextWriter xmlTextWriter, QueryParameters qParams) {
            int hitCount = 0;
            bool sortFound = false;
            ISearchResultsWriter currentObject = null;
            string sortValue = string.Empty;
            string prevSortValue = null;

            // Check the ASC/DESC ordering
            bool sortAsc = (m_SortOrder == SearchSortOrderEnum.srchSortOrderAscending);

            // Each result is written under the lock, so a page request waits for at most one
            // result.
            while(DetermineNextQueryObject(queryableCollection, sortAsc, ref currentObject) == true) lock(m_Outline) {
                hitCount = 0;
                // Results arrive in sort order, so equal sort values are adjacent and share one
                // Sort element. A new value closes the open Sort and opens another. Transcripts
                // get no Sort element here.
                if (currentObject.IsValidHit(qParams) == true) {

                    // For transcripts, we treat sort specially
                    if (!(currentObject is Transcript)) {
                        // Only deal with sorting for the Core, Email, and Edoc Database

                        // Check for Notes, because it has a different sort
                        if (!(currentObject is Note)) {

                            sortValue = currentObject.GetCurrentSortValue();
                            if (prevSortValue == null || prevSortValue != sortValue) {
                                CultureInfo ci = CultureFormatProvider.Instance().Culture;
                                if (sortFound)
                                    xmlTextWriter.WriteEndElement();
                                prevSortValue = sortValue;
                                xmlTextWriter.WriteStartElement("Sort");
                                xmlTextWriter.WriteAttributeString("value", sortValue);
                                // The id comes from SortId and consumes a number. The Add* methods
                                // later read that same number from m_SortId.
                                xmlTextWriter.WriteAttributeString("id",this.SortId.ToString(ci));
                                sortFound = true;
                            }

                            //Used by OCR to figure out it's parent
                            currentObject.LastSortValue = sortValue;

                        }
                        else {
                            sortValue = currentObject.GetCurrentSortValue();
                            if (prevSortValue == null || prevSortValue != sortValue) {
                                CultureInfo ci = CultureFormatProvider.Instance().Culture;
                                if (sortFound)
                                    xmlTextWriter.WriteEndElement();
                                prevSortValue = sortValue;
                                xmlTextWriter.WriteStartElement("Sort");
                                xmlTextWriter.WriteAttributeString("value", sortValue);
                                xmlTextWriter.WriteAttributeString("id", this.SortId.ToString(ci));
                                sortFound = true;

                                // Ensure the Note element exists before writing sort value
                                // otherwise they will change to normal notes
                                string fullxpath = "//SearchResult/Note";

                                // The Note element is created once, directly under the root.
                                // AddNote finds it later by the same path to add its counts.
                                System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);
                                XmlAttribute newAttr = null;
                                XmlElement existResultset = m_Outline.SelectSingleNode(fullxpath, namespaceManager) as XmlElement;
                                if (existResultset == null) {
                                    XmlNode newElement = CreateElement(m_Outline, "Note");
                                    newAttr = AddAttribute(this.m_Outline, m_Outline.DocumentElement,
                                        "pageNumber", this.GetCurrentPageString());

                                    XmlNode newSortNode = m_Outline.DocumentElement.AppendChild(newElement);
                                    newSortNode.Attributes.Append(newAttr);
                                }
                            }

                            //Used by OCR to figure out it's parent
                            currentObject.LastSortValue = sortValue;
                        }
                    }

                    // Finally, add in the header information
                    currentObject.WriteSearchResultsCurrentElement(this, xmlTextWriter, qParams, ref hitCount);
                }

                // Dropping an exhausted writer lets the next call choose freely among the rest.
                if (currentObject.MoreExcerpts() == false)
                    currentObject = null;
            }

            // Closes the last Sort group, if one was opened.
            lock(m_Outline)
            if (sortFound) {
                xmlTextWriter.WriteEndElement();
                sortFound = false;
            }

        }

        /// <summary>
        /// This method primarily writes out the starting and ending tags for
        /// a database.  For instance, if a core and a transcript object are returned
        /// from the search, you would get the Core tag, all of the Core information,
        /// then spit out the Transcript tag, along with all of the Transcript information.
        /// The two blocks generated by the two objects suffice for the starting and
        /// ending tags for each.
        /// </summary>
        /// <param name="list">The list of objects, be it Core, or transcript and so forth.</param>
        /// <param name="xmlTextWriter">
        /// This outline object contains all of the information passed
        /// from the query engine that the GUI will use to present the
        /// document list to the user.
        /// </param>
        /// <param name="start">Determines whether writing a "start" tag or "end" tag.</param>
        private void WriteQueryableCollectionElement(ArrayList list, XmlTextWriter xmlTextWriter, bool start) 
        {
            //Collections of Type Transcript or Note
			bool isTransCollection = true;
			bool isIndependantTrans = false;
			bool dbStarted = false;
            // Reset on every call and set again from the same list, so during a merge it shows
            // whether a Core or document-collection database was listed. AddOcr and AddOcrOcr read
            // it to choose their layout.
            this.dbElementWritten = false;

            foreach(Object queryable in list) {
                IQueryable searchableObject = queryable as IQueryable;
                ISearchResultsWriter searchResultWriter = queryable as ISearchResultsWriter;

                // Every queryable must implement both IQueryable and ISearchResultsWriter. This
                // exception ends the search through WorkerThread's handler.
                if (searchableObject == null || searchResultWriter == null)
                    throw new Exception("Class does not implement the required interfaces for Search Results.");

				
				// Runs on both the opening and the closing call, and only for writers up to the
				// first transcript.
				searchResultWriter.PrepareSearchResults();

                // Check for Transcript (special element for Independant transcripts within elements)
				QueryableType qType = searchableObject.GetQueryableType();
				// A transcript anywhere in the list makes only that transcript write its element,
				// and the Databases, writer and Rows elements below are skipped.
				if (qType == QueryableType.enTranscript) 
                    isIndependantTrans = true;

				// Write the transcript search Results for independent Transcripts
				if(isIndependantTrans) {
					//We have just started writing new element
					isTransCollection = false;
					dbStarted = true;
					if (start) {
						searchResultWriter.WriteSearchResultsStartElement(this, (QueryParameters)m_QueryString, xmlTextWriter, searchResultWriter.GetSearchResultsSortField(m_CaseInfo));
					}
					else {
						searchResultWriter.WriteSearchResultsEndElement(xmlTextWriter);
					}				
					break;//exit loop no need to check for other queryables
				}
            }

            // This writes out the Databases element
            // and writes attributes to that database
            if(isTransCollection) {
                // Only display elments on the first pass
                if (start) {
                    // Databases is opened once, before the first database writer. OcrBase counts
                    // as a database only when a sort field is set. Nothing here closes Databases
                    // by name: on the closing call there is one writer end element and one Rows
                    // close, and together they must balance what the opening call wrote.
                    bool searchingDB = false;
                    foreach(Object queryable in list) {
                        IQueryable searchableObject = queryable as IQueryable;
                        switch (searchableObject.GetQueryableType()) {
                            case QueryableType.enCoreDB:
                            case QueryableType.enOcrBase:
                            case QueryableType.enDocumentCollection:
                            case QueryableType.enEdocs:
                                if (searchableObject.GetQueryableType() != QueryableType.enOcrBase || m_SearchSettings.SortField != SearchSortFieldEnum.enNone) {
                                    searchingDB = true;
                                    xmlTextWriter.WriteStartElement("Databases");
                                }
                                break;
                        }
                        if (searchingDB) {
                            break;
                        }
                    }
                }

                // output the Databases information, includes:
                // Core, CoreCc, CoreSent, Ocr, Udl, and so on
                bool endWritten = false;
                // On the opening call every database writer writes its start element. On the
                // closing call only the first one writes an end element.
                foreach(Object queryable in list) {
                    IQueryable searchableObject = queryable as IQueryable;
                    ISearchResultsWriter searchResultWriter = queryable as ISearchResultsWriter;
                    switch (searchableObject.GetQueryableType()) {
                        case QueryableType.enCoreDB:
                        case QueryableType.enOcrBase:
						case QueryableType.enDocumentCollection:
						case QueryableType.enEdocs:
                            if (searchableObject.GetQueryableType() != QueryableType.enOcrBase || m_SearchSettings.SortField != SearchSortFieldEnum.enNone) {
                                dbStarted = true;
                                if ((searchableObject.GetQueryableType() == QueryableType.enCoreDB) ||
                                    (searchableObject.GetQueryableType() == QueryableType.enDocumentCollection)) {
                                    this.dbElementWritten = true;
                                }
                                if (start) {
                                    string sortField = searchResultWriter.GetSearchResultsSortField(m_CaseInfo);
                                    searchResultWriter.WriteSearchResultsStartElement(this, (QueryParameters)m_QueryString, xmlTextWriter, sortField);
                                }
                                else {
                                    if (endWritten == false) {
                                        // only one end element is written for the databases
                                        endWritten = true;
                                        searchResultWriter.WriteSearchResultsEndElement(xmlTextWriter);
                                    }
                                }
                            }
                            else if (searchableObject.GetQueryableType() == QueryableType.enOcrBase) {
                                // With no sort field, OcrBase is not listed among the databases
                                // and only receives its sort field through InitOcrBase.
                                Ocr ocrbase = searchResultWriter as Ocr;
                                if (ocrbase != null) {
                                    string sortField = searchResultWriter.GetSearchResultsSortField(m_CaseInfo);
                                    ocrbase.InitOcrBase(sortField);
                                }
                            }
                            break;
                    }
                }

                // output the Rows for each database; above it is heirarchial
                // but not nested intem it is siblings
                // Core
                //   Rows 1
                // Transcripts
                //   Rows 2
                // Ocr
                //   Rows 3
                bool rowsFound = false;
                // A single Rows element is opened on the opening call and closed on the closing
                // call.
                foreach(Object queryable in list) {
                    IQueryable searchableObject = queryable as IQueryable;
                    switch(searchableObject.GetQueryableType()) {
                        case QueryableType.enCoreDB:
                        case QueryableType.enOcrBase:
						case QueryableType.enDocumentCollection:
						case QueryableType.enEdocs:
                            if (searchableObject.GetQueryableType() != QueryableType.enOcrBase || m_SearchSettings.SortField != SearchSortFieldEnum.enNone) {
                                rowsFound = true;
                                if (start) {
                                    xmlTextWriter.WriteStartElement("Rows");
                                }
                                else {
                                    xmlTextWriter.WriteEndElement();
                                }
                            }
                            break;
                    }
                    if (rowsFound) {
                        break;
                    }
                }
            }
            // when the Core database doesnt meet the query
            // we will lose the database element; this
            // is a hack because we tied Queryables directly
            // to only 3 possible databases (Core, Transcripts, and Ocr)
            // this bit of code writes out the element of the first
            // queryable when no database element was written
            if (!dbStarted) {
                // Only writers can be here, because the first loop checked every item for both
                // interfaces. Only the first writer is used, and an empty list writes nothing.
                foreach(ISearchResultsWriter searchResultWriter in list) {
                    if (start) {
                        string sortField = searchResultWriter.GetSearchResultsSortField(m_CaseInfo);
                        searchResultWriter.WriteSearchResultsStartElement(this, (QueryParameters)m_QueryString, xmlTextWriter, sortField);
                    }
                    else {
                        searchResultWriter.WriteSearchResultsEndElement(xmlTextWriter);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Reads in the string of Searchable items, builds a collection
        /// and returns an array of queryable objects.  Some strings will
        /// directly translate to objects, while others will spawn creating
        /// multiple objugets.
        /// </summary>
        /// <param name="queryableItems">
        /// The StringCollection of search items that the user has selected
        /// for querying.
        /// </param>
        /// <returns>
        /// The ArrayList of queryable objects. In addition it updates
        /// the map with any core data sources (Core, CoreCc, Etc...)
        /// so they can be referenced later.
        /// </returns>
        private ArrayList GetQueryableCollection(ref StringCollection queryableItems) {
            // Builds the queryables for one pass and removes the items it used from
            // queryableItems. A missing right throws, which stops the whole search and stores the
            // message in the session.
            CultureInfo ci = CultureFormatProvider.Instance().Culture;
            ArrayList queryableCollection = new ArrayList();
            StringCollection objectsToRemove = new StringCollection();

            bool hasCore = false;
            bool hasUdl = false;
            bool hasTran = false;
			bool hasOcr = false;
            bool hasTDoc = false;
			StringCollection itemsForEdoc = null;
            // Record set ids start at 1 on every call, so they are unique only within one pass.
            // AddFieldsElement keys Recordset elements on them.
            int id = 1;

			// Checks the rights for each selected item and records which
			// databases were selected; items that are not searched are dropped
			foreach(string itemId in queryableItems){
                // First pass over the items: check rights and note which kinds are selected. These
                // flags decide below whether "T|" transcripts wait for a later pass.
                switch(itemId.ToLower(ci)) {
                    case "core":
						if (!m_Permissions.HasRight(RemotePermissionEnum.PermCoreTableDataSearch)) {
							throw new Exception("You do not have rights to Search the Core DB.");
						}
						hasCore = true;
						break;

					// "transcripts" and "efiles" are removed without building a queryable.
					case "transcripts":
						objectsToRemove.Add(itemId);
						break;

					case "transcriptnotes":
						if(m_Permissions.HasRight(RemotePermissionEnum.PermTranscriptViewBlitzSearchText) &&
							m_Permissions.HasRight(RemotePermissionEnum.enViewNotes)){
						}
						else{
							throw new Exception("You do not have rights to Search Transcript Notes.");
						}
						break;

					case "ocrbase":
						if (!m_Permissions.HasRight(RemotePermissionEnum.PermTranscriptViewBlitzSearchText)) {
							throw new Exception("You do not have rights to Search ocrBase Documents.");
						}
						hasOcr = true;
						break;

					case "ocrnotes":
						if(m_Permissions.HasRight(RemotePermissionEnum.PermTranscriptViewBlitzSearchText) &&
							m_Permissions.HasRight(RemotePermissionEnum.enViewNotes)){
						}
						else{
							throw new Exception("You do not have rights to Search ocrBase Notes.");
						}
						break;

					case "efiles":
						objectsToRemove.Add(itemId);
						break;

					case "edoc":
					case "email":
					case "attachment":
							if (!m_Permissions.HasRight(RemotePermissionEnum.PermTranscriptViewBlitzSearchText)) {
								throw new Exception("You do not have rights to Search electronic Documents.");
							}
							// Create the temporary list of the items for the Edoc record sets
							if (itemsForEdoc == null)
								itemsForEdoc = new StringCollection();
							// All three electronic kinds go into one list and all but the first
							// are removed, so a single Edoc queryable covers them all. Example:
							// with "edoc" and "email" selected, both go into itemsForEdoc, "email"
							// is removed, and one Edoc is built when "edoc" is reached.
							itemsForEdoc.Add(itemId);
							if (hasTDoc)
								objectsToRemove.Add(itemId);
							hasTDoc = true;
						break;

					default:
						if (itemId.StartsWith("T|")) {
							if (!m_Permissions.HasRight(RemotePermissionEnum.PermTranscriptViewBlitzSearchText)) {
								throw new Exception("You do not have rights to Search Transcripts.");
							}
							hasTran = true;
						}
						else if (itemId.ToLower(ci).EndsWith("udl")) {
							if (!m_Permissions.HasRight(RemotePermissionEnum.PermDocumentViewRepositoryDocRepSearchText)) {
								throw new Exception("You do not have rights to Search Document Collections.");
							}
							hasUdl = true;
						}
						else {
							// Ids that are not "T|" transcripts and do not end in "udl" are
							// dropped.
							objectsToRemove.Add(itemId);
						}
						break;
				}
			}

			foreach(string s in objectsToRemove) {
				queryableItems.Remove(s);
			}
			objectsToRemove.Clear();

			//Now check which elements were added
			bool removeNote = false;
			bool udlAdded = false;
			bool tranAdded = false;
			bool ocrAdded = false;
			bool edocAdded = false;
			bool tranNoteAdded = false;
			bool ocrNoteAdded = false;

            foreach(string itemId in queryableItems){
                IQueryable searchableObject = null;
                switch(itemId.ToLower(ci)) {
                    case "core":
                        objectsToRemove.Add(itemId);
                        // Core gets a record set id and its "CoreSR" entry whether or not its
                        // query is valid, but only a valid one is queried. removeNote records that
                        // core or ocrbase will be searched.
                        searchableObject = new CoreDatabase(m_CaseInfo);
                        IDataSource ds = (object)searchableObject as IDataSource;
                        ds.RecordSetId = id++;
                        this.SetDataSourceInMap("CoreSR", ds);
						// Clear out any data sources that might already exist for search results
						this.RemoveDataSourceFromMap("CoreGrid");

                        if (searchableObject.ValidQuery((QueryParameters)m_QueryString)) {
                            queryableCollection.Add(searchableObject);
                            removeNote = true;
                        }
                        continue;

					case "transcripts":
						objectsToRemove.Add(itemId);
						continue;
						
					case "ocrbase":
                        objectsToRemove.Add(itemId);
						searchableObject = new Ocr(m_CaseInfo, m_Session);
						// Assign an identifier to the recordset for this document collection
						// Note that this differs from the TableId
						// because we want to know if the same document collection
						// is searched more than once.
						if (searchableObject.ValidQuery((QueryParameters)m_QueryString)) {
                            IDataSource ocrDataSource = (object)searchableObject as IDataSource;
                            // Ocr and Edoc get an id only when their query is valid, so later ids
                            // depend on which queries passed.
                            ocrDataSource.RecordSetId = id++;
							queryableCollection.Add(searchableObject);
							ocrAdded = true;
                            removeNote = true;
						}
						continue;

					case "edoc":
					case "email":
					case "attachment":
                        objectsToRemove.Add(itemId);
						// Sends in the itemIds for this EDoc record set to eliminate duplicates
						searchableObject = new Edoc(m_CaseInfo, itemsForEdoc, m_Session);
						// Assign an identifier to the recordset for this document collection
						// Note that this differs from the TableId
						// because we want to know if the same document collection
						// is searched more than once.
						if (searchableObject.ValidQuery((QueryParameters)m_QueryString)) {
                            IDataSource edocDataSource = (object)searchableObject as IDataSource;
                            edocDataSource.RecordSetId = id++;
                            this.SetDataSourceInMap("eDocsSR", edocDataSource);
							queryableCollection.Add(searchableObject);
                            edocAdded = true;
						}
						continue;

					default:
						// A "T|" transcript waits for a later pass while core, a document
						// collection, an electronic item or ocrbase is selected in this one. The
						// break then falls through to the UDL check, which acts only on ids ending
						// in "udl".
						if( !hasCore && 
							!hasUdl && 
							!hasTDoc && 
							!hasOcr && 
							itemId.StartsWith("T|")){

							objectsToRemove.Add(itemId);
                            searchableObject = new Transcript(itemId, false, m_Session);
							
							// Query will throw and error message if the select statemetn is invalid!
							if (searchableObject.ValidQuery((QueryParameters)m_QueryString)) {
								queryableCollection.Add(searchableObject);
								tranAdded = true;
							}
							continue;
						}
						break;
					// Notes are handled in the block below.
					case "transcriptnotes":
						continue;

					case "ocrnotes":
						continue;
				}
				// IF NO ELEMENT IS FOUND PROCESS THE UDL 
				if (itemId.ToLower(ci).EndsWith("udl")) {
					objectsToRemove.Add(itemId);
					DocumentRepositoryCollection doCol = this.m_CaseInfo.DocumentRepositoryCollection();
					SLTMain.DocumentRepository doRepos = doCol.get_NamedItem(itemId);
					IDataSource repositoryDataSource = new TypedRecordSetDocumentRepository(m_CaseInfo, doRepos, DocumentRepositoryUdlType.UDLRead);
					repositoryDataSource.RecordSetId = id++;
					searchableObject = repositoryDataSource as IQueryable;

					// Query will throw and error messager if the select statemetn is invalid!
					if (searchableObject.ValidQuery((QueryParameters)m_QueryString)) {
						queryableCollection.Add(searchableObject);
						udlAdded = true;
					}
				}
			}

			foreach(string s in objectsToRemove) {
				queryableItems.Remove(s);
			}
			objectsToRemove.Clear();

			
			// Note queryables are added only when neither core nor ocrbase produced a queryable
			// this pass, or when a sort field is set.
			if(!removeNote || (m_SortField != SearchSortFieldEnum.enNone)){
				foreach(string itemId in queryableItems){
					IQueryable searchableObject = null;
					switch(itemId.ToLower(ci)) {
						case "transcriptnotes":
							// A transcript-notes item waits for a later pass when no transcript
							// was added and either a "T|" item is still pending or core/ocrbase
							// was selected without producing a queryable. Otherwise it becomes a
							// Note queryable now.
							if( !tranAdded &&
								(hasTran || !removeNote) &&
								(hasTran || hasCore || hasOcr)){
								continue;
							}
							objectsToRemove.Add(itemId);
							searchableObject = new Note(m_CaseInfo, NoteTypeEnum.TRANSCRIPT_NOTE);
							queryableCollection.Add(searchableObject);

							tranNoteAdded = true;
							continue;
						

						case "ocrnotes":
							// Ocr notes become a Note queryable when ocrbase was added, when core
							// is searched without ocrbase, or when no transcript, core or ocrbase
							// is selected. Otherwise the item stays for a later pass.
							if(ocrAdded || (!hasOcr && removeNote) || (!hasTran && !hasCore && !hasOcr)){
								objectsToRemove.Add(itemId);
								searchableObject = new Note(m_CaseInfo, NoteTypeEnum.enumOcrNote);
								queryableCollection.Add(searchableObject);
								ocrNoteAdded = true;
							}
							continue;
					}
				}

				foreach(string s in objectsToRemove) {
					queryableItems.Remove(s);
				}
				objectsToRemove.Clear();
			}

			//Check if note should be removed
			if(removeNote || udlAdded || ocrAdded || ocrNoteAdded || edocAdded || (!tranAdded && tranNoteAdded)){
				ArrayList itemsToRemove = new ArrayList();
				bool removingNotes = false;
				SearchResultsWriterSortType sortingType = SearchResultsWriterSortType.enNone;

				// DocDate maps to Date. Issues maps to IssueExploded when sort exploded is
				// Standard, otherwise to Issue. Every other field maps to None.
				switch(this.m_SortField) {
					case SearchSortFieldEnum.enDocDate:
						sortingType = SearchResultsWriterSortType.enDate;
						break;

					case SearchSortFieldEnum.enIssues:
						if (m_SortExploded == SearchSortExplodedEnum.srchSortExplodedStandard){
							sortingType = SearchResultsWriterSortType.enIssueExploded;
						}
						else{
							sortingType = SearchResultsWriterSortType.enIssue;
						}
						break;

					case SearchSortFieldEnum.enNone:
					default:
						sortingType = SearchResultsWriterSortType.enNone;
						break;
				}

				foreach (ISearchResultsWriter item in queryableCollection) {
					// With ocrbase added, ocr Note queryables are taken out and every Ocr is
					// flagged to search notes instead.
					if (ocrAdded) {
						if(item is Note){
							Note note = item as Note;
							if(note.GetQueryableType() == QueryableType.enOcrBaseNote){
								removingNotes = true;
								itemsToRemove.Add(note);
							}
						}
					}
					item.SearchResultsWriterSortType = sortingType;
				}

				//If Needed, remove the ocrbase notes
				if (removingNotes) {
					foreach (IQueryable queryable in queryableCollection) {
						if (queryable is Ocr) {
							Ocr ocr = queryable as Ocr;
							if (ocr != null) {
								ocr.SearchingNotes = true;
							}
						}
					}
				}

				foreach (IQueryable item in itemsToRemove)
					queryableCollection.Remove(item);
			}
			else {
				this.ConfigureTranAndNoteQueryables(ref queryableCollection, tranAdded);
			}

			return queryableCollection;
		}

		/// <summary>
		/// Configures the transcript and transcript notes queryables for No Core No OCR selection
		/// 
		/// If Transcript exists and Note is found then transcript is searched for notes
		/// and Note is deleted from the searchResult Writer ArrayList
		/// </summary>
		private void ConfigureTranAndNoteQueryables(ref ArrayList queryableArrayList, bool tranAdded) {
			// Everything here is sorted by line. When a transcript was added, the transcript Note
			// queryable is removed and every Transcript searches notes instead. Without a
			// transcript the Note queryable stays.
			ArrayList itemsToRemove = new ArrayList();
			bool foundTranNote = false;
			foreach(ISearchResultsWriter item in queryableArrayList){
				if(tranAdded && item is Note){
					Note note = item as Note;
					if(note.GetQueryableType() == QueryableType.enTranscriptNote){
						foundTranNote = true;
						itemsToRemove.Add(note);
					}
				}
				item.SearchResultsWriterSortType = SearchResultsWriterSortType.enLine;
			}

			if(foundTranNote){
				foreach(IQueryable item in queryableArrayList){
					if(item is Transcript){
						Transcript transcript = item as Transcript;
						if(transcript != null){
							transcript.SearchingNotes = true;
						}
					}
				}
			}

			//Remove marked Queryables
			foreach(IQueryable item in itemsToRemove){
				queryableArrayList.Remove(item);
			}
		}

        /// <summary>
        /// Each queryable item has an articulated grid.  Data sources in the 
        /// Grid need to be kept track of.  This is where they are added.
        /// </summary>
        /// <param name="dsType">Core, CoreCc, CoreSent, Ecc...</param>
        /// <param name="ds">An object that contain grid information.</param>
        private void SetDataSourceInMap(string dsType, IDataSource ds) {
            // A null or empty key throws. Setting replaces any earlier source under the same key.
            if (dsType == null || dsType.Length == 0)
                throw new Exception("DataSourceType cannot be empty");

            Hashtable hc = GetDataSourceCollection();
            hc[dsType] = ds;
        }

        /// <summary>
        /// Each queryable item has an articulated grid.  Data sources in the 
        /// Grid need to be kept track of.  This is where they are removed.
        /// </summary>
        /// <param name="dsType">Core, CoreCc, CoreSent, Ecc...</param>
        private void RemoveDataSourceFromMap(string dsType) {
            if (dsType == null || dsType.Length == 0)
                throw new Exception("DataSourceType cannot be empty");

            Hashtable hc = GetDataSourceCollection();
            hc.Remove(dsType);
        }

        /// <summary>
        /// Stores the most recent states of all of the Core grids.
        /// </summary>
        /// <returns>Returns a hash table of Data Sources (Id, Source)</returns>
        private Hashtable GetDataSourceCollection() {
            // Created on first use and kept in the session under "CoreCollection", so it outlives
            // this manager.
            Hashtable hc = m_Session["CoreCollection"] as Hashtable;
            if (hc == null) {
                hc = new Hashtable();
                m_Session["CoreCollection"] = hc;
            }
            return hc;
        }

        /// <summary>
        /// Ends the query.
        /// </summary>
        /// <param name="session">The users' session.</param>
        /// <returns></returns>
        public bool EndQuery(Midania.Session.SessionInfo session) {
            // Acts only while this manager's session entry exists, and removes it, so a second
            // call does nothing. Any exception from stopping the thread or closing the writer is
            // discarded, and the result is always true.
            if (session != null) {
                SearchResultManager mgr = session["SearchResultManagerWorkerThread" + m_UniqueIdentifier] as SearchResultManager;
                if (mgr != null) {
                    try {
                        // Aborting runs WorkerThread's finally block, which restores hot facts,
                        // sets both events and closes the writer.
                        mgr.m_Thread.Abort();  // Thread might be dead already, hence another try block in there just in case
                        mgr.m_SearchResults.Close();
                    }
                    catch(Exception e) {
                        e.ToString();   // Get rid of the unused variable warning for now (this is only here for debugging purposes)
                    }
                    session.Remove("SearchResultManagerWorkerThread" + m_UniqueIdentifier);
                }
            }
            return true;
        }	

        /// <summary>
        /// Tests whether the query is done.
        /// </summary>
        /// <returns>Whether the query is done.</returns>
        private bool QueryCompleted() {
            // Requires the thread started by BeginQuery.
            return !m_Thread.IsAlive;
        }

        /// <summary>
        /// Number Of Pages accessor.
        /// </summary>
        public int NumberOfPages {
            get {
                return m_NumberOfPages;
            }
        }

        /// <summary>
        /// Excerpts per page accessor
        /// </summary>
        public int ExcerptsPerPage {
            get {
                return m_ExcerptsPerPage;
            }
        }

        /// <summary>
        /// Search In Process accessor.
        /// </summary>
        public bool SearchInProgress {
            get {
                return m_SearchInProgress;
            }
        }

        /// <summary>
        /// This method generates the actual xml for the search nodes
        /// 	Core
        ///		    Document
        ///		        excerpt
        ///		        excerpt
        ///		    Document
        ///		        excerpt
        ///		        excerpt
        /// 	Transcript
        ///		    Transcript
        ///		        excerpt
        /// 	Ocr
        ///		    Document
        ///		        note
        /// </summary>
        /// <param name="whichPage">Which page in the total outline needs to be generated.</param>
        /// <returns>A complete search results document</returns>
        public System.Xml.XmlDocument GetSearchResultPage(int whichPage)
		{
            // Builds one page by re-reading the temp file from its start. Page 1 starts at the
            // root. Any later page starts at the "page" marker that IncrementHitsAndExcerpts put
            // into the outline, and that marker's nodeCount says how many start elements of the
            // file belong to earlier pages. A page number with no marker, including one beyond
            // NumberOfPages, takes the page-1 path and returns the first page.
            XmlDocument xmlPage = CreateDocument();

			// One lock guards both the outline and the result writer, so the flush and the read
			// below never interleave with a worker write.
			lock(m_Outline) {
				// While the search is still running, flush what has
				// been written so far so the file can be read
				if (!QueryCompleted()) {
					// While the worker is alive its writer buffers output, and flushing makes
					// everything written so far visible to the second stream opened below. The
					// catch also covers a flush made after WorkerThread has closed the writer but
					// before the thread has ended.
					try {
						m_SearchResults.Flush();
					}
					catch (Exception e) 
					{
						e.ToString();
					}
				}

				// Open a seperate channel to the file contain our query.
				using (FileStream fs = new FileStream(m_FileName, FileMode.Open,
						  FileAccess.Read, FileShare.ReadWrite))
				try {
					// The read stream is opened with FileShare.ReadWrite to match the share mode
					// WorkerThread used, so the open succeeds while the search is still writing.
					CultureInfo ci = CultureFormatProvider.Instance().Culture;
					XmlTextReader xmlDocument = new XmlTextReader(fs);

					int whichPageToCopy = 0;

					XmlNode currentNode = null;
					XmlElement insertPoint = null;
					int currentLevel = 0;
					int excerptCount = 0;
					int currentCount = 0;
					int lastExcerptLevel = 0;

					System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);
					// Markers exist only for page 2 and up. The first marker is made when the
					// (ExcerptsPerPage + 1)-th excerpt is counted.
					string expression = "//*/page[@pageNumber=\"" + whichPage.ToString(ci) + "\"]";
					XmlNode existResultset = m_Outline.SelectSingleNode(expression, namespaceManager);
					if (existResultset != null) {
						XmlNode existRescountset = existResultset.Attributes.GetNamedItem("nodeCount");
						// Example: nodeCount "57" means the first 57 start elements of the file
						// belong to earlier pages, so copying begins with the 58th.
						whichPageToCopy = Int32.Parse(existRescountset.Value, ci);

						// The page gets a copy of every ancestor of the element holding the marker
						// (the Sort group that took the page's first excerpt). This way the copied
						// excerpts land under the same path they have in the full results.
						insertPoint = GenerateDocument(existResultset.ParentNode as XmlElement, xmlPage);
						// A later page starts past the head of the results, so the outline's
						// Recordset elements, with their Fields, are copied into the page's
						// Databases element.
						AddRequiredChildren(xmlPage);
						currentNode = insertPoint;
					}
					else {
						// Page 1: the first Read lands on the root element of the file, which
						// becomes the page root and counts as start element 1.
						xmlDocument.Read();
						XmlElement documentNode = CreateElement(xmlPage, xmlDocument.Name);
						CopyAttributes(xmlDocument, xmlPage, documentNode);
						currentNode = documentNode;
						insertPoint = documentNode;

						currentLevel = xmlDocument.Depth;
						excerptCount = 0;
						currentCount = 1;
						xmlPage.AppendChild(documentNode);
					}
			
					bool skipRead = false;
					// Runs while at most ExcerptsPerPage excerpts have been seen. The check below
					// ends the page earlier, as soon as the last allowed excerpt is finished.
					while (excerptCount <= m_ExcerptsPerPage) {
						if (skipRead == false && !xmlDocument.Read())
							break;

						bool isTags = xmlDocument.IsStartElement();	// Checks for element ("<??>")
						string nodeName = xmlDocument.Name;

						skipRead = false;
						// The tree position is tracked only once the skipped region is behind.
						// Going deeper means the node belongs inside the element created last.
						// Going back up climbs currentNode one parent per level.
						if (currentCount > whichPageToCopy) {
							if (currentLevel < xmlDocument.Depth)
								currentNode = insertPoint;
							else {
								// With the page full, the next node back at the depth of the last
								// excerpt (its end tag or a following sibling) ends the page.
								// Example: with ExcerptsPerPage 10 and the 10th Excerpt at depth
								// 4, the next depth-4 node stops the copy.
								if (excerptCount == m_ExcerptsPerPage &&
									lastExcerptLevel == currentLevel)
									break;
								while (currentLevel > xmlDocument.Depth) {
									currentLevel = currentLevel - 1;
									// The ParentNode check stops the climb at the page root when
									// the reader rises above the ancestors copied into the page.
									if (currentNode.ParentNode != null)
										currentNode = currentNode.ParentNode;
								}
							}
						}
						currentLevel = xmlDocument.Depth;

						if (isTags) {
							// Start elements are counted even while skipping, so the count lines
							// up with the nodeCount recorded during the search.
							currentCount = currentCount + 1;

							if (currentCount > whichPageToCopy) {
								insertPoint = CreateElement(xmlPage, nodeName);
								CopyAttributes(xmlDocument, xmlPage, insertPoint);
								if (IsExcerpt(nodeName)) {
									excerptCount = excerptCount + 1;
									lastExcerptLevel = currentLevel;
								}
								// Nothing is appended to the XmlDocument node itself, which can
								// hold only one root. The excerpt that overflows the page is
								// created but left unattached.
								if (currentNode.NodeType != XmlNodeType.Document &&
									excerptCount <= m_ExcerptsPerPage)
									currentNode.AppendChild(insertPoint);
							}
							// This next block will read past the tag;
							// skips the "<" part when building the html
							// where a straight string builder block might
							// have slightly better performance
							if(HasInnerXml(nodeName)) {
								// We are not using XmlReader to create the document
								// we dont want to skip past the children so just skip
								// past one Read (This is very rare case)
								skipRead = true;
								// ReadInnerXml leaves the reader on the node after this element's
								// end tag, and skipRead makes the next pass work on that node
								// instead of reading past it. While skipping, the inner XML is
								// still read, only to move the reader past it.
								xmlDocument.MoveToElement();
								if (currentCount > whichPageToCopy) {
									insertPoint.InnerXml = xmlDocument.ReadInnerXml();
								}
								else {
									xmlDocument.ReadInnerXml();
								}

							}
						}
						// Text goes to the element created last, which for these leaf elements is
						// the one the text belongs to.
						if (xmlDocument.NodeType == XmlNodeType.Text) {
							string val = xmlDocument.Value;
							
							if (currentCount > whichPageToCopy)
								insertPoint.InnerText = val;
						}
					}
				}
				catch (XmlException e) {
					// A running search leaves the file without its closing tags, so the reader
					// raises XmlException at the end of the written data. The page built up to
					// that point is returned.
					e.ToString();
				}
			}

            // This is mostly done to accomodate the single database
            // functionality which is displayed in a customized manner
            lock(m_Outline) {
                // Taken under the lock again because the worker keeps changing the outline between
                // page requests.
                this.AddSortFieldEnumToPageFromOutline(ref xmlPage);
                this.AddHitAndExcerptCountToPageFromOutline(ref xmlPage, whichPage);
            }

            return xmlPage;
        }

        /// <summary>
        /// We display different things when one database is being
        /// viewed; this nuance requires having the sort field value
        /// available, which at the time of the $PageGeneration is
        /// a seperate process and we dont fuss with trying to make
        /// things there dependant on whether one or multiple DBs are
        /// being displayed.  Instead we just spit out this extra
        /// sort field for use with the XSLT.
        /// 
        /// If the sortField is ever set to None, this will have to
        /// be removed.
        /// </summary>
        /// <param name="xmlPage">The xml output to send to XSLT (cloned).</param>
        private void AddSortFieldEnumToPageFromOutline(ref XmlDocument xmlPage) {
            // Copies the sortFieldEnum written in BeginQuery. Nothing is added when either
            // document lacks a SearchResult element.
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);
            string xpath = string.Empty;
            xpath = "//SearchResult";

            XmlElement resultExpectedOutline = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;
            if (resultExpectedOutline != null) {
                XmlAttribute sortFieldEnum = resultExpectedOutline.Attributes.GetNamedItem("sortFieldEnum") as XmlAttribute;
                if (sortFieldEnum != null) {
                    XmlElement resultSubmittedPage = xmlPage.SelectSingleNode(xpath, namespaceManager) as XmlElement;
                    if (resultSubmittedPage != null) {
                        AddAttribute(xmlPage, resultSubmittedPage, "sortFieldEnum", sortFieldEnum.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Propogate the hit and count attributes.
        /// </summary>
        /// <param name="xmlPage">The xml output to send to XSLT (cloned).</param>
        private void AddHitAndExcerptCountToPageFromOutline(ref XmlDocument xmlPage, int whichPage) {
            // For each outline Sort group assigned to this page, copies hitCount and excerptCount
            // onto the page's first Sort with the same value, unless that element already has
            // them. A group spanning pages carries the totals for the whole group.
            CultureInfo ci = CultureFormatProvider.Instance().Culture;
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);
            string xpath = string.Empty;

            xpath = "//*/Sort[@pageNumber=\"" + whichPage.ToString(ci) + "\"]";

            XmlNodeList resultsExpectedList = this.m_Outline.SelectNodes(xpath,namespaceManager);
            if (resultsExpectedList != null && resultsExpectedList.Count > 0) {

                foreach(XmlElement resultExpectedOutline in resultsExpectedList) {
                    XmlAttribute value = resultExpectedOutline.Attributes.GetNamedItem("value") as XmlAttribute;
                    // The encoded value is placed without surrounding quotes, so
                    // XPathEncodeAttribute must supply its own quoting.
                    string xpathEncodedValue = XPathEncodeAttribute(value.Value);

                    xpath = "//*/Sort[@value=" + xpathEncodedValue + "]";
                    XmlElement resultSubmittedPage = xmlPage.SelectSingleNode(xpath,namespaceManager) as XmlElement;
                    if (resultSubmittedPage != null) {
                        XmlAttribute hitCountPgOutline = resultSubmittedPage.Attributes.GetNamedItem("hitCount") as XmlAttribute;

                        if (hitCountPgOutline == null) {
                            XmlAttribute hitCountExOutline = resultExpectedOutline.Attributes.GetNamedItem("hitCount") as XmlAttribute;

                            if (hitCountExOutline != null) {
                                AddAttribute(xmlPage, resultSubmittedPage, "hitCount", hitCountExOutline.Value);									
                            }
                        }

                        XmlAttribute excerptCountPgOutline = resultSubmittedPage.Attributes.GetNamedItem("excerptCount") as XmlAttribute;
                        if (excerptCountPgOutline == null) {
                            XmlAttribute excerptCountExOutline = resultExpectedOutline.Attributes.GetNamedItem("excerptCount") as XmlAttribute;

                            if (excerptCountExOutline != null) {
                                AddAttribute(xmlPage, resultSubmittedPage, "excerptCount", excerptCountExOutline.Value);									
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets maximum Rows that were returned during the search
        /// or exposes the value for the stylesheet to use to specify
        /// a warning if need be
        /// </summary>
        /// <param name="maxRowsCount"></param>
        public void AddMaxDatabaseRowsReturned(int maxRowsCount) {
            // Only the first call sets the attribute, and later counts are ignored.
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);
            string xpath = string.Empty;

            xpath = "//SearchResult/@maxDatabaseRowsReturnedCount";

            XmlNode countAttribute = m_Outline.SelectSingleNode(xpath,namespaceManager);
            if(countAttribute == null){
                xpath = "//SearchResult";
                XmlElement resultSubmittedPage = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
                if(resultSubmittedPage != null) {
                    CultureInfo ci = CultureFormatProvider.Instance().Culture;
                    AddAttribute(m_Outline, resultSubmittedPage,
                        "maxDatabaseRowsReturnedCount", maxRowsCount.ToString(ci));
                }
            }
        }
        /// <summary>
        /// Copies all the XML attributes from within the given reader
        /// into the given document/element pair.
        /// 
        /// This entire method was added because the XmlReader.ReadXml didnt
        /// duplicate the children elements.  It was not our design to allow
        /// lightweight object creation in this manner.
        /// </summary>
        /// <param name="reader">An XmlTextReader to the data.</param>
        /// <param name="document">A newly created document.</param>
        /// <param name="currentElement">A newly created element.</param>
        private void CopyAttributes(XmlTextReader reader, 
			XmlDocument document, XmlElement currentElement) 
		{
            if (reader.HasAttributes) {
                int attribCount = reader.AttributeCount;
                
				for(int i = 0;i < attribCount;i++)  {
					reader.MoveToAttribute(i);
					AddAttribute(document, currentElement, reader.Name, reader.Value);
                }
            }
        }

        /// <summary>
        /// This is the XML Document containing all of the multiple pages, all records 
        /// of the search.
        /// </summary>
        /// <returns>An XML Doucment (this is the outline, it obviously has no content).</returns>
        public System.Xml.XmlDocument GetSearchResultOutline() 
        {
            return m_Outline;
        }

        /// <summary>
        /// Waits for the first page.  This is exactly what it sounds like, the system
        /// takes a few seconds doing the first pass of a search, in order to provide
        /// the user with some data right away at the completion of this pass, the system
        /// will display something for the user.  This counters for when someone has shared
        /// state (another user is searching a meg file).
        /// </summary>
        public bool WaitForFirstPage() 
        {
            // Blocks until page 1 is complete or the search has ended. Both paths set the event
            // only after NumberOfPages is raised, so the result is true whenever the wait returns.
            // BeginQuery must have run.
            if (m_NumberOfPages < 1) {
                m_FirstPageEvent.WaitOne();
            }
            return (m_NumberOfPages > 0);
        }

        /// <summary>
        /// Waits for all pages.  This second barrier allows for the query to be completed
        /// given the shared state of Meg searching.
        /// </summary>
        public void WaitForAllPages() 
        {
            // Released by WorkerThread's finally block, however the search ended.
            this.m_SearchCompletedEvent.WaitOne();
        }

        /// <summary>
        /// This routine asserts a point in the XML document stream
        /// where a node is about to be written.  We keep a counter of the
        /// total number of nodes we need (both start and end tags) so when
        /// a page is generated, it can correctly handle the number of node
        /// writeLines that are needed to be closed off.
        /// </summary>
        /// <param name="xmlTextWriter">The stream of xml data we are writing.</param>
        public void BeginExcerpt(System.Xml.XmlTextWriter xmlTextWriter) 
        {
            // The count recorded here becomes the nodeCount of page markers and of the Sort and
            // Ocr elements made for this excerpt, and GetSearchResultPage skips that many start
            // elements. With any other writer type the previous value stays.
            WBXmlTextWriter wbWriter = xmlTextWriter as WBXmlTextWriter;
            if (wbWriter != null) {
                m_StartingNodeCount = wbWriter.NumberOfElements;
            }
        }

        /// <summary>
        /// Adds a note for each document.  This actually isn't paticularly necessary.
        /// </summary>
        /// <param name="xmlTextWriter">The XmlTextWriter to the stream document.</param>
        /// <param name="sortValue">Value the user sorts by.</param>
        /// <param name="documentName">Name of the document.</param>
        /// <param name="transcriptNote">A note (left for an UDL, or an OCR document).</param>
        /// <param name="srWriter">A writeable search result.</param>
        /// <param name="hitCount">The number of hits for this search item.</param>
        public void AddNote(System.Xml.XmlTextWriter xmlTextWriter, string sortValue, string documentName, bool transcriptNote, ISearchResultsWriter srWriter, int hitCount) 
        {
            // Transcript notes are recorded as a note transcript. OCR notes go through AddOcr at
            // absolute position 1, and their counts are also added to the root Note element once
            // MergeQueryableCollection has created it.
            if (transcriptNote) {
                this.AddTranscript(xmlTextWriter, sortValue, documentName, true, srWriter, hitCount);
            }
            else {
                this.AddOcr(xmlTextWriter, sortValue, documentName, srWriter, hitCount, AbsolutePosition);


                string fullxpath = "//SearchResult/Note";
                System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);
                XmlElement existResultset = m_Outline.SelectSingleNode(fullxpath, namespaceManager) as XmlElement;

                if (existResultset != null) {
                    this.AddHitAndExcerptCount(hitCount, m_Outline, existResultset);
                }
            }
        }

        public void AddEDoc(XmlTextWriter xmlTextWriter, string sortValue, string documentName, ISearchResultsWriter srWriter, int hitCount) 
        {
            // Order matters here. The Sort element takes its pageNumber from GetCurrentPageString
            // before IncrementHitsAndExcerpts counts this excerpt, and any new page marker is
            // appended to that same element.
            SearchResultsWriterSortType sortType = srWriter.SearchResultsWriterSortType;

            XmlElement sortElement = null;

            sortElement = this.AddEDocDatabase(sortValue, documentName, srWriter);
            this.IncrementHitsAndExcerpts(hitCount, xmlTextWriter, sortElement);
            this.AddHitAndExcerptCount(hitCount, m_Outline, sortElement);
        }

        /// <summary>
        /// Appends the Db row, specifically the lightly weight document information.
        /// </summary>
        /// <param name="sortValue">User specified method of sorting</param>
        /// <param name="documentName">Name of the document.</param>
        /// <param name="srWriter">The search results writer object.</param>
        /// <returns></returns>
        private XmlElement AddEDocDatabase(string sortValue, string documentName, ISearchResultsWriter srWriter) 
        {
            // Sort groups under Databases/Rows are shared per sort value across all databases.
            // Missing Databases and Rows elements are created along the way.
            string xpathEncodedValue = XPathEncodeAttribute(sortValue);
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);

            //Is there a sort element that exists with this sort value?
            string xpath = "//*/Databases/Rows/Sort[@value=" + xpathEncodedValue + "]";
            XmlElement existResultset = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

            if (existResultset == null) {
                xpath = "//*/Databases/Rows";
                XmlElement rows = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;
                if (rows == null) {
                    xpath = "//*/Databases";
                    XmlElement database = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

                    // Is there a database element?
                    if (database == null) {
                        database = CreateElement(m_Outline, "Databases");
                        m_Outline.DocumentElement.AppendChild(database);
                    }
                    rows = CreateElement(m_Outline, "Rows");
                    database.AppendChild(rows);
                }
                CultureInfo ci = CultureFormatProvider.Instance().Culture;
                existResultset = CreateElement(m_Outline, "Sort");
                this.AddNodeCount(m_Outline, existResultset);

                AddAttribute(m_Outline, existResultset, "value", sortValue);
                AddAttribute(m_Outline, existResultset, "pageNumber", this.GetCurrentPageString());
                // Reuses the id last issued by SortId instead of consuming a new one.
                AddAttribute(m_Outline, existResultset, "id", this.m_SortId.ToString(ci));
                rows.AppendChild(existResultset);
            }

            return existResultset;
        }

        /// <summary>
        /// This writes out the "Ocr" database information.  The parameters themselves
        /// can't tell us what type of OCR we are dealing with, however the search result
        /// object can.
        /// </summary>
        /// <param name="xmlTextWriter">The output stream which gets sent to the user.</param>
        /// <param name="sortValue">Sort information, ensure the information is sorted as an EDoc.</param>
        /// <param name="documentName">Which document is being manipulated / written.</param>
        /// <param name="srWriter">Am ocr document writer object, Ocr knows which type it is.</param>
        /// <param name="hitCount">Number of hits</param>
        /// <param name="absolutePosition">
        /// Meta tag which tells the underlying XSLT to insert the element
        /// at the top of the database information, or at the last document
        /// in the database information (kind of a hack, but works).
        /// </param>
        public void AddOcr(XmlTextWriter xmlTextWriter, string sortValue, string documentName, ISearchResultsWriter srWriter, int hitCount, int absolutePosition) 
        {
            SearchResultsWriterSortType sortType = srWriter.SearchResultsWriterSortType;

            XmlElement sortElement = null;
            // Here is the crux of the database Sort By Enum.  We are only interested
            // in whether there are results.  The XSLT takes care of all the rest.
            bool tranOnLineExp = (sortType == SearchResultsWriterSortType.enLine);
            // OCR results go under OcrBase/Sort/Ocr when the sort type is Line, or when it is None
            // and no Core or document-collection database was listed. Otherwise they go under
            // Databases/Rows/Sort/Ocr.
            bool tranOnLineNoExp = (sortType == SearchResultsWriterSortType.enNone && dbElementWritten == false);

            bool ocrDoc = (tranOnLineExp ||
                tranOnLineNoExp);
            
            if (ocrDoc) {
                sortElement = this.AddOcrOcr(sortValue, documentName, srWriter);
            }
            else {
                sortElement = this.AddOcrDatabase(sortValue, documentName, srWriter, absolutePosition);
            }

            // Counts go on the parent of the returned element.
            this.IncrementHitsAndExcerpts(hitCount, xmlTextWriter, sortElement);
            // allows for multiple search hits
            this.AddHitAndExcerptCount(hitCount, m_Outline, sortElement.ParentNode as XmlElement);
        }

        /// <summary>
        /// Adds the basic information into the document.  In this case the ocrElement is just
        /// a container object for all of the matches within this particular document.
        /// </summary>
        /// <param name="sortValue">User specified sort, in this case the sort value needs to be something rather unique.</param>
        /// <param name="documentName">Name of the document is the only real reason we have this object.</param>
        /// <param name="srWriter">
        /// The search never which contain the information about which page of the which object
        /// is currently being manipulated.
        /// </param>
        /// <returns>A newly created and constructed ocr Element is returned, ready for attribute injection and the rest of the search data.</returns>
        private XmlElement AddOcrOcr(string sortValue, string documentName, ISearchResultsWriter srWriter) 
        {
            // Sort groups under OcrBase are keyed by document name rather than sort value. The Ocr
            // child carries the sort value as its id.
            string xpathEncodedValue = XPathEncodeAttribute(documentName);
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);

            //Is there a ocr document that exists with this sort value?
            string xpath = "//*/OcrBase/Sort[@value=" + xpathEncodedValue + "]";
            if (dbElementWritten == false) {
                xpath = xpath + "/Ocr";
            }

            XmlElement ocrElement = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

            // Is there an ocr document
            if (ocrElement == null) {
                // no sort, is there a database element
                xpath = "//*/OcrBase/Sort[@value=" + xpathEncodedValue + "]";
                XmlElement existResultset = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

                // is there an element for the sort value?
                if (existResultset == null) {
                    CultureInfo ci = CultureFormatProvider.Instance().Culture;
                    xpath = "//*/OcrBase";
                    XmlElement ocrBase = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
                    if (ocrBase == null) {
                        ocrBase = CreateElement(m_Outline, "OcrBase");
                        m_Outline.DocumentElement.AppendChild(ocrBase);
                    }
                    existResultset = CreateElement(m_Outline, "Sort");
                    this.AddNodeCount(m_Outline, existResultset);
                    AddAttribute(m_Outline, existResultset, "value", documentName);
                    AddAttribute(m_Outline, existResultset, "pageNumber", this.GetCurrentPageString());
                    AddAttribute(m_Outline, existResultset, "id", this.m_SortId.ToString(ci));
                    ocrBase.AppendChild(existResultset);
                }

                // Finally create the Ocr element that we will stick all the text into
                ocrElement = CreateElement(m_Outline, "Ocr");
                AddAttribute(m_Outline, ocrElement, "id", sortValue);
                AddAttribute(m_Outline, ocrElement, "title", documentName);
                existResultset.AppendChild(ocrElement);
            }

            return ocrElement;
        }

        /// <summary>
        /// Appends the OcrBase information when the user has specified NO sort values;
        /// basically indicates that every document is to be listed independantly
        /// which is antiquated in it's present implementation.
        /// </summary>
        /// <param name="sortValue">The user specified sort value.</param>
        /// <param name="documentName">Name of the document, being the internal version of the filename.</param>
        /// <param name="srWriter">The search results writer (maintains state).</param>
        /// <param name="absPosition">Absolute position is used to map the document to the end of the node, or the beginning of the node (used to be "Core" the function signature has not been updated).</param>
        /// <returns>The reference to the created element.</returns>
        private XmlElement AddOcrDatabase(string sortValue, string documentName, ISearchResultsWriter srWriter, int absPosition) 
        {
            CultureInfo ci = CultureFormatProvider.Instance().Culture;
            string xpathEncodedSortValue = XPathEncodeAttribute(sortValue);
            string xpathEncodedDocumentName = XPathEncodeAttribute(documentName);
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);

            //Does there already exist an ocr node for this document?
            //(this sort happens as "314_FIL") (which allows us to display multiple hits
            //in ONE Ocr Node
            string xpath = "//*/Databases/Rows/Sort[@value=" + xpathEncodedSortValue + "]/Ocr[@id=" + xpathEncodedDocumentName + "]";
            // One Ocr element per sort value and document, so repeated hits in one document add to
            // a single element.
            XmlElement ocrElement = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

            // If none exists then create the base information
            if (ocrElement == null) {
                xpath = "//*/Databases/Rows/Sort[@value=" + xpathEncodedSortValue + "]";
                XmlElement existResultset = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

                //needs to start with documents (we write backwards so that the start, correct ordering is rendered).
                if (existResultset == null) {
                    // no sort, is there a database element
                    xpath = "//*/Databases/Rows";
                    XmlElement rows = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
                    if (rows == null) {
                        xpath = "//*/Databases";
                        XmlElement database = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
                        if (database == null) {
                            database = CreateElement(m_Outline, "Databases");
                            m_Outline.DocumentElement.AppendChild(database);
                        }
                        rows = CreateElement(m_Outline, "Rows");
                        database.AppendChild(rows);
                    }
                    // Unlike the other Sort builders, this Sort gets no nodeCount; the Ocr element
                    // below carries it.
                    existResultset = CreateElement(m_Outline, "Sort");
                    AddAttribute(m_Outline, existResultset, "value", sortValue);
                    AddAttribute(m_Outline, existResultset, "pageNumber", this.GetCurrentPageString());
                    AddAttribute(m_Outline, existResultset, "id", this.m_SortId.ToString(ci));
                    rows.AppendChild(existResultset);
                }

                // AbsolutePosition 1 means stick it at the beginning of the Sort element
                ocrElement = CreateElement(m_Outline, "Ocr");
                this.AddNodeCount(m_Outline, ocrElement);
                AddAttribute(m_Outline, ocrElement, "title", documentName);
                AddAttribute(m_Outline, ocrElement, "pageNumber", this.GetCurrentPageString());
                AddAttribute(m_Outline, ocrElement, "id", documentName);
                AddAttribute(m_Outline, ocrElement, "absolutePosition", absPosition.ToString(ci));
                existResultset.AppendChild(ocrElement);
            }
            return ocrElement;	
        }

        /// <summary>
        /// This appends to the OUTLINE document, not the generated XML to go to the user document.
        /// </summary>
        /// <param name="xmlTextWriter">The stream where all the node information will go.</param>
        /// <param name="sortValue">The information presented to the user for grouping the transcripts by.</param>
        /// <param name="documentName">Name of the transcript being written.</param>
        /// <param name="isNote">Whether this transcript has an associated note.</param>
        /// <param name="srWriter">The search results writer object we need to pass values into.</param>
        /// <param name="hitCount">The number of pages the search result hit.</param>
        public void AddTranscript(System.Xml.XmlTextWriter xmlTextWriter, string sortValue, string documentName,
            bool isNote, ISearchResultsWriter srWriter, int hitCount) 
        {
            SearchResultsWriterSortType sortType = srWriter.SearchResultsWriterSortType;

            XmlElement sortElement = null;
            // Plain transcripts, and notes sorted by Line or None, are grouped per document under
            // Transcripts. Other notes go into the shared Databases/Rows/Sort for their sort
            // value. In both cases the counts land on the Sort group.
            bool noExploding = (isNote == false || sortType == SearchResultsWriterSortType.enNone || sortType == SearchResultsWriterSortType.enLine);
            if (noExploding) {
                //sortValue = File for example
                sortElement = this.AddTranscriptTranscript(sortValue, documentName, srWriter);
                this.IncrementHitsAndExcerpts(hitCount, xmlTextWriter, sortElement);
                // allows for multiple search hits
                this.AddHitAndExcerptCount(hitCount, m_Outline, sortElement.ParentNode as XmlElement);
            }
            else {
                sortElement = this.AddTranscriptDatabase(sortValue, documentName, srWriter);
                this.IncrementHitsAndExcerpts(hitCount, xmlTextWriter, sortElement);
                // allows for multiple search hits
                this.AddHitAndExcerptCount(hitCount, m_Outline, sortElement);
            }
        }

        /// <summary>
        /// This writes out the Transcript Stub information to the outline object.
        /// </summary>
        /// <param name="sortValue">The User Sort Value argument passed in from the GUI.</param>
        /// <param name="documentName">The name of the transcript being passed in.</param>
        /// <param name="srWriter">Search Results Writer, contains the state information about how far the search has gotten for this iteration.</param>
        private XmlElement AddTranscriptTranscript(string sortValue, string documentName, ISearchResultsWriter srWriter) 
        {
            // The Sort is keyed by document name, and the Transcript child carries the sort value
            // as its id.
            string xpathEncodedDocumentName = XPathEncodeAttribute(documentName);
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);

            //Does there already exist a transcript node for this document?
            string xpath = "//*/Transcripts/Sort[@value=" + xpathEncodedDocumentName + "]/Transcript";
            XmlElement tranElement = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
            if (tranElement == null) {
                xpath = "//*/Transcripts/Sort[@value=" + xpathEncodedDocumentName + "]";
                XmlElement existResultset = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
                //needs to start with documents (we write backwards so that the start, correct ordering is rendered).
                if (existResultset == null) {
                    CultureInfo ci = CultureFormatProvider.Instance().Culture;
                    xpath = "//*/Transcripts";
                    XmlElement transcripts = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
                    if (transcripts == null) {
                        transcripts = CreateElement(m_Outline, "Transcripts");
                        m_Outline.DocumentElement.AppendChild(transcripts);
                    }
                    existResultset = CreateElement(m_Outline, "Sort");
                    this.AddNodeCount(m_Outline, existResultset);
                    AddAttribute(m_Outline, existResultset, "value", documentName);
                    AddAttribute(m_Outline, existResultset, "pageNumber", this.GetCurrentPageString());
                    AddAttribute(m_Outline, existResultset, "id", this.m_SortId.ToString(ci));
                    transcripts.AppendChild(existResultset);
                }

                tranElement = CreateElement(m_Outline, "Transcript");
                AddAttribute(m_Outline, tranElement, "id", sortValue);
                AddAttribute(m_Outline, tranElement, "title", documentName);
                existResultset.AppendChild(tranElement);
            }
            return tranElement;
        }

        /// <summary>
        /// This writes out the Transcript Stub information to the outline object.
        /// </summary>
        /// <param name="sortValue">The User Sort Value argument passed in from the GUI.</param>
        /// <param name="documentName">The name of the transcript being passed in.</param>
        /// <param name="srWriter">Search Results Writer, contains the state information about how far the search has gotten for this iteration.</param>
        private XmlElement AddTranscriptDatabase(string sortValue, string documentName, ISearchResultsWriter srWriter) 
        {
            string xpathEncodedSortValue = XPathEncodeAttribute(sortValue);
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);

            //Does there already exist a sort node for this sort value?
            string xpath = "//*/Databases/Rows/Sort[@value=" + xpathEncodedSortValue + "]";
            XmlElement existResultset = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;

            if (existResultset == null) {
                xpath = "//*/Databases/Rows";
                XmlElement rows = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
                if (rows == null) {
                    xpath = "//*/Databases";
                    XmlElement database = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
                    if (database == null) {
                        database = CreateElement(m_Outline, "Databases");
                        m_Outline.DocumentElement.AppendChild(database);
                    }
                    rows = CreateElement(m_Outline, "Rows");
                    database.AppendChild(rows);
                }
                CultureInfo ci = CultureFormatProvider.Instance().Culture;
                existResultset = CreateElement(m_Outline, "Sort");
                this.AddNodeCount(m_Outline, existResultset);
                AddAttribute(m_Outline, existResultset, "value", sortValue);
                AddAttribute(m_Outline, existResultset, "pageNumber", this.GetCurrentPageString());
                AddAttribute(m_Outline, existResultset, "id", this.m_SortId.ToString(ci));
                rows.AppendChild(existResultset);
            }

            return existResultset;
        }

        /// <summary>
        /// Appends rows to lightweight independant table results
        /// </summary>
        /// <param name="xmlTextWriter">The stream where all of the data goes.</param>
        /// <param name="sortValue">The information presented to the user for grouping the transcripts by.</param>
        /// <param name="maxRowsHit">If the "Max Rows Hit" exists</param>
        /// <param name="recordSetId">The recordset Id.</param>
        public void AddDatabaseRow(XmlTextWriter xmlTextWriter, string sortValue,
            bool maxRowsHit, string recordSetId) 
        {

            // Each row counts as one excerpt with one hit.
            string xpathEncodedSortValue = XPathEncodeAttribute(sortValue);
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);

            string xpath = "//*/Databases";
            XmlElement prevdb;
            // maxRowsHit marks the first Databases element with maxRowsHit="1".
            if (maxRowsHit == true) {
                prevdb = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;
                if (prevdb != null) {
                    AddAttribute(m_Outline, prevdb, 
                                "maxRowsHit", "1");
                }
            }

            //Does there already exist a sort node for this sort value?
            xpath = "//*/Rows/Sort[@value=" + xpathEncodedSortValue + "]";
            // Matches a Sort under any Rows element, not only under Databases/Rows.
            XmlElement existResultset = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

            if (existResultset == null) {
                xpath = "//*/Databases/Rows";
                XmlNode rows = m_Outline.SelectSingleNode(xpath, namespaceManager);

                if (rows == null) {
                    xpath = "//*/Databases";
                    XmlNode accessors = m_Outline.SelectSingleNode(xpath, namespaceManager);
                    // Rows can be created only under an existing Databases element, made by
                    // AddFieldsElement or another Add* method. A row that arrives before one
                    // exists throws.
                    if (accessors != null) {
                        rows = CreateElement(m_Outline, "Rows");

                        // display is "1" when a sort field is set and "0" when there is none.
                        string truncDisplay = this.m_SortField != SearchSortFieldEnum.enNone ? "1" : "0";

                        AddAttribute(m_Outline, (XmlElement)rows, "display", truncDisplay);
                        accessors.AppendChild(rows);
                    }
                    else {
                        throw new Exception("Adding row without adding fields first.");
                    }
                }

                existResultset = CreateElement(m_Outline, "Sort");
                this.AddNodeCount(m_Outline, existResultset);
                rows.AppendChild(existResultset);

                CultureInfo ci = CultureFormatProvider.Instance().Culture;
                AddAttribute(m_Outline, existResultset, "value", sortValue);
                AddAttribute(m_Outline, existResultset, "pageNumber", this.GetCurrentPageString());
                AddAttribute(m_Outline, existResultset, "id", this.m_SortId.ToString(ci));
            }

            this.IncrementHitsAndExcerpts(1, xmlTextWriter, existResultset);
            // allows for multiple search hits
            this.AddHitAndExcerptCount(1, m_Outline, existResultset);
        }

        /// <summary>
        /// Adds the current starting node count to the element.
        /// </summary>
        /// <param name="theDocument">The document that owns the element.</param>
        /// <param name="theElement">The element that receives the node count.</param>
        private void AddNodeCount(XmlDocument theDocument, XmlElement theElement) 
        {
            CultureInfo ci = CultureFormatProvider.Instance().Culture;
            // Uses the value from the last BeginExcerpt call, so that call must come first for the
            // current excerpt.
            AddAttribute(theDocument, theElement, "nodeCount", m_StartingNodeCount.ToString(ci));
        }

        /// <summary>
        /// This method generically adds a hit excerpt count for the sort elements passed in
        /// </summary>
        /// <param name="theHitCount">The number of hits encountered for this document.</param>
        /// <param name="theDocument">The document on which to make the append.</param>
        /// <param name="theElement">The element to append the count node to.</param>
        private void AddHitAndExcerptCount(int theHitCount, XmlDocument theDocument, XmlElement theElement) 
        {
            CultureInfo ci = CultureFormatProvider.Instance().Culture;
            // Each call adds one excerpt and theHitCount hits. Example: excerptCount "2" and
            // hitCount "5", called with 3, become "3" and "8". With no attributes yet they become
            // "1" and "3". A non-numeric value throws FormatException.
            int newExcerptCount = 1;
            XmlAttribute xmlattrib = theElement.Attributes.GetNamedItem("excerptCount") as XmlAttribute;
            if (xmlattrib != null) {
                newExcerptCount = System.Convert.ToInt32(xmlattrib.Value, ci) + 1;
            }
            xmlattrib = AddAttribute(theDocument, theElement,
                                "excerptCount", newExcerptCount.ToString(ci));
            int newHitCount = theHitCount;
            xmlattrib = theElement.Attributes.GetNamedItem("hitCount") as XmlAttribute;
            if (xmlattrib != null) {
                newHitCount = System.Convert.ToInt32(xmlattrib.Value, ci) + theHitCount;
            }

            xmlattrib = AddAttribute(theDocument, theElement, "hitCount", newHitCount.ToString(ci));
        }

        /// <summary>
        /// Appends the lightweight originating document information for
        /// eventual searching by the user.
        /// 
        /// This method may seem simple, however it is incredibly important.
        /// This changes the output of one database set up (as defined by XSLT + GUI),
        /// so that instead of expanding results, we can navigate, link and view
        /// independant sets of data.
        /// </summary>
        /// <param name="dataSource">
        /// This object is presumed to be one of Ocr or EDoc, therefore it
        /// has the functionality we need to access the expected names.
        /// </param>
        /// <param name="fieldsString">
        /// These fields will be accessed or used to display headers
        /// at a later point in time.
        /// </param>
        /// <returns>Appends the data into the internal xml structure, no return.</returns>
        public void AddFieldsElement (IDataSource dataSource, string fieldsString) {
            // Keeps one Recordset per record set id under Databases. Its Fields are set once from
            // fieldsString, which must be well-formed XML content, and later calls for the same id
            // change nothing.
            string tableName = dataSource.TableName;
            int recordSetId = dataSource.RecordSetId;
            IQueryable searchableObject = dataSource as IQueryable;
            string queryableTypeName = string.Empty;
            
            if (searchableObject != null) {
                // queryableType stays empty when the source is not an IQueryable.
                queryableTypeName = Enum.GetName(typeof(QueryableType), searchableObject.GetQueryableType());
            }

            // the user enterable name of the field
            string titleName = dataSource.GetTitleName();

            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);

            //Does there already exist a Databases node?
            string xpath = "//*/Databases";
            XmlElement database = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

            if (database == null) {
                database = CreateElement(m_Outline, "Databases");
                m_Outline.DocumentElement.AppendChild(database);
            }

            //Is there already a recordset for this sort field value and doc set?
            CultureInfo ci = CultureFormatProvider.Instance().Culture;
            xpath = xpath + "/Recordset[@recordSetID=\"" + recordSetId.ToString(ci) + "\"]";
            XmlElement recordset = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

            if (recordset == null) {
                recordset = CreateElement(m_Outline, "Recordset");

                AddAttribute(m_Outline, recordset, "recordSetID", recordSetId.ToString(ci));
                AddAttribute(m_Outline, recordset, "table", tableName);

                string truncDisplay = this.m_SortField != SearchSortFieldEnum.enNone ? "1" : "0";

                AddAttribute(m_Outline, recordset, "display", truncDisplay);
                AddAttribute(m_Outline, recordset, "queryableType", queryableTypeName);
                AddAttribute(m_Outline, recordset, "title", titleName);
                database.AppendChild(recordset);
            }

            // Ok, we can write in the fields!
            xpath = xpath + "/Fields";
            XmlElement fields = m_Outline.SelectSingleNode(xpath,namespaceManager) as XmlElement;
	
            if (fields == null) {
                fields = CreateElement (m_Outline, "Fields");

                fields.InnerXml = fieldsString;

                recordset.AppendChild (fields);
            }
        }
        /// <summary>
        /// Manages the results written out to the file, 
        /// as well as the page updates and results counts.
        /// </summary>
        /// <param name="xmlTextWriter">Our response XML object.</param>
        /// <param name="sortElement">The elments we want to update with our totals.</param>
        private void IncrementHitsAndExcerpts(int hitCount, XmlTextWriter xmlTextWriter, XmlElement sortElement) 
        {
            // Counts one excerpt and its hits, and opens a new page when the excerpt no longer
            // fits on the current one. Example with ExcerptsPerPage 10: excerpts 1 to 10 leave
            // NumberOfPages at 0. The 11th resets the in-page count to 1, sets NumberOfPages to 1
            // and adds the marker for page 2. The 21st adds page 3. WorkerThread adds one more
            // page at the end, so 25 excerpts give NumberOfPages 3.
            m_TotalNumberOfExcerpts = m_TotalNumberOfExcerpts + 1;
            m_TotalNumberOfHits = m_TotalNumberOfHits + hitCount;
            m_NumberOfExcerpts = m_NumberOfExcerpts + 1;

            if (m_NumberOfExcerpts == m_ExcerptsPerPage + 1) {
                // Pages derived from XmlDocument are _modified_ it auto-updates the
                // page spitted out.  This means that we need the stats building in
                // terms of the Core documents BEFORE they are spit out.
                CultureInfo ci = CultureFormatProvider.Instance().Culture;
                m_NumberOfExcerpts = 1;
                m_NumberOfPages = m_NumberOfPages + 1;
                System.Xml.XmlElement newpage = CreateElement(m_Outline, "page");
                // The marker names the page that begins with this excerpt, one past the page count
                // just raised.
                int added = m_NumberOfPages + 1;
                AddAttribute(m_Outline, newpage, "pageNumber", added.ToString(ci));

                WBXmlTextWriter wbWriter = xmlTextWriter as WBXmlTextWriter;
                if (wbWriter != null) {
                    // nodeCount is the element count BeginExcerpt recorded before this excerpt was
                    // written, which is where the new page starts in the file. GetSearchResultPage
                    // parses it from every marker.
                    int currentCount = m_StartingNodeCount;
                    AddAttribute(m_Outline, newpage, "nodeCount", currentCount.ToString(ci));
                }
                // The marker goes under the Sort group that holds the page's first excerpt, and
                // GetSearchResultPage rebuilds the page from that element's ancestors.
                sortElement.AppendChild(newpage);
                UpdateTotalHitsAndExcerptsCount();
                // Releases WaitForFirstPage, because page 1 is complete once an excerpt overflows
                // it. The root totals are refreshed only at these boundaries and when the search
                // ends.
                m_FirstPageEvent.Set();
            }
        }

        /// <summary>
        /// This method updates the number of hits and excerpts for a 
        /// given result; primarily because the Outline/Page Generators are
        /// at different phases (search results, versus html document).
        /// </summary>
        private void UpdateTotalHitsAndExcerptsCount() 
        {
            // Writes the running totals onto the root. It is called at each page boundary and once
            // at the end, so between boundaries the root lags the real counts.
            System.Xml.XmlNamespaceManager namespaceManager = this.CreateNamespaceManager(m_Outline);
            string xpath = "//SearchResult";
            XmlElement outlineTop = m_Outline.SelectSingleNode(xpath, namespaceManager) as XmlElement;

            if (outlineTop != null) {
                CultureInfo ci = CultureFormatProvider.Instance().Culture;
                AddAttribute(m_Outline, outlineTop, "hitCount", m_TotalNumberOfHits.ToString(ci));
                AddAttribute(m_Outline, outlineTop, "excerptCount", m_TotalNumberOfExcerpts.ToString(ci));
            }
        }

        /// <summary>
        /// Obtains the current page.  Stateful.
        /// </summary>
        /// <returns></returns>
        private string GetCurrentPageString() 
        {
            // Gives the page number for an element about to receive the next excerpt; callers use
            // it before IncrementHitsAndExcerpts counts that excerpt. Example with ExcerptsPerPage
            // 10 and NumberOfPages 0: after 4 excerpts it returns "1". After 10 excerpts the next
            // one will open page 2, so it returns "2".
            string pagenumber;
            CultureInfo ci = CultureFormatProvider.Instance().Culture;
            if (m_NumberOfExcerpts != 0 && m_NumberOfExcerpts == m_ExcerptsPerPage) {
                int pnum = m_NumberOfPages + 2;
                pagenumber = pnum.ToString(ci);
            }
            else {
                int pnum = m_NumberOfPages + 1;
                pagenumber = pnum.ToString(ci);
            }
            return (pagenumber);
        }

        /// <summary>
        /// This method decides what exactly constitutes an excerpt.  The focus 
        /// is on the outer edge of all the "tags" off of the main "Sort" node.  In essence
        /// this is the tags like Core, Document and so on.
        /// </summary>
        /// <param name="nodeName">Name of the node, currently knows "Row", "Excerpt", and "Note".</param>
        /// <returns>Whether this was one of the three nodes we care about.</returns>
        private bool IsExcerpt(string nodeName) 
        {
            // These are the names GetSearchResultPage counts toward ExcerptsPerPage. Matching is
            // case-sensitive.
            switch(nodeName) {
                case "Row":
                case "Excerpt":
                case "Note":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This method decides whether a node contains any information that needs
        /// to be brought along in an XmlReader. The focus is on the outer _leaf_ of
        /// all the "tags" off of the other edge from a Sort node...again because
        /// its thinking about XmlReader and XmlTextReader usage, which is a streaming
        /// type of XML scheme.
        /// </summary>
        /// <param name="nodeName">The name of the node to test.</param>
        /// <returns>Whether the node has an InnerXml and therefore needs handling.</returns>
        private bool HasInnerXml(string nodeName) 
        {
            // Matching is case-sensitive, which is why both "value" and "Value" are listed. The
            // content of these elements is copied whole with ReadInnerXml instead of node by node.
            switch(nodeName) {
                case "Text":
                case "value":
                case "Value":
                case "Line":
                case "From":
                case "Sent":
                case "To":
                case "Cc":
                case "Bcc":
                case "Subject":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Performs deep copies of xmlnodes.  Allows for the construction of new
        /// documents based only on the node information.
        /// </summary>
        /// <param name="document">The destination document.</param>
        /// <param name="source">
        /// Rather than deep dive code dealing with XmlElement with
        /// specific navigation that I neither understand nor have been able to determine
        /// why "insert element after" doesn't work this allows for building up the documents.
        /// </param>
        /// <returns></returns>
        private XmlElement CopyNode(XmlDocument document, XmlElement source) 
        {
            // Copies the element and its attributes only, and callers add the children. Attribute
            // values pass through HtmlDecode, so a value holding the text "&amp;" is copied as
            // "&".
            XmlElement newElement = document.CreateNode(source.NodeType, source.Name, source.NamespaceURI) as XmlElement;

            if (source.Attributes != null) {
                int attrlength = source.Attributes.Count;
                for(int i = 0;i < attrlength;i++) {
                    XmlAttribute srcAttribute = source.Attributes.Item(i) as XmlAttribute;
                    string prelink = System.Web.HttpUtility.HtmlDecode(srcAttribute.Value);
                    this.AddAttribute(document, newElement, srcAttribute.Name, prelink, srcAttribute.LocalName,
                        srcAttribute.NamespaceURI);
                }	
            }

            if (newElement.NodeType != XmlNodeType.Element) {
                newElement.Value = source.Value;
            }

            return newElement;
        }

        /// <summary>
        /// Per the name, this generates a lightweight "document" in memory.  What it
        /// does is that it copies all the nodes from the main outline document tree
        /// into the search result.  Realize this is done because it is more readily paginated
        /// than a set of arrays.....one can argue that a full blown DataView/DataSet would be 
        /// possile as well, but then that comes out to seem like overkill.  Another possible
        /// improvement here is to consider DataViewGrid at this point 
        /// (this entire section of code was created eons prior to that gridview coming about).
        /// </summary>
        /// <param name="startingPoint">Root element of the document we wish to copy.</param>
        /// <param name="document">The blank document onto which, for each recursion pass, we copy another node.</param>
        /// <returns></returns>
        private XmlElement GenerateDocument(XmlElement startingPoint, XmlDocument document) 
        {
            XmlElement createdElement;
            // Recurses up to the element whose parent is the document, then copies back down. The
            // result is the bare chain from the root to startingPoint, with attributes and no
            // siblings.
            if (startingPoint.ParentNode.NodeType == XmlNodeType.Document) {
                createdElement = CopyNode(document, startingPoint);
                document.AppendChild(createdElement);
                return createdElement;
            }
            XmlElement parentNode = GenerateDocument(startingPoint.ParentNode as XmlElement, document);
            createdElement = CopyNode(document, startingPoint);
            parentNode.AppendChild(createdElement);
            return createdElement;
        }

        private void AddRequiredChildren(XmlDocument xmlPage) {
            System.Xml.XmlNamespaceManager pageNameSpaceManager = this.CreateNamespaceManager(xmlPage);
            System.Xml.XmlNamespaceManager outlineNameSpaceManager = this.CreateNamespaceManager(m_Outline);


            string xpath = "//*/Recordset";
            XmlNodeList recordSetList = this.m_Outline.SelectNodes(xpath,outlineNameSpaceManager);

            if (recordSetList != null) {

                // If no elements present in the recordset, skip processing
                int recordSetLength = recordSetList.Count;
                if (recordSetLength > 0) {

                    // All Recordset elements are taken to share the parent of the first one. The
                    // page's first element with that parent's name receives copies with attributes
                    // and inner XML, and nothing is copied when the page has no such element.
                    XmlNode recordSetElement = recordSetList[0];

                    // Check if the insert node: <Databases> element exists in this page
                    XmlNode insertParent = recordSetElement.ParentNode;
                    xpath = "//*/" + insertParent.Name;
                    XmlNode pageDatabaseElement = xmlPage.SelectSingleNode(xpath, pageNameSpaceManager);
                
                    // If insert element exists, go ahead with the copy
                    if(pageDatabaseElement != null) {

                        for(int i = 0; i < recordSetLength ; i++) {

                            recordSetElement = recordSetList[i];
                            XmlElement copyElement = recordSetElement as XmlElement;

                            XmlElement destElement = this.CopyNode(xmlPage, copyElement);

                            // Need to also copy the InnerXML to the copied node
                            destElement.InnerXml = copyElement.InnerXml;	

                            //Append the copied node to the new page
                            pageDatabaseElement.AppendChild(destElement);
                        }
                    }
                }
            }
        }

        public void AddAlertMessage(string messageForUser) {
            // Locked so that adds cannot interleave with the copy and clear in GetMessages.
            lock(m_AlertMessages) {
                m_AlertMessages.Add(messageForUser);
            }
        }

        public StringCollection GetMessages(bool remove) {
            // Returns a copy taken under the lock. With remove set, the list is cleared inside the
            // same lock, so no message added meanwhile is lost or returned twice.
            StringCollection messages = new StringCollection();
            lock(m_AlertMessages) {
                foreach(string message in m_AlertMessages) {
                    messages.Add(message);
                }
                if (remove) {
                    m_AlertMessages.Clear();
                }
            }
            return messages;
        }
    }
}
