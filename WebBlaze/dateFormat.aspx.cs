/*
 * Lets a user pick the default date, search-results date and time formats, stored either in the
 * global settings (isGlobal "1", with the warning shown) or in the current user's settings. Each
 * request first picks that settings object; a first load fills the three radio lists from
 * DateFormat.ini, each item showing a format and a sample rendered with it, and copies the ini's
 * fuzzy and currency values into the settings where they differ. The three *Changed text boxes
 * load as "false"; save_Click stores the selected ini format for each box that reads "true" and
 * resets it to "false".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Midania.Session;
using System.Globalization;
using SLTMain;
using VELRONOR;
using Midania.BusinessLogic;
using System.Threading;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for DateFormat.
	/// </summary>
	public partial class DateFormat : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.WebControls.RadioButtonList dateFormatList;
		protected System.Web.UI.WebControls.RadioButtonList srDateFormatList;
		protected System.Web.UI.WebControls.Label defaultDate;
		protected System.Web.UI.WebControls.Label srDefaultDate;
		protected System.Web.UI.WebControls.Label defaultTime;
		protected System.Web.UI.WebControls.RadioButtonList timeFormatList;
		protected System.Web.UI.WebControls.Label warningLabel;
		protected System.Web.UI.WebControls.TextBox dateFormatChanged;
		protected System.Web.UI.WebControls.TextBox srDateFormatChanged;
		protected System.Web.UI.WebControls.TextBox timeFormatChanged;
		protected System.Web.UI.WebControls.Button save;
		/// <summary>
		/// Chosen on every Page_Load, which runs before postback event handlers, so save_Click's
		/// helpers write to the same global or user settings.
		/// </summary>
		private SLTMain.Settings m_theSettings = null;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.VerifySessionState();
				CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
				string prefString = Request.QueryString.Get("isGlobal");
				// Any isGlobal value other than "1" selects the settings named by the case user
				// name.
				if (prefString.Equals("1"))
				{
					m_theSettings = caseInfo.SettingsGlobal( string.Empty);
					warningLabel.Visible = true;
				}
				else
				{
					string username = caseInfo.UserName;
					m_theSettings = caseInfo.SettingsGlobal(username);
					warningLabel.Visible = false;
				}

				// The lists are filled only on the first load; on postback their items and
				// selection come back from view state.
				if (!IsPostBack)
				{
					CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
					IniFile dateFmt = new IniFile(Server.MapPath("DateFormat.ini"));
					FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(caseInfo);

					// May be empty; SetDefaultDateFormat then falls back to the section's Format1.
					string selDateStr          = m_theSettings.get_Key("DefaultDateFormat");
					// One date, today, is used for every date sample on the page.
					IFuzzyDate dt              = FieldTypeFormat.ParseDate(DateTime.Today); 

					SetDateFormat( formatInfo, dateFmt, cultureInfo, selDateStr, dt );
					// SetDateFormat's loop leaves the last ini format in formatInfo, so this call
					// sets its own default before formatting its sample.
					SetSearchResultDateFormat( formatInfo, dateFmt, cultureInfo, selDateStr, dt, caseInfo );
					SetTimeFormat( formatInfo, dateFmt, cultureInfo );
					SetFuzzyFormat( dateFmt );
					SetCurrencyFormat( dateFmt );

					// add the client side onclick event for our radio button lists
					dateFormatList.Attributes.Add("onclick", "return enableDateFormatBtn();");
					srDateFormatList.Attributes.Add("onclick", "return enableSRDateFormatBtn();");
					timeFormatList.Attributes.Add("onclick", "return enableTimeFormatBtn();");
				}
			}
			catch (ThreadAbortException error)
			{
				error.ToString();
			}
			catch (Exception error)
			{
				Midania.BusinessLogic.Error errorObj = new Midania.BusinessLogic.Error(error);
				errorObj.Send(Response, (SessionInfo)this.Session );
			}
		}

		/// <summary>
		/// The label reads "[ F (today in F) ]" for the chosen format F, then the list offers every
		/// format of the DateFormatting section.
		/// </summary>
		private void SetDateFormat( FieldValueFormatInfo formatInfo, IniFile dateFmt, CultureInfo cultureInfo, string selDateStr, IFuzzyDate dt )
		{
			dateFormatChanged.Text = "false";
			selDateStr = SetDefaultDateFormat( formatInfo, dateFmt, cultureInfo, selDateStr, "DateFormatting" );
			string defDate = FieldTypeFormat.FormatDate(dt, formatInfo);
			defaultDate.Text = "[ " + selDateStr + " (" + defDate + ") ]";

			// count bounds the loop; an empty FormatN key ends it sooner.
			string count = dateFmt.GetPrivateProfileString("DateFormatting", "count");
			SetDateFormatForLoop(count, cultureInfo, dateFmt, formatInfo, dt, "DateFormatting", selDateStr, dateFormatList);
		}

		private void SetSearchResultDateFormat( FieldValueFormatInfo formatInfo, IniFile dateFmt, CultureInfo cultureInfo, string selDateStr, IFuzzyDate dt, CaseInformation caseInfo )
		{
			srDateFormatChanged.Text = "false";
			selDateStr = m_theSettings.get_Key("DefaultSearchResultsDateFormat");
			selDateStr = SetDefaultDateFormat( formatInfo, dateFmt, cultureInfo, selDateStr, "SearchResultsDateFormatting" );
			string defDate = FieldTypeFormat.FormatDate(dt, formatInfo);
			srDefaultDate.Text = "[ " + selDateStr + " (" + defDate + ") ]";

			string count = dateFmt.GetPrivateProfileString("SearchResultsDateFormatting", "count");
			// Called after the label's sample is formatted, so only the list samples are formatted
			// after this initialisation.
			formatInfo.m_DateFormat.Initialize( caseInfo, true );
			SetDateFormatForLoop(count, cultureInfo, dateFmt, formatInfo, dt, "SearchResultsDateFormatting", selDateStr, srDateFormatList);
		}

		/// <summary>
		/// The stored format wins; an empty one is replaced by Format1 of the given section. The
		/// result is also left in formatInfo, so the next FormatDate call uses it.
		/// </summary>
		private string SetDefaultDateFormat( FieldValueFormatInfo formatInfo, IniFile dateFmt, CultureInfo cultureInfo, string selDateStr, string dateFormating )
		{
			int index = 0;
			if( selDateStr.Length == 0 )
			{
				index = 1;
				formatInfo.m_DateFormat.m_FormatDefaultDate = dateFmt.GetPrivateProfileString(dateFormating, "Format" + index.ToString(cultureInfo));
			}
			else
			{
				formatInfo.m_DateFormat.m_FormatDefaultDate = selDateStr; 
			}

			return ( formatInfo.m_DateFormat.m_FormatDefaultDate );
		}

		/// <summary>
		/// Reads Format1 up to Format{count} and stops at the first empty key. Items are added in
		/// order with none skipped, so SelectedIndex index-1 lands on the matching item: with count
		/// 3 and the stored format equal to Format2, index 2 selects item 1. If no format matches,
		/// nothing is selected. formatInfo keeps the last format read.
		/// </summary>
		private void SetDateFormatForLoop(string count, CultureInfo cultureInfo, IniFile dateFmt, FieldValueFormatInfo formatInfo, IFuzzyDate dt, string dateFormating, string selDateStr, RadioButtonList thisDateFormatList)
		{
			int countIndex	     = Convert.ToInt32(count, cultureInfo);
			string formattedDate = string.Empty;
			for( int index = 1; index <= countIndex; index++ )
			{
				formatInfo.m_DateFormat.m_FormatDefaultDate = dateFmt.GetPrivateProfileString(dateFormating, "Format" + index.ToString(cultureInfo));
				if( formatInfo.m_DateFormat.m_FormatDefaultDate.Length == 0 )
				{
					break;
				}
				else
				{
					formattedDate = FieldTypeFormat.FormatDate(dt, formatInfo);
				}

				ListItem item  = new ListItem();
				item.Value     = formatInfo.m_DateFormat.m_FormatDefaultDate;
				item.Text      = formatInfo.m_DateFormat.m_FormatDefaultDate + " <font style=\"font-weight:bold;\">(" + formattedDate + ")</font>";
				thisDateFormatList.Items.Add(item);

				if( selDateStr == formatInfo.m_DateFormat.m_FormatDefaultDate )
				{
					thisDateFormatList.SelectedIndex = index - 1;
				}						
			}
		}

		/// <summary>
		/// Same steps as the date lists, for the TimeFormatting section and DefaultTimeFormat.
		/// </summary>
		private void SetTimeFormat( FieldValueFormatInfo formatInfo, IniFile dateFmt, CultureInfo cultureInfo )
		{
			int index = 0;
			timeFormatChanged.Text = "false";
			string selectedTime = m_theSettings.get_Key("DefaultTimeFormat");
			if( selectedTime.Length == 0 )
			{
				index = 1;
				formatInfo.m_TimeFormat.m_FormatDefaultTime = dateFmt.GetPrivateProfileString("TimeFormatting", "Format" + index.ToString(cultureInfo));
			}
			else
			{
				formatInfo.m_TimeFormat.m_FormatDefaultTime = m_theSettings.get_Key("DefaultTimeFormat"); 
			}

			selectedTime = formatInfo.m_TimeFormat.m_FormatDefaultTime;
			// Captured once, so the label and every list item show the same moment.
			IFuzzyTime theTime = FieldTypeFormat.ParseTime(System.DateTime.Now);
			string time = FieldTypeFormat.FormatTime(theTime, formatInfo);
			defaultTime.Text = "[ " + selectedTime + " (" + time + ") ]";

			string count = dateFmt.GetPrivateProfileString("TimeFormatting", "count");
			int loopCount = Convert.ToInt32(count, cultureInfo);
			string theDateFormatted = string.Empty;
			index = 1;
			for( ; index <= loopCount; index++ )
			{
				formatInfo.m_TimeFormat.m_FormatDefaultTime = dateFmt.GetPrivateProfileString("TimeFormatting", "Format" + index.ToString(cultureInfo));
				if( formatInfo.m_TimeFormat.m_FormatDefaultTime.Length == 0 )
				{
					break;
				}
				else
				{
					time = FieldTypeFormat.FormatTime(theTime, formatInfo);
				}

				ListItem item  = new ListItem();
				item.Value     = formatInfo.m_TimeFormat.m_FormatDefaultTime;
				item.Text      = formatInfo.m_TimeFormat.m_FormatDefaultTime + " <font style=\"font-weight:bold;\">(" + time + ")</font>";
				timeFormatList.Items.Add(item);

				if( selectedTime == formatInfo.m_TimeFormat.m_FormatDefaultTime )
				{
					timeFormatList.SelectedIndex = index-1;
				}						
			}
		}

		/// <summary>
		/// Each Fuzzy value from the ini is written into the settings when it is non-empty and
		/// differs from the stored value; this runs on every first load, not just on save. The
		/// numeric replacement compares only first characters: ini "XY" against stored "X" writes
		/// nothing, while ini "YZ" against stored "X" writes "Y".
		/// </summary>
		private void SetFuzzyFormat( IniFile iniFmt )
		{
			string iniStr = string.Empty;
			string prefStr = string.Empty;

			// Numeric Order
			iniStr = iniFmt.GetPrivateProfileString("Fuzzy", "FuzzyNumericReplacement");
			if( iniStr.Length > 1 )
			{
				iniStr = iniStr.Substring(0,1);
			}
			prefStr = m_theSettings.get_Key("FuzzyNumericReplacement");
			if( prefStr.Length > 1 )
			{
				prefStr = prefStr.Substring(0,1);
			}
			if( iniStr.Length > 0 && iniStr != prefStr )
			{
				m_theSettings.set_Key("FuzzyNumericReplacement", iniStr);
			}

			// Short Month Format
			iniStr = iniFmt.GetPrivateProfileString("Fuzzy", "FuzzyShortMonthReplacement");
			prefStr = m_theSettings.get_Key("FuzzyShortMonthReplacement");
			if( iniStr.Length > 0 && iniStr != prefStr )
			{
				m_theSettings.set_Key("FuzzyShortMonthReplacement", iniStr);
			}

			// Long Month Format
			iniStr = iniFmt.GetPrivateProfileString("Fuzzy", "FuzzyLongMonthReplacement");
			prefStr = m_theSettings.get_Key("FuzzyLongMonthReplacement");
			if( iniStr.Length > 0 && iniStr != prefStr )
			{
				m_theSettings.set_Key("FuzzyLongMonthReplacement", iniStr);
			}

			// Time Format
			iniStr = iniFmt.GetPrivateProfileString("Fuzzy", "FuzzyTimeReplacement");
			prefStr = m_theSettings.get_Key("FuzzyTimeReplacement");
			if( iniStr.Length > 0 && iniStr != prefStr )
			{
				m_theSettings.set_Key("FuzzyTimeReplacement", iniStr);
			}
		}

		/// <summary>
		/// The whole CurrencyFormat string is compared and written, following the same rule as the
		/// fuzzy values.
		/// </summary>
		private void SetCurrencyFormat( IniFile iniFmt )
		{
			string iniStr  = string.Empty;
			string prefStr = string.Empty;

			// The Format from the .ini file
			iniStr = iniFmt.GetPrivateProfileString("CurrencyFormat", "CurrencyFormat");
			prefStr = m_theSettings.get_Key("CurrencyFormat");
			if( iniStr.Length > 0 && iniStr != prefStr )
			{
				m_theSettings.set_Key("CurrencyFormat", iniStr);
			}
		}

		/// <summary>
		/// SelectedIndex is zero-based and the ini keys start at Format1, so index 2 reads Format3.
		/// The chosen format is saved as DefaultDateFormat, the label is redrawn with today's
		/// sample, and the flag goes back to "false".
		/// </summary>
		private void dateFormatBtn_Click(CultureInfo cultureInfo, CaseInformation caseInfo, IniFile dateFmt, FieldValueFormatInfo formatInfo)
		{
			try
			{
				int index = dateFormatList.SelectedIndex + 1;
				string defDate = dateFmt.GetPrivateProfileString("DateFormatting", "Format" + index.ToString(cultureInfo));
				m_theSettings.set_Key("DefaultDateFormat", defDate);
				formatInfo.m_DateFormat.m_FormatDefaultDate = defDate;
				IFuzzyDate date = FieldTypeFormat.ParseDate(DateTime.Today); 
				string defaultDateFormatted = FieldTypeFormat.FormatDate(date, formatInfo);
				defaultDate.Text = "[ " + defDate + " (" + defaultDateFormatted + ") ]";
				dateFormatChanged.Text = "false";
			}
			catch (ThreadAbortException error)
			{
				error.ToString();
			}
			catch (Exception error)
			{
				Midania.BusinessLogic.Error errorObj = new Midania.BusinessLogic.Error(error);
				errorObj.Send(Response, (SessionInfo)this.Session );
			}
		}

		/// <summary>
		/// Same as the date handler, for the SearchResultsDateFormatting section and the
		/// DefaultSearchResultsDateFormat key.
		/// </summary>
		private void srDateFormatBtn_Click(CultureInfo cultureInfo, CaseInformation caseInfo, IniFile dateFmt, FieldValueFormatInfo formatInfo)
		{
			try
			{
				int index = srDateFormatList.SelectedIndex + 1;
				string defDate = dateFmt.GetPrivateProfileString("SearchResultsDateFormatting", "Format" + index.ToString(cultureInfo));
				m_theSettings.set_Key("DefaultSearchResultsDateFormat", defDate);
				formatInfo.m_DateFormat.m_FormatDefaultDate = defDate;
				IFuzzyDate date = FieldTypeFormat.ParseDate(DateTime.Today); 
				string defaultDateFormatted = FieldTypeFormat.FormatDate(date, formatInfo);
				srDefaultDate.Text = "[ " + defDate + " (" + defaultDateFormatted + ") ]";
				srDateFormatChanged.Text = "false";
			}
			catch (ThreadAbortException error)
			{
				error.ToString();
			}
			catch (Exception error)
			{
				Midania.BusinessLogic.Error errorObj = new Midania.BusinessLogic.Error(error);
				errorObj.Send(Response, (SessionInfo)this.Session );
			}
		}

		/// <summary>
		/// Same mapping for TimeFormatting, saved as DefaultTimeFormat, with the current time as
		/// the sample.
		/// </summary>
		private void timeFormatBtn_Click(CultureInfo cultureInfo, CaseInformation caseInfo, IniFile dateFmt, FieldValueFormatInfo formatInfo)
		{
			try
			{
				int index = timeFormatList.SelectedIndex + 1;
				string time = dateFmt.GetPrivateProfileString("TimeFormatting", "Format" + index.ToString(cultureInfo));
				m_theSettings.set_Key("DefaultTimeFormat", time);
				formatInfo.m_TimeFormat.m_FormatDefaultTime = time;
				IFuzzyTime fuzzTime = FieldTypeFormat.ParseTime(System.DateTime.Now);
				string timeFormatted = FieldTypeFormat.FormatTime(fuzzTime, formatInfo);
				defaultTime.Text = "[ " + time + " (" + timeFormatted + ") ]";
				timeFormatChanged.Text = "false";
			}
			catch (ThreadAbortException error)
			{
				error.ToString();
			}
			catch (Exception error)
			{
				Midania.BusinessLogic.Error errorObj = new Midania.BusinessLogic.Error(error);
				errorObj.Send(Response, (SessionInfo)this.Session );
			}
		}
		
		protected void save_Click(object sender, System.EventArgs e)
		{
			// Each box must hold "true" or "false" in any letter case; Convert.ToBoolean throws a
			// FormatException on other text, and this method has no handler.
			bool dateFormatHasChanged = Convert.ToBoolean(dateFormatChanged.Text);
			bool srDateFormatHasChanged = Convert.ToBoolean(srDateFormatChanged.Text);
			bool timeFormatHasChanged = Convert.ToBoolean(timeFormatChanged.Text);
			CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
			CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
			IniFile dateFmt = new IniFile(Server.MapPath("DateFormat.ini"));
			// One formatInfo serves all three handlers; each sets its own format field before
			// formatting its sample.
			FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(caseInfo);
			
			if(dateFormatHasChanged)
			{
				dateFormatBtn_Click(cultureInfo, caseInfo, dateFmt, formatInfo);
			}

			if(srDateFormatHasChanged)
			{
				srDateFormatBtn_Click(cultureInfo, caseInfo, dateFmt, formatInfo);
			}

			if(timeFormatHasChanged)
			{
				timeFormatBtn_Click(cultureInfo, caseInfo, dateFmt, formatInfo);
			}
		}

		/// <summary>
		/// InitializeComponent attaches no handlers here; the base class is initialised after it.
		/// </summary>
		protected override void OnInit(EventArgs e)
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
	}
}
