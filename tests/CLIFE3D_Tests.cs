/*
 * Tests the cell engine CLIFE3D: generation steps under survival and birth masks, the flags for
 * constant, alternating and extinct populations, rule-text parsing, drawing and mouse input.
 * Engine-only tests build the objects without a window through Maschine. Drawing and input tests
 * start the whole program, so output has a bitmap, status bar and menu. Cells are placed by
 * simulated clicks, so Pixel must match the output's cell geometry. State is read from MatrixX:
 * bit 0x80 marks a live cell, and bits 8..15 hold its colour index.
 */
using System;
using System.Drawing;
using Xunit;
using zenraTra;

namespace CL3D.Tests
{
    public class CLIFE3D_Tests
    {
        /// <summary>Die Maschine, wie HAUPTFENSTER sie zusammensetzt (ohne Fenster), mit Regel und in der Eingabe Generation 0.</summary>
        private static CLIFE3D Maschine(string Regel, out CLIFE3D_GLOBALS G)
        {
            BASIS_GLOBALS B = new BASIS_GLOBALS();
            G = new CLIFE3D_GLOBALS();
            CL3DPROCS P = new CL3DPROCS(B, G);
            CLIFE3D CL = new CLIFE3D(B, G, P);
            // The rule must parse, or the masks would keep their defaults and the counts below
            // would not hold. GenNull puts the engine into generation-0 input, which clicks need.
            Assert.True(P.RREingUmw(ref G.RRLeben, ref G.RRNeue, Regel));
            G.GenNull = true;
            return CL;
        }

        /// <summary>Mitte der Zelle (Zeile z, Spalte s) in der Zeichenfläche, wie AUSGABE sie legt.</summary>
        private static Point Pixel(CLIFE3D_GLOBALS G, int z, int s)
        {
            // Takes matrix column s+1 and row z+1, subtracts the first shown cell MatrAusgNp,
            // multiplies by the cell size ZPGr and adds half a cell. With MatrAusgNp (1,1) and
            // ZPGr 10, cell (50,70) maps to (705, 505).
            return new Point((s + 1 - G.MatrAusgNp.X) * G.ZPGr + G.ZPGr / 2, (z + 1 - G.MatrAusgNp.Y) * G.ZPGr + G.ZPGr / 2);
        }

        /// <summary>Zelle per Mausklick setzen (Eingabe muss laufen).</summary>
        private static void Setzen(CLIFE3D CL, CLIFE3D_GLOBALS G, int e, int z, int s)
        {
            // Output plane numbers run one above the MatrixX plane index, as the click test shows
            // with plane 11 setting a cell in plane 10.
            CL.AusgabeEbene = e + 1;
            CL.Zelleneingabe_Maus(Pixel(G, z, s), true);
        }

        private static bool Lebt(CLIFE3D CL, int e, int z, int s)
        {
            // Cells of a plane are stored row by row, MatrixSpalten entries per row.
            return (CL.MatrixX[e, z * CL.MatrixSpalten + s] & 0x80) != 0;
        }

        /// <summary>Ganze Ausgaben wie der Ablauf, bis keine neue angefordert ist; true, wenn eine Ebene gezeichnet wurde.</summary>
        private static bool Ausgeben(CLIFE3D_GLOBALS G, CLIFE3D CL)
        {
            // Counts drawn planes, to tell a drawn output from a skipped one.
            int Ebenen = G.Ebenen_Ausgaben;
            do
            {
                G.Aktion = 2;
                CL.Ausgabe();
            }
            while (G.Aktion != 1 && G.Aktion != 3 || G.Ausgabezwang);
            return G.Ebenen_Ausgaben > Ebenen;
        }

        [Fact]
        public void Generationsschritt_nach_Ueberlebens_und_Geburtsmaske_mit_leerem_Rand()
        {
            CLIFE3D_GLOBALS G;
            // Zwei Nachbarn A (10,20,30) und B (10,20,31) haben je 1 Nachbarn; die übrigen 16 Zellen des
            // Blocks Ebenen 9..11, Zeilen 19..21, Spalten 30..31 haben 2, die 18 in den Spalten 29 und 32 haben 1.
            CLIFE3D CL = Maschine("1/2", out G);
            Setzen(CL, G, 10, 20, 30);
            Setzen(CL, G, 10, 20, 31);
            CL.Generation_berechnen();
            Assert.Equal(1, G.Generation);
            // 16 births plus the 2 survivors A and B.
            Assert.Equal(18L, G.ZellenAnz);
            // Bounds of the occupied region: first and last plane, row and column.
            Assert.Equal(new[] { 9, 11, 19, 21, 30, 31 }, new[] { CL.EbE, CL.LbE, CL.EbZ, CL.LbZ, CL.EbS, CL.LbS });
            // ZproZ counts live cells per plane and row: plane 9, row 19 holds columns 30 and 31.
            Assert.Equal(2, CL.ZproZ[9, 19]);
            // Farbe nach Generation, 16 Farben: A bleibt bei Index 0, neue Zellen der Generation 1 haben 16
            Assert.Equal(0, (CL.MatrixX[10, 20 * CL.MatrixSpalten + 30] >> 8) & 0xFF);
            Assert.Equal(16, (CL.MatrixX[9, 19 * CL.MatrixSpalten + 30] >> 8) & 0xFF);

            // "/1": keine überlebt, geboren wird nur mit genau 1 Nachbarn
            CL = Maschine("/1", out G);
            Setzen(CL, G, 10, 20, 30);
            Setzen(CL, G, 10, 20, 31);
            CL.Generation_berechnen();
            // Exactly the 18 cells of columns 29 and 32 have one neighbour. A and B also have one
            // but may not survive, so the column bounds widen to 29..32.
            Assert.Equal(18L, G.ZellenAnz);
            Assert.False(Lebt(CL, 10, 20, 30));
            Assert.True(Lebt(CL, 9, 19, 29) && Lebt(CL, 11, 21, 32));
            Assert.Equal(new[] { 29, 32 }, new[] { CL.EbS, CL.LbS });

            // In der ersten inneren Ebene 2: Ebene 1 gehört zum Rand und bleibt leer, es entstehen nur 10
            CL = Maschine("1/2", out G);
            Setzen(CL, G, 2, 20, 30);
            Setzen(CL, G, 2, 20, 31);
            CL.Generation_berechnen();
            // Plane 1 would have taken 6 births. Without it, plane 2 gets 4 births beside the 2
            // survivors and plane 3 gets 6, a total of 12.
            Assert.Equal(12L, G.ZellenAnz);
            // Every entry of plane 1 stays zero, colour bits included.
            for (int i = 0; i < CL.MatrixZeilen * CL.MatrixSpalten; i++)
            {
                Assert.Equal(0, CL.MatrixX[1, i]);
            }
        }

        [Fact]
        public void Konstant_alternierend_und_ausgestorben()
        {
            CLIFE3D_GLOBALS G;
            // 2x2x2-Würfel unter "5-7/6": jede Zelle hat 7 Nachbarn, außen hat keine 6
            CLIFE3D CL = Maschine("5-7/6", out G);
            for (int k = 0; k < 8; k++)
            {
                // k runs over the 8 corners: bit 2 picks the plane, bit 1 the row, bit 0 the
                // column.
                Setzen(CL, G, 10 + k / 4, 20 + k / 2 % 2, 30 + k % 2);
            }
            CL.Generation_berechnen();
            // All 8 cells survive with 7 neighbours and none is born, so the generation equals the
            // one before.
            Assert.True(G.konstant);
            Assert.False(G.alternierend || G.ausgestorben);

            // Halber Würfel (Summe der Lage gerade) unter "/4": jede leere Würfelzelle sieht alle 4, außen
            // höchstens 2, keine überlebt: die andere Hälfte, dann wieder die erste
            CL = Maschine("/4", out G);
            for (int k = 0; k < 8; k += 1)
            {
                // An even bit sum keeps corners 0, 3, 5 and 6: (10,20,30), (10,21,31), (11,20,31)
                // and (11,21,30).
                if ((k / 4 + k / 2 % 2 + k % 2) % 2 == 0)
                {
                    Setzen(CL, G, 10 + k / 4, 20 + k / 2 % 2, 30 + k % 2);
                }
            }
            CL.Generation_berechnen();
            // The four odd corners are born and the even ones die.
            Assert.True(Lebt(CL, 10, 20, 31) && Lebt(CL, 11, 21, 31) && !Lebt(CL, 10, 20, 30));
            Assert.Equal(4L, G.ZellenAnz);
            Assert.False(G.konstant || G.alternierend);
            CL.Generation_berechnen();
            Assert.True(Lebt(CL, 10, 20, 30) && Lebt(CL, 11, 21, 30));
            // The second step restores the starting pattern, which sets alternierend rather than
            // konstant.
            Assert.True(G.alternierend);
            Assert.False(G.konstant || G.ausgestorben);

            // Einzelne Zelle unter "4,5/5": stirbt, keine hat 5 Nachbarn
            CL = Maschine("4,5/5", out G);
            Setzen(CL, G, 10, 20, 30);
            CL.Generation_berechnen();
            // A lone cell has no neighbours, so it dies and nothing is born.
            Assert.True(G.ausgestorben);
            Assert.Equal(0L, G.ZellenAnz);
        }

        /// <summary>
        /// Survival count n sets bit n (n from 0 to 26), and birth count n sets bit n-1 (n from 1).
        /// So 4,5 gives 0x30, birth 5 gives 0x10, 0 and 26 give 0x4000001, and births 1-3 give 0x7.
        /// Blanks are allowed around numbers and the slash, and an empty survival list is allowed.
        /// </summary>
        [Theory]
        [InlineData("4,5/5", 0x30, 0x10)]
        [InlineData("5-7/6", 0xE0, 0x20)]
        [InlineData(" 0, 26 / 1-3 ", 0x4000001, 0x7)]
        [InlineData("/4", 0, 0x8)]
        public void RREingUmw_nimmt_Listen_und_Bereiche(string Regel, int Leben, int Neue)
        {
            int L = 0, N = 0;
            Assert.True(new CL3DPROCS(new BASIS_GLOBALS(), new CLIFE3D_GLOBALS()).RREingUmw(ref L, ref N, Regel));
            Assert.Equal(Leben, L);
            Assert.Equal(Neue, N);
        }

        /// <summary>
        /// Rejected texts: no slash, survival above 26, birth 0, a falling range, an empty list
        /// item, a letter, a second slash and an empty birth list. L and N start at marker values
        /// to show that a failure leaves both masks untouched.
        /// </summary>
        [Theory]
        [InlineData("4,5")]
        [InlineData("27/5")]
        [InlineData("4/0")]
        [InlineData("5-3/4")]
        [InlineData("4,/5")]
        [InlineData("a/5")]
        [InlineData("4/5/6")]
        [InlineData("/")]
        public void RREingUmw_weist_falsche_Texte_ab_und_laesst_die_Masken(string Regel)
        {
            int L = 123, N = 456;
            Assert.False(new CL3DPROCS(new BASIS_GLOBALS(), new CLIFE3D_GLOBALS()).RREingUmw(ref L, ref N, Regel));
            Assert.Equal(123, L);
            Assert.Equal(456, N);
        }

        [Fact]
        public void Ausgabe_zeichnet_Zellen_an_Lage_und_Farbe_der_Einstellungen()
        {
            BASIS_GLOBALS B;
            CLIFE3D_GLOBALS G;
            using (HAUPTFENSTER F = Programmstart.Starten(out B, out G))
            {
                CLIFE3D CL = F.CLife3D;
                G.bunte_Generationen = true;        // Farbstufe Ebene + Zeile + Spalte, Index Stufe % 16 * 16
                G.Ebenen_Darstellung = 2;           // Ebenen übereinander, ohne Perspektive
                G.GenNull = true;
                // Cells are placed during generation-0 input; GenNull is then cleared so the
                // output runs as a normal display.
                Setzen(CL, G, 10, 50, 70);
                Setzen(CL, G, 11, 52, 73);
                G.GenNull = false;
                Assert.True(Ausgeben(G, CL));

                // Colour stage 10+50+70 = 130, and 130 % 16 * 16 = 32, so the index is 35. The
                // second cell, 11+52+73 = 136, gives 3+128 = 131. The empty neighbour cell shows
                // background entry 0.
                Assert.Equal(G.ZellenPal[3 + 130 % 16 * 16].ToArgb(), B.BasisBitmap.GetPixel(Pixel(G, 50, 70).X, Pixel(G, 50, 70).Y).ToArgb());
                Assert.Equal(G.ZellenPal[3 + 136 % 16 * 16].ToArgb(), B.BasisBitmap.GetPixel(Pixel(G, 52, 73).X, Pixel(G, 52, 73).Y).ToArgb());
                Assert.Equal(G.ZellenPal[0].ToArgb(), B.BasisBitmap.GetPixel(Pixel(G, 50, 71).X, Pixel(G, 50, 71).Y).ToArgb());
                // Bit 0x01 of the drawn cell's entry is expected to be set after output.
                Assert.NotEqual(0, CL.MatrixX[10, 50 * CL.MatrixSpalten + 70] & 0x01);

                // Linienform 203: oben/links hell, unten dunkel, zum rechten Nachbarn (0x08) offen; 204 dazu gefüllt
                Color Hell = F.CL3DProcs.Color_Add(Color.Red, Color.White), Dunkel = F.CL3DProcs.Color_Add(Color.Red, Color.Black);
                using (Bitmap Bild = new Bitmap(30, 20))
                using (Graphics Gr = Graphics.FromImage(Bild))
                {
                    Gr.Clear(Color.White);
                    // Shape 203 at (0,0) with neighbour mask 0x08: pixel (0,2) on the left edge is
                    // light and (2,4) at the bottom is dark. The right edge (4,2) and the inside
                    // (2,2) stay white.
                    CL.Zellenausgabe(203, Gr, Bild, 0x08, new Point(0, 0), true, Color.Red, false);
                    Assert.Equal(Hell.ToArgb(), Bild.GetPixel(0, 2).ToArgb());
                    Assert.Equal(Dunkel.ToArgb(), Bild.GetPixel(2, 4).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), Bild.GetPixel(4, 2).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), Bild.GetPixel(2, 2).ToArgb());
                    G.ClHalbe2 = 10;
                    // Shape 204 with ClHalbe2 10 at (0,10) fills (2,12) red, with light at x 10
                    // and dark at x 14 on the same row.
                    CL.Zellenausgabe(204, Gr, Bild, 0, new Point(0, 10), true, Color.Red, false);
                    Assert.Equal(Color.Red.ToArgb(), Bild.GetPixel(2, 12).ToArgb());
                    Assert.Equal(Hell.ToArgb(), Bild.GetPixel(10, 12).ToArgb());
                    Assert.Equal(Dunkel.ToArgb(), Bild.GetPixel(14, 12).ToArgb());
                }

                // Unter 0.5 (drei Zellen je Bildpunkt) läuft jeder Ring erst abwärts, dann nach links
                G.Zellen_d = G.Z_D_EINF[5];
                G.ZPGr = G.ZPGR_EINF[5];
                Assert.True(Ausgeben(G, CL));
                // Places a live cell with colour 100 at row 22, column 20 of plane 5.
                // Fiktives_Matrixfeld, started at row 20, column 20, must return exactly this
                // entry.
                CL.MatrixX[5, 22 * CL.MatrixSpalten + 20] = (100 << 8) | 0x80;
                Color Farbmittel;
                int Nachbarn;
                Assert.Equal((short)((100 << 8) | 0x80), CL.Fiktives_Matrixfeld(5, 20 * CL.MatrixSpalten + 20, 0, 0, out Farbmittel, out Nachbarn, 10, CL.MatrixSpalten));
            }
        }

        [Fact]
        public void Schrittweite_laesst_Zwischengenerationen_ohne_Ausgabe()
        {
            BASIS_GLOBALS B;
            CLIFE3D_GLOBALS G;
            using (HAUPTFENSTER F = Programmstart.Starten(out B, out G))
            {
                CLIFE3D CL = F.CLife3D;
                Assert.True(F.CL3DProcs.RREingUmw(ref G.RRLeben, ref G.RRNeue, "1/2"));
                // Step width 2: only every second generation is drawn.
                G.Schrittweite = 2;
                G.GenNull = true;
                Setzen(CL, G, 10, 50, 70);
                Setzen(CL, G, 10, 50, 71);
                G.GenNull = false;
                Assert.True(Ausgeben(G, CL));       // Generation 0, erzwungen

                CL.Generation_berechnen();
                // Generation 1 is skipped: no plane is drawn, Aktion ends at 3, and status panel 1
                // still reports the generation number.
                Assert.False(Ausgeben(G, CL));
                Assert.Equal(3, G.Aktion);
                Assert.Equal(CLIFE3D_TEXTE.StatusBarTexte[0, 0] + " 1", F.Statusleiste.Panels[1].Text);

                CL.Generation_berechnen();
                // Generation 2 is drawn, and Aktion ends at 1.
                Assert.True(Ausgeben(G, CL));
                Assert.Equal(1, G.Aktion);
            }
        }

        [Fact]
        public void Klick_in_der_Eingabe_schaltet_die_Zelle_darunter_um()
        {
            BASIS_GLOBALS B;
            CLIFE3D_GLOBALS G;
            using (HAUPTFENSTER F = Programmstart.Starten(out B, out G))
            {
                CLIFE3D CL = F.CLife3D;
                Point P = Pixel(G, 50, 70);
                CL.AusgabeEbene = 11;
                // Without input mode, a click changes nothing.
                CL.Zelleneingabe_Maus(P, true);     // ohne Eingabe geschieht nichts
                Assert.Equal(0L, G.ZellenAnz);

                // Item 2 of the first menu starts cell input and sets AktGen.
                B.BasisHauptMenue.MenuItems[0].MenuItems[2].PerformClick();     // Zelleneingabe
                Assert.True(G.AktGen);
                // Cleared so the assertion below proves that the click sets it again.
                G.Ausgabezwang = false;
                CL.Zelleneingabe_Maus(P, true);
                Assert.True(Lebt(CL, 10, 50, 70));
                Assert.Equal(1L, G.ZellenAnz);
                Assert.True(G.Ausgabezwang && B.Pause_Aussetzen);
                // The position shown is the matrix cell minus 1 on each axis: column 70, row 50
                // gives (69, 49), which status panel 4 prints.
                Assert.Equal(new Point(69, 49), G.MausZellenPos);
                Assert.Equal(CLIFE3D_TEXTE.StatusBarTexte[0, 3] + " 69, 49", F.Statusleiste.Panels[4].Text);
                Assert.True(Ausgeben(G, CL));
                P = Pixel(G, 50, 70);               // die Ausgabe legt MatrAusgNp in den Rollbalkenbereich
                Assert.NotEqual(G.ZellenPal[0].ToArgb(), B.BasisBitmap.GetPixel(P.X, P.Y).ToArgb());

                // false reports a move only: the position follows to column 70, but no cell
                // toggles.
                CL.Zelleneingabe_Maus(new Point(P.X + G.ZPGr, P.Y), false);     // nur bewegt
                Assert.Equal(new Point(70, 49), G.MausZellenPos);
                Assert.Equal(1L, G.ZellenAnz);
                // A second click on the live cell kills it.
                CL.Zelleneingabe_Maus(P, true);
                Assert.False(Lebt(CL, 10, 50, 70));
                Assert.Equal(0L, G.ZellenAnz);

                // A plane far past the end is clamped to MatrixEbenen - 2.
                CL.Ebene_wechseln(100);
                Assert.Equal(CL.MatrixEbenen - 2, CL.AusgabeEbene);
            }
        }
    }
}
