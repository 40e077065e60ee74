namespace WpfApplication1.wf {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wfTemplate", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    [System.SerializableAttribute()]
    public partial class wfTemplate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid rowIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string templateEditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string templateIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string xomlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid rowID {
            get {
                return this.rowIDField;
            }
            set {
                if ((this.rowIDField.Equals(value) != true)) {
                    this.rowIDField = value;
                    this.RaisePropertyChanged("rowID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string rules {
            get {
                return this.rulesField;
            }
            set {
                if ((object.ReferenceEquals(this.rulesField, value) != true)) {
                    this.rulesField = value;
                    this.RaisePropertyChanged("rules");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string templateEdition {
            get {
                return this.templateEditionField;
            }
            set {
                if ((object.ReferenceEquals(this.templateEditionField, value) != true)) {
                    this.templateEditionField = value;
                    this.RaisePropertyChanged("templateEdition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string templateID {
            get {
                return this.templateIDField;
            }
            set {
                if ((object.ReferenceEquals(this.templateIDField, value) != true)) {
                    this.templateIDField = value;
                    this.RaisePropertyChanged("templateID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string xoml {
            get {
                return this.xomlField;
            }
            set {
                if ((object.ReferenceEquals(this.xomlField, value) != true)) {
                    this.xomlField = value;
                    this.RaisePropertyChanged("xoml");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wfTaskList", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    [System.SerializableAttribute()]
    public partial class wfTaskList : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid instanceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid rowIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string stateContentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int stateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string valueField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid rowID {
            get {
                return this.rowIDField;
            }
            set {
                if ((this.rowIDField.Equals(value) != true)) {
                    this.rowIDField = value;
                    this.RaisePropertyChanged("rowID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Guid instanceID {
            get {
                return this.instanceIDField;
            }
            set {
                if ((this.instanceIDField.Equals(value) != true)) {
                    this.instanceIDField = value;
                    this.RaisePropertyChanged("instanceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int state {
            get {
                return this.stateField;
            }
            set {
                if ((this.stateField.Equals(value) != true)) {
                    this.stateField = value;
                    this.RaisePropertyChanged("state");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                if ((object.ReferenceEquals(this.tokenField, value) != true)) {
                    this.tokenField = value;
                    this.RaisePropertyChanged("token");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string stateContent {
            get {
                return this.stateContentField;
            }
            set {
                if ((object.ReferenceEquals(this.stateContentField, value) != true)) {
                    this.stateContentField = value;
                    this.RaisePropertyChanged("stateContent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                if ((object.ReferenceEquals(this.resultField, value) != true)) {
                    this.resultField = value;
                    this.RaisePropertyChanged("result");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                if ((object.ReferenceEquals(this.valueField, value) != true)) {
                    this.valueField = value;
                    this.RaisePropertyChanged("value");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="startParameter", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    [System.SerializableAttribute()]
    public partial class startParameter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, object> inputParameterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid instanceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string templateEditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string templateIDField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> inputParameter {
            get {
                return this.inputParameterField;
            }
            set {
                if ((object.ReferenceEquals(this.inputParameterField, value) != true)) {
                    this.inputParameterField = value;
                    this.RaisePropertyChanged("inputParameter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid instanceID {
            get {
                return this.instanceIDField;
            }
            set {
                if ((this.instanceIDField.Equals(value) != true)) {
                    this.instanceIDField = value;
                    this.RaisePropertyChanged("instanceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string templateEdition {
            get {
                return this.templateEditionField;
            }
            set {
                if ((object.ReferenceEquals(this.templateEditionField, value) != true)) {
                    this.templateEditionField = value;
                    this.RaisePropertyChanged("templateEdition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string templateID {
            get {
                return this.templateIDField;
            }
            set {
                if ((object.ReferenceEquals(this.templateIDField, value) != true)) {
                    this.templateIDField = value;
                    this.RaisePropertyChanged("templateID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="submitResult", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    [System.SerializableAttribute()]
    public partial class submitResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid instanceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string valueField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid instanceID {
            get {
                return this.instanceIDField;
            }
            set {
                if ((this.instanceIDField.Equals(value) != true)) {
                    this.instanceIDField = value;
                    this.RaisePropertyChanged("instanceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string result {
            get {
                return this.resultField;
            }
            set {
                if ((object.ReferenceEquals(this.resultField, value) != true)) {
                    this.resultField = value;
                    this.RaisePropertyChanged("result");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                if ((object.ReferenceEquals(this.tokenField, value) != true)) {
                    this.tokenField = value;
                    this.RaisePropertyChanged("token");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                if ((object.ReferenceEquals(this.valueField, value) != true)) {
                    this.valueField = value;
                    this.RaisePropertyChanged("value");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}


namespace WpfApplication1.wf {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="wf.IworkflowService")]
    public interface IworkflowService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/getServiceVer", ReplyAction="http://tempuri.org/IworkflowService/getServiceVerResponse")]
        string getServiceVer(string powerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/insertWFTemplate", ReplyAction="http://tempuri.org/IworkflowService/insertWFTemplateResponse")]
        System.Nullable<int> insertWFTemplate(string pid, WpfApplication1.wf.wfTemplate template);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/getWFTemplate", ReplyAction="http://tempuri.org/IworkflowService/getWFTemplateResponse")]
        WpfApplication1.wf.wfTemplate getWFTemplate(string pid, string templateID, string templateEdition);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/getTaskList", ReplyAction="http://tempuri.org/IworkflowService/getTaskListResponse")]
        System.ComponentModel.BindingList<WpfApplication1.wf.wfTaskList> getTaskList(string pid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/createWorkflow", ReplyAction="http://tempuri.org/IworkflowService/createWorkflowResponse")]
        System.Guid createWorkflow(string pid, WpfApplication1.wf.startParameter parameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/businessSubmit", ReplyAction="http://tempuri.org/IworkflowService/businessSubmitResponse")]
        System.Nullable<int> businessSubmit(string pid, WpfApplication1.wf.submitResult submitResult);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class IworkflowServiceClient : System.ServiceModel.ClientBase<WpfApplication1.wf.IworkflowService>, WpfApplication1.wf.IworkflowService {
        
        public IworkflowServiceClient() {
        }
        
        public IworkflowServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IworkflowServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IworkflowServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IworkflowServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string getServiceVer(string powerID) {
            return base.Channel.getServiceVer(powerID);
        }
        
        public System.Nullable<int> insertWFTemplate(string pid, WpfApplication1.wf.wfTemplate template) {
            return base.Channel.insertWFTemplate(pid, template);
        }
        
        public WpfApplication1.wf.wfTemplate getWFTemplate(string pid, string templateID, string templateEdition) {
            return base.Channel.getWFTemplate(pid, templateID, templateEdition);
        }
        
        public System.ComponentModel.BindingList<WpfApplication1.wf.wfTaskList> getTaskList(string pid, string token) {
            return base.Channel.getTaskList(pid, token);
        }
        
        public System.Guid createWorkflow(string pid, WpfApplication1.wf.startParameter parameter) {
            return base.Channel.createWorkflow(pid, parameter);
        }
        
        public System.Nullable<int> businessSubmit(string pid, WpfApplication1.wf.submitResult submitResult) {
            return base.Channel.businessSubmit(pid, submitResult);
        }
    }
}
