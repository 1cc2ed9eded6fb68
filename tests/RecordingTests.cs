/*
 * Exercises recording and the reduce export through the forms themselves. A main window is built
 * from settings lines, a recording is started on a cell, readings are fed and the recording is
 * stopped, and then the written files are read back and compared. The export tests write a small
 * semicolon log by hand, set the export form's controls and call its apply handler directly, so
 * options and destination must be set before each apply call. The last test reuses one export form
 * for two sources to check error messages and that the source file is released.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SOLSATOR.Tests.Helpers;

namespace SOLSATOR.Tests
{
    public class RecordingTests
    {
        [Fact]
        public void ARecordingWritesHeaderAndRowsInTheChosenDelimiterAndPreColumns()
        {
            string dir = TempDir();
            // Semicolon False with TabStop True gives tab-separated columns, and sample_nr and
            // seconds_rel without date_time give the two leading columns checked below; the
            // channel-number row checked below lists no 3, which goes with [03][01] being
            // inactive.
            frmMain f = MainWindow(dir, "program_title: Bench 7", "program_mode: adx", "Semicolon: False", "TabStop: True",
                "sample_nr: True", "date_time: False", "seconds_rel: True", "[03][01]active: False");
            Testcell tc1 = Get<Testcell>(f, "tc1");
            string log = Path.Combine(dir, "run.txt");
            // The answer is arranged before StartRecording is called, so the recording goes to
            // run.txt, the file read back below.
            AnswerSaveDialog(log);
            Call(f, "StartRecording", tc1);
            Reading(f, 1.5, -0.25);
            Reading(f, 1.75, -0.25);
            Call(f, "StopRecording", tc1);

            string[] lines = File.ReadAllLines(log);
            Assert.Equal("Bench 7", lines[1]);
            // Splitting on tabs gives two empty cells above Sample Nr and Seconds, then the
            // channel numbers, then an empty cell after the trailing delimiter.
            Assert.Equal(new[] { "", "", "1", "2", "4", "5", "6", "7", "8", "" }, lines[4].Split('\t').Select(s => s.Trim()));
            Assert.Equal(new[] { "Sample Nr", "Seconds since Start", "Channel1", "Channel2" }, lines[5].Split('\t').Take(4).Select(s => s.Trim()));
            // Nine lines are seven header lines plus one row per reading, so the second reading
            // sits at index 8.
            Assert.Equal(9, lines.Length);
            string[] row = lines[8].Split('\t');
            // row[1] holds seconds since start, which depends on timing and is left unchecked; the
            // values carry six decimals and a dot.
            Assert.Equal(new[] { "2", "1.750000", "-0.250000" }, new[] { row[0].Trim(), row[2].Trim(), row[3].Trim() });
            // Stopping also leaves a copy with the _Small suffix next to the log.
            Assert.StartsWith("Reduced File", File.ReadAllLines(Path.Combine(dir, "run_Small.txt"))[0]);
        }

        [Fact]
        public void CopyAndReduceKeepsTheHeaderAndTheLinesThatChangedByDeltaY()
        {
            string dir = TempDir();
            string source = Path.Combine(dir, "log.txt");
            string[] header = { "", "Bench", "Start", "Samples per Second: 1", "           ;          1;", "  Sample Nr;   Channel1;", "           ;          V;" };
            double[] values = { 1.0, 1.0, 1.2, 1.4, 1.6, 1.7 };
            // Each data row is "n;value;" with the value in invariant culture and six decimals,
            // for example "3;1.200000;".
            File.WriteAllLines(source, header.Concat(values.Select((v, i) => (i + 1) + ";" + v.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture) + ";")));

            frmExport export = new frmExport(source);
            export.Show();
            export.optReduce.Checked = true;
            // A delta of 0.5 against steps of 0.2 and 0.1 in the values means only some rows count
            // as changed.
            Get<TextBox[,]>(export, "txtDelta")[2, 0].Text = "0.5";
            export.txtDest.Text = Path.Combine(dir, "reduced.txt");
            // The handler is called with the form as sender, as a button click would call it.
            Call(export, "cmdApply_Click", export, EventArgs.Empty);

            // row 3 (1.2) lies within 0.5 of the last written 1.0, and 1.4 is kept before the 1.6
            string[] rows = File.ReadAllLines(export.txtDest.Text);
            // The seven header lines come through unchanged.
            Assert.Equal(header, rows.Take(7));
            Assert.Equal(new[] { "1", "2", "4", "5", "6" }, rows.Skip(7).Select(r => r.Split(';')[0]));

            // 1 of 2 as well: the held 1.4 and the last line, both written already, come once
            export.chk1ofN.Checked = true;
            export.txt1ofN.Text = "2";
            export.txtDest.Text = Path.Combine(dir, "reduced-1of2.txt");
            Call(export, "cmdApply_Click", export, EventArgs.Empty);
            Assert.Equal(new[] { "1", "2", "4", "5", "6" }, File.ReadAllLines(export.txtDest.Text).Skip(7).Select(r => r.Split(';')[0]));
        }

        [Fact]
        public void ReduceStopsOnTooManyColumnsOrABadDeltaAndClosesItsFiles()
        {
            string dir = TempDir();
            string wide = Path.Combine(dir, "wide.txt");
            string columns = string.Concat(Enumerable.Range(1, 13).Select(c => c + ";"));
            // All four column lines hold 13 columns.
            File.WriteAllLines(wide, new[] { "", "Bench", "Start", "", columns, columns, columns, columns });
            frmExport export = new frmExport(wide);
            export.Show();
            export.optReduce.Checked = true;
            export.txtDest.Text = Path.Combine(dir, "wide-reduced.txt");
            Call(export, "cmdApply_Click", export, EventArgs.Empty);
            Assert.Equal("Error: Too many columns!", export.lblProgress.Text);
            // No destination file exists after this error, so the column check runs before the
            // destination is created.
            Assert.False(File.Exists(export.txtDest.Text));

            string source = Path.Combine(dir, "log.txt");
            File.WriteAllLines(source, new[] { "", "Bench", "Start", "", "          1;", "   Channel1;", "          V;", "1.0;", "2.0;" });
            // The same form is reused by pointing it at a second source.
            export.txtSource.Text = source;
            Get<TextBox[,]>(export, "txtDelta")[1, 0].Text = "x";
            export.txtDest.Text = Path.Combine(dir, "reduced.txt");
            Call(export, "cmdApply_Click", export, EventArgs.Empty);
            Assert.StartsWith("Error: ", export.lblProgress.Text);
            // Eight lines are the seven header lines plus one data row, so the bad delta stops the
            // run after the header and what was written stays.
            Assert.Equal(8, File.ReadAllLines(export.txtDest.Text).Length);
            // An exclusive open fails if the export still holds the source, so this line passes
            // only once the file is closed.
            new FileStream(source, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }
    }
}
