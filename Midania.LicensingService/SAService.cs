/*
 * Declares the plain value types and integer-backed enumerations used to describe sessions, case
 * access, login attempts and messages; none of it holds logic or shared state.
 */
using System;
using System.Collections;

namespace Midania.LicensingService {

	/// <summary>
	/// Members take the implicit values 0 to 3 in order, so reordering them changes any stored
	/// integer.
	/// </summary>
	public enum ApplicationType : int {
		ApplicationWebBlaze,
		ApplicationIBlazeNetwork,
		ApplicationIBlazeMobil,
		ApplicationSWAdmin
	}

	public struct CaseAccessItem {
		public string UserName;
		public string ClientMachineName;
		public string WebBlazeHost;
		public string WebBlazeIPAddress;
		public DateTime CaseOpenDT;
		public DateTime CaseCloseDT;
		public string CaseName;
		public string CaseGUID;
		public string CIFilePath;
		public ApplicationType AppType;
	} //end struct CaseAccessItem

	public struct LoginFailureItem {
		public string UserName;
		/// <summary>
		/// A default struct leaves this ArrayList null, so it must be created before failure times
		/// are added.
		/// </summary>
		public ArrayList DTFailures;
		public bool LockedOut;
	} //end struct LoginFailureItem

	public struct LoginLogItem {
		public string UserName;
		public string ClientMachineName;
		public string ClientIPAddress;
		public string WebBlazeHost;
		public string WebBlazeIPAddress;
		public DateTime LoginAttemptDT;
		public LoginLogType LogType;
		public ApplicationType AppType;
	} //end struct LoginLogItem

	/// <summary>
	/// Implicit values run 0 to 3, so LoginSuccess is also the value of an unset LogType field.
	/// </summary>
	public enum LoginLogType : int {
		LoginSuccess,
		LoginFailure,
		LoginLockout,
		LoginInsufficientLicenses
	}

	public struct SessionItem {
		public string SessionID;
		public string UserName;
		public string ClientMachine;
		public string CaseName;
		public DateTime TouchedDT;
		public DateTime LoggedInDT;
		/// <summary>
		/// Null in a default instance, like DTFailures, until an ArrayList is assigned.
		/// </summary>
		public ArrayList Messages;
		public ApplicationType AppType;
	} //end struct SessionItem

	public enum SessionItemSortField : int {
		eUserName,
		eClientMachine,
		eCaseName,
		eTouchedDT,
		eLoggedInDT
	}

	public enum SortOrder : int {
		eSortAscending,
		eSortDescending
	}

	public enum XmlFileType : int {
		eHosts, 
		eCaseAccess,
		eLoginLog,
		eException
    }

	public struct MessageItem {
		public string Message;
		public string Author;
		public DateTime SentDateTime;
		public bool Viewed;
	} //end struct MessageItem

} //end namespace Midania.LicensingService
