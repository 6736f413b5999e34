namespace WebBlaze.SAService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/saservice/")]
    public partial class LoginFailureItem {
        
        private string userNameField;
        
        private object[] dTFailuresField;
        
        private bool lockedOutField;
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public object[] DTFailures {
            get {
                return this.dTFailuresField;
            }
            set {
                this.dTFailuresField = value;
            }
        }
        
        /// <remarks/>
        public bool LockedOut {
            get {
                return this.lockedOutField;
            }
            set {
                this.lockedOutField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/saservice/")]
    public partial class MessageItem {
        
        private string messageField;
        
        private string authorField;
        
        private System.DateTime sentDateTimeField;
        
        private bool viewedField;
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SentDateTime {
            get {
                return this.sentDateTimeField;
            }
            set {
                this.sentDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool Viewed {
            get {
                return this.viewedField;
            }
            set {
                this.viewedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/saservice/")]
    public partial class SessionItem {
        
        private string sessionIDField;
        
        private string userNameField;
        
        private string clientMachineField;
        
        private string caseNameField;
        
        private System.DateTime touchedDTField;
        
        private System.DateTime loggedInDTField;
        
        private object[] messagesField;
        
        private ApplicationType appTypeField;
        
        /// <remarks/>
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string ClientMachine {
            get {
                return this.clientMachineField;
            }
            set {
                this.clientMachineField = value;
            }
        }
        
        /// <remarks/>
        public string CaseName {
            get {
                return this.caseNameField;
            }
            set {
                this.caseNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TouchedDT {
            get {
                return this.touchedDTField;
            }
            set {
                this.touchedDTField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LoggedInDT {
            get {
                return this.loggedInDTField;
            }
            set {
                this.loggedInDTField = value;
            }
        }
        
        /// <remarks/>
        public object[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
        
        /// <remarks/>
        public ApplicationType AppType {
            get {
                return this.appTypeField;
            }
            set {
                this.appTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/saservice/")]
    public partial class CaseAccessItem {
        
        private string userNameField;
        
        private string clientMachineNameField;
        
        private string webBlazeHostField;
        
        private string webBlazeIPAddressField;
        
        private System.DateTime caseOpenDTField;
        
        private System.DateTime caseCloseDTField;
        
        private string caseNameField;
        
        private string caseGUIDField;
        
        private string cIFilePathField;
        
        private ApplicationType appTypeField;
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string ClientMachineName {
            get {
                return this.clientMachineNameField;
            }
            set {
                this.clientMachineNameField = value;
            }
        }
        
        /// <remarks/>
        public string WebBlazeHost {
            get {
                return this.webBlazeHostField;
            }
            set {
                this.webBlazeHostField = value;
            }
        }
        
        /// <remarks/>
        public string WebBlazeIPAddress {
            get {
                return this.webBlazeIPAddressField;
            }
            set {
                this.webBlazeIPAddressField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CaseOpenDT {
            get {
                return this.caseOpenDTField;
            }
            set {
                this.caseOpenDTField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CaseCloseDT {
            get {
                return this.caseCloseDTField;
            }
            set {
                this.caseCloseDTField = value;
            }
        }
        
        /// <remarks/>
        public string CaseName {
            get {
                return this.caseNameField;
            }
            set {
                this.caseNameField = value;
            }
        }
        
        /// <remarks/>
        public string CaseGUID {
            get {
                return this.caseGUIDField;
            }
            set {
                this.caseGUIDField = value;
            }
        }
        
        /// <remarks/>
        public string CIFilePath {
            get {
                return this.cIFilePathField;
            }
            set {
                this.cIFilePathField = value;
            }
        }
        
        /// <remarks/>
        public ApplicationType AppType {
            get {
                return this.appTypeField;
            }
            set {
                this.appTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.832")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://localhost/saservice/")]
    public partial class LoginLogItem {
        
        private string userNameField;
        
        private string clientMachineNameField;
        
        private string clientIPAddressField;
        
        private string webBlazeHostField;
        
        private string webBlazeIPAddressField;
        
        private System.DateTime loginAttemptDTField;
        
        private LoginLogType logTypeField;
        
        private ApplicationType appTypeField;
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string ClientMachineName {
            get {
                return this.clientMachineNameField;
            }
            set {
                this.clientMachineNameField = value;
            }
        }
        
        /// <remarks/>
        public string ClientIPAddress {
            get {
                return this.clientIPAddressField;
            }
            set {
                this.clientIPAddressField = value;
            }
        }
        
        /// <remarks/>
        public string WebBlazeHost {
            get {
                return this.webBlazeHostField;
            }
            set {
                this.webBlazeHostField = value;
            }
        }
        
        /// <remarks/>
        public string WebBlazeIPAddress {
            get {
                return this.webBlazeIPAddressField;
            }
            set {
                this.webBlazeIPAddressField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LoginAttemptDT {
            get {
                return this.loginAttemptDTField;
            }
            set {
                this.loginAttemptDTField = value;
            }
        }
        
        /// <remarks/>
        public LoginLogType LogType {
            get {
                return this.logTypeField;
            }
            set {
                this.logTypeField = value;
            }
        }
        
        /// <remarks/>
        public ApplicationType AppType {
            get {
                return this.appTypeField;
            }
            set {
                this.appTypeField = value;
            }
        }
    }
}
