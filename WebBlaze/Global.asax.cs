/*
 * Checks every incoming request and rejects with a 404 any path that contains a backslash or whose
 * physical path is not already in its canonical full form. On a request that finds no folders
 * table in application state, it checks whether the feature FeatureEnum.enhSearchAggregatedSearch
 * is installed and stores one of two sets of folder-table and column names there for the rest of
 * the application to read. The other application and session handlers are empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using SLTMain;

namespace Midania.Web {
	/// <summary>
	/// Summary description for Global.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		public Global()
		{
			InitializeComponent();
		}	

		protected void Application_Start(Object sender, EventArgs e)
		{
		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{
		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{
            // GetFullPath resolves relative segments such as "..", so any physical path that
            // changes under it differs from the path the request mapped to and is refused.
            if (Request.Path.IndexOf('\\') >= 0 || System.IO.Path.GetFullPath(Request.PhysicalPath) != Request.PhysicalPath) {
				throw new HttpException(404, "not found");
			}

            // Application state is shared by all requests, so the names are filled in when
            // FoldersTable is still unset and later requests skip the feature check.
            if (Application["FoldersTable"] == null)
            {
                IFeatures featureChecker;
                featureChecker = new FeaturesClass();
                // The installed feature picks which naming set is stored; both sets use the same
                // FoldersTable and FolderColumn values and differ in the remaining names.
                if (featureChecker.IsFeatureInstalled(FeatureEnum.enhSearchAggregatedSearch))
                {
                    Application["FoldersTable"] = "_folders";
                    Application["FolderColumnName"] = "folder";
                    Application["FolderColumn"] = "folder";
                    Application["TypeColumn"] = "type_cd";
                    Application["CreatorColumn"] = "Creator";
                    Application["ParentColumn"] = "parent";
                    Application["GranteeColumn"] = "grantee";
                    Application["PersonalFolderColumn"] = "personal_folders";
                    Application["CaseFolderColumn"] = "case_folders";
                    Application["GroupFolderColumn"] = "group_folders";
                    Application["UniqueIDColumn"] = "RowGUID";
                }
                else
                {
                    Application["FoldersTable"] = "_folders";
                    Application["FolderColumnName"] = "folders";
                    Application["FolderColumn"] = "folder";
                    Application["TypeColumn"] = "#type";
                    Application["CreatorColumn"] = "#creator";
                    Application["ParentColumn"] = "#parent";
                    Application["GranteeColumn"] = "#grantee";
                    Application["PersonalFolderColumn"] = "PrsnlFld";
                    Application["CaseFolderColumn"] = "CaseFld";
                    Application["GroupFolderColumn"] = "GroupFld";
                    Application["UniqueIDColumn"] = "#uuid";

                    // Only this branch sets MarkupData; with the feature installed it stays unset.
                    Application["MarkupData"] = "";
                }
            }
		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{
			// nothings is needed here

			
		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{
			// nothings is needed here
			
		}

		protected void Application_Error(Object sender, EventArgs e)
		{
		}

		protected void Session_End(Object sender, EventArgs e)
		{
			// nothings is needed here
			
		}

		/// <summary>
		/// Event triggered when the application object is terminated
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Application_End(Object sender, EventArgs e)
		{
			// nothings is needed here

		}

		#region Web Form Designer generated code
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
