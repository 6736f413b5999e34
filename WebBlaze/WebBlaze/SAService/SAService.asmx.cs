using System;
using System.Web.Services;
using System.Security.Principal;
using Midania.BusinessLogic;
using SLTMain;
using SQL = System.Data.SqlClient;

namespace WebBlaze.SAService
{
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void AddNewSessionCompletedEventHandler(object sender, AddNewSessionCompletedEventArgs e);

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://localhost/saservice/")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.832")]
    public enum ApplicationType : int
    {
        ApplicationWebBlaze = 0,
        ApplicationIBlazeNetwork = 1,
        ApplicationIBlazeMobil = 2,
        ApplicationSWAdmin = 3
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void ClearCaseAccessLogCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void ClearLockedOutUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void ClearLoginLogCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetAllowLoginsCompletedEventHandler(object sender, GetAllowLoginsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetCaseAccessItemsCompletedEventHandler(object sender, GetCaseAccessItemsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetCurrentSessionItemsCompletedEventHandler(object sender, GetCurrentSessionItemsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetLockedOutUsersCompletedEventHandler(object sender, GetLockedOutUsersCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetLockoutTimeoutCompletedEventHandler(object sender, GetLockoutTimeoutCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetLoginFailureTimeoutCompletedEventHandler(object sender, GetLoginFailureTimeoutCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetLoginLogItemsCompletedEventHandler(object sender, GetLoginLogItemsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetMaximumLoginFailuresCompletedEventHandler(object sender, GetMaximumLoginFailuresCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetMessageCountCompletedEventHandler(object sender, GetMessageCountCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetMessagesCompletedEventHandler(object sender, GetMessagesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetSweeperTimeoutCompletedEventHandler(object sender, GetSweeperTimeoutCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetUnreadMessageCountCompletedEventHandler(object sender, GetUnreadMessageCountCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void IsSessionValidCompletedEventHandler(object sender, IsSessionValidCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void IsUserLockedOutCompletedEventHandler(object sender, IsUserLockedOutCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void IsValidWebBlazeServerCompletedEventHandler(object sender, IsValidWebBlazeServerCompletedEventArgs e);

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.832")]
    [System.Xml.Serialization.XmlType(Namespace = "http://localhost/saservice/")]
    public enum LoginLogType : int
    {
        LoginSuccess = 0,
        LoginFailure = 1,
        LoginLockout = 2,
        LoginInsufficientLicenses = 3
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void RecordCaseAccessCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void RecordLoginFailureCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void RegisterWebBlazeServerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void RemoveSessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void SendMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.832")]
    [System.Xml.Serialization.XmlType(Namespace = "http://localhost/saservice/")]
    public enum SessionItemSortField : int
    {
        eUserName = 0,
        eClientMachine = 1,
        eCaseName = 2,
        eTouchedDT = 3,
        eLoggedInDT = 4
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void SetAllowLoginsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void SetLockoutTimeoutCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void SetLoginFailureTimeoutCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void SetMaximumLoginFailuresCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void SetSweeperTimeoutCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void SetValidationUsingUserNameAndIPAddressCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://localhost/saservice/")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.832")]
    public enum SortOrder : int
    {
        eSortAscending = 0,
        eSortDescending = 1
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void UpdateSessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
