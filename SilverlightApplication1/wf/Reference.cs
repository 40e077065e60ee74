/*
 * Declares the Silverlight client's side of the workflow service. It has four data contracts,
 * which round-trip only while their Name and Namespace match the service's types. It also has one
 * completed-event args class for each asynchronous operation. Each args class keeps the raw
 * results array the proxy hands it and exposes the first element, cast to its type, as Result.
 * Reading Result first calls RaiseExceptionIfNecessary, so a failed or cancelled call throws when
 * Result is read rather than when the event is raised. Callers therefore check Error or Cancelled
 * before touching Result.
 */
namespace SilverlightApplication1.wf {
    
    // 服务 (Jaltavia.WFService) 的数据协定, 成员与服务的顺序一致
    
    [System.Runtime.Serialization.DataContractAttribute(Name="wfTemplate", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    public partial class wfTemplate {
        /// <summary>
        /// DataContractSerializer reads these elements in the Order numbers given, so the numbers
        /// must stay in step with the service contract. An element that arrives out of sequence is
        /// not read into its member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)] public System.Guid rowID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)] public string templateID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)] public string templateEdition { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)] public string xoml { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)] public string rules { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="wfTaskList", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    public partial class wfTaskList {
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)] public System.Guid rowID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)] public System.Guid instanceID { get; set; }
        /// <summary>
        /// state is a plain int, so a missing element deserializes as 0. The service tests expect 0
        /// on a task that has just been created.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)] public int state { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)] public string token { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)] public string stateContent { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)] public string result { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)] public string value { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="startParameter", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    public partial class startParameter {
        /// <summary>
        /// These members have no Order, so the serializer writes them alphabetically:
        /// inputParameter, instanceID, templateEdition, templateID. Declaration order here has no
        /// effect on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Guid instanceID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string templateID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string templateEdition { get; set; }
        /// <summary>
        /// The values are typed object, so each value must be a type the serializer knows on both
        /// ends. The callers shown only put strings here, under the key "流程数据".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.Generic.Dictionary<string, object> inputParameter { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="submitResult", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    public partial class submitResult {
        /// <summary>
        /// instanceID and token pick the pending task. result and value carry the decision and its
        /// text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Guid instanceID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string token { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string result { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string value { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class getServiceVerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds whatever the proxy passed in; only index 0 is ever read.
        /// </summary>
        private object[] results;
        
        public getServiceVerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Throws instead of returning when the call failed or was cancelled. Otherwise it casts
        /// results[0] to string, so a null reply gives null.
        /// </summary>
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class insertWFTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public insertWFTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Casting object to int? turns a null element into a null Result instead of throwing.
        /// </summary>
        public System.Nullable<int> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Nullable<int>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class getWFTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getWFTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public wfTemplate Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((wfTemplate)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class getTaskListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public getTaskListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The collection holds tasks from every instance with the requested token. Callers pick
        /// their own instance out of it by instanceID.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<wfTaskList> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<wfTaskList>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class createWorkflowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public createWorkflowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Unboxes results[0] to the Guid of the instance the service created. Later submits and
        /// task lookups use this id.
        /// </summary>
        public System.Guid Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Guid)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class businessSubmitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public businessSubmitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// As with insertWFTemplate, a null element gives a null Result. The tests only check that
        /// Error is null.
        /// </summary>
        public System.Nullable<int> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Nullable<int>)(this.results[0]));
            }
        }
    }
}
