/*
 * Shows the signed-in user's messages from the licensing service as a striped table, with one
 * nested table per message holding author, sent time and text. drawPage runs only on the first
 * request. It formats each sent time with the case's field-format settings and gives each time
 * cell the id sentTime plus its index. The message count goes into a numOfMsg attribute on the
 * outer table. Network and SOAP failures of the service show a fixed administrator message; other
 * errors are reported through Error.Send in Page_Load.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;
using LicenseManager = Midania.BusinessLogic.LicenseManager;
using VELRONOR;
using Microsoft.Win32;
using System.Xml.XPath;
using System.Threading;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for ShowMessage.
	/// </summary>
	//===========================================================
	public class ShowMessage : Midania.Web.UI.PageBase
	//===========================================================
	{
        protected System.Web.UI.WebControls.Table messageTbl;

		//-------------------------------------------------------
		protected void Page_Load(object sender, System.EventArgs e)
		//-------------------------------------------------------
		{
            try
            {
                VerifySessionState();

                if (!IsPostBack)
                {
                    drawPage();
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

        //-------------------------------------------------------
        private void drawPage()
        //-------------------------------------------------------
        {
            try
            {
                IFormatProvider theFormatProvider = CultureFormatProvider.Instance().Culture;

                LicenseManager licenseManager = GetLicenseManager();
                // Messages are requested for the signed-in user name.
                global::WebBlaze.SAService.MessageItem[] myMessage = licenseManager.GetMessages(User.Identity.Name);

                SLTMain.CaseInformation iCase = Session["caseinfo"] as SLTMain.CaseInformation;
                // Dates are formatted with the settings of the case held in the session.
                FieldValueFormatInfo objFieldValueFormat = new FieldValueFormatInfo(iCase);

                for (int i = 0, iLen = myMessage.Length; i < iLen; i++)
                {
                    TableRow titleRow = new TableRow();
                    // Even indexes get AliceBlue and odd ones White, so the first message row is
                    // AliceBlue.
                    if (i % 2 == 1)
                        titleRow.BackColor = System.Drawing.Color.White;
                    else
                        titleRow.BackColor = System.Drawing.Color.AliceBlue;
                    // Each message goes into a nested table inside one cell, so its author, time
                    // and text rows stay together under one coloured row.
                    TableCell titleCell = new TableCell();
                    Table titleTbl = new Table();
                    AddAuthor(titleTbl, myMessage[i].Author);

                    DateTime dtEmitDate = myMessage[i].SentDateTime;
                    string szEmitdate = FieldTypeFormat.FormatDateTime(dtEmitDate, objFieldValueFormat);

                    AddTime(titleTbl, szEmitdate, i);
                    AddMessage(titleTbl, myMessage[i].Message);

                    titleCell.Controls.Add(titleTbl);
                    titleRow.Controls.Add(titleCell);
                    messageTbl.Rows.Add(titleRow);
                }
				
                // Written even when the list is empty, so numOfMsg is then "0".
                messageTbl.Attributes.Add("numOfMsg", myMessage.Length.ToString(theFormatProvider));
            }
            catch (System.Net.WebException ex)
            {
                Error objErr = new Error(ex, "Please contact your Midania Administrator:  The Midania Licensing Web Service is not available.");
                objErr.Send(Response, Session);
            }
            catch (global::System.Web.Services.Protocols.SoapException ex)
            {
                Error objErr = new Error(ex, "Please contact your Midania Administrator:  The Midania Licensing Web Service is not available.");
                objErr.Send(Response, Session);
            }
        }

        /// <summary>
        /// Builds a two-cell row: a bold "From: " label, then the author in a full-width cell that
        /// keeps the label column narrow.
        /// </summary>
        private void AddAuthor(System.Web.UI.WebControls.Table Tbl, String Author)
        {
            TableRow tr = new TableRow();
            TableCell title = new TableCell();
            title.Text = "From: ";

            title.Attributes.Add("style", "font-weight:bold;");
            tr.Controls.Add(title);

            title = new TableCell();
            title.Text = Author;
            title.Attributes.Add("style", "text-align:left;width:100%;");;
            tr.Controls.Add(title);
            Tbl.Controls.Add(tr);
        }

        /// <summary>
        /// index keeps the value cell ids apart; for example, message 0 gets sentTime0 and message
        /// 3 gets sentTime3.
        /// </summary>
        private void AddTime(System.Web.UI.WebControls.Table Tbl, String Time, int index)
        {
            IFormatProvider theFormatProvider = CultureFormatProvider.Instance().Culture;

            TableRow tr = new TableRow();
            TableCell title = new TableCell();
            title.Text = "Sent Time: ";

            // nowrap keeps the "Sent Time: " label on one line beside the full-width value cell.
            title.Attributes.Add("style", "font-weight:bold;white-space:nowrap;");
            tr.Controls.Add(title);

            title = new TableCell();
            title.ID = "sentTime" + index.ToString(theFormatProvider);
            title.Text = Time;
            title.Attributes.Add("style", "text-align:left;width:100%;");;
            tr.Controls.Add(title);
            Tbl.Controls.Add(tr);
        }

        /// <summary>
        /// ColumnSpan 2 lets the text run under both the label column and the value column of the
        /// rows above.
        /// </summary>
        private void AddMessage(System.Web.UI.WebControls.Table Tbl, String Msg)
        {
			TableRow tr = new TableRow();
            TableCell message = new TableCell();
            message.ColumnSpan = 2;
            message.Text = Msg;
            tr.Controls.Add(message);

            Tbl.Controls.Add(tr);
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
