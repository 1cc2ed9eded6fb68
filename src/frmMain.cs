/*
 * Reads measured values from an ADCX device, converts them per channel and test cell, writes them
 * to log files, and shows them as readouts and curves. The constructor builds eight channel rows
 * from hidden template controls, creates sixteen Testcell objects and calls ReadSettings, which
 * fills tcArrUse, the cells that nearly every handler loops over. cmdStart_Click configures the
 * device and starts tmrADX, whose Elapsed handler runs on a worker thread, groups the averaged
 * board values into readings and passes them to NewReading, which stores values and writes log
 * rows. tmrDisplay refreshes labels on the UI thread and repaints the plot only when the shared
 * flag plot is set. With mux_kmax above zero, board channel 1 is read through a multiplexer
 * stepped by SetMuxPosition over the digital outputs.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SOLSATOR
{
    /// <summary>
    ///  Hauptfenster
    /// </summary>
    /// 
    public partial class frmMain : Form
    {
        /// <summary>
        /// The fs instance; its controls hold options that ReadSettings fills, WriteSettings saves,
        /// and recording, plotting and the device setup read directly.
        /// </summary>
        frmSettings fs;
        /// <summary>
        /// Opened by Connect, configured in cmdStart_Click, read in tmrADX_Elapsed on the timer
        /// thread and polled by tmrDisplay_Tick on the UI thread.
        /// </summary>
        ADCX adcx;
        /// <summary>
        /// All sixteen cells always exist and are all written to the settings file, whether or not
        /// program_mode uses them.
        /// </summary>
        Testcell[] tcArrAll = new Testcell[16];
        /// <summary>
        /// Set only at the end of ReadSettings, so no channel handler may run before the
        /// constructor has read the settings.
        /// </summary>
        Testcell[] tcArrUse;                        // die verwendeten Testzellen
        /// <summary>
        /// tcArrAll[0]; its active channels and their mux_k choose the board channels switched on
        /// at start, and its cell-detection bounds are the ones saved.
        /// </summary>
        Testcell tc1;
        /// <summary>
        /// Changed through cmbTC; the readouts, the plot, autoscale, the status bar and the
        /// log-file buttons all read this cell.
        /// </summary>
        Testcell tcs;                               // die angezeigte Testzelle
        /// <summary>
        /// Index 0..7; the plot draws this channel's limits and cursor value, and autoscale uses it
        /// when all_equal is off.
        /// </summary>
        int dcsel = 0;                              // ausgewählter Kanal
        /// <summary>
        /// Set by the handlers and NewReading, cleared by tmrDisplay_Tick when it invalidates the
        /// panel, so repaints happen at most once per display tick.
        /// </summary>
        bool plot = true;                           // Plot neu zeichnen
        /// <summary>
        /// -1 means the mouse is not over the plot, which hides the cursor line and its readout.
        /// </summary>
        int mouseOverX = -1, mouseOverY;
        /// <summary>
        /// Last left and right click positions on the plot; -1 means no marker yet, and only with
        /// both set is a dt shown.
        /// </summary>
        int mouseDownLX = -1, mouseDownLY, mouseDownRX = -1, mouseDownRY;

        /// <summary>
        /// Read from settings; ReadSettings, StartRecording, WriteRow and cmdSettings_Click check
        /// it for the substrings "pateli" and "el_cell".
        /// </summary>
        string program_mode = "";
        /// <summary>
        /// Above zero, cmdStart_Click switches on only board channel 1, and each display channel's
        /// mux_k is read as a multiplexer position instead of a board channel.
        /// </summary>
        int mux_kmax = 0;                           // Multiplexer-Positionen, 0: kein Multiplexer
        /// <summary>
        /// NewReading drops one more reading after each switch, so a position takes mux_average + 1
        /// readings; ReadingsPerSecond divides by that.
        /// </summary>
        int mux_average = 1;                        // gemittelte Messwerte je Position
        /// <summary>
        /// How many cells from the start of tcArrAll ReadSettings puts into tcArrUse when
        /// program_mode contains "pateli".
        /// </summary>
        int pateli_testcells = 1;
        /// <summary>
        /// Copied into each cell when its recording starts in an "el_cell" mode; saved as the bat_*
        /// keys and edited through cmdSettings_Click.
        /// </summary>
        ChargeDataSettings ChargeDataDefaultSettings = new ChargeDataSettings();

        /// <summary>
        /// Written into the settings file as a legend; the numbers match the case labels in
        /// ChannelValue's switch.
        /// </summary>
        const string MathFunction1_Info = "f1(x) = 1/x";
        const string MathFunction2_Info = "f2(x) = ln(x)";
        const string MathFunction3_Info = "f3(x) = log10(x)";
        const string MathFunction4_Info = "f4(x) = e^x";
        const string MathFunction5_Info = "f5(x) = 10^x";
        const string MathFunction10_Info = "f10(x) = sqrt(x)";
        const string MathFunction11_Info = "f11(x) = |x|";

        /// <summary>
        /// Built in the constructor; index k of each array is display channel k of the shown cell.
        /// </summary>
        Label[] lblKanal = new Label[8];
        CheckBox[] chkOnOff = new CheckBox[8];
        CheckBox[] chkPlot = new CheckBox[8];
        TextBox[] txtUmin = new TextBox[8];
        TextBox[] txtUmax = new TextBox[8];
        /// <summary>
        /// Created in code, not by the designer, and painted by split1_Panel2_Paint.
        /// </summary>
        MyPanel panel1;
        /// <summary>
        /// Elapsed fires on a thread-pool thread every 50 ms, so the handler skips itself while
        /// tmrADX_Event_Busy is set instead of running twice at once.
        /// </summary>
        System.Timers.Timer tmrADX;                 // liest das Gerät (Worker-Thread)
        /// <summary>
        /// Ticks on the UI thread every 200 ms and may touch controls directly.
        /// </summary>
        System.Windows.Forms.Timer tmrDisplay;      // aktualisiert die Anzeige
        /// <summary>
        /// mux_n counts the readings since the last switch, including the first one, which is not
        /// summed.
        /// </summary>
        int mux_pos, mux_n;                         // Multiplexer-Position, Messwerte dort
        /// <summary>
        /// Sum of board channel 1 at the current position; SetMuxPosition resets it.
        /// </summary>
        double mux_sum;

        /// <summary>
        /// The channel controls must exist before ReadSettings runs, because ReadSettings ends with
        /// Kanal_Select, which colours lblKanal; Connect waits until the form is shown.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // Kanalzeilen nach den versteckten Vorlagen
            for (int k = 0; k <= 7; k++)
            {
                // The for variable is shared by all passes and would be 8 when a click arrives, so
                // each delegate captures its own copy.
                int kk = k;
                // Rows are 19 pixels apart from the template's top; row 3 sits at lblKanalX.Top +
                // 57.
                int y = lblKanalX.Top + k * 19;
                chkOnOff[k] = new CheckBox();
                chkOnOff[k].SetBounds(chkOnOffX.Left, y, chkOnOffX.Width, chkOnOffX.Height);
                // Switching a channel applies to the same channel index in every used cell, not
                // only in the shown one.
                chkOnOff[k].Click += delegate { foreach (Testcell tc in tcArrUse) tc.dc[kk].active = chkOnOff[kk].Checked; };
                chkPlot[k] = new CheckBox();
                chkPlot[k].SetBounds(chkPlotX.Left, y, chkPlotX.Width, chkPlotX.Height);
                // Also sets plot so that the next display tick repaints without the curve.
                chkPlot[k].Click += delegate { foreach (Testcell tc in tcArrUse) tc.dc[kk].plot = chkPlot[kk].Checked; plot = true; };
                lblKanal[k] = new Label();
                lblKanal[k].AutoSize = true;
                lblKanal[k].Font = lblKanalX.Font;
                lblKanal[k].Padding = lblKanalX.Padding;
                lblKanal[k].Location = new Point(lblKanalX.Left, y);
                // Selecting happens through the label; the checkboxes only switch activity and
                // plotting.
                lblKanal[k].Click += delegate { Kanal_Select(kk); };
                split3.Panel1.Controls.AddRange(new Control[] { chkOnOff[k], chkPlot[k], lblKanal[k] });

                txtUmin[k] = new TextBox();
                txtUmin[k].Location = new Point(lblUmin.Left, y - 2);
                // The Leave handlers read the channel index back from Tag, so all eight boxes
                // share one handler each.
                txtUmin[k].Tag = k;
                txtUmin[k].Leave += txtUmin_Leave;
                txtUmin[k].KeyDown += txtUmin_KeyDown;
                txtUmax[k] = new TextBox();
                txtUmax[k].Location = new Point(lblUmax.Left, y - 2);
                txtUmax[k].Tag = k;
                txtUmax[k].Leave += txtUmax_Leave;
                txtUmax[k].KeyDown += txtUmax_KeyDown;
                split3.Panel2.Controls.AddRange(new Control[] { txtUmin[k], txtUmax[k] });
            }
            // The templates only supplied positions, sizes and fonts, and are hidden once the
            // copies exist.
            lblKanalX.Visible = false;
            chkOnOffX.Visible = false;
            chkPlotX.Visible = false;
            // Lays out the new boxes once; the handler ignores its null arguments.
            split3_Panel2_ClientSizeChanged(null, null);

            // Zeichenfläche über der Zeit-Scrollbar
            panel1 = new MyPanel();
            panel1.BackColor = Color.White;
            // Fills the panel down to the top of the time scroll bar; frmMain_ResizeEnd repeats
            // this.
            panel1.SetBounds(0, 0, split1.Panel2.ClientSize.Width, scrZeit.Top);
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The paint handler checks that the sender is panel1 and returns at once for any
            // other.
            panel1.Paint += split1_Panel2_Paint;
            panel1.MouseMove += panel1_MouseMove;
            panel1.MouseDown += panel1_MouseDown;
            panel1.MouseLeave += panel1_MouseLeave;
            split1.Panel2.Controls.Add(panel1);

            for (int i = 0; i <= 15; i++)
            {
                // index is zero-based for arrays, nr one-based for cmbTC, the grid and the "Test
                // Cell" captions.
                tcArrAll[i] = new Testcell(i);
                tcArrAll[i].index = i;
                tcArrAll[i].nr = i + 1;
                // Initial recording wish from the checkbox; chkRecord_CheckedChanged later updates
                // tc1 only.
                tcArrAll[i].shouldRec = chkRecord.Checked;
            }
            tc1 = tcArrAll[0];
            tcs = tc1;

            adcx = new ADCX();
            fs = new frmSettings();

            // The order must match the unit factors in ReadingsPerDivision: ms, s, min, h.
            cmbTimebase.Items.AddRange(new object[] { "ms", "s", "min", "h" });
            cmbTimebase.SelectedIndex = 1;
            // SamplesPerSecond parses the shown text, so index 3 gives 1 sample per second.
            cmbSPS.Items.AddRange(new object[] { "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100" });
            cmbSPS.SelectedIndex = 3;
            for (int n = 1; n <= 8; n++)
            {
                // Output 4 gets no handler; each other output box sends all eight output states to
                // the device when it changes.
                if (n != 4) ((CheckBox)panel2.Controls["chkOUT" + n]).CheckedChanged += chkOUT_CheckedChanged;
            }

            dgv.CellValueChanged += dgv_CellValueChanged;
            // Must come after the sixteen cells exist, since ReadSettings writes into tcArrAll by
            // index and ends by building tcArrUse from it.
            ReadSettings(Program.settingsPath);

            t.add(this);
            t.add(fs);
            t.set_language(this);
            t.set_language(fs);

            // Created after ReadSettings and started only by cmdStart_Click.
            tmrADX = new System.Timers.Timer(50);
            tmrADX.Elapsed += tmrADX_Elapsed;
            tmrDisplay = new System.Windows.Forms.Timer();
            tmrDisplay.Interval = 200;
            tmrDisplay.Tick += tmrDisplay_Tick;

            // Fills the status bar from tcs, which is already set, and the grid rows that
            // ReadSettings added.
            ShowRecording();
            // The device is looked for only once the window is visible; autostart then runs the
            // same path as the Start button.
            Shown += delegate
            {
                Connect();
                if (fs.chkAutostart.Checked) cmdStart_Click(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Marks channel k as selected in every used cell and highlights its label, but only when
        /// all_equal is off and the channel is active in the shown cell; otherwise the selection
        /// stays and only a repaint is requested.
        /// </summary>
        void Kanal_Select(int k)
        {
            int i;
            if (fs.chkAllEqual.Checked == false)
            {
                if (tcs.dc[k].active == true)
                {
                    foreach (Testcell tc in tcArrUse)
                    {
                        foreach (DisplayChannel dc in tc.dc)
                        {
                            dc.selected = false;
                        }
                        tc.dc[k].selected = true;
                    }
                    dcsel = k;
                    for (i = 0; i <= 7; ++i)
                    {
                        lblKanal[i].BackColor = Color.White;
                    }
                    lblKanal[k].BackColor = Color.LightGray;
                }
            }
            plot = true;
        }

        /// <summary>
        /// Splits the panel width into two equal boxes with three margins of txtUmin[0].Left; width
        /// 200 and margin 5 give wBox = (200 - 15) / 2 = 92, and txtUmax starts at 102.
        /// </summary>
        void split3_Panel2_ClientSizeChanged(object sender, EventArgs e)
        {
            int wBox;
            int i;

            // The handler can be raised before the constructor has created the boxes, so it waits
            // until the last one exists.
            if (txtUmax[7] != null)
            {
                wBox = (split3.Panel2.Width - 3 * txtUmin[0].Left) / 2;
                for (i = 0; i <= 7; i++)
                {
                    txtUmax[i].Left = wBox + 2 * txtUmin[0].Left;
                    txtUmin[i].Width = wBox;
                    txtUmax[i].Width = wBox;
                }
                lblUmin.Left = txtUmin[0].Left;
                lblUmax.Left = txtUmax[0].Left;
                cmdAutoscale.Left = txtUmin[0].Left;
                cmdAutoscale.Width = split3.Panel2.Width - 2 * txtUmin[0].Left;
            }
        }

        /// <summary>
        /// Parses the box of channel j with ParseDbl ("1,5" gives 1.5), clamps it to plus or minus
        /// 999999 and writes it to channel j of every used cell. Unparsable text changes nothing
        /// but still requests a repaint.
        /// </summary>
        void txtUmin_Leave(object sender, EventArgs e)
        {
            int j;
            double minValue = 0;

            j = Convert.ToInt32(((TextBox)sender).Tag);
            if (ParseDbl(txtUmin[j].Text, out minValue) == true)
            {
                if (minValue > 999999) minValue = 999999;
                if (minValue < -999999) minValue = -999999;
                // Only the shown cell's uMax is compared; an equal value is moved 1 below it so
                // that the span ValueToY divides by is not zero for that cell.
                if (minValue == tcs.dc[j].uMax) minValue = tcs.dc[j].uMax - 1;
                foreach (Testcell tc in tcArrUse)
                {
                    tc.dc[j].uMin = minValue;
                }
                // With all_equal, the box of channel 0 sets the minimum of every channel of every
                // used cell.
                if ((j == 0) && (fs.chkAllEqual.Checked == true))
                {
                    foreach (Testcell tc in tcArrUse)
                    {
                        foreach (DisplayChannel dc in tc.dc)
                        {
                            dc.uMin = minValue;
                        }
                    }
                }
            }
            plot = true;
        }

        /// <summary>
        /// Return acts like leaving the box, so the value applies without moving focus.
        /// </summary>
        void txtUmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtUmin_Leave(sender, null);
            }
        }

        /// <summary>
        /// Mirror of txtUmin_Leave for the upper limit: parse, clamp to plus or minus 999999, move
        /// 1 above the shown cell's uMin if equal, then write to channel j or, from channel 0 with
        /// all_equal, to all channels.
        /// </summary>
        void txtUmax_Leave(object sender, EventArgs e)
        {
            int j;
            double maxValue = 0;

            j = Convert.ToInt32(((TextBox)sender).Tag);

            if (ParseDbl(txtUmax[j].Text, out maxValue) == true)
            {
                if (maxValue > 999999) maxValue = 999999;
                if (maxValue < -999999) maxValue = -999999;
                if (maxValue == tcs.dc[j].uMin) maxValue = tcs.dc[j].uMin + 1;
                foreach (Testcell tc in tcArrUse)
                {
                    tc.dc[j].uMax = maxValue;
                }
                if ((j == 0) && (fs.chkAllEqual.Checked == true))
                {
                    foreach (Testcell tc in tcArrUse)
                    {
                        foreach (DisplayChannel dc in tc.dc)
                        {
                            dc.uMax = maxValue;
                        }
                    }
                }
            }
            plot = true;
        }

        void txtUmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtUmax_Leave(sender, null);
            }
        }

        void chkRecord_CheckedChanged(object sender, EventArgs e)
        {
            // Only tc1 follows the checkbox; other cells' recording wish changes through the grid
            // buttons.
            tc1.shouldRec = chkRecord.Checked;
        }

        void cmbTimeBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            panel1.Invalidate();
        }

        /// <summary>
        /// Only stores the position and sets plot, so the cursor line is redrawn at the next
        /// display tick, not at once.
        /// </summary>
        void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            mouseOverX = e.X;
            mouseOverY = e.Y;
            plot = true;
        }

        /// <summary>
        /// The left and right buttons each keep their own marker; other buttons leave both as they
        /// are but still repaint.
        /// </summary>
        void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
               mouseDownLX = e.X;
               mouseDownLY = e.Y;
            }
            if (e.Button == MouseButtons.Right)
            {
                mouseDownRX = e.X;
                mouseDownRY = e.Y;
            }
            panel1.Invalidate();
        }

        void panel1_MouseLeave(object sender, EventArgs e)
        {
            mouseOverX = -1;
            panel1.Invalidate();
        }

        /// <summary>
        /// Scrolling by hand colours the autoscroll box yellow; while it stays checked, ViewRange
        /// moves the bar back to the newest reading.
        /// </summary>
        void scrZeit_Scroll(object sender, ScrollEventArgs e)
        {
            panel1.Invalidate();
            chkAutoscroll.BackColor = Color.Yellow;
        }

        public void OpenCOM()
        {
        }

        /// <summary>
        /// Counts the distinct board channels that tc1's active channels use; two active channels
        /// both on mux_k 3 count once. With a multiplexer the result is always 1. Only the start
        /// message in cmdStart_Click uses it.
        /// </summary>
        int ChCount()
        {
            int c = 0;
            bool[] mux = new bool[8 + 1];

            if (tc1 != null)
            {
                if (tc1.dc[0] != null)
                {
                    for (int i = 1; i <= 8; ++i)
                    {
                        // The bounds check keeps an out-of-range mux_k from indexing past the
                        // array; mux_k 0 passes it but is not counted by the loop below.
                        if ((tc1.dc[i-1].active) && (tc1.dc[i-1].mux_k >= mux.GetLowerBound(0)) && (tc1.dc[i-1].mux_k <= mux.GetUpperBound(0)))
                        {
                            mux[tc1.dc[i - 1].mux_k] = true;
                        }
                    }
                    for (int i = 1; i <= 8; ++i)
                    {
                        if (mux[i] == true) ++c;
                    }
                }
            }

            if (mux_kmax > 0)
            {
                c = 1;//force set to one
            }

            return c;
        }


        /// <summary>
        /// Callable from any thread: a non-UI caller re-enters through Invoke, which blocks until
        /// the UI thread has appended the text.
        /// </summary>
        public void SetTxtStatus(string text)
        {
            if (txtStatus.InvokeRequired == true)
            {
                Invoke(new Action<string>(SetTxtStatus), new object[] { text });
                return;
            }

            // Once the box holds more than a million characters it is emptied before the next text
            // is appended.
            if (txtStatus.TextLength > 1000000)
                txtStatus.Clear();
            txtStatus.AppendText(text);
        }

        /// <summary>
        /// Commas become dots and the invariant culture is used, so "2,5" and "2.5" both give 2.5;
        /// "1,000.5" becomes "1.000.5" and fails.
        /// </summary>
        bool ParseDbl(string s, out double result)
        {
            s = s.Replace(",", ".");
            return double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// Same parsing as ParseDbl, but failure gives 0, so a missing or broken numeric setting
        /// reads as 0.
        /// </summary>
        double cDouble(string s)
        {
            double result;

            s = s.Replace(",", ".");
            if (double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result))
                return result;
            else
                return 0;
        }

        /// <summary>
        /// Writes one "key: value" line per setting into a temporary file, then replaces the
        /// target, so an exception while writing leaves the previous file in place. The target is
        /// settingsPath with its extension replaced by ".v2". Booleans come out as "True"/"False",
        /// and numbers use the current culture, which ReadSettings handles by comparing in lower
        /// case and by cDouble turning commas into dots.
        /// </summary>
        void WriteSettings()
        {
            int j;
            int tc_max = 15, ch_max = 7;

            string FilePath = Program.settingsPath;
            string ext = Path.GetExtension(FilePath);
            FilePath = FilePath.Replace(ext, ".v2");
            string tempPath = FilePath + ".temp.txt";

            FileStream f_so = new FileStream(tempPath, FileMode.Create);
            StreamWriter s_so = new StreamWriter(f_so);
            
            s_so.WriteLine("");
            s_so.WriteLine("program_title: " + this.Text);
            s_so.WriteLine("program_mode: " + program_mode);

            s_so.WriteLine("");
            s_so.WriteLine("timebaseValue: " + txtTimebase.Text);
            s_so.WriteLine("timebaseListIndex: " + cmbTimebase.SelectedIndex);
            s_so.WriteLine("spsListIndex: " + cmbSPS.SelectedIndex);
            s_so.WriteLine("TCListIndex: " + cmbTC.SelectedIndex);

            s_so.WriteLine("");
            s_so.WriteLine("rangeListIndex: " + fs.cmbRange.SelectedIndex);
            s_so.WriteLine("all_equal: " + fs.chkAllEqual.Checked);
            s_so.WriteLine("start: " + fs.chkAutostart.Checked);

            s_so.WriteLine("");
            s_so.WriteLine("COM: " + fs.chkCOM.Checked);
            s_so.WriteLine("plot: " + fs.chkPlot.Checked);
            s_so.WriteLine("port: " + fs.txtPort.Text);

            s_so.WriteLine("");
            s_so.WriteLine("Semicolon: " + fs.radSemicolon.Checked);
            s_so.WriteLine("TabStop: " + fs.radTabStop.Checked);
            s_so.WriteLine("sample_nr: " + fs.chkSampleNr.Checked);
            s_so.WriteLine("date_time: " + fs.chkDateTime.Checked);
            s_so.WriteLine("seconds_rel: " + fs.chkSecondsRel.Checked);            
            s_so.WriteLine("seconds_abs: " + fs.chkSecondsAbs.Checked);

            s_so.WriteLine("");
            s_so.WriteLine("pateli_mux_kmax: " + mux_kmax);
            s_so.WriteLine("pateli_mux_average: " + mux_average);
            s_so.WriteLine("pateli_testcells: " + pateli_testcells);

            // Lines starting with "//" are skipped by ReadSettings, so this legend never changes a
            // value.
            s_so.WriteLine("//-------------------------------------------------------------");
            s_so.WriteLine("// Info: Cell detection default voltage ranges:");
            s_so.WriteLine("// ECC-Stand and PAT-Tray I values are internal hard coded, no need to set them here. Just delete the four settings lines below this comment.");
            s_so.WriteLine("// PAT-Stand-16 default values: These values must be provided below to overwrite the internal PAT-Tray I values.");
            s_so.WriteLine("//   removedUpperBound: 20.0");
            s_so.WriteLine("//   removedLowerBound: 8.0");
            s_so.WriteLine("//   insertedUpperBound: 7.5");
            s_so.WriteLine("//   insertedLowerBound: -20.0");
            s_so.WriteLine("//-------------------------------------------------------------");
            // Only tc1's bounds are saved; ReadSettings applies each of them to all sixteen cells.
            s_so.WriteLine("removedUpperBound: " + tc1.removedUpperBound);
            s_so.WriteLine("removedLowerBound: " + tc1.removedLowerBound);
            s_so.WriteLine("insertedUpperBound: " + tc1.insertedUpperBound);
            s_so.WriteLine("insertedLowerBound: " + tc1.insertedLowerBound);

            s_so.WriteLine("");
            s_so.WriteLine("bat_cyclestart: " + ChargeDataDefaultSettings.cyclestart);
            s_so.WriteLine("bat_i_min: " + ChargeDataDefaultSettings.i_min);
            s_so.WriteLine("bat_dV: " + ChargeDataDefaultSettings.diffcap_dV);
            s_so.WriteLine("bat_di_dt_min: " + ChargeDataDefaultSettings.di_dt_min);

            s_so.WriteLine("");
            s_so.WriteLine("DigInName1: " + this.chkIN1.Text);
            s_so.WriteLine("DigInName2: " + this.chkIN2.Text);
            s_so.WriteLine("DigInName3: " + this.chkIN3.Text);
            s_so.WriteLine("DigInName4: " + this.chkIN4.Text);
            s_so.WriteLine("DigInName5: " + this.chkIN5.Text);
            s_so.WriteLine("DigInName6: " + this.chkIN6.Text);
            s_so.WriteLine("DigInName7: " + this.chkIN7.Text);
            s_so.WriteLine("DigInName8: " + this.chkIN8.Text);
            s_so.WriteLine("DigOutName1: " + this.chkOUT1.Text);
            s_so.WriteLine("DigOutName2: " + this.chkOUT2.Text);
            s_so.WriteLine("DigOutName3: " + this.chkOUT3.Text);
            s_so.WriteLine("DigOutName4: " + this.chkOUT4.Text);
            s_so.WriteLine("DigOutName5: " + this.chkOUT5.Text);
            s_so.WriteLine("DigOutName6: " + this.chkOUT6.Text);
            s_so.WriteLine("DigOutName7: " + this.chkOUT7.Text);
            s_so.WriteLine("DigOutName8: " + this.chkOUT8.Text);

            s_so.WriteLine("");
            s_so.WriteLine("FullyDiff1: " + fs.fullydifferential[1]);
            s_so.WriteLine("FullyDiff2: " + fs.fullydifferential[2]);
            s_so.WriteLine("FullyDiff3: " + fs.fullydifferential[3]);
            s_so.WriteLine("FullyDiff4: " + fs.fullydifferential[4]);
            s_so.WriteLine("FullyDiff5: " + fs.fullydifferential[5]);
            s_so.WriteLine("FullyDiff6: " + fs.fullydifferential[6]);
            s_so.WriteLine("FullyDiff7: " + fs.fullydifferential[7]);
            s_so.WriteLine("FullyDiff8: " + fs.fullydifferential[8]);

            s_so.WriteLine("");
            // Each following key starts with [channel][test cell], both 1-based; "[03][02]unit: V"
            // is channel 3 of test cell 2.
            s_so.WriteLine(" CH  TC ");
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]name: {2}", i + 1, j + 1, tcArrAll[j].dc[i].name);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]hidden: {2}", i + 1, j + 1, tcArrAll[j].dc[i].hidden);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]active: {2}", i + 1, j + 1, tcArrAll[j].dc[i].active);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    // Saved as the ARGB integer, which ReadSettings turns back with
                    // Color.FromArgb.
                    s_so.WriteLine("[{0:D2}][{1:D2}]color: {2}", i + 1, j + 1, tcArrAll[j].dc[i].color.ToArgb());
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]decimals: {2}", i + 1, j + 1, tcArrAll[j].dc[i].digits);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]unit: {2}", i + 1, j + 1, tcArrAll[j].dc[i].unit);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]min: {2}", i + 1, j + 1, tcArrAll[j].dc[i].uMin);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]max: {2}", i + 1, j + 1, tcArrAll[j].dc[i].uMax);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]c0: {2}", i + 1, j + 1, tcArrAll[j].dc[i].c0);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]c1: {2}", i + 1, j + 1, tcArrAll[j].dc[i].c1);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]c2: {2}", i + 1, j + 1, tcArrAll[j].dc[i].c2);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]c3: {2}", i + 1, j + 1, tcArrAll[j].dc[i].c3);
                }
            }
            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]red_err: {2}", i + 1, j + 1, tcArrAll[j].ReductionSettings.red_err[i]);
                }
            }

            s_so.WriteLine("");
            s_so.WriteLine("Available Math-Functions: (hard-coded into the program, applied after 3rd-order-polynome)");
            s_so.WriteLine("f0(x) = x");
            s_so.WriteLine(MathFunction1_Info);
            s_so.WriteLine(MathFunction2_Info);
            s_so.WriteLine(MathFunction3_Info);
            s_so.WriteLine(MathFunction4_Info);
            s_so.WriteLine(MathFunction5_Info);
            s_so.WriteLine(MathFunction10_Info);
            s_so.WriteLine(MathFunction11_Info);

            for (int i = 0; i <= ch_max; ++i)
            {
                for (j = 0; j <= tc_max; ++j)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]f: {2}", i + 1, j + 1, tcArrAll[j].dc[i].f);
                }
            }

            s_so.WriteLine("");
            // The mux_k block swaps the order to [test cell][channel], which ReadSettings expects
            // for this key alone.
            s_so.WriteLine(" TC  CH ");
            for (j = 0; j <= tc_max; ++j)
            {
                for (int i = 0; i <= ch_max; ++i)
                {
                    s_so.WriteLine("[{0:D2}][{1:D2}]mux_k: {2}", j + 1, i + 1, tcArrAll[j].dc[i].mux_k);
                }
            }
            s_so.WriteLine("");
            s_so.WriteLine(" TC ");
            for (j = 0; j <= tc_max; ++j)
            {
                s_so.WriteLine("[{0:D2}]extChan: {1}", j + 1, tcArrAll[j].extChan);
            }
            
            s_so.WriteLine("");
            s_so.WriteLine("language: " + fs.get_language_cmb());
            // The writer and stream are closed before the move, since the temporary file must be
            // closed to be renamed.
            s_so.Flush();
            s_so.Dispose();
            f_so.Dispose();
            // File.Delete does nothing when the file does not exist, so the first save also
            // succeeds.
            File.Delete(FilePath);
            File.Move(tempPath, FilePath);

            SetFilePermissionsAllowAll(FilePath);
        }

        /// <summary>
        /// Gives the Everyone group (the World well-known SID) full control of the file, presumably
        /// so other accounts can also write it; on Unix it returns at once. Any failure is shown in
        /// a message box and written to debug output instead of being thrown.
        /// </summary>
        void SetFilePermissionsAllowAll(string file)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) return; // no ACLs under Mono: nothing to set
            try
            {
                // This local fs hides the field fs inside the method.
                FileSecurity fs = File.GetAccessControl(file);
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                fs.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(file, fs);
            }
            catch (Exception ex)
            {
                string errorMsg = "Could not change file permissions on " + file;
                MessageBox.Show(errorMsg + ex.ToString());
                Debug.WriteLine(errorMsg + ex.ToString());
            }
        }

        /// <summary>
        /// Reads a settings file in the format that WriteSettings writes. A key that is missing
        /// keeps its default.
        /// </summary>
        void ReadSettings(string FilePath)
        {
            // The saved cell choice is applied only after the cell list is built at the end.
            int tcListIndex = 0;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int p = line.IndexOf(':');
                // Blank lines, "//" lines and headers without a colon such as " CH  TC " are
                // skipped; the key is everything before the first colon, so values may contain
                // colons.
                if (line.Trim().StartsWith("//") || p < 0) continue;
                string key = line.Substring(0, p).Trim();
                string value = line.Substring(p + 1).Trim();
                // Only "true" in any case counts as true; any other text gives false for boolean
                // keys.
                bool b = value.ToLower() == "true";

                // [CH][TC]key, [TC][CH]mux_k, [TC]extChan
                Match m = Regex.Match(key, @"^\[(\d+)\](?:\[(\d+)\])?(\w+)$");
                if (m.Success)
                {
                    // For extChan and mux_k this first number is the test cell; for the other keys
                    // it is the channel.
                    int i = int.Parse(m.Groups[1].Value) - 1;
                    if (!m.Groups[2].Success)
                    {
                        if (m.Groups[3].Value == "extChan") tcArrAll[i].extChan = value;
                        continue;
                    }
                    int j = int.Parse(m.Groups[2].Value) - 1;
                    if (m.Groups[3].Value == "mux_k")
                    {
                        tcArrAll[i].dc[j].mux_k = (int)cDouble(value);
                        continue;
                    }
                    // Here the first number is the channel and the second the test cell, in the
                    // [CH][TC] order that WriteSettings uses.
                    DisplayChannel dc = tcArrAll[j].dc[i];
                    switch (m.Groups[3].Value)
                    {
                        case "name": dc.name = value; break;
                        case "hidden": dc.hidden = b; break;
                        case "active": dc.active = b; break;
                        case "color": dc.color = Color.FromArgb((int)cDouble(value)); break;
                        case "decimals": dc.digits = (int)cDouble(value); break;
                        case "unit": dc.unit = value; break;
                        case "min": dc.uMin = cDouble(value); break;
                        case "max": dc.uMax = cDouble(value); break;
                        case "c0": dc.c0 = cDouble(value); break;
                        case "c1": dc.c1 = cDouble(value); break;
                        case "c2": dc.c2 = cDouble(value); break;
                        case "c3": dc.c3 = cDouble(value); break;
                        case "red_err": tcArrAll[j].ReductionSettings.red_err[i] = cDouble(value); break;
                        case "f": dc.f = (int)cDouble(value); break;
                    }
                    continue;
                }

                // The number after the prefix picks the control: "DigInName3" sets chkIN3's text,
                // "DigOutName5" chkOUT5's.
                if (key.StartsWith("DigInName")) IO.Controls["chkIN" + key.Substring(9)].Text = value;
                if (key.StartsWith("DigOutName")) panel2.Controls["chkOUT" + key.Substring(10)].Text = value;
                // "FullyDiff2" sets fs.fullydifferential[2] from the boolean value.
                if (key.StartsWith("FullyDiff")) fs.fullydifferential[(int)cDouble(key.Substring(9))] = b;
                switch (key)
                {
                    case "program_title": this.Text = value; break;
                    case "program_mode": program_mode = value; break;
                    case "timebaseValue": txtTimebase.Text = value; break;
                    // List indices are taken as they are, so a saved index outside the list
                    // throws.
                    case "timebaseListIndex": cmbTimebase.SelectedIndex = (int)cDouble(value); break;
                    case "spsListIndex": cmbSPS.SelectedIndex = (int)cDouble(value); break;
                    case "TCListIndex": tcListIndex = (int)cDouble(value); break;
                    case "rangeListIndex": fs.cmbRange.SelectedIndex = (int)cDouble(value); break;
                    case "all_equal": fs.chkAllEqual.Checked = b; break;
                    case "start": fs.chkAutostart.Checked = b; break;
                    case "COM": fs.chkCOM.Checked = b; break;
                    case "plot": fs.chkPlot.Checked = b; break;
                    case "port": fs.txtPort.Text = value; break;
                    case "Semicolon": fs.radSemicolon.Checked = b; break;
                    case "TabStop": fs.radTabStop.Checked = b; break;
                    case "sample_nr": fs.chkSampleNr.Checked = b; break;
                    case "date_time": fs.chkDateTime.Checked = b; break;
                    case "seconds_rel": fs.chkSecondsRel.Checked = b; break;
                    case "seconds_abs": fs.chkSecondsAbs.Checked = b; break;
                    case "pateli_mux_kmax": mux_kmax = (int)cDouble(value); break;
                    case "pateli_mux_average": mux_average = (int)cDouble(value); break;
                    case "pateli_testcells": pateli_testcells = (int)cDouble(value); break;
                    // One saved bound applies to every one of the sixteen cells.
                    case "removedUpperBound": foreach (Testcell tc in tcArrAll) tc.removedUpperBound = cDouble(value); break;
                    case "removedLowerBound": foreach (Testcell tc in tcArrAll) tc.removedLowerBound = cDouble(value); break;
                    case "insertedUpperBound": foreach (Testcell tc in tcArrAll) tc.insertedUpperBound = cDouble(value); break;
                    case "insertedLowerBound": foreach (Testcell tc in tcArrAll) tc.insertedLowerBound = cDouble(value); break;
                    case "bat_cyclestart": ChargeDataDefaultSettings.cyclestart = value; break;
                    case "bat_i_min": ChargeDataDefaultSettings.i_min = cDouble(value); break;
                    case "bat_dV": ChargeDataDefaultSettings.diffcap_dV = cDouble(value); break;
                    case "bat_di_dt_min": ChargeDataDefaultSettings.di_dt_min = cDouble(value); break;
                    case "language":
                        fs.set_language_cmb(value);
                        t.set_cultureinfo(value);
                        break;
                }
            }

            // Testzellen: pateli verwendet die ersten pateli_testcells, sonst nur tc1
            bool pateli = program_mode.Contains("pateli");
            bool el_cell = program_mode.Contains("el_cell");
            // Take stops at the array's end, so a pateli_testcells above 16 still gives sixteen
            // cells.
            tcArrUse = pateli ? tcArrAll.Take(pateli_testcells).ToArray() : new Testcell[] { tc1 };
            dgv.Visible = pateli;
            lblTC.Visible = pateli;
            lblSelectTC.Visible = pateli;
            cmbTC.Visible = pateli;
            lblTestcell.Visible = pateli;
            frmDigIO.Visible = !pateli;
            cyclestart.Visible = el_cell;
            i_min.Visible = el_cell;
            diffcap_dV.Visible = el_cell;
            di_dt_min.Visible = el_cell;
            lblCharge.Visible = el_cell;
            // cmbTC entry r and grid row r both stand for tcArrUse[r], which
            // cmbTC_SelectedIndexChanged, dgv_CellEnter and ShowRecording rely on.
            foreach (Testcell tc in tcArrUse)
            {
                cmbTC.Items.Add(tc.nr);
                if (pateli) dgv.Rows.Add(tc.nr, tc.extChan, tc.name);
            }
            // Sizes the grid to its header, all rows and a horizontal scroll bar, with 2 pixels to
            // spare, so no vertical scrolling is needed.
            dgv.Height = dgv.ColumnHeadersHeight + dgv.Rows.Count * dgv.RowTemplate.Height + SystemInformation.HorizontalScrollBarHeight + 2;
            // An index beyond the built list makes ComboBox throw ArgumentOutOfRangeException.
            cmbTC.SelectedIndex = tcListIndex;
            // dcsel is still 0 here, so channel 0 is selected if it is active in the shown cell.
            Kanal_Select(dcsel);
        }

        /// <summary>
        /// Fills the channel rows from the shown test cell.
        /// </summary>
        void ShowChannels()
        {
            // Copies the shown cell's settings into the rows; a hidden channel hides its whole
            // row, boxes included.
            for (int k = 0; k <= 7; k++)
            {
                DisplayChannel dc = tcs.dc[k];
                lblKanal[k].ForeColor = dc.color;
                lblKanal[k].BackColor = dc.selected ? Color.LightGray : Color.White;
                lblKanal[k].Text = Readout(dc);
                chkOnOff[k].Checked = dc.active;
                chkPlot[k].Checked = dc.plot;
                // Overwrites whatever the user typed but did not apply with the values in effect.
                txtUmin[k].Text = dc.uMin.ToString();
                txtUmax[k].Text = dc.uMax.ToString();
                foreach (Control c in new Control[] { lblKanal[k], chkOnOff[k], chkPlot[k], txtUmin[k], txtUmax[k] })
                {
                    c.Visible = !dc.hidden;
                }
            }
        }

        /// <summary>
        /// An inactive channel, or one with nMax 0, shows only its name; otherwise name "U1",
        /// digits 3, unit "V" and 1.23456 give "U1:  1.235V".
        /// </summary>
        string Readout(DisplayChannel dc)
        {
            if (!dc.active || dc.nMax == 0) return dc.name + ":";
            return dc.name + ":  " + dc.letzterMesswert.ToString("F" + dc.digits) + dc.unit;
        }

        void cmbTC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index is the tcArrUse index, as ReadSettings built the list from it.
            tcs = tcArrUse[cmbTC.SelectedIndex];
            lblTestcell.Text = "Test Cell " + tcs.nr + ":";
            ShowChannels();
            panel1.Invalidate();
        }

        /// <summary>
        /// Stops measuring and closes the logs before saving, so the timer thread no longer writes
        /// while the form goes away.
        /// </summary>
        void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            cmdStop_Click(sender, e);
            WriteSettings();
        }

        // ---------------------------------------------------------------- Gerät und Messung

        /// <summary>
        /// Opens the first FTDI device whose serial number is an ADX-24's.
        /// </summary>
        void Connect()
        {
            // Tries the devices in order and stops at the first one that opens; serial numbers
            // with other prefixes are passed over.
            int count = adcx.GetNumberOfDevices();
            for (int i = 0; i < count && !adcx.DeviceIsOpen(); i++)
            {
                string sn = adcx.GetSerialNumberString(i);
                if (sn.StartsWith("A8") || sn.StartsWith("AD")) adcx.OpenDevice(sn);
            }
            PrintADCXMessages();
            ShowConnection();
        }

        void ShowConnection()
        {
            if (adcx.DeviceIsOpen())
                lblStatus.Text = t.tr("lblStatus_conn") + " (Firmware " + adcx.firmware.ToString("0.0") + ")";
            else
                lblStatus.Text = t.tr("lblStatus_not_conn");
        }

        /// <summary>
        /// Empties the device's message queue into debug output while holding the queue's own lock.
        /// </summary>
        void PrintADCXMessages()
        {
            lock (adcx.qPrint)
            {
                while (adcx.qPrint.Count > 0) Debug.WriteLine(adcx.qPrint.Dequeue());
            }
        }

        /// <summary>
        /// The combo text is the rate, so "0.5" gives 0.5; unparsable text gives 0.
        /// </summary>
        double SamplesPerSecond()
        {
            return cDouble(cmbSPS.Text);
        }

        /// <summary>
        /// Readings of the display channels per second: with the multiplexer, one reading a cycle
        /// through its positions, each taking mux_average readings after the one it drops.
        /// </summary>
        double ReadingsPerSecond()
        {
            // Each multiplexer position takes mux_average + 1 samples and a full cycle gives one
            // reading; 10 samples per second, mux_kmax 4 and mux_average 2 give 10 / (4 * 3),
            // about 0.83 readings per second.
            return mux_kmax > 0 ? SamplesPerSecond() / (mux_kmax * (mux_average + 1)) : SamplesPerSecond();
        }

        void cmdStart_Click(object sender, EventArgs e)
        {
            // A second start while running is ignored.
            if (tmrADX.Enabled) return;
            if (!adcx.DeviceIsOpen()) Connect();
            if (!adcx.DeviceIsOpen())
            {
                Debug.WriteLine("Start: " + t.tr("lblStatus_not_conn"));
                return;
            }

            // Platinenkanäle: die mux_k der aktiven Kanäle von tc1, mit Multiplexer nur Kanal 1
            for (int n = 1; n <= 8; n++)
            {
                // Without a multiplexer, board channel n is on when any active channel of tc1 has
                // mux_k n; the other cells' channels get values only from board channels switched
                // on here.
                adcx.SetActive(n, mux_kmax > 0 ? n == 1 : tc1.dc.Any(dc => dc.active && dc.mux_k == n));
                adcx.fullydifferential[n] = fs.fullydifferential[n];
            }
            // The range index from the settings dialog is passed on as it is.
            adcx.SetVoltageRange(fs.cmbRange.SelectedIndex);
            adcx.SetSamplesPerSecond(SamplesPerSecond());

            // Starts logs only for cells that want recording and have none open, so a restart
            // after stopping opens new files.
            foreach (Testcell tc in tcArrUse)
            {
                if (tc.shouldRec && !tc.logFileOpen[0]) StartRecording(tc);
            }
            // Starts the cycle at position 1 with empty counters, so its first reading is dropped
            // as after any switch.
            if (mux_kmax > 0) SetMuxPosition(1);

            Debug.WriteLine("Start: " + ChCount() + " input(s), " + SamplesPerSecond() + " samples per second");
            // The device is started before the timers, which only read what it delivers.
            adcx.MStart();
            tmrADX.Start();
            tmrDisplay.Start();
        }

        /// <summary>
        /// Stopping the timer does not end an Elapsed call already running, so the loop waits for
        /// tmrADX_Event_Busy to clear, pumping messages meanwhile, before the device stops and the
        /// logs close.
        /// </summary>
        void cmdStop_Click(object sender, EventArgs e)
        {
            tmrADX.Stop();
            tmrDisplay.Stop();
            // die letzte Messung zu Ende lesen lassen
            while (tmrADX_Event_Busy)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            adcx.MStop();
            foreach (Testcell tc in tcArrUse) StopRecording(tc);
            // A last display update shows the final values and the cleared recording status.
            tmrDisplay_Tick(sender, e);
        }

        void cmdPause_Click(object sender, EventArgs e)
        {
            // Pausing applies to every used cell; WriteRow then stops counting sample numbers for
            // them.
            cmdPause.Checked = !cmdPause.Checked;
            foreach (Testcell tc in tcArrUse) tc.pauseRec = cmdPause.Checked;
        }

        void cmdClear_Click(object sender, EventArgs e)
        {
            // Clears all sixteen cells, also those not in use.
            foreach (Testcell tc in tcArrAll)
            {
                foreach (DisplayChannel dc in tc.dc) dc.Clear();
            }
            ShowChannels();
            panel1.Invalidate();
        }

        void cmbSPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            adcx.SetSamplesPerSecond(SamplesPerSecond());
        }

        void chkOUT_CheckedChanged(object sender, EventArgs e)
        {
            // All eight output states are sent together; with a multiplexer, SetMuxPosition
            // overwrites the same array at its next switch.
            for (int n = 1; n <= 8; n++) adcx.dig_outputs[n] = ((CheckBox)panel2.Controls["chkOUT" + n]).Checked;
            adcx.SetDigitalOut();
        }

        /// <summary>
        /// Skips itself while a previous call still runs or after Stop; the guard is cleared in
        /// finally, so an exception does not block later calls.
        /// </summary>
        void tmrADX_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (tmrADX_Event_Busy || !tmrADX.Enabled) return;
            tmrADX_Event_Busy = true;
            try
            {
                adcx.Receive();

                // eine Messung: je ein gemittelter Wert jedes aktiven Platinenkanals
                List<double[]> readings = new List<double[]>();
                lock (adcx.qADC_Val_Averaged.SyncRoot)
                {
                    // Builds one reading per pass only while every active board channel has a
                    // value waiting; with channels 1 and 3 on and 3 and 2 values queued, two
                    // readings are built and one value of channel 1 waits for the next tick. With
                    // no channel active the loop does not run.
                    while (adcx.active.Any(a => a) && Enumerable.Range(1, 8).All(n => !adcx.active[n] || adcx.qADC_Val_Averaged[n].Count > 0))
                    {
                        double[] x = new double[9];
                        for (int n = 1; n <= 8; n++)
                        {
                            if (adcx.active[n]) x[n] = adcx.qADC_Val_Averaged[n].Dequeue();
                        }
                        readings.Add(x);
                    }
                    for (int n = 1; n <= 8; n++)
                    {
                        // Values of switched-off board channels are thrown away so they cannot
                        // pile up.
                        if (!adcx.active[n]) adcx.qADC_Val_Averaged[n].Clear();
                    }
                }
                // Readings collected after a switch are discarded, not kept for the next tick.
                foreach (double[] x in readings)
                {
                    // nach dem Umschalten des Multiplexers gehören die übrigen Werte zur alten Position
                    if (NewReading(x)) break;
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to debug output; the timer keeps running.
                Debug.WriteLine(ex.ToString());
            }
            finally
            {
                tmrADX_Event_Busy = false;
            }
        }

        /// <summary>
        /// One reading of the board channels 1..8 (x[1..8]). Returns true when it switched the
        /// multiplexer.
        /// </summary>
        bool NewReading(double[] x)
        {
            // With mux_average 2: after a switch, reading 1 is counted but not summed, reading 2
            // is summed, and reading 3 is summed and ends the position with (r2 + r3) / 2 stored
            // in every channel whose mux_k is the current position.
            if (mux_kmax > 0)
            {
                // the first reading after switching can still hold the last position
                if (mux_n > 0) mux_sum += x[1];
                if (++mux_n <= mux_average) return false;
                foreach (Testcell tc in tcArrUse)
                {
                    foreach (DisplayChannel dc in tc.dc)
                    {
                        if (dc.mux_k == mux_pos) dc.x = mux_sum / mux_average;
                    }
                }
                // After the last position the cycle returns to 1 and falls through to store and
                // log one reading; after any other position it only switches and reports it.
                bool cycle = mux_pos >= mux_kmax;
                SetMuxPosition(cycle ? 1 : mux_pos + 1);
                if (!cycle) return true;
            }

            foreach (Testcell tc in tcArrUse)
            {
                foreach (DisplayChannel dc in tc.dc)
                {
                    // Skips inactive channels and those whose mux_k lies outside 1..8, or outside
                    // 1..mux_kmax with a multiplexer; without a multiplexer dc.x comes straight
                    // from board channel mux_k.
                    if (!dc.active || dc.mux_k < 1 || dc.mux_k > (mux_kmax > 0 ? mux_kmax : 8)) continue;
                    if (mux_kmax == 0) dc.x = x[dc.mux_k];
                    // rowBuffer keeps the converted value, which CheckInserted reads for channel
                    // 0.
                    dc.rowBuffer = ChannelValue(dc);
                    dc.AddMesswert(dc.rowBuffer);
                }
                CheckInserted(tc);
                WriteRow(tc);
            }
            plot = true;
            // With a multiplexer a completed cycle has also switched back to position 1, so the
            // caller must stop here too.
            return mux_kmax > 0;
        }

        /// <summary>
        /// Sets the multiplexer position on digital outputs 1..8, output 1 the lowest bit.
        /// </summary>
        void SetMuxPosition(int pos)
        {
            // Resetting mux_n makes the next reading the dropped one; position 5, binary 101,
            // turns outputs 1 and 3 on and the others off.
            mux_pos = pos;
            mux_n = 0;
            mux_sum = 0;
            for (int k = 1; k <= 8; k++) adcx.dig_outputs[k] = ((pos >> (k - 1)) & 1) == 1;
            adcx.SetDigitalOut();
        }

        /// <summary>
        /// Calibration polynomial of the raw value x, then the math function f.
        /// </summary>
        static double ChannelValue(DisplayChannel dc)
        {
            // With c0 = 1, c1 = 2, c2 = c3 = 0 and dc.x = 3, y is 7; case 3 then gives log10(7),
            // about 0.845. Out-of-domain values follow Math: a log of a negative y is NaN, 1 / 0
            // is infinity.
            double x = dc.x;
            double y = dc.c0 + dc.c1 * x + dc.c2 * x * x + dc.c3 * x * x * x;
            switch (dc.f)
            {
                case 1: return 1 / y;
                case 2: return Math.Log(y);
                case 3: return Math.Log10(y);
                case 4: return Math.Exp(y);
                case 5: return Math.Pow(10, y);
                case 10: return Math.Sqrt(y);
                case 11: return Math.Abs(y);
                default: return y;
            }
        }

        /// <summary>
        /// A cell is inserted while its first channel lies in the inserted band, removed while it
        /// lies in the removed band, and keeps its state in between.
        /// </summary>
        static void CheckInserted(Testcell tc)
        {
            // The inserted band is tested first, so a value in both bands counts as inserted. With
            // the legend's bounds, 5 means inserted, 10 removed, and 7.8 or 25 leave the state as
            // it was.
            double u = tc.dc[0].rowBuffer;
            if (u >= tc.insertedLowerBound && u <= tc.insertedUpperBound) tc.inserted = true;
            else if (u >= tc.removedLowerBound && u <= tc.removedUpperBound) tc.inserted = false;
        }

        void tmrDisplay_Tick(object sender, EventArgs e)
        {
            // The guard keeps a direct call from cmdStop_Click and a timer tick from running
            // together while cmdStop_Click pumps messages.
            if (tmrDisplay_Event_Busy) return;
            tmrDisplay_Event_Busy = true;
            try
            {
                PrintADCXMessages();
                for (int k = 0; k <= 7; k++) lblKanal[k].Text = Readout(tcs.dc[k]);
                // Mirrors the device's eight digital inputs into the chkIN boxes on every tick.
                for (int n = 1; n <= 8; n++) ((CheckBox)IO.Controls["chkIN" + n]).Checked = adcx.GetDigitalIn(n);
                lblKBPS.Text = adcx.Get_KBPS_Rx().ToString("0.0") + " KB/s";
                ShowRecording();
                // With plotting off in the settings, plot stays set, so the panel repaints as soon
                // as plotting is on again.
                if (plot && fs.chkPlot.Checked)
                {
                    plot = false;
                    panel1.Invalidate();
                }
            }
            finally
            {
                tmrDisplay_Event_Busy = false;
            }
        }

        // ---------------------------------------------------------------- Aufzeichnung

        string Delimiter()
        {
            // Semicolon unless the tab option is chosen, also when neither option is set.
            return fs.radTabStop.Checked ? "\t" : ";";
        }

        /// <summary>
        /// Asks for the log file name and writes the headers. A cancelled dialog, an existing file
        /// not overwritten, or missing battery channels (el_cell) record nothing.
        /// </summary>
        void StartRecording(Testcell tc)
        {
            // Charge data is set up before any file is created, so a failure there shows a message
            // and records nothing for this cell.
            tc.SetLogfileCount(program_mode);
            tc.ProposeFileName(program_mode);
            if (program_mode.Contains("el_cell"))
            {
                try
                {
                    tc.Chargedata = new ChargeData(tc);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Test Cell " + tc.nr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                tc.ChargedataSettings = ChargeDataDefaultSettings.CopyObject();
                // dt is one over the samples per second: 2 samples per second give 0.5 s.
                tc.ChargedataSettings.dt_settings = 1.0 / SamplesPerSecond();
                tc.Chargedata.Settings = tc.ChargedataSettings;
            }
            if (!tc.CreateLogfiles(program_mode))
            {
                Debug.WriteLine("Test Cell " + tc.nr + ": no log file, not recording");
                return;
            }

            string d = Delimiter();
            string[] file_info = { tc.ReductionInfoLine(), this.Text, "Start: " + DateTime.Now.ToString(), "Samples per Second: " + SamplesPerSecond() };
            string[] precol_header = { "", "", "" };
            CheckBox[] precols = { fs.chkSampleNr, fs.chkDateTime, fs.chkSecondsRel, fs.chkSecondsAbs };
            string[] units = { "", "", "s", "s" };
            // Each chosen pre-column adds an 11-wide field and the delimiter to all three header
            // lines: an empty one, the checkbox text, and "s" for the two seconds columns.
            for (int i = 0; i < precols.Length; i++)
            {
                if (!precols[i].Checked) continue;
                precol_header[0] += string.Format("{0,11}", "") + d;
                precol_header[1] += string.Format("{0,11}", precols[i].Text) + d;
                precol_header[2] += string.Format("{0,11}", units[i]) + d;
            }
            // The lock is the one WriteRow takes on the timer thread, so no row is written while
            // the filter, counters and headers are being reset.
            lock (tc)
            {
                tc.Reduction = new ReductionFilter(tc.ReductionSettings);
                tc.sampleNr = 0;
                tc.startZeit = DateTime.Now;
                tc.WriteLogfileHeaders(file_info, precol_header, d, program_mode);
            }
            cmdExport.Visible = true;
        }

        /// <summary>
        /// Closes the cell's files under the same lock as WriteRow; a cell without an open file is
        /// left as it is and prints nothing.
        /// </summary>
        void StopRecording(Testcell tc)
        {
            lock (tc)
            {
                if (!tc.logFileOpen[0]) return;
                tc.CloseLogfiles();
            }
            Debug.WriteLine(tc.Reduction.GetDebugInfo());
        }

        /// <summary>
        /// Writes the row of the latest reading, with the chosen pre-columns.
        /// </summary>
        void WriteRow(Testcell tc)
        {
            // With sample number and relative seconds chosen and ";" as delimiter, row 12 at 3.5 s
            // starts "         12;      3.500;" before WriteLogfiles adds the channel values.
            lock (tc)
            {
                if (!tc.logFileOpen[0]) return;
                string d = Delimiter();
                DateTime now = DateTime.Now;
                double seconds = (now - tc.startZeit).TotalSeconds;
                string pre = "";
                // While paused the sample number stays the same.
                if (!tc.pauseRec) tc.sampleNr++;
                if (fs.chkSampleNr.Checked) pre += string.Format("{0,11}", tc.sampleNr) + d;
                if (fs.chkDateTime.Checked) pre += now.ToString("yyyy-MM-dd HH:mm:ss") + d;
                if (fs.chkSecondsRel.Checked) pre += string.Format("{0,11:#0.000}", seconds) + d;
                // Absolute seconds are counted from the Unix epoch in UTC.
                if (fs.chkSecondsAbs.Checked) pre += string.Format("{0,11:#0.000}", (now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds) + d;
                tc.WriteLogfiles(pre, d, program_mode.Contains("el_cell"), seconds, true);
            }
        }

        /// <summary>
        /// Status bar and test cell table: recording state, log file, charge state.
        /// </summary>
        void ShowRecording()
        {
            // The status bar shows only the shown cell; the grid below covers each used cell.
            bool rec = tcs.logFileOpen[0];
            lblRec.Text = !rec ? "" : tcs.pauseRec ? "paused" : "recording";
            lblPath.Text = rec ? tcs.logFilePaths[0] : "";
            lblPath.Visible = rec;
            // The size is read from disk on every call: 2560 bytes show "(2.5 KB)".
            lblSize.Text = rec ? "(" + (new FileInfo(tcs.logFilePaths[0]).Length / 1024.0).ToString("0.0") + " KB)" : "";
            lblCharge.Text = tcs.Chargedata == null ? "" : tcs.Chargedata.cd == ChargeData.CD.CHARGE ? "charging" : "discharging";

            // Rows exist only in "pateli" mode, and row r stands for tcArrUse[r].
            for (int r = 0; r < dgv.Rows.Count; r++)
            {
                Testcell tc = tcArrUse[r];
                DataGridViewRow row = dgv.Rows[r];
                row.Cells[inserted.Index].Value = tc.inserted ? "yes" : "no";
                row.Cells[status.Index].Value = !tc.logFileOpen[0] ? "" : tc.pauseRec ? "paused" : "recording";
                row.Cells[cmdRecordButton.Index].Value = tc.logFileOpen[0] ? "Stop" : "Record";
                row.Cells[cmdPauseButton.Index].Value = tc.pauseRec ? "Resume" : "Pause";
                // Charge values appear only once a recording has given the cell its settings.
                if (tc.ChargedataSettings != null)
                {
                    row.Cells[cyclestart.Index].Value = tc.ChargedataSettings.cyclestart;
                    row.Cells[i_min.Index].Value = tc.ChargedataSettings.i_min;
                    row.Cells[diffcap_dV.Index].Value = tc.ChargedataSettings.diffcap_dV;
                    row.Cells[di_dt_min.Index].Value = tc.ChargedataSettings.di_dt_min;
                }
            }
        }

        void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int r = e.RowIndex;
            int c = e.ColumnIndex;
            // Ignores the header row and any row beyond the used cells.
            if (r < 0 || r >= tcArrUse.Length) return;
            Testcell tc = tcArrUse[r];
            // The action is deferred with BeginInvoke, and the current cell then moves away from
            // the button, so that clicking the same button again enters it again and acts again.
            if (c == cmdRecordButton.Index || c == cmdPauseButton.Index)
            {
                // after the grid has entered the cell: the button acts, the row's nr cell is entered
                BeginInvoke(new Action(delegate
                {
                    if (c == cmdPauseButton.Index) tc.pauseRec = !tc.pauseRec;
                    else if (tc.logFileOpen[0])
                    {
                        StopRecording(tc);
                        // Clearing shouldRec keeps the next start from reopening a log for this
                        // cell.
                        tc.shouldRec = false;
                    }
                    else StartRecording(tc);
                    dgv.CurrentCell = dgv.Rows[r].Cells[nr.Index];
                    ShowRecording();
                }));
            }
            else if (cmbTC.SelectedIndex != r) cmbTC.SelectedIndex = r;
        }

        void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edits of the extChan and name columns are copied into the matching cell;
            // WriteSettings saves extChan.
            if (e.RowIndex < 0 || e.RowIndex >= tcArrUse.Length) return;
            if (e.ColumnIndex == extChan.Index) tcArrUse[e.RowIndex].extChan = Convert.ToString(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            if (e.ColumnIndex == name.Index) tcArrUse[e.RowIndex].name = Convert.ToString(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        // ---------------------------------------------------------------- Plot

        const int DIVISIONS_X = 10;
        const int DIVISIONS_Y = 8;

        /// <summary>
        /// One division is txtTimebase in the unit of cmbTimebase (ms, s, min, h).
        /// </summary>
        double ReadingsPerDivision()
        {
            // txtTimebase 2 with "min" at 1 reading per second gives 2 * 60 * 1 = 120 readings per
            // division, 1200 across the plot; Math.Max keeps an unselected list at the ms factor.
            double[] unit = { 0.001, 1, 60, 3600 };
            return cDouble(txtTimebase.Text) * unit[Math.Max(0, cmbTimebase.SelectedIndex)] * ReadingsPerSecond();
        }

        /// <summary>
        /// The readings in view, nStart..nRight: the newest at the right edge with autoscroll,
        /// else the one the scroll bar is at; only the last SIZE readings are kept.
        /// </summary>
        int ViewRange(out int nStart)
        {
            // nStart is at least 1, at most ten divisions before nRight, and not before the oldest
            // kept reading: nMax 5000, SIZE 2000 and 120 readings per division give nRight 5000
            // and nStart max(3800, 3001) = 3800.
            int nMax = tcs.dc.Max(dc => dc.nMax);
            // The maximum is set first, since a scroll bar Value above Maximum throws.
            scrZeit.Maximum = nMax;
            if (chkAutoscroll.Checked) scrZeit.Value = nMax;
            int nRight = scrZeit.Value;
            nStart = Math.Max(1, Math.Max(nRight - (int)Math.Ceiling(DIVISIONS_X * ReadingsPerDivision()), nMax - tcs.dc[0].SIZE + 1));
            return nRight;
        }

        static float ReadingToX(int n, int nRight, double readingsPerDivision, int width)
        {
            // nRight sits at the right edge and a reading ten divisions older at x = 0: width
            // 1000, 120 per division and n = nRight - 600 give 500.
            return (float)(width - (nRight - n) * width / (DIVISIONS_X * readingsPerDivision));
        }

        static float ValueToY(DisplayChannel dc, double u, int height)
        {
            // uMax maps to the top and uMin to the bottom: uMin 0, uMax 10, height 400 and u 2.5
            // give 300.
            return (float)(height - (u - dc.uMin) / (dc.uMax - dc.uMin) * height);
        }

        void split1_Panel2_Paint(object sender, PaintEventArgs e)
        {
            if (sender != panel1) return;
            Graphics g = e.Graphics;
            int w = panel1.ClientSize.Width, h = panel1.ClientSize.Height;
            double rpd = ReadingsPerDivision();
            double sps = ReadingsPerSecond();
            int nStart;
            // ViewRange also moves the scroll bar, so painting keeps autoscroll on the newest
            // reading.
            int nRight = ViewRange(out nStart);
            Font font = panel1.Font;

            // Gitter, Zeit an jeder Teilung
            for (int i = 0; i <= DIVISIONS_X; i++)
            {
                // Each line is labelled with the time of its reading, reading number over readings
                // per second: nRight 3000, 120 per division, 1 per second and i = 5 give 2400 s.
                // The left edge has no label.
                float x = i * (w - 1) / (float)DIVISIONS_X;
                string text = TimeText((nRight - (DIVISIONS_X - i) * rpd) / sps);
                g.DrawLine(Pens.LightGray, x, 0, x, h);
                if (i > 0) g.DrawString(text, font, Brushes.Gray, x - g.MeasureString(text, font).Width, h - 14);
            }
            for (int i = 0; i <= DIVISIONS_Y; i++)
            {
                float y = i * (h - 1) / (float)DIVISIONS_Y;
                g.DrawLine(Pens.LightGray, 0, y, w, y);
            }

            // Kurven
            int step = Math.Max(1, (nRight - nStart) / Math.Max(1, w));
            foreach (DisplayChannel dc in tcs.dc)
            {
                if (!dc.active || !dc.plot || dc.hidden) continue;
                List<PointF> points = new List<PointF>();
                for (int n = nStart; n <= nRight; n += step)
                {
                    // Values far outside the limits are held to plus or minus 10000 pixels before
                    // being passed to GDI+.
                    float y = Math.Max(-10000, Math.Min(10000, ValueToY(dc, dc.U(n), h)));
                    points.Add(new PointF(ReadingToX(n, nRight, rpd, w), y));
                }
                // The selected channel is drawn three pixels wide.
                using (Pen pen = new Pen(dc.color, dc.selected ? 3 : 1))
                {
                    if (points.Count > 1) g.DrawLines(pen, points.ToArray());
                }
            }

            // Grenzen des ausgewählten Kanals
            DisplayChannel sel = tcs.dc[dcsel];
            using (Brush brush = new SolidBrush(sel.color))
            {
                g.DrawString(sel.uMax.ToString("G6") + sel.unit, font, brush, 2, 2);
                g.DrawString(sel.uMin.ToString("G6") + sel.unit, font, brush, 2, h - 28);
            }

            // Marker der letzten Klicks, Zeit unter der Maus
            int[] markerX = { mouseDownLX, mouseDownRX };
            Brush[] markerBrush = { Brushes.Blue, Brushes.Red };
            for (int i = 0; i <= 1; i++)
            {
                if (markerX[i] < 0) continue;
                // The marker pen is created on every paint.
                g.DrawLine(new Pen(markerBrush[i]), markerX[i], 0, markerX[i], h);
                g.DrawString(TimeText(XToReading(markerX[i], nRight, rpd, w) / sps), font, markerBrush[i], markerX[i] + 2, 20 + 14 * i);
            }
            if (mouseDownLX >= 0 && mouseDownRX >= 0)
            {
                // The pixel distance becomes time: 100 pixels on a 1000-pixel plot at 120 readings
                // per division and 1 per second give 120 s; a right marker left of the left one
                // gives a negative dt.
                g.DrawString("dt = " + TimeText((mouseDownRX - mouseDownLX) * DIVISIONS_X * rpd / w / sps), font, Brushes.Black, w / 2, 2);
            }
            if (mouseOverX >= 0)
            {
                g.DrawLine(Pens.DarkGray, mouseOverX, 0, mouseOverX, h);
                // The cursor value is shown only when the rounded reading lies inside the view;
                // the text is kept at least 200 pixels from the right edge.
                int n = (int)Math.Round(XToReading(mouseOverX, nRight, rpd, w));
                string text = TimeText(n / sps);
                if (n >= nStart && n <= nRight) text += "   " + sel.name + ": " + sel.U(n).ToString("F" + sel.digits) + sel.unit;
                g.DrawString(text, font, Brushes.Black, Math.Min(mouseOverX + 4, w - 200), Math.Max(0, mouseOverY - 16));
            }
        }

        /// <summary>
        /// Inverse of ReadingToX: x = 500, width 1000, 120 per division and nRight 3000 give
        /// reading 2400.
        /// </summary>
        static double XToReading(int x, int nRight, double readingsPerDivision, int width)
        {
            return nRight - (width - x) * DIVISIONS_X * readingsPerDivision / width;
        }

        static string TimeText(double seconds)
        {
            // Three decimals in the current culture, so the separator may be a comma.
            return seconds.ToString("0.000") + " s";
        }

        /// <summary>
        /// Sets the selected channel's limits (every channel's with "all equal") to the smallest
        /// and largest value in view, through the Y min / max boxes.
        /// </summary>
        void cmdAutoscale_Click_1(object sender, EventArgs e)
        {
            // Channels count when active, not hidden, and either all_equal is on or they are the
            // selected one.
            int nStart;
            int nRight = ViewRange(out nStart);
            double min = double.MaxValue, max = double.MinValue;
            foreach (DisplayChannel dc in tcs.dc)
            {
                if (!dc.active || dc.hidden || !(fs.chkAllEqual.Checked || dc.index == dcsel)) continue;
                for (int n = nStart; n <= nRight; n++)
                {
                    min = Math.Min(min, dc.U(n));
                    max = Math.Max(max, dc.U(n));
                }
            }
            // min stays above max when no channel counted or the view holds nothing, and then
            // nothing changes.
            if (min > max) return;
            // The new limits go through the boxes and their Leave handlers, so clamping, the
            // equality nudge and the spread to all used cells or channels apply as for typed
            // values; with all_equal that is the box of channel 0.
            int j = fs.chkAllEqual.Checked ? 0 : dcsel;
            // Maximum before minimum: for a flat curve at 5 the minimum then equals the new
            // maximum and its Leave handler moves it to 4.
            txtUmax[j].Text = max.ToString();
            txtUmax_Leave(txtUmax[j], null);
            txtUmin[j].Text = min.ToString();
            txtUmin_Leave(txtUmin[j], null);
            ShowChannels();
            panel1.Invalidate();
        }

        void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            // Fits the plot to the new size once the user has finished resizing.
            panel1.SetBounds(0, 0, split1.Panel2.ClientSize.Width, scrZeit.Top);
            panel1.Invalidate();
        }

        // ---------------------------------------------------------------- Werkzeuge

        void cmdSettings_Click(object sender, EventArgs e)
        {
            // The charge page of the dialog is shown only in "el_cell" mode, with dt fixed from
            // the main window's rate.
            bool el_cell = program_mode.Contains("el_cell");
            fs.ucChargeData.Visible = el_cell;
            if (el_cell)
            {
                // dt folgt den Messwerten pro Sekunde des Hauptfensters
                ChargeDataDefaultSettings.dt_settings = 1.0 / SamplesPerSecond();
                fs.ucChargeData.SetSettings(ChargeDataDefaultSettings);
                fs.ucChargeData.Disable_txt_sps();
            }
            // Cancelling keeps every setting as it was.
            if (fs.ShowDialog(this) != DialogResult.OK) return;

            // New charge defaults reach a cell only when its next recording starts.
            if (el_cell) ChargeDataDefaultSettings = fs.ucChargeData.GetSettings();
            t.set_cultureinfo(fs.get_language_cmb());
            t.set_language_runtime();
            ShowConnection();
            ShowChannels();
            panel1.Invalidate();
        }

        void cmdShowFile_Click(object sender, EventArgs e)
        {
            // Opens the shown cell's first log file, if one exists on disk.
            if (File.Exists(tcs.logFilePaths[0])) OpenFile(tcs.logFilePaths[0]);
            else Debug.WriteLine("Show File: no log file");
        }

        void cmdExport_Click(object sender, EventArgs e)
        {
            // Export works on the shown cell's first log file.
            new frmExport(tcs.logFilePaths[0]).ShowDialog(this);
        }

        void cmdScreenshot_Click(object sender, EventArgs e)
        {
            // Copies the screen pixels under the window, frame included, so windows lying on top
            // are captured too.
            Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bmp)) g.CopyFromScreen(Location, Point.Empty, Size);
            Clipboard.SetImage(bmp);
        }

        void cmdHelp_Click(object sender, EventArgs e)
        {
            // Opens help.txt from the program's start folder.
            OpenFile(Path.Combine(Application.StartupPath, "help.txt"));
        }

        /// <summary>
        /// Opens a file in the program the system has for its type. Mono cannot open a document
        /// itself ("Access denied"), so there xdg-open does.
        /// </summary>
        static void OpenFile(string path)
        {
            // The path is quoted so a name with spaces stays one argument for xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + path + "\"");
            else Process.Start(path);
        }
    }
}
