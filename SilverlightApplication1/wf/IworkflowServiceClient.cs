namespace SilverlightApplication1.wf {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class IworkflowServiceClient : System.ServiceModel.ClientBase<SilverlightApplication1.wf.IworkflowService>, SilverlightApplication1.wf.IworkflowService {
        private BeginOperationDelegate onBegingetServiceVerDelegate;

        private EndOperationDelegate onEndgetServiceVerDelegate;

        private System.Threading.SendOrPostCallback ongetServiceVerCompletedDelegate;

        private BeginOperationDelegate onBegininsertWFTemplateDelegate;

        private EndOperationDelegate onEndinsertWFTemplateDelegate;

        private System.Threading.SendOrPostCallback oninsertWFTemplateCompletedDelegate;

        private BeginOperationDelegate onBegingetWFTemplateDelegate;

        private EndOperationDelegate onEndgetWFTemplateDelegate;

        private System.Threading.SendOrPostCallback ongetWFTemplateCompletedDelegate;

        private BeginOperationDelegate onBegingetTaskListDelegate;

        private EndOperationDelegate onEndgetTaskListDelegate;

        private System.Threading.SendOrPostCallback ongetTaskListCompletedDelegate;

        private BeginOperationDelegate onBegincreateWorkflowDelegate;

        private EndOperationDelegate onEndcreateWorkflowDelegate;

        private System.Threading.SendOrPostCallback oncreateWorkflowCompletedDelegate;

        private BeginOperationDelegate onBeginbusinessSubmitDelegate;

        private EndOperationDelegate onEndbusinessSubmitDelegate;

        private System.Threading.SendOrPostCallback onbusinessSubmitCompletedDelegate;

        private BeginOperationDelegate onBeginOpenDelegate;

        private EndOperationDelegate onEndOpenDelegate;

        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;

        private BeginOperationDelegate onBeginCloseDelegate;

        private EndOperationDelegate onEndCloseDelegate;

        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        /// <summary>
        /// Initializes a new instance of the <see cref="IworkflowServiceClient"/> class.
        /// </summary>
        public IworkflowServiceClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="IworkflowServiceClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        public IworkflowServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="IworkflowServiceClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public IworkflowServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="IworkflowServiceClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public IworkflowServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="IworkflowServiceClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public IworkflowServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// The event fired when the <see cref="getServiceVerAsync(string)"/> method completes.
        /// </summary>
        public event System.EventHandler<getServiceVerCompletedEventArgs> getServiceVerCompleted;
        
        /// <summary>
        /// The event fired when the <see cref="insertWFTemplateAsync(string, wfTemplate)"/> method completes.
        /// </summary>
        public event System.EventHandler<insertWFTemplateCompletedEventArgs> insertWFTemplateCompleted;
        
        /// <summary>
        /// The event fired when the <see cref="getWFTemplateAsync(string, string, string)"/> method completes.
        /// </summary>
        public event System.EventHandler<getWFTemplateCompletedEventArgs> getWFTemplateCompleted;
        
        /// <summary>
        /// The event fired when the <see cref="getTaskListAsync(string, string)"/> method completes.
        /// </summary>
        public event System.EventHandler<getTaskListCompletedEventArgs> getTaskListCompleted;
        
        /// <summary>
        /// The event fired when the <see cref="createWorkflowAsync(string, startParameter)"/> method completes.
        /// </summary>
        public event System.EventHandler<createWorkflowCompletedEventArgs> createWorkflowCompleted;
        
        /// <summary>
        /// The event fired when the <see cref="businessSubmitAsync(string, submitResult)"/> method completes.
        /// </summary>
        public event System.EventHandler<businessSubmitCompletedEventArgs> businessSubmitCompleted;

        /// <summary>
        /// The event fired when the <see cref="OpenAsync()"/> method completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <summary>
        /// The event fired when the <see cref="CloseAsync()"/> method completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightApplication1.wf.IworkflowService.BegingetServiceVer(string powerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetServiceVer(powerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string SilverlightApplication1.wf.IworkflowService.EndgetServiceVer(System.IAsyncResult result) {
            return base.Channel.EndgetServiceVer(result);
        }
        
        private System.IAsyncResult OnBegingetServiceVer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string powerID = ((string)(inValues[0]));
            return ((SilverlightApplication1.wf.IworkflowService)(this)).BegingetServiceVer(powerID, callback, asyncState);
        }
        
        private object[] OnEndgetServiceVer(System.IAsyncResult result) {
            string retVal = ((SilverlightApplication1.wf.IworkflowService)(this)).EndgetServiceVer(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetServiceVerCompleted(object state) {
            if ((this.getServiceVerCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getServiceVerCompleted(this, new getServiceVerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous getServiceVer.
        /// </summary>
        public void getServiceVerAsync(string powerID) {
            this.getServiceVerAsync(powerID, null);
        }
        
        /// <summary>
        /// Begins an asynchronous getServiceVer.
        /// </summary>
        public void getServiceVerAsync(string powerID, object userState) {
            if ((this.onBegingetServiceVerDelegate == null)) {
                this.onBegingetServiceVerDelegate = new BeginOperationDelegate(this.OnBegingetServiceVer);
            }
            if ((this.onEndgetServiceVerDelegate == null)) {
                this.onEndgetServiceVerDelegate = new EndOperationDelegate(this.OnEndgetServiceVer);
            }
            if ((this.ongetServiceVerCompletedDelegate == null)) {
                this.ongetServiceVerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetServiceVerCompleted);
            }
            base.InvokeAsync(this.onBegingetServiceVerDelegate, new object[] {
                        powerID}, this.onEndgetServiceVerDelegate, this.ongetServiceVerCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightApplication1.wf.IworkflowService.BegininsertWFTemplate(string pid, wfTemplate template, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegininsertWFTemplate(pid, template, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Nullable<int> SilverlightApplication1.wf.IworkflowService.EndinsertWFTemplate(System.IAsyncResult result) {
            return base.Channel.EndinsertWFTemplate(result);
        }
        
        private System.IAsyncResult OnBegininsertWFTemplate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string pid = ((string)(inValues[0]));
            wfTemplate template = ((wfTemplate)(inValues[1]));
            return ((SilverlightApplication1.wf.IworkflowService)(this)).BegininsertWFTemplate(pid, template, callback, asyncState);
        }
        
        private object[] OnEndinsertWFTemplate(System.IAsyncResult result) {
            System.Nullable<int> retVal = ((SilverlightApplication1.wf.IworkflowService)(this)).EndinsertWFTemplate(result);
            return new object[] {
                    retVal};
        }
        
        private void OninsertWFTemplateCompleted(object state) {
            if ((this.insertWFTemplateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.insertWFTemplateCompleted(this, new insertWFTemplateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous insertWFTemplate.
        /// </summary>
        public void insertWFTemplateAsync(string pid, wfTemplate template) {
            this.insertWFTemplateAsync(pid, template, null);
        }
        
        /// <summary>
        /// Begins an asynchronous insertWFTemplate.
        /// </summary>
        public void insertWFTemplateAsync(string pid, wfTemplate template, object userState) {
            if ((this.onBegininsertWFTemplateDelegate == null)) {
                this.onBegininsertWFTemplateDelegate = new BeginOperationDelegate(this.OnBegininsertWFTemplate);
            }
            if ((this.onEndinsertWFTemplateDelegate == null)) {
                this.onEndinsertWFTemplateDelegate = new EndOperationDelegate(this.OnEndinsertWFTemplate);
            }
            if ((this.oninsertWFTemplateCompletedDelegate == null)) {
                this.oninsertWFTemplateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OninsertWFTemplateCompleted);
            }
            base.InvokeAsync(this.onBegininsertWFTemplateDelegate, new object[] {
                        pid,
                        template}, this.onEndinsertWFTemplateDelegate, this.oninsertWFTemplateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightApplication1.wf.IworkflowService.BegingetWFTemplate(string pid, string templateID, string templateEdition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetWFTemplate(pid, templateID, templateEdition, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SilverlightApplication1.wf.wfTemplate SilverlightApplication1.wf.IworkflowService.EndgetWFTemplate(System.IAsyncResult result) {
            return base.Channel.EndgetWFTemplate(result);
        }
        
        private System.IAsyncResult OnBegingetWFTemplate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string pid = ((string)(inValues[0]));
            string templateID = ((string)(inValues[1]));
            string templateEdition = ((string)(inValues[2]));
            return ((SilverlightApplication1.wf.IworkflowService)(this)).BegingetWFTemplate(pid, templateID, templateEdition, callback, asyncState);
        }
        
        private object[] OnEndgetWFTemplate(System.IAsyncResult result) {
            SilverlightApplication1.wf.wfTemplate retVal = ((SilverlightApplication1.wf.IworkflowService)(this)).EndgetWFTemplate(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetWFTemplateCompleted(object state) {
            if ((this.getWFTemplateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getWFTemplateCompleted(this, new getWFTemplateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous getWFTemplate.
        /// </summary>
        public void getWFTemplateAsync(string pid, string templateID, string templateEdition) {
            this.getWFTemplateAsync(pid, templateID, templateEdition, null);
        }
        
        /// <summary>
        /// Begins an asynchronous getWFTemplate.
        /// </summary>
        public void getWFTemplateAsync(string pid, string templateID, string templateEdition, object userState) {
            if ((this.onBegingetWFTemplateDelegate == null)) {
                this.onBegingetWFTemplateDelegate = new BeginOperationDelegate(this.OnBegingetWFTemplate);
            }
            if ((this.onEndgetWFTemplateDelegate == null)) {
                this.onEndgetWFTemplateDelegate = new EndOperationDelegate(this.OnEndgetWFTemplate);
            }
            if ((this.ongetWFTemplateCompletedDelegate == null)) {
                this.ongetWFTemplateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetWFTemplateCompleted);
            }
            base.InvokeAsync(this.onBegingetWFTemplateDelegate, new object[] {
                        pid,
                        templateID,
                        templateEdition}, this.onEndgetWFTemplateDelegate, this.ongetWFTemplateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightApplication1.wf.IworkflowService.BegingetTaskList(string pid, string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetTaskList(pid, token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<wfTaskList> SilverlightApplication1.wf.IworkflowService.EndgetTaskList(System.IAsyncResult result) {
            return base.Channel.EndgetTaskList(result);
        }
        
        private System.IAsyncResult OnBegingetTaskList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string pid = ((string)(inValues[0]));
            string token = ((string)(inValues[1]));
            return ((SilverlightApplication1.wf.IworkflowService)(this)).BegingetTaskList(pid, token, callback, asyncState);
        }
        
        private object[] OnEndgetTaskList(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<wfTaskList> retVal = ((SilverlightApplication1.wf.IworkflowService)(this)).EndgetTaskList(result);
            return new object[] {
                    retVal};
        }
        
        private void OngetTaskListCompleted(object state) {
            if ((this.getTaskListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getTaskListCompleted(this, new getTaskListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous getTaskList.
        /// </summary>
        public void getTaskListAsync(string pid, string token) {
            this.getTaskListAsync(pid, token, null);
        }
        
        /// <summary>
        /// Begins an asynchronous getTaskList.
        /// </summary>
        public void getTaskListAsync(string pid, string token, object userState) {
            if ((this.onBegingetTaskListDelegate == null)) {
                this.onBegingetTaskListDelegate = new BeginOperationDelegate(this.OnBegingetTaskList);
            }
            if ((this.onEndgetTaskListDelegate == null)) {
                this.onEndgetTaskListDelegate = new EndOperationDelegate(this.OnEndgetTaskList);
            }
            if ((this.ongetTaskListCompletedDelegate == null)) {
                this.ongetTaskListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetTaskListCompleted);
            }
            base.InvokeAsync(this.onBegingetTaskListDelegate, new object[] {
                        pid,
                        token}, this.onEndgetTaskListDelegate, this.ongetTaskListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightApplication1.wf.IworkflowService.BegincreateWorkflow(string pid, startParameter parameter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegincreateWorkflow(pid, parameter, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Guid SilverlightApplication1.wf.IworkflowService.EndcreateWorkflow(System.IAsyncResult result) {
            return base.Channel.EndcreateWorkflow(result);
        }
        
        private System.IAsyncResult OnBegincreateWorkflow(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string pid = ((string)(inValues[0]));
            startParameter parameter = ((startParameter)(inValues[1]));
            return ((SilverlightApplication1.wf.IworkflowService)(this)).BegincreateWorkflow(pid, parameter, callback, asyncState);
        }
        
        private object[] OnEndcreateWorkflow(System.IAsyncResult result) {
            System.Guid retVal = ((SilverlightApplication1.wf.IworkflowService)(this)).EndcreateWorkflow(result);
            return new object[] {
                    retVal};
        }
        
        private void OncreateWorkflowCompleted(object state) {
            if ((this.createWorkflowCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.createWorkflowCompleted(this, new createWorkflowCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous createWorkflow.
        /// </summary>
        public void createWorkflowAsync(string pid, startParameter parameter) {
            this.createWorkflowAsync(pid, parameter, null);
        }
        
        /// <summary>
        /// Begins an asynchronous createWorkflow.
        /// </summary>
        public void createWorkflowAsync(string pid, startParameter parameter, object userState) {
            if ((this.onBegincreateWorkflowDelegate == null)) {
                this.onBegincreateWorkflowDelegate = new BeginOperationDelegate(this.OnBegincreateWorkflow);
            }
            if ((this.onEndcreateWorkflowDelegate == null)) {
                this.onEndcreateWorkflowDelegate = new EndOperationDelegate(this.OnEndcreateWorkflow);
            }
            if ((this.oncreateWorkflowCompletedDelegate == null)) {
                this.oncreateWorkflowCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncreateWorkflowCompleted);
            }
            base.InvokeAsync(this.onBegincreateWorkflowDelegate, new object[] {
                        pid,
                        parameter}, this.onEndcreateWorkflowDelegate, this.oncreateWorkflowCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightApplication1.wf.IworkflowService.BeginbusinessSubmit(string pid, submitResult submitResult, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginbusinessSubmit(pid, submitResult, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Nullable<int> SilverlightApplication1.wf.IworkflowService.EndbusinessSubmit(System.IAsyncResult result) {
            return base.Channel.EndbusinessSubmit(result);
        }
        
        private System.IAsyncResult OnBeginbusinessSubmit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string pid = ((string)(inValues[0]));
            submitResult submitResult = ((submitResult)(inValues[1]));
            return ((SilverlightApplication1.wf.IworkflowService)(this)).BeginbusinessSubmit(pid, submitResult, callback, asyncState);
        }
        
        private object[] OnEndbusinessSubmit(System.IAsyncResult result) {
            System.Nullable<int> retVal = ((SilverlightApplication1.wf.IworkflowService)(this)).EndbusinessSubmit(result);
            return new object[] {
                    retVal};
        }
        
        private void OnbusinessSubmitCompleted(object state) {
            if ((this.businessSubmitCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.businessSubmitCompleted(this, new businessSubmitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous businessSubmit.
        /// </summary>
        public void businessSubmitAsync(string pid, submitResult submitResult) {
            this.businessSubmitAsync(pid, submitResult, null);
        }
        
        /// <summary>
        /// Begins an asynchronous businessSubmit.
        /// </summary>
        public void businessSubmitAsync(string pid, submitResult submitResult, object userState) {
            if ((this.onBeginbusinessSubmitDelegate == null)) {
                this.onBeginbusinessSubmitDelegate = new BeginOperationDelegate(this.OnBeginbusinessSubmit);
            }
            if ((this.onEndbusinessSubmitDelegate == null)) {
                this.onEndbusinessSubmitDelegate = new EndOperationDelegate(this.OnEndbusinessSubmit);
            }
            if ((this.onbusinessSubmitCompletedDelegate == null)) {
                this.onbusinessSubmitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnbusinessSubmitCompleted);
            }
            base.InvokeAsync(this.onBeginbusinessSubmitDelegate, new object[] {
                        pid,
                        submitResult}, this.onEndbusinessSubmitDelegate, this.onbusinessSubmitCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to open the client's input session.
        /// </summary>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to open the client's input session.
        /// </summary>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Begins an asynchronous operation to close the client's input session.
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to close the client's input session.
        /// </summary>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override SilverlightApplication1.wf.IworkflowService CreateChannel() {
            return new IworkflowServiceClientChannel(this);
        }
        
        private class IworkflowServiceClientChannel : ChannelBase<SilverlightApplication1.wf.IworkflowService>, SilverlightApplication1.wf.IworkflowService {
            
            public IworkflowServiceClientChannel(System.ServiceModel.ClientBase<SilverlightApplication1.wf.IworkflowService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BegingetServiceVer(string powerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = powerID;
                System.IAsyncResult _result = base.BeginInvoke("getServiceVer", _args, callback, asyncState);
                return _result;
            }
            
            public string EndgetServiceVer(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("getServiceVer", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegininsertWFTemplate(string pid, wfTemplate template, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = pid;
                _args[1] = template;
                System.IAsyncResult _result = base.BeginInvoke("insertWFTemplate", _args, callback, asyncState);
                return _result;
            }
            
            public System.Nullable<int> EndinsertWFTemplate(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Nullable<int> _result = ((System.Nullable<int>)(base.EndInvoke("insertWFTemplate", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegingetWFTemplate(string pid, string templateID, string templateEdition, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = pid;
                _args[1] = templateID;
                _args[2] = templateEdition;
                System.IAsyncResult _result = base.BeginInvoke("getWFTemplate", _args, callback, asyncState);
                return _result;
            }
            
            public SilverlightApplication1.wf.wfTemplate EndgetWFTemplate(System.IAsyncResult result) {
                object[] _args = new object[0];
                SilverlightApplication1.wf.wfTemplate _result = ((SilverlightApplication1.wf.wfTemplate)(base.EndInvoke("getWFTemplate", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegingetTaskList(string pid, string token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = pid;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("getTaskList", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<wfTaskList> EndgetTaskList(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<wfTaskList> _result = ((System.Collections.ObjectModel.ObservableCollection<wfTaskList>)(base.EndInvoke("getTaskList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincreateWorkflow(string pid, startParameter parameter, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = pid;
                _args[1] = parameter;
                System.IAsyncResult _result = base.BeginInvoke("createWorkflow", _args, callback, asyncState);
                return _result;
            }
            
            public System.Guid EndcreateWorkflow(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Guid _result = ((System.Guid)(base.EndInvoke("createWorkflow", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginbusinessSubmit(string pid, submitResult submitResult, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = pid;
                _args[1] = submitResult;
                System.IAsyncResult _result = base.BeginInvoke("businessSubmit", _args, callback, asyncState);
                return _result;
            }
            
            public System.Nullable<int> EndbusinessSubmit(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Nullable<int> _result = ((System.Nullable<int>)(base.EndInvoke("businessSubmit", _args, result)));
                return _result;
            }
        }
    }
}
