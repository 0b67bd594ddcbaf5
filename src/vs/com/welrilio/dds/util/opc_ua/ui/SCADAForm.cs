/*
 * Simulates one piece of equipment on a form: it holds a machine number, an operator, three
 * parameter ID and value pairs and a recipe, and it reports status, parameters and production
 * through IBrinotiaSCADA. The Load handler records the starting parameter IDs in m_dicsoParam,
 * sends them, and reports idle. updatePlanOut reports run on a thread-pool thread. It also starts
 * a worker thread that reports small piece counts every second until the planned quantity is
 * reached, and that thread then reports idle. The Leave handlers keep m_dicsoParam keyed by
 * parameter ID and report each accepted change. The UI thread, pool threads and production threads
 * share m_iscada and m_sOperatorNo, and each production run is kept in m_lsthdAll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using vs.com.welrilio.dds.util.opc_ua.itf;
using vs.com.welrilio.dds.util.opc_ua.service;

namespace vs.com.welrilio.dds.util.opc_ua.ui
{
    /// <summary>
    /// Title:        	SCADAForm.cs
    /// Update History:	2009/10/23
    /// </summary>
    public class SCADAForm : Form
    {
        /// <續報控制項>
        bool m_bTracePlanOut = true;
        /// <summary>
        /// Off by default, so the production loop prints none of its trace lines; the plan-out and
        /// status-change traces start on.
        /// </summary>
        bool m_bTraceProduction = false;
        /// <summary>
        /// The controls below are built and laid out by InitializeComponent; the boxes set ReadOnly
        /// there take no typing, and the handlers read or write the others.
        /// </summary>
        System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_EQ1_Arg3_Value;
        private System.Windows.Forms.TextBox tb_EQ1_Arg2_Value;
        private System.Windows.Forms.TextBox tb_EQ1_Arg1_Value;
        private System.Windows.Forms.TextBox tb_EQ1_Plan_Cou;
        private System.Windows.Forms.TextBox tb_EQ1_Actual_Cou;
        private System.Windows.Forms.TextBox tb_EQ1_Arg3_ID;
        private System.Windows.Forms.TextBox tb_EQ1_Arg2_ID;
        private System.Windows.Forms.TextBox tb_EQ1_Arg1_ID;
        private System.Windows.Forms.TextBox tb_EQ1_MachineID;
        private System.Windows.Forms.ComboBox cb_EQ1_Status;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_EQ1_ReportTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cb_EQ1_RecipeNo;
        private System.Windows.Forms.ComboBox cb_EQ1_RecipeVersion;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_EQ1_OperatorNo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_EQ1_OP;
        private System.Windows.Forms.TextBox tb_EQ1_LotNo;
        /// <summary>
        /// Each thread started by startMachineProductionLoop is appended here, and nothing shown
        /// removes one, so the list grows by one per updatePlanOut call.
        /// </summary>
        List<Thread> m_lsthdAll = new List<Thread>();
        /// <summary>
        /// The last accepted ID of each parameter, which is also its key in m_dicsoParam; an empty
        /// string means the parameter currently has no entry there.
        /// </summary>
        string m_sEQ1_Arg1_ID_Last = "";
        string m_sEQ1_Arg2_ID_Last = "";
        string m_sEQ1_Arg3_ID_Last = "";
        /// <summary>
        /// Maps each parameter ID to its value as the entered text, not as the parsed double, and
        /// the whole map is sent with every parameter change. Since the keys are IDs, the Leave
        /// handlers refuse an ID that another parameter already holds.
        /// </summary>
        Dictionary<string, object> m_dicsoParam = new Dictionary<string, object>();
        // The operator number, kept by the UI thread for the worker threads' reports.
        volatile string m_sOperatorNo = "";
        bool m_bTraceStatusChange = true;

        /// <summary>
        /// One instance shared by the UI thread, thread-pool threads and production threads for
        /// status and production reports; EQ1_Parameters_Change and the Load handler make their own
        /// instances instead.
        /// </summary>
        IBrinotiaSCADA m_iscada = new IBrinotiaSCADAImpl();
        /// <summary>
        /// Refers to the production thread most recently started; its loop sets the field back to
        /// null when it finishes.
        /// </summary>
        Thread m_thdMachineProduction;

        private System.ComponentModel.IContainer components = null;

        /// <建構>
        public SCADAForm()
        {
            // Builds the controls and attaches the handlers, including Load, which fills
            // m_dicsoParam and reports the starting state once the form loads.
            InitializeComponent();
        }

        /// <updatePlanOut: system send equipment LOT_INFO.>
        /// <see cref="IBrinotiaSCADA#updatePlanOut(String,int,String,String,DateTime)" />
        public void updatePlanOut(string sMachineNo, int PlanOutQty, string sLotNo, string sOP, DateTime dtReport)
        {
            // These lines print only while m_bTracePlanOut is set; the thread id shows which
            // thread delivered the call.
            if (m_bTracePlanOut) Console.WriteLine("SCADA.invokeSrv: 2-2.2.1 (thread-id={0})", Thread.CurrentThread.ManagedThreadId);
            if (m_bTracePlanOut) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2");

            if (m_bTracePlanOut) Console.WriteLine("SCADA.invokeSrv: 2-2.2.A: lot = {0}", sLotNo);
            // The run status goes out on a thread-pool thread, so it runs alongside the production
            // loop started below. The order between the run status and the first piece report is
            // not fixed.
            ThreadPool.QueueUserWorkItem(o =>
            {
                //mac-status = run
                doMachineStatusChange(sMachineNo, (int)EQStatus.RUN);
            });

            {
                // 20100222: start Report Actual Qty CIM-OS. Start Thread.
                if (m_bTracePlanOut) Console.WriteLine("SCADA.invokeSrv: SCADA.updatePlanOut(): lot = {0}, sMachineNo = {1}, 使用", sLotNo, sMachineNo);
                if (m_bTracePlanOut) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2: lot = {0}", sLotNo);
                // The machine number comes from the textbox rather than from sMachineNo, and the
                // carrier is always "CAR_001".
                startMachineProductionLoop((string)this.Invoke(new Func<string>(() => tb_EQ1_MachineID.Text)), sLotNo, sOP, "CAR_001", PlanOutQty);
                if (m_bTracePlanOut) Console.WriteLine("SCADA.invokeSrv: 2-2.2.3: lot = {0}", sLotNo);
            }
        }

        /// <summary>
        /// Starts a dedicated MTA thread that reports random piece counts once a second until the
        /// running total reaches TotalProductionQty, then sets the machine back to idle. Each
        /// report is 1 or 2 pieces, so the total can pass the target by one: with a target of 5,
        /// reports of 2, 2, 2 stop at 6. If the target is zero or negative the loop never runs and
        /// the machine goes straight to idle.
        /// </summary>
        private void startMachineProductionLoop(string sMachineNo, string sPlotNo, string sOP, string sCarrierNo, int TotalProductionQty)
        {
            // The worker captures the parameters and the target quantity, so the loop keeps
            // running with them however the form's fields change afterwards.
            if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1 (enter)");
            m_thdMachineProduction = new Thread(new ParameterizedThreadStart(o =>
            {
                if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1-1");
                // Each run creates its own generator on its own thread, so no Random instance is
                // shared between threads.
                Random rand = new Random();
                if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1-2");
                // Counts the pieces already reported in this run and is seen only by this thread.
                int nCurrentQty = 0;
                while (nCurrentQty < TotalProductionQty)
                {
                    if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1-3(each)");
                    // The upper bound of Random.Next is exclusive, so nReportQty is always 1 or 2.
                    int nReportQty = rand.Next(1, 3);
                    //SECS(S6F11): raise event (MachineProduction) to core.
                    m_iscada.sendMachineProduction(sMachineNo, sPlotNo, sCarrierNo, nReportQty);
                    // Each output record carries the full planned quantity, this step's count, 0.0
                    // and m_sOperatorNo as it is at this moment, so an edit in the operator box
                    // shows up from the next report on.
                    if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1-3(each).1");
                    //send over Web-Service. Core -> IOSAdmin.
                    m_iscada.addMachineProductionOutput(sPlotNo, sOP, DateTime.Now, TotalProductionQty, nReportQty, 0.0, m_sOperatorNo);
                    if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1-3(each).2");
                    // The total grows only after both reports for this step have been sent.
                    nCurrentQty += nReportQty;
                    if (m_bTraceProduction) Console.WriteLine("\nSCADA> SND RPT {0} {1} {2} {3}", sPlotNo, DateTime.Now, sOP, nReportQty);

                    if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1-3(each).3");
                    // The pause follows every report, so a target of 5 reported as 2, 2 and 2
                    // waits about three seconds before idle is sent.
                    Thread.Sleep(1000);
                } // end of while

                // After the loop, idle goes out from this worker thread through the same
                // doMachineStatusChange that the UI thread uses.
                if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1-4");
                //for clear the link m_thdMachineProduction
                m_thdMachineProduction = null;
                //mac-status = idle
                doMachineStatusChange(sMachineNo, (int)EQStatus.IDLE);
                if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1-5");
                if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1-6");
                if (m_bTraceProduction) Console.WriteLine("\nSCADA> BrinotiaSCADAForm.startMachineProduction(): machine production is done: cou = {0}, target = {1}", nCurrentQty, TotalProductionQty);
            }));
            m_thdMachineProduction.Name = "MachineProduction";
            // Setting the apartment state is only allowed before the thread starts, so this has to
            // come ahead of Start.
            m_thdMachineProduction.ApartmentState = ApartmentState.MTA;
            // The thread is also kept in m_lsthdAll, so it stays referenced after
            // m_thdMachineProduction is cleared at the end of the loop.
            m_lsthdAll.Add(m_thdMachineProduction);
            // Start returns at once, so updatePlanOut returns while production goes on in the
            // background.
            m_thdMachineProduction.Start(this);
            if (m_bTraceProduction) Console.WriteLine("SCADA.invokeSrv: 2-2.2.2.t1 (leave)");
        }

        /// <resetMachineCou: machineMaintain(ManualInput) -> IBrinotiaSCADA#resetMachineCou()>
        /// <see cref="IBrinotiaSCADA#resetMachineCou(String,DateTime)" />
        public void resetMachineCou(string sMachineNo, DateTime dtReport)
        {
            // Invoke moves the work to the UI thread and blocks the caller until it finishes. Only
            // a matching machine number clears the count and stamps the report time.
            this.Invoke(new System.Action(delegate ()
            {
                // The comparison is exact and case-sensitive, so "m001" or a number with spaces
                // leaves the count untouched.
                if (tb_EQ1_MachineID.Text == sMachineNo)
                {
                    tb_EQ1_Actual_Cou.Text = "0";
                    // ToString with no format uses the current culture's date and time format.
                    lbl_EQ1_ReportTime.Text = dtReport.ToString();
                }
            }));
        }

        private void tb_EQ1_Arg1_ID_Leave(object sender, EventArgs e)
        {
            // Trimming first means " T1 " and "T1" count as the same ID in the checks below.
            tb_EQ1_Arg1_ID.Text = tb_EQ1_Arg1_ID.Text.Trim();

            // An empty ID or an unchanged ID does nothing, so leaving the box without editing
            // sends no report.
            if (String.IsNullOrEmpty(tb_EQ1_Arg1_ID.Text) || m_sEQ1_Arg1_ID_Last == tb_EQ1_Arg1_ID.Text)
                return;

            // When the new ID is already used by another parameter, this parameter's old entry is
            // dropped and its ID cleared. It is then absent from the dictionary until a unique ID
            // is entered.
            if (m_dicsoParam.ContainsKey(tb_EQ1_Arg1_ID.Text))
            {
                // MessageBox.Show is modal, so the entry is removed and the box cleared only after
                // the user closes it.
                MessageBox.Show("Key-1 is duplicate, need to rename !", "ERROR", MessageBoxButtons.OK);
                m_dicsoParam.Remove(m_sEQ1_Arg1_ID_Last);
                // The chained assignment empties both the box and the last ID, so a later Leave of
                // the value box does nothing until a new ID is accepted.
                m_sEQ1_Arg1_ID_Last = tb_EQ1_Arg1_ID.Text = "";
                tb_EQ1_Arg1_ID.Focus();
            }
            else
            {
                double value;
                // If the value does not parse, the new ID stays in the box but is not recorded, so
                // leaving the ID box again retries the rename.
                if (!double.TryParse(tb_EQ1_Arg1_Value.Text, out value))
                    return;
                // Dictionary.Remove on a missing key returns false and does not throw, so this
                // also works when no ID was recorded.
                m_dicsoParam.Remove(m_sEQ1_Arg1_ID_Last);
                // For example, renaming parameter 1 to T1 while its value box holds 35 removes the
                // old key, adds T1 with "35", and reports T1 with 35.0.
                m_sEQ1_Arg1_ID_Last = tb_EQ1_Arg1_ID.Text;
                m_dicsoParam.Add(m_sEQ1_Arg1_ID_Last, tb_EQ1_Arg1_Value.Text);
                EQ1_Parameters_Change(m_sEQ1_Arg1_ID_Last, value);
            }
        }

        private void tb_EQ1_Arg1_Value_Leave(object sender, EventArgs e)
        {
            tb_EQ1_Arg1_Value.Text = tb_EQ1_Arg1_Value.Text.Trim();

            // A value edited while its ID is empty, or one that is not a number, is kept only in the
            // textbox.
            double value;
            // double.TryParse uses the current culture, so a value like "2.3" parses only where
            // "." is the decimal separator.
            if (String.IsNullOrEmpty(m_sEQ1_Arg1_ID_Last) || !double.TryParse(tb_EQ1_Arg1_Value.Text, out value))
                return;

            // Removing and then adding replaces the stored value under the same key.
            m_dicsoParam.Remove(m_sEQ1_Arg1_ID_Last);
            m_dicsoParam.Add(m_sEQ1_Arg1_ID_Last, tb_EQ1_Arg1_Value.Text);
            EQ1_Parameters_Change(m_sEQ1_Arg1_ID_Last, value);
        }

        private void tb_EQ1_Arg2_ID_Leave(object sender, EventArgs e)
        {
            tb_EQ1_Arg2_ID.Text = tb_EQ1_Arg2_ID.Text.Trim();

            if (String.IsNullOrEmpty(tb_EQ1_Arg2_ID.Text) || m_sEQ1_Arg2_ID_Last == tb_EQ1_Arg2_ID.Text)
                return;

            // Same rules as parameter 1: a duplicate clears this ID and its entry.
            if (m_dicsoParam.ContainsKey(tb_EQ1_Arg2_ID.Text))
            {
                MessageBox.Show("Key-2 is duplicate, need to rename !", "ERROR", MessageBoxButtons.OK);
                m_dicsoParam.Remove(m_sEQ1_Arg2_ID_Last);
                m_sEQ1_Arg2_ID_Last = tb_EQ1_Arg2_ID.Text = "";
                tb_EQ1_Arg2_ID.Focus();
            }
            else
            {
                double value;
                // As with parameter 1, a value that is not a number leaves the new ID unrecorded
                // until the next Leave.
                if (!double.TryParse(tb_EQ1_Arg2_Value.Text, out value))
                    return;
                m_dicsoParam.Remove(m_sEQ1_Arg2_ID_Last);
                m_sEQ1_Arg2_ID_Last = tb_EQ1_Arg2_ID.Text;
                m_dicsoParam.Add(m_sEQ1_Arg2_ID_Last, tb_EQ1_Arg2_Value.Text);
                EQ1_Parameters_Change(m_sEQ1_Arg2_ID_Last, value);

            }
        }

        private void tb_EQ1_Arg2_Value_Leave(object sender, EventArgs e)
        {
            tb_EQ1_Arg2_Value.Text = tb_EQ1_Arg2_Value.Text.Trim();

            double value;
            if (String.IsNullOrEmpty(m_sEQ1_Arg2_ID_Last) || !double.TryParse(tb_EQ1_Arg2_Value.Text, out value))
                return;

            m_dicsoParam.Remove(m_sEQ1_Arg2_ID_Last);
            m_dicsoParam.Add(m_sEQ1_Arg2_ID_Last, tb_EQ1_Arg2_Value.Text);
            EQ1_Parameters_Change(m_sEQ1_Arg2_ID_Last, value);
        }

        private void tb_EQ1_Arg3_ID_Leave(object sender, EventArgs e)
        {
            tb_EQ1_Arg3_ID.Text = tb_EQ1_Arg3_ID.Text.Trim();

            if (String.IsNullOrEmpty(tb_EQ1_Arg3_ID.Text) || m_sEQ1_Arg3_ID_Last == tb_EQ1_Arg3_ID.Text)
                return;

            // Same rules as parameter 1: a duplicate clears this ID and its entry.
            if (m_dicsoParam.ContainsKey(tb_EQ1_Arg3_ID.Text))
            {
                MessageBox.Show("Key-3 is duplicate, need to rename !", "ERROR", MessageBoxButtons.OK);
                m_dicsoParam.Remove(m_sEQ1_Arg3_ID_Last);
                m_sEQ1_Arg3_ID_Last = tb_EQ1_Arg3_ID.Text = "";
                tb_EQ1_Arg3_ID.Focus();
            }
            else
            {
                double value;
                // Same retry rule as the other two parameters when the value box does not parse.
                if (!double.TryParse(tb_EQ1_Arg3_Value.Text, out value))
                    return;
                m_dicsoParam.Remove(m_sEQ1_Arg3_ID_Last);
                m_sEQ1_Arg3_ID_Last = tb_EQ1_Arg3_ID.Text;
                m_dicsoParam.Add(m_sEQ1_Arg3_ID_Last, tb_EQ1_Arg3_Value.Text);
                EQ1_Parameters_Change(m_sEQ1_Arg3_ID_Last, value);
            }
        }

        private void tb_EQ1_Arg3_Value_Leave(object sender, EventArgs e)
        {
            tb_EQ1_Arg3_Value.Text = tb_EQ1_Arg3_Value.Text.Trim();

            double value;
            if (String.IsNullOrEmpty(m_sEQ1_Arg3_ID_Last) || !double.TryParse(tb_EQ1_Arg3_Value.Text, out value))
                return;

            m_dicsoParam.Remove(m_sEQ1_Arg3_ID_Last);
            m_dicsoParam.Add(m_sEQ1_Arg3_ID_Last, tb_EQ1_Arg3_Value.Text);
            EQ1_Parameters_Change(m_sEQ1_Arg3_ID_Last, value);
        }

        /// <summary>
        /// The full parameter set is sent first, then the single change, with the recipe as picked
        /// or typed in its combo boxes; the Load handler picks the first ones.
        /// </summary>
        private void EQ1_Parameters_Change(string sArgID, double ArgValue)
        {
            IBrinotiaSCADA ist = new IBrinotiaSCADAImpl();

            // Called only from the Leave handlers, which run on the UI thread, so the controls are
            // read here without Invoke.
            ist.sendMachineParameters(tb_EQ1_MachineID.Text, m_dicsoParam);
            ist.addMachineParameterChange(tb_EQ1_MachineID.Text, DateTime.Now, sArgID, ArgValue, cb_EQ1_RecipeNo.Text, cb_EQ1_RecipeVersion.Text, "0", string.Empty);
        }

        /// <summary>
        /// The designer attaches this handler before it sets the box's starting text, so that
        /// assignment also fires it and fills m_sOperatorNo.
        /// </summary>
        private void tb_EQ1_OperatorNo_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires on every keystroke, so a report sent in the middle of an edit
            // carries the partly typed number.
            m_sOperatorNo = tb_EQ1_OperatorNo.Text;
        }

        private void cb_EQ1_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is sent as the status value. Setting SelectedIndex in code also
            // raises this event, so the Load handler's assignment sends idle here as well as
            // through its own explicit call.
            doMachineStatusChange(tb_EQ1_MachineID.Text, cb_EQ1_Status.SelectedIndex);
        }

        /// <summary>
        /// Status goes to the core first and is then logged through the web service. The log uses
        /// the operator number currently in the textbox, as tb_EQ1_OperatorNo_TextChanged keeps it.
        /// </summary>
        private void doMachineStatusChange(string sMachineNo, int MachineStatus)
        {
            // Runs on the UI thread, on a thread-pool thread from updatePlanOut, and on a
            // production thread at the end of its loop, so calls to m_iscada can overlap.
            if (m_bTraceStatusChange) Console.WriteLine("SCADA.invokeSrv: 2-2.2.A.1");

            //SECS(S2F41): send machine status change (to OPI) over Core.
            m_iscada.sendMachineStatus(sMachineNo, MachineStatus, "no remark");
            if (m_bTraceStatusChange) Console.WriteLine("SCADA.invokeSrv: 2-2.2.A.2");

            //send over Web-Service. Core -> IOSAdmin.
            m_iscada.addMachineStatusChange(sMachineNo, DateTime.Now, MachineStatus, m_sOperatorNo);

            if (m_bTraceStatusChange) Console.WriteLine("SCADA.invokeSrv: 2-2.2.A.3");
        }

        /// <summary>
        /// Trims and records the starting IDs so the first Leave counts as unchanged. The defaults
        /// must be distinct, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        private void BrinotiaSCADAForm_Load(object sender, EventArgs e)
        {
            tb_EQ1_Arg1_ID.Text = tb_EQ1_Arg1_ID.Text.Trim(); m_sEQ1_Arg1_ID_Last = tb_EQ1_Arg1_ID.Text;
            tb_EQ1_Arg1_Value.Text = tb_EQ1_Arg1_Value.Text.Trim();
            tb_EQ1_Arg2_ID.Text = tb_EQ1_Arg2_ID.Text.Trim(); m_sEQ1_Arg2_ID_Last = tb_EQ1_Arg2_ID.Text;
            tb_EQ1_Arg2_Value.Text = tb_EQ1_Arg2_Value.Text.Trim();
            tb_EQ1_Arg3_ID.Text = tb_EQ1_Arg3_ID.Text.Trim(); m_sEQ1_Arg3_ID_Last = tb_EQ1_Arg3_ID.Text;
            tb_EQ1_Arg3_Value.Text = tb_EQ1_Arg3_Value.Text.Trim();
            // These run once, when the form loads, with the trimmed starting IDs as keys and the
            // value texts as values.
            m_dicsoParam.Add(tb_EQ1_Arg1_ID.Text, tb_EQ1_Arg1_Value.Text);
            m_dicsoParam.Add(tb_EQ1_Arg2_ID.Text, tb_EQ1_Arg2_Value.Text);
            m_dicsoParam.Add(tb_EQ1_Arg3_ID.Text, tb_EQ1_Arg3_Value.Text);

            // A separate instance from m_iscada, as in EQ1_Parameters_Change.
            IBrinotiaSCADA ist = new IBrinotiaSCADAImpl();

            // The initial parameter set is sent before the idle status is reported.
            ist.sendMachineParameters(tb_EQ1_MachineID.Text, m_dicsoParam);

            // Index 1 matches because the status list is in the same order as the EQStatus
            // values, with IDLE(1) second.
            cb_EQ1_Status.SelectedIndex = (int)EQStatus.IDLE;
            doMachineStatusChange(tb_EQ1_MachineID.Text, (int)EQStatus.IDLE);

            // The recipe selections are set last. EQ1_Parameters_Change needs them, and no
            // parameter change can happen before Load finishes.
            cb_EQ1_RecipeNo.SelectedIndex = 0;
            // Index 0 needs each combo to hold at least one item, as InitializeComponent gives
            // both of them.
            cb_EQ1_RecipeVersion.SelectedIndex = 0;
        }

        /// <summary>
        /// Disposes only the designer container; the worker threads are not stopped here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Only the designer container is released here; the threads in m_lsthdAll are left
                // as they are.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates every control, puts them in groupBox1, and sets the starting
        /// machine number, operator, parameter IDs and values and recipe lists. It then attaches
        /// the Leave, TextChanged, SelectedIndexChanged and Load handlers. The status combo gets
        /// seven entries, so its index runs from 0 to 6. SuspendLayout and ResumeLayout hold back
        /// layout until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_EQ1_RecipeVersion = new System.Windows.Forms.ComboBox();
            this.cb_EQ1_RecipeNo = new System.Windows.Forms.ComboBox();
            this.lbl_EQ1_ReportTime = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_EQ1_Status = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_EQ1_Arg3_Value = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg2_Value = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg1_Value = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Plan_Cou = new System.Windows.Forms.TextBox();
            this.tb_EQ1_OP = new System.Windows.Forms.TextBox();
            this.tb_EQ1_LotNo = new System.Windows.Forms.TextBox();
            this.tb_EQ1_OperatorNo = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Actual_Cou = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg3_ID = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg2_ID = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg1_ID = new System.Windows.Forms.TextBox();
            this.tb_EQ1_MachineID = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_EQ1_RecipeVersion);
            this.groupBox1.Controls.Add(this.cb_EQ1_RecipeNo);
            this.groupBox1.Controls.Add(this.lbl_EQ1_ReportTime);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cb_EQ1_Status);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg3_Value);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg2_Value);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg1_Value);
            this.groupBox1.Controls.Add(this.tb_EQ1_Plan_Cou);
            this.groupBox1.Controls.Add(this.tb_EQ1_OP);
            this.groupBox1.Controls.Add(this.tb_EQ1_LotNo);
            this.groupBox1.Controls.Add(this.tb_EQ1_OperatorNo);
            this.groupBox1.Controls.Add(this.tb_EQ1_Actual_Cou);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg3_ID);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg2_ID);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg1_ID);
            this.groupBox1.Controls.Add(this.tb_EQ1_MachineID);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(549, 312);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "設備一";
            // 
            // cb_EQ1_RecipeVersion
            // 
            this.cb_EQ1_RecipeVersion.FormattingEnabled = true;
            this.cb_EQ1_RecipeVersion.Items.AddRange(new object[] {
            "1.0",
            "1.1",
            "1.2",
            "1.3",
            "1.4",
            "1.5",
            "2.0",
            "2.1",
            "2.2"});
            this.cb_EQ1_RecipeVersion.Location = new System.Drawing.Point(269, 106);
            this.cb_EQ1_RecipeVersion.Name = "cb_EQ1_RecipeVersion";
            this.cb_EQ1_RecipeVersion.Size = new System.Drawing.Size(99, 20);
            this.cb_EQ1_RecipeVersion.TabIndex = 9;
            // 
            // cb_EQ1_RecipeNo
            // 
            this.cb_EQ1_RecipeNo.FormattingEnabled = true;
            this.cb_EQ1_RecipeNo.Items.AddRange(new object[] {
            "RCP_001",
            "RCP_002",
            "RCP_003"});
            this.cb_EQ1_RecipeNo.Location = new System.Drawing.Point(78, 106);
            this.cb_EQ1_RecipeNo.Name = "cb_EQ1_RecipeNo";
            this.cb_EQ1_RecipeNo.Size = new System.Drawing.Size(99, 20);
            this.cb_EQ1_RecipeNo.TabIndex = 9;
            // 
            // lbl_EQ1_ReportTime
            // 
            this.lbl_EQ1_ReportTime.AutoSize = true;
            this.lbl_EQ1_ReportTime.Location = new System.Drawing.Point(200, 269);
            this.lbl_EQ1_ReportTime.Name = "lbl_EQ1_ReportTime";
            this.lbl_EQ1_ReportTime.Size = new System.Drawing.Size(27, 12);
            this.lbl_EQ1_ReportTime.TabIndex = 8;
            this.lbl_EQ1_ReportTime.Text = "(n/a)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(138, 269);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "回報時間:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(292, 79);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 12);
            this.label17.TabIndex = 6;
            this.label17.Text = "唯讀的...";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(138, 79);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 12);
            this.label16.TabIndex = 6;
            this.label16.Text = "唯讀的...";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(138, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 12);
            this.label13.TabIndex = 6;
            this.label13.Text = "唯讀的...";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(195, 224);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "唯讀的...";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(275, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "EQ狀態 : ";
            // 
            // cb_EQ1_Status
            // 
            this.cb_EQ1_Status.FormattingEnabled = true;
            this.cb_EQ1_Status.Items.AddRange(new object[] {
            "RUN(0),加工中,綠燈",
            "IDLE(1),閒置,黃燈 (free)",
            "DOWN(2),故障/暫停,紅燈",
            "SETUP(3),設置",
            "SHUTDOWN(4),停機/關機",
            "FIXING(5),維修",
            "MAINTENANCE(6),保養"});
            this.cb_EQ1_Status.Location = new System.Drawing.Point(332, 26);
            this.cb_EQ1_Status.Name = "cb_EQ1_Status";
            this.cb_EQ1_Status.Size = new System.Drawing.Size(201, 20);
            this.cb_EQ1_Status.TabIndex = 4;
            this.cb_EQ1_Status.SelectedIndexChanged += new System.EventHandler(this.cb_EQ1_Status_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.GrayText;
            this.button1.Enabled = false;
            this.button1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button1.Location = new System.Drawing.Point(22, 224);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 50);
            this.button1.TabIndex = 3;
            this.button1.Text = "產出piece";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 190);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "參數3 : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "參數2 : ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(187, 109);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "RecipeVersion : ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(137, 225);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "預計產量 : ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 109);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "RecipeNo : ";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(189, 83);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "OP : ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(22, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "Lot No : ";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "操作員 : ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(251, 225);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "收取的上報產量 : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 134);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "參數1 : ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "MachineNo : ";
            // 
            // tb_EQ1_Arg3_Value
            // 
            this.tb_EQ1_Arg3_Value.Location = new System.Drawing.Point(184, 187);
            this.tb_EQ1_Arg3_Value.Name = "tb_EQ1_Arg3_Value";
            this.tb_EQ1_Arg3_Value.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg3_Value.TabIndex = 0;
            this.tb_EQ1_Arg3_Value.Text = "2.3";
            this.tb_EQ1_Arg3_Value.Leave += new System.EventHandler(this.tb_EQ1_Arg3_Value_Leave);
            // 
            // tb_EQ1_Arg2_Value
            // 
            this.tb_EQ1_Arg2_Value.Location = new System.Drawing.Point(184, 159);
            this.tb_EQ1_Arg2_Value.Name = "tb_EQ1_Arg2_Value";
            this.tb_EQ1_Arg2_Value.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg2_Value.TabIndex = 0;
            this.tb_EQ1_Arg2_Value.Text = "5400";
            this.tb_EQ1_Arg2_Value.Leave += new System.EventHandler(this.tb_EQ1_Arg2_Value_Leave);
            // 
            // tb_EQ1_Arg1_Value
            // 
            this.tb_EQ1_Arg1_Value.Location = new System.Drawing.Point(184, 131);
            this.tb_EQ1_Arg1_Value.Name = "tb_EQ1_Arg1_Value";
            this.tb_EQ1_Arg1_Value.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg1_Value.TabIndex = 0;
            this.tb_EQ1_Arg1_Value.Text = "35";
            this.tb_EQ1_Arg1_Value.Leave += new System.EventHandler(this.tb_EQ1_Arg1_Value_Leave);
            // 
            // tb_EQ1_Plan_Cou
            // 
            this.tb_EQ1_Plan_Cou.Location = new System.Drawing.Point(139, 240);
            this.tb_EQ1_Plan_Cou.Name = "tb_EQ1_Plan_Cou";
            this.tb_EQ1_Plan_Cou.ReadOnly = true;
            this.tb_EQ1_Plan_Cou.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Plan_Cou.TabIndex = 0;
            // 
            // tb_EQ1_OP
            // 
            this.tb_EQ1_OP.Location = new System.Drawing.Point(219, 80);
            this.tb_EQ1_OP.Name = "tb_EQ1_OP";
            this.tb_EQ1_OP.ReadOnly = true;
            this.tb_EQ1_OP.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_OP.TabIndex = 0;
            // 
            // tb_EQ1_LotNo
            // 
            this.tb_EQ1_LotNo.Location = new System.Drawing.Point(78, 80);
            this.tb_EQ1_LotNo.Name = "tb_EQ1_LotNo";
            this.tb_EQ1_LotNo.ReadOnly = true;
            this.tb_EQ1_LotNo.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_LotNo.TabIndex = 0;
            // 
            // tb_EQ1_OperatorNo
            // 
            this.tb_EQ1_OperatorNo.Location = new System.Drawing.Point(78, 54);
            this.tb_EQ1_OperatorNo.Name = "tb_EQ1_OperatorNo";
            this.tb_EQ1_OperatorNo.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_OperatorNo.TabIndex = 0;
            this.tb_EQ1_OperatorNo.TextChanged += new System.EventHandler(this.tb_EQ1_OperatorNo_TextChanged);
            this.tb_EQ1_OperatorNo.Text = "10733";
            // 
            // tb_EQ1_Actual_Cou
            // 
            this.tb_EQ1_Actual_Cou.Location = new System.Drawing.Point(253, 240);
            this.tb_EQ1_Actual_Cou.Name = "tb_EQ1_Actual_Cou";
            this.tb_EQ1_Actual_Cou.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Actual_Cou.TabIndex = 0;
            this.tb_EQ1_Actual_Cou.Text = "0";
            // 
            // tb_EQ1_Arg3_ID
            // 
            this.tb_EQ1_Arg3_ID.Location = new System.Drawing.Point(78, 187);
            this.tb_EQ1_Arg3_ID.Name = "tb_EQ1_Arg3_ID";
            this.tb_EQ1_Arg3_ID.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg3_ID.TabIndex = 0;
            this.tb_EQ1_Arg3_ID.Text = "距離A";
            this.tb_EQ1_Arg3_ID.Leave += new System.EventHandler(this.tb_EQ1_Arg3_ID_Leave);
            // 
            // tb_EQ1_Arg2_ID
            // 
            this.tb_EQ1_Arg2_ID.Location = new System.Drawing.Point(78, 159);
            this.tb_EQ1_Arg2_ID.Name = "tb_EQ1_Arg2_ID";
            this.tb_EQ1_Arg2_ID.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg2_ID.TabIndex = 0;
            this.tb_EQ1_Arg2_ID.Text = "轉數A";
            this.tb_EQ1_Arg2_ID.Leave += new System.EventHandler(this.tb_EQ1_Arg2_ID_Leave);
            // 
            // tb_EQ1_Arg1_ID
            // 
            this.tb_EQ1_Arg1_ID.Location = new System.Drawing.Point(78, 131);
            this.tb_EQ1_Arg1_ID.Name = "tb_EQ1_Arg1_ID";
            this.tb_EQ1_Arg1_ID.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg1_ID.TabIndex = 0;
            this.tb_EQ1_Arg1_ID.Text = "溫度A";
            this.tb_EQ1_Arg1_ID.Leave += new System.EventHandler(this.tb_EQ1_Arg1_ID_Leave);
            // 
            // tb_EQ1_MachineID
            // 
            this.tb_EQ1_MachineID.Location = new System.Drawing.Point(78, 27);
            this.tb_EQ1_MachineID.Name = "tb_EQ1_MachineID";
            this.tb_EQ1_MachineID.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_MachineID.TabIndex = 0;
            this.tb_EQ1_MachineID.Text = "M001";
            // 
            // SCADA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 336);
            this.Controls.Add(this.groupBox1);
            this.Location = new System.Drawing.Point(610, 320);
            this.Name = "SCADA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SCADA UI";
            this.Load += new System.EventHandler(this.BrinotiaSCADAForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
