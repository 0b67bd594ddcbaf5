namespace vs.ServiceReference1 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UAServiceSoapClient : System.ServiceModel.ClientBase<ServiceReference1.UAServiceSoap>, ServiceReference1.UAServiceSoap {
        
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
        ServiceReference1.CreateServerResponse ServiceReference1.UAServiceSoap.CreateServer(ServiceReference1.CreateServerRequest request) {
            return base.Channel.CreateServer(request);
        }
        
        public bool CreateServer(int serverId, string serverName, bool retry, int retryCount, int delayTime) {
            ServiceReference1.CreateServerRequest inValue = new ServiceReference1.CreateServerRequest();
            inValue.Body = new ServiceReference1.CreateServerRequestBody();
            inValue.Body.serverId = serverId;
            inValue.Body.serverName = serverName;
            inValue.Body.retry = retry;
            inValue.Body.retryCount = retryCount;
            inValue.Body.delayTime = delayTime;
            ServiceReference1.CreateServerResponse retVal = ((ServiceReference1.UAServiceSoap)(this)).CreateServer(inValue);
            return retVal.Body.CreateServerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceReference1.CreateServerResponse> ServiceReference1.UAServiceSoap.CreateServerAsync(ServiceReference1.CreateServerRequest request) {
            return base.Channel.CreateServerAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.CreateServerResponse> CreateServerAsync(int serverId, string serverName, bool retry, int retryCount, int delayTime) {
            ServiceReference1.CreateServerRequest inValue = new ServiceReference1.CreateServerRequest();
            inValue.Body = new ServiceReference1.CreateServerRequestBody();
            inValue.Body.serverId = serverId;
            inValue.Body.serverName = serverName;
            inValue.Body.retry = retry;
            inValue.Body.retryCount = retryCount;
            inValue.Body.delayTime = delayTime;
            return ((ServiceReference1.UAServiceSoap)(this)).CreateServerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ServiceReference1.productionedcprocess1 ServiceReference1.UAServiceSoap.invokeSrv(ServiceReference1.productionedcprocess request) {
            return base.Channel.invokeSrv(request);
        }
        
        public string invokeSrv() {
            ServiceReference1.productionedcprocess inValue = new ServiceReference1.productionedcprocess();
            ServiceReference1.productionedcprocess1 retVal = ((ServiceReference1.UAServiceSoap)(this)).invokeSrv(inValue);
            return retVal.productionedcprocessResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceReference1.productionedcprocess1> ServiceReference1.UAServiceSoap.invokeSrvAsync(ServiceReference1.productionedcprocess request) {
            return base.Channel.invokeSrvAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.productionedcprocess1> invokeSrvAsync() {
            ServiceReference1.productionedcprocess inValue = new ServiceReference1.productionedcprocess();
            return ((ServiceReference1.UAServiceSoap)(this)).invokeSrvAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ServiceReference1.remotecommandprocess1 ServiceReference1.UAServiceSoap.invokeSrv1(ServiceReference1.remotecommandprocess request) {
            return base.Channel.invokeSrv1(request);
        }
        
        public string invokeSrv1(string xml) {
            ServiceReference1.remotecommandprocess inValue = new ServiceReference1.remotecommandprocess();
            inValue.xml = xml;
            ServiceReference1.remotecommandprocess1 retVal = ((ServiceReference1.UAServiceSoap)(this)).invokeSrv1(inValue);
            return retVal.remotecommandprocessResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceReference1.remotecommandprocess1> ServiceReference1.UAServiceSoap.invokeSrv1Async(ServiceReference1.remotecommandprocess request) {
            return base.Channel.invokeSrv1Async(request);
        }
        
        public System.Threading.Tasks.Task<ServiceReference1.remotecommandprocess1> invokeSrv1Async(string xml) {
            ServiceReference1.remotecommandprocess inValue = new ServiceReference1.remotecommandprocess();
            inValue.xml = xml;
            return ((ServiceReference1.UAServiceSoap)(this)).invokeSrv1Async(inValue);
        }
    }
}
