/*
 * Starts the app from settings text that names English.idi and checks the main window: its title,
 * its menu texts, which menus are disabled and which panels are visible.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace B4pTests {
    public class StartTests {
        [Fact]
        public void StartShowsMainWindowInTheLanguageOfOpcionsIni() {
            // The first line of the text names the language file; the remaining lines are empty.
            using (App app = new App("English.idi\n\n\n\n\n")) {
                Assert.Equal("B3UtilData", app.Do(() => app.Main.Text));
                Assert.Equal(new[] { "File", "", "Edit", "Help" }, app.Do(() => app.Main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray()));
                // The four entries between separators are expected to carry only blank text.
                Assert.Equal(new[] { "New Database", "Open", "Save As", "-", "Language", "-", "  ", "  ", "  ", "  ", "-", "Exit" },
                    app.Do(() => app.Get<MenuItem>("__main_menarxiu").MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray()));
                Assert.False(app.Do(() => app.Get<MenuItem>("__main_menveure").Enabled));
                Assert.False(app.Do(() => app.Get<MenuItem>("__main_menedicio").Enabled));
                Assert.True(app.Do(() => app.Get<Control>("__main_panel1").Visible && app.Get<Control>("__main_panbtn").Visible));
                // Box is expected to return null.
                Assert.Null(app.Box());
            }
        }
    }
}
