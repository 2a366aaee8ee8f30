/*
 * Builds an about panel on the main form at runtime, and also saves and opens the data file behind
 * the main table. The panel builder creates each label, image, link and button, places it inside
 * the panel, and registers it in htControls under "_" plus its lower-cased runtime name. Later
 * code finds these controls again by that key, for example when __paninfo_tancainfo hides the
 * panel. Saving and opening share the field arrays (var__camps_nom, var__camps_amplc and the rest)
 * and the count var__camps_countc. Saving stores the column widths and rebuilds the database file.
 * Opening reloads the field definitions from TblConf, rebuilds the grid columns and applies the
 * stored widths last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Font = System.Drawing.Font;
using Control = System.Windows.Forms.Control;

namespace Dbasic
{
    public partial class b4p
    {
        /// <summary>
        /// Each control is built the same way: create it with this as owner, set its position and
        /// colors, add it to the parent looked up in htControls, then register it under its own
        /// key. Any exception goes to ShowError, and the method returns "" in every case.
        /// </summary>
        private string  __paninfo_ferpanel()
        {

            string  webLanguage = "";
            string  formName;
            Dbasic.EnhancedControls.CEnhancedPanel panInfo;
            string  imageParent;
            Dbasic.EnhancedControls.CEnhancedImage imgLogo;
            string  versionParent;
            Dbasic.EnhancedControls.CEnhancedLabel labVersion;
            string  mailParent;
            Dbasic.EnhancedControls.CEnhancedLabel labMail;
            string  lineParent;
            Dbasic.EnhancedControls.CEnhancedLabel labLine;
            string  userNameParent;
            Dbasic.EnhancedControls.CEnhancedLabel labUserName;
            string  info1Parent;
            Dbasic.EnhancedControls.CEnhancedLabel labInfo1;
            string  info2Parent;
            Dbasic.EnhancedControls.CEnhancedLabel labInfo2;
            string  highlightParent;
            Dbasic.EnhancedControls.CEnhancedLabel labHighlight;
            string  donateParent;
            Dbasic.EnhancedControls.CEnhancedLabel labDonate;
            string  line2Parent;
            Dbasic.EnhancedControls.CEnhancedLabel labLine2;
            string  buttonParent;
            Dbasic.EnhancedControls.CEnhancedButton btnClose;
            string  result;
            try
            {
                // The panel is added to the control stored under "_" + formName. If that key is
                // missing, the Hashtable lookup gives null, the Controls call throws, and the
                // whole build ends in ShowError.
                formName = Dbasic.Other.FixRuntimeControlName("Main.Form1", "paninfo").ToLower(cul);
                panInfo = new Dbasic.EnhancedControls.CEnhancedPanel( this );
                panInfo.name = "_" + Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                // The panel and its plain controls use raw pixel sizes (240x275 here). Only the
                // two link labels below are scaled by fixX and fixY.
                panInfo.Left = 0;
                panInfo.Top = 0;
                panInfo.Width = 240;
                panInfo.Height = 275;
                panInfo.BackColor =  System.Drawing.Color.White;
                ((Control)this.htControls["_"  + formName]).Controls.Add((Control)panInfo);
                // Hashtable.Add throws on a duplicate key, and Remove does nothing for a missing
                // key. Removing first therefore lets a second build replace the old entry instead
                // of failing.
                this.htControls.Remove(panInfo.name);
                this.htControls.Add(panInfo.name,panInfo);
                // AddEvents is called only for the panel, the image and the button. The labels in
                // this method get no such hookup.
                panInfo.AddEvents();
                // htShemotAzamim is keyed by the object itself. The old instance's entry is
                // dropped here, so it does not linger once __paninfo_formi is replaced on a
                // rebuild.
                if (this.htControls ["__paninfo_formi"] != ( null )){this.CEnhancedObject.htShemotAzamim.Remove( this.htControls ["__paninfo_formi"]);}
                // This FormLib instance is used further down, through SetFontStyle on LabVersio
                // and LabNomUtil.
                this.__paninfo_formi =  new FormLib.FormLib( (Form)this.CEnhancedObject.GetControlStringOrRef("paninfo","Main.Form1"), this  );
                this.htControls ["__paninfo_formi"] = this.__paninfo_formi ;
                // This stores the reverse of the htControls entry above: from the object back to
                // its key string.
                this.CEnhancedObject.htShemotAzamim[ this.__paninfo_formi ] = "__paninfo_formi";;
                ((CEnhancedPanel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(255, 255, 255);
                imageParent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                imgLogo = new Dbasic.EnhancedControls.CEnhancedImage( this );
                imgLogo.name = "_" + Dbasic.Other.FixRuntimeControlName("ImagPanI", "paninfo").ToLower(cul);
                imgLogo.Left = 80;
                imgLogo.Top = 5;
                imgLogo.Width = 50;
                imgLogo.Height = 50;
                imgLogo.BackColor =  System.Drawing.Color.Beige;
                imgLogo.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + imageParent]).Controls.Add((Control)imgLogo);
                this.htControls.Remove(imgLogo.name);
                this.htControls.Add(imgLogo.name,imgLogo);
                // After this, the bitmap is taken from entry 11 of __main_imlistbtn, so that array
                // needs at least 12 entries. The image is then set to stretch into the 50x50 box.
                imgLogo.AddEvents();
                ((CEnhancedImage)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("ImagPanI", "paninfo").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString( __main_imlistbtn[11]);
                ((CEnhancedImage)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("ImagPanI", "paninfo").ToLower(cul)]).MyImageMode = "cstretchimage";
                versionParent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                labVersion = new Dbasic.EnhancedControls.CEnhancedLabel( this );
                labVersion.name = "_" + Dbasic.Other.FixRuntimeControlName("LabVersio", "paninfo").ToLower(cul);
                labVersion.Left = 30;
                labVersion.Top = 62;
                labVersion.Width = 200;
                labVersion.Height = 25;
                labVersion.Text = "B3UtilData" + "   "  + "Ver 1.0 ";
                // The gray set on each label here is replaced further down. Most labels copy the
                // panel's color, LabRatlla and LabRatlla2 turn black, and LabResalt1 turns blue.
                // Only the button keeps this gray.
                labVersion.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                labVersion.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + versionParent]).Controls.Add((Control)labVersion);
                this.htControls.Remove(labVersion.name);
                this.htControls.Add(labVersion.name,labVersion);
                // After the style call, a new Font is built from the label's current name and
                // style at size 12, so the style survives the size change. The background is then
                // copied from the panel through ToArgb and FromArgb. The lookup spelled
                // "Labversio" is lower-cased first, the same way the stored key was.
                this.__paninfo_formi.SetFontStyle( (Control)this.CEnhancedObject.GetControlStringOrRef("paninfo","LabVersio"),true ,false ,false ,false );
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabVersio", "paninfo").ToLower(cul)]).Font =  new Font (((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabVersio", "paninfo").ToLower(cul)]).Font.Name,12,((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabVersio", "paninfo").ToLower(cul)]).Font.Style);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("Labversio", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(((CEnhancedPanel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).BackColor.ToArgb());
                if (this.htControls ["__paninfo_link1"] != ( null )){this.CEnhancedObject.htShemotAzamim.Remove( this.htControls ["__paninfo_link1"]);}
                // The four position and size values are multiplied by fixY or fixX and truncated
                // to int. For example, with fixX 1.5 the width of 200.0 becomes 300.
                this.__paninfo_link1 =  new LinkLabel.LinkLabel( (Control)this.CEnhancedObject.GetControlStringOrRef("paninfo","PanInfo"), (int)( 90.0 * fixY), (int)( 25.0 * fixX), (int)(200.0 * fixX), (int)(30.0 * fixY)  );
                this.htControls ["__paninfo_link1"] = this.__paninfo_link1 ;
                this.CEnhancedObject.htShemotAzamim[ this.__paninfo_link1 ] = "__paninfo_link1";;
                // Clicks go through CEnhancedObject.MetapelEruim, not through a method of this
                // class named directly here.
                this.__paninfo_link1.Click += this.CEnhancedObject.MetapelEruim ;
                this.__paninfo_link1.Text =  "www.ValvaLio.example";
                this.__paninfo_link1.FontSize = 12;
                mailParent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                labMail = new Dbasic.EnhancedControls.CEnhancedLabel( this );
                labMail.name = "_" + Dbasic.Other.FixRuntimeControlName("LabMail", "paninfo").ToLower(cul);
                labMail.Left = 40;
                labMail.Top = 118;
                labMail.Width = 190;
                labMail.Height = 21;
                labMail.Text = "contact@ValvaLio.example";
                labMail.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                labMail.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + mailParent]).Controls.Add((Control)labMail);
                this.htControls.Remove(labMail.name);
                this.htControls.Add(labMail.name,labMail);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabMail", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(((CEnhancedPanel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).BackColor.ToArgb());
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabMail", "paninfo").ToLower(cul)]).Font =  new Font (((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabMail", "paninfo").ToLower(cul)]).Font.Name,11,((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabMail", "paninfo").ToLower(cul)]).Font.Style);
                // LabRatlla is 240 wide and 1 high with empty text, so it draws as a horizontal
                // rule at y=186. Its color is set to black after LabResalt1 is built.
                lineParent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                labLine = new Dbasic.EnhancedControls.CEnhancedLabel( this );
                labLine.name = "_" + Dbasic.Other.FixRuntimeControlName("LabRatlla", "paninfo").ToLower(cul);
                labLine.Left = 0;
                labLine.Top = 186;
                labLine.Width = 240;
                labLine.Height = 1;
                labLine.Text = "";
                labLine.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                labLine.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + lineParent]).Controls.Add((Control)labLine);
                this.htControls.Remove(labLine.name);
                this.htControls.Add(labLine.name,labLine);
                userNameParent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                labUserName = new Dbasic.EnhancedControls.CEnhancedLabel( this );
                labUserName.name = "_" + Dbasic.Other.FixRuntimeControlName("LabNomUtil", "paninfo").ToLower(cul);
                labUserName.Left = 3;
                labUserName.Top = 145;
                labUserName.Width = 64;
                labUserName.Height = 17;
                // The two leading spaces are part of the text, not padding added by the layout.
                labUserName.Text = "  "  + "ValvaLio:";
                labUserName.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                labUserName.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + userNameParent]).Controls.Add((Control)labUserName);
                this.htControls.Remove(labUserName.name);
                this.htControls.Add(labUserName.name,labUserName);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabNomUtil", "paninfo").ToLower(cul)]).Font =  new Font (((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabNomUtil", "paninfo").ToLower(cul)]).Font.Name,10,((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabNomUtil", "paninfo").ToLower(cul)]).Font.Style);
                this.__paninfo_formi.SetFontStyle( (Control)this.CEnhancedObject.GetControlStringOrRef("paninfo","LabNomUtil"),true ,false ,false ,false );
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabNomUtil", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(((CEnhancedPanel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).BackColor.ToArgb());
                info1Parent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                labInfo1 = new Dbasic.EnhancedControls.CEnhancedLabel( this );
                labInfo1.name = "_" + Dbasic.Other.FixRuntimeControlName("LabInfUtil1", "paninfo").ToLower(cul);
                labInfo1.Left = 63;
                labInfo1.Top = 145;
                labInfo1.Width = 173;
                labInfo1.Height = 19;
                // The text is looked up by key through __idi4_mot, as are LabInfUtil2, LabDon and
                // the second link.
                labInfo1.Text = this.__idi4_mot("paninfo.labinfutil1");
                labInfo1.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                labInfo1.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + info1Parent]).Controls.Add((Control)labInfo1);
                this.htControls.Remove(labInfo1.name);
                this.htControls.Add(labInfo1.name,labInfo1);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabInfUtil1", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(((CEnhancedPanel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).BackColor.ToArgb());
                info2Parent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                labInfo2 = new Dbasic.EnhancedControls.CEnhancedLabel( this );
                labInfo2.name = "_" + Dbasic.Other.FixRuntimeControlName("LabInfUtil2", "paninfo").ToLower(cul);
                labInfo2.Left = 3;
                labInfo2.Top = 162;
                labInfo2.Width = 233;
                labInfo2.Height = 18;
                labInfo2.Text = this.__idi4_mot("paninfo.labinfutil2");
                labInfo2.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                labInfo2.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + info2Parent]).Controls.Add((Control)labInfo2);
                this.htControls.Remove(labInfo2.name);
                this.htControls.Add(labInfo2.name,labInfo2);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabInfUtil2", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(((CEnhancedPanel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).BackColor.ToArgb());
                // LabResalt1 spans y=143 to 182, which covers LabNomUtil, LabInfUtil1 and
                // LabInfUtil2. It is added after them, and in WinForms a control added later sits
                // behind the earlier siblings. Its back color is then set to blue.
                highlightParent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                labHighlight = new Dbasic.EnhancedControls.CEnhancedLabel( this );
                labHighlight.name = "_" + Dbasic.Other.FixRuntimeControlName("LabResalt1", "paninfo").ToLower(cul);
                labHighlight.Left = 1;
                labHighlight.Top = 143;
                labHighlight.Width = 238;
                labHighlight.Height = 39;
                labHighlight.Text = "";
                labHighlight.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                labHighlight.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + highlightParent]).Controls.Add((Control)labHighlight);
                this.htControls.Remove(labHighlight.name);
                this.htControls.Add(labHighlight.name,labHighlight);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabResalt1", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(0, 0, 255);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabRatlla", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(0, 0, 0);
                donateParent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                labDonate = new Dbasic.EnhancedControls.CEnhancedLabel( this );
                labDonate.name = "_" + Dbasic.Other.FixRuntimeControlName("LabDon", "paninfo").ToLower(cul);
                labDonate.Left = 3;
                labDonate.Top = 189;
                labDonate.Width = 236;
                labDonate.Height = 14;
                labDonate.Text = this.__idi4_mot("paninfo.labdon");
                labDonate.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                labDonate.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + donateParent]).Controls.Add((Control)labDonate);
                this.htControls.Remove(labDonate.name);
                this.htControls.Add(labDonate.name,labDonate);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabDon", "paninfo").ToLower(cul)]).Font =  new Font (((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabDon", "paninfo").ToLower(cul)]).Font.Name,8,((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabDon", "paninfo").ToLower(cul)]).Font.Style);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabDon", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(((CEnhancedPanel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).BackColor.ToArgb());
                // The second link gets the same null check, scaled construction and double
                // registration as the first.
                if (this.htControls ["__paninfo_link2"] != ( null )){this.CEnhancedObject.htShemotAzamim.Remove( this.htControls ["__paninfo_link2"]);}
                this.__paninfo_link2 =  new LinkLabel.LinkLabel( (Control)this.CEnhancedObject.GetControlStringOrRef("paninfo","PanInfo"), (int)( 202.0 * fixY), (int)( 35.0 * fixX), (int)(230.0 * fixX), (int)(15.0 * fixY)  );
                this.htControls ["__paninfo_link2"] = this.__paninfo_link2 ;
                this.CEnhancedObject.htShemotAzamim[ this.__paninfo_link2 ] = "__paninfo_link2";;
                this.__paninfo_link2.Click += this.CEnhancedObject.MetapelEruim ;
                // The value read by key "nomidiweb" becomes one segment of the link text.
                // __paninfo_link2_click builds the address it opens from the same key the same
                // way, so the two must be changed together.
                webLanguage = this.__idi4_mot("nomidiweb");
                this.__paninfo_link2.Text =  "www.valvalio.example/" + webLanguage + "/donate.html";
                this.__paninfo_link2.Underline = false;
                this.__paninfo_link2.FontSize = 8;
                // LabRatlla2 is the second 1-pixel rule, at y=219. After it is registered, it is
                // made black and brought to the front, because being added late would otherwise
                // leave it behind its siblings.
                line2Parent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                labLine2 = new Dbasic.EnhancedControls.CEnhancedLabel( this );
                labLine2.name = "_" + Dbasic.Other.FixRuntimeControlName("LabRatlla2", "paninfo").ToLower(cul);
                labLine2.Left = 0;
                labLine2.Top = 219;
                labLine2.Width = 240;
                labLine2.Height = 1;
                labLine2.Text = "";
                labLine2.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                labLine2.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + line2Parent]).Controls.Add((Control)labLine2);
                this.htControls.Remove(labLine2.name);
                this.htControls.Add(labLine2.name,labLine2);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabRatlla2", "paninfo").ToLower(cul)]).BackColor =  System.Drawing.Color.FromArgb(0, 0, 0);
                ((CEnhancedLabel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("LabRatlla2", "paninfo").ToLower(cul)]).BringToFront();
                buttonParent = Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul);
                btnClose = new Dbasic.EnhancedControls.CEnhancedButton( this );
                btnClose.name = "_" + Dbasic.Other.FixRuntimeControlName("BtnSortInf", "paninfo").ToLower(cul);
                btnClose.Left = 135;
                btnClose.Top = 223;
                btnClose.Width = 85;
                btnClose.Height = 40;
                btnClose.Text = "OK";
                btnClose.BackColor =  System.Drawing.Color.FromArgb(212, 208, 200);
                btnClose.ForeColor =  System.Drawing.Color.Black;
                ((Control)this.htControls["_"  + buttonParent]).Controls.Add((Control)btnClose);
                this.htControls.Remove(btnClose.name);
                this.htControls.Add(btnClose.name,btnClose);
                btnClose.AddEvents();
                // The click on BtnSortInf is bound to the TancaInfo handler, which hides the panel
                // again.
                this.AddRuntimeEvent("_" + Dbasic.Other.FixRuntimeControlName("BtnSortInf", "paninfo"),"click","_" + Dbasic.Other.FixRuntimeControlName("TancaInfo", "paninfo"));
                // The flag is set to "true" only after every step above has succeeded. On an
                // exception it keeps its previous value.
                this.var__paninfo_paninfofet =  "true";
                result =  "";
            }
            catch (System.Exception ex)
            {
                this.ShowError(ex, "_paninfo_ferpanel");
                result =  "";
            }
            return result;
        }

        /// <summary>
        /// Launches iexplore.exe through Other.Shell with a fixed address. A failure to start it is
        /// shown through ShowError rather than thrown to the caller.
        /// </summary>
        private string  __paninfo_link1_click()
        {

            try
            {
                this.Other.Shell( "iexplore.exe",  "http://www.ValvaLio.example" );
                return "";
            }
            catch (System.Exception ex)
            {
                this.ShowError(ex, "_paninfo_link1_click");
                return "";
            }
        }

        /// <summary>
        /// The address is rebuilt here from "nomidiweb" rather than read from the link's Text, so
        /// it matches the label only while both build it the same way.
        /// </summary>
        private string  __paninfo_link2_click()
        {

            string  url = "";
            try
            {
                url = this.__idi4_mot("nomidiweb");
                url =  "http://www.valvalio.example/" + url + "/donate.html";
                this.Other.Shell( "iexplore.exe", url );
                return "";
            }
            catch (System.Exception ex)
            {
                this.ShowError(ex, "_paninfo_link2_click");
                return "";
            }
        }

        /// <summary>
        /// Hides the panel only. Its controls stay in htControls and in the panel, and a later
        /// rebuild depends on the Remove-before-Add steps above.
        /// </summary>
        private string  __paninfo_tancainfo()
        {

            try
            {
                ((CEnhancedPanel)this.htControls["_"  + Dbasic.Other.FixRuntimeControlName("PanInfo", "paninfo").ToLower(cul)]).Visible = false;
                return "";
            }
            catch (System.Exception ex)
            {
                this.ShowError(ex, "_paninfo_tancainfo");
                return "";
            }
        }

        /// <summary>
        /// The save runs in this order: clear the view's filter and sort, capture the column
        /// widths, recreate the file, write TblPrinc and TblConf, then reapply the filter and sort.
        /// </summary>
        private string  __arxb3_guardarcom( string   var__arxb3_nom)
        {

            try
            {
            Cursor.Current = Cursors.WaitCursor;
            // The row filter and sort are cleared, so the view shows every row in table order
            // while TblPrinc is written. The saved phrases var__filtre_frasfilt and
            // var__ordre_frasord put them back afterwards.
            if (this.LCompareEqual( var__filtre_filtrat,  "true" ))
            {
            ((CEnhancedTable)this.htControls["__main_tbl1"]).dataTable.DefaultView.RowFilter =  "";;
            }
            if (this.LCompareEqual( var__ordre_ordenat,  "true" ))
            {
            ((CEnhancedTable)this.htControls["__main_tbl1"]).dataTable.DefaultView.Sort =  "";;
            }
            // This must run before the file is written, so var__camps_amplc holds the current
            // widths. On open, __arxb3_llegircamps fills that array again from item "3" of
            // TblConf.
            this.__arxb3_getamplecol();
            // A file already under that name, which the save dialog asked to replace, is closed and
            // deleted first, as for a new base, so its tables do not stop the ones made below.
            this.__sqlb3_tancarbase();
            // If var__arxb3_nom is a rooted path, Path.Combine returns it unchanged, so b4pdir is
            // prefixed only for relative names.
            if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__arxb3_nom))) { System.IO.File.Delete(System.IO.Path.Combine(b4pdir, var__arxb3_nom)); }
            this.__sqlb3_obrirbase(var__arxb3_nom);
            // The main table is written from the grid under the name TblPrinc. The configuration
            // table TblConf is then created and filled.
            this.__sqlb3_conec.CreateSQLTable( (DataGrid)this.CEnhancedObject.GetControlStringOrRef("arxb3","Main.Tbl1"), "TblPrinc");
            this.__sqlb3_exenovataula("TblConf");
            this.__sqlb3_ferrowsconf();
            if (this.LCompareEqual( var__filtre_filtrat,  "true" ))
            {
            ((CEnhancedTable)this.htControls["__main_tbl1"]).dataTable.DefaultView.RowFilter =  var__filtre_frasfilt;
            }
            if (this.LCompareEqual( var__ordre_ordenat,  "true" ))
            {
            ((CEnhancedTable)this.htControls["__main_tbl1"]).dataTable.DefaultView.Sort =  var__ordre_frasord;
            }
            // This undoes the wait cursor set at the start. On an exception, ShowError puts the
            // default cursor back.
            Cursor.Current = Cursors.Default;
            return "";
            }
            catch (System.Exception ex)
            {
                // The filter and sort the flags still name are put back on the view here too.
                if (this.LCompareEqual( var__filtre_filtrat,  "true" )) { ((CEnhancedTable)this.htControls["__main_tbl1"]).dataTable.DefaultView.RowFilter =  var__filtre_frasfilt; }
                if (this.LCompareEqual( var__ordre_ordenat,  "true" )) { ((CEnhancedTable)this.htControls["__main_tbl1"]).dataTable.DefaultView.Sort =  var__ordre_frasord; }
                this.ShowError(ex, "_arxb3_guardarcom");
            return "";
            }
        }

        /// <summary>
        /// Opening runs in a fixed order. The base must be open before TblConf is read, and the
        /// field arrays must be filled before the columns are rebuilt. Rows are loaded next, and
        /// the widths come last because setamplecol needs the column styles to exist.
        /// </summary>
        private string  __arxb3_obrir( string   var__arxb3_nom)
        {

            try
            {
            this.__sqlb3_obrirbase(var__arxb3_nom);
            this.__arxb3_llegircamps(var__arxb3_nom);
            this.__sqlb3_borrcolstblprin();
            this.__sqlb3_fercolsprinc();
            this.__sqlb3_obrirtaula( "TblPrinc", "Main.Tbl1", "true");
            // The last row id is read from the view's final position. For example, with 5 rows
            // GetCell reads Rowid at index 4; with no rows it becomes "0".
            if (((CEnhancedTable)this.htControls["__main_tbl1"]).dataTable.DefaultView.Count > 0)
            {
            this.var__main_ultimrowid = (string)((CEnhancedTable)this.htControls["__main_tbl1"]).GetCell( "Rowid", (int)(((CEnhancedTable)this.htControls["__main_tbl1"]).dataTable.DefaultView.Count - 1),true);
            }
            else
            {
            this.var__main_ultimrowid =  "0";
            }
            this.__arxb3_setamplecol();
            return "";
            }
            catch (System.Exception ex)
            {
                this.ShowError(ex, "_arxb3_obrir");
            return "";
            }
        }

        /// <summary>
        /// Reads the width of each field column into var__camps_amplc as text in culture cul,
        /// divided by fixX so the value does not depend on scale. For example, a width of 120 with
        /// fixX 1.5 is stored as "80".
        /// </summary>
        private string  __arxb3_getamplecol()
        {

            string   indexText;
            double   lastIndex;
            double   index;
            string  result;
            try
            {
                indexText =  "0";
                // An empty var__camps_countc counts as 0, so lastIndex is -1 and the loop does not
                // run.
                lastIndex =  (( var__camps_countc == "" ? 0 : double.Parse( var__camps_countc, cul)) - 1);
                index =  (( indexText == "" ? 0 : double.Parse( indexText, cul)));
                while (index <= lastIndex)
                {
                 // The column style is found by index, then looked up again by its MappingName.
                 // This gives the same column unless two styles share a name.
                 this.var__camps_amplc[(int)( ( indexText == "" ? 0 : double.Parse( indexText, cul)))] =  ((double)((CEnhancedTable)this.htControls["__main_tbl1"]).TableStyles[0].GridColumnStyles[((CEnhancedTable)this.htControls["__main_tbl1"]).TableStyles[0].GridColumnStyles[(int)( indexText == "" ? 0 : double.Parse( indexText, cul))].MappingName].Width / fixX).ToString( cul);
                    {double  current  = index;
                    // The index is kept both as a double and as the string indexText, and each
                    // array access parses the string again. Both must advance together.
                    index =  current + 1;
                    indexText = index.ToString( cul);}
                }
                result =  "";
            }
            catch (System.Exception ex)
            {
                this.ShowError(ex, "_arxb3_getamplecol");
            result =  "";
            }
            return result;
        }

        /// <summary>
        /// Writes the stored widths back, multiplied by fixX: "80" with fixX 1.5 gives 120. After
        /// the loop, the style at index var__camps_countc, one past the last field, is set to width
        /// 0. The grid therefore needs countc+1 styles; otherwise ShowError runs after the field
        /// widths are already set.
        /// </summary>
        private string  __arxb3_setamplecol()
        {

            string   indexText;
            string   widthText;
            double   lastIndex;
            double   index;
            string  result;
            try
            {
                indexText =  "0";
                // An empty count gives -1 here, so no field widths change. The extra column at
                // index 0 is still set to width 0.
                lastIndex =  (( var__camps_countc == "" ? 0 : double.Parse( var__camps_countc, cul)) - 1);
                index =  (( indexText == "" ? 0 : double.Parse( indexText, cul)));
                while (index <= lastIndex)
                {{System.Windows.Forms.DataGridColumnStyle  columnStyle  =  ((CEnhancedTable)this.htControls["__main_tbl1"]).TableStyles[0].GridColumnStyles[((CEnhancedTable)this.htControls["__main_tbl1"]).TableStyles[0].GridColumnStyles[(int)( indexText == "" ? 0 : double.Parse( indexText, cul))].MappingName];
                    string  savedWidth  =  this.var__camps_amplc[(int)( ( indexText == "" ? 0 : double.Parse( indexText, cul)))];
                    widthText =  savedWidth ;
                    // A null saved width and an empty one both become 0, and the result is
                    // truncated by the int cast.
                    columnStyle.Width = (int)(( savedWidth == null ? 0 : double.Parse( widthText == "" ? "0" : widthText, cul) ) * fixX);}
                    {double  current  = index;
                    index =  current + 1;
                    indexText = index.ToString( cul);}
                }
                ((CEnhancedTable)this.htControls["__main_tbl1"]).TableStyles[0].GridColumnStyles[((CEnhancedTable)this.htControls["__main_tbl1"]).TableStyles[0].GridColumnStyles[(int)( var__camps_countc == "" ? 0 : double.Parse( var__camps_countc, cul))].MappingName].Width = (int)(0 * fixX);
                result =  "";
            }
            catch (System.Exception ex)
            {
                this.ShowError(ex, "_arxb3_setamplecol");
            result =  "";
            }
            return result;
        }

        /// <summary>
        /// Fills the field arrays from TblConf. The count comes from item "4" before the loop, and
        /// __camps_dimensio sizes the arrays to it. Each pass reads the name (item 0), type (1),
        /// altc (2) and width (3). Nothing in the loop itself moves to another row, so stepping
        /// through TblConf rests on the read calls.
        /// </summary>
        private string  __arxb3_llegircamps( string   var__arxb3_nom)
        {

            string   fieldCount;
            string   indexText;
            double   lastIndex;
            double   index;
            string  result;
            try
            {
                this.__sqlb3_preplleg( "TblConf", "",  "no",  "no",  "false");
                fieldCount = this.__sqlb3_llegitem2( "4");
                this.__camps_dimensio(fieldCount,  "true" );
                indexText =  "0";
                lastIndex =  ((( fieldCount == "" ? 0 : double.Parse( fieldCount, cul)) - 1));
                index =  (( indexText == "" ? 0 : double.Parse( indexText, cul)));
                while (index <= lastIndex)
                {
                 this.var__camps_nom[(int)( ( indexText == "" ? 0 : double.Parse( indexText, cul)))] = this.__sqlb3_llegitem( "0");
                 // The prefixed name is always "c1" followed by the field name: a field named
                 // "Preu" gets "c1Preu".
                 this.var__camps_nomprf[(int)( ( indexText == "" ? 0 : double.Parse( indexText, cul)))] =  "c1" + this.var__camps_nom[(int)( ( indexText == "" ? 0 : double.Parse( indexText, cul)))];
                 this.var__camps_tipus[(int)( ( indexText == "" ? 0 : double.Parse( indexText, cul)))] = this.__sqlb3_llegitem2( "1");
                 this.var__camps_altc[(int)( ( indexText == "" ? 0 : double.Parse( indexText, cul)))] = this.__sqlb3_llegitem2( "2");
                 this.var__camps_amplc[(int)( ( indexText == "" ? 0 : double.Parse( indexText, cul)))] = this.__sqlb3_llegitem2( "3");
                    {double  current  = index;
                    index =  current + 1;
                    indexText = index.ToString( cul);}
                }
                // The read is closed only on success. If an item read throws, ShowError runs and
                // this call is skipped.
                this.__sqlb3_tanclleg();
                result =  "";
            }
            catch (System.Exception ex)
            {
                this.ShowError(ex, "_arxb3_llegircamps");
            result =  "";
            }
            return result;
        }
    }
}
