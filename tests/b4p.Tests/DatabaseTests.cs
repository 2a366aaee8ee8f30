/*
 * Drives the database designer and the New, Open, recent-file and Save As commands through the App
 * harness, then checks the .b3ud file it leaves with App.Query. App.Sub runs a sub with a file
 * argument, Click and Ask press controls, and control properties are read and set inside app.Do.
 * Each test creates its files in App.Dir and deletes them at the end. The file assertions come
 * after the using block, once the app has been disposed. AddField, Fields and Select wrap the
 * designer's field inputs, its field grid and row selection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace B4pTests {
    public class DatabaseTests {
        /// <summary>
        /// Fills the field name and the type index, then presses the add-field button. The tall
        /// checkbox is only touched for type 0, the Txt type, because for a Num field the designer
        /// is expected to leave it unchecked and disabled.
        /// </summary>
        private static void AddField(App app, string name, int type, bool tall) {
            app.Do(() => {
                app.Get<TextBox>("__definir_textnomcamp").Text = name;
                app.Get<ComboBox>("__definir_combtipcamp").SelectedIndex = type;
                if (type == 0) app.Get<CheckBox>("__definir_chkaltc").Checked = tall;
            });
            app.Click("__definir_butnoucamp");
        }

        /// <summary>
        /// Returns each row of the designer's field grid as its cells joined by commas, for example
        /// "Nom,Txt,60,0".
        /// </summary>
        private static string[] Fields(App app) {
            return app.Do(() => app.Get<CEnhancedTable>("__definir_taulacamps").dataTable.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)).ToArray());
        }

        /// <summary>
        /// Selecting a row means moving the grid's current cell to that row in column 0.
        /// </summary>
        private static void Select(App app, string table, int row) {
            app.Do(() => app.Get<CEnhancedTable>(table).CurrentCell = new DataGridCell(row, 0));
        }

        [Fact]
        public void NovaBaseChecksFieldNamesAndDoneBuildsTheFile() {
            string file = Path.Combine(App.Dir, "agenda.b3ud");
            using (App app = new App()) {
                // The sub is given a path that does not exist yet, and it opens the designer form
                // rather than a base.
                app.Sub("__main_noubase", file);
                Assert.True(app.Visible("__definir_formdefin"));
                AddField(app, "Nom", 0, true);
                // Each of these names must be refused: empty, leading digit, hyphen, the reserved
                // rowid, and NOM, which clashes with the existing Nom only by case.
                foreach (string wrong in new[] { "", "1abc", "no-m", "rowid", "NOM" }) {
                    app.Do(() => app.Get<TextBox>("__definir_textnomcamp").Text = wrong);
                    Assert.Contains("Nom de camp incorrecte", app.Ask("__definir_butnoucamp", "OK"));
                }
                AddField(app, "Edat", 1, true);
                // After a Num field has been added, the tall box must be both cleared and
                // disabled.
                Assert.False(app.Do(() => app.Get<CheckBox>("__definir_chkaltc").Checked || app.Get<CheckBox>("__definir_chkaltc").Enabled));
                AddField(app, "T", 0, false);
                // T was accepted, so lowercase t is refused as a case-insensitive duplicate.
                app.Do(() => app.Get<TextBox>("__definir_textnomcamp").Text = "t");
                Assert.Contains("Nom de camp incorrecte", app.Ask("__definir_butnoucamp", "OK"));
                // Row 2 is the field T. Answering No to the prompt keeps all three fields, and the
                // later Yes removes it.
                Select(app, "__definir_taulacamps", 2);
                Assert.Contains("Vols eliminar el camp?", app.Ask("__definir_btnelimcamp", "No"));
                Assert.Equal(3, Fields(app).Length);
                app.Ask("__definir_btnelimcamp", "Yes");
                // Selecting row 0 and then row 1 loads Edat into the name box, and Change renames
                // that field in place.
                Select(app, "__definir_taulacamps", 0);
                Select(app, "__definir_taulacamps", 1);
                Assert.Equal("Edat", app.Text("__definir_textnomcamp"));
                app.Do(() => app.Get<TextBox>("__definir_textnomcamp").Text = "Anys");
                app.Click("__definir_butcanviar");
                // The renamed field keeps its other cells, Num, 20 and 1, and stays second.
                Assert.Equal(new[] { "Nom,Txt,60,0", "Anys,Num,20,1" }, Fields(app));
                Select(app, "__definir_taulacamps", 1);
                // The field is renamed back to Edat, so the built file and record panel use that
                // name.
                app.Do(() => app.Get<TextBox>("__definir_textnomcamp").Text = "Edat");
                app.Click("__definir_butcanviar");
                // Done hides the designer and builds the record panel. Nom, added with tall set,
                // gets a multiline box and Edat does not.
                app.Click("__definir_btndeffet");
                Assert.False(app.Visible("__definir_formdefin"));
                Assert.True(app.Do(() => app.Get<TextBox>("__pan1_c1nom").Multiline && !app.Get<TextBox>("__pan1_c1edat").Multiline));
                Assert.Equal("agenda", app.Do(() => app.Main.Text));
                Assert.True(app.Enabled("__main_menedicio"));
            }
            // TblConf gets one row per field in designer order. TblPrinc gets a TEXT column for
            // the Txt field and a NUMERIC column for the Num field, and it starts with no rows.
            Assert.Equal(new[] { "Nom,0,60,60,2", "Edat,1,20,40,2" }, App.Query(file, "Select * From TblConf"));
            Assert.Equal(new[] { "Nom TEXT", "Edat NUMERIC" }, App.Query(file, "Select name || ' ' || type From pragma_table_info('TblPrinc')"));
            Assert.Empty(App.Query(file, "Select * From TblPrinc"));
            File.Delete(file);
        }

        [Fact]
        public void DoneWithNoFieldBuildsNoTables() {
            string file = Path.Combine(App.Dir, "buida.b3ud");
            using (App app = new App()) {
                app.Sub("__main_noubase", file);
                app.Click("__definir_btndeffet");
                Assert.False(app.Visible("__definir_formdefin"));
                Assert.False(app.Enabled("__main_menedicio"));
            }
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void ObrirShowsTheFieldsAndRecordsAndReplacesThoseOfTheBaseBefore() {
            // MakeBase gives these three records the rowids 1, 3 and 4, so a record's rowid
            // differs from its position.
            string file = App.MakeBase("tres.b3ud", "Anna", 30, "Joana", 25, "Joan Anton", 41);
            string other = Path.Combine(App.Dir, "ciutats.b3ud");
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                // Rows lists each record's values followed by its rowid. Record shows the current
                // record's values joined by / and its 1-based position after #.
                Assert.Equal(new[] { "Anna,30,1", "Joana,25,3", "Joan Anton,41,4" }, app.Rows());
                Assert.Equal("Anna/30 #1", app.Record());
                CEnhancedTable grid = app.Get<CEnhancedTable>("__main_tbl1");
                // The grid has one column style per field plus a rowid column of width 0, so the
                // rowid is kept in the grid but shows no width.
                Assert.Equal(new[] { "Nom:70", "Edat:45", "rowid:0" }, app.Do(() => grid.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName + ":" + c.Width).ToArray()));
                // The Txt field maps to string and the Num field to double.
                Assert.Equal(new[] { typeof(string), typeof(double) }, app.Do(() => new[] { grid.dataTable.Columns["Nom"].DataType, grid.dataTable.Columns["Edat"].DataType }));
                // Toggling the view twice and sorting, then reopening the same file, must leave
                // the new-record menu enabled again.
                app.Click("__main_imbttbl");
                app.Click("__main_imbttbl");
                app.Click("__main_menorden");
                app.Click("__ordre_btnordre");
                app.Sub("__main_obrir", file);
                Assert.True(app.Enabled("__main_mennoureg"));
                // Save As onto the open file itself keeps the same three records.
                app.Sub("__arxb3_guardarcom", file);
                Assert.Equal(new[] { "Anna,30,1", "Joana,25,3", "Joan Anton,41,4" }, app.Rows());
                // A new base with one field replaces the old one: the grid is emptied and the Nom
                // box of the previous base no longer exists.
                app.Sub("__main_noubase", other);
                AddField(app, "Ciutat", 0, false);
                app.Click("__definir_btndeffet");
                Assert.Empty(app.Rows());
                Assert.Null(app.Get<object>("__pan1_c1nom"));
                // Reopening the first base brings back its record and title and removes the Ciutat
                // box.
                app.Sub("__main_obrir", file);
                Assert.Equal("Anna/30 #1", app.Record());
                Assert.Null(app.Get<object>("__pan1_c1ciutat"));
                Assert.Equal("tres", app.Do(() => app.Main.Text));
            }
            File.Delete(file);
            File.Delete(other);
        }

        [Fact]
        public void RecentEntriesOpenTheirFilesAndAMissingOneIsReported() {
            string file = App.MakeBase("tres.b3ud", "Anna", 30, "Joana", 25);
            string gone = Path.Combine(App.Dir, "perdut.b3ud");
            // The options text names the language first. The following lines become recent
            // entries, here a missing file and then an existing one.
            using (App app = new App("English.idi\n" + gone + "\n" + file + "\n\n\n")) {
                // Entries show the file name without folder or extension.
                Assert.Equal(new[] { "perdut", "tres" }, new[] { "__main_menrec0", "__main_menrec1" }.Select(app.Text));
                app.Click("__main_menrec1");
                Assert.Equal(new[] { "Anna,30,1", "Joana,25,3" }, app.Rows());
                // Opening an entry moves it to the top of the list.
                Assert.Equal(new[] { "tres", "perdut" }, new[] { "__main_menrec0", "__main_menrec1" }.Select(app.Text));
                // The missing file is reported with a message, and the base that was open stays
                // loaded.
                Assert.Contains("perdut.b3ud does not exist", app.Ask("__main_menrec1", "OK"));
                Assert.Equal(new[] { "Anna,30,1", "Joana,25,3" }, app.Rows());
                Assert.Equal("tres", app.Do(() => app.Main.Text));
            }
            File.Delete(file);
        }

        [Fact]
        public void GuardarComWritesEveryRecordWithItsRowIdOverAnOldFileAndKeepsFilterAndSort() {
            // Copia is an existing base holding one other record, and Save As must overwrite it.
            string file = App.MakeBase("tres.b3ud", "Anna", 30, "Joana", 25, "Joan Anton", 41);
            string copy = App.MakeBase("copia.b3ud", "Altre", 1);
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                app.Click("__main_menorden");
                // Sorts by Edat descending, then the filter "an" keeps Joan Anton and Anna.
                app.Do(() => { app.Get<ComboBox>("__ordre_combcampso").SelectedIndex = 1; app.Get<ComboBox>("__ordre_comtipord").SelectedIndex = 1; });
                app.Click("__ordre_btnordre");
                app.Click("__main_menfilt");
                app.Do(() => app.Get<TextBox>("__filtre_textfilt").Text = "an");
                app.Click("__filtre_btnfiltrar");
                app.Sub("__arxb3_guardarcom", copy);
                // The grid keeps the sort and filter after saving.
                Assert.Equal(new[] { "Joan Anton,41,4", "Anna,30,1" }, app.Rows());
            }
            // The copy still holds all three records, each under its original rowid 1, 3 or 4, and
            // the Altre record is gone.
            Assert.Equal(new[] { "1,Anna,30", "3,Joana,25", "4,Joan Anton,41" }, App.Query(copy, "Select rowid,* From TblPrinc"));
            // The copy's TblConf widths, 70 and 45, match the grid column widths of the opened
            // base rather than the 60 the designer writes.
            Assert.Equal(new[] { "Nom,0,60,70,2", "Edat,1,20,45,2" }, App.Query(copy, "Select * From TblConf"));
            File.Delete(file);
            File.Delete(copy);
        }
    }
}
