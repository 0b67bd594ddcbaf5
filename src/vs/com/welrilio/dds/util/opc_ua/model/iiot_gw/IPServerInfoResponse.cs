/*
 * Builds a data contract from a status code, an optional failure reason and a list of server rows.
 * The rows come from a DataTable whose columns must match the names read in the constructor.
 */
namespace vs.com.welrilio.dds.util.opc_ua.model.iiot_gw
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class IPServerInfoResponse
    {
        public IPServerInfoResponse(int Status, DataTable dtRet = null, String sFailedReason = null)
        {
            this.Status = Status;
            this.FailedReason = sFailedReason;
            // The list is created even when dtRet is null, so after construction ResultTable is
            // empty rather than null.
            var t = new List<IPServerInfoResponse_Row>();
            if (dtRet != null)
            {
                foreach (DataRow row in dtRet.Rows)
                {
                    // RecID and IsEnabled are unboxed as Int32, so a DBNull or another numeric
                    // column type throws InvalidCastException. The string columns use ToString, so
                    // DBNull becomes an empty string. A missing column throws.
                    t.Add(new IPServerInfoResponse_Row()
                    {
                        RecID = (Int32)row["RecID"],
                        IPServerName = row["IPServerName"].ToString(),
                        IPServerURL = row["IPServerURL"].ToString(),
                        IPServerAccount = row["IPServerAccount"].ToString(),
                        IPServerPassword = row["IPServerPassword"].ToString(),
                        IsEnabled = (Int32)row["IsEnabled"],

                    });
                }
            }
            this.ResultTable = t;
        }
        /// <summary>
        /// Serialized member names are snake_case (failed_reason, status, result_table) in an empty
        /// namespace.
        /// </summary>
        [DataMember(Name = "failed_reason")]
        public String FailedReason { get; set; }
        [DataMember(Name = "status")]
        public int Status { get; set; }
        [DataMember(Name = "result_table")]
        public List<IPServerInfoResponse_Row> ResultTable { get; set; }
    }
    /// <summary>
    /// Row members keep their property names when serialized, because DataMember sets no Name.
    /// </summary>
    [DataContract]
    public class IPServerInfoResponse_Row
    {
        [DataMember]
        public Int32 RecID { get; set; }
        [DataMember]
        public String IPServerName { get; set; }
        [DataMember]
        public String IPServerURL { get; set; }
        [DataMember]
        public String IPServerAccount { get; set; }
        [DataMember]
        public String IPServerPassword { get; set; }
        [DataMember]
        public Int32 IsEnabled { get; set; }
    }
}
