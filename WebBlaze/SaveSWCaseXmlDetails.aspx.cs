using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Xml;
using System.Text;
using System.Web.UI.WebControls;
using Midania.BusinessLogic;
using Midania.Session;
using SLTMain;
using System.Collections;

namespace Midania.Web.UI
{
    /// <summary>
    /// Save the information for a transcript in request to SwCase.Xml file and SUM.XFT file.
    /// </summary>
    public partial class SaveSWCaseXmlDetails : PageBase
    {
        #region constants
        
        private const string Level = "Level";
        private const string LevelValue = "2";
        private const string Searchable = "Searchable";
        private const string Checked = "Checked";
        private const string Expanded = "Expanded";
        private const string False = "FALSE";
        private const string Type = "Type";
        private const string TranType = "6";
        private const string Script = "Script";
        private const string ScriptValue = "OpenTranscript";
        private const string Extra = "Extra";
        private const string Name = "Name";

        private const string CaseInfoVar = "caseinfo";
        private const string RenameTranscript = "RenameTranscript";
        private const string DeleteTranscript = "DeleteTranscript";
        private const string LoadTranscript = "LoadTranscript";
        private const string SwCaseLockedFile = "SwCase.swlk";
        private const string SwCaseXmlFile = "SwCase.xml";
        private const string XMLPathSep = "\\";
        private const string ScriptJS = "<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>";
        private const string ExplorerIsChangingMessage = "Shared Case Explorer changes are in progress.<br> You may not make changes now,  but you may want to try again soon.";
        private const string ErrorSavingCaseInfo = "Error saving case information: <br> Could not save file:  ";
        private const string SwCaseXmlFolderElement = "FOLDER";
        private const string SwCaseXmlItemElement = "ITEM";
        private const string TranscriptsFolder = "Transcripts";
        private const string AscendingSortOrder = "ascending";
        private const int MinSortedItemIndex = -1;
        private const int FirstItemXmlIndex = 0;
        private const char XFTSeparator = '|';
        private const string LineSeparator = "\n";
        private const int DescriptionCol = 2;
        private const string RootCasesFolder = "\\Cases\\";
        private const string CasesFolder = "\\CaseData\\";
        private const string Profiles = "\\Profiles\\All Users\\";
        private const string XFTNode = "\\SUM.XFT";
        private const string ACTIONPARAMETERSTART = "(\"";
        private const string ACTIONPARAMETEREND = "\")";

        #endregion

        /// <summary>
        /// Save the details to the SwCase.Xml concerning the location of the loaded, renamed or deleted transcript.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                    VerifySessionState();

                    CaseInformation caseInfo;
                    FileStream lockFileStream;
                    caseInfo = Session[CaseInfoVar] as CaseInformation;

                    // For rename and delete, the XFT step opens the SwCase lock and returns it
                    // still open. UpdateXmlFile closes and deletes it, so the lock spans both
                    // files.
                    if (source.Text == RenameTranscript)
                    {
                        // rename the transcript name in the sum.xft file
                        lockFileStream = UpdateXFTFile(caseInfo);
                        // rename the transcript from SwCase.Xml file
                        UpdateXmlFile(caseInfo, true, lockFileStream);
                    }
                    else if (source.Text == DeleteTranscript)
                    {
                        // delete the transcript from the sum.xft file
                        lockFileStream = RemoveTranscriptFromXFTFile(caseInfo);
                        // delete the transcript from SwCase.Xml file
                        UpdateXmlFile(caseInfo, false, lockFileStream);
                    }
                    else if (source.Text == LoadTranscript)
                    {     
                        // add the transcript information in SwCase.Xml file
                        AddOrUpdateNode(caseInfo, fileName.Text, description.Text, GetSWCaseXmlParentPath(caseInfo));
                    }
                    else
                    {
                        // This branch handles a sort request. The posted parent path is replaced
                        // inside UpdateSwCaseXml by one computed from the session case
                        // information.
                        UpdateSwCaseXml(swCaseXmlParentPath.Text);
                    }
                }

            }
            catch (Exception ex)
            {
                Midania.BusinessLogic.Error error;
                error = new Midania.BusinessLogic.Error(ex);
                error.Send(Response, (SessionInfo)Session);
            }
        }

        /// <summary>
        /// Update the SwCase.xml file when the SortOrder or a transcript location changes.
        /// </summary>
        /// <param name="swCaseXmlParentPath">SwCase.xml file location</param>
        private void UpdateSwCaseXml(string swCaseXmlParentPath)
        {
            string swCaseLockPath;
            string path;
            string message;
            FileStream writing;

            // check if SwCase.xml is locked for writing and save the changes then
            swCaseXmlParentPath = GetSWCaseXmlParentPath(Session[CaseInfoVar] as CaseInformation);
            swCaseLockPath = swCaseXmlParentPath + SwCaseLockedFile;
            // The lock protocol is: the lock file exists only while a writer holds it open. This
            // path creates it, writes, reports, then closes and deletes it, in that order.
            if (!IsSwCaseXmlLocked(swCaseLockPath))
            {
                // lock SwCase.xml for writing while the changes are saved
                writing = File.Create(swCaseLockPath);

                WriteSwCaseXml(sortOrder.Text, swCaseXmlParentPath);

                // update the update status of view in the client side
                Response.Write("<html><head>");
                // Backslashes are doubled so the path survives inside the single-quoted JavaScript
                // argument. For example, C:\a\ becomes C:\\a\\.
                path = swCaseXmlParentPath.Replace(XMLPathSep, XMLPathSep+XMLPathSep);
                path += SwCaseXmlFile;
                Response.Write("</head><body onload=\"UpdateLastModifiedTime('"+File.GetLastWriteTime(path).ToString()+"')\"></body></html>");

                writing.Close();
                File.Delete(swCaseLockPath);
            }
            else
            {
                // SwCase.Xml is locked for writing, so no changes are saved and an alert message is output
                Response.Write("<html><head>");
                message = ExplorerIsChangingMessage;
                Response.Write(ScriptJS);
                Response.Write("</head><body onload=\"ShowMessageBox('" + message + "',400,125);\"></body></html>");
            }
        }

        /// <summary>
        /// Check if the SwCase.Xml file is locked for writing
        /// </summary>
        /// <param name="lockFile"></param>
        /// <returns></returns>
        private bool IsSwCaseXmlLocked(string lockFile)
        {
            bool locked;
            FileStream swCaseLocking;

            if (File.Exists(lockFile))
            {
                try
                {
                    // File.Create and the OpenOrCreate streams used as locks share nothing for
                    // writing. Opening the file here therefore throws while another request still
                    // holds its lock, and that exception counts as locked.
                    swCaseLocking = new FileStream(lockFile, FileMode.Open);
                    if (swCaseLocking.CanWrite)
                    {
                        locked = false;
                    }
                    else
                    {
                        locked = true;
                    }
                    swCaseLocking.Close();

                    // clean the case explorer from invalid lock file that was not deleted ( browser closed during writing operation - 
                    // file.delete can not be executed)
                    if (!locked)
                    {
                        // A lock file that opens cleanly has no live owner. It is removed so that
                        // a request which ended mid-write does not block every later change.
                        File.Delete(lockFile);
                    }
                }
                catch (Exception)
                {
                    locked = true;
                }

                return locked;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Save the order for the transcripts folder
        /// </summary>
        /// <param name="sortOrder">Transcripts folder sort order</param>
        /// <param name="swCaseXmlParentPath">SwCase.xml file location</param>
        private void WriteSwCaseXml(string sortOrder, string swCaseXmlParentPath)
        {
            string path;
            FileInfo fileInfo;
            bool isSuccess;
            FileStream writingPermission;
            XmlDocument xmlDocument;
            XmlNodeList nodeList;
            SortedList transcripts;
            XmlAttribute[] xmlNodeAttrs;
            int i;
            XmlNode transXmlNode;
            int j;
            XmlNode nodeToAdd;
            string messagePath;
            string message;

            path = swCaseXmlParentPath + SwCaseXmlFile;
            fileInfo = new FileInfo(path);
            isSuccess = true;
            if (File.Exists(path) && !fileInfo.IsReadOnly)
            {
                // check if the Xml file is locked  by a writing operation
                writingPermission = new FileStream(path, FileMode.Append);
                if (writingPermission.CanWrite)
                {
                    writingPermission.Close();
                    // sorting is being performed only for the transcript folder
                    xmlDocument = new XmlDocument();
                    // FileMode.Append throws if another handle holds SwCase.xml, and that
                    // exception reaches Page_Load's catch. Only after this probe succeeds is the
                    // file loaded and rewritten.
                    xmlDocument.Load(path);
                    nodeList = xmlDocument.GetElementsByTagName(SwCaseXmlFolderElement);

                    // sort the transcripts folder of the XML file
                    foreach (XmlNode node in nodeList)
                    {
                        if (node.Attributes[Name].Value == TranscriptsFolder)
                        {
                            // in a sorted list the elements are sorted by their keys
                            // the keys are the transcript names, the values are the transcript nodes
                            transcripts = new SortedList();
                            xmlNodeAttrs = new XmlAttribute[node.Attributes.Count];
                            node.Attributes.CopyTo(xmlNodeAttrs, 0);
                            foreach (XmlNode transNode in node.ChildNodes)
                            {
                                // SortedList.Add throws on a duplicate transcript name. Every
                                // child of the Transcripts folder must be an element with a Name
                                // attribute. Keys are ordered by the current-culture string
                                // comparer.
                                transcripts.Add(transNode.Attributes[Name].Value, transNode);
                            }

                            // RemoveAll also drops the folder's attributes, which is why they were
                            // copied beforehand and are re-appended before the children are put
                            // back.
                            node.RemoveAll();
                            foreach (XmlAttribute attr in xmlNodeAttrs)
                            {
                                node.Attributes.Append(attr);
                            }

                            // Any value other than "ascending" produces descending order.
                            if (sortOrder == AscendingSortOrder)
                            {
                                for (i = 0; i < transcripts.Count; i++)
                                {
                                    transXmlNode = transcripts.GetByIndex(i) as XmlNode;

                                    // put the first node alphabetically before others
                                    node.AppendChild(transXmlNode);
                                }
                            }
                            else
                            {
                                // The loop stops at MinSortedItemIndex (-1), so index 0 is still
                                // appended last.
                                for (j = transcripts.Count - 1; j > MinSortedItemIndex; j--)
                                {
                                    nodeToAdd = transcripts.GetByIndex(j) as XmlNode;

                                    // put the last node alphabetically before others
                                    node.AppendChild(nodeToAdd);
                                }
                            }
                        }
                    }

                    xmlDocument.Save(path);
                }
                else
                {
                    writingPermission.Close();
                    // could not save SwCase.Xml file
                    isSuccess = false;
                }
            }
            else
            {
                // could not save SwCase.Xml file
                isSuccess = false;
            }
            {
                //*** Error - could not save SwCase.Xml file
                if (!isSuccess)
                {
                    Response.Write("<html><head>");
                    messagePath = EncodeScriptArgument(path);
                    message = ErrorSavingCaseInfo + messagePath;
                    Response.Write(ScriptJS);
                    Response.Write("</head><body onload=\"ShowMessageBox('" + message + "',430,140);\"></body></html>");
                }
            }
            
        }

        /// <summary>
        /// Change the name for the transcript in the XFT file - used for user shortcuts.
        /// </summary>
        /// <param name="caseInfo">Case information</param>
        /// <returns>Path to writing permission file for SwCase.xml file</returns>
        private FileStream UpdateXFTFile(CaseInformation caseInfo)
        {
            string swCaseLockPath;
            FileStream writing;
            string path;
            StreamReader reader;
            string contents;
            string lineStr;
            string[] row;            
            string oldName;
            char[] splitter = { XFTSeparator};
            string oldTranscriptId;
            string newTranscriptId;

            // create lock file for SWcase.xml file
            swCaseLockPath = GetSWCaseXmlParentPath(caseInfo) + SwCaseLockedFile;
            // The lock is only opened here and returned to the caller, which must close and delete
            // it after the XML update.
            writing = new FileStream(swCaseLockPath,FileMode.OpenOrCreate);

            path = GetXFTFilePath(caseInfo);
            reader = new StreamReader(path);
            contents = string.Empty;

            // the shortcut name is unique in xft file
            // write the new contents for sum.xft file
            while (!reader.EndOfStream)
            {
                lineStr = reader.ReadLine();
                row = lineStr.Split(splitter);
                // Lines with fewer than three fields have no description column and are copied
                // through unchanged.
                if (row.Length > DescriptionCol && row[DescriptionCol] == currentTranscript.Text)
                {
                    oldName = lineStr;
                    oldTranscriptId = row[0] + XFTSeparator + row[1] + XFTSeparator + row[DescriptionCol] + XFTSeparator;
                    // In a rename, sortOrder.Text carries the new transcript name. For example,
                    // with current name Old and new name New, line a|b|Old|x matches on a|b|Old|
                    // and becomes a|b|New|x.
                    newTranscriptId = row[0] + XFTSeparator + row[1] + XFTSeparator + sortOrder.Text + XFTSeparator;
                    lineStr = oldName.Replace(oldTranscriptId, newTranscriptId);
                }

                // Lines are joined with \n here. WriteXFTFile splits on the same character and
                // writes each line with WriteLine, so the line count is preserved and the file
                // ends with a line terminator.
                if (contents.Length > 0)
                {
                    // separate the lines, without a leading separator
                    contents += LineSeparator + lineStr;
                }
                else
                {
                    contents += lineStr;
                }    
            }
            reader.Close();

            WriteXFTFile(path, contents);

            return writing;
        }

        /// <summary>
        /// Change the name of the transcript in SwCase.Xml file for renaming a transcript, or remove it for deleting a transcript
        /// </summary>
        /// <param name="caseInfo">The case information</param>
        /// <param name="isRename">Is the function called from a rename operation or not</param>
        /// <param name="lockFileStream">Write permission to SwCase.Xml file</param>
        private void UpdateXmlFile(CaseInformation caseInfo, bool isRename, System.IO.FileStream lockFileStream)
        {
            string path;
            FileInfo fileInfo;
            bool isSuccess;
            FileStream writingPermission;
            XmlDocument xmlDocument;
            XmlNodeList nodeList;
            XmlAttribute[] xmlNodeAttrs;
            string escapedPath;
            string message;
            string errMessage;
            string swCaseLockPath;

            path = GetSWCaseXmlParentPath(caseInfo) + SwCaseXmlFile;

            fileInfo = new FileInfo(path);
            isSuccess = true;
            if (File.Exists(path) && !fileInfo.IsReadOnly)
            {
                // check if the Xml file is locked  by a writing operation
                writingPermission = new FileStream(path, FileMode.Append);
                if (writingPermission.CanWrite)
                {
                    writingPermission.Close();
                    xmlDocument = new XmlDocument();
                    xmlDocument.Load(path);
                    nodeList = xmlDocument.GetElementsByTagName(SwCaseXmlFolderElement);

                    // modify SwCase.xml file
                    foreach (XmlNode node in nodeList)
                    {
                        if (node.Attributes[Name].Value == TranscriptsFolder)
                        {
                            xmlNodeAttrs = new XmlAttribute[node.Attributes.Count];
                            node.Attributes.CopyTo(xmlNodeAttrs, 0);
                           
                            foreach (XmlNode transNode in node.ChildNodes)
                            {
                                if (transNode.Attributes[Name].Value == currentTranscript.Text)
                                {
                                    if (isRename)
                                    {
                                        // Every transcript node whose Name equals the current name
                                        // is renamed, not just the first one found.
                                        transNode.Attributes[Name].Value = sortOrder.Text;
                                    }
                                    else
                                    {
                                        node.RemoveChild(transNode);
                                    }
                                }

                            }
                        }
                    }

                    xmlDocument.Save(path);
                    
                    
                    Response.Write("<html><head>");
                    escapedPath = path.Replace(XMLPathSep, XMLPathSep+XMLPathSep);
                    // The write time is read after Save so the client can record the new
                    // modification time of SwCase.xml.
                    Response.Write("</head><body onload=\"UpdateLastModifiedTime('" + File.GetLastWriteTime(escapedPath).ToString() + "');"); 
                    if (isRename)
                    {
                        // action for rename.
                        Response.Write("RenameTranTab('" + EncodeScriptArgument(currentTranscript.Text) + "','" + EncodeScriptArgument(sortOrder.Text) + "')\"></body></html>");                        
                    }
                    else
                    {
                        Response.Write("\"></body></html>");
                    }
                }
                else
                {
                    writingPermission.Close();
                    // could not save SwCase.Xml file
                    isSuccess = false;
                }
            }
            else
            {
                // could not save SwCase.Xml file
                isSuccess = false;
            }
            {
                //*** Error - could not save SwCase.Xml file
                if (!isSuccess)
                {
                    Response.Write("<html><head>");
                    errMessage = path.Replace(XMLPathSep, XMLPathSep+XMLPathSep);
                    message = ErrorSavingCaseInfo + errMessage;
                    Response.Write(ScriptJS);
                    Response.Write("</head><body onload=\"ShowMessageBox('" + message + "',430,140);\"></body></html>");
                }
                // remove the lock for writing to SwCase.Xml file
                lockFileStream.Close();
                swCaseLockPath = GetSWCaseXmlParentPath(caseInfo) + SwCaseLockedFile;
                File.Delete(swCaseLockPath);
            }
        }

        /// <summary>
        /// Get the parent path for SwCase.Xml file.
        /// </summary>
        /// <param name="caseInfo">Case information</param>
        /// <returns>Path for SwCase.Xml file</returns>
        private string GetSWCaseXmlParentPath(CaseInformation caseInfo)
        {
            StringBuilder path;
            path = new StringBuilder();

            // IndexOf returns -1 when \Cases\ is absent, and Remove(-1) then throws. For example,
            // path D:\Data\Cases\X with title T gives D:\Data\CaseData\T\Profiles\All Users\. The
            // trailing backslash lets file names be appended directly.
            path.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf(RootCasesFolder, StringComparison.OrdinalIgnoreCase)));
            path.Append(CasesFolder);
            path.Append(caseInfo.Title);
            path.Append(Profiles);

            return path.ToString();
        }

        /// <summary>
        /// Remove a transcript from the XFT file.
        /// </summary>
        /// <param name="caseInfo">Case information</param>
        /// <returns>Path to writing permission file for SwCase.xml file</returns>
        private FileStream RemoveTranscriptFromXFTFile(CaseInformation caseInfo)
        {
            string swCaseLockPath;
            string path;
            FileStream writing;
            StreamReader reader;
            string contents;
            string lineStr;
            string[] row;
            char[] splitter= { XFTSeparator};

            // create lock file for SWcase.xml file
            swCaseLockPath = GetSWCaseXmlParentPath(caseInfo) + SwCaseLockedFile;
            writing = new FileStream(swCaseLockPath, FileMode.OpenOrCreate);
           
            path = GetXFTFilePath(caseInfo);
            reader = new StreamReader(path);
            contents = string.Empty;             
            while (!reader.EndOfStream)
            {
                lineStr = reader.ReadLine();
                row = lineStr.Split(splitter);
                // Lines that have a description are kept unless the description equals the
                // transcript being deleted.
                if(row.Length > DescriptionCol)
                {
                    //description property is unique in sum.xft
                    if (row[DescriptionCol] != currentTranscript.Text)
                    {
                        if (contents.Length > 0)
                        {
                            // separate the lines, without a leading separator
                            contents += LineSeparator + lineStr;
                        }
                        else
                        {
                            contents += lineStr;
                        }
                    }
                }
                else if ( row.Length == 1) // line without separators, as the empty line at the end of XFT file
                {
                      if (contents.Length > 0)
                        {
                            // separate the lines, without a leading separator
                            contents += LineSeparator + lineStr;
                        }
                        else
                        {
                            contents += lineStr;
                        }
                }
            }
            reader.Close();
            WriteXFTFile(path, contents);
            return writing;
        }

        /// <summary>
        /// Write the contents into the SUM.XFT file.
        /// </summary>
        /// <param name="path">Absolute path for SUM.XFT file</param>
        /// <param name="fileContent">New contents of the file</param>
        private void WriteXFTFile(string path, string fileContent)
        {
            FileStream writingCheckFile;
            StreamWriter sw;
            char[] lineSeparator = {'\n'};

            // The Append open acts as a write probe and throws if the file is held elsewhere. When
            // CanWrite is false, nothing is written and the old contents stay.
            writingCheckFile = new FileStream(path, FileMode.Append);
           
            if (writingCheckFile.CanWrite)
            {
                writingCheckFile.Close();
                // The file is deleted and recreated, so the new contents fully replace the old
                // ones rather than being merged.
                File.Delete(path);
                sw = new StreamWriter(path);
                string[] lines = fileContent.Split(lineSeparator);
                foreach (string lineStr in lines)
                {
                    sw.WriteLine(lineStr);
                }
                sw.Close();
            }
            else
            {
                writingCheckFile.Close();
            }
        }

        /// <summary>
        /// Get the SUM.XFT absolute path
        /// </summary>
        /// <param name="caseInfo">Case information</param>
        /// <returns>SUM.XFT absolute path</returns>
        private string GetXFTFilePath(CaseInformation caseInfo)
        {
            StringBuilder path;
            path = new StringBuilder();
            // This is the same root as the SwCase.xml path. For example, D:\Data\Cases\X with
            // title T gives D:\Data\CaseData\T\SUM.XFT.
            path.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf(RootCasesFolder, StringComparison.OrdinalIgnoreCase)));
            path.Append(CasesFolder);
            path.Append(caseInfo.Title);
            path.Append(XFTNode);

            return path.ToString();
        }

        /// <summary>
        /// Add a new node in the explorer information.
        /// </summary>
        /// <param name="fileName">Transcript file name</param>
        /// <param name="description">Transcript name</param>
        /// <param name="parentNode">The transcripts folder</param>
        /// <param name="xmlDocument">To SwCase.xml file.</param>
        private void AddNewNode(string fileName, string description, XmlNode parentNode, XmlDocument xmlDocument)
        {
            XmlNode newNode;
            newNode = xmlDocument.CreateNode(XmlNodeType.Element, SwCaseXmlItemElement, string.Empty);
            newNode.Attributes.Append(AddAttribute(xmlDocument, Name, description));
            newNode.Attributes.Append(AddAttribute(xmlDocument, Level, LevelValue));
            // The searchable flag is stored upper-cased to match the FALSE constant used for the
            // other flags.
            newNode.Attributes.Append(AddAttribute(xmlDocument, Searchable, isSearchable.Text.ToUpper()));
            newNode.Attributes.Append(AddAttribute(xmlDocument, Checked, False));
            newNode.Attributes.Append(AddAttribute(xmlDocument, Expanded, False));
            newNode.Attributes.Append(AddAttribute(xmlDocument, Type, TranType));
            // For example, fileName t1.ptx gives the Script value OpenTranscript("t1.ptx"). Extra
            // keeps the bare file name, which AddOrUpdateNode matches on.
            newNode.Attributes.Append(AddAttribute(xmlDocument, Script, ScriptValue + ACTIONPARAMETERSTART + fileName + ACTIONPARAMETEREND));
            newNode.Attributes.Append(AddAttribute(xmlDocument, Extra, fileName));

            parentNode.AppendChild(newNode);
        }

        /// <summary>
        /// Add a new transcripts node.
        /// </summary>
        /// <param name="caseInfo">Case information</param>
        /// <param name="fileName">Transcript file name</param>
        /// <param name="description">Transcript name</param>
        /// <param name="swCaseXmlParentPath">SwCase.xml file parent path</param>
        private void AddOrUpdateNode(CaseInformation caseInfo, string fileName, string description, string swCaseXmlParentPath)
        {
            FileStream lockingFile;
            string swCaseLockPath;
            string lockFile;
            string path;
            FileInfo fileInfo;
            bool isSuccess;
            FileStream permissionChecker;
            XmlDocument xmlDocument;
            bool transcriptExists;
            string message;
            string messageHelper;
            string lockPath;

            lockFile =   swCaseXmlParentPath + SwCaseLockedFile;
            // The check uses the posted parent path, while the lock is created from caseInfo. The
            // caller passes GetSWCaseXmlParentPath(caseInfo), so both name the same file.
            if (false == IsSwCaseXmlLocked(lockFile))
            {
                swCaseLockPath = GetSWCaseXmlParentPath(caseInfo) + SwCaseLockedFile;
                lockingFile = new FileStream(swCaseLockPath, FileMode.OpenOrCreate);
                path = swCaseXmlParentPath + SwCaseXmlFile;
                fileInfo = new FileInfo(path);
                isSuccess = true;
                if (File.Exists(path) && !fileInfo.IsReadOnly)
                {
                    // check if the Xml file is locked  by a writing operation
                    permissionChecker = new FileStream(path, FileMode.Append);
                    if (permissionChecker.CanWrite)
                    {
                        permissionChecker.Close();
                        xmlDocument = new XmlDocument();
                        xmlDocument.Load(path);
                        transcriptExists = true;
                        XmlNode transcriptsFolderNode = GetTranscriptFolder(xmlDocument);
                        // check if the new transcript added exists in the
                        // user's SWCase.XML file
                        foreach (XmlNode node in transcriptsFolderNode.ChildNodes)
                        {
                            // Each child of the folder must have an Extra attribute. A match
                            // renames that node in place and clears transcriptExists, so no
                            // duplicate node is added.
                            if (node.Attributes[Extra].Value == fileName)
                            {
                                transcriptExists = false;
                                node.Attributes[Name].Value = description;
                            }
                        }

                        // A new node is added only when no existing child has this file name in
                        // Extra.
                        if (transcriptExists)
                        {
                            AddNewNode(fileName, description, transcriptsFolderNode, xmlDocument);
                        }

                        xmlDocument.Save(path);
                        Response.Write("<html><head>");
                        messageHelper = path.Replace(XMLPathSep,XMLPathSep+XMLPathSep);
                        Response.Write("</head><body onload=\"UpdateLastModifiedTime('" + File.GetLastWriteTime(messageHelper).ToString() + "');"); 
                        Response.Write("\"></body></html>");
                    }
                    else
                    {
                        permissionChecker.Close();
                        // could not save SwCase.Xml file
                        isSuccess = false;
                    }
                }
                else
                {
                    // could not save SwCase.Xml file
                    isSuccess = false;
                }

                //*** Error - could not save SwCase.Xml file
                if (!isSuccess)
                {
                    Response.Write("<html><head>");
                    message = path.Replace(XMLPathSep, XMLPathSep + XMLPathSep);
                    lockPath = ErrorSavingCaseInfo + message;
                    Response.Write(ScriptJS);
                    Response.Write("</head><body onload=\"ShowMessageBox('" + lockPath + "',430,140);\"></body></html>");
                }
                lockingFile.Close();
                // lockFile and swCaseLockPath are the same path here, so this deletes the lock
                // created above.
                File.Delete(lockFile);
            }
            else
            {
                // case explorer changing
                Response.Write("<html><head>");
                messageHelper = ExplorerIsChangingMessage;
                Response.Write(ScriptJS);
                Response.Write("</head><body onload=\"ShowMessageBox('" + messageHelper + "',400,125);\"></body></html>");
            }
           
        }

        /// <summary>
        /// Get the transcript folder. If the "transcripts" folder exists returns it, else it is created.
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <returns></returns>
        private XmlNode GetTranscriptFolder(XmlDocument xmlDocument)
        {
            XmlNodeList nodeList;

            nodeList = xmlDocument.GetElementsByTagName(SwCaseXmlFolderElement);
            foreach (XmlNode node in nodeList)
            {
                // The first FOLDER named Transcripts is returned. Every FOLDER before it must
                // carry a Name attribute.
                if (node.Attributes[Name].Value == TranscriptsFolder)
                {
                    return node;
                }
            }

            XmlNode newXmlNode;
            XmlNode nextXmlNode;
            bool replacesItem = false;

            // if no transcripts folder is found in the xml file
            // create the transcript folder element in the case explorer xml file
            nodeList = xmlDocument.GetElementsByTagName(SwCaseXmlItemElement);
            newXmlNode = xmlDocument.CreateNode(XmlNodeType.Element, SwCaseXmlFolderElement, string.Empty);
            newXmlNode.Attributes.Append(AddAttribute(xmlDocument, Name, TranscriptsFolder));
            if (nodeList.Count > 0)
            {
                // The new folder goes before the first ITEM. With no items, a detached placeholder
                // is used, and its null ParentNode sends the folder to the end of the document
                // element.
                nextXmlNode = nodeList[FirstItemXmlIndex];
            }
            else
            {
                nextXmlNode = xmlDocument.CreateNode(XmlNodeType.Element, SwCaseXmlFolderElement, string.Empty);
            }

            foreach (XmlNode node in nodeList)
            {
                // An ITEM named Transcripts is replaced by a FOLDER in the same position that
                // carries the item's copied attributes.
                if (node.Attributes[Name].Value == TranscriptsFolder)
                {
                    newXmlNode = xmlDocument.CreateNode(XmlNodeType.Element, SwCaseXmlFolderElement, string.Empty);
                    nextXmlNode = node;
                    replacesItem = true;
                    XmlAttribute[] xmlNodeAttrs = new XmlAttribute[node.Attributes.Count];
                    node.Attributes.CopyTo(xmlNodeAttrs, 0);
                    foreach (XmlAttribute attr in xmlNodeAttrs)
                    {
                        newXmlNode.Attributes.Append(attr);
                    }

                    break;
                }
            }

            // since the XML file has items that are not nested in folder elements
            if (nextXmlNode.ParentNode == null)
            {
                // Only the detached placeholder has no parent, so this path runs only when the
                // file has no ITEM elements at all.
                xmlDocument.DocumentElement.AppendChild(newXmlNode);
            }
            else
            {
                nextXmlNode.ParentNode.InsertBefore(newXmlNode, nextXmlNode);
                if (replacesItem)
                {
                    // The old item is removed after the insert, so the new folder keeps its
                    // position.
                    nextXmlNode.ParentNode.RemoveChild(nextXmlNode);
                }
            }

            return newXmlNode;
        }

        /// <summary>
        /// Create an attribute to be added to the XML node.
        /// </summary>
        /// <param name="xmlDocument">To SwCase.xml file.</param>
        /// <param name="name">Attribute name</param>
        /// <param name="value">Attribute value</param>
        /// <returns>Created attribute</returns>
        private XmlAttribute AddAttribute(XmlDocument xmlDocument, string name, string value)
        {
            XmlAttribute attribute;

            // The attribute is created but not attached. Callers append it to the node they build.
            attribute = xmlDocument.CreateAttribute(name);
            attribute.Value = value;

            return attribute;
        }
    }
}
