/*
 * Wraps a database in a saved review set. The constructor looks the set up by guid, and Initialize
 * copies its name, table, form, filter and sort into m_ReviewSetInfo and into the base TableName
 * and FormName. Both Query overloads merge that filter and sort into the caller's parameters and
 * then pass the call to the base query.
 */
using SLTMain;
using BELDEVIK;
using Midania.Text;
using SLTDATAUTIL;
using VELRONOR;
using System.Xml;
using Midania.BusinessLogic;

namespace Midania.BusinessLogic
{
	public class CoreReviewSet : CoreDatabase
	{
		#region variables
		/// <summary>
		/// Filled once by Initialize; the Id property, the query merge and the two helpers all read
		/// from it.
		/// </summary>
		private ReviewSetInfo	m_ReviewSetInfo;
		#endregion //variables

		#region constructor
		public CoreReviewSet(CaseInformation caseInfo, string guid) : base(caseInfo,false)
		{
			// The manager is looked up with the TableName left by the base constructor, because
			// Initialize replaces TableName only afterwards.
			IReviewSetManager rsm = GetReviewSetManager(this.TableName);

			IReviewSet rs = rsm.GetReviewSet(guid);
			string where = rs.SortClause;
			where = rs.WhereClause;
			string formName = rs.FormName;
			string tableName = rs.TableName;
			string rsname = rs.ReviewSetName;
			Initialize(rs);
		}

		#endregion //constructor
	
		#region methods
		private void Initialize(IReviewSet reviewSet)
		{
			m_ReviewSetInfo.guid	= reviewSet.ReviewSetID;
			m_ReviewSetInfo.name	= reviewSet.ReviewSetName;
			m_ReviewSetInfo.table	= reviewSet.TableName;
			m_ReviewSetInfo.form	= reviewSet.FormName;
			m_ReviewSetInfo.where	= reviewSet.WhereClause;
			m_ReviewSetInfo.sort	= reviewSet.SortClause;
				
			TableName				= reviewSet.TableName;
			FormName				= reviewSet.FormName;
		}
		#endregion //methods
	
		#region properties
		public override string Id
		{
			get{return m_ReviewSetInfo.guid;}
		}
		#endregion //properties
	
		#region operations
		public override bool Query(QueryParameters qParams)
		{
			UpdateQueryParameters(ref qParams);
			return base.Query(qParams);
		}

		public override bool Query(CaseInformation caseInfo, SearchResultManager searchResultManager, QueryParameters qParams, System.Xml.XmlTextWriter xmlTextWriter, Midania.Session.SessionInfo session)
		{
			UpdateQueryParameters(ref qParams);
			return base.Query(caseInfo, searchResultManager, qParams, xmlTextWriter, session);
		}

		/// <summary>
		/// A review-set filter Status='Open' and caller AnyText x give "(Status='Open') AND (x)".
		/// With empty AnyText it gives "(Status='Open')". With an empty review-set filter AnyText
		/// is left as it is.
		/// </summary>
		private void UpdateQueryParameters(ref QueryParameters qParams)
		{
			if (m_ReviewSetInfo.where.Length > 0)
			{
				string cWhere = "(" + m_ReviewSetInfo.where + ")";
				if (qParams.AnyText.Length > 0)
					cWhere += " AND (" + qParams.AnyText + ")";
				qParams.AnyText = cWhere;
			} 
			// A review-set sort Date and caller sort Name give "Date Name", with the review set's
			// keys first. SortOrder changes only when the review set has its own sort.
			if (m_ReviewSetInfo.sort.Length > 0)
			{
				string	cSort = m_ReviewSetInfo.sort;
				if (qParams.SortClause.Length > 0)
					cSort += " " + qParams.SortClause;
				qParams.SortClause = cSort;
				qParams.SortOrder = QueryParameters.DataSourceSortOrder.sortInSortClause;
			}
		}
		#endregion //operations
	
		#region helpers
		/// <summary>
		/// Returns the filter wrapped as " &lt;&lt;Filter: ...&gt;&gt;", or an empty string when
		/// the review set has no where clause.
		/// </summary>
		public string GetTitleBarAddition()
		{
			string addition = string.Empty;
			if (m_ReviewSetInfo.where.Length > 0)
				addition = " <<Filter: " + m_ReviewSetInfo.where + ">>"; 
			return addition;
		}

		public string GetReviewSetFilter()
		{
			string addition = string.Empty;
			if (m_ReviewSetInfo.where.Length > 0)
				addition = m_ReviewSetInfo.where; 
			return addition;
		}
		#endregion //helpers
	}
}
