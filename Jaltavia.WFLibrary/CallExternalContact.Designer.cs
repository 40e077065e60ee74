using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace Jaltavia.WFLibrary
{
	public class 通知 : System.Workflow.Activities.CallExternalMethodActivity
    {
        public 通知()
        {
            InitializeComponent();
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            // 
            // 调用外部方法
            // 
            this.InterfaceType = typeof(Jaltavia.WFLibrary.IexternalExchange);
            this.MethodName = "call";
            this.Name = "通知";
            // 
            // workflowparameterbinding1
            // 
            activitybind1.Name = "/Self";
            activitybind1.Path = "返回值";
            workflowparameterbinding1.ParameterName = "(ReturnValue)";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind1);
            // 
            // workflowparameterbinding2
            // 
            workflowparameterbinding2.ParameterName = "token";
            workflowparameterbinding2.Value = "<Ctx>";
            this.ParameterBindings.Add(workflowparameterbinding1);
            this.ParameterBindings.Add(workflowparameterbinding2);
            this.MethodInvoking += new System.EventHandler(this.通知_MethodInvoking);
        }

        #endregion

        //定义依赖属性
        public static DependencyProperty 令牌Property = DependencyProperty.Register("令牌", typeof(string), typeof(通知));
        public static DependencyProperty 返回值Property = DependencyProperty.Register("返回值", typeof(string), typeof(通知));
        public static DependencyProperty 内容Property = DependencyProperty.Register("内容", typeof(string), typeof(通知));

        //定义属性
        [Category("参数")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string 令牌
        {
            get { return (string)(base.GetValue(令牌Property)); }
            set { base.SetValue(令牌Property, value); }
        }

        [Category("参数")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string 返回值
        {
            get { return (string)(base.GetValue(返回值Property)); }
            set { base.SetValue(返回值Property, value); }
        }

        [Category("参数")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string 内容
        {
            get { return (string)(base.GetValue(内容Property)); }
            set { base.SetValue(内容Property, value); }
        }

        private void 通知_MethodInvoking(object sender, EventArgs e)
        {
            notify();
        }

        public virtual void notify()
        {
            ParameterBindings["instanceID"].Value = this.WorkflowInstanceId;   //传入工作流实例ID
            ParameterBindings["token"].Value = this.令牌;
            ParameterBindings["content"].Value = this.内容;
            
        }
	}
}
