/*
 * Receives Debug output and sends each completed line two ways: to a timestamped debug file under
 * the common application data folder, and to the main form's status text. The constructor opens
 * the file once, and the stream is kept for the listener's lifetime. Write collects fragments into
 * a pending line, which WriteLine completes and hands to Output. Until fMain is assigned, messages
 * pile up in a buffer that goes to the form in one piece with the first later message.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;

namespace SOLSATOR
{
    class myTraceListener : TraceListener
    {
        FileStream fs;
        StreamWriter sw;
        public frmMain fMain;
        /// <summary>
        /// Status text not yet handed to the form; it is kept while fMain is null or SetTxtStatus
        /// throws, so startup messages are not lost.
        /// </summary>
        private string buffer;
        private string line = ""; // what Write has written since the last WriteLine
        /// <summary>
        /// Counts messages written to the file; at 1000 the file output is switched off through
        /// enabled.
        /// </summary>
        int totalMsgCount = 0;
        bool enabled = true;

        public myTraceListener()
        {
            try
            {
                string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.ProductName);
                if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

                string debugPath = "";
                try
                { 
                    debugPath = Path.Combine(directory, "debug.txt");
                    // FileMode.Append creates the file if it is missing and keeps the lines from
                    // earlier runs.
                    fs = new FileStream(debugPath, FileMode.Append);
                }
                catch{
                    
                    // When debug.txt cannot be opened, for example because another running
                    // instance holds it, the numbered names debug1.txt to debug1000.txt are tried
                    // in turn until one opens.
                    int i = 0;
                    while(fs == null && i < 1000)
                    {
                        try 
                        { 
                            i += 1; 
                            debugPath = Path.Combine(directory, "debug"+i.ToString() +".txt");
                            fs = new FileStream(debugPath, FileMode.Append);
                        }
                        catch { }
                    }
                }
                // Errors here are shown and logged inside the method, so the constructor carries
                // on.
                SetFilePermissionsAllowAll(debugPath);
                sw = new StreamWriter(fs);

                FileInfo fi = new FileInfo(debugPath);
                // Bytes divided by 2^20 gives MiB; a 150 MB file is 157286400 / 1048576 = 150,
                // which is above 100, so the warning shows at startup.
                double mb = fi.Length / Math.Pow(2, 20);
                if(mb > 100) MessageBox.Show(string.Format("The program file " + debugPath + " has reached a size of {0} MB. You might want to manually delete the file.", (int)mb));

            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Could not access debug file.\n\n" + e.ToString()));                        
            }
        }

        private void SetFilePermissionsAllowAll(string file)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) return; // no ACLs under Mono: nothing to set
            try
            {
                FileSecurity fSecurity = File.GetAccessControl(file);
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                fSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(file, fSecurity);
            }
            catch (Exception e1)
            {
                string s = "Could not change file permissions on " + file;
                MessageBox.Show(s + e1.ToString());
                Debug.WriteLine(s + e1.ToString());
            }
        }

        // Implement the Write method.
        public override void Write(string msg)
        {
            line += msg;
        }

        // Implement the WriteLine method.
        public override void WriteLine(string msg)
        {
            Output(line + msg);
            line = "";
        }

        // Common output method 
        private void Output(string meldung)
        {

            // Only an exact match is dropped, and it is neither written to the file nor shown on
            // the form.
            if (meldung == "could not connect") return; // Anti Spam

            if(enabled)
            {                       

                //debug.txt
                try
                {
                    // The 19-character timestamp is right-aligned in 20 columns, so each file line
                    // starts with one space.
                    sw.WriteLine(string.Format("{0,20:yyyy-MM-dd HH:mm:ss}  {1}", DateTime.Now, meldung));
                    sw.Flush();
                }
                catch (Exception e1)
                {
                    // A failed write is not lost: the error text is appended to the message, which
                    // is still shown on the form below.
                    meldung += "\r\nCould not write to File 'debug.txt': " + e1.ToString();
                }
                totalMsgCount += 1;
                if (totalMsgCount == 1000)
                {
                    // This recursive call is the 1001st message, so it is still written before
                    // enabled turns false; later messages reach only the form.
                    Output("Too many messages. Debug Print to debug.txt is now disabled.");
                    enabled = false;
                }
            }            

            buffer += meldung + "\r\n";
            if (fMain != null)
            {
                // The buffer is cleared only after SetTxtStatus returns, so text from a failed
                // call is sent again with the next message.
                try { fMain.SetTxtStatus(buffer); buffer = ""; }
                catch { }
            }
            
        }

    }
}
