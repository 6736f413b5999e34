/*
 * Saves the case tree's width, height and view, posted in three text fields, into the current
 * user's case settings under the CaseTreeSaveSettings section. Only postbacks write anything.
 * Nothing is saved when the session has no case information or the user has no settings object.
 * Errors other than ThreadAbortException are reported through Error.Send.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Midania.BusinessLogic;
using SLTMain;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for SaveCaseTreeDetails.
	/// </summary>
	//===========================================================
	public class SaveCaseTreeDetails : Midania.Web.UI.PageBase
	//===========================================================
	{
		protected System.Web.UI.HtmlControls.HtmlForm SaveCaseTreeDetailsForm;
		protected System.Web.UI.WebControls.TextBox caseTreeWidth;
		protected System.Web.UI.WebControls.TextBox caseTreeHeight;
		protected System.Web.UI.WebControls.TextBox caseTreeView;
		//-------------------------------------------------------
		protected void Page_Load(object sender, System.EventArgs e)
		//-------------------------------------------------------
		{
			try
			{
				if (IsPostBack)
				{
					SLTMain.CaseInformation objCaseInfo = this.Session["caseinfo"] as SLTMain.CaseInformation;
					if (objCaseInfo != null)  // just in case - lost of caeinformation not caught by IsPostBack
					{
						// The settings object is chosen by the authenticated user name, so each
						// user keeps their own tree layout.
						SLTMain.Settings objSettings = objCaseInfo.SettingsCase(User.Identity.Name);
						if (objSettings != null)
						{
							// The values are stored as the field text, without parsing.
							objSettings.set_SectionKey("CaseTreeSaveSettings", "CaseTreeWidth", caseTreeWidth.Text);
							objSettings.set_SectionKey("CaseTreeSaveSettings", "CaseTreeHeight", caseTreeHeight.Text);
							objSettings.set_SectionKey("CaseTreeSaveSettings", "CaseTreeView", caseTreeView.Text);
						}
					}
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
				// Eat these. It is caused by Response.End();
			}
			catch (Exception ex)
			{
				Error objErr = new Error(ex);
				objErr.Send(Response, Session);
			}
		}
	}
}
