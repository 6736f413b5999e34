using System;
using System.Xml;
using System.Data;
using System.Text;
using System.Collections.Specialized; 
using System.Globalization;
using System.Runtime.InteropServices;
using Midania.Xml; 
using SLTMain;
using VELRONOR;
using BELDEVIK;
using SLTDataWeb;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// TypedRecordSetDataSource
	/// </summary>
	public abstract class TypedRecordSetDataSource : BusinessLogicBase, IDataSource 	
	{
		/// <summary>
		/// m_RecordSet is the single cursor shared by navigation, field reads, edits, marking and
		/// the Find* searches. Every one of them reads or moves the same current row.
		/// </summary>
		protected string m_DataSourceName = String.Empty;
		protected VELRONOR.ITypedRecordSet m_RecordSet;
		protected IPermissionReader m_PermReader;
		protected IFieldPermissionContainer m_PermContainer;
		protected CaseInformation m_CaseInfo;
		protected DataSource m_Database;
		protected DefaultQuery m_DefaultQuery;
		protected QueryParameters m_CurrentQuery;
		private int m_ImagePage;
		private bool m_bCountApproximate;
		private bool m_IsProcessed;
		private System.Collections.ArrayList m_ArrItems;
		private StringCollection m_Fields;
		protected System.Collections.ArrayList m_DefaultVirtualColumns;
		private System.Collections.Specialized.ListDictionary m_HotfactableTables;
		private System.Collections.Specialized.ListDictionary m_OcrReadyTables;
		private System.Collections.Specialized.ListDictionary m_FamilyRecordSetReadyTables;
		private Midania.Session.SessionInfo m_Session;
		private Midania.Session.ApplicationInfo m_Application;
		public string docIdCollection;
		private string m_TableName = String.Empty;
		private string m_FormName = String.Empty;
		private string m_Id = String.Empty;
		private int m_RecordSetID = -1;
		private int m_RecordSetCacheSize = -1;

		#region Methods Common To IDataSource Implementations
		/// <summary>
		/// These virtual columns are passed to every Query, so HasOcr and HasImage can read them
		/// from the row before falling back to a manager lookup.
		/// </summary>
		protected TypedRecordSetDataSource()
		{
			m_DefaultVirtualColumns = new System.Collections.ArrayList(2);
			m_DefaultVirtualColumns.Add(VELRONOR.VirtualColumnEnum.SVC_HasOCR);
			m_DefaultVirtualColumns.Add(VELRONOR.VirtualColumnEnum.SVC_HasImage);
		}
		public  QueryParameters CurrentQuery 
		{
			set{m_CurrentQuery = value;}
			get{return m_CurrentQuery;}
		}
		
		// Sets Record Set Cache Size for faster NavEnd().
		protected void SetRecordSetCacheSize()
		{
			m_RecordSetCacheSize = this.GetNumberOfRowsPerGridPage();
			// Example: 25 rows per page gives 25 * 2 + 2 = 52. Any value of 125 or more rows gives
			// 252 or more and is capped at 250.
			m_RecordSetCacheSize = m_RecordSetCacheSize * 2 + 2;

			// Enforce max of 250.
			if ( m_RecordSetCacheSize > 250 ) 
				m_RecordSetCacheSize = 250;	
		}

		// Convenience function for retrieving number of rows per grid page from WebB.Dll.
		private int GetNumberOfRowsPerGridPage() 
		{
			int rowsPerPage = 0;
			
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			SLTMain.Settings sltSettings = m_CaseInfo.SettingsGlobal(m_CaseInfo.UserName);
			string strRowsPerPage = sltSettings.get_Key("NumberOfRowsPerGridPage");

			// A non-numeric setting is replaced by 25 and written back, so the next read parses
			// cleanly.
			try 
			{
				rowsPerPage = int.Parse(strRowsPerPage, culture);
			}
			catch (System.FormatException)
			{  
				rowsPerPage = 25;
				sltSettings.set_Key("NumberOfRowsPerGridPage", rowsPerPage.ToString(culture));
			}

			return rowsPerPage;		
		}

		/// <summary>
		/// The Data Source Name logical name, used primarily for identifying Fmt Files.
		/// </summary>
		public virtual string GetName()
		{
			// Derived constructors must set m_DataSourceName. GetViewedFields builds its settings
			// section from this name.
			if ( m_DataSourceName.Length == 0 ) 
				throw new Exception("Data Source Name not set in TypedRecordSetDataSource ctor.");

			return m_DataSourceName;
		}

		/// <summary>
		/// The Id of the data source.
		/// </summary>
		public virtual string Id
		{
			set { m_Id = value; }
			get { return m_Id; }
		}
		
		/// <summary>
		/// The RecordSetId of the recordset.
		/// </summary>
		public int RecordSetId
		{
			set { m_RecordSetID = value; }
			get { return m_RecordSetID; }
		}

		/// <summary>
		/// Records the session from which the records are correct.
		/// </summary>
		public Midania.Session.SessionInfo RecordSetSession
		{
			set { m_Session = value; }
			get { return m_Session; }
		}

		/// <summary>
		/// Records the web application from which the records are correct.
		/// </summary>
		public Midania.Session.ApplicationInfo WBApplication
		{
			set { m_Application = value; }
			get { return m_Application; }
		}

		/// <summary>
		/// The current table name.
		/// </summary>
		public string TableName
		{
			set { m_TableName = value; }
			get { return m_TableName; }
		}
		#endregion //Methods Common To IDataSource Implementations
		
		#region IDataSource Members

		// Getters, Setters, and Variable Definitions.
		public int ImagePage
		{
			set { m_ImagePage = value; }
			get { return m_ImagePage; }
		}
		#endregion // IDataSource Members

		//
		//	Retrieve Methods
		//

		#region View & Save Methods

		public virtual bool SetFieldValue(string field, string theValue)
		{
			return false;
		}

		public void GetResultSet(XmlDocument xmlDocument, int numberOfElements)
		{
			GetResultSet(xmlDocument, numberOfElements, null, VELRONOR.MarkModeEnum.MM_All);
		}

		public void GetResultSet(XmlDocument xmlDocument, int numberOfElements, VELRONOR.IMarkSet markSet, VELRONOR.MarkModeEnum markMode)
		{
			// An XmlDocument result is built fully in memory, so the all-elements count is
			// rejected here and must go through an XmlTextWriter.
			if (numberOfElements == RecordSetXmlGenerator.allElements)
				throw new Exception("Invalid parameter - To retrieve all elements, you must use an XmlTextWriter, not an xmlDocument.");

			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			System.IO.TextWriter stringWriter = new System.IO.StringWriter(culture);
			XmlTextWriter writer = new XmlTextWriter(stringWriter);
			this.GetResultSet(writer, numberOfElements, markSet, markMode);

			// Replaces the document's whole content with the generated XML.
			xmlDocument.InnerXml = stringWriter.ToString();
		}
		
		public void GetResultSet(XmlTextWriter xmlTextWriter)
		{
			GetResultSet(xmlTextWriter, RecordSetXmlGenerator.allElements);
		}

		public void GetResultSet(XmlTextWriter xmlTextWriter, int numberOfElements)
		{
			//This signature is required for C++.
			GetResultSet(xmlTextWriter, numberOfElements, null, VELRONOR.MarkModeEnum.MM_All);
		}

		public void GetResultSet(XmlTextWriter xmlTextWriter, int numberOfElements, VELRONOR.IMarkSet markSet, VELRONOR.MarkModeEnum markMode)
		{
			try 
			{	
				// ensure the record set is built.
				if (m_RecordSet == null)
				{
					// changed from Query() to Query("")
					// Query() created a dependancy on the CQ1Database for Sort() to work without error.
					// We only want to enforce that dependancy when necessary, otherwise we want to 
					// defer to the default behaviour and be as open to other data sources as possible.
					Query("");	
					// After the lazy query, the cursor is placed on the first row before any XML
					// is generated.
					MoveFirst();
				}
	
				bool bCheckTheCurrentRow = true;
				// set the markset for the operation
				if (markSet != null)
				{
					SetMarkSetInformation(markMode, markSet);
					
					// hate to do the IsCurrentRowMarked call here - better to use a MoveFirst()
					// that honors the mark mode & markset, but don't know how.
					bool bIsCurrentRowMarked = markSet[m_RecordSet];
					// Only MM_Marked and MM_Unmarked reposition the cursor; MM_All leaves it where
					// it is.
					switch (markMode)
					{
				
						case VELRONOR.MarkModeEnum.MM_Marked:
							if ( ! bIsCurrentRowMarked) 
								MoveFirst(); 
							break;

						case VELRONOR.MarkModeEnum.MM_Unmarked:
							if (bIsCurrentRowMarked) 
								MoveFirst(); 
							break;
					}

					// We have just checked that the current row is marked - don't check it again.
					bCheckTheCurrentRow = false;
				}
				
				// Highlighting uses m_DefaultQuery. The generator throws if no query has run and
				// the query passed is null.
				RecordSetXmlGenerator recordsetGenerator = this.GetRecordsetXmlGenerator(m_DefaultQuery, true);				
				recordsetGenerator.GenerateRecordSetXml(xmlTextWriter, numberOfElements, bCheckTheCurrentRow);
			}
			catch(Exception e) 
			{
				throw new Exception(e.Message, e);
			}
			finally 
			{
				// Runs even when markSet was null. ResetMarkSetInformation throws unless
				// m_RecordSet is an IMarkableRecordSet, so this method needs a markable record
				// set.
				ResetMarkSetInformation();
			}
		}
		#endregion //View & Save Methods

		//
		//	Movement Methods
		//

		#region Record Movement Methods

		public bool MoveNext()
		{
			if (m_RecordSet != null)
			{
				m_RecordSet.MoveNext();
				
				// Stepping past the end puts the cursor back on the last row and returns false, so
				// callers are never left on the EOF position.
				if (this.EOF() == true)
				{ 
					m_RecordSet.MoveLast();
					return false;
				}
				else
					return true;
			}
			
			return false;
		}
	
		public bool MovePrevious()
		{
			if (m_RecordSet != null)
			{
				m_RecordSet.MovePrevious();
				
				// Mirror of MoveNext: stepping before the start returns to the first row and
				// returns false.
				if (this.BOF() == true)
				{
					m_RecordSet.MoveFirst();
					return false;
				}
				else
					return true;
			}	
			
			return false;		
		}
	
		public bool MoveFirst()
		{
			if (m_RecordSet != null)
			{
				m_RecordSet.MoveFirst();
				return true;
			}
			else
				return false;			
		}

		public bool MoveLast()
		{
			if (m_RecordSet != null)
			{
				m_RecordSet.MoveLast();
				return true;
			}
			else
				return false;			
		}

		public int NumberOfFields()
		{			
			VELRONOR.IRecordSetFieldCollection iterator = m_RecordSet.Fields;
			return iterator.Count;	
		}

		public bool Move(int recordNumber)
		{
			if (m_RecordSet != null)
			{
				m_RecordSet.Move(recordNumber);
				return true;
			}
			else
				return false;
		}

		public bool BOF()
		{
			return m_RecordSet.Bof;
		}
	
		public bool EOF()
		{
			return m_RecordSet.Eof;
		}

		/// <summary>
		/// Returns 0 when there is no record set, which cannot be told apart from the first
		/// position.
		/// </summary>
		public int Position()
		{
			if (m_RecordSet != null)
				return m_RecordSet.AbsolutePosition;
			else
				return 0;
		}

		public int Count()
		{
			if (m_RecordSet != null)
			{
				// Reset on every call, so IsCountApproximate describes only the latest Count.
				m_bCountApproximate = false;
				int count = m_RecordSet.RecordCount;

				// SQl Server returns -1 when using a
				// forward only cursor (for speed).  If the user performed a
				// query without a where clause, get the "approximate" number
				// of rows.
				if ( count == -1 && !HasWhereClause() && !this.IsExplodedSort() ) 
				{
					// Get a crude row count.
					count = GetApproximateRowCount();
					// The approximate count is the table's stored row count, so it is used only
					// for unfiltered, non-exploded-sort queries. It can still be -1 when no schema
					// reader is available, and the flag is set regardless.
					m_bCountApproximate = true;
				}
				return count;
			}
			else
				return 0;
		}

		public bool IsCountApproximate()
		{
			return m_bCountApproximate;
		}

		// Check to see if the query specified a where clause.
		private bool HasWhereClause() 
		{
			ISearchTree searchTree = m_DefaultQuery.SearchTree;
			if (searchTree != null)
			{
				ISearchField searchRoot = searchTree.SearchRoot;
				if (searchRoot != null)
				{
					// A non-null search field means a where clause was present.
					return true;
				}
			}
			return false;
		}
		
		// Check to see if the user specified an ExplodedSort.
		private bool IsExplodedSort() 
		{
			ISortOrderCollection sortOrders = m_DefaultQuery.SortCollection;
			if (sortOrders != null)
			{
				int count = sortOrders.Count;
				for (int i=0; i<count; i++)
				{
					ISortOrder sortOrder = sortOrders[i] as ISortOrder;
					if (sortOrder != null)
					{
						switch (sortOrder.SortOrder)
						{
							case VELRONOR.SortOrderEnum.SESO_Exploded_Ascending:
							case VELRONOR.SortOrderEnum.SESO_Exploded_Descending:
								return true;
						}
					}
				}
			}
			return false;
		}

		// Get number of rows in approximate way from the SysInfo.Sys file.
		private int GetApproximateRowCount()
		{
			// Stays -1 when the table has no schema reader.
			int rowCount = -1;

			ISchemaReader schemaReader = this.GetSchemaReader(this.TableName);
			if (schemaReader != null)
				rowCount = schemaReader.GetTableRowCount(TableName, true);

			return rowCount;
		}
		#endregion //Record Movement Methods

		#region Field Info Methods and Properties

		public string FormName 
		{
			set { m_FormName = value; }
			get { return m_FormName; }
		}
		public virtual string GetTitleName()
		{
			// Remain compatible with underlying table name as title name,
			// override in data source that has different title name.
			return TableName;
		}

		public string GetFieldName(int fieldIndex)
		{
			VELRONOR.IRecordSetFieldCollection iterator = m_RecordSet.Fields;
			IRecordSetField theItem = iterator.get_ItemByVariant(fieldIndex);
			return theItem.Name;
		}
		
		public FieldTypeEnum GetFieldType(string fieldName)
		{
			// With a record set, an unknown field returns SEFT_Unknown. The table-definition path
			// below has no such check.
			if (m_RecordSet != null)
			{
				VELRONOR.IRecordSetFieldCollection fields = m_RecordSet.Fields;
				if (fields.ItemExists(fieldName) == false)
					return FieldTypeEnum.SEFT_Unknown;

				IRecordSetField theType = fields.get_ItemByVariant(fieldName);
				return theType.Type;
			}
			else
			{
				// If the m_RecordSet hasn't been created, use the table definition.
				// SCR 38713: Issue Type not allowed issue under EX table
				ITableDef aTableDef = this.GetTableDef(this.TableName);
				IDBFieldCollection fields = aTableDef.Fields;
				IDBField theType = fields.get_NamedItem(fieldName);
				return theType.Type;
			}
		}

		public int GetFieldDefinedSize(string fieldName)
		{
			VELRONOR.IRecordSetFieldCollection fields = m_RecordSet.Fields;
			IRecordSetField theType = fields.get_ItemByVariant(fieldName);
			return theType.DefinedSize;
		}

		public bool IsFieldReadOnly(string field)
		{
			VELRONOR.IRecordSetFieldCollection fields = m_RecordSet.Fields;
			// A field missing from the record set counts as read-only.
			if (fields.ItemExists(field) == false)
				return true;

			IRecordSetField theField = fields[field];
			FieldPermissionEnum permission = FieldPermissionEnum.SFP_None;
			
			// (SCR 34321) Check that m_PermContainer is not null.  If null, may need to 
			// retrieve permission reader.
			if (m_PermContainer == null)
				this.GetPermissionReader(this.TableName);
				
			// The container is filled only when the field-permissions feature is installed.
			// Otherwise it stays null and permission stays SFP_None.
			if (m_PermContainer != null)
				permission = m_PermContainer.get_Permission(field);

			// A field is read-only if the record set says so, or if the user holds only read
			// permission on it.
			if (theField.IsReadOnly == false)
			{	
				if (permission == VELRONOR.FieldPermissionEnum.SFP_Read)
					return true;
			}
			
			return theField.IsReadOnly;
		}

		public bool IsFieldNullable(string field)
		{
			VELRONOR.IRecordSetFieldCollection fields = m_RecordSet.Fields;
			IRecordSetField theField = fields[field];
			return theField.IsNullable;
		}
		
		/// <summary>
		/// A missing field and a null value both return an empty string. A field type not handled
		/// below throws.
		/// </summary>
		public string GetFieldValue(string fieldIndex, FieldValueFormatInfo formatInfo)
		{
			string theValue = String.Empty;
			
			if (m_RecordSet.Fields.ItemExists(fieldIndex))
			{
				if (m_RecordSet.get_IsFieldNull(fieldIndex))
				{
					theValue = String.Empty;
				}
				else
				{
					VELRONOR.IRecordSetFieldCollection fields = m_RecordSet.Fields;
					IRecordSetField theType = fields.get_ItemByVariant(fieldIndex);
		
					string fieldName = theType.Name;

					switch (theType.Type)
					{
						case FieldTypeEnum.SEFT_Int32:
							int nInteger = m_RecordSet.GetLong(fieldName);
							CultureInfo culture = CultureFormatProvider.Instance().Culture;
							theValue = nInteger.ToString(culture);
							break;

						case FieldTypeEnum.SEFT_FixedLengthText:
							theValue = m_RecordSet.GetPreviewString(fieldName);
							break;
						
						case FieldTypeEnum.SEFT_VariableLengthText:
							theValue = m_RecordSet.GetFullString(fieldName);
							break;
						
						case FieldTypeEnum.SEFT_Currency:
							decimal money = m_RecordSet.GetCurrency(fieldName);
							theValue = FieldTypeFormat.FormatCurrency(money, formatInfo);
							break;
						
						case FieldTypeEnum.SEFT_Date:
							VELRONOR.IFuzzyDate fuzzyDate = m_RecordSet.GetFuzzyDate(fieldName);
							theValue = FieldTypeFormat.FormatDate(fuzzyDate, formatInfo);
							break;
						
						case FieldTypeEnum.SEFT_Time:
							VELRONOR.IFuzzyTime fuzzyTime = m_RecordSet.GetFuzzyTime(fieldName);
							theValue = FieldTypeFormat.FormatTime(fuzzyTime, formatInfo);
							break;

						case FieldTypeEnum.SEFT_DateTime:
							DateTime timestamp = m_RecordSet.GetTimestamp(fieldName);
							theValue = FieldTypeFormat.FormatDateTime(timestamp, formatInfo);
							break;
						
						case FieldTypeEnum.SEFT_Double:
						case FieldTypeEnum.SEFT_Real:
							double doubleVal = m_RecordSet.GetDouble(fieldName);
							theValue = this.FormatDoubleValue(doubleVal);
							break;
					
						case FieldTypeEnum.SEFT_MultiEntry:
							IMultiEntry list = m_RecordSet.GetComplexValue(fieldName) as IMultiEntry;
							// m_IsProcessed and m_ArrItems are passed by ref and live on this
							// instance, so their state carries over between calls and rows.
							theValue = FieldTypeFormat.FormatMultiEntry(fieldName, this.m_CaseInfo, list, this.m_Application, ref m_IsProcessed, ref m_ArrItems);
							break;
						
						// SCR 3432 Unsupported fieldType errors out, and prevents Document View info display.
						default:
							throw new Exception("SLTDataRecordSetXmlGenerator.GetFieldValue: Unknown Field Type For Column: " + fieldName);
					}
				}
			}

			return theValue;
		}

		/// <summary>
		/// Formats a double to contain 7 characters total, either a decimal notation
		/// (i.e. 12.34567) or exponential (i.e. 1.2345+e67 for 12345600000.0).
		/// </summary>
		/// <param name="doubleVal"></param>
		/// <returns></returns>
		private string FormatDoubleValue(double doubleVal)
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			string retVal = String.Empty;

			// Get number of digits before pointfor appropriate formatting.
			// Math.Floor for positive and Math.Ceiling for negative numbers
			// both round toward zero.
			double doubleAsFloor = 0;
			// Truncating toward zero keeps only the integer digits, whose count picks the format
			// below.
			if ( doubleVal >= 0 ) 
			{
				doubleAsFloor = Math.Floor(doubleVal);
			}
			else
			{
				doubleAsFloor = Math.Ceiling(doubleVal);
			}

			// A format of only '#' renders zero as an empty string. Zero and positive values below
			// 1 therefore get length 0 and take the exponential branch: 0.5 gives "5e-01".
			string numberOnlyNoDecimal = doubleAsFloor.ToString("############", culture);
			int len = numberOnlyNoDecimal.Length;
			// More than 7 integer digits also go exponential: 12345678 gives "1.234568e+07".
			if ( len > 7 || len == 0 )
			{
				// Default to "general" numeric formatting.
				retVal = doubleVal.ToString("0.######e+00", culture);
			}
			else
			{
				// Default 6 places to the right of the decimal point.
				string decFormat = "#######";

				// Add the period in front of where the digits before the point are, and
				// display the resultant formatted decimal value.
				// We add 3 to the start so we insert zeros along with the period.
				decFormat = decFormat.Insert(len, "0.0");
				// Example: 123.456789 has length 3, giving format "###0.0####" and "123.45679".
				// Length 1 gives "#0.0######" (up to 6 decimals); length 7 gives "#######0.0".
				retVal = doubleVal.ToString(decFormat, culture);
			}

			return retVal;
		}

		public bool SetFields(StringCollection fields)
		{
			m_Fields = fields;

			return true;
		}
			
        public IDBSysInfoReader GetDBSysInfoReader(string tableName)
        {
            IDataObjectFactory factory = GetDataObjectFactory(tableName);

            //SLTDB returns E_NOINTERFACE if the factory doesn't implement the ITableDefCreator interface.
            return factory.GetDataObject(ObjectTypeEnum.OT_SchemaReader) as IDBSysInfoReader;
        }
		
		//
		//	Permission, Manager, and Provider Helper Methods
		//
		public void GetPermissionReader(string tableName)
		{
			// must first check whether permissions are installed
			// otherwise, calling GetPermissionReader() on a system
			// without permissions will ruin our MarkSet mechanism
			IFeatures feature = new SLTMain.FeaturesClass();
			if (feature.IsFeatureInstalled(SLTMain.FeatureEnum.FeatureFieldPermissions))
			{
				IDataObjectFactory factory = GetDataObjectFactory(tableName);

				//SLTDB returns E_NOINTERFACE if the factory doesn't implement the ITableDefCreator interface.
				m_PermReader = factory.GetDataObject(ObjectTypeEnum.OT_PermissionReader) as IPermissionReader;

			  m_PermContainer = m_PermReader.GetFieldPermissions(tableName);
			}
		}
		
		public IReviewSetManager GetReviewSetManager(string tableName)
		{
			string iBlazeInstallation = GetIBlazeInstallation();
			string path = m_CaseInfo.Path;

			//No support for C++ constructor parameters, must use Initialize function.
			IReviewSetManager manager = new DefaultReviewSetManagerClass();
			manager.Initialize(iBlazeInstallation, path);

			return manager;
		}
		
		private string GetIBlazeInstallation()
		{
			string iBlazeInstallation = String.Empty;
			Microsoft.Win32.RegistryKey key =
				Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Contoso\WebBlaze");
			// Empty when the key is absent. Null when the value is absent or is not a string.
			if (key != null)
				iBlazeInstallation = key.GetValue("iBlazeInstallation") as string;

			return iBlazeInstallation;
		}

		private IMarkSetBuilder GetMarkSetBuilder(string tableName)
		{
			return this.GetMarkSetBuilder(tableName, false);
		}

		/// <summary>
		/// With bCheckSupports, a builder for a table that is not markable is discarded and null is
		/// returned.
		/// </summary>
		private IMarkSetBuilder GetMarkSetBuilder(string tableName, bool bCheckSupports)
		{
			IDataObjectFactory factory = GetDataObjectFactory(tableName);
			IMarkSetBuilder builder =
				factory.GetDataObject(ObjectTypeEnum.OT_MarkSetBuilder) as IMarkSetBuilder;
			
			if (builder != null)
			{
				if (bCheckSupports)
					if ( ! builder.IsTableMarkable(tableName))
						builder = null;
			}

			return builder;
		}

		private IRecordSetFactory GetRecordSetFactory(string tableName)
		{
			IDataObjectFactory factory = GetDataObjectFactory(tableName);
			return factory.GetDataObject(ObjectTypeEnum.OT_RecordSetFactory) as IRecordSetFactory;
		}

		private IHotFactManager GetHotFactManager(string tableName)
		{
			return this.GetHotFactManager(tableName, false);
		}

		private IHotFactManager GetHotFactManager(string tableName, bool bCheckSupports)
		{
			IDataObjectFactory factory = GetDataObjectFactory(tableName);
			IHotFactManager hotFactManager =
				factory.GetDataObject(ObjectTypeEnum.OT_HotFactManager) as IHotFactManager;
			
			if (hotFactManager != null)
			{
				if (bCheckSupports)
					if ( ! hotFactManager.IsTableHotFactable(tableName))
						hotFactManager = null;
			}

			return hotFactManager;
		}

		private IOCRManager GetOcrManager(string tableName) 
		{
			IOCRManager ocrManager = null;
			this.GetOcrManager(tableName, out ocrManager);
			return ocrManager;
		}

		/// <summary>
		/// Failures come back as an Error instead of being thrown, with ocrManager null. A null
		/// return means success. The EDoc and image variants below follow the same pattern.
		/// </summary>
		private Error GetOcrManager(string tableName, out IOCRManager ocrManager) 
		{
			try
			{
				IDataObjectFactory factory = this.GetDataObjectFactory(tableName);
				ocrManager = 
					factory.GetDataObject(ObjectTypeEnum.OT_OCRManager) as IOCRManager;
			}
			catch (Exception e) 
			{
				ocrManager = null;
				return new Error(e);
			}

			return null;
		}

		public IEDocManager GetEDocManager(string tableName) 
		{
			IEDocManager eDocManager = null;
			GetEDocManager(tableName, out eDocManager);
			return eDocManager;
		}

		public Error GetEDocManager(string tableName, out IEDocManager eDocManager) 
		{
			try
			{
				IDataObjectFactory factory = this.GetDataObjectFactory(tableName);
				eDocManager = 
					factory.GetDataObject(ObjectTypeEnum.OT_EDocManager) as IEDocManager;
			}
			catch (Exception e) 
			{
				eDocManager = null;
				return new Error(e);
			}

			return null;
		}

		private IImageManager GetImageManager(string tableName) 
		{
			IImageManager imageManager = null;
			this.GetImageManager(tableName, out imageManager);
			return imageManager;
		}

		private Error GetImageManager(string tableName, out IImageManager imageManager) 
		{
			try
			{
				IDataObjectFactory factory = this.GetDataObjectFactory(tableName);
				imageManager = 
					factory.GetDataObject(ObjectTypeEnum.OT_ImageManager) as IImageManager;
			}
			catch (Exception e) 
			{
				imageManager = null;
				return new Error(e);
			}

			return null;
		}

		public VELRONOR.IFormDescriptionProvider GetFormDescriptionProvider()
		{
			return GetFormDescriptionProvider(this.TableName);
		}

		public VELRONOR.IFormDescriptionProvider GetFormDescriptionProvider(string tableName)
		{
			IFormDescriptionProvider formDescriptionProvider = null;

			IDataObjectFactory factory = GetDataObjectFactory(tableName);
			try
			{
				formDescriptionProvider = factory.GetDataObject(ObjectTypeEnum.OT_FormDescriptionProvider) as IFormDescriptionProvider;
			}
			catch (System.Runtime.InteropServices.COMException dbe)
			{
				// This one COM error code yields a null provider; every other COM error
				// propagates.
				if (dbe.ErrorCode != unchecked((int)0x800C0006))
					throw dbe;
			}
			
			return formDescriptionProvider;
		}
		
		#endregion //Methods Common To IDataSource Implementations

		//
		// Aggregate methods 
		//
		#region Aggregate, Marking, and Familiy Methods
		public VELRONOR.ITallyResults Tally(string fieldName, DateTallyEnum dateTallyBitmask)
		{
			ITallyResults results = null;
			ITallyProvider provider = GetTallyProvider(TableName);
			if (provider == null)
				throw new Exception("Tally Provider not available");

			ITallyField tallyField = new DefaultTallyFieldClass();
			tallyField.FieldName = fieldName;
			
			FieldTypeEnum fieldType = this.GetFieldType(fieldName);
			// Date and DateTime fields are tallied by date buckets chosen by dateTallyBitmask; all
			// other types are tallied by value.
			if (fieldType == FieldTypeEnum.SEFT_Date || 
				fieldType == FieldTypeEnum.SEFT_DateTime)
			{
				results = provider.TallyQueryByDate(m_DefaultQuery, tallyField, dateTallyBitmask, TallyOptionEnum.TO_UseDefaults);

				// Only results that support IDateFormatterConfig get the case's date display and
				// fuzzy replacement settings.
				IDateFormatterConfig dateConfig = results as IDateFormatterConfig;
				if (dateConfig != null)
				{
					FieldValueFormatInfo dateFormat = new FieldValueFormatInfo(m_CaseInfo);
									
					dateConfig.DisplayFormat = dateFormat.m_DateFormat.m_FormatDefaultDate;
					dateConfig.FuzzyNumericReplacement = dateFormat.m_DateFormat.m_FuzzyNumericReplacement;
					dateConfig.FuzzyShortMonthReplacement = dateFormat.m_DateFormat.m_FuzzyShortMonthReplacement;
					dateConfig.FuzzyLongMonthReplacement = dateFormat.m_DateFormat.m_FuzzyLongMonthReplacement;
				}
			}
			else
				results = provider.TallyQueryByField(m_DefaultQuery, tallyField, TallyOptionEnum.TO_UseDefaults);
			
			return results;
		}
	
		private ITallyProvider GetTallyProvider(string tableName)
		{
			IDataObjectFactory factory = GetDataObjectFactory(tableName);
			return factory.GetDataObject(ObjectTypeEnum.OT_TallyProvider) as ITallyProvider;
		}

		/// <summary>
		/// markPositions are positions passed to Move. The cursor is moved back to its starting
		/// position after all marks are set.
		/// </summary>
		public IMarkSet GetMarkSet(int[] markPositions, out string docIdCollection)
		{
			IMarkSet markSet = null;			
			int originalZeroBasedPosition = this.Position();
			string tableName = TableName;

   			IMarkSetBuilder builder = this.GetMarkSetBuilder(tableName);
			
			// The out parameter hides the docIdCollection field. Returns null with an empty string
			// when the table has no mark-set builder.
			docIdCollection = "";
   			if (builder != null)
			{
				markSet = builder.GetNewMarkSet(tableName);
				// Each marked row appends its BegDoc value and ';', giving for example "A1;B2;". A
				// repeated position adds its id twice.
				foreach (int zeroBasedPosition in markPositions)
				{
					try 
					{
						this.Move(zeroBasedPosition);
					}
					catch (Exception e)
					{
						throw new Exception("An invalid mark was specified.", e);
					}
					markSet.SetMarkForRow(m_RecordSet, true);
					// build the list of docIDs that we are marking
					docIdCollection += m_RecordSet.GetFullString(this.GetBegDocColumn()) + ";";
				}
				this.Move(originalZeroBasedPosition); 
			}

			return markSet;
		}

		public string GetFullString()
		{
			return m_RecordSet.GetFullString(this.GetBegDocColumn());
		}

		public void GenerateFamilyRecords(bool bIncludeAllChildren,
										  bool bMarkReunitedFamilies,
										  bool isTopLevelParent,
										  bool isRowsMarked, 
										  MarkModeEnum eMarkMode,
										  ref IMarkSet markset)
		{
			// Runs only for a positive RecordCount; an unknown count of -1 is skipped as well as
			// an empty set.
			if (m_RecordSet.RecordCount > 0)
			{
				string strTableName = TableName;
				string strFmColumn = GetBegDocColumn();
				string strParentIdColumn = GetParentIdColumn();
				string strAttachColumn = GetDocAttachColumn();

				// All three meta columns (BegDoc, parent id, attachment) must be configured, or
				// the table cannot form families.
				if (strFmColumn.Length == 0 || strParentIdColumn.Length == 0 || strAttachColumn.Length == 0)
					throw new Exception("Table not Family RecordSet Ready.");
				
				VELRONOR.ITypedRecordSet resultRecordSet = null;
				IMarkSet outMarkset = null;

				IFamilyRecordFinderFactory1 factory = null;
				IDataObjectFactory objFactory = GetDataObjectFactory(strTableName);
				factory = objFactory.GetDataObject(ObjectTypeEnum.OT_FamilyRecordFinderFactory) as IFamilyRecordFinderFactory1;
				bool supports = factory.TableSupportsFamilyRecords(strTableName);
				if (supports)
				{
					IFamilyRecordFinder1 finder = factory.GetFamilyRecordFinder(strTableName) as IFamilyRecordFinder1;

					//Determine Ancestor mode.
					if (isTopLevelParent)
						finder.AncestorBehavior = AncestorBehaviorEnum.AB_StartFromUltimateParent;
					else
						finder.AncestorBehavior = AncestorBehaviorEnum.AB_StartFromSelf;
						
					//Determine descendant mode.
					if (bIncludeAllChildren)
						finder.MaximumSearchDepth = isTopLevelParent ? -1 : 1;
					else
						finder.MaximumSearchDepth = 0;

					MarksetSearchTypeEnum searchType;
					// searchType is consulted only on the marked-record path below; MM_All uses
					// FindFamilyRecordsForRecordSet.
					switch (eMarkMode)
					{
						case MarkModeEnum.MM_All:
						case MarkModeEnum.MM_Marked:
							searchType = MarksetSearchTypeEnum.MST_RecordsInMarkset;
							break;
						case MarkModeEnum.MM_Unmarked:
							searchType = MarksetSearchTypeEnum.MST_RecordsNotInMarkset;
							break;
						default:
							searchType = MarksetSearchTypeEnum.MST_Unknown;
							break;
					}
					
					VELRONOR.ITypedRecordSet trs = m_RecordSet;

					if (eMarkMode != MarkModeEnum.MM_All)
						finder.FindFamilyRecordsForMarkedRS(trs, objFactory, strTableName, markset, searchType, string.Empty, out resultRecordSet, out outMarkset);
					else
						finder.FindFamilyRecordsForRecordSet(trs, out resultRecordSet, out outMarkset);

					// Both the caller's markset and this instance's record set are replaced by the
					// family result. Later navigation and edits run over the family rows.
					markset = outMarkset;
					m_RecordSet = resultRecordSet;
				}
			}
		}
		#endregion //Aggregate, Marking, and Familiy Methods

		#region Edit Multi-, Single-, and Single-Field Entry Methods (and related methods)
		/// <summary>
		/// Adds each value to the multi-entry field of every row the record set iterates under the
		/// given mark mode. A row is written only if it gained a value; otherwise it is unlocked.
		/// </summary>
		public void AddMultiEntries(StringCollection newVals,
									string fieldName,
									MarkModeEnum eMarkMode,
									ref IMarkSet markset)
		{
						
			IUpdatableRecordSet updateSet = m_RecordSet as IUpdatableRecordSet;
			
			try
			{
				SetMarkSetInformation(eMarkMode, markset);
				
				if (updateSet != null)						
				{
					int recCount = m_RecordSet.RecordCount;
					// -1 is an unknown count and is still walked; only a known count of 0 skips
					// the loop.
					if ((recCount == -1) || (recCount > 0))
					{
						m_RecordSet.MoveFirst();						
						if (m_RecordSet.Eof == false)						
						{
							string docIdColumnName = this.GetBegDocColumn();
							docIdCollection = "";
		
							Exception exception = null;
							// A failure on one row is remembered and the loop goes on to the next
							// row. Only the last exception is reported, after every row has been
							// tried.
							do
							{
								bool bUpdateSuccess = false;
								bool bLocked = false;
								try
								{
									updateSet.LockCurrentRow();					
									bLocked = true;

									IMultiEntry rdsComplexCol = m_RecordSet.GetComplexValue(fieldName) as IMultiEntry;
				
									IStringCollection selectionList = rdsComplexCol as IStringCollection;

									if (selectionList != null)
									{
										foreach(String newVal in newVals)
										{
											//Add Item only if not already in list
											bool bFoundString = false;
											// selectionList and rdsComplexCol are the same object,
											// so Count is re-read after each Add. A value repeated
											// in newVals is therefore added only once. Matching is
											// exact and case-sensitive.
											int count = selectionList.Count;
											for (int i=0; (i<count && !bFoundString); i++)
											{
												string currValue = selectionList[i];
												if (currValue == newVal)
													bFoundString = true;
											}
											if (!bFoundString)
											{
												rdsComplexCol.Add(newVal);							
												// The row's BegDoc value is appended once per value
												// added, so a row gaining two values appears twice
												// in docIdCollection.
												bUpdateSuccess = true;
												// Build the list of docIDs that have been modified.
												docIdCollection += m_RecordSet.GetFullString(docIdColumnName) + ";";
											}
										}
									}

									if (bUpdateSuccess)
									{
										IComplexValue theValue = rdsComplexCol;
										updateSet.PutComplexValue(fieldName, theValue);
										updateSet.Update();
										// After Update the row is no longer treated as locked, so
										// the finally block does not unlock it again.
										bLocked = false;
									}
									else
									{
										updateSet.UnlockCurrentRow();
										bLocked = false;
									}
								}
								catch( Exception e )
								{
									exception = e;	
								}
								finally
								{
									// Reached with bLocked set only when an exception came after
									// LockCurrentRow and before Update or Unlock.
									if ( bLocked )
									{
										updateSet.UnlockCurrentRow();											
										bLocked = false;
									}
								}
								m_RecordSet.MoveNext();
							}
							while(m_RecordSet.Eof == false);
							// The cursor is always left on the first row afterwards.
							m_RecordSet.MoveFirst();

							if (exception != null ) 
								throw new Exception("One or more of the rows may not have been updated.  Please validate your data.\n" + exception.Message, exception );
						}
					}
				}	
			}
			catch (Exception exp)
			{
				throw exp;
			}
			finally
			{
				ResetMarkSetInformation();
			}
			return;
		}
	
		/// <summary>
		/// Same row walk and error handling as AddMultiEntries, but removes values.
		/// </summary>
		public void RemoveMultiEntries(StringCollection removeVals,
									   string fieldName,
									   MarkModeEnum eMarkMode,
									   ref IMarkSet markset)
		{
			IUpdatableRecordSet updateSet = m_RecordSet as IUpdatableRecordSet;
			try
			{
				SetMarkSetInformation(eMarkMode, markset);
				
				if (updateSet != null)						
				{
					int recCount = m_RecordSet.RecordCount;
					if ((recCount == -1) || (recCount > 0))
					{
						m_RecordSet.MoveFirst();	
						if (m_RecordSet.Eof == false)						
						{
							Exception exception = null;
							string docIdColumnName = this.GetBegDocColumn();
							docIdCollection = "";
							do
							{
								bool bUpdateSuccess = false;
								bool bLocked = false;
								try
								{
									updateSet.LockCurrentRow();					
									bLocked = true;

									IMultiEntry rdsComplexCol = m_RecordSet.GetComplexValue(fieldName) as IMultiEntry;
				
									IStringCollection selectionList = rdsComplexCol as IStringCollection;

									if (selectionList != null)
									{
										foreach(String removeVal in removeVals)
										{
											//Remove value, if found 
											bool bFoundString = false;
											int valIndex = 0;
											int count = selectionList.Count;
											// Stops at the first match, so only one copy of a
											// value is removed per row. Count is re-read after
											// each Remove.
											for (int i=0; (i<count && !bFoundString); i++)
											{
												string currValue = selectionList[i];
												if (currValue == removeVal)
												{
													bFoundString = true;
													valIndex = i;
												}
											}
											if (bFoundString)											
											{
												rdsComplexCol.Remove(valIndex);
												
												bUpdateSuccess = true;
												// Build the list of docIDs that have been modified.
												docIdCollection += m_RecordSet.GetFullString(docIdColumnName) + ";";
											}
										}
									}

									if(bUpdateSuccess)
									{
										IComplexValue theValue = rdsComplexCol;
										updateSet.PutComplexValue(fieldName, theValue);
										updateSet.Update();
										bLocked = false;
									}
									else
									{
										updateSet.UnlockCurrentRow();
										bLocked = false;
									}
								}
								catch( Exception exp )
								{
									exception = exp;
								}
								finally
								{
									if ( bLocked )
									{
										updateSet.UnlockCurrentRow();											
										bLocked = false;
									}
								}
							
								m_RecordSet.MoveNext();

							}while(m_RecordSet.Eof == false);

							m_RecordSet.MoveFirst();

							if ( exception != null ) 
								throw new Exception("One or more of the rows may not have been updated.  Please validate your data.\n" + exception.Message, exception );
						}
					}
				}
			}
			catch (Exception exp)
			{
				throw exp;
			}
			finally
			{
				ResetMarkSetInformation();
			}
		}

		/// <summary>
		/// Same row walk as AddMultiEntries, but replaces the whole list on every row; an empty
		/// vals clears it. docIdCollection is not touched here.
		/// </summary>
		public void EditMultiEntries(StringCollection vals,
									 string fieldName,
									 MarkModeEnum eMarkMode,
									 ref IMarkSet markset)
		{
			IUpdatableRecordSet updateSet = m_RecordSet as IUpdatableRecordSet;
			try
			{
				SetMarkSetInformation(eMarkMode, markset);
				
				if (updateSet != null)						
				{
					int recCount = m_RecordSet.RecordCount;
					if ((recCount == -1) || (recCount > 0))
					{
						m_RecordSet.MoveFirst();	
						if (m_RecordSet.Eof == false)						
						{
							Exception exception = null;
							do
							{
								bool bUpdateSuccess = false;
								bool bLocked = false;
								try
								{
									updateSet.LockCurrentRow();
									bLocked = true;

									IMultiEntry rdsComplexCol = m_RecordSet.GetComplexValue(fieldName) as IMultiEntry;
				
									IStringCollection selectionList = rdsComplexCol as IStringCollection;

									if (selectionList != null)
									{
										// RemoveAll runs before the new values are added, so the
										// field ends up holding exactly vals, in order.
										rdsComplexCol.RemoveAll();
										foreach(string newVal in vals)
										{
											rdsComplexCol.Add(newVal);							
										}
										bUpdateSuccess = true;
									}

									if(bUpdateSuccess)
									{
										IComplexValue theValue = rdsComplexCol;
										updateSet.PutComplexValue(fieldName, theValue);
										updateSet.Update();
										bLocked = false;
									}
									else
									{
										updateSet.UnlockCurrentRow();
										bLocked = false;
									}
								}
								catch (Exception e)
								{
									exception = e;
								}
								finally
								{
									if ( bLocked )
									{
										updateSet.UnlockCurrentRow();
										bLocked = false;
									}
								}
							
								m_RecordSet.MoveNext();

							}while(m_RecordSet.Eof == false);

							m_RecordSet.MoveFirst();

							if ( exception != null ) 
								throw new Exception("One or more of the rows may not have been updated.  Please validate your data.\n" + exception.Message, exception );
						}
					}
				}	
			}
			catch (Exception exp)
			{
				throw exp;
			}
			finally
			{
				ResetMarkSetInformation();
			}	
		}

		/// <summary>
		/// Writes the same string into fieldName on every iterated row.
		/// </summary>
		public void EditSingleEntries(string vals,
									  string fieldName,
									  MarkModeEnum eMarkMode,
									  ref IMarkSet markset)
		{
			IUpdatableRecordSet updateSet = m_RecordSet as IUpdatableRecordSet;
			
			try
			{
				SetMarkSetInformation(eMarkMode, markset);
				
				if (updateSet != null)						
				{
					int recCount = m_RecordSet.RecordCount;
					if ((recCount == -1) || (recCount > 0))
					{
						m_RecordSet.MoveFirst();						
						if (m_RecordSet.Eof == false)						
						{
							string docIdColumnName = this.GetBegDocColumn();
							docIdCollection = "";
		
							Exception exception = null;
							do
							{
								bool bLocked = false;
								try
								{
									updateSet.LockCurrentRow();					
									bLocked = true;

									// The BegDoc value is appended only after Update succeeds, so
									// failed rows are left out of docIdCollection.
									updateSet.PutString(fieldName, vals);
									updateSet.Update();
									bLocked = false;

									// Build the list of docIDs that have been modified.
									docIdCollection += m_RecordSet.GetFullString(docIdColumnName) + ";";
								}
								catch( Exception exp )
								{
									exception = exp;	
								}
								finally
								{
									if ( bLocked )
									{
										updateSet.UnlockCurrentRow();											
										bLocked = false;
									}
								}
								m_RecordSet.MoveNext();
							}
							while(m_RecordSet.Eof == false);
							m_RecordSet.MoveFirst();

							if ( exception != null ) 
								throw new Exception("One or more of the rows may not have been updated.  Please validate your data.\n" + exception.Message, exception );
						}
					}
				}
			}
			catch (Exception exp)
			{
				throw exp;
			}
			finally
			{
				ResetMarkSetInformation();
			}
			return;
		}

		public bool IsMandatory(string fieldName)
		{
			CoreDatabase DefaultCase = new CoreDatabase(this.m_CaseInfo); // used for accessing Web.Case Information
			
			// Table and form come from a fresh CoreDatabase, not from this instance's TableName or
			// FormName. An empty form name always gives false.
			string tableName = DefaultCase.TableName;
			string formName = DefaultCase.FormName;
		
			bool bIsMandatory = false;
		
			IFormDescriptionProvider formDescriptionProvider = DefaultCase.GetFormDescriptionProvider(tableName); 
			if (formDescriptionProvider != null && formName.Length != 0)
			{
				IFormDescription formDesc = formDescriptionProvider.GetFormDescription(formName);
				if ( (formDesc != null) && (formDesc.Fields.ItemExists(fieldName)))
				{
					IFormField aField = formDesc.Fields.get_NamedItem(fieldName);
					if (aField != null)
					{
						FormFieldPropertyEnum bitMask = FormFieldPropertyEnum.FFPE_Required;
						if (aField.get_Property(bitMask))
							bIsMandatory = true;
					}
				}
			}
			return bIsMandatory;
		}	
		
		/// <summary>
		/// Never throws: failures are reported through errException with a false return. row is
		/// passed to updateSet.Move.
		/// </summary>
		public bool SetEffect(string effect, string effectCol, int row, out string errException)
		{
			errException = string.Empty;
			bool success = false;
			try
			{
				if (effectCol.Length == 0) 
					throw new Exception("The Effect Meta-Column was not found.  Please see your Contoso Administrator.");

				IUpdatableRecordSet updateSet = m_RecordSet as IUpdatableRecordSet;

				if (updateSet != null )
				{
					bool bLocked = false;
					try 
					{
						updateSet.Move(row);
						updateSet.LockCurrentRow();
						bLocked = true;
						
						updateSet.PutString(effectCol, effect);
                        updateSet.Update();
						bLocked = false;
						success = true;
					}
					catch (Exception e)
					{
						errException = e.Message;
						// Unlocks only when the lock was taken and a later step failed.
						if (bLocked)
						{
							updateSet.UnlockCurrentRow();
							bLocked = false;
						}
					}
				}
			}
			catch (Exception e)
			{
				errException = e.Message;
			}
			return success;

		}

		public bool IsCurrentRowMarked(IMarkSet markset)
		{
			VELRONOR.ITypedRecordSet trs = m_RecordSet;
			return markset[trs];  
		}

		private IDataObjectFactory GetDataObjectFactory(string tableName)
		{
			return m_Database.GetDataObjectFactory(tableName);
		}

		private ISchemaReader GetSchemaReader(string tableName)
		{
			ISchemaReader reader = null;

			IDataObjectFactory factory = GetDataObjectFactory(tableName);
			if (factory != null)
				reader = factory.GetSchemaReader();

			return reader;
		}

		private ITableDef m_TableDef;
		private string m_TableDefName;

		private ITableDef GetTableDef(string tableName)
		{
			// Caches one table definition per name; asking for a different name refetches. A null
			// result is not kept, so it is fetched again on the next call.
			if(m_TableDef == null || m_TableDefName != tableName)
			{
				m_TableDef = null;
				m_TableDefName = tableName;
				ISchemaReader schemaReader = this.GetSchemaReader(tableName);
				if(schemaReader != null)
					m_TableDef = schemaReader.GetTableDef(tableName, true);
			}
			return m_TableDef;
		}
		public IQuerySyntax GetQuerySyntax(string tableName)
		{
			IQuerySyntax querySyntax = null;
			ITableDef tableDef = this.GetTableDef(tableName);
			if (tableDef != null)
			{
				IQuerySyntaxProvider qsProvider = new QuickSearchQueryParserClass();
			
				querySyntax = qsProvider.GetQuerySyntaxForTable(tableDef);
			}

			return querySyntax;
		}

		public IQuickSearchWhereClauseParser GetDefaultQueryParser(string tableName)
		{
			ITableDef tableDef = this.GetTableDef(tableName);

			LikelyAliasMap likelyAliasMap = new LikelyAliasMapClass();
			likelyAliasMap.SourceTableDef = tableDef as DefaultTableDef;

			IDefaultQuickSearchQueryParser qsParser = new QuickSearchQueryParserClass();
			qsParser.ColumnAliases  = likelyAliasMap;
			qsParser.SourceTableDef = tableDef as DefaultTableDef;
			qsParser.UnknownColumnHandling = UnknownColumnHandlingEnum.SUC_Discard;
			
			return qsParser as IQuickSearchWhereClauseParser;
		}

		virtual protected WebQueryHandler GetQueryHandler(string tableName, UnknownColumnHandlingEnum unknownColHandling, System.Collections.ArrayList discardTableDefColl, System.Collections.ArrayList virtualColumns)
		{
			IDataObjectFactory factory = GetDataObjectFactory(tableName);
			ITableDef tableDef = this.GetTableDef(tableName);

			WebQueryHandler queryHandler = new WebQueryHandler();

			// Alias Map, used by both QuickSearchQueryParser and WebQueryHandler
			LikelyAliasMap likelyAliasMap = new LikelyAliasMapClass();
			likelyAliasMap.SourceTableDef = tableDef as DefaultTableDef;

			// Set parsing criteria for SLT QuickSearch syntax.
			IDefaultQuickSearchQueryParser qsParser = new QuickSearchQueryParserClass();

			if (discardTableDefColl != null)
			{
				foreach ( DefaultTableDef disTableDef in discardTableDefColl )
				{
					qsParser.AddDiscardColumns(disTableDef);
				}
			}

			if ( virtualColumns != null ) 
			{
				foreach ( VELRONOR.VirtualColumnEnum virtualColumn in virtualColumns ) 
				{
					queryHandler.Query.VirtualColumns.Add(virtualColumn);
				}
			}
			qsParser.ColumnAliases  = likelyAliasMap;
			qsParser.SourceTableDef = tableDef as DefaultTableDef;
			qsParser.UnknownColumnHandling = unknownColHandling;

			//	Used for accessing services of IWhereClauseParser: 
			// IN, NOT IN		(set of values) calling Parse("IN (a, b , c)")
			// BET, NOT BET	(range value)   calling Parse("BET a AND b")   
			queryHandler.WhereClauseParser = qsParser as IQuickSearchWhereClauseParser;

			//	Used for accessing services of ISortClauseParser: [sort=xxxx yyyy bbbb]
			queryHandler.SortClauseParser = qsParser as IQuickSearchSortClauseParser;
			
			IDateParserConfig dateParserConfig = this.GetDateParserConfig();
			
			IDateParseInitialize dateParse = qsParser as IDateParseInitialize;
			dateParse.DateParserConfig.Copy(dateParserConfig);

			queryHandler.DataObjectFactory = factory;

			if (tableName.Length == 0)
			{
				tableName = m_Database.DefaultTableName;
				this.TableName = tableName;
			}

			queryHandler.TableName = tableName;
			
			return queryHandler;
		}

		protected IDateParserConfig GetDateParserConfig()
		{
			IDateParserConfig dateParserConfig = new DateParserConfigClass();

			FieldValueFormatInfo dateFormat = new FieldValueFormatInfo(m_CaseInfo);

								
			dateParserConfig.DisplayFormat = dateFormat.m_DateFormat.m_FormatDefaultDate;
			dateParserConfig.FuzzyNumericReplacement =		dateFormat.m_DateFormat.m_FuzzyNumericReplacement;
			dateParserConfig.FuzzyShortMonthReplacement =	dateFormat.m_DateFormat.m_FuzzyShortMonthReplacement;
			dateParserConfig.FuzzyLongMonthReplacement =	dateFormat.m_DateFormat.m_FuzzyLongMonthReplacement;

			return dateParserConfig;
		}

		public bool IsQueryValid(string tableName, string strQuery)
		{
			bool bQueryValid = false;
			IQuickSearchWhereClauseParser qsWhereClauseParser = this.GetDefaultQueryParser(tableName);
			
			IDateParserConfig dateParserConfig = this.GetDateParserConfig();
			IDateParseInitialize dateParse = qsWhereClauseParser as IDateParseInitialize;
			dateParse.DateParserConfig.Copy(dateParserConfig);

			VELRONOR.IQuery query = qsWhereClauseParser.ParseWhereClause(strQuery);

			if (query != null)
				bQueryValid = true;

			return bQueryValid;
		}
		#endregion //Edit Multi-, Single-, and Single-Field Entry Methods (and related methods)

		#region Sorting And Querying
		public virtual bool Query( QueryParameters qParams)
		{
			CurrentQuery = qParams;
			WebQueryHandler queryHandler = GetQueryHandler(TableName, UnknownColumnHandlingEnum.SUC_Discard, null, m_DefaultVirtualColumns);
			
			if (qParams.AnyText.Length != 0)
				// [ join = and ] [ 4 words] [ match = part ] [ match = part ]
				//	these entities are processed by AnyText parser.
				// When Where() member is called with an argument that begins with 
				// 'match=','exact=', 'exactamt=',
				// 'yearmatch', 'yearmmatch', 'yearmmmatch', 'yearexact', 'yearmexact'
				// 'yearmmexact', 'exampseek', 'noexactampseek', 'substr','nosubstr',
				// 'zipcode','rational','bates', 'word', 'words', 'phrase', 
				// 'or', 'and', 'xor', 'join', or 'mode', 
				// create and query with the where clause where clause, 
				// otherwise set where clause to input string.
				queryHandler.SetWhere(qParams.AnyText);


			// WebB now has a concept of a DocumentRepositoryQueryParameters.  This
			// is supposed to contain filter logic which is generic to table containing
			// unknown columns, but which require specific behavior for the filters (usually
			// just standard SearchConnector.eEqual type queries).
			DocumentRepositoryQueryParameters docRepositoryParams = qParams as DocumentRepositoryQueryParameters;
			if ( docRepositoryParams != null )
			{
				if ( docRepositoryParams.IssuesField != null && 
					docRepositoryParams.IssuesField.Length > 0 &&
					docRepositoryParams.IssuesValue != null &&
					docRepositoryParams.IssuesValue.Length > 0 )
				{
					queryHandler.AddWhere(docRepositoryParams.IssuesField + " EQ \"" + docRepositoryParams.IssuesValue + "\"", FilterConnectorEnum.SEFC_And);
				}

				// Check documentDate filters.
				if ( docRepositoryParams.DateFromField != null && 
					docRepositoryParams.DateFromField.Length > 0 &&
					docRepositoryParams.DateFromValue != null &&
					docRepositoryParams.DateFromValue.Length > 0 )
				{
					queryHandler.AddWhere(docRepositoryParams.DateFromField + " >= " + docRepositoryParams.DateFromValue, FilterConnectorEnum.SEFC_And);
				}

				if ( docRepositoryParams.DateToField != null && 
					docRepositoryParams.DateToField.Length > 0 &&
					docRepositoryParams.DateToValue != null &&
					docRepositoryParams.DateToValue.Length > 0 )
				{
					queryHandler.AddWhere(docRepositoryParams.DateToField + " <= " + docRepositoryParams.DateToValue, FilterConnectorEnum.SEFC_And);
				}
			}


			// Apply SortField, from an actual user sort, overrides
			// sort from another w.Form or w.View tag.  Apply the SortClause
			// if it is not blank (i.e. empty string).
			if (qParams.SortField.Length != 0) 
			{
				// Invalidate any previous sorts.
				queryHandler.ClearSort();
				queryHandler.AddSort(qParams.SortField, qParams.SortOrder);
			}
			else if (qParams.SortClause.Length != 0)
			{
				// Invalidate any previous sorts.
				queryHandler.ClearSort();
				//	[ key = 321-1-1 ]	'321' is a case id,
				//						''-1' is a node id, and
				//						'-1' is a destination id, are processed by KeyForResult()
				queryHandler.AddSort(qParams.SortClause, qParams.SortOrder);
			}

			if ( this.IsTableHotFactable() ) 
			{
				const HotFactSearchType HOTFACT_UNHOTFACTED = (HotFactSearchType) 1;
				const HotFactSearchType HOTFACT_USERHOTFACTED = (HotFactSearchType) 2;
				
				DefaultHotFactSearchField hotFactField = null;	
				ISearchField searchField = null;

				switch (qParams.eHotFact)
				{
					case SLTMain.SearchHotFactsEnum.HotFactNoFilter:
						break;
					case SLTMain.SearchHotFactsEnum.srchHFShowMyHotFacts:
						hotFactField = new DefaultHotFactSearchFieldClass();
						hotFactField.SearchType = HOTFACT_USERHOTFACTED;
						hotFactField.MinNumUsersHotfacting = 1;
						searchField = hotFactField;
						queryHandler.AddWhereField(searchField, FilterConnectorEnum.SEFC_And);
						break;
					case SLTMain.SearchHotFactsEnum.hotFactUnhotfactedOnly:
						hotFactField = new DefaultHotFactSearchFieldClass();
						hotFactField.SearchType = HOTFACT_UNHOTFACTED;
						searchField = hotFactField;
						queryHandler.AddWhereField(searchField, FilterConnectorEnum.SEFC_And);
						break;
				}
			}

			// The cache size is computed once per instance, on the first query.
			if (m_RecordSetCacheSize == -1)
			{
				this.SetRecordSetCacheSize();
			}	
		
			m_RecordSet = null;
			m_RecordSet = queryHandler.Execute();
			if ( m_Session != null )
			{
				// The new record set is also stored in the session under "RecordSet".
				m_Session["RecordSet"] = m_RecordSet;
			}

			// Kept for Count, Tally, family lookups and highlighting, which all read
			// m_DefaultQuery.
			m_DefaultQuery = queryHandler.Query as DefaultQuery;

			// Call garbage collection to free up memory allocated by previous queries / searches.
			GC.Collect();
			return true;
		}
		
		/// <summary>
		/// Falls back to a full Query when there is no record set yet or it cannot sort in place.
		/// Otherwise only SortField is applied, and SortClause is ignored.
		/// </summary>
		public bool Sort (QueryParameters qParams)
		{
			if (m_RecordSet == null)
			{
				// on very first time, there is no defined data to sort,
				// so just do a query with no information
				return Query(qParams);
			}

			ISortable sortableRecordSet = m_RecordSet as ISortable;
			
			if (sortableRecordSet == null)
			{
				// Sort not supported on this record set, need to do
				// a query manually.
				return Query(qParams);
			}
			
			ISortOrder newSort = new DefaultSortOrderClass();
			newSort.ColumnName = qParams.SortField;

			// Any other sort order leaves the default of DefaultSortOrderClass in place.
			switch ( qParams.SortOrder  ) 
			{
				case QueryParameters.DataSourceSortOrder.sortAscending:
					newSort.SortOrder = VELRONOR.SortOrderEnum.SESO_Ascending;
					break;
				case QueryParameters.DataSourceSortOrder.sortDescending:
					newSort.SortOrder = VELRONOR.SortOrderEnum.SESO_Descending;
					break;
			}

			ISortOrderCollection oCollection = new DefaultSortOrderCollectionClass();
			oCollection.Add(newSort);

			sortableRecordSet.Sort(oCollection);

			return true;
		}

		virtual public StringCollection GetAllFields()
		{
			StringCollection stringColl = null;
			if (m_RecordSet != null)
			{
				stringColl = new StringCollection();

				int count = this.NumberOfFields();
				for (int i=0; i < count; i++)
				{
					IRecordSetField field = m_RecordSet.Fields.get_Item(i);
					stringColl.Add(field.Name);
				}
			}	
			else
			{
				stringColl = new StringCollection();

				ITableDef aTableDef = this.GetTableDef(TableName);
				IDBFieldCollection fields = aTableDef.Fields;
				int count = fields.Count;
				for (int i=0; i<count; i++)
				{
					IDBField field = fields.get_Item(i);
					stringColl.Add(field.Name);
				}
			}

			return stringColl;
		}

		/// <summary>
		/// Computed once and cached in m_Fields for this instance. SetFields replaces the cache.
		/// </summary>
		virtual public StringCollection GetViewedFields()
		{
			if (m_Fields == null)
			{
				bool updateSettings = false;

				// First use the data source name for a custom option.

				string username = m_CaseInfo.UserName;
				ISettings settings = m_CaseInfo.SettingsCase(username);
				string tableName = TableName;
				string dataSourceName = this.GetName();
				// The settings section is the data source name and table name joined by '-', so
				// each table keeps its own list per data source.
				string iniSection = dataSourceName + "-" + tableName;
				string viewedFieldsKey = "ViewedFields";

				string fieldIniValue = settings.get_SectionKey(iniSection, viewedFieldsKey);

				if (fieldIniValue.Length > 0)
				{
					m_Fields = new StringCollection();
					string[] iniFields = fieldIniValue.Split(new char[] {','});

					// Listed fields that no longer exist in the table are dropped, and the
					// settings are rewritten without them.
					foreach (string aField in iniFields)
						if (this.TableHasField(tableName, aField))
							m_Fields.Add(aField);
						else
							updateSettings = true;
				}

				// If we didn't get any fields from the custom defined
				// section, use some default fields by table.
				//
				if (m_Fields == null)
				{
					m_Fields = new StringCollection();
					updateSettings = true;

					StringCollection tableFields = null;

					// The table name is matched case-insensitively against the defaults.
					switch (tableName.ToLower(CultureFormatProvider.Instance().Culture))
					{
						case "e-table":
							tableFields = new StringCollection();
							tableFields.AddRange(new string[]{"DocID", "Doc_ID", "DocDate", "DocType", "Issues", "Summary"});
							break;

						case "imginfo":
							tableFields = new StringCollection();
							tableFields.AddRange(new string[]{"ImgTag", "DefDir", "LongName", "Pages", "ImgFiles"});
							break;

						case "people":
							tableFields = new StringCollection();
							tableFields.AddRange(new string[]{"Name", "LastName", "FrstName", "Midnit", "Org"});
							break;

						case "events":
							tableFields = new StringCollection();
							tableFields.AddRange(new string[]{"Issues"});
							break;

						case "stdtable":
							tableFields = new StringCollection();
							tableFields.AddRange(new string[]{"Begdoc", "Begdoc#", "DocType", "FrstName", "Issues", "Summary"});
							break;
					
						default:
							tableFields = new StringCollection();
							tableFields.AddRange(new string[]{"Begdoc", "BegDoc#", "EndDoc", "EndDoc#", "DocDate", "Summary", "DocID", "Doc_ID"});
							break;
					}

					if ( tableFields != null )
					{
						foreach ( string aField in tableFields ) 
						{
							if ( this.TableHasField( tableName, aField) )
								m_Fields.Add(aField);
						}
					}

					// If we *still* don't have any fields, just take some
					// from the table, we need *something* to display.
					if ( m_Fields.Count == 0)
					{
						StringCollection allFields = this.GetAllFields();
						if (allFields != null)
						{
							StringEnumerator enumerator = allFields.GetEnumerator();
							bool valid = enumerator.MoveNext();

							// Takes at most the first five fields of the table.
							for (int i = m_Fields.Count; (i < 5 && valid); i++)
							{
								m_Fields.Add(enumerator.Current);
								valid = enumerator.MoveNext();
							}
						}
					}
				}
				
				// Have a method to easily determine whether or not to resave a legacy format .Ini file.
				if ( updateSettings )
				{
					// Saves the resulting list comma-separated, for example
					// "Begdoc,DocDate,Summary", so the next session reads it back.
					string[] strArray = new String[m_Fields.Count];
					m_Fields.CopyTo(strArray, 0);
					string commaSeparatedFields = string.Join(",", strArray);
					settings.set_SectionKey(iniSection, viewedFieldsKey, commaSeparatedFields);
				}
			}
			return m_Fields;
		}
		#endregion //Sorting And Querying


		public Midania.Xml.RecordSetXmlGenerator GetRecordsetXmlGenerator(DefaultQuery query, bool highlight)
		{
			return GetRecordsetXmlGenerator(query, highlight, null);
		}

		public Midania.Xml.RecordSetXmlGenerator GetRecordsetXmlGenerator(DefaultQuery query, bool highlight, StringCollection viewableFields)
		{
			// Get the viewable fields if we weren't given them, statefully remembering them during
			// the data source instance.
			if ( viewableFields == null ) 
			{
				viewableFields = this.GetViewedFields();
			}

			// Without highlighting no query is needed, so the null check below is skipped.
			if ( ! highlight ) 
			{
				return new RecordSetXmlGenerator(m_CaseInfo, this, viewableFields);
			}
				
			if ( query == null )
			{
				if ( m_DefaultQuery != null )
				{
					query = m_DefaultQuery;
				}
				else
				{
					throw new Exception("Query Object Cannot be null");
				}
			} 
			return new HighlightRecordSetXmlGenerator(m_CaseInfo, this, viewableFields, query );
		}

		#region Save methods

		/// <summary>
		/// Returns false only when the field is missing. A read-only field is skipped and still
		/// returns true.
		/// </summary>
		private bool Save(IWritableRecordSet recordSet, string field, string theValue)
		{
			IRecordSetField theField = null;

			try
			{
				VELRONOR.IRecordSetFieldCollection fields = recordSet.Fields;
				if (fields != null)
				{
					if (fields.ItemExists(field) == false)
					return false;

					theField = fields[field];
					string fieldName = theField.Name;
					bool bIsReadOnly = theField.IsReadOnly;

					// A null or empty value means blank the field; any other value is parsed by
					// type.
					if (bIsReadOnly == false)
					{
						FieldTypeEnum fieldType = theField.Type;

						// SCR 27532 check fuzzy date or time for sql date, time, or timestamp permissions
						// SCR 26658 IsNullable() check added.
						if (theValue == null || theValue.Length == 0)
						{
							bool isNullable = theField.IsNullable;
							switch (fieldType)
							{
                                // Vim sends a "null" to indicate
                                // that a field should be blanked out.

								// SCR 48484: string.Empty is passed instead of "null" for
								// string field types.
							case FieldTypeEnum.SEFT_FixedLengthText:
								// An empty string on fixed-length text always stores an empty
								// string, even for a nullable field. Only null stores a null.
								if ( theValue == null && isNullable != false ) 
								{
									recordSet.PutNull(field);
								}
								else
								{
									recordSet.PutString(field, String.Empty);
								}
								break;

							default:
								// A non-nullable system field given no value is left unchanged;
								// any other non-nullable field throws.
								if (isNullable)
									recordSet.PutNull(field);
								else if( !IsSystemField(field) )
								{
									string error = "Unhandled Case: Save (Put Field Value):";
									error += " Field: " + field;
									error += " Type: " + Enum.GetName(typeof(FieldTypeEnum), fieldType);
									throw new Exception(error);
								}

								break;
							}
						}
						else
						{
							CultureInfo culture = CultureFormatProvider.Instance().Culture;
							switch (fieldType)
							{
								case FieldTypeEnum.SEFT_Currency:
									decimal money = FieldTypeFormat.ParseCurrency(theValue);
									recordSet.PutCurrency(field, money);
									break;
	
								case FieldTypeEnum.SEFT_Date:
									FieldValueFormatInfo dateFormat = new FieldValueFormatInfo(m_CaseInfo);
									VELRONOR.IFuzzyDate fuzzyDate = FieldTypeFormat.ParseDate(theValue, dateFormat);
									recordSet.PutFuzzyDate(field, fuzzyDate);
									break;

								case FieldTypeEnum.SEFT_Time:
								case FieldTypeEnum.SEFT_DateTime:
									FieldValueFormatInfo timeFormat = new FieldValueFormatInfo(m_CaseInfo);
									VELRONOR.IFuzzyTime fuzzyTime = FieldTypeFormat.ParseTime(theValue, timeFormat);
									recordSet.PutFuzzyTime(field, fuzzyTime);
									break;

								case FieldTypeEnum.SEFT_Double:
								case FieldTypeEnum.SEFT_Real:
									// Parsed in the application culture, so "1,5" or "1.5" is read
									// according to that culture's decimal separator.
									double doubleVal = double.Parse(theValue, culture);
									recordSet.PutDouble(field, doubleVal);
									break;

								case FieldTypeEnum.SEFT_FixedLengthText:
									// The "&apos;" entity is turned back into an apostrophe, for
									// fixed-length text only.
									if (theValue.IndexOf("&apos;") >= 0)
										theValue = theValue.Replace("&apos;", "'");
									
									recordSet.PutString(field, theValue);
									break;

								case FieldTypeEnum.SEFT_Int32:
									int longInt = int.Parse(theValue, culture);
									recordSet.PutLong(field, longInt);
									break;
				
								case FieldTypeEnum.SEFT_MultiEntry:
								{
									// A bare value becomes a single item: "abc" is sent as
									// "<Item>abc</Item>".
									if (theValue.IndexOf("<Item>") < 0)
										theValue = "<Item>" + theValue + "</Item>";

									IComplexValue multiEntries = FieldTypeFormat.ParseMultiEntry(theValue);
									recordSet.PutComplexValue(field, multiEntries);						
								}
									break;

								case FieldTypeEnum.SEFT_VariableLengthText:
									recordSet.PutString(field, theValue);
									break;
				
								default:								
									string error = "Unhandled Case: Save (Put Field Value):";
									error += " Field: " + field;
									error += " Type: " + Enum.GetName(typeof(FieldTypeEnum), theField.Type);
									throw new Exception(error);
							}
						}
					}
				}

				return true;
			}
			catch (COMException exp)
			{
				// This COM code is rethrown as a FieldFormatException carrying the field and
				// value; other COM errors propagate unchanged.
				if ( exp.ErrorCode == unchecked ( (int) 0x80DA001B ) ) 
				{
					FieldFormatException cusError = new FieldFormatException("Field format exception", field, theValue, exp );
					throw cusError;
				}
				else throw exp;
			}
		}
		
		private bool Save(IWritableRecordSet recordSet, string[] fields, string[] values)
		{
			bool bUpdated = true;

			int count = fields.GetLength(0);
			for (int i=0; bUpdated && i < count; i++)
				bUpdated |= Save(recordSet, fields[i], values[i]);

			return bUpdated;
		}

		public void DeleteCurrentRow()
		{
			IDeletableRecordSet deleteFromSet = m_RecordSet as IDeletableRecordSet;
			if (deleteFromSet == null )
				throw new Exception("Invalid Deletable RecordSet.");

			deleteFromSet.DeleteCurrentRow();
		}

		/// <summary>
		/// Adds a new row when newRecords is true, otherwise updates the current row. Any failure
		/// cancels the pending new row or update before the error is rethrown.
		/// </summary>
		public bool Save(string[] fields, string[] values, 
						bool newRecords, 
						bool bChangedHotFact, 
						bool bNewHotFactValue)
		{
			bool bUpdated = false;
			bool requiresRollback = false;
			Exception error = null;

			IAddableRecordSet newRow = null;
			IUpdatableRecordSet updateSet = null;

			try
			{
				if (newRecords)
				{
					string tableName = TableName;
					IRecordSetFactory factory = GetRecordSetFactory(tableName);
					if (factory == null)
						throw new Exception("Invalid RecordSet Factory.");

					newRow = factory.GetAddableRecordSet(tableName);

					// The hot-fact flag is applied after CommitNewRow, to the new row's record set
					// rather than m_RecordSet.
					newRow.AddNew();
					bUpdated = Save(newRow, fields, values);
					requiresRollback = ( ! bUpdated );
					if (bUpdated)
						newRow.CommitNewRow();

					if (bChangedHotFact && this.IsTableHotFactable())
					{
						IHotFactManager hotFacts = GetHotFactManager(tableName);
						if (hotFacts != null)
						{
							VELRONOR.ITypedRecordSet trs = newRow;
							if (trs != null)
								hotFacts.SetHotFactForRow(trs, bNewHotFactValue);
						}
					}
				}

				else 
				{
					// The update path locks the current row of m_RecordSet; its hot-fact change is
					// applied after Update, through SetRowHotFacted.
					updateSet = m_RecordSet as IUpdatableRecordSet;
					if ( updateSet == null ) 
						throw new Exception("Invalid Updatable RecordSet");
					
					// Make sure we do the "lock" and "updateable record set" ops within the try loop
					// so the error handler below is ready to clean up any lock or update state.
					updateSet.LockCurrentRow();
					bUpdated = Save(updateSet, fields, values);
					requiresRollback = ( ! bUpdated );
					if ( bUpdated )
						updateSet.Update();

					if (bChangedHotFact && this.IsTableHotFactable())
					{
						// Re-Hotfact the row.
						this.SetRowHotFacted(bNewHotFactValue); 
					}
				}
			}
			catch(COMException comExp)
			{
				// Unique field violation error number.
				if ( unchecked((int)0x80DA001D) == comExp.ErrorCode )
				{
					FieldUniqueException uniqueFieldError = new FieldUniqueException(comExp.Message, "test", "test", comExp);
					error = uniqueFieldError;
				}
				else
				{
					error = comExp;
				}
				requiresRollback = true;
			}
			catch(Exception e)
			{
				error = e;
				requiresRollback = true;
			}

			// Rollback runs before the error is rethrown, so no new row or pending update is left
			// open.
			if (requiresRollback)
			{
				// First check for a new row that hasn't been saved.
				if ( newRow != null ) 
				{
					newRow.CancelNewRow();
				}
				// Otherwise, check for row locks from existing rows.
				else if ( updateSet != null ) 
				{
					updateSet.CancelUpdate();
				}
			}

			if (error != null)
				throw error;

			return bUpdated;
		}
		#endregion

		#region Hotfact Methods
		public bool IsRowHotFactedByCurrentUser()
		{
			bool bIsHotFacted = false;

			// First see if the recordset we have has a columns we can read without using the HotFactManager.
			bool bHasColumn;
			// The virtual column, when the record set has it, avoids a call to the hot-fact
			// manager.
			this.GetVirtualColumnValue(VELRONOR.VirtualColumnEnum.SVC_HotFactedByCurrentUser, out bHasColumn, out bIsHotFacted);
			if ( bHasColumn ) 
				return bIsHotFacted;
			
			// Wasn't a hotfact column present, fetch the hotfact information.
			bIsHotFacted = false;
			string tableName = TableName;
			IHotFactManager hotFactManager = GetHotFactManager(tableName, true);
			if (hotFactManager != null)
			{
				VELRONOR.ITypedRecordSet trs = m_RecordSet;
				if (trs != null)
					bIsHotFacted = hotFactManager.IsRowHotFactedByCurrentUser(trs);
			}

			return bIsHotFacted;
		}
		public bool SetRowHotFacted(bool bNewHotFactValue)
		{
			bool bSetHotFact = false;
			string tableName = TableName;
			IHotFactManager hotFactManager = GetHotFactManager(tableName);
			if (hotFactManager != null)
			{
				VELRONOR.ITypedRecordSet trs = m_RecordSet;
				if (trs != null)
				{
					hotFactManager.SetHotFactForRow(trs, bNewHotFactValue);
					bSetHotFact = true;
				}
			}

			return bSetHotFact;
		}
		public bool IsTableHotFactable()
		{
			// Results are cached per "Id TableName" key. A false result is stored as a boxed bool,
			// which is non-null, so it is cached too and not asked again.
			if ( m_HotfactableTables == null ) 
			{
				m_HotfactableTables = new System.Collections.Specialized.ListDictionary();
			}
			string tableName = TableName;
			string hashKey = this.Id + " " + tableName;

			object tableHasHotfact = m_HotfactableTables[hashKey];
			if ( tableHasHotfact == null )
			{
				IHotFactManager hotFactManager = GetHotFactManager(tableName, true);
				m_HotfactableTables[hashKey] = hotFactManager != null;
				tableHasHotfact = m_HotfactableTables[hashKey];
			}
			return (bool) tableHasHotfact;
		}
		#endregion //Hotfact Methods
	
		#region EDOC & OCR Methods
		public bool IsTableOcrReady()
		{
			if ( m_OcrReadyTables == null ) 
			{
				m_OcrReadyTables = new System.Collections.Specialized.ListDictionary();
			}
			string tableName = TableName;
			string hashKey = this.Id + " " + tableName;

			object tableHasOcr= m_OcrReadyTables[hashKey];
			if ( tableHasOcr == null )
			{
				IOCRManager ocrManager = null;
				this.GetOcrManager(tableName, out ocrManager);
				// Records whether an OCR manager object exists for the table; TableSupportsOCR is
				// not consulted here.
				m_OcrReadyTables[hashKey] = ocrManager != null;
				tableHasOcr = m_OcrReadyTables[hashKey];
			}
			return (bool) tableHasOcr;
		}
		public IOCRDocument GetOCRDocumentForRow()
		{
			string tableName = TableName;
            IOCRDocument ocrDocument = null;
			IOCRManager ocrManager = this.GetOcrManager(tableName);
			if ( ocrManager != null ) 
			{
				VELRONOR.ITypedRecordSet trs = m_RecordSet;
				if ( trs != null )
				{
                    ocrDocument = ocrManager.GetOCRDocumentForRow(trs);
				}
			}

            return ocrDocument;
		}
		public IEDoc GetEDocForRow()
		{
			IEDoc returnEDoc = null;
			string tableName = TableName;
			IEDocManager eDocManager = this.GetEDocManager(tableName);
			if ( eDocManager != null ) 
			{
				VELRONOR.ITypedRecordSet trs = m_RecordSet;
				if ( trs != null )
					returnEDoc = eDocManager.GetEDocForRow(trs);
			}

			return returnEDoc;
		}

		public string GetEDocTextExtractForRow(TextExtractTypeEnum textExtractType)
		{
			string returnExtract = string.Empty;
			string tableName = TableName;
			IEDocManager eDocManager = this.GetEDocManager(tableName);
			if ( eDocManager != null ) 
			{
				VELRONOR.ITypedRecordSet trs = m_RecordSet;
				if ( trs != null )
					returnExtract = eDocManager.GetEDocTextExtractForRow(trs, textExtractType);
			}

			return returnExtract;
		}

		public bool IsTableFamilyRecordSetReady()
		{
			if ( m_FamilyRecordSetReadyTables == null ) 
			{
				m_FamilyRecordSetReadyTables = new System.Collections.Specialized.ListDictionary();
			}
			string tableName = TableName;
			string hashKey = this.Id + " " + tableName;

			object tableHasGoodMetaCols = m_FamilyRecordSetReadyTables[hashKey];
			if ( tableHasGoodMetaCols == null )
			{
				// Cached like IsTableHotFactable. True only when all three meta columns are
				// configured.
				string begDocColumn = this.GetBegDocColumn();
				string parentIdColumn = this.GetParentIdColumn();
				string attachColumn = this.GetDocAttachColumn();

				m_FamilyRecordSetReadyTables[hashKey] = begDocColumn.Length != 0 && parentIdColumn.Length != 0 && attachColumn.Length != 0;
				tableHasGoodMetaCols = m_FamilyRecordSetReadyTables[hashKey];
			}
			return (bool) tableHasGoodMetaCols;
		}
		public bool IsTableFormReady()
		{
			// Default to just always returning true.
			return true;
		}
		#endregion //EDOC & OCR Methods

		#region Field Detail Methods
		
		public bool IsFieldIndexed(string field)
		{
			bool isIndexed = false;
			string tableName = TableName;
			ITableDef tableDef = this.GetTableDef(tableName);

			if (tableDef != null) 
			{
				IDBFieldCollection dbFields = tableDef.Fields;
				if (dbFields != null) 
				{
					IDBField dbField = dbFields.get_NamedItem(field);
					if (dbField != null) 
					{
						isIndexed = dbField.IsIndexed;
					}
				}
			}
			
			return isIndexed;
		}

		public bool IsSystemField(string field)
		{
			bool isSystemField = false;
			string tableName = TableName;
			ITableDef tableDef = this.GetTableDef(tableName);

			if (tableDef != null) 
			{
				IDBFieldCollection dbFields = tableDef.Fields;
				if (dbFields != null) 
				{
					IDBField dbField = dbFields.get_NamedItem(field);
					if (dbField != null) 
					{
						isSystemField = dbField.IsSystemField;
					}
				}
			}

			return isSystemField;
		}

		public bool IsUniqueField(string field)
		{
			bool isUniqueField = false;
			string tableName = TableName;
			ITableDef tableDef = this.GetTableDef(tableName);

			if (tableDef != null) 
			{
				IDBFieldCollection dbFields = tableDef.Fields;
				if (dbFields != null) 
				{
					IDBField dbField = dbFields.get_NamedItem(field);
					if (dbField != null) 
					{
						isUniqueField = dbField.IsUnique;
					}
				}
			}

			return isUniqueField;
		}
		#endregion //Field Detail Methods

		//
		// Wrapper functions for parsing meta column names from w.Form tables.
		//
		#region GetXXXXColumn(), Most Still Use GetMetaColumnName() 
		virtual public string GetImagingColumn()
		{
			// If form description providers didn't exist, SLTDB used to base it on Begdoc.
			// That fallback has been removed from SLTDB, so enforce here.
			string imagingColumn = this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_Image);
			if ( imagingColumn.Length == 0 )
			{
				imagingColumn = m_Database.ImagingColumn(TableName);
			}

			return imagingColumn;
		}
		virtual public string GetUniqueIdColumn()
		{
			return this.GetBegDocColumn();
		}
		virtual public string GetBegDocColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_BegDoc);
		}
		virtual public string GetDocDateColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_DocDate);
		}
		virtual public string GetIssuesColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_Issues);
		}
		public string GetMediaColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_Media);
		}
		public string GetDocAttachColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_DocAttach);
		}
		public string GetParentIdColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_ParentID);
		}
		public string GetEffectColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_Effect);
		}
		public string GetDocIdsColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_Docids);
		}
		public string GetDepoIdsColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_Depoids);
		}

		public string GetEndDocColumn()
		{
			return this.GetMetaColumnName(FormDescriptionMetaColumnEnum.FDMCE_EndDoc);
		}

		private string GetMetaColumnName(FormDescriptionMetaColumnEnum enMetaColumn)
		{
			string strAttach = String.Empty;
			try
			{
				string tableName = TableName;

				IFormDescriptionProvider formDescriptionFactory = GetFormDescriptionProvider();
				if (formDescriptionFactory != null)
				{
					ITableFieldCollection tableFields = formDescriptionFactory.get_TableFieldCollection(tableName);
					if (tableFields != null)
						strAttach = tableFields[enMetaColumn];
				}
			}
			catch( Exception )
			{
			}
			return strAttach;
		}
		#endregion //GetXXXXColumn(), Most Still Use GetMetaColumnName()

		//
		// Other Methods
		//
		#region Data Display Methods
		public void Close()
		{
			m_RecordSet.Close();
		}
			
		public int MaximumRowsReturned()
		{
			// By default, the maximum number of rows is 1000.
			int maximum = 1000; 
			SLTMain.Settings settings = this.m_CaseInfo.SettingsGlobal(string.Empty);
			if (settings == null)
				// This constructor is NOT allowed to throw on Windows2000 or XP.
				settings = new SLTMain.SettingsClass();
		
			if (settings != null)
			{
				string strMaximum = settings.get_Key("MaxRowsReturned");
				try
				{
					if (strMaximum.Length == 0)
						return maximum;

					CultureInfo culture = CultureFormatProvider.Instance().Culture;
					return int.Parse(strMaximum, culture); 
				}
				catch (Exception )
				{
					return maximum;
				}
			}
			else
				return maximum;
		}
		#endregion //Data Display Methods

		#region Schema and Field Information Methods
		public bool TableExists(string tableName)
		{
			ISchemaReader iReader = this.GetSchemaReader(tableName);
			return iReader.TableExists(tableName);
		}

		public bool TableHasField(string tableName, string fieldName)
		{
			ISchemaReader iReader = this.GetSchemaReader(tableName);
			return iReader.TableHasField(tableName, fieldName);
		}
		#endregion //Schema and Field Information Methods

		#region Image & Ocr Methods
		virtual public bool HasOcr()
		{
			bool bHasOCR = false;
			try
			{
				bool bColumnExists = false;
				this.GetVirtualColumnValue(VELRONOR.VirtualColumnEnum.SVC_HasOCR, out bColumnExists, out bHasOCR);
				// The virtual column is read first. Any exception below leaves the result false.
				if (!bColumnExists)
				{
					string tableName = TableName;
					IOCRManager ocrManager = null;
					this.GetOcrManager(tableName, out ocrManager);
					if (ocrManager != null && ocrManager.TableSupportsOCR(tableName))
					{
						VELRONOR.ITypedRecordSet trs = m_RecordSet;
						if (trs != null)
							bHasOCR = ocrManager.RowHasOCR(trs);
					}
				}
			}
			catch(Exception)
			{
			}
			return bHasOCR;
		}

		public bool HasImage()
		{
			bool bHasImage = false;
			try
			{
				bool bColumnExists = false;
				this.GetVirtualColumnValue(VELRONOR.VirtualColumnEnum.SVC_HasImage, out bColumnExists, out bHasImage);
				if (!bColumnExists)
				{
					string tableName = TableName;
					IImageManager imageManager = null;
					this.GetImageManager(tableName, out imageManager);
					if (imageManager != null && imageManager.TableSupportsImaging(tableName))
					{
						VELRONOR.ITypedRecordSet trs = m_RecordSet;
						if (trs != null)
							bHasImage = imageManager.RowHasImageRecord(trs);
					}
				}
			}
			catch(Exception)
			{
			}
			return bHasImage;
		}

		virtual public bool HasEDoc()
		{
			bool bHasEDoc = false;
			try
			{
				bHasEDoc = false;
				string tableName = TableName;
				IEDocManager eDocManager = null;
				this.GetEDocManager(tableName, out eDocManager);
				if (eDocManager != null && eDocManager.TableSupportsEDocs(tableName))
				{
					VELRONOR.ITypedRecordSet trs = m_RecordSet;
					if (trs != null)
						bHasEDoc = eDocManager.RowHasEDoc(trs);
				}
			}
			catch(Exception)
			{
			}
			return bHasEDoc;
		}


		/// <summary>
		/// Searches at most one grid page of rows back for a row with OCR. Returns its position or
		/// -1, and always moves the cursor back to where it started. MovePrevious returning false
		/// at the start ends the search early. The other Find methods below work the same way.
		/// </summary>
		public int FindPreviousRecordWithOcr()
		{
			int iTargetRecordNumber = -1;

			// Ensure this page doesn't move off screen of readable results.






			int iPageSize = this.GetNumberOfRowsPerGridPage();
			int iInitialRecordNumber = this.Position();

			bool bMoved = true;
			for (int i=0; (i < iPageSize) && bMoved != false; i++)
			{
				bMoved = MovePrevious();
				if (bMoved && this.HasOcr())
				{
					iTargetRecordNumber = this.Position();
					break;
				}
			}

			// Reset records to current page.
			this.Move(iInitialRecordNumber);
			return iTargetRecordNumber;
		}

		public int FindNextRecordWithOcr()
		{
			int iTargetRecordNumber = -1;

			// Ensure this page doesn't move off screen of readable results.






			int iPageSize = GetNumberOfRowsPerGridPage();
			int iInitialRecordNumber = this.Position();

			bool bMoved = true;
			for (int i=0; (i< iPageSize) && bMoved != false; i++)
			{
				bMoved = MoveNext();
				if (bMoved && this.HasOcr())
				{
					iTargetRecordNumber = Position();
					break;
				}
			}

			// Reset records to current page.
			this.Move(iInitialRecordNumber);
			return iTargetRecordNumber;
		}
		public int FindPreviousRecordWithEDoc()
		{
			int iTargetRecordNumber = -1;

			// Ensure this page doesn't move off screen of readable results.






			int iPageSize = this.GetNumberOfRowsPerGridPage();
			int iInitialRecordNumber = this.Position();

			bool bMoved = true;
			for (int i=0; (i < iPageSize) && bMoved != false; i++)
			{
				bMoved = MovePrevious();
				if (bMoved && this.HasEDoc())
				{
					iTargetRecordNumber = this.Position();
					break;
				}
			}

			// Reset records to current page.
			this.Move(iInitialRecordNumber);
			return iTargetRecordNumber;
		}

		public int FindNextRecordWithEDoc()
		{
			int iTargetRecordNumber = -1;

			// Ensure this page doesn't move off screen of readable results.






			int iPageSize = GetNumberOfRowsPerGridPage();
			int iInitialRecordNumber = this.Position();

			bool bMoved = true;
			for (int i=0; (i< iPageSize) && bMoved != false; i++)
			{
				bMoved = MoveNext();
				if (bMoved && this.HasEDoc())
				{
					iTargetRecordNumber = Position();
					break;
				}
			}

			// Reset records to current page.
			this.Move(iInitialRecordNumber);
			return iTargetRecordNumber;
		}

		public int FindPreviousRecordWithImage()
		{
			int iTargetRecordNumber = -1;

			// Ensure this page doesn't move off screen of readable results.






			int iPageSize = GetNumberOfRowsPerGridPage();
			int iInitialRecordNumber = this.Position();

			bool bMoved = true;
			for (int i=0; (i < iPageSize) && bMoved != false; i++)
			{
				bMoved = MovePrevious();
				if (bMoved && this.HasImage())
				{
					iTargetRecordNumber = this.Position();
					break;
				}
			}

			// Reset records to current page.
			this.Move(iInitialRecordNumber);
			return iTargetRecordNumber;
		}

		public int FindNextRecordWithImage()
		{
			int iTargetRecordNumber = -1;

			// Ensure this page doesn't move off screen of readable results.






			int iPageSize = GetNumberOfRowsPerGridPage();

			int iInitialRecordNumber = this.Position();

			bool bMoved = true;
			for (int i=0; (i< iPageSize) && bMoved != false; i++)
			{
				bMoved = MoveNext();
				if (bMoved && this.HasImage())
				{
					iTargetRecordNumber = Position();
					break;
				}
			}
			// Reset records to current page.
			this.Move(iInitialRecordNumber);
			return iTargetRecordNumber;
		}

		public string GetExplodedSortValue()
		{
			string result = String.Empty;
			bool hasVirtualColumn;
			this.GetVirtualColumnValue
				(VELRONOR.VirtualColumnEnum.SVC_ExplodedSortValue, out hasVirtualColumn, out result);

			return result;

		}

		public IImageInformation GetImageInformationByID(string id)
		{
			TypedRecordSetImageInformation activeImage = null;

			IImageRecord imageRecord = null;
			string tableName = TableName;
			IImageManager imageManager = GetImageManager(tableName);

			if (imageManager != null)
			{
				try
				{
					imageRecord = 
						imageManager.GetImageRecordByID(id);			
				} 
				catch (System.Runtime.InteropServices.COMException exp)
				{
					// This COM code means "no such image" and yields null; other COM errors
					// propagate.
					if (exp.ErrorCode != unchecked((int)0x80DA0035))
						throw exp;
				}

				if (imageRecord != null)
				{
					ImageLabelInformation labelInfo = GetImageDocumentLabelById(id);					
					activeImage = new TypedRecordSetImageInformation(imageRecord, imageManager, labelInfo);
				}
			}

			return activeImage;
		}

		public void SaveRdctdFieldValue(string fieldName, string fieldValue)
		{
			string tableName = TableName;
			IImageManager imageManager = GetImageManager(tableName);
			IImageManager2 imageManager2 = null;
            
			imageManager2 = (IImageManager2)imageManager;

			VELRONOR.ITypedRecordSet trs = m_RecordSet;

			if ( m_Application["FolderColumnName"].ToString() != "folder" && this.TableHasField(tableName, fieldName)  && imageManager2 != null && trs != null )
			{
				imageManager2.SaveRdctdFieldValue(trs, fieldName, fieldValue);
			}
			
		}

		public IImageInformation GetImageInformationForRow()
		{
			TypedRecordSetImageInformation activeImage = null;			
			IImageRecord imageRecord = null;
			string tableName = TableName;
			IImageManager imageManager = GetImageManager(tableName);

			if (imageManager != null)
			{
				VELRONOR.ITypedRecordSet trs = m_RecordSet;
				if(trs != null)
				{
					imageRecord = imageManager.GetImageRecordForRow(trs);
					
					if (imageRecord != null)
					{
						ImageLabelInformation labelInfo = GetImageDocumentLabelForRow(this);						
						activeImage = new TypedRecordSetImageInformation(imageRecord, imageManager, labelInfo);					
					}
				}
			}			

			return activeImage;
		}

		private ImageLabelInformation GetImageDocumentLabelById(string id)
		{				
			ImageLabelInformation labelInfo = null;
		
			QueryParameters parms = new QueryParameters();

    		// SCR 20628
			CoreDatabase docsByImageIdQuery = new CoreDatabase(m_CaseInfo);
		
			string dataFetcherImageID = docsByImageIdQuery.GetImagingColumn();
			if (dataFetcherImageID.Length > 0)
			{
				// Runs a separate query for rows whose imaging column equals id, as
				// "<column>=<id>"; the label comes from the first matching row.
				parms.AnyText = dataFetcherImageID + "=" + id;

				if (docsByImageIdQuery.Query(parms) && docsByImageIdQuery.MoveFirst())
				{
					labelInfo = GetImageDocumentLabelForRow(docsByImageIdQuery);
				}
			}

			return labelInfo;
		}

		private string GetStampTextIncremented(string fieldValue, int fieldType)
		{
			// Process if this the increment by page option is set.
			// and this is not a date

			//Get fieldValue
			//Get its location

			//Extract all the characters after the last number.
				// From left to right to the end, from any number, to the end of the string.
			//Extract all the characters before the last number (preceded by zero or more
			// zeros.  From left to right to the end, from any number, to the end of the string.

			//Example: imageXXXX123abc
			//	Should produce 3 groups,
			//  Prefix imageXXXX
			//  Numeric 123
			//	Postfix abc
			//Do a ToInt() on 123
			//	Add 1
			//	(Re)convert to string
			//	Add back preceding zeros.
			// append the prefix and the postfix.

			const int FIELD_FUZZY_DATE = 4;

			string prefix;
			string postfix;

			int numericValue;

			StringBuilder preceding = new StringBuilder(String.Empty);

			if ( fieldType == FIELD_FUZZY_DATE) 
			{
				return fieldValue;
			}
			else
			{
				// Example: "image007abc" splits into prefix "image", digits "007" and postfix
				// "abc".
				string[] strArray = ExtractNumber(fieldValue);
				string extractedNumber = strArray[2];
				if ( extractedNumber == null || extractedNumber.Length == 0)
				{
					return fieldValue;
				}

				// Extract the leading zeros, appending '0' characters
				// until something that is not a zero is found.  Use string,
				// instead of char, to take advantage of the .Equal operator.
				int i;
				// Leading zeros are kept as a count, not as a width. With m_ImagePage 3,
				// "image007abc" becomes "image" + "00" + "10" + "abc" = "image0010abc".
				for (i = 0; i < extractedNumber.Length; i++)
				{
					if ( !extractedNumber.Substring(i,1).Equals("0") )
					{
						break;
					}
					preceding.Append("0");
				}

				// Convert the numerc string to an integer, and increment it by 
				// the current image page.
				numericValue = System.Convert.ToInt32(extractedNumber);
				numericValue += m_ImagePage;

		
				postfix = fieldValue.Substring(System.Convert.ToInt32(strArray[1]));
				prefix = fieldValue.Substring(0,System.Convert.ToInt32(strArray[0]));
											

				return prefix + preceding + numericValue + postfix;
			}
		}

		// Returns - a string array with 3 items in it. 
		//	strArray[0] - the absolute increment position to the start
		//	of the last digits, last digits preceded by zero or more
		//	zeros.   Returns 0 if the last digits begin at the start
		//	of the string.  The zeros are considered to be
		//	part of the last digits.
		//	strArray[1] - the absolute position in the string from the start
		//	of the first character after the last digits.
		//	strArray[2] - the 'last digits' - contains either the string
		//	representation of digits, preceded by any number of zeros.
		
		private string[] ExtractNumber(string fieldValue)
		{
			int len = fieldValue.Length;
			char[] theChars = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9'};

			StringBuilder extractedNumber = new StringBuilder();

			string theChar;
			bool bIncrement = true;
			bool bAppending = false;
			// Initialize non-found entries to "".
			string[] strArray = {"", "", ""};
			// Scans right to left. The start of the digit run is detected one step after the first
			// non-digit to its left, hence i + 2. For "image007abc" this gives {"5", "8", "007"}.
			for (int i=len-1; i>=0; i--)
			{
				theChar = fieldValue.Substring(i, 1);

				// If appending is true, and the last character was not a digit,
				// we are done accumulating the numeric part of the string.
				if ( bAppending && bIncrement )
				{
					// find the position of the start of the numbers.
					strArray[0] = (i+2).ToString();
					break;
				}

				if ( theChar.IndexOfAny(theChars) == 0 )
				{
					// Set position of the end of the numeric string.
					if ( ! bAppending ) 
					{
						strArray[1] = (i+1).ToString();
					}

					StringBuilder oneChar = new StringBuilder(theChar);
					extractedNumber = oneChar.Append(extractedNumber.ToString());				
					
					// Mark state for appending the last digit, and also incrementing the
					// image.
					bAppending = true;
					bIncrement = false;
				}
				else
				{
					// Mark state for incrementing the image - this will occur when
					// scanning for the first digit.
					bIncrement = true;
				}
			}

			// Assign the extracted digits.
			strArray[2] = extractedNumber.ToString();
			if (strArray[0] == "") 
			{
				if ( bIncrement ) 
				{
					// The loop ended on a single non-digit first character, as in "a123", so the
					// digits start at 1.
					strArray[0] = "1";
				}
			}

			// If we didn't hit a key character, set the start position to the beginning.
			if (strArray[0] == "")  
			{
				// The whole string was digits, as in "123", so the digits start at 0.
				strArray[0] = "0";
			}


			// Set the position of the first item value after the key character.  If appending
			// never occurred (i.e. string is empty or just key characters), set the stop
			// position to the end of the string.
			if ( strArray[1] == "" ) 
			{
				strArray[1] = len.ToString();
			}

			return strArray;
		}

		/// <summary>
		/// Builds the label from the case's "ImageLabels" settings, replacing each "#&lt;Field&gt;"
		/// in the label text with the row's value for that field.
		/// </summary>
		private ImageLabelInformation GetImageDocumentLabelForRow(IDataSource ds)
		{		
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			ImageLabelInformation labelInfo = new ImageLabelInformation();

			labelInfo.bLabelImage = false;
			labelInfo.LabelText = String.Empty;			
			labelInfo.eLabelLocation = ImagingStampLocation.STAMP_BOTTOM_CENTER;

			// Grab Current User Information from web.Case
			SLTMain.Settings imageSettings = m_CaseInfo.SettingsCase(m_CaseInfo.UserName);

			// Check if the image should be stamped.
			string stampText = imageSettings.get_SectionKey("ImageLabels", "LabelText");

			string tableName = ds.TableName;

			//Image Stamping for SCR 38092 (Allow vim to stamp with DocIDs from any table)
			//Backwards compatible for stdtable:
			if(tableName.ToUpper().Equals("STDTABLE"))
			{
				string imageStamp = imageSettings.get_SectionKey("ImageLabels", "Stamp");
				// For STDTABLE, Stamp "1" replaces any configured label text with the BegDoc
				// placeholder alone.
				if(imageStamp.Equals("1"))
					stampText = "#<" + ds.GetBegDocColumn() + ">";
			}
			
			// See if images are to labeled
			labelInfo.bLabelImage = (0 == String.Compare(imageSettings.get_SectionKey("ImageLabels", "LabelAll"), 
				"true", true, culture));

			// incrementByPage
			labelInfo.incrementByPage = 
				imageSettings.get_SectionKey("ImageLabels", "IncrementByPage");

			// Get the location of the label
			string strLabelLocation = imageSettings.get_SectionKey("ImageLabels", "LabelLocation");
			// Parsed case-insensitively; a name that is not an ImagingStampLocation value throws.
			if (strLabelLocation.Length != 0 && strLabelLocation != null)

				labelInfo.eLabelLocation = 
					(ImagingStampLocation)Enum.Parse(typeof(ImagingStampLocation), strLabelLocation, true);
		
			FieldValueFormatInfo fieldSettings = new FieldValueFormatInfo(m_CaseInfo);

			StringCollection originalStringColl = new StringCollection();
			StringCollection FieldNameCollection = new StringCollection();

			string fieldValue = String.Empty;

    		// Parse the label text for all fieldnames contained between the markers
			// "#<" and ">" and store them in the array
			bool bFound = GetFieldInfoFromLabelString(stampText, ref originalStringColl, ref FieldNameCollection);
 
			// Placeholders for fields the table lacks stay in the label as literal text.
			if (bFound)
			{
				// Replace all fieldnames with corresponding fieldvalues in the label 
				// text, and store in the label property of this active image
				int count = originalStringColl.Count;
				for (int i=0; i<count; i++)
				{
					// get the original field name text - eg. #<Begdoc>
					string originalFieldName = originalStringColl[i];
				
					// get the actual field name - eg. Begdoc
					string fieldName = FieldNameCollection[i];

					// make sure the table has this field
					if (ds.TableHasField(ds.TableName, fieldName))
					{
						// get the fieldvalue from the dataset
						fieldValue = ds.GetFieldValue(fieldName, fieldSettings);
					
						// If the field is begDocColumn then increment
						// concatenate the upper portion before the field number along with
						// the new field value to get the incremented value of the field
						if (fieldName.ToUpper().CompareTo(ds.GetBegDocColumn().ToUpper()) == 0 &&
							labelInfo.incrementByPage == "1")
						{
							fieldValue = GetStampTextIncremented(fieldValue, 
								(int)FieldTypeEnum.SEFT_Int32);
						}

						// Replace the original text with the "fieldvalue" 
						// our FVF will need to be updated to a non-datasource specific format.
						stampText = stampText.Replace(originalFieldName, fieldValue);
					}
				}
			}
			
			//Store label text
			labelInfo.LabelText = stampText;

			return labelInfo;
		}

		/// <summary>
		/// Example: "Doc #&lt;Begdoc&gt; p#&lt;Page&gt;" fills sFieldNameTexts with
		/// "#&lt;Begdoc&gt;" and "#&lt;Page&gt;", and sFieldNames with "Begdoc" and "Page".
		/// </summary>
		private bool GetFieldInfoFromLabelString(string sOriginal, 
			ref StringCollection sFieldNameTexts, ref StringCollection sFieldNames)
		{
			int i = sOriginal.IndexOf("#<"); // "#<"

			// Return false if the pattern "#<" cannot be found
			if (i == -1)
				return false;
			
			int endIndex = 0;
			int newIndex = 0;
			string sFieldNameFullString = String.Empty;
			string sFieldName = String.Empty;
			int FIELD_NAME_START_LENGTH = "#<".Length;
			int FIELD_NAME_END_LENGTH = ">".Length;
			do
			{
				endIndex = sOriginal.IndexOf(">", i); // ">"
				// The placeholder runs from "#<" to the next ">" inclusive. The name is what lies
				// between the markers: for "#<Begdoc>", 8 - 2 - 1 + 1 = 6 characters.
				sFieldNameFullString = sOriginal.Substring(i, endIndex - i + 1);
				newIndex = sFieldNameFullString.IndexOf(">");
				sFieldName = sFieldNameFullString.Substring(FIELD_NAME_START_LENGTH, 
					newIndex - FIELD_NAME_START_LENGTH - FIELD_NAME_END_LENGTH + 1);

				sFieldNameTexts.Add(sFieldNameFullString);
				sFieldNames.Add(sFieldName);
				i = sOriginal.IndexOf("#<", endIndex);	// "#<"
			
			} while (i != -1);
		
			return true;
		}
		#endregion //Image & Ocr Methods

		#region Virtual Columns: GetVirtualColumnValue()
		private void GetVirtualColumnValue(VELRONOR.VirtualColumnEnum virtualColumn, out bool hasVirtualColumn, out bool virtualColumnValue)
		{
			hasVirtualColumn = false;
			virtualColumnValue = false;
			try
			{
				object virtValue = null;
				VELRONOR.VirtualColumnAvailableEnum hasColumn = m_RecordSet.get_VirtualColumnValue(virtualColumn, ref virtValue);
				hasVirtualColumn = (hasColumn == VELRONOR.VirtualColumnAvailableEnum.VCA_Available);

				// Any failure, including having no record set, reports the column as absent with
				// value false.
				if (hasVirtualColumn)
					virtualColumnValue = (bool) virtValue;
			}
			catch(Exception)
			{}
		}
		private void GetVirtualColumnValue(VELRONOR.VirtualColumnEnum virtualColumn, out bool hasVirtualColumn, out string virtualColumnValue)
		{
			hasVirtualColumn = false;
			virtualColumnValue = string.Empty;
			try
			{
				object virtValue = null;
				VELRONOR.VirtualColumnAvailableEnum hasColumn = m_RecordSet.get_VirtualColumnValue(virtualColumn, ref virtValue);
				hasVirtualColumn = (hasColumn == VELRONOR.VirtualColumnAvailableEnum.VCA_Available);

				if (hasVirtualColumn)
					virtualColumnValue = virtValue as string;
			}
			catch(Exception)
			{}
		}
		#endregion //Virtual Columns: GetVirtualColumnValue()


		#region Messy, Legacy Functions
		// This should return the EDOC media column - external files are preferred, thus
		// the EDOC media column doesn't tell me everything I need to know about what is available.
		public string GetMediaValue()
		{
			string strMedia = String.Empty;
			if (m_RecordSet != null)
			{
				string dbSrcMediaColumn = GetMediaColumn();

				string tableName = TableName;
				bool hasColumn = TableHasField(tableName, dbSrcMediaColumn);
				if (hasColumn)
					strMedia = GetFieldValue(dbSrcMediaColumn, new FieldValueFormatInfo(m_CaseInfo));
			}

			return strMedia;
		}

		public string GetDocAttachValue()
		{
			string strAttachment = String.Empty;
			if (m_RecordSet != null)
			{
				string dbSrcAttachmentColumn = GetDocAttachColumn();

				string tableName = TableName;
				bool hasColumn = TableHasField(tableName, dbSrcAttachmentColumn);
				if (hasColumn)
					strAttachment = GetFieldValue(dbSrcAttachmentColumn, new FieldValueFormatInfo(m_CaseInfo));
			}
			return strAttachment;
		}

		public string GetParentIdValue()
		{
			string strAttachment = String.Empty;
			if (m_RecordSet != null)
			{
				string ParentIdColumn = GetParentIdColumn();

				string tableName = TableName;
				bool hasColumn = TableHasField(tableName, ParentIdColumn);
				if (hasColumn)
					strAttachment = GetFieldValue(ParentIdColumn, new FieldValueFormatInfo(m_CaseInfo));
			}
			return strAttachment;
		}

		#endregion //Messy, Legacy Functions


		/// <summary>
		/// A null markSet leaves the record set unchanged. A non-null one requires a markable
		/// record set, or this throws.
		/// </summary>
		public void SetMarkSetInformation(MarkModeEnum markMode, IMarkSet markSet)
		{
			if ( markSet != null )
			{
				IMarkableRecordSet trs = m_RecordSet as IMarkableRecordSet;
				if (trs == null)
					throw new Exception("RecordSet does not support marked iteration.");

				if (trs != null)
				{
					trs.MarkMode = markMode;
					trs.MarkSet = markSet;
				}
			}
		}

		/// <summary>
		/// Edit and result-set methods call this from finally blocks. It throws when m_RecordSet is
		/// null or not markable.
		/// </summary>
		public void ResetMarkSetInformation()
		{
			IMarkableRecordSet trs = m_RecordSet as IMarkableRecordSet;
			if (trs == null)
				throw new Exception("RecordSet does not support marked iteration.");
			
			if (trs != null)
				trs.Reset();			
		}
	}
}
