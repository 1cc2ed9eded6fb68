using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace SOLSATOR
{
    partial class frmMain
    {
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.split1 = new System.Windows.Forms.SplitContainer();
            this.split2 = new System.Windows.Forms.SplitContainer();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extChan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inserted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdRecordButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cmdPauseButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cyclestart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.i_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diffcap_dV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.di_dt_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frmDigIO = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkOUT8 = new System.Windows.Forms.CheckBox();
            this.chkOUT7 = new System.Windows.Forms.CheckBox();
            this.chkOUT6 = new System.Windows.Forms.CheckBox();
            this.chkOUT5 = new System.Windows.Forms.CheckBox();
            this.chkOUT4 = new System.Windows.Forms.CheckBox();
            this.chkOUT3 = new System.Windows.Forms.CheckBox();
            this.chkOUT2 = new System.Windows.Forms.CheckBox();
            this.chkOUT1 = new System.Windows.Forms.CheckBox();
            this.IO = new System.Windows.Forms.Panel();
            this.chkIN8 = new System.Windows.Forms.CheckBox();
            this.chkIN7 = new System.Windows.Forms.CheckBox();
            this.chkIN6 = new System.Windows.Forms.CheckBox();
            this.chkIN5 = new System.Windows.Forms.CheckBox();
            this.chkIN4 = new System.Windows.Forms.CheckBox();
            this.chkIN3 = new System.Windows.Forms.CheckBox();
            this.chkIN2 = new System.Windows.Forms.CheckBox();
            this.chkIN1 = new System.Windows.Forms.CheckBox();
            this.lblTC = new System.Windows.Forms.Label();
            this.split3 = new System.Windows.Forms.SplitContainer();
            this.chkRecord = new System.Windows.Forms.CheckBox();
            this.chkPlotX = new System.Windows.Forms.CheckBox();
            this.picPlot = new System.Windows.Forms.PictureBox();
            this.picOnOff = new System.Windows.Forms.PictureBox();
            this.lblKanalX = new System.Windows.Forms.Label();
            this.chkOnOffX = new System.Windows.Forms.CheckBox();
            this.lblUmax = new System.Windows.Forms.Label();
            this.lblUmin = new System.Windows.Forms.Label();
            this.cmdAutoscale = new System.Windows.Forms.Button();
            this.picValrolin = new System.Windows.Forms.PictureBox();
            this.picDalmelin = new System.Windows.Forms.PictureBox();
            this.picSoltezo = new System.Windows.Forms.PictureBox();
            this.lbl_status = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkAutoscroll = new System.Windows.Forms.CheckBox();
            this.lbl_perdivision = new System.Windows.Forms.Label();
            this.cmbTimebase = new System.Windows.Forms.ComboBox();
            this.lbl_timebase = new System.Windows.Forms.Label();
            this.txtTimebase = new System.Windows.Forms.MaskedTextBox();
            this.scrZeit = new System.Windows.Forms.HScrollBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKBPS = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTestcell = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCharge = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRec = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblPath = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.tool = new System.Windows.Forms.ToolStrip();
            this.lblSelectTC = new System.Windows.Forms.ToolStripLabel();
            this.cmbTC = new System.Windows.Forms.ToolStripComboBox();
            this.cmdStart = new System.Windows.Forms.ToolStripButton();
            this.cmdPause = new System.Windows.Forms.ToolStripButton();
            this.cmdStop = new System.Windows.Forms.ToolStripButton();
            this.cmdClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSPS = new System.Windows.Forms.ToolStripLabel();
            this.cmbSPS = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdShowPlot = new System.Windows.Forms.ToolStripButton();
            this.cmdShowFile = new System.Windows.Forms.ToolStripButton();
            this.cmdExport = new System.Windows.Forms.ToolStripButton();
            this.cmdScreenshot = new System.Windows.Forms.ToolStripButton();
            this.cmdSettings = new System.Windows.Forms.ToolStripButton();
            this.cmdHelp = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.split1)).BeginInit();
            this.split1.Panel1.SuspendLayout();
            this.split1.Panel2.SuspendLayout();
            this.split1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split2)).BeginInit();
            this.split2.Panel1.SuspendLayout();
            this.split2.Panel2.SuspendLayout();
            this.split2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.frmDigIO.SuspendLayout();
            this.panel2.SuspendLayout();
            this.IO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split3)).BeginInit();
            this.split3.Panel1.SuspendLayout();
            this.split3.Panel2.SuspendLayout();
            this.split3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picValrolin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDalmelin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoltezo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.tool.SuspendLayout();
            this.SuspendLayout();
            // 
            // split1
            // 
            this.split1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.split1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.split1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split1.Location = new System.Drawing.Point(0, 25);
            this.split1.Name = "split1";
            // 
            // split1.Panel1
            // 
            this.split1.Panel1.Controls.Add(this.split2);
            this.split1.Panel1MinSize = 4;
            // 
            // split1.Panel2
            // 
            this.split1.Panel2.BackColor = System.Drawing.Color.White;
            this.split1.Panel2.Controls.Add(this.pictureBox1);
            this.split1.Panel2.Controls.Add(this.label5);
            this.split1.Panel2.Controls.Add(this.chkAutoscroll);
            this.split1.Panel2.Controls.Add(this.lbl_perdivision);
            this.split1.Panel2.Controls.Add(this.cmbTimebase);
            this.split1.Panel2.Controls.Add(this.lbl_timebase);
            this.split1.Panel2.Controls.Add(this.txtTimebase);
            this.split1.Panel2.Controls.Add(this.scrZeit);
            this.split1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.split1_Panel2_Paint);
            this.split1.Panel2MinSize = 100;
            this.split1.Size = new System.Drawing.Size(984, 618);
            this.split1.SplitterDistance = 315;
            this.split1.SplitterWidth = 7;
            this.split1.TabIndex = 5;
            // 
            // split2
            // 
            this.split2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.split2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.split2.Location = new System.Drawing.Point(0, 0);
            this.split2.Name = "split2";
            this.split2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split2.Panel1
            // 
            this.split2.Panel1.AutoScroll = true;
            this.split2.Panel1.BackColor = System.Drawing.Color.White;
            this.split2.Panel1.Controls.Add(this.dgv);
            this.split2.Panel1.Controls.Add(this.frmDigIO);
            this.split2.Panel1.Controls.Add(this.lblTC);
            this.split2.Panel1.Controls.Add(this.split3);
            this.split2.Panel1.Controls.Add(this.picValrolin);
            this.split2.Panel1.Controls.Add(this.picDalmelin);
            this.split2.Panel1.Controls.Add(this.picSoltezo);
            this.split2.Panel1MinSize = 4;
            // 
            // split2.Panel2
            // 
            this.split2.Panel2.AutoScroll = true;
            this.split2.Panel2.BackColor = System.Drawing.Color.White;
            this.split2.Panel2.Controls.Add(this.lbl_status);
            this.split2.Panel2.Controls.Add(this.txtStatus);
            this.split2.Panel2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.split2.Panel2MinSize = 4;
            this.split2.Size = new System.Drawing.Size(315, 618);
            this.split2.SplitterDistance = 499;
            this.split2.SplitterWidth = 7;
            this.split2.TabIndex = 1;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nr,
            this.extChan,
            this.name,
            this.inserted,
            this.status,
            this.cmdRecordButton,
            this.cmdPauseButton,
            this.cyclestart,
            this.i_min,
            this.diffcap_dV,
            this.di_dt_min});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.Location = new System.Drawing.Point(4, 314);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(308, 59);
            this.dgv.TabIndex = 4;
            this.dgv.Visible = false;
            this.dgv.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEnter);
            // 
            // nr
            // 
            this.nr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.nr.DefaultCellStyle = dataGridViewCellStyle3;
            this.nr.HeaderText = "Nr";
            this.nr.Name = "nr";
            this.nr.ReadOnly = true;
            this.nr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nr.Width = 24;
            // 
            // extChan
            // 
            this.extChan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.extChan.DividerWidth = 1;
            this.extChan.HeaderText = "Server";
            this.extChan.MaxInputLength = 100;
            this.extChan.Name = "extChan";
            this.extChan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.extChan.Width = 45;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.name.HeaderText = "File Name";
            this.name.MaxInputLength = 100;
            this.name.MinimumWidth = 50;
            this.name.Name = "name";
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 200;
            // 
            // inserted
            // 
            this.inserted.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.inserted.HeaderText = "Inserted";
            this.inserted.Name = "inserted";
            this.inserted.ReadOnly = true;
            this.inserted.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.inserted.Width = 51;
            // 
            // status
            // 
            this.status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.status.HeaderText = "Recording";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.status.Width = 62;
            // 
            // cmdRecordButton
            // 
            this.cmdRecordButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmdRecordButton.HeaderText = "";
            this.cmdRecordButton.Name = "cmdRecordButton";
            this.cmdRecordButton.ReadOnly = true;
            this.cmdRecordButton.Width = 50;
            // 
            // cmdPauseButton
            // 
            this.cmdPauseButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmdPauseButton.HeaderText = "";
            this.cmdPauseButton.Name = "cmdPauseButton";
            this.cmdPauseButton.ReadOnly = true;
            this.cmdPauseButton.Width = 50;
            // 
            // cyclestart
            // 
            this.cyclestart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cyclestart.HeaderText = "cycle start";
            this.cyclestart.Name = "cyclestart";
            this.cyclestart.ReadOnly = true;
            this.cyclestart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cyclestart.Width = 80;
            // 
            // i_min
            // 
            this.i_min.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.i_min.HeaderText = "i_min / mA";
            this.i_min.Name = "i_min";
            this.i_min.ReadOnly = true;
            this.i_min.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.i_min.Width = 80;
            // 
            // diffcap_dV
            // 
            this.diffcap_dV.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.diffcap_dV.HeaderText = "dV / V";
            this.diffcap_dV.Name = "diffcap_dV";
            this.diffcap_dV.ReadOnly = true;
            this.diffcap_dV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.diffcap_dV.Width = 80;
            // 
            // di_dt_min
            // 
            this.di_dt_min.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.di_dt_min.HeaderText = "di/dt_min / mA";
            this.di_dt_min.Name = "di_dt_min";
            this.di_dt_min.ReadOnly = true;
            this.di_dt_min.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.di_dt_min.Width = 83;
            // 
            // frmDigIO
            // 
            this.frmDigIO.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.frmDigIO.Controls.Add(this.panel2);
            this.frmDigIO.Controls.Add(this.IO);
            this.frmDigIO.Location = new System.Drawing.Point(8, 300);
            this.frmDigIO.Name = "frmDigIO";
            this.frmDigIO.Size = new System.Drawing.Size(301, 181);
            this.frmDigIO.TabIndex = 8;
            this.frmDigIO.TabStop = false;
            this.frmDigIO.Text = "Digital I/O";
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel2.Controls.Add(this.chkOUT8);
            this.panel2.Controls.Add(this.chkOUT7);
            this.panel2.Controls.Add(this.chkOUT6);
            this.panel2.Controls.Add(this.chkOUT5);
            this.panel2.Controls.Add(this.chkOUT4);
            this.panel2.Controls.Add(this.chkOUT3);
            this.panel2.Controls.Add(this.chkOUT2);
            this.panel2.Controls.Add(this.chkOUT1);
            this.panel2.Location = new System.Drawing.Point(153, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(142, 157);
            this.panel2.TabIndex = 3;
            // 
            // chkOUT8
            // 
            this.chkOUT8.AutoSize = true;
            this.chkOUT8.Location = new System.Drawing.Point(6, 140);
            this.chkOUT8.Name = "chkOUT8";
            this.chkOUT8.Size = new System.Drawing.Size(67, 17);
            this.chkOUT8.TabIndex = 26;
            this.chkOUT8.Text = "Output 8";
            this.chkOUT8.UseVisualStyleBackColor = true;
            // 
            // chkOUT7
            // 
            this.chkOUT7.AutoSize = true;
            this.chkOUT7.Location = new System.Drawing.Point(6, 120);
            this.chkOUT7.Name = "chkOUT7";
            this.chkOUT7.Size = new System.Drawing.Size(67, 17);
            this.chkOUT7.TabIndex = 25;
            this.chkOUT7.Text = "Output 7";
            this.chkOUT7.UseVisualStyleBackColor = true;
            // 
            // chkOUT6
            // 
            this.chkOUT6.AutoSize = true;
            this.chkOUT6.Location = new System.Drawing.Point(6, 100);
            this.chkOUT6.Name = "chkOUT6";
            this.chkOUT6.Size = new System.Drawing.Size(67, 17);
            this.chkOUT6.TabIndex = 24;
            this.chkOUT6.Text = "Output 6";
            this.chkOUT6.UseVisualStyleBackColor = true;
            // 
            // chkOUT5
            // 
            this.chkOUT5.AutoSize = true;
            this.chkOUT5.Location = new System.Drawing.Point(6, 80);
            this.chkOUT5.Name = "chkOUT5";
            this.chkOUT5.Size = new System.Drawing.Size(67, 17);
            this.chkOUT5.TabIndex = 23;
            this.chkOUT5.Text = "Output 5";
            this.chkOUT5.UseVisualStyleBackColor = true;
            // 
            // chkOUT4
            // 
            this.chkOUT4.AutoSize = true;
            this.chkOUT4.Location = new System.Drawing.Point(6, 60);
            this.chkOUT4.Name = "chkOUT4";
            this.chkOUT4.Size = new System.Drawing.Size(67, 17);
            this.chkOUT4.TabIndex = 22;
            this.chkOUT4.Text = "Output 4";
            this.chkOUT4.UseVisualStyleBackColor = true;
            this.chkOUT4.CheckedChanged += new System.EventHandler(this.chkOUT_CheckedChanged);
            // 
            // chkOUT3
            // 
            this.chkOUT3.AutoSize = true;
            this.chkOUT3.Location = new System.Drawing.Point(6, 40);
            this.chkOUT3.Name = "chkOUT3";
            this.chkOUT3.Size = new System.Drawing.Size(67, 17);
            this.chkOUT3.TabIndex = 21;
            this.chkOUT3.Text = "Output 3";
            this.chkOUT3.UseVisualStyleBackColor = true;
            // 
            // chkOUT2
            // 
            this.chkOUT2.AutoSize = true;
            this.chkOUT2.Location = new System.Drawing.Point(6, 20);
            this.chkOUT2.Name = "chkOUT2";
            this.chkOUT2.Size = new System.Drawing.Size(67, 17);
            this.chkOUT2.TabIndex = 20;
            this.chkOUT2.Text = "Output 2";
            this.chkOUT2.UseVisualStyleBackColor = true;
            // 
            // chkOUT1
            // 
            this.chkOUT1.AutoSize = true;
            this.chkOUT1.Location = new System.Drawing.Point(6, 0);
            this.chkOUT1.Name = "chkOUT1";
            this.chkOUT1.Size = new System.Drawing.Size(67, 17);
            this.chkOUT1.TabIndex = 19;
            this.chkOUT1.Text = "Output 1";
            this.chkOUT1.UseVisualStyleBackColor = true;
            // 
            // IO
            // 
            this.IO.Controls.Add(this.chkIN8);
            this.IO.Controls.Add(this.chkIN7);
            this.IO.Controls.Add(this.chkIN6);
            this.IO.Controls.Add(this.chkIN5);
            this.IO.Controls.Add(this.chkIN4);
            this.IO.Controls.Add(this.chkIN3);
            this.IO.Controls.Add(this.chkIN2);
            this.IO.Controls.Add(this.chkIN1);
            this.IO.Location = new System.Drawing.Point(16, 19);
            this.IO.Name = "IO";
            this.IO.Size = new System.Drawing.Size(137, 157);
            this.IO.TabIndex = 0;
            // 
            // chkIN8
            // 
            this.chkIN8.AutoSize = true;
            this.chkIN8.Checked = true;
            this.chkIN8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIN8.Enabled = false;
            this.chkIN8.Location = new System.Drawing.Point(14, 140);
            this.chkIN8.Name = "chkIN8";
            this.chkIN8.Size = new System.Drawing.Size(59, 17);
            this.chkIN8.TabIndex = 17;
            this.chkIN8.Text = "Input 8";
            this.chkIN8.UseVisualStyleBackColor = true;
            // 
            // chkIN7
            // 
            this.chkIN7.AutoSize = true;
            this.chkIN7.Checked = true;
            this.chkIN7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIN7.Enabled = false;
            this.chkIN7.Location = new System.Drawing.Point(14, 120);
            this.chkIN7.Name = "chkIN7";
            this.chkIN7.Size = new System.Drawing.Size(59, 17);
            this.chkIN7.TabIndex = 16;
            this.chkIN7.Text = "Input 7";
            this.chkIN7.UseVisualStyleBackColor = true;
            // 
            // chkIN6
            // 
            this.chkIN6.AutoSize = true;
            this.chkIN6.Checked = true;
            this.chkIN6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIN6.Enabled = false;
            this.chkIN6.Location = new System.Drawing.Point(14, 100);
            this.chkIN6.Name = "chkIN6";
            this.chkIN6.Size = new System.Drawing.Size(59, 17);
            this.chkIN6.TabIndex = 15;
            this.chkIN6.Text = "Input 6";
            this.chkIN6.UseVisualStyleBackColor = true;
            // 
            // chkIN5
            // 
            this.chkIN5.AutoSize = true;
            this.chkIN5.Checked = true;
            this.chkIN5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIN5.Enabled = false;
            this.chkIN5.Location = new System.Drawing.Point(14, 80);
            this.chkIN5.Name = "chkIN5";
            this.chkIN5.Size = new System.Drawing.Size(59, 17);
            this.chkIN5.TabIndex = 14;
            this.chkIN5.Text = "Input 5";
            this.chkIN5.UseVisualStyleBackColor = true;
            // 
            // chkIN4
            // 
            this.chkIN4.AutoSize = true;
            this.chkIN4.Checked = true;
            this.chkIN4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIN4.Enabled = false;
            this.chkIN4.Location = new System.Drawing.Point(14, 60);
            this.chkIN4.Name = "chkIN4";
            this.chkIN4.Size = new System.Drawing.Size(59, 17);
            this.chkIN4.TabIndex = 13;
            this.chkIN4.Text = "Input 4";
            this.chkIN4.UseVisualStyleBackColor = true;
            // 
            // chkIN3
            // 
            this.chkIN3.AutoSize = true;
            this.chkIN3.Checked = true;
            this.chkIN3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIN3.Enabled = false;
            this.chkIN3.Location = new System.Drawing.Point(14, 40);
            this.chkIN3.Name = "chkIN3";
            this.chkIN3.Size = new System.Drawing.Size(59, 17);
            this.chkIN3.TabIndex = 12;
            this.chkIN3.Text = "Input 3";
            this.chkIN3.UseVisualStyleBackColor = true;
            // 
            // chkIN2
            // 
            this.chkIN2.AutoSize = true;
            this.chkIN2.Checked = true;
            this.chkIN2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIN2.Enabled = false;
            this.chkIN2.Location = new System.Drawing.Point(14, 20);
            this.chkIN2.Name = "chkIN2";
            this.chkIN2.Size = new System.Drawing.Size(59, 17);
            this.chkIN2.TabIndex = 11;
            this.chkIN2.Text = "Input 2";
            this.chkIN2.UseVisualStyleBackColor = true;
            // 
            // chkIN1
            // 
            this.chkIN1.AutoSize = true;
            this.chkIN1.Checked = true;
            this.chkIN1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIN1.Enabled = false;
            this.chkIN1.Location = new System.Drawing.Point(14, 0);
            this.chkIN1.Name = "chkIN1";
            this.chkIN1.Size = new System.Drawing.Size(59, 17);
            this.chkIN1.TabIndex = 10;
            this.chkIN1.Text = "Input 1";
            this.chkIN1.UseVisualStyleBackColor = true;
            // 
            // lblTC
            // 
            this.lblTC.AutoSize = true;
            this.lblTC.Location = new System.Drawing.Point(7, 298);
            this.lblTC.Name = "lblTC";
            this.lblTC.Size = new System.Drawing.Size(56, 13);
            this.lblTC.TabIndex = 5;
            this.lblTC.Text = "Test Cells:";
            this.lblTC.Visible = false;
            // 
            // split3
            // 
            this.split3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.split3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.split3.Location = new System.Drawing.Point(5, 70);
            this.split3.Name = "split3";
            // 
            // split3.Panel1
            // 
            this.split3.Panel1.BackColor = System.Drawing.Color.White;
            this.split3.Panel1.Controls.Add(this.chkRecord);
            this.split3.Panel1.Controls.Add(this.chkPlotX);
            this.split3.Panel1.Controls.Add(this.picPlot);
            this.split3.Panel1.Controls.Add(this.picOnOff);
            this.split3.Panel1.Controls.Add(this.lblKanalX);
            this.split3.Panel1.Controls.Add(this.chkOnOffX);
            this.split3.Panel1MinSize = 4;
            // 
            // split3.Panel2
            // 
            this.split3.Panel2.BackColor = System.Drawing.Color.White;
            this.split3.Panel2.Controls.Add(this.lblUmax);
            this.split3.Panel2.Controls.Add(this.lblUmin);
            this.split3.Panel2.Controls.Add(this.cmdAutoscale);
            this.split3.Panel2.ClientSizeChanged += new System.EventHandler(this.split3_Panel2_ClientSizeChanged);
            this.split3.Panel2MinSize = 4;
            this.split3.Size = new System.Drawing.Size(307, 238);
            this.split3.SplitterDistance = 187;
            this.split3.SplitterWidth = 7;
            this.split3.TabIndex = 3;
            // 
            // chkRecord
            // 
            this.chkRecord.AutoSize = true;
            this.chkRecord.Location = new System.Drawing.Point(15, 170);
            this.chkRecord.Name = "chkRecord";
            this.chkRecord.Size = new System.Drawing.Size(107, 17);
            this.chkRecord.TabIndex = 15;
            this.chkRecord.Text = "Record to Logfile";
            this.chkRecord.UseVisualStyleBackColor = true;
            this.chkRecord.CheckedChanged += new System.EventHandler(this.chkRecord_CheckedChanged);
            // 
            // chkPlotX
            // 
            this.chkPlotX.AutoSize = true;
            this.chkPlotX.Location = new System.Drawing.Point(23, 19);
            this.chkPlotX.Name = "chkPlotX";
            this.chkPlotX.Size = new System.Drawing.Size(15, 14);
            this.chkPlotX.TabIndex = 14;
            this.chkPlotX.UseVisualStyleBackColor = true;
            // 
            // picPlot
            // 
            this.picPlot.Image = ((System.Drawing.Image)(resources.GetObject("picPlot.Image")));
            this.picPlot.Location = new System.Drawing.Point(21, 1);
            this.picPlot.Name = "picPlot";
            this.picPlot.Size = new System.Drawing.Size(16, 16);
            this.picPlot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPlot.TabIndex = 13;
            this.picPlot.TabStop = false;
            // 
            // picOnOff
            // 
            this.picOnOff.Image = ((System.Drawing.Image)(resources.GetObject("picOnOff.Image")));
            this.picOnOff.Location = new System.Drawing.Point(6, 3);
            this.picOnOff.Name = "picOnOff";
            this.picOnOff.Size = new System.Drawing.Size(12, 12);
            this.picOnOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOnOff.TabIndex = 12;
            this.picOnOff.TabStop = false;
            // 
            // lblKanalX
            // 
            this.lblKanalX.AutoSize = true;
            this.lblKanalX.BackColor = System.Drawing.SystemColors.Control;
            this.lblKanalX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKanalX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblKanalX.Location = new System.Drawing.Point(38, 19);
            this.lblKanalX.Name = "lblKanalX";
            this.lblKanalX.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.lblKanalX.Size = new System.Drawing.Size(146, 15);
            this.lblKanalX.TabIndex = 1;
            this.lblKanalX.Text = "Kanal 12a:  3,123456mV";
            // 
            // chkOnOffX
            // 
            this.chkOnOffX.AutoSize = true;
            this.chkOnOffX.Location = new System.Drawing.Point(6, 19);
            this.chkOnOffX.Name = "chkOnOffX";
            this.chkOnOffX.Size = new System.Drawing.Size(15, 14);
            this.chkOnOffX.TabIndex = 0;
            this.chkOnOffX.UseVisualStyleBackColor = true;
            // 
            // lblUmax
            // 
            this.lblUmax.AutoSize = true;
            this.lblUmax.Location = new System.Drawing.Point(50, 0);
            this.lblUmax.Name = "lblUmax";
            this.lblUmax.Size = new System.Drawing.Size(37, 13);
            this.lblUmax.TabIndex = 15;
            this.lblUmax.Text = "Y Max";
            // 
            // lblUmin
            // 
            this.lblUmin.AutoSize = true;
            this.lblUmin.Location = new System.Drawing.Point(3, 0);
            this.lblUmin.Name = "lblUmin";
            this.lblUmin.Size = new System.Drawing.Size(34, 13);
            this.lblUmin.TabIndex = 14;
            this.lblUmin.Text = "Y Min";
            // 
            // cmdAutoscale
            // 
            this.cmdAutoscale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmdAutoscale.Location = new System.Drawing.Point(3, 170);
            this.cmdAutoscale.Name = "cmdAutoscale";
            this.cmdAutoscale.Size = new System.Drawing.Size(62, 37);
            this.cmdAutoscale.TabIndex = 5;
            this.cmdAutoscale.Text = "Autoscale selected Channel";
            this.cmdAutoscale.UseVisualStyleBackColor = true;
            this.cmdAutoscale.Click += new System.EventHandler(this.cmdAutoscale_Click_1);
            // 
            // picValrolin
            // 
            this.picValrolin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.picValrolin.Image = ((System.Drawing.Image)(resources.GetObject("picValrolin.Image")));
            this.picValrolin.Location = new System.Drawing.Point(0, 3);
            this.picValrolin.Name = "picValrolin";
            this.picValrolin.Size = new System.Drawing.Size(312, 55);
            this.picValrolin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picValrolin.TabIndex = 2;
            this.picValrolin.TabStop = false;
            this.picValrolin.Visible = false;
            // 
            // picDalmelin
            // 
            this.picDalmelin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.picDalmelin.Image = ((System.Drawing.Image)(resources.GetObject("picDalmelin.Image")));
            this.picDalmelin.Location = new System.Drawing.Point(0, 3);
            this.picDalmelin.Name = "picDalmelin";
            this.picDalmelin.Size = new System.Drawing.Size(312, 55);
            this.picDalmelin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDalmelin.TabIndex = 6;
            this.picDalmelin.TabStop = false;
            this.picDalmelin.Visible = false;
            // 
            // picSoltezo
            // 
            this.picSoltezo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.picSoltezo.Image = ((System.Drawing.Image)(resources.GetObject("picSoltezo.Image")));
            this.picSoltezo.Location = new System.Drawing.Point(0, 3);
            this.picSoltezo.Name = "picSoltezo";
            this.picSoltezo.Size = new System.Drawing.Size(312, 55);
            this.picSoltezo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoltezo.TabIndex = 7;
            this.picSoltezo.TabStop = false;
            this.picSoltezo.Visible = false;
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = true;
            this.lbl_status.Location = new System.Drawing.Point(0, 0);
            this.lbl_status.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(40, 13);
            this.lbl_status.TabIndex = 4;
            this.lbl_status.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtStatus.BackColor = System.Drawing.Color.White;
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStatus.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtStatus.Location = new System.Drawing.Point(4, 15);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(311, 97);
            this.txtStatus.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(166, 593);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
            this.label5.Location = new System.Drawing.Point(104, 442);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 8;
            // 
            // chkAutoscroll
            // 
            this.chkAutoscroll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.chkAutoscroll.AutoSize = true;
            this.chkAutoscroll.Checked = true;
            this.chkAutoscroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoscroll.Location = new System.Drawing.Point(496, 593);
            this.chkAutoscroll.Name = "chkAutoscroll";
            this.chkAutoscroll.Size = new System.Drawing.Size(72, 17);
            this.chkAutoscroll.TabIndex = 7;
            this.chkAutoscroll.Text = "Autoscroll";
            this.chkAutoscroll.UseVisualStyleBackColor = true;
            // 
            // lbl_perdivision
            // 
            this.lbl_perdivision.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl_perdivision.AutoSize = true;
            this.lbl_perdivision.Location = new System.Drawing.Point(386, 594);
            this.lbl_perdivision.Name = "lbl_perdivision";
            this.lbl_perdivision.Size = new System.Drawing.Size(60, 13);
            this.lbl_perdivision.TabIndex = 5;
            this.lbl_perdivision.Text = "per division";
            // 
            // cmbTimebase
            // 
            this.cmbTimebase.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmbTimebase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimebase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimebase.FormattingEnabled = true;
            this.cmbTimebase.ItemHeight = 13;
            this.cmbTimebase.Location = new System.Drawing.Point(313, 591);
            this.cmbTimebase.Name = "cmbTimebase";
            this.cmbTimebase.Size = new System.Drawing.Size(70, 21);
            this.cmbTimebase.TabIndex = 4;
            this.cmbTimebase.SelectedIndexChanged += new System.EventHandler(this.cmbTimeBase_SelectedIndexChanged);
            // 
            // lbl_timebase
            // 
            this.lbl_timebase.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl_timebase.AutoSize = true;
            this.lbl_timebase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_timebase.Location = new System.Drawing.Point(187, 595);
            this.lbl_timebase.Name = "lbl_timebase";
            this.lbl_timebase.Size = new System.Drawing.Size(60, 13);
            this.lbl_timebase.TabIndex = 3;
            this.lbl_timebase.Text = "Time Base:";
            // 
            // txtTimebase
            // 
            this.txtTimebase.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtTimebase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimebase.Location = new System.Drawing.Point(266, 592);
            this.txtTimebase.Name = "txtTimebase";
            this.txtTimebase.Size = new System.Drawing.Size(40, 20);
            this.txtTimebase.TabIndex = 2;
            this.txtTimebase.Text = "1";
            this.txtTimebase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // scrZeit
            // 
            this.scrZeit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.scrZeit.LargeChange = 1;
            this.scrZeit.Location = new System.Drawing.Point(0, 573);
            this.scrZeit.Name = "scrZeit";
            this.scrZeit.Size = new System.Drawing.Size(662, 15);
            this.scrZeit.TabIndex = 1;
            this.scrZeit.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrZeit_Scroll);
            // 
            // statusStrip1
            // 
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.lblKBPS,
            this.lblTestcell,
            this.lblCharge,
            this.lblRec,
            this.lblPath,
            this.lblSize});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 640);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new System.Drawing.Size(984, 24);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(88, 19);
            this.lblStatus.Text = "not connected";
            // 
            // lblKBPS
            // 
            this.lblKBPS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblKBPS.Name = "lblKBPS";
            this.lblKBPS.Size = new System.Drawing.Size(44, 19);
            this.lblKBPS.Text = "0 KB/s";
            // 
            // lblTestcell
            // 
            this.lblTestcell.Name = "lblTestcell";
            this.lblTestcell.Size = new System.Drawing.Size(64, 19);
            this.lblTestcell.Text = "Test Cell 1:";
            // 
            // lblCharge
            // 
            this.lblCharge.Name = "lblCharge";
            this.lblCharge.Size = new System.Drawing.Size(69, 19);
            this.lblCharge.Text = "discharging";
            // 
            // lblRec
            // 
            this.lblRec.Name = "lblRec";
            this.lblRec.Size = new System.Drawing.Size(58, 19);
            this.lblRec.Text = "recording";
            // 
            // lblPath
            // 
            this.lblPath.AutoToolTip = true;
            this.lblPath.Image = ((System.Drawing.Image)(resources.GetObject("lblPath.Image")));
            this.lblPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPath.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(32, 19);
            this.lblPath.Text = "...";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSize
            // 
            this.lblSize.AutoToolTip = true;
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(56, 19);
            this.lblSize.Text = "(1000 KB)";
            // 
            // tool
            // 
            this.tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSelectTC,
            this.cmbTC,
            this.cmdStart,
            this.cmdPause,
            this.cmdStop,
            this.cmdClear,
            this.toolStripSeparator2,
            this.lblSPS,
            this.cmbSPS,
            this.toolStripSeparator1,
            this.cmdShowPlot,
            this.cmdShowFile,
            this.cmdExport,
            this.cmdScreenshot,
            this.cmdSettings,
            this.cmdHelp});
            this.tool.Location = new System.Drawing.Point(0, 0);
            this.tool.Name = "tool";
            this.tool.Size = new System.Drawing.Size(984, 25);
            this.tool.TabIndex = 8;
            this.tool.Text = "toolStrip1";
            // 
            // lblSelectTC
            // 
            this.lblSelectTC.Name = "lblSelectTC";
            this.lblSelectTC.Size = new System.Drawing.Size(55, 22);
            this.lblSelectTC.Text = "Test Cell:";
            this.lblSelectTC.Visible = false;
            // 
            // cmbTC
            // 
            this.cmbTC.BackColor = System.Drawing.Color.Yellow;
            this.cmbTC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTC.Name = "cmbTC";
            this.cmbTC.Size = new System.Drawing.Size(75, 25);
            this.cmbTC.Visible = false;
            this.cmbTC.SelectedIndexChanged += new System.EventHandler(this.cmbTC_SelectedIndexChanged);
            // 
            // cmdStart
            // 
            this.cmdStart.Image = ((System.Drawing.Image)(resources.GetObject("cmdStart.Image")));
            this.cmdStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdStart.Name = "cmdStart";
            this.cmdStart.Size = new System.Drawing.Size(51, 22);
            this.cmdStart.Text = "Start";
            this.cmdStart.ToolTipText = "Start Capturing";
            this.cmdStart.Click += new System.EventHandler(this.cmdStart_Click);
            // 
            // cmdPause
            // 
            this.cmdPause.AutoSize = false;
            this.cmdPause.Image = ((System.Drawing.Image)(resources.GetObject("cmdPause.Image")));
            this.cmdPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdPause.Name = "cmdPause";
            this.cmdPause.Size = new System.Drawing.Size(58, 22);
            this.cmdPause.Text = "Pause";
            this.cmdPause.Click += new System.EventHandler(this.cmdPause_Click);
            // 
            // cmdStop
            // 
            this.cmdStop.Image = ((System.Drawing.Image)(resources.GetObject("cmdStop.Image")));
            this.cmdStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.Size = new System.Drawing.Size(51, 22);
            this.cmdStop.Text = "Stop";
            this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Image = ((System.Drawing.Image)(resources.GetObject("cmdClear.Image")));
            this.cmdClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(92, 22);
            this.cmdClear.Text = "Clear Screen";
            this.cmdClear.ToolTipText = "Clear captured data from RAM Memory";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // lblSPS
            // 
            this.lblSPS.Image = ((System.Drawing.Image)(resources.GetObject("lblSPS.Image")));
            this.lblSPS.Name = "lblSPS";
            this.lblSPS.Size = new System.Drawing.Size(132, 22);
            this.lblSPS.Text = "Samples per Second:";
            // 
            // cmbSPS
            // 
            this.cmbSPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSPS.DropDownWidth = 75;
            this.cmbSPS.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSPS.Name = "cmbSPS";
            this.cmbSPS.Size = new System.Drawing.Size(75, 25);
            this.cmbSPS.SelectedIndexChanged += new System.EventHandler(this.cmbSPS_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cmdShowPlot
            // 
            this.cmdShowPlot.Name = "cmdShowPlot";
            this.cmdShowPlot.Size = new System.Drawing.Size(23, 22);
            this.cmdShowPlot.Visible = false;
            // 
            // cmdShowFile
            // 
            this.cmdShowFile.Image = ((System.Drawing.Image)(resources.GetObject("cmdShowFile.Image")));
            this.cmdShowFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdShowFile.Name = "cmdShowFile";
            this.cmdShowFile.Size = new System.Drawing.Size(77, 22);
            this.cmdShowFile.Text = "Show File";
            this.cmdShowFile.ToolTipText = "Show Logfile in external Editor";
            this.cmdShowFile.Click += new System.EventHandler(this.cmdShowFile_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.Image = ((System.Drawing.Image)(resources.GetObject("cmdExport.Image")));
            this.cmdExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(95, 22);
            this.cmdExport.Text = "Post-process";
            this.cmdExport.ToolTipText = "Open Export Logfile Dialog";
            this.cmdExport.Visible = false;
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // cmdScreenshot
            // 
            this.cmdScreenshot.Image = ((System.Drawing.Image)(resources.GetObject("cmdScreenshot.Image")));
            this.cmdScreenshot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdScreenshot.Name = "cmdScreenshot";
            this.cmdScreenshot.Size = new System.Drawing.Size(85, 22);
            this.cmdScreenshot.Text = "Screenshot";
            this.cmdScreenshot.ToolTipText = "Save Screenshot to Clipboard";
            this.cmdScreenshot.Click += new System.EventHandler(this.cmdScreenshot_Click);
            // 
            // cmdSettings
            // 
            this.cmdSettings.Image = ((System.Drawing.Image)(resources.GetObject("cmdSettings.Image")));
            this.cmdSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSettings.Name = "cmdSettings";
            this.cmdSettings.Size = new System.Drawing.Size(69, 22);
            this.cmdSettings.Text = "Settings";
            this.cmdSettings.Click += new System.EventHandler(this.cmdSettings_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Image = ((System.Drawing.Image)(resources.GetObject("cmdHelp.Image")));
            this.cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(52, 22);
            this.cmdHelp.Text = "Help";
            this.cmdHelp.ToolTipText = "Show Help File";
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 664);
            this.Controls.Add(this.tool);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.split1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.split1.Panel1.ResumeLayout(false);
            this.split1.Panel2.ResumeLayout(false);
            this.split1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split1)).EndInit();
            this.split1.ResumeLayout(false);
            this.split2.Panel1.ResumeLayout(false);
            this.split2.Panel1.PerformLayout();
            this.split2.Panel2.ResumeLayout(false);
            this.split2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split2)).EndInit();
            this.split2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.frmDigIO.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.IO.ResumeLayout(false);
            this.IO.PerformLayout();
            this.split3.Panel1.ResumeLayout(false);
            this.split3.Panel1.PerformLayout();
            this.split3.Panel2.ResumeLayout(false);
            this.split3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.split3)).EndInit();
            this.split3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPlot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picValrolin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDalmelin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoltezo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tool.ResumeLayout(false);
            this.tool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.SplitContainer split1;
        private System.Windows.Forms.SplitContainer split2;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn extChan;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn inserted;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewButtonColumn cmdRecordButton;
        private System.Windows.Forms.DataGridViewButtonColumn cmdPauseButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn cyclestart;
        private System.Windows.Forms.DataGridViewTextBoxColumn i_min;
        private System.Windows.Forms.DataGridViewTextBoxColumn diffcap_dV;
        private System.Windows.Forms.DataGridViewTextBoxColumn di_dt_min;
        private System.Windows.Forms.GroupBox frmDigIO;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkOUT8;
        private System.Windows.Forms.CheckBox chkOUT7;
        private System.Windows.Forms.CheckBox chkOUT6;
        private System.Windows.Forms.CheckBox chkOUT5;
        private System.Windows.Forms.CheckBox chkOUT4;
        private System.Windows.Forms.CheckBox chkOUT3;
        private System.Windows.Forms.CheckBox chkOUT2;
        private System.Windows.Forms.CheckBox chkOUT1;
        private System.Windows.Forms.Panel IO;
        private System.Windows.Forms.CheckBox chkIN8;
        private System.Windows.Forms.CheckBox chkIN7;
        private System.Windows.Forms.CheckBox chkIN6;
        private System.Windows.Forms.CheckBox chkIN5;
        private System.Windows.Forms.CheckBox chkIN4;
        private System.Windows.Forms.CheckBox chkIN3;
        private System.Windows.Forms.CheckBox chkIN2;
        private System.Windows.Forms.CheckBox chkIN1;
        private System.Windows.Forms.Label lblTC;
        private System.Windows.Forms.SplitContainer split3;
        private System.Windows.Forms.CheckBox chkRecord;
        private System.Windows.Forms.CheckBox chkPlotX;
        private System.Windows.Forms.PictureBox picPlot;
        private System.Windows.Forms.PictureBox picOnOff;
        private System.Windows.Forms.Label lblKanalX;
        private System.Windows.Forms.CheckBox chkOnOffX;
        private System.Windows.Forms.Label lblUmax;
        private System.Windows.Forms.Label lblUmin;
        private System.Windows.Forms.Button cmdAutoscale;
        private System.Windows.Forms.PictureBox picValrolin;
        private System.Windows.Forms.PictureBox picDalmelin;
        private System.Windows.Forms.PictureBox picSoltezo;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkAutoscroll;
        private System.Windows.Forms.Label lbl_perdivision;
        private System.Windows.Forms.ComboBox cmbTimebase;
        private System.Windows.Forms.Label lbl_timebase;
        private System.Windows.Forms.MaskedTextBox txtTimebase;
        private System.Windows.Forms.HScrollBar scrZeit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblKBPS;
        private System.Windows.Forms.ToolStripStatusLabel lblTestcell;
        private System.Windows.Forms.ToolStripStatusLabel lblCharge;
        private System.Windows.Forms.ToolStripStatusLabel lblRec;
        private System.Windows.Forms.ToolStripStatusLabel lblPath;
        private System.Windows.Forms.ToolStripStatusLabel lblSize;
        private System.Windows.Forms.ToolStrip tool;
        private System.Windows.Forms.ToolStripLabel lblSelectTC;
        private System.Windows.Forms.ToolStripComboBox cmbTC;
        private System.Windows.Forms.ToolStripButton cmdStart;
        private System.Windows.Forms.ToolStripButton cmdPause;
        private System.Windows.Forms.ToolStripButton cmdStop;
        private System.Windows.Forms.ToolStripButton cmdClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel lblSPS;
        private System.Windows.Forms.ToolStripComboBox cmbSPS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton cmdShowPlot;
        private System.Windows.Forms.ToolStripButton cmdShowFile;
        private System.Windows.Forms.ToolStripButton cmdExport;
        private System.Windows.Forms.ToolStripButton cmdScreenshot;
        private System.Windows.Forms.ToolStripButton cmdSettings;
        private System.Windows.Forms.ToolStripButton cmdHelp;
    }
}
