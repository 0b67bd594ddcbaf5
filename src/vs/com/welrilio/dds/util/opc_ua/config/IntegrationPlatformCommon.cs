/*
 * Maps service IDs to receive keys and lists request types.
 */
namespace vs.com.welrilio.dds.util.opc_ua.config
{
    using System;

    static class IntegrationPlatformCommon
    {
        public static String convertToReceivedKey(String sServiceID)
        {
            // Cuts from the last ".process" onward, so "a.b.process" becomes "a.b". An ID without
            // it is returned unchanged.
            Int32 i = sServiceID.LastIndexOf(".process");
            if (i == -1) return sServiceID;
            return sServiceID.Substring(0, i);
        }
        public enum RequestType
        {
            sync,
            async,
            oneway,
            publish,
        }
    }
}
