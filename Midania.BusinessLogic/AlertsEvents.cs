using System;
using System.Globalization;
using System.Xml;


using SLTMain;
using VELRONOR;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for AlertsEvents.
	/// </summary>
	public class AlertsEvents: BusinessLogicBase
	{
		#region Constructors and Destructor

		public AlertsEvents()
		{
			//nop
		}

		#endregion


		/// <summary>
		/// Get the global alerts and the alerts document that has it's xml node defined.
		/// </summary>
		/// <param name="caseInfo"></param>
		/// <returns></returns>
		public string GetDefaultAlertsDocument(CaseInformation caseInfo)
		{
			// This returns a fixed placeholder item whose creation and event dates are both today,
			// formatted for the case. The title uses &amp; because the text is raw markup.
			VELRONOR.IFuzzyDate fuzzyDateToday;
			System.DateTime today = System.DateTime.Today;

			fuzzyDateToday = FieldTypeFormat.ParseDate(today);
			string createDate = FieldTypeFormat.FormatDate(fuzzyDateToday, new FieldValueFormatInfo(caseInfo));

			return "<alerts><item id=\"000\"><uuid>000</uuid><toe></toe><dtcreate>" + createDate + "</dtcreate><tmcreate></tmcreate><dtevent>" + createDate + "</dtevent><tmevent></tmevent><title>Global &amp; Case Alerts and Important Dates</title><message>You can keep track of important dates and alert yourself or other users to essential info with this feature.  Click [add] to create a new item and select whether you want it to be viewed in all cases or this case alone; by all users, yourself only or users in specific security groups; and the date the item should show or expire.</message><location></location><attendee></attendee><createby>AD Midania</createby><context>0</context><seccode>0</seccode><secgroup></secgroup><msgcode>0</msgcode><sendlist></sendlist></item></alerts>";
		}


		/// <summary>
		/// This function get the alerts document. The xml document has the xml node defined.
		/// </summary>
		/// <param name="alertManagerCollection"></param>
		/// <param name="caseInfo"></param>
		/// <returns></returns>
		public XmlDocument GetAlertsDocument(IAlertManagerCollection alertManagerCollection, CaseInformation caseInfo)
		{
			IPermissions permissions = caseInfo.Permissions();
			XmlDocument retVal = CreateDocument();
			XmlElement xmlAlerts = CreateElement(retVal, "alerts");
			bool hasAlertTypePermission = false;

			FieldValueFormatInfo sortFormatInfo = new FieldValueFormatInfo(caseInfo);
			// Only the sortableDate element uses this override to m_SaturnDateFormat. The
			// displayed dates keep the case format.
			sortFormatInfo.m_DateFormat.m_FormatDefaultDate = FieldValueFormatInfo.FieldValueFormatDateInfo.m_SaturnDateFormat;

			// Count is read once. Containers the user lacks rights for are skipped whole,
			// including any name other than case or global.
			for (int containerIndex = alertManagerCollection.Count, i = 0;
				 i < containerIndex;
				 i++)
			{
				IAlertManagerContainer container = alertManagerCollection.get_Item(i);
				string alertObjectName = container.ObjectName;

				hasAlertTypePermission = this.GetAlertTypePermission(permissions, alertObjectName);
				if (hasAlertTypePermission)
				{
					this.WriteAlerts(xmlAlerts, retVal, caseInfo, container, alertObjectName, sortFormatInfo);
				}
			}

			// The root is attached after all items are written. With no containers or alerts, the
			// result is an empty alerts element.
			retVal.AppendChild(xmlAlerts);

			return retVal;
		}


		/// <summary>
		/// Write an item element for each alert of the container's alert manager
		/// </summary>
		/// <param name="xmlAlerts">the alerts element the items are appended to</param>
		/// <param name="retVal">the owning xml document</param>
		/// <param name="caseInfo"></param>
		/// <param name="container">container holding the alert manager</param>
		/// <param name="alertObjectName">name of the alert container</param>
		/// <param name="sortFormatInfo">format used for the sortable date</param>
		private void WriteAlerts(XmlElement xmlAlerts, XmlDocument retVal, CaseInformation caseInfo, IAlertManagerContainer container, string alertObjectName, FieldValueFormatInfo sortFormatInfo)
		{
			CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;
			FieldValueFormatInfo formatInfo = new FieldValueFormatInfo(caseInfo);
			string userName = caseInfo.UserName;
			Settings settings = caseInfo.SettingsGlobal(userName);
			IAlertManager alertManager = container.AlertManager;

			// A container with no alert manager contributes no items.
			if (alertManager != null)
			{
				VELRONOR.IAlertSearch alertSearch = new BELDEVIK.DefaultAlertSearchClass();
				// The date windows must be set on alertSearch before GetMyAlerts, which uses them.
				this.AlertDateFormat(settings, cultureInfo, alertSearch);

				IAlertCollection alertCollection = alertManager.GetMyAlerts(alertSearch);

				for (int alertCount = alertCollection.Count, i = 0; i < alertCount; i++)
				{
					IAlert alert = alertCollection.get_Item(i);
					XmlElement item = CreateElement(retVal, "item");

					this.WriteThisItem(retVal, item, alert, alertObjectName, formatInfo, sortFormatInfo, cultureInfo);

					xmlAlerts.AppendChild(item);
				}
			}
		}


		/// <summary>
		/// Take into account alert date end and event date end when there's no starting date and vice versa
		/// </summary>
		/// <param name="cultureInfo"></param>
		/// <param name="alertSearch"></param>
		private void AlertDateFormat(Settings settings, CultureInfo cultureInfo, VELRONOR.IAlertSearch alertSearch)
		{
			// An empty setting falls back to 7 days. Any other value goes through int.Parse, so
			// non-numeric text throws FormatException out of GetAlertsDocument.
			string alertSettingValue = settings.get_Key("Alerts-AlertDays");
			string eventSettingValue = settings.get_Key("Alerts-EventDays");
			int alertDisplayDays = 0;
			int eventDisplayDays = 0;

			if (alertSettingValue.Length == 0)
			{
				alertDisplayDays = 7;
			}
			else
			{
				alertDisplayDays = int.Parse(alertSettingValue, cultureInfo);
			}

			if (eventSettingValue.Length == 0)
			{
				eventDisplayDays = 7;
			}
			else
			{
				eventDisplayDays = int.Parse(eventSettingValue, cultureInfo);
			}

			// set up the search days to retrieve.
			VELRONOR.IAlertTypeSearchBag alertTypeSearchBag = alertSearch.AlertTypeSearches;
			// The bag is cleared so it holds only the three windows below; no window is added for
			// SAT_Unspecified.
			alertTypeSearchBag.Clear();

			VELRONOR.IAlertTypeSearch eventSearch = new BELDEVIK.DefaultAlertTypeSearchClass();
			eventSearch.AlertType = VELRONOR.AlertTypeEnum.SAT_Calendar;
			// Calendar events look forward from 0 to the event-day setting. Alerts and worksheets
			// look back, for example AlertDays "10" gives -10 to 0. Worksheets use the alert
			// setting, not the event setting.
			eventSearch.RelativeEndDays = eventDisplayDays;
			eventSearch.RelativeStartDays = 0;
			alertTypeSearchBag[VELRONOR.AlertTypeEnum.SAT_Calendar] = eventSearch;

			VELRONOR.IAlertTypeSearch dueSearch = new BELDEVIK.DefaultAlertTypeSearchClass();
			dueSearch.AlertType = VELRONOR.AlertTypeEnum.SAT_Alert;
			dueSearch.RelativeEndDays = 0;
			dueSearch.RelativeStartDays = -alertDisplayDays;
			alertTypeSearchBag[VELRONOR.AlertTypeEnum.SAT_Alert] = dueSearch;

			VELRONOR.IAlertTypeSearch worksheetSearch = new BELDEVIK.DefaultAlertTypeSearchClass();
			worksheetSearch.AlertType = VELRONOR.AlertTypeEnum.SAT_Worksheet;
			worksheetSearch.RelativeEndDays = 0;
			worksheetSearch.RelativeStartDays = -alertDisplayDays;
			alertTypeSearchBag[VELRONOR.AlertTypeEnum.SAT_Worksheet] = worksheetSearch;
		}


		/// <summary>
		/// Write the attributes and child elements of a single alert item
		/// </summary>
		/// <param name="retVal"></param>
		/// <param name="item"></param>
		/// <param name="alert"></param>
		/// <param name="alertObjectName"></param>
		/// <param name="formatInfo"></param>
		/// <param name="sortFormatInfo"></param>
		/// <param name="cultureInfo"></param>
		private void WriteThisItem(XmlDocument retVal, XmlElement item, IAlert alert, string alertObjectName, FieldValueFormatInfo formatInfo, FieldValueFormatInfo sortFormatInfo, CultureInfo cultureInfo)
		{
			BusinessLogicBase.AddAttribute(retVal, item, "id", alert.ID);
			BusinessLogicBase.AddAttribute(retVal, item, "type", alertObjectName);

			XmlElement alertChildNode = null;

			// dtcreate
			System.DateTime dateCreated = alert.DateCreated;

			// ToShortDateString and ToShortTimeString use the current thread culture, not the
			// cultureInfo parameter.
			alertChildNode = CreateElement(retVal, "dtcreate");
			
			// bug 17185: the current setting for all the date should be independent with 
			// the language related date setting.
			alertChildNode.InnerText = dateCreated.ToShortDateString();

			item.AppendChild(alertChildNode);

			alertChildNode = CreateElement(retVal, "tmcreate");
			// bug 17185: the current setting for all the date should be independent with 
			// the language related date setting.
			alertChildNode.InnerText = dateCreated.ToShortTimeString();

			item.AppendChild(alertChildNode);

			// event Date
			string sortableDate = string.Empty;
			VELRONOR.IFuzzyDate fuzzyDate = alert.EventDate;

			// With no event date, there is no dtevent element and sortableDate stays empty, so it
			// starts with "_", as in "_0_1" for a Case alert of type SAT_Alert.
			if (fuzzyDate != null)
			{
				alertChildNode = CreateElement(retVal, "dtevent");

				string formattedDate = FieldTypeFormat.FormatDate(fuzzyDate, formatInfo);
				sortableDate = FieldTypeFormat.FormatDate(fuzzyDate, sortFormatInfo);

				alertChildNode.InnerText = formattedDate;
				item.AppendChild(alertChildNode);
			}

			// event Time
			VELRONOR.IFuzzyTime fuzzyTime = alert.EventTime;

			// When there is no event time, the tmevent element is omitted.
			if (fuzzyTime != null)
			{
				alertChildNode = CreateElement(retVal, "tmevent");

				string formattedTime = FieldTypeFormat.FormatTime(fuzzyTime, formatInfo);
				alertChildNode.InnerText = formattedTime;

				item.AppendChild(alertChildNode);
			}

			// title goes to this element
			alertChildNode = CreateElement(retVal, "title");
			alertChildNode.InnerText = alert.Title;

			item.AppendChild(alertChildNode);

			// message goes to this element
			alertChildNode = CreateElement(retVal, "message");
			alertChildNode.InnerText = alert.Text;

			item.AppendChild(alertChildNode);

			// location goes to this element.
			alertChildNode = CreateElement(retVal, "location");
			alertChildNode.InnerText = alert.Location;

			item.AppendChild(alertChildNode);

			// attendees node
			IStringCollection attendees = alert.Attendees;
			// Each attendee gets its own element. A null or empty collection writes none.
			if (attendees != null)
			{
				for (int attendeeCount = attendees.Count, attendeeIndex = 0;
					 attendeeIndex < attendeeCount;
					 attendeeIndex++)
				{
					string attendee = attendees[attendeeIndex];

					alertChildNode = CreateElement(retVal, "attendee");
					alertChildNode.InnerText = attendee;

					item.AppendChild(alertChildNode);
				}
			}

			// createby
			alertChildNode = CreateElement(retVal, "createby");
			alertChildNode.InnerText = alert.Owner;

			item.AppendChild(alertChildNode);

			// seccode.
			alertChildNode = CreateElement(retVal, "seccode");
			// This writes the member name, whereas GetDefaultAlertsDocument writes 0 for seccode
			// and msgcode.
			alertChildNode.InnerText = System.Enum.GetName(typeof(VELRONOR.AlertScopeEnum), alert.Scope);

			item.AppendChild(alertChildNode);

			// secgroup
			IStringCollection targetGroups = alert.TargetGroups;

			// Each target group gets its own secgroup element, and a null collection writes none.
			if (targetGroups != null)
			{
				for (int groupCount = targetGroups.Count, groupIndex = 0;
					 groupIndex < groupCount;
					 groupIndex++)
				{
					string securityGroup = targetGroups[groupIndex];

					alertChildNode = CreateElement(retVal, "secgroup");
					alertChildNode.InnerText = securityGroup;

					item.AppendChild(alertChildNode);
				}
			}

			// msgcode
			alertChildNode = CreateElement(retVal, "msgcode");
			alertChildNode.InnerText = System.Enum.GetName(typeof(VELRONOR.AlertTypeEnum), alert.AlertType);

			item.AppendChild(alertChildNode);


			// sortable date
			int alertObjectNameNum;

			// The match is case-sensitive, unlike GetAlertTypePermission, so only the exact names
			// Case and Global map to 0 and 1.
			switch (alertObjectName)
			{
				case "Case":
					alertObjectNameNum = 0;
					break;

				case "Global":
					alertObjectNameNum = 1;
					break;

				default:
					alertObjectNameNum = 2;
					break;
			}

			sortableDate += "_" + alertObjectNameNum.ToString(cultureInfo);

			// The alert type is appended as its number, 0 to 3. A Global calendar item therefore
			// ends in "_1_2".
			int alertTypeEnum = (int) alert.AlertType;
			sortableDate += "_" + alertTypeEnum.ToString(cultureInfo);

			alertChildNode = CreateElement(retVal, "sortableDate");
			alertChildNode.InnerText = sortableDate;

			item.AppendChild(alertChildNode);
		}

		/// <summary>
		/// Only the names case and global are recognized, without regard to case; every other name
		/// returns false.
		/// </summary>
		private bool GetAlertTypePermission(IPermissions perms, string alertObjectName)
		{
			bool hasAlertTypePermission = false;
			CultureInfo cultureInfo = CultureFormatProvider.Instance().Culture;

			if (alertObjectName.ToLower(cultureInfo).Equals("case"))
			{
				hasAlertTypePermission = perms.HasRight(RemotePermissionEnum.spriCaseAlertEventsAccess);
			}
			else if (alertObjectName.ToLower(cultureInfo).Equals("global"))
			{
				hasAlertTypePermission = perms.HasRight(RemotePermissionEnum.spriGlobalAlertsAccess);
			}

			return hasAlertTypePermission;
		}

	}
}
