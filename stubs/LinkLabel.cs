// Stand-in for the LinkLabel library, written from its callers in src/: a link on a control that
// raises Click when it is clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LinkLabel {
    public class LinkLabel {
        private System.Windows.Forms.LinkLabel link = new System.Windows.Forms.LinkLabel();
        public event EventHandler Click;

        public LinkLabel(Control parent, int top, int left, int width, int height) {
            link.SetBounds(left, top, width, height);
            link.LinkClicked += (s, e) => { if (Click != null) Click(this, EventArgs.Empty); };
            parent.Controls.Add(link);
            link.BringToFront();
        }

        public string Text {
            get { return link.Text; }
            set { link.Text = value; }
        }

        public float FontSize {
            get { return link.Font.Size; }
            set { link.Font = new Font(link.Font.FontFamily, value, link.Font.Style); }
        }

        public bool Underline {
            get { return link.LinkBehavior != LinkBehavior.NeverUnderline; }
            set { link.LinkBehavior = value ? LinkBehavior.AlwaysUnderline : LinkBehavior.NeverUnderline; }
        }
    }
}
