namespace vs.IPService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class IntegrationEntryClient : System.ServiceModel.ClientBase<vs.IPService.IntegrationEntry>, vs.IPService.IntegrationEntry {
        
        public IntegrationEntryClient() {
        }
        
        public IntegrationEntryClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IntegrationEntryClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegrationEntryClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IntegrationEntryClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.getParamListResponse vs.IPService.IntegrationEntry.getParamList(vs.IPService.getParamListRequest request) {
            return base.Channel.getParamList(request);
        }
        
        public string getParamList() {
            vs.IPService.getParamListRequest req = new vs.IPService.getParamListRequest();
            req.Body = new vs.IPService.getParamListRequestBody();
            vs.IPService.getParamListResponse retVal = ((vs.IPService.IntegrationEntry)(this)).getParamList(req);
            return retVal.Body.getParamListReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.getParamListResponse> vs.IPService.IntegrationEntry.getParamListAsync(vs.IPService.getParamListRequest request) {
            return base.Channel.getParamListAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.getParamListResponse> getParamListAsync() {
            vs.IPService.getParamListRequest req = new vs.IPService.getParamListRequest();
            req.Body = new vs.IPService.getParamListRequestBody();
            return ((vs.IPService.IntegrationEntry)(this)).getParamListAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.invokeEtlResponse vs.IPService.IntegrationEntry.invokeEtl(vs.IPService.invokeEtlRequest request) {
            return base.Channel.invokeEtl(request);
        }
        
        public string invokeEtl(string in0) {
            vs.IPService.invokeEtlRequest req = new vs.IPService.invokeEtlRequest();
            req.Body = new vs.IPService.invokeEtlRequestBody();
            req.Body.in0 = in0;
            vs.IPService.invokeEtlResponse retVal = ((vs.IPService.IntegrationEntry)(this)).invokeEtl(req);
            return retVal.Body.invokeEtlReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.invokeEtlResponse> vs.IPService.IntegrationEntry.invokeEtlAsync(vs.IPService.invokeEtlRequest request) {
            return base.Channel.invokeEtlAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.invokeEtlResponse> invokeEtlAsync(string in0) {
            vs.IPService.invokeEtlRequest req = new vs.IPService.invokeEtlRequest();
            req.Body = new vs.IPService.invokeEtlRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).invokeEtlAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.getEtlJobListResponse vs.IPService.IntegrationEntry.getEtlJobList(vs.IPService.getEtlJobListRequest request) {
            return base.Channel.getEtlJobList(request);
        }
        
        public string getEtlJobList(string in0) {
            vs.IPService.getEtlJobListRequest req = new vs.IPService.getEtlJobListRequest();
            req.Body = new vs.IPService.getEtlJobListRequestBody();
            req.Body.in0 = in0;
            vs.IPService.getEtlJobListResponse retVal = ((vs.IPService.IntegrationEntry)(this)).getEtlJobList(req);
            return retVal.Body.getEtlJobListReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.getEtlJobListResponse> vs.IPService.IntegrationEntry.getEtlJobListAsync(vs.IPService.getEtlJobListRequest request) {
            return base.Channel.getEtlJobListAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.getEtlJobListResponse> getEtlJobListAsync(string in0) {
            vs.IPService.getEtlJobListRequest req = new vs.IPService.getEtlJobListRequest();
            req.Body = new vs.IPService.getEtlJobListRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).getEtlJobListAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.regProdAPResponse vs.IPService.IntegrationEntry.regProdAP(vs.IPService.regProdAPRequest request) {
            return base.Channel.regProdAP(request);
        }
        
        public string regProdAP(string in0) {
            vs.IPService.regProdAPRequest req = new vs.IPService.regProdAPRequest();
            req.Body = new vs.IPService.regProdAPRequestBody();
            req.Body.in0 = in0;
            vs.IPService.regProdAPResponse retVal = ((vs.IPService.IntegrationEntry)(this)).regProdAP(req);
            return retVal.Body.regProdAPReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.regProdAPResponse> vs.IPService.IntegrationEntry.regProdAPAsync(vs.IPService.regProdAPRequest request) {
            return base.Channel.regProdAPAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.regProdAPResponse> regProdAPAsync(string in0) {
            vs.IPService.regProdAPRequest req = new vs.IPService.regProdAPRequest();
            req.Body = new vs.IPService.regProdAPRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).regProdAPAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.invokeSrvResponse vs.IPService.IntegrationEntry.invokeSrv(vs.IPService.invokeSrvRequest request) {
            return base.Channel.invokeSrv(request);
        }
        
        public string invokeSrv(string in0) {
            vs.IPService.invokeSrvRequest req = new vs.IPService.invokeSrvRequest();
            req.Body = new vs.IPService.invokeSrvRequestBody();
            req.Body.in0 = in0;
            vs.IPService.invokeSrvResponse retVal = ((vs.IPService.IntegrationEntry)(this)).invokeSrv(req);
            return retVal.Body.invokeSrvReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.invokeSrvResponse> vs.IPService.IntegrationEntry.invokeSrvAsync(vs.IPService.invokeSrvRequest request) {
            return base.Channel.invokeSrvAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.invokeSrvResponse> invokeSrvAsync(string in0) {
            vs.IPService.invokeSrvRequest req = new vs.IPService.invokeSrvRequest();
            req.Body = new vs.IPService.invokeSrvRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).invokeSrvAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.regEAIResponse vs.IPService.IntegrationEntry.regEAI(vs.IPService.regEAIRequest request) {
            return base.Channel.regEAI(request);
        }
        
        public string regEAI(string in0) {
            vs.IPService.regEAIRequest req = new vs.IPService.regEAIRequest();
            req.Body = new vs.IPService.regEAIRequestBody();
            req.Body.in0 = in0;
            vs.IPService.regEAIResponse retVal = ((vs.IPService.IntegrationEntry)(this)).regEAI(req);
            return retVal.Body.regEAIReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.regEAIResponse> vs.IPService.IntegrationEntry.regEAIAsync(vs.IPService.regEAIRequest request) {
            return base.Channel.regEAIAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.regEAIResponse> regEAIAsync(string in0) {
            vs.IPService.regEAIRequest req = new vs.IPService.regEAIRequest();
            req.Body = new vs.IPService.regEAIRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).regEAIAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.regSrvResponse vs.IPService.IntegrationEntry.regSrv(vs.IPService.regSrvRequest request) {
            return base.Channel.regSrv(request);
        }
        
        public string regSrv(string in0) {
            vs.IPService.regSrvRequest req = new vs.IPService.regSrvRequest();
            req.Body = new vs.IPService.regSrvRequestBody();
            req.Body.in0 = in0;
            vs.IPService.regSrvResponse retVal = ((vs.IPService.IntegrationEntry)(this)).regSrv(req);
            return retVal.Body.regSrvReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.regSrvResponse> vs.IPService.IntegrationEntry.regSrvAsync(vs.IPService.regSrvRequest request) {
            return base.Channel.regSrvAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.regSrvResponse> regSrvAsync(string in0) {
            vs.IPService.regSrvRequest req = new vs.IPService.regSrvRequest();
            req.Body = new vs.IPService.regSrvRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).regSrvAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.getProdListResponse vs.IPService.IntegrationEntry.getProdList(vs.IPService.getProdListRequest request) {
            return base.Channel.getProdList(request);
        }
        
        public string getProdList() {
            vs.IPService.getProdListRequest req = new vs.IPService.getProdListRequest();
            req.Body = new vs.IPService.getProdListRequestBody();
            vs.IPService.getProdListResponse retVal = ((vs.IPService.IntegrationEntry)(this)).getProdList(req);
            return retVal.Body.getProdListReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.getProdListResponse> vs.IPService.IntegrationEntry.getProdListAsync(vs.IPService.getProdListRequest request) {
            return base.Channel.getProdListAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.getProdListResponse> getProdListAsync() {
            vs.IPService.getProdListRequest req = new vs.IPService.getProdListRequest();
            req.Body = new vs.IPService.getProdListRequestBody();
            return ((vs.IPService.IntegrationEntry)(this)).getProdListAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.getProdResponse vs.IPService.IntegrationEntry.getProd(vs.IPService.getProdRequest request) {
            return base.Channel.getProd(request);
        }
        
        public string getProd(string in0) {
            vs.IPService.getProdRequest req = new vs.IPService.getProdRequest();
            req.Body = new vs.IPService.getProdRequestBody();
            req.Body.in0 = in0;
            vs.IPService.getProdResponse retVal = ((vs.IPService.IntegrationEntry)(this)).getProd(req);
            return retVal.Body.getProdReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.getProdResponse> vs.IPService.IntegrationEntry.getProdAsync(vs.IPService.getProdRequest request) {
            return base.Channel.getProdAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.getProdResponse> getProdAsync(string in0) {
            vs.IPService.getProdRequest req = new vs.IPService.getProdRequest();
            req.Body = new vs.IPService.getProdRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).getProdAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.getSrvResponse vs.IPService.IntegrationEntry.getSrv(vs.IPService.getSrvRequest request) {
            return base.Channel.getSrv(request);
        }
        
        public string getSrv(string in0) {
            vs.IPService.getSrvRequest req = new vs.IPService.getSrvRequest();
            req.Body = new vs.IPService.getSrvRequestBody();
            req.Body.in0 = in0;
            vs.IPService.getSrvResponse retVal = ((vs.IPService.IntegrationEntry)(this)).getSrv(req);
            return retVal.Body.getSrvReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.getSrvResponse> vs.IPService.IntegrationEntry.getSrvAsync(vs.IPService.getSrvRequest request) {
            return base.Channel.getSrvAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.getSrvResponse> getSrvAsync(string in0) {
            vs.IPService.getSrvRequest req = new vs.IPService.getSrvRequest();
            req.Body = new vs.IPService.getSrvRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).getSrvAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.invokeMdmResponse vs.IPService.IntegrationEntry.invokeMdm(vs.IPService.invokeMdmRequest request) {
            return base.Channel.invokeMdm(request);
        }
        
        public string invokeMdm(string in0) {
            vs.IPService.invokeMdmRequest req = new vs.IPService.invokeMdmRequest();
            req.Body = new vs.IPService.invokeMdmRequestBody();
            req.Body.in0 = in0;
            vs.IPService.invokeMdmResponse retVal = ((vs.IPService.IntegrationEntry)(this)).invokeMdm(req);
            return retVal.Body.invokeMdmReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.invokeMdmResponse> vs.IPService.IntegrationEntry.invokeMdmAsync(vs.IPService.invokeMdmRequest request) {
            return base.Channel.invokeMdmAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.invokeMdmResponse> invokeMdmAsync(string in0) {
            vs.IPService.invokeMdmRequest req = new vs.IPService.invokeMdmRequest();
            req.Body = new vs.IPService.invokeMdmRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).invokeMdmAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.fpInvokeResponse vs.IPService.IntegrationEntry.fpInvoke(vs.IPService.fpInvokeRequest request) {
            return base.Channel.fpInvoke(request);
        }
        
        public string fpInvoke(string in0) {
            vs.IPService.fpInvokeRequest req = new vs.IPService.fpInvokeRequest();
            req.Body = new vs.IPService.fpInvokeRequestBody();
            req.Body.in0 = in0;
            vs.IPService.fpInvokeResponse retVal = ((vs.IPService.IntegrationEntry)(this)).fpInvoke(req);
            return retVal.Body.fpInvokeReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.fpInvokeResponse> vs.IPService.IntegrationEntry.fpInvokeAsync(vs.IPService.fpInvokeRequest request) {
            return base.Channel.fpInvokeAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.fpInvokeResponse> fpInvokeAsync(string in0) {
            vs.IPService.fpInvokeRequest req = new vs.IPService.fpInvokeRequest();
            req.Body = new vs.IPService.fpInvokeRequestBody();
            req.Body.in0 = in0;
            return ((vs.IPService.IntegrationEntry)(this)).fpInvokeAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.getStandardServiceListResponse vs.IPService.IntegrationEntry.getStandardServiceList(vs.IPService.getStandardServiceListRequest request) {
            return base.Channel.getStandardServiceList(request);
        }
        
        public string getStandardServiceList() {
            vs.IPService.getStandardServiceListRequest req = new vs.IPService.getStandardServiceListRequest();
            req.Body = new vs.IPService.getStandardServiceListRequestBody();
            vs.IPService.getStandardServiceListResponse retVal = ((vs.IPService.IntegrationEntry)(this)).getStandardServiceList(req);
            return retVal.Body.getStandardServiceListReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.getStandardServiceListResponse> vs.IPService.IntegrationEntry.getStandardServiceListAsync(vs.IPService.getStandardServiceListRequest request) {
            return base.Channel.getStandardServiceListAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.getStandardServiceListResponse> getStandardServiceListAsync() {
            vs.IPService.getStandardServiceListRequest req = new vs.IPService.getStandardServiceListRequest();
            req.Body = new vs.IPService.getStandardServiceListRequestBody();
            return ((vs.IPService.IntegrationEntry)(this)).getStandardServiceListAsync(req);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vs.IPService.getStandardDataNameListResponse vs.IPService.IntegrationEntry.getStandardDataNameList(vs.IPService.getStandardDataNameListRequest request) {
            return base.Channel.getStandardDataNameList(request);
        }
        
        public string getStandardDataNameList() {
            vs.IPService.getStandardDataNameListRequest req = new vs.IPService.getStandardDataNameListRequest();
            req.Body = new vs.IPService.getStandardDataNameListRequestBody();
            vs.IPService.getStandardDataNameListResponse retVal = ((vs.IPService.IntegrationEntry)(this)).getStandardDataNameList(req);
            return retVal.Body.getStandardDataNameListReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vs.IPService.getStandardDataNameListResponse> vs.IPService.IntegrationEntry.getStandardDataNameListAsync(vs.IPService.getStandardDataNameListRequest request) {
            return base.Channel.getStandardDataNameListAsync(request);
        }
        
        public System.Threading.Tasks.Task<vs.IPService.getStandardDataNameListResponse> getStandardDataNameListAsync() {
            vs.IPService.getStandardDataNameListRequest req = new vs.IPService.getStandardDataNameListRequest();
            req.Body = new vs.IPService.getStandardDataNameListRequestBody();
            return ((vs.IPService.IntegrationEntry)(this)).getStandardDataNameListAsync(req);
        }
    }
}
