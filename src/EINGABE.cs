/*
 * Turns mouse positions on the drawing panel into matrix cells of the current output layer and
 * toggles the cell under a left click. It also moves the input layer within its bounds and sets a
 * divisor for layer shading. Each changing method ends by setting Ausgabezwang and
 * Pause_Aussetzen, so the main form's timer redraws on its next tick without waiting for a new
 * generation. Statuszeile refreshes the status bar fields passed to it.
 */
using System;
using System.Drawing;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Zelleneingabe mit Maus und Tastatur.
    /// </summary>
    public class EINGABE : KLANGAUSGABE
    {
        public bool[] Palettenfarben = new bool[256];
        protected float Ebenendivisor = 1.0f;      // Abdunklung der Zellenfarben bei Raumgrafik
        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;

        public EINGABE(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
        }

        /// <summary>Mausposition in der Zeichenfläche; Klick schaltet die Zelle darunter um.</summary>
        public void Zelleneingabe_Maus(System.Drawing.Point Mauspos, bool Klick)
        {
            if (!CL3DGlobals.AktGen && !CL3DGlobals.GenNull)
            {
                return;
            }
            CLIFE3D CL = CLife3D_KLANGAUSG;
            // Umkehrung der Lage in AUSGABE: Spalte s (0-basiert) steht bei (s + 1 - MatrAusgNp.X) * Zellengröße
            float Groesse = CL3DGlobals.ZPGr > 4 ? CL3DGlobals.ZPGr : CL3DGlobals.Zellen_d;
            int x = Mauspos.X;
            if (CL3DGlobals.Grafikmodus == (int)GlobalsStatisch.CLGR_Z_UND_L && x >= CL3DGlobals.ClHalbe2)
            {
                x -= CL3DGlobals.ClHalbe2;
            }
            // Example: with MatrAusgNp.X 10, cell size 8 and x 37, Floor(4.625) = 4, so Spalte =
            // 10 - 1 + 4 = 13, shown as column 12 on the status bar. Only columns, rows and layers
            // from 2 up to their size minus 3 count as inside.
            int Spalte = CL3DGlobals.MatrAusgNp.X - 1 + (int)Math.Floor(x / Groesse);
            int Zeile = CL3DGlobals.MatrAusgNp.Y - 1 + (int)Math.Floor(Mauspos.Y / Groesse);
            int Ebene = CL.AusgabeEbene - 1;
            bool innen = Spalte >= 2 && Spalte < CL.MatrixSpalten - 2 &&
                         Zeile >= 2 && Zeile < CL.MatrixZeilen - 2 &&
                         Ebene >= 2 && Ebene < CL.MatrixEbenen - 2;

            // Anzeige: Spalte und Zeile ab der ersten inneren Zelle gezählt, außerhalb 0, 0
            CL3DGlobals.MausZellenPos = innen ? new Point(Spalte - 1, Zeile - 1) : Point.Empty;
            Statuszeile(8);
            if (!Klick || !innen)
            {
                return;
            }

            int Index = Zeile * CL.MatrixSpalten + Spalte;
            // A byte with bit 0x80 set is cleared to 0; any other byte is replaced by the value
            // Neuzelle returns for this layer, row and column.
            if ((CL.MatrixX[Ebene, Index] & 0x80) != 0)
            {
                CL.MatrixX[Ebene, Index] = 0;
            }
            else
            {
                CL.MatrixX[Ebene, Index] = CL.Neuzelle(Ebene, Zeile, Spalte);
            }
            CL.Matrix_geaendert();
            Statuszeile(32);
            CL3DGlobals.Ausgabezwang = true;
            BGlobals.Pause_Aussetzen = true;
        }

        /// <summary>Die Eingabeebene um Schritte wechseln (Mausrad, Bild auf/ab).</summary>
        public void Ebene_wechseln(int Schritte)
        {
            CLIFE3D CL = CLife3D_KLANGAUSG;
            // The result is clamped to 3..MatrixEbenen-2, which keeps Ebene = AusgabeEbene - 1 in
            // Zelleneingabe_Maus inside its 2..MatrixEbenen-3 range. With 20 layers, 18 + 1 stays
            // 18.
            CL.AusgabeEbene = Math.Max(3, Math.Min(CL.MatrixEbenen - 2, CL.AusgabeEbene + Schritte));
            Statuszeile(4);
            CL3DGlobals.Ausgabezwang = true;
            BGlobals.Pause_Aussetzen = true;
        }

        public void diffuser_Ebenendivisor(float Faktor)
        {
            // Faktor is clamped to 0..3, so Ebenendivisor lies between 1 and 4; for example,
            // Faktor 5 gives 4.
            Ebenendivisor = 1.0f + Math.Max(0.0f, Math.Min(3.0f, Faktor));
        }

        private void Statuszeile(int Felder)
        {
            CLIFE3D CL = CLife3D_KLANGAUSG;
            CL.CL3DProcs.StatusBarText(Felder, 4, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
                                       CL3DGlobals.Generation, CL.AusgabeEbene, CL3DGlobals.ZellenAnz,
                                       CL3DGlobals.MausZellenPos, CL.Gestalten_Neu);
        }
    }
}
