/*
 * The partial class b4p is the program's runtime host. Its constructor builds the helper objects
 * and works out the program directory and a platform flag, which it puts in named thread data
 * slots. It then calls initialize, _globals and __main_app_start, and enters the message loop on
 * shownForm if one was set. State is kept in string fields: flags are "true"/"false", and numbers
 * are culture-formatted strings parsed back with double.Parse. Run-time objects are registered by
 * lowercase name in htControls and open readers in htStreams; ShowError and CloseProgram walk
 * these tables. The __ajuda_ methods build a panel, parse a key=value file or list *.hl3 files,
 * each creator guarded by a "…fet" flag.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Dbasic.EnhancedControls;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Security;
using Dbasic;
namespace Dbasic {
public partial class b4p{
    /// <summary>
    /// CloseProgram closes every other CEnhancedForm it finds in htControls, but not this one;
    /// ShowError closes this one when the user chooses to stop.
    /// </summary>
    public Dbasic.EnhancedControls.CEnhancedForm mainForm = null;
    /// <summary>
    /// If this is still null when __main_app_start returns, the constructor starts no message loop.
    /// CloseProgram sets it back to null.
    /// </summary>
    public Dbasic.EnhancedControls.CEnhancedForm shownForm = null;
    public Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject = null;
    /// <summary>
    /// Built in the constructor with a reference to this instance. Supplies FixRuntimeControlName,
    /// SubString, FileSearch and GetBitmapFromString to the subs below.
    /// </summary>
    Other Other;
    public System.Drawing.Color transColor = Color.Violet;
    public System.Drawing.SolidBrush foreBrush = new SolidBrush(Color.Violet);
    public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
    /// <summary>
    /// Keys are "_" plus a lowercase name. Values range from controls and timers to hashtables,
    /// ArrayLists and Door objects, so readers cast each entry to the type they expect.
    /// </summary>
    public CHtControls htControls = new CHtControls();
    public System.Collections.CaseInsensitiveComparer caseNotCompare;
    public System.Collections.Comparer caseCompare;
    public CCompareNumbers numbersCompare;
    public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
    /// <summary>
    /// Once set, by ShowError on "No" or by CloseProgram, ShowError returns true at once and shows
    /// no further message boxes.
    /// </summary>
    public bool quitFlag = false;
    private object[] localVars;
    public string sender = "";
    /// <summary>
    /// Keyed by stream name. Entries are cast to StreamReader for reading and to IStream for
    /// closing, and CloseProgram closes every one.
    /// </summary>
    public Hashtable htStreams = new Hashtable();
    private System.Random rnd = new System.Random();
    public string dateFormat;
    public string timeFormat;
    /// <summary>
    /// The directory that relative file names such as the .hl3 files are combined with, after the
    /// constructor strips the file-URI prefix.
    /// </summary>
    public string b4pdir;
    /// <summary>
    /// Held as the string "true" or "false" so that bool.Parse can turn it into the value stored in
    /// the "cPPC" thread slot.
    /// </summary>
    public static string cPPC;
    public System.Threading.Thread tdRunning;
    public System.Exception lastError = null;
    /// <summary>
    /// The constructor does all the work, including Application.Run, so Main returns only when the
    /// message loop ends or loading fails.
    /// </summary>
    static void Main(string[] args)
    {
        new b4p(args);
    }

    /// <summary>
    /// Controls implementing IEnhancedControl record the event themselves. Any other object is
    /// passed to CEnhancedObject together with its name. The lookup uses name exactly as given.
    /// </summary>
    void AddRuntimeEvent(string name, string eventName, string subName)
    {
        if (htControls[name] is IEnhancedControl)
        {
            ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
        }
        else
        {
            CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
        }
    }

    /// <summary>
    /// Treats "" and "0" as equal in either order; everything else is plain string equality.
    /// CompareEqual("", "0") is true, but CompareEqual("0", "0.0") is false.
    /// </summary>
    public bool CompareEqual(string lSide, string rSide)
    {
        if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == "")) return true;
        else return (lSide == rSide);
    }
    /// <summary>
    /// Only an empty left side matches a right side of "0": LCompareEqual("", "0") is true and
    /// LCompareEqual("0", "") is false. The recurring pattern !LCompareEqual(x, "") ?
    /// double.Parse(x) : 0 therefore turns an empty counter string into 0.
    /// </summary>
    public bool LCompareEqual(string lSide, string rSide)  // Left incomplete side
    {
        if ((lSide == "" && rSide == "0")) return true;
        else return (lSide == rSide);
    }
    /// <summary>
    /// The mirror of LCompareEqual: RCompareEqual("0", "") is true, while RCompareEqual("", "0") is
    /// false.
    /// </summary>
    public bool RCompareEqual(string lSide, string rSide)
    {
        if ((lSide == "0" && rSide == "")) return true;
        else return (lSide == rSide);
    }
    /// <summary>
    /// Returns true when the program is quitting, whether it already was or the user just chose
    /// "No". Returns false when the user chose to continue, the default button.
    /// </summary>
    public bool ShowError(Exception ex, string subName)
    {
        // Resets the cursor first, so the message box never appears under a wait cursor left by
        // the failing sub.
        Cursor.Current = Cursors.Default;
        if (quitFlag) return true;
        // Every enabled timer in htControls is stopped and remembered, so no tick runs another sub
        // while the modal box is waiting.
        ArrayList arTemporals = new ArrayList();
        object o;
        foreach (DictionaryEntry co in htControls)
        {
            o = co.Value;
            if (o is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)o).Enabled)
            {
                ((System.Windows.Forms.Timer)o).Enabled = false;
                arTemporals.Add(o);
            }
        }
        if (MessageBox.Show("An error occurred on sub " + subName + @"." + "\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)

        {
            // Setting quitFlag before closing mainForm keeps any error raised during the close
            // from opening a second box.
            quitFlag = true;
            if (mainForm != null) mainForm.Close();
            return true;
        }
        else
        {
            // Only the timers this call stopped are restarted; timers that were already disabled
            // stay off.
            foreach (System.Windows.Forms.Timer t in arTemporals)
            {
                t.Enabled = true;
            }
            return false;
        }
    }
    /// <summary>
    /// quitFlag is set first so that ShowError stays silent for any failure during shutdown.
    /// Streams are closed before controls are disposed, and both tables are emptied at the end.
    /// </summary>
    public void CloseProgram()
    {
        quitFlag = true;
        shownForm = null;
        // The table is cleared only when it exists, so calling this before any Door object was
        // registered does not throw.
        if (CEnhancedObject.htShemotAzamim != null) CEnhancedObject.htShemotAzamim.Clear();
        foreach (DictionaryEntry co in htStreams)
        {
            ((IStream)co.Value).Close();
        }
        htStreams.Clear();
        object o;
        // For each entry, other forms are closed and timers stopped before the entry is disposed
        // if it is IDisposable.
        foreach (DictionaryEntry co in htControls)
        {
            o = co.Value;
            if (o is CEnhancedForm && o != mainForm)
            {
                ((CEnhancedForm)o).Close();
            }
            else if (o is System.Windows.Forms.Timer)
            {
                ((System.Windows.Forms.Timer)o).Enabled = false;
            }
            // Exceptions from Dispose are swallowed one by one, so a failing entry does not stop
            // the rest from being disposed.
            try
            {
                if (o != null && o is IDisposable)
                {
                    ((IDisposable)o).Dispose();
                }
            }
            catch { }
        }
        htControls.Clear();
        System.GC.Collect();
        Cursor.Current = Cursors.Default;
    }
    
            /// <summary>
            /// The order matters: CEnhancedObject and Other must exist before any sub uses them,
            /// and the thread slots are filled before initialize runs. Errors inside individual
            /// subs go to ShowError; only other failures reach the catch below, after which no
            /// message loop starts.
            /// </summary>
            public b4p(string[] args)
            {
            try
            {
        CEnhancedObject=new CEnhancedObject(this);
        Other = new Other(this);
                dateFormat = "MM/dd/yyyy";
                timeFormat = "HH:mm";
                
                // Records the thread that runs the constructor and, through Application.Run, the
                // message loop.
                tdRunning = System.Threading.Thread.CurrentThread;

                // CodeBase is a URI; GetDirectoryName gives a "file:\" prefix on Windows and a
                // "file:" one before the "/" path under Mono, removed so file paths combine correctly.
                b4pdir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                // Defaults to "true"; only the desktop branch below changes it.
                cPPC = "true";
                if (b4pdir.StartsWith("file:"))
                {
                    // Example: "file:\C:\app" loses 6 characters and becomes "C:\app", while
                    // "file:/home/app" loses 5 and becomes "/home/app".
                    b4pdir = b4pdir.Remove(0, b4pdir.StartsWith(@"file:\") ? 6 : 5);
                    // Only a "file:" path off Windows CE marks the run as desktop; any other path
                    // keeps cPPC "true".
                    if (System.Environment.OSVersion.Platform != PlatformID.WinCE)
                    {
                        cPPC = "false";
                    }
                }
                // Named data slots are per thread, so other code must read these values on this
                // same thread.
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("optimized"), true);
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("b4p"), this);
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("version"), (Double)6.9);
                // Keeps the command-line arguments for the program's own subs.
                var__main_args = args;
    autoScale = true;
    initialize();
_globals();
__main_app_start();


                    // Application.Run blocks until shownForm closes, so the constructor returns
                    // only after the program ends.
                    if (shownForm != null)
                    {
                        System.Windows.Forms.Application.Run(shownForm);
                    }
                }
                catch (Exception ex)
                {
                    // Reached only for failures the individual subs did not catch themselves. The
                    // program then ends when Main returns.
                    MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }





#region Variables
    /// <summary>
    /// Given 35 slots by _globals and indexed by the entry counter in __ajuda_llegiraju, which
    /// writes the two-character line prefix here.
    /// </summary>
    private string[] var__ajuda_alt;
    /// <summary>
    /// Becomes "true" once __ajuda_crearllistitems has registered the hashtable. While it is
    /// "false", __ajuda_llegiraju creates the hashtable first.
    /// </summary>
    private string var__ajuda_hashfet="";
    /// <summary>
    /// Parallel to var__ajuda_alt: holds the image text, with spaces removed, for the entry at the
    /// same index.
    /// </summary>
    private string[] var__ajuda_img;
    private string var__ajuda_arlistfet="";
    /// <summary>
    /// Receives the value of the "Ver123" key, which is taken out of the hashtable after each read.
    /// </summary>
    private string var__ajuda_versioaju="";
    private string var__ajuda_panfet="";
    private string var__ajuda_idiomact="";
    private string var__ajuda_ajudfet="";
    private string var__ordre_pancre="";
    private string var__ordre_panfet="";
    private string var__ordre_ordenat="";
    private string var__ordre_frasord="";

    private string var__sqlb3_newfet="";
    private string var__sqlb3_baseoberta="";

    private string[] var__camps_nom;
    private string[] var__camps_nomprf;
    private string[] var__camps_tipus;
    private string[] var__camps_amplc;
    private string[] var__camps_altc;
    private string var__camps_countc="";

    private string var__definir_deffet="";
    private string var__definir_taulafet="";
    private string var__definir_timefet="";

    private string var__paninfo_paninfofet="";
    private string var__main_nomobrir="";
    private string var__main_nombased="";
    private double var__main_numfila=0;
    private string var__main_ultimrowid="";

    private string var__filtre_pancre="";
    private string var__filtre_panfet="";
    private string var__filtre_filtrat="";
    private string var__filtre_frasfilt="";

    private string var__idi4_idiomact="";
    private string var__idi4_panfet="";
    private string var__idi4_hashfet="";
    private string var__idi4_versioidi="";
    private string var__idi4_tradinmed="";
    private string var__idi4_subprin="";

    private string var__dialegarx_nomarx="";
    private string var__dialegarx_guasub="";
    private string var__dialegarx_obrsub="";
    private string var__dialegarx_nousub="";
    private string var__dialegarx_frasegua="";
    private string var__dialegarx_titolgua="";
    private string var__dialegarx_frasnoex="";
    private string var__dialegarx_numrecent="";
    private string var__dialegarx_inirecsub="";

    private string[] var__pan1_nomcont;
    private string var__pan1_escrcamp="";

    private Dbasic.EnhancedControls.CEnhancedForm __main_form1;
    /// <summary>
    /// Entry 13 is turned into the bitmap shown on both image buttons of the panel, so this list
    /// must be filled before __ajuda_crearpan runs.
    /// </summary>
    private System.Collections.ArrayList __main_imlistbtn;
    private System.Windows.Forms.SaveFileDialog __main_savedialog1;
    private System.Windows.Forms.OpenFileDialog __main_opendialog1;
    private Dbasic.EnhancedControls.CEnhancedPanel __main_panbtnedi;
    private Dbasic.EnhancedControls.CEnhancedPanel __main_panel1;
    private Dbasic.EnhancedControls.CEnhancedButton __main_btnokedireg;
    private Dbasic.EnhancedControls.CEnhancedButton __main_btnoknoureg;
    private Dbasic.EnhancedControls.CEnhancedButton __main_btncanc;
    private Dbasic.EnhancedControls.CEnhancedPanel __main_panbtn;
    private Dbasic.EnhancedControls.CEnhancedLabel __main_labnumfil;
    private Dbasic.EnhancedControls.CEnhancedTable __main_tbl1;

    private Dbasic.EnhancedControls.CEnhancedMenu __main_menarxiu;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_mennoubase;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menobrir;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menguarcom;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_mensepar2;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menidi;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menseparar;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menrec0;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menrec1;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menrec2;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menrec3;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_mensep3;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_mentancar;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menveure;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menvtaula;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menvform;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menedicio;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menorden;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menfilt;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_mendesord;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menveutot;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_mensep4;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_mennoureg;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_mendupreg;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menedireg;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menelimreg;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menajud;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_meninfo;
    private Dbasic.EnhancedControls.CEnhancedMenu __main_menaju2;
    /// <summary>
    /// Wraps the panel built in __ajuda_crearpan so that AutoScroll can be set through SetProperty.
    /// </summary>
    private Door.Object __ajuda_obj1;
    private B4PSQL.Connection __sqlb3_conec;
    private B4PSQL.Command __sqlb3_cmd;
    private B4PSQL.DataReader __sqlb3_reader;
    private LinkLabel.LinkLabel __paninfo_link1;
    private FormLib.FormLib __paninfo_formi;
    private LinkLabel.LinkLabel __paninfo_link2;
    private Door.Object __main_obj1;
    private FormLib.FormLib __main_forml;
    private System.Hardware __main_hardw;
    private string[] var__main_args;


#endregion 
#region Subs


/// <summary>
/// Sets the starting values of the shared state: the flags become "false" and the arrays are
/// allocated. Calling it again makes the guarded creators run again, and these replace their
/// htControls entries instead of failing.
/// </summary>
public string _globals(){
var__ajuda_alt = new string[35];
var__ajuda_img = new string[35];
// Zero-length arrays rather than null, so code reading Length before the first fill gets 0.
var__camps_nom = new string[0];
var__camps_nomprf = new string[0];
var__camps_tipus = new string[0];
var__camps_amplc = new string[0];
var__camps_altc = new string[0];
var__pan1_nomcont = new string[0];
var__ajuda_hashfet = "false";
var__ajuda_arlistfet = "false";
var__ajuda_panfet = "false";
var__ajuda_idiomact = "";
var__ajuda_ajudfet = "false";
var__ordre_pancre = "false";
var__sqlb3_newfet = "false";
var__sqlb3_baseoberta = "false";
var__definir_deffet = "false";
var__definir_taulafet = "false";
var__definir_timefet = "false";
var__paninfo_paninfofet = "false";
var__main_nomobrir = "";
var__main_numfila = 0;
var__filtre_pancre = "false";
var__idi4_panfet = "false";
var__idi4_hashfet = "false";
var__idi4_versioidi = "";
var__idi4_tradinmed = "false";
var__idi4_subprin = "";
var__pan1_escrcamp = "false";
return "";
}
/// <summary>
/// Creates the hashtable that __ajuda_llegiraju fills. Later code reads it under the literal key
/// "__ajuda_hashaju".
/// </summary>
public string __ajuda_crearllistitems() {
try {
Dbasic.EnhancedControls.CEnhancedHashtable ___ajuda_hashaju = null;
___ajuda_hashaju=new Dbasic.EnhancedControls.CEnhancedHashtable("_"+Other.FixRuntimeControlName("HashAju", "ajuda").ToLower(b4p.cul));
// Removing the key before adding it lets a repeated call replace the hashtable instead of throwing
// on a duplicate key.
htControls.Remove(___ajuda_hashaju.propName);htControls.Add(___ajuda_hashaju.propName, ___ajuda_hashaju);
var__ajuda_hashfet = "true";
return "";
}
catch (Exception ex){
// Like every sub here, it returns "" whether or not an error occurred, so callers cannot tell the
// two cases apart.
ShowError(ex,"_ajuda_crearllistitems"); return "";}
}
/// <summary>
/// Reads the file b4pdir/var__ajuda_nomaju line by line. For every line with a key it stores key
/// -&gt; value in the hashtable, the prefix in var__ajuda_alt and the image in var__ajuda_img.
/// </summary>
public string __ajuda_llegiraju(string var__ajuda_nomaju) {
string _linfa = "";
string _nla = "";
string _sep = "";
string _sep2 = "";
string _clau = "";
string _val = "";
string _temp = "";
try {
// The hashtable is created on first use and then cleared before every read, so keys from an
// earlier file do not remain. The arrays are not cleared: slots past the new file's entry count
// keep their old values.
if (LCompareEqual(var__ajuda_hashfet,"false")) { 
__ajuda_crearllistitems();
 };
((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["__ajuda_hashaju"]).Clear();
_nla = "0";
// Help files are read as UTF-8 relative to the program directory; the key "_ajuda_c1" must not
// already be in htStreams or Hashtable.Add throws, so the catch below closes and removes it too.
htStreams.Add("_ajuda_c1",new CStreamReader(System.IO.Path.Combine(b4pdir,var__ajuda_nomaju),System.Text.Encoding.UTF8));
// A null ReadLine is mapped to the sentinel "@eof@". The loop also stops at a line that reads
// exactly "@eof@".
_temp = ((System.IO.StreamReader)htStreams["_ajuda_c1"]).ReadLine();
_linfa = (_temp == null ? "@eof@" : _temp);
while (!(LCompareEqual(_linfa,"@eof@"))) {
// Every line starts with a two-character prefix stored in var__ajuda_alt by entry number; both
// arrays hold 35 entries, so a file of more than 35 entries throws IndexOutOfRangeException and the
// rest is dropped.
var__ajuda_alt[(int) (!LCompareEqual(_nla,"") ? double.Parse(_nla, b4p.cul) : 0)] = (this.Other.SubString(_linfa,0,2));
// Math.Min makes a line shorter than two characters become empty instead of throwing.
_linfa = _linfa.Remove(0,Math.Min(2,_linfa.Length));
// After the prefix is removed, only lines starting with a letter and holding "=" become entries;
// others, an empty remainder among them, keep only their prefix.
if ((_linfa.Length>0 && char.IsLetter(_linfa[0]) && _linfa.IndexOf("=",0)>-1)) { 
 // Example for "Title=Hello#img 1" after its prefix: _sep is "5", the first "#" after it is at 11,
 // so _sep2 is "10".
 _sep = (_linfa.IndexOf("=",0)).ToString(b4p.cul);
 // A line with no "#" after "=" is read as one whose image is "#", none.
 if (_linfa.IndexOf("#",_linfa.IndexOf("=",0))<0) { _linfa = _linfa + "##"; };
 // _sep2 is the index just before the first "#" after "=".
 _sep2 = (_linfa.IndexOf("#",(int) (!LCompareEqual(_sep,"") ? double.Parse(_sep, b4p.cul) : 0))-1d).ToString(b4p.cul);
 // With _sep 5 and _sep2 10, the key call gets arguments (0, 5) and the value call (6, 5), which
 // spans the text between "=" and "#".
 _clau = this.Other.SubString(_linfa,(int) (0),(int) (!LCompareEqual(_sep,"") ? double.Parse(_sep, b4p.cul) : 0));
 _val = this.Other.SubString(_linfa,(int) ((!LCompareEqual(_sep,"") ? double.Parse(_sep, b4p.cul) : 0)+1),(int) ((!LCompareEqual(_sep2,"") ? double.Parse(_sep2, b4p.cul) : 0)-(!LCompareEqual(_sep,"") ? double.Parse(_sep, b4p.cul) : 0)));
 // Moves _sep2 onto the "#" itself (11 in the example), so the image text starts at index 12, just
 // after it.
 _sep2 = ((!LCompareEqual(_sep2,"") ? double.Parse(_sep2, b4p.cul) : 0)+1).ToString(b4p.cul);
 var__ajuda_img[(int) (!LCompareEqual(_nla,"") ? double.Parse(_nla, b4p.cul) : 0)] = (this.Other.SubString(_linfa,(int) ((!LCompareEqual(_sep2,"") ? double.Parse(_sep2, b4p.cul) : 0)+1),(int) (_linfa.Length-(!LCompareEqual(_sep2,"") ? double.Parse(_sep2, b4p.cul) : 0))));
 // Guards against a null slot before removing the spaces, so the stored image text holds no
 // blanks.
 var__ajuda_img[(int) (!LCompareEqual(_nla,"") ? double.Parse(_nla, b4p.cul) : 0)] = (var__ajuda_img[(int) (!LCompareEqual(_nla,"") ? double.Parse(_nla, b4p.cul) : 0)] == null ? "" : var__ajuda_img[(int) (!LCompareEqual(_nla,"") ? double.Parse(_nla, b4p.cul) : 0)]).Replace(" ","");
 ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["__ajuda_hashaju"]).AddOrUpdate(_clau,_val);
// The counter advances only for a line with a key, so array slots match the entries'
// positions in the help table, which __ajuda_feretiq reads them by.
_nla = ((!LCompareEqual(_nla,"") ? double.Parse(_nla, b4p.cul) : 0)+1).ToString(b4p.cul);
 };
// Reads the next line at the end of the loop body, so the sentinel check at the loop head covers
// both the first and every later line.
_temp = ((System.IO.StreamReader)htStreams["_ajuda_c1"]).ReadLine();
_linfa = (_temp == null ? "@eof@" : _temp);
 }
;
// Stream is closed and removed here on normal completion, and in the catch below on an error.
if (htStreams.Contains("_ajuda_c1")) {
((IStream)htStreams["_ajuda_c1"]).Close();htStreams.Remove("_ajuda_c1");            System.GC.Collect();
}

// "Ver123" is taken out after the whole file is read, so it is never among the entries the rest of
// the code sees.
if (((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["__ajuda_hashaju"]).Contains("Ver123")) { 
 var__ajuda_versioaju = ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["__ajuda_hashaju"]).Item("Ver123");
 ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["__ajuda_hashaju"]).Remove("Ver123");
 };
return "";
}
catch (Exception ex){
// Checked with Contains because the error may happen before Add registered the stream.
if (htStreams.Contains("_ajuda_c1")) {((IStream)htStreams["_ajuda_c1"]).Close();htStreams.Remove("_ajuda_c1");}
ShowError(ex,"_ajuda_llegiraju"); return "";}
}
/// <summary>
/// Replaces the list's contents with the names of the *.hl3 files that Other.FileSearch finds in
/// the directory. Each path is reduced to its file name without ".hl3", for example "C:\h\cat.hl3"
/// becomes "cat".
/// </summary>
public string __ajuda_llegirllistaju(string var__ajuda_directori) {
string _i = "";
double _len = 0;
double _count = 0;
try {
if (LCompareEqual(var__ajuda_arlistfet,"false")) { 
 __ajuda_crearlistaju();
 };
((System.Collections.ArrayList)htControls["__ajuda_arliaju"]).Clear();
this.Other.FileSearch("__ajuda_arliaju",var__ajuda_directori,"*.hl3");
_i = "0";
// _len is Count-1, so an empty search result gives -1 and the loop body never runs.
_len = ((System.Collections.ArrayList)htControls["__ajuda_arliaju"]).Count-1;
_count = (!LCompareEqual(_i,"") ? double.Parse(_i, b4p.cul) : 0);
// _count drives the loop while the string _i gives the index; both advance by one on each pass.
while (_count<=_len) {
 ((System.Collections.ArrayList)htControls["__ajuda_arliaju"])[(int) (!LCompareEqual(_i,"") ? double.Parse(_i, b4p.cul) : 0)] = System.IO.Path.GetFileName(((System.Collections.ArrayList)htControls["__ajuda_arliaju"])[(int) (!LCompareEqual(_i,"") ? double.Parse(_i, b4p.cul) : 0)].ToString()).Replace(".hl3","");
 _count = (_count+1);
 _i = ((!LCompareEqual(_i,"") ? double.Parse(_i, b4p.cul) : 0)+1).ToString(b4p.cul);
 }
;
return "";
}
catch (Exception ex){
ShowError(ex,"_ajuda_llegirllistaju"); return "";}
}
/// <summary>
/// Registers the ArrayList that __ajuda_llegirllistaju fills and __ajuda_actualitpan reads,
/// replacing any earlier list under the same key.
/// </summary>
public string __ajuda_crearlistaju() {
String _tag = null;
try {
System.Collections.ArrayList ___ajuda_arliaju = new System.Collections.ArrayList();
_tag="_"+Other.FixRuntimeControlName("ArLIAju", "ajuda").ToLower(b4p.cul);
htControls.Remove(_tag);htControls.Add(_tag,___ajuda_arliaju);
var__ajuda_arlistfet = "true";
return "";}
catch (Exception ex){
ShowError(ex,"_ajuda_crearlistaju"); return "";}
}
/// <summary>
/// Builds a 240x270 white panel on the form named var__ajuda_form, holding two image buttons, a
/// list box, Cancel and Ok. The form must already be in htControls; otherwise the parent cast
/// throws and the error goes to ShowError.
/// </summary>
public string __ajuda_crearpan(String var__ajuda_form) {
String _formname = null;
String _parentname = null;
try {
_formname=Other.FixRuntimeControlName(var__ajuda_form, "ajuda").ToLower(b4p.cul);
CEnhancedPanel __ajuda_panaju=null;
__ajuda_panaju=new CEnhancedPanel(this);
__ajuda_panaju.name="_"+Other.FixRuntimeControlName("PanAju", "ajuda").ToLower(b4p.cul);
((System.Windows.Forms.Control)__ajuda_panaju).Left=0;
((System.Windows.Forms.Control)__ajuda_panaju).Top=0;
((System.Windows.Forms.Control)__ajuda_panaju).Width=240;
((System.Windows.Forms.Control)__ajuda_panaju).Height=270;
((System.Windows.Forms.Control)__ajuda_panaju).BackColor=Color.White;
((System.Windows.Forms.Control)htControls["_"+_formname]).Controls.Add(__ajuda_panaju);
// Each control is added to its parent, then registered in htControls, then wired with AddEvents,
// so event lookups by name find it.
htControls.Remove(__ajuda_panaju.name);htControls.Add(__ajuda_panaju.name,__ajuda_panaju);
(__ajuda_panaju).AddEvents();
// The Door object from an earlier call is first taken out of htShemotAzamim before the new one
// replaces it under the same name.
if (htControls["__ajuda_obj1"]!= null){CEnhancedObject.htShemotAzamim.Remove(htControls["__ajuda_obj1"]);}
__ajuda_obj1=new Door.Object(false);htControls["__ajuda_obj1"]=__ajuda_obj1;CEnhancedObject.htShemotAzamim[__ajuda_obj1]="__ajuda_obj1";
__ajuda_obj1.FromControl((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("ajuda", "PanAju"));
__ajuda_obj1.SetProperty("AutoScroll","true");
_parentname=Other.FixRuntimeControlName("PanAju", "ajuda").ToLower(b4p.cul);
CEnhancedImageButton __ImEnr1=null;
__ImEnr1=new CEnhancedImageButton(this);
__ImEnr1.name="_"+Other.FixRuntimeControlName("ImEnr1", "ajuda").ToLower(b4p.cul);
// ImEnr2 below gets the same bounds, click handler and bitmap as ImEnr1.
__ImEnr1.Left=170;
__ImEnr1.Top=2;
__ImEnr1.Width=40;
__ImEnr1.Height=20;
__ImEnr1.Text="";
__ImEnr1.BackColor=Color.FromArgb(unchecked((int) 0xffd4d0c8));
__ImEnr1.ForeColor=Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parentname]).Controls.Add(__ImEnr1);
htControls.Remove(__ImEnr1.name);htControls.Add(__ImEnr1.name,__ImEnr1);
(__ImEnr1).AddEvents();
// A click on either image button or on Cancel runs the sub named by
// FixRuntimeControlName("TancaPan", "ajuda").
AddRuntimeEvent("_"+Other.FixRuntimeControlName("ImEnr1", "ajuda"),"click","_"+Other.FixRuntimeControlName("TancaPan", "ajuda"));
((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_"+Other.FixRuntimeControlName("ImEnr1", "ajuda").ToLower(b4p.cul)]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[13]);
_parentname=Other.FixRuntimeControlName("PanAju", "ajuda").ToLower(b4p.cul);
CEnhancedImageButton __ImEnr2=null;
__ImEnr2=new CEnhancedImageButton(this);
__ImEnr2.name="_"+Other.FixRuntimeControlName("ImEnr2", "ajuda").ToLower(b4p.cul);
__ImEnr2.Left=170;
__ImEnr2.Top=2;
__ImEnr2.Width=40;
__ImEnr2.Height=20;
__ImEnr2.Text="";
__ImEnr2.BackColor=Color.FromArgb(unchecked((int) 0xffd4d0c8));
__ImEnr2.ForeColor=Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parentname]).Controls.Add(__ImEnr2);
htControls.Remove(__ImEnr2.name);htControls.Add(__ImEnr2.name,__ImEnr2);
(__ImEnr2).AddEvents();
AddRuntimeEvent("_"+Other.FixRuntimeControlName("ImEnr2", "ajuda"),"click","_"+Other.FixRuntimeControlName("TancaPan", "ajuda"));
((Dbasic.EnhancedControls.CEnhancedImageButton)htControls["_"+Other.FixRuntimeControlName("ImEnr2", "ajuda").ToLower(b4p.cul)]).MyBitmap = this.Other.GetBitmapFromString(__main_imlistbtn[13]);
_parentname=Other.FixRuntimeControlName("PanAju", "ajuda").ToLower(b4p.cul);
CEnhancedListBox __ListBox1=null;
__ListBox1=new CEnhancedListBox(this);
__ListBox1.name="_"+Other.FixRuntimeControlName("ListBox1", "ajuda").ToLower(b4p.cul);
((System.Windows.Forms.Control)__ListBox1).Left=40;
((System.Windows.Forms.Control)__ListBox1).Top=30;
((System.Windows.Forms.Control)__ListBox1).Width=120;
((System.Windows.Forms.Control)__ListBox1).Height=150;
((System.Windows.Forms.Control)__ListBox1).BackColor=Color.White;
((System.Windows.Forms.Control)__ListBox1).ForeColor=Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parentname]).Controls.Add(__ListBox1);
htControls.Remove(__ListBox1.name);htControls.Add(__ListBox1.name,__ListBox1);
(__ListBox1).AddEvents();
_parentname=Other.FixRuntimeControlName("PanAju", "ajuda").ToLower(b4p.cul);
CEnhancedButton __BtnCanc=null;
__BtnCanc=new CEnhancedButton(this);
__BtnCanc.name="_"+Other.FixRuntimeControlName("BtnCanc", "ajuda").ToLower(b4p.cul);
((System.Windows.Forms.Control)__BtnCanc).Left=25;
((System.Windows.Forms.Control)__BtnCanc).Top=190;
((System.Windows.Forms.Control)__BtnCanc).Width=65;
((System.Windows.Forms.Control)__BtnCanc).Height=27;
((System.Windows.Forms.Control)__BtnCanc).Text="Cancel";
((System.Windows.Forms.Control)__BtnCanc).BackColor=Color.FromArgb(unchecked((int) 0xffd4d0c8));
((System.Windows.Forms.Control)__BtnCanc).ForeColor=Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parentname]).Controls.Add(__BtnCanc);
htControls.Remove(__BtnCanc.name);htControls.Add(__BtnCanc.name,__BtnCanc);
(__BtnCanc).AddEvents();
AddRuntimeEvent("_"+Other.FixRuntimeControlName("BtnCanc", "ajuda"),"click","_"+Other.FixRuntimeControlName("TancaPan", "ajuda"));
_parentname=Other.FixRuntimeControlName("PanAju", "ajuda").ToLower(b4p.cul);
CEnhancedButton __BtnOk=null;
__BtnOk=new CEnhancedButton(this);
__BtnOk.name="_"+Other.FixRuntimeControlName("BtnOk", "ajuda").ToLower(b4p.cul);
((System.Windows.Forms.Control)__BtnOk).Left=120;
((System.Windows.Forms.Control)__BtnOk).Top=190;
((System.Windows.Forms.Control)__BtnOk).Width=65;
((System.Windows.Forms.Control)__BtnOk).Height=27;
((System.Windows.Forms.Control)__BtnOk).Text="Ok";
((System.Windows.Forms.Control)__BtnOk).BackColor=Color.FromArgb(unchecked((int) 0xffd4d0c8));
((System.Windows.Forms.Control)__BtnOk).ForeColor=Color.Black;
((System.Windows.Forms.Control)htControls["_"+_parentname]).Controls.Add(__BtnOk);
htControls.Remove(__BtnOk.name);htControls.Add(__BtnOk.name,__BtnOk);
(__BtnOk).AddEvents();
// A click on Ok runs the sub named by FixRuntimeControlName("CanviIdi", "ajuda"). Setting panfet
// last means a failure earlier in the method leaves it "false", so the next __ajuda_veupan tries
// again.
AddRuntimeEvent("_"+Other.FixRuntimeControlName("BtnOk", "ajuda"),"click","_"+Other.FixRuntimeControlName("CanviIdi", "ajuda"));
var__ajuda_panfet = "true";
return "";
}
catch (Exception ex){
ShowError(ex,"_ajuda_crearpan"); return "";}
}
/// <summary>
/// Copies the file names from the ArrayList into the panel's list box, so both __ajuda_crearpan and
/// __ajuda_crearlistaju must have run first.
/// </summary>
public string __ajuda_actualitpan() {
string _i = "";
double _len = 0;
double _count = 0;
try {
((Dbasic.EnhancedControls.CEnhancedListBox)htControls["__ajuda_listbox1"]).Items.Clear();
_i = "0";
_len = ((System.Collections.ArrayList)htControls["__ajuda_arliaju"]).Count-1;
_count = (!LCompareEqual(_i,"") ? double.Parse(_i, b4p.cul) : 0);
while (_count<=_len) {
 ((Dbasic.EnhancedControls.CEnhancedListBox)htControls["__ajuda_listbox1"]).Items.Add(((System.Collections.ArrayList)htControls["__ajuda_arliaju"])[(int) (!LCompareEqual(_i,"") ? double.Parse(_i, b4p.cul) : 0)].ToString());
 _count = (_count+1);
 _i = ((!LCompareEqual(_i,"") ? double.Parse(_i, b4p.cul) : 0)+1).ToString(b4p.cul);
 }
;
return "";
}
catch (Exception ex){
ShowError(ex,"_ajuda_actualitpan"); return "";}
}
/// <summary>
/// Shows the panel, creating it on the first call. When an entry file matches the current language
/// it is read and its labels applied; otherwise the .hl3 files in the directory are listed for a
/// choice.
/// </summary>
public string __ajuda_veupan(String var__ajuda_nform,String var__ajuda_directori) {
String _tmpidi = "";
try {
if (LCompareEqual(var__ajuda_panfet,"false")) { 
 __ajuda_crearpan(var__ajuda_nform);
 };
// Example: "cat.idi" gives "cat.hl3". A name without ".idi" is kept unchanged.
_tmpidi=var__idi4_idiomact.Replace(".idi",".hl3");
if ((System.IO.File.Exists(System.IO.Path.Combine(b4pdir,_tmpidi)) && LCompareEqual(var__ajuda_ajudfet,"false"))) { 
 var__ajuda_idiomact = _tmpidi;
 __ajuda_llegiraju(_tmpidi);
 __ajuda_feretiq();
 };
// var__ajuda_idiomact stays "" until a matching file has been read, so the list box with Ok and
// Cancel is offered only in that case; otherwise all three are hidden.
if (LCompareEqual(var__ajuda_idiomact,"")) { 
 __ajuda_llegirllistaju(var__ajuda_directori);
 __ajuda_actualitpan();
 }else {
 ((Dbasic.EnhancedControls.CEnhancedButton)htControls["_"+Other.FixRuntimeControlName("BtnOk", "ajuda").ToLower(b4p.cul)]).Visible = false;
 ((Dbasic.EnhancedControls.CEnhancedButton)htControls["_"+Other.FixRuntimeControlName("BtnCanc", "ajuda").ToLower(b4p.cul)]).Visible = false;
 ((Dbasic.EnhancedControls.CEnhancedListBox)htControls["_"+Other.FixRuntimeControlName("ListBox1", "ajuda").ToLower(b4p.cul)]).Visible = false;
 };
((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__ajuda_panaju"]).BringToFront();
((Dbasic.EnhancedControls.CEnhancedPanel)htControls["__ajuda_panaju"]).Visible = true;
// Passes "false" to __main_veumenus, then enables __main_menajud again on its own.
__main_veumenus("false");
__main_menajud.Enabled = true;

return "";}
catch (Exception ex){
ShowError(ex,"_ajuda_veupan"); return "";}
}
#endregion
}
}
