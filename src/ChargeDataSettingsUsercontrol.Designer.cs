namespace SOLSATOR
{
    partial class ChargeDataSettingsUsercontrol
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupChargeData = new System.Windows.Forms.GroupBox();
            this.optStartWithDischarge = new System.Windows.Forms.RadioButton();
            this.optStartWithCharge = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_sps = new System.Windows.Forms.TextBox();
            this.lbl_dt_settings = new System.Windows.Forms.Label();
            this.txt_dV = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_di_dt_min = new System.Windows.Forms.TextBox();
            this.txt_i_min = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupChargeData.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupChargeData
            // 
            this.groupChargeData.Controls.Add(this.optStartWithDischarge);
            this.groupChargeData.Controls.Add(this.optStartWithCharge);
            this.groupChargeData.Controls.Add(this.label2);
            this.groupChargeData.Controls.Add(this.label8);
            this.groupChargeData.Controls.Add(this.txt_sps);
            this.groupChargeData.Controls.Add(this.lbl_dt_settings);
            this.groupChargeData.Controls.Add(this.txt_dV);
            this.groupChargeData.Controls.Add(this.label16);
            this.groupChargeData.Controls.Add(this.label17);
            this.groupChargeData.Controls.Add(this.txt_di_dt_min);
            this.groupChargeData.Controls.Add(this.txt_i_min);
            this.groupChargeData.Controls.Add(this.label15);
            this.groupChargeData.Controls.Add(this.label14);
            this.groupChargeData.Controls.Add(this.label13);
            this.groupChargeData.Controls.Add(this.label12);
            this.groupChargeData.Controls.Add(this.label11);
            this.groupChargeData.Location = new System.Drawing.Point(3, 3);
            this.groupChargeData.Name = "groupChargeData";
            this.groupChargeData.Size = new System.Drawing.Size(277, 301);
            this.groupChargeData.TabIndex = 16;
            this.groupChargeData.TabStop = false;
            this.groupChargeData.Text = "Battery Data Processing";
            // 
            // optStartWithDischarge
            // 
            this.optStartWithDischarge.AutoSize = true;
            this.optStartWithDischarge.Location = new System.Drawing.Point(118, 44);
            this.optStartWithDischarge.Name = "optStartWithDischarge";
            this.optStartWithDischarge.Size = new System.Drawing.Size(137, 17);
            this.optStartWithDischarge.TabIndex = 23;
            this.optStartWithDischarge.Text = "discharge ( current < 0 )";
            this.optStartWithDischarge.UseVisualStyleBackColor = true;
            // 
            // optStartWithCharge
            // 
            this.optStartWithCharge.AutoSize = true;
            this.optStartWithCharge.Checked = true;
            this.optStartWithCharge.Location = new System.Drawing.Point(118, 28);
            this.optStartWithCharge.Name = "optStartWithCharge";
            this.optStartWithCharge.Size = new System.Drawing.Size(124, 17);
            this.optStartWithCharge.TabIndex = 22;
            this.optStartWithCharge.TabStop = true;
            this.optStartWithCharge.Text = "charge ( current > 0 )";
            this.optStartWithCharge.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 15);
            this.label2.TabIndex = 21;
            this.label2.Text = "Cycle starts with";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(185, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Samples/s";
            // 
            // txt_sps
            // 
            this.txt_sps.Location = new System.Drawing.Point(118, 73);
            this.txt_sps.Name = "txt_sps";
            this.txt_sps.Size = new System.Drawing.Size(61, 20);
            this.txt_sps.TabIndex = 19;
            this.txt_sps.Text = "--";
            // 
            // lbl_dt_settings
            // 
            this.lbl_dt_settings.Location = new System.Drawing.Point(9, 76);
            this.lbl_dt_settings.Name = "lbl_dt_settings";
            this.lbl_dt_settings.Size = new System.Drawing.Size(103, 13);
            this.lbl_dt_settings.TabIndex = 16;
            this.lbl_dt_settings.Text = "Delta t = 0.01s =";
            this.lbl_dt_settings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_dV
            // 
            this.txt_dV.Location = new System.Drawing.Point(118, 172);
            this.txt_dV.Name = "txt_dV";
            this.txt_dV.Size = new System.Drawing.Size(61, 20);
            this.txt_dV.TabIndex = 15;
            this.txt_dV.Text = "--";
            this.txt_dV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(185, 175);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "V";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(34, 176);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(78, 13);
            this.label17.TabIndex = 13;
            this.label17.Text = "dV =";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_di_dt_min
            // 
            this.txt_di_dt_min.Location = new System.Drawing.Point(118, 200);
            this.txt_di_dt_min.Name = "txt_di_dt_min";
            this.txt_di_dt_min.Size = new System.Drawing.Size(61, 20);
            this.txt_di_dt_min.TabIndex = 12;
            this.txt_di_dt_min.Text = "--";
            this.txt_di_dt_min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_i_min
            // 
            this.txt_i_min.Location = new System.Drawing.Point(118, 109);
            this.txt_i_min.Name = "txt_i_min";
            this.txt_i_min.Size = new System.Drawing.Size(61, 20);
            this.txt_i_min.TabIndex = 11;
            this.txt_i_min.Text = "--";
            this.txt_i_min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(185, 203);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "mA/s";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(185, 109);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(22, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "mA";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(34, 203);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "(di/dt)_min =";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "threshold current =";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(39, 151);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(203, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Differential Capacity C = |dQ|/dV Settings:";
            // 
            // ChargeDataSettingsUsercontrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupChargeData);
            this.Name = "ChargeDataSettingsUsercontrol";
            this.Size = new System.Drawing.Size(283, 307);
            this.groupChargeData.ResumeLayout(false);
            this.groupChargeData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupChargeData;
        private System.Windows.Forms.RadioButton optStartWithDischarge;
        private System.Windows.Forms.RadioButton optStartWithCharge;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_sps;
        private System.Windows.Forms.Label lbl_dt_settings;
        private System.Windows.Forms.TextBox txt_dV;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt_di_dt_min;
        private System.Windows.Forms.TextBox txt_i_min;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
    }
}
