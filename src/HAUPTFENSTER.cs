/*
 * Main window that builds the menus, drawing panel, scroll bars and status bar, and drives the
 * simulation from a 10 ms UI timer. Each tick either computes a new generation or redraws the
 * current one, then calls CLife3D.Ausgabe in slices of about 30 ms until it reports Aktion 1 or 3.
 * Mouse, wheel, key, menu and resize handlers only change shared globals, mostly setting
 * Ausgabezwang, and leave drawing to the next tick. Nearly every handler that touches shared state
 * runs between BPrj.ThreadSynchroStart and ThreadSynchroEnde. Resizing recreates the Graphics in
 * BGlobals.GDIPlus and recomputes the window size in cells.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Hauptfenster: Menü, Zeichenfläche, Statusleiste, Rollbalken und Ablaufsteuerung.
    /// </summary>
    public class HAUPTFENSTER : Form
    {
        public CL3DPROCS CL3DProcs;
        public CLIFE3D CLife3D;
        /// <summary>
        /// Ablauf_Click and Darstellung_Click create each dialog on first use and afterwards only
        /// activate it. Sprache_Click and Klangausgabe_Click update a dialog only when its field is
        /// not null.
        /// </summary>
        public ABLAUF_DIALOG Ablauf_Dialog;
        public DARSTELLUNG_DIALOG Darstellung_Dialog;
        // Statusleiste: Panels 0 Zustand, 1 Generation, 2 Ebene, 3 Zellen, 4 Mauszelle, 5 Meldung
        public StatusBar Statusleiste;
        public HScrollBar HRollbalken;
        public VScrollBar VRollbalken;
        // Pause des Anwenders (Start/Pause), getrennt von Ende, dem Ende des Ablaufs
        public bool Pause = true;
        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;

        /// <summary>Zeichenfläche ohne Doppelpufferung; AUSGABE zeichnet über BGlobals.GDIPlus selbst.</summary>
        private class ZEICHENFLAECHE : Panel
        {
            /// <summary>
            /// Opaque stops the panel from erasing its background before Paint, which
            /// Zeichenflaeche_Paint covers itself. Selectable lets Focus() in Load and MouseDown
            /// give the panel the focus, so wheel events reach it.
            /// </summary>
            public ZEICHENFLAECHE()
            {
                DoubleBuffered = false;
                SetStyle(ControlStyles.Opaque | ControlStyles.Selectable, true);
            }
        }

        private ZEICHENFLAECHE Zeichenflaeche;
        private MenuItem Projekt_Menue, StartPause_Item, Zelleneingabe_Item, Klangausgabe_Item;
        private MenuItem Sprache_Menue, Hilfe_Menue, Hilfesprache_Menue;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so Ablaufschritt runs between the menu and
        /// mouse handlers, not alongside them.
        /// </summary>
        private System.Windows.Forms.Timer Ablauftimer;
        /// <summary>
        /// Both letzteGeneration and Wartebis are read against this clock, in milliseconds since
        /// the form was created.
        /// </summary>
        private Stopwatch Uhr = Stopwatch.StartNew();
        private long letzteGeneration;      // ms der letzten Generationsberechnung
        private long Wartebis;              // ms, bis zu der nach einer Ebene gewartet wird
        private bool Ausgabe_laeuft;        // eine Ausgabe ist begonnen und nicht beendet
        private bool neue_Generation;       // die laufende Ausgabe zeigt eine neu berechnete Generation
        private bool im_Ablauf;             // kein Wiedereintritt (modale Meldungen während der Ausgabe)
        private bool Mitte_gesetzt;         // MatrAusgNp wurde beim ersten Mal auf die Matrixmitte gesetzt
        /// <summary>
        /// Toggled on each BlinkerTimerHandler call; true shows the project name, false shows the
        /// generation.
        /// </summary>
        private bool Blinkphase;

        /// <summary>
        /// Color3DLIFE is set before CL3DPROCS, CLIFE3D and DSOUND are built from the same globals.
        /// Menuetexte must follow InitializeComponent, because it writes into the menu items
        /// created there, using the table filled just before.
        /// </summary>
        public HAUPTFENSTER(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
            CL3DGlobals.Color3DLIFE = this;
            CL3DProcs = new CL3DPROCS(BGlobals, CL3DGlobals);
            CLife3D = new CLIFE3D(BGlobals, CL3DGlobals, CL3DProcs);
            CL3DGlobals.DSound = new DSOUND(BGlobals, CL3DGlobals, this);
            CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
            new CLIFE3D_MENUE_TEXTE();      // füllt die statische Menütexttabelle

            InitializeComponent();
            Menuetexte();
            Text = Projektname();
        }

        /// <summary>
        /// Null entries in Projekt_Handler become separators, so the project menu holds Start/Pause
        /// at 0, a separator at 1, and eight entries at 2..9. That puts Zelleneingabe at 2 and
        /// Klangausgabe at 3, matching the indexes Menuetexte writes. A language item's Index + 1
        /// is its language number, both in the six-entry language menu and in the seven-entry help
        /// language menu. The status bar gets six panels, and only the last one stretches. The
        /// timer is only created here; Load starts it.
        /// </summary>
        private void InitializeComponent()
        {
            int i;
            // Projektmenü: [0] Start/Pause, [1] Trennlinie, [2..9] die acht Einträge von CLIFE3D_MENUE_TEXTE
            Projekt_Menue = new MenuItem();
            StartPause_Item = new MenuItem("", new EventHandler(StartPause_Click));
            Projekt_Menue.MenuItems.Add(StartPause_Item);
            Projekt_Menue.MenuItems.Add("-");
            EventHandler[] Projekt_Handler = { Zelleneingabe_Click, Klangausgabe_Click, Generation0_Click, null,
                                               Ablauf_Click, Darstellung_Click, null, Beenden_Click };
            for (i = 0; i < 8; i++)
            {
                Projekt_Menue.MenuItems.Add(Projekt_Handler[i] == null ? new MenuItem("-") : new MenuItem("", Projekt_Handler[i]));
            }
            Zelleneingabe_Item = Projekt_Menue.MenuItems[2];
            Klangausgabe_Item = Projekt_Menue.MenuItems[3];
            Klangausgabe_Item.Checked = CL3DGlobals.DS_Art != 0;
            // Sprachmenü: die sechs Sprachen
            Sprache_Menue = new MenuItem();
            for (i = 0; i < 6; i++)
            {
                Sprache_Menue.MenuItems.Add(new MenuItem("", new EventHandler(Sprache_Click)));
                Sprache_Menue.MenuItems[i].RadioCheck = true;
            }
            // Hilfemenü: [0] Inhalt, [1] Index, [2] Suchen, [3] Trennlinie, [4] Hilfesprache, [5] Info
            Hilfe_Menue = new MenuItem();
            Hilfe_Menue.MenuItems.Add(new MenuItem("", new EventHandler(Hilfe_Click)));
            Hilfe_Menue.MenuItems.Add(new MenuItem("", new EventHandler(Hilfe_Click)));
            Hilfe_Menue.MenuItems.Add(new MenuItem("", new EventHandler(Hilfe_Click)));
            Hilfe_Menue.MenuItems.Add("-");
            Hilfesprache_Menue = new MenuItem();
            for (i = 0; i < 7; i++)
            {
                Hilfesprache_Menue.MenuItems.Add(new MenuItem("", new EventHandler(Hilfesprache_Click)));
                Hilfesprache_Menue.MenuItems[i].RadioCheck = true;
            }
            Hilfe_Menue.MenuItems.Add(Hilfesprache_Menue);
            Hilfe_Menue.MenuItems.Add(new MenuItem("", new EventHandler(Info_Click)));
            MainMenu Hauptmenue = new MainMenu(new MenuItem[] { Projekt_Menue, Sprache_Menue, Hilfe_Menue });
            BGlobals.BasisHauptMenue = Hauptmenue;

            Zeichenflaeche = new ZEICHENFLAECHE();
            Zeichenflaeche.Dock = DockStyle.Fill;
            Zeichenflaeche.Paint += new PaintEventHandler(Zeichenflaeche_Paint);
            Zeichenflaeche.Resize += new EventHandler(Zeichenflaeche_Resize);
            Zeichenflaeche.MouseMove += new MouseEventHandler(Zeichenflaeche_MouseMove);
            Zeichenflaeche.MouseDown += new MouseEventHandler(Zeichenflaeche_MouseDown);
            Zeichenflaeche.MouseWheel += new MouseEventHandler(Zeichenflaeche_MouseWheel);
            VRollbalken = new VScrollBar();
            VRollbalken.Dock = DockStyle.Right;
            VRollbalken.Enabled = false;
            VRollbalken.ValueChanged += new EventHandler(Rollbalken_ValueChanged);
            HRollbalken = new HScrollBar();
            HRollbalken.Dock = DockStyle.Bottom;
            HRollbalken.Enabled = false;
            HRollbalken.ValueChanged += new EventHandler(Rollbalken_ValueChanged);
            Statusleiste = new StatusBar();
            Statusleiste.ShowPanels = true;
            int[] Breiten = { 130, 130, 90, 100, 130, 100 };
            for (i = 0; i < 6; i++)
            {
                StatusBarPanel Panel = new StatusBarPanel();
                Panel.Width = Breiten[i];
                Panel.AutoSize = i == 5 ? StatusBarPanelAutoSize.Spring : StatusBarPanelAutoSize.None;
                Statusleiste.Panels.Add(Panel);
            }

            SuspendLayout();
            Controls.Add(Zeichenflaeche);
            Controls.Add(VRollbalken);
            Controls.Add(HRollbalken);
            Controls.Add(Statusleiste);
            Menu = Hauptmenue;
            Icon = SystemIcons.Application;
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
            KeyDown += new KeyEventHandler(HAUPTFENSTER_KeyDown);
            Resize += new EventHandler(HAUPTFENSTER_Resize);
            Load += new EventHandler(HAUPTFENSTER_Load);
            FormClosing += new FormClosingEventHandler(HAUPTFENSTER_FormClosing);
            ResumeLayout(false);

            Ablauftimer = new System.Windows.Forms.Timer();
            Ablauftimer.Interval = 10;
            Ablauftimer.Tick += new EventHandler(Ablauftimer_Tick);
        }

        // Der Ablauftimer gehört zu keinem Container; er endet mit dem Fenster.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Blinker_aus also stops and disposes the System.Timers timer kept in CL3DGlobals,
                // which is not a child of this form.
                Ablauftimer.Dispose();
                Blinker_aus();
            }
            base.Dispose(disposing);
        }

        private string Projektname()
        {
            // User_Language is 1-based, so language 1 reads row 0 of ProjektTexte.
            return CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, (int)CLIFE3D_TEXTE.Projekttext.Projekt];
        }

        /// <summary>Alle Menütexte in der Sprache User_Language; Häkchen für Sprache und Hilfesprache.</summary>
        private void Menuetexte()
        {
            // l is the 0-based row of every text table. In BasisMenueTexte the second index picks
            // the text: 15 for the project menu, 0 for Start/Pause, 1 for the language menu, 2..7
            // for the six language names, 8 for help, 9..11 for the three help commands, 12 for
            // help language and 14 for Info.
            int l = BGlobals.User_Language - 1;
            int i;
            Projekt_Menue.Text = BASIS_TEXTE.BasisMenueTexte[l, 15, 0];
            StartPause_Item.Text = BASIS_TEXTE.BasisMenueTexte[l, 0, 0];
            for (i = 0; i < 8; i++)
            {
                Projekt_Menue.MenuItems[i + 2].Text = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[l, i, 0];
            }
            Sprache_Menue.Text = BASIS_TEXTE.BasisMenueTexte[l, 1, 0];
            for (i = 0; i < 6; i++)
            {
                Sprache_Menue.MenuItems[i].Text = BASIS_TEXTE.BasisMenueTexte[l, i + 2, 0];
                Sprache_Menue.MenuItems[i].Checked = i + 1 == BGlobals.User_Language;
            }
            Hilfe_Menue.Text = BASIS_TEXTE.BasisMenueTexte[l, 8, 0];
            for (i = 0; i < 3; i++)
            {
                Hilfe_Menue.MenuItems[i].Text = BASIS_TEXTE.BasisMenueTexte[l, i + 9, 0];
            }
            Hilfesprache_Menue.Text = BASIS_TEXTE.BasisMenueTexte[l, 12, 0];
            for (i = 0; i < 7; i++)
            {
                // The first six help languages reuse language names 2..7; the seventh takes text
                // 13.
                Hilfesprache_Menue.MenuItems[i].Text = BASIS_TEXTE.BasisMenueTexte[l, i < 6 ? i + 2 : 13, 0];
                Hilfesprache_Menue.MenuItems[i].Checked = i + 1 == BGlobals.Help_Language;
            }
            Hilfe_Menue.MenuItems[5].Text = BASIS_TEXTE.BasisMenueTexte[l, 14, 0];
        }

        #region Menü

        private void StartPause_Click(object sender, EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                // While cell input is active, Start/Pause only ends input and leaves the run
                // paused.
                if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                {
                    // Die Eingabe endet, die Generation wird ganz gezeigt; der Ablauf bleibt angehalten.
                    Eingabemodus(false, false);
                    Pause = true;
                }
                else
                {
                    // Pause = !Pause && !Ende toggles pause when the run has not ended. After Ende
                    // was set, the click always gives Pause false and clears Ende, so the run
                    // resumes. For example, Pause false with Ende true becomes Pause false with
                    // Ende false, and the checkmark turns on.
                    Pause = !Pause && !CL3DGlobals.Ende;
                    CL3DGlobals.Ende = false;
                }
                // Only repaints the checkmark and status field when the running state has changed.
                Startzustand();
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>Eingabemodus setzen (AktGen, GenNull); Aktion 4 während der Eingabe, sonst 1, und neu zeichnen.</summary>
        private void Eingabemodus(bool AktGen, bool GenNull)
        {
            CL3DGlobals.AktGen = AktGen;
            CL3DGlobals.GenNull = GenNull;
            // Ablaufschritt treats Aktion 1 as a finished output, so leaving input with 1 lets the
            // next tick compute again.
            CL3DGlobals.Aktion = AktGen || GenNull ? 4 : 1;
            CL3DGlobals.Ausgabezwang = true;
            BGlobals.Pause_Aussetzen = true;
            Zelleneingabe_Item.Checked = AktGen || GenNull;
        }

        private void Zelleneingabe_Click(object sender, EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                // Toggles input on or off and always clears GenNull. A second click after
                // Generation0 therefore ends input entirely.
                Eingabemodus(!(CL3DGlobals.AktGen || CL3DGlobals.GenNull), false);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        private void Generation0_Click(object sender, EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                // Clears the matrix first, then enters input with GenNull true and AktGen
                // unchanged. The forced redraw shows the empty generation.
                CLife3D.Matrix_loeschen();
                Eingabemodus(CL3DGlobals.AktGen, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        private void Klangausgabe_Click(object sender, EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                if (CL3DGlobals.DS_Art == 0)
                {
                    // With no sound active (DS_Art 0), CLSKlangthema starts the ClKlangthema
                    // theme; otherwise Klang_Aus stops sound. The checkmark is read from DS_Art
                    // after the call, so it reflects what the call left.
                    CL3DGlobals.DSound.CLSKlangthema(new Rectangle(0, 0, 1000, 1000), new Point(0, 128), CL3DGlobals.ClKlangthema, true);
                }
                else
                {
                    CL3DGlobals.DSound.Klang_Aus();
                }
                Klangausgabe_Item.Checked = CL3DGlobals.DS_Art != 0;
                if (Ablauf_Dialog != null)
                {
                    Ablauf_Dialog.Klang_Init(true, false);
                }
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        private void Ablauf_Click(object sender, EventArgs e)
        {
            if (Ablauf_Dialog == null)
            {
                Ablauf_Dialog = new ABLAUF_DIALOG(BGlobals, CL3DGlobals);
                Ablauf_Dialog.Owner = this;
                Ablauf_Dialog.Show();
            }
            else
            {
                Ablauf_Dialog.Activate();
            }
        }

        private void Darstellung_Click(object sender, EventArgs e)
        {
            if (Darstellung_Dialog == null)
            {
                Darstellung_Dialog = new DARSTELLUNG_DIALOG(BGlobals, CL3DGlobals);
                Darstellung_Dialog.Owner = this;
                Darstellung_Dialog.Show();
            }
            else
            {
                Darstellung_Dialog.Activate();
            }
        }

        private void Beenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Sprache_Click(object sender, EventArgs e)
        {
            // The clicked item's Index + 1 becomes the language, and the help language follows it.
            BGlobals.User_Language = ((MenuItem)sender).Index + 1;
            BGlobals.Help_Language = BGlobals.User_Language;
            Menuetexte();
            Text = Projektname();
            if (Ablauf_Dialog != null)
            {
                Ablauf_Dialog.LoadHandler(null, EventArgs.Empty);
            }
            if (Darstellung_Dialog != null)
            {
                Darstellung_Dialog.LoadHandler(null, EventArgs.Empty);
            }
            CL3DGlobals.Ausgabezwang = true;        // Statusleiste in der neuen Sprache
            BGlobals.Pause_Aussetzen = true;
        }

        private void Hilfesprache_Click(object sender, EventArgs e)
        {
            // Changes only the help language; Menuetexte moves the radio check to the new item.
            BGlobals.Help_Language = ((MenuItem)sender).Index + 1;
            Menuetexte();
        }

        /// <summary>Inhalt, Index oder Suchen in der Hilfedatei der Hilfesprache.</summary>
        private void Hilfe_Click(object sender, EventArgs e)
        {
            string[] Sprachen = { "Deutsch", "English", "Spanish", "Portuguese", "Italian", "French", "other" };
            // Help_Language 1..7 picks the file suffix, for example 2 gives
            // Universum_des_Lebens_5_1_English.chm.
            string Hilfedatei = "Universum_des_Lebens_5_1_" + Sprachen[BGlobals.Help_Language - 1] + ".chm";
            try
            {
                // Index 0 opens contents, 1 the index, and any other index, here 2, the search
                // page. Exceptions from Help are logged rather than passed on.
                switch (((MenuItem)sender).Index)
                {
                    case 0: Help.ShowHelp(this, Hilfedatei); break;
                    case 1: Help.ShowHelpIndex(this, Hilfedatei); break;
                    default: Help.ShowHelp(this, Hilfedatei, HelpNavigator.Find, ""); break;
                }
            }
            catch (Exception Ausnahme)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
        }

        private void Info_Click(object sender, EventArgs e)
        {
            UEBERDIALOG Ueber = new UEBERDIALOG(BGlobals.User_Language);
            Ueber.Ueber_TextBox.Text = Projektname();
            Ueber.ShowDialog(this);
            // The dialog is disposed only after ShowDialog returns.
            Ueber.Dispose();
        }

        #endregion

        #region Fenster

        private void HAUPTFENSTER_Load(object sender, EventArgs e)
        {
            // Resize is called here so that GDIPlus exists before the timer starts; Ablaufschritt
            // does nothing while GDIPlus is null.
            Zeichenflaeche_Resize(this, EventArgs.Empty);
            Zeichenflaeche.Focus();
            Ablauftimer.Start();
        }

        private void HAUPTFENSTER_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops first so no further tick calls Ablaufschritt while the blinker and
            // sound are shut down.
            Ablauftimer.Stop();
            Blinker_aus();
            CL3DGlobals.DSound.Klang_Aus();
        }

        /// <summary>Minimieren und Wiederherstellen (SymbolSize).</summary>
        private void HAUPTFENSTER_Resize(object sender, EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                // SymbolSize stays true while the window is minimized. On restore it is cleared,
                // the blinker stops, the title replaces any "G. n" text and a redraw is forced.
                if (WindowState == FormWindowState.Minimized)
                {
                    BGlobals.SymbolSize = true;
                }
                else if (BGlobals.SymbolSize)
                {
                    BGlobals.SymbolSize = false;
                    Blinker_aus();
                    Text = Projektname();
                    CL3DGlobals.Ausgabezwang = true;
                    BGlobals.Pause_Aussetzen = true;
                }
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        private void Zeichenflaeche_Resize(object sender, EventArgs e)
        {
            // CreateGraphics needs a window handle, and a minimized panel has no usable client
            // size, so these cases leave the old Graphics in place.
            if (!Zeichenflaeche.IsHandleCreated || WindowState == FormWindowState.Minimized ||
                Zeichenflaeche.ClientSize.Width < 1 || Zeichenflaeche.ClientSize.Height < 1)
            {
                return;
            }
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                if (BGlobals.GDIPlus != null)
                {
                    // The previous Graphics is disposed before a new one is made for the panel's
                    // current size; GDIPlusClientSize keeps that size for Fenstergroesse.
                    BGlobals.GDIPlus.Dispose();
                }
                BGlobals.GDIPlus = Zeichenflaeche.CreateGraphics();
                BGlobals.GDIPlusClientSize = Zeichenflaeche.ClientSize;
                Fenstergroesse();
                CL3DGlobals.Ausgabezwang = true;
                BGlobals.Pause_Aussetzen = true;
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>FensterGr (Fenstergröße in Zellen), ClHalbe2 und bei geänderter Zellenzahl FZGrNeu.</summary>
        private void Fenstergroesse()
        {
            Size Gr = BGlobals.GDIPlusClientSize;
            int ZPGr = CL3DGlobals.ZPGr;
            Point Alt = CL3DGlobals.FensterGr;
            // A positive ZPGr divides the pixel size and a negative one multiplies it. For an 800
            // x 600 panel, ZPGr 8 gives 100 x 75 cells and ClHalbe2 = 400 - 0 + 8 = 408, while
            // ZPGr -2 gives 1600 x 1200 and ClHalbe2 = 401.
            CL3DGlobals.FensterGr = ZPGr > 0 ? new Point(Gr.Width / ZPGr, Gr.Height / ZPGr)
                                             : new Point(Gr.Width * -ZPGr, Gr.Height * -ZPGr);
            if (ZPGr < 0)
            {
                CL3DGlobals.ClHalbe2 = Gr.Width / 2 + 1;
            }
            else
            {
                CL3DGlobals.ClHalbe2 = Gr.Width / 2 - (Gr.Width / 2) % ZPGr + ZPGr;
            }
            // FZGrNeu holds the change in cells, for example 100 x 75 growing to 110 x 75 gives
            // (10, 0).
            if (CL3DGlobals.FensterGr != Alt)
            {
                CLife3D.FZGrNeu = new Point(CL3DGlobals.FensterGr.X - Alt.X, CL3DGlobals.FensterGr.Y - Alt.Y);
            }
        }

        private void Zeichenflaeche_Paint(object sender, PaintEventArgs e)
        {
            Bitmap Bild = BGlobals.BasisBitmap;
            // The panel is opaque, so any area the bitmap does not cover is cleared with palette
            // colour 0 before the bitmap is drawn at the top left.
            if (Bild == null || Bild.Width < Zeichenflaeche.ClientSize.Width || Bild.Height < Zeichenflaeche.ClientSize.Height)
            {
                e.Graphics.Clear(CL3DGlobals.ZellenPal[0]);
            }
            if (Bild != null)
            {
                e.Graphics.DrawImage(Bild, 0, 0);
            }
        }

        private void Rollbalken_ValueChanged(object sender, EventArgs e)
        {
            Point Np = new Point(HRollbalken.Value, VRollbalken.Value);
            // When the sender's value already equals MatrAusgNp on its axis, nothing happens, so
            // setting a bar to its current position forces no redraw.
            if (sender == HRollbalken ? Np.X == CL3DGlobals.MatrAusgNp.X : Np.Y == CL3DGlobals.MatrAusgNp.Y)
            {
                return;
            }
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                if (sender == HRollbalken)
                {
                    CL3DGlobals.MatrAusgNp.X = Np.X;
                }
                else
                {
                    CL3DGlobals.MatrAusgNp.Y = Np.Y;
                }
                // Rollbalken_Grafik and Ausgabezwang make the next tick redraw from the new
                // MatrAusgNp.
                CLife3D.Rollbalken_Grafik = true;
                CL3DGlobals.Ausgabezwang = true;
                BGlobals.Pause_Aussetzen = true;
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        private void Zeichenflaeche_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                // With Klick false, only the mouse cell position and its status field change.
                CLife3D.Zelleneingabe_Maus(e.Location, false);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        private void Zeichenflaeche_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus is taken for every button, so the wheel reaches the panel; only the left
            // button toggles a cell.
            Zeichenflaeche.Focus();
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                CLife3D.Zelleneingabe_Maus(e.Location, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        private void Zeichenflaeche_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta != 0)
            {
                // Only the sign counts, one layer per event; for example, Delta -240 moves down by
                // one.
                Ebene_wechseln(Math.Sign(e.Delta));
            }
        }

        private void HAUPTFENSTER_KeyDown(object sender, KeyEventArgs e)
        {
            // PageUp moves one layer up and PageDown one down. Handled is set only when input mode
            // took the key.
            if ((e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown) && Ebene_wechseln(e.KeyCode == Keys.PageUp ? 1 : -1))
            {
                e.Handled = true;
            }
        }

        /// <summary>Eingabeebene wechseln, nur während der Zelleneingabe.</summary>
        private bool Ebene_wechseln(int Schritte)
        {
            // Outside cell input, the method returns false so the key is not marked handled.
            if (!CL3DGlobals.AktGen && !CL3DGlobals.GenNull)
            {
                return false;
            }
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                CLife3D.Ebene_wechseln(Schritte);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
            return true;
        }

        /// <summary>Setzt den Fenstertitel, auch aus anderen Threads. Ein Symboltitel (Symbol) gilt nur, solange das Fenster minimiert ist.</summary>
        public void Titeltext(string Titel, bool Symbol)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and returns at once.
                BeginInvoke(new Action<string, bool>(Titeltext), Titel, Symbol);
                return;
            }
            // A symbol title that arrives after the window was restored is dropped, so it cannot
            // overwrite the restored title.
            if (Symbol && !BGlobals.SymbolSize)
            {
                return;
            }
            Text = Titel;
        }

        /// <summary>Minimiert mit fertiger Ausgabe: Titel blinkt zwischen Programmname und "G. n", einige Signaltöne.</summary>
        public void BlinkerTimerHandler(object sender, ElapsedEventArgs e)
        {
            // ohne BPrj-Sperre: während die Meldung der Ausgabe offen ist, hält der Ablauf sie
            if (!BGlobals.SymbolSize)
            {
                // Once the window is no longer minimized, the handler stops its own timer.
                Blinker_aus();
                return;
            }
            Blinkphase = !Blinkphase;
            Titeltext(Blinkphase ? Projektname() : "G. " + CL3DGlobals.Generation.ToString(), true);
            // Beeps only while Tonsignal is below 3, counting it up each time; starting from 0,
            // this gives three beeps.
            if (CL3DGlobals.Tonsignal < 3)
            {
                CL3DGlobals.Tonsignal++;
                System.Media.SystemSounds.Beep.Play();
            }
        }

        private void Blinker_aus()
        {
            // The global is cleared before Stop and Dispose, so a later call finds null and
            // disposes nothing twice.
            System.Timers.Timer Blinkertimer = CL3DGlobals.BlinkerTimer;
            CL3DGlobals.Blinker = false;
            CL3DGlobals.BlinkerTimer = null;
            if (Blinkertimer != null)
            {
                Blinkertimer.Stop();
                Blinkertimer.Dispose();
            }
        }

        #endregion

        #region Ablauf

        /// <summary>Ein Schritt des Ablaufs: Anforderungen, Generation berechnen, Ausgabe in Zeitscheiben.</summary>
        private void Ablauftimer_Tick(object sender, EventArgs e)
        {
            // A tick that arrives while Ablaufschritt is still running, for example through a
            // modal message, returns at once.
            if (im_Ablauf)
            {
                return;
            }
            im_Ablauf = true;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                Ablaufschritt();
            }
            catch (Exception Ausnahme)
            {
                // Any exception ends the run, cancels the forced and unfinished output, and is
                // logged. The finally block always releases the lock and the flag.
                CL3DGlobals.Ende = true;
                CL3DGlobals.Ausgabezwang = false;
                Ausgabe_laeuft = false;
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
                im_Ablauf = false;
            }
        }

        private void Ablaufschritt()
        {
            bool Eingabe = CL3DGlobals.AktGen || CL3DGlobals.GenNull;
            // Each Ausgabe call gets Aktion 4 during input and 2 otherwise; Ausgabe signals a
            // finished output by leaving Aktion at 1 or 3.
            int Aktion_laufend = Eingabe ? 4 : 2;
            long Jetzt = Uhr.ElapsedMilliseconds;

            if (BGlobals.GDIPlus == null)
            {
                return;
            }
            if (!Ausgabe_laeuft)
            {
                Grafikklang_Init();
                // A forced redraw (Ausgabezwang, neuer_Umgebungslichtwert or bit 0 of Gen_0_Eing)
                // shows the current generation without computing a new one. Otherwise a generation
                // is computed only when the run is not ended, not paused, not in input, the last
                // output finished, and Mindestzeit has passed. For example, with Mindestzeit 200
                // and the last generation at 1000 ms, a tick at 1150 waits and one at 1210
                // computes.
                if (CL3DGlobals.Ausgabezwang || CL3DGlobals.neuer_Umgebungslichtwert || (CLife3D.Gen_0_Eing & 1) != 0)
                {
                    neue_Generation = false;
                }
                else if (!CL3DGlobals.Ende && !Pause && !Eingabe && (CL3DGlobals.Aktion == 1 || CL3DGlobals.Aktion == 3) &&
                         Jetzt - letzteGeneration >= CL3DGlobals.Mindestzeit)
                {
                    CLife3D.Generation_berechnen();
                    letzteGeneration = Jetzt;
                    neue_Generation = true;
                }
                else
                {
                    Startzustand();
                    return;
                }
                if (CL3DGlobals.ZPGrvar)
                {
                    // The cell size is adapted before Fenstergroesse, so FensterGr and ClHalbe2
                    // use the new size.
                    Zellengroesse_anpassen();
                }
                Fenstergroesse();
                if (!Mitte_gesetzt)
                {
                    // beim ersten Mal (das Fenster ist ausgelegt) die Matrixmitte zeigen
                    CL3DGlobals.MatrAusgNp = new Point((CLife3D.MatrixSpalten - CL3DGlobals.FensterGr.X) / 2 + 1,
                                                       (CLife3D.MatrixZeilen - CL3DGlobals.FensterGr.Y) / 2 + 1);
                    Mitte_gesetzt = true;
                }
                Ausgabe_laeuft = true;
            }
            else if (CL3DGlobals.Aktion == 5 && !BGlobals.Pause_Aussetzen && Jetzt < Wartebis)
            {
                return;
            }
            if (BGlobals.SymbolSize && CL3DGlobals.Blinker)
            {
                return;     // die vorbereitete Ausgabe wartet auf das Wiederherstellen
            }

            do
            {
                // Aktion is reset before each call because Ausgabe changes it. The loop ends when
                // Ausgabe reports 1 or 3, or after 30 ms, so the window stays responsive.
                CL3DGlobals.Aktion = Aktion_laufend;
                CLife3D.Ausgabe();
                // After an Aktion 5 step outside input, a positive Ebenen_Mindestzeit sets the
                // time the next step waits for.
                if (CL3DGlobals.Aktion == 5 && !Eingabe && CL3DGlobals.Ebenen_Mindestzeit > 0)
                {
                    Wartebis = Uhr.ElapsedMilliseconds + CL3DGlobals.Ebenen_Mindestzeit;
                    return;
                }
            }
            while (CL3DGlobals.Aktion != 1 && CL3DGlobals.Aktion != 3 && Uhr.ElapsedMilliseconds - Jetzt < 30);

            if (CL3DGlobals.Aktion == 1 || CL3DGlobals.Aktion == 3)
            {
                Ausgabe_beendet(Eingabe);
            }
            else if (Eingabe)
            {
                CL3DGlobals.Aktion = 4;     // zwischen den Schritten zeigt Aktion die Eingabe an
            }
        }

        private void Ausgabe_beendet(bool Eingabe)
        {
            // The next tick may start a new output. An empty generation is not drawn by Ausgabe,
            // so unless the window is minimized, the bitmap and screen are cleared here. Bit 0 of
            // Gen_0_Eing is then cleared with the other bits kept, and Ausgabezwang is reset, so
            // the empty picture is not redrawn on each tick.
            Ausgabe_laeuft = false;
            if (CL3DGlobals.ZellenAnz <= 0 && !BGlobals.SymbolSize)
            {
                // Ausgabe zeichnet keine leere Generation: Bild löschen und Statusleiste setzen.
                CL3DGlobals.Ausgabezwang = false;
                CLife3D.Gen_0_Eing &= 0xFE;
                if (BGlobals.BitmapGrafik != null)
                {
                    BGlobals.BitmapGrafik.Clear(CL3DGlobals.ZellenPal[0]);
                }
                BGlobals.GDIPlus.Clear(CL3DGlobals.ZellenPal[0]);
                CL3DProcs.StatusBarText(65534, Eingabe ? 4 : CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend,
                                        CL3DGlobals.ausgestorben, CL3DGlobals.Generation, CLife3D.AusgabeEbene, 0,
                                        CL3DGlobals.MausZellenPos, CLife3D.Gestalten_Neu);
            }
            else if (CL3DGlobals.Aktion == 1 && neue_Generation)
            {
                // Sound plays only for a freshly computed generation that finished with Aktion 1,
                // not for a redraw.
                CLife3D.Klangausgabe();
            }
            if (Eingabe)
            {
                CL3DGlobals.Aktion = 4;
            }
            if (CLife3D.FZGrNeu != Point.Empty)
            {
                // Die Ausgabe nach einer Größenänderung schaltet die Rollbalken ab; die nächste setzt sie neu.
                CLife3D.FZGrNeu = Point.Empty;
                CL3DGlobals.Ausgabezwang = true;
                BGlobals.Pause_Aussetzen = true;
            }
            Startzustand();
        }

        /// <summary>Start/Pause zeigt den Ablauf als Häkchen; Ende kann der Ablauf selbst setzen (konstante Gestalt).</summary>
        private void Startzustand()
        {
            // The status field is rewritten only when the checkmark actually changes, not on every
            // tick.
            bool laeuft = !Pause && !CL3DGlobals.Ende;
            if (StartPause_Item.Checked != laeuft)
            {
                StartPause_Item.Checked = laeuft;
                CL3DProcs.StatusBarText(2, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
                                        CL3DGlobals.Generation, CLife3D.AusgabeEbene, CL3DGlobals.ZellenAnz,
                                        CL3DGlobals.MausZellenPos, CLife3D.Gestalten_Neu);
            }
        }

        /// <summary>Anforderungen aus ClGrafikklangInit vor der nächsten Ausgabe umsetzen; jede Ausgabe zeichnet im Grafikmodus.</summary>
        private void Grafikklang_Init()
        {
            // Zellenausgabemodus is copied from Grafikmodus before each new output. The pending
            // request is used once and reset to keine, and values other than those listed are
            // dropped.
            CL3DGlobals.Zellenausgabemodus = CL3DGlobals.Grafikmodus;
            switch (CL3DGlobals.ClGrafikklangInit)
            {
                case (int)CLGrafikklangInit.Grafik:
                    CL3DGlobals.Ausgabezwang = true;
                    break;
                case (int)CLGrafikklangInit.Klangfeld:
                case (int)CLGrafikklangInit.Klangreihenfolge:
                case (int)CLIFE3D_GLOBALS.KLANGEREIGNISSE.C_ANSCHLAG:
                    CLife3D.Klang_Init(CL3DGlobals.ClGrafikklangInit);
                    break;
            }
            CL3DGlobals.ClGrafikklangInit = (int)CLGrafikklangInit.keine;
        }

        /// <summary>ZPGrvar: größte Zellengröße der aktiven Tabelle, bei der die besetzten Spalten und Zeilen ins Fenster passen.</summary>
        private void Zellengroesse_anpassen()
        {
            // With no cells the current size stays, since there is no occupied area to fit.
            if (CL3DGlobals.ZellenAnz <= 0)
            {
                return;
            }
            bool Dezi = CL3DGlobals.Dezimaler_Z_d;
            float[] Z_d = Dezi ? CL3DGlobals.Z_D_DEZI : CL3DGlobals.Z_D_EINF;
            float[] Editanz = Dezi ? CL3DGlobals.EDITANZ_DEZI : CL3DGlobals.EDITANZ_EINF;
            int i = Dezi ? (int)GlobalsStatisch.NUM_DEZIMALE : (int)GlobalsStatisch.NUM_EINFUEHRUNG;
            int Min = 0;
            // Unless ZPGrkleiner1 is set, entries whose Editanz is below 1 are skipped as the
            // lower limit.
            while (!CL3DGlobals.ZPGrkleiner1 && Min < i && Editanz[Min] < 1.0f)
            {
                Min++;
            }
            int Spalten = CLife3D.LbS - CLife3D.EbS + 1;
            int Zeilen = CLife3D.LbZ - CLife3D.EbZ + 1;
            int Breite = BGlobals.GDIPlusClientSize.Width / (CL3DGlobals.Grafikmodus == (int)GlobalsStatisch.CLGR_Z_UND_L ? 2 : 1);
            // Starting from the largest entry, the size shrinks until the occupied box fits, using
            // half the width in CLGR_Z_UND_L mode. For example, with 40 x 30 occupied cells, an
            // 800 x 600 panel and sizes 20 and 25, 25 fails (1000 > 800) and 20 fits exactly.
            while (i > Min && (Spalten * Z_d[i] > Breite || Zeilen * Z_d[i] > BGlobals.GDIPlusClientSize.Height))
            {
                i--;
            }
            CL3DGlobals.Zellen_d = Z_d[i];
            CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d, 0);
            Fenstergroesse();
            // Centres the occupied box. For example, EbS 50, a window 40 cells wide and 20
            // occupied columns give MatrAusgNp.X = 50 + 1 - 10 = 41.
            CL3DGlobals.MatrAusgNp = new Point(CLife3D.EbS + 1 - (CL3DGlobals.FensterGr.X - Spalten) / 2,
                                               CLife3D.EbZ + 1 - (CL3DGlobals.FensterGr.Y - Zeilen) / 2);
        }

        #endregion
    }
}
