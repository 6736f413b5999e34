using System;
using System.Xml;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml.Xsl;

using System.Web.Services;

using Midania.BusinessLogic;
using SLTMain;

namespace Midania.Web.UI
{
    /// <summary>
    /// Fills hidden fields and text boxes that the client script reads to build the case tree grid,
    /// its buttons and its settings.
    /// </summary>
    public class CaseTree : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlInputHidden tagSelected;

        protected System.Web.UI.HtmlControls.HtmlInputHidden SingleEntryFields;

        protected System.Web.UI.HtmlControls.HtmlInputHidden caseTreeLoadedTime;
        
        protected System.Web.UI.HtmlControls.HtmlInputHidden MandatoryFields;

        protected System.Web.UI.HtmlControls.HtmlInputHidden isGridRowSettingsChanged;

        protected System.Web.UI.WebControls.TextBox xmlText;

        protected System.Web.UI.WebControls.TextBox swCaseXmlParentPath;

        protected System.Web.UI.WebControls.TextBox canRenameTranscript;

        protected System.Web.UI.WebControls.TextBox canDeleteTranscript;

        protected System.Web.UI.WebControls.TextBox canLoadTranscript;

        protected System.Web.UI.WebControls.TextBox canSearch;

        protected System.Web.UI.WebControls.TextBox sortOrder;

        protected System.Web.UI.WebControls.TextBox caseTreeWidth;

        protected System.Web.UI.WebControls.TextBox caseTreeHeight;

        protected System.Web.UI.WebControls.TextBox caseTreeView;

        protected System.Web.UI.WebControls.TextBox focusStatus2;

        protected System.Web.UI.WebControls.TextBox hotFacts;

        protected System.Web.UI.WebControls.Xml CaseTreeXML;
       
        #region ---------------------- Public Methods ---------------------

        public CaseTree()
        {
        }
        
        /// <summary>
        /// Handles initial loading of the web page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
        	// Declared outside the try so that each catch can fold in the exceptions ct had
        	// already collected before the failure.
        	Midania.BusinessLogic.CaseTree ct = null;
         	try
        	{
             	VerifySessionState();

            	CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
            
            	// A missing "caseinfo" in session makes caseInfo null. The NullReferenceException
            	// then lands in the general catch.
            	this.swCaseXmlParentPath.Text = this.GetSWCaseXmlParentPath(caseInfo);
 
            	ISettings Setting = caseInfo.SettingsCase(this.User.Identity.Name);
            	this.caseTreeWidth.Text = Setting.get_SectionKey("CaseTreeSaveSettings", "CaseTreeWidth");
            	this.caseTreeHeight.Text = Setting.get_SectionKey("CaseTreeSaveSettings", "CaseTreeHeight");
            	string strCaseTreeView = Setting.get_SectionKey("CaseTreeSaveSettings", "CaseTreeView");
            	// An empty saved view setting falls back to view "1".
            	if (strCaseTreeView == "")
            	{
                	strCaseTreeView = "1";
            	}
            	this.caseTreeView.Text = strCaseTreeView;

            	ct = new Midania.BusinessLogic.CaseTree(this.Application);
            	Permissions myPerms = caseInfo.Permissions();

            	//Coding to display the buttons next to the Case Tree Grid based on the Permissions.
            	this.canRenameTranscript.Text = myPerms.HasRight(Midania.BusinessLogic.BusinessLogicBase.MapRight("CASETREE_RENAME")).ToString();
            	this.canDeleteTranscript.Text = myPerms.HasRight(Midania.BusinessLogic.BusinessLogicBase.MapRight("CASETREE_DELETE")).ToString();
            	this.canLoadTranscript.Text = myPerms.HasRight(Midania.BusinessLogic.BusinessLogicBase.MapRight("CASETREE_LOAD")).ToString();
            	this.canSearch.Text = myPerms.HasRight(Midania.BusinessLogic.BusinessLogicBase.MapRight("SEARCH")).ToString();

            	//Set Last Write Time on Case Tree Grid Load for concurrent operations.
            	string swCaseFilePath = this.GetSWCaseXmlParentPath(caseInfo) + "SwCase.xml";
            	// File.GetLastWriteTime does not throw for a missing file; it returns a fixed
            	// sentinel time instead. The value is stored as text in the server's current
            	// culture format.
            	this.caseTreeLoadedTime.Value = File.GetLastWriteTime(swCaseFilePath).ToString();


            	Midania.BusinessLogic.CaseTree.TranSortOrderType sortOrder = Midania.BusinessLogic.CaseTree.TranSortOrderType.NoSortOrder;
            	// sortOrder is passed by ref. NoSortOrder is what reaches the client only if
            	// GetCaseTree leaves it unchanged.
            	this.CaseTreeXML.Document = ct.GetCaseTree(this.Session, this.User.Identity.Name, ref sortOrder);
            
            	#region Support for ordering the Case Tree Grid //Bug Fix: #1009452
            	this.sortOrder.Text = sortOrder.ToString();

            	string singleEntryFields = ct.GetSingleValueFieldList(caseInfo);
                this.SingleEntryFields.Value = singleEntryFields;

            	string mandatoryFields = ct.GetMandatoryFieldsList(caseInfo);
            	this.MandatoryFields.Value = mandatoryFields;

            	// The raw XML of the same document given to the Xml control is copied into xmlText
            	// for client-side use.
            	this.xmlText.Text = this.CaseTreeXML.Document.InnerXml;
            	               
            	this.CaseTreeXML.TransformArgumentList = new System.Xml.Xsl.XsltArgumentList();
            
            	// The XSLT always gets "default" here. The real order reaches the client only
            	// through the sortOrder text box.
            	this.CaseTreeXML.TransformArgumentList.AddParam("sortOrder", "", "default");
            	#endregion
            	this.CaseTreeXML.TransformSource = "CaseTree.xslt";

				ISearchSettings settings = caseInfo.SearchSettings();
            
            	// Any HotFacts value not listed below maps to "0", the same as no filter.
            	switch (settings.HotFacts)
            	{
                	case SearchHotFactsEnum.HotFactNoFilter:
                	default:
                	{
                    	this.hotFacts.Text = "0";
                    	break;
                	}
                	case SearchHotFactsEnum.srchHFShowMyHotFacts:
                	{
                    	this.hotFacts.Text = "1";
                    	break;
                	}
                	case SearchHotFactsEnum.srchHFShowSearchHotFacts:
                	{
                    	this.hotFacts.Text = "2";
                    	break;
                	}
            	}
            
            	// Problems collected by ct during an otherwise successful load are sent as a
            	// warning, and the page still renders.
            	ArrayList exceptionList = ct.ExceptionList;
            	Exception warning = JoinExceptions(exceptionList);
            	if (warning != null)
            	{
                	Error err = new Error(warning);
                	err.MakeWarning();
                	err.Send(this.Response, this.Session);
            	}
        	}
        	catch (System.Net.WebException wex)
        	{
            	// Show the WebException (which should have a SoapException inside)
            	ArrayList exceptionList = ct != null ? ct.ExceptionList : null;
            	// ct is still null when the failure happens before it is constructed, so a fresh
            	// list is used instead.
            	if (exceptionList == null) { exceptionList = new ArrayList(); }
           	 	// This adds to ct's own ExceptionList, since the same ArrayList reference is used.
           	 	exceptionList.Add(wex);

            	Exception webEx = JoinExceptions(exceptionList);
            	Error err = new Error(webEx);
            	err.Send(this.Response, this.Session);
        	}
        	catch (System.Web.Services.Protocols.SoapException soapEx)
        	{
            	// This is where we end up when a web service call fails.  This typically happens because the required role is not available.
            	// (We attempt WDataLibNET.CoreDatabase.GetSearchOptions for the Query toolbar setting, CoreDatabase.GetCore to create the IDataSource,
            	// while opening the case, WDataLibNET.CoreDatabase.GetTranMenu for the CaseTree menu, and WDataLibNET.CoreDatabase.SetTranMenu when updating
            	// the recent or inbox lists.
            	// Not all of these should be fatal, but the sequencing results in failure upon reaching loading the CaseTree.
            	ArrayList exceptionList = ct != null ? ct.ExceptionList : null;
            	if (exceptionList == null) { exceptionList = new ArrayList(); }
            	exceptionList.Add(soapEx);
            
            	Exception exChain = JoinExceptions(exceptionList);
            	Error err = new Error(exChain);
	            err.Send(this.Response, this.Session);
    	    }
        	catch (System.Threading.ThreadAbortException)
        	{
            	// If we're here because we were redirected, we don't want to call Server.Transfer.
            	// Instead,  eat the ThreadAbortException and go on to finally.
        	}
        	catch (Exception ex)
        	{
            	ArrayList exceptionList = ct != null ? ct.ExceptionList : null;
            	if (exceptionList == null) { exceptionList = new ArrayList(); }
            	exceptionList.Add(ex);

            	Exception warning = JoinExceptions(exceptionList);
            	Error err = new Error(warning);
            	err.Send(this.Response, this.Session);
        	}
    	}//protected void Page_Load(object sender, System.EventArgs e)
        
        
        /// <summary>
        /// This is for combining the exceptions as on Case Tree load on Case Open there can be multiple exceptions Bug Fix: #1009426
        /// </summary>
        /// <param name="exceptionList"></param>
        /// <returns></returns>
        private Exception JoinExceptions(ArrayList exceptionList)
        {
            // Returns null only for a null list. An empty list still yields an exception that
            // carries just the heading line. For the messages "A" and "B" the result is "One or
            // more Case Tree items failed to load.\nA\nB", with "A"'s exception as inner.
            Exception ex = null;

            if (exceptionList != null)
            {
                Exception innerException = null;
                string messages = string.Empty;

                foreach (Exception e in exceptionList)
                {
                    // Only the first exception is kept as the inner exception. Later ones survive
                    // only as message text.
                    if (innerException == null)
                    {
                        innerException = e;
                    }

                    if (messages.Length != 0)
                    {
                        messages += "\n";
                    }
                    messages += e.Message;
                }

                messages = "One or more Case Tree items failed to load.\n" + messages;
                ex = new Exception(messages, innerException);
            }

            return ex;
        }
        
	 	private string GetSWCaseXmlParentPath(CaseInformation caseInfo)
        {
            StringBuilder sbSWCaseXmlPath = new StringBuilder();

            // Keeps everything before the first "\Cases\", matched case-insensitively. If Path has
            // no "\Cases\", IndexOf returns -1 and Remove throws ArgumentOutOfRangeException.
            sbSWCaseXmlPath.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf("\\Cases\\", StringComparison.OrdinalIgnoreCase)));

            sbSWCaseXmlPath.Append("\\CaseData\\");
            sbSWCaseXmlPath.Append(caseInfo.Title);
            sbSWCaseXmlPath.Append("\\Profiles\\All Users\\");

            // For example, "D:\Root\Cases\X" with title "T" gives "D:\Root\CaseData\T\Profiles\All
            // Users\". The trailing backslash lets callers append a file name directly.
            return sbSWCaseXmlPath.ToString();
        }       
        
        /// <summary>
        /// This method overrides the toolbar to the Case Tree page
        /// </summary>
        /// <param name="targetType">the Target for the toolbar item</param>
        /// <returns>Toolbar Xml</returns>
        public override XmlDocument GetToolbar(string targetType)
        {
            // Adds a Query item with Fuzzy and setupSearch set to "1" after the base toolbar
            // items.
            XmlDocument doc = base.GetToolbar(targetType);

            XmlElement newELement = this.CreateToolbarElement(doc, "Query", ToolbarSearchResult);
            BusinessLogicBase.AddAttribute(doc, newELement, "Fuzzy", "1");
            BusinessLogicBase.AddAttribute(doc, newELement, "setupSearch", "1");
            doc.DocumentElement.AppendChild(newELement);            

            return doc;

        }

        #endregion

        #region Web Form Designer generated code
    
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
