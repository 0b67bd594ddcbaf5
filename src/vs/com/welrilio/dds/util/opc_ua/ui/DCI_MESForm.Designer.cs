namespace vs.com.welrilio.dds.util.opc_ua.ui
{
    partial class DCI_MESForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_EQ1_MachineNo = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cb_EQ1_PlanLotInterval = new System.Windows.Forms.ComboBox();
            this.cb_EQ1_PlanLotPoportion = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_EQ1_OP = new System.Windows.Forms.ComboBox();
            this.cb_EQ1_MONo = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lbl_EQ1_ReportTime = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_EQ1_Arg3_Max = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg3_Min = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg2_Max = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg2_Min = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg1_Max = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg1_Min = new System.Windows.Forms.TextBox();
            this.cb_EQ1_Arg3_Check = new System.Windows.Forms.CheckBox();
            this.cb_EQ1_Arg2_Check = new System.Windows.Forms.CheckBox();
            this.cb_EQ1_Arg1_Check = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.lbMachineStatus = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_EQ1_Arg3_Value = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg2_Value = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg1_Value = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Plan_Cou = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Actual_Cou = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg3_ID = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg2_ID = new System.Windows.Forms.TextBox();
            this.tb_EQ1_Arg1_ID = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_EQ1_MachineNo);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cb_EQ1_PlanLotInterval);
            this.groupBox1.Controls.Add(this.cb_EQ1_PlanLotPoportion);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.cb_EQ1_OP);
            this.groupBox1.Controls.Add(this.cb_EQ1_MONo);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.lbl_EQ1_ReportTime);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg3_Max);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg3_Min);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg2_Max);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg2_Min);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg1_Max);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg1_Min);
            this.groupBox1.Controls.Add(this.cb_EQ1_Arg3_Check);
            this.groupBox1.Controls.Add(this.cb_EQ1_Arg2_Check);
            this.groupBox1.Controls.Add(this.cb_EQ1_Arg1_Check);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btnStart);
            this.groupBox1.Controls.Add(this.lbMachineStatus);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg3_Value);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg2_Value);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg1_Value);
            this.groupBox1.Controls.Add(this.tb_EQ1_Plan_Cou);
            this.groupBox1.Controls.Add(this.tb_EQ1_Actual_Cou);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg3_ID);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg2_ID);
            this.groupBox1.Controls.Add(this.tb_EQ1_Arg1_ID);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 278);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "設備一";
            // 
            // cb_EQ1_MachineNo
            // 
            this.cb_EQ1_MachineNo.FormattingEnabled = true;
            this.cb_EQ1_MachineNo.Items.AddRange(new object[] {
            "M001",
            "M2018030901",
            "M2018030902",
            "M2018030903"});
            this.cb_EQ1_MachineNo.Location = new System.Drawing.Point(378, 26);
            this.cb_EQ1_MachineNo.Name = "cb_EQ1_MachineNo";
            this.cb_EQ1_MachineNo.Size = new System.Drawing.Size(121, 20);
            this.cb_EQ1_MachineNo.TabIndex = 19;
            this.cb_EQ1_MachineNo.SelectedIndexChanged += new System.EventHandler(this.cb_EQ1_MachineNo_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(248, 178);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 17;
            this.label17.Text = "分批數量 :";
            // 
            // cb_EQ1_PlanLotInterval
            // 
            this.cb_EQ1_PlanLotInterval.FormattingEnabled = true;
            this.cb_EQ1_PlanLotInterval.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cb_EQ1_PlanLotInterval.Location = new System.Drawing.Point(248, 231);
            this.cb_EQ1_PlanLotInterval.Name = "cb_EQ1_PlanLotInterval";
            this.cb_EQ1_PlanLotInterval.Size = new System.Drawing.Size(72, 20);
            this.cb_EQ1_PlanLotInterval.TabIndex = 15;
            this.cb_EQ1_PlanLotInterval.SelectedIndexChanged += new System.EventHandler(this.cb_EQ1_PlanLotInterval_SelectedIndexChanged);
            // 
            // cb_EQ1_PlanLotPoportion
            // 
            this.cb_EQ1_PlanLotPoportion.FormattingEnabled = true;
            this.cb_EQ1_PlanLotPoportion.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cb_EQ1_PlanLotPoportion.Location = new System.Drawing.Point(248, 193);
            this.cb_EQ1_PlanLotPoportion.Name = "cb_EQ1_PlanLotPoportion";
            this.cb_EQ1_PlanLotPoportion.Size = new System.Drawing.Size(59, 20);
            this.cb_EQ1_PlanLotPoportion.TabIndex = 16;
            this.cb_EQ1_PlanLotPoportion.SelectedIndexChanged += new System.EventHandler(this.cb_EQ1_PlanLotPoportion_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(248, 216);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 12);
            this.label18.TabIndex = 18;
            this.label18.Text = "分批間隔(秒) :";
            // 
            // cb_EQ1_OP
            // 
            this.cb_EQ1_OP.FormattingEnabled = true;
            this.cb_EQ1_OP.Items.AddRange(new object[] {
            "B-1",
            "B-2"});
            this.cb_EQ1_OP.Location = new System.Drawing.Point(203, 26);
            this.cb_EQ1_OP.Name = "cb_EQ1_OP";
            this.cb_EQ1_OP.Size = new System.Drawing.Size(88, 20);
            this.cb_EQ1_OP.TabIndex = 14;
            // 
            // cb_EQ1_MONo
            // 
            this.cb_EQ1_MONo.FormattingEnabled = true;
            this.cb_EQ1_MONo.Items.AddRange(new object[] {
            "CTC-W01-180300000001"});
            this.cb_EQ1_MONo.Location = new System.Drawing.Point(70, 26);
            this.cb_EQ1_MONo.Name = "cb_EQ1_MONo";
            this.cb_EQ1_MONo.Size = new System.Drawing.Size(88, 20);
            this.cb_EQ1_MONo.TabIndex = 14;
            this.cb_EQ1_MONo.SelectedIndexChanged += new System.EventHandler(this.cb_EQ1_MONo_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 12);
            this.label16.TabIndex = 13;
            this.label16.Text = "MO No :";
            // 
            // lbl_EQ1_ReportTime
            // 
            this.lbl_EQ1_ReportTime.AutoSize = true;
            this.lbl_EQ1_ReportTime.Location = new System.Drawing.Point(422, 241);
            this.lbl_EQ1_ReportTime.Name = "lbl_EQ1_ReportTime";
            this.lbl_EQ1_ReportTime.Size = new System.Drawing.Size(27, 12);
            this.lbl_EQ1_ReportTime.TabIndex = 12;
            this.lbl_EQ1_ReportTime.Text = "(n/a)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(368, 241);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 12);
            this.label14.TabIndex = 11;
            this.label14.Text = "回報時間:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(461, 147);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 10;
            this.label12.Text = "至";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(461, 119);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "至";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(367, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(115, 12);
            this.label13.TabIndex = 10;
            this.label13.Text = "檢核數據(打勾啟用) :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(461, 91);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "至";
            // 
            // tb_EQ1_Arg3_Max
            // 
            this.tb_EQ1_Arg3_Max.Location = new System.Drawing.Point(484, 144);
            this.tb_EQ1_Arg3_Max.Name = "tb_EQ1_Arg3_Max";
            this.tb_EQ1_Arg3_Max.Size = new System.Drawing.Size(54, 22);
            this.tb_EQ1_Arg3_Max.TabIndex = 9;
            // 
            // tb_EQ1_Arg3_Min
            // 
            this.tb_EQ1_Arg3_Min.Location = new System.Drawing.Point(399, 144);
            this.tb_EQ1_Arg3_Min.Name = "tb_EQ1_Arg3_Min";
            this.tb_EQ1_Arg3_Min.Size = new System.Drawing.Size(55, 22);
            this.tb_EQ1_Arg3_Min.TabIndex = 8;
            // 
            // tb_EQ1_Arg2_Max
            // 
            this.tb_EQ1_Arg2_Max.Location = new System.Drawing.Point(484, 116);
            this.tb_EQ1_Arg2_Max.Name = "tb_EQ1_Arg2_Max";
            this.tb_EQ1_Arg2_Max.Size = new System.Drawing.Size(54, 22);
            this.tb_EQ1_Arg2_Max.TabIndex = 9;
            // 
            // tb_EQ1_Arg2_Min
            // 
            this.tb_EQ1_Arg2_Min.Location = new System.Drawing.Point(399, 116);
            this.tb_EQ1_Arg2_Min.Name = "tb_EQ1_Arg2_Min";
            this.tb_EQ1_Arg2_Min.Size = new System.Drawing.Size(55, 22);
            this.tb_EQ1_Arg2_Min.TabIndex = 8;
            // 
            // tb_EQ1_Arg1_Max
            // 
            this.tb_EQ1_Arg1_Max.Location = new System.Drawing.Point(484, 88);
            this.tb_EQ1_Arg1_Max.Name = "tb_EQ1_Arg1_Max";
            this.tb_EQ1_Arg1_Max.Size = new System.Drawing.Size(54, 22);
            this.tb_EQ1_Arg1_Max.TabIndex = 9;
            // 
            // tb_EQ1_Arg1_Min
            // 
            this.tb_EQ1_Arg1_Min.Location = new System.Drawing.Point(399, 88);
            this.tb_EQ1_Arg1_Min.Name = "tb_EQ1_Arg1_Min";
            this.tb_EQ1_Arg1_Min.Size = new System.Drawing.Size(55, 22);
            this.tb_EQ1_Arg1_Min.TabIndex = 8;
            // 
            // cb_EQ1_Arg3_Check
            // 
            this.cb_EQ1_Arg3_Check.AutoSize = true;
            this.cb_EQ1_Arg3_Check.Location = new System.Drawing.Point(369, 147);
            this.cb_EQ1_Arg3_Check.Name = "cb_EQ1_Arg3_Check";
            this.cb_EQ1_Arg3_Check.Size = new System.Drawing.Size(15, 14);
            this.cb_EQ1_Arg3_Check.TabIndex = 7;
            this.cb_EQ1_Arg3_Check.UseVisualStyleBackColor = true;
            this.cb_EQ1_Arg3_Check.CheckedChanged += new System.EventHandler(this.cb_EQ1_Arg3_Check_CheckedChanged);
            // 
            // cb_EQ1_Arg2_Check
            // 
            this.cb_EQ1_Arg2_Check.AutoSize = true;
            this.cb_EQ1_Arg2_Check.Location = new System.Drawing.Point(369, 119);
            this.cb_EQ1_Arg2_Check.Name = "cb_EQ1_Arg2_Check";
            this.cb_EQ1_Arg2_Check.Size = new System.Drawing.Size(15, 14);
            this.cb_EQ1_Arg2_Check.TabIndex = 6;
            this.cb_EQ1_Arg2_Check.UseVisualStyleBackColor = true;
            this.cb_EQ1_Arg2_Check.CheckedChanged += new System.EventHandler(this.cb_EQ1_Arg2_Check_CheckedChanged);
            // 
            // cb_EQ1_Arg1_Check
            // 
            this.cb_EQ1_Arg1_Check.AutoSize = true;
            this.cb_EQ1_Arg1_Check.Location = new System.Drawing.Point(369, 91);
            this.cb_EQ1_Arg1_Check.Name = "cb_EQ1_Arg1_Check";
            this.cb_EQ1_Arg1_Check.Size = new System.Drawing.Size(15, 14);
            this.cb_EQ1_Arg1_Check.TabIndex = 5;
            this.cb_EQ1_Arg1_Check.UseVisualStyleBackColor = true;
            this.cb_EQ1_Arg1_Check.CheckedChanged += new System.EventHandler(this.cb_EQ1_Arg1_Check_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(427, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "唯讀的...";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(282, 149);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 12);
            this.label15.TabIndex = 4;
            this.label15.Text = "唯讀的...";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(282, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "唯讀的...";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(282, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "唯讀的...";
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.SystemColors.GrayText;
            this.btnStart.Enabled = false;
            this.btnStart.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnStart.Location = new System.Drawing.Point(20, 193);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 50);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "等待條件";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lbMachineStatus
            // 
            this.lbMachineStatus.AutoSize = true;
            this.lbMachineStatus.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.lbMachineStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMachineStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbMachineStatus.Location = new System.Drawing.Point(378, 11);
            this.lbMachineStatus.Name = "lbMachineStatus";
            this.lbMachineStatus.Size = new System.Drawing.Size(55, 14);
            this.lbMachineStatus.TabIndex = 2;
            this.lbMachineStatus.Text = "...             ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "參數3 : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "參數2 : ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(134, 196);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "總需求量 : ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(367, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "上報產量 : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "參數1 : ";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(310, 29);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 12);
            this.label19.TabIndex = 1;
            this.label19.Text = "MachineNo : ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(178, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "OP : ";
            // 
            // tb_EQ1_Arg3_Value
            // 
            this.tb_EQ1_Arg3_Value.Location = new System.Drawing.Point(176, 144);
            this.tb_EQ1_Arg3_Value.Name = "tb_EQ1_Arg3_Value";
            this.tb_EQ1_Arg3_Value.ReadOnly = true;
            this.tb_EQ1_Arg3_Value.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg3_Value.TabIndex = 0;
            // 
            // tb_EQ1_Arg2_Value
            // 
            this.tb_EQ1_Arg2_Value.Location = new System.Drawing.Point(176, 116);
            this.tb_EQ1_Arg2_Value.Name = "tb_EQ1_Arg2_Value";
            this.tb_EQ1_Arg2_Value.ReadOnly = true;
            this.tb_EQ1_Arg2_Value.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg2_Value.TabIndex = 0;
            // 
            // tb_EQ1_Arg1_Value
            // 
            this.tb_EQ1_Arg1_Value.Location = new System.Drawing.Point(176, 88);
            this.tb_EQ1_Arg1_Value.Name = "tb_EQ1_Arg1_Value";
            this.tb_EQ1_Arg1_Value.ReadOnly = true;
            this.tb_EQ1_Arg1_Value.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg1_Value.TabIndex = 0;
            // 
            // tb_EQ1_Plan_Cou
            // 
            this.tb_EQ1_Plan_Cou.Location = new System.Drawing.Point(136, 211);
            this.tb_EQ1_Plan_Cou.Name = "tb_EQ1_Plan_Cou";
            this.tb_EQ1_Plan_Cou.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Plan_Cou.TabIndex = 0;
            this.tb_EQ1_Plan_Cou.TextChanged += new System.EventHandler(this.tb_EQ1_Plan_Cou_TextChanged);
            // 
            // tb_EQ1_Actual_Cou
            // 
            this.tb_EQ1_Actual_Cou.Location = new System.Drawing.Point(369, 211);
            this.tb_EQ1_Actual_Cou.Name = "tb_EQ1_Actual_Cou";
            this.tb_EQ1_Actual_Cou.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Actual_Cou.TabIndex = 0;
            this.tb_EQ1_Actual_Cou.Text = "0";
            // 
            // tb_EQ1_Arg3_ID
            // 
            this.tb_EQ1_Arg3_ID.Location = new System.Drawing.Point(70, 144);
            this.tb_EQ1_Arg3_ID.Name = "tb_EQ1_Arg3_ID";
            this.tb_EQ1_Arg3_ID.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg3_ID.TabIndex = 0;
            this.tb_EQ1_Arg3_ID.Text = "距離A";
            // 
            // tb_EQ1_Arg2_ID
            // 
            this.tb_EQ1_Arg2_ID.Location = new System.Drawing.Point(70, 116);
            this.tb_EQ1_Arg2_ID.Name = "tb_EQ1_Arg2_ID";
            this.tb_EQ1_Arg2_ID.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg2_ID.TabIndex = 0;
            this.tb_EQ1_Arg2_ID.Text = "轉數A";
            // 
            // tb_EQ1_Arg1_ID
            // 
            this.tb_EQ1_Arg1_ID.Location = new System.Drawing.Point(70, 88);
            this.tb_EQ1_Arg1_ID.Name = "tb_EQ1_Arg1_ID";
            this.tb_EQ1_Arg1_ID.Size = new System.Drawing.Size(100, 22);
            this.tb_EQ1_Arg1_ID.TabIndex = 0;
            this.tb_EQ1_Arg1_ID.Text = "溫度A";
            // 
            // DCI_MESForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 302);
            this.Controls.Add(this.groupBox1);
            this.Location = new System.Drawing.Point(0, 320);
            this.Name = "DCI_MESForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MES GUI";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_EQ1_Arg3_Value;
        private System.Windows.Forms.TextBox tb_EQ1_Arg2_Value;
        private System.Windows.Forms.TextBox tb_EQ1_Arg1_Value;
        private System.Windows.Forms.TextBox tb_EQ1_Arg3_ID;
        private System.Windows.Forms.TextBox tb_EQ1_Arg2_ID;
        private System.Windows.Forms.TextBox tb_EQ1_Arg1_ID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_EQ1_Actual_Cou;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_EQ1_Plan_Cou;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_EQ1_Arg3_Max;
        private System.Windows.Forms.TextBox tb_EQ1_Arg3_Min;
        private System.Windows.Forms.TextBox tb_EQ1_Arg2_Max;
        private System.Windows.Forms.TextBox tb_EQ1_Arg2_Min;
        private System.Windows.Forms.TextBox tb_EQ1_Arg1_Max;
        private System.Windows.Forms.TextBox tb_EQ1_Arg1_Min;
        private System.Windows.Forms.CheckBox cb_EQ1_Arg3_Check;
        private System.Windows.Forms.CheckBox cb_EQ1_Arg2_Check;
        private System.Windows.Forms.CheckBox cb_EQ1_Arg1_Check;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_EQ1_ReportTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cb_EQ1_MONo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cb_EQ1_PlanLotInterval;
        private System.Windows.Forms.ComboBox cb_EQ1_PlanLotPoportion;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cb_EQ1_OP;
        private System.Windows.Forms.Label lbMachineStatus;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cb_EQ1_MachineNo;
    }
}
