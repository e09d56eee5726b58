/*
 * Event handlers of the display dialog that edit the cell colour palette and the layer-view
 * settings held in CL3DGlobals. Colours change through three routes: the Windows colour dialog
 * (the base colours, the background, or one 16-entry page of the palette), palette files, or the
 * red, green and blue text boxes and scroll bars. The text boxes and scroll bars edit whichever
 * target the shared fields Farbfeldanzeige and Farbfeldindex select, and the colour-dialog buttons
 * set those two fields. Palette writes run between ThreadSynchroStart and ThreadSynchroEnde, mark
 * the user palette with PalettenListenIndex 4 and set Ausgabezwang, and the palette handlers end
 * by calling Palette_Init. The layer handlers keep the layer mode, minimum time and step width in
 * step with their controls, and use EbenenInit to stop the scroll-bar handlers from reacting to
 * changes made by code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Resources;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using zenraTra;



namespace CL3D
{
//******************darstellungs-definitionen*******************************************************

    public partial class DARSTELLUNG_DIALOG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lets the user edit the 16 base colours in the Windows colour dialog's custom-colour
        /// slots. The base colours sit at every 16th palette entry from 3 (3, 19, 35 … 243). On OK
        /// they are written into ZPalAnwender and Schattierungen is run over that palette.
        /// </summary>
        private void Grundfarben_Button_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                int i;
                int[] cc = new int[16];


                // Each click toggles between view 1, where the RGB controls edit the Farbschrw
                // steps, and view 2, where they edit a base colour. The index restarts at the
                // first base colour.
                if (CL3DGlobals.Farbfeldanzeige == 1)
                    CL3DGlobals.Farbfeldanzeige = 2;
                else
                    CL3DGlobals.Farbfeldanzeige = 1;
                CL3DGlobals.Farbfeldindex = 1;

                if (CL3DGlobals.WindowsFarbendialog)
                {
                    Palette_Init(true, false, true);    //sicherheitshalber aktualisieren

                    for (i = 0; i < 16; i++)    //16 Farben sind fest vorgegeben
                    {
                        // Slot i receives entry i*16+3; for example, slot 2 gets entry 35.
                        cc[i] = CL3DGlobals.ZellenPal[i * 16 + 3].ToArgb();
                        // Each value passes through Farbwert_Format_Umwandlung with true before it
                        // enters CustomColors. The values read back after OK go through the same
                        // routine with false.
                        CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref cc[i], true);
                    }
                    ColorDialog dlg = new ColorDialog();
                    dlg.AllowFullOpen = true;
                    dlg.AnyColor = true;
                    dlg.CustomColors = cc;
                    // The dialog opens on entry 3, but after OK only the custom-colour slots are
                    // read back; the chosen dlg.Color is not used.
                    dlg.Color = CL3DGlobals.ZellenPal[3];
                    dlg.ShowHelp = true;
                    // FarbenDialog_HelpRequest picks its topic from CL3DGlobals.Farbendialog, so
                    // that code must be set before ShowDialog.
                    dlg.HelpRequest += new EventHandler(FarbenDialog_HelpRequest);

                    // 300 selects the base-colour help topic.
                    CL3DGlobals.Farbendialog = 300;
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
                    {
                        BGlobals.BPrj.ThreadSynchroStart();

                        for (i = 0; i < 16; i++)
                        {
                            int ii = dlg.CustomColors[i];
                            CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref ii, false);
                            // Only the 16 base entries of ZPalAnwender are written here. The whole
                            // palette is then passed to Schattierungen together with
                            // eine_Grundfarbe and the three Farbschrw steps.
                            CL3DGlobals.ZPalAnwender[i * 16 + 3] = Color.FromArgb(ii);
                        }
                        // Entry 0 is taken from ZellenPal, so the background keeps its present
                        // colour whatever the dialog returned.
                        CL3DGlobals.ZPalAnwender[0] = CL3DGlobals.ZellenPal[0]; //Hintergrundfarbe sollte nicht verändert werden
                        CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, 
                            CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
                        CL3DGlobals.PalettenListenIndex = 4;     //benutzerdefinierte Palette
                        CL3DGlobals.Ausgabezwang = true;

                        BGlobals.BPrj.ThreadSynchroEnde();
                    }
                    dlg.HelpRequest -= new EventHandler(FarbenDialog_HelpRequest);
                    dlg.Dispose();
                }
            }
            catch (Exception exc)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                // The finally block refreshes the controls whether the dialog was accepted,
                // cancelled, not shown because WindowsFarbendialog is off, or failed.
                Palette_Init(true, false, true);
            }
        }
        /// <summary>
        /// Edits only palette entry 0, the background, through custom slot 0 of the colour dialog.
        /// View 3 with index 0 makes the RGB controls address the same entry.
        /// </summary>
        private void Hintergrund_Button_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                int i;
                int[] cc = new int[16];
                int ii;

                CL3DGlobals.Farbfeldanzeige = 3;
                CL3DGlobals.Farbfeldindex = 0;
                // Only slot 0 is seeded; the other 15 slots stay 0.
                cc[0] = CL3DGlobals.ZellenPal[0].ToArgb();
                CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref cc[0], true);

                if (CL3DGlobals.WindowsFarbendialog)
                {
                    ColorDialog dlg = new ColorDialog();
                    dlg.AllowFullOpen = true;
                    dlg.AnyColor = true;
                    dlg.CustomColors = cc;
                    dlg.Color = CL3DGlobals.ZellenPal[0];
                    dlg.ShowHelp = true;
                    dlg.HelpRequest += new EventHandler(FarbenDialog_HelpRequest);

                    // 305 selects the background help topic.
                    CL3DGlobals.Farbendialog = 305;
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        BGlobals.BPrj.ThreadSynchroStart();
                        // When ZellenPal and ZPalAnwender are different palette objects, all
                        // AnzZPal entries are first copied over. This way the single change below
                        // starts from the current palette.
                        if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender)
                        {
                            for (i = 0; i < (int)GlobalsStatisch.AnzZPal; i++)
                                CL3DGlobals.ZPalAnwender[i] = CL3DGlobals.ZellenPal[i];
                        }
                        // The new background is read from custom slot 0, which was seeded with the
                        // old background, and not from dlg.Color. If the user leaves slot 0 alone,
                        // the background stays as it was.
                        ii = dlg.CustomColors[0];
                        CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref ii, false);
                        CL3DGlobals.ZPalAnwender[0] = Color.FromArgb(ii);
                        CL3DGlobals.PalettenListenIndex = 4;
                        CL3DGlobals.Ausgabezwang = true;
                        BGlobals.BPrj.ThreadSynchroEnde();
                    }
                    dlg.HelpRequest -= new EventHandler(FarbenDialog_HelpRequest);
                    dlg.Dispose();
                }
             }
            catch (Exception exc)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                Palette_Init(true, false, true);
            }
       }
        /// <summary>
        /// Steps through 16 palette pages, one per click, and opens the current page's 16
        /// consecutive entries in the colour dialog's custom slots for editing.
        /// </summary>
        private void Palette_Button_Click(System.Object sender, System.EventArgs e)
        {
           try
            {
                int i, ii, j;
                int[] cc = new int[16];

                // The view cycles 10, 11 … 25 and wraps back to 10. Any view outside that range,
                // such as 1, 2 or 3 set by the other buttons, also restarts at 10.
                if (CL3DGlobals.Farbfeldanzeige < 10 || CL3DGlobals.Farbfeldanzeige >= 25)
                    CL3DGlobals.Farbfeldanzeige =  10;
                else
                    CL3DGlobals.Farbfeldanzeige += 1;
                // Index 1 points the RGB controls at the first entry of the page.
                CL3DGlobals.Farbfeldindex = 1;

                if (CL3DGlobals.WindowsFarbendialog)
                {
                    Palette_Init(true, false, true);    //sicherheitshalber aktualisieren

                    // First entry of the page. View 10 starts at 3, view 12 at 2*16+3 = 35
                    // (entries 35…50), and view 25 at 15*16+3 = 243 (entries 243…258).
                    ii = (CL3DGlobals.Farbfeldanzeige - 10) * 16 + 3;

                    i = ii;
                    for (j = 0; j < 16; j++)    //16 Farben sind fest vorgegeben
                    {
                        cc[j] = CL3DGlobals.ZellenPal[i].ToArgb();
                        CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref cc[j], true);
                        i = i + 1;
                    }
                    ColorDialog dlg = new ColorDialog();
                    dlg.AllowFullOpen = true;
                    dlg.AnyColor = true;
                    dlg.CustomColors = cc;
                    // The dialog opens on entry 3 whichever page is shown.
                    dlg.Color = CL3DGlobals.ZellenPal[3];
                    dlg.ShowHelp = true;
                    dlg.HelpRequest += new EventHandler(FarbenDialog_HelpRequest);

                    // 310 selects the palette-page help topic.
                    CL3DGlobals.Farbendialog = 310;
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
                    {
                        BGlobals.BPrj.ThreadSynchroStart();
                        // As in the background handler, the user palette is first filled from
                        // ZellenPal when the two are different objects.
                        if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender)
                        {
                            i = 0;
                            while (i < (int)GlobalsStatisch.AnzZPal)
                            {
                                CL3DGlobals.ZPalAnwender[i] = CL3DGlobals.ZellenPal[i];
                                i++;
                            }
                        }
                        // The 16 slots go back into the same page range starting at ii. No
                        // Schattierungen call follows here, unlike in the base-colour handler.
                        i = ii;
                        for (j = 0; j < 16; j++)
                        {
                            int w = dlg.CustomColors[j];
                            CL3DGlobals.Color3DLIFE.CL3DProcs.Farbwert_Format_Umwandlung(ref w, false);
                            CL3DGlobals.ZPalAnwender[i] = Color.FromArgb(w);
                            i = i + 1;
                        }
                        CL3DGlobals.PalettenListenIndex = 4;     //benutzerdefinierte Palette
                        CL3DGlobals.Ausgabezwang = true;
                        BGlobals.BPrj.ThreadSynchroEnde();
                    }
                    dlg.HelpRequest -= new EventHandler(FarbenDialog_HelpRequest);
                    dlg.Dispose();
                 }
             }
            catch (Exception exc)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                Palette_Init(true, false, true);
            }
        }
        /// <summary>
        /// Opens the help file for BGlobals.Help_Language at the topic of the colour dialog that
        /// last set Farbendialog: 300 is base colours, 305 background, 310 palette pages. Any other
        /// code, or a language without a case, shows no help.
        /// </summary>
        private void FarbenDialog_HelpRequest(System.Object sender, System.EventArgs e)
        {
            if (CL3DGlobals.Farbendialog == 300)
            {
                // Each language has its own compiled help file, and case 7 covers all other
                // languages. The page is the same in every file; only the anchor differs between
                // the three dialogs.
                switch (BGlobals.Help_Language)
                {
                    case (int)BasisTexte.deutsch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Deutsch.chm", "html/clif45k7.htm");
                    break;
                    case (int)BasisTexte.englisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_English.chm", "html/clif45k7.htm");
                        break;
                    case (int)BasisTexte.spanisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Spanish.chm", "html/clif45k7.htm");
                        break;
                    case (int)BasisTexte.portugiesisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Portuguese.chm", "html/clif45k7.htm");
                        break;
                    case (int)BasisTexte.italienisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Italian.chm", "html/clif45k7.htm");
                        break;
                    case (int)BasisTexte.franzoesisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_French.chm", "html/clif45k7.htm"); //eigene Datei!
                        break;
                    case 7: /* sonstige */
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_other.chm", "html/clif45k7.htm");
                        break;
                }
            }
            else if (CL3DGlobals.Farbendialog == 305)
            {
                // Same language choice, with the background anchor.
                switch (BGlobals.Help_Language)
                {
                    case (int)BasisTexte.deutsch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Deutsch.chm", "html/clif45k7.htm#idh_hintergrunddialog");
                        break;
                    case (int)BasisTexte.englisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_English.chm", "html/clif45k7.htm#idh_hintergrunddialog");
                        break;
                    case (int)BasisTexte.spanisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Spanish.chm", "html/clif45k7.htm#idh_hintergrunddialog");
                        break;
                    case (int)BasisTexte.portugiesisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Portuguese.chm", "html/clif45k7.htm#idh_hintergrunddialog");
                        break;
                    case (int)BasisTexte.italienisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Italian.chm", "html/clif45k7.htm#idh_hintergrunddialog");
                        break;
                    case (int)BasisTexte.franzoesisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_French.chm", "html/clif45k7.htm#idh_hintergrunddialog"); //eigene Datei!
                        break;
                    case 7: /* sonstige */
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_other.chm", "html/clif45k7.htm#idh_hintergrunddialog");
                        break;
                }
            }
            else if (CL3DGlobals.Farbendialog == 310)
            {
                // Same language choice, with the palette anchor.
                switch (BGlobals.Help_Language)
                {
                    case (int)BasisTexte.deutsch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Deutsch.chm", "html/clif45k7.htm#idh_palettendialog");
                        break;
                    case (int)BasisTexte.englisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_English.chm", "html/clif45k7.htm#idh_palettendialog");
                        break;
                    case (int)BasisTexte.spanisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Spanish.chm", "html/clif45k7.htm#idh_palettendialog");
                        break;
                    case (int)BasisTexte.portugiesisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Portuguese.chm", "html/clif45k7.htm#idh_palettendialog");
                        break;
                    case (int)BasisTexte.italienisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_Italian.chm", "html/clif45k7.htm#idh_palettendialog");
                        break;
                    case (int)BasisTexte.franzoesisch:
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_French.chm", "html/clif45k7.htm#idh_palettendialog"); //eigene Datei!
                        break;
                    case 7: /* sonstige */
                        Help.ShowHelp(this, "Universum_des_Lebens_5_1_other.chm", "html/clif45k7.htm#idh_palettendialog");
                        break;
                }
            }
        }
        /// <summary>
        /// Saves the palette through Pal_Datei with false, the flag that the load handler passes as
        /// true. The returned flag is not read here.
        /// </summary>
        private void Palette_Speichern_Button_Click(System.Object sender, System.EventArgs e)
        {
           bool f = true;                       //vorsichtshalber true, falls beim Aufruf was schiefgeht
           CL3DGlobals.Color3DLIFE.CL3DProcs.Pal_Datei(false, ref f);
        }

        private void Palette_Laden_Button_Click(System.Object sender, System.EventArgs e)
        {
            // Pal_Datei reports a successful load by setting f to false. If the call fails or
            // leaves f untouched, nothing below runs.
            bool f = true;                       //vorsichtshalber true, falls beim Aufruf was schiefgeht
            try
            {
                CL3DGlobals.Color3DLIFE.CL3DProcs.Pal_Datei(true, ref f);
                if (f == false)  //Laden erfolgreich
                {
                    BGlobals.BPrj.ThreadSynchroStart();
                    CL3DGlobals.PalettenListenIndex = 4;     //benutzerdefinierte Palette
                    CL3DGlobals.Ausgabezwang = true;
                    // Palettenwerte receives the loaded ZPalAnwender and gets eine_Grundfarbe and
                    // the three Farbschrw steps by reference, so they can be updated to match the
                    // file. Grundfarben_fortlaufend is then cleared for the loaded palette.
                    Palettenwerte(CL3DGlobals.ZPalAnwender, ref CL3DGlobals.eine_Grundfarbe, 
                        ref CL3DGlobals.Farbschrw_rot, ref CL3DGlobals.Farbschrw_gruen, ref CL3DGlobals.Farbschrw_blau);

                        /* hier nach Laden von Palettendatei */
                    CL3DGlobals.Grundfarben_fortlaufend = false;
                    BGlobals.BPrj.ThreadSynchroEnde();
                }
            }
            catch (Exception exc)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                // Refreshes the controls after a load, a cancelled load or a failure.
                Palette_Init(true, false, true);
            }
        }

        /// <summary>
        /// Applies a number typed into the red, green or blue box to the current target. In view 1
        /// it sets the matching Farbschrw step; in the other views it replaces one channel of one
        /// palette entry. The sender must be one of the three RGB text boxes, because it is cast to
        /// TextBox and compared with them.
        /// </summary>
        private void RGB_TextBoxes_LostFocus(System.Object sender, System.EventArgs e)
        {
            // Saved so the catch block can restore RGB_Farbwert when the input is rejected.
            System.Drawing.Color OldRGB = RGB_Farbwert;

            try
            {
                //Anmerkung: die Prüfung auf Eingabefehler muss analog zu RGB_ScrollBars_ValueChanged erfolgen
                //           bzw. umgekehrt genau so, sonst kommt die <-> Zuordnung der Kontrollen durcheinander

                BGlobals.BPrj.ThreadSynchroStart();

                int i, w, im;
                TextBox txtbox = (TextBox)sender;

                txtbox.Text.Trim();
                // Convert.ToInt32 accepts surrounding white space itself. Text that is not a whole
                // number, including an empty box, throws here before anything is written.
                im = Convert.ToInt32(txtbox.Text);

                // View 1 accepts steps from -17 to 17. Other views accept values from 0 to 255.
                // Conversion errors and these limits both end in the catch block, which plays a
                // sound and restores the colour.
                if ((CL3DGlobals.Farbfeldanzeige == 1 && Math.Abs(im) > 17) ||
                    (CL3DGlobals.Farbfeldanzeige != 1 && (im < 0 || im > 255)))
                    throw new Exception();  //wenn Format nicht stimmt

                // Fills the user palette from ZellenPal when they are different objects, before
                // any change is made.
                if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender)
                {
                    i = 0;
                    while (i < (int)GlobalsStatisch.AnzZPal)
                    {
                        CL3DGlobals.ZPalAnwender[i] = CL3DGlobals.ZellenPal[i];
                        i++;
                    }
                }
                CL3DGlobals.PalettenListenIndex = 4;     //benutzerdefinierte Palette

                // View 1 edits the step values instead of a palette entry, so only the range
                // -17…17 applies there.
                if (CL3DGlobals.Farbfeldanzeige == 1)
                {
                    if (txtbox == rot_TextBox)
                        CL3DGlobals.Farbschrw_rot = im;
                    else if (txtbox == gruen_TextBox)
                        CL3DGlobals.Farbschrw_gruen = im;
                    else  if (txtbox == blau_TextBox)
                        CL3DGlobals.Farbschrw_blau = im;
                }
                else
                {
                    // Works out which entry is edited. View 2 uses base colour Farbfeldindex
                    // (index 4 gives 3*16+3 = 51), and view 3 uses the background at 0. Views
                    // 10…25 use entry Farbfeldindex-1 of their page (view 12 with index 5 gives
                    // 2*16+3+4 = 39).
                    if (CL3DGlobals.Farbfeldanzeige == 2)
                        w = (CL3DGlobals.Farbfeldindex - 1) * 16 + 3;
                    else if (CL3DGlobals.Farbfeldanzeige == 3)
                        w = 0;
                    else
                        w = (CL3DGlobals.Farbfeldanzeige - 10) * 16 + 3 + CL3DGlobals.Farbfeldindex - 1;
                    RGB_Farbwert = CL3DGlobals.ZellenPal[w];
                    if (txtbox == rot_TextBox)
                    {
                        // Rebuilds the ARGB value with the new red byte and the old alpha, green
                        // and blue. For example, colour 255,10,20,30 with red 200 becomes
                        // 0xFFC8141E. The 0…255 check above keeps im inside its byte.
                        i = RGB_Farbwert.A << 24 | im << 16 | RGB_Farbwert.G << 8 | RGB_Farbwert.B;
                        RGB_Farbwert = System.Drawing.Color.FromArgb(i);
                    }
                    else if (txtbox == gruen_TextBox)
                    {
                        i = RGB_Farbwert.A << 24 | RGB_Farbwert.R << 16 | im << 8 | RGB_Farbwert.B;
                        RGB_Farbwert = System.Drawing.Color.FromArgb(i);
                    }
                    else  if (txtbox == blau_TextBox)
                    {
                        i = RGB_Farbwert.A << 24 | RGB_Farbwert.R << 16 | RGB_Farbwert.G << 8 | im;
                        RGB_Farbwert = System.Drawing.Color.FromArgb(i);
                    }
                    // The changed colour is stored into ZellenPal at entry w.
                    CL3DGlobals.ZellenPal[w] = RGB_Farbwert;
                }
                // Below view 3, that is after a step or base-colour edit, Schattierungen is run
                // again on ZPalAnwender. The background and page views leave the rest of the
                // palette as it is.
                if (CL3DGlobals.Farbfeldanzeige < 3)
                {
                    CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, 
                        CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
                }
                CL3DGlobals.Ausgabezwang = true;
            }
            catch
            {
                // Rejected input beeps and puts RGB_Farbwert back to its value on entry.
                SystemSounds.Hand.Play();
                RGB_Farbwert = OldRGB;
            }
            finally
            {
                // ThreadSynchroEnde sits in finally so it follows the ThreadSynchroStart above on
                // every path, including rejected input.
                BGlobals.BPrj.ThreadSynchroEnde();
                Palette_Init(true, false, true);
            }
        }
        /// <summary>
        /// Scroll-bar counterpart of RGB_TextBoxes_LostFocus. The bar value is wrapped into the
        /// range of the current view, applied to the same target, and then written to the matching
        /// text box. Changes to either handler's checks must be kept in step with the other.
        /// </summary>
        private void RGB_ScrollBars_ValueChanged(System.Object sender, System.EventArgs e)
        {
            int i, w, i_Value;
            System.Drawing.Color OldRGB = RGB_Farbwert;

            // Returns while PaletteInit is set, so bar values changed during palette
            // initialisation are not taken as edits.
            if (PaletteInit)
                return;

            ScrollBar scrlbar = (ScrollBar)sender;
            i_Value = scrlbar.Value;

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                if (CL3DGlobals.ZellenPal != CL3DGlobals.ZPalAnwender)
                {
                    i = 0;
                    while (i < (int)GlobalsStatisch.AnzZPal)
                    {
                        CL3DGlobals.ZPalAnwender[i] = CL3DGlobals.ZellenPal[i];
                        i++;
                    }
                }
                CL3DGlobals.PalettenListenIndex = 4;     //benutzerdefinierte Palette

                /* Wert von -17 bis 17 und von 0 bis 255 */
                if (CL3DGlobals.Farbfeldanzeige == 1)
                {
                    // Values past either end wrap round. In view 1, any value above 17 becomes -17
                    // and any below -17 becomes 17. In other views, above 255 becomes 0 and below
                    // 0 becomes 255.
                    if (i_Value > 17)
                        i_Value = -17;
                    if (i_Value < -17)
                        i_Value = 17;
                }
                else
                {
                    if (i_Value > 255)
                        i_Value = 0;
                    if (i_Value < 0)
                        i_Value = 255;
                }

                if (CL3DGlobals.Farbfeldanzeige == 1)
                {
                    if (scrlbar == rot_ScrollBar)
                        CL3DGlobals.Farbschrw_rot = i_Value;
                    else if (scrlbar == gruen_ScrollBar)
                        CL3DGlobals.Farbschrw_gruen = i_Value;
                    else  if (scrlbar == blau_ScrollBar)
                        CL3DGlobals.Farbschrw_blau = i_Value;
                }
                else
                {
                    // Same entry formula as in RGB_TextBoxes_LostFocus; for example, view 11 with
                    // index 2 gives 16+3+1 = 20.
                    if (CL3DGlobals.Farbfeldanzeige == 2)
                        w = (CL3DGlobals.Farbfeldindex - 1) * 16 + 3;
                    else if (CL3DGlobals.Farbfeldanzeige == 3)
                        w = 0;
                    else
                        w = (CL3DGlobals.Farbfeldanzeige - 10) * 16 + 3 + CL3DGlobals.Farbfeldindex - 1;
                    RGB_Farbwert = CL3DGlobals.ZellenPal[w];
                    if (scrlbar == rot_ScrollBar)
                    {
                        // Replaces only the red byte, as in the text-box handler; the wrap above
                        // keeps i_Value within 0…255.
                        i = RGB_Farbwert.A << 24 | i_Value << 16 | RGB_Farbwert.G << 8 | RGB_Farbwert.B;
                        RGB_Farbwert = System.Drawing.Color.FromArgb(i);
                    }
                    else if (scrlbar == gruen_ScrollBar)
                    {
                        i = RGB_Farbwert.A << 24 | RGB_Farbwert.R << 16 | i_Value << 8 | RGB_Farbwert.B;
                        RGB_Farbwert = System.Drawing.Color.FromArgb(i);
                    }
                    else  if (scrlbar == blau_ScrollBar)
                    {
                        i = RGB_Farbwert.A << 24 | RGB_Farbwert.R << 16 | RGB_Farbwert.G << 8 | i_Value;
                        RGB_Farbwert = System.Drawing.Color.FromArgb(i);
                    }
                    CL3DGlobals.ZellenPal[w] = RGB_Farbwert;
                }
                   
                // As in the text handler, Schattierungen runs again below view 3.
                if (CL3DGlobals.Farbfeldanzeige < 3)
                {
                    CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, 
                        CL3DGlobals.eine_Grundfarbe, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
                }
                CL3DGlobals.Ausgabezwang = true;

                // The text box and the bar receive the wrapped value, so both show what was
                // stored.
                if (scrlbar == rot_ScrollBar) 
                    rot_TextBox.Text = i_Value.ToString();
                else if (scrlbar == gruen_ScrollBar)
                    gruen_TextBox.Text = i_Value.ToString();
                else if (scrlbar == blau_ScrollBar)
                    blau_TextBox.Text = i_Value.ToString();
                scrlbar.Value = i_Value;

            }
            catch
            {
                SystemSounds.Hand.Play();
                RGB_Farbwert = OldRGB;
             }
            finally
            {
                // Ends the synchronised section and refreshes the controls on every path.
                BGlobals.BPrj.ThreadSynchroEnde();
                Palette_Init(true, false, true);
            }
        }

        //***EBENEN-DARSTELLUNGSDIALOG****************************************

        public void Ebenen_Init(bool Kontrollen_Init, bool Text_Init)
        {
            // Fills the layer controls from CL3DGlobals when Kontrollen_Init is set, and their
            // captions, tooltips and help strings when Text_Init is set. A call from another
            // thread is re-posted with BeginInvoke and returns at once, so the work runs later on
            // the UI thread.
            try
            {
                if (this.InvokeRequired) 
                { 
                    DialogDelegate d = new DialogDelegate(this.Ebenen_Init); 
                    this.BeginInvoke(d, new object[] { Kontrollen_Init, Text_Init}); 
                } 
                else 
                {

                    // EbenenInit stays true while the controls are set, so the scroll-bar handlers
                    // return without writing back.
                    EbenenInit = true;

                    // In the test version, the two form views and the contour option are disabled,
                    // contours are forced off and the mode is capped at 4, so modes 5 and 6 cannot
                    // remain selected.
                    if (BGlobals.TESTVERSION)
                    {
                        Form1_3D_RadioButton.Enabled = false;
                        Form2_3D_RadioButton.Enabled = false;
                        nur_Konturen_CheckBox.Enabled = false;

                        CL3DGlobals.nur_Konturen = false;
                        if (CL3DGlobals.Ebenen_Darstellung > 4)
                            CL3DGlobals.Ebenen_Darstellung = 4;
                    }

                    if (Kontrollen_Init)
                    {
                        Ebenen_SW_TextBox.Text = CL3DGlobals.Ebenen_Schrittweite.ToString();
                        Ebenen_MZ_TextBox.Text = CL3DGlobals.Ebenen_Mindestzeit.ToString();

                        // The bars are clamped only at Maximum. A larger stored value stays in
                        // CL3DGlobals and in the text box while the bar shows Maximum.
                        if (CL3DGlobals.Ebenen_Schrittweite <= Ebenen_SW_ScrollBar.Maximum)
                            Ebenen_SW_ScrollBar.Value = CL3DGlobals.Ebenen_Schrittweite;
                        else
                            Ebenen_SW_ScrollBar.Value = Ebenen_SW_ScrollBar.Maximum;
                        if (CL3DGlobals.Ebenen_Mindestzeit <= Ebenen_MZ_ScrollBar.Maximum)
                            Ebenen_MZ_ScrollBar.Value = CL3DGlobals.Ebenen_Mindestzeit;
                        else
                            Ebenen_MZ_ScrollBar.Value = Ebenen_MZ_ScrollBar.Maximum;

                        // Modes 1…6 each check one radio button; any other value leaves the radio
                        // buttons unchanged.
                        switch (CL3DGlobals.Ebenen_Darstellung)
                        {
                            case 1:
                                Ebenen_2D_RadioButton.Checked = true;
                                break;
                            case 2:
                                Ansicht_2D_RadioButton.Checked = true;
                                break;
                            case 3:
                                Ebenen_3D_RadioButton.Checked = true;
                                break;
                            case 4:
                                Ansicht_3D_RadioButton.Checked = true;
                                break;
                            case 5:
                                Form1_3D_RadioButton.Checked = true;
                                break;
                            case 6:
                                Form2_3D_RadioButton.Checked = true;
                                break;
                        }
                        nur_Konturen_CheckBox.Checked = CL3DGlobals.nur_Konturen;
                    }

                    if (Text_Init)
                    {
                        // EbenenDlg_Texte is indexed by language, control row 0…9 and column: 0 is
                        // the caption, 1 the tooltip and 2 the help string. Help strings use
                        // helplang; captions and tooltips use userlang.
                        Darstellung_GroupBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 0, 0];
                        DialogToolTip.SetToolTip(Darstellung_GroupBox, DD_Texte.EbenenDlg_Texte[userlang, 0, 1]);
                        Ebenen_2D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 1, 0];
                        DialogToolTip.SetToolTip(Ebenen_2D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 1, 1]);
                        Ansicht_2D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 2, 0];
                        DialogToolTip.SetToolTip(Ansicht_2D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 2, 1]);
                        Ebenen_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 3, 0];
                        DialogToolTip.SetToolTip(Ebenen_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 3, 1]);
                        Ansicht_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 4, 0];
                        DialogToolTip.SetToolTip(Ansicht_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 4, 1]);
                        Form1_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 5, 0];
                        DialogToolTip.SetToolTip(Form1_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 5, 1]);
                        Form2_3D_RadioButton.Text = DD_Texte.EbenenDlg_Texte[userlang, 6, 0];
                        DialogToolTip.SetToolTip(Form2_3D_RadioButton, DD_Texte.EbenenDlg_Texte[userlang, 6, 1]);
                        Ebenen_SW_GroupBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 7, 0];
                        DialogToolTip.SetToolTip(Ebenen_SW_TextBox, DD_Texte.EbenenDlg_Texte[userlang, 7, 1]);
                        DialogHilfe.SetHelpString(Ebenen_SW_TextBox, DD_Texte.EbenenDlg_Texte[helplang, 7, 2]);
                        // SetHelpString turns help display on for the control, so
                        // SetShowHelp(false) right after it turns it off again while the string
                        // stays stored.
                        DialogHilfe.SetShowHelp(Ebenen_SW_TextBox, false);
                        Ebenen_MZ_GroupBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 8, 0];
                        DialogToolTip.SetToolTip(Ebenen_MZ_TextBox, DD_Texte.EbenenDlg_Texte[userlang, 8, 1]);
                        DialogHilfe.SetHelpString(Ebenen_MZ_TextBox, DD_Texte.EbenenDlg_Texte[helplang, 8, 2]);
                        DialogHilfe.SetShowHelp(Ebenen_MZ_TextBox, false);
                        nur_Konturen_CheckBox.Text = DD_Texte.EbenenDlg_Texte[userlang, 9, 0];
                        DialogToolTip.SetToolTip(nur_Konturen_CheckBox, DD_Texte.EbenenDlg_Texte[userlang, 9, 1]);

                    }

                    // While Darstellungdialog_Init is false, the current mode, contour flag,
                    // minimum time and step width are copied into the matching Abbr fields.
                    if (CL3DGlobals.Darstellungdialog_Init == false)
                    {
                        CL3DGlobals.AbbrEbenen_Darst = CL3DGlobals.Ebenen_Darstellung;
                        CL3DGlobals.Abbrnur_Konturen = CL3DGlobals.nur_Konturen;
                        CL3DGlobals.AbbrEbenen_MZ = CL3DGlobals.Ebenen_Mindestzeit;
                        CL3DGlobals.AbbrEbenen_SW = CL3DGlobals.Ebenen_Schrittweite;
                    }

                    EbenenInit = false;

                }
           }
           catch (Exception exc)
            {
                // EbenenInit is also cleared after a failure so the scroll-bar handlers are not
                // left blocked.
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
                EbenenInit = false;
            }
        }

        /// <summary>
        /// Maps the checked layer-mode radio button to mode 1…6. If none is checked the mode keeps
        /// its value; Ausgabezwang is set either way.
        /// </summary>
        private void Ebenen_Darstellung_RadioButton_Click(System.Object sender, System.EventArgs e)
        {
            BGlobals.BPrj.ThreadSynchroStart();
            if (Ebenen_2D_RadioButton.Checked)
                CL3DGlobals.Ebenen_Darstellung = 1;
            else if (Ansicht_2D_RadioButton.Checked) 
                CL3DGlobals.Ebenen_Darstellung = 2;
            else if (Ebenen_3D_RadioButton.Checked)
                CL3DGlobals.Ebenen_Darstellung = 3;
            else if (Ansicht_3D_RadioButton.Checked)
                CL3DGlobals.Ebenen_Darstellung = 4;
            else if (Form1_3D_RadioButton.Checked)
                CL3DGlobals.Ebenen_Darstellung = 5;
            else if (Form2_3D_RadioButton.Checked)
                CL3DGlobals.Ebenen_Darstellung = 6;

            CL3DGlobals.Ausgabezwang = true;
            BGlobals.BPrj.ThreadSynchroEnde();
        }
        private void Ebenen_MZ_TextBox_LostFocus(System.Object sender, System.EventArgs e)
        {
           // Saved because the parsed value is written to CL3DGlobals before it is checked, and
           // the catch block must put the old value back.
           int i_Ebenen_Mindestzeit = CL3DGlobals.Ebenen_Mindestzeit;

            try
            {

                Ebenen_MZ_TextBox.Text.Trim();
                // Non-numeric or empty text throws here; a negative value throws just below. Both
                // paths beep and restore the stored value and the box.
                CL3DGlobals.Ebenen_Mindestzeit = Convert.ToInt32(Ebenen_MZ_TextBox.Text);
                if (CL3DGlobals.Ebenen_Mindestzeit < 0)  //wenn Format nicht stimmt
                    throw new Exception();

                // EbenenInit is raised while moving the bar, so Ebenen_MZ_ScrollBar_ValueChanged
                // does not run for this change made by code.
                EbenenInit = true;
                if (CL3DGlobals.Ebenen_Mindestzeit <= Ebenen_MZ_ScrollBar.Maximum)
                    Ebenen_MZ_ScrollBar.Value = CL3DGlobals.Ebenen_Mindestzeit;
                else
                    Ebenen_MZ_ScrollBar.Value = Ebenen_MZ_ScrollBar.Maximum;
                EbenenInit = false;

            }
            catch
            {
                SystemSounds.Hand.Play();

                CL3DGlobals.Ebenen_Mindestzeit = i_Ebenen_Mindestzeit;
                Ebenen_MZ_TextBox.Text = i_Ebenen_Mindestzeit.ToString();
            }
        }

        /// <summary>
        /// Copies the bar value into the minimum time and the text box. It returns while EbenenInit
        /// is set or when the value is already stored, so setting the bar from code does not loop
        /// back.
        /// </summary>
        private void Ebenen_MZ_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (EbenenInit || CL3DGlobals.Ebenen_Mindestzeit == Ebenen_MZ_ScrollBar.Value)
                return;

            // A negative bar value is not stored, but the box is still rewritten with the stored
            // value.
            if (Ebenen_MZ_ScrollBar.Value >= 0)
                CL3DGlobals.Ebenen_Mindestzeit = Ebenen_MZ_ScrollBar.Value;

            Ebenen_MZ_TextBox.Text = CL3DGlobals.Ebenen_Mindestzeit.ToString();
        }

        //***EBENEN-DARSTELLUNGSDIALOG: Schrittweite*****************************

        private void Ebenen_SW_TextBox_LostFocus(System.Object sender, System.EventArgs e)
        {
            // Step-width version of the minimum-time text handler: the old value is saved, because
            // the parsed value is stored before it is checked.
            int i_Ebenen_Schrittweite = CL3DGlobals.Ebenen_Schrittweite;

            try
            {

                Ebenen_SW_TextBox.Text.Trim();
                // Invalid or empty text throws here, and a negative value just below; the catch
                // block restores both the stored value and the box.
                CL3DGlobals.Ebenen_Schrittweite = Convert.ToInt32(Ebenen_SW_TextBox.Text);
                if (CL3DGlobals.Ebenen_Schrittweite < 0)  //wenn Format nicht stimmt
                    throw new Exception();

                // Blocks Ebenen_SW_ScrollBar_ValueChanged while the bar is set, clamped at
                // Maximum.
                EbenenInit = true;
                if (CL3DGlobals.Ebenen_Schrittweite <= Ebenen_SW_ScrollBar.Maximum)
                    Ebenen_SW_ScrollBar.Value = CL3DGlobals.Ebenen_Schrittweite;
                else
                    Ebenen_SW_ScrollBar.Value = Ebenen_SW_ScrollBar.Maximum;
                EbenenInit = false;

            }
            catch
            {
                SystemSounds.Hand.Play();

                CL3DGlobals.Ebenen_Schrittweite = i_Ebenen_Schrittweite;
                Ebenen_SW_TextBox.Text = i_Ebenen_Schrittweite.ToString();
            }
        }

        private void Ebenen_SW_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // Returns during initialisation or when the step width already equals the bar value,
            // so changes made by code do not write back.
            if (EbenenInit || CL3DGlobals.Ebenen_Schrittweite == Ebenen_SW_ScrollBar.Value)
                return;

            // Negative bar values are not stored; the box always shows the stored step width.
            if (Ebenen_SW_ScrollBar.Value >= 0)
                CL3DGlobals.Ebenen_Schrittweite = Ebenen_SW_ScrollBar.Value;

            Ebenen_SW_TextBox.Text = CL3DGlobals.Ebenen_Schrittweite.ToString();
        }

    }
}
