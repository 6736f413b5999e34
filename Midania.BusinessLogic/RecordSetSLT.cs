/*
 * Wraps a case-server document repository, looked up by name in the case's repository collection,
 * as an IDataSource backed by an ADO recordset. The static factory GetDocumentRepository picks the
 * concrete class from the repository type and its UDL provider. Query reads UDL settings
 * (credentials, sort, column list, search mode), builds a WHERE clause with the SLTSearch
 * translators, and fetches m_adors through one of two cBlazeSrvr classes chosen by an installed
 * feature. Navigation, field typing, value formatting and XML generation then all read that
 * recordset. Until Query produces one, m_adors is null and those methods return neutral values:
 * false, empty, zero, or true for BOF and EOF.
 */
using System;
using System.IO;
using System.Globalization;
using Midania.Utility;
using Midania.Session;
using BELDEVIK;
using ADODB;
using System.Collections.Specialized;
using System.Xml;
using Midania.Xml;
using SLTMain;
using System.Windows.Forms;
using VELRONOR;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// The case, UDL profile and repository object are fixed in the constructor, and every instance
	/// UDL lookup below passes m_UdlType, so one instance always reads the same UDL profile.
	/// </summary>
	public class DocumentRepository : IDataSource
	{
		/// <summary>
		/// Also the key passed to get_NamedItem in the constructor.
		/// </summary>
		private string			m_DatabaseId;	// DocumentRepository database ID number
		private string			m_Id;
		private int				m_recordSetID;
		protected SLTMain.DocumentRepository m_DocumentRepository;
		/// <summary>
		/// Cached viewed-field list: null means not yet built, and GetViewedFields fills it on
		/// first use while SetFields replaces it.
		/// </summary>
		private System.Collections.Specialized.StringCollection m_Fields;
		/// <summary>
		/// Stored at the start of Query, before the fetch, so it holds the last requested query
		/// even when that query threw.
		/// </summary>
		private QueryParameters	m_queryParameters;
		private CaseInformation	m_caseInfo;
		private int				m_ImagePage;
		/// <summary>
		/// Private, and assigned only in Query, so it is null until a query returns a recordset.
		/// </summary>
		private ADODB.Recordset m_adors;
		protected SLTMain.DocumentRepositoryUdlType m_UdlType;
		private SessionInfo		m_Session;
		private ApplicationInfo	m_Application;

		public int ImagePage
		{
			get { return(m_ImagePage); }
			set { m_ImagePage = value; }

		}
		public SessionInfo RecordSetSession
		{
			set { m_Session = value; }
			get { return m_Session; }			
		}

		public ApplicationInfo WBApplication
		{
			get { return m_Application; }
			set { m_Application = value; }
		}

		/// <summary>
		/// Lets subclasses read the recordset; it is null before a successful Query.
		/// </summary>
		protected ADODB.Recordset AdoRecordSet
		{
			get{ return (m_adors);}
		}

		/// <summary>
		/// Looks up the repository by id and dispatches on its type: roDtType gets
		/// CaseVaultDocumentRepository, OLE DB and ODBC get TypedRecordSetDocumentRepository only
		/// when the SQL-provider test passes, and every other type gets this class. For example, an
		/// ODBC repository whose read UDL provider is "SQLOLEDB.1" gets the typed class, while one
		/// with any other provider gets this class.
		/// </summary>
		public static IDataSource GetDocumentRepository(
			SLTMain.CaseInformation caseInfo,
			string id, 
			SLTMain.DocumentRepositoryUdlType udlType)
		{
			IDataSource documentRepository = null;
			SLTMain.DocumentRepositoryCollection documentRepositoryCollection =
                ((SLTMain.ICaseInformation)caseInfo).DocumentRepositoryCollection();
			SLTMain.DocumentRepository documentRepositoryTemp =
                ((SLTMain.IDocumentRepositoryCollection)documentRepositoryCollection).get_NamedItem(id);

			SLTMain.DocumentRepositoryType eType =
                ((SLTMain.IDocumentRepository)documentRepositoryTemp).Type;
			switch(eType)
			{
				// always Typed Record Set
				case SLTMain.DocumentRepositoryType.roDtType:  
					documentRepository = new CaseVaultDocumentRepository(caseInfo, id, udlType);
					break;
				// OLDEDB, ODBC
				case SLTMain.DocumentRepositoryType.roOleDbType: 
				case SLTMain.DocumentRepositoryType.roOdbcType:
				{
					// This static call resolves to the method inherited from DocumentRepository
					// below.
					if(TypedRecordSetDocumentRepository.IsTypedRecordSetDocumentRepository(documentRepositoryTemp))
						documentRepository = new TypedRecordSetDocumentRepository(caseInfo, documentRepositoryTemp, udlType);
					else
						documentRepository = new DocumentRepository(caseInfo, id, udlType);
					break;
				}
				// LOTUS
				case SLTMain.DocumentRepositoryType.roLotusType:
					documentRepository = new DocumentRepository(caseInfo, id, udlType);
					break;
				//default like LOTUS
				default:
					documentRepository = new DocumentRepository(caseInfo, id, udlType);
					break;
			}

			return documentRepository;
		}

		/// <summary>
		/// True only when both tests pass: the repository type is OLE DB or ODBC, and the
		/// read-profile provider, lowercased with the current culture, is one of the four literals.
		/// The provider is always read from the UDLRead profile, whatever profile the caller later
		/// uses.
		/// </summary>
		public static bool IsTypedRecordSetDocumentRepository(SLTMain.DocumentRepository documentRepository)
		{
			bool bIsTypedRecordSetDocumentRepository = true;
			// check member document repository type
			SLTMain.DocumentRepositoryType eType =
                ((SLTMain.IDocumentRepository)documentRepository).Type;
			switch(eType)
			{
				case SLTMain.DocumentRepositoryType.roOleDbType:
				case SLTMain.DocumentRepositoryType.roOdbcType:
					bIsTypedRecordSetDocumentRepository = true;
					break;
				default:
					bIsTypedRecordSetDocumentRepository = false;
					break;
			}

			// check member document repository for sql type
			if(bIsTypedRecordSetDocumentRepository)
			{
				CultureInfo ciCurr = CultureFormatProvider.Instance().Culture;

                // Despite its name, this holds the UDL provider string, not a user name.
                string sUserName =
                    ((SLTMain.IDocumentRepository)documentRepository).GetUdlProperty(
                        SLTMain.DocumentRepositoryUdlType.UDLRead,
                        SLTMain.UDLPropertyEnum.csUDLProvider);

				switch(sUserName.ToLower(ciCurr))
				{
					case "sbp":
					case "sbp.1":
					case "sqloledb":
					case "sqloledb.1":
						bIsTypedRecordSetDocumentRepository = true;
						break;
					default:
						bIsTypedRecordSetDocumentRepository = false;
						break;
				}
			}

			return bIsTypedRecordSetDocumentRepository;
		}		

		public bool Save(
			string[] fields,
			string[] values,
			bool addable,
			bool bChangedHotFact,
			bool bNewHotFactValue)
		{
			return false;
		}

		public bool SetFieldValue(string fieldName, string fieldValue)
		{
			return false;
		}

		/// <summary>
		/// Protected, so instances come from the factory or a subclass. m_DatabaseId and Id both
		/// end up equal to id, and the repository object is fetched from the case's collection by
		/// that value.
		/// </summary>
		protected DocumentRepository(SLTMain.CaseInformation caseInfo, string id,
			SLTMain.DocumentRepositoryUdlType udlType)
		{			
			m_DatabaseId = string.Empty;
			m_Id = string.Empty;
			m_recordSetID = -1;
			m_caseInfo = caseInfo;
			m_UdlType = udlType;			
			m_DatabaseId = id;
			this.Id = id;
			
			SLTMain.DocumentRepositoryCollection documentRepositoryCollection =
                ((SLTMain.ICaseInformation)caseInfo).DocumentRepositoryCollection();


            m_DocumentRepository =
                ((SLTMain.IDocumentRepositoryCollection)documentRepositoryCollection).get_NamedItem(m_DatabaseId);

            string sUserName = ((SLTMain.ICaseInformation)caseInfo).UserName;
		}

		/// <summary>
		/// Builds the column list for a query, joined by the given delimiter. An explicit
		/// csSelectedFields list is used as is. The keywords long or short, or an empty value, fall
		/// back to csExportIndexedFields unless that names a search mode. If the list is still
		/// empty, the distinct non-empty mapped columns from the UDL properties below are used. For
		/// example: selected "Long", empty export setting, BegDoc "BEGNO", Issues "ISSUES", imaging
		/// page "BEGNO" gives "BEGNO,ISSUES", which becomes "BEGNO&lt;tab&gt;ISSUES" with a tab
		/// delimiter.
		/// </summary>
		private string GetUDLColumnNames(string delimiter)
		{
			CultureInfo ciCurr = CultureFormatProvider.Instance().Culture;
			// This may not be the best way to do this, but it does
			// expose the mapped names.
			string columnNames = 
                ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
                    m_UdlType, SLTMain.UDLPropertyEnum.csSelectedFields).Trim();
			//
			// if columnNames contains "Long" or "Short" then we need to cut it 
			// off and only query the mapped fields in the UDL because 
			// Issues, Doc Date, Document ID, and Key Doc Begin Number 
			// have been assigned names that may not match those currently in the index
			//
				
			if((columnNames.Length != 0 && columnNames.ToLower(ciCurr).CompareTo("long") == 0) ||
				(columnNames.Length != 0 && columnNames.ToLower(ciCurr).CompareTo("short") == 0) ||
				(columnNames.CompareTo(string.Empty) == 0))
			{
				columnNames = string.Empty;

				// anything else, at least show it.
				string csExportIndexedFields = string.Empty;
				csExportIndexedFields = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
					m_UdlType, SLTMain.UDLPropertyEnum.csExportIndexedFields).Trim();
				if (csExportIndexedFields.Length > 0)
				{
					string csExportIndexedFieldsLower = csExportIndexedFields.ToLower(ciCurr);
					// These values are search modes, which GenerateProperlyFormattedWhereClause
					// matches, not column names, so they are kept out of the column list.
					switch(csExportIndexedFieldsLower)
					{
						case "*anytext":
						case "anytext":
						case "*fulltext":
						case "*tran":
							//do nothing
							break;
						default:
							// columnNames was just emptied, so this simply becomes the export
							// setting.
							columnNames += csExportIndexedFields;
							break;
					}
				}		
			}
			
			if(columnNames.Length == 0)
			{
				string columnMapping = string.Empty;

				SLTMain.UDLPropertyEnum[] eMappedPropertyArray =
					new SLTMain.UDLPropertyEnum[]
					{
						SLTMain.UDLPropertyEnum.csBegDocKeyField,
						SLTMain.UDLPropertyEnum.csIssuesValueField,
						SLTMain.UDLPropertyEnum.csDepoIdsColumn,
						SLTMain.UDLPropertyEnum.csImagingPageField,
						SLTMain.UDLPropertyEnum.csDocIdsColumn,
						SLTMain.UDLPropertyEnum.csEffectColumn,
						SLTMain.UDLPropertyEnum.csEndDocColumn,
						SLTMain.UDLPropertyEnum.csHighlightColumn,
						SLTMain.UDLPropertyEnum.csImagingColumn,
						SLTMain.UDLPropertyEnum.csIssuesColumn,
						SLTMain.UDLPropertyEnum.csUniqueIdColumn,
						SLTMain.UDLPropertyEnum.csLocationColumn,
						SLTMain.UDLPropertyEnum.csMediaColumn,
						SLTMain.UDLPropertyEnum.csNativeColumn,
						SLTMain.UDLPropertyEnum.csOcrColumn,
						SLTMain.UDLPropertyEnum.csParentIdColumn,
						SLTMain.UDLPropertyEnum.csPartnerColumn,
						SLTMain.UDLPropertyEnum.csProducedByColumn,
						SLTMain.UDLPropertyEnum.csRequestedByColumn,
						SLTMain.UDLPropertyEnum.csSerialColumn,
						SLTMain.UDLPropertyEnum.csImagingUniqueKeyField
					};
			
				StringCollection mappedColumnNames = new StringCollection();
				// The check is an exact, case-sensitive match, so one column mapped to several
				// roles appears once, in the order of first use.
				foreach(SLTMain.UDLPropertyEnum eMapping in eMappedPropertyArray)
				{
					columnMapping = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
                        m_UdlType, eMapping);
					if(columnMapping.Length != 0)
					{
						if(!mappedColumnNames.Contains(columnMapping))
							mappedColumnNames.Add(columnMapping);
					}
				}

				string[] mappedColumnNamesArray = new String[mappedColumnNames.Count];
				mappedColumnNames.CopyTo(mappedColumnNamesArray, 0);

				columnNames = string.Join(",", mappedColumnNamesArray);
			}

			if(columnNames.Length != 0)
			{
                // Comma-space is replaced before the bare comma so that "A, B,C" becomes "A", "B",
                // "C" split by single delimiters, with no leading spaces.
                columnNames = columnNames.Replace(", ", delimiter);
                columnNames = columnNames.Replace(",", delimiter);
			}

			return columnNames;
		}

		//--------------------------
        // Midania Methods
        //--------------------------

        /// <summary>
        /// Returns the entire field list from the specified document repository. 
        /// The method is used mainly to Configure the TextFile/DocumentRepository.
        /// </summary>
        /// <returns>The entire field list of a document repository.</returns>
        public StringCollection GetAllFields()
        {
            // An explicit selected-fields list in the UDL wins. Otherwise the open recordset's own
            // column names are used. With no recordset the result is empty.
            StringCollection fields = new StringCollection();

            if (m_adors != null)
            {
                CultureInfo ciCurr = CultureFormatProvider.Instance().Culture;

                string selectedFields = 
                    ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
                        m_UdlType, SLTMain.UDLPropertyEnum.csSelectedFields);

                string csSelectedFieldsLower = selectedFields.ToLower(ciCurr);
                // These keywords mean no explicit list was given, so the column-name fallback
                // below applies.
                switch(csSelectedFieldsLower)
                {
                    case "long":
                    case "short":
                    case "all":
                        break;
                     default:
                        // Each entry is trimmed and empty ones are dropped, so "BEGNO, DATE,,"
                        // yields BEGNO and DATE.
                        string[] csSelectedFieldArray = System.Text.RegularExpressions.Regex.Split(selectedFields, @",");
                        foreach (string csSelectedField in csSelectedFieldArray)
                        {
                            string csTrimmedSelectedField = csSelectedField.Trim();
                            if (csTrimmedSelectedField.Length != 0)
                            {
                                fields.Add(csTrimmedSelectedField);
                            }
                        }
                        break;
                }
            }

            // last resort of stragglers...
            // otherwise throw back the regular recordset -- if they purposefully set the 
            // architecture up to return special attributes and situations, and then failed
            // to specify them in the txt file (or we have a long/short/all - which again
            // doesn't account for special cases) then we're perfectly honest with them :-)
            if (fields.Count == 0 && m_adors != null)
            {
                // Column names come in recordset order, including ones starting with '#', which
                // GetViewedFields later filters out.
                int nCount = NumberOfFields();
                for (int i = 0; i < nCount; ++i)
                {
                    fields.Add(m_adors.Fields[i].Name);
                }
            }

            return (fields);
        }

		/// <summary>
		/// Built once and cached in m_Fields. It prefers the user's saved list under the settings
		/// section "&lt;GetName()&gt;-&lt;TableName&gt;" with key ViewedFields, for example
		/// "Document Repository-Exhibits". Otherwise it uses GetAllFields without names starting
		/// with '#', the prefix IsSystemField treats as system fields. The cache is kept even when
		/// it is empty, as it is when no query has run yet, until SetFields replaces it.
		/// </summary>
		public StringCollection GetViewedFields()
		{
			if(m_Fields == null)
			{
				string userName = ((SLTMain.ICaseInformation)m_caseInfo).UserName;

				SettingsCase settings = ((SLTMain.ICaseInformation)m_caseInfo).SettingsCase(userName);
				string sectionKey = ((SLTMain.ISettings)settings).get_SectionKey(GetName() + "-" + this.TableName, "ViewedFields");
				if(sectionKey.Length > 0)
				{
					m_Fields = new StringCollection();
                    // The split does not trim, so a saved "A, B" yields "A" and " B".
                    m_Fields.AddRange(sectionKey.Split(new char[]{','}));
				}

				if(m_Fields == null)
				{
					m_Fields = new StringCollection();
					StringCollection allFields = GetAllFields();
					if(allFields != null)
					{
						foreach(string field in allFields)
						{
							if(field[0] != '#')
							{
								m_Fields.Add(field);
							}
						}
					}

				}
			}

			return m_Fields;
		}

        /// <summary>
        /// Tells the DataSource what fields to return from GetResultSet
        /// </summary>
        /// <param name="fields"></param>
		public bool SetFields(StringCollection fields)
		{
			// Passing null clears the cache, so the next GetViewedFields rebuilds it from settings
			// or the recordset.
			m_Fields = fields;

            return(true);
		}
		
		//---------------------------
		// IDataSource Methods
		//---------------------------



		public void GetResultSet(XmlDocument xmlDocument, int numberOfElements)
		{
			// The all-elements case has to use the writer overload below; this overload only
			// serves bounded requests.
			if(numberOfElements == RecordSetXmlGenerator.allElements)
			{
				throw new Exception("Invalid parameter - To retrieve all elements, " +
									"you must use an XmlTextWriter, not an xmlDocument.");
			}

			CultureInfo ciCurr = CultureFormatProvider.Instance().Culture;
			StringWriter sw = new StringWriter(ciCurr);
			XmlTextWriter xtw = new XmlTextWriter(sw);
			this.GetResultSet(xtw, numberOfElements);
			// The XML is written to a string first and then parsed into the caller's document,
			// which replaces its previous content.
			xmlDocument.InnerXml = sw.ToString();       
		}

		public void GetResultSet(XmlTextWriter xmlTextWriter, int numberOfElements)
		{
			// A new generator is made on every call, so a field list set through SetFields takes
			// effect on the next call.
			RecordSetXmlGenerator rsxg 
				= new RecordSetXmlGenerator(m_caseInfo, this, GetViewedFields());
			rsxg.GenerateRecordSetXml(xmlTextWriter, numberOfElements, true);
		}

		/// <summary>
		/// If stepping forward reaches EOF, the cursor steps back, so it stays on the last record
		/// and the call returns false. For example, on record 3 of 3 it moves to EOF, returns to
		/// record 3, and returns false.
		/// </summary>
		public bool MoveNext()
		{
			if(m_adors == null)
				return(false);

			m_adors.MoveNext();
			if(EOF())
			{
				m_adors.MovePrevious();
				return(false);
			}

			return(true);
		}

		/// <summary>
		/// Mirror of MoveNext: stepping back past BOF returns to the first record, and the call
		/// reports false.
		/// </summary>
		public bool MovePrevious()
		{
			if(m_adors == null)
				return(false);

			m_adors.MovePrevious();
			if(BOF())
			{
				m_adors.MoveNext();
				return(false);
			}
			return(true);
		}

		public bool MoveFirst()
		{
			// This also covers a null recordset, because BOF and EOF both report true then.
			if(IsEmptyRecordSet())
				return(false);

			m_adors.MoveFirst();

			return(true);
		}

		public bool MoveLast()
		{
			if(IsEmptyRecordSet())
				return(false);

			m_adors.MoveLast();

			return(true);
		}

		/// <summary>
		/// ADO sets BOF and EOF together only when there are no rows. Since both also report true
		/// for a null recordset, that case counts as empty too.
		/// </summary>
		private bool IsEmptyRecordSet()
		{
			return(EOF() && BOF());
		}

		/// <summary>
		/// recordNumber is 1-based and is counted from the first-record bookmark, so Move(1) lands
		/// on the first row and Move(5) on the fifth. Out-of-range numbers are not checked here.
		/// </summary>
		public bool Move(int recordNumber)
		{
			if(IsEmptyRecordSet())
				return(false);

			m_adors.Move(recordNumber-1, BookmarkEnum.adBookmarkFirst);

			return(true);
		}

		public bool BOF()
		{
			if(m_adors == null)
				return(true);

			return (m_adors.BOF);
		}

		public bool EOF()
		{
			if(m_adors == null)
				return(true);

			return (m_adors.EOF);
		}

		/// <summary>
		/// fieldIndex is zero-based over the recordset's columns.
		/// </summary>
		public string GetFieldName(int fieldIndex)
		{
			if(m_adors == null)
				return(string.Empty);
			
			return (m_adors.Fields[fieldIndex].Name);
		}

		/// <summary>
		/// Maps the column's ADO type to FieldTypeEnum by name. All integer kinds, adBoolean,
		/// adBinary and adNumeric become Int32. Single, double and decimal become Double. Character
		/// types, adVarNumeric and the variable binaries become text. Any type not listed throws.
		/// For example, adDecimal gives SEFT_Double and adDBTimeStamp gives SEFT_DateTime.
		/// </summary>
		public FieldTypeEnum GetFieldType(string fieldName)
		{
			if(m_adors == null)
				return(FieldTypeEnum.SEFT_Unknown);
			
			FieldTypeEnum eType = FieldTypeEnum.SEFT_Unknown;
			
			ADODB.DataTypeEnum adoType = m_adors.Fields[fieldName].Type;
			switch(adoType)
			{
				case DataTypeEnum.adCurrency:
					eType = FieldTypeEnum.SEFT_Currency;
					break;
				case DataTypeEnum.adSmallInt:
				case DataTypeEnum.adInteger:
				case DataTypeEnum.adBoolean:
				case DataTypeEnum.adTinyInt:
				case DataTypeEnum.adUnsignedTinyInt:
				case DataTypeEnum.adUnsignedSmallInt:
				case DataTypeEnum.adUnsignedInt:
				case DataTypeEnum.adBigInt:
				case DataTypeEnum.adUnsignedBigInt:
				case DataTypeEnum.adBinary:
				case DataTypeEnum.adNumeric:
					eType = FieldTypeEnum.SEFT_Int32;
					break;
				case DataTypeEnum.adSingle:
				case DataTypeEnum.adDouble:
				case DataTypeEnum.adDecimal:
					eType = FieldTypeEnum.SEFT_Double;
					break;
				case DataTypeEnum.adBSTR:
				case DataTypeEnum.adChar:
				case DataTypeEnum.adWChar:
				case DataTypeEnum.adVarNumeric:
				case DataTypeEnum.adVarChar:
				case DataTypeEnum.adLongVarChar:
				case DataTypeEnum.adVarWChar:
				case DataTypeEnum.adLongVarWChar:
				case DataTypeEnum.adVarBinary:
				case DataTypeEnum.adLongVarBinary:
					eType = FieldTypeEnum.SEFT_VariableLengthText;
					break;
				case DataTypeEnum.adDBDate:
				case DataTypeEnum.adDate:
					eType = FieldTypeEnum.SEFT_Date;
					break;
				case DataTypeEnum.adDBTime:
				case DataTypeEnum.adFileTime:
					eType = FieldTypeEnum.SEFT_Time;
					break;
				case DataTypeEnum.adDBTimeStamp:
					eType = FieldTypeEnum.SEFT_DateTime;
					break;
				case DataTypeEnum.adGUID:
					eType = FieldTypeEnum.SEFT_GUID;
					break;
				default:
					throw new System.Exception("ADORecordSetXmlGenerator.GetFieldValue: "+
						"Unknown Field Type For Column: " + fieldName);
	
			}

			return (eType);
		}

		public int NumberOfFields()
		{
			if(m_adors == null)
				return(0);

			return (m_adors.Fields.Count);
		}

		// uses adoRecordSet for indexing
		public int Position()
		{
			// ADO's AbsolutePosition is 1-based for a current row, which matches the numbering
			// Move takes; 0 stands for no rows.
			if(this.IsEmptyRecordSet())
				return(0);

			return (int)(m_adors.AbsolutePosition);
		}


		// number of records in recordset -- implemented for ADO
		public int Count()
		{
			if(m_adors == null)
				return(0);

			// This passes through ADO's own RecordCount unchanged.
			return (m_adors.RecordCount);
		}

		public bool IsCountApproximate()
		{
			return (false);
		}

		public string GetName()
		{
			// This constant also forms the first part of the settings key used in GetViewedFields.
			return ("Document Repository");
		}

		public string Id
		{
			set { m_Id = value; }
			get { return m_Id; }
		}

		public int RecordSetId
		{
			set { m_recordSetID = value; }
			get { return m_recordSetID; }
		}

		public string TableName
		{
            // Both accessors go to the underlying repository object, so the setter renames it
            // there, which also changes the settings key GetViewedFields uses.
            get { return ((SLTMain.IDocumentRepository)m_DocumentRepository).Name; }			// user friendly copy assigned by user			

			set { ((SLTMain.IDocumentRepository)m_DocumentRepository).Name = value; }
		}

		public string GetTitleName()
		{
			return(this.TableName);
		}

		public QueryParameters CurrentQuery
		{
			set { m_queryParameters = value; }
			get { return m_queryParameters; }
		}

		/// <summary>
		/// qParams must be a DocumentRepositoryQueryParameters, or the cast below throws. The steps
		/// are: save the query, read credentials, build the sort, the tab-delimited column list and
		/// the WHERE clause, then fetch m_adors from the server class chosen by the ULM feature.
		/// Every exception on this path is rethrown as a new Exception that carries only message
		/// text.
		/// </summary>
		public virtual bool Query(QueryParameters qParams)
		{
			// Testing for DocumentRepository Installation
			SLTMain.Features features = new SLTMain.FeaturesClass();

			ADOSrvr.cBlazeSrvr  		 blaze		  = null;
			ADOSrvrEnt.cBlazeSrvr blazeSvrEnt = null;

			// Opens rs with query and return the ADODB.recordset...
			try
			{
				// need to save this for Factoid REBUILD (Query does
				// not take a parameter or return data)
				m_queryParameters = qParams;

				string sUser = 
                    ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUserName(m_UdlType);

				string sPassword = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetPassword(m_UdlType);


				string toSort = string.Empty;
				// An empty sort field falls back to the UDL default. Any order other than
				// sortAscending gets DESC. For example, no sort field, default "DOCDATE" and
				// descending order give "DOCDATE DESC".
				if(qParams.SortField.Length == 0)
				{
					toSort = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
						m_UdlType, SLTMain.UDLPropertyEnum.csDefaultSortField);
				}
				else
				{
					toSort = qParams.SortField;
				}

				if(toSort.Length != 0)
				{
					if(qParams.SortOrder == QueryParameters.DataSourceSortOrder.sortAscending)
					{
						toSort += " ASC";
					}
					else
					{
						toSort += " DESC";
					}
				}

				string sUdl = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUDL(m_UdlType);
				
				string comma = "\t";
				// alias will routinely generate a funky query that will fail on 
				// CompLib-based providers (and possibly others) - ODBC still runs
				string columnNames = GetUDLColumnNames(comma);

				// This start value matters: the Jet provider path in the WHERE-clause builder
				// leaves the target unchanged, so it stays full text and passes the check below.
				SLTSearch.SearchTargetEnum eTargetType = SLTSearch.SearchTargetEnum.saFullText;
				string toQuery = GenerateProperlyFormattedWhereClause(
					(DocumentRepositoryQueryParameters)qParams, ref columnNames,
					ref eTargetType);
				// The target resolves to quick search for the anytext modes, for providers
				// starting with "sbp", and for unmatched providers, so Query throws for those
				// repositories even when the search text starts with '@'.
				if(eTargetType == SLTSearch.SearchTargetEnum.saQuickSearch)
				{
					throw new Exception("Saturn Core Document Repository not using Components properly.");
				}


				// Both server classes receive the same five arguments; only the class differs.
				if(features.IsFeatureInstalled(SLTMain.FeatureEnum.ULM))
				{
					blazeSvrEnt = new ADOSrvrEnt.cBlazeSrvr();
					m_adors = blazeSvrEnt.GetWebRecset(toQuery, sUdl, toSort, sUser, sPassword);
				}
				else
				{
					blaze = new ADOSrvr.cBlazeSrvrClass();
					m_adors = blaze.GetWebRecset(toQuery, sUdl, toSort, sUser, sPassword);
				}
			}
			catch(Exception e)
			{
				string msg = e.Message;

				if(blaze != null || blazeSvrEnt != null)  {

					string errorMessage;
					int errorNumber;
					string xmlErrorLocation;
					
						// The feature check is repeated so the code reads errors from the same
						// server object that was created above, since only that one is non-null.
						if(features.IsFeatureInstalled(SLTMain.FeatureEnum.ULM))
						{
							errorMessage = blazeSvrEnt.ErrorMsg.ToString();
							errorNumber = blazeSvrEnt.ErrorNum;
							xmlErrorLocation = "ADOSrvrEnt ";
						}
						else
						{
							errorMessage = blaze.ErrorMsg.ToString();
							errorNumber = blaze.ErrorNum;
							xmlErrorLocation = "ADOSrvr ";
						}


						// Server details are added only when the server reported a message or a
						// non-zero code.
						if((errorMessage.Length != 0) || (errorNumber != 0))
						{
							CultureInfo ciCurr = CultureFormatProvider.Instance().Culture;
							msg += "\n" + xmlErrorLocation + "Msg: " + errorMessage;
							msg += "\n" + xmlErrorLocation+ " Error Code: " + errorNumber.ToString(ciCurr);
						}
				}

			    throw new Exception(msg);
			}

			// A null recordset without an exception becomes an error only when the server reports
			// one. Otherwise Query returns true with m_adors still null, and the navigation
			// methods behave as for an empty set.
			if(m_adors == null)  {

				if(blaze != null || blazeSvrEnt != null)  {

					string errorMessage;
					int errorNumber;
					string xmlErrorLocation;
					
						if(features.IsFeatureInstalled(SLTMain.FeatureEnum.ULM))
						{
							errorMessage = blazeSvrEnt.ErrorMsg.ToString();
							errorNumber = blazeSvrEnt.ErrorNum;
							xmlErrorLocation = "ADOSrvrEnt ";
						}
						else
						{
							errorMessage = blaze.ErrorMsg.ToString();
							errorNumber = blaze.ErrorNum;
							xmlErrorLocation = "ADOSrvr ";
						}

						if((errorMessage.Length != 0) || (errorNumber != 0))
						{
							CultureInfo ciCurr = CultureFormatProvider.Instance().Culture;
							string msg = "\n" + xmlErrorLocation + " Msg: " + errorMessage;
							msg += "\n" + xmlErrorLocation + " Error Code: " + errorNumber.ToString(ciCurr);
							throw new Exception(msg);
						}
				}
			}

			return(true);
		}

		/// <summary>
		/// With no recordset this runs a full Query. Otherwise it sets ADO's client-side Sort and
		/// leaves m_queryParameters as it was. Unlike Query, an empty sort field clears the sort
		/// instead of using the UDL default, and an order other than ascending or descending adds
		/// no suffix. For example, "BEGNO" with ascending order gives "BEGNO ASC".
		/// </summary>
		public bool Sort(QueryParameters qParams)
		{
			if(m_adors == null)
				return(this.Query(qParams));

			string field = qParams.SortField;
			if(field.Length != 0)
			{
				switch (qParams.SortOrder)
				{
					case QueryParameters.DataSourceSortOrder.sortAscending:
						field += " ASC";
						break;
					case QueryParameters.DataSourceSortOrder.sortDescending:
						field += " DESC";
						break;
				}
			}
			m_adors.Sort = field;

			return(true);
		}

		public void GetResultSet(XmlTextWriter xmlTextWriter)
		{
			// This is the only route that accepts allElements, since the XmlDocument overload
			// rejects it.
			this.GetResultSet(xmlTextWriter, Midania.Xml.RecordSetXmlGenerator.allElements);
		}


		//--------------------------
        // SPECIAL TO DOCUMENTREPOSITORY!
        //--------------------------
        private string GenerateProperlyFormattedWhereClause(DocumentRepositoryQueryParameters parms, 
			ref string colNames, ref SLTSearch.SearchTargetEnum eTarget)
		{
			// Only one translator is created, qst for the quick-search path and qt otherwise.
			// Every later branch tests the same bMidaniaSearch flag, so it uses the translator
			// that exists.
			bool access = false;
			bool bMidaniaSearch = false;
			SLTSearch.IQueryTranslator qt = null;
			SLTSearch.IDBQuickSearchTranslator qst = null;

			string sql = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
				m_UdlType, SLTMain.UDLPropertyEnum.csUDLProvider);
			string mode = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
				m_UdlType, SLTMain.UDLPropertyEnum.csExportIndexedFields);

			if(sql == null)
				sql = string.Empty;
			if(mode == null)
				mode = string.Empty;

            CultureInfo ciCurr = CultureFormatProvider.Instance().Culture;

			// An explicit search mode in csExportIndexedFields wins. Otherwise the provider
			// decides: "sbp..." gives quick search, "sqloledb..." gives full text,
			// "microsoft.jet.oledb..." gives the Access quick-search translator with the target
			// left unchanged, "*casevault" gives query union, and anything else gives quick
			// search.
			switch(mode.ToLower(ciCurr))
			{
				case "*anytext":
				case "anytext":
					eTarget = SLTSearch.SearchTargetEnum.saQuickSearch;
					bMidaniaSearch = true;
					break;
				case "*fulltext":
					eTarget = SLTSearch.SearchTargetEnum.saFullText;
					break;
				case "*tran":
					eTarget = SLTSearch.SearchTargetEnum.saTran;
					break;
				default:
					string sUdlLower = sql.ToLower(ciCurr);
					if(System.Text.RegularExpressions.Regex.IsMatch(sUdlLower, "^sbp"))
					{
						eTarget = SLTSearch.SearchTargetEnum.saQuickSearch;
						bMidaniaSearch = true;
					}
					else if(System.Text.RegularExpressions.Regex.IsMatch(sUdlLower, "^sqloledb"))
					{
						eTarget = SLTSearch.SearchTargetEnum.saFullText;
					}
					else if(System.Text.RegularExpressions.Regex.IsMatch(sUdlLower, "^microsoft\\.jet\\.oledb"))
					{
						access = true;
						bMidaniaSearch = true;
					}
					else
					{
						switch(sUdlLower)
						{
							case "*casevault":
								eTarget = SLTSearch.SearchTargetEnum.saQueryUnion;
								break;
							default:
								eTarget = SLTSearch.SearchTargetEnum.saQuickSearch;
								bMidaniaSearch = true;
								break;
						}
					}
					break;
			}


			bool convertToSql = ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
				m_UdlType, SLTMain.UDLPropertyEnum.csConvertSqlDateTypeToString).ToLower(ciCurr).Equals("true");

			// Tab-separated alias pairs, for example "DocID<tab>BEGNO<tab>Date<tab>DOCDATE", map
			// the generic names DocID and Date to this repository's key columns.
			string aliases = "DocID" + "\t" + ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
				m_UdlType, SLTMain.UDLPropertyEnum.csBegDocKeyField);
			aliases += "\t" + "Date" + "\t" + ((SLTMain.IDocumentRepository)m_DocumentRepository).GetUdlProperty(
				m_UdlType, SLTMain.UDLPropertyEnum.csDocDateKeyField);

			string whereClause = string.Empty;
			// A leading '@' marks a raw clause. For the three listed targets it is returned
			// without the '@' and without a WHERE prefix, so "@BEGNO = 'X'" gives "BEGNO = 'X'".
			// The saTran target falls through to normal translation.
			if(parms.AnyText != null && parms.AnyText.StartsWith("@"))
			{
				if((eTarget == SLTSearch.SearchTargetEnum.saQueryUnion) ||
					(eTarget == SLTSearch.SearchTargetEnum.saFullText) ||
					(eTarget == SLTSearch.SearchTargetEnum.saQuickSearch))
				{
					whereClause = parms.AnyText.Substring(1, parms.AnyText.Length -1);
					return (whereClause);
				}
			}

			if(bMidaniaSearch)
			{
				if(access)
				{
					qst = new SLTSearch.AccessQuickSearchTranslatorClass();
				}
				else
				{
					qst = new SLTSearch.SaturnQuickSearchTranslatorClass();
					((SLTSearch.SaturnQuickSearchTranslatorClass)qst).QuoteMode = SLTSearch.SaturnQuoteMode.saQuoteModeNone;
				}
				qst.ColumnAliases = aliases;
			}
			else
			{
				qt = new SLTSearch.QueryTranslatorClass();
			}

			// Free text is searched across the column list Query passed in, which is
			// tab-delimited.
			if(parms.AnyText != null && parms.AnyText.Length > 0)
			{
				if(bMidaniaSearch)
				{
					qst.ColumnNames = colNames;
					whereClause = qst.TranslateSearch(parms.AnyText);
				}
				else
				{
					whereClause = qt.TranslateQuery(eTarget, parms.AnyText, string.Empty, aliases);
				}
			}

			// The issues, date-from and date-to conditions are each added only when both field and
			// value are non-empty, and they are joined with " AND ".
			if(parms.IssuesField != null && parms.IssuesField.Length > 0 &&
				parms.IssuesValue != null && parms.IssuesValue.Length > 0)
			{
				if(whereClause.Length > 0)
					whereClause += " AND ";
				if(bMidaniaSearch)
				{
					// The quick-search translator's ColumnNames is overwritten for each condition,
					// so each condition is limited to its own field.
					qst.ColumnNames = parms.IssuesField;
					whereClause += qst.TranslateSearch(parms.IssuesValue);
				}
				else
				{
					whereClause += qt.TranslateQuery(eTarget, parms.IssuesValue, parms.IssuesField, aliases);
				}
			}

			if(parms.DateFromField != null && parms.DateFromField.Length > 0 &&
				parms.DateFromValue != null && parms.DateFromValue.Length > 0)
			{
				if(whereClause.Length > 0)
					whereClause += " AND ";
				if(bMidaniaSearch)
				{
					qst.ColumnNames = parms.DateFromField;
					// The range condition is built as text, for example "DOCDATE >= X", and the
					// translator then turns it into SQL.
					whereClause += qst.TranslateSearch(parms.DateFromField + " >= " + parms.DateFromValue);
				}
				else
				{
					whereClause += qt.TranslateQuery(eTarget, parms.DateFromField + " >= " + parms.DateFromValue,
						parms.DateFromField, aliases);
				}
			}

			if(parms.DateToField != null && parms.DateToField.Length > 0 &&
				parms.DateToValue != null && parms.DateToValue.Length > 0)
			{
				if(whereClause.Length > 0)
					whereClause += " AND ";
				if(bMidaniaSearch)
				{
					qst.ColumnNames = parms.DateToField;
					whereClause += qst.TranslateSearch(parms.DateToField + " <= " + parms.DateToValue);
				}
				else
				{
					whereClause += qt.TranslateQuery(eTarget, parms.DateToField + " <= " + parms.DateToValue, 
						parms.DateToField, aliases);
				}
			}

			// "WHERE " is added unless the translated text already starts with it, compared
			// without case. An empty clause stays empty, which means no filter.
			if(whereClause.Length > 0 && !whereClause.ToLower(ciCurr).StartsWith("where"))
				whereClause = "WHERE " + whereClause;
		
			return (whereClause);
		}


		public Midania.Xml.RecordSetXmlGenerator GetRecordsetXmlGenerator(DefaultQuery query, 
							bool highlight)
		{
			return GetRecordsetXmlGenerator(query, highlight, null);
		}

		public Midania.Xml.RecordSetXmlGenerator GetRecordsetXmlGenerator(DefaultQuery query, 
			bool highlight, StringCollection viewableFields)
		{
			// A null list falls back to the cached viewed fields.
			if(viewableFields == null)
			{
				viewableFields = GetViewedFields();
			}

			Midania.Xml.RecordSetXmlGenerator rsxg 
				= new Midania.Xml.RecordSetXmlGenerator(m_caseInfo, this, viewableFields);
			
			return rsxg;
		}


		public bool Save(XmlDocument recordSet, bool newRecords)
		{
			return false;
		}

		/// <summary>
		/// These defaults go into the caller's formatInfo only when a date or time value arrives as
		/// a string rather than a DateTime.
		/// </summary>
		private const string csFormatDefaultDateString = "MM/DD/YYYY";
		private const string csFormatDefaultTimeString = "HH:MM:SS P";

		/// <summary>
		/// fieldIndex is used as a column name key, as GetExplodedSortValue shows by passing
		/// "ExplodedSortValue". The value is formatted by its ADO type. A null value or no
		/// recordset gives an empty string.
		/// </summary>
		public string GetFieldValue(string fieldIndex, FieldValueFormatInfo formatInfo)
		{
			if(m_adors == null)
				return(string.Empty);

			string retVal = string.Empty;

			//
			// Format the results based upon type.
			// Use CultureInfo.InvariantCulture to search an array of objects, even if the 
			// internal storage type is predetermined. For example, when the internal storage 
			// type is a composite type, such as a DateTime value, the OleDbType.Date argument 
			// is required to account for language differences.
			//
			object obj = m_adors.Fields[fieldIndex].Value;
			if(obj != null)
			{
				DataTypeEnum dte = m_adors.Fields[fieldIndex].Type;
				switch(dte)
				{
					case DataTypeEnum.adCurrency:
						retVal = obj.ToString();
						if(retVal.Length > 0)
						{
							CultureInfo ciCurr = CultureFormatProvider.Instance().Culture;
							// Currency is converted to text and back to decimal with the current
							// culture before FieldTypeFormat applies the currency format.
							decimal dRetVal = Convert.ToDecimal(retVal, ciCurr);
							retVal = FieldTypeFormat.FormatCurrency(dRetVal, formatInfo);

						}
						break;
					case DataTypeEnum.adDate:
					case DataTypeEnum.adDBDate:
						if(obj is System.DateTime)
						{
							DateTime dtTemp = (DateTime)obj;
							IFuzzyDate dateTemp = FieldTypeFormat.ParseDate(dtTemp);
							retVal = FieldTypeFormat.FormatDate(dateTemp, formatInfo);
						}
						else
						{
							string sTemp = obj.ToString();
                            // This assignment changes the caller's formatInfo, so later uses of
                            // the same object also see the default date format. If parsing fails,
                            // the result stays empty.
                            formatInfo.m_DateFormat.m_FormatDefaultDate = csFormatDefaultDateString;
                            IFuzzyDate dateTemp = FieldTypeFormat.ParseDate(sTemp, formatInfo);
							if(dateTemp != null)
							{
								retVal = FieldTypeFormat.FormatDate(dateTemp, formatInfo);
							}
						}
						break;
					case DataTypeEnum.adDBTimeStamp:
						if(obj is System.DateTime)
						{
							DateTime dtTemp = (DateTime)obj;
							IFuzzyDate dateTemp = FieldTypeFormat.ParseDate(dtTemp);
							retVal = FieldTypeFormat.FormatDate(dateTemp, formatInfo);
						}
						else
						{
							string sTemp = obj.ToString();
                            formatInfo.m_DateFormat.m_FormatDefaultDate = csFormatDefaultDateString;
                            formatInfo.m_TimeFormat.m_FormatDefaultTime = csFormatDefaultTimeString;
                            // Timestamps given as strings get both default formats and are
                            // formatted in one call, without the null check the date and time
                            // branches use.
                            retVal = FieldTypeFormat.FormatDateTime(sTemp, formatInfo);
						}
						break;
					case DataTypeEnum.adDBTime:
					case DataTypeEnum.adFileTime:
						if(obj is System.DateTime)
						{
							DateTime dtTemp = (DateTime)obj;
							IFuzzyTime dateTemp = FieldTypeFormat.ParseTime(dtTemp);
							retVal = FieldTypeFormat.FormatTime(dateTemp, formatInfo);
						}
						else
						{
							string sTemp = obj.ToString();
                            formatInfo.m_TimeFormat.m_FormatDefaultTime = csFormatDefaultTimeString;
							IFuzzyTime dateTemp = FieldTypeFormat.ParseTime(sTemp, formatInfo);
							if(dateTemp != null)
							{
								retVal = FieldTypeFormat.FormatTime(dateTemp, formatInfo);
							}
						}
						break;
					default:
						retVal = obj.ToString();
						break;
				}
			}

			return(retVal);
		}
		
		public bool IsRowHotFactedByCurrentUser()
		{
			return (false);
		}

		public bool SetRowHotFacted(bool bNewHotFactValue)
		{
			return(false);
		}

		public bool IsTableHotFactable()
		{
			// hot facts not supported
			return (false);
		}

		public bool IsTableOcrReady()
		{			
			return (false);			
		}

		public VELRONOR.IOCRDocument GetOCRDocumentForRow()
		{
			return null;
		}

		public bool IsTableFamilyRecordSetReady()
		{
			// Doc types cannot have file maintenance
			return(false);
		}

		public bool IsTableFormReady()
		{
			return(false);
		}

		public bool IsFieldReadOnly(string field)
		{
			throw new Exception("IsFieldReadOnly not implemented for DocumentRepository.");
		}


		public bool IsFieldIndexed(string field)
		{
			return true;
		}

		public bool IsSystemField(string field)
		{
            // The same '#' prefix that GetViewedFields leaves out of its default list.
            return (field.StartsWith("#"));
		}

		// key UDL value when creating a new record
		public string GetBegDocColumn()
		{
			return m_DocumentRepository.GetUdlProperty(m_UdlType,
													   SLTMain.UDLPropertyEnum.csBegDocKeyField);
		}			


		public string GetDocDateColumn()
		{
			return m_DocumentRepository.GetUdlProperty(m_UdlType,
													   SLTMain.UDLPropertyEnum.csDocDateKeyField);
		}			


		public string GetIssuesColumn()
		{
			return m_DocumentRepository.GetUdlProperty(m_UdlType,
													   SLTMain.UDLPropertyEnum.csIssuesValueField);
		}			
		public string GetMediaColumn()
		{
			return string.Empty;
		}
		public string GetDocAttachColumn()
		{
			return string.Empty;
		}

		public string GetParentIdColumn()
		{
			return string.Empty;
		}
		public string GetEffectColumn()
		{
			return string.Empty;
		}

		public string GetDocIdsColumn()
		{
			return string.Empty;
		}
		public string GetDepoIdsColumn()
		{
			return string.Empty;
		}
		public string GetEndDocColumn()
		{
			throw new Exception("GetEndDocColumn not implemented for DocumentRepository.");
		}

		/// <summary>
		/// GetImageInformationForRow uses this column to find the current row's image key.
		/// </summary>
		public string GetImagingColumn()
		{
			return m_DocumentRepository.GetUdlProperty(m_UdlType,
													   SLTMain.UDLPropertyEnum.csImagingPageField);
		}

		/// <summary>
		/// This reads the imaging unique-key property, not a separate unique-id mapping.
		/// </summary>
		public string GetUniqueIdColumn()
		{
			return m_DocumentRepository.GetUdlProperty(m_UdlType,
													   SLTMain.UDLPropertyEnum.csImagingUniqueKeyField);
		}

		public void Close()
		{
			// Does nothing until a query has produced a recordset.
			if(m_adors != null)
				m_adors.Close();
		}


		public int MaximumRowsReturned()
		{
			return(-1);
		}


		public bool TableExists(string tableName)
		{
			throw new Exception("TableExists not implemented for DocumentRepository.");
		}
		
		public bool TableHasField(string tableName, string fieldName)
		{
			throw new Exception("TableHasField not implemented for DocumentRepository.");
		}

		public bool HasOcr()
		{
			return false;
		}


		public bool HasImage()
		{
			return true;
		}

		public bool HasEDoc()
		{
			return false;
		}


		public string GetExplodedSortValue()
		{
			string sort = string.Empty;
			try
			{
				// A COMException from the lookup, for example when the current recordset has no
				// such column, gives an empty string instead of an error.
				sort = this.GetFieldValue("ExplodedSortValue", new FieldValueFormatInfo(m_caseInfo));
			}
			catch(System.Runtime.InteropServices.COMException)
			{
			}

			return sort;
		}

		public string GetDocAttachValue()
		{
			return string.Empty;
		}

		public string GetParentIdValue()
		{
			return string.Empty;
		}


		public IImageInformation GetImageInformationByID(string id)
		{
			ImageLabelInformation labelInfo = new ImageLabelInformation();
			// Images built through this path are never labelled.
			labelInfo.bLabelImage = false;
			DocumentRepositoryImageInformation info =
                new DocumentRepositoryImageInformation(m_DocumentRepository, 
				((SLTMain.ICaseInformation)m_caseInfo).ImageInformation(),id,labelInfo);
			return info;
		}

		public IImageInformation GetImageInformationForRow()
		{
			// The current row's value in the imaging column becomes the image id. With no
			// recordset, GetFieldValue returns empty and an empty id is passed on.
			string key = GetImagingColumn();
			string docPos = GetFieldValue(key, new FieldValueFormatInfo(m_caseInfo));
			return GetImageInformationByID(docPos);
		}

	}
}
