/*
 * Replays the WPF client's three pages in order through its synchronous proxy, built from the
 * binding and address in its App.config. It puts in a template, starts an instance with it, then
 * approves the task and checks it moved from 002 to 003.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WpfApplication1.wf;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>WpfApplication1 的代理, 按其 App.config 的绑定与地址, 依次做三个页面的调用。</summary>
    public class WpfApplicationTests
    {
        [Fact]
        public void the_three_pages_put_in_a_template_start_it_and_submit_its_task()
        {
            serviceHost.start();
            // One proxy is reused for every call, and each call blocks until its reply arrives.
            IworkflowServiceClient proxy = serviceHost.client("WpfApplication1/App.config", (binding, address) => new IworkflowServiceClient(binding, address));
            string id = serviceHost.newTemplateID();

            // 模板管理
            wfTemplate template = new wfTemplate();
            template.rules = serviceHost.rules;
            template.xoml = serviceHost.xoml;
            template.templateEdition = id;
            template.templateID = id;
            proxy.insertWFTemplate("", template);

            // 启动流程
            startParameter parameter = new startParameter();
            parameter.inputParameter = new Dictionary<string, object>();
            parameter.inputParameter.Add("流程数据", "WPF申请");
            parameter.templateID = id;
            parameter.templateEdition = id;
            // The returned id is the only link to the new instance; the task below is found by it.
            Guid instanceID = proxy.createWorkflow("", parameter);

            // 办理流程: 选中的任务提交, 再取任务列表
            wfTaskList task = proxy.getTaskList("", "002").Single(t => t.instanceID == instanceID);
            submitResult sr = new submitResult();
            sr.instanceID = task.instanceID;
            sr.token = task.token;
            // "同意" with an empty value approves the task, which then appears under 003 with its
            // original content.
            sr.result = "同意";
            sr.value = "";
            proxy.businessSubmit("", sr);
            Assert.DoesNotContain(proxy.getTaskList("", "002"), t => t.instanceID == instanceID);
            Assert.Equal("WPF申请", proxy.getTaskList("", "003").Single(t => t.instanceID == instanceID).stateContent);
        }
    }
}
