/*
 * Checks settings persistence and the settings picker. One test edits a display channel and a
 * cell's extChan in memory, writes settings under a German culture, and builds a second main
 * window from settings.v2 in the test folder, so values written with decimal commas must read back
 * as the same numbers. The other test fills a folder with settings files and checks which rows the
 * picker lists.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SOLSATOR.Tests.Helpers;

namespace SOLSATOR.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsWrittenByWriteSettingsReadBackToTheSameChannels()
        {
            string dir = TempDir();
            frmMain f = MainWindow(dir, "program_mode: adx");
            Testcell[] cells = Get<Testcell[]>(f, "tcArrAll");
            DisplayChannel dc = cells[2].dc[5];
            dc.name = "Current";
            dc.unit = "mA";
            dc.uMin = -1.5;
            dc.uMax = 3.25;
            dc.c0 = 0.5;
            dc.c1 = 2;
            dc.c2 = -0.25;
            dc.c3 = 0.125;
            dc.mux_k = 77;
            cells[3].extChan = "server 4";

            // a German culture writes decimal commas
            t.set_cultureinfo("de-DE");
            Call(f, "WriteSettings");
            // The culture is reset before reading back.
            t.set_cultureinfo(null);

            // The new window reads settings.v2 from the test folder.
            Program.settingsPath = Path.Combine(dir, "settings.v2");
            frmMain g = new frmMain();
            DisplayChannel back = Get<Testcell[]>(g, "tcArrAll")[2].dc[5];
            // c1 is written as 2.0 because boxed values are compared, and an int 2 does not equal
            // a double 2.0; mux_k stays an int.
            Assert.Equal(new object[] { "Current", "mA", -1.5, 3.25, 0.5, 2.0, -0.25, 0.125, 77 },
                new object[] { back.name, back.unit, back.uMin, back.uMax, back.c0, back.c1, back.c2, back.c3, back.mux_k });
            Assert.Equal("server 4", Get<Testcell[]>(g, "tcArrAll")[3].extChan);
        }

        [Fact]
        public void SelectSettingsListsOneRowForTxtAndV2OfOneName()
        {
            string dir = TempDir();
            File.WriteAllText(Path.Combine(dir, "settings_lab.txt"), "");
            File.WriteAllText(Path.Combine(dir, "settings_lab.v2"), "");
            File.WriteAllText(Path.Combine(dir, "other.txt"), "");
            // Pointing commAppData at the folder makes the picker scan it.
            Program.commAppData = dir;

            ListView list = Get<ListView>(new frmSelectSettings(), "listView1");

            // Only rows from this folder are compared; other.txt yields no row.
            string[] paths = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).Where(p => p.StartsWith(dir)).ToArray();
            Assert.Equal(new[] { Path.Combine(dir, "settings_lab.v2") }, paths);
        }
    }
}
