/*
 * Drives a date-range dialog. On load it finds the default date format and shows it beside both
 * date boxes. The format comes from the global DefaultDateFormat setting or, when that is empty,
 * from Format1 in the DateFormatting section of DateFormat.ini. Clicking ok parses any entered
 * dates with the case's format info. If parsing gets through, it writes a page whose onload calls
 * closeDateRange.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SLTMain;
using System.Web.Configuration;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
    public class DateRange : PageBase
    {
        protected System.Web.UI.WebControls.Label DateToFormat;
        protected System.Web.UI.WebControls.Label DateFromFormat;
        protected System.Web.UI.WebControls.TextBox dateTo;
        protected System.Web.UI.WebControls.TextBox dateFrom;
        protected System.Web.UI.WebControls.ImageButton ok;
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                VerifySessionState();

                CaseInformation ci = Session["caseinfo"] as CaseInformation;
                Settings Globals = ci.SettingsGlobal(string.Empty);
                // Server.MapPath resolves the ini path relative to this page.
                IniFile m_objFile = new IniFile(Server.MapPath("DateFormat.ini"));
                FieldValueFormatInfo fldInfo = new FieldValueFormatInfo(ci);
                string m_stringTemp = Globals.get_Key("DefaultDateFormat");
                
                // A non-empty setting wins, and an empty one falls back to the ini file. The
                // chosen value is stored in fldInfo and read back below, so both labels show the
                // same source.
                if( m_stringTemp.Length == 0 )
                {
                    fldInfo.m_DateFormat.m_FormatDefaultDate = m_objFile.GetPrivateProfileString("DateFormatting", "Format1");
                }
                else
                {
                    fldInfo.m_DateFormat.m_FormatDefaultDate = Globals.get_Key("DefaultDateFormat");	
                }

                m_stringTemp = fldInfo.m_DateFormat.m_FormatDefaultDate;

                // Example: a format of MM/DD/YYYY shows as (MM/DD/YYYY) in both labels.
                DateToFormat.Text= "(" + m_stringTemp + ")";
				DateFromFormat.Text = "(" + m_stringTemp + ")";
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

        private void ok_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                CaseInformation ci = Session["caseinfo"] as CaseInformation;
                string sDateFrom = string.Empty;
                string sDateTo = string.Empty;
                sDateFrom = dateFrom.Text;
                sDateTo = dateTo.Text;

                FieldValueFormatInfo fvFormatInfo = new FieldValueFormatInfo(ci);
                // Empty boxes are skipped and the parsed values are not kept. If parsing throws,
                // the catch sends the error instead of the closing page.
                if (sDateFrom.Length > 0)
                    FieldTypeFormat.ParseDate(sDateFrom, fvFormatInfo);
                if (sDateTo.Length > 0)
                    FieldTypeFormat.ParseDate(sDateTo, fvFormatInfo);

                // Minimal page whose onload runs the client closeDateRange function to end the
                // dialog.
                Response.Write("<html><head>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                Response.Write("<link href=\"WebBlazeStyle.css\" rel=\"stylesheet\" type=\"text/css\">");
                Response.Write("</head><body onload=\"closeDateRange();\"></body></html>");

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
            ok.Click += new System.Web.UI.ImageClickEventHandler(this.ok_Click);
        }
        #endregion
    }
}
