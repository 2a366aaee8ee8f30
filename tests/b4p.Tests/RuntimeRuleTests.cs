/*
 * Calls the runtime's name rules and small helpers directly, without the forms.
 * FixRuntimeControlName and UnfixModuleName convert between a dotted Module.Control name and a
 * name joined with underscores. SubString stops at the end of the text. CEnhancedHashtable keeps
 * the order in which keys were first added. Events reach subs whether the name differs in case or
 * the route was added at run time.
 */
using System.Linq;
using System.Runtime.Serialization;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace B4pTests {
    public class RuntimeRuleTests {
        [Fact]
        public void ControlAndSubNamesCarryTheirModule() {
            // A name that already names a module keeps it; a bare name gets the given module in
            // front.
            Assert.Equal("_Main_Tbl1", Other.FixRuntimeControlName("Main.Tbl1", "sqlb3"));
            Assert.Equal("_ajuda_PanAju", Other.FixRuntimeControlName("PanAju", "ajuda"));
            Assert.Equal("pan1.c1first_name", Other.UnfixModuleName("_pan1_c1first_name"));
            // Unfixing and fixing again, plus one more underscore, gives back the
            // double-underscore control name.
            Assert.Equal("__pan1_c1first_name", "_" + Other.FixRuntimeControlName(Other.UnfixModuleName("_pan1_c1first_name"), "main"));
        }

        [Fact]
        public void SubStringStopsAtTheEndOfTheText() {
            // An uninitialized b4p is enough for these SubString calls.
            Other other = new Other((b4p)FormatterServices.GetUninitializedObject(typeof(b4p)));
            // Start 9 with length 4 on the 12-character text returns only the 3 characters left,
            // and start 3 on "Key" returns "".
            Assert.Equal("img", other.SubString("Key=Text#img", 9, 4));
            Assert.Equal("Text", other.SubString("Key=Text#img", 4, 4));
            Assert.Equal("", other.SubString("Key", 3, 2));
        }

        [Fact]
        public void HashtableKeepsTheOrderKeysWereFirstAdded() {
            CEnhancedHashtable table = new CEnhancedHashtable("__t");
            table.AddOrUpdate("b", "1");
            table.AddOrUpdate("a", "2");
            table.AddOrUpdate("c", "3");
            // Updating b keeps its first place.
            table.AddOrUpdate("b", "4");
            Assert.Equal("3", table.Remove("c"));
            // Removing c and adding it again puts it last.
            table.AddOrUpdate("c", "5");
            Assert.Equal(new[] { "b=4", "a=2", "c=5" }, new[] { 0, 1, 2 }.Select(i => table.GetKey(i) + "=" + table.GetValue(i)).ToArray());
        }

        [Fact]
        public void EventsReachSubsByNameAndByRuntimeRouteWhateverTheCase() {
            using (App app = new App()) {
                app.Do(() => {
                    // The name differs from __main_menidi only in case, yet the click opens the
                    // language panel.
                    CEnhancedMenu menu = new CEnhancedMenu(app.B) { name = "__Main_MenIdi" };
                    menu.AddEvents();
                    menu.PerformClick();
                });
                Assert.True(app.Visible("__idi4_panidi"));
                app.Do(() => {
                    CEnhancedButton button = new CEnhancedButton(app.B) { name = "__main_x" };
                    button.AddEvents();
                    // The runtime route sends the click to the sub that closes the language panel,
                    // and sender holds the button's name.
                    button.AddRunTimeEvent("click", "__IDI4_TancaPan");
                    button.PerformClick();
                });
                Assert.False(app.Visible("__idi4_panidi"));
                Assert.Equal("__main_x", app.B.sender);
            }
        }
    }
}
