using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Configuration;
using System.Net;
using System.Collections.Specialized;
using System.Web.Services.Protocols;
using System.Xml;

using Midania.BusinessLogic;

namespace Midania.Web.UI
{
	/// <summary>
	/// Error page. It shows the Error stored in session under "Error", can send the posted form to
	/// the error-logging web service, and renders the error XML through WebBlazeError.xslt.
	/// </summary>
	public class WebBlazeError : PageBase
	{
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label DescriptionLabel;
		protected System.Web.UI.WebControls.TextBox Description;
		protected System.Web.UI.WebControls.Button SendBtn;
		protected System.Web.UI.WebControls.TextBox errorStatus;
		protected System.Web.UI.WebControls.Label CaseOpenLabel;
		protected System.Web.UI.WebControls.Xml ErrorXml;

		#region Page Load
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// On postback the session Error is not read again, since the first load removed it.
			// SetNoStore keeps the thank-you response out of the browser cache.
			if(IsPostBack == true)
			{
				Response.Cache.SetNoStore();
				errorStatus.Text="postBack";
				SendBtn.Visible=false;
				Description.Visible=false;
				DescriptionLabel.Visible=false;
				MessageLabel.Text="Thank you for submitting this information to AD Midania.";
				return;
			}
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			Error error = this.Session["Error"] as Error;
			
			if(error != null)
			{
                string message = error.m_nvCollection["Message"];
                // The match is on the full message text, so any change to that wording stops
                // errorStatus from being set to "hideButton".
                if (message == "The Case Dir path in the Case Information file is invalid.")
                {
                    errorStatus.Text = "hideButton";
                }
                // Newlines become <br> because the label emits its text as markup.
                MessageLabel.Text = message.Replace("\n", "<br>");
				if(error.m_bShowSendBtn == false)
				{
					SendBtn.Visible=false;
				}
				if(error.m_bShowUserDescriptionTextArea == false)
				{
					Description.Visible=false;
					DescriptionLabel.Visible=false;
				}
				// These two exact messages force CaseOpenLabel to False. Otherwise it reflects
				// whether the user is authenticated.
				if(message == "You are already logged in on another machine.  Either log in using a different user name or log out from your other session." ||
					message == "Your AD Midania Administrator has temporarily disabled access to AD Midania.  Contact the Administrator if you have any questions.")
					CaseOpenLabel.Text=false.ToString(culture);
				else
					CaseOpenLabel.Text=User.Identity.IsAuthenticated.ToString();
			}
			else
			{
				// With no Error in session, only a generic message is shown and the send controls
				// are hidden.
				MessageLabel.Text = "An unexpected error occurred.";
				SendBtn.Visible=false;
				Description.Visible=false;
				DescriptionLabel.Visible=false;
				CaseOpenLabel.Text=false.ToString(culture);
			}
			Midania.BusinessLogic.WebBlazeError localError = new Midania.BusinessLogic.WebBlazeError();
			XmlDocument xmlDoc = localError.GetErrorXml((Midania.Session.SessionInfo)Session, Request);
			
			//SaveErrorXmlLocally will save the xml document on the web server ONLY if 
			//  there is a web.config setting to save it locally 
			//  (see SaveErrorXmlLocally comments)
			SaveErrorXmlLocally(xmlDoc);
			
			ErrorXml.Document = xmlDoc;
			// Removing the Error means a reload without a new error shows the generic message.
			this.Session.Remove("Error");

            ErrorXml.TransformSource = "WebBlazeError.xslt";
		}

		/// <summary>
		/// SaveErrorXmlLocally will save the xml document on the web server ONLY if 
		///  there is a web.config setting description as below:
		/// <appSettings>
		///		<add key="SaveErrorLocally" value="true" />
		/// </appSettings>
		/// The xml doc will be saved at the web root location, and named "_ErrorLog.xml"
		/// (and if an old log file exists, it is overwritten)
		/// </summary>
		/// <param name="xmlDoc"></param>
		private void SaveErrorXmlLocally(XmlDocument xmlDoc)
		{
			// bool.Parse ignores case. "True" or "TRUE" saves, while "1", "yes" or a missing key
			// (null) throw and are caught, so no file is written.
			bool saveErrorLocally = false;
			try
			{
				string saveErrorLocallyStr=ConfigurationSettings.AppSettings["SaveErrorLocally"];
				// this setting key must exist and be true
				saveErrorLocally = bool.Parse(saveErrorLocallyStr);
			}
			catch (Exception)
			{
				// any problems and we don't save the error log locally
				saveErrorLocally = false;
			}

			if (saveErrorLocally)
			{
				try
				{
					string fileNameToSaveTo = "_ErrorLog.xml";

					// we want to save in the web root directory of the website
					fileNameToSaveTo = Server.MapPath(fileNameToSaveTo);

					// Save overwrites any earlier _ErrorLog.xml. An XmlException is ignored so the
					// page still renders, but other exceptions are not caught here.
					xmlDoc.Save(fileNameToSaveTo);
				}
				catch(System.Xml.XmlException)
				{
				}
			}
		}
		#endregion

		#region Button Click Events
		protected void SendBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				WebBlaze.SEService.ErrorLogger errorLogger = new WebBlaze.SEService.ErrorLogger() ;

				// The service endpoint comes from appSettings under the proxy's full type name.
				errorLogger.Url=ConfigurationSettings.AppSettings["WebBlaze.SEService.ErrorLogger"];
				
				// Every posted form field, including the user's description, becomes one
				// name/value pair.
				WebBlaze.SEService.NameValuePair[] nvPairArray = PopulateNameValuePairArray(Request.Form);
				
				// The Referer header may be absent, giving null.
				string referralAddress = Request.ServerVariables["HTTP_REFERER"];
				
				// this is a web method call that records the error
				errorLogger.SaveNameValues(nvPairArray, referralAddress);
			}
			catch(WebException err)
			{
				// WebException, SoapException and any other failure all produce the same warning
				// through Error.Send.
				Error error = new Error(err,"Please contact your AD Midania Administrator:  The AD Midania Log Web Service is not available.  You may receive this message if you are working on an intranet and do not have access to the internet.");
				error.MakeWarning();
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
			catch(SoapException err)
			{
				Error error = new Error(err,"Please contact your AD Midania Administrator:  The AD Midania Log Web Service is not available.  You may receive this message if you are working on an intranet and do not have access to the internet.");
				error.MakeWarning();
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
			catch(System.Exception err)
			{
				Error error = new Error(err,"Please contact your AD Midania Administrator:  The AD Midania Log Web Service is not available.  You may receive this message if you are working on an intranet and do not have access to the internet.");
				error.MakeWarning();
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
		}
		
		/// <summary>
		/// PopulateNameValuePairArray - Takes a NameValueCollection object and converts the contents into an NVPair array.
		/// </summary>
		/// <param name="coll">NameValueCollection object</param>
		/// <returns>NVPair[] object</returns>
		private WebBlaze.SEService.NameValuePair[] PopulateNameValuePairArray(NameValueCollection coll)
		{
			// create the nvpairs array
			WebBlaze.SEService.NameValuePair[] nvPairArray = new WebBlaze.SEService.NameValuePair[coll.Count];
			int uniqueCount;
			
			// Count is per distinct key, and Get(i) joins repeated values with commas. For
			// example, two fields named "a" with "1" and "2" give one pair, "a" = "1,2".
			uniqueCount = coll.Count;
			
			// loop through the name value collection and build the array
			for (int i=0; i<uniqueCount; i++)
			{
				WebBlaze.SEService.NameValuePair nvpair = new WebBlaze.SEService.NameValuePair();
				nvpair.theName = coll.GetKey(i);
				nvpair.theValue = coll.Get(i);
				nvPairArray.SetValue(nvpair, i);
			}
			return nvPairArray;
		}
		#endregion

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
