/*
 * Serves a tagging page for one record in the open case. On the first request it records whether
 * the user holds the document-tagging right, reads the Categories field titles from the case's
 * tagging XML, saves them in view state and adds one TextBox per field to the Categories panel. On
 * each postback LoadViewState rebuilds those boxes from the saved list. Page_Load then finds the
 * record whose first-document column matches DocId and copies its Issues, folder and category
 * values into the text boxes.
 */
namespace Midania.Web.UI
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Xml;
    using Midania.Session;

    public class TagSelection : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm TagSelectionForm;
        protected System.Web.UI.WebControls.TextBox DocId;
        protected System.Web.UI.WebControls.TextBox RowId;
        protected System.Web.UI.WebControls.TextBox HasEditPerm;
        protected System.Web.UI.WebControls.TextBox IssueItems;
        protected System.Web.UI.WebControls.TextBox Personal_Folders;
        protected System.Web.UI.WebControls.TextBox Group_Folders;
        protected System.Web.UI.WebControls.TextBox Case_Folders;
        protected System.Web.UI.WebControls.Panel Categories;

        protected void Page_Load(object sender, System.EventArgs e)
        {

            VerifySessionState();

            // caseInfo is null when the session entry is missing or of another type, and the
            // Permissions and query calls below then throw.
            SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;
            Midania.BusinessLogic.FieldValueFormatInfo formatInfo = new Midania.BusinessLogic.FieldValueFormatInfo(caseInfo);

            Midania.BusinessLogic.CoreDatabase theRecordSet;

            if (!IsPostBack)
            {
                SLTMain.Permissions permissions = caseInfo.Permissions();
                // The right becomes "1" or "0" first and then the "True" or "False" text that the
                // page reads from HasEditPerm.
                string tagging = permissions.HasRight(SLTMain.RemotePermissionEnum.rpDocTagging) ? "1" : "0";
                if (tagging == "1")
                    this.HasEditPerm.Text = "True";
                else
                    this.HasEditPerm.Text = "False";

                XmlDocument xmlTagging = new XmlDocument();
                Midania.BusinessLogic.CaseTree taggingXMLOBJ = new Midania.BusinessLogic.CaseTree(this.Application);
                xmlTagging = taggingXMLOBJ.TaggingXMLForTagView(caseInfo, this.Session);
                XmlNodeList divNodes = xmlTagging.SelectNodes("Tagging/Div");
                string taggingFields = "";
                foreach (XmlNode divNode in divNodes)
                {
                    int startIndex = 0;
                    int lastIndex = 0;
                    //getting div Id
                    XmlAttributeCollection attrD = divNode.Attributes;
                    // The Div id comes from the first attribute, cut to the text between its first
                    // '>' and last '<': for "<span>Categories</span>" startIndex is 5, lastIndex
                    // is 16, and Substring(6, 10) gives "Categories"; a value with no '<' makes
                    // the length negative and Substring throws.
                    string data = attrD[0].Value;
                    startIndex = data.IndexOf('>');
                    lastIndex = data.LastIndexOf('<');
                    data = data.Substring(startIndex + 1, lastIndex - (startIndex + 1));
                    if (data == "Categories")
                    {
                        // Each child of the Categories div adds its Title, cut the same way and
                        // wrapped as a Field element, so fields A and B give
                        // "<Field>A</Field><Field>B</Field>".
                        foreach (XmlNode fieldNode in divNode)
                        {
                            XmlAttributeCollection attrT = fieldNode.Attributes;
                            string temp = attrT["Title"].Value;
                            startIndex = temp.IndexOf('>');
                            lastIndex = temp.LastIndexOf('<');
                            taggingFields += "<Field>" + temp.Substring(startIndex + 1, lastIndex - (startIndex + 1)) + "</Field>";
                        }
                        // Only the first Categories div is read; any later divs are ignored.
                        break;
                    }
                }

                // The list goes into view state because LoadViewState needs it on every postback
                // to rebuild the same controls.
                this.ViewState.Add("FieldList", taggingFields);
                // Splitting on "<Field>" with empty entries removed yields "A</Field>" and
                // "B</Field>", and the Replace below strips the closing tag.
                string[] fieldArray = taggingFields.Split(new string[] { "<Field>" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string field in fieldArray)
                {
                    string fieldName = field.Replace("</Field>", "");
                    if (fieldName != "")
                    {//Adding Column name to Categories
                        TextBox fd = new TextBox();
                        // The field name becomes the control ID, and the postback branch passes
                        // that ID to GetFieldValue as the column name, so the two must stay equal.
                        fd.ID = fieldName;
                        fd.Style["cssClass"] = "hide";
                        this.Page.FindControl("Categories").Controls.Add(fd);
                    }

                }

            }
            else
            {

                theRecordSet = new Midania.BusinessLogic.CoreDatabase(caseInfo);
                string strDocId = DocId.Text;

                if (!string.IsNullOrEmpty(strDocId))
                {
                    string strQueryBegdoc = theRecordSet.GetBegDocColumn();
                    // Double quotes are removed from the posted id before it is quoted into the
                    // query, so AB"12 is looked up as "AB12" in the first-document column.
                    string strQuery = strQueryBegdoc + "=\"" + strDocId.Replace("\"", "") + "\"";
                    Midania.BusinessLogic.QueryParameters p = new Midania.BusinessLogic.QueryParameters(strQuery);
                    theRecordSet.Query(p);

                    int iCount = theRecordSet.Count();
                    // An id that matches no record raises an exception that leaves Page_Load,
                    // since this method has no handler.
                    if (iCount == 0)
                        throw new Exception("Record must have been deleted beneath you!");

                    theRecordSet.WBApplication = Application;

                    string issues = theRecordSet.GetFieldValue("Issues", formatInfo);
                    // The folder column names are read from application state; a missing key makes
                    // ToString throw.
                    string personalFolder = theRecordSet.GetFieldValue(Application["PersonalFolderColumn"].ToString(), formatInfo);
                    string groupFolder = theRecordSet.GetFieldValue(Application["GroupFolderColumn"].ToString(), formatInfo);
                    string caseFolder = theRecordSet.GetFieldValue(Application["CaseFolderColumn"].ToString(), formatInfo);
                    // Each box rebuilt by LoadViewState is filled from the column named by its ID.
                    foreach (TextBox theTextbox in this.Categories.Controls)
                    {
                        theTextbox.Text = (HttpUtility.HtmlDecode(theRecordSet.GetFieldValue(theTextbox.ID, formatInfo)));
                    }

                    IssueItems.Text = HttpUtility.HtmlDecode(issues);
                    Personal_Folders.Text = HttpUtility.HtmlDecode(personalFolder);
                    Group_Folders.Text = HttpUtility.HtmlDecode(groupFolder);
                    Case_Folders.Text = HttpUtility.HtmlDecode(caseFolder);

                }

            }

        }
        /// <summary>
        /// Dynamically added controls are not recreated by the page, so this rebuilds the
        /// Categories text boxes from the saved FieldList as soon as view state is restored, before
        /// posted values are applied and before Page_Load reads Categories.Controls. It depends on
        /// the first request having stored FieldList.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            string taggingFields = this.ViewState["FieldList"].ToString();
            string[] fieldArray = taggingFields.Split(new string[] { "<Field>" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string field in fieldArray)
            {
                string fieldName = field.Replace("</Field>", "");
                if (fieldName != "")
                {//Adding Column name to Categories
                    TextBox fd = new TextBox();
                    fd.ID = fieldName;
                    fd.Style["cssClass"] = "hide";
                    this.Page.FindControl("Categories").Controls.Add(fd);
                }

            }
        }
    }
}
