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
		/// Fills the editor from the selected row of the fields table: name, type index and
		/// tall-box flag. It then enables Change and Delete, which only make sense with a row
		/// selected. An empty row string is read as row 0.
		/// </summary>
		private string __definir_taulacamps_selectionchanged(string var__definir_colname, string var__definir_row){
			try
			{
				((CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text = System.Convert.ToString(((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell(((CEnhancedTable)htControls["__definir_taulacamps"]).TableStyles[0].GridColumnStyles[0].MappingName, (int)((var__definir_row == "") ? 0d : Convert.ToDouble(var__definir_row, cul)), true), cul);
				((CEnhancedCombo)htControls["__definir_combtipcamp"]).SelectedIndex = ((int)(double)(((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell("TipusN", (int)((var__definir_row == "") ? 0d : Convert.ToDouble(var__definir_row, cul)), false)));
				// Tall entries are stored with a Height of 60 and normal ones with 20 (see
				// __definir_calcheigth), so any value above 25 ticks the tall-box check. For
				// example, 60 ticks it and 20 clears it.
				if (((double)(((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell("Height", (int)((var__definir_row == "") ? 0d : Convert.ToDouble(var__definir_row, cul)), false))) > 25)
				{
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Checked = Convert.ToBoolean(Convert.ToString("true", cul).ToLower(cul));
				}
				else
				{
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Checked = Convert.ToBoolean(Convert.ToString("false", cul).ToLower(cul));
				}
				((CEnhancedButton)htControls["__definir_butcanviar"]).Enabled = Convert.ToBoolean(Convert.ToString("true", cul).ToLower(cul));
				((CEnhancedButton)htControls["__definir_btnelimcamp"]).Enabled = Convert.ToBoolean(Convert.ToString("true", cul).ToLower(cul));
				return "";
			}
			catch (Exception ex)
			{
				// Every handler reports the exception through ShowError and still returns "", so
				// callers never see the failure.
				ShowError(ex, "_definir_taulacamps_selectionchanged");
				return "";
			}
		}

		/// <summary>
		/// Asks for confirmation, then removes the current field. It also disables Change and
		/// Delete and clears the name box, because no row is selected afterwards.
		/// </summary>
		private string __definir_btnelimcamp_click(){
			String var__definir_ccell = "";
			String var__definir_msgaten = "";
			String var__definir_missatge = "";
			try
			{
				var__definir_ccell = Convert.ToString(((CEnhancedTable)htControls["__definir_taulacamps"]).CurrentCell.RowNumber, cul);
				var__definir_msgaten = Convert.ToString(__idi4_mot("msgaten"), cul);
				var__definir_missatge = Convert.ToString(__idi4_mot("msgelimcam"), cul);
				// The dialog result is compared as a number string. "6" is DialogResult.Yes, so
				// only a Yes answer deletes.
				if (Convert.ToString((int)(MessageBox.Show(var__definir_missatge, var__definir_msgaten, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)), cul) == "6")
				{
					((CEnhancedTable)htControls["__definir_taulacamps"]).dataTable.DefaultView[(int)((var__definir_ccell == "") ? 0d : Convert.ToDouble(var__definir_ccell, cul))].Delete();
					((CEnhancedTable)htControls["__definir_taulacamps"]).dataTable.AcceptChanges();
					((ArrayList)htControls["_" + Other.FixRuntimeControlName("ArNomRepes", "definir").ToLower(cul)]).RemoveAt(System.Convert.ToInt32((var__definir_ccell == "") ? "0" : var__definir_ccell, cul));
					((CEnhancedButton)htControls["__definir_btnelimcamp"]).Enabled = Convert.ToBoolean(Convert.ToString("false", cul).ToLower(cul));
					((CEnhancedButton)htControls["__definir_butcanviar"]).Enabled = Convert.ToBoolean(Convert.ToString("false", cul).ToLower(cul));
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

		private string __definir_btndeffet_click(){
			try
			{
				((CEnhancedPanel)htControls["_" + Other.FixRuntimeControlName("FormDefin", "definir").ToLower(cul)]).Visible = Convert.ToBoolean(Convert.ToString("false", cul).ToLower(cul));
				// The panel is hidden first in both branches. With no fields defined, no database
				// is built and only the file menu is re-enabled.
				if (((DataView)((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("TaulaCamps", "definir").ToLower(cul)]).dataTable.DefaultView).Count > 0)
				{
					// Each step depends on the previous one. The field names are gathered, the
					// database is opened, and the configuration table is created before the main
					// table's columns are dropped and rebuilt. The main table is created and
					// opened before its configuration rows are written.
					__camps_fnomcampsdef();
					__sqlb3_obrirbase((string)var__main_nombased);
					__sqlb3_exenovataula("TblConf");
					__sqlb3_borrcolstblprin();
					__sqlb3_fercolsprinc();
					__sqlb3_exenovataula("TblPrinc");
					__sqlb3_obrirtaula("TblPrinc", "Main.Tbl1", "true");
					__sqlb3_ferrowsconf();
					// A new database starts with no rows, so the last row id goes back to "0"
					// before the base is initialised and the menus are shown.
					var__main_ultimrowid = "0";
					__main_iniciarbase();
					__main_veumenus("true");
				}
				else
				{
					__main_menarxiu.Enabled = Convert.ToBoolean(Convert.ToString("true", cul).ToLower(cul));
				}
				return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "_definir_btndeffet_click");
				return "";
			}
		}

		private string __definir_defnovabase(){
			try
			{
				// Clear alone would leave the rows pending deletion, so AcceptChanges commits the
				// clear. The name list is emptied too, so names from an earlier design are no
				// longer rejected as duplicates.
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
		/// Builds the definition panel on Main.Form1 and its controls. Children are added to the
		/// panel, which is looked up again by its lowercase name each time, so the panel must be
		/// registered first.
		/// </summary>
		private string __definir_ferformdef(){
			String var__definir_nompare = "";
			CEnhancedPanel lpl287;
			String var__definir_namecp = "";
			CEnhancedTable lpl299;
			String var__definir_namect = "";
			CEnhancedLabel lpl311;
			String var__definir_nomlnc = "";
			CEnhancedTextBox lpl325;
			String var__definir_nomltn = "";
			CEnhancedLabel lpl337;
			String var__definir_nomltipc = "";
			CEnhancedCombo lpl351;
			String var__definir_nomccombot = "";
			CEnhancedCheckBox lpl364;
			String var__definir_nomckaltc = "";
			CEnhancedButton lpl376;
			String var__definir_nombnouc = "";
			CEnhancedButton lpl390;
			String var__definir_nombbutcanviar = "";
			CEnhancedButton lpl403;
			String var__definir_nombbtnelimc = "";
			CEnhancedButton lpl429;
			ArrayList lpl446;
			String var__definir_finalvar = "";
			try
			{
				var__definir_nompare = Other.FixRuntimeControlName("Main.Form1", "definir").ToLower(cul);
				lpl287 = new CEnhancedPanel(this);
				lpl287.name = "_" + Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				((Control)lpl287).Left = 0;
				((Control)lpl287).Top = 0;
				((Control)lpl287).Width = 240;
				((Control)lpl287).Height = 270;
				((Control)lpl287).BackColor = System.Drawing.Color.White;
				((Control)htControls["_" + var__definir_nompare]).Controls.Add((Control)lpl287);
				// Hashtable.Add throws on a duplicate key, so any earlier entry under this name is
				// removed first. This lets the form be built again without an error.
				htControls.Remove(lpl287.name);
				htControls.Add(lpl287.name, lpl287);
				lpl287.AddEvents();
				var__definir_namecp = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				lpl299 = new CEnhancedTable(this, "_" + Other.FixRuntimeControlName("TaulaCamps", "definir").ToLower(cul));
				((Control)lpl299).Left = 0;
				((Control)lpl299).Top = 0;
				((Control)lpl299).Width = 132;
				((Control)lpl299).Height = 110;
				((Control)htControls["_" + var__definir_namecp]).Controls.Add((Control)lpl299);
				htControls.Remove(lpl299.name);
				htControls.Add(lpl299.name, lpl299);
				lpl299.AddEvents();
				// Runs after the table is registered in htControls, because the table is reached
				// there by name.
				__definir_creartaulcamps();
				var__definir_namect = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				lpl311 = new CEnhancedLabel(this);
				lpl311.name = "_" + Other.FixRuntimeControlName("LabNomCamp", "definir").ToLower(cul);
				lpl311.Left = 140;
				lpl311.Top = 15;
				lpl311.Width = 90;
				lpl311.Height = 19;
				lpl311.Text = __idi4_mot("definir.labnomcamp");
				lpl311.BackColor = System.Drawing.Color.FromArgb(-2830136);
				lpl311.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_namect]).Controls.Add((Control)lpl311);
				htControls.Remove(lpl311.name);
				htControls.Add(lpl311.name, lpl311);
				((CEnhancedLabel)htControls["_" + Other.FixRuntimeControlName("LabNomCamp", "definir").ToLower(cul)]).BackColor = System.Drawing.Color.FromArgb((int)(double)(((Control)htControls["_" + Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul)]).BackColor.ToArgb()));
				var__definir_nomlnc = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				lpl325 = new CEnhancedTextBox(this);
				lpl325.name = "_" + Other.FixRuntimeControlName("TextNomCamp", "definir").ToLower(cul);
				((Control)lpl325).Left = 145;
				((Control)lpl325).Top = 35;
				((Control)lpl325).Width = 74;
				((Control)lpl325).Height = 21;
				((Control)lpl325).Text = "";
				((Control)lpl325).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
				((Control)lpl325).ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nomlnc]).Controls.Add((Control)lpl325);
				htControls.Remove(lpl325.name);
				htControls.Add(lpl325.name, lpl325);
				lpl325.AddEvents();
				var__definir_nomltn = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				lpl337 = new CEnhancedLabel(this);
				lpl337.name = "_" + Other.FixRuntimeControlName("LabTipCamp", "definir").ToLower(cul);
				lpl337.Left = 140;
				lpl337.Top = 60;
				lpl337.Width = 72;
				lpl337.Height = 19;
				lpl337.Text = __idi4_mot("definir.labtipcamp");
				lpl337.BackColor = System.Drawing.Color.FromArgb(-2830136);
				lpl337.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nomltn]).Controls.Add((Control)lpl337);
				htControls.Remove(lpl337.name);
				htControls.Add(lpl337.name, lpl337);
				((CEnhancedLabel)htControls["_" + Other.FixRuntimeControlName("LabTipCamp", "definir").ToLower(cul)]).BackColor = System.Drawing.Color.FromArgb((int)(double)(((Control)htControls["_" + Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul)]).BackColor.ToArgb()));
				var__definir_nomltipc = Other.FixRuntimeControlName("FormDefin", "definir").ToLower(cul);
				lpl351 = new CEnhancedCombo(this);
				lpl351.name = "_" + Other.FixRuntimeControlName("CombTipCamp", "definir").ToLower(cul);
				((Control)lpl351).Left = 145;
				((Control)lpl351).Top = 80;
				((Control)lpl351).Width = 70;
				((Control)lpl351).Height = 20;
				((Control)lpl351).BackColor = System.Drawing.Color.White;
				((Control)lpl351).ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nomltipc]).Controls.Add((Control)lpl351);
				htControls.Remove(lpl351.name);
				htControls.Add(lpl351.name, lpl351);
				lpl351.AddEvents();
				((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("CombTipCamp", "definir").ToLower(cul)]).Items.Add("Txt");
				((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("CombTipCamp", "definir").ToLower(cul)]).Items.Add("Num");
				((CEnhancedCombo)htControls["__definir_combtipcamp"]).SelectedIndex = ((int)(0));
				// Type changes are routed to __definir_combtipcsel, which turns the tall-box
				// option on or off.
				AddRuntimeEvent("_" + Other.FixRuntimeControlName("CombTipCamp", "definir"), "selectionchanged", "_" + Other.FixRuntimeControlName("ComBTipCSel", "definir"));
				var__definir_nomccombot = Other.FixRuntimeControlName("FormDefin", "definir").ToLower(cul);
				lpl364 = new CEnhancedCheckBox(this);
				lpl364.name = "_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul);
				((Control)lpl364).Left = 140;
				((Control)lpl364).Top = 103;
				((Control)lpl364).Width = 95;
				((Control)lpl364).Height = 22;
				((Control)lpl364).Text = __idi4_mot("definir.chkaltc");
				((Control)lpl364).BackColor = System.Drawing.Color.FromArgb(-2830136);
				((Control)lpl364).ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nomccombot]).Controls.Add((Control)lpl364);
				htControls.Remove(lpl364.name);
				htControls.Add(lpl364.name, lpl364);
				lpl364.AddEvents();
				((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).BackColor = System.Drawing.Color.FromArgb(-1);
				var__definir_nomckaltc = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				lpl376 = new CEnhancedButton(this);
				lpl376.name = "_" + Other.FixRuntimeControlName("ButNouCamp", "definir").ToLower(cul);
				((Control)lpl376).Left = 150;
				((Control)lpl376).Top = 132;
				((Control)lpl376).Width = 85;
				((Control)lpl376).Height = 23;
				((Control)lpl376).Text = __idi4_mot("definir.butnoucamp");
				((Control)lpl376).BackColor = System.Drawing.Color.FromArgb(-2830136);
				((Control)lpl376).ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nomckaltc]).Controls.Add((Control)lpl376);
				htControls.Remove(lpl376.name);
				htControls.Add(lpl376.name, lpl376);
				lpl376.AddEvents();
				var__definir_nombnouc = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				lpl390 = new CEnhancedButton(this);
				lpl390.name = "_" + Other.FixRuntimeControlName("ButCanviar", "definir").ToLower(cul);
				((Control)lpl390).Left = 5;
				((Control)lpl390).Top = 132;
				((Control)lpl390).Width = 70;
				((Control)lpl390).Height = 23;
				((Control)lpl390).Text = __idi4_mot("definir.butcanviar");
				((Control)lpl390).BackColor = System.Drawing.Color.FromArgb(-2830136);
				((Control)lpl390).ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nombnouc]).Controls.Add((Control)lpl390);
				htControls.Remove(lpl390.name);
				htControls.Add(lpl390.name, lpl390);
				lpl390.AddEvents();
				var__definir_nombbutcanviar = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				lpl403 = new CEnhancedButton(this);
				lpl403.name = "_" + Other.FixRuntimeControlName("BtnElimCamp", "definir").ToLower(cul);
				((Control)lpl403).Left = 80;
				((Control)lpl403).Top = 132;
				((Control)lpl403).Width = 60;
				((Control)lpl403).Height = 23;
				((Control)lpl403).Text = __idi4_mot("definir.btnelimcamp");
				((Control)lpl403).BackColor = System.Drawing.Color.FromArgb(-2830136);
				((Control)lpl403).ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nombbutcanviar]).Controls.Add((Control)lpl403);
				htControls.Remove(lpl403.name);
				htControls.Add(lpl403.name, lpl403);
				lpl403.AddEvents();
				var__definir_nombbtnelimc = Other.FixRuntimeControlName("formdefin", "definir").ToLower(cul);
				lpl429 = new CEnhancedButton(this);
				lpl429.name = "_" + Other.FixRuntimeControlName("BtnDefFet", "definir").ToLower(cul);
				((Control)lpl429).Left = 150;
				((Control)lpl429).Top = 160;
				((Control)lpl429).Width = 75;
				((Control)lpl429).Height = 25;
				((Control)lpl429).Text = __idi4_mot("definir.btndeffet");
				((Control)lpl429).BackColor = System.Drawing.Color.FromArgb(-2830136);
				((Control)lpl429).ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_" + var__definir_nombbtnelimc]).Controls.Add((Control)lpl429);
				htControls.Remove(lpl429.name);
				htControls.Add(lpl429.name, lpl429);
				lpl429.AddEvents();
				// The name list is not a control, but it is kept in htControls under a lowercase
				// key like the controls, so the handlers can reach it by name.
				lpl446 = new ArrayList();
				var__definir_finalvar = "_" + Other.FixRuntimeControlName("ArNomRepes", "definir").ToLower(cul);
				htControls.Remove(var__definir_finalvar);
				htControls.Add(var__definir_finalvar, lpl446);
				// Records that the form exists. The value is the string "True", not a bool.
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
		/// Returns the row height as a string: "60" for a tall entry box and "20" otherwise. It
		/// returns "" if an error is reported.
		/// </summary>
		private string __definir_calcheigth(){
			String var__definir_heigth = "";
			try
			{
				if (Convert.ToString(((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Checked, cul).ToLower(cul) == Convert.ToString("true", cul).ToLower(cul))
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
		/// Index 0 is "Txt". Only text fields may have a tall box, so choosing "Num" unchecks and
		/// disables the option.
		/// </summary>
		private string __definir_combtipcsel(string var__definir_index, string var__definir_value){
			try
			{
				if (LCompareEqual(var__definir_index, "0"))
				{
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Enabled = Convert.ToBoolean(Convert.ToString("true", cul).ToLower(cul));
				}
				else
				{
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Checked = Convert.ToBoolean(Convert.ToString("false", cul).ToLower(cul));
					((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Enabled = Convert.ToBoolean(Convert.ToString("false", cul).ToLower(cul));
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
		/// Returns "true" or "false" as a lowercase string, or "" after a reported error. An empty
		/// name is rejected.
		/// </summary>
		private string __definir_nomvalit(string var__definir_n){
			String var__definir_correcte = "";
			String var__definir_i = "";
			String var__definir_lc = "";
			double var__dummy_e;
			try
			{
				if (((((double)(double)(var__definir_n.Length)))).ToString(cul) == Convert.ToString("0", cul))
				{
					var__definir_correcte = Convert.ToString("false", cul);
				}
				else
				{
					// The first character must be a letter.
					var__definir_correcte = char.IsLetter(var__definir_n[Convert.ToInt32("0", cul)]).ToString(cul).ToLower(cul);
					// The loop starts at the first character, so the whole-name checks in it also run
					// for a one-letter name.
					var__definir_i = "0";
					var__dummy_e = ((double)(var__definir_n.Length)) - 1;
					while ((var__definir_i == "" ? 0d : Convert.ToDouble(var__definir_i, cul)) <= var__dummy_e)
					{
						var__definir_lc = Convert.ToString(var__definir_n[Convert.ToInt32((var__definir_i == "" ? 0d : Convert.ToDouble(var__definir_i, cul)))], cul);
						// Any punctuation character other than the underscore rejects the name.
						// Once the result is set to false, no later step sets it back to true.
						if (char.IsPunctuation(var__definir_lc[Convert.ToInt32("0", cul)]).ToString(cul).ToLower(cul) == Convert.ToString("true", cul) && !LCompareEqual(var__definir_lc, "_"))
						{
							var__definir_correcte = Convert.ToString("false", cul);
						}
						// "rowid" is compared without regard to case and is rejected.
						if (Convert.ToString(var__definir_n.ToLower(cul), cul) == Convert.ToString("rowid", cul))
						{
							var__definir_correcte = Convert.ToString("false", cul);
						}
						// Names are matched in lowercase against ArNomRepes, so "Name" and "name"
						// count as duplicates.
						if (((ArrayList)htControls["_" + Other.FixRuntimeControlName("ArNomRepes", "definir").ToLower(cul)]).IndexOf(Convert.ToString(var__definir_n.ToLower(cul), cul)) > -1)
						{
							var__definir_correcte = Convert.ToString("false", cul);
						}
						var__definir_i = ((((((double)(double)(var__definir_i == "" ? 0d : Convert.ToDouble(var__definir_i, cul)))) + 1d)).ToString(cul));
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

		private string __paninfo_veuinfo(){
			try
			{
				// The panel is built only on first use. Later calls just show it and bring it in
				// front of the other controls.
				if (LCompareEqual(var__paninfo_paninfofet, "false"))
				{
					__paninfo_ferpanel();
				}
				((CEnhancedPanel)htControls["_" + Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).Visible = Convert.ToBoolean(Convert.ToString("true", cul).ToLower(cul));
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
