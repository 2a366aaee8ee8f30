/*
 * Drives the record commands — move, new, duplicate, edit and delete — and the switch between grid
 * and record panel on small bases made by App.MakeBase. Results are checked in the grid with
 * app.Rows and Record, and in the file with App.Query. MakeBase gives three records the rowids 1,
 * 3 and 4, so rowid and position differ and each test can tell which of the two a command uses.
 * Raise calls a control's protected On handlers by reflection. KeyRefused uses it to send a key
 * press to the Nom box, and the header test uses it to send mouse events to the grid.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace B4pTests {
    public class RecordTests {
        // Calls a control's own protected handler, such as OnKeyPress, as the window system does.
        private static void Raise(Control control, string handler, EventArgs e) {
            // The handler is looked up on Control and invoked on the instance, so an override in
            // the control's own class runs.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// True when the Nom box marks an x key press as handled, that is, refuses typing. The
        /// tests expect this while a record is only shown and not after New Record.
        /// </summary>
        private static bool KeyRefused(App app) {
            return app.Do(() => {
                KeyPressEventArgs key = new KeyPressEventArgs('x');
                Raise(app.Get<TextBox>("__pan1_c1nom"), "OnKeyPress", key);
                return key.Handled;
            });
        }

        [Fact]
        public void ImBtTblSwitchesBetweenGridAndRecordPanelOnTheSelectedRow() {
            string file = App.MakeBase("vista.b3ud", "Anna", 30, "Joana", 25, "Joan Anton", 41);
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                // Switching to the grid hides the record panel.
                app.Click("__main_imbttbl");
                Assert.True(app.Visible("__main_tbl1") && !app.Visible("__main_panel1"));
                // Selecting grid row 2 shows 3 as the row number, counting from 1.
                app.Do(() => app.Get<CEnhancedTable>("__main_tbl1").CurrentCell = new DataGridCell(2, 0));
                Assert.Equal("3", app.Text("__main_labnumfil"));
                app.Click("__main_imbttbl");
                Assert.True(app.Visible("__main_panel1") && !app.Visible("__main_tbl1"));
                // Switching back shows the record of the selected row.
                Assert.Equal("Joan Anton/41 #3", app.Record());
            }
            File.Delete(file);
        }

        [Fact]
        public void AClickOnAColumnHeaderLeavesTheGridsOrder() {
            string file = App.MakeBase("capcalera.b3ud", "Joana", 25, "Anna", 30);
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                app.Click("__main_imbttbl");
                app.Do(() => {
                    CEnhancedTable grid = app.Get<CEnhancedTable>("__main_tbl1");
                    System.Drawing.Rectangle cell = grid.GetCellBounds(0, 0);
                    // The point 5 px above the first cell is asserted to be on the column header
                    // before the press and release are sent.
                    MouseEventArgs header = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y - 5, 0);
                    Assert.Equal(DataGrid.HitTestType.ColumnHeader, grid.HitTest(header.X, header.Y).Type);
                    Raise(grid, "OnMouseDown", header);
                    Raise(grid, "OnMouseUp", header);
                });
                // The rows stay in file order after the header click.
                Assert.Equal(new[] { "Joana,25,1", "Anna,30,3" }, app.Rows());
            }
            File.Delete(file);
        }

        [Fact]
        public void ArrowButtonsMoveBetweenRecordsAndStopAtBothEnds() {
            string file = App.MakeBase("moure.b3ud", "Anna", 30, "Joana", 25, "Joan Anton", 41);
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                // Previous on the first record stays there, and next after the last does too.
                app.Click("__main_btnantreg");
                Assert.Equal("Anna/30 #1", app.Record());
                app.Click("__main_btnsegreg");
                Assert.Equal("Joana/25 #2", app.Record());
                app.Click("__main_btnultreg");
                app.Click("__main_btnsegreg");
                Assert.Equal("Joan Anton/41 #3", app.Record());
                app.Click("__main_btnantreg");
                Assert.Equal("Joana/25 #2", app.Record());
                app.Click("__main_btnprimreg");
                Assert.Equal("Anna/30 #1", app.Record());
            }
            File.Delete(file);
        }

        [Fact]
        public void NouRegistreAddsTheRecordWithTheNextRowIdAndCleansNumbers() {
            string file = App.MakeBase("nou.b3ud", "Anna", 30, "Joana", 25);
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                Assert.True(KeyRefused(app));
                app.Click("__main_mennoureg");
                // New Record clears the boxes and shows position 1.
                Assert.Equal("/ #1", app.Record());
                Assert.False(KeyRefused(app));
                // The number box is cleaned on save: "3,5" is stored as 3.5 and "x" as 0.
                app.Do(() => { app.Get<TextBox>("__pan1_c1nom").Text = "Pere"; app.Get<TextBox>("__pan1_c1edat").Text = "3,5"; });
                app.Click("__main_btnoknoureg");
                app.Click("__main_btnnoureg");
                app.Do(() => { app.Get<TextBox>("__pan1_c1nom").Text = "Pau"; app.Get<TextBox>("__pan1_c1edat").Text = "x"; });
                app.Click("__main_btnoknoureg");
                app.Click("__main_btnnoureg");
                app.Do(() => app.Get<TextBox>("__pan1_c1nom").Text = "Ningu");
                // Cancel discards the third new record, Ningu.
                app.Click("__main_btncanc");
                // New records get rowids 4 and 5, one above the highest rowid before them.
                Assert.Equal(new[] { "Anna,30,1", "Joana,25,3", "Pere,3.5,4", "Pau,0,5" }, app.Rows());
                // After Cancel the last saved record, Pau, is shown at position 4.
                Assert.Equal("Pau/0 #4", app.Record());
            }
            Assert.Equal(new[] { "1,Anna,30", "3,Joana,25", "4,Pere,3.5", "5,Pau,0" }, App.Query(file, "Select rowid,* From TblPrinc"));
            File.Delete(file);
        }

        [Fact]
        public void ANewRecordAfterTheNewestWasDeletedGetsTheFilesRowId() {
            string file = App.MakeBase("rowid.b3ud", "Anna", 30, "Joana", 25);
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                // Each new record is deleted right after it is saved.
                foreach (string name in new[] { "Primer", "Segon" }) {
                    app.Click("__main_mennoureg");
                    app.Do(() => app.Get<TextBox>("__pan1_c1nom").Text = name);
                    app.Click("__main_btnoknoureg");
                    app.Ask("__main_menelimreg", "Yes");
                }
            }
            // Only the two original rows remain, so each delete removed the record just added.
            Assert.Equal(new[] { "1,Anna,30", "3,Joana,25" }, App.Query(file, "Select rowid,* From TblPrinc"));
            File.Delete(file);
        }

        [Fact]
        public void DuplicarRegStartsANewRecordWithTheCurrentValues() {
            string file = App.MakeBase("dup.b3ud", "Anna", 30, "Joana", 25);
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                app.Click("__main_btnsegreg");
                // Duplicate starts a new record filled with the current record's values, and OK
                // appends it with rowid 4.
                app.Click("__main_mendupreg");
                Assert.Equal("Joana/25 #2", app.Record());
                app.Click("__main_btnoknoureg");
                Assert.Equal(new[] { "Anna,30,1", "Joana,25,3", "Joana,25,4" }, app.Rows());
            }
            Assert.Equal(new[] { "1,Anna,30", "3,Joana,25", "4,Joana,25" }, App.Query(file, "Select rowid,* From TblPrinc"));
            File.Delete(file);
        }

        [Fact]
        public void EditarRegChangesTheRecordByItsRowIdAlsoInASortedGrid() {
            string file = App.MakeBase("edita.b3ud", "Anna", 30, "Joana", 25, "Joan Anton", 41);
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                app.Click("__main_btnsegreg");
                app.Click("__main_menedireg");
                app.Do(() => app.Get<TextBox>("__pan1_c1nom").Text = "Joanna");
                app.Click("__main_btnokedireg");
                app.Click("__main_menorden");
                // Sorts by Nom descending: Joanna, Joan Anton, Anna.
                app.Do(() => { app.Get<ComboBox>("__ordre_combcampso").SelectedIndex = 0; app.Get<ComboBox>("__ordre_comtipord").SelectedIndex = 1; });
                app.Click("__ordre_btnordre");
                app.Click("__main_btnultreg");
                // Anna is last at position 3 though her rowid is 1.
                Assert.Equal("Anna/30 #3", app.Record());
                app.Click("__main_btnedireg");
                app.Do(() => { app.Get<TextBox>("__pan1_c1nom").Text = "Zoe"; app.Get<TextBox>("__pan1_c1edat").Text = "31"; });
                // The edit goes to rowid 1, Anna becoming Zoe, and not to the record whose rowid
                // is 4.
                app.Click("__main_btnokedireg");
                Assert.Equal(new[] { "Zoe,31,1", "Joanna,25,3", "Joan Anton,41,4" }, app.Rows());
            }
            Assert.Equal(new[] { "1,Zoe,31", "3,Joanna,25", "4,Joan Anton,41" }, App.Query(file, "Select rowid,* From TblPrinc"));
            File.Delete(file);
        }

        [Fact]
        public void EliminarRegAsksFirstAndShowsTheRecordBefore() {
            string file = App.MakeBase("elimina.b3ud", "Anna", 30, "Joana", 25, "Joan Anton", 41);
            using (App app = new App()) {
                app.Sub("__main_obrir", file);
                app.Click("__main_btnultreg");
                // Answering No keeps all three records.
                Assert.Contains("Vols esborrar el registre?", app.Ask("__main_btnelimreg", "No"));
                Assert.Equal(3, app.Rows().Length);
                // Deleting the last record shows the one before it, Joana at position 2.
                app.Ask("__main_menelimreg", "Yes");
                Assert.Equal(new[] { "Anna,30,1", "Joana,25,3" }, app.Rows());
                Assert.Equal("Joana/25 #2", app.Record());
                app.Click("__main_menorden");
                // Sorting by Edat puts Joana (25) first, so deleting the first record removes
                // Joana and leaves Anna.
                app.Do(() => app.Get<ComboBox>("__ordre_combcampso").SelectedIndex = 1);
                app.Click("__ordre_btnordre");
                app.Click("__main_btnprimreg");
                app.Ask("__main_btnelimreg", "Yes");
                Assert.Equal(new[] { "Anna,30,1" }, app.Rows());
            }
            Assert.Equal(new[] { "1,Anna,30" }, App.Query(file, "Select rowid,* From TblPrinc"));
            File.Delete(file);
        }
    }
}
