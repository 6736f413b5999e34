/*
 * Shows the electronic document for one record of the current case's record set, and fills hidden
 * text boxes with navigation, family and conversion values for the page. Page_Load reads the key,
 * format, data source type and position from the query string, then gets the data source from the
 * session map or builds one. It then either moves that data source to the requested position or
 * re-queries the core table for the document ID. If the row has an eDoc, GetFamilyRecord fills the
 * parent, child and sibling IDs and GetEdocXml either hands the document to the Xml control with
 * Edoc.xslt or converts the native file to HTML. Conversion failures are replaced by message XML
 * from the TSManager methods, and other errors in Page_Load go to Error.Send.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Data;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using VELRONOR;
using Midania.BusinessLogic;
using IDataSource = Midania.BusinessLogic.IDataSource;
using SLTMain;
namespace Midania.Web.UI
{
    /// <summary>
    /// Summary description for Edoc.
    /// </summary>
    public class Edoc : PageBase
    {
        /// <summary>
        /// Receives the media value of the row, or stays empty when the row has no eDoc; the local
        /// string origin in Page_Load hides this field, hence this.origin there.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox origin;

        /// <summary>
        /// Receives Count() of the typed data source as plain text, so a merged source shows -1
        /// here even though the title replaces it with "#".
        /// </summary>
        protected System.Web.UI.WebControls.TextBox count;

        protected System.Web.UI.WebControls.TextBox direction;

        /// <summary>
        /// Echoes the raw Position query string value before it is parsed, so it is filled even
        /// when parsing later fails.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox position;

        /// <summary>
        /// Parent, child and sibling boxes are cleared and refilled by GetFamilyRecord on every
        /// load; multi-entry IDs are joined with the þ character.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox parentIdCollection;

        protected System.Web.UI.WebControls.TextBox childIdsCollection;

        protected System.Web.UI.WebControls.TextBox siblingIdsCollection;

        protected System.Web.UI.WebControls.TextBox selfId;

        /// <summary>
        /// Page_Load appends messages here, each ending with a newline, rather than replacing the
        /// text.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox AlertsForUser;

        protected System.Web.UI.WebControls.Xml eDocXml;


        /// <summary>
        /// Both boxes take the absolute positions returned by FindPreviousRecordWithEDoc and
        /// FindNextRecordWithEDoc, formatted with the case culture.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox previousEDocAbsPos;

        protected System.Web.UI.WebControls.TextBox nextEDocAbsPos;

        protected System.Web.UI.WebControls.TextBox eDocViewTitle;

        protected System.Web.UI.WebControls.TextBox dsType;

        protected System.Web.UI.WebControls.TextBox whatFormat;

        /// <summary>
        /// Only ever set to "false", when the row has no eDoc; nothing here sets it to any other
        /// value.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox edocExist;

        protected System.Web.UI.WebControls.TextBox UniqueKey;

        protected System.Web.UI.WebControls.TextBox IsEdocOpen;

        /// <summary>
        /// Holds the converter's result code, an exception message, or "Error" when the native file
        /// cannot be opened.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox transformationError;

        /// <summary>
        /// Holds the relative .htm path the native-to-HTML converter writes to.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox outputHTMLFilePath;

        protected System.Web.UI.WebControls.TextBox fileExt;


        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                VerifySessionState();
                string documentId = Request.QueryString.Get("UniqueKey");
                // The local whatFormat hides the TextBox field of the same name; GetEdocXml later
                // compares it with "text" to choose between the stylesheet and the HTML converter.
                string whatFormat = GetQueryString("whatFormat", "text");
                string dsType = Request.QueryString.Get("dsType");
                string strPos = Request.QueryString.Get("Position");

                position.Text = strPos;
                this.UniqueKey.Text = documentId;

                SLTMain.CaseInformation currentCase = this.Session["caseinfo"] as SLTMain.CaseInformation;

                // Attempt to fetch the data source from the session
                string dataSourceType = GetDataSourceType();
                IDataSource dataSource = GetDataSourceFromMap(dataSourceType);

                // If the data source wasn't in the session, fetch it from the query string
                if (dataSource == null)
                {
                    string defaultTableName = "core";
                    QueryParameters.DataSourceSortOrder defaultSortOrder = Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortAscending;
                    // Table name and dsType are passed by reference, so GetDataSource may change
                    // them.
                    dataSource = GetDataSource(ref defaultTableName, string.Empty, string.Empty, string.Empty,
                        defaultSortOrder, string.Empty, ref dsType, true);
                }

                // Only a TypedRecordSetDataSource offers the Move, Query and eDoc calls used
                // below; any other source ends in the general catch and Error.Send.
                TypedRecordSetDataSource typedDS = dataSource as TypedRecordSetDataSource;
                if (typedDS == null)
                {
                    throw new Exception("Invalid Data Source.");
                }

                CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;

                // int.Parse throws when Position is missing or not a number, which the general
                // catch turns into an error page; for example "5" gives 5 and takes the Move
                // branch.
                int numDest = int.Parse(strPos, cultureInfo);
                // A positive position moves the existing data source; zero or a negative value
                // means the document is instead looked up by its ID.
                if (numDest > 0)
                {
                    // When Move returns false, documentId keeps its query string value and the
                    // source is left where Move left it.
                    if (typedDS.Move(numDest))
                    {
                        if (!(typedDS.BOF() || typedDS.EOF()))
                        {
                            //Get the docid value from the new row
                            string begDoc = typedDS.GetBegDocColumn();
                            // Replaces the query string ID with the beginning-document value of
                            // the row moved to, so selfId and the title describe that row.
                            documentId = typedDS.GetFieldValue(begDoc, new FieldValueFormatInfo(currentCase));
                        }
                        else if (typedDS.BOF())
                        {
                            // When the move lands before the first or after the last row, the
                            // source is pulled back onto a real row, but documentId is not updated
                            // in these branches.
                            typedDS.MoveFirst();
                        }
                        else if (typedDS.EOF())
                        {
                            typedDS.MoveLast();
                        }
                    }
                }
                else
                {
                    // Fetch a new DataSource that points to the SAME core table as the current Data Source.
                    IDataSource ds = new CoreDatabase(currentCase);
                    if (ds == null)
                    {
                        throw new Exception("Invalid Data Source.");
                    }

                    // Copying the table name makes the new CoreDatabase search the same table the
                    // browsing data source uses.
                    string tableName = dataSource.TableName;
                    ds.TableName = tableName;


                    //Following lines are based on viewiwing the eDoc View for the Document that was zoomed into from Node View.
                    typedDS = ds as TypedRecordSetDataSource;
                    if (typedDS == null)
                    {
                        throw new Exception("Invalid Data Source.");
                    }

                    if (documentId == null || documentId.Length == 0)
                    {
                        // Raised before any query is built, so an empty ID never reaches the query
                        // text.
                        throw new WebBlazeException("Cannot retrieve electronic document without a valid Document ID.", true);
                    }

                    // Double quotes in the ID are prefixed with ^ so the value stays inside the
                    // quoted literal, and #LIMIT caps the result at one row; for column BEGDOC and
                    // ID AB"1 the query is BEGDOC EQ "AB^"1" AND #LIMIT EQ 1.
                    QueryParameters query = typedDS.GetBegDocColumn() + " EQ \"" + documentId.Replace("\"", "^\"") + "\" AND #LIMIT EQ 1";
                    if (typedDS.Query(query))
                    {
                        //Count and Position() functions can fetch the number of records only in the last and forward mode.
                        typedDS.MoveLast();
                        typedDS.MoveFirst();
                        int meDocBegDocsCount = typedDS.Count();

                        // Anything other than exactly one hit stops the load here, so origin,
                        // title and navigation boxes stay unset; when Query itself returns false,
                        // the code carries on with the source as it stands.
                        if (meDocBegDocsCount != 1)
                        {
                            AlertsForUser.Text += "No Record Found\n";
                            return;
                        }
                    }
                }

                
                string origin = string.Empty;
                // HasEDoc and the calls below all read the row the source is positioned on, which
                // is why the moving or querying above must come first.
                if (typedDS.HasEDoc())
                {
                    
                    //Get Bates Number for the Document Selected from the Node View - this will be displayed as Origin
                    origin = typedDS.GetMediaValue();
                    this.origin.Text = origin;
                    this.count.Text = typedDS.Count().ToString(cultureInfo);
                    this.selfId.Text = documentId;
                    // Family IDs are filled before the document XML; both methods rely on typedDS
                    // still being on the same row.
                    GetFamilyRecord(typedDS, currentCase, dataSource);
                    GetEdocXml(typedDS, cultureInfo, currentCase, origin, documentId, whatFormat);
                    
                }
                else
                {
                    this.edocExist.Text = "false";
                    // This placeholder becomes the first part of the title built at the end.
                    origin = "<No eDoc>";
                    // The placeholder XML goes through the same Edoc.xslt stylesheet as a real
                    // document.
                    this.eDocXml.Document = GetNoEDocFoundXml();
                    this.eDocXml.TransformSource = "Edoc.xslt";
                }

                this.previousEDocAbsPos.Text = typedDS.FindPreviousRecordWithEDoc().ToString(cultureInfo);
                this.nextEDocAbsPos.Text = typedDS.FindNextRecordWithEDoc().ToString(cultureInfo);

                // Count() returns -1 for a merged source, which is shown as "#" instead of a
                // number.
                int decCount = typedDS.Count();
                string strDec = string.Empty;

                // Is the DataSource merged?
                if (decCount == -1)
                {
                    strDec = "#";
                }
                else
                {
                    // Is the DataSource using approximation?
                    if (typedDS.IsCountApproximate())
                    {
                        strDec = "~";
                    }

                    // The "#,#" pattern adds group separators, so 12345 in en-US gives "12,345",
                    // or "~12,345" when approximate; a count of 0 formats as an empty string under
                    // this pattern.
                    strDec += decCount.ToString("#,#", cultureInfo.NumberFormat);
                }

                string strPosition = typedDS.Position().ToString("#,#", cultureInfo);
                // For origin VOL001, ID ABC0001, position 3 and count 120 the title reads "VOL001
                // - ABC0001 (Summary 3 of 120)".
                string strDis = string.Format("{0} - {1} (Summary {2} of {3})", origin, documentId, strPosition, strDec);
                eDocViewTitle.Text = strDis;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // If we're here because we were redirected, we don't want to call Server.Transfer.
                // Instead,  eat the ThreadAbortException and go on to finally.
            }
            catch (System.Runtime.InteropServices.COMException ce)
            {
                // SLT COM Exception - we're not outputting the literal XML message inside of the SLT...
                // be sure to add the keywords to the translation files if necessary
                Error error = new Error(ce);
                // COM exceptions from the data layer are caught on their own but are reported
                // through the same Error.Send path as other exceptions.
                error.Send(this.Response, this.Session);
            }
            catch (Exception ex)
            {
                Error error = new Error(ex);
                error.Send(this.Response, this.Session);
            }
        }


        /// <summary>
        /// the base class method
        /// </summary>
        /// <param name="targetType">the type of dataset that the Tasks and Tools are targeting</param>
        /// <returns>An XmlDocument containing a list of Tasks and Tools</returns>
        public override XmlDocument GetToolbar(string targetType)
        {
            // Adds the ToolbarEdoc element to the base toolbar for the same target type.
            XmlDocument doc = base.GetToolbar(targetType);
            AddToolbarElement(doc, ToolbarEdoc, targetType);
            return doc;
        }


        /// <summary>
        /// Builds the placeholder for rows without an eDoc: a MissingEDoc root with id "&lt;No
        /// eDoc&gt;" and a Body/Pre pair whose text is an HTML message.
        /// </summary>
        private XmlDocument GetNoEDocFoundXml()
        {
            XmlDocument doc = CreateDocument();

            XmlElement eDocElement = CreateElement(doc, "MissingEDoc");
            AddAttribute(doc, eDocElement, "id", "<No eDoc>");

            XmlElement bodyElement = CreateElement(doc, "Body");
            eDocElement.AppendChild(bodyElement);

            XmlElement preElement = CreateElement(doc, "Pre");
            // InnerText stores the markup as text, so it is escaped when the XML is serialized
            // rather than parsed into child elements.
            preElement.InnerText = "<html><head></head><body><center><b>No Electronic Document Found For This Row.</b></center></body></html>";
            bodyElement.AppendChild(preElement);

            doc.AppendChild(eDocElement);
            return doc;
        }


        /// <summary>
        /// Reads the parent ID and attachment list of the current row, and finds siblings by
        /// loading the parent row and reading its attachment list.
        /// </summary>
        private void GetFamilyRecord(TypedRecordSetDataSource typedDS, SLTMain.CaseInformation caseInfo, IDataSource dataSource)
        {
            // DataSource should be positioned on the correct record.
            string parentId = typedDS.GetParentIdValue();
            string childIds = typedDS.GetDocAttachValue();
            string siblingIds = string.Empty;

            // Clear the fields
            this.parentIdCollection.Text = string.Empty;
            this.childIdsCollection.Text = string.Empty;
            this.siblingIdsCollection.Text = string.Empty;

            //Get Child and Parent IDs 
            if (parentId.Length != 0)
            {
                this.parentIdCollection.Text = parentId;
                IDataSource dsSiblings = new CoreDatabase(caseInfo);
                if (dsSiblings == null)
                {
                    throw new Exception("Invalid Data Source.");
                }

                string tableName = dataSource.TableName;
                dsSiblings.TableName = tableName;

                TypedRecordSetDataSource typedDSsiblings = dsSiblings as TypedRecordSetDataSource;
                if (typedDSsiblings == null)
                {
                    throw new Exception("Invalid Data Source.");
                }
                // Unlike the lookup in Page_Load, the parent ID is placed into the query without
                // quotes or escaping.
                QueryParameters query = typedDSsiblings.GetBegDocColumn() + " EQ " + parentId + " AND #LIMIT EQ 1";

                if (typedDSsiblings.Query(query))
                {
                    typedDSsiblings.MoveLast();
                    typedDSsiblings.MoveFirst();
                    // A parent ID that does not match exactly one row throws, which ends the whole
                    // page load in Page_Load's general catch.
                    if (typedDSsiblings.Count() != 1)
                    {
                        throw new Exception("No Records Found.");
                    }
                    else
                    {
                        string AttachValue = typedDSsiblings.GetDocAttachValue();

                        if (AttachValue.Length != 0)
                        {
                            string[] attachments = FieldTypeFormat.MultiEntryToStringArray(AttachValue);
                            // Multi-entry values are split and joined with þ, so attachments A2
                            // and A3 become "A2þA3".
                            string sibling = String.Join("þ", attachments);
                            this.siblingIdsCollection.Text = sibling;
                        }
                    }
                }
            }
            if (childIds.Length != 0)
            {
                string[] childAttachments = FieldTypeFormat.MultiEntryToStringArray(childIds);
                childIds = String.Join("þ", childAttachments);
                this.childIdsCollection.Text = childIds;
            }
        }


        /// <summary>
        /// Decides how the row's eDoc is shown: XML eDocs and text requests for non-HTML files go
        /// through Edoc.xslt, and all other file-based eDocs are converted to HTML at a path from
        /// GetOutputHtmlFolderPath.
        /// </summary>
        private void GetEdocXml(TypedRecordSetDataSource typedDS, CultureInfo cultureInfo, SLTMain.CaseInformation caseInfo, string strOrigin, string documentId, string whatFormat)
        {
            // DataSource should be positioned on the correct record
            //Create the document  //Steps in Creating Document //1.Get the EDoc Object from the dataset object // 2. Get IFile Object from the dataset object
            IEDoc eDoc = typedDS.GetEDocForRow();
            // The cast yields null for eDocs that are not file based, and only file-based eDocs
            // get an extension or HTML conversion.
            VELRONOR.IEFile iFile = eDoc as VELRONOR.IEFile;

            string filePath = string.Empty;
            string fileName = string.Empty;
            string fileExtn = string.Empty;

            string pngOutputDir = string.Empty;

            Midania.BusinessLogic.Edoc edoc = new Midania.BusinessLogic.Edoc(caseInfo, strOrigin, this.Session, documentId);

            if (eDoc != null)
            {
                EDocTypeEnum eDocType = eDoc.EDocType;
                if (iFile != null && eDocType != VELRONOR.EDocTypeEnum.ETYPE_Xml)
                {
                    filePath = iFile.FilePath;
                    fileName = Path.GetFileName(filePath);

                    fileExtn = Path.GetExtension(filePath);
                    fileExtn = fileExtn.ToUpper(cultureInfo);
                    try
                    {
                        // Strips the leading dot, so C:\docs\memo.htm gives ".htm", then ".HTM",
                        // then "HTM"; for a file without an extension, Substring(1) on the empty
                        // string throws and the empty catch leaves fileExtn empty.
                        fileExtn = fileExtn.Substring(1);
                    }
                    catch
                    {
                    }
                    fileExt.Text = fileExtn;
                }
                // && binds tighter than ||, so this reads (text format and not HTM or HTML) or XML
                // type; an XML eDoc always uses the stylesheet, and any format other than "text"
                // goes to the converter.
                if (whatFormat.Equals("text") && fileExtn != ("HTM") && fileExtn != ("HTML") || eDocType == VELRONOR.EDocTypeEnum.ETYPE_Xml)
                {
                    this.eDocXml.Document = edoc.GetDocument(typedDS);

                    // Set up the xslt processing
                    this.eDocXml.TransformSource = "Edoc.xslt";
                }
                else
                {
                    // When the eDoc is not file based and the converter branch is chosen, nothing
                    // is assigned to eDocXml here.
                    if (iFile != null)
                    {
                        pngOutputDir = GetOutputHtmlFolderPath(typedDS, caseInfo, documentId);
                        // The returned path still names the source file, so the extension is
                        // swapped; for example out\ABC0001^memo.doc becomes out\ABC0001^memo.htm.
                        outputHTMLFilePath.Text = System.IO.Path.ChangeExtension(pngOutputDir,"htm");
                        INativeToHTMLConverter htmlConverter = edoc.GetHTMLConverter();

                        string convertedShortCode = string.Empty;

                        try
                        {
                            // Opening and closing the source file at once checks that it can be
                            // read before the converter is called.
                            System.IO.FileInfo cfgExists = new System.IO.FileInfo(iFile.FilePath);
                                
                            using (cfgExists.OpenRead())
                            {
                            }
                        }
                        catch (System.Exception)
                        {                            
                            // Only the part after the last backslash is written, so the message
                            // names the file without its folder.
                            Response.Write("Unable to read file : " + filePath.Substring(filePath.LastIndexOf('\\') + 1));
                            transformationError.Text = "Error";
                            return;
                        }

                        try
                        {
                            // The converter's result code is stored for the page; codes other than
                            // the two handled below leave eDocXml unset and rely on the output
                            // path and code in the hidden boxes.
                            convertedShortCode = htmlConverter.Convert(filePath, outputHTMLFilePath.Text);
                            transformationError.Text = convertedShortCode;
                            if (convertedShortCode == "FilePermissionError")
                            {                                
                                Response.Write("Unable to read file : " + filePath.Substring(filePath.LastIndexOf('\\') + 1));                                 
                                
                                return;
                            }
                            else if (convertedShortCode == "UnrecognizedFormat")
                            {                               
                                Response.Write("Near-Native display is not provided for " + fileExtn + " file format ");
                                return;
                            }
                        }

                        catch (WebException webex)
                        {

                            // Only a refused socket connection produces message XML; any other
                            // WebException is swallowed with nothing shown in eDocXml.
                            if (webex.InnerException is System.Net.Sockets.SocketException)
                            {
                               
                                System.Net.Sockets.SocketException socketEx = (System.Net.Sockets.SocketException)webex.InnerException;

                                if (socketEx.SocketErrorCode == System.Net.Sockets.SocketError.ConnectionRefused)
                                {                                                                        
                                    transformationError.Text = webex.Message;
                                    this.eDocXml.Document = this.TSManagerIssues(socketEx.SocketErrorCode.ToString());
                                    this.eDocXml.TransformSource = "Edoc.xslt";



                                }
                            }

                        }
                        catch (Exception ex)
                        {
                           
                            // Any other failure during conversion shows the generic connection
                            // message through the stylesheet.
                            transformationError.Text = ex.Message;                            
                            this.eDocXml.Document = this.TSManagerConnectFailed();
                            this.eDocXml.TransformSource = "Edoc.xslt";
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Despite its name, this returns a relative file path: the relative output folder combined
        /// with the source file name, after making sure the absolute folder exists.
        /// </summary>
        private string GetOutputHtmlFolderPath(TypedRecordSetDataSource typedDS, SLTMain.CaseInformation caseInfo, string documentId)
        {
            string strOutputDirAbsolute = GetOutputHtmlAbsolutePath(caseInfo);
            if (!Directory.Exists(strOutputDirAbsolute))
            {
                Directory.CreateDirectory(strOutputDirAbsolute);
            }

            string pngOutputDir = GetOutputHtmlRelativeFolderPath(caseInfo);
            // The eDoc is fetched again from the row, so the data source must still be on the same
            // record as in GetEdocXml.
            IEDoc eDoc = typedDS.GetEDocForRow();
            VELRONOR.IEFile iFile = eDoc as VELRONOR.IEFile;
            string outputfileName = string.Empty;
            // With "#uuid" as the unique ID column the plain file name is used; otherwise it is
            // prefixed with the ID and ^, so ABC0001 and memo.doc give ABC0001^memo.doc.
            if (Application["UniqueIDColumn"].ToString() == "#uuid")
            {
                outputfileName = Path.GetFileName(iFile.FilePath);
            }
            else
            {
                outputfileName = documentId + "^" + Path.GetFileName(iFile.FilePath);
            }

            return Path.Combine(pngOutputDir, outputfileName);
        }


        /// <summary>
        /// Same structure as the missing-eDoc XML, under a TSManagerConnectfailed root, with a
        /// fixed message for the stylesheet.
        /// </summary>
        private XmlDocument TSManagerConnectFailed()
        {
            XmlDocument doc = CreateDocument();

            XmlElement eDocElement = CreateElement(doc, "TSManagerConnectfailed");

            XmlElement bodyElement = CreateElement(doc, "Body");
            eDocElement.AppendChild(bodyElement);

            XmlElement preElement = CreateElement(doc, "Pre");
            preElement.InnerText = "<html><head></head><body><center><b>Unable to connect to remote server - Please contact your AD Midania Administrator.</b></center></body></html>";
            bodyElement.AppendChild(preElement);

            doc.AppendChild(eDocElement);
            return doc;
        }


        private XmlDocument TSManagerIssues(string errorCode)
        {
            XmlDocument doc = CreateDocument();

            XmlElement eDocElement = CreateElement(doc, "TSManagerIssues");

            XmlElement bodyElement = CreateElement(doc, "Body");
            eDocElement.AppendChild(bodyElement);

            XmlElement preElement = CreateElement(doc, "Pre");

            // Only "ConnectionRefused" fills Pre and attaches it; any other code returns the
            // TSManagerIssues root with an empty Body.
            switch (errorCode)
                {
                    case "ConnectionRefused":
                        {
                            preElement.InnerText = "<html><head></head><body><center><b>Unable to connect to remote server - Please contact your AD Midania Administrator to start/restart OOI Service.</b></center></body></html>";
                            bodyElement.AppendChild(preElement);
                            break;
                        }
             }
                doc.AppendChild(eDocElement);
            return doc;
        }


        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent runs before base.OnInit, following the designer pattern; it is empty
        /// here.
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
        }
        #endregion
    }
}
