/*
 * Static helpers for process-wide settings and logging. IDCIConfiguration and IDCILog must be
 * assigned before the members that read them are used.
 */
namespace vs.com.welrilio.dds.util.opc_ua.config
{
using System;
using System.Collections.Generic;
using System.Data.OleDb;


using vs.com.dalbero.easbg.easbu.dci.ped.itf;
using vs.com.dalbero.easbg.easbu.dci.ped.model;


using Spring.Context;
using Spring.Context.Support;

using System.Net.NetworkInformation;

class DDSHelper
{
    #region 系统数据数据库连接
    private static IDCIDBAccess s_idcidba = null;
    /// <summary>
    /// 获取系统数据库连接
    /// </summary>
    public static IDCIDBAccess DefaultDB
    {

        get
        {
            // Each read looks up the Spring context and the "Default" connection entry, then asks
            // the context for the accessor with that entry as its constructor argument.
            IApplicationContext config = ContextRegistry.GetContext();
            IDCIApplication localModule = config["LocalModule"] as IDCIApplication;
            string s_pedspringcfg_file =  localModule.ConfigInfo.DBConnInfoMap["Default"];
            return config.GetObject("IDCIDBAccess", new object[] { s_pedspringcfg_file }) as IDCIDBAccess;

        }
    }

    public static IDCIConfiguration IDCIConfiguration;

    public static string EQ_OPCServer_Address
    {
        get { 
            return ((Dictionary<String, Object>)IDCIConfiguration.GlobalParamMap)["equipment.address"].ToString(); 
        }
    }
    public static bool IsDebug
    {
        get {
            // Only the exact string "1" counts as debug. A missing key throws
            // KeyNotFoundException.
            return ((Dictionary<String, Object>)IDCIConfiguration.GlobalParamMap)["IsDebug"].ToString() == "1"; 
        }
    }
    #endregion

    #region 记录日志
    public static IDCILog IDCILog;
    public static void Log(DCILogLevel LogLevel, String sMsg, Object oValue = null)
    {
        IDCILog.write((Int32)LogLevel, sMsg,oValue);
    }

    public static void terminateDDSSystem(IDCITask idcitRoot)
    {
        // Walks up ParentApplication links to the topmost task, then stops that task.
        for (; idcitRoot.ParentApplication != null; idcitRoot = idcitRoot.ParentApplication) ;
        if (idcitRoot != null) idcitRoot.stop();
    }
    #endregion

}


}
