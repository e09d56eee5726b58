/*
 * Turns the last computed generation into a sequence of notes, plays it through DSOUND and can
 * draw it as a pitch line at the foot of the window. Klangausgabe first rebuilds the cached cell
 * order (Ordnung with Reihenanfang) if it is missing or ClKlangmodus has changed, and rebuilds the
 * scale (Tonleiter) if its length no longer fits Farbanzahl; both rebuilds go through Klang_Init.
 * It then walks each layer row by row in that order. Cells with bits 0x81 set become notes, and
 * empty rows between occupied rows become pauses, which Pausen_setzen may move per layer.
 * CLife3D_KLANGAUSG must be assigned before Klangausgabe runs, because the matrix size, cells and
 * colours are all read from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Klangausgabe der Generationen.
    /// </summary>
    public class KLANGAUSGABE
    {
        /// <summary>
        /// Source of the matrix size, the cell values in MatrixX and the cell colours; Klangausgabe
        /// reads it without a null check.
        /// </summary>
        public CLIFE3D CLife3D_KLANGAUSG;

        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;
        // Grundton je Klangthema (Notennummer im Klangfeld), Pentatonik in Halbtönen
        private static readonly int[] GRUNDTON = { 60, 60, 48, 72, 43 };
        private static readonly int[] PENTATONIK = { 0, 2, 4, 7, 9 };
        private const int KLANGGRAFIKHOEHE = 40;
        private int[] Tonleiter;                // Halbtöne über dem Grundton je Farbindex
        private int[] Ordnung;                  // Feldindizes einer Ebene in der Reihenfolge des Klangmodus
        private int[] Reihenanfang;             // Beginn jeder Reihe (Zeile, Spalte oder Ring) in Ordnung
        /// <summary>
        /// The ClKlangmodus that Ordnung was built for, compared on every Klangausgabe call to
        /// notice a mode change.
        /// </summary>
        private int Ordnungsmodus;
        private Random Zufall = new Random();

        public KLANGAUSGABE(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
        }

        /// <summary>Die zuletzt ausgegebene Generation abspielen (Zellen mit Bit 0x01).</summary>
        public void Klangausgabe()
        {
            DSOUND DSound = CL3DGlobals.DSound;
            // A generation that arrives while DSound is still playing is skipped, not queued.
            if (CL3DGlobals.DS_Art == 0 || DSound == null || DSound.Spielt)
            {
                return;
            }
            // Ordnung and Reihenanfang are always built together in Reihenfolge_bilden, so
            // checking Ordnung covers both.
            if (Ordnung == null || Ordnungsmodus != CL3DGlobals.ClKlangmodus)
            {
                Klang_Init((int)CLGrafikklangInit.Klangreihenfolge);
            }
            if (Tonleiter == null || Tonleiter.Length != CL3DGlobals.Farbanzahl)
            {
                Klang_Init((int)CLIFE3D_GLOBALS.KLANGEREIGNISSE.C_ANSCHLAG);
            }

            int Spalten = CLife3D_KLANGAUSG.MatrixSpalten;
            // Length of every note and pause, for example ClKlangtakt 120 gives 60000 / 120 = 500;
            // a ClKlangtakt of 0 throws DivideByZeroException here.
            int Dauer = 60000 / CL3DGlobals.ClKlangtakt;
            // DS_Art is at least 1 here because 0 returned above, and GRUNDTON has entries only up
            // to index 4.
            int Grundton = GRUNDTON[CL3DGlobals.DS_Art];
            List<DSOUND.Klangnote> Noten = new List<DSOUND.Klangnote>();
            List<short> Zellen = new List<short>();
            for (int Ebene = 0; Ebene < CLife3D_KLANGAUSG.MatrixEbenen; Ebene++)
            {
                List<DSOUND.Klangnote> Ebenennoten = new List<DSOUND.Klangnote>();
                List<short> Ebenenzellen = new List<short>();
                // Counts empty rows met after this layer's first note; they are emitted only when
                // a later note follows, so leading and trailing empty rows never become pauses.
                int Pausen = 0;
                for (int r = 0; r + 1 < Reihenanfang.Length; r++)
                {
                    bool leer = true;
                    for (int j = Reihenanfang[r]; j < Reihenanfang[r + 1]; j++)
                    {
                        // Ordnung holds flat field indices z * Spalten + s of one layer.
                        short Inhalt = CLife3D_KLANGAUSG.MatrixX[Ebene, Ordnung[j]];
                        // Both bits, 0x01 and 0x80, must be set for a cell to sound.
                        if ((Inhalt & 0x81) != 0x81)
                        {
                            continue;
                        }
                        // leere Reihen zwischen besetzten werden Pausen
                        for (; Pausen > 0; Pausen--)
                        {
                            Ebenennoten.Add(new DSOUND.Klangnote { Dauer = Dauer, Pause = true });
                            Ebenenzellen.Add(0);
                        }
                        // der Farbindex k * 256 / Farbanzahl ergibt die Farbstufe k zurück
                        int Farbstufe = (((Inhalt >> 8) & 0xFF) * Tonleiter.Length + 255) / 256;
                        int Spalte = Ordnung[j] % Spalten;
                        DSOUND.Klangnote Note = new DSOUND.Klangnote();
                        // Clamped to the highest step DSound offers, for example Grundton 72 plus
                        // 36 semitones gives 108 unless Tonstufen is smaller.
                        Note.Tonstufe = Math.Min(Grundton + Tonleiter[Farbstufe % Tonleiter.Length], DSound.Tonstufen - 1);
                        Note.Dauer = Dauer;
                        // Spreads columns from -10000 at the left to +10000 at the right: with 5
                        // columns, column 0 gives -10000, column 2 gives 0 and column 4 gives
                        // 10000.
                        Note.Pan = CL3DGlobals.Sound_Bewegung ? (2 * Spalte - (Spalten - 1)) * 10000 / (Spalten - 1) : 0;
                        Ebenennoten.Add(Note);
                        // Ebenenzellen stays index-parallel to Ebenennoten, with 0 for a pause;
                        // Pausen_setzen and Klanggrafik_zeichnen depend on this pairing.
                        Ebenenzellen.Add(Inhalt);
                        leer = false;
                    }
                    if (leer && Ebenennoten.Count > 0)
                    {
                        Pausen++;
                    }
                }
                // Pauses are rearranged per layer before concatenation, so they never move into
                // another layer's notes.
                Pausen_setzen(Ebenennoten, Ebenenzellen);
                Noten.AddRange(Ebenennoten);
                Zellen.AddRange(Ebenenzellen);
            }
            // Without any sounding cell nothing is played and the graphic is left unchanged.
            if (Noten.Count == 0)
            {
                return;
            }
            DSound.Noten_spielen(Noten.ToArray());
            if (CL3DGlobals.Klanggrafik)
            {
                Klanggrafik_zeichnen(Noten, Zellen);
            }
        }

        /// <summary>Anforderung aus ClGrafikklangInit (3 Klangfeld, 6 Reihenfolge, C_ANSCHLAG) umsetzen.</summary>
        public void Klang_Init(int Anforderung)
        {
            if (Anforderung == (int)CLGrafikklangInit.Klangfeld)
            {
                // The theme is handed to DSound only when sound output is switched on.
                if (CL3DGlobals.DS_Art != 0)
                {
                    CL3DGlobals.DSound.CLSKlangthema(new Rectangle(0, 0, 1000, 1000), new Point(0, 128), CL3DGlobals.ClKlangthema, false);
                }
            }
            else if (Anforderung == (int)CLGrafikklangInit.Klangreihenfolge)
            {
                Reihenfolge_bilden();
            }
            else if (Anforderung == (int)CLIFE3D_GLOBALS.KLANGEREIGNISSE.C_ANSCHLAG)
            {
                // bis 16 Farben pentatonisch, darüber chromatisch, über drei Oktaven
                int Anzahl = Math.Max(CL3DGlobals.Farbanzahl, 1);
                Tonleiter = new int[Anzahl];
                for (int c = 0; c < Anzahl; c++)
                {
                    // Example with 8 colours: steps 0, 2, 4, 7, 9, 12, 14, 16. With 16 colours the
                    // top step is 12 * 3 + 0 = 36. With 32 colours, c * 37 / 32 runs from 0 to 35.
                    Tonleiter[c] = Anzahl <= 16 ? 12 * (c / 5) + PENTATONIK[c % 5] : c * 37 / Anzahl;
                }
            }
        }

        /// <summary>
        /// Ordnung der Zellen einer Ebene nach ClKlangmodus: 1 von oben, 2 von links, 3 von außen,
        /// 4 von unten, 5 von rechts, 6 von innen; jede Zeile, Spalte oder jeder Ring eine Reihe.
        /// </summary>
        private void Reihenfolge_bilden()
        {
            int Zeilen = CLife3D_KLANGAUSG.MatrixZeilen, Spalten = CLife3D_KLANGAUSG.MatrixSpalten;
            int Modus = CL3DGlobals.ClKlangmodus;
            List<int>[] Reihen;
            if (Modus == 3 || Modus == 6)
            {
                // One ring per two rows or columns of the larger side, rounded up, for example 5 x
                // 5 gives 3 rings and 4 x 4 gives 2.
                Reihen = new List<int>[(Math.Max(Zeilen, Spalten) + 1) / 2];
                for (int r = 0; r < Reihen.Length; r++)
                {
                    Reihen[r] = new List<int>();
                }
                for (int z = 0; z < Zeilen; z++)
                {
                    for (int s = 0; s < Spalten; s++)
                    {
                        // Ring is the larger doubled distance from the centre, halved; in 5 x 5,
                        // cell (0, 2) gives max(4, 0) / 2 = 2, the outer ring, and cell (2, 2)
                        // gives 0.
                        int Ring = Math.Max(Math.Abs(2 * z - (Zeilen - 1)), Math.Abs(2 * s - (Spalten - 1))) / 2;
                        // Mode 3 reverses the ring index so the outermost ring is played first;
                        // mode 6 starts at the centre.
                        Reihen[Modus == 3 ? Reihen.Length - 1 - Ring : Ring].Add(z * Spalten + s);
                    }
                }
            }
            else
            {
                // Modes 2 and 5 go by columns; every other value, including ones outside 1 to 6,
                // goes by rows.
                bool Zeilenweise = Modus != 2 && Modus != 5;
                bool rueckwaerts = Modus == 4 || Modus == 5;
                Reihen = new List<int>[Zeilenweise ? Zeilen : Spalten];
                for (int r = 0; r < Reihen.Length; r++)
                {
                    // Backward modes reverse only the order of the rows or columns; the cells
                    // inside each one keep left-to-right or top-to-bottom order.
                    int a = rueckwaerts ? Reihen.Length - 1 - r : r;
                    Reihen[r] = new List<int>();
                    for (int b = 0; b < (Zeilenweise ? Spalten : Zeilen); b++)
                    {
                        Reihen[r].Add(Zeilenweise ? a * Spalten + b : b * Spalten + a);
                    }
                }
            }
            List<int> Folge = new List<int>();
            // One extra entry holds the total count, so row r always spans Reihenanfang[r] up to
            // but excluding Reihenanfang[r + 1].
            Reihenanfang = new int[Reihen.Length + 1];
            for (int r = 0; r < Reihen.Length; r++)
            {
                Reihenanfang[r] = Folge.Count;
                Folge.AddRange(Reihen[r]);
            }
            Reihenanfang[Reihen.Length] = Folge.Count;
            Ordnung = Folge.ToArray();
            Ordnungsmodus = Modus;
        }

        /// <summary>
        /// Pausen einer Ebene nach ClLeerfeldpos: 1 belassen, 2 in die Mitte, 3 nach vorn, 4 nach
        /// hinten, 5 an zufällige Stellen; mit Musterausgabe entfallen sie.
        /// </summary>
        private void Pausen_setzen(List<DSOUND.Klangnote> Noten, List<short> Zellen)
        {
            // Mode 1 keeps pauses where the row scan placed them, unless Musterausgabe requires
            // removing them.
            if (CL3DGlobals.ClLeerfeldpos == 1 && !CL3DGlobals.Musterausgabe)
            {
                return;
            }
            // Pauses are found by their Pause flag, and their cell entries by value 0, which no
            // sounding cell can have because it carries bit 0x01.
            int Pausen = Noten.RemoveAll(n => n.Pause);
            Zellen.RemoveAll(z => z == 0);
            if (CL3DGlobals.Musterausgabe)
            {
                return;
            }
            // Every inserted pause takes the duration of the layer's first remaining note, or 0 if
            // only pauses were present.
            DSOUND.Klangnote Pause = new DSOUND.Klangnote { Dauer = Noten.Count > 0 ? Noten[0].Dauer : 0, Pause = true };
            for (int p = 0; p < Pausen; p++)
            {
                int Stelle;
                switch (CL3DGlobals.ClLeerfeldpos)
                {
                    // Example with 6 notes and 2 pauses: the first goes to (6 - 0) / 2 + 0 = 3,
                    // the second to (7 - 1) / 2 + 1 = 4, so the pauses stay together in the
                    // middle.
                    case 2: Stelle = (Noten.Count - p) / 2 + p; break;
                    case 3: Stelle = 0; break;
                    case 4: Stelle = Noten.Count; break;
                    // Covers mode 5 and any other value; Next(Count + 1) also allows the position
                    // after the last note.
                    default: Stelle = Zufall.Next(Noten.Count + 1); break;
                }
                Noten.Insert(Stelle, Pause);
                Zellen.Insert(Stelle, 0);
            }
        }

        /// <summary>
        /// Die Noten als Linie (Tonhöhe über der Zeit) am Fuß des Fensters zeichnen, in der Farbe
        /// ihrer Zelle; Pausen als Punkte, wenn Leerfeldpunkt.
        /// </summary>
        private void Klanggrafik_zeichnen(List<DSOUND.Klangnote> Noten, List<short> Zellen)
        {
            // Fuss is the bottom pixel row of the client area; the graphic band rises
            // KLANGGRAFIKHOEHE pixels above it.
            int Breite = BGlobals.GDIPlusClientSize.Width, Fuss = BGlobals.GDIPlusClientSize.Height - 1;
            // Only notes set the pitch range; if all entries are pauses, no y is computed and the
            // extreme start values are never used.
            int Tief = int.MaxValue, Hoch = int.MinValue;
            foreach (DSOUND.Klangnote Note in Noten)
            {
                if (!Note.Pause)
                {
                    Tief = Math.Min(Tief, Note.Tonstufe);
                    Hoch = Math.Max(Hoch, Note.Tonstufe);
                }
            }
            // The same picture goes to the window and to the backing bitmap, and whichever of the
            // two is null is skipped.
            foreach (Graphics Grafik in new Graphics[] { BGlobals.GDIPlus, BGlobals.BitmapGrafik })
            {
                if (Grafik == null)
                {
                    continue;
                }
                using (SolidBrush Hintergrund = new SolidBrush(CL3DGlobals.ZellenPal[0]))
                {
                    // Clears the band with palette colour 0 so the previous generation's line
                    // disappears.
                    Grafik.FillRectangle(Hintergrund, 0, Fuss - KLANGGRAFIKHOEHE, Breite, KLANGGRAFIKHOEHE + 1);
                }
                int yAlt = -1;
                for (int i = 0; i < Noten.Count; i++)
                {
                    // Splits the width evenly, for example width 100 with 3 notes gives spans
                    // 0-33, 33-66 and 66-100.
                    int x1 = i * Breite / Noten.Count, x2 = (i + 1) * Breite / Noten.Count;
                    if (Noten[i].Pause)
                    {
                        // A pause breaks the line, so the next note gets no vertical connector.
                        yAlt = -1;
                        if (CL3DGlobals.Leerfeldpunkt)
                        {
                            using (SolidBrush Punkt = new SolidBrush(CL3DGlobals.ZellenPal[3]))
                            {
                                Grafik.FillRectangle(Punkt, (x1 + x2) / 2 - 1, Fuss - 3, 3, 3);
                            }
                        }
                        continue;
                    }
                    // The lowest pitch lies at Fuss - 2 and the highest at Fuss - 38; with Tief
                    // 60, Hoch 72 and a note at 66 the offset is 6 * 36 / 12 = 18.
                    int y = Fuss - 2 - (Noten[i].Tonstufe - Tief) * (KLANGGRAFIKHOEHE - 4) / Math.Max(Hoch - Tief, 1);
                    Color Farbe;
                    short Zusatz;
                    CLife3D_KLANGAUSG.Zellenfarbe(Zellen[i], out Farbe, out Zusatz);
                    using (Pen Stift = new Pen(Farbe))
                    {
                        if (yAlt >= 0)
                        {
                            // A vertical stroke at the start of the note joins it to the previous
                            // pitch.
                            Grafik.DrawLine(Stift, x1, yAlt, x1, y);
                        }
                        // Math.Max keeps at least one pixel when there are more notes than pixels
                        // and x2 equals x1.
                        Grafik.DrawLine(Stift, x1, y, Math.Max(x2 - 1, x1), y);
                    }
                    yAlt = y;
                }
            }
        }
    }
}
