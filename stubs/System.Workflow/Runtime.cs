// 替身: Windows Workflow Foundation 3 的 System.Workflow.Runtime 中本项目用到的部分:
// 运行时与实例 (状态机在调用者的线程上执行), 事件参数, 内存中的持久化服务与不记录任何内容的跟踪服务。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime.Hosting;
using System.Xml;

namespace System.Workflow.Runtime
{
    public class WorkflowRuntime
    {
        private readonly List<object> services = new List<object>();
        private readonly Dictionary<Guid, WorkflowInstance> loaded = new Dictionary<Guid, WorkflowInstance>();
        private readonly object sync = new object();

        /// <summary>
        /// WorkflowAborted, WorkflowResumed, WorkflowSuspended, ServicesExceptionNotHandled and
        /// Stopped are declared but never raised in this stub, while WF3 raises them as instances
        /// and the runtime change state.
        /// </summary>
        public event EventHandler<WorkflowEventArgs> WorkflowAborted;
        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;
        public event EventHandler<WorkflowEventArgs> WorkflowCreated;
        public event EventHandler<WorkflowEventArgs> WorkflowIdled;
        public event EventHandler<WorkflowEventArgs> WorkflowLoaded;
        public event EventHandler<WorkflowEventArgs> WorkflowPersisted;
        public event EventHandler<WorkflowEventArgs> WorkflowResumed;
        public event EventHandler<WorkflowEventArgs> WorkflowStarted;
        public event EventHandler<WorkflowSuspendedEventArgs> WorkflowSuspended;
        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;
        public event EventHandler<WorkflowEventArgs> WorkflowUnloaded;
        public event EventHandler<ServicesExceptionNotHandledEventArgs> ServicesExceptionNotHandled;
        public event EventHandler<WorkflowRuntimeEventArgs> Started;
        public event EventHandler<WorkflowRuntimeEventArgs> Stopped;

        public void AddService(object service)
        {
            ExternalDataExchangeService exchange = service as ExternalDataExchangeService;
            if (exchange != null) exchange.runtime = this;
            services.Add(service);
        }

        /// <summary>
        /// Only raises Started, and CreateWorkflow works without this call, whereas WF3 starts its
        /// services here and also starts the runtime itself from CreateWorkflow when needed.
        /// </summary>
        public void StartRuntime()
        {
            if (Started != null) Started(this, new WorkflowRuntimeEventArgs(true));
        }

        /// <summary>由标记与规则文本创建; 标记载入失败时抛出 WorkflowValidationFailedException。</summary>
        public WorkflowInstance CreateWorkflow(XmlReader workflowDefinitionReader, XmlReader rulesReader, Dictionary<string, object> namedArgumentValues, Guid instanceId)
        {
            Activity root;
            RuleDefinitions rules = null;
            try
            {
                WorkflowMarkupSerializer serializer = new WorkflowMarkupSerializer();
                // Any root that is not a StateMachineWorkflowActivity fails this cast and is
                // reported as a validation failure; WF3 also accepts sequential and other root
                // activities.
                root = (StateMachineWorkflowActivity)serializer.Deserialize(workflowDefinitionReader);
                if (rulesReader != null) rules = (RuleDefinitions)serializer.Deserialize(rulesReader);
            }
            catch (Exception ex)
            {
                throw new WorkflowValidationFailedException("工作流标记无法载入: " + ex.Message, ex);
            }
            return create(root, rules, namedArgumentValues, instanceId);
        }

        /// <summary>由编译的工作流类型创建; 规则是其程序集中的资源 "类型全名.rules"。</summary>
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            RuleDefinitions rules = null;
            using (Stream stream = workflowType.Assembly.GetManifestResourceStream(workflowType.FullName + ".rules"))
            {
                if (stream != null) rules = (RuleDefinitions)new WorkflowMarkupSerializer().Deserialize(XmlReader.Create(stream));
            }
            return create((Activity)Activator.CreateInstance(workflowType), rules, namedArgumentValues, Guid.NewGuid());
        }

        private WorkflowInstance create(Activity root, RuleDefinitions rules, Dictionary<string, object> namedArgumentValues, Guid instanceId)
        {
            if (namedArgumentValues != null)
            {
                foreach (KeyValuePair<string, object> argument in namedArgumentValues)
                {
                    System.Reflection.PropertyInfo property = root.GetType().GetProperty(argument.Key);
                    if (property == null) throw new ArgumentException(root.GetType().Name + " 没有公共属性 " + argument.Key);
                    property.SetValue(root, argument.Value, null);
                }
            }
            WorkflowInstance instance = new WorkflowInstance(this, instanceId, root, rules);
            lock (sync) loaded[instanceId] = instance;
            raise(WorkflowCreated, instance);
            return instance;
        }

        public IList<WorkflowInstance> GetLoadedWorkflows()
        {
            lock (sync) return loaded.Values.ToList().AsReadOnly();
        }

        internal object exchangeService(Type contract)
        {
            return services.OfType<ExternalDataExchangeService>().First().getService(contract);
        }

        private SqlWorkflowPersistenceService persistence
        {
            get { return services.OfType<SqlWorkflowPersistenceService>().FirstOrDefault(); }
        }

        /// <summary>外部事件: 找到 (必要时载入) 实例, 交给正在等待该事件的活动。</summary>
        internal void deliver(Type contract, string eventName, object sender, ExternalDataEventArgs e)
        {
            lock (sync)
            {
                WorkflowInstance instance;
                bool unloaded = !loaded.TryGetValue(e.InstanceId, out instance);
                // A missing instance, or one not waiting for the event, gives
                // InvalidOperationException here; WF3 reports undeliverable events with
                // EventDeliveryFailedException.
                if (unloaded && (persistence == null || !persistence.store.TryGetValue(e.InstanceId, out instance)))
                    throw new InvalidOperationException("工作流实例 " + e.InstanceId + " 不存在或已结束");
                EventDrivenActivity waiting = instance.waiting(contract, eventName);
                if (waiting == null) throw new InvalidOperationException("工作流实例 " + e.InstanceId + " 没有在等待 " + eventName);
                if (unloaded)
                {
                    persistence.store.Remove(e.InstanceId);
                    loaded[e.InstanceId] = instance;
                    raise(WorkflowLoaded, instance);
                }
                run(instance, () => instance.handle(waiting, sender, e));
            }
        }

        /// <summary>执行一步; 之后实例或完成, 或空闲 (持久化服务 unloadOnIdle 时卸载), 异常则终止。</summary>
        internal void run(WorkflowInstance instance, Action step)
        {
            lock (sync)
            {
                try
                {
                    step();
                }
                catch (Exception ex)
                {
                    loaded.Remove(instance.InstanceId);
                    if (WorkflowTerminated != null) WorkflowTerminated(this, new WorkflowTerminatedEventArgs(instance, ex));
                    return;
                }
                if (instance.completed)
                {
                    loaded.Remove(instance.InstanceId);
                    if (WorkflowCompleted != null) WorkflowCompleted(this, new WorkflowCompletedEventArgs(instance));
                    return;
                }
                raise(WorkflowIdled, instance);
                if (persistence != null && persistence.unloadOnIdle)
                {
                    loaded.Remove(instance.InstanceId);
                    persistence.store[instance.InstanceId] = instance;
                    raise(WorkflowPersisted, instance);
                    raise(WorkflowUnloaded, instance);
                }
            }
        }

        internal void raise(EventHandler<WorkflowEventArgs> handler, WorkflowInstance instance)
        {
            if (handler != null) handler(this, new WorkflowEventArgs(instance));
        }

        internal void started(WorkflowInstance instance)
        {
            raise(WorkflowStarted, instance);
        }
    }

    /// <summary>一个状态机工作流的实例: 进入状态时执行其 StateInitializationActivity, 然后等待其 EventDrivenActivity 的事件。</summary>
    public sealed class WorkflowInstance
    {
        internal readonly WorkflowRuntime runtime;
        internal readonly StateMachineWorkflowActivity root;
        internal readonly RuleDefinitions rules;
        internal StateActivity currentState;
        internal string nextState;
        internal bool completed;
        internal object eventSender;
        internal ExternalDataEventArgs eventArgs;

        internal WorkflowInstance(WorkflowRuntime runtime, Guid instanceId, Activity root, RuleDefinitions rules)
        {
            this.runtime = runtime;
            this.root = (StateMachineWorkflowActivity)root;
            this.rules = rules;
            InstanceId = instanceId;
            root.instance = this;
        }

        public Guid InstanceId { get; private set; }

        public void Start()
        {
            // Start runs the instance on the caller's thread until it idles, completes or
            // terminates before returning, whereas WF3's default scheduler runs it on a
            // thread-pool thread and Start returns at once.
            runtime.run(this, () =>
            {
                runtime.started(this);
                enter(root.InitialStateName);
            });
        }

        private void enter(string stateName)
        {
            while (stateName != null)
            {
                currentState = root.find(stateName) as StateActivity;
                if (currentState == null) throw new InvalidOperationException("没有状态 " + stateName);
                nextState = null;
                if (stateName == root.CompletedStateName)
                {
                    completed = true;
                    return;
                }
                foreach (StateInitializationActivity initialization in currentState.Activities.OfType<StateInitializationActivity>()) initialization.execute(this);
                stateName = nextState;
            }
        }

        internal EventDrivenActivity waiting(Type contract, string eventName)
        {
            return currentState.Activities.OfType<EventDrivenActivity>().FirstOrDefault(d =>
            {
                HandleExternalEventActivity handler = d.Activities.FirstOrDefault() as HandleExternalEventActivity;
                return handler != null && handler.InterfaceType == contract && handler.EventName == eventName;
            });
        }

        internal void handle(EventDrivenActivity eventDriven, object sender, ExternalDataEventArgs e)
        {
            eventSender = sender;
            eventArgs = e;
            nextState = null;
            eventDriven.execute(this);
            if (nextState != null) enter(nextState);
        }
    }

    public class WorkflowEventArgs : EventArgs
    {
        internal WorkflowEventArgs(WorkflowInstance instance)
        {
            WorkflowInstance = instance;
        }

        public WorkflowInstance WorkflowInstance { get; private set; }
    }

    public class WorkflowCompletedEventArgs : WorkflowEventArgs
    {
        internal WorkflowCompletedEventArgs(WorkflowInstance instance) : base(instance) { }
    }

    public class WorkflowSuspendedEventArgs : WorkflowEventArgs
    {
        internal WorkflowSuspendedEventArgs(WorkflowInstance instance, string error) : base(instance)
        {
            Error = error;
        }

        public string Error { get; private set; }
    }

    public class WorkflowTerminatedEventArgs : WorkflowEventArgs
    {
        internal WorkflowTerminatedEventArgs(WorkflowInstance instance, Exception exception) : base(instance)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    public class ServicesExceptionNotHandledEventArgs : EventArgs
    {
        public Exception Exception { get; internal set; }
        public Guid WorkflowInstanceId { get; internal set; }
    }

    public class WorkflowRuntimeEventArgs : EventArgs
    {
        internal WorkflowRuntimeEventArgs(bool isStarted)
        {
            IsStarted = isStarted;
        }

        public bool IsStarted { get; private set; }
    }
}

namespace System.Workflow.Runtime.Hosting
{
    /// <summary>持久化只在内存中: unloadOnIdle 时空闲的实例卸载到这里, 事件到达时再载入。</summary>
    public class SqlWorkflowPersistenceService
    {
        internal readonly Dictionary<Guid, WorkflowInstance> store = new Dictionary<Guid, WorkflowInstance>();
        internal readonly bool unloadOnIdle;

        /// <summary>
        /// The connection string and both time spans are ignored; idle instances stay as live
        /// objects in store and are lost when the process ends, whereas WF3 serializes them into a
        /// SQL Server database.
        /// </summary>
        public SqlWorkflowPersistenceService(string connectionString, bool unloadOnIdle, TimeSpan instanceOwnershipDuration, TimeSpan loadingInterval)
        {
            this.unloadOnIdle = unloadOnIdle;
        }

        public IEnumerable<SqlPersistenceWorkflowInstanceDescription> GetAllWorkflows()
        {
            return store.Keys.Select(id => new SqlPersistenceWorkflowInstanceDescription(id)).ToList();
        }
    }

    public class SqlPersistenceWorkflowInstanceDescription
    {
        internal SqlPersistenceWorkflowInstanceDescription(Guid workflowInstanceId)
        {
            WorkflowInstanceId = workflowInstanceId;
        }

        public Guid WorkflowInstanceId { get; private set; }
    }
}

namespace System.Workflow.Runtime.Tracking
{
    /// <summary>跟踪服务: 本替身不记录任何内容。</summary>
    public class SqlTrackingService
    {
        public SqlTrackingService(string connectionString) { }
    }
}
