/*
 * Wraps a case's core document database as a queryable data source that runs quick searches and
 * streams the hits as XML search results. Each constructor hands off to Initialize, which picks
 * the database by name and resolves the form and table to search. TableName then feeds every query
 * handler built here. Query builds a WebQueryHandler from the request text, adds hot-fact filters
 * and sorts from the case search settings, executes it and keeps the record set. Writers must call
 * WriteSearchResultsStartElement first, because it creates the XML generator that the
 * current-element, end-element and sort-value members rely on.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Xml;
using SLTMain;
using VELRONOR;
using Midania.Xml;
using Midania.Session;


namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for Core.
	/// </summary>
	public class CoreDatabase : TypedRecordSetDataSource, IQueryable, ISearchResultsWriter
	{

		//
		//  Constructors
		//

		public CoreDatabase( CaseInformation caseInfo ) : base()
		{
			// This constructor leaves m_Session null, so Initialize names the database core
			// whether or not the core feature is installed.
			this.Initialize( caseInfo, true );
		}

		public CoreDatabase (CaseInformation caseInfo, SessionInfo session) : base ()
		{
			// The session text is stored before Initialize runs, because Initialize checks it to
			// choose between the core and Note databases.
			m_Session = session.ToString();
			this.Initialize (caseInfo, true);
		}

		public CoreDatabase( CaseInformation caseInfo, bool bFindTableAndForm ) : base()
		{
			// Passing false skips the form and table lookup, so Initialize leaves FormName and
			// TableName untouched.
			this.Initialize( caseInfo, bFindTableAndForm );
		}

		
		//
		//  Functions
		//
	
		private void Initialize( CaseInformation caseInfo, bool bFindTableAndForm )
		{
			m_CaseInfo = caseInfo;
			SetRecordSetCacheSize();

			Id = "core";
			BELDEVIK.DefaultPropertyBag propBag = new BELDEVIK.DefaultPropertyBagClass();
            ISLTPropertyBag pPropertyBag = propBag;
			IFeatures pFeatures = new FeaturesClass();
			// Only one combination differs: when the core feature is missing and a session was
			// supplied, the bag names the database Note and carries a dbpath from GetdbPath. Every
			// other combination names it core.
			if ( pFeatures.IsFeatureInstalled( FeatureEnum.enRelativityCore ) )
			{
				pPropertyBag.Write( "Name", "core" );
			}
			else if (!pFeatures.IsFeatureInstalled (FeatureEnum.enRelativityCore) && m_Session != null)
			{
				pPropertyBag.Write ("Name", "Note");
				String dbPath = this.GetdbPath (caseInfo);
				pPropertyBag.Write ("dbpath", dbPath);
			}
			else if( !pFeatures.IsFeatureInstalled( FeatureEnum.enRelativityCore ) )
			{
				pPropertyBag.Write( "Name", "core" );
			}

			// The property bag is the only input to GetDatabase here, so the Name and optional
			// dbpath written above decide which database backs this source.
			m_Database = m_CaseInfo.GetDatabase( pPropertyBag );
			
			m_DataSourceName = "Core";

			if ( bFindTableAndForm )
			{
				CoreFormTableFinder tableFormFinder = new CoreFormTableFinder( m_CaseInfo );

				string strFormName = tableFormFinder.GetFormName();
				string strTableName = tableFormFinder.GetTableName( strFormName );			
								
				this.FormName = strFormName;
				this.TableName = strTableName;

				// An empty table name from the finder falls back to the database's default table,
				// so queries still have a table to target.
				if ( strTableName.Length == 0 )
				{
					this.TableName = m_Database.DefaultTableName;
				}
			}
		}

		public override bool SetFieldValue( string field, string theValue )
		{
			// Reports every field write as refused and changes nothing.
			return false;
		}
		protected string SortColumn
		{
			get
			{
				return m_SortColumn;
			}
			set
			{
				m_SortColumn = value;
			}
		}

		protected SearchResultsRecordSetXmlGenerator QueryableXmlGenerator
		{
			get
			{
				return m_QueryableXmlGenerator;
			}
			set
			{
				m_QueryableXmlGenerator = value;
			}
		}

		protected bool FoundEOF
		{
			get
			{
				return m_FoundEOF;
			}
			set
			{
				m_FoundEOF = value;
			}
		}
		public int NoOfRecords
		{
			get
			{
				// Reads the count from the record set kept by the last Query call.
				return m_RecordSet.RecordCount; 
			}
		}


		private SLTDataWeb.WebQueryHandler SetupQueryHandler( QueryParameters qParams)
		{
			string tableName = this.TableName;			
			
			// Build the query parser
			SLTDataWeb.WebQueryHandler queryHandler = GetQueryHandler( 
				tableName, 
				BELDEVIK.UnknownColumnHandlingEnum.SUC_Discard,
				null,
				m_DefaultVirtualColumns );
								
			queryHandler.SetProperty( VELRONOR.QueryPropertyEnum.QP_UsePreviewString, true );			
			// SetWhere clears any earlier search tree and parses AnyText as the only where clause.
			// A text that parses to nothing leaves SearchRoot null, which Query and ValidQuery
			// treat as no search.
			queryHandler.SetWhere( qParams.AnyText );
			// The row cap is set after SetWhere, so it replaces any record limit AddWhere took
			// from the parsed clause; the final cap is MaximumRowsReturned.
			queryHandler.Query.MaxNumRecords = MaximumRowsReturned();
			
			return queryHandler;
		}

		/// <summary>
		/// Pass-through to the base GetQueryHandler that lets outside callers choose the table,
		/// unknown-column handling, discard list and virtual columns.
		/// </summary>
		public SLTDataWeb.WebQueryHandler GetQueryHandlerForNotes (string tableName, BELDEVIK.UnknownColumnHandlingEnum unknownColHandling,
			System.Collections.ArrayList discardTableDefColl, System.Collections.ArrayList virtualColumns)
		{
			return GetQueryHandler (tableName, unknownColHandling, discardTableDefColl, virtualColumns);
		}

		public string GetSortField( SearchSettings settings )
		{
			// Picks the column Query sorts by first. Canonical order uses the first name in the
			// database's space-separated sort list, or GetBegDocColumn when that list starts
			// empty. Any setting other than canonical, doc date or issues falls back to doc date.
			// Example: sort columns "BegDoc EndDoc" gives "BegDoc".
			switch( settings.SortField )
			{
				case SearchSortFieldEnum.enCanonical:
					string [] strBdColumnSet = m_Database.SortColumns( TableName ).Split (' ');
					if (strBdColumnSet.Length > 0 && strBdColumnSet[0].Length > 0)
						return strBdColumnSet[0];
					else
						return GetBegDocColumn();
				case SearchSortFieldEnum.enDocDate:
					return GetDocDateColumn();
				case SearchSortFieldEnum.enIssues:
					return GetIssuesColumn();
			}

			return GetDocDateColumn();
		}

		public virtual bool Query( CaseInformation caseInfo, SearchResultManager searchResultManager, QueryParameters qParams, 
			XmlTextWriter xmlTextWriter, SessionInfo session )
		{
        
			// True only when a search tree was built and at least one record came back; false
			// covers both an unparsable search and zero hits.
			bool bReturn = false;
			
			// Preserve the query for later export to Excel, if that is desired.
			CurrentQuery = qParams;


			SLTDataWeb.WebQueryHandler queryHandler = SetupQueryHandler(qParams);			
			// Returning here happens before the record set is touched, so the results of any
			// earlier query stay in place.
			if ( queryHandler.Query.SearchTree == null ||
				 queryHandler.Query.SearchTree.SearchRoot == null )
			{
				return false;
			}

			// When sorting it appears the order the functions are performed
			// is important - call order has been altered since it appears ordering is based
			// upon the order that the sort conditions are applied not the order sort function are executed				
			SearchSettings pSearchSettings = m_CaseInfo.SearchSettings();

			// Hot-fact filters are ANDed onto the parsed search only for tables that support hot
			// facts. Show-search requires at least one user to have hot-facted a record, and
			// show-mine requires the current user to have done so.
			if ( IsTableHotFactable() )
			{		
				VELRONOR.ISearchField pSearchField;
				BELDEVIK.DefaultHotFactSearchField searchField;
				switch(pSearchSettings.HotFacts)
				{
					case SearchHotFactsEnum.srchHFShowSearchHotFacts:
						searchField = new BELDEVIK.DefaultHotFactSearchFieldClass();
						searchField.SearchType = VELRONOR.HotFactSearchType.SHF_MinUsers;
						searchField.MinNumUsersHotfacting = 1;
						pSearchField = searchField;
						queryHandler.AddWhereField( pSearchField, VELRONOR.FilterConnectorEnum.SEFC_And );
						break;
					case SearchHotFactsEnum.srchHFShowMyHotFacts:
						searchField = new BELDEVIK.DefaultHotFactSearchFieldClass();
						searchField.SearchType = VELRONOR.HotFactSearchType.SHF_HotfactedByMe;                                                
						pSearchField = searchField;

						queryHandler.AddWhereField( pSearchField, VELRONOR.FilterConnectorEnum.SEFC_And );
						break;
					case SearchHotFactsEnum.HotFactNoFilter:
					default:
						break;
				}
				// The chosen hot-fact mode is copied onto the saved query parameters, so later
				// readers of CurrentQuery see the same filter.
				this.CurrentQuery.eHotFact = pSearchSettings.HotFacts;
			}

			string strColumn = string.Empty;
			switch( pSearchSettings.SortField )
			{
				case SearchSortFieldEnum.enCanonical:
					// Canonical order adds every non-empty name from the sort list ascending, in
					// list order, and ignores the configured sort order. Example: "BegDoc  Page"
					// splits into "BegDoc", "", "Page", giving ascending sorts on BegDoc then
					// Page, with strColumn set to BegDoc.
					string [] strBdColumnSet = m_Database.SortColumns( TableName ).Split(' ');
					if (strBdColumnSet.Length > 0 && strBdColumnSet[0].Length > 0)
					{
						strColumn = strBdColumnSet[0];
						foreach (string strEach in strBdColumnSet)
						{
							if (strEach.Length > 0)
							{
								queryHandler.AddSort(strEach, QueryParameters.DataSourceSortOrder.sortAscending);
							}
						}
					}
					else
					{
						strColumn = this.GetBegDocColumn();
						if( strColumn.Length  != 0 )
						{
							queryHandler.AddSort( strColumn, QueryParameters.DataSourceSortOrder.sortAscending );
						}
					}
					break;

				case SearchSortFieldEnum.enDocDate:
				default:
					// Doc date also serves any sort setting not listed, and honours the descending
					// setting like issues does.
					strColumn = this.GetDocDateColumn();
					if( strColumn.Length  != 0 )
					{
						if ( pSearchSettings.SortOrder == SearchSortOrderEnum.srchSortOrderDescending )
						{
							queryHandler.AddSort( strColumn, QueryParameters.DataSourceSortOrder.sortDescending );							
						}
						else
						{                                                        
							queryHandler.AddSort( strColumn, QueryParameters.DataSourceSortOrder.sortAscending );														
						}
					}
					break;

				case SearchSortFieldEnum.enIssues:
					strColumn = this.GetIssuesColumn();
					if( strColumn.Length  != 0 )
					{
						// For issues, the standard exploded setting uses the exploded sort orders;
						// any other setting sorts the column as a plain value.
						if ( pSearchSettings.SortExploded == SearchSortExplodedEnum.srchSortExplodedStandard )
						{
							if ( pSearchSettings.SortOrder == SearchSortOrderEnum.srchSortOrderDescending )
							{						
								queryHandler.AddSort( strColumn, QueryParameters.DataSourceSortOrder.sortExplodedDescending );						
							}
							else
							{						
								queryHandler.AddSort( strColumn, QueryParameters.DataSourceSortOrder.sortExplodedAscending );						
							}
						}
						else
						{
							if ( pSearchSettings.SortOrder == SearchSortOrderEnum.srchSortOrderDescending )
							{						
								queryHandler.AddSort( strColumn, QueryParameters.DataSourceSortOrder.sortDescending );						
							}
							else
							{						
								queryHandler.AddSort( strColumn, QueryParameters.DataSourceSortOrder.sortAscending );						
							}
						}
					}
					break;

			}
				
			// Be tolerant of configuration issues involving a sort null.
			if( strColumn.Length == 0 )
			{
				CultureInfo info = CultureFormatProvider.Instance().Culture;
				string strMsg = String.Format( info, "Could not determine sort field for {0}:{1}.  Results will not be sorted", "Core", pSearchSettings.SortField.ToString() );				
				searchResultManager.AddAlertMessage( strMsg );
			}

			
			// ensure prior query results are unloaded before another query is done
			m_RecordSet = null;
			// The field was cleared first so this object drops its reference to the previous
			// record set before the new query runs. The new set is also stored in the session
			// under RecordSet.
			m_RecordSet = queryHandler.Execute();	
			session["RecordSet"] = m_RecordSet;
			// Kept for the XML generator that WriteSearchResultsStartElement creates; it is null
			// if the handler's query is of another type.
			m_DefaultQuery = queryHandler.Query as BELDEVIK.DefaultQuery;			
	
			// A non-empty result is rewound to its first record so writing starts at the top.
			int nRecs = Count();
			if ( nRecs != 0 )
			{
				MoveFirst();			
				bReturn = true;
			}
			System.GC.Collect();
			return bReturn;
		}

		public virtual bool ValidQuery( QueryParameters qParams )
		{
			// Parses the text the same way Query does but never executes it; true means a search
			// tree with a root was produced.
			SLTDataWeb.WebQueryHandler queryHandler = SetupQueryHandler(qParams);			
			if ( queryHandler.Query.SearchTree == null ||
				queryHandler.Query.SearchTree.SearchRoot == null )
			{
				return false;
			}
			return true;
		}

		public virtual string  GetSearchResultsSortField( CaseInformation caseInfo)
		{
			// When sorting it appears the order the functions are performed
			// is important - call order has been altered since it appears ordering is based
			// upon the order that the sort conditions are applied not the order sort function are executed				
			SearchSettings pSearchSettings = m_CaseInfo.SearchSettings();

			string tableName = this.TableName;
			
			string results = string.Empty;
			string[] strBdColumnSet;
			switch( pSearchSettings.SortField )
			{
				case SearchSortFieldEnum.enCanonical:
					strBdColumnSet = m_Database.SortColumns( tableName ).Split(' ');
					if (strBdColumnSet.Length > 0 && strBdColumnSet[0].Length > 0)
						results = strBdColumnSet[0];
					else
						results = this.GetBegDocColumn();
					break;
				case SearchSortFieldEnum.enIssues:
					results = this.GetIssuesColumn();
					break;
				case SearchSortFieldEnum.enDocDate:
				default:
					results = this.GetDocDateColumn();
					break;
			}
			return results;
		}

		public virtual QueryableType GetQueryableType()
		{
			return QueryableType.enCoreDB;
		}

		public virtual void PrepareSearchResults()
		{}
		public virtual string GetCurrentSortValue()
		{
			// Delegates to the XML generator, so WriteSearchResultsStartElement must have created
			// one first.
			return m_QueryableXmlGenerator.GetCurrentSortValue();
		}

		public string LastSortValue
		{
			get
			{
				return m_QueryableXmlGenerator.LastSortValue;
			}
			set
			{
				m_QueryableXmlGenerator.LastSortValue = value;
			}
		}


		public virtual void WriteSearchResultsStartElement( SearchResultManager searchResultManager, 
			QueryParameters qParams, XmlTextWriter xmlTextWriter, string sortColumn )
		{
			// Each call creates a new generator for the current record set and writes the opening
			// elements. With no record set nothing is written, and the generator from any earlier
			// call remains.
			m_SortColumn = sortColumn;
			if( m_RecordSet != null )
			{
				SearchSettings pSearchSettings = m_CaseInfo.SearchSettings();		
				StringCollection viewedFields = GetViewedFields();							

                
				m_QueryableXmlGenerator = 
					new SearchResultsRecordSetXmlGenerator( m_CaseInfo, this, viewedFields, 
					m_DefaultQuery, m_SortColumn, pSearchSettings.SortField, pSearchSettings.SortOrder, pSearchSettings.SortExploded);

				m_QueryableXmlGenerator.GenerateRecordSetXmlStartElements( searchResultManager, xmlTextWriter, -1 );
			}
		}

		public virtual void WriteSearchResultsEndElement( XmlTextWriter xmlTextWriter )
		{
			// Closes the XML and rewinds the record set, leaving it ready to be read again from
			// the first record.
			m_QueryableXmlGenerator.GenerateRecordSetXmlEndElements( xmlTextWriter );
			MoveFirst();
		}

		public virtual void WriteSearchResultsCurrentElement( SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, 
            QueryParameters qParams, ref int excerptCount )
		{
			// Writes the record at the cursor; the generator reports through m_FoundEOF whether it
			// reached the end, which MoreExcerpts checks.
			m_QueryableXmlGenerator.AddCurrentRow( searchResultManager, xmlTextWriter, out m_FoundEOF, ref excerptCount );
		}


		public SearchResultsWriterSortType SearchResultsWriterSortType
		{
			get
			{
				return m_WriterSortType;
			}
			set
			{
				m_WriterSortType = value;
			}
		}

		public virtual object GetCurrentSearchResultsSortItem()
		{
			// Returns the current record's sort value in a form suited to its type. Dates come
			// back as a fuzzy date, text as a preview string, and multi-entry values as the
			// multi-entry object, or null if the value is not one. An unset sort column or a null
			// value gives an empty string, while integer and unknown types throw.
			if( m_SortColumn.Length != 0 )
			{
				if( m_RecordSet.get_IsFieldNull( m_SortColumn ) )
				{
					return string.Empty;
				}
			
				VELRONOR.IRecordSetField fld = m_RecordSet.Fields.get_ItemByVariant( m_SortColumn );
				string strFldName = fld.Name;

				switch( fld.Type )
				{
					case VELRONOR.FieldTypeEnum.SEFT_Date:
					{
						return m_RecordSet.GetFuzzyDate( strFldName );
					}

					case VELRONOR.FieldTypeEnum.SEFT_VariableLengthText:
					case VELRONOR.FieldTypeEnum.SEFT_FixedLengthText:
						return m_RecordSet.GetPreviewString( strFldName );

					case VELRONOR.FieldTypeEnum.SEFT_MultiEntry:
					{
						VELRONOR.IMultiEntry theMultiEntry = m_RecordSet.GetComplexValue( strFldName ) as VELRONOR.IMultiEntry;
						return theMultiEntry;
					}
					
					case VELRONOR.FieldTypeEnum.SEFT_Int32:
                    case VELRONOR.FieldTypeEnum.SEFT_Unknown:
					default:
		                throw new System.Exception( "Unhandled column type retrieving the Queryable sort item.");
				}

			}
			return string.Empty;
		}

		public virtual bool MoreExcerpts()
		{
			// Writing goes on until the record set is at EOF or the generator has signalled the
			// end.
			return !EOF() && !m_FoundEOF;
		}

		public virtual bool IsValidHit( QueryParameters qParams )
		{
			// Every hit is accepted; no extra filtering happens at this level.
			return true;
		}

		/// <summary>
		/// Resolves the case data folder and looks for the first *.se1 file whose name ends in
		/// NT.se1, ignoring case. If one is found it returns the folder joined with that file's
		/// name minus the extension; otherwise it returns the folder itself. Example: a folder
		/// holding CaseNT.se1 yields folder\CaseNT. A missing folder makes GetFiles throw.
		/// </summary>
		public String GetdbPath (CaseInformation caseInfo)
		{
			// Retrieve the case data path using the case info
			string path = BusinessLogicBase.GetCaseDataPath (caseInfo);

			BusinessLogicBase.ResolveCaseDirectoryPath (ref path);

			// Create a search filter
			string searchPattern = @"*.se1";

			// Create a DirectoryInfo object and read all the matching files
			DirectoryInfo dirInfo = new DirectoryInfo (path);
			FileInfo[] arrFileInfo = dirInfo.GetFiles (searchPattern);
			int totalFiles = arrFileInfo.Length;
			for (int nCount = 0; nCount != totalFiles; nCount++)
			{
				String file = arrFileInfo[nCount].ToString ();
				if (file.EndsWith ("NT.se1", StringComparison.OrdinalIgnoreCase))
				{
					file = Path.GetFileNameWithoutExtension (file);
					path = Path.Combine (path, file);
					break;
				}
			}

			return path;
		}

		/// <summary>
		/// Null until WriteSearchResultsStartElement creates one for a result write.
		/// </summary>
		private SearchResultsRecordSetXmlGenerator m_QueryableXmlGenerator;
		/// <summary>
		/// Set through AddCurrentRow when writing reaches the end of the rows.
		/// </summary>
		private bool m_FoundEOF;
		/// <summary>
		/// Non-null only when the object was built with a SessionInfo; Initialize uses it to pick
		/// the note database path.
		/// </summary>
		private string m_Session;
		private SearchResultsWriterSortType m_WriterSortType = Midania.BusinessLogic.SearchResultsWriterSortType.enNone;
		/// <summary>
		/// Set by WriteSearchResultsStartElement; while empty, no sort item is reported.
		/// </summary>
		private string m_SortColumn = string.Empty;

	}
}
