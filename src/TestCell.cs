/*
 * Holds one test cell's eight display channels and its set of log files, and writes measurement
 * rows into them. The expected order is SetLogfileCount for the program mode, ProposeFileName for
 * a default name, then CreateLogfiles to choose the paths and open the streams.
 * WriteLogfileHeaders follows, then repeated WriteLogfiles calls, and finally CloseLogfiles. File
 * 0 receives every row and file 1 only rows the reduction filter lets through; in el_cell mode
 * files 2 to 5 receive cycle and capacity lines from Chargedata. WriteLogfiles writes nothing
 * until headers have set the open flag for file 0.
 */
using System;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace SOLSATOR
{
    public class Testcell 
    {
        // Common
        public int index, nr;
        public string name;
        public string extChan;

        // File
        public FileStream[] logFS;                   // logfile(s)
        /// <summary>
        /// One writer for each FileStream in logFS, at the same index.
        /// </summary>
        public StreamWriter[] logSW;          // logfile writer(s)
        /// <summary>
        /// Index 0 is the main file and 1 the reduced "_Small" file; in el_cell mode 2 to 5 are the
        /// cycle file and the three capacity-pair files.
        /// </summary>
        public string[] logFilePaths;
        /// <summary>
        /// True only between WriteLogfileHeaders and CloseLogfiles; CreateLogfiles refuses to run
        /// while any entry is true.
        /// </summary>
        public bool[] logFileOpen;
        /// <summary>
        /// Array length chosen by SetLogfileCount: 2 normally, 6 when the mode string contains
        /// "el_cell".
        /// </summary>
        public int FILE_COUNT_DEFAULT = 2;
        public int FILE_COUNT_ELCELL = 6;        

        /// <summary>
        /// Decides which rows also go to file 1; the constructor builds it with settings for 8
        /// channels.
        /// </summary>
        public ReductionFilter Reduction;
        public ReductionFilterSettings ReductionSettings;

        /// <summary>
        /// Not created in the constructor shown; it must be set before el_cell headers or
        /// charge-data rows are written, since both dereference it.
        /// </summary>
        public ChargeData Chargedata;
        public ChargeDataSettings ChargedataSettings;

        public bool shouldRec = true;   
        /// <summary>
        /// Set true after each row written to file 0, and false when recording is paused, file 0 is
        /// not open, or new files are being chosen.
        /// </summary>
        public bool doesRec = false;
        /// <summary>
        /// While true, WriteLogfiles writes nothing and clears doesRec.
        /// </summary>
        public bool pauseRec = false;        
        /// <summary>
        /// Environment.TickCount at the last ordinary flush of all files, so WriteLogfiles flushes
        /// at most about once a second.
        /// </summary>
        public int tickCountLastFlush = 0;
        /// <summary>
        /// Tick count at the last flush to disk, which WriteLogfiles does at most about once a
        /// minute when hardflush is requested.
        /// </summary>
        public int tickCountLastTrueFlush = 0;

        // Prüflinge (Daten, Messkanal, Bounds)
        public bool inserted = false;

        public DateTime startZeit;
        public double insertedUpperBound = 20, insertedLowerBound = 3;
        public double removedUpperBound = 0.5, removedLowerBound = -0.5;

        public long sampleNr = 0;
        /// <summary>
        /// Always eight channels, indexed 0 to 7, matching the eight values passed to the
        /// eight-channel reduction filter.
        /// </summary>
        public DisplayChannel[] dc = new DisplayChannel[8];
        /// <summary>
        /// One default color for each channel index.
        /// </summary>
        private Color[] default_colors = new Color[] { Color.Black, Color.Blue, Color.Red, Color.Green, Color.DeepSkyBlue, Color.Orange, Color.Magenta, Color.LimeGreen};

        public Testcell(int index)
        {
            for (int k = 0; k <= 7; k += 1)
            {
                dc[k] = new DisplayChannel();
                dc[k].index = k;
                dc[k].nr = k + 1;
                dc[k].name = string.Format("Channel{0}", dc[k].nr);
                // Numbers channels across cells: with constructor argument 2, channel k = 0 gets
                // 2*8+0+1 = 17 and channel 7 gets 24.
                dc[k].mux_k = index * 8 + k + 1;
                dc[k].color = default_colors[k];
            }

            ReductionSettings = new ReductionFilterSettings(8);
            Reduction = new ReductionFilter(ReductionSettings);
            // An empty mode string contains no "el_cell", so a new cell starts with the two
            // default files.
            SetLogfileCount("");
        }

        public void SetLogfileCount(string program_mode)
        {
            int c = FILE_COUNT_DEFAULT;
            // Substring match, so any mode string containing "el_cell" selects six files.
            if (program_mode.Contains("el_cell")) c = FILE_COUNT_ELCELL;

            // All four arrays are replaced with new ones of the same length, which keeps paths,
            // flags, streams and writers aligned by index.
            logFilePaths = new string[c];
            logFileOpen = new bool[c];
            logFS = new FileStream[c];
            logSW = new StreamWriter[c];

            for (int i = 0; i < logFilePaths.Length; i++)
            {
                logFilePaths[i] = "";
                logFileOpen[i] = false;
            }
            }

        public string ReductionInfoLine()
        {
            string r = "";
            // Only channels flagged in reduce_channel appear; channel 1 with max error 0.01 and
            // unit V adds " Channel1=0.01V", giving "Reduced File (Max Error Settings:
            // Channel1=0.01V)".
            for (int i = 0; i < ReductionSettings.chcount; i++)
            {
                if (ReductionSettings.reduce_channel[i])
                {
                    r += " " + dc[i].name + "=" + ReductionSettings.red_err[i].ToString() + dc[i].unit;
                }
            }
            return "Reduced File (Max Error Settings:" + r + ")";
        }

        public void ProposeFileName(string program_mode)
        {
            // {0,2} pads the cell number to two characters, so nr 3 gives "Cell 3 " and nr 12
            // gives "Cell12 "; only path 0 is set, and it is the dialog's default name.
            if (program_mode.Contains("pateli")) logFilePaths[0] = string.Format("Cell{0,2} {1:yyyy-MM-dd HH-mm-ss}.txt", nr, DateTime.Now);
            else logFilePaths[0] = string.Format("{0:yyyy-MM-dd HH-mm-ss}.txt", DateTime.Now);
                
        }

        public bool CreateLogfiles(string program_mode)
        {
            for (int i = 0; i < logFilePaths.Length; i++)
            {
                // Stops before any dialog appears if an earlier set of files has not been closed.
                if (logFileOpen[i])
                {
                    Debug.WriteLine("error: logfile already open (TC#"+nr+" file #"+i+ ")");
                    return false;
                }
                logFileOpen[i] = false;
            }

            doesRec = false;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = logFilePaths[0];
                dialog.CheckPathExists = true;
                dialog.DefaultExt = "txt";
                if (dialog.ShowDialog() != DialogResult.OK) return false;
                // The chosen name without its extension is the base for every path:
                // C:\data\run.txt gives C:\data\run, so the files are run.txt, run_Small.txt and,
                // in el_cell mode, run-Cycles.txt, run-C12.txt, run-C1R.txt and run-C2R.txt.
                string directory = Path.Combine(Path.GetDirectoryName(dialog.FileName), Path.GetFileNameWithoutExtension(dialog.FileName));
                string ext_point = Path.GetExtension(dialog.FileName);
                logFilePaths[0] = directory + ext_point;
                logFilePaths[1] = directory + "_Small" + ext_point;
                // Only the six-element arrays have slots 2 to 5, so the extra names are set only
                // in el_cell mode.
                if (logFilePaths.Length == FILE_COUNT_ELCELL)
                {
                    logFilePaths[2] = directory + "-Cycles" + ext_point;
                    logFilePaths[3] = directory + "-C12" + ext_point;
                    logFilePaths[4] = directory + "-C1R" + ext_point;
                    logFilePaths[5] = directory + "-C2R" + ext_point;
                }

                // Creates the folder that holds the files (C:\data in the example above) if it
                // does not exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(directory));
            }

            shouldRec = true;

            for (int i = 0; i < logFilePaths.Length; i++)
            {
                // Every collision is asked about before any file is opened; any answer but Yes
                // returns false with nothing created.
                if (File.Exists(logFilePaths[i]))
                {
                    if (MessageBox.Show("Overwrite exisiting file?\n\n(" + logFilePaths[i] + ")", "File already exists", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            

            for (int i = 0; i < logFilePaths.Length; i++)
            {
                try
                {
                    // FileMode.Create truncates an existing file; FileShare.Read lets other
                    // programs read the log while it is being written.
                    logFS[i] = new FileStream(logFilePaths[i], FileMode.Create, FileAccess.Write, FileShare.Read);
                }
                catch
                {
                    // CloseLogfiles closes every non-null stream in the arrays, so the files
                    // opened earlier in this loop are released before the exception is rethrown.
                    CloseLogfiles(); // the files opened before this one
                    throw;
                }
                logSW[i] = new StreamWriter(logFS[i]);
                if (!File.Exists(logFilePaths[i]))
                {
                    Debug.WriteLine("Invalid logfile path!");
                    return false;
                }              
            }
            // A true result means all streams are open, but logFileOpen stays false until
            // WriteLogfileHeaders runs.
            Debug.WriteLine(logFilePaths.Length + " Logfile(s) opened (#"+nr+")");
            return true;
        }

        /// <summary>
        /// Expects at least four file_info lines and three precol_header parts, which start the
        /// parameter-number, name and unit rows. Each header cell is right-aligned in 11 characters
        /// and followed by the delimiter.
        /// </summary>
        public void WriteLogfileHeaders(string[] file_info, string[] precol_header, string delimiter, string program_mode)
        {
            // Only files 0 and 1 get the channel header; file 0 starts with an empty line where
            // file 1 has file_info[0].
            for (int i = 0; i <= 1; i++)
            {
                if(i==0)
                {
                    logSW[i].WriteLine("");
                    logSW[i].WriteLine(file_info[1]);
                    logSW[i].WriteLine(file_info[2]);
                    logSW[i].WriteLine(file_info[3]);
                }
                else{
                    logSW[i].WriteLine(file_info[0]);
                    logSW[i].WriteLine(file_info[1]);
                    logSW[i].WriteLine(file_info[2]);
                    logSW[i].WriteLine(file_info[3]);
                }
                string precol_header_paramName = precol_header[0];
                string precol_header_name = precol_header[1];
                string precol_header_unit = precol_header[2];
                // Columns appear only for active, visible channels, the same test WriteLogfiles
                // uses for values, so header and data columns line up.
                for (int j = 1; j <= 8; j++)
                {
                    if (dc[j - 1].active && !dc[j - 1].hidden)
                    {
                        precol_header_paramName += string.Format("{0,11}", j) + delimiter;
                        precol_header_name += string.Format("{0,11}", dc[j - 1].name) + delimiter;
                        precol_header_unit += string.Format("{0,11}", dc[j - 1].unit) + delimiter;
                    }
                }
                if (program_mode.Contains("el_cell"))
                {
                    // A negative ch_V1R adds an EWE column, and the same rule for ch_V2R adds ECE
                    // below; Chargedata must not be null in el_cell mode.
                    if(Chargedata.ch_V1R<0)
                    {
                        precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                        precol_header_name += string.Format("{0,11}", "EWE (V1R)") + delimiter;
                        precol_header_unit += string.Format("{0,11}", "V") + delimiter;
                    }
                    if (Chargedata.ch_V2R<0)
                    {
                        precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                        precol_header_name += string.Format("{0,11}", "ECE (V2R)") + delimiter;
                        precol_header_unit += string.Format("{0,11}", "V") + delimiter;
                    }
                    // These twelve columns are always added in el_cell mode, after the optional
                    // EWE and ECE columns.
                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "cycle") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "t_cycle") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "s") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "P") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "mW") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "Qtot") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "mAh") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "Qcd") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "mAh") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "|Qcd|") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "mAh") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "Qc") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "mAh") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "Qd") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "mAh") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "Wcd") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "mWh") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "t_PC") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "s") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "t_Settings") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "s") + delimiter;

                    precol_header_paramName += string.Format("{0,11}", "") + delimiter;
                    precol_header_name += string.Format("{0,11}", "|di/dt|") + delimiter;
                    precol_header_unit += string.Format("{0,11}", "mA/s") + delimiter;
                }

                logSW[i].WriteLine(precol_header_paramName);
                logSW[i].WriteLine(precol_header_name);
                logSW[i].WriteLine(precol_header_unit);

                // The file is flagged open only now, so WriteLogfiles cannot put data rows ahead
                // of the header.
                logFileOpen[i] = true;
            }
            // Files 2 to 5 exist only in el_cell mode; each gets its own file name, file_info[1]
            // and two empty lines, then its own three header rows.
            if(logFilePaths.Length == FILE_COUNT_ELCELL) { 
            for (int i = 2; i < logSW.Length; i++) {           
                    logSW[i].WriteLine(Path.GetFileName(logFilePaths[i]));
                    logSW[i].WriteLine(file_info[1]);
                    logSW[i].WriteLine("");
                    logSW[i].WriteLine("");

                    string precol_1 = "";
                    string precol_2 = "";
                    string precol_3 = "";

                    // The cycle file has eight columns: cycle number, time, charge and discharge
                    // amounts, energies, and the two ratios.
                    if (i == 2)
                    {
                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "cycle") + delimiter;
                        precol_3 += string.Format("{0,11}", "") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "time") + delimiter;
                        precol_3 += string.Format("{0,11}", "s") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "Qc") + delimiter;
                        precol_3 += string.Format("{0,11}", "mAh") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "Qd") + delimiter;
                        precol_3 += string.Format("{0,11}", "mAh") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "Wc") + delimiter;
                        precol_3 += string.Format("{0,11}", "mWh") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "Wd") + delimiter;
                        precol_3 += string.Format("{0,11}", "mWh") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "Qd/Qc") + delimiter;
                        precol_3 += string.Format("{0,11}", "") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "Wd/Wc") + delimiter;
                        precol_3 += string.Format("{0,11}", "") + delimiter;
                    }
                    else if (i >= 3 && i <= 5)
                    {
                        // Files 3, 4 and 5 share one layout and differ only in the pair suffix;
                        // file 4, for example, gets U1R, delta U1R, delta Q1R and C1R=|dQ|/dU.
                        string pair = "";
                        if (i == 3) pair = "12";
                        else if (i == 4) pair = "1R";
                        else if (i == 5) pair = "2R";

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "cycle") + delimiter;
                        precol_3 += string.Format("{0,11}", "") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "time") + delimiter;
                        precol_3 += string.Format("{0,11}", "s") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "t_cycle") + delimiter;
                        precol_3 += string.Format("{0,11}", "s") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "U" + pair) + delimiter;
                        precol_3 += string.Format("{0,11}", "V") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "delta U" + pair) + delimiter;
                        precol_3 += string.Format("{0,11}", "V") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "delta Q" + pair) + delimiter;
                        precol_3 += string.Format("{0,11}", "mAh") + delimiter;

                        precol_1 += string.Format("{0,11}", "") + delimiter;
                        precol_2 += string.Format("{0,11}", "C" + pair + "=|dQ|/dU") + delimiter;
                        precol_3 += string.Format("{0,11}", "mAh/V") + delimiter;
                    }

                    logSW[i].WriteLine(precol_1);
                    logSW[i].WriteLine(precol_2);
                    logSW[i].WriteLine(precol_3);

                    logFileOpen[i] = true;
                }
            }
        }

        public void CloseLogfiles()
        {
            // Only files flagged open are flushed and logged, and each flag is cleared first.
            for (int i = 0; i < logSW.Length; i++)
            {
                if (logFileOpen[i])
                {
                    logFileOpen[i] = false;
                    doesRec = false;
                    Debug.WriteLine("Logfile closed for TC #" + nr);
                    if (logSW[i] != null) logSW[i].Flush();
                    if (logFS[i] != null) logFS[i].Flush();
                }
            }
            System.Threading.Thread.Sleep(50);
            // Every non-null stream is closed whether or not it was flagged open, which covers
            // files opened by CreateLogfiles before headers were written. Closing the writer also
            // closes its FileStream, and closing that stream again has no further effect.
            for (int i = 0; i < logSW.Length; i++)
            {
                if (logSW[i] != null) logSW[i].Close();
                if (logFS[i] != null) logFS[i].Close();
            }
        }

        /// <summary>
        /// pre_string begins each row; charge_data_time is used only when print_charge_data is
        /// true, and hardflush allows a flush to disk at most once a minute.
        /// </summary>
        public void WriteLogfiles(string pre_string, string delimiter, bool print_charge_data, double charge_data_time, bool hardflush)
        {
            long tickCount = Environment.TickCount;

            // Nothing is written while file 0 is not open or recording is paused.
            if (!(logFileOpen[0] && !pauseRec)) doesRec = false;
            else
            {
                string row = pre_string;
                int index = 0;
                foreach (DisplayChannel c in this.dc)
                {
                    // A value of 1.5 becomes "   1.500000": at least one integer digit and six
                    // decimals, right-aligned in 11 characters.
                    if (c.active && !c.hidden) row += string.Format("{0,11:#0.000000}", c.rowBuffer) + delimiter;
                }

                if (print_charge_data)
                {
                    // Time and channel values are updated before TimeData is read, so the appended
                    // columns belong to this sample.
                    Chargedata.Update_time(charge_data_time);
                    Chargedata.Update_i_and_v_from_DisplayChannels(this);
                    string charge_data_String = Chargedata.TimeData();
                    row += charge_data_String;
                }

                logSW[index].WriteLine(row);
                doesRec = true;
                
                index = 1;

                // The filter gets all eight values, including inactive or hidden channels, while
                // the row text holds only the visible ones.
                double[] c_dblChValues = new double[8];
                for (int i = 0; i < 8; i++)
                {
                    c_dblChValues[i] = dc[i].rowBuffer;
                }

                ReductionFilterVector fv_raw = new ReductionFilterVector(row, sampleNr, c_dblChValues);
                ReductionFilterVector fv_filtered = Reduction.Filter(fv_raw);
                // A null result means the filter dropped this sample, so file 1 gets no line this
                // time.
                if (fv_filtered != null)
                {
                    logSW[index].WriteLine(fv_filtered.row);
                }

                // Slots 2 to 5 exist only with six files; a null string from Chargedata means no
                // line for that file on this call.
                if (print_charge_data && logSW.Length >= FILE_COUNT_ELCELL)
                {
                    index = 2;

                    string extraDetails_Cycles = Chargedata.CycleData();
                    if (extraDetails_Cycles != null) logSW[index].WriteLine(extraDetails_Cycles);

                    index = 3;
                    string extraDetails_Capacity = Chargedata.C12_Data();
                    if (extraDetails_Capacity != null) logSW[index].WriteLine(extraDetails_Capacity);

                    index = 4;
                    extraDetails_Capacity = Chargedata.C1R_Data();
                    if (extraDetails_Capacity != null) logSW[index].WriteLine(extraDetails_Capacity);

                    index = 5;
                    extraDetails_Capacity = Chargedata.C2R_Data();
                    if (extraDetails_Capacity != null) logSW[index].WriteLine(extraDetails_Capacity);
                }

                // TickCount counts milliseconds; with the last flush at 3900 and now 5000, the
                // difference of 1100 exceeds 1000, so every writer and stream is flushed.
                if (Math.Abs(tickCount - tickCountLastFlush) > 1000)           // 1s
                {
                    for (int i = 0; i < logSW.Length; i++)
                    {
                        logSW[i].Flush();
                        logFS[i].Flush();
                    }
                    // Cast back to int to match the int field; tickCount came from the int-valued
                    // TickCount, so nothing is lost.
                    tickCountLastFlush = (int)tickCount;
                }


                if (hardflush)
                {
                    // 1 * 60 * 1000 = 60000 ms, so with hardflush set the flush to disk happens at
                    // most once a minute.
                    if (Math.Abs(tickCount - tickCountLastTrueFlush) > 1 * 60 * 1000) // 1min
                    {
                        for (int i = 0; i < logSW.Length; i++)
                        {
                            // Flush(true) also asks the operating system to write its file buffers
                            // to disk, which costs more than the once-a-second flush above.
                            logFS[i].Flush(true);
                        }
                        tickCountLastTrueFlush = (int)tickCount;
                    }
                }
            }

        }

    } //Testcell
} //namespace
