#pragma warning disable 1591

namespace WindowsFormsApplication1.wf {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="wf.IworkflowService")]
    public interface IworkflowService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/getServiceVer", ReplyAction="http://tempuri.org/IworkflowService/getServiceVerResponse")]
        string getServiceVer(string powerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/insertWFTemplate", ReplyAction="http://tempuri.org/IworkflowService/insertWFTemplateResponse")]
        System.Nullable<int> insertWFTemplate(string pid, WindowsFormsApplication1.wf.wfTemplate template);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/getWFTemplate", ReplyAction="http://tempuri.org/IworkflowService/getWFTemplateResponse")]
        WindowsFormsApplication1.wf.wfTemplate getWFTemplate(string pid, string templateID, string templateEdition);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/getTaskList", ReplyAction="http://tempuri.org/IworkflowService/getTaskListResponse")]
        System.ComponentModel.BindingList<WindowsFormsApplication1.wf.wfTaskList> getTaskList(string pid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/createWorkflow", ReplyAction="http://tempuri.org/IworkflowService/createWorkflowResponse")]
        System.Guid createWorkflow(string pid, WindowsFormsApplication1.wf.startParameter parameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IworkflowService/businessSubmit", ReplyAction="http://tempuri.org/IworkflowService/businessSubmitResponse")]
        System.Nullable<int> businessSubmit(string pid, WindowsFormsApplication1.wf.submitResult submitResult);
    }
}

#pragma warning restore 1591
