/*
 * Builds the program's two lookup tables at start-up and then creates the whole main window. The
 * initialize method first fills htSubs with one delegate per sub, keyed by a lowercase string that
 * joins a module prefix such as "__main_" or "__sqlb3_" to the sub's name. It then builds the main
 * form, an image list, two file dialogs, panels, buttons, a label, a table and a menu tree. Each
 * object is stored in htControls under the same string assigned to its name field, so code that
 * holds only that string can reach the object. Because both tables are filled with Hashtable.Add,
 * every key must be unique, and running initialize twice on the same tables would throw
 * ArgumentException.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic
{
	public partial class b4p
	{
        /// <summary>
        /// Runs in a fixed order: all 184 htSubs entries come first, then the controls. Parents are
        /// always built before their children, because a child is added to a parent's Controls
        /// collection or names its parent through AddToObject.
        /// </summary>
        private void initialize()
        {

// Each entry wraps a method group in one of del0, del1, del2 or del3 and casts it to Delegate, so
// the Hashtable holds one common base type. A caller must cast the value back to the matching del
// type, or use DynamicInvoke, before calling it. The chosen del type has to fit the method's
// signature or the line will not compile.
htSubs.Add("__pan1_obrirpan", (Delegate)new del0(__pan1_obrirpan));
htSubs.Add("__pan1_buidarpanel", (Delegate)new del0(__pan1_buidarpanel));
// This entry uses del3 while the entries around it use del0 or del1. If a method's parameter list
// changes, its del type here must change with it.
htSubs.Add("__pan1_prepfila", (Delegate)new del3(__pan1_prepfila));
htSubs.Add("__pan1_edifila", (Delegate)new del1(__pan1_edifila));
htSubs.Add("__pan1_escriufila", (Delegate)new del0(__pan1_escriufila));
htSubs.Add("__pan1_llegirfila", (Delegate)new del0(__pan1_llegirfila));
htSubs.Add("__pan1_campobert", (Delegate)new del1(__pan1_campobert));
htSubs.Add("__pan1_borrarpan", (Delegate)new del0(__pan1_borrarpan));
htSubs.Add("__pan1_ferpanel1", (Delegate)new del0(__pan1_ferpanel1));
// Entries for one module sit together in a block, but that grouping only helps reading. Hashtable
// lookup goes by key, not by insertion position, so the order of these lines has no effect on
// lookups.
htSubs.Add("__dialegarx_msgnoexist", (Delegate)new del1(__dialegarx_msgnoexist));
htSubs.Add("__dialegarx_elimrec", (Delegate)new del0(__dialegarx_elimrec));
htSubs.Add("__dialegarx_afegrec", (Delegate)new del0(__dialegarx_afegrec));
htSubs.Add("__dialegarx_escriurec", (Delegate)new del1(__dialegarx_escriurec));
htSubs.Add("__dialegarx_llegirrec", (Delegate)new del1(__dialegarx_llegirrec));
htSubs.Add("__dialegarx_ferrecent", (Delegate)new del0(__dialegarx_ferrecent));
htSubs.Add("__dialegarx_clearfilt", (Delegate)new del0(__dialegarx_clearfilt));
htSubs.Add("__dialegarx_afgext", (Delegate)new del1(__dialegarx_afgext));
htSubs.Add("__dialegarx_afgfilt", (Delegate)new del3(__dialegarx_afgfilt));
htSubs.Add("__dialegarx_getnommenu", (Delegate)new del1(__dialegarx_getnommenu));
htSubs.Add("__dialegarx_setext", (Delegate)new del1(__dialegarx_setext));
htSubs.Add("__dialegarx_getext", (Delegate)new del1(__dialegarx_getext));
htSubs.Add("__dialegarx_getdir", (Delegate)new del1(__dialegarx_getdir));
htSubs.Add("__dialegarx_getnomsimple", (Delegate)new del1(__dialegarx_getnomsimple));
htSubs.Add("__dialegarx_getnom", (Delegate)new del1(__dialegarx_getnom));
htSubs.Add("__dialegarx_msgguacanv", (Delegate)new del0(__dialegarx_msgguacanv));
htSubs.Add("__dialegarx_guardarcom", (Delegate)new del0(__dialegarx_guardarcom));
htSubs.Add("__dialegarx_guardar", (Delegate)new del0(__dialegarx_guardar));
htSubs.Add("__dialegarx_obrirnodlg", (Delegate)new del1(__dialegarx_obrirnodlg));
htSubs.Add("__dialegarx_obrirdlg", (Delegate)new del0(__dialegarx_obrirdlg));
htSubs.Add("__dialegarx_noudlg", (Delegate)new del0(__dialegarx_noudlg));
// The key keeps the module prefix exactly as written, digit included, so a lookup must use
// "__idi4_" and not a shortened form.
htSubs.Add("__idi4_mot", (Delegate)new del1(__idi4_mot));
htSubs.Add("__idi4_traducontr", (Delegate)new del0(__idi4_traducontr));
htSubs.Add("__idi4_llegirhash", (Delegate)new del2(__idi4_llegirhash));
htSubs.Add("__idi4_llegiridi", (Delegate)new del1(__idi4_llegiridi));
htSubs.Add("__idi4_canviidi", (Delegate)new del0(__idi4_canviidi));
htSubs.Add("__idi4_llegirllistidi", (Delegate)new del1(__idi4_llegirllistidi));
htSubs.Add("__idi4_actualitpan", (Delegate)new del0(__idi4_actualitpan));
htSubs.Add("__idi4_tancapan", (Delegate)new del0(__idi4_tancapan));
htSubs.Add("__idi4_veuidi", (Delegate)new del3(__idi4_veuidi));
htSubs.Add("__idi4_ferhashtables", (Delegate)new del0(__idi4_ferhashtables));
htSubs.Add("__idi4_ferpan", (Delegate)new del0(__idi4_ferpan));
htSubs.Add("__filtre_desfiltrar", (Delegate)new del0(__filtre_desfiltrar));
htSubs.Add("__filtre_btnfiltrar_click", (Delegate)new del0(__filtre_btnfiltrar_click));
htSubs.Add("__filtre_btncanc_click", (Delegate)new del0(__filtre_btncanc_click));
htSubs.Add("__filtre_modefilt", (Delegate)new del0(__filtre_modefilt));
htSubs.Add("__filtre_ferfilt", (Delegate)new del0(__filtre_ferfilt));
htSubs.Add("__filtre_crearfilt", (Delegate)new del0(__filtre_crearfilt));
// Event-style keys join a control's htControls key with a suffix. For example,
// "__main_mentancar_click" pairs with the menu registered below as "__main_mentancar". Renaming a
// control without renaming the matching key breaks that pairing.
htSubs.Add("__main_mentancar_click", (Delegate)new del0(__main_mentancar_click));
htSubs.Add("__main_canvfiltdialeg", (Delegate)new del2(__main_canvfiltdialeg));
htSubs.Add("__main_inirec", (Delegate)new del0(__main_inirec));
htSubs.Add("__main_menaju2_click", (Delegate)new del0(__main_menaju2_click));
htSubs.Add("__main_menidi_click", (Delegate)new del0(__main_menidi_click));
htSubs.Add("__main_traducini", (Delegate)new del0(__main_traducini));
htSubs.Add("__main_feridioma", (Delegate)new del0(__main_feridioma));
htSubs.Add("__main_hardw_sipchanged", (Delegate)new del0(__main_hardw_sipchanged));
htSubs.Add("__main_veumenus", (Delegate)new del1(__main_veumenus));
htSubs.Add("__main_meninfo_click", (Delegate)new del0(__main_meninfo_click));
htSubs.Add("__main_iniciarbase", (Delegate)new del0(__main_iniciarbase));
htSubs.Add("__main_imbtntreufo_click", (Delegate)new del0(__main_imbtntreufo_click));
htSubs.Add("__main_canvtblpan", (Delegate)new del0(__main_canvtblpan));
htSubs.Add("__main_mendupreg_click", (Delegate)new del0(__main_mendupreg_click));
htSubs.Add("__main_form1_close", (Delegate)new del0(__main_form1_close));
htSubs.Add("__main_menguarcom_click", (Delegate)new del0(__main_menguarcom_click));
htSubs.Add("__main_imbtnord_click", (Delegate)new del0(__main_imbtnord_click));
htSubs.Add("__main_imbtnfilt_click", (Delegate)new del0(__main_imbtnfilt_click));
htSubs.Add("__main_mendesord_click", (Delegate)new del0(__main_mendesord_click));
htSubs.Add("__main_menveutot_click", (Delegate)new del0(__main_menveutot_click));
htSubs.Add("__main_tbl1_selectionchanged", (Delegate)new del2(__main_tbl1_selectionchanged));
htSubs.Add("__main_menfilt_click", (Delegate)new del0(__main_menfilt_click));
htSubs.Add("__main_menorden_click", (Delegate)new del0(__main_menorden_click));
htSubs.Add("__main_menelimreg_click", (Delegate)new del0(__main_menelimreg_click));
htSubs.Add("__main_btnelimregclk", (Delegate)new del0(__main_btnelimregclk));
htSubs.Add("__main_btnokedireg_click", (Delegate)new del0(__main_btnokedireg_click));
htSubs.Add("__main_veumenedi", (Delegate)new del1(__main_veumenedi));
htSubs.Add("__main_modefilt", (Delegate)new del0(__main_modefilt));
htSubs.Add("__main_modenou", (Delegate)new del0(__main_modenou));
htSubs.Add("__main_modeedi", (Delegate)new del0(__main_modeedi));
htSubs.Add("__main_modevis", (Delegate)new del0(__main_modevis));
htSubs.Add("__main_menedireg_click", (Delegate)new del0(__main_menedireg_click));
htSubs.Add("__main_btnediregclk", (Delegate)new del0(__main_btnediregclk));
htSubs.Add("__main_btnprimregclk", (Delegate)new del0(__main_btnprimregclk));
htSubs.Add("__main_btnultregclk", (Delegate)new del0(__main_btnultregclk));
htSubs.Add("__main_btnantregclk", (Delegate)new del0(__main_btnantregclk));
htSubs.Add("__main_btnsegregclk", (Delegate)new del0(__main_btnsegregclk));
htSubs.Add("__main_menvform_click", (Delegate)new del0(__main_menvform_click));
htSubs.Add("__main_menvtaula_click", (Delegate)new del0(__main_menvtaula_click));
htSubs.Add("__main_btncanc_click", (Delegate)new del0(__main_btncanc_click));
htSubs.Add("__main_btnoknoureg_click", (Delegate)new del0(__main_btnoknoureg_click));
htSubs.Add("__main_mennoureg_click", (Delegate)new del0(__main_mennoureg_click));
htSubs.Add("__main_btnnouregclk", (Delegate)new del0(__main_btnnouregclk));
// The four menrec handlers are registered in descending order (3 down to 0). Because lookup is by
// key, this order does not matter.
htSubs.Add("__main_menrec3_click", (Delegate)new del0(__main_menrec3_click));
htSubs.Add("__main_menrec2_click", (Delegate)new del0(__main_menrec2_click));
htSubs.Add("__main_menrec1_click", (Delegate)new del0(__main_menrec1_click));
htSubs.Add("__main_menrec0_click", (Delegate)new del0(__main_menrec0_click));
htSubs.Add("__main_menobrir_click", (Delegate)new del0(__main_menobrir_click));
htSubs.Add("__main_obrir", (Delegate)new del1(__main_obrir));
htSubs.Add("__main_noubase", (Delegate)new del1(__main_noubase));
htSubs.Add("__main_mennoubase_click", (Delegate)new del0(__main_mennoubase_click));
htSubs.Add("__main_ferbottons", (Delegate)new del0(__main_ferbottons));
htSubs.Add("__main_borrartbl1", (Delegate)new del0(__main_borrartbl1));
htSubs.Add("__main_escriuini", (Delegate)new del0(__main_escriuini));
htSubs.Add("__main_llegirini", (Delegate)new del0(__main_llegirini));
htSubs.Add("__main_fertbl1", (Delegate)new del0(__main_fertbl1));
htSubs.Add("__main_app_start", (Delegate)new del0(__main_app_start));
htSubs.Add("__arxb3_fercols", (Delegate)new del0(__arxb3_fercols));
htSubs.Add("__arxb3_llegircamps", (Delegate)new del1(__arxb3_llegircamps));
htSubs.Add("__arxb3_setamplecol", (Delegate)new del0(__arxb3_setamplecol));
htSubs.Add("__arxb3_getamplecol", (Delegate)new del0(__arxb3_getamplecol));
htSubs.Add("__arxb3_obrir", (Delegate)new del1(__arxb3_obrir));
htSubs.Add("__arxb3_guardarcom", (Delegate)new del1(__arxb3_guardarcom));
htSubs.Add("__paninfo_tancainfo", (Delegate)new del0(__paninfo_tancainfo));
htSubs.Add("__paninfo_link2_click", (Delegate)new del0(__paninfo_link2_click));
htSubs.Add("__paninfo_link1_click", (Delegate)new del0(__paninfo_link1_click));
htSubs.Add("__paninfo_ferpanel", (Delegate)new del0(__paninfo_ferpanel));
htSubs.Add("__paninfo_veuinfo", (Delegate)new del0(__paninfo_veuinfo));
htSubs.Add("__definir_fercolsql", (Delegate)new del0(__definir_fercolsql));
htSubs.Add("__definir_nomvalit", (Delegate)new del1(__definir_nomvalit));
htSubs.Add("__definir_combtipcsel", (Delegate)new del2(__definir_combtipcsel));
htSubs.Add("__definir_calcheigth", (Delegate)new del0(__definir_calcheigth));
htSubs.Add("__definir_ferformdef", (Delegate)new del0(__definir_ferformdef));
htSubs.Add("__definir_defnovabase", (Delegate)new del0(__definir_defnovabase));
htSubs.Add("__definir_btndeffet_click", (Delegate)new del0(__definir_btndeffet_click));
htSubs.Add("__definir_btnelimcamp_click", (Delegate)new del0(__definir_btnelimcamp_click));
htSubs.Add("__definir_taulacamps_selectionchanged", (Delegate)new del2(__definir_taulacamps_selectionchanged));
htSubs.Add("__definir_butcanviar_click", (Delegate)new del0(__definir_butcanviar_click));
htSubs.Add("__definir_butnoucamp_click", (Delegate)new del0(__definir_butnoucamp_click));
htSubs.Add("__definir_modedefinir", (Delegate)new del0(__definir_modedefinir));
htSubs.Add("__definir_creartaulcamps", (Delegate)new del0(__definir_creartaulcamps));
htSubs.Add("__camps_fnomcampsdef", (Delegate)new del0(__camps_fnomcampsdef));
htSubs.Add("__camps_fernomcamps", (Delegate)new del0(__camps_fernomcamps));
htSubs.Add("__camps_dimensio", (Delegate)new del2(__camps_dimensio));
htSubs.Add("__sqlb3_fercolsprinc", (Delegate)new del0(__sqlb3_fercolsprinc));
htSubs.Add("__sqlb3_ferrowsconf", (Delegate)new del0(__sqlb3_ferrowsconf));
htSubs.Add("__sqlb3_newconf", (Delegate)new del0(__sqlb3_newconf));
htSubs.Add("__sqlb3_ferbetw", (Delegate)new del1(__sqlb3_ferbetw));
htSubs.Add("__sqlb3_pa", (Delegate)new del1(__sqlb3_pa));
htSubs.Add("__sqlb3_cm", (Delegate)new del1(__sqlb3_cm));
htSubs.Add("__sqlb3_afegrowid", (Delegate)new del1(__sqlb3_afegrowid));
// Several sqlb3 entries use del2 or del3. The key records no arity, so a caller must know which
// del type each key holds before casting.
htSubs.Add("__sqlb3_comandsql", (Delegate)new del2(__sqlb3_comandsql));
htSubs.Add("__sqlb3_tanclleg", (Delegate)new del0(__sqlb3_tanclleg));
htSubs.Add("__sqlb3_llegitem2", (Delegate)new del1(__sqlb3_llegitem2));
htSubs.Add("__sqlb3_llegitem", (Delegate)new del1(__sqlb3_llegitem));
htSubs.Add("__sqlb3_exellegtot", (Delegate)new del2(__sqlb3_exellegtot));
htSubs.Add("__sqlb3_elimfila", (Delegate)new del2(__sqlb3_elimfila));
htSubs.Add("__sqlb3_inifrasord", (Delegate)new del1(__sqlb3_inifrasord));
htSubs.Add("__sqlb3_inifrasfilt", (Delegate)new del1(__sqlb3_inifrasfilt));
htSubs.Add("__sqlb3_execanvfila", (Delegate)new del2(__sqlb3_execanvfila));
htSubs.Add("__sqlb3_afgitemcanvfila", (Delegate)new del3(__sqlb3_afgitemcanvfila));
htSubs.Add("__sqlb3_inifrascanvfila", (Delegate)new del1(__sqlb3_inifrascanvfila));
htSubs.Add("__sqlb3_exenovafil", (Delegate)new del2(__sqlb3_exenovafil));
htSubs.Add("__sqlb3_afgitemnovfil", (Delegate)new del2(__sqlb3_afgitemnovfil));
htSubs.Add("__sqlb3_inifrasinser", (Delegate)new del1(__sqlb3_inifrasinser));
htSubs.Add("__sqlb3_novafila", (Delegate)new del2(__sqlb3_novafila));
htSubs.Add("__sqlb3_getfrase", (Delegate)new del2(__sqlb3_getfrase));
// The pair getfrase/setfrase uses del2 and del3. The extra parameter on the setter is reflected
// only in the delegate type, not in the key.
htSubs.Add("__sqlb3_setfrase", (Delegate)new del3(__sqlb3_setfrase));
htSubs.Add("__sqlb3_inifrascol", (Delegate)new del2(__sqlb3_inifrascol));
htSubs.Add("__sqlb3_exenovataula", (Delegate)new del1(__sqlb3_exenovataula));
htSubs.Add("__sqlb3_prepnovataula", (Delegate)new del1(__sqlb3_prepnovataula));
htSubs.Add("__sqlb3_ferhashtab", (Delegate)new del1(__sqlb3_ferhashtab));
htSubs.Add("__sqlb3_initaula", (Delegate)new del1(__sqlb3_initaula));
htSubs.Add("__sqlb3_obrirtaula", (Delegate)new del3(__sqlb3_obrirtaula));
htSubs.Add("__sqlb3_tancarbase", (Delegate)new del0(__sqlb3_tancarbase));
htSubs.Add("__sqlb3_obrirbase", (Delegate)new del1(__sqlb3_obrirbase));
htSubs.Add("__sqlb3_borrcolstblprin", (Delegate)new del0(__sqlb3_borrcolstblprin));
htSubs.Add("__sqlb3_newhashtab", (Delegate)new del0(__sqlb3_newhashtab));
htSubs.Add("__sqlb3_new", (Delegate)new del0(__sqlb3_new));
htSubs.Add("__ordre_desordenar", (Delegate)new del0(__ordre_desordenar));
htSubs.Add("__ordre_btnordre_click", (Delegate)new del0(__ordre_btnordre_click));
htSubs.Add("__ordre_btncanco_click", (Delegate)new del0(__ordre_btncanco_click));
htSubs.Add("__ordre_modeordr", (Delegate)new del0(__ordre_modeordr));
htSubs.Add("__ordre_ferord", (Delegate)new del0(__ordre_ferord));
htSubs.Add("__ordre_crearordre", (Delegate)new del0(__ordre_crearordre));
// The gestfiles pair is registered with del2 for both entries.
htSubs.Add("__gestfiles_escriuarl", (Delegate)new del2(__gestfiles_escriuarl));
htSubs.Add("__gestfiles_llegirarl", (Delegate)new del2(__gestfiles_llegirarl));
htSubs.Add("__ajuda_feretiq", (Delegate)new del0(__ajuda_feretiq));
htSubs.Add("__ajuda_canviidi", (Delegate)new del0(__ajuda_canviidi));
htSubs.Add("__ajuda_tancapan", (Delegate)new del0(__ajuda_tancapan));
htSubs.Add("__ajuda_veupan", (Delegate)new del2(__ajuda_veupan));
htSubs.Add("__ajuda_actualitpan", (Delegate)new del0(__ajuda_actualitpan));
htSubs.Add("__ajuda_crearpan", (Delegate)new del1(__ajuda_crearpan));
htSubs.Add("__ajuda_crearlistaju", (Delegate)new del0(__ajuda_crearlistaju));
htSubs.Add("__ajuda_llegirllistaju", (Delegate)new del1(__ajuda_llegirllistaju));
htSubs.Add("__ajuda_llegiraju", (Delegate)new del1(__ajuda_llegiraju));
// Last dispatch entry. From here on every sub is present in htSubs before any control is
// constructed or has AddEvents called on it.
htSubs.Add("__ajuda_crearllistitems", (Delegate)new del0(__ajuda_crearllistitems));
//inicia els elements de la interficie grafica

__main_form1=new CEnhancedForm(this);
// The form is created first because every panel, the table and each top-level menu attach to it.
// Its name string is also the parent key that top-level menus pass to AddToObject.
__main_form1.name="__main_form1";
// Sets the caption string shown for the form.
__main_form1.Text="B3UtilData";
__main_form1.BackColor=Color.White;
__main_form1.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_form1.BackColor), 0,0, __main_form1.Width, __main_form1.Height);
// Every control follows the same order: set properties, call AddEvents, attach it to its parent,
// then register it in htControls.
__main_form1.AddEvents();
htControls.Add("__main_form1", __main_form1);
// The images are kept in an ArrayList, so each one is reached only by its position. Add order
// gives 14 entries, index 0 for "b4p.EsquerraFin.png" through index 13 for "b4p.Enrrera.png".
// Inserting or removing a line shifts every later index.
__main_imlistbtn=new ArrayList();
// Each resource name carries the "b4p." prefix and an exact extension. The list mixes .png and
// .jpg, so each string must match its embedded resource name character for character.
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.EsquerraFin.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.Esquerra.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.Dreta.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.DretaFin.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.IcNou1.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.IcEdit1.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.IcElim1.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.IcForm1.jpg"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.IcBuscP5.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.IcOrd1.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.IcTau1.jpg"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.IconSimp3.jpg"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.IcTreuFO.png"));
__main_imlistbtn.Add(this.Other.GetBitmapFromResource("b4p.Enrrera.png"));
// htControls also holds objects that are not controls, such as this image list and the two
// dialogs. Code reading the table cannot assume every value is a Control.
htControls.Add("__main_imlistbtn", __main_imlistbtn);
__main_savedialog1=new SaveFileDialog();
// A file dialog Filter is pairs of "display|pattern". Here the display text is "Csv " and the
// pattern is "*.csv". With only one pair, only .csv files are listed.
__main_savedialog1.Filter="Csv |*.csv";
htControls.Add("__main_savedialog1", __main_savedialog1);
__main_opendialog1=new OpenFileDialog();
// The open dialog uses the same single filter, so both dialogs show the same file type.
__main_opendialog1.Filter="Csv |*.csv";
htControls.Add("__main_opendialog1", __main_opendialog1);
// panbtnedi is a 240 by 20 strip at the top-left corner of the form. Its buttons below are
// positioned relative to this panel.
__main_panbtnedi=new CEnhancedPanel(this);
__main_panbtnedi.name="__main_panbtnedi";
__main_panbtnedi.Left=0;
__main_panbtnedi.Top=0;
__main_panbtnedi.Width=240;
__main_panbtnedi.Height=20;
// Color.FromArgb(int) takes one packed 32-bit ARGB value. The other FromArgb calls in this file
// use the same single-integer form.
__main_panbtnedi.BackColor=Color.FromArgb(-329011);
__main_panbtnedi.Enabled=true;
__main_panbtnedi.Visible=true;
__main_panbtnedi.AddEvents();
__main_form1.Controls.Add(__main_panbtnedi);
htControls.Add("__main_panbtnedi", __main_panbtnedi);
// panel1 starts at Top 20, directly under the 20-pixel strip. That gives a total layout height of
// 20 + 248 = 268 pixels.
__main_panel1=new CEnhancedPanel(this);
__main_panel1.name="__main_panel1";
__main_panel1.Left=0;
__main_panel1.Top=20;
__main_panel1.Width=240;
__main_panel1.Height=248;
__main_panel1.BackColor=Color.White;
__main_panel1.Enabled=true;
__main_panel1.Visible=true;
__main_panel1.AddEvents();
__main_form1.Controls.Add(__main_panel1);
htControls.Add("__main_panel1", __main_panel1);
__main_btnokedireg=new CEnhancedButton(this);
__main_btnokedireg.name="__main_btnokedireg";
__main_btnokedireg.Left=105;
__main_btnokedireg.Top=0;
__main_btnokedireg.Width=50;
__main_btnokedireg.Height=20;
__main_btnokedireg.Text="Ok";
__main_btnokedireg.BackColor=Color.FromArgb(-2830136);
__main_btnokedireg.ForeColor=Color.Black;
__main_btnokedireg.Enabled=true;
__main_btnokedireg.Visible=true;
// new Font(name, 9, style) keeps the default font's family and style and changes only the size, to
// 9 points.
__main_btnokedireg.Font=new Font(__main_btnokedireg.Font.Name, 9, __main_btnokedireg.Font.Style);
__main_btnokedireg.AddEvents();
// The button is added to panbtnedi, not to the form, so its Left and Top of 105 and 0 are measured
// from the panel's corner.
__main_panbtnedi.Controls.Add(__main_btnokedireg);
htControls.Add("__main_btnokedireg", __main_btnokedireg);
// Same text, color, size and position as btnokedireg. Only the name, its htControls key and its
// "_click" dispatch key tell the two apart.
__main_btnoknoureg=new CEnhancedButton(this);
__main_btnoknoureg.name="__main_btnoknoureg";
__main_btnoknoureg.Left=105;
__main_btnoknoureg.Top=0;
__main_btnoknoureg.Width=50;
__main_btnoknoureg.Height=20;
__main_btnoknoureg.Text="Ok";
__main_btnoknoureg.BackColor=Color.FromArgb(-2830136);
__main_btnoknoureg.ForeColor=Color.Black;
__main_btnoknoureg.Enabled=true;
__main_btnoknoureg.Visible=true;
__main_btnoknoureg.Font=new Font(__main_btnoknoureg.Font.Name, 9, __main_btnoknoureg.Font.Style);
__main_btnoknoureg.AddEvents();
__main_panbtnedi.Controls.Add(__main_btnoknoureg);
htControls.Add("__main_btnoknoureg", __main_btnoknoureg);
// btncanc spans x 175 to 225, leaving a 20-pixel gap after the Ok buttons and a 15-pixel margin
// before the 240-pixel edge.
__main_btncanc=new CEnhancedButton(this);
__main_btncanc.name="__main_btncanc";
__main_btncanc.Left=175;
__main_btncanc.Top=0;
__main_btncanc.Width=50;
__main_btncanc.Height=20;
__main_btncanc.Text="Canc";
__main_btncanc.BackColor=Color.FromArgb(-2830136);
__main_btncanc.ForeColor=Color.Black;
__main_btncanc.Enabled=true;
__main_btncanc.Visible=true;
__main_btncanc.Font=new Font(__main_btncanc.Font.Name, 9, __main_btncanc.Font.Style);
__main_btncanc.AddEvents();
__main_panbtnedi.Controls.Add(__main_btncanc);
htControls.Add("__main_btncanc", __main_btncanc);
// panbtn occupies the same 0,0,240,20 rectangle as panbtnedi, so the two strips overlap on the
// form.
__main_panbtn=new CEnhancedPanel(this);
__main_panbtn.name="__main_panbtn";
__main_panbtn.Left=0;
__main_panbtn.Top=0;
__main_panbtn.Width=240;
__main_panbtn.Height=20;
__main_panbtn.BackColor=Color.FromArgb(-3618561);
// panbtn starts disabled while panbtnedi starts enabled. In Windows Forms a disabled container
// also disables the controls inside it.
__main_panbtn.Enabled=false;
__main_panbtn.Visible=true;
__main_panbtn.AddEvents();
__main_form1.Controls.Add(__main_panbtn);
htControls.Add("__main_panbtn", __main_panbtn);
// The label is configured through MyEnabled and Transparent instead of Enabled. Unlike every other
// control in this method, it gets no AddEvents call.
__main_labnumfil=new CEnhancedLabel(this);
__main_labnumfil.name="__main_labnumfil";
__main_labnumfil.Left=33;
// Top 3 plus Height 17 puts the label's bottom edge at 20, the panel's full height. Left 33 with
// Width 25 makes it span x 33 to 58.
__main_labnumfil.Top=3;
__main_labnumfil.Width=25;
__main_labnumfil.Height=17;
// Starts with empty text, so nothing appears in the strip until its Text is assigned.
__main_labnumfil.Text="";
__main_labnumfil.BackColor=Color.FromArgb(-3618561);
__main_labnumfil.ForeColor=Color.Black;
__main_labnumfil.MyEnabled=true;
__main_labnumfil.Visible=true;
__main_labnumfil.Transparent=false;
// Size 8 is one point smaller than the 9 used on the buttons and the table.
__main_labnumfil.Font=new Font(__main_labnumfil.Font.Name,8,__main_labnumfil.Font.Style);
__main_panbtn.Controls.Add(__main_labnumfil);
htControls.Add("__main_labnumfil", __main_labnumfil);
// The table's constructor also takes its name string, which must match the name field set next and
// its htControls key.
__main_tbl1=new CEnhancedTable(this, "__main_tbl1");
__main_tbl1.name="__main_tbl1";
__main_tbl1.Left=0;
// tbl1 covers the same area as panel1: Top 20, Height 248, but Width 239 instead of 240.
__main_tbl1.Top=20;
__main_tbl1.Width=239;
__main_tbl1.Height=248;
__main_tbl1.Text="";
// The table's color is set through propColor rather than BackColor, unlike the panels and buttons.
__main_tbl1.propColor=Color.FromArgb(-657931);
__main_tbl1.ForeColor=Color.Black;
__main_tbl1.Enabled=true;
// The table starts hidden, so panel1 is what shows in the shared area at first.
__main_tbl1.Visible=false;
__main_tbl1.Font=new Font(__main_tbl1.Font.Name, 9, __main_tbl1.Font.Style);
__main_tbl1.AddEvents();
__main_form1.Controls.Add(__main_tbl1);
htControls.Add("__main_tbl1", __main_tbl1);
// Menus are not added to a Controls collection. Each one attaches itself to a parent through
// AddToObject, using the parent's name string.
__main_menarxiu = new CEnhancedMenu(this);
__main_menarxiu.name="__main_menarxiu";
__main_menarxiu.Text="Arxiu";
__main_menarxiu.Enabled=true;
__main_menarxiu.Checked=false;
// The top-level menus attach to "__main_form1" in creation order: Arxiu, Veure, Edicio, Ajuda. A
// child menu can only be attached after its parent has been created and registered above it.
__main_menarxiu.AddToObject("__main_form1");
__main_menarxiu.AddEvents();
htControls.Add("__main_menarxiu", __main_menarxiu);
__main_mennoubase = new CEnhancedMenu(this);
__main_mennoubase.name="__main_mennoubase";
__main_mennoubase.Text="Nova Base";
__main_mennoubase.Enabled=true;
__main_mennoubase.Checked=false;
// Items under "__main_menarxiu" are attached in the order their blocks appear, so reordering these
// blocks reorders the Arxiu menu.
__main_mennoubase.AddToObject("__main_menarxiu");
__main_mennoubase.AddEvents();
htControls.Add("__main_mennoubase", __main_mennoubase);
__main_menobrir = new CEnhancedMenu(this);
__main_menobrir.name="__main_menobrir";
__main_menobrir.Text="Obrir";
__main_menobrir.Enabled=true;
__main_menobrir.Checked=false;
__main_menobrir.AddToObject("__main_menarxiu");
__main_menobrir.AddEvents();
htControls.Add("__main_menobrir", __main_menobrir);
__main_menguarcom = new CEnhancedMenu(this);
__main_menguarcom.name="__main_menguarcom";
__main_menguarcom.Text="Guardar Com";
__main_menguarcom.Enabled=true;
__main_menguarcom.Checked=false;
__main_menguarcom.AddToObject("__main_menarxiu");
__main_menguarcom.AddEvents();
htControls.Add("__main_menguarcom", __main_menguarcom);
__main_mensepar2 = new CEnhancedMenu(this);
__main_mensepar2.name="__main_mensepar2";
// The text is a single hyphen. This file gives that text to every divider-style entry (mensepar2,
// menseparar, mensep3, mensep4).
__main_mensepar2.Text="-";
__main_mensepar2.Enabled=true;
__main_mensepar2.Checked=false;
__main_mensepar2.AddToObject("__main_menarxiu");
__main_mensepar2.AddEvents();
htControls.Add("__main_mensepar2", __main_mensepar2);
__main_menidi = new CEnhancedMenu(this);
__main_menidi.name="__main_menidi";
__main_menidi.Text="Idioma";
__main_menidi.Enabled=true;
__main_menidi.Checked=false;
__main_menidi.AddToObject("__main_menarxiu");
__main_menidi.AddEvents();
htControls.Add("__main_menidi", __main_menidi);
__main_menseparar = new CEnhancedMenu(this);
__main_menseparar.name="__main_menseparar";
__main_menseparar.Text="-";
__main_menseparar.Enabled=true;
__main_menseparar.Checked=false;
__main_menseparar.AddToObject("__main_menarxiu");
__main_menseparar.AddEvents();
htControls.Add("__main_menseparar", __main_menseparar);
__main_menrec0 = new CEnhancedMenu(this);
__main_menrec0.name="__main_menrec0";
// menrec0 gets three spaces and menrec1 to menrec3 get two. All four have whitespace-only text, so
// they show no visible label until their Text is changed.
__main_menrec0.Text="   ";
__main_menrec0.Enabled=true;
__main_menrec0.Checked=false;
__main_menrec0.AddToObject("__main_menarxiu");
__main_menrec0.AddEvents();
htControls.Add("__main_menrec0", __main_menrec0);
__main_menrec1 = new CEnhancedMenu(this);
__main_menrec1.name="__main_menrec1";
__main_menrec1.Text="  ";
__main_menrec1.Enabled=true;
__main_menrec1.Checked=false;
__main_menrec1.AddToObject("__main_menarxiu");
__main_menrec1.AddEvents();
htControls.Add("__main_menrec1", __main_menrec1);
__main_menrec2 = new CEnhancedMenu(this);
__main_menrec2.name="__main_menrec2";
__main_menrec2.Text="  ";
__main_menrec2.Enabled=true;
__main_menrec2.Checked=false;
__main_menrec2.AddToObject("__main_menarxiu");
__main_menrec2.AddEvents();
htControls.Add("__main_menrec2", __main_menrec2);
__main_menrec3 = new CEnhancedMenu(this);
__main_menrec3.name="__main_menrec3";
__main_menrec3.Text="  ";
__main_menrec3.Enabled=true;
__main_menrec3.Checked=false;
__main_menrec3.AddToObject("__main_menarxiu");
__main_menrec3.AddEvents();
htControls.Add("__main_menrec3", __main_menrec3);
__main_mensep3 = new CEnhancedMenu(this);
__main_mensep3.name="__main_mensep3";
__main_mensep3.Text="-";
__main_mensep3.Enabled=true;
__main_mensep3.Checked=false;
__main_mensep3.AddToObject("__main_menarxiu");
__main_mensep3.AddEvents();
htControls.Add("__main_mensep3", __main_mensep3);
__main_mentancar = new CEnhancedMenu(this);
__main_mentancar.name="__main_mentancar";
// Sortir is the last item attached under Arxiu, after the third divider.
__main_mentancar.Text="Sortir";
__main_mentancar.Enabled=true;
__main_mentancar.Checked=false;
__main_mentancar.AddToObject("__main_menarxiu");
__main_mentancar.AddEvents();
htControls.Add("__main_mentancar", __main_mentancar);
__main_menveure = new CEnhancedMenu(this);
__main_menveure.name="__main_menveure";
__main_menveure.Text="Veure";
__main_menveure.Enabled=true;
__main_menveure.Checked=false;
__main_menveure.AddToObject("__main_form1");
__main_menveure.AddEvents();
htControls.Add("__main_menveure", __main_menveure);
__main_menvtaula = new CEnhancedMenu(this);
__main_menvtaula.name="__main_menvtaula";
__main_menvtaula.Text="Taula";
__main_menvtaula.Enabled=true;
__main_menvtaula.Checked=false;
// Taula and Formulari are the only two items attached under the Veure menu.
__main_menvtaula.AddToObject("__main_menveure");
__main_menvtaula.AddEvents();
htControls.Add("__main_menvtaula", __main_menvtaula);
__main_menvform = new CEnhancedMenu(this);
__main_menvform.name="__main_menvform";
__main_menvform.Text="Formulari";
__main_menvform.Enabled=true;
__main_menvform.Checked=false;
__main_menvform.AddToObject("__main_menveure");
__main_menvform.AddEvents();
htControls.Add("__main_menvform", __main_menvform);
__main_menedicio = new CEnhancedMenu(this);
__main_menedicio.name="__main_menedicio";
__main_menedicio.Text="Edicio";
// Edicio starts disabled while each of its items is set Enabled=true. Those items cannot be
// reached through the menu bar until the parent itself is enabled.
__main_menedicio.Enabled=false;
__main_menedicio.Checked=false;
__main_menedicio.AddToObject("__main_form1");
__main_menedicio.AddEvents();
htControls.Add("__main_menedicio", __main_menedicio);
__main_menorden = new CEnhancedMenu(this);
__main_menorden.name="__main_menorden";
__main_menorden.Text="Ordenar";
__main_menorden.Enabled=true;
__main_menorden.Checked=false;
__main_menorden.AddToObject("__main_menedicio");
__main_menorden.AddEvents();
htControls.Add("__main_menorden", __main_menorden);
__main_menfilt = new CEnhancedMenu(this);
__main_menfilt.name="__main_menfilt";
__main_menfilt.Text="Filtrar";
__main_menfilt.Enabled=true;
__main_menfilt.Checked=false;
__main_menfilt.AddToObject("__main_menedicio");
__main_menfilt.AddEvents();
htControls.Add("__main_menfilt", __main_menfilt);
__main_mendesord = new CEnhancedMenu(this);
__main_mendesord.name="__main_mendesord";
__main_mendesord.Text="Desordenar";
__main_mendesord.Enabled=true;
__main_mendesord.Checked=false;
__main_mendesord.AddToObject("__main_menedicio");
__main_mendesord.AddEvents();
htControls.Add("__main_mendesord", __main_mendesord);
__main_menveutot = new CEnhancedMenu(this);
__main_menveutot.name="__main_menveutot";
__main_menveutot.Text="Veure Tots";
__main_menveutot.Enabled=true;
__main_menveutot.Checked=false;
__main_menveutot.AddToObject("__main_menedicio");
__main_menveutot.AddEvents();
htControls.Add("__main_menveutot", __main_menveutot);
__main_mensep4 = new CEnhancedMenu(this);
__main_mensep4.name="__main_mensep4";
// This divider separates the four sort and filter items from the four record items that follow
// under Edicio.
__main_mensep4.Text="-";
__main_mensep4.Enabled=true;
__main_mensep4.Checked=false;
__main_mensep4.AddToObject("__main_menedicio");
__main_mensep4.AddEvents();
htControls.Add("__main_mensep4", __main_mensep4);
__main_mennoureg = new CEnhancedMenu(this);
__main_mennoureg.name="__main_mennoureg";
__main_mennoureg.Text="Nou Registre";
__main_mennoureg.Enabled=true;
__main_mennoureg.Checked=false;
__main_mennoureg.AddToObject("__main_menedicio");
__main_mennoureg.AddEvents();
htControls.Add("__main_mennoureg", __main_mennoureg);
__main_mendupreg = new CEnhancedMenu(this);
__main_mendupreg.name="__main_mendupreg";
__main_mendupreg.Text="Duplicar Reg";
__main_mendupreg.Enabled=true;
__main_mendupreg.Checked=false;
__main_mendupreg.AddToObject("__main_menedicio");
__main_mendupreg.AddEvents();
htControls.Add("__main_mendupreg", __main_mendupreg);
__main_menedireg = new CEnhancedMenu(this);
__main_menedireg.name="__main_menedireg";
__main_menedireg.Text="Editar Reg";
__main_menedireg.Enabled=true;
__main_menedireg.Checked=false;
__main_menedireg.AddToObject("__main_menedicio");
__main_menedireg.AddEvents();
htControls.Add("__main_menedireg", __main_menedireg);
__main_menelimreg = new CEnhancedMenu(this);
__main_menelimreg.name="__main_menelimreg";
__main_menelimreg.Text="Eliminar Reg";
__main_menelimreg.Enabled=true;
__main_menelimreg.Checked=false;
__main_menelimreg.AddToObject("__main_menedicio");
__main_menelimreg.AddEvents();
htControls.Add("__main_menelimreg", __main_menelimreg);
__main_menajud = new CEnhancedMenu(this);
__main_menajud.name="__main_menajud";
// The top-level menu and its second child both use the text "Ajuda". Only their keys,
// "__main_menajud" and "__main_menaju2", tell them apart in htControls and htSubs.
__main_menajud.Text="Ajuda";
__main_menajud.Enabled=true;
__main_menajud.Checked=false;
__main_menajud.AddToObject("__main_form1");
__main_menajud.AddEvents();
htControls.Add("__main_menajud", __main_menajud);
__main_meninfo = new CEnhancedMenu(this);
__main_meninfo.name="__main_meninfo";
__main_meninfo.Text="About";
__main_meninfo.Enabled=true;
__main_meninfo.Checked=false;
__main_meninfo.AddToObject("__main_menajud");
__main_meninfo.AddEvents();
htControls.Add("__main_meninfo", __main_meninfo);
__main_menaju2 = new CEnhancedMenu(this);
__main_menaju2.name="__main_menaju2";
__main_menaju2.Text="Ajuda";
__main_menaju2.Enabled=true;
__main_menaju2.Checked=false;
// The last item attaches to "__main_menajud", which was created and registered just above. This
// keeps the parent-before-child order kept throughout the method.
__main_menaju2.AddToObject("__main_menajud");
__main_menaju2.AddEvents();
htControls.Add("__main_menaju2", __main_menaju2);

        }
	}
}
