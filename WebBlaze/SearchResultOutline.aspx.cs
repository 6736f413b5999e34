/*
 * Renders the outline of results for a search run by a SearchResultManager kept in session. It
 * fills the text boxes SearchInProgress, NumOfPg and AlertsForUser, and feeds an Xml control that
 * is transformed with SearchResultOutline.xslt. The session entry
 * "SearchResultManagerWorkerThread" holds a thread id, and the manager sits under that key with
 * the id appended. CheckSearchResultsForError runs before and after the rendering work. It looks
 * for an error object in session and, if one is found, ends the query, drops the manager and
 * redirects to the error page.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using MidaniaBL = Midania.BusinessLogic;

namespace Midania.Web.UI
{
	// Web Form Code Behind class for rendering list of search results
	public class SearchResultOutline : Midania.Web.UI.PageBase 
	{	
		// Controls on the Web Form

		protected System.Web.UI.WebControls.Xml SearchResultsOutlineXml;
		/// <summary>
		/// Set to "1" while the manager reports a search in progress and "0" otherwise.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox SearchInProgress;
		protected System.Web.UI.WebControls.TextBox AlertsForUser;
        protected System.Web.UI.WebControls.TextBox NumOfPg;

        protected void Page_Load(object sender, System.EventArgs e)
		{
			MidaniaBL.SearchResultManager aSearchResultManager;

			try 
			{
                // Checked before rendering, so an error recorded by the worker since the last
                // request redirects at once; the check at the end of the load catches one recorded
                // in the meantime.
                CheckSearchResultsForError();

				VerifySessionState();

				aSearchResultManager = null;
				SearchResultsOutlineXml.TransformSource = "SearchResultOutline.xslt";

                string threadId_SearchResultManager = this.Session["SearchResultManagerWorkerThread"] as string;
                // With no thread id, the concatenation yields the bare key, whose value is a
                // string, so the cast gives null.
                aSearchResultManager = this.Session["SearchResultManagerWorkerThread" + threadId_SearchResultManager] as Midania.BusinessLogic.SearchResultManager;

 				// With no manager, the page renders with no outline and the text boxes keep their
 				// markup values.
 				if (aSearchResultManager != null)
				{
                    System.Globalization.CultureInfo cultureInfo = MidaniaBL.CultureFormatProvider.Instance().Culture;
                    NumOfPg.Text = aSearchResultManager.NumberOfPages.ToString(cultureInfo);

					if (aSearchResultManager.SearchInProgress) 
					{
						SearchInProgress.Text = "1";
					}
					else 
					{
						SearchInProgress.Text = "0";
					}

					// The outline is loaded only when there is at least one page.
					if (aSearchResultManager.NumberOfPages > 0) 
					{
						NumOfPg.Text = aSearchResultManager.NumberOfPages.ToString(cultureInfo);
						System.Xml.XmlDocument outline = aSearchResultManager.GetSearchResultOutline();
						// The copy is taken while holding the outline's lock, and the control gets
						// the clone rather than the manager's own document.
						lock (outline) SearchResultsOutlineXml.Document = (System.Xml.XmlDocument)outline.Clone();
					}

                    // Each returned message is appended to AlertsForUser, followed by a newline.
                    StringCollection messages = aSearchResultManager.GetMessages(true);
				
					foreach(string message in messages)
						AlertsForUser.Text += message + "\n";						
				}

				// Determine if an error recorded in worker thread
                CheckSearchResultsForError();
			}
			catch (System.Threading.ThreadAbortException)
			{
				// this exception gets thrown as part of normal redirect processing.
			}
			catch(Exception exc)
			{
				Midania.BusinessLogic.Error error = new Midania.BusinessLogic.Error(exc);
                error.Send(Response, (Midania.Session.SessionInfo)this.Session);		
			}
		}

        /// <summary>
        /// Handles an error left in session under "SearchResultsError". The entry is removed at
        /// once, so each recorded error is handled only once. Any manager for the current thread id
        /// has EndQuery called and is removed from session. The error is then stored under "Error"
        /// before the redirect to the error page.
        /// </summary>
        private void CheckSearchResultsForError()
        {
            // Determine if an error recorded in worker thread
            Midania.BusinessLogic.Error Err = this.Session["SearchResultsError"] as Midania.BusinessLogic.Error;
            this.Session.Remove("SearchResultsError");
            if (Err != null)
            {
                string threadId_SearchResultManager = this.Session["SearchResultManagerWorkerThread"] as string;
                Midania.BusinessLogic.SearchResultManager searchResultManager = this.Session["SearchResultManagerWorkerThread" + threadId_SearchResultManager] as Midania.BusinessLogic.SearchResultManager;
                if (searchResultManager != null)
                {
                    // The query is ended before the manager's session entry is removed; GC.Collect
                    // then forces a full collection.
                    searchResultManager.EndQuery((Midania.Session.SessionInfo)this.Session);
                    searchResultManager = null;
                    this.Session.Remove("SearchResultManagerWorkerThread" + threadId_SearchResultManager);
                    GC.Collect();
                }
                Err.AddErrorToSession((Midania.Session.SessionInfo)this.Session, "Error");
                Err.RedirectToErrorPage(Response);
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
            this.ID = "SearchResultOutline";
        }
		#endregion
	}
}
