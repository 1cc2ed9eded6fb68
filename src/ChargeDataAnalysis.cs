using System;

namespace SOLSATOR
{
    /// <summary>
    /// Plain parameter holder that is handed between the settings panel and the analysis.
    /// dt_settings starts at 0 until it is assigned.
    /// </summary>
    public class ChargeDataSettings
    {
        /// <summary>
        /// in Seconds
        /// </summary>
        public double dt_settings;
        /// <summary>
        /// find first start of charge or discharge?
        /// </summary>
        public string cyclestart = "charge"; // default: start as "charged" and detect discharge

        /// <summary>
        /// in [mA]
        /// </summary>
        public double i_min = 1.0 * 0.005;    // (also = [A])
        /// <summary>
        /// in [V]
        /// </summary>
        public double diffcap_dV = 0.002;
        /// <summary>
        /// in [mA/s]
        /// </summary>
        public double di_dt_min = 1.0 * 0.001;    // (also = [A/s])

        /// <summary>
        /// copy all parameters as new object
        /// </summary>
        /// <returns></returns>
        public ChargeDataSettings CopyObject()
        {
            // Field-by-field copy, so editing the copy leaves the live settings untouched. A new
            // field must be added here as well.
            ChargeDataSettings ret = new ChargeDataSettings();
            ret.dt_settings = dt_settings;
            ret.cyclestart = cyclestart;
            ret.i_min = i_min;
            ret.diffcap_dV = diffcap_dV;
            ret.di_dt_min = di_dt_min;
            return ret;
        }
    }

    /// <summary>
    /// Per-sample analysis for one test cell. Per sample, call Update_time and
    /// Update_i_and_v_from_DisplayChannels first, then TimeData, then the C*_Data methods and
    /// CycleData, because each step reads the state the one before it left.
    /// </summary>
    public class ChargeData
    {
        public ChargeDataSettings Settings;

        // a list of possible names in display channel names
        private string[] i_names= { "Current", "i12" };  // names that a current channel could have
        private string[] v12_names = { "V12", "U12", "VCELL", "UCELL" }; // names that a V12 channel could have
        private string[] v1R_names = { "V1R", "U1R", "EWE" }; // names that a V1R channel could have
        private string[] v2R_names = { "V2R", "U2R", "ECE" }; // names that a V2R channel could have

        // ChargeData working variables
        public int ch_i = -1; // Index of current-channel in Testcell's Displaychannels-Array
        public int ch_V12 = -1; // Index of V12-channel in Testcell's Displaychannels-Array
        public int ch_V1R = -1; // Index of V1R-channel in Testcell's Displaychannels-Array
        public int ch_V2R = -1; // Index of V2R-channel in Testcell's Displaychannels-Array
        public CD cd = CD.UNKNOWN;
        private bool cycle_finished = false;
        private string str_cycle_data = null;

        // static/persistent: 
        private double t = 0; // in seconds
        private double i = 0; // in mA
        private double V12 = 0; // in V
        private double V1R = 0;
        private double V2R = 0;

        private double dt = 0; // in s
        private double dt_sum = 0; // in s
        private double dt_avg = 0;
        private double dt_avg_sum = 0;
        private double dt_sett_sum = 0;
        private double t_prev_sample = double.NaN; // last time at which Update_time() was called (in seconds)
        private double Q12_tot = 0;
        private double W12_tot = 0;

        private double last_V12 = 0;
        private double last_V1R = 0;
        private double last_V2R = 0;

        private double last_Q12_tot_C12 = 0;
        private double last_Q12_tot_C1R = 0;
        private double last_Q12_tot_C2R = 0;

        private double last_i = 0;
        private double di_dt = 0;
        private bool allow_diffcap = false;

        /// <summary>
        /// Used as the cycle column in every row. It is raised only in CycleFinished.
        /// </summary>
        private long cycle_nr = 1; // count cycles, starting with cycle 1

        private double t_cycstart = 0; // Time at which current cycle has started
        private double t_cyc = 0; // Time since beginning of current cycle

        private double Q12_c = 0;   // Ah charged  ( in this cycle) 
        private double Q12_d = 0;   // Ah discharged ( in this cycle )
        private double W12_c = 0;   // Wh charged ( in this cycle )
        private double W12_d = 0;   // Wh discharged ( in this cycle )

        public enum CD { CHARGE, DISCHARGE, UNKNOWN };

        #region Methods of class ChargeData

        /// <summary>
        /// Throws if a required channel is missing, so a constructed object always has a current
        /// channel, a V12 channel and at least one reference-voltage channel.
        /// </summary>
        public ChargeData(Testcell tc)
        {
            Settings = new ChargeDataSettings();
            
            // Find Currentchannel
            ch_i = FindChannelWithName(tc, i_names);

            // Find V12-channel in Testcell's Displaychannels array:
            ch_V12 = FindChannelWithName(tc, v12_names);

            // thirdly look for a V1R or V2R - specified channel in Testcell's Displaychannels array
            ch_V1R = FindChannelWithName(tc, v1R_names);
            ch_V2R = FindChannelWithName(tc, v2R_names);

            // Sanity check:
            if (ch_i < 0) throw new System.Exception("Need 'Current' channel for input data! (looking for: " + string.Join(", ", i_names) + ")");
            if (ch_V12 < 0) throw new System.Exception("Need 'V12' channel for input data! (looking for: " + string.Join(", ", v12_names) + ")");
            if (ch_V1R < 0 && ch_V2R < 0) throw new System.Exception("Need 'V1R' or 'V2R' channel for input data! (looking for: " + string.Join(", ", v1R_names) + ", " + string.Join(", ", v2R_names) + ")");
            if (ch_i >= 0 && tc.dc[ch_i].unit.ToLower() != "mA".ToLower()) throw new System.Exception("Current data must have unit 'mA' (" + string.Join(", ", i_names) + ")");
            if (ch_V12 >= 0 && tc.dc[ch_V12].unit.ToLower() != "V".ToLower()) throw new System.Exception("Voltage data must have unit 'V' (" + string.Join(", ", v12_names) + ")");
        }

        /// <summary>
        /// find index of one of multiple existing channels
        /// </summary>
        /// <param name="tc">Testcell object</param>
        /// <param name="names">channel names</param>
        /// <returns>index (first found) or -1 if not found</returns>
        private int FindChannelWithName(Testcell tc, string[] names)
        {
            // Scans only the first 8 display channels. Matching ignores case, and the lowest
            // channel index wins even when a later name in the list also matches.
            for (int ch = 0; ch < 8; ch++)
            {
                foreach (string name_ in names)
                {
                    if (tc.dc[ch].name.ToLower() == name_.ToLower()) return ch;
                }
            }
            return -1;
        }
        

        /// <summary>
        /// Sets dt, the running sums and the cycle time. It must run before TimeData so that t_cyc
        /// is current in the output row.
        /// </summary>
        public void Update_time(double t_)
        {
            t = t_;

            // until there is a t_prev_sample, just set dt=0
            if (double.IsNaN(t_prev_sample))
                t_prev_sample = t; // (dt = t-t_0 = 0)
            dt = t - t_prev_sample;
            dt_sum += dt;

            // average dt (delta t between two measurements)
            dt_avg = dtAverage(t - t_prev_sample);
            dt_avg_sum += dt_avg;
            dt_sett_sum += Settings.dt_settings;

            // update t_prev_sample for next loop
            t_prev_sample = t;

            // Calculate cycle time:
            t_cyc = t - t_cycstart;
        }


        public void Update_i_and_v_from_DisplayChannels(Testcell tc)
        {
            if (ch_i >= 0 && ch_i <= 7)
                i = tc.dc[ch_i].rowBuffer;
            if (ch_V12 >= 0 && ch_V12 <= 7)
                V12 = tc.dc[ch_V12].rowBuffer;

            if (ch_V1R >= 0 && ch_V1R <= 7)
                V1R = tc.dc[ch_V1R].rowBuffer;
            if (ch_V2R >= 0 && ch_V2R <= 7)
                V2R = tc.dc[ch_V2R].rowBuffer;

            // V1R or V2R missing - calculate from other channels
            if (ch_V1R < 0)
                V1R = V12 + V2R;
            else
                if (ch_V2R < 0)
                    V2R = V1R - V12;
        }

        /// <summary>
        /// Currents inside the band from -i_min to +i_min never change the phase, so noise around
        /// zero cannot toggle it. Before the first crossing, cd stays UNKNOWN and samples are
        /// booked as discharge.
        /// </summary>
        public string TimeData()
        {
            // Determine if we had Charge or dischage   
            if (cd == CD.UNKNOWN)
            {
                if (i > 1 * Settings.i_min)
                    cd = CD.CHARGE;
                if (i < -1 * Settings.i_min)
                    cd = CD.DISCHARGE;
            }
            // Cycle changes:
            if (cd == CD.DISCHARGE && i > 1.0 * Settings.i_min)
            {
                // The finish call runs before cd flips, so the cycle summary holds the totals of
                // the phase that just ended.
                DischargeFinished();
                cd = CD.CHARGE;
            }
            if (cd == CD.CHARGE && i < -1 * Settings.i_min)
            {
                ChargeFinished();
                cd = CD.DISCHARGE;
            }

            // Step 0: concentrate current, voltage information:
            double I = i; // current in mA
            double W12 = V12 * I; // total power in mW
            double Wi = W12 * Settings.dt_settings; // energy in mWs (= mJ)

            // Integration uses the configured dt_settings, not the measured dt. Example: 10 mA
            // over 0.01 s gives 0.1 mAs, which is 0.1/3600 ≈ 0.0000278 mAh in the output.
            double dQ = I * Settings.dt_settings; // charge in mAs
            Q12_tot += dQ;
            W12_tot += Wi;

            // determine wether in charge or discharge mode
            if (cd == CD.CHARGE)
            {
                Q12_c += dQ;
                W12_c += Wi;
            }
            else
            {
                // Current is negative while discharging, so subtracting keeps Q12_d and W12_d
                // positive.
                Q12_d -= dQ;
                W12_d -= Wi;
            }

            double Q12_SymClip;
            if (cd == CD.CHARGE)
            {
                Q12_SymClip = Q12_c;
            }
            else
            {
                Q12_SymClip = -1 * Q12_d;
            }
            double Q12_abs = Math.Abs(Q12_SymClip); // absolute charge throughput - that's "real" capacity

            // determine wether dI/dt is low (to see if voltage is relaxed)
            di_dt = (I - last_i) / Settings.dt_settings;
            last_i = I;
            // The diff-capacity value is allowed only while current flows and is nearly steady.
            if (Math.Abs(I) > Settings.i_min && Math.Abs(di_dt) < Settings.di_dt_min)
                allow_diffcap = true;
            else
                allow_diffcap = false;

            // Output Data:
            string output_line = "";
            if (ch_V1R < 0) // V1R calculated from other channels
                output_line += Cut(string.Format("{0,11:#0.000000}", V1R)) + "\t";

            if (ch_V2R < 0) // V2R calculated from other channels
                output_line += Cut(string.Format("{0,11:#0.000000}", V2R)) + "\t";

            // Each column is fixed at 11 characters by Cut. Charge and energy columns are divided
            // by 3600, turning mAs into mAh and mWs into mWh.
            output_line += Cut(string.Format("{0,11:#0}", cycle_nr)) + "\t"
                + Cut(string.Format("{0,11:#0.0}", t_cyc)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", W12)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", Q12_tot / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", Q12_SymClip / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", Q12_abs / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", Q12_c / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", Q12_d / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", W12_tot / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", dt_sum)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", dt_sett_sum)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", Math.Abs(di_dt))) + "\t";

            return output_line;
        }
        /// <summary>
        /// Truncates or right-pads a cell to exactly 11 characters, so longer numbers lose digits
        /// instead of shifting the columns.
        /// </summary>
        private string Cut(string col)
        {
            if (col.Length > 11)
                return col.Substring(0,11);
            else
                return col.PadRight(11);
        }

        /// <summary>
        /// Exponential smoothing that converges to dt. At the fixed point x = (x + dt/10)·10/11,
        /// which gives x = dt. Example from the start value 1 with dt = 0.01: 1.001 - 1.001/11 ≈
        /// 0.910.
        /// </summary>
        private double dtAverage(double dt)
        {
            if (dt_avg == 0) dt_avg = 1; // init
            // weighted mean of some previous values:
            dt_avg += dt / 10;
            dt_avg -= dt_avg / 11;
            if (dt_avg == 0) dt_avg = 0.0001;

            return dt_avg;
        }

        /// <summary>
        /// Returns null until V12 has moved more than diffcap_dV since the last written row. The
        /// reference point is updated only when a row is written, so dQ covers the whole voltage
        /// step.
        /// </summary>
        public string C12_Data()
        {
            string output_line=null;

            double dV12 = V12 - last_V12;
            double dQ = Q12_tot - last_Q12_tot_C12;
            if (Math.Abs(dV12) > Settings.diffcap_dV)
            {
                // The sign follows dV12. Example: dQ = 7.2 mAs over dV = 0.003 V gives 2400 mAs/V,
                // which is written as 0.667 mAh/V.
                double C12 = Math.Abs(dQ) / dV12;
                

                output_line = Cut(string.Format("{0,11:#0}", cycle_nr)) + "\t"
                    + Cut(string.Format("{0,11:#0.0}", t)) + "\t"
                    + Cut(string.Format("{0,11:#0.0}", t_cyc)) + "\t"
                    + Cut(string.Format("{0,11:#0.000000}", V12)) + "\t"
                    + Cut(string.Format("{0,11:#0.000000}", dV12)) + "\t"
                    + Cut(string.Format("{0,11:#0.000000}", dQ / 3600)) + "\t";
                if (allow_diffcap)
                    output_line += Cut(string.Format("{0,11:#0.000000}", C12 / 3600)) + "\t";
                else // current not low enough to ignore voltage
                    output_line += Cut(string.Format("{0,11:#0.000000}", "NaN")) + "\t";
                last_V12 = V12;
                last_Q12_tot_C12 = Q12_tot;
            }

            
            return output_line;
        }


        public string C1R_Data()
        {
            string output_line = null;

            double dV1R = V1R - last_V1R;
            double dQ = Q12_tot - last_Q12_tot_C1R;
            if (Math.Abs(dV1R) > Settings.diffcap_dV)
            {
                double C1R = Math.Abs(dQ) / dV1R;


                output_line = Cut(string.Format("{0,11:#0}", cycle_nr)) + "\t"
                    + Cut(string.Format("{0,11:#0.0}", t)) + "\t"
                    + Cut(string.Format("{0,11:#0.0}", t_cyc)) + "\t"
                    + Cut(string.Format("{0,11:#0.000000}", V1R)) + "\t"
                    + Cut(string.Format("{0,11:#0.000000}", dV1R)) + "\t"
                    + Cut(string.Format("{0,11:#0.000000}", dQ / 3600)) + "\t";
                if (allow_diffcap)
                    output_line += Cut(string.Format("{0,11:#0.000000}", C1R / 3600)) + "\t";
                else // current not low enough to ignore voltage
                    output_line += Cut(string.Format("{0,11:#0.000000}", "NaN")) + "\t";
                
                last_V1R = V1R;
                last_Q12_tot_C1R = Q12_tot;
            }


            return output_line;
        }
        public string C2R_Data()
        {
            string output_line = null;

            double dV2R = V2R - last_V2R;
            double dQ = Q12_tot - last_Q12_tot_C2R;
            if (Math.Abs(dV2R) > Settings.diffcap_dV)
            {
                double C2R = Math.Abs(dQ) / dV2R;


                output_line = Cut(string.Format("{0,11:#0}", cycle_nr)) + "\t"
                    + Cut(string.Format("{0,11:#0.0}", t)) + "\t"
                    + Cut(string.Format("{0,11:#0.0}", t_cyc)) + "\t"
                    + Cut(string.Format("{0,11:#0.000000}", V2R)) + "\t"
                    + Cut(string.Format("{0,11:#0.000000}", dV2R)) + "\t"
                    + Cut(string.Format("{0,11:#0.000000}", dQ / 3600)) + "\t";
                if (allow_diffcap)
                    output_line += Cut(string.Format("{0,11:#0.000000}", C2R / 3600)) + "\t";
                else // current not low enough to ignore voltage
                    output_line += Cut(string.Format("{0,11:#0.000000}", "NaN")) + "\t";
                
                last_V2R = V2R;
                last_Q12_tot_C2R = Q12_tot;
            }

            return output_line;
        }


        /// <summary>
        /// With cyclestart "discharge", a cycle ends at the switch from charge to discharge.
        /// DischargeFinished is the mirror case for "charge". Any other string never ends a cycle.
        /// </summary>
        void ChargeFinished()
        {
            if (Settings.cyclestart == "discharge")
                CycleFinished();
        }
        void DischargeFinished()
        {
            if (Settings.cyclestart == "charge")
                CycleFinished();
            
        }

        /// <summary>
        /// The efficiency ratios are double divisions. A phase with zero charge or energy yields
        /// NaN or infinity rather than an exception.
        /// </summary>
        void CycleFinished()
        {
            // Output data of the just finished cycle
            str_cycle_data = Cut(string.Format("{0,11:#0}", cycle_nr)) + "\t"
                + Cut(string.Format("{0,11:#0.0}", t)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", Q12_c / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", Q12_d / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", W12_c / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", W12_d / 3600)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", Q12_d / Q12_c)) + "\t"
                + Cut(string.Format("{0,11:#0.000000}", W12_d / W12_c)) + "\t";

            cycle_finished = true;

            // Increase cycle number, reset charge, discharge, power measurement
            // and save time of cycle start:

            Q12_c = 0;
            Q12_d = 0;
            W12_c = 0;
            W12_d = 0;
            t_cycstart = t;
            t_cyc = 0;

            cycle_nr += 1;
        }


        /// <summary>
        /// Hands out each finished-cycle row exactly once. Every other call returns null.
        /// </summary>
        public string CycleData()
        {
            if (cycle_finished)
                cycle_finished = false;
            else
                str_cycle_data = null;
            return str_cycle_data;
        }
        #endregion // Methods of class ChargeData
    }
}
