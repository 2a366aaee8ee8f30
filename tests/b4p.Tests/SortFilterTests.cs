/*
 * Exercises sorting and filtering on a four-record base whose rowids are 1, 3, 4 and 5. Open makes
 * the base, and each test deletes it afterwards. Sort and Filter open the sort or filter panel
 * from the given button or menu, set the field and the direction or text, and apply. Field 0 is
 * Nom and field 1 is Edat; direction 0 is ascending and 1 descending, as the expected rows show.
 * The tests check the grid rows, the current record, which panels stay open, and the
 * record-changing menus while sorted and after clearing.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace B4pTests {
    public class SortFilterTests {
        /// <summary>
        /// The caller owns the returned App and deletes the file after disposing it.
        /// </summary>
        private static App Open(out string file) {
            file = App.MakeBase("ordre.b3ud", "Anna", 30, "Joana", 25, "Joan Anton", 41, "Berta", 9);
            App app = new App();
            app.Sub("__main_obrir", file);
            return app;
        }

        private static void Sort(App app, string opener, int field, int direction) {
            app.Click(opener);
            app.Do(() => { app.Get<ComboBox>("__ordre_combcampso").SelectedIndex = field; app.Get<ComboBox>("__ordre_comtipord").SelectedIndex = direction; });
            app.Click("__ordre_btnordre");
        }

        private static void Filter(App app, string opener, int field, string text) {
            app.Click(opener);
            app.Do(() => { app.Get<ComboBox>("__filtre_combcampsf").SelectedIndex = field; app.Get<TextBox>("__filtre_textfilt").Text = text; });
            app.Click("__filtre_btnfiltrar");
        }

        [Fact]
        public void OrdenarSortsGridAndPanelANumFieldInNumberOrder() {
            string file;
            using (App app = Open(out file)) {
                Sort(app, "__main_imbtnord", 1, 0);
                // Edat sorts numerically: 9 before 25, where a text sort would put it last.
                Assert.Equal(new[] { "Berta,9,5", "Joana,25,3", "Anna,30,1", "Joan Anton,41,4" }, app.Rows());
                // After sorting, the first record in the new order is shown at position 1.
                Assert.Equal("Berta/9 #1", app.Record());
                Sort(app, "__main_menorden", 0, 1);
                Assert.Equal(new[] { "Joana,25,3", "Joan Anton,41,4", "Berta,9,5", "Anna,30,1" }, app.Rows());
                Assert.True(app.Visible("__main_imbtntreufo"));
                // While sorted, new, duplicate, edit and delete are all disabled.
                Assert.False(app.Enabled("__main_mennoureg") || app.Enabled("__main_mendupreg") || app.Enabled("__main_menedireg") || app.Enabled("__main_menelimreg"));
                app.Click("__main_menorden");
                app.Do(() => app.Get<ComboBox>("__ordre_combcampso").SelectedIndex = 1);
                // Cancel closes the panel and keeps the previous order.
                app.Click("__ordre_btncanco");
                Assert.False(app.Visible("__ordre_panord"));
                Assert.Equal("Joana,25,3", app.Rows()[0]);
            }
            File.Delete(file);
        }

        [Fact]
        public void DesordenarGivesTheFileOrderBack() {
            string file;
            using (App app = Open(out file)) {
                Sort(app, "__main_menorden", 1, 1);
                app.Click("__main_menorden");
                // Unsort gives back rowid order and hides the clear button.
                app.Click("__ordre_btndesordre");
                Assert.Equal(new[] { "Anna,30,1", "Joana,25,3", "Joan Anton,41,4", "Berta,9,5" }, app.Rows());
                Assert.False(app.Visible("__main_imbtntreufo"));
                Sort(app, "__main_menorden", 1, 1);
                app.Click("__main_mendesord");
                Assert.Equal("Anna,30,1", app.Rows()[0]);
                Assert.True(app.Enabled("__main_mennoureg"));
            }
            File.Delete(file);
        }

        [Fact]
        public void FiltrarOnTextMatchesTheStartOfTheValueOrOfAWord() {
            string file;
            using (App app = Open(out file)) {
                Filter(app, "__main_imbtnfilt", 0, "an");
                // "an" matches Anna at its start and Joan Anton at the word Anton, but not Joana,
                // where it is only inside a word.
                Assert.Equal(new[] { "Anna,30,1", "Joan Anton,41,4" }, app.Rows());
                Assert.Equal("Anna/30 #1", app.Record());
                Assert.False(app.Visible("__filtre_panfilt"));
                app.Click("__main_menfilt");
                app.Do(() => app.Get<TextBox>("__filtre_textfilt").Text = "b");
                // Cancel leaves the earlier filter in place.
                app.Click("__filtre_btncanc");
                Assert.Equal(2, app.Rows().Length);
            }
            File.Delete(file);
        }

        [Fact]
        public void FiltrarOnNumberMatchesItAndNonNumericTextShowsEveryRecord() {
            string file;
            using (App app = Open(out file)) {
                Filter(app, "__main_menfilt", 1, "30");
                Assert.Equal(new[] { "Anna,30,1" }, app.Rows());
                // Text that is not a number on the Edat field shows all four records.
                Filter(app, "__main_menfilt", 1, "abc");
                Assert.Equal(4, app.Rows().Length);
                // Empty text still closes the filter panel.
                Filter(app, "__main_menfilt", 1, "");
                Assert.False(app.Visible("__filtre_panfilt"));
            }
            File.Delete(file);
        }

        [Fact]
        public void ImBtnTreuFOAndVeureTotsClearFilterAndSortAndGiveTheMenusBack() {
            string file;
            using (App app = Open(out file)) {
                Sort(app, "__main_menorden", 1, 1);
                Filter(app, "__main_menfilt", 0, "jo");
                Assert.Equal(new[] { "Joan Anton,41,4", "Joana,25,3" }, app.Rows());
                // The clear button drops both filter and sort and gives the menus back.
                app.Click("__main_imbtntreufo");
                Assert.Equal(new[] { "Anna,30,1", "Joana,25,3", "Joan Anton,41,4", "Berta,9,5" }, app.Rows());
                Assert.True(app.Enabled("__main_mennoureg") && app.Enabled("__main_menelimreg"));
                Assert.False(app.Visible("__main_imbtntreufo"));
                Sort(app, "__main_menorden", 1, 1);
                Filter(app, "__main_menfilt", 0, "jo");
                // Show All does the same from the menu.
                app.Click("__main_menveutot");
                Assert.Equal("Anna,30,1", app.Rows()[0]);
                Assert.True(app.Enabled("__main_menedireg"));
            }
            File.Delete(file);
        }
    }
}
