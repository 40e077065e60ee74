/*
 * Waits for the host's waitEvent and copies its result and value strings into the activity's own
 * dependency properties. The designer half sets the event name, the IexternalExchange interface
 * and the Invoked handler, and the constructor calls it. When the event arrives, 等待_Invoked copies
 * the two strings into 返回结果 and 返回值, where later activities can bind to them.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.ComponentModel;

namespace Jaltavia.WFLibrary
{
    /// <summary>
    /// 外部事件参数
    /// </summary>
    [Serializable]
    public class waitArgs : ExternalDataEventArgs
    {
        /// <summary>
        /// The base class stores the instance ID, which the workflow runtime uses to deliver the
        /// event to that workflow instance.
        /// </summary>
        public waitArgs(Guid instanceId) : base(instanceId) { }

        string _result;
        string _value;
        public string result { get { return _result; } set { _result = value; } }
        public string value { get { return _value; } set { _value = value; } }
    }

    public partial class 等待 : System.Workflow.Activities.HandleExternalEventActivity
    {
        public 等待()
        {
            InitializeComponent();
        }

        //定义依赖属性
        public static DependencyProperty 返回结果Property = DependencyProperty.Register("返回结果", typeof(string), typeof(等待));
        public static DependencyProperty 返回值Property = DependencyProperty.Register("返回值", typeof(string), typeof(等待));

        //定义属性
        [Category("参数")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("返回结果")]
        public string 返回结果
        {
            get { return (string)(base.GetValue(返回结果Property)); }
            set { base.SetValue(返回结果Property, value); }
        }

        [Category("参数")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("返回值")]
        public string 返回值
        {
            get { return (string)(base.GetValue(返回值Property)); }
            set { base.SetValue(返回值Property, value); }
        }

        private void 等待_Invoked(object sender, ExternalDataEventArgs e)
        {
            // Arguments that are not waitArgs give null here, so both properties keep their
            // earlier values.
            waitArgs args = e as waitArgs;
            if (args != null)
            {
                返回结果 = args.result;
                返回值 = args.value;
            }
        }
    }
}
