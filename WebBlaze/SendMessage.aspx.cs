/*
 * Lets a server administrator send a text message to chosen user sessions through the licensing
 * service. drawPage checks the admin right, then asks the LicenseManager for the current sessions
 * sorted by client machine name. It builds one table row per session, with a checkbox whose id is
 * the session id and whose user attribute is the user name. messageButton_Click expects
 * sessionIdCollection and userNameCollection to hold matching lists, each entry ending in 'þ', and
 * sends the message once per entry. drawPage runs on first load and from both button handlers, so
 * each of those responses rebuilds the table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;
using LicenseManager = Midania.BusinessLogic.LicenseManager;
using Midania.Web.UI;
using SLTMain;
using VELRONOR;
using Microsoft.Win32;
using System.Xml.XPath;
using System.Threading;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for SendMessage.
	/// </summary>
	public class SendMessage : Midania.Web.UI.PageBase
	{
        protected System.Web.UI.HtmlControls.HtmlForm Message;
        protected System.Web.UI.WebControls.TextBox sessionIdCollection;
        protected System.Web.UI.WebControls.TextBox userNameCollection;
        protected System.Web.UI.WebControls.TextBox MessageText;
        protected System.Web.UI.WebControls.Table SessionTbl;
        protected System.Web.UI.WebControls.Label resultText;
        protected System.Web.UI.WebControls.Button updateUsers;
        protected System.Web.UI.WebControls.Button messageButton;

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
            // Both client checks use the same 1000-character limit, and the result of
            // verifyMessageLength decides whether the click submits.
            messageButton.Attributes.Add("onclick", "return verifyMessageLength(this.form.MessageText,1000);");
            MessageText.Attributes.Add("onkeypress", "return textCounter(this,this.form.counter,1000);");

            // With no case information in the session, rights come from a new Cases object for the
            // signed-in user, so the check does not need a loaded case.
            SLTMain.Permissions clsRemPermissions = null;
            SLTMain.CaseInformation iCase = Session["caseinfo"] as SLTMain.CaseInformation;
            if (iCase != null)
                clsRemPermissions = iCase.Permissions();
            else
            {
                SLTMain.Cases objCases = new SLTMain.CasesClass();
                objCases.UserName = User.Identity.Name;
                clsRemPermissions = objCases.Permissions();
            }

            bool bIsSystemAdmin = clsRemPermissions.HasRight(SLTMain.RemotePermissionEnum.PermSvrAdmin);
            if (!bIsSystemAdmin)
            {
                // This is thrown outside the inner try, so the calling handler catches it and
                // reports it through Error.Send.
                throw new WebBlazeException("You do not have the rights to Message Users.", true);
            }

            // Only network and SOAP failures get the licensing-service message here; other
            // exceptions go to the caller's handler.
            try
            {
                LicenseManager licenseManager = GetLicenseManager();
                global::WebBlaze.SAService.SessionItem[] mySessions = licenseManager.GetSessions(VELRONOR.SessionSortItemEnum.SortClientMachineName, VELRONOR.SessionSortOrderEnum.SortAscending);

                for (int i = 0, iLen = mySessions.Length; i < iLen; i++)
                {
                    TableRow titleRow = new TableRow();
                    // Even indexes get AliceBlue and odd ones White, so the first row is
                    // AliceBlue.
                    if (i % 2 == 1)
                        titleRow.BackColor = System.Drawing.Color.White;
                    else
                        titleRow.BackColor = System.Drawing.Color.AliceBlue;
                    AddCheckMark(titleRow, mySessions[i].SessionID, mySessions[i].UserName);
                    AddString(titleRow, mySessions[i].UserName);
                    SessionTbl.Rows.Add(titleRow);
                }

                // Clears the selection fields, so a redrawn table starts with no sessions chosen.
                sessionIdCollection.Text = string.Empty;
                userNameCollection.Text = string.Empty;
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
        /// The onclick handler passes the checkbox's id (the session id) and its user attribute to
        /// collectSession.
        /// </summary>
        private void AddCheckMark(TableRow theRow, string theValue, string strUserName)
        {
            TableCell newCell = new TableCell();
            HtmlInputCheckBox theCtrl = new HtmlInputCheckBox();
            theCtrl.ID = theValue;
            theCtrl.Attributes.Add("user", strUserName);
            theCtrl.Attributes.Add("onclick", "javascript:collectSession(id, user, 'message');");

            newCell.Width = 5;
            newCell.Controls.Add(theCtrl);
            theRow.Cells.Add(newCell);
        }

        private void AddString(TableRow theRow, string theValue)
        {
            TableCell newCell = new TableCell();
            newCell.Text = theValue;
            theRow.Cells.Add(newCell);
        }

        protected void messageButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                IFormatProvider theFormatProvider = CultureFormatProvider.Instance().Culture;

                LicenseManager licenseManager = this.GetLicenseManager();
                // Each entry ends with 'þ', so "s1þs2þ" splits into s1, s2 and a trailing empty
                // entry. The loop stops at Length - 1 to skip that entry, and the result count
                // uses the same Length - 1.
                string[] SessionIds = sessionIdCollection.Text.Split('þ');
                string[] userNames = userNameCollection.Text.Split('þ');

                for (int i = 0; i < SessionIds.Length - 1; i++)
                {
                    // userNames is read at the same index as SessionIds, so both fields must list
                    // the same sessions in the same order.
                    licenseManager.SendMessage(SessionIds[i], userNames[i], string.Empty, MessageText.Text, User.Identity.Name);
                }

                resultText.Visible = true;
                // For example, two chosen sessions give "The message has been sent to 2 users.".
                resultText.Text = "The message has been sent to " + (SessionIds.Length - 1).ToString(theFormatProvider) + " users.";
                MessageText.Text = string.Empty;
                // Rebuilds the session list and clears the selection fields once the messages have
                // gone out.
                drawPage();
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

        /// <summary>
        /// Refreshes the session list on demand; drawPage is all it runs.
        /// </summary>
        protected void updateUsers_Click(object sender, System.EventArgs e)
        {
            try
            {
                drawPage();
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
			InitializeComponent();
			base.OnInit(e);
		}

		//-------------------------------------------------------------------
		private void InitializeComponent()
		//-------------------------------------------------------------------
		{
			this.ID = "SendMessage";
		}
	#endregion
	}
}
