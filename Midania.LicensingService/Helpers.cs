/*
 * Holds the shared string constants and two helpers for the service: one reads and writes the
 * per-type XML log and host files, and one orders SessionItem objects for sorting. XmlFileAccessor
 * resolves a file path and root element name from an XmlFileType, then hands out an XmlDocument
 * through LoadXml. Callers edit that document and pass it back to SaveXml. Every accessor instance
 * shares one static lock, so loads and saves of all four files are serialized with each other
 * within the process.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Text;
using System.Web;

namespace Midania.LicensingService
{
    abstract class Text
    {
        #region CONSTANTS

        public const string CaseAccessLog = "CaseAccessLog";
        public const string LoginLog = "LoginLog";
        public const string Item = "Item";
        public const string UserName = "userName";
        public const string ClientMachine = "clientMachine";
        public const string WebBlazeHost = "webBlazeHost";
        public const string WebBlazeIP = "webBlazeIP";
        public const string EventDT = "eventDT";
        public const string LoginLogType = "loginLogType";
        public const string CaseAccessed = "caseAccessed";
        /// <summary>
        /// The file name constants start with a backslash because XmlFileAccessor appends them
        /// directly to the mapped application directory, which has no trailing separator.
        /// </summary>
        public const string CaseAccessFile = @"\CaseAccess.xml";
        /// <summary>
        /// These XPath expressions select the Item children under each log's root element, matching
        /// the CaseAccessLog and LoginLog root names above.
        /// </summary>
        public const string CaseAccessLogXPath = @"//CaseAccessLog/Item";
        public const string LoginLogFile = @"\LoginLog.xml";
        public const string LoginLogXPath = @"//LoginLog/Item";
        public const string Dot = @".";
        public const string OnePointZero = @"1.0";
        public const string RequestServerName = @"SERVER_NAME";
        public const string RequestRemoteAddr = @"REMOTE_ADDR";
        public const string WebBlazeHostsFile = @"\WebBlazeHosts.xml";
        public const string ExceptionsFile = @"\Exceptions.xml";
        public const string WebBlazeHosts = @"WebBlazeHosts";
        public const string Exceptions = @"Exceptions";
        public const string DateItem = @"DateItem";
        public const string Name = @"name";
        public const string Value = @"value";
        public const string LocalHost = @"localhost";
        public const string LoopbackIP = @"127.0.0.1";

        #endregion

        protected Text()
        {
        }
    }

    class XmlFileAccessor
    {
        #region MEMBER VARIABLES

        /// <summary>
        /// Static, so every XmlFileAccessor instance locks the same object whatever file it points
        /// at.
        /// </summary>
        private static string m_Locker = string.Empty;
        private string m_FileName = string.Empty;
        private string m_RootElement = string.Empty;

        #endregion

        public XmlFileAccessor(XmlFileType eXmlFileType, HttpServerUtility serverUtil)
        {
            // MapPath of "." resolves to the physical directory of the current request's path,
            // which becomes the base for the data file.
            string sAppPath = serverUtil.MapPath(Text.Dot);

            // An XmlFileType value not handled here leaves m_FileName and m_RootElement as empty
            // strings.
            switch (eXmlFileType)
            {
                case XmlFileType.eCaseAccess:
                    m_FileName = sAppPath + Text.CaseAccessFile;
                    m_RootElement = Text.CaseAccessLog;
                    break;

                case XmlFileType.eException:
                    m_FileName = sAppPath + Text.ExceptionsFile;
                    m_RootElement = Text.Exceptions;
                    break;

                case XmlFileType.eHosts:
                    m_FileName = sAppPath + Text.WebBlazeHostsFile;
                    m_RootElement = Text.WebBlazeHosts;
                    break;

                case XmlFileType.eLoginLog:
                    m_FileName = sAppPath + Text.LoginLogFile;
                    m_RootElement = Text.LoginLog;
                    break;
            }
        }

        public void SaveXml(XmlDocument xmlDoc)
        {
            // Uses the same lock as LoadXml so a save cannot interleave with a load or another
            // save on any accessor.
            lock (m_Locker)
            {
                xmlDoc.Save(m_FileName);
            }
        }

        public XmlDocument LoadXml(bool bCreateNew)
        {
            lock (m_Locker)
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root;

                // Passing true discards whatever is on disk. A missing file gets the same
                // treatment, so the first load of a new log yields an empty document rather than
                // throwing.
                if (bCreateNew || !File.Exists(m_FileName))
                {
                    xmlDoc.CreateXmlDeclaration(Text.OnePointZero, System.Text.Encoding.UTF8.EncodingName, null);
                    // The root element takes the name chosen in the constructor, for example
                    // CaseAccessLog for eCaseAccess, so the Item XPath constants match once items
                    // are added.
                    root = xmlDoc.CreateElement(m_RootElement);
                    xmlDoc.AppendChild(root);
                }
                else
                {
                    xmlDoc.Load(m_FileName);
                }

                // The lock is released on return, so the document can change on disk before the
                // caller saves its edited copy back.
                return xmlDoc;
            }
        }
    }

    class SessionItemComparer : IComparer
    {
        SessionItemSortField m_eSortField = 0;
        SortOrder m_eSortOrder = 0;

        public SessionItemComparer(SessionItemSortField eSortField, SortOrder eSortOrder)
        {
            m_eSortField = eSortField;
            m_eSortOrder = eSortOrder;
        }

        /// <summary>
        /// Descending order is produced by swapping the operands rather than negating the result.
        /// With the UserName field, "adam" against "bob" is negative in ascending order, so adam
        /// sorts first. In descending order the same pair gives a positive result, so bob sorts
        /// first.
        /// </summary>
        public int Compare(object x, object y)
        {

            // A failed cast or a null string property throws here, and the catch turns that into
            // 0, so such items compare as equal instead of aborting the sort.
            try
            {
                SessionItem sessionA = (SessionItem)x;
                SessionItem sessionB = (SessionItem)y;

                switch (m_eSortOrder)
                {
                    case SortOrder.eSortAscending:
                        switch (m_eSortField)
                        {
                            case SessionItemSortField.eCaseName:
                                return sessionA.CaseName.CompareTo(sessionB.CaseName);

                            case SessionItemSortField.eClientMachine:
                                return sessionA.ClientMachine.CompareTo(sessionB.ClientMachine);

                            case SessionItemSortField.eLoggedInDT:
                                return sessionA.LoggedInDT.CompareTo(sessionB.LoggedInDT);

                            case SessionItemSortField.eTouchedDT:
                                return sessionA.TouchedDT.CompareTo(sessionB.TouchedDT);

                            case SessionItemSortField.eUserName:
                                return sessionA.UserName.CompareTo(sessionB.UserName);
                        }
                        break;

                    case SortOrder.eSortDescending:
                        switch (m_eSortField)
                        {
                            case SessionItemSortField.eCaseName:
                                return sessionB.CaseName.CompareTo(sessionA.CaseName);

                            case SessionItemSortField.eClientMachine:
                                return sessionB.ClientMachine.CompareTo(sessionA.ClientMachine);

                            case SessionItemSortField.eLoggedInDT:
                                return sessionB.LoggedInDT.CompareTo(sessionA.LoggedInDT);

                            case SessionItemSortField.eTouchedDT:
                                return sessionB.TouchedDT.CompareTo(sessionA.TouchedDT);

                            case SessionItemSortField.eUserName:
                                return sessionB.UserName.CompareTo(sessionA.UserName);
                        }
                        break;
                }

                // Reached only when the sort order or sort field matches no case, in which case
                // every pair compares equal.
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
