namespace vs.com.welrilio.dds.util.opc_ua.model.mes
{
    using System.Collections.Generic;
    using vs.com.welrilio.dds.util.opc_ua.itf;

    /// <summary>
    /// A machine; it may run the operations whose equipment groups it belongs to.
    /// </summary>
    public class MESEquipment
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public EQStatus Status { get; set; }
        public bool IsEnabled { get; set; }
        public List<string> EQGroups { get; private set; }

        public MESEquipment()
        {
            EQGroups = new List<string>();
        }
    }

    /// <summary>
    /// A step of a route, run by a machine of one of its equipment groups.
    /// </summary>
    public class MESOperation
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public bool IsEnabled { get; set; }
        public List<string> EQGrps { get; private set; }

        public MESOperation()
        {
            EQGrps = new List<string>();
        }
    }

    /// <summary>
    /// The operations of an item, in the order they are run.
    /// </summary>
    public class MESRoute
    {
        public string ID { get; set; }
        public List<MESOperation> OPs { get; private set; }

        public MESRoute()
        {
            OPs = new List<MESOperation>();
        }
    }

    public class MESFactory
    {
        public List<MESEquipment> EQs { get; private set; }

        public MESFactory()
        {
            EQs = new List<MESEquipment>();
        }
    }
}
