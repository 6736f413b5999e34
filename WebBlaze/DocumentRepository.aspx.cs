/*
 * Sets up and runs the search form for one document repository, chosen by the docRepositId query
 * value. On load it reads the repository from the case in Session["caseinfo"]. It fills hidden
 * fields with the imaging UDL, title, id, a show-login flag and the issues and date column names,
 * and greys out filters the repository cannot serve. For one repository type it also checks that
 * the database file exists. Search and Show All both call DocumentRespositorySearch, which
 * validates dates, builds a Grid.aspx URL and writes a bare page that passes the URL to
 * searchDocCollection.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SLTMain;
using VELRONOR;
using System.Globalization;
using System.Web.Configuration;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
    public class DocumentRepository : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm documentRepository;
        protected System.Web.UI.WebControls.TextBox anyTxt;
        protected System.Web.UI.WebControls.TextBox Issues;
        protected System.Web.UI.WebControls.TextBox dateFrom;
        protected System.Web.UI.WebControls.TextBox dateTo;
        protected System.Web.UI.WebControls.ImageButton calendarDateFrom;
        protected System.Web.UI.WebControls.ImageButton calendarDateTo;
        protected System.Web.UI.WebControls.Button Reset;
        protected System.Web.UI.HtmlControls.HtmlForm docReposit;
        /// <summary>
        /// showLogin holds "1" or "0"; IssuesField and DateField hold the column names that
        /// DocumentRespositorySearch puts into the grid URL.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox showLogin;
        protected System.Web.UI.WebControls.TextBox IssuesField;
        protected System.Web.UI.WebControls.TextBox DateField;
        protected System.Web.UI.WebControls.ImageButton DateFromCalBtn;
        protected System.Web.UI.WebControls.Button ShowAll;
        protected System.Web.UI.WebControls.Button Search;
        protected System.Web.UI.WebControls.TextBox DocumentRepositoryTitle;
        protected System.Web.UI.WebControls.TextBox ImagingUDL;
        protected System.Web.UI.WebControls.TextBox LoginSuccess;
        protected System.Web.UI.WebControls.Label DateFromFormat;
        protected System.Web.UI.WebControls.Label DateToFormat;
        protected System.Web.UI.WebControls.TextBox DocumentRepositoryId;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                VerifySessionState();

                // The client check runs before the postback; if CheckForAnyTextSearch returns
                // false, the browser cancels the submit and Search_Click does not run.
                Search.Attributes.Add("onclick", "return CheckForAnyTextSearch();");
                bool includeLogin = true;
                string driId = Request.QueryString.Get("docRepositId");
                CaseInformation ci = Session["caseinfo"] as CaseInformation;
                Permissions perms = ci.Permissions();
                DocumentRepositoryCollection drc = ci.DocumentRepositoryCollection();
                // The repository is looked up by the raw query value, and the same id is copied
                // into DocumentRepositoryId.
                SLTMain.DocumentRepository dr = drc.get_NamedItem(driId);
                ImagingUDL.Text = dr.GetUDL(DocumentRepositoryUdlType.eImaging);
                DocumentRepositoryTitle.Text = dr.Name;
                DocumentRepositoryId.Text = driId;
                DocumentRepositoryType drtype = dr.Type;
                // Only the two types in the first case hide the login; every other type, Tiff
                // included, sets showLogin to 1.
                switch (drtype)
                {
                    case DocumentRepositoryType.Midania:
                    case DocumentRepositoryType.Pdf:
                        includeLogin = false;
                        break;
                    default:
                        includeLogin = true;
                        break;
                }
                if (includeLogin)
                {
                    showLogin.Text = "1";
                }
                else
                {
                    showLogin.Text = "0";
                }

                // Issue and date filters need a TypedRecordSetDataSource, and any other read data
                // source greys out all three boxes. Only the type is tested, so the reference is
                // cleared straight after.
                Midania.BusinessLogic.IDataSource dataSource = Midania.BusinessLogic.DocumentRepository.GetDocumentRepository(ci, driId, DocumentRepositoryUdlType.UDLRead);
                if (!(dataSource is TypedRecordSetDataSource))
                {
                    Issues.Enabled = false;
                    Issues.BackColor = System.Drawing.Color.LightGray;
                    dateFrom.Enabled = false;
                    dateTo.Enabled = false;
                    dateFrom.BackColor = System.Drawing.Color.LightGray;
                    dateTo.BackColor = System.Drawing.Color.LightGray;
                }
                dataSource = null;

                // An empty issues column name also disables the Issues box. Neither branch
                // re-enables a box, so anything disabled above stays disabled.
                string sIssueField = dr.GetUdlProperty(DocumentRepositoryUdlType.UDLRead, UDLPropertyEnum.csIssuesValueField);
                if (sIssueField.Length > 0)
                {
                    IssuesField.Text = sIssueField;
                }
                else
                {
                    Issues.Enabled = false;
                    Issues.BackColor = System.Drawing.Color.LightGray;
                }

                string sDateField = dr.GetUdlProperty(DocumentRepositoryUdlType.UDLRead, UDLPropertyEnum.csDocDateKeyField);
                FieldValueFormatInfo fldInfo = new FieldValueFormatInfo(ci);
                // Both format labels show the case's default date format, even when the date boxes
                // end up disabled.
                DateFromFormat.Text= fldInfo.m_DateFormat.m_FormatDefaultDate;
                DateToFormat.Text = fldInfo.m_DateFormat.m_FormatDefaultDate;

                // Tiff repositories never get a date filter: clearing the column name sends them
                // to the else branch, which disables the date boxes.
                if (drtype == DocumentRepositoryType.Tiff)
                    sDateField = string.Empty;
                if (sDateField.Length > 0)
                {
                    DateField.Text = sDateField;
                }
                else
                {
                    dateFrom.Enabled = false;
                    dateTo.Enabled = false;
                    dateFrom.BackColor = System.Drawing.Color.LightGray;
                    dateTo.BackColor = System.Drawing.Color.LightGray;
                }

                // For CHL, check if a valid database file was provided in the UDL.
                if (drtype == DocumentRepositoryType.Midania)
                {
                    // The repository passes only if its read UDL file exists and the database file
                    // it names exists, either as named or with .se2 appended. Example: a
                    // UDLFilename of C:\db\case passes if C:\db\case or C:\db\case.se2 exists.
                    bool udlondiskFound = false; 
                    if (FileExists(dr.GetUDL(DocumentRepositoryUdlType.UDLRead)))
                    {
                        // Look for the filename specified in the UDL
                        string udlName = dr.GetUdlProperty(SLTMain.DocumentRepositoryUdlType.UDLRead, SLTMain.UDLPropertyEnum.UDLFilename);
                        if (FileExists(udlName) || FileExists((udlName) + ".se2"))
                        {
                            //Database Filename is found
                            udlondiskFound = true;
                        }
                    }
                    if (!udlondiskFound)
                    {
                        CultureInfo culture = CultureFormatProvider.Instance().Culture;
                        string message = string.Format(culture, "Error Opening Database \"{0}\".  See your System Administrator.", dr.Name);
                        // The catch below handles this exception like any other error, through
                        // Error.Send.
                        throw new WebBlazeException(message, true);
                    }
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
        /// <summary>
        /// Returns whether the file exists. Any exception from building the FileInfo, such as for a
        /// null, empty or malformed path, becomes false, so the callers treat a bad path as a
        /// missing file.
        /// </summary>
        private bool FileExists(string filename)
        {
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                return fi.Exists;
            }
            catch (Exception e)
            {
                string sMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// With bShowAll true, date checks and filters are skipped and retrieveAll=1 asks for every
        /// record. With false, the dates are validated and only filters whose box and column name
        /// are both filled are added.
        /// </summary>
        public void DocumentRespositorySearch(bool bShowAll)
        {
            try
            {
                // Build search string from entered data.
                CaseInformation ci = Session["caseinfo"] as CaseInformation;
                string sFromDate = dateFrom.Text;
                string sToDate = dateTo.Text;

                string baseUrl = "Grid.aspx";

                FieldValueFormatInfo fvFormatInfo = new FieldValueFormatInfo(ci);
                IFuzzyDate ifromDate = null;
                IFuzzyDate itoDate = null;
                bool bValid = true;
                if (!bShowAll)
                {
                    // A parsed date is rejected when its year, month or day equals
                    // iDateFormatError (0) or DateFiller (-2). A null result from ParseDate
                    // passes, so that box does not block the search.
                    int iDateFormatError = 0;
                    int DateFiller = -2;
                    ifromDate = FieldTypeFormat.ParseDate(sFromDate, fvFormatInfo);
                    itoDate = FieldTypeFormat.ParseDate(sToDate, fvFormatInfo);
                    if (ifromDate != null)
                    {
                        int iFromDateFieldYear = ifromDate.Year;
                        int iFromDateFieldMonth = ifromDate.Month;
                        int iFromDateFieldDay = ifromDate.Day;

                        if (iFromDateFieldYear == iDateFormatError || iFromDateFieldMonth == iDateFormatError ||
                            iFromDateFieldDay == iDateFormatError || iFromDateFieldYear == DateFiller ||
                            iFromDateFieldMonth == DateFiller || iFromDateFieldDay == DateFiller)
                        {
                            bValid = false;
                        }
                    }
                    if (itoDate != null)
                    {
                        int iToDateFieldYear = itoDate.Year;
                        int iToDateFieldMonth = itoDate.Month;
                        int iToDateFieldDay = itoDate.Day;
                        if (iToDateFieldYear == iDateFormatError || iToDateFieldMonth == iDateFormatError ||
                            iToDateFieldDay == iDateFormatError || iToDateFieldYear == DateFiller ||
                            iToDateFieldMonth == DateFiller || iToDateFieldDay == DateFiller)
                        {
                            bValid = false;
                        }
                    }
                }

                // On invalid dates the client still gets searchDocCollection, but with the bare
                // Grid.aspx URL and bValid rendered as False.
                if (!bValid)
                {
                    Response.Write("<html><head>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    Response.Write("<script language=\"javascript\" src=\"js/documentRepository.js\" type=\"text/javascript\"></script>");
                    Response.Write("<link href=\"WebBlazeStyle.css\" rel=\"stylesheet\" type=\"text/css\">");
                    Response.Write("</head><body onload=\"searchDocCollection('" + baseUrl + "','" + bValid + "');\"></body></html>");
                }
                else
                {
                    string driId = Request.QueryString.Get("docRepositId");
                    string pos = Request.QueryString.Get("pos");
                    string sAnyText = anyTxt.Text;
                    string docRepIssues = Issues.Text;
                    string fldIssues = IssuesField.Text;
                    string fldDate = DateField.Text;
                    // The id, free text, issues and dates are URL-encoded; the column names from
                    // the hidden fields are appended as they are.
                    baseUrl = baseUrl + "?docRepositId=" + HttpUtility.UrlEncode(driId);
                    string suffix = string.Empty;
                    if (!bShowAll)
                    {
                        if (sAnyText.Length > 0)
                        {
                            suffix = suffix + "&anyText=" + HttpUtility.UrlEncode(sAnyText);
                        }
                        if (docRepIssues.Length > 0 && fldIssues.Length > 0)
                        {
                            suffix = suffix + "&issuesCol=" + fldIssues + "&issues=" + HttpUtility.UrlEncode(docRepIssues);
                        }
                        // Sends the parsed date reformatted with the case format, not the typed
                        // text.
                        if (sFromDate.Length > 0 && fldDate.Length > 0)
                        {
                            sFromDate = FieldTypeFormat.FormatDate(ifromDate, fvFormatInfo);
                            suffix = suffix + "&dateFromCol=" + fldDate + "&dateFrom=" + HttpUtility.UrlEncode(sFromDate);
                        }
                        if (sToDate.Length > 0 && fldDate.Length > 0)
                        {
                            sToDate = FieldTypeFormat.FormatDate(itoDate, fvFormatInfo);
                            suffix = suffix + "&dateToCol=" + fldDate + "&dateTo=" + HttpUtility.UrlEncode(sToDate);
                        }
                        baseUrl = baseUrl + suffix;
                    }
                    else
                    {
                        baseUrl = baseUrl + "&retrieveAll=1";
                    }
                    // Every URL ends with dsType=DocCollGrid, fromCaseTree=1 and the encoded pos
                    // value. Example: id R1, Show All and pos 3 give
                    // Grid.aspx?docRepositId=R1&retrieveAll=1&dsType=DocCollGrid&fromCaseTree=1&pos=3.
                    baseUrl = baseUrl + "&dsType=" + "DocCollGrid";
                        baseUrl = baseUrl + "&fromCaseTree=1";
                    baseUrl = baseUrl + "&pos=" + HttpUtility.UrlEncode(pos);
                    // The URL is placed inside a single-quoted script argument, so each apostrophe
                    // is escaped with a backslash.
                    baseUrl = baseUrl.Replace("'", @"\'");
                    Response.Write("<html><head>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    Response.Write("<script language=\"javascript\" src=\"js/documentRepository.js\" type=\"text/javascript\"></script>");
                    Response.Write("<link href=\"WebBlazeStyle.css\" rel=\"stylesheet\" type=\"text/css\">");
                    Response.Write("</head><body onload=\"searchDocCollection('" + baseUrl + "','" + bValid + "');\"></body></html>");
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

        /// <summary>
        /// Both handlers only choose the mode. DocumentRespositorySearch catches its own errors, so
        /// these catches see only failures outside it.
        /// </summary>
        protected void ShowAll_Click(object sender, EventArgs e)
        {
            try
            {
                DocumentRespositorySearch(true);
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
        protected void Search_Click(object sender, EventArgs e)
        {
            try
            {
                DocumentRespositorySearch(false);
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
