/*
 * Exercises the Silverlight proxy end to end against the hosted service. It inserts a template,
 * starts an instance, finds its task under token 002, sends it back with "退回", and confirms the
 * task left 002. Every call is asynchronous, so each one is wrapped to wait for its Completed
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using SilverlightApplication1.wf;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>SilverlightApplication1 的异步代理, 按 ServiceReferences.ClientConfig 的绑定与地址, 依页面的顺序调用, 读各 Completed 事件的 Result。</summary>
    public class SilverlightApplicationTests
    {
        /// <summary>
        /// The handler is attached before the call so that an early completion is not lost.
        /// TrySetResult keeps only the first event, and the test fails if nothing arrives within 60
        /// seconds.
        /// </summary>
        private static TArgs completed<TArgs>(Action<EventHandler<TArgs>> attach, Action call) where TArgs : AsyncCompletedEventArgs
        {
            TaskCompletionSource<TArgs> done = new TaskCompletionSource<TArgs>();
            attach((sender, e) => done.TrySetResult(e));
            call();
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(60)));
            Assert.Null(done.Task.Result.Error);
            return done.Task.Result;
        }

        [Fact]
        public void the_pages_async_calls_start_the_workflow_and_submit_its_task()
        {
            serviceHost.start();
            // 页面每次调用都新建一个代理
            Func<IworkflowServiceClient> newClient = () => serviceHost.client("SilverlightApplication1/ServiceReferences.ClientConfig", (binding, address) => new IworkflowServiceClient(binding, address));
            IworkflowServiceClient ser = newClient();
            string id = serviceHost.newTemplateID();

            wfTemplate template = new wfTemplate();
            template.rules = serviceHost.rules;
            template.xoml = serviceHost.xoml;
            // ID and edition both get the fresh id, so createWorkflow below names exactly this
            // template.
            template.templateEdition = id;
            template.templateID = id;
            completed<insertWFTemplateCompletedEventArgs>(h => ser.insertWFTemplateCompleted += h, () => ser.insertWFTemplateAsync("", template));

            startParameter start = new startParameter();
            start.inputParameter = new Dictionary<string, object>();
            start.inputParameter.Add("流程数据", "Silverlight申请");
            start.templateID = id;
            start.templateEdition = id;
            Guid instanceID = completed<createWorkflowCompletedEventArgs>(h => ser.createWorkflowCompleted += h, () => ser.createWorkflowAsync("", start)).Result;

            // A separate proxy has its own getTaskListCompleted handlers, so handlers attached to
            // ser cannot answer this call.
            IworkflowServiceClient list = newClient();
            wfTaskList task = completed<getTaskListCompletedEventArgs>(h => list.getTaskListCompleted += h, () => list.getTaskListAsync("", "002")).Result.Single(t => t.instanceID == instanceID);
            Assert.Equal("Silverlight申请", task.stateContent);

            submitResult result = new submitResult();
            result.instanceID = task.instanceID;
            result.token = task.token;
            result.result = "退回";
            result.value = "意见";
            completed<businessSubmitCompletedEventArgs>(h => ser.businessSubmitCompleted += h, () => ser.businessSubmitAsync("", result));

            IworkflowServiceClient again = newClient();
            // The list may hold other instances' tasks, so only this instance's absence is
            // asserted.
            Assert.DoesNotContain(completed<getTaskListCompletedEventArgs>(h => again.getTaskListCompleted += h, () => again.getTaskListAsync("", "002")).Result, t => t.instanceID == instanceID);
        }
    }
}
