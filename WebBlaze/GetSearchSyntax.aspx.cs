/*
 * Builds the search-choice menu for one grid cell when the client posts back. Page_Load reads the
 * data source name, column, row and any selected text from the posted text boxes, moves the typed
 * record set to that row to read the formatted value, and passes the value to one of four
 * generators chosen by field type. Each generator returns anchor HTML whose links call the
 * client's SearchGrid with a query escaped by encodeString. When the data source's current query
 * has AnyText, each generator also adds "Subset" links that AND that query with the new one. The
 * HTML is returned in listOfMenu, and Success tells the client whether a menu was built.
 */
namespace Midania.Web.UI
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Globalization;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Text;

	using Midania.BusinessLogic;
	using IDataSource = Midania.BusinessLogic.IDataSource;

	/// <summary>
	/// Summary description for GetSearchSyntax.
	/// </summary>
	public class GetSearchSyntax : PageBase
	{
		/// <summary>
		/// Text boxes the client fills before posting back. rowId, columnName, dsType, cellId and
		/// selectedText carry the request in. listOfMenu and Success carry the result out.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox rowId;
		protected System.Web.UI.WebControls.TextBox columnName;
		protected System.Web.UI.WebControls.TextBox listOfMenu;
		protected System.Web.UI.WebControls.TextBox dsType;
		protected System.Web.UI.WebControls.TextBox cellId;
		protected System.Web.UI.WebControls.TextBox Success;
		protected System.Web.UI.WebControls.TextBox topPosition;
		protected System.Web.UI.WebControls.TextBox leftPosition;
		protected System.Web.UI.WebControls.TextBox selectedText;
		/// <summary>
		/// Case information read from session in Page_Load before any generator runs, because each
		/// FieldValueFormatInfo is built from it.
		/// </summary>
		private SLTMain.CaseInformation m_caseInfo;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Reset on every request, so a non-typed data source, an empty value or a caught
				// error leaves "0". Only a built menu sets it to "1".
				Success.Text = "0";

				// Get the caseid from the session state (page base sets this)...
				m_caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;

				string dsName = dsType.Text;
				string fieldName = columnName.Text;
				string rowText = rowId.Text;
				string cellText = "row" + rowText + "cell" + cellId.Text;

				// The menu is built only on postback. A first request just renders the form with
				// Success at "0".
				if(IsPostBack)
				{
					CultureInfo culture = CultureFormatProvider.Instance().Culture;
					// Row text that is not an integer throws here and is reported by the general
					// catch below.
					int rowIndex = System.Convert.ToInt32(rowText, culture);

					IDataSource ds = GetDataSourceFromMap(dsName);
					// Any other kind of data source, including a null returned from the map, fails
					// this test, so no menu is built.
					if (ds is TypedRecordSetDataSource)
					{
						TypedRecordSetDataSource trsds = ds as TypedRecordSetDataSource;
						QueryParameters queryParams = trsds.CurrentQuery;
						VELRONOR.FieldTypeEnum fieldType = trsds.GetFieldType(fieldName);

						FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(m_caseInfo);

						// The record set's cursor is shared state. Its position is saved, the
						// cursor is moved to the requested row to read the value, and it is moved
						// back once the menu is built.
						int currentPosition = trsds.Position();
						trsds.Move(rowIndex);
						
						string fieldValue = trsds.GetFieldValue(fieldName, formatInfo);

						// An empty formatted value produces no menu and leaves Success at "0".
						if (fieldValue.Length != 0)
						{
							string searchMenu = string.Empty;
							// Dates and multi-entry values each get their own generator.
							// Fixed-length text and Int32 values go to the text generator, which
							// can shorten the value. Every other type is quoted as it stands.
							if(fieldType == VELRONOR.FieldTypeEnum.SEFT_Date)
							{
								searchMenu = GenerateDateMenu(fieldName, fieldValue, formatInfo, queryParams);
							}
							else if( fieldType == VELRONOR.FieldTypeEnum.SEFT_MultiEntry )
							{
								searchMenu = GenerateMultiEntryMenu(fieldName, fieldValue, formatInfo, queryParams);
							}
							else if((fieldType == VELRONOR.FieldTypeEnum.SEFT_FixedLengthText) ||
									(fieldType == VELRONOR.FieldTypeEnum.SEFT_Int32))
							{
								searchMenu = GenerateTextMenu(fieldName, fieldValue, formatInfo, queryParams);
							}
							else
							{
								searchMenu = GenerateGenericMenu(fieldName, fieldValue, formatInfo, queryParams);
							}
							listOfMenu.Text = searchMenu;

							//Now move back to the correct location for this cell
							trsds.Move(currentPosition);
							Success.Text = "1";
						}
					}
				}
			}
			catch(System.Threading.ThreadAbortException) {}
			catch(System.Exception ex)
			{
				// Catches any failure except a thread abort, such as a bad row number or a parse
				// error in a generator, and sends it to the client as an error response.
				Error error = new Error(ex);
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
		}

		/// <summary>
		/// Offers three date searches: the exact day, the month and year, and the year alone. Each
		/// one may also have a subset version. Subset links take ids menu0 to menu2, and the plain
		/// links always take menu3 to menu5.
		/// </summary>
		private string GenerateDateMenu(string fieldName, string fieldValue, FieldValueFormatInfo formatInfo, QueryParameters qParams)
		{
			string dsName = dsType.Text;
			string hrStartString = "<hr style=\"pixelHeight:1;width:100%;";

			// If the parsed value does not also implement the date interface, a default date
			// object is built from its month, day and year, so the ToString calls below always
			// have a target.
			VELRONOR.IFuzzyDate fuzzyDate = FieldTypeFormat.ParseDate(fieldValue, formatInfo);
			BELDEVIK.ISLTDate date = fuzzyDate as BELDEVIK.ISLTDate;
			if (date == null)
			{
				date = new BELDEVIK.DefaultFuzzyDateClass();
				date.SetValues(fuzzyDate.Month, fuzzyDate.Day, fuzzyDate.Year);
			}

			string numRep   = formatInfo.m_DateFormat.m_FuzzyNumericReplacement;
			string shortRep = formatInfo.m_DateFormat.m_FuzzyShortMonthReplacement;
			string longRep  = formatInfo.m_DateFormat.m_FuzzyLongMonthReplacement;

			// The three replacement strings are passed into every ToString call, so the labels and
			// the queries use the same date settings.
			string monthDateYear = date.ToString("MMM YYYY", numRep, shortRep, longRep);
			string justYear = date.ToString("YYYY", numRep, shortRep, longRep);
				
			string monthDateYearMatchString = "Search for " + fieldName + " on " + fieldValue;
			string monthDateYearContainsString = "Search for " + fieldName + " in " + monthDateYear;
			string justYearContainsString = "Search for " + fieldName + " in " + justYear;

			// The exact search compares against the "YYYYMMDD" form. The other two use "*" in the
			// day, or in the day and month, so that they match a whole month or a whole year.
			string fuzzyDateAsNum = date.ToString("YYYYMMDD", numRep, shortRep, longRep);
			string monthAndYear = date.ToString("MMM/*/YYYY", numRep, shortRep, longRep);
			string yearOnly = date.ToString("*/*/YYYY", numRep, shortRep, longRep);
			
			string monthDateYearMatchQuery = fieldName + " eq " + fuzzyDateAsNum;
			string monthDateYearContainsQuery = fieldName + " eq " + monthAndYear;
			string justYearContainsQuery = fieldName + " eq " + yearOnly;

			StringBuilder retMenu = new StringBuilder();
			string subsetMonthDateYearMatchQuery;
			string subsetMonthDateYearContainsQuery;
			string subsetJustYearContainsQuery;
			string subsetMonthDateYearMatchString;
			string subsetMonthDateYearContainsString;
			string subsetJustYearContainsString;

			// Subset links are added only when the current query has non-empty AnyText. They wrap
			// both queries in brackets, as in "(old) AND (new)", and a visible separator follows
			// them.
			if ((qParams != null) && (qParams.AnyText.Length > 0))
			{
				subsetMonthDateYearMatchQuery = "(" + qParams.AnyText + ") AND (" + monthDateYearMatchQuery + ")";
				subsetMonthDateYearContainsQuery = "(" + qParams.AnyText + ") AND (" + monthDateYearContainsQuery + ")";
				subsetJustYearContainsQuery = "(" + qParams.AnyText + ") AND (" + justYearContainsQuery + ")";
				subsetMonthDateYearMatchString = "Subset with " + fieldName + " on " + fieldValue;
				subsetMonthDateYearContainsString = "Subset with " + fieldName + " in " + monthDateYear;
				subsetJustYearContainsString = "Subset with " + fieldName + " in " + justYear; 

				retMenu.Append("<a id=\"menu0\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(subsetMonthDateYearMatchQuery) + "', '" + dsName + "');\">" + subsetMonthDateYearMatchString + "</a>");
				retMenu.Append("<a id=\"menu1\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(subsetMonthDateYearContainsQuery) + "', '" + dsName + "');\">" + subsetMonthDateYearContainsString + "</a>");
				retMenu.Append("<a id=\"menu2\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(subsetJustYearContainsQuery) + "', '" + dsName + "');\">" + subsetJustYearContainsString + "</a>");

				// and separator...
				retMenu.Append(hrStartString + "display:inline;\" id=\"hrDiv\">");
			}

			retMenu.Append("<a id=\"menu3\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(monthDateYearMatchQuery) + "', '" + dsName + "');\">" + monthDateYearMatchString + "</a>");
			retMenu.Append("<a id=\"menu4\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(monthDateYearContainsQuery) + "', '" + dsName + "');\">" + monthDateYearContainsString + "</a>");
			retMenu.Append("<a id=\"menu5\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(justYearContainsQuery) + "', '" + dsName + "');\">" + justYearContainsString + "</a>");
			
			return retMenu.ToString();
		}
	
		/// <summary>
		/// Builds a pair of links for each entry in the parsed multi-entry value: an exact match on
		/// the field and an AnyText contains search. The first entry's links are visible. Later
		/// entries' links are hidden and paged through by the client's getEntry through the Next
		/// and Previous links.
		/// </summary>
		private string GenerateMultiEntryMenu(string fieldName, string fieldValue, FieldValueFormatInfo formatInfo, QueryParameters qParams)
		{
			string dsName = dsType.Text;
			string hrStartString = "<hr style=\"pixelHeight:1;width:100%;";

			VELRONOR.IComplexValue parsedValue = FieldTypeFormat.ParseMultiEntry(fieldValue);
			VELRONOR.IStringCollection entries = parsedValue as VELRONOR.IStringCollection;

			// For a multientry, we either return the value, or the collection...
			StringBuilder retMenu = new StringBuilder();
			// A parsed value that is not a string collection yields an empty menu, while Page_Load
			// still sets Success to "1".
			if (entries != null)
			{
				// The plain links collect here, and the subset links and some separators collect
				// in retMenu. hrString is appended last, so every subset link comes before every
				// plain link.
				StringBuilder hrString = new StringBuilder();
				int collectionSize = entries.Count;
				for (int i = 0; i < collectionSize; ++i)
				{
					string entry = entries[i];

					string currentMatchQuery = fieldName + " eq \"" + entry + "\"";
					string currentContainsQuery = "AnyText contains \"" + entry + "\"";
					string currentMatchString = "Search with " + HttpUtility.HtmlEncode(currentMatchQuery);
					string currentContainsString = "Search with " + HttpUtility.HtmlEncode(currentContainsQuery);

					// The first entry in the multientry control will be set to display.  All other entries will be
					// set off screen until the next/previous button is clicked
					if ((entry.Length > 0) && (hrString.Length > 0))
					{
						// Ids follow 2i and 2i+1 so that each entry owns one pair. For the entries
						// "A", "B" and "C", "A" takes menu0 and menu1 in the visible branch, "B"
						// takes menu2 and menu3, and "C" takes menu4 and menu5.
						int displayId = (i * 2);
						string subsetMatchQuery;
						string subsetContainsQuery;
						string subsetMatchString;
						string subsetContainsString;

						if ((qParams != null) && (qParams.AnyText.Length > 0))
						{
							subsetMatchQuery = "(" + qParams.AnyText + ") AND (" + currentMatchQuery + ")";
							subsetContainsQuery = "(" + qParams.AnyText + ") AND (" + currentContainsQuery + ")";
							subsetMatchString = "Subset with " + currentMatchQuery;
							subsetContainsString = "Subset with " + currentContainsQuery;
                        
							retMenu.Append("<a id=\"menuRefine" + displayId + "\" class=\"menuItem\" style=\"display:none;\" href=\"javascript:SearchGrid('" + encodeString(subsetMatchQuery) + "', '" + dsName + "');\">" + HttpUtility.HtmlEncode(subsetMatchString) + "</a>");
							retMenu.Append("<a id=\"menuRefine" + (displayId + 1) + "\" class=\"menuItem\" style=\"display:none;\" href=\"javascript:SearchGrid('" + encodeString(subsetContainsQuery) + "', '" + dsName + "');\">" + HttpUtility.HtmlEncode(subsetContainsString) + "</a>");

							// and separator...
							hrString.Append(hrStartString + "display:none;\" id=\"hr" + displayId + "\">");
						}

						hrString.Append("<a id=\"menu" + displayId + "\" class=\"menuItem\" style=\"display:none;\" href=\"javascript:SearchGrid('" + encodeString(currentMatchQuery) + "', '" + dsName + "');\">" + currentMatchString + "</a>");
						hrString.Append("<a id=\"menu" + (displayId + 1) + "\" class=\"menuItem\" style=\"display:none;\" href=\"javascript:SearchGrid('" + encodeString(currentContainsQuery) + "', '" + dsName + "');\">" + currentContainsString + "</a>");

                        // The separator and the Next and Previous links are added only when the
                        // last entry goes through this hidden branch. A one-entry collection, or
                        // one whose last entry is empty, gets no paging links.
                        if(i == (collectionSize - 1))
                        {
                            //Now show the first entry, plus a separator and the next/prev links
                            hrString.Append(hrStartString + "display:inline;\" id=\"hrDiv\">");
                            // Both paging links start with loc "0" and pass collectionSize, so the
                            // client knows how many entries there are. Previous starts disabled.
                            hrString.Append("<a id=\"menuNext\" class=\"menuItem\" loc=\"0\" href=\"javascript:getEntry('next', " + collectionSize + ");\">Next Entry</a>");
                            hrString.Append("<a id=\"menuPrev\" class=\"menuItem\" loc=\"0\" href=\"javascript:getEntry('prev', " + collectionSize + ");\" disabled>Previous Entry</a>");
                        }
					}
					else
					{
						// Reached by the first entry, by any empty entry, or when nothing has been
						// added yet. Links here are visible and take the ids menu{i} and
						// menu{i+1}.
						string subsetMatchQuery;
						string subsetContainsQuery;
						string subsetMatchString;
						string subsetContainsString;

						if ((qParams != null) && (qParams.AnyText.Length > 0))
						{
							subsetMatchQuery = "(" + qParams.AnyText + ") AND (" + currentMatchQuery + ")";
							subsetContainsQuery = "(" + qParams.AnyText + ") AND (" + currentContainsQuery + ")";
							subsetMatchString = "Subset with " + currentMatchQuery;
							subsetContainsString = "Subset with " + currentContainsQuery;
                        
							retMenu.Append("<a id=\"menuRefine" + i + "\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(subsetMatchQuery) + "', '" + dsName + "');\">" + HttpUtility.HtmlEncode(subsetMatchString) + "</a>");
							retMenu.Append("<a id=\"menuRefine" + (i + 1) + "\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(subsetContainsQuery) + "', '" + dsName + "');\">" + HttpUtility.HtmlEncode(subsetContainsString) + "</a>");

							// and separator...
							retMenu.Append(hrStartString + "display:inline;\" id=\"hr" + i + "\">");
						}

						hrString.Append("<a id=\"menu" + i + "\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(currentMatchQuery) + "', '" + dsName + "');\">" + currentMatchString + "</a>");
						hrString.Append("<a id=\"menu" + (i + 1) + "\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(currentContainsQuery) + "', '" + dsName + "');\">" + currentContainsString + "</a>");
					}
				}

				retMenu.Append(hrString.ToString());
			}

			return retMenu.ToString();
		}

		/// <summary>
		/// Offers an exact match and an AnyText contains search, with subset links as ids menu0 and
		/// menu1 when the current query has AnyText. The plain links always use menu2 and menu3.
		/// </summary>
		private string GenerateTextMenu(string fieldName, string fieldValue, FieldValueFormatInfo formatInfo, QueryParameters qParams)
		{
			string dsName = dsType.Text;
			string hrStartString = "<hr style=\"pixelHeight:1;width:100%;";

			// Values longer than 40 characters are cut to 40, then back to the last space. A
			// 50-character sentence whose 40th character falls inside a word loses that partial
			// word. A 45-character value with no spaces keeps 40 characters plus a trailing "*".
			int maxSearchableSize = 40;
			int valueLength = fieldValue.Length;
			string processedFieldValue = fieldValue;

			//Check for selected value...
			string selectedValueString = string.Empty;
			// The selected text is read once and then cleared, so that it does not carry over to
			// the next postback.
			if(selectedText.Text.Length != 0)
			{
				selectedValueString = selectedText.Text;
				selectedText.Text = string.Empty;
			}

			string matchOperator = " eq ";
			if(selectedValueString.Length != 0)
			{
				// A long selection is cut the same way as a long value, unless it is as long as
				// the whole value, in which case it is used uncut.
				if(selectedValueString.Length > maxSearchableSize  &&
					(selectedValueString.Length != valueLength))
				{
					processedFieldValue = selectedValueString.Substring(0, maxSearchableSize);
					int lastSpace = processedFieldValue.LastIndexOf(" ");
					if(lastSpace >= 0)
					{
						processedFieldValue = processedFieldValue.Substring(0, lastSpace);
					}
					else
					{
						processedFieldValue = processedFieldValue + "*";
					}
				}
				else
				{
					processedFieldValue = selectedValueString;
				}

				// A selection, or a cut value, is a fragment, so the field search switches from
				// "eq" to "contains".
				matchOperator = " contains ";
			}
			else if(valueLength > maxSearchableSize)
			{
				// Without a selection, only a value over 40 characters is cut. A shorter value
				// keeps "eq" and is used whole.
				processedFieldValue = fieldValue.Substring(0, maxSearchableSize);
				int lastSpace = processedFieldValue.LastIndexOf(" ");
				if(lastSpace >= 0)
				{
					processedFieldValue = processedFieldValue.Substring(0, lastSpace);
				}
				else
				{
					processedFieldValue = processedFieldValue + "*";
				}

				matchOperator = " contains ";
			}

			// Both queries wrap the value in double quotes. The labels are HTML-encoded before
			// they are shown.
			string matchQuery = fieldName + matchOperator + "\"" + processedFieldValue + "\"";
			string containsQuery = "AnyText contains \"" + processedFieldValue + "\"";
			string matchString = "Search with " + HttpUtility.HtmlEncode(matchQuery);
			string containsString = "Search with " + HttpUtility.HtmlEncode(containsQuery);
			StringBuilder retMenu = new StringBuilder();
			string subsetMatchQuery;
			string subsetContainsQuery;
			string subsetMatchString;
			string subsetContainsString;

			if ((qParams != null) && (qParams.AnyText.Length > 0))
			{
				subsetMatchQuery = "(" + qParams.AnyText + ") AND (" + matchQuery + ")";
				subsetContainsQuery = "(" + qParams.AnyText + ") AND (" + containsQuery + ")";
				subsetMatchString = "Subset with " + HttpUtility.HtmlEncode(matchQuery);
				subsetContainsString = "Subset with " + HttpUtility.HtmlEncode(containsQuery);
                        
				retMenu.Append("<a id=\"menu0\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(subsetMatchQuery) + "', '" + dsName + "');\">" + subsetMatchString + "</a>");
				retMenu.Append("<a id=\"menu1\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(subsetContainsQuery) + "', '" + dsName + "');\">" + subsetContainsString + "</a>");

				// and separator...
				retMenu.Append(hrStartString + "display:inline;\" id=\"hrDiv\">");
			}
			
			retMenu.Append("<a id=\"menu2\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(matchQuery) + "', '" + dsName + "');\">" + matchString + "</a>");
			retMenu.Append("<a id=\"menu3\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(containsQuery) + "', '" + dsName + "');\">" + containsString + "</a>");

			return retMenu.ToString();
		}

		/// <summary>
		/// Used for all field types the other generators do not handle. It wraps the value in
		/// quotes without shortening it and uses the same ids and subset rule as the text menu.
		/// </summary>
		private string GenerateGenericMenu(string fieldName, string fieldValue, FieldValueFormatInfo formatInfo, QueryParameters qParams)
		{
			string dsName = dsType.Text;
			string hrStartString = "<hr style=\"pixelHeight:1;width:100%;";

			// Put some intelligence in.  We don't know what needs to be replaced inside of the field
			// value (since we don't know what it's coming from), but by generically encapsulating it within
			// double quotes we avoid violating the double quotes only rule inside of searches...
			string matchQuery = fieldName + " eq \"" + fieldValue + "\"";
			string containsQuery = "AnyText contains \"" + fieldValue + "\"";
			string matchString = "Search with " + HttpUtility.HtmlEncode(matchQuery);
			string containsString = "Search with " + HttpUtility.HtmlEncode(containsQuery);
			StringBuilder retMenu = new StringBuilder();
			string subsetMatchQuery;
			string subsetContainsQuery;
			string subsetMatchString;
			string subsetContainsString;

			if ((qParams != null) && (qParams.AnyText.Length > 0))
			{
				subsetMatchQuery = "(" + qParams.AnyText + ") AND (" + matchQuery + ")";
				subsetContainsQuery = "(" + qParams.AnyText + ") AND (" + containsQuery + ")";
				subsetMatchString = "Subset with " + HttpUtility.HtmlEncode(matchQuery);
				subsetContainsString = "Subset with " + HttpUtility.HtmlEncode(containsQuery);
                        
				retMenu.Append("<a id=\"menu0\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(subsetMatchQuery) + "', '" + dsName + "');\">" + subsetMatchString + "</a>");
				retMenu.Append("<a id=\"menu1\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(subsetContainsQuery) + "', '" + dsName + "');\">" + subsetContainsString + "</a>");

				// and separator...
				retMenu.Append(hrStartString + "display:inline;\" id=\"hrDiv\">");
			}

			retMenu.Append("<a id=\"menu2\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(matchQuery) + "', '" + dsName + "');\">" + matchString + "</a>");
			retMenu.Append("<a id=\"menu3\" class=\"menuItem\" href=\"javascript:SearchGrid('" + encodeString(containsQuery) + "', '" + dsName + "');\">" + containsString + "</a>");
			
			return retMenu.ToString();
		}

		//this is a workaround for replacing the apostrophe
		private string encodeString(string str)
		{
			// The query is URL-encoded and then every apostrophe is escaped with a backslash.
			// UrlEncode leaves apostrophes as they are, and an unescaped one would end the
			// single-quoted SearchGrid argument early. For example, "O'Neil st" becomes
			// "O\'Neil+st".
			string retString = HttpUtility.UrlEncode(str);
			retString = retString.Replace("\'", "\\\'");
			return retString;
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the designer wiring is in place before
		/// the base page initializes.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}

		#endregion

	}
}
