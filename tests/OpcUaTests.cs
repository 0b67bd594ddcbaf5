/*
 * Checks that the OPC UA client layer declines every operation. UAService.ReadItems returns code
 * E00000 with no data. Each Common call returns false or null and raises exactly one
 * MessageNotice.
 */
using System.Collections.Generic;
using System.Configuration;
using vs.com.welrilio.dds.util.opc_ua.brinotia.CommonUA;
using vs.com.welrilio.dds.util.opc_ua.brinotia.UAWebSvc;
using Xunit;

namespace Tests
{
    public class OpcUaTests
    {
        [Fact]
        public void The_trial_window_refuses_every_call_today()
        {
            // No session is passed, and the address comes from the equipment.address app setting.
            Result<List<vs.com.welrilio.dds.util.opc_ua.brinotia.utiUAClient.ItemValue>> read =
                new UAService().ReadItems(ConfigurationManager.AppSettings["equipment.address"], null, new List<string> { "ns=2;s=Demo.Static.Scalar.Int32" });
            Assert.Equal("E00000", read.Code);
            Assert.Null(read.ResultData);

            Common common = new Common();
            List<string> notices = new List<string>();
            common.MessageNotice += notices.Add;
            Assert.False(common.CreateServer(1, "server"));
            Assert.False(common.Connect(ConfigurationManager.AppSettings["equipment.address"]));
            Assert.Null(common.ReadItemSync("ns=2;s=Demo.Static.Scalar.Int32"));
            Assert.False(common.WriteItemSync("ns=2;s=Demo.Static.Scalar.Int32", 5));
            Assert.False(common.Disconnect());
            // There are five calls and five identical notices, so each refused call notifies once.
            Assert.Equal(new[] { "驗證失敗。", "驗證失敗。", "驗證失敗。", "驗證失敗。", "驗證失敗。" }, notices);

            // Nothing read, nothing to publish.
            new vs.com.welrilio.dds.util.opc_ua.service.IBrinotiaSCADAImpl().sendProductionData();
            // After a publish attempt with no read data, the machine update XML is null rather
            // than an empty document.
            Assert.Null(new UAService().MachineDataUpdateXml());
        }
    }
}
