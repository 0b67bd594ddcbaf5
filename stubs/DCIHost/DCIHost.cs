// Stand-in for the DCI host, the program that loads and runs DCI tasks (not served anywhere). It does
// the host's part and no more: loads the Spring context, takes the task WELRILIO_SIMU_ServerApp,
// opens a WCF ServiceHost for each service of the config's system.serviceModel/services, calls
// init() and start(), and on Ctrl+C or SIGTERM calls stop().
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using Spring.Context.Support;
using vs.com.dalbero.easbg.easbu.dci.ped.itf;

namespace DCIHost
{
    public static class Host
    {
        public static readonly List<ServiceHost> ServiceHosts = new List<ServiceHost>();

        /// <summary>Starts the task; its start() runs on a thread of its own until stop().</summary>
        public static IDCITask Start()
        {
            IDCITask task = (IDCITask)ContextRegistry.GetContext()["WELRILIO_SIMU_ServerApp"];
            ServicesSection services = (ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services");
            foreach (ServiceElement service in services.Services)
            {
                Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(service.Name)).First(t => t != null);
                ServiceHost host = new ServiceHost(type);
                host.Open();
                ServiceHosts.Add(host);
            }
            task.init();
            new Thread(() => task.start()) { Name = "DCITask", IsBackground = true }.Start();
            return task;
        }

        public static void Stop(IDCITask task)
        {
            task.stop();
            foreach (ServiceHost host in ServiceHosts) host.Close();
            ServiceHosts.Clear();
        }

        public static int Main()
        {
            ManualResetEvent stopping = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stopping.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stopping.Set();
            IDCITask task = Start();
            stopping.WaitOne();
            Stop(task);
            return 0;
        }
    }
}
