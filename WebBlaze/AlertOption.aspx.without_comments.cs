/*
 * Lets the user view and change two alert settings, the alert-days and event-days values, which
 * are kept in the per-user global Settings of the session's CaseInformation. On the first request
 * Page_Load fills both text boxes from those settings. save_Click writes them back and replaces
 * the page with a small script page. Any exception other than ThreadAbortException is handed to
 * Error.Send.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using SLTMain;
using Midania.BusinessLogic;
using Midania.Session;

namespace Midania.Web.UI
{
	public class AlertOption : PageBase
	{
		protected System.Web.UI.WebControls.TextBox txtAlertDays;
		protected System.Web.UI.WebControls.TextBox txtEventDays;
		protected System.Web.UI.WebControls.Button save;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();

				// The click only posts back when the client function returns true, so a false
				// result from validateAlertValue keeps save_Click from running.
				save.Attributes.Add("onclick", "return validateAlertValue();");

				// Only the first request fills the boxes; on postback the posted text is kept so
				// save_Click sees what the user typed.
				if (this.IsPostBack == false)
				{
					CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
					Settings settings = caseInfo.SettingsGlobal(User.Identity.Name);
					string alertDays = settings["Alerts-AlertDays"];
					string eventDays = settings["Alerts-EventDays"];

					// An empty stored value shows the default of 7 days, and the same rule holds
					// for event days below; the default is shown but not saved until the user
					// clicks save.
					if(alertDays.Length != 0)
						txtAlertDays.Text = alertDays;
					else
						txtAlertDays.Text = "7";

					if(eventDays.Length != 0)
						txtEventDays.Text = eventDays;
					else
						txtEventDays.Text = "7";
				}
			}
			catch(System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Error error  = new Error(ex);
				error.Send(Response, Session);
			}
		}

		protected void save_Click(object sender, System.EventArgs e)
		{
			try
			{
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				Settings settings = caseInfo.SettingsGlobal(User.Identity.Name);
				// Values are stored exactly as typed, with no server-side check.
				settings["Alerts-AlertDays"] = txtAlertDays.Text;
				settings["Alerts-EventDays"] = txtEventDays.Text;

				// The written page loads the two scripts and calls refreshAlertFrame when its body
				// loads.
				Response.Write("<html><head>");
				Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
				Response.Write("<script language=\"javascript\" src=\"js/alertsEvents.js\" type=\"text/javascript\"></script>");
				Response.Write("</head><body onload=\"refreshAlertFrame();\"></body></html>");
			}
			catch(System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Error error  = new Error(ex);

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
