using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Midania.Web.UI;
using Midania.Session;
using Midania.BusinessLogic;
using LicenseManager = Midania.BusinessLogic.LicenseManager;
using SLTMain;

namespace Midania.Web.UI {
  /// <summary>
  /// Administration page for login security. It lists locked-out users and the login and
  /// case-access logs, and edits the lockout and failure settings kept by the license manager.
  /// </summary>
  public class LoginStatus : PageBase {
    protected System.Web.UI.WebControls.Table LockedOutTbl;
    protected System.Web.UI.WebControls.TextBox lockoutIdCollection;
    protected System.Web.UI.WebControls.TextBox userNameCollection;
    protected System.Web.UI.WebControls.TextBox loginLockoutMinutes;
    protected System.Web.UI.WebControls.TextBox loginFailureMinutes;
    protected System.Web.UI.WebControls.TextBox clearLogDays;
    protected System.Web.UI.WebControls.Button removeLockout;
    protected System.Web.UI.WebControls.Button clearLogBtn;
    protected System.Web.UI.WebControls.Button updateLoginStatus;
    protected System.Web.UI.WebControls.Button lockoutSettingBtn;
    protected System.Web.UI.WebControls.TextBox loginLogText;
    protected System.Web.UI.WebControls.TextBox isULM;
    protected System.Web.UI.WebControls.TextBox maximumLoginFailures;
    protected System.Web.UI.WebControls.Button maximumLoginFailuresBtn;
    protected System.Web.UI.WebControls.TextBox caseAccessText;
    protected System.Web.UI.WebControls.CheckBox permanentLockout;
    protected System.Web.UI.WebControls.Table loginLogTbl;
    protected System.Web.UI.WebControls.Table caseLogTbl;
    protected System.Web.UI.WebControls.Button failureSettingBtn;
    protected System.Web.UI.HtmlControls.HtmlForm loginStatus;
    protected System.Web.UI.WebControls.Button saveLoginLog;
    protected System.Web.UI.WebControls.Button saveCaseAccessLog;

    protected void Page_Load(object sender, System.EventArgs e) {
      // Failures of the licensing web service, as WebException or SoapException, all show the same
      // fixed message. Any other exception goes to the error page with its own text.
      try {
        VerifySessionState(false, true);

        // The tables are built in code, and dynamically added rows are not restored from view
        // state. So each postback handler redraws by calling DrawLoginStatusPage itself.
        if(!IsPostBack) {
          DrawLoginStatusPage();
        }
      } catch(System.Net.WebException we) {
        //OK, so we wanted to catch a licensing exception,
        //but this only comes out it the event log, the
        //user still sees a negative stack trace, so it doesn't matter
        //what error we throw here, we just want to get to the error page.
        Error err = new Error(we,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch(SoapException se) {
        Error err = new Error(se,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch( ThreadAbortException te ) {
        // This happens all the time and is ok.  See BugID: 2086

      } catch(Exception exception) {
        Error err = new Error(exception);
        err.Send(Response, Session);
      }
    }
    #region Web Form Designer generated code
    override protected void OnInit(EventArgs e) {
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
    private void InitializeComponent() {

    }
    #endregion

    private void AddTitleString( TableRow theRow, string theValue ) {
      TableCell eachCell = new TableCell();
      eachCell.Text = theValue;
      eachCell.HorizontalAlign = HorizontalAlign.Center;
      eachCell.CssClass = "titleRow";
      theRow.Cells.Add( eachCell );
    }

    private void AddCheckMark( TableRow theRow, string strUserName) {
      TableCell cbCell = new TableCell();
      HtmlInputCheckBox check = new HtmlInputCheckBox();
      check.ID = strUserName;
      check.Attributes.Add("onclick", "javascript:collectUsers(id, 'loginStatus');");
      cbCell.Width = 5;
      cbCell.Controls.Add(check);
      theRow.Cells.Add( cbCell );
    }

    private void AddString( TableRow theRow, string theValue ) {
      TableCell eachCell = new TableCell();
      eachCell.Text = theValue;
      theRow.Cells.Add( eachCell );
    }

    /// <summary>
    /// Builds the whole page. It throws WebBlazeException when the user lacks the login status
    /// right, before any log or setting is read.
    /// </summary>
    private void DrawLoginStatusPage() {
      Permissions permissions = null;
      // Without a case in the session, permissions come from a Cases object for the signed-in
      // identity.
      CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
      if (caseInfo != null)
      {
        permissions = caseInfo.Permissions();
      }
      else 
      {
        Cases cases = new Cases();
        cases.UserName = User.Identity.Name;
        permissions = cases.Permissions();
      }
      bool rightsToSeeLoginStatus =
        permissions.HasRight(RemotePermissionEnum.ePermissionRemoteAdministerLoginStatus);
      if(!rightsToSeeLoginStatus)
      {
        throw new Midania.BusinessLogic.WebBlazeException(
            "You do not have the rights to Administer Login Status.",
            true );
      }
      Features ftr = new Features();
      bool ulm = ftr.IsFeatureInstalled(FeatureEnum.ULM);
      if(ulm) {
        // The ULM flag goes to the page as the text "1" or "0".
        isULM.Text = "1";
      } else {
        isULM.Text = "0";
      }
      System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;

      //get the login log with all of it's formatting
      GetLoginLogText();
      // Both log tables are drawn first, and each also fills the text field that its save button
      // writes out.
      GetCaseAccessLogText();

      //get a license manager object to use for the next few functions
      LicenseManager tSALicense = GetLicenseManager();

      //first get all of the locked out users
      WebBlaze.SAService.LoginFailureItem[] itemCollection =
        tSALicense.GetLockedOutUsers();

      //now populate the locked out users
      TableRow row = new TableRow();
      row.CssClass = "titleRow";
      AddTitleString( row, "<img id=\"checkAllImg\" src=\"images/checkAll.gif\" title=\"Check All\" check=\"0\" onclick=\"checkAll(check);\" style=\"cursor:hand;\">" );
      row.Cells[0].Attributes.Add("style", "padding: 0px;");
      AddTitleString( row, "User Name" );
      AddTitleString( row, "Newest Failure Date/Time" );
      AddTitleString( row, "Oldest Failure Date/Time" );
      LockedOutTbl.Rows.Add( row );

      DateTime lastFailure;
      if ( itemCollection != null ) {
        int count = itemCollection.Length;
        for ( int i = 0; i < count; ++i ) {
          row = new TableRow();
          // Even indexes get AliceBlue and odd ones white, so the first user row is AliceBlue.
          if(i%2 == 1) {
            row.BackColor = Color.White;
          } else {
            row.BackColor = Color.AliceBlue;
          }
          // The check box ID is the bare user name. removeLockout_Click splits userNameCollection
          // on 'þ' and clears each part as a user name.
          AddCheckMark( row, itemCollection[i].UserName );
          AddString( row, itemCollection[i].UserName );
          // Each item needs at least one failure time. Index 0 fills the newest column and the
          // last index fills the oldest, so DTFailures is read as newest first. With a single
          // failure the oldest column is blank.
          int failureCount = itemCollection[i].DTFailures.Length;
          lastFailure = (DateTime)itemCollection[i].DTFailures[0];
          AddString( row, lastFailure.ToString("g", culture));
          if(failureCount>1) {
            lastFailure = (DateTime)itemCollection[i].DTFailures[failureCount-1];
            AddString( row, lastFailure.ToString("g", culture));
          } else {
            AddString( row, String.Empty );
          }
          LockedOutTbl.Rows.Add( row );
        }
        // The button shows for any non-null result, including an empty array.
        removeLockout.Visible = true;
      }

      //now get the settings
      SLTMain.Settings settings = null;
      if (caseInfo != null) {
        settings = caseInfo.SettingsGlobal(string.Empty);
      } else {
        settings = new SLTMain.Settings();
        settings.UserName = string.Empty;
      }

      //now get the settings for the login settings
      string days = tSALicense.GetParameter_ClearLoginDaysOld();
      string lockout = tSALicense.GetParameter_LoginLockoutMinutes();
      string failure = tSALicense.GetParameter_LoginFailureMinutes();
      string loginmax = tSALicense.GetParameter_MaximumLoginFailures();
      if( days.Length==0 ) {
        days = "5";
        tSALicense.SetParameter_ClearLoginDaysOld( days );
      }
      if(lockout.Length==0) {
        lockout = "5";
        tSALicense.SetLockoutTimeout(double.Parse(lockout, culture));
      }
      if(failure.Length==0) {
        failure = "5";
        tSALicense.SetLoginFailureTimeout(double.Parse(failure, culture));
      }
      if(loginmax.Length==0) {
        loginmax = "3";
        tSALicense.SetMaximumLoginFailures(int.Parse(loginmax, culture));
      }
      clearLogDays.Text = days;
      // "-1" is the value lockoutSettingBtn_Click stores for permanent lockout. It is compared as
      // text, so only that exact string disables the minutes box and checks the permanent box.
      if(!lockout.Equals("-1")) {
        loginLockoutMinutes.Text = lockout;
      } else {
        loginLockoutMinutes.Enabled = false;
        permanentLockout.Checked = true;
      }
      loginFailureMinutes.Text = failure;
      maximumLoginFailures.Text = loginmax;
      // Each validate function's return value decides whether the button posts back; false cancels
      // the click.
      clearLogBtn.Attributes.Add("onclick", "return validateClearLogDays();");
      lockoutSettingBtn.Attributes.Add("onclick", "return validateLoginLockout();");
      failureSettingBtn.Attributes.Add("onclick", "return validateLoginFailure();");
      maximumLoginFailuresBtn.Attributes.Add("onclick", "return validateMaximumLoginFailures();");
      permanentLockout.Attributes.Add("onclick", "javascript:checkPermanentLockout();");
      // saveLogText receives the ID of a text field filled by RowText and the file name to save
      // under.
      saveLoginLog.Attributes.Add("onclick", "return saveLogText('loginLogText', 'LoginLog.txt');");
      saveCaseAccessLog.Attributes.Add("onclick", "return saveLogText('caseAccessText', 'CaseAccessLog.txt');");
    }

    /// <summary>
    /// Builds the login log table and, alongside it, loginLogText as tab-separated lines with the
    /// header first. With ULM there are eight columns, led by an App icon column; without it there
    /// are six.
    /// </summary>
    private void GetLoginLogText() {
      //ok, this is very code heavy, which is a lazy way, but better then a web service
      Features tFeatures = new Features();
      bool bULM = tFeatures.IsFeatureInstalled(FeatureEnum.ULM);

      LicenseManager tSALicense = GetLicenseManager();
      WebBlaze.SAService.LoginLogItem[] itemCollection = tSALicense.GetLoginLogItems();
      TableRow header = new TableRow();
      if(bULM) {
        AddTH(header, "App");
        AddTH(header, "User Name");
        AddTH(header, "Login DT");
        AddTH(header, "Login Type");
        AddTH(header, "Client Machine Name");
        AddTH(header, "Client IP Address");
        AddTH(header, "Server Machine Name");
        AddTH(header, "Server IP Address");
      } else {
        AddTH(header, "User Name");
        AddTH(header, "Client IP");
        AddTH(header, "Event DT");
        AddTH(header, "Login Type");
        AddTH(header, "WB Server Name");
        AddTH(header, "WB Server IP");
      }
      loginLogTbl.Controls.Add(header);
      loginLogText.Text = RowText(header);

      // apps and icons are parallel arrays. An entry added to one needs its counterpart at the
      // same index in the other.
      string[] apps = new String[] { WebBlaze.SAService.ApplicationType.ApplicationWebBlaze.ToString(), WebBlaze.SAService.ApplicationType.ApplicationIBlazeNetwork.ToString(),
        WebBlaze.SAService.ApplicationType.ApplicationIBlazeMobil.ToString(), WebBlaze.SAService.ApplicationType.ApplicationSWAdmin.ToString()};

      string[] icons = new String[] {"ico_webblaze.gif", "ico_iblaze_network.gif", "ico_iblaze_mobil.gif", "ico_swadmin.gif"};
      int appCount = apps.Length;

      foreach(WebBlaze.SAService.LoginLogItem logLine in itemCollection) {
        string logType = Enum.GetName(typeof(WebBlaze.SAService.LoginLogType), logLine.LogType);
        TableRow tableRow = new TableRow();
        // Rows are colored by the log type's enum name: lockouts white on red, failures on yellow,
        // and everything else light blue.
        if(logType.Equals("LoginLockout")) {
          tableRow.Attributes.Add("style", "color:#ffffff;background-color:#ff0000;");
        }
        else if(logType.Equals("LoginFailure")) {
          tableRow.Attributes.Add("style", "background-color:#ffff00;");
        }
        else {
          tableRow.Attributes.Add("style", "background-color:#dbe1ee;");
        }
        DateTime dtNow = logLine.LoginAttemptDT;
        // ToShortDateString and ToShortTimeString use the thread's current culture, not the
        // CultureFormatProvider culture used elsewhere on this page.
        string strNow = dtNow.ToShortDateString() + " " + dtNow.ToShortTimeString();
        if(bULM) {
          string application = Enum.GetName(typeof(WebBlaze.SAService.ApplicationType), logLine.AppType);
          // An application type missing from apps keeps its enum name as the cell text.
          for(int iu = 0; iu < appCount; ++iu) {
            if(application==apps[iu]) {
              application = @"<img src=""images/" + icons[iu] + @"""/>";
              break;
            }
          }
          // Only the App cell gets a white background.
          AddTD(tableRow, application, true);
          AddTD(tableRow, logLine.UserName, false);
          AddTD(tableRow, strNow, false);
          AddTD(tableRow, logType, false);
          AddTD(tableRow, logLine.ClientMachineName, false);
          AddTD(tableRow, logLine.ClientIPAddress, false);
          AddTD(tableRow, logLine.WebBlazeHost, false);
          AddTD(tableRow, logLine.WebBlazeIPAddress, false);
        } else {
          AddTD(tableRow, logLine.UserName, false);
          AddTD(tableRow, logLine.ClientMachineName, false);
          AddTD(tableRow, strNow, false);
          AddTD(tableRow, logType, false);
          AddTD(tableRow, logLine.WebBlazeHost, false);
          AddTD(tableRow, logLine.WebBlazeIPAddress, false);
        }
        loginLogTbl.Controls.Add(tableRow);
        // RowText copies each cell's Text, so the App column is saved as the img markup rather
        // than the application name.
        loginLogText.Text += RowText(tableRow);
      }
    }

    /// <summary>
    /// Case access counterpart of GetLoginLogText, filling caseLogTbl and caseAccessText the same
    /// way. Rows here are not colored by type.
    /// </summary>
    private void GetCaseAccessLogText() {
      //ok, this is very code heavy, which is a lazy way, but better then a web service
      Features tFeatures = new Features();
      bool bULM = tFeatures.IsFeatureInstalled(FeatureEnum.ULM);

      LicenseManager tSALicense = GetLicenseManager();
      WebBlaze.SAService.CaseAccessItem[] itemCollection = tSALicense.GetCaseAccessItems();
      TableRow header = new TableRow();
      if(bULM) {
        AddTH(header, "App");
        AddTH(header, "User Name");
        AddTH(header, "Case Name");
        AddTH(header, "Case Open DT");
        AddTH(header, "Case Close DT");
        AddTH(header, "ci File Path");
        AddTH(header, "Case GUID");
      } else {
        AddTH(header, "User Name");
        AddTH(header, "Client IP");
        AddTH(header, "Event DT");
        AddTH(header, "Case Accessed");
        AddTH(header, "WB Server Name");
        AddTH(header, "WB Server IP");
      }
      caseLogTbl.Controls.Add(header);
      caseAccessText.Text = RowText(header);

      string[] apps = new String[] { WebBlaze.SAService.ApplicationType.ApplicationWebBlaze.ToString(), WebBlaze.SAService.ApplicationType.ApplicationIBlazeNetwork.ToString(),
        WebBlaze.SAService.ApplicationType.ApplicationIBlazeMobil.ToString(), WebBlaze.SAService.ApplicationType.ApplicationSWAdmin.ToString()};

      string[] icons = new String[] {"ico_webblaze.gif", "ico_iblaze_network.gif", "ico_iblaze_mobil.gif", "ico_swadmin.gif"};
      int appCount = apps.Length;

      foreach(WebBlaze.SAService.CaseAccessItem caLine in itemCollection) {
        TableRow tableRow = new TableRow();
        tableRow.Attributes.Add("style", "background-color:#dbe1ee;");
        DateTime dtOpen = caLine.CaseOpenDT;
        string strOpen = dtOpen.ToShortDateString() + " " + dtOpen.ToShortTimeString();
        if(bULM) {
          DateTime dtClose = caLine.CaseCloseDT;
          string strClose = string.Empty;
          // A close time before year 1900 is shown as a blank cell. For example,
          // DateTime.MinValue, whose year is 1, shows nothing.
          if(dtClose.Year >= 1900) {
            strClose = dtClose.ToShortDateString() + " " + dtClose.ToShortTimeString();
          }
          string application = Enum.GetName(typeof(WebBlaze.SAService.ApplicationType), caLine.AppType);
          for(int iu = 0; iu < appCount; ++iu) {
            if(application==apps[iu]) {
              application = @"<img src=""images/" + icons[iu] + @"""/>";
              break;
            }
          }
          AddTD(tableRow, application, true);
          AddTD(tableRow, caLine.UserName, false);
          AddTD(tableRow, caLine.CaseName, false);
          AddTD(tableRow, strOpen, false);
          AddTD(tableRow, strClose, false);
          AddTD(tableRow, caLine.CIFilePath, false);
          AddTD(tableRow, caLine.CaseGUID, false);
        } else {
          AddTD(tableRow, caLine.UserName, false);
          AddTD(tableRow, caLine.ClientMachineName, false);
          AddTD(tableRow, strOpen, false);
          AddTD(tableRow, caLine.CaseName, false);
          AddTD(tableRow, caLine.WebBlazeHost, false);
          AddTD(tableRow, caLine.WebBlazeIPAddress, false);
        }
        caseLogTbl.Controls.Add(tableRow);
        caseAccessText.Text += RowText(tableRow);
      }
    }

    protected void removeLockout_Click(object sender, System.EventArgs e) {
      try {
        LicenseManager tSALicense = GetLicenseManager();
        //get the users
        string collection = userNameCollection.Text;
        // Empty pieces are skipped, so a leading or trailing separator makes no call. For example,
        // "aþbþ" clears "a" and "b".
        string[] myUsers = collection.Split('þ');
        int count = myUsers.Length;
        for(int i = 0; i < count; ++i ){
          if(myUsers[i].Length!=0) {
            tSALicense.ClearLockedOutUser(myUsers[i]);
          }
        }
        DrawLoginStatusPage();
      } catch(System.Net.WebException we) {
        //OK, so we wanted to catch a licensing exception,
        //but this only comes out it the event log, the
        //user still sees a negative stack trace, so it doesn't matter
        //what error we throw here, we just want to get to the error page.
        Error err = new Error(we,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch(SoapException se) {
        Error err = new Error(se,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch( ThreadAbortException te ) {
        // This happens all the time and is ok.  See BugID: 2086

      } catch(Exception exception) {
        Error err = new Error(exception);
        err.Send(Response, Session);
      }
    }

    protected void updateLoginStatus_Click(object sender, System.EventArgs e) {
      try {
        //NOTE: we don't actually do anything here, because
        //the drawStatus is all we really need to do, even the
        //delete operations just pass to it
        DrawLoginStatusPage();
      } catch(System.Net.WebException we) {
        //OK, so we wanted to catch a licensing exception,
        //but this only comes out it the event log, the
        //user still sees a negative stack trace, so it doesn't matter
        //what error we throw here, we just want to get to the error page.
        Error err = new Error(we,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch(SoapException se) {
        Error err = new Error(se,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch( ThreadAbortException te ) {
        // This happens all the time and is ok.  See BugID: 2086

      } catch(Exception exception) {
        Error err = new Error(exception);
        err.Send(Response, Session);
      }
    }

    protected void lockoutSettingBtn_Click(object sender, EventArgs e) {
      /* OK, this is supposed to happen, when the locktimeout is changed
       * the user should be put into some sort of timeout until the
       * time requested, then they should lockout again. But we are just
       * going to perma-lockedout and not react to this at all anymore
       * So here we just save the lockout change and do nothing else.
       */
      try {
        System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
        CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
        caseInfo.SettingsGlobal(string.Empty);

        LicenseManager tSALicense = GetLicenseManager();
        // The check box takes precedence over the minutes box. -1 is the stored mark for permanent
        // lockout that DrawLoginStatusPage looks for.
        if(permanentLockout.Checked) {
          tSALicense.SetLockoutTimeout(-1);
        } else {
          string lockout = loginLockoutMinutes.Text;
          // Text that does not parse throws FormatException before anything is saved, and the
          // request ends on the generic error page.
          double dlockout = double.Parse(lockout, culture);
          tSALicense.SetLockoutTimeout(dlockout);
        }
        DrawLoginStatusPage();
      } catch(System.Net.WebException we) {
        //OK, so we wanted to catch a licensing exception,
        //but this only comes out it the event log, the
        //user still sees a negative stack trace, so it doesn't matter
        //what error we throw here, we just want to get to the error page.
        Error err = new Error(we,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch(SoapException se) {
        Error err = new Error(se,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch( ThreadAbortException te ) {
        // This happens all the time and is ok.  See BugID: 2086

      } catch(Exception exception) {
        Error err = new Error(exception);
        err.Send(Response, Session);
      }
    }

    protected void maximumLoginFailuresBtn_Click(object sender, System.EventArgs e) {
      try {
        CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
        caseInfo.SettingsGlobal(string.Empty);
        string maximumLoginFailures = this.maximumLoginFailures.Text;
        LicenseManager tSALicense = GetLicenseManager();
        System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
        // As with the lockout minutes, the value is parsed before it is saved, so unparsable text
        // changes nothing.
        int iMaximumLoginFailures = int.Parse(maximumLoginFailures, culture);
        tSALicense.SetMaximumLoginFailures(iMaximumLoginFailures);
        DrawLoginStatusPage();
      } catch(System.Net.WebException we) {
        //OK, so we wanted to catch a licensing exception,
        //but this only comes out it the event log, the
        //user still sees a negative stack trace, so it doesn't matter
        //what error we throw here, we just want to get to the error page.
        Error err = new Error(we,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch(SoapException se) {
        Error err = new Error(se,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch( ThreadAbortException te ) {
        // This happens all the time and is ok.  See BugID: 2086

      } catch(Exception exception) {
        Error err = new Error(exception);
        err.Send(Response, Session);
      }
    }

    protected void failureSettingBtn_Click(object sender, EventArgs e) {
      try {
        System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
        CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
        caseInfo.SettingsGlobal(string.Empty);
        string failure = loginFailureMinutes.Text;
        LicenseManager tSALicense = GetLicenseManager();
        // Parsed before saving, so unparsable text leaves the stored timeout unchanged.
        double dfailure = double.Parse(failure, culture);
        tSALicense.SetLoginFailureTimeout(dfailure);
        DrawLoginStatusPage();
      } catch(System.Net.WebException we) {
        //OK, so we wanted to catch a licensing exception,
        //but this only comes out it the event log, the
        //user still sees a negative stack trace, so it doesn't matter
        //what error we throw here, we just want to get to the error page.
        Error err = new Error(we,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch(SoapException se) {
        Error err = new Error(se,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch( ThreadAbortException te ) {
        // This happens all the time and is ok.  See BugID: 2086

      } catch(Exception exception) {
        Error err = new Error(exception);
        err.Send(Response, Session);
      }
    }

    protected void clearLogBtn_Click(object sender, EventArgs e) {
      try {
        System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
        CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
        caseInfo.SettingsGlobal(string.Empty);
        //get the license manager object
        LicenseManager tSALicense = GetLicenseManager();
        string days = clearLogDays.Text;
        // The days value is stored as entered and then used as the age for clearing both logs.
        tSALicense.SetParameter_ClearLoginDaysOld( days );
        double dblDays = double.Parse(days, culture);
        // clears both logs
        tSALicense.ClearLoginLog( dblDays );
        tSALicense.ClearCaseAccessLog( dblDays );
        DrawLoginStatusPage();
      } catch(System.Net.WebException we) {
        //OK, so we wanted to catch a licensing exception,
        //but this only comes out it the event log, the
        //user still sees a negative stack trace, so it doesn't matter
        //what error we throw here, we just want to get to the error page.
        Error err = new Error(we,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch(SoapException se) {
        Error err = new Error(se,
            "Please contact your AD Midania Administrator:  " +
            "The AD Midania Licensing Web Service is not available.");
        err.Send(Response, Session);
      } catch( ThreadAbortException te ) {
        // This happens all the time and is ok.  See BugID: 2086

      } catch(Exception exception) {
        Error err = new Error(exception);
        err.Send(Response, Session);
      }
    }


    /// <summary>
    /// Header cells do not wrap.
    /// </summary>
    private void AddTH(TableRow tr, string strText) {
      TableHeaderCell thc = new TableHeaderCell();
      thc.Wrap = false;
      thc.Text = strText;
      tr.Controls.Add(thc);
    }

    /// <summary>
    /// boolAppType gives the cell a white background; it is used for the App icon cell.
    /// </summary>
    private void AddTD(TableRow tr, string strText, bool boolAppType) {
      TableCell tc = new TableCell();
      tc.Wrap = false;
      tc.Text = strText;
      if(boolAppType) {
        tc.Attributes.Add("style", "padding:2 2 2 2;font-family:verdana,arial;font-size:11px;background-color:#ffffff;");
      } else {
        tc.Attributes.Add("style", "padding:2 2 2 2;font-family:verdana,arial;font-size:11px;");
      }
      tr.Controls.Add(tc);
    }

    // a row of a log as a line of its text for saving: the cells separated by tabs
    private string RowText(TableRow tr) {
      string[] cells = new string[tr.Cells.Count];
      for(int i = 0; i < cells.Length; ++i) {
        cells[i] = tr.Cells[i].Text;
      }
      // Each line ends in CRLF. For example, cells "User Name" and "Login DT" give "User
      // Name\tLogin DT\r\n".
      return string.Join("\t", cells) + "\r\n";
    }
  }
}
