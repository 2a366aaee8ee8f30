// Stand-in for the B4PSQL library (SQLite for the program's tables), written from its callers in
// src/ over the real System.Data.SQLite package.
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;

namespace B4PSQL {
    /// <summary>
    /// One SQLiteConnection for the whole run; Open creates the file when it is missing.
    /// </summary>
    public class Connection {
        public SQLiteConnection Value = new SQLiteConnection();

        public void Open(string connectionString) {
            Value.ConnectionString = connectionString;
            Value.Open();
        }

        public void Close() {
            Value.Close();
        }

        /// <summary>
        /// A new table with the grid's columns and all its rows. The grid's rowid column is
        /// SQLite's own row id, so its values become the new table's row ids.
        /// </summary>
        public void CreateSQLTable(DataGrid grid, string tableName) {
            DataTable table = ((CEnhancedTable)grid).dataTable;
            StringBuilder columns = new StringBuilder();
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            for (int i = 0; i < table.Columns.Count; i++) {
                DataColumn column = table.Columns[i];
                bool rowId = column.ColumnName.ToLower(b4p.cul) == "rowid";
                string name = rowId ? "rowid" : "[" + column.ColumnName + "]";
                if (!rowId) {
                    columns.Append(columns.Length > 0 ? "," : "").Append(name).Append(column.DataType == typeof(string) ? " TEXT" : " NUMERIC");
                }
                names.Append(i > 0 ? "," : "").Append(name);
                values.Append(i > 0 ? "," : "").Append("@p" + i);
            }
            using (SQLiteTransaction transaction = Value.BeginTransaction()) {
                new SQLiteCommand("Create Table [" + tableName + "] (" + columns + ")", Value, transaction).ExecuteNonQuery();
                SQLiteCommand insert = new SQLiteCommand("Insert Into [" + tableName + "] (" + names + ") Values (" + values + ")", Value, transaction);
                foreach (DataRow row in table.Rows) {
                    insert.Parameters.Clear();
                    for (int i = 0; i < table.Columns.Count; i++) {
                        insert.Parameters.AddWithValue("@p" + i, row[i]);
                    }
                    insert.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }
    }

    public class Command {
        private SQLiteCommand command;

        public Command(string text, SQLiteConnection connection) {
            command = new SQLiteCommand(text, connection);
        }

        public string CommandText {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        public int ExecuteNonQuery() {
            return command.ExecuteNonQuery();
        }

        public SQLiteDataReader ExecuteReader() {
            return command.ExecuteReader();
        }

        /// <summary>
        /// Runs the query and puts its result in the table's place: its columns, named as in the
        /// result, numeric ones holding numbers and the rest text, and up to maxRows rows (0 for
        /// all), shown as a new table is, with no sort or filter of the old columns.
        /// </summary>
        public void ExecuteTable(DataGrid grid, int maxRows) {
            CEnhancedTable table = (CEnhancedTable)grid;
            using (SQLiteDataReader reader = command.ExecuteReader()) {
                table.dataTable.DefaultView.RowFilter = "";
                table.dataTable.DefaultView.Sort = "";
                table.dataTable.Rows.Clear();
                table.dataTable.Columns.Clear();
                table.TableStyles[0].GridColumnStyles.Clear();
                bool[] numeric = new bool[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++) {
                    TypeCode type = Type.GetTypeCode(reader.GetFieldType(i));
                    numeric[i] = type >= TypeCode.SByte && type <= TypeCode.Decimal;
                    table.AddCol(numeric[i] ? typeof(double) : typeof(string), reader.GetName(i), table.PreferredColumnWidth, false);
                }
                for (int n = 0; (maxRows == 0 || n < maxRows) && reader.Read(); n++) {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++) {
                        values[i] = reader.IsDBNull(i) ? DBNull.Value : numeric[i] ? (object)Convert.ToDouble(reader.GetValue(i), b4p.cul) : Convert.ToString(reader.GetValue(i), b4p.cul);
                    }
                    table.AddRow(values);
                }
            }
        }
    }

    /// <summary>
    /// Reads a query's rows. Before the first ReadNextRow, GetValue reads the first row, and that
    /// first ReadNextRow then stays on it.
    /// </summary>
    public class DataReader {
        private SQLiteDataReader reader;
        private bool moved;
        private bool stay;
        private bool hasRow;

        public SQLiteDataReader Value {
            get { return reader; }
            set {
                reader = value;
                moved = false;
                stay = false;
            }
        }

        public bool ReadNextRow() {
            if (stay) {
                stay = false;
                return hasRow;
            }
            moved = true;
            return reader.Read();
        }

        public string GetValue(int index) {
            if (!moved) {
                hasRow = reader.Read();
                moved = true;
                stay = true;
            }
            return Convert.ToString(reader.GetValue(index), b4p.cul);
        }

        public void Close() {
            reader.Close();
        }
    }
}
