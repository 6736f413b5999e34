/*
 * Runs the case organizer page. On load it only calls VerifySessionState; any failure other than a
 * thread abort is wrapped in an Error object and sent through the response with the session info.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for CaseOrganizer.
	/// </summary>
	public class CaseOrganizer : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm caseOrganizer;
		protected System.Web.UI.WebControls.Panel CaseOrgTabs;
		protected System.Web.UI.WebControls.TextBox CaseOrgFile;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A ThreadAbortException, as Response.End or Redirect raise, is dropped so it is
				// not sent as an error.
				VerifySessionState();
			}
			catch(System.Threading.ThreadAbortException){}
			catch(System.Exception ex)
			{
				Midania.BusinessLogic.Error error = new Midania.BusinessLogic.Error( ex );
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}
	}
}
