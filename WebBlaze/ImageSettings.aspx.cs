/*
 * Lets the user choose how images are labelled, either as a stamp or as free text, and keeps the
 * choice in the per-user case settings under the "ImageLabels" section. On the first request
 * DrawPage fills the controls from those settings and builds two lookup tables: predefined label
 * texts from the global settings, and the data source's fields. OK writes the controls back and
 * redraws, and Cancel only redraws. The OK button starts disabled after each draw until client
 * script enables it. Each method fetches the case information from the "caseinfo" session entry
 * and the user's settings on first use into m_CaseInfo and m_Settings.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using SLTData=VELRONOR;
using MidaniaBL=Midania.BusinessLogic;
using MidaniaSession=Midania.Session;
namespace Midania.Web.UI
{
    public class ImageSettings : Midania.Web.UI.PageBase
    {
        /// <summary>
        /// Receives the stored LabelAll value as text, such as "True" or "False" as written by
        /// ok_Click; the labelAll check box itself is not set from it here.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox labelAllChecked;
        protected System.Web.UI.WebControls.TextBox labelLocation;
        protected System.Web.UI.WebControls.TextBox labelText;
        protected System.Web.UI.WebControls.CheckBox labelAll;
        protected System.Web.UI.WebControls.Table predefined;
        protected System.Web.UI.WebControls.Button ok;
        protected System.Web.UI.WebControls.Table fieldTbl;
        /// <summary>
        /// These two caches are filled on first use inside each handler, because a new page object
        /// serves each request.
        /// </summary>
        private SLTMain.CaseInformation m_CaseInfo;
        private SLTMain.Settings m_Settings;
        protected System.Web.UI.WebControls.CheckBox chkUseDocIdForStamp;
        /// <summary>
        /// Written as IncrementByPage and starts at "0". GetSettingsInfo does not run on a postback
        /// before ok_Click, so a stamp save with neither increment button checked stores "0".
        /// </summary>
        private string strIncrementByPage = "0";
        protected System.Web.UI.WebControls.RadioButton rbnIncrementByPage;
        protected System.Web.UI.WebControls.RadioButton rbnIncrementByDocument;
        private string strDocId = string.Empty;
        /// <summary>
        /// Stamp mode flag: "1" for stamp, "0" for free-text label; read from settings on the first
        /// draw and set from the radio buttons on save.
        /// </summary>
        private string strIsStamp = "0";
        protected System.Web.UI.WebControls.Button cancel;
        protected System.Web.UI.WebControls.RadioButton rbnStamp;
        protected System.Web.UI.WebControls.RadioButton rbnLabel;
        protected System.Web.UI.WebControls.Label lblDispText2;
        protected System.Web.UI.WebControls.Label lblDispText;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                VerifySessionState();
                // attach changed event to the check boxes and edit box
                // they will run a javascript function to change the state of the OK button.
                labelAll.Attributes.Add("onclick", "javascript:enableOKButton();");
                labelText.Attributes.Add("onkeyup", "javascript:enableOKButton();");
                rbnLabel.Attributes.Add("onclick", "javascript:OnStampLabelClick();enableOKButton();");
                rbnStamp.Attributes.Add("onclick", "javascript:OnStampLabelClick();enableOKButton();");
                rbnIncrementByPage.Attributes.Add("onclick", "javascript:enableOKButton();");
                rbnIncrementByDocument.Attributes.Add("onclick", "javascript:enableOKButton();");

                // Controls are filled from settings only on the first request; on a postback they
                // keep the posted values until ok_Click or cancel_Click redraws.
                if (!IsPostBack)
                {
                    DrawPage();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // this exception gets thrown as part of normal redirect.
            }
            catch (Exception exc)
            {
                // Any other failure is wrapped in the business-layer error object and sent to the
                // response with the session info.
                MidaniaBL.Error error = new MidaniaBL.Error(exc);
                error.Send(Response, (Midania.Session.SessionInfo)this.Session);
            }
        }

        private void DrawPage()
        {
            // GetSettingsInfo caches m_CaseInfo and m_Settings, which the next two calls then
            // reuse.
            GetSettingsInfo();
            GetPredefined();
            GetFields();
            // OK is disabled after every draw, including after a save or a cancel, so only the
            // client-side enableOKButton handlers attached in Page_Load turn it back on.
            ok.Enabled = false;
        }

        protected void ok_Click(object sender, System.EventArgs e)
        {
            // get our CaseInfo object and save it to a local member
            if (m_CaseInfo == null) { m_CaseInfo = this.Session["caseinfo"] as SLTMain.CaseInformation; }

            // get our Settings object and save it to a local member
            if (m_Settings == null) { m_Settings = m_CaseInfo.SettingsCase(User.Identity.Name); }

            // Stamp mode stores Stamp "1" and the fixed label text "#<DocId>" in place of the
            // typed text, plus the chosen increment; with neither increment button checked, the
            // field's earlier value is kept.
            if (rbnStamp.Checked)
            {
                strIsStamp = "1";
                strDocId = "#<DocId>";
                if (rbnIncrementByPage.Checked)
                    strIncrementByPage = "1";
                else if (rbnIncrementByDocument.Checked)
                    strIncrementByPage = "0";
                m_Settings.set_SectionKey("ImageLabels", "Stamp", strIsStamp);
                m_Settings.set_SectionKey("ImageLabels", "LabelText", strDocId);
            }
            else if (rbnLabel.Checked)
            {
                // Label mode always stores IncrementByPage "0" and takes the label text as typed.
                strIsStamp = "0";
                strIncrementByPage = "0";
                m_Settings.set_SectionKey("ImageLabels", "Stamp", strIsStamp);
                m_Settings.set_SectionKey("ImageLabels", "LabelText", labelText.Text);
            }
            else
            {
                // Nothing is saved and DrawPage is skipped, so the page returns with the posted
                // control values.
                return;
            } //All the controls without defaults are unselected.Do Nothing!

            // Written after either branch, so the stored IncrementByPage matches the mode just
            // saved.
            m_Settings.set_SectionKey("ImageLabels", "IncrementByPage", strIncrementByPage);

            // Stored with Boolean.ToString, so the value is "True" or "False".
            m_Settings.set_SectionKey("ImageLabels", "LabelAll", labelAll.Checked.ToString());

            // Saved as entered; GetSettingsInfo puts "6" in the box only when the stored text is
            // empty.
            m_Settings.set_SectionKey("ImageLabels", "LabelLocation", labelLocation.Text);

            // draw the page
            DrawPage();
        }
        /// <summary>
        /// Copies the stored ImageLabels values into the controls and sets the mode and increment
        /// radio buttons from the Stamp and IncrementByPage values.
        /// </summary>
        private void GetSettingsInfo()
        {
            // get our CaseInfo object and save it to a local member
            if (m_CaseInfo == null)
                m_CaseInfo = this.Session["caseinfo"] as SLTMain.CaseInformation;

            // get our Settings object and save it to a local member
            if (m_Settings == null)
                m_Settings = m_CaseInfo.SettingsCase(User.Identity.Name);

            strIncrementByPage = m_Settings.get_SectionKey("ImageLabels", "IncrementByPage");
            strIsStamp = m_Settings.get_SectionKey("ImageLabels", "Stamp");

            labelText.Text = m_Settings.get_SectionKey("ImageLabels", "LabelText");

            labelAllChecked.Text = m_Settings.get_SectionKey("ImageLabels", "LabelAll");

            string strLabelLocation = m_Settings.get_SectionKey("ImageLabels", "LabelLocation");
            if (strLabelLocation.Length == 0) strLabelLocation = "6";
            labelLocation.Text = strLabelLocation;
            // Stamp "1" empties the label text box, because the stored text is then the fixed
            // "#<DocId>". It also checks one increment button: IncrementByPage "1" picks by page,
            // and any other value picks by document.
            if (strIsStamp.Equals("1"))
            {
                labelText.Text = string.Empty;
                rbnStamp.Checked = true;
                rbnLabel.Checked = false;
                if (strIncrementByPage.Equals("1"))
                    rbnIncrementByPage.Checked = true;
                else
                    rbnIncrementByDocument.Checked = true;
            }
            else if (strIsStamp.Equals("0"))
            {
                rbnLabel.Checked = true;
                rbnStamp.Checked = false;
            }
            else
            {
                // Any other Stamp value, such as an empty one before anything was saved, leaves
                // both mode buttons unchecked, so ok_Click saves nothing until the user picks a
                // mode.
                rbnLabel.Checked = false;
                rbnStamp.Checked = false;
            }
        }

        /// <summary>
        /// Fills the predefined table from the settings returned by SettingsGlobal rather than the
        /// per-user m_Settings; ImageLabels/count holds the number of entries and keys "1" to count
        /// hold the texts.
        /// </summary>
        private void GetPredefined()
        {
            // get our CaseInfo object and save it to a local member
            if (m_CaseInfo == null)
            {
                m_CaseInfo = this.Session["caseinfo"] as SLTMain.CaseInformation;
            }

            // get our Settings object and save it to a local member
            if (m_Settings == null)
            {
                m_Settings = m_CaseInfo.SettingsCase(User.Identity.Name);
            }

            // Key numbers are formatted with the business-layer culture so they are written and
            // read back in the same form.
            System.Globalization.CultureInfo cultureInfo = MidaniaBL.CultureFormatProvider.Instance().Culture;
            
            SLTMain.ISettings ISettings = m_CaseInfo.SettingsGlobal(String.Empty);
            string strCount = ISettings.get_SectionKey("ImageLabels", "count");
            // When no count exists yet, the 17 default texts are written once under keys "1" to
            // "17" and count is set to "17", so later requests read them back from the settings.
            if (strCount.Length == 0)	// no predefined labels yet
            {
                // hard code some default values for first initialization
                string[] strArray = { "Accountant-Client Privileged",  "Attorney Eyes Only", 
	                                  "Attorney Work Product",          "Attorney-Client Privileged",
	                                  "Authenticated",                  "Checked",
	                                  "Confidential",                   "Draft",
	                                  "Duplicate",                      "Important",
	                                  "In Camera Review",               "Incomplete",
	                                  "Official Copy",                  "Physician-Patient Privileged",
	                                  "Processed",                      "Protective Order",
	                                  "Redacted" };
                int count = 0;
                int intArray;

                // insert the array values into the settings
                intArray = strArray.Length;
                ISettings.set_SectionKey("ImageLabels", "count", intArray.ToString(cultureInfo));
                count = 0;
                foreach (string str in strArray)
                {
                    ISettings.set_SectionKey("ImageLabels", (count+1).ToString(cultureInfo), str);
                    count++;
                }
            }

            // read back the settings
            strCount = ISettings.get_SectionKey("ImageLabels", "count");
            // Parsed without a culture argument; a non-numeric stored count throws here.
            int intCount = int.Parse(strCount);

            string strValue;
            TableRow tblRow;
            TableCell tblCell;
            for (int i = 0; i < intCount; i++)
            {
                // Setting keys are 1-based and row IDs 0-based: key "1" becomes row "row0" with
                // cell "row0Txt".
                strValue = ISettings.get_SectionKey("ImageLabels", (i + 1).ToString(cultureInfo));
                tblRow = new TableRow();
                tblCell = new TableCell();
                // The text is HTML-encoded because the cell's Text is rendered as markup.
                tblCell.Text = HttpUtility.HtmlEncode(strValue);
                tblCell.CssClass = "clLookup";
                tblCell.ID = "row" + i.ToString() + "Txt";
                tblRow.Controls.Add(tblCell);
                tblRow.ID = "row" + i.ToString();
                // In an inline handler, id resolves to the row's own id, so selectPredefined
                // receives, for example, "row0".
                tblRow.Attributes.Add("onclick", "javascript:selectPredefined(id);");
                tblRow.Attributes.Add("onmouseover", "javascript:mouseoverEvent(id);");
                tblRow.Attributes.Add("onmouseout", "javascript:mouseoutEvent(id);");
                tblRow.CssClass = "clLookupTR";
                this.predefined.Rows.Add(tblRow);
            }
        }
        /// <summary>
        /// Lists the data source's fields as stamp choices only when GetDataSourceType returns
        /// null, in which case a CoreDatabase is built from the case information; otherwise the
        /// field table stays empty and lblDispText is left unchanged.
        /// </summary>
        private void GetFields()
        {
            // get our CaseInfo object and save it to a local member
            if (m_CaseInfo == null)
            {
                m_CaseInfo = this.Session["caseinfo"] as SLTMain.CaseInformation;
            }

            m_CaseInfo.SettingsGlobal(String.Empty);

            string strDataSourceType = GetDataSourceType();

            MidaniaBL.IDataSource localCoreDatabase = null;
            if (strDataSourceType == null)
            {
                localCoreDatabase = new MidaniaBL.CoreDatabase(m_CaseInfo);
            }
            
            if (localCoreDatabase != null)
            {
                // The table name is compared case-insensitively by upper-casing it; only for
                // "STDTABLE" does the label name the beginning document column.
                if (localCoreDatabase.TableName.ToUpper().Equals("STDTABLE"))
                {
                    lblDispText.Text = "Use " + localCoreDatabase.GetBegDocColumn() + " For Stamp";
                }

                StringCollection stringcollFields = localCoreDatabase.GetAllFields();

                ArrayList localArrayList = new ArrayList(stringcollFields);

                // Fields are sorted with TableColumnComparer before the rows are built, so the row
                // IDs follow the sorted order.
                localArrayList.Sort(new MidaniaBL.TableColumnComparer());

                int intCount = localArrayList.Count;
                TableRow tblRow;
                TableCell tblCell;

                for (int i = 0; i < intCount; i++)
                {
                    string strValue = localArrayList[i].ToString();

                    SLTData.FieldTypeEnum eColumnType = localCoreDatabase.GetFieldType(strValue);

                    switch (eColumnType)
                    {
                        // Fields of the DocId variable type get no row, but the index still
                        // advances, so IDs leave a gap: if the field at sorted index 2 is skipped,
                        // the rows are field0, field1 and field3.
                        case SLTData.FieldTypeEnum.SEFT_DocIdVar:
                        // we don't add DOCID to the list of available stamps
                        break;
                        default:

                            {
                                tblRow = new TableRow();
                                tblCell = new TableCell();
                                tblCell.Text = HttpUtility.HtmlEncode(strValue);
                                tblCell.CssClass = "clLookup";
                                tblCell.ID = "field" + i.ToString() + "Txt";
                                tblRow.Controls.Add(tblCell);
                                tblRow.ID = "field" + i.ToString();
                                // selectField receives the row's own id, such as "field0".
                                tblRow.Attributes.Add("onclick", "javascript:selectField(id);");
                                tblRow.Attributes.Add("onmouseover", "javascript:mouseoverEvent(id);");
                                tblRow.Attributes.Add("onmouseout", "javascript:mouseoutEvent(id);");
                                tblRow.CssClass = "clLookupTR";
                                this.fieldTbl.Rows.Add(tblRow);
                            }
                            break;
                    } //eof switch
                } //eof for
            }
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// Redraws from the stored settings, replacing unsaved edits in the controls and disabling
        /// OK again.
        /// </summary>
        protected void cancel_Click(object sender, System.EventArgs e)
        {
            DrawPage();
        }
}
}
