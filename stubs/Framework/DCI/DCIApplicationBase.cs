// Stand-in for the DCI framework's task base class, configuration, log and process life
// (the framework is not served anywhere).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using vs.com.dalbero.easbg.easbu.dci.ped.itf;

namespace vs.com.dalbero.easbg.easbu.dci.ped.impl
{
    public enum CONSTS_LOG_LEVEL
    {
        DEBUG,
        INFO,
        WARN,
        ERROR,
    }

    public abstract class DCIApplicationBase : IDCITask
    {
        protected DCIApplicationBase()
        {
        }

        protected DCIApplicationBase(IDCIConfiguration idcic, IDCILog idcil)
        {
            ConfigInfo = idcic;
            Log = idcil;
        }

        public IDCIConfiguration ConfigInfo { get; private set; }
        public IDCILog Log { get; private set; }
        public IDCITask ParentApplication { get; set; }
        public bool IsStopped { get; protected set; }
        public bool IsTaskDisposing { get; protected set; }

        public void log(CONSTS_LOG_LEVEL level, String sMsg)
        {
            Log.write((Int32)level, sMsg, null);
        }

        public virtual bool init()
        {
            return true;
        }

        public virtual bool start()
        {
            return true;
        }

        public virtual void stop()
        {
            IsStopped = true;
        }
    }

    /// <summary>The configuration: appSettings as GlobalParamMap, connectionStrings as DBConnInfoMap.</summary>
    public class DCIConfiguration : IDCIConfiguration
    {
        private readonly Dictionary<String, Object> m_globalParams = new Dictionary<String, Object>();

        public DCIConfiguration()
        {
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
                m_globalParams[key] = ConfigurationManager.AppSettings[key];
            DBConnInfoMap = new Dictionary<String, String>();
            foreach (ConnectionStringSettings cs in ConfigurationManager.ConnectionStrings)
                DBConnInfoMap[cs.Name] = cs.ConnectionString;
        }

        public IDictionary GlobalParamMap { get { return m_globalParams; } }
        public Dictionary<String, String> DBConnInfoMap { get; private set; }
    }

    /// <summary>Writes the log to the console.</summary>
    public class DCILog : IDCILog
    {
        public void write(Int32 LogLevel, String sMsg, Object oValue)
        {
            Console.Out.WriteLine("[{0:HH:mm:ss.fff}] {1}: {2}{3}", DateTime.Now, (CONSTS_LOG_LEVEL)LogLevel, sMsg, oValue == null ? "" : " " + oValue);
        }
    }

    /// <summary>Records the task's heart beat.</summary>
    public static class DCIProcessLife
    {
        public static DateTime LastHeartBeat { get; private set; }
        public static int HeartBeats { get; private set; }

        public static void onHeartBeating()
        {
            LastHeartBeat = DateTime.Now;
            HeartBeats++;
        }
    }
}
