using System;
using System.Xml;
using System.Web;
using SLTMain;
using SLTSearch;
using TalsaZa;
using Midania.Session;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for TranscriptRepository.
	/// </summary>
	public class TranscriptRepository : BusinessLogicBase
	{
		private  XmlDocument m_XmlDocument;
		private TextHighlighter m_Highlighter = null;
		private string           m_TranscriptRepositoryId = string.Empty;
		private string           m_Collection = string.Empty;
		private string           m_Description = string.Empty;
		private string           m_CaseName = string.Empty;
		private string           m_IxCatalog = string.Empty;
		private string           m_IxSwSearch = string.Empty;
		
		public TranscriptRepository(string transcriptRepositoryId)
		{
			m_TranscriptRepositoryId = transcriptRepositoryId;
		}

		// Get the Transcript Repository for our id from the case
		private SLTMain.TranscriptRepository GetTranscriptRepository(CaseInformation caseInfo)
		{
			TranscriptRepositoryCollection transcripts = caseInfo.TranscriptRepositoryCollection();
			return transcripts.get_NamedItem(m_TranscriptRepositoryId);
		}

		// The repository is the folder the Data Source of its UDL names (relative to the UDL's folder); its
		// Transcripts.xml lists its transcripts (TRANSCRIPT elements with their FILE and what a search answers).
		private void SetupSwRemote(SLTMain.TranscriptRepository tranRepository)
		{
			string udl = tranRepository.UDL;
			foreach (string line in System.IO.File.ReadAllLines(udl))
			{
				// Every Data Source line overwrites m_Collection, so the last one wins. With none,
				// m_Collection keeps its earlier value.
				Match dataSource = Regex.Match(line, @"(^|;)\s*Data Source\s*=([^;]*)", RegexOptions.IgnoreCase);
				if (dataSource.Success)
				{
					// With no backslash in the UDL path, the folder is relative to the current
					// directory. An absolute Data Source replaces the UDL folder entirely, as
					// Path.Combine does.
					m_Collection = System.IO.Path.Combine(udl.Substring(0, udl.LastIndexOf('\\') + 1), dataSource.Groups[2].Value.Trim());
				}
			}
		}

		// Answers the search as the remote repository does: MIDANIA_REMOTE_TRANSCRIPT_SEARCH with a TRANSCRIPT per
		// transcript with hits and an EXCERPT (PAGE, LINE, ID, the lines) per hit.
		private bool GetXml(string queryString, SLTMain.SearchSettings srchSettings)
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			XmlDocument catalog = new XmlDocument();
			catalog.Load(System.IO.Path.Combine(m_Collection, "Transcripts.xml"));
			m_XmlDocument = CreateDocument();
			XmlElement answer = CreateElement(m_XmlDocument, "MIDANIA_REMOTE_TRANSCRIPT_SEARCH");
			m_XmlDocument.AppendChild(answer);
			// The same translated phrase is searched in every transcript.
			string phrase = new BELDEVIK.TextDocQuickSearchTranslatorClass().TranslateQuickSearch(queryString);

			foreach (XmlElement transcript in catalog.DocumentElement.SelectNodes("TRANSCRIPT"))
			{
				// a form feed starts a page on its line; the text searched leaves it out, as QuickSearch does
				string[] lines = System.IO.File.ReadAllText(System.IO.Path.Combine(m_Collection, transcript.GetAttribute("FILE"))).Replace("\r", string.Empty).Split('\n');
				IExcerpter finder = new ExcerpterClass();
				finder.SearchString = phrase;
				// Dropping form feeds removes no newlines, so the excerpter's line numbers still
				// index lines.
				finder.SetTextString(string.Join("\n", lines).Replace("\f", string.Empty));
				finder.SetSearchStartPosition(0, 0);

				// A shallow import copies the TRANSCRIPT attributes but not its children. The only
				// children are therefore EXCERPTs, and HasChildNodes means the transcript had
				// hits.
				XmlElement found = m_XmlDocument.ImportNode(transcript, false) as XmlElement;
				int lastLine = -1;
				for (SearchHit hit = finder.GetNextHit(); hit != null; hit = finder.GetNextHit())
				{
					int first = hit.StartPosition.AbsoluteLineNum;
					// A hit that starts on a line already in the previous excerpt is skipped, so
					// excerpts never overlap.
					if (first <= lastLine)
					{
						continue;
					}
					lastLine = hit.EndPosition.AbsoluteLineNum;
					int page = 1;
					int pageStart = 0;
					for (int i = 1; i <= first; i++)
					{
						if (lines[i].StartsWith("\f"))
						{
							page++;
							pageStart = i;
						}
					}
					XmlElement excerpt = CreateElement(m_XmlDocument, "EXCERPT");
					// IDs are 1-based and count the hits kept in this transcript.
					AddAttribute(m_XmlDocument, excerpt, "ID", (found.ChildNodes.Count + 1).ToString(culture));
					AddAttribute(m_XmlDocument, excerpt, "PAGE", page.ToString(culture));
					// the line number in the line's margin, as the viewer reads it; counted on the page for a line without one
					Match margin = Regex.Match(lines[first], @"^\s*(\d+)\s");
					AddAttribute(m_XmlDocument, excerpt, "LINE", margin.Success ? margin.Groups[1].Value : (first - pageStart).ToString(culture));
					// Joined with CRLF because AddTranscriptToSearchResults splits on it.
					excerpt.InnerText = string.Join("\r\n", lines, first, lastLine - first + 1);
					found.AppendChild(excerpt);
				}
				if (found.HasChildNodes)
				{
					answer.AppendChild(found);
				}
			}
			return true;
		}

		// Add transcript result to the result set
		private void AddTranscriptToSearchResults(XmlDocument doc, XmlNode searchResults, XmlNode transcriptNode, string queryString)
		{
			XmlElement excerptNode = null;
			XmlElement lineNode = null;

			// Each of these attributes must be on the transcript's element; a missing one throws.
			// The title reads "DEPONENT, VolVOLUME DATE".
			string title = transcriptNode.Attributes["DEPONENT"].Value;
			title = title + ", Vol" + transcriptNode.Attributes["VOLUME"].Value;
			title = title + " " + transcriptNode.Attributes["DATE"].Value;

			// put the depo info in the sort element
			XmlElement sort = CreateElement(doc,"Sort");
			AddAttribute(doc, sort, "value", title);
			searchResults.AppendChild(sort);

			XmlElement documentNode = CreateElement(doc, "Transcript");
			AddAttribute(doc, documentNode, "id", transcriptNode.Attributes["ID"].Value);
			AddAttribute(doc, documentNode, "title", title);
			AddAttribute(doc, documentNode, "collectionId", transcriptNode.Attributes["COLLECTIONID"].Value);
			AddAttribute(doc, documentNode, "recordId", transcriptNode.Attributes["RECORDID"].Value);
			AddAttribute(doc, documentNode, "exhibits", transcriptNode.Attributes["EXHIBITS"].Value);
			sort.AppendChild(documentNode);

			XmlNodeList excerpts = transcriptNode.SelectNodes("EXCERPT");
			if( excerpts != null && excerpts.Count > 0 )
			{
				CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;

				int count = excerpts.Count;
				for( int excerptIndex = 0; excerptIndex < count; excerptIndex++ )
				{
					// get the line and page
					int   line = Convert.ToInt32( excerpts.Item(excerptIndex).Attributes["LINE"].Value, cultureInfo );
					int   page = Convert.ToInt32( excerpts.Item(excerptIndex).Attributes["PAGE"].Value, cultureInfo );
					
					// create our excerpt node to add our text onto
					excerptNode = CreateElement(doc, "Excerpt");
					AddAttribute(doc, excerptNode, "page", page.ToString(cultureInfo));
					AddAttribute(doc, excerptNode, "line", line.ToString(cultureInfo));
					AddAttribute(doc, excerptNode, "id", excerpts.Item(excerptIndex).Attributes["ID"].Value);

					// get the text node from the collection and break it down into lines
					string text = excerpts.Item(excerptIndex).InnerText;
					if( text != null && text.Length > 0 )
					{
						// highlight our text before splitting into individual lines so that we
						// don't get text cut in half from not searching the string all together
						text = this.HighlightSearchString(queryString, text);

						// split on newline so that we can break down into individual lines
						string[] lineArray = System.Text.RegularExpressions.Regex.Split(text, "\r\n");
						foreach( string theLine in lineArray )
						{
							// add the individual line to our excerpt node for our depo search results
							// get the current line node we are going to add our text to
							lineNode = CreateElement(doc,"Line");
							AddAttribute(doc,lineNode,"line", Convert.ToString(line, cultureInfo));
							// Parsed as markup so highlight tags become elements. A line that is
							// not a well-formed fragment, such as a bare "&" or a tag split across
							// lines, goes in as plain text and loses its highlighting.
							try
							{
								lineNode.InnerXml = theLine;
							}
							catch( XmlException )
							{
								lineNode.InnerText = theLine;
							}
							excerptNode.AppendChild(lineNode);
							// Lines are numbered consecutively from the excerpt's LINE.
							line++; // increment our line so the rest of our excerpts have correct line numbering
						}
					}
					documentNode.AppendChild(excerptNode);
				}// end of 1 transcript's search results
			}

		}

		/// <summary>
		///  Highlight the Search Results returned from the OIX.
		/// </summary>
		/// <param name="queryString">The query string to highlight.</param>
		/// <param name="theText">The text to be highlighted.</param>
		protected string HighlightSearchString(string queryString, string theText)
		{
			// The highlighter is created once and reused for every excerpt this object handles.
			if( null == m_Highlighter )
			{
				m_Highlighter = new Midania.BusinessLogic.XmlHighlighter();
			}

			int hitCount = 0;
			return m_Highlighter.HighlightSearchString(queryString, theText, out hitCount);
		}

		/// <summary>
		///  Query the remote transcript repository and add the transcript results to the document.
		/// </summary>
		/// <param name="caseInfo">The case information for this call</param>
		/// <param name="qParams">The query parameters</param>
		/// <param name="rootDocument">The document the results are added to</param>
		/// <returns>true if there are search results</returns>
		public bool Query( CaseInformation caseInfo, QueryParameters qParams, XmlDocument rootDocument)
		{
			bool bQueryResult = false;  // the result of our query whether we have a search result or not
			SLTMain.TranscriptRepository tranRepository = this.GetTranscriptRepository(caseInfo);
			SetupSwRemote(tranRepository);

			XmlNode trToAttachTo = null;
			string transcriptXPath = "//*/TranscriptRepository";
			XmlNodeList transcriptList = rootDocument.SelectNodes(transcriptXPath);
			if( transcriptList != null && transcriptList.Count > 0 )
			{
				trToAttachTo = transcriptList.Item(0);
			}

			if( trToAttachTo == null )
			{
				trToAttachTo = CreateElement(rootDocument, "TranscriptRepository");
				// Requires rootDocument to already have a document element.
				rootDocument.DocumentElement.AppendChild(trToAttachTo);
			}

			// The main Query
			if( this.GetXml( qParams.AnyText, caseInfo.SearchSettings() ) && m_XmlDocument != null )
			{
				// Get the result of the query and parse out the data for the xml document we are building
				transcriptXPath = "MIDANIA_REMOTE_TRANSCRIPT_SEARCH/TRANSCRIPT";
				XmlNodeList transcriptNodes = m_XmlDocument.SelectNodes(transcriptXPath);
				if( transcriptNodes != null && transcriptNodes.Count > 0 )
				{
					int tranCount = transcriptNodes.Count;

					// parse out sort information for transcript search results
					for( int transcriptIndex = 0; transcriptIndex < tranCount; transcriptIndex++ )
					{
						AddTranscriptToSearchResults( rootDocument,
													  trToAttachTo,
													  transcriptNodes.Item(transcriptIndex),
													  qParams.AnyText );
					}
					// True only when at least one transcript had a hit.
					bQueryResult = true;

				}
			}

			return ( bQueryResult );
		}
	}
}
