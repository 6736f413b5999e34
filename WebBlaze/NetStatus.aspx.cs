/*
 * Shows the sessions known to the licensing service as a sortable HTML table, and lets permitted
 * users end selected sessions or switch whether new logins are allowed. drawNetStatusPage checks
 * rights, maps the sortBy and sortOrder query values to the service's sort enums, fetches the
 * sessions and builds header and detail rows in SessionTbl. Row checkboxes call client script that
 * gathers session ids and user names into two hidden text boxes, which killSession_Click splits
 * apart on postback. Because the rows are built in code only on the first load, each button
 * handler calls drawNetStatusPage itself after acting.
 */
namespace Midania.Web.UI
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Globalization;
  using System.Web;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;
  using Midania.BusinessLogic;
  using LicenseManager = Midania.BusinessLogic.LicenseManager;
  using WebBlaze.SAService;
 
  /// <summary>
  /// Summary description for NetStatus.
  /// </summary>
  public class NetStatus : PageBase
  {
    protected System.Web.UI.WebControls.TextBox sessionIdCollection;
    protected System.Web.UI.WebControls.TextBox userNameCollection;
    protected System.Web.UI.WebControls.Label SessionCount;
    protected System.Web.UI.WebControls.Table SessionTbl;
    protected System.Web.UI.WebControls.Button LoginPermission;
    protected System.Web.UI.WebControls.Button killSession;
    protected System.Web.UI.WebControls.Button updateNetStatus;

    protected void Page_Load(object sender, System.EventArgs e)
    {
      try
      {
        System.GC.Collect();
        VerifySessionState( false, true );

        //  Setting up POSTBACK events
        killSession.Attributes.Add( "onclick","return informKillSession();");

        // Only the first load draws here; on postbacks the button handlers redraw after their
        // action, so the table shows the state that follows it.
        if( !IsPostBack )
        {
          drawNetStatusPage();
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

    void drawNetStatusPage()
    {
      SLTMain.Permissions permissions = null;
      SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;

      // Rights come from the session's case information when there is one, and otherwise from a
      // Cases object set to the signed-in user's name.
      if( caseInfo != null ) 
      {
        permissions = caseInfo.Permissions();
      }
      else
      {
        SLTMain.Cases cases = new SLTMain.Cases();
        cases.UserName = User.Identity.Name;
        permissions = cases.Permissions();
      }

      bool ViewNetStatus = permissions.HasRight( SLTMain.RemotePermissionEnum.PermSvrStatus );
      bool AdministerNetStatus = permissions.HasRight( SLTMain.RemotePermissionEnum.RemotePermAdminNetStatus );

      // A user with neither right gets an exception, which the callers' catch blocks send as an
      // error page.
      if ( !ViewNetStatus && !AdministerNetStatus )
      {
        throw new WebBlazeException ("You do not have the rights to View or Administer Net Status.", true);
      }


      try
      {
        CultureInfo culture = CultureFormatProvider.Instance().Culture;
        LicenseManager licensingService = GetLicenseManager();
        string sortBy = GetQueryString("sortBy", string.Empty);
        string sortOrder = GetQueryString("sortOrder", string.Empty);
        VELRONOR.SessionSortOrderEnum newSortOrder = VELRONOR.SessionSortOrderEnum.SortAscending;
        VELRONOR.SessionSortItemEnum newSortBy = VELRONOR.SessionSortItemEnum.SortUserName;
        // Any value other than "descending", including an empty one, sorts ascending.
        if (sortOrder.Equals("descending"))
          newSortOrder = VELRONOR.SessionSortOrderEnum.SortDescending;
        else
          newSortOrder = VELRONOR.SessionSortOrderEnum.SortAscending;
        // Unmatched sort keys fall back to user name. For example, the "appType" header id has no
        // case here, so choosing it sorts by user name, while sortBy=accessDT with
        // sortOrder=descending gives SortTouchedDT and SortDescending.
        if (sortBy.Equals("IP"))
          newSortBy = VELRONOR.SessionSortItemEnum.SortClientMachineName;
        else if (sortBy.Equals("accessDT"))
          newSortBy = VELRONOR.SessionSortItemEnum.SortTouchedDT;
        else if (sortBy.Equals("loginDT"))
          newSortBy = VELRONOR.SessionSortItemEnum.SortLoggedInDT;
        else if (sortBy.Equals("caseName"))
          newSortBy = VELRONOR.SessionSortItemEnum.SortCaseName;
        else
          newSortBy = VELRONOR.SessionSortItemEnum.SortUserName;

        WebBlaze.SAService.SessionItem [] sessions = licensingService.GetSessions (newSortBy, newSortOrder);

        // create headers

        TableRow headerRow = new TableRow();
        headerRow.CssClass = "titleRow";

        // The check-all column exists only with the view right, the same condition under which
        // each row gets a checkbox, so header and detail columns stay aligned.
        if (ViewNetStatus)
        {
          AddTitleString(headerRow, "<IMG id=\"checkAllImg\" src=\"images/checkAll.gif\" title=\"Check All\" check=\"0\" onclick=\"checkAll(check, 'netStatus');\" style=\"CURSOR:hand;\">", "");
          // Cells[0] is the check-all cell just added, since the row was empty before.
          headerRow.Cells[0].Attributes.Add("style", "padding: 0px;");
        }

        // The second argument is the sort key sent to showSortMenu; it must match the sortBy
        // values tested above to have any effect.
        AddTitleString(headerRow, "App", "appType");
        AddTitleString(headerRow, "User Name", "userName");
        AddTitleString(headerRow, "IP Address", "IP");
        AddTitleString(headerRow, "Last Access Date/Time", "accessDT");
        AddTitleString(headerRow, "LogIn Date/Time", "loginDT");
        AddTitleString(headerRow, "Case Name", "caseName");
        SessionTbl.Rows.Add(headerRow);

        // create detailed session lines

        string[] appTypes = new string[]{WebBlaze.SAService.ApplicationType.ApplicationWebBlaze.ToString()
                                        ,WebBlaze.SAService.ApplicationType.ApplicationIBlazeNetwork.ToString ()
                                        ,WebBlaze.SAService.ApplicationType.ApplicationIBlazeMobil.ToString ()
                                        ,WebBlaze.SAService.ApplicationType.ApplicationSWAdmin.ToString ()};

        // Icons are matched to appTypes by index, so both arrays must keep the same order and
        // length.
        string[] appIcons = new string[] {"ico_webblaze.gif", "ico_iblaze_network.gif", "ico_iblaze_mobil.gif", "ico_swadmin.gif"};

        int appCount = appTypes.Length;

        int sessionsCount = sessions.Length;
        for (int index = 0; index < sessionsCount; index++)
        {
          TableRow row = new TableRow();
          // Rows alternate colours, starting with AliceBlue for the first row at index 0.
          if ((index % 2) == 1)
          {
            row.BackColor = Color.White;
          }
          else
          {
            row.BackColor = Color.AliceBlue;
          }

          if (ViewNetStatus)
          {
            AddCheckMark(row, sessions[index].SessionID, sessions[index].UserName);
          }

          // The enum name of the session's app type is compared with the four known names. A match
          // is replaced by its icon tag; otherwise the name itself is shown as text.
          string appTypeStr = System.Enum.GetName(typeof(WebBlaze.SAService.ApplicationType), sessions[index].AppType);
          for(int i = 0; i < appCount; i++)
          {
            if(appTypeStr == appTypes[i])
            {
              appTypeStr = "<img src=\"images/" + appIcons[i] + "\"/>";
              break;
            }
          }
          AddString(row, appTypeStr);
          AddString(row, sessions[index].UserName);
          AddString(row, sessions[index].ClientMachine);
          DateTime touchedDt = sessions[index].TouchedDT;
          AddString(row, touchedDt.ToString("g", culture));
          DateTime loggedInDT = sessions[index].LoggedInDT;
          AddString(row, loggedInDT.ToString("g", culture));
          AddString(row, sessions[index].CaseName);

          SessionTbl.Rows.Add(row);
        }

        // With the view right, the button label follows the service's current login flag; without
        // it, both action buttons are hidden.
        if(ViewNetStatus)
          UpdateLoginPermissionButton( licensingService.GetAllowLogins() );
        else // admin users have these buttons toggling back and forth, others don't.
        {
          LoginPermission.Visible = false;
          killSession.Visible = false;
        }

        SessionCount.Text = sessions.Length.ToString(culture);
      }
      catch (System.Net.WebException webex)
      {
        // Service outages, whether transport errors or SOAP faults, are reported with a fixed
        // message instead of the raw exception.
        Error err = new Error(webex, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
        err.Send(Response, (Session.SessionInfo)this.Session );
      }
      catch( System.Web.Services.Protocols.SoapException webex )
      {
        Error err = new Error(webex, "Please contact your AD Midania Administrator:  The AD Midania Licensing Web Service is not available.");
        err.Send(Response, (Session.SessionInfo)this.Session );
      }
    }

    /// <summary>
    /// The checkbox id is the session id and its user attribute is the user name; collectSession
    /// reads both on click to fill the hidden boxes.
    /// </summary>
    void AddCheckMark(TableRow theRow, string theValue, string strUserName)
    {
      TableCell theCell = new TableCell();

      HtmlInputCheckBox checkBox = new HtmlInputCheckBox ();
      checkBox.ID = theValue;
      checkBox.Attributes.Add ("user", strUserName);
      checkBox.Attributes.Add ("onclick", "javascript:collectSession(id, user, 'netStatus');");

      theCell.Width = Unit.Pixel (5);
      theCell.Controls.Add (checkBox);

      theRow.Cells.Add (theCell);
    }

    void AddString(TableRow theRow, string theValue)
    {
      TableCell theCell = new TableCell();
      theCell.Text = theValue;
      theRow.Cells.Add(theCell);
    }

    void AddTitleString(TableRow theRow, string theValue, string theID)
    {
      TableCell theCell = new TableCell();
      theCell.Text = theValue;
      theCell.HorizontalAlign = HorizontalAlign.Center;
      theCell.CssClass = "titleRow";
      // An empty id, as for the check-all header, gives a cell with no sort menu or tooltip.
      if (theID.Length > 0)
      {
        theCell.Attributes.Add ("onclick", "showSortMenu('" + theID + "');" + "return menuClick(event, 'sortOrderDiv');");
        theCell.Attributes.Add ("title", "Click to sort by " + theValue);
      }
      theRow.Cells.Add(theCell);
    }

    protected void killSession_Click(object sender, System.EventArgs e)
    {
      try
      {
        LicenseManager licensingService = GetLicenseManager();
        // Both boxes are split on the same separator and paired by index, so the n-th id belongs
        // to the n-th user name. Empty entries, such as one left by a trailing separator, are
        // skipped.
        string[] sessionIDs = sessionIdCollection.Text.Split('þ');
        string[] userNMs = userNameCollection.Text.Split('þ');
        for (int i = 0, count = sessionIDs.Length; i < count; i++)
        {
          if ((sessionIDs[i].Length > 0) && (userNMs[i].Length > 0))
          {
            licensingService.KillSession (sessionIDs [i], userNMs [i]);
          }
        }
        // reset
        drawNetStatusPage();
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

    protected void LoginPermission_Click(object sender, System.EventArgs e)
    {
      try 
      {
        LicenseManager licensingService = GetLicenseManager();

        // The current flag is read, the button is set for it, and then the inverse is stored. For
        // example, with logins allowed, SetAllowLogins(false) is called. The redraw below reads
        // the flag again when the user has the view right, so it relabels the button to Allow All
        // Logins.
        bool currentPermission =licensingService.GetAllowLogins();
        UpdateLoginPermissionButton( currentPermission );

        licensingService.SetAllowLogins( !currentPermission );

        // reset
        drawNetStatusPage();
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

    protected void updateNetStatus_Click(object sender, System.EventArgs e)
    {
      try
      {
        drawNetStatusPage();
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
    /// When logins are allowed, the button offers to deny them and shows an alert first. When they
    /// are denied, it offers to allow them and the alert handler is removed, so the warning is not
    /// shown in that state.
    /// </summary>
    void UpdateLoginPermissionButton( bool allowLogins )
    {
      if( allowLogins )
      {
        LoginPermission.Text = "Deny Future Logins"; // switch to disagree mode
        LoginPermission.Attributes.Add("onclick","alert('As an administrator, if you log yourself out, you will need to restart IIS in order to log back in.');return true;");
      }
      else
      {
        LoginPermission.Text = "Allow All Logins"; // switch to allow mode
        LoginPermission.Attributes.Remove("onclick");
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
