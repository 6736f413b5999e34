/*
 * On postback, appends the text from txtContent to each log file named in txtFileName, inside the
 * Logs folder of the case held in session, then clears both boxes. GetCaseLogPath builds that
 * folder from the case path and title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using SLTMain;
using Midania.BusinessLogic;
using Midania.Session;

namespace Midania.Web.UI
{
    /// <summary>
    /// Saves function log in local log file.
    /// </summary>
    public partial class LogSave : PageBase
    {
        private CaseInformation m_CaseInfo;
        /// <summary>
        /// This method writes the debug log to a text file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // Names are separated by '#' with empty entries dropped, so "a.log#b.log#" gives
                // two files.
                char[] splitter = { '#' };
                // Split the result using # as separator.
                string[] fileSeparation = txtFileName.Text.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder directoryPath = new StringBuilder();
                string directory;
                string[] lineOperationContent;
                if (fileSeparation.Length >= 1)
                {
                    for (int i = 0; i < fileSeparation.Length; i++)
                    {
                        if (fileSeparation[i].Trim() != String.Empty)
                        {
                            // The case info is read from session for each file; a null value makes
                            // GetCaseLogPath throw.
                            m_CaseInfo = Session["caseinfo"] as CaseInformation;
                            directoryPath = GetCaseLogPath(m_CaseInfo);
                            directory = directoryPath.ToString();
                            // GetFileName keeps only the last path segment, so "x\\y.log" is
                            // written as y.log inside the Logs folder.
                            directoryPath.Append(Path.GetFileName(fileSeparation[i]));
                            // The separator is the two-character text backslash-n, not a newline
                            // character: content "a\nb" becomes lines "a" and "b", and empty
                            // pieces are dropped.
                            string[] Spliter = { "\\n" };
                            lineOperationContent = txtContent.Text.Split(Spliter, StringSplitOptions.RemoveEmptyEntries);
                            if (!Directory.Exists(directory))
                            {
                                Directory.CreateDirectory(directory);
                            }
                            // AppendText creates the file if it is missing and otherwise adds the
                            // lines at its end.
                            using (StreamWriter sw = File.AppendText(directoryPath.ToString()))
                            {
                                for (int j = 0; lineOperationContent.GetUpperBound(0) >= j; j++)
                                {
                                    sw.WriteLine(lineOperationContent[j]);
                                }
                                sw.Flush();
                                sw.Close();
                            }
                        }
                    }
                }
                // Both boxes are emptied so the returned page holds no leftover names or content.
                txtContent.Text = "";
                txtFileName.Text = "";
            }
        }

        /// <summary>
        /// This method gets the Log path.
        /// </summary>
        /// <param name="caseInfo">Case information</param>
        /// <returns>Log folder path</returns>
        private StringBuilder GetCaseLogPath(CaseInformation caseInfo)
        {
            StringBuilder path;
            path = new StringBuilder();
            // Everything from the first "\Cases\" (any case) onward is cut, so path
            // "D:\Data\Cases\X" with title "T" gives "D:\Data\CaseData\T\Logs\"; without that
            // segment IndexOf is -1 and Remove throws.
            path.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf("\\Cases\\", StringComparison.OrdinalIgnoreCase)));
            path.Append("\\CaseData\\");
            path.Append(caseInfo.Title);
            path.Append("\\Logs\\");

            return path;
        }
    }
}
