/*
 * Extends the platform request with datakey elements and supplies the row1 and field types that
 * master-data rows use.
 */
namespace vs.com.welrilio.dds.util.opc_ua.model.mes
{
    using System.Xml.Serialization;
    using vs.com.welrilio.dds.util.opc_ua.model.utt;

    /// <summary>
    /// The ERP's Create-MO message (wo.create): a &lt;request&gt; with its datakey.
    /// </summary>
    [XmlRoot("request")]
    public class WOCreateRequest : UTTRequest
    {
        /// <summary>
        /// XmlSerializer writes base-class members first, so the datakey elements follow the
        /// payload.
        /// </summary>
        [XmlElement("datakey")] public requestDatakey[] datakey;
    }

    public class requestDatakey
    {
        [XmlAttribute] public string type;
        [XmlElement("key")] public requestDatakeyKey[] key;
    }

    public class requestDatakeyKey
    {
        [XmlAttribute] public string name;
        [XmlText] public string Value;
    }

    public class requestPayloadParamData_requestDatainfoParameterDataRow1
    {
        [XmlAttribute] public string seq;
        /// <summary>
        /// Unlike the field type under row, this field has no format attribute.
        /// </summary>
        [XmlElement("field")] public field[] field;
    }

    public class field
    {
        [XmlAttribute] public string name;
        [XmlAttribute] public string type;
        [XmlText] public string Value;
    }
}
