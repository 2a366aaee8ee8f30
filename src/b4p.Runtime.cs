using System;
using System.Globalization;

namespace Dbasic {
    public partial class b4p {
        // Numbers are written and parsed with "." everywhere, whatever the machine's culture.
        public static CultureInfo cul = CultureInfo.InvariantCulture;
        // Screen scale of the 240-wide layout; 1 on a desktop.
        public double fixX = 1;
        public double fixY = 1;
        public bool autoScale;

        // The subs registered in htSubs take 0 to 3 string arguments and return a string.
        public delegate string del0();
        public delegate string del1(string a);
        public delegate string del2(string a, string b);
        public delegate string del3(string a, string b, string c);
    }
}
