using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;
using SLTMain;
using Midania.BusinessLogic;
using VELRONOR;
using System.Resources;
using System.Globalization;

namespace Midania.Web.UI
{
    /// <summary>
    /// Dialog for adding an alert (query key Add) or showing and editing one (View holds its UUID,
    /// Context the alert manager's object name). Page instances do not survive between requests, so
    /// Page_Load repeats the lookups on every postback before the button handlers run.
    /// </summary>
    public class AddAlerts : PageBase
    {
        #region Windows Form Designer generated code

        private string m_UUID = string.Empty;
        private string m_Display = string.Empty;
        protected System.Web.UI.HtmlControls.HtmlForm addAlerts;
        protected System.Web.UI.WebControls.DropDownList displayLevel;
        protected System.Web.UI.WebControls.RadioButtonList securityLevel;
        protected System.Web.UI.WebControls.DropDownList selGroup;
        protected System.Web.UI.WebControls.ListBox selGroupList;
        protected System.Web.UI.WebControls.TextBox title;
        protected System.Web.UI.WebControls.TextBox message;
        protected System.Web.UI.WebControls.TextBox eventDate;
        protected System.Web.UI.WebControls.TextBox eventTime;
        protected System.Web.UI.WebControls.TextBox location;
        protected System.Web.UI.WebControls.TextBox attendees;
        protected System.Web.UI.WebControls.DropDownList msgType;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected System.Web.UI.WebControls.TextBox hidDTCreate;
        protected System.Web.UI.WebControls.TextBox hidUUID;
        protected System.Web.UI.WebControls.TextBox hidCreateBy;
        protected System.Web.UI.WebControls.TextBox hidContext;
        protected System.Web.UI.WebControls.TextBox CanViewCaseAlerts;
        protected System.Web.UI.WebControls.TextBox CanAddEditCaseAlerts;
        protected System.Web.UI.WebControls.TextBox CanDeleteCaseAlerts;
        protected System.Web.UI.WebControls.TextBox CanViewGlobalAlerts;
        protected System.Web.UI.WebControls.TextBox CanAddEditGlobalAlerts;
        protected System.Web.UI.WebControls.TextBox CanDeletGlobalAlerts;
        protected System.Web.UI.WebControls.TextBox hidSelGroupList;
        protected System.Web.UI.WebControls.TextBox isDateCorrect;
        protected System.Web.UI.WebControls.TextBox isTimeCorrect;
        private bool m_Add=false;
        private bool m_View=false;

        private SLTMain.CaseInformation m_caseInfo;
        private IAlertManagerCollection m_alertManagerCollection;
        private IAlert m_thisAlert = null;
        private IAlertManager m_alertMgr = null;
        private IAlertManagerContainer m_alertMgrContainer = null;
        private Midania.BusinessLogic.FieldValueFormatInfo m_FormatInfo = null;

        #endregion

        #region Page_Load
        /// <summary>
        /// Page load event handler. This method gets fired when a page is opened. This method first verifies whether session is lost or not,
        /// if not, it creates all the required instances and adds the client-side handlers to various controls. Then this method processes the value of 
        /// Add and View query string key in query string. If Add is passed, the user is adding a new alert so it initializes all
        /// the formatting objects which are required for setting date formats etc. If the View key is passed then alert object is fetched
        /// and some controls are populated from this object. It is bascially amounts to showing an existing alert.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                VerifySessionState();

                msgType.Attributes.Add("onchange", "checkOptionChange(id);");
                btnSave.Attributes.Add("onclick", "return SaveAlert();");
                btnDelete.Attributes.Add("onclick", "return DeleteAlert();");

                // If the session has no case information, the "as" cast yields null and the next
                // line throws into the general handler, which reports it through Error.
                m_caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;
                m_alertManagerCollection = m_caseInfo.GetAlertManagerCollection();

                // Only the key's presence matters; its value is ignored.
                if (Request.QueryString.Get("Add") != null)
                    m_Add = true;

                // we are viewing an existing alert.
                if (Request.QueryString.Get("View") != null)
                {
                   m_UUID = Request.QueryString.Get("View");
                   hidUUID.Text = m_UUID;
                   m_Display = Request.QueryString.Get("Context");
                   hidContext.Text = m_Display;
                   m_View = true;

                   int count = m_alertManagerCollection.Count;

                   // There is no break: if several containers share the name, the last match sets
                   // m_alertMgr, and m_thisAlert comes from the last match whose manager is not
                   // null.
                   for (int i = 0; i < count; i++)
                   {
                      IAlertManagerContainer mgr = m_alertManagerCollection.get_Item(i);

                      if (mgr.ObjectName == m_Display)
                      {
                         m_alertMgr = mgr.AlertManager;
                         if (m_alertMgr != null)
                         {
                            m_thisAlert = m_alertMgr.GetAlert(m_UUID);
                            m_alertMgrContainer = mgr;
                         }
                      }
                   }
                }

                // On postback the list items come back from view state, so filling them again
                // would duplicate them.
                if (!IsPostBack)
                {
                   SetupDisplayLevel(m_alertManagerCollection);
                   SetUpGroupInfo(m_alertManagerCollection);

                   // ShowAlert must run after SetupDisplayLevel, because ShowDisplayLevel finds
                   // its item by text in that list.
                   if (m_View && (m_thisAlert != null))
                   {
                      // set up the current alert in the dialog.
                      ShowAlert(m_alertMgrContainer, m_thisAlert);
                   }

                   // m_Add set to true if query string has "Add". This signifies that a new alert is being created.
                   if (m_Add)
                   {
                      CreateFormatInfo();
                      // Today's date goes through the case's format settings, so the prefilled
                      // text is in the form btnSave_Click parses back.
                      VELRONOR.IFuzzyDate fDateTime = FieldTypeFormat.ParseDate(DateTime.Today);
                      string sDateTime = FieldTypeFormat.FormatDate(fDateTime, m_FormatInfo);

                      eventDate.Text = sDateTime;

                      // don't use AlertScopeEnum.SAS_AllUsers, when calling a method using an
                      // interface that is compiled in c++ it will cause an exception due to being
                      // not automation compliant.
                      securityLevel.Items[0].Selected = true;
                   }

                   securityLevel.Attributes.Add("onclick", "javascript:removeGroupList();");
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                //do nothing, exception is fired and caught here as response.end is called within try
            }
            catch (System.Exception ex)
            {
                Error error = new Error(ex);
                error.Send(Response, Session);
            }
        }

        #endregion

        #region CreateFormatInfo
        /// <summary>
        /// This method creates format info object required for setting format for date.
        /// </summary>
        private void CreateFormatInfo()
        {
            // Created at most once per request; Page_Load and fillContent both call this.
            if (m_FormatInfo == null)
            {
                m_FormatInfo = new FieldValueFormatInfo(m_caseInfo);
            }
        }
        #endregion

        #region SetupDisplayLevel
        /// <summary>
        /// This method adds all alert managers present to the combo.
        /// </summary>
        private void  SetupDisplayLevel(IAlertManagerCollection alertManagerCollection)
        {
            // The placeholder sits at index 0 with an empty value, so manager names start at index
            // 1.
            displayLevel.Items.Add("--Select--");
            displayLevel.Items[0].Value = string.Empty;
            int nAlertManager = alertManagerCollection.Count;
            for (int nItem = 0; nItem < nAlertManager; ++nItem)
            {
                IAlertManagerContainer alertMgrCont = alertManagerCollection.get_Item(nItem);
                IAlertManager alertMgr = alertMgrCont.AlertManager;
                // Containers without a manager are left out, matching the lookups elsewhere that
                // skip null managers.
                if (alertMgr != null)
                {
                    displayLevel.Items.Add(alertMgrCont.ObjectName);
                }
            }
        }
        #endregion

        #region SetUpGroupInfo
        /// <summary>
        /// This method adds the group names of the first alert manager with source info to the combo whose name is selGroup.
        /// </summary>
        /// <param name="alertManagerCollection"></param>
        private void  SetUpGroupInfo(IAlertManagerCollection alertManagerCollection)
        {
            // Only the first container whose manager has source info is used, because both
            // branches return. A container with a manager but no source info is skipped. This
            // method also overwrites m_alertMgr; it runs only on first load, nothing after it in
            // that request reads the field, and the postback handlers use the value Page_Load
            // sets.
            int nAlertManager = alertManagerCollection.Count;
            for (int nItem = 0; nItem < nAlertManager;++nItem)
            {
                IAlertManagerContainer alertMgrCont = alertManagerCollection.get_Item(nItem);
                m_alertMgr = alertMgrCont.AlertManager;

                if (m_alertMgr != null)
                {
                    IAlertSourceInfo sourceInfo = m_alertMgr.SourceInfo;   
                    if (sourceInfo != null)
                    {
                        IStringCollection groupCollection = sourceInfo.DistributionGroups;
                        if (groupCollection != null)
                        {
                            int nGroup = groupCollection.Count;
                            for (int nGroupItem = 0; nGroupItem < nGroup ; ++nGroupItem)
                                selGroup.Items.Add(groupCollection[nGroupItem]);
                            return;
                        }
                        else
                            selGroup.Enabled = false;
                        return;
                    }
              }
          }
      }
        #endregion

        #region ShowAlert
        /// <summary>
        /// This method is used to populate controls if alert is being viewed and is not a new alert.
        /// </summary>
        /// <param name="alertMgrCont"></param>
        /// <param name="thisAlert"></param>
        private void  ShowAlert(IAlertManagerContainer alertMgrCont, IAlert thisAlert)
        {
          if (thisAlert != null)
          {
              showMessageType(thisAlert);
              ShowDisplayLevel(alertMgrCont, thisAlert);
              ShowSecurityLevel(thisAlert);
              fillGroupList(thisAlert);
              fillContent(thisAlert);
          }

      }
        #endregion

        #region showMessageType,ShowDisplayLevel,ShowSecurityLevel
        /// <summary>
        /// A helper method to show message type.
        /// </summary>
        /// <param name="thisAlert"></param>
        private void showMessageType(IAlert thisAlert)
        {
            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            // The alert type's numeric value is used as the item index, so msgType's items must be
            // in enum order; btnSave_Click casts SelectedIndex back the same way.
            int type = System.Convert.ToInt32(thisAlert.AlertType,culture);

            msgType.Items[type].Selected = true;
        }

        private void  ShowDisplayLevel(IAlertManagerContainer alertMgrCont, IAlert thisAlert)
           {
           // set the drop down to the object context.
                   displayLevel.Items.FindByText(alertMgrCont.ObjectName).Selected = true;
        }

        private void  ShowSecurityLevel(IAlert thisAlert)
        {
          // handle the scope to decide what interface to display.
            CultureInfo culture = CultureFormatProvider.Instance().Culture;
            // Radio items are indexed by scope value. Keep this in step with btnSave_Click, which
            // stores index 0 as SAS_Group.
            int scope = System.Convert.ToInt32(thisAlert.Scope, culture);
            if (scope == (int)AlertScopeEnum.SAS_Group)	// not supported 
                scope = (int)AlertScopeEnum.SAS_AllUsers;
            securityLevel.Items[scope].Selected = true;
        }
        #endregion

        #region fillGroupList
        /// <summary>
        /// This method populates the list box of groups   
        /// </summary>
        /// <param name="thisAlert"></param>
        private void  fillGroupList(IAlert thisAlert)
        {
            IStringCollection str = thisAlert.TargetGroups;
            if (str != null)
            {
                int count = str.Count;
                for (int i = 0; i < count; i++)
                {
                    selGroupList.Items.Add(str[i]);
                }
            }
        }
        #endregion

        #region fillContent
        /// <summary>
        /// This method fills controls with the alert data for existing alert.
        /// </summary>
        /// <param name="thisAlert"></param>
        private void  fillContent(IAlert thisAlert)
        {
            title.Text = thisAlert.Title;
            message.Text = thisAlert.Text;

            CreateFormatInfo();

            // Missing date or time values leave their boxes as they are.
            if (thisAlert.EventDate != null)
            {
                string sDate = FieldTypeFormat.FormatDate(thisAlert.EventDate, m_FormatInfo);

                eventDate.Text = sDate;
            }

            if (thisAlert.EventTime != null)
            {
                string sTime = FieldTypeFormat.FormatTime(thisAlert.EventTime, m_FormatInfo);

                eventTime.Text = sTime;
            }

            location.Text = thisAlert.Location;

            IStringCollection newAttendees = thisAlert.Attendees;
            if (newAttendees != null)
            {
                // Attendees are joined with "\n". A multi-line text area posts its line breaks
                // back as "\r\n", which is what btnSave_Click splits on, and the empty piece after
                // the trailing break is dropped there.
                System.Text.StringBuilder strcat = new System.Text.StringBuilder();
                int count = newAttendees.Count;
                for (int i = 0; i < count; i++)
                {
                    strcat.Append(newAttendees[i]);
                    strcat.Append("\n");
                }
                attendees.Text = strcat.ToString();
            }
        }
        #endregion
        #region btnSave_Click

        /// <summary>
        /// This method is invoked when save button is clicked. This method first validates the entered data and if it is not valid then it
        /// does not save the alert. An error is shown in the form of an alert. [OK] button closes the alert entry dialog. After validation is been
        /// done if it is successful then alert object is populated from the controls in the form and the SaveAlert method of the alert manager
        /// is called to save the alert. 
        /// </summary>
        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                //flag to save the Alert only if entered values are valid
                bool isSaveSuccessfull = true;

                IAlert newAlert = null;
                int iScope;
                if( m_Add)
                {
                  // The manager comes from the last container whose name equals the selected
                  // level's value.
                  m_Display = displayLevel.SelectedItem.Value;
    
                  for(int i = 0; i < m_alertManagerCollection.Count; i++)
                  {

                     IAlertManagerContainer mgr = m_alertManagerCollection.get_Item(i);
                     if (mgr.ObjectName == m_Display)
                     {
                        m_alertMgr = mgr.AlertManager;
                     }
                  }             

                  newAlert = m_alertMgr.GetNewAlert();
                }
                else
                {
                   // When not adding, the alert Page_Load loaded from the View key is changed in
                   // place; if none was found, the assignments below throw into the Error handler.
                   newAlert = m_thisAlert;
                } 
                // Index-to-enum cast, so item order must follow the enum values, as in
                // showMessageType.
                newAlert.AlertType   =  (AlertTypeEnum) msgType.SelectedIndex;
                iScope      =   securityLevel.SelectedIndex;
                // handle the scope a little differently (i.e. not supported) 
                if (iScope == 0)
                  iScope =  (int) AlertScopeEnum.SAS_Group;
                // Indexes other than 0 are cast straight to the scope enum.
                newAlert.Scope =  (AlertScopeEnum) iScope;


              //populate attendee string collection
              IStringCollection attCollection = new BELDEVIK.DefaultStringCollectionClass();
              String strAttendee= attendees.Text;
              // Empty pieces, such as the one after a trailing line break, are dropped; other
              // lines are kept exactly as typed, spaces included.
              if(strAttendee.Length != 0)
              {
                 //split newline chars from attendees.
                 String[] strArrAttendees = Regex.Split (strAttendee,"\r\n");
                 foreach (string strAtt in strArrAttendees)
                 {
                       if(strAtt.Length !=0)
                    attCollection.Add(strAtt );
                 }
              }

              newAlert.Attendees = attCollection;

              //populate group string collection
              IStringCollection groupCollection = new BELDEVIK.DefaultStringCollectionClass();
              String strGroupList= hidSelGroupList.Text;
              if(strGroupList.Length != 0)
                {
                 // hidSelGroupList holds the chosen groups joined by this separator; leading,
                 // trailing or doubled separators give empty pieces, which are skipped.
                 String[] strArrGroups = strGroupList.Split('þ'); //Chr(254) For Group String

                 foreach (string strGroups in strArrGroups)
                 {
                       if(strGroups.Length !=0)
                          groupCollection.Add(strGroups);
                 }
              }
              newAlert.TargetGroups = groupCollection;

              Midania.BusinessLogic.FieldValueFormatInfo fInfo=new Midania.BusinessLogic.FieldValueFormatInfo(m_caseInfo);

              //validations

               //##### event date ######//
              string eventDateString = eventDate.Text;
              // An empty date clears EventDate and skips the whole time block, so EventTime keeps
              // its previous value even when the time box holds text.
              if (eventDateString == null || eventDateString.Length == 0)
                  newAlert.EventDate = null;
              else if (IsDateValid(eventDateString))
              {
                  // Today is formatted and parsed back with the same settings as the entered date,
                  // so both are compared in the same parsed form.
                  VELRONOR.IFuzzyDate todayDate = FieldTypeFormat.ParseDate(DateTime.Today);
                  string todayDateString = FieldTypeFormat.FormatDate(todayDate, fInfo);
                  VELRONOR.IFuzzyDate date = FieldTypeFormat.ParseDate(eventDateString, fInfo);
                  VELRONOR.IFuzzyDate currSysDate = FieldTypeFormat.ParseDate(todayDateString, fInfo);

                  // Compares year, then month, then day. With today as day 10 of month 5, day 9 of
                  // the same month and year is past, while day 10 is not.
                  if (date.Year < currSysDate.Year || (date.Year == currSysDate.Year && date.Month < currSysDate.Month) ||
                      (date.Year == currSysDate.Year && date.Month == currSysDate.Month && date.Day < currSysDate.Day))
                  {
                      // The save is blocked, but the remaining checks and assignments still run.
                      // The flag fields separate a past value ("Past") from an unreadable one
                      // (bool.FalseString).
                      isSaveSuccessfull = false;
                      isDateCorrect.Text = "Past";
                  }
                  else
                  {
                      newAlert.EventDate = date;
                  }

                  //##### event time ######//
                  string eventTimeString = eventTime.Text;
                  if (eventTimeString == null || eventTimeString.Length == 0)
                  {
                      newAlert.EventTime = null;
                  }
                  else if (IsTimeValid(eventTimeString))
                  {
                      VELRONOR.IFuzzyTime todayTime = FieldTypeFormat.ParseTime(DateTime.Now);
                      string todayTimeString = FieldTypeFormat.FormatTime(todayTime, fInfo);
                      VELRONOR.IFuzzyTime time = FieldTypeFormat.ParseTime(eventTimeString, fInfo);
                      VELRONOR.IFuzzyTime currSysTime = FieldTypeFormat.ParseTime(todayTimeString, fInfo);

                      // Time is checked against the clock only when the event date is today; on
                      // any other date, any valid time is accepted.
                      if (date.Year == currSysDate.Year && date.Month == currSysDate.Month && date.Day == currSysDate.Day)
                      {
                          // Compared field by field down to seconds; a time equal to now is not
                          // past.
                          if (time.Hour < currSysTime.Hour || (time.Hour == currSysTime.Hour && time.Minute < currSysTime.Minute) ||
                              (time.Hour == currSysTime.Hour && time.Minute == currSysTime.Minute && time.Second < currSysTime.Second))
                          {
                              isSaveSuccessfull = false;
                              isTimeCorrect.Text = "Past";
                          }
                          else
                          {
                              newAlert.EventTime = time;
                          }
                      }
                      else
                          newAlert.EventTime = time;
                  }
                  else
                  {
                      isSaveSuccessfull = false;
                      isTimeCorrect.Text = bool.FalseString;
                  }
              }
              else
              {
                  isSaveSuccessfull = false;
                  isDateCorrect.Text = bool.FalseString;
              }

              newAlert.Location    =   location.Text;
              newAlert.Text = message.Text;
              newAlert.Title = title.Text;


                //save the Alert only if entered values are valid
                if (isSaveSuccessfull)
                {
                    // Response.End raises ThreadAbortException, which leaves this loop, so at most
                    // one save happens per request.
                    for (int i = 0; i < m_alertManagerCollection.Count; i++)
                    {

                        IAlertManagerContainer mgr = m_alertManagerCollection.get_Item(i);
                        if (mgr.ObjectName == m_Display)
                        {
                            m_alertMgr = mgr.AlertManager;
                            if (m_alertMgr != null)
                            {
                                m_alertMgr.SaveAlert(newAlert, StaleOverwriteBehaviorEnum.OW_AlwaysOverwrite);
                                // This small page is the whole response: its onload calls
                                // refreshAlertFrame, and Response.End stops the normal page
                                // render. If validation failed, the form renders again with the
                                // flag fields set.
                                Response.Write("<html><head>");
                                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                                Response.Write("<script language=\"javascript\" src=\"js/alertsEvents.js\" type=\"text/javascript\"></script>");
                                Response.Write("</head><body onload=\"refreshAlertFrame();\"></body></html>");
                                Response.End();
                            }
                        }
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                //do nothing, exception is fired and caught here as response.end is called within try
            }
            catch (System.Exception ex)
            {
                Error error = new Error(ex);
                error.Send(Response, Session);
            }
        }

        #endregion

        #region btnDelete_Click

        /// <summary>
        /// This method is invoked if delete button is pressed. This method deletes an existing alert with the help of the alert manager
        /// and then the alert window is closed by writing script to do that.
        /// </summary>
        protected void btnDelete_Click(object sender, System.EventArgs e)
        {
            try
            {

                // m_alertMgr comes from the View and Context lookup in Page_Load, which runs first
                // on this postback; without a match it is null, and the call throws into the Error
                // handler.
                m_alertMgr.DeleteAlertByID(m_UUID);
                Response.Write("<html><head>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                Response.Write("<script language=\"javascript\" src=\"js/alertsEvents.js\" type=\"text/javascript\"></script>");
                Response.Write("</head><body onload=\"refreshAlertFrame();\"></body></html>");
                Response.End();
            }
            catch (System.Threading.ThreadAbortException)
            {
                //do nothing, exception is fired and caught here as response.end is called within try
            }
            catch (System.Exception ex)
            {
                Error error = new Error(ex);
                error.Send(Response, Session);
            }
        }
        #endregion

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
