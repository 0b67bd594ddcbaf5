namespace vs.OPCUAService
{
    using System;
    using System.Threading.Tasks;
    using System.ServiceModel;
    using System.CodeDom.Compiler;

	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[ServiceContractAttribute(ConfigurationName="OPCUAService.UAServiceSoap")]
	public interface UAServiceSoap {
		
		[OperationContractAttribute(Action="http://tempuri.org/CreateServer", ReplyAction="*")]
		CreateServerResponse CreateServer(CreateServerRequest request);
		
		[OperationContractAttribute(Action="http://tempuri.org/CreateServer", ReplyAction="*")]
		Task<CreateServerResponse> CreateServerAsync(CreateServerRequest request);
		
		[OperationContractAttribute(Action="http://tempuri.org/production.edc.process", ReplyAction="*")]
		productionedcprocess1 invokeSrv(productionedcprocess request);
		
		[OperationContractAttribute(Action="http://tempuri.org/production.edc.process", ReplyAction="*")]
		Task<productionedcprocess1> invokeSrvAsync(productionedcprocess request);
		
		[OperationContractAttribute(Action="http://tempuri.org/remote.command.process", ReplyAction="*")]
		remotecommandprocess1 invokeSrv1(remotecommandprocess request);
		
		[OperationContractAttribute(Action="http://tempuri.org/remote.command.process", ReplyAction="*")]
		Task<remotecommandprocess1> invokeSrv1Async(remotecommandprocess request);
	}

	/// <remarks/>
	[MessageContractAttribute(WrapperName="CreateServer", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public partial class CreateServerRequest {
		
		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string serviceId;
		
		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string securitymode;
		
		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string cerKey;
		
		/// <remarks/>
		[MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string @params;
		
		public CreateServerRequest() {
		}

        public CreateServerRequest(string serviceId, string securitymode, string cerKey, string @params)
        {
            this.serviceId = serviceId;
            this.securitymode = securitymode;
            this.cerKey = cerKey;
            this.@params = @params;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="production.edc.process", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class productionedcprocess {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StdMachineID;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StdJobID;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StdFixtureID;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int StdProductQuantity;
        
        public productionedcprocess() {
        }
        
        public productionedcprocess(string StdMachineID, string StdJobID, string StdFixtureID, int StdProductQuantity) {
            this.StdMachineID = StdMachineID;
            this.StdJobID = StdJobID;
            this.StdFixtureID = StdFixtureID;
            this.StdProductQuantity = StdProductQuantity;
        }
    }

    /// <remarks/>
    [MessageContractAttribute(WrapperName="remote.command.process", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class remotecommandprocess {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StdMachineID;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string remotecommandNo;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string remotecommandValue;
        
        public remotecommandprocess() {
        }

        public remotecommandprocess(string StdMachineID, string remotecommandNo, string remotecommandValue)
        {
            this.StdMachineID = StdMachineID;
            this.remotecommandNo = remotecommandNo;
            this.remotecommandValue = remotecommandValue;
        }
    }
}
