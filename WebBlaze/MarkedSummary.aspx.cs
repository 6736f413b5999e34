/*
 * Builds family summaries from the grid's marked rows, or writes a page that prints the documents
 * of one row. Page_Load loads the session's typed record set into m_TypedDS and fills text fields
 * (source key, image flag, view-image right, row count) for the client script. A postback whose
 * query string says print goes to startPrint. ok_Click has SetMarkSet build m_Markset and pick
 * m_eMarkMode, asks the record set to generate family records, then scans it for the row positions
 * to mark. It writes those positions into a page whose onload returns them to the grid. Page_Load
 * runs before the button handlers, and only it sets m_TypedDS, which they all depend on.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using VELRONOR;
using SLTMain;
using Midania.BusinessLogic;
using IDataSource = Midania.BusinessLogic.IDataSource;

namespace Midania.Web.UI
{
	/// <summary>
	/// Summary description for MarkedSummary.
	/// </summary>
	//===========================================================
	public class MarkedSummary : Midania.Web.UI.PageBase
	//===========================================================
	{
		protected System.Web.UI.WebControls.Button printBtn;
		/// <summary>
		/// Semicolon-separated row positions: SetMarkSet parses each entry with Convert.ToInt32,
		/// and ok_Click takes the self-only path whenever this text is non-empty.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox markedRowsCollection;
		/// <summary>
		/// Row position that startPrint hands to getDocId to choose the record whose document id is
		/// printed.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox currentPrintRow;
		protected System.Web.UI.WebControls.TextBox DBCollectionId;
		/// <summary>
		/// Mark-mode choice: SetMarkSet accepts only the values "Marked", "UnMarked" and "All" and
		/// throws on any other.
		/// </summary>
		protected System.Web.UI.WebControls.RadioButtonList Summary;
		protected System.Web.UI.WebControls.TextBox sort;
		protected System.Web.UI.WebControls.TextBox currentImgIndex;
		protected System.Web.UI.WebControls.TextBox tableName;
		protected System.Web.UI.WebControls.TextBox totalRows;
		protected System.Web.UI.WebControls.TextBox printSelection;
		protected System.Web.UI.WebControls.Button printImgBtn;
		protected System.Web.UI.WebControls.TextBox IdCollection;
		protected System.Web.UI.WebControls.TextBox isPrinting;
		/// <summary>
		/// Page_Load sets this to "1" only when the data source key is "CoreSR"; for any other key
		/// the text is left as it came.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox IsSearchResultsDataSource;
		protected System.Web.UI.WebControls.Button ok;
		protected System.Web.UI.WebControls.CheckBox IncludeAllChildrenCheckBox;
		protected System.Web.UI.WebControls.RadioButtonList PrintOption;
		protected System.Web.UI.WebControls.TextBox dbSourceType;
		/// <summary>
		/// This field and canViewImages are filled from bool.ToString(), so the client script sees
		/// "True" or "False".
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tableHasImage;
		protected System.Web.UI.WebControls.TextBox canViewImages;
		protected System.Web.UI.WebControls.CheckBox UseTopLevelParent;
		protected System.Web.UI.WebControls.CheckBox MarkAddedSummaries;

		/// <summary>
		/// Set on every request by Page_Load from the data source map; it stays null if that lookup
		/// fails.
		/// </summary>
		private TypedRecordSetDataSource m_TypedDS = null;
		/// <summary>
		/// Mode handed to GenerateFamilyRecords; it starts as marked and SetMarkSet overwrites it
		/// on each OK click.
		/// </summary>
		private MarkModeEnum m_eMarkMode = MarkModeEnum.MM_Marked;
        /// <summary>
        /// SetMarkSet builds this from the marked positions, and GenerateFamilyRecords takes it by
        /// ref, so that call may replace it. ok_Click collects positions only when it is non-null
        /// afterwards.
        /// </summary>
        private IMarkSet m_Markset = null;

		//-------------------------------------------------------
		protected void Page_Load(object sender, System.EventArgs e)
		//-------------------------------------------------------
		{
			try
			{
                VerifySessionState();

				// The same key selects the source from the map and is echoed to dbSourceType.
				string strDataSourceKey = GetDataSourceType();
                dbSourceType.Text = strDataSourceKey;

                if(strDataSourceKey == "CoreSR")
                    IsSearchResultsDataSource.Text = "1";

                // A missing map entry and an entry of the wrong type both end in the same
                // exception, which the catch below reports through Error.Send.
                IDataSource objIDataSource = GetDataSourceFromMap(strDataSourceKey);
                if (objIDataSource == null)
                    throw new Exception("Invalid Data Source.");

                m_TypedDS = objIDataSource as TypedRecordSetDataSource;
                if (m_TypedDS == null)
                    throw new Exception("Invalid Data Source.");

                // Culture used to format the row counts written into the text fields.
                IFormatProvider theFormatProvider = CultureFormatProvider.Instance().Culture;

                tableHasImage.Text = m_TypedDS.HasImage().ToString();

                // Needs a CaseInformation in the session under "caseinfo"; without one, the
                // Permissions call throws into the catch below.
                SLTMain.CaseInformation iCase = Session["caseinfo"] as SLTMain.CaseInformation;
                SLTMain.Permissions myPerms = iCase.Permissions();


                // "True" only when the case permissions grant the view-image right.
                canViewImages.Text = myPerms.HasRight(SLTMain.RemotePermissionEnum.rpViewImage).ToString();
                // Each onclick returns the script's result, so printSummaries and hideOKBtn decide
                // whether the button submits.
                printImgBtn.Attributes.Add("onclick", "javascript:return printSummaries();");
                ok.Attributes.Add("onclick", "javascript:return hideOKBtn();");

                // ok_Click treats a Count of -1 as a source with no known count, so "-1" can
                // appear here as well.
                this.totalRows.Text = m_TypedDS.Count().ToString(theFormatProvider);

                PrintOption.Attributes.Add( "onclick", "javascript:setPrintOption();");


                // A postback asked for with whatToDo=print hides the mark-mode list and writes the
                // print page. Other postbacks go on to the button handlers.
                if (IsPostBack)
                {
                    string theWhatToDo = this.Request.QueryString.Get("whatToDo");

                    if (theWhatToDo.Equals("print"))
                    {
                        Summary.Attributes.Add("style", "display:none;");
                        startPrint();
                    }
                }
				else
				{
					// First load only: selects the second mark-mode item and switches the three
					// family options on, whatever the controls held before.
					Summary.SelectedIndex = 1;
                    this.totalRows.Text = m_TypedDS.Count().ToString(theFormatProvider);

					// override persisted fields settings (if any)
                    this.IncludeAllChildrenCheckBox.Checked = true;
                    this.UseTopLevelParent.Checked  = true;
                    this.MarkAddedSummaries.Checked = true;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Eat these. It is caused by Response.End();
            }
			catch (Exception ex)
			{
				Error objErr = new Error(ex);
				objErr.Send(Response, Session);
			}
		}

        /// <summary>
        /// Same path as a print postback in Page_Load: hide the mark-mode list, then write the
        /// print page.
        /// </summary>
        protected void printImgBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                Summary.Attributes.Add("style", "display:none;");
                startPrint();
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Eat these. It is caused by Response.End();
            }
            catch (Exception ex)
            {
                Error objErr = new Error(ex);
                objErr.Send(Response, Session);
            }
        }

        protected void ok_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_TypedDS == null)
                    throw new Exception("Invalid Data Source.");

                //##MARKED_SUMMARIES##
                bool bIncludeChildren = this.IncludeAllChildrenCheckBox.Checked;
                bool bMarkSummaries = this.MarkAddedSummaries.Checked;
                // Must run before GenerateFamilyRecords, because it sets m_eMarkMode and
                // m_Markset, which that call uses.
                String strSelectedMarkSet = SetMarkSet();

                // Where to get the fields/attributes from for the summary
                bool bSelfOnly = (this.markedRowsCollection.Text.Length != 0);

                // Flags are: Include Children, Mark, Use Top Level Parent, Self Only, Mode, MarkSet
                m_TypedDS.GenerateFamilyRecords(	     bIncludeChildren
                                                ,  bMarkSummaries
                                                ,  this.UseTopLevelParent.Checked
                                                ,  bSelfOnly
                                                , m_eMarkMode
                                                , ref m_Markset
                                               );

                // Gathers "position;" entries. For example, matches at positions 3 and 7 give
                // "3;7;", and the trailing ';' is cut below to leave "3;7".
                String szResult = String.Empty;

                // If GenerateFamilyRecords leaves m_Markset null, szResult stays empty and the
                // grid gets no positions.
                if (m_Markset != null)
                {
                    // If everything was fine, and there are records in the recordset
                    // (or if it isn't a database, and the count is -1)
                    int nRecCount = m_TypedDS.Count();
                    // A count of -1 is still scanned, because the source has no known row count.
                    if (nRecCount > 0 || nRecCount == -1)
                    {
                        IFormatProvider theFormatProvider = CultureFormatProvider.Instance().Culture;
                        // For example, "A;B;" splits into A, B and "", and dropping the last entry
                        // leaves A and B. An empty mark set string splits into a single "", which
                        // is dropped too.
                        ArrayList alMarked = new ArrayList(strSelectedMarkSet.Split(';'));
                        
                        // ArrayList.Add leaves and empty string entry at the end.
                        // If Marked Only is chosen, an empty string is going to
                        // be in the array (because the selected mark set didn't contain 
                        // one).
                        if (alMarked.Count > 0)
                            alMarked.RemoveAt(alMarked.Count - 1);

                        // The do/while visits each row once, starting at the first, until MoveNext
                        // returns false.
                        m_TypedDS.MoveFirst();

                        if (!m_TypedDS.EOF())
                        {
                            do
                            {
                                // A row counts when summaries are being marked and it is in
                                // m_Markset. Only when that test fails does a self-only run
                                // compare the row's full string with the mark set entries.
                                if (bMarkSummaries && m_TypedDS.IsCurrentRowMarked(m_Markset))
                                    szResult += m_TypedDS.Position().ToString(theFormatProvider) + ";";
                                else if (bSelfOnly)
                                {
                                    String strValue = m_TypedDS.GetFullString();
                                    if (alMarked.Contains(strValue))
                                        szResult += m_TypedDS.Position().ToString(theFormatProvider) + ";";
                                }

                            } while (m_TypedDS.MoveNext());

                            // Leaves the record set back on its first row after the scan.
                            m_TypedDS.MoveFirst();
                        }

                        // Otherwise, chop off the final ';'
                        if (szResult.Length != 0)
                            szResult = szResult.Substring(0, szResult.Length - 1);
                    }
                }
                String strDataSource = GetDataSourceType();

                // Writes a bare page that loads the grid scripts and, on load, passes the
                // positions to CopyMarkedRowsValue, reloads the grid for this data source and
                // closes the window.
                Response.Write("<html><head>");
                Response.Write("<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                Response.Write("</head><body onload=\"CopyMarkedRowsValue('"+szResult+"');ReloadGrid('" + strDataSource + "');window.close();\"></body></html>");

            }
            catch (System.Threading.ThreadAbortException)
            {
                // Eat these. It is caused by Response.End();
            }
            catch (Exception ex)
            {
                Error objErr = new Error(ex);
                objErr.Send(Response, Session);
            }
        }

        /// <summary>
        /// Finds the document id of the row in currentPrintRow and writes a no-cache page whose
        /// onload calls the client startPrint with it, encoded by EncodeScriptArgument.
        /// </summary>
        private void startPrint()
        {

            string strRowIndex = this.currentPrintRow.Text;
            string strDocIds = string.Empty;
            strDocIds = getDocId(m_TypedDS, strRowIndex);

            if (strDocIds != null || strDocIds.Length > 0)
            {
                Response.Write("<html><head><title>Print Summaries' Images</title>"
                                + "<meta http-equiv=\"Pragma\" content=\"no-cache\"/>"
                                + "<meta http-equiv=\"Expires\" content=\"-1\"/>"
                                + "<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>"
                                + "<script language=\"javascript\" src=\"js/grid.js\" type=\"text/javascript\"></script>"
                                + "<body onload=\"startPrint('" + EncodeScriptArgument(strDocIds) + "');\">"
                                + "</body></html>");
            }
        }

        /// <summary>
        /// Moves the source to the row given by rowId and returns that row's begin-doc field value.
        /// It returns an empty string when the source has no images.
        /// </summary>
        private string getDocId(Midania.BusinessLogic.IDataSource core, string rowId)
        {
            string szDoc = String.Empty;
            int index = 0;
            int nPos = 0;
            int nCount = 0;

            if (core != null)
            {
                nPos = core.Position();
                nCount = core.Count();

                if (nPos == nCount)
                    nPos += 1;
            }

            // rowId is parsed only when the source has rows or an unknown count (-1); with a Count
            // of 0, index stays 0 and the move goes to position 0.
            if (nCount > 0 || nCount == -1)
            {
                IFormatProvider theFormatProvider = CultureFormatProvider.Instance().Culture;
                // Text that is not an integer makes Convert.ToInt32 throw, and the caller's catch
                // reports it.
                index = Convert.ToInt32(rowId, theFormatProvider);
            }

            String szBegDocCol = core.GetBegDocColumn();
            // The value is read only after the move, so it belongs to the chosen row.
            core.Move(index);

            // This is the source's HasImage flag, not the user's view-image right.
            bool canViewImages = core.HasImage();
            if (canViewImages)
            {
                szDoc = core.GetFieldValue(szBegDocCol, null);
            }

            return szDoc;
        }

        // ##MARKED_SUMMARIES##
        private string SetMarkSet()
        {
            // Turns the marked positions into m_Markset and picks the mode. It returns the
            // database mark set string that ok_Click matches rows against.
            String szRows = this.markedRowsCollection.Text;
            String strDbMarkSet = "";

            // With no marked rows, m_Markset is not touched and strDbMarkSet stays "", so every
            // mode returns an empty string.
            if (szRows.Length != 0)
            {
                IFormatProvider theFormatProvider = CultureFormatProvider.Instance().Culture;
                // For example, "2;5;9" becomes {2, 5, 9}. An empty entry, such as one left by a
                // trailing ';', makes Convert.ToInt32 throw.
                String[] szSplitRows = szRows.Split(';');
                int nTotalRows = szSplitRows.Length;
                int[] nMarkRows = new int[nTotalRows];
                for (int i=0; i <  nTotalRows; ++i)
                    nMarkRows[i] = Convert.ToInt32(szSplitRows[i], theFormatProvider);

                // Returns the mark set object and, through out, the string form that ok_Click
                // splits on ';'.
                this.m_Markset = m_TypedDS.GetMarkSet (nMarkRows, out strDbMarkSet);
            }

            String strSelectedMarkSet;
            // All three modes return the same string; they differ only in the mode passed to
            // GenerateFamilyRecords.
            switch (Summary.SelectedItem.Value)
            {
                case "Marked":
                    this.m_eMarkMode = MarkModeEnum.MM_Marked;
                    strSelectedMarkSet = strDbMarkSet;
                    break;
                case "UnMarked":
                    this.m_eMarkMode = MarkModeEnum.MM_Unmarked;
                    strSelectedMarkSet = strDbMarkSet;
                    break;
                case "All":
                    this.m_eMarkMode = MarkModeEnum.MM_All;
                    strSelectedMarkSet = strDbMarkSet;
                    break;
                default:
                    throw new Exception("Unknown Mark Mode: " + Summary.SelectedItem.Value);
            }

            return strSelectedMarkSet;

        }

        /// <summary>
        /// Writes the window title for the whatToDo query value. Values other than "familySummary"
        /// and "print" write nothing.
        /// </summary>
        public void EmitTitle()
        {

            try
            {
                String theWhatToDo = this.Request.QueryString.Get("whatToDo");
                if (theWhatToDo.Equals("familySummary"))
                    Response.Write("Include Family Summaries");
                else if (theWhatToDo.Equals("print"))
                    Response.Write("Print Documents");
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Eat these. It is caused by Response.End();
            }
            catch (Exception ex)
            {
                Error objErr = new Error(ex);
                objErr.Send(Response, Session);
            }
        }

	#region Web Form Designer generated code
		//-------------------------------------------------------------------
		override protected void OnInit(EventArgs e)
		//-------------------------------------------------------------------
		{
			InitializeComponent();
			base.OnInit(e);
		}

		//-------------------------------------------------------------------
		private void InitializeComponent()
		//-------------------------------------------------------------------
		{
		}
	#endregion
    }
}
