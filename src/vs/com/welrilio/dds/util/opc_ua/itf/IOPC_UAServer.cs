/*
 * Contract for pushing a machine's parameter values and integer status into a server, each call
 * keyed by machine number.
 */
namespace vs.com.welrilio.dds.util.opc_ua.itf {
    public interface IOPC_UAServer {
        /// <summary>
        /// The parameter ID and its value both arrive as strings.
        /// </summary>
        void updateMachineParameter(string sMachineNo, string sParamID, string sParamValue);
        /// <summary>
        /// 更新机台状态
        /// </summary>
        /// <param name="sMachineNo">机台编码</param>
        /// <param name="MachineStatus">机台状态</param>
        void updateMachineStatus(string sMachineNo, int MachineStatus);
    }
}
