/*
 * Serves OCR text as a searchable queryable and as a single zoomed document, writing XML through
 * an XmlTextWriter. A search runs in this order: PrepareSearchResults resets the note cursor, and
 * WriteSearchResultsStartElement sets up the result generator. Then, for each row, IsValidHit
 * checks the row and WriteSearchResultsCurrentElement writes it. IsValidHit stores every excerpt
 * it finds in m_Excerpts, and AddExcerpts takes them from there, so the hits are not searched for
 * a second time. The notes cursor lives in the shared TextDocument, which both the single-document
 * path and the search path fill in and clear.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using System.IO;
using System.Globalization;
using System.Xml;

using SLTMain;
using VELRONOR;
using SLTSearch;
using BELDEVIK;
using Midania.Session;


namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for Ocr.
	/// </summary>
	public class Ocr : CoreDatabase
	{
		#region Variables
		/// <summary>
		/// Controls whether AddExcerpts loads notes and mixes them in with the excerpts; set only
		/// by the second constructor and the SearchingNotes setter.
		/// </summary>
		private bool m_SearchingNotes;

		/// <summary>
		/// Holds the document id, the note cursor and the text formatting helpers; each constructor
		/// points its m_ocrBase back to this instance.
		/// </summary>
		TextDocument m_TextDocument;

		/// <summary>
		/// Assigned only by the second constructor; otherwise it stays null.
		/// </summary>
		VELRONOR.IOCRDocument m_OcrDocument = null;
		/// <summary>
		/// Excerpts found by GetFirstEFileExcerpt for the current row; AddExcerpts removes them
		/// from the front as it writes them.
		/// </summary>
		ArrayList m_Excerpts = null; 

		Midania.Session.SessionInfo m_Session;

		#endregion

		#region Constructor & Destructor

		/// <summary>
		/// Create an ocr queryable for the given case
		/// </summary>
		/// <param name="caseInfo"></param>
		/// <param name="session"></param>
		public Ocr(SLTMain.CaseInformation caseInfo, Midania.Session.SessionInfo session): 
			base(caseInfo)
		{
			m_Session=session;
			m_TextDocument = new TextDocument(session);
			m_TextDocument.m_ocrBase = this;
			// Both constructors limit the viewed fields to the single beginning-document column.
			SetOcrViewableFields();
		}

		public VELRONOR.IOCRDocument OcrDocument
		{
			get
			{
				return m_OcrDocument;
			}
		}

		public Ocr(SLTMain.CaseInformation caseInfo, VELRONOR.IOCRDocument ocrDoc, string documentId, bool searchingNotes, Midania.Session.SessionInfo session) : 
			base(caseInfo)
		{
			m_Session = session;
        	m_TextDocument = new TextDocument(documentId, session);
			m_TextDocument.m_ocrBase = this;
			m_OcrDocument = ocrDoc;
			m_SearchingNotes = searchingNotes;
			SetOcrViewableFields();
		}

		private void SetOcrViewableFields()
		{
			string viewableColumn = this.GetBegDocColumn();
			StringCollection viewFields = new StringCollection();
			viewFields.Add(viewableColumn);
			this.SetFields(viewFields);
		}

		public void SetZoomSearchPhrase(string phrase, bool isTranscript)
		{
			m_TextDocument.SetZoomSearchPhrase(phrase, isTranscript);
		}

		public string NoteCollectionAbsoluteLines
		{
			get
			{
				return m_TextDocument.NoteCollectionAbsoluteLines;
			}
		}

		public string NoteCollectionIds
		{
			get
			{
				return m_TextDocument.NoteCollectionIds;
			}
		}

		#endregion

		#region Pubilc Methods

		public bool SearchingNotes
		{
			set
			{
				m_SearchingNotes = value;
			}
		}

		// used to fetch a single ocr document
		public XmlDocument GetDocument(IOCRDocument ocrDocument, string dataSourceType, bool bHasImage)
		{
			CultureInfo	cultureInfo = CultureFormatProvider.Instance().Culture;
			TextWriter textWriter = new StringWriter(cultureInfo);
			XmlTextWriter	xmlTextWriter = new XmlTextWriter(textWriter);

			// The private overload writes into the StringWriter, and that text is then parsed into
			// a new XmlDocument.
			this.GetDocument(ocrDocument,  dataSourceType, bHasImage, xmlTextWriter);

			XmlDocument doc = CreateDocument();
			doc.InnerXml = textWriter.ToString();
			return doc;
		}

		#endregion

		#region Private Methods

		private void GetDocument(VELRONOR.IOCRDocument ocrDocument, string dataSourceType, bool bHasImage, XmlTextWriter xmlTextWriter)
		{
			Permissions perms = m_CaseInfo.Permissions();
			bool canViewOcrZoom = perms.HasRight(RemotePermissionEnum.enOcrBaseZoom);
			bool hasImageRight = perms.HasRight(RemotePermissionEnum.rpViewImage);

			// Without the OCR zoom right, nothing is written at all.
			if (canViewOcrZoom)
			{
				xmlTextWriter.WriteStartElement("Ocr");
				xmlTextWriter.WriteAttributeString("id", m_TextDocument.DocumentId);

				if (hasImageRight)
				{
					// The hasImage attribute appears only for users who may view images.
					xmlTextWriter.WriteAttributeString("hasImage", bHasImage.ToString());
				}

				xmlTextWriter.WriteAttributeString("dsType", dataSourceType);

				string newText = ocrDocument.Text;

				// don't put anything in the body if no text came back
				if (newText.Length != 0)
				{
					xmlTextWriter.WriteStartElement("Body");

					TextDocument.NoteInclude includeNotes = TextDocument.NoteInclude.DoNotIncludeNotes;
					// Points the note cursor at the first note before pages are written. The first
					// note and its absolute line are loaded only when the user may view notes and
					// at least one note exists.
					m_TextDocument.m_CurrentNote = 1;
					bool canViewNotes = perms.HasRight(SLTMain.RemotePermissionEnum.enViewNotes);
					// The collection is loaded even when notes will not be shown, and it is
					// cleared again once the body is written.
					m_TextDocument.m_NoteCollection = GetOcrNoteCollection(m_TextDocument.DocumentId);
					int numberOfNotes = 0;

					if (canViewNotes)
					{
						includeNotes = TextDocument.NoteInclude.IncludeNotes;
						numberOfNotes = m_TextDocument.m_NoteCollection.NumberOfNotes();

						if (numberOfNotes > 0)
						{
							m_TextDocument.m_Note = m_TextDocument.m_NoteCollection.GetNote(m_TextDocument.m_CurrentNote, m_CaseInfo);
							m_TextDocument.m_NoteAbsLine = m_TextDocument.m_Note.AbsoluteLine;
						}
					}



					int currentAttachmentItem = 0;
					// Pages are written starting at page 1, with attachment item 0.
					m_TextDocument.AddPagesToBody(xmlTextWriter, newText, 1, currentAttachmentItem, includeNotes);

					xmlTextWriter.WriteEndElement();

					// The note fields are cleared here so that later calls start with no note
					// selected.
					m_TextDocument.m_Note = null;
					m_TextDocument.m_NoteCollection = null;
				}

				xmlTextWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Get the note collection for the given doc id
		/// </summary>
		/// <param name="documentID"></param>
		/// <returns></returns>
		private NoteCollection GetOcrNoteCollection(string documentID)
		{
			IDateParserConfig dateConfig = GetDateParserConfig();
			return this.m_CaseInfo.GetOcrNoteCollection(documentID, dateConfig);
		}

		protected override SLTDataWeb.WebQueryHandler GetQueryHandler(string tableName, BELDEVIK.UnknownColumnHandlingEnum unknownColHandling, ArrayList discardTableDefColl, ArrayList virtualColumns)
		{
			SLTDataWeb.WebQueryHandler webQueryHandler = base.GetQueryHandler (tableName, unknownColHandling, discardTableDefColl, virtualColumns);

			// Swaps the where-clause parser of the base query handler for the OCR quick-search
			// parser.
			VELRONOR.IQuickSearchWhereClauseParser quickSearchWhereClauseParser = new OCRQuickSearchParser();
			webQueryHandler.WhereClauseParser = quickSearchWhereClauseParser;

			return webQueryHandler;
		}

		#endregion

		/// <summary>
		/// Get the type of queryable
		/// </summary>
		/// <returns></returns>
		public override QueryableType GetQueryableType()
		{
			return QueryableType.enOcrBase;
		}



		/// <summary>
		/// Prepare for results
		/// </summary>
		public override void PrepareSearchResults()
		{
			this.m_TextDocument.m_CurrentNote = 1;
		}

		/// <summary>
		/// Check if the given row is a valid hit for the query
		/// </summary>
		/// <returns></returns>
		public override bool IsValidHit(QueryParameters qParams)
		{
			// A valid hit leaves the cursor on this row, so WriteSearchResultsCurrentElement can
			// write it and then advance. A miss advances the cursor here, and sets FoundEOF when
			// no row is left.
			this.Position();

			VELRONOR.IOCRDocument ocrDoc = this.GetOCRDocumentForRow();
			if (null == ocrDoc)
			{
				throw new Exception("Invalid ocrBase Query - ocrBase document not found for row.");
			}

			// On success this also fills m_Excerpts, which AddExcerpts uses later.
			bool retVal = this.GetFirstEFileExcerpt(ocrDoc, qParams.AnyText);
			if (!retVal)
			{
				if(!this.MoveNext())
				{
					this.FoundEOF = true;
				}
			}
			return retVal;
		}

		/// <summary>
		/// This function scans the eFile and returns the first excerpt found based on the proximity and radius search setting
		/// </summary>
		/// <param name="ocrDoc"></param>
		/// <param name="queryString"></param>
		/// <returns></returns>
		private bool GetFirstEFileExcerpt(IOCRDocument ocrDoc, string queryString)
		{
			SearchSettings settings = this.m_CaseInfo.SearchSettings();
			SLTMain.ProximityModeEnum proximityMode = settings.ProximityMode; 

			SLTSearch.ProximityModeEnum excerptProximityMode = SLTSearch.ProximityModeEnum.enMultipleDocProximity;

			// Standard proximity maps to same-field proximity. Simple proximity, and any other
			// value, maps to multiple-document proximity.
			switch(proximityMode)
			{
				case SLTMain.ProximityModeEnum.proximityModeStandard:
					excerptProximityMode = SLTSearch.ProximityModeEnum.enMultipleDocSameFieldProximity;
					break;

				case SLTMain.ProximityModeEnum.proximityModeSimple:
				default:
					excerptProximityMode = SLTSearch.ProximityModeEnum.enMultipleDocProximity;
					break;
			}

			// Translate query string
			string translatedString = m_TextDocument.TranslateQueryString(queryString);

			// An empty translated query skips the search and counts as a miss.
			if (translatedString.Length != 0)
			{
				int andProximity = settings.AndProximity;
				short radius = settings.Radius;

				SLTSearch.IExcerpter temporaryExcerpter = new SLTSearch.ExcerpterClass();
				temporaryExcerpter.TextFormat = ocrDoc.TextFormat as SLTSearch.TextFormatSpec;
				// Excerpts come back Base64-encoded with hits wrapped in Hit tags, using the AND
				// proximity and radius from the case search settings.
				temporaryExcerpter.ExcerptEncoding = SLTSearch.EncodingEnum.enBase64Encoding;
				temporaryExcerpter.ProximityMode = excerptProximityMode;
				temporaryExcerpter.Proximity = andProximity;
				temporaryExcerpter.SearchString = translatedString;
				temporaryExcerpter.SetTextString(ocrDoc.Text);

				SLTSearch.IExcerpt excerpt = temporaryExcerpter.GetExcerpt(radius, 0, true, "<Hit>","</Hit>");

				if (excerpt != null)
				{
					// Calls GetExcerpt again and again until it returns null, storing each
					// excerpt, so the whole document is scanned once.
					while(excerpt != null)
					{
						if (m_Excerpts == null)
						{
							m_Excerpts = new ArrayList();
						}

						m_Excerpts.Add(excerpt);

						excerpt = temporaryExcerpter.GetExcerpt(radius, 0, true, "<Hit>","</Hit>");
					}

					// This line is reached only after at least one excerpt has been added, so the
					// result here is true.
					return (m_Excerpts != null);
				}
			}

			return false;
		}

		/// <summary>
		/// Write the excerpts and notes of the current row to the search results
		/// </summary>
		/// <returns></returns>
		public override void WriteSearchResultsCurrentElement(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, QueryParameters qParams, ref int excerptCount)
		{
			int absPosition = this.Position();

			VELRONOR.IOCRDocument ocrDoc = this.GetOCRDocumentForRow();
			if (null == ocrDoc)
			{
				throw new Exception("Invalid ocrBase Query - ocrBase document not found for row.");
			}
			// Runs before MoveNext, so the excerpts are written for the row that Position
			// reported.
			this.AddExcerpts(ocrDoc, searchResultManager, qParams.AnyText, xmlTextWriter, ref excerptCount, absPosition);

			if (!MoveNext())
			{
				this.FoundEOF = true;
			}
		}

		private void AddExcerpts(VELRONOR.IOCRDocument ocrDoc, SearchResultManager searchResultManager, string queryString, XmlTextWriter xmlTextWriter, ref int excerptCount, int absPosition)
		{
			// Cached excerpts exist only if IsValidHit found them for this row; otherwise the text
			// is searched again below.
			bool excerptsAlreadyCreated = ((m_Excerpts != null) && (m_Excerpts.Count > 0));

			string documentId = ocrDoc.DocumentID;
			string documentTitle = ocrDoc.DocumentID;

			m_TextDocument.m_NoteCollection = null;
			m_TextDocument.m_Note = null;

			// Notes are loaded only when note searching is on and the user has the view-notes
			// right. They are looked up by the TextDocument's id and queried with the search
			// string before they are counted.
			if (m_SearchingNotes)
			{
				Permissions perms = m_CaseInfo.Permissions();
				bool printableNotes = perms.HasRight(RemotePermissionEnum.enViewNotes);

				if (printableNotes)
				{
					m_TextDocument.m_NoteCollection = GetOcrNoteCollection(m_TextDocument.DocumentId);
					m_TextDocument.m_NoteCollection.Query(queryString, null);
				}
			}

			int numberOfNotes = 0;
			int currentNote = 1;

			Note note = null;
			if (m_SearchingNotes && (m_TextDocument.m_NoteCollection != null))
			{
				numberOfNotes = m_TextDocument.m_NoteCollection.NumberOfNotes();

				// The Note object used to write note elements is created only when there is at
				// least one note. Every later note loop tests for it.
				if (numberOfNotes > 0)
				{
					m_TextDocument.m_Note = m_TextDocument.m_NoteCollection.GetNote(currentNote, this.m_CaseInfo);
					note = new Note(m_CaseInfo, NoteTypeEnum.enumOcrNote);
				}
			}

			int excerptPage = 0;
			int excerptLine = 0;
			int excerptAbsoluteLine = 0;
			short radius = -1;

			int noteSortValue = 0;
			SLTSearch.IExcerpt excerpt = null;
			SLTSearch.IExcerpter temporaryExcerpter = null;

			// Use the excerpts already found for this row, otherwise search the text
			if (excerptsAlreadyCreated)
			{
				// Takes the first cached excerpt; each following one is also removed from the
				// front of the list, so the list ends empty.
				excerpt = (SLTSearch.IExcerpt)m_Excerpts[0];
				m_Excerpts.RemoveAt(0);
			}
			else
			{
				SearchSettings settings = this.m_CaseInfo.SearchSettings();
				SLTMain.ProximityModeEnum proximityMode = settings.ProximityMode; 

				SLTSearch.ProximityModeEnum excerptProximityMode = SLTSearch.ProximityModeEnum.enMultipleDocProximity;

				// The excerpter is set up the same way as in GetFirstEFileExcerpt, and later
				// excerpts come from further GetExcerpt calls in the loop below.
				switch(proximityMode)
				{
					case SLTMain.ProximityModeEnum.proximityModeStandard:
						excerptProximityMode = SLTSearch.ProximityModeEnum.enMultipleDocSameFieldProximity;
						break;

					case SLTMain.ProximityModeEnum.proximityModeSimple:
					default:
						excerptProximityMode = SLTSearch.ProximityModeEnum.enMultipleDocProximity;
						break;
				}

				// Translate query string
				string translatedString = m_TextDocument.TranslateQueryString(queryString);
				int andProximity = settings.AndProximity;
				radius = settings.Radius;

				temporaryExcerpter = new SLTSearch.ExcerpterClass();
				temporaryExcerpter.TextFormat = ocrDoc.TextFormat as SLTSearch.TextFormatSpec;
				temporaryExcerpter.ExcerptEncoding = SLTSearch.EncodingEnum.enBase64Encoding;
				temporaryExcerpter.ProximityMode = excerptProximityMode;
				temporaryExcerpter.Proximity = andProximity;
				temporaryExcerpter.SearchString = translatedString;
				temporaryExcerpter.SetTextString(ocrDoc.Text);

				excerpt = temporaryExcerpter.GetExcerpt(radius, 0, true, "<Hit>","</Hit>");
			}

			// The Ocr element is written only if there is at least one excerpt; a row with notes
			// but no hits writes nothing.
			if (excerpt != null)
			{
				CultureInfo	cultureInfo = CultureFormatProvider.Instance().Culture;

				xmlTextWriter.WriteStartElement("Ocr");
				xmlTextWriter.WriteAttributeString("id", documentId);
				xmlTextWriter.WriteAttributeString("title", documentTitle);
				xmlTextWriter.WriteAttributeString("absolutePosition", absPosition.ToString(cultureInfo));

				// Populate excerpt text
				while (excerpt != null)
				{
					// excerptCount is passed by reference and keeps growing across rows, once per
					// excerpt and once per note.
					excerptCount++;
					string excerptText = excerpt.Text;
					SLTSearch.TextPosition hitTextPosition = excerpt.HitStartLocation;

					excerptPage = hitTextPosition.LogicalPageNum;
					excerptLine = hitTextPosition.LogicalLineNum;
					excerptAbsoluteLine = hitTextPosition.AbsoluteLineNum;

					if (m_SearchingNotes && (m_TextDocument.m_NoteCollection != null))
					{
						while ((m_TextDocument.m_Note != null) && (currentNote <= numberOfNotes) && (note != null) &&
							((m_TextDocument.m_Note.Page < excerptPage) || 
							((m_TextDocument.m_Note.Page == excerptPage) && (m_TextDocument.m_Note.Line <= excerptLine))))
						{
							searchResultManager.BeginExcerpt(xmlTextWriter);
							note.AddNoteElement(xmlTextWriter, queryString, documentTitle, m_TextDocument.m_Note, excerptCount, out noteSortValue);
							currentNote++;
							m_TextDocument.m_Note = (currentNote <= numberOfNotes) ? m_TextDocument.m_NoteCollection.GetNote(currentNote, this.m_CaseInfo) : null;

							searchResultManager.AddNote(xmlTextWriter, GetCurrentSortValue(), documentId, 
								false, this, noteSortValue);

							excerptCount++;
						}
					}

					searchResultManager.BeginExcerpt(xmlTextWriter);

					// Write the excerpt
					xmlTextWriter.WriteStartElement("Excerpt");

					xmlTextWriter.WriteAttributeString("page", excerptPage.ToString(cultureInfo));
					xmlTextWriter.WriteAttributeString("line", excerptLine.ToString(cultureInfo));
					xmlTextWriter.WriteAttributeString("absLine", excerptAbsoluteLine.ToString(cultureInfo));
					xmlTextWriter.WriteAttributeString("excerptItem", excerptCount.ToString(cultureInfo));

                    noteSortValue = 0;
					// Notes are left out of the excerpt lines, since they are written as their own
					// elements; noteSortValue is reset first so that this call sets its own value.
					m_TextDocument.AddLinesToExcerpt(xmlTextWriter, excerptText, excerptLine, excerptAbsoluteLine, TextDocument.NoteInclude.DoNotIncludeNotes, out noteSortValue);

					xmlTextWriter.WriteEndElement();

					searchResultManager.AddOcr(xmlTextWriter, GetCurrentSortValue(), documentId, 
							this, noteSortValue, absPosition);

					// The next excerpt comes from the cached list when one was used, otherwise
					// from the same excerpter.
					if (excerptsAlreadyCreated)
					{
						if (this.m_Excerpts.Count > 0)
						{
							excerpt = (SLTSearch.IExcerpt)m_Excerpts[0];
							this.m_Excerpts.RemoveAt(0);
						}
						else
						{
							excerpt = null;
						}
					}
					else
					{
						excerpt = temporaryExcerpter.GetExcerpt(radius, 0, true, "<Hit>","</Hit>");
					}
				}

				// Write any leftover Notes
				if (m_SearchingNotes && (m_TextDocument.m_NoteCollection != null))
				{
					// Notes below the last excerpt are written after all excerpts; here the count
					// goes up before each note is written.
					while ((m_TextDocument.m_Note != null) && (currentNote <= numberOfNotes) && (note != null))
					{
						excerptCount++;
						searchResultManager.BeginExcerpt(xmlTextWriter);
						note.AddNoteElement(xmlTextWriter, queryString, documentTitle, m_TextDocument.m_Note, excerptCount, out noteSortValue);

						searchResultManager.AddNote(xmlTextWriter, GetCurrentSortValue(), documentId, 
							false, this, noteSortValue);

						currentNote++;
						m_TextDocument.m_Note = (currentNote <= numberOfNotes) ? m_TextDocument.m_NoteCollection.GetNote(currentNote, this.m_CaseInfo) : null;
					}
				}

				xmlTextWriter.WriteEndElement();
			}
		}

		public void InitOcrBase(string sortColumn)
		{
			// The sort column is stored even when there is no record set; the XML generator is
			// built only when a record set exists.
			this.SortColumn = sortColumn;

			if (m_RecordSet != null)
			{
				SearchSettings settings = this.m_CaseInfo.SearchSettings();
				StringCollection viewedFields = GetViewedFields();

				QueryableXmlGenerator = new Midania.Xml.SearchResultsRecordSetXmlGenerator(m_CaseInfo, this,
					viewedFields, m_DefaultQuery, this.SortColumn, settings.SortField,
					settings.SortOrder, settings.SortExploded);
			}
		}

		/// <summary>
		/// Initialize the results and open the OcrBase element when the results are not sorted
		/// </summary>
		/// <param name="sortColumn"></param>
		public override void WriteSearchResultsStartElement(SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter, string sortColumn)
		{
			this.InitOcrBase(sortColumn);

			if (m_RecordSet != null)
			{
				SearchSettings settings = this.m_CaseInfo.SearchSettings();
				
				// The OcrBase element is opened only when the results are unsorted and the result
				// manager has not already written its database element.
				if ((settings.SortField == SearchSortFieldEnum.enNone) && !searchResultManager.dbElementWritten)
				{
					xmlTextWriter.WriteStartElement("OcrBase");
				}
			}
		}

	}
}
