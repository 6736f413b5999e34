/*
 * Fronts user sessions, login lockout, user messages, audit logs and login settings for the web
 * application, over one of two back ends picked once in the constructor. When the ULM feature is
 * installed, calls go to a licensing manager built from the installation path found in the
 * registry; otherwise they go to a SessionManager web service proxy. Each public method branches
 * on whether m_LicenseManager is null. The service branch converts the caller's enums and values
 * for the service, while the license branch copies the license server's indexed collections into
 * the service's item arrays, so callers see one shape either way. Both branches share m_SessionID:
 * the service branch takes it from the ASP.NET session at construction, while the license branch
 * has none until Login stores the ID that LoginWB returns, so Login must run first on the same
 * instance before any call that validates the session.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Net;
using Microsoft.Win32;
using System.Web;
using System.Web.SessionState;

using SLTMain;
using VELRONOR;
using BELDEVIK;
using WebBlaze.SAService;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for LicenseManager.
	/// </summary>
	public class LicenseManager
	{
		/// <summary>
		/// Created only when ULM is not installed, and used only inside the branches where
		/// m_LicenseManager is null.
		/// </summary>
		private WebBlaze.SAService.SessionManager m_SessionManager;
		/// <summary>
		/// A non-null value selects the license-server branch in every method below.
		/// </summary>
		private ILicensingManager m_LicenseManager;
		/// <summary>
		/// Empty means no session: ValidateSession throws, and the IsValidSessionID-guarded calls
		/// return false or 0 or do nothing.
		/// </summary>
		private string m_SessionID = string.Empty;		// Need to remember this across calls

		/// <summary>
		/// sessionState is read only in the service branch; under ULM the session ID arrives later
		/// from Login.
		/// </summary>
		public LicenseManager( System.Web.SessionState.HttpSessionState sessionState )
		{

			FeaturesClass features = new FeaturesClass();

			if (features.IsFeatureInstalled(FeatureEnum.ULM))
			{
				ULMFactoryClass ulmf = new ULMFactoryClass();
				// Initialize must run before LicensingManager is read; the path it receives may be
				// empty or null when the registry key or value is missing.
				ulmf.Initialize(GetIBlazeInstallation());
				m_LicenseManager = ulmf.LicensingManager as ILicensingManager;
			}
			else
			{
				m_SessionManager = new WebBlaze.SAService.SessionManager();

				m_SessionManager.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// The endpoint comes from the appSettings entry keyed by the proxy's full type
				// name, and DefaultCredentials sends the identity the web process runs under.
				m_SessionManager.Url = System.Configuration.ConfigurationSettings.AppSettings["WebBlaze.SAService.SessionManager"];

				m_SessionID = sessionState.SessionID;
			}

		}

		/// <summary>
		/// Returns an empty string when the HKLM key is absent, and null when the key exists but
		/// the iBlazeInstallation value is missing or not a string, because of the as-cast.
		/// </summary>
		private string GetIBlazeInstallation()
		{
			string strPath = string.Empty;

			RegistryKey rkeyWebBlaze = Registry.LocalMachine.OpenSubKey("Software\\Midania Legal Technologies, Inc.\\WebBlaze");

			if (rkeyWebBlaze != null)
			{
				strPath = rkeyWebBlaze.GetValue("iBlazeInstallation") as string;
			}
			return strPath;
		}

		private bool IsValidSessionID()
		{
			if (m_SessionID != null && m_SessionID.Length > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Guards the calls that act on the caller's own session, throwing rather than sending an
		/// empty ID to the back end.
		/// </summary>
		private void ValidateSession()
		{
			if (IsValidSessionID() == false)
			{
				throw(new System.Exception("Invalid Session ID."));
			}
		}

		/// <summary>
		/// In the service branch the result reports whether a new session was added. In the license
		/// branch eLoginResult is passed to LoginWB whatever its value, and the returned ID
		/// replaces m_SessionID, so later calls on this instance act on that session.
		/// </summary>
		public bool Login( string userName, LoginResultEnum eLoginResult, HttpRequest request )
		{
			// Holds the client address from REMOTE_ADDR, which both branches pass as the client
			// host name.
			string strClientHostName = request.ServerVariables["REMOTE_ADDR"];

			if (m_LicenseManager == null)
			{
				ValidateSession();

				// a session (and its log entry) for a successful login only; LockOut records a failure
				return eLoginResult == LoginResultEnum.Success && m_SessionManager.AddNewSession(m_SessionID, userName, strClientHostName);
			}
			else
			{
				string strClientIP = request.ServerVariables["REMOTE_ADDR"];
				string strServerIP = request.ServerVariables["LOCAL_ADDR"];
				string strServerHost = request.ServerVariables["SERVER_NAME"];
				m_SessionID = m_LicenseManager.LoginWB(	userName,
					strClientIP,
					strClientHostName,
					ApplicationTypeEnum.WebBlazeSSE,
					eLoginResult,
					strServerIP,
					strServerHost );
				return true;	// Always return successful login for license servers
			}
		}

		/// <summary>
		/// Records one failure for the user from this client address, then returns whether the user
		/// is now locked out; the license branch does neither and returns false.
		/// </summary>
		public bool LockOut( string userName, HttpRequest request )
		{
			string strClientHostName = request.ServerVariables["REMOTE_ADDR"];

			if (m_LicenseManager == null)
			{
				m_SessionManager.RecordLoginFailure(userName, strClientHostName);

				return m_SessionManager.IsUserLockedOut(userName);
			}
			else
			{
				// Not implemented for license servers
				return false;
			}
		}

		public bool IsUserLockedOut( string userName )
		{
			if (m_LicenseManager == null)
			{
				return m_SessionManager.IsUserLockedOut(userName);
			}
			else
			{
				return m_LicenseManager.IsUserLockedOut(userName);
			}
		}

		/// <summary>
		/// The service branch throws when there is no session ID, while the license branch does
		/// nothing, so calling Logout before Login only fails in the service branch.
		/// </summary>
		public void Logout( string userName )
		{
			if (m_LicenseManager == null)
			{
				ValidateSession();

				m_SessionManager.RemoveSession(m_SessionID, userName);
			}
			else
			{
				if (IsValidSessionID())
				{
					m_LicenseManager.Logout(m_SessionID);
				}
			}
		}

		/// <summary>
		/// Removes another session by its ID. The service branch needs no session of its own, but
		/// the license branch sends m_SessionID as the acting session and so throws until Login has
		/// set it.
		/// </summary>
		public void KillSession( string killSessionID, string userName )
		{
			if (m_LicenseManager == null)
			{
				m_SessionManager.RemoveSession(killSessionID, userName);
			}
			else
			{
				ValidateSession();
				m_LicenseManager.KillSession(m_SessionID, killSessionID);
			}
		}

		/// <summary>
		/// Reports whether the current session is still valid; under ULM a missing session ID
		/// returns false without calling the server.
		/// </summary>
		public bool TouchSession( string userName, string clientMachine )
		{
			if (m_LicenseManager == null)
			{
				ValidateSession();

				bool bIsValid = m_SessionManager.IsSessionValid(
					m_SessionID, userName, clientMachine);

				return bIsValid;
			}
			else
			{
				if (IsValidSessionID())
				{
					ISessionUpdates touchResult = m_LicenseManager.TouchSession (m_SessionID);
					return touchResult.SessionValid;
				}

				return false;
			}
		}

		public int GetUnreadMessageCount( string userName )
		{
			if (m_LicenseManager == null)
			{
				ValidateSession();

				return m_SessionManager.GetUnreadMessageCount(m_SessionID, userName);
			}
			else
			{
				if (IsValidSessionID())
				{
					return m_LicenseManager.GetNewUserMessageCount(m_SessionID);
				}
				return 0;
			}
		}

		public int GetMessageCount( string userName )
		{
			if (m_LicenseManager == null)
			{
				ValidateSession();

				return m_SessionManager.GetMessageCount(m_SessionID, userName);
			}
			else
			{
				if (IsValidSessionID())
				{
					return m_LicenseManager.GetNewUserMessageCount(m_SessionID);
				}
				return 0;
			}
		}

		/// <summary>
		/// The service branch first logs the case access for the client machine and then stamps the
		/// case name on the session; only the license branch uses the case GUID and file path.
		/// </summary>
		public void OpenCase( string userName, string caseGuid, string ciFilePath,
			string clientMachine, string caseName )
		{
			if (m_LicenseManager == null)
			{
				ValidateSession();

				m_SessionManager.RecordCaseAccess(userName, clientMachine, caseName);
				m_SessionManager.UpdateSession(m_SessionID, userName, caseName);
			}
			else
			{
				ValidateSession();
				m_LicenseManager.OpenCase(m_SessionID, caseGuid, ciFilePath, caseName);
			}
		}

		/// <summary>
		/// Has no effect when ULM is installed.
		/// </summary>
		public void RegisterWebBlazeServer( string encrypted, string pwAddition )
		{
			if (m_LicenseManager == null)
			{
				m_SessionManager.RegisterWebBlazeServer(encrypted, pwAddition);
			}
		}

		/// <summary>
		/// Under ULM the check is skipped and the result is true.
		/// </summary>
		public bool IsValidWebBlazeServer()
		{
			if (m_LicenseManager == null)
				return m_SessionManager.IsValidWebBlazeServer();

			return true;
		}

		/// <summary>
		/// The license branch turns each locked-out user into a LoginFailureItem with LockedOut set
		/// and a DTFailures array holding exactly one entry, the user's LoginAttemptDT. The array
		/// length is NumberOfLockedOutUsers, so zero users gives an empty array.
		/// </summary>
		public LoginFailureItem[] GetLockedOutUsers()
		{
			if (m_LicenseManager == null)
				return m_SessionManager.GetLockedOutUsers();

			ValidateSession();

			ILockedOutUserCollection lockOuts = m_LicenseManager.GetLockedOutUsers(m_SessionID);
			int nLockOuts = lockOuts.NumberOfLockedOutUsers();

			LoginFailureItem[] failures = new LoginFailureItem[nLockOuts];

			for(int i = 0; i < nLockOuts; i++)
			{
				ILockedOutUser lockOut = lockOuts[i];

				LoginFailureItem failure = new LoginFailureItem();

				failure.UserName = lockOut.UserName;
				failure.LockedOut = true;
				ArrayList dtFailures = new System.Collections.ArrayList();
				dtFailures.Add(lockOut.LoginAttemptDT);

				failure.DTFailures = new object[dtFailures.Count];
				dtFailures.CopyTo(failure.DTFailures, 0);

				failures[i] = failure;
			}

			return failures;
		}

		/// <summary>
		/// The license branch rebuilds a LoginLogItem from each log entry. A LoginResult other than
		/// the three handled leaves LogType as the new item holds it, and an unknown application
		/// type falls back to ApplicationWebBlaze.
		/// </summary>
		public LoginLogItem[] GetLoginLogItems()
		{
			if (m_LicenseManager == null)
				return m_SessionManager.GetLoginLogItems();

			ValidateSession();

			ILoginLogCollection loginLogs = m_LicenseManager.GetLoginLog(m_SessionID);
			int nLoginLogs = loginLogs.NumberOfLoginLogs();

			LoginLogItem[] logs = new LoginLogItem[nLoginLogs];

			for(int i = 0; i < nLoginLogs; i++)
			{
				ILoginLog loginLog = loginLogs[i];

				LoginLogItem log = new LoginLogItem();

				log.UserName = loginLog.UserName;
				log.ClientMachineName = loginLog.ClientMachineName;
				log.LoginAttemptDT = loginLog.LoginAttemptDT;
				// The license server's server address and machine name fill the WebBlaze address
				// and host fields.
				log.WebBlazeIPAddress = loginLog.ServerIPAddress;
				log.WebBlazeHost = loginLog.ServerMachineName;
				log.ClientIPAddress = loginLog.ClientIPAddress;

				LoginResultEnum eLoginResult = loginLog.LoginResult;
				switch(eLoginResult)
				{
					case LoginResultEnum.Failure:
						log.LogType = LoginLogType.LoginFailure;
						break;
					case LoginResultEnum.LockedOut:
						log.LogType = LoginLogType.LoginLockout;
						break;
					case LoginResultEnum.Success:
						log.LogType = LoginLogType.LoginSuccess;
						break;
				}

				ApplicationTypeEnum appType = loginLog.ApplicationType;
				switch(appType)
				{
					case ApplicationTypeEnum.iBlazeSSENetwork:
						log.AppType = WebBlaze.SAService.ApplicationType.ApplicationIBlazeNetwork;
						break;
					case ApplicationTypeEnum.WebBlazeSSE:
						log.AppType = WebBlaze.SAService.ApplicationType.ApplicationWebBlaze;
						break;
					case ApplicationTypeEnum.iBlazeSSEMobile:
						log.AppType = WebBlaze.SAService.ApplicationType.ApplicationIBlazeMobil;
						break;
					case ApplicationTypeEnum.SWAdminSSE:
						log.AppType = WebBlaze.SAService.ApplicationType.ApplicationSWAdmin;
						break;
					default:
						log.AppType = WebBlaze.SAService.ApplicationType.ApplicationWebBlaze;
						break;
				}

				logs[i] = log;
			}

			return logs;
		}

		/// <summary>
		/// Same conversion pattern as GetLoginLogItems, with the same ApplicationWebBlaze fallback
		/// for unknown application types.
		/// </summary>
		public CaseAccessItem[] GetCaseAccessItems()
		{
			if (m_LicenseManager == null)
				return m_SessionManager.GetCaseAccessItems();

			ValidateSession();

			ICaseAccessLogCollection caseAccess = m_LicenseManager.GetCaseAccessLog(m_SessionID);
			int nCaseAccess = caseAccess.NumberOfCaseAccessLogs();

			CaseAccessItem[] caseAccessItems = new CaseAccessItem[nCaseAccess];

			for(int i = 0; i < nCaseAccess; i++)
			{
				ICaseAccessLog caseAccessItem = caseAccess[i];

				CaseAccessItem item = new CaseAccessItem();

				ApplicationTypeEnum appType = caseAccessItem.ApplicationType;
				switch(appType)
				{
					case ApplicationTypeEnum.iBlazeSSENetwork:
						item.AppType = WebBlaze.SAService.ApplicationType.ApplicationIBlazeNetwork;
						break;
					case ApplicationTypeEnum.WebBlazeSSE:
						item.AppType = WebBlaze.SAService.ApplicationType.ApplicationWebBlaze;
						break;
					case ApplicationTypeEnum.iBlazeSSEMobile:
						item.AppType = WebBlaze.SAService.ApplicationType.ApplicationIBlazeMobil;
						break;
					case ApplicationTypeEnum.SWAdminSSE:
						item.AppType = WebBlaze.SAService.ApplicationType.ApplicationSWAdmin;
						break;
					default:
						item.AppType = WebBlaze.SAService.ApplicationType.ApplicationWebBlaze;
						break;
				}

				item.CaseName = caseAccessItem.caseName;
				item.CaseOpenDT = caseAccessItem.CaseOpenDT;
				item.UserName = caseAccessItem.UserName;
				item.CaseCloseDT = caseAccessItem.CaseCloseDT;
				item.CaseGUID = caseAccessItem.caseGuid;
				item.CIFilePath = caseAccessItem.CIFilePath;

				caseAccessItems[i] = item;
			}

			return caseAccessItems;
		}

		/// <summary>
		/// The service branch translates both sort enums, starting from user name ascending, so an
		/// unmatched value sorts by user name ascending. The license branch passes the enums
		/// through unchanged and asks for the sessions of every application type through AppAll.
		/// </summary>
		public SessionItem[] GetSessions(
										SessionSortItemEnum eSortItem,
										SessionSortOrderEnum eSortOrder )
		{
			if (m_LicenseManager == null)
			{
				SessionItemSortField eRealSortItem = WebBlaze.SAService.SessionItemSortField.eUserName;
				WebBlaze.SAService.SortOrder eRealSortOrder = WebBlaze.SAService.SortOrder.eSortAscending;

				switch(eSortItem)
				{
					case SessionSortItemEnum.SortUserName:
						eRealSortItem = WebBlaze.SAService.SessionItemSortField.eUserName;
						break;
					case SessionSortItemEnum.SortClientMachineName:
						eRealSortItem = WebBlaze.SAService.SessionItemSortField.eClientMachine;
						break;
					case SessionSortItemEnum.SortCaseName:
						eRealSortItem = WebBlaze.SAService.SessionItemSortField.eCaseName;
						break;
					case SessionSortItemEnum.SortLoggedInDT:
						eRealSortItem = WebBlaze.SAService.SessionItemSortField.eLoggedInDT;
						break;
					case SessionSortItemEnum.SortTouchedDT:
						eRealSortItem = WebBlaze.SAService.SessionItemSortField.eTouchedDT;
						break;
				}

				switch(eSortOrder)
				{
					case SessionSortOrderEnum.SortAscending:
						eRealSortOrder = WebBlaze.SAService.SortOrder.eSortAscending;
						break;
					case SessionSortOrderEnum.SortDescending:
						eRealSortOrder = WebBlaze.SAService.SortOrder.eSortDescending;
						break;
				}

				return m_SessionManager.GetCurrentSessionItems(eRealSortItem,
					eRealSortOrder);
			}
			else
			{
				ValidateSession();
				ISessionInfoCollection sessionInfos = m_LicenseManager.GetSessions(m_SessionID, ApplicationTypeEnum.AppAll, eSortItem, eSortOrder);
				int nSessions = sessionInfos.NumberOfSessions();

				SessionItem[] sessions = new SessionItem[nSessions];

				for(int i = 0; i < nSessions; i++)
				{
					ISessionInfo sessionInfo = sessionInfos[i];
					SessionItem item = new SessionItem();

					ApplicationTypeEnum appType = sessionInfo.ApplicationType;
					switch(appType)
					{
						case ApplicationTypeEnum.iBlazeSSENetwork:
							item.AppType = WebBlaze.SAService.ApplicationType.ApplicationIBlazeNetwork;
							break;
						case ApplicationTypeEnum.WebBlazeSSE:
							item.AppType = WebBlaze.SAService.ApplicationType.ApplicationWebBlaze;
							break;
						case ApplicationTypeEnum.iBlazeSSEMobile:
							item.AppType = WebBlaze.SAService.ApplicationType.ApplicationIBlazeMobil;
							break;
						case ApplicationTypeEnum.SWAdminSSE:
							item.AppType = WebBlaze.SAService.ApplicationType.ApplicationSWAdmin;
							break;
						default:
							item.AppType = WebBlaze.SAService.ApplicationType.ApplicationWebBlaze;
							break;
					}

					item.CaseName = sessionInfo.CaseName;
					item.ClientMachine = sessionInfo.ClientMachineName;
					item.LoggedInDT = sessionInfo.LoginDT;
					item.SessionID = sessionInfo.SessionID;
					item.TouchedDT = sessionInfo.LastTouchedDT;
					item.UserName = sessionInfo.UserName;

					sessions[i] = item;
				}
				return sessions;
			}
		}

		/// <summary>
		/// The license branch sends m_SessionID without calling ValidateSession first, so an empty
		/// ID reaches the server.
		/// </summary>
		public void ClearLockedOutUser(string userName)
		{
			if (m_LicenseManager == null)
			{
				m_SessionManager.ClearLockedOutUser(userName);
			}
			else
			{
				m_LicenseManager.ClearLockedOutUser(m_SessionID, userName);
			}
		}

		/// <summary>
		/// Only the service branch receives dDays; under ULM the call does nothing.
		/// ClearCaseAccessLog behaves the same way.
		/// </summary>
		public void ClearLoginLog(double dDays)
		{
			if (m_LicenseManager == null)
			{
				m_SessionManager.ClearLoginLog(dDays);
			}
		}

		public void ClearCaseAccessLog(double dDays)
		{
			if (m_LicenseManager == null)
			{
				m_SessionManager.ClearCaseAccessLog(dDays);
			}
		}

		/// <summary>
		/// The service branch addresses the message by sessionID and userName and does not pass
		/// subject. The license branch puts sessionID into a recipient collection as its only entry
		/// and sends from m_SessionID with the subject.
		/// </summary>
		public void SendMessage(string sessionID, string userName, string subject, string message, string authorName)
		{
			if (m_LicenseManager == null)
			{
				m_SessionManager.SendMessage(sessionID, userName, message, authorName);
			}
			else
			{
				IStringCollection recipients = new DefaultStringCollectionClass() as IStringCollection;
				recipients.Add(sessionID);

				m_LicenseManager.SendUserMessage(m_SessionID, recipients, subject, message);
			}
		}

		/// <summary>
		/// The license branch lists the message summaries and then fetches each message by
		/// MessageID, one GetUserMessage call per message, taking the author from the sender's user
		/// name.
		/// </summary>
		public MessageItem[] GetMessages(string userName)
		{
			if (m_LicenseManager == null)
			{
				ValidateSession();
				return m_SessionManager.GetMessages(m_SessionID, userName);
			}
			else
			{
				ValidateSession();
				IMessageSummaryCollection summaries = m_LicenseManager.GetUserMessages(m_SessionID);
				int nMessages = summaries.NumberOfMessages();

				MessageItem[] messages = new MessageItem[nMessages];

				for(int i = 0; i < nMessages; i++)
				{
					IMessageSummary summary = summaries[i];
					MessageItem item = new MessageItem();
					IMessage message = m_LicenseManager.GetUserMessage(m_SessionID, summary.MessageID);

					item.Message = message.Message;
					item.SentDateTime = message.SentDT;
					item.Author = message.Sender.UserName;
					
					messages[i] = item;
				}
				return messages;
			}
		}

		public void SetValidationUsingUserNameAndIPAddress( bool bValidation )
		{
			if (m_LicenseManager == null)
			{
				m_SessionManager.SetValidationUsingUserNameAndIPAddress(bValidation);
			}
		}

        /// <summary>
        /// Each call builds a new SettingsClass with an empty UserName, and the parameter methods
        /// below read and write through it in the service branch.
        /// </summary>
        private SLTMain.Settings GetSettings()
        {
            SLTMain.Settings settings = new SLTMain.SettingsClass();
            settings.UserName = String.Empty;
            return settings;
        }

		public string GetParameter_ClearLoginDaysOld()
		{
			if (m_LicenseManager == null)
			{
                SLTMain.Settings settings = GetSettings();
                return settings.get_Key(WebBlazeSettings.KEY_CLEAR_LOGIN_DAYS_OLD);
			}
			else
			{		
				ValidateSession();
				return m_LicenseManager.GetParameterValue(m_SessionID, ParametersEnum.SessionLogsClearDaysOld);
			}
		}

		public void SetParameter_ClearLoginDaysOld(string days)
		{
			if (m_LicenseManager == null)
			{
                SLTMain.Settings settings = GetSettings();
                settings.set_Key(WebBlazeSettings.KEY_CLEAR_LOGIN_DAYS_OLD, days);
			}
			else
			{
				ValidateSession();
				m_LicenseManager.SetParameterValue(m_SessionID, ParametersEnum.SessionLogsClearDaysOld, days);
			}
		}

		public string GetParameter_LoginLockoutMinutes()
		{
			if (m_LicenseManager == null)
			{
                SLTMain.Settings settings = GetSettings();
                return settings.get_Key(WebBlazeSettings.KEY_LOGIN_LOCKOUT_MINUTES);
			}
			else
			{
				ValidateSession();
				return m_LicenseManager.GetParameterValue(m_SessionID, ParametersEnum.LockoutTimeoutMinutes);
			}
		}

		/// <summary>
		/// The minutes are stored as text formatted with the application culture, so 1.5 is written
		/// with that culture's decimal separator. The service itself receives dMinutes * 60, so 15
		/// minutes becomes 900.
		/// </summary>
		public void SetLockoutTimeout( double dMinutes )
		{
			System.Globalization.CultureInfo ourInfo = CultureFormatProvider.Instance().Culture;
			string sMinutes = dMinutes.ToString(ourInfo);

			if (m_LicenseManager == null)
			{
                SLTMain.Settings settings = GetSettings();
                settings.set_Key(WebBlazeSettings.KEY_LOGIN_LOCKOUT_MINUTES, sMinutes);
				m_SessionManager.SetLockoutTimeout(dMinutes * 60);
			}
			else
			{
				ValidateSession();
				m_LicenseManager.SetParameterValue(m_SessionID, ParametersEnum.LockoutTimeoutMinutes, sMinutes);
			}
		}

		public string GetParameter_LoginFailureMinutes()
		{
			if (m_LicenseManager == null)
			{
                SLTMain.Settings settings = GetSettings();
                return settings.get_Key(WebBlazeSettings.KEY_LOGIN_FAILURE_MINUTES);
			}
			else
			{
				ValidateSession();
				return m_LicenseManager.GetParameterValue(m_SessionID, ParametersEnum.LoginFailureTimeoutMinutes);
			}
		}

		/// <summary>
		/// Same pattern as SetLockoutTimeout: the culture-formatted minutes are stored, and the
		/// service receives the value times 60, so 2.5 becomes 150.
		/// </summary>
		public void SetLoginFailureTimeout( double dMinutes )
		{
			System.Globalization.CultureInfo ourInfo = CultureFormatProvider.Instance().Culture;
			string sMinutes = dMinutes.ToString(ourInfo);

			if (m_LicenseManager == null)
			{
                SLTMain.Settings settings = GetSettings();
                settings.set_Key(WebBlazeSettings.KEY_LOGIN_FAILURE_MINUTES, sMinutes);
				m_SessionManager.SetLoginFailureTimeout(dMinutes * 60);
			}
			else
			{
				ValidateSession();
				m_LicenseManager.SetParameterValue(m_SessionID, ParametersEnum.LoginFailureTimeoutMinutes, sMinutes);
			}
		}

		public string GetParameter_MaximumLoginFailures()
		{
			if (m_LicenseManager == null)
			{
                SLTMain.Settings settings = GetSettings();
                return settings.get_Key(WebBlazeSettings.KEY_MAXIMUM_LOGIN_FAILURE);
			}
			else
			{
				ValidateSession();
				return m_LicenseManager.GetParameterValue(m_SessionID, ParametersEnum.MaximumLoginFailures);
			}
		}

		/// <summary>
		/// The count is stored as culture-formatted text, and the integer is also sent unchanged to
		/// the service.
		/// </summary>
		public void SetMaximumLoginFailures( int nMaxFailures )
		{
			System.Globalization.CultureInfo ourInfo = CultureFormatProvider.Instance().Culture;
			string sMaxFailures = nMaxFailures.ToString(ourInfo);

			if (m_LicenseManager == null)
			{
                SLTMain.Settings settings = GetSettings();
                settings.set_Key(WebBlazeSettings.KEY_MAXIMUM_LOGIN_FAILURE, sMaxFailures);
				m_SessionManager.SetMaximumLoginFailures(nMaxFailures);
			}
			else
			{
				ValidateSession();
				m_LicenseManager.SetParameterValue(m_SessionID, ParametersEnum.MaximumLoginFailures, sMaxFailures);
			}
		}

		/// <summary>
		/// Under ULM the answer is fetched without a session check, and only for the WebBlazeSSE
		/// application.
		/// </summary>
		public bool GetAllowLogins()
		{
			if (m_LicenseManager == null)
				return m_SessionManager.GetAllowLogins();

			return m_LicenseManager.GetLoginsAllowed(ApplicationTypeEnum.WebBlazeSSE);
		}

		public void SetAllowLogins(bool bAllowLogins)
		{
			if (m_LicenseManager == null)
			{
				m_SessionManager.SetAllowLogins(bAllowLogins);
			}
			else
			{
				ValidateSession();
				// The license parameter disables logins, so the flag is inverted: allowing logins
				// writes "0" and refusing them writes "1".
				string sDisallowLogins = bAllowLogins ? "0" : "1";
				m_LicenseManager.SetParameterValue(m_SessionID, ParametersEnum.DisableFutureLoginsWebBlaze, sDisallowLogins);
			}
		}

		/// <summary>
		/// The service branch receives minutes times 60. The license branch rounds to whole minutes
		/// with Convert.ToInt32, which rounds halves to even, so 2.5 sends "2" and 3.5 sends "4".
		/// </summary>
		public void SetSessionSweeperTimeout( double dMinutes )
		{
			if (m_LicenseManager == null)
			{
				m_SessionManager.SetSweeperTimeout(dMinutes * 60);
			}
			else
			{
				System.Globalization.CultureInfo ourInfo = CultureFormatProvider.Instance().Culture;
				int nMinutes = Convert.ToInt32(dMinutes);

				ValidateSession();
				m_LicenseManager.SetParameterValue(m_SessionID, ParametersEnum.SessionSweeperTimeoutMinutes, nMinutes.ToString(ourInfo));
			}
		}
	}
}
