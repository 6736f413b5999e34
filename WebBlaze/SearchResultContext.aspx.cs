/*
 * Renders one page of search results through SearchResultContext.xslt and fills hidden text boxes
 * the client reads: page number, scroll target, total rows, absolute position and floating viewer
 * sizes. The search manager is found in two session steps:
 * Session["SearchResultManagerWorkerThread"] holds an id string, and the manager is stored under
 * that key name with the id appended. An error left in Session["SearchResultsError"] is checked
 * both before and after the page is built. When one is found, the query is ended, the manager is
 * removed and the user is sent to the error page.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Xsl;
using SLTMain;
using Midania.BusinessLogic;
using Constants = Midania.BusinessLogic.Constants;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for SearchResultContext.
	/// </summary>
	public class SearchResultContext : PageBase
	{
		protected System.Web.UI.WebControls.TextBox currentPgNum;
		protected System.Web.UI.WebControls.TextBox scrollPosId;
		protected System.Web.UI.WebControls.Xml SearchResultsContextXml;
		protected System.Web.UI.WebControls.TextBox dockedEdoc;
		protected System.Web.UI.WebControls.TextBox dockedImg;
		protected System.Web.UI.WebControls.TextBox focusDocked;
		
		protected System.Web.UI.WebControls.TextBox dockedWidth;
		
		//Floating Viewer Size and position
		protected System.Web.UI.WebControls.TextBox documentViewerWidth;
		protected System.Web.UI.WebControls.TextBox documentViewerHeight;
		protected System.Web.UI.WebControls.TextBox documentViewerX;
		protected System.Web.UI.WebControls.TextBox documentViewerY;
		protected System.Web.UI.WebControls.TextBox imageViewerWidth;
		protected System.Web.UI.WebControls.TextBox imageViewerHeight;
		protected System.Web.UI.WebControls.TextBox imageViewerX;
		protected System.Web.UI.WebControls.TextBox imageViewerY;
		protected System.Web.UI.WebControls.TextBox totalRows;
		protected System.Web.UI.WebControls.TextBox absPosition;
		
		protected System.Web.UI.WebControls.TextBox url;
		
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Handles an error left by an earlier search before any result page is built.
				this.CheckSearchResultsForError();

				VerifySessionState();

				this.SearchResultsContextXml.TransformSource = "SearchResultContext.xslt";

				String wthread = Session["SearchResultManagerWorkerThread"] as String;
				SearchResultManager mgr = Session["SearchResultManagerWorkerThread" + wthread] as SearchResultManager;

				if(mgr != null)
				{
					String pageNum = Request.QueryString.Get("page");
					String scrollId = Request.QueryString.Get("scrollId");

					// With no page requested, waits until the manager has the first page ready,
					// then shows page 1.
					if(pageNum == null || pageNum.Length == 0)
					{
						mgr.WaitForFirstPage();
						pageNum = "1";
					}

					this.scrollPosId.Text = scrollId;
					this.currentPgNum.Text = pageNum;

					System.Globalization.CultureInfo m_Culture = CultureFormatProvider.Instance().Culture;
					// A non-numeric page value throws FormatException here, which the general
					// catch below reports through Error.
					Int32 iPage = Int32.Parse(pageNum, m_Culture);

					// Set only when a manager exists in session.
					this.totalRows.Text = mgr.NoOfCoreRecords.ToString();

					this.SearchResultsContextXml.Document = mgr.GetSearchResultPage(iPage);

					// Takes the absolute position from the first Ocr element anywhere in the
					// result document, if there is one.
					XmlNode node =  this.SearchResultsContextXml.Document.SelectSingleNode("//Ocr");
					if(node != null)
					{
						XmlAttribute att = node.Attributes["absolutePosition"];
						if(att == null) // Netscape hack for BUG #40094
						{
							att = node.Attributes["absolutePosition:absolutePosition"];
						}

						if(att != null)
						{
							this.absPosition.Text = att.Value;
						}
					}
				}

				//View Utility
				CaseInformation info = this.Session["caseinfo"] as CaseInformation;
				// Viewer settings are looked up per user, keyed by the logged-in identity name.
				ISettings theCaseSettings = info.SettingsCase(this.User.Identity.Name);

				//Gets whether to view in the floating or docked view
				GetDockedOrFloatingView(theCaseSettings);

				//This Checks for ViewError On the Image (ONLY)
				this.CheckSearchResultsForError();
			}
			catch (System.Threading.ThreadAbortException)
			{
				// no-op
			}
			catch (Exception exception)
			{
				// Any other failure, including ones from the settings lookup, is wrapped in Error
				// and sent with the response and session.
				Error err = new Error(exception);
				err.Send(this.Response, this.Session);
			}
		}

		/// <summary>
		/// Takes the pending error out of session before acting on it, so each stored error is
		/// handled by one request only. When an error is present, the current search manager's
		/// query is ended and its session entry dropped before GC.Collect runs. The error is then
		/// moved to Session["Error"] and the response is redirected.
		/// </summary>
		private void CheckSearchResultsForError()
		{
			Error err = this.Session["SearchResultsError"] as Error;
			this.Session.Remove("SearchResultsError");

			if(err != null)
			{
				String wthread = Session["SearchResultManagerWorkerThread"] as String;
				SearchResultManager mgr = Session["SearchResultManagerWorkerThread" + wthread] as SearchResultManager;
				if(mgr != null)
				{
					mgr.EndQuery(this.Session);
					mgr = null;
					this.Session.Remove("SearchResultManagerWorkerThread" + wthread);
					System.GC.Collect();
				}
				err.AddErrorToSession(this.Session, "Error");
				err.RedirectToErrorPage(this.Response);
			}
		}

		/// <summary>
		/// Copies eight values from the floating viewer settings section (width, height, X and Y
		/// for the document viewer and for the image viewer) into the matching text boxes. No
		/// docked setting is read here.
		/// </summary>
		private void GetDockedOrFloatingView(ISettings theCaseSettings)
		{
			//Floating Doc Viewer Restored size and position
			this.documentViewerWidth.Text = theCaseSettings.get_SectionKey(Constants.SETTINGS_FLOATING_VIEWER, Constants.SETTINGS_FLOATING_VIEWER_EDOCWIDTH);
			this.documentViewerHeight.Text = theCaseSettings.get_SectionKey(Constants.SETTINGS_FLOATING_VIEWER, Constants.SETTINGS_FLOATING_VIEWER_EDOCHEIGHT);
			this.documentViewerX.Text = theCaseSettings.get_SectionKey(Constants.SETTINGS_FLOATING_VIEWER, Constants.SETTINGS_FLOATING_VIEWER_EDOCX);
			this.documentViewerY.Text = theCaseSettings.get_SectionKey(Constants.SETTINGS_FLOATING_VIEWER, Constants.SETTINGS_FLOATING_VIEWER_EDOCY);

			//Floating Image viewer Restored size
			this.imageViewerWidth.Text = theCaseSettings.get_SectionKey(Constants.SETTINGS_FLOATING_VIEWER, Constants.SETTINGS_FLOATING_VIEWER_IMAGEWIDTH);
			this.imageViewerHeight.Text = theCaseSettings.get_SectionKey(Constants.SETTINGS_FLOATING_VIEWER, Constants.SETTINGS_FLOATING_VIEWER_IMAGEHEIGHT);
			this.imageViewerX.Text = theCaseSettings.get_SectionKey(Constants.SETTINGS_FLOATING_VIEWER, Constants.SETTINGS_FLOATING_VIEWER_IMAGEX);
			this.imageViewerY.Text =theCaseSettings.get_SectionKey(Constants.SETTINGS_FLOATING_VIEWER, Constants.SETTINGS_FLOATING_VIEWER_IMAGEY);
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
