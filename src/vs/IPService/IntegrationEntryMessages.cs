/*
 * Gives the SOAP message contracts of fourteen service operations, with four classes per
 * operation: a request holding a Body part, its data-contract body, an unwrapped response holding
 * a part named after the operation plus Response, and that part's data-contract body. Every
 * argument and every return value is a single string, so any structure inside them travels as
 * text. Four requests (getParamList, getProdList, getStandardServiceList and
 * getStandardDataNameList) carry bodies with no members. All parts and members share one namespace
 * URI, which must match the service's for replies to bind.
 */
namespace vs.IPService
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    // The message parts that IntegrationEntryClient sets and reads: the argument in0 of each operation
    // in a Body of its request, and its <operation>Return in the Body of its response.

    public partial class getParamListRequest {
        /// <summary>
        /// With no Name given, the part's element takes the member's name, Body, in this namespace;
        /// Order 2 places it among any other body members of the message.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        public getParamListRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getParamListRequestBody {
    }

    [MessageContract(IsWrapped=false)]
    public partial class getParamListResponse {
        /// <summary>
        /// IsWrapped=false adds no wrapper element, so this part sits directly in the SOAP Body as
        /// &lt;getParamListResponse&gt; and plays the role of the response wrapper.
        /// </summary>
        [MessageBodyMember(Name="getParamListResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public getParamListResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getParamListResponseBody {
        /// <summary>
        /// EmitDefaultValue=false leaves the element out when the string is null; a reply lacking
        /// &lt;getParamListReturn&gt; leaves the field null rather than failing.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string getParamListReturn;
    }

    public partial class invokeEtlRequest {
        /// <summary>
        /// invokeEtl's request part, Order 3; like every request part here, its element is named
        /// Body.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=3)]
        public invokeEtlRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class invokeEtlRequestBody {
        /// <summary>
        /// The one argument, sent as &lt;in0&gt; inside Body; a null string is left out of the
        /// message, while an empty string is still sent as an empty element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class invokeEtlResponse {
        /// <summary>
        /// Example for invokeEtl: the SOAP Body reads
        /// &lt;invokeEtlResponse&gt;&lt;invokeEtlReturn&gt;text&lt;/invokeEtlReturn&gt;&lt;/invokeEtlResponse&gt;,
        /// both in this namespace, and text lands in Body.invokeEtlReturn.
        /// </summary>
        [MessageBodyMember(Name="invokeEtlResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public invokeEtlResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class invokeEtlResponseBody {
        /// <summary>
        /// Null when the reply has no invokeEtlReturn element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string invokeEtlReturn;
    }

    public partial class getEtlJobListRequest {
        /// <summary>
        /// getEtlJobList's request part, Order 1.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        public getEtlJobListRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getEtlJobListRequestBody {
        /// <summary>
        /// The argument of getEtlJobList, passed through as text without checking.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class getEtlJobListResponse {
        /// <summary>
        /// Unwrapped like the other responses: the named part is the direct child of the SOAP Body.
        /// </summary>
        [MessageBodyMember(Name="getEtlJobListResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public getEtlJobListResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getEtlJobListResponseBody {
        /// <summary>
        /// getEtlJobList's result string; null if the element is absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string getEtlJobListReturn;
    }

    public partial class regProdAPRequest {
        /// <summary>
        /// regProdAP's request part, Order 3.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=3)]
        public regProdAPRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class regProdAPRequestBody {
        /// <summary>
        /// regProdAP's argument; null means the &lt;in0&gt; element is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class regProdAPResponse {
        /// <summary>
        /// Name sets the element the reply is matched by, regProdAPResponse, apart from the member
        /// name Body.
        /// </summary>
        [MessageBodyMember(Name="regProdAPResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public regProdAPResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class regProdAPResponseBody {
        /// <summary>
        /// regProdAP's result; any structure inside the string is not parsed here.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string regProdAPReturn;
    }

    public partial class invokeSrvRequest {
        /// <summary>
        /// invokeSrv's request part, Order 4.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=4)]
        public invokeSrvRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class invokeSrvRequestBody {
        /// <summary>
        /// invokeSrv's argument, the only data member of this body.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class invokeSrvResponse {
        /// <summary>
        /// invokeSrv's reply part, read straight from the SOAP Body.
        /// </summary>
        [MessageBodyMember(Name="invokeSrvResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public invokeSrvResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class invokeSrvResponseBody {
        /// <summary>
        /// invokeSrv's result; null when the element is missing.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string invokeSrvReturn;
    }

    public partial class regEAIRequest {
        /// <summary>
        /// regEAI's request part, Order 7, the highest Order in this file.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=7)]
        public regEAIRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class regEAIRequestBody {
        /// <summary>
        /// regEAI's argument, omitted from the XML when null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class regEAIResponse {
        /// <summary>
        /// regEAI's reply part, matched by the name regEAIResponse.
        /// </summary>
        [MessageBodyMember(Name="regEAIResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public regEAIResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class regEAIResponseBody {
        /// <summary>
        /// regEAI's result string; null if absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string regEAIReturn;
    }

    public partial class regSrvRequest {
        /// <summary>
        /// regSrv's request part, Order 5.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=5)]
        public regSrvRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class regSrvRequestBody {
        /// <summary>
        /// regSrv's argument, omitted from the XML when null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class regSrvResponse {
        /// <summary>
        /// regSrv's reply part, matched by the name regSrvResponse.
        /// </summary>
        [MessageBodyMember(Name="regSrvResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public regSrvResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class regSrvResponseBody {
        /// <summary>
        /// regSrv's result string; null if absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string regSrvReturn;
    }

    public partial class getProdListRequest {
        /// <summary>
        /// getProdList's request part, Order 1; its body has no members, so an empty Body element
        /// is sent.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        public getProdListRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getProdListRequestBody {
    }

    [MessageContract(IsWrapped=false)]
    public partial class getProdListResponse {
        /// <summary>
        /// getProdList's reply part, matched by the name getProdListResponse.
        /// </summary>
        [MessageBodyMember(Name="getProdListResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public getProdListResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getProdListResponseBody {
        /// <summary>
        /// getProdList's result string; null if absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string getProdListReturn;
    }

    public partial class getProdRequest {
        /// <summary>
        /// getProd's request part, Order 2.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        public getProdRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getProdRequestBody {
        /// <summary>
        /// getProd's argument, omitted from the XML when null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class getProdResponse {
        /// <summary>
        /// getProd's reply part, matched by the name getProdResponse.
        /// </summary>
        [MessageBodyMember(Name="getProdResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public getProdResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getProdResponseBody {
        /// <summary>
        /// getProd's result string; null if absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string getProdReturn;
    }

    public partial class getSrvRequest {
        /// <summary>
        /// getSrv's request part, Order 2.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        public getSrvRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getSrvRequestBody {
        /// <summary>
        /// getSrv's argument, omitted from the XML when null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class getSrvResponse {
        /// <summary>
        /// getSrv's reply part, matched by the name getSrvResponse.
        /// </summary>
        [MessageBodyMember(Name="getSrvResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public getSrvResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getSrvResponseBody {
        /// <summary>
        /// getSrv's result string; null if absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string getSrvReturn;
    }

    public partial class invokeMdmRequest {
        /// <summary>
        /// invokeMdm's request part, Order 4.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=4)]
        public invokeMdmRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class invokeMdmRequestBody {
        /// <summary>
        /// invokeMdm's argument, omitted from the XML when null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class invokeMdmResponse {
        /// <summary>
        /// invokeMdm's reply part, matched by the name invokeMdmResponse.
        /// </summary>
        [MessageBodyMember(Name="invokeMdmResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public invokeMdmResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class invokeMdmResponseBody {
        /// <summary>
        /// invokeMdm's result string; null if absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string invokeMdmReturn;
    }

    public partial class fpInvokeRequest {
        /// <summary>
        /// fpInvoke's request part, Order 3.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=3)]
        public fpInvokeRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class fpInvokeRequestBody {
        /// <summary>
        /// fpInvoke's argument, omitted from the XML when null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string in0;
    }

    [MessageContract(IsWrapped=false)]
    public partial class fpInvokeResponse {
        /// <summary>
        /// fpInvoke's reply part, matched by the name fpInvokeResponse.
        /// </summary>
        [MessageBodyMember(Name="fpInvokeResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public fpInvokeResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class fpInvokeResponseBody {
        /// <summary>
        /// fpInvoke's result string; null if absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string fpInvokeReturn;
    }

    public partial class getStandardServiceListRequest {
        /// <summary>
        /// getStandardServiceList's request part, Order 1; its body is empty, so no argument is
        /// sent.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        public getStandardServiceListRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getStandardServiceListRequestBody {
    }

    [MessageContract(IsWrapped=false)]
    public partial class getStandardServiceListResponse {
        /// <summary>
        /// getStandardServiceList's reply part, matched by the name getStandardServiceListResponse.
        /// </summary>
        [MessageBodyMember(Name="getStandardServiceListResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public getStandardServiceListResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getStandardServiceListResponseBody {
        /// <summary>
        /// getStandardServiceList's result string; null if absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string getStandardServiceListReturn;
    }

    public partial class getStandardDataNameListRequest {
        /// <summary>
        /// getStandardDataNameList's request part, Order 1; its body is empty, so no argument is
        /// sent.
        /// </summary>
        [MessageBodyMember(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        public getStandardDataNameListRequestBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getStandardDataNameListRequestBody {
    }

    [MessageContract(IsWrapped=false)]
    public partial class getStandardDataNameListResponse {
        /// <summary>
        /// getStandardDataNameList's reply part, matched by the name
        /// getStandardDataNameListResponse.
        /// </summary>
        [MessageBodyMember(Name="getStandardDataNameListResponse", Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        public getStandardDataNameListResponseBody Body;
    }

    [DataContract(Namespace="http://entry.serviceengine.cross.zentelix.com")]
    public partial class getStandardDataNameListResponseBody {
        /// <summary>
        /// getStandardDataNameList's result string; null if absent.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)]
        public string getStandardDataNameListReturn;
    }
}
