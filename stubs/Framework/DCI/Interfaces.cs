// Stand-in for the DCI framework's interfaces (the framework is not served anywhere): only the
// members that the task calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace vs.com.dalbero.easbg.easbu.dci.ped.itf
{
    public interface IDCIConfiguration
    {
        /// <summary>The task's global parameters, a Dictionary&lt;String, Object&gt;.</summary>
        IDictionary GlobalParamMap { get; }
        /// <summary>Database connections by name.</summary>
        Dictionary<String, String> DBConnInfoMap { get; }
    }

    public interface IDCILog
    {
        void write(Int32 LogLevel, String sMsg, Object oValue);
    }

    public interface IDCIApplication
    {
        IDCIConfiguration ConfigInfo { get; }
    }

    public interface IDCITask : IDCIApplication
    {
        IDCITask ParentApplication { get; }
        bool init();
        bool start();
        void stop();
    }

    /// <summary>
    /// Database access. Parameters and the transaction belong to the calling thread; the trailing
    /// arguments of executeUpdate and executeQuery are not used by this stand-in.
    /// </summary>
    public interface IDCIDBAccess
    {
        void beginTX();
        void commit();
        void rollback();
        void endTX(bool bClearParameters);
        void clearParameters();
        void addParameter(String sName, DbType Type, Object oValue);
        int executeUpdate(String sSQL, params Object[] aoArgs);
        DataSet executeQuery(String sSQL, params Object[] aoArgs);
    }
}

namespace vs.com.dalbero.easbg.easbu.dci.ped.model
{
    public enum DCILogLevel
    {
        DEBUG,
        INFO,
        WARN,
        ERROR,
    }
}

namespace vs.com.dalbero.easbg.easbu.dci.wse.SessionManage
{
    /// <summary>The SOAP header a DCI web service may carry; this program reads nothing from it.</summary>
    public class DCISoapHeader
    {
    }
}
