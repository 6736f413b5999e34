namespace Midania.Web.UI
{
    public partial class LogSave
    {
        protected global::System.Web.UI.WebControls.TextBox txtContent;
        protected global::System.Web.UI.WebControls.TextBox txtFileName;
    }
}
