/*
 * Declares the workflow service contract: storing and fetching workflow templates, listing pending
 * tasks for a token, starting an instance from a template, and submitting a task's result.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Jaltavia.WFService
{
    [ServiceContract]
    public interface IworkflowService
    {
        [OperationContract]
        string getServiceVer(string powerID);

        //插入WF模板
        [OperationContract]
        int? insertWFTemplate(string pid, wfTemplate template);

        //获得WF模板
        [OperationContract]
        wfTemplate getWFTemplate(string pid, string templateID, string templateEdition);

        [OperationContract]
        List<wfTaskList> getTaskList(string pid, string token);

        [OperationContract]
        Guid createWorkflow(string pid, startParameter parameter);

        /// <summary>
        /// The implementation returns 0 after the task is recorded.
        /// </summary>
        [OperationContract]
        int? businessSubmit(string pid, submitResult submitResult);
    }
}
