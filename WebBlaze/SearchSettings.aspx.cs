/*
 * Shows and saves the case's search settings. The first GET copies each stored setting into the
 * form controls. The apply button writes the controls back and saves them to the case. Sort state
 * is split across three controls: sortField picks document date (0), issues (1) or none (2); SO
 * holds the date order as "A" or "D", or "Ex" for issues; issueOrderAD holds the issue order.
 * Numbers are formatted and parsed with the same business-layer culture in both directions.
 * Failures are reported through the Error class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SLTMain;
using System.Globalization;

namespace Midania.Web.UI
{
	public class SearchSettings : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.WebControls.TextBox percentSimilar;
		protected System.Web.UI.WebControls.CheckBox showQAPairs;
		protected System.Web.UI.WebControls.RadioButtonList hotFacts;
		protected System.Web.UI.WebControls.RadioButtonList sortField;
		protected System.Web.UI.WebControls.TextBox SO;
		protected System.Web.UI.WebControls.TextBox issueOrderAD;
		protected System.Web.UI.WebControls.TextBox excerptsPerPage;
		protected System.Web.UI.WebControls.TextBox canViewOthersHotfact;
		protected System.Web.UI.WebControls.TextBox andProximity;
		protected System.Web.UI.WebControls.TextBox displayRadius;
		protected System.Web.UI.WebControls.DropDownList ProximityMode;
		protected System.Web.UI.WebControls.ImageButton apply;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();

				// When the client function validateValues returns false, the image button does not
				// post back.
				apply.Attributes.Add("onclick", "return validateValues()");

				if (!IsPostBack) 
				{
					CultureInfo culture = Midania.BusinessLogic.CultureFormatProvider.Instance().Culture;
					CaseInformation caseInformation = Session["caseinfo"] as CaseInformation;
					SLTMain.SearchSettings searchSettings = caseInformation.SearchSettings();

					showQAPairs.Checked = searchSettings.ShowQAPairs;
					andProximity.Text = searchSettings.AndProximity.ToString(culture);
					displayRadius.Text = searchSettings.Radius.ToString(culture);
					percentSimilar.Text = searchSettings.PercentSimilar.ToString(culture);
					excerptsPerPage.Text = searchSettings.HitsPerPage.ToString(culture);
					sortField.Attributes.Add("onclick", "return checkSortClick()");
					bool canShowOthersHotfact = ((SLTMain.IPermissions)caseInformation.Permissions()).HasRight( RemotePermissionEnum.rpViewOtherHotfact );
					// bool.ToString puts "True" or "False" into the field for client script to
					// read.
					canViewOthersHotfact.Text =canShowOthersHotfact.ToString();
					
					// Any mode other than simple or standard falls back to index 0, the simple
					// mode.
					switch (searchSettings.ProximityMode) 
					{
						case ProximityModeEnum.proximityModeSimple: ProximityMode.SelectedIndex = 0; break;
						case ProximityModeEnum.proximityModeStandard: ProximityMode.SelectedIndex = 1; break;
						default: ProximityMode.SelectedIndex = 0; break;
					}
					
					// enDocDate and any unrecognised field share the default branch. That branch
					// selects index 0 and writes the same A/D order into both text boxes.
					switch (searchSettings.SortField) 
					{
						case SearchSortFieldEnum.enNone:
							sortField.SelectedIndex = 2;
							break;
						case SearchSortFieldEnum.enDocDate:
						default:
							sortField.SelectedIndex = 0;
							if (searchSettings.SortOrder == SearchSortOrderEnum.srchSortOrderDescending) 
							{ SO.Text = "D"; issueOrderAD.Text = "D"; }
							else
							{ SO.Text = "A"; issueOrderAD.Text = "A"; }
							break;
						case SearchSortFieldEnum.enIssues:
							sortField.SelectedIndex = 1;
							// "Ex" in SO marks an issue sort; for that case the direction is
							// carried only by issueOrderAD.
							SO.Text = "Ex"; 
							if (searchSettings.SortOrder == SearchSortOrderEnum.srchSortOrderDescending) 
								issueOrderAD.Text = "D"; 
							else 
								issueOrderAD.Text = "A";
							break;
					}
					switch (searchSettings.HotFacts) 
					{
						case SearchHotFactsEnum.HotFactNoFilter: hotFacts.SelectedIndex = 0; break;
						case SearchHotFactsEnum.srchHFShowMyHotFacts: hotFacts.SelectedIndex = 1; break;
						// Without the view-others permission, a stored search-hotfacts setting is
						// shown as index 1. Applying the form then saves "my hotfacts" in its
						// place.
						case SearchHotFactsEnum.srchHFShowSearchHotFacts:
							if (!canShowOthersHotfact)
							{
								hotFacts.SelectedIndex = 1; 
							}
							else 
								hotFacts.SelectedIndex = 2; 
							break;
						default: hotFacts.SelectedIndex = 0; break;
					}
				}
			}
			catch (System.Threading.ThreadAbortException) 
			{}
			catch(Exception exception)
			{
				Midania.BusinessLogic.Error error = new Midania.BusinessLogic.Error(exception);
				error.Send(Response, (Midania.Session.SessionInfo)Session); 
			}
		}

		/// <summary>
		/// InitializeComponent wires apply.Click before base.OnInit runs.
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.apply.Click += new System.Web.UI.ImageClickEventHandler(this.apply_Click);
		}

		private void apply_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try 
			{
				System.Globalization.CultureInfo culture = Midania.BusinessLogic.CultureFormatProvider.Instance().Culture;
				CaseInformation caseInformation = Session["caseinfo"] as CaseInformation;

				SLTMain.SearchSettings searchSettings = caseInformation.SearchSettings();

				searchSettings.ShowQAPairs = showQAPairs.Checked;
				// AndProximity and Radius must fit an Int16, and the other two values an Int32. A
				// non-numeric or out-of-range value throws into the general catch before
				// SaveSettings runs, so nothing is saved.
				searchSettings.AndProximity = System.Int16.Parse(andProximity.Text, culture);
				searchSettings.Radius = System.Int16.Parse(displayRadius.Text, culture);
				searchSettings.PercentSimilar = System.Int32.Parse(percentSimilar.Text, culture);
				searchSettings.HitsPerPage = System.Int32.Parse(excerptsPerPage.Text, culture);	

				// Any index other than 1 or 2, including -1 for no selection, saves a
				// document-date sort that reads its direction from SO.
				switch (sortField.SelectedIndex)
				{
					case 2:
						searchSettings.SortField = SearchSortFieldEnum.enNone;
						break;
					case 0:
					default:
						searchSettings.SortField = SearchSortFieldEnum.enDocDate;
						if( SO.Text == "A" )
							searchSettings.SortOrder = SearchSortOrderEnum.srchSortOrderAscending;
						else
							searchSettings.SortOrder = SearchSortOrderEnum.srchSortOrderDescending;
						break;
					case 1:
						searchSettings.SortField = SearchSortFieldEnum.enIssues;
						// An issue sort always sets the exploded mode to standard.
						searchSettings.SortExploded = SearchSortExplodedEnum.srchSortExplodedStandard;
						if( issueOrderAD.Text == "A" )
							searchSettings.SortOrder = SearchSortOrderEnum.srchSortOrderAscending;
						else
							searchSettings.SortOrder = SearchSortOrderEnum.srchSortOrderDescending;
						break;
				}
				// An index of 0, or -1 for no selection, saves no hotfact filter.
				switch (hotFacts.SelectedIndex)
				{
					case 1: searchSettings.HotFacts = SearchHotFactsEnum.srchHFShowMyHotFacts; break;
					case 2: searchSettings.HotFacts = SearchHotFactsEnum.srchHFShowSearchHotFacts; break;
					default: searchSettings.HotFacts = SearchHotFactsEnum.HotFactNoFilter; break;
				}
				switch (ProximityMode.SelectedIndex) 
				{
					case 1: searchSettings.ProximityMode = ProximityModeEnum.proximityModeStandard; break;
					default: searchSettings.ProximityMode = ProximityModeEnum.proximityModeSimple; break;
				}
				searchSettings.SaveSettings(caseInformation);

				Response.Write(@"<html><head>"); 
				Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
				Response.Write("<script language=\"javascript\" src=\"js/search.js\" type=\"text/javascript\"></script>" );	  
				// The raw selected index number is handed to the case tree script.
				Response.Write(@"</head><body onload=""updateHotfactInCaseTree('" + hotFacts.SelectedIndex + @"');"">" + "</body></html>");									

			}
			catch (System.Threading.ThreadAbortException) 
			{}
			catch(Exception exception)
			{
				Midania.BusinessLogic.Error error = new Midania.BusinessLogic.Error(exception);
				error.Send(Response, (Midania.Session.SessionInfo)Session); 
			}
		}
	}
}
