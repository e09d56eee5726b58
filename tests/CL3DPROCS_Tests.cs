/*
 * Tests CL3DPROCS's colour and rule helpers directly, and the palette page of the display dialog
 * through a fully started main window. The static Procs instance serves the tests that need
 * neither files nor windows. The rule-saving test builds its own instance over a fresh temp
 * folder. The dialog test opens Darstellung from the main menu and works its private text boxes
 * and list through reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zenraTra;

namespace CL3D.Tests
{
    public class CL3DPROCS_Tests
    {
        private static readonly CL3DPROCS Procs = new CL3DPROCS(new BASIS_GLOBALS(), new CLIFE3D_GLOBALS());

        [Fact]
        public void Farbwert_Format_Umwandlung_folgt_dem_ColorDialog_und_setzt_Alpha()
        {
            // ToArgb gives 0xFF123456 here, the value the back conversion has to restore.
            int w = Color.FromArgb(0x12, 0x34, 0x56).ToArgb();
            Procs.Farbwert_Format_Umwandlung(ref w, true);
            // Windows: 0x00BBGGRR; Monos ColorDialog liest CustomColors mit Color.FromArgb
            Assert.Equal(System.Type.GetType("Mono.Runtime") != null ? unchecked((int)0xFF123456) : 0x00563412, w);
            // Converting back from either form gives 0xFF123456 again, so alpha is forced to 0xFF.
            Procs.Farbwert_Format_Umwandlung(ref w, false);
            Assert.Equal(unchecked((int)0xFF123456), w);
        }

        [Fact]
        public void Schattierungen_je_Zeile_und_mit_einer_Grundfarbe_begrenzt()
        {
            // 259 entries: the asserts treat index n*16+3 as the base colour of row n, for 16 rows
            // ending at 258. Index 0 is set to Navy to show that entries below 3 are never
            // touched.
            Color[] Pal = new Color[259];
            Pal[0] = Color.Navy;
            for (int n = 0; n < 16; n++)
            {
                Pal[n * 16 + 3] = Color.FromArgb(100 + n, 10, 250);
            }
            // Steps per row entry are red +10, green -1, blue +3. Pal[4] is row 0, k = 1: (100+10,
            // 10-1, 250+3) = (110, 9, 253). At k = 15, red is 250, green would be -5 and blue 295,
            // so channels clamp to 0..255.
            Procs.Schattierungen(Pal, false, 10, -1, 3);
            Assert.Equal(Color.FromArgb(110, 9, 253).ToArgb(), Pal[4].ToArgb());
            Assert.Equal(Color.FromArgb(250, 0, 255).ToArgb(), Pal[18].ToArgb());      // Zeile 0, k = 15
            // Row 1's base is (101, 10, 250); five steps give (151, 5, 265), and blue clamps to
            // 255.
            Assert.Equal(Color.FromArgb(101 + 50, 5, 255).ToArgb(), Pal[19 + 5].ToArgb());   // Zeile 1, k = 5
            Assert.Equal(Color.FromArgb(115, 10, 250).ToArgb(), Pal[243].ToArgb());     // Grundfarbe bleibt
            Assert.Equal(Color.Navy, Pal[0]);

            // With one base colour, the 256 entries from Pal[3] form a single ramp that overrides
            // the row bases. Pal[19] is (100+16, 10-16 clamped to 0, 250), and Pal[258], at k =
            // 255, clamps red at 255.
            Procs.Schattierungen(Pal, true, 1, -1, 0);
            Assert.Equal(Color.FromArgb(116, 0, 250).ToArgb(), Pal[19].ToArgb());       // [3] + 16 Schritte
            Assert.Equal(Color.FromArgb(255, 0, 250).ToArgb(), Pal[258].ToArgb());
            Assert.Equal(Color.Navy, Pal[0]);
        }

        [Fact]
        public void RRSpeichern_haengt_die_Regel_einmal_an()
        {
            CLIFE3D_GLOBALS G = new CLIFE3D_GLOBALS();
            // A new GUID folder guarantees the rule file does not exist before the first save.
            G.ProgOrdnerpfad = Path.Combine(Path.GetTempPath(), "CL3D_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(G.ProgOrdnerpfad);
            CL3DPROCS P = new CL3DPROCS(new BASIS_GLOBALS(), G);
            // Starting at true shows that the first call clears the flag.
            bool Konflikt = true;
            // Index 1 is saved as the text 5-7/6. The second save of the same rule reports a
            // conflict and appends nothing, so the file holds one line.
            P.RRSpeichern(1, G.RRAdr, ref Konflikt);
            Assert.False(Konflikt);
            P.RRSpeichern(1, G.RRAdr, ref Konflikt);
            Assert.True(Konflikt);
            Assert.Equal(new[] { "5-7/6" }, File.ReadAllLines(Path.Combine(G.ProgOrdnerpfad, "Gefundene_Rechenregeln.txt")));
            Directory.Delete(G.ProgOrdnerpfad, true);
        }

        [Fact]
        public void Palettenseite_RGB_Felder_und_Palettenwerte_im_Darstellungsdialog()
        {
            BASIS_GLOBALS B;
            CLIFE3D_GLOBALS G;
            HAUPTFENSTER H = Programmstart.Starten(out B, out G);
            try
            {
                // Item 7 of the first main menu opens the display dialog; DoEvents lets it finish
                // showing before its fields are used.
                B.BasisHauptMenue.MenuItems[0].MenuItems[7].PerformClick();   // Darstellung...
                DARSTELLUNG_DIALOG D = H.Darstellung_Dialog;
                Application.DoEvents();

                // Ansicht 1: Schrittweiten; die Anwenderpalette übernimmt die aktive Palette mit neuen Schattierungen
                G.Farbfeldanzeige = 1;
                // Farbfeldanzeige 1 is the step-width view. Typing a step switches the list to
                // palette 4, makes the user palette the active cell palette and reshades it. Entry
                // 37, two steps past base 35, therefore moves by 2*5 red and -2*7 blue, clamped.
                Eingeben(D, "rot_TextBox", "5");
                Eingeben(D, "blau_TextBox", "-7");
                Assert.Equal(4, G.PalettenListenIndex);
                Assert.Same(G.ZPalAnwender, G.ZellenPal);
                Assert.Equal(5, G.Farbschrw_rot);
                Color Basis = G.ZPalAnwender[35];
                Assert.Equal(Math.Min(255, Basis.R + 2 * 5), G.ZPalAnwender[37].R);
                Assert.Equal(Math.Max(0, Basis.B - 2 * 7), G.ZPalAnwender[37].B);

                // Ansicht 2: Grundfarbe der Zeile 2 (Index 35), ihre Schattierungen folgen
                G.Farbfeldanzeige = 2;
                // In view 2 the asserts expect Farbfeldindex 3 to address base entry 35. Its row
                // entries follow, with 38 three green steps further.
                G.Farbfeldindex = 3;
                Eingeben(D, "gruen_TextBox", "40");
                Assert.Equal(40, G.ZPalAnwender[35].G);
                Assert.Equal(40 + 3 * G.Farbschrw_gruen, G.ZPalAnwender[38].G);
                Color Grundfarbe = G.ZPalAnwender[35];
                Eingeben(D, "gruen_TextBox", "-99");                      // unter 0: abgewiesen
                Assert.Equal(Grundfarbe.ToArgb(), G.ZPalAnwender[35].ToArgb());

                // Palettenwerte liest die Schrittweiten und eine_Grundfarbe aus der gewählten Palette
                ListBox Liste = (ListBox)Feld(D, "Paletten_ListBox");
                // For each mode the palette is shaded with known steps. The list is then moved to
                // 0 and back to 4, so a real selection change makes the dialog read the steps and
                // eine_Grundfarbe back. Entry 19 is black as a row base, but in single-ramp mode
                // it becomes entry 3 plus 16 steps, so the two modes differ.
                foreach (bool eine in new[] { false, true })
                {
                    G.ZPalAnwender[3] = Color.FromArgb(100, 100, 100);
                    G.ZPalAnwender[19] = Color.Black;
                    H.CL3DProcs.Schattierungen(G.ZPalAnwender, eine, 3, -4, 6);
                    Liste.SelectedIndex = 0;
                    Liste.SelectedIndex = 4;
                    Assert.Equal(new[] { 3, -4, 6 }, new[] { G.Farbschrw_rot, G.Farbschrw_gruen, G.Farbschrw_blau });
                    Assert.Equal(eine, G.eine_Grundfarbe);
                }
            }
            finally
            {
                H.Close();
                H.Dispose();
            }
        }

        /// <summary>
        /// Reads a private instance field of the dialog by name; an unknown name makes GetValue
        /// fail with NullReferenceException.
        /// </summary>
        private static object Feld(DARSTELLUNG_DIALOG D, string Name)
        {
            return typeof(DARSTELLUNG_DIALOG).GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(D);
        }

        // Text eintragen und das Feld verlassen (LostFocus; ohne Fenstermanager unter Xvfb bekommt
        // der Dialog keinen Fokus, darum wird das Ereignis der TextBox direkt ausgelöst)
        private static void Eingeben(DARSTELLUNG_DIALOG D, string Name, string Text)
        {
            TextBox T = (TextBox)Feld(D, Name);
            T.Text = Text;
            typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(T, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }
    }
}
