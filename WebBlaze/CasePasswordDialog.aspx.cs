/*
 * Runs a modal password dialog for the case in Session["caseinfo"] and allows three wrong tries
 * per session. The retry count is kept in Session["casepasswordretry"]. A correct password reports
 * 1 back through dialogArguments and resets the count. Reaching the limit reports 0 and closes the
 * window.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SLTMain;
using System.Web.Configuration;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
    public class CasePasswordDialog : CaseOpenBase
    {
        protected System.Web.UI.WebControls.ImageButton ok;
        protected System.Web.UI.WebControls.Label caseTitle;
        protected System.Web.UI.WebControls.TextBox casePassword;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                VerifySessionState(false,true);

                CaseInformation ci = Session["caseinfo"] as CaseInformation;
                caseTitle.Text = ci.Title;

                // On the first visit in a session the counter starts at 0, so the cast below
                // always finds a boxed int.
                if (Session["casepasswordretry"] == null)
                    Session["casepasswordretry"] = 0;
                int retry = (int)Session["casepasswordretry"];
                // Example: after two misses retry is 2, so a third postback still checks the
                // password; a miss makes retry 3, and the block below ends the dialog in the same
                // request.
                if (IsPostBack && retry < 3)
                {
                    ci.Password = casePassword.Text;
                    if (ci.PasswordIsValid())
                    {
                        // Sets the result on the dialogArguments object passed by the opener, then
                        // closes the window; resetting the counter lets a later dialog start
                        // fresh.
                        EmitOnLoad("dialogArguments.casepassworddialogresult = 1;window.close()");
                        Session["casepasswordretry"] = 0;
                        return;
                    }
                    retry = retry + 1;
                    Session["casepasswordretry"] = retry;
                }
                // Also fires on a plain load once the session counter is at 3, and the counter is
                // only reset on success, so every later opening in this session ends here. The
                // window closes 500 ms after loading. Response.End stops further output and raises
                // the ThreadAbortException caught below.
                if (retry >= 3)
                {
                    Response.Write("<html><head><title>Too many attempts</title>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    Response.Write("</head><body bgcolor=\"#DBE1EE\" onload=\"dialogArguments.casepassworddialogresult = 0;setTimeout('window.close();',500)\">Too many attempts</body></html>");
                    Response.End();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // caused by response.End() -- ignore.
            }
            catch (Exception exception)
            {
                Error error = new Error(exception);
                error.Send(Response, Session);
            }
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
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
