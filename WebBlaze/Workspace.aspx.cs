/*
 * Runs on every load of the workspace page after the session is checked. A valid case password
 * leads to three steps: the case is opened with the licensing web service, old login and case
 * access logs are cleared, and the currency format from DateFormat.ini is copied into the user's
 * global settings. An invalid password instead gets a page that calls startWebBlaze on load.
 * GenerateWorkspaceTitle writes the title text into the response wherever it is called.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using Midania.Session;
using Midania.BusinessLogic;
using SLTMain;


namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for Workspace.
	/// </summary>
	public class Workspace : PageBase
	{

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();

				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				if (caseInfo.PasswordIsValid())
				{
					LoadLicensingWebServiceSettings(caseInfo);

                    Midania.BusinessLogic.DateFormat dateF = new Midania.BusinessLogic.DateFormat();
                    string dateFormat = dateF.GetCaseDateFormat(caseInfo);

                    // MapPath resolves DateFormat.ini relative to the current request, so the file
                    // is looked up beside this page.
                    IniFile ini = new IniFile(Server.MapPath("DateFormat.ini"));
                    string currFormat = ini.GetPrivateProfileString("CurrencyFormat", "CurrencyFormat");
		            string user = caseInfo.UserName;
		            Settings s = caseInfo.SettingsGlobal(user);
		            // The ini value is written again on each valid load, replacing any value the
		            // user's settings already held.
		            s.set_Key("CurrencyFormat", currFormat);
				}
				else
				{
					Response.Write("<html><head><title>Invalid Case Password</title>");
					Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
					Response.Write("</head><body onload=\"startWebBlaze()\"></body></html>");
				}
			}
			catch (System.Threading.ThreadAbortException) {}
			catch (Exception ex)
			{
				Error error = new Error(ex);
				error.Send(Response, Session);
			}
		}

		private void LoadLicensingWebServiceSettings(CaseInformation caseInfo)
		{
			try
			{
				System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;

				// These settings are read with an empty user name, unlike the per-user calls in
				// Page_Load.
				SLTMain.Settings settings = caseInfo.SettingsGlobal(string.Empty);
				string settingValue = settings.get_Key("SessionValidationUserNameIPAddress");
				// An empty setting falls back to True and is saved, so later loads read the stored
				// value.
				if (settingValue.Length == 0)
				{
					settingValue = "True"; // the default
					settings.set_Key("SessionValidationUserNameIPAddress", settingValue);
				}

				// bool.Parse accepts only true or false, ignoring case. Any other stored text
				// throws FormatException, which this method does not catch, so Page_Load reports
				// it.
				bool setValidationUsingUserNameAndIPAddress = bool.Parse(settingValue);
				// The client address is passed to OpenCase with the user name, case Guid, path and
				// title.
				string usingHostIPAddress = Request.ServerVariables["REMOTE_ADDR"];

				LicenseManager licenseManager = GetLicenseManager();
				licenseManager.SetValidationUsingUserNameAndIPAddress(setValidationUsingUserNameAndIPAddress);
				licenseManager.OpenCase(caseInfo.UserName, caseInfo.Guid, caseInfo.Path, usingHostIPAddress, caseInfo.Title);

				// Uses the same pattern as above: an empty parameter defaults to 5 and is saved
				// back to the license manager.
				settingValue = licenseManager.GetParameter_ClearLoginDaysOld();
				if (settingValue.Length == 0)
				{
					settingValue = "5";
					licenseManager.SetParameter_ClearLoginDaysOld(settingValue);
				}

				// The value is parsed with the case culture, and the same number is passed to both
				// log-clearing calls.
				double clearLoginDaysOldValue = double.Parse(settingValue, culture);
				licenseManager.ClearLoginLog(clearLoginDaysOldValue);
				licenseManager.ClearCaseAccessLog(clearLoginDaysOldValue);
			}
			catch (System.Net.WebException ex)
			{
				// Network and SOAP failures from the licensing service both give the same
				// unavailable message. Other exceptions propagate to Page_Load's handler.
				Error error = new Error(ex, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				error.Send(Response, Session);
			}
			catch (System.Web.Services.Protocols.SoapException ex)
			{
				Error error = new Error(ex, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				error.Send(Response, Session);
			}
		}

		public void GenerateWorkspaceTitle()
		{
			try
			{
				string text = "AD Midania";

				IFeatures feature = new FeaturesClass();
				if (feature.IsFeatureInstalled(FeatureEnum.eWebBlaze))
				{
					text += " WebBlaze";
				}
				else
				{
					text += " WebBlaze";
				}
				Response.Write(text);
			}
			catch (System.Threading.ThreadAbortException) {}
			catch (Exception ex)
			{
				Error error = new Error(ex);
				error.Send(Response, Session);
			}
		}

		#region Web Form Designer generated code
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
