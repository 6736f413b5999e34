namespace Midania.Web.UI 
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SLTMain;

	using Midania.BusinessLogic;
	using Midania.Session;
	using System.Globalization;

	using BELDEVIK;
	using SLTSearch;

	/// <summary>
	/// OcrSearch class implements OCR search.
	/// </summary>
	public class OcrSearch: PageBase
	{
		// Private variables
		protected System.Web.UI.WebControls.TextBox Position;
		protected System.Web.UI.WebControls.TextBox dsType;
		protected System.Web.UI.WebControls.TextBox StartAbsLineNum;
		protected System.Web.UI.WebControls.TextBox EndAbsLineNum;
		protected System.Web.UI.WebControls.TextBox StartCharPos;
		protected System.Web.UI.WebControls.TextBox EndCharPos;
		protected System.Web.UI.WebControls.TextBox SearchPhrase;
		protected System.Web.UI.WebControls.TextBox OcrSearchID;
		protected System.Web.UI.WebControls.TextBox Success;


		#region Event Handling

		/// <summary>
		/// Handles the Page_Load event.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		protected void Page_Load(Object sender, EventArgs e)
		{
			string searchID;
			string position;
			CaseInformation caseInfo; 
			VELRONOR.IOCRDocument pOcrDocument;
			string dsType = "ocrBaseSR";
			Midania.BusinessLogic.IDataSource ds;
			TypedRecordSetDataSource tds = null;
			QuickSearch qs = null;
			CultureInfo ci;
			BELDEVIK.TextDocQuickSearchTranslatorClass quickSearchTranslator;
			string quickSearchPhrase;
			string endAbsLineNumText;
			string endCharLinePosText;
			int endAbsLineNum = 0;
			int endCharPos = 0;
			SearchHit searchHit;
			
			try 
			{
                VerifySessionState();
				searchID = this.OcrSearchID.Text;
				// With no search ID posted, nothing is searched and the posted field values are
				// sent back unchanged.
				if (searchID.Length > 0) 
				{
					position = Request.Form.Get("Position");
					caseInfo = this.Session["caseinfo"] as CaseInformation;

					/* Initialize the data source of interest.*/
					dsType = this.GetDataSourceType();
					if (dsType == null || dsType.Length == 0) 
						dsType = "ocrBaseSR";
					// An empty data source is evicted from the map and comes back null, so it is
					// rejected like a missing one.
					ds = this.GetDataSourceFromMap(dsType);
					if (ds == null)
						throw new Exception ("Invalid Data Source.");
					tds = ds as TypedRecordSetDataSource;
					if (tds == null)
						throw new Exception ("Invalid Data Source.");

					ci = CultureFormatProvider.Instance().Culture;
					// A position of "-1" means the first row; any other value must be an integer
					// in the provider's culture, or the parse throws and the error is reported
					// below.
					if (position.Equals("-1")) 
					{
						tds.MoveFirst();
					} 
					else
					{
						int pos = Int32.Parse(position, ci);
						tds.Move(pos);
					}

					/* Get the OCR Document and redo the search to get the hit. */
					pOcrDocument = tds.GetOCRDocumentForRow();
					qs = new QuickSearch();

					/* Perform the quick search. */
					quickSearchTranslator = new TextDocQuickSearchTranslatorClass();
					quickSearchPhrase = quickSearchTranslator.TranslateQuickSearch(this.SearchPhrase.Text);
					// A phrase that translates to nothing is not searched. The message goes back
					// in Success instead of a hit flag.
					if (quickSearchPhrase.Length == 0)
					{
						Success.Text = "When translated, the search phrase \"" + this.SearchPhrase.Text + "\" becomes the empty string.;Please review your search phrase and try again.";
						return;
					}

					qs.SearchOcr(caseInfo, pOcrDocument, quickSearchPhrase);


					/* End at document position. */
					endAbsLineNumText = this.EndAbsLineNum.Text;
					endCharLinePosText = this.EndCharPos.Text;
					if (endAbsLineNumText.Length == 0 || !IsIntegerValid(endAbsLineNumText))
						endAbsLineNumText = "0";
					if (endCharLinePosText.Length == 0 || !IsIntegerValid(endCharLinePosText))
						endCharLinePosText = "0";
					endAbsLineNum = Convert.ToInt32(endAbsLineNumText, ci);
					endCharPos = Convert.ToInt32(endCharLinePosText, ci);
					// Negative positions are clamped to 0 rather than passed on to the finder.
					if (endAbsLineNum < 0)
						endAbsLineNum = 0;
					if (endCharPos < 0)
						endCharPos = 0;

					/* Begin search at the end position. */
					qs.Finder.SetSearchStartPosition(endAbsLineNum, endCharPos);

					/* Get the search hit. */
					searchHit = qs.Finder.GetNextHit();
					if (searchHit == null) 
					{
						// Success is posted back with the form, so two misses in a row move it
						// from "0" to "NoHit".
						if (Success.Text.Equals("0"))
							Success.Text = "NoHit";
						else 
							Success.Text = "0";
						return;
					} 
					else 
					{
						Success.Text = "1";
						StartAbsLineNum.Text = searchHit.StartPosition.AbsoluteLineNum.ToString(ci);
						StartCharPos.Text = searchHit.StartPosition.CharacterOffset.ToString(ci);
						// The hit's end is written back into the End fields, so the next post
						// starts after this hit and returns the following one.
						EndAbsLineNum.Text = searchHit.EndPosition.AbsoluteLineNum.ToString(ci);
						EndCharPos.Text = searchHit.EndPosition.CharacterOffset.ToString(ci);
						return;
					}
				}	
			}
			catch(System.Threading.ThreadAbortException)
			{
			}
			catch(Exception ex)
			{
				// Thread aborts from Response.End or Redirect are caught above, so only real
				// failures are reported here.
				Error err = new Error(ex);
				err.Send(Response, this.Session);
			}
		}
		#endregion
	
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
