/*
 * Shows a ChargeDataSettings object in the form for editing and builds a new one from the edited
 * fields. SetSettings fills the controls and keeps the object it is given. GetSettings reads the
 * controls back and falls back to that kept object's dt_settings when the rate is not positive.
 * The rate is entered as samples per second and converted to and from the time step dt_settings.
 */
using System;
using System.Windows.Forms;

namespace SOLSATOR
{
    public partial class ChargeDataSettingsUsercontrol : UserControl
    {
        ChargeDataSettings Settings;

        public ChargeDataSettingsUsercontrol()
        {
            InitializeComponent();
            this.txt_sps.TextAlign = HorizontalAlignment.Right;
            // Subscribed before SetSettings, so the dt label is already refreshed when the first
            // rate is written into the box.
            this.txt_sps.TextChanged += new EventHandler(txt_sps_TextChanged);

            // InitSettings
            this.SetSettings(new ChargeDataSettings());
        }

        public void Disable_txt_sps()
        {
            this.txt_sps.Enabled = false;
        }

        public void SetSettings(ChargeDataSettings settings)
        {
            this.Settings = settings;
            // Any cyclestart other than "charge" selects the discharge option.
            if (Settings.cyclestart == "charge")
                this.optStartWithCharge.Checked = true;
            else
                this.optStartWithDischarge.Checked = true;
            // The box shows samples per second, so a dt_settings of 0.01 s appears as 100.
            this.txt_sps.Text = Math.Round(1.0 / Settings.dt_settings,6).ToString();
            this.txt_i_min.Text = Settings.i_min.ToString();
            this.txt_dV.Text = Settings.diffcap_dV.ToString();
            this.txt_di_dt_min.Text = Settings.di_dt_min.ToString();
        }

        public ChargeDataSettings GetSettings()
        {
            ChargeDataSettings ret = new ChargeDataSettings();
            if (optStartWithCharge.Checked)
                ret.cyclestart = "charge";
            else
                ret.cyclestart = "discharge";
            // A blank or unparsable rate turns into 0 in cDouble: dt_settings then keeps its value.
            double sps = cDouble(this.txt_sps.Text);
            ret.dt_settings = sps > 0 ? 1.0 / sps : Settings.dt_settings;
            // Unlike the rate, these fields have no fallback: blank or unparsable text gives 0.
            ret.i_min = cDouble(this.txt_i_min.Text);
            ret.diffcap_dV = cDouble(this.txt_dV.Text);
            ret.di_dt_min = cDouble(this.txt_di_dt_min.Text);

            return ret;
        }



        private void txt_sps_TextChanged(object sender, EventArgs e)
        {
            // Typing 50 shows "dt = 0.02s =".
            lbl_dt_settings.Text = "dt = " + Math.Round(1.0 / cDouble(this.txt_sps.Text), 5) + "s =";
        }

        /// <summary>
        /// Securely convert string to double
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public double cDouble(string s)
        {

            double val;
            // Commas become dots, so "0,002" parses as 0.002 under the invariant culture whatever
            // the system locale.
            if (double.TryParse(s.Replace(",", "."),
                System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture,
                out val))
                return val;

            return 0;
        }
    }

}
