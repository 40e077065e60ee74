/*
 * Builds an approval state machine: approval leads to implementation and completion, rejection
 * loops back through reapplication.
 */
namespace testWorkflow
{
    public partial class 审批 : Jaltavia.WFLibrary.状态工作流
    {
        public 审批()
        {
            // Creates every state, transition and data binding of the workflow.
            InitializeComponent();
        }
    }
}
