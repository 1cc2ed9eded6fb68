using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// the program keeps its settings path, culture and language in statics
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLSATOR.Tests
{
    /// <summary>
    /// Reaches the program's private members, and makes a frmMain on a settings file as Program does.
    /// </summary>
    static class Helpers
    {
        const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, ANY).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, ANY).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "solsator-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A main window on a new settings file with these lines.
        /// </summary>
        public static frmMain MainWindow(string dir, params string[] settings)
        {
            Program.settingsPath = Path.Combine(dir, "settings.txt");
            File.WriteAllLines(Program.settingsPath, settings);
            t.set_cultureinfo(null);
            return new frmMain();
        }

        /// <summary>
        /// Answers the next "Save As" dialog with this path, as a user types it and clicks Save.
        /// </summary>
        public static void AnswerSaveDialog(string path)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Save As");
                if (dialog == null) return;
                timer.Dispose();
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text != "").Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// One reading of the board channels 1..8, as tmrADX hands it on.
        /// </summary>
        public static void Reading(frmMain f, params double[] boardChannels)
        {
            double[] x = new double[9];
            boardChannels.CopyTo(x, 1);
            Call(f, "NewReading", x);
        }
    }
}
