/*
 * Fills and syncs three pages of a display-settings dialog: palette colours, 3D graphics and sound
 * graphics, all backed by shared settings in CL3DGlobals. Each Init method first moves itself onto
 * the UI thread with BeginInvoke if needed. It then raises a page flag (PaletteInit, Grafik3DInit,
 * KlanggrafikInit) while it writes control values, so change handlers can ignore its own writes.
 * It loads captions, tooltips and help strings from DD_Texte and, while Darstellungdialog_Init is
 * false, copies the current settings into the Abbr fields. The event handlers write user edits
 * back into CL3DGlobals between ThreadSynchroStart and ThreadSynchroEnde and set Ausgabezwang. The
 * palette panel paints 16 colour cells, and a click on a cell selects Farbfeldindex and
 * reinitialises the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;



namespace CL3D
{
//******************darstellungs-definitionen: Palette, 3D-Grafik, Klanggrafik**********************

    public partial class DARSTELLUNG_DIALOG : System.Windows.Forms.Form
    {
        //***PALETTEN-DARSTELLUNGSDIALOG****************************************

        public void Palette_Init(bool Kontrollen_Init, bool Text_Init, bool Farbfeld_Init)
        {
            // i counts the three colour channels; w is the index into ZellenPal of the entry being
            // edited.
            int i, w;
            int[] RGB_Werte = new int[3];
            // Both arrays are in red, green, blue order, so index i lines up with RGB_Werte[i] in
            // the loop below.
            ScrollBar[] RGB_ScrollBars = { rot_ScrollBar, gruen_ScrollBar, blau_ScrollBar };
            TextBox[] RGB_TextBoxes = { rot_TextBox, gruen_TextBox, blau_TextBox };

            try
            {
                // From a non-UI thread the call is only queued: BeginInvoke returns at once, so
                // the caller goes on before any control has changed.
                if (this.InvokeRequired)
                {
                    // The Action needs three bools to match this method's own signature, so the
                    // queued call repeats it with the same flags on the UI thread.
                    Action<bool, bool, bool> d = new Action<bool, bool, bool>(this.Palette_Init);
                    this.BeginInvoke(d, new object[] { Kontrollen_Init, Text_Init, Farbfeld_Init });
                    return;
                }

                // While true, RGB_ScrollBars_ValueChanged ignores the value changes made here.
                PaletteInit = true;

                if (Kontrollen_Init)
                {
                    // View 1 shows the shading steps (-17..17), the other views one palette entry
                    // (0..255), chosen by the same index rules as RGB_TextBoxes_LostFocus. The
                    // scroll bars reach one step past either end, so the handler can wrap around.
                    if (CL3DGlobals.Farbfeldanzeige == 1)
                    {
                        RGB_Werte[0] = CL3DGlobals.Farbschrw_rot;
                        RGB_Werte[1] = CL3DGlobals.Farbschrw_gruen;
                        RGB_Werte[2] = CL3DGlobals.Farbschrw_blau;
                    }
                    else
                    {
                        // Worked examples: view 2 with Farbfeldindex 5 gives w = 4*16+3 = 67; view
                        // 12 with index 1 gives w = 2*16+3+0 = 35. View 2 thus steps through the
                        // palette in strides of 16, and palette views walk consecutive entries.
                        if (CL3DGlobals.Farbfeldanzeige == 2)
                            w = (CL3DGlobals.Farbfeldindex - 1) * 16 + 3;
                        else if (CL3DGlobals.Farbfeldanzeige == 3)
                            w = 0;
                        else
                            w = (CL3DGlobals.Farbfeldanzeige - 10) * 16 + 3 + CL3DGlobals.Farbfeldindex - 1;
                        // RGB_Farbwert keeps the colour being edited, so the channel values below
                        // come from the current palette entry.
                        RGB_Farbwert = CL3DGlobals.ZellenPal[w];
                        RGB_Werte[0] = RGB_Farbwert.R;
                        RGB_Werte[1] = RGB_Farbwert.G;
                        RGB_Werte[2] = RGB_Farbwert.B;
                    }
                    for (i = 0; i < 3; i++)
                    {
                        if (CL3DGlobals.Farbfeldanzeige == 1)
                        {
                            RGB_ScrollBars[i].Minimum = -18;
                            RGB_ScrollBars[i].Maximum = 18;
                        }
                        else
                        {
                            RGB_ScrollBars[i].Minimum = -1;
                            RGB_ScrollBars[i].Maximum = 256;
                        }
                        // A WinForms scroll bar can only reach Maximum - LargeChange + 1 by user
                        // input, so a LargeChange of 1 lets the thumb reach Maximum itself (18 or
                        // 256).
                        RGB_ScrollBars[i].LargeChange = 1;
                        // A value outside Minimum..Maximum throws ArgumentOutOfRangeException,
                        // which the catch below logs; the remaining channels are then left
                        // unchanged.
                        RGB_ScrollBars[i].Value = RGB_Werte[i];
                        RGB_TextBoxes[i].Text = RGB_Werte[i].ToString();
                    }
                }

                // The label depends on Farbfeldanzeige, so it is refreshed on either flag. A
                // palette view's number is Farbfeldanzeige - 9, so view 10 is shown as row 1.
                if (Kontrollen_Init || Text_Init)
                {
                    // Names the view: 9 shading steps, 10 base colour, 11 background, 12 palette row.
                    if (CL3DGlobals.Farbfeldanzeige == 1)
                        Farbfeld_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 9, 0];
                    else if (CL3DGlobals.Farbfeldanzeige == 2)
                        Farbfeld_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 10, 0];
                    else if (CL3DGlobals.Farbfeldanzeige == 3)
                        Farbfeld_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 11, 0];
                    else
                        Farbfeld_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 12, 0] + " " + (CL3DGlobals.Farbfeldanzeige - 9).ToString();
                }

                if (Text_Init)
                {
                    // DD_Texte tables are indexed [language, row, column]: column 0 holds the
                    // caption, 1 the tooltip and 2 the help string, which is read with helplang.
                    // SetShowHelp(false) stores the help string, but HelpProvider does not show it
                    // for that control.
                    Farbwerte_GroupBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 0, 0];
                    DialogToolTip.SetToolTip(Farbwerte_GroupBox, DD_Texte.PaletteDlg_Texte[userlang, 0, 1]);
                    DialogHilfe.SetHelpString(Farbwerte_GroupBox, DD_Texte.PaletteDlg_Texte[helplang, 0, 2]);
                    DialogHilfe.SetShowHelp(Farbwerte_GroupBox, false);
                    rot_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 1, 0];
                    DialogToolTip.SetToolTip(rot_TextBox, DD_Texte.PaletteDlg_Texte[userlang, 1, 1]);
                    DialogHilfe.SetHelpString(rot_TextBox, DD_Texte.PaletteDlg_Texte[helplang, 1, 2]);
                    DialogHilfe.SetShowHelp(rot_TextBox, false);
                    gruen_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 2, 0];
                    DialogToolTip.SetToolTip(gruen_TextBox, DD_Texte.PaletteDlg_Texte[userlang, 2, 1]);
                    DialogHilfe.SetHelpString(gruen_TextBox, DD_Texte.PaletteDlg_Texte[helplang, 2, 2]);
                    DialogHilfe.SetShowHelp(gruen_TextBox, false);
                    blau_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 3, 0];
                    DialogToolTip.SetToolTip(blau_TextBox, DD_Texte.PaletteDlg_Texte[userlang, 3, 1]);
                    DialogHilfe.SetHelpString(blau_TextBox, DD_Texte.PaletteDlg_Texte[helplang, 3, 2]);
                    DialogHilfe.SetShowHelp(blau_TextBox, false);
                    Grundfarben_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 4, 0];
                    DialogToolTip.SetToolTip(Grundfarben_Button, DD_Texte.PaletteDlg_Texte[userlang, 4, 1]);
                    DialogHilfe.SetHelpString(Grundfarben_Button, DD_Texte.PaletteDlg_Texte[helplang, 4, 2]);
                    DialogHilfe.SetShowHelp(Grundfarben_Button, false);
                    Hintergrund_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 5, 0];
                    DialogToolTip.SetToolTip(Hintergrund_Button, DD_Texte.PaletteDlg_Texte[userlang, 5, 1]);
                    DialogHilfe.SetHelpString(Hintergrund_Button, DD_Texte.PaletteDlg_Texte[helplang, 5, 2]);
                    DialogHilfe.SetShowHelp(Hintergrund_Button, false);
                    Palette_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 6, 0];
                    DialogToolTip.SetToolTip(Palette_Button, DD_Texte.PaletteDlg_Texte[userlang, 6, 1]);
                    DialogHilfe.SetHelpString(Palette_Button, DD_Texte.PaletteDlg_Texte[helplang, 6, 2]);
                    DialogHilfe.SetShowHelp(Palette_Button, false);
                    Palette_Speichern_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 7, 0];
                    DialogToolTip.SetToolTip(Palette_Speichern_Button, DD_Texte.PaletteDlg_Texte[userlang, 7, 1]);
                    DialogHilfe.SetHelpString(Palette_Speichern_Button, DD_Texte.PaletteDlg_Texte[helplang, 7, 2]);
                    DialogHilfe.SetShowHelp(Palette_Speichern_Button, false);
                    Palette_Laden_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 8, 0];
                    DialogToolTip.SetToolTip(Palette_Laden_Button, DD_Texte.PaletteDlg_Texte[userlang, 8, 1]);
                    DialogHilfe.SetHelpString(Palette_Laden_Button, DD_Texte.PaletteDlg_Texte[helplang, 8, 2]);
                    DialogHilfe.SetShowHelp(Palette_Laden_Button, false);
                }

                // The panel draws the 16 colours of the view in Farbfeld_Panel_Paint.
                if (Farbfeld_Init)
                    Farbfeld_Panel.Invalidate();

                // Snapshot for Cancel, taken only on the first initialisation.
                if (CL3DGlobals.Darstellungdialog_Init == false)
                {
                    // Darstellungdialog_Init is not changed in this method, so this copy repeats
                    // on every call until other code sets the flag.
                    CL3DGlobals.AbbrFarbschrw_rot = CL3DGlobals.Farbschrw_rot;
                    CL3DGlobals.AbbrFarbschrw_gruen = CL3DGlobals.Farbschrw_gruen;
                    CL3DGlobals.AbbrFarbschrw_blau = CL3DGlobals.Farbschrw_blau;
                    CL3DGlobals.Abbreine_Grundfarbe = CL3DGlobals.eine_Grundfarbe;
                    CL3DGlobals.AbbrGrundfarben_fortlaufend = CL3DGlobals.Grundfarben_fortlaufend;
                    CL3DGlobals.AbbrWindowsFarbendialog = CL3DGlobals.WindowsFarbendialog;
                    // Each of the AnzZPal user palette entries is copied one by one into
                    // AbbrGesamtZPalAnwender.
                    for (i = 0; i < (int)GlobalsStatisch.AnzZPal; i++)
                        CL3DGlobals.AbbrGesamtZPalAnwender[i] = CL3DGlobals.ZPalAnwender[i];
                }

                // The flag is also cleared in the catch block below, so a failed initialisation
                // does not leave the scroll-bar handler muted.
                PaletteInit = false;
            }
            catch (Exception exc)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
                PaletteInit = false;
            }
        }

        /// <summary>
        /// Zeichnet die 16 Farben der aktuellen Ansicht: Ansicht 1 und 2 die Grundfarben, 3 den
        /// Hintergrund, 10 bis 25 die Einträge der Palettenzeile.
        /// </summary>
        private void Farbfeld_Panel_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // k is the cell index and b the cell width in pixels.
            int k, b;
            Color[] Pal = CL3DGlobals.ZellenPal;

            // Integer division: with a width of 250, b = 15, so the 16 cells cover 240 pixels and
            // the last 10 pixels are not painted by the loop.
            b = Farbfeld_Panel.ClientSize.Width / 16;
            // The background view has a single colour, entry 0, which fills the whole panel.
            if (CL3DGlobals.Farbfeldanzeige == 3)
            {
                using (SolidBrush br = new SolidBrush(Pal[0]))
                    e.Graphics.FillRectangle(br, Farbfeld_Panel.ClientRectangle);
                return;
            }
            for (k = 0; k < 16; k++)
            {
                Color c;
                // Views 1 and 2 show every 16th entry from 3 (3, 19, …, 243). Palette view 11
                // shows the consecutive entries 19 to 34. These are the same index rules
                // Palette_Init uses for w.
                if (CL3DGlobals.Farbfeldanzeige < 3)
                    c = Pal[k * 16 + 3];
                else
                    c = Pal[(CL3DGlobals.Farbfeldanzeige - 10) * 16 + 3 + k];
                using (SolidBrush br = new SolidBrush(c))
                    e.Graphics.FillRectangle(br, k * b, 0, b, Farbfeld_Panel.ClientSize.Height);
            }
            // Frames the entry the RGB controls edit (not in view 1, where they edit the steps).
            if (CL3DGlobals.Farbfeldanzeige != 1 && CL3DGlobals.Farbfeldindex >= 1 && CL3DGlobals.Farbfeldindex <= 16)
            {
                // The black outer frame and the white inner frame keep the selected cell visible
                // on both light and dark colours.
                k = CL3DGlobals.Farbfeldindex - 1;
                e.Graphics.DrawRectangle(Pens.Black, k * b, 0, b - 1, Farbfeld_Panel.ClientSize.Height - 1);
                e.Graphics.DrawRectangle(Pens.White, k * b + 1, 1, b - 3, Farbfeld_Panel.ClientSize.Height - 3);
            }
        }

        /// <summary>
        /// Example: width 250 gives cells 15 wide, and a click at X = 245 gives 16. That value is
        /// clamped to 15, so the unpainted right-hand strip selects entry 16.
        /// </summary>
        private void Farbfeld_Panel_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Selects the clicked colour as the entry the RGB controls edit (1..16; the background
            // view has only entry 0).
            if (CL3DGlobals.Farbfeldanzeige == 3)
                CL3DGlobals.Farbfeldindex = 0;
            else
                CL3DGlobals.Farbfeldindex = Math.Min(e.X / (Farbfeld_Panel.ClientSize.Width / 16), 15) + 1;
            // Reloads the RGB controls and the frame for the newly selected entry; the texts are
            // not reloaded.
            Palette_Init(true, false, true);
        }

        //***3D-GRAFIK-DARSTELLUNGSDIALOG***************************************

        public void Grafik_3D_Init(bool Kontrollen_Init, bool Text_Init)
        {
            // Follows the same pattern as Palette_Init: marshal to the UI thread, mute the
            // handlers, fill the controls, load the texts, take the snapshot.
            try
            {
                if (this.InvokeRequired)
                {
                    // DialogDelegate is used with two bool arguments here, the same shape as this
                    // method.
                    DialogDelegate d = new DialogDelegate(this.Grafik_3D_Init);
                    this.BeginInvoke(d, new object[] { Kontrollen_Init, Text_Init });
                    return;
                }

                // Grafik3DInit makes Umgebungslicht_ScrollBar_ValueChanged return early, so
                // setting the scroll bar below does not write back to the globals.
                Grafik3DInit = true;

                if (Kontrollen_Init)
                {
                    // Raumgrafik is stored as an int; any nonzero value shows as checked.
                    Raumgrafik_CheckBox.Checked = CL3DGlobals.Raumgrafik != 0;
                    Raumgrafik_Farbwechsel_CheckBox.Checked = CL3DGlobals.Raumgrafik_Farbwechsel;
                    Umgebungslicht_TextBox.Text = CL3DGlobals.Umgebungslichtwert.ToString();
                    Umgebungslicht_ScrollBar.Value = CL3DGlobals.Umgebungslichtwert;
                }

                if (Text_Init)
                {
                    Raumgrafik_CheckBox.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 0, 0];
                    DialogToolTip.SetToolTip(Raumgrafik_CheckBox, DD_Texte.Grafik3DDlg_Texte[userlang, 0, 1]);
                    DialogHilfe.SetHelpString(Raumgrafik_CheckBox, DD_Texte.Grafik3DDlg_Texte[helplang, 0, 2]);
                    DialogHilfe.SetShowHelp(Raumgrafik_CheckBox, false);
                    Raumgrafik_Farbwechsel_CheckBox.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 1, 0];
                    DialogToolTip.SetToolTip(Raumgrafik_Farbwechsel_CheckBox, DD_Texte.Grafik3DDlg_Texte[userlang, 1, 1]);
                    DialogHilfe.SetHelpString(Raumgrafik_Farbwechsel_CheckBox, DD_Texte.Grafik3DDlg_Texte[helplang, 1, 2]);
                    DialogHilfe.SetShowHelp(Raumgrafik_Farbwechsel_CheckBox, false);
                    Umgebungslicht_GroupBox.Text = DD_Texte.Grafik3DDlg_Texte[userlang, 2, 0];
                    DialogToolTip.SetToolTip(Umgebungslicht_GroupBox, DD_Texte.Grafik3DDlg_Texte[userlang, 2, 1]);
                    DialogToolTip.SetToolTip(Umgebungslicht_TextBox, DD_Texte.Grafik3DDlg_Texte[userlang, 2, 1]);
                    DialogHilfe.SetHelpString(Umgebungslicht_TextBox, DD_Texte.Grafik3DDlg_Texte[helplang, 2, 2]);
                    DialogHilfe.SetShowHelp(Umgebungslicht_TextBox, false);
                }

                // The snapshot also keeps Lichtsensor_aktiv, which has no control on this page.
                if (CL3DGlobals.Darstellungdialog_Init == false)
                {
                    CL3DGlobals.AbbrRaumgrafik = CL3DGlobals.Raumgrafik;
                    CL3DGlobals.AbbrRaumgrafik_Farbwechsel = CL3DGlobals.Raumgrafik_Farbwechsel;
                    CL3DGlobals.AbbrUmgebungslichtwert = CL3DGlobals.Umgebungslichtwert;
                    CL3DGlobals.AbbrLichtsensor_aktiv = CL3DGlobals.Lichtsensor_aktiv;
                }

                Grafik3DInit = false;
            }
            catch (Exception exc)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
                Grafik3DInit = false;
            }
        }

        /// <summary>
        /// One handler serves both check boxes. The sender is compared by reference, and
        /// Ausgabezwang is set whichever box was clicked.
        /// </summary>
        private void Grafik3DDialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Global writes are bracketed by ThreadSynchroStart/End; the End call sits in
                // finally, so it runs even when an exception is logged.
                BGlobals.BPrj.ThreadSynchroStart();
                CheckBox cb = (CheckBox)sender;
                if (cb == Raumgrafik_CheckBox)
                    CL3DGlobals.Raumgrafik = Raumgrafik_CheckBox.Checked ? 1 : 0;
                else if (cb == Raumgrafik_Farbwechsel_CheckBox)
                    CL3DGlobals.Raumgrafik_Farbwechsel = Raumgrafik_Farbwechsel_CheckBox.Checked;
                CL3DGlobals.Ausgabezwang = true;
            }
            catch (Exception exc)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// The old value is saved before parsing, so any failure can restore both the global and
        /// the text box.
        /// </summary>
        private void Umgebungslicht_TextBox_LostFocus(System.Object sender, System.EventArgs e)
        {
            int Umgebungslichtwert_alt = CL3DGlobals.Umgebungslichtwert;

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                // Convert.ToInt32 throws on text that is not a number or is too large; the range
                // check throws for values outside 0..255. For example, "300" beeps and the box
                // shows the old value again.
                CL3DGlobals.Umgebungslichtwert = Convert.ToInt32(Umgebungslicht_TextBox.Text.Trim());
                if (CL3DGlobals.Umgebungslichtwert < 0 || CL3DGlobals.Umgebungslichtwert > 255)
                    throw new Exception();  //wenn Format nicht stimmt

                // The flag keeps the ValueChanged handler from acting on this write. An exception
                // from setting the scroll bar also leads to the restore in the catch.
                Grafik3DInit = true;
                Umgebungslicht_ScrollBar.Value = CL3DGlobals.Umgebungslichtwert;
                Grafik3DInit = false;
                // neuer_Umgebungslichtwert is set only after the value has passed every check.
                CL3DGlobals.neuer_Umgebungslichtwert = true;
                CL3DGlobals.Ausgabezwang = true;
            }
            catch
            {
                SystemSounds.Hand.Play();
                CL3DGlobals.Umgebungslichtwert = Umgebungslichtwert_alt;
                Umgebungslicht_TextBox.Text = Umgebungslichtwert_alt.ToString();
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Mirrors the text box in the other direction. It returns early during initialisation or
        /// when the value is unchanged, so the text-box path does not set the flags twice.
        /// </summary>
        private void Umgebungslicht_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (Grafik3DInit || CL3DGlobals.Umgebungslichtwert == Umgebungslicht_ScrollBar.Value)
                return;

            // There is no catch here: an exception still runs ThreadSynchroEnde and then
            // propagates to the caller.
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                CL3DGlobals.Umgebungslichtwert = Umgebungslicht_ScrollBar.Value;
                Umgebungslicht_TextBox.Text = CL3DGlobals.Umgebungslichtwert.ToString();
                CL3DGlobals.neuer_Umgebungslichtwert = true;
                CL3DGlobals.Ausgabezwang = true;
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        //***KLANGGRAFIK-DARSTELLUNGSDIALOG*************************************

        public void Klanggrafik_Init(bool Kontrollen_Init, bool Text_Init)
        {
            // Same marshal, mute, fill, text and snapshot sequence as Grafik_3D_Init, for the
            // three sound-graphics check boxes.
            try
            {
                if (this.InvokeRequired)
                {
                    DialogDelegate d = new DialogDelegate(this.Klanggrafik_Init);
                    this.BeginInvoke(d, new object[] { Kontrollen_Init, Text_Init });
                    return;
                }

                // KlanggrafikInit is raised while the check boxes are set from the globals.
                KlanggrafikInit = true;

                if (Kontrollen_Init)
                {
                    Klanggrafik_CheckBox.Checked = CL3DGlobals.Klanggrafik;
                    Sound_Bewegung_CheckBox.Checked = CL3DGlobals.Sound_Bewegung;
                    Leerfeldpunkt_CheckBox.Checked = CL3DGlobals.Leerfeldpunkt;
                }

                if (Text_Init)
                {
                    Klanggrafik_CheckBox.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 0, 0];
                    DialogToolTip.SetToolTip(Klanggrafik_CheckBox, DD_Texte.KlanggrafikDlg_Texte[userlang, 0, 1]);
                    DialogHilfe.SetHelpString(Klanggrafik_CheckBox, DD_Texte.KlanggrafikDlg_Texte[helplang, 0, 2]);
                    DialogHilfe.SetShowHelp(Klanggrafik_CheckBox, false);
                    Sound_Bewegung_CheckBox.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 1, 0];
                    DialogToolTip.SetToolTip(Sound_Bewegung_CheckBox, DD_Texte.KlanggrafikDlg_Texte[userlang, 1, 1]);
                    DialogHilfe.SetHelpString(Sound_Bewegung_CheckBox, DD_Texte.KlanggrafikDlg_Texte[helplang, 1, 2]);
                    DialogHilfe.SetShowHelp(Sound_Bewegung_CheckBox, false);
                    Leerfeldpunkt_CheckBox.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 2, 0];
                    DialogToolTip.SetToolTip(Leerfeldpunkt_CheckBox, DD_Texte.KlanggrafikDlg_Texte[userlang, 2, 1]);
                    DialogHilfe.SetHelpString(Leerfeldpunkt_CheckBox, DD_Texte.KlanggrafikDlg_Texte[helplang, 2, 2]);
                    DialogHilfe.SetShowHelp(Leerfeldpunkt_CheckBox, false);
                }

                // Snapshot of the three sound settings, taken while Darstellungdialog_Init is
                // false.
                if (CL3DGlobals.Darstellungdialog_Init == false)
                {
                    CL3DGlobals.AbbrKlanggrafik = CL3DGlobals.Klanggrafik;
                    CL3DGlobals.AbbrSound_Bewegung = CL3DGlobals.Sound_Bewegung;
                    CL3DGlobals.AbbrLeerfeldpunkt = CL3DGlobals.Leerfeldpunkt;
                }

                KlanggrafikInit = false;
            }
            catch (Exception exc)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
                KlanggrafikInit = false;
            }
        }

        /// <summary>
        /// A shared handler for the three check boxes: each box's state is copied to its global,
        /// and Ausgabezwang is set for any of them.
        /// </summary>
        private void KlanggrafikDialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                CheckBox cb = (CheckBox)sender;
                if (cb == Klanggrafik_CheckBox)
                    CL3DGlobals.Klanggrafik = Klanggrafik_CheckBox.Checked;
                else if (cb == Sound_Bewegung_CheckBox)
                    CL3DGlobals.Sound_Bewegung = Sound_Bewegung_CheckBox.Checked;
                else if (cb == Leerfeldpunkt_CheckBox)
                    CL3DGlobals.Leerfeldpunkt = Leerfeldpunkt_CheckBox.Checked;
                CL3DGlobals.Ausgabezwang = true;
            }
            catch (Exception exc)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
    }
}
