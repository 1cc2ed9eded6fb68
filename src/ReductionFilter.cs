/*
 * Thins a stream of multi-channel sample vectors by dropping points that a straight line between
 * kept points already describes. Filter takes each input as c, judges the pending vector b against
 * the last kept vector a, and returns b when it is kept, else null. KeepVectorB forces a keep
 * after too many drops; otherwise KeepValueB compares, per enabled channel, the true sum of values
 * from a to c with the sum under the line from a to c.
 */
using System;

namespace SOLSATOR
{
    public class ReductionFilter
    {
        private ReductionFilterSettings Settings;
        /// <summary>
        /// a is the last kept vector, b the candidate being judged and c the newest input; all
        /// three start as zero vectors of chcount values.
        /// </summary>
        private ReductionFilterVector a, b, c;
        /// <summary>
        /// Per channel, the number of samples in area_ac_truecurve, counting a, every vector since,
        /// and c.
        /// </summary>
        private long[] area_ac_truecurve_ncount;
        private Double[] area_ac_truecurve;
        private Int64[] keeps;
        private Double n_of_last_saved_vector = 0;
        public Int64 n = 0;
        public Int64 n_kept = 0;
        /// <summary>
        /// True right after a new a was kept, telling KeepValueB to restart its running sums from a
        /// and b.
        /// </summary>
        private Boolean a_is_new=true;
        // stats
        private Boolean keep_for_peak_error = false;
        private Boolean keep_for_cumul_error = false;
        private Int64 keeps_for_peak_error = 0;
        private Int64 keeps_for_cumul_error = 0;
        private Int64 keeps_for_1ofN = 0;

        // constructor
        public ReductionFilter(ReductionFilterSettings settings)
        {
            this.Settings = settings;

            int l = Settings.chcount;
            
            area_ac_truecurve = new Double[l];
            area_ac_truecurve_ncount = new Int64[l];
            keeps = new Int64[l];
            a = new ReductionFilterVector("", 0, new double[l]);
            b = new ReductionFilterVector("", 0, new double[l]);
            c = new ReductionFilterVector("", 0, new double[l]);

            for (int ch = 0; ch < l; ch++)
            {
                area_ac_truecurve[ch] = 0;
                area_ac_truecurve_ncount[ch] = 0;
                keeps[ch] = 0;
            }

            ResetVectorCounter();
        }

        // reset vector counter
        public void  ResetVectorCounter()
        {
            n = 0;
            n_kept = 0;
        }


        // returns info about redundant data reduction
        public String GetDebugInfo()
        {
            // find channel with largest number of stored values

            Int64 max = 0;
            int j = 0;
            // Ties keep the lowest channel, and with no keeps at all j stays 0; the increment
            // below makes the reported channel 1-based.
            for (int i = keeps.GetLowerBound(0); i <= keeps.GetUpperBound(0); i++)
            {
                if (keeps[i] > max)
                {
                    max = keeps[i];
                    j = i;
                }
            }
            j++;
                        
            string s = "\nExpert Info:\n\n" +
                "Lines saved for \'peak error\': " + keeps_for_peak_error.ToString() + "\n" +
                "Lines saved for \'cumulative error\': " + keeps_for_cumul_error.ToString() + "\n" +
                "Lines saved for \'1 of " + Settings.max_consecutive_drops + "\' lines: " + keeps_for_1ofN.ToString() + "\n";

            return "Reduction Completed. The file size was reduced from " + n + " lines to " + n_kept + " lines. Channel " + j + " required the most sample points.\n";
        }


        // Filters incoming data
        public ReductionFilterVector Filter(ReductionFilterVector input)
        {
            // Counting vectors: using deque interface
            c = input;
            n++;
            c.n = n;
                       
            ReductionFilterVector dropped = null;

            // The first vector has nothing to be judged against, so KeepVectorB runs only to
            // update running state and its answer is ignored.
            if (n == 1)
            {
                dropped = null;
                KeepVectorB();
            }
            else
            {
                // On the second call the first input is returned unconditionally, so output begins
                // with the first vector; any kept b becomes the new a.
                if (KeepVectorB() || n == 2)
                {
                    dropped = b;
                    n_of_last_saved_vector = n;
                    n_kept++;
                    a = b;
                    a_is_new = true;
                }
                else
                {
                    a_is_new = false;
                }
            }

            // push c to b
            b = c;

            // Flags from KeepValueB are counted once per call, so a vector kept for several
            // channels adds one to each reason counter.
            if (keep_for_peak_error) { keep_for_peak_error = false; keeps_for_peak_error++; }
            if (keep_for_cumul_error) { keep_for_cumul_error = false; keeps_for_cumul_error++; }

            return dropped;
        }



        // check if vector should be saved. 
        // invoked when adding a new element.
        public Boolean KeepVectorB()
        {
            // Example: with the last kept vector at n 5 and max_consecutive_drops 10, a candidate
            // at n 16 is kept whatever its values.
            if (b.n > n_of_last_saved_vector + Settings.max_consecutive_drops )
            {
                keeps_for_1ofN++;
                return true;
            }

            Boolean ret = false;
            // Every enabled channel is checked without stopping at the first keep, so each running
            // sum and keeps count stays current.
            for (int ch = 0; ch < Settings.chcount; ch++)
            {
                if (Settings.reduce_channel[ch])
                {
                    if (KeepValueB(ch))
                    {
                        ret = true;
                        keeps[ch]++;
                    }
                }
            }

            return ret;
        }


        // returns true if b must be saved in current channel
        private Boolean KeepValueB(int ch)
        {
            Boolean ret = false;

            // With a fresh a the sum restarts as a plus b; otherwise c is added to the existing
            // sum.
            if (a_is_new)
            {
                area_ac_truecurve[ch] = a.val[ch] + b.val[ch];
                area_ac_truecurve_ncount[ch] = 2;
            }
            area_ac_truecurve[ch] += c.val[ch];
            area_ac_truecurve_ncount[ch]++;

            // size is the step count from a to c; the ideal sum is a*(size+1) plus the per-step
            // slope times 0+1+...+size.
            long size = area_ac_truecurve_ncount[ch]-1;

            //area of ideal old segment (pure increase or decrease)
            Double adif = (c.val[ch] - a.val[ch]);
            Double deltaval = adif / size;
            Double integral_of_integers = 0.5 * (size * size + size);
            Double area_ideal_partial = deltaval * integral_of_integers;
            Double area_ideal = area_ideal_partial + a.val[ch] * (size + 1);

            // unidealness
            Double unideal = area_ac_truecurve[ch] - area_ideal;

            Double computedareaerr;

            // The allowed deviation grows by half of red_err per extra step and stops growing at
            // 100 steps. Example with red_err 0.1, a at 3, then 4, 5, 6 and c at 8: size is 4, the
            // line predicts 27.5 against the true 26, and 1.5 exceeds 0.15, so b at 6 is kept.
            if (size < 100)
            {
                computedareaerr = Settings.red_err[ch] * 0.5 * (size - 1);
                if (Math.Abs(unideal) > Math.Abs(computedareaerr))
                {
                    keep_for_peak_error = true;
                    ret = true;
                }
            }
            else
            {
                computedareaerr = Settings.red_err[ch] * 0.5 * 100;
                if (Math.Abs(unideal) > Math.Abs(computedareaerr))
                {
                    keep_for_cumul_error = true;
                    ret = true;
                }           
            }

            return ret;
        }

        // test function
        public void ReductionTest()
        {
            ReductionFilterSettings s;
            ReductionFilter r;

            ReductionFilterVector t;

            // One channel with red_err 0.1 gets eleven vectors; each returned vector lands in t
            // and is overwritten by the next call.
            s = new ReductionFilterSettings(1);
            s.reduce_channel[0] = true;
            s.red_err[0] = 0.1;

            r = new ReductionFilter(s);

            t = r.Filter(new ReductionFilterVector("t", 1, new double[] { 3 }));
            t = r.Filter(new ReductionFilterVector("t", 2, new double[] { 4 }));
            t = r.Filter(new ReductionFilterVector("t", 3, new double[] { 5 }));
            t = r.Filter(new ReductionFilterVector("t", 4, new double[] { 6 }));
            t = r.Filter(new ReductionFilterVector("t", 5, new double[] { 8 }));
            t = r.Filter(new ReductionFilterVector("t", 6, new double[] { 10 }));
            t = r.Filter(new ReductionFilterVector("t", 7, new double[] { 9.5 }));
            t = r.Filter(new ReductionFilterVector("t", 8, new double[] { 9.0 }));
            t = r.Filter(new ReductionFilterVector("t", 9, new double[] { 8.5 }));
            t = r.Filter(new ReductionFilterVector("t", 10, new double[] { 8.0 }));
            t = r.Filter(new ReductionFilterVector("t", 11, new double[1]));
        }

    }
}
