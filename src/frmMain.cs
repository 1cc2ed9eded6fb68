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

namespace SOLSATOR
{
    /// <summary>
    ///  Hauptfenster
    /// </summary>
    /// 
    public partial class frmMain : Form
    {
        void Kanal_Select(int k)
        {
            int i;
            // With "all equal" set, selecting a single channel has no effect other than requesting
            // a redraw.
            if (fs.chkAllEqual.Checked == false)
            {
                // Only active channels can be selected. The check uses tcs, and the selection is
                // then applied to every cell in use.
                if (tcs.dc[k].active == true)
                {
                    foreach (Testcell tc in tcArrUse)
                    {
                        foreach (DisplayChannel dc in tc.dc)
                        {
                            dc.selected = false;
                        }
                        // Exactly one channel per cell remains selected, at the same index k in
                        // each cell.
                        tc.dc[k].selected = true;
                    }
                    dcsel = k;
                    // The channel labels are indexed 0..7, so k must lie in that range.
                    for (i = 0; i <= 7; ++i)
                    {
                        lblKanal[i].BackColor = Color.White;
                    }
                    lblKanal[k].BackColor = Color.LightGray;
                }
            }
            plot = true;
        }

        void split3_Panel2_ClientSizeChanged(object sender, EventArgs e)
        {
            int wBox;
            int i;

            // The last max box is checked because this event can fire before all boxes have been
            // created.
            if (txtUmax[7] != null)
            {
                // The panel is split into two equal boxes with three equal margins: left, middle
                // and right. For example, width 200 and left margin 10 give boxes 85 wide, and the
                // max boxes start at 105.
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

        void txtUmin_Leave(object sender, EventArgs e)
        {
            int j;
            double minValue = 0;

            // The Tag of the text box holds the channel index, so one handler serves all eight
            // minimum boxes.
            j = Convert.ToInt32(((TextBox)sender).Tag);
            // Unparsable input leaves the stored limit unchanged, but a redraw is still requested.
            if (ParseDbl(txtUmin[j].Text, out minValue) == true)
            {
                // Input is clamped to ±999999 before it is stored.
                if (minValue > 999999) minValue = 999999;
                if (minValue < -999999) minValue = -999999;
                // Keeps the range from collapsing to zero width. A value equal to the current
                // maximum is moved one unit below it. The comparison uses the tcs channel, not the
                // one of each cell.
                if (minValue == tcs.dc[j].uMax) minValue = tcs.dc[j].uMax - 1;
                foreach (Testcell tc in tcArrUse)
                {
                    tc.dc[j].uMin = minValue;
                }
                // With "all equal" set, a limit typed into the first channel box is copied to
                // every channel of every cell in use.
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

        void txtUmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return applies the value at once instead of waiting for focus to leave. The
                // handler does not use its EventArgs, so null is passed.
                txtUmin_Leave(sender, null);
            }
        }

        void txtUmax_Leave(object sender, EventArgs e)
        {
            int j;
            double maxValue = 0;

            j = Convert.ToInt32(((TextBox)sender).Tag);

            if (ParseDbl(txtUmax[j].Text, out maxValue) == true)
            {
                if (maxValue > 999999) maxValue = 999999;
                if (maxValue < -999999) maxValue = -999999;
                // Keeps the range from collapsing to zero width. A value equal to the current
                // minimum is moved one unit above it.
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
            tc1.shouldRec = chkRecord.Checked;
        }

        void cmbTimeBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            panel1.Invalidate();
        }

        void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            mouseOverX = e.X;
            mouseOverY = e.Y;
            plot = true;
        }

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
            // -1 marks the cursor as outside the plot area.
            mouseOverX = -1;
            panel1.Invalidate();
        }

        void scrZeit_Scroll(object sender, ScrollEventArgs e)
        {
            panel1.Invalidate();
            // Moving the time scroll bar highlights the autoscroll box.
            chkAutoscroll.BackColor = Color.Yellow;
        }

        public void OpenCOM()
        {
        }

        /// <summary>
        /// Returns how many distinct multiplexer positions 1..8 are used by the active channels of
        /// tc1. It returns 0 when tc1 or its first channel is null.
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
                        // A mux_k outside 0..8 is skipped so it cannot index past the array. Index
                        // 0 is accepted here but never counted below, so channels with mux_k 0 do
                        // not add to the count.
                        if ((tc1.dc[i-1].active) && (tc1.dc[i-1].mux_k >= mux.GetLowerBound(0)) && (tc1.dc[i-1].mux_k <= mux.GetUpperBound(0)))
                        {
                            mux[tc1.dc[i - 1].mux_k] = true;
                        }
                    }
                    // This counts distinct multiplexer positions, not active channels. For
                    // example, three active channels with mux_k 2, 2 and 5 give a count of 2.
                    for (int i = 1; i <= 8; ++i)
                    {
                        if (mux[i] == true) ++c;
                    }
                }
            }

            // With a positive mux_kmax the counted value is discarded and the result is always 1.
            if (mux_kmax > 0)
            {
                c = 1;//force set to one
            }

            return c;
        }


        public void SetTxtStatus(string text)
        {
            // Can be called from worker threads. The call is marshalled to the UI thread, and the
            // rest of the method then runs there.
            if (txtStatus.InvokeRequired == true)
            {
                Invoke(new Action<string>(SetTxtStatus), new object[] { text });
                return;
            }

            // Once the log passes one million characters it is cleared completely, so the status
            // box does not grow without limit.
            if (txtStatus.TextLength > 1000000)
                txtStatus.Clear();
            txtStatus.AppendText(text);
        }

        bool ParseDbl(string s, out double result)
        {
            // Commas are treated as decimal points and parsing uses the invariant culture, so
            // "1,5" and "1.5" both read as 1.5. Text with thousands separators such as "1,000.5"
            // fails to parse.
            s = s.Replace(",", ".");
            bool success = double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result);

            if (success)
                return true;
            
            return false;
        }

        /// <summary>
        /// Same parsing as ParseDbl, but failed input gives 0, so a bad value cannot be told apart
        /// from a real zero.
        /// </summary>
        double cDouble(string s)
        {
            double result;

            s = s.Replace(",", ".");
            bool success = double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result);

            if (success)
                return result;
            else
                return 0;
        }

        void WriteSettings()
        {
            int j;
            // These bounds are inclusive: 16 test cells and 8 channels. tcArrAll and each dc array
            // must have at least this many entries.
            int tc_max = 15, ch_max = 7;

            string FilePath = Program.settingsPath;
            string ext = Path.GetExtension(FilePath);
            // The settings are always written to a file with the ".v2" extension next to the
            // configured settings path, so the file named by Program.settingsPath itself is never
            // overwritten here. Replace swaps every occurrence of the extension text, not only the
            // trailing one.
            FilePath = FilePath.Replace(ext, ".v2");
            // The full content goes to a temporary file first and replaces the target only after
            // the writer has been flushed and closed.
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

            s_so.WriteLine("//-------------------------------------------------------------");
            s_so.WriteLine("// Info: Cell detection default voltage ranges:");
            s_so.WriteLine("// ECC-Stand and PAT-Tray I values are internal hard coded, no need to set them here. Just delete the four settings lines below this comment.");
            s_so.WriteLine("// PAT-Stand-16 default values: These values must be provided below to overwrite the internal PAT-Tray I values.");
            s_so.WriteLine("//   removedUpperBound: 20.0");
            s_so.WriteLine("//   removedLowerBound: 8.0");
            s_so.WriteLine("//   insertedUpperBound: 7.5");
            s_so.WriteLine("//   insertedLowerBound: -20.0");
            s_so.WriteLine("//-------------------------------------------------------------");
            // The cell detection bounds are taken from tc1 only and stored as a single set.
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
            // fullydifferential is read with indices 1..8, so index 0 is not saved.
            s_so.WriteLine("FullyDiff1: " + fs.fullydifferential[0+1]);
            s_so.WriteLine("FullyDiff2: " + fs.fullydifferential[1+1]);
            s_so.WriteLine("FullyDiff3: " + fs.fullydifferential[2+1]);
            s_so.WriteLine("FullyDiff4: " + fs.fullydifferential[3+1]);
            s_so.WriteLine("FullyDiff5: " + fs.fullydifferential[4+1]);
            s_so.WriteLine("FullyDiff6: " + fs.fullydifferential[5+1]);
            s_so.WriteLine("FullyDiff7: " + fs.fullydifferential[6+1]);
            s_so.WriteLine("FullyDiff8: " + fs.fullydifferential[7+1]);

            s_so.WriteLine("");
            // In the per-channel blocks the first bracket is the channel number and the second the
            // test cell number, both 1-based and two digits wide. For example, channel 3 of cell
            // 12 is written as [03][12].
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
            // In this block the order is reversed: the cell number comes first, then the channel.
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
            s_so.Flush();
            s_so.Dispose();
            f_so.Dispose();
            // File.Move fails when the target exists, so the old file is deleted just before the
            // temporary one is renamed into its place.
            File.Delete(FilePath);
            File.Move(tempPath, FilePath);

            SetFilePermissionsAllowAll(FilePath);
        }

        /// <summary>
        /// Grants full control to the Everyone group. Any failure is reported in a message box and
        /// the debug output and is not rethrown, so the settings already written stay in place.
        /// </summary>
        void SetFilePermissionsAllowAll(string file)
        {
            try
            {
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
    }
}
