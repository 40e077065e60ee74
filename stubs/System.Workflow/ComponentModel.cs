// 替身: Windows Workflow Foundation 3 的 System.Workflow.ComponentModel 中本项目用到的部分
// (依赖属性, 活动树, ActivityBind, 参数绑定, 条件), 在内存中、调用者的线程上运行。
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Workflow.Runtime;

namespace System.Workflow.ComponentModel
{
    public sealed class DependencyProperty
    {
        private DependencyProperty(Type propertyType)
        {
            PropertyType = propertyType;
        }

        public Type PropertyType { get; private set; }

        /// <summary>
        /// The name and ownerType are ignored and each call returns a new object, whereas WF3
        /// records the property under its name and owner type and rejects registering the same pair
        /// twice.
        /// </summary>
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return new DependencyProperty(propertyType);
        }
    }

    /// <summary>值保存在对象里; 绑定了 ActivityBind 的属性读写绑定目标的属性。</summary>
    public abstract class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
        private readonly Dictionary<DependencyProperty, ActivityBind> binds = new Dictionary<DependencyProperty, ActivityBind>();

        /// <summary>"/Self" 所指的活动。</summary>
        internal virtual Activity bindingOwner { get { return null; } }

        public object GetValue(DependencyProperty dependencyProperty)
        {
            ActivityBind bind;
            if (binds.TryGetValue(dependencyProperty, out bind)) return bind.getValue(bindingOwner);
            object value;
            if (values.TryGetValue(dependencyProperty, out value)) return value;
            return dependencyProperty.PropertyType.IsValueType ? Activator.CreateInstance(dependencyProperty.PropertyType) : null;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            ActivityBind bind;
            if (binds.TryGetValue(dependencyProperty, out bind)) bind.setValue(bindingOwner, value);
            else values[dependencyProperty] = value;
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind)
        {
            binds[dependencyProperty] = bind;
        }
    }

    /// <summary>Name 为 "/Self" 时指所属活动, 否则按名字在工作流树中查找; Path 是该活动的属性名。</summary>
    public sealed class ActivityBind
    {
        public ActivityBind() { }
        public ActivityBind(string name) { Name = name; }

        public string Name { get; set; }
        public string Path { get; set; }

        private PropertyInfo target(Activity owner, out Activity activity)
        {
            activity = Name == "/Self" ? owner : owner.root.find(Name);
            if (activity == null) throw new InvalidOperationException("ActivityBind: 找不到活动 " + Name);
            // Path is resolved as one public property of the found activity; WF3 also binds to
            // fields and to dotted member paths.
            PropertyInfo property = activity.GetType().GetProperty(Path);
            if (property == null) throw new InvalidOperationException("ActivityBind: " + Name + " 没有属性 " + Path);
            return property;
        }

        internal object getValue(Activity owner)
        {
            Activity activity;
            return target(owner, out activity).GetValue(activity, null);
        }

        internal void setValue(Activity owner, object value)
        {
            Activity activity;
            target(owner, out activity).SetValue(activity, value, null);
        }
    }

    public class Activity : DependencyObject
    {
        public string Name { get; set; }
        public CompositeActivity Parent { get; internal set; }

        /// <summary>根活动所属的实例。</summary>
        internal WorkflowInstance instance;

        internal override Activity bindingOwner { get { return this; } }

        internal Activity root
        {
            get
            {
                Activity activity = this;
                while (activity.Parent != null) activity = activity.Parent;
                return activity;
            }
        }

        public Guid WorkflowInstanceId
        {
            get { return root.instance == null ? Guid.Empty : root.instance.InstanceId; }
        }

        internal virtual Activity find(string name)
        {
            return Name == name ? this : null;
        }

        /// <summary>执行本活动; 抛出的异常使实例终止。</summary>
        internal virtual void execute(WorkflowInstance instance) { }
    }

    /// <summary>子活动依次执行 (顺序活动)。</summary>
    public class CompositeActivity : Activity
    {
        public CompositeActivity()
        {
            Activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities { get; private set; }
        /// <summary>
        /// Only stored here; WF3 throws InvalidOperationException when Activities is changed while
        /// this is false.
        /// </summary>
        public bool CanModifyActivities { get; set; }

        internal override Activity find(string name)
        {
            return base.find(name) ?? Activities.Select(a => a.find(name)).FirstOrDefault(a => a != null);
        }

        internal override void execute(WorkflowInstance instance)
        {
            foreach (Activity activity in Activities) activity.execute(instance);
        }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public sealed class WorkflowParameterBinding : DependencyObject
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(WorkflowParameterBinding));

        public WorkflowParameterBinding() { }
        public WorkflowParameterBinding(string parameterName) { ParameterName = parameterName; }

        public string ParameterName { get; set; }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        internal Activity owner;
        internal override Activity bindingOwner { get { return owner; } }
    }

    /// <summary>按 ParameterName 索引: 同名再加入时替换, 读取不存在的名字时加入一个新的绑定。</summary>
    public sealed class WorkflowParameterBindingCollection : Collection<WorkflowParameterBinding>
    {
        private readonly Activity owner;

        internal WorkflowParameterBindingCollection(Activity owner)
        {
            this.owner = owner;
        }

        public WorkflowParameterBinding this[string key]
        {
            // WF3 keys this collection by ParameterName, so there a missing name throws
            // KeyNotFoundException and adding a duplicate name throws ArgumentException, instead
            // of the add and replace done here.
            get
            {
                WorkflowParameterBinding binding = this.FirstOrDefault(b => b.ParameterName == key);
                if (binding == null) Add(binding = new WorkflowParameterBinding(key));
                return binding;
            }
        }

        protected override void InsertItem(int index, WorkflowParameterBinding item)
        {
            item.owner = owner;
            int existing = this.ToList().FindIndex(b => b.ParameterName == item.ParameterName);
            if (existing >= 0) base.SetItem(existing, item);
            else base.InsertItem(index, item);
        }
    }

    public abstract class ActivityCondition : DependencyObject
    {
        public abstract bool Evaluate(Activity activity, IServiceProvider provider);
    }

    public sealed class WorkflowChanges
    {
        public static readonly DependencyProperty ConditionProperty = DependencyProperty.Register("Condition", typeof(ActivityCondition), typeof(WorkflowChanges));
    }
}

namespace System.Workflow.ComponentModel.Compiler
{
    public class WorkflowValidationFailedException : Exception
    {
        public WorkflowValidationFailedException() { }
        public WorkflowValidationFailedException(string message) : base(message) { }
        public WorkflowValidationFailedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
