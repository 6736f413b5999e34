/*
 * Lets a user set how many grid rows show per page and whether to save automatically without
 * prompting. Both values are settings from SettingsGlobal keyed by the user name. The first load
 * fills the form from them, and the button writes them back.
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
    public class UserSettings : PageBase
    {
        protected System.Web.UI.WebControls.CheckBox autosaveChk;
        protected System.Web.UI.WebControls.TextBox visibleRowsInGrid;
        protected System.Web.UI.WebControls.Label CurrentRow;
        protected System.Web.UI.WebControls.Button userSettingsBtn;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                VerifySessionState();

                // Builds "return isGreaterThanMax('visibleRowsInGrid', 200);" for each key press,
                // so the client caps the entry at 200; the server does not check it again.
                visibleRowsInGrid.Attributes.Add("onkeyup", "return isGreaterThanMax('visibleRowsInGrid', " + 200 + ");");
                userSettingsBtn.Attributes.Add("onclick", "return validateValue('visibleRowsInGrid');");
                CultureInfo culture = CultureFormatProvider.Instance().Culture;
                CaseInformation ci = Session["caseinfo"] as CaseInformation;
                Settings Globals = ci.SettingsGlobal(User.Identity.Name);
                int rowsPerPage = 0;
                string str = Globals.get_Key("NumberOfRowsPerGridPage");
                string saveWithoutPrompting = Globals.get_Key("SaveAutomaticallyWithoutPrompting");
                // Form values are set only on the first load, so a postback keeps what the user
                // typed.
                if (!this.IsPostBack)
                {
                    // Only the exact text True checks the box, which matches what bool.ToString
                    // writes in the click handler.
                    if (saveWithoutPrompting == "True")
                    {
                        autosaveChk.Checked = true;
                    }
                    // A stored value that is not an integer falls back to 25, which is also saved.
                    // Example: a stored abc shows 25 in CurrentRow and writes 25 to the setting,
                    // while the text box below gets abc because it takes str.
                    try
                    {
                        rowsPerPage = Int32.Parse(str, culture);
                    }
                    catch (FormatException)
                    {
                        rowsPerPage = 25;
                        Globals.set_Key("NumberOfRowsPerGridPage", rowsPerPage.ToString(culture));
                    }
                    CurrentRow.Text = rowsPerPage.ToString(culture);
                    visibleRowsInGrid.Text = str;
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

        protected void userSettingsBtn_Click(object sender, EventArgs e)
        {
            try
            {
                CaseInformation ci = Session["caseinfo"] as CaseInformation;
                Settings Globals = ci.SettingsGlobal(User.Identity.Name);
                // The row count is saved as typed, and the checkbox as True or False.
                Globals.set_Key("NumberOfRowsPerGridPage", visibleRowsInGrid.Text);
                Globals.set_Key("SaveAutomaticallyWithoutPrompting", autosaveChk.Checked.ToString());
                CurrentRow.Text = visibleRowsInGrid.Text;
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
