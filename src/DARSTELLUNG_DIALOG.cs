/*
 * Provides a settings dialog whose tab pages edit display options kept in the static fields of
 * CL3DGlobals. LoadHandler localizes the captions and calls each page's Init method. While
 * Darstellungdialog_Init is still false, those Init methods copy the current globals into the
 * matching Abbr fields, which serve as a snapshot. Control handlers write their changes straight
 * into the globals. OK therefore only records the selected tab and clears the flag, while
 * Abbrechen copies every snapshot back under the thread lock. The flag must be cleared again on
 * close so that the next opening takes a new snapshot.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.DirectX.DirectSound;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using zenraTra;


namespace CL3D
{
    /// <summary>
    ///     allgemeine Darstellungsoptionen (Dialogbox) </summary>
    public	partial class DARSTELLUNG_DIALOG : Form
    {
	/// <summary>
	/// Runs when the form loads. It must run on the UI thread before the tab-change handler does
	/// anything, because that handler waits for the init flag that is set at the end of this
	/// method.
	/// </summary>
	public	void LoadHandler(object obj, EventArgs ea)
	{
	    try {
	    // Called from another thread, the method queues itself with BeginInvoke and returns at
	    // once, so the work happens later and asynchronously on the UI thread.
	    if(InvokeRequired)
	    {
		LoadHandlerDelegate	D	= new LoadHandlerDelegate(LoadHandler);
		BeginInvoke(D, new Object[] {obj, ea});
		return;
	    }

	    // The language settings are 1-based and the text tables are 0-based. A help language above
	    // 6 falls back to the user language. For example, Help_Language 7 gives helplang 6, which
	    // is above 5, so helplang becomes userlang.
	    userlang	= BGlobals.User_Language - 1;
	    helplang	= BGlobals.Help_Language - 1;
	    if(helplang > 5)
		helplang	= userlang;
 
	    // A null tooltip marks the first load of this instance. Only then is the last tab chosen
	    // with OK restored, and the tooltip and help provider created once for all pages.
	    if(DialogToolTip == null)
	    {
		// Setting SelectedIndex here fires tabControl1_SelectedIndexChanged, which returns early
		// because the init flag is still false.
		tabControl1.SelectedIndex = CL3DGlobals.DarstellungDialogSeite;
		// Owner must be set before loading, because both the icon and the title suffix are read
		// from it. Any exception here ends in the logging catch.
		this.Icon = Owner.Icon;
		DialogToolTip	= new System.Windows.Forms.ToolTip();
		DialogToolTip.AutoPopDelay	= 5000;
		DialogToolTip.InitialDelay	= 500;
		DialogToolTip.ReshowDelay	= 500;
		DialogToolTip.ShowAlways	= true;

		DialogHilfe	= new System.Windows.Forms.HelpProvider();
	    }

	    this.Text					= DD_Texte.Dialogtexte[userlang, 0] + Owner.Text;
	    this.Grafik_TabPage.Text	= DD_Texte.Dialogtexte[userlang, 1];
	    this.Grafik_3D_TabPage.Text	= "3D-" + DD_Texte.Dialogtexte[userlang, 1];
	    this.Farben_TabPage.Text	= DD_Texte.Dialogtexte[userlang, 2];
	    this.Palette_TabPage.Text	= DD_Texte.Dialogtexte[userlang, 3];
	    this.Ebenen_TabPage.Text	= DD_Texte.Dialogtexte[userlang, 4];
	    this.Klanggrafik_TabPage.Text	= DD_Texte.Dialogtexte[userlang, 5];

	    // Each Basistexte entry has the caption at index 0 and the tooltip at index 1.
	    this.OK.Text				= DD_Texte.Basistexte[userlang, 0, 0];
	    DialogToolTip.SetToolTip(this.OK,DD_Texte.Basistexte[userlang, 0, 1]);
	    this.Abbrechen.Text			= DD_Texte.Basistexte[userlang, 1, 0];
	    DialogToolTip.SetToolTip(this.Abbrechen,DD_Texte.Basistexte[userlang, 1, 1]);
	    this.Hilfe.Text				= DD_Texte.Basistexte[userlang, 2, 0];
	    DialogToolTip.SetToolTip(this.Hilfe,DD_Texte.Basistexte[userlang, 2, 1]);

	    // All pages are filled with both controls and texts. The init flag is still false at this
	    // point, so each Init also stores its snapshot values for Abbrechen.
	    Grafik_Init(true, true);
	    Grafik_3D_Init(true, true);
	    Farben_Init(true, true);
	    Palette_Init(true, true, true);
	    Ebenen_Init(true, true);
	    Klanggrafik_Init(true, true);

	    // Set last, so that later Init calls from tab changes do not overwrite the snapshot taken
	    // above.
	    CL3DGlobals.Darstellungdialog_Init	= true;
	    } //Try
	    catch(Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
	}
	/// <summary>
	/// Finds the control the help request refers to and shows its help string in a message box. It
	/// marks the event handled so that no further help processing follows.
	/// </summary>
	private void DARSTELLUNG_DIALOG_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hea) {
	    Control ctl = null;
	    TabPage tabpg = tabControl1.SelectedTab;
	    System.Drawing.Point pt = tabpg.PointToClient(Control.MousePosition);
	    // A default MouseButtons value is None. With no button pressed the request came from F1,
	    // so the focused control is used.
	    if(Control.MouseButtons == new System.Windows.Forms.MouseButtons()) {
		// Beim Betätigen von F1 kommt Control.MouseButtons == 0.
		ctl = ActiveControl;
	    } else if(tabpg.ClientRectangle.Contains(pt)) {
		// If GetChildAtPoint finds nothing, or the nested control has no help string, an exception
		// lands in the empty catch. ctl then keeps the control found on the page so far, which may
		// be null.
		try {
		    // Hier kommen wir hin wenn die F1-Taste losgelassen wurde aber auch bei den ? Buttons.
		    // Control finden auf der Seite.
		    ctl = tabpg.GetChildAtPoint(pt);
		    // Das Control zu dem Punkt in der Seite finden.
		    // Evtl. das Control im Control finden.
		    // Damit z. B. die Buttons im Panel erkannt werden.
		    pt = ctl.PointToClient(Control.MousePosition);
		    Control childctl = ctl.GetChildAtPoint(pt);
		    string str = DialogHilfe.GetHelpString(childctl);
		    // The nested control, such as a button inside a panel, replaces the outer one only
		    // when it has its own help text.
		    if(str.Length > 0) {
			ctl = childctl;
		    }
		} catch {
		}
	    } else {
		// Wir sind im Dialog außerhalb der Seitencontrols beim Drücken der F1-Taste. Welches Control.
		pt = this.PointToClient(hea.MousePos);
		// The point is outside the page, for example over the OK button, so the search uses the
		// dialog's own children.
		ctl = GetChildAtPoint(pt);
	    }
	    // A control with an empty help string gets the general text at index 6. If the lookup
	    // throws, for example on a null string, the general text is shown only when a control was
	    // found, and nothing is shown otherwise.
	    try {
		string str = DialogHilfe.GetHelpString(ctl);
		if(str.Length > 0) {
		    MessageBox.Show(str, CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}
		 else {
		    MessageBox.Show(DD_Texte.Dialogtexte[helplang, 6], CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}
	    } catch {
		if(ctl != null) {
		    MessageBox.Show(DD_Texte.Dialogtexte[helplang, 6], CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}
	    }
	    // Marks the request handled so that it is not passed on to the owner form.
	    hea.Handled = true;
	}
	/// <summary>
	/// Clears the owner's reference so that a new dialog is created next time, and the init flag
	/// so that, as after OK or Abbrechen, the next open takes a new snapshot.
	/// </summary>
	protected	void DARSTELLUNG_DIALOG_FormClosing(object obj, FormClosingEventArgs ea)
	{
	    //Bedient das Ereignis FormClosing.
	    CL3DGlobals.Color3DLIFE.Darstellung_Dialog	= null;
	    CL3DGlobals.Darstellungdialog_Init = false;
	}

	/// <summary>
	/// Releases the tooltip and help provider that LoadHandler created, then the form itself.
	/// </summary>
	protected	void DARSTELLUNG_DIALOG_FormClosed(object obj, FormClosedEventArgs ea)
	{
	    DialogToolTip.Dispose();
	    DialogHilfe.Dispose();
	    base.Dispose();
	}

	private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
	{
	    // Ignores tab changes made during loading, including the one caused by restoring the saved
	    // tab index.
	    if(!CL3DGlobals.Darstellungdialog_Init)
		return;

	    // Index 0 resynchronizes the palette list box from PalettenListenIndex. Index 2 refreshes
	    // the palette page's controls and third option but not its texts.
	    if(tabControl1.SelectedIndex == 0)
		Paletten_ListBox.SelectedIndex	= CL3DGlobals.PalettenListenIndex;
	    else if(tabControl1.SelectedIndex == 2)
		Palette_Init(true, false, true);
	}
	/// <summary>
	/// The handlers have already written each change into the globals, so OK only stores the tab to
	/// reopen and clears the flag so that the next opening takes a fresh snapshot.
	/// </summary>
	private void OKButton_Click(object sender, System.EventArgs e)
	{
	    try {
		CL3DGlobals.DarstellungDialogSeite	= tabControl1.SelectedIndex;
		CL3DGlobals.Darstellungdialog_Init = false;
		Close();
	    } //Try
	    catch(Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
	}
	/// <summary>
	/// Restores every global that the Init methods saved in their Abbr fields. The thread lock
	/// keeps other threads from reading a half-restored state, and the outer finally releases it
	/// even when an exception is logged.
	/// </summary>
	private void AbbrechenButton_Click(object sender, System.EventArgs e)
	{
	    int	u;

	    try {
		try {
		BGlobals.BPrj.ThreadSynchroStart();
		CL3DGlobals.Grafikmodus			= CL3DGlobals.AbbrGrafikmodus;
		CL3DGlobals.Zellen_d			= CL3DGlobals.AbbrZellen_d;
		CL3DGlobals.ZPGrvar				= CL3DGlobals.AbbrZPGrvar;
		CL3DGlobals.ZPGrkleiner1		= CL3DGlobals.AbbrZPGrkleiner1;
		CL3DGlobals.Dezimaler_Z_d		= CL3DGlobals.AbbrDezimaler_Z_d;
		// Passes the restored cell diameter to Zellen_d_Array_Index along with 0, after the
		// diameter-related flags have been restored.
		CL3DGlobals.Color3DLIFE.CL3DProcs.Zellen_d_Array_Index(ref CL3DGlobals.Zellen_d , 0);
		CL3DGlobals.PalettenListenIndex	= CL3DGlobals.AbbrPalettenListenIndex;
		// A palette index below 4 sets all three step widths to 12 and clears both base-color
		// flags. Other indices derive them from ZellenPal through Palettenwerte. The snapshot
		// assignments that follow then set the same step widths and flags again, so they decide
		// the final values.
		if(CL3DGlobals.PalettenListenIndex	< 4)
		    {
		    CL3DGlobals.Farbschrw_rot				= CL3DGlobals.Farbschrw_gruen = CL3DGlobals.Farbschrw_blau = 12;
		    CL3DGlobals.eine_Grundfarbe				= false;
		    CL3DGlobals.Grundfarben_fortlaufend		= false;

		    }
		else
		    {
		    Palettenwerte(CL3DGlobals.ZellenPal, ref CL3DGlobals.eine_Grundfarbe, ref CL3DGlobals.Farbschrw_rot, ref CL3DGlobals.Farbschrw_gruen, ref CL3DGlobals.Farbschrw_blau);
		    CL3DGlobals.Grundfarben_fortlaufend		= false;
		    }
		CL3DGlobals.Farbmodus					= CL3DGlobals.AbbrFarbmodus;
		CL3DGlobals.Farbwechsel					= CL3DGlobals.AbbrFarbwechsel;
		CL3DGlobals.bunte_Generationen			= CL3DGlobals.Abbrbunte_Generationen;
		CL3DGlobals.Farbmischung				= CL3DGlobals.AbbrFarbmischung;
		CL3DGlobals.Farbanzahl					= CL3DGlobals.AbbrFarbanzahl;
		CL3DGlobals.Farbschrw_rot				= CL3DGlobals.AbbrFarbschrw_rot;
		CL3DGlobals.Farbschrw_gruen				= CL3DGlobals.AbbrFarbschrw_gruen;
		CL3DGlobals.Farbschrw_blau				= CL3DGlobals.AbbrFarbschrw_blau;
		CL3DGlobals.eine_Grundfarbe				= CL3DGlobals.Abbreine_Grundfarbe;
		CL3DGlobals.Grundfarben_fortlaufend		= CL3DGlobals.AbbrGrundfarben_fortlaufend;
		CL3DGlobals.WindowsFarbendialog			= CL3DGlobals.AbbrWindowsFarbendialog;
		CL3DGlobals.PalettenListenIndex			= CL3DGlobals.AbbrPalettenListenIndex;

		// Copies the user palette back element by element. All AnzZPal entries are copied,
		// whichever ones were changed.
		for (u = 0; u < (int) GlobalsStatisch.AnzZPal; u++)
		    CL3DGlobals.ZPalAnwender[u]			= CL3DGlobals.AbbrGesamtZPalAnwender[u];
		// Sets Ausgabezwang after the graphics and colors are restored, as the mode handler does
		// after a change.
		CL3DGlobals.Ausgabezwang				= true;
		CL3DGlobals.Ebenen_Darstellung			= CL3DGlobals.AbbrEbenen_Darst;
		CL3DGlobals.nur_Konturen				= CL3DGlobals.Abbrnur_Konturen;
		CL3DGlobals.Ebenen_Mindestzeit			= CL3DGlobals.AbbrEbenen_MZ;
		CL3DGlobals.Ebenen_Schrittweite			= CL3DGlobals.AbbrEbenen_SW;

		CL3DGlobals.Raumgrafik					= CL3DGlobals.AbbrRaumgrafik;
		CL3DGlobals.Raumgrafik_Farbwechsel		= CL3DGlobals.AbbrRaumgrafik_Farbwechsel;
		CL3DGlobals.Umgebungslichtwert			= CL3DGlobals.AbbrUmgebungslichtwert;
		CL3DGlobals.Lichtsensor_aktiv			= CL3DGlobals.AbbrLichtsensor_aktiv;
		CL3DGlobals.Klanggrafik					= CL3DGlobals.AbbrKlanggrafik;
		CL3DGlobals.Sound_Bewegung				= CL3DGlobals.AbbrSound_Bewegung;
		CL3DGlobals.Leerfeldpunkt				= CL3DGlobals.AbbrLeerfeldpunkt;

		// Cleared before closing so that FormClosing and the next LoadHandler see the dialog as
		// uninitialized.
		CL3DGlobals.Darstellungdialog_Init = false;
		Close();
	    } //Try
	    catch(Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
	    } //Finally
	    finally { BGlobals.BPrj.ThreadSynchroEnde(); }
	}
	/// <summary>
	/// Opens the topic page of the selected tab in the compiled help file for Help_Language. Value
	/// 7 selects a general file. Any other language value, or a tab not listed here, opens nothing.
	/// </summary>
	private void HilfeButton_Click(object sender, System.EventArgs e)
	{
	    TabPage actTab	= tabControl1.SelectedTab;


	    if(actTab == Grafik_TabPage)
	    {
		switch(BGlobals.Help_Language)
		    {
		    case (int)BasisTexte.deutsch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Deutsch.chm", "html/clif8vcj.htm");
			break;
		    case (int)BasisTexte.englisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_English.chm", "html/clif8vcj.htm");
			break;
		    case (int)BasisTexte.spanisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Spanish.chm", "html/clif8vcj.htm");
			break;
		    case (int)BasisTexte.portugiesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Portuguese.chm", "html/clif8vcj.htm");
			break;
		    case (int)BasisTexte.italienisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Italian.chm", "html/clif8vcj.htm");
			break;
		    case (int)BasisTexte.franzoesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_French.chm", "html/clif8vcj.htm");
			break;
		    case 7:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_other.chm", "html/clif8vcj.htm");
			break;
		    }
	    }
	    else if(actTab == Farben_TabPage)
	    {
		switch(BGlobals.Help_Language)
		    {
		    case (int)BasisTexte.deutsch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Deutsch.chm", "html/clif4ysz.htm");
			break;
		    case (int)BasisTexte.englisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_English.chm", "html/clif4ysz.htm");
			break;
		    case (int)BasisTexte.spanisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Spanish.chm", "html/clif4ysz.htm");
			break;
		    case (int)BasisTexte.portugiesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Portuguese.chm", "html/clif4ysz.htm");
			break;
		    case (int)BasisTexte.italienisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Italian.chm", "html/clif4ysz.htm");
			break;
		    case (int)BasisTexte.franzoesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_French.chm", "html/clif4ysz.htm");
			break;
		    case 7:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_other.chm", "html/clif4ysz.htm");
			break;
		    }
	    }
	    else if(actTab == Palette_TabPage)
	    {
		switch(BGlobals.Help_Language)
		    {
		    case (int)BasisTexte.deutsch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Deutsch.chm", "html/clif1zdw.htm");
			break;
		    case (int)BasisTexte.englisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_English.chm", "html/clif1zdw.htm");
			break;
		    case (int)BasisTexte.spanisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Spanish.chm", "html/clif1zdw.htm");
			break;
		    case (int)BasisTexte.portugiesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Portuguese.chm", "html/clif1zdw.htm");
			break;
		    case (int)BasisTexte.italienisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Italian.chm", "html/clif1zdw.htm");
			break;
		    case (int)BasisTexte.franzoesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_French.chm", "html/clif1zdw.htm");
			break;
		    case 7:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_other.chm", "html/clif1zdw.htm");
			break;
		    }
	    }
	    else if(actTab == Ebenen_TabPage)
	    {
		switch(BGlobals.Help_Language)
		    {
		    case (int)BasisTexte.deutsch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Deutsch.chm", "html/clifebenen.htm");
			break;
		    case (int)BasisTexte.englisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_English.chm", "html/clifebenen.htm");
			break;
		    case (int)BasisTexte.spanisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Spanish.chm", "html/clifebenen.htm");
			break;
		    case (int)BasisTexte.portugiesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Portuguese.chm", "html/clifebenen.htm");
			break;
		    case (int)BasisTexte.italienisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Italian.chm", "html/clifebenen.htm");
			break;
		    case (int)BasisTexte.franzoesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_French.chm", "html/clifebenen.htm");
			break;
		    case 7:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_other.chm", "html/clifebenen.htm");
			break;
		    }
	    }
	    else if(actTab == Grafik_3D_TabPage)
	    {
		switch(BGlobals.Help_Language)
		    {
		    case (int)BasisTexte.deutsch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Deutsch.chm", "html/clif3dgrafik.htm");
			break;
		    case (int)BasisTexte.englisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_English.chm", "html/clif3dgrafik.htm");
			break;
		    case (int)BasisTexte.spanisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Spanish.chm", "html/clif3dgrafik.htm");
			break;
		    case (int)BasisTexte.portugiesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Portuguese.chm", "html/clif3dgrafik.htm");
			break;
		    case (int)BasisTexte.italienisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Italian.chm", "html/clif3dgrafik.htm");
			break;
		    case (int)BasisTexte.franzoesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_French.chm", "html/clif3dgrafik.htm");
			break;
		    case 7:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_other.chm", "html/clif3dgrafik.htm");
			break;
		    }
	    }
	    else if(actTab == Klanggrafik_TabPage)
	    {
		switch(BGlobals.Help_Language)
		    {
		    case (int)BasisTexte.deutsch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Deutsch.chm", "html/clifklanggrafik.htm");
			break;
		    case (int)BasisTexte.englisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_English.chm", "html/clifklanggrafik.htm");
			break;
		    case (int)BasisTexte.spanisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Spanish.chm", "html/clifklanggrafik.htm");
			break;
		    case (int)BasisTexte.portugiesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Portuguese.chm", "html/clifklanggrafik.htm");
			break;
		    case (int)BasisTexte.italienisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_Italian.chm", "html/clifklanggrafik.htm");
			break;
		    case (int)BasisTexte.franzoesisch:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_French.chm", "html/clifklanggrafik.htm");
			break;
		    case 7:
			System.Windows.Forms.Help.ShowHelp(this, "Universum_des_Lebens_5_1_other.chm", "html/clifklanggrafik.htm");
			break;
		    }
	    }
	}
    #region Seite Grafik
	/// <summary>
	/// Kontrollen_Init loads the page's controls from the globals, and Text_Init sets the localized
	/// captions, tooltips and help strings. GrafikInit is true while the method runs and is reset
	/// in the catch as well.
	/// </summary>
	public	void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
	{
	    int	b = 0;
	    try {
	    // Calls from other threads are queued on the UI thread with the same flags and return
	    // immediately.
	    if(InvokeRequired)
	    {
		DialogDelegate  D	= new  DialogDelegate (Grafik_Init);
		BeginInvoke(D, new Object [] {Kontrollen_Init, Text_Init});
		return;
	    }
	    GrafikInit	= true;
	    // In the test build the decimal option is disabled and forced off. Palette indices above 8
	    // fall back to 0, and this change is saved to the global itself.
	    if(BGlobals.TESTVERSION)
		{
		dezimal_CheckBox.Enabled	= false;
		CL3DGlobals.Dezimaler_Z_d	= false;
		if ( CL3DGlobals.PalettenListenIndex > 8 )
		    CL3DGlobals.PalettenListenIndex	= 0;
		}
	    if(Kontrollen_Init)
		{
		    // When values below one are allowed, the scroll bar starts at 0. Otherwise it starts
		    // at the first table index whose value is at least 1.0. For example, a table beginning
		    // 0.25, 0.5, 1.0 gives a minimum of 2. If no entry reaches 1.0, b ends at the table
		    // size.
		    if( CL3DGlobals.ZPGrkleiner1)
			Zellendurchmesser_ScrollBar.Minimum	= 0;
			else {
			if(CL3DGlobals.Dezimaler_Z_d)
			    {
			    while ( b <  (int) GlobalsStatisch.NUM_DEZIMALE && CL3DGlobals.EDITANZ_DEZI [b]	< 1.0)
				b	= b + 1;
			    Zellendurchmesser_ScrollBar.Minimum	= b;
			    }
			else
			    {
			    while ( b <  (int) GlobalsStatisch.NUM_EINFUEHRUNG && CL3DGlobals.EDITANZ_EINF [b]	< 1.0)
				b	= b + 1;
			    Zellendurchmesser_ScrollBar.Minimum	= b;
			    }
			} //Else
		
		    // The text box shows the table value at the current index. Minimum is set first, then
		    // Maximum, then Value. A Value outside that range throws ArgumentOutOfRangeException,
		    // which the catch logs.
		    if(CL3DGlobals.Dezimaler_Z_d)
			{
			Zellendurchmesser_TextBox.Text	= CL3DGlobals.EDITANZ_DEZI [CL3DGlobals.Z_d_Dezi_Index].ToString();
			Zellendurchmesser_TextBox.MaxLength	= 5;
			Zellendurchmesser_ScrollBar.Maximum	= (int)GlobalsStatisch.NUM_DEZIMALE;
			Zellendurchmesser_ScrollBar.Value	= CL3DGlobals.Z_d_Dezi_Index;
			}
		    else
			{
			Zellendurchmesser_TextBox.Text	= CL3DGlobals.EDITANZ_EINF [CL3DGlobals.Z_d_Einf_Index].ToString();
			Zellendurchmesser_TextBox.MaxLength	= 5;
			Zellendurchmesser_ScrollBar.Maximum	= (int)GlobalsStatisch.NUM_EINFUEHRUNG;
			Zellendurchmesser_ScrollBar.Value	= CL3DGlobals.Z_d_Einf_Index;
			}
		    // A mode value other than the three constants leaves every radio button as it was.
		    switch(CL3DGlobals.Grafikmodus)
			{
			case (int)GlobalsStatisch.CLGR_ZELLENFORM:
			    Zellenform_RadioButton.Checked	= true;
			    break;
			case (int)GlobalsStatisch.CLGR_LINIENFORM:
			    Linienform_RadioButton.Checked	= true;
			    break;
			case (int)GlobalsStatisch.CLGR_Z_UND_L:
			    beide_Modi_RadioButton.Checked	= true;
			    break;
			}
		    variabel_CheckBox.Checked		= CL3DGlobals.ZPGrvar;
		    kleiner_eins_CheckBox.Checked	= CL3DGlobals.ZPGrkleiner1;
		    dezimal_CheckBox.Checked		= CL3DGlobals.Dezimaler_Z_d;
		}
	    // Captions and tooltips use userlang, while help strings use helplang. SetShowHelp(false)
	    // keeps the HelpProvider from answering F1 itself, so DARSTELLUNG_DIALOG_HelpRequested
	    // shows these strings in its message box.
	    if(Text_Init)
		{
		Ausgabemodus_GroupBox.Text					= DD_Texte.GrafikDlg_Texte [userlang, 0, 0];
		DialogToolTip.SetToolTip(Ausgabemodus_GroupBox, DD_Texte.GrafikDlg_Texte [userlang, 0, 1]);
		Zellenform_RadioButton.Text					= DD_Texte.GrafikDlg_Texte [userlang, 1, 0];
		DialogToolTip.SetToolTip(Zellenform_RadioButton, DD_Texte.GrafikDlg_Texte [userlang, 1, 1]);
		Linienform_RadioButton.Text					= DD_Texte.GrafikDlg_Texte [userlang, 2, 0];
		DialogToolTip.SetToolTip(Linienform_RadioButton, DD_Texte.GrafikDlg_Texte [userlang, 2, 1]);
		beide_Modi_RadioButton.Text					= DD_Texte.GrafikDlg_Texte [userlang, 3, 0];
		DialogToolTip.SetToolTip(beide_Modi_RadioButton, DD_Texte.GrafikDlg_Texte [userlang, 3, 1]);
		Zellengroesse_GroupBox.Text					= DD_Texte.GrafikDlg_Texte [userlang, 4, 0];
		DialogToolTip.SetToolTip(Zellengroesse_GroupBox, DD_Texte.GrafikDlg_Texte [userlang, 4, 1]);
		DialogToolTip.SetToolTip(Zellendurchmesser_TextBox, DD_Texte.GrafikDlg_Texte [userlang, 4, 1]);
		DialogHilfe.SetHelpString(Zellendurchmesser_TextBox, DD_Texte.GrafikDlg_Texte [helplang, 4, 2]);
		DialogHilfe.SetShowHelp(Zellendurchmesser_TextBox, false);
		variabel_CheckBox.Text						= DD_Texte.GrafikDlg_Texte [userlang, 5, 0];
		DialogToolTip.SetToolTip(variabel_CheckBox, DD_Texte.GrafikDlg_Texte [userlang, 5, 1]);
		DialogHilfe.SetHelpString(variabel_CheckBox, DD_Texte.GrafikDlg_Texte [helplang, 5, 2]);
		DialogHilfe.SetShowHelp(variabel_CheckBox, false);
		kleiner_eins_CheckBox.Text					= DD_Texte.GrafikDlg_Texte [userlang, 6, 0];
		DialogToolTip.SetToolTip(kleiner_eins_CheckBox, DD_Texte.GrafikDlg_Texte [userlang, 6, 1]);
		dezimal_CheckBox.Text						= DD_Texte.GrafikDlg_Texte [userlang, 7, 0];
		DialogToolTip.SetToolTip(dezimal_CheckBox, DD_Texte.GrafikDlg_Texte [userlang, 7, 1]);
		DialogHilfe.SetHelpString(dezimal_CheckBox, DD_Texte.GrafikDlg_Texte [helplang, 7, 2]);
		DialogHilfe.SetShowHelp(dezimal_CheckBox, false);
		Paletten_GroupBox.Text						= DD_Texte.GrafikDlg_Texte [userlang, 10, 0];
		DialogToolTip.SetToolTip(Paletten_GroupBox, DD_Texte.GrafikDlg_Texte [userlang, 10, 1]);
		DialogHilfe.SetHelpString(Paletten_GroupBox, DD_Texte.GrafikDlg_Texte [helplang, 10, 2]);
		DialogHilfe.SetShowHelp(Paletten_GroupBox, false);
		// Fills the palette list box, whose selection tabControl1_SelectedIndexChanged later
		// resets from PalettenListenIndex.
		Paletten_ListBox_Init();
		}
	    // The snapshot is taken only before LoadHandler sets the init flag. Calls made later while
	    // the dialog is open leave the values that Abbrechen restores untouched.
	    if ( CL3DGlobals.Darstellungdialog_Init	== false ) {
		CL3DGlobals.AbbrGrafikmodus			= CL3DGlobals.Grafikmodus;
		CL3DGlobals.AbbrZellen_d			= CL3DGlobals.Zellen_d;
		CL3DGlobals.AbbrDezimaler_Z_d		= CL3DGlobals.Dezimaler_Z_d;
		CL3DGlobals.AbbrZPGrvar				= CL3DGlobals.ZPGrvar;
		CL3DGlobals.AbbrZPGrkleiner1		= CL3DGlobals.ZPGrkleiner1;
		CL3DGlobals.AbbrPalettenListenIndex	= CL3DGlobals.PalettenListenIndex;
		
	    }
	    GrafikInit	= false;
	    } //Try
	    catch(Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); GrafikInit	= false; }

	}


	/// <summary>
	/// Shared by the three mode radio buttons. It writes the checked mode into Grafikmodus under
	/// the thread lock, with no check of GrafikInit.
	/// </summary>
	private void AusgabemodusRadioButton_Click(object sender, System.EventArgs e)
	{
	    BGlobals.BPrj.ThreadSynchroStart();
	    if(Zellenform_RadioButton.Checked)
		CL3DGlobals.Grafikmodus	= (int)GlobalsStatisch.CLGR_ZELLENFORM;
	    else if(Linienform_RadioButton.Checked)
		CL3DGlobals.Grafikmodus	= (int)GlobalsStatisch.CLGR_LINIENFORM;
	    else if(beide_Modi_RadioButton.Checked)
		CL3DGlobals.Grafikmodus	= (int)GlobalsStatisch.CLGR_Z_UND_L;
	    // Records that the graphics part changed and sets Ausgabezwang, so that the new mode takes
	    // effect without OK.
	    CL3DGlobals.ClGrafikklangInit	= (int)CLGrafikklangInit.Grafik;
	    CL3DGlobals.Ausgabezwang	= true;
	    BGlobals.BPrj.ThreadSynchroEnde();
	}
  #endregion Seite Grafik

    }
}
