/*
 * Exposes session, case and user settings to toolbar client script by writing them into hidden
 * text boxes on every request, postbacks included. Values come from the session timeout, an
 * installed-feature check, the case information stored in session, and the case's per-user tree
 * settings. Failures other than a response abort go to the shared Error object.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Globalization;
using Midania.BusinessLogic;
using SLTSearch;
using SLTMain;

namespace Midania.Web.UI
{
    public class Toolbar : PageBase
    {
        #region WebForm Designer Declarations

        protected System.Web.UI.WebControls.TextBox checkedItemList;
        protected System.Web.UI.WebControls.TextBox QueryString;
        protected System.Web.UI.HtmlControls.HtmlButton search;
        protected System.Web.UI.WebControls.TextBox srchPhrase;
        protected System.Web.UI.WebControls.TextBox itemsChecked;
        protected System.Web.UI.WebControls.TextBox allTran;
        protected System.Web.UI.WebControls.TextBox eachTran;
        protected System.Web.UI.WebControls.TextBox ocr;
        protected System.Web.UI.WebControls.TextBox isSQL;
        protected System.Web.UI.WebControls.TextBox timeOut;
        protected System.Web.UI.WebControls.TextBox toolBarType;
        protected System.Web.UI.WebControls.TextBox CaseTreeView;
        protected System.Web.UI.WebControls.TextBox CaseTreeWidth;
        protected System.Web.UI.WebControls.TextBox CaseTreeHeight;
        protected System.Web.UI.WebControls.TextBox dockedWidth;
        protected System.Web.UI.WebControls.TextBox ImageDocked;
        protected System.Web.UI.WebControls.TextBox eDocDocked;
        protected System.Web.UI.WebControls.TextBox TagViewFocus;
        protected System.Web.UI.WebControls.TextBox currentUser;
        protected System.Web.UI.WebControls.TextBox taggingSearch;
        protected System.Web.UI.WebControls.TextBox startTime;
        protected System.Web.UI.WebControls.TextBox AppDirPath;
        protected System.Web.UI.WebControls.TextBox CaseTitle;
        protected System.Web.UI.WebControls.TextBox UserName;
        protected System.Web.UI.WebControls.TextBox UserType;
        protected HtmlInputHidden isFormRefreshed;
        protected HtmlInputHidden isColumnRefreshed;

        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                VerifySessionState();
                CultureInfo culture = CultureFormatProvider.Instance().Culture;
                // Session.Timeout is in minutes and is formatted with the application culture.
                timeOut.Text = Session.Timeout.ToString(culture);

                IFeatures feature = new Features();
                // Written with bool.ToString(), so the client sees "True" or "False".
                isSQL.Text = feature.IsFeatureInstalled(FeatureEnum.FeatureEnumSLTDATA).ToString();

                SLTMain.CaseInformation thisCase = (SLTMain.CaseInformation)Session["caseinfo"];

                currentUser.Text = thisCase.UserName;

                // Case settings are read for the signed-in user's identity name, so the tree size
                // and view belong to that user.
                SLTMain.ISettings settingsCase = thisCase.SettingsCase(User.Identity.Name);
                CaseTreeWidth.Text = settingsCase.get_SectionKey("CaseTreeSaveSettings", "CaseTreeWidth");
                CaseTreeHeight.Text = settingsCase.get_SectionKey("CaseTreeSaveSettings", "CaseTreeHeight");

                var caseTreeViewSectionKey = settingsCase.get_SectionKey("CaseTreeSaveSettings", "CaseTreeView");
                // An empty or missing CaseTreeView setting becomes "1", so the client always
                // receives a value.
                CaseTreeView.Text = caseTreeViewSectionKey == string.Empty ? "1" : caseTreeViewSectionKey;

                // Keeps the case path up to the first "\CASES\", matched without regard to case.
                // For example, "D:\App\Cases\Case1" gives "D:\App". If the marker is absent,
                // IndexOf returns -1, Remove throws, and the general catch reports the error.
                AppDirPath.Text = thisCase.Path.Remove(thisCase.Path.IndexOf(@"\CASES\", StringComparison.OrdinalIgnoreCase));
                CaseTitle.Text = thisCase.Title;
                UserName.Text = thisCase.UserName;
                // Reads a session value that the rest of the page flow is expected to have set.
                UserType.Text = Session["UserType"].ToString();

            }
            catch (System.Threading.ThreadAbortException)
            {
                //do nothing, exception is fired and caught here as response.end is called within try
            }
            catch (System.Exception ex)
            {
                Error error = new Error(ex);
                error.Send(Response, Session);
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Calls the designer hook before the base initialization; here the hook attaches nothing.
        /// </summary>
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

        }
        #endregion

    }
}
