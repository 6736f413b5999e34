/*
 * Shows the current user's search history from the case settings section "SearchHistory". There,
 * "KeyCount" holds the number of entries and "Key1" to "KeyN" hold their texts. Each entry becomes
 * a table row with a link whose id is its 1-based number and whose click calls the client function
 * searchHistory. With no entries, a single message row is shown instead. Failures are passed to
 * the business-layer error object, which sends them to the response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MidaniaBL=Midania.BusinessLogic;

namespace Midania.Web.UI
{
	public class SearchHistory : Midania.Web.UI.PageBase 
	{
		protected System.Web.UI.WebControls.Table srchHistory;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			SLTMain.CaseInformation localCaseInformation;
			string strUserName;
			SLTMain.Settings localSettings;
			string strSearchHistoryCountKey;
			string strSearchHistoryCountKeyvalue;
            System.Globalization.CultureInfo cultureInfo;
            int intSearchHistoryCountKeyvalue;

			try
			{
				VerifySessionState ();

				localCaseInformation = this.Session["caseinfo"] as SLTMain.CaseInformation;
				// The settings are read for the user name held in the case information, not the
				// request identity.
				strUserName = localCaseInformation.UserName;
				localSettings = localCaseInformation.SettingsCase(strUserName);
				strSearchHistoryCountKey = "SearchHistory";
				strSearchHistoryCountKeyvalue= localSettings.get_SectionKey(strSearchHistoryCountKey, "KeyCount");
				// A missing count is treated as 0, which leads to the single no-history row.
				if (strSearchHistoryCountKeyvalue.Length == 0){
					strSearchHistoryCountKeyvalue = "0";
				}
                string strOutput1 = String.Empty;
                cultureInfo = MidaniaBL.CultureFormatProvider.Instance().Culture;
                // A non-numeric count throws here and ends in the error handler below.
                intSearchHistoryCountKeyvalue = System.Convert.ToInt32(strSearchHistoryCountKeyvalue, cultureInfo);

                if (intSearchHistoryCountKeyvalue == 0)
                {
                    TableRow tblRowHist = new TableRow();
                    tblRowHist.BackColor = System.Drawing.Color.White;
                    TableCell TblCellHist = new TableCell();
                    strOutput1 = "No Search History Exists.";
                    TblCellHist.Text = strOutput1;

                    tblRowHist.Controls.Add(TblCellHist);
                    this.srchHistory.Controls.Add(tblRowHist);
                }
                else
                {
                    string textKeyVal = string.Empty;
                    // Runs from 1 to the count inclusive: a count of 3 reads Key1, Key2 and Key3.
                    for (int i = 1; i < intSearchHistoryCountKeyvalue + 1; i++)
                    {
                        textKeyVal = localSettings.get_SectionKey(strSearchHistoryCountKey,
                            "Key" + i.ToString(cultureInfo));

                        TableRow tblRowHist = new TableRow();
                        // Rows alternate colours: odd entries are white and even entries
                        // AliceBlue.
                        if ((i % 2) == 1)
                        {
                            tblRowHist.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            tblRowHist.BackColor = System.Drawing.Color.AliceBlue;
                        }

                        TableCell TblCellHist = new TableCell();
                        // The link's id is the entry number, so searchHistory(id) receives, for
                        // example, "2"; the entry text is HTML-encoded before it goes into the
                        // markup.
                        strOutput1 = "<a href=\"#\" id=\"" + i + "\" onclick=\"javascript:searchHistory(id);\" style=\"white-space:normal;\">"
                                        + HttpUtility.HtmlEncode(textKeyVal) + "</a>";
                        TblCellHist.Text = strOutput1;

                        tblRowHist.Controls.Add(TblCellHist);
                        this.srchHistory.Controls.Add(tblRowHist);
                    }
                }
			}
			catch (System.Threading.ThreadAbortException)
			{
				// this exception gets thrown as part of normal redirect processing.
			}
			catch(Exception exc)
			{
				MidaniaBL.Error error = new MidaniaBL.Error(exc);
                error.Send(Response, (Midania.Session.SessionInfo)this.Session);		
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
		
		// <summary>
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		// </summary>
		private void InitializeComponent()
		{

		}
		#endregion

	

	}
}
