/*
 * Starts the application by setting up Debug logging through myTraceListener and letting the user
 * pick a settings file. It then grants full access on that file, copying it into the common
 * application data folder where needed, and runs the main form. settingsPath and commAppData are
 * static fields shared by Main and CopyToCommAppData. frmSelectSettings runs as its own message
 * loop before frmMain, and the listener is linked to the form only after frmMain is built.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Reflection;

namespace SOLSATOR
{
    internal class Program
    {
        [STAThread]
        private static void Main()
        {
            t.set_cultureinfo(null); // sets original culture info, in order to use "." or "," as seperator for CSV-files correctly

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Unhandled exceptions on the UI thread go to Debug output instead of the default
            // error dialog, so they end up in the debug file and the status text.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            // Created before any Debug.WriteLine, so the startup lines below already reach the
            // debug file.
            myTraceListener tl = new myTraceListener();            // setup Debug
            Debug.Listeners.Add(tl);                               // add our listener

            FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
            Debug.WriteLine(fi.Name + " " + Application.ProductVersion + " started");

            string bitness = "";
            if (Environment.Is64BitProcess) bitness = "64 Bit"; else bitness = "32 Bit"; // only makes sense if AnyCPU or x64
            Debug.WriteLine(Environment.OSVersion);
            Debug.WriteLine(".NET CLR Version: "+Environment.Version.Major+"."+ Environment.Version.Minor +", "+ bitness);

            // AppData Path definieren
            commAppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.ProductName);

            // Path für Settings
            frmSelectSettings selsettings = new frmSelectSettings();
            Application.Run(selsettings);
            // Any result other than OK, such as closing the dialog, ends the program without
            // opening the main form.
            if (selsettings.returnvalue != DialogResult.OK) return;

            // settingsPath is read as it stands after the selection dialog has closed; null or a
            // missing file stops startup.
            if (!(settingsPath != null && File.Exists(settingsPath)))
            {
                MessageBox.Show("Settings file was not found at this path:\n" + settingsPath + "\n\nThe program can not start.", "File not found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            
            // Wenn EC - LINK ausgewählt wurde, muss die Settingsdatei woanders hin kopiert werden
            if (Application.ProductName == "EC-LINK" && !settingsPath.Contains(commAppData))
            {
                MessageBox.Show("The new directory for all EC-LINK settings files is:\n\n" + commAppData + "\n\nThe program will now copy the selected settings file to this directory.", "Settings File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // From here on the copy is used, not the file the user picked.
                settingsPath = CopyToCommAppData(settingsPath);
            }

            try
            {
                // Unlike the listener's method of the same name, this one lets exceptions through,
                // so the catch below can offer the copy.
                SetFilePermissionsAllowAll(settingsPath);
            }
            catch
            {
                // Only Yes copies the file; No and Cancel both end the program.
                if(MessageBox.Show("The program has no permission to write to this settings file:\n\n" + settingsPath + "\n\nReason: The file was probably installed with administrator privileges.\nThe program will now make a copy of the file to a directory with write access:\n\n" + commAppData, "No write access to settings file", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    settingsPath = CopyToCommAppData(settingsPath);
                }
                else
                {
                    return;
                }
            }

            // Checked again because CopyToCommAppData returns its target path even when the copy
            // failed.
            if (!(File.Exists(settingsPath)))
            {
                MessageBox.Show("Settings file was not found at this path:\n" + settingsPath + "\n\nThe program can not start.", "File not found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            frmMain f1 = new frmMain();

            // From now on Output hands the buffered startup lines and all later messages to this
            // form.
            tl.fMain = f1;

            // Und geht los
            Application.Run(f1);

        }// Main

        private static string CopyToCommAppData(string settingsPath)
        {
            // Name collisions are resolved by counting up: if settings.ini exists there,
            // settings1.txt, then settings2.txt and so on are tried, and numbered names always get
            // the .txt extension.
            string newSettingsPath = Path.Combine(commAppData, Path.GetFileName(settingsPath));
            int i = 0;
            while (File.Exists(newSettingsPath))
            {
                i += 1;
                newSettingsPath = Path.Combine(commAppData, Path.GetFileNameWithoutExtension(settingsPath)+i+".txt");
            }
            try
            {
                // File.Copy does not overwrite, and the loop above has already picked a name that
                // is not taken.
                File.Copy(settingsPath, newSettingsPath);
                SetFilePermissionsAllowAll(newSettingsPath);
            }
            catch (Exception e) { MessageBox.Show(e.ToString()); }

            // Success is judged by whether the file exists, since exceptions above are only shown
            // in a message box.
            if (File.Exists(newSettingsPath))
            {
                MessageBox.Show("A copy has been created. The program will now use the new file:\n\n" + newSettingsPath + "\n\nYou may now manually delete the original settings file:\n\n" + settingsPath, "Settings File", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else
            {
                MessageBox.Show("CopyToCommAppData() failed: File does not exist: \n\n" + newSettingsPath);
            }
            return newSettingsPath;
        }

        static string ExeName()
        {
            FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
            return fi.Name;
        }

        private static void SetFilePermissionsAllowAll(string file)
        {
            // Adds a full-control allow rule for the Everyone group (WorldSid) to the file's
            // existing ACL; any exception goes to the caller.
            if (Environment.OSVersion.Platform == PlatformID.Unix) return; // no ACLs under Mono: nothing to set
            FileSecurity fs = File.GetAccessControl(file);
            SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            fs.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
            File.SetAccessControl(file, fs);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {

            // Debug.WriteLine(object) passes the exception's text, including the stack trace, to
            // the listeners.
            Debug.WriteLine(e.Exception);

        }

        /// <summary>
        /// Public and static so it can be set outside Main; Main checks it after the selection
        /// dialog closes and may replace it with the path of a copy.
        /// </summary>
        public static string settingsPath = "";
        public static string commAppData = "";
    } // Program
} // namespace
