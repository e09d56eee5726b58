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
        public int MatrixEbenen = 24, MatrixZeilen = 104, MatrixSpalten = 144;
        public short[,] MatrixX;
        public int[,] ZproZ;
        public int EbE, LbE, EbZ, LbZ, EbS, LbS;
        public int Gen_0_Eing = 1;
        public Point FZGrNeu;
        public bool Rollbalken_Grafik;
        public int AusgabeEbene = 1;
        public bool Raumgrafik_3D;
        public bool Gestalten_Neu;
        public CL3DPROCS CL3DProcs;

        public CLIFE3D(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals, CL3DPROCS Prozeduren) : base(BasisGlobals, CLife3DGlobals)
        {
            CL3DProcs = Prozeduren;
            CLife3D_AUSGABE = this;
            CLife3D_KLANGAUSG = this;
            MatrixX = new short[MatrixEbenen, MatrixZeilen * MatrixSpalten];
            ZproZ = new int[MatrixEbenen, MatrixZeilen];
        }

        /// <summary>Nächste Generation berechnen (alle Zellen zugleich, 26 Nachbarn).</summary>
        public void Generation_berechnen() { }
        /// <summary>Alle Zellen löschen (Generation 0).</summary>
        public void Matrix_loeschen() { }
        public void Zellenfarbe(short Zelleninhalt, out Color Farbe, out short Zusatz) { Farbe = Color.Black; Zusatz = 0; }
        public void Zellenausgabe(int Modus, Graphics Grafik, Bitmap Bild, int Nachbarn, Point Koord, bool Bitmapausgabe, Color Farbe, bool Zusatz) { }
    }
}
