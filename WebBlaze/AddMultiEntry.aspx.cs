/*
 * Lets the user add a set of lookup entries to one field across chosen rows of a typed record-set
 * data source, from a popup window. Page_Load runs on every request, including the postback from
 * the OK button. It resolves the data source named by the dsType query value and asks LookupFinder
 * which lookup table, column, key and value serve the field. It copies these into hidden text
 * boxes for client script and attaches the client click handlers. ok_Click then uses m_fieldName
 * and m_typedDS, which Page_Load set earlier in the same request, to apply the entries to the
 * marked, unmarked or all rows. It answers with a small page that reloads the grid and closes the
 * popup.
 */
using System;
using System.Collections.Specialized;
using System.Web.UI.WebControls;
using Midania.Session;
using Midania.BusinessLogic;
using SLTMain;
using VELRONOR;
using System.Globalization;

namespace Midania.Web.UI
{
	public class AddMultiEntry : Midania.Web.UI.PageBase
	{			
        protected RadioButtonList Summary;
        protected ListBox addMulti;
        protected TextBox header;
        protected TextBox lkupTblName;
        protected TextBox cellId;
        protected TextBox columnName;
        protected TextBox fieldName;
        protected TextBox lkupKey;
        protected TextBox lkupValue;
        protected TextBox dsType;
        protected Button ok;
        protected TextBox markedRowsCollection;
        protected TextBox LookupItems;
        protected ImageButton lookup;
        protected TextBox fromForm;

        /// <summary>
        /// Raw columnName query value; Page_Load sets it on every request, and ok_Click uses it as
        /// the target field even when the lookup supplies a different column name.
        /// </summary>
        private string m_fieldName = string.Empty;
        /// <summary>
        /// Resolved again on every request; null when the map has no entry for the type or the
        /// entry is not a TypedRecordSetDataSource.
        /// </summary>
        private TypedRecordSetDataSource m_typedDS;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Verify that a WebBlaze session exists
                VerifySessionState();

                CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;

                string theDataSourceType = Request.QueryString.Get("dsType");

                m_fieldName = Request.QueryString.Get("columnName");
                fieldName.Text = m_fieldName;

                string whichCellId = Request.QueryString.Get("cellId");
                // The empty default keeps Equals safe when whatFormat is absent; fromForm becomes
                // "1" only when the popup was opened from the form view.
                string clickLoc = GetQueryString("whatFormat", string.Empty);
                if (clickLoc.Equals("form"))
                    fromForm.Text = "1";

                // The "as" cast turns both a missing entry and a wrong type into null, and both
                // cases are rejected below.
                m_typedDS = this.GetDataSourceFromMap(theDataSourceType) as TypedRecordSetDataSource;

                if (m_typedDS == null)
                {
                    throw new Exception("Invalid Data Source.");
                }

                LookupFinder lookupFinder = new LookupFinder(caseInfo);
                string theColumn;
                string theKey;
                string theValue;
                // Returns the lookup table name and fills the column, key and value through out
                // parameters.
                string tableName = lookupFinder.GetLookupTable(m_typedDS, m_fieldName, out theColumn, out theKey, out theValue);

                dsType.Text = theDataSourceType;
                lkupTblName.Text = tableName;

                // Falls back to the field itself when the lookup names no column; for example,
                // columnName=Author with an empty theColumn gives columnName.Text "Author".
                if (theColumn.Length == 0)
                {
                    theColumn = m_fieldName;
                }

                columnName.Text = theColumn;
                lkupKey.Text = theKey;
                lkupValue.Text = theValue;
                cellId.Text = whichCellId;

                // Browsers cancel the click's postback when an onclick handler returns false, so
                // these script results decide whether the button submits.
                lookup.Attributes.Add("onclick", "return getLookupParams();");
                ok.Attributes.Add("onclick", "return isEmpty();");

                if (!IsPostBack)
                {
                    // Set only on first load so that the user's choice survives postbacks.
                    Summary.SelectedIndex = 1;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Ignore from Response.Redirect
            }
            catch (Exception ex)
            {
                // Any other failure, including an unresolved data source, is reported through
                // Error.Send instead of the page.
                Error err = new Error(ex);
                err.Send(Response, (SessionInfo)this.Session);
            }
        }

        protected void ok_Click(object sender, EventArgs e)
        {
            // The click does nothing unless the session's GridEditMode is missing or holds a value
            // other than "1"; in that case no response body is written.
            if (this.Session["GridEditMode"] == null || (this.Session["GridEditMode"] != null && this.Session["GridEditMode"].ToString() != "1"))
            {
                try
                {
                    // Checked again because Page_Load reports its own failures but the click event
                    // still runs afterwards.
                    if (m_typedDS == null)
                    {
                        throw new Exception("Invalid Data Source.");
                    }

                    CultureInfo culture = CultureFormatProvider.Instance().Culture;

                    IMarkSet markSet = null;
                    // A semicolon-separated row list, for example "3;7;12" becomes [3, 7, 12] and
                    // is passed to GetMarkSet; when the list is empty, markSet stays null.
                    string markedRows = markedRowsCollection.Text;
                    if (markedRows.Length != 0)
                    {
                        string[] rows = markedRows.Split(';');
                        int count = rows.Length;
                        int[] intRows = new int[count];
                        for (int i = 0; i < count; i++)
                        {
                            // A non-numeric piece, including an empty piece left by a trailing
                            // ";", throws here and is reported by the catch below.
                            intRows[i] = Convert.ToInt32(rows[i], culture);
                        }

                        string markSetInfo;
                        markSet = m_typedDS.GetMarkSet(intRows, out markSetInfo);
                    }

                    MarkModeEnum mode = MarkModeEnum.MM_Marked;
                    // The item values must be exactly "All", "Marked" or "UnMarked"; any other
                    // value throws.
                    switch (Summary.SelectedItem.Value)
                    {
                        case "All":
                            mode = MarkModeEnum.MM_All;
                            break;
                        case "Marked":
                            mode = MarkModeEnum.MM_Marked;
                            break;
                        case "UnMarked":
                            mode = MarkModeEnum.MM_Unmarked;
                            break;
                        default:
                            throw new Exception("Unknown Mark Mode: " + Summary.SelectedItem.Value);
                    }

                    StringCollection entryListSC = new StringCollection();

                    // Entries are separated by 'þ' and empty pieces are dropped, so "AþþBþ" adds
                    // only A and B.
                    string[] entryValues = LookupItems.Text.Split('þ');
                    int entryLength = entryValues.Length;
                    for (int j = 0; j < entryLength; j++)
                    {
                        if (entryValues[j].Length != 0)
                        {
                            entryListSC.Add(entryValues[j]);
                        }
                    }

                    // markSet is passed by ref, so the call may fill or replace the null or built
                    // mark set.
                    m_typedDS.AddMultiEntries(entryListSC, m_fieldName, mode, ref markSet);

                    string dsType = GetDataSourceType();
                    Response.Write("<html><head>");
                    Response.Write("<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    // The reply loads grid.js and common.js, then on load calls ReloadGrid for the
                    // current data-source type and closes the popup window.
                    Response.Write("</head><body onload=\"ReloadGrid('" + dsType + "');window.close();\"></body></html>");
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
