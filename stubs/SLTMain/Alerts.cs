// Stand-in for the SLTMain COM library (the case server): the alerts and events a user sees in a case
// (CaseInformation.GetAlertManagerCollection): the alert manager "Case", kept in Alerts.xml of the case's data folder,
// and "Global", kept in Alerts.xml of the data root (stubs/data/README.md describes the file). A user sees the alerts
// he owns, those for all users (SAS_AllUsers) and those for groups (SAS_Group) he is in or for no group in particular.
// A search lists, for each alert type it has a search for, the alerts dated within its days from today; undated
// alerts and alerts of the other types are always listed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using VELRONOR;

namespace SLTMain
{
    /// <summary>The alert managers of an open case, by name.</summary>
    internal class AlertManagerCollection : IAlertManagerCollection
    {
        private readonly List<IAlertManagerContainer> m_Containers = new List<IAlertManagerContainer>();

        public int Count => m_Containers.Count;
        public IAlertManagerContainer get_Item(int inIndex) => m_Containers[inIndex];
        public void Add(IAlertManagerContainer pAlertContainer) => m_Containers.Add(pAlertContainer);

        public IAlertManagerContainer this[string bstrName] => throw new NotImplementedException("AlertManagerCollection.NamedItem");
        public IAlertManagerContainer get_ItemByVariant(object vtItem) => throw new NotImplementedException("AlertManagerCollection.get_ItemByVariant");
        public bool ItemExists(object vtItem) => throw new NotImplementedException("AlertManagerCollection.ItemExists");
        public IEnumerator GetEnumerator() => throw new NotImplementedException("AlertManagerCollection.GetEnumerator");
        public void Remove(int lIndex) => throw new NotImplementedException("AlertManagerCollection.Remove");
    }

    /// <summary>An alert manager and the name the pages know it by ("Case", "Global").</summary>
    internal class AlertManagerContainer : IAlertManagerContainer
    {
        public IAlertManager AlertManager { get; set; }
        public string ObjectName { get; set; }
    }

    /// <summary>The alerts of one file, as one user sees them.</summary>
    internal class AlertManager : IAlertManager
    {
        private static readonly object s_Lock = new object();
        private readonly string m_File;
        private readonly string m_UserName;
        private readonly List<string> m_UserGroups;
        private readonly IStringCollection m_DistributionGroups;
        private readonly AlertContextEnum m_Context;

        public AlertManager(string file, string userName, IStringCollection userGroups, IEnumerable<string> distributionGroups, AlertContextEnum context)
        {
            m_File = file;
            m_UserName = userName;
            m_UserGroups = Names(userGroups);
            m_DistributionGroups = new BELDEVIK.DefaultStringCollectionClass();
            foreach (string group in distributionGroups)
                m_DistributionGroups.Add(group);
            m_Context = context;
        }

        public IAlertSourceInfo SourceInfo => new AlertSourceInfo(m_DistributionGroups);

        public IAlertCollection GetMyAlerts(IAlertSearch pSearch)
        {
            List<Alert> found = Load().FindAll(alert => IsSeen(alert) && IsWithin(alert, pSearch.AlertTypeSearches[alert.AlertType]));
            if (pSearch.MaxNumResults > 0 && found.Count > pSearch.MaxNumResults)
                found.RemoveRange(pSearch.MaxNumResults, found.Count - pSearch.MaxNumResults);
            return new AlertCollection(found);
        }

        public IAlert GetAlert(string strID) => Load().Find(alert => alert.ID == strID);

        public IAlert GetNewAlert() => new Alert { ID = string.Empty, Owner = m_UserName, Context = m_Context };

        public string SaveAlert(IAlert pAlert, StaleOverwriteBehaviorEnum eStaleBehavior)
        {
            lock (s_Lock)
            {
                Alert alert = (Alert)pAlert;
                List<Alert> alerts = Load();
                if (alert.ID.Length == 0)
                {
                    alert.ID = Guid.NewGuid().ToString();
                    alert.DateCreated = DateTime.Now;
                }
                alert.DateModified = DateTime.Now;
                alerts.RemoveAll(stored => stored.ID == alert.ID);
                alerts.Add(alert);
                Save(alerts);
                return alert.ID;
            }
        }

        public void DeleteAlertByID(string strID)
        {
            lock (s_Lock)
            {
                List<Alert> alerts = Load();
                alerts.RemoveAll(alert => alert.ID == strID);
                Save(alerts);
            }
        }

        public void DeleteAlert(IAlert pAlert) => throw new NotImplementedException("AlertManager.DeleteAlert");

        private bool IsSeen(Alert alert)
        {
            if (string.Equals(alert.Owner, m_UserName, StringComparison.OrdinalIgnoreCase) || alert.Scope == AlertScopeEnum.SAS_AllUsers)
                return true;
            if (alert.Scope != AlertScopeEnum.SAS_Group)
                return false;
            List<string> targets = Names(alert.TargetGroups);
            return targets.Count == 0 || targets.Exists(target => m_UserGroups.Exists(group => string.Equals(group, target, StringComparison.OrdinalIgnoreCase)));
        }

        private static bool IsWithin(Alert alert, IAlertTypeSearch search)
        {
            IFuzzyDate date = alert.EventDate;
            if (search == null || date == null || date.Year <= 0)
                return true;
            DateTime day = new DateTime(date.Year, Math.Max(date.Month, 1), Math.Max(date.Day, 1));
            return day >= DateTime.Today.AddDays(search.RelativeStartDays) && day <= DateTime.Today.AddDays(search.RelativeEndDays);
        }

        private static List<string> Names(IStringCollection strings)
        {
            List<string> names = new List<string>();
            for (int index = 0; strings != null && index < strings.Count; index++)
                names.Add(strings[index]);
            return names;
        }

        // <Alerts><Alert id type scope context owner created modified date time title location><Text/>
        // <Attendee/>...<TargetGroup/>...</Alert>...</Alerts>; date YYYY-MM-DD (00: unknown), time HH:MM:SS (--: unknown).
        private List<Alert> Load()
        {
            List<Alert> alerts = new List<Alert>();
            if (!File.Exists(m_File))
                return alerts;
            XmlDocument document = new XmlDocument();
            document.Load(m_File);
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Alert"))
            {
                Alert alert = new Alert();
                alert.ID = element.GetAttribute("id");
                alert.AlertType = (AlertTypeEnum)Enum.Parse(typeof(AlertTypeEnum), element.GetAttribute("type"));
                alert.Scope = (AlertScopeEnum)Enum.Parse(typeof(AlertScopeEnum), element.GetAttribute("scope"));
                alert.Context = (AlertContextEnum)Enum.Parse(typeof(AlertContextEnum), element.GetAttribute("context"));
                alert.Owner = element.GetAttribute("owner");
                alert.DateCreated = XmlConvert.ToDateTime(element.GetAttribute("created"), XmlDateTimeSerializationMode.Local);
                alert.DateModified = XmlConvert.ToDateTime(element.GetAttribute("modified"), XmlDateTimeSerializationMode.Local);
                if (element.HasAttribute("date"))
                {
                    string[] parts = element.GetAttribute("date").Split('-');
                    BELDEVIK.DefaultFuzzyDateClass date = new BELDEVIK.DefaultFuzzyDateClass();
                    date.SetValues(int.Parse(parts[1], CultureInfo.InvariantCulture), int.Parse(parts[2], CultureInfo.InvariantCulture), int.Parse(parts[0], CultureInfo.InvariantCulture));
                    alert.EventDate = date;
                }
                if (element.HasAttribute("time"))
                {
                    string[] parts = element.GetAttribute("time").Split(':');
                    BELDEVIK.DefaultFuzzyTimeClass time = new BELDEVIK.DefaultFuzzyTimeClass();
                    time.PutValues(TimePart(parts[0]), TimePart(parts[1]), TimePart(parts[2]));
                    alert.EventTime = time;
                }
                alert.Title = element.GetAttribute("title");
                alert.Location = element.GetAttribute("location");
                alert.Text = element.SelectSingleNode("Text")?.InnerText ?? string.Empty;
                alert.Attendees = Strings(element, "Attendee");
                alert.TargetGroups = Strings(element, "TargetGroup");
                alerts.Add(alert);
            }
            return alerts;
        }

        private void Save(List<Alert> alerts)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateElement("Alerts"));
            foreach (Alert alert in alerts)
            {
                XmlElement element = document.CreateElement("Alert");
                element.SetAttribute("id", alert.ID);
                element.SetAttribute("type", alert.AlertType.ToString());
                element.SetAttribute("scope", alert.Scope.ToString());
                element.SetAttribute("context", alert.Context.ToString());
                element.SetAttribute("owner", alert.Owner);
                element.SetAttribute("created", XmlConvert.ToString(alert.DateCreated, XmlDateTimeSerializationMode.Local));
                element.SetAttribute("modified", XmlConvert.ToString(alert.DateModified, XmlDateTimeSerializationMode.Local));
                if (alert.EventDate != null)
                    element.SetAttribute("date", Part(alert.EventDate.Year, "0000") + "-" + Part(alert.EventDate.Month, "00") + "-" + Part(alert.EventDate.Day, "00"));
                if (alert.EventTime != null)
                    element.SetAttribute("time", TimeText(alert.EventTime.Hour) + ":" + TimeText(alert.EventTime.Minute) + ":" + TimeText(alert.EventTime.Second));
                element.SetAttribute("title", alert.Title ?? string.Empty);
                element.SetAttribute("location", alert.Location ?? string.Empty);
                element.AppendChild(document.CreateElement("Text")).InnerText = alert.Text ?? string.Empty;
                foreach (string attendee in Names(alert.Attendees))
                    element.AppendChild(document.CreateElement("Attendee")).InnerText = attendee;
                foreach (string group in Names(alert.TargetGroups))
                    element.AppendChild(document.CreateElement("TargetGroup")).InnerText = group;
                document.DocumentElement.AppendChild(element);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(m_File));
            document.Save(m_File);
        }

        private static string Part(int value, string format) => Math.Max(value, 0).ToString(format, CultureInfo.InvariantCulture);
        private static string TimeText(int value) => value < 0 ? "--" : value.ToString("00", CultureInfo.InvariantCulture);
        private static int TimePart(string text) => text == "--" ? -1 : int.Parse(text, CultureInfo.InvariantCulture);

        private static IStringCollection Strings(XmlElement element, string name)
        {
            IStringCollection strings = new BELDEVIK.DefaultStringCollectionClass();
            foreach (XmlNode node in element.SelectNodes(name))
                strings.Add(node.InnerText);
            return strings;
        }
    }

    /// <summary>An alert or event: what it says, when, for whom.</summary>
    internal class Alert : IAlert
    {
        public DateTime DateCreated { get; set; }
        public DateTime DateModified { get; set; }
        public IFuzzyDate EventDate { get; set; }
        public IFuzzyTime EventTime { get; set; }
        public string Owner { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public AlertScopeEnum Scope { get; set; }
        public IStringCollection Attendees { get; set; }
        public IStringCollection TargetGroups { get; set; }
        public string Location { get; set; }
        public AlertTypeEnum AlertType { get; set; }
        public string ID { get; set; }
        public AlertContextEnum Context { get; set; }
    }

    /// <summary>The alerts a search found.</summary>
    internal class AlertCollection : IAlertCollection
    {
        private readonly List<Alert> m_Alerts;

        public AlertCollection(List<Alert> alerts)
        {
            m_Alerts = alerts;
        }

        public int Count => m_Alerts.Count;
        public IAlert get_Item(int inIndex) => m_Alerts[inIndex];

        public IAlert this[string bstrName] => throw new NotImplementedException("AlertCollection.NamedItem");
        public IAlert get_ItemByVariant(object vtItem) => throw new NotImplementedException("AlertCollection.get_ItemByVariant");
        public bool ItemExists(object vtItem) => throw new NotImplementedException("AlertCollection.ItemExists");
        public IEnumerator GetEnumerator() => throw new NotImplementedException("AlertCollection.GetEnumerator");
    }

    /// <summary>Where the alerts of a manager may be sent: the groups offered for targeting.</summary>
    internal class AlertSourceInfo : IAlertSourceInfo
    {
        public AlertSourceInfo(IStringCollection distributionGroups)
        {
            DistributionGroups = distributionGroups;
        }

        public IStringCollection DistributionGroups { get; private set; }

        public bool this[AlertPermissionsEnum ePerm] => throw new NotImplementedException("AlertSourceInfo.Permission");
        public bool get_SupportsContext(AlertContextEnum eContext) => throw new NotImplementedException("AlertSourceInfo.get_SupportsContext");
    }
}
