using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Dbasic {
    /// <summary>
    /// The registry of controls and objects by key; keys reach it in mixed case, so they are
    /// compared without case.
    /// </summary>
    public class CHtControls : Hashtable {
        public CHtControls() : base(StringComparer.OrdinalIgnoreCase) { }
    }

    /// <summary>
    /// Compares two values as numbers.
    /// </summary>
    public class CCompareNumbers : IComparer {
        public int Compare(object x, object y) {
            return double.Parse(x.ToString(), b4p.cul).CompareTo(double.Parse(y.ToString(), b4p.cul));
        }
    }

    /// <summary>
    /// A file stream the program keeps in htStreams until it closes it.
    /// </summary>
    public interface IStream {
        void Close();
    }

    public class CStreamReader : StreamReader, IStream {
        public CStreamReader(string path, Encoding encoding) : base(path, encoding) { }
    }

    public class CStreamWriter : StreamWriter, IStream {
        public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) { }
    }
}
