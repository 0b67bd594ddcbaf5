/*
 * Turns a status code, optional failure text and an optional DataTable of services into a
 * serializable reply, each row copying five columns as strings.
 */
namespace vs.com.welrilio.dds.util.opc_ua.model.iiot_gw
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.Serialization;

    /// <summary>
    /// The services of the platform's products, as EntryPoint.getIPSrvRegInfo lists them.
    /// </summary>
    [DataContract(Namespace = "")]
    public class IPServiceRegInfoResponse
    {
        /// <summary>
        /// dtRet must have srv_name, srv_ip, srv_id, command_version and command columns; any
        /// missing one makes the DataRow indexer throw ArgumentException, so the constructor builds
        /// nothing.
        /// </summary>
        public IPServiceRegInfoResponse(int Status, DataTable dtRet = null, String sFailedReason = null)
        {
            this.Status = Status;
            this.FailedReason = sFailedReason;
            var t = new List<IPServiceRegInfoResponse_Row>();
            // A null table leaves ResultTable an empty list rather than null.
            if (dtRet != null)
            {
                foreach (DataRow row in dtRet.Rows)
                {
                    // Each cell goes through ToString, so DBNull becomes an empty string and a
                    // numeric command_version becomes its text, for example 2 becomes "2".
                    t.Add(new IPServiceRegInfoResponse_Row()
                    {
                        SrvName = row["srv_name"].ToString(),
                        SrvIP = row["srv_ip"].ToString(),
                        SrvID = row["srv_id"].ToString(),
                        CommandVersion = row["command_version"].ToString(),
                        Command = row["command"].ToString(),
                    });
                }
            }
            this.ResultTable = t;
        }
        [DataMember(Name = "failed_reason")]
        public String FailedReason { get; set; }
        [DataMember(Name = "status")]
        public int Status { get; set; }
        [DataMember(Name = "result_table")]
        public List<IPServiceRegInfoResponse_Row> ResultTable { get; set; }
    }
    [DataContract]
    public class IPServiceRegInfoResponse_Row
    {
        [DataMember(Name = "srv_name")]
        public String SrvName { get; set; }
        [DataMember(Name = "srv_ip")]
        public String SrvIP { get; set; }
        [DataMember(Name = "srv_id")]
        public String SrvID { get; set; }
        [DataMember(Name = "command_version")]
        public String CommandVersion { get; set; }
        [DataMember(Name = "command")]
        public String Command { get; set; }
    }
}
