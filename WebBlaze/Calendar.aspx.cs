/*
 * Turns the state of a date-picker dialog into a formatted date for the calling page. On the first
 * request, Page_Load fills hidden boxes with the case's date format and today's date. If the query
 * string carries a valid date, it also splits that date into year, month and day boxes and sets
 * the fuzzy and wildcard check boxes. When the OK image is clicked, ok_Click reparses the picked
 * date, applies the check boxes as markers on each part, and writes a small page that passes the
 * result back through the client-side applyDate function.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;
using SLTMain;
using VELRONOR;
using System.Globalization;

namespace Midania.Web.UI
{
    public class Calendar : PageBase
    {
        #region WebForm Designer Declarations

        protected System.Web.UI.WebControls.TextBox defaultDate;
        protected System.Web.UI.WebControls.TextBox dateFormatText;
        protected System.Web.UI.WebControls.TextBox dateVal;
        protected System.Web.UI.WebControls.TextBox whatYear;
        protected System.Web.UI.WebControls.TextBox whatMonth;
        protected System.Web.UI.WebControls.TextBox whatDate;
        protected System.Web.UI.WebControls.CheckBox FuzzyYearCheck;
        protected System.Web.UI.WebControls.CheckBox FuzzyMonthCheck;
        protected System.Web.UI.WebControls.CheckBox FuzzyDayCheck;
        protected System.Web.UI.WebControls.CheckBox WildYearCheck;
        protected System.Web.UI.WebControls.CheckBox WildMonthCheck;
        protected System.Web.UI.WebControls.CheckBox WildDayCheck;
        protected System.Web.UI.WebControls.ImageButton ok;

        #endregion

        /// <summary>
        /// Runs on postback from the OK image, which InitializeComponent wires up in OnInit.
        /// </summary>
        private void ok_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                SLTMain.CaseInformation thisCase = Session["caseinfo"] as SLTMain.CaseInformation;

                String dateStr = dateVal.Text;

                Midania.BusinessLogic.FieldValueFormatInfo fInfo = new Midania.BusinessLogic.FieldValueFormatInfo(thisCase);

                // dateVal is read with a fixed "MMM DD, YYYY" default format rather than the case
                // format, so the client must post the date in that shape.
                fInfo.m_DateFormat.m_FormatDefaultDate = "MMM DD, YYYY";
                VELRONOR.IFuzzyDate fDate = FieldTypeFormat.ParseDate(dateStr, fInfo);

                // Fuzzy checks set a part to 0 and wildcard checks set it to -1; the same two
                // values are read back in Page_Load. The wildcard checks run last, so if both
                // boxes for one part are checked, -1 wins.
                if (FuzzyYearCheck.Checked)
                    fDate.Year = 0;

                if (FuzzyMonthCheck.Checked)
                    fDate.Month = 0;

                if (FuzzyDayCheck.Checked)
                    fDate.Day = 0;

                if (WildYearCheck.Checked)
                    fDate.Year = -1;

                if (WildMonthCheck.Checked)
                    fDate.Month = -1;

                if (WildDayCheck.Checked)
                    fDate.Day = -1;

                // Re-initializes the date format from the case settings before formatting, so the
                // returned string uses the case's own format instead of the fixed format used for
                // parsing.
                fInfo.m_DateFormat.Initialize(thisCase, false);
                dateStr = FieldTypeFormat.FormatDate(fDate, fInfo);

                // Replaces the page with a bare document whose onload hands the formatted date to
                // applyDate in calendar.js.
                Response.Write("<html><head>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                Response.Write("<script language=\"javascript\" src=\"js/calendar.js\" type=\"text/javascript\"></script>");
                Response.Write("</head><body onload=\"applyDate('" + dateStr + "');\"></body></html>");
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Exception ex)
            {
                // Any other failure is passed to the shared Error object, which reports it through
                // the response and session.
                Error error = new Error(ex);
                error.Send(Response, Session);
            }

        }

        /// <summary>
        /// Gives each of the six check boxes a client onclick that calls enableDisableCheckBox with
        /// its own control ID. The handler's return value is returned, so a false result cancels
        /// the click.
        /// </summary>
        void addAttributesToCheckBox()
        {
            FuzzyYearCheck.Attributes.Add("onclick", "return enableDisableCheckBox('" + FuzzyYearCheck.ID + "');");
            FuzzyMonthCheck.Attributes.Add("onclick", "return enableDisableCheckBox('" + FuzzyMonthCheck.ID + "');");
            FuzzyDayCheck.Attributes.Add("onclick", "return enableDisableCheckBox('" + FuzzyDayCheck.ID + "');");
            WildYearCheck.Attributes.Add("onclick", "return enableDisableCheckBox('" + WildYearCheck.ID + "');");
            WildMonthCheck.Attributes.Add("onclick", "return enableDisableCheckBox('" + WildMonthCheck.ID + "');");
            WildDayCheck.Attributes.Add("onclick", "return enableDisableCheckBox('" + WildDayCheck.ID + "');");

        }

        /// <summary>
        /// This method finds the date ini file to get the format and fills the date text box with the format specified in it.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Setup runs only on the first request; on postbacks the boxes keep the values
                // posted back by the client.
                if (!IsPostBack)
                {
                    CultureInfo culture = CultureFormatProvider.Instance().Culture;
                    SLTMain.CaseInformation thisCase = (SLTMain.CaseInformation) Session["caseinfo"];
                    SLTMain.Settings caseSettings = thisCase.SettingsGlobal(String.Empty);
                    Midania.BusinessLogic.IniFile obj = new Midania.BusinessLogic.IniFile(Server.MapPath("DateFormat.ini"));

                    ok.Attributes.Add("onclick", "return closeCalendar();");

                    // The case's DefaultDateFormat setting takes priority; only when it is empty
                    // is Format1 in the DateFormatting section of DateFormat.ini used.
                    String dateFormatStr = caseSettings.get_Key("DefaultDateFormat");

                    if (dateFormatStr.Length == 0)
                        dateFormatStr = obj.GetPrivateProfileString("DateFormatting", "Format1");

                    dateFormatText.Text = dateFormatStr;

                    VELRONOR.IFuzzyDate fDate = FieldTypeFormat.ParseDate(DateTime.Today);

                    FuzzyYearCheck.Checked = false;
                    FuzzyMonthCheck.Checked = false;
                    FuzzyDayCheck.Checked = false;
                    WildYearCheck.Checked = false;
                    WildMonthCheck.Checked = false;
                    WildDayCheck.Checked = false;

                    addAttributesToCheckBox();

                    Midania.BusinessLogic.FieldValueFormatInfo fInfo = new Midania.BusinessLogic.FieldValueFormatInfo(thisCase);

                    // Today's date, formatted with the case format, is given to the client as the
                    // default.
                    string defaultStr = FieldTypeFormat.FormatDate(fDate, fInfo);
                    string whatDateString = Request.QueryString.Get("whatDate");

                    defaultDate.Text = defaultStr;

                    // A valid incoming date is split into parts. For year and month, 0 checks the
                    // fuzzy box but shows today's value, -1 checks the wildcard box and shows "*",
                    // and any other value is shown as is. The day shows "0" instead of today's day
                    // when it is fuzzy.
                    if (whatDateString.Length != 0 && IsDateValid(whatDateString))
                    {
                        VELRONOR.IFuzzyDate whatDate = FieldTypeFormat.ParseDate(whatDateString, fInfo);

                        if (whatDate.Year == 0)
                        {
                            FuzzyYearCheck.Checked = true;
                            this.whatYear.Text = fDate.Year.ToString(culture);
                        }
                        else if (whatDate.Year == -1)
                        {
                            WildYearCheck.Checked = true;
                            this.whatYear.Text = "*";
                        }
                        else
                        {
                            this.whatYear.Text = whatDate.Year.ToString(culture);
                        }

                        if (whatDate.Month == 0)
                        {
                            FuzzyMonthCheck.Checked = true;
                            this.whatMonth.Text = fDate.Month.ToString(culture);
                        }
                        else if (whatDate.Month == -1)
                        {
                            WildMonthCheck.Checked = true;
                            this.whatMonth.Text = "*";
                        }
                        else
                        {
                            this.whatMonth.Text = whatDate.Month.ToString(culture);
                        }

                        if (whatDate.Day == 0)
                        {
                            FuzzyDayCheck.Checked = true;
                            this.whatDate.Text = "0";
                        }
                        else if (whatDate.Day == -1)
                        {
                            WildDayCheck.Checked = true;
                            this.whatDate.Text = "*";
                        }
                        else
                        {
                            this.whatDate.Text = whatDate.Day.ToString(culture);
                        }
                    }
                    else
                    {
                        // With no usable incoming date, all three boxes start at today's year,
                        // month and day.
                        this.whatYear.Text = fDate.Year.ToString(culture);
                        this.whatMonth.Text = fDate.Month.ToString(culture);
                        this.whatDate.Text = fDate.Day.ToString(culture);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Exception ex)
            {
                Error error = new Error(ex);
                error.Send(Response, Session);
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent must run before base.OnInit so the OK click handler is attached
        /// before events fire.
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
            this.ok.Click += new System.Web.UI.ImageClickEventHandler(this.ok_Click);

        }
        #endregion
    }
}
