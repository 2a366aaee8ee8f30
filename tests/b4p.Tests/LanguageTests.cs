/*
 * Checks the language chooser against the menu captions. Catalan is the default, so File reads
 * Arxiu; choosing English and OK renames the menus, and Cancel leaves them as they were. Exit ends
 * the program and stores the chosen language as the first line of Opcions.ini. A missing language
 * file opens the chooser at start with no Cancel button and the menus disabled until a language is
 * chosen.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace B4pTests {
    public class LanguageTests {
        /// <summary>
        /// Returns the chooser's entries as text in list order.
        /// </summary>
        private static string[] Languages(App app) {
            return app.Do(() => app.Get<ListBox>("__idi4_listbox1").Items.Cast<object>().Select(o => o.ToString()).ToArray());
        }

        [Fact]
        public void IdiomaListsTheLanguagesAndOkAppliesTheChosenOne() {
            using (App app = new App()) {
                Assert.Equal("Arxiu", app.Text("__main_menarxiu"));
                app.Click("__main_menidi");
                Assert.Equal(new[] { "Catala", "English" }, Languages(app));
                Assert.True(app.Do(() => app.Get<Control>("__idi4_panidi").Visible && app.Get<Control>("__idi4_btncanc").Visible));
                app.Do(() => app.Get<ListBox>("__idi4_listbox1").SelectedIndex = 1);
                // OK hides the chooser and renames every asserted menu item at once.
                app.Click("__idi4_btnok");
                Assert.False(app.Do(() => app.Get<Control>("__idi4_panidi").Visible));
                Assert.Equal(new[] { "File", "New Database", "Exit", "Help", "About" },
                    new[] { "__main_menarxiu", "__main_mennoubase", "__main_mentancar", "__main_menajud", "__main_meninfo" }.Select(app.Text).ToArray());
            }
        }

        [Fact]
        public void CancelClosesTheChooserAndChangesNothing() {
            using (App app = new App()) {
                app.Click("__main_menidi");
                app.Do(() => app.Get<ListBox>("__idi4_listbox1").SelectedIndex = 1);
                // Cancel closes the chooser even though a different language was selected.
                app.Click("__idi4_btncanc");
                Assert.False(app.Do(() => app.Get<Control>("__idi4_panidi").Visible));
                Assert.Equal("Arxiu", app.Text("__main_menarxiu"));
            }
        }

        [Fact]
        public void SortirEndsTheProgramAndOpcionsIniNamesTheLanguageChosen() {
            using (App app = new App()) {
                app.Click("__main_menidi");
                app.Do(() => app.Get<ListBox>("__idi4_listbox1").SelectedIndex = 1);
                app.Click("__idi4_btnok");
                app.Click("__main_mentancar");
                // The main form is disposed only after Exit returns, so this waits up to 100 × 100
                // ms.
                for (int i = 0; i < 100 && !app.Main.IsDisposed; i++) System.Threading.Thread.Sleep(100);
                Assert.True(app.Main.IsDisposed);
                Assert.Equal("English.idi", File.ReadAllLines(Path.Combine(App.Dir, "Opcions.ini"))[0]);
            }
        }

        [Fact]
        public void MissingLanguageFileOpensTheChooserWithoutCancelAndTheChoiceGivesTheMenusBack() {
            // No Klingon.idi exists, so the program cannot load its language.
            using (App app = new App("Klingon.idi\n\n\n\n\n")) {
                Assert.True(app.Do(() => app.Get<Control>("__idi4_panidi").Visible));
                Assert.False(app.Do(() => app.Get<Control>("__idi4_btncanc").Visible));
                Assert.False(app.Do(() => app.Get<MenuItem>("__main_menajud").Enabled));
                app.Do(() => app.Get<ListBox>("__idi4_listbox1").SelectedIndex = 1);
                app.Click("__idi4_btnok");
                Assert.Equal("File", app.Text("__main_menarxiu"));
                Assert.True(app.Do(() => app.Get<MenuItem>("__main_menajud").Enabled && app.Get<MenuItem>("__main_menarxiu").Enabled));
            }
        }
    }
}
