/*
 * Maps a service's response XML and two acknowledgement forms for XmlSerializer; each status
 * carries code, sql_code and description as string attributes.
 */
namespace vs.com.welrilio.dds.util.opc_ua.model.utt
{
    using System.Xml.Serialization;

    /// <summary>
    /// A service's answer: &lt;response&gt; with payload/param/data_response/status.
    /// </summary>
    [XmlRoot("response")]
    public class UTTResponse
    {
        [XmlAttribute] public string srvver;
        [XmlAttribute] public string srvcode;
        /// <summary>
        /// Reads &lt;payload&gt;&lt;param&gt;…&lt;/param&gt;&lt;/payload&gt;; a response without
        /// payload leaves this null.
        /// </summary>
        [XmlArray("payload")] [XmlArrayItem("param")] public responsePayloadParam[] payload;
    }

    public class responsePayloadParam
    {
        [XmlAttribute] public string key;
        [XmlAttribute] public string type;
        /// <summary>
        /// One &lt;data_response&gt; per item with no wrapper; each can hold several &lt;status&gt;
        /// elements.
        /// </summary>
        [XmlElement("data_response")] public responsePayloadParamData_responseExecution[] data_response;
    }

    public class responsePayloadParamData_responseExecution
    {
        [XmlElement("status")] public responsePayloadParamData_responseExecutionStatus[] status;
    }

    public class responsePayloadParamData_responseExecutionStatus
    {
        [XmlAttribute] public string code;
        [XmlAttribute] public string sql_code;
        [XmlAttribute] public string description;
    }

    /// <summary>The platform's acknowledgement of a sync request: &lt;ack&gt;&lt;code&gt;019&lt;/code&gt;&lt;/ack&gt;.</summary>
    [XmlRoot("ack")]
    public class IPSyncRequestACK
    {
        /// <summary>
        /// With no attribute, the public field maps to a child element &lt;code&gt;; both ack
        /// classes share root and shape, so either reads the same XML.
        /// </summary>
        public string code;
    }

    /// <summary>The platform's acknowledgement of a publish request: &lt;ack&gt;&lt;code&gt;0B2&lt;/code&gt;&lt;/ack&gt;.</summary>
    [XmlRoot("ack")]
    public class UTTRequestACK
    {
        public string code;
    }
}
