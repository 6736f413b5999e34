/*
 * Serves as the shared base for the application's web pages. Each request is gated on the browser,
 * the session timeout, the license service's session and an open case. Helpers write inline
 * JavaScript blocks to the response, cache data sources per session, read image information,
 * validate typed input and stream files. Session state is the shared store: "caseinfo",
 * "SessionManager", "CoreCollection", "Imaging" and the search-result keys all live there, most
 * created on first use. Data sources are looked up under a caller-chosen type key, usually the
 * request's dsType, and GetDataSource decides whether the cached one can be reused, re-sorted or
 * must be rebuilt and stored again.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Text;
using System.Net;
using SLTMain;
using VELRONOR;
using Midania.Session;
using Midania.BusinessLogic;
using IDataSource = Midania.BusinessLogic.IDataSource;
using IImageInformation = Midania.BusinessLogic.IImageInformation;

namespace Midania.Web.UI
{
	/// <summary>
	/// Derived pages share the session checks and helpers through this class. Its only own state is
	/// imagePageNumber; everything else is kept in Session, so it survives across requests of one
	/// user.
	/// </summary>
	public class PageBase : System.Web.UI.Page
	{
		/// <summary>
		/// Only read here, in GetImageInformationByID, where it is handed to the data source as
		/// ImagePage. It stays 0 unless a derived page assigns it.
		/// </summary>
		protected int imagePageNumber;

		/// <summary>
		/// The strict form: a case must be open and the page must not be cached.
		/// </summary>
		protected void VerifySessionState()
		{
			VerifySessionState(true, true);
		}

		/// <summary>
		/// The steps run in a fixed order: browser, license manager, timeout, then identity. A
		/// request that is not signed in, has an invalid license session, or needs a case that is
		/// not open gets a small HTML page whose onload runs a script function, and then the
		/// response ends. Passing false for verifyCaseInfo is only allowed from the five page types
		/// listed below.
		/// </summary>
		protected void VerifySessionState(Boolean verifyCaseInfo, Boolean noCache)
		{
			try
			{
				// SetNoStore sends Cache-Control no-store, so the browser keeps no copy of a page
				// that depends on session state.
				if(noCache)
					this.Response.Cache.SetNoStore();

				// Response.Redirect ends the response, so nothing below runs for an unsupported
				// browser.
				BrowserCheck(Response);
				LicenseManager wbs=GetLicenseManager();
				// Runs before IsSessionValid touches the session, so a changed timeout is already
				// applied to the session and the sweeper.
				TimeOutCheck(wbs);

				// Any other derived page throws here, and the exception leaves this method because
				// only WebException and SoapException are handled below.
				if (!verifyCaseInfo)
				{
					bool allowAccess = false;

					allowAccess |= this is CasePasswordDialog;
					allowAccess |= this is CaseOpen;
					allowAccess |= this is NetStatus;
					allowAccess |= this is LoginStatus;
					allowAccess |= this is index;

					if (!allowAccess)
					{
						throw new Exception("Invalid Use of PageBase::VerifySessionState.");
					}
				}
				Boolean sessionValid=false;
				CaseInformation caseinfo=null;
				string user=User.Identity.Name;
				// An authenticated identity with an empty name is treated as not signed in.
				Boolean isAuthenticated=User.Identity.IsAuthenticated && user.Length!=0;
				if(isAuthenticated)
				{
					// sessionValid can only be true for an authenticated user, so in the branch
					// below a valid session means that only the case was missing.
					sessionValid=IsSessionValid(user,wbs);
					caseinfo=Session["caseinfo"] as CaseInformation;
				}
				// If the session is valid and the case is missing, the page calls startWebBlaze on
				// load. If the session is invalid, the page shows the timeout message and goes to
				// the index page.
				if(!isAuthenticated || !sessionValid || (verifyCaseInfo && caseinfo==null))
				{
					Response.Write("<html><head>");
					Response.Write("<meta http-equiv=\"Pragma\" content=\"no-cache\"/>");
					Response.Write("<meta http-equiv=\"Expires\" content=\"-1\"/>");
					Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
					if(sessionValid)
					{
						if(verifyCaseInfo && caseinfo==null)
							Response.Write("</head><body onload=\"startWebBlaze();\"></body></html>");
						else
							Response.Write("</head><body onload=\"RedirectToIndexPage();\"></body></html>");
					}else
					{
						// The forms ticket and the case are cleared before the reply, so the next
						// request starts unauthenticated and without a case.
						FormsAuthentication.SignOut();
						Session.Remove("caseinfo");
						Response.Write("</head><body onload=\"SessionTimeoutMsg();RedirectToIndexPage();\"></body></html>");
					}
					// Response.End raises ThreadAbortException, which is not caught here, so the
					// calling page stops at this point.
					Response.End();
				}
			}catch(WebException e)
			{
				// License service failures land here, including a second failed TouchSession after
				// IsSessionValid's retry. They are reported through Error.Send with a fixed
				// message.
				Error err=new Error(e, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				err.Send(Response,(SessionInfo)Session);
			}catch(System.Web.Services.Protocols.SoapException e)
			{
				Error err=new Error(e, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
				err.Send(Response,(SessionInfo)Session);
			}
		}

		/// <summary>
		/// Returns the license manager's answer for this user and the client address in
		/// REMOTE_ADDR; a null manager gives false. On a WebException or SoapException the same
		/// call is made once more, and if that second attempt fails the exception goes to
		/// VerifySessionState's handlers.
		/// </summary>
		private Boolean IsSessionValid(string userName,LicenseManager wbs)
		{
			Boolean retVal=false;
			if(wbs!=null)
			{
				try
				{
					retVal=wbs.TouchSession(userName,Request.ServerVariables["REMOTE_ADDR"]);
				}catch(WebException)
				{
					retVal=wbs.TouchSession(userName,Request.ServerVariables["REMOTE_ADDR"]);
				}catch(System.Web.Services.Protocols.SoapException)
				{
					retVal=wbs.TouchSession(userName,Request.ServerVariables["REMOTE_ADDR"]);
				}
			}
			return retVal;
		}

		/// <summary>
		/// One LicenseManager per session, created on first use and stored under "SessionManager"
		/// so later requests reuse it.
		/// </summary>
		protected LicenseManager GetLicenseManager()
		{
			LicenseManager lm = Session["SessionManager"] as LicenseManager;
			if(lm == null)
			{
				lm = new LicenseManager(this.Session);
				Session["SessionManager"] = lm;
			}
			return lm;
		}


		/// <summary>
		/// The session keeps a key string under "SearchResultManagerWorkerThread", and the manager
		/// sits under that name with the key appended. For example, key "7" gives
		/// "SearchResultManagerWorkerThread7". With no key stored, the concatenation with null
		/// gives the bare name, whose string value is not a SearchResultManager, so only the
		/// removals run.
		/// </summary>
		protected void KillSearchResultsThread()
		{
			string key = this.Session["SearchResultManagerWorkerThread"] as string;
			SearchResultManager srm = this.Session["SearchResultManagerWorkerThread" + key] as SearchResultManager;
			if (srm != null)
			{
				srm.EndQuery((SessionInfo)Session);
				srm = null;
			}
			this.Session.Remove("SearchResultManagerWorkerThread");
			this.Session.Remove("SearchResultManagerWorkerThread" + key);
			System.GC.Collect();
		}

		/// <summary>
		/// Throws once the current local time is later than the fixed target date. DateTime.Parse
		/// reads that text with the current thread culture.
		/// </summary>
		protected void TimeBombCheck()
		{
			
			DateTime targetDate = DateTime.Parse("January 01, 2005");
			Int32 testDate = DateTime.Now.CompareTo(targetDate);
			if (testDate > 0)
			{
				throw new Exception("Your beta copy of AD Midania has expired.");
			}
		}

		/// <summary>
		/// Only the browser reported as "IE", at version 5.5 or later, passes; anything else is
		/// redirected to Browsers.htm. The version is parsed with the application's culture: "6.0"
		/// gives 6.0 and passes, while "5.01" gives 5.01 and fails. A version the culture cannot
		/// parse throws FormatException out of this method.
		/// </summary>
		protected void BrowserCheck(HttpResponse resp)
		{
			Boolean fail = false;
			HttpBrowserCapabilities bc = Request.Browser;
			if (bc.Browser.CompareTo("IE") == 0)
			{
				CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
				Double version = Convert.ToDouble(bc.Version ,cultureInfo);
				if (version < 5.5)
				{
					fail = true;
				}
			}
			else
			{
				fail = true;
			}

			if (fail)
			{
				resp.Redirect("Browsers.htm");
			}
		}
		/// <summary>
		/// Applies the global "Timeout" setting, read as minutes (the unit of Session.Timeout), to
		/// both the session and the license manager's sweeper. Without an open case, a new
		/// SettingsClass is read instead. An empty value, 0, or a value equal to the current
		/// timeout changes nothing. For example, "30" with Session.Timeout at 20 sets both to 30.
		/// Text that is not an integer throws FormatException.
		/// </summary>
		protected void TimeOutCheck(LicenseManager wbs)
		{
			ISettings globalSettings=null;
			CaseInformation caseinfo=(CaseInformation)Session["caseinfo"];
			if(caseinfo!=null)
			{
				globalSettings=caseinfo.SettingsGlobal("");
			}
			if(globalSettings==null)
				globalSettings=new SettingsClass();
			if(globalSettings.get_Key(@"Timeout").Length!=0)
			{
				CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
				Int32 time = Convert.ToInt32(globalSettings.get_Key(@"Timeout"),cultureInfo);
				if(time!=0 && Session.Timeout!=time)
				{
					Session.Timeout=time;
					wbs.SetSessionSweeperTimeout(Session.Timeout);
				}
			}
		}

		#region Toolbar
		/// <summary>
		/// These are the targetType names for the toolbar methods. Grid, Form, Ocr, Edoc and
		/// RetrieveAll are also the XML tag names EmitShowToolbarDiv looks for.
		/// </summary>
		public const string ToolbarCaseTree = "CaseTree";
		public const string ToolbarTranscript = "Transcript";
		public const string ToolbarForm = "Form";
		public const string ToolbarGrid = "Grid";
		public const string ToolbarHome = "Home";
		public const string ToolbarSearchResult = "SearchResult";
		public const string ToolbarDocumentRepository = "DocumentRepository";
		public const string ToolbarTranscriptRepository = "TranscriptRepository";
		public const string ToolbarCaseOrganizer = "CaseOrganizer";
		public const string ToolbarOcr = "Ocr";
		public const string ToolbarEdoc = "Edoc";
		public const string ToolbarRetrieveAll = "RetrieveAll";
		
		
		/// <summary>
		/// The base toolbar is a Toolbar root holding only a Navigation element, so without an
		/// override only NavigationSpan is shown. targetType is not used here. An override can add
		/// elements whose tag names decide which spans show and whose target attributes are copied
		/// onto buttons.
		/// </summary>
		public virtual XmlDocument GetToolbar(String targetType){
			XmlDocument tbFile = BusinessLogicBase.CreateDocument();
			XmlElement toolbarElement = BusinessLogicBase.CreateElement(tbFile, "Toolbar");
			XmlElement navigationElement = BusinessLogicBase.CreateElement(tbFile, "Navigation");
			toolbarElement.AppendChild(navigationElement);
			tbFile.AppendChild(toolbarElement);
			return tbFile;
		}

		public XmlElement CreateToolbarElement(XmlDocument document, String elementName, String targetType)
		{
			XmlElement e = BusinessLogicBase.CreateElement(document, elementName);
			BusinessLogicBase.AddAttribute(document, e, "target", targetType);
			return e;
		}

		/// <summary>
		/// The document must already have a root element, such as the Toolbar element GetToolbar
		/// builds, because the new element is appended to DocumentElement.
		/// </summary>
		public void AddToolbarElement(XmlDocument document, String elementName, String targetType)
		{
			document.DocumentElement.AppendChild(CreateToolbarElement(document, elementName, targetType));
		}
		/// <summary>
		/// Appends script that sets the target attribute of the search and srchPhrase elements in
		/// the NavigationBar frame. A later call in the same script overrides an earlier one when
		/// the script runs.
		/// </summary>
		private String setTargetAttribute(String strScriptSection, String strAttributValue)
		{
			strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"search\").setAttribute(\"target\", \"" + strAttributValue + "\");";
			strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"srchPhrase\").setAttribute(\"target\", \"" + strAttributValue + "\");";
			return strScriptSection;

		}
		/// <summary>
		/// The result comes back already quoted for use as a JavaScript string: inline when the
		/// toolbar has at least one element with that tag, none otherwise.
		/// </summary>
		private String GetDivDisplayStyle(XmlDocument source, String tagName) {
			if (source.GetElementsByTagName(tagName).Count > 0)
			{
				return "\"inline\"";
			}
			return "\"none\"";
		}

		/// <summary>
		/// Writes a script defining ShowToolbarDiv(), which shows or hides each NavigationBar span
		/// according to whether GetToolbar's document has the matching tag. For each shown Query,
		/// Grid, Form or Ocr element, it copies the first element's target attribute onto the
		/// related buttons. Nothing runs in the browser until the page calls ShowToolbarDiv.
		/// </summary>
		public void EmitShowToolbarDiv(String targetType) 
       {
			try 
			{
				XmlDocument tbFile = GetToolbar(targetType); 
					// This array is parallel to tagNameArray: span i is toggled by tag i, so both
					// arrays must keep the same length and order.
					String[] divNameArray = {"NavigationSpan",
					"QuerySpan", 
					"transcriptSpan", 
					"GridSpan",
					"FormSpan",
					"ocrSpan",
					"edocSpan",
					"RetrieveAllSpan"};
				String[] tagNameArray = {"Navigation",
					"Query", 
					"transcript", 
					ToolbarGrid,
					ToolbarForm,
					ToolbarOcr,
					ToolbarEdoc,
					ToolbarRetrieveAll};
				int divLength = divNameArray.Length;

				String strScriptSection = "<script language=\"javascript\" type=\"text/javascript\">" + "function ShowToolbarDiv(){";
				// Holds the Query display only when Query is shown. Query comes before Ocr in the
				// arrays, so the value is set by the time the Ocr branch reads it.
				String strQueryStyle=string.Empty;
				for (int i = 0; i < divLength; i++)
				{
					String strStyle = GetDivDisplayStyle(tbFile,tagNameArray[i]);
					strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"" + divNameArray[i] + "\").style.display = " + strStyle + ";";
					if (tagNameArray[i].Equals("Query") && (strStyle.Equals("\"inline\"")))
					{
						strQueryStyle=strStyle;
						XmlNodeList currList = tbFile.GetElementsByTagName("Query");
						if(currList.Count>0)
						{
							// The first Query element must carry a target attribute; its value is
							// copied onto the search controls.
							String currAttrValue = currList[0].Attributes["target"].Value;
							strScriptSection=setTargetAttribute(strScriptSection,currAttrValue);
						}
					}
            if (tagNameArray[i].Equals(ToolbarGrid) && (strStyle.Equals("\"inline\""))) 
					{
						XmlNodeList xnListGrid = tbFile.GetElementsByTagName(ToolbarGrid);
						if (xnListGrid.Count > 0)
						{
							// When the grid is shown, its target is copied onto the four
							// record-paging images.
							String[] buttonArray = {"moveFirstImg", "movePrevImg", "moveNextImg", "moveLastImg"};
							int buttonArrayLength = buttonArray.Length;
							for (int j=0; j<buttonArrayLength; j++) 
							{
								String strViewerAttrValue = xnListGrid[0].Attributes["target"].Value;
								strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"" + buttonArray[j] + "\").setAttribute(\"target\", \"" + strViewerAttrValue + "\");";
							}
						}
					}

					if (tagNameArray[i].Equals(ToolbarForm) && (strStyle.Equals("\"inline\"")))
					{
						XmlNodeList xnListForm = tbFile.GetElementsByTagName(ToolbarForm);
						if (xnListForm.Count>0)
						{
							// The form uses its own paging images plus the add button, all given
							// the Form element's target.
							String[] buttonArray = {"moveFirstRecImg", "movePrevRecImg", "moveNextRecImg", "moveLastRecImg", "formAdd"};
							int buttonArrayLength = buttonArray.Length;
							for (int j = 0; j < buttonArrayLength; j++) 
							{
								String strViewerAttrValue = xnListForm[0].Attributes["target"].Value;
								strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"" + buttonArray[j] + "\").setAttribute(\"target\", \"" + strViewerAttrValue + "\");";
							}
						}
					}
               
					// test to see if we are in OCR mode
					if(tagNameArray[i].Equals(ToolbarOcr))
					{
						// When OCR is shown, its target goes onto GotoOcrPage and, through
						// setTargetAttribute, onto the search controls. Because this script comes
						// after the Query part, the OCR target is the one left in place. The OCR
						// search span and the search box are then both shown.
						if (strStyle.Equals("\"inline\""))
						{
							XmlNodeList xnListOcr = tbFile.GetElementsByTagName(ToolbarOcr);
							if (xnListOcr.Count>0)
							{
								String OcrTarget = string.Empty;
								String[] buttonArray = {"GotoOcrPage"};
								int buttonArrayLength = buttonArray.Length;
								for (int j = 0; j < buttonArrayLength; j++) 
								{
									OcrTarget = xnListOcr[0].Attributes["target"].Value;
									strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"" + buttonArray[j] + "\").setAttribute(\"target\", \"" + OcrTarget + "\");";
								}
							
								strScriptSection = setTargetAttribute(strScriptSection,OcrTarget);

							}


							// The functions inside CommonJS clean-up the session variables and a design decision made in AD8
							// was never implemented to press the dockedClick button if the image view was docked.  Previous
							// versions of WebBlaze worked around this by calling the docked click function if this div was
							// shown, but that create an infinite loop now.  Removing javascript will hide the search box but
							// preserve the session variables.   Hiding based on currently focused image or edoc.
							strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"OcrSearchSpan\").style.display = " + strStyle + ";";
							strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"searchboxSpan\").style.display = " + strStyle + ";";	

						}
						else  //turn off OCR display and turn back on the search box
						{
							// When OCR is hidden, its search span is hidden too, and the search
							// box follows Query: inline if Query was shown, none otherwise.
							strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"OcrSearchSpan\").style.display = " + strStyle + ";";
							if (strQueryStyle.Equals("\"inline\""))
							{
								strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"searchboxSpan\").style.display = " + strQueryStyle + ";";	
							}
							else
							{
								strScriptSection = strScriptSection + "window.top.NavigationBar.document.getElementById(\"searchboxSpan\").style.display = " + strStyle + ";";	
							}
						}
					}
				}
				strScriptSection = strScriptSection + "}" + "</script>";
				Response.Write(strScriptSection);
			}
			catch (ThreadAbortException) {			
			}
			catch (Exception ex) 
			{
				// This handler takes any failure except ThreadAbortException, which the empty
				// handler above catches first. The runtime rethrows that one at the end of its
				// handler, so Response.End still ends the request instead of producing an error
				// page.
				Error err=new Error(ex);
				err.Send(Response,(SessionInfo)Session);
			}
		}

		#endregion Toolbar

		/// <summary>
		/// Writes two parallel script arrays, the organizer item names and their file paths,
		/// indexed alike. Items are added only when the user has the view-organizer right;
		/// otherwise both arrays stay empty. VerifySessionState runs first and ends the response
		/// when no case is open, before caseInfo is read.
		/// </summary>
		public void EmitCaseOrganizerJavascript() 
		{
			try 
			{
				VerifySessionState();
				StringBuilder strScriptSection = new StringBuilder();
				strScriptSection.Append("<script language=\"javascript\" type=\"text/javascript\">");
				strScriptSection.Append("var CaseOrgNames = new Array();");
				strScriptSection.Append("var CaseOrgFiles = new Array();");
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;

				String currString;
				Permissions permissions = caseInfo.Permissions();
				if (permissions.HasRight(RemotePermissionEnum.PermCaseViewOrganizer)) 
				{
					CaseOrganizerCollection coCollection = caseInfo.CaseOrganizerCollection();

					int itemsCount = coCollection.NumberOfItems(caseInfo);
					if(itemsCount !=0) 
					{
						for(int i = 0; i < itemsCount ; ++i) 
						{
							SLTMain.CaseOrganizerItem coItem = coCollection[i];

							currString = coItem.Name;
							// EncodeJsString keeps the text inside the double-quoted literal and
							// stops it from closing the script block.
							strScriptSection.Append("CaseOrgNames[" + i + "] = \"" + EncodeJsString(currString) + "\";");
							currString = coItem.FileName;
							// Backslashes become forward slashes before encoding, so Docs\a.htm is
							// written as Docs/a.htm.
							currString = currString.Replace(@"\", @"/");
							strScriptSection.Append("CaseOrgFiles[" + i + "] = \"" + EncodeJsString(currString) + "\";");
						}
					}
				}
				strScriptSection.Append("</script>");

				Response.Write(strScriptSection.ToString());
			}
			catch (ThreadAbortException) {			
			}
			catch (Exception ex) 
			{
				Error err=new Error(ex);
				err.Send(Response,(SessionInfo)Session);
			}
		}

		/// <summary>
		/// Writes the script variables msg and total, the user's unread and total message counts
		/// from the license manager. Unlike the other Emit methods, it does not call
		/// VerifySessionState first.
		/// </summary>
		public void EmitMessageString() 
		{
			try 
			{
				CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
				LicenseManager wbs=GetLicenseManager();
				Int32 nUnread = wbs.GetUnreadMessageCount(User.Identity.Name);
				Int32 nTotalMessages = wbs.GetMessageCount(User.Identity.Name);
				StringBuilder strScriptSection = new StringBuilder();
				strScriptSection.Append("<script language=\"javascript\" type=\"text/javascript\">");
				strScriptSection.Append("var msg = " + nUnread.ToString(cultureInfo) + " ;");
				strScriptSection.Append("var total = " + nTotalMessages.ToString(cultureInfo) + " ;");
				strScriptSection.Append("</script>");

				Response.Write(strScriptSection.ToString());
			}

			catch (ThreadAbortException) {			
			}
			catch (Exception ex) 
			{
				Error err=new Error(ex);
				err.Send(Response,(SessionInfo)Session);
			}
		}

		/// <summary>
		/// Writes arrays indexed by field number that describe the query syntax of the requested
		/// table: field names and types, a lookup table and column where one exists, and each
		/// field's operator descriptions and short operators. The data source is taken from the map
		/// under dsType, or built by GetDataSource with retrieveAll set when none is cached.
		/// </summary>
		public void EmitBooleanList() 
		{
			try 
			{
				VerifySessionState();
				StringBuilder theScripts = new StringBuilder();
				theScripts.Append("<script language=\"javascript\" type=\"text/javascript\">");
				theScripts.Append("var fieldList = new Array();");
				theScripts.Append("var operatorList = new Array();");
				theScripts.Append("var operatorShortList = new Array();");
				theScripts.Append("var fieldType = new Array();");
				theScripts.Append("var lookupTables = new Array();");
				theScripts.Append("var lookupColNames = new Array();");

				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				String dsType = GetDataSourceType();
				string id = Request.QueryString.Get("id");
				string tableName = Request.QueryString.Get("tableName");

				TypedRecordSetDataSource ds = GetDataSourceFromMap(dsType) as TypedRecordSetDataSource;
				// This is the enum value 0, whatever member it names. No sort field is passed, so
				// it is only carried along.
				QueryParameters.DataSourceSortOrder sortOrder = 0;
				if (ds == null)
					ds = GetDataSource(ref id, string.Empty, string.Empty, tableName, sortOrder, string.Empty, ref dsType, true) as TypedRecordSetDataSource;

				if (ds != null)
				{
					String dbName = ds.TableName;
					// A cached source for a different table is replaced with one for the requested
					// table, and field checks then use that table's name.
					if (tableName != dbName)
					{
						ds = GetDataSource(ref id, string.Empty, string.Empty, tableName, sortOrder, string.Empty, ref dsType, true) as TypedRecordSetDataSource;
						dbName = tableName;
					}

					IQuerySyntax qs = ds.GetQuerySyntax(dbName);
					int fieldCount = qs.Count;

					if (fieldCount > 0) 
					{
						for (int nField = 0; nField < fieldCount; nField++) 
						{
							IQuerySyntaxItemCollection fieldCollection = qs[nField];
							String description = fieldCollection.FieldName;
							// Fields missing from the table keep the value 0. Enum.GetName then
							// gives the name of the member with value 0, or null, which the
							// concatenation writes as nothing.
							FieldTypeEnum testFieldType = (FieldTypeEnum)0;
							if (ds.TableHasField(dbName, description))
							{
								testFieldType = ds.GetFieldType(description);
							}
							theScripts.Append("fieldList[" + nField + "] = \"" + EncodeJsString(description) + "\";");
							theScripts.Append("fieldType[" + nField + "] = \"" + Enum.GetName(typeof(FieldTypeEnum), testFieldType) + "\";");
							LookupFinder lookupFinder = new LookupFinder(caseInfo);
							String lookupCol, lookupDisplay, lookupCaption;
							String lookupTBL = lookupFinder.GetLookupTable(ds, description, out lookupCol, out lookupDisplay, out lookupCaption);

							// A lookup entry is written only when both the table and the column
							// are non-empty, so lookupTables and lookupColNames can have gaps.
							if (lookupCol.Length > 0 &&
								lookupTBL.Length > 0)
							{
								theScripts.Append("lookupTables[" + nField + "] = \"" + EncodeJsString(lookupTBL) + "\";");
								theScripts.Append("lookupColNames[" + nField + "] = \"" + EncodeJsString(lookupCol) + "\";");
							}

							// Runs of items with the same Description collapse into one entry, and
							// each entry is followed by þ. For example, descriptions Equals,
							// Equals, Contains with operators =, ==, LIKE give "EqualsþContainsþ"
							// and "=þLIKEþ". The first item is also skipped if its description is
							// empty, because that matches the starting value.
							int nColList = fieldCollection.Count;
							if(nColList > 0) 
							{
								string currStrList = string.Empty;
								string currStrListShort = string.Empty;
								string names = string.Empty;
								string name = string.Empty;
								for (int nCol = 0; nCol < nColList; nCol++) 
								{
									IQuerySyntaxItem item = fieldCollection[nCol];
									name = item.Description;
									if (names != name)
									{
										currStrList = currStrList + name + "þ";
										currStrListShort = currStrListShort + item.Operator + "þ";
										names = name;
									}
								}
								theScripts.Append("operatorList[" + nField + "] = \"" + EncodeJsString(currStrList) + "\";");
								theScripts.Append("operatorShortList[" + nField + "] = \"" + EncodeJsString(currStrListShort) + "\";");
							}
						}
					}
				}
				theScripts.Append("</script>");

				Response.Write(theScripts.ToString());
			}
			catch (ThreadAbortException) {			
			}
			catch (Exception ex) 
			{
				Error err=new Error(ex);
				err.Send(Response,(SessionInfo)Session);
			}
		}

		/// <summary>
		/// A value as a quoted script argument inside an HTML attribute (an onload handler, say).
		/// </summary>
		protected static string EncodeScriptArgument(string value)
		{
			// Script escaping comes first and HTML attribute encoding second, which is the reverse
			// of how the browser undoes them: it decodes the attribute and then parses the script.
			return HttpUtility.HtmlAttributeEncode(EncodeJsString(value));
		}

		private static string EncodeJsString(string value)
		{
			if (value == null)
				return string.Empty;
			StringBuilder sb = new StringBuilder(value.Length);
			foreach (char c in value)
			{
				switch (c)
				{
					case '\\': sb.Append("\\\\"); break;
					case '"': sb.Append("\\\""); break;
					case '\'': sb.Append("\\'"); break;
					case '\r': sb.Append("\\r"); break;
					case '\n': sb.Append("\\n"); break;
					case '<': sb.Append("\\u003c"); break;
					case '>': sb.Append("\\u003e"); break;
					case '&': sb.Append("\\u0026"); break;
					default:
						if (c < ' ' || c == '\u2028' || c == '\u2029')
							sb.Append(String.Format(CultureInfo.InvariantCulture, "\\u{0:x4}", (int)c));
						else
							sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Uses the source cached under dsType. If none is cached and dsType is one of the three
		/// core types, a CoreDatabase is built after checking the core-view right and queried for
		/// rows whose imaging column equals id; that source is not stored in the map. The result is
		/// null when there is no source or no imaging column, or when the query returns false.
		/// </summary>
		protected IImageInformation GetImageInformationByID(string id)
		{
			IImageInformation imageInfo=null;
			string dataSourceType=GetDataSourceType();
			IDataSource ds=GetDataSourceFromMap(dataSourceType);
			if(ds==null)
			{
				if(dataSourceType=="CoreGrid" || dataSourceType=="CoreSR" || dataSourceType=="forceCoreOneRowRecSet")
				{
					CaseInformation caseInfo=Session["caseinfo"] as CaseInformation;
					Permissions permCategoriesCollection=caseInfo.Permissions();
					Boolean hasCoreRights=permCategoriesCollection.HasRight(RemotePermissionEnum.PermCoreTableDataView);
					if(!hasCoreRights)
						throw new WebBlazeException("Image View Failed: You Do Not Have Rights To View The Core DB.",true);
					ds=new CoreDatabase(caseInfo);
					QueryParameters qs=new QueryParameters();
					string imageColumn=ds.GetImagingColumn();
					if(imageColumn.Length==0)
						ds=null;
					else
					{
						// An imaging column DOCID and id 123 give AnyText "DOCID=123".
						qs.AnyText=imageColumn + "=" + id;
						if(!ds.Query(qs)) //no DB for some-other-reason - abandon this effort
							ds=null;
					}
				}
			}
			if(ds!=null)
			{
				ds.ImagePage = imagePageNumber;
				imageInfo=ds.GetImageInformationByID(id);
			}
			return imageInfo;
		}
		/// <summary>
		/// Reads from the cached source's current row; returns null when nothing is cached under
		/// dsType.
		/// </summary>
		protected IImageInformation GetImageInformationForRow()
		{
			IImageInformation imageInfo=null;
			string dataSourceType=GetDataSourceType();
			IDataSource ds=GetDataSourceFromMap(dataSourceType);
			if(ds!=null)
			{
				imageInfo=ds.GetImageInformationForRow();
			}
			return imageInfo;
		}
		/// <summary>
		/// The source moves to position and then back to where it was, so its current row, kept in
		/// the session, is unchanged for later requests.
		/// </summary>
		protected IImageInformation GetImageInformationForRow(int position)
		{
			IImageInformation imageInfo=null;
			string dataSourceType=GetDataSourceType();
			IDataSource ds=GetDataSourceFromMap(dataSourceType);
			if(ds!=null)
			{
				int originalPos=ds.Position();
				ds.Move(position);
				imageInfo=ds.GetImageInformationForRow();
				ds.Move(originalPos);
			}
			return imageInfo;
		}

		/// <summary>
		/// One Hashtable per session, kept under "CoreCollection" and created on first use; every
		/// map method goes through it.
		/// </summary>
		private Hashtable GetDataSourceCollection()
		{
			// there should only be one collection of DataSources at any one time.
			Hashtable dataSources= Session["CoreCollection"] as Hashtable;
			if(dataSources==null)
			{
				dataSources=new Hashtable();
				Session["CoreCollection"]=dataSources;
			}
			return dataSources;
		}

		// dsType can be anything caller wishes.
		// dsType is what a caller will request.
		public IDataSource GetDataSourceFromMap(string dsType)
		{
			if(dsType==null || dsType.Length==0)
				throw new Exception("DataSourceType cannot be empty");
			IDataSource retVal=null;
			Hashtable dataSourceCollection=GetDataSourceCollection();
			retVal=dataSourceCollection[dsType] as IDataSource;
			if(retVal!=null && retVal.Count()==0)
			{
				RemoveDataSourceFromMap(dsType);
				retVal=null;
			}
			return retVal;
		}

		/// <summary>
		/// Keys are collected first and removed afterwards, because a Hashtable cannot be changed
		/// while its Keys are being enumerated.
		/// </summary>
		public void ValidateAllDataSourcesInMap()
		{
			StringCollection removalKeys=new StringCollection();
			Hashtable dataSourceCollection=GetDataSourceCollection();
			foreach(string key in dataSourceCollection.Keys)
			{
				IDataSource ds=dataSourceCollection[key] as IDataSource;
				if(ds!=null && ds.Count()==0)
				{
					removalKeys.Add(key);
				}
			}
			foreach(string key in removalKeys)
			{
				RemoveDataSourceFromMap(key);
			}
		}

		/// <summary>
		/// Removes every source whose Id equals dataSourceId, together with any whose Count() is 0,
		/// using the same two-pass removal as above.
		/// </summary>
		public void RemoveDataSourceWithIdFromMap(string dataSourceId)
		{
			StringCollection removalKeys=new StringCollection();
			Hashtable dataSourceCollection=GetDataSourceCollection();
			foreach(string key in dataSourceCollection.Keys)
			{
				IDataSource ds=dataSourceCollection[key] as IDataSource;
				if((ds!=null && ds.Count()==0)||ds.Id==dataSourceId)
				{
					removalKeys.Add(key);
				}
			}
			foreach(string key in removalKeys)
			{
				RemoveDataSourceFromMap(key);
			}
		}

		// dsType can be anything caller wishes.
		// dsType is what a caller will request.
		public void RemoveDataSourceFromMap(string dsType)
		{
			if(dsType==null || dsType.Length==0)
				throw new Exception("DataSourceType cannot be empty");
			Hashtable dataSourceCollection=GetDataSourceCollection();
			dataSourceCollection.Remove(dsType);
		}

		// dsType can be anything caller wishes.
		// dsType is what a caller will request.
		public void SetDataSourceInMap(string dsType,IDataSource ds)
		{
			if(dsType==null || dsType.Length==0)
				throw new Exception("DataSourceType cannot be empty");
			Hashtable dataSourceCollection=GetDataSourceCollection();
			// Replaces any source already stored under dsType.
			dataSourceCollection[dsType]=ds;
		}

		/// <summary>
		/// The query string wins; the form is read only when the query string lacks a non-empty
		/// dsType. The result is null when neither has it, and the map methods reject that.
		/// </summary>
		public string GetDataSourceType()
		{
			string dataSourceType=Request.QueryString.Get("dsType");
			if(dataSourceType==null || dataSourceType.Length==0)
			{
				dataSourceType=Request.Form.Get("dsType");
			}
			return dataSourceType;
		}

		/// <summary>
		/// Like the three methods below, this returns the stored value, or, when it is exactly "",
		/// writes a default into the DockedView section and returns that default. A null value is
		/// returned unchanged, since only "" is compared.
		/// </summary>
		public string IsDockedEdoc(ISettings theCaseSettings,string dockedEdocVal)
		{

			if (dockedEdocVal== ""){
				theCaseSettings.set_SectionKey("DockedView","DockedEdocView", "0");
				dockedEdocVal="0";
			}
		return dockedEdocVal;
		}

		public string IsDockedImage(ISettings theCaseSettings,string dockedImageVal)
		{
			if (dockedImageVal== ""){
				theCaseSettings.set_SectionKey("DockedView","DockedImgView", "0");
				dockedImageVal="0";
			}
		return dockedImageVal;
		}

		public string WhichFocusDocked(ISettings theCaseSettings,string focusDockedVal)
		{
			if (focusDockedVal== ""){
				theCaseSettings.set_SectionKey("DockedView","FocusView", "0");
				focusDockedVal="0";
			}
		return focusDockedVal;
		}


		/// <summary>
		/// The default width written and returned is "250".
		/// </summary>
		public string GetDockedWidth(ISettings theCaseSettings,string dockedWidthVal)
		{
			if (dockedWidthVal == ""){
				theCaseSettings.set_SectionKey("DockedView","DockedWidth", "250");
				dockedWidthVal="250";
			}
			return dockedWidthVal;
		}

		/// <summary>
		/// Returns the source for dsType, reusing the cached one when the request only moves or
		/// sorts within the same query; otherwise it builds, queries and stores a new one. query
		/// and sortField must not be null, since their Length is read. For a CoreGrid request on
		/// the core table with no cached grid and no sort field, the cached CoreSR source is used
		/// instead, and dsType may be switched to "CoreSR".
		/// </summary>
		protected IDataSource GetDataSource(ref string id,string query,string sortField,
											string tableName,Midania.BusinessLogic.QueryParameters.DataSourceSortOrder sortOrder,
											string move,ref string dsType,bool retrieveAll)
		{
			// we're going to go through a couple conditions that have to be met in order for the current
			// dataSource to be re-used.
			// otherwise we'll throw out this dataSource after checking to make sure it is really an old
			// dataSource from some other query and will be replacing
			// with a new one of the specified type.
			CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
			// Ids are handled with backslashes, so "a/b" becomes "a\b" before any comparison.
			if(id!=null)
				id=id.Replace("/","\\");
			// Empty sources are purged first, so the lookups below only see sources with rows.
			ValidateAllDataSourcesInMap();
			bool moveToValidRow=false;
			bool moveToEmptyRecord=false;
			bool defaultToMove=false;
			// move acts only as a flag. A number sets moveToValidRow and any other non-null text
			// sets moveToEmptyRecord; both make defaultToMove true. The parsed number is
			// discarded.
			if(move!=null)
			{
				try
				{
					int.Parse(move, cultureInfo);
					moveToValidRow=true;
				}catch(Exception)
				{
					moveToEmptyRecord=true;
				}
			}
			// if we're going to a specific move, then we're going to default that.
			// if the query string has no query then invalidate the query string and set back the default.
			if(moveToEmptyRecord || moveToValidRow)
				defaultToMove=true;
			else if(query.Length==0)
				defaultToMove=true;
			// go to the map to get the types.
			IDataSource currDs=GetDataSourceFromMap(dsType);
			// if we are going to a specific row, no need to rerun query,
			// unless query string ID says otherwise. 
			bool runQuery=(currDs!=null);
			// runQuery here means "reuse the cached source". It starts true only when a source is
			// cached, and each condition below can only clear it.
			runQuery&=!retrieveAll;
			runQuery&=(defaultToMove || query.Length==0);
			if(runQuery)
			{
				currDs.RecordSetSession=(SessionInfo)Session;
				runQuery&=currDs.Id==id;
				if(runQuery)
				{
					// For the core database, only a differing, non-empty tableName blocks reuse.
					// For other ids, any dateFrom, dateTo or issues filter in the query string
					// forces a fresh query.
					if(id=="core")
					{
						if(tableName!=null && tableName.Length!=0)
							runQuery&=currDs.TableName==tableName;
					}else
					{
						string dateFrom=Request.QueryString.Get("dateFrom");
						string dateTo=Request.QueryString.Get("dateTo");
						string issues=Request.QueryString.Get("issues");
						runQuery&=(dateFrom==null || dateFrom.Length==0);
						runQuery&=(dateTo==null || dateTo.Length==0);
						runQuery&=(issues==null || issues.Length==0);
					}
				}
			}
			// sortOnly covers a CoreGrid request on the core table with no cached grid, no
			// retrieveAll and no sort field. CoreSR is reused when there is no new query text and
			// it holds the same table.
			bool sortOnly=currDs==null;
			sortOnly&=!retrieveAll;
			sortOnly&=id=="core";
			sortOnly&=dsType=="CoreGrid";
			sortOnly&=sortField.Length==0;
			if(sortOnly)
			{
				currDs=GetDataSourceFromMap("CoreSR");
				if(currDs!=null)
				{
					currDs.RecordSetSession=(SessionInfo)Session;
					runQuery=query.Length==0;
					runQuery&=currDs.TableName==tableName;
				}
			}
			// runQuery has exceptions that will cause it to run query even though not necessary.
			// basically the query could change whether column bound or not.
			if(runQuery && sortField.Length != 0) 
			{
				QueryParameters qp = currDs.CurrentQuery;
				if(qp == null)
				{
					throw new Exception("Internal Error: Can't sort the grid without the Query Parameters being set first.");
				}
				qp.SortField = sortField;
				qp.SortOrder = sortOrder;
				currDs.Sort(qp);
			}else if(!runQuery)
			{
				// clean out the datasource that has been saved in the map at dsType we want to do.
				RemoveDataSourceFromMap(dsType);
				// A GUID id selects a review set, any other id except "core" a document
				// repository, and "core" the core database.
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				if(IsGuid(id))
				{
					currDs = GetReviewSetFromGuid(caseInfo, id);
					QueryParameters qp = new QueryParameters(query,sortField,sortOrder);
					currDs.RecordSetSession = (SessionInfo)Session;
					currDs.Query(qp);
				}else if(id != "core")
				{
					currDs = Midania.BusinessLogic.DocumentRepository.GetDocumentRepository(caseInfo,id,
						SLTMain.DocumentRepositoryUdlType.UDLRead);
					if(tableName!=null && tableName.Length>0)
						currDs.TableName=tableName;
					DocumentRepositoryQueryParameters drQp = new DocumentRepositoryQueryParameters();
					drQp.AnyText=query;
					drQp.SortOrder=sortOrder;
					drQp.SortField=sortField;
					// The repository query also takes the date and issue columns and values from
					// the query string; absent ones come through as null.
					drQp.DateFromField=Request.QueryString.Get("dateFromCol");
					drQp.DateFromValue=Request.QueryString.Get("dateFrom");
					drQp.DateToField=Request.QueryString.Get("dateToCol");
					drQp.DateToValue=Request.QueryString.Get("dateTo");
					drQp.IssuesField=Request.QueryString.Get("issuesCol");
					drQp.IssuesValue=Request.QueryString.Get("issues");
					
					currDs.RecordSetSession=(SessionInfo)Session;
					currDs.Query(drQp);
				}
				else
				{
					currDs=new CoreDatabase(caseInfo);
					if(tableName!=null && tableName.Length>0)
						currDs.TableName=tableName;
					QueryParameters qp = null;
					if(!retrieveAll)
					{
						// A CoreGrid sort with no new query text takes the cached CoreSR source's
						// query parameters, so the grid shows the search results with only the
						// sort field changed.
						bool canReuseGrid=!retrieveAll;
						canReuseGrid&=dsType=="CoreGrid";
						canReuseGrid&=query.Length==0;
						canReuseGrid&=sortField.Length!=0;
						if(canReuseGrid)
						{
							IDataSource srDs=GetDataSourceFromMap("CoreSR");
							if(srDs!=null)
							{
								qp=srDs.CurrentQuery;
							}
						}
					}
					if(qp==null)
						qp=new QueryParameters(query,sortField,sortOrder);
					else
						qp.SortField=sortField;
					currDs.RecordSetSession=(SessionInfo)Session;
					currDs.Query(qp);
				}
				// store the datasource at dsType in the map.
				SetDataSourceInMap(dsType,currDs);
			}else if(sortOnly)
			{
				// CoreGrid query has not changed.
				// don't change old CoreSR.
				// don't set map.
				// set type to CoreSR.
				if(runQuery)
					dsType="CoreSR";
			}
			return currDs;
		}

		/// <summary>
		/// Both this method and the one below wrap the guid in a new CoreReviewSet; nothing is
		/// cached in the map.
		/// </summary>
		public IDataSource GetReviewSetInfo(CaseInformation caseInfo,string guid)
		{
			IDataSource data = null;
			data = new CoreReviewSet(caseInfo,guid);
			return data;
		}

		private IDataSource GetReviewSetFromGuid(CaseInformation caseInfo,string guid)
		{
			IDataSource data = null;
			data = new CoreReviewSet(caseInfo,guid);
			return data;
		}

		/// <summary>
		/// Returns true when the Guid constructor accepts the string, for example 32 hex digits
		/// with or without hyphens. Only FormatException is caught, so other exceptions from the
		/// constructor, such as one for a null string, propagate.
		/// </summary>
		private bool IsGuid(string guid)
		{
			bool retVal = false;
			try
			{
				Guid testGuid = new Guid(guid);
				retVal = true;
			}
			catch(FormatException)
			{
			}
			return retVal;
		}

		/// <summary>
		/// All the validators treat empty input as valid and any parse exception as invalid, and
		/// all need a non-null string. The date and time checks use the case's field format info,
		/// so they depend on the session's case.
		/// </summary>
		protected bool IsDateValid(string dateVal)
		{
			if(dateVal.Length==0)
				return true;			
			try
			{
				
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				FieldValueFormatInfo currFieldValueFormatInfo = new FieldValueFormatInfo(caseInfo);
				FieldTypeFormat.ParseDate(dateVal, currFieldValueFormatInfo);
				return true;
			}
			catch(Exception)
			{
				return false;            
			}
		}

		protected bool IsTimeValid(string timeVal)
		{
			if(timeVal.Length==0)
				return true;			
			try
			{
				
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				FieldValueFormatInfo currFieldValueFormatInfo = new FieldValueFormatInfo(caseInfo);
				FieldTypeFormat.ParseTime(timeVal, currFieldValueFormatInfo);
				return true;
			}
			catch(Exception)
			{
				return false;            
			}
		}

		protected bool IsCurrencyValid(string currencyVal)
		{
        
			if(currencyVal.Length==0)
				return true;
			try
			{
				// Beyond parsing, the value's default ToString form must be at most 17 characters.
				// For example, 12345678901234.567 has 18 characters and fails, while 1234.50
				// passes.
				decimal testCurrency = FieldTypeFormat.ParseCurrency(currencyVal);
				String testString = testCurrency.ToString();
				
				if(testString.Length > 17)
					return false;
				else 
					return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		protected bool IsDoubleValid(string doubleVal)
		{
			if(doubleVal.Length==0)
				return true;
			try
			{
				CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
				// Parsing uses the application's culture, so the decimal and group separators
				// follow that culture.
				Double.Parse(doubleVal, cultureInfo);
				return true;
			}
			catch(Exception)
			{
				return false;            
			}
           
		}

		protected bool IsIntegerValid(string integerVal)
		{
			if(integerVal.Length==0)
				return true;			
			try
			{
				CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
				Int32.Parse(integerVal, cultureInfo);
				return true;
			}
			catch(Exception)
			{
				return false;            
			}
		}

		protected bool IsRealValid(string realVal)
		{
			// Real values accept the same text as doubles.
			return IsDoubleValid(realVal);
		}

		protected void StreamVideo(string filePath)
		{
			// Output is unbuffered, so each chunk goes to the client as it is flushed. Headers are
			// cleared and no content type is set here.
			Response.Buffer = false;
			Response.Clear();
			Response.ClearHeaders();
			StreamLargeDocument(filePath);	
			Response.End();
		}

		/// <summary>
		/// Sends a file inline with a MIME type chosen from its extension, then ends the response.
		/// </summary>
		protected void StreamWindowsDocument(string filePath)
		{
			CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
			// this will remove the "." and upper-case the file extension.
			// ex, extension = ".gif", trimStart(extension.upper()) = "GIF"
			string fileExtension = Path.GetExtension(filePath);
			try
			{
				// For a file with no extension, GetExtension returns "", Substring(1) throws, and
				// the empty catch keeps "". GetMimeType then maps that to its default type.
				fileExtension = fileExtension.Substring(1).ToUpper(cultureInfo);
			}
			catch
            {
                //Ignore any error, it means the file didn't have an extension.
            }
			string fileName = Path.GetFileName(filePath);
			Response.Clear();
			Response.ClearHeaders();
			Response.ContentType =  GetMimeType(fileExtension);
			Response.AddHeader("Content-Disposition", "inline; filename=" + fileName);
			StreamLargeDocument(filePath);	
			Response.End();	
		}
        
		/// <summary>
		/// Copies the file to the output in chunks of up to 100000 bytes, flushing each chunk, and
		/// stops early if the client disconnects. A 250000-byte file, for example, goes out as
		/// 100000, 100000 and 50000.
		/// </summary>
		private void StreamLargeDocument(string filePath)
		{
			// allocate a 8-bit character array of size=bufferSize.
			const int bufferSize = 100000;
			Stream fis = null;
			byte[] byteArray = new byte[bufferSize];
            
			try
			{
				// stream the contents of the document to the client browser.

				fis = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
				int length;
				long remainingBytes = fis.Length;
				
				while (remainingBytes > 0)
				{
					if (Response.IsClientConnected)
					{
						length = fis.Read(byteArray, 0, bufferSize);
						Response.OutputStream.Write(byteArray, 0, length);
						Response.Flush();

						// clear the contents of the array.
						byteArray = new byte[bufferSize];
						remainingBytes = remainingBytes - length;
					}
					else
					{
						// A negative count ends the loop without reading further.
						remainingBytes = -1;
					}
				}
				
			}
			catch (Exception ex)
			{
				// A failure whose message contains "denied" becomes a short text reply naming the
				// file; any other failure is thrown again. The stream is closed in either case.
				if (ex.Message.Contains("denied"))
				{
					Response.Clear();
					// The name is the text after the last backslash, so C:\data\a.pdf gives a.pdf.
					string fileName = filePath.Substring(filePath.LastIndexOf('\\') + 1);
					Response.Write("Unable to read file : " + fileName);
					Response.Flush();
				}
				else
					throw ex;
                
			}
			finally
			{
				if (fis != null)
				{
					fis.Close();
				}
			}
		}

		/// <summary>
		/// Expects the extension in upper case and without the dot, as StreamWindowsDocument
		/// prepares it. Any extension not listed, including "", gets the default type.
		/// </summary>
		protected string GetMimeType(string fileExtension)
		{
			string mimeType = string.Empty;
            
			switch (fileExtension)
			{
				case "HTM" :
				case "HTML" :
				case "JPG":
				case "GIF":
					mimeType = "text/html";
					break;
				
				case "TXT":
					mimeType = "text/plain";
					break;
				case "XLS" :
					mimeType = "application/x-msexcel";
					break;
				case "DOC" :
					mimeType = "application/x-msword";
					break;
				case "PDF" :
					mimeType = "application/pdf";
					break;
				case "MPG" :
				case "MPEG":
				case "MPE" :
					mimeType = "video/mpeg";
					break;
				case "MOV" :
					mimeType = "video/quicktime";
					break;
				case "AVI" :
					mimeType = "video/x-msvideo";
					break;
				default:
					mimeType = "application/x-quickviewplus";
					break;
			}
			return mimeType;
		}

		protected string GetQueryString(string name,string defaultValue)
		{
			// Null and empty values both fall back to defaultValue.
			string val=Request.QueryString.Get(name);
			if(val==null || val.Length==0)
			{
				val=defaultValue;
			}
			return val;
		}

		protected string GetCookieString(string name,string defaultValue)
		{
			HttpCookie cookie=Request.Cookies.Get(name);
			// A missing cookie counts as null and so also falls back to defaultValue.
			string val=cookie!=null ? cookie.Value : null;
			if(val==null || val.Length==0)
			{
				val=defaultValue;
			}
			return val;
		}

		protected string GetOutputHtmlRelativeFolderPath(CaseInformation caseInfo)
		{
			string folderPath = Path.Combine("..\\", "NNHTM");
			folderPath = Path.Combine(folderPath, caseInfo.UserName);
			return folderPath;
		}

		protected string GetOutputHtmlAbsolutePath(CaseInformation caseInfo)
		{
			string folderPath = Path.Combine(Server.HtmlEncode(Request.PhysicalApplicationPath), "NNHTM");
			folderPath =  Path.Combine(folderPath, caseInfo.UserName);
			return folderPath;
		}
		
		protected string GetOutputHtmlFolderPath(CaseInformation caseInfo)
		{
			StringBuilder sb = new StringBuilder();
			// Keeps the case path up to the first \Cases\, matched in any letter case. For
			// example, D:\Lit\Cases\X with title T and user U gives
			// D:\Lit\CaseData\T\Profiles\U\HTM\. A path without \Cases\ makes IndexOf return -1,
			// and Remove then throws.
			sb.Append(caseInfo.Path.Remove(caseInfo.Path.IndexOf(@"\Cases\",StringComparison.OrdinalIgnoreCase)));
			sb.Append(@"\CaseData\");
			sb.Append(caseInfo.Title);
			sb.Append(@"\Profiles\");
			sb.Append(caseInfo.UserName);
			sb.Append(@"\HTM\");
			return sb.ToString();
		}

		// The imaging control of the session, created on first use.
		protected Midania.BusinessLogic.Imaging GetImaging()
		{
			Midania.BusinessLogic.Imaging imaging=Session["Imaging"] as Midania.BusinessLogic.Imaging;
			if(imaging==null)
			{
				imaging=new Midania.BusinessLogic.Imaging(Session,Server,Trace);
				Session["Imaging"]=imaging;
			}
			return imaging;
		}

		// The XML helpers of the business logic, for the pages that build XML themselves.
		protected static XmlDocument CreateDocument()
		{
			return BusinessLogicBase.CreateDocument();
		}

		protected static XmlElement CreateElement(XmlDocument document,string elementName)
		{
			return BusinessLogicBase.CreateElement(document,elementName);
		}

		protected static XmlAttribute AddAttribute(XmlDocument document,XmlElement element,string attributeName,string attributeValue)
		{
			return BusinessLogicBase.AddAttribute(document,element,attributeName,attributeValue);
		}
	}
}
