/*
 * Handles the postback of a transcript-loading form. The form fields are copied into a
 * LoadTranInput, the conform options are saved to the user's SW.INI file, and the business-logic
 * LoadTranscript is asked to load the file. The page then replies with a small HTML page whose
 * onload handler calls a client-side script function chosen by the returned result code. The
 * uploaded source file under ~/UploadedFiles is deleted in every branch except TranForm_Failure.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
namespace Midania.Web.UI
{
    public class LoadTranscript : PageBase
    {
        /// <summary>
        /// These are the result codes compared against the int returned by LoadNewTranscript. Only
        /// TranCopy_Success and TranForm_Failure produce a non-error reply; every other listed code
        /// ends in a ShowErrorMessage page.
        /// </summary>
        private const int Err_No_Copy = 34599;
        private const int TranCopy_Success = 9999;
        private const int Description_Already_Exists = 10000;
        private const int Invalid_File_Format = 10001;
        private const int Invalid_Char = 10002;
        private const int File_Exists = 10003;
        private const int Empty_File = 10004;
        private const int Word_Perfect = 10005;
        private const int MISSING_FILE = 10006;
        private const int TranCopy_Failure = 10007;
        private const int TranForm_Failure = 10008;

        protected System.Web.UI.HtmlControls.HtmlForm LoadTranscriptForm;

        protected System.Web.UI.HtmlControls.HtmlInputText txtDescription;
        protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkLoadOptions;
        protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkRemTimeStamp;
        protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkFormFeeds;
        protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkAmicusStyle;
        protected System.Web.UI.WebControls.TextBox upDownLineNumber;
        protected System.Web.UI.WebControls.TextBox upDownSpace;
        protected System.Web.UI.WebControls.TextBox upDownPageNumber;
        protected System.Web.UI.WebControls.TextBox txtPagePrefix;
        protected System.Web.UI.WebControls.TextBox tranFilePath;
        protected System.Web.UI.WebControls.TextBox tranSourceFilePath;
        /// <summary>
        /// When the client sets this field's text to exactly "true", the postback skips loading
        /// entirely.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox isLoadWithoutTran;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            VerifySessionState();

            // The "as" cast leaves caseInfo null if the session entry is missing or holds another
            // type.
            SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;

            // Work is done only on postback; a first request just renders the page's markup.
            if(this.IsPostBack == true)
            {
                Midania.BusinessLogic.LoadTranInput loadTranInput = GetLoadTranInput();
                // The uploaded file is removed and the reply only closes the parent window. No INI
                // write and no load happens on this path.
                if(isLoadWithoutTran.Text == "true")
                {
                    DeleteSourceFile(loadTranInput);
                    Response.Write(@"<html><head>");
                    Response.Write("<script type=\"text/javascript\" language=\"javascript\" ></script>");
                    Response.Write(@"</head><body onload=""window.parent.close();""></body></html>");
                    Response.End();
                    return;
                }

                // The INI options are written before LoadNewTranscript runs, so they are saved
                // whatever result code comes back.
                string swIniPath = GetSwIniFilePath(caseInfo);
                WriteIniFile(swIniPath);

                Midania.BusinessLogic.LoadTranscript loadTran = new Midania.BusinessLogic.LoadTranscript();
                int success = loadTran.LoadNewTranscript(loadTranInput, caseInfo);

                // A code not listed in any case writes nothing here and does not end the response,
                // so the page renders normally.
                switch(success)
                {
                    case TranCopy_Success:
                       // After BlazeTranscript, SUM.XFT is scanned for the entry whose description
                       // matches. If none matches, documentId and fileName stay empty strings and
                       // are still passed to ReadTranscriptDocId.
                       loadTran.BlazeTranscript(caseInfo);
                       string xftFilePath = GetXFTFilePath(caseInfo);                       
                       string documentId = "";
                       string fileName = "";
                       GetTranscriptID(loadTranInput.transDescription, xftFilePath, ref documentId, ref fileName);
                       DeleteSourceFile(loadTranInput);
                       Response.Write(@"<html><head>");
                       Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
                       Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                       Response.Write(@"<script type=""text/vbscript"" language=""vbscript"" src=""vbScript/messageBox.vbs""></script>");
                       Response.Write(@"</head><body onload=""ReadTranscriptDocId('" + EncodeScriptArgument(loadTranInput.transDescription) + "','" + EncodeScriptArgument(documentId) + "','" + EncodeScriptArgument(fileName) + @"');"">" + "</body></html>");
                       Response.End();
                    break;

                    // Unlike the other branches, this one leaves the source file in place. It
                    // passes the description and both raw path fields to LoadWithoutTranForm.
                    case TranForm_Failure:
                       Response.Write(@"<html><head>");
                       Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
                       Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                       Response.Write(@"<script type=""text/vbscript"" language=""vbscript"" src=""vbScript/messageBox.vbs""></script>");
                       Response.Write(@"</head><body onload=""LoadWithoutTranForm('" + EncodeScriptArgument(loadTranInput.transDescription) + "','" + EncodeScriptArgument(tranFilePath.Text) + "','" + EncodeScriptArgument(tranSourceFilePath.Text) + @"');"">" + "</body></html>");
                       Response.End();
                    break;

                    // Both codes give the same "already exists" message, built from tranFileName
                    // rather than the description.
                    case Description_Already_Exists:
                    case File_Exists:
                       DeleteSourceFile(loadTranInput);                       
                       Response.Write(@"<html><head>");
                       Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
                       Response.Write(@"<script type=""text/vbscript"" language=""vbscript"" src=""vbScript/messageBox.vbs""></script>");
                       Response.Write(@"</head><body onload=""ShowErrorMessage('The file " + EncodeScriptArgument(loadTranInput.tranFileName) + @" already exists and cannot be overwritten.');"">" + "</body></html>");
                       Response.End();
                    break;

                    // All of these codes collapse into one generic failure message naming the
                    // description.
                    case Invalid_File_Format: //goes to failure
                    case Invalid_Char: //goes to failure
                    case Empty_File: //goes to failure
                    case Word_Perfect: //goes to failure
                    case MISSING_FILE: //goes to failure
                    case TranCopy_Failure: //goes to failure
                    case Err_No_Copy: //goes to failure
                       DeleteSourceFile(loadTranInput);
                       Response.Write(@"<html><head>");
                       Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
                       Response.Write(@"<script type=""text/vbscript"" language=""vbscript"" src=""vbScript/messageBox.vbs""></script>");
                       Response.Write(@"</head><body onload=""ShowErrorMessage('Loading " + EncodeScriptArgument(loadTranInput.transDescription) + @" failed.');"">" + "</body></html>");
                       Response.End();
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the XFT file line by line and splits each line on '|'. Lines with fewer than three
        /// fields are skipped. Field 2 is compared to transName with case-sensitive equality, and
        /// the first match wins. For example, the line "a.xft|17|Day 1" with transName "Day 1" sets
        /// fileName "a.xft" and documentId "17". The ref arguments are left unchanged when nothing
        /// matches.
        /// </summary>
        private void GetTranscriptID(string transName, string xftFilePath, ref string documentId, ref string fileName)
        {
            StreamReader sr = new StreamReader(xftFilePath);
            string strOneLine = null;
            while((strOneLine = sr.ReadLine()) != null)
            {
                string[] array = strOneLine.Split('|');
                if(array.Length > 2)
                {
                    if(array[2] == transName)
                    {
                        documentId = array[1];
                        fileName = array[0];
                        break;
                    }
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Does nothing when the file is absent, so branches can call it without checking first.
        /// </summary>
        private void DeleteSourceFile(Midania.BusinessLogic.LoadTranInput loadTranInput)
        {
            if(System.IO.File.Exists(loadTranInput.tranSourceFilePath))
            {
                System.IO.File.Delete(loadTranInput.tranSourceFilePath);
            }											
        }

        #region Helper methods

    	/// <summary>
    	/// Each call builds a new IniFile over the given path, so no INI state is kept between
    	/// calls.
    	/// </summary>
    	private void WriteIniValue(string section, string key, string value, string swIniPath) 
        {
            new Midania.BusinessLogic.IniFile(swIniPath).WritePrivateProfileString(section, key, value);
        }

        private string ReadIniValue(string section, string key, string swIniPath)
        {
            return new Midania.BusinessLogic.IniFile(swIniPath).GetPrivateProfileString(section, key);
        }

        /// <summary>
        /// Convert.ToInt16 throws FormatException for empty or non-numeric text and
        /// OverflowException outside -32768..32767. Either exception escapes Page_Load before any
        /// INI write.
        /// </summary>
        private Midania.BusinessLogic.LoadTranInput GetLoadTranInput()
        {
            Midania.BusinessLogic.LoadTranInput loadTranInput = new Midania.BusinessLogic.LoadTranInput();

            loadTranInput.canUseConform = chkLoadOptions.Checked;
            loadTranInput.canRemoveTimeStamp = chkRemTimeStamp.Checked;
            loadTranInput.canUseAmicus = chkAmicusStyle.Checked;
            loadTranInput.canUseFormFeeds = chkFormFeeds.Checked;
            loadTranInput.lineNumColumn = System.Convert.ToInt16(upDownLineNumber.Text);
            loadTranInput.pageNumColumn = System.Convert.ToInt16(upDownPageNumber.Text);
            loadTranInput.spaceAfterLineNum = System.Convert.ToInt16(upDownSpace.Text); 
            loadTranInput.pageNumText = txtPagePrefix.Text;
            loadTranInput.transDescription = txtDescription.Value;  
            // Path.GetFileName drops any directory part of the client-supplied path, so only the
            // bare name is joined to the UploadedFiles folder. For example, "C:\tmp\day1.txt"
            // becomes "<UploadedFiles>\day1.txt".
            loadTranInput.tranSourceFilePath = Path.Combine(Server.MapPath("~/UploadedFiles"), Path.GetFileName(tranSourceFilePath.Text));

            string[] temp;
            // Splits on backslashes with empty entries removed, so trailing backslashes are
            // ignored. For example, "C:\docs\day1.txt\" yields "day1.txt". If the text has no
            // segments, tranFileName keeps its default value.
            temp = tranFilePath.Text.Split(new char[]{'\\'}, StringSplitOptions.RemoveEmptyEntries);
            if(temp.Length >0)
            {
                loadTranInput.tranFileName = temp[temp.Length - 1];
            }

            return loadTranInput;
        }

        /// <summary>
        /// Writes seven keys into the ToolbarTranscript section. Checkboxes are stored as "1" or
        /// "0", and the numeric fields are stored as the raw text typed, not the parsed Int16
        /// values.
        /// </summary>
        private void WriteIniFile(string swIniPath)
        {
            WriteIniValue(ToolbarTranscript, "ConformRemoveTimeStamps", chkRemTimeStamp.Checked ? "1" : "0", swIniPath);
            WriteIniValue(ToolbarTranscript, "ConformUseAmicus", chkAmicusStyle.Checked ? "1" : "0", swIniPath);
            WriteIniValue(ToolbarTranscript, "ConformUseFormFeeds", chkFormFeeds.Checked ? "1" : "0", swIniPath);
            WriteIniValue(ToolbarTranscript, "ConformSpaceAfterLineNum", upDownSpace.Text, swIniPath);
            WriteIniValue(ToolbarTranscript, "ConformLineNumCol", upDownLineNumber.Text, swIniPath);
            WriteIniValue(ToolbarTranscript, "ConformPageNumCol", upDownPageNumber.Text, swIniPath);
            WriteIniValue(ToolbarTranscript, "ConformPageNumberText", txtPagePrefix.Text, swIniPath);
        }

        /// <summary>
        /// Takes the part of caseInfo.Path before the first "\Cases\", matched case-insensitively,
        /// and appends \Profiles\&lt;UserName&gt;\SW.INI. For example, "D:\Data\Cases\X" gives
        /// "D:\Data\Profiles\&lt;UserName&gt;\SW.INI". If "\Cases\" is absent, IndexOf returns -1
        /// and Remove throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetSwIniFilePath(SLTMain.CaseInformation caseInfo)
        {
            StringBuilder swIniPath = new StringBuilder();
			swIniPath.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf(@"\Cases\", StringComparison.OrdinalIgnoreCase)));
            swIniPath.Append(@"\Profiles\");
            swIniPath.Append(caseInfo.UserName);
            swIniPath.Append(@"\SW.INI");
            return swIniPath.ToString();
        }

        /// <summary>
        /// Uses the same root as GetSwIniFilePath but appends \CaseData\&lt;Title&gt;\SUM.XFT. This
        /// is the file that GetTranscriptID reads after a successful load.
        /// </summary>
        private string GetXFTFilePath(SLTMain.CaseInformation caseInfo)
        {
            StringBuilder xftFilePath = new StringBuilder();
			xftFilePath.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf(@"\Cases\", StringComparison.OrdinalIgnoreCase)));
            xftFilePath.Append(@"\CaseData\");
            xftFilePath.Append(caseInfo.Title);
            xftFilePath.Append(@"\SUM.XFT");
            return xftFilePath.ToString();
        }
        #endregion
    }
}
