/*
 * Builds the alerts-and-events page for the current case. After the session check, it reads the
 * case's permissions and writes each case and global alert right into a text box as a "True" or
 * "False" string. When the user holds either the case or the global alert access right and the
 * case returns an alert manager collection, it binds an alerts XML document to the Xml control and
 * renders it through AlertsEvents.xslt. Any exception other than a thread abort is wrapped in
 * Error and sent with the session.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Xml;
using System.Threading;

using Midania.BusinessLogic;
using SLTMain;
using VELRONOR;

namespace Midania.Web.UI
{
	public class AlertsEvents : PageBase
	{
		/// <summary>
		/// Ends as "something" only when alert XML was bound, otherwise stays "null".
		/// </summary>
		protected System.Web.UI.WebControls.TextBox alertStatus;
		protected System.Web.UI.WebControls.TextBox CanAddEditCaseAlerts;
		protected System.Web.UI.WebControls.TextBox CanViewCaseAlerts;
		protected System.Web.UI.WebControls.TextBox CanDeleteCaseAlerts;
		protected System.Web.UI.WebControls.TextBox CanViewGlobalAlerts;
        protected System.Web.UI.WebControls.TextBox CanAddEditGlobalAlerts;
		protected System.Web.UI.WebControls.TextBox CanDeletGlobalAlerts;
        protected System.Web.UI.WebControls.TextBox txtArgs;
		protected System.Web.UI.WebControls.Xml alertsEventsXML;

		#region Page Load
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// ThreadAbortException is swallowed because Response.End and Response.Redirect raise
			// it to stop a request, and it must not be reported as an error.
			try
			{
				VerifySessionState();
				CultureInfo culture = CultureFormatProvider.Instance().Culture;
				CaseInformation cInfo = Session["caseinfo"] as CaseInformation;
				// Check Permissions
				IPermissions perms = cInfo.Permissions();
				

				// Set before any permission check, so a user lacking both access rights, or a case
				// with no alert manager collection, leaves the marker at "null".
				alertStatus.Text = "null";
				if(perms.HasRight(RemotePermissionEnum.spriGlobalAlertsAccess) ||
					perms.HasRight(RemotePermissionEnum.spriCaseAlertEventsAccess))
				{
					// bool.ToString yields "True" or "False" whatever culture is passed, so these
					// boxes hold fixed English words.
					CanViewCaseAlerts.Text= perms.HasRight(RemotePermissionEnum.spriCaseAlertEventsAccess).ToString(culture);
					CanAddEditCaseAlerts.Text=perms.HasRight(RemotePermissionEnum.spriCaseAlertsEdit).ToString(culture);
					CanDeleteCaseAlerts.Text=perms.HasRight(RemotePermissionEnum.spriCaseAlertsDelete).ToString(culture);
					CanViewGlobalAlerts.Text=perms.HasRight(RemotePermissionEnum.spriGlobalAlertsAccess).ToString(culture);
                    CanAddEditGlobalAlerts.Text=perms.HasRight(RemotePermissionEnum.spriGlobalAlertsEdit).ToString(culture);
					CanDeletGlobalAlerts.Text=perms.HasRight(RemotePermissionEnum.spriGlobalAlertsDelete).ToString(culture);

					IAlertManagerCollection amCol=cInfo.GetAlertManagerCollection();
                    Midania.BusinessLogic.AlertsEvents alertsEvents = new Midania.BusinessLogic.AlertsEvents();
                    if (amCol != null)
                    {
                        //If no alerts for this user, load default alerts.
                        alertsEventsXML.Document = alertsEvents.GetAlertsDocument (amCol,cInfo);
                        // A first node with no children means the user's own alert list is empty.
                        // The default alerts go into DocumentContent, which the Xml control parses
                        // as XML text, rather than into Document.
                        if (alertsEventsXML.Document.FirstChild.HasChildNodes == false)
                        {
                            alertsEventsXML.DocumentContent = alertsEvents.GetDefaultAlertsDocument(cInfo) ;
                        }
                        // The transform is set on both paths, so default and user alerts render
                        // through the same stylesheet.
                        alertsEventsXML.TransformSource = "AlertsEvents.xslt";
                        alertStatus.Text = "something";
                    }
				}
			}
			catch (ThreadAbortException)
			{
			}
			// catch exception and display what happened
			catch(System.Exception err)
			{
				Error error = new Error(err);
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
		}
		#endregion

		#region Page Init, InitializeComponent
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
