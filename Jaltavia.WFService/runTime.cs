/*
 * Owns one process-wide Windows Workflow runtime, which the static constructor builds and starts
 * the first time any static member of runtime is used. The constructor reads the connection
 * strings and subscribes logging handlers to every runtime and instance event. It then adds SQL
 * tracking, SQL persistence and external data exchange carrying the shared wfConsole, and only
 * then starts the runtime. Every handler writes one line tagged "workflowRuntime": the event name,
 * then "事件", then details. getInstanceList reads both the running runtime and the persistence
 * store, so it relies on that setup having completed.
 */
using System;
using System.Collections.Generic;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using System.Workflow.Runtime.Tracking;
using Jaltavia.Tools;

namespace Jaltavia.WFService
{
    public class runtime
    {
        /// <summary>
        /// Shared by all callers; it has already been started once the static constructor has
        /// finished.
        /// </summary>
        public static WorkflowRuntime workflowRuntime;
        static ExternalDataExchangeService exchange;
        //添加持久化服务
        static SqlTrackingService tracking;
        static SqlWorkflowPersistenceService persistence;
        /// <summary>
        /// Read by wfConsole.call to open its data context; assigned first in the static
        /// constructor.
        /// </summary>
        public static string connectionString;

        /// <summary>
        /// The one wfConsole registered with the exchange service below; code that uses this field
        /// reaches that same registered object.
        /// </summary>
        public static wfConsole wfConsole;

        /// <summary>
        /// Runs once, before the first access to any static member; if it throws, every later
        /// access to the type raises TypeInitializationException.
        /// </summary>
        static runtime()
        {
             connectionString = config.getConnection("teldaNixConnectionString");
            wfConsole = new wfConsole();

            //初始化runtime
            workflowRuntime = new WorkflowRuntime();

            #region 添加Event事件
            //提供工作流中將會引發的事件
            workflowRuntime.WorkflowAborted += new EventHandler<WorkflowEventArgs>(workflowRuntime_WorkflowAborted);
            // Handlers are attached before StartRuntime so the runtime's own Started event and
            // every instance event are logged.
            workflowRuntime.WorkflowCompleted += new EventHandler<WorkflowCompletedEventArgs>(workflowRuntime_WorkflowCompleted);
            workflowRuntime.WorkflowCreated += new EventHandler<WorkflowEventArgs>(workflowRuntime_WorkflowCreated);
            workflowRuntime.WorkflowIdled += new EventHandler<WorkflowEventArgs>(workflowRuntime_WorkflowIdled);
            workflowRuntime.WorkflowLoaded += new EventHandler<WorkflowEventArgs>(workflowRuntime_WorkflowLoaded);
            workflowRuntime.WorkflowPersisted += new EventHandler<WorkflowEventArgs>(workflowRuntime_WorkflowPersisted);
            workflowRuntime.WorkflowResumed += new EventHandler<WorkflowEventArgs>(workflowRuntime_WorkflowResumed);
            workflowRuntime.WorkflowStarted += new EventHandler<WorkflowEventArgs>(workflowRuntime_WorkflowStarted);
            workflowRuntime.WorkflowSuspended += new EventHandler<WorkflowSuspendedEventArgs>(workflowRuntime_WorkflowSuspended);
            workflowRuntime.WorkflowTerminated += new EventHandler<WorkflowTerminatedEventArgs>(workflowRuntime_WorkflowTerminated);
            workflowRuntime.WorkflowUnloaded += new EventHandler<WorkflowEventArgs>(workflowRuntime_WorkflowUnloaded);
            workflowRuntime.ServicesExceptionNotHandled += new EventHandler<ServicesExceptionNotHandledEventArgs>(workflowRuntime_ServicesExceptionNotHandled);
            workflowRuntime.Started += new EventHandler<WorkflowRuntimeEventArgs>(workflowRuntime_Started);
            workflowRuntime.Stopped += new EventHandler<WorkflowRuntimeEventArgs>(workflowRuntime_Stopped);
            #endregion

            //添加跟踪服务
            string conStrTracking = config.getConnection("trackingConnectionString");
            // Tracking records go to the database named by trackingConnectionString, which may
            // differ from the persistence and main databases.
            tracking = new SqlTrackingService(conStrTracking);
            workflowRuntime.AddService(tracking);

            //添加持久化服务
            string conStrPersistence = config.getConnection("persistenceConnectionString");
            // These become the third and fourth constructor arguments: 10 minutes is how long this
            // runtime holds ownership of a loaded instance, and 5 minutes is how often the store
            // is polled for instances whose timers have expired.
            TimeSpan idle = new TimeSpan(0, 10, 0);
            TimeSpan run = new TimeSpan(0, 5, 0);
            // true makes the runtime unload an instance to the store whenever it goes idle, so
            // getInstanceList finds idle instances through persistence rather than the loaded
            // list.
            persistence = new SqlWorkflowPersistenceService(conStrPersistence,true,idle,run);
            workflowRuntime.AddService(persistence);

            //初始化外部数据交换服务
            exchange = new ExternalDataExchangeService();
            //把服务放入runTime中
            workflowRuntime.AddService(exchange);
            //将此服务实例对象放进外部数据交换服务中
            exchange.AddService(wfConsole);
            // StartRuntime runs last, once every service is registered; the exchange service had
            // to be added to the runtime before wfConsole could be added to it.
            workflowRuntime.StartRuntime();

        }

        static void workflowRuntime_Stopped(object sender, WorkflowRuntimeEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "Stopped", e.IsStarted);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_Started(object sender, WorkflowRuntimeEventArgs e)
        {
            // Logs the event name and e.IsStarted, e.g. "Started事件,True" once StartRuntime
            // succeeds.
            string result = string.Format("{0}事件,{1}", "Started", e.IsStarted);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_ServicesExceptionNotHandled(object sender, ServicesExceptionNotHandledEventArgs e)
        {
            // The instance ID and exception message are logged; the full exception and stack trace
            // are not.
            string result = string.Format("{0}事件,{1},{2}", "ServicesExceptionNotHandled", e.WorkflowInstanceId, e.Exception.Message);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowUnloaded(object sender, WorkflowEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "WorkflowUnloaded", e.WorkflowInstance.InstanceId);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowTerminated(object sender, WorkflowTerminatedEventArgs e)
        {
            // Example line: "WorkflowTerminated事件,<instance ID>,<exception message>"; only the
            // message of the terminating exception is kept.
            string result = string.Format("{0}事件,{1},{2}", "WorkflowTerminated", e.WorkflowInstance.InstanceId, e.Exception.Message);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowSuspended(object sender, WorkflowSuspendedEventArgs e)
        {
            // e.Error is the reason text supplied when the instance was suspended.
            string result = string.Format("{0}事件,{1},{2}", "WorkflowSuspended", e.WorkflowInstance.InstanceId, e.Error);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowStarted(object sender, WorkflowEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "WorkflowStarted", e.WorkflowInstance.InstanceId);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowResumed(object sender, WorkflowEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "WorkflowResumed", e.WorkflowInstance.InstanceId);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowPersisted(object sender, WorkflowEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "WorkflowPersisted", e.WorkflowInstance.InstanceId);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowLoaded(object sender, WorkflowEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "WorkflowLoaded", e.WorkflowInstance.InstanceId);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowIdled(object sender, WorkflowEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "WorkflowIdled", e.WorkflowInstance.InstanceId);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowCreated(object sender, WorkflowEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "WorkflowCreated", e.WorkflowInstance.InstanceId);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowCompleted(object sender, WorkflowCompletedEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "WorkflowCompleted", e.WorkflowInstance.InstanceId);
            Tools.log.writeLog("workflowRuntime", result, "");
        }

        static void workflowRuntime_WorkflowAborted(object sender, WorkflowEventArgs e)
        {
            string result = string.Format("{0}事件,{1}", "WorkflowAborted", e.WorkflowInstance.InstanceId);
            Tools.log.writeLog("workflowRuntime", result, "");
        }



        /// <summary>
        /// 獲取正在運行的工作流ID
        /// </summary>
        /// <returns></returns>
        public static List<Guid> getInstanceList()
        {
            // An instance that is loaded and also stored in persistence is listed once.
            List<Guid> instanceList = new List<Guid>();
            // Instances in memory are taken first, so they keep their place at the front of the
            // list.
            IList<WorkflowInstance> loadedInstanceList = workflowRuntime.GetLoadedWorkflows();
            foreach (WorkflowInstance instance in loadedInstanceList)
            {
                instanceList.Add(instance.InstanceId);
            }

            // GetAllWorkflows reads every instance in the persistence store; each ID is checked
            // with a linear Contains, so the cost grows with the product of the two counts.
            IEnumerable<SqlPersistenceWorkflowInstanceDescription> persistenceInstanceList = persistence.GetAllWorkflows();
            foreach (SqlPersistenceWorkflowInstanceDescription instance in persistenceInstanceList)
            {
                if (!instanceList.Contains(instance.WorkflowInstanceId)) instanceList.Add(instance.WorkflowInstanceId);
            }

            // Example: loaded {A, B} and persisted {B, C} give [A, B, C].
            return instanceList;
        }

    }
}
