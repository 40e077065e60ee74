/*
 * Implements the workflow contract over a LINQ to SQL context, opened per call from
 * runtime.connectionString, and a shared workflow runtime. createWorkflow loads a template through
 * getWFTemplate and starts an instance from its xoml and rules. businessSubmit then finds that
 * instance's pending task by instanceID and token, passes the result to runtime.wfConsole and
 * marks the task done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jaltavia.WFLibrary;
using System.Data.Sql;
using System.Data.Linq;
using Jaltavia.WFTool;
using System.Data;

namespace Jaltavia.WFService
{
    public class workflowService : IworkflowService
    {
        public string getServiceVer(string powerID)
        {
            return "workflowService-0.0.0.0";
        }

        public int? insertWFTemplate(string pid, wfTemplate template)
        {
            using (teldaNixDataContext db = new teldaNixDataContext(runtime.connectionString))
            {
                // InsertOnSubmit only queues the row; SubmitChanges writes it.
                db.wfTemplate.InsertOnSubmit(template);
                db.SubmitChanges();
                return null;
            }
        }

        public wfTemplate getWFTemplate(string pid, string templateID, string templateEdition)
        {
            using (teldaNixDataContext db = new teldaNixDataContext(runtime.connectionString))
            {
                // First throws if no template matches both templateID and templateEdition.
                return db.wfTemplate.First(p => p.templateID == templateID && p.templateEdition == templateEdition);
            }
        }

        public List<wfTaskList> getTaskList(string pid, string token)
        {
            using (teldaNixDataContext db = new teldaNixDataContext(runtime.connectionString))
            {
                // State 0 means pending; ToList runs the query before the context is disposed.
                return db.wfTaskList.Where(p => p.state == 0 && p.token == token).ToList();
            }
        }

        public Guid createWorkflow(string pid, startParameter startParameter)
        {
            wfTemplate wfTemplate = this.getWFTemplate("server", startParameter.templateID, startParameter.templateEdition);
            var instance = extendedClass.createWorkflowFormXomlString(runtime.workflowRuntime, startParameter.instanceID, wfTemplate.xoml, wfTemplate.rules, startParameter.inputParameter);
            instance.Start();
            return instance.InstanceId;
        }

        public int? businessSubmit(string pid, submitResult submitResult)
        {
            using (teldaNixDataContext teldaNix = new teldaNixDataContext(runtime.connectionString))
            {
                // First throws when no pending task matches, so the console is never called for an
                // unknown or already finished task.
                wfTaskList task = teldaNix.wfTaskList.First(p => p.state == 0 && p.instanceID == submitResult.instanceID && p.token == submitResult.token);
                runtime.wfConsole.submit(submitResult.instanceID, submitResult.token, submitResult.result, submitResult.value);
                // State 1 marks the task done, so later pending-task lookups skip it.
                task.state = 1;
                task.value = submitResult.value;
                task.result = submitResult.result;
                teldaNix.SubmitChanges();
                return 0;
            }
        }
    }
}
