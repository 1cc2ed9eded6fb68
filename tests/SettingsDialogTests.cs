/*
 * Drives the settings dialog through the main window's settings handler. The helper hooks the
 * dialog's VisibleChanged event and, once the dialog is showing, queues the change and an OK or
 * Cancel click with BeginInvoke, so both run on the dialog's message loop and the click closes it.
 * The tests then check the dialog's controls or the main window's state.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static SOLSATOR.Tests.Helpers;

namespace SOLSATOR.Tests
{
    public class SettingsDialogTests
    {
        /// <summary>
        /// Opens the settings dialog from the main window, changes it and clicks OK or Cancel.
        /// </summary>
        static frmSettings RunSettingsDialog(frmMain f, Action<frmSettings> change, bool ok)
        {
            // This is the dialog instance the main window keeps, so the hook attaches to the one
            // it shows.
            frmSettings fs = Get<frmSettings>(f, "fs");
            EventHandler shown = null;
            shown = delegate
            {
                // VisibleChanged also fires on hiding, so only the showing is acted on.
                if (!fs.Visible) return;
                // Unsubscribing first drives the dialog only once, even if it is opened again
                // later.
                fs.VisibleChanged -= shown;
                fs.BeginInvoke(new Action(delegate
                {
                    change(fs);
                    ((Button)(ok ? fs.AcceptButton : fs.CancelButton)).PerformClick();
                }));
            };
            fs.VisibleChanged += shown;
            Call(f, "cmdSettings_Click", f, EventArgs.Empty);
            return fs;
        }

        [Fact]
        public void GermanChosenAndAppliedTurnsTheMainWindowGerman()
        {
            frmMain f = MainWindow(TempDir(), "program_mode: adx");
            try
            {
                RunSettingsDialog(f, fs => fs.set_language_cmb("de-DE"), true);
                Assert.Equal("Hilfe", Get<ToolStripButton>(f, "cmdHelp").Text);
            }
            finally
            {
                // Placed in finally so this call after the German switch runs even when the
                // assertion fails.
                t.set_cultureinfo(null);
            }
        }

        [Fact]
        public void CancelLeavesTheChangedSettingsAsTheyWere()
        {
            frmMain f = MainWindow(TempDir(), "program_mode: adx", "sample_nr: False", "rangeListIndex: 4");
            frmSettings fs = RunSettingsDialog(f, s =>
            {
                s.chkSampleNr.Checked = true;
                s.cmbRange.SelectedIndex = 1;
            }, false);
            // After Cancel, the controls are back at sample_nr False and rangeListIndex 4 from the
            // settings.
            Assert.False(fs.chkSampleNr.Checked);
            Assert.Equal(4, fs.cmbRange.SelectedIndex);
        }

        [Fact]
        public void ABlankSampleRateInTheBatterySettingsKeepsDt()
        {
            frmMain f = MainWindow(TempDir(), "program_mode: el_cell", "bat_i_min: 0.02");
            RunSettingsDialog(f, fs => Get<TextBox>(fs.ucChargeData, "txt_sps").Text = "", true);
            ChargeDataSettings battery = Get<ChargeDataSettings>(f, "ChargeDataDefaultSettings");
            // With the rate box blank, dt stays one over the main window's sample rate (10 samples
            // per second gives 0.1), and i_min keeps 0.02.
            Assert.Equal(new[] { 1.0 / (double)Call(f, "SamplesPerSecond"), 0.02 }, new[] { battery.dt_settings, battery.i_min });
        }
    }
}
