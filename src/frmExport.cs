/*
 * Lets the user copy a delimited measurement file whole, or write a reduced copy of it. Choosing a
 * source path builds a timestamped default destination and calls KopfLesen. KopfLesen reads the
 * header and stores the separator and column count in fields. It also fills the twelve rows of
 * column controls that the constructor creates. Apply then either copies the file or, in reduce
 * mode, copies the header and writes only data lines where a column moved by its Delta Y, plus
 * optionally one line in every N. Apply relies on the sep and anz_col that the last header read
 * left behind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
           
          
namespace SOLSATOR
{
   public  class frmExport : System.Windows.Forms.Form
   {
        /// <summary>
        /// Row controls for up to 12 columns, indexed [column, 0] with column 1 to 12; slots 0 and
        /// 13 stay null, so every loop over them runs from 1.
        /// </summary>
        System.Windows.Forms.Label[,] lblCol = new System.Windows.Forms.Label[14, 1];
        System.Windows.Forms.Label[,] lblChan = new System.Windows.Forms.Label[14, 1];
        System.Windows.Forms.Label[,] lblName = new System.Windows.Forms.Label[14, 1];
        System.Windows.Forms.TextBox[,] txtDelta = new System.Windows.Forms.TextBox[14, 1];
        System.Windows.Forms.Label[,] lblUnit = new System.Windows.Forms.Label[14, 1];
        /// <summary>
        /// Column count from the last header read. It can be left above 12 when KopfLesen rejects a
        /// file, so Apply checks it again.
        /// </summary>
        int anz_col;
        char sep;
       public  frmExport(string path)
        {
            InitializeComponent();
            // add dynamic controls
            this.lblProgress.Text = "";
            int c;
            // Rows are laid out from the designer's template row, one textbox height plus 1 px
            // apart; with a 20 px box, row 3 sits at topY + 42.
            int topY = this.lblColX.Top;
            int stepY = this.txtDeltaX.Height + 1;
            for (c = 1; c <= 12; c++)
            {
                // The template controls only supply position and size, so they are hidden and the
                // new controls take their place.
                this.lblColX.Visible = false;
                this.lblCol[c, 0] = new System.Windows.Forms.Label();
                this.lblCol[c, 0].Parent = this.group1;
                this.group1.Controls.Add(this.lblCol[c, 0]);
                // New rows start hidden; KopfLesen shows as many as the header has columns.
                this.lblCol[c, 0].Visible = false;
                this.lblCol[c, 0].AutoSize = true;
                this.lblCol[c, 0].Location = new System.Drawing.Point(8, topY + (c - 1) * stepY);
                this.lblCol[c, 0].Name = ("lblCol" + Convert.ToString(c));
                this.lblCol[c, 0].Size = new System.Drawing.Size(13, 13);
                this.lblCol[c, 0].TabIndex = 5 * c;
                this.lblCol[c, 0].Text = Convert.ToString(c);

                this.lblChanX.Visible = false;
                this.lblChan[c, 0] = new System.Windows.Forms.Label();
                this.lblChan[c, 0].Parent = this.group1;
                this.group1.Controls.Add(this.lblChan[c, 0]);
                this.lblChan[c, 0].Visible = false;
                this.lblChan[c, 0].AutoSize = true;
                this.lblChan[c, 0].Location = new System.Drawing.Point(56, topY + (c - 1) * stepY);
                this.lblChan[c, 0].Name = ("lblChan");
                this.lblChan[c, 0].Size = new System.Drawing.Size(10, 13);
                this.lblChan[c, 0].TabIndex = 12;
                this.lblChan[c, 0].Text = "";

                this.lblNameX.Visible = false;
                this.lblName[c, 0] = new System.Windows.Forms.Label();
                this.lblName[c, 0].Parent = this.group1;
                this.group1.Controls.Add(this.lblName[c, 0]);
                this.lblName[c, 0].Visible = false;
                this.lblName[c, 0].AutoSize = true;
                this.lblName[c, 0].Location = new System.Drawing.Point(108, topY + (c - 1) * stepY);
                this.lblName[c, 0].Name = ("lblName");
                this.lblName[c, 0].Size = new System.Drawing.Size(77, 13);
                this.lblName[c, 0].TabIndex = 13;
                this.lblName[c, 0].Text = "";

                this.txtDeltaX.Visible = false;
                this.txtDelta[c, 0] = new System.Windows.Forms.TextBox();
                this.txtDelta[c, 0].Parent = this.group1;
                this.group1.Controls.Add(this.txtDelta[c, 0]);
                this.txtDelta[c, 0].Visible = false;
                // The textbox is raised 3 px so its text lines up with the labels in the same row.
                this.txtDelta[c, 0].Location = new System.Drawing.Point(206, topY + (c - 1) * stepY - 3);
                this.txtDelta[c, 0].Name = ("txtDelta");
                this.txtDelta[c, 0].Size = new System.Drawing.Size(51, 20);
                this.txtDelta[c, 0].TabIndex = 10;
                this.txtDelta[c, 0].Text = "0";
                
                this.lblUnitX.Visible = false;
                this.lblUnit[c, 0] = new System.Windows.Forms.Label();
                this.lblUnit[c, 0].Parent = this.group1;
                this.group1.Controls.Add(this.lblUnit[c, 0]);
                this.lblUnit[c, 0].Visible = false;
                this.lblUnit[c, 0].AutoSize = true;
                this.lblUnit[c, 0].Location = new System.Drawing.Point(264, topY + (c - 1) * stepY);
                this.lblUnit[c, 0].Name = ("lblUnit");
                this.lblUnit[c, 0].Size = new System.Drawing.Size(43, 13);
                this.lblUnit[c, 0].TabIndex = 14;
                this.lblUnit[c, 0].Text = "";


            }
            // When the path differs from the current text, this raises TextChanged, which derives
            // the destination and reads the header.
            this.txtSource.Text = path;
            // The designer leaves Copy unchecked, so this raises CheckedChanged, and DisableGroup
            // then disables the reduce options.
            this.optCopy.Checked = true;
        }
       private void frmExport_FormClosing(object sender, FormClosingEventArgs e)
       {



       }

        /// <summary>
        /// Assigning the chosen file to txtSource raises TextChanged, which replaces the
        /// destination and rereads the header.
        /// </summary>
        private void cmdSource_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlgOpen = new System.Windows.Forms.OpenFileDialog();
            dlgOpen.FileName = this.txtSource.Text;
            if (dlgOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtSource.Text = dlgOpen.FileName;
            }
        }
        /// <summary>
        /// The dialog starts from the source path. The chosen destination is kept only until the
        /// source box changes again.
        /// </summary>
        private void cmdDest_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dlgOpen = new System.Windows.Forms.SaveFileDialog();
            dlgOpen.FileName = this.txtSource.Text;
            if (dlgOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtDest.Text = dlgOpen.FileName;
            }
        }

        private void txtSource_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
               txtDest.Text = txtSource.Text;
               int r;
               string s;
               r = 0;
               // The destination is the source path with "_Export" plus the current time as
               // -yy-MM-dd-HH-mm-ss inserted before the last dot, e.g. "run.csv" becomes
               // "run_Export-yy-MM-dd-HH-mm-ss.csv". With no dot in the file name, or only a
               // leading one in the path, the suffix is appended. This runs on every edit of the
               // source box and replaces any destination chosen earlier.
               s = "_Export" + System.DateTime.Now.ToString("-yy-MM-dd-HH-mm-ss");
               r = (txtDest.Text).LastIndexOf(".");
               if (r > 0 && r > txtDest.Text.LastIndexOfAny(new char[] { '\\', '/' }))
               {
                   txtDest.Text = txtDest.Text.Insert(r,s);
               }
               else
               {
                   txtDest.Text = txtDest.Text + s;
               }
               // The header is read after the destination is set, so a header error still leaves a
               // destination path in place.
               KopfLesen();

            }
            catch (System.IO.IOException)
            {

                  // FileStream with FileMode.Open requests read-write access, so a file that
                  // another program holds open for writing fails here with IOException.
                  lblProgress.Text = "Can not open the file. Please stop recording first.";


            }
            catch (Exception ex)
            {
                lblProgress.Text = "Error: " + ex.Message;
            }
        
        
        }
        private  void KopfLesen()
        {
            if (System.IO.File.Exists(txtSource.Text)==false)
            {
                lblProgress.Text = "Error: File does not exist";
                return;
            }
            int r, Zeile;
            r = 0;
            Zeile = 0;
            string [] file1 = new string[10];
            System.IO.FileStream fs1 = new System.IO.FileStream(txtSource.Text, System.IO.FileMode.Open);
            System.IO.StreamReader f_in1 = new System.IO.StreamReader(fs1);
                // Zeile is incremented before storing, so file1[0] is never used.
                while (f_in1.Peek() != -1 && Zeile<7)
                {
                    Zeile = Zeile + 1;
                    file1[Zeile] = f_in1.ReadLine();
                }
                f_in1.Close();
                sep = Convert.ToChar(file1[5].Substring(file1[5].Length - 1));
                long fileBytes = new System.IO.FileInfo(txtSource.Text).Length;
                lblProgress.Text = file1[2] + "\n" + fileBytes.ToString() + " Bytes.";
                string[] words;
                words = file1[5].Split (sep);                
                string[] words2;
                words2 = file1[6].Split (sep);
                string[] words3;
                words3 = file1[7].Split (sep);


                 anz_col = words.GetLength(0) - 1;
                // Returns before the rows are updated, so the previous file's rows stay shown
                // while anz_col keeps the rejected count.
                if (anz_col > 12)
                {
                    lblProgress.Text = "Error: Too many columns!";
                    return;
                }
                for (r = 1; r <= anz_col; r++)
                {
                    lblCol[r, 0].Text = Convert.ToString(r);
                    lblChan[r, 0].Text = words[r -1].Trim();
                    lblName[r, 0].Text = words2[r - 1].Trim();
                    lblUnit[r, 0].Text = words3[r - 1].Trim(); 
                }


               for (r = 1; r <= 12; r++)
                {
                    if (r <= anz_col)
                    {
                        lblCol[r, 0].Visible = true;
                        lblChan[r, 0].Visible = true;
                        lblName[r, 0].Visible = true;
                        txtDelta[r, 0].Visible = true;
                        // A column with an empty channel gets no Delta box, and Apply skips it
                        // when comparing values.
                        if (lblChan[r, 0].Text == "")
                        {
                            txtDelta[r, 0].Visible = false;
                        }
                        lblUnit[r, 0].Visible = true;
                    }
                    else
                    {
                        lblCol[r, 0].Visible = false;
                        lblChan[r, 0].Visible = false;
                        lblName[r, 0].Visible = false;
                        txtDelta[r, 0].Visible = false;
                        lblUnit[r, 0].Visible = false;
                   }
                }

        }
        /// <summary>
        /// Runs the chosen export. Copy mode overwrites the destination with File.Copy. Reduce mode
        /// streams the source line by line into a new destination, using sep, anz_col and the
        /// channel labels from the last header read.
        /// </summary>
        private void cmdApply_Click(System.Object sender, System.EventArgs e)
        {
            System.IO.StreamReader f_in1 = null;
            System.IO.StreamWriter f_out2 = null;
            try
            {
                if (System.IO.File.Exists(txtSource.Text)==false)
                {
                    lblProgress.Text = "Incorrect source path!";
                    return;
                }
                if (System.IO.File.Exists(txtDest.Text) == true)
                {
                    // Any answer other than Yes, including Cancel, returns before any file is
                    // touched.
                    if ( System.Windows.Forms.MessageBox.Show( 
                        "Destination file already exists. Overwrite file?", "file already exists", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Stop) != DialogResult.Yes)
                    {
                        return;
                    }
                }
               
                // Apply stays disabled until the finally block, so clicks during the DoEvents
                // calls below can't start a second run.
                this.cmdApply.Enabled = false;
                if (this.optCopy.Checked == true)
                {
                    lblProgress.Text = "copying file...";
                    // Lets the label repaint before the blocking copy.
                    System.Windows.Forms.Application.DoEvents();
                    System.IO.File.Copy(txtSource.Text, txtDest.Text, true);
                    lblProgress.Text = "File copied!";
                }
                if (this.optReduce.Checked == true)
                {
                    // With neither option set, no data line would ever be written.
                    if (this.chkReduceLines.Checked == false & this.chk1ofN.Checked == false)
                    {
                        lblProgress.Text = "Error: Please select at least one Reduce Option!";
                        return;
                    }
                    if (anz_col > 12)
                    {
                        lblProgress.Text = "Error: Too many columns!";
                        return;
                    }

                    int r, Zeile;
                    r = 0;
                    Zeile = 0;
                    // S holds each column's current value and LS the value at the last line
                    // written by the Delta test. Both are indexed from 1, like the row controls.
                    double[] S = new double[101];
                    double[] LS = new double[101];
  
                    double D = 0;
                    double[] Delta = new double[101]; 
                    string file1Str = "";
                    string [] file1;
                    string keepstr = "";

                    // keepVal is false while the previous line was skipped and held in keepstr.
                    // Saving the next changed line then writes that held line first, so the value
                    // just before a jump is kept.
                    bool keepVal = false;
                    bool saveLine = false;
                    
                    // Counts data lines since the last line written; the 1-of-N option compares it
                    // with N.
                    int top1ofN = 0;
                    int countSource = 0;
                    int countDest = 0;

                    
                    // initialisieren

                    System.IO.FileStream fs1 = new System.IO.FileStream(txtSource.Text, System.IO.FileMode.Open);
                    f_in1 = new System.IO.StreamReader(fs1);
                    // FileMode.Create truncates an existing destination, which the prompt above
                    // has already confirmed.
                    System.IO.FileStream fs2 = new System.IO.FileStream(txtDest.Text, System.IO.FileMode.Create);
                    f_out2 = new System.IO.StreamWriter(fs2);
                    
                    // copy header
                    for ( Zeile = 1; Zeile <= 8; Zeile++)
                    {
                        file1Str = f_in1.ReadLine();
                        f_out2.WriteLine(file1Str);
                        countSource = countSource + 1;
                        countDest = countDest + 1;
                    }
                     keepVal = true;
                     // keep initial values
                    for (r = 1; r <= anz_col; r++)
                    {
                        S[r] = 0;
                        // LS starts at MaxValue, so the first data line differs from it by far
                        // more than a usual delta and is written.
                        LS[r] = Double.MaxValue;
                        string delta0 = this.txtDelta[r, 0].Text;
                        // Comma and dot both work as the decimal mark, so "0,5" and "0.5" both
                        // give 0.5. Empty or non-numeric text throws FormatException after the
                        // destination has already been created; finally closes both files.
                        Delta[r] = double.Parse(delta0.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                   }
                    while (f_in1.Peek() != -1)
                    {
                        file1Str = f_in1.ReadLine();
                        countSource = countSource + 1;
                        // Bedingugen prüfen
                        if (chkReduceLines.Checked == true)
                        {
                            saveLine = true;


                            file1 = file1Str.Split(sep);
                            // A line with fewer fields than columns keeps saveLine true and is
                            // written as is.
                            if (file1.Length >= anz_col)
                            {
                                saveLine = false;
                                for (r = 1; r <= anz_col; r++)
                                {
                                    if (lblChan[r, 0].Text != "")
                                    {
                                        string s0 = file1[r - 1];
                                     double tmp;
                                        // A field that doesn't parse leaves S[r] at its last value
                                        // and can't trigger a save.
                                        if (double.TryParse(s0.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tmp))
                                        {
                                            S[r] = tmp;

                                            // With LS 20.0 and Delta 0.5, a value of 20.4 gives
                                            // |D| 0.4 and no save, while 20.6 gives 0.6 and saves.
                                            // A Delta of 0 saves every line where a column parses.
                                            D = LS[r] - S[r];
                                            if (Math.Abs(D) >= Delta[r])
                                            {
                                                saveLine = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // With this option, the final line of the file is written too, so the
                            // export ends where the source does.
                            if (saveLine || f_in1.Peek() == -1)
                            {
                                if (keepVal == false)
                                {
                                    f_out2.WriteLine(keepstr);
                                    countDest = countDest + 1;
                                }
                                f_out2.WriteLine(file1Str);
                                countDest = countDest + 1;
                                for (r = 1; r <= anz_col; r++)
                                {
                                    // LS changes only when a line is written here, so slow drift
                                    // adds up until it passes Delta.
                                    LS[r] = S[r];
                                }

                                keepVal = true;
                                top1ofN = 0;
                            }
                            else
                            {
                                // The skipped line is held so it can be written in front of the
                                // next changed line.
                                keepVal = false;
                                keepstr = file1Str;
                                top1ofN = top1ofN + 1;
                            }
                        }
                        else
                        {
                            top1ofN = top1ofN + 1;
                        }
                        // txt1ofN is converted on each line it is checked. A non-numeric N throws,
                        // ending the run with an error message and a partly written destination.
                        if (chk1ofN.Checked == true)
                        {
                            // A line that reduce-lines has just written has top1ofN 0, and a held
                            // line written here is no longer held back.
                            if (top1ofN > 0 && (top1ofN >= Convert.ToInt32(txt1ofN.Text) || f_in1.Peek() == -1))
                            {
                                f_out2.WriteLine(file1Str);
                                countDest = countDest + 1;
                                top1ofN = 0;
                                keepVal = true;
                            }
                        }
                        // progress
                        lblProgress.Text = countSource.ToString() + " lines source, " + countDest.ToString() + " lines copied";
                        // Once the form is no longer visible, the loop stops and the lines written
                        // so far are kept.
                        if (this.Visible == false)
                        {
                            break;
                        }
                        // Messages are processed only every 1000 source lines, so the label
                        // repaints and the form responds in steps.
                        if (countSource % 1000 == 0)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }

                    // Dispose flushes and closes the writer; the finally block disposes both
                    // again, which the stream classes allow.
                    f_in1.Dispose();
                    f_out2.Dispose();
                    lblProgress.Text = "Done. " + countSource.ToString() + " lines source, " + countDest.ToString() + " lines copied";


                }
            }
            catch (System.IO.IOException)
            {
                lblProgress.Text = "Can not open the file. Please stop recording first.";
            }
            catch (Exception ex)
            {
                lblProgress.Text = "Error: " + ex.Message;
            }
            finally
            {
                if (f_in1 != null) f_in1.Dispose();
                if (f_out2 != null) f_out2.Dispose();
                this.cmdApply.Enabled = true;
            }
        }

        /// <summary>
        /// Same comma-or-dot parsing as Apply, but returns 0 for text that doesn't parse instead of
        /// throwing.
        /// </summary>
        private double cDouble(string s)
        {
           double tmp;
           if (double.TryParse(s.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tmp))
               return tmp;
           else return 0;
        }


        private void cmdExit_Click(System.Object sender, System.EventArgs e)
        {
           
            this.Close();
        }

        /// <summary>
        /// Switching between the radio buttons raises CheckedChanged on both, so either handler
        /// sets the controls from optReduce.
        /// </summary>
        private void optCopy_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            DisableGroup();
        }

        private void optReduce_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            DisableGroup();
        }
        /// <summary>
        /// Enables the reduce checkboxes and all twelve Delta boxes only in reduce mode, and
        /// disables them otherwise.
        /// </summary>
        private void DisableGroup()
        {
            try
            {
                int r;
                if (this.optReduce.Checked == true)
                {
                    this.group1.Enabled = true;
                    this.chkReduceLines.Enabled = true;
                    this.chk1ofN.Enabled = true;
                    for (r = 1; r <= 12; r++)
                    {
                        txtDelta[r, 0].Enabled = true;
                    }
                }
                else
                {
                    this.group1.Enabled = false;
                    this.chkReduceLines.Enabled = false;
                    this.chk1ofN.Enabled = false;
                    for (r = 1; r <= 12; r++)
                    {
                        txtDelta[r, 0].Enabled = false;
                    }
                }

            }        
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                lblProgress.Text = "Error: " + e.Message;
            }
        }
        #region " Vom Windows Form-Designer generierter Code "

        //Das UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Für Windows Form-Designer erforderlich
        private System.ComponentModel.IContainer components;
        //ACHTUNG: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        //Sie kann mit dem Windows Form-Designer verändert werden.
        //Verändern Sie sie nicht mit dem Code-Editor.
        internal System.Windows.Forms.Button cmdSource;
        internal System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.Button cmdDest;
        internal System.Windows.Forms.TextBox txtSource;
        internal System.Windows.Forms.TextBox txtDest;
        /// <summary>
        /// All status output goes here: header summary, progress counts and every error message.
        /// </summary>
        internal System.Windows.Forms.Label lblProgress;
        internal System.Windows.Forms.RadioButton optCopy;
        internal System.Windows.Forms.RadioButton optReduce;
        internal System.Windows.Forms.Button cmdApply;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.GroupBox group1;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.CheckBox chkReduceLines;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txt1ofN;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.CheckBox chk1ofN;
        /// <summary>
        /// txtDeltaX and the four X labels below form the template row. The constructor hides them
        /// and takes topY from lblColX and the row step from txtDeltaX.
        /// </summary>
        internal System.Windows.Forms.TextBox txtDeltaX;
        private System.Windows.Forms.Label lblUnitX;
        private System.Windows.Forms.Label lblNameX;
        private System.Windows.Forms.Label lblChanX;
        private System.Windows.Forms.Label lblColX;
        /// <summary>
        /// Builds the fixed controls and wires their events. Copy starts unchecked, Reduce Lines
        /// starts checked and N defaults to 100. The constructor replaces the sample progress text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExport));
            this.cmdSource = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdDest = new System.Windows.Forms.Button();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.txtDest = new System.Windows.Forms.TextBox();
            this.lblProgress = new System.Windows.Forms.Label();
            this.optCopy = new System.Windows.Forms.RadioButton();
            this.optReduce = new System.Windows.Forms.RadioButton();
            this.cmdApply = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.group1 = new System.Windows.Forms.GroupBox();
            this.lblUnitX = new System.Windows.Forms.Label();
            this.lblNameX = new System.Windows.Forms.Label();
            this.lblChanX = new System.Windows.Forms.Label();
            this.lblColX = new System.Windows.Forms.Label();
            this.txtDeltaX = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt1ofN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chk1ofN = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkReduceLines = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdSource
            // 
            this.cmdSource.Image = ((System.Drawing.Image)(resources.GetObject("cmdSource.Image")));
            this.cmdSource.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSource.Location = new System.Drawing.Point(12, 22);
            this.cmdSource.Name = "cmdSource";
            this.cmdSource.Size = new System.Drawing.Size(105, 30);
            this.cmdSource.TabIndex = 0;
            this.cmdSource.Text = "Source File";
            this.cmdSource.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSource.UseVisualStyleBackColor = true;
            this.cmdSource.Click += new System.EventHandler(this.cmdSource_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(62, 84);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // cmdDest
            // 
            this.cmdDest.Image = ((System.Drawing.Image)(resources.GetObject("cmdDest.Image")));
            this.cmdDest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDest.Location = new System.Drawing.Point(12, 120);
            this.cmdDest.Name = "cmdDest";
            this.cmdDest.Size = new System.Drawing.Size(105, 30);
            this.cmdDest.TabIndex = 2;
            this.cmdDest.Text = "Destination File";
            this.cmdDest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDest.UseVisualStyleBackColor = true;
            this.cmdDest.Click += new System.EventHandler(this.cmdDest_Click);
            // 
            // txtSource
            // 
            this.txtSource.Location = new System.Drawing.Point(12, 58);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(470, 20);
            this.txtSource.TabIndex = 3;
            this.txtSource.TextChanged += new System.EventHandler(this.txtSource_TextChanged);
            // 
            // txtDest
            // 
            this.txtDest.Location = new System.Drawing.Point(12, 156);
            this.txtDest.Name = "txtDest";
            this.txtDest.Size = new System.Drawing.Size(470, 20);
            this.txtDest.TabIndex = 4;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoEllipsis = true;
            this.lblProgress.Location = new System.Drawing.Point(123, 0);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(372, 69);
            this.lblProgress.TabIndex = 5;
            this.lblProgress.Text = "99%, 12345 lines source, 1234 lines copied";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optCopy
            // 
            this.optCopy.AutoSize = true;
            this.optCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCopy.Location = new System.Drawing.Point(192, 96);
            this.optCopy.Name = "optCopy";
            this.optCopy.Size = new System.Drawing.Size(77, 17);
            this.optCopy.TabIndex = 6;
            this.optCopy.Text = "Copy File";
            this.optCopy.UseVisualStyleBackColor = true;
            this.optCopy.CheckedChanged += new System.EventHandler(this.optCopy_CheckedChanged);
            // 
            // optReduce
            // 
            this.optReduce.AutoSize = true;
            this.optReduce.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optReduce.Location = new System.Drawing.Point(192, 119);
            this.optReduce.Name = "optReduce";
            this.optReduce.Size = new System.Drawing.Size(150, 17);
            this.optReduce.TabIndex = 7;
            this.optReduce.Text = "Copy and Reduce File";
            this.optReduce.UseVisualStyleBackColor = true;
            this.optReduce.CheckedChanged += new System.EventHandler(this.optReduce_CheckedChanged);
            // 
            // cmdApply
            // 
            this.cmdApply.Image = ((System.Drawing.Image)(resources.GetObject("cmdApply.Image")));
            this.cmdApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdApply.Location = new System.Drawing.Point(380, 211);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(102, 30);
            this.cmdApply.TabIndex = 8;
            this.cmdApply.Text = "Apply";
            this.cmdApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdApply.UseVisualStyleBackColor = true;
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdClose.Image")));
            this.cmdClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdClose.Location = new System.Drawing.Point(380, 344);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(102, 30);
            this.cmdClose.TabIndex = 9;
            this.cmdClose.Text = "Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // group1
            // 
            this.group1.AutoSize = true;
            this.group1.Controls.Add(this.lblUnitX);
            this.group1.Controls.Add(this.lblNameX);
            this.group1.Controls.Add(this.lblChanX);
            this.group1.Controls.Add(this.lblColX);
            this.group1.Controls.Add(this.txtDeltaX);
            this.group1.Controls.Add(this.label7);
            this.group1.Controls.Add(this.label6);
            this.group1.Controls.Add(this.label5);
            this.group1.Controls.Add(this.label4);
            this.group1.Controls.Add(this.label3);
            this.group1.Controls.Add(this.txt1ofN);
            this.group1.Controls.Add(this.label2);
            this.group1.Controls.Add(this.chk1ofN);
            this.group1.Controls.Add(this.label1);
            this.group1.Controls.Add(this.chkReduceLines);
            this.group1.Location = new System.Drawing.Point(12, 211);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(324, 163);
            this.group1.TabIndex = 10;
            this.group1.TabStop = false;
            this.group1.Text = "Copy and Reduce";
            // 
            // lblUnitX
            // 
            this.lblUnitX.AutoSize = true;
            this.lblUnitX.Location = new System.Drawing.Point(264, 127);
            this.lblUnitX.Name = "lblUnitX";
            this.lblUnitX.Size = new System.Drawing.Size(43, 13);
            this.lblUnitX.TabIndex = 14;
            this.lblUnitX.Text = "Ampere";
            // 
            // lblNameX
            // 
            this.lblNameX.AutoSize = true;
            this.lblNameX.Location = new System.Drawing.Point(108, 127);
            this.lblNameX.Name = "lblNameX";
            this.lblNameX.Size = new System.Drawing.Size(77, 13);
            this.lblNameX.TabIndex = 13;
            this.lblNameX.Text = "Date and Time";
            // 
            // lblChanX
            // 
            this.lblChanX.AutoSize = true;
            this.lblChanX.Location = new System.Drawing.Point(56, 127);
            this.lblChanX.Name = "lblChanX";
            this.lblChanX.Size = new System.Drawing.Size(10, 13);
            this.lblChanX.TabIndex = 12;
            this.lblChanX.Text = "-";
            // 
            // lblColX
            // 
            this.lblColX.AutoSize = true;
            this.lblColX.Location = new System.Drawing.Point(8, 127);
            this.lblColX.Name = "lblColX";
            this.lblColX.Size = new System.Drawing.Size(13, 13);
            this.lblColX.TabIndex = 11;
            this.lblColX.Text = "1";
            // 
            // txtDeltaX
            // 
            this.txtDeltaX.Location = new System.Drawing.Point(206, 124);
            this.txtDeltaX.Name = "txtDeltaX";
            this.txtDeltaX.Size = new System.Drawing.Size(51, 20);
            this.txtDeltaX.TabIndex = 10;
            this.txtDeltaX.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(264, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Unit";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(203, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Delta Y";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(108, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(56, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Channel";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Column";
            // 
            // txt1ofN
            // 
            this.txt1ofN.Location = new System.Drawing.Point(243, 71);
            this.txt1ofN.Name = "txt1ofN";
            this.txt1ofN.Size = new System.Drawing.Size(47, 20);
            this.txt1ofN.TabIndex = 4;
            this.txt1ofN.Text = "100";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "N = ";
            // 
            // chk1ofN
            // 
            this.chk1ofN.AutoSize = true;
            this.chk1ofN.Location = new System.Drawing.Point(11, 73);
            this.chk1ofN.Name = "chk1ofN";
            this.chk1ofN.Size = new System.Drawing.Size(164, 17);
            this.chk1ofN.TabIndex = 2;
            this.chk1ofN.Text = "Keep at least 1 of N samples.";
            this.chk1ofN.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "where a channel value has changed by at least Delta Y.";
            // 
            // chkReduceLines
            // 
            this.chkReduceLines.AutoSize = true;
            this.chkReduceLines.Checked = true;
            this.chkReduceLines.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReduceLines.Location = new System.Drawing.Point(11, 25);
            this.chkReduceLines.Name = "chkReduceLines";
            this.chkReduceLines.Size = new System.Drawing.Size(279, 17);
            this.chkReduceLines.TabIndex = 0;
            this.chkReduceLines.Text = "Copy all lines from the source file to the destination file";
            this.chkReduceLines.UseVisualStyleBackColor = true;
            // 
            // frmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(494, 385);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.group1);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdApply);
            this.Controls.Add(this.optReduce);
            this.Controls.Add(this.optCopy);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.txtDest);
            this.Controls.Add(this.cmdDest);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cmdSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExport";
            this.Text = "Export File Dialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
       #endregion
  }
}
