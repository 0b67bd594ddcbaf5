using System.Collections.Generic;
using Opc.Ua; 
using vs.com.welrilio.dds.util.opc_ua.brinotia.utiUAClient;
namespace vs.com.welrilio.dds.util.opc_ua.brinotia.CommonUA
{
    /// <summary>
    /// One subscription with its update rate, change callback and items keyed by item id.
    /// </summary>
    public class UASubscription
    {
        #region Field  
        /// <summary>
        /// Its own id, kept separate from the server id, because the two share one key space.
        /// </summary>
        private int _id;                //因為Group ID跟Server ID是同一把Key,所以另外釐清, 存檔時以及DA配置以SubscriptionID為主,
        private string _name;       // Group名稱       
        /// <summary>
        /// Stored as given; zero or negative rates are not rejected here.
        /// </summary>
        private int _updateRate;   // Group / Subscription 更新率  
        //以下為Wrapper_Client需要的參數資訊
        private ClientSubscription _subscription;// Group   OPCgroup object
        private Dictionary<int, UAItem> _item; // Group 集合    OPCItems
        #endregion Fild

        #region Property  
        /// <summary>
        /// Group id  
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Gorup 名稱
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        ///  Gorup 更新率
        /// </summary>
        public int UpdateRate
        {
            get { return _updateRate; }
            set { _updateRate = value; }
        }
        /// <summary>
        /// OPCgroup object
        /// </summary>
        public ClientSubscription Subscription
        {
            get { return _subscription; }
            set { _subscription = value; }
        }
        /// <summary>
        /// Callback slot only; it stays null until assigned.
        /// </summary>
        public valueChanged DataChanged { get; set; }
        /// <summary>
        /// OPCItems
        /// </summary>
        public Dictionary<int, UAItem> Item
        {
            get { return _item; }
            set { _item = value; }
        }
        #endregion Property


        /// <summary>
        /// Creates an empty item dictionary so lookups work before any item is added; duplicate
        /// item ids still throw on Add.
        /// </summary>
        public UASubscription()
        {
            Item = new Dictionary<int, UAItem>();
        }
    }
}
