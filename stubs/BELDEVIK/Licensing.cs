// Stand-in for the licence-server part of the SLTDATA type library (imported under BELDEVIK, as its case-access
// log is BELDEVIK's): the licensing manager and the factory that connects to the licence server. There is no
// licence server: the factory always refuses, so no licence is ever granted. Built into Interop.BELDEVIK.
using System;

namespace BELDEVIK
{
    /// <summary>The licence server's manager: sessions, logins, lock-outs, messages and its parameters.</summary>
    public interface ILicensingManager
    {
        string LoginWB(string bstrUserName, string bstrClientIPAddress, string bstrClientMachineName, ApplicationTypeEnum eApplicationType,
            LoginResultEnum eLoginResult, string bstrServerIPAddress, string bstrServerMachineName);
        void Logout(string bstrSessionID);
        ISessionUpdates TouchSession(string bstrSessionID);
        void KillSession(string bstrSessionID, string bstrKillSessionID);
        ISessionInfoCollection GetSessions(string bstrSessionID, ApplicationTypeEnum eApplicationType, SessionSortItemEnum eSortItem,
            SessionSortOrderEnum eSortOrder);
        void OpenCase(string bstrSessionID, string bstrCaseGuid, string bstrCIFilePath, string bstrCaseName);
        bool IsUserLockedOut(string bstrUserName);
        ILockedOutUserCollection GetLockedOutUsers(string bstrSessionID);
        void ClearLockedOutUser(string bstrSessionID, string bstrUserName);
        ILoginLogCollection GetLoginLog(string bstrSessionID);
        ICaseAccessLogCollection GetCaseAccessLog(string bstrSessionID);
        int GetNewUserMessageCount(string bstrSessionID);
        IMessageSummaryCollection GetUserMessages(string bstrSessionID);
        IMessage GetUserMessage(string bstrSessionID, string bstrMessageID);
        void SendUserMessage(string bstrSessionID, IStringCollection pRecipients, string bstrSubject, string bstrMessage);
        string GetParameterValue(string bstrSessionID, ParametersEnum eParameter);
        void SetParameterValue(string bstrSessionID, ParametersEnum eParameter, string bstrValue);
        bool GetLoginsAllowed(ApplicationTypeEnum eApplicationType);
    }

    /// <summary>Connects to the licence server; there is none, so it refuses: no licensing manager is ever handed out.</summary>
    public class ULMFactoryClass
    {
        public void Initialize(string bstrInstallPath) => throw new NotImplementedException("ULMFactoryClass.Initialize");
        public object LicensingManager => throw new NotImplementedException("ULMFactoryClass.LicensingManager");
    }
}
