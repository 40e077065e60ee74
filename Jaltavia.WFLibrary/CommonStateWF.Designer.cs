using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;

namespace Jaltavia.WFLibrary
{
	public class 状态工作流: System.Workflow.Activities.StateMachineWorkflowActivity
	{
        public 状态工作流()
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
            this.CanModifyActivities = true;
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            this.CompletedStateName = null;
            codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.enabledDynamicUpdateCondition);
            this.DynamicUpdateCondition = codecondition1;
            this.InitialStateName = null;
            this.Name = "状态工作流";
            this.SetValue(System.Workflow.ComponentModel.WorkflowChanges.ConditionProperty, codecondition1);
            this.CanModifyActivities = false; 	}

        #endregion
        //附加依赖属性
        public static DependencyProperty 流程数据Property = System.Workflow.ComponentModel.DependencyProperty.Register("流程数据", typeof(string), typeof(状态工作流));
        public static DependencyProperty 提交结果Property = DependencyProperty.Register("提交结果", typeof(string), typeof(状态工作流));

        [CategoryAttribute("流程数据 Category")]
        [BrowsableAttribute(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DescriptionAttribute("流程数据")]
        public string 流程数据
        {
            get
            {
                return ((string)(base.GetValue(状态工作流.流程数据Property)));
            }
            set
            {
                base.SetValue(状态工作流.流程数据Property, value);
            }
        }
        
        [BrowsableAttribute(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DescriptionAttribute("提交结果,这是一个动态值,由用户触发后传入")]
        [CategoryAttribute("2.提交信息")]
        public string 提交结果 {
            get { return (string)(base.GetValue(提交结果Property)); }
            set { base.SetValue(提交结果Property, value); }
        }

        public void enabledDynamicUpdateCondition(object sender, ConditionalEventArgs e)
        {	           
            e.Result = true;
        }


	}
}
