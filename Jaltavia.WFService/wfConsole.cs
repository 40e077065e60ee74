/*
 * Bridges callers and running workflows: call records a pending task row, and submit turns a reply
 * into a waitEvent raised with the instance ID.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.Runtime;

using Jaltavia.WFLibrary;

namespace Jaltavia.WFService
{
    /// <summary>
    /// 使用繼承IexternalExchange
    /// </summary>
    public class wfConsole : IexternalExchange
    {
        //自動產生一個Event
        public event EventHandler<waitArgs> waitEvent;

        /// <summary>
        /// 呼叫方法
        /// </summary>
        /// <param name="instanceID"></param>
        /// <param name="token"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public string call(Guid instanceID, string token, string content)
        {
            // Each call opens its own data context on runtime.connectionString, inserts one
            // wfTaskList row with state 0 for this instance and token, commits it and disposes the
            // context; the empty string returned carries no information.
            using (teldaNixDataContext db = new teldaNixDataContext(runtime.connectionString))
            {
                wfTaskList task = new wfTaskList();
                task.instanceID = instanceID;
                task.token = token;
                task.stateContent = content;
                task.state = 0;
                db.wfTaskList.InsertOnSubmit(task);
                db.SubmitChanges();
            }
            return "";
        }

        /// <summary>
        /// 回存方法
        /// </summary>
        /// <param name="instanceId"></param>
        /// <param name="token"></param>
        /// <param name="result"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string submit(Guid instanceId, string token, string result, string value)
        {
            // Subscribers get the result and value together with the instance ID; the sender
            // passed is an empty string, not this object.
            waitArgs state = new waitArgs(instanceId);
            state.result = result;
            state.value = value;
            //引發Event
            waitEvent("", state);
            return "";
        }
    }
}
