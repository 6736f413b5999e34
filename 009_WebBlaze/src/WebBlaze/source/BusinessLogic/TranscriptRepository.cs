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
			SLTMain.TranscriptRepository transRepository = transcripts.get_NamedItem(m_TranscriptRepositoryId);
			return transRepository;
		}

		private void SetupSwRemote(SLTMain.TranscriptRepository tranRepository)
		{
		}

		private bool GetXml(string queryString, SLTMain.SearchSettings srchSettings)
		{
			bool returnValue = true;
			return returnValue;
		}

		// Add transcript result to the result set
		private void AddTranscriptToSearchResults(XmlDocument doc, XmlNode searchResults, XmlNode transcriptNode, string queryString)
		{
			XmlElement excerptNode = null;
			XmlElement lineNode = null;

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
							try
							{
								lineNode.InnerXml = theLine;
							}
							catch( XmlException )
							{
								lineNode.InnerText = theLine;
							}
							excerptNode.AppendChild(lineNode);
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
					bQueryResult = true;

				}
			}

			return ( bQueryResult );
		}
	}
}
