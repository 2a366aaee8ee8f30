/*
 * Runs the panel where the user defines the fields of a new database and the checks behind it.
 * ferformdef builds the panel's controls and stores each one in the shared htControls table under
 * an underscore-prefixed, lower-cased key. The event handlers then fetch the controls by those
 * keys, so ferformdef must run before any handler. The ArNomRepes list is stored in the same table
 * and holds one entry per table row; nomvalit checks new names against it for duplicates.
 * btndeffet hands the finished field list to the sqlb3 and main routines that build and open the
 * database.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using System.Data.SQLite;

using Dbasic.EnhancedControls;

namespace Dbasic
{
	public partial class b4p{
		/// <summary>
		/// Copies the selected row of TaulaCamps into the editing controls: the first column's
		/// value goes into the name box, TipusN into the type combo and Height into the tall-field
		/// checkbox. An empty row string is read as row 0, and "3" becomes row 3. The TipusN and
		/// Height cells are unboxed straight to double, so a cell holding any other type throws and
		/// lands in the catch.
		/// </summary>
		private string __definir_taulacamps_selectionchanged(string var__definir_colname, string var__definir_row){
			try
			{
				((CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text = System.Convert.ToString(((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell(((CEnhancedTable)htControls["__definir_taulacamps"]).TableStyles[0].GridColumnStyles[0].MappingName, (int)((var__definir_row == "") ? 0d : Convert.ToDouble(var__definir_row, cul)), true), cul);
				((CEnhancedCombo)htControls["__definir_combtipcamp"]).SelectedIndex = ((int)(double)(((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell("TipusN", (int)((var__definir_row == "") ? 0d : Convert.ToDouble(var__definir_row, cul)), false)));
				// 25 sits between the two heights calcheigth produces: a stored 60 ticks the
				// checkbox and a stored 20 clears it.
				if (((double)(((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell("Height", (int)((var__definir_row == "") ? 0d : Convert.ToDouble(var__definir_row, cul)), false))) > 25)
				{
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Checked = true;
				}
				else
				{
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Checked = false;
				}
				((CEnhancedButton)htControls["__definir_butcanviar"]).Enabled = true;
				((CEnhancedButton)htControls["__definir_btnelimcamp"]).Enabled = true;
				return "";
			}
			catch (Exception ex)
			{
				// Like every handler here, errors are shown through ShowError and the method
				// returns an empty string, the same value it returns on success.
				ShowError(ex, "_definir_taulacamps_selectionchanged");
				return "";
			}
		}

		/// <summary>
		/// Deletes the current field row after a Yes/No confirmation whose texts come from
		/// __idi4_mot.
		/// </summary>
		private string __definir_btnelimcamp_click(){
			String var__definir_ccell = "";
			String var__definir_msgaten = "";
			String var__definir_missatge = "";
			try
			{
				// The row number is kept as a string and turned back into an index for both the
				// view and the list, with an empty string treated as 0.
				var__definir_ccell = Convert.ToString(((CEnhancedTable)htControls["__definir_taulacamps"]).CurrentCell.RowNumber, cul);
				var__definir_msgaten = __idi4_mot("msgaten");
				var__definir_missatge = __idi4_mot("msgelimcam");
				// Only a Yes answer deletes.
				if (MessageBox.Show(var__definir_missatge, var__definir_msgaten, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					((CEnhancedTable)htControls["__definir_taulacamps"]).dataTable.DefaultView[(int)((var__definir_ccell == "") ? 0d : Convert.ToDouble(var__definir_ccell, cul))].Delete();
					((CEnhancedTable)htControls["__definir_taulacamps"]).dataTable.AcceptChanges();
					((ArrayList)htControls["_" + Other.FixRuntimeControlName("ArNomRepes", "definir").ToLower(cul)]).RemoveAt(System.Convert.ToInt32((var__definir_ccell == "") ? "0" : var__definir_ccell, cul));
					((CEnhancedButton)htControls["__definir_btnelimcamp"]).Enabled = false;
					((CEnhancedButton)htControls["__definir_butcanviar"]).Enabled = false;
					((CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text = "";
				}
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_definir_btnelimcamp_click");
				return "";
			}
		}

		/// <summary>
		/// Closes the definition panel. When at least one field is defined, it builds the database
		/// from the field list; otherwise it only re-enables the file menu.
		/// </summary>
		private string __definir_btndeffet_click(){
			try
			{
				((CEnhancedPanel)htControls["_" + Other.FixRuntimeControlName("FormDefin", "definir").ToLower(cul)]).Visible = false;
				// Counts rows through DefaultView, so a field list emptied by deletions also takes
				// the else branch.
				if (((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("TaulaCamps", "definir").ToLower(cul)]).dataTable.DefaultView.Count > 0)
				{
					// The build steps run in sequence inside the try, so if one throws, the later
					// ones are skipped and the error goes to ShowError.
					__camps_fnomcampsdef();
					__sqlb3_obrirbase(var__main_nombased);
					__sqlb3_exenovataula("TblConf");
					__sqlb3_borrcolstblprin();
					__sqlb3_fercolsprinc();
					__sqlb3_exenovataula("TblPrinc");
					__sqlb3_obrirtaula("TblPrinc", "Main.Tbl1", "true");
					__sqlb3_ferrowsconf();
					// Resets the last row id before __main_iniciarbase runs against the newly
					// built tables.
					var__main_ultimrowid = "0";
					__main_iniciarbase();
					__main_veumenus("true");
				}
				else
				{
					__main_menarxiu.Enabled = true;
				}
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_definir_btndeffet_click");
				return "";
			}
		}

		/// <summary>
		/// Prepares a blank definition: it switches into definition mode, then empties the field
		/// table and the name list together so they stay aligned.
		/// </summary>
		private string __definir_defnovabase(){
			try
			{
				__definir_modedefinir();
				((CEnhancedTable)htControls["__definir_taulacamps"]).dataTable.Clear();
				((CEnhancedTable)htControls["__definir_taulacamps"]).dataTable.AcceptChanges();
				((ArrayList)htControls["_" + Other.FixRuntimeControlName("ArNomRepes", "definir").ToLower(cul)]).Clear();
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_definir_defnovabase");
				return "";
			}
		}

		/// <summary>
		/// Builds the definition panel and its child controls, sets their position, size, colour
		/// and text, and registers each control in htControls.
		/// </summary>
		private string __definir_ferformdef(){
			String var__definir_nompare = "";
			CEnhancedPanel __definir_formdefin;
			CEnhancedTable __definir_taulacamps;
			CEnhancedLabel __definir_labnomcamp;
			CEnhancedTextBox __definir_textnomcamp;
			CEnhancedLabel __definir_labtipcamp;
			CEnhancedCombo __definir_combtipcamp;
			CEnhancedCheckBox __definir_chkaltc;
			CEnhancedButton __definir_butnoucamp;
			CEnhancedButton __definir_butcanviar;
			CEnhancedButton __definir_btnelimcamp;
			CEnhancedButton __definir_btndeffet;
			ArrayList __definir_arnomrepes;
			String var__definir_nomarnomrepes = "";
			try
			{
				// The panel is added as a child of the control registered under the Main.Form1
				// name; later controls are added to the panel itself.
				var__definir_nompare = Other.FixRuntimeControlName("Main.Form1", "definir").ToLower(cul);
				__definir_formdefin = new CEnhancedPanel(this);
				__definir_formdefin.name = "_" + Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				__definir_formdefin.Left = 0;
				__definir_formdefin.Top = 0;
				__definir_formdefin.Width = 240;
				__definir_formdefin.Height = 270;
				__definir_formdefin.BackColor = System.Drawing.Color.White;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_formdefin);
				// Hashtable.Add throws on an existing key, so removing the key first lets this
				// builder run again and replace the earlier entry.
				htControls.Remove(__definir_formdefin.name);
				htControls.Add(__definir_formdefin.name, __definir_formdefin);
				__definir_formdefin.AddEvents();
				var__definir_nompare = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				__definir_taulacamps = new CEnhancedTable(this, "_" + Other.FixRuntimeControlName("TaulaCamps", "definir").ToLower(cul));
				__definir_taulacamps.Left = 0;
				__definir_taulacamps.Top = 0;
				__definir_taulacamps.Width = 132;
				__definir_taulacamps.Height = 110;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_taulacamps);
				htControls.Remove(__definir_taulacamps.name);
				htControls.Add(__definir_taulacamps.name, __definir_taulacamps);
				__definir_taulacamps.AddEvents();
				// Runs after the table is registered under its key in htControls.
				__definir_creartaulcamps();
				var__definir_nompare = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				__definir_labnomcamp = new CEnhancedLabel(this);
				__definir_labnomcamp.name = "_" + Other.FixRuntimeControlName("LabNomCamp", "definir").ToLower(cul);
				__definir_labnomcamp.Left = 140;
				__definir_labnomcamp.Top = 15;
				__definir_labnomcamp.Width = 90;
				__definir_labnomcamp.Height = 19;
				__definir_labnomcamp.Text = __idi4_mot("definir.labnomcamp");
				__definir_labnomcamp.BackColor = System.Drawing.Color.FromArgb(-2830136);
				__definir_labnomcamp.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_labnomcamp);
				htControls.Remove(__definir_labnomcamp.name);
				htControls.Add(__definir_labnomcamp.name, __definir_labnomcamp);
				((CEnhancedLabel)htControls["_" + Other.FixRuntimeControlName("LabNomCamp", "definir").ToLower(cul)]).BackColor = System.Drawing.Color.FromArgb(((Control)htControls["_" + Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul)]).BackColor.ToArgb());
				var__definir_nompare = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				__definir_textnomcamp = new CEnhancedTextBox(this);
				__definir_textnomcamp.name = "_" + Other.FixRuntimeControlName("TextNomCamp", "definir").ToLower(cul);
				__definir_textnomcamp.Left = 145;
				__definir_textnomcamp.Top = 35;
				__definir_textnomcamp.Width = 74;
				__definir_textnomcamp.Height = 21;
				__definir_textnomcamp.Text = "";
				__definir_textnomcamp.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
				__definir_textnomcamp.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_textnomcamp);
				htControls.Remove(__definir_textnomcamp.name);
				htControls.Add(__definir_textnomcamp.name, __definir_textnomcamp);
				__definir_textnomcamp.AddEvents();
				var__definir_nompare = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				__definir_labtipcamp = new CEnhancedLabel(this);
				__definir_labtipcamp.name = "_" + Other.FixRuntimeControlName("LabTipCamp", "definir").ToLower(cul);
				__definir_labtipcamp.Left = 140;
				__definir_labtipcamp.Top = 60;
				__definir_labtipcamp.Width = 72;
				__definir_labtipcamp.Height = 19;
				__definir_labtipcamp.Text = __idi4_mot("definir.labtipcamp");
				__definir_labtipcamp.BackColor = System.Drawing.Color.FromArgb(-2830136);
				__definir_labtipcamp.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_labtipcamp);
				htControls.Remove(__definir_labtipcamp.name);
				htControls.Add(__definir_labtipcamp.name, __definir_labtipcamp);
				((CEnhancedLabel)htControls["_" + Other.FixRuntimeControlName("LabTipCamp", "definir").ToLower(cul)]).BackColor = System.Drawing.Color.FromArgb(((Control)htControls["_" + Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul)]).BackColor.ToArgb());
				var__definir_nompare = Other.FixRuntimeControlName("FormDefin", "definir").ToLower(cul);
				__definir_combtipcamp = new CEnhancedCombo(this);
				__definir_combtipcamp.name = "_" + Other.FixRuntimeControlName("CombTipCamp", "definir").ToLower(cul);
				__definir_combtipcamp.Left = 145;
				__definir_combtipcamp.Top = 80;
				__definir_combtipcamp.Width = 70;
				__definir_combtipcamp.Height = 20;
				__definir_combtipcamp.BackColor = System.Drawing.Color.White;
				__definir_combtipcamp.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_combtipcamp);
				htControls.Remove(__definir_combtipcamp.name);
				htControls.Add(__definir_combtipcamp.name, __definir_combtipcamp);
				__definir_combtipcamp.AddEvents();
				((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("CombTipCamp", "definir").ToLower(cul)]).Items.Add("Txt");
				((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("CombTipCamp", "definir").ToLower(cul)]).Items.Add("Num");
				((CEnhancedCombo)htControls["__definir_combtipcamp"]).SelectedIndex = 0;
				// Items are added in the order Txt then Num, so index 0 means text; combtipcsel
				// tests that index when the selection changes.
				AddRuntimeEvent("_" + Other.FixRuntimeControlName("CombTipCamp", "definir"), "selectionchanged", "_" + Other.FixRuntimeControlName("ComBTipCSel", "definir"));
				var__definir_nompare = Other.FixRuntimeControlName("FormDefin", "definir").ToLower(cul);
				__definir_chkaltc = new CEnhancedCheckBox(this);
				__definir_chkaltc.name = "_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul);
				__definir_chkaltc.Left = 140;
				__definir_chkaltc.Top = 103;
				__definir_chkaltc.Width = 95;
				__definir_chkaltc.Height = 22;
				__definir_chkaltc.Text = __idi4_mot("definir.chkaltc");
				__definir_chkaltc.BackColor = System.Drawing.Color.FromArgb(-2830136);
				__definir_chkaltc.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_chkaltc);
				htControls.Remove(__definir_chkaltc.name);
				htControls.Add(__definir_chkaltc.name, __definir_chkaltc);
				__definir_chkaltc.AddEvents();
				((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).BackColor = System.Drawing.Color.White;
				var__definir_nompare = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				__definir_butnoucamp = new CEnhancedButton(this);
				__definir_butnoucamp.name = "_" + Other.FixRuntimeControlName("ButNouCamp", "definir").ToLower(cul);
				__definir_butnoucamp.Left = 150;
				__definir_butnoucamp.Top = 132;
				__definir_butnoucamp.Width = 85;
				__definir_butnoucamp.Height = 23;
				__definir_butnoucamp.Text = __idi4_mot("definir.butnoucamp");
				__definir_butnoucamp.BackColor = System.Drawing.Color.FromArgb(-2830136);
				__definir_butnoucamp.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_butnoucamp);
				htControls.Remove(__definir_butnoucamp.name);
				htControls.Add(__definir_butnoucamp.name, __definir_butnoucamp);
				__definir_butnoucamp.AddEvents();
				var__definir_nompare = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				__definir_butcanviar = new CEnhancedButton(this);
				__definir_butcanviar.name = "_" + Other.FixRuntimeControlName("ButCanviar", "definir").ToLower(cul);
				__definir_butcanviar.Left = 5;
				__definir_butcanviar.Top = 132;
				__definir_butcanviar.Width = 70;
				__definir_butcanviar.Height = 23;
				__definir_butcanviar.Text = __idi4_mot("definir.butcanviar");
				__definir_butcanviar.BackColor = System.Drawing.Color.FromArgb(-2830136);
				__definir_butcanviar.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_butcanviar);
				htControls.Remove(__definir_butcanviar.name);
				htControls.Add(__definir_butcanviar.name, __definir_butcanviar);
				__definir_butcanviar.AddEvents();
				var__definir_nompare = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				__definir_btnelimcamp = new CEnhancedButton(this);
				__definir_btnelimcamp.name = "_" + Other.FixRuntimeControlName("BtnElimCamp", "definir").ToLower(cul);
				__definir_btnelimcamp.Left = 80;
				__definir_btnelimcamp.Top = 132;
				__definir_btnelimcamp.Width = 60;
				__definir_btnelimcamp.Height = 23;
				__definir_btnelimcamp.Text = __idi4_mot("definir.btnelimcamp");
				__definir_btnelimcamp.BackColor = System.Drawing.Color.FromArgb(-2830136);
				__definir_btnelimcamp.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_btnelimcamp);
				htControls.Remove(__definir_btnelimcamp.name);
				htControls.Add(__definir_btnelimcamp.name, __definir_btnelimcamp);
				__definir_btnelimcamp.AddEvents();
				var__definir_nompare = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				__definir_btndeffet = new CEnhancedButton(this);
				__definir_btndeffet.name = "_" + Other.FixRuntimeControlName("BtnDefFet", "definir").ToLower(cul);
				__definir_btndeffet.Left = 150;
				__definir_btndeffet.Top = 160;
				__definir_btndeffet.Width = 75;
				__definir_btndeffet.Height = 25;
				__definir_btndeffet.Text = __idi4_mot("definir.btndeffet");
				__definir_btndeffet.BackColor = System.Drawing.Color.FromArgb(-2830136);
				__definir_btndeffet.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add(__definir_btndeffet);
				htControls.Remove(__definir_btndeffet.name);
				htControls.Add(__definir_btndeffet.name, __definir_btndeffet);
				__definir_btndeffet.AddEvents();
				// The name list goes into htControls like the controls, so the other methods reach
				// it by key.
				__definir_arnomrepes = new ArrayList();
				var__definir_nomarnomrepes = "_" + Other.FixRuntimeControlName("ArNomRepes", "definir").ToLower(cul);
				htControls.Remove(var__definir_nomarnomrepes);
				htControls.Add(var__definir_nomarnomrepes, __definir_arnomrepes);
				// Marks the panel as built.
				var__definir_deffet = "True";
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_definir_ferformdef");
				return "";
			}
		}

		/// <summary>
		/// Returns the field height as text: "60" when the tall-field box is ticked, otherwise
		/// "20". It returns "" if an error occurs.
		/// </summary>
		private string __definir_calcheigth(){
			String var__definir_heigth = "";
			try
			{
				if (((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Checked)
				{
					var__definir_heigth = "60";
				}
				else
				{
					var__definir_heigth = "20";
				}
				return var__definir_heigth;
			}
			catch (Exception ex)
			{
				ShowError(ex, "_definir_calcheigth");
				return "";
			}
		}

		/// <summary>
		/// Only text fields (index "0") may be tall. Choosing another type clears and disables the
		/// checkbox, so calcheigth then gives "20".
		/// </summary>
		private string __definir_combtipcsel(string var__definir_index, string var__definir_value){
			try
			{
				if (LCompareEqual(var__definir_index, "0"))
				{
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Enabled = true;
				}
				else
				{
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Checked = false;
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Enabled = false;
				}
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_definir_combtipcsel");
				return "";
			}
		}

		/// <summary>
		/// Returns "true" or "false" as text for a proposed field name, or "" if an error is
		/// caught.
		/// </summary>
		private string __definir_nomvalit(string var__definir_n){
			String var__definir_correcte = "";
			String var__definir_i = "";
			String var__definir_lc = "";
			double var__definir_ultim;
			try
			{
				// An empty name is rejected before any character is read.
				if (var__definir_n.Length == 0)
				{
					var__definir_correcte = "false";
				}
				else
				{
					// The first character must be a letter, so "1a" starts as false while "a1"
					// starts as true.
					var__definir_correcte = char.IsLetter(var__definir_n[0]).ToString(cul).ToLower(cul);
					// The loop starts at the first character, so the whole-name checks in it also run
					// for a one-letter name.
					var__definir_i = "0";
					var__definir_ultim = var__definir_n.Length - 1;
					while ((var__definir_i == "" ? 0d : Convert.ToDouble(var__definir_i, cul)) <= var__definir_ultim)
					{
						var__definir_lc = Convert.ToString(var__definir_n[Convert.ToInt32((var__definir_i == "" ? 0d : Convert.ToDouble(var__definir_i, cul)))], cul);
						// Rejects any Unicode punctuation except the underscore: "a_b" passes and
						// "a-b" fails. Digits after the first character are allowed.
						if (char.IsPunctuation(var__definir_lc[0]) && !LCompareEqual(var__definir_lc, "_"))
						{
							var__definir_correcte = "false";
						}
						// The name rowid is refused in any letter case.
						if (var__definir_n.ToLower(cul) == "rowid")
						{
							var__definir_correcte = "false";
						}
						// The lookup uses the lower-cased name, so it finds duplicates only among
						// entries stored in lower case.
						if (((ArrayList)htControls["_" + Other.FixRuntimeControlName("ArNomRepes", "definir").ToLower(cul)]).IndexOf(var__definir_n.ToLower(cul)) > -1)
						{
							var__definir_correcte = "false";
						}
						// Later checks can only set the result to false and never back to true, so
						// a single failing character decides the result.
						var__definir_i = ((var__definir_i == "" ? 0d : Convert.ToDouble(var__definir_i, cul)) + 1d).ToString(cul);
					}
				}
				return var__definir_correcte;
			}
			catch (Exception ex)
			{
				ShowError(ex, "_definir_nomvalit");
				return "";
			}
		}

		private string __definir_fercolsql(){
			try
			{
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_definir_fercolsql");
				return "";
			}
		}

		/// <summary>
		/// Shows the info panel and builds it the first time it is needed.
		/// </summary>
		private string __paninfo_veuinfo(){
			try
			{
				// The panel is built only while the paninfofet flag is still "false"; otherwise
				// the existing panel is shown again and brought to the front.
				if (LCompareEqual(var__paninfo_paninfofet, "false"))
				{
					__paninfo_ferpanel();
				}
				((CEnhancedPanel)htControls["_" + Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).Visible = true;
				((CEnhancedPanel)htControls["_" + Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).BringToFront();
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_paninfo_veuinfo");
				return "";
			}
		}
	}
}
#pragma warning restore 1591
