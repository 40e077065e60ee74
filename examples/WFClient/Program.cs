/*
 * Command-line client that builds a WCF channel from the client endpoint configuration named
 * BasicHttpBinding_IworkflowService, runs the one service operation picked by the first argument,
 * prints what it returns and exits with 0. With no argument or an unknown one, it prints usage and
 * exits with 1. Arguments after the command are read by position without a count check, so a
 * missing one ends the run with an exception before any service call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using WindowsFormsApplication1.wf;

namespace WFClient
{
    /// <summary>
    /// 示例: 经 WindowsFormsApplication1 的协定 wf.IworkflowService 调用服务的一个操作, 打印返回的内容。
    ///   ver
    ///   template ID XOML文件 RULES文件   (模板ID与版本都是 ID, 与客户端页面一样)
    ///   start ID 流程数据
    ///   tasks 令牌
    ///   submit 实例ID 令牌 结果 值
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            ChannelFactory<IworkflowService> factory = new ChannelFactory<IworkflowService>("BasicHttpBinding_IworkflowService");
            IworkflowService proxy = factory.CreateChannel();
            // No arguments map to an empty command, which reaches the default case.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "ver":
                    Console.WriteLine(proxy.getServiceVer(""));
                    break;
                case "template":
                    wfTemplate template = new wfTemplate();
                    template.templateID = args[1];
                    template.templateEdition = args[1];
                    template.xoml = File.ReadAllText(args[2]);
                    template.rules = File.ReadAllText(args[3]);
                    Console.WriteLine(proxy.insertWFTemplate("", template));
                    break;
                case "start":
                    startParameter parameter = new startParameter();
                    parameter.templateID = args[1];
                    parameter.templateEdition = args[1];
                    parameter.inputParameter = new Dictionary<string, object>();
                    // The process data is sent as a single string under the fixed key 流程数据.
                    parameter.inputParameter.Add("流程数据", args[2]);
                    Console.WriteLine(proxy.createWorkflow("", parameter));
                    break;
                case "tasks":
                    foreach (wfTaskList task in proxy.getTaskList("", args[1]))
                    {
                        Console.WriteLine("{0} {1} {2}", task.instanceID, task.token, task.stateContent);
                    }
                    break;
                case "submit":
                    submitResult result = new submitResult();
                    // The instance ID must parse as a GUID, such as the first column printed by
                    // tasks; otherwise the Guid constructor throws FormatException.
                    result.instanceID = new Guid(args[1]);
                    result.token = args[2];
                    result.result = args[3];
                    result.value = args[4];
                    Console.WriteLine(proxy.businessSubmit("", result));
                    break;
                default:
                    Console.WriteLine("ver | template ID XOML RULES | start ID DATA | tasks TOKEN | submit INSTANCE TOKEN RESULT VALUE");
                    return 1;
            }
            factory.Close();
            return 0;
        }
    }
}
