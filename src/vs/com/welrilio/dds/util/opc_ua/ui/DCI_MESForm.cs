/*
 * Shows one equipment panel where an operator picks an MO, operation, machine and lot split,
 * watches the selected machine's status and parameter readings, and starts production once the
 * conditions are met. The constructor builds a fixed factory of seven machines in three groups,
 * three operations each tied to one group, and one route stored under "Item001". Outside callers
 * push status, parameter and production reports through the public update methods, which run their
 * UI work through Invoke and then call updateMachineStartButton to re-evaluate readiness. That
 * method sets m_ps, which btnStart_Click reads before creating an MES_MO, listening for its lots
 * and starting the next lot each time one reaches Status 2, until the MO reports IsDone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using vs.com.welrilio.dds.util.opc_ua.itf;
using vs.com.welrilio.dds.util.opc_ua.model;
using vs.com.welrilio.dds.util.opc_ua.model.mes;
using vs.com.welrilio.dds.util.opc_ua.service;

namespace vs.com.welrilio.dds.util.opc_ua.ui
{
    public partial class DCI_MESForm : Form
    {
        /// <summary>
        /// Lots in progress, keyed by lot ID: a lot is added when the MO announces it and removed
        /// once its Status becomes 2.
        /// </summary>
        public Dictionary<string, MESLot> m_dicsmeslot = new Dictionary<string, MESLot>();
        /// <summary>
        /// MOs in progress, keyed by MO number; while a number is present, btnStart_Click will not
        /// start it again.
        /// </summary>
        Dictionary<string, MES_MO> m_dicsmesmo = new Dictionary<string, MES_MO>();
        /// <summary>
        /// Routes keyed by item; only "Item001" is filled, and that is the key btnStart_Click
        /// passes to every startLot call.
        /// </summary>
        Dictionary<string, MESRoute> m_dicsmesrut = new Dictionary<string, MESRoute>();
        /// <summary>
        /// Factory whose EQs list is filled in the constructor and passed with the routes to each
        /// startLot call.
        /// </summary>
        MESFactory m_mesfac = new MESFactory();

        public DCI_MESForm()
        {
            InitializeComponent();
            // Setting SelectedIndex raises the SelectedIndexChanged handlers that fill
            // SelectedMachineNo, PlanLotPoportion, PlanLotInterval and SelectedMONo; cb_EQ1_OP has
            // no handler. Index 0 of the machine list is "M001", which is not one of the seven
            // equipment IDs built below.
            cb_EQ1_MachineNo.SelectedIndex = 0;
            cb_EQ1_PlanLotPoportion.SelectedIndex = 0;
            cb_EQ1_PlanLotInterval.SelectedIndex =  0;
            cb_EQ1_MONo.SelectedIndex = cb_EQ1_OP.SelectedIndex = 0;
            // Seven machines, all IDLE and enabled: numbers 01 to 03 go in EQGrp1, 04 and 05 in
            // EQGrp2, 06 and 07 in EQGrp3.
            MESEquipment eq1 = new MESEquipment()
            {
                Name ="M2018030901",
                 ID ="M2018030901",
                  Status =  EQStatus.IDLE,
                  IsEnabled = true    };
            eq1.EQGroups.Add("EQGrp1");
            MESEquipment eq2 = new MESEquipment()
            {
                Name = "M2018030902",
                ID = "M2018030902",
                Status = EQStatus.IDLE,
                IsEnabled = true
            };
            eq2.EQGroups.Add("EQGrp1");
            MESEquipment eq3 = new MESEquipment()
            {
                Name = "M2018030903",
                ID = "M2018030903",
                Status = EQStatus.IDLE,
                IsEnabled = true
            };
            eq3.EQGroups.Add("EQGrp1");
            MESEquipment eq4 = new MESEquipment()
            {
                Name = "M2018030904",
                ID = "M2018030904",
                Status = EQStatus.IDLE,
                IsEnabled = true
            };
            eq4.EQGroups.Add("EQGrp2");
            MESEquipment eq5 = new MESEquipment()
            {
                Name = "M2018030905",
                ID = "M2018030905",
                Status = EQStatus.IDLE,
                IsEnabled = true
            };
            eq5.EQGroups.Add("EQGrp2");
            MESEquipment eq6 = new MESEquipment()
            {
                Name = "M2018030906",
                ID = "M2018030906",
                Status = EQStatus.IDLE,
                IsEnabled = true
            };
            eq6.EQGroups.Add("EQGrp3");
            MESEquipment eq7 = new MESEquipment()
            {
                Name = "M2018030907",
                ID = "M2018030907",
                Status = EQStatus.IDLE,
                IsEnabled = true
            };
            eq7.EQGroups.Add("EQGrp3");
            m_mesfac.EQs.Add(eq1);
            m_mesfac.EQs.Add(eq2);
            m_mesfac.EQs.Add(eq3);
            m_mesfac.EQs.Add(eq4);
            m_mesfac.EQs.Add(eq5);
            m_mesfac.EQs.Add(eq6);
            m_mesfac.EQs.Add(eq7);
            // Each operation lists one equipment group: B-1 uses EQGrp1, B-2 uses EQGrp2, B-3 uses
            // EQGrp3.
            MESOperation op1 = new MESOperation()
            {
                Name = "B-1",
                 ID = "B-1",
                  IsEnabled = true
            };
            op1.EQGrps.Add("EQGrp1");
            MESOperation op2 = new MESOperation()
            {
                Name = "B-2",
                ID = "B-2",
                IsEnabled = true
            };
            op2.EQGrps.Add("EQGrp2");
            MESOperation op3 = new MESOperation()
            {
                Name = "B-3",
                ID = "B-3",
                IsEnabled = true
            };
            op3.EQGrps.Add("EQGrp3");
            // Route1 holds the operations added in the order B-1, B-2, B-3.
            MESRoute rut1 = new MESRoute() {
                  ID = "Route1",
             };
            rut1.OPs.Add(op1);
            rut1.OPs.Add(op2);
            rut1.OPs.Add(op3);
            m_dicsmesrut.Add("Item001", rut1);
        }

        /// <summary>
        /// Adds a production report to the shown actual count. If selecting the reporting machine
        /// changes the selection, the change handler resets m_MachineStatus to -1.
        /// </summary>
        public void updateMachineProduction(string sMachineNo, int ProducedQty, DateTime dtReport)
        {
            this.Invoke(new Action(() => {
                cb_EQ1_MachineNo.SelectedItem = sMachineNo;
                // int.Parse needs the box to hold an integer; it starts at "0" and btnStart_Click
                // resets it to "0". Example: the box holds "5" and a report of 3 arrives, so it
                // becomes "8".
                int iORICou = int.Parse(tb_EQ1_Actual_Cou.Text);
                tb_EQ1_Actual_Cou.Text = (iORICou + ProducedQty).ToString();
                Console.WriteLine("\nDCI_MESForm.updateMachineProduction> RCV RPT {0} {1} {2}", iORICou, ProducedQty, tb_EQ1_Actual_Cou.Text);
                lbl_EQ1_ReportTime.Text = dtReport.ToString();
            }));
        }

        /// <summary>
        /// Does nothing unless updateMachineStartButton last set the status to READY, or while the
        /// selected MO is still running.
        /// </summary>
        void btnStart_Click(object sender, EventArgs e)
        {
            if (m_ps == ProductionStatus.READY && !m_dicsmesmo.ContainsKey(SelectedMONo)) {
                // One IDCI_MESImpl per started MO; the lot handler below captures it, so commands
                // for every lot of this MO go through the same instance.
                IDCI_MES imes = new IDCI_MESImpl();
                MES_MO mesmo1 = new MES_MO() {
                      ID = SelectedMONo };
                        // Planned output comes from PlanOutputCou and the lot split from the value
                        // chosen in the split list.
                        mesmo1.PlannedOutput = PlanOutputCou;
                        mesmo1.LotDividedByPoportion = PlanLotPoportion;
                // The MO number stays present until its MO has finished and been removed.
                m_dicsmesmo.Add(SelectedMONo, mesmo1);
                // Resetting to "0" makes updateMachineProduction count from zero for this MO.
                tb_EQ1_Actual_Cou.Text = "0";
                // Attached before the startLot call at the end, so the handler is already in place
                // whenever the MO raises SendProductionMessage for a lot.
                mesmo1.SendProductionMessage += (meslot) =>
                {
                    // Per-lot handler: passes each output report to the lot; when the lot's Status
                    // is 2 it drops the lot, asks the MO for the next lot on the same route and
                    // factory, and removes the MO once IsDone.
                    meslot.ReceiveProductionMessage += (LotOutputReport) => {
                        meslot.receiveOutput(LotOutputReport);
                        if (meslot.Status == 2)
                        {
                            m_dicsmeslot.Remove(meslot.ID);
                            mesmo1.startLot("Item001", m_dicsmesrut, m_mesfac);
                            if (mesmo1.IsDone)
                            {
                                m_dicsmesmo.Remove(mesmo1.ID);
                                MessageBox.Show("MO is done.");
                            }
                        }
                    };
                    // The lot is registered before any command goes out, and both commands target
                    // the lot's current machine. The last argument alternates names and values:
                    // "PlanOut", the planned output, "OP", the operation ID.
                    m_dicsmeslot.Add(meslot.ID, meslot);
                    imes.sendRemoteCommand(meslot.CurrentEQ.ID, "001", "XXX", "(no remark)");
                    imes.sendMachineStart(meslot.CurrentEQ.ID, meslot.ID, "CAR_001", new string[] { "PlanOut", meslot.PlannedOutput.ToString(), "OP", meslot.CurrentOP.ID.ToString() });
                };
                mesmo1.startLot( "Item001", m_dicsmesrut, m_mesfac);
            }
        }

        /// <summary>
        /// Reports for machines other than the selected one are dropped before Invoke. The
        /// parameter ID is compared with the three ID boxes in turn and the first match receives
        /// the value. An ID that matches none changes nothing, but readiness is still re-evaluated.
        /// </summary>
        public void updateMachineParameter(string sMachineNo,
                                           string sParamID, string sParamValue)
        {
            if (sMachineNo != SelectedMachineNo) return;
            this.Invoke(new Action(() => {
                if (tb_EQ1_Arg1_ID.Text == sParamID)
                {
                    tb_EQ1_Arg1_Value.Text = sParamValue;
                }
                else if (tb_EQ1_Arg2_ID.Text == sParamID)
                {
                    tb_EQ1_Arg2_Value.Text = sParamValue;
                }
                else if (tb_EQ1_Arg3_ID.Text == sParamID)
                {
                    tb_EQ1_Arg3_Value.Text = sParamValue;
                }
                updateMachineStartButton();
            }));
        }

        /// <summary>
        /// -1 means no status has been received. Only IDLE lets the start button enable.
        /// </summary>
        private int m_MachineStatus = -1;

        public void updateMachineStatus(string sMachineNo, int MachineStatus)
        {
            string sOldMachineNo = SelectedMachineNo;
            if (sMachineNo != SelectedMachineNo) return;
            // Stored before Invoke, so the updateMachineStartButton call inside the delegate sees
            // the new status.
            m_MachineStatus = MachineStatus;
            this.Invoke(new Action(() => {
                // Codes outside EQStatus leave the colour unchanged.
                switch (MachineStatus)
                {
                    case (int)EQStatus.RUN:
                        lbMachineStatus.BackColor = Color.Green;
                        break;
                    case (int)EQStatus.IDLE:
                        lbMachineStatus.BackColor = Color.Yellow;
                        break;
                    case (int)EQStatus.DOWN:
                        lbMachineStatus.BackColor = Color.Red;
                        break;
                    case (int)EQStatus.SETUP:
                        lbMachineStatus.BackColor = Color.Blue;
                        break;
                    case (int)EQStatus.SHUTDOWN:
                        lbMachineStatus.BackColor = Color.Gray;
                        break;
                    // FIXING and MAINTENANCE share one colour.
                    case (int)EQStatus.FIXING:
                        lbMachineStatus.BackColor = Color.Aquamarine;
                        break;
                    case (int)EQStatus.MAINTENANCE:
                        lbMachineStatus.BackColor = Color.Aquamarine;
                        break;
                }
                updateMachineStartButton();
            }));
        }

        /// <summary>
        /// Ticking a box disables its limit boxes, so limits can be edited only while the check is
        /// off; every change re-evaluates readiness.
        /// </summary>
        void cb_EQ1_Arg1_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_EQ1_Arg1_Check.Checked)
            {
                tb_EQ1_Arg1_Max.Enabled = tb_EQ1_Arg1_Min.Enabled = false;
            }
            else
            {
                tb_EQ1_Arg1_Max.Enabled = tb_EQ1_Arg1_Min.Enabled = true;
            }
            updateMachineStartButton();
        }

        /// <summary>
        /// Same as the parameter 1 handler, for parameter 2.
        /// </summary>
        void cb_EQ1_Arg2_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_EQ1_Arg2_Check.Checked)
            {
                tb_EQ1_Arg2_Max.Enabled = tb_EQ1_Arg2_Min.Enabled = false;
            }
            else
            {
                tb_EQ1_Arg2_Max.Enabled = tb_EQ1_Arg2_Min.Enabled = true;
            }
            updateMachineStartButton();
        }

        /// <summary>
        /// Same as the parameter 1 handler, for parameter 3.
        /// </summary>
        void cb_EQ1_Arg3_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_EQ1_Arg3_Check.Checked)
            {
                tb_EQ1_Arg3_Max.Enabled = tb_EQ1_Arg3_Min.Enabled = false;
            }
            else
            {
                tb_EQ1_Arg3_Max.Enabled = tb_EQ1_Arg3_Min.Enabled = true;
            }
            updateMachineStartButton();
        }

        void tb_EQ1_Plan_Cou_TextChanged(object sender, EventArgs e)
        {
            // Example: " 12 " becomes "12" and sets PlanOutputCou to 12.
            tb_EQ1_Plan_Cou.Text = tb_EQ1_Plan_Cou.Text.Trim();
            int iPCou = 0;
            int.TryParse(tb_EQ1_Plan_Cou.Text, out iPCou);
            // A count of zero, a negative count, or text that is not a number leaves PlanOutputCou
            // at its previous value, and the start button waits for a valid one.
            if (iPCou > 0) PlanOutputCou = iPCou;
            updateMachineStartButton();
        }

        /// <summary>
        /// Read by btnStart_Click as the MO's planned output; starts at 0.
        /// </summary>
        int PlanOutputCou { get; set; }

        /// <summary>
        /// Sets m_ps and the start button. A parameter is checked only when its box is ticked and
        /// its ID is not empty. All checked parameters must lie inside their limits, the machine
        /// status must be IDLE, and the plan count must be positive.
        /// </summary>
        void updateMachineStartButton()
        {
            bool bIsReady = true;
            if (cb_EQ1_Arg1_Check.Checked && 
                !string.IsNullOrEmpty(tb_EQ1_Arg1_ID.Text))
            {
                // An empty or non-numeric limit leaves that side open at float.MinValue or
                // float.MaxValue. Example: Min "10", Max empty and value "25" pass; a value of
                // "abc" parses as 0 and fails against Min 10.
                float fValMin = float.MinValue; try { fValMin = float.Parse(tb_EQ1_Arg1_Min.Text); } catch (Exception) { }
                float fValMax = float.MaxValue; try { fValMax = float.Parse(tb_EQ1_Arg1_Max.Text); } catch (Exception) { }
                float fNowValue = 0;
                float.TryParse(tb_EQ1_Arg1_Value.Text, out fNowValue);
                if (fNowValue < fValMin || fNowValue > fValMax)
                {
                    bIsReady = false;
                }
            }
            // Because the test starts with bIsReady, parameters 2 and 3 are not checked once an
            // earlier one has failed.
            if (bIsReady && cb_EQ1_Arg2_Check.Checked &&
                !string.IsNullOrEmpty(tb_EQ1_Arg2_ID.Text))
            {
                float fValMin = float.MinValue; try { fValMin = float.Parse(tb_EQ1_Arg2_Min.Text); } catch (Exception) { }
                float fValMax = float.MaxValue; try { fValMax = float.Parse(tb_EQ1_Arg2_Max.Text); } catch (Exception) { }
                float fNowValue = 0;
                float.TryParse(tb_EQ1_Arg2_Value.Text, out fNowValue);
                if (fNowValue < fValMin || fNowValue > fValMax)
                {
                    bIsReady = false;
                }
            }
            if (bIsReady && cb_EQ1_Arg3_Check.Checked &&
                !string.IsNullOrEmpty(tb_EQ1_Arg3_ID.Text))
            {
                float fValMin = float.MinValue; try { fValMin = float.Parse(tb_EQ1_Arg3_Min.Text); } catch (Exception) { }
                float fValMax = float.MaxValue; try { fValMax = float.Parse(tb_EQ1_Arg3_Max.Text); } catch (Exception) { }
                float fNowValue = 0;
                float.TryParse(tb_EQ1_Arg3_Value.Text, out fNowValue);
                if (fNowValue < fValMin || fNowValue > fValMax)
                {
                    bIsReady = false;
                }
            }
            // The plan count is parsed again from the box rather than taken from PlanOutputCou, so
            // the box's current text decides readiness.
            if (bIsReady && m_MachineStatus == (int)EQStatus.IDLE)
            {
                int iPlanCou = -1;
                int.TryParse(tb_EQ1_Plan_Cou.Text, out iPlanCou);
                if (iPlanCou != -1 && iPlanCou > 0) {
                    m_ps = ProductionStatus.READY;
                    btnStart.Text = "開始加工";
                    btnStart.BackColor = Color.GreenYellow;
                    btnStart.Enabled = true;
                }
                else
                    m_ps = ProductionStatus.IDLE;
            }
            else
                m_ps = ProductionStatus.IDLE;
            // Every result other than READY greys out and disables the button and restores its
            // waiting text.
            if (m_ps != ProductionStatus.READY) {
                btnStart.Text = "等待條件";
                btnStart.BackColor = Color.LightGray;
                btnStart.Enabled = false;
            }
        }

        string SelectedMachineNo { get; set; }
        void cb_EQ1_MachineNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedMachineNo = cb_EQ1_MachineNo.SelectedItem.ToString();
            // The new machine's status is unknown until it reports one.
            m_MachineStatus = -1;
            updateMachineStartButton();
        }

        /// <summary>
        /// Key that btnStart_Click uses in m_dicsmesmo; the list offers a single MO number.
        /// </summary>
        string SelectedMONo { get; set; }
        void cb_EQ1_MONo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedMONo = cb_EQ1_MONo.SelectedItem.ToString();
        }

        int PlanLotPoportion { get; set; }
        void cb_EQ1_PlanLotPoportion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are the strings "1" to "10", so a value picked from the list parses into
            // that range.
            this.PlanLotPoportion = int.Parse(cb_EQ1_PlanLotPoportion.SelectedItem.ToString());
        }

        int PlanLotInterval { get; set; }
        void cb_EQ1_PlanLotInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parsed from the same "1" to "10" list; the label beside it gives the unit as
            // seconds.
            PlanLotInterval = int.Parse(cb_EQ1_PlanLotInterval.SelectedItem.ToString());
        }

        int m_LastLotIndex = 1;
        /// <summary>
        /// Written only by updateMachineStartButton, as IDLE or READY, and read by btnStart_Click;
        /// PRODUCING and STOPPED are not assigned here.
        /// </summary>
        ProductionStatus m_ps = ProductionStatus.IDLE;
        enum ProductionStatus
        {
            IDLE = 0,
            READY = 1,
            PRODUCING = 2,
            STOPPED = 3
        }
    }
}
