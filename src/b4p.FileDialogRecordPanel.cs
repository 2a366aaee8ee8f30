/*
 * Supplies two sets of helpers over shared b4p state. One set builds file names, extensions and
 * filter strings for the shared open and save dialogs and keeps a capped recent-files ArrayList.
 * The other set builds a label and text box per field from the var__camps_ arrays and moves values
 * between those boxes, grid row var__main_numfila and the SQL builders for TblPrinc. Controls and
 * the recent list are looked up in htControls under "_" plus a lower-cased FixRuntimeControlName
 * key, so an entry must be registered before it is read. Each method catches any exception,
 * reports it through ShowError with its own name and returns "".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using Microsoft.Win32;
using Dbasic;
using Dbasic.EnhancedControls;
using System.Data.SQLite;

namespace Dbasic {
    public partial class b4p {

        //FUNCIONS-------------
        private string __dialegarx_getnomsimple(string var__dialegarx_n) {
            string var__dialegarx_x = "";

            try {
                var__dialegarx_n = __dialegarx_getnom(var__dialegarx_n);
                // The index is passed along as text and parsed back as a double below. IndexOf
                // gives -1 when the name has no dot, and int.ToString never yields "".
                var__dialegarx_x = var__dialegarx_n.IndexOf(".", 0).ToString(cul);

                if (double.Parse(var__dialegarx_x == "" ? "0" : var__dialegarx_x, cul) > -1) {
                    // Everything from the first dot on is removed: for "dades.db" the dot is at 5
                    // and Remove(5, 8 - 5) leaves "dades"; for "a.b.c" only "a" remains.
                    return var__dialegarx_n.Remove((int)(double.Parse(var__dialegarx_x == "" ? "0" : var__dialegarx_x, cul)), (int)(double.Parse(var__dialegarx_n.Length.ToString(cul), cul) - double.Parse(var__dialegarx_x == "" ? "0" : var__dialegarx_x, cul)));
                } else {
                    // Two spaces mark a name without a dot; __dialegarx_msgnoexist shows nothing
                    // for that same value.
                    return "  ";
                }
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_getnomsimple");
                return "";
            }            
        }

        /// <summary>
        /// Gives the directory part of a full path; Path.GetDirectoryName yields null for a root or
        /// null path, and an exception it throws is reported and turned into "".
        /// </summary>
        private string __dialegarx_getdir(string var__dialegarx_n) {
            try {
                return System.IO.Path.GetDirectoryName(var__dialegarx_n);
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_getdir");
                return "";
            }
        }

        /// <summary>
        /// Keeps what follows the first dot of the __dialegarx_getnom result: for "dades.db" the
        /// dot is at 5 and Remove(0, 6) leaves "db", "a.b.c" leaves "b.c", and a name with no dot
        /// gives IndexOf -1, so Remove(0, 0) returns the whole name.
        /// </summary>
        private string __dialegarx_getext(string var__dialegarx_n) {
            string var__dialegarx_x = "";

            try {
                var__dialegarx_n = __dialegarx_getnom(var__dialegarx_n);
                var__dialegarx_x = var__dialegarx_n.IndexOf(".", 0).ToString(cul);

                return var__dialegarx_n.Remove(0, (int)((var__dialegarx_x == "" ? 0 : double.Parse(var__dialegarx_x, cul)) + 1));
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_getext");
                return "";
            }
        }

        /// <summary>
        /// Swaps the extension of var__dialegarx_nomarx in that field; the return value is always
        /// "". With nomarx ending in dades.db and novaext "bak", ".db" becomes ".bak". Replace
        /// changes every occurrence of the old extension in the whole path, folder names included.
        /// </summary>
        private string __dialegarx_setext(string var__dialegarx_novaext) {
            string var__dialegarx_extvella = "";

            try {
                var__dialegarx_extvella = "." + __dialegarx_getext(var__dialegarx_nomarx);
                var__dialegarx_novaext = "." + var__dialegarx_novaext;
                var__dialegarx_nomarx = var__dialegarx_nomarx.Replace(var__dialegarx_extvella, var__dialegarx_novaext);
                return "";
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_setext");
                return "";
            }
        }

        /// <summary>
        /// Reads entry index of the recent-files ArrayList and returns it without extension through
        /// __dialegarx_getnomsimple. An empty index means 0; an index outside the list, or a list
        /// never created by __dialegarx_ferrecent, throws and gives "".
        /// </summary>
        private string __dialegarx_getnommenu(string var__dialegarx_index) {
            try {
                return __dialegarx_getnomsimple(((System.Collections.ArrayList)htControls["_" + Dbasic.Other.FixRuntimeControlName("ArRec", "dialegarx").ToLower(cul)])[(int)(var__dialegarx_index == "" ? 0 : double.Parse(var__dialegarx_index, cul))].ToString());
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_getnommenu");
                return "";
            }
        }

        /// <summary>
        /// Appends one description|pattern pair to the Filter of both dialogs, which get the same
        /// text. From "", ("Bases", "db", "true") gives "Bases|*.db"; a second call ("Tots", "*.*",
        /// "false") adds the separating "|" and gives "Bases|*.db|Tots|*.*".
        /// </summary>
        private string __dialegarx_afgfilt(string var__dialegarx_filt, string var__dialegarx_e, string var__dialegarx_opcast) {
            try {
                // Only the open dialog's filter decides whether a separator is needed, so the save
                // dialog stays in step only while both are changed through these helpers.
                if (__main_opendialog1.Filter != "") {
                    var__dialegarx_filt = "|" + var__dialegarx_filt;
                }

                // With opcast "true" the bare extension becomes a *. pattern; otherwise e is used
                // as given.
                if (LCompareEqual(var__dialegarx_opcast, "true")) {
                    var__dialegarx_e = "*." + var__dialegarx_e;
                }

                // The pair is set in two steps; the intermediate text ending in "|" still splits
                // into an even number of parts, which the Filter setter requires.
                __main_opendialog1.Filter = __main_opendialog1.Filter + var__dialegarx_filt + "|";
                __main_opendialog1.Filter = __main_opendialog1.Filter + var__dialegarx_e;

                __main_savedialog1.Filter = __main_savedialog1.Filter + var__dialegarx_filt + "|";
                __main_savedialog1.Filter = __main_savedialog1.Filter + var__dialegarx_e;

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_afgfilt");
                return "";
            }
        }

        /// <summary>
        /// Widens the last pattern of both filters by one extension: "Bases|*.db" with "sqlite"
        /// gives "Bases|*.db;*.sqlite". It needs a pair already present; on an empty filter the
        /// text has one part only, the setter throws and ShowError reports it.
        /// </summary>
        private string __dialegarx_afgext(string var__dialegarx_e) {
            try {
                __main_opendialog1.Filter = __main_opendialog1.Filter + ";*." + var__dialegarx_e;

                __main_savedialog1.Filter = __main_savedialog1.Filter + ";*." + var__dialegarx_e;

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_afgext");
                return "";
            }
        }

        /// <summary>
        /// Empties both filters, so the next __dialegarx_afgfilt starts a fresh list without a
        /// leading "|".
        /// </summary>
        private string __dialegarx_clearfilt() {
            try {
                __main_opendialog1.Filter = "";
                __main_savedialog1.Filter = "";

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_clearfilt");
                return "";
            }
        }

        /// <summary>
        /// Puts a new empty ArrayList in htControls as the recent-files list. Until this has run,
        /// the other recent-list methods cast a missing entry and fail through ShowError.
        /// </summary>
        private string __dialegarx_ferrecent() {
            try {
                ArrayList teminecsa_llista = new ArrayList();
                string var__dialegarx_menuname = "_" + Dbasic.Other.FixRuntimeControlName("ArRec", "dialegarx").ToLower(cul);

                // Hashtable.Add throws on an existing key, so any earlier list is removed first;
                // Remove on a missing key does nothing.
                htControls.Remove(var__dialegarx_menuname);
                htControls.Add(var__dialegarx_menuname, teminecsa_llista);

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_ferrecent");
                return "";
            }
        }

        /// <summary>
        /// Hands the file name and the list name "DialegArx.ArRec" to __gestfiles_llegirarl, then
        /// calls the sub whose name is in var__dialegarx_inirecsub. A name with no sub in htSubs
        /// gives a null delegate, so the call throws and ShowError reports it.
        /// </summary>
        private string __dialegarx_llegirrec(string var__dialegarx_n) {
            try {
                __gestfiles_llegirarl(var__dialegarx_n, "DialegArx.ArRec");
                ((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName(var__dialegarx_inirecsub, "dialegarx").ToLower(cul)])();

                return "";

            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_llegirrec");
                return "";
            }
        }

        /// <summary>
        /// Hands the same list name to __gestfiles_escriuarl; unlike __dialegarx_llegirrec, no sub
        /// is called afterwards.
        /// </summary>
        private string __dialegarx_escriurec(string var__dialegarx_n) {
            try {
                __gestfiles_escriuarl(var__dialegarx_n, "DialegArx.ArRec");

                return "";

            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_escriurec");
                return "";
            }
        }

        /// <summary>
        /// Puts var__dialegarx_nomarx at the top of the recent list, trims the list and then calls
        /// the var__dialegarx_inirecsub sub. A limit of "" or 0 leaves the list as it is and calls
        /// no sub.
        /// </summary>
        private string __dialegarx_afegrec() {
            try {
                if (double.Parse(var__dialegarx_numrecent == "" ? "0" : var__dialegarx_numrecent, cul) > 0) {
                    ((ArrayList)htControls["_" + Dbasic.Other.FixRuntimeControlName("ArRec", "dialegarx").ToLower(cul)]).Insert(0, var__dialegarx_nomarx);
                    // The insert must come first: __dialegarx_elimrec searches from index 1, past
                    // the entry just put at 0, for an older copy of the same name.
                    __dialegarx_elimrec();
                    ((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName(var__dialegarx_inirecsub, "dialegarx").ToLower(cul)])();
                }

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_afegrec");
                return "";
            }
        }

        /// <summary>
        /// Removes one entry: an older copy of var__dialegarx_nomarx if it lies within the limit,
        /// otherwise the entry at index var__dialegarx_numrecent if the list reaches that far. With
        /// a limit of 4 and [new, a, b, c, d], no copy is found, so d at index 4 goes; with [new,
        /// a, new], the copy at 2 goes.
        /// </summary>
        private string __dialegarx_elimrec() {
            string var__dialegarx_posel = "";

            try {
                // Searches indexes 1 through var__dialegarx_numrecent, or to the end of a list
                // that holds no more entries than that.
                var__dialegarx_posel = ((ArrayList)htControls["_" + Dbasic.Other.FixRuntimeControlName("ArRec", "dialegarx").ToLower(cul)]).IndexOf(var__dialegarx_nomarx, 1, Math.Min((int)(var__dialegarx_numrecent == "" ? 0 : double.Parse(var__dialegarx_numrecent, cul)), ((ArrayList)htControls["_" + Dbasic.Other.FixRuntimeControlName("ArRec", "dialegarx").ToLower(cul)]).Count - 1)).ToString(cul);

                // IndexOf gives -1 both when nothing matches and when the range is empty, as for a
                // one-entry list, where min(limit, Count - 1) is 0.
                if (LCompareEqual(var__dialegarx_posel, (-1).ToString(cul))) {
                    var__dialegarx_posel = var__dialegarx_numrecent;
                }

                // A list still below the limit keeps its entries.
                if ((var__dialegarx_posel == "" ? 0 : double.Parse(var__dialegarx_posel, cul)) < ((ArrayList)htControls["_" + Dbasic.Other.FixRuntimeControlName("ArRec", "dialegarx").ToLower(cul)]).Count) {
                    ((ArrayList)htControls["_" + Dbasic.Other.FixRuntimeControlName("ArRec", "dialegarx").ToLower(cul)]).RemoveAt((int)(var__dialegarx_posel == "" ? 0 : double.Parse(var__dialegarx_posel, cul)));
                }

                // Only one entry is removed per call, so a list that was already longer than the
                // limit stays longer.
                return "";
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_elimrec");
                return "";
            }
        }

        /// <summary>
        /// Shows a modal OK box with the __dialegarx_getnom result and var__dialegarx_frasnoex,
        /// under the caption var__dialegarx_titolgua. The two-space value that
        /// __dialegarx_getnomsimple gives for a name without a dot shows no box.
        /// </summary>
        private string __dialegarx_msgnoexist(string var__dialegarx_n) {
            try {
                if (!LCompareEqual(var__dialegarx_n, "  ")) {
                    MessageBox.Show(__dialegarx_getnom(var__dialegarx_n) + " " + var__dialegarx_frasnoex, var__dialegarx_titolgua, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                }

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_dialegarx_msgnoexist");
                return "";
            }
        }

        /// <summary>
        /// Rebuilds the record panel with one text box and one label per field, stacked down
        /// Panel1. Each box is registered in htControls under its var__camps_nomprf name and each
        /// label under "Lab" plus its var__camps_nom name. It has to run before the other __pan1_
        /// methods that look these boxes up.
        /// </summary>
        private string __pan1_ferpanel1() {
            string var__pan1_actdalt = "";
            string var__pan1_j = "";
            string var__pan1_nomcont = "";
            string var__pan1_np = "";
            string var__pan1_altt = "";
            double var__pan1_alt;
            double var__pan1_j1;
            string var__pan1_fixref;
            CEnhancedTextBox var__pan1_escrivetext;
            string var__pan1_fixref1;
            CEnhancedLabel var__pan1_label;

            try {
                // The previous controls are disposed first; otherwise the Remove and Add below
                // would replace their registry entries while the old controls stayed inside the
                // panel.
                __pan1_borrarpan();

                ((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName("Main.Panel1", "pan1").ToLower(cul)]).BringToFront();
                ((Control)__main_panbtn).BringToFront();

                // Grows a short panel. Height is compared in units divided by fixY, so with fixY 2
                // a height of 400 counts as 200, which is below 210, and becomes 245 * 2 = 490.
                if ((double)(((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName("Main.Panel1", "pan1").ToLower(cul)]).Height/fixY) < 210) {
                    ((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName("Main.Panel1", "pan1").ToLower(cul)]).Height = (int)(245*fixY);
                }

                // actdalt is the top of the next row, starting 10 pixels down; j and j1 hold the
                // same field index, as text and as a number.
                var__pan1_actdalt = "10";
                var__pan1_j = "0";

                // Fields run from 0 to countc - 1; an empty countc gives -1 and no rows are built.
                var__pan1_alt = ((var__camps_countc == "" ? 0 : double.Parse(var__camps_countc, cul)) - 1d);
                var__pan1_j1 = (var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul));
                while (var__pan1_j1 <= var__pan1_alt) {
                    var__pan1_nomcont = var__camps_nom[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";

                    var__pan1_np = var__camps_nomprf[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    var__pan1_altt = var__camps_altc[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";

                    var__pan1_fixref = Dbasic.Other.FixRuntimeControlName("Main.Panel1", "pan1").ToLower(cul);
                    var__pan1_escrivetext = new CEnhancedTextBox(this);
                    var__pan1_escrivetext.name = "_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul);
                    ((Control)var__pan1_escrivetext).Left = 76;
                    ((Control)var__pan1_escrivetext).Top = (int)(var__pan1_actdalt == "" ? 0 : double.Parse(var__pan1_actdalt, cul));
                    ((Control)var__pan1_escrivetext).Width = 150;
                    ((Control)var__pan1_escrivetext).Height = (int)(var__pan1_altt == "" ? 0 : double.Parse(var__pan1_altt, cul));
                    ((Control)var__pan1_escrivetext).Text = "";
                    ((Control)var__pan1_escrivetext).BackColor = Color.FromArgb(255, 255, 255);
                    ((Control)var__pan1_escrivetext).ForeColor = Color.Black;
                    ((Control)htControls["_" + var__pan1_fixref]).Controls.Add((Control)var__pan1_escrivetext);
                    // Removing first lets a rebuild replace an entry of the same name instead of
                    // Add throwing on the duplicate key.
                    htControls.Remove(var__pan1_escrivetext.name);
                    htControls.Add(var__pan1_escrivetext.name, var__pan1_escrivetext);
                    var__pan1_escrivetext.AddEvents();
                    // Boxes taller than 25 become multiline and take their height times fixY;
                    // shorter ones keep the unscaled height set above.
                    if ((var__pan1_altt == "" ? 0 : double.Parse(var__pan1_altt, cul)) > 25) {
                        ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).multiline = true;
                        ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Height = (int)((var__pan1_altt == "" ? 0 : double.Parse(var__pan1_altt, cul)) * fixY);
                    }

                    var__pan1_fixref1 = Dbasic.Other.FixRuntimeControlName("Main.Panel1", "pan1").ToLower(cul);
                    var__pan1_label = new CEnhancedLabel(this);
                    var__pan1_label.name = "_" + Dbasic.Other.FixRuntimeControlName("Lab" + var__pan1_nomcont, "pan1").ToLower(cul);
                    var__pan1_label.Left = 2;
                    var__pan1_label.Top = (int)(var__pan1_actdalt == "" ? 0 : double.Parse(var__pan1_actdalt, cul));
                    var__pan1_label.Width = 74;
                    var__pan1_label.Height = 20;
                    var__pan1_label.Text = var__pan1_nomcont;
                    var__pan1_label.BackColor = Color.FromArgb(-2830136);
                    var__pan1_label.ForeColor = Color.Black;
                    ((Control)htControls["_" + var__pan1_fixref1]).Controls.Add((Control)var__pan1_label);
                    htControls.Remove(var__pan1_label.name);
                    htControls.Add(var__pan1_label.name, var__pan1_label);
                    ((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName("Lab" + var__pan1_nomcont, "pan1").ToLower(cul)]).BackColor = Color.FromArgb(255, 255, 255);

                    // Each box's keypress goes to the runtime sub named CampObert in module pan1.
                    AddRuntimeEvent("_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1"), "keypress", "_" + Dbasic.Other.FixRuntimeControlName("CampObert", "pan1"));

                    // The next row starts one pixel below this one: with Nom 60 high and Edat 20
                    // high, the tops are 10 and 71, and a third row would start at 92. Tops are
                    // not multiplied by fixY.
                    var__pan1_actdalt = ((var__pan1_actdalt == "" ? 0 : double.Parse(var__pan1_actdalt, cul)) + (var__pan1_altt == "" ? 0 : double.Parse(var__pan1_altt, cul)) + 1.0).ToString(cul);
                    // Both counters move together; j1 drives the loop and j the array index.
                    var__pan1_j = (var__pan1_j1 = var__pan1_j1 + 1d).ToString(cul);
                }

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_pan1_ferpanel1");
                return "";
            }
        }

        /// <summary>
        /// Disposes each control that this.Other.GetControls lists for Panel1 in module pan1 and
        /// drops its htControls entry. An empty list runs the loop zero times. The names go into
        /// the field var__pan1_nomcont, not into a local.
        /// </summary>
        private string __pan1_borrarpan() {
            string var__pan1_j = "";
            string var__pan1_alt;
            double var__pan1_j1;
            string var__pan1_fixref;
            string var__pan1_fixref1;

            try {
                var__pan1_nomcont = this.Other.GetControls("pan1", "Main.Panel1");

                var__pan1_j = "0";
                var__pan1_alt = (var__pan1_nomcont.GetLength(0) - 1d).ToString(cul);
                var__pan1_j1 = (var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul));
                while (var__pan1_j1 <= (var__pan1_alt == "" ? 0 : double.Parse(var__pan1_alt, cul))) {
                    // propName gives the registry key to remove and is read before the control is
                    // disposed.
                    var__pan1_fixref = ((IEnhancedControl)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_nomcont[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "", "pan1").ToLower(cul)]).propName;

                    // Disposing also takes the control out of Panel1's Controls collection.
                    var__pan1_fixref1 = Dbasic.Other.FixRuntimeControlName(var__pan1_nomcont[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "", "pan1").ToLower(cul);
                    ((Control)htControls["_" + var__pan1_fixref1]).Dispose();

                    htControls.Remove(var__pan1_fixref);
                    var__pan1_j = (var__pan1_j1 = var__pan1_j1 + 1d).ToString(cul);
                }

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_pan1_borrarpan");
                return "";
            }
        }

        /// <summary>
        /// While var__pan1_escrcamp is "false", marks the keypress as handled on the text box named
        /// by sender without its first character, and moves focus to Panel1. __pan1_obrirpan sets
        /// the flag to "true".
        /// </summary>
        private string __pan1_campobert(string var__pan1_key) {
            try {
                if (LCompareEqual(var__pan1_escrcamp, "false")) {
                    ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(Dbasic.Other.UnfixModuleName(sender.Substring(1, sender.Length - 1)), "pan1").ToLower(cul)]).handled = true;
                    ((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName("Main.Panel1", "pan1").ToLower(cul)]).Focus();
                }

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_pan1_campobert");
                return "";
            }
        }

        /// <summary>
        /// Copies row var__main_numfila of the main grid into the field boxes, matching
        /// var__camps_nom columns to var__camps_nomprf boxes, and shows the row number counted from
        /// 1, so row 0 shows "1". With no rows in the view, the boxes are emptied and the number
        /// shows "0".
        /// </summary>
        private string __pan1_llegirfila() {
            string var__pan1_j = "";
            string var__pan1_nomcont = "";
            string var__pan1_sevnpf = "";
            double var__pan1_alt;
            double var__pan1_j1;


            try {
                // DefaultView.Count counts only the rows the view shows, which may be fewer than
                // the rows in dataTable.
                if (((CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Count > 0) {
                    var__pan1_j = "0";
                    var__pan1_alt = (var__camps_countc == "" ? 0 : double.Parse(var__camps_countc, cul)) - 1;
                    var__pan1_j1 = (var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul));

                    while (var__pan1_j1 <= var__pan1_alt) {
                        var__pan1_nomcont = var__camps_nom[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                        var__pan1_sevnpf = var__camps_nomprf[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";

                        ((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_sevnpf, "pan1").ToLower(cul)]).Text = (string)((CEnhancedTable)htControls["__main_tbl1"]).GetCell(var__pan1_nomcont, (int)(var__main_numfila), true);
                        var__pan1_j = (var__pan1_j1 = var__pan1_j1 + 1d).ToString(cul);
                    }
                    __main_labnumfil.Text = (var__main_numfila + 1).ToString(cul);
                } else {
                    __pan1_buidarpanel();
                    __main_labnumfil.Text = "0";
                }
                return "";
            } catch (Exception ex) {
                ShowError(ex, "_pan1_llegirfila");
                return "";
            }
        }

        /// <summary>
        /// Starts an insert statement for TblPrinc, adds each field box's text in var__camps_
        /// order, then runs the statement with an empty second argument.
        /// </summary>
        private string __pan1_escriufila() {
            string var__pan1_j = "";
            string var__pan1_nomcont = "";
            string var__pan1_np = "";
            string var__pan1_sevnpf = "";
            string var__pan1_t = "";
            string var__pan1_fixref;
            double var__pan1_alt;
            double var__pan1_j1;

            try {
                __sqlb3_inifrasinser("TblPrinc");

                var__pan1_j = "0";
                var__pan1_alt = (var__camps_countc == "" ? 0 : double.Parse(var__camps_countc, cul)) - 1;
                var__pan1_j1 = (var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul));

                while (var__pan1_j1 <= var__pan1_alt) {
                    var__pan1_nomcont = var__camps_nom[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    var__pan1_np = var__camps_nomprf[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    var__pan1_t = var__camps_tipus[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    // __pan1_prepfila runs before the text is read, so the value added is the
                    // cleaned one, which has also been written into grid row var__main_numfila.
                    __pan1_prepfila(var__pan1_nomcont, var__pan1_np, var__pan1_t);
                    var__pan1_fixref = "TblPrinc";
                    var__pan1_sevnpf = var__camps_nomprf[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    __sqlb3_afgitemnovfil(var__pan1_fixref, ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_sevnpf, "pan1").ToLower(cul)]).Text);
                    var__pan1_j = (var__pan1_j1 = var__pan1_j1 + 1d).ToString(cul);
                }
                __sqlb3_exenovafil("TblPrinc", "");

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_pan1_escriufila");
                return "";
            }
        }

        /// <summary>
        /// Cleans each field the same way as __pan1_escriufila, but adds name and value pairs to a
        /// change statement for TblPrinc. The statement is then run for the row id in
        /// var__pan1_numrowid.
        /// </summary>
        private string __pan1_edifila(string var__pan1_numrowid) {
            string var__pan1_j = "";
            string var__pan1_nomcont = "";
            string var__pan1_sevnom = "";
            string var__pan1_np = "";
            string var__pan1_sevnpf = "";
            string var__pan1_t = "";
            string var__pan1_fixref;
            double var__pan1_alt;
            double var__pan1_j1;

            try {
                __sqlb3_inifrascanvfila("TblPrinc");

                var__pan1_j = "0";
                var__pan1_alt = (var__camps_countc == "" ? 0 : double.Parse(var__camps_countc, cul)) - 1;
                var__pan1_j1 = (var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul));

                while (var__pan1_j1 <= var__pan1_alt) {
                    var__pan1_nomcont = var__camps_nom[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    var__pan1_np = var__camps_nomprf[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    var__pan1_t = var__camps_tipus[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    __pan1_prepfila(var__pan1_nomcont, var__pan1_np, var__pan1_t);
                    var__pan1_fixref = "TblPrinc";

                    var__pan1_sevnom = var__camps_nom[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    var__pan1_sevnpf = var__camps_nomprf[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";

                    __sqlb3_afgitemcanvfila(var__pan1_fixref, var__pan1_sevnom, ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_sevnpf, "pan1").ToLower(cul)]).Text);
                    var__pan1_j = (var__pan1_j1 = var__pan1_j1 + 1d).ToString(cul);
                }
                __sqlb3_execanvfila("TblPrinc", var__pan1_numrowid);

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_pan1_edifila");
                return "";
            }
        }

        /// <summary>
        /// Cleans one field box in place and copies its text into column var__pan1_n of grid row
        /// var__main_numfila. Type "1" is numeric: "3,5" becomes "3.5", and text that
        /// this.Other.IsNumber answers with "false" becomes "0". Any other type has apostrophes
        /// turned into backquotes and asterisks into ¤.
        /// </summary>
        private string __pan1_prepfila(string var__pan1_n, string var__pan1_np, string var__pan1_t) {
            try {
                if (LCompareEqual(var__pan1_t, "1")) {
                    ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Text = ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Text.Replace(",", ".");
                    // Only the exact string "false" resets the value; any other result of IsNumber
                    // keeps the text.
                    if (this.Other.IsNumber(((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Text) == "false") {
                        ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Text = "0";
                    }
                } else {
                    ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Text = ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Text.Replace("'", '`'.ToString(cul));
                    ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Text = ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Text.Replace("*", '¤'.ToString(cul));
                }

                ((CEnhancedTable)htControls["__main_tbl1"]).SetCell(var__pan1_n, (int)var__main_numfila, ((CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_np, "pan1").ToLower(cul)]).Text);

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_pan1_prepfila");
                return "";
            }
        }

        /// <summary>
        /// Sets the text of each field box, one per var__camps_nomprf entry up to countc - 1, to ""
        /// through IText. The boxes stay in place and the grid is not touched.
        /// </summary>
        private string __pan1_buidarpanel() {
            string var__pan1_j = "";
            string var__pan1_sevnprf = "";
            double var__pan1_alt;
            double var__pan1_j1;

            try {
                var__pan1_j = "0";
                var__pan1_alt = (var__camps_countc == "" ? 0 : double.Parse(var__camps_countc, cul)) - 1d;
                var__pan1_j1 = (var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul));
                while (var__pan1_j1 <= var__pan1_alt) {
                    var__pan1_sevnprf = var__camps_nomprf[(int)(var__pan1_j == "" ? 0 : double.Parse(var__pan1_j, cul))] ?? "";
                    ((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__pan1_sevnprf, "pan1").ToLower(cul)]).Text = "";

                    var__pan1_j = (var__pan1_j1 = var__pan1_j1 + 1d).ToString(cul);
                }

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_pan1_buidarpanel");
                return "";
            }
        }

        /// <summary>
        /// Opens the panel for typing. With var__pan1_escrcamp set to "true", the "false" test in
        /// __pan1_campobert no longer holds. The caret goes to the start of the first field's box,
        /// which gets focus. That box must exist from __pan1_ferpanel1; otherwise the lookup fails
        /// and ShowError reports it.
        /// </summary>
        private string __pan1_obrirpan() {
            try {
                var__pan1_escrcamp = "true";
                ((TextBoxBase)(CEnhancedTextBox)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__camps_nomprf[0] ?? "", "pan1").ToLower(cul)]).SelectionStart = 0;
                ((Control)htControls["_" + Dbasic.Other.FixRuntimeControlName(var__camps_nomprf[0] ?? "", "pan1").ToLower(cul)]).Focus();

                return "";
            } catch (Exception ex) {
                ShowError(ex, "_pan1_obrirpan");
                return "";
            }
        }

    }

}
