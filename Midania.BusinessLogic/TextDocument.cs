#region using

using System;
using System.Globalization;
using System.Web;
using System.Xml;
using System.Collections;
using System.Runtime.InteropServices;
using SLTMain;
using SLTSearch;
using VELRONOR;
using BELDEVIK;
using SLTDATAUTIL;

#endregion

namespace Midania.BusinessLogic
{
    /// <summary>
    /// Text document base logic class
    /// </summary>
    public class TextDocument : BusinessLogicBase
	{

		private string m_DocumentId = string.Empty;
        /// <summary>
        /// Must be set before SetZoomSearchPhrase is called with isTranscript false, because
        /// PopulateZoomHits reads its OcrDocument.
        /// </summary>
        public Ocr m_ocrBase;

		protected string m_ZoomSearchPhrase = string.Empty;
		/// <summary>
		/// Keys are absolute line numbers, and each value is a Stack of ZoomHits and Links entries
		/// for that line. The map stays null until a non-empty translated phrase has been searched.
		/// </summary>
		protected Hashtable m_ZoomHitsAndLinksMap = null;

        private NoteTracker m_NoteTracker;
        private LinkTracker m_LinkTracker;
        public SLTMain.Note m_Note;
        public NoteCollection m_NoteCollection;
        public int m_CurrentNote;
        public int m_NoteAbsLine;
        protected CaseInformation m_CaseInfo;
        protected SearchSettings m_Settings;

        /// <summary>
		/// Constructor
		/// </summary>
		public TextDocument( Midania.Session.SessionInfo session )
		{
			// m_CaseInfo ends up null when the session has no "caseinfo" entry of this type.
			// DocumentId stays empty with this constructor.
			m_CaseInfo = session["caseinfo"] as CaseInformation;
		}

        /// <summary>
		/// Default constructor
		/// </summary>
		public TextDocument( string documentId, Midania.Session.SessionInfo session )
		{
			DocumentId = documentId;
			m_CaseInfo = session["caseinfo"] as CaseInformation;
		}

		/// <summary>
		/// This method translates the quick search query and sets its zoom hit links 
		/// so that they can be persisted in the response xml
		/// </summary>
		public void SetZoomSearchPhrase(string phrase,bool isTranscript)
		{
			TextDocQuickSearchTranslatorClass queryTranslator = new TextDocQuickSearchTranslatorClass();
			// An empty translation leaves any map from an earlier call in place.
			m_ZoomSearchPhrase = queryTranslator.TranslateQuickSearch(phrase);
			PopulateZoomHits(isTranscript);
		}


		/// <summary>
		/// This method adds zoom hits and links defined as <Hit> and <Link>
		/// </summary>
		protected string AddZoomHitsAndLinks(string theLineText,int theAbsoluteLineNumber)
		{
			// Entries come off the stack in reverse of the order they were pushed, so a line's
			// hits are handled from right to left. Each step only rewrites text at or after the
			// current entry's start, so the offsets of entries still to come point into unchanged
			// raw text. Raw text is escaped exactly once: the tail after the rightmost entry on
			// the first step, each gap between neighbours when the left one is reached, and the
			// head before the leftmost entry on the last step. For "cat and dog" with hits 0-3 and
			// 8-11, step one gives "cat and <Hit>dog</Hit>". Step two escapes " and " and wraps
			// "cat".
			string retVal = string.Empty;

			bool linksFound = false;
			if(m_ZoomHitsAndLinksMap != null)
			{
				if(m_ZoomHitsAndLinksMap.ContainsKey(theAbsoluteLineNumber))
				{
					Stack hitsAndLinksPerLine = m_ZoomHitsAndLinksMap[theAbsoluteLineNumber] as Stack;
					if(hitsAndLinksPerLine != null)
					{
						linksFound = true;

						string textBeforeHit = string.Empty;
						string textAtAndAfterHit = string.Empty;
						string lineText = theLineText;
						int processedHitCount = 0;
						int lastSearchOffset = -1;
						int totalHitCount = hitsAndLinksPerLine.Count;

						bool hitsPresent = false;
						bool linksPresent = false;
						int linkCount = 0;
						// First pass. When the line carries any Link, plain zoom hits are skipped
						// below, and the position checks count links only.
						foreach(Object hl in hitsAndLinksPerLine)
						{
							ZoomHits zoomHit = (hl as ZoomHits);
							Links link = (hl as Links);
							hitsPresent |= zoomHit != null;
							linksPresent |= link != null;
							if(link != null) linkCount++;
						}
						if(linksPresent) totalHitCount = linkCount;

						foreach(Object obj in hitsAndLinksPerLine)
						{
							ZoomHits hit = obj as ZoomHits;
							Links link = obj as Links;
							if(hit == null && link == null)
							{
								throw new Exception("Both Zoom Hits and Links are null.");
							}
							
							bool isZoomHit = hit != null;
							
							int startOffset = 0;
							int endOffset = 0;
							string tagStart = string.Empty;
							string tagEnd = string.Empty;

							if(isZoomHit)
							{
								// if links are present, we relly on m_ZoomHitsAndLinkMap to find the <Hit> offsets
								// we don't want to add hits here as well, otherwise the hits could appear nested
								if(linksPresent)
								{
									// only for regular hits, not links
									continue;
								}
								startOffset = hit.StartCharacterOffset;
								endOffset = hit.EndCharacterOffset;

								tagStart = "<Hit>";
								tagEnd = "</Hit>";
							}
							else
							{
								startOffset = link.StartCharacterOffset;
								endOffset = link.EndCharacterOffset;

								tagStart = "<Link action=\""
									+ HttpUtility.HtmlAttributeEncode(link.Action)
									+ "\" tooltip=\""
									+ HttpUtility.HtmlAttributeEncode(link.Tooltip)
									+ "\" name=\""
									+ HttpUtility.HtmlAttributeEncode(link.Name)
									+ "\">";

								tagEnd = "</Link>";
							}
							
							processedHitCount++;

							// From the second entry on, the text between this entry's end and the
							// previous entry's start is still raw. It is escaped here, before
							// lastSearchOffset is overwritten.
							if((lastSearchOffset!=-1)&&(lineText.Length>=lastSearchOffset))
							{
								textAtAndAfterHit = lineText.Substring(endOffset,lastSearchOffset - endOffset);
								textBeforeHit = lineText.Substring(0, endOffset);
								textBeforeHit+= XmlEncode(textAtAndAfterHit);
								textBeforeHit+= lineText.Substring(lastSearchOffset,lineText.Length-lastSearchOffset);
								lineText = textBeforeHit;
								textAtAndAfterHit = textBeforeHit = string.Empty;
							}
							lastSearchOffset = startOffset;

							// -1 on both sides marks a line lying wholly inside a multi-line hit,
							// so it must be the line's only entry.
							if (startOffset == -1 && endOffset == -1)
							{
								// this if statement handles the case when
								// the entire line is within startOffset and
								// and endOffset

								if (totalHitCount != 1)
								{
									throw new Exception("Invalid Zoom Hits - entire line");
								}
								textAtAndAfterHit = XmlEncode(lineText);
								
								textBeforeHit = tagStart + textAtAndAfterHit + tagEnd;
							}
							else if (startOffset == -1)
							{
								// this if statement handles the case when
								// the hit starts at the beginning of the line,
								// but ends in the middle or at the end of the
								// line

								if (totalHitCount != processedHitCount)
								{
									throw new Exception("Invalid Zoom Hits - start hit at beginning of line");
								}
								// A hit carried over from the previous line starts at column 0. It
								// must be the leftmost entry, and so the last one processed.
								textBeforeHit = tagStart;

								textAtAndAfterHit = lineText.Substring(0, endOffset);
								textBeforeHit += XmlEncode(textAtAndAfterHit);
								textBeforeHit += tagEnd;

								// encode the text after the hit only if hits
								// we are at the last processedHitCount
								textAtAndAfterHit = lineText.Substring(endOffset, lineText.Length - endOffset);

								if (totalHitCount > processedHitCount)
								{
									textBeforeHit += textAtAndAfterHit;
								}
								else
								{
									textBeforeHit += XmlEncode(textAtAndAfterHit);
								}
							}
							else if (endOffset == -1)
							{
								// this if statement handles the case when
								// a hit starts in the middle of a line,
								// but then carries to the end of the line.

								if (processedHitCount != 1)
								{
									throw new Exception("Invalid Zoom Hits - end hit at end of line");
								}
								// A hit that runs on to the next line ends this line. It must be
								// the rightmost entry, and so the first one processed. Everything
								// from its start to the line end goes inside the tag.
								textAtAndAfterHit = lineText.Substring(0, startOffset);

								if (processedHitCount == totalHitCount)
								{
									textBeforeHit = XmlEncode(textAtAndAfterHit);
								}
								else
								{
									textBeforeHit = textAtAndAfterHit;
								}
								textBeforeHit += tagStart;
								textAtAndAfterHit = lineText.Substring(startOffset, lineText.Length - startOffset);
								textBeforeHit += XmlEncode(textAtAndAfterHit);
								textBeforeHit += tagEnd;
							}
							else
							{
								// this if statement handles the case when the
								// hit starts in the middle of the line and ends
								// before the end of the line

								if (lineText.Length >= endOffset)
								{
									// The text before the hit is escaped only on the last step.
									// Otherwise the gap escaping of the next step covers it.
									textAtAndAfterHit = lineText.Substring(0, startOffset);

									if (processedHitCount == totalHitCount)
									{
										textBeforeHit = XmlEncode(textAtAndAfterHit);
									}
									else
									{
										textBeforeHit = textAtAndAfterHit;
									}
									textBeforeHit += tagStart;
									textAtAndAfterHit = lineText.Substring(startOffset, endOffset - startOffset);
									textBeforeHit += XmlEncode(textAtAndAfterHit);
									textBeforeHit += tagEnd;

									// encode the text after the hit only if hits
									// we are at the last processedHitCount
									textAtAndAfterHit = lineText.Substring(endOffset, lineText.Length - endOffset);

									// On the first step the tail is still raw and gets escaped. On
									// later steps it already holds escaped text and markup, which
									// must not be escaped again.
									if (processedHitCount > 1)
									{
										textBeforeHit += textAtAndAfterHit;
									}
									else
									{
										textBeforeHit += XmlEncode(textAtAndAfterHit);
									}
								}

							}
							lineText = textBeforeHit;
							retVal = textBeforeHit;
						}
					}
				}
			}
			// A line without entries is escaped whole.
			if(!linksFound)
			{
				retVal = XmlEncode(theLineText);
			}

			retVal = "<Text>" + retVal + "</Text>";
			return retVal;
		}


        /// <summary>
        /// Sets up our internal zoom hits and links map. This map will be used
		/// to emit zoom hit and link info when writing out each line to the xml stream.
        /// </summary>
		private void PopulateZoomHits(bool isTranscript)
		{
			if(m_ZoomSearchPhrase!=null && m_ZoomSearchPhrase.Length>0)
			{
				// A fresh map replaces the previous one, so hits from an earlier phrase are
				// dropped.
				m_ZoomHitsAndLinksMap = new Hashtable();
				QuickSearch finder = new QuickSearch();
				if(isTranscript)
				{
					finder.SearchTranscript(m_CaseInfo, DocumentId, m_ZoomSearchPhrase);
				}
				else
				{
					finder.SearchOcr(m_CaseInfo, m_ocrBase.OcrDocument, m_ZoomSearchPhrase);
				}
				finder.Finder.SetSearchStartPosition(0, 0);
				SearchHit hit = finder.Finder.GetNextHit();

				int lineNum = 0;
				int totalLineNums = 0;
				while (hit != null)
				{
					int startLineNum = hit.StartPosition.AbsoluteLineNum;
					int endLineNum = hit.EndPosition.AbsoluteLineNum;

					if(startLineNum != endLineNum)
					{
						totalLineNums = endLineNum - startLineNum + 1;
						for(int ctr = 0; ctr < totalLineNums; ctr++)
						{
							ZoomHits tempHits = new ZoomHits();
							Stack tempStack = null;

							lineNum = startLineNum + ctr;
							// Hashtable.Add throws on an existing key, so the line's stack is
							// taken out and added back with the new entry.
							if(m_ZoomHitsAndLinksMap.Contains(lineNum))
							{
								tempStack = m_ZoomHitsAndLinksMap[lineNum] as Stack;
								m_ZoomHitsAndLinksMap.Remove(lineNum);
							}
							else
							{
								tempStack = new Stack();
							}
							if(ctr == 0)
							{
								tempHits.StartCharacterOffset = hit.StartPosition.CharacterOffset;
								tempHits.EndCharacterOffset = -1;
							}
							else if(ctr == (totalLineNums-1))
							{
								tempHits.StartCharacterOffset = -1;
								tempHits.EndCharacterOffset = hit.EndPosition.CharacterOffset;
							}
							else
							{
								tempHits.StartCharacterOffset = -1;
								tempHits.EndCharacterOffset = -1;
							}

							// Hits are pushed in the order GetNextHit returns them, so the stack
							// yields them in reverse. AddZoomHitsAndLinks expects that reverse
							// order to run right to left along the line.
							tempStack.Push(tempHits);
							m_ZoomHitsAndLinksMap.Add(lineNum,tempStack);
						}
					}
					else
					{
						ZoomHits tempHits = new ZoomHits();
						Stack tempStack = null;
						
						lineNum = startLineNum;
						if(m_ZoomHitsAndLinksMap.Contains(lineNum))
						{
							tempStack = m_ZoomHitsAndLinksMap[lineNum] as Stack;
							m_ZoomHitsAndLinksMap.Remove(lineNum);
						}
						else
						{
							tempStack = new Stack();
						}
						tempHits.StartCharacterOffset = hit.StartPosition.CharacterOffset;
						tempHits.EndCharacterOffset = hit.EndPosition.CharacterOffset;

						tempStack.Push(tempHits);
						m_ZoomHitsAndLinksMap.Add(lineNum,tempStack);
					}
					
					hit = finder.Finder.GetNextHit();
				}
			}
		}

		/// <summary>
		/// NoteTracker
		/// </summary>
		internal class NoteTracker
		{
			/// <summary>
			/// Parallel lists. Entry i of AbsoluteLines belongs to entry i of NoteIds, and both are
			/// exposed joined with ';'.
			/// </summary>
			private System.Collections.Specialized.StringCollection m_AbsoluteLines;
			private System.Collections.Specialized.StringCollection m_NoteIds;

			/// <summary>
			/// Constructor
			/// </summary>
			public NoteTracker()
			{
				m_AbsoluteLines = new System.Collections.Specialized.StringCollection();
				m_NoteIds = new System.Collections.Specialized.StringCollection();
			}

			/// <summary>
			/// Adds note related info to the collection
			/// </summary>
			public void AddNoteData(int absoluteLine, string noteId)
			{
				// Line numbers are formatted with the culture from CultureFormatProvider, not the
				// thread culture.
				CultureInfo invariantCulture = CultureFormatProvider.Instance().Culture;

				m_AbsoluteLines.Add(absoluteLine.ToString(invariantCulture));
				m_NoteIds.Add(noteId);
			}

			/// <summary>
			/// Converts a StringCollection into a string with the values concatenated via semi colons
			/// </summary>
			private string StringCollectionToJoinedString(System.Collections.Specialized.StringCollection strColl)
			{
				// An empty collection joins to an empty string.
				string[] arr = new string[strColl.Count];
				strColl.CopyTo(arr, 0);

				return String.Join(";", arr);
			}

			/// <summary>
			/// AbsoluteLines
			/// </summary>
			public string AbsoluteLines
			{
				get
				{
					return StringCollectionToJoinedString(m_AbsoluteLines);
				}
			}

			/// <summary>
			/// NoteIds
			/// </summary>
			public string NoteIds
			{
				get
				{
					return StringCollectionToJoinedString(m_NoteIds);
				}
			}

		}

		/// <summary>
		/// LinkTracker
		/// </summary>
		internal class LinkTracker
		{
			/// <summary>
			/// List of links
			/// </summary>
			private ArrayList m_AbsoluteLines;
			
			/// <summary>
			/// Constructor
			/// </summary>
			public LinkTracker()
			{
				// Holds the line numbers in the order they were added. Duplicates are kept.
				m_AbsoluteLines = new ArrayList();
			}

			/// <summary>
			/// Adds link related info to the collection
			/// </summary>
			public void AddLink(int absoluteLine)
			{
				m_AbsoluteLines.Add(absoluteLine);
			}

			/// <summary>
			/// SortLinks
			/// </summary>
			public void SortLinks()
			{
				// Sorts ascending in place. Until this is called, AbsoluteLines lists lines in the
				// order they were added.
				m_AbsoluteLines.Sort();
			}

			/// <summary>
			/// Converts a StringCollection into a string with the values concatenated via semi colons
			/// </summary>
			private string StringCollectionToJoinedString(System.Collections.Specialized.StringCollection strColl)
			{
				string[] arr = new string[strColl.Count];
				strColl.CopyTo(arr, 0);

				return String.Join(";", arr);
			}

			/// <summary>
			/// AbsoluteLines
			/// </summary>
			public string AbsoluteLines
			{
				get
				{
					CultureInfo invariantCulture = CultureFormatProvider.Instance().Culture;

					System.Collections.Specialized.StringCollection strCollection = 
						new System.Collections.Specialized.StringCollection();

					foreach(int lineNum in m_AbsoluteLines)
					{
						strCollection.Add(lineNum.ToString(invariantCulture));
					}

					return StringCollectionToJoinedString(strCollection);
				}
			}
		}

        /// <summary>
        /// Note include options
        /// </summary>
        public enum NoteInclude
        {
            IncludeNotes,
            DoNotIncludeNotes
        }


		/// <summary>
		/// NoteCollectionAbsoluteLines
		/// </summary>
		public string NoteCollectionAbsoluteLines
		{
			get
			{
				// The tracker is created only when a note is written, so an empty string comes
				// back before that.
				if(m_NoteTracker == null)
				{
					return string.Empty;
				}
				return m_NoteTracker.AbsoluteLines;
			}
		}

		/// <summary>
		/// NoteCollectionIds
		/// </summary>
		public string NoteCollectionIds
		{
			get
			{
				if(m_NoteTracker == null)
				{
					return string.Empty;
				}
				return m_NoteTracker.NoteIds;
			}
		}

		/// <summary>
		/// LinkCollectionAbsoluteLines
		/// </summary>
		public string LinkCollectionAbsoluteLines
		{
			get
			{
				if(m_LinkTracker == null)
				{
					return string.Empty;
				}
				return m_LinkTracker.AbsoluteLines;
			}
		}

		/// <summary>
		/// DocumentId
		/// </summary>
		public string DocumentId
		{
			get
			{
				return m_DocumentId;
			}
			set
			{
				m_DocumentId = value;
			}
		}




        /// <summary>
        /// GetMargin - overridden in transcript business code for left justified text
        /// </summary>
        /// <returns></returns>
        public virtual int GetMargin()
        {
            return 0;
        }


		/// <summary>
		/// AddPagesToBody
		/// </summary>
		/// <param name="xmlTextWriter">xml stream to write to</param>
		/// <param name="body">the complete document body</param>
		/// <param name="startPage">the nav number of the first page</param>
		/// <param name="absoluteLine">the absolute line of the first line in the first page</param>
        /// <param name="includeNotes">whether or not to include note marker (IncludeNotes, DoNotIncludeNotes)</param>
		/// <returns></returns>
		public void AddPagesToBody(
			XmlTextWriter xmlTextWriter, 
			string body, 
			int startPage, 
			int absoluteLine,
			NoteInclude includeNotes)
		{
			CultureInfo invariantCulture = CultureFormatProvider.Instance().Culture;
			int pageCount = startPage;
			int current_AbsoluteLine = absoluteLine;
			// Pages are separated by form feeds, and a body without one is a single page. Each
			// page becomes a Page element numbered upward from startPage. Line numbers restart at
			// 1 on each page, while absolute lines continue across pages.
			string[] pages = System.Text.RegularExpressions.Regex.Split(body, "\f");
			foreach(string page in pages)
			{
				// start the page
				xmlTextWriter.WriteStartElement("Page");
				xmlTextWriter.WriteAttributeString("navNumber", pageCount.ToString(invariantCulture));
	
				// this will append the lines for the page
				current_AbsoluteLine += this.AddLinesToPage(xmlTextWriter, page, 1, current_AbsoluteLine, includeNotes);

				// done with the page
				xmlTextWriter.WriteEndElement();
				pageCount++;
			}
		}

		/// <summary>
		/// AddLinesToPage
		/// </summary>
		/// <param name="xmlTextWriter">xml stream to write to</param>
		/// <param name="page">the page text</param>
		/// <param name="startLine">the line number of the first line in the first page</param>
		/// <param name="absoluteLine">the absolute line of the first line in the first page</param>
        /// <param name="includeNotes">whether or not to include note marker (IncludeNotes, DoNotIncludeNotes)</param>
        /// <returns>the number of lines processed</returns>
        protected int AddLinesToPage(
            XmlTextWriter xmlTextWriter, 
            string page, 
            int startLine, 
            int absoluteLine,
            NoteInclude includeNotes)
        {
            int dummy = 0;
            return AddLinesToPage(xmlTextWriter, page, startLine, absoluteLine, includeNotes, false, out dummy);
        }

        /// <summary>
        /// The page text is expected to contain &lt;Hit&gt; tags already. The per-page line
        /// attribute is omitted, and hitCount returns how many &lt;Hit&gt; tags the page holds.
        /// </summary>
        public int AddLinesToExcerpt(
            XmlTextWriter xmlTextWriter,
            string page,
            int startLine,
            int absoluteLine,
            NoteInclude includeNotes,
            out int hitCount)
        {
            return AddLinesToPage(xmlTextWriter, page, startLine, absoluteLine, includeNotes, true, out hitCount);
        }

		/// <summary>
		/// Calls helper to translate
		/// </summary>
		/// <param name="searchPhrase"></param>
		/// <returns></returns>
		public string TranslateQueryString(string searchPhrase)
		{
			// Translates only. Unlike SetZoomSearchPhrase, it leaves the zoom map untouched.
			TextDocQuickSearchTranslatorClass queryTranslator = new TextDocQuickSearchTranslatorClass();
			return queryTranslator.TranslateQuickSearch(searchPhrase);
		}

		protected VELRONOR.IDateParserConfig GetDateParserConfig()
		{
			VELRONOR.IDateParserConfig dateCfg = new DateParserConfigClass();
			FieldValueFormatInfo fvfi = new FieldValueFormatInfo(m_CaseInfo);
			
			dateCfg.DisplayFormat = fvfi.m_DateFormat.m_FormatDefaultDate;
			dateCfg.FuzzyNumericReplacement = fvfi.m_DateFormat.m_FuzzyNumericReplacement;
			dateCfg.FuzzyShortMonthReplacement = fvfi.m_DateFormat.m_FuzzyShortMonthReplacement;
			dateCfg.FuzzyLongMonthReplacement = fvfi.m_DateFormat.m_FuzzyLongMonthReplacement;

			return dateCfg;
		}

		/// <summary>
		/// AddLinesToPage
		/// </summary>
		/// <param name="xmlTextWriter">xml stream to write to</param>
		/// <param name="page">the page text</param>
		/// <param name="startLine">the line number of the first line in the first page</param>
		/// <param name="absoluteLine">the absolute line of the first line in the first page</param>
        /// <param name="includeNotes">whether or not to include note marker (IncludeNotes, DoNotIncludeNotes)</param>
        /// <param name="isExcerpt">determines if excerpt xml should be generated that adds attributes only for hits</param>
        /// <param name="hitCount">number of hits appearing on the given page</param>
        /// <returns>the number of lines processed</returns>
		protected int AddLinesToPage(
			XmlTextWriter xmlTextWriter, 
			string page, 
			int startLine, 
			int absoluteLine,
            NoteInclude includeNotes,
            bool isExcerpt,
            out int hitCount)
		{
            // Without a note collection the count stays 0, and AddNotesToLine writes nothing.
            int numberOfNotes = 0;

            if(m_NoteCollection!=null)
            {
                numberOfNotes = m_NoteCollection.NumberOfNotes();
            } 

			int current_Line = startLine;
			int current_AbsoluteLine = absoluteLine;
            bool keepHits = false;

            hitCount = 0;
            // Counts <Hit> occurrences in the page as given. Stepping one past each match keeps it
            // from being found again.
            int pos = 0;
            do
            {
                pos = page.IndexOf("<Hit>", pos);
                if (pos != -1)
                {
                    pos++;
                    hitCount++;
                }
            }
            while (pos != -1);

			CultureInfo invariantCulture = CultureFormatProvider.Instance().Culture;
			// BUG_18579 characters seeming to arbitrary added to start of lines
			// In some transcript documents the text encoding differed from the fbx encoding and 
			// this was causing a new line to be inserted every so many lines. List the
			// length here rather than using String.Length to avoid problems with 'rn for line endings
			// when the source text encoding used '\n'
			string[] arrLines = System.Text.RegularExpressions.Regex.Split(page, "\n");
			int iTotalNumLines = arrLines.Length;
			for(int ctr = 0; ctr < iTotalNumLines; ctr++)
			{

				// The segment after the last '\n' is never written. "a\nb\n" writes two lines,
				// while "a\nb" writes only "a".
				if(current_Line-startLine+1 < arrLines.Length)
				{
					// start the line
					xmlTextWriter.WriteStartElement("Line");

                    if(!isExcerpt)
                    {
					xmlTextWriter.WriteAttributeString("line", current_Line.ToString(invariantCulture));
                    }
					xmlTextWriter.WriteAttributeString("absLine", current_AbsoluteLine.ToString(invariantCulture));

					string lineText = arrLines[ctr];

                    if (!isExcerpt)
                    {
                        lineText = AddZoomHitsAndLinks(lineText, current_AbsoluteLine);

                        // if the content is already encoded, WriteRaw will just write it out to the stream anyway
                        // this is a minor precaution
                        try
                        {
                            // WriteRaw emits the markup unchanged. Only if it throws an
                            // XmlException is the text written escaped instead.
                            xmlTextWriter.WriteRaw(lineText);
                        }
                        catch (XmlException)
                        {
                            xmlTextWriter.WriteString(lineText);
                        }
                    }
                    else
                    {
                        // excerpt xml generation speciffic code
                        if (keepHits)
                        {
                            // The previous line ended inside a hit that was closed artificially.
                            // It is reopened here, after the margin columns from GetMargin.
                            int transMargin = GetMargin();
                            int closeOffset = lineText.IndexOf("</Hit>");
                            // A </Hit> within the margin ends the hit before any text on this
                            // line, so it is dropped instead of reopening the hit.
                            if (closeOffset != -1 && closeOffset <= transMargin)
                            {
                                // there was a end hit tag, remove it from the text
                                int closeLenght = "</Hit>".Length;
                                lineText = lineText.Substring(0, closeOffset) + lineText.Substring(closeOffset + closeLenght);
                                // remove the flag since the needed closinging tag has been encountered
                                keepHits = false;
                            }
                            else
                            {
                                if (transMargin == 0)
                                {
                                    lineText = "<Hit>" + lineText;
                                }
                                else
                                {
                                    // insert the open hit starting at the desired offset.
                                    lineText = lineText.Substring(0, transMargin) + "<Hit>" + lineText.Substring(transMargin);
                                }
                                // All, we did was inject an opening tag in a "poition" that makes 
                                // sense - we need to make sure a closing one is sent followring the 
                                // opening one.
                                int endHit = lineText.IndexOf("</Hit>", 0);
                                // If the reopened hit does not close on this line either, it is
                                // closed at the end, and keepHits stays set for the next line.
                                if (endHit != -1)
                                {
                                    // Everything is good, there is a </Hit> - no more action 
                                    // is needed.
                                    keepHits = false;
                                }
                                else
                                {
                                    // we need to close the tag we just opened
                                    lineText += "</Hit>";
                                }
                            }
                        }
                        // now we need to check the "line" string for the presence of
                        // a new opening hit - we will need to ensure the hit closes at a 
                        // later point.
                        if (!keepHits)
                        {
                            // make sure we have an open tag
                            int OpenOffset = lineText.LastIndexOf("<Hit>");
                            // A <Hit> left open at the line end is closed here and reopened on the
                            // next line, so each Line element is well formed. With margin 0, "x
                            // <Hit>ab" followed by "cd</Hit> y" become "x <Hit>ab</Hit>" and
                            // "<Hit>cd</Hit> y".
                            if (OpenOffset != -1)
                            {
                                // Ok, we found an open hit - now see if there is a matching
                                // close hit tag.
                                int closeOffset = lineText.IndexOf("</Hit>", OpenOffset);
                                if (closeOffset == -1)
                                {
                                    // if not, we need to add one.
                                    lineText += "</Hit>";
                                    // we will also raise a flag so the next line will not
                                    // hit this code segement.
                                    keepHits = true;
                                }
                            }
                        }

                        // if the content is already encoded, WriteRaw will just write it out to the stream anyway
                        // this is a minor precaution
                        try
                        {
                            xmlTextWriter.WriteRaw(lineText);
                        }
                        catch (XmlException)
                        {
                            xmlTextWriter.WriteString(lineText);
                        }

                        // end of excerpt xml generation speciffic code
                    }

                    if(includeNotes == NoteInclude.IncludeNotes)
                    {
					AddNotesToLine(current_AbsoluteLine,xmlTextWriter, numberOfNotes);
                    }

					// done with the line
					xmlTextWriter.WriteEndElement();
					current_Line++;
					current_AbsoluteLine++;
				}
			}

			// This is the number of Line elements written. AddPagesToBody adds it to its running
			// absolute line.
			return current_AbsoluteLine-absoluteLine;
		}

		protected void AddLinkToLine(int absoluteLineNumber)
		{
			if(m_LinkTracker==null)
			{
				m_LinkTracker = new LinkTracker();
			}
			m_LinkTracker.AddLink(absoluteLineNumber);
		}

		protected void SortLinks()
		{
			if(m_LinkTracker != null)
			{
				m_LinkTracker.SortLinks();
			}
		}

		/// <summary>
		/// AddNotesToLine
		/// </summary>
		protected void AddNotesToLine(int absoluteLineNumber, XmlTextWriter xmlTextWriter, int numberOfNotes)
		{
			// m_Note, m_NoteAbsLine and m_CurrentNote must already describe the next unwritten
			// note. Notes are consumed strictly in order, so lines must arrive in ascending
			// absolute order. A note whose line is never written holds back every later note.
			if(numberOfNotes > 0)
			{
				CultureInfo invariantCulture = CultureFormatProvider.Instance().Culture;
                if (m_NoteTracker == null)
                {
                    m_NoteTracker = new NoteTracker();
                }
				// Several notes on one line are all written as elements, but the tracker records
				// the line once per call, with the first note's id.
				bool first = true;
				bool nextNote = false;
				do
				{
					nextNote = false;
					if(absoluteLineNumber == m_NoteAbsLine)
					{
						if(first)
						{
							m_NoteTracker.AddNoteData(m_NoteAbsLine, m_Note.Id);
							first = false;
						}

						xmlTextWriter.WriteStartElement("Note");
						xmlTextWriter.WriteAttributeString("noteid", m_Note.Id);
						xmlTextWriter.WriteAttributeString("type", m_Note.Type.ToString(invariantCulture));
						xmlTextWriter.WriteEndElement();
							
						m_CurrentNote++;
						// GetNote is called with indices up to numberOfNotes inclusive. Once they
						// run out, -1 stops any later line from matching.
						if(m_CurrentNote<=numberOfNotes)
						{
							m_Note = m_NoteCollection.GetNote(m_CurrentNote, m_CaseInfo );
							m_NoteAbsLine = m_Note.AbsoluteLine;
							nextNote = true;
						}
						else
						{
							m_NoteAbsLine = -1;
						}
					}
				}while(nextNote);
			}
		}


		/// <summary>
		/// Container class for zoom hits 
		/// </summary>
		protected class ZoomHits
		{
			/// <summary>
			/// -1 means the hit reaches the line boundary on that side. -1 on both sides means the
			/// whole line lies inside the hit.
			/// </summary>
			public int StartCharacterOffset = -1;
			public int EndCharacterOffset = -1;
		}

        /// <summary>
        /// Container class for links
        /// </summary>
        protected class Links
        {
            /// <summary>
            /// Offsets follow the same -1 convention as ZoomHits. The three texts are
            /// attribute-encoded when the Link tag is built.
            /// </summary>
            public int StartCharacterOffset = -1;
            public int EndCharacterOffset = -1;

            public string Action = string.Empty;
            public string Tooltip = string.Empty;
            public string Name = string.Empty;
        }
    }
}
