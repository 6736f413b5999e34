/*
 * Adds an excerpt to a named case organizer, or displays an organizer. A postback carries the
 * organizer name, the excerpt source type, and the header, excerpt and link text in text boxes.
 * The source type picks which CaseOrganizer append method receives them; grid rows are first
 * resolved to a data source and a row position. A GET with a caseOrgName query value instead loads
 * that organizer's XML and renders it through CaseOrganizerItem.xslt. Both paths reach the
 * organizer through the CaseInformation in Session["caseinfo"]. A failure to lock the organizer
 * file becomes a browser alert, and other errors go to Error.Send.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SLTMain;
using System.Globalization;
using System.Web.Configuration;
using System.Xml;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
    public class CaseOrganizerItem : PageBase
    {
        /// <summary>
        /// Posted form values read on postback: the organizer name, the excerpt source type, and
        /// the header, excerpt and link text passed to the append methods.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox CaseOrgName;
        protected System.Web.UI.WebControls.TextBox ExcerptSourceType;
        protected System.Web.UI.WebControls.TextBox ExcerptText;
        protected System.Web.UI.WebControls.TextBox HeaderText;
        protected System.Web.UI.WebControls.TextBox LinkText;
        protected System.Web.UI.WebControls.TextBox FieldList;
        protected System.Web.UI.WebControls.TextBox DBCollectionId;
        /// <summary>
        /// Holds the grid row index that is parsed for grid excerpts.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox absolutePosition;
        protected System.Web.UI.WebControls.TextBox dsType;
        /// <summary>
        /// Renders the organizer document through the XSLT on a non-postback load.
        /// </summary>
        protected System.Web.UI.WebControls.Xml CaseOrganizerItemXML;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                VerifySessionState();

                if (IsPostBack)
                {
                    // A postback with an empty organizer name does nothing here, and the page
                    // renders normally.
                    if (CaseOrgName.Text.Length > 0)
                    {
                        CultureInfo culture = CultureFormatProvider.Instance().Culture;
                        CaseInformation ci = Session["caseinfo"] as CaseInformation;
                        CaseOrganizerCollection caseOrgColl = ci.CaseOrganizerCollection();
                        // The item is looked up by its name, but the append methods receive its
                        // FileName.
                        SLTMain.CaseOrganizerItem caseOrgItem = caseOrgColl.get_NamedItem(CaseOrgName.Text);
                        Midania.BusinessLogic.CaseOrganizer caseorganizer = new Midania.BusinessLogic.CaseOrganizer();
                        string currentUser = User.Identity.Name;
                        string myCaseName = ci.Title;
                        string myCaseOrgName = caseOrgItem.FileName;
                        // The source type text must match one of these cases exactly; the two
                        // constants come from Toolbar. Any other value reaches the default case
                        // and throws, and the outer catch reports it through Error.Send.
                        switch (ExcerptSourceType.Text)
                        {
                            case "Tran":
                            case "TranSearchResult":
                                caseorganizer.AppendTranscriptExcerptToCaseOrganizer(myCaseOrgName, myCaseName,
                                    currentUser, HeaderText.Text, ExcerptText.Text, LinkText.Text);
                                break;
                            case Midania.Web.UI.Toolbar.ToolbarGrid:
                            case "GridSearchResult":
                                {
                                    // The grid call does not receive ExcerptText. It gets the live
                                    // data source, the row position and the source type instead.
                                    string DScontext = GetDataSourceType();
                                    Midania.BusinessLogic.IDataSource dataSource = GetDataSourceFromMap(DScontext);
                                    // Parsed with the application culture; empty or non-numeric
                                    // text throws FormatException, which the outer catch handles.
                                    int position = Convert.ToInt32(absolutePosition.Text, culture);
                                    caseorganizer.AppendGridRowToCaseOrganizer(ci, dataSource, myCaseOrgName,
                                        myCaseName, currentUser, HeaderText.Text, position,
                                        ExcerptSourceType.Text);
                                    break;
                                }
                            case "TranNotesSearchResult":
                                caseorganizer.AppendTranscriptNoteSearchResultToCaseOrganizer(myCaseOrgName, myCaseName,
                                    currentUser, HeaderText.Text, ExcerptText.Text, LinkText.Text);
                                break;
                            case Midania.Web.UI.Toolbar.ToolbarOcr:
                                caseorganizer.AppendOcrBaseToCaseOrganizer(myCaseOrgName, myCaseName,
                                    currentUser, HeaderText.Text, ExcerptText.Text, LinkText.Text);
                                break;
                            case "OcrBaseSearchResult":
                                caseorganizer.AppendOcrBaseSearchResultToCaseOrganizer(myCaseOrgName, myCaseName,
                                    currentUser, HeaderText.Text, ExcerptText.Text, LinkText.Text);
                                break;
                            case "OcrBaseNotesSearchResult":
                                caseorganizer.AppendOcrBaseNoteSearchResultToCaseOrganizer(myCaseOrgName, myCaseName,
                                    currentUser, HeaderText.Text, ExcerptText.Text, LinkText.Text);
                                break;
                            case "EDocSearchResult":
                                caseorganizer.AppendEdocSearchResultToCaseOrganizer(myCaseOrgName, myCaseName,
                                    currentUser, HeaderText.Text, ExcerptText.Text, LinkText.Text);
                                break;
                            default:
                                {
                                    string message = string.Format(culture, "Copy To Case Org Source Not Recognized: {0}", ExcerptSourceType.Text);
                                    throw new Exception(message);
                                }
                        }

                    }
                }
                else
                {
                    // Without a non-empty caseOrgName query value, nothing is bound to the Xml
                    // control.
                    string pGetValue = Request.QueryString.Get("caseOrgName");
                    if (pGetValue != null)
                    {
                        if (pGetValue.Length > 0)
                        {
                            CaseInformation ci = Session["caseinfo"] as CaseInformation;
                            CaseOrganizerCollection caseOrgColl = ci.CaseOrganizerCollection();
                            SLTMain.CaseOrganizerItem caseOrgItem = caseOrgColl.get_NamedItem(pGetValue);
                            Midania.BusinessLogic.CaseOrganizer caseorganizer = new Midania.BusinessLogic.CaseOrganizer();
                            // Loads the organizer file into an XmlDocument; the Xml control
                            // applies the XSLT when the page renders.
                            XmlDocument xmlDoc = caseorganizer.GetXmlDocument(caseOrgItem.FileName, ci);
                            CaseOrganizerItemXML.Document = xmlDoc;
                            CaseOrganizerItemXML.TransformSource = "CaseOrganizerItem.xslt";
                        }
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // caused by response.End() -- ignore.
            }
            catch (Exception exception)
            {
                string strMessage = exception.Message;
                // Only this exact message produces the alert page. Because the whole string is
                // compared, a lock message worded differently falls through to Error.Send.
                if (strMessage.Equals("Unable to lock Case Organizer file."))
                {
                    strMessage = "Cannot copy to Case Organizer tab because the tab is locked by AD Midania.";
                    // Writes a bare page whose onload shows the message in an alert. The message
                    // sits inside a single-quoted script string, so it must not contain an
                    // apostrophe.
                    Response.Write("<html><head>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    Response.Write("<script language=\"javascript\" src=\"js/caseOrganizer.js\" type=\"text/javascript\"></script>");
                    Response.Write("</head><body onload=\"alert('" + strMessage + "');\"></body></html>");
                }
                else
                {
                    Error error = new Error(exception);
                    error.Send(Response, Session);
                }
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
