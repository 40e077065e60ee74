/*
 * Hosts the service's WCF endpoints and logs each host's lifecycle. The constructor opens a
 * cross-domain host, and that host's first configured base address becomes serverURL, the prefix
 * for every later endpoint. A manager must therefore exist before startAllService can place
 * anything. startServer builds a BasicHttpBinding host for a given contract, with metadata and
 * large quotas, wires the same six logging handlers and opens it. startAllService calls it only
 * for the workflow host, and stopAllService aborts whichever stored hosts are non-null and clears
 * their fields; it never touches the cross-domain host.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Jaltavia.WFService
{
    public class manager
    {
        /// <summary>
        /// Each host field is null while that service is stopped; startAllService and
        /// stopAllService test and reset these fields rather than the host's own state.
        /// </summary>
        private ServiceHost reportHost = null;
        private ServiceHost powerHost = null;
        private ServiceHost manageHost = null;
        private ServiceHost workflowHost = null;
        private ServiceHost dataformHost = null;
        //跨平台域的host
        private ServiceHost crossDomainHost = null;

        /// <summary>
        /// The largest value the reader quotas and message size accept, so messages are in effect
        /// unbounded.
        /// </summary>
        private int byteSize = int.MaxValue;
        /// <summary>
        /// Decides whether the metadata behavior added in startServer serves the service
        /// description over HTTP GET; set once by the constructor before any host is built.
        /// </summary>
        private bool httpGetEnabled = true;

        /// <summary>
        /// Absolute URI of the cross-domain host's first base address, taken in the constructor;
        /// every endpoint URI is this string with the service path and a slash appended.
        /// </summary>
        private string serverURL = "";
        /// <summary>
        /// 服務初始化
        /// </summary>
        public manager(bool httpGetEnabled)
        {
            this.httpGetEnabled = httpGetEnabled;
            // Built from the service type alone, so its base addresses come from the application
            // configuration; BaseAddresses[0] below needs at least one to be configured there.
            crossDomainHost = new ServiceHost(typeof(crossDomainService));
            // Handlers are attached before Open so the Opening and Opened transitions of this host
            // are logged too.
            crossDomainHost.Closed += Host_Closed;
            crossDomainHost.Closing += Host_Closing;
            crossDomainHost.Faulted += Host_Faulted;
            crossDomainHost.Opened += Host_Opened;
            crossDomainHost.Opening += Host_Opening;
            crossDomainHost.UnknownMessageReceived += Host_UnknownMessageReceived;
            serverURL = crossDomainHost.BaseAddresses[0].AbsoluteUri;
            crossDomainHost.Open();
        }


        /// <summary>
        /// Also attached to the cross-domain host; a host without base addresses logs an empty path.
        /// </summary>
        private void Host_UnknownMessageReceived(object sender, UnknownMessageReceivedEventArgs e)
        {
            ServiceHost host = sender as ServiceHost;
            Tools.log.writeLog(host.BaseAddresses.Count > 0 ? host.BaseAddresses[0].AbsoluteUri : "", "UnknownMessageReceived", e.Message.State.ToString());
        }

        private void Host_Opening(object sender, EventArgs e)
        {
            ServiceHost host = sender as ServiceHost;
            // Hosts built in startServer have no base address, only an absolute endpoint URI, so
            // this branch falls back to an empty path.
            if (host.BaseAddresses.Count > 0)
            {
                Tools.log.writeLog(host.BaseAddresses[0].AbsoluteUri, "Opening", "");

            }
            else
            {
                Tools.log.writeLog("", "Opening", "");
            }
        }

        /// <summary>
        /// Same pattern as Host_Opening for each remaining lifecycle event: the first base address,
        /// or an empty path, with the event name as the log message.
        /// </summary>
        private void Host_Opened(object sender, EventArgs e)
        {
            ServiceHost host = sender as ServiceHost;
            if (host.BaseAddresses.Count > 0)
            {
                Tools.log.writeLog(host.BaseAddresses[0].AbsoluteUri, "Opened", "");
            }
            else
            {
                Tools.log.writeLog("", "Opened", "");
            }
        }

        private void Host_Faulted(object sender, EventArgs e)
        {
            ServiceHost host = sender as ServiceHost;
            if (host.BaseAddresses.Count > 0)
            {
                Tools.log.writeLog(host.BaseAddresses[0].AbsoluteUri, "Faulted", "");
            }
            else
            {
                Tools.log.writeLog("", "Faulted", "");
            }
        }

        private void Host_Closing(object sender, EventArgs e)
        {
            ServiceHost host = sender as ServiceHost;
            if (host.BaseAddresses.Count > 0)
            {
                Tools.log.writeLog(host.BaseAddresses[0].AbsoluteUri, "Closing", "");
            }
            else
            {
                Tools.log.writeLog("", "Closing", "");
            }
        }

        private void Host_Closed(object sender, EventArgs e)
        {
            ServiceHost host = sender as ServiceHost;
            if (host.BaseAddresses.Count > 0)
            {
                Tools.log.writeLog(host.BaseAddresses[0].AbsoluteUri, "Closed", "");
            }
            else
            {
                Tools.log.writeLog("", "Closed", "");
            }
        }

        /// <summary>
        /// 啟動服務
        /// </summary>
        /// <returns></returns>
        public string startAllService()
        {
            // Guarded by the field so a second call while the workflow host exists builds no
            // second host on the same address.
            if (workflowHost == null)
            {
                startServer("workflowService", typeof(workflowService), typeof(IworkflowService), ref workflowHost);
            }
            return "所的服务都已启动";
        }

        /// <summary>
        /// 停止服務
        /// </summary>
        /// <returns></returns>
        public string stopAllService()
        {
            // Abort tears each host down at once without a graceful close; the field is then
            // cleared so a later startAllService builds a new one.
            if (workflowHost != null)
            {
                workflowHost.Abort();
                workflowHost = null;
            }

            if (powerHost != null)
            {
                powerHost.Abort();
                powerHost = null;
            }

            if (reportHost != null)
            {
                reportHost.Abort();
                reportHost = null;
            }

            if (dataformHost != null)
            {
                dataformHost.Abort();
                dataformHost = null;
            }

            if (manageHost != null)
            {
                manageHost.Abort();
                manageHost = null;
            }
            GC.Collect();
            System.Threading.Thread.Sleep(1);
            GC.Collect();
            return "所有服务都已停止";
        }

        /// <summary>
        /// 啟動服務並進行附加行爲
        /// </summary>
        /// <param name="path"></param>
        /// <param name="serviceType"></param>
        /// <param name="serviceInterface"></param>
        /// <param name="host"></param>
        private void startServer(string path, Type serviceType, Type serviceInterface, ref ServiceHost host)
        {
            // Example: with a serverURL ending in a slash and path "workflowService", uri is that
            // base followed by "workflowService/"; the same string serves as the metadata GET
            // address and the endpoint address.
            string uri = serverURL + path + "/";
            host = new ServiceHost(serviceType);

            //附加綁定行爲
            ServiceMetadataBehavior behave = new ServiceMetadataBehavior();
            behave.HttpGetEnabled = httpGetEnabled;
            behave.HttpGetUrl = new Uri(uri);
            host.Description.Behaviors.Add(behave);

            //設置讀取的大小
            System.Xml.XmlDictionaryReaderQuotas xmlquota = new System.Xml.XmlDictionaryReaderQuotas();
            xmlquota.MaxStringContentLength = byteSize;
            xmlquota.MaxArrayLength = byteSize;
            xmlquota.MaxBytesPerRead = byteSize;
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.ReaderQuotas = xmlquota;
            binding.MaxReceivedMessageSize = byteSize;
            // The endpoint address is absolute, so it does not depend on the host having base
            // addresses.
            host.AddServiceEndpoint(serviceInterface, binding, uri);

            host.Closed += Host_Closed;
            host.Closing += Host_Closing;
            host.Faulted += Host_Faulted;
            host.Opened += Host_Opened;
            host.Opening += Host_Opening;
            host.UnknownMessageReceived += Host_UnknownMessageReceived;

            // Opening comes after all behaviors, endpoints and handlers are in place, since a WCF
            // host's description cannot be changed once it is open.
            host.Open();
        }
    }
}
