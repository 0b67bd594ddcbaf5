/*
 * Maps the platform's request XML to classes for XmlSerializer, nesting request, payload, param,
 * data_request, parameter, data, row and field. Every value stays a string, counts, pages and
 * timestamps included, so nothing is parsed or checked here.
 */
namespace vs.com.welrilio.dds.util.opc_ua.model.utt
{
    using System.Xml.Serialization;

    /// <summary>
    /// A message sent through the integration platform:
    /// &lt;request&gt; with host, service and payload/param/data_request/parameter/data/row/field.
    /// </summary>
    [XmlRoot("request")]
    public class UTTRequest
    {
        /// <summary>
        /// A null attribute field is left out of the written XML.
        /// </summary>
        [XmlAttribute] public string key;
        [XmlAttribute] public string type;
        [XmlAttribute] public string id;
        /// <summary>
        /// XmlElement on an array writes one &lt;host&gt; per item with no wrapping element; a null
        /// array writes nothing.
        /// </summary>
        [XmlElement("host")] public requestHost[] host;
        [XmlElement("service")] public requestService[] service;
        /// <summary>
        /// XmlArray plus XmlArrayItem add a wrapper: for two params the XML is
        /// &lt;payload&gt;&lt;param/&gt;&lt;param/&gt;&lt;/payload&gt;.
        /// </summary>
        [XmlArray("payload")] [XmlArrayItem("param")] public requestPayloadParam[] payload;
    }

    public class requestHost
    {
        [XmlAttribute] public string prod;
        [XmlAttribute] public string ver;
        [XmlAttribute] public string ip;
        [XmlAttribute] public string id;
        [XmlAttribute] public string acct;
        [XmlAttribute] public string timestamp;
    }

    public class requestService
    {
        [XmlAttribute] public string prod;
        [XmlAttribute] public string ip;
        [XmlAttribute] public string id;
        [XmlAttribute] public string name;
        [XmlAttribute] public string srvver;
    }

    public class requestPayloadParam
    {
        [XmlAttribute] public string key;
        [XmlAttribute] public string type;
        [XmlElement("data_request")] public requestPayloadParamData_requestDatainfo[] data_request;
    }

    public class requestPayloadParamData_requestDatainfo
    {
        [XmlElement("parameter")] public requestPayloadParamData_requestDatainfoParameter[] parameter;
    }

    public class requestPayloadParamData_requestDatainfoParameter
    {
        [XmlAttribute] public string key;
        [XmlAttribute] public string type;
        [XmlElement("data")] public requestPayloadParamData_requestDatainfoParameterData[] data;
    }

    public class requestPayloadParamData_requestDatainfoParameterData
    {
        [XmlAttribute] public string name;
        /// <summary>
        /// Counts and paging arrive as text, for example cnt="3" tt_page="1", and are not converted
        /// to numbers here.
        /// </summary>
        [XmlAttribute] public string cnt;
        [XmlAttribute] public string tt_cnt;
        [XmlAttribute] public string page;
        [XmlAttribute] public string tt_page;
        /// <summary>
        /// A data element may hold row and row1 children side by side; each list deserializes
        /// independently.
        /// </summary>
        [XmlElement("row")] public requestPayloadParamData_requestDatainfoParameterDataRow[] row;
        /// <summary>The rows of a master-data message (model.mes), whose fields are of type field.</summary>
        [XmlElement("row1")] public mes.requestPayloadParamData_requestDatainfoParameterDataRow1[] row1;
    }

    public class requestPayloadParamData_requestDatainfoParameterDataRow
    {
        [XmlAttribute] public string seq;
        [XmlElement("field")] public requestPayloadParamData_requestDatainfoParameterDataRowField[] field;
    }

    public class requestPayloadParamData_requestDatainfoParameterDataRowField
    {
        [XmlAttribute] public string name;
        [XmlAttribute] public string type;
        [XmlAttribute] public string format;
        /// <summary>
        /// XmlText maps the element's character content, so &lt;field name="qty"&gt;5&lt;/field&gt;
        /// gives Value "5".
        /// </summary>
        [XmlText] public string Value;
    }
}
