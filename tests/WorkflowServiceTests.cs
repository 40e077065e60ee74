/*
 * Calls the hosted service over BasicHttpBinding through a ChannelFactory channel, using the
 * Windows Forms data contracts. It checks templates, how tasks move between tokens, faults, the
 * policy file, and stopping and restarting the host. Small helpers wrap each operation. Task
 * lookups filter by instance id because the task store is shared with other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using WindowsFormsApplication1.wf;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>经 WCF, 以 WindowsFormsApplication1 的协定调用服务, 如客户端所做。</summary>
    public class WorkflowServiceTests
    {
        /// <summary>
        /// start runs first so the host is listening. CreateChannel does not contact the service,
        /// so a stopped host only shows up at the first call.
        /// </summary>
        private static IworkflowService proxy()
        {
            serviceHost.start();
            return new ChannelFactory<IworkflowService>(new BasicHttpBinding(), serviceHost.address).CreateChannel();
        }

        private static string insertTemplate(IworkflowService service)
        {
            wfTemplate template = new wfTemplate();
            // ID and edition get the same fresh value, so start can pass it for both.
            template.templateID = template.templateEdition = serviceHost.newTemplateID();
            template.xoml = serviceHost.xoml;
            template.rules = serviceHost.rules;
            service.insertWFTemplate("", template);
            return template.templateID;
        }

        private static Guid start(IworkflowService service, string templateID, string data)
        {
            startParameter parameter = new startParameter();
            parameter.templateID = parameter.templateEdition = templateID;
            parameter.inputParameter = new Dictionary<string, object> { { "流程数据", data } };
            return service.createWorkflow("", parameter);
        }

        private static void submit(IworkflowService service, Guid instanceID, string token, string result, string value)
        {
            submitResult submitResult = new submitResult();
            submitResult.instanceID = instanceID;
            submitResult.token = token;
            submitResult.result = result;
            submitResult.value = value;
            service.businessSubmit("", submitResult);
        }

        /// <summary>
        /// Keeps only this instance's tasks for the token, so tasks from other tests don't affect
        /// the counts.
        /// </summary>
        private static List<wfTaskList> tasks(IworkflowService service, string token, Guid instanceID)
        {
            return service.getTaskList("", token).Where(t => t.instanceID == instanceID).ToList();
        }

        [Fact]
        public void getServiceVer_answers()
        {
            // The version string is compared exactly, so any change to it on the service fails
            // this test.
            Assert.Equal("workflowService-0.0.0.0", proxy().getServiceVer(""));
        }

        [Fact]
        public void a_template_put_in_is_read_back_and_a_missing_one_faults()
        {
            IworkflowService service = proxy();
            string id = insertTemplate(service);
            wfTemplate read = service.getWFTemplate("", id, id);
            Assert.Equal(serviceHost.xoml, read.xoml);
            Assert.Equal(serviceHost.rules, read.rules);
            Assert.NotEqual(Guid.Empty, read.rowID);
            // An unknown template reaches the client as a FaultException, not as a null result.
            Assert.Throws<FaultException>(() => service.getWFTemplate("", "missing", "missing"));
        }

        [Fact]
        public void approval_agreed_moves_the_task_from_002_to_003()
        {
            IworkflowService service = proxy();
            Guid instanceID = start(service, insertTemplate(service), "申请");
            wfTaskList task = Assert.Single(tasks(service, "002", instanceID));
            Assert.Equal("申请", task.stateContent);
            // A new task starts at state 0, with the start data as its content.
            Assert.Equal(0, task.state);

            submit(service, instanceID, "002", "同意", "好");
            Assert.Empty(tasks(service, "002", instanceID));
            Assert.Equal("申请", Assert.Single(tasks(service, "003", instanceID)).stateContent);
        }

        [Fact]
        public void approval_refused_goes_to_the_applicant_and_back_with_new_data()
        {
            IworkflowService service = proxy();
            Guid instanceID = start(service, insertTemplate(service), "申请");
            submit(service, instanceID, "002", "退回", "请补充预算");
            Assert.Equal("请补充预算", Assert.Single(tasks(service, "001", instanceID)).stateContent);

            // 已办理的任务再提交: 流程不动, 申请人的任务仍在
            Assert.Throws<FaultException>(() => submit(service, instanceID, "002", "退回", "再次"));
            Assert.Equal("请补充预算", Assert.Single(tasks(service, "001", instanceID)).stateContent);
            Assert.Empty(tasks(service, "002", instanceID));

            // The resubmit under 001 clears that task and opens a 002 task whose content is the
            // new value.
            submit(service, instanceID, "001", "", "申请(已补充)");
            Assert.Empty(tasks(service, "001", instanceID));
            Assert.Equal("申请(已补充)", Assert.Single(tasks(service, "002", instanceID)).stateContent);
        }

        [Fact]
        public void the_policy_file_is_served()
        {
            serviceHost.start();
            // Fetched over plain HTTP from the host. The policy must grant cross-domain access to
            // every domain, which the Silverlight client needs in order to call from another
            // origin.
            string policy = new WebClient().DownloadString("http://localhost:8731/ClientAccessPolicy.xml");
            Assert.Contains("<cross-domain-access>", policy);
            Assert.Contains("<domain uri=\"*\"", policy);
        }

        [Fact]
        public void stopAllService_stops_the_service_and_startAllService_opens_it_again()
        {
            IworkflowService service = proxy();
            // After stopAllService, the channel made earlier fails with a communication error.
            // proxy() then calls serviceHost.start, which must reopen the service for the version
            // call to succeed.
            Assert.Equal("所有服务都已停止", serviceHost.host(m => m.stopAllService()));
            Assert.ThrowsAny<CommunicationException>(() => service.getServiceVer(""));
            Assert.Equal("workflowService-0.0.0.0", proxy().getServiceVer(""));
        }
    }
}
