using System;
using System.IO;
using System.Reflection;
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
    }
}
