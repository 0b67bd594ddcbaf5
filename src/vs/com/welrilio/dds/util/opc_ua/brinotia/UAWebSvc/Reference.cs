namespace vs.com.welrilio.dds.util.opc_ua.brinotia.UAWebSvc {
    using System.Data.SqlTypes;
     
    /// <summary>
    /// API地址记录
    /// </summary>
    public class RemoteAPI
    {
        /// <summary>
        /// WO Create
        /// </summary>
        public string WOCreate { get { return "wo.create"; } }

        /// <summary>
        /// //明细参数检查
        /// </summary>
        public string ParameterCheck { get { return "parameter.check2.process"; } }


        /// <summary>
        /// 发送远程命令
        /// </summary>
        public string RemoteCommand { get { return "remote.command2.process"; } }

        /// <summary>
        /// 机台数据 采集
        /// </summary>
        public string MachineDataUpdate { get { return "production.edc2.process"; } }

        /// <summary>
        /// 机台状态改变
        /// </summary>
        public string MachineStatusChange { get { return "change.machine.status2.process"; } }

        /// <summary>
        /// 根据WO下载机台数据
        /// </summary>
        public string MachineDataDownload { get { return "production.edc.download2.process"; } }

    }

    /// <summary>
    /// 返回结果的实体
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Result<T>
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 返回的数据，根据具体的接口去指定具体类型
        /// </summary>
        public T ResultData { get; set; }

        /// <summary>
        /// 返回的消息
        /// </summary>
        public string Message { get; set; }
    }
}
