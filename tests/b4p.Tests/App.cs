using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace B4pTests {
    /// <summary>
    /// Starts the real program on an STA thread, as Main does, and drives it on its UI thread.
    /// Opcions.ini is put back when the program is closed.
    /// </summary>
    public sealed class App : IDisposable {
        public static readonly string Dir = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
        private readonly string options;
        private readonly Thread thread;
        public b4p B;
        public Form Main;

        public App(string optionsText = "Catala.idi\n\n\n\n\n") {
            options = File.ReadAllText(Path.Combine(Dir, "Opcions.ini"));
            File.WriteAllText(Path.Combine(Dir, "Opcions.ini"), optionsText);
            thread = new Thread(() => new b4p(new string[0]));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            for (int i = 0; i < 300 && Main == null; i++) {
                Thread.Sleep(100);
                Main = Forms().OfType<CEnhancedForm>().FirstOrDefault(f => f.Visible);
            }
            Assert.NotNull(Main);
            B = Do(() => (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p")));
        }

        /// <summary>
        /// Runs f on the UI thread; a message box that f did not ask for blocks it, and fails here.
        /// </summary>
        public T Do<T>(Func<T> f) {
            if (!Main.InvokeRequired) return f();
            IAsyncResult call = Main.BeginInvoke(f);
            if (!call.AsyncWaitHandle.WaitOne(15000)) {
                Form box = Box();
                string text = box == null ? "none seen" : Message(box);
                Answer("OK", "Yes");
                throw new TimeoutException("the program is held by a message box: " + text);
            }
            return (T)Main.EndInvoke(call);
        }

        public void Do(Action a) { Do(() => { a(); return 0; }); }

        public T Get<T>(string key) { return Do(() => (T)B.htControls[key]); }

        public string Sub(string name, params string[] args) {
            return Do(() => (string)((Delegate)B.htSubs[name]).DynamicInvoke(args.Cast<object>().ToArray()));
        }

        public void Click(string key) { Do(() => Press(key)); }

        private void Press(string key) {
            object c = B.htControls[key];
            if (c is MenuItem) ((MenuItem)c).PerformClick(); else ((Button)c).PerformClick();
        }

        public string Text(string key) { return Do(() => ((IText)B.htControls[key]).Text); }

        /// <summary>
        /// Clicks key, which is to ask a question, and answers it with the button named answer.
        /// </summary>
        public string Ask(string key, string answer) {
            IAsyncResult call = Main.BeginInvoke((Action)(() => Press(key)));
            Form box = null;
            for (int i = 0; i < 100 && box == null; i++) { Thread.Sleep(100); box = Box(); }
            Assert.NotNull(box);
            string text = Message(box);
            Assert.True(Answer(answer));
            Assert.True(call.AsyncWaitHandle.WaitOne(15000));
            return text;
        }

        /// <summary>
        /// The main grid's rows as the view shows them, each as its values joined by ",".
        /// </summary>
        public string[] Rows() {
            return Do(() => Get<CEnhancedTable>("__main_tbl1").dataTable.DefaultView.Cast<DataRowView>().Select(r => string.Join(",", r.Row.ItemArray)).ToArray());
        }

        /// <summary>
        /// The record panel: the Nom and Edat boxes and the record number.
        /// </summary>
        public string Record() {
            return Text("__pan1_c1nom") + "/" + Text("__pan1_c1edat") + " #" + Text("__main_labnumfil");
        }

        public bool Visible(string key) { return Do(() => Get<Control>(key).Visible); }

        public bool Enabled(string key) { return Do(() => Get<MenuItem>(key).Enabled); }

        // The box's caption and the strings it holds, its message among them.
        private static string Message(Form box) {
            return box.Text + " " + string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
        }

        public Form Box() {
            return Forms().FirstOrDefault(f => !(f is CEnhancedForm) && f.Visible);
        }

        // The open forms, read while the UI thread may be opening or closing one.
        private static Form[] Forms() {
            for (int i = 0; ; i++) {
                try {
                    return Application.OpenForms.Cast<Form>().ToArray();
                } catch (Exception) when (i < 20) {
                    Thread.Sleep(50);
                }
            }
        }

        private bool Answer(params string[] answers) {
            Form box = Box();
            Button button = box == null ? null : box.Controls.OfType<Button>().FirstOrDefault(b => answers.Contains(b.Text.Replace("&", "")));
            if (button == null) return false;
            box.BeginInvoke((Action)button.PerformClick);
            for (int i = 0; i < 50 && box.Visible; i++) Thread.Sleep(100);
            return true;
        }

        /// <summary>
        /// A database file as the program writes it: fields Nom (Txt, tall box) and Edat (Num), and
        /// the records given as name and age; their row ids are 1, 3, 4... (row 2 was deleted).
        /// </summary>
        public static string MakeBase(string name, params object[] records) {
            string file = Path.Combine(Dir, name);
            File.Delete(file);
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file)) {
                c.Open();
                new SQLiteCommand("Create Table [TblConf] ([NCamp] TEXT,[TipCamp] NUMERIC,[AltFil] NUMERIC,[AmpCol] NUMERIC,[ContCol] NUMERIC);" +
                    "Insert Into [TblConf] Values ('Nom',0,60,70,2),('Edat',1,20,45,2);Create Table [TblPrinc] ([Nom] TEXT,[Edat] NUMERIC)", c).ExecuteNonQuery();
                for (int i = 0; i < records.Length; i += 2) {
                    SQLiteCommand insert = new SQLiteCommand("Insert Into [TblPrinc] Values (@n,@e)", c);
                    insert.Parameters.AddWithValue("@n", records[i]);
                    insert.Parameters.AddWithValue("@e", records[i + 1]);
                    insert.ExecuteNonQuery();
                    if (i == 0) new SQLiteCommand("Insert Into [TblPrinc] Values ('-',0)", c).ExecuteNonQuery();
                }
                new SQLiteCommand("Delete From [TblPrinc] Where Nom='-'", c).ExecuteNonQuery();
            }
            return file;
        }

        /// <summary>
        /// The rows a query gives on a database file, each as its values joined by ",".
        /// </summary>
        public static string[] Query(string file, string sql) {
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file)) {
                c.Open();
                DataTable t = new DataTable();
                t.Load(new SQLiteCommand(sql, c).ExecuteReader());
                return t.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)).ToArray();
            }
        }

        public void Dispose() {
            try {
                Answer("OK", "No");
                if (!Main.IsDisposed) Main.BeginInvoke((Action)Main.Close);
            } catch (InvalidOperationException) {
                // The window was already going away.
            } finally {
                thread.Join(15000);
                File.WriteAllText(Path.Combine(Dir, "Opcions.ini"), options);
            }
        }
    }
}
