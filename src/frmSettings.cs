/*
 * Keeps the settings as public controls that other code reads directly, with the item lists of the
 * two combo boxes filled at construction. Each time the form becomes visible it records the state
 * of every check box, radio button, combo box and text box in its control tree. A close with any
 * result other than OK writes those records back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SOLSATOR
{
  /// <summary>
  /// Settings dialog. frmMain reads its controls where each setting is used, and WriteSettings
  /// saves them. Cancel puts every control back as it was when the dialog opened.
  /// </summary>
  public class frmSettings : System.Windows.Forms.Form
  {
    // index 1..8 as in ADCX; set from the settings file's FullyDiff keys
    public bool[] fullydifferential = new bool[9];

    public CheckBox chkAllEqual;
    public ComboBox cmbRange;
    public CheckBox chkAutostart;
    public CheckBox chkPlot;
    public CheckBox chkCOM;
    public TextBox txtPort;
    public RadioButton radSemicolon;
    public RadioButton radTabStop;
    public CheckBox chkSampleNr;
    public CheckBox chkDateTime;
    public CheckBox chkSecondsRel;
    public CheckBox chkSecondsAbs;
    public ChargeDataSettingsUsercontrol ucChargeData;
    private Label lblRange;
    private GroupBox frmLogfile;
    private GroupBox frmLang;
    private ComboBox cmbLang;
    private Button cmdOK;
    private Button cmdCancel;
    private System.ComponentModel.IContainer components = null;

    // control states when the dialog opened
    private Dictionary<Control, object> saved = new Dictionary<Control, object>();

    public frmSettings()
    {
      InitializeComponent();

      // range codes 0..5 of ADCX.SetVoltageRange
      cmbRange.Items.AddRange(new object[] { "±1.25 V", "0..1.25 V", "±0.625 V", "0..0.625 V", "±2.5 V", "0..2.5 V" });
      // Index 4 is the "±2.5 V" entry, range code 4, which stays selected until a setting changes
      // it.
      cmbRange.SelectedIndex = 4;

      cmbLang.Items.AddRange(new object[] { new myCultureInfo("en-US"), new myCultureInfo("de-DE"), new myCultureInfo("ja-JP") });
      cmbLang.SelectedIndex = 0;
    }

    public string get_language_cmb()
    {
      return ((myCultureInfo)cmbLang.SelectedItem).LangCode;
    }

    public void set_language_cmb(string lang_code)
    {
      // A code that matches no entry leaves the current selection as it was.
      foreach (myCultureInfo ci in cmbLang.Items)
      {
        if (ci.LangCode == lang_code) cmbLang.SelectedItem = ci;
      }
    }

    private void frmSettings_VisibleChanged(object sender, EventArgs e)
    {
      // The snapshot is taken again on every showing, so Cancel returns to the state of the latest
      // opening, not to the state at construction.
      if (Visible) KeepOrRestore(this, false);
    }

    private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The X button and Esc, through CancelButton, also end with a result other than OK, so they
      // restore just as Cancel does.
      if (DialogResult != DialogResult.OK) KeepOrRestore(this, true);
    }

    private void KeepOrRestore(Control parent, bool restore)
    {
      // Recurses into every child, so the controls inside frmLogfile, frmLang and ucChargeData are
      // saved and restored too. Labels and buttons match no branch and are skipped.
      foreach (Control c in parent.Controls)
      {
        if (c is CheckBox) { if (restore) ((CheckBox)c).Checked = (bool)saved[c]; else saved[c] = ((CheckBox)c).Checked; }
        else if (c is RadioButton) { if (restore) ((RadioButton)c).Checked = (bool)saved[c]; else saved[c] = ((RadioButton)c).Checked; }
        else if (c is ComboBox) { if (restore) ((ComboBox)c).SelectedIndex = (int)saved[c]; else saved[c] = ((ComboBox)c).SelectedIndex; }
        else if (c is TextBox) { if (restore) c.Text = (string)saved[c]; else saved[c] = c.Text; }
        KeepOrRestore(c, restore);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Enter clicks OK and Esc clicks Cancel, and each button's DialogResult closes the modal
    /// dialog with that result.
    /// </summary>
    private void InitializeComponent()
    {
      this.chkAllEqual = new System.Windows.Forms.CheckBox();
      this.lblRange = new System.Windows.Forms.Label();
      this.cmbRange = new System.Windows.Forms.ComboBox();
      this.chkAutostart = new System.Windows.Forms.CheckBox();
      this.chkPlot = new System.Windows.Forms.CheckBox();
      this.chkCOM = new System.Windows.Forms.CheckBox();
      this.txtPort = new System.Windows.Forms.TextBox();
      this.frmLogfile = new System.Windows.Forms.GroupBox();
      this.radSemicolon = new System.Windows.Forms.RadioButton();
      this.radTabStop = new System.Windows.Forms.RadioButton();
      this.chkSampleNr = new System.Windows.Forms.CheckBox();
      this.chkDateTime = new System.Windows.Forms.CheckBox();
      this.chkSecondsRel = new System.Windows.Forms.CheckBox();
      this.chkSecondsAbs = new System.Windows.Forms.CheckBox();
      this.frmLang = new System.Windows.Forms.GroupBox();
      this.cmbLang = new System.Windows.Forms.ComboBox();
      this.ucChargeData = new SOLSATOR.ChargeDataSettingsUsercontrol();
      this.cmdOK = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.frmLogfile.SuspendLayout();
      this.frmLang.SuspendLayout();
      this.SuspendLayout();
      // 
      // chkAllEqual
      // 
      this.chkAllEqual.AutoSize = true;
      this.chkAllEqual.Location = new System.Drawing.Point(12, 12);
      this.chkAllEqual.Name = "chkAllEqual";
      this.chkAllEqual.Text = "All channels equal (Y Min / Y Max, selection)";
      // 
      // lblRange
      // 
      this.lblRange.AutoSize = true;
      this.lblRange.Location = new System.Drawing.Point(12, 40);
      this.lblRange.Name = "lblRange";
      this.lblRange.Text = "Input Range:";
      // 
      // cmbRange
      // 
      this.cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbRange.Location = new System.Drawing.Point(110, 37);
      this.cmbRange.Name = "cmbRange";
      this.cmbRange.Size = new System.Drawing.Size(120, 21);
      // 
      // chkAutostart
      // 
      this.chkAutostart.AutoSize = true;
      this.chkAutostart.Location = new System.Drawing.Point(12, 68);
      this.chkAutostart.Name = "chkAutostart";
      this.chkAutostart.Text = "Start capturing when the program starts";
      // 
      // chkPlot
      // 
      this.chkPlot.AutoSize = true;
      this.chkPlot.Checked = true;
      this.chkPlot.Location = new System.Drawing.Point(12, 92);
      this.chkPlot.Name = "chkPlot";
      this.chkPlot.Text = "Plot";
      // 
      // chkCOM
      // 
      this.chkCOM.AutoSize = true;
      this.chkCOM.Location = new System.Drawing.Point(12, 116);
      this.chkCOM.Name = "chkCOM";
      this.chkCOM.Text = "COM Port:";
      // 
      // txtPort
      // 
      this.txtPort.Location = new System.Drawing.Point(110, 114);
      this.txtPort.Name = "txtPort";
      this.txtPort.Size = new System.Drawing.Size(60, 20);
      // 
      // frmLogfile
      // 
      this.frmLogfile.Controls.Add(this.radSemicolon);
      this.frmLogfile.Controls.Add(this.radTabStop);
      this.frmLogfile.Controls.Add(this.chkSampleNr);
      this.frmLogfile.Controls.Add(this.chkDateTime);
      this.frmLogfile.Controls.Add(this.chkSecondsRel);
      this.frmLogfile.Controls.Add(this.chkSecondsAbs);
      this.frmLogfile.Location = new System.Drawing.Point(12, 144);
      this.frmLogfile.Name = "frmLogfile";
      this.frmLogfile.Size = new System.Drawing.Size(270, 100);
      this.frmLogfile.Text = "Logfile";
      // 
      // radSemicolon
      // 
      this.radSemicolon.AutoSize = true;
      this.radSemicolon.Checked = true;
      this.radSemicolon.Location = new System.Drawing.Point(10, 20);
      this.radSemicolon.Name = "radSemicolon";
      this.radSemicolon.Text = "Semicolon";
      // 
      // radTabStop
      // 
      this.radTabStop.AutoSize = true;
      this.radTabStop.Location = new System.Drawing.Point(140, 20);
      this.radTabStop.Name = "radTabStop";
      this.radTabStop.Text = "Tab Stop";
      // 
      // chkSampleNr
      // 
      this.chkSampleNr.AutoSize = true;
      this.chkSampleNr.Location = new System.Drawing.Point(10, 46);
      this.chkSampleNr.Name = "chkSampleNr";
      this.chkSampleNr.Text = "Sample Nr";
      // 
      // chkDateTime
      // 
      this.chkDateTime.AutoSize = true;
      this.chkDateTime.Checked = true;
      this.chkDateTime.Location = new System.Drawing.Point(140, 46);
      this.chkDateTime.Name = "chkDateTime";
      this.chkDateTime.Text = "Date and Time";
      // 
      // chkSecondsRel
      // 
      this.chkSecondsRel.AutoSize = true;
      this.chkSecondsRel.Location = new System.Drawing.Point(10, 72);
      this.chkSecondsRel.Name = "chkSecondsRel";
      this.chkSecondsRel.Text = "Seconds since Start";
      // 
      // chkSecondsAbs
      // 
      this.chkSecondsAbs.AutoSize = true;
      this.chkSecondsAbs.Location = new System.Drawing.Point(140, 72);
      this.chkSecondsAbs.Name = "chkSecondsAbs";
      this.chkSecondsAbs.Text = "Seconds absolute";
      // 
      // frmLang
      // 
      this.frmLang.Controls.Add(this.cmbLang);
      this.frmLang.Location = new System.Drawing.Point(12, 252);
      this.frmLang.Name = "frmLang";
      this.frmLang.Size = new System.Drawing.Size(270, 52);
      this.frmLang.Text = "Language";
      // 
      // cmbLang
      // 
      this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLang.Location = new System.Drawing.Point(10, 20);
      this.cmbLang.Name = "cmbLang";
      this.cmbLang.Size = new System.Drawing.Size(250, 21);
      // 
      // ucChargeData
      // 
      this.ucChargeData.Location = new System.Drawing.Point(290, 8);
      this.ucChargeData.Name = "ucChargeData";
      this.ucChargeData.Visible = false;
      // 
      // cmdOK
      // 
      this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cmdOK.Location = new System.Drawing.Point(110, 316);
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.Size = new System.Drawing.Size(80, 26);
      this.cmdOK.Text = "OK";
      // 
      // cmdCancel
      // 
      this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cmdCancel.Location = new System.Drawing.Point(200, 316);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size(80, 26);
      this.cmdCancel.Text = "Cancel";
      // 
      // frmSettings
      // 
      this.AcceptButton = this.cmdOK;
      this.CancelButton = this.cmdCancel;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.chkAllEqual);
      this.Controls.Add(this.lblRange);
      this.Controls.Add(this.cmbRange);
      this.Controls.Add(this.chkAutostart);
      this.Controls.Add(this.chkPlot);
      this.Controls.Add(this.chkCOM);
      this.Controls.Add(this.txtPort);
      this.Controls.Add(this.frmLogfile);
      this.Controls.Add(this.frmLang);
      this.Controls.Add(this.ucChargeData);
      this.Controls.Add(this.cmdOK);
      this.Controls.Add(this.cmdCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSettings";
      this.Padding = new System.Windows.Forms.Padding(0, 0, 8, 8);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Settings";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettings_FormClosing);
      this.VisibleChanged += new System.EventHandler(this.frmSettings_VisibleChanged);
      this.frmLogfile.ResumeLayout(false);
      this.frmLogfile.PerformLayout();
      this.frmLang.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
