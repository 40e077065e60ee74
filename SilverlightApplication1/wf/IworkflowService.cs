namespace SilverlightApplication1.wf {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="wf.IworkflowService")]
    public interface IworkflowService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IworkflowService/getServiceVer", ReplyAction="http://tempuri.org/IworkflowService/getServiceVerResponse")]
        System.IAsyncResult BegingetServiceVer(string powerID, System.AsyncCallback callback, object asyncState);
        
        string EndgetServiceVer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IworkflowService/insertWFTemplate", ReplyAction="http://tempuri.org/IworkflowService/insertWFTemplateResponse")]
        System.IAsyncResult BegininsertWFTemplate(string pid, wfTemplate template, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<int> EndinsertWFTemplate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IworkflowService/getWFTemplate", ReplyAction="http://tempuri.org/IworkflowService/getWFTemplateResponse")]
        System.IAsyncResult BegingetWFTemplate(string pid, string templateID, string templateEdition, System.AsyncCallback callback, object asyncState);
        
        wfTemplate EndgetWFTemplate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IworkflowService/getTaskList", ReplyAction="http://tempuri.org/IworkflowService/getTaskListResponse")]
        System.IAsyncResult BegingetTaskList(string pid, string token, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<wfTaskList> EndgetTaskList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IworkflowService/createWorkflow", ReplyAction="http://tempuri.org/IworkflowService/createWorkflowResponse")]
        System.IAsyncResult BegincreateWorkflow(string pid, startParameter parameter, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndcreateWorkflow(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IworkflowService/businessSubmit", ReplyAction="http://tempuri.org/IworkflowService/businessSubmitResponse")]
        System.IAsyncResult BeginbusinessSubmit(string pid, submitResult submitResult, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<int> EndbusinessSubmit(System.IAsyncResult result);
    }
}
