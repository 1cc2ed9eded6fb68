/*
 * Gives the main form two static flags, both initially false, and a double-buffered Panel
 * subclass.
 */
using System.Windows.Forms;

namespace SOLSATOR
{
    public partial class frmMain : Form
    {
        private static bool tmrADX_Event_Busy = false;
        private static bool tmrDisplay_Event_Busy = false;

        private class MyPanel : Panel
        {
            public MyPanel()
            {
                // Double buffering paints off-screen first, which reduces flicker on repaint.
                DoubleBuffered = true;
            }
        }
    }
}
