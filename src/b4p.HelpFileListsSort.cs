/*
 * These methods manage runtime-built panels and data kept in the shared htControls table, which is
 * keyed by lowercased names. They build rows of labels and image buttons from a loaded .hl3 table.
 * They copy text lines between a file under b4pdir and a named ArrayList, and show a panel that
 * sets a "field direction" sort on the main table's DataView. They also create the SQL connection,
 * command and reader together with their setting hashtables. String flags holding "true" or
 * "false" (var__ordre_pancre, panfet, ordenat) decide when the sort panel is built, filled or
 * offers undo. Every method catches its exceptions, reports them through ShowError and returns an
 * empty string.
 */
using System;
using System.Security;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using B4PSQL;
namespace Dbasic {
public partial class b4p {
	//ajuda-------------
	string __ajuda_tancapan() {
	// Hides __ajuda_panaju, calls __main_veumenus with "true" and unchecks __main_menaju2; if any
	// step throws, ShowError reports it and the remaining steps are skipped.
	try {
((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__ajuda_panaju"]).Visible=false;
__main_veumenus("true");
__main_menaju2.Checked=false;
return "";
} catch (Exception e) {ShowError(e,"_ajuda_tancapan"); return "";}
}
//ajuda-------------
	string __ajuda_canviidi() {
	try {
// A new file is loaded only when an item is selected (SelectedIndex above -1). With no selection,
// the list box and both buttons below are still hidden and the rows already built stay on the
// panel.
if(((Dbasic.EnhancedControls.CEnhancedListBox)htControls["__ajuda_listbox1"]).SelectedIndex>-1d) {
// The item text plus ".hl3" is the file name passed to __ajuda_llegiraju; an item "en", for
// example, loads "en.hl3". This call runs before __ajuda_feretiq, which builds rows from
// __ajuda_hashaju, var__ajuda_img and var__ajuda_alt.
__ajuda_llegiraju(((Dbasic.EnhancedControls.CEnhancedListBox)htControls["__ajuda_listbox1"]).Items[((Dbasic.EnhancedControls.CEnhancedListBox)htControls["__ajuda_listbox1"]).SelectedIndex].ToString()+".hl3");
// The chosen item text is kept in var__ajuda_idiomact after the file has been read.
var__ajuda_idiomact=((Dbasic.EnhancedControls.CEnhancedListBox)htControls["__ajuda_listbox1"]).Items[((Dbasic.EnhancedControls.CEnhancedListBox)htControls["__ajuda_listbox1"]).SelectedIndex].ToString();
__ajuda_feretiq();
};
((Dbasic.EnhancedControls.CEnhancedListBox)htControls["__ajuda_listbox1"]).Visible=false;
((Dbasic.EnhancedControls.CEnhancedButton)htControls["_"+Other.FixRuntimeControlName("BtnOk","ajuda").ToLower(cul)]).Visible=false;
((Dbasic.EnhancedControls.CEnhancedButton)htControls["_"+Other.FixRuntimeControlName("BtnCanc","ajuda").ToLower(cul)]).Visible=false;
return "";
} catch (Exception e) {ShowError(e,"_ajuda_canviidi"); return "";}
}
//ajuda-------------
	string __ajuda_feretiq() {
	string _top="";
	string _idx="";
	string _text="";
	string _img="";
	string _pan="";
	string _alt="";
	Dbasic.EnhancedControls.CEnhancedLabel _lab;
	Dbasic.EnhancedControls.CEnhancedImageButton _btn;
	try {
// _top is the running y position of the next row, starting at 10, and _idx is the row index kept
// as a string.
_top="10";
_idx="0";
// Rows built from an earlier help file are taken off the panel before the new ones are built.
foreach (string _key in new ArrayList(htControls.Keys)) { if (System.Text.RegularExpressions.Regex.IsMatch(_key, "^__ajuda_(etqt|etq|btim)[0-9]+$")) { ((Control)htControls[_key]).Dispose(); htControls.Remove(_key); } }
{
double limit = ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["__ajuda_hashaju"]).Count-1d;
double step = 1;

// Loop index is kept as a culture-formatted string in _idx; the for-header re-parses it and writes
// the incremented value back, so _idx always names the current entry. With an empty help table
// limit is -1 and no rows are built.
for (double i = (_idx=="") ? 0d : double.Parse(_idx,cul); i<=limit ; _idx=(i+=step).ToString(cul)) {
// Entry i of __ajuda_hashaju gives two texts: GetKey(i) becomes the heading label at this row's
// top, and GetValue(i) becomes the body label set further down.
_text=((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["__ajuda_hashaju"]).GetValue((int)((_idx=="") ? 0d : double.Parse(_idx,cul)));
_pan=Other.FixRuntimeControlName("PanAju","ajuda").ToLower(cul);
_lab=new Dbasic.EnhancedControls.CEnhancedLabel(this);
// Row controls are named from the index as EtqT<i>, BtIm<i> and Etq<i>, the same patterns the
// cleanup regex matches on the next run.
_lab.name="_"+Other.FixRuntimeControlName("EtqT"+_idx,"ajuda").ToLower(cul);
_lab.Left=5;
_lab.Top=(int)((_top=="") ? 0d : double.Parse(_top,cul));
_lab.Width=86;
_lab.Height=19;
_lab.Text=((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["__ajuda_hashaju"]).GetKey((int)((_idx=="") ? 0d : double.Parse(_idx,cul)));
_lab.BackColor=System.Drawing.Color.FromArgb(-2830136);
_lab.ForeColor=System.Drawing.Color.Black;
((System.Windows.Forms.Control)htControls["_"+_pan]).Controls.Add(_lab);
// Removing before adding lets this method run again for a new language without a duplicate-key
// error in htControls; the rows of the earlier run were already taken off the panel above.
htControls.Remove(_lab.name);
htControls.Add(_lab.name,_lab);
((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_"+Other.FixRuntimeControlName("EtqT"+_idx,"ajuda").ToLower(cul)]).BackColor=((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_"+Other.FixRuntimeControlName("PanAju","ajuda").ToLower(cul)]).BackColor;
_img=var__ajuda_img[(int)((_idx=="") ? 0d : double.Parse(_idx,cul))];
// An image entry of "#" means the row gets no picture button; a null entry counts as empty text
// and so still gets one.
if (!LCompareEqual(_img==null?"":(_img),"#")) {
_pan=Other.FixRuntimeControlName("PanAju","ajuda").ToLower(cul);
_btn=new Dbasic.EnhancedControls.CEnhancedImageButton(this);
_btn.name="_"+Other.FixRuntimeControlName("BtIm"+_idx,"ajuda").ToLower(cul);
_btn.Left=92;
_btn.Top=(int)((_top=="") ? 0d : double.Parse(_top,cul));
_btn.Width=18;
_btn.Height=18;
_btn.Text="";
_btn.BackColor=System.Drawing.Color.FromArgb(-2830136);
_btn.ForeColor=System.Drawing.Color.Black;
((System.Windows.Forms.Control)htControls["_"+_pan]).Controls.Add(_btn);
htControls.Remove(_btn.name);
htControls.Add(_btn.name,_btn);
// The bitmap is then copied from an image button looked up under "Main." plus the image entry,
// through FixRuntimeControlName. That control must already be in htControls, or the lookup fails
// and the catch ends the build partway.
_btn.AddEvents();
((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_"+Other.FixRuntimeControlName("BtIm"+_idx,"ajuda").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(new System.Drawing.Bitmap((System.Drawing.Image)((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_"+Other.FixRuntimeControlName("Main."+(_img==null?"":_img),"ajuda").ToLower(cul)]).MyBitmap));
};
_pan=Other.FixRuntimeControlName("PanAju","ajuda").ToLower(cul);
_lab=new Dbasic.EnhancedControls.CEnhancedLabel(this);
_lab.name="_"+Other.FixRuntimeControlName("Etq"+_idx,"ajuda").ToLower(cul);
_lab.Left=15;
// The body label sits 18 pixels below the heading and is 210 wide. Its height comes from
// var__ajuda_alt[i], and a null or empty entry gives height 0.
_lab.Top=(int)(((_top=="") ? 0d : double.Parse(_top,cul))+18d);
_lab.Width=210;
_alt=var__ajuda_alt[(int)((_idx=="") ? 0d : double.Parse(_idx,cul))];
_lab.Height=(int)((_alt==null) ? 0d : double.Parse((_alt=="") ? "0" : _alt,cul));
_lab.Text=_text;
_lab.BackColor=System.Drawing.Color.FromArgb(-2830136);
_lab.ForeColor=System.Drawing.Color.Black;
((System.Windows.Forms.Control)htControls["_"+_pan]).Controls.Add(_lab);
htControls.Remove(_lab.name);
htControls.Add(_lab.name,_lab);
((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_"+Other.FixRuntimeControlName("Etq"+_idx,"ajuda").ToLower(cul)]).BackColor=((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_"+Other.FixRuntimeControlName("PanAju","ajuda").ToLower(cul)]).BackColor;
// The next row starts at top + alt + 28: top 10 with alt 40 gives 78, and with alt empty gives 38.
// After the loop, _top is the bottom of the last row, and ImEnr2 is placed 10 below it, scaled by
// fixY.
_top=(((_top=="") ? 0d : double.Parse(_top,cul))+((_alt==null) ? 0d : double.Parse((_alt=="") ? "0" : _alt,cul))+28d).ToString(cul);
}
};
((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_"+Other.FixRuntimeControlName("ImEnr2","ajuda").ToLower(cul)]).Top=(int)((((_top=="") ? 0d : double.Parse(_top,cul))+10d)*fixY);
((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_"+Other.FixRuntimeControlName("BtIm9","ajuda").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(__main_imlistbtn[7]);
((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_"+Other.FixRuntimeControlName("BtIm18","ajuda").ToLower(cul)]).Width=(int)(50d*fixX);
// The flag is set only when the whole build finished; an exception earlier leaves
// var__ajuda_ajudfet unchanged.
var__ajuda_ajudfet="true";
return "";
} catch (Exception e) {ShowError(e,"_ajuda_feretiq"); return "";}
}
//ajuda-------------
	//gestfiles-------------------
	string __gestfiles_llegirarl(String var__gestfiles_arxiu,String var__gestfiles_nomarl) {
	String _line="";
	String _first="";
	String _next="";
	try {
// Opens the file under b4pdir as UTF-8. The stream key is fixed, so a second open before the close
// below makes Add throw; the close below and the one in the catch take the key out again.
htStreams.Add("_gestfiles_c1",new CStreamReader(Path.Combine(b4pdir , var__gestfiles_arxiu),System.Text.Encoding.UTF8));
// The first line is read before the loop. A null from ReadLine, as at the end of the file or in an
// empty file, becomes the "@eof@" sentinel that stops the loop, so an empty file adds nothing.
_first = ((StreamReader)htStreams["_gestfiles_c1"]).ReadLine();
_line = _first==null ? "@eof@" : _first;
// Each line is appended to the ArrayList stored in htControls under the lowercased name built from
// var__gestfiles_nomarl. The list is not cleared first, so reading twice into the same list
// appends the lines again. A line that LCompareEqual matches to "@eof@" ends the reading there.
while (!LCompareEqual(_line,"@eof@")) {
((ArrayList)htControls["_"+Other.FixRuntimeControlName(var__gestfiles_nomarl,"gestfiles").ToLower(cul)]).Add(_line);
if ((_next = ((StreamReader)htStreams["_gestfiles_c1"]).ReadLine()) != null) {
_line = _next;
}
else {
_line = "@eof@";
};
};
// Closing the stream and removing the key frees "_gestfiles_c1" for the next read or write; a
// garbage collection is then forced.
if (htStreams.Contains("_gestfiles_c1")) {
((IStream)htStreams["_gestfiles_c1"]).Close();
htStreams.Remove("_gestfiles_c1");
System.GC.Collect();
};
return "";
} catch (Exception e) {if (htStreams.Contains("_gestfiles_c1")) {((IStream)htStreams["_gestfiles_c1"]).Close(); htStreams.Remove("_gestfiles_c1");}; ShowError(e,"_gestfiles_llegirarl"); return "";}
}
//gestfiles-------------------
 string __gestfiles_escriuarl(String var__gestfiles_arxiu,String var__gestfiles_nomarl) {
String _idx="";
try {
// The writer opens with append set to false, so the file is overwritten, and an empty list leaves
// an empty file. It uses the same stream key as the reader, so a read and a write cannot be open
// at the same time.
htStreams.Add("_gestfiles_c1",new CStreamWriter(Path.Combine(b4pdir , var__gestfiles_arxiu),false,System.Text.Encoding.UTF8));
_idx="0";
{
// limit is -1 for an empty list, so the loop body does not run.
double limit = ((ArrayList)htControls["_"+Other.FixRuntimeControlName(var__gestfiles_nomarl,"gestfiles").ToLower(cul)]).Count-1d;
double step = 1;

// Each item is written with ToString followed by a line break, one line per item in list order,
// the same shape __gestfiles_llegirarl reads back.
for (double i = (_idx=="") ? 0d : double.Parse(_idx,cul); i<=limit ; _idx=(i+=step).ToString(cul)) {
((StreamWriter)htStreams["_gestfiles_c1"]).WriteLine(((ArrayList)htControls["_"+Other.FixRuntimeControlName(var__gestfiles_nomarl,"gestfiles").ToLower(cul)])[(int)((_idx=="") ? 0d : double.Parse(_idx,cul))].ToString());
};
};
if (htStreams.Contains("_gestfiles_c1")) {
((IStream)htStreams["_gestfiles_c1"]).Close();
htStreams.Remove("_gestfiles_c1");
System.GC.Collect();
};
return "";
} catch (Exception e) {if (htStreams.Contains("_gestfiles_c1")) {((IStream)htStreams["_gestfiles_c1"]).Close(); htStreams.Remove("_gestfiles_c1");}; ShowError(e,"_gestfiles_escriuarl"); return "";}
}
//gestfiles-------------------
	//ordre-------------
	string __ordre_crearordre() {
	string _parent="";
	Dbasic.EnhancedControls.CEnhancedPanel _panel;
	Dbasic.EnhancedControls.CEnhancedLabel _lab;
	Dbasic.EnhancedControls.CEnhancedCombo _comb;
	Dbasic.EnhancedControls.CEnhancedButton _btn;
	try {
// The panel is marked as created before it is built, so __ordre_modeordr does not call this method
// again on later openings.
var__ordre_pancre="true";
// The panel is placed at 0,0 on the control named from "Main.Form1", with a size of 240 by 270.
_parent=Other.FixRuntimeControlName("Main.Form1","ordre").ToLower(cul);
_panel=new Dbasic.EnhancedControls.CEnhancedPanel(this);
_panel.name="_"+Other.FixRuntimeControlName("PanOrd","ordre").ToLower(cul);
_panel.Left=0;
_panel.Top=0;
_panel.Width=240;
_panel.Height=270;
_panel.BackColor=System.Drawing.Color.White;
((System.Windows.Forms.Control)htControls["_"+_parent]).Controls.Add(_panel);
htControls.Remove(_panel.name);
htControls.Add(_panel.name,_panel);
_panel.AddEvents();
_parent=Other.FixRuntimeControlName("PanOrd","ordre").ToLower(cul);
_lab=new Dbasic.EnhancedControls.CEnhancedLabel(this);
_lab.name="_"+Other.FixRuntimeControlName("LabTitol","ordre").ToLower(cul);
_lab.Left=70;
_lab.Top=10;
_lab.Width=80;
_lab.Height=25;
// The title text is copied from the __main_menorden menu item.
_lab.Text=__main_menorden.Text;
_lab.BackColor=System.Drawing.Color.FromArgb(-2830136);
_lab.ForeColor=System.Drawing.Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parent]).Controls.Add(_lab);
htControls.Remove(_lab.name);
htControls.Add(_lab.name,_lab);
((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_"+Other.FixRuntimeControlName("LabTitol","ordre").ToLower(cul)]).BackColor=((Dbasic.EnhancedControls.CEnhancedPanel)htControls["_"+Other.FixRuntimeControlName("PanOrd","ordre").ToLower(cul)]).BackColor;
((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_"+Other.FixRuntimeControlName("LabTitol","ordre").ToLower(cul)]).Font=new System.Drawing.Font(((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_"+Other.FixRuntimeControlName("LabTitol","ordre").ToLower(cul)]).Font.Name,12f,((Dbasic.EnhancedControls.CEnhancedLabel)htControls["_"+Other.FixRuntimeControlName("LabTitol","ordre").ToLower(cul)]).Font.Style);
_parent=Other.FixRuntimeControlName("PanOrd","ordre").ToLower(cul);
_comb=new Dbasic.EnhancedControls.CEnhancedCombo(this);
// CombCampsO receives field names later from __ordre_ferord. ComTipOrd gets the fixed choices Asc
// and Desc with Asc selected, and its selected text becomes the direction part of the sort string.
_comb.name="_"+Other.FixRuntimeControlName("CombCampsO","ordre").ToLower(cul);
_comb.Left=40;
_comb.Top=60;
_comb.Width=100;
_comb.Height=25;
_comb.BackColor=System.Drawing.Color.White;
_comb.ForeColor=System.Drawing.Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parent]).Controls.Add(_comb);
htControls.Remove(_comb.name);
htControls.Add(_comb.name,_comb);
_comb.AddEvents();
_parent=Other.FixRuntimeControlName("PanOrd","ordre").ToLower(cul);
_comb=new Dbasic.EnhancedControls.CEnhancedCombo(this);
_comb.name="_"+Other.FixRuntimeControlName("ComTipOrd","ordre").ToLower(cul);
_comb.Left=145;
_comb.Top=60;
_comb.Width=45;
_comb.Height=25;
_comb.BackColor=System.Drawing.Color.White;
_comb.ForeColor=System.Drawing.Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parent]).Controls.Add(_comb);
htControls.Remove(_comb.name);
htControls.Add(_comb.name,_comb);
_comb.AddEvents();
((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__ordre_comtipord"]).Items.Add("Asc");
((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__ordre_comtipord"]).Items.Add("Desc");
((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__ordre_comtipord"]).SelectedIndex=0;
_parent=Other.FixRuntimeControlName("PanOrd","ordre").ToLower(cul);
_btn=new Dbasic.EnhancedControls.CEnhancedButton(this);
_btn.name="_"+Other.FixRuntimeControlName("BtnCancO","ordre").ToLower(cul);
_btn.Left=20;
_btn.Top=100;
_btn.Width=65;
_btn.Height=25;
// Button captions come from __idi4_mot keys, and the cancel button reuses the "filtre.btncanc"
// key.
_btn.Text=__idi4_mot("filtre.btncanc");
_btn.BackColor=System.Drawing.Color.FromArgb(-2830136);
_btn.ForeColor=System.Drawing.Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parent]).Controls.Add(_btn);
htControls.Remove(_btn.name);
htControls.Add(_btn.name,_btn);
_btn.AddEvents();
_parent=Other.FixRuntimeControlName("PanOrd","ordre").ToLower(cul);
_btn=new Dbasic.EnhancedControls.CEnhancedButton(this);
_btn.name="_"+Other.FixRuntimeControlName("BtnOrdre","ordre").ToLower(cul);
_btn.Left=120;
_btn.Top=100;
_btn.Width=80;
_btn.Height=25;
_btn.Text=__idi4_mot("ordre.btnordre");
_btn.BackColor=System.Drawing.Color.FromArgb(-2830136);
_btn.ForeColor=System.Drawing.Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parent]).Controls.Add(_btn);
htControls.Remove(_btn.name);
htControls.Add(_btn.name,_btn);
_btn.AddEvents();
_parent=Other.FixRuntimeControlName("PanOrd","ordre").ToLower(cul);
_btn=new Dbasic.EnhancedControls.CEnhancedButton(this);
_btn.name="_"+Other.FixRuntimeControlName("BtnDesOrdre","ordre").ToLower(cul);
_btn.Left=120;
_btn.Top=130;
_btn.Width=80;
_btn.Height=25;
_btn.Text=__idi4_mot("ordre.btndesordre");
_btn.BackColor=System.Drawing.Color.FromArgb(-2830136);
_btn.ForeColor=System.Drawing.Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parent]).Controls.Add(_btn);
htControls.Remove(_btn.name);
htControls.Add(_btn.name,_btn);
_btn.AddEvents();
// Wires a click on BtnDesOrdre to the Desordenar handler at run time.
AddRuntimeEvent("_"+Other.FixRuntimeControlName("BtnDesOrdre","ordre"),"click","_"+Other.FixRuntimeControlName("Desordenar","ordre"));
// Setting panfet to "false" makes the next __ordre_modeordr fill the field combo through
// __ordre_ferord.
var__ordre_panfet="false";
return "";
} catch (Exception e) {ShowError(e,"_ordre_crearordre"); return "";}
}
//ordre-------------
	string __ordre_ferord() {
	string _idx="";
	string _nom="";
	try {
((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__ordre_combcampso"]).Items.Clear();
_idx="0";
{
// countc is a number kept as a string; empty counts as 0, giving limit -1 and an empty combo.
// SelectedIndex=0 below then throws on an empty combo and is reported by the catch, before the
// list is marked as filled, so the next modeordr fills it again.
double limit = ((var__camps_countc=="") ? 0d : double.Parse(var__camps_countc,cul))-1d;
double step = 1;

for (double i = (_idx=="") ? 0d : double.Parse(_idx,cul); i<=limit ; _idx=(i+=step).ToString(cul)) {
// Field names are taken from var__camps_nom by index, from 0 to countc-1; a null name is added as
// an empty string.
_nom=var__camps_nom[(int)((_idx=="") ? 0d : double.Parse(_idx,cul))];
((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__ordre_combcampso"]).Items.Add(_nom==null?"":_nom);
};
};
((Dbasic.EnhancedControls.CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("CombCampsO","ordre").ToLower(cul)]).SelectedIndex=0;
// Once the combo is filled it is marked done, and the sort flag is cleared so the undo button
// starts hidden.
var__ordre_panfet="true";
var__ordre_ordenat="false";
return "";
} catch (Exception e) {ShowError(e,"_ordre_ferord"); return "";}
}
//ordre-------------
	string __ordre_modeordr() {
	try {
// The menus stay hidden while the panel is open; the cancel, sort and undo handlers turn them back
// on.
__main_veumenus("false");
// On the first call the panel is built, and crearordre leaves panfet at "false", so that same call
// also fills the field combo.
if (LCompareEqual(var__ordre_pancre,"false")) {
__ordre_crearordre();
};
// After this, the undo button is shown only when var__ordre_ordenat is "true". bool.Parse accepts
// only true or false text, so any other value throws and is reported after the panel is already
// visible.
if (LCompareEqual(var__ordre_panfet,"false")) {
__ordre_ferord();
};
((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__ordre_panord"]).Visible=true;
((Dbasic.EnhancedControls.CEnhancedButton)htControls["_"+Other.FixRuntimeControlName("BtnDesOrdre","ordre").ToLower(cul)]).Visible=bool.Parse(var__ordre_ordenat.ToLower(cul));
((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__ordre_panord"]).BringToFront();
return "";
} catch (Exception e) {ShowError(e,"_ordre_modeordr"); return "";}
}
//ordre-------------
	string __ordre_btncanco_click() {
	try {
((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__ordre_panord"]).Visible=false;
__main_veumenus("true");
return "";
} catch (Exception e) {ShowError(e,"_ordre_btncanco_click"); return "";}
}
//ordre-------------
	string __ordre_btnordre_click() {
	string _sort="";
	// With no field selected, Items[-1] throws and the catch reports it before the sort or any
	// flag changes.
	try {
// Builds "field direction" for DataView.Sort, kept in frasord so Save As can put it back. A field
// name containing spaces would not be bracketed here.
_sort=((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__ordre_combcampso"]).Items[((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__ordre_combcampso"]).SelectedIndex].ToString()+" "+((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__ordre_comtipord"]).Items[((Dbasic.EnhancedControls.CEnhancedCombo)htControls["__ordre_comtipord"]).SelectedIndex].ToString();
var__ordre_frasord=_sort;
((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Sort=_sort;
((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__ordre_panord"]).Visible=false;
// Once ordenat is "true", the undo button shows the next time the panel opens.
var__ordre_ordenat="true";
__main_veumenus("true");
// __main_modefilt and __pan1_llegirfila run after the new sort is in place.
__main_modefilt();
__pan1_llegirfila();
return "";
} catch (Exception e) {ShowError(e,"_ordre_btnordre_click"); return "";}
}
//ordre-------------
	string __ordre_desordenar() {
	string _sort="";
	try {
// An empty Sort string clears the DataView ordering, so rows go back to the table's own order.
_sort="";
((Dbasic.EnhancedControls.CEnhancedTable)htControls["__main_tbl1"]).dataTable.DefaultView.Sort=_sort;
// numfila is reset to 0, so __pan1_llegirfila reads row 0 of the unsorted view instead of keeping
// a position taken from the sorted order.
var__main_numfila=0d;
__pan1_llegirfila();
var__ordre_ordenat="false";
((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__ordre_panord"]).Visible=false;
__main_veumenus("true");
// ImBtnTreuFO is hidden and __main_veumenedi is called with "true" only when no filter is active;
// with a filter on, both are left unchanged.
if (!LCompareEqual(var__filtre_filtrat,"true")) {
((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_"+Other.FixRuntimeControlName("Main.ImBtnTreuFO","ordre").ToLower(cul)]).Visible=false;
__main_veumenedi("true");
};
return "";
} catch (Exception e) {ShowError(e,"_ordre_desordenar"); return "";}
}
	//-------------
 string __sqlb3_new() {
	Dbasic.EnhancedControls.CEnhancedHashtable _hash;
try {
// The connection, command and reader are each handled the same way. The old object is removed from
// CEnhancedObject.htShemotAzamim, and a new one is created, stored in htControls and registered
// there under its name, so the registry does not keep a replaced object.
if(htControls["__sqlb3_conec"]!=null) {CEnhancedObject.htShemotAzamim.Remove(htControls["__sqlb3_conec"]);};
__sqlb3_conec = new B4PSQL.Connection();htControls["__sqlb3_conec"]=__sqlb3_conec;CEnhancedObject.htShemotAzamim[__sqlb3_conec]="__sqlb3_conec";
if(htControls["__sqlb3_cmd"]!=null) {CEnhancedObject.htShemotAzamim.Remove(htControls["__sqlb3_cmd"]);};
// The command is built on __sqlb3_conec.Value, so the connection must be created first.
__sqlb3_cmd = new B4PSQL.Command("",__sqlb3_conec.Value);htControls["__sqlb3_cmd"]=__sqlb3_cmd;CEnhancedObject.htShemotAzamim[__sqlb3_cmd]="__sqlb3_cmd";
if(htControls["__sqlb3_reader"]!=null) {CEnhancedObject.htShemotAzamim.Remove(htControls["__sqlb3_reader"]);};
__sqlb3_reader = new B4PSQL.DataReader();htControls["__sqlb3_reader"]=__sqlb3_reader;CEnhancedObject.htShemotAzamim[__sqlb3_reader]="__sqlb3_reader";
// NomTaules is replaced by a fresh empty table through Remove then Add, so calling this method
// again discards its earlier contents.
_hash=new Dbasic.EnhancedControls.CEnhancedHashtable("_"+Other.FixRuntimeControlName("NomTaules","sqlb3").ToLower(cul));
htControls.Remove(_hash.propName);
htControls.Add(_hash.propName,_hash);
// The setting tables are set up after the SQL objects exist, and newfet is set only if all of it
// succeeded.
__sqlb3_newhashtab();
__sqlb3_newconf();
var__sqlb3_newfet="true";
return "";
} catch (Exception e) {ShowError(e,"_sqlb3_new"); return "";}
}
 string __sqlb3_newhashtab() {
	Dbasic.EnhancedControls.CEnhancedHashtable _hash;
try {
// Both tables are replaced by empty ones through Remove then Add, so a repeated call starts from
// fresh settings.
_hash=new Dbasic.EnhancedControls.CEnhancedHashtable("_"+Other.FixRuntimeControlName("HsTblConf","sqlb3").ToLower(cul));
htControls.Remove(_hash.propName);
htControls.Add(_hash.propName,_hash);
// The seeds that follow use AddOrUpdate: HsTblConf gets FraseCol " * ", and HsTblPrinc gets empty
// FraseCol and FraseIniCol, NumCols "0" and FraseAlies " * ".
_hash=new Dbasic.EnhancedControls.CEnhancedHashtable("_"+Other.FixRuntimeControlName("HsTblPrinc","sqlb3").ToLower(cul));
htControls.Remove(_hash.propName);
htControls.Add(_hash.propName,_hash);
((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_"+Other.FixRuntimeControlName("HsTblConf","sqlb3").ToLower(cul)]).AddOrUpdate("FraseCol"," * ");
((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_"+Other.FixRuntimeControlName("HsTblPrinc","sqlb3").ToLower(cul)]).AddOrUpdate("FraseCol","");
((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_"+Other.FixRuntimeControlName("HsTblPrinc","sqlb3").ToLower(cul)]).AddOrUpdate("FraseIniCol","");
((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_"+Other.FixRuntimeControlName("HsTblPrinc","sqlb3").ToLower(cul)]).AddOrUpdate("NumCols","0");
((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_"+Other.FixRuntimeControlName("HsTblPrinc","sqlb3").ToLower(cul)]).AddOrUpdate("FraseAlies"," * ");
return "";
} catch (Exception e) {ShowError(e,"_sqlb3_newhashtab"); return "";}
}
	//-------------
}
}
