namespace Midania.Web.UI 
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Security;


	using Midania.BusinessLogic;
	using Midania.Session;

	using SLTMain;


	/// <summary>
	/// Logout.
	/// </summary>
	public class Logout: PageBase
	{
		protected System.Web.UI.WebControls.Label CopyRight;


		
		protected SLTMain.IFeatures m_Features;


		/// <summary>
		/// Raises the Load event and performs logout services.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		protected void Page_Load(Object sender, EventArgs e)
		{

			// Licences are released before forms sign-out and before the session is cleared.
			// User.Identity.Name is still read from this request's principal at that point.
			// Licensing-service failures are reported through Error in the top window, and a
			// ThreadAbortException from Response.End is swallowed.
			try
			{
				// Make certain the garbage collection is run immediately.
				System.GC.Collect();
				// Waiting for finalizers between the two collections lets the second Collect
				// reclaim objects whose finalizers have just run.
				System.GC.WaitForPendingFinalizers();
				System.GC.Collect();

				// Keeps browsers and proxies from storing the logout response.
				Response.Cache.SetNoStore();

				VersionInfo versionInfo;
				versionInfo = new VersionInfo();
				CopyRight.Text = System.Web.HttpUtility.HtmlEncode(versionInfo.GetCopyright());
	
				LicenseManager pLicenseManager = GetLicenseManager();
				pLicenseManager.Logout(User.Identity.Name);

				FormsAuthentication.SignOut();

				if (m_Features == null)
				{
					m_Features = new SLTMain.FeaturesClass();
				}

				// We are explicitly logging out when the user
				// clicks Logout button in the browser and this is
				// the best place to put this.
				KillSearchResultsThread();

				// Abandon only takes effect at the end of the request. Clear empties the session
				// items at once for the rest of this request.
				this.Session.Clear();
				this.Session.Abandon();

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();

			}
			catch(System.Net.WebException exp)
			{
				Error err = new Error(exp, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				err.m_bShowInTopWindow = true;
				err.Send(Response, this.Session);
			}
			catch(System.Web.Services.Protocols.SoapException exp)
			{
				Error err = new Error(exp, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				err.m_bShowInTopWindow = true;
				err.Send(Response, this.Session);
			}
			catch(System.Threading.ThreadAbortException)
			{
			}
			catch(Exception ex)
			{
				Error err = new Error(ex);
				err.Send(Response, this.Session);
			}
		}

        /// <summary>
        /// If resolving features throws, the default image tag is returned.
        /// </summary>
        public string EmitTopHTML()
        {
            String sTopHTML = "<IMG src=\"images/CT_Sum_WebBlaze.gif\">";
            try
            {
                if (m_Features == null)
                {
                    m_Features = new FeaturesClass();
                }

                if (m_Features.IsFeatureInstalled(FeatureEnum.FeatureWebBlazeReview))
                {
                    sTopHTML = "<IMG src=\"images/CT_Sum_WebBlaze.gif\">";
                }
            }
            catch
            {
                sTopHTML = sTopHTML;
            }
            return sTopHTML;
        }

		#region Web Form Designer generated code
		
		/// <summary>
		/// Raises the Init event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnInit(EventArgs e)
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
