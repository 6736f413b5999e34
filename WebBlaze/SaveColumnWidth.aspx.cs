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
	/// <summary>
	/// Summary description for SaveColumnWidth.
	/// </summary>
	public class SaveColumnWidth : PageBase
	{
		protected System.Web.UI.WebControls.TextBox DBID;
		protected System.Web.UI.WebControls.TextBox tableName;		
		protected System.Web.UI.WebControls.TextBox columnWidth;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();
				// An empty width list leaves the stored setting untouched.
				if (columnWidth.Text.Length > 0)
				{
					// For example, "120þ80þ" becomes "120,80," and then "120,80". Only one
					// trailing comma is removed.
					string text = string.Join(",", columnWidth.Text.Split('þ'));

					if (text.EndsWith(","))
					{
						text = text.Substring(0, text.Length - 1);
					}

					CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
					if (caseInfo != null)
					{
						SLTMain.Settings settings = caseInfo.SettingsCase(User.Identity.Name);
						if (settings != null)
						{
							// Widths are keyed per decoded database id and table name, for example
							// "3-Documents", within the user's case settings.
							settings.set_SectionKey(Server.UrlDecode(DBID.Text)  + "-" + Server.UrlDecode(tableName.Text), "ColumnWidths", text);
						}
					}
				}
			}
			catch (System.Threading.ThreadAbortException) {}
			catch (Exception ex)
			{
				// ThreadAbortException is caught above, so a Response.End or Redirect is not
				// reported here as an error.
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
