/*
 * Creates, edits, deletes and validates review sets for the case held in the session under
 * "caseinfo". Page_Load runs on every request: it resolves the review set manager and loads the
 * set named by the "id" query value, and on first view it fills the fields, the form list and the
 * user box. The buttons post back to OK_Click (which creates or updates according to the "action"
 * query value), DeleteThisReviewSet, Validate_Click or fullBoolean_Click. Each of these writes a
 * small HTML page whose onload calls a client script function to report the result. Form and table
 * travel through formList as one "Form / Table" string, which getReviewSetFormTableName splits
 * apart again.
 */
namespace Midania.Web.UI
{
    using System;
    using System.Threading;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using SLTMain;
    using BELDEVIK;
    using VELRONOR;
    using Midania.BusinessLogic;
    using Midania.Web.UI;
    using System.Collections.Specialized;

    public class ReviewSet : PageBase
    {
        protected System.Web.UI.WebControls.RadioButtonList dbSource;
        protected System.Web.UI.WebControls.TextBox RSName;
        protected System.Web.UI.WebControls.TextBox user;
        protected System.Web.UI.WebControls.DropDownList formList;
        protected System.Web.UI.WebControls.DropDownList DocCollList;
        protected System.Web.UI.WebControls.RadioButtonList sort;
        protected System.Web.UI.WebControls.Label sortText0;
        protected System.Web.UI.WebControls.TextBox sortText1;
        protected System.Web.UI.WebControls.TextBox dsType;
        protected System.Web.UI.WebControls.TextBox whereClause;
        protected System.Web.UI.WebControls.TextBox newWhereClause;
        protected System.Web.UI.WebControls.Button OK;
        protected System.Web.UI.WebControls.TextBox defaultSorts;
        protected System.Web.UI.WebControls.TextBox rsFormName;
        protected System.Web.UI.WebControls.TextBox rsTableName;
        protected System.Web.UI.WebControls.Button ValidateQuery;
        protected System.Web.UI.WebControls.Button Delete;
        protected System.Web.UI.WebControls.TextBox rsID;
        protected System.Web.UI.WebControls.CheckBox changed;
        protected System.Web.UI.WebControls.Button fullBoolean;

        /// <summary>
        /// Case taken from the session in Page_Load; the handlers read it from the session again
        /// only if it is still null.
        /// </summary>
        private CaseInformation caseInfo;
        /// <summary>
        /// Built from caseInfo. initDefaultSort and GetDefaultSort overwrite its FormName and
        /// TableName before calling GetBegDocColumn, so its state follows the last form chosen.
        /// </summary>
        private CoreDatabase core;
        /// <summary>
        /// Manager obtained for core's table name at load time; the handlers request one again only
        /// while this is null.
        /// </summary>
        private IReviewSetManager rsMgr;
        /// <summary>
        /// Set loaded in Page_Load for the "id" query value; it stays null for a new set or when no
        /// set matches that id.
        /// </summary>
        private DefaultReviewSet reviewSet;
        /// <summary>
        /// The "id" query value. It starts empty, so a handler reads the query again only when
        /// Page_Load did not assign it; a missing "id" leaves it null instead.
        /// </summary>
        private string UUID = string.Empty;

        #region Web Form Designer generated code

        /// <summary>
        /// Handlers are attached here during Init, so they are in place before the Load event and
        /// the postback click events are raised.
        /// </summary>
        protected override void OnInit(EventArgs e)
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
            #region initialize controls
            this.formList.SelectedIndexChanged += new System.EventHandler(this.GetDefaultSort);
            this.fullBoolean.Click += new System.EventHandler(this.fullBoolean_Click);
            this.ValidateQuery.Click += new System.EventHandler(this.Validate_Click);
            this.Delete.Click += new System.EventHandler(this.DeleteThisReviewSet);
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Load += new System.EventHandler(this.Page_Load);
            #endregion
        }

        #endregion
        #region Events

        /// <summary>
        /// Because Load fires before postback click events, the shared fields are ready for every
        /// handler. Fields are bound only when the request is not a postback, so values the user
        /// typed are not overwritten.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The session is checked before "caseinfo" is read from it.
                this.VerifySessionState();
                // The client script hooks are added again on every request.
                this.AddAttributesToWebControls();

                // Initialize Midania.BusinessLogic and session variables;
                caseInfo = this.Session["caseinfo"] as CaseInformation;
                // Get returns null when "id" is absent; the check before GetReviewSet treats null
                // and empty the same way.
                UUID = Request.QueryString.Get("id");
                core = new CoreDatabase(caseInfo);

                // Check for the "View & Edit All ReviewSet" security poperty to see if we need to disable the
                // "User Name" text box or not.
                Permissions permissions = caseInfo.Permissions(); 
                // canViewAll decides whose name appears in the user box. The box can be edited
                // only when canViewAll and canAdmin are both true; see enableDisableUserName.
                bool canViewAll = permissions.HasRight(RemotePermissionEnum.PermReviewSetViewAll);
                bool canAdmin   = permissions.HasRight(RemotePermissionEnum.PermReviewSetEdit);

                // Variables for later Init and binding
                string formName = string.Empty;
                string userName = string.Empty;

                // Set the ReviewSetManager
                if (rsMgr == null)
                {
                    // The manager is bound to whatever table name core holds at this point.
                    rsMgr = core.GetReviewSetManager(core.TableName);
                }

                // Set the ReviewSet
                if (rsMgr != null && UUID != null && UUID.Length > 0)
                {
                    // If this returns null, the first view leaves the fields blank, as it does for
                    // a new set.
                    reviewSet = rsMgr.GetReviewSet(UUID);
                }

                // New Review Set is disabled from being deleted
                string action = Request.QueryString.Get("action");
                // Any action other than "1" (new), including a missing one, enables Delete. A new
                // set leaves the button unchanged here.
                if (action != "1")
                {
                    Delete.Enabled = true;
                }

                // Only on first view - initialize page with any review Set Count.
                if (!IsPostBack)
                {
                    // Only an existing set supplies stored values. For a new set, formName and
                    // userName stay empty, and that emptiness selects the defaults further down.
                    if (reviewSet != null)
                    {
                        // Bind all the fields.
                        dsType.Text = reviewSet.ReviewSetType.ToString();
                        // The stored sort clause is kept here so that buildFormList can compare it
                        // with the computed default.
                        defaultSorts.Text = reviewSet.SortClause;
                        RSName.Text = reviewSet.ReviewSetName;
                        whereClause.Text = reviewSet.WhereClause;
                        // This builds the same "Form / Table" shape as buildFormList, so the set's
                        // stored pair matches its drop-down entry exactly.
                        formName = reviewSet.FormName + " / " + reviewSet.TableName;
                        userName = reviewSet.UserName;
                    }

                    // This must run after the binding above, because buildFormList reads
                    // defaultSorts.Text.
                    this.buildFormList(formName);
                    enableDisableUserName(userName, canViewAll, canAdmin);
                }
            }
            catch (ThreadAbortException)
            {
                // This occurs when the page is redirected - Need to do nothing here!!
            }
            catch (Exception ex)
            {
                // Any other failure goes to Error, which reports it through the response and the
                // session.
                Error error = new Error(ex);
                error.Send(Response, this.Session);
            }
        }

        /// <summary>
        /// Each onclick returns the value of a client script function, and that value decides
        /// whether the browser goes on with the postback.
        /// </summary>
        private void AddAttributesToWebControls()
        {
            OK.Attributes.Add("onclick", "return returnValidate();");
            ValidateQuery.Attributes.Add("onclick", "return returnValidate();");
            sortText1.Attributes.Add("onkeyup", "javascript:returnTyping();");
            Delete.Attributes.Add("onclick", "return deleteReviewSet();");
            fullBoolean.Attributes.Add("onclick", "return returnBoolean();");
        }

        /// <summary>
        /// Fills formList with unique "Form / Table" entries, chooses which entry to select and
        /// sets the sort radio. Example: viewable forms A/T1, A/T1, B/T2 give the list [A / T1, B /
        /// T2]. Because duplicates are skipped, list.Count - 1 rather than i gives an entry's
        /// position in the drop-down.
        /// </summary>
        private void buildFormList(string formName)
        {
            StringCollection list = new StringCollection();
            ViewableFormCollection vfc = caseInfo.ViewableFormCollection();
            // A value of -1 means no entry is preselected.
            int defaultTableIndex = -1;
            // True when the sort should show as the computed default (radio item 0) rather than as
            // custom text (item 1).
            bool defaultSortsAreDefault = false;
            int numberOfViewableForms = vfc.NumberOfViewableForms(caseInfo);
            string showDefaultSortText = string.Empty;
            if (numberOfViewableForms > 0)
            {
                for (int i = 0; i < numberOfViewableForms; i++)
                {
                    ViewableForm vf = vfc[i];
                    string FormTableConcat = vf.Name + " / " + vf.Table;

                    if (!list.Contains(FormTableConcat))
                    {
                        list.Add(FormTableConcat);
                        // For a new set, the first viewable form is the default, and its sort
                        // counts as default because no stored clause exists. At i == 0 the list is
                        // still empty, so this branch is always reached.
                        if (formName == "" && i == 0)
                        {
                            showDefaultSortText = this.initDefaultSort(out defaultTableIndex, list.Count - 1, vf);
                            defaultSortsAreDefault = true;
                        }

                        else if (formName == FormTableConcat)
                        {
                            // For an existing set, this selects its stored pair. Its sort counts
                            // as default only if the stored clause equals the computed default
                            // text exactly.
                            showDefaultSortText = this.initDefaultSort(out defaultTableIndex, list.Count - 1, vf);
                            if (defaultSorts.Text == showDefaultSortText)
                            {
                                defaultSortsAreDefault = true;
                            }
                        }
                    }
                }
            }
            else
            {// Default to core table
                // With no viewable forms, only the core database's default table name is offered,
                // with no " / ". getReviewSetFormTableName then yields an empty form name, and
                // defaultTableIndex stays -1.
                ISLTPropertyBag propertyBag = new DefaultPropertyBagClass();
                propertyBag.Write("Name", "Core");
                DataSource source = caseInfo.GetDatabase(propertyBag);
                list.Add(source.DefaultTableName);
            }

            // The list is bound first, so the Items indexed below exist.
            formList.DataSource = list;
            formList.DataBind();


            if (defaultTableIndex != -1)
            {// If a valid form could not be found select no form.
                formList.Items[defaultTableIndex].Selected = true;
            }

            if (defaultSortsAreDefault)
            {// This must be occurs after the formList.Items[defaultTableIndex].Selected = true; or sort is forgotten.
                sort.Items[0].Selected = true;
            }
            else
            {
                // The custom option shows the stored clause in the editable box. For a new set
                // with no viewable forms, defaultSorts is empty, so the box is empty too.
                sort.Items[1].Selected = true;
                sortText1.Text = defaultSorts.Text;
            }
        }

        /// <summary>
        /// Points core and the rsFormName and rsTableName boxes at vf's form and table, shows the
        /// default sort in sortText0 and returns it. index receives i, the caller's position in the
        /// list. Example: begin-doc column "BEGDOC" gives "#update=A BEGDOC=D"; an empty column
        /// gives just "#update=A".
        /// </summary>
        public string initDefaultSort(out int index, int i, ViewableForm vf)
        {
            index = i;
            core.FormName = vf.Name;
            rsFormName.Text = vf.Name;
            core.TableName = vf.Table;
            rsTableName.Text = vf.Table;
            // GetBegDocColumn runs after FormName and TableName are set, so it reads the column
            // for this form and table.
            string docId = core.GetBegDocColumn();
            string defaultSort = "#update=A";
            if (docId.Length > 0)
            {
                defaultSort += " " + docId + "=D";
            }
            // rsTableName, set above, is the table that isValidQuery later checks the query
            // against.
            sortText0.Text = defaultSort;
            return defaultSort;
        }

        /// <summary>
        /// Runs when the formList selection changes. It builds the same default sort as
        /// initDefaultSort for the newly selected entry and ticks changed, which fullBoolean_Click
        /// clears after a valid query.
        /// </summary>
        public void GetDefaultSort(object sender, EventArgs e)
        {
            string formName = string.Empty;
            string tableName = string.Empty;
            // The form and table come from the current drop-down selection, not from the stored
            // set.
            this.getReviewSetFormTableName(out formName, out tableName);
            core.FormName = formName;
            rsFormName.Text = formName;
            core.TableName = tableName;
            rsTableName.Text = tableName;
            string docId = core.GetBegDocColumn();
            string defaultSort = "#update=A";
            if (docId.Length > 0)
            {
                defaultSort += " " + docId + "=D";
            }
            sortText0.Text = defaultSort;
            // The tick is set after the new default is shown, so every change of form marks the
            // page as changed.
            changed.Checked = true;
        }

        /// <summary>
        /// Name shown: with canViewAll and an existing owner, the stored owner; otherwise the
        /// logged-on identity. The box is editable only when canAdmin and canViewAll are both true.
        /// Example: canAdmin true and canViewAll false shows the user's own name read-only.
        /// </summary>
        public void enableDisableUserName(string userName, bool canViewAll, bool canAdmin)
        { // All users should advance to here. 

            // Set the user name by security rights.
            if (canViewAll)
            {// Logon user can view all review set
                if (userName != "") // if its not an existing - the username is empty string
                {
                    user.Text = userName;
                }

                else
                {
                    user.Text = User.Identity.Name;
                }
            }

            else
            {
                user.Text = User.Identity.Name;
            }

            // Next enable or disable the text box based on security rights.
            if (canAdmin)
            {
                if (canViewAll)
                {// User can change the the user name in this text box.
                    user.Enabled = true;
                }

                else
                { // User can modify his review set but not those of others.
                    user.Enabled = false;
                }
            }

            else
            { // User can't modify his review set - make user name read only;
                user.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the set for UUID, then writes a page whose onload calls disableThisReviewSet
        /// with the "src" query value. Each dependency is resolved again only if Page_Load left it
        /// null.
        /// </summary>
        private void DeleteThisReviewSet(object sender, EventArgs e)
        {
            try
            {
                if (caseInfo == null)
                {
                    caseInfo = this.Session["caseinfo"] as CaseInformation;
                }

                if (core == null)
                {
                    core = new CoreDatabase(caseInfo);
                }

                if (rsMgr == null)
                {
                    rsMgr = core.GetReviewSetManager(core.TableName);
                }

                if (UUID == string.Empty)
                {
                    UUID = Request.QueryString.Get("id");
                }

                // This runs whatever rsMgr and UUID hold after the fallbacks above.
                rsMgr.DeleteReviewSet(UUID);

                string src = Request.QueryString.Get("src");
                Response.Write("<HTML><HEAD>");
                Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                // src goes through EncodeScriptArgument before it is placed inside the
                // single-quoted script argument.
                Response.Write("</head><body onload=\"disableThisReviewSet('" + EncodeScriptArgument(src) + "');\"></body></html>");
            }
            catch (ThreadAbortException)
            {
                // This occurs when the page is redirected - Need to do nothing here!!
            }
            catch (Exception ex)
            {
                Error error = new Error(ex);
                error.Send(Response, this.Session);
            }
        }

        /// <summary>
        /// Builds a set with a new GUID id and the core type, and fills it from the form: sort,
        /// name, user, where clause, form and table. It stores the set with PutReviewSet(…, false),
        /// the same call EditThisReviewSet makes with true, then writes a page that calls
        /// addThisReviewSet.
        /// </summary>
        private void CreateNewReviewSet()
        {
            try
            {
                // This local hides the reviewSet field, so the set loaded in Page_Load is left
                // untouched.
                DefaultReviewSet reviewSet = null;
                if (caseInfo == null)
                {
                    caseInfo = this.Session["caseinfo"] as CaseInformation;
                }

                if (core == null)
                {
                    core = new CoreDatabase(caseInfo);
                }

                if (rsMgr == null)
                {
                    rsMgr = core.GetReviewSetManager(core.TableName);
                }

                if (rsMgr != null)
                {
                    reviewSet = new DefaultReviewSetClass();
                    // The new GUID's string form is the set's id.
                    reviewSet.ReviewSetID = System.Guid.NewGuid().ToString();
                }

                // use the UUID to retrieve ReviewSetMgr object
                if (reviewSet != null)
                {
                    reviewSet.ReviewSetType = ReviewSetTypeEnum.RST_Core;

                    // The sort comes from whichever radio option is selected; see getSortText.
                    reviewSet.SortClause = this.getSortText();

                    reviewSet.ReviewSetName = RSName.Text;

                    reviewSet.UserName = user.Text;

                    // The where clause is read from newWhereClause, while isValidQuery checks the
                    // whereClause box.
                    reviewSet.WhereClause = newWhereClause.Text;

                    string formName = string.Empty;
                    string tableName = string.Empty;
                    this.getReviewSetFormTableName(out formName, out tableName);
                    reviewSet.FormName = formName;
                    reviewSet.TableName = tableName;
                }

                // rsID shows the new id on the page.
                rsID.Text = reviewSet.ReviewSetID;
                rsMgr.PutReviewSet(reviewSet, false);

                // The name is encoded before it goes into the single-quoted addThisReviewSet call.
                string name = EncodeScriptArgument(RSName.Text);

                Response.Write("<HTML><HEAD>");
                Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                Response.Write("</head><body onload=\"addThisReviewSet('" + name + "');\"></body></html>");
            }
            catch (ThreadAbortException)
            {
                // This occurs when the page is redirected - Need to do nothing here!!
            }
            catch (Exception ex)
            {
                Error error = new Error(ex);
                error.Send(Response, this.Session);
            }
        }

        /// <summary>
        /// Usually reuses the set loaded in Page_Load, and fetches it again only when that is null.
        /// It updates the same fields as CreateNewReviewSet except the id and type, saves with
        /// PutReviewSet(…, true), and writes a page that calls updateThisReviewSet.
        /// </summary>
        private void EditThisReviewSet()
        {
            try
            {
                // use the session UUID to retrieve ReviewSet object
                if (reviewSet == null)
                {
                    if (caseInfo == null)
                    {
                        caseInfo = this.Session["caseinfo"] as CaseInformation;
                    }

                    if (core == null)
                    {
                        core = new CoreDatabase(caseInfo);
                    }

                    if (rsMgr == null)
                    {
                        rsMgr = core.GetReviewSetManager(core.TableName);
                    }

                    if (UUID == string.Empty)
                    {
                        UUID = Request.QueryString.Get("id");
                    }

                    // use the UUID to retrieve ReviewSetMgr object
                    if (rsMgr != null && UUID != null && UUID != string.Empty)
                    {
                        reviewSet = rsMgr.GetReviewSet(UUID);
                    }
                }

                // If no set was found, none of the fields are updated.
                if (reviewSet != null)
                {
                    reviewSet.SortClause = this.getSortText();

                    reviewSet.ReviewSetName = RSName.Text;

                    reviewSet.UserName = user.Text;

                    reviewSet.WhereClause = newWhereClause.Text;

                    string formName = string.Empty;
                    string tableName = string.Empty;
                    this.getReviewSetFormTableName(out formName, out tableName);
                    reviewSet.FormName = formName;

                    reviewSet.TableName = tableName;
                }

                // The second argument is true here and false in CreateNewReviewSet.
                rsMgr.PutReviewSet(reviewSet, true);
                // Removes the data source map entry for this set's id after saving; isValidQuery
                // reads that map by type.
                this.RemoveDataSourceWithIdFromMap(UUID);

                string src = EncodeScriptArgument(Request.QueryString.Get("src"));
                string name = EncodeScriptArgument(RSName.Text);

                Response.Write("<HTML><HEAD>");
                Response.Write("<script language=\"javascript\" src=\"js/caseTree.js\" type=\"text/javascript\"></script>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                // Both arguments were encoded above because they sit inside single-quoted script
                // arguments.
                Response.Write("</head><body onload=\"updateThisReviewSet('" + src + "', '" + name + "');\"></body></html>");
            }
            catch (ThreadAbortException)
            {
                // This occurs when the page is redirected - Need to do nothing here!!
            }
            catch (Exception ex)
            {
                Error error = new Error(ex);
                error.Send(Response, this.Session);
            }
        }

        /// <summary>
        /// Action "1" creates a set and "0" updates one. Any other value, or none, writes no
        /// response page.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            try
            {
                string action = Request.QueryString.Get("action");

                switch (action)
                {
                    case "1": // New
                        this.CreateNewReviewSet();
                        break;
                    case "0": // Update
                        this.EditThisReviewSet();
                        break;
                }
            }
            catch (ThreadAbortException)
            {
                // This occurs when the page is redirected - Need to do nothing here!!
            }
            catch (Exception ex)
            {
                Error error = new Error(ex);
                error.Send(Response, this.Session);
            }
        }

        /// <summary>
        /// Writes a page that passes the validation result to warningMessage as "True" or "False"
        /// (bool.ToString). On failure, the encoded exception message is passed instead.
        /// </summary>
        private void Validate_Click(object sender, EventArgs e)
        {
            try
            {
                bool success = this.isValidQuery();
                Response.Write("<html><head>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                Response.Write("<script language=\"javascript\" src=\"js/reviewSet.js\" type=\"text/javascript\"></script>");
                Response.Write("</head><body onload=\"warningMessage('" + success.ToString() + "');\"></body></html>");
            }
            catch (ThreadAbortException)
            {
                // This occurs when the page is redirected - Need to do nothing here!!
            }
            catch (Exception ex)
            {
                Response.Write("<html><head>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                Response.Write("<script language=\"javascript\" src=\"js/reviewSet.js\" type=\"text/javascript\"></script>");
                // The exception message is encoded because it is placed inside a quoted script
                // argument.
                Response.Write("</head><body onload=\"warningMessage('" + EncodeScriptArgument(ex.Message) + "');\"></body></html>");
            }
        }

        //fullBoolean
        private void fullBoolean_Click(object sender, EventArgs e)
        {
            try
            {
                // A valid query clears changed and opens the Boolean view through openBoolean. An
                // invalid one passes "False" to warningMessage, the same as Validate_Click does.
                bool IsValid = this.isValidQuery();
                if (IsValid)
                {
                    changed.Checked = false;
                    Response.Write("<html><head>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    Response.Write("<script language=\"javascript\" src=\"js/reviewSet.js\" type=\"text/javascript\"></script>");
                    Response.Write("</head><body onload=\"openBoolean();\"></body></html>");
                }
                else
                {
                    Response.Write("<html><head>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    Response.Write("<script language=\"javascript\" src=\"js/reviewSet.js\" type=\"text/javascript\"></script>");
                    Response.Write("</head><body onload=\"warningMessage('" + IsValid.ToString() + "');\"></body></html>");
                }
            }
            catch (ThreadAbortException)
            {
                // This occurs when the page is redirected - Need to do nothing here!!
            }
            catch (Exception ex)
            {
                Response.Write("<html><head>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                Response.Write("<script language=\"javascript\" src=\"js/reviewSet.js\" type=\"text/javascript\"></script>");
                Response.Write("</head><body onload=\"warningMessage('" + EncodeScriptArgument(ex.Message) + "');\"></body></html>");
            }
        }

        #endregion

        #region misc

        /// <summary>
        /// Checks whereClause against rsTableName through a data source. The data source is taken
        /// from the map by type, or built anew when none is found or when its table differs. A data
        /// source with zero records counts as invalid.
        /// </summary>
        private bool isValidQuery()
        {
            bool success = false;
            string where = whereClause.Text;
            where = where.Replace("  ", " ").Trim();

            // dbType and docCollType are passed by ref to GetDataSource.
            string dbType = "core";
            string docCollType = dsType.Text;
            // dsType holds the stored set's type on first view. When it is empty, as for a new
            // set, the selected dbSource radio value is used.
            if (docCollType == string.Empty)
            {
                docCollType = dbSource.SelectedItem.Value;
            }


            TypedRecordSetDataSource dataSource = this.GetDataSourceFromMap(docCollType) as TypedRecordSetDataSource;
            Midania.BusinessLogic.QueryParameters.DataSourceSortOrder sortOrder = Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortInSortClause;

            if (dataSource == null)
            {
                // This builds a data source when the map has none for this type.
                dataSource = GetDataSource(ref dbType, string.Empty, string.Empty, rsTableName.Text, sortOrder, string.Empty, ref docCollType, true) as TypedRecordSetDataSource;
            }
            else if (dataSource.TableName != rsTableName.Text)
            {
                // This rebuilds the data source when the mapped one points at a table other than
                // the current rsTableName.
                dataSource = GetDataSource(ref dbType, string.Empty, string.Empty, rsTableName.Text, sortOrder, string.Empty, ref docCollType, true) as TypedRecordSetDataSource;
            }

            // An empty data source fails the check without running IsQueryValid.
            if (dataSource.Count() == 0)
            {
                success = false;
            }
            else
            {
                success = dataSource.IsQueryValid(rsTableName.Text, where);
            }
            return success;
        }

        /// <summary>
        /// Radio index 0 returns the default text from sortText0. Any other index, including -1
        /// when nothing is selected, returns the custom text from sortText1.
        /// </summary>
        private string getSortText()
        {
            int index = sort.SelectedIndex;
            string sortText = string.Empty;
            if (index == 0)
            {
                sortText = sortText0.Text;
            }
            else
            {
                sortText = sortText1.Text;
            }
            return sortText;
        }

        /// <summary>
        /// Splits the selected entry on " / ": the first part is the form and the last part is the
        /// table. Example: "Intake / Docs" gives form "Intake" and table "Docs". A core-table entry
        /// with no separator gives an empty form and the whole text as the table.
        /// </summary>
        private void getReviewSetFormTableName(out string formName, out string tableName)
        {
            formName = string.Empty;
            tableName = string.Empty;
            int index = formList.SelectedIndex;
            string formTableConcat = formList.Items[index].Text;
            // " / " has no regex metacharacters, so it splits as plain text.
            string[] result = System.Text.RegularExpressions.Regex.Split(formTableConcat, " / ");
            formName = result.Length > 1 ? result[0] : string.Empty;
            // The last part is used, so a single-part entry still yields its whole text as the
            // table name.
            tableName = result[result.Length - 1];
        }
        #endregion
    }
}
