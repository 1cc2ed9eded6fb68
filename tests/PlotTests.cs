/*
 * Calls frmMain's private plot geometry and autoscale methods through reflection on a window built
 * from settings lines, with a test cell's display channels filled directly through AddMesswert.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static SOLSATOR.Tests.Helpers;

namespace SOLSATOR.Tests
{
    public class PlotTests
    {
        [Fact]
        public void ValuesFollowTheLimitsAndReadingsTheTimeBaseAndScrollPosition()
        {
            // 1 sample per second, 2 s per division: 20 readings across the plot
            frmMain f = MainWindow(TempDir(), "program_mode: adx", "spsListIndex: 3", "timebaseValue: 2", "timebaseListIndex: 1",
                "[01][01]min: -1", "[01][01]max: 3");
            DisplayChannel dc = Get<Testcell>(f, "tc1").dc[0];
            for (int n = 1; n <= 60; n++) dc.AddMesswert(n);
            Get<CheckBox>(f, "chkAutoscroll").Checked = false;
            Get<HScrollBar>(f, "scrZeit").Maximum = 60;
            Get<HScrollBar>(f, "scrZeit").Value = 50;

            object[] args = { 0 };
            // ViewRange's by-reference argument comes back in args[0]. With autoscroll off and the
            // scroll bar at 50, the view ends at reading 50 and starts 20 readings earlier, at 30.
            int nRight = (int)Call(f, "ViewRange", args);
            double rpd = (double)Call(f, "ReadingsPerDivision");

            Assert.Equal(new object[] { 50, 30 }, new object[] { nRight, args[0] });
            // Readings 30..50 span x 0..1000, so reading 40 lands halfway, at 500.
            Assert.Equal(new[] { 1000f, 500f, 0f },
                new[] { (float)Call(f, "ReadingToX", 50, nRight, rpd, 1000), (float)Call(f, "ReadingToX", 40, nRight, rpd, 1000), (float)Call(f, "ReadingToX", 30, nRight, rpd, 1000) });
            // Y runs downward: min −1 maps to 400 and max 3 to 0. Value 0 lies a quarter of the
            // way up the span of 4, at 400 − 100 = 300.
            Assert.Equal(new[] { 400f, 300f, 0f },
                new[] { (float)Call(f, "ValueToY", dc, -1.0, 400), (float)Call(f, "ValueToY", dc, 0.0, 400), (float)Call(f, "ValueToY", dc, 3.0, 400) });
        }

        [Fact]
        public void AutoscaleSetsTheSelectedChannelsLimitsToTheValuesInView()
        {
            // 1 sample per second, 1 s per division: readings 20..30 are in view
            frmMain f = MainWindow(TempDir(), "program_mode: adx", "spsListIndex: 3", "timebaseValue: 1", "timebaseListIndex: 1");
            Testcell tc1 = Get<Testcell>(f, "tc1");
            for (int n = 1; n <= 30; n++)
            {
                tc1.dc[0].AddMesswert(n / 10.0);
                tc1.dc[1].AddMesswert(-n);
            }
            Call(f, "cmdAutoscale_Click_1", f, EventArgs.Empty);
            // Channel 0's values in view, 2.0..3.0, become its limits. Channel 1 keeps −2.5 and
            // 2.5 rather than following its values of −30..−20.
            Assert.Equal(new[] { 2.0, 3.0 }, new[] { tc1.dc[0].uMin, tc1.dc[0].uMax });
            Assert.Equal(new[] { -2.5, 2.5 }, new[] { tc1.dc[1].uMin, tc1.dc[1].uMax });
            Assert.Equal("2", Get<TextBox[]>(f, "txtUmin")[0].Text);
        }
    }
}
