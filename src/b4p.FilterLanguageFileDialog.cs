/*
 * Three features share one form class and reach its controls and callbacks by name through the
 * htControls and htSubs tables and the var__ fields. The first is a row filter on the main table,
 * built from a field combo and a text box. The second is a language panel that is built only when
 * first needed; it lists .idi files, and on Ok reads the chosen file into two hashtables, can
 * retitle controls, and calls back a sub by name. The third is a set of open and save dialogs that
 * store sub names at setup and later call them from htSubs with the chosen path. Every method
 * returns a string, and every exception goes to ShowError with the method name and yields an empty
 * string.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic
{
public partial class b4p
{
/// <summary>
/// Turns the filter panel's field and text into a RowFilter on the main table's DefaultView, then
/// hides the panel, goes back to row 0 and shows the menus again. If the text box is empty, no
/// filter is applied, but the panel is still hidden and the view is still reset.
/// </summary>
string __filtre_btnfiltrar_click()
    {
    string _id;
    string _tip;

    try
    {
    // Quotes become backticks and asterisks become ¤. A typed quote therefore cannot end the
    // quoted literal in the RowFilter expression, and a typed asterisk is not read as a Like
    // wildcard.
    if (((Dbasic.EnhancedControls.CEnhancedTextBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("Textfilt","filtre").ToLower(cul))]).Text != "")
    	{
    	((Dbasic.EnhancedControls.CEnhancedTextBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("Textfilt","filtre").ToLower(cul))]).Text = ((Dbasic.EnhancedControls.CEnhancedTextBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("Textfilt","filtre").ToLower(cul))]).Text.Replace("'", '`'.ToString(cul));
    	((Dbasic.EnhancedControls.CEnhancedTextBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("Textfilt","filtre").ToLower(cul))]).Text = ((Dbasic.EnhancedControls.CEnhancedTextBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("Textfilt","filtre").ToLower(cul))]).Text.Replace("*", '¤'.ToString(cul));
    	// SelectedIndex always gives a number, so the empty-string branches below never apply and
    	// _id is always parsed. The same index selects both the field type and the field name.
    	_id = ((Dbasic.EnhancedControls.CEnhancedCombo)htControls[("__filtre_combcampsf")]).SelectedIndex.ToString(cul);
    	// The field type for the selected combo entry comes from var__camps_tipus at the same
    	// position as the combo item.
    	_tip = var__camps_tipus[(int)(_id == ""? 0 : double.Parse(_id, cul))];
    	
    	// A type of "0" gets a text match with Like; any other type gets an exact equality match.
    	if (LCompareEqual((_tip == null ? "": _tip), "0"))
    		{
    		// Matches values that start with the text, or that contain a word starting with it.
    		// For example, field Nom and text ab give: Nom Like 'ab*' Or Nom Like '* ab*'.
    		var__filtre_frasfilt = ( (Dbasic.EnhancedControls.CEnhancedCombo)htControls[("__filtre_combcampsf")] ).Items[(int)(_id == ""? 0 : double.Parse(_id, cul))].ToString()+" Like '"+ ((Dbasic.EnhancedControls.CEnhancedTextBox)htControls[("__filtre_textfilt")]).Text +"*' " ;
    		var__filtre_frasfilt = var__filtre_frasfilt + "Or ";
    		var__filtre_frasfilt = var__filtre_frasfilt + ((Dbasic.EnhancedControls.CEnhancedCombo)htControls[("__filtre_combcampsf")]).Items[(int)(_id == ""? 0 : double.Parse(_id, cul))].ToString()+" Like '* "+ ((Dbasic.EnhancedControls.CEnhancedTextBox)htControls[("__filtre_textfilt")]).Text +"*'" ;
    		}
    		else
    		{
    		// The text is appended without quotes, so Edat and 30 give Edat=30. This is why the
    		// numeric check follows.
    		var__filtre_frasfilt = ( (Dbasic.EnhancedControls.CEnhancedCombo)htControls[("__filtre_combcampsf")] ).Items[(int)(_id == ""? 0 : double.Parse(_id, cul))].ToString()+"="+ ((Dbasic.EnhancedControls.CEnhancedTextBox)htControls[("__filtre_textfilt")]).Text ;
    		//mirem que sigui numèric si cal
    		if(Other.IsNumber(((Dbasic.EnhancedControls.CEnhancedTextBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("Textfilt","filtre").ToLower(cul))]).Text) == "false" )
    			{
    			// An empty expression leaves every row visible, yet the steps below still apply it
    			// and mark the view as filtered.
    			var__filtre_frasfilt = "";
    			}	
    		
    		}
    	
    	((Dbasic.EnhancedControls.CEnhancedTable)htControls[("__main_tbl1")]).dataTable.DefaultView.RowFilter = var__filtre_frasfilt;
    	// The flag is a string; var__filtre_filtrat holds "true" or "false", never a bool.
    	var__filtre_filtrat = "true";
    	__main_modefilt();
    	}
    	
    	((Dbasic.EnhancedControls.CEnhancedPanel)htControls[("__filtre_panfilt")]).Visible = false;
    	// Row 0 is reloaded after any change to the view, because the old row number can point
    	// past the filtered rows.
    	var__main_numfila = 0;
    	__pan1_llegirfila();
    	__main_veumenus("true");
    	return "";
    }
    catch (Exception ee){ ShowError(ee,"_filtre_btnfiltrar_click");return ""; } 
}
/// <summary>
/// Undoes both filtering and sorting in one step. It clears RowFilter and Sort, resets both string
/// flags to "false", hides the filter panel and the Main.ImBtnTreuFO image button, restores the
/// menus and reloads row 0.
/// </summary>
string __filtre_desfiltrar()
    {
    string _camp;

    try
    {
    var__filtre_frasfilt = "";
    // An empty Sort string puts the DefaultView back in the table's own row order.
    _camp = ""; 
    ((Dbasic.EnhancedControls.CEnhancedTable)htControls[("__main_tbl1")]).dataTable.DefaultView.RowFilter = var__filtre_frasfilt;
    ((Dbasic.EnhancedControls.CEnhancedTable)htControls[("__main_tbl1")]).dataTable.DefaultView.Sort = _camp;
    var__filtre_filtrat = "false";
    var__ordre_ordenat = "false";
    __main_veumenus("true");
    ((Dbasic.EnhancedControls.CEnhancedPanel)htControls[("_" + Dbasic.Other.FixRuntimeControlName("PanFilt","filtre").ToLower(cul))]).Visible = false;
    ((Dbasic.EnhancedControls.CEnhancedImageButton)htControls[("_" + Dbasic.Other.FixRuntimeControlName("Main.ImBtnTreuFO","filtre").ToLower(cul))]).Visible = false;
    __main_veumenedi("true");
    var__main_numfila = 0;
    __pan1_llegirfila();
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_filtre_desfiltrar");return ""; } 
}
/// <summary>
/// Builds the language panel at runtime: a white panel on Main.Form1 holding a list box, a Cancel
/// button wired to TancaPan and an Ok button wired to CanviIdi. It also registers an empty
/// ArrayList under the ArLIdi name. Each control is created before any child is placed in it,
/// because children find their parent by looking up its name in htControls. The two hashtables are
/// built here as well, unless var__idi4_hashfet already says they exist.
/// </summary>
string __idi4_ferpan()
    {
    string _nomform;

    try
    {
    _nomform = Dbasic.Other.FixRuntimeControlName("Main.Form1","idi4").ToLower(cul);
    
    Dbasic.EnhancedControls.CEnhancedPanel __idi4_panidi = new Dbasic.EnhancedControls.CEnhancedPanel(this);
    __idi4_panidi.name = "_" + Dbasic.Other.FixRuntimeControlName("PanIdi","idi4").ToLower(cul);
    __idi4_panidi.Left = 0 ;
    __idi4_panidi.Top = 0 ;
    __idi4_panidi.Width = 240 ;
    __idi4_panidi.Height = 270 ;
    __idi4_panidi.BackColor = Color.White;
    ((System.Windows.Forms.Control)htControls[("_" + _nomform)]).Controls.Add(__idi4_panidi);
    // The old entry with this name is removed before the add, so building the panel again replaces
    // it instead of adding a second entry under the same key.
    htControls.Remove(__idi4_panidi.name);
    htControls.Add(__idi4_panidi.name,__idi4_panidi);
    __idi4_panidi.AddEvents();
    
    // The panel's name is kept so the children below can fetch it from htControls as their parent.
    string _idi4_panidi = Dbasic.Other.FixRuntimeControlName("PanIdi","idi4").ToLower(cul);
    Dbasic.EnhancedControls.CEnhancedListBox __idi4_listbox1 = new Dbasic.EnhancedControls.CEnhancedListBox(this) ;
    __idi4_listbox1.name = "_" + Dbasic.Other.FixRuntimeControlName("ListBox1","idi4").ToLower(cul);
    __idi4_listbox1.Left = 40 ;
    __idi4_listbox1.Top = 30 ;
    __idi4_listbox1.Width = 120 ;
    __idi4_listbox1.Height = 150 ;
    __idi4_listbox1.BackColor = Color.White;
    __idi4_listbox1.ForeColor = Color.Black;
    ((System.Windows.Forms.Control)htControls[("_" + _idi4_panidi)]).Controls.Add(__idi4_listbox1);
    htControls.Remove(__idi4_listbox1.name);
    htControls.Add(__idi4_listbox1.name,__idi4_listbox1);
    __idi4_listbox1.AddEvents();
    
    _idi4_panidi = Dbasic.Other.FixRuntimeControlName("PanIdi","idi4").ToLower(cul);
    Dbasic.EnhancedControls.CEnhancedButton __idi4_btncanc = new Dbasic.EnhancedControls.CEnhancedButton(this);
    __idi4_btncanc.name = "_" + Dbasic.Other.FixRuntimeControlName("BtnCanc","idi4").ToLower(cul);
    __idi4_btncanc.Left = 25 ;
    __idi4_btncanc.Top = 190 ;
    __idi4_btncanc.Width = 65 ;
    __idi4_btncanc.Height = 27 ;
    __idi4_btncanc.Text = "Cancel" ;
    __idi4_btncanc.BackColor = Color.FromArgb(-2830136);
    __idi4_btncanc.ForeColor = Color.Black;
    ((System.Windows.Forms.Control)htControls[("_" + _idi4_panidi)]).Controls.Add(__idi4_btncanc);
    htControls.Remove(__idi4_btncanc.name);
    htControls.Add(__idi4_btncanc.name,__idi4_btncanc);
    __idi4_btncanc.AddEvents();
    // Clicking Cancel runs TancaPan by name, which only hides the panel.
    AddRuntimeEvent("_" + Dbasic.Other.FixRuntimeControlName("BtnCanc","idi4"),"click","_" + Dbasic.Other.FixRuntimeControlName("TancaPan","idi4"));
    _idi4_panidi = Dbasic.Other.FixRuntimeControlName("PanIdi","idi4").ToLower(cul);
    Dbasic.EnhancedControls.CEnhancedButton __idi4_btnok = new Dbasic.EnhancedControls.CEnhancedButton(this);
    __idi4_btnok.name = "_" + Dbasic.Other.FixRuntimeControlName("BtnOk","idi4").ToLower(cul);
    __idi4_btnok.Left = 120 ;
    __idi4_btnok.Top = 190 ;
    __idi4_btnok.Width = 65 ;
    __idi4_btnok.Height = 27 ;
    __idi4_btnok.Text = "Ok" ;
    __idi4_btnok.BackColor = Color.FromArgb(-2830136);
    __idi4_btnok.ForeColor = Color.Black;
    ((System.Windows.Forms.Control)htControls[("_" + _idi4_panidi)]).Controls.Add(__idi4_btnok);
    htControls.Remove(__idi4_btnok.name);
    htControls.Add(__idi4_btnok.name,__idi4_btnok);
    __idi4_btnok.AddEvents();
    // Clicking Ok runs CanviIdi by name, which loads the selected language file.
    AddRuntimeEvent("_" + Dbasic.Other.FixRuntimeControlName("BtnOk","idi4"),"click","_" + Dbasic.Other.FixRuntimeControlName("CanviIdi","idi4"));
    
    // This list is stored in htControls rather than in a field, and the listing and refresh
    // routines fetch it from there by name.
    ArrayList __idi4_arlidi = new System.Collections.ArrayList();
    string _arl_id = "_" + Dbasic.Other.FixRuntimeControlName("ArLIdi","idi4").ToLower(cul);
    htControls.Remove(_arl_id);
    htControls.Add(_arl_id, __idi4_arlidi);
    if (LCompareEqual(var__idi4_hashfet, "false"))
    	{
    	__idi4_ferhashtables();
    	}
    // Set only after every control is registered, so __idi4_veuidi does not build the panel a
    // second time.
    var__idi4_panfet= "true";
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_idi4_ferpan");return ""; } 
}
/// <summary>
/// Creates and registers two empty hashtables: HshTContr for control texts and HshTMots for words
/// looked up by __idi4_mot. Each one replaces any earlier table under the same name. Setting
/// var__idi4_hashfet to "true" keeps __idi4_ferpan and __idi4_llegiridi from building them again.
/// </summary>
string __idi4_ferhashtables()
    {
    try
    {
    Dbasic.EnhancedControls.CEnhancedHashtable __idi4_hshtcontr = new Dbasic.EnhancedControls.CEnhancedHashtable("_" + Dbasic.Other.FixRuntimeControlName("HshTContr","idi4").ToLower(cul));
    htControls.Remove(__idi4_hshtcontr.propName);
    htControls.Add(__idi4_hshtcontr.propName, __idi4_hshtcontr);
    
    Dbasic.EnhancedControls.CEnhancedHashtable __idi4_htshmots = new Dbasic.EnhancedControls.CEnhancedHashtable("_" + Dbasic.Other.FixRuntimeControlName("HshTMots","idi4").ToLower(cul));
    htControls.Remove(__idi4_htshmots.propName);
    htControls.Add(__idi4_htshmots.propName, __idi4_htshmots);
    var__idi4_hashfet = "true";
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_idi4_ferhashtables");return ""; } 
}
/// <summary>
/// Shows the language panel. _idi4_opccanc must be "true" or "false" in any case, because
/// bool.Parse throws on anything else and control then goes to ShowError. _idi4_opctrad decides
/// whether controls are retitled as soon as a language is chosen. _idi4_subp names a sub to call
/// after the change; an empty string means none.
/// </summary>
string __idi4_veuidi(string _idi4_opccanc,string _idi4_opctrad,string _idi4_subp)
    {
    try
    {
    // The sub name is saved before anything can fail, so CanviIdi uses it later.
    var__idi4_subprin = _idi4_subp;
    if (LCompareEqual(var__idi4_panfet, "false"))
    	{
    	__idi4_ferpan();
    	}
    var__idi4_tradinmed = _idi4_opctrad;	
    ((Dbasic.EnhancedControls.CEnhancedPanel)htControls[("_" + Dbasic.Other.FixRuntimeControlName("PanIdi","idi4").ToLower(cul))]).Visible = true;
    ((Dbasic.EnhancedControls.CEnhancedButton)htControls[("_" + Dbasic.Other.FixRuntimeControlName("BtnCanc","idi4").ToLower(cul))]).Visible = bool.Parse( _idi4_opccanc.ToLower(cul) );
    ((Dbasic.EnhancedControls.CEnhancedPanel)htControls[("_" + Dbasic.Other.FixRuntimeControlName("PanIdi","idi4").ToLower(cul))]).BringToFront();
    // The file list is read again each time the panel opens, so .idi files added since the last
    // opening appear.
    __idi4_actualitpan();
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_idi4_veuidi");return ""; } 
}
string __idi4_tancapan()
    {
    try
    {
    ((Dbasic.EnhancedControls.CEnhancedPanel)htControls[("_" + Dbasic.Other.FixRuntimeControlName("PanIdi","idi4").ToLower(cul))]).Visible = false;
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_idi4_tancapan");return ""; } 
}
/// <summary>
/// Fills the list box from the ArLIdi list after sorting it with the comparer from
/// Other.GetComparar(1). The loop counter __c and the string _i stay equal, and _i is the index
/// actually used. With no .idi files, Count - 1 is -1 and the loop does not run.
/// </summary>
string __idi4_actualitpan()
    {
    string _i;

    try
    {
    ((Dbasic.EnhancedControls.CEnhancedListBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("ListBox1","idi4").ToLower(cul))]).Items.Clear();
    // An empty string is passed as the directory to search.
    __idi4_llegirllistidi("");
    ((System.Collections.ArrayList)htControls[("_" + Dbasic.Other.FixRuntimeControlName("ArLIdi","idi4").ToLower(cul))]).Sort(Other.GetComparar(1));
    _i = "0";
    for(double __c=(_i == ""? 0 : double.Parse(_i, cul));__c <= ((System.Collections.ArrayList)htControls[("_" + Dbasic.Other.FixRuntimeControlName("ArLIdi","idi4").ToLower(cul))]).Count - 1;__c = __c + 1)
    	{
    	((Dbasic.EnhancedControls.CEnhancedListBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("ListBox1","idi4").ToLower(cul))]).Items.Add(((System.Collections.ArrayList)htControls[("_" + Dbasic.Other.FixRuntimeControlName("ArLIdi","idi4").ToLower(cul))])[(int)(_i == ""? 0 : double.Parse(_i, cul))].ToString());
    	_i = (__c + 1).ToString(cul);
    	}
    	
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_idi4_actualitpan");return ""; } 
}
/// <summary>
/// Clears the ArLIdi list, fills it through Other.FileSearch with files matching *.idi, then strips
/// each entry down to a bare language name. Each entry has its directory removed and every ".idi"
/// in it deleted, so dir/catala.idi becomes catala.
/// </summary>
string __idi4_llegirllistidi(string _idi4_directori)
    {
    string _i;

    try
    {
    ((System.Collections.ArrayList)htControls[("_" + Dbasic.Other.FixRuntimeControlName("ArLIdi","idi4").ToLower(cul))]).Clear();
    Other.FileSearch("__idi4_arlidi",_idi4_directori,"*.idi");
    _i = "0";
    for(double __c=(_i == ""? 0 : double.Parse(_i, cul));__c <= ((System.Collections.ArrayList)htControls[("__idi4_arlidi")]).Count - 1;__c = __c + 1)
    	{
    	((System.Collections.ArrayList)htControls[("__idi4_arlidi")])[(int)(_i == ""? 0 : double.Parse(_i, cul))] = System.IO.Path.GetFileName( ((System.Collections.ArrayList)htControls[("__idi4_arlidi")])[(int)(_i == ""? 0 : double.Parse(_i, cul))].ToString() ).Replace(".idi","");
    	_i = (__c + 1).ToString(cul);
    	}
    	
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_idi4_llegirllistidi");return ""; } 
}
/// <summary>
/// Applies the language picked in the list box. With nothing selected, SelectedIndex is -1, nothing
/// happens and the panel stays open. Otherwise it puts ".idi" back on the name, stores it as the
/// current language and loads it. Controls are retitled only when var__idi4_tradinmed is "true".
/// The sub saved by __idi4_veuidi is called through htSubs as a del0, and then the panel is hidden.
/// </summary>
string __idi4_canviidi()
    {
    string _nomidi;

    try
    {
    if (((Dbasic.EnhancedControls.CEnhancedListBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("ListBox1","idi4").ToLower(cul))]).SelectedIndex > -1 )
    	{
    	_nomidi = ((Dbasic.EnhancedControls.CEnhancedListBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("ListBox1","idi4").ToLower(cul))]).Items[(int)Convert.ToDouble(((Dbasic.EnhancedControls.CEnhancedListBox)htControls[("_" + Dbasic.Other.FixRuntimeControlName("ListBox1","idi4").ToLower(cul))]).SelectedIndex)].ToString() + ".idi" ;
    	var__idi4_idiomact = _nomidi;
    	__idi4_llegiridi(_nomidi);
    	if (LCompareEqual(var__idi4_tradinmed, "true"))
    		{
    		__idi4_traducontr();
    		}
    	if(!LCompareEqual(var__idi4_subprin, ""))
    		{
    		((del0)htSubs[("_" + Dbasic.Other.FixRuntimeControlName(var__idi4_subprin,"idi4").ToLower(cul))])();
    		}
    	((Dbasic.EnhancedControls.CEnhancedPanel)htControls[("_" + Dbasic.Other.FixRuntimeControlName("PanIdi","idi4").ToLower(cul))]).Visible = false;
    	}
    	
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_idi4_canviidi");return ""; } 
}
/// <summary>
/// Loads a language file from b4pdir as UTF-8 under the stream key _idi4_c1. Both hashtables are
/// filled from the same stream, one after the other: control texts up to the #Ct# line, then words
/// up to the #Mt# line. The control-text section must therefore come first in the file.
/// </summary>
string __idi4_llegiridi(string _idi4_nomidi)
    {
    try
    {
    if (LCompareEqual(var__idi4_hashfet, "false") )
    	{
    	__idi4_ferhashtables();
    	}
    htStreams.Add("_idi4_c1", new CStreamReader(System.IO.Path.Combine(b4pdir,_idi4_nomidi),System.Text.Encoding.UTF8));
    __idi4_llegirhash("HshTContr","#Ct#");
    __idi4_llegirhash("HshTMots","#Mt#");
    // The stream is closed and its key removed, so a later call can add _idi4_c1 again.
    if(htStreams.Contains("_idi4_c1"))
    	{((IStream)htStreams["_idi4_c1"]).Close();htStreams.Remove("_idi4_c1");System.GC.Collect();}
    	
    // The Ver123 entry is moved out of the control table into var__idi4_versioidi. This keeps
    // __idi4_traducontr, which treats every key as a control name, from looking it up as a
    // control.
    if (((Dbasic.EnhancedControls.CEnhancedHashtable)htControls[("_" + Dbasic.Other.FixRuntimeControlName("HshTContr","idi4").ToLower(cul))]).Contains("Ver123")) 
    	{
    	var__idi4_versioidi = ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls[("_" + Dbasic.Other.FixRuntimeControlName("HshTContr","idi4").ToLower(cul))]).Item("Ver123");
    	((Dbasic.EnhancedControls.CEnhancedHashtable)htControls[("_" + Dbasic.Other.FixRuntimeControlName("HshTContr","idi4").ToLower(cul))]).Remove("Ver123");
    	}
    	
    	return "";
    	}
    	catch (Exception ee){ ShowError(ee,"_idi4_llegiridi");return ""; } 
}
/// <summary>
/// Clears the named hashtable, then reads lines from stream _idi4_c1 until a line equals the marker
/// _idi4_m or the stream ends. The marker line itself is consumed, so the next call starts right
/// after it. Only lines that start with a letter and contain "=" are stored. A blank line, or a
/// line starting with any other character, is skipped.
/// </summary>
string __idi4_llegirhash(string _idi4_nomhs,string _idi4_m)
    {
    string _lin;
    string _lin1;
    string _c;
    string _val;
    string _tmp;
    string _tmp1;

    try
    {
    ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls[("_" + Dbasic.Other.FixRuntimeControlName(_idi4_nomhs,"idi4").ToLower(cul))]).Clear();
    _lin1  = ((System.IO.StreamReader)htStreams["_idi4_c1"]).ReadLine();
    // @eof@ stands for the end of the stream, so a line whose text is exactly @eof@ also stops the
    // loop.
    _lin = _lin1 == null? "@eof@" : _lin1 ;
    while( !CompareEqual(_lin,_idi4_m) && _lin != "@eof@")
    	{
    	if ( _lin.Length > 0 && char.IsLetter(_lin[0]) && _lin.IndexOf("=",0) > -1 )
    		{
    		// Only the first "=" splits the line, so the value may itself contain "=". For
    		// BtnOk=Accepta, _c is 5, the key is taken from 0 with length 5 (BtnOk), and the value
    		// from 6 with length 13 - 5 - 1 = 7 (Accepta).
    		_c = _lin.IndexOf("=",0).ToString(cul);
    		_val = Other.SubString(_lin,0,(int)(_c == ""? 0 : double.Parse(_c, cul)));
    		_tmp = Other.SubString(_lin,(int)((_c == ""? 0 : double.Parse(_c, cul)) + 1),(int)(_lin.Length - (_c == ""? 0 : double.Parse(_c, cul)) - 1));
    		((Dbasic.EnhancedControls.CEnhancedHashtable)htControls[("_" + Dbasic.Other.FixRuntimeControlName(_idi4_nomhs,"idi4").ToLower(cul))]).AddOrUpdate(_val,_tmp);	
    		}
    		if ( (_tmp1 = ((System.IO.StreamReader)htStreams["_idi4_c1"]).ReadLine()) != null)
    			{
    			_lin = _tmp1;
    			}
    			else
    			{
    			_lin = "@eof@";
    			}
    	}
    	
    	return "";
    	}
    	catch (Exception ee){ ShowError(ee,"_idi4_llegirhash");return ""; } 
}
/// <summary>
/// Sets the Text of each control named by a key in HshTContr to that key's value, walking the table
/// by position with GetKey and GetValue. If a key names no registered control, the cast yields null
/// and setting Text throws. ShowError then stops the loop, and the remaining controls keep their
/// old text.
/// </summary>
string __idi4_traducontr()
    {
    string _i;

    try
    {
    _i = "0";
    for(double __c1=(_i == ""? 0 : double.Parse(_i, cul));__c1 <= ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls[("_" + Dbasic.Other.FixRuntimeControlName("HshTContr","idi4").ToLower(cul))]).Count - 1;__c1 = __c1 + 1)
    	{
    	((IText)htControls[("_" + Dbasic.Other.FixRuntimeControlName(((Dbasic.EnhancedControls.CEnhancedHashtable)htControls[("_" + Dbasic.Other.FixRuntimeControlName("HshTContr","idi4").ToLower(cul))]).GetKey((int)(_i == ""? 0 : double.Parse(_i, cul))),"idi4").ToLower(cul))]).Text = ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls[("_" + Dbasic.Other.FixRuntimeControlName("HshTContr","idi4").ToLower(cul))]).GetValue((int)(_i == ""? 0 : double.Parse(_i, cul)));
    	_i = (__c1 + 1).ToString(cul);
    	}
    	
    return "";
    }
    	catch (Exception ee){ ShowError(ee,"_idi4_traducontr");return ""; } 
}
/// <summary>
/// Returns the translated word stored under the key in HshTMots, the table filled from the #Mt#
/// section of the current language file.
/// </summary>
string __idi4_mot(string _idi4_key)
    {
    try
    {
    return ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls[("_" + Dbasic.Other.FixRuntimeControlName("HshTMots","idi4").ToLower(cul))]).Item(_idi4_key);
    }
    	catch (Exception ee){ ShowError(ee,"_idi4_mot");return ""; } 
}
/// <summary>
/// Stores the names of the save, open and new subs for later calls through htSubs, along with the
/// save prompt and its title. The recent count is set to "0" and no recent list is built.
/// </summary>
string __dialegarx_new1(string _dialegarx_nomgsub,string _dialegarx_nomosub,string _dialegarx_nomnsub,string _dialegarx_fraseg,string _dialegarx_titolg)
    {
    try
    {
    var__dialegarx_guasub = _dialegarx_nomgsub;
    var__dialegarx_obrsub = _dialegarx_nomosub;
    var__dialegarx_nousub = _dialegarx_nomnsub;
    var__dialegarx_frasegua = _dialegarx_fraseg;
    var__dialegarx_titolgua = _dialegarx_titolg;
    var__dialegarx_numrecent = "0";
    var__dialegarx_frasnoex = "No existeix";
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_dialegarx_new1");return ""; } 
}
/// <summary>
/// Same setup as __dialegarx_new1, but with a fixed prompt and title. It also stores the
/// _dialegarx_nini sub name and the recent count, and __dialegarx_ferrecent runs only when that
/// count is above zero; an empty count counts as 0.
/// </summary>
string __dialegarx_new2(string _dialegarx_nomgsub,string _dialegarx_nomosub,string _dialegarx_nomnsub,string _dialegarx_numr,string _dialegarx_nini)
    {
    try
    {
    var__dialegarx_guasub = _dialegarx_nomgsub;
    var__dialegarx_obrsub = _dialegarx_nomosub;
    var__dialegarx_nousub = _dialegarx_nomnsub;
    var__dialegarx_frasegua = "Vol Guardar canvis ?";
    var__dialegarx_titolgua = "Atencio";
    var__dialegarx_numrecent = "0";
    var__dialegarx_frasnoex = "No existeix";
    var__dialegarx_inirecsub = _dialegarx_nini;
    var__dialegarx_numrecent = _dialegarx_numr;
    if ((_dialegarx_numr == ""? 0 : double.Parse(_dialegarx_numr, cul)) > 0)
    	{
    	__dialegarx_ferrecent();
    	}
    return "";
    }
    	catch (Exception ee){ ShowError(ee,"_dialegarx_new2");return ""; } 
}
/// <summary>
/// Combines the other two setups: a caller-given prompt and title, plus a recent count and the
/// _dialegarx_nini sub name. __dialegarx_ferrecent runs only for a count above zero.
/// </summary>
string __dialegarx_newr(string _dialegarx_nomgsub,string _dialegarx_nomosub,string _dialegarx_nomnsub,string _dialegarx_fraseg,string _dialegarx_titolg,string _dialegarx_numr,string _dialegarx_nini)
    {
    try
    {
    var__dialegarx_guasub = _dialegarx_nomgsub;
    var__dialegarx_obrsub = _dialegarx_nomosub;
    var__dialegarx_nousub = _dialegarx_nomnsub;
    var__dialegarx_frasegua = _dialegarx_fraseg;
    var__dialegarx_titolgua = _dialegarx_titolg;
    var__dialegarx_frasnoex = "No existeix";
    var__dialegarx_inirecsub = _dialegarx_nini;
    var__dialegarx_numrecent = _dialegarx_numr;
    if ((_dialegarx_numr == ""? 0 : double.Parse(_dialegarx_numr, cul)) > 0)
    	{
    	__dialegarx_ferrecent();
    	}
    return "";
    }
    	catch (Exception ee){ ShowError(ee,"_dialegarx_newr");return ""; } 
}
/// <summary>
/// ShowDialog returns a DialogResult, and 2 is Cancel. On any other result the chosen path is
/// stored, __dialegarx_afegrec runs, and then the new-file sub is called with the path as a del1.
/// </summary>
string __dialegarx_noudlg()
    {
    try
    {
    if ( (((int)__main_savedialog1.ShowDialog()).ToString(cul)) != "2" )
    	{
    	var__dialegarx_nomarx = __main_savedialog1.FileName;
    	__dialegarx_afegrec();
    	((del1)htSubs[("_" + Dbasic.Other.FixRuntimeControlName(var__dialegarx_nousub,"dialegarx").ToLower(cul))])(var__dialegarx_nomarx);	
    	}
    
    return "";
    }
    	catch (Exception ee){ ShowError(ee,"_dialegarx_noudlg");return ""; } 
}
/// <summary>
/// Unlike the new-file path, the open sub is called with the file name before __dialegarx_afegrec
/// runs.
/// </summary>
string __dialegarx_obrirdlg()
    {
    try
    {
    if ( (((int)__main_opendialog1.ShowDialog()).ToString(cul)) != "2" )
    	{
    	var__dialegarx_nomarx = __main_opendialog1.FileName;
    	((del1)htSubs[("_" + Dbasic.Other.FixRuntimeControlName(var__dialegarx_obrsub,"dialegarx").ToLower(cul))])(var__dialegarx_nomarx);
    	__dialegarx_afegrec();
    	}
    	
    return "";
    }
    	catch (Exception ee){ ShowError(ee,"_dialegarx_obrirdlg");return ""; } 
}
/// <summary>
/// Opens a file by name without a dialog. A relative name is checked against b4pdir; Path.Combine
/// returns an absolute name unchanged. The stored name is the one passed in, not the combined path.
/// A missing file only calls __dialegarx_msgnoexist.
/// </summary>
string __dialegarx_obrirnodlg(string _dialegarx_n)
    {
    try
    {
    if ( System.IO.File.Exists(System.IO.Path.Combine(b4pdir,_dialegarx_n)) )
    	{
    	var__dialegarx_nomarx = _dialegarx_n;
    	((del1)htSubs[("_" + Dbasic.Other.FixRuntimeControlName(var__dialegarx_obrsub,"dialegarx").ToLower(cul))])(var__dialegarx_nomarx);
    	__dialegarx_afegrec();
    	}
    	else
    	{
    	__dialegarx_msgnoexist(_dialegarx_n);
    	}
    return "";
    }
    	catch (Exception ee){ ShowError(ee,"_dialegarx_obrirnodlg");return ""; } 
}
/// <summary>
/// Saves to the current file name with "false" as the second argument. With no name yet, it falls
/// through to the save dialog.
/// </summary>
string __dialegarx_guardar()
    {
    try
    {
    if ( !LCompareEqual(var__dialegarx_nomarx, "") == true )
    	{
    	((del2)htSubs[("_" + Dbasic.Other.FixRuntimeControlName(var__dialegarx_guasub,"dialegarx").ToLower(cul))])(var__dialegarx_nomarx,"false");
    	}
    	else
    	{
    	__dialegarx_guardarcom();	
    	}
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_dialegarx_guardar");return ""; } 
}
/// <summary>
/// Asks for a file name; on any result but Cancel (2) it stores the name, calls the save sub with
/// "true" and then __dialegarx_afegrec.
/// </summary>
string __dialegarx_guardarcom()
    {
    try
    {
    if ( (((int)__main_savedialog1.ShowDialog()).ToString(cul)) != "2" )
    	{
    	var__dialegarx_nomarx = __main_savedialog1.FileName;
    	((del2)htSubs[("_" + Dbasic.Other.FixRuntimeControlName(var__dialegarx_guasub,"dialegarx").ToLower(cul))])(var__dialegarx_nomarx,"true");
    	__dialegarx_afegrec();
    	}
    	
    return "";
    }
    catch (Exception ee){ ShowError(ee,"_dialegarx_guardarcom");return ""; } 
}
/// <summary>
/// Asks, with Yes, No and Cancel, whether to save, showing the prompt plus the current file name
/// without its directory. It returns the DialogResult number as a string: "6" for Yes, "7" for No,
/// "2" for Cancel. Yes saves, through the save dialog when no name is set yet, and "6" is still
/// returned if that dialog is cancelled.
/// </summary>
string __dialegarx_msgguacanv()
    {
    string _val = "";

    try
    {
    _val = ((int)System.Windows.Forms.MessageBox.Show(var__dialegarx_frasegua + " " + __dialegarx_getnom(var__dialegarx_nomarx), var__dialegarx_titolgua, 
    		MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question , MessageBoxDefaultButton.Button1 )).ToString(cul);
    if (LCompareEqual(_val, "6"))
    		{
    		if (LCompareEqual(var__dialegarx_nomarx, ""))
    			{
    			__dialegarx_guardarcom();
    			}
    			else
    			{
    			((del2)htSubs[("_" + Dbasic.Other.FixRuntimeControlName(var__dialegarx_guasub,"dialegarx").ToLower(cul))])(var__dialegarx_nomarx,"true");
    			}
    		}
    return _val;
    }
    catch (Exception ee){ ShowError(ee,"_dialegarx_msgguacanv");return ""; } 
}
/// <summary>
/// Returns only the file-name part of a path, so dir/doc.txt gives doc.txt and an empty string
/// gives an empty string.
/// </summary>
string __dialegarx_getnom(string _dialegarx_n)
    {
    try
    {
    return System.IO.Path.GetFileName(_dialegarx_n);
    }
    catch (Exception ee){ ShowError(ee,"_dialegarx_getnom");return ""; } 
}
}
}
