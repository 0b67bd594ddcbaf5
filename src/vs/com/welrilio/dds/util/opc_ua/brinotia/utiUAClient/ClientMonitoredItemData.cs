/*
 * Holds one monitored item's subscription id, item id, name, path and valueChanged callback. These
 * start as -1, empty strings and null until they are assigned.
 */
using System.Windows.Forms;
using Opc.Ua;
using Opc.Ua.Client;
using vs.com.welrilio.dds.util.opc_ua.brinotia.CommonUA;
using vs.com.welrilio.dds.util.opc_ua.model;

namespace vs.com.welrilio.dds.util.opc_ua.brinotia.utiUAClient
{
    #region Subscription Class

    /// <summary>
    /// Storage for the client monitored item data.
    /// </summary>
    public class ClientMonitoredItemData
    {
        public int subscriptionId = -1;
        public int itemId = -1;
        public string itemName = string.Empty;
        public string itemPath = string.Empty;
        public valueChanged callback = null;
    }

    #endregion
}
