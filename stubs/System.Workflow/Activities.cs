// 替身: Windows Workflow Foundation 3 的 System.Workflow.Activities 中本项目用到的活动
// (状态机, 条件分支, 调用外部方法, 等待外部事件, 外部数据交换) 与 .rules 中的条件。
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;

namespace System.Workflow.Activities
{
    public class StateActivity : CompositeActivity
    {
        internal override void execute(WorkflowInstance instance) { }
    }

    public class StateMachineWorkflowActivity : StateActivity
    {
        public string InitialStateName { get; set; }
        public string CompletedStateName { get; set; }
        public ActivityCondition DynamicUpdateCondition { get; set; }
    }

    public class StateInitializationActivity : CompositeActivity { }

    /// <summary>第一个子活动 (HandleExternalEventActivity) 等待事件, 其余在事件到达后依次执行。</summary>
    public class EventDrivenActivity : CompositeActivity { }

    public class SetStateActivity : Activity
    {
        public string TargetStateName { get; set; }

        internal override void execute(WorkflowInstance instance)
        {
            instance.nextState = TargetStateName;
        }
    }

    /// <summary>执行第一个条件成立的分支; 没有条件的分支是 else。</summary>
    public class IfElseActivity : CompositeActivity
    {
        internal override void execute(WorkflowInstance instance)
        {
            IfElseBranchActivity branch = Activities.OfType<IfElseBranchActivity>().FirstOrDefault(b => b.Condition == null || b.Condition.Evaluate(b, null));
            if (branch != null) branch.execute(instance);
        }
    }

    public class IfElseBranchActivity : CompositeActivity
    {
        public ActivityCondition Condition { get; set; }
    }

    public class ConditionalEventArgs : EventArgs
    {
        public bool Result { get; set; }
    }

    public class CodeCondition : ActivityCondition
    {
        public event EventHandler<ConditionalEventArgs> Condition;

        public override bool Evaluate(Activity activity, IServiceProvider provider)
        {
            ConditionalEventArgs e = new ConditionalEventArgs();
            if (Condition != null) Condition(activity, e);
            return e.Result;
        }
    }

    /// <summary>先引发 MethodInvoking, 再以 ParameterBindings 中同名参数调用已登记服务的 MethodName, 返回值写入 "(ReturnValue)"。</summary>
    public class CallExternalMethodActivity : Activity
    {
        public CallExternalMethodActivity()
        {
            ParameterBindings = new WorkflowParameterBindingCollection(this);
        }

        public Type InterfaceType { get; set; }
        public string MethodName { get; set; }
        public WorkflowParameterBindingCollection ParameterBindings { get; private set; }
        public event EventHandler MethodInvoking;

        internal override void execute(WorkflowInstance instance)
        {
            if (MethodInvoking != null) MethodInvoking(this, EventArgs.Empty);
            object service = instance.runtime.exchangeService(InterfaceType);
            MethodInfo method = InterfaceType.GetMethod(MethodName);
            if (method == null) throw new InvalidOperationException(InterfaceType.FullName + " 没有方法 " + MethodName);
            object[] arguments = method.GetParameters().Select(p => ParameterBindings[p.Name].Value).ToArray();
            object result;
            try
            {
                result = method.Invoke(service, arguments);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
            if (method.ReturnType != typeof(void)) ParameterBindings["(ReturnValue)"].Value = result;
        }
    }

    public class HandleExternalEventActivity : Activity
    {
        public Type InterfaceType { get; set; }
        public string EventName { get; set; }
        public event EventHandler<ExternalDataEventArgs> Invoked;

        /// <summary>所在的 EventDrivenActivity 执行时, 事件已到达: 引发 Invoked。</summary>
        internal override void execute(WorkflowInstance instance)
        {
            if (Invoked != null) Invoked(instance.eventSender, instance.eventArgs);
        }
    }

    [Serializable]
    public class ExternalDataEventArgs : EventArgs
    {
        public ExternalDataEventArgs(Guid instanceId)
        {
            InstanceId = instanceId;
        }

        /// <summary>
        /// Only InstanceId is kept; WF3's ExternalDataEventArgs also carries Identity, WaitForIdle,
        /// WorkItem and WorkHandler.
        /// </summary>
        public Guid InstanceId { get; set; }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute { }

    /// <summary>登记服务: 调用外部方法时找到它, 它引发的事件按 InstanceId 送到等待的实例。</summary>
    public class ExternalDataExchangeService
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        internal WorkflowRuntime runtime;

        public void AddService(object service)
        {
            foreach (Type contract in service.GetType().GetInterfaces().Where(t => t.IsDefined(typeof(ExternalDataExchangeAttribute), false)))
            {
                services[contract] = service;
                foreach (EventInfo eventInfo in contract.GetEvents())
                {
                    eventSink sink = new eventSink { exchange = this, contract = contract, eventName = eventInfo.Name };
                    eventInfo.AddEventHandler(service, Delegate.CreateDelegate(eventInfo.EventHandlerType, sink, typeof(eventSink).GetMethod("raise")));
                }
            }
        }

        internal object getService(Type contract)
        {
            object service;
            if (!services.TryGetValue(contract, out service)) throw new InvalidOperationException("没有登记 " + contract.FullName + " 的服务");
            return service;
        }

        private class eventSink
        {
            public ExternalDataExchangeService exchange;
            public Type contract;
            public string eventName;

            public void raise(object sender, ExternalDataEventArgs e)
            {
                // The event is handled synchronously: the instance runs its handlers on the
                // raising thread before raise returns, whereas WF3 queues the event for the
                // instance and runs it through the workflow scheduler.
                exchange.runtime.deliver(contract, eventName, sender, e);
            }
        }
    }
}

namespace System.Workflow.Activities.Rules
{
    /// <summary>在工作流的规则 (.rules) 中按名字找到条件, 对根活动求值。</summary>
    public class RuleConditionReference : ActivityCondition
    {
        public string ConditionName { get; set; }

        public override bool Evaluate(Activity activity, IServiceProvider provider)
        {
            Activity root = activity.root;
            RuleDefinitions rules = root.instance == null ? null : root.instance.rules;
            RuleExpressionCondition condition = rules == null ? null : rules.Conditions.FirstOrDefault(c => c.Name == ConditionName);
            if (condition == null) throw new InvalidOperationException("规则中没有条件 " + ConditionName);
            return (bool)condition.evaluate(condition.Expression, root);
        }
    }

    public class RuleDefinitions
    {
        public RuleDefinitions()
        {
            Conditions = new List<RuleExpressionCondition>();
        }

        public List<RuleExpressionCondition> Conditions { get; private set; }
    }

    public class RuleExpressionCondition
    {
        public string Name { get; set; }
        public CodeExpression Expression { get; set; }

        internal object evaluate(CodeExpression expression, object self)
        {
            if (expression is CodeThisReferenceExpression) return self;
            CodePrimitiveExpression primitive = expression as CodePrimitiveExpression;
            if (primitive != null) return primitive.Value;
            CodePropertyReferenceExpression property = expression as CodePropertyReferenceExpression;
            if (property != null)
            {
                object target = evaluate(property.TargetObject, self);
                return target.GetType().GetProperty(property.PropertyName).GetValue(target, null);
            }
            CodeBinaryOperatorExpression binary = expression as CodeBinaryOperatorExpression;
            if (binary != null)
            {
                if (binary.Operator == CodeBinaryOperatorType.ValueEquality) return Equals(evaluate(binary.Left, self), evaluate(binary.Right, self));
            }
            // Only this, literal values, property reads and value equality are evaluated; WF3 rule
            // conditions accept the wider CodeDom set, such as other operators, field reads and
            // method calls.
            throw new NotSupportedException("规则表达式不支持: " + expression.GetType().Name);
        }
    }
}
