using System;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Keys of the server-wide settings that hold the login rules when no licence server keeps them.
	/// </summary>
	public abstract class WebBlazeSettings
	{
		// days after which login log entries are cleared
		public const string KEY_CLEAR_LOGIN_DAYS_OLD = "ClearLoginDaysOld";
		// minutes a locked out user stays locked out (-1: until cleared)
		public const string KEY_LOGIN_LOCKOUT_MINUTES = "LoginLockoutMinutes";
		// minutes within which failed logins are counted
		public const string KEY_LOGIN_FAILURE_MINUTES = "LoginFailureMinutes";
		// failed logins that lock a user out
		public const string KEY_MAXIMUM_LOGIN_FAILURE = "MaximumLoginFailure";
	}
}
