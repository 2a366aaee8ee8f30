using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dbasic.EnhancedControls;

namespace Dbasic {
    /// <summary>
    /// Helpers of the program's runtime: control names, text, files, images and programs.
    /// </summary>
    public class Other {
        private b4p b;

        public Other(b4p b) {
            this.b = b;
            b.caseCompare = new Comparer(b4p.cul);
            b.caseNotCompare = new CaseInsensitiveComparer(b4p.cul);
            b.numbersCompare = new CCompareNumbers();
        }

        /// <summary>
        /// "Mod.Name" gives "_Mod_Name"; a name without a module gives "_module_Name". Case is
        /// kept; callers lower it.
        /// </summary>
        public static string FixRuntimeControlName(string name, string module) {
            int dot = name.IndexOf('.');
            if (dot > -1) {
                return "_" + name.Substring(0, dot) + "_" + name.Substring(dot + 1);
            }
            return "_" + module + "_" + name;
        }

        /// <summary>
        /// "_mod_name" gives "mod.name": the first "_" after the leading one parts module and name.
        /// </summary>
        public static string UnfixModuleName(string name) {
            name = name.Substring(1);
            int sep = name.IndexOf('_');
            return name.Substring(0, sep) + "." + name.Substring(sep + 1);
        }

        /// <summary>
        /// Up to length characters from start, stopping at the end of the text.
        /// </summary>
        public string SubString(string s, int start, int length) {
            return s.Substring(start, Math.Min(length, s.Length - start));
        }

        public string IsNumber(string s) {
            double d;
            return double.TryParse(s, NumberStyles.Float, b4p.cul, out d) ? "true" : "false";
        }

        /// <summary>
        /// Fills the list registered under listKey with the paths of the files matching pattern in
        /// dir, a folder relative to the program's folder; returns how many there are.
        /// </summary>
        public int FileSearch(string listKey, string dir, string pattern) {
            string[] files = Directory.GetFiles(Path.Combine(b.b4pdir, dir), pattern);
            Array.Sort(files, StringComparer.Ordinal);
            ((ArrayList)b.htControls[listKey]).AddRange(files);
            return files.Length;
        }

        /// <summary>
        /// The child controls of a control, each as "mod.name".
        /// </summary>
        public string[] GetControls(string module, string controlName) {
            ArrayList names = new ArrayList();
            foreach (Control c in ((Control)b.htControls["_" + FixRuntimeControlName(controlName, module).ToLower(b4p.cul)]).Controls) {
                if (c is IEnhancedControl) {
                    names.Add(UnfixModuleName(((IEnhancedControl)c).propName.Substring(1)));
                }
            }
            return (string[])names.ToArray(typeof(string));
        }

        /// <summary>
        /// 0 compares text with case, 1 without, 2 as numbers.
        /// </summary>
        public IComparer GetComparar(int kind) {
            switch (kind) {
                case 1: return b.caseNotCompare;
                case 2: return b.numbersCompare;
                default: return b.caseCompare;
            }
        }

        public Bitmap GetBitmapFromResource(string name) {
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(name));
        }

        /// <summary>
        /// An image-list entry is a Bitmap already; any other value names an image file.
        /// </summary>
        public Bitmap GetBitmapFromString(object image) {
            if (image is Bitmap) {
                return (Bitmap)image;
            }
            return new Bitmap(Path.Combine(b.b4pdir, image.ToString()));
        }

        public void Shell(string file, string args) {
            Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
        }
    }
}
