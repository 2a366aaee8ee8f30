using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
    /// <summary>
    /// A grid showing dataTable through its DefaultView, with one column style per column in
    /// TableStyles[0]. Rows given to GetCell and SetCell count rows of the view, as sorted and
    /// filtered.
    /// </summary>
    public class CEnhancedTable : DataGrid, IEnhancedControl {
        private CEvents events;
        // The row SetCell is writing to; it is committed when a cell is read, so a sorted view keeps
        // the row in place while the fields of one record are written one by one.
        private DataRow editRow;
        public string name;
        public DataTable dataTable;

        public CEnhancedTable(b4p b, string name) {
            events = new CEvents(b);
            this.name = name;
            dataTable = new DataTable(name) { Locale = b4p.cul };
            // The view changes only through the program's own sort and filter, and its rows only
            // through the record panel: the user selects rows, and sorts, types or adds none here.
            TableStyles.Add(new DataGridTableStyle { MappingName = name, AllowSorting = false });
            AllowSorting = false;
            ReadOnly = true;
            // Mono's read-only grid can fail inside its own handling of a change of the view (when
            // the first row comes, or when the selected last row goes) and then ignore every later
            // selection. This handler runs before the grid's own, and once the change is over, such
            // a grid is bound anew.
            dataTable.DefaultView.ListChanged += (s, e) => { if (IsHandleCreated) BeginInvoke((Action)Recover); };
            DataSource = dataTable;
            // Only a selection the user can see is reported, not the moves of a hidden grid whose
            // rows the program is replacing.
            CurrentCellChanged += (s, e) => {
                if (!Visible) return;
                int column = CurrentCell.ColumnNumber;
                GridColumnStylesCollection styles = TableStyles[0].GridColumnStyles;
                events.Raise(this.name, "selectionchanged", column < styles.Count ? styles[column].MappingName : "", CurrentCell.RowNumber.ToString(b4p.cul));
            };
        }

        // Mono's flag for a selection under way; .NET has none.
        private static readonly FieldInfo locked = typeof(DataGrid).GetField("setting_current_cell", BindingFlags.NonPublic | BindingFlags.Instance);

        private void Recover() {
            if (locked == null || !(bool)locked.GetValue(this)) return;
            locked.SetValue(this, false);
            DataSource = null;
            DataSource = dataTable;
        }

        public string propName { get { return name; } }
        public void AddEvents() { events.Join(); }
        public void AddRunTimeEvent(string eventName, string subName) { events.Set(eventName, subName); }

        public Color propColor {
            get { return BackgroundColor; }
            set { BackgroundColor = value; }
        }

        public void AddCol(Type type, string columnName, int width, bool readOnly) {
            dataTable.Columns.Add(columnName, type);
            TableStyles[0].GridColumnStyles.Add(new DataGridTextBoxColumn { MappingName = columnName, HeaderText = columnName, Width = width, ReadOnly = readOnly });
        }

        public void AddRow(params object[] values) {
            DataRow row = dataTable.NewRow();
            for (int i = 0; i < values.Length; i++) {
                row[i] = ToColumn(dataTable.Columns[i], values[i]);
            }
            dataTable.Rows.Add(row);
        }

        /// <summary>
        /// asText gives the value as a string ("" for none); otherwise the stored object.
        /// </summary>
        public object GetCell(string column, int row, bool asText) {
            Commit();
            object value = dataTable.DefaultView[row][column];
            return asText ? Convert.ToString(value, b4p.cul) : value;
        }

        public void SetCell(string column, int row, object value) {
            DataRow target = dataTable.DefaultView[row].Row;
            if (target != editRow) {
                Commit();
                target.BeginEdit();
                editRow = target;
            }
            target[column] = ToColumn(dataTable.Columns[column], value);
        }

        private void Commit() {
            if (editRow != null && editRow.RowState != DataRowState.Detached) editRow.EndEdit();
            editRow = null;
        }

        // Text goes into a numeric column as its number in cul; empty text as no value.
        private static object ToColumn(DataColumn column, object value) {
            if (value is string && column.DataType != typeof(string)) {
                return (string)value == "" ? (object)DBNull.Value : Convert.ChangeType(value, column.DataType, b4p.cul);
            }
            return value ?? DBNull.Value;
        }
    }

    /// <summary>
    /// A table of strings that keeps its keys in the order they were first added.
    /// </summary>
    public class CEnhancedHashtable {
        private ArrayList keys = new ArrayList();
        private Hashtable values = new Hashtable();
        public string propName;

        public CEnhancedHashtable(string propName) {
            this.propName = propName;
        }

        public int Count { get { return keys.Count; } }

        public void AddOrUpdate(string key, string value) {
            if (!values.ContainsKey(key)) keys.Add(key);
            values[key] = value;
        }

        public string Item(string key) { return (string)values[key]; }
        public bool Contains(object key) { return values.ContainsKey(key); }
        public string GetKey(int index) { return (string)keys[index]; }
        public string GetValue(int index) { return (string)values[keys[index]]; }

        public string Remove(string key) {
            string value = (string)values[key];
            keys.Remove(key);
            values.Remove(key);
            return value;
        }

        public void Clear() {
            keys.Clear();
            values.Clear();
        }
    }
}
