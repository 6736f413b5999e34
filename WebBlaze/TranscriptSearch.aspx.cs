/*
 * Finds the next hit of a search phrase in a transcript and writes its start and end positions
 * back into the posted fields. When TranscriptSearchID is filled, the phrase is translated, the
 * transcript is searched, and the finder starts at the end of the previous hit. Success then holds
 * "1" with new positions, "0" for a first miss, or "NoHit" when a miss follows a posted "0". A
 * phrase that translates to empty stops the search and puts a message in Success.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;
using Microsoft.Win32;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for TranscriptSearch.
	/// </summary>
	//===========================================================
	public class TranscriptSearch : PageBase
	//===========================================================
	{
		protected System.Web.UI.WebControls.TextBox StartAbsLineNum;
		protected System.Web.UI.WebControls.TextBox EndAbsLineNum;
		protected System.Web.UI.WebControls.TextBox StartCharPos;
		protected System.Web.UI.WebControls.TextBox EndCharPos;
		protected System.Web.UI.WebControls.TextBox TranscriptSearchID;
		protected System.Web.UI.WebControls.TextBox Success;
		protected System.Web.UI.WebControls.TextBox SearchPhrase;

		//-------------------------------------------------------
		protected void Page_Load(object sender, System.EventArgs e)
		//-------------------------------------------------------
		{
			try
			{
				VerifySessionState();

				string strTranscriptSearchID = TranscriptSearchID.Text;

				// An empty id means no search was asked for, and the fields go back as posted.
				if (strTranscriptSearchID.Length > 0)
				{
					SLTMain.CaseInformation iCase = Session["caseinfo"] as SLTMain.CaseInformation;

					QuickSearch qsrch = new QuickSearch();
					BELDEVIK.ITextDocQuickSearchTranslator objTran = new BELDEVIK.TextDocQuickSearchTranslatorClass();
					// The search uses the translated phrase, not the raw text typed by the user.
					string strPhrase = objTran.TranslateQuickSearch(SearchPhrase.Text);
					if (strPhrase.Length == 0)
					{
						// Success also carries this message, so it can hold text other than "0",
						// "1" or "NoHit".
						Success.Text = "When translated, the search phrase \"" + SearchPhrase.Text + "\" becomes the empty string.;" +
							"Please review your search phrase and try again.";
						return; // phrase must not be empty
					}

					qsrch.SearchTranscript(iCase, strTranscriptSearchID, strPhrase);

					CultureInfo culture = CultureFormatProvider.Instance().Culture;
					string strEndAbsLineNum = EndAbsLineNum.Text;
					string strEndCharPos = EndCharPos.Text;
					if (strEndAbsLineNum.Length == 0 || !IsIntegerValid(strEndAbsLineNum)) strEndAbsLineNum = "0";
					if (strEndCharPos.Length == 0 || !IsIntegerValid(strEndCharPos)) strEndCharPos = "0";
					int nEndAbsLine = Convert.ToInt32(strEndAbsLineNum, culture);
					int nEndCharPos = Convert.ToInt32(strEndCharPos, culture);
					if (nEndAbsLine < 0) nEndAbsLine = 0; // check if invalid position
					if (nEndCharPos < 0) nEndCharPos = 0; // check if invalid position
					// Starting at the previous hit's end makes repeated requests step through the
					// hits one by one.
					qsrch.Finder.SetSearchStartPosition(nEndAbsLine, nEndCharPos);

					SLTSearch.SearchHit objHit = qsrch.Finder.GetNextHit();
					if (objHit == null)
					{
						// Two misses in a row: the first sets "0", and the next request sees that
						// "0" posted back and reports "NoHit".
						if (Success.Text == "0") Success.Text = "NoHit";
						else Success.Text = "0";
					}
					else
					{
						Success.Text = "1";

						// The hit's positions replace the posted ones, so the next request resumes
						// after this hit's end.
						StartAbsLineNum.Text = objHit.StartPosition.AbsoluteLineNum.ToString(culture);
						StartCharPos.Text = objHit.StartPosition.CharacterOffset.ToString(culture);
						EndAbsLineNum.Text = objHit.EndPosition.AbsoluteLineNum.ToString(culture);
						EndCharPos.Text = objHit.EndPosition.CharacterOffset.ToString(culture);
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

	#region Web Form Designer generated code
		//-------------------------------------------------------------------
		override protected void OnInit(EventArgs e)
		//-------------------------------------------------------------------
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}

		//-------------------------------------------------------------------
		private void InitializeComponent()
		//-------------------------------------------------------------------
		{    
		}
		#endregion
	}
}
