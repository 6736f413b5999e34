// The proxy class of the transformation service and the data types that Reference.cs and Reference.DataTypes.cs
// name and do not hold. The option types that no caller fills carry no members.
namespace CalreVia.localhost {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="transform", Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    public partial class transform : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback TransformOperationCompleted;
        
        /// <remarks/>
        public transform() {
            this.Url = "http://localhost/transform";
        }
        
        /// <remarks/>
        public event TransformCompletedEventHandler TransformCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/", ResponseNamespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public uint Transform(IOSpec source, IOSpec sink, string outputFormat, string optionSet, Option[] options, out stringData resultMsg, out IOSpec[] resultDocs) {
            object[] results = this.Invoke("Transform", new object[] {
                        source,
                        sink,
                        outputFormat,
                        optionSet,
                        options});
            resultMsg = ((stringData)(results[1]));
            resultDocs = ((IOSpec[])(results[2]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void TransformAsync(IOSpec source, IOSpec sink, string outputFormat, string optionSet, Option[] options) {
            this.TransformAsync(source, sink, outputFormat, optionSet, options, null);
        }
        
        /// <remarks/>
        public void TransformAsync(IOSpec source, IOSpec sink, string outputFormat, string optionSet, Option[] options, object userState) {
            if ((this.TransformOperationCompleted == null)) {
                this.TransformOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransformOperationCompleted);
            }
            this.InvokeAsync("Transform", new object[] {
                        source,
                        sink,
                        outputFormat,
                        optionSet,
                        options}, this.TransformOperationCompleted, userState);
        }
        
        private void OnTransformOperationCompleted(object arg) {
            if ((this.TransformCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransformCompleted(this, new TransformCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TransformCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TransformCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public stringData resultMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((stringData)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public IOSpec[] resultDocs {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IOSpec[])(this.results[2]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IOSpec {
        
        private stringData specField;
        
        private string specTypeField;
        
        public stringData spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string specType {
            get {
                return this.specTypeField;
            }
            set {
                this.specTypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class stringData {
        
        private string strField;
        
        private bool base64Field;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
        
        public bool base64 {
            get {
                return this.base64Field;
            }
            set {
                this.base64Field = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CharacterAttributes {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ParagraphAttributes {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class defaultFont {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class defaultMargins {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tiffOptions {
    }
}
