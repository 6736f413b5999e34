/*
 * Writes search hits as XML through an XmlTextWriter: a start element, then elements for the
 * current hit, then an end element. WriteSearchResultsCurrentElement takes excerptCount by ref, so
 * the running count carries across calls. LastSortValue and GetCurrentSortValue expose the sort
 * key.
 */
using System.Xml;

using Midania.Session;

using SLTMain;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for ISearchResultsWriter.
	/// </summary>
	public interface ISearchResultsWriter
	{
		//Methods
		bool MoreExcerpts();
		void	PrepareSearchResults();
		string GetCurrentSortValue();
		string LastSortValue{get; set;}

		void WriteSearchResultsStartElement(SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter, string sortColumn);
		void WriteSearchResultsEndElement(XmlTextWriter xmlTextWriter);
		void WriteSearchResultsCurrentElement(SearchResultManager searchResultManager, XmlTextWriter xmlTextWriter, QueryParameters qParams, ref int excerptCount);

		bool IsValidHit(QueryParameters qParams);
		string GetSearchResultsSortField(CaseInformation caseInfo);

		SearchResultsWriterSortType SearchResultsWriterSortType{get; set;}
		object GetCurrentSearchResultsSortItem();
	}
}
