/*
 * Wraps an OPC UA client behind one object that holds a single UAServer record and its client
 * Wrapper, catching exceptions in its operations and reporting them through the MessageNotice
 * event instead of throwing. The constructor checks the current clock ticks against a fixed tick
 * window once, and the create, connect, disconnect, read and write methods return false or null
 * with a message when that check failed. Callers are expected to call CreateServer first, then
 * Connect, then ReadItemSync or WriteItemSync, and Disconnect last. Connect registers
 * Session_Alive as the keep-alive callback, so the Connect flag on the server record is updated
 * both by these methods and by session state changes.
 */
using System;
using Opc.Ua;
using Opc.Ua.Client;
using vs.com.welrilio.dds.util.opc_ua.brinotia.utiUAClient;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace vs.com.welrilio.dds.util.opc_ua.brinotia.CommonUA
{
    /// <summary>
    /// OPC UA共用程式
    /// </summary>
    public class Common
    {
        private readonly SynchronizationContext m_SyncContext;

        /// <summary>
        /// 實體Server
        /// </summary>
        private UAServer _server;

        /// <summary>
        /// 開始時間(2018/01/01 00:00:00)
        /// </summary>
        private const long _dateTimeStart = 636503616000000000L;

        /// <summary>
        /// 結束時間(2018/06/30 00:00:00)
        /// </summary>
        private const long _dateTimeEnd = 636659136000000000L;

        /// <summary>
        /// 當日時間
        /// </summary>
        private long _timeToDay;

        /// <summary>
        /// 驗證結果
        /// </summary>
        private bool _verification = false;

        /// <remarks/>
        /// <param name="errorMessage">錯誤訊息</param>
        public delegate void ErrorEventHandler(string errorMessage);

        /// <summary>
        /// 錯誤通知
        /// </summary>
        public event ErrorEventHandler MessageNotice = (e) => { };

        /// <remarks/>
        /// <param name="items">訂閱物件</param>
        public delegate void DataChangedEventHandler(List<ItemValue> items);

        /// <summary>
        /// 訂閱通知
        /// </summary>
        public event DataChangedEventHandler DataChangedNotice = (e) => { };

        /// <remarks/>
        /// <param name="ServerName">Server名稱</param>
        public delegate void LostConnectEventHandler(string ServerName);

        /// <summary>
        /// 通訊異常通知
        /// </summary>
        public event LostConnectEventHandler ConnectLostNotice = (e) => { };

        /// <summary>
        /// OPC UA共用程式建構子
        /// </summary>
        public Common()
        {
            // _timeToDay must be set before verificationTime runs, because that method compares it
            // against the window; the check runs only here, so an instance created inside the
            // window keeps passing however long it lives.
            _timeToDay = DateTime.Now.Ticks;
            _verification = verificationTime();
            m_SyncContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// 析構子
        /// </summary>
        ~Common()
        {
            _server = null;
        }

        /// <summary>
        /// 時間驗證。
        /// </summary>
        /// <returns>驗證結果(True or False)</returns>
        private bool verificationTime()
        {
            // Starts true and is cleared by either bound check, so the result is true only when
            // start <= now <= end; both bounds are inclusive because equal ticks give a difference
            // of zero, which fails neither test, while one tick before the start gives -1 and a
            // false result.
            bool result = true;

            // 大於開始時間
            if (_timeToDay - _dateTimeStart < 0)
            {
                result = false;
            }
            // 小於結束時間
            if ((_timeToDay - _dateTimeEnd)  > 0)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 建立實體Server。
        /// </summary>
        /// <param name="serverId">Server號碼</param>
        /// <param name="serverName">Server名稱</param>
        /// <returns>回傳True or False</returns>
        public bool CreateServer(int serverId, string serverName,bool retry=false, int retryCount=-1, int delayTime=-1)
        {
			// Only one server record is allowed per instance: a second call leaves the existing
			// record untouched and returns false with a message. The retry settings are stored on
			// the record exactly as passed, including the -1 defaults.
			bool result=false;
			if (_verification)
            {
                try
                {
                    if (_server == null)
                    {
                        _server = new UAServer();
                        _server.ServerId = serverId;
                        _server.ServerName = serverName;
                        _server.Retry = retry;
                        _server.RetryCount = retryCount;
                        _server.RetryDelayTime = delayTime;
                        // Connect, Disconnect, ReadItemSync and WriteItemSync all go through this
                        // Wrapper, which is why CreateServer has to succeed before any of them.
                        _server.Wrapper = new utiUAClient.Server();
                        result = true;
                    }
                    else
                    {
                        result = false;
                        MessageNotice.Invoke("Server已建立。");
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                    MessageNotice.Invoke(string.Format("Server建立失敗。{0}",ex.ToString()));
                }
                return result;
            }
            else
            {
                result = false;
                MessageNotice.Invoke("驗證失敗。");
                return result;
            }
        }

        /// <summary>
        /// 連線。
        /// </summary>
        /// <param name="endPointUrl">EndPointURL</param>
        /// <returns>回傳True or False</returns>
        public bool Connect(string endPointUrl)
        {
            bool result = false;
            if (_verification)
            {
                if (_server != null)
                {
                        try
                        {
                        // Passing Session_Alive here ties keep-alive callbacks to this instance,
                        // so after this point the Connect flag can also be changed from that
                        // callback.
                        _server.Wrapper.Connect(endPointUrl, new SessionAlive(Session_Alive));
                        // The flag is set only after the wrapper's Connect returns without
                        // throwing.
                        _server.Connect = true;
                        result = true;
                    }
                    catch (Exception ex)
                        {
                            // If an earlier Connect had succeeded, the old session is closed
                            // before the flag is cleared.
                            MessageNotice.Invoke(string.Format("連線失敗。{0}", ex.ToString()));
                            if (_server.Connect)
                            {
                                Disconnect();
                            }
                            _server.Connect = false;
                            result = false;
                        }
                }
                else
                {
                    result = false;
                    MessageNotice.Invoke("Server尚未建立。");
                }
            }
            else
            {
                result = false;
                MessageNotice.Invoke("驗證失敗。");
            }
            return result;
        }

        /// <summary>
        /// 斷線。
        /// </summary>
        /// <returns>回傳True or False</returns>
        public bool Disconnect()
        {
			// dis keeps -1 unless the wrapper's Disconnect returns, and only a return of 0 counts
			// as success.
			int dis = -1;
			bool result=false;
			if (_verification)
            {
                if (_server != null)
                {
                    try
                    {
                            dis = _server.Wrapper.Disconnect();
                        if (dis == 0)
                        {
                            if (_server.Subscription.Count != 0)
                            {
                                // ToList takes a snapshot of the subscription entries so the
                                // removal calls walk a fixed list; each entry's Value.Subscription
                                // is handed to the wrapper for removal.
                                _server.Subscription.ToList().ForEach(e =>
                                {
                                    _server.Wrapper.RemoveSubscription(e.Value.Subscription);
                                });
                            }
                            result = true;
                            _server.Connect = false;
                        }
                        else
                        {
                            // A nonzero return, like an exception below, leaves the flag true so
                            // the session is still treated as open.
                            _server.Connect = true;
                            result = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        _server.Connect = true;
                        result = false;
                        MessageNotice.Invoke(string.Format("關閉連線錯誤。{0}",ex.ToString()));
                    }
                }
                else
                {
                    // With no server record this returns false without raising MessageNotice,
                    // unlike the other failure paths.
                    result = false;
                }
            }
            else
            {
                result = false;
                MessageNotice.Invoke("驗證失敗。");
            }
            return result;
        }

        /// <summary>
        /// 同步讀點位。
        /// </summary>
        /// <param name="itemPath">點位路逕</param>
        /// <returns>回傳資料(ItemValue)</returns>
        public ItemValue ReadItemSync(string itemPath)
        {
            ItemValue itemValue = null;
            if (_verification)
            {
                // Calling this before CreateServer leaves _server null; the resulting exception is
                // caught below, so the caller gets null and a message.
                try
                {
                    //應用程式建立NodeID Client
                    NodeId nodeId = new NodeId(itemPath);

                    //新增NodeID
                    NodeIdCollection readNodeIds = new NodeIdCollection();
                    readNodeIds.Add(nodeId);

                    DataValueCollection dataValues = null;
                    DataValueCollection accessLevels = null;

                    //讀取節點值
                    _server.Wrapper.ReadValues(readNodeIds, out dataValues);

                    //讀取屬性:只讀、可讀、可讀寫
                    _server.Wrapper.GetNodeAccessLevel(readNodeIds, out accessLevels);

                    // The value and the access level must come back with equal counts. If
                    // accessLevels is null, the count check throws and the catch returns null.
                    if (dataValues != null && dataValues.Count > 0 && dataValues.Count == accessLevels.Count)
                    {
                        // itemValue is assigned before its fields, so an exception while filling a
                        // later field returns the item with only the fields set so far instead of
                        // null. Name and path both hold the node id string.
                        itemValue = new ItemValue();
                        itemValue.itemName = itemPath;
                        itemValue.itemPath = itemPath;
                        itemValue.value = dataValues[0].Value;
                        // dataType is the runtime type of the value the server returned;
                        // WriteItemSync depends on it to convert values before writing.
                        itemValue.dataType = dataValues[0].Value.GetType();
                        itemValue.quality = dataValues[0].StatusCode.ToString();
                        // Enum.Parse accepts numeric text as well as member names, so an access
                        // level that reads back as 3 becomes the UAAccessLevel value 3.
                        itemValue.accessLevel = (UAAccessLevel)Enum.Parse(typeof(UAAccessLevel), accessLevels[0].Value.ToString());
                    }
                }
                catch (Exception ex)
                {
                    MessageNotice.Invoke(string.Format("讀取點位失敗。{0}", ex.ToString()));
                    return itemValue;
                }
            }
            else
            {
                MessageNotice.Invoke("驗證失敗。");
            }
            return itemValue;
        }

        /// <summary>
        /// 同步寫點位。
        /// </summary>
        /// <param name="itemPath">點位路逕</param>
        /// <param name="value">寫入值</param>
        /// <returns>回傳True or False</returns>
        public bool WriteItemSync(string itemPath, object value)
        {
			bool result= false;
			if (_verification)
            {
                try
                {
                    //先讀取原始資料
                    ItemValue readValue=ReadItemSync(itemPath);
                    //應用程式建立NodeID Client
                    NodeIdCollection writeNodeIds = new NodeIdCollection() { new NodeId(itemPath) };

                    // The caller's value is converted to the type the read reported, e.g. the
                    // string "12" for a node whose value read back as Int32 becomes the Int32 12;
                    // a conversion that fails throws and is caught below.
                    Variant tempVariant = new Variant(Convert.ChangeType(value, readValue.dataType));
                    DataValue values = new DataValue(tempVariant);
                    DataValueCollection writeValues = new DataValueCollection() { values };

                    // results stays null unless the wrapper fills it; a missing, empty or non-good
                    // result leaves the return false without any MessageNotice.
                    StatusCodeCollection results = null;
                    //寫入點位值
                    _server.Wrapper.WriteValues(writeNodeIds, writeValues, out results);

                    // Success means the server's status code for the node is good.
                    if (results != null && results.Count > 0 && StatusCode.IsGood(results[0]))
                    {
                        result = true;
                        writeNodeIds = null;
                        values = null;
                        writeValues = null;
                        results = null;
                    }

                }
                catch(Exception ex)
                {
                    result = false;
                    MessageNotice.Invoke(string.Format("寫入點位失敗。{0}",ex.ToString()));
                }
            }
            else
            {
                result = false;
                MessageNotice.Invoke("驗證失敗。");
            }
            return result;
        }

        /// <summary>
        /// Server連線通知
        /// </summary>
        public void Session_Alive(Session session, KeepAliveEventArgs e)
        {
            // This callback is registered only by Connect, which runs only when a server record
            // exists. Running sets the flag, Shutdown raises ConnectLostNotice with the server
            // name but leaves the flag as it was, and every other state clears the flag.
            switch (e.CurrentState)
            {
                case ServerState.Running:
                    _server.Connect = true;
                    break;
                case ServerState.Shutdown:
                    ConnectLostNotice.Invoke(_server.ServerName);
                    break;
                default:
                    _server.Connect = false;
                    break;
            }
        }
    }
}
