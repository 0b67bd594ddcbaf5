/*
 * Turns a status code, optional failure text and an optional DataTable of products into a
 * serializable reply whose rows copy three columns as strings.
 */
namespace vs.com.welrilio.dds.util.opc_ua.model.iiot_gw
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.Serialization;

    /// <summary>
    /// The platform's products, as EntryPoint.getIPPrdRegInfo lists them.
    /// </summary>
    [DataContract(Namespace = "")]
    public class IPProductRegInfoResponse
    {
        /// <summary>
        /// dtRet must have prd_name, prd_ip and prd_id columns; a missing one makes the DataRow
        /// indexer throw ArgumentException.
        /// </summary>
        public IPProductRegInfoResponse(int Status, DataTable dtRet = null, String sFailedReason = null)
        {
            this.Status = Status;
            this.FailedReason = sFailedReason;
            var t = new List<IPProductRegInfoResponse_Row>();
            // Without a table the result is an empty list, never null, so result_table serializes
            // as an empty array.
            if (dtRet != null)
            {
                foreach (DataRow row in dtRet.Rows)
                {
                    // ToString turns a DBNull cell into an empty string, so database nulls arrive
                    // as "".
                    t.Add(new IPProductRegInfoResponse_Row()
                    {
                        PrdName = row["prd_name"].ToString(),
                        PrdIP = row["prd_ip"].ToString(),
                        PrdID = row["prd_id"].ToString(),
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
        public List<IPProductRegInfoResponse_Row> ResultTable { get; set; }
    }
    /// <summary>
    /// No namespace is set here, so in XML the rows take the serializer's default namespace.
    /// </summary>
    [DataContract]
    public class IPProductRegInfoResponse_Row
    {
        [DataMember(Name = "prd_name")]
        public String PrdName { get; set; }
        [DataMember(Name = "prd_ip")]
        public String PrdIP { get; set; }
        [DataMember(Name = "prd_id")]
        public String PrdID { get; set; }
    }
}
