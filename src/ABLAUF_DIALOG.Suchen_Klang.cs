/*
 * Drives two pages of the dialog: a search page (colour depth and a save option) and a sound page
 * (sound mode, empty-field position, room size and a tempo slider). Suchen_Init and Klang_Init
 * copy shared CL3DGlobals values into the controls on the UI thread. While they run, the flags
 * SuchenInit and KlangInit are set so that the ValueChanged handlers do not write the values back.
 * When Ablaufdialog_Init is false, both methods also copy the current values into the matching
 * Abbr* fields. The event handlers write user input back into CL3DGlobals, most of them between
 * ThreadSynchroStart and ThreadSynchroEnde, and the tempo slider is mapped through TAKTVAR_TABELLE
 * in both directions.
 */
using System;
using System.Windows.Forms;
using System.Media;
using DiagPro;
using zenraTra;

// Bei Änderungen immer prüfen, ob auch die Threadsynchronisations-Anweisungen noch stimmen.

namespace CL3D {
	public partial class ABLAUF_DIALOG : Form {

		/// <summary>
		/// Off the UI thread this only queues itself with BeginInvoke and returns at once, so
		/// callers cannot rely on the controls being updated when it returns. The catch clears
		/// SuchenInit so that a failure does not leave the scroll-bar handler blocked for good.
		/// </summary>
		public void Suchen_Init(bool Kontrollen_Init, bool Text_Init) {
			try {
				if (InvokeRequired) {
					DialogDelegate DD = new DialogDelegate (Suchen_Init);
					BeginInvoke (DD, new object[] { Kontrollen_Init, Text_Init });
				} else {
					SuchenInit = true ;
					if (Kontrollen_Init) {
						Farbtiefe_Suchen_Label.Text = "0 %" ;
						Farbtiefe_Suchen_TextBox.Text = CL3DGlobals.Suchen_Farbtiefe.ToString() ;
						// Depths above Maximum pin the scroll bar at Maximum while the text box
						// keeps the real number. There is no lower bound check, so a value below
						// Minimum makes the Value setter throw; the catch then logs it and skips
						// the remaining steps.
						if (CL3DGlobals.Suchen_Farbtiefe <= Farbtiefe_Suchen_ScrollBar.Maximum) {
							Farbtiefe_Suchen_ScrollBar.Value = CL3DGlobals.Suchen_Farbtiefe ;
						} else {
							Farbtiefe_Suchen_ScrollBar.Value = Farbtiefe_Suchen_ScrollBar.Maximum ;
						}
						// Saving is forced off unless Gestalten is set, ausRRListe is clear,
						// Farbwechsel is at most 1 and Farbmischung is 0.
						// SuchenDialogseite_CheckBox_Click sets exactly these values when it
						// allows the box to be checked.
						if (!CL3DGlobals.Gestalten || CL3DGlobals.ausRRListe ||
						    CL3DGlobals.Farbwechsel > 1 || CL3DGlobals.Farbmischung != 0) CL3DGlobals.Suchen_Speichern = false ;
						Speichern_Suchen_CheckBox.Checked = CL3DGlobals.Suchen_Speichern ;
					}
					if (Text_Init) {
						// Text tables are indexed as [language, item, kind]: kind 0 is the caption
						// and kind 1 the tooltip, both in userlang. Kind 2 is a help string taken
						// in helplang, and SetShowHelp false keeps it from being shown.
						Farbtiefe_Suchen_GroupBox.Text = AD_Texte.SuchenDlg_Texte[userlang,0,0] ;
						DialogToolTip.SetToolTip (Farbtiefe_Suchen_GroupBox, AD_Texte.SuchenDlg_Texte[userlang,0,1]) ;
						DialogToolTip.SetToolTip (Farbtiefe_Suchen_Label, AD_Texte.SuchenDlg_Texte[userlang,0,1]) ;
						DialogToolTip.SetToolTip (Farbtiefe_Suchen_TextBox, AD_Texte.SuchenDlg_Texte[userlang,1,1]) ;
						Speichern_Suchen_Button.Text = AD_Texte.SuchenDlg_Texte[userlang,2,0] ;
						DialogToolTip.SetToolTip (Speichern_Suchen_Button, AD_Texte.SuchenDlg_Texte[userlang,2,1]) ;
						Speichern_Suchen_CheckBox.Text = AD_Texte.SuchenDlg_Texte[userlang,3,0] ;
						DialogToolTip.SetToolTip (Speichern_Suchen_CheckBox, AD_Texte.SuchenDlg_Texte[userlang,3,1]) ;
						DialogHilfe.SetHelpString (Speichern_Suchen_CheckBox, AD_Texte.SuchenDlg_Texte[helplang,3,2]) ;
						DialogHilfe.SetShowHelp (Speichern_Suchen_CheckBox, false) ;
					}
					// While Ablaufdialog_Init is true the Abbr* copies are left untouched, so only
					// calls with the flag clear refresh them.
					if (!CL3DGlobals.Ablaufdialog_Init) {
						CL3DGlobals.AbbrSuchen_Farbtiefe = CL3DGlobals.Suchen_Farbtiefe ;
						CL3DGlobals.AbbrSuchen_Speichern = CL3DGlobals.Suchen_Speichern ;
					}
					SuchenInit = false ;
				}
			} catch (Exception Ex) {
				BGlobals.BPrj.Ausnahmeprotokollierung (Ex, true) ;
				SuchenInit = false ;
			}
		}

		/// <summary>
		/// Tiefe keeps the previous depth, because the global is overwritten before validation. A
		/// failed parse (for example "abc" or an empty box) or a number outside the scroll bar's
		/// range beeps and restores both the global and the text.
		/// </summary>
		private void Suchen_Farbtiefe_TextBox_LostFocus(object sender, System.EventArgs e) {
			int Tiefe = CL3DGlobals.Suchen_Farbtiefe ;
			try {
				Farbtiefe_Suchen_TextBox.Text.Trim() ;
				CL3DGlobals.Suchen_Farbtiefe = Convert.ToInt32 (Farbtiefe_Suchen_TextBox.Text) ;
				if (CL3DGlobals.Suchen_Farbtiefe < Farbtiefe_Suchen_ScrollBar.Minimum ||
				    CL3DGlobals.Suchen_Farbtiefe > Farbtiefe_Suchen_ScrollBar.Maximum) {
					throw new Exception();
				}
				// With the flag set, Suchen_Farbtiefe_ScrollBar_ValueChanged returns at once. Its
				// equality test would stop it here as well, because the global was just assigned.
				SuchenInit = true ;
				Farbtiefe_Suchen_ScrollBar.Value = CL3DGlobals.Suchen_Farbtiefe ;
				SuchenInit = false ;
			} catch {
				SystemSounds.Hand.Play() ;
				CL3DGlobals.Suchen_Farbtiefe = Tiefe ;
				Farbtiefe_Suchen_TextBox.Text = Tiefe.ToString() ;
			}
		}

		/// <summary>
		/// The equality test stops the echo when the text box handler or Suchen_Init has already
		/// set the global. Otherwise the scroll position becomes the depth and is mirrored into the
		/// text box.
		/// </summary>
		private void Suchen_Farbtiefe_ScrollBar_ValueChanged(object sender, System.EventArgs e) {
			if (SuchenInit || CL3DGlobals.Suchen_Farbtiefe == Farbtiefe_Suchen_ScrollBar.Value) return ;
			CL3DGlobals.Suchen_Farbtiefe = Farbtiefe_Suchen_ScrollBar.Value ;
			Farbtiefe_Suchen_TextBox.Text = CL3DGlobals.Suchen_Farbtiefe.ToString() ;
		}

		/// <summary>
		/// Konflikt starts true and is passed by ref, so it stays true unless RRSpeichern clears
		/// it. A true result is turned into an exception so that it takes the same beep-and-log
		/// path as a real failure.
		/// </summary>
		private void Suchen_Speichern_Button_Click(object sender, System.EventArgs e) {
			try {
				bool Konflikt = true ;
				CL3DGlobals.Color3DLIFE.CL3DProcs.RRSpeichern (CL3DGlobals.RRIndex, CL3DGlobals.RRAdr, ref Konflikt) ;
				if (Konflikt) throw new Exception() ;
			} catch (Exception Ex) {
				SystemSounds.Hand.Play() ;
				BGlobals.BPrj.Ausnahmeprotokollierung (Ex, true) ;
			}
		}

		/// <summary>
		/// ThreadSynchroEnde sits in finally so it runs even when the cast or Farben_Init throws.
		/// </summary>
		private void SuchenDialogseite_CheckBox_Click(object sender, System.EventArgs e) {
			try {
				BGlobals.BPrj.ThreadSynchroStart() ;
				CheckBox SenderCheckBox = (CheckBox) sender ;
				if (SenderCheckBox == Speichern_Suchen_CheckBox) {
					if (Speichern_Suchen_CheckBox.Checked) {
						// Checking the box is accepted only in Gestalten mode outside ausRRListe.
						// Forcing Farbwechsel to 1 and Farbmischung to 0 meets the condition
						// Suchen_Init checks, so a later Suchen_Init keeps the option on.
						// Farben_Init is called only if the display dialog exists.
						if (CL3DGlobals.Gestalten && !CL3DGlobals.ausRRListe) {
							CL3DGlobals.Farbwechsel = 1 ;
							CL3DGlobals.Farbmischung = 0 ;
							CL3DGlobals.Suchen_Speichern = true ;
							CL3DGlobals.Ausgabezwang = true ;
							if (CL3DGlobals.Color3DLIFE.Darstellung_Dialog != null) {
								CL3DGlobals.Color3DLIFE.Darstellung_Dialog.Farben_Init (true, false) ;
							}
						} else {
							// Setting Checked from code raises CheckedChanged rather than Click,
							// so this does not re-enter the handler.
							Speichern_Suchen_CheckBox.Checked = false ;
							CL3DGlobals.Suchen_Speichern = false ;
							SystemSounds.Hand.Play() ;
						}
					} else {
						CL3DGlobals.Suchen_Speichern = false ;
					}
				}
			} catch (Exception Ex) {
				SystemSounds.Hand.Play() ;
				BGlobals.BPrj.Ausnahmeprotokollierung (Ex, true) ;
			} finally {
				BGlobals.BPrj.ThreadSynchroEnde() ;
			}
		}

		/// <summary>
		/// Same pattern as Suchen_Init, using KlangInit. The TESTVERSION override runs whatever
		/// Kontrollen_Init is, and it runs before the Abbr* copy, so that copy holds the forced
		/// mode 1 and Musterausgabe false.
		/// </summary>
		public void Klang_Init(bool Kontrollen_Init, bool Text_Init) {
			try {
				if (InvokeRequired) {
					DialogDelegate DD = new DialogDelegate (Klang_Init) ;
					BeginInvoke (DD, new object[] { Kontrollen_Init, Text_Init });
				} else {
					KlangInit = true ;
					if (BGlobals.TESTVERSION) {
						CL3DGlobals.ClKlangmodus = 1 ;
						CL3DGlobals.Musterausgabe = false ;
						Klangmodus_GroupBox.Enabled = false ;
					}
					if (Kontrollen_Init) {
						// Positions 1 to 5 map to Halten, Mitte, vorne, hinten and Zufall, the
						// same numbering LeerfeldposRadioButton_Click writes back. Any other value
						// changes no button.
						switch (CL3DGlobals.ClLeerfeldpos) {
							case 1: {
								LFP_Halten_RadioButton.Checked = true ;
								break ;
							}
							case 2: {
								LFP_Mitte_RadioButton.Checked = true ;
								break ;
							}
							case 3: {
								LFP_vorne_RadioButton.Checked = true ;
								break ;
							}
							case 4: {
								LFP_hinten_RadioButton.Checked = true ;
								break ;
							}
							case 5: {
								LFP_Zufall_RadioButton.Checked = true ;
								break ;
							}
						}
						// Modes 1 to 6 use the same order as KlangmodusRadioButton_Click. An
						// unknown mode leaves the previous selection checked.
						switch (CL3DGlobals.ClKlangmodus) {
							case 1: {
								von_oben_RadioButton.Checked = true ;
								break ;
							}
							case 2: {
								von_links_RadioButton.Checked = true ;
								break ;
							}
							case 3: {
								von_aussen_RadioButton.Checked = true ;
								break ;
							}
							case 4: {
								von_unten_RadioButton.Checked = true ;
								break ;
							}
							case 5: {
								von_rechts_RadioButton.Checked = true ;
								break ;
							}
							case 6: {
								von_innen_RadioButton.Checked = true ;
								break ;
							}
						}
						Klang_CheckBox.Checked = CL3DGlobals.DS_Art != 0 ;
						nur_Muster_CheckBox.Checked = CL3DGlobals.Musterausgabe ;
						Raumgroesse_TextBox.Text = CL3DGlobals.ClKlangtiefe.ToString() ;
						// Room sizes at or above Maximum, which the text box accepts, show as Maximum - 1.
						Raumgroesse_ScrollBar.Value = Math.Min (CL3DGlobals.ClKlangtiefe, Raumgroesse_ScrollBar.Maximum - 1) ;
						// Positions 0 to 999 with a tick every 100 match Takt_Variable, where each
						// block of 100 positions covers one gap between neighbouring table
						// entries.
						Klangtakt_TrackBar.SetRange (0,999) ;
						Klangtakt_TrackBar.TickFrequency = 100 ;
						// The slider position is the integer-rounded inverse of ClKlangtakt.
						// KlangInit keeps Klangtakt_TrackBar_ValueChanged from turning that
						// rounded position back into a slightly different tempo.
						Klangtakt_TrackBar.Value = Takt_Sliderposition (CL3DGlobals.ClKlangtakt) ;
						// Shows ClKlangtakt divided by 60 with one decimal in the current culture,
						// so 150 reads 2.5 (or 2,5).
						Zellen_s_Ausgabelabel.Text = (CL3DGlobals.ClKlangtakt / 60.0).ToString ("F1") ;
					}
					if (Text_Init) {
						Klang_CheckBox.Text = AD_Texte.KlangDlg_Texte[userlang,0,0] ;
						DialogToolTip.SetToolTip (Klang_CheckBox, AD_Texte.KlangDlg_Texte[userlang,0,1]) ;
						DialogHilfe.SetHelpString (Klang_CheckBox, AD_Texte.KlangDlg_Texte[helplang,0,2]) ;
						DialogHilfe.SetShowHelp (Klang_CheckBox, false) ;
						Klangtakt_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang,1,0] ;
						DialogToolTip.SetToolTip (Klangtakt_TrackBar, AD_Texte.KlangDlg_Texte[userlang,1,1]) ;
						DialogHilfe.SetHelpString (Klangtakt_TrackBar, AD_Texte.KlangDlg_Texte[helplang,1,2]) ;
						DialogHilfe.SetShowHelp (Klangtakt_TrackBar, false) ;
						Zellen_s_Textlabel.Text = AD_Texte.KlangDlg_Texte[userlang,2,0] ;
						DialogToolTip.SetToolTip (Zellen_s_Textlabel, AD_Texte.KlangDlg_Texte[userlang,2,1]) ;
						DialogHilfe.SetHelpString (Zellen_s_Textlabel, AD_Texte.KlangDlg_Texte[helplang,2,2]) ;
						DialogHilfe.SetShowHelp (Zellen_s_Textlabel, false) ;
						DialogToolTip.SetToolTip (Zellen_s_Ausgabelabel, AD_Texte.KlangDlg_Texte[userlang,2,1]) ;
						DialogHilfe.SetHelpString (Zellen_s_Ausgabelabel, AD_Texte.KlangDlg_Texte[helplang,2,2]) ;
						DialogHilfe.SetShowHelp (Zellen_s_Ausgabelabel, false) ;
						Leerfeldpos_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang,3,0] ;
						DialogToolTip.SetToolTip (Leerfeldpos_GroupBox, AD_Texte.KlangDlg_Texte[userlang,3,1]) ;
						DialogHilfe.SetHelpString (Leerfeldpos_GroupBox, AD_Texte.KlangDlg_Texte[helplang,3,2]) ;
						DialogHilfe.SetShowHelp (Leerfeldpos_GroupBox, false) ;
						LFP_Halten_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,4,0] ;
						DialogToolTip.SetToolTip (LFP_Halten_RadioButton, AD_Texte.KlangDlg_Texte[userlang,4,1]) ;
						LFP_Mitte_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,5,0] ;
						DialogToolTip.SetToolTip (LFP_Mitte_RadioButton, AD_Texte.KlangDlg_Texte[userlang,5,1]) ;
						LFP_Zufall_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,6,0] ;
						DialogToolTip.SetToolTip (LFP_Zufall_RadioButton, AD_Texte.KlangDlg_Texte[userlang,6,1]) ;
						LFP_vorne_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,7,0] ;
						DialogToolTip.SetToolTip (LFP_vorne_RadioButton, AD_Texte.KlangDlg_Texte[userlang,7,1]) ;
						LFP_hinten_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,8,0] ;
						DialogToolTip.SetToolTip (LFP_hinten_RadioButton, AD_Texte.KlangDlg_Texte[userlang,8,1]) ;
						DialogHilfe.SetHelpString (LFP_hinten_RadioButton, AD_Texte.KlangDlg_Texte[helplang,8,2]) ;
						DialogHilfe.SetShowHelp (LFP_hinten_RadioButton, false) ;
						Klangmodus_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang,9,0] ;
						DialogToolTip.SetToolTip (Klangmodus_GroupBox, AD_Texte.KlangDlg_Texte[userlang,9,1]) ;
						von_oben_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,10,0] ;
						DialogToolTip.SetToolTip (von_oben_RadioButton, AD_Texte.KlangDlg_Texte[userlang,10,1]) ;
						von_links_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,11,0] ;
						DialogToolTip.SetToolTip (von_links_RadioButton, AD_Texte.KlangDlg_Texte[userlang,11,1]) ;
						von_aussen_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,12,0] ;
						DialogToolTip.SetToolTip (von_aussen_RadioButton, AD_Texte.KlangDlg_Texte[userlang,12,1]) ;
						von_unten_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,13,0] ;
						DialogToolTip.SetToolTip (von_unten_RadioButton, AD_Texte.KlangDlg_Texte[userlang,13,1]) ;
						von_rechts_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,14,0] ;
						DialogToolTip.SetToolTip (von_rechts_RadioButton, AD_Texte.KlangDlg_Texte[userlang,14,1]) ;
						von_innen_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang,15,0] ;
						DialogToolTip.SetToolTip (von_innen_RadioButton, AD_Texte.KlangDlg_Texte[userlang,15,1]) ;
						nur_Muster_CheckBox.Text = AD_Texte.KlangDlg_Texte[userlang,16,0] ;
						DialogToolTip.SetToolTip (nur_Muster_CheckBox, AD_Texte.KlangDlg_Texte[userlang,16,1]) ;
						DialogHilfe.SetHelpString (nur_Muster_CheckBox, AD_Texte.KlangDlg_Texte[helplang,16,2]) ;
						DialogHilfe.SetShowHelp (nur_Muster_CheckBox, false) ;
						Raumgroesse_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang,17,0] ;
						DialogToolTip.SetToolTip (Raumgroesse_TextBox, AD_Texte.KlangDlg_Texte[userlang,17,1]) ;
						DialogHilfe.SetHelpString (Raumgroesse_TextBox, AD_Texte.KlangDlg_Texte[helplang,17,2]) ;
						DialogHilfe.SetShowHelp (Raumgroesse_TextBox, false) ;
					}
					// Same snapshot rule as in Suchen_Init, applied to the five sound settings.
					if (!CL3DGlobals.Ablaufdialog_Init) {
						CL3DGlobals.AbbrClKlangtakt = CL3DGlobals.ClKlangtakt ;
						CL3DGlobals.AbbrClKlangmodus = CL3DGlobals.ClKlangmodus ;
						CL3DGlobals.AbbrMusterausgabe = CL3DGlobals.Musterausgabe   ;
						CL3DGlobals.AbbrClLeerfeldpos = CL3DGlobals.ClLeerfeldpos ;
						CL3DGlobals.AbbrClKlangtiefe = CL3DGlobals.ClKlangtiefe ;
					}
					KlangInit = false ;
				}
			} catch (Exception Ex) {
				BGlobals.BPrj.Ausnahmeprotokollierung (Ex, true) ;
				KlangInit = false ;
			}
		}

		/// <summary>
		/// The same lock-and-finally pattern as the search page.
		/// </summary>
		private void KlangDialogseite_CheckBox_Click(object sender, System.EventArgs e) {
			try {
				BGlobals.BPrj.ThreadSynchroStart() ;
				CheckBox SenderCheckBox = (CheckBox) sender ;
				// This box stores nothing itself: it runs a main-menu command, and Klang_Init sets
				// the box from DS_Art. The menu is addressed by fixed positions, so reordering the
				// menu changes which command runs.
				if (SenderCheckBox == Klang_CheckBox) {
					BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].PerformClick() ;
				} else if (SenderCheckBox == nur_Muster_CheckBox) {
					CL3DGlobals.Musterausgabe = nur_Muster_CheckBox.Checked ;
				}
			} catch (Exception Ex) {
				SystemSounds.Hand.Play() ;
				BGlobals.BPrj.Ausnahmeprotokollierung (Ex, true) ;
			} finally {
				BGlobals.BPrj.ThreadSynchroEnde() ;
			}
		}

		private void Klangtakt_TrackBar_ValueChanged(object sender, System.EventArgs e) {
			// The early return sits before the try, so no ThreadSynchroStart is issued when
			// nothing changes.
			if (KlangInit || CL3DGlobals.ClKlangtakt == Takt_Variable (Klangtakt_TrackBar.Value)) return ;
			try {
				BGlobals.BPrj.ThreadSynchroStart() ;
				CL3DGlobals.ClKlangtakt = Takt_Variable (Klangtakt_TrackBar.Value) ;
				Zellen_s_Ausgabelabel.Text = (CL3DGlobals.ClKlangtakt / 60.0).ToString ("F1") ;
			} finally {
				BGlobals.BPrj.ThreadSynchroEnde() ;
			}
		}

		/// <summary>
		/// Linear interpolation inside one table gap. Tabindex is the position divided by 100, and
		/// the remainder picks a share of the gap, computed as (pos % 100) * gap / 100 and
		/// truncated. For example, position 250 gives TAKTVAR_TABELLE[2] plus half the gap up to
		/// entry 3. Position 999 reads entries 9 and 10, so the table needs at least 11 entries.
		/// </summary>
		private int Takt_Variable(int Sliderpos) {
			int Tabindex = Sliderpos / 100 ;
			return CL3DGlobals.TAKTVAR_TABELLE[Tabindex]
				            + Sliderpos % 100 * (CL3DGlobals.TAKTVAR_TABELLE[Tabindex + 1] - CL3DGlobals.TAKTVAR_TABELLE[Tabindex]) / 100 ;
		}

		private int Takt_Sliderposition(int Taktvariable) {
			// Values above the last table entry are clamped so the search below cannot run past
			// index 10; the last entry itself maps to 1000 and is cut back to the slider's 999.
			if (Taktvariable > CL3DGlobals.TAKTVAR_TABELLE[10]) Taktvariable = CL3DGlobals.TAKTVAR_TABELLE[10] ;
			// The linear search stops at the first entry not below the value, assuming the table
			// rises. Stepping back one puts the value in the gap from Tabindex to Tabindex + 1. A
			// value equal to entry 3, for example, stops at 3, steps back to 2 and gives 200 + 100
			// = 300, while entry 0 gives 0.
			int Tabindex = 0 ;
			while (Taktvariable > CL3DGlobals.TAKTVAR_TABELLE[Tabindex]) { Tabindex++ ; }
			if (Tabindex > 0) Tabindex-- ;
			int Sliderpos = Tabindex * 100
				          + (Taktvariable - CL3DGlobals.TAKTVAR_TABELLE[Tabindex]) * 100 / (CL3DGlobals.TAKTVAR_TABELLE[Tabindex + 1] - CL3DGlobals.TAKTVAR_TABELLE[Tabindex]) ;
			if (Sliderpos > 999) Sliderpos = 999 ;
			return Sliderpos ;
		}

		/// <summary>
		/// If no mode button is checked, ClKlangmodus keeps its value, but ClGrafikklangInit is
		/// still set to Klangreihenfolge.
		/// </summary>
		private void KlangmodusRadioButton_Click(object sender, System.EventArgs e) {
			BGlobals.BPrj.ThreadSynchroStart() ;
			if (von_oben_RadioButton.Checked) {
				CL3DGlobals.ClKlangmodus = 1 ;
			} else if (von_links_RadioButton.Checked) {
				CL3DGlobals.ClKlangmodus = 2 ;
			} else if (von_aussen_RadioButton.Checked) {
				CL3DGlobals.ClKlangmodus = 3 ;
			} else if (von_unten_RadioButton.Checked) {
				CL3DGlobals.ClKlangmodus = 4 ;
			} else if (von_rechts_RadioButton.Checked) {
				CL3DGlobals.ClKlangmodus = 5 ;
			} else if (von_innen_RadioButton.Checked) {
				CL3DGlobals.ClKlangmodus = 6 ;
			}
			CL3DGlobals.ClGrafikklangInit = (int)CLGrafikklangInit.Klangreihenfolge ;
			BGlobals.BPrj.ThreadSynchroEnde() ;
		}

		/// <summary>
		/// Unlike the mode handler, this one leaves ClGrafikklangInit alone.
		/// </summary>
		private void LeerfeldposRadioButton_Click(object sender, System.EventArgs e) {
			BGlobals.BPrj.ThreadSynchroStart() ;
			if (LFP_Halten_RadioButton.Checked) {
				CL3DGlobals.ClLeerfeldpos = 1 ;
			} else if (LFP_Mitte_RadioButton.Checked) {
				CL3DGlobals.ClLeerfeldpos = 2 ;
			} else if (LFP_vorne_RadioButton.Checked) {
				CL3DGlobals.ClLeerfeldpos = 3 ;
			} else if (LFP_hinten_RadioButton.Checked) {
				CL3DGlobals.ClLeerfeldpos = 4 ;
			} else if (LFP_Zufall_RadioButton.Checked) {
				CL3DGlobals.ClLeerfeldpos = 5 ;
			}
			BGlobals.BPrj.ThreadSynchroEnde() ;
		}

		/// <summary>
		/// Only negative or unparsable input is rejected; there is no upper limit. Setting the
		/// scroll bar here raises ValueChanged with KlangInit clear. For an entry at or above
		/// Maximum, where the bar is not already at Maximum - 1, that handler rewrites ClKlangtiefe
		/// and the text box to Maximum - 1.
		/// </summary>
		private void Raumgroesse_TextBox_LostFocus(object sender, System.EventArgs e) {
			int Tiefe = CL3DGlobals.ClKlangtiefe ;
			try {
				BGlobals.BPrj.ThreadSynchroStart() ;
				Raumgroesse_TextBox.Text.Trim() ;
				CL3DGlobals.ClKlangtiefe = Convert.ToInt32 (Raumgroesse_TextBox.Text) ;
				if (CL3DGlobals.ClKlangtiefe < 0) throw new Exception() ;
				if (CL3DGlobals.ClKlangtiefe < Raumgroesse_ScrollBar.Maximum) {
					Raumgroesse_ScrollBar.Value = CL3DGlobals.ClKlangtiefe ;
				} else {
					Raumgroesse_ScrollBar.Value = Raumgroesse_ScrollBar.Maximum - 1 ;
				}
				// Reached only when the entry was accepted; the catch path leaves
				// ClGrafikklangInit unchanged.
				CL3DGlobals.ClGrafikklangInit = (int)CLGrafikklangInit.Klangfeld ;
			} catch {
				SystemSounds.Hand.Play() ;
				CL3DGlobals.ClKlangtiefe = Tiefe ;
				Raumgroesse_TextBox.Text = Tiefe.ToString() ;
			} finally {
				BGlobals.BPrj.ThreadSynchroEnde() ;
			}
		}

		/// <summary>
		/// Values below 0 wrap to Maximum - 1, and values at or above Maximum wrap to 0. Writing
		/// the result back to the bar raises ValueChanged again, which then returns because the
		/// global already matches.
		/// </summary>
		private void Raumgroesse_ScrollBar_ValueChanged(object sender, System.EventArgs e) {
			if (KlangInit || CL3DGlobals.ClKlangtiefe == Raumgroesse_ScrollBar.Value) return ;
			try {
				BGlobals.BPrj.ThreadSynchroStart() ;
				CL3DGlobals.ClKlangtiefe = Raumgroesse_ScrollBar.Value ;
				if (CL3DGlobals.ClKlangtiefe < 0) {
					CL3DGlobals.ClKlangtiefe = Raumgroesse_ScrollBar.Maximum - 1 ;
				} else if (CL3DGlobals.ClKlangtiefe >= Raumgroesse_ScrollBar.Maximum) {
					CL3DGlobals.ClKlangtiefe = 0 ;
				}
				Raumgroesse_TextBox.Text = CL3DGlobals.ClKlangtiefe.ToString() ;
				Raumgroesse_ScrollBar.Value = CL3DGlobals.ClKlangtiefe ;
				CL3DGlobals.ClGrafikklangInit = (int)CLGrafikklangInit.Klangfeld ;
			} finally {
				BGlobals.BPrj.ThreadSynchroEnde() ;
			}
		}

	} // Ende partial class ABLAUF_DIALOG

} // Ende Namensraum CL3D
