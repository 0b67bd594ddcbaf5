namespace vs.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.UAServiceSoap")]
    public interface UAServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateServer", ReplyAction="*")]
        ServiceReference1.CreateServerResponse CreateServer(ServiceReference1.CreateServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateServer", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference1.CreateServerResponse> CreateServerAsync(ServiceReference1.CreateServerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/production.edc.process", ReplyAction="*")]
        ServiceReference1.productionedcprocess1 invokeSrv(ServiceReference1.productionedcprocess request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/production.edc.process", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference1.productionedcprocess1> invokeSrvAsync(ServiceReference1.productionedcprocess request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/remote.command.process", ReplyAction="*")]
        ServiceReference1.remotecommandprocess1 invokeSrv1(ServiceReference1.remotecommandprocess request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/remote.command.process", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceReference1.remotecommandprocess1> invokeSrv1Async(ServiceReference1.remotecommandprocess request);
    }
}
