/*
 * Converts one transcript text file into an XML document of preamble, pages and lines, weaving in
 * the transcript's notes and its links, and also writes search-result excerpts for that
 * transcript. The public GetTranscript(userName) runs the private writer overload, which picks a
 * TranscriptReader subclass from the lines-per-page setting and walks its element sequence until
 * EndDocument, writing one XML element per element type. Links are gathered first into the
 * inherited per-line map, so AddZoomHitsAndLinks can inline them as each line is written. For
 * search, Query loads and filters notes, then WriteSearchResultsCurrentElement calls AddExcerpts,
 * which merges note elements and text excerpts in page and line order.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Text.RegularExpressions;
using System.Globalization;
using WELRIVEXMain = SLTMain;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Transcript is the Note Container for the WELRIVEX API. It represents a Transcript
	/// Note. That means it has the notes associated w/ the text file where they occurred as
	/// well as the notes themselves.
	/// </summary>
	public class Transcript : TextDocument, IQueryable , ISearchResultsWriter
	{
		#region members
		/// <summary>
		/// Set LPP to FormFeedLPP to indicate that we are looking 
		/// for form feed page breaks
		/// </summary>
		private const int AmicusLPP = -1;
		/// <summary>
		/// Together with AmicusLPP, these are the two LinesPerPage values the writer switches on;
		/// any other value, including other negatives, selects the fixed lines-per-page reader.
		/// </summary>
		private const int FormFeedLPP = 0;

		/// <summary>
		/// Filled on first use by GetTranscript() and reused afterwards; PopulateTranscriptLinks
		/// also resolves link paths through it, which works because the writer calls
		/// GetTranscript() before populating links.
		/// </summary>
		private WELRIVEXMain.TranscriptCollection m_TranscriptCollection;
		/// <summary>
		/// Set by the constructor or the SearchingNotes setter; when false, Query loads no notes
		/// and AddExcerpts writes only text excerpts.
		/// </summary>
		private bool m_SearchingNotes;
		/// <summary>
		/// Copied from the transcript before each excerpt is written, so that GetMargin returns
		/// this transcript's margin; it stays 0 until AddExcerpts has run.
		/// </summary>
		private int m_Margin;
		/// <summary>
		/// Starts false and is set by the first WriteSearchResultsCurrentElement call, after which
		/// MoreExcerpts reports false, so each transcript yields one result element.
		/// </summary>
		private bool m_ExcerptsWritten;
		private SearchResultsWriterSortType m_WriterSortType = SearchResultsWriterSortType.enNone;

		#endregion

		#region constructor/destructor

		private Transcript(Midania.Session.SessionInfo session) : base(session)
		{
		}

		public Transcript(string transcriptId, bool searchingNotes, Midania.Session.SessionInfo session) : 
			base (transcriptId, session)
		{
			m_SearchingNotes = searchingNotes;
		}

		#endregion

		#region properties
		public bool SearchingNotes
		{
			set { m_SearchingNotes = value; }
		}

		/// <summary>
		/// Loads the case's transcript collection only on the first call and calls
		/// NumberOfTranscripts on it before any lookup; every call then looks up this document by
		/// DocumentId.
		/// </summary>
		private WELRIVEXMain.Transcript GetTranscript()
		{
			if (m_TranscriptCollection == null)
			{
				m_TranscriptCollection = m_CaseInfo.TranscriptCollection();
				m_TranscriptCollection.NumberOfTranscripts(m_CaseInfo);
			}
			return ((WELRIVEXMain.ITranscriptCollection)m_TranscriptCollection).get_NamedItem(DocumentId);
		}
		#endregion

		#region public methods
		public string GetFileName()
		{
			WELRIVEXMain.Transcript transcript = GetTranscript();

			string fileName = transcript.Path;
			// Keeps only the text after the last backslash, so "C:\dir\a.txt" becomes "a.txt"; a
			// path with no backslash is returned whole.
			int beginIndex = fileName.LastIndexOf( '\\' );
			if ( beginIndex != -1 )
			{
				beginIndex++;
				fileName = fileName.Substring( beginIndex, fileName.Length - beginIndex );
			}
			return fileName;			
		}

		public XmlDocument GetTranscript(string userName)
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			// The XML is written to a string using the application culture and then parsed into
			// the document from CreateDocument, so a malformed result fails on the InnerXml
			// assignment.
			TextWriter mydoc = new StringWriter(culture);
			XmlTextWriter xmlTextWriter = new XmlTextWriter( mydoc );
			GetTranscript( xmlTextWriter, userName );
			XmlDocument doc = CreateDocument();
			doc.InnerXml = mydoc.ToString();
			return doc;
		}

		/// <summary>
		/// Each link's action verb decides how it is checked or rewritten; a link whose target
		/// cannot be resolved, whose verb is unknown, or that the user has no right to see is
		/// dropped. Each kept link becomes one Links entry per line it spans, pushed onto a Stack
		/// stored under its absolute line in m_ZoomHitsAndLinksMap.
		/// </summary>
		private void PopulateTranscriptLinks( WELRIVEXMain.ITranscript tran )
		{
			if (tran != null)
			{
				WELRIVEXMain.ITranscriptLinkCollection tlc = tran.TranscriptLinkCollection;
				if (tlc != null)
				{
					int iNumLinks = tlc.NumberOfTranscriptLinks(m_CaseInfo);
					// The map is created only when links exist and no map is present yet; entries
					// already in it are kept and new links stack on top of them.
					if (iNumLinks > 0 && m_ZoomHitsAndLinksMap == null )
					{
						m_ZoomHitsAndLinksMap = new System.Collections.Hashtable();
					}
					for (int i = 0; i < iNumLinks; i++)
					{
						string name = "";
						bool badLink = false;
						WELRIVEXMain.ITranscriptLink tlink = tlc[i];
						if (tlink != null)
						{
							string action = tlink.Action;
							// The action is split on double quotes and the first piece on spaces,
							// so an action of the form Verb "arg", rest yields the verb from the
							// first piece and the quoted argument as the second piece.
							string[] actionrray = Regex.Split(action,"\"");
							string[] actionSubrray = Regex.Split(actionrray[0]," ");
							switch (actionSubrray[0])
							{
								case "OpenTranscriptTo":
									{
										string path = actionrray[1];
										try
										{
											// The quoted path is swapped in the action for the
											// linked transcript's ID and its name is kept; any
											// exception during the lookup drops this link instead
											// of failing the whole transcript.
											string ldid = m_TranscriptCollection.GetTranscriptIDFromPath(path);
											WELRIVEXMain.Transcript linkedTran = ((WELRIVEXMain.ITranscriptCollection)m_TranscriptCollection).get_NamedItem(ldid);
											action = action.Replace(path, ldid);
											name = linkedTran.Name;
										}
										catch (System.Exception )
										{
											badLink = true;
										}
									}
									break;
								case "ShowImageDocument":
								{
									// The link is kept if the user has at least one of the two
									// rights.
									WELRIVEXMain.Permissions perms = m_CaseInfo.Permissions();
									if (!perms.HasRight(WELRIVEXMain.RemotePermissionEnum.enViewDocDetail) 
										&& !perms.HasRight(WELRIVEXMain.RemotePermissionEnum.enViewRedlines))
									{
										badLink = true;
									}
								}
									break;
								case "OpenWinDocument":
									{
										// Backslashes are doubled in the action, and the path
										// checked with File.Exists is read from this rewritten
										// action.
										action = action.Replace("\\", "\\\\");
										string[] actionrray2 = Regex.Split(action,"\"");
										string path = actionrray2[1];
										if (!File.Exists(path))
										{
											badLink = true;
										}
									}
									break;
								case "PlayVideoClip":
									{
										action = action.Replace("\\", "\\\\");
										string[] actionrray2 = Regex.Split(action,"\"");
										string path = actionrray2[1];
										if (!File.Exists(path))
										{
											badLink = true;
										}
									}
									break;
								case "ShowTranExhibit":
									{
										string[] actionrray2 = Regex.Split(action,"\"");

										// The quoted path is relative to the case database's data
										// directory; when the combined file exists, the action is
										// rewritten into an OpenWinDocument action on the full
										// path.
										string relDir = GetCaseDataDirectory();
										string relPath = actionrray2[1];
										string fullPath = Path.Combine(relDir,relPath);
										fullPath = fullPath.Replace("\\", "\\\\");
										if (!File.Exists(fullPath))
										{
											badLink = true;
										}
										else
										{
											action = "OpenWinDocument \"" + fullPath + "\", , True";
										}
								}
									break;
								// AddHtmlView links are kept without any check, while any verb not
								// listed here drops the link.
								case "AddHtmlView":
									break;
								default:
										badLink = true;
									break;
							}
							if (!badLink)
							{
								string tooltip = tlink.Tooltip;
								int beginLine = 0;
								int beginOffset = 0;
								int endLine = 0;
								int endOffset = 0;
								// The bounds come back by ref as begin and end lines with
								// character offsets within those lines.
								tlink.GetLinkBounds(ref beginLine, ref beginOffset,
									ref endLine, ref endOffset);

								AddLinkToLine(beginLine);

								if (beginLine != endLine)
								{
									int linesInvolved = endLine - beginLine + 1;		//+1 because otherwise we won't do the for loop right
									for(int linePos=0;linePos<linesInvolved;linePos++)
									{
										TextDocument.Links l = new TextDocument.Links();
										l.Action = action;
										l.Tooltip = tooltip;
										if(name != string.Empty)
											l.Name = name.Replace("'","\\'");
										System.Collections.Stack s = null;
										int line = beginLine + linePos;
										if(m_ZoomHitsAndLinksMap.Contains(line))
										{
											s = m_ZoomHitsAndLinksMap[line] as System.Collections.Stack;
											m_ZoomHitsAndLinksMap.Remove(line);
										}
										else
										{
											s = new System.Collections.Stack();
										}
										if(linePos == 0)
										{
											l.StartCharacterOffset = beginOffset;
											l.EndCharacterOffset = -1;
										}
										else if(linePos == (linesInvolved - 1))
										{
											l.StartCharacterOffset = -1;
											l.EndCharacterOffset = endOffset;
										}
										else
										{
											//special case for transcript links.
											//for multiline links we are going to want 
											//to start at the beginning of the line, and
											//end at a specific offset.
											l.StartCharacterOffset = -1;
											l.EndCharacterOffset = -1;
										}
										s.Push(l);
										m_ZoomHitsAndLinksMap.Add(line,s);
									}
								}
								else
								{
									TextDocument.Links l = new TextDocument.Links();
									l.Action = action;
									l.Tooltip = tooltip;
									if(name != string.Empty)
										l.Name = name.Replace("'","\\'");
									l.StartCharacterOffset = beginOffset;
									l.EndCharacterOffset = endOffset;
									System.Collections.Stack s = null;
									if(m_ZoomHitsAndLinksMap.Contains(beginLine))
									{
										s = m_ZoomHitsAndLinksMap[beginLine] as System.Collections.Stack;
										m_ZoomHitsAndLinksMap.Remove(beginLine);
									}
									else
									{
										s = new System.Collections.Stack();
									}
									s.Push(l);
									m_ZoomHitsAndLinksMap.Add(beginLine,s);
								}
							}
						}
					}
				}
			}
			// SortLinks runs even when tran is null or no links were added.
			SortLinks();
		}

		private string GetCaseDataDirectory()
		{
			// The property bag selects the database named "core", whose DataDirectory is the base
			// for relative exhibit paths.
			VELRONOR.ISLTPropertyBag propertyBag = new BELDEVIK.DefaultPropertyBagClass();
			propertyBag.Write("Name", "core");

			WELRIVEXMain.DataSource caseDatabase = m_CaseInfo.GetDatabase(propertyBag);

			return caseDatabase.DataDirectory;
		}

		private void GetTranscript(XmlTextWriter xmlTextWriter, string userName)
		{
			// The note cursor restarts at the first note (notes are numbered from 1) each time a
			// transcript is built.
			m_CurrentNote = 1;
			bool bLastLine = false;
			int lpp = 0;
			TranscriptReader csr = null;

			CreateDocument();

			//Check permissions
			WELRIVEXMain.Permissions perm = m_CaseInfo.Permissions();
			bool ViewNotesPermission = perm.HasRight(WELRIVEXMain.RemotePermissionEnum.enViewNotes);
			bool CanViewTranLinksPermission = perm.HasRight(WELRIVEXMain.RemotePermissionEnum.enPerformTranscriptLinkActions);

			WELRIVEXMain.Transcript transcript = GetTranscript();

			// A missing file raises an exception naming the path before any reader is opened.
			if (!File.Exists(transcript.Path))
			{
				throw new Exception("Could not find a part of the path '" + transcript.Path + "'.");
			}

			// The file is read as UTF-8; the finally block closes it even if writing fails, and
			// the reader itself also closes it when it returns EndDocument.
			StreamReader sr = new StreamReader(transcript.Path, System.Text.Encoding.UTF8);
			try
			{
			lpp = transcript.LinesPerPage;

			// AmicusLPP (-1) and FormFeedLPP (0) select their own readers, and any other value is
			// handed to the fixed lines-per-page reader; Preamble and Header become the reader's
			// preamble and header line counts.
			switch (lpp)
			{
				case AmicusLPP:
					csr = new TranscriptReaderAmicus(sr, transcript.Pages, transcript.Preface, 
						lpp, transcript.Margin, transcript.Preamble, transcript.Header);
					break;
				case FormFeedLPP:
					csr = new TranscriptReaderFormFeed(sr, transcript.Pages, transcript.Preface, 
						lpp, transcript.Margin, transcript.Preamble, transcript.Header);
					break;
				default:
					csr = new TranscriptReaderLinesPerPage(sr, transcript.Pages, transcript.Preface, 
						lpp, transcript.Margin, transcript.Preamble, transcript.Header);
					break;
			}

			m_NoteCollection = GetTranNoteCollection( transcript, m_CaseInfo );

			int TotalNotes = 0;
			// Without the notes right TotalNotes stays 0; otherwise the first note and its
			// absolute line are cached so AddNotesToLine can match notes as lines go by.
			if ( ViewNotesPermission )
			{
				TotalNotes = m_NoteCollection.NumberOfNotes();
				if (TotalNotes > 0)
				{
					m_Note = m_NoteCollection.GetNote(m_CurrentNote, m_CaseInfo);
					m_NoteAbsLine = m_Note.AbsoluteLine;
				}
			}
			// Links must be gathered before the loop, because AddZoomHitsAndLinks reads the
			// per-line map while each line is written.
			if (CanViewTranLinksPermission)
			{
				PopulateTranscriptLinks(transcript);
			}

			CultureInfo culture = CultureFormatProvider.Instance().Culture;

			// Each GetElementType call returns the pending element and advances the reader, so the
			// text and absolute line read just after it belong to that element. The order is
			// StartDocument, an optional preamble, StartBody, then StartPage, Line and EndPage for
			// each page, EndBody and EndDocument, which ends the loop.
			while (!bLastLine)
			{
				TranscriptReader.ElementType elementType = csr.GetElementType();
				int absLineNumber = csr.GetAbsoluteLineNumber();
				string lineText = csr.m_LineText;

				switch(elementType)
				{
					case TranscriptReader.ElementType.StartDocument:
						xmlTextWriter.WriteStartElement("Transcript");
						xmlTextWriter.WriteAttributeString("id", transcript.DocumentId);
						// The transcript name is written as text inside the Transcript element,
						// ahead of its children.
						xmlTextWriter.WriteString(transcript.Name);
						break;
					case TranscriptReader.ElementType.StartPreamble:
						xmlTextWriter.WriteStartElement("Preamble");
						// The whole preamble sits in one Page element, numbered by
						// GetDispPageNumber, which gives "Preamble" while the page count is still
						// 0.
						xmlTextWriter.WriteStartElement("Page");
						xmlTextWriter.WriteAttributeString("number", csr.GetDispPageNumber());
						xmlTextWriter.WriteAttributeString("navNumber", csr.GetDispPageNumber());
						break;
					case TranscriptReader.ElementType.PreambleLine:
						xmlTextWriter.WriteStartElement("Line");
						xmlTextWriter.WriteAttributeString("line", csr.DisplayLineNumber.ToString(culture));
						xmlTextWriter.WriteAttributeString("absLine", absLineNumber.ToString(culture));
						// A blank preamble line still gets a Line element and its notes, just
						// without text.
						if (lineText.Trim().Length != 0)
						{
							lineText = AddZoomHitsAndLinks( lineText, absLineNumber );
							try
							{
								// WriteRaw keeps the markup added by AddZoomHitsAndLinks; if it
								// throws XmlException, the same text is written escaped with
								// WriteString instead.
								xmlTextWriter.WriteRaw(lineText);
							}
							catch (XmlException )
							{
								xmlTextWriter.WriteString(lineText);
							}
						}
						AddNotesToLine(absLineNumber, xmlTextWriter, TotalNotes);
						xmlTextWriter.WriteEndElement();

						break;
					case TranscriptReader.ElementType.EndPreamble:
						// Closes the preamble's Page element and then Preamble itself.
						xmlTextWriter.WriteEndElement();
						xmlTextWriter.WriteEndElement();
						break;

					case TranscriptReader.ElementType.StartBody:
						xmlTextWriter.WriteStartElement("Body");
						break;
					case TranscriptReader.ElementType.StartPage:
						// The Page element stays open across its Line elements and is closed only
						// at EndPage.
						xmlTextWriter.WriteStartElement("Page");
						string dispPageNumber = csr.GetDispPageNumber();
						string navNumber = string.Empty;
						try
						{
							// A numeric page label passes through an Int32 conversion; a
							// non-numeric label such as a Roman numeral fails the conversion and
							// is used unchanged as navNumber.
							int iNavNumber = System.Convert.ToInt32(dispPageNumber, culture);
							navNumber = iNavNumber.ToString(culture);
						}
						catch (System.Exception)
						{
							navNumber = dispPageNumber;
						}						
						xmlTextWriter.WriteAttributeString("number", dispPageNumber);
						xmlTextWriter.WriteAttributeString("absLine", absLineNumber.ToString(culture));
						xmlTextWriter.WriteAttributeString("navNumber", navNumber);
						// The text here comes from SetStartPageText, which the base reader sets to
						// empty, so a page carries text only when a reader subclass supplies it.
						if (lineText.Trim().Length != 0)
						{
							lineText = AddZoomHitsAndLinks( lineText,absLineNumber );
							try
							{
								xmlTextWriter.WriteRaw(lineText);
							}
							catch (XmlException )
							{
                                xmlTextWriter.WriteString(lineText);
							}
						}
						AddNotesToLine(absLineNumber, xmlTextWriter, TotalNotes);

						break;

					case TranscriptReader.ElementType.Line:
						xmlTextWriter.WriteStartElement("Line");
						xmlTextWriter.WriteAttributeString("line", csr.DisplayLineNumber.ToString(culture));
						xmlTextWriter.WriteAttributeString("absLine", absLineNumber.ToString(culture));

						if (lineText.CompareTo("\u001a") != 0)
						{
							lineText = AddZoomHitsAndLinks( lineText, absLineNumber );
							try
							{
								xmlTextWriter.WriteRaw(lineText);
							}
							catch (XmlException )
							{
                                xmlTextWriter.WriteString(lineText);
							}
						}
						AddNotesToLine(absLineNumber, xmlTextWriter, TotalNotes);
						xmlTextWriter.WriteEndElement();

						break;

					case TranscriptReader.ElementType.EndPage:
						xmlTextWriter.WriteEndElement();

						break;

					case TranscriptReader.ElementType.EndBody:
						xmlTextWriter.WriteEndElement();

						break;

					case TranscriptReader.ElementType.EndDocument:

						xmlTextWriter.WriteEndElement();
						bLastLine = true;

						break;
				}
			}
			// The note cursor and collection are cleared, so a later Query or AddExcerpts starts
			// without stale notes.
			m_Note = null;
			m_NoteCollection = null;
			csr = null;
			}
			finally
			{
				sr.Close();
			}
		}

		private WELRIVEXMain.NoteCollection GetTranNoteCollection( WELRIVEXMain.Transcript tran, WELRIVEXMain.CaseInformation caseInfo )
		{
			// The date parser configuration is passed along when the transcript's note collection
			// is fetched.
			VELRONOR.IDateParserConfig dpc = GetDateParserConfig();
			return tran.get_NoteCollection( caseInfo, dpc );
		}

		#endregion
		#region IQueryable Members

		/// <summary>
		/// Stores the search settings that AddExcerpts reads and, only when notes are searched and
		/// the user may view them, loads the note collection filtered by the AnyText query. The
		/// transcript text is not searched here; excerpts come later from GetExcerpt. It returns
		/// true in every case.
		/// </summary>
		public bool Query(WELRIVEXMain.CaseInformation caseInfo, SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter, Midania.Session.SessionInfo session)
		{
			bool rslt = false;
			WELRIVEXMain.Transcript transcript = GetTranscript();

			m_Settings = caseInfo.SearchSettings();

			m_NoteCollection = null;
			m_Note = null;

			if (m_SearchingNotes == true)
			{
				//Check Permissions.
				WELRIVEXMain.Permissions perm = caseInfo.Permissions();
				if ( perm.HasRight(WELRIVEXMain.RemotePermissionEnum.enViewNotes) )
				{
					m_NoteCollection = GetTranNoteCollection( transcript, caseInfo );
					m_NoteCollection.Query(qParams.AnyText, null);
				}
			}
			rslt = true;
			return rslt;
		}

		public virtual bool ValidQuery(QueryParameters qParams)
		{
			return true;
		}
		#endregion
		#region ISearchResultsWriter implementation
		public string GetSearchResultsSortField( WELRIVEXMain.CaseInformation caseInfo )
		{
			return string.Empty;
		}

		public QueryableType GetQueryableType()
		{
			return QueryableType.enTranscript;
		}

		public void PrepareSearchResults()	{}

		public string GetCurrentSortValue()
		{
			return string.Empty;
		}
		public string LastSortValue 
		{
			get { throw new Exception("LastSortValue get property not implemented or used in Transcript."); }
			set { throw new Exception("LastSortValue get property not implemented or used in Transcript."); }
		}
		public void WriteSearchResultsStartElement(SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter, string sortColumn)
		{
			xmlTextWriter.WriteStartElement( "Transcripts" );
		}

		public void WriteSearchResultsEndElement( XmlTextWriter xmlTextWriter )
		{
			xmlTextWriter.WriteEndElement();
		}

		public void WriteSearchResultsCurrentElement(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, QueryParameters qParams, ref int excerptCount)
		{
			m_ExcerptsWritten = true;

			BELDEVIK.ITextDocQuickSearchTranslator translator = new BELDEVIK.TextDocQuickSearchTranslatorClass();
			string tranSearchClause = translator.TranslateQuickSearch( qParams.AnyText );
			// An empty translation means there is no text clause; then only notes can match, and
			// nothing is written unless notes are searched.
			bool bValidTranSearchClause = (tranSearchClause.Length != 0);
			if (bValidTranSearchClause || m_SearchingNotes == true)
			{
				WELRIVEXMain.Transcript tran = GetTranscript();
				AddExcerpts( searchResultManager, qParams.AnyText, bValidTranSearchClause, xmlTextWriter, tran, ref excerptCount);
			}
		}

		public SearchResultsWriterSortType SearchResultsWriterSortType
		{
			get { return m_WriterSortType; }
			set	{ m_WriterSortType = value; }
		}

		public object GetCurrentSearchResultsSortItem()
		{
			return 0;
		}

		public bool MoreExcerpts()
		{
			return !m_ExcerptsWritten;
		}

		#endregion
		#region misc

		/// <summary>
		/// Text excerpts and notes both arrive in page and line order and are merged so that each
		/// note comes before the first excerpt past its position. The Sort and Transcript wrapper
		/// elements are written only when there is a non-empty first excerpt or at least one note.
		/// </summary>
		public void AddExcerpts( SearchResultManager searchResultManager, string queryString, bool bValidTranSearchClause, XmlTextWriter xmlTextWriter, WELRIVEXMain.Transcript transcript, ref int excerptCount)
		{
			string transcriptID = transcript.DocumentId;
			string transcriptName = transcript.Name;

			int notes = 0;
			int notesCounter = 1;
			Note note = null;
			if (m_SearchingNotes == true)
			{
				if ( m_NoteCollection != null )
				{
					notes = m_NoteCollection.NumberOfNotes();
					if (notes > 0)
					{
						m_Note = m_NoteCollection.GetNote(notesCounter, m_CaseInfo);
						// The Note object writes note elements, while m_Note holds the current
						// note from the collection, starting at note 1.
						note = new Note( m_CaseInfo, WELRIVEXMain.NoteTypeEnum.TRANSCRIPT_NOTE );
					}
				}
			}
			int page = 0;
			int line = 0;
			int absLine = 0;
			int addlines;

			WELRIVEXMain.ProximityModeEnum proximityMode = ((WELRIVEXMain.ISearchSettings)m_Settings).ProximityMode;
			int proximityCount = ((WELRIVEXMain.ISearchSettings)m_Settings).AndProximity;
			short radius = ((WELRIVEXMain.ISearchSettings)m_Settings).Radius;
			short showQAPairs = (short)((((WELRIVEXMain.ISearchSettings)m_Settings).ShowQAPairs) ? 1 : 0);
			string excerptText = null;

			if ( bValidTranSearchClause )
			{
				// The excerpter is reset with the query and proximity settings; each GetExcerpt
				// call returns the next excerpt and fills its page, line and absolute line by ref,
				// returning null or empty text when there are no more.
				transcript.ResetExcerpter(queryString, proximityMode, proximityCount);
				excerptText = transcript.GetExcerpt(radius, showQAPairs, ref page, ref line, ref absLine);
			}

			if ( ((excerptText != null) && (excerptText.Length != 0)) || ( notes > 0 ) )
			{
				CultureInfo culture = CultureFormatProvider.Instance().Culture;
				xmlTextWriter.WriteStartElement("Sort");
				xmlTextWriter.WriteAttributeString("value", transcriptName);
				xmlTextWriter.WriteAttributeString("id", searchResultManager.SortId.ToString(culture));

				xmlTextWriter.WriteStartElement("Transcript");
				xmlTextWriter.WriteAttributeString("id", transcriptID);
				xmlTextWriter.WriteAttributeString("title", transcriptName);

				while ( (excerptText != null) && (excerptText.Length != 0) )
				{
					excerptCount++;
					if (m_SearchingNotes == true)
					{
						if ( m_NoteCollection != null )
						{
							while ( (m_Note != null) && (notesCounter <= notes) &&
								(note != null) && ((m_Note.Page < page) || ((m_Note.Page == page) && (m_Note.Line <= line))))
							{
								searchResultManager.BeginExcerpt(xmlTextWriter);
								note.AddNoteElement(xmlTextWriter, queryString, transcriptName, m_Note, excerptCount, out addlines);
								notesCounter++;

								//Get Next Note
								m_Note = m_NoteCollection.GetNote(notesCounter, m_CaseInfo);
								searchResultManager.AddNote(xmlTextWriter, transcriptID, transcriptName, true, this, addlines);

								excerptCount++;
							}
						}
					}

					searchResultManager.BeginExcerpt(xmlTextWriter);

					xmlTextWriter.WriteStartElement("Excerpt");
					xmlTextWriter.WriteAttributeString("page", page.ToString(culture));
					xmlTextWriter.WriteAttributeString("line", line.ToString(culture));
					xmlTextWriter.WriteAttributeString("absLine", absLine.ToString(culture));
					xmlTextWriter.WriteAttributeString("excerptItem", excerptCount.ToString(culture));

					// Set before AddLinesToExcerpt, so that GetMargin returns this transcript's
					// margin while the excerpt lines are written.
					m_Margin = transcript.Margin;

					addlines = 0;
					// Notes are left out of the excerpt lines because they are written as their
					// own elements.
					AddLinesToExcerpt(xmlTextWriter, excerptText, line, absLine,
						TextDocument.NoteInclude.DoNotIncludeNotes, out addlines );

					xmlTextWriter.WriteEndElement(); // </Excerpt>
					searchResultManager.AddTranscript(xmlTextWriter, transcriptID, transcriptName, false, this, addlines);

					excerptText = transcript.GetExcerpt(radius, showQAPairs, ref page, ref line, ref absLine);
				}

				// Writes the notes left after the last excerpt, or every note when no text excerpt
				// was found; here excerptCount is incremented before each note is written.
				if (m_SearchingNotes == true)
				{
					if ( m_NoteCollection != null )
					{
						while ( (m_Note != null) && (notesCounter <= notes) && (note != null) )
						{
							excerptCount++;
							searchResultManager.BeginExcerpt(xmlTextWriter);
							note.AddNoteElement(xmlTextWriter, queryString, transcriptName, m_Note, excerptCount, out addlines);
							searchResultManager.AddTranscript(xmlTextWriter, transcriptID, transcriptName, false, this, addlines);
							notesCounter++;
							m_Note = m_NoteCollection.GetNote(notesCounter, m_CaseInfo);
						}
					}
				}

				// Closes the Transcript element and then the Sort element.
				xmlTextWriter.WriteEndElement();
				xmlTextWriter.WriteEndElement();
			}
		}
		public override int GetMargin()
		{
			// Returns the margin of the transcript whose excerpt was written most recently, or 0
			// before any excerpt.
			return m_Margin;
		}

		public bool IsValidHit(QueryParameters qParams)
		{
			return true;
		}

		#endregion
	}
}
