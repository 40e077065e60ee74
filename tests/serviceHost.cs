/*
 * Shared helpers for the service tests. host runs each action against one lazily created
 * manager(true) on a fresh thread and returns the action's string. start uses it to start all
 * services. The class also reads the approval workflow and rules files from the output directory,
 * makes template IDs, queries task rows through the data context, and builds WCF client bindings
 * from client configuration files.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Threading;
using Jaltavia.Tools;
using Jaltavia.WFService;

namespace Enterprise.Tests
{
    /// <summary>整个测试运行共用一个 manager(true), 就像宿主只有一个; 以及测试用的模板与任务行。</summary>
    static class serviceHost
    {
        public const string address = "http://localhost:8731/workflowService/";
        /// <summary>
        /// Set only inside host's worker thread on the first call, then reused by every later call
        /// in the run.
        /// </summary>
        private static manager manager;

        /// <summary>
        /// Mono 在打开 ServiceHost 的线程上留下一个环境事务 (Transaction.Current), 之后该线程上打开的
        /// Npgsql 连接都会加入它; 所以像宿主的窗口一样, 在另一个线程上操作 manager。
        /// </summary>
        public static string host(Func<manager, string> action)
        {
            string result = null;
            Thread thread = new Thread(() =>
            {
                if (manager == null) manager = new manager(true);
                // The closure writes result on the worker thread, and Join makes that value
                // visible to the caller before it is returned.
                result = action(manager);
            });
            thread.Start();
            thread.Join();
            return result;
        }

        public static void start()
        {
            host(m => m.startAllService());
        }

        /// <summary>
        /// The file is read again from the test output directory on every access.
        /// </summary>
        public static string xoml { get { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "审批.xoml")); } }
        public static string rules { get { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "审批.rules")); } }

        public static string newTemplateID()
        {
            // The "N" format gives 32 hex digits without hyphens.
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>某实例在某令牌下的任务内容 (stateContent)。</summary>
        public static List<string> tasks(Guid instanceID, string token)
        {
            using (teldaNixDataContext db = new teldaNixDataContext(config.getConnection("teldaNixConnectionString")))
            {
                // Only the stateContent of rows matching both the instance and the token is
                // returned. The context is disposed once the list is built.
                return db.wfTaskList.Where(t => t.instanceID == instanceID && t.token == token).Select(t => t.stateContent).ToList();
            }
        }

        /// <summary>按客户端配置文件 (App.config 或 ServiceReferences.ClientConfig) 的第一个终结点建立绑定与地址。</summary>
        public static T client<T>(string configFile, Func<Binding, EndpointAddress, T> create)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            // The configuration file is looked up four directory levels above the test base
            // directory.
            map.ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", configFile);
            ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None));
            // Only the first client endpoint is used.
            ChannelEndpointElement endpoint = serviceModel.Client.Endpoints[0];
            // A BasicHttpBinding is always created, whatever binding the endpoint names. Its
            // bindingConfiguration must name a basicHttpBinding entry whose settings are applied
            // to it.
            BasicHttpBinding binding = new BasicHttpBinding();
            serviceModel.Bindings.BasicHttpBinding.Bindings[endpoint.BindingConfiguration].ApplyConfiguration(binding);
            return create(binding, new EndpointAddress(endpoint.Address));
        }
    }
}
