/*
 * A Windows Forms screen with six prefilled inputs; clicking the button trims the five texts and
 * passes them, with the whole-number quantity, to a new IDGW_ERPImpl's sendCreateMO.
 */
using System;
using System.Windows.Forms;
using vs.com.welrilio.dds.util.opc_ua.itf;
using vs.com.welrilio.dds.util.opc_ua.service;

namespace vs.com.welrilio.dds.util.opc_ua.ui
{
    /// <summary>
    /// The ERP screen: sends a Create-MO (wo.create) to the integration platform.
    /// </summary>
    public class ERPForm : Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_WO_No;
        private System.Windows.Forms.TextBox tb_WO_Source;
        private System.Windows.Forms.TextBox tb_Unit_No;
        private System.Windows.Forms.TextBox tb_Item_No;
        private System.Windows.Forms.NumericUpDown nud_WO_Qty;
        private System.Windows.Forms.TextBox tb_Factory_No;
        private System.Windows.Forms.Button btnCreateMO;

        private System.ComponentModel.IContainer components = null;

        public ERPForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new IDGW_ERPImpl is made on each click; with the default quantity of 4 the call gets
        /// 4, and the control's 0 to 100000 range fits in Int32.
        /// </summary>
        void btnCreateMO_Click(object sender, EventArgs e)
        {
            IDGW_ERP ierp = new IDGW_ERPImpl();
            ierp.sendCreateMO(tb_WO_No.Text.Trim(), tb_WO_Source.Text.Trim(), tb_Unit_No.Text.Trim(), tb_Item_No.Text.Trim(), (Int32)nud_WO_Qty.Value, tb_Factory_No.Text.Trim());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit on the NumericUpDown hold range checks until Maximum is set, so
        /// setting Value works in either order; StartPosition Manual makes the form open at point
        /// (0, 40).
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_WO_No = new System.Windows.Forms.TextBox();
            this.tb_WO_Source = new System.Windows.Forms.TextBox();
            this.tb_Unit_No = new System.Windows.Forms.TextBox();
            this.tb_Item_No = new System.Windows.Forms.TextBox();
            this.nud_WO_Qty = new System.Windows.Forms.NumericUpDown();
            this.tb_Factory_No = new System.Windows.Forms.TextBox();
            this.btnCreateMO = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_WO_Qty)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tb_WO_No);
            this.groupBox1.Controls.Add(this.tb_WO_Source);
            this.groupBox1.Controls.Add(this.tb_Unit_No);
            this.groupBox1.Controls.Add(this.tb_Item_No);
            this.groupBox1.Controls.Add(this.nud_WO_Qty);
            this.groupBox1.Controls.Add(this.tb_Factory_No);
            this.groupBox1.Controls.Add(this.btnCreateMO);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 218);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "工單";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "工單號 : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "工單來源 : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "單位編號 : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "料號 : ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "工單數量 : ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "工廠編號 : ";
            // 
            // tb_WO_No
            // 
            this.tb_WO_No.Location = new System.Drawing.Point(100, 26);
            this.tb_WO_No.Name = "tb_WO_No";
            this.tb_WO_No.Size = new System.Drawing.Size(180, 22);
            this.tb_WO_No.TabIndex = 0;
            this.tb_WO_No.Text = "CTC-W01-180300000001";
            // 
            // tb_WO_Source
            // 
            this.tb_WO_Source.Location = new System.Drawing.Point(100, 54);
            this.tb_WO_Source.Name = "tb_WO_Source";
            this.tb_WO_Source.Size = new System.Drawing.Size(100, 22);
            this.tb_WO_Source.TabIndex = 0;
            this.tb_WO_Source.Text = "ERP";
            // 
            // tb_Unit_No
            // 
            this.tb_Unit_No.Location = new System.Drawing.Point(100, 82);
            this.tb_Unit_No.Name = "tb_Unit_No";
            this.tb_Unit_No.Size = new System.Drawing.Size(100, 22);
            this.tb_Unit_No.TabIndex = 0;
            this.tb_Unit_No.Text = "DS1";
            // 
            // tb_Item_No
            // 
            this.tb_Item_No.Location = new System.Drawing.Point(100, 110);
            this.tb_Item_No.Name = "tb_Item_No";
            this.tb_Item_No.Size = new System.Drawing.Size(100, 22);
            this.tb_Item_No.TabIndex = 0;
            this.tb_Item_No.Text = "Item001";
            // 
            // nud_WO_Qty
            // 
            this.nud_WO_Qty.Location = new System.Drawing.Point(100, 138);
            this.nud_WO_Qty.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nud_WO_Qty.Name = "nud_WO_Qty";
            this.nud_WO_Qty.Size = new System.Drawing.Size(100, 22);
            this.nud_WO_Qty.TabIndex = 0;
            this.nud_WO_Qty.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // tb_Factory_No
            // 
            this.tb_Factory_No.Location = new System.Drawing.Point(100, 166);
            this.tb_Factory_No.Name = "tb_Factory_No";
            this.tb_Factory_No.Size = new System.Drawing.Size(100, 22);
            this.tb_Factory_No.TabIndex = 0;
            this.tb_Factory_No.Text = "F01";
            // 
            // btnCreateMO
            // 
            this.btnCreateMO.Location = new System.Drawing.Point(320, 26);
            this.btnCreateMO.Name = "btnCreateMO";
            this.btnCreateMO.Size = new System.Drawing.Size(100, 50);
            this.btnCreateMO.TabIndex = 3;
            this.btnCreateMO.Text = "建立工單";
            this.btnCreateMO.UseVisualStyleBackColor = true;
            this.btnCreateMO.Click += new System.EventHandler(this.btnCreateMO_Click);
            // 
            // ERPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 242);
            this.Controls.Add(this.groupBox1);
            this.Location = new System.Drawing.Point(0, 40);
            this.Name = "ERPForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ERP GUI";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_WO_Qty)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
