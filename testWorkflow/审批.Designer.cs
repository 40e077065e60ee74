#pragma warning disable 1591

namespace testWorkflow
{
    partial class 审批
    {
        #region Designer generated code
        
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference rulecondition2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activityBind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activityBind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activityBind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activityBind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activityBind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activityBind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activityBind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activityBind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding5 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding6 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            this.到重新申请状态 = new System.Workflow.Activities.SetStateActivity();
            this.到方案实施状态 = new System.Workflow.Activities.SetStateActivity();
            this.要求重做 = new System.Workflow.Activities.IfElseBranchActivity();
            this.同意 = new System.Workflow.Activities.IfElseBranchActivity();
            this.到完成 = new System.Workflow.Activities.SetStateActivity();
            this.通知实施人员 = new Jaltavia.WFLibrary.通知();
            this.到方案审批状态 = new System.Workflow.Activities.SetStateActivity();
            this.等待提交 = new Jaltavia.WFLibrary.等待();
            this.通知申请人 = new Jaltavia.WFLibrary.通知();
            this.条件 = new System.Workflow.Activities.IfElseActivity();
            this.等待批复 = new Jaltavia.WFLibrary.等待();
            this.通知审批人 = new Jaltavia.WFLibrary.通知();
            this.通知实施人员实施方案 = new System.Workflow.Activities.StateInitializationActivity();
            this.等待重新申请 = new System.Workflow.Activities.EventDrivenActivity();
            this.通知申请被驳回要求申请人重新申请 = new System.Workflow.Activities.StateInitializationActivity();
            this.等待审批结果 = new System.Workflow.Activities.EventDrivenActivity();
            this.通知审批人员处理业务 = new System.Workflow.Activities.StateInitializationActivity();
            this.完成 = new System.Workflow.Activities.StateActivity();
            this.方案实施状态 = new System.Workflow.Activities.StateActivity();
            this.重新申请状态 = new System.Workflow.Activities.StateActivity();
            this.方案审批状态 = new System.Workflow.Activities.StateActivity();
            // 
            // 到重新申请状态
            // 
            this.到重新申请状态.Name = "到重新申请状态";
            this.到重新申请状态.TargetStateName = "重新申请状态";
            // 
            // 到方案实施状态
            // 
            this.到方案实施状态.Name = "到方案实施状态";
            this.到方案实施状态.TargetStateName = "方案实施状态";
            // 
            // 要求重做
            // 
            this.要求重做.Activities.Add(this.到重新申请状态);
            this.要求重做.Name = "要求重做";
            // 
            // 同意
            // 
            this.同意.Activities.Add(this.到方案实施状态);
            rulecondition2.ConditionName = "条件1";
            this.同意.Condition = rulecondition2;
            this.同意.Name = "同意";
            // 
            // 到完成
            // 
            this.到完成.Name = "到完成";
            this.到完成.TargetStateName = "完成";
            // 
            // 通知实施人员
            // 
            activityBind8.Name = "审批";
            activityBind8.Path = "流程数据";
            this.通知实施人员.InterfaceType = typeof(Jaltavia.WFLibrary.IexternalExchange);
            this.通知实施人员.MethodName = "call";
            this.通知实施人员.Name = "通知实施人员";
            activityBind7.Name = "/Self";
            activityBind7.Path = "返回值";
            workflowparameterbinding1.ParameterName = "(ReturnValue)";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activityBind7);
            workflowparameterbinding2.ParameterName = "token";
            workflowparameterbinding2.Value = "";
            this.通知实施人员.ParameterBindings.Add(workflowparameterbinding1);
            this.通知实施人员.ParameterBindings.Add(workflowparameterbinding2);
            this.通知实施人员.令牌 = "003";
            this.通知实施人员.返回值 = null;
            this.通知实施人员.SetBinding(Jaltavia.WFLibrary.通知.内容Property, activityBind8);
            // 
            // 到方案审批状态
            // 
            this.到方案审批状态.Name = "到方案审批状态";
            this.到方案审批状态.TargetStateName = "方案审批状态";
            // 
            // 等待提交
            // 
            activityBind11.Name = "审批";
            activityBind11.Path = "流程数据";
            this.等待提交.EventName = "waitEvent";
            this.等待提交.InterfaceType = typeof(Jaltavia.WFLibrary.IexternalExchange);
            this.等待提交.Name = "等待提交";
            this.等待提交.返回结果 = null;
            this.等待提交.SetBinding(Jaltavia.WFLibrary.等待.返回值Property, activityBind11);
            // 
            // 通知申请人
            // 
            activityBind12.Name = "/Self";
            activityBind12.Path = "返回值";
            workflowparameterbinding3.ParameterName = "(ReturnValue)";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activityBind12);
            workflowparameterbinding4.ParameterName = "token";
            workflowparameterbinding4.Value = "";
            this.通知申请人.InterfaceType = typeof(Jaltavia.WFLibrary.IexternalExchange);
            this.通知申请人.MethodName = "call";
            this.通知申请人.Name = "通知申请人";
            this.通知申请人.ParameterBindings.Add(workflowparameterbinding3);
            this.通知申请人.ParameterBindings.Add(workflowparameterbinding4);
            this.通知申请人.令牌 = "001";
            this.通知申请人.内容 = null;
            this.通知申请人.返回值 = null;
            // 
            // 条件
            // 
            this.条件.Activities.Add(this.同意);
            this.条件.Activities.Add(this.要求重做);
            this.条件.Name = "条件";
            // 
            // 等待批复
            // 
            activityBind3.Name = "审批";
            activityBind3.Path = "提交结果";
            activityBind4.Name = "通知申请人";
            activityBind4.Path = "内容";
            this.等待批复.EventName = "waitEvent";
            this.等待批复.InterfaceType = typeof(Jaltavia.WFLibrary.IexternalExchange);
            this.等待批复.Name = "等待批复";
            this.等待批复.SetBinding(Jaltavia.WFLibrary.等待.返回结果Property, activityBind3);
            this.等待批复.SetBinding(Jaltavia.WFLibrary.等待.返回值Property, activityBind4);
            // 
            // 通知审批人
            // 
            activityBind9.Name = "审批";
            activityBind9.Path = "流程数据";
            activityBind10.Name = "/Self";
            activityBind10.Path = "返回值";
            workflowparameterbinding5.ParameterName = "(ReturnValue)";
            workflowparameterbinding5.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activityBind10);
            workflowparameterbinding6.ParameterName = "token";
            workflowparameterbinding6.Value = "";
            this.通知审批人.InterfaceType = typeof(Jaltavia.WFLibrary.IexternalExchange);
            this.通知审批人.MethodName = "call";
            this.通知审批人.Name = "通知审批人";
            this.通知审批人.ParameterBindings.Add(workflowparameterbinding5);
            this.通知审批人.ParameterBindings.Add(workflowparameterbinding6);
            this.通知审批人.令牌 = "002";
            this.通知审批人.返回值 = null;
            this.通知审批人.SetBinding(Jaltavia.WFLibrary.通知.内容Property, activityBind9);
            // 
            // 通知实施人员实施方案
            // 
            this.通知实施人员实施方案.Activities.Add(this.通知实施人员);
            this.通知实施人员实施方案.Activities.Add(this.到完成);
            this.通知实施人员实施方案.Name = "通知实施人员实施方案";
            // 
            // 等待重新申请
            // 
            this.等待重新申请.Activities.Add(this.等待提交);
            this.等待重新申请.Activities.Add(this.到方案审批状态);
            this.等待重新申请.Name = "等待重新申请";
            // 
            // 通知申请被驳回要求申请人重新申请
            // 
            this.通知申请被驳回要求申请人重新申请.Activities.Add(this.通知申请人);
            this.通知申请被驳回要求申请人重新申请.Name = "通知申请被驳回要求申请人重新申请";
            // 
            // 等待审批结果
            // 
            this.等待审批结果.Activities.Add(this.等待批复);
            this.等待审批结果.Activities.Add(this.条件);
            this.等待审批结果.Name = "等待审批结果";
            // 
            // 通知审批人员处理业务
            // 
            this.通知审批人员处理业务.Activities.Add(this.通知审批人);
            this.通知审批人员处理业务.Name = "通知审批人员处理业务";
            // 
            // 完成
            // 
            this.完成.Name = "完成";
            // 
            // 方案实施状态
            // 
            this.方案实施状态.Activities.Add(this.通知实施人员实施方案);
            this.方案实施状态.Name = "方案实施状态";
            // 
            // 重新申请状态
            // 
            this.重新申请状态.Activities.Add(this.通知申请被驳回要求申请人重新申请);
            this.重新申请状态.Activities.Add(this.等待重新申请);
            this.重新申请状态.Name = "重新申请状态";
            // 
            // 方案审批状态
            // 
            this.方案审批状态.Activities.Add(this.通知审批人员处理业务);
            this.方案审批状态.Activities.Add(this.等待审批结果);
            this.方案审批状态.Name = "方案审批状态";
            // 
            // 审批
            // 
            this.Activities.Add(this.方案审批状态);
            this.Activities.Add(this.重新申请状态);
            this.Activities.Add(this.方案实施状态);
            this.Activities.Add(this.完成);
            this.CompletedStateName = "完成";
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.enabledDynamicUpdateCondition);
            this.DynamicUpdateCondition = codecondition1;
            this.InitialStateName = "方案审批状态";
            this.Name = "审批";
            this.提交结果 = null;
            this.流程数据 = null;
            this.SetValue(System.Workflow.ComponentModel.WorkflowChanges.ConditionProperty, codecondition1);
            this.CanModifyActivities = false;

		}

        #endregion

        private System.Workflow.Activities.SetStateActivity 到重新申请状态;
        private System.Workflow.Activities.SetStateActivity 到方案实施状态;
        private System.Workflow.Activities.IfElseBranchActivity 要求重做;
        private System.Workflow.Activities.IfElseBranchActivity 同意;
        private System.Workflow.Activities.SetStateActivity 到完成;
        private Jaltavia.WFLibrary.通知 通知实施人员;
        private System.Workflow.Activities.SetStateActivity 到方案审批状态;
        private Jaltavia.WFLibrary.等待 等待提交;
        private Jaltavia.WFLibrary.通知 通知申请人;
        private System.Workflow.Activities.IfElseActivity 条件;
        private Jaltavia.WFLibrary.等待 等待批复;
        private Jaltavia.WFLibrary.通知 通知审批人;
        private System.Workflow.Activities.StateInitializationActivity 通知实施人员实施方案;
        private System.Workflow.Activities.EventDrivenActivity 等待重新申请;
        private System.Workflow.Activities.StateInitializationActivity 通知申请被驳回要求申请人重新申请;
        private System.Workflow.Activities.EventDrivenActivity 等待审批结果;
        private System.Workflow.Activities.StateInitializationActivity 通知审批人员处理业务;
        private System.Workflow.Activities.StateActivity 完成;
        private System.Workflow.Activities.StateActivity 方案实施状态;
        private System.Workflow.Activities.StateActivity 重新申请状态;
        private System.Workflow.Activities.StateActivity 方案审批状态;
    }
}
#pragma warning restore 1591
