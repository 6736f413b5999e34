/*
 * Two pages driven by the session's CaseInformation and its per-user case settings.
 * SaveImageViewDetails, on postback, writes the image viewer's size and position into the
 * "FloatingView" settings that the Ocr page reads back. The Ocr page settles on one record source:
 * a re-run query, an OCR search across documents, a source already in the data-source map, or a
 * one-row lookup by document ID. It then positions that source and builds the OCR document XML
 * rendered through Ocr.xslt. It fills the hidden text boxes with viewer layout, note data,
 * neighbouring OCR record positions and a title. COM errors carrying the warning code are sent as
 * warnings, and other exceptions go through Error.Send.
 */
namespace Midania.Web.UI
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Threading;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Midania.BusinessLogic;
	using VELRONOR;
	using SLTMain;
	using System.Xml;
	using System.Xml.Xsl;
	using System.Globalization;
	using System.Diagnostics;

    public class SaveImageViewDetails : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm SaveImageViewDetailsForm;
		#region "New Objects"
		protected System.Web.UI.WebControls.TextBox imageViewerWidth;
		protected System.Web.UI.WebControls.TextBox imageViewerHeight;
		protected System.Web.UI.WebControls.TextBox imageViewerX;
		protected System.Web.UI.WebControls.TextBox imageViewerY;
		#endregion
		/// <summary>
		/// Only a postback saves; the first request just renders the form.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(IsPostBack)
			{
				SaveFloatingView();
			}		
		}
		private void SaveFloatingView()
		{
			// Requires a CaseInformation under "caseinfo" in the session; otherwise caseInfo is
			// null and the next line throws.
			CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
			ISettings theCaseSettings = caseInfo.SettingsCase(User.Identity.Name);
			// Values are stored as the entered text, unparsed, under the same keys
			// GetDockedOrFloatingView reads.
			theCaseSettings.set_SectionKey("FloatingView", "ImageWidth", imageViewerWidth.Text);
			theCaseSettings.set_SectionKey("FloatingView", "ImageHeight", imageViewerHeight.Text);
			theCaseSettings.set_SectionKey("FloatingView", "ImageX", imageViewerX.Text);
			theCaseSettings.set_SectionKey("FloatingView", "ImageY", imageViewerY.Text);
		}
	}

	public class Ocr : PageBase
	{
		protected System.Web.UI.WebControls.TextBox currentRow;
		#region "Hidden Variables"
		protected System.Web.UI.WebControls.TextBox dockedEdoc;
		protected System.Web.UI.WebControls.TextBox dockedImg;
		protected System.Web.UI.WebControls.TextBox focusDocked;
		protected System.Web.UI.WebControls.TextBox dockedWidth;
		protected System.Web.UI.WebControls.TextBox documentViewerWidth;
		protected System.Web.UI.WebControls.TextBox documentViewerHeight;
		protected System.Web.UI.WebControls.TextBox documentViewerX;
		protected System.Web.UI.WebControls.TextBox documentViewerY;
		protected System.Web.UI.WebControls.TextBox imageViewerWidth;
		protected System.Web.UI.WebControls.TextBox imageViewerHeight;
		protected System.Web.UI.WebControls.TextBox imageViewerX;
		protected System.Web.UI.WebControls.TextBox imageViewerY;
		protected System.Web.UI.WebControls.TextBox printableDoc;
		protected System.Web.UI.WebControls.TextBox rowId;
		protected System.Web.UI.WebControls.TextBox CaseOrgLinkName;
		protected System.Web.UI.WebControls.TextBox zoomPage;
		protected System.Web.UI.WebControls.TextBox zoomLine;
		protected System.Web.UI.WebControls.TextBox zoomText;
		protected System.Web.UI.WebControls.TextBox zoomNote;
		protected System.Web.UI.WebControls.TextBox selectedtext;
		protected System.Web.UI.WebControls.TextBox zoomHitCollection;
		protected System.Web.UI.WebControls.TextBox OcrSearchID;
		protected System.Web.UI.WebControls.TextBox storeNoteIds;
		protected System.Web.UI.WebControls.TextBox OcrSearchPhrase;
		protected System.Web.UI.WebControls.TextBox notesAbsoluteLine;
		protected System.Web.UI.WebControls.TextBox canAddNote;
		protected System.Web.UI.WebControls.Panel caseOrgContextMenu;
		protected System.Web.UI.WebControls.TextBox canViewNote;
		protected System.Web.UI.WebControls.TextBox previousOcrAbsPos;
		protected System.Web.UI.WebControls.TextBox nextOcrAbsPos;
		protected System.Web.UI.WebControls.TextBox ocrViewTitle;
		#endregion
		
		protected System.Web.UI.WebControls.Xml OcrXML;

		/// <summary>
		/// Order matters: the sources tried later only apply while dataSource is still null, and
		/// anyText and OcrSearchID can be replaced along the way. The whole body is wrapped so that
		/// failures are reported through Error.Send instead of escaping the page.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try 
			{
				VerifySessionState();
				CultureInfo ci = CultureFormatProvider.Instance().Culture;

				// Get the parameters;
				zoomPage.Text = Request.QueryString.Get("page");
				zoomLine.Text = Request.QueryString.Get("absoluteLine");
				zoomNote.Text = Request.QueryString.Get("Noteid");
				string recPos = Request.QueryString.Get("Position");
				rowId.Text = Request.QueryString.Get("absolutePosition");
				currentRow.Text = recPos;
				string anyText = GetQueryString("hilitePhrase", string.Empty);
				// This local string hides the OcrSearchID text box field, which is why the text
				// box is reached through this.OcrSearchID further down.
				string OcrSearchID = Request.QueryString.Get("OcrID");
				string SearchAll = GetQueryString("SearchAll", string.Empty);
				string isOCRSearch = GetQueryString("isOCRSearch", string.Empty);
				string retrieveAll = GetQueryString("retrieveAll", string.Empty);


				/////////////////////////////////////////////
				//Initialize Floating or Docked window setups
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation; 
				string userId =  User.Identity.Name;
				ISettings theCaseSettings = caseInfo.SettingsCase(userId);
				GetDockedOrFloatingView(theCaseSettings);
				/////////////////////////////////////////////


				TypedRecordSetDataSource dataSource = null;
				string sDataSourceType = string.Empty;
				bool isDataSourceLocal = true;
				// retrieveAll matches "1" case-insensitively. The query is then re-run with the
				// "anyText" parameter, sorted ascending on the case's sort field, and stored over
				// the mapped source of the current type. isDataSourceLocal stays true, so the page
				// later moves to the "Position" row.
				bool queryAll = string.Compare(retrieveAll, "1", true, ci) == 0;

				if (queryAll)
				{
					sDataSourceType = GetDataSourceType();
					CoreDatabase cdDataSource = new CoreDatabase(caseInfo);
					
					Midania.BusinessLogic.QueryParameters queryParameters = null;

					string ANYString = GetQueryString("anyText", string.Empty);
					SLTMain.SearchSettings theSettings;
		            theSettings = caseInfo.SearchSettings();
					CoreDatabase s = new CoreDatabase(caseInfo);
					string sortField = s.GetSortField(theSettings);				
					Midania.BusinessLogic.QueryParameters.DataSourceSortOrder sortOrder = Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortAscending;
					queryParameters = new Midania.BusinessLogic.QueryParameters(ANYString, sortField, sortOrder);
					cdDataSource.Query(queryParameters);

					dataSource = cdDataSource;
					SetDataSourceInMap(sDataSourceType, dataSource);
				}

				// Check to see if this is Search for all Ocr Documents.
				if (SearchAll.Equals("1"))
				{
					bool result = true;
					dataSource = new Midania.BusinessLogic.Ocr(caseInfo, (Midania.Session.SessionInfo)Session);
					dataSource.SetFields(null);
					if (dataSource.Query(new Midania.BusinessLogic.QueryParameters(anyText)))
					{
						if (dataSource.Count() != 0)
						{
							if ((dataSource.MoveFirst()) && (!dataSource.EOF()))
							{
								isDataSourceLocal = false;
								sDataSourceType = "CoreGrid";
								SetDataSourceInMap(sDataSourceType, dataSource);
								string docCol = dataSource.GetBegDocColumn();
								OcrSearchID = dataSource.GetFieldValue(docCol, new FieldValueFormatInfo(caseInfo));
							}
							else
							{
								result = false;
							}
						}
						else
						{
							result = false;
						}
					}
					if (!result)
						throw new WebBlazeException("The Query Did Not Produce Any ocrBase Documents.", true);
				}

				// Check to see if there is a data source defined already
				if (dataSource == null)
				{
					if (OcrSearchID == null || OcrSearchID.Length <= 0)
					{
						sDataSourceType = GetDataSourceType();
						if ((sDataSourceType != null) && (sDataSourceType.Length != 0))
						{
							dataSource = GetDataSourceFromMap(sDataSourceType) as TypedRecordSetDataSource;
							if ( (isOCRSearch != "true") && (dataSource != null))
							{
								// Retrieve the text from the Data Source.
								anyText = dataSource.CurrentQuery.AnyText;
							}
						}
					}
				}
				string begDocCol = string.Empty;
				// Fallback lookup by ID: "O|ABC001" is stripped to "ABC001" and queried as
				// "<begdoc column> eq ABC001". Any row count other than exactly one throws.
				if (dataSource == null)
				{
					if (OcrSearchID == null || OcrSearchID.Length == 0)
						throw new WebBlazeException("Cannot retrieve ocrBase document without a valid Document ID.", true);
					else if (OcrSearchID.StartsWith("O|"))
						OcrSearchID = OcrSearchID.Substring(2);

					// Create an internal data source for retrieving this information
					sDataSourceType = "ocrBaseSR";
					isDataSourceLocal = false;
					CoreDatabase recSetDS = new CoreDatabase(caseInfo);
					begDocCol = recSetDS.GetBegDocColumn();
					Midania.BusinessLogic.QueryParameters queryParameters = null;
					string query = begDocCol + " eq " + OcrSearchID;
					string sortField = string.Empty;
					Midania.BusinessLogic.QueryParameters.DataSourceSortOrder sortOrder = Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortAscending;
					queryParameters = new Midania.BusinessLogic.QueryParameters(query, sortField, sortOrder);

					recSetDS.Query(queryParameters);
					recSetDS.MoveLast();
					recSetDS.MoveFirst();

					int currCnt = recSetDS.Count();
					if (currCnt != 1)
						throw new WebBlazeException("Cannot have anything other than one row for the query: " + query, true);

					// This became a local data source since it was retrieved internally
					dataSource = recSetDS;
					SetDataSourceInMap(sDataSourceType, dataSource);
				}
				if (dataSource == null)
					throw new WebBlazeException("Invalid Data Source.", true);

				OcrSearchPhrase.Text = anyText;
				this.zoomText.Text = anyText;

				// Only sources that are reused or re-queried are moved to "Position"; a missing or
				// non-numeric value makes int.Parse throw into the generic handler.
				if (isDataSourceLocal)
				{
					int position = int.Parse(recPos, ci);
					dataSource.Move(position);
				}

				FieldValueFormatInfo fieldFormatInfo = new FieldValueFormatInfo(caseInfo);
				begDocCol = dataSource.GetBegDocColumn();
				// The ID is re-read from the current row, so the title and link name match the row
				// actually shown.
				OcrSearchID = dataSource.GetFieldValue(begDocCol, fieldFormatInfo);
				CaseOrgLinkName.Text = OcrSearchID;
				this.OcrSearchID.Text = OcrSearchID;
				VELRONOR.IOCRDocument ocrDoc = dataSource.GetOCRDocumentForRow();
				if (ocrDoc == null)
					throw new WebBlazeException("OCR Document not found.", true);

				bool hasImage = dataSource.HasImage();

				// Get the document.
				Midania.BusinessLogic.Ocr ocr = new Midania.BusinessLogic.Ocr(caseInfo, ocrDoc, OcrSearchID, false, (Midania.Session.SessionInfo)Session);
				ocr.SetZoomSearchPhrase(anyText, false);
				OcrXML.Document = ocr.GetDocument(ocrDoc, sDataSourceType, hasImage); 
				printableDoc.Text = this.OcrXML.Document.OuterXml;
				notesAbsoluteLine.Text = ocr.NoteCollectionAbsoluteLines;
				storeNoteIds.Text = ocr.NoteCollectionIds;
			
				OcrXML.TransformSource = "Ocr.xslt";
				
				FillCaseOrganizerMenu();

				// A count of -1 also satisfies the fewer-than-two test. The mapped list is swapped
				// in so that navigation and the title describe that list. Its position comes from
				// "absolutePosition" first, then "Position".
				if (isOCRSearch == "true" || (dataSource != null && dataSource.Count() < 2))
				{
					sDataSourceType = GetDataSourceType();
					if ((sDataSourceType != null) && (sDataSourceType.Length != 0))
					{
						TypedRecordSetDataSource mappedSource = GetDataSourceFromMap(sDataSourceType) as TypedRecordSetDataSource;
						if (mappedSource != null)
						{
							dataSource = mappedSource;
							if (rowId.Text!= "")
							{
								dataSource.Move(System.Convert.ToInt32(rowId.Text));
							}
							else if (recPos != null && recPos != "")
							{
								dataSource.Move(System.Convert.ToInt32(recPos));
							}
						}
					}
				}

				// Set previous and next buttons
				previousOcrAbsPos.Text = dataSource.FindPreviousRecordWithOcr().ToString(ci);
				nextOcrAbsPos.Text = dataSource.FindNextRecordWithOcr().ToString(ci);

				// Example: an approximate 12345 gives "~12,345", while -1 gives "#". The title
				// reads like "OCR - ABC001 (Summary 3 of ~12,345)"; with "#,#", a position or
				// count of 0 prints as empty.
				int recordCount = dataSource.Count();
				string rowInformation = String.Empty;
				if (recordCount == -1)
					rowInformation = "#";
				else
				{
					if (dataSource.IsCountApproximate())
						rowInformation = "~";
					rowInformation += recordCount.ToString("#,#", ci);
				}

				string documentPosition = dataSource.Position().ToString("#,#", ci);
				ocrViewTitle.Text = string.Format("OCR - {0} (Summary {1} of {2})", OcrSearchID, documentPosition, rowInformation);


			}
			catch (System.Threading.ThreadAbortException) 
			{
				// this happens when Response.End() is executed
			}
			catch (System.Runtime.InteropServices.COMException comError)
			{
				Error error = new Midania.BusinessLogic.Error(comError);
				int iActualErrorState = comError.ErrorCode;
				// Warnings are sent without tracing; every other COM error is traced with its code
				// and message before being sent.
				if (iActualErrorState == -2133000192) //DB_WARN flag was set
				{
					error.MakeWarning();
				}
				else
				{
					CultureInfo ci = CultureFormatProvider.Instance().Culture;
					System.Diagnostics.Trace.WriteLine(comError.ErrorCode.ToString(ci) + " " + comError.Message);
				}
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
			catch (System.Exception excep)
			{
				Error error = new Midania.BusinessLogic.Error(excep);
				error.Send(Response, (Midania.Session.SessionInfo)Session);
			}
		}

		/// <summary>
		/// Adds an OcrSearch element marked Fuzzy="1" to the base toolbar, then the ToolbarOcr and
		/// ToolbarRetrieveAll entries, all for the "ocr" target.
		/// </summary>
		public override System.Xml.XmlDocument GetToolbar(string targetType)
		{
			// Builds the toolbar XML.
			System.Xml.XmlDocument document = base.GetToolbar(targetType);

			// Add the OcrSearch element.
			System.Xml.XmlElement element = CreateToolbarElement(document, "OcrSearch", "ocr");
			BusinessLogicBase.AddAttribute(document, element, "Fuzzy", "1");
			document.DocumentElement.AppendChild(element);

			// Add the "Retrieve All" element.
			AddToolbarElement(document, ToolbarOcr, "ocr");
			AddToolbarElement(document, ToolbarRetrieveAll, "ocr");

			return document;
		}
		/// <summary>
		/// The two permission flags go out as "True" or "False". Up to three kinds of rows are
		/// built: one note row with rpNoteManage, and a title row plus one row per organizer item
		/// with PermCaseViewOrganizer. The organizer rows only appear when items exist. The table
		/// is attached only if it got at least one row.
		/// </summary>
		public void FillCaseOrganizerMenu ()
		{
			CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
			Permissions permissions = caseInfo.Permissions();

			canAddNote.Text = permissions.HasRight(RemotePermissionEnum.rpNoteManage).ToString();
			canViewNote.Text = permissions.HasRight(RemotePermissionEnum.enViewNotes).ToString();

			Table table = new Table();
			if (permissions.HasRight(RemotePermissionEnum.rpNoteManage))
			{
				TableRow excerptToNoteRow = new TableRow();
				TableCell addExcerptToNote = new TableCell();
				addExcerptToNote.CssClass = "menuItem";
				addExcerptToNote.Attributes.Add("onmouseover", "switchMenu('CaseOrganizerMenu');");
				addExcerptToNote.Attributes.Add("onmouseout", "switchMenu('CaseOrganizerMenu');");
				addExcerptToNote.Attributes.Add("id", "addExcerptToNote");
				addExcerptToNote.Attributes.Add("onmousedown", "copyToNewNote('Ocr');");
				addExcerptToNote.Attributes.Add("style", "border-bottom:1px solid #666666;white-space:nowrap;");
				addExcerptToNote.Attributes.Add("nowrap", "true");			
				addExcerptToNote.Text = "Copy Excerpt into New Note";
				excerptToNoteRow.Controls.Add(addExcerptToNote);
				table.Controls.Add(excerptToNoteRow);
			}

			if (permissions.HasRight(RemotePermissionEnum.PermCaseViewOrganizer))
			{
				CaseOrganizerCollection caseOrganizerCollection = caseInfo.CaseOrganizerCollection();
				int itemCount = caseOrganizerCollection.NumberOfItems(caseInfo);
				if (itemCount != 0)
				{
					TableRow titleRow = new TableRow();
					TableCell titleCell = new TableCell();
					titleCell.Attributes.Add("style", "white-space:nowrap;FONT-FAMILY: ms sans serif,helvetica,arial,sans-serif;FONT-SIZE: 8pt;font-weight:bold;color:#ffffff;background-color:#104E8B;PADDING-TOP:3px;PADDING-BOTTOM:3px;");
					titleCell.Attributes.Add("nowrap", "true");
					titleCell.Text = "Copy To Case Organizer :";
					titleRow.Controls.Add(titleCell);
					table.Controls.Add(titleRow);

					string name = string.Empty;
					string displayname = string.Empty;
					for (int i = 0; i < itemCount; ++i)
					{
						SLTMain.CaseOrganizerItem caseOrganizerItem = caseOrganizerCollection[i];
						name = caseOrganizerItem.Name;
						// Backslashes are doubled before quotes are escaped, so the backslash
						// added for a quote is not doubled again; "Q1's" becomes 'Q1\'s' in the
						// script argument.
						name =  name.Replace(@"\", @"\\");
						displayname = name.Replace("'", "'");
						name = name.Replace("'", @"\'");
						TableRow row = new TableRow();
						TableCell cell = new TableCell();
						cell.CssClass = "menuItem";
						cell.Attributes.Add("onmouseover", "switchMenu('CaseOrganizerMenu');");
						cell.Attributes.Add("onmouseout", "switchMenu('CaseOrganizerMenu');");
						cell.Attributes.Add("id", "menuCaseOrgItems");
						cell.Attributes.Add("onmousedown", "copyToCaseOrg('" + name + "','Ocr','','','','');");
						cell.Attributes.Add("nowrap", "true");
						// The visible text is HTML-encoded, while the script argument uses only
						// the backslash escaping above.
						cell.Text = HttpUtility.HtmlEncode(displayname);
						row.Controls.Add(cell);
						table.Controls.Add(row);
					}
				}
			}
			if (table.HasControls())
				caseOrgContextMenu.Controls.Add(table);
		}

		/// <summary>
		/// Docked settings pass through helper methods together with the settings object, while the
		/// floating document and image viewer values are copied as stored; the image keys are the
		/// ones SaveImageViewDetails writes.
		/// </summary>
		private void GetDockedOrFloatingView(ISettings theCaseSettings)
		{
			string DockedEdocValues = theCaseSettings.get_SectionKey("DockedView", "DockedEdocView");
			dockedEdoc.Text = IsDockedEdoc(theCaseSettings, DockedEdocValues);
			string DockedImgValues = theCaseSettings.get_SectionKey("DockedView", "DockedImgView");
			dockedImg.Text = IsDockedImage(theCaseSettings, DockedImgValues);
			string DockFocusValues = theCaseSettings.get_SectionKey("DockedView", "FocusView");
			focusDocked.Text = WhichFocusDocked(theCaseSettings, DockFocusValues);
			string DockedWidth = theCaseSettings.get_SectionKey("DockedView", "DockedWidth");
			dockedWidth.Text = GetDockedWidth(theCaseSettings, DockedWidth);


			documentViewerWidth.Text = theCaseSettings.get_SectionKey("FloatingView", "EdocWidth");
			documentViewerHeight.Text = theCaseSettings.get_SectionKey("FloatingView", "EdocHeight");
			documentViewerX.Text = theCaseSettings.get_SectionKey("FloatingView", "EdocX");
			documentViewerY.Text = theCaseSettings.get_SectionKey("FloatingView", "EdocY");


			imageViewerWidth.Text = theCaseSettings.get_SectionKey("FloatingView", "ImageWidth");
			imageViewerHeight.Text = theCaseSettings.get_SectionKey("FloatingView", "ImageHeight");
			imageViewerX.Text = theCaseSettings.get_SectionKey("FloatingView", "ImageX");
			imageViewerY.Text = theCaseSettings.get_SectionKey("FloatingView", "ImageY");
		}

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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

	}
}
