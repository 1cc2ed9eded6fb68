/*
 * Keeps per-channel settings: red_err values and reduce_channel flags, defaulting to 0.001 and
 * true. A vector pairs a row string and time with channel values.
 */
namespace SOLSATOR
{
	public class ReductionFilterSettings
	{
		public int chcount = 8;
		public double max_consecutive_drops = 1000;
		public double[] red_err;
		public bool[] reduce_channel;
		public ReductionFilterSettings(int chcount_)
		{
			chcount = chcount_;
			red_err = new double[chcount];
			reduce_channel = new bool[chcount];
			for (int i = 0; i < chcount; i++)
			{
				red_err[i] = 0.001;
				reduce_channel[i] = true;
			}
		}
		/// <summary>
		/// New arrays are filled element by element, so editing the copy leaves this instance
		/// unchanged. With chcount 0 the loop never runs, and max_consecutive_drops stays at its
		/// default of 1000.
		/// </summary>
		public ReductionFilterSettings CopyObject()
		{
			ReductionFilterSettings rfs = new ReductionFilterSettings(chcount);
			for (int i = 0; i < chcount; i++)
			{
				rfs.red_err[i] = red_err[i];
				rfs.reduce_channel[i] = reduce_channel[i];
				rfs.max_consecutive_drops = max_consecutive_drops;
			}
			return rfs;
		}
	}

	public class ReductionFilterVector
	{
		public string row = "";
		public double[] val;
		public ReductionFilterVector(string row, double time, double[] ch_vals)
		{
			this.row = row;
			this.t = time;
			// The caller's array is kept by reference, not copied.
			val = ch_vals;
		}
		public long n = 0;
		public double t = 0;
	}
}
