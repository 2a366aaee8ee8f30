/*
 * Wraps Windows Forms controls so that each reports its events to the program's subs by name. It
 * also keeps the keys of library objects whose events go to subs. Each control owns a CEvents, and
 * its own handlers (Click, KeyPress, selection changes, closing) call Raise. Raise first looks up
 * a sub bound by AddRunTimeEvent and then, after AddEvents, the default name "owner_event". It
 * sets b.sender and invokes the matching delegate from htSubs. Forms draw onto a bitmap kept as
 * their background, and menus attach themselves by key to a form's menu bar or a parent menu.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
    /// <summary>
    /// A control whose caption a language file may set.
    /// </summary>
    public interface IText {
        string Text { get; set; }
    }

    /// <summary>
    /// GetControls in Other lists only the children that implement this interface, reading each
    /// name from propName.
    /// </summary>
    public interface IEnhancedControl {
        void AddRunTimeEvent(string eventName, string subName);
        string propName { get; }
    }

    /// <summary>
    /// Sends one control's events to the program's subs: to the sub named by AddRunTimeEvent, or,
    /// once AddEvents has joined them, to the sub named "control key_event" when htSubs holds one.
    /// </summary>
    public class CEvents {
        private b4p b;
        /// <summary>
        /// Until Join is called, only run-time bindings fire; the default "owner_event" name is not
        /// tried.
        /// </summary>
        private bool joined;
        /// <summary>
        /// Maps the lowered event name to the lowered sub name; a later Set for the same event
        /// replaces the earlier binding.
        /// </summary>
        private Hashtable runTime = new Hashtable();

        public CEvents(b4p b) {
            this.b = b;
        }

        public void Join() {
            joined = true;
        }

        public void Set(string eventName, string subName) {
            runTime[eventName.ToLower(b4p.cul)] = subName.ToLower(b4p.cul);
        }

        /// <summary>
        /// eventName is looked up as given, so it must already be lowercase to match the keys Set
        /// stores; every Raise here passes a lowercase literal. Example: owner "Btn1", event
        /// "click", no binding, joined: key "btn1_click".
        /// </summary>
        public void Raise(string owner, string eventName, params object[] args) {
            string key = (string)runTime[eventName] ?? (joined ? (owner + "_" + eventName).ToLower(b4p.cul) : null);
            // A null key or a name missing from htSubs makes the event do nothing.
            Delegate sub = key == null ? null : (Delegate)b.htSubs[key];
            if (sub != null) {
                // sender is set before the call so that the sub can tell which control raised the
                // event.
                b.sender = owner;
                // The args must match the sub's parameter count; the delegates take strings, and
                // DynamicInvoke throws on a count mismatch.
                sub.DynamicInvoke(args);
            }
        }
    }

    /// <summary>
    /// Keys of the library objects (links, hardware) and the routing of their events to subs.
    /// </summary>
    public class CEnhancedObject {
        private b4p b;
        // The events that library objects raise through MetapelEruim.
        private static readonly string[] objectEvents = { "click", "sipchanged" };
        /// <summary>
        /// Keyed "name_event" lowered, for example "Link1" and "Click" give "link1_click"; the
        /// value is the lowered sub name.
        /// </summary>
        private Hashtable runTime = new Hashtable();
        public Hashtable htShemotAzamim = new Hashtable();

        public CEnhancedObject(b4p b) {
            this.b = b;
        }

        /// <summary>
        /// "Link1" in module "Main" becomes "_Main_Link1", then gets an extra "_" and is lowered to
        /// the registry key "__main_link1".
        /// </summary>
        public object GetControlStringOrRef(string module, string name) {
            return b.htControls["_" + Other.FixRuntimeControlName(name, module).ToLower(b4p.cul)];
        }

        public void AddRunTimeEvent(object obj, string name, string eventName, string subName) {
            runTime[(name + "_" + eventName).ToLower(b4p.cul)] = subName.ToLower(b4p.cul);
        }

        /// <summary>
        /// A shared handler for every library object; a sender not registered in htShemotAzamim is
        /// ignored.
        /// </summary>
        public void MetapelEruim(object sender, EventArgs e) {
            string key = (string)htShemotAzamim[sender];
            if (key == null) return;
            // The handler cannot tell which event fired, so it runs the first of "click" then
            // "sipchanged" that has a sub, and no other. An object with subs for both always gets
            // the click sub.
            foreach (string eventName in objectEvents) {
                // A run-time binding wins; otherwise the default name "key_event" is tried.
                string sub = (string)runTime[key + "_" + eventName] ?? key + "_" + eventName;
                if (b.htSubs[sub] != null) {
                    b.sender = key;
                    ((Delegate)b.htSubs[sub]).DynamicInvoke();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// A window of the 240 x 268 layout below its menu. Closing the main one ends the program.
    /// </summary>
    public class CEnhancedForm : Form, IEnhancedControl {
        private b4p b;
        private CEvents events;
        public string name;
        public Graphics graphics;

        public CEnhancedForm(b4p b) {
            this.b = b;
            events = new CEvents(b);
            // The client area matches the 240 x 268 layout, and the background bitmap has the same
            // size, so drawings cover it exactly.
            ClientSize = new Size(240, 268);
            BackgroundImage = new Bitmap(240, 268);
            // Drawing goes onto the background bitmap, so what is drawn stays when the form
            // repaints.
            graphics = Graphics.FromImage(BackgroundImage);
            // "close" is raised with no arguments, so the sub cannot cancel the close.
            FormClosing += (s, e) => events.Raise(name, "close");
            // Only the form recorded as mainForm ends the program; other forms just close.
            FormClosed += (s, e) => { if (this == b.mainForm) b.CloseProgram(); };
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }

        public void show() {
            // shownForm always follows the last show call, while mainForm is set only by the
            // first.
            b.shownForm = this;
            if (b.mainForm == null) b.mainForm = this;
            Show();
        }
    }

    public class CEnhancedPanel : Panel, IEnhancedControl {
        private CEvents events;
        public string name;

        public CEnhancedPanel(b4p b) {
            events = new CEvents(b);
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }
    }

    public class CEnhancedButton : Button, IEnhancedControl, IText {
        private CEvents events;
        public string name;

        public CEnhancedButton(b4p b) {
            events = new CEvents(b);
            // "click" carries no arguments, so its sub takes none.
            Click += (s, e) => events.Raise(name, "click");
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }
    }

    public class CEnhancedLabel : Label, IEnhancedControl, IText {
        private CEvents events;
        private bool transparent;
        public string name;

        public CEnhancedLabel(b4p b) {
            events = new CEvents(b);
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }

        public bool MyEnabled {
            get { return Enabled; }
            set { Enabled = value; }
        }

        /// <summary>
        /// Setting false keeps the transparent BackColor; only setting true changes the colour.
        /// </summary>
        public bool Transparent {
            get { return transparent; }
            set {
                transparent = value;
                if (value) BackColor = Color.Transparent;
            }
        }
    }

    public class CEnhancedListBox : ListBox, IEnhancedControl {
        private CEvents events;
        public string name;

        public CEnhancedListBox(b4p b) {
            events = new CEvents(b);
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }
    }

    /// <summary>
    /// A drop-down list; selectionchanged gives the sub the selected index and its text.
    /// </summary>
    public class CEnhancedCombo : ComboBox, IEnhancedControl {
        private CEvents events;
        public string name;

        public CEnhancedCombo(b4p b) {
            events = new CEvents(b);
            // DropDownList lets the user pick only from Items, never type a value.
            DropDownStyle = ComboBoxStyle.DropDownList;
            // The sub gets the index as text and the item's text; a cleared selection gives "-1"
            // and "". Example: picking a third item "Red" gives "2" and "Red".
            SelectedIndexChanged += (s, e) => events.Raise(name, "selectionchanged", SelectedIndex.ToString(b4p.cul), SelectedIndex < 0 ? "" : Items[SelectedIndex].ToString());
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }
    }

    public class CEnhancedCheckBox : CheckBox, IEnhancedControl, IText {
        private CEvents events;
        public string name;

        public CEnhancedCheckBox(b4p b) {
            events = new CEvents(b);
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }
    }

    /// <summary>
    /// keypress gives the sub the key as a one-character string; the sub sets handled to swallow
    /// the key.
    /// </summary>
    public class CEnhancedTextBox : TextBox, IEnhancedControl, IText {
        private CEvents events;
        public string name;
        /// <summary>
        /// The sub sets this during Raise; KeyPress copies it into e.Handled afterwards.
        /// </summary>
        public bool handled;

        public CEnhancedTextBox(b4p b) {
            events = new CEvents(b);
            KeyPress += (s, e) => {
                // The flag is reset before each key so that one key's choice does not carry over
                // to the next.
                handled = false;
                events.Raise(name, "keypress", e.KeyChar.ToString());
                e.Handled = handled;
            };
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }

        public bool multiline {
            get { return Multiline; }
            set { Multiline = value; }
        }
    }

    public class CEnhancedImageButton : Button, IEnhancedControl {
        private CEvents events;
        public string name;

        public CEnhancedImageButton(b4p b) {
            events = new CEvents(b);
            // Stretch makes the button's image fill the button whatever its size.
            BackgroundImageLayout = ImageLayout.Stretch;
            Click += (s, e) => events.Raise(name, "click");
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }

        public Bitmap MyBitmap {
            get { return (Bitmap)BackgroundImage; }
            set { BackgroundImage = value; }
        }
    }

    public class CEnhancedImage : PictureBox, IEnhancedControl {
        private CEvents events;
        public string name;

        public CEnhancedImage(b4p b) {
            events = new CEvents(b);
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }

        public Bitmap MyBitmap {
            get { return (Bitmap)Image; }
            set { Image = value; }
        }

        // "cstretchimage" stretches the image over the control.
        public string MyImageMode {
            // The value is lowered before comparing, so "cStretchImage" also stretches; every
            // other value shows the image unscaled at the top left.
            set { SizeMode = value.ToLower(b4p.cul) == "cstretchimage" ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
        }
    }

    /// <summary>
    /// A menu on the form's menu bar or under another menu; "-" is a separator.
    /// </summary>
    public class CEnhancedMenu : MenuItem, IEnhancedControl, IText {
        private b4p b;
        private CEvents events;
        public string name;

        public CEnhancedMenu(b4p b) {
            this.b = b;
            events = new CEvents(b);
            Click += (s, e) => events.Raise(name, "click");
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }

        public void AddToObject(string parentKey) {
            // The parent comes from the registry by its key; a key that is missing gives null and
            // falls to the MenuItem cast.
            object parent = b.htControls[parentKey];
            if (parent is Form) {
                // The first menu added to a form creates its menu bar; later menus join the same
                // bar, in order of addition.
                if (((Form)parent).Menu == null) ((Form)parent).Menu = new MainMenu();
                ((Form)parent).Menu.MenuItems.Add(this);
            } else {
                ((MenuItem)parent).MenuItems.Add(this);
            }
        }
    }
}
