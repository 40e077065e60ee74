/*
 * Drives the approval workflow through the shared runtime, both as the compiled testWorkflow.审批
 * type and as markup from serviceHost.xoml and rules. Tasks are read back per token through
 * serviceHost.tasks. The runtime is shared across tests, so each test checks only its own instance
 * id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using Jaltavia.WFService;
using Jaltavia.WFTool;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>经 runtime.workflowRuntime 与 runtime.wfConsole 运行审批流程 (testWorkflow 编译的与标记的)。</summary>
    public class RuntimeTests
    {
        /// <summary>
        /// The key must match a property of the workflow, and the value becomes the content of the
        /// first task.
        /// </summary>
        private static Dictionary<string, object> data(string value)
        {
            return new Dictionary<string, object> { { "流程数据", value } };
        }

        [Fact]
        public void compiled_approval_agreed_writes_003_completes_and_logs_each_event()
        {
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            // The runtime's event handlers log to the console. finally restores the original
            // writer even if an assertion fails.
            Console.SetOut(log);
            WorkflowInstance instance;
            try
            {
                instance = runtime.workflowRuntime.CreateWorkflow(typeof(testWorkflow.审批), data("编译"));
                instance.Start();
                Assert.Equal(new[] { "编译" }, serviceHost.tasks(instance.InstanceId, "002"));
                Assert.Single(runtime.getInstanceList(), i => i == instance.InstanceId);

                runtime.wfConsole.submit(instance.InstanceId, "002", "同意", "");
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal(new[] { "编译" }, serviceHost.tasks(instance.InstanceId, "003"));
            // Each event must appear as workflowRuntime,Workflow<Name>事件,<id>,. Persisted,
            // Unloaded and Loaded show the instance was stored while idle and then loaded again.
            foreach (string name in new[] { "Created", "Started", "Idled", "Persisted", "Unloaded", "Loaded", "Completed" })
            {
                Assert.Contains("workflowRuntime,Workflow" + name + "事件," + instance.InstanceId + ",", log.ToString());
            }
            Assert.DoesNotContain(instance.InstanceId, runtime.getInstanceList());
            Assert.Throws<InvalidOperationException>(() => runtime.wfConsole.submit(instance.InstanceId, "002", "同意", ""));
        }

        [Fact]
        public void markup_approval_refused_goes_to_001_and_back_to_002()
        {
            WorkflowInstance instance = runtime.workflowRuntime.createWorkflowFormXomlString(Guid.Empty, serviceHost.xoml, serviceHost.rules, data("标记"));
            instance.Start();
            Assert.Equal(new[] { "标记" }, serviceHost.tasks(instance.InstanceId, "002"));

            // "退回" with a reason moves the task to token 001, and the reason becomes its content.
            runtime.wfConsole.submit(instance.InstanceId, "002", "退回", "理由");
            Assert.Equal(new[] { "理由" }, serviceHost.tasks(instance.InstanceId, "001"));

            // The resubmit returns the flow to 002. The earlier 002 entry remains, so both
            // contents are expected, in order.
            runtime.wfConsole.submit(instance.InstanceId, "001", "", "新数据");
            Assert.Equal(new[] { "标记", "新数据" }, serviceHost.tasks(instance.InstanceId, "002"));
            Assert.Single(runtime.getInstanceList(), i => i == instance.InstanceId);
        }

        [Fact]
        public void a_failing_activity_terminates_the_instance()
        {
            Exception terminated = null;
            // Asserting right after Start relies on the instance terminating before Start returns.
            runtime.workflowRuntime.WorkflowTerminated += (s, e) => terminated = e.Exception;
            // Replaces token 002 with a 60-character token, the input this test expects to make
            // the activity fail.
            string xoml = serviceHost.xoml.Replace("令牌=\"002\"", "令牌=\"" + new string('9', 60) + "\"");
            WorkflowInstance instance = runtime.workflowRuntime.createWorkflowFormXomlString(Guid.Empty, xoml, serviceHost.rules, data(""));
            instance.Start();
            Assert.NotNull(terminated);
            Assert.DoesNotContain(instance.InstanceId, runtime.getInstanceList());
        }

        [Fact]
        public void markup_naming_a_missing_type_throws_the_reason()
        {
            string xoml = serviceHost.xoml.Replace("<ns0:通知 x:Name=\"通知申请人\"", "<ns0:不存在 x:Name=\"通知申请人\"");
            // Validation fails on the unknown element, and the message names it.
            Exception ex = Assert.Throws<WorkflowValidationFailedException>(() => runtime.workflowRuntime.createWorkflowFormXomlString(Guid.Empty, xoml, serviceHost.rules, data("")));
            Assert.Contains("不存在", ex.Message);
        }

        [Fact]
        public void getRoot_of_a_nested_activity_is_the_workflow()
        {
            testWorkflow.审批 workflow = new testWorkflow.审批();
            // Goes three levels down through composite activities; getRoot must climb back to the
            // workflow object itself.
            Activity nested = ((CompositeActivity)((CompositeActivity)workflow.Activities[0]).Activities[0]).Activities[0];
            Assert.Same(workflow, nested.getRoot());
        }
    }
}
