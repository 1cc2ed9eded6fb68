using System.Drawing;

namespace SOLSATOR
{
    public class DisplayChannel
    {
        public int index;
        public int nr;
        public string name;
        public int mux_k;
        public double[] mux_average_accu = new double[1001];
        public Color color;
        public double rowBuffer;          //der zuletzt geholte Rohmesswert
        public bool hidden = false;
        public bool active = true;        //wird der Wert geholt
        public bool plot = true;          //wird der Wert geplottet
        public bool selected = false;     //wird der Wert fett gezeichnet
        public bool showbig = false;      //grosse digits für den letzten Messwert
        public int digits = 6;            //Anzahl Anzeigedigits
        public string unit = "V";

        public double c0 = 0;
        public double c1 = 1;
        public double c2 = 0;
        public double c3 = 0;

        public double uMin = -2.5;
        public double uMax = 2.5;
        public int f = 0;                 //Filterzahl
        private double[] sample;
        public int nMax;                  //höchste Nr aller Messwerte dieses Kanals
        public int SIZE = 100000;                 //Buffergröße für Messwerte

        //für die Kalibrier-Klickereien im Kanalform-Dialog
        public double calibrationHelpX1 = 0;
        public double calibrationHelpX2 = 0;
        public double calibrationHelpY1 = 0;
        public double calibrationHelpY2 = 0;

        public double x = 0;
        public double letzterMesswert = 0;

        public DisplayChannel()
        {
            Clear();
        }

        public void AddMesswert(double messwert)
        {
            // Numbering starts at 1, because nMax is raised before storing. After int.MaxValue
            // readings, checked throws an OverflowException instead of wrapping to a negative
            // slot.
            nMax = checked(nMax + 1);
            sample[nMax % SIZE] = messwert;
            letzterMesswert = messwert;
        }

        /// <summary>
        /// Only the last SIZE numbers are valid. For example, with SIZE 100000, U(5) after nMax
        /// reached 100005 returns reading 100005. A negative n gives a negative index and throws.
        /// </summary>
        public double U(int n)
        {
            return sample[n % SIZE];
        }

        /// <summary>
        /// The buffer is sized from the current SIZE, so call this after changing SIZE.
        /// letzterMesswert keeps its value.
        /// </summary>
        public void Clear()
        {
            sample = new double[SIZE];
            nMax = 0;
        }
    }
}
