/*
 * Lets different searchable sources share one query path. ValidQuery tests the parameters, Query
 * writes the results to the supplied XmlTextWriter, and GetQueryableType reports which
 * QueryableType kind the source is.
 */
using System.Xml;

using SLTMain;
using Midania.Session;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for IQueryable.
	/// </summary>
	public interface IQueryable
	{
		QueryableType GetQueryableType();
		bool Query(CaseInformation caseInfo, SearchResultManager searchResultManager, QueryParameters qParams, XmlTextWriter xmlTextWriter, SessionInfo session);
		bool ValidQuery(QueryParameters qParams);
	}

	public enum QueryableType
	{
		enCoreDB,
		enTranscript,
		enTranscriptNote,
		enOcrBase,
		enOcrBaseNote,
		enDocumentCollection,

		enEdocs																							//	Extracted edoc (Attached)
	}
}
