/*
 * Builds and runs the main screen of a record browser backed by a database file in b4pdir.
 * Start-up creates helper objects and the image buttons, and loads Opcions.ini, whose first line
 * is the current language and whose remaining lines are the recent-file list; __main_escriuini
 * writes the same layout back. Grid columns come from the shared field arrays var__camps_nom,
 * var__camps_tipus and var__camps_amplc, with var__camps_countc as the count. The current row
 * lives in var__main_numfila, and the navigation handlers change it and then call
 * __pan1_llegirfila to show it. Controls are found by string key in htControls, and every method
 * here reports exceptions through ShowError and returns an empty string.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using Dbasic.EnhancedControls;
using Door;
using Dbasic;
//App Ref: System.Data.SQLite.Device.dll
//App Ref: System.dll
//App Ref: System.Windows.Forms.dll
//App Ref: System.Drawing.dll
//App Ref: System.Data.dll
//App Ref: System.Xml.dll
//App Ref: Microsoft.WindowsCE.Forms.dll
//App Ref: System.Windows.Forms.DataGrid.dll
namespace Dbasic {
	public partial class b4p
	{
		/// <summary>
		/// Adds one string column per field to the table stored under "__main_tbl1", named from
		/// var__camps_nom. Whatever the type code in var__camps_tipus, each column gets the same
		/// fixed width of 40 times fixX. The loop counter is kept both as a double and as a string
		/// formatted with cul, and the string is parsed back for each array index.
		/// </summary>
		private string __arxb3_fercols(){string var_ret= "";
		string var__arxb3_c= "";
		string var__arxb3_tip= "";
		double var__arxb3_num2;
		double var__arxb3_num;
		try {
			var__arxb3_c= "0";
			// The upper bound is the last index, count minus one, so a count of "3" makes the loop
			// run for indices 0, 1 and 2.
			var__arxb3_num= (var__camps_countc==""?0:(Double.Parse(var__camps_countc,cul)))-1;
			var__arxb3_num2= (var__arxb3_c==""?0:(Double.Parse(var__arxb3_c,cul)));
			while (var__arxb3_num2<=var__arxb3_num) {
				// A null type entry is compared as an empty string, so it falls through to the
				// final branch.
				var__arxb3_tip= var__camps_tipus[(int)(var__arxb3_c==""?0:(Double.Parse(var__arxb3_c,cul)))];
				if (((var__arxb3_tip)==null?"":var__arxb3_tip)=="0") {
					((CEnhancedTable)htControls["__main_tbl1"]).AddCol(typeof(string), ((var__camps_nom[(int)(var__arxb3_c==""?0:(Double.Parse(var__arxb3_c,cul)))])==null?"":(var__camps_nom[(int)(var__arxb3_c==""?0:(Double.Parse(var__arxb3_c,cul)))])), (int)(40*fixX), false);
				}
				else if (((var__arxb3_tip)==null?"":var__arxb3_tip)=="1") {
					((CEnhancedTable)htControls["__main_tbl1"]).AddCol(typeof(string), ((var__camps_nom[(int)(var__arxb3_c==""?0:(Double.Parse(var__arxb3_c,cul)))])==null?"":(var__camps_nom[(int)(var__arxb3_c==""?0:(Double.Parse(var__arxb3_c,cul)))])), (int)(40*fixX), false);
				}
				else {
					((CEnhancedTable)htControls["__main_tbl1"]).AddCol(typeof(string), ((var__camps_nom[(int)(var__arxb3_c==""?0:(Double.Parse(var__arxb3_c,cul)))])==null?"":(var__camps_nom[(int)(var__arxb3_c==""?0:(Double.Parse(var__arxb3_c,cul)))])), (int)(40*fixX), false);
				}
				// Increment the double counter first, then rebuild the index string with the same
				// culture so the next Double.Parse reads it back to the same value.
				var__arxb3_num2= var__arxb3_num2+1;
				var__arxb3_c= (var__arxb3_num2).ToString(cul);
			}
		}
		catch(Exception e) {ShowError(e,
		"_arxb3_fercols");
		var_ret= "";
		}
		return var_ret; }
		
		/// <summary>
		/// Start-up sequence. The order matters because later calls use objects that earlier ones
		/// create.
		/// </summary>
		private string __main_app_start(){try {
			__main_form1.show();
			// Re-registration pattern, repeated below for each helper: any previous object under
			// this key is dropped from CEnhancedObject.htShemotAzamim, then the new one is stored
			// in htControls and in that name map under the same key.
			if (htControls["__main_obj1"]!=null) {
				CEnhancedObject.htShemotAzamim.Remove(htControls["__main_obj1"]);
			}
				__main_obj1= new Door.Object(false);
			htControls["__main_obj1"]= __main_obj1;
			CEnhancedObject.htShemotAzamim[__main_obj1]="__main_obj1";
			if (htControls["__main_forml"]!=null) {
				CEnhancedObject.htShemotAzamim.Remove(htControls["__main_forml"]);
			}
				// FormLib is bound to the Main.Form1 form and to this instance. __main_ferbottons
				// calls __main_forml.TextAlignment, so it must run after this line.
				__main_forml= new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("main","Main.Form1"),this);
			htControls["__main_forml"]= __main_forml;
			CEnhancedObject.htShemotAzamim[__main_forml]="__main_forml";
			// __main_obj1 wraps the Panel1 control, so Panel1's properties can be set by name, as
			// AutoScroll is on the next line.
			__main_obj1.FromControl((Control)CEnhancedObject.GetControlStringOrRef("main","Panel1"));
			__main_obj1.SetProperty("AutoScroll","true");
			// View mode is set and the buttons are created before the dialog, settings and
			// database helpers are set up.
			__main_modevis();
			__main_ferbottons();
			if (htControls["__main_hardw"]!=null) {
				CEnhancedObject.htShemotAzamim.Remove(htControls["__main_hardw"]);
			}
				__main_hardw= new System.Hardware();
			htControls["__main_hardw"]= __main_hardw;
			CEnhancedObject.htShemotAzamim[__main_hardw]="__main_hardw";
			// SIPChanged events from the hardware object go to the shared
			// CEnhancedObject.MetapelEruim handler.
			__main_hardw.SIPChanged+= new EventHandler(CEnhancedObject.MetapelEruim);
			__dialegarx_new2("Main.GuardarCom","Main.Obrir","Main.NouBase",
			"4","Main.IniRec");
			// This runs after __dialegarx_new2 and appends the saved recent-file lines to the list
			// kept under the DialegArx.ArRec key.
			__main_llegirini();
			__main_canvfiltdialeg("Base Dades","b3ud");
			__main_feridioma();
			__main_inirec();
			__sqlb3_new();
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_app_start");
		return "";
		}
		}
		
		/// <summary>
		/// Adds the grid columns like __arxb3_fercols, but takes each width from var__camps_amplc
		/// scaled by fixX. For example, a width of "25" with fixX 1.5 gives (int)37.5 = 37. A null
		/// or empty width entry gives 0. After the field columns it appends a Double column named
		/// Rowid with width 0, so each row can carry its database row id.
		/// </summary>
		private string __main_fertbl1(){string var_ret= "";
		string var__main_c= "";
		string var__main_tip= "";
		string var__main_ampl= "";
		double var__main_num2;
		double var__main_num;
		string var__main_sel= "";
		try {
			var__main_c= "0";
			var__main_num= (var__camps_countc==""?0:(Double.Parse(var__camps_countc,cul)))-1;
			var__main_num2= (var__main_c==""?0:(Double.Parse(var__main_c,cul)));
			while (var__main_num2<=var__main_num) {
				// var__main_sel is cleared on each pass because it only holds the current field
				// name during the null check inside AddCol's argument.
				var__main_sel= "";
				var__main_tip= var__camps_tipus[(int)(var__main_c==""?0:(Double.Parse(var__main_c,cul)))];
				if (((var__main_tip)==null?"":var__main_tip)=="0") {
					((CEnhancedTable)htControls["__main_tbl1"]).AddCol(typeof(string), ((var__main_sel=var__camps_nom[(int)(var__main_c==""?0:(Double.Parse(var__main_c,cul)))])==null?"":var__main_sel), (int)(((var__main_ampl=var__camps_amplc[(int)(var__main_c==""?0:(Double.Parse(var__main_c,cul)))])==null?0:(Double.Parse(var__main_ampl=="" ? "0": var__main_ampl,cul)))*fixX), false);
				}
				else if (((var__main_tip)==null?"":var__main_tip)=="1") {
					((CEnhancedTable)htControls["__main_tbl1"]).AddCol(typeof(string), ((var__main_sel=var__camps_nom[(int)(var__main_c==""?0:(Double.Parse(var__main_c,cul)))])==null?"":var__main_sel), (int)(((var__main_ampl=var__camps_amplc[(int)(var__main_c==""?0:(Double.Parse(var__main_c,cul)))])==null?0:(Double.Parse(var__main_ampl=="" ? "0": var__main_ampl,cul)))*fixX), false);
				}
				else {
					((CEnhancedTable)htControls["__main_tbl1"]).AddCol(typeof(string), ((var__main_sel=var__camps_nom[(int)(var__main_c==""?0:(Double.Parse(var__main_c,cul)))])==null?"":var__main_sel), (int)(((var__main_ampl=var__camps_amplc[(int)(var__main_c==""?0:(Double.Parse(var__main_c,cul)))])==null?0:(Double.Parse(var__main_ampl=="" ? "0": var__main_ampl,cul)))*fixX), false);
				}
				// Same counter and string-index update as in __arxb3_fercols.
				var__main_num2= var__main_num2+1;
				var__main_c= (var__main_num2).ToString(cul);
			}
			((CEnhancedTable)htControls["__main_tbl1"]).AddCol(typeof(Double), "Rowid", (int)(0*fixX), false);
		}
		catch(Exception e) {ShowError(e,
		"_main_fertbl1");
		var_ret= "";
		}
		return var_ret; }
		
		/// <summary>
		/// Reads Opcions.ini as UTF-8 from b4pdir. The first line becomes var__idi4_idiomact, and
		/// each following line is appended to the recent-file list.
		/// </summary>
		private string __main_llegirini(){string var__main_lin= "";
		try {
			htStreams.Add("_main_c1",new CStreamReader(System.IO.Path.Combine(b4pdir,"Opcions.ini"),System.Text.Encoding.UTF8));
			var__main_lin = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine();
			// If the file has no lines, the language is set to the end marker itself.
			var__idi4_idiomact = (var__main_lin==null?"@eof@":var__main_lin);
			do {
				// Null from ReadLine is turned into "@eof@" so the loop condition can end on it.
				// The marker itself is not added to the list.
				var__main_lin = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine();
				var__main_lin = (var__main_lin==null?"@eof@":var__main_lin);
				// A line that LCompareEqual finds equal to the marker also ends reading, just as
				// the real end of the file does.
				if (!LCompareEqual(var__main_lin, "@eof@")) {
					((System.Collections.ArrayList)htControls["_"+Dbasic.Other.FixRuntimeControlName("DialegArx.ArRec","main").ToLower(cul)]).Add(var__main_lin);
				}
			}while(!LCompareEqual(var__main_lin, "@eof@"));
			// The reader is closed and its "_main_c1" entry is removed from htStreams, leaving
			// that key free for the next open, such as the one in __main_escriuini.
			if (htStreams.Contains("_main_c1")){
				((IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				System.GC.Collect();
			}
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_llegirini");
		return "";
		}
		}
		
		/// <summary>
		/// Overwrites Opcions.ini with UTF-8 text, the opposite of __main_llegirini. It writes the
		/// current language line, then every recent-file entry in list order, so a list of two
		/// entries gives a three-line file. With an empty list the bound is -1 and only the
		/// language line is written.
		/// </summary>
		private string __main_escriuini(){string var_ret= "";
		string var__main_c= "";
		double var__main_num2;
		double var__main_num;
		try {
			htStreams.Add("_main_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir,"Opcions.ini"),false,System.Text.Encoding.UTF8));
			((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(var__idi4_idiomact);
			var__main_c= "0";
			var__main_num= ((System.Collections.ArrayList)htControls["_"+Dbasic.Other.FixRuntimeControlName("DialegArx.ArRec","main").ToLower(cul)]).Count-1;
			var__main_num2= (var__main_c==""?0:(Double.Parse(var__main_c,cul)));
			while (var__main_num2<=var__main_num) {
				((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(((System.Collections.ArrayList)htControls["_"+Dbasic.Other.FixRuntimeControlName("DialegArx.ArRec","main").ToLower(cul)])[(int)(var__main_c==""?0:(Double.Parse(var__main_c,cul)))].ToString());
				var__main_num2= var__main_num2+1;
				var__main_c= (var__main_num2).ToString(cul);
			}
			// Same close-and-remove step as in __main_llegirini, so the "_main_c1" key does not
			// stay registered.
			if (htStreams.Contains("_main_c1")){
				((IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				System.GC.Collect();
			}
		}
		catch(Exception e) {ShowError(e,
		"_main_escriuini");
		var_ret= "";
		}
		return var_ret; }
		
		/// <summary>
		/// Replaces the grid with a new, empty CEnhancedTable. The old table is disposed and its
		/// htControls entry, keyed by its propName, is removed. The new table is placed at fixed
		/// bounds on the Form1 control and registered under its own name. It has no columns until
		/// they are added again, for example by __main_fertbl1.
		/// </summary>
		private string __main_borrartbl1(){try {
			string oldKey = ((CEnhancedTable)htControls["__main_tbl1"]).propName;
			((CEnhancedTable)htControls["__main_tbl1"]).Dispose();
			htControls.Remove(oldKey);
			string __main_panfetid = Dbasic.Other.FixRuntimeControlName("Form1","main").ToLower(cul);
			CEnhancedTable __main_tbl1 = new CEnhancedTable(this,"_"+Dbasic.Other.FixRuntimeControlName("Tbl1","main").ToLower(cul));
			__main_tbl1.Left =0;
			__main_tbl1.Top =20;
			__main_tbl1.Width =239;
			__main_tbl1.Height =248;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_tbl1);
			// Removing before adding keeps exactly one htControls entry under the table's name.
			htControls.Remove((object)__main_tbl1.name);htControls.Add((object)__main_tbl1.name,__main_tbl1);
			__main_tbl1.AddEvents();
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_borrartbl1");
		return "";
		}
		}
		
		/// <summary>
		/// Creates the image buttons on the panbtn panel, registers each one in htControls under
		/// its name string, and calls AddEvents on it. Buttons with a click handler get it through
		/// AddRuntimeEvent, which links the control name to a handler name. All buttons share one
		/// background colour, and their bitmaps come from __main_imlistbtn by index. The four
		/// navigation bitmaps, indices 0 to 3, are set afterwards through fixed htControls keys.
		/// </summary>
		private string __main_ferbottons(){try {
			// Sets the text alignment of the LabNumFil label, which shows the current row number.
			__main_forml.TextAlignment((Control)CEnhancedObject.GetControlStringOrRef("main","LabNumFil"),2);
			string __main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_btnprimreg = new CEnhancedImageButton(this);
			// The control is known by its name string, not by the local variable: this button is
			// registered as BtnUltReg and its click goes to BtnUltRegClk.
			__main_btnprimreg.name = "_"+Dbasic.Other.FixRuntimeControlName("BtnUltReg","main").ToLower(cul);
			__main_btnprimreg.Left =75;
			__main_btnprimreg.Top =2;
			__main_btnprimreg.Width =15;
			__main_btnprimreg.Height =15;
			__main_btnprimreg.Text ="";
			__main_btnprimreg.BackColor = Color.FromArgb(-2830136);
			__main_btnprimreg.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_btnprimreg);
			htControls.Remove((object)__main_btnprimreg.name);htControls.Add((object)__main_btnprimreg.name,__main_btnprimreg);
			__main_btnprimreg.AddEvents();
			// Clicks are linked by name, so the handler name passed here must match the method
			// that should run.
			AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("BtnUltReg","main"),"click","_"+Dbasic.Other.FixRuntimeControlName("BtnUltRegClk","main"));
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_btnantreg = new CEnhancedImageButton(this);
			// This local is registered as BtnSegReg, with its click going to BtnSegRegClk.
			__main_btnantreg.name = "_"+Dbasic.Other.FixRuntimeControlName("BtnSegReg","main").ToLower(cul);
			__main_btnantreg.Left =59;
			__main_btnantreg.Top =2;
			__main_btnantreg.Width =15;
			__main_btnantreg.Height =15;
			__main_btnantreg.Text ="";
			__main_btnantreg.BackColor = Color.FromArgb(-2830136);
			__main_btnantreg.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_btnantreg);
			htControls.Remove((object)__main_btnantreg.name);htControls.Add((object)__main_btnantreg.name,__main_btnantreg);
			__main_btnantreg.AddEvents();
			AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("BtnSegReg","main"),"click","_"+Dbasic.Other.FixRuntimeControlName("BtnSegRegClk","main"));
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_btnsegreg = new CEnhancedImageButton(this);
			// This local is registered as BtnAntReg, with its click going to BtnAntRegClk.
			__main_btnsegreg.name = "_"+Dbasic.Other.FixRuntimeControlName("BtnAntReg","main").ToLower(cul);
			__main_btnsegreg.Left =18;
			__main_btnsegreg.Top =2;
			__main_btnsegreg.Width =15;
			__main_btnsegreg.Height =15;
			__main_btnsegreg.Text ="";
			__main_btnsegreg.BackColor = Color.FromArgb(-2830136);
			__main_btnsegreg.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_btnsegreg);
			htControls.Remove((object)__main_btnsegreg.name);htControls.Add((object)__main_btnsegreg.name,__main_btnsegreg);
			__main_btnsegreg.AddEvents();
			AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("BtnAntReg","main"),"click","_"+Dbasic.Other.FixRuntimeControlName("BtnAntRegClk","main"));
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_imbtprimreg = new CEnhancedImageButton(this);
			__main_imbtprimreg.name = "_"+Dbasic.Other.FixRuntimeControlName("BtnPrimReg","main").ToLower(cul);
			__main_imbtprimreg.Left =2;
			__main_imbtprimreg.Top =2;
			__main_imbtprimreg.Width =15;
			__main_imbtprimreg.Height =15;
			__main_imbtprimreg.Text ="";
			__main_imbtprimreg.BackColor = Color.FromArgb(-2830136);
			__main_imbtprimreg.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_imbtprimreg);
			htControls.Remove((object)__main_imbtprimreg.name);htControls.Add((object)__main_imbtprimreg.name,__main_imbtprimreg);
			__main_imbtprimreg.AddEvents();
			AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("BtnPrimReg","main"),"click","_"+Dbasic.Other.FixRuntimeControlName("BtnPrimRegClk","main"));
			((CEnhancedImageButton)htControls["__main_btnprimreg"]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[0]);
			((CEnhancedImageButton)htControls["__main_btnantreg"]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[1]);
			((CEnhancedImageButton)htControls["__main_btnsegreg"]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[2]);
			((CEnhancedImageButton)htControls["__main_btnultreg"]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[3]);
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_imbtnord = new CEnhancedImageButton(this);
			// ImBtnOrd and ImBtnFilt, below, get a bitmap but no click handler in this method.
			__main_imbtnord.name = "_"+Dbasic.Other.FixRuntimeControlName("ImBtnOrd","main").ToLower(cul);
			__main_imbtnord.Left =117;
			__main_imbtnord.Top =1;
			__main_imbtnord.Width =18;
			__main_imbtnord.Height =18;
			__main_imbtnord.Text ="";
			__main_imbtnord.BackColor = Color.FromArgb(-2830136);
			__main_imbtnord.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_imbtnord);
			htControls.Remove((object)__main_imbtnord.name);htControls.Add((object)__main_imbtnord.name,__main_imbtnord);
			__main_imbtnord.AddEvents();
			((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("ImBtnOrd","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[9]);
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_imbtnfilt = new CEnhancedImageButton(this);
			__main_imbtnfilt.name = "_"+Dbasic.Other.FixRuntimeControlName("ImBtnFilt","main").ToLower(cul);
			__main_imbtnfilt.Left =95;
			__main_imbtnfilt.Top =1;
			__main_imbtnfilt.Width =18;
			__main_imbtnfilt.Height =18;
			__main_imbtnfilt.Text ="";
			__main_imbtnfilt.BackColor = Color.FromArgb(-2830136);
			__main_imbtnfilt.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_imbtnfilt);
			htControls.Remove((object)__main_imbtnfilt.name);htControls.Add((object)__main_imbtnfilt.name,__main_imbtnfilt);
			__main_imbtnfilt.AddEvents();
			((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("ImBtnFilt","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[8]);
			// ImBtnTreuFO has the same left position as BtnNouReg and is hidden right after its
			// bitmap is set.
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("PanBtn","main").ToLower(cul);
			CEnhancedImageButton __main_imbtntreufo = new CEnhancedImageButton(this);
			__main_imbtntreufo.name = "_"+Dbasic.Other.FixRuntimeControlName("ImBtnTreuFO","main").ToLower(cul);
			__main_imbtntreufo.Left =148;
			__main_imbtntreufo.Top =1;
			__main_imbtntreufo.Width =60;
			__main_imbtntreufo.Height =20;
			__main_imbtntreufo.Text ="";
			__main_imbtntreufo.BackColor = Color.FromArgb(-2830136);
			__main_imbtntreufo.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_imbtntreufo);
			htControls.Remove((object)__main_imbtntreufo.name);htControls.Add((object)__main_imbtntreufo.name,__main_imbtntreufo);
			__main_imbtntreufo.AddEvents();
			((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("ImBtnTreuFO","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[12]);
			((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("ImBtnTreuFO","main").ToLower(cul)]).Visible = false;
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_bitbutnou = new CEnhancedImageButton(this);
			__main_bitbutnou.name = "_"+Dbasic.Other.FixRuntimeControlName("BtnNouReg","main").ToLower(cul);
			__main_bitbutnou.Left =148;
			__main_bitbutnou.Top =1;
			__main_bitbutnou.Width =18;
			__main_bitbutnou.Height =18;
			__main_bitbutnou.Text ="";
			__main_bitbutnou.BackColor = Color.FromArgb(-2830136);
			__main_bitbutnou.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_bitbutnou);
			htControls.Remove((object)__main_bitbutnou.name);htControls.Add((object)__main_bitbutnou.name,__main_bitbutnou);
			__main_bitbutnou.AddEvents();
			AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("BtnNouReg","main"),"click","_"+Dbasic.Other.FixRuntimeControlName("BtnNouRegClk","main"));
			((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("BtnNouReg","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[4]);
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_bitbutedi = new CEnhancedImageButton(this);
			__main_bitbutedi.name = "_"+Dbasic.Other.FixRuntimeControlName("BtnEdiReg","main").ToLower(cul);
			__main_bitbutedi.Left =169;
			__main_bitbutedi.Top =1;
			__main_bitbutedi.Width =18;
			__main_bitbutedi.Height =18;
			__main_bitbutedi.Text ="";
			__main_bitbutedi.BackColor = Color.FromArgb(-2830136);
			__main_bitbutedi.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_bitbutedi);
			htControls.Remove((object)__main_bitbutedi.name);htControls.Add((object)__main_bitbutedi.name,__main_bitbutedi);
			__main_bitbutedi.AddEvents();
			AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("BtnEdiReg","main"),"click","_"+Dbasic.Other.FixRuntimeControlName("BtnEdiRegClk","main"));
			((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("BtnEdiReg","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[5]);
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_bitbutelim = new CEnhancedImageButton(this);
			__main_bitbutelim.name = "_"+Dbasic.Other.FixRuntimeControlName("BtnElimReg","main").ToLower(cul);
			__main_bitbutelim.Left =190;
			__main_bitbutelim.Top =1;
			__main_bitbutelim.Width =18;
			__main_bitbutelim.Height =18;
			__main_bitbutelim.Text ="";
			__main_bitbutelim.BackColor = Color.FromArgb(-2830136);
			__main_bitbutelim.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_bitbutelim);
			htControls.Remove((object)__main_bitbutelim.name);htControls.Add((object)__main_bitbutelim.name,__main_bitbutelim);
			__main_bitbutelim.AddEvents();
			AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("BtnElimReg","main"),"click","_"+Dbasic.Other.FixRuntimeControlName("BtnElimRegClk","main"));
			((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("BtnElimReg","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[6]);
			// ImBtTbl starts with bitmap index 10. __main_menvtaula_click switches it to index 7
			// and __main_menvform_click switches it back, so the icon shows which view is active.
			__main_panfetid = Dbasic.Other.FixRuntimeControlName("panbtn","main").ToLower(cul);
			CEnhancedImageButton __main_imbttbl = new CEnhancedImageButton(this);
			__main_imbttbl.name = "_"+Dbasic.Other.FixRuntimeControlName("ImBtTbl","main").ToLower(cul);
			__main_imbttbl.Left =219;
			__main_imbttbl.Top =1;
			__main_imbttbl.Width =18;
			__main_imbttbl.Height =18;
			__main_imbttbl.Text ="";
			__main_imbttbl.BackColor = Color.FromArgb(-2830136);
			__main_imbttbl.ForeColor = Color.Black;
			((Control)htControls["_"+__main_panfetid]).Controls.Add(__main_imbttbl);
			htControls.Remove((object)__main_imbttbl.name);htControls.Add((object)__main_imbttbl.name,__main_imbttbl);
			__main_imbttbl.AddEvents();
			// Clicking ImBtTbl runs CanvTblPan.
			AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("ImBtTbl","main"),"click","_"+Dbasic.Other.FixRuntimeControlName("CanvTblPan","main"));
			((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("ImBtTbl","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[10]);
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_ferbottons");
		return "";
		}
		}
		
		/// <summary>
		/// Sets the dialog filter before the new-file dialog opens, as the open menu does.
		/// </summary>
		private string __main_mennoubase_click(){try {
			__main_canvfiltdialeg("Base Dades","b3ud");
			__dialegarx_noudlg();
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_mennoubase_click");
		return "";
		}
		}
		
		/// <summary>
		/// Closes the current database, then deletes any existing file with the given name in
		/// b4pdir. This way __definir_defnovabase starts from no file rather than reusing old
		/// contents. The sort and filter panel flags are reset to the string "false".
		/// </summary>
		private string __main_noubase(string var__main_n){string var_ret= "";
		try {
			__sqlb3_tancarbase();
			if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_n))) {
				System.IO.File.Delete(System.IO.Path.Combine(b4pdir,var__main_n));
			}
			var__main_nombased = var__main_n;
			__definir_defnovabase();
			__main_inirec();
			var__ordre_panfet = "false";
			var__filtre_panfet = "false";
			var_ret= "";
		}
		catch(Exception e) {ShowError(e,
		"_main_noubase");
		var_ret= "";
		}
		return var_ret; }
		
		/// <summary>
		/// Shows the wait cursor while opening. The database is opened and started only if the
		/// named file exists in b4pdir; otherwise nothing is opened, but the save dialog's file
		/// name is still copied from the open dialog.
		/// </summary>
		private string __main_obrir(string var__main_nom){string var_ret= "";
		try {
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_nom))) {
				var__main_nombased = var__main_nom;
				__arxb3_obrir(var__main_nom);
				__main_iniciarbase();
			}
			__main_savedialog1.FileName = __main_opendialog1.FileName;
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			var_ret= "";
		}
		catch(Exception e) {ShowError(e,
		"_main_obrir");
		var_ret= "";
		}
		return var_ret; }
		
		private string __main_menobrir_click(){try {
			__main_canvfiltdialeg("Base Dades","b3ud");
			__dialegarx_obrirdlg();
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_menobrir_click");
		return "";
		}
		}
		
		private string __main_menrec0_click(){try {
			// Opens the first entry of the recent-file list without a dialog. If the list is
			// shorter than the index used, ArrayList throws, and the error goes to ShowError. The
			// handlers for entries 1, 2 and 3 below work the same way.
			__dialegarx_obrirnodlg(((System.Collections.ArrayList)htControls["_"+Dbasic.Other.FixRuntimeControlName("DialegArx.ArRec","main").ToLower(cul)])[0].ToString());
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_menrec0_click");
		return "";
		}
		}
		
		private string __main_menrec1_click(){try {
			__dialegarx_obrirnodlg(((System.Collections.ArrayList)htControls["_"+Dbasic.Other.FixRuntimeControlName("DialegArx.ArRec","main").ToLower(cul)])[1].ToString());
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_menrec1_click");
		return "";
		}
		}
		
		private string __main_menrec2_click(){try {
			__dialegarx_obrirnodlg(((System.Collections.ArrayList)htControls["_"+Dbasic.Other.FixRuntimeControlName("DialegArx.ArRec","main").ToLower(cul)])[2].ToString());
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_menrec2_click");
		return "";
		}
		}
		
		private string __main_menrec3_click(){try {
			__dialegarx_obrirnodlg(((System.Collections.ArrayList)htControls["_"+Dbasic.Other.FixRuntimeControlName("DialegArx.ArRec","main").ToLower(cul)])[3].ToString());
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_menrec3_click");
		return "";
		}
		}
		
		private string __main_btnnouregclk(){try {
			// Switches to new-record mode first, then empties the panel, so the form starts blank
			// for input.
			__main_modenou();
			__pan1_buidarpanel();
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_btnnouregclk");
		return "";
		}
		}
		
		private string __main_mennoureg_click(){try {
			// Same steps as the new-record button handler.
			__main_modenou();
			__pan1_buidarpanel();
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_mennoureg_click");
		return "";
		}
		}
		
		/// <summary>
		/// The new row is appended to the table, the panel values are written into it, and it is
		/// given the Rowid the database gave the record just inserted.
		/// </summary>
		private string __main_btnoknoureg_click(){string var_ret= "";
		try {
			((CEnhancedTable)htControls["__main_tbl1"]).AddRow();
			// The new row is the last one in the DefaultView: a view of 5 rows becomes 6,
			// var__main_numfila becomes 5, and the label shows 6. The row index is set before
			// __pan1_escriufila so that call sees the new row as current.
			var__main_numfila = ((CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Count-1;
			__pan1_escriufila();
			__main_labnumfil.Text = (var__main_numfila + 1).ToString(cul);
			// The id comes from the connection's LastInsertRowId, so it must be read right after
			// the insert, before any other insert on that connection.
			var__main_ultimrowid = __sqlb3_conec.Value.LastInsertRowId.ToString(cul);
			((CEnhancedTable)htControls["__main_tbl1"]).SetCell("Rowid",(int)var__main_numfila,var__main_ultimrowid);
			__main_modevis();
			var_ret= "";
		}
		catch(Exception e) {ShowError(e,
		"_main_btnoknoureg_click");
		var_ret= "";
		}
		return var_ret; }
		
		private string __main_btncanc_click(){try {
			// Cancelling only returns to view mode. The grid and var__main_numfila are left
			// unchanged.
			__main_modevis();
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_btncanc_click");
		return "";
		}
		}

		private string __main_menvtaula_click(){try {
			// Switches to the grid view: the panel is hidden, the table is shown, and the toggle
			// button gets bitmap 7.
			__main_panel1.Visible = false;
			((Control)htControls["__main_tbl1"]).Visible = true;
			((CEnhancedImageButton)htControls["__main_imbttbl"]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[7]);
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_menvtaula_click");
		return "";
		}
		}
		
		private string __main_menvform_click(){try {
			__main_panel1.Visible = true;
			((Control)htControls["__main_tbl1"]).Visible = false;
			// After the panel is shown again, it is refilled from var__main_numfila, the row the
			// navigation buttons last selected.
			__pan1_llegirfila();
			((CEnhancedImageButton)htControls["__main_imbttbl"]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[10]);
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_menvform_click");
		return "";
		}
		}
		
		private string __main_btnsegregclk(){try {
			// Moves forward only while the row is below the last view index, so at the last row
			// nothing changes and the panel is not re-read.
			if (var__main_numfila<((CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Count-1) {
				var__main_numfila = var__main_numfila + 1;
				__pan1_llegirfila();
			}
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_btnsegregclk");
		return "";
		}
		}
		
		private string __main_btnantregclk(){try {
			// Stops at row 0, so at the first row nothing changes.
			if (var__main_numfila>0) {
				var__main_numfila = var__main_numfila - 1;
				__pan1_llegirfila();
			}
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_btnantregclk");
		return "";
		}
		}
		
		private string __main_btnultregclk(){try {
			// Jumps to the last view index. With an empty view this sets the row to -1 before
			// __pan1_llegirfila is called.
			var__main_numfila = ((CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Count-1;
			__pan1_llegirfila();
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_btnultregclk");
		return "";
		}
		}
		
		private string __main_btnprimregclk(){try {
			// Sets row 0 without checking the view count, then shows it.
			var__main_numfila = 0;
			__pan1_llegirfila();
			return "";
		}
		catch(Exception e) {ShowError(e,
		"_main_btnprimregclk");
		return "";
		}
		}
		
	}
}
