using System.Runtime.InteropServices;

namespace Midania.BusinessLogic
{
	public class QueryParameters
	{
		#region Constructor

		public QueryParameters ()
		{
			AnyText = string.Empty;
			SortField = string.Empty;
			SortOrder = DataSourceSortOrder.sortAscending;
			// SortClause is built once here from SortField and SortOrder. Changing those fields
			// later leaves it stale, and ConstructSort needs both set before it runs.
			SortClause = ConstructSort();
			eHotFact = SLTMain.SearchHotFactsEnum.HotFactNoFilter;
		}

		public QueryParameters (string queryString)
		{
			AnyText = queryString;
			SortField = string.Empty;
			SortOrder = DataSourceSortOrder.sortAscending;
			SortClause = ConstructSort();
			eHotFact = SLTMain.SearchHotFactsEnum.HotFactNoFilter;
		}

		public QueryParameters (string sortField, DataSourceSortOrder sortOrder)
		{
			AnyText = string.Empty;
			SortField = sortField;
			SortOrder = sortOrder;
			SortClause = ConstructSort();
			eHotFact = SLTMain.SearchHotFactsEnum.HotFactNoFilter;
		}

		public QueryParameters (string queryString, string sortField, DataSourceSortOrder sortOrder)
		{
			AnyText = queryString;
			SortField = sortField;
			SortOrder = sortOrder;
			SortClause = ConstructSort();
			eHotFact = SLTMain.SearchHotFactsEnum.HotFactNoFilter;
		}

		private string ConstructSort()
		{
			string sort = string.Empty;
			if (SortField.Length > 0)
			{
				// Every order other than sortAscending, including the exploded ones and
				// sortInSortClause, gives "=D". For example, SortField "Name" with sortDescending
				// gives "Name=D". An empty SortField gives an empty clause.
				string desc = (SortOrder == DataSourceSortOrder.sortAscending ? "=A" : "=D");
				sort = SortField + desc;
			}
			return sort;
		}
		#endregion

      #region DataSourceSortOrder enum declaration
      
		public enum DataSourceSortOrder
		{
			sortAscending,
			sortDescending,
			sortExplodedAscending,
			sortExplodedDescending,
			sortInSortClause,
		};

		#endregion

		#region QueryParameters properties

		//
		// This is where we declare properties for the DataSource class. 
		//

		public static implicit operator QueryParameters (string queryString)
		{
			return new QueryParameters(queryString);
		}
		#endregion

		#region Public Vars.

		// This is an example of how to declare some properties for the class.
		// In applications with queries that just take strings you would just
		// declare a convenience operator (like we've done here) that takes a
		// string and returns a QueryParameters object.
		public string						AnyText;
		public string						SortField;
		public DataSourceSortOrder		SortOrder;
		public string						SortClause;
		public SLTMain.SearchHotFactsEnum eHotFact;
		#endregion
	}
}
