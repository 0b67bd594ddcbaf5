/*
 * Exercises the running program end to end through the single task that TheProgram starts. The
 * ERP, MES and SCADA windows are driven on their own UI threads, reaching private fields and
 * handlers by reflection. Results are read back from controls, from PostgreSQL tables and from the
 * platform log file. State carries over between facts: M001's IDLE status and 36.5 value, the
 * login u1 from H, and the MES form's lot dictionary. Waits use Until because updates cross
 * threads.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using vs.com.dalbero.easbg.easbu.dci.ped.impl;
using vs.com.welrilio.dds.util.opc_ua.model.iiot_gw;
using vs.com.welrilio.dds.util.opc_ua.model.mes;
using vs.com.welrilio.dds.util.opc_ua.service;
using vs.com.welrilio.dds.util.opc_ua.ui;
using Xunit;
using static Tests.TheProgram;

namespace Tests
{
    /// <summary>
    /// The jobs of the running program, started by the DCI host with the platform stand-in and
    /// PostgreSQL up; in name order, since they share its screens, and stop() comes last.
    /// </summary>
    [TestCaseOrderer("Tests.ByName", "Tests")]
    public class ProgramTests
    {
        [Fact]
        public void A_Start_opens_the_three_windows_and_the_heart_beats()
        {
            // The forms belong to their own threads, so Visible and Text are read through On
            // rather than directly.
            Until(() => new[] { ERP, MES, SCADA }.All(f => On(f, () => f.Visible)), "the windows to show");
            Assert.Equal(new[] { "ERP GUI", "MES GUI", "SCADA UI" }, new[] { ERP, MES, SCADA }.Select(f => On(f, () => f.Text)));
            int beats = DCIProcessLife.HeartBeats;
            // HeartBeats is a static counter; seeing it grow within 10 seconds shows the beat
            // keeps running after start.
            Until(() => DCIProcessLife.HeartBeats > beats, "a heart beat", 10);
        }

        [Fact]
        public void B_Scada_load_publishes_its_parameters_and_idle_to_the_mes_and_the_database()
        {
            // Nothing is clicked here: the SCADA form's load alone must publish 35, 5400 and 2.3
            // to the MES form. Arg3 is awaited, then Arg1 and Arg2 are read without waiting.
            Until(() => Text(MES, "tb_EQ1_Arg3_Value") == "2.3", "the parameters on the MES GUI");
            Assert.Equal("35", Text(MES, "tb_EQ1_Arg1_Value"));
            Assert.Equal("5400", Text(MES, "tb_EQ1_Arg2_Value"));
            // Yellow on the MES light and state 1 in both tables both mean IDLE; test L shows that
            // state 2 shows Red.
            Until(() => On(MES, () => Field<Label>(MES, "lbMachineStatus").BackColor) == Color.Yellow, "IDLE on the MES GUI");
            // Rows[0] is read without ordering, which relies on M001 having a single log row at
            // this point in the run.
            Assert.Equal(1, Sql("SELECT equipmentstate FROM tblemsequipmentstate WHERE equipmentno = 'M001'").Rows[0][0]);
            Assert.Equal(1, Sql("SELECT equipmentstate FROM tblemsequipmentstatelog WHERE equipmentno = 'M001'").Rows[0][0]);
        }

        [Fact]
        public void C_Scada_parameter_edit_reaches_the_mes_and_is_recorded()
        {
            On(SCADA, () =>
            {
                // The spaces show that the value is trimmed before publishing. The Leave handler
                // is private, so it is invoked by reflection with a null sender, as losing focus
                // would.
                Field<TextBox>(SCADA, "tb_EQ1_Arg1_Value").Text = " 36.5 ";
                SCADA.GetType().GetMethod("tb_EQ1_Arg1_Value_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(SCADA, new object[] { null, EventArgs.Empty });
            });
            Until(() => Text(MES, "tb_EQ1_Arg1_Value") == "36.5", "the new value on the MES GUI");
            DataTable current = Sql("SELECT parametervalue, recipeno FROM tbleqpparameterbasis WHERE equipmentno = 'M001' AND parameterno = '溫度A'");
            // The basis row holds the decimal 36.5 together with recipe RCP_001.
            Assert.Equal(36.5m, current.Rows[0][0]);
            Assert.Equal("RCP_001", current.Rows[0][1]);
            // This count of one is the baseline for the block below, where bad input and renames
            // must add no log row.
            Assert.Equal(1, Sql("SELECT * FROM tbleqpparameterbasislog WHERE equipmentno = 'M001' AND parameterno = '溫度A'").Rows.Count);

            // A value that is not a number, and a rename while the box holds it, stay in the boxes.
            Action<string> leave = box => SCADA.GetType().GetMethod(box + "_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(SCADA, new object[] { null, EventArgs.Empty });
            On(SCADA, () =>
            {
                // "abc" is not a number, so leaving the box must neither publish nor log it.
                Field<TextBox>(SCADA, "tb_EQ1_Arg1_Value").Text = "abc";
                leave("tb_EQ1_Arg1_Value");
                // The ID box is renamed and left while the value box still holds "abc", then set
                // back to 溫度A without a Leave, so later tests see the original ID.
                Field<TextBox>(SCADA, "tb_EQ1_Arg1_ID").Text = "溫度B";
                leave("tb_EQ1_Arg1_ID");
                Field<TextBox>(SCADA, "tb_EQ1_Arg1_ID").Text = "溫度A";
            });
            // One row for the whole machine means neither the bad value nor the rename reached the
            // log.
            Assert.Equal(1, Sql("SELECT * FROM tbleqpparameterbasislog WHERE equipmentno = 'M001'").Rows.Count);

            // A recipe typed in, not picked from the list, is recorded as typed.
            On(SCADA, () =>
            {
                // Setting Text instead of SelectedIndex types a recipe that need not be in the
                // list; the value is re-sent unchanged so only the recipe differs.
                Field<ComboBox>(SCADA, "cb_EQ1_RecipeNo").Text = "RCP_009";
                Field<TextBox>(SCADA, "tb_EQ1_Arg1_Value").Text = "36.5";
                leave("tb_EQ1_Arg1_Value");
            });
            Assert.Equal("RCP_009", Sql("SELECT recipeno FROM tbleqpparameterbasis WHERE equipmentno = 'M001' AND parameterno = '溫度A'").Rows[0][0]);
        }

        [Fact]
        public void D_Remote_command_001_resets_the_scada_counter_and_others_do_not()
        {
            // The counter starts at 7 so that a reset can be told apart from an untouched value.
            On(SCADA, () => Field<TextBox>(SCADA, "tb_EQ1_Actual_Cou").Text = "7");
            new IDCI_MESImpl().sendRemoteCommand("M001", "002", "XXX", "(no remark)");
            // Command 002 leaves the counter at 7 and the report-time label at "(n/a)".
            Assert.Equal("7", Text(SCADA, "tb_EQ1_Actual_Cou"));
            Assert.Equal("(n/a)", Text(SCADA, "lbl_EQ1_ReportTime"));

            new IDCI_MESImpl().sendRemoteCommand("M001", "001", "XXX", "(no remark)");
            // These are asserted without Until, so command 001 updates the SCADA form before
            // sendRemoteCommand returns.
            Assert.Equal("0", Text(SCADA, "tb_EQ1_Actual_Cou"));
            Assert.NotEqual("(n/a)", Text(SCADA, "lbl_EQ1_ReportTime"));
        }

        [Fact]
        public void E_Machine_start_runs_the_scada_production_loop_until_the_plan_is_met()
        {
            DateTime started = DateTime.Now;
            MESLot lot = new MESLot() { ID = "LOT-E", PlannedOutput = 3 };
            int produced = 0;
            lot.ReceiveProductionMessage += qty => produced += qty;
            ((DCI_MESForm)MES).m_dicsmeslot.Add(lot.ID, lot);
            // This is the MES counter before the run; it must grow by exactly the good quantity
            // recorded.
            int before = int.Parse(Text(MES, "tb_EQ1_Actual_Cou"));

            new IDCI_MESImpl().sendMachineStart("M001", "LOT-E", "CAR_001", "PlanOut", "3", "OP", "B-1");

            // Only log rows written since this test began count, ordered by eqpserialno, and they
            // are expected to be RUN (0) and then IDLE (1).
            Func<DataTable> states = () => Sql("SELECT equipmentstate FROM tblemsequipmentstatelog WHERE equipmentno = 'M001' AND starttime >= @p0 ORDER BY eqpserialno", started);
            Until(() => states().Rows.Count == 2, "RUN and IDLE");
            Assert.Equal(new object[] { 0, 1 }, states().Rows.Cast<DataRow>().Select(r => r[0]));
            Until(() => On(MES, () => Field<Label>(MES, "lbMachineStatus").BackColor) == Color.Yellow, "IDLE on the MES GUI");
            decimal good = (decimal)Sql("SELECT SUM(goodqty) FROM TBLWIPCONT_PARTIALOUT WHERE lotno = 'LOT-E' AND opno = 'B-1'").Rows[0][0];
            // The loop may record one unit past the plan of 3, so a good quantity of 3 or 4 is
            // accepted.
            Assert.InRange(good, 3m, 4m);
            // Production reports reach the lot on another thread; the quantities it receives must
            // add up to the table's good quantity.
            Until(() => produced == (int)good, "the lot's production reports");
            Assert.Equal(before + (int)good, int.Parse(Text(MES, "tb_EQ1_Actual_Cou")));
        }

        [Fact]
        public void F_Mes_start_button_needs_idle_a_positive_plan_and_ticked_parameters_within_limits()
        {
            // Each change below is checked at once, so the button's Enabled state must be
            // recomputed by the change itself.
            Func<bool> ready = () => On(MES, () => Field<Button>(MES, "btnStart").Enabled);
            // A plan of 4, with M001 IDLE from earlier tests and no ticked parameter, enables
            // start.
            On(MES, () => Field<TextBox>(MES, "tb_EQ1_Plan_Cou").Text = "4");
            Assert.True(ready());

            // Arg1 holds 36.5 from test C, so a minimum of 40 puts it outside its limit once the
            // box is ticked.
            On(MES, () => { Field<TextBox>(MES, "tb_EQ1_Arg1_Min").Text = "40"; Field<CheckBox>(MES, "cb_EQ1_Arg1_Check").Checked = true; });
            Assert.False(ready());
            On(MES, () => Field<TextBox>(MES, "tb_EQ1_Arg1_Min").Text = "30");
            On(MES, () => Field<CheckBox>(MES, "cb_EQ1_Arg1_Check").Checked = false);
            // After the minimum is lowered to 30, unticking and ticking again re-checks Arg1, and
            // 36.5 is within the limit.
            On(MES, () => Field<CheckBox>(MES, "cb_EQ1_Arg1_Check").Checked = true);
            Assert.True(ready());

            // Status 0 (RUN) disables start and 1 (IDLE) enables it, both pushed through the entry
            // point as a machine report.
            EntryPoint.updateMachineStatus("M001", 0);
            Assert.False(ready());
            EntryPoint.updateMachineStatus("M001", 1);
            Assert.True(ready());

            // Another machine's status is unknown until it reports one.
            On(MES, () => Field<ComboBox>(MES, "cb_EQ1_MachineNo").SelectedIndex = 1);
            Assert.False(ready());
            On(MES, () => Field<ComboBox>(MES, "cb_EQ1_MachineNo").SelectedIndex = 0);
            // Back on M001, start stays off until M001 reports again, so a status is not kept
            // across machine selection.
            Assert.False(ready());
            EntryPoint.updateMachineStatus("M001", 1);
            Assert.True(ready());

            // A plan of 0 disables start; Arg1 is then unticked so later tests do not meet its
            // limit check.
            On(MES, () => Field<TextBox>(MES, "tb_EQ1_Plan_Cou").Text = "0");
            Assert.False(ready());
            On(MES, () => Field<CheckBox>(MES, "cb_EQ1_Arg1_Check").Checked = false);
        }

        [Fact]
        public void G_Erp_create_mo_reaches_the_platform()
        {
            // A new WO number on each run ensures that the single matching log line comes from
            // this test.
            string wo = "WO-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            On(ERP, () =>
            {
                Field<TextBox>(ERP, "tb_WO_No").Text = wo;
                // PerformClick runs the handler on the UI thread before Invoke returns, and the
                // log is read straight after.
                Field<Button>(ERP, "btnCreateMO").PerformClick();
            });
            // PLATFORM_LOG names the file the platform writes kept requests to; exactly one
            // wo.create line by ERPuser may contain this WO.
            string kept = File.ReadAllLines(Environment.GetEnvironmentVariable("PLATFORM_LOG")).Single(l => l.StartsWith("KEPT ERPuser wo.create") && l.Contains(wo));
            foreach (string field in new[] { "wo_no", "wo_source", "unit_no", "item_no", "wo_qty", "factory_no" })
                Assert.Contains("name=\"" + field + "\"", kept);
            Assert.Contains("<datakey type=\"FOM\">", kept);
            // A value of 4 must appear as element text somewhere in the kept request.
            Assert.Contains(">4<", kept);
        }

        [Fact]
        public void H_Gateway_login_checks_account_and_password_and_joins_the_groups()
        {
            // The tables were truncated at start-up, so these are the only user and groups; u1 is
            // reused in test I.
            Sql("INSERT INTO tblusruserbasis VALUES ('u1', 'pw1'); INSERT INTO tblusrgroupbasis VALUES ('G1', 'one'), ('G2', 'two'); INSERT INTO tblusrusergroup VALUES ('u1', 'G1'), ('u1', 'G2')");
            LoginResponse ok = EntryPoint.login("u1", "pw1");
            Assert.Equal(0, ok.Status);
            Assert.True(Guid.TryParse(ok.Token, out _));
            // The token must parse as a GUID, and Groups is a comma list in no fixed order, hence
            // the sort.
            Assert.Equal(new[] { "G1", "G2" }, ok.Groups.Split(',').OrderBy(g => g));

            LoginResponse wrong = EntryPoint.login("u1", "pw2");
            // A wrong password gives status -1, no token and a fixed reason string.
            Assert.Equal(-1, wrong.Status);
            Assert.Null(wrong.Token);
            Assert.Equal("帳號不存在or密碼不正確", wrong.FailedReason);
        }

        [Fact]
        public void I_Gateway_lists_and_selects_the_ip_servers()
        {
            // "token" was never issued, so listing is refused, and ResultTable is still an empty
            // collection rather than null.
            IPServerInfoResponse refused = EntryPoint.getIPServerInfo("token");
            Assert.Equal(-1, refused.Status);
            Assert.Empty(refused.ResultTable);

            string token = EntryPoint.login("u1", "pw1").Token;
            // With u1's real token the call succeeds, and the truncated table yields an empty
            // list.
            IPServerInfoResponse none = EntryPoint.getIPServerInfo(token);
            Assert.Equal(0, none.Status);
            Assert.Empty(none.ResultTable);

            Sql("INSERT INTO tblgwipserver VALUES (1, 'A', 'http://a', 'acct', 'pw', 1), (2, 'B', 'http://b', 'acct', 'pw', 0)");
            // Server 1 starts enabled and server 2 not. Selecting 2 with the literal "token"
            // succeeds, so selection accepts a token that listing refuses.
            Assert.Equal(0, EntryPoint.selectIPServerInfo("token", "2").Status);
            IPServerInfoResponse servers = EntryPoint.getIPServerInfo(token);
            // After selecting 2, A reads 0 and B reads 1, so selecting one server disables the
            // others.
            Assert.Equal(new[] { "A:0", "B:1" }, servers.ResultTable.OrderBy(r => r.RecID).Select(r => r.IPServerName + ":" + r.IsEnabled));

            LoginResponse unknown = EntryPoint.selectIPServerInfo("token", "9");
            Assert.Equal(-1, unknown.Status);
            Assert.Equal("沒有找到資料", unknown.FailedReason);
            // The failed selection of recid 9 leaves isenabled as it was: 0 for server 1 and 1 for
            // server 2.
            Assert.Equal(new object[] { 0, 1 }, Sql("SELECT isenabled FROM tblgwipserver ORDER BY recid").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void J_Gateway_lists_the_platforms_gateway_product_and_its_services()
        {
            // Both calls accept the literal "token" and report exactly one product, UAGateway,
            // which every listed service belongs to.
            IPProductRegInfoResponse products = EntryPoint.getIPPrdRegInfo("token");
            Assert.Equal(0, products.Status);
            Assert.Equal("UAGateway", products.ResultTable.Single().PrdName);

            IPServiceRegInfoResponse services = EntryPoint.getIPSrvRegInfo("token");
            Assert.Equal(0, services.Status);
            Assert.NotEmpty(services.ResultTable);
            Assert.All(services.ResultTable, s => Assert.Equal("UAGateway", s.SrvName));
            Assert.Contains(services.ResultTable, s => s.Command == "ua.read.items" && s.CommandVersion == "1.0");
        }

        [Fact]
        public void K_Scada_records_status_parameters_and_output_with_the_codes_return_values()
        {
            IBrinotiaSCADAImpl scada = new IBrinotiaSCADAImpl();
            // A fixed instant makes the logged times exact: +75 minutes is 13:05:09 and +100 is
            // 13:30:09.
            DateTime t = new DateTime(2024, 3, 5, 11, 50, 9);
            // A first row is inserted, each later change closes the newest log row, also across
            // noon; each returns 2.
            Assert.Equal(2, scada.addMachineStatusChange("T-K", t, 1, "op"));
            Assert.Equal(2, scada.addMachineStatusChange("T-K", t.AddMinutes(75), 2, "op"));
            Assert.Equal(2, scada.addMachineStatusChange("T-K", t.AddMinutes(100), 0, "op"));
            // Each log row ends at the next change's start time, and the newest row stays open
            // with a null end time.
            Assert.Equal(new object[] { t.AddMinutes(75), t.AddMinutes(100), DBNull.Value }, Sql("SELECT endtime FROM tblemsequipmentstatelog WHERE equipmentno = 'T-K' ORDER BY starttime").Rows.Cast<DataRow>().Select(r => r[0]));
            // The current-state table keeps only the latest state, 0.
            Assert.Equal(0, Sql("SELECT equipmentstate FROM tblemsequipmentstate WHERE equipmentno = 'T-K'").Rows[0][0]);

            Assert.Equal(2, scada.addMachineParameterChange("T-K", t, "P1", 1.5, "R", "1.0", "0", ""));
            Assert.Equal(2, scada.addMachineParameterChange("T-K", t.AddMinutes(1), "P1", 2.5, "R", "1.0", "0", ""));
            // The second change overwrites the basis value, and the log closes the older row at +1
            // minute while the newest stays open.
            Assert.Equal(2.5m, Sql("SELECT parametervalue FROM tbleqpparameterbasis WHERE equipmentno = 'T-K'").Rows[0][0]);
            Assert.Equal(new object[] { t.AddMinutes(1), DBNull.Value }, Sql("SELECT revisedate FROM tbleqpparameterbasislog WHERE equipmentno = 'T-K' ORDER BY eqpparamdate").Rows.Cast<DataRow>().Select(r => r[0]));

            Assert.Equal(2, scada.addMachineProductionOutput("LOT-K", "B-1", t, 4, 2, 0, "op"));
            // The 2 passed here is what lands in goodqty.
            Assert.Equal(2m, Sql("SELECT goodqty FROM TBLWIPCONT_PARTIALOUT WHERE lotno = 'LOT-K'").Rows[0][0]);

            // Past 99 changes, two at the same instant are still closed in their order.
            IBrinotiaSCADAImpl busy = new IBrinotiaSCADAImpl();
            // There are 98 rows one second apart, then states 2 and 3 at the same +5 minute
            // instant, then 1 at +6: 101 rows in all.
            for (int i = 0; i < 98; i++) busy.addMachineStatusChange("T-K2", t.AddSeconds(i), 1, "op");
            busy.addMachineStatusChange("T-K2", t.AddMinutes(5), 2, "op");
            busy.addMachineStatusChange("T-K2", t.AddMinutes(5), 3, "op");
            busy.addMachineStatusChange("T-K2", t.AddMinutes(6), 1, "op");
            // State 3 shares its start time with state 2, yet it is the row the +6 change closes.
            Assert.Equal(t.AddMinutes(6), Sql("SELECT endtime FROM tblemsequipmentstatelog WHERE equipmentno = 'T-K2' AND equipmentstate = 3").Rows[0][0]);
        }

        [Fact]
        public void L_Scada_status_pick_reaches_the_mes_and_the_database()
        {
            Func<Color> light = () => On(MES, () => Field<Label>(MES, "lbMachineStatus").BackColor);
            Func<object> state = () => Sql("SELECT equipmentstate FROM tblemsequipmentstate WHERE equipmentno = 'M001'").Rows[0][0];
            // In the SCADA status list, index 2 gives state 2 and a Red MES light, and index 1
            // gives state 1 and Yellow.
            On(SCADA, () => Field<ComboBox>(SCADA, "cb_EQ1_Status").SelectedIndex = 2);
            Until(() => light() == Color.Red, "DOWN on the MES GUI");
            Assert.Equal(2, state());
            // Returning to IDLE leaves M001 ready for the start button in test M.
            On(SCADA, () => Field<ComboBox>(SCADA, "cb_EQ1_Status").SelectedIndex = 1);
            Until(() => light() == Color.Yellow, "IDLE on the MES GUI");
            Assert.Equal(1, state());
        }

        [Fact]
        public void M_Mes_start_runs_the_mo_and_a_second_click_waits_for_it()
        {
            DCI_MESForm mes = (DCI_MESForm)MES;
            On(MES, () => Field<TextBox>(MES, "tb_EQ1_Plan_Cou").Text = "2");
            Until(() => On(MES, () => Field<Button>(MES, "btnStart").Enabled), "the start button");
            DateTime started = DateTime.Now;
            MESLot lot = On(MES, () =>
            {
                // Both clicks run inside one Invoke with the dictionary cleared first. A single
                // entry afterwards shows that the second click added no lot while the first MO was
                // running.
                mes.m_dicsmeslot.Clear();
                Field<Button>(MES, "btnStart").PerformClick();
                Field<Button>(MES, "btnStart").PerformClick();
                // The first lot is kept here alone, so the MO ends with its first operation.
                MESLot first = mes.m_dicsmeslot.Values.Single();
                mes.m_dicsmeslot.Clear();
                return first;
            });
            Assert.Equal(2, lot.PlannedOutput);
            Assert.Equal("B-1", lot.CurrentOP.ID);
            // RUN is recorded for the lot's machine, IDLE for the SCADA UI's own.
            Func<int> states = () => Sql("SELECT * FROM tblemsequipmentstatelog WHERE starttime >= @p0", started).Rows.Count;
            Until(() => states() == 2, "RUN and IDLE of the lot");
            // B-1 must record 2 or 3 good units for the lot, one past the plan being allowed as in
            // test E.
            Assert.InRange((decimal)Sql("SELECT SUM(goodqty) FROM TBLWIPCONT_PARTIALOUT WHERE lotno = @p0 AND opno = 'B-1'", lot.ID).Rows[0][0], 2m, 3m);
        }

        [Fact]
        public void Z_Stop_closes_the_windows_and_ends_the_task()
        {
            // The form objects are captured before Stop, so their disposal can be checked
            // afterwards.
            Form[] forms = { ERP, MES, SCADA };
            // A window that the user closed first is left as it is.
            On(ERP, () => ERP.Close());
            Until(() => ERP.IsDisposed, "the ERP GUI to close");
            DCIHost.Host.Stop(Task);
            // IsStopped is checked right after Stop returns, while the windows are only awaited,
            // so they may close after Stop returns.
            Assert.True(((DCIApplicationBase)Task).IsStopped);
            Until(() => forms.All(f => f.IsDisposed), "the windows to close");
        }
    }
}
