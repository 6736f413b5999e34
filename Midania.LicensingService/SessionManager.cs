/*
 * Tracks logged-in user sessions, repeated login failures with lockout, and logs of logins and
 * case openings, all exposed as SOAP web methods. All state lives in static collections shared by
 * every request, and each collection is guarded by locking the collection itself. The login log,
 * case access log, registered hosts and exceptions are mirrored to XML files through
 * XmlFileAccessor. Most web methods first pass IsValidReferer, which accepts a caller only if it
 * is a key in ValidHostsCollection; within this class, that table is filled only by
 * RegisterWebBlazeServer. Many web methods then run SessionSweeper or LoginFailuresSweeper to drop
 * expired entries before they read or change state. Each new instance reloads the two logs from
 * XML when their in-memory stacks are empty, and each recorded event rewrites the matching file.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.Services;
using System.Xml;
using Midania.BusinessLogic;

namespace Midania.LicensingService
{
	[WebService(Namespace="http://localhost/saservice/")]
	public class SessionManager : System.Web.Services.WebService
	{
		#region Fields
		/// <summary>
		/// Seconds a session may go untouched before SessionSweeper removes it; it is used with
		/// DateTime.AddSeconds, so 300.0 is five minutes.
		/// </summary>
		public static double SweeperTimeout = 300.0;
		/// <summary>
		/// Width in seconds of the window in which failures count toward a lockout;
		/// UpdateLoginFailureAccess drops failure times older than this before counting.
		/// </summary>
		public static double LoginFailureTimeout = 300.0;
		/// <summary>
		/// Seconds after a user's newest failure before LoginFailuresSweeper drops the whole
		/// failure record. Any value of zero or below, like the default -1, turns that sweep off,
		/// so records stay until ClearLockedOutUser removes them.
		/// </summary>
		public static double LockoutTimeout = -1.0;
		/// <summary>
		/// Number of failures inside the LoginFailureTimeout window at which a user is marked
		/// locked out; the test is &gt;=, so with 3 the third failure locks.
		/// </summary>
		public static int MaximumLoginFailures = 3;

		/// <summary>
		/// Live sessions keyed by user name, so each user holds at most one session at a time.
		/// </summary>
		public static Hashtable SessionCollection = new Hashtable();
		/// <summary>
		/// Failure records keyed by user name; each LoginFailureItem keeps its failure times newest
		/// first in DTFailures.
		/// </summary>
		public static Hashtable LoginFailureCollection = new Hashtable();
		/// <summary>
		/// Registered calling hosts, stored with the same string as key and value; IsValidReferer
		/// tests membership by key.
		/// </summary>
		public static Hashtable ValidHostsCollection = new Hashtable();

		/// <summary>
		/// Login events with the newest on top; a Stack enumerates from top to bottom, so readers
		/// and the written file see them newest first.
		/// </summary>
		public static Stack LoginLogCollection = new Stack();
		/// <summary>
		/// Case-open events, ordered like LoginLogCollection with the newest on top.
		/// </summary>
		public static Stack CaseAccessCollection = new Stack();

		/// <summary>
		/// When true, AddNewSession replaces a user's existing session only if the client machine
		/// string matches; when false, any new login replaces it.
		/// </summary>
		public static bool ValidateUsingUserNameAndIPAddress = true;
		/// <summary>
		/// Read by AddNewSession; while false, no new sessions are added.
		/// </summary>
		public static bool AllowLogins = true;

		/// <summary>
		/// Day count used by the last ClearLoginLog run; -1 means none has run yet, which lets the
		/// next call truncate without further checks.
		/// </summary>
		public static double LoginLogTruncateDaysOld = -1;
		public static double CaseAccessLogTruncateDaysOld = -1;
		/// <summary>
		/// Time of the last ClearLoginLog truncation, compared with the current time to decide
		/// whether another one may run.
		/// </summary>
		public static DateTime LoginLogTruncateDateTime = DateTime.MinValue;
		public static DateTime CaseAccessLogTruncateDateTime = DateTime.MinValue;
		#endregion Fields

		/// <summary>
		/// No referer check is made here. Sweeping first means a record whose lockout time has
		/// passed is already gone and reports false; an unknown user also reports false, as does
		/// any exception, which is only logged.
		/// </summary>
		[WebMethod]
		public bool IsUserLockedOut(string userName)
		{
			bool locked = false;

			try
			{
				LoginFailuresSweeper();

				if (LoginFailureCollection.ContainsKey(userName))
				{
					LoginFailureItem loginFailureItem = (LoginFailureItem)LoginFailureCollection[userName];
					locked = loginFailureItem.LockedOut;
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return locked;
		}

		/// <summary>
		/// The failure count is updated before the event is written, so the log entry carries
		/// LoginLockout on the failure that reaches MaximumLoginFailures and LoginFailure on the
		/// ones before it.
		/// </summary>
		[WebMethod]
		public void RecordLoginFailure(string userName, string clientMachine)
		{
			try
			{
				if (IsValidReferer())
				{
					SessionSweeper();

					LoginLogType type = UpdateLoginFailureAccess(userName);

					RecordLoginEvent(userName, clientMachine, type);
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}
		}

		/// <summary>
		/// Records who opened which case from which client, adds this server's host name and
		/// address, and rewrites the case access file.
		/// </summary>
		[WebMethod]
		public void RecordCaseAccess(string userName, string clientMachine, string caseAccessed)
		{
			try
			{
				if (IsValidReferer())
				{
					SessionSweeper();

					RecordCaseAccessEvent(userName, clientMachine, caseAccessed);
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}
		}

		/// <summary>
		/// Removes log entries older than daysOld days and rewrites the file. A run happens when no
		/// truncation has run yet, when daysOld is smaller than the last value used, or when the
		/// stored truncate time lies before now; that time is set to DateTime.Now on each run.
		/// </summary>
		[WebMethod]
		public void ClearLoginLog(double daysOld)
		{
			try
			{
				if (IsValidReferer())
				{
					if ((LoginLogTruncateDaysOld == -1) || 
							(daysOld < LoginLogTruncateDaysOld) || 
							(LoginLogTruncateDateTime.CompareTo(DateTime.Now) < 0))
					{
						LoginLogTruncateDateTime = DateTime.Now;
						LoginLogTruncateDaysOld = daysOld;

						// Example: daysOld 30 puts the cutoff 30 days before now, and fractional
						// values work too, so 0.5 means twelve hours. A negative daysOld puts the
						// cutoff in the future and drops every entry.
						DateTime cutoff = DateTime.Now;
						cutoff = cutoff.AddDays(-daysOld);

						ArrayList artemp = new ArrayList();

						lock (LoginLogCollection)
						{
							// Enumerating the stack yields newest first, so artemp holds entries
							// from newest to oldest before the stack is cleared.
							foreach (object o in LoginLogCollection)
							{
								if (o == null)
									continue;

								LoginLogItem item = (LoginLogItem)o;
								artemp.Add(item);
							}

							LoginLogCollection.Clear();

							// Walking artemp from its end pushes the oldest surviving entry first,
							// which restores newest on top. For a stack C,B,A where B is too old,
							// artemp is [C,B,A]; A is pushed, B is removed, then C is pushed,
							// leaving C above A.
							for (int i = artemp.Count - 1; i >= 0; i--)
							{
								LoginLogItem item = (LoginLogItem)artemp[i];

								// Entries strictly older than the cutoff are dropped; an entry
								// stamped exactly at the cutoff is kept.
								if (item.LoginAttemptDT.CompareTo(cutoff) < 0)
									artemp.RemoveAt(i);
								else
									LoginLogCollection.Push(item);
							}
						}

						// The file is written outside this lock; WriteAccessControlLog takes the
						// same lock itself while it reads the stack.
						WriteAccessControlLog();
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}
		}

		/// <summary>
		/// Applies the same truncation as ClearLoginLog to case-open events, keyed on CaseOpenDT
		/// and using its own pair of truncate fields.
		/// </summary>
		[WebMethod]
		public void ClearCaseAccessLog(double daysOld)
		{
			try
			{
				if (IsValidReferer())
				{
					if ((CaseAccessLogTruncateDaysOld == -1) || 
							(daysOld < CaseAccessLogTruncateDaysOld) ||
							(CaseAccessLogTruncateDateTime.CompareTo(DateTime.Now) < 0))
					{
						CaseAccessLogTruncateDateTime = DateTime.Now;
						CaseAccessLogTruncateDaysOld = daysOld;

						DateTime cutoff = DateTime.Now;
						cutoff = cutoff.AddDays(-daysOld);

						ArrayList artemp = new ArrayList();

						lock (CaseAccessCollection)
						{
							foreach (object o in CaseAccessCollection)
							{
								if (o == null)
									continue;

								CaseAccessItem item = (CaseAccessItem)o;
								artemp.Add(item);
							}

							CaseAccessCollection.Clear();

							// Reversed walk as in ClearLoginLog, so the surviving events keep
							// newest on top.
							for (int i = artemp.Count - 1; i >= 0; i--)
							{
								CaseAccessItem item = (CaseAccessItem)artemp[i];

								if (item.CaseOpenDT.CompareTo(cutoff) < 0)
									artemp.RemoveAt(i);
								else
									CaseAccessCollection.Push(item);
							}
						}

						WriteCaseAccessLog();
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}
		}

		/// <summary>
		/// The payload must decrypt, using the RegistrationPassphrase app setting joined to
		/// passwordAddition as key, to passwordAddition, a backslash, then backslash-separated
		/// hosts. For example, with passwordAddition "k1", the plaintext "k1\localhost\srv2" yields
		/// the hosts "localhost" and "srv2". No IsValidReferer check is made, and this is the only
		/// method in this class that adds hosts.
		/// </summary>
		[WebMethod]
		public void RegisterWebBlazeServer(string encryptedData, string passwordAddition)
		{
			try
			{
				lock (ValidHostsCollection)
				{
					string toDecrypt =
						System.Configuration.ConfigurationManager.AppSettings["RegistrationPassphrase"] + passwordAddition;
					Crypto crypt = new Crypto();
					string decrypted = crypt.DecryptString(encryptedData, toDecrypt);

					// Appending the separator makes the prefix test require a backslash right
					// after passwordAddition, so "k1" does not match a plaintext that starts
					// "k10".
					passwordAddition += "\\";

					if (decrypted.StartsWith(passwordAddition))
					{
						decrypted = decrypted.Substring(passwordAddition.Length, 
							decrypted.Length - passwordAddition.Length);
						// Each segment becomes a host; an empty segment, such as one after a
						// trailing backslash, is stored as an empty key.
						string[] decryptedHosts = decrypted.Split('\\');

						foreach (string decryptedHost in decryptedHosts)
						{
							string hostOrIp = decryptedHost;

							if (decryptedHost.ToLower() == "localhost".ToLower())
								hostOrIp = GetWebBlazeHostName(false);
							else if (decryptedHost.ToLower() == "127.0.0.1".ToLower())
								hostOrIp = GetWebBlazeHostIP(false);

							ValidHostsCollection[hostOrIp] = hostOrIp;
						}
					}

					// The loopback name and address are added whether or not the prefix test
					// passed, so local callers pass IsValidReferer after any call that gets this
					// far.
					ValidHostsCollection["localhost"] = "localhost";
					ValidHostsCollection["127.0.0.1"] = "127.0.0.1";
				}

				// Persisted outside the lock; WriteWebBlazeHosts locks the table again while it
				// reads it.
				WriteWebBlazeHosts();
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}
		}

		/// <summary>
		/// Builds the case access XML from the in-memory stack, one Item per event in newest-first
		/// order, starting from the document LoadXml(true) returns. Times use the en-US "g"
		/// pattern, which has no seconds, so times read back later are cut to the minute.
		/// </summary>
		private void WriteCaseAccessLog()
		{
			CultureInfo cultureUS = new CultureInfo("en-US");
			XmlFileAccessor accessor = new XmlFileAccessor(XmlFileType.eCaseAccess, Server);
			XmlDocument xmlDoc = accessor.LoadXml(true);
			XmlElement root = xmlDoc.DocumentElement;

			lock (CaseAccessCollection)
			{
				foreach (object o in CaseAccessCollection)
				{
					if (o == null)
						continue;

					CaseAccessItem item = (CaseAccessItem)o;

					XmlElement itemElement = xmlDoc.CreateElement("Item");
					root.AppendChild(itemElement);
					XmlAttribute attr = null;

					attr = xmlDoc.CreateAttribute("userName");
					attr.Value = item.UserName;
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("clientMachine");
					attr.Value = item.ClientMachineName;
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("webBlazeHost");
					attr.Value = item.WebBlazeHost;
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("webBlazeIP");
					attr.Value = item.WebBlazeIPAddress;
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("eventDT");
					// This format must stay in step with the DateTime.Parse in ReadCaseAccessLog,
					// which reads with the same en-US culture.
					attr.Value = item.CaseOpenDT.ToString("g", cultureUS);
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("caseAccessed");
					attr.Value = item.CaseName;
					itemElement.Attributes.Append(attr);
				}
			}

			xmlDoc.AppendChild(root);
			accessor.SaveXml(xmlDoc);
		}

		/// <summary>
		/// Same layout as WriteCaseAccessLog, applied to login events, with a loginLogType
		/// attribute in place of caseAccessed.
		/// </summary>
		private void WriteAccessControlLog()
		{
			CultureInfo cultureUS = new CultureInfo("en-US");
			XmlFileAccessor accessor = new XmlFileAccessor(XmlFileType.eLoginLog, Server);
			XmlDocument xmlDoc = accessor.LoadXml(true);
			XmlElement root = xmlDoc.DocumentElement;

			lock (LoginLogCollection)
			{
				foreach (object o in LoginLogCollection)
				{
					if (o == null)
						continue;

					LoginLogItem item = (LoginLogItem)o;

					XmlElement itemElement = xmlDoc.CreateElement("Item");
					root.AppendChild(itemElement);
					XmlAttribute attr = null;

					attr = xmlDoc.CreateAttribute("userName");
					attr.Value = item.UserName;
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("clientMachine");
					attr.Value = item.ClientMachineName;
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("webBlazeHost");
					attr.Value = item.WebBlazeHost;
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("webBlazeIP");
					attr.Value = item.WebBlazeIPAddress;
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("eventDT");
					attr.Value = item.LoginAttemptDT.ToString("g", cultureUS);
					itemElement.Attributes.Append(attr);

					attr = xmlDoc.CreateAttribute("loginLogType");
					// Writes the enum member name, which ReadAccessControlLog turns back into a
					// value with Enum.Parse.
					attr.Value = Enum.GetName(typeof(LoginLogType), item.LogType);
					itemElement.Attributes.Append(attr);
				}
			}

			xmlDoc.AppendChild(root);
			accessor.SaveXml(xmlDoc);
		}

		/// <summary>
		/// Loads case-open events from XML only when the stack is empty, so the file is read once
		/// and the stack is then kept in memory and written back on each change. It is read again
		/// only if the stack has become empty, for instance after a truncation dropped every entry.
		/// </summary>
		private void ReadCaseAccessLog()
		{
			CultureInfo cultureUS = new CultureInfo("en-US");

			lock (CaseAccessCollection)
			{
				if (CaseAccessCollection.Count == 0)
				{
					CaseAccessCollection.Clear();

					XmlFileAccessor accessor = new XmlFileAccessor(XmlFileType.eCaseAccess, Server);
					XmlDocument doc = accessor.LoadXml(false);
					XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(doc.NameTable);
					// Only Item elements under a CaseAccessLog element are read; a missing
					// attribute leaves that field of the item at its default.
					XmlNodeList nl = doc.SelectNodes("//CaseAccessLog/Item", ns);

					if ((nl != null) && (nl.Count > 0))
					{
						int iCount = nl.Count;
						ArrayList alTemp = new ArrayList();

						for (int i = 0; i < iCount; ++i)
						{
							CaseAccessItem item = new CaseAccessItem();
							XmlElement xmlElement = nl.Item(i) as XmlElement;
							XmlAttribute xmlAttribute = null;

							xmlAttribute = xmlElement.Attributes.GetNamedItem("userName") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								item.UserName = sTemp;
							}

							xmlAttribute = xmlElement.Attributes.GetNamedItem("clientMachine") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								item.ClientMachineName = sTemp;
							}

							xmlAttribute = xmlElement.Attributes.GetNamedItem("webBlazeHost") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								item.WebBlazeHost = sTemp;
							}

							xmlAttribute = xmlElement.Attributes.GetNamedItem("webBlazeIP") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								item.WebBlazeIPAddress = sTemp;
							}

							xmlAttribute = xmlElement.Attributes.GetNamedItem("eventDT") as XmlAttribute;
						
							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								// Parsing with en-US matches the "g" text written by
								// WriteCaseAccessLog.
								DateTime dt = DateTime.Parse(sTemp, cultureUS);
								item.CaseOpenDT = dt;
							}
                                                    
							xmlAttribute = xmlElement.Attributes.GetNamedItem("caseAccessed") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								item.CaseName = sTemp;
							}
                                                    
							alTemp.Add(item);
						}

						// The file lists events newest first. Reversing, then pushing oldest
						// first, leaves the newest on top: file order C,B,A becomes pushes A,B,C
						// with C on top, the order the stack had when it was written.
						alTemp.Reverse();

						foreach (CaseAccessItem item in alTemp)
							CaseAccessCollection.Push(item);
					}
				}
			}
		}

		/// <summary>
		/// Same load-once reading as ReadCaseAccessLog, applied to the login log and its
		/// LoginLog/Item elements.
		/// </summary>
		private void ReadAccessControlLog()
		{
			CultureInfo cultureUS = new CultureInfo("en-US");

			lock (LoginLogCollection)
			{
				if (LoginLogCollection.Count == 0)
				{
					LoginLogCollection.Clear();

					XmlFileAccessor accessor = new XmlFileAccessor(XmlFileType.eLoginLog, Server);
					XmlDocument doc = accessor.LoadXml(false);
					XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(doc.NameTable);
					XmlNodeList nl = doc.SelectNodes("//LoginLog/Item", ns);

					if ((nl != null) && (nl.Count > 0))
					{
						int iCount = nl.Count;
						ArrayList alTemp = new ArrayList();
						
						for (int i = 0; i < iCount; ++i)
						{
							LoginLogItem item = new LoginLogItem();
							XmlElement xmlElement = nl.Item(i) as XmlElement;
							XmlAttribute xmlAttribute = null;

							xmlAttribute = xmlElement.Attributes.GetNamedItem("userName") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								item.UserName = sTemp;
							}

							xmlAttribute = xmlElement.Attributes.GetNamedItem("clientMachine") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								item.ClientMachineName = sTemp;
							}

							xmlAttribute = xmlElement.Attributes.GetNamedItem("webBlazeHost") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								item.WebBlazeHost = sTemp;
							}

							xmlAttribute = xmlElement.Attributes.GetNamedItem("webBlazeIP") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								item.WebBlazeIPAddress = sTemp;
							}

							xmlAttribute = xmlElement.Attributes.GetNamedItem("eventDT") as XmlAttribute;
						
							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								DateTime dt = DateTime.Parse(sTemp, cultureUS);
								item.LoginAttemptDT = dt;
							}

							xmlAttribute = xmlElement.Attributes.GetNamedItem("loginLogType") as XmlAttribute;

							if (xmlAttribute != null)
							{
								string sTemp = xmlAttribute.InnerText;
								// Enum.Parse needs the stored text to be a LoginLogType member
								// name, as written by Enum.GetName in WriteAccessControlLog.
								item.LogType = (LoginLogType)Enum.Parse(typeof(LoginLogType), sTemp);
							}
                                                    
							alTemp.Add(item);
						}

						alTemp.Reverse();

						foreach (LoginLogItem item in alTemp)
							LoginLogCollection.Push(item);
					}
				}
			}
		}

		/// <summary>
		/// Removing the whole record clears both the lockout flag and the failure history, so the
		/// user's next failure starts a new count at one; an absent key is ignored by Remove.
		/// </summary>
		[WebMethod]
		public void ClearLockedOutUser(string userName)
		{
			try
			{
				if (IsValidReferer())
				{
					lock (LoginFailureCollection)
					{
						LoginFailureCollection.Remove(userName);
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}
		}

		/// <summary>
		/// Returns the host name the request was addressed to; when that is localhost and
		/// localhostOK is false, the machine's DNS host name is used instead.
		/// </summary>
		private string GetWebBlazeHostName(bool localhostOK)
		{
			string hostName = Context.Request.ServerVariables["SERVER_NAME"];

			if ((hostName.ToLower() == "localhost".ToLower()) && !localhostOK)
				hostName = Dns.GetHostName();

			return hostName;
		}

		/// <summary>
		/// Reverse DNS lookup of an address; any failure returns the address unchanged, so
		/// IsValidReferer then tests the address under both names.
		/// </summary>
		private string GetRemoteHostName(string hostIP)
		{
			try
			{
				return Dns.GetHostEntry(hostIP).HostName;
			}
			catch (Exception)
			{
				return hostIP;
			}
		}

		private string GetWebBlazeHostIP(bool loopbackOK)
		{
			string hostIP = Context.Request.ServerVariables["REMOTE_ADDR"];

			if ((hostIP.ToLower() == "127.0.0.1".ToLower()) && !loopbackOK)
			{
				IPHostEntry iphe = Dns.Resolve(Dns.GetHostName());
				IPAddress ip = iphe.AddressList[0];
				hostIP = ip.ToString();
			}

			return hostIP;
		}

		/// <summary>
		/// Stamps the event with the current time and this request's host name and address, pushes
		/// it under the lock, then rewrites the whole case access file from the stack.
		/// </summary>
		private void RecordCaseAccessEvent(string userName, string clientMachine, string caseAccessed)
		{
			CaseAccessItem item = new CaseAccessItem();
			item.UserName = userName;
			item.ClientMachineName = clientMachine;
			item.WebBlazeHost = GetWebBlazeHostName(false);
			item.WebBlazeIPAddress = GetWebBlazeHostIP(false);
			item.CaseOpenDT = DateTime.Now;
			item.CaseName = caseAccessed;

			lock (CaseAccessCollection)
			{
				CaseAccessCollection.Push(item);
			}

			WriteCaseAccessLog();
		}

		/// <summary>
		/// Builds and stores a login event the same way as RecordCaseAccessEvent, then rewrites the
		/// whole login log file.
		/// </summary>
		private void RecordLoginEvent(string userName, string clientMachine, LoginLogType type)
		{
			LoginLogItem item = new LoginLogItem();
			item.UserName = userName;
			item.ClientMachineName = clientMachine;
			item.WebBlazeHost = GetWebBlazeHostName(false);
			item.WebBlazeIPAddress = GetWebBlazeHostIP(false);
			item.LoginAttemptDT = DateTime.Now;
			item.LogType = type;

			lock (LoginLogCollection)
			{
				LoginLogCollection.Push(item);
			}

			WriteAccessControlLog();
		}

		/// <summary>
		/// Adds a failure at the current time and decides lockout from the failures still inside
		/// the window. With LoginFailureTimeout 300 and MaximumLoginFailures 3, failures at 0 s and
		/// 100 s are held. A failure at 350 s drops the one at 0 s (0+300 &lt; 350) and leaves two,
		/// so the user is not locked. Another failure at 360 s makes three and locks.
		/// </summary>
		private LoginLogType UpdateLoginFailureAccess(string userName)
		{
			LoginFailureItem item;

			lock (LoginFailureCollection)
			{
				if (LoginFailureCollection.ContainsKey(userName))
				{
					item = (LoginFailureItem)LoginFailureCollection[userName];
					DateTime now = DateTime.Now;
					// The flag is reset before recounting, so a lockout lifts once enough old
					// failures leave the window, unless the new count reaches the maximum again.
					item.LockedOut = false;
					int failures = item.DTFailures.Count;

					for (int i = failures - 1; i >= 0; --i)
					{
						DateTime dt = (DateTime)item.DTFailures[i];

						if (dt.AddSeconds(LoginFailureTimeout).CompareTo(now) < 0)
							item.DTFailures.RemoveAt(i);
					}

					// Inserting at index 0 keeps the newest failure first, which
					// LoginFailuresSweeper relies on when it reads DTFailures[0].
					item.DTFailures.Insert(0, now);
				}
				else
				{
					item = new LoginFailureItem();
					item.DTFailures = new ArrayList();
					item.UserName = userName;

					DateTime dt = DateTime.Now;
					item.DTFailures.Add(dt);
					item.LockedOut = false;
				}

				// This also applies to a new record, so a MaximumLoginFailures of 1 or less locks
				// on the first failure.
				if (item.DTFailures.Count >= MaximumLoginFailures)
					item.LockedOut = true;

				LoginFailureCollection[userName] = item;
			}

			if (!item.LockedOut)
				return LoginLogType.LoginFailure;
			else
				return LoginLogType.LoginLockout;
		}

		/// <summary>
		/// Drops a user's whole record once LockoutTimeout seconds have passed since the newest
		/// failure; with 600, a newest failure 601 seconds old removes it. Keys are collected first
		/// and removed after enumeration, because a Hashtable must not change while it is being
		/// enumerated.
		/// </summary>
		private void LoginFailuresSweeper()
		{
			if (LockoutTimeout > 0)
			{
				StringCollection keys = new StringCollection();

				lock (LoginFailureCollection)
				{
					IDictionaryEnumerator enumerator = LoginFailureCollection.GetEnumerator();
					DateTime now = DateTime.Now;
					enumerator.Reset();

					while (enumerator.MoveNext())
					{
						LoginFailureItem item = (LoginFailureItem)enumerator.Value;
						DateTime dt = (DateTime)item.DTFailures[0];

						if (dt.AddSeconds(LockoutTimeout).CompareTo(now) < 0)
							keys.Add(item.UserName);
					}

					foreach (string keyToRemove in keys)
						LoginFailureCollection.Remove(keyToRemove);
				}
			}
		}

		/// <summary>
		/// Returns only records flagged LockedOut, after both sweepers have run. A rejected caller
		/// or a logged error gets null, and an empty array means no one is locked.
		/// </summary>
		[WebMethod]
		public LoginFailureItem[] GetLockedOutUsers()
		{
			LoginFailureItem[] currentItems = null;

			try
			{
				if (IsValidReferer())
				{
					SessionSweeper();
					LoginFailuresSweeper();

					lock (LoginFailureCollection)
					{
						IDictionaryEnumerator enumerator = LoginFailureCollection.GetEnumerator();
						ArrayList alTemp = new ArrayList();
						enumerator.Reset();

						while (enumerator.MoveNext())
						{
							LoginFailureItem item = (LoginFailureItem)enumerator.Value;

							if (item.LockedOut)
								alTemp.Add(item);
						}

						currentItems = new LoginFailureItem[alTemp.Count];
						alTemp.CopyTo(currentItems, 0);
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return currentItems;
		}

		/// <summary>
		/// Copies the stack newest first and skips null entries, giving the caller a snapshot it
		/// can hold without the lock; a rejected caller gets null.
		/// </summary>
		[WebMethod]
		public LoginLogItem[] GetLoginLogItems()
		{
			LoginLogItem[] currentItems = null;

			try
			{
				if (IsValidReferer())
				{
					SessionSweeper();

					lock (LoginLogCollection)
					{
						currentItems = new LoginLogItem[LoginLogCollection.Count];
						IEnumerator enumerator = LoginLogCollection.GetEnumerator();
						ArrayList alTemp = new ArrayList();
						enumerator.Reset();

						while (enumerator.MoveNext())
						{
							object o = enumerator.Current;

							if (o != null)
								alTemp.Add((LoginLogItem)o);
						}
                        
						currentItems = new LoginLogItem[alTemp.Count];
						alTemp.CopyTo(currentItems, 0);
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return currentItems;
		}

		/// <summary>
		/// Same snapshot as GetLoginLogItems, taken from the case-open stack.
		/// </summary>
		[WebMethod]
		public CaseAccessItem[] GetCaseAccessItems()
		{
			CaseAccessItem[] currentItems = null;

			try
			{
				if (IsValidReferer())
				{
					SessionSweeper();

					lock (CaseAccessCollection)
					{
						currentItems = new CaseAccessItem[CaseAccessCollection.Count];
						IEnumerator enumerator = CaseAccessCollection.GetEnumerator();
						ArrayList alTemp = new ArrayList();
						enumerator.Reset();

						while (enumerator.MoveNext())
						{
							object o = enumerator.Current;

							if (o != null)
								alTemp.Add((CaseAccessItem)o);
						}
                        
						currentItems = new CaseAccessItem[alTemp.Count];
						alTemp.CopyTo(currentItems, 0);
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return currentItems;
		}

		/// <summary>
		/// Removes each session untouched for longer than SweeperTimeout seconds; with 300, a
		/// session last touched 301 seconds ago goes. IsSessionValid is what refreshes TouchedDT in
		/// this class.
		/// </summary>
		public void SessionSweeper()
		{
			StringCollection keys = new StringCollection();

			lock (SessionCollection)
			{
				IDictionaryEnumerator enumerator = SessionCollection.GetEnumerator();
				DateTime now = DateTime.Now;
				enumerator.Reset();

				while (enumerator.MoveNext())
				{
					SessionItem item = (SessionItem)enumerator.Value;

					if (item.TouchedDT.AddSeconds(SweeperTimeout).CompareTo(now) < 0)
						keys.Add(item.UserName);
				}

				// Removal uses item.UserName as the key, which matches because AddNewSession
				// stores each item under its user name.
				foreach (string keyToRemove in keys)
					SessionCollection.Remove(keyToRemove);
			}
		}

		public bool IsValidReferer()
		{
			bool validReferer = false;

			string hostIP = GetWebBlazeHostIP(true);
			string hostName = GetRemoteHostName(hostIP);

			hostName = hostName.ToLower();
			hostIP = hostIP.ToLower();

			validReferer |= ValidHostsCollection.Contains(hostName);
			validReferer |= ValidHostsCollection.Contains(hostIP);

			return validReferer;
		}

		/// <summary>
		/// Lets a caller ask whether it is registered; an error is logged and read as false.
		/// </summary>
		[WebMethod]
		public bool IsValidWebBlazeServer()
		{
			bool isValid = false;

			try
			{
				isValid = IsValidReferer();
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return isValid;
		}

		/// <summary>
		/// A rejected caller receives false whatever the flag holds.
		/// </summary>
		[WebMethod]
		public bool GetAllowLogins()
		{
			bool allowLogins = false;

			try
			{
				if (IsValidReferer())
				{
					allowLogins = AllowLogins;
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return allowLogins;
		}

		/// <summary>
		/// These setters have no try/catch, so an exception from the referer check reaches the
		/// caller instead of the exception log.
		/// </summary>
		[WebMethod]
		public void SetAllowLogins(bool allow)
		{
			if (IsValidReferer())
			{
				AllowLogins = allow;
			}
		}

		[WebMethod]
		public void SetValidationUsingUserNameAndIPAddress(bool bValue)
		{
			if (IsValidReferer())
			{
				ValidateUsingUserNameAndIPAddress = bValue;
			}
		}

		/// <summary>
		/// The getters for timeouts and the failure limit answer any caller without the referer
		/// check.
		/// </summary>
		[WebMethod]
		public double GetSweeperTimeout()
		{
			return SweeperTimeout;
		}

		[WebMethod]
		public void SetSweeperTimeout(double t)
		{
			if (IsValidReferer())
			{
				SweeperTimeout = t;
			}
		}

		[WebMethod]
		public double GetLockoutTimeout()
		{
			return LockoutTimeout;
		}

		/// <summary>
		/// A value of zero or below turns LoginFailuresSweeper off.
		/// </summary>
		[WebMethod]
		public void SetLockoutTimeout(double t)
		{
			if (IsValidReferer())
			{
				LockoutTimeout = t;
			}
		}

		[WebMethod]
		public double GetLoginFailureTimeout()
		{
			return LoginFailureTimeout;
		}

		[WebMethod]
		public void SetLoginFailureTimeout(double t)
		{
			if (IsValidReferer())
			{
				LoginFailureTimeout = t;
			}
		}

		[WebMethod]
		public double GetMaximumLoginFailures()
		{
			return MaximumLoginFailures;
		}

		/// <summary>
		/// The new limit takes effect at the next recorded failure; existing lockout flags are not
		/// recomputed here.
		/// </summary>
		[WebMethod]
		public void SetMaximumLoginFailures(int m)
		{
			if (IsValidReferer())
			{
				MaximumLoginFailures = m;
			}
		}

		/// <summary>
		/// Returns true only when a session was stored, which needs all three arguments non-null
		/// and logins allowed. If the user already has a session and
		/// ValidateUsingUserNameAndIPAddress is on, it is replaced only when client_machine matches
		/// the stored one. With validation off, the new login always replaces it. Example: user u1
		/// holds a session from m1, and a login from m2 returns false while validation is on.
		/// </summary>
		[WebMethod]
		public bool AddNewSession(string session_id, string user_name, string client_machine)
		{
			bool added = false;

			try
			{
				if (IsValidReferer() && AllowLogins)
				{
					if ((session_id != null) && (user_name != null) && (client_machine != null))
					{
						added = true;
						// Sweeping first lets a login replace a session that has already expired,
						// even from another machine.
						SessionSweeper();

						lock (SessionCollection)
						{
							if (SessionCollection.ContainsKey(user_name))
							{
								SessionItem existingItem = (SessionItem)SessionCollection[user_name];

								if (((ValidateUsingUserNameAndIPAddress) && (existingItem.ClientMachine.CompareTo(client_machine) == 0)) 
										|| (!ValidateUsingUserNameAndIPAddress))
								{
									SessionCollection.Remove(user_name);
								}
								else
								{
									added = false;
								}
							}

							if (added)
							{
								SessionItem item = new SessionItem();
								item.SessionID = session_id;
								item.UserName = user_name;
								item.ClientMachine = client_machine;
								item.CaseName = string.Empty;
								item.TouchedDT = DateTime.Now;
								item.LoggedInDT = item.TouchedDT;
								item.Messages = new ArrayList();
								SessionCollection.Add(user_name, item);

								// Called while SessionCollection is locked; RecordLoginEvent then
								// locks LoginLogCollection, so these two locks are taken in that
								// order.
								RecordLoginEvent(user_name, client_machine, LoginLogType.LoginSuccess);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return added;
		}

		/// <summary>
		/// Stores the case name only when session_id matches the user's current session; any other
		/// id changes nothing.
		/// </summary>
		[WebMethod]
		public void UpdateSession(string session_id, string user_name, string case_name)
		{
			try
			{
				if (IsValidReferer())
				{
					if ((session_id != null) && (user_name != null))
					{
						SessionSweeper();

						lock (SessionCollection)
						{
							if (SessionCollection.ContainsKey(user_name))
							{
								SessionItem item = (SessionItem)SessionCollection[user_name];

								if (item.SessionID.CompareTo(session_id) == 0)
								{
									item.CaseName = case_name;
									SessionCollection[user_name] = item;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}
		}

		/// <summary>
		/// A matching session id is required, so an older session id cannot end a newer login of
		/// the same user.
		/// </summary>
		[WebMethod]
		public void RemoveSession(string session_id, string user_name)
		{
			try
			{
				if (IsValidReferer())
				{
					if ((session_id != null) && (user_name != null))
					{
						SessionSweeper();

						lock (SessionCollection)
						{
							if (SessionCollection.ContainsKey(user_name))
							{
								SessionItem item = (SessionItem)SessionCollection[user_name];

								if (item.SessionID.CompareTo(session_id) == 0)
								{
									SessionCollection.Remove(user_name);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}
		}

		/// <summary>
		/// A match also refreshes TouchedDT, which restarts the SweeperTimeout countdown. It also
		/// records the latest client_machine, which AddNewSession then compares against.
		/// </summary>
		[WebMethod]
		public bool IsSessionValid(string session_id, string user_name, string client_machine)
		{
			bool valid = false;

			try
			{
				if (IsValidReferer())
				{
					if ((session_id != null) && (user_name != null) && (client_machine != null))
					{
						SessionSweeper();

						lock (SessionCollection)
						{
							if (SessionCollection.ContainsKey(user_name))
							{
								SessionItem item = (SessionItem)SessionCollection[user_name];

								if (item.SessionID.CompareTo(session_id) == 0)
								{
									item.TouchedDT = DateTime.Now;
									item.ClientMachine = client_machine;

									SessionCollection[user_name] = item;
                                            
									valid = true;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return valid;
		}

		/// <summary>
		/// Takes a snapshot sorted by SessionItemComparer on the given field and order; a rejected
		/// caller or a logged error gets null.
		/// </summary>
		[WebMethod]
		public SessionItem[] GetCurrentSessionItems(SessionItemSortField eSortField, SortOrder eSortOrder)
		{
			SessionItem[] currentItems = null;

			try
			{
				if (IsValidReferer())
				{
					SessionSweeper();

					lock (SessionCollection)
					{
						currentItems = new SessionItem[SessionCollection.Count];
						IDictionaryEnumerator enumerator = SessionCollection.GetEnumerator();
						ArrayList alTemp = new ArrayList();
						enumerator.Reset();

						while (enumerator.MoveNext())
							alTemp.Add((SessionItem)enumerator.Value);

						alTemp.Sort(new SessionItemComparer(eSortField, eSortOrder));
						currentItems = new SessionItem[alTemp.Count];
						alTemp.CopyTo(currentItems, 0);
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return currentItems;
		}

		/// <summary>
		/// Appends an unviewed message to the session when the session id matches. No sweep runs
		/// first, so a session past its timeout but not yet swept still receives it.
		/// </summary>
		[WebMethod]
		public void SendMessage(string session_id, string user_name, string msg, string author_name)
		{
			try
			{
				if (IsValidReferer())
				{
					if ((session_id != null) && (user_name != null))
					{
						lock (SessionCollection)
						{
							if (SessionCollection.ContainsKey(user_name))
							{
								SessionItem item = (SessionItem)SessionCollection[user_name];

								if (item.SessionID.CompareTo(session_id) == 0)
								{
									MessageItem mi = new MessageItem();
									mi.Author = author_name;
									mi.Message = msg;
									mi.SentDateTime = DateTime.Now;
									mi.Viewed = false;
									item.Messages.Add(mi);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}
		}

		/// <summary>
		/// Counts all messages, viewed or not. For an unknown user the Hashtable yields null and
		/// the dereference throws; the catch logs this and 0 is returned.
		/// </summary>
		[WebMethod]
		public int GetMessageCount(string session_id, string user_name)
		{
			int count = 0;

			try
			{
				if (IsValidReferer())
				{
					SessionItem item = (SessionItem)SessionCollection[user_name];

					if (item.SessionID.CompareTo(session_id) == 0)
					{
						count = item.Messages.Count;
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return count;
		}

		/// <summary>
		/// Counts only messages not yet returned by GetMessages.
		/// </summary>
		[WebMethod]
		public int GetUnreadMessageCount(string session_id, string user_name)
		{
			int count = 0;

			try
			{
				if (IsValidReferer())
				{
					SessionItem item = (SessionItem)SessionCollection[user_name];

					if (item.SessionID.CompareTo(session_id) == 0)
					{
						foreach (MessageItem mi in item.Messages)
						{
							if (!mi.Viewed)
								++count;
						}
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return count;
		}

		/// <summary>
		/// Returns every message in the order sent and marks each as viewed. Messages stay in the
		/// session, so GetMessageCount keeps counting them. RemoveAt and Insert put the updated
		/// item back at the same index, so the list order is unchanged.
		/// </summary>
		[WebMethod]
		public MessageItem[] GetMessages(string session_id, string user_name)
		{
			MessageItem[] messageItems = null;

			try
			{
				if (IsValidReferer())
				{
					SessionItem item = (SessionItem)SessionCollection[user_name];

					if (item.SessionID.CompareTo(session_id) == 0)
					{
						messageItems = new MessageItem[item.Messages.Count];

						for (int i = item.Messages.Count - 1; i >= 0; --i)
						{
							MessageItem mi = (MessageItem)item.Messages[i];
							mi.Viewed = true;
							item.Messages.RemoveAt(i);
							item.Messages.Insert(i, mi);
							messageItems[i] = mi;
						}
					}
				}
			}
			catch (Exception ex)
			{
				WriteExceptionToLogFile(ex);
			}

			return messageItems;
		}

		/// <summary>
		/// Adds an Item for each registered host not already in the hosts file, found by an XPath
		/// match on the value attribute; existing entries are left alone, so this method only ever
		/// adds to the file.
		/// </summary>
		private void WriteWebBlazeHosts()
		{
			XmlFileAccessor accessor = new XmlFileAccessor(XmlFileType.eHosts, Server);
			XmlDocument xmlDoc = accessor.LoadXml(true);
			XmlElement root = xmlDoc.DocumentElement;
			XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);

			lock (ValidHostsCollection)
			{
				IDictionaryEnumerator enumerator = ValidHostsCollection.GetEnumerator();
				enumerator.Reset();

				while (enumerator.MoveNext())
				{
					object o = enumerator.Current;

					if (o != null)
					{
						DictionaryEntry de = (DictionaryEntry)o;
						string value = (string)de.Value;
						string xpath = "//WebBlazeHosts/Item[@value='" + value + "']";
						XmlNodeList nodeList = xmlDoc.SelectNodes(xpath, ns);

						if ((nodeList == null) || ((nodeList != null) && (nodeList.Count == 0)))
						{
							XmlElement itemElement = xmlDoc.CreateElement("Item");
							root.AppendChild(itemElement);
							XmlAttribute attr = null;

							attr = xmlDoc.CreateAttribute("value");
							attr.Value = value;
							itemElement.Attributes.Append(attr);
						}
					}
				}
			}

			accessor.SaveXml(xmlDoc);
		}
        
		/// <summary>
		/// For diagnostic purposes only.
		/// </summary>
		private void WriteExceptionToLogFile(Exception ex)
		{
			// Appends one DateItem, stamped with the current time in the en-US "g" pattern,
			// holding one Item per collected field. The outer catch discards any failure, so
			// logging never throws out of the web methods' own catch blocks.
			try
			{
				CultureInfo cultureUS = new CultureInfo("en-US");

				Type exType = ex.GetType();
				Exception exInner = ex.InnerException;
				MethodBase baseSite = ex.TargetSite;
				NameValueCollection exNVC = new NameValueCollection();

				if (ex is COMException)
				{
					COMException exCom = (COMException)ex;
					exNVC.Add("COMException.ErrorCode", exCom.ErrorCode.ToString(cultureUS));
				}

				if (exInner != null)
				{
					exNVC.Add("Exception.InnerException.Message", exInner.Message);
					exNVC.Add("Exception.InnerException.Source", exInner.Source);
					exNVC.Add("Exception.InnerException.StackTrace", exInner.StackTrace);
				}

				if (baseSite != null)
				{
					exNVC.Add("Exception.TargetSite.Name", baseSite.Name);
					// The key says FullName, but the value is the full name of the method's
					// declaring type.
					exNVC.Add("Exception.TargetSite.FullName", baseSite.DeclaringType.FullName);
				}

				exNVC.Add("Exception.HelpLink", ex.HelpLink);
				exNVC.Add("Message", ex.Message);
				exNVC.Add("Exception.Source", ex.Source);
				exNVC.Add("Exception.StackTrace", ex.StackTrace);

				XmlFileAccessor accessor = new XmlFileAccessor(XmlFileType.eException, Server);
				XmlDocument xmlDoc = accessor.LoadXml(false);
				XmlElement root = xmlDoc.DocumentElement;

				DateTime now = DateTime.Now;
				string timeStamp = now.ToString("g", cultureUS);

				XmlElement dateTimeElement = xmlDoc.CreateElement("DateItem");
				XmlAttribute attr = xmlDoc.CreateAttribute("name");
				attr.Value = timeStamp;
				dateTimeElement.Attributes.Append(attr);

				root.AppendChild(dateTimeElement);
				
				foreach (string key in exNVC.AllKeys)
				{
					XmlElement errorElement = xmlDoc.CreateElement("Item");
					XmlAttribute itemAttr = xmlDoc.CreateAttribute("name");
					itemAttr.Value = key;
					errorElement.Attributes.Append(itemAttr);
					errorElement.InnerText = exNVC[key];
					dateTimeElement.AppendChild(errorElement);
				}

				accessor.SaveXml(xmlDoc);
			}
			catch (Exception)
			{
			}
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// ASP.NET creates a service instance for each call, so these reads run on every request
		/// but only read the files while the stacks are empty.
		/// </summary>
		public SessionManager()
		{
			InitializeComponent();

			ReadAccessControlLog();
			ReadCaseAccessLog();
		}

		private void InitializeComponent()
		{
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}

		#endregion

	}
}
