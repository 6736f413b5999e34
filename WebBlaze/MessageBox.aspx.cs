/*
 * Backs a message box page whose load handler is empty.
 */
namespace Midania.Web.UI
{
    using System;

    public class MessageBox : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm formMessageBox;
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
