/*
 * Declares callback signatures for OPC UA session keep-alive, certificate validation and
 * value-change lists, plus an access-level enum.
 */
namespace vs.com.welrilio.dds.util.opc_ua.brinotia.utiUAClient
{
    using System.Collections.Generic;
    using Opc.Ua;
    using Opc.Ua.Client;

    public delegate void SessionAlive(Session session, KeepAliveEventArgs e);

    public enum UAAccessLevel
    {
        ReadOnly = 1,
        ReadWrite2 = 2,
        /// <summary>
        /// ReadWrite is 3, the bitwise OR of ReadOnly (1) and ReadWrite2 (2).
        /// </summary>
        ReadWrite = 3,
    }

    public delegate void certificateValidation(CertificateValidator validator, CertificateValidationEventArgs e);

    public delegate void valueChanged(List<ItemValue> value);
}
