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
	partial class 等待
	{
		#region Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			// 
			// handleExternalEventActivity1
			// 
			this.EventName = "waitEvent";
			this.InterfaceType = typeof(Jaltavia.WFLibrary.IexternalExchange);
			this.Name = "等待";
			this.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.等待_Invoked);

		}

		#endregion
	}
}
