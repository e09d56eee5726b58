/*
 * Drives a tabbed dialog whose controls change shared CL3DGlobals fields while it is open. Its
 * pages cover program status, generation rules, search, shaping, sound and sounds. LoadHandler
 * labels the window and runs each page's Init method. During that first pass Ablaufdialog_Init is
 * still false, so Generationen_Init copies the rule settings into the Abbr snapshot fields before
 * LoadHandler sets the flag. Edits take effect at once, so OK only remembers the selected page,
 * while Abbrechen copies the Abbr fields back under the BPrj thread lock. A one-second timer from
 * Programm_Init refreshes status labels until FormClosed stops it, and the help handlers show
 * per-control strings or the topic page of the selected tab.
 */
namespace CL3D
{
  using System;
  using System.Drawing;
  using System.Media;
  using System.Windows.Forms;
  using zenraTra;

  // Funktionen des Dialogfensters Projekt->Ablaufsteuerung
  public partial class ABLAUF_DIALOG : Form
  {
    #region Fensterinit

    /// <summary>Fenstertexte, Hilfestrings und Werteanzeigen initialisieren.</summary>
    public void LoadHandler(object obj, EventArgs ea)
    {
      // Any exception during setup is logged through BPrj, and setup stops at the step that
      // failed.
      try
      {
        // When called from another thread, the call is queued to the UI thread with BeginInvoke
        // and returns at once, so the caller does not wait for the texts to be set.
        if (this.InvokeRequired)
        {
          LoadHandlerDelegate dialoginit = new LoadHandlerDelegate(this.LoadHandler);
          this.BeginInvoke(dialoginit, new object[] { obj, ea });

          return;
        }

        // Language settings are one-based while the text tables are indexed from zero; e.g.
        // User_Language 2 selects row 1.
        this.userlang = BGlobals.User_Language - 1;
        this.helplang = BGlobals.Help_Language - 1;
        // A help index above 5 falls back to the user language index; e.g. Help_Language 7 gives
        // 6, which is replaced by userlang.
        if (this.helplang > 5)
	      {
		  this.helplang = this.userlang; // Hilfestrings werden einsprachig definiert
	      }
        // DialogToolTip is null only on the first load of this form instance, so the saved page,
        // icon, tooltip and HelpProvider are set up once and later calls only refresh texts.
        if (DialogToolTip == null)
        {
          // Reopens on the page that OKButton_Click stored in AblaufDialogSeite.
          this.tabControl1.SelectedIndex = CL3DGlobals.AblaufDialogSeite;
          // Owner must be set when the dialog is shown, since both the icon here and the window
          // title below are taken from it.
          this.Icon = this.Owner.Icon;
          this.DialogToolTip = new ToolTip();
          this.DialogToolTip.AutoPopDelay = 5000;
          this.DialogToolTip.InitialDelay = 500;
          this.DialogToolTip.ReshowDelay = 500;
          this.DialogToolTip.ShowAlways = true;
          DialogHilfe = new System.Windows.Forms.HelpProvider();
        }
        this.Text = AD_Texte.Dialogtexte[userlang, (int)ABLAUF_DIALOG_TEXTE.Dialogtext.Fenster] + this.Owner.Text;
        this.Programm_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)ABLAUF_DIALOG_TEXTE.Dialogtext.Programm];
        this.Generationen_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)ABLAUF_DIALOG_TEXTE.Dialogtext.Generationen];
        this.Suchen_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)ABLAUF_DIALOG_TEXTE.Dialogtext.Suchen];
        this.Gestalten_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)ABLAUF_DIALOG_TEXTE.Dialogtext.Gestalten];
        this.Klang_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)ABLAUF_DIALOG_TEXTE.Dialogtext.Klang];
        this.Sounds_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)ABLAUF_DIALOG_TEXTE.Dialogtext.Sounds];
        this.OK.Text = AD_Texte.Basistexte[userlang, (int)BasisTexte.Uebernehmen, (int)BASIS_GLOBALS.Texte.Schaltertext];
        this.DialogToolTip.SetToolTip(this.OK,AD_Texte.Basistexte[userlang, (int)BasisTexte.Uebernehmen, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
        this.Abbrechen.Text = AD_Texte.Basistexte[userlang, (int)BasisTexte.Verwerfen, (int)BASIS_GLOBALS.Texte.Schaltertext];
        this.DialogToolTip.SetToolTip(this.Abbrechen,AD_Texte.Basistexte[userlang, (int)BasisTexte.Verwerfen, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
        this.Hilfe.Text = AD_Texte.Basistexte[userlang, (int)BasisTexte.Hilfe, (int)BASIS_GLOBALS.Texte.Schaltertext];
        this.DialogToolTip.SetToolTip(this.Hilfe,AD_Texte.Basistexte[userlang, (int)BasisTexte.Hilfe, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
        // Every page gets controls and texts filled; Generationen_Init also takes the cancel
        // snapshot at this point because Ablaufdialog_Init is still false.
        this.Programm_Init(true, true);
        this.Generationen_Init(true, true);
        this.Gestalten_Init(true, true);
        this.Suchen_Init(true, true);
        this.Klang_Init(true, true);
        this.Sounds_Init(true, true);
        // Set only after all page inits, so that later Generationen_Init calls keep the snapshot
        // taken for this opening; OK, Abbrechen and closing with X clear it again.
        this.CL3DGlobals.Ablaufdialog_Init = true;
      }
      catch (Exception e)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
      }
    }
    #endregion

    #region Verlassen

    /// <summary>(Programm) Hilfetext zum Element unter der Maus anzeigen</summary>
    /// <param name="sender">unbenutzt</param>
    /// <param name="hea">Mausposition der Hilfeanforderung</param>
    private void ABLAUF_DIALOG_HelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hea)
    {
      Control hrctr = null;
      TabPage tp = this.tabControl1.SelectedTab;
      // The pointer position is taken relative to the selected page to find which of its controls
      // lies under it.
      System.Drawing.Point hrpnt = tp.PointToClient(System.Windows.Forms.Control.MousePosition);
      // With no mouse button held, the request is answered for the focused control instead of the
      // control under the pointer.
      if (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.None)
      { // nicht durch F1 hervorgerufen
        hrctr = this.ActiveControl;
      }
      else if (tp.ClientRectangle.Contains(hrpnt))
      { // in der Dialogseite geklickt
        // Any exception in this lookup, such as no control under the pointer leaving hrctr null,
        // is swallowed, and hrctr keeps whatever was found before it.
        try
        {
          hrctr = tp.GetChildAtPoint(hrpnt);
          hrpnt = hrctr.PointToClient(System.Windows.Forms.Control.MousePosition);
          // A second level is probed so a control inside a GroupBox can be found; it wins only if
          // it has its own help string, otherwise the page-level control, e.g. the GroupBox, stays
          // chosen.
          Control subcontrol = hrctr.GetChildAtPoint(hrpnt);
          string hrstr = DialogHilfe.GetHelpString(subcontrol); // GroupBox, die auch helpstrings haben, enthält vorrang
          if (hrstr.Length != 0)
          { // entweder subcontrol mit eigenem hrstr
            hrctr = subcontrol; // oder has parent control control
          }
        }
        catch
        { // keine Element gefunden, in dem in dem p liegt
        }
      }
      else
      { // Titel, Rand- oder Seitenbalken, irgendwas geklickt
        // Outside the page, the event's own mouse position is checked against the form's direct
        // children.
        System.Drawing.Point p = this.PointToClient(hea.MousePos);
        hrctr = this.GetChildAtPoint(p);
      }
      // A non-empty help string is shown under the project title; an empty string, or an exception
      // with a known control, shows the NotNewHelp text instead, and with no control nothing is
      // shown.
      try
      {
        string hrstr = DialogHilfe.GetHelpString(hrctr);
        if (hrstr.Length != 0)
        {
          MessageBox.Show(hrstr, CLIFE3D_TEXTE.ProjektTexte[this.helplang,(int)CLIFE3D_TEXTE.Projekttext.Projekt], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
          MessageBox.Show(AD_Texte.Dialogtexte[this.helplang, (int)ABLAUF_DIALOG_TEXTE.Dialogtext.NotNewHelp], CLIFE3D_TEXTE.ProjektTexte[this.helplang,(int)CLIFE3D_TEXTE.Projekttext.Projekt], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch
      { // keine Werte übergeben
        if (hrctr != null)
        {
          MessageBox.Show(AD_Texte.Dialogtexte[this.helplang, (int)ABLAUF_DIALOG_TEXTE.Dialogtext.NotNewHelp], CLIFE3D_TEXTE.ProjektTexte[this.helplang,(int)CLIFE3D_TEXTE.Projekttext.Projekt], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      // Marks the request as handled so Windows Forms does no further help processing for it.
      hea.Handled = true;
    }

    /// <summary>(Programm) Fenster mit X schließen </summary>
    /// <param name="obj">unbenutzt</param>
    /// <param name="ea">unbenutzt</param>
    protected void ABLAUF_DIALOG_FormClosing(System.Object obj, FormClosingEventArgs ea)
    {
      // The main window's reference to this dialog is cleared first, so code there no longer
      // reaches a dialog that is closing. Closing with X also makes the next open take a fresh
      // cancel snapshot, as OK and Abbrechen do.
      CL3DGlobals.Color3DLIFE.Ablauf_Dialog = null;
      CL3DGlobals.Ablaufdialog_Init = false;
    }

    /// <summary>
    /// Runs after the window has closed: the timer is stopped and unhooked from AufrufeSekTimer
    /// before it is disposed, so no tick updates labels of a disposed form; then the tooltip, help
    /// provider and form are disposed.
    /// </summary>
    protected void ABLAUF_DIALOG_FormClosed(System.Object obj, FormClosedEventArgs ea)
    {
      try
      {
        this.CLifeSDlgSekTimer.Stop();
        this.CLifeSDlgSekTimer.Tick -= new EventHandler(AufrufeSekTimer);
        this.CLifeSDlgSekTimer.Dispose();
        // Programm_Init creates a timer only while this field is null.
        this.CLifeSDlgSekTimer = null;
        DialogToolTip.Dispose();
        DialogHilfe.Dispose();
        base.Dispose();
      }
      catch (Exception e)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
      }
    }

    /// <summary>(Programm) Fenster mit OK schließen </summary>
    /// <param name="sender">unbenutzt</param>
    /// <param name="e">unbenutzt</param>
    private void OKButton_Click(System.Object sender, System.EventArgs e)
    {
      try
      {
        // Settings were applied as they were edited, so OK only stores the current page for the
        // next LoadHandler and clears Ablaufdialog_Init so the next opening takes a new snapshot.
        this.CL3DGlobals.AblaufDialogSeite = this.tabControl1.SelectedIndex;
        this.CL3DGlobals.Ablaufdialog_Init = false;
        this.Close();
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
    }

    /// <summary>Fenstereigenschaften wiederherstellen und schließen</summary>
    /// <param name="sender">unbenutzt</param>
    /// <param name="e">unbenutzt</param>
      private void AbbrechenButton_Click(System.Object sender, System.EventArgs e)
      {
        try
        {
          // The restore runs under the BPrj thread lock so other code using the same lock does not
          // see a half-restored set; the finally block releases the lock even if restoring throws.
          BGlobals.BPrj.ThreadSynchroStart();
          CL3DGlobals.RRLeben = CL3DGlobals.AbbrRRLeben;
          CL3DGlobals.RRNeue = CL3DGlobals.AbbrRRNeue;
          CL3DGlobals.Mindestzeit = CL3DGlobals.AbbrMindestzeit;
          CL3DGlobals.Schrittweite = CL3DGlobals.AbbrSchrittweite;
          CL3DGlobals.RRIndex = CL3DGlobals.AbbrRRIndex;
          // Entries 0 to 24, 25 in all, match the range Generationen_Init copies into AbbrRRAdr;
          // each entry is emptied with Remove and refilled with Insert at position 0.
          for (int i = 0; i <= 24; i++)
          {
            CL3DGlobals.RRAdr[i].Remove(0, CL3DGlobals.RRAdr[i].Length);
            CL3DGlobals.RRAdr[i].Insert(0, CL3DGlobals.AbbrRRAdr[i]);
          }
          
          // The remaining Abbr fields are copied back one to one; a field left out here would keep
          // its edited value after Abbrechen.
          CL3DGlobals.Gestalten = CL3DGlobals.AbbrGestalten;
          CL3DGlobals.ausRRListe = CL3DGlobals.AbbrausRRListe;
          CL3DGlobals.Schrw_Leben = CL3DGlobals.AbbrSchrw_Leben;
          CL3DGlobals.Schrw_Neue = CL3DGlobals.AbbrSchrw_Neue;
          CL3DGlobals.Schrw_Zufall = CL3DGlobals.AbbrSchrw_Zufall;
          CL3DGlobals.Gen_Wechsel = CL3DGlobals.AbbrGen_Wechsel;
          CL3DGlobals.Gen_Ende = CL3DGlobals.AbbrGen_Ende;
          CL3DGlobals.Gen0_Nachfrage = CL3DGlobals.AbbrGen0_Nachfrage;
          CL3DGlobals.Suchen_Farbtiefe = CL3DGlobals.AbbrSuchen_Farbtiefe;
          CL3DGlobals.Suchen_Speichern = CL3DGlobals.AbbrSuchen_Speichern;
          CL3DGlobals.ClKlangtakt = CL3DGlobals.AbbrClKlangtakt;
          CL3DGlobals.ClKlangmodus = CL3DGlobals.AbbrClKlangmodus;
          CL3DGlobals.Musterausgabe = CL3DGlobals.AbbrMusterausgabe;
          CL3DGlobals.ClLeerfeldpos = CL3DGlobals.AbbrClLeerfeldpos;
          CL3DGlobals.ClKlangtiefe = CL3DGlobals.AbbrClKlangtiefe;
          CL3DGlobals.ClSounds = CL3DGlobals.AbbrClSounds;
          CL3DGlobals.ClGrafikklangInit = (int)CLGrafikklangInit.Klangfeld;
          CL3DGlobals.Ablaufdialog_Init = false;
          this.Close();
        }
        catch (Exception eg)
        {
          BGlobals.BPrj.Ausnahmeprotokollierung(eg, true);
        }
        finally
        {
          BGlobals.BPrj.ThreadSynchroEnde();
        }
      }

    /// <summary>(Programm) Hilfedatei zu diesem Dialog aufrufen</summary>
    /// <remarks>Aufruf über den Schalter Hilfe</remarks>
    /// <param name="sender">unbenutzt</param>
    /// <param name="e">unbenutzt</param>
    private void HilfeButton_Click(System.Object sender, System.EventArgs e)
    {
      // Every page opens the same language-dependent .chm file and differs only in the topic
      // passed to Help.ShowHelp, built from urlpart plus an htm name.
      const string urlpart="html/";
      const string hlpfil = "Universum_des_Lebens_5_1_";
      const int sonstigeSprache = 7;
      string hilfequelle;
      // The selected tab decides the topic; if it is none of the six pages listed, no help is
      // shown.
      TabPage tp = this.tabControl1.SelectedTab;
      if (tp == this.Programm_TabPage)
      {
        // Help_Language picks the file; sonstigeSprache 7 selects other.chm, and a value matched
        // by no case returns without opening help.
        switch (BGlobals.Help_Language)
        {
          case (int)BasisTexte.deutsch: hilfequelle = hlpfil + "Deutsch.chm";
              break;
          case (int)BasisTexte.englisch: hilfequelle = hlpfil + "English.chm";
              break;
          case (int)BasisTexte.spanisch: hilfequelle = hlpfil + "Spanish.chm";
              break;
          case (int)BasisTexte.portugiesisch: hilfequelle = hlpfil + "Portuguese.chm";
              break;
          case (int)BasisTexte.italienisch: hilfequelle = hlpfil + "Italian.chm";
              break;
          case (int)BasisTexte.franzoesisch: hilfequelle = hlpfil + "French.chm";
              break;
          case sonstigeSprache: hilfequelle = hlpfil + "other.chm";
              break;
          default:
              return;
        }
        Help.ShowHelp(this, hilfequelle, urlpart + "clifprogramm.htm");
      }
      else if (tp == this.Generationen_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case (int)BasisTexte.deutsch: hilfequelle = hlpfil + "Deutsch.chm";
              break;
          case (int)BasisTexte.englisch: hilfequelle = hlpfil + "English.chm";
              break;
          case (int)BasisTexte.spanisch: hilfequelle = hlpfil + "Spanish.chm";
              break;
          case (int)BasisTexte.portugiesisch: hilfequelle = hlpfil + "Portuguese.chm";
              break;
          case (int)BasisTexte.italienisch: hilfequelle = hlpfil + "Italian.chm";
              break;
          case (int)BasisTexte.franzoesisch: hilfequelle = hlpfil + "French.chm";
              break;
          case sonstigeSprache: hilfequelle = hlpfil + "other.chm";
              break;
          default:
              return;
        }
        Help.ShowHelp(this, hilfequelle, urlpart + "clif4egc.htm");
      }
      else if (tp == this.Gestalten_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case (int)BasisTexte.deutsch: hilfequelle = hlpfil + "Deutsch.chm";
              break;
          case (int)BasisTexte.englisch: hilfequelle = hlpfil + "English.chm";
              break;
          case (int)BasisTexte.spanisch: hilfequelle = hlpfil + "Spanish.chm";
              break;
          case (int)BasisTexte.portugiesisch: hilfequelle = hlpfil + "Portuguese.chm";
              break;
          case (int)BasisTexte.italienisch: hilfequelle = hlpfil + "Italian.chm";
              break;
          case (int)BasisTexte.franzoesisch: hilfequelle = hlpfil + "French.chm";
              break;
          case sonstigeSprache: hilfequelle = hlpfil + "other.chm";
              break;
          default:
              return;
        }
        Help.ShowHelp(this, hilfequelle, urlpart + "clif66cu.htm");
      }
      else if (tp == this.Suchen_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case (int)BasisTexte.deutsch: hilfequelle = hlpfil + "Deutsch.chm";
              break;
          case (int)BasisTexte.englisch: hilfequelle = hlpfil + "English.chm";
              break;
          case (int)BasisTexte.spanisch: hilfequelle = hlpfil + "Spanish.chm";
              break;
          case (int)BasisTexte.portugiesisch: hilfequelle = hlpfil + "Portuguese.chm";
              break;
          case (int)BasisTexte.italienisch: hilfequelle = hlpfil + "Italian.chm";
              break;
          case (int)BasisTexte.franzoesisch: hilfequelle = hlpfil + "French.chm";
              break;
          case sonstigeSprache: hilfequelle = hlpfil + "other.chm";
              break;
          default:
              return;
        }
        Help.ShowHelp(this, hilfequelle, urlpart + "clif3dsuchen.htm");
      }
      else if (tp == this.Klang_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case (int)BasisTexte.deutsch: hilfequelle = hlpfil + "Deutsch.chm";
              break;
          case (int)BasisTexte.englisch: hilfequelle = hlpfil + "English.chm";
              break;
          case (int)BasisTexte.spanisch: hilfequelle = hlpfil + "Spanish.chm";
              break;
          case (int)BasisTexte.portugiesisch: hilfequelle = hlpfil + "Portuguese.chm";
              break;
          case (int)BasisTexte.italienisch: hilfequelle = hlpfil + "Italian.chm";
              break;
          case (int)BasisTexte.franzoesisch: hilfequelle = hlpfil + "French.chm";
              break;
          case sonstigeSprache: hilfequelle = hlpfil + "other.chm";
              break;
          default:
              return;
        }
        Help.ShowHelp(this, hilfequelle, urlpart + "clif2up1.htm");
      }
      else if (tp == this.Sounds_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case (int)BasisTexte.deutsch: hilfequelle = hlpfil + "Deutsch.chm";
              break;
          case (int)BasisTexte.englisch: hilfequelle = hlpfil + "English.chm";
              break;
          case (int)BasisTexte.spanisch: hilfequelle = hlpfil + "Spanish.chm";
              break;
          case (int)BasisTexte.portugiesisch: hilfequelle = hlpfil + "Portuguese.chm";
              break;
          case (int)BasisTexte.italienisch: hilfequelle = hlpfil + "Italian.chm";
              break;
          case (int)BasisTexte.franzoesisch: hilfequelle = hlpfil + "French.chm";
              break;
          case sonstigeSprache: hilfequelle = hlpfil + "other.chm";
              break;
          default:
              return;
        }
          Help.ShowHelp(this, hilfequelle, urlpart + "clif05gr.htm");
      }
    }
    #endregion
    #region Seite-Programm

    /// <summary>(Programm) Dialogseitenanzeige und Dialogtexte initialisieren</summary>
    /// <param name="Kontrollen_Init">unbenutzt</param>
    /// <param name="Text_Init">setzt Fenstertexte neu</param>
    public void Programm_Init(bool Kontrollen_Init, bool Text_Init)
    {
      try
      {
        // As in LoadHandler, a call from another thread is queued with BeginInvoke and returns
        // before the page is set up.
        if (this.InvokeRequired)
        {
          DialogDelegate dialoginit = new DialogDelegate(this.Programm_Init);
          this.BeginInvoke(dialoginit, new object[] { Kontrollen_Init, Text_Init });

          return;
        }
        
        // ProgrammInit is true while the page is set up and is reset on both the normal and the
        // exception path.
        this.ProgrammInit = true;

        // The timer is created and started once per form and ticks about every 1000 ms on the UI
        // thread, running AufrufeSekTimer until FormClosed stops it.
        if (CLifeSDlgSekTimer == null)
        {
          this.CLifeSDlgSekTimer = new Timer();
          this.CLifeSDlgSekTimer.Interval = 1000;
          this.CLifeSDlgSekTimer.Tick += new EventHandler(AufrufeSekTimer);
          this.CLifeSDlgSekTimer.Start();
        }

        // With Text_Init false, only the flag and timer setup above run.
        if (Text_Init)
        {
          this.PauseButton.Text = AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Pause, (int)BASIS_GLOBALS.Texte.Schaltertext];
          this.DialogToolTip.SetToolTip(this.PauseButton, AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Pause, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
          this.DialogHilfe.SetHelpString(this.PauseButton,AD_Texte.ProgrammDlg_Texte[helplang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Pause, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlgButtonTexte.Helptext]);
          // SetShowHelp false keeps the HelpProvider from answering F1 itself;
          // ABLAUF_DIALOG_HelpRequested reads the stored string back and shows it.
          this.DialogHilfe.SetShowHelp(this.PauseButton,false);
          this.AufrufeGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Aufrufe, (int)BASIS_GLOBALS.Texte.Schaltertext];
          this.DialogToolTip.SetToolTip(this.AufrufeLabel, AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Aufrufe, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
          this.EbenenGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Ebenen, (int)BASIS_GLOBALS.Texte.Schaltertext];
          this.DialogToolTip.SetToolTip(this.EbenenLabel, AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Ebenen, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
          this.SpeicherbedarfGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Bedarf, (int)BASIS_GLOBALS.Texte.Schaltertext];
          this.DialogToolTip.SetToolTip(this.SpeicherbedarfLabel, AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Bedarf ,(int)BASIS_GLOBALS.Texte.Tooltiptext]);
          this.CLifeTheaterGroupBox.Visible = false;
            this.InfoButton.Text = AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Info, (int)BASIS_GLOBALS.Texte.Schaltertext];
            this.DialogToolTip.SetToolTip(this.InfoButton, AD_Texte.ProgrammDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.ProgrammDlg.Info, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
        }
        this.ProgrammInit = false;
      }
      catch (Exception e)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
        this.ProgrammInit = false;
      }
    }

    /// <summary>(Programm) Programminformationen anzeigen</summary>
    /// <param name="obj">unbenutzt</param>
    /// <param name="ea">unbenutzt</param>
    private void AufrufeSekTimer(object obj, EventArgs ea)
    {
      // Ebenen_Ausgaben is read and reset on each tick, so the label shows the count gathered
      // since the previous tick; e.g. 37 accumulated outputs show as 37 and counting restarts at
      // 0.
      this.AufrufeLabel.Text = CL3DGlobals.Ebenen_Ausgaben.ToString();
      CL3DGlobals.Ebenen_Ausgaben = 0;
      this.EbenenLabel.Text = CL3DGlobals.Color3DLIFE.CLife3D.MatrixEbenen.ToString();
      // Format F1 keeps one decimal, e.g. 12.345 shows as 12.3 MB, with the current culture's
      // decimal separator.
      this.SpeicherbedarfLabel.Text = CL3DGlobals.Matrix_Speicherbedarf.ToString("F1") + " MB";
    }

    /// <summary>(Programm) Berechnung starten und pausieren</summary>
    /// <remarks>Über den Schalter Pause, hat den gleichen Effekt wie Strg+Esc, aber zusätzlich Sofortanzeige bei Stop</remarks>
    private void PauseButton_Click(System.Object sender, System.EventArgs e)
    {
      // When Aktion is 4, the first item of the first main menu entry is clicked twice, otherwise
      // once; the menu is addressed by position, so reordering it changes what this button does.
      if (CL3DGlobals.Aktion == 4)
	    {
        this.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
      }
      this.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
    }

    /// <summary>(Programm) öffnet die Informationsfensterseite</summary>
    private void InfoButton_Click(object sender, EventArgs e)
    {
      // Also addressed by position: the sixth item of the third main menu entry.
      this.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[5].PerformClick();
    }
    #endregion
    #region Seite-Generationen

    /// <summary>(Generationen) Dialogseitenanzeige und Dialogtexte initialisieren</summary>
    /// <param name="Kontrollen_Init">Kontrolle wird initialisiert, falls sie gelöscht wurde</param>
    /// <param name="Text_Init">setzt Fenstertexte neu</param>
    public void Generationen_Init(bool Kontrollen_Init, bool Text_Init)
    { int i;
      
      try
      {
        if (this.InvokeRequired)
        {
          DialogDelegate dialoginit = new DialogDelegate(this.Generationen_Init);
          this.BeginInvoke(dialoginit, new object[] { Kontrollen_Init, Text_Init });
          
          return;
        }
        
        // GenerationenInit stays true while controls are filled, so
        // Rechenregel_ComboBox_SelectedIndexChanged ignores events raised by Items.Clear, AddRange
        // and setting Text.
        this.GenerationenInit = true;

    	  // In the test version, loading and saving rule files is disabled and DropDownList stops
    	  // typing, so only listed rules can be chosen.
    	  if(BGlobals.TESTVERSION)
	      { // keine externe Daten laden (für andere Programme unbrauchbar)
	        this.RR_Laden_Button.Enabled = this.RR_Speichern_Button.Enabled = false;
    		  this.Rechenregel_ComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
 	      }
        if (Kontrollen_Init)
        {
          Schrittweite_TextBox.Text = CL3DGlobals.Schrittweite.ToString();
          Mindestzeit_TextBox.Text = CL3DGlobals.Mindestzeit.ToString();
          
          // Scroll bar values are capped at Maximum while the text box keeps the exact value; e.g.
          // Schrittweite 150 with Maximum 100 puts the bar at 100 and the box at 150.
          if (CL3DGlobals.Schrittweite <= Schrittweite_ScrollBar.Maximum)
          {
            Schrittweite_ScrollBar.Value = CL3DGlobals.Schrittweite;
          }
          else
          {
            Schrittweite_ScrollBar.Value = Schrittweite_ScrollBar.Maximum;
          }
          if (CL3DGlobals.Mindestzeit <= Mindestzeit_ScrollBar.Maximum)
          {
            Mindestzeit_ScrollBar.Value = CL3DGlobals.Mindestzeit;
          }
          else
          {
            Mindestzeit_ScrollBar.Value = Mindestzeit_ScrollBar.Maximum;
          }
          
          // The list is rebuilt from all RRAdr entries, and the shown text is set to the active
          // entry at RRIndex.
          Rechenregel_ComboBox.Items.Clear();
          Rechenregel_ComboBox.Items.AddRange(CL3DGlobals.RRAdr);
          Rechenregel_ComboBox.Text = CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString();
          RRDateiname_Label.TextAlign = ContentAlignment.MiddleCenter;
          RRDateiname_Label.Text = CL3DGlobals.RRDateititel.ToString();
        }
        if (Text_Init)
        {
          this.Rechenregel_GroupBox.Text = AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Rechenregel,(int)BASIS_GLOBALS.Texte.Schaltertext];
          this.DialogToolTip.SetToolTip(this.Rechenregel_ComboBox, AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Rechenregel, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
          this.DialogHilfe.SetHelpString(this.Rechenregel_ComboBox, AD_Texte.GenerationenDlg_Texte[helplang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Rechenregel, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlgButtonTexte.Helptext]);
          this.DialogHilfe.SetShowHelp(this.Rechenregel_ComboBox, false);
          this.Schrittweite_GroupBox.Text = AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Schrittweite, (int)BASIS_GLOBALS.Texte.Schaltertext];
          this.DialogToolTip.SetToolTip(this.Schrittweite_TextBox, AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Schrittweite, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
          this.DialogHilfe.SetHelpString(this.Schrittweite_TextBox, AD_Texte.GenerationenDlg_Texte[helplang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Schrittweite, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlgButtonTexte.Helptext]);
          this.DialogHilfe.SetShowHelp(this.Schrittweite_TextBox, false);
          this.Mindestzeit_GroupBox.Text = AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Mindestzeit, (int)BASIS_GLOBALS.Texte.Schaltertext];
          this.DialogToolTip.SetToolTip(this.Mindestzeit_TextBox, AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Mindestzeit, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
          this.DialogHilfe.SetHelpString(this.Mindestzeit_TextBox, AD_Texte.GenerationenDlg_Texte[helplang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Mindestzeit, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlgButtonTexte.Helptext]);
          this.DialogHilfe.SetShowHelp(this.Mindestzeit_TextBox, false);
          this.RR_Speichern_Button.Text = AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Speichern, (int)BASIS_GLOBALS.Texte.Schaltertext];
          this.DialogToolTip.SetToolTip(this.RR_Speichern_Button, AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Speichern, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
          this.DialogHilfe.SetHelpString(this.RR_Speichern_Button, AD_Texte.GenerationenDlg_Texte[helplang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Speichern, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlgButtonTexte.Helptext]);
          this.DialogHilfe.SetShowHelp(this.RR_Speichern_Button, false);
          this.RR_Laden_Button.Text = AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Laden, (int)BASIS_GLOBALS.Texte.Schaltertext];
          this.DialogToolTip.SetToolTip(this.RR_Laden_Button, AD_Texte.GenerationenDlg_Texte[userlang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Laden, (int)BASIS_GLOBALS.Texte.Tooltiptext]);
          this.DialogHilfe.SetHelpString(this.RR_Laden_Button, AD_Texte.GenerationenDlg_Texte[helplang, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlg.Laden, (int)ABLAUF_DIALOG_TEXTE.GenerationenDlgButtonTexte.Helptext]);
          this.DialogHilfe.SetShowHelp(this.RR_Laden_Button, false);
        }
        
        // The snapshot for Abbrechen is taken only while Ablaufdialog_Init is false, during the
        // first setup of an opening, so later refreshes do not overwrite the values to restore.
        if (!CL3DGlobals.Ablaufdialog_Init)
        {  // Initialisierung beim Öffnen erforderlich
          CL3DGlobals.AbbrRRLeben = CL3DGlobals.RRLeben;
          CL3DGlobals.AbbrRRNeue = CL3DGlobals.RRNeue;
          CL3DGlobals.AbbrMindestzeit = CL3DGlobals.Mindestzeit;
          CL3DGlobals.AbbrSchrittweite = CL3DGlobals.Schrittweite;
          CL3DGlobals.AbbrRRIndex = CL3DGlobals.RRIndex;
          for (i = 0; i <= 24; i++)
          {
            // Each of the 25 entries is stored as its text, the same range AbbrechenButton_Click
            // writes back.
            CL3DGlobals.AbbrRRAdr[i] = CL3DGlobals.RRAdr[i].ToString();
          }
        }
        this.GenerationenInit = false;
      }
      catch (Exception e)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
        this.GenerationenInit = false;
      }
    }

    /// <summary>(Generationen) Aktive Rechenregel ändern</summary>
    /// <remarks>beim Ausw&auml;hlen</remarks>
  	private void Rechenregel_ComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    { String rrliste;
      // Ignored while the page is being filled and when the selection equals the active rule; the
      // second check also makes the revert below end without further work.
      if (!GenerationenInit)
	    {
    		if (CL3DGlobals.RRIndex != this.Rechenregel_ComboBox.SelectedIndex)
	    	{
          BGlobals.BPrj.ThreadSynchroStart();
          try
          {
          rrliste = Rechenregel_ComboBox.SelectedItem.ToString();
          // RREingUmw parses the rule text into RRLeben and RRNeue by reference and reports
          // success; only on success does RRIndex move to the new selection.
          if (this.CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, rrliste))
    			{
            CL3DGlobals.RRIndex = this.Rechenregel_ComboBox.SelectedIndex;
				    //--- Vorkehrungen bei Abbruch treffen  
			      this.CL3DGlobals.Ende = false;
      			CL3DGlobals.konstant = false;
			      CL3DGlobals.alternierend = false;
          }
          else
	        { // Auswahl verwerfen
	          // Setting SelectedIndex back raises this handler again, but the index then equals
	          // RRIndex and nothing else happens.
	          this.Rechenregel_ComboBox.SelectedIndex = CL3DGlobals.RRIndex;
          }
          }
          finally
          {
          BGlobals.BPrj.ThreadSynchroEnde();
          }
        }
    	}
    }

    /// <summary>(Generationen) ge0nderte Rechenregel &uuml;bernehmen</summary>
    /// <remarks>Texteingabe wird bei Fokusverlust &uuml;bernommen</remarks>
    private void Rechenregel_ComboBox_LostFocus(System.Object sender, System.EventArgs e)
    {
      string rrliste;
      BGlobals.BPrj.ThreadSynchroStart();
      try
      {
      // Typed rule text is committed when focus leaves, under the same thread lock as a selection
      // change.
      rrliste = Rechenregel_ComboBox.Text;
      if (this.CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, rrliste))
      {
        // GenerationenInit is raised around RemoveAt and Insert so the index changes they cause do
        // not run the selection handler; the edited text replaces the entry at RRIndex both in the
        // list and in RRAdr.
        this.GenerationenInit = true;
        this.Rechenregel_ComboBox.Items.RemoveAt(CL3DGlobals.RRIndex);
        this.Rechenregel_ComboBox.Items.Insert(CL3DGlobals.RRIndex,rrliste);
        this.Rechenregel_ComboBox.Text = rrliste;
        this.GenerationenInit = false;
        CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Remove(0, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Length);
        CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Insert(0, rrliste);
        //--- Vorkehrungen bei Abbruch treffen  
        this.CL3DGlobals.Ende = false;
        CL3DGlobals.konstant = false;
        CL3DGlobals.alternierend = false;
      }
      else
      { // Eingabe verwerfen
        // Text that does not parse beeps and the box shows the active list item again; RRAdr and
        // RRIndex are not touched.
        SystemSounds.Hand.Play();
        this.Rechenregel_ComboBox.Text = this.Rechenregel_ComboBox.Items[CL3DGlobals.RRIndex].ToString();
      }
      }
      finally
      {
      BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>(Generationen) Rechenregel in eigener Datei speichern</summary>
    private void RR_Speichern_Button_Click(System.Object sender, System.EventArgs e)
    { Boolean fehler = true;
      // fehler starts true and is not read after saving.
      CL3DGlobals.Color3DLIFE.CL3DProcs.RR_Datei(false,ref fehler); // speichern
    }
    
    /// <summary>(Generationen) Liest eigene Datei mit Rechenregeln</summary>
    private void RR_Laden_Button_Click(System.Object sender, System.EventArgs e)
    { bool fehler = true;
      CL3DGlobals.Color3DLIFE.CL3DProcs.RR_Datei(true, ref fehler); // laden
      // fehler starts true, so the box is refreshed only when RR_Datei sets it false, and then
      // shows the item at RRIndex.
      if (!fehler)
      {
        this.Rechenregel_ComboBox.Text = this.Rechenregel_ComboBox.Items[CL3DGlobals.RRIndex].ToString();
      }
    }
    #endregion
  }
}
