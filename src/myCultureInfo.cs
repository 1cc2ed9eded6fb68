/*
 * Wraps a culture built from a language code and shows it as its native name followed by the code,
 * for use as a language list entry.
 */
using System;

namespace SOLSATOR
{
    public class myCultureInfo
    {
        public readonly System.Globalization.CultureInfo ci;

        public System.Globalization.CultureInfo Cultureinfo { get { return ci; } }
        public String LangCode { get { return ci.ToString(); } }

        public myCultureInfo(string code)
        {
            ci = new System.Globalization.CultureInfo(code);
        }

        public override string ToString()
        {
            String str = ci.ToString();
            return ci.NativeName + "  (" + str + ")";
        }
    }
}
