namespace vs.com.welrilio.dds.util.opc_ua.model.mes
{
    using System;

    /// <summary>
    /// One step of a lot: the lot's planned output on one operation and machine.
    /// </summary>
    public class MESLot
    {
        public string ID { get; set; }
        /// <summary>1 while in process, 2 once the output reaches the planned output.</summary>
        public int Status { get; set; }
        public int PlannedOutput { get; set; }
        public int Output { get; private set; }
        public MESOperation CurrentOP { get; set; }
        public MESEquipment CurrentEQ { get; set; }

        /// <summary>A production report for this lot, with the quantity produced.</summary>
        public event Action<int> ReceiveProductionMessage;

        public void notifyProductionMessageReceived(int ProducedQty)
        {
            Action<int> handler = ReceiveProductionMessage;
            if (handler != null) handler(ProducedQty);
        }

        public void receiveOutput(int ProducedQty)
        {
            Output += ProducedQty;
            if (Output >= PlannedOutput) Status = 2;
        }
    }
}
