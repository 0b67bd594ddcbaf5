namespace vs.IPService
{
    using System;
    using System.Threading.Tasks;
    using System.ServiceModel;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", ConfigurationName="IPService.IntegrationEntry")]
    public interface IntegrationEntry {
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getParamListResponse getParamList(getParamListRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<getParamListResponse> getParamListAsync(getParamListRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        invokeEtlResponse invokeEtl(invokeEtlRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<invokeEtlResponse> invokeEtlAsync(invokeEtlRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getEtlJobListResponse getEtlJobList(getEtlJobListRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<getEtlJobListResponse> getEtlJobListAsync(getEtlJobListRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        regProdAPResponse regProdAP(regProdAPRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<regProdAPResponse> regProdAPAsync(regProdAPRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        invokeSrvResponse invokeSrv(invokeSrvRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<invokeSrvResponse> invokeSrvAsync(invokeSrvRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        regEAIResponse regEAI(regEAIRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<regEAIResponse> regEAIAsync(regEAIRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        regSrvResponse regSrv(regSrvRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<regSrvResponse> regSrvAsync(regSrvRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getProdListResponse getProdList(getProdListRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<getProdListResponse> getProdListAsync(getProdListRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getProdResponse getProd(getProdRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<getProdResponse> getProdAsync(getProdRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getSrvResponse getSrv(getSrvRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<getSrvResponse> getSrvAsync(getSrvRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        invokeMdmResponse invokeMdm(invokeMdmRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<invokeMdmResponse> invokeMdmAsync(invokeMdmRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        fpInvokeResponse fpInvoke(fpInvokeRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<fpInvokeResponse> fpInvokeAsync(fpInvokeRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getStandardServiceListResponse getStandardServiceList(getStandardServiceListRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<getStandardServiceListResponse> getStandardServiceListAsync(getStandardServiceListRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        getStandardDataNameListResponse getStandardDataNameList(getStandardDataNameListRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        Task<getStandardDataNameListResponse> getStandardDataNameListAsync(getStandardDataNameListRequest request);
    }

[MessageContractAttribute(WrapperName="getParamList", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
public partial class getParamListRequest {
    
    /// <remarks/>
    [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string gwToken;
    
    /// <remarks/>
    [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string stdDataName;
    
    public getParamListRequest() {
    }

        public getParamListRequest(string gwToken, string stdDataName)
        {
            this.gwToken = gwToken;
            this.stdDataName = stdDataName;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="invokeEtl", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class invokeEtlRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string etlJobName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string param;
        
        public invokeEtlRequest() {
        }

        public invokeEtlRequest(string gwToken, string etlJobName, string param)
        {
            this.gwToken = gwToken;
            this.etlJobName = etlJobName;
            this.param = param;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="getEtlJobList", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class getEtlJobListRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        public getEtlJobListRequest() {
        }

        public getEtlJobListRequest(string gwToken)
        {
            this.gwToken = gwToken;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="regProdAP", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class regProdAPRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stdDataName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string procEndpointURL;
        
        public regProdAPRequest() {
        }

        public regProdAPRequest(string gwToken, string stdDataName, string procEndpointURL)
        {
            this.gwToken = gwToken;
            this.stdDataName = stdDataName;
            this.procEndpointURL = procEndpointURL;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="invokeSrv", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class invokeSrvRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stdServiceName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stdDataName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string param;
        
        public invokeSrvRequest() {
        }

        public invokeSrvRequest(string gwToken, string stdServiceName, string stdDataName, string param)
        {
            this.gwToken = gwToken;
            this.stdServiceName = stdServiceName;
            this.stdDataName = stdDataName;
            this.param = param;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="regEAI", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class regEAIRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stdServiceName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stdDataName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stdReqXsd;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string prdServiceName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string prdReqXsltFile;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string prdRespXsltFile;
        
        public regEAIRequest() {
        }

        public regEAIRequest(string gwToken, string stdServiceName, string stdDataName, string stdReqXsd, string prdServiceName, string prdReqXsltFile, string prdRespXsltFile)
        {
            this.gwToken = gwToken;
            this.stdServiceName = stdServiceName;
            this.stdDataName = stdDataName;
            this.stdReqXsd = stdReqXsd;
            this.prdServiceName = prdServiceName;
            this.prdReqXsltFile = prdReqXsltFile;
            this.prdRespXsltFile = prdRespXsltFile;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="regSrv", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class regSrvRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stdServiceName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stdReqDataName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string stdRespDataName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string messagePattern;
        
        public regSrvRequest() {
        }

        public regSrvRequest(string gwToken, string stdServiceName, string stdReqDataName, string stdRespDataName, string messagePattern)
        {
            this.gwToken = gwToken;
            this.stdServiceName = stdServiceName;
            this.stdReqDataName = stdReqDataName;
            this.stdRespDataName = stdRespDataName;
            this.messagePattern = messagePattern;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="getProdList", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class getProdListRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        public getProdListRequest() {
        }

        public getProdListRequest(string gwToken)
        {
            this.gwToken = gwToken;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="getProd", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class getProdRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string prodName;
        
        public getProdRequest() {
        }

        public getProdRequest(string gwToken, string prodName)
        {
            this.gwToken = gwToken;
            this.prodName = prodName;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="getSrv", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class getSrvRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string srvName;
        
        public getSrvRequest() {
        }

        public getSrvRequest(string gwToken, string srvName)
        {
            this.gwToken = gwToken;
            this.srvName = srvName;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="invokeMdm", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class invokeMdmRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string requestType;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string masterdataType;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string postData;
        
        public invokeMdmRequest() {
        }

        public invokeMdmRequest(string gwToken, string requestType, string masterdataType, string postData)
        {
            this.gwToken = gwToken;
            this.requestType = requestType;
            this.masterdataType = masterdataType;
            this.postData = postData;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="fpInvoke", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class fpInvokeRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string deliveryName;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string postData;
        
        public fpInvokeRequest() {
        }

        public fpInvokeRequest(string gwToken, string deliveryName, string postData)
        {
            this.gwToken = gwToken;
            this.deliveryName = deliveryName;
            this.postData = postData;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="getStandardServiceList", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class getStandardServiceListRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        public getStandardServiceListRequest() {
        }

        public getStandardServiceListRequest(string gwToken)
        {
            this.gwToken = gwToken;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="getStandardDataNameList", WrapperNamespace="http://entry.serviceengine.cross.zentelix.com", IsWrapped=true)]
    public partial class getStandardDataNameListRequest {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string gwToken;
        
        public getStandardDataNameListRequest() {
        }

        public getStandardDataNameListRequest(string gwToken)
        {
            this.gwToken = gwToken;
        }
    }
}
