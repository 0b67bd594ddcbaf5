/*
 * Two data holders for OPC UA items. Items pairs an id with a NodeId, a name and an untyped
 * handle. ItemValue carries one read result: the value, its timestamp, a quality string, its .NET
 * Type and access level, plus the item and subscription ids and the name and path. UAService reads
 * these fields when it logs each read and when it fills the request.
 */
using System;
using Opc.Ua;

namespace vs.com.welrilio.dds.util.opc_ua.brinotia.utiUAClient
{
    public class Items
    {
        private int _itemId;
        public int ItemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        private NodeId _itemNode;
        public NodeId ItemNode
        {
            get { return _itemNode; }
            set { _itemNode = value; }
        }

        private string _itemName;
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        private Object _itemHandle;
        public Object ItemHandle
        {
            get { return _itemHandle; }
            set { _itemHandle = value; }
        }
    }

    public class ItemValue
    {
        public int itemId { get; set; }
        public int subscriptionId { get; set; }
        public string itemName { get; set; }
        public string itemPath { get; set; }
        /// <summary>
        /// Untyped; UAService casts it to byte[] for the ByteString node and calls ToString on the
        /// others.
        /// </summary>
        public Object value { get; set; }
        public DateTime timeStamp { get; set; }
        public string quality { get; set; }
        public Type dataType { get; set; }
        public UAAccessLevel accessLevel { get; set; }
    }
}
