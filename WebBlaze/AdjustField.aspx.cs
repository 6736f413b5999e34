using System;
using System.Globalization;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Midania.BusinessLogic;
using IDataSource = Midania.BusinessLogic.IDataSource;

namespace Midania.Web.UI
{
  /// <summary>
  /// Summary description for AdjustField.
  /// </summary>
  public class AdjustField : PageBase
  {
    protected System.Web.UI.WebControls.ListBox HiddenItems;
    protected System.Web.UI.WebControls.TextBox FieldList;
    protected System.Web.UI.WebControls.ImageButton ok;
    protected System.Web.UI.WebControls.TextBox dirtyFlag;
    protected System.Web.UI.WebControls.ListBox ShownColumns;

    /// <summary>
    /// Removes from allFields every field that viewedFields also holds, comparing
    /// case-insensitively in the app culture. viewedFields is left as it was. Example: all {"Name",
    /// "Date"} and viewed {"name"} leave all as {"Date"}.
    /// </summary>
    void SeparateFields(StringCollection allFields, ref StringCollection viewedFields)
    {
      CultureInfo culture = CultureFormatProvider.Instance().Culture;

      // the items that are in both collections will be returned within viewed fields, we
      // don't want those to show up in both collections so we will remove those from all fields.
      StringCollection removeItems = new StringCollection();
      foreach ( string item in allFields )
      {
        string itemLower = item.ToLower( culture );
        bool isViewed = false;
        foreach ( string viewedItem in viewedFields )
        {
          if ( itemLower == viewedItem.ToLower( culture ) )
          {
            isViewed = true;
          }
        }
        if (isViewed)
          removeItems.Add( item );
      }
      foreach (string itemToRemove in removeItems)
      {
        // Remove drops one occurrence per call. A duplicate that is viewed was added to
        // removeItems once per copy, so every copy goes.
        allFields.Remove( itemToRemove );
      }
    }

    void AddAttributesToWebControls()
    {
      // A double click moves the item between the two list boxes through the client function
      // move().
      HiddenItems.Attributes.Add("ondblclick","move(AdjustField.HiddenItems, AdjustField.ShownColumns, null);");
      ShownColumns.Attributes.Add("ondblclick","move(AdjustField.ShownColumns, AdjustField.HiddenItems, AdjustField.ShownColumns);");
    }
    protected void Page_Load(object sender, System.EventArgs e)
    {
      try
      {
        VerifySessionState();
        // add java script to do double click events.
        AddAttributesToWebControls();

        string sourceType = GetDataSourceType();

        // The page has three cases. The first load fills the lists. A postback with dirtyFlag "1"
        // saves. Any other postback does nothing here.
        if( !IsPostBack )
        {

          IDataSource source = GetDataSourceFromMap(sourceType);
          if (source != null)
          {
            StringCollection allFields = source.GetAllFields();
            StringCollection viewedFields = source.GetViewedFields();

            SeparateFields(allFields, ref viewedFields);

            // Only the hidden list is sorted. The shown columns keep the viewed order.
            ArrayList sortedList = new ArrayList(allFields);
            sortedList.Sort(new TableColumnComparer());

            // fill all of the fields into the hidden fields box.
            HiddenItems.DataSource = sortedList;
            HiddenItems.DataBind();

            // fill the viewed fields into the shown columns box
            ShownColumns.DataSource = viewedFields;
            ShownColumns.DataBind();
          }
          // The flag is reset on every first load, so only a later postback carrying "1" saves.
          dirtyFlag.Text = "0";

        }
        // This page can run in one of two modes.  1.  Response to a form submit
        // so, the data was filled out on a previous page, and it has to
        // be saved.  2.  it is called directly from the program, and all it does is
        // display the data in the boxes.
        else if (dirtyFlag.Text.Equals("1"))
        {
          IDataSource source = GetDataSourceFromMap(sourceType);
          SLTMain.CaseInformation caseInfo = this.Session["caseinfo"] as SLTMain.CaseInformation;
          if (caseInfo != null && source != null)
          {
            // before sending it to the control, we need to see if it really changed.  Ifit didn't,
            // we don't want to recreate the CDP or force SAIL to run a new query.  So will will 
            // read the old text from the data source control and compare it.
            SLTMain.Settings settings = caseInfo.SettingsCase(User.Identity.Name);
            // For example, a name "X" and table "T" give the section "X-T".
            string settingsSectionKey = source.GetName () + "-" + source.TableName;
            string oldSetting = settings.get_SectionKey(settingsSectionKey, "ViewedFields");
            // This is a raw text comparison. An identical list skips both the save and the restart
            // of the search results.
            if (oldSetting != FieldList.Text)
            {
              // save this viewed fields so that we can retrieve it from SAIL during the upcoming query
              settings.set_SectionKey(settingsSectionKey, "ViewedFields", FieldList.Text);

              // Send a request to the toolbar to start the query with whatever was last in the other window!
              KillSearchResultsThread();  // don't kill search context
            }
          }

          Response.Write("<html><head>");
          Response.Write("<script language=\"javascript\" src=\"js/adjustField.js\" type=\"text/javascript\"></script>");
          Response.Write("</head><body onload=\"UpdateGridFields();\"></body></html>");
          // Response.End throws ThreadAbortException, which the first catch below swallows.
          Response.End();
        }
      }
      catch (System.Threading.ThreadAbortException)
      {
        // ignore.
      }
      catch( Exception ex )
      {
        Error err = new Error( ex );
        err.Send(Response, (Session.SessionInfo)this.Session );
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
  }
}
