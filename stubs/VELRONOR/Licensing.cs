// Stand-in declarations for the SLTDATA type library (imported as VELRONOR): the session and login records
// that the licence server's manager (BELDEVIK.ILicensingManager) hands back. Built into Interop.VELRONOR.
using System;

namespace VELRONOR
{
    /// <summary>A session open on the licence server.</summary>
    public interface ISessionInfo
    {
        string SessionID { get; }
        string UserName { get; }
        string CaseName { get; }
        string ClientMachineName { get; }
        ApplicationTypeEnum ApplicationType { get; }
        DateTime LoginDT { get; }
        DateTime LastTouchedDT { get; }
    }

    /// <summary>The sessions open on the licence server.</summary>
    public interface ISessionInfoCollection
    {
        int NumberOfSessions();
        ISessionInfo this[int lIndex] { get; }
    }

    /// <summary>The answer to a session keep-alive.</summary>
    public interface ISessionUpdates
    {
        bool SessionValid { get; }
    }

    /// <summary>One login attempt recorded by the licence server.</summary>
    public interface ILoginLog
    {
        string UserName { get; }
        string ClientMachineName { get; }
        string ClientIPAddress { get; }
        string ServerMachineName { get; }
        string ServerIPAddress { get; }
        DateTime LoginAttemptDT { get; }
        LoginResultEnum LoginResult { get; }
        ApplicationTypeEnum ApplicationType { get; }
    }

    /// <summary>The login attempts recorded by the licence server.</summary>
    public interface ILoginLogCollection
    {
        int NumberOfLoginLogs();
        ILoginLog this[int lIndex] { get; }
    }

    /// <summary>A user locked out after failed logins.</summary>
    public interface ILockedOutUser
    {
        string UserName { get; }
        DateTime LoginAttemptDT { get; }
    }

    /// <summary>The users locked out after failed logins.</summary>
    public interface ILockedOutUserCollection
    {
        int NumberOfLockedOutUsers();
        ILockedOutUser this[int lIndex] { get; }
    }
}
