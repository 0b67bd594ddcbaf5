/*
 * Holds the state of one OPC UA item: its own integer key, its name and path, the last value read
 * with its timestamp and quality, and the Opc.Ua.NodeId and handle used to reach it on the server.
 * Every property passes straight through to its backing field with no checks. Nothing is set at
 * construction, so the reference members start null and ItemId starts at 0.
 */
using System;

namespace vs.com.welrilio.dds.util.opc_ua.brinotia.CommonUA
{
    public class UAItem
    {
        #region Field
        private int _itemId;         // OPC Item Id 自定義key
        private string _itemName;    // DA 存取Item名稱              
        /// <summary>
        /// This field is public and is the same storage that Value reads and writes, so an
        /// assignment through either one is seen through the other.
        /// </summary>
        public Object _value;        // 存放讀出來的數值
        /// <summary>
        /// Kept as text with no format enforced, so readers must parse whatever the writer stored.
        /// </summary>
        public string _timestamp;   // 存放讀出來的時間
        /// <summary>
        /// Not checked against the runtime type of Value, so the two can disagree.
        /// </summary>
        private Type _dataType;        // 存放型態     
        private string _description;  //   Item描述
        private string _quality;
        private string _itemPath; // Item路徑          
        //以下為Wrapper_Client需要的參數資訊,此為OPC DA 必須參數,非自定義命名

        private Opc.Ua.NodeId _item; // OPC Item物件
        /// <summary>
        /// Typed as object, so callers must cast it back to whatever they stored.
        /// </summary>
        private object _itemHandle;

        #endregion Field

        #region Property
        /// <summary>
        ///  關聯ID
        /// </summary>
        public int ItemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// Item名稱
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }
        /// <summary>
        ///  數值
        /// </summary>
        public Object Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// 時間
        /// </summary>
        public string TimeStamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// 資料型態
        /// </summary>
        public Type DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// 品質OPCQUALITY
        /// </summary>
        public string Quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        /// <summary>
        /// item路徑
        /// </summary>
        public string ItemPath
        {
            get { return _itemPath; }
            set { _itemPath = value; }
        }
        /// <summary>
        /// item完整路徑  
        /// </summary>
        public Opc.Ua.NodeId Item
        {
            get { return _item; }
            set { _item = value; }
        }
        /// <summary>
        /// Server Item物件Group.items   ; Item.items
        /// </summary>
        public object ItemHandle
        {
            get { return _itemHandle; }
            set { _itemHandle = value; }
        }
        #endregion Property

    }
}
