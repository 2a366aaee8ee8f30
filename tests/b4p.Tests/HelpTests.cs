/*
 * Checks the help panel, the fallback to a chosen help file when a language has none of its own,
 * how lines of an .hl3 help file map to help entries, the about panel's links, and the record
 * panel's height as the on-screen keyboard turns on and off. Tests that need an extra language
 * copy English.idi to Proves.idi and delete it, and any help file they write, in a finally block.
 * The link test and PanelHeight poll, because their results arrive after the triggering call has
 * returned.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace B4pTests {
    public class HelpTests {
        [Fact]
        public void AjudaShowsTheHelpOfTheLanguageAndItsCloseButtonsAndMenuHideIt() {
            using (App app = new App("English.idi\n\n\n\n\n")) {
                // With English chosen, the help file list stays hidden and the entries are
                // numbered from 0, here up to 19.
                app.Click("__main_menaju2");
                Assert.True(app.Visible("__ajuda_panaju") && app.Do(() => app.Get<MenuItem>("__main_menaju2").Checked));
                Assert.False(app.Visible("__ajuda_listbox1"));
                Assert.Equal("New Database", app.Text("__ajuda_etqt0"));
                Assert.StartsWith("Creates a new database file", app.Text("__ajuda_etq0"));
                Assert.Equal("Exit", app.Text("__ajuda_etqt19"));
                // Entry 5 gets an image button and entry 0 gets none.
                Assert.True(app.Do(() => app.Get<Button>("__ajuda_btim5").BackgroundImage != null && app.Get<Button>("__ajuda_btim0") == null));
                Assert.True(app.Do(() => app.Get<Panel>("__ajuda_panaju").AutoScroll));
                // While help is shown, the Edit menu is disabled.
                Assert.False(app.Enabled("__main_menedicio"));
                // The close button hides the panel, unchecks the menu and gives the Help menu
                // back.
                app.Click("__ajuda_imenr2");
                Assert.False(app.Visible("__ajuda_panaju") || app.Do(() => app.Get<MenuItem>("__main_menaju2").Checked));
                Assert.True(app.Enabled("__main_menajud"));
                // The menu item toggles: two clicks open help and close it again.
                app.Click("__main_menaju2");
                app.Click("__main_menaju2");
                Assert.False(app.Visible("__ajuda_panaju"));
            }
        }

        [Fact]
        public void WithoutTheLanguagesHelpFileTheChosenHelpFileIsShown() {
            // Proves.idi has no matching Proves.hl3, so opening help shows a list of the help
            // files that do exist.
            string language = Path.Combine(App.Dir, "Proves.idi");
            File.Copy(Path.Combine(App.Dir, "English.idi"), language, true);
            try {
                using (App app = new App("Proves.idi\n\n\n\n\n")) {
                    app.Click("__main_menaju2");
                    Assert.Equal(new[] { "Catala", "English" }, app.Do(() => app.Get<ListBox>("__ajuda_listbox1").Items.Cast<object>().Select(o => o.ToString()).ToArray()));
                    app.Do(() => app.Get<ListBox>("__ajuda_listbox1").SelectedIndex = 0);
                    // Choosing Catala and OK fills the entries from that file and hides the
                    // chooser.
                    app.Click("__ajuda_btnok");
                    Assert.Equal("Nova Base", app.Text("__ajuda_etqt0"));
                    Assert.False(app.Visible("__ajuda_listbox1") || app.Visible("__ajuda_btnok"));
                }
                using (App app = new App("Proves.idi\n\n\n\n\n")) {
                    app.Click("__main_menaju2");
                    // Cancel in the chooser closes help altogether.
                    app.Click("__ajuda_btncanc");
                    Assert.False(app.Visible("__ajuda_panaju"));
                    Assert.True(app.Enabled("__main_menajud"));
                }
            } finally {
                File.Delete(language);
            }
        }

        [Fact]
        public void HelpLinesThatAreBlankShortOrWithoutImageMarkLeaveTheOtherEntriesAsTheyAre() {
            string language = Path.Combine(App.Dir, "Proves.idi"), help = Path.Combine(App.Dir, "Proves.hl3");
            File.Copy(Path.Combine(App.Dir, "English.idi"), language, true);
            string[] lines = File.ReadAllLines(Path.Combine(App.Dir, "English.hl3"));
            // The image mark is removed from the second help line, and a blank line and a line
            // holding "44" are inserted after the third.
            lines[1] = lines[1].Replace("##", "");
            File.WriteAllLines(help, lines.Take(3).Concat(new[] { "", "44" }).Concat(lines.Skip(3)));
            try {
                using (App app = new App("Proves.idi\n\n\n\n\n")) {
                    app.Click("__main_menaju2");
                    // Entry 1 keeps its text without the mark and loses its image button.
                    Assert.Equal("Opens an existing database file (.b3ud).", app.Text("__ajuda_etq1"));
                    // Titles of the later entries are unchanged, so the inserted lines do not
                    // shift the entries that follow.
                    Assert.Equal(new[] { "Save As", "First", "Exit" }, new[] { "__ajuda_etqt3", "__ajuda_etqt5", "__ajuda_etqt19" }.Select(app.Text));
                    Assert.True(app.Do(() => app.Get<Button>("__ajuda_btim1") == null && app.Get<Button>("__ajuda_btim5") != null && app.Get<Control>("__ajuda_etq14").Height == 44));
                }
            } finally {
                File.Delete(language);
                File.Delete(help);
            }
        }

        [Fact]
        public void AboutShowsTheInfoPanelAndItsLinksStartTheBrowserWithTheirAddresses() {
            string log = Path.GetTempFileName();
            string stubs = App.Dir;
            while (!Directory.Exists(Path.Combine(stubs, "stubs"))) stubs = Path.GetDirectoryName(stubs);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
            using (App app = new App("English.idi\n\n\n\n\n")) {
                app.Click("__main_meninfo");
                Assert.True(app.Visible("__paninfo_paninfo"));
                Assert.True(app.Do(() => app.Get<PictureBox>("__paninfo_imagpani").Image != null));
                Assert.Equal("B3UtilData   Ver 1.0 ", app.Text("__paninfo_labversio"));
                Assert.Equal("A simple database", app.Text("__paninfo_labinfutil1"));
                app.Do(() => {
                    // Each link is clicked by invoking LinkLabel's protected OnLinkClicked with
                    // its first link, as a real click would.
                    foreach (System.Windows.Forms.LinkLabel link in app.Get<Control>("__paninfo_paninfo").Controls.OfType<System.Windows.Forms.LinkLabel>().Reverse()) {
                        typeof(System.Windows.Forms.LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    }
                });
                // Waits at most 50 × 100 ms for two lines. Ordering them by length makes the check
                // independent of which link's line arrived first.
                for (int i = 0; i < 50 && File.ReadAllLines(log).Length < 2; i++) Thread.Sleep(100);
                Assert.Equal(new[] { "http://www.ValvaLio.example", "http://www.valvalio.example/english/donate.html" }, File.ReadAllLines(log).OrderBy(l => l.Length));
                app.Click("__paninfo_btnsortinf");
                Assert.False(app.Visible("__paninfo_paninfo"));
            }
            File.Delete(log);
        }

        // The panel's height once the window system has reported the last resize back.
        private static int PanelHeight(App app, int expected) {
            // Reads the height up to 30 times, the first at once and then every 100 ms, stopping
            // when it equals expected. The last value read is returned, so a timeout shows the
            // wrong height in the assert.
            int height = 0;
            for (int i = 0; i < 30 && height != expected; i++) {
                Thread.Sleep(i == 0 ? 0 : 100);
                height = app.Do(() => app.Get<Control>("__main_panel1").Height);
            }
            return height;
        }

        [Fact]
        public void OnScreenKeyboardShrinksAndGrowsTheRecordPanel() {
            using (App app = new App()) {
                app.Do(() => app.Get<System.Hardware>("__main_hardw").SIPEnabled = true);
                // The keyboard shrinks the record panel to 168, and turning it off gives back 248.
                Assert.Equal(168, PanelHeight(app, 168));
                app.Do(() => app.Get<System.Hardware>("__main_hardw").SIPEnabled = false);
                Assert.Equal(248, PanelHeight(app, 248));
            }
        }
    }
}
