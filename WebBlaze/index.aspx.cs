using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
    /// <summary>
    /// Summary description for index.
    /// </summary>
    //-------------------------------------------------------------------
    public class index : PageBase
    //-------------------------------------------------------------------
    {
        //-------------------------------------------------------
        protected void Page_Load(object sender, System.EventArgs e)
        //-------------------------------------------------------
        {
            // This runs on every request to the login page, postback or not.
            try
            {
                // On init of this page, we don't need to check IsFirstPage
                // as this is the login page.
                VerifySessionState(false, true);
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Eat these. It is caused by Response.End();
            }
            catch (Exception ex)
            {
                // Any exception other than ThreadAbortException, including one from
                // VerifySessionState, goes to Error.Send with the current response and session and
                // does not propagate.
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
            // InitializeComponent runs before the base OnInit raises Init, as the designer
            // requires.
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
