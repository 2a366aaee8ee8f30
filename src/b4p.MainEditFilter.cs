/*
 * Handles the main form's record screen, which shows the same rows either as a grid (tbl1) or as a
 * one-record panel (panel1), and builds a filter panel at run time. Menu items and buttons lead to
 * a few mode methods that swap which controls are visible, then refresh the panel through
 * __pan1_llegirfila. Shared state is var__main_numfila, the current row index in the grid's
 * DefaultView, plus flags kept as the strings "true" and "false" for sort, filter and filter-panel
 * status. The filter panel is created once, filled once per database, and shown by
 * __filtre_modefilt. Every method catches its own exceptions, reports them through ShowError with
 * its name, and returns an empty string.
 */
#pragma warning disable 108,162
#pragma warning disable 108
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Dbasic
{
	public partial class b4p
	{
        // region Dbasic methods
        private string __main_btnediregclk()
        {
            // The edit button acts only when the grid's view has at least one row. On an empty
            // view it does nothing and returns.
            try
            {
                if (((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Count > 0)
                {
                    // The edit layout is set up first, and then the panel is loaded with the
                    // current row's values.
                    __main_modeedi();
                    __pan1_llegirfila();
                }
                return "";
            }
            catch (Exception ex2)
            {
                // The name passed to ShowError has one leading underscore fewer than the method
                // name. Every handler in this file follows that pattern.
                ShowError(ex2, "_main_btnediregclk");
                return "";
            }
        }
        /// <summary>
        /// This is the menu entry for editing. It runs the same row check and the same two calls as
        /// __main_btnediregclk.
        /// </summary>
        private string __main_menedireg_click()
        {
            try
            {
                if (((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Count > 0)
                {
                    __main_modeedi();
                    __pan1_llegirfila();
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_menedireg_click");
                return "";
            }
        }
        /// <summary>
        /// View mode shows the record panel with the normal button bar and hides both the grid and
        /// the edit bar.
        /// </summary>
        private string __main_modevis()
        {
            try
            {
                this.__main_panel1.Visible = true;
                ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).Visible = false;
                // var__pan1_escrcamp is another string flag. Here it is set to "false".
                var__pan1_escrcamp = "false";
                this.__main_panel1.Focus();
                this.__main_panbtnedi.Visible = false;
                this.__main_panbtn.Visible = true;
                // __main_btnokedireg_click calls this method straight after writing the row.
                // Reloading here makes the panel show what was just saved.
                __pan1_llegirfila();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_modevis");
                return "";
            }
        }
        /// <summary>
        /// Edit mode and __main_modenou set up the same layout. They differ only in which OK button
        /// is raised on the edit bar.
        /// </summary>
        private string __main_modeedi()
        {
            try
            {
                this.__main_panel1.Visible = true;
                this.__main_panbtnedi.Visible = true;
                this.__main_panbtn.Visible = false;
                ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).Visible = false;
                // This raises btnokedireg, the edit-record OK button. __main_modenou raises
                // btnoknoureg in this place instead.
                this.__main_btnokedireg.BringToFront();
                __pan1_obrirpan();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_modeedi");
                return "";
            }
        }
        /// <summary>
        /// New-record mode uses the same layout as edit mode, with btnoknoureg raised.
        /// </summary>
        private string __main_modenou()
        {
            try
            {
                this.__main_panel1.Visible = true;
                this.__main_panbtnedi.Visible = true;
                this.__main_panbtn.Visible = false;
                ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).Visible = false;
                this.__main_btnoknoureg.BringToFront();
                __pan1_obrirpan();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_modenou");
                return "";
            }
        }
        /// <summary>
        /// This shows the ImBtnTreuFO button above the other controls and puts back the normal
        /// button bar.
        /// </summary>
        private string __main_modefilt()
        {
            try
            {
                ((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName("ImBtnTreuFO", "main").ToLower(cul)]).Visible = true;
                ((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName("ImBtnTreuFO", "main").ToLower(cul)]).BringToFront();
                this.__main_panbtnedi.Visible = false;
                this.__main_panbtn.Visible = true;
                // The edit, delete, duplicate and new menu items are disabled. They stay disabled
                // until __main_imbtntreufo_click or __main_iniciarbase passes "true".
                __main_veumenedi("false");
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_modefilt");
                return "";
            }
        }
        /// <summary>
        /// All four record menu items get the same flag. The string is lowercased and then parsed,
        /// so "True" and "TRUE" work. Any other text makes bool.Parse throw before the first item
        /// changes, and the catch reports it.
        /// </summary>
        private string __main_veumenedi(string var__main_opc)
        {
            try
            {
                this.__main_menedireg.Enabled = bool.Parse(var__main_opc.ToLower(cul));
                this.__main_menelimreg.Enabled = bool.Parse(var__main_opc.ToLower(cul));
                this.__main_mendupreg.Enabled = bool.Parse(var__main_opc.ToLower(cul));
                this.__main_mennoureg.Enabled = bool.Parse(var__main_opc.ToLower(cul));
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_veumenedi");
                return "";
            }
        }
        /// <summary>
        /// The OK button for edits writes the panel back to the database row. That row is
        /// identified by the hidden Rowid cell of grid row var__main_numfila, which is truncated
        /// from double to int. The method then returns to view mode.
        /// </summary>
        private string __main_btnokedireg_click()
        {
            try
            {
                __pan1_edifila((string) ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).GetCell("Rowid", (int) var__main_numfila, true));
                __main_modevis();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_btnokedireg_click");
                return "";
            }
        }
        /// <summary>
        /// Delete asks for confirmation and then removes the current row from both the database and
        /// the grid.
        /// </summary>
        private string __main_btnelimregclk()
        {
            string _titol = "";
            string _frase = "";
            try
            {
                if (((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Count > 0)
                {
                    // The title and question are looked up by key through __idi4_mot, so the
                    // dialog follows the loaded language.
                    _titol = __idi4_mot("msgaten");
                    _frase = __idi4_mot("msgvolesborreg");
                    // Only a Yes answer deletes the record. No or closing the box leaves the
                    // database and the grid unchanged.
                    if (MessageBox.Show(_frase, _titol, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The database row is deleted first, from table TblPrinc by its Rowid. If
                        // this call throws, the catch skips the grid removal below and the row
                        // stays visible.
                        __sqlb3_elimfila("TblPrinc", (string) ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).GetCell("Rowid", (int) var__main_numfila, true));
                        ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView[(int) var__main_numfila].Delete();
                        ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.AcceptChanges();
                        // This keeps the current index on an existing row. For example, deleting
                        // index 2 moves the selection to index 1, the row above it. Deleting index
                        // 0 leaves it at 0.
                        if (var__main_numfila > 0)
                        {
                            var__main_numfila = var__main_numfila - 1;
                        }
                        else
                        {
                            var__main_numfila = 0;
                        }
                        __pan1_llegirfila();
                    }
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_btnelimregclk");
                return "";
            }
        }
        /// <summary>
        /// This is the menu entry for deletion. Confirmation and error reporting happen inside
        /// __main_btnelimregclk.
        /// </summary>
        private string __main_menelimreg_click()
        {
            try
            {
                __main_btnelimregclk();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_menelimreg_click");
                return "";
            }
        }
        /// <summary>
        /// The Order menu hands control to the ordering module.
        /// </summary>
        private string __main_menorden_click()
        {
            try
            {
                __ordre_modeordr();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_menorden_click");
                return "";
            }
        }
        /// <summary>
        /// The Filter menu opens the filter panel through __filtre_modefilt.
        /// </summary>
        private string __main_menfilt_click()
        {
            try
            {
                __filtre_modefilt();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_menfilt_click");
                return "";
            }
        }
        /// <summary>
        /// The grid reports the selected row as text. An empty string counts as row 0, and any
        /// other value is parsed as a double using culture cul.
        /// </summary>
        private string __main_tbl1_selectionchanged(string var__main_colname, string var__main_row)
        {
            try
            {
                var__main_numfila = (var__main_row == "") ? 0 : double.Parse(var__main_row, cul);
                // The label shows the row number counting from 1. For example, a row value of "4"
                // displays "5".
                this.__main_labnumfil.Text = (var__main_numfila + 1).ToString(cul);
                // The panel is reloaded only while it is visible. Moving through the grid alone
                // costs no panel read.
                if (this.__main_panel1.Visible)
                {
                    __pan1_llegirfila();
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_tbl1_selectionchanged");
                return "";
            }
        }
        /// <summary>
        /// "See all" removes the filter, but only when var__filtre_filtrat is "true". Otherwise it
        /// does nothing.
        /// </summary>
        private string __main_menveutot_click()
        {
            try
            {
                if (LCompareEqual(var__filtre_filtrat, "true"))
                {
                    __filtre_desfiltrar();
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_menveutot_click");
                return "";
            }
        }
        /// <summary>
        /// This removes the ordering, but only when var__ordre_ordenat is "true".
        /// </summary>
        private string __main_mendesord_click()
        {
            try
            {
                if (LCompareEqual(var__ordre_ordenat, "true"))
                {
                    __ordre_desordenar();
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_mendesord_click");
                return "";
            }
        }
        /// <summary>
        /// The filter image button does the same thing as the Filter menu item.
        /// </summary>
        private string __main_imbtnfilt_click()
        {
            try
            {
                __filtre_modefilt();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_imbtnfilt_click");
                return "";
            }
        }
        /// <summary>
        /// The order image button does the same thing as the Order menu item.
        /// </summary>
        private string __main_imbtnord_click()
        {
            try
            {
                __ordre_modeordr();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_imbtnord_click");
                return "";
            }
        }
        /// <summary>
        /// Save As first limits the save dialog to one filter entry, "Base Dades", with extension
        /// b3ud.
        /// </summary>
        private string __main_menguarcom_click()
        {
            try
            {
                __main_canvfiltdialeg("Base Dades", "b3ud");
                // The integer 2 is DialogResult.Cancel. Any other result counts as acceptance, and
                // the chosen path is used.
                if (((int) this.__main_savedialog1.ShowDialog()).ToString(cul) != "2")
                {
                    // The path is stored in var__main_nombased. It then becomes the form title, in
                    // the short form __dialegarx_getnomsimple gives, and the target of the full
                    // save.
                    var__main_nombased = this.__main_savedialog1.FileName;
                    this.__main_form1.Text = __dialegarx_getnomsimple(var__main_nombased);
                    __arxb3_guardarcom(var__main_nombased);
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_menguarcom_click");
                return "";
            }
        }
        /// <summary>
        /// On close, settings are written before the database is closed. If __main_escriuini
        /// throws, the catch reports it and __sqlb3_tancarbase is not reached.
        /// </summary>
        private string __main_form1_close()
        {
            try
            {
                __main_escriuini();
                __sqlb3_tancarbase();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_form1_close");
                return "";
            }
        }
        /// <summary>
        /// Duplicate reads the current row into the panel and then enters new-record mode.
        /// __main_modenou on its own loads no row.
        /// </summary>
        private string __main_mendupreg_click()
        {
            try
            {
                __pan1_llegirfila();
                __main_modenou();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_mendupreg_click");
                return "";
            }
        }
        private string __main_canvtblpan()
        {
            try
            {
                // This toggles between grid and form.
                if (!((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).Visible)
                {
                    // Panel to grid: this branch hides the panel and shows the grid.
                    this.__main_panel1.Visible = false;
                    ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).Visible = true;
                    // The current cell is set only when rows exist. It points at row
                    // var__main_numfila and at the DataTable ordinal of the first column in the
                    // first table style.
                    if (((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Count > 0)
                    {
                        ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).CurrentCell = new DataGridCell((int) var__main_numfila, ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.Columns[((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).TableStyles[0].GridColumnStyles[0].MappingName].Ordinal);
                    }
                    ((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["__main_imbttbl"]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[7]);
                }
                else
                {
                    // Grid to panel: the panel is shown and reloaded before the grid is hidden.
                    // The toggle button then gets image 10, the same image __main_iniciarbase sets
                    // for panel mode.
                    this.__main_panel1.Visible = true;
                    __pan1_llegirfila();
                    ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).Visible = false;
                    ((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["__main_imbttbl"]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[10]);
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_canvtblpan");
                return "";
            }
        }
        /// <summary>
        /// This clears both ordering and filtering at once. An empty Sort and an empty RowFilter on
        /// the DefaultView mean no order and no filter.
        /// </summary>
        private string __main_imbtntreufo_click()
        {
            try
            {
                ((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName("ImBtnTreuFO", "main").ToLower(cul)]).Visible = false;
                ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Sort = "";
                ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.RowFilter = "";
                // Both flags go back to "false" so the See-all and Unsort menus treat the view as
                // plain again.
                var__ordre_ordenat = "false";
                var__filtre_filtrat = "false";
                __main_veumenus("true");
                __main_veumenedi("true");
                // The index is reset to 0 because the old index counted rows in the filtered or
                // sorted view, not the full one.
                var__main_numfila = 0;
                __pan1_llegirfila();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_imbtntreufo_click");
                return "";
            }
        }
        /// <summary>
        /// This prepares the screen after a database is opened. It builds the panel, resets the
        /// flags, sets the title and hides the rowid column.
        /// </summary>
        private string __main_iniciarbase()
        {
            try
            {
                __pan1_ferpanel1();
                ((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["__main_imbttbl"]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[10]);
                // Setting the "panfet" flags to "false" makes the next visit to the filter or
                // order panel rebuild its field list for the new table.
                var__ordre_panfet = "false";
                var__filtre_panfet = "false";
                // The new table has no sort or filter, so their flags and the record menus go back
                // as ImBtnTreuFO leaves them, and Save As puts no earlier sort or filter back.
                ((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_" + Dbasic.Other.FixRuntimeControlName("ImBtnTreuFO", "main").ToLower(cul)]).Visible = false;
                var__ordre_ordenat = "false";
                var__filtre_filtrat = "false";
                __main_veumenedi("true");
                // The form title is taken from the path in var__main_nombased.
                this.__main_form1.Text = __dialegarx_getnomsimple(var__main_nombased);
                var__main_numfila = 0;
                ((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).TableStyles[0].GridColumnStyles["rowid"].Width = (int) (0d * fixX);
                // The first row is loaded into the panel only when the table has rows.
                if (((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Count > 0)
                {
                    __pan1_llegirfila();
                }
                // The button bar and the Edit menu are enabled once a database is ready.
                this.__main_panbtn.Enabled = true;
                this.__main_menedicio.Enabled = true;
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_iniciarbase");
                return "";
            }
        }
        /// <summary>
        /// The Info menu shows the information panel.
        /// </summary>
        private string __main_meninfo_click()
        {
            try
            {
                __paninfo_veuinfo();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_meninfo_click");
                return "";
            }
        }
        /// <summary>
        /// This enables or disables the top menus with a "true" or "false" string.
        /// </summary>
        private string __main_veumenus(string var__main_opc)
        {
            try
            {
                // When cPPC is "true", the View menu follows the flag. Otherwise it is always
                // disabled and its text is blanked.
                if (cPPC == "true")
                {
                    this.__main_menveure.Enabled = bool.Parse(var__main_opc.ToLower(cul));
                }
                else
                {
                    this.__main_menveure.Enabled = false;
                    this.__main_menveure.Text = "";
                }
                this.__main_menedicio.Enabled = bool.Parse(var__main_opc.ToLower(cul));
                this.__main_menajud.Enabled = bool.Parse(var__main_opc.ToLower(cul));
                // Even with "true", the Edit menu stays disabled when the field count is below 1.
                // An empty var__camps_countc counts as 0. For example, opc "true" with countc "0"
                // leaves Edit disabled.
                if ((var__camps_countc == "" ? 0 : double.Parse(var__camps_countc, cul)) < 1)
                {
                    this.__main_menedicio.Enabled = false;
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_veumenus");
                return "";
            }
        }
        /// <summary>
        /// When the soft input panel (SIP) is shown or hidden, panel1 is resized so it fits the
        /// remaining space.
        /// </summary>
        private string __main_hardw_sipchanged()
        {
            try
            {
                if (this.__main_hardw.SIPEnabled)
                {
                    // The height is 168 units while the SIP is on and 248 while it is off, both
                    // scaled by fixY. For example, with fixY 2 the heights are 336 and 496.
                    this.__main_panel1.Height = (int) (168d * fixY);
                }
                else
                {
                    this.__main_panel1.Height = (int) (248d * fixY);
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_hardw_sipchanged");
                return "";
            }
        }
        /// <summary>
        /// This loads the current language if its file exists in b4pdir.
        /// </summary>
        private string __main_feridioma()
        {
            try
            {
                // With a language file present, the program reads it, translates the controls and
                // then runs __main_traducini.
                if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__idi4_idiomact)))
                {
                    __idi4_llegiridi(var__idi4_idiomact);
                    __idi4_traducontr();
                    __main_traducini();
                }
                else
                {
                    // Without the file, the menus are disabled and the language chooser opens. It
                    // is passed "Main.TraducIni", the name matching __main_traducini.
                    __main_veumenus("false");
                    __idi4_veuidi("false", "true", "Main.TraducIni");
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_feridioma");
                return "";
            }
        }
        /// <summary>
        /// This copies translated message texts into the file-dialog module's variables and then
        /// re-enables the menus.
        /// </summary>
        private string __main_traducini()
        {
            try
            {
                var__dialegarx_titolgua = __idi4_mot("msgaten");
                var__dialegarx_frasnoex = __idi4_mot("msgnoexistarx");
                var__dialegarx_frasegua = __idi4_mot("msgvolguacan");
                __main_veumenus("true");
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_traducini");
                return "";
            }
        }
        /// <summary>
        /// The Language menu opens the language chooser. It passes the same "Main.TraducIni" name
        /// as __main_feridioma.
        /// </summary>
        private string __main_menidi_click()
        {
            try
            {
                __idi4_veuidi("true", "true", "Main.TraducIni");
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_menidi_click");
                return "";
            }
        }
        /// <summary>
        /// The check mark on menaju2 records whether the help panel is open, so each click reverses
        /// the current state.
        /// </summary>
        private string __main_menaju2_click()
        {
            try
            {
                if (!this.__main_menaju2.Checked)
                {
                    // When unchecked, help for Main.Form1 is shown from b4pdir and the item is
                    // then checked.
                    __ajuda_veupan("Main.Form1", b4pdir);
                    this.__main_menaju2.Checked = true;
                }
                else
                {
                    ((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName("Ajuda.PanAju", "main").ToLower(cul)]).Visible = false;
                    // When checked, the Ajuda.PanAju panel is hidden, the menus are re-enabled and
                    // the item is unchecked.
                    __main_veumenus("true");
                    this.__main_menaju2.Checked = false;
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_menaju2_click");
                return "";
            }
        }
        /// <summary>
        /// The four recent-file menu items, 0 to 3, take their text from __dialegarx_getnommenu.
        /// </summary>
        private string __main_inirec()
        {
            try
            {
                this.__main_menrec0.Text = __dialegarx_getnommenu("0");
                this.__main_menrec1.Text = __dialegarx_getnommenu("1");
                this.__main_menrec2.Text = __dialegarx_getnommenu("2");
                this.__main_menrec3.Text = __dialegarx_getnommenu("3");
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_inirec");
                return "";
            }
        }
        /// <summary>
        /// This replaces all file-dialog filters with one entry, using the name and extension
        /// given.
        /// </summary>
        private string __main_canvfiltdialeg(string var__main_n, string var__main_e)
        {
            try
            {
                __dialegarx_clearfilt();
                __dialegarx_afgfilt(var__main_n, var__main_e, "true");
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_canvfiltdialeg");
                return "";
            }
        }
        /// <summary>
        /// Exit closes mainForm when there is one. Otherwise it calls CloseProgram.
        /// </summary>
        private string __main_mentancar_click()
        {
            try
            {
                if (mainForm != null)
                {
                    mainForm.Close();
                }
                else
                {
                    CloseProgram();
                }
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_main_mentancar_click");
                return "";
            }
        }
        /// <summary>
        /// This builds the filter panel at run time on Main.Form1. The panel holds a title label, a
        /// field combo, a value text box, and Cancel, Filter and Unfilter buttons. Each control's
        /// key is "_" plus the lowercased FixRuntimeControlName for the "filtre" module. Each
        /// control is stored in htControls under that key so later code can find it by name.
        /// </summary>
        private string __filtre_crearfilt()
        {
            try
            {
                // The flag is set before any control is built. __filtre_modefilt checks it so the
                // panel is built only once.
                var__filtre_pancre = "true";
                string _parent = Dbasic.Other.FixRuntimeControlName("Main.Form1", "filtre").ToLower(cul);
                Dbasic.EnhancedControls.CEnhancedPanel c_panel = new Dbasic.EnhancedControls.CEnhancedPanel(this);
                c_panel.name = "_" + Dbasic.Other.FixRuntimeControlName("PanFilt", "filtre").ToLower(cul);
                // Positioning & Size
                c_panel.Left = 0;
                c_panel.Top = 0;
                // The panel is 240 by 270 and sits at 0,0. Unlike the heights in
                // __main_hardw_sipchanged, these sizes are not scaled by fixX or fixY.
                c_panel.Width = 240;
                c_panel.Height = 270;
                // Style (default values)
                c_panel.BackColor = Color.White;
                ((Control)htControls["_" + _parent]).Controls.Add(c_panel);
                // The old key is removed first so a control with the same name replaces the
                // previous entry. Without this, Add would fail on a duplicate key.
                htControls.Remove(c_panel.name); htControls.Add(c_panel.name, c_panel);
                c_panel.AddEvents();
            
                // Every later control goes inside the new PanFilt panel rather than the form.
                _parent = Dbasic.Other.FixRuntimeControlName("PanFilt", "filtre").ToLower(cul);
                // The title label copies the Filter menu's text, so it shows in the loaded
                // language. After registration it takes the panel's background and a 12-point
                // font, keeping its font name and style.
                Dbasic.EnhancedControls.CEnhancedLabel c_label = new Dbasic.EnhancedControls.CEnhancedLabel(this);
                c_label.name = "_" + Dbasic.Other.FixRuntimeControlName("LabTitol", "filtre").ToLower(cul);
                // Positioning & Size
                c_label.Left = 70;
                c_label.Top = 10;
                c_label.Width = 80;
                c_label.Height = 25;
                // Style
                c_label.Text = __main_menfilt.Text;
                c_label.BackColor = Color.FromArgb(212, 208, 200);
                c_label.ForeColor = Color.Black;
                ((Control)htControls["_" + _parent]).Controls.Add(c_label);
                htControls.Remove(c_label.name); htControls.Add(c_label.name, c_label);
                ((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName("LabTitol", "filtre").ToLower(cul)]).BackColor = Color.FromArgb(((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_" + Dbasic.Other.FixRuntimeControlName("PanFilt", "filtre").ToLower(cul)]).BackColor.ToArgb());
                ((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName("LabTitol", "filtre").ToLower(cul)]).Font = new System.Drawing.Font(((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName("LabTitol", "filtre").ToLower(cul)]).Font.Name, 12, ((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_" + Dbasic.Other.FixRuntimeControlName("LabTitol", "filtre").ToLower(cul)]).Font.Style);
            
                // Positioning & Size
                _parent = Dbasic.Other.FixRuntimeControlName("PanFilt", "filtre").ToLower(cul);
                // The combo lists field names. It is empty here and filled by __filtre_ferfilt.
                Dbasic.EnhancedControls.CEnhancedCombo c_combo = new Dbasic.EnhancedControls.CEnhancedCombo(this);
                c_combo.name = "_" + Dbasic.Other.FixRuntimeControlName("combcampsF", "filtre").ToLower(cul);
                c_combo.Left = 45;
                c_combo.Top = 45;
                c_combo.Width = 90;
                c_combo.Height = 25;
                // Style (default values)
                c_combo.BackColor = Color.White;
                c_combo.ForeColor = Color.Black;
                ((Control)htControls["_" + _parent]).Controls.Add(c_combo);
                htControls.Remove(c_combo.name); htControls.Add(c_combo.name, c_combo);
                c_combo.AddEvents();
            
                // Positioning & Size
                _parent = Dbasic.Other.FixRuntimeControlName("PanFilt", "filtre").ToLower(cul);
                // The text box starts empty. It is 21 units high, while the other controls are 25.
                Dbasic.EnhancedControls.CEnhancedTextBox c_textbox = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
                c_textbox.name = "_" + Dbasic.Other.FixRuntimeControlName("Textfilt", "filtre").ToLower(cul);
                c_textbox.Left = 45;
                c_textbox.Top = 80;
                c_textbox.Width = 90;
                c_textbox.Height = 21;
                c_textbox.Text = "";
                // Style (default values)
                c_textbox.BackColor = Color.FromArgb(255, 255, 255);
                c_textbox.ForeColor = Color.Black;
                ((Control)htControls["_" + _parent]).Controls.Add(c_textbox);
                htControls.Remove(c_textbox.name); htControls.Add(c_textbox.name, c_textbox);
                c_textbox.AddEvents();
            
                // Positioning & Size
                _parent = Dbasic.Other.FixRuntimeControlName("PanFilt", "filtre").ToLower(cul);
                // Button captions come from __idi4_mot keys, so they follow the loaded language.
                Dbasic.EnhancedControls.CEnhancedButton c_button = new Dbasic.EnhancedControls.CEnhancedButton(this);
                c_button.name = "_" + Dbasic.Other.FixRuntimeControlName("BtnCanc", "filtre").ToLower(cul);
                c_button.Left = 35;
                c_button.Top = 110;
                c_button.Width = 65;
                c_button.Height = 25;
                // Style
                c_button.Text = __idi4_mot("filtre.btncanc");
                c_button.BackColor = Color.FromArgb(212, 208, 200);
                c_button.ForeColor = Color.Black;
                ((Control)htControls["_" + _parent]).Controls.Add(c_button);
                htControls.Remove(c_button.name); htControls.Add(c_button.name, c_button);
                c_button.AddEvents();
            
                // Positioning & Size
                _parent = Dbasic.Other.FixRuntimeControlName("PanFilt", "filtre").ToLower(cul);
                Dbasic.EnhancedControls.CEnhancedButton c_button2 = new Dbasic.EnhancedControls.CEnhancedButton(this);
                c_button2.name = "_" + Dbasic.Other.FixRuntimeControlName("BtnFiltrar", "filtre").ToLower(cul);
                c_button2.Left = 145;
                c_button2.Top = 110;
                c_button2.Width = 80;
                c_button2.Height = 25;
                // Style
                c_button2.Text = __idi4_mot("filtre.btnfiltrar");
                c_button2.BackColor = Color.FromArgb(212, 208, 200);
                c_button2.ForeColor = Color.Black;
                ((Control)htControls["_" + _parent]).Controls.Add(c_button2);
                htControls.Remove(c_button2.name); htControls.Add(c_button2.name, c_button2);
                c_button2.AddEvents();
            
                // Positioning & Size
                _parent = Dbasic.Other.FixRuntimeControlName("PanFilt", "filtre").ToLower(cul);
                // The Unfilter button sits below Filter. __filtre_modefilt shows it only while a
                // filter is active.
                Dbasic.EnhancedControls.CEnhancedButton c_button3 = new Dbasic.EnhancedControls.CEnhancedButton(this);
                c_button3.name = "_" + Dbasic.Other.FixRuntimeControlName("BtnDesFiltrar", "filtre").ToLower(cul);
                c_button3.Left = 145;
                c_button3.Top = 140;
                c_button3.Width = 80;
                c_button3.Height = 25;
                // Style
                c_button3.Text = __idi4_mot("filtre.btndesfiltrar");
                c_button3.BackColor = Color.FromArgb(212, 208, 200);
                c_button3.ForeColor = Color.Black;
                ((Control)htControls["_" + _parent]).Controls.Add(c_button3);
                htControls.Remove(c_button3.name); htControls.Add(c_button3.name, c_button3);
                c_button3.AddEvents();
                // This explicitly routes Unfilter clicks to DesFiltrar, the routine the See-all
                // menu calls as __filtre_desfiltrar.
                AddRuntimeEvent("_" + Dbasic.Other.FixRuntimeControlName("BtnDesFiltrar", "filtre"), "click", "_" + Dbasic.Other.FixRuntimeControlName("DesFiltrar", "filtre"));
                // Setting "false" makes __filtre_modefilt fill the combo right after this build.
                var__filtre_panfet = "false";
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_filtre_crearfilt");
                return "";
            }
        }
        /// <summary>
        /// This refills the combo with field names var__camps_nom[0] to var__camps_nom[count-1].
        /// </summary>
        private string __filtre_ferfilt()
        {
            try
            {
                ((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__filtre_combcampsf"]).Items.Clear();
                // For example, a count of "3" gives _last 2, and the loop adds indices 0, 1 and 2.
                // An empty count gives -1, and the loop does not run.
                double _last = (var__camps_countc == "" ? 0 : double.Parse(var__camps_countc, cul)) - 1;
                for (double _i = 0; _i <= _last; _i += 1)
                {
                    // A null field name is added as an empty string so the combo keeps one entry
                    // per index.
                    string _nom = var__camps_nom[(int) _i];
                    ((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__filtre_combcampsf"]).Items.Add(_nom == null ? "" : _nom);
                }
                ((Dbasic.EnhancedControls.CEnhancedCombo)htControls["_" + Dbasic.Other.FixRuntimeControlName("CombCampsF", "filtre").ToLower(cul)]).SelectedIndex = 0;
                // The list is marked as filled for the current table, and the view is marked as
                // not filtered.
                var__filtre_panfet = "true";
                var__filtre_filtrat = "false";
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_filtre_ferfilt");
                return "";
            }
        }
        /// <summary>
        /// Opening the filter panel disables the top menus until the panel is closed. The panel is
        /// then created and filled, but only when their flags are "false".
        /// </summary>
        private string __filtre_modefilt()
        {
            try
            {
                __main_veumenus("false");
                if (LCompareEqual(var__filtre_pancre, "false"))
                {
                    __filtre_crearfilt();
                }
                if (LCompareEqual(var__filtre_panfet, "false"))
                {
                    __filtre_ferfilt();
                }
                ((Dbasic.EnhancedControls.CEnhancedButton)htControls["_" + Dbasic.Other.FixRuntimeControlName("BtnDesFiltrar", "filtre").ToLower(cul)]).Visible = bool.Parse(var__filtre_filtrat.ToLower(cul));
                ((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__filtre_panfilt"]).Visible = true;
                ((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__filtre_panfilt"]).BringToFront();
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_filtre_modefilt");
                return "";
            }
        }
        /// <summary>
        /// Cancel hides the filter panel and re-enables the menus. It leaves any current filter and
        /// the flags unchanged.
        /// </summary>
        private string __filtre_btncanc_click()
        {
            try
            {
                ((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__filtre_panfilt"]).Visible = false;
                __main_veumenus("true");
                return "";
            }
            catch (Exception ex2)
            {
                ShowError(ex2, "_filtre_btncanc_click");
                return "";
            }
        }
        // endregion Dbasic methods
	}
}
