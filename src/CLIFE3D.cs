/*
 * Holds a three-dimensional grid of cells and advances it one generation at a time under a
 * survive/birth rule with 26 neighbours, drawing each cell through the base class AUSGABE. Each
 * cell is a short: bit 0x80 marks it alive and the high byte is an index into the cell palette.
 * Generation_berechnen keeps the two previous generations so it can detect still and period-two
 * states. It scans only a bounding box around the live cells, grown by one cell each step. After
 * any direct edit of MatrixX, Matrix_geaendert must run so the cell count, row totals and bounding
 * box match the grid again.
 */
using System;
using System.Drawing;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Die Matrix der Zellen und die Berechnung der Generationen.
    /// </summary>
    public class CLIFE3D : AUSGABE
    {
        /// <summary>
        /// Grid size is 24 layers of 104 rows by 144 columns. The outer two cells on every side are
        /// never evaluated or counted, so cells live only in 2..N-3 and the neighbour offsets stay
        /// inside the arrays.
        /// </summary>
        public int MatrixEbenen = 24, MatrixZeilen = 104, MatrixSpalten = 144;
        /// <summary>
        /// Cells by layer, with row and column flattened as Zeile * MatrixSpalten + Spalte.
        /// </summary>
        public short[,] MatrixX;
        /// <summary>
        /// Live cells per layer and row, rebuilt by Generation_berechnen and Matrix_geaendert.
        /// </summary>
        public int[,] ZproZ;
        /// <summary>
        /// First and last live layer, row and column. With no cells, Mitte_setzen puts all six at
        /// the grid centre so the scan loops still have a valid range.
        /// </summary>
        public int EbE, LbE, EbZ, LbZ, EbS, LbS;
        public int Gen_0_Eing = 1;
        public Point FZGrNeu;
        public bool Rollbalken_Grafik;
        public int AusgabeEbene = 1;
        public bool Raumgrafik_3D;
        public bool Gestalten_Neu;
        public CL3DPROCS CL3DProcs;

        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;
        private short[] Vorgaenger1;            // die vorige Generation (Ebene, Zeile, Spalte fortlaufend)
        private short[] Vorgaenger2;            // die Generation davor
        /// <summary>
        /// Cell count two generations back, paired with Vorgaenger2 for the period-two test.
        /// </summary>
        private long ZellenAnz_Vorgaenger2;
        private int Vergleichsschritte;         // berechnete Schritte seit der letzten Eingabe
        /// <summary>
        /// Live-neighbour count per cell, indexed like the flattened Vorgaenger arrays. The count
        /// is at most 26, so a byte suffices.
        /// </summary>
        private byte[] Nachbarzahl;
        /// <summary>
        /// Flat index offsets of the 26 neighbours in the layout e*Feld + z*Spalten + s.
        /// </summary>
        private int[] Nachbarversatz = new int[26];
        private SolidBrush Zellenpinsel = new SolidBrush(Color.Black);

        public CLIFE3D(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals, CL3DPROCS Prozeduren) : base(BasisGlobals, CLife3DGlobals)
        {
            CL3DProcs = Prozeduren;
            CLife3D_AUSGABE = this;
            CLife3D_KLANGAUSG = this;
            MatrixX = new short[MatrixEbenen, MatrixZeilen * MatrixSpalten];
            // 8 Zeilen Reserve: bei 8 Zellen je Bildpunkt liest AUSGABE bis zu 8 Zeilen hinter LbZ
            ZproZ = new int[MatrixEbenen, MatrixZeilen + 8];

            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
            Vorgaenger1 = new short[MatrixX.Length];
            Vorgaenger2 = new short[MatrixX.Length];
            Nachbarzahl = new byte[MatrixX.Length];
            int Feld = MatrixZeilen * MatrixSpalten, n = 0;
            for (int e = -1; e <= 1; e++)
            {
                for (int z = -1; z <= 1; z++)
                {
                    for (int s = -1; s <= 1; s++)
                    {
                        if (e != 0 || z != 0 || s != 0)
                        {
                            // With Feld = 104*144 = 14976, the neighbour one layer, row and column
                            // further lies at +15121 and the opposite one at -15121. Skipping the
                            // centre (0,0,0) leaves exactly 26 offsets.
                            Nachbarversatz[n++] = e * Feld + z * MatrixSpalten + s;
                        }
                    }
                }
            }
            // Memory in MiB counts MatrixX and both Vorgaenger arrays at 2 bytes per cell,
            // Nachbarzahl at 1 byte and ZproZ at 4 bytes. For 359,424 cells and 24 × 112 row
            // totals this is 2,526,720 bytes, about 2.41 MiB.
            CL3DGlobals.Matrix_Speicherbedarf = (MatrixX.Length * 2.0 * 3 + Nachbarzahl.Length + ZproZ.Length * 4.0) / (1024 * 1024);
            // Starts on the middle layer, 12.
            AusgabeEbene = MatrixEbenen / 2;
            // Runs last because it reads CL3DGlobals and ZproZ. On the empty grid it puts the
            // bounding box at the centre.
            Matrix_loeschen();
        }

        /// <summary>Nächste Generation berechnen (alle Zellen zugleich, 26 Nachbarn).</summary>
        public void Generation_berechnen()
        {
            int S = MatrixSpalten, Feld = MatrixZeilen * MatrixSpalten;
            int e, z, s, i, n;
            short alt, neu;
            long Anzahl = 0;
            bool gleich1 = true, gleich2 = Vergleichsschritte >= 1;
            int nEbE = int.MaxValue, nLbE = -1, nEbZ = int.MaxValue, nLbZ = -1, nEbS = int.MaxValue, nLbS = -1;

            // Rotates the buffers without allocating: the old Vorgaenger1 becomes Vorgaenger2, and
            // the freed array receives a copy of the current grid. The copy length is Length times
            // 2 because BlockCopy counts bytes.
            short[] Tausch = Vorgaenger2;
            Vorgaenger2 = Vorgaenger1;
            Vorgaenger1 = Tausch;
            Buffer.BlockCopy(MatrixX, 0, Vorgaenger1, 0, Vorgaenger1.Length * 2);
            Array.Clear(Nachbarzahl, 0, Nachbarzahl.Length);
            Array.Clear(ZproZ, 0, ZproZ.Length);

            CL3DGlobals.Generation++;
            // An empty grid skips both passes, so Anzahl stays 0 and the state is reported as
            // constant and extinct.
            if (CL3DGlobals.ZellenAnz > 0)
            {
                for (e = EbE; e <= LbE; e++)
                {
                    for (z = EbZ; z <= LbZ; z++)
                    {
                        for (i = e * Feld + z * S + EbS; i <= e * Feld + z * S + LbS; i++)
                        {
                            // In the first pass every live cell adds one to each of its 26
                            // neighbours, rather than each cell counting its own neighbours.
                            if ((Vorgaenger1[i] & 0x80) != 0)
                            {
                                for (n = 0; n < 26; n++)
                                {
                                    Nachbarzahl[i + Nachbarversatz[n]]++;
                                }
                            }
                        }
                    }
                }

                // Farbindex (High-Byte): eine Farbstufe k wird auf 0..255 verteilt (k * 256 / Farbanzahl).
                // Neue Zellen: k = Generation / Farbwechsel bei FARBE_NACH_GENERATION, sonst 0, bei
                // bunte_Generationen plus Ebene + Zeile + Spalte. Überlebende Zellen behalten ihren Index;
                // bei FARBE_NACH_ZELLENALTER rückt ihr k alle Farbwechsel Generationen um 1 vor (modulo Farbanzahl).
                bool Altersfarbe = CL3DGlobals.Farbmodus == (int)CLIFE3D_GLOBALS.FARBEN.FARBE_NACH_ZELLENALTER &&
                                   CL3DGlobals.Generation % Math.Max(1, CL3DGlobals.Farbwechsel) == 0;
                int Farben = Math.Max(1, Math.Min(256, CL3DGlobals.Farbanzahl));

                // The second pass covers the bounding box grown by one cell in each direction, the
                // farthest a birth can reach, clamped to the evaluated interior 2..N-3.
                for (e = Math.Max(2, EbE - 1); e <= Math.Min(MatrixEbenen - 3, LbE + 1); e++)
                {
                    for (z = Math.Max(2, EbZ - 1); z <= Math.Min(MatrixZeilen - 3, LbZ + 1); z++)
                    {
                        for (s = Math.Max(2, EbS - 1); s <= Math.Min(MatrixSpalten - 3, LbS + 1); s++)
                        {
                            i = e * Feld + z * S + s;
                            alt = Vorgaenger1[i];
                            n = Nachbarzahl[i];
                            neu = 0;
                            if ((alt & 0x80) != 0)
                            {
                                // RRLeben is a bit mask over the neighbour count. With the default
                                // 0x30 (bits 4 and 5), a live cell with 4 or 5 neighbours
                                // survives.
                                if ((CL3DGlobals.RRLeben >> n & 1) != 0)
                                {
                                    neu = alt;
                                    if (Altersfarbe)
                                    {
                                        // Recovers the colour step from the stored index and moves
                                        // it on by one. With 16 colours, index 48 gives
                                        // (48*16+255)/256 = 3, so the new step is 4 and the new
                                        // index 64. Index 240 gives step 15, which wraps to 0. Bit
                                        // 0x01 of the old value is kept.
                                        neu = (short)(Zellenwert((((alt >> 8) & 0xFF) * Farben + 255) / 256 + 1) | (alt & 0x01));
                                    }
                                }
                            }
                            else if (n > 0 && (CL3DGlobals.RRNeue >> (n - 1) & 1) != 0)
                            {
                                // Births use RRNeue shifted by one, so bit n-1 stands for n
                                // neighbours. The default 0x10 gives a birth at exactly 5
                                // neighbours, and zero neighbours never gives a birth.
                                neu = Neuzelle(e, z, s);
                            }
                            // Written for every scanned cell, which also clears cells that died.
                            MatrixX[e, z * S + s] = neu;
                            if ((neu & 0x80) != 0)
                            {
                                Anzahl++;
                                ZproZ[e, z]++;
                                nEbE = Math.Min(nEbE, e); nLbE = Math.Max(nLbE, e);
                                nEbZ = Math.Min(nEbZ, z); nLbZ = Math.Max(nLbZ, z);
                                nEbS = Math.Min(nEbS, s); nLbS = Math.Max(nLbS, s);
                            }
                            // Only the alive bit is compared, so a change of colour alone does not
                            // count as a change.
                            if (((neu ^ alt) & 0x80) != 0)
                            {
                                gleich1 = false;
                            }
                            // Compares with two generations back to detect a pattern alternating
                            // between two states.
                            if (((neu ^ Vorgaenger2[i]) & 0x80) != 0)
                            {
                                gleich2 = false;
                            }
                        }
                    }
                }
            }

            // Was die Prüfung der vorletzten Generation außerhalb des Bereichs nicht sieht, zeigt die Zellenzahl.
            gleich2 = gleich2 && Anzahl == ZellenAnz_Vorgaenger2;
            // The count of the generation just replaced becomes the reference for the next step's
            // period-two test.
            ZellenAnz_Vorgaenger2 = CL3DGlobals.ZellenAnz;
            CL3DGlobals.ZellenAnz = Anzahl;
            CL3DGlobals.konstant = gleich1;
            // Alternating is reported only when the state is not already constant. The test cannot
            // pass until one step has run since the last Matrix_geaendert.
            CL3DGlobals.alternierend = gleich2 && !gleich1;
            CL3DGlobals.ausgestorben = Anzahl == 0;
            Vergleichsschritte++;
            if (Anzahl == 0)
            {
                Mitte_setzen();
            }
            else
            {
                // The new box holds only the live cells; the next call grows it again by one.
                EbE = nEbE; LbE = nLbE; EbZ = nEbZ; LbZ = nLbZ; EbS = nEbS; LbS = nLbS;
            }
        }

        /// <summary>Alle Zellen löschen (Generation 0).</summary>
        public void Matrix_loeschen()
        {
            Array.Clear(MatrixX, 0, MatrixX.Length);
            Array.Clear(ZproZ, 0, ZproZ.Length);
            CL3DGlobals.Generation = 0;
            // Recounts the now empty grid, which centres the bounding box and restarts the
            // constant and alternating comparison.
            Matrix_geaendert();
            // Sets bit 0 of Gen_0_Eing and leaves its other bits as they are.
            Gen_0_Eing |= 1;
        }

        public void Zellenfarbe(short Zelleninhalt, out Color Farbe, out short Zusatz)
        {
            // The high byte is the colour index; the mask undoes the sign extension of negative
            // shorts.
            int Index = (Zelleninhalt >> 8) & 0xFF;
            // Cell colours start at palette entry 3, so indices 0..255 map to entries 3..258.
            Farbe = CL3DGlobals.ZellenPal[3 + Index];
            if (Raumgrafik_3D && Ebenendivisor > 1.0f)
            {
                // In 3D mode each colour component is divided by Ebenendivisor, which darkens the
                // cell; alpha becomes 255.
                Farbe = Color.FromArgb((int)(Farbe.R / Ebenendivisor), (int)(Farbe.G / Ebenendivisor), (int)(Farbe.B / Ebenendivisor));
            }
            // Records that this palette index is in use.
            Palettenfarben[Index] = true;
            Zusatz = (short)Index;
        }

        public void Zellenausgabe(int Modus, Graphics Grafik, Bitmap Bild, int Nachbarn, Point Koord, bool Bitmapausgabe, Color Farbe, bool Zusatz)
        {
            // Cell size in pixels, at least 1 even when ZPGr is 0 or negative.
            int Gr = Math.Max(1, CL3DGlobals.ZPGr);
            // Every mode except the line-only mode draws the filled square.
            if (Modus != (int)GlobalsStatisch.CLGR_LINIENFORM)
            {
                Zellenpinsel.Color = Farbe;
                Grafik.FillRectangle(Zellenpinsel, Koord.X, Koord.Y, Gr, Gr);
            }
            if (Modus == (int)GlobalsStatisch.CLGR_LINIENFORM || Modus == (int)GlobalsStatisch.CLGR_Z_UND_L)
            {
                // In the combined mode the outline sits ClHalbe2 pixels to the right of the
                // square.
                int x = Koord.X + (Modus == (int)GlobalsStatisch.CLGR_Z_UND_L ? CL3DGlobals.ClHalbe2 : 0);
                // Cells smaller than 3 pixels get a filled square at the outline position instead
                // of separate edges.
                if (Gr < 3)
                {
                    Zellenpinsel.Color = Farbe;
                    Grafik.FillRectangle(Zellenpinsel, x, Koord.Y, Gr, Gr);
                    return;
                }
                // Umriss: oben und links hell, unten und rechts dunkel; zur Zelle darunter (0x02)
                // und rechts daneben (0x08) bleibt die Kante offen.
                Zellenpinsel.Color = CL3DProcs.Color_Add(Farbe, Color.White);
                Grafik.FillRectangle(Zellenpinsel, x, Koord.Y, Gr, 1);
                Grafik.FillRectangle(Zellenpinsel, x, Koord.Y, 1, Gr);
                Zellenpinsel.Color = CL3DProcs.Color_Add(Farbe, Color.Black);
                if ((Nachbarn & 0x02) == 0)
                {
                    Grafik.FillRectangle(Zellenpinsel, x, Koord.Y + Gr - 1, Gr, 1);
                }
                if ((Nachbarn & 0x08) == 0)
                {
                    Grafik.FillRectangle(Zellenpinsel, x + Gr - 1, Koord.Y, 1, Gr);
                }
            }
        }

        /// <summary>Zellenwert einer neuen Zelle nach den Farbeinstellungen (siehe Generation_berechnen).</summary>
        internal short Neuzelle(int Ebene, int Zeile, int Spalte)
        {
            // Generation already counts the step being computed. Example: FARBE_NACH_GENERATION,
            // generation 37, Farbwechsel 4, bunte_Generationen on, cell at layer 3, row 10, column
            // 20. Then k = 9 + 33 = 42, which Zellenwert reduces to step 10 of 16, index 160.
            int k = 0;
            if (CL3DGlobals.Farbmodus == (int)CLIFE3D_GLOBALS.FARBEN.FARBE_NACH_GENERATION)
            {
                // Math.Max keeps a Farbwechsel of 0 from dividing by zero.
                k = CL3DGlobals.Generation / Math.Max(1, CL3DGlobals.Farbwechsel);
            }
            if (CL3DGlobals.bunte_Generationen)
            {
                k += Ebene + Zeile + Spalte;
            }
            return Zellenwert(k);
        }

        private short Zellenwert(int Farbstufe)
        {
            // The colour count is clamped to 1..256 so the index fits in a byte.
            int Farben = Math.Max(1, Math.Min(256, CL3DGlobals.Farbanzahl));
            // Spreads step k evenly over 0..255 and places it in the high byte together with the
            // alive bit. Step 10 of 16 gives 10*256/16 = 160, so the value is 160<<8 | 0x80. The
            // cast to short makes such values negative, which the & 0xFF readers undo.
            return (short)((Farbstufe % Farben * 256 / Farben) << 8 | 0x80);
        }

        /// <summary>Nach einer Eingabe: Zellenzahl, ZproZ, Eb*/Lb* neu, Vergleich mit den Vorgängern neu beginnen.</summary>
        internal void Matrix_geaendert()
        {
            int e, z, s;
            long Anzahl = 0;
            EbE = EbZ = EbS = int.MaxValue;
            LbE = LbZ = LbS = -1;
            // Scans only the interior 2..N-3 that Generation_berechnen evaluates; rows outside it
            // keep their ZproZ values.
            for (e = 2; e < MatrixEbenen - 2; e++)
            {
                for (z = 2; z < MatrixZeilen - 2; z++)
                {
                    ZproZ[e, z] = 0;
                    for (s = 2; s < MatrixSpalten - 2; s++)
                    {
                        if ((MatrixX[e, z * MatrixSpalten + s] & 0x80) != 0)
                        {
                            ZproZ[e, z]++;
                            EbS = Math.Min(EbS, s); LbS = Math.Max(LbS, s);
                        }
                    }
                    if (ZproZ[e, z] > 0)
                    {
                        Anzahl += ZproZ[e, z];
                        EbE = Math.Min(EbE, e); LbE = Math.Max(LbE, e);
                        EbZ = Math.Min(EbZ, z); LbZ = Math.Max(LbZ, z);
                    }
                }
            }
            if (Anzahl == 0)
            {
                Mitte_setzen();
            }
            CL3DGlobals.ZellenAnz = Anzahl;
            CL3DGlobals.konstant = CL3DGlobals.alternierend = CL3DGlobals.ausgestorben = false;
            // With no completed step, the next Generation_berechnen cannot report alternation;
            // that needs a second step.
            Vergleichsschritte = 0;
        }

        /// <summary>Ohne Zellen: erste und letzte Ebene, Zeile, Spalte in der Mitte der Matrix.</summary>
        private void Mitte_setzen()
        {
            // The centre is layer 12, row 52, column 72.
            EbE = LbE = MatrixEbenen / 2;
            EbZ = LbZ = MatrixZeilen / 2;
            EbS = LbS = MatrixSpalten / 2;
        }
    }
}
