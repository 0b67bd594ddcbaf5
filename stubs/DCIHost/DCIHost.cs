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
        private static Thread s_taskThread;

        /// <summary>Starts the task; its start() runs on a thread of its own until stop().</summary>
        public static IDCITask Start()
        {
            // Windows Forms under Mono, for the task's three UI threads: X input methods are not safe
            // from several threads, so they stay off; and since a service call made under Windows
            // Forms' synchronization context may wait for a reply posted back to the very thread it
            // blocks, the screens' threads keep the plain context.
            Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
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
            s_taskThread = new Thread(() => task.start()) { Name = "DCITask" };
            s_taskThread.Start();
            return task;
        }

        public static void Stop(IDCITask task)
        {
            task.stop();
            s_taskThread.Join();
            foreach (ServiceHost host in ServiceHosts) host.Close();
            ServiceHosts.Clear();
        }

        public static int Main()
        {
            IDCITask task = Start();
            WaitForSignal("SIGINT", "SIGTERM");
            Stop(task);
            return 0;
        }

        /// <summary>Under Mono a signal ends the process at once, unless Mono.Posix's UnixSignal takes it.</summary>
        private static void WaitForSignal(params string[] names)
        {
            const string posix = ", Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756";
            Type unixSignal = Type.GetType("Mono.Unix.UnixSignal" + posix, true);
            Type signum = Type.GetType("Mono.Unix.Native.Signum" + posix, true);
            Array signals = Array.CreateInstance(unixSignal, names.Length);
            for (int i = 0; i < names.Length; i++)
                signals.SetValue(Activator.CreateInstance(unixSignal, Enum.Parse(signum, names[i])), i);
            unixSignal.GetMethod("WaitAny", new[] { signals.GetType() }).Invoke(null, new object[] { signals });
        }
    }
}
