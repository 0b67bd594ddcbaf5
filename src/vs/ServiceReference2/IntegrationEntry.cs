namespace vs.ServiceReference2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://entry.serviceengine.cross.zentelix.com", ConfigurationName="ServiceReference2.IntegrationEntry")]
    public interface IntegrationEntry {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.getSrvResponse getSrv(ServiceReference2.getSrvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.getSrvResponse> getSrvAsync(ServiceReference2.getSrvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.getProdListResponse getProdList(ServiceReference2.getProdListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.getProdListResponse> getProdListAsync(ServiceReference2.getProdListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.getProdResponse getProd(ServiceReference2.getProdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.getProdResponse> getProdAsync(ServiceReference2.getProdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.fpInvokeResponse fpInvoke(ServiceReference2.fpInvokeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.fpInvokeResponse> fpInvokeAsync(ServiceReference2.fpInvokeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.invokeSrvResponse invokeSrv(ServiceReference2.invokeSrvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.invokeSrvResponse> invokeSrvAsync(ServiceReference2.invokeSrvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.invokeMdmResponse invokeMdm(ServiceReference2.invokeMdmRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.invokeMdmResponse> invokeMdmAsync(ServiceReference2.invokeMdmRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.getParamListResponse getParamList(ServiceReference2.getParamListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.getParamListResponse> getParamListAsync(ServiceReference2.getParamListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "", ReplyAction = "*")]
        ServiceReference2.getStandardDataNameListResponse getStandardDataNameList(ServiceReference2.getStandardDataNameListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.getStandardDataNameListResponse> getStandardDataNameListAsync(ServiceReference2.getStandardDataNameListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "", ReplyAction = "*")]
        ServiceReference2.getStandardServiceListResponse getStandardServiceList(ServiceReference2.getStandardServiceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.getStandardServiceListResponse> getStandardServiceListAsync(ServiceReference2.getStandardServiceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.getEtlJobListResponse getEtlJobList(ServiceReference2.getEtlJobListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.getEtlJobListResponse> getEtlJobListAsync(ServiceReference2.getEtlJobListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.invokeEtlResponse invokeEtl(ServiceReference2.invokeEtlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.invokeEtlResponse> invokeEtlAsync(ServiceReference2.invokeEtlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.regEAIResponse regEAI(ServiceReference2.regEAIRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.regEAIResponse> regEAIAsync(ServiceReference2.regEAIRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.regProdAPResponse regProdAP(ServiceReference2.regProdAPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.regProdAPResponse> regProdAPAsync(ServiceReference2.regProdAPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        ServiceReference2.regSrvResponse regSrv(ServiceReference2.regSrvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference2.regSrvResponse> regSrvAsync(ServiceReference2.regSrvRequest request);
    }
}
