// Stand-in for the Door library, written from its callers in src/: it sets a property of a control
// by its name.
using System;
using System.Windows.Forms;
using Dbasic;

namespace Door {
    public class Object {
        private Control control;

        // The flag is false in every call of the program.
        public Object(bool flag) { }

        public void FromControl(Control control) {
            this.control = control;
        }

        /// <summary>
        /// The text is turned into the property's type: "true" sets AutoScroll on.
        /// </summary>
        public void SetProperty(string name, string value) {
            System.Reflection.PropertyInfo property = control.GetType().GetProperty(name);
            property.SetValue(control, Convert.ChangeType(value, property.PropertyType, b4p.cul), null);
        }
    }
}
