/*
 * Wraps one case's note collection, either transcript notes or OCR notes, so a caller can create,
 * load, step through, edit and delete single notes and get each one back as a Note XML element.
 * The same object is also a query source and a search-results writer. Shared fields carry state
 * between calls: m_NoteCollection is fetched from the case on first use and then cached, and
 * m_Note is the current note that GetNext, GetPrevious, SaveNote, CancelUpdate and DeleteNote act
 * on, so a GetNote or WriteNote call must come first. For searches the order is Query, then
 * PrepareSearchResults, then the WriteSearchResults* calls, with LastSortValue set before each
 * group. Every serialization path ends in the five-argument AddNoteElement, which highlights
 * matches and adds up hit counts.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using SLTTRANSCRIPTLib;
using SLTMain;
using VELRONOR;
using SLTDataWeb;
using System.Globalization;
using Midania.Session;

namespace Midania.BusinessLogic
{
	public class Note: Midania.BusinessLogic.BusinessLogicBase, IQueryable, ISearchResultsWriter	
	{
		/// <summary>
		/// This overload leaves m_NoteCollectionType at the enum's zero value, which Query,
		/// GetDocumentName, GetQueryableType and the writers all read; the per-call note type given
		/// to GetNote and WriteNote only picks the collection.
		/// </summary>
		public Note(CaseInformation caseInfo)
		{
			m_CaseInfo = caseInfo;
		}

		public Note(CaseInformation caseInfo, SLTMain.NoteTypeEnum noteType)
		{
			m_CaseInfo = caseInfo;
			m_NoteCollectionType = noteType;
		}

		/// <summary>
		/// Creates a note at the given position in the collection for documentType, fills it from
		/// the string arguments and writes its XML to outputStream; returns false without writing
		/// anything when the collection's Add fails.
		/// </summary>
		private bool WriteNote(XmlTextWriter outputStream,	string documentId, string page, string line, string absLine, NoteTypeEnum documentType)
		{

			// The collection is fetched only on first use; later calls reuse it whatever
			// documentType they pass.
			if (m_NoteCollection == null)
			{			
				m_NoteCollection = GetNoteCollection(documentType);
			}

			m_Note = m_NoteCollection.NewNote(m_CaseInfo);
			if(m_Note.Add())
			{
				System.Globalization.CultureInfo ci = CultureFormatProvider.Instance().Culture;
			
				m_Note.PutNoteType(documentType);
				m_Note.DocumentId		= documentId;
				try
				{
					m_Note.Page	= Int32.Parse(page, ci);
				}
				catch (FormatException)
				{
					// Non-numeric pages go through RomanNumeral and are stored negated, so
					// front-matter pages keep a negative sign; if "iv" converts to 4, Page becomes
					// -4.
					m_Note.Page	= -(int)new RomanNumeral(page);
				}
			
				// Line and absolute line have no fallback, so a non-numeric value throws
				// FormatException after the note was already added.
				m_Note.Line				= Int32.Parse(line, ci);
				m_Note.AbsoluteLine		= Int32.Parse(absLine, ci);

				// The author is always the current case user; SaveNote can replace it later.
				m_Note.Author			= m_CaseInfo.UserName;

				// Add output
				AddNoteElement(outputStream);
			
				return true;
			}
			
			return false;
		}


		/// <summary>
		/// Builds the new note's XML in memory and parses it into a fresh document, or returns null
		/// when WriteNote reports that Add failed.
		/// </summary>
		public XmlDocument GetNote(string documentId, string page, string line, string absLine, NoteTypeEnum documentType)
		{
			System.Globalization.CultureInfo ci = CultureFormatProvider.Instance().Culture;

			// Get a text writer for the current stream
			System.IO.TextWriter writer = new System.IO.StringWriter(ci);

			// Now create XmlTextWriter from it
			XmlTextWriter outputStream = new XmlTextWriter(writer);

			// Get notes based on document Id and Page, Line
			if (WriteNote(outputStream, documentId, page, line, absLine, documentType))
			{
				// Create new XML document
				XmlDocument xmlDoc = Midania.BusinessLogic.BusinessLogicBase.CreateDocument();
				// The string holds a single Note element, which becomes the document's root.
				xmlDoc.InnerXml = writer.ToString();
				
				return xmlDoc;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Replaces the whole content of the document with the current note's XML; the query string
		/// passed down is empty, so Text is written without highlighting.
		/// </summary>
		public void AddNoteElement(XmlDocument document)
		{
			System.Globalization.CultureInfo ci = CultureFormatProvider.Instance().Culture;

			// Get a text writer for the current stream
			System.IO.TextWriter writer = new System.IO.StringWriter(ci);

			// Now create XmlTextWriter from it
			XmlTextWriter outputStream = new XmlTextWriter(writer);

			AddNoteElement(outputStream);
			document.InnerXml = writer.ToString();
		}

		public XmlDocument GetNext()
		{
			// The result of MoveNext is not checked; the element is written from whatever note
			// m_Note refers to afterwards.
			m_Note.MoveNext();

			// Create new XML document
			XmlDocument xmlDoc = Midania.BusinessLogic.BusinessLogicBase.CreateDocument();
			AddNoteElement(xmlDoc);
			
			return xmlDoc;
		}

		public XmlDocument GetPrevious()
		{
			m_Note.MovePrevious();

			// Create new XML document
			XmlDocument xmlDoc = Midania.BusinessLogic.BusinessLogicBase.CreateDocument();
			AddNoteElement(xmlDoc);
			
			return xmlDoc;
		}

		/// <summary>
		/// Loads a note by id into m_Note, which later edit, navigation and delete calls then act
		/// on.
		/// </summary>
		public XmlDocument GetNote(string noteId, NoteTypeEnum noteType)
		{
			// get the note
			if (m_NoteCollection == null)
			{			
				m_NoteCollection = GetNoteCollection(noteType);
			}

			m_Note = m_NoteCollection.GetNote(noteId, m_CaseInfo);

			// Create new XML document
			XmlDocument xmlDoc = Midania.BusinessLogic.BusinessLogicBase.CreateDocument();
			AddNoteElement(xmlDoc);
			
			return xmlDoc;
		}

		public void CancelUpdate()
		{
			try
			{
				// Every exception is swallowed, including the one raised when no note has been
				// loaded yet.
				m_Note.Cancel();
			}
			catch(Exception)
			{
				// Ignore any exceptions
			}
		}

		public void DeleteNote()
		{
			// Clearing m_Note means any later call that needs a current note must load one first.
			m_Note.Delete();
			m_Note = null;
		}

		public void SaveNote(string noteText,
								string author,
								string theDate,
								int type,
								string[] issues,
								bool isHotFact,
								string excerptRange)
		{
			System.Globalization.CultureInfo ci = CultureFormatProvider.Instance().Culture;

			// Edit, the property sets, then Update form one transaction on the note; CancelUpdate
			// is the way out between them.
			m_Note.Edit();
			m_Note.Text		= noteText;
			m_Note.Author	= author;

			VELRONOR.ISLTPropertyBag propBag = new BELDEVIK.DefaultPropertyBag();
			int i = 0;
			// Blank issues are skipped and keys are numbered only over the kept ones, so {"A", "",
			// "B"} is written as "0"=A and "1"=B.
			foreach (string s in issues)
			{
                if (s.Length != 0)
                {
                    propBag.Write(i.ToString(ci), s);
				    i++;
                }
			}
			m_Note.AddIssue(propBag);

			// Handle Date
			if (theDate.Length != 0)
			{
				// The date typed by the user is parsed with the case's format and stored as
				// zero-padded year, month and day digits; year 2004, month 3, day 7 becomes
				// "20040307". An empty date leaves the stored date as it was.
				FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(m_CaseInfo);
				VELRONOR.IFuzzyDate fuzzyDate = FieldTypeFormat.ParseDate(theDate, formatInfo);
				string dateString = fuzzyDate.Year.ToString("D4",ci) +
									fuzzyDate.Month.ToString("D2",ci) +
									fuzzyDate.Day.ToString("D2", ci);

				m_Note.Date = dateString;
			}

			m_Note.Type		= type;
			m_Note.Range	= excerptRange;

			m_Note.HotFact = isHotFact;

			// Commits all the property changes made since Edit.
			m_Note.Update();
		}


//		IQueryable Support
		public bool Query(CaseInformation caseInfo, SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter, SessionInfo session)
		{
			bool bHasHits = false;

			// Modifiy Query Parameters
			if (caseInfo.SearchSettings().HotFacts == SearchHotFactsEnum.srchHFShowMyHotFacts)
			{
				// This changes the caller's qParams in place; with AnyText "x" and user U, the
				// text becomes "x and hotfact eq U".
				qParams.AnyText = qParams.AnyText + " and hotfact eq " + caseInfo.UserName;
			}
			else if (caseInfo.SearchSettings().HotFacts == SearchHotFactsEnum.srchHFShowSearchHotFacts)
			{
				qParams.AnyText = qParams.AnyText + " and hotfact exists ";
			}

			// Setup Query Handler
			WebQueryHandler qh = SetupQueryHandler(qParams, session);

			// Set the Note Collection
			if (m_NoteCollection == null)
			{			
				m_NoteCollection = GetNoteCollection(m_NoteCollectionType);
			}
			m_NoteCollection.NoteCollectionType		= m_NoteCollectionType;
			// An empty DocumentId makes the search span every document in the collection.
			m_NoteCollection.DocumentId				= string.Empty;
			
			// Get the collection interface to do the search
			m_NoteCollection.Query(qParams.AnyText, null);
			
			int hitCount = m_NoteCollection.NumberOfNotes();
			if (hitCount > 0)
			{
				bHasHits = true;
			}

			// Store the query
			m_DefaultQuery = qh.Query as BELDEVIK.DefaultQuery;

			// Return Hits
			return bHasHits;
		}


		/// <summary>
		/// Every set of parameters is accepted.
		/// </summary>
		public virtual bool ValidQuery(QueryParameters qParams)
		{
			return true;
		}

		/// <summary>
		/// Attaches a date parser built from the case's date format, so dates in the collection are
		/// read the same way as in the rest of the case.
		/// </summary>
		private SLTMain.NoteCollection GetNoteCollection(SLTMain.NoteTypeEnum noteType)
		{
			SLTMain.NoteCollection notes = m_CaseInfo.NoteCollection(noteType);
			notes.DateParserConfig	= GetDateParserConfig();

			return notes;
		}

		private VELRONOR.IDateParserConfig GetDateParserConfig()
		{
			VELRONOR.IDateParserConfig dateParserConfig =new BELDEVIK.DateParserConfig();
			FieldValueFormatInfo m_SearchFormatInfo = new FieldValueFormatInfo(m_CaseInfo);

			dateParserConfig.DisplayFormat				= m_SearchFormatInfo.m_DateFormat.m_FormatDefaultDate;
			dateParserConfig.FuzzyNumericReplacement	= m_SearchFormatInfo.m_DateFormat.m_FuzzyNumericReplacement;
			dateParserConfig.FuzzyShortMonthReplacement	= m_SearchFormatInfo.m_DateFormat.m_FuzzyShortMonthReplacement;
			dateParserConfig.FuzzyLongMonthReplacement	= m_SearchFormatInfo.m_DateFormat.m_FuzzyLongMonthReplacement;

			return dateParserConfig;
		}

		public string GetSearchResultsSortField(CaseInformation caseInfo)
		{
			return string.Empty;
		}

		public QueryableType GetQueryableType()
		{
			// Only OCR notes map to enOcrBaseNote; any other note type is reported as a transcript
			// note.
			if (m_NoteCollectionType == SLTMain.NoteTypeEnum.enumOcrNote)
			{
				return QueryableType.enOcrBaseNote;
			}
			else
			{
				return QueryableType.enTranscriptNote;
			}
		}

		/// <summary>
		/// Needs Query to have run first so that m_NoteCollection exists; note numbers start at 1,
		/// and RetrieveCurrentNote may move m_CurrentNote past notes whose document has no name.
		/// </summary>
		public void PrepareSearchResults()
		{
			m_NumberOfNotes = m_NoteCollection.NumberOfNotes();
			m_CurrentNote = 1;

			// This is just a primer call, to get the first valid document 
			m_Note = RetrieveCurrentNote();
		}
		public string GetCurrentSortValue()
		{
			return GetSortItem();
		}

		/// <summary>
		/// Set by the caller before each WriteSearchResultsCurrentElement call; only notes whose
		/// sort value equals it are written in that call.
		/// </summary>
		public string LastSortValue
		{
			get
			{
				return m_LastSortValue;
			}
			set
			{
				m_LastSortValue = value;
			}
		}

		/// <summary>
		/// Opens the outer results element that WriteSearchResultsEndElement later closes: a
		/// per-type container for line or no sorting, and "Databases" for every other mode.
		/// </summary>
		public void WriteSearchResultsStartElement(SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter, string sortColumn)
		{
			// Should we sort by line or document
			switch(m_WriterSortType)
			{
				case SearchResultsWriterSortType.enLine:
				case SearchResultsWriterSortType.enNone:
				{
					// sort by line, so its within a document
					if (m_NoteCollectionType == SLTMain.NoteTypeEnum.enumOcrNote)
					{
						xmlTextWriter.WriteStartElement("OcrBase");
					}
					else
					{
						xmlTextWriter.WriteStartElement("Transcripts");
					}
					break;
				}

				case SearchResultsWriterSortType.enDate:
				case SearchResultsWriterSortType.enIssue:
				case SearchResultsWriterSortType.enIssueExploded:
				default:
				{
					// sort by date, so its a mish, mash of documents
					xmlTextWriter.WriteStartElement("Databases");
					break;
				}

			}
		}

		public void WriteSearchResultsEndElement(XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteEndElement();
		}

		/// <summary>
		/// Writes one group of consecutive notes that share LastSortValue. excerptCount is shared
		/// through ref and goes up once per written note, and the group is wrapped in an Ocr or
		/// Transcript element only in the line and no-sort modes.
		/// </summary>
		public void WriteSearchResultsCurrentElement(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, QueryParameters qParams, ref int excerptCount)
		{
			bool bDoc = false;
			int hitCount;

			// Should we sort by line or document
			switch(m_WriterSortType)
			{
				case SearchResultsWriterSortType.enLine:
				case SearchResultsWriterSortType.enNone:
				{
					// sort by line, so its within a document
					if (m_NoteCollectionType == SLTMain.NoteTypeEnum.enumOcrNote)
					{
						xmlTextWriter.WriteStartElement("Ocr");
					}
					else
					{
						xmlTextWriter.WriteStartElement("Transcript");
					}

					bDoc = true;
					break;
				}

				default:
				{
					break;
				}

			}


			// Re-fetching here skips notes without a document name, starting from m_CurrentNote.
			m_Note = RetrieveCurrentNote();

			hitCount = 0;
			string sortItem = GetSortItem();
			// If the first note's sort value already differs from LastSortValue, only the wrapper
			// element is written.
			while(sortItem == m_LastSortValue && MoreExcerpts())
			{
				excerptCount++;

				// Add Note to writer
				string documentName = GetDocumentName(m_Note.DocumentId);
				searchResultManager.BeginExcerpt(xmlTextWriter);
				AddNoteElement(xmlTextWriter, qParams.AnyText, documentName, excerptCount, out hitCount);
				// Ids that start with "T|" are flagged to the result manager with true.
				searchResultManager.AddNote(xmlTextWriter, sortItem, documentName, (m_Note.Id.StartsWith("T|")), this, hitCount);

				m_CurrentNote++;
				// When the loop stops on a new sort value, m_Note and m_CurrentNote stay on the
				// first note of the next group for the next call.
				if (MoreExcerpts())
				{
					m_Note = RetrieveCurrentNote();
					sortItem = GetSortItem();
				}
				else
				{
					break;
				}
			}

			if (bDoc)
			{
				xmlTextWriter.WriteEndElement();
			}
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
		/// <summary>
		/// Returns a differently typed value for each mode: a string for no-sort and issue modes,
		/// an int line for line sort, and for date sort (the default branch) either an empty string
		/// or a parsed fuzzy date.
		/// </summary>
		public object GetCurrentSearchResultsSortItem()
		{
			switch(m_WriterSortType)
			{
				case SearchResultsWriterSortType.enNone:
				{
					return GetDocumentName(m_Note.DocumentId);
				}
				

				case SearchResultsWriterSortType.enIssue:
				{
					return "Database Records";
				}

				case SearchResultsWriterSortType.enIssueExploded:
				{
					// An empty exploded-sort value is replaced by the highlighter's no-issue
					// string.
					return GetSearchIssue(m_Note.ExplodedSort);
				}

				case SearchResultsWriterSortType.enLine:
				{
					if (m_Note == null)
					{
						// For line sort with no current note yet, the first note in the collection
						// is used.
						m_Note = m_NoteCollection.GetNote(1, m_CaseInfo);
					}

					return m_Note.Line;
				}

				default:
				{
					string dateString = m_Note.Date;

					if (dateString.Length == 0)
					{
						return String.Empty;
					}

					FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(m_CaseInfo);
					// Stored dates are read with the m_SaturnDateFormat layout rather than the
					// case's display format.
					formatInfo.m_DateFormat.m_FormatDefaultDate = FieldValueFormatInfo.FieldValueFormatDateInfo.m_SaturnDateFormat;
					return FieldTypeFormat.ParseDate(dateString, formatInfo);
				}
			}

		}

		/// <summary>
		/// Counts from 1 and includes the last note, so with 3 notes this is true for 1, 2 and 3.
		/// </summary>
		public bool MoreExcerpts()
		{
			return (m_CurrentNote <= m_NumberOfNotes);
		}

		/// <summary>
		/// Writes the current note with no query, no title attribute and excerpt number 0.
		/// </summary>
		public void AddNoteElement(XmlTextWriter xmlTextWriter)
		{
			int hitCount = 0;

			AddNoteElement(xmlTextWriter, string.Empty, string.Empty, 0, out hitCount);
		}

		/// <summary>
		/// Makes the given note current before writing it, so later navigation continues from it.
		/// </summary>
		public void AddNoteElement(XmlTextWriter xmlTextWriter, string queryString, string documentName, SLTMain.Note note, int excerptItem, out int hitCount)
		{
			m_Note		= note;

			AddNoteElement(xmlTextWriter, queryString, documentName, excerptItem, out hitCount);
		}

		public bool IsValidHit(QueryParameters qParams)
		{
			return true;
		}

		/// <summary>
		/// Writes the current note as a Note element with its attributes and its Author, Date,
		/// Issues, Text and Image children; hitCount returns the total number of highlight hits
		/// over all highlighted fields.
		/// </summary>
		public void AddNoteElement(XmlTextWriter xmlTextWriter, string queryString, string documentName, int excerptItem, out int hitCount)
		{
			int totalHitCount = 0;
			System.Globalization.CultureInfo ci = CultureFormatProvider.Instance().Culture;
			hitCount = 0;

			FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(m_CaseInfo);

			// Create element
			xmlTextWriter.WriteStartElement("Note");
			
			// Output attributes
			
			xmlTextWriter.WriteAttributeString("id",			m_Note.Id);
			if (documentName.Length > 0)
			{
				xmlTextWriter.WriteAttributeString("title", documentName);
			}

            // Take the type of a neighbouring note (previous one if present, otherwise next one) and move back
            int neighborType = -1;
			if (m_Note.MovePrevious())
			{
				neighborType = m_Note.Type;
				m_Note.MoveNext();
			}
			else if (m_Note.MoveNext())
			{
				neighborType = m_Note.Type;
				m_Note.MovePrevious();
			}
            // The attribute is left out when the note has no neighbour on either side, as in a
            // collection of one note.
            if (neighborType != -1)
                xmlTextWriter.WriteAttributeString("neighborType", neighborType.ToString(ci));


			xmlTextWriter.WriteAttributeString("parentId",		m_Note.DocumentId);
			// Any collection type other than OCR is labelled "Tran".
			xmlTextWriter.WriteAttributeString("parentType",	(m_NoteCollectionType == SLTMain.NoteTypeEnum.enumOcrNote) ? "Ocr" : "Tran");
			
			xmlTextWriter.WriteAttributeString("type",			m_Note.Type.ToString(ci));
			xmlTextWriter.WriteAttributeString("page",			m_Note.Page.ToString(ci));
			xmlTextWriter.WriteAttributeString("line",			m_Note.Line.ToString(ci));
			xmlTextWriter.WriteAttributeString("range",			m_Note.Range);
			xmlTextWriter.WriteAttributeString("audio",			m_Note.Audio);
			xmlTextWriter.WriteAttributeString("absoluteLine",	m_Note.AbsoluteLine.ToString(ci));
			bool hotFact;
			string attribHotFact;
			// Hot fact is written as "1" or "0".
			if (m_Note.HotFact == true)
			{
				hotFact				= true;
				attribHotFact		= "1";
			}
			else
			{
				hotFact				= false;
				attribHotFact		= "0";
			
			}

			xmlTextWriter.WriteAttributeString("hotFact",		attribHotFact);
			xmlTextWriter.WriteAttributeString("excerptItem",	excerptItem.ToString(ci));

			xmlTextWriter.WriteStartElement("Author");
			// Author, date and issues are highlighted even when queryString is empty; only Text
			// depends on it.
			string author		= HighlightSearchString(m_Note.Author, out hitCount, "Author");
			totalHitCount		+= hitCount;
			// The highlighted text already holds markup, so it is written raw and not escaped.
			xmlTextWriter.WriteRaw(author);
			xmlTextWriter.WriteEndElement();

			xmlTextWriter.WriteStartElement("Date");
			
			string theDate	= m_Note.Date;
			// The stored date is read in the storage layout and formatted again for display; an
			// empty date gives an empty Date element.
			if (theDate.Length != 0)
			{
				formatInfo.m_DateFormat.m_FormatDefaultDate = FieldValueFormatInfo.FieldValueFormatDateInfo.m_SaturnDateFormat;
				VELRONOR.IFuzzyDate fuzzyDate = FieldTypeFormat.ParseDate(m_Note.Date, formatInfo);
				formatInfo.m_DateFormat.Initialize(m_CaseInfo, false);
				theDate = FieldTypeFormat.FormatDate(fuzzyDate, formatInfo);
			}

			string formattedDate	= HighlightSearchString(theDate, out hitCount, "Date");
			totalHitCount			+= hitCount;

			xmlTextWriter.WriteRaw(formattedDate);
			xmlTextWriter.WriteEndElement();

			xmlTextWriter.WriteStartElement("Issues");
			int numberOfIssues = m_Note.NumberOfIssues();
			for (int i = 0; i < numberOfIssues; i++)
			{
				xmlTextWriter.WriteStartElement("Issue");
				string issue = m_Note.GetIssue(i);
				string formattedIssue = HighlightSearchString(issue, out hitCount, "Issue");
				totalHitCount += hitCount;

				xmlTextWriter.WriteRaw(formattedIssue);
				xmlTextWriter.WriteEndElement();
			}
			xmlTextWriter.WriteEndElement();

			xmlTextWriter.WriteStartElement("Text");
			// Newlines in highlighted text become <L /> elements, because raw output keeps no
			// escaping.
			if (queryString.Length > 0)
			{
				string unformattedNote = m_Note.Text;
				string formattedNote = HighlightSearchString(unformattedNote, out hitCount, "Text");
				totalHitCount += hitCount;

				try
				{
					// CQ 21886, 21325, adjust \n to <L />
					formattedNote = formattedNote.Replace("\n", "<L />");
					xmlTextWriter.WriteRaw(formattedNote);
				}
				// If the highlight causes issue - OverlappingMatchException, then circumvent
				// the issue by instead inputting the unhighlighted text
				// CQ 14587
				catch (XmlException)
				{
					xmlTextWriter.WriteString(unformattedNote);
				}
			}
			else
			{
				// raw text
				xmlTextWriter.WriteString(m_Note.Text);
			}

			// Set hit here
			hitCount				= totalHitCount;

			xmlTextWriter.WriteEndElement();

			xmlTextWriter.WriteStartElement("Image");
			xmlTextWriter.WriteString(m_Note.Image);
			xmlTextWriter.WriteEndElement();

			xmlTextWriter.WriteEndElement();
		}

		/// <summary>
		/// Resolves a display name for a note's document; an empty result means the document is not
		/// valid and makes RetrieveCurrentNote skip the note.
		/// </summary>
		protected string GetDocumentName(string noteDocumentId)
		{
			string documentName = string.Empty;

			switch (m_NoteCollectionType)
			{
				case SLTMain.NoteTypeEnum.TRANSCRIPT_NOTE:
				{
					// Get the Actual Doc Name from the FileCaptionIssueTable Transcript Table
					SLTMain.TranscriptCollection		transcripts = m_CaseInfo.TranscriptCollection();
					transcripts.NumberOfTranscripts(m_CaseInfo);
					try {
						string collectionName = String.Empty;
						// CQ 19330 
						if (!String.IsNullOrEmpty(noteDocumentId))
							collectionName = GetShortFileName(noteDocumentId, m_CaseInfo);
						// The note's document id is first mapped to its short "T|" name through
						// the lookup file, then looked up in the transcript collection.
						SLTMain.Transcript transcript = transcripts.get_NamedItem(collectionName);
						documentName = transcript.Name;
					}
					catch (COMException e) {
						// When that lookup error occurs, documentName stays empty and the note is
						// skipped during search.
						if(e.ErrorCode != -2133196768) {
                            //Don't rethrow if the error is because name is empty
                            //TranscriptCollection.get_NamedItem() throws this error if no name is found.
							throw e;
						}

					}

					break;
				}

				case SLTMain.NoteTypeEnum.enumOcrNote:
				{
					// the OCR database record is filled with the name O|name, we need to strip off the O| part
					if (noteDocumentId.StartsWith("O|"))
					{
						documentName = noteDocumentId.Substring(2);
					}
					else
					{
						// just in case this is changed later at the source.. don't take the name from the
						// database record...
						documentName = noteDocumentId;
					}
					
					break;
				}

				default:
				{
					documentName = noteDocumentId;
					break;
				}
			}

			return documentName;
		}

		/// <summary>
		/// Turns a stored date into the search display form; an empty input, or one that formats to
		/// empty, becomes the highlighter's no-date string.
		/// </summary>
		protected string		GetSearchDate(string theDate)
		{
			string date = theDate;

			// Date
			if (date.Length != 0)
			{
				FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(m_CaseInfo);
				formatInfo.m_DateFormat.m_FormatDefaultDate = FieldValueFormatInfo.FieldValueFormatDateInfo.m_SaturnDateFormat;
				VELRONOR.IFuzzyDate fuzzyDate = FieldTypeFormat.ParseDate(theDate, formatInfo);
				formatInfo.m_DateFormat.Initialize(m_CaseInfo, true);
				date = FieldTypeFormat.FormatDate(fuzzyDate, formatInfo);
			}

			if (date.Length == 0)// Jump Search return no date in empty string
			{
				date = XmlHighlighter.GetNoDateString();
            }

			return date;
		}

		protected string		GetSearchIssue(string note)
		{
			string theIssue = note;

			if (theIssue.Length == 0)// Jump Search return no Issue in empty string
			{
				theIssue = XmlHighlighter.GetNoIssueString();
			}

			return theIssue;
		}


		/// <summary>
		/// Creates the highlighter and field searcher on first use and then reuses them; when Query
		/// has run, its stored query drives which excerpt search string is used for the named
		/// field.
		/// </summary>
		protected string		HighlightSearchString(string theText, out int hitCount, string fieldName)
		{
			string	queryHighlightString		= "";

			if (m_Highlighter == null)
			{
				m_Highlighter					= new XmlHighlighter();
			}

			if (m_FieldSearcher == null)
			{
				m_FieldSearcher = new BELDEVIK.DBFieldSearcher();
			}


			// This is always true once the searcher has been created above.
			if (m_FieldSearcher != null)
			{
				if (m_DefaultQuery != null)
				{
					m_FieldSearcher.Query = m_DefaultQuery;
				}
				queryHighlightString = m_FieldSearcher.GetExcerptSearchString(fieldName);
			}
			
			// Return the highlighted text
			return m_Highlighter.HighlightSearchString(queryHighlightString, theText, out hitCount);
		}


		/// <summary>
		/// Turns the current sort item into the string that groups are compared by; a sort mode or
		/// item type not handled below throws.
		/// </summary>
		private string GetSortItem()
		{
			string sortItem = String.Empty;
			object itemObject = GetCurrentSearchResultsSortItem();

			switch (m_WriterSortType)
			{
				case SearchResultsWriterSortType.enNone:
				case SearchResultsWriterSortType.enIssue:
				case SearchResultsWriterSortType.enIssueExploded:
                {
                    if (itemObject is string)
                    {
                        sortItem = itemObject as string;
                    }
                    else
                    {
                        throw new Exception("Invalid Sort type in Note.GetSortItem.");
                    }
                    break;
                }

				case SearchResultsWriterSortType.enLine:
				{
					if (itemObject is int)
					{
						 CultureInfo cInfo = CultureFormatProvider.Instance().Culture;
						 sortItem = (((int)itemObject).ToString(cInfo));
					}
					else
					{
						throw new Exception("Invalid Sort type in Note.GetSortItem.");
					}

					break;
				}

				case SearchResultsWriterSortType.enDate:
				{
                    FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(m_CaseInfo);
                    if (itemObject is string)
                    {
                        string itemString = itemObject as string;

                        // An empty stored date groups under the literal "No Date".
                        if (itemString.Length == 0)
                        {
                            sortItem = "No Date";
                        }
                        else
                        {
                            formatInfo.m_DateFormat.m_FormatDefaultDate = FieldValueFormatInfo.FieldValueFormatDateInfo.m_SaturnDateFormat;
                            VELRONOR.IFuzzyDate fuzzyDate = FieldTypeFormat.ParseDate(itemObject as string, formatInfo);
                            formatInfo.m_DateFormat.Initialize(m_CaseInfo, true);
                            sortItem = FieldTypeFormat.FormatDate(fuzzyDate, formatInfo);
                        }
                    }
                    else if (itemObject is VELRONOR.IFuzzyDate)
                    {
                        formatInfo.m_DateFormat.Initialize(m_CaseInfo, true);
                        sortItem = FieldTypeFormat.FormatDate(itemObject as VELRONOR.IFuzzyDate, formatInfo);
                    }
                    else
                    {
                        throw new Exception("Invalid Sort type in Note.GetSortItem.");
					}

					break;
				}


				default:
				{
					throw new Exception("Invalid Sort type in Note.GetSortItem.");
				}
			}

			return sortItem;
		}

		/// <summary>
		/// Trace: with notes 1 to 3 named "", "" and "A", starting at 1 this returns note 3 with
		/// m_CurrentNote at 3; if all three are unnamed it returns note 3 with m_CurrentNote at 4,
		/// so MoreExcerpts is false.
		/// </summary>
		private SLTMain.Note RetrieveCurrentNote()
		{
			// This method is needed because when we are dealing with transcript notes, if we have a two day transcript
			// then we will get notes from that transcript, which we do not want.
			// so this method is specifically cycling notes to check to see if their document is valid, in that they have a caption
			// and issues

			SLTMain.Note		note			= m_NoteCollection.GetNote(m_CurrentNote, m_CaseInfo);
			string				documentName	= GetDocumentName(note.DocumentId);

			while (documentName.Length == 0 && MoreExcerpts())
			{
				// Loop until we get a valid caption
				m_CurrentNote++;
				if (MoreExcerpts())
				{
					note			= m_NoteCollection.GetNote(m_CurrentNote, m_CaseInfo);
					documentName	= GetDocumentName(note.DocumentId);
				}
			}

			return note;
		}

        /// <summary>
        /// From FileCaptionIssue transcript table get short file name, mostly used in displaying Note for transcript
        /// </summary>
        /// <param name="transcriptName">Transcript Name</param>
        /// <param name="caseInfo">Case Info object</param>
        /// <returns>Short File Name</returns>
        public static string GetShortFileName(string transcriptName, SLTMain.CaseInformation caseInfo)
        {
            // CQ 19330 
            if (transcriptName.StartsWith("T|", StringComparison.OrdinalIgnoreCase))
            {
                // The prefix check ignores case; the prefix is put back as upper-case "T|" before
                // returning.
                transcriptName = transcriptName.Substring(2, transcriptName.Length - 2);
            }
            string path = GetXftFilePath(caseInfo);

            using (System.IO.StreamReader sr = new System.IO.StreamReader(path))
            {
                String line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    // Only lines with at least three '|' fields count. A name already in field 1
                    // is kept, and a name in field 0 is replaced by field 1; with the line "Day
                    // 1|D1|x", "Day 1" becomes "T|D1". A name that is not found comes back
                    // unchanged with the prefix.
                    string[] lineItems = line.Split('|');
                    if (lineItems.Length > 2 && lineItems[1].Equals(transcriptName))
                    {
                        break;
                    }

                    if (lineItems.Length > 2 && lineItems[0].Equals(transcriptName))
                    {
                        transcriptName = lineItems[1];
                        break;
                    }
                }
                sr.Close();
                // Before returning tag it with prefix
                transcriptName = transcriptName.Insert(0, "T|");
            }

            return transcriptName;
        }

        /// <summary>
        /// Return full path of Transcript Caption to issue lookup file
        /// </summary>
        /// <param name="caseInfo">Case information object</param>
        /// <returns>Full path to case captions lookup file</returns>
        public static string GetXftFilePath(SLTMain.CaseInformation caseInfo)
        {
            // The lookup file is SUM.XFT in the case data folder, and ResolveCaseDirectoryPath may
            // rewrite the combined path in place.
            string xftFilePath = System.IO.Path.Combine(GetCaseDataPath(caseInfo), "SUM.XFT");

            ResolveCaseDirectoryPath(ref xftFilePath);
            return xftFilePath;
        }

		/// <summary>
		/// Builds a read-only query on the NOTE table. Its where clause is AnyText, which already
		/// includes any hot-fact clause, unknown columns are discarded, and the row count is capped
		/// at the database's maximum.
		/// </summary>
		private WebQueryHandler SetupQueryHandler(QueryParameters qParams, SessionInfo session)
		{
			string tableName = tbName;
			CoreDatabase coreDatabase = new CoreDatabase(m_CaseInfo, session);
			WebQueryHandler queryHandler = coreDatabase.GetQueryHandlerForNotes(tableName, BELDEVIK.UnknownColumnHandlingEnum.SUC_Discard, null, null);

			queryHandler.SetProperty(VELRONOR.QueryPropertyEnum.QP_ReadOnly, true);
			queryHandler.SetWhere(qParams.AnyText);
			queryHandler.Query.MaxNumRecords = coreDatabase.MaximumRowsReturned();

			return queryHandler;
		}

		#region Member Variables

		/// <summary>
		/// The current note, shared by navigation, editing, serialization and the search-results
		/// cursor.
		/// </summary>
		private		SLTMain.Note						m_Note								= null;
		private		SLTMain.NoteTypeEnum				m_NoteCollectionType;
		/// <summary>
		/// Cached on first use by GetNoteCollection and reused for every later call on this object.
		/// </summary>
		private		SLTMain.NoteCollection				m_NoteCollection					= null;
		private		SLTMain.CaseInformation				m_CaseInfo;

		/// <summary>
		/// Assigned an XmlHighlighter on first use in HighlightSearchString.
		/// </summary>
		private		TextHighlighter						m_Highlighter						= null;
		private     int                                 m_NumberOfNotes                     = 0;
		/// <summary>
		/// Note number of the search-results cursor, starting at 1 and compared with
		/// m_NumberOfNotes by MoreExcerpts.
		/// </summary>
		private     int                                 m_CurrentNote                       = 0;
		private		BELDEVIK.DBFieldSearcher			m_FieldSearcher						= null;
		/// <summary>
		/// Set by Query and given to the field searcher for highlighting.
		/// </summary>
		private		BELDEVIK.DefaultQuery			m_DefaultQuery						= null;
		private     string                              m_LastSortValue                     = string.Empty;

		private		SearchResultsWriterSortType			m_WriterSortType					= SearchResultsWriterSortType.enNone;

		string											tbName								= "NOTE";

		#endregion Member Variables
		
	}
}
