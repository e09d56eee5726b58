/*
 * Fills the sound page of the flow dialog from the global settings and writes slider moves back
 * into them. Sounds_Init re-posts itself to the UI thread when called from elsewhere. With
 * SoundsInit raised, it can set the theme radio button and the volume slider from ClKlangthema and
 * ClSounds. It can also load the localized captions, tooltips and help strings.
 * Lautstaerke_TrackBar_ValueChanged converts the slider position with Lautstaerke_Variable and
 * stores it in ClSounds inside the project's thread-synchronization pair. The shared SoundsInit
 * flag is what keeps the values this method sets on the slider from being written straight back.
 */
using System;
using System.Windows.Forms;

// Bei Änderungen immer prüfen, ob auch die Threadsynchronisations-Anweisungen noch stimmen.

namespace CL3D {
	public partial class ABLAUF_DIALOG : Form {

		public void Sounds_Init(bool Kontrollen_Init, bool Text_Init) {
			try {
				if (InvokeRequired) {
					// The delegate points back at this method, so the UI thread runs the same code
					// again, this time taking the else branch.
					DialogDelegate DD = new DialogDelegate (Sounds_Init) ;
					// BeginInvoke only posts the call, so the caller returns before any control
					// has changed; on this path the catch covers only the posting.
					BeginInvoke (DD, new object[] { Kontrollen_Init, Text_Init });
				} else {
					// While SoundsInit is set, the TrackBar ValueChanged handler ignores the
					// changes made here.
					SoundsInit = true ;
					if (Kontrollen_Init) {
						// A theme number outside 1 to 4 matches no case and leaves all four radio
						// buttons as they were.
						switch (CL3DGlobals.ClKlangthema) {
							case 1: {
								Klangthema_1_RadioButton.Checked = true ;
								break ;
							}
							case 2: {
								Klangthema_2_RadioButton.Checked = true ;
								break ;
							}
							case 3: {
								Klangthema_3_RadioButton.Checked = true ;
								break ;
							}
							case 4: {
								Klangthema_4_RadioButton.Checked = true ;
								break ;
							}
						}
						// -100..0 gives ten blocks of 10, one per table segment in
						// Lautstaerke_Variable; the tick marks land on the segment boundaries.
						Lautstaerke_TrackBar.SetRange (-100,0) ;
						// Ticks every 10 units on the -100..0 range give ten intervals and eleven
						// marks.
						Lautstaerke_TrackBar.TickFrequency = 10 ;
						// SetRange must come first, because a TrackBar throws when Value is
						// assigned outside Minimum..Maximum.
						Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition (CL3DGlobals.ClSounds) ;
					}
					if (Text_Init) {
						// SoundsDlg_Texte is indexed as [language, control row, kind]: kind 0 is
						// the caption and kind 1 the tooltip, both in the user language; kind 2 is
						// the help string in the help language.
						Klangthema_GroupBox.Text = AD_Texte.SoundsDlg_Texte[userlang,0,0] ;
						DialogToolTip.SetToolTip (Klangthema_GroupBox, AD_Texte.SoundsDlg_Texte[userlang,0,1]) ;
						DialogHilfe.SetHelpString (Klangthema_GroupBox, AD_Texte.SoundsDlg_Texte[helplang,0,2]) ;
						DialogHilfe.SetShowHelp (Klangthema_GroupBox, false) ;
						Klangthema_1_RadioButton.Text = AD_Texte.SoundsDlg_Texte[userlang,1,0] ;
						DialogToolTip.SetToolTip (Klangthema_1_RadioButton, AD_Texte.SoundsDlg_Texte[userlang,1,1]) ;
						DialogHilfe.SetHelpString (Klangthema_1_RadioButton, AD_Texte.SoundsDlg_Texte[helplang,1,2]) ;
						DialogHilfe.SetShowHelp (Klangthema_1_RadioButton, false) ;
						Klangthema_2_RadioButton.Text = AD_Texte.SoundsDlg_Texte[userlang,2,0] ;
						DialogToolTip.SetToolTip (Klangthema_2_RadioButton, AD_Texte.SoundsDlg_Texte[userlang,2,1]) ;
						DialogHilfe.SetHelpString (Klangthema_2_RadioButton, AD_Texte.SoundsDlg_Texte[helplang,2,2]) ;
						DialogHilfe.SetShowHelp (Klangthema_2_RadioButton, false) ;
						Klangthema_3_RadioButton.Text = AD_Texte.SoundsDlg_Texte[userlang,3,0] ;
						DialogToolTip.SetToolTip (Klangthema_3_RadioButton, AD_Texte.SoundsDlg_Texte[userlang,3,1]) ;
						DialogHilfe.SetHelpString (Klangthema_3_RadioButton, AD_Texte.SoundsDlg_Texte[helplang,3,2]) ;
						DialogHilfe.SetShowHelp (Klangthema_3_RadioButton, false) ;
						Klangthema_4_RadioButton.Text = AD_Texte.SoundsDlg_Texte[userlang,4,0] ;
						DialogToolTip.SetToolTip (Klangthema_4_RadioButton, AD_Texte.SoundsDlg_Texte[userlang,4,1]) ;
						DialogHilfe.SetHelpString (Klangthema_4_RadioButton, AD_Texte.SoundsDlg_Texte[helplang,4,2]) ;
						DialogHilfe.SetShowHelp (Klangthema_4_RadioButton, false) ;
						Lautstaerke_GroupBox.Text = AD_Texte.SoundsDlg_Texte[userlang,5,0] ;
						// The volume group box gets the caption, while the tooltip and help text
						// go on the slider itself.
						DialogToolTip.SetToolTip (Lautstaerke_TrackBar, AD_Texte.SoundsDlg_Texte[userlang,5,1]) ;
						DialogHilfe.SetHelpString (Lautstaerke_TrackBar, AD_Texte.SoundsDlg_Texte[helplang,5,2]) ;
						DialogHilfe.SetShowHelp (Lautstaerke_TrackBar, false) ;
						Klang_Speichern_Button.Text = AD_Texte.SoundsDlg_Texte[userlang,6,0] ;
						DialogToolTip.SetToolTip (Klang_Speichern_Button, AD_Texte.SoundsDlg_Texte[userlang,6,1]) ;
						DialogHilfe.SetHelpString (Klang_Speichern_Button, AD_Texte.SoundsDlg_Texte[helplang,6,2]) ;
						DialogHilfe.SetShowHelp (Klang_Speichern_Button, false) ;
						Klang_Laden_Button.Text = AD_Texte.SoundsDlg_Texte[userlang,7,0] ;
						DialogToolTip.SetToolTip (Klang_Laden_Button, AD_Texte.SoundsDlg_Texte[userlang,7,1]) ;
						DialogHilfe.SetHelpString (Klang_Laden_Button, AD_Texte.SoundsDlg_Texte[helplang,7,2]) ;
						DialogHilfe.SetShowHelp (Klang_Laden_Button, false) ;
					}
					// Cancel snapshot of the volume, with the same rule as in Klang_Init.
					if (!CL3DGlobals.Ablaufdialog_Init) {
						CL3DGlobals.AbbrClSounds = CL3DGlobals.ClSounds ;
					}
					// Cleared only after all assignments, so every ValueChanged raised above was
					// ignored.
					SoundsInit = false ;
				}
			} catch (Exception Ex) {
				BGlobals.BPrj.Ausnahmeprotokollierung (Ex, true) ;
				// Resetting here stops an exception thrown midway from leaving the slider handler
				// muted for good.
				SoundsInit = false ;
			}
		}

		private void Lautstaerke_TrackBar_ValueChanged(object sender, System.EventArgs e) {
			// The check comes before the lock, so the values set by Sounds_Init return without
			// synchronizing and without overwriting ClSounds.
			if (SoundsInit) return ;
			try {
				BGlobals.BPrj.ThreadSynchroStart() ;
				// ClSounds is also written by Klangdatei inside the same Start/Ende pair.
				CL3DGlobals.ClSounds = Lautstaerke_Variable (Lautstaerke_TrackBar.Value) ;
			} finally {
				BGlobals.BPrj.ThreadSynchroEnde() ;
			}
		}

	} // Ende partial class ABLAUF_DIALOG

} // Ende Namensraum CL3D
