using Opc.Ua;
using Opc.Ua.Client;

namespace vs.com.welrilio.dds.util.opc_ua.brinotia.utiUAClient
{
    /// <summary>
    /// The OPC UA client wrapper that Common drives: one session to one server.
    /// </summary>
    public class Server
    {
        private Session m_session;

        public void Connect(string endPointUrl, SessionAlive sessionAlive)
        {
            m_session = Session.Create(endPointUrl);
            m_session.KeepAlive += new KeepAliveEventHandler(sessionAlive);
        }

        /// <summary>0 when the session is closed; -1 when there was none.</summary>
        public int Disconnect()
        {
            if (m_session == null) return -1;
            m_session.Close();
            m_session = null;
            return 0;
        }

        public void ReadValues(NodeIdCollection nodeIds, out DataValueCollection values)
        {
            m_session.Read(nodeIds, Attributes.Value, out values);
        }

        public void GetNodeAccessLevel(NodeIdCollection nodeIds, out DataValueCollection accessLevels)
        {
            m_session.Read(nodeIds, Attributes.AccessLevel, out accessLevels);
        }

        public void WriteValues(NodeIdCollection nodeIds, DataValueCollection values, out StatusCodeCollection results)
        {
            m_session.Write(nodeIds, values, out results);
        }

        public void RemoveSubscription(ClientSubscription subscription)
        {
            m_session.RemoveSubscription(subscription.Subscription);
        }
    }

    /// <summary>
    /// A subscription of the session, as UASubscription keeps it.
    /// </summary>
    public class ClientSubscription
    {
        public Subscription Subscription { get; set; }
    }
}
