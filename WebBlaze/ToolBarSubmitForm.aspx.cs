using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Midania.BusinessLogic;

namespace Midania.Web.UI
{
	/// <summary>
  ///  This form is used to do the back-end processing of query and output a json object .
  /// </summary>
  public class ToolBarSubmitForm : PageBase
	{
    protected System.Web.UI.WebControls.TextBox checkedItemList;
    protected System.Web.UI.WebControls.TextBox QueryString;
    protected System.Web.UI.WebControls.TextBox prevQueryString;
    protected System.Web.UI.WebControls.TextBox toolBarType;
    protected System.Web.UI.HtmlControls.HtmlInputHidden TandFQuery;

    /// <summary>
    /// Handles a toolbar post. The posted toolBarType chooses the branch, and a type not listed
    /// below writes nothing.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
		{
      try
      {
        VerifySessionState();
        // if user logged off this will cause the login form to be displayed.
        CheckForLogout();

        string type = toolBarType.Text ;
        if (IsPostBack)
        {
          CultureInfo culture = CultureFormatProvider.Instance().Culture;
          switch (type.ToLower(culture))
          {
            case "searchresult":
              // Only search results record the checked tree items. For example, "12;15;" splits
              // into {"12","15",""}, and the trailing empty entry is kept.
              StoreCheckedItems (checkedItemList.Text);
              EmitSearchResults( type.ToLower(culture) );
              break;
            case "grid":
            case "ocr":
            case "transcript":
            case "form":
              EmitSearchResults( type.ToLower(culture) );
              break;
          }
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

    private void StoreCheckedItems (string itemIds)
    {
      this.Session ["CheckedCaseTree"] = itemIds.Split (';');
    }

    protected void EmitSearchResults(string toolBarType)
		{
      try
      {
        // The history is saved before the tools-and-favorites query is appended, so it holds only
        // the user's own phrase.
        SaveSearchHistory(QueryString.Text);

        if (TandFQuery.Value != string.Empty)
        {
          // combine query string with tools and favorites query string
          QueryString.Text += " AND " + TandFQuery.Value;
          // The hidden field is cleared so that a later postback does not append the same clause
          // again.
          TandFQuery.Value = "";
        }

        if (toolBarType == "searchresult")
        {
          // Backslashes are escaped before quotes. The other order would double the backslash
          // added in front of each quote. For example, a'b becomes a\'b.
          string scriptQuery = QueryString.Text.Replace("\\", "\\\\").Replace("'", "\\'");
          // The browser decodes the attribute's entities before the script parses the string, so
          // the HTML encoding is applied last.
          scriptQuery = System.Web.HttpUtility.HtmlAttributeEncode(scriptQuery);
          Response.Write("<html><head>");
          Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
          Response.Write("<script language=\"javascript\" src=\"js/toolbar.js\" type=\"text/javascript\"></script>");
          Response.Write("<script language=\"javascript\" src=\"js/tabWindow.js\" type=\"text/javascript\"></script>");
          Response.Write("</head><body onload=\"GotoSearchResults('" + scriptQuery + "');\"></body></html>");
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
    /// <summary>
    /// Keeps a most-recent-first list of at most maxKeyCount phrases in Key1..KeyN. Suppose
    /// Key1="a", Key2="b" and the new phrase is "b". The result is Key1="b", Key2="a", KeyCount=2.
    /// </summary>
    private void SaveSearchHistory(string searchPhrase)
    {
      CultureInfo culture = CultureFormatProvider.Instance().Culture;
      int MAX_KEY_COUNT = 10; // Total number of items that will be saved (default value)
      int maxKeyCount;
      SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;
      string strUserName = caseInfo.UserName;
      SLTMain.Settings settings = caseInfo.SettingsCase(strUserName);
      string strKeyCount    = settings.get_SectionKey( "SearchHistory", "KeyCount" );
      string strMaxKeyCount = settings.get_SectionKey( "SearchHistory", "MaxKeyCount" );


      if (strKeyCount.Length > 0)    // if this has been loaded before just use it.
			  int.Parse(strKeyCount, culture);

      // On first use the default of 10 is stored, so later calls read MaxKeyCount from the
      // settings.
      if (strMaxKeyCount.Length == 0)  // use the key count or add new mkc (bad for user to get stuck with this if they changed)
      {
        maxKeyCount = MAX_KEY_COUNT;
        settings.set_SectionKey( "SearchHistory", "MaxKeyCount", maxKeyCount.ToString(culture) );
      }
	      else
	      maxKeyCount = int.Parse(strMaxKeyCount, culture);

      string strKeyValue = "";  // this is for temp use; when retrieving value from SAIL
      StringCollection scKeyValues = new StringCollection(); // this is for avoiding redundancy

      // The phrase is URL-decoded and trimmed before it is compared with stored entries.
      searchPhrase = System.Web.HttpUtility.UrlDecode( searchPhrase );
      scKeyValues.Add(searchPhrase.Trim());

      int iValuesCount = scKeyValues.Count;

      int i;
	    // The loop stops after maxKeyCount stored keys are read or once the list is full.
	    for ( i = 0; i < maxKeyCount && iValuesCount < maxKeyCount; i++ )  // Retrieve old values
	    {
        strKeyValue = settings.get_SectionKey( "SearchHistory", "Key" + (i + 1).ToString(culture) );
        // Empty keys are skipped. StringCollection.Contains is case-sensitive, so "Smith" and
        // "smith" are both kept.
        if( strKeyValue.Length > 0 && !scKeyValues.Contains( strKeyValue ) )
          scKeyValues.Add( strKeyValue );

        iValuesCount = scKeyValues.Count;
	    }
      // Write the combined new values and old values
      i = 0;
      // The list is renumbered from Key1. The pre-increment makes the newest phrase Key1.
      foreach ( string val in scKeyValues )
        settings.set_SectionKey( "SearchHistory", "Key" + (++i).ToString(culture), val );

      settings.set_SectionKey( "SearchHistory", "KeyCount", (scKeyValues.Count).ToString(culture) );
    }
		
    private void CheckForLogout()
    {
      string strLogout;
      strLogout = Request.QueryString.Get("logout");
      // Only logout=1 writes the redirect page. The no-cache meta tags stop the browser from
      // reusing it.
      if( strLogout != null && strLogout == "1" ) 
      {
        Response.Write("<html><head>");
        Response.Write("<meta http-equiv=\"Pragma\" content=\"no-cache\"/>");
        Response.Write("<meta http-equiv=\"Expires\" content=\"-1\"/>");
        Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
        Response.Write("</head><body onload=\"RedirectToLogoutPage();\"></body></html>");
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
