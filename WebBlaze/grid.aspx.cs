/*
 * Builds a paged, spreadsheet-like view of a data source's records as an ASP.NET page. Page_Load
 * reads the query string and the user, case and global settings, gets an IDataSource from
 * base-class helpers, checks the right that matches its type and moves it to the requested page
 * through Navigate. DisplayGrid turns the source's XML result set into a DataTable, and
 * ConstructColumnHeaders decides which fields become visible columns and which special fields are
 * packed into the first cell of each row. Binding that table raises ItemDataBound:
 * DataGridBindHeader builds the header HTML and edit lists, and DataGridBindItem unpacks the first
 * cell into attributes, links and icons. Instance fields carry column indexes, type and flag
 * lists, headings and a running row position between these steps, so DisplayGrid must run before
 * binding and the header must bind before the items.
 */
namespace Midania.Web.UI {
	using System;
	using System.Collections.Specialized;
	using System.Data;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Xml;
	using System.Runtime.InteropServices;

	using Midania.BusinessLogic;
	using Midania.Web;
	using Midania.Session;
	using VELRONOR;
	using SLTMain;
	using ADODB;
	using IDataSource = Midania.BusinessLogic.IDataSource;

	/// <summary>
	/// A page class whose fields are filled during Page_Load and read back by the binding handlers
	/// in the same request. Many of its TextBox and hidden-input controls exist only to hand values
	/// to the page's client script.
	/// </summary>
	public class Grid : PageBase { 
		
		#region Control References from aspx

		/// <summary>
		/// Bound to the DataView that DisplayGrid builds. Its ItemDataBound event is wired in
		/// InitializeComponent.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid coreDataGrid;
		/// <summary>
		/// The permission boxes set in CheckPermissions hold "1" or "0". The flag boxes written
		/// with bool.ToString hold "True" or "False", and client code reads them as that text.
		/// </summary>
		protected TextBox GridTitle;
		protected TextBox ViewedFields;
		protected TextBox DBCollectionId;
		protected TextBox UniqueKeyCol;
		protected TextBox DBName;
		protected TextBox TableName;
		protected TextBox numColumn;
		protected TextBox numRow;
		protected TextBox columnWidth;
		protected TextBox columnNames;
		protected TextBox sortColumn;
		protected TextBox CanViewForm;
		protected TextBox CanViewImage;
		protected TextBox CanViewOcr;
		protected TextBox zoomPosition;
		protected TextBox lastRow;
		protected TextBox currentRow;
		protected TextBox showImageColumn;
		protected TextBox adjustField;
		protected TextBox dsType;
		protected TextBox rowsPerPage;
		protected TextBox CanEditDatabase;
		protected TextBox hotFactableTable;
		protected TextBox tableFamilyRecordSetReady;
		protected TextBox docCollPos;
		protected TextBox tableFormReady;
		protected TextBox isSearching;
		protected TextBox CanHotFactCore;
		protected TextBox CanViewOthersHotFact;
		protected TextBox CanViewEDocs;
		protected TextBox CanOpenDocCollectionForm;
		protected TextBox canEditDocCollection;
		protected TextBox CanHotFactDocCollection;
		protected TextBox CanViewCaseOrgTabs;
		protected TextBox CanTally;
		protected TextBox CanSetEffects;
		protected TextBox isTypedRedcordSetDataSource;
		protected TextBox isEventsUdl;
		protected TextBox effectCol;
		protected TextBox CanViewEventLink;
		#endregion

		/// <summary>
		/// Show flags for the special columns. Each is set only when its column is found, and is
		/// true unless the field's showColumn attribute is present and not 1. A hidden special
		/// column is left out of the DataTable, but its value still travels in the row's first
		/// cell.
		/// </summary>
		private bool m_ShowImagingColumn = false;
		private bool m_ShowUniqueKeyColumn = false;
		private bool m_ShowDocIdColumn = false;
		private bool m_ShowCVImgFilesColumn = false;
		private bool m_ShowCVDefDirColumn = false;
		private bool m_ShowMediaColumn = false;
		private bool m_ShowAttachColumn = false;
		private bool m_ShowParentColumn = false;
		private bool m_ShowEffectColumn = false;

		/// <summary>
		/// Page size. Page_Load replaces it with the user's NumberOfRowsPerGridPage setting. The
		/// result-set request, Navigate and GetLastPageLocation all page by it.
		/// </summary>
		private int NumberOfRowsPerPage = 25;

		// This value controls the number of characters allowed for each cell.
		private int NumberOfCharsPerCell = 2000;

		// This variable maintains the final collection of column captions.
		private StringCollection m_HeadingCollection = new StringCollection();

		// These variables maintain the initial position information.
		private int m_ImagingColumn		 = -1;
		/// <summary>
		/// Index into the result set's field list of each special column, or -1 while none has been
		/// seen. ConstructColumnHeaders records only the first field carrying each attribute, and
		/// the data and binding steps compare their loop indexes against these values.
		/// </summary>
		private int m_UniqueKeyColumn	 = -1;
		private int m_DocIdColumn		 = -1;
		private int m_CVImgFilesColumn	 = -1;
		private int m_CVDefDirColumn	 = -1;
		private int m_MediaColumn		 = -1;
		private int m_AttachColumn		 = -1;
		private int m_ParentColumn		 = -1;
		private int m_EffectColumn		 = -1;
		/// <summary>
		/// The doc-ids and depo-ids columns have no show flag and are never hidden. Their cells are
		/// never truncated, and for an events source they become lists of links.
		/// </summary>
		private int m_DocIdsColumn		 = -1;
		private int m_DepoIdsColumn		 = -1;

		// This variable maintains the column type collection.
		private StringCollection m_ColTypeCollection = new StringCollection();
		/// <summary>
		/// Saved widths keyed by column name, or null when none are saved. Page_Load fills it
		/// before binding, because DataGridBindHeader applies it.
		/// </summary>
		private NameValueCollection m_ColumnWidths;

		// This variable maintains the starting position of the current page.
		private int m_StartPosition = -1;
		/// <summary>
		/// Recreated in DisplayGrid just before ConstructColumnHeaders adds to it, and null until
		/// then. Holds field names exactly as given in the result set.
		/// </summary>
		private StringCollection m_IndexedColumns = null;

		/// <summary>
		/// Lower-cased names of the visible columns that the field attributes flag as read-only,
		/// unique, system or required. Only the presence of each attribute is tested;
		/// DataGridBindHeader looks up each lower-cased header text in these lists.
		/// </summary>
		private StringCollection m_ReadOnlyCollection  = new StringCollection();
		private StringCollection m_UniqueCollection    = new StringCollection();
		private StringCollection m_SystemCollection    = new StringCollection();
		private StringCollection m_MandatoryCollection = new StringCollection();

		#region Server-Side Code

		/// <summary>
		/// Search text from the anyText query value, or from the source's current query when that
		/// is empty. While it is non-empty, every column except RowGUID is offered for sorting.
		/// </summary>
		private string m_QueryString = string.Empty;
		/// <summary>
		/// Reset for each row in DataGridBindItem. It becomes true once that row's image cell has
		/// been made clickable.
		/// </summary>
		private bool m_IconExist = false;
		/// <summary>
		/// Set in DisplayGrid when the source is a TypedRecordSetDataSource. It gates the document
		/// icons in rows and the multi-entry add button in headers.
		/// </summary>
		private bool m_isTypedRSDS  = false;
		private bool m_CanBatchMultiEntry = false;
		/// <summary>
		/// True only when the source is a TypedRecordSetDocumentRepository that reports itself as
		/// an events companion. It turns on effect coloring and link building for each row.
		/// </summary>
		private bool m_IsEventsCompanion = false;

		/// <summary>
		/// Further values for the client script: viewer geometry from GetDockedOrFloatingView, and
		/// the visible row range and total written by Page_Load and DisplayGrid.
		/// </summary>
		protected TextBox ReviewsetFilter;
		protected TextBox documentViewerWidth;
		protected TextBox documentViewerHeight;
		protected TextBox documentViewerX;
		protected TextBox documentViewerY;
		protected TextBox currentFirstRow;
		protected TextBox currentLastRow;
		protected TextBox dockedEdoc;
		protected TextBox dockedImg;
		protected TextBox focusDocked;
		protected TextBox dockedWidth;
		protected TextBox imageViewerWidth;
		protected TextBox imageViewerHeight;
		protected TextBox imageViewerX;
		protected TextBox imageViewerY;
		protected TextBox totalRows;
		/// <summary>
		/// Hidden inputs carry the grid's edit state across requests. Some are seeded from session
		/// values in Page_Load; the field lists are filled by DataGridBindHeader.
		/// </summary>
		protected HtmlInputHidden gridEditMode;
		protected HtmlInputHidden gridEndEditWithoutSave;
		protected HtmlInputHidden gridProtectedFields;
		protected HtmlInputHidden gridMultiEntryFields;
		protected HtmlInputHidden gridSingleEntryFields;
		protected HtmlInputHidden gridEditColumnDataType;
		protected HtmlInputHidden gridEditDateColumn;
		protected HtmlInputHidden isGridEditable;
		protected HtmlInputHidden gridCurrentRow;
		protected HtmlInputHidden currentFocusCell;
		protected HtmlInputHidden isColumnGridEdited;
		protected HtmlInputHidden queryStringToSaveEditGrid;
		protected HtmlInputHidden gridSaveAutoWithoutPrompt;
		protected HtmlInputHidden logOffDialog;
		protected HtmlInputHidden rowHeaderPosition;
		protected HtmlInputHidden isCurrentRowLocked;
		protected HtmlInputHidden openTabParams;
		protected HtmlInputHidden discardEditParams;
		protected HtmlInputHidden firstEditableCell;
		protected HtmlInputHidden isZoomIntoCoreDB;
		protected HtmlInputHidden moveEdocClick;
		protected HtmlInputHidden ChangeOcr;
		protected HtmlInputHidden isMandatory;
		protected HtmlInputHidden openCaseDialog;
		
		/// <summary>
		/// Runs the whole request: session and permission checks, settings, data source creation
		/// and type check, navigation, column selection, display and, in edit mode, the row lock.
		/// Errors are reported to the client through Error.Send instead of propagating.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e) {
			// A ThreadAbortException, which ASP.NET raises for Response.Redirect or Response.End,
			// is swallowed by the first catch so it is not reported. A COM error whose message
			// matches a failed row lock only sets a flag; other errors are sent to the client.
			try {

				// CheckPermissions reads the case object from session, so it runs after the
				// session check.
				VerifySessionState();
				CheckPermissions();

				CultureInfo theCultureInfo = CultureFormatProvider.Instance().Culture;

				string move = Request.QueryString.Get("Move");

				// An absent anyText value gives an empty string rather than null, so the Length
				// tests further down are safe.
				m_QueryString = GetQueryString("anyText", string.Empty);

				// If sort is not present, the Generic Grid is called from the Menu Bar
				// The Core Database is the default Database when sort is not present;
				string sort = GetQueryString("sort", string.Empty);

				// Determine whether Sorting is needed on a particular column.
				string sortColumn = Request.QueryString.Get("sortColumn");

				// Determine the Database/EDocument/DocumentCollection.
				string docRepositId = GetQueryString("docRepositId", Constants.CoreSearchTargetIdentification);
				// Colons in the passed target id are turned back into ampersands; for example, x:y
				// becomes x&y.
				docRepositId = docRepositId.Replace(":", "&");

				// Determine the mouse position in the Document Collection Page for the movement to pdf viewer
				docCollPos.Text = Request.QueryString.Get("pos");
				string tableName = Request.QueryString.Get("tableName");
				string retrieveAll = GetQueryString("retrieveAll", string.Empty);

				// Try to get the data source type from the old session data first.//
				string dataSourceType = GetDataSourceType();
                if (dataSourceType == "CoreSR")// CoreSR means one core record recordset
                    RemoveDataSourceFromMap("CoreGrid");// this destroy the editable recordset for core one record case
				
				CaseInformation theWebCase = this.Session["caseinfo"] as CaseInformation;

				// With no table given, a core target takes its table name from the case's core
				// form. Other targets keep a null table, and the default-sort step below tests for
				// that.
				if (tableName == null || tableName.Length == 0) {
					if (docRepositId.Equals(Constants.CoreSearchTargetIdentification)) {
						CoreFormTableFinder finder = new CoreFormTableFinder(theWebCase);
						tableName = finder.GetTableName();
					}
				}

				// Only a retrieveAll value of 1 turns on full retrieval; the comparison ignores
				// case. An absent or empty value leaves it off.
				bool bRetrieveAll = (0 == string.Compare(retrieveAll, "1", true, theCultureInfo));

				this.sortColumn.Text = sortColumn;

				// Three settings scopes are used: the user's global settings hold the page size
				// and save policy, the user's case settings hold the viewer layout, and the global
				// settings under an empty user hold the cell length limit.
				SLTMain.ISettings theUserSettings = theWebCase.SettingsGlobal(User.Identity.Name);
				SLTMain.ISettings theCaseSettings = theWebCase.SettingsCase( User.Identity.Name);
				SLTMain.ISettings theGlobalSettings = theWebCase.SettingsGlobal("");
				GetDockedOrFloatingView(theCaseSettings);

				string numberOfRowsPerPage = theUserSettings.get_Key("NumberOfRowsPerGridPage");
				string savingPolicy = theUserSettings.get_Key("SaveAutomaticallyWithoutPrompting");
				// Only the exact text True turns on saving without a prompt; any other value
				// leaves the hidden input unchanged.
				if (savingPolicy == "True") {
					gridSaveAutoWithoutPrompt.Value = "1";
				}

				// An unparsable page size falls back to 25 and is written back, so later requests
				// read a valid number. The cell limit below is handled the same way with 2000.
				try {
					this.NumberOfRowsPerPage = int.Parse(numberOfRowsPerPage, theCultureInfo);
				} catch (FormatException) {
					this.NumberOfRowsPerPage = 25;
					theUserSettings.set_Key("NumberOfRowsPerGridPage", this.NumberOfRowsPerPage.ToString(theCultureInfo));
				}

				string numberOfCharsPerCell = theGlobalSettings.get_Key("NumberOfCharsPerGridCell");
				try{
					this.NumberOfCharsPerCell = int.Parse(numberOfCharsPerCell, theCultureInfo);
				} catch (FormatException) {
					this.NumberOfCharsPerCell = 2000;
					theGlobalSettings.set_Key("NumberOfCharsPerGridCell", this.NumberOfCharsPerCell.ToString(theCultureInfo));
				}

				// A Move value that parses as a number is a jump to a record position rather than
				// first, prev, next or last. Only such a jump fills zoomPosition further down.
				bool bZoomIntoCoreDB = false;
				try {
					int num = int.Parse(move, theCultureInfo);
					bZoomIntoCoreDB = true;
				} catch (Exception) {
					// do nothing
				}

				// Determine the sorting order.
				string sortOrder = Request.QueryString.Get("sortOrder");
				QueryParameters.DataSourceSortOrder order;
				// Only the exact text Descending sorts descending; a missing, empty or any other
				// value sorts ascending.
				if (sortOrder == null || sortOrder.Length == 0) {
					order = QueryParameters.DataSourceSortOrder.sortAscending;
				} else if (sortOrder == "Descending") {
					order = QueryParameters.DataSourceSortOrder.sortDescending;
				} else {
					order = QueryParameters.DataSourceSortOrder.sortAscending;
				}
				bool bCountingBegDocCol = false;
				// A default sort by the beginning-document column is chosen only when the request
				// has no sort and no move, the source is not a document-collection grid, and the
				// application's personal folder column differs from the standard name. A non-core
				// target without a table uses its review set's column; anything else uses the core
				// database's. bCountingBegDocCol records that this default was applied.
				if (!Application["PersonalFolderColumn"].ToString().Equals(Constants.PersonalFoldersColumnName) &&
					sort == string.Empty && !dataSourceType.Equals(Constants.DocCollGrid, StringComparison.OrdinalIgnoreCase) &&
					move == null) {
					if (!docRepositId.Equals(Constants.CoreSearchTargetIdentification, StringComparison.OrdinalIgnoreCase) &&
						tableName == null) {

						IDataSource reviewSetInfo = GetReviewSetInfo(theWebCase, docRepositId);
						sort = reviewSetInfo.GetBegDocColumn();
						bCountingBegDocCol = true;
						reviewSetInfo = null;
					} else {
						CoreDatabase coreInfo = new CoreDatabase(theWebCase);
						sort = coreInfo.GetBegDocColumn();
						bCountingBegDocCol = true;
						coreInfo = null;
					}
				}

				// GetDataSource can change the target id and the data source type through its ref
				// parameters. The saved parameter string, the permission check and dsType all use
				// the updated values.
				IDataSource core = GetDataSource(ref docRepositId, this.m_QueryString, sort,
					tableName, order, move, ref dataSourceType, bRetrieveAll);

				// When Moving First Record and Reviewing File Only Once, this will
				// jump to the last record for the 1st time, it should be when you
				// press the Last button.
				if (move == "first" || move == "prev" || 
					move == "next" || move == "last") {
					// Under the default sort, a first, prev, next or last step starts by moving
					// the source to the row that the last Navigate call saved in session, so the
					// step is relative to the page last shown. A missing or unparsable value, or
					// any failure in Move, leaves the position unchanged.
					if (bCountingBegDocCol 
						&& Session["CurrentRowLocation"] != null) {
						try {
							int pos = 
								int.Parse(Session["CurrentRowLocation"].ToString());
							core.Move(pos);
						} catch (Exception) {
						}
					}
				}

				core.WBApplication = (ApplicationInfo)Application;
				// Packs the resolved GetDataSource arguments into one delimited string in this
				// order: target, search text, sort, table, order, move, type and retrieve-all. The
				// string is also kept in session under GetDataSource.
				queryStringToSaveEditGrid.Value = docRepositId + Constants.Delimiter + this.m_QueryString + Constants.Delimiter +
					sort + Constants.Delimiter + tableName + Constants.Delimiter +
					order + Constants.Delimiter +
					move + Constants.Delimiter + dataSourceType + Constants.Delimiter +
					bRetrieveAll;

                // The updatable record set held by the source; the edit-mode lock at the end of
                // Page_Load works on it.
                IUpdatableRecordSet pRecordSet = core.RecordSetSession[Constants.RecordSet] as IUpdatableRecordSet;

				queryStringToSaveEditGrid.Value = docRepositId + Constants.Delimiter + this.m_QueryString + Constants.Delimiter +
					sort + Constants.Delimiter + tableName + Constants.Delimiter +
					order + Constants.Delimiter +
					move + Constants.Delimiter + dataSourceType + Constants.Delimiter +
					bRetrieveAll;

				this.Session["GetDataSource"] = queryStringToSaveEditGrid.Value;

                //Check Permission for open proper ViewWindow
                Permissions perms = theWebCase.Permissions();

                string strError = string.Empty;

                // Each source type needs its own right. Core grids and one-record core sources
                // need the grid right, document collections need the repository view right, and
                // eDoc sources need both the eDocs and the grid rights. Any other type is refused,
                // and the exception reaches the client through the general catch.
                switch (dataSourceType)
                {
                    case Constants.CoreGrid:
                    case Constants.CoreSR:
                        if (!perms.HasRight(SLTMain.RemotePermissionEnum.rpOpenDBGrid))
                        {
                            strError = "You do not have permissions to open the "
                                + "Core Database column view.";
                        }
                        break;
                    case Constants.DocCollGrid:
                        if (!perms.HasRight(SLTMain.RemotePermissionEnum.PermDocumentViewRepository))
                        {
                            strError = "You do not have permissions to open the "
                                + "Document Collections column view.";
                        }
                        break;
                    case Constants.EDocsSR:
                        if (!perms.HasRight(SLTMain.RemotePermissionEnum.rpViewEDocs) ||
                            !perms.HasRight(SLTMain.RemotePermissionEnum.rpOpenDBGrid))
                        {
                            strError = "You do not have permissions to open the "
                                + "Core Database column view.";
                        }
                        break;
                    default:
                        strError = "GetDataSource - Unknown Data Source Type.";
                        break;
                }

                if (strError.Length > 0)
                    throw new WebBlazeException(strError, true);

				// The resolved type goes to the client, and the generated links for the edit form,
				// OCR and eDocs pass it back.
				dsType.Text = dataSourceType;

				// We need to Check Zoom in or not situation.
				// If Content has no value, it's not a Search.
				if (this.m_QueryString.Length == 0) {
					QueryParameters curQuery = core.CurrentQuery;
					this.m_QueryString = curQuery.AnyText;
				}
				this.isSearching.Text = this.m_QueryString;
				this.DBCollectionId.Text = docRepositId;

				// With no move requested, the source's current position becomes the target, so
				// Navigate redisplays the page containing it. isCoreClicked=1 forces the first
				// record instead.
				if (move == null) {
					int iPosition = core.Position();
					move = iPosition.ToString(theCultureInfo);
					string isCoreClicked = Request.QueryString.Get("isCoreClicked");
					if (isCoreClicked == "1") {
						move = "1";
					}
				}
				// The previously shown range comes from the query string. Navigate reads
				// currentFirstRow to page from it, and DisplayGrid then overwrites both boxes with
				// the new range.
				this.currentFirstRow.Text = Request.QueryString.Get("firstRow");
				this.currentLastRow.Text = Request.QueryString.Get("lastRow");
				m_ColumnWidths = GetColumnWidths(core);

				// Navigate returns the exact requested record for a numeric move and the page
				// start otherwise. For move 37 with 25 rows per page, it returns 37 while the
				// source moves to 26.
				int pageLocation = Navigate(core, move);
				string editMode = "";
				if (Session["GridEditMode"] != null)
				{
				  editMode = Session["GridEditMode"].ToString();
				}

				// The exact record is handed to the client only for a numeric Move in the request,
				// and only outside edit mode.
				if (bZoomIntoCoreDB && editMode != "1") {
					// This can be optimized by moving this code into the
					// Navigate() function. The reason for making this code
					// is that we are returning other values than the location
					// in the Navigate function.
					zoomPosition.Text = pageLocation.ToString(theCultureInfo);
				}

				// On a postback the field selection is cleared, and SetColumns then sets it again
				// from the viewed or all fields.
				if (IsPostBack)
				{
				  core.SetFields(null);
				}
				// Edit state from session is copied into hidden inputs before binding; the lock
				// check at the end reads gridEditMode after this copy.
				if (Session["GridEditMode"] != null)
				{
					string value = Session["GridEditMode"].ToString();
					gridEditMode.Value = value;
				}
				if (Session["isGridEditable"] != null)
				{
					string value = Session["isGridEditable"].ToString();
					isGridEditable.Value = value;
				}
				if (Session["currentRow"] != null)
				{
					string value = Session["currentRow"].ToString();
					gridCurrentRow.Value = value;
				}
				// Columns are set before DisplayGrid fetches the result set. DisplayGrid binds the
				// grid, which runs the header and item handlers within that call.
				SetColumns(core);
				DisplayGrid(core);

				// The viewed field names go to the client joined with commas, for example
				// Name,Date,Pages.
				string[] fields = StringCollectionToStringArray(core.GetViewedFields());
				string viewedFields = string.Join(",", fields);
				ViewedFields.Text = viewedFields;
				TableName.Text = core.TableName;
				lastRow.Text = core.Count().ToString(theCultureInfo);

				// In edit mode, unless the client already reports the row as locked, the record
				// set moves to the session's current row and locks it. The flag is set to "1" only
				// when the record set reports the lock as not held.
				if (gridEditMode.Value == "1" && isCurrentRowLocked.Value != "1")
				{
					pRecordSet.Move(int.Parse(this.Session["currentRow"].ToString()));
					pRecordSet.LockCurrentRow();
					bool isCurrentRowLocked = pRecordSet.IsCurrentRowLocked;
					if (!isCurrentRowLocked)
					{
						this.isCurrentRowLocked.Value = "1";
					}
				}
			} catch (System.Threading.ThreadAbortException) {
			} catch (COMException com_excp) {
				// A failed row lock arrives as a COM exception with exactly this message, and it
				// only sets the lock flag. The lock is the last step, so the grid has already been
				// bound.
				if (com_excp.Message == "Error in CSETypedRecordSet::LockCurrentRow: Row lock failed")
				{
					bool bError = false;
					if (!bError)
					{
						this.isCurrentRowLocked.Value = "1";
					}
				}
				else
				{
					Error error = new Error(com_excp);
					int nHresult = com_excp.ErrorCode;

					// Partial data and search time-outs are sent as warnings. Other COM errors are
					// first traced with their message and error code.
					if (nHresult == Constants.PartialDataRetrieved
						|| nHresult == Constants.SearchTimedOut) {
						error.MakeWarning();
					} else {
						CultureInfo ciEnglish = CultureFormatProvider.Instance().Culture;
						System.Diagnostics.Trace.Write(com_excp.Message + " ");
						System.Diagnostics.Trace.WriteLine(com_excp.ErrorCode.ToString(ciEnglish));
					}

					error.Send(Response, (SessionInfo)Session);
				}
			} catch (Exception excp) {
				Error error = new Error(excp);
				error.Send(Response, (SessionInfo)Session);
			}
		}
		#endregion
		private string[] StringCollectionToStringArray(StringCollection strColl)
		{
			// An empty collection gives an empty array, which Page_Load joins into an empty
			// string.
			string[] strArr = new string[strColl.Count];
			strColl.CopyTo(strArr, 0);
			return strArr;
		}

		/// <summary>
		///	Gets the User Permissions from a web session.
		/// </summary>
		private void CheckPermissions() {
			// Each right becomes "1" or "0" in a text box for the client script. The batch
			// multi-entry right stays on the server, where it gates the multi-entry add button in
			// the headers.
			CaseInformation theWebCase = this.Session["caseinfo"] as CaseInformation;
			Permissions perms = theWebCase.Permissions();

			CanViewForm.Text			= (perms.HasRight(SLTMain.RemotePermissionEnum.rpOpenEditForm))   ? "1" : "0";
			CanViewImage.Text			= (perms.HasRight(SLTMain.RemotePermissionEnum.rpViewImage))      ? "1" : "0";
			CanViewOcr.Text				= (perms.HasRight(SLTMain.RemotePermissionEnum.PermOcrRead))        ? "1" : "0";
			CanEditDatabase.Text		= (perms.HasRight(SLTMain.RemotePermissionEnum.rpEditDatabase))   ? "1" : "0";
			CanHotFactCore.Text			= (perms.HasRight(SLTMain.RemotePermissionEnum.rpHotfact))        ? "1" : "0";
			CanViewOthersHotFact.Text	= (perms.HasRight(SLTMain.RemotePermissionEnum.rpViewOtherHotfact)) ? "1" : "0";
			CanViewEDocs.Text			= (perms.HasRight(SLTMain.RemotePermissionEnum.rpViewEDocs))        ? "1" : "0";

			CanOpenDocCollectionForm.Text = (perms.HasRight(SLTMain.RemotePermissionEnum.rpOpenDocCollEditForm)) ? "1" : "0";
			canEditDocCollection.Text     = (perms.HasRight(SLTMain.RemotePermissionEnum.rpEditDocColl))	    ? "1" : "0";
			CanHotFactDocCollection.Text  = (perms.HasRight(SLTMain.RemotePermissionEnum.rpDocCollHotfact))      ? "1" : "0";

			CanViewCaseOrgTabs.Text		= (perms.HasRight(SLTMain.RemotePermissionEnum.PermCaseViewOrganizer))   ? "1" : "0";

			CanTally.Text				= (perms.HasRight(SLTMain.RemotePermissionEnum.rpTally))              ? "1" : "0";
			CanSetEffects.Text			= (perms.HasRight(SLTMain.RemotePermissionEnum.rpSetEffects)) ? "1" : "0";
			CanViewEventLink.Text		= (perms.HasRight(SLTMain.RemotePermissionEnum.rpViewEventLinks)) ? "1" : "0";
			m_CanBatchMultiEntry 		= (perms.HasRight(SLTMain.RemotePermissionEnum.rpBatchMultiEntry)) ? true : false;
		}

		/// <summary>
		/// This method parses the column width values stored in the SLTCASE table.  It
		/// will then add all of the values(column name and width) to a NameValueCollection.
		/// These values will be used to set each columns width size.
		/// </summary>
		/// <param name="dataSource">This is the current DataSource.</param>
		/// <returns>NameValueCollection - This is a collection of column widths info.</returns>
		private NameValueCollection GetColumnWidths(IDataSource core) {
			// Reads the saved widths from the user's case settings, under the section named source
			// name, dash, table name and the key ColumnWidths. A value such as Name:120px,
			// Pages:80px gives Name=120px and Pages=80px. Pairs with an empty name or width are
			// skipped, and null is returned when there is no case, no settings object or an empty
			// value. NameValueCollection keys compare without regard to case, and a repeated name
			// adds a second value to the same key.
			NameValueCollection nvColl = null;
			CaseInformation theCurrentCaseInformation = this.Session["caseinfo"] as CaseInformation;
			if(theCurrentCaseInformation != null) {
				Settings theCaseSettings = theCurrentCaseInformation.SettingsCase(User.Identity.Name);
				if (theCaseSettings != null) {
					string widthsStr = theCaseSettings.get_SectionKey(core.GetName() + "-" + core.TableName, "ColumnWidths");
					if (widthsStr.Length > 0) {
						string[] widths = widthsStr.Split(',');
						nvColl = new NameValueCollection();
						int cWidths = widths.Length;
						for (int i=0; 	i < cWidths; i++) {
							string NamePair = widths[i].Trim();
							string[] Pair = NamePair.Split(':');
							string columnName = Pair[0].Trim();
							string width = Pair[1].Trim();
							if (columnName.Length > 0 && width.Length > 0) {
								nvColl.Add(columnName, width);
							}
						}
					}
				}
			}

			return nvColl;
		}//GetColumnWidths

		/// <summary>
		/// Walks the first columnNumber field nodes in order. For each special attribute it records
		/// the index of the first field carrying it, with its show flag; a later field with the
		/// same attribute is treated as ordinary. Every field becomes a DataTable column unless it
		/// is a special column marked hidden, so the type list stays parallel to the visible
		/// columns after the first, which DataGridBindHeader indexes with i - 1.
		/// </summary>
		private void ConstructColumnHeaders(ref DataTable dt, int columnNumber, XmlNode fieldsNode)
		{
			CultureInfo theCultureInfo = CultureFormatProvider.Instance().Culture;
			for (int i = 0; i < columnNumber; ++i)
			{
				XmlNode fieldNode = fieldsNode.ChildNodes[i];
				XmlAttributeCollection fieldColl = fieldNode.Attributes;

				// The DataTable column is titled with the display text. The flag lists below store
				// the field name, and DataGridBindHeader looks them up with the lower-cased header
				// text.
				string columnName = fieldColl.GetNamedItem("name").InnerText;
				string heading = fieldColl.GetNamedItem("display").InnerText;

				if (m_ImagingColumn == -1)
				{
					XmlNode attr = fieldColl.GetNamedItem("imagingColumn");
					if (attr != null)
					{
						m_ImagingColumn = i;
						m_ShowImagingColumn = true;
						XmlNode show = fieldColl.GetNamedItem("showColumn");
						if (show != null)
						{
							// A showColumn value of 1 keeps the column visible and any other
							// number hides it; Convert.ToInt32 throws on non-numeric text.
							m_ShowImagingColumn = (Convert.ToInt32(show.InnerText, theCultureInfo) == 1) ? true : false;
						}
					}

					// Written for every field until an imaging column is found, so it ends as
					// False when fields exist but none carries the attribute.
					this.showImageColumn.Text = m_ShowImagingColumn.ToString();
				}

				if (m_UniqueKeyColumn == -1)
				{
					XmlNode attr = fieldColl.GetNamedItem("uniqueKeyColumn");
					if (attr != null)
					{
						m_UniqueKeyColumn = i;
						// The unique key's field name goes to the client, and the key value of
						// each row travels in the first cell under the ukc tag.
						this.UniqueKeyCol.Text = columnName;
						m_ShowUniqueKeyColumn = true;
						XmlNode show = fieldColl.GetNamedItem("showColumn");
						if (show != null)
						{
							m_ShowUniqueKeyColumn = (Convert.ToInt32(show.InnerText, theCultureInfo) == 1)? true: false;
						}
					}
				}
				if (m_DocIdColumn == -1)
				{
					XmlNode attr = fieldColl.GetNamedItem("docIdColumn");
					if (attr != null)
					{
						m_DocIdColumn = i;
						m_ShowDocIdColumn = true;
						XmlNode show = fieldColl.GetNamedItem("showColumn");
						if (show != null)
						{
                            m_ShowDocIdColumn = (Convert.ToInt32(show.InnerText, theCultureInfo) == 1) ? true : false;
						}
					}
				}
				if (m_CVImgFilesColumn == -1)
				{
					XmlNode attr = fieldColl.GetNamedItem("cvImgFilesColumn");
					if (attr != null)
					{
						m_CVImgFilesColumn = i;
						m_ShowCVImgFilesColumn = true;
						XmlNode show = fieldColl.GetNamedItem("showColumn");
						if (show != null)
						{
                            m_ShowCVImgFilesColumn = (Convert.ToInt32(show.InnerText, theCultureInfo) == 1) ? true : false;
						}
					}
				}
				if (m_CVDefDirColumn == -1)
				{
					XmlNode attr = fieldColl.GetNamedItem("cvDefDirColumn");
					if (attr != null)
					{
						m_CVDefDirColumn = i;
						m_ShowCVDefDirColumn = true;
						XmlNode show = fieldColl.GetNamedItem("showColumn");
						if (show != null)
						{
                            m_ShowCVDefDirColumn = (Convert.ToInt32(show.InnerText, theCultureInfo) == 1) ? true : false;
						}
					}
				}

				// Indexing is recorded for every field, including special columns that are hidden.
				if (fieldColl.GetNamedItem("isIndexed") != null)
				{
                    m_IndexedColumns.Add(columnName);
				}

				if (m_MediaColumn == -1)
				{
					XmlNode attr = fieldColl.GetNamedItem("mediaColumn");
					if (attr != null)
					{
						m_MediaColumn = i;
						m_ShowMediaColumn = true;
						XmlNode show = fieldColl.GetNamedItem("showColumn");
						if (show != null)
						{
                            m_ShowMediaColumn = (Convert.ToInt32(show.InnerText, theCultureInfo) == 1) ? true : false;
						}
					}
				}
				if (m_AttachColumn == -1)
				{
					XmlNode attr = fieldColl.GetNamedItem("attachIdsColumn");
					if (attr != null)
					{
						m_AttachColumn = i;
						m_ShowAttachColumn = true;
						XmlNode show = fieldColl.GetNamedItem("showColumn");
						if (show != null)
						{
                            m_ShowAttachColumn = (Convert.ToInt32(show.InnerText, theCultureInfo) == 1) ? true : false;
						}
					}
				}
				if (m_ParentColumn == -1)
				{
					XmlNode attr = fieldColl.GetNamedItem("parentIdColumn");
					if (attr != null)
					{
						m_ParentColumn = i;
						m_ShowParentColumn = true;
						XmlNode show = fieldColl.GetNamedItem("showColumn");
						if (show != null)
						{
                            m_ShowParentColumn = (Convert.ToInt32(show.InnerText, theCultureInfo) == 1) ? true : false;
						}
					}
				}
				if (m_EffectColumn == -1)
				{
					XmlNode attr = fieldColl.GetNamedItem("effectColumn");
					if (attr != null)
					{
						m_EffectColumn = i;
						// The effect column's field name goes to the client; each row's effect
						// value is packed into the first cell.
						this.effectCol.Text = columnName;
						m_ShowEffectColumn = true;
						XmlNode show = fieldColl.GetNamedItem("showColumn");
						if (show != null)
						{
                            m_ShowEffectColumn = (Convert.ToInt32(show.InnerText, theCultureInfo) == 1) ? true : false;
						}
					}
				}
                // The two id-list columns are only located here. They take no part in the hiding
                // tests below.
                if (m_DocIdsColumn == -1)
                {
                    XmlNode attr = fieldColl.GetNamedItem("docIdsColumn");
                    if (attr != null)
                    {
                        m_DocIdsColumn = i;
                    }
                }
                if (m_DepoIdsColumn == -1)
                {
                    XmlNode attr = fieldColl.GetNamedItem("depoIdsColumn");
                    if (attr != null)
                    {
                        m_DepoIdsColumn = i;
                    }
                }

				// A field is skipped only when its index equals a special column index whose show
				// flag is false. Every other field, special or not, becomes a column and has its
				// type and edit flags recorded.
				if (m_ImagingColumn != i || m_ShowImagingColumn){
					if (m_UniqueKeyColumn != i || m_ShowUniqueKeyColumn){
						if (m_DocIdColumn != i || m_ShowDocIdColumn) {
							if (m_CVImgFilesColumn != i || m_ShowCVImgFilesColumn) {
								if (m_CVDefDirColumn != i || m_ShowCVDefDirColumn) {
									if (m_MediaColumn != i || m_ShowMediaColumn) {
										if (m_AttachColumn != i || m_ShowAttachColumn) {
											if (m_ParentColumn != i || m_ShowParentColumn) {
												if (m_EffectColumn != i || m_ShowEffectColumn) {
													dt.Columns.Add(heading);
													// store the data type
													string dataType = fieldColl.GetNamedItem("dataType").InnerText;
													m_ColTypeCollection.Add(dataType);
													// The edit flags depend only on whether each
													// attribute is present; their values are not read.
													if (fieldColl.GetNamedItem("FFPE_ReadOnly") != null)
													{
														m_ReadOnlyCollection.Add(columnName.ToLower(theCultureInfo));
													}
													if (fieldColl.GetNamedItem("FFPE_IsUnique") != null)
													{
														m_UniqueCollection.Add(columnName.ToLower(theCultureInfo));
													}
													if (fieldColl.GetNamedItem("IsSystem") != null)
													{
														m_SystemCollection.Add(columnName.ToLower(theCultureInfo));
													}
													if (fieldColl.GetNamedItem("FFPE_Required") != null)
													{
														m_MandatoryCollection.Add(columnName.ToLower(theCultureInfo));
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}//for (int i = 0; i < columnNumber; ++i)
		}

		/// <summary>
		/// This method builds the datatable structure and sets the datagrid.
		/// </summary>
		/// <param name="dataSource">This is the current DataSource.</param>
		private void DisplayGrid(IDataSource dataSource) {
			// Requests one page of rows as XML. The root's first child holds the field list under
			// its own first child, and the root's second child holds the rows. Each row's first
			// cell starts with the row's absolute position, followed by one segment per special
			// column and row flag, each opened by þ with ÿ between tag and value; DataGridBindItem
			// splits them back. The method also sets the title, counts and type flags for the
			// client, and leaves m_StartPosition at the first row's position.
			CultureInfo theCultureInfo = CultureFormatProvider.Instance().Culture;

			XmlDocument resultSetXML = BusinessLogicBase.CreateDocument();

			if (dataSource != null) {
				// The page size limits how many rows the source writes into the document.
				dataSource.GetResultSet(resultSetXML, this.NumberOfRowsPerPage);
			}

			XmlNamespaceManager nsMgr = new XmlNamespaceManager(resultSetXML.NameTable);

			// These counts drive the column and row loops below; a missing node list counts as
			// zero.
			string xPath = "//*/Fields/Field";
			XmlNodeList fieldNodes = resultSetXML.SelectNodes(xPath, nsMgr);
			int cColumns = 0;
			if (fieldNodes != null) {
				cColumns = fieldNodes.Count;	
			}

			xPath = "//*/Rows/Row";
			XmlNodeList rowNodes = resultSetXML.SelectNodes(xPath, nsMgr);
			int cRows = 0;
			if (rowNodes != null) {
				cRows = rowNodes.Count;
			}
			numRow.Text	= cRows.ToString(theCultureInfo);
			DBName.Text	= dataSource.GetName();
			this.hotFactableTable.Text = dataSource.IsTableHotFactable().ToString();
			this.tableFormReady.Text = dataSource.IsTableFormReady().ToString();
			this.tableFamilyRecordSetReady.Text = dataSource.IsTableFamilyRecordSetReady().ToString();
			// Recorded for the binding handlers: document icons and the multi-entry add button
			// appear only for typed record-set sources.
			m_isTypedRSDS = dataSource is TypedRecordSetDataSource;
			if (dataSource is TypedRecordSetDocumentRepository)
			{
				TypedRecordSetDocumentRepository tmpTRSDS = dataSource as TypedRecordSetDocumentRepository;
				m_IsEventsCompanion = tmpTRSDS.IsEventsCompanion();
				this.isEventsUdl.Text = m_IsEventsCompanion.ToString();
			}
			this.isTypedRedcordSetDataSource.Text = m_isTypedRSDS.ToString();
			DataTable dt = new DataTable();
			dt.Locale = CultureInfo.InvariantCulture;
			// The table takes the ToolbarGrid name that GetToolbar also checks for.
			dt.TableName = ToolbarGrid;

			string tmpStr = "<pre style=\"display:inline;text-align:center;font:bold 12px verdana;\">" +
				"<a href=\"javascript:openFieldDialog('" +dsType.Text+ "');\">Field</a>" +
				// "&#46;" for the dot: Mono's DataGrid binds a column by its name through DataBinder.Eval, which
				// splits the name at dots.
				"<img id=\"save\" src=\"images/but_disc&#46;gif\" style=\"display:none;cursor:pointer;\"" +
				" onclick=\"javascript:submitColumnSize();\"" + " title=\"Save Column Width\"" +
				">" +
				"</pre>";

			// Column 0 is titled with raw HTML for the Field dialog link and the hidden save-width
			// button. Its cells hold the packed row data.
			dt.Columns.Add(tmpStr);

			XmlNode grid		= resultSetXML.ChildNodes[0];
			XmlNode header		= grid.ChildNodes[0];
			XmlNode fieldsNode	= header.ChildNodes[0];
			XmlNode rowsNode	= grid.ChildNodes[1];
			
			// Reset here because ConstructColumnHeaders adds to it.
			this.m_IndexedColumns = new StringCollection();
			ConstructColumnHeaders(ref dt, cColumns, fieldsNode);

			string firstPos = string.Empty;
			string currPos	= string.Empty;
			bool bFirstPos	= true;

			for (int i = 0; i < cRows; ++i) {
				bool bHasOcr		= false;
				bool bhasImage		= false;
				bool bhasEdocs		= false;
				bool bHotFactedRowByCurrentUser   = false;
				bool bHotFactedRowByOthers   = false;

				DataRow row = dt.NewRow();

				XmlNode rowNode		   = rowsNode.ChildNodes[i];
				XmlAttributeCollection coll = rowNode.Attributes;
				// Every row must carry absolutePosition. The last value read is also the To number
				// in the title.
				currPos				   = coll.GetNamedItem("absolutePosition").InnerText;

				XmlNode ocr = coll.GetNamedItem("hasOcr");
				if (ocr != null) {
					bHasOcr = (Convert.ToInt32(ocr.InnerText, theCultureInfo) == 1) ? true : false;
				}
				XmlNode image = coll.GetNamedItem("hasImage");
				if (image != null) {
					bhasImage = (Convert.ToInt32(image.InnerText, theCultureInfo) == 1) ? true : false;
				}
				XmlNode edocs = coll.GetNamedItem("hasEdocs");
				if (edocs != null) {
					bhasEdocs = (Convert.ToInt32(edocs.InnerText, theCultureInfo) == 1) ? true : false;
				}
				XmlNode hotfactRowByCurrentUser = coll.GetNamedItem("hotFactedRowByCurrentUser");
				if (hotfactRowByCurrentUser != null) {
					bHotFactedRowByCurrentUser = (Convert.ToInt32(hotfactRowByCurrentUser.InnerText, theCultureInfo) == 1) ? true : false;
				}
				XmlNode hotfactRowByOthers = coll.GetNamedItem("hotFactedRowByOthers");
				if (hotfactRowByOthers != null) {
					bHotFactedRowByOthers = (Convert.ToInt32(hotfactRowByOthers.InnerText, theCultureInfo) == 1) ? true : false;
				}

				// The first row's position becomes both the title's From number and the starting
				// value of m_StartPosition, which DataGridBindItem increases by one for each row
				// it binds.
				if (bFirstPos) {
					bFirstPos = false;
					firstPos = currPos;
					m_StartPosition = int.Parse(currPos, theCultureInfo);
				}
				row[0] = currPos;

				// the data source type is needed to open the edit form
				string s = @"<a class=""ellipses"" href=""javascript:showEditForm('" + currPos + @"','" + this.dsType.Text +@"');"" title=""View Form"">...</a>";

				for (int j = 0; j < cColumns; ++j) {
					XmlNode theField = rowNode.ChildNodes[j];

					if (m_ImagingColumn != j || m_ShowImagingColumn) {
						if (m_UniqueKeyColumn != j || m_ShowUniqueKeyColumn) {
							if (m_DocIdColumn != j || m_ShowDocIdColumn) {
								if (m_CVImgFilesColumn != j || m_ShowCVImgFilesColumn) {
									if (m_CVDefDirColumn != j || m_ShowCVDefDirColumn) {
										if (m_MediaColumn != j || m_ShowMediaColumn) {
											if (m_AttachColumn != j || m_ShowAttachColumn) {
												if (m_ParentColumn != j || m_ShowParentColumn) {
													if (m_EffectColumn != j || m_ShowEffectColumn) {
														// A field with child nodes holds multiple entries,
														// which are joined with <br>. The cell goes to
														// DataTable position j + 1, after the leading
														// position column.
														if (theField.HasChildNodes) {
															StringBuilder theStrBld = new StringBuilder();
															bool bFirst = true;
															bool bTooLong = false;
															string strField = string.Empty;
															// For columns other than the id lists, once the text
															// built so far exceeds the limit the link is added
															// and the remaining entries are dropped. With a
															// limit of 10 and entries abcdefgh and ijklmnop, the
															// <br> added before the second entry brings the
															// length to 12, so the cell becomes abcdefgh<br>
															// followed by the link. Later entries are never cut;
															// only a first entry that is itself too long is.
															foreach (XmlNode multiEntryNode in theField.ChildNodes) {
																if (!bFirst) {
																	theStrBld.Append("<br>");
																}
																if (j == this.m_DepoIdsColumn || j == this.m_DocIdsColumn)
																{
																	theStrBld.Append(multiEntryNode.InnerText);
																}
																else
																{
																	if (theStrBld.Length > this.NumberOfCharsPerCell) {
																		theStrBld.Append(s);
																		break;
																	} else {
																		int iNewLength = theStrBld.Length + multiEntryNode.InnerText.Length;
																		if ((!bFirst) || (iNewLength <= this.NumberOfCharsPerCell))	{
																			theStrBld.Append(multiEntryNode.InnerText);
																		} else {
																			// Example with a limit of 10: hello wonderful world
																			// is cut to hello wond, trimmed back to its last
																			// space to give hello, and the link follows. A cut
																			// with no space in it keeps all limit characters.
																			theStrBld.Append(multiEntryNode.InnerText.Substring(0, Math.Max(0, this.NumberOfCharsPerCell - theStrBld.Length)));
																			strField = theStrBld.ToString();
																			int iLastSpace = strField.LastIndexOf(" ");
																			if (iLastSpace != -1) {
																				strField = strField.Substring(0, iLastSpace);
																			}
																			strField += s;
																			bTooLong = true;
																			
																			break;
																		}
																	}
																}
																bFirst = false;
															}
															if (!bTooLong) {
																strField = theStrBld.ToString();
															}
															row[j+1] = strField;
														} else {
															// Id-list columns keep their full text. Any other
															// single value longer than the limit is cut at
															// exactly that many characters, without trimming to
															// a space, and gets the link.
															if (j == this.m_DepoIdsColumn || j == this.m_DocIdsColumn)
															{
																row[j+1] = theField.InnerText;
															}
															else
															{
																row[j+1] = (theField.InnerText.Length > this.NumberOfCharsPerCell) ? theField.InnerText.Substring(0, this.NumberOfCharsPerCell) + s : theField.InnerText;
															}
														}
													}
												}// if (m_ParentColumn != j)
											}// if (m_AttachColumn != j)
										}// if (m_MediaColumn != j)
									}// if (m_CVDefDirColumn != j)
								}// if (m_CVImgFilesColumn != j)
							}// if (m_DocIdColumn != j)
						}// if (m_UniqueKeyColumn != j)
					}// if (m_ImagingColumn != j)
	

					// These tests run for every field, shown or hidden, so a hidden special
					// column's value still reaches the client through the first cell.
					// ExtractInnerText first removes a surrounding font element.
					if (j == m_ImagingColumn) {
						row[0] = row[0] + "þimgÿ" + ExtractInnerText(theField.InnerText);
					} 
					if (j == m_UniqueKeyColumn) {
						row[0] = row[0] + "þukcÿ" + ExtractInnerText(theField.InnerText);
					}
					if (j == m_DocIdColumn) {
						row[0] = row[0] + "þdocÿ" + ExtractInnerText(theField.InnerText);
					} 
					
					if (j == m_CVImgFilesColumn) {
						row[0] = row[0] + "þcviÿ" + ExtractInnerText(theField.InnerText);
					}
					if (j == m_CVDefDirColumn) {
						row[0] = row[0] + "þcvdÿ" + ExtractInnerText(theField.InnerText);
					}
					if (j == m_MediaColumn) {
						row[0] = row[0] + "þmediaÿ" + ExtractInnerText(theField.InnerText);
					}
					
					if (j == m_AttachColumn) {
						// Attachment ids are read from the inner XML, split into entries by
						// FieldTypeFormat, cleaned one by one and joined with " / ", for example
						// A1 / A2. An empty field still adds an attachId tag, with an empty value.
						string attachIds = string.Empty;
						string idStr = theField.InnerXml;
						string innerText = ExtractInnerText(idStr);
						if (innerText.Length != 0 ) {
                            string[] attachIdAry = FieldTypeFormat.MultiEntryToStringArray(innerText);
							for (int k = 0, cK = attachIdAry.Length; k < cK; ++k) {
								attachIdAry[k] = ExtractInnerText(attachIdAry[k]);
							}
							attachIds = string.Join(" / ", attachIdAry);
						}
						row[0] = row[0] + "þattachIdÿ" + attachIds;
					}
					if (j == m_ParentColumn) {
						row[0] = row[0] + "þparentIdÿ" + ExtractInnerText(theField.InnerText);
					}
					if (j == m_EffectColumn) {
						row[0] = row[0] + "þeffectÿ" + ExtractInnerText(theField.InnerText);
						// The effect column's source index is sent along with its value.
						row[0] = row[0] + "þeffectColumnÿ" + j.ToString();
					}
				}
				// The row flags are always appended as True or False; a flag missing from the
				// result set counts as False.
				row[0] = row[0] + "þhasOcrÿ" + bHasOcr.ToString();
				row[0] = row[0] + "þhasImageÿ" + bhasImage.ToString();
				row[0] = row[0] + "þhasEdocsÿ" + bhasEdocs.ToString();
				row[0] = row[0] + "þhotFactedRowByCurrentUserÿ" + bHotFactedRowByCurrentUser.ToString();
				row[0] = row[0] + "þhotFactedRowByOthersÿ" + bHotFactedRowByOthers.ToString();
				dt.Rows.Add(row);
			}
			int iFirstRow = 0;
			int iLastRow = 0;
			
			// A failed parse leaves both ends at zero, and with no rows both stay zero.
			if (firstPos.Length > 0 && currPos.Length > 0) {
				try {
					iFirstRow = int.Parse(firstPos, theCultureInfo);
					iLastRow  = int.Parse(currPos, theCultureInfo);
				}
				catch (Exception) {
					iFirstRow = 0;
					iLastRow = 0;
				}
			}
			int iTotalRows = dataSource.Count();
			string gridTitle;

			this.totalRows.Text = iTotalRows.ToString();
			// For a source titled Docs showing rows 26 to 50 of 1234, the title reads Docs - 26 to
			// 50 of 1,234 Records, or of ~1,234 when the count is approximate. A total of zero or
			// less gives # instead. The #,# format prints zero as empty text, so an empty page
			// reads Docs -  to  of # Records.
			gridTitle = dataSource.GetTitleName() + " - " + iFirstRow.ToString("#,#", theCultureInfo)
							+ " to " + iLastRow.ToString("#,#", theCultureInfo) + " of ";
			this.currentFirstRow.Text = iFirstRow.ToString();
			this.currentLastRow.Text = iLastRow.ToString();
			if (iTotalRows > 0)
			{
				if (dataSource.IsCountApproximate() == true)
				{
					gridTitle += "~";
				}	
				gridTitle = gridTitle + iTotalRows.ToString("#,#", theCultureInfo);	
			}
			else
			{
				gridTitle = gridTitle + "#";
			}

			gridTitle += " Records";
			// Review-set sources also report their filter name and add their own text to the
			// title.
			if (dataSource is CoreReviewSet)
			{
				CoreReviewSet theCoreSet = dataSource as CoreReviewSet;
				string reviewSetFilterName = theCoreSet.GetReviewSetFilter();
				ReviewsetFilter.Text = reviewSetFilterName;
				gridTitle += theCoreSet.GetTitleBarAddition();
			}
			GridTitle.Text = gridTitle;
			
			// if image is hiding, decrease the column by 1.
			if (m_ImagingColumn != -1 && m_ShowImagingColumn == false)
				cColumns = cColumns - 1;

			// The other special columns are subtracted in the same way, so numColumn counts only
			// the visible data columns and leaves out the position column.
			if (m_UniqueKeyColumn != -1 && m_ShowUniqueKeyColumn == false)
				cColumns = cColumns - 1;

			if (m_DocIdColumn != -1 && m_ShowDocIdColumn == false)
				cColumns = cColumns - 1;

			if (m_CVImgFilesColumn != -1 && m_ShowCVImgFilesColumn == false)
				cColumns = cColumns - 1;

			if (m_CVDefDirColumn != -1 && m_ShowCVDefDirColumn == false)
				cColumns = cColumns - 1;

			if (m_MediaColumn != -1 && m_ShowMediaColumn == false)
				cColumns = cColumns - 1;

			if (m_AttachColumn != -1 && m_ShowAttachColumn == false)
				cColumns = cColumns - 1;

			if (m_ParentColumn != -1 && m_ShowParentColumn == false)
				cColumns = cColumns - 1;

			if (m_EffectColumn != -1 && m_ShowEffectColumn == false)
				cColumns = cColumns - 1;

			numColumn.Text = cColumns.ToString(theCultureInfo);

            DataView dv;
            dv = dt.DefaultView;
            // The DataGrid builds its columns from this view, and DataBind raises ItemDataBound
            // for the header and then for each row.
            coreDataGrid.DataSource= dv;

            coreDataGrid.DataBind();
		}
 
		/// <summary>
		/// Removes one leading font element, keeping its content and whatever follows its closing
		/// tag; any other text is returned unchanged. For &lt;font
		/// color=red&gt;abc&lt;/font&gt;def, the content runs from index 16 to the &lt; at index
		/// 19, giving abc, and the text after the &gt; at index 25 adds def, giving abcdef. The
		/// opening-tag test ignores case.
		/// </summary>
		private string ExtractInnerText(string htmlText) {
			string tmpStr = string.Empty;

			CultureInfo theCultureInfo = CultureFormatProvider.Instance().Culture;
			if (htmlText.ToLower(theCultureInfo).StartsWith("<font")) {
				
				int iContentStart = htmlText.IndexOf(">", "<font".Length) + 1;
				int iContentEnd = htmlText.IndexOf("<", "<font".Length);
				tmpStr = htmlText.Substring(iContentStart, iContentEnd - iContentStart); // gets the left side
				
				int iNewStart = htmlText.IndexOf(">", iContentEnd + "</font".Length) + 1;
				if (iNewStart < htmlText.Length) {
					tmpStr += htmlText.Substring(iNewStart, htmlText.Length - iNewStart); // gets the right side
				}
			} else {
				tmpStr = htmlText;
			}
			return tmpStr;
		}
		

		/// <summary>
		/// Header items go to DataGridBindHeader and data rows to DataGridBindItem; footer,
		/// separator and other item types are left alone. An error in one item is reported through
		/// Error.Send.
		/// </summary>
		private void coreDataGrid_ItemDataBound(object sender, DataGridItemEventArgs e) {
			try {
				DataGridItem gridItem = e.Item;

				if (gridItem.ItemType == ListItemType.Header) {
					TableCellCollection tableCells = gridItem.Cells;

					DataGridBindHeader(tableCells);
				} else if (gridItem.ItemType == ListItemType.Item || gridItem.ItemType == ListItemType.AlternatingItem) {
					DataGridBindItem(gridItem);
				}
			} catch (System.Threading.ThreadAbortException) {
			} catch (Exception excp) {
				Error error = new Error(excp);
				error.Send(Response, (SessionInfo)Session);
			}
		}

		/// <summary>
		/// Turns the packed first cell into the visible position and a set of cell attributes, then
		/// builds the row's links, icons and menu handlers. It depends on m_StartPosition holding
		/// this row's position, which DisplayGrid set for the first row and this method advances by
		/// one on each call. It also depends on m_HeadingCollection having been filled when the
		/// header was bound.
		/// </summary>
		private void DataGridBindItem(DataGridItem gridItem) {
			CultureInfo theCultureInfo = CultureFormatProvider.Instance().Culture;

			Permissions perms = null;

			TableCellCollection	tableCells		   = gridItem.Cells;
			TableCell cell0						   = tableCells[0];
			AttributeCollection	LocalAttributes = cell0.Attributes;
			string dataUkc						   = string.Empty;
			string dataImg						   = string.Empty;
			string dataDoc						   = string.Empty;
			string dataEffect					   = string.Empty;

			string cell0Text = cell0.Text;
			// Example: 26þimgÿa.tifþhasOcrÿTrue gives the cell text 26, imgVal=a.tif with id
			// holdImg26, and hasOcr=True. Unrecognised tags are ignored.
			string[] data = cell0Text.Split('þ');
			cell0.Text = data[0];

			for (int i = 1, cDataLength = data.Length; i < cDataLength; i++) {
				string[] element = data[i].Split('ÿ');
				switch (element[0]) {
					case "img":
						dataImg = element[1];
						LocalAttributes.Add("imgVal", dataImg);
						// The image holder id is built from the position text, for example
						// holdImg26.
						LocalAttributes.Add("id", "holdImg" + data[0]);
						break;
					case "ukc":
						dataUkc = element[1];
						break;
					case "doc":
						dataDoc = element[1];
						LocalAttributes.Add("docId", dataDoc);
						break;
					case "cvi":
						LocalAttributes.Add("cvImg", element[1]);
						break;
					case "cvd":
						LocalAttributes.Add("cvDef", element[1]);
						break;
					case "hasOcr":
						LocalAttributes.Add("hasOcr", element[1]);
						break;
					case "hasImage":
						LocalAttributes.Add("hasImage", element[1]);
						break;
					case "hasEdocs":
						LocalAttributes.Add("hasEdocs", element[1]);
						break;
					case "hotFactedRowByCurrentUser":
						LocalAttributes.Add("hotFactedRowByCurrentUser", element[1]);
						break;
					case "hotFactedRowByOthers":
						LocalAttributes.Add("hotFactedRowByOthers", element[1]);
						break;
					case "media":
						LocalAttributes.Add("media", element[1]);
						break;
					case "attachId":
						LocalAttributes.Add("attachIds", element[1]);
						break;
					case "parentId":
						LocalAttributes.Add("parentId", element[1]);
						break;
					case "effect":
						dataEffect = element[1];
						LocalAttributes.Add("effect", element[1]);
						break;
					case "effectColumn":
						LocalAttributes.Add("effectColumn", element[1]);
						break;
				}
			}

			AttributeCollection rowAttributes = gridItem.Attributes;
			// Gives the client a row id and a marked flag; the id uses this row's position, for
			// example row26.
			rowAttributes.Add("id", "row" + m_StartPosition.ToString(theCultureInfo));
			rowAttributes.Add("marked", "0");
			rowAttributes.CssStyle.Add("display", "inline;");
			CaseInformation theWebCase = this.Session["caseinfo"] as CaseInformation;
			if (perms == null)
			{
				perms = theWebCase.Permissions();
			}
			bool bViewEventLinks = perms.HasRight(SLTMain.RemotePermissionEnum.rpViewEventLinks);
			// Only events sources get effect coloring and link building, and only for them is
			// hasLinks set to 1 or 0.
			if (m_IsEventsCompanion){
				// Coloring needs an effect column and a non-empty effect value for this row.
				bool disableCellColoring = (m_EffectColumn == -1) || (dataEffect.Length == 0);
				if (!disableCellColoring) {
					string effectColValue = GetEffectColor(dataEffect);
					rowAttributes.CssStyle.Add("background-color", effectColValue);
				}
				bool bSetLink = false;
				// Doc-id links need the image-view, leap-line and event-link rights. Each
				// <br>-separated id in the cell, after its font element is removed, becomes a link
				// that opens that record of the core database in a one-record source. The cell
				// text is &nbsp; when the field was empty, and the cell is then left alone.
				if (m_DocIdsColumn != -1) {
					bool bShowLeapLine = perms.HasRight(SLTMain.RemotePermissionEnum.rpViewImage) 
						&& perms.HasRight(SLTMain.RemotePermissionEnum.rpSetLeapline);
					if (bShowLeapLine)
					{
						if (bViewEventLinks) {
							TableCell docIdCol = tableCells[m_DocIdsColumn + 1];

							string newInnerHtml = docIdCol.Text;
							if (newInnerHtml != "&nbsp;"){//no links to set
								bSetLink = true;
								StringBuilder sb = new StringBuilder();
								string leaplineparam = "[ReplaceMe]";
								string onclickStr = "javascript:showThisRow('" + Constants.CoreSearchTargetIdentification + "','" + leaplineparam +
									"','" + "forceCoreOneRowRecSet" + "', 'window');";
								string link = "<a href=\"" + onclickStr + "\" style=\"font-weight:normal;\">" + leaplineparam + "</a>";
								string[] splittedParts = System.Text.RegularExpressions.Regex.Split(newInnerHtml, "<br>");
								foreach (string idPart in splittedParts) {
									if (sb.Length > 0) {
										sb.Append("<br>");
									}
									string id = this.ExtractInnerText(idPart);
									newInnerHtml = link.Replace(leaplineparam, id);
									sb.Append(newInnerHtml);
								}
								docIdCol.Text = sb.ToString();
							}
						}
					}
				}
				bool bSetSrcLink = false;
				if (m_DepoIdsColumn != -1)
				{
					CaseInformation theCase = Session["caseinfo"] as CaseInformation;
					TranscriptCollection trCol = theCase.TranscriptCollection();
					trCol.NumberOfTranscripts(theCase);
					bool bViewTranscripts = perms.HasRight(SLTMain.RemotePermissionEnum.PermTranscriptView);

					// Depo ids open the linked transcripts in the text viewer.
					if(bViewTranscripts && bViewEventLinks){
						TableCell depoCol = tableCells[m_DepoIdsColumn + 1];

						string newInnerHtml = depoCol.Text;
						if (newInnerHtml != "&nbsp;"){//no links to set

							bSetSrcLink = true;
							string tranLinkStrToReplace = "[replaceUIText]";
							string tranIdStrToReplace = "[replaceName]";
							string tranPageStrToReplace = "[replacePage]";
							string tranLineStrToReplace = "[replaceLine]";
							string tranTitleStrToRetplace = "[replaceTitle]";
							StringBuilder sb = new StringBuilder();
							string onclickStr = "javascript:showThisTran('" + tranIdStrToReplace + "'," + tranPageStrToReplace + 
								"," + tranLineStrToReplace + ");";
							string link = "<a href=\"" + onclickStr + "\" style=\"font-weight:normal;\">" + tranLinkStrToReplace + "</a>";
							string[] splittedParts = System.Text.RegularExpressions.Regex.Split(newInnerHtml, "<br>");
							foreach (string tranPart in splittedParts) {
								if (sb.Length > 0) {
									sb.Append("<br>");
								}
								string tranData = this.ExtractInnerText(tranPart);
								int lastSpaceLocation = tranData.LastIndexOf(" ");
								if (lastSpaceLocation != -1)
								{
									string tranTitle = tranData.Substring(0, lastSpaceLocation);
									string pageLineStr = tranData.Substring(lastSpaceLocation + 1, tranData.Length - lastSpaceLocation - 1);
									string[] splitPageLine = System.Text.RegularExpressions.Regex.Split(pageLineStr, ":");
									try{
										int tmpPgNo = int.Parse(splitPageLine[0]);
										int tmpLine = int.Parse(splitPageLine[1]);
										string id = trCol.GetTranscriptIDFromName(tranTitle);
										trCol.get_NamedItem(id);
										{
											newInnerHtml = link.Replace(tranLinkStrToReplace, tranPart);
											newInnerHtml = newInnerHtml.Replace(tranIdStrToReplace, id);
											newInnerHtml = newInnerHtml.Replace(tranPageStrToReplace, tmpPgNo.ToString(theCultureInfo));
											newInnerHtml = newInnerHtml.Replace(tranLineStrToReplace, tmpLine.ToString(theCultureInfo));

											newInnerHtml = newInnerHtml.Replace(tranTitleStrToRetplace, tranTitle);
										}
									}
									catch (Exception) {
										newInnerHtml = tranData;
									}
								}
								else {
									newInnerHtml = tranData;
								}
								sb.Append(newInnerHtml);
							}
							depoCol.Text = sb.ToString();
						}
					}
				}

				// The row reports whether either doc-id or depo-id links were built.
				if (bSetLink || bSetSrcLink ) {
					LocalAttributes.Add("hasLinks", "1");
				} else {
					LocalAttributes.Add("hasLinks", "0");
				}
			}
			m_IconExist = false;
			string hasImage = string.Empty;
			string hasOcr = string.Empty;
			// The image cell's click handler passes the target id read from the page and this
			// row's position text.
			string onClickStr = "showGridImage(1, document.getElementById('DBCollectionId').value,'" + cell0.Text + "');";
			string onclickOcrStr = string.Empty;
			TableCell docCell = null;
			TableCell iconCell = null;
			// The image cell becomes clickable only when the imaging column is shown, the row has
			// a value in it, the row's hasImage flag is True and the user may view images. The
			// cell's own text, followed by <br>, then starts the combined HTML.
			bool showImgColumn = (m_ImagingColumn != -1 && dataImg.Length != 0);
			if (showImgColumn && m_ShowImagingColumn) {
				hasImage = LocalAttributes["hasImage"];
				if ((hasImage != null) && hasImage.ToUpper(theCultureInfo).Equals("TRUE") && CanViewImage.Text.Equals("1")) {
					iconCell = tableCells[m_ImagingColumn + 1];
					AttributeCollection cellAttrColl = iconCell.Attributes;
					cellAttrColl.Add("onmouseover", "this.style.backgroundColor='#ddeeff';");
					cellAttrColl.Add("onmouseout", "this.style.backgroundColor='';");
					cellAttrColl.Add("onclick", onClickStr);
					iconCell.Style.Add("cursor", "hand");

					onclickOcrStr = iconCell.Text + "<br>";
					m_IconExist = true;
				}
			}
			bool hasDoc = (m_DocIdColumn != -1 && dataDoc.Length != 0);
			string expandCollectImage = string.Empty;
			// Document icons go in the doc id cell, and only for typed record-set sources with a
			// shown doc id column that has a value; that cell's text then starts the combined HTML
			// instead. OCR adds a Show OCR icon. eDocs add one icon chosen by the media value
			// edoc, email or attachment, matched without regard to case. Any other media value
			// throws, and ItemDataBound reports the error.
			if (hasDoc && m_ShowDocIdColumn && m_isTypedRSDS) {
				docCell = tableCells[m_DocIdColumn + 1];
				onclickOcrStr = docCell.Text + "<br>";
				hasOcr = LocalAttributes["hasOcr"];
				if ((hasOcr != null) && hasOcr.ToUpper(theCultureInfo).Equals("TRUE") && CanViewOcr.Text.Equals("1")) {
					expandCollectImage += "<img src=\"images/bul_ft.gif\" title=\"Show OCR\" style=\"cursor:hand;\" onclick=\"javascript:showOcr('" + m_StartPosition.ToString(theCultureInfo) + "','" + this.dsType.Text + "');\"" + ">";
				}
				hasOcr = LocalAttributes["hasEdocs"];
				if ((hasOcr != null) && hasOcr.ToUpper(theCultureInfo).Equals("TRUE") && CanViewEDocs.Text.Equals("1")) {
					string media = LocalAttributes["media"];
						
					string mediaTitle = string.Empty;
					
					if (media != null && media.ToUpper(theCultureInfo).Length != 0 && CanViewEDocs.Text.Equals("1")) {
						switch (media.ToLower(theCultureInfo)) {
							case "edoc":
								expandCollectImage += "<img src=\"images/ico_EDocs.gif\" title=\"Show Electronic Document\"";
								mediaTitle = "eDoc";
								break;
							case "email":
								expandCollectImage += "<img src=\"images/ico_Email.gif\" title=\"Show eMail\"";
								mediaTitle = "eMail";
								break;
							case "attachment":
								expandCollectImage += "<img src=\"images/ico_EmailAtt.gif\" title=\"Show Attachment\"";
								mediaTitle = "Attachment";
								break;
							default:
								throw new Exception("Invalid Media Name.");
						}
						expandCollectImage += " style=\"cursor:hand;\" onclick=\"javascript:viewEdoc('" + dataUkc
							+ "', 'text', '"+ mediaTitle +"','"+ this.dsType.Text + "','" + m_StartPosition.ToString(theCultureInfo) + "', 'Grid');\">";
					}
				}
			}

			// When there are both an image and document icons, the click moves from the whole
			// image cell to a Show Image icon placed before the others, and the cell gets an
			// onmouseup that focuses the row. With only the image, the icon has no handler of its
			// own and the cell's click still opens the image.
			if (m_IconExist && (iconCell != null)) {
				if (expandCollectImage != "")
				{
					iconCell.Attributes.Remove("onclick");
					iconCell.Style.Remove("cursor");

					expandCollectImage = onclickOcrStr + "<img src=\"images/srch_res_img.gif\" title=\"Show Image\" style=\"cursor:hand;\" onclick=\"" + onClickStr + "\">" + expandCollectImage;
					iconCell.Attributes.Add("onmouseup","giveFocusThisRow(" + m_StartPosition + ");");
				}
				else
				{
					expandCollectImage = onclickOcrStr + "<img src=\"images/srch_res_img.gif\" title=\"Show Image\" style=\"cursor:hand;\">";
				}

			} else {
				expandCollectImage = onclickOcrStr + expandCollectImage;
			}

			// The doc id cell takes the combined HTML when it exists, otherwise the image cell
			// does; a row with neither keeps its cell texts.
			if (docCell != null) {
				docCell.Text = expandCollectImage;			
			} else if (iconCell != null) {
				iconCell.Text = expandCollectImage;			
			}
						
			// Rows hot-facted by the current user get a distinct class on the position cell.
			string isHotFactededRow   = LocalAttributes["hotFactedRowByCurrentUser"];
			if ((isHotFactededRow != null) && isHotFactededRow.ToUpper(theCultureInfo).Equals("TRUE"))
			{
				cell0.CssClass = "hotFactRow";
			}
			else
			{
				cell0.CssClass = "rowId";
			}

			string imageSupported = (showImgColumn ? "1" : "0");
			// The menu call carries the position text, whether the row has an image value, the
			// unique key and the row counter, all read before the counter advances.
			string gridMenuOnclick = "displayGridMenu(\"" + cell0.Text + "\",\"" + imageSupported + "\",\"" + dataUkc + "\",\"" + m_StartPosition.ToString(theCultureInfo) + "\");return menuClick(event, 'contextMenu');";
			// The counter moves to the next row here. The cell ids below use the new value, while
			// the menu and focus calls subtract one: for the row at 26, the first cell id is
			// row27cell1 and its menu gets 26.
			m_StartPosition++;
			LocalAttributes.Add("onclick", gridMenuOnclick);
			LocalAttributes.Add("oncontextmenu", gridMenuOnclick);

			// Right clicking on a cell shows the menu for that cell and its local options.
			for (int itemCount = gridItem.Cells.Count, i = 1; i < itemCount; ++i)
			{
				string cellId = "row" + m_StartPosition.ToString(theCultureInfo) + "cell" + i;
				gridItem.Cells[i].Attributes.Add("id", cellId);
				// m_HeadingCollection[i - 1] is the header text of cell i, collected when the
				// header was bound.
				gridItem.Cells[i].Attributes.Add("oncontextmenu","GridSearchMenu(" + (m_StartPosition-1) + ", "+ i +", \"" +m_HeadingCollection[i-1] +"\");return menuClick(event, 'contextMenu');");
				// Cells whose HTML contains the Show Image icon get no row-focus handler here; all
				// other cells focus the row on mouseup.
				int idx =gridItem.Cells[i].Text.IndexOf("srch_res_img");
				if (idx < 0)
				{
					gridItem.Cells[i].Attributes.Add("onmouseup","giveFocusThisRow(" + (m_StartPosition-1) + ")");
				}
			}
	}//DataGridBindItem

		/// <summary>
		/// Maps an effect score to a background color in five bands: above 1.5 gives #80FF80, above
		/// 0.5 light green, above -0.5 white, above -1.5 pink, and anything lower light red. For
		/// example, 2 gives #80FF80, 1.5 gives light green because the tests are strict, 0 gives
		/// white and -3 gives light red. Text that is not a number in the current culture gives an
		/// empty string.
		/// </summary>
		private string GetEffectColor(string effectColValue) {
			string effectCol = string.Empty;
			CultureInfo theCultureInfo = CultureFormatProvider.Instance().Culture;
			try {
				double effectValue = double.Parse(effectColValue, theCultureInfo);
				if (effectValue > 1.5) {
					effectCol = "#80FF80"; 
				} else if (effectValue > 0.5) {
					effectCol = "#C0FFC0";//light green
				} else if (effectValue > -0.5) {
					effectCol = "#FFFFFF";//white
				} else if (effectValue > -1.5) {
					effectCol = "#FFC0C0";//pink
				} else {
					effectCol = "#FF8080";//light red	
				}
			} catch (FormatException) {

			}
			return effectCol;
		}

		/// <summary>
		/// Rebuilds each header cell after the position column as HTML with resize arrows, a
		/// caption that opens the column menu when sorting or tally reports apply, and an optional
		/// multi-entry add button. It records each heading for the item binding. It also fills
		/// hidden inputs with per-column lists, each entry ending in /: protected column indexes,
		/// editable heading:type pairs, date column indexes, lower-cased mandatory headings, and
		/// index:heading entries for multi-entry and single-entry columns. For example, 2/5/ marks
		/// cells 2 and 5 as protected.
		/// </summary>
		private void DataGridBindHeader(TableCellCollection cellCollection) {

			CultureInfo theCultureInfo = CultureFormatProvider.Instance().Culture;

			string columnIdxStr = string.Empty;
			string styleStr = string.Empty;
			string val = string.Empty;
			string tmpGuidStr = "RowGUID";
			int cColumns = cellCollection.Count;
			string protectedFields = "";
			string multiEntryFields = "";
			string singleEntryFields = "";
			string editDataTypes = "";
			string editDateColumns = "";
			string mandatoryFields = "";

			for (int i = 1; i < cColumns; ++i) {
				TableCell headerCell	= cellCollection[i];
				string heading			= headerCell.Text;
				// store the column data type in the html
				headerCell.Attributes.Add("behaviorType", m_ColTypeCollection[i - 1]);
				headerCell.Attributes.Add("columnName", heading);

				// Added for quick find in picklist
				// match header text with CSEField::columnLowerName()
				string tempHead = heading.ToLower(theCultureInfo);
				m_HeadingCollection.Add(heading);
				columnIdxStr	= i.ToString(theCultureInfo);
				styleStr		= string.Empty;
				val				= string.Empty;
				
				// System columns are left out of tally reports and are added to the protected
				// list.
				bool hideColumn = m_SystemCollection.Contains(tempHead);
				bool isUniqueField = m_UniqueCollection.Contains(tempHead);
				bool isMandatoryField = m_MandatoryCollection.Contains(tempHead);
				//added below line to set unique attribute
				headerCell.Attributes.Add("required", isUniqueField.ToString());
				headerCell.Attributes.Add("isMandatory", isMandatoryField.ToString());
				bool isIndexed = m_IndexedColumns.Contains(tempHead);
				bool readOnly = m_ReadOnlyCollection.Contains(tempHead);
				bool isDate = m_ColTypeCollection[i - 1].Equals("SEFT_Date");
				bool isMultiEntry = m_ColTypeCollection[i - 1].Equals("SEFT_MultiEntry");

				// Sorting is offered for indexed columns, and for every column while a search is
				// active, except the RowGUID column.
				bool bAllowSorting = isIndexed || m_QueryString.Length != 0;
				if (heading == tmpGuidStr)
				{
					bAllowSorting = false;
				}

				// Tally reports need the tally right and a non-system column that is either a
				// date, or not unique and indexed or multi-entry; && binds tighter than || here.
				bool isReportEnabled = CanTally.Text.Equals("1") && !hideColumn && (isDate || !isUniqueField && (isIndexed || isMultiEntry)); 

				// Saved widths are matched by lower-cased name against the lower-cased heading.
				// When several match, the last one wins, and its value is used as stored, for
				// example width:120px;.
				if (m_ColumnWidths != null) {
					int cWidths = m_ColumnWidths.Count;
					for (int j=0; j < cWidths; j++) {
						val = m_ColumnWidths.GetKey(j).ToLower(theCultureInfo);
						if (val.CompareTo(tempHead) == 0) {
							styleStr = "width:" + m_ColumnWidths[j] + ";";
						}
					}
				}
				string displayCaption = string.Empty;
				string strOnClick = string.Empty;
				if (bAllowSorting || isReportEnabled) {
					// The column name is URL-encoded for the menu call, and the last two arguments
					// pass 1 or 0 for sorting and for reports. Only sortable headers get the TD
					// id, for example TD3.
					strOnClick = "displayColumnMenu('" + HttpUtility.UrlEncode(tempHead) + "', 'DIV" +
						columnIdxStr + "', '" + m_ColTypeCollection[i - 1] + "', '" +
						(bAllowSorting ? "1" : "0") + "', '" +
						(isReportEnabled ? "1" : "0") + "');return menuClick(event, 'contextMenu');";
					displayCaption = "<a style=\"cursor:hand;color:#0000ff;font-weight:bold;\" onclick=\"" + strOnClick +
						"\" oncontextmenu=\"" + strOnClick + "\">" + heading + "</a>";

					if (bAllowSorting) {
						headerCell.Attributes.Add("id", "TD" + columnIdxStr);
					}
				} else {
					displayCaption = "<a style=\"color:#000000;font-weight:bold;\">" + heading + "</a>";
				}
				styleStr += "display:inline;font:bold 12px verdana;text-align:center;";
				string newDataGridHeader = string.Empty;
				// The pre element's DIV id and both resize arrows use the cell index; for cell 3
				// the arrows call resizeColumn('3',-20) and resizeColumn('3',20).
				newDataGridHeader = "<pre id=\"DIV" + columnIdxStr + "\"" + " colName=\"" +  heading + "\""+ " style=\"" +  styleStr + "\">" +
					"<table style=\"width:100%;\" cellpadding=\"0\"><tr><td>" + 
					"<img src=\"images/but_arrLeft.gif\" style=\"cursor:pointer;display:inline;\" onclick=\"javascript:resizeColumn('"+columnIdxStr+"',-20);\">" +
					"</td><td style=\"width:100%;text-align:center;\">" + displayCaption;
				// The add button needs all of these: the batch right, a multi-entry column that is
				// not read-only, a typed record-set source, and an edit right for the target
				// (database editing for the core target, collection editing otherwise). The
				// multi-entry list is filled whenever the first two hold, even if the button is
				// not shown.
				if (m_CanBatchMultiEntry)
				{
					string imgAddMultiEntry = string.Empty;
					if (isMultiEntry && !readOnly){
						multiEntryFields += i + ":" + heading + "/";
						string tmpStr = "<img src=\"images/ic_lookup_add.gif\" style=\"cursor:pointer;padding-left:2px;padding-right:2px;display:inline;\" title=\"Add MultiEntry Items\" " + 
							"onclick=\"javascript:showMultiDialog(" + i + ", '" + m_HeadingCollection[i-1] + "','grid');return menuClick(event, 'contextMenu');\">";
						imgAddMultiEntry = tmpStr;
						
						if (m_isTypedRSDS)
						{
							if (this.DBCollectionId.Text.Equals("core") && CanEditDatabase.Text.Equals("1"))
								newDataGridHeader = newDataGridHeader + imgAddMultiEntry;
							else if (!this.DBCollectionId.Text.Equals("core") && canEditDocCollection.Text.Equals("1"))
								newDataGridHeader = newDataGridHeader + imgAddMultiEntry;
						}

					}
				}
				newDataGridHeader = newDataGridHeader + "</td><td>" + "<img src=\"images/but_arrRight.gif\" style=\"cursor:pointer;display:inline;\" onclick=\"javascript:resizeColumn('"+columnIdxStr+"',20);\">" + "</td></tr></table></pre>";
				headerCell.Text = newDataGridHeader;
				headerCell.Attributes.Add("align", "center");
				// Read-only, unique and system columns go into the protected list by index. All
				// other columns go into the editable type list as heading:type, for example
				// Date:SEFT_Date/.
				if (( readOnly || isUniqueField || hideColumn))
				{
					protectedFields += i + "/";
				} else {
					editDataTypes += heading + ":" + m_ColTypeCollection[i - 1] + "/";
				}
				
				if (isDate) {
					editDateColumns += i + "/";
				}

				if (isMandatoryField) {
					mandatoryFields += tempHead + "/";
				}
				// Every column that is not multi-entry is listed as single-entry by index and
				// heading, for example 3:Title/.
				if(!isMultiEntry)
				{
                    singleEntryFields += i + ":" + heading + "/";
				}
			}//for (int iCell = 1; iCell < cColumns; ++iCell)
			gridProtectedFields.Value = protectedFields;
			isMandatory.Value = mandatoryFields;
			gridMultiEntryFields.Value = multiEntryFields;
			gridSingleEntryFields.Value = singleEntryFields;
			gridEditColumnDataType.Value = editDataTypes;
			gridEditDateColumn.Value = editDateColumns;
		}

		/// <summary>
		/// This is a method overide to add special Toolbar options for the Grids.
		/// </summary>
		/// <param name="targetType">The grid toolbar type.</param>
		/// <returns>An xml document.</returns>
		public override XmlDocument GetToolbar(string targetType) {
			// Extends the base toolbar. For the grid type it adds a Query element with Fuzzy=0 and
			// setupSearch=1, and then adds the grid and retrieve-all elements for any requested
			// type.
			XmlDocument xmlDocGrid = base.GetToolbar(targetType);

			if (targetType.CompareTo(ToolbarGrid) == 0) {
				XmlElement xmlQuery = CreateToolbarElement(xmlDocGrid, "Query",ToolbarGrid);
				BusinessLogicBase.AddAttribute(xmlDocGrid, xmlQuery, "Fuzzy", "0");
				BusinessLogicBase.AddAttribute(xmlDocGrid, xmlQuery, "setupSearch", "1");
				xmlDocGrid.DocumentElement.AppendChild(xmlQuery);
			}

			AddToolbarElement(xmlDocGrid, ToolbarGrid, targetType);
			AddToolbarElement(xmlDocGrid, ToolbarRetrieveAll, targetType);
			return xmlDocGrid;
		}//GetToolbar

		/// <summary>
		/// This method takes the viewed fields of the IDataSource, or all of its
		///  fields when none are viewed, and passes them to its SetFields method.
		/// </summary>
		/// <param name="dataSource">The dataSource.</param>
		private void SetColumns(IDataSource core) {

			// An empty viewed-field selection is replaced by all of the source's fields before
			// being passed to SetFields.
			StringCollection fields = new StringCollection();
			fields = core.GetViewedFields();
			if(fields.Count == 0)
				fields = core.GetAllFields();

			core.SetFields(fields);
		}//SetColumns

		/// <summary>
		/// This method moves the datatable results to the correct position.
		/// </summary>
		/// <param name="dataSource">This is the current IDataSource.</param>
		/// <param name="direction">This specifies which direction/location should be move to i.e. next, prev, first, last.</param>
		private int Navigate(IDataSource core, string direction) {

			// Turns a direction into the first row of the page to show, moves the source there,
			// and returns the exact requested row for a numeric direction or the page start
			// otherwise. It pages from the first row currently shown, read back from
			// currentFirstRow, when that is before the source's position, and from the position
			// itself otherwise. With adjustField set to 1 it moves nothing and returns the current
			// position.
			int actualLocation		= -1;
			int currentPos			= 0;
			int totalRows			= 0;
			int currFirstRow		= 1;
			CultureInfo theCultureInfo = CultureFormatProvider.Instance().Culture;
			try {
				// A missing or non-numeric first-row value keeps the default of 1.
				currFirstRow		= int.Parse(this.currentFirstRow.Text);
			} catch(Exception) { /* don't really care */ }

			if (core == null) {
				throw new Exception("No Data Source Available.");
			}
			currentPos = core.Position();
			totalRows  = core.Count();

			int requestedPos = 0;
			if (this.adjustField.Text != "1") {
				// A negative position is an ADO position code. At end of file, next becomes last
				// and prev counts back from one past the last row, unless a shown first row before
				// that is used instead.
				if (currentPos < 0) {
					PositionEnum enumCur = (PositionEnum)currentPos;
					switch (enumCur) {
						case PositionEnum.adPosEOF:
							switch (direction) {
								case "next":
									direction = "last";
									break;
								case "prev":
									currentPos = totalRows + 1;
									break;
							}
							break;
					}
				} 
				// A count of -1 means unknown and still allows paging. A count of zero skips the
				// switch, leaving requestedPos at 0.
				if (totalRows > 0 || totalRows == -1) {
					switch (direction) {
						case "first":
							requestedPos = 1;
							break;
						case "prev":
							// With 25 rows per page, a first shown row of 26 and a position of 50,
							// prev asks for row 1; any request below 1 becomes 1.
							if (currFirstRow < currentPos) {
								requestedPos = currFirstRow - this.NumberOfRowsPerPage;
							} else {
								requestedPos = currentPos - this.NumberOfRowsPerPage;
							}

							if (requestedPos < 1) {
								requestedPos = 1;
							}
							break;
						case "next":
							// With the same figures, next asks for row 51; a request past the end
							// is corrected after the switch.
							if (currFirstRow < currentPos) {
								requestedPos = currFirstRow + this.NumberOfRowsPerPage;
							} else {
								requestedPos = currentPos + this.NumberOfRowsPerPage;
							}
							break;
						case "last":
							// An unknown count is resolved by moving to the last record and
							// counting again. With 60 rows and 25 per page, last asks for row 51.
							if (totalRows == -1) {
								core.MoveLast();
								totalRows = core.Count();
							}

							// check if there are rows.
							if (totalRows > 0) {
								//moving to the last Page with only rows.
								requestedPos = GetLastPageLocation(totalRows);
							} else {
								requestedPos = currentPos;
							}
							break;
						default:	
							try {
								actualLocation = int.Parse(direction, theCultureInfo);
								// Rounds a row number down to the start of its page, relying on
								// the C# remainder taking the sign of the dividend: 37 gives 37 +
								// (-36 % 25) = 37 - 11 = 26, 25 gives 1, and 26 stays 26. Text
								// that is not a number keeps the current position.
								requestedPos = actualLocation + (1 - actualLocation) % this.NumberOfRowsPerPage;
							} catch (Exception) {
								requestedPos = currentPos;
							}
							break;
					}// switch (direction)
				}// if (totalRows > 0 || totalRows == -1)
				// With a known count, a start past the end becomes the start of the last page; for
				// example, 101 with 60 rows becomes 51.
				if (totalRows != -1) {
					if (requestedPos > totalRows) {
						requestedPos = GetLastPageLocation(totalRows);
					}
				}

				this.currentRow.Text = requestedPos.ToString(theCultureInfo);
				this.rowsPerPage.Text = NumberOfRowsPerPage.ToString(theCultureInfo);

				// The page start is saved in session, and Page_Load reads it back before a later
				// first, prev, next or last step.
				this.Session.Add("CurrentRowLocation", this.currentRow.Text);

				core.Move(requestedPos);
			} else {
				requestedPos = currentPos;
			}

			if (actualLocation == -1) {
				actualLocation = requestedPos;
			}
			return actualLocation;
		}//Navigate

		/// <summary>
		/// Computes the first row of the last page. The formula reduces to (lastLocation / N) * N +
		/// 1, and steps back one page when that passes the end. With 25 per page, 60 gives 51; 50
		/// first gives 51, which is past 50, so the result is 26; 10 gives 1.
		/// </summary>
		private int GetLastPageLocation(int lastLocation) {
			int addingRows = lastLocation / this.NumberOfRowsPerPage;
			int pageLocation = lastLocation - (lastLocation - addingRows * this.NumberOfRowsPerPage - 1);
			int finalLocation;
			if (pageLocation > lastLocation) {
				finalLocation = lastLocation - this.NumberOfRowsPerPage + 1;
			}
			else {
				//moving to the last Page
				finalLocation = pageLocation;
			}
			return finalLocation;
		}
		#region Web Form Designer generated code
		/// <summary>
		/// Wires the ItemDataBound handler before the base OnInit runs; binding itself happens
		/// later, in Page_Load.
		/// </summary>
		override protected void OnInit(EventArgs e) {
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
		private void InitializeComponent() {
			this.coreDataGrid.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(coreDataGrid_ItemDataBound);
		}
		#endregion

		/// <summary>
		/// Copies the user's case-level viewer layout into text boxes for the client. The
		/// docked-view values are passed through helper methods together with the settings object,
		/// while the floating viewer sizes and positions are copied as stored.
		/// </summary>
		private void GetDockedOrFloatingView(ISettings theCaseSettings) 
		{
			String strDockedEDoc = theCaseSettings.get_SectionKey(Constants.DockedView, Constants.DockedEdocView);
			dockedEdoc.Text = IsDockedEdoc(theCaseSettings, strDockedEDoc);

			String strDockedImg = theCaseSettings.get_SectionKey(Constants.DockedView, Constants.DockedImgView);
			dockedImg.Text = IsDockedImage(theCaseSettings, strDockedImg);

			String strFocusDocked = theCaseSettings.get_SectionKey(Constants.DockedView, Constants.FocusView);
			focusDocked.Text = WhichFocusDocked(theCaseSettings, strFocusDocked);

			String strDockedWidth = theCaseSettings.get_SectionKey(Constants.DockedView, Constants.DockedWidth);
			dockedWidth.Text = GetDockedWidth(theCaseSettings, strDockedWidth);

			documentViewerWidth.Text = theCaseSettings.get_SectionKey(Constants.FloatingView, Constants.EdocWidth);
			documentViewerHeight.Text = theCaseSettings.get_SectionKey(Constants.FloatingView, Constants.EdocHeight);
			documentViewerX.Text = theCaseSettings.get_SectionKey(Constants.FloatingView, Constants.EdocX);
			documentViewerY.Text = theCaseSettings.get_SectionKey(Constants.FloatingView, Constants.EdocY);
			imageViewerWidth.Text = theCaseSettings.get_SectionKey(Constants.FloatingView, Constants.ImageWidth);
			imageViewerHeight.Text = theCaseSettings.get_SectionKey(Constants.FloatingView, Constants.ImageHeight);
			imageViewerX.Text = theCaseSettings.get_SectionKey(Constants.FloatingView, Constants.ImageX);
			imageViewerY.Text = theCaseSettings.get_SectionKey(Constants.FloatingView, Constants.ImageY);
		}
	}
}
