namespace vs.com.welrilio.dds.util.opc_ua.itf
{
    using System;

    /// <summary>
    /// The task as its services reach it (ServerApp): what the MES and SCADA services hand on to the
    /// MES GUI and the SCADA UI.
    /// </summary>
    public interface IIIOTServer : IOPC_UAServer
    {
        void updateMachineProduction(string sMachineNo, string sLotNo, int ProducedQty, DateTime dtReport);
        void updatePlanOut(string sMachineNo, int PlanOutQty, string sLotNo, string sOP, DateTime dtReport);
        void resetMachineCou(string sMachineNo, DateTime dtReport);
    }
}
