/*
 * Lists equipment states. By declaration order, RUN is 0 and MAINTENANCE is 6.
 */
namespace vs.com.welrilio.dds.util.opc_ua.itf
{
    public enum EQStatus
    {
        RUN,
        IDLE,
        DOWN,
        SETUP,
        SHUTDOWN,
        FIXING,
        MAINTENANCE,
    }
}
