/*
 * Serves a lookup list editor. The lookup parameters arrive in the query string and are echoed
 * into text boxes. A typed record-set data source is taken from the session map or, failing that,
 * built for the core source. The lookup items are then rendered as XML through an XSLT. On a
 * postback whose editSuccess box holds "-1", the item named by the itemShortCut and itemValue
 * boxes is deleted before the list is fetched, so the rendered list already lacks it. EmitTitle is
 * called on its own to write the page title.
 */
namespace Midania.Web.UI
{
  using System;
  using System.ComponentModel;
  using System.Web;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;
  using Midania.BusinessLogic;

  /// <summary>
  /// Summary description for Lookup.
  /// </summary>
  public class Lookup : PageBase
  {
    protected System.Web.UI.WebControls.TextBox lkupBehavior;
    protected System.Web.UI.WebControls.TextBox lkupTable;
    protected System.Web.UI.WebControls.TextBox lkupSource;
    protected System.Web.UI.WebControls.TextBox lkupField;
    protected System.Web.UI.WebControls.TextBox lkupColumn;
    protected System.Web.UI.WebControls.TextBox lkupKey;
    protected System.Web.UI.WebControls.TextBox lkupValue;
    protected System.Web.UI.WebControls.TextBox itemShortCut;
    protected System.Web.UI.WebControls.TextBox itemValue;
    protected System.Web.UI.WebControls.TextBox editSuccess;
    protected System.Web.UI.WebControls.Xml lookupXML;

    protected void Page_Load(object sender, System.EventArgs e)
    {
      try
      {
        VerifySessionState();
        Lookups lookupMgt = new Lookups();

        string source = Request.QueryString.Get("src");
        string tableName = Request.QueryString.Get("lookupName");
        string behavior = Request.QueryString.Get("behavior");
        string lookupFieldName = Request.QueryString.Get("lookupFieldName");
        string columnName = Request.QueryString.Get("lookupColumnName");
        string key = Request.QueryString.Get("lookupKey");
        string keyValue = Request.QueryString.Get("lookupValue");
        // The copies happen on every request, first load and postback alike, so the boxes always
        // hold the values from the current query string rather than posted ones.
        lkupField.Text = lookupFieldName;
        lkupSource.Text = source;
        lkupTable.Text = tableName;
        lkupBehavior.Text = behavior;
        lkupColumn.Text = columnName;
        lkupKey.Text = key;
        lkupValue.Text = keyValue;

        TypedRecordSetDataSource ds = null;

        // there might not be a ds object yet, if this is a stand alone lookup editor.
        string t = GetDataSourceType();
        // The as cast turns both a missing map entry and a source of another type into null, and
        // either case takes the fallback below.
        ds = GetDataSourceFromMap(t) as TypedRecordSetDataSource;
        if (ds == null)
        {
          string dataSourceName = "core";
          Midania.BusinessLogic.QueryParameters.DataSourceSortOrder sortOrder = Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortAscending;
          // For a stand-alone editor the fallback is an ascending core source; t is passed by
          // reference so GetDataSource can change it.
          ds = GetDataSource(ref dataSourceName, string.Empty, string.Empty, string.Empty, sortOrder, string.Empty, ref t, true) as TypedRecordSetDataSource;
        }

        if (IsPostBack)
        {
          // delete entry if that was the request.
          if (editSuccess.Text.Equals( "-1" ))
          {
            string shortCut = itemShortCut.Text;
            string value    = itemValue.Text;
            lookupMgt.DeleteLookupItem( (Session.SessionInfo)this.Session, tableName, lookupFieldName,  shortCut, value );
          }
          editSuccess.Text = string.Empty;
        }

        // get data from lookups.
        lookupXML.Document = lookupMgt.GetLookups((Session.SessionInfo)this.Session, tableName, lookupFieldName,
          ds, (Session.ApplicationInfo)Application);
        lookupXML.TransformSource = "Lookup.xslt";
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
    public void EmitTitle ()
    {
      try
      {
        string lookupName = Request.QueryString.Get("lookupName");

        // get title
        string htmlTitle = string.Empty;

        // The query value is HTML-encoded so it is written as text, and a missing lookupName
        // leaves only the prefix.
        htmlTitle = "Lookup: " + HttpUtility.HtmlEncode(lookupName);

        Response.Write (htmlTitle);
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
