/*
 * Describes one OPC UA server connection: its id, name and endpoint, its retry settings, a
 * connected flag, the utiUAClient.Server wrapper that does the client work, and the subscriptions
 * opened on it, keyed by integer id. The class only stores these values. Nothing here connects,
 * retries or changes Connect, so callers must keep the flag and Wrapper in step themselves.
 */
using System.Collections.Generic;
using Opc.Ua;


namespace vs.com.welrilio.dds.util.opc_ua.brinotia.CommonUA
{
    public class UAServer
    {
        #region Field
        private int _serverId;             //Server id 
        private string _serverName;      // Server 名稱
        private string _endPoint;      // OPC Server 之ip or ComputerName  
        private string _description;
        /// <summary>
        /// Retry, RetryDelayTime and RetryCount are only stored here; their units and how they
        /// combine are left to the code that reads them.
        /// </summary>
        private bool _retry;
        private int _retryDelayTime;
        private int _retryCount;

        /// <summary>
        /// False on a new instance until a caller sets it.
        /// </summary>
        private bool _connect;
        //以下為Wrapper_Client需要的參數資訊
        private utiUAClient.Server _wrapper;  //OPC Server OPCServer object
        /// <summary>
        /// Each key maps to one UASubscription, and Dictionary.Add throws on a duplicate key.
        /// </summary>
        private Dictionary<int, UASubscription> _subscription; // Add集合 OPCGroups  
        #endregion

        #region Property

        public int ServerId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }
        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
        public string EndPoint
        {
            get { return _endPoint; }
            set { _endPoint = value; }
        }
        /// <summary>
        ///  敘述
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public bool Retry
        {
            get { return _retry; }
            set { _retry = value; }
        }
        public int RetryDelayTime
        {
            get { return _retryDelayTime; }
            set { _retryDelayTime = value; }
        }
        public int RetryCount
        {
            get { return _retryCount; }
            set { _retryCount = value; }
        }


        /// <summary>
        /// 是否已經連線到該OPC Server
        /// </summary>
        public bool Connect
        {
            get { return _connect; }
            set { _connect = value; }
        }
        /// <summary>
        /// OPC Server object
        /// </summary>
        public utiUAClient.Server Wrapper
        {
            get { return _wrapper; }
            set { _wrapper = value; }
        }
        /// <summary>
        /// OPC Group Collection 介接方式是以Group來對應每一個UTIUA Server物件
        /// </summary>
        public Dictionary<int, UASubscription> Subscription
        {
            get { return _subscription; }
            set { _subscription = value; }
        }
        #endregion

        /// <summary>
        /// Creates an empty dictionary so subscriptions can be added at once without a null check;
        /// the public setter can still replace it, even with null.
        /// </summary>
        public UAServer()
        {        
            Subscription = new Dictionary<int, UASubscription>();  
        }      




    }
}
