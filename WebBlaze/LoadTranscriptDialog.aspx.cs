namespace Midania.Web.UI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using SLTMain;
    using BELDEVIK;

    /// <summary>
    /// The Load Transcript dialog.
    /// </summary>
    public class LoadTranscriptDialog : PageBase
    {
        #region Controls

        /// <summary>
        /// HTML form on the server side.
        /// </summary>
        protected HtmlForm formLoadTranscript;
        /// <summary>
        /// Hidden field containing value to keep track of Cancel or Close event.
        /// </summary>
        protected HtmlInputHidden txtCancelClose;
        /// <summary>
        /// Literal string containing all the unallowed characters message.
        /// </summary>
        protected Literal information;
        /// <summary>
        /// Label for indicating a mandatory field.
        /// </summary>
        protected Label lblMandatory;
        /// <summary>
        /// Label for the Transcript file name.
        /// </summary>
        protected Label lblTranFile;
        /// <summary>
        /// Label for indicating important information.
        /// </summary>
        protected Label lblImportant;
        /// <summary>
        /// Label for the Description.
        /// </summary>
        protected Label lblDescription;
        /// <summary>
        /// Text box to enter a description for the Transcript.
        /// </summary>
        protected HtmlInputText txtDescription;
        /// <summary>
        /// Panel for Load Options.
        /// </summary>
        protected Panel pnlLoadOptions;
        /// <summary>
        /// Checkbox to select Load Options.
        /// </summary>
        protected HtmlInputCheckBox chkLoadOptions;
        /// <summary>
        /// Label for the Transcript Form.
        /// </summary>
        protected Label lblTranForm;
        /// <summary>
        /// Panel for Transcript form options.
        /// </summary>
        protected Panel pnlTranFormOptions;
        /// <summary>
        /// Table that contains all Transcript Form options.
        /// </summary>
        protected HtmlTable tblTranFormOptions;
        /// <summary>
        /// Checkbox selection for Time stamps.
        /// </summary>
        protected HtmlInputCheckBox chkRemTimeStamp;
        /// <summary>
        /// Label for removing time stamps.
        /// </summary>
        protected Label lblRemoveTimeStamps;
        /// <summary>
        /// Label for the Line Number.
        /// </summary>
        protected Label lblLineNumber;
        /// <summary>
        /// Numeric up/down control for Line Number.
        /// </summary>
        protected NumericUpDownControl upDownLineNumber;
        /// <summary>
        /// Checkbox selection for Form Feeds.
        /// </summary>       
        protected HtmlInputCheckBox chkFormFeeds;
        /// <summary>
        /// Label for Form Feeds.
        /// </summary>
        protected Label lblFormFeeds;
        /// <summary>
        /// Label for line spaceing.
        /// </summary>
        protected Label lblSpace;
        /// <summary>
        /// Numeric up/down control for line spacing.
        /// </summary>
        protected NumericUpDownControl upDownSpace;
        /// <summary>
        /// Checkbox selection for Amicus Transcript.
        /// </summary>
        protected HtmlInputCheckBox chkAmicusStyle;
        /// <summary>
        /// Label for Amicus style transcript.
        /// </summary>
        protected Label lblAmicusStyle;
        /// <summary>
        /// Label for Page numbers.
        /// </summary>
        protected Label lblPageNumber;
        /// <summary>
        /// Numeric up/down control for Page numbers.
        /// </summary>
        protected NumericUpDownControl upDownPageNumber;
        /// <summary>
        /// Label for Page number prefix.
        /// </summary>
        protected Label lblPagePrefix;
        /// <summary>
        /// Text box for the Page number prefix.
        /// </summary>
        protected TextBox txtPagePrefix;
        /// <summary>
        /// Button to reset load values.
        /// </summary>
        protected HtmlInputButton btnReset;
        /// <summary>
        /// Button to cancel load transcript operation.
        /// </summary>
        protected HtmlInputButton btnCancel;
        /// <summary>
        /// Button to load transcript.
        /// </summary>
        protected HtmlInputButton btnLoad;
        #endregion
        /// <summary>
        /// Handles the Page.Load event.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session state is verified before the case information is read from it, because
            // GetSwIniFilePath dereferences caseInfo and cannot handle null.
            VerifySessionState();
            CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;

            // The text holds markup (<br>), so it goes into a Literal. It is only shown to the
            // user; no input is checked against this list here.
            string info = "The following characters may not be used. <br> @ * | \\ / [ ] ? ; : \" = + < > %";
            this.information.Text = info;

            // Open the right sw.ini file
            string swIniPath = this.GetSwIniFilePath(caseInfo);

            // Read all values of the sw.ini file.
            this.ReadIniFile(swIniPath);
        }

        /// <summary>
        /// Windows helper function for reading ini values
        /// </summary>
        /// <param name="section">section.</param>
        /// <param name="key">key.</param>
        /// <param name="swIniPath">path to sw.ini file.</param>
        /// <returns>A string with the value found.</returns>
        private string ReadIniValue(string section, string key, string swIniPath)
        {
            // A new IniFile is built for every key read. Callers treat an empty result as "key
            // absent" and fall back to their own defaults.
            return new Midania.BusinessLogic.IniFile(swIniPath).GetPrivateProfileString(section, key);
        }

        /// <summary>
        /// Gets the path to the sw.ini file.
        /// </summary>
        /// <param name="caseInfo">Case information object.</param>
        /// <returns>Returns the File Path to the sw.ini file.</returns>
        private string GetSwIniFilePath(CaseInformation caseInfo)
        {
            // Precondition: caseInfo.Path must contain "\Cases\" (matched ignoring case).
            // Otherwise IndexOf returns -1 and Remove throws ArgumentOutOfRangeException.
            // Everything from the first match onward is dropped. Example: "D:\Data\Cases\Case1"
            // gives "D:\Data\Profiles\<UserName>\SW.INI".
            StringBuilder path = new StringBuilder();
            path.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf("\\Cases\\", StringComparison.OrdinalIgnoreCase)));
            path.Append("\\Profiles\\");
            path.Append(caseInfo.UserName);
            path.Append("\\SW.INI");
            return path.ToString();
        }

        /// <summary>
        /// Calls individual methods for read INI values from the sw.ini file.
        /// </summary>
        /// <param name="swIniPath">path to the sw.ini file.</param>
        private void ReadIniFile(string swIniPath)
        {
            // Each reader sets a different control, so their order does not matter. The numeric
            // and checkbox readers catch their own errors and fall back to a default, so one bad
            // value does not stop the rest. ReadPagePrefix has no handler, so an exception from
            // its ini read reaches Page_Load.
            this.ReadTimeStamp(swIniPath);
            this.ReadAmicusStyle(swIniPath);
            this.ReadFormFeeds(swIniPath);
            this.ReadLineSpace(swIniPath);
            this.ReadLineNumber(swIniPath);
            this.ReadPageNumber(swIniPath);
            this.ReadPagePrefix(swIniPath);
        }

        /// <summary>
        /// Read the TimeStamp INI value and assign to the "Remove Timestamps" control.
        /// </summary>
        /// <param name="swIniPath">path to the sw.ini file.</param>
        private void ReadTimeStamp(string swIniPath)
        {
            // Missing, empty and unparsable values all leave the box checked.
            try
            {
                // read time stamp value from ini file
                string timeStamp = this.ReadIniValue(PageBase.ToolbarTranscript, "ConformRemoveTimeStamps", swIniPath);
                if (timeStamp != "")
                {
                    // Any non-zero integer checks the box: "1" and "-1" check it, "0" clears it.
                    // Text such as "yes" makes int.Parse throw, and the catch below checks the
                    // box.
                    this.chkRemTimeStamp.Checked = int.Parse(timeStamp) == 0 ? false : true;
                }
                else
                {
                    this.chkRemTimeStamp.Checked = true;
                }
            }
            catch (Exception)
            {// Error = check
                this.chkRemTimeStamp.Checked = true; 
            }
        }

        /// <summary>
        /// Read the Amicus INI value and assign to the "Amicus style" control.
        /// </summary>
        /// <param name="swIniPath">path to the sw.ini file.</param>
        private void ReadAmicusStyle(string swIniPath)
        {
            // Same rule as ReadTimeStamp: empty or unparsable means checked, and only "0" clears
            // the box.
            try
            {
                // read amicus style value from ini file
                string amicusStyle = this.ReadIniValue(PageBase.ToolbarTranscript, "ConformUseAmicus", swIniPath);
                if (amicusStyle != "")
                {
                    this.chkAmicusStyle.Checked = int.Parse(amicusStyle) == 0 ? false : true;
                }
                else
                {
                    this.chkAmicusStyle.Checked = true;
                }
            }
            catch (Exception)
            {// Error = check
                this.chkAmicusStyle.Checked = true;
            }
        }

        /// <summary>
        /// Read the FormFeeds INI value and assign to the "Form Feeds" control.
        /// </summary>
        /// <param name="swIniPath">path to the sw.ini file.</param>
        private void ReadFormFeeds(string swIniPath)
        {
            // Same rule as ReadTimeStamp: empty or unparsable means checked, and only "0" clears
            // the box.
            try
            {
                // read form feeds value from ini file
                string formFeed = this.ReadIniValue(PageBase.ToolbarTranscript, "ConformUseFormFeeds", swIniPath);
                if (formFeed != "")
                {
                    this.chkFormFeeds.Checked = int.Parse(formFeed) == 0 ? false : true;
                }
                else
                {
                    this.chkFormFeeds.Checked = true;
                }
            }
            catch (Exception)
            {// Error = check
                this.chkFormFeeds.Checked = true;
            }
        }

        /// <summary>
        /// Read the LineSpace INI value and assign to the line spacing control.
        /// </summary>
        /// <param name="swIniPath">path to the sw.ini file.</param>
        private void ReadLineSpace(string swIniPath)
        {
            // Empty or non-integer values fall back to 2. Any integer that parses is assigned
            // as-is, with no range check here.
            try
            {// read line space value from ini file
                string lineSpace = this.ReadIniValue(PageBase.ToolbarTranscript, "ConformSpaceAfterLineNum", swIniPath);
                if (lineSpace != "")
                {
                    // A value outside the Int32 range throws OverflowException, which is caught
                    // below and gives the default.
                    this.upDownSpace.NumericValue = int.Parse(lineSpace);
                }
                else
                {
                    this.upDownSpace.NumericValue = 2;
                }
            }
            catch (Exception)
            {// Error = default
                this.upDownSpace.NumericValue = 2;
            }
        }

        /// <summary>
        /// Read the LineNumber INI value and assign to the "Line Number" control.
        /// </summary>
        /// <param name="swIniPath">path to the sw.ini file.</param>
        private void ReadLineNumber(string swIniPath)
        {
            // Empty or non-integer values fall back to 5. Parsed integers are assigned unchanged.
            try
            {
                string lineNumber = this.ReadIniValue(PageBase.ToolbarTranscript, "ConformLineNumCol", swIniPath);
                if (lineNumber != "")
                {
                    this.upDownLineNumber.NumericValue = int.Parse(lineNumber);
                }
                else
                {
                    this.upDownLineNumber.NumericValue = 5;
                }
            }
            catch (Exception)
            {// Error = default
                this.upDownLineNumber.NumericValue = 5;
            }
        }

        /// <summary>
        /// Read the PageNumber INI value and assign to the "Page Number" control.
        /// </summary>
        /// <param name="swIniPath">path to the sw.ini file.</param>
        private void ReadPageNumber(string swIniPath)
        {
            // Empty or non-integer values fall back to 0. Parsed integers are assigned unchanged.
            try
            {
                string pageNumber = this.ReadIniValue(PageBase.ToolbarTranscript, "ConformPageNumCol", swIniPath);
                if (pageNumber != "")
                {
                    this.upDownPageNumber.NumericValue = int.Parse(pageNumber);
                }
                else
                {
                    this.upDownPageNumber.NumericValue = 0;
                }
            }
            catch (Exception)
            {// Error = default
                this.upDownPageNumber.NumericValue = 0;
            }
        }

        /// <summary>
        /// Read the PagePrefix INI value and assign to the "Page Prefix" control.
        /// </summary>
        /// <param name="swIniPath">path to the sw.ini file.</param>
        private void ReadPagePrefix(string swIniPath)
        {
            // No default applies here: an empty ini value leaves the prefix box empty.
            string pagePrefix = this.ReadIniValue(PageBase.ToolbarTranscript, "ConformPageNumberText", swIniPath);
            this.txtPagePrefix.Text = pagePrefix;
        }
    }
}
