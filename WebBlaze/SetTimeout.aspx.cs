/*
 * Shows the current session timeout and lets the user change it. The new value, in minutes, is
 * saved as the global Timeout setting. It is also passed to the license manager as the session
 * sweeper timeout and applied to the current session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SLTMain;
using System.Globalization;
using System.Web.Configuration;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
    public class SetTimeout : PageBase
    {
        protected System.Web.UI.WebControls.TextBox timeMin;
        protected System.Web.UI.WebControls.Label CurrentTimeout;
        protected System.Web.UI.WebControls.Button setTimeOutBtn;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                VerifySessionState();
                CultureInfo culture = CultureFormatProvider.Instance().Culture;
                // Session.Timeout is in minutes, so the label shows minutes.
                CurrentTimeout.Text = Session.Timeout.ToString(culture);
                // Client checks run on each key press and on submit; a false return from
                // validateValue cancels the postback.
                timeMin.Attributes.Add("onkeyup", "return isValidValue('timeMin');");
                setTimeOutBtn.Attributes.Add("onclick", "return validateValue('timeMin');");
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

        protected void setTimeOutBtn_Click(object sender, EventArgs e)
        {
            try
            {
                CaseInformation ci = Session["caseinfo"] as CaseInformation;
                Settings Globals = ci.SettingsGlobal(string.Empty);
                // The setting is written before parsing, and both parses use the server's current
                // culture. Example: for 1.5, the value is stored and double.Parse succeeds.
                // int.Parse then throws, so the sweeper and the session timeout stay unchanged
                // when the catch runs.
                Globals.set_Key("Timeout", timeMin.Text);
                double dSweeperTimeout = double.Parse(timeMin.Text);
                int nSessionTimeout = int.Parse(timeMin.Text);
                LicenseManager lmObj = this.GetLicenseManager();
                lmObj.SetSessionSweeperTimeout(dSweeperTimeout);
                Session.Timeout = nSessionTimeout;
                // The label shows the new value, and the box is cleared for the next entry.
                CurrentTimeout.Text = timeMin.Text;
                timeMin.Text = string.Empty;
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
