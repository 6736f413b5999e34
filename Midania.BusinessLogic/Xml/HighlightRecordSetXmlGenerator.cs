/*
 * Writes record-set field text as XML with search hits marked. For each field, the field searcher
 * builds a search string from the query given at construction. The highlighter then marks matches
 * of that string in the field's text, and the result is written as raw markup. The highlighter is
 * created on first use as an HTML highlighter unless a subclass overrides the property.
 */
using System.Xml;
using System.Collections.Specialized;
using SLTMain;
using BELDEVIK;
using Midania.BusinessLogic;

namespace Midania.Xml
{
	public class HighlightRecordSetXmlGenerator : RecordSetXmlGenerator
	{
		private IDBFieldSearcher m_FieldSearcher;
		/// <summary>
		/// Stays null until the TextHighlighter getter first runs, then is reused for every later
		/// field.
		/// </summary>
		private TextHighlighter m_Highlighter;

		// --------------------------------------------------------------------------------
		// Constructors and Destructors
		// --------------------------------------------------------------------------------

		public HighlightRecordSetXmlGenerator(
			CaseInformation caseInfo, 
			IDataSource dataSource,
			StringCollection fields,
			DefaultQuery query) : base(caseInfo, dataSource, fields)
		{
			m_FieldSearcher = new DBFieldSearcherClass();
			m_FieldSearcher.Query = query;
		}


		// --------------------------------------------------------------------------------
		// Overriden methods
		// --------------------------------------------------------------------------------

		protected virtual TextHighlighter TextHighlighter
		{
			get
			{
				if (m_Highlighter == null)
				{
					m_Highlighter = new HtmlHighlighter();
				}
				return m_Highlighter;
			}
		}

		protected virtual string HighlightSearchString(string field, string theText, out int hitCount)
		{
			string searchString = m_FieldSearcher.GetExcerptSearchString(field);
			return this.TextHighlighter.HighlightSearchString(searchString, theText, out hitCount);
		}

		protected override void WriteString(XmlTextWriter xmlTextWriter, string fieldName, string theText)
		{
			int hitCount = 0;
			string newText = HighlightSearchString(fieldName, theText, out hitCount);
			// Written raw, so the markup the highlighter adds is not escaped; the hit count is not
			// used here.
			xmlTextWriter.WriteRaw(newText);
		}
	}
}
