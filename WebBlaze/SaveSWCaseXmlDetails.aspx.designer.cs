namespace Midania.Web.UI
{
    public partial class SaveSWCaseXmlDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm SaveSWCaseXmlDetailsForm;
        protected global::System.Web.UI.WebControls.TextBox sortOrder;
        protected global::System.Web.UI.WebControls.TextBox swCaseXmlParentPath;
        protected global::System.Web.UI.WebControls.TextBox source;
        protected global::System.Web.UI.WebControls.TextBox currentTranscript;
        protected global::System.Web.UI.WebControls.TextBox isSearchable;
        protected global::System.Web.UI.WebControls.TextBox documentId;
        protected global::System.Web.UI.WebControls.TextBox fileName;
        protected global::System.Web.UI.WebControls.TextBox description;
    }
}
