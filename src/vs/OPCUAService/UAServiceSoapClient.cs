namespace vs.OPCUAService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UAServiceSoapClient : System.ServiceModel.ClientBase<vs.OPCUAService.UAServiceSoap>, vs.OPCUAService.UAServiceSoap {
        
        public UAServiceSoapClient() {
        }
        
        public UAServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UAServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UAServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UAServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.OPCUAService.CreateServerResponse vs.OPCUAService.UAServiceSoap.CreateServer(vs.OPCUAService.CreateServerRequest request) {
            return base.Channel.CreateServer(request);
        }
        
        public bool CreateServer(int serverId, string serverName, bool retry, int retryCount, int delayTime) {
            vs.OPCUAService.CreateServerRequest inValue = new vs.OPCUAService.CreateServerRequest();
            inValue.Body = new vs.OPCUAService.CreateServerRequestBody();
            inValue.Body.serverId = serverId;
            inValue.Body.serverName = serverName;
            inValue.Body.retry = retry;
            inValue.Body.retryCount = retryCount;
            inValue.Body.delayTime = delayTime;
            vs.OPCUAService.CreateServerResponse retVal = ((vs.OPCUAService.UAServiceSoap)(this)).CreateServer(inValue);
            return retVal.Body.CreateServerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.OPCUAService.CreateServerResponse> vs.OPCUAService.UAServiceSoap.CreateServerAsync(vs.OPCUAService.CreateServerRequest request) {
            return base.Channel.CreateServerAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.OPCUAService.CreateServerResponse> CreateServerAsync(int serverId, string serverName, bool retry, int retryCount, int delayTime) {
            vs.OPCUAService.CreateServerRequest inValue = new vs.OPCUAService.CreateServerRequest();
            inValue.Body = new vs.OPCUAService.CreateServerRequestBody();
            inValue.Body.serverId = serverId;
            inValue.Body.serverName = serverName;
            inValue.Body.retry = retry;
            inValue.Body.retryCount = retryCount;
            inValue.Body.delayTime = delayTime;
            return ((vs.OPCUAService.UAServiceSoap)(this)).CreateServerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.OPCUAService.productionedcprocess1 vs.OPCUAService.UAServiceSoap.invokeSrv(vs.OPCUAService.productionedcprocess request) {
            return base.Channel.invokeSrv(request);
        }
        
        public string invokeSrv(string StdMachineID, string StdJobID, string StdFixtureID, int StdProductQuantity) {
            vs.OPCUAService.productionedcprocess inValue = new vs.OPCUAService.productionedcprocess(StdMachineID, StdJobID, StdFixtureID, StdProductQuantity);
            vs.OPCUAService.productionedcprocess1 retVal = ((vs.OPCUAService.UAServiceSoap)(this)).invokeSrv(inValue);
            return retVal.productionedcprocessResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.OPCUAService.productionedcprocess1> vs.OPCUAService.UAServiceSoap.invokeSrvAsync(vs.OPCUAService.productionedcprocess request) {
            return base.Channel.invokeSrvAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.OPCUAService.productionedcprocess1> invokeSrvAsync(string StdMachineID, string StdJobID, string StdFixtureID, int StdProductQuantity) {
            vs.OPCUAService.productionedcprocess inValue = new vs.OPCUAService.productionedcprocess(StdMachineID, StdJobID, StdFixtureID, StdProductQuantity);
            return ((vs.OPCUAService.UAServiceSoap)(this)).invokeSrvAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.OPCUAService.remotecommandprocess1 vs.OPCUAService.UAServiceSoap.invokeSrv1(vs.OPCUAService.remotecommandprocess request) {
            return base.Channel.invokeSrv1(request);
        }
        
        public string invokeSrv1(string xml) {
            vs.OPCUAService.remotecommandprocess inValue = new vs.OPCUAService.remotecommandprocess();
            inValue.xml = xml;
            vs.OPCUAService.remotecommandprocess1 retVal = ((vs.OPCUAService.UAServiceSoap)(this)).invokeSrv1(inValue);
            return retVal.remotecommandprocessResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.OPCUAService.remotecommandprocess1> vs.OPCUAService.UAServiceSoap.invokeSrv1Async(vs.OPCUAService.remotecommandprocess request) {
            return base.Channel.invokeSrv1Async(request);
        }
        
        public System.Threading.Tasks.Task<vs.OPCUAService.remotecommandprocess1> invokeSrv1Async(string xml) {
            vs.OPCUAService.remotecommandprocess inValue = new vs.OPCUAService.remotecommandprocess();
            inValue.xml = xml;
            return ((vs.OPCUAService.UAServiceSoap)(this)).invokeSrv1Async(inValue);
        }
    }
}
