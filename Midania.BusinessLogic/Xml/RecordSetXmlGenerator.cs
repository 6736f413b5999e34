using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Web;
using System.Xml;
using Midania.BusinessLogic;
using VELRONOR;
using SLTMain;

namespace Midania.Xml
{
	/// <summary>
	/// Writes the data source's rows as XML: a Recordset element holding Fields, then Row elements
	/// holding Value elements. Value and Field positions both follow the order of m_Fields.
	/// </summary>
	public class RecordSetXmlGenerator : BusinessLogicBase
	{
		protected IDataSource m_DataSource;
		protected CaseInformation m_CaseInfo;

		/// <summary>
		/// Means "to the end". When the text writer overload is used, AddPreRowData also rewinds to
		/// the first record for this value.
		/// </summary>
		public static readonly int allElements = -1;

		public RecordSetXmlGenerator(CaseInformation caseInfo, IDataSource dataSource, StringCollection fields)
		{
			m_CaseInfo = caseInfo;
			m_DataSource = dataSource;
			// The collection is kept by reference, not copied. AddRows appends hidden columns to
			// the caller's collection and removes them afterwards.
			m_Fields = fields;

			// Each column name is read once. An empty name means the source has no such column,
			// and no hidden Field is emitted for it.
			m_UniqueKeyColumn = m_DataSource.GetUniqueIdColumn();
			m_ImagingColumn   = m_DataSource.GetImagingColumn();
			m_DocIdColumn     = m_DataSource.GetBegDocColumn();
			m_MediaColumn     = m_DataSource.GetMediaColumn();
			m_AttachIdsColumn = m_DataSource.GetDocAttachColumn();
			m_ParentIdColumn  = m_DataSource.GetParentIdColumn();
			m_EffectColumn    = m_DataSource.GetEffectColumn();
			m_DocIdsColumn    = m_DataSource.GetDocIdsColumn();
            m_DepoIdsColumn   = m_DataSource.GetDepoIdsColumn();

			// -1 means no limit; AddRowElement tests against it.
			m_MaxRows         = m_DataSource.MaximumRowsReturned();
		}

		private StringCollection m_Fields;

		private string m_ImagingColumn = string.Empty;
		private string m_UniqueKeyColumn = string.Empty;
		private string m_DocIdColumn = string.Empty;
		private string m_MediaColumn = string.Empty;
		private string m_AttachIdsColumn = string.Empty;
		private string m_ParentIdColumn = string.Empty;
		private string m_EffectColumn = string.Empty;
		private string m_DocIdsColumn = string.Empty;
        private string m_DepoIdsColumn = string.Empty;

		/// <summary>
		/// sets flags for use in AddHiddenFields and RemoveHiddenFields.
		/// </summary>
		private bool m_bIncludeHiddenImagingColumn = false;
		/// <summary>
		/// These flags are set only by CreateFieldsElement, so it must run before AddRows or hidden
		/// values are not written. Nothing resets them to false.
		/// </summary>
		private bool m_bIncludeHiddenUniqueKeyColumn = false;
		private bool m_bIncludeHiddenDocIdColumn = false;
		private bool m_bIncludeHiddenCVImgFilesColumn = false;
		private bool m_bIncludeHiddenCVDefDirColumn = false;
		private bool m_bIncludeHiddenMediaColumn = false;
		private bool m_bIncludeHiddenAttachIdsColumn = false;
		private bool m_bIncludeHiddenParentIdColumn = false;
		private bool m_bIncludeHiddenEffectColumn = false;
	
		private int m_MaxRows;

		//------------------------------------------------------------------------
		/// <summary>
		/// This function generates the XML for the current recordset, starting
		/// with the current recordset position through the amount specified.
		/// </summary>
		public void GenerateRecordSetXml(XmlTextWriter xmlTextWriter, int numberOfElements, bool resetRecordSetPosition)
		{
			// The nesting is Databases > Recordset (already closed by the start-elements call)
			// followed by Rows. GenerateRecordSetXmlEndElements closes Rows, and the last call
			// closes Databases.
			xmlTextWriter.WriteStartElement("Databases");
			GenerateRecordSetXmlStartElements(null, xmlTextWriter, numberOfElements);
			
			xmlTextWriter.WriteStartElement("Rows");
			GenerateRecordSetXmlRowElements(null, xmlTextWriter, numberOfElements, resetRecordSetPosition);

			GenerateRecordSetXmlEndElements(xmlTextWriter);
			xmlTextWriter.WriteEndElement();
		}
		//------------------------------------------------------------------------
		/// <summary>
		/// This function generates the XML for the current recordset, starting
		/// with the current recordset position through the amount specified.
		/// </summary>
		public void GenerateRecordSetXml(XmlDocument xmlDocument, int numberOfElements)
		{
			// you cannot write directly to an xmlDocument like we do with an xmlTextWriter.
			// this creates an XmlTextWriter to a TextWriter and reads back the file in
			// String format.
			if (numberOfElements == allElements)
			{
				throw new Exception("Invalid parameter - To retrieve all elements, you must use an XmlTextWriter, not an xmlDocument");
			}

		    // A StringWriter only buffers the XML text; the culture governs formatting, not the
		    // markup.
		    CultureInfo culture = CultureFormatProvider.Instance().Culture;

			TextWriter xmlTextWriter = new StringWriter(culture);
			XmlTextWriter writer = new XmlTextWriter(xmlTextWriter);

			// Passing true restores the data source position afterwards, so repeated calls return
			// the same rows.
			GenerateRecordSetXml(writer, numberOfElements, true);

			// InnerXml replaces the whole document with the single Databases root.
			xmlDocument.InnerXml = xmlTextWriter.ToString();
		}

		//------------------------------------------------------------------------
		/// <summary>
		/// This function generates the first element of the Recordset.
		/// </summary>
		public void GenerateRecordSetXmlStartElements(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, int numberOfElements)
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			xmlTextWriter.WriteStartElement("Recordset");
			xmlTextWriter.WriteAttributeString("table", m_DataSource.TableName);
			// The queryableType attribute appears only when the data source implements IQueryable.
			IQueryable queryable = m_DataSource as IQueryable;
			if (queryable != null)
			{
				string queryableType = Enum.GetName(typeof(QueryableType), queryable.GetQueryableType());
				xmlTextWriter.WriteAttributeString("queryableType", queryableType);
			}
			xmlTextWriter.WriteAttributeString("recordSetID", m_DataSource.RecordSetId.ToString(culture));
			xmlTextWriter.WriteAttributeString("maxRowsCount", m_MaxRows.ToString(culture));
			xmlTextWriter.WriteAttributeString("title", m_DataSource.GetTitleName());
			AddTableIsHotFactable(xmlTextWriter);
			AddTableIsFamilyRecordSetReady(xmlTextWriter);
			AddTableIsFormReady(xmlTextWriter);
			CreateFieldsElement(xmlTextWriter);
			xmlTextWriter.WriteEndElement(); // need to end element because we can't emit the start element and finish it in this method if we want to render the rows from the function call.

			// This runs after Recordset is closed. With allElements it rewinds the source; with a
			// search result manager it writes the fields a second time, for statistics.
			AddPreRowData(searchResultManager, xmlTextWriter, numberOfElements);
		}

		//------------------------------------------------------------------------
		/// <summary>
		/// This function generates the "row" items of the Recordset.
		/// </summary>
		public void GenerateRecordSetXmlRowElements(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, int numberOfElements, bool resetRecordSetPosition)
		{
			AddRows(searchResultManager, xmlTextWriter, numberOfElements, resetRecordSetPosition);
		}

		//------------------------------------------------------------------------
		/// <summary>
		/// This function finishes closed the Recordset.
		/// </summary>
		public void GenerateRecordSetXmlEndElements(XmlTextWriter xmlTextWriter)
		{
			// Closes the Rows element that the caller opened, not Recordset.
			xmlTextWriter.WriteEndElement();
		}

		//------------------------------------------------------------------------
		/// <summary>
		/// This function add Named Field elements to the XML document of the fields in this queryable
		/// </summary>
		private void CreateFieldsElement(XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteStartElement("Fields");
			// This count is incremented for each hidden field below, so hidden fields get
			// positions after the visible ones. Example: with 3 visible fields, missing imaging
			// and unique key columns get pos 4 and 5.
			int nNumFields = m_Fields.Count;

			//track whether the base class required fields are in the selection list
			bool foundImg, foundUnique, foundDoc, foundImgFiles, foundDefDir, foundMedia,foundAttach, foundParent, foundEffect;
            foundImg = foundUnique = foundDoc = foundImgFiles = foundDefDir = foundMedia = foundAttach = foundParent = foundEffect = false;

			//are we using a case vault dataset
			ICaseVaultDataSource cvInfo = m_DataSource as ICaseVaultDataSource;

			// See if this recordset uses a form description provider and form to drive the displays
			TypedRecordSetDataSource ds = m_DataSource as TypedRecordSetDataSource;
			IFormFieldCollection collection = null;
			if( ds != null )
			{
				string tableName = m_DataSource.TableName;
				string formName = ds.FormName;
				IFormDescriptionProvider fdp = ds.GetFormDescriptionProvider( tableName );
				if( fdp != null && formName.Length > 0 )
				{
					IFormDescription formDescription = fdp.GetFormDescription( formName );
					if( formDescription != null )
					{
						collection = formDescription.Fields;
					}
				}
				ds.GetPermissionReader( m_DataSource.TableName );
			}

		    CultureInfo culture = CultureFormatProvider.Instance().Culture;

			//iterate thru the field list to build the list of fields
			for( int j=0; j < nNumFields; j++)
			{
				string strDisplayName = m_Fields[j];
				xmlTextWriter.WriteStartElement("Field");

				//save lower case field name
				xmlTextWriter.WriteAttributeString("name", strDisplayName.ToLower(culture) );
				//save original(display) name
				xmlTextWriter.WriteAttributeString("display", strDisplayName);
				//save field type
				AddFieldDataType(xmlTextWriter, strDisplayName );
				//save field position
				AddFieldPositionAttribute(xmlTextWriter, j);
				//save field indexing status
				AddFieldIndexedAttribute( xmlTextWriter, strDisplayName);

				//was this one of the BLO required fields?
				if (strDisplayName.ToLower(culture).CompareTo(m_ImagingColumn.ToLower(culture)) == 0)
				{
					foundImg = true;
					xmlTextWriter.WriteAttributeString("imagingColumn", "1");
				}
				if (strDisplayName.ToLower(culture).CompareTo(m_UniqueKeyColumn.ToLower(culture)) == 0)
				{
					foundUnique = true;
					xmlTextWriter.WriteAttributeString("uniqueKeyColumn", "1");
				}
				if (strDisplayName.ToLower(culture).CompareTo(m_DocIdColumn.ToLower(culture)) == 0)
				{
					foundDoc = true;
					xmlTextWriter.WriteAttributeString("docIdColumn", "1");
				}
				if (strDisplayName.ToLower(culture).CompareTo(m_MediaColumn.ToLower(culture)) == 0)
				{
					foundMedia = true;
					xmlTextWriter.WriteAttributeString("mediaColumn", "1");
				}
				if (strDisplayName.ToLower(culture).CompareTo(m_AttachIdsColumn.ToLower(culture)) == 0)
				{
					foundAttach = true;
					xmlTextWriter.WriteAttributeString("attachIdsColumn", "1");
				}
				if (strDisplayName.ToLower(culture).CompareTo(m_ParentIdColumn.ToLower(culture)) == 0)
				{
					foundParent = true;
					xmlTextWriter.WriteAttributeString("parentIdColumn", "1");
				}
				if (strDisplayName.ToLower(culture).CompareTo(m_EffectColumn.ToLower(culture)) == 0)
				{
					foundEffect = true;
					xmlTextWriter.WriteAttributeString("effectColumn", "1");
				}
				if (strDisplayName.ToLower(culture).CompareTo(m_DocIdsColumn.ToLower(culture)) == 0)
				{
					xmlTextWriter.WriteAttributeString("docIdsColumn", "1");
				}
                if (strDisplayName.ToLower(culture).CompareTo(m_DepoIdsColumn.ToLower(culture)) == 0)
                {
                    xmlTextWriter.WriteAttributeString("depoIdsColumn", "1");
                }

				//was this one of the CV required fields?
				if (cvInfo != null)
				{
					if (strDisplayName.ToLower(culture).CompareTo(cvInfo.GetImageFilesColumn().ToLower(culture)) == 0)
					{
						foundImgFiles = true;
						xmlTextWriter.WriteAttributeString("cvImgFilesColumn", "1");
					}
					if (strDisplayName.ToLower(culture).CompareTo(cvInfo.GetDefDirColumn().ToLower(culture)) == 0)
					{
						foundDefDir = true;
						xmlTextWriter.WriteAttributeString("cvDefDirColumn", "1");
					}
				}

				// For a field the form describes, AddBehaviorInfoToElement writes read-only and
				// unique and merges in the data source's own flags. Fields without a form entry
				// fall back to the data source alone.
				if( ds != null )
				{
					bool hasBehaviorInfo = false;
					if( collection != null )
					{
						string name = strDisplayName.ToLower( culture );
						if( collection.ItemExists( name ) )
						{
							hasBehaviorInfo = true;
							IFormField formField = collection[ name ];
							if( formField != null )
							{
								AddBehaviorInfoToElement( ds, formField, xmlTextWriter );
							}
						}
					}

					if( ds.IsSystemField( strDisplayName ) )
					{
						xmlTextWriter.WriteAttributeString( "IsSystem", "1" );
					}

					if( !hasBehaviorInfo && strDisplayName.Length > 0 )
					{
						if( ds.IsFieldReadOnly( strDisplayName ) || ds.IsSystemField( strDisplayName ) )
						{
							FormFieldPropertyEnum property = FormFieldPropertyEnum.FFPE_ReadOnly;
							string value = Enum.GetName(typeof(FormFieldPropertyEnum), property );
							xmlTextWriter.WriteAttributeString( value, "1" );
						}

						if( ds.IsUniqueField( strDisplayName ) )
						{
							FormFieldPropertyEnum property = FormFieldPropertyEnum.FFPE_IsUnique;
							string value = Enum.GetName(typeof(FormFieldPropertyEnum), property );
							xmlTextWriter.WriteAttributeString( value, "1" );
						}
					}

					// definedSize is written only for fixed-length text and multi-entry fields.
					if( strDisplayName.Length > 0 )
					{
						FieldTypeEnum fieldType = ds.GetFieldType( strDisplayName );
						switch( fieldType )
						{
							case FieldTypeEnum.SEFT_FixedLengthText:
							case FieldTypeEnum.SEFT_MultiEntry:
							{
								int size = ds.GetFieldDefinedSize(strDisplayName);
								string sizeStr = size.ToString(culture);
								xmlTextWriter.WriteAttributeString("definedSize", sizeStr );
							}
							break;

							// don't set size for other types
							case FieldTypeEnum.SEFT_Int32: break;
							case FieldTypeEnum.SEFT_Date: break;

							default: break;
						}
					}
				}

				xmlTextWriter.WriteEndElement(); // Field
			}

			//only add hidden fields if they're not in the visible field list
			//image field
			if (foundImg == false && m_ImagingColumn.Length > 0)
			{
				xmlTextWriter.WriteStartElement("Field");
				//save lower case field name
				xmlTextWriter.WriteAttributeString("name", m_ImagingColumn.ToLower(culture));
				xmlTextWriter.WriteAttributeString("display", m_ImagingColumn);
				AddFieldPositionAttribute(xmlTextWriter, nNumFields++);
				xmlTextWriter.WriteAttributeString("imagingColumn", "1");
				xmlTextWriter.WriteAttributeString("showColumn", "0");
				xmlTextWriter.WriteEndElement();
				m_bIncludeHiddenImagingColumn = true;
			}

			//unique key field
			if (foundUnique == false && m_UniqueKeyColumn.Length > 0)
			{
				xmlTextWriter.WriteStartElement("Field");
				//save lower case field name
				xmlTextWriter.WriteAttributeString("name", m_UniqueKeyColumn.ToLower(culture));
				xmlTextWriter.WriteAttributeString("display", m_UniqueKeyColumn );
				AddFieldPositionAttribute(xmlTextWriter, nNumFields++);
				xmlTextWriter.WriteAttributeString("uniqueKeyColumn", "1");
				xmlTextWriter.WriteAttributeString("showColumn", "0");
				xmlTextWriter.WriteEndElement();
				m_bIncludeHiddenUniqueKeyColumn = true;
			}

			//doc(beg bates) key field
			if (foundDoc == false && m_DocIdColumn.Length > 0)
			{
				xmlTextWriter.WriteStartElement("Field");
				//save lower case field name
				xmlTextWriter.WriteAttributeString("name", m_DocIdColumn.ToLower(culture));
				xmlTextWriter.WriteAttributeString("display", m_DocIdColumn);
				AddFieldPositionAttribute(xmlTextWriter, nNumFields++);
				xmlTextWriter.WriteAttributeString("docIdColumn", "1");
				xmlTextWriter.WriteAttributeString("showColumn", "0");
				xmlTextWriter.WriteEndElement();
				m_bIncludeHiddenDocIdColumn = true;
			}

			//media field
			if (foundMedia == false && m_MediaColumn.Length > 0)
			{
				xmlTextWriter.WriteStartElement("Field");
				//save lower case field name
				xmlTextWriter.WriteAttributeString("name", m_MediaColumn.ToLower(culture));
				xmlTextWriter.WriteAttributeString("display", m_MediaColumn);
				AddFieldPositionAttribute(xmlTextWriter, nNumFields++);
				xmlTextWriter.WriteAttributeString("mediaColumn", "1");
				xmlTextWriter.WriteAttributeString("showColumn", "0");
				xmlTextWriter.WriteEndElement();
				m_bIncludeHiddenMediaColumn = true;
			}

			//docAttachColumn field
			if ((foundAttach == false) && (m_AttachIdsColumn.Length > 0))
			{
				xmlTextWriter.WriteStartElement("Field");
				//save lower case field name
				xmlTextWriter.WriteAttributeString("name", m_AttachIdsColumn.ToLower(culture));
				xmlTextWriter.WriteAttributeString("display", m_AttachIdsColumn);
				AddFieldPositionAttribute(xmlTextWriter, nNumFields++);
				xmlTextWriter.WriteAttributeString("attachIdsColumn", "1");
				xmlTextWriter.WriteAttributeString("showColumn", "0");
				xmlTextWriter.WriteEndElement();
				m_bIncludeHiddenAttachIdsColumn = true;
			}

			//parentIdColumn field
			if ((foundParent == false) && (m_ParentIdColumn.Length > 0))
			{
				xmlTextWriter.WriteStartElement("Field");
				//save lower case field name
				xmlTextWriter.WriteAttributeString("name", m_ParentIdColumn.ToLower(culture));
				xmlTextWriter.WriteAttributeString("display", m_ParentIdColumn);
				AddFieldPositionAttribute(xmlTextWriter, nNumFields++);
				xmlTextWriter.WriteAttributeString("parentIdColumn", "1");
				xmlTextWriter.WriteAttributeString("showColumn", "0");
				xmlTextWriter.WriteEndElement();
				m_bIncludeHiddenParentIdColumn = true;
			}

			//effectColumn field
			if ((foundEffect == false) && (m_EffectColumn.Length > 0))
			{
				xmlTextWriter.WriteStartElement("Field");
				//save lower case field name
				xmlTextWriter.WriteAttributeString("name", m_EffectColumn.ToLower(culture));
				xmlTextWriter.WriteAttributeString("display", m_EffectColumn);
				AddFieldPositionAttribute(xmlTextWriter, nNumFields++);
				xmlTextWriter.WriteAttributeString("effectColumn", "1");
				xmlTextWriter.WriteAttributeString("showColumn", "0");
				xmlTextWriter.WriteEndElement();
				m_bIncludeHiddenEffectColumn = true;
			}

			//CAVeat specific fields
			if (cvInfo !=null)
			{
				//was CV Image files field in the fields collection?  
				if ((foundImgFiles == false) && (cvInfo.GetImageFilesColumn().Length>0) )
				{
					xmlTextWriter.WriteStartElement("Field");
					//save lower case field name
					xmlTextWriter.WriteAttributeString("name", cvInfo.GetImageFilesColumn().ToLower(culture));
					xmlTextWriter.WriteAttributeString("display", cvInfo.GetImageFilesColumn());
					AddFieldPositionAttribute(xmlTextWriter, nNumFields++);
					xmlTextWriter.WriteAttributeString("cvImgFilesColumn", "1");
					xmlTextWriter.WriteAttributeString("showColumn", "0");
					xmlTextWriter.WriteEndElement();
					m_bIncludeHiddenCVImgFilesColumn = true;
				}

				//was CV Default Directory field in the fields collection?  
				if ((foundDefDir == false) && (cvInfo.GetDefDirColumn().Length>0) )
				{
					xmlTextWriter.WriteStartElement("Field");
					//save lower case field name
					xmlTextWriter.WriteAttributeString("name", cvInfo.GetDefDirColumn().ToLower(culture));
					xmlTextWriter.WriteAttributeString("display", cvInfo.GetDefDirColumn());
					AddFieldPositionAttribute(xmlTextWriter, nNumFields++);
					xmlTextWriter.WriteAttributeString("cvDefDirColumn", "1");
					xmlTextWriter.WriteAttributeString("showColumn", "0");
					xmlTextWriter.WriteEndElement();
					m_bIncludeHiddenCVDefDirColumn = true;
				}
			}
			xmlTextWriter.WriteEndElement();
		}

		private void AddBehaviorInfoToElement( TypedRecordSetDataSource ds, IFormField formField, XmlTextWriter xmlTextWriter )
		{
		    CultureInfo culture = CultureFormatProvider.Instance().Culture;

			FormFieldPropertyEnum property = FormFieldPropertyEnum.FFPE_Hidden;
			if( formField.get_Property( property ) )
			{
				string value = Enum.GetName( typeof(FormFieldPropertyEnum), property );
				xmlTextWriter.WriteAttributeString( value, "1" );
			}

			// The check uses the form field's own Name, not the display name from m_Fields.
			bool datasourceIsReadOnly = false;
			bool datasourceIsUnique = false;
			bool nameIsUnique = false;
			string displayName = formField.Name;
			if( displayName.Length > 0 )
			{
				datasourceIsReadOnly = ds.IsFieldReadOnly( displayName ) || ds.IsSystemField( displayName );

				datasourceIsUnique = ds.IsUniqueField( displayName );
				// The unique key column is marked unique even when the data source does not report
				// it as unique.
				if( !datasourceIsUnique && displayName.ToLower(culture).CompareTo(m_UniqueKeyColumn.ToLower(culture)) == 0)
				{
					nameIsUnique = true;
				}
			}

			property = FormFieldPropertyEnum.FFPE_ReadOnly;
			// Read-only if either the form or the data source says so; system fields count as
			// read-only.
			if( formField.get_Property( property ) || datasourceIsReadOnly )
			{
				string value = Enum.GetName( typeof(FormFieldPropertyEnum), property );
				xmlTextWriter.WriteAttributeString( value, "1" );
			}

			property = FormFieldPropertyEnum.FFPE_IsUnique;
			if( formField.get_Property( property ) || datasourceIsUnique || nameIsUnique )
			{
				string value = Enum.GetName( typeof(FormFieldPropertyEnum), property );
				xmlTextWriter.WriteAttributeString( value, "1" );
			}

			// the grid lists the required fields of the form as its mandatory columns
			property = FormFieldPropertyEnum.FFPE_Required;
			if( formField.get_Property( property ) )
			{
				string value = Enum.GetName( typeof(FormFieldPropertyEnum), property );
				xmlTextWriter.WriteAttributeString( value, "1" );
			}
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Adds the pre row elements that are necessary for collecting search result statistics.
		/// </summary>
		/// <param name="searchResultManager"></param>
		/// <param name="xmlTextWriter"></param>
		/// <param name="numberOfElements"></param>
		protected virtual void AddPreRowData(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, int numberOfElements)
		{
			// Same value as allElements: the source is rewound so that "all" starts at the first
			// record.
			if (numberOfElements == -1)
			{
				numberOfElements = int.MaxValue;
				m_DataSource.MoveFirst();
			}

			if (searchResultManager != null)
			{
				// Statistics fields are recorded only when at least one row exists.
				if (m_DataSource.EOF() == false)
				{
					AddFieldElementToSearchResultManager(searchResultManager);
				}
			}
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Adds all the rows to the DataSource
		/// </summary>
		/// <param name="searchResultManager"></param>
		/// <param name="xmlTextWriter"></param>
		/// <param name="numberOfElements"></param>
		/// <param name="resetRecordSetPosition">if we're retrieving rows and not recording search statistics</param>
		protected virtual void AddRows(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, int numberOfElements, bool resetRecordSetPosition)
		{
			AddHiddenFields();
			FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(m_CaseInfo);

			// The position is captured before the hidden fields change anything, and restored only
			// when resetRecordSetPosition is true.
			int curPos = m_DataSource.Position();

			bool isBof = m_DataSource.BOF();
			if (numberOfElements == allElements)
			{
				numberOfElements = int.MaxValue;
			}
			int i=0;
			// Stops after numberOfElements rows, at EOF, or when MoveNext returns false.
			// excerptItem counts from 1 within this batch: 20 rows starting at position 41 get
			// excerptItem 1 to 20.
			for (i=0; !isBof && i < numberOfElements && !m_DataSource.EOF(); isBof = !m_DataSource.MoveNext( ), i++ )
			{
				AddRowElement( searchResultManager, xmlTextWriter, i+1, formatInfo );
			}

			if (resetRecordSetPosition == true)
			{
				m_DataSource.Move(curPos);
			}

			// Remove drops the first exact match. A hidden column is added only when no visible
			// field matches it ignoring case, so that match is the appended entry.
			RemoveHiddenFields();
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Adds the field elements to the search result manager
		/// </summary>
		protected void AddFieldElementToSearchResultManager(SearchResultManager searchResultManager)
		{
		    CultureInfo culture = CultureFormatProvider.Instance().Culture;

			TextWriter xmlTextWriter = new StringWriter(culture);
			XmlTextWriter writer = new XmlTextWriter(xmlTextWriter);

			// The call repeats the hidden-field decisions, which reach the same result for the
			// same fields.
			CreateFieldsElement(writer);

			XmlDocument node = CreateDocument();
			XmlElement root = CreateElement(node, "root");
			root.InnerXml = xmlTextWriter.ToString();

			// Child 0 is the Fields element, and only its Field children are passed, without the
			// wrapper.
			searchResultManager.AddFieldsElement(m_DataSource, root.ChildNodes[0].InnerXml);
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Temporarily adds the hidden fields to the collection of fields.
		/// </summary>
		private void AddHiddenFields()
		{
			//if we need to include the imaging column, temporarily add it to the field collection
			if (m_bIncludeHiddenImagingColumn == true)
				m_Fields.Add(m_ImagingColumn);
			//if we need to include the unique key column, temporarily add it to the field collection
			if (m_bIncludeHiddenUniqueKeyColumn == true)
				m_Fields.Add(m_UniqueKeyColumn);
			//if we need to include the doc(beg bates) column, temporarily add it to the field collection
			if (m_bIncludeHiddenDocIdColumn == true)
				m_Fields.Add(m_DocIdColumn);
			//if we need to include the media column, temporarily add it to the field collection
			if (m_bIncludeHiddenMediaColumn == true)
				m_Fields.Add(m_MediaColumn);
			//if we need to include the attach ids column, temporarily add it to the field collection
			if (m_bIncludeHiddenAttachIdsColumn == true)
				m_Fields.Add(m_AttachIdsColumn);
			//if we need to include the parentId column, temporarily add it to the field collection
			if (m_bIncludeHiddenParentIdColumn == true)
				m_Fields.Add(m_ParentIdColumn);
			//if we need to include the effect column, temporarily add it to the field collection
			if (m_bIncludeHiddenEffectColumn == true)
				m_Fields.Add(m_EffectColumn);

			//if we need to include the CV required fields, temporarily add them to the field collection
			ICaseVaultDataSource cvInfo = m_DataSource as ICaseVaultDataSource;
			if (cvInfo != null)
			{
				if (m_bIncludeHiddenCVImgFilesColumn == true)
					m_Fields.Add(cvInfo.GetImageFilesColumn());
				if (m_bIncludeHiddenCVDefDirColumn == true)
					m_Fields.Add(cvInfo.GetDefDirColumn());
			}
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Removes the temporary hidden fields from the collection of fields.
		/// </summary>
		private void RemoveHiddenFields()
		{
			//if we included the imaging column, remove it from the field collection
			if (m_bIncludeHiddenImagingColumn == true)
				m_Fields.Remove(m_ImagingColumn);
			//if we included the unique key column, remove it from the field collection
			if (m_bIncludeHiddenUniqueKeyColumn == true)
				m_Fields.Remove(m_UniqueKeyColumn);
			//if we included the doc(beg bates) column, remove it from the field collection
			if (m_bIncludeHiddenDocIdColumn == true)
				m_Fields.Remove(m_DocIdColumn);
			//if we included the media column, remove it from the field collection
			if (m_bIncludeHiddenMediaColumn == true)
				m_Fields.Remove(m_MediaColumn);
			//if we included the attach ids column, remove it from the field collection
			if (m_bIncludeHiddenAttachIdsColumn == true)
				m_Fields.Remove(m_AttachIdsColumn);
			//if we included the parentId column, remove it from the field collection
			if (m_bIncludeHiddenParentIdColumn == true)
				m_Fields.Remove(m_ParentIdColumn);
			//if we included the effect column, remove it from the field collection
			if (m_bIncludeHiddenEffectColumn == true)
				m_Fields.Remove(m_EffectColumn);


			//if we included the CV required fields, remove them from the field collection
			ICaseVaultDataSource cvInfo = m_DataSource as ICaseVaultDataSource;
			if (cvInfo != null)
			{
				if (m_bIncludeHiddenCVImgFilesColumn == true)
					m_Fields.Remove(cvInfo.GetImageFilesColumn());
				if (m_bIncludeHiddenCVDefDirColumn == true)
					m_Fields.Remove(cvInfo.GetDefDirColumn());
			}
		}

		//-------------------------------------------------------------
		/// <summary>
		/// This function is used by the subclasses to insert a custom Row data into the XML doc.
		/// </summary>
		/// <param name="xmlTextWriter">used to spit out the XML</param>
		/// <param name="excerptItem">which excerpt item it is</param>
		/// <returns>whether we've already read MaxRows rows (which we report in the XML </returns>
		protected bool AddRowElement(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, int excerptItem, FieldValueFormatInfo formatInfo )
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;

			//BEGIN: adding a Row element
			xmlTextWriter.WriteStartElement("Row");
			//save recordSetId for faster lookups for record structures
			xmlTextWriter.WriteAttributeString("recordSetID", m_DataSource.RecordSetId.ToString(culture));
			//save absolute position for faster lookups for record structures
			int nAbsPos = m_DataSource.Position();
			AddAbsolutePositionAttribute(xmlTextWriter, nAbsPos);
			//see if this document has a Ocr document attached
			AddHasOcrElement(xmlTextWriter);
			// add image flags
			AddHasImageElement(xmlTextWriter);
			AddHasEDocElement(xmlTextWriter);
			AddRowIsHotFacted(xmlTextWriter);
			xmlTextWriter.WriteAttributeString("excerptItem", excerptItem.ToString(culture));

			int nNumFields = m_Fields.Count;
								
			//BEGIN: adding the fields into the Element row data
			for (int j=0; j < nNumFields; j++)
			{
				//START: add the Value element
				xmlTextWriter.WriteStartElement("Value");
				AddFieldPositionAttribute(xmlTextWriter, j);
				AddRowText(xmlTextWriter, j, formatInfo);
				//END: add the Value element						
				xmlTextWriter.WriteEndElement();
			} //END: adding the fields into the Element row data
			//END: add the Row element
			xmlTextWriter.WriteEndElement();

			// With m_MaxRows 500, the row at absolute position 500 or beyond returns true; -1
			// never does.
			return (m_MaxRows != -1 && nAbsPos >=m_MaxRows);
		}		

		//-------------------------------------------------------------
		/// <summary>
		/// This function is used by the subclasses to insert a custom Row data into the XML doc.
		/// </summary>
		/// <param name="xmlTextWriter">used to spit out the XML</param>
		/// <param name="excerptItem">which excerpt item it is</param>
		/// <returns>whether we've already read MaxRows rows (which we report in the XML </returns>
		protected bool AddEmailRowElement(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, int excerptItem, FieldValueFormatInfo formatInfo, string eDocId )
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;

			//BEGIN: adding a Row element
			xmlTextWriter.WriteStartElement("Row");
			//save recordSetId for faster lookups for record structures
			xmlTextWriter.WriteAttributeString("recordSetID", m_DataSource.RecordSetId.ToString(culture));
			//save absolute position for faster lookups for record structures
			int nAbsPos = m_DataSource.Position();
			AddAbsolutePositionAttribute(xmlTextWriter, nAbsPos);
			//Email Doc Key
			xmlTextWriter.WriteAttributeString("id",eDocId);
			// Add the Title.
			xmlTextWriter.WriteAttributeString("title",eDocId);
			// media
			xmlTextWriter.WriteAttributeString("eDocsMedia","Email".ToLower(culture));
			AddRowIsHotFacted(xmlTextWriter);
			xmlTextWriter.WriteAttributeString("excerptItem", excerptItem.ToString(culture));

			int nNumFields = m_Fields.Count;
								
			//BEGIN: adding the fields into the Element row data
			for (int j=0; j < nNumFields; j++)
			{
				//BEGIN: add the Value element respecting formating
				xmlTextWriter.WriteStartElement("Value");
				AddFieldPositionAttribute(xmlTextWriter, j);
				AddRowText(xmlTextWriter, j, formatInfo );
				//END: add the Value element	
				xmlTextWriter.WriteEndElement();
			} //END: adding the fields into the Element row data
			//END: add the Row element
			xmlTextWriter.WriteEndElement();

			return (m_MaxRows != -1 && nAbsPos >=m_MaxRows);
		} //END: AddEmailRowElement( , , , , )


		//-------------------------------------------------------------
		/// <summary>
		/// Adds the appropriate XmlTextWriter to mark whether this row has an OCR.
		/// </summary>
		/// <param name="xmlTextWriter">what we use to write the xml</param>
		private void AddHasOcrElement(XmlTextWriter xmlTextWriter)
		{
			if (m_DataSource.HasOcr())
			{
				xmlTextWriter.WriteAttributeString("hasOcr", "1");
			}
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Adds the appropriate XmlTextWriter to mark whether this row has an Image.
		/// </summary>
		/// <param name="xmlTextWriter">what we use to write the xml</param>
		private void AddHasImageElement(XmlTextWriter xmlTextWriter)
		{
			if (m_DataSource.HasImage())
			{
				xmlTextWriter.WriteAttributeString("hasImage", "1");
			}
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Adds the appropriate XmlTextWriter to mark whether this row has attached eDocs.
		/// </summary>
		/// <param name="xmlTextWriter">what we use to write the xml</param>
		private void AddHasEDocElement(XmlTextWriter xmlTextWriter)
		{
			if (m_DataSource.HasEDoc())
			{
				xmlTextWriter.WriteAttributeString("hasEdocs", "1");
			}
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Basically stores the column order so we don't have to check the column order when we're outputting
		/// fields.        
		/// </summary>
		/// <param name="xmlTextWriter">what we use to output the xml</param>
		private void AddFieldPositionAttribute(XmlTextWriter xmlTextWriter, int index)
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			//ADO starts at 1 so we want to stay in sync
			int nPos = index + 1;
			xmlTextWriter.WriteAttributeString("pos", System.Convert.ToString(nPos, culture));
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Basically stores whether this field is indexed or not
		/// </summary>
		/// <param name="xmlTextWriter">what we use to output the xml</param>
		/// <param name="fieldName">the name of the field</param>
		private void AddFieldIndexedAttribute(XmlTextWriter xmlTextWriter, string fieldName)
		{
			if (m_DataSource.IsFieldIndexed(fieldName) == true)
			{
				xmlTextWriter.WriteAttributeString("isIndexed", "1");
			}
		}

		//-------------------------------------------------------------
		/// <summary>
		/// This field grabs the dataType as defined by ADO and stores it in the XML doc
		/// </summary>
		/// <param name="xmlTextWriter">XML writer</param>
		/// <param name="fieldName">the name of the field</param>
		private void AddFieldDataType(XmlTextWriter xmlTextWriter, string fieldName)
		{
			xmlTextWriter.WriteAttributeString("dataType", Enum.GetName(typeof(FieldTypeEnum), m_DataSource.GetFieldType(fieldName)));
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Basically stores the current position in the recordset.
		/// </summary>
		/// <param name="xmlTextWriter">what we use to output the xml</param>
		private void AddAbsolutePositionAttribute(XmlTextWriter xmlTextWriter, int absPosition)
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			xmlTextWriter.WriteAttributeString("absolutePosition", absPosition.ToString(culture));
		}

		//-------------------------------------------------------------
		protected virtual bool IsRowHotFactedByCurrentUser()
		{
			return m_DataSource.IsRowHotFactedByCurrentUser();
		}

		//-------------------------------------------------------------
		protected virtual bool IsRowHotFactedByOthers()
		{
			// No row is reported as hot-facted by others unless a subclass overrides this.
			return false;
		}

		//-------------------------------------------------------------
		protected virtual bool IsTableHotFactable()
		{
			return m_DataSource.IsTableHotFactable();
		}

		//-------------------------------------------------------------
		private void AddRowIsHotFacted(XmlTextWriter xmlTextWriter)
		{
			if (IsRowHotFactedByOthers())
				xmlTextWriter.WriteAttributeString("hotFactedRowByOthers", "1");
			if (IsRowHotFactedByCurrentUser())
				xmlTextWriter.WriteAttributeString("hotFactedRowByCurrentUser", "1");
		}

		//-------------------------------------------------------------
		protected void AddTableIsHotFactable(XmlTextWriter xmlTextWriter)
		{
			if (IsTableHotFactable())
				xmlTextWriter.WriteAttributeString("hotFactableTable", "1");
		}
		
		//-------------------------------------------------------------
		protected void AddTableIsFamilyRecordSetReady(XmlTextWriter xmlTextWriter)
		{
			if (m_DataSource.IsTableFamilyRecordSetReady())
				xmlTextWriter.WriteAttributeString("tableFamilyRecordSetReady", "1");
		}
		
		//-------------------------------------------------------------
		protected void AddTableIsFormReady(XmlTextWriter xmlTextWriter)
		{
			if( m_DataSource.IsTableFormReady()) 
				xmlTextWriter.WriteAttributeString("tableFormReady", "1");
		}
		
		//-------------------------------------------------------------
		protected virtual void AddRowText(XmlTextWriter xmlTextWriter, int fieldIndex, FieldValueFormatInfo formatInfo)
		{
			// The index runs over m_Fields including any hidden columns, so it equals that field's
			// pos minus 1.
			string rawName = m_Fields[fieldIndex];
			string theText = m_DataSource.GetFieldValue(rawName, formatInfo);

			FieldTypeEnum fieldType = m_DataSource.GetFieldType( rawName );
			switch( fieldType )
			{
				case FieldTypeEnum.SEFT_MultiEntry:
				{
					// If the text does not parse to a string collection, the Value element is left
					// empty.
					IComplexValue value = FieldTypeFormat.ParseMultiEntry(theText);
					IStringCollection multiValue = value as IStringCollection;
					if( multiValue != null )
					{
						int length = multiValue.Count;
						for( int i = 0; i < length; i++ )
						{
							string text = multiValue[ i ];
							// The Item tags are written raw; only the item text goes through
							// WriteString, which escapes it.
							xmlTextWriter.WriteRaw("<Item>");
							WriteString( xmlTextWriter, rawName, text );
							xmlTextWriter.WriteRaw("</Item>");
						}
					}
				}
				break;

				default:
				{
					WriteString( xmlTextWriter, rawName, theText );
				}
				break;
			}
		}

		//-------------------------------------------------------------
		protected virtual void WriteString( XmlTextWriter xmlTextWriter, string fieldName, string theText )
		{
			xmlTextWriter.WriteString(theText);
		}
	}
}
