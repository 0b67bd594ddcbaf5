namespace vs.OPCUAService {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CreateServerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int serverId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string serverName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool retry;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int retryCount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int delayTime;
        
        public CreateServerRequestBody() {
        }
        
        public CreateServerRequestBody(int serverId, string serverName, bool retry, int retryCount, int delayTime) {
            this.serverId = serverId;
            this.serverName = serverName;
            this.retry = retry;
            this.retryCount = retryCount;
            this.delayTime = delayTime;
        }
    }
}
