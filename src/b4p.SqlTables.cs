namespace Dbasic {
  using System;
  using System.Windows.Forms;
  using System.Collections;
  using System.Data.SQLite;
  using System.Data;
  using System.Collections.Generic;
public partial class b4p
{
   /// <summary>
   /// Resets the column phrases in the hashtable registered as "HsTblPrinc" rather than one built
   /// from a table name: FraseCol and FraseIniCol become empty, NumCols goes back to "0" and
   /// FraseAlies becomes " * ". Like the other methods here, it passes any exception to ShowError
   /// with its own name and returns "".
   /// </summary>
   private string __sqlb3_borrcolstblprin() { try { ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName("HsTblPrinc", "sqlb3").ToLower(cul))])).AddOrUpdate("FraseCol",""); ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName("HsTblPrinc", "sqlb3").ToLower(cul))])).AddOrUpdate("FraseIniCol",""); ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName("HsTblPrinc", "sqlb3").ToLower(cul))])).AddOrUpdate("NumCols","0"); ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName("HsTblPrinc", "sqlb3").ToLower(cul))])).AddOrUpdate("FraseAlies"," * ");  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_borrcolstblprin"); } return "";}
/// <summary>
/// If the open flag already reads "true", the current connection is closed before the new path is
/// opened. The flag is set only after Open succeeds. If Open throws, the error goes to ShowError
/// and the flag keeps its previous value.
/// </summary>
private string __sqlb3_obrirbase(string var__sqlb3_nombase) { try { if (LCompareEqual(var__sqlb3_baseoberta ,  "true")) {__sqlb3_tancarbase();} __sqlb3_conec.Open("Data Source="+var__sqlb3_nombase); var__sqlb3_baseoberta = "true";  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_obrirbase"); } return "";}
/// <summary>
/// Closes the connection. It does not change var__sqlb3_baseoberta, so that flag is only ever set,
/// by __sqlb3_obrirbase.
/// </summary>
private string __sqlb3_tancarbase() { try { __sqlb3_conec.Close();  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_tancarbase"); } return "";}
/// <summary>
/// Loads a table into a grid and then rebuilds the table's FraseCol from the grid's column mapping
/// names. The next call can then select those columns by name instead of whatever FraseCol held
/// before. When rwcol is "true", __sqlb3_afegrowid runs first on the same table name.
/// </summary>
private string __sqlb3_obrirtaula(string var__sqlb3_nomtaula, string var__sqlb3_nomtable, string var__sqlb3_rwcol) { string var__sqlb3_fras = "";string var__sqlb3_numc = "";string var__sqlb3_colnom = "";double var__sqlb3_nombcols;double var__sqlb3_ncol;string _sqlb3_obrirtaula;try { if (LCompareEqual(var__sqlb3_rwcol ,  "true")) 
{__sqlb3_afegrowid(var__sqlb3_nomtaula);}
// The table's current FraseCol is the column list. Right after __sqlb3_ferhashtab this is " * ".
// The table name is put between single quotes here instead of going through __sqlb3_pa.
__sqlb3_cmd.CommandText = ("Select " + ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseCol") + " From '" + var__sqlb3_nomtaula + "'");
// Fills the grid found by name through GetControlStringOrRef. The rest of the method reads that
// grid's column styles back through htControls under the same name.
__sqlb3_cmd.ExecuteTable(((DataGrid)(CEnhancedObject.GetControlStringOrRef("sqlb3", var__sqlb3_nomtable))), 0);
var__sqlb3_fras = "1";
// fras is how many trailing grid columns to leave out of the rebuilt list: 1 normally, 2 when
// rwcol is "true".
if (LCompareEqual(var__sqlb3_rwcol ,  "true")) {var__sqlb3_fras = "2";}  var__sqlb3_numc = "0";
// nombcols is the last index the loop will read. For example, 4 grid columns with rwcol "false"
// give 4 - 1 = 3. With rwcol "true" they give 4 - 2 = 2.
var__sqlb3_nombcols = ((Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(var__sqlb3_nomtable, "sqlb3").ToLower(cul))])).dataTable.Columns.Count - (var__sqlb3_fras == "" ? 0 : double.Parse(var__sqlb3_fras, cul));
var__sqlb3_ncol = var__sqlb3_numc == "" ? 0 : double.Parse(var__sqlb3_numc, cul);
// Because the test is <=, the loop runs nombcols + 1 times, starting at index 0. With 4 columns
// this reads indices 0..3 (all four) normally, and 0..2 when rwcol is "true", which skips the last
// column. With no columns, nombcols is -1 and the loop body never runs.
while (var__sqlb3_ncol<=var__sqlb3_nombcols)
{
var__sqlb3_colnom = var__sqlb3_colnom + __sqlb3_pa(((Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(var__sqlb3_nomtable, "sqlb3").ToLower(cul))])).TableStyles[0].GridColumnStyles[(int)((var__sqlb3_numc == "" ? 0 : double.Parse(var__sqlb3_numc, cul)))].MappingName) + ",";
var__sqlb3_ncol = var__sqlb3_ncol + 1;
var__sqlb3_numc = var__sqlb3_ncol.ToString(cul);
}
// Drops the trailing comma left by the last loop pass. For example, "a,b,c," becomes "a,b,c".
var__sqlb3_colnom = this.Other.SubString(var__sqlb3_colnom, 0, (int)(var__sqlb3_colnom.Length - 1));
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseCol",var__sqlb3_colnom);
 _sqlb3_obrirtaula = "";
 }
 catch (Exception e)
 { ShowError(e, "_sqlb3_obrirtaula");
 _sqlb3_obrirtaula = "";
 }
return _sqlb3_obrirtaula;
}
/// <summary>
/// Only delegates to __sqlb3_ferhashtab, so opening a table's phrase store means registering it and
/// resetting FraseCol and FraseAlies.
/// </summary>
private string __sqlb3_initaula(string var__sqlb3_nomtaula) { try { __sqlb3_ferhashtab(var__sqlb3_nomtaula);  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_initaula"); } return "";}
/// <summary>
/// Creates the per-table phrase hashtable only for names not yet recorded in "NomTaules". It then
/// records the name there with the value "Fet". Calling it again for a known table keeps the
/// existing hashtable and its other keys, and only resets the two phrases below.
/// </summary>
private string __sqlb3_ferhashtab(string var__sqlb3_nomtaula) { Dbasic.EnhancedControls.CEnhancedHashtable var__sqlb3_nhs;string _sqlb3_ferhashtab;try { if (!((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName("NomTaules", "sqlb3").ToLower(cul))])).Contains(var__sqlb3_nomtaula)) {   var__sqlb3_nhs = new Dbasic.EnhancedControls.CEnhancedHashtable("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul));
// Removing before Adding means any earlier htControls entry under the same key is replaced rather
// than kept.
htControls.Remove(var__sqlb3_nhs.propName);
htControls.Add(var__sqlb3_nhs.propName , var__sqlb3_nhs);
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName("NomTaules", "sqlb3").ToLower(cul))])).AddOrUpdate(var__sqlb3_nomtaula,"Fet");
 }
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseCol"," * ");
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseAlies","");
 _sqlb3_ferhashtab = "";
 }
 catch (Exception e)
 { ShowError(e, "_sqlb3_ferhashtab");
 _sqlb3_ferhashtab = "";
 }
return _sqlb3_ferhashtab;
}
/// <summary>
/// Prepares phrases for defining a new table: a column counter at "0" and empty FraseIniCol and
/// FraseCol. It is meant to be followed by __sqlb3_afgiteminicol calls and then
/// __sqlb3_exenovataula. FraseCol is cleared here after __sqlb3_ferhashtab set it to " * ", so the
/// first added column does not follow a star.
/// </summary>
private string __sqlb3_prepnovataula(string var__sqlb3_nomtaula) { try { __sqlb3_ferhashtab(var__sqlb3_nomtaula);
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("NumCols","0");
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseIniCol","");
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseCol","");  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_prepnovataula"); } return "";}
/// <summary>
/// Adds one column to three parallel lists at once. FraseIniCol gets the name plus an optional
/// type, for CREATE TABLE. FraseCol gets the bare name. FraseAlies gets the name plus an optional "
/// AS " alias. The column name is also stored under the current counter value as a key, so the
/// first column is kept under "0" and the second under "1".
/// </summary>
private string __sqlb3_afgiteminicol(string var__sqlb3_nomtaula, string var__sqlb3_nomcol, string var__sqlb3_nomalies, string var__sqlb3_nomtip) { string var__sqlb3_nums = "";string var__sqlb3_frinicols = "";string var__sqlb3_fricols = "";string var__sqlb3_nomals = "";string _sqlb3_afgiteminicol;try { var__sqlb3_nums = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("NumCols");
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate(var__sqlb3_nums,var__sqlb3_nomcol);
var__sqlb3_frinicols = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseIniCol");
var__sqlb3_fricols = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseCol");
var__sqlb3_nomals = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseAlies");
// Whether a comma is needed is decided by the counter, not by whether the phrases are empty. This
// keeps all three lists aligned even when one of them is empty.
if ((var__sqlb3_nums == "" ? 0 : double.Parse(var__sqlb3_nums, cul)) > 0) {
var__sqlb3_frinicols = var__sqlb3_frinicols + ",";
var__sqlb3_fricols = var__sqlb3_fricols + ",";
var__sqlb3_nomals = var__sqlb3_nomals + ",";
}
var__sqlb3_frinicols = var__sqlb3_frinicols + __sqlb3_pa(var__sqlb3_nomcol);
var__sqlb3_fricols = var__sqlb3_fricols + __sqlb3_pa(var__sqlb3_nomcol);
var__sqlb3_nomals = var__sqlb3_nomals + __sqlb3_pa(var__sqlb3_nomcol);
// The alias goes only into FraseAlies. FraseCol and FraseIniCol never carry it.
if (!LCompareEqual(var__sqlb3_nomalies ,  "")) {
var__sqlb3_nomals = var__sqlb3_nomals + " AS " + __sqlb3_pa(var__sqlb3_nomalies);
}
// The type text is appended as is after a space. For example, column Nom with type TEXT adds
// __sqlb3_pa("Nom") + " TEXT" to FraseIniCol.
if (!LCompareEqual(var__sqlb3_nomtip ,  "")) {
var__sqlb3_frinicols = var__sqlb3_frinicols + " " + var__sqlb3_nomtip;
}
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseIniCol",var__sqlb3_frinicols);
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseCol",var__sqlb3_fricols);
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseAlies",var__sqlb3_nomals);
// The counter is stored back as a culture-formatted number. For example, "0" becomes "1" after the
// first column and "2" after the second.
var__sqlb3_nums = ((var__sqlb3_nums == "" ? 0 : double.Parse(var__sqlb3_nums, cul)) + 1).ToString(cul);
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("NumCols",var__sqlb3_nums);
 _sqlb3_afgiteminicol = "";
 }
 catch (Exception e)
 { ShowError(e, "_sqlb3_afgiteminicol");
 _sqlb3_afgiteminicol = "";
 }
return _sqlb3_afgiteminicol;
}
/// <summary>
/// Issues CREATE TABLE with the table name through __sqlb3_pa and the column definitions collected
/// in FraseIniCol between parentheses. An empty FraseIniCol gives an empty column list.
/// </summary>
private string __sqlb3_exenovataula(string var__sqlb3_nomtaula) { string var__sqlb3_frase = "";
try { var__sqlb3_frase = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseIniCol");
__sqlb3_cmd.CommandText = "Create Table " + __sqlb3_pa(var__sqlb3_nomtaula) + " ("; __sqlb3_cmd.CommandText = __sqlb3_cmd.CommandText + var__sqlb3_frase + " )"; __sqlb3_cmd.ExecuteNonQuery();  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_exenovataula"); }return "";}
/// <summary>
/// Empties a column phrase so that __sqlb3_afgitemcol can start a fresh list. An empty phrase name
/// means FraseCol. Any other name creates or clears that key, which lets one table hold several
/// column lists.
/// </summary>
private string __sqlb3_inifrascol(string var__sqlb3_nomtaula, string var__sqlb3_nomfrase) { string _sqlb3_inifrascol;try { if (LCompareEqual(var__sqlb3_nomfrase ,  "")) {
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseCol","");
 }
else {
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate(var__sqlb3_nomfrase,"");
  }
 _sqlb3_inifrascol = "";
 }
 catch (Exception e)
 { ShowError(e, "_sqlb3_inifrascol");
 _sqlb3_inifrascol = "";
 }
return _sqlb3_inifrascol;
}
/// <summary>
/// Appends a column, with an optional " AS " alias, to FraseCol or to the named phrase. A comma is
/// added only when the phrase already has text. Starting from a value emptied by __sqlb3_inifrascol
/// therefore gives a clean list such as a,b AS c.
/// </summary>
private string __sqlb3_afgitemcol(string var__sqlb3_nomtaula, string var__sqlb3_nomcol, string var__sqlb3_nomalies, string var__sqlb3_nomfrase) { string var__sqlb3_frcol = "";string _sqlb3_afgitemcol;try { if (LCompareEqual(var__sqlb3_nomfrase ,  "")) {  var__sqlb3_nomfrase = "FraseCol";
 }
var__sqlb3_frcol = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item(var__sqlb3_nomfrase);
if (!LCompareEqual(var__sqlb3_frcol ,  "")) {var__sqlb3_frcol = var__sqlb3_frcol + ",";}var__sqlb3_frcol = var__sqlb3_frcol + __sqlb3_pa(var__sqlb3_nomcol);
if (!LCompareEqual(var__sqlb3_nomalies ,  "")) {var__sqlb3_frcol = var__sqlb3_frcol + " AS " + __sqlb3_pa(var__sqlb3_nomalies);}
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate(var__sqlb3_nomfrase,var__sqlb3_frcol);
 _sqlb3_afgitemcol = "";
 }
 catch (Exception e)
 { ShowError(e, "_sqlb3_afgitemcol");
 _sqlb3_afgitemcol = "";
 }
return _sqlb3_afgitemcol;
}
/// <summary>
/// Stores any text under any key of the table's phrase hashtable. It can replace a phrase built
/// piece by piece, or add a custom one for later use by name.
/// </summary>
private string __sqlb3_setfrase(string var__sqlb3_nomtaula, string var__sqlb3_nomfrase, string var__sqlb3_valorfrase) { try { ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate(var__sqlb3_nomfrase,var__sqlb3_valorfrase);  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_setfrase"); } return "";}
/// <summary>
/// Returns the stored phrase, or "" after reporting an error.
/// </summary>
private string __sqlb3_getfrase(string var__sqlb3_nomtaula, string var__sqlb3_nomfrase) { string var__sqlb3_frase = "";try { var__sqlb3_frase = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item(var__sqlb3_nomfrase);  return var__sqlb3_frase; } catch (Exception e){ ShowError(e, "_sqlb3_getfrase") ; return "";};}
/// <summary>
/// The Values part is appended exactly as given, so the caller must supply the whole parenthesised
/// value list.
/// </summary>
private string __sqlb3_novafila(string var__sqlb3_nomtaula, string var__sqlb3_frase) { try { __sqlb3_cmd.CommandText = ("Insert Into " + __sqlb3_pa(var__sqlb3_nomtaula) + " Values " + (( var__sqlb3_frase))) ; __sqlb3_cmd.ExecuteNonQuery();  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_novafila"); } return "";}
/// <summary>
/// Empties FraseInser before a row is built with __sqlb3_afgitemnovfil and written by
/// __sqlb3_exenovafil.
/// </summary>
private string __sqlb3_inifrasinser(string var__sqlb3_nomtaula) { try { ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseInser","");  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_inifrasinser"); }return "";}
/// <summary>
/// Appends one value to FraseInser. A value starting with "=" is added without that first character
/// and without going through __sqlb3_cm, so the rest is taken as raw SQL. For example,
/// "=datetime('now')" adds datetime('now'). Every other value, including an empty one, goes through
/// __sqlb3_cm.
/// </summary>
private string __sqlb3_afgitemnovfil(string var__sqlb3_nomtaula, string var__sqlb3_valor) { string var__sqlb3_frinser = "";string _sqlb3_afgitemnovfil;try { var__sqlb3_frinser = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseInser");
if (!LCompareEqual(var__sqlb3_frinser ,  "")) {var__sqlb3_frinser = var__sqlb3_frinser + ",";}
if ((var__sqlb3_valor.Length > 0)) {if ((((var__sqlb3_valor[0]).ToString(cul)) ==  "=")) {
var__sqlb3_frinser = var__sqlb3_frinser + this.Other.SubString(var__sqlb3_valor, 1, (int)(var__sqlb3_valor.Length));
} else {var__sqlb3_frinser = var__sqlb3_frinser + __sqlb3_cm(var__sqlb3_valor);}} else {var__sqlb3_frinser = var__sqlb3_frinser + __sqlb3_cm(var__sqlb3_valor);}((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseInser",var__sqlb3_frinser);
 _sqlb3_afgitemnovfil = "";
 }
 catch (Exception e)
 { ShowError(e, "_sqlb3_afgitemnovfil");
 _sqlb3_afgitemnovfil = "";
 }
return _sqlb3_afgitemnovfil;
}
/// <summary>
/// Builds INSERT INTO table (columns) VALUES (values). The column list comes from FraseCol, or from
/// the named phrase when frasec is not empty. The values come from FraseInser. The two lists pair
/// up by position, so values must be added in the same order as the columns.
/// </summary>
private string __sqlb3_exenovafil(string var__sqlb3_nomtaula, string var__sqlb3_frasec) { string var__sqlb3_frase = "";string var__sqlb3_fc = "";
try { var__sqlb3_frase = ("Insert Into " + __sqlb3_pa(var__sqlb3_nomtaula));
if (LCompareEqual(var__sqlb3_frasec ,  "")) { var__sqlb3_fc = "FraseCol";
 }
else { var__sqlb3_fc = var__sqlb3_frasec;
 }
var__sqlb3_frase = var__sqlb3_frase + " (" + ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item(var__sqlb3_fc);
var__sqlb3_frase = var__sqlb3_frase + ") Values (" + ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseInser") + ")";
__sqlb3_cmd.CommandText = var__sqlb3_frase; __sqlb3_cmd.ExecuteNonQuery();  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_exenovafil"); }return "";}
/// <summary>
/// Empties FraseCanv, the SET list that __sqlb3_afgitemcanvfila builds and __sqlb3_execanvfila
/// uses.
/// </summary>
private string __sqlb3_inifrascanvfila(string var__sqlb3_nomtaula) { try { ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseCanv","");  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_inifrascanvfila"); } return "";}
/// <summary>
/// Adds one assignment to FraseCanv. If the new value starts with "=", it is appended directly
/// after the column name and serves as the operator plus raw expression. For example, ("Preu",
/// "=Preu*2") gives __sqlb3_pa("Preu") + "=Preu*2". Otherwise "=" and the value through __sqlb3_cm
/// are appended.
/// </summary>
private string __sqlb3_afgitemcanvfila(string var__sqlb3_nomtaula, string var__sqlb3_nomcol, string var__sqlb3_nouval) { string var__sqlb3_frans = "";string _sqlb3_afgitemcanvfila;try { var__sqlb3_frans = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseCanv");
if (!LCompareEqual(var__sqlb3_frans ,  "")) {var__sqlb3_frans = var__sqlb3_frans + ",";}var__sqlb3_frans = var__sqlb3_frans + __sqlb3_pa(var__sqlb3_nomcol);
if ((var__sqlb3_nouval.Length > 0)) {if ((((var__sqlb3_nouval[0]).ToString(cul)) ==  "=")) {var__sqlb3_frans = var__sqlb3_frans + var__sqlb3_nouval;} else {var__sqlb3_frans = var__sqlb3_frans + "=" + __sqlb3_cm(var__sqlb3_nouval);}} else {var__sqlb3_frans = var__sqlb3_frans + "=" + __sqlb3_cm(var__sqlb3_nouval);}((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseCanv",var__sqlb3_frans);
 _sqlb3_afgitemcanvfila = "";
 }
 catch (Exception e)
 { ShowError(e, "_sqlb3_afgitemcanvfila");
 _sqlb3_afgitemcanvfila = "";
 }
return _sqlb3_afgitemcanvfila;
}
/// <summary>
/// Updates one row, chosen by rowid, with every assignment collected in FraseCanv. The rowid text
/// is placed in the command as given.
/// </summary>
private string __sqlb3_execanvfila(string var__sqlb3_nomtaula, string var__sqlb3_numrowid) { try { __sqlb3_cmd.CommandText = ("Update " + __sqlb3_pa(var__sqlb3_nomtaula) + " Set " + ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseCanv") + " Where Rowid=" + var__sqlb3_numrowid) ; __sqlb3_cmd.ExecuteNonQuery();  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_execanvfila"); } return "";}
/// <summary>
/// Updates a single column of one row directly, without using any stored phrase.
/// </summary>
private string __sqlb3_canvfila(string var__sqlb3_nomtaula, string var__sqlb3_nomcol, string var__sqlb3_numrowid, string var__sqlb3_nouval) { try { __sqlb3_cmd.CommandText = ("Update " + __sqlb3_pa(var__sqlb3_nomtaula) + " Set " + __sqlb3_pa(var__sqlb3_nomcol) + " = " + __sqlb3_cm(var__sqlb3_nouval) + " Where Rowid=" + var__sqlb3_numrowid) ; __sqlb3_cmd.ExecuteNonQuery();  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_canvfila"); } return "";}
/// <summary>
/// Sets one column to a value in many rows. A filt of "no" means no WHERE clause, so every row
/// changes. An empty filt uses the FraseFilt phrase, and any other text names the phrase to use.
/// </summary>
private string __sqlb3_substvalcol(string var__sqlb3_nomtaula, string var__sqlb3_nomcol, string var__sqlb3_nouval, string var__sqlb3_filt) { string var__sqlb3_fili = "";try { if (LCompareEqual(var__sqlb3_filt ,  "no")) {var__sqlb3_fili = "";}  else if (LCompareEqual(var__sqlb3_filt ,  "")) { var__sqlb3_fili = " Where " + ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item("FraseFilt"); } else 
{var__sqlb3_fili = " Where " + ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item(var__sqlb3_filt);}
__sqlb3_cmd.CommandText = ("Update " + __sqlb3_pa(var__sqlb3_nomtaula) + " Set " + __sqlb3_pa(var__sqlb3_nomcol) + " = " + __sqlb3_cm(var__sqlb3_nouval) + var__sqlb3_fili);
__sqlb3_cmd.ExecuteNonQuery();  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_substvalcol"); } return "";}
/// <summary>
/// Empties FraseFilt, the default condition used by __sqlb3_afgitemfilt and __sqlb3_substvalcol.
/// </summary>
private string __sqlb3_inifrasfilt(string var__sqlb3_nomtaula) { try { ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseFilt","");  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_inifrasfilt"); } return "";}
/// <summary>
/// Appends one condition to FraseFilt or to the named phrase. Nothing is put between items here, so
/// any joining word has to arrive through nexe, which is placed in front of the column. For a
/// comparison, tipf is followed by the value through __sqlb3_cm and spaces. For example, ("",
/// "Nom", "=", "x") adds " " + __sqlb3_pa("Nom") + " = " + __sqlb3_cm("x") + " ".
/// </summary>
private string __sqlb3_afgitemfilt(string var__sqlb3_nomtaula, string var__sqlb3_filt, string var__sqlb3_nexe, string var__sqlb3_nomcol, string var__sqlb3_tipf, string var__sqlb3_nomval) { string var__sqlb3_frasef = "";string _sqlb3_afgitemfilt;try { if (LCompareEqual(var__sqlb3_filt ,  "")) {var__sqlb3_filt = "FraseFilt";}var__sqlb3_frasef = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item(var__sqlb3_filt) + var__sqlb3_nexe + " " + __sqlb3_pa(var__sqlb3_nomcol) + " ";
// The check is case-sensitive and matches any tipf containing BETWEEN. The value then goes to
// __sqlb3_ferbetw and is appended straight after tipf, with no space added.
if ((var__sqlb3_tipf.IndexOf("BETWEEN",0) > -1)) {var__sqlb3_frasef = var__sqlb3_frasef + var__sqlb3_tipf + __sqlb3_ferbetw(var__sqlb3_nomval);
} else {var__sqlb3_frasef = var__sqlb3_frasef + var__sqlb3_tipf + " " + __sqlb3_cm(var__sqlb3_nomval) + " ";}((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate(var__sqlb3_filt,var__sqlb3_frasef);
 _sqlb3_afgitemfilt = "";
 }
 catch (Exception e)
 { ShowError(e, "_sqlb3_afgitemfilt");
 _sqlb3_afgitemfilt = "";
 }
return _sqlb3_afgitemfilt;
}
/// <summary>
/// Builds the same condition text as __sqlb3_afgitemfilt but returns it instead of storing it. The
/// caller can combine pieces and save the result with __sqlb3_setfrase. On error it returns "".
/// </summary>
private string __sqlb3_itemfilt(string var__sqlb3_nexe, string var__sqlb3_nomcol, string var__sqlb3_tipf, string var__sqlb3_nomval) { string var__sqlb3_frasef = "";string _sqlb3_itemfilt;try { var__sqlb3_frasef = var__sqlb3_nexe + " " + __sqlb3_pa(var__sqlb3_nomcol) + " ";
if ((var__sqlb3_tipf.IndexOf("BETWEEN",0) > -1)) {var__sqlb3_frasef = var__sqlb3_frasef + var__sqlb3_tipf + __sqlb3_ferbetw(var__sqlb3_nomval);
} else {var__sqlb3_frasef = var__sqlb3_frasef + var__sqlb3_tipf + " " + __sqlb3_cm(var__sqlb3_nomval) + " ";}return var__sqlb3_frasef;}
 catch (Exception e)
 { ShowError(e, "_sqlb3_itemfilt");
 _sqlb3_itemfilt = "";
 }
return _sqlb3_itemfilt;
}
/// <summary>
/// Empties FraseOrd, the default phrase for the ordering list.
/// </summary>
private string __sqlb3_inifrasord(string var__sqlb3_nomtaula) { try { ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate("FraseOrd","");  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_inifrasord"); } return "";}
/// <summary>
/// Appends a column to FraseOrd or to the named phrase, with a comma only when the phrase already
/// has text. tipo follows after a space, as given. An empty tipo leaves a trailing space.
/// </summary>
private string __sqlb3_afgitemord(string var__sqlb3_nomtaula, string var__sqlb3_ord, string var__sqlb3_nomcol, string var__sqlb3_tipo) { string var__sqlb3_frason = "";try { if (LCompareEqual(var__sqlb3_ord ,  "")) {var__sqlb3_ord = "FraseOrd";}var__sqlb3_frason = ((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).Item(var__sqlb3_ord);
if (!LCompareEqual(var__sqlb3_frason ,  "")) {var__sqlb3_frason = var__sqlb3_frason + ",";}var__sqlb3_frason = var__sqlb3_frason + __sqlb3_pa(var__sqlb3_nomcol) + " " + var__sqlb3_tipo;
((Dbasic.EnhancedControls.CEnhancedHashtable)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(("Hs" + var__sqlb3_nomtaula), "sqlb3").ToLower(cul))])).AddOrUpdate(var__sqlb3_ord,var__sqlb3_frason);  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_afgitemord"); } return "";}
/// <summary>
/// The table name is put between single quotes here instead of going through __sqlb3_pa, and the
/// rowid is placed in the command as given.
/// </summary>
private string __sqlb3_elimfila(string var__sqlb3_nomtaula, string var__sqlb3_numrowid) { try { __sqlb3_cmd.CommandText = ("Delete From '" + var__sqlb3_nomtaula + "' Where Rowid=" + var__sqlb3_numrowid) ; __sqlb3_cmd.ExecuteNonQuery();  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_elimfila"); } return "";}
/// <summary>
/// __sqlb3_prepcm sets up the shared command from the column, filter and order phrase arguments.
/// The result then fills the named grid, in the same way __sqlb3_obrirtaula loads it.
/// </summary>
private string __sqlb3_veutaula(string var__sqlb3_nomtaula, string var__sqlb3_nomtable, string var__sqlb3_fcol, string var__sqlb3_filt, string var__sqlb3_fordr, string var__sqlb3_rw) { try { __sqlb3_prepcm(var__sqlb3_nomtaula, var__sqlb3_fcol, var__sqlb3_filt, var__sqlb3_fordr, var__sqlb3_rw);
__sqlb3_cmd.ExecuteTable(((DataGrid)(CEnhancedObject.GetControlStringOrRef("sqlb3", var__sqlb3_nomtable))), 0);  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_veutaula"); } return "";}
/// <summary>
/// Leaves an open reader in __sqlb3_reader for __sqlb3_exellegtot to drain and close. The two calls
/// have to run in that order, because the reader is shared state.
/// </summary>
private string __sqlb3_preplleg(string var__sqlb3_nomtaula, string var__sqlb3_fcol, string var__sqlb3_filt, string var__sqlb3_fordr, string var__sqlb3_rw) { try { __sqlb3_prepcm(var__sqlb3_nomtaula, var__sqlb3_fcol, var__sqlb3_filt, var__sqlb3_fordr, var__sqlb3_rw);
__sqlb3_reader.Value = __sqlb3_cmd.ExecuteReader();  return ""; } catch (Exception e){ ShowError(e, "_sqlb3_preplleg"); } return "";}
/// <summary>
/// Reads every remaining row and adds the value at field index indcamp to the named ArrayList. An
/// empty indcamp means field 0. The list is not cleared first, so values are appended after
/// anything it already holds.
/// </summary>
private string __sqlb3_exellegtot(string var__sqlb3_nomarray, string var__sqlb3_indcamp) { string _sqlb3_exellegtot;try { while (__sqlb3_reader.ReadNextRow()) {
((ArrayList)(htControls[("_" + Dbasic.Other.FixRuntimeControlName(var__sqlb3_nomarray, "sqlb3").ToLower(cul))])).Add(__sqlb3_reader.GetValue((int)((var__sqlb3_indcamp == "" ? 0 : double.Parse(var__sqlb3_indcamp, cul)))));
 }
// Closing here releases the reader opened by __sqlb3_preplleg after all rows have been read.
__sqlb3_reader.Close();
 _sqlb3_exellegtot = "";
 }
 catch (Exception e)
 { if (__sqlb3_reader.Value != null) {__sqlb3_reader.Close();}
 ShowError(e, "_sqlb3_exellegtot");
 _sqlb3_exellegtot = "";
 }
return _sqlb3_exellegtot;
}
}
}
