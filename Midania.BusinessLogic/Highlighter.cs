/*
 * Marks search hits in text for display. The quick search is translated into the excerpter's
 * syntax, the excerpter wraps each hit in begin and end tags, and the hits are counted from the
 * begin tags. When nothing is highlighted the text is only encoded. The excerpter, translator and
 * encoder are created on first use and then reused. Subclasses set the encoding and tags for XML
 * or HTML output.
 */
using System;
using System.Web;
using SLTSearch;
using BELDEVIK;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for Highlighter.
	/// </summary>

	public class TextHighlighter
	{
		public TextHighlighter()
		{}

		public string HighlightSearchString( string queryString, string theText, out int hitCount )
		{		
			string theHighlightedText = string.Empty;
			hitCount = 0;

			// An empty query or text skips highlighting. Any exception while translating or
			// highlighting is swallowed, and the text falls through to plain encoding.
			if( queryString.Length != 0 && theText.Length != 0 )
			{
				try
				{
					if( m_Excerpter == null )
					{
						m_Excerpter = new ExcerpterClass();
						// The encoding is copied into the excerpter only when it is created, so
						// later changes to Encoding do not reach it.
						m_Excerpter.ExcerptEncoding = Encoding;
					}

					if( m_Excerpter != null )
					{
						if( m_SearchTranslator == null )
						{
							m_SearchTranslator = new TextDocQuickSearchTranslatorClass();
						}

						string searchString = this.m_SearchTranslator.TranslateQuickSearch( queryString );

						
						theHighlightedText = m_Excerpter.HighlightStr( theText, searchString, BeginTag, EndTag );

						// count hits
						int beginIndex = 0;
						// Each match moves one character forward so the next search starts past
						// that tag. Example: with begin tag <Hit>, the text a <Hit>x</Hit> b
						// <Hit>y</Hit> gives hitCount 2.
						do
						{
							// search for marker
							beginIndex = theHighlightedText.IndexOf( m_BeginTag, beginIndex );
							if( beginIndex != -1 )
							{
								// advance and count
								beginIndex ++;
								hitCount ++;
							}
						}
						while( beginIndex != -1 );
					}
				}
				catch( Exception )
				{}
			}

			// An empty result covers empty input, a swallowed error or an empty highlight; the
			// text is then encoded with the same encoding and no tags.
			if( theHighlightedText.Length == 0 )
			{
				if( m_Encoder == null )
				{
					m_Encoder = new TextEncoderClass();
				}

				theHighlightedText = m_Encoder.EncodeString( theText, Encoding );
			}

			return theHighlightedText;
		}
		protected EncodingEnum Encoding
		{
			get
			{
				return m_Encoding;
			}
			set
			{
				m_Encoding = value;
			}
		}

		protected string BeginTag
		{
			get
			{
				return m_BeginTag;
			}
			set
			{
				m_BeginTag = value;
			}
		}

		protected string EndTag
		{
			get
			{
				return m_EndTag;
			}
			set
			{
				m_EndTag = value;
			}
		}

		private ITextEncoder m_Encoder = null;
		private IExcerpter m_Excerpter = null;
		private ITextDocQuickSearchTranslator m_SearchTranslator = null;
		private string m_BeginTag = string.Empty;
		private string m_EndTag = string.Empty;
		private EncodingEnum m_Encoding;

	}

	/// <summary>
	/// Hits are wrapped in Hit elements; the static methods return fixed labels for a missing date
	/// or issue.
	/// </summary>
	public class XmlHighlighter : TextHighlighter
	{
		public XmlHighlighter()
		{
			Encoding = EncodingEnum.enXML;
			BeginTag = "<Hit>";
			EndTag = "</Hit>";
		}

        public static string GetNoDateString()
        {
            return "No Date";
        }

        public static string GetNoIssueString()
        {
            return "No Issue";
        }
	}

	public class HtmlHighlighter : TextHighlighter
	{
		public HtmlHighlighter()
		{
			Encoding = EncodingEnum.enXML;
			// The font tags are HTML-encoded before use, so they enter the output as escaped text
			// around each hit.
			BeginTag = HttpUtility.HtmlEncode( "<FONT color=\"#0000ff\">" );
			EndTag = HttpUtility.HtmlEncode( "</FONT>" );			
		}
	}
}
