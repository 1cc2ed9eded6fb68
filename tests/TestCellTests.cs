/*
 * Drives test cells through the main window: insertion detection from voltage bands, multiplexer
 * stepping with averaging, cycle rows in an el_cell recording, and the name and unit checks in
 * ChargeData. Readings are fed one at a time and the state is read after each one, so every
 * assertion depends on the order of the values fed before it.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static SOLSATOR.Tests.Helpers;

namespace SOLSATOR.Tests
{
    public class TestCellTests
    {
        [Fact]
        public void ACellIsInsertedInItsBandRemovedInItsBandAndKeepsItsStateBetween()
        {
            frmMain f = MainWindow(TempDir(), "program_mode: adx", "insertedLowerBound: 3", "insertedUpperBound: 20",
                "removedLowerBound: -0,5", "removedUpperBound: 0.5");
            Testcell tc1 = Get<Testcell>(f, "tc1");
            // The trace is: 5.0 lies in 3..20, so the cell becomes inserted; 1.0 lies in neither
            // band, so it stays inserted; 0.2 lies in -0.5..0.5, so it becomes removed; 1.0 keeps
            // it removed; 25.0 is above 20, so it stays removed.
            bool[] states = new[] { 5.0, 1.0, 0.2, 1.0, 25.0 }.Select(u =>
            {
                Reading(f, u);
                return tc1.inserted;
            }).ToArray();
            Assert.Equal(new[] { true, true, false, false, false }, states);
        }

        [Fact]
        public void TheMultiplexerStepsThroughItsPositionsAndGivesEachChannelItsMean()
        {
            // Two cells and two positions with two averaged readings each; the first channel of
            // cell 1 is on position 1, the second channel of cell 1 is on 0, and the first channel
            // of cell 2 is on 2.
            frmMain f = MainWindow(TempDir(), "program_mode: pateli", "pateli_testcells: 2", "pateli_mux_kmax: 2", "pateli_mux_average: 2",
                "[01][01]mux_k: 1", "[01][02]mux_k: 0", "[02][01]mux_k: 2");
            ADCX adcx = Get<ADCX>(f, "adcx");
            Testcell[] cells = Get<Testcell[]>(f, "tcArrUse");
            Call(f, "SetMuxPosition", 1);
            // At position 1, output 1 is on and output 2 is off.
            Assert.Equal(new[] { true, false }, new[] { adcx.dig_outputs[1], adcx.dig_outputs[2] });

            // each position: the first reading after switching is dropped, then the mean of two
            foreach (double u in new[] { 9.0, 1.0, 2.0 }) Reading(f, u);
            Assert.Equal(new[] { false, true }, new[] { adcx.dig_outputs[1], adcx.dig_outputs[2] });
            foreach (double u in new[] { 9.0, 3.0, 5.0 }) Reading(f, u);

            Assert.Equal(new[] { true, false }, new[] { adcx.dig_outputs[1], adcx.dig_outputs[2] });
            // The 9.0s are dropped, so cell 1 gets (1+2)/2 = 1.5 and cell 2 gets (3+5)/2 = 4.0.
            Assert.Equal(new[] { 1.5, 4.0 }, new[] { cells[0].dc[0].rowBuffer, cells[1].dc[0].rowBuffer });
        }

        [Fact]
        public void AnElCellRecordingWritesACycleRowWhenTheCurrentChangesSign()
        {
            string dir = TempDir();
            frmMain f = MainWindow(dir, "program_mode: el_cell", "[01][01]name: Current", "[01][01]unit: mA",
                "[02][01]name: V12", "[03][01]name: V1R");
            Testcell tc1 = Get<Testcell>(f, "tc1");
            AnswerSaveDialog(Path.Combine(dir, "cell.txt"));
            Call(f, "StartRecording", tc1);
            // The current goes positive, then negative, then positive again, with 1.5 and 0.8 on
            // the other two channels.
            foreach (double current in new[] { 1.0, 1.0, -1.0, -1.0, 1.0 }) Reading(f, current, 1.5, 0.8);
            Call(f, "StopRecording", tc1);

            string[] cycles = File.ReadAllLines(Path.Combine(dir, "cell-Cycles.txt"));
            // Seven header lines and one cycle row, numbered 1, for the swing from positive to
            // negative and back.
            Assert.Equal(8, cycles.Length);
            Assert.Equal("1", cycles[7].Split('\t')[0].Trim());
        }

        [Fact]
        public void ChargeDataRefusesACurrentNotInMAOrAV12NotInVOnAnyChannel()
        {
            Testcell tc = new Testcell(0);
            tc.dc[0].name = "Current";
            tc.dc[0].unit = "A";
            tc.dc[1].name = "V12";
            tc.dc[2].name = "V1R";
            // A current in A is refused.
            Assert.Throws<Exception>(() => new ChargeData(tc));

            tc.dc[0].name = "V12";
            tc.dc[0].unit = "mV";
            tc.dc[1].name = "Current";
            tc.dc[1].unit = "mA";
            // With the channels swapped, a V12 in mV is refused too, so the check does not depend
            // on channel position.
            Assert.Throws<Exception>(() => new ChargeData(tc));
        }
    }
}
