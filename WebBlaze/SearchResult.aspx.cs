/*
 * Search results page that manages an asynchronous search kept in session state. Page_Load loads
 * the floating image-viewer geometry from the user's case settings. On the first request it clears
 * the "CoreGrid" data source, then keeps, reuses or replaces the session's SearchResultManager, or
 * asks the client whether to reuse cached results. For a closed OCR search it also fills
 * "CoreGrid" from an Ocr data source. Cancel_Click ends the manager and removes the "CoreGrid" and
 * "CoreSR" sources.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Principal;
using System.Text;

using Midania.BusinessLogic;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for SearchResult.
	/// </summary>
        public class SearchResult : PageBase
        {
                /// <summary>
                /// Hidden field that echoes the isOCRSearch query value back to the client.
                /// </summary>
                protected System.Web.UI.HtmlControls.HtmlInputHidden isOCRSearch;
                protected System.Web.UI.WebControls.TextBox imageViewerWidth;
                protected System.Web.UI.WebControls.TextBox imageViewerHeight;
                protected System.Web.UI.WebControls.TextBox imageViewerX;
                protected System.Web.UI.WebControls.TextBox imageViewerY;
                protected System.Web.UI.WebControls.TextBox ExcerptsPerPage;
                protected System.Web.UI.WebControls.Button cancel;
                protected System.Web.UI.WebControls.TextBox CanViewCoreDB;
                protected void Page_Load(object sender, System.EventArgs e)
                {
			try
			{
				VerifySessionState();

        			isOCRSearch.Value = Request.QueryString.Get( "isOCRSearch" );

				string isClosed = Request.QueryString.Get( "isClosed" );
				SLTMain.CaseInformation caseInformation = this.Session["caseinfo"] as SLTMain.CaseInformation;

                                // Settings are read for the current user's name within the
                                // session's case.
                                SLTMain.ISettings settings = ((SLTMain.ICaseInformation)caseInformation).SettingsCase(User.Identity.Name);
				GetDockedOrFloatingView( settings );
  
				// This runs on postbacks too, whenever both isClosed and isOCRSearch are "true".
				if (isClosed == "true" && isOCRSearch.Value == "true")
				{
					RemoveDataSourceFromMap( "CoreGrid" );
				}

				if ( !IsPostBack )
				{
					// clear the old search result grid datasource.
					RemoveDataSourceFromMap( "CoreGrid" );

					//
					// Check existing SeachResultManager
					//
					string workerThreadContextKey = this.Session["SearchResultManagerWorkerThread"] as string;

					// The manager is found in two steps:
					// Session["SearchResultManagerWorkerThread"] holds a key suffix, and the
					// manager is stored under that prefix plus the suffix. A null suffix leaves
					// only the prefix.
					SearchResultManager searchResultManager = this.Session["SearchResultManagerWorkerThread" + workerThreadContextKey] as SearchResultManager;

					bool isBeginQueryNeeded = true;
					string inputQuery = Request.QueryString.Get("Query");
                    string canRunQuery = Request.QueryString.Get("canRunQuery");

                    // The Query value is URL-decoded using the system's default ANSI code page.
                    inputQuery = System.Web.HttpUtility.UrlDecode(inputQuery, System.Text.Encoding.Default);
					
					CoreFormTableFinder coreTableFinderObject = new CoreFormTableFinder(caseInformation);
					string tableName = coreTableFinderObject.GetTableName();

                    if (searchResultManager != null)
                    {
                        // When canRunQuery is "false", an existing manager is kept without any
                        // comparison and no new query starts.
                        if (canRunQuery != "false")
                        {
                            // The previous results count as reusable only if the manager reports
                            // the same session, query text and table.
                            isBeginQueryNeeded = !searchResultManager.IsPreviousSearchResultsEqual((Midania.Session.SessionInfo)this.Session, inputQuery, tableName);

                            // Outcomes: if the results match and useCache is missing or empty, a
                            // page runs ShowUseSearchResultsCacheMsg and the response ends. If
                            // useCache is "1", the manager is kept. Any other useCache value, or
                            // results that differ, ends the old query and starts a new one.
                            string cachedValue = GetQueryString("useCache", string.Empty);
                            bool isCacheMessageShown = false;
                            if (isBeginQueryNeeded == false)
                            {
                                if ( cachedValue == null || cachedValue.Length == 0 )
                                {
                                    Response.Clear();
                                    Response.Write("<html><head>");
                                    Response.Write("<meta http-equiv=\"Pragma\" content=\"no-cache\"/>");
                                    Response.Write("<meta http-equiv=\"Expires\" content=\"-1\"/>");
                                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                                    Response.Write("<script language=\"javascript\" src=\"js/search.js\" type=\"text/javascript\"></script>");
                                    Response.Write("<script language=\"vbscript\" src=\"vbScript/messageBox.vbs\" type=\"text/vbscript\"></script>");
                                    Response.Write("</head><body onload=\"ShowUseSearchResultsCacheMsg();\"></body></html>");
                                    // Response.End raises ThreadAbortException, which the outer
                                    // catch swallows, so the rest of Page_Load does not run for
                                    // this request.
                                    Response.End();
                                    isCacheMessageShown = true;
                                }
                            }
                            if (!isCacheMessageShown)
                            {
                                bool useCache = (cachedValue == null) ? false : cachedValue.Equals("1");
                                if (isBeginQueryNeeded == false)
                                    isBeginQueryNeeded = !useCache;
                                if (isBeginQueryNeeded)
                                {
                                    searchResultManager.EndQuery((Midania.Session.SessionInfo)this.Session);
                                    searchResultManager = null;
                                    System.GC.Collect();
                                }
                            }
                        }
					}
					//
					// Create a new SearchResultManager
					//
					if (isBeginQueryNeeded == true && canRunQuery != "false" )
					{
                        // The new manager captures the process's current Windows identity.
                        WindowsIdentity currentWindowsIdentity = WindowsIdentity.GetCurrent();
                        searchResultManager = new SearchResultManager(currentWindowsIdentity, tableName);
                        // Run the async query
                        searchResultManager.BeginQuery((Midania.Session.SessionInfo)this.Session, inputQuery);
                        
					}
					
					if (canRunQuery == "false")
					{
						canRunQuery = "true";
					}

					////Handling OCR queries
					if (isClosed == "true" && isOCRSearch.Value == "true")
					{
						// The Ocr source is stored as "CoreGrid" only when Query returns true, so
						// otherwise "CoreGrid" stays removed.
						TypedRecordSetDataSource datasource = new Midania.BusinessLogic.Ocr( caseInformation, (Midania.Session.SessionInfo)this.Session);
                        datasource.SetFields((System.Collections.Specialized.StringCollection)null);
						if (datasource.Query(new QueryParameters(inputQuery)) == true)
						{
							SetDataSourceInMap("CoreGrid", datasource);
						}
					}

                    System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
                    // ExcerptsPerPage is filled only when a manager exists, formatted with the
                    // application's culture.
                    if (searchResultManager != null)
                        this.ExcerptsPerPage.Text = searchResultManager.ExcerptsPerPage.ToString(culture);

                    SLTMain.Permissions permissions = ((SLTMain.ICaseInformation)caseInformation).Permissions();
                    bool canView = permissions.HasRight(SLTMain.RemotePermissionEnum.eViewRawData);
                    // bool.ToString writes "True" or "False", based on the eViewRawData right.
                    this.CanViewCoreDB.Text = canView.ToString();
                    
				}
			}
			catch (System.Threading.ThreadAbortException){}
			catch(Exception ex)	
			{
					Error err = new Error(ex);
					err.Send(Response, (Midania.Session.SessionInfo)this.Session);
			}
		}
        
        /// <summary>
        /// Finds the manager the same two-step way as Page_Load. Both data sources are removed even
        /// when no manager exists.
        /// </summary>
        protected void Cancel_Click(object sender, System.EventArgs e)
        {
			try
			{
				string workerThreadContextKey = this.Session["SearchResultManagerWorkerThread"] as string;

				SearchResultManager searchResultManager = this.Session["SearchResultManagerWorkerThread" + workerThreadContextKey] as SearchResultManager;

				if (searchResultManager != null)
				{
					searchResultManager.EndQuery((Midania.Session.SessionInfo)this.Session);
					searchResultManager = null;
					System.GC.Collect();
				}
				RemoveDataSourceFromMap( "CoreGrid" );
				RemoveDataSourceFromMap( "CoreSR" );
			}
			catch (System.Threading.ThreadAbortException){}
			catch(Exception err) 
			{
				Error clientError = new Error(err);
				clientError.Send(Response, (Midania.Session.SessionInfo)this.Session);
			}

        }

        /// <summary>
        /// Copies the FloatingView section keys ImageWidth, ImageHeight, ImageX and ImageY into the
        /// viewer text boxes.
        /// </summary>
        private void GetDockedOrFloatingView( SLTMain.ISettings theCaseSettings )
        {
           
            imageViewerWidth.Text = theCaseSettings.get_SectionKey("FloatingView","ImageWidth");
            imageViewerHeight.Text = theCaseSettings.get_SectionKey("FloatingView","ImageHeight");
            imageViewerX.Text = theCaseSettings.get_SectionKey("FloatingView","ImageX");
            imageViewerY.Text = theCaseSettings.get_SectionKey("FloatingView","ImageY");
        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent has an empty body, so this override adds nothing beyond base.OnInit.
        /// </summary>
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
