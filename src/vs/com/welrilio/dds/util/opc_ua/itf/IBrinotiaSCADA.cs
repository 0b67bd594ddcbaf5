/*
 * Service contract for reporting machine production, parameter changes and status changes, and for
 * making XML service calls.
 */
namespace vs.com.welrilio.dds.util.opc_ua.itf
{
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web.Services;

    /// <summary>
    /// IBrinotiaSCADA
    /// </summary>
    [ServiceContractAttribute(Name = "IBrinotiaSCADA", Namespace = "http://www.zentelix.com/iiot/brinotia/scada")]
    public interface IBrinotiaSCADA
    {
        /// <summary>
        /// The three add methods have no OperationContract, so they are not exposed as service
        /// operations. Implementers must still provide them, and each returns an int.
        /// </summary>
        int addMachineProductionOutput(String sLotNo, String sOP, DateTime dtCreate, Double InputQty, Double GOODQTY, Double SCRAPQTY, string sOperatorNo);
        /// <summary>
        /// Records a parameter change with its new value, recipe number and version, status and
        /// abnormal code.
        /// </summary>
        int addMachineParameterChange(String sMachineNo, DateTime dtChange, String sAlteredArgID, Double NewArgValue, string sRecipeNo, string sRecipeVersion, string sStatus, string sAbnormalCode);
        /// <summary>
        /// MachineState is taken as a plain Int32, not as a typed enum.
        /// </summary>
        int addMachineStatusChange(String sMachineNo, DateTime dtChange, Int32 MachineState, string sOperatorNo);
        
        /// sendMachineProduction
        [OperationContract]
        void sendMachineProduction(String sMachineNo, String sPlotNo, String sCarrierNo, int ProductionQty);

        //sendMachineParameters
        [OperationContract]
        void sendMachineParameters(String sMachineNo, Dictionary<String, Object> dicsoParam);

        //sendMachineStatus
        [OperationContract]
        void sendMachineStatus(String sMachineNo, int MachineStatus, String sRemark);

        /// invokeSrv
        [OperationContract]
        String invokeSrv(string xml);

        /// sendProductionData
        [OperationContract]
        void sendProductionData();

        
    };
}
