// Stand-in for the FormLib library, written from its callers in src/: font style and text
// alignment of a form's controls.
using System.Drawing;
using System.Windows.Forms;
using Dbasic;

namespace FormLib {
    public class FormLib {
        private Form form;

        public FormLib(Form form, b4p program) {
            this.form = form;
        }

        public void SetFontStyle(Control control, bool bold, bool italic, bool underline, bool strikeout) {
            FontStyle style = (bold ? FontStyle.Bold : 0) | (italic ? FontStyle.Italic : 0) | (underline ? FontStyle.Underline : 0) | (strikeout ? FontStyle.Strikeout : 0);
            control.Font = new Font(control.Font, style);
        }

        /// <summary>
        /// 0 left, 1 right, 2 centre.
        /// </summary>
        public void TextAlignment(Control control, int alignment) {
            ((Label)control).TextAlign = alignment == 1 ? ContentAlignment.MiddleRight : alignment == 2 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }
}
