using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Threading;

using Midania.BusinessLogic;
using SLTMain;

namespace Midania.Web.UI
{
	public class Home : PageBase
	{
		protected System.Web.UI.WebControls.HyperLink BuildLink;
		protected System.Web.UI.WebControls.Label CopyRight;

		#region Page Load
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();

				VersionInfo objVInfo = new VersionInfo();
				BuildLink.Text = objVInfo.GetVersionString();
                CopyRight.Text = System.Web.HttpUtility.HtmlEncode(objVInfo.GetCopyright());
				
				CaseInformation cInfo = Session["caseinfo"] as CaseInformation;

                // Check Permissions
				IPermissions perms = cInfo.Permissions();
				bool hasAccess = perms.HasRight(RemotePermissionEnum.spriCanAccessVersionAbout);

                // Without the right, the link keeps its default class and gets no click handler.
                // The handler returns false so the browser does not follow the link.
                if(hasAccess)
                {
                    BuildLink.CssClass="enabledButton";
                    BuildLink.Attributes.Add("onclick","javascript:versionAbout();return false;");
                    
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
