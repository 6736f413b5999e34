namespace Midania.BusinessLogic
{
	//
	//	DocumentRepositoryQueryParameters
	//		The query of a document repository: the quick search text of QueryParameters,
	//		narrowed by an issue filter (IssuesField EQ IssuesValue) and a date range
	//		(DateFromField >= DateFromValue, DateToField <= DateToValue). A filter whose
	//		field or value is empty is left out.
	//
	public class DocumentRepositoryQueryParameters : QueryParameters
	{
		/// <summary>
		/// Every filter field starts null; set both the field and the value of a filter for it to
		/// apply.
		/// </summary>
		public DocumentRepositoryQueryParameters ()
		{
		}

		#region Public Vars.

		public string						IssuesField;
		public string						IssuesValue;
		public string						DateFromField;
		public string						DateFromValue;
		public string						DateToField;
		public string						DateToValue;

		#endregion
	}
}
