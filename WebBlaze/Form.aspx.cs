/*
 * Shows and edits one record of a data source as an XML form rendered through Form.xslt. Page_Load
 * restores the viewer layout from case settings and works out which record is wanted: an explicit
 * Position, the current position of the data source in the session map, or a step from currentPos.
 * It then obtains the data source and builds an EditForm. On first load it checks permissions and
 * sets capability flags. On a postback it validates and saves the þ-separated field names and
 * values, redirects to a fresh add form after an add, or re-renders the posted values with errors.
 * On success it loads the record XML for the chosen move and fills the title, row counters,
 * document id and UUID fields.
 */
using System;
using System.Xml;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Services.Protocols;
using Midania.BusinessLogic;
using static Midania.BusinessLogic.QueryParameters;
using SLTMain;
using VELRONOR;
using System.Globalization;
using Midania.Session;

namespace Midania.Web.UI
{
	/// <summary>
	/// Form management page.
	/// </summary>
	public class Form : PageBase
    {
        /// <summary>
        /// Receives the record XML built by EditForm; the transform is set near the end of
        /// Page_Load.
        /// </summary>
        protected System.Web.UI.WebControls.Xml formXML;
        /// <summary>
        /// fieldNames and fieldValues are parallel 'þ'-separated lists in which item i of one pairs
        /// with item i of the other, and AreFieldValuesValid rejects unequal counts.
        /// </summary>
        protected TextBox fieldNames;
        protected TextBox fieldValues;
        protected TextBox canAdd;
        protected TextBox UniqueKeyValue;
        protected TextBox formTitle;
        protected TextBox changedForm;
        /// <summary>
        /// After a successful pass this is reset to "0"; a posted value of "-1" makes Page_Load
        /// choose the move from the navigation flags.
        /// </summary>
        protected TextBox saveAction;
        protected Label ErrorLabel;
        protected TextBox lastRow;
        protected TextBox currentRow;
        protected Panel formViewDiv;
        protected TextBox CanEditDatabase;
        /// <summary>
        /// HotFact is the posted new state and HotfactState the previous one; both are parsed as
        /// booleans on postback, so each must hold "true" or "false".
        /// </summary>
        protected TextBox HotFact;
        protected TextBox HotfactState;
        protected TextBox DBCollectionId;
        protected TextBox isAddMode;
        protected TextBox CanHotfact;
        protected TextBox isSearching;
        protected TextBox dsType;
        /// <summary>
        /// Collects the names of invalid fields, each followed by 'þ'.
        /// </summary>
        protected TextBox errorFieldNames;
        protected TextBox CanViewOcr;
        protected TextBox CanViewEDocs;
        protected TextBox CanViewImage;
        protected TextBox isTypedRedcordSetDataSource;
        /// <summary>
        /// getPrevRecord and getNextRecord hold "1" when a key press asked for the neighbouring
        /// record, and they are cleared at the end of every request.
        /// </summary>
        protected TextBox getPrevRecord;
        protected TextBox getNextRecord;
        protected HtmlInputHidden queryString;
        /// <summary>
        /// Holds "true" when Save was clicked; it is reset to "false" once the data source has been
        /// moved.
        /// </summary>
        protected HtmlInputHidden saveClicked;
        protected HtmlInputHidden isPrevNextKeyPress;
        protected TextBox ReviewsetFilter;
        protected TextBox dockedEdoc;
        protected TextBox dockedImg;
        protected TextBox focusDocked;
        protected TextBox dockedWidth;
        protected TextBox documentViewerWidth;
        protected TextBox documentViewerHeight;
        protected TextBox documentViewerX;
        protected TextBox documentViewerY;
        protected TextBox imageViewerWidth;
        protected TextBox imageViewerHeight;
        protected TextBox imageViewerX;
        protected TextBox imageViewerY;
        protected TextBox FormDocId;
        protected TextBox formUUID;

        /// <summary>
        /// The form name resolved for this request; it is used in the title and written back to
        /// typed data sources.
        /// </summary>
        private string m_FormName = string.Empty;
        private bool m_isTypedRSDS;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Verify that a WebBlaze session exists
                VerifySessionState();
                
                // Get the parameters
                string anyText = Request.QueryString.Get("anyText"); // any text criteria
                string sortOrder = Request.QueryString.Get("sort"); // which sorting and direction ?
                string sortColumn = Request.QueryString.Get("sortColumn"); // which column to sort on ?
                string tableName = Request.QueryString.Get("tableName");
                string formName = Request.QueryString.Get("formName");
                // The empty default makes rAll false when retrieveAll is absent.
                string retrieveAll = GetQueryString("retrieveAll", string.Empty);
                string nextPrevious = Request.QueryString.Get("RecordRequest");
                string whichRecord = Request.QueryString.Get("Position");
                string paramDBCollectionId = Request.QueryString.Get("DBCollectionId");
                string theCurrentPosition = Request.QueryString.Get("currentPos");
                string stackedRequest = Request.QueryString.Get("stacked");
                // Passed by ref to GetDataSource, which may change it.
                string dsTpe = GetDataSourceType();
                
                // Determine if the retrieveAll flag has been set
                bool rAll = retrieveAll.Equals("1");

                // Determine if the "add new" record was selected
                bool isAddNewMode = ((nextPrevious != null) && (nextPrevious.Equals("add")));
                
                // Determine if the get next or get previous record action was made 
                // asynchronously. 
                // This happens when the user presses the PageUp, PageDown, Up arrow, or
                // Down arrow to move to the next or previous record. 
                // The first step is for the Form to process the text field/value changes, 
                // and get the current record. 
                bool doGetNextRecord = getNextRecord.Text.Equals("1");
                bool doGetPrevRecord = getPrevRecord.Text.Equals("1");

                // Get the Case Information
                CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
                string user = User.Identity.Name;
                ISettings theCaseSettings = caseInfo.SettingsCase(user);

                FieldValueFormatInfo fieldValueFormat = new FieldValueFormatInfo(caseInfo);

                // Runs on every request after post data is loaded, so the layout fields always
                // show the stored settings rather than the posted text.
                GetDockedOrFloatingView(theCaseSettings);

                // Without a stacked query value the stored StackedForm setting is used, defaulting
                // to "0"; a given value, such as stacked=1, is stored for later requests.
                if (stackedRequest == null)
                {
                    stackedRequest = theCaseSettings.get_Key("StackedForm");
                    if (stackedRequest.Length == 0)
                    {
                        stackedRequest = "0";
                    }
                }
                else
                {
                    theCaseSettings.set_Key("StackedForm", stackedRequest);
                }

                // Only "1" means stacked; on first load SetPermissions may still clear it.
                bool isStackedForm = ((stackedRequest.Equals("1")) ? true : false);

                if (sortOrder == null)
                {
                    // The missing sort, text and column values are normalised to empty so that
                    // GetDataSource and the IsNullOrEmpty checks below never see null.
                    sortOrder = string.Empty;
                }

                if (anyText == null)
                {
                    anyText = string.Empty;
                }

                if (sortColumn == null)
                {
                    sortColumn = string.Empty;
                }

                CultureInfo culture = CultureFormatProvider.Instance().Culture;
                string requestedPosition = null;
                // There are three routes: no Position and no RecordRequest uses the mapped data
                // source's current position; RecordRequest alone steps from currentPos; an
                // explicit Position is kept, but key navigation turns the request into "next" or
                // "prev".
                if (whichRecord == null)
                {
                    if (nextPrevious == null)
                    {
                        IDataSource ds = this.GetDataSourceFromMap(dsTpe);
                        // A form launched from the core grid falls back to a mapped review-set
                        // data source.
                        if (ds == null && dsTpe == "CoreGrid") // a DB grid launched form
                        {
                            ds = this.GetDataSourceFromMap("CoreSR"); // check for a review set data source
                        }

                        if (ds != null)
                        {
                            // When no data source is found, whichRecord stays null and pos later
                            // remains EditForm.InvalidPosition.
                            requestedPosition = ds.Position().ToString(culture);
                            whichRecord = requestedPosition;
                        }
                    }
                    else                    
                    {
                        // Only an empty currentPos is excluded here; for example, currentPos=4
                        // with "next" requests "5" and with "prev" requests "3". Other words such
                        // as "add" leave requestedPosition null.
                        if (theCurrentPosition != string.Empty)
                        {
                            if (nextPrevious == "next")
                            {
                                requestedPosition = Convert.ToString(Convert.ToInt32(theCurrentPosition) + 1);
                                whichRecord = requestedPosition;
                            }
                            else if (nextPrevious == "prev")
                            {
                                requestedPosition = Convert.ToString(Convert.ToInt32(theCurrentPosition) - 1);
                                whichRecord = requestedPosition;
                            }
                        }
                        else
                        {
                            // Without a current position, the RecordRequest word itself, for
                            // example "add", becomes the request.
                            requestedPosition = nextPrevious;
                        }
                    }
                }
                else
                {
                    if (doGetNextRecord)
                    {
                        requestedPosition = "next";
                        // Key navigation always asks for a single neighbouring record, never the
                        // full retrieval.
                        rAll = false;
                    }
                    else if (doGetPrevRecord)
                    {
                        requestedPosition = "prev";
                        rAll = false;
                    }
                }

                dsType.Text = dsTpe;
                DBCollectionId.Text = paramDBCollectionId; // This will either be "Core" or the colleciton ID
                ErrorLabel.Text = string.Empty;

                // Replaced only when whichRecord is non-null on the successful path.
                int pos = EditForm.InvalidPosition;
                DataSourceSortOrder sortDirection = 0;
                // Features objects determine what version of Midania is being used
                SLTMain.IFeatures iFeature = new SLTMain.FeaturesClass();

                // Determine the Begdoc Column to sort on in the case that the doc begins a record
                // this is only grabed on default sort in the grid
                if (!iFeature.IsFeatureInstalled(FeatureEnum.ReviewAdvanced))
                {
                    // if this is the first querying of the grid
                    if (string.IsNullOrEmpty(sortColumn))
                    {
                        // The default sort uses the beginning-document column only when the
                        // advanced review feature is absent, no sort column is given, the source
                        // is not DocCollGrid, no position is requested and retrieveAll is "1".
                        if (!dsTpe.Equals("DocCollGrid", StringComparison.OrdinalIgnoreCase))
                        {
                            if (string.IsNullOrEmpty(requestedPosition))
                            {
                                if (rAll)
                                {
                                    // "core" matches in any letter case and selects the core
                                    // database; any other id is looked up as a review set.
                                    if (paramDBCollectionId.Equals("core", StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Create the Core Database object to type the IDataSource to.
                                        CoreDatabase cd = new CoreDatabase(caseInfo);
                                        sortColumn = cd.GetBegDocColumn();
                                        cd = null;
                                    }
                                    else
                                    {
                                        IDataSource set = GetReviewSetInfo(caseInfo, paramDBCollectionId);
                                        sortColumn = set.GetBegDocColumn();
                                        set = null;
                                    }
                                }
                            }
                        }
                    }
                }

                // Both the collection id and the data-source type are passed by ref and may come
                // back changed.
                IDataSource ids = GetDataSource(
                    ref paramDBCollectionId, 
                    anyText, 
                    sortColumn, 
                    tableName, 
                    sortDirection, 
                    requestedPosition, 
                    ref dsTpe, 
                    rAll);

                // A null whichRecord also passes this test. On a Save click the data source is
                // moved to the requested record before saving; when the save came from a
                // navigation key, the data source's own position replaces the posted one.
                if (whichRecord != "")
                {
                    if (saveClicked.Value == "true")
                    {
                        saveClicked.Value = "false";
                        // the whichRecord variable is used to request a specific position in the recordset
                        // some instances where the whichRecord will be populated:
                        // when a user query, ie. Employes Containing "ali", the position is 5 only 
                        // the form opens and moves to position 5 in the data source.
                        // another
                        // when a user selects a search ResultsSet, selects to sort by Vendor, there is a current
                        // form with a position of 16 as it was inside of the active area.
                        // however - when it is saved in the Search ResultsSet, the position
                        // is set to -1 for whole of group setting and gets all records, or
                        // possibly the wrong position or just the first record
                        if (isPrevNextKeyPress.Value == "true")
                        {
                            whichRecord = ids.Position().ToString();
                        }

                        ids.Move(Convert.ToInt32(whichRecord));
                    }
                }

                // Fill in the form and table names, if not set (the case for stacked form
                // on a selected core grouping, this happens when the form is launched
                // from the start page (NOT YET AVAILABLE), doc map (NOT YET AVAILABLE), and custom grid)
                if (formName == null || formName.Length == 0 || tableName == null || tableName.Length == 0)
                {
                    // Check whether this is a Search ResultsSet and if so get the form by calling the
                    // CoreReviewSet GetFormName method passing in just this form's name
                    if (ids is TypedRecordSetDocumentRepository || ids is CoreReviewSet)
                    {
                        // Review-set sources carry their own form name, and tableName is left as
                        // it was.
                        TypedRecordSetDataSource s = ids as TypedRecordSetDataSource;
                        formName = s.FormName;
                    }
                    else if (ids is TypedRecordSetDataSource)
                    {
                        // Search RecordSet or Core are the default for stacked forms
                        CoreFormTableFinder finder = new CoreFormTableFinder(caseInfo);
                        // Other typed sources keep a given form name or take the default one, and
                        // the table is always looked up from the resulting form name.
                        if (formName == null || formName.Length == 0)
                        {
                            formName = finder.GetFormName();
                        }

                        tableName = finder.GetTableName(formName);
                    }
                    else
                    {
                        // For any other kind of data source the form name is blank.
                        formName = string.Empty;
                    }

                }

                m_FormName = formName;
                m_isTypedRSDS = (ids is TypedRecordSetDataSource);
                // bool.ToString writes "True" or "False" into the hidden field.
                isTypedRedcordSetDataSource.Text = m_isTypedRSDS.ToString();
                if (m_isTypedRSDS) 
                {
                    TypedRecordSetDataSource typedDS = ids as TypedRecordSetDataSource;
                    // Writes the resolved form name back so the data source uses the same form as
                    // the title.
                    typedDS.FormName = m_FormName;
                }

                // Exposes the current query's any-text criteria to the page.
                isSearching.Text = ids.CurrentQuery.AnyText;

                // Create a new instance of the EditForm object.
                EditForm ef = new EditForm(
                    caseInfo, 
                    ids, 
                    formName);
                // Stays true unless a postback save fails validation or raises a field exception.
                bool validates = true;

                if (!IsPostBack)
                {
                    // Throws for missing rights or an unknown type; the outer catch reports it.
                    // The result can only keep or clear the stacked flag.
                    isStackedForm = SetPermissions(caseInfo, dsTpe, isStackedForm);

                    // get the XML of the current record
                    bool newRecordMode = ((nextPrevious != null) && (nextPrevious.Equals("add")));
                    // Convert.ToString on a bool gives "True" or "False".
                    isAddMode.Text = Convert.ToString(newRecordMode, culture);
                }
                else
                {
                    // Splitting an empty string gives one empty element, which is why theNames[0]
                    // being empty below means nothing was posted.
                    string[] theNames = this.fieldNames.Text.Split('þ');
                    string[] theValues = this.fieldValues.Text.Split('þ');
                    // Text that is not a boolean throws here and is reported by the outer catch.
                    bool oldHotfactState = Convert.ToBoolean(HotfactState.Text, culture);
                    bool hotfactState = Convert.ToBoolean(HotFact.Text, culture);

                    if (theNames[0].Length != 0)
                    {
                        try
                        {
                            // Each posted value is checked by type first; when any check fails,
                            // nothing is saved and the errors are shown.
                            if (this.AreFieldValuesValid(ids, theNames, theValues))
                            {
                                // The previous and new hotfact states are passed separately to
                                // SaveEditForm.
                                ef.SaveEditForm(ids, theNames, theValues, user, isAddNewMode, oldHotfactState, hotfactState);

                                if (isAddNewMode)
                                {
                                    nextPrevious = string.Empty;

                                    // After an add, the cached data source is dropped and the page
                                    // redirects to a fresh add form, for example
                                    // "Form.aspx?DBCollectionId=Core&dsType=CoreGrid&RecordRequest=add";
                                    // the ThreadAbortException from Response.Redirect is ignored
                                    // below.
                                    RemoveDataSourceFromMap(dsTpe);

                                    string redirectPath = "Form.aspx";
                                    redirectPath += "?DBCollectionId=" + paramDBCollectionId;
                                    redirectPath += "&dsType=" + dsTpe;
                                    redirectPath += "&RecordRequest=add";

                                    Response.Redirect(redirectPath);
                                }
                                else
                                {
                                    // After a save the move follows the key flags, or "stay" keeps
                                    // the same record.
                                    if (doGetNextRecord)
                                    {
                                        nextPrevious = "next";
                                    }
                                    else if (doGetPrevRecord)
                                    {
                                        nextPrevious = "prev";
                                    }
                                    else
                                    {
                                        nextPrevious = "stay";
                                    }

                                    KillSearchResultsThread();
                                }
                            }
                            else
                            {
                                validates = false;
                            }
                        }
                        catch (FieldUniqueException fex)
                        {
                            // The unique-value message is shown as given, while the format error
                            // below HTML-encodes the field name and value.
                            ErrorLabel.Text = fex.Message;
                            validates = false;
                        }
                        catch (FieldFormatException fxe)
                        {
                            ErrorLabel.Text = "Field " + HttpUtility.HtmlEncode(Convert.ToString(fxe.Name)) + " has an invalid value " + HttpUtility.HtmlEncode(Convert.ToString(fxe.Value)) + ".  ";
                            if (fxe.InnerException != null)
                            {
                                ErrorLabel.Text += fxe.InnerException.Message;
                            }
                            validates = false;
                        }
                    }
                    else
                    {
                        // With no fields posted there is no save and only navigation; with no key
                        // flag, nextPrevious becomes null.
                        if (doGetNextRecord)
                        {
                            nextPrevious = "next";
                        }
                        else if (doGetPrevRecord)
                        {
                            nextPrevious = "prev";
                        }
                        else
                        {
                            nextPrevious = null;
                        }
                    }

                    // On failure the posted values are re-rendered instead of the stored record,
                    // so the user keeps their edits and sees the errors.
                    if (validates == false)
                    {
                        // get the XML of the current record
                        this.formXML.Document = ef.GetEditForm(ids, theNames, theValues, user, ref isStackedForm);
                    }
                }

                if (validates)
                {
                    // A saveAction of "-1" decides the move from the key flags; add mode overrides
                    // them with "add".
                    if (saveAction.Text.Equals("-1"))
                    {
                        if (doGetNextRecord)
                        {
                            nextPrevious = "next";
                        }
                        else if (doGetPrevRecord)
                        {
                            nextPrevious = "prev";
                        }
                        else
                        {
                            nextPrevious = "stay";
                        }

                        if (isAddNewMode)
                        {
                            nextPrevious = "add";
                        }
                    }

                    // Clears the change and save markers only after a successful pass.
                    changedForm.Text = "0";
                    saveAction.Text = "0";

                    // Set the Note of Hotfact State of False value
                    HotfactState.Text = "false";

                    if (whichRecord != null)
                    {
                        // A whichRecord that is not numeric throws here and is reported below.
                        pos = int.Parse(whichRecord, culture);
                    }

                    // get the XML of the current record
                    this.formXML.Document = ef.GetEditForm(ids, nextPrevious, pos, user, ref isStackedForm);
                }
                
                // Read after GetEditForm, so the count and position describe the record just
                // loaded.
                int numberOfRecords = ids.Count();

                int position = ids.Position();
                formTitle.Text = m_FormName + " / " + ids.GetTitleName();

                if (isAddNewMode)
                {
                    formTitle.Text += " - Add New Record";
                }
                else
                {
                    // The "#,#" format groups digits, for example 1234 gives "1,234" with en-US; 0
                    // formats as an empty string. Position 5 of an approximate 1234 yields " - 5
                    // of ~1,234 Records".
                    formTitle.Text += " - " + position.ToString("#,#", culture) + " of ";
                    if (numberOfRecords > 0)
                    {
                        if (ids.IsCountApproximate())
                        {
                            formTitle.Text += "~";
                        }

                        formTitle.Text += numberOfRecords.ToString("#,#", culture);
                    }
                    else
                    {
                        // "#" stands in for the total when the count is zero or less.
                        formTitle.Text += "#";
                    }

                    formTitle.Text += " Records";
                }

                if (ids is CoreReviewSet)
                {
                    CoreReviewSet srs = ids as CoreReviewSet;
                    // Review sets add their own suffix to the title.
                    formTitle.Text += srs.GetTitleBarAddition();
                }

                // Written without grouping so script can parse the row counters.
                lastRow.Text = numberOfRecords.ToString(culture);
                currentRow.Text = position.ToString(culture);
                // Clearing the flags keeps the next postback from being treated as key navigation.
                getNextRecord.Text = string.Empty;
                getPrevRecord.Text = string.Empty;

                formXML.TransformSource = "Form.xslt";

                // Set the form's document id field value in text box
                string docIdColumnName = ids.GetBegDocColumn();

                // If the form has the current doc. id then set that field's value in hidden textbox
                if (docIdColumnName != string.Empty && numberOfRecords != 0)
                {
                    // Filled only when the data source names a beginning-document column and has
                    // records.
                    FormDocId.Text = ids.GetFieldValue(docIdColumnName, fieldValueFormat);
                }

                // Set the UUID value
                if (numberOfRecords != 0)
                {
                    // The UUID column name comes from the application-wide "UniqueIDColumn" value.
                    formUUID.Text = ids.GetFieldValue(Convert.ToString(Application["UniqueIDColumn"]), fieldValueFormat);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Ignore from Response.Redirect
            }
            catch (Exception ex)
            {
                Error err = new Error(ex);
                err.Send(Response, (SessionInfo)this.Session);
            }
        }

        /// <summary>
        /// Checks the right to open the form for the data-source type and writes "1" or "0"
        /// capability flags. CoreGrid, CoreSR and eDocsSR share one rule set, DocCollGrid uses its
        /// own add, edit and hotfact rights, and any other type throws. The result is the requested
        /// stacked flag ANDed with the switch-views right; for example, true without
        /// RemoteFormSwitchViews returns false.
        /// </summary>
        private bool SetPermissions(CaseInformation caseInfo, string theDataSourceType, bool stackedForm)
        {
            Permissions perms = caseInfo.Permissions();

            switch (theDataSourceType)
            {
                case "CoreGrid":
                case "CoreSR":
                case "eDocsSR":
                    if (!perms.HasRight(RemotePermissionEnum.rpOpenEditForm))
                    {
                        throw new WebBlazeException("You do not have permissions to open the Core Database form view.", true);
                    }

                    canAdd.Text = (perms.HasRight(RemotePermissionEnum.PermCoreTableDataAdd)) ? "1" : "0";
                    CanEditDatabase.Text = (perms.HasRight(RemotePermissionEnum.rpEditDatabase)) ? "1" : "0";
                    CanHotfact.Text = (perms.HasRight(RemotePermissionEnum.rpHotfact)) ? "1" : "0";
                    // The OCR, e-document and image flags use the same rights in both branches.
                    CanViewOcr.Text = (perms.HasRight(RemotePermissionEnum.PermOcrRead)) ? "1" : "0";
                    CanViewEDocs.Text = (perms.HasRight(RemotePermissionEnum.rpViewEDocs)) ? "1" : "0";
                    CanViewImage.Text = (perms.HasRight(RemotePermissionEnum.rpViewImage)) ? "1" : "0";
                    stackedForm &= (perms.HasRight(RemotePermissionEnum.RemoteFormSwitchViews)) ? true : false;
                    break;
                case "DocCollGrid":
                    if (!perms.HasRight(RemotePermissionEnum.rpOpenDocCollEditForm))
                    {
                        throw new WebBlazeException("You do not have permissions to open the Core Database form view.", true);
                    }

                    canAdd.Text = (perms.HasRight(RemotePermissionEnum.RemoteFormCanAdd)) ? "1" : "0";
                    CanEditDatabase.Text = (perms.HasRight(RemotePermissionEnum.rpEditDocColl)) ? "1" : "0";
                    CanHotfact.Text = (perms.HasRight(RemotePermissionEnum.rpDocCollHotfact)) ? "1" : "0";
                    CanViewOcr.Text = (perms.HasRight(RemotePermissionEnum.PermOcrRead)) ? "1" : "0";
                    CanViewEDocs.Text = (perms.HasRight(RemotePermissionEnum.rpViewEDocs)) ? "1" : "0";
                    CanViewImage.Text = (perms.HasRight(RemotePermissionEnum.rpViewImage)) ? "1" : "0";
                    stackedForm &= (perms.HasRight(RemotePermissionEnum.RemoteFormDocCollSwitchViews)) ? true : false;
                    break;
                default:
                    throw new WebBlazeException("GetDataSource - Unknown Data Source Type.", true);
            }

            return stackedForm;
        }

        /// <summary>
        /// Checks every posted name/value pair by the field's type and returns false if any check
        /// fails. The loop does not stop at the first failure, so every error is listed.
        /// errorFieldNames is cleared first, and types not listed here pass unchecked.
        /// </summary>
        private bool AreFieldValuesValid(IDataSource dataSource, string[] fieldNames, string[] fieldValues)
        {
            errorFieldNames.Text = string.Empty;
            bool isValid = true;

            int length = fieldNames.Length;
            if (length != fieldValues.Length)
            {
                throw new Exception("Invalid Form Names and Values - the Name count does not match the Value count.");
            }

            for (int fieldNumber = 0; fieldNumber < length; fieldNumber++)
            {
                string theFieldName = fieldNames[fieldNumber];
                string theFieldValue = fieldValues[fieldNumber];

                switch (dataSource.GetFieldType(theFieldName))
                {
                    case FieldTypeEnum.SEFT_Date:
                        if (!IsDateValid(theFieldValue))
                        {
                            AppendErrorMessage("Date", theFieldName, theFieldValue);
                            isValid = false;
                        }

                        break;
                    case FieldTypeEnum.SEFT_Time:
                        if (!IsTimeValid(theFieldValue))
                        {
                            AppendErrorMessage("Time", theFieldName, theFieldValue);
                            isValid = false;
                        }

                        break;
                    case FieldTypeEnum.SEFT_Currency:
                        if (!IsCurrencyValid(fieldValues[fieldNumber]))
                        {
                            AppendErrorMessage("Currency", theFieldName, theFieldValue);
                            isValid = false;
                        }

                        break;
                    case FieldTypeEnum.SEFT_Double:
                        if (!IsDoubleValid(theFieldValue))
                        {
                            AppendErrorMessage("Double", theFieldName, theFieldValue);
                            isValid = false;
                        }

                        break;
                    case FieldTypeEnum.SEFT_Int32:
                        if (!IsIntegerValid(theFieldValue))
                        {
                            AppendErrorMessage("Integer", theFieldName, theFieldValue);
                            // Adds a hint when the text is longer than 10 characters, for example
                            // "12345678901"; any sign character counts towards the length.
                            if (theFieldValue.Length > 10) 
                            {
                                ErrorLabel.Text += "<br>Integer takes up to 10 digits.";
                            }

                            isValid = false;
                        }

                        break;
                    case FieldTypeEnum.SEFT_Real:
                        if (!IsRealValid(theFieldValue))
                        {
                            AppendErrorMessage("Real", theFieldName, theFieldValue);
                            // The same hint applies for Real values longer than 8 characters.
                            if (theFieldValue.Length > 8)
                            {
                                ErrorLabel.Text += "<br>Real takes up to 8 digits.";
                            }

                            isValid = false;
                        }

                        break;
                    default:
                        break;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Builds an HTML-encoded message and joins it to earlier ones with "&lt;br&gt;"; for
        /// example, ("Date", "Start", "13/45") gives Invalid Date value for "Start": 13/45 and
        /// appends "Startþ" to errorFieldNames.
        /// </summary>
        private void AppendErrorMessage(string dataType, string fieldName, string theValue)
        {
            string theErrorMessage;
            theErrorMessage = "Invalid " + dataType + " value for \"";
            theErrorMessage += HttpUtility.HtmlEncode(fieldName) + "\": " + HttpUtility.HtmlEncode(theValue);
            if (ErrorLabel.Text.Length != 0)
            {
                ErrorLabel.Text += "<br>";
            }

            ErrorLabel.Text += theErrorMessage;

            errorFieldNames.Text += fieldName + "þ";
        }

        /// <summary>
        /// Takes the base toolbar for the target and appends a Query element to its root. It then
        /// adds the Form and RetrieveAll entries through AddToolbarElement for the same target
        /// type.
        /// </summary>
        public override XmlDocument GetToolbar(string targetType)
        {
            XmlDocument toolbarXml = base.GetToolbar(targetType);
            XmlElement queryElement = CreateToolbarElement(toolbarXml, "Query", ToolbarForm);

            // Fuzzy code set to 0 as code path doesn't know how to handle missing queries and defaults to the last query.
            BusinessLogicBase.AddAttribute(toolbarXml, queryElement, "Fuzzy", "0");

            // This is a hack to fool the div from being created -- this object is not really a sibling of toolbar buttons
            BusinessLogicBase.AddAttribute(toolbarXml, queryElement, "setupSearch", "1");

            toolbarXml.DocumentElement.AppendChild(queryElement);

            AddToolbarElement(toolbarXml, ToolbarForm, targetType);
            AddToolbarElement(toolbarXml, ToolbarRetrieveAll, targetType);

            return toolbarXml;
        }

        /// <summary>
        /// Each docked value is read raw and passed to a helper that also receives the settings,
        /// which yields the text shown. The floating viewer sizes and positions are copied
        /// unchanged from the "FloatingView" section.
        /// </summary>
        private void GetDockedOrFloatingView(ISettings theCaseSettings)
        {
            string dockedEdocPath = theCaseSettings.get_SectionKey("DockedView", "DockedEdocView");
            dockedEdoc.Text = IsDockedEdoc(theCaseSettings, dockedEdocPath);

            string dockedImgPath = theCaseSettings.get_SectionKey("DockedView", "DockedImgView");
            dockedImg.Text = IsDockedImage(theCaseSettings, dockedImgPath);

            string focusViewPath = theCaseSettings.get_SectionKey("DockedView", "FocusView");
            focusDocked.Text = WhichFocusDocked(theCaseSettings, focusViewPath);

            string docViewWidthPath = theCaseSettings.get_SectionKey("DockedView", "DockedWidth");
            dockedWidth.Text = GetDockedWidth(theCaseSettings, docViewWidthPath);

            documentViewerWidth.Text = theCaseSettings.get_SectionKey("FloatingView", "EdocWidth");
            documentViewerHeight.Text = theCaseSettings.get_SectionKey("FloatingView", "EdocHeight");
            documentViewerX.Text = theCaseSettings.get_SectionKey("FloatingView", "EdocX");
            documentViewerY.Text = theCaseSettings.get_SectionKey("FloatingView", "EdocY");

            imageViewerWidth.Text = theCaseSettings.get_SectionKey("FloatingView", "ImageWidth");
            imageViewerHeight.Text = theCaseSettings.get_SectionKey("FloatingView", "ImageHeight");
            imageViewerX.Text = theCaseSettings.get_SectionKey("FloatingView", "ImageX");
            imageViewerY.Text = theCaseSettings.get_SectionKey("FloatingView", "ImageY");
        }

        /// <summary>
        /// The empty InitializeComponent runs before the base initialisation.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
