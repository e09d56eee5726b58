/*
 * Keeps the generation and shaping settings of the process dialog in step with the shared
 * CL3DGlobals fields, in both directions. Each numeric setting has a text box and a scroll bar.
 * The text box's LostFocus handler parses and range-checks the entry, stores it globally and moves
 * the scroll bar. The scroll bar's ValueChanged handler writes its value back to the global and
 * the text box. GenerationenInit and GestaltenInit are raised while code moves a scroll bar, so
 * the ValueChanged handler returns at once instead of echoing the change. Gestalten_Init fills the
 * shaping page from the globals on the UI thread, and most handlers change globals only between
 * BGlobals.BPrj.ThreadSynchroStart and ThreadSynchroEnde.
 */
namespace CL3D
{
    using System;
    using System.ComponentModel;
    using System.Media;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    ///     Zusammenfassung für Ablauf_Dialog.
    ///
    ///     WICHTIG: Wenn Sie den Namen dieser Klasse ändern, müssen Sie auch die
    ///     Ressourcendateiname-Eigenschaft für das Tool zur Kompilierung verwalteter Ressourcen ändern,
    ///     das allen .resx-Dateien zugewiesen ist, von denen diese Klasse abhängt.
    ///     Anderenfalls können die Designer nicht korrekt mit den lokalisierten Ressourcen
    ///     arbeiten, die diesem Formular zugeordnet sind.
    /// </summary>
    public partial class ABLAUF_DIALOG : Form
    {
        /// <summary>
        /// Commits the typed minimum time when the text box loses focus. Negative numbers are
        /// turned into an exception, so they take the same catch path as unparsable or overflowing
        /// text: a beep, and both CL3DGlobals.Mindestzeit and the text go back to the saved value.
        /// Example: entering "-5" stores -5 briefly, throws, and restores the old value.
        /// </summary>
        private void Mindestzeit_TextBox_LostFocus(object sender, EventArgs e)
        {
            int vormals;
            // vormals is read before parsing because the global is overwritten before validation,
            // and the catch block needs the old number to undo that.
            vormals = CL3DGlobals.Mindestzeit;
            try
            {
                Mindestzeit_TextBox.Text.Trim();
                // Convert.ToInt32 throws FormatException for empty or non-numeric text and
                // OverflowException outside the Int32 range; both land in the catch below.
                CL3DGlobals.Mindestzeit = Convert.ToInt32(Mindestzeit_TextBox.Text);
                if (CL3DGlobals.Mindestzeit < 0)
                {
                    throw new Exception();
                }
                // Raising GenerationenInit makes Mindestzeit_ScrollBar_ValueChanged return at
                // once, so moving the bar here does not write the value back a second time.
                GenerationenInit = true;
                // Values above the bar's Maximum are kept in full in the global and the text box;
                // only the bar is pinned. Example: with Maximum 500, input 800 leaves Mindestzeit
                // at 800 and the bar at 500.
                if (CL3DGlobals.Mindestzeit <= Mindestzeit_ScrollBar.Maximum)
                {
                    Mindestzeit_ScrollBar.Value = CL3DGlobals.Mindestzeit;
                }
                else
                {
                    Mindestzeit_ScrollBar.Value = Mindestzeit_ScrollBar.Maximum;
                }
                GenerationenInit = false;
            }
            catch
            {
                // Any failure in the try block beeps and restores both the global and the
                // displayed text to vormals.
                SystemSounds.Hand.Play();
                CL3DGlobals.Mindestzeit = vormals;
                Mindestzeit_TextBox.Text = vormals.ToString();
            }
        }

        /// <summary>
        /// Copies a user scroll into CL3DGlobals.Mindestzeit and mirrors it in the text box.
        /// </summary>
        private void Mindestzeit_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (GenerationenInit)
            {
                return;
            }
            // Returning on equal values ends the exchange when the text box handler has already
            // stored this number.
            if (CL3DGlobals.Mindestzeit == Mindestzeit_ScrollBar.Value)
            {
                return;
            }
            // Only non-negative bar values reach the global; otherwise the text box is still
            // rewritten, showing the unchanged global.
            if (Mindestzeit_ScrollBar.Value >= 0)
            {
                CL3DGlobals.Mindestzeit = Mindestzeit_ScrollBar.Value;
            }
            Mindestzeit_TextBox.Text = CL3DGlobals.Mindestzeit.ToString();
        }

        /// <summary>
        /// Same parse, check and rollback pattern as the minimum-time handler, for
        /// CL3DGlobals.Schrittweite, but run between ThreadSynchroStart and ThreadSynchroEnde. The
        /// inner catch absorbs bad input, so the outer finally releases on both the success and the
        /// failure path.
        /// </summary>
        private void Schrittweite_TextBox_LostFocus(object sender, EventArgs e)
        {
            int vormals;
            vormals = CL3DGlobals.Schrittweite;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                try
                {
                    Schrittweite_TextBox.Text.Trim();
                    CL3DGlobals.Schrittweite = Convert.ToInt32(Schrittweite_TextBox.Text);
                    if (CL3DGlobals.Schrittweite < 0)
                    {
                        throw new Exception();
                    }
                    GenerationenInit = true;
                    if (CL3DGlobals.Schrittweite <= Schrittweite_ScrollBar.Maximum)
                    {
                        Schrittweite_ScrollBar.Value = CL3DGlobals.Schrittweite;
                    }
                    else
                    {
                        Schrittweite_ScrollBar.Value = Schrittweite_ScrollBar.Maximum;
                    }
                    GenerationenInit = false;
                }
                catch
                {
                    SystemSounds.Hand.Play();
                    CL3DGlobals.Schrittweite = vormals;
                    Schrittweite_TextBox.Text = vormals.ToString();
                }
            } // ende der kritischen Passage
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }

        /// <summary>
        /// Scroll-bar counterpart for Schrittweite. The two early returns happen before
        /// ThreadSynchroStart, so suppressed or unchanged events never enter the synchronised
        /// section.
        /// </summary>
        private void Schrittweite_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (GenerationenInit)
            {
                return;
            }
            if (CL3DGlobals.Schrittweite == Schrittweite_ScrollBar.Value)
            {
                return;
            }
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                // As with Mindestzeit, a negative bar value leaves the global unchanged, and the
                // text box is refreshed from the global either way.
                if (Schrittweite_ScrollBar.Value >= 0)
                {
                    CL3DGlobals.Schrittweite = Schrittweite_ScrollBar.Value;
                }
                Schrittweite_TextBox.Text = CL3DGlobals.Schrittweite.ToString();
            } // ende der kritischen Passage
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }

        //************************** Gestalten ****************************

        public void Gestalten_Init(bool Kontrollen_Init, bool Text_Init)
        {
            // Fills the shaping page from CL3DGlobals. Kontrollen_Init copies the values into
            // check boxes, text boxes and scroll bars. Text_Init loads captions and tooltips in
            // userlang and help strings in helplang from AD_Texte. Either part can be requested on
            // its own.
            try
            {
                // Calls from another thread are re-posted to the UI thread with BeginInvoke and
                // the same two arguments. BeginInvoke does not wait, so the controls are not yet
                // updated when such a call returns.
                if (this.InvokeRequired)
                {
                    DialogDelegate d = new DialogDelegate(Gestalten_Init);
                    this.BeginInvoke(d, new object[] { Kontrollen_Init, Text_Init });
                }
                else
                {
                    // GestaltenInit stays true for the whole update so that the shaping scroll
                    // bars' ValueChanged handlers ignore the values assigned here.
                    GestaltenInit = true;
                    // In the test version the shaping switch and the load and save buttons are
                    // disabled. Gestalten is forced off before Kontrollen_Init copies it into the
                    // check box, so the box shows false.
                    if (BGlobals.TESTVERSION)
                    {
                        Gest_aktivieren_CheckBox.Enabled = false;
                        Gest_Laden_Button.Enabled = Gest_Speichern_Button.Enabled = false;
                        CL3DGlobals.Gestalten = false; // false für die Testversion
                    }
                    if (Kontrollen_Init)
                    {
                        Gest_aktivieren_CheckBox.Checked = CL3DGlobals.Gestalten;
                        Gest_RR_Liste_CheckBox.Checked = CL3DGlobals.ausRRListe;
                        Gest_zufaellig_CheckBox.Checked = CL3DGlobals.Schrw_Zufall;
                        Gest_Nachfrage_CheckBox.Checked = CL3DGlobals.Gen0_Nachfrage;

                        Gest_Leben_TextBox.Text = CL3DGlobals.Schrw_Leben.ToString();
                        Gest_Neue_TextBox.Text = CL3DGlobals.Schrw_Neue.ToString();
                        Gest_Ende_TextBox.Text = CL3DGlobals.Gen_Ende.ToString();
                        Gest_Wechsel_TextBox.Text = CL3DGlobals.Gen_Wechsel.ToString();

                        // The Leben and Neue bars are pinned at Maximum when the stored value is
                        // larger, while the Ende and Wechsel bars below are pinned at Maximum - 1.
                        // The text boxes always show the full stored value.
                        if (CL3DGlobals.Schrw_Leben <= Gest_Leben_ScrollBar.Maximum)
                        {
                            Gest_Leben_ScrollBar.Value = CL3DGlobals.Schrw_Leben;
                        }
                        else
                        {
                            Gest_Leben_ScrollBar.Value = Gest_Leben_ScrollBar.Maximum;
                        }

                        if (CL3DGlobals.Schrw_Neue <= Gest_Neue_ScrollBar.Maximum)
                        {
                            Gest_Neue_ScrollBar.Value = CL3DGlobals.Schrw_Neue;
                        }
                        else
                        {
                            Gest_Neue_ScrollBar.Value = Gest_Neue_ScrollBar.Maximum;
                        }

                        if (CL3DGlobals.Gen_Ende <= Gest_Ende_ScrollBar.Maximum)
                        {
                            Gest_Ende_ScrollBar.Value = CL3DGlobals.Gen_Ende;
                        }
                        else
                        {
                            Gest_Ende_ScrollBar.Value = Gest_Ende_ScrollBar.Maximum - 1;
                            // muss um 1 reduziert werden, weil das letzte Feld immer eine ungerade Nummer erhält
                        }
                        if (CL3DGlobals.Gen_Wechsel <= Gest_Wechsel_ScrollBar.Maximum)
                        {
                            Gest_Wechsel_ScrollBar.Value = CL3DGlobals.Gen_Wechsel;
                        }
                        else
                        {
                            Gest_Wechsel_ScrollBar.Value = Gest_Wechsel_ScrollBar.Maximum - 1;
                            // muss um 1 reduziert werden, weil das letzte Feld immer eine ungerade Nummer erhält
                        }
                    }
                    if (Text_Init)
                    {
                        // Column 0 of GestaltenDlg_Texte is the caption, column 1 the tooltip and
                        // column 2 the help string. SetShowHelp(false) keeps the help string
                        // registered with the HelpProvider but tells it not to display help for
                        // that control.
                        Gest_aktivieren_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 0, 0];
                        DialogToolTip.SetToolTip(Gest_aktivieren_CheckBox, AD_Texte.GestaltenDlg_Texte[userlang, 0, 1]);
                        DialogHilfe.SetHelpString(Gest_aktivieren_CheckBox, AD_Texte.GestaltenDlg_Texte[helplang, 0, 2]);
                        DialogHilfe.SetShowHelp(Gest_aktivieren_CheckBox, false);

                        Gest_RR_Liste_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 1, 0];
                        DialogToolTip.SetToolTip(Gest_RR_Liste_CheckBox, AD_Texte.GestaltenDlg_Texte[userlang, 1, 1]);
                        DialogHilfe.SetHelpString(Gest_RR_Liste_CheckBox, AD_Texte.GestaltenDlg_Texte[helplang, 1, 2]);
                        DialogHilfe.SetShowHelp(Gest_RR_Liste_CheckBox, false);

                        Gest_Speichern_Button.Text = AD_Texte.GestaltenDlg_Texte[userlang, 2, 0];
                        DialogToolTip.SetToolTip(Gest_Speichern_Button, AD_Texte.GestaltenDlg_Texte[userlang, 2, 1]);
                        DialogHilfe.SetHelpString(Gest_Speichern_Button, AD_Texte.GestaltenDlg_Texte[helplang, 2, 2]);
                        DialogHilfe.SetShowHelp(Gest_Speichern_Button, false);

                        Gest_Laden_Button.Text = AD_Texte.GestaltenDlg_Texte[userlang, 3, 0];
                        DialogToolTip.SetToolTip(Gest_Laden_Button, AD_Texte.GestaltenDlg_Texte[userlang, 3, 1]);
                        DialogHilfe.SetHelpString(Gest_Laden_Button, AD_Texte.GestaltenDlg_Texte[helplang, 2, 2]);
                        DialogHilfe.SetShowHelp(Gest_Laden_Button, false);

                        // The captions of the step-width group and its two text boxes depend on
                        // ausRRListe. When it is set they use rows 12 and 13 plus a group title
                        // from GenerationenDlg_Texte; otherwise they use rows 4 to 6.
                        // GestaltenDialogseite_CheckBox_Click repeats this block on toggling, so
                        // both places must change together.
                        if (CL3DGlobals.ausRRListe)
                        {
                            Schrittweiten_GroupBox.Text = AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Rechenregel, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlgButtonTexte.Schaltertext];
                            DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                            DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);
                            Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 12, 0];
                            DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 12, 1]);
                            DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                            DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);
                            Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 13, 0];
                            DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 13, 1]);
                            DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                            DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
                        }
                        else
                        {
                            Schrittweiten_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 4, 0];
                            DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                            DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);
                            Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 5, 0];
                            DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 5, 1]);
                            DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                            DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);
                            Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 6, 0];
                            DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 6, 1]);
                            DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                            DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
                        }
                        Gest_zufaellig_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 7, 0];
                        DialogToolTip.SetToolTip(Gest_zufaellig_CheckBox, AD_Texte.GestaltenDlg_Texte[userlang, 7, 1]);
                        DialogHilfe.SetHelpString(Gest_zufaellig_CheckBox, AD_Texte.GestaltenDlg_Texte[helplang, 7, 2]);
                        DialogHilfe.SetShowHelp(Gest_zufaellig_CheckBox, false);

                        // Rows 8 to 11 label the generation group, its change and end fields, and
                        // the prompt check box.
                        Generation_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 8, 0];
                        DialogHilfe.SetHelpString(Generation_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 9, 2]);
                        DialogHilfe.SetShowHelp(Generation_GroupBox, false);
                        Gest_Wechsel_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 9, 0];
                        DialogToolTip.SetToolTip(Gest_Wechsel_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 9, 1]);
                        DialogHilfe.SetHelpString(Gest_Wechsel_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 9, 2]);
                        DialogHilfe.SetShowHelp(Gest_Wechsel_TextBox, false);
                        Gest_Ende_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 10, 0];
                        DialogToolTip.SetToolTip(Gest_Ende_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 10, 1]);

                        Gest_Nachfrage_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 11, 0];
                        DialogToolTip.SetToolTip(Gest_Nachfrage_CheckBox, AD_Texte.GestaltenDlg_Texte[userlang, 11, 1]);
                        DialogHilfe.SetHelpString(Gest_Nachfrage_CheckBox, AD_Texte.GestaltenDlg_Texte[helplang, 10, 2]);
                        DialogHilfe.SetShowHelp(Gest_Nachfrage_CheckBox, false);
                    }
                    // Copies every shaping setting into its Abbr counterpart, but only while
                    // CL3DGlobals.Ablaufdialog_Init is false. Calls made while it is true keep the
                    // earlier copies.
                    if (!CL3DGlobals.Ablaufdialog_Init)
                    {
                        CL3DGlobals.AbbrGestalten = CL3DGlobals.Gestalten;
                        CL3DGlobals.AbbrausRRListe = CL3DGlobals.ausRRListe;
                        CL3DGlobals.AbbrSchrw_Leben = CL3DGlobals.Schrw_Leben;
                        CL3DGlobals.AbbrSchrw_Neue = CL3DGlobals.Schrw_Neue;
                        CL3DGlobals.AbbrSchrw_Zufall = CL3DGlobals.Schrw_Zufall;
                        CL3DGlobals.AbbrGen_Wechsel = CL3DGlobals.Gen_Wechsel;
                        CL3DGlobals.AbbrGen_Ende = CL3DGlobals.Gen_Ende;
                        CL3DGlobals.AbbrGen0_Nachfrage = CL3DGlobals.Gen0_Nachfrage;
                    }
                    GestaltenInit = false;
                }
            }
            catch (Exception e)
            {
                // The exception is logged, and GestaltenInit is cleared so the scroll-bar handlers
                // are not left muted after a failure.
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
                GestaltenInit = false;
            }
        }

        /// <summary>
        /// Shared click handler for the four shaping check boxes, which it tells apart by comparing
        /// sender with each control. Everything runs between ThreadSynchroStart and
        /// ThreadSynchroEnde. Exceptions beep and are logged, and the finally releases in every
        /// case.
        /// </summary>
        private void GestaltenDialogseite_CheckBox_Click(object sender, EventArgs e) // Ereignismethode
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                {
                    // A sender that is not a CheckBox makes this cast throw InvalidCastException,
                    // which the catch below logs.
                    CheckBox CB_Akt = (CheckBox)sender;
                    if (CB_Akt == Gest_aktivieren_CheckBox)
                    {
                        CL3DGlobals.Gestalten = Gest_aktivieren_CheckBox.Checked;
                        // Turning shaping off also clears Suchen_Speichern and unticks
                        // Speichern_Suchen_CheckBox, so this change leaves Suchen_Speichern false
                        // whenever Gestalten becomes false.
                        if (!CL3DGlobals.Gestalten && CL3DGlobals.Suchen_Speichern)
                        {
                            CL3DGlobals.Suchen_Speichern = false;
                            Speichern_Suchen_CheckBox.Checked = false;
                        }
                    }
                    else if (CB_Akt == Gest_RR_Liste_CheckBox)
                    {
                        CL3DGlobals.ausRRListe = Gest_RR_Liste_CheckBox.Checked;
                        // Switching ausRRListe on clears Suchen_Speichern the same way; switching
                        // it off leaves Suchen_Speichern as it is.
                        if (CL3DGlobals.ausRRListe && CL3DGlobals.Suchen_Speichern)
                        {
                            CL3DGlobals.Suchen_Speichern = false;
                            Speichern_Suchen_CheckBox.Checked = false;
                        }
                        // Relabels the groups at once, using the same rows as the Text_Init branch
                        // of Gestalten_Init.
                        if (CL3DGlobals.ausRRListe)
                        {
                            Schrittweiten_GroupBox.Text = AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Rechenregel, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlgButtonTexte.Schaltertext];
                            DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                            DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);
                            Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 12, 0];
                            DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 12, 1]);
                            DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                            DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);
                            Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 13, 0];
                            DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 13, 1]);
                            DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                            DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
                        }
                        else
                        {
                            Schrittweiten_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 4, 0];
                            DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                            DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);
                            Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 5, 0];
                            DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 5, 1]);
                            DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                            DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);
                            Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 6, 0];
                            DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 6, 1]);
                            DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                            DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
                        }
                    }
                    else if (CB_Akt == Gest_zufaellig_CheckBox)
                    {
                        CL3DGlobals.Schrw_Zufall = Gest_zufaellig_CheckBox.Checked;
                    }
                    else if (CB_Akt == Gest_Nachfrage_CheckBox)
                    {
                        CL3DGlobals.Gen0_Nachfrage = Gest_Nachfrage_CheckBox.Checked;
                    }
                }
            }
            catch (Exception x)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
            }
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        } // GestaltenDialogseite_CheckBox_Klick

        /// <summary>
        /// Save and load differ only in Gen_Datei's first argument: false here and true in
        /// Gest_Laden_Button_Click. fehler starts as true and is passed by ref, but neither button
        /// reads it afterwards.
        /// </summary>
        private void Gest_Speichern_Button_Click(object sender, EventArgs e)
        {
            bool fehler = true;
            CL3DGlobals.Color3DLIFE.CL3DProcs.Gen_Datei(false, ref fehler);
        }

        private void Gest_Laden_Button_Click(object sender, EventArgs e)
        {
            bool fehler = true;
            CL3DGlobals.Color3DLIFE.CL3DProcs.Gen_Datei(true, ref fehler);
        }

        /// <summary>
        /// Commits Schrw_Leben from its text box. Accepted values run from 0 to 134217727; anything
        /// else, including text that does not parse, beeps and restores vormals.
        /// </summary>
        private void Gest_Leben_TextBox_LostFocus(object sender, EventArgs e) // Ereignismethode
        {
            int vormals;
            vormals = CL3DGlobals.Schrw_Leben;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                {
                    Gest_Leben_TextBox.Text.Trim();
                    CL3DGlobals.Schrw_Leben = Convert.ToInt32(Gest_Leben_TextBox.Text);
                    // The number is already stored in the global before this check, so the throw
                    // relies on the catch to put vormals back.
                    if (CL3DGlobals.Schrw_Leben < 0 || CL3DGlobals.Schrw_Leben > 134217727)
                    {
                        throw new Exception();
                    } //   2^27 - 1
                    GestaltenInit = true;
                    // The comparison is strict here, but a value equal to Maximum takes the else
                    // branch and lands on Maximum as well, so the result matches the <= form used
                    // elsewhere.
                    if (CL3DGlobals.Schrw_Leben < Gest_Leben_ScrollBar.Maximum)
                    {
                        Gest_Leben_ScrollBar.Value = CL3DGlobals.Schrw_Leben;
                    }
                    else
                    {
                        Gest_Leben_ScrollBar.Value = Gest_Leben_ScrollBar.Maximum;
                    }
                    GestaltenInit = false;
                }
            } // ende der kritischen Passage
            catch
            {
                SystemSounds.Hand.Play();
                CL3DGlobals.Schrw_Leben = vormals;
                Gest_Leben_TextBox.Text = vormals.ToString();
            }
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }

        /// <summary>
        /// Scroll-bar counterpart for Schrw_Leben. Values outside 0..134217727 wrap to the opposite
        /// end, so -1 becomes 134217727 and 134217728 becomes 0.
        /// </summary>
        private void Gest_Leben_ScrollBar_ValueChanged(object sender, EventArgs e) // Ereignismethode
        {
            if (GestaltenInit)
            {
                return;
            }
            if (CL3DGlobals.Schrw_Leben == Gest_Leben_ScrollBar.Value)
            {
                return;
            }
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                {
                    CL3DGlobals.Schrw_Leben = Gest_Leben_ScrollBar.Value;
                    if (CL3DGlobals.Schrw_Leben < 0)
                    {
                        CL3DGlobals.Schrw_Leben = 134217727;
                    }
                    else if (CL3DGlobals.Schrw_Leben > 134217727)
                    {
                        CL3DGlobals.Schrw_Leben = 0;
                    }
                    Gest_Leben_TextBox.Text = CL3DGlobals.Schrw_Leben.ToString();
                    // Writing the value back raises ValueChanged again. That nested call stops at
                    // the equality check because the global already holds the same number.
                    Gest_Leben_ScrollBar.Value = CL3DGlobals.Schrw_Leben;
                }
            } // ende der kritischen Passage
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }

        /// <summary>
        /// Same commit pattern as Gest_Leben_TextBox_LostFocus, for Schrw_Neue with the accepted
        /// range 0 to 67108863. Out-of-range or unparsable input beeps and restores the previous
        /// value.
        /// </summary>
        private void Gest_Neue_TextBox_LostFocus(object sender, EventArgs e) // Ereignismethode
        {
            int vormals;
            vormals = CL3DGlobals.Schrw_Neue;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                {
                    Gest_Neue_TextBox.Text.Trim();
                    CL3DGlobals.Schrw_Neue = Convert.ToInt32(Gest_Neue_TextBox.Text);
                    if (CL3DGlobals.Schrw_Neue < 0 || CL3DGlobals.Schrw_Neue > 67108863)
                    {
                        throw new Exception();
                    }
                    else  // CL3DProcs.MaxRR max. vom System bearbeitbare Zahl = 2^26 - 1
                    {
                        GestaltenInit = true;
                        if (CL3DGlobals.Schrw_Neue < Gest_Neue_ScrollBar.Maximum)
                        {
                            Gest_Neue_ScrollBar.Value = CL3DGlobals.Schrw_Neue;
                        }
                        else
                        {
                            Gest_Neue_ScrollBar.Value = Gest_Neue_ScrollBar.Maximum;
                        }
                        GestaltenInit = false;
                    }
                }
            } // ende der kritischen Passage
            catch
            {
                SystemSounds.Hand.Play();
                CL3DGlobals.Schrw_Neue = vormals;
                Gest_Neue_TextBox.Text = vormals.ToString();
            }
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }

        /// <summary>
        /// Scroll-bar counterpart for Schrw_Neue, wrapping like the Leben bar: below 0 becomes
        /// 67108863 and above 67108863 becomes 0.
        /// </summary>
        private void Gest_Neue_ScrollBar_ValueChanged(object sender, EventArgs e) // Ereignismethode
        {
            if (GestaltenInit)
            {
                return;
            }
            if (CL3DGlobals.Schrw_Neue == Gest_Neue_ScrollBar.Value)
            {
                return;
            }
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                {
                    CL3DGlobals.Schrw_Neue = Gest_Neue_ScrollBar.Value;
                    if (CL3DGlobals.Schrw_Neue < 0)
                    {
                        CL3DGlobals.Schrw_Neue = 67108863;
                    }
                    else if (CL3DGlobals.Schrw_Neue > 67108863)
                    {
                        CL3DGlobals.Schrw_Neue = 0;
                    } // CL3DProcs.MaxRR max. vom System bearbeitbare Zahl
                    Gest_Neue_TextBox.Text = CL3DGlobals.Schrw_Neue.ToString();
                    // Re-enters this handler through ValueChanged, which returns at the equality
                    // check.
                    Gest_Neue_ScrollBar.Value = CL3DGlobals.Schrw_Neue;
                }
            } // ende der kritischen Passage
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }

        /// <summary>
        /// Gen_Wechsel must be at least 1, and the text has no upper bound. Entries at or above the
        /// bar's Maximum pin the bar at Maximum - 1. Example: with Maximum 100, input 250 stores
        /// 250 and sets the bar to 99.
        /// </summary>
        private void Gest_Wechsel_TextBox_LostFocus(object sender, EventArgs e) // Ereignismethode
        {
            int vormals;
            vormals = CL3DGlobals.Gen_Wechsel;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                {
                    Gest_Wechsel_TextBox.Text.Trim();
                    CL3DGlobals.Gen_Wechsel = Convert.ToInt32(Gest_Wechsel_TextBox.Text);
                    if (CL3DGlobals.Gen_Wechsel < 1)
                    {
                        throw new Exception();
                    }
                    GestaltenInit = true;
                    if (CL3DGlobals.Gen_Wechsel < Gest_Wechsel_ScrollBar.Maximum)
                    {
                        Gest_Wechsel_ScrollBar.Value = CL3DGlobals.Gen_Wechsel;
                    } else {
                        Gest_Wechsel_ScrollBar.Value = Gest_Wechsel_ScrollBar.Maximum - 1;
                        // muss um 1 reduziert werden, weil das letzte Feld immer eine ungerade Nummer erhält
                    }
                    GestaltenInit = false;
                }
            } // ende der kritischen Passage
            catch
            {
                SystemSounds.Hand.Play();
                CL3DGlobals.Gen_Wechsel = vormals;
                Gest_Wechsel_TextBox.Text = vormals.ToString();
            }
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }

        /// <summary>
        /// Keeps Gen_Wechsel within 1..Maximum - 1 by wrapping: a bar value below 1 becomes Maximum
        /// - 1, and one at or above Maximum becomes 1. Example with Maximum 100: 0 becomes 99 and
        /// 100 becomes 1.
        /// </summary>
        private void Gest_Wechsel_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (GestaltenInit)
            {
                return;
            }
            if (CL3DGlobals.Gen_Wechsel == Gest_Wechsel_ScrollBar.Value)
            {
                return;
            }
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                {
                    CL3DGlobals.Gen_Wechsel = Gest_Wechsel_ScrollBar.Value;
                    if (CL3DGlobals.Gen_Wechsel < 1)
                    {
                        CL3DGlobals.Gen_Wechsel = Gest_Wechsel_ScrollBar.Maximum - 1;
                    }
                    else if (CL3DGlobals.Gen_Wechsel >= Gest_Wechsel_ScrollBar.Maximum)
                    {
                        CL3DGlobals.Gen_Wechsel = 1;
                    }
                    Gest_Wechsel_TextBox.Text = CL3DGlobals.Gen_Wechsel.ToString();
                    // Setting Value to the wrapped number re-enters this handler, which then stops
                    // at the equality check.
                    Gest_Wechsel_ScrollBar.Value = CL3DGlobals.Gen_Wechsel;
                }
            } // ende der kritischen Passage
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }

        /// <summary>
        /// Same rules as Gest_Wechsel_TextBox_LostFocus, applied to Gen_Ende: at least 1, no upper
        /// bound in the text, and the bar pinned at Maximum - 1 for large entries.
        /// </summary>
        private void Gest_Ende_TextBox_LostFocus(object sender, EventArgs e) // Ereignismethode
        {
            int vormals;
            vormals = CL3DGlobals.Gen_Ende;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                {
                    Gest_Ende_TextBox.Text.Trim();
                    CL3DGlobals.Gen_Ende = Convert.ToInt32(Gest_Ende_TextBox.Text);
                    if (CL3DGlobals.Gen_Ende < 1)
                    {
                        throw new Exception();
                    }
                    GestaltenInit = true;
                    if (CL3DGlobals.Gen_Ende < Gest_Ende_ScrollBar.Maximum)
                    {
                        Gest_Ende_ScrollBar.Value = CL3DGlobals.Gen_Ende;
                    } else {
                        Gest_Ende_ScrollBar.Value = Gest_Ende_ScrollBar.Maximum - 1;
                        // muss um 1 reduziert werden, weil das letzte Feld immer eine ungerade Nummer erhält
                    }
                    GestaltenInit = false;
                }
            } // ende der kritischen Passage
            catch
            {
                SystemSounds.Hand.Play();
                CL3DGlobals.Gen_Ende = vormals;
                Gest_Ende_TextBox.Text = vormals.ToString();
            }
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }

        /// <summary>
        /// Scroll-bar counterpart for Gen_Ende, wrapping within 1..Maximum - 1 exactly like the
        /// Wechsel bar.
        /// </summary>
        private void Gest_Ende_ScrollBar_ValueChanged(object sender, EventArgs e) // Ereignismethode
        {
            if (GestaltenInit)
            {
                return;
            }
            if (CL3DGlobals.Gen_Ende == Gest_Ende_ScrollBar.Value)
            {
                return;
            }
            try
            {
                BGlobals.BPrj.ThreadSynchroStart(); // Sperren
                {
                    CL3DGlobals.Gen_Ende = Gest_Ende_ScrollBar.Value;
                    if (CL3DGlobals.Gen_Ende < 1)
                    {
                        CL3DGlobals.Gen_Ende = Gest_Ende_ScrollBar.Maximum - 1;
                    }
                    else if (CL3DGlobals.Gen_Ende >= Gest_Ende_ScrollBar.Maximum)
                    {
                        CL3DGlobals.Gen_Ende = 1;
                    }
                    Gest_Ende_TextBox.Text = CL3DGlobals.Gen_Ende.ToString();
                    // Re-enters this handler, which returns because Gen_Ende already equals the
                    // bar value.
                    Gest_Ende_ScrollBar.Value = CL3DGlobals.Gen_Ende;
                }
            } // ende der kritischen Passage
            finally { BGlobals.BPrj.ThreadSynchroEnde(); }; // freigeben
        }
    } // Ablauf_Dialog
} // CL3D
