/*
 * Drives the main window through its menus in three xUnit tests, each on a new window from
 * Programmstart.Starten that the using block disposes. The first test pins menu positions, texts
 * and the sound switch. The second enters a 2x2x2 cube with simulated mouse clicks, runs it until
 * it ends as a constant pattern and checks that the bitmap shows drawn cells. The third pauses a
 * run, changes the rule in the Ablauf dialog and resumes. Wuerfel_eingeben is the shared input
 * step, and Programmstart.Warten pumps messages while the run advances.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using zenraTra;

namespace CL3D.Tests
{
    public class HAUPTFENSTER_Tests
    {
        [Fact]
        public void Hauptmenue_haelt_die_Eintraege_an_den_Indizes_die_ABLAUF_DIALOG_klickt()
        {
            BASIS_GLOBALS BGlobals;
            CLIFE3D_GLOBALS CL3DGlobals;
            using (HAUPTFENSTER Fenster = Programmstart.Starten(out BGlobals, out CL3DGlobals))
            {
                Menu.MenuItemCollection Menue = BGlobals.BasisHauptMenue.MenuItems;
                // The form's Menu must be the very object held in BasisHauptMenue, otherwise
                // clicks on BasisHauptMenue would not reach the window's own menu.
                Assert.Same(Fenster.Menu, BGlobals.BasisHauptMenue);
                Assert.Equal(BASIS_TEXTE.BasisMenueTexte[0, 0, 0], Menue[0].MenuItems[0].Text);
                Assert.Equal("-", Menue[0].MenuItems[1].Text);
                // Menu position and text-table index differ: position 1 is a separator, table row
                // 1 sits at position 3 and row 7 at position 9, so code that clicks entries by
                // index depends on this layout.
                Assert.Equal(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[0, 1, 0], Menue[0].MenuItems[3].Text);
                Assert.Equal(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[0, 7, 0], Menue[0].MenuItems[9].Text);
                // The second top-level menu holds six entries, the six languages that TEXTE_Tests
                // selects one by one.
                Assert.Equal(6, Menue[1].MenuItems.Count);
                Assert.Equal(BASIS_TEXTE.BasisMenueTexte[0, 14, 0], Menue[2].MenuItems[5].Text);

                // Klangausgabe [0][3] schaltet den Klang ein und aus, wie die Klang-Seite es auslöst.
                Menue[0].MenuItems[3].PerformClick();
                // DS_Art is nonzero while sound is on and returns to 0 on the second click, so the
                // entry toggles instead of only switching on.
                Assert.NotEqual(0, CL3DGlobals.DS_Art);
                Assert.True(Menue[0].MenuItems[3].Checked);
                Menue[0].MenuItems[3].PerformClick();
                Assert.Equal(0, CL3DGlobals.DS_Art);
            }
        }

        [Fact]
        public void Ablauf_berechnet_und_zeichnet_die_eingegebenen_Zellen()
        {
            BASIS_GLOBALS BGlobals;
            CLIFE3D_GLOBALS CL3DGlobals;
            using (HAUPTFENSTER Fenster = Programmstart.Starten(out BGlobals, out CL3DGlobals))
            {
                Menu.MenuItemCollection Projekt = BGlobals.BasisHauptMenue.MenuItems[0].MenuItems;
                // Regel 5-7/6: ein Würfel aus 2x2x2 Zellen bleibt konstant, der Ablauf endet von selbst.
                CL3DGlobals.RRIndex = 1;
                // RRIndex is set before the rule string from RRAdr[1] is parsed into RRLeben and
                // RRNeue by ref; the test needs RREingUmw to report true.
                Assert.True(Fenster.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, CL3DGlobals.RRAdr[1].ToString()));

                Wuerfel_eingeben(Fenster, CL3DGlobals);
                // Two layers of 2x2 cells give 8 cells.
                Assert.Equal(8L, CL3DGlobals.ZellenAnz);

                Projekt[0].PerformClick();                  // Start/Pause beendet die Eingabe, der Ablauf bleibt angehalten
                Assert.Equal(1, CL3DGlobals.Aktion);
                Assert.False(Projekt[0].Checked);
                Projekt[0].PerformClick();                  // Start/Pause startet
                Assert.True(Projekt[0].Checked);
                // Waits up to 15 s for the run to stop by itself; Warten returns quietly on
                // timeout, so the assertions below carry any failure.
                Programmstart.Warten(() => CL3DGlobals.Ende && CL3DGlobals.Aktion == 1, 15000);
                Assert.True(CL3DGlobals.Generation >= 1);
                // A pattern that stays constant ends the run and unchecks Start/Pause.
                Assert.True(CL3DGlobals.konstant && CL3DGlobals.Ende);
                Assert.False(Projekt[0].Checked);

                Bitmap Bild = BGlobals.BasisBitmap;
                int Farbig = 0;
                // Samples every second pixel in both directions, a quarter of the bitmap, and
                // counts the pixels that differ from ZellenPal[0]; at least one must differ.
                for (int x = 0; x < Bild.Width; x += 2)
                {
                    for (int y = 0; y < Bild.Height; y += 2)
                    {
                        Farbig += Bild.GetPixel(x, y).ToArgb() != CL3DGlobals.ZellenPal[0].ToArgb() ? 1 : 0;
                    }
                }
                Assert.True(Farbig > 0);
            }
        }

        /// <summary>Generation 0 eingeben: ein Würfel aus 2x2x2 Zellen in den Ebenen ab der gezeigten.</summary>
        private static void Wuerfel_eingeben(HAUPTFENSTER Fenster, CLIFE3D_GLOBALS CL3DGlobals)
        {
            // Entry [0][4] of the Color3DLIFE menu switches to cell input, which shows as Aktion
            // 4.
            CL3DGlobals.Color3DLIFE.Menu.MenuItems[0].MenuItems[4].PerformClick();
            Assert.Equal(4, CL3DGlobals.Aktion);
            int Gr = CL3DGlobals.ZPGr;
            for (int Ebene = 0; Ebene < 2; Ebene++)
            {
                for (int k = 0; k < 4; k++)
                {
                    // k walks the 2x2 square: k%2 picks column 70 or 71 and k/2 picks row 50 or
                    // 51, so k=3 gives (71,51).
                    Point Zelle = new Point(70 + k % 2, 50 + k / 2);
                    // Turns the cell into the centre pixel of its Gr-sized square relative to
                    // MatrAusgNp, as (Zelle.X + 1 - MatrAusgNp.X) * Gr + Gr/2, and likewise for Y.
                    Fenster.CLife3D.Zelleneingabe_Maus(new Point((Zelle.X + 1 - CL3DGlobals.MatrAusgNp.X) * Gr + Gr / 2,
                                                                 (Zelle.Y + 1 - CL3DGlobals.MatrAusgNp.Y) * Gr + Gr / 2), true);
                }
                // Moves one layer on after each square, so the second pass fills the next layer
                // and the 2x2 squares stack into a cube.
                Fenster.CLife3D.Ebene_wechseln(1);
            }
        }

        [Fact]
        public void Pause_des_Anwenders_haelt_bei_Regelwechsel_und_der_Pause_Knopf_startet_aus_der_Eingabe()
        {
            BASIS_GLOBALS BGlobals;
            CLIFE3D_GLOBALS CL3DGlobals;
            using (HAUPTFENSTER Fenster = Programmstart.Starten(out BGlobals, out CL3DGlobals))
            {
                Menu.MenuItemCollection Projekt = BGlobals.BasisHauptMenue.MenuItems[0].MenuItems;
                CL3DGlobals.Mindestzeit = 50;
                Wuerfel_eingeben(Fenster, CL3DGlobals);
                Projekt[6].PerformClick();                  // Ablauf...
                ABLAUF_DIALOG Dialog = Fenster.Ablauf_Dialog;
                // Clicked while still in input, the dialog's Pause button must start the run:
                // AktGen and GenNull are cleared and Start/Pause is checked.
                DIALOG_Tests.Element<Button>(Dialog, "PauseButton").PerformClick();
                Assert.False(CL3DGlobals.AktGen || CL3DGlobals.GenNull);
                Assert.True(Projekt[0].Checked);
                Programmstart.Warten(() => CL3DGlobals.Generation >= 2, 15000);
                Assert.True(CL3DGlobals.Generation >= 2);

                Projekt[0].PerformClick();                  // Pause
                Programmstart.Warten(() => CL3DGlobals.Aktion == 1, 5000);
                int Generation = CL3DGlobals.Generation;
                ComboBox Regeln = DIALOG_Tests.Element<ComboBox>(Dialog, "Rechenregel_ComboBox");
                DIALOG_Tests.Fokusverlust(Regeln);
                Regeln.SelectedIndex = 2;
                Assert.Equal(2, CL3DGlobals.RRIndex);
                // A condition that never holds makes Warten pump messages for the full 300 ms,
                // giving a running timer time to advance; the generation must stay the same, so
                // changing the rule keeps the user's pause.
                Programmstart.Warten(() => false, 300);
                Assert.Equal(Generation, CL3DGlobals.Generation);
                Assert.False(Projekt[0].Checked);
                Assert.Equal(CLIFE3D_TEXTE.StatusBarTexte[0, 7], Fenster.Statusleiste.Panels[0].Text);

                Projekt[0].PerformClick();                  // weiter unter der gewählten Regel
                // Resuming must produce at least one new generation within 5 s.
                Programmstart.Warten(() => CL3DGlobals.Generation > Generation, 5000);
                Assert.True(CL3DGlobals.Generation > Generation);
            }
        }
    }
}
