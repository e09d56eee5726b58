using System;
using System.Drawing;
using System.Text;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Prozeduren des Projekts, die Ausgabe, Dialoge und Hauptfenster gemeinsam nutzen.
    /// </summary>
    public partial class CL3DPROCS
    {
        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;

        public CL3DPROCS(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
            // Schattierungen der eingebauten Paletten; die Anwenderpalette beginnt als Kopie der ersten
            int[] Schritt = { 12, 12, 12, 12, -10, 10, 8, -8 };
            for (int p = 0; p < 8; p++)
            {
                Schattierungen(CL3DGlobals.ZPal_Eingebaut[p], false, Schritt[p], Schritt[p], Schritt[p]);
            }
            CL3DGlobals.ZPal_Eingebaut[0].CopyTo(CL3DGlobals.ZPalAnwender, 0);
        }

        public bool RREingUmw(ref int RRLeben, ref int RRNeue, string Regel) { return false; }
        public int Zellen_d_Array_Index(ref float Zellen_d, int Modus) { return 0; }
        public void StatusBarText_Init(bool Schrittweite_Ausgabe) { }
        public void StatusBarText(int Felder, int Aktion, bool konstant, bool alternierend, bool ausgestorben, int Generation, int Ebene, long Zellen, Point MausZellenPos, bool Gestalten_Neu) { }
        public void Rollbalkenverw(Point Zeilenbereich, Point Spaltenbereich, Point MatrAusgNp, bool Neugestaltung) { }
        public void Raumgrafik(int Raumgrafik, CLIFE3D_GLOBALS.PointF Raumfaktor, ref Rectangle RaumbodenRect, bool Farbwechsel, out bool Raumgrafik_3D) { Raumgrafik_3D = false; }
        public Color Color_Add(Color Farbe1, Color Farbe2) { return Farbe1; }
    }
}
