namespace vs.com.welrilio.dds.util.opc_ua.itf
{
using System;
using System.ServiceModel;
using System.Web.Services;

    /// <summary>
    /// IDCI_MES
    /// </summary>
    [ServiceContractAttribute(Name="IDCI_MES", Namespace="http://www.zentelix.com/iiot/dci/mes")]
    [WebServiceBindingAttribute(Name="IDCI_MES", Namespace="http://www.zentelix.com/iiot/dci/mes", EmitConformanceClaims=true, ConformsTo=WsiProfiles.BasicProfile1_1)]
    public interface IDCI_MES
    {
        /// sendRemoteCommand
        [OperationContract]
	    [WebMethod(Description="MES -> SCADA")]
        void sendRemoteCommand(string sMachineNo, string sCmdNo, string sCmdValue, string sRemark);
        
        /// sendMachineStart - args : MachineNo,PlotNo,CarrierNo,attrib_append[...]
        [OperationContract]
	    [WebMethod(Description="MES -> SCADA")]
        void sendMachineStart(string sMachineNo, string sPlotNo, string sCarrierNo, params string[] asAttribPair);
        
        /// invokeSrv
        [OperationContract]
	    [WebMethod(Description="中台 -> MES service")]
        String invokeSrv(String xml);
    }
}
