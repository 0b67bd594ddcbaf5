// Stand-in for the OPC UA client SDK (no OPCFoundation package is served here). An OPC UA server
// is a device, and none is reachable from this stand-in: Session.Create refuses every endpoint.
// It holds only the members that the program's Server wrapper and Common use.
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    public class NodeId
    {
        private readonly string m_text;
        public NodeId(string text) { m_text = text; }
        public override string ToString() { return m_text; }
    }

    public class NodeIdCollection : List<NodeId> { }

    public struct StatusCode
    {
        public StatusCode(uint code) { Code = code; }
        public uint Code { get; private set; }
        public static bool IsGood(StatusCode code) { return (code.Code & 0xC0000000) == 0; }
        public override string ToString() { return Code == 0 ? "Good" : string.Format("0x{0:X8}", Code); }
    }

    public class StatusCodeCollection : List<StatusCode> { }

    public struct Variant
    {
        public Variant(object value) { Value = value; }
        public object Value { get; private set; }
    }

    public class DataValue
    {
        public DataValue() { }
        public DataValue(Variant value) { WrappedValue = value; }
        public Variant WrappedValue { get; set; }
        public object Value { get { return WrappedValue.Value; } }
        public StatusCode StatusCode { get; set; }
    }

    public class DataValueCollection : List<DataValue> { }

    /// <summary>Attribute ids of the OPC UA specification.</summary>
    public static class Attributes
    {
        public const uint Value = 13;
        public const uint AccessLevel = 17;
    }

    public enum ServerState
    {
        Running,
        Failed,
        NoConfiguration,
        Suspended,
        Shutdown,
        Test,
        CommunicationFault,
        Unknown,
    }

    public class CertificateValidator { }

    public class CertificateValidationEventArgs : EventArgs { }
}

namespace Opc.Ua.Client
{
    public class KeepAliveEventArgs : EventArgs
    {
        public ServerState CurrentState { get; set; }
    }

    public delegate void KeepAliveEventHandler(Session session, KeepAliveEventArgs e);

    public class Subscription { }

    public class Session
    {
        public event KeepAliveEventHandler KeepAlive;

        public static Session Create(string endpointUrl)
        {
            throw new InvalidOperationException("No OPC UA server is reachable from this stand-in: " + endpointUrl);
        }

        public void Read(NodeIdCollection nodesToRead, uint attributeId, out DataValueCollection results)
        {
            throw new NotSupportedException();
        }

        public void Write(NodeIdCollection nodesToWrite, DataValueCollection values, out StatusCodeCollection results)
        {
            throw new NotSupportedException();
        }

        public bool RemoveSubscription(Subscription subscription)
        {
            throw new NotSupportedException();
        }

        public StatusCode Close()
        {
            throw new NotSupportedException();
        }
    }
}
