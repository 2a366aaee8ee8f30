/*
 * Builds SQL Select text and runs commands through a shared command and reader, and keeps parallel
 * string arrays that describe a set of fields. Those arrays are filled from grid controls and then
 * turned into rows and column definitions for the TblConf and TblPrinc tables. Column, filter and
 * order fragments for each table live in a per-table hashtable, found in htControls under a key
 * built from "Hs" plus the table name. The field arrays take their length and loop bound from
 * var__camps_countc, so one of the sizing methods must run before rows or columns are built from
 * them. The definir handlers edit a field-definition grid and keep a lowercase name list in step
 * with its rows, and every method reports an exception through ShowError and then returns "".
 */
using System;
using Dbasic.EnhancedControls;
using MF = System.Windows.Forms;
namespace Dbasic {
public partial class b4p {

    /// <summary>
    /// Moves the shared reader forward one row, then returns the value at the given column index.
    /// The index arrives as text, and "" means column 0. It is parsed as a double and truncated, so
    /// "2.7" reads column 2.
    /// </summary>
    private string __sqlb3_llegitem(string var__sqlb3_indcamp)
	{
	try {
		__sqlb3_reader.ReadNextRow();
		return __sqlb3_reader.GetValue((int)(var__sqlb3_indcamp == "" ? 0d : double.Parse(var__sqlb3_indcamp, cul)));
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_llegitem");
		return "";
	}}
    /// <summary>
    /// Reads from the row the reader is already on and does not advance it. It is meant to follow
    /// __sqlb3_llegitem or another call that has already moved the reader.
    /// </summary>
    private string __sqlb3_llegitem2(string var__sqlb3_indcamp)
	{
	try {
		return __sqlb3_reader.GetValue((int)(var__sqlb3_indcamp == "" ? 0d : double.Parse(var__sqlb3_indcamp, cul)));
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_llegitem2");
		return "";
	}}
    /// <summary>
    /// Closes the shared reader. __sqlb3_comandsql with "LLegir" assigns a new reader to the same
    /// holder.
    /// </summary>
    private string __sqlb3_tanclleg()
	{
	try {
		__sqlb3_reader.Close();
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_tanclleg");
		return "";
	}}
    /// <summary>
    /// Sets CommandText first, then runs the command according to the type given. "ExeTaula" fills
    /// the main.tbl1 grid and returns "". "NoTaula" returns the ExecuteNonQuery count as text.
    /// "LLegir" opens a reader and returns GetValue(0) without calling ReadNextRow first. Any other
    /// type only changes CommandText and returns "".
    /// </summary>
    private string __sqlb3_comandsql(string var__sqlb3_nomordre,string var__sqlb3_tipordre)
	{
	try {
		__sqlb3_cmd.CommandText = var__sqlb3_nomordre;
		if (LCompareEqual(var__sqlb3_tipordre, "ExeTaula")) {
			__sqlb3_cmd.ExecuteTable((MF.DataGrid)CEnhancedObject.GetControlStringOrRef("sqlb3", "main.tbl1"), 0);
		}
		if (LCompareEqual(var__sqlb3_tipordre, "NoTaula")) {
			return __sqlb3_cmd.ExecuteNonQuery().ToString(cul);
		}
		if (LCompareEqual(var__sqlb3_tipordre, "LLegir")) {
			__sqlb3_reader.Value = __sqlb3_cmd.ExecuteReader();
			return __sqlb3_reader.GetValue(0);
		}
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_comandsql");
		return "";
	}}
    /// <summary>
    /// Appends ",Rowid " to the FraseCol entry of the table's hashtable. Each call appends it
    /// again, and a later __sqlb3_prepcm that uses the default column list includes it.
    /// </summary>
    private string __sqlb3_afegrowid(string var__sqlb3_nomtaula)
	{
	try {
		((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("Hs" + var__sqlb3_nomtaula, "sqlb3").ToLower(cul)]).AddOrUpdate("FraseCol", ((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("Hs" + var__sqlb3_nomtaula, "sqlb3").ToLower(cul)]).Item("FraseCol") + ",Rowid ");
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_afegrowid");
		return "";
	}}
    /// <summary>
    /// Makes a SQL string literal by doubling every single quote and then wrapping the whole value
    /// in quotes. For example, it's becomes 'it''s'.
    /// </summary>
    private string __sqlb3_cm(string var__sqlb3_mot)
	{
	try {
		var__sqlb3_mot = var__sqlb3_mot.Replace("'","''");
		return "'"+var__sqlb3_mot+"'";
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_cm");
		return "";
	}}
    /// <summary>
    /// Wraps a table name in square brackets, so Tbl becomes [Tbl]. __sqlb3_prepcm uses it for the
    /// From clause.
    /// </summary>
    private string __sqlb3_pa(string var__sqlb3_mot)
	{
	try {
		return "["+var__sqlb3_mot+"]";
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_pa");
		return "";
	}}
    /// <summary>
    /// Splits the value at its first comma into two quoted literals joined by AND, with a leading
    /// space. For "10,20", _limit1 is 2 and _limit2 is 5-(2+1)=2, which gives " '10' AND '20'".
    /// Later commas stay in the second part, so "1,2,3" gives " '1' AND '2,3'".
    /// </summary>
    private string __sqlb3_ferbetw(string var__sqlb3_nomval)
	{
	string _limit1 = "";
	string _limit2 = "";
	string _frase = "";
	try {
		_limit1 = var__sqlb3_nomval.IndexOf(",", 0).ToString(cul);
		_limit2 = (var__sqlb3_nomval.Length - ((_limit1 == "" ? 0d : double.Parse(_limit1, cul)) + 1d)).ToString(cul);
		_frase = " " + __sqlb3_cm(Other.SubString(var__sqlb3_nomval, 0, (int)(_limit1 == "" ? 0d : double.Parse(_limit1, cul))));
		_frase = _frase + " AND " + __sqlb3_cm(Other.SubString(var__sqlb3_nomval, (int)((_limit1 == "" ? 0d : double.Parse(_limit1, cul)) + 1d), (int)(_limit2 == "" ? 0d : double.Parse(_limit2, cul))));
		return _frase;
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_ferbetw");
		return "";
	}}
    /// <summary>
    /// Builds a Select into __sqlb3_cmd.CommandText without running it; __sqlb3_comandsql or
    /// another caller runs it later. For the columns, "" uses the FraseCol key and any other value
    /// is used as a key name. For the filter and order, "no" leaves the clause out, "" uses
    /// FraseFilt or FraseOrd, and any other value is used as a key. With every argument left at its
    /// default, table T gives "Select &lt;FraseCol&gt; From [T] Where &lt;FraseFilt&gt; Order By
    /// &lt;FraseOrd&gt;".
    /// </summary>
    private string __sqlb3_prepcm(string var__sqlb3_nomtaula,string var__sqlb3_fcol,string var__sqlb3_filt,string var__sqlb3_fordr,string var__sqlb3_rw)
	{
	string _frfilt = "";
	string _frordr = "";
	try {
		if (LCompareEqual(var__sqlb3_fcol, "")) {
			var__sqlb3_fcol = ((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("Hs" + var__sqlb3_nomtaula, "sqlb3").ToLower(cul)]).Item("FraseCol");
		}else {
			var__sqlb3_fcol = ((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("Hs" + var__sqlb3_nomtaula, "sqlb3").ToLower(cul)]).Item(var__sqlb3_fcol);
		}
		// Only the exact text "true" adds Rowid. Unlike __sqlb3_afegrowid, this does not change
		// the stored FraseCol.
		if (LCompareEqual(var__sqlb3_rw, "true")) {
			var__sqlb3_fcol = var__sqlb3_fcol + ",Rowid ";
		}
		if (LCompareEqual(var__sqlb3_filt, "no")) {
			_frfilt = "";
		}else if (LCompareEqual(var__sqlb3_filt, "")) {
			_frfilt = " Where " + ((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("Hs" + var__sqlb3_nomtaula, "sqlb3").ToLower(cul)]).Item("FraseFilt");
		}else {
			_frfilt = " Where " + ((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("Hs" + var__sqlb3_nomtaula, "sqlb3").ToLower(cul)]).Item(var__sqlb3_filt);
		}
		if (LCompareEqual(var__sqlb3_fordr, "no")) {
			_frordr = "";
		}else if (LCompareEqual(var__sqlb3_fordr, "")) {
			_frordr = " Order By " + ((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("Hs" + var__sqlb3_nomtaula, "sqlb3").ToLower(cul)]).Item("FraseOrd");
		}else {
			_frordr = " Order By " + ((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("Hs" + var__sqlb3_nomtaula, "sqlb3").ToLower(cul)]).Item(var__sqlb3_fordr);
		}
		__sqlb3_cmd.CommandText = "Select " + var__sqlb3_fcol + " From " + __sqlb3_pa(var__sqlb3_nomtaula) + _frfilt + _frordr;
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_prepcm");
		return "";
	}}
    /// <summary>
    /// Resets the TblConf hashtable so that NumCols is "0" and both column phrases are empty, then
    /// registers five columns. The reset must come first, or the columns would be added to phrases
    /// left over from an earlier call.
    /// </summary>
    private string __sqlb3_newconf()
	{
	try {
		((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("HsTblConf", "sqlb3").ToLower(cul)]).AddOrUpdate("NumCols","0");
		((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("HsTblConf", "sqlb3").ToLower(cul)]).AddOrUpdate("FraseIniCol","");
		((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("HsTblConf", "sqlb3").ToLower(cul)]).AddOrUpdate("FraseCol","");
		// These columns are in the same order as the five values that __sqlb3_ferrowsconf adds to
		// each row: name, type, height, width, count.
		__sqlb3_afgiteminicol("TblConf","NCamp","NCamp","TEXT");
		__sqlb3_afgiteminicol("TblConf","TipCamp","TipCamp","NUMERIC");
		__sqlb3_afgiteminicol("TblConf","AltFil","AltFil","NUMERIC");
		__sqlb3_afgiteminicol("TblConf","AmpCol","AmpCol","NUMERIC");
		__sqlb3_afgiteminicol("TblConf","ContCol","ContCol","NUMERIC");
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_newconf");
		return "";
	}}
    /// <summary>
    /// Inserts one TblConf row per field. Each row starts an insert, adds five values and runs it.
    /// A null entry in an array is written as "". The fifth value is the field count itself, so it
    /// is the same on every row.
    /// </summary>
    private string __sqlb3_ferrowsconf()
	{
	try {
		// Loops from 0 to the count minus one. A count of "3" gives limit 2 and rows for indices 0
		// to 2, and "" gives limit -1, so no rows are inserted.
		double limit = (var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul)) - 1d;
		for (int _cp = 0; _cp <= limit; _cp++) {
			__sqlb3_inifrasinser("TblConf");
			__sqlb3_afgitemnovfil("TblConf", var__camps_nom[_cp] ?? "");
			__sqlb3_afgitemnovfil("TblConf", var__camps_tipus[_cp] ?? "");
			__sqlb3_afgitemnovfil("TblConf", var__camps_altc[_cp] ?? "");
			__sqlb3_afgitemnovfil("TblConf", var__camps_amplc[_cp] ?? "");
			__sqlb3_afgitemnovfil("TblConf", var__camps_countc);
			__sqlb3_exenovafil("TblConf", "");
		}
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_ferrowsconf");
		return "";
	}}
    /// <summary>
    /// Clears FraseIniCol for TblPrinc, then adds one column for each field, using the field's name
    /// both times it is passed.
    /// </summary>
    private string __sqlb3_fercolsprinc()
	{
	string _tipcampb = "";
	try {
		((CEnhancedHashtable)htControls["_" + Other.FixRuntimeControlName("HsTblPrinc", "sqlb3").ToLower(cul)]).AddOrUpdate("FraseIniCol","");
		double limit = (var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul)) - 1d;
		for (int _cp = 0; _cp <= limit; _cp++) {
			string _tipcamp = var__camps_tipus[_cp] ?? "";
			// Only type "0" becomes TEXT. Any other value, including a null entry read as "",
			// becomes NUMERIC.
			if (LCompareEqual(_tipcamp, "0")) {
				_tipcampb = "TEXT";
			}else {
				_tipcampb = "NUMERIC";
			}
			__sqlb3_afgiteminicol("TblPrinc", var__camps_nom[_cp] ?? "", var__camps_nom[_cp] ?? "", _tipcampb);
		}
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_sqlb3_fercolsprinc");
		return "";
	}}
    /// <summary>
    /// Stores n as the field count and replaces the arrays with new empty ones of length n, so
    /// earlier values are lost. The names array is replaced only when the option is "true", so
    /// otherwise the old names are kept.
    /// </summary>
    private string __camps_dimensio(string var__camps_n,string var__camps_opc)
	{
	try {
		var__camps_countc = var__camps_n;
		if (LCompareEqual(var__camps_opc, "true")) {
			var__camps_nom = new string[(int)(var__camps_n == "" ? 0d : double.Parse(var__camps_n, cul))];
		}
		var__camps_nomprf = new string[(int)(var__camps_n == "" ? 0d : double.Parse(var__camps_n, cul))];
		var__camps_tipus = new string[(int)(var__camps_n == "" ? 0d : double.Parse(var__camps_n, cul))];
		var__camps_amplc = new string[(int)(var__camps_n == "" ? 0d : double.Parse(var__camps_n, cul))];
		var__camps_altc = new string[(int)(var__camps_n == "" ? 0d : double.Parse(var__camps_n, cul))];
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_camps_dimensio");
		return "";
	}}
    /// <summary>
    /// Sizes the arrays from the current count, without changing it, and fills them from the column
    /// mapping names of main.tbl1's first table style. Every field gets type "0" and width "75",
    /// and prefixed name "c1" plus its name, so column Qty gets c1Qty. The height array is not
    /// replaced here.
    /// </summary>
    private string __camps_fernomcamps()
	{
	try {
		var__camps_nom = new string[(int)(var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul))];
		var__camps_nomprf = new string[(int)(var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul))];
		var__camps_tipus = new string[(int)(var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul))];
		var__camps_amplc = new string[(int)(var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul))];
		double limit = (var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul)) - 1d;
		for (int _cp = 0; _cp <= limit; _cp++) {
			var__camps_nom[_cp] = ((CEnhancedTable)htControls["__main_tbl1"]).TableStyles[0].GridColumnStyles[_cp].MappingName;
			var__camps_nomprf[_cp] = "c1" + (var__camps_nom[_cp] ?? "");
			var__camps_tipus[_cp] = "0";
			var__camps_amplc[_cp] = "75";
		}
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_camps_fernomcamps");
		return "";
	}}
    /// <summary>
    /// Takes the count from the number of rows in the definir grid's DefaultView. That is the
    /// number of rows the view shows, not the number of rows stored. It then replaces all five
    /// arrays and reads each row.
    /// </summary>
    private string __camps_fnomcampsdef()
	{
	string _nomcol = "";
	try {
		var__camps_countc = ((CEnhancedTable)htControls["__definir_taulacamps"]).dataTable.DefaultView.Count.ToString(cul);
		var__camps_nom = new string[(int)(var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul))];
		var__camps_nomprf = new string[(int)(var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul))];
		var__camps_tipus = new string[(int)(var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul))];
		var__camps_amplc = new string[(int)(var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul))];
		var__camps_altc = new string[(int)(var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul))];
		double limit = (var__camps_countc == "" ? 0d : double.Parse(var__camps_countc, cul)) - 1d;
		for (int _cp = 0; _cp <= limit; _cp++) {
			// The name always comes from the first grid column. Its mapping name is looked up on
			// each pass, and GetCell then reads row _cp.
			_nomcol = ((CEnhancedTable)htControls["__definir_taulacamps"]).TableStyles[0].GridColumnStyles[0].MappingName;
			var__camps_nom[_cp] = (string)((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell(_nomcol, _cp, true);
			var__camps_nomprf[_cp] = "c1" + (var__camps_nom[_cp] ?? "");
			var__camps_tipus[_cp] = (string)((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell("TipusN", _cp, true);
			// Type "1" gets width 40, and any other type gets width 60.
			if (LCompareEqual(var__camps_tipus[_cp] ?? "", "1")) {
				var__camps_amplc[_cp] = "40";
			}else {
				var__camps_amplc[_cp] = "60";
			}
			var__camps_altc[_cp] = (string)((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell("Height", _cp, true);
		}
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_camps_fnomcampsdef");
		return "";
	}}
    /// <summary>
    /// Adds the definir grid's columns in a fixed order. __definir_butnoucamp_click passes its row
    /// values in this same order, and __definir_butcanviar_click writes columns 0 and 1 by their
    /// style index. Height and TipusN are double columns with width 0, and the first two widths are
    /// scaled by fixX.
    /// </summary>
    private string __definir_creartaulcamps()
	{
	try {
		((CEnhancedTable)htControls["__definir_taulacamps"]).AddCol(typeof(string), __idi4_mot("NomColTbl0"), (int)(75d * fixX), false);
		((CEnhancedTable)htControls["__definir_taulacamps"]).AddCol(typeof(string), __idi4_mot("NomColTbl1"), (int)(50d * fixX), false);
		((CEnhancedTable)htControls["__definir_taulacamps"]).AddCol(typeof(double), "Height", (int)(0d * fixX), false);
		((CEnhancedTable)htControls["__definir_taulacamps"]).AddCol(typeof(double), "TipusN", (int)(0d * fixX), false);
		var__definir_taulafet = "true";
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_definir_creartaulcamps");
		return "";
	}}
    /// <summary>
    /// Builds the definition form only while var__definir_deffet is "false". That call must come
    /// before the lookups below so their controls exist in htControls.
    /// </summary>
    private string __definir_modedefinir()
	{
	try {
		if (LCompareEqual(var__definir_deffet, "false")) {
			__definir_ferformdef();
		}
		__main_veumenus("false");
		((MF.Control)(CEnhancedPanel)htControls["_" + Other.FixRuntimeControlName("FormDefin", "definir").ToLower(cul)]).Visible = true;
		((MF.ListControl)(CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("CombTipCamp", "definir").ToLower(cul)]).SelectedIndex = 0;
		((MF.Control)(CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("CombTipCamp", "definir").ToLower(cul)]).Enabled = true;
		((MF.Control)(CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("ChkAltC", "definir").ToLower(cul)]).Enabled = true;
		((MF.Control)(CEnhancedButton)htControls["_" + Other.FixRuntimeControlName("Butcanviar", "definir").ToLower(cul)]).Enabled = false;
		((MF.Control)(CEnhancedButton)htControls["_" + Other.FixRuntimeControlName("BtnElimCamp", "definir").ToLower(cul)]).Enabled = false;
		((MF.Control)(CEnhancedPanel)htControls["_" + Other.FixRuntimeControlName("FormDefin", "definir").ToLower(cul)]).BringToFront();
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_definir_modedefinir");
		return "";
	}}
    /// <summary>
    /// Removes every space from the name before checking it, so the check and the stored name see
    /// the same text, and "My Field" becomes "MyField".
    /// </summary>
    private string __definir_butnoucamp_click()
	{
	string _msgsi = "";
	string _m = "";
	try {
		((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text = ((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text.Replace(" ","");
		// A new row takes, in the grid's column order, the name, the combo's item text, the result
		// of __definir_calcheigth and the combo's index as text. ArNomRepes gets the lowercase
		// name at the same time, so its index matches the new row, and "MyField" is stored as
		// "myfield".
		if (__definir_nomvalit(((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text) == "true") {
			((CEnhancedTable)htControls["__definir_taulacamps"]).AddRow(new object[] {
				((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text,
				((object)((CEnhancedCombo)htControls["__definir_combtipcamp"]).Items[((MF.ListControl)(CEnhancedCombo)htControls["__definir_combtipcamp"]).SelectedIndex]).ToString(),
				__definir_calcheigth(),
				((MF.ListControl)(CEnhancedCombo)htControls["__definir_combtipcamp"]).SelectedIndex.ToString(cul)});
			((System.Collections.ArrayList)htControls["_" + Other.FixRuntimeControlName("ArNomRepes", "definir").ToLower(cul)]).Add(((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text.ToLower(cul));
			((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text = "";
		}else {
			_msgsi = __idi4_mot("msgaten");
			_m = __idi4_mot("msgcaminc");
			MF.MessageBox.Show(_m, _msgsi, MF.MessageBoxButtons.OK, MF.MessageBoxIcon.Question, MF.MessageBoxDefaultButton.Button1);
		}
		((MF.TextBoxBase)(CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("TextNomCamp", "definir").ToLower(cul)]).SelectionStart = 0;
		((MF.Control)(CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("TextNomCamp", "definir").ToLower(cul)]).Focus();
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_definir_butnoucamp_click");
		return "";
	}}
    /// <summary>
    /// Rewrites the grid row under the current cell with the text box and combo values. ArNomRepes
    /// is updated at the same row number, which keeps the two in step.
    /// </summary>
    private string __definir_butcanviar_click()
	{
	string _pos = "";
	string _coct = "";
	string _msgsi = "";
	string _m = "";
	try {
		_pos = ((CEnhancedTable)htControls["__definir_taulacamps"]).CurrentCell.RowNumber.ToString(cul);
		_coct = (string)((CEnhancedTable)htControls["__definir_taulacamps"]).GetCell(((CEnhancedTable)htControls["__definir_taulacamps"]).TableStyles[0].GridColumnStyles[0].MappingName, (int)(_pos == "" ? 0d : double.Parse(_pos, cul)), true);
		// The new name is accepted when __definir_nomvalit returns "true" or when it matches the
		// row's current name. That lets a row keep its own name while its type or height is
		// changed.
		if (__definir_nomvalit(((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text) == "true" || RCompareEqual(((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text, _coct)) {
			((CEnhancedTable)htControls["__definir_taulacamps"]).SetCell(((CEnhancedTable)htControls["__definir_taulacamps"]).TableStyles[0].GridColumnStyles[0].MappingName, (int)(_pos == "" ? 0d : double.Parse(_pos, cul)), ((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text);
			((System.Collections.ArrayList)htControls["_" + Other.FixRuntimeControlName("ArNomRepes", "definir").ToLower(cul)])[(int)(_pos == "" ? 0d : double.Parse(_pos, cul))] = ((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text.ToLower(cul);
			((CEnhancedTable)htControls["__definir_taulacamps"]).SetCell(((CEnhancedTable)htControls["__definir_taulacamps"]).TableStyles[0].GridColumnStyles[1].MappingName, (int)(_pos == "" ? 0d : double.Parse(_pos, cul)), ((object)((CEnhancedCombo)htControls["__definir_combtipcamp"]).Items[((MF.ListControl)(CEnhancedCombo)htControls["__definir_combtipcamp"]).SelectedIndex]).ToString());
			((CEnhancedTable)htControls["__definir_taulacamps"]).SetCell("TipusN", (int)(_pos == "" ? 0d : double.Parse(_pos, cul)), ((MF.ListControl)(CEnhancedCombo)htControls["__definir_combtipcamp"]).SelectedIndex.ToString(cul));
			((CEnhancedTable)htControls["__definir_taulacamps"]).SetCell("Height", (int)(_pos == "" ? 0d : double.Parse(_pos, cul)), __definir_calcheigth());
			((MF.Control)(CEnhancedButton)htControls["__definir_butcanviar"]).Enabled = false;
			((MF.Control)(CEnhancedButton)htControls["__definir_btnelimcamp"]).Enabled = false;
			((MF.Control)(CEnhancedTextBox)htControls["__definir_textnomcamp"]).Text = "";
		}else {
			_msgsi = __idi4_mot("msgaten");
			_m = __idi4_mot("msgcaminc");
			MF.MessageBox.Show(_m, _msgsi, MF.MessageBoxButtons.OK, MF.MessageBoxIcon.Question, MF.MessageBoxDefaultButton.Button1);
		}
		((MF.TextBoxBase)(CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("TextNomCamp", "definir").ToLower(cul)]).SelectionStart = 0;
		((MF.Control)(CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("TextNomCamp", "definir").ToLower(cul)]).Focus();
		return "";
	}
	catch (Exception ex) {
		ShowError(ex, "_definir_butcanviar_click");
		return "";
	}}
}
}
