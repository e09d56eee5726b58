using System;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Zelleneingabe mit Maus und Tastatur.
    /// </summary>
    public class EINGABE : KLANGAUSGABE
    {
        public bool[] Palettenfarben = new bool[256];

        public EINGABE(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
        {
        }

        /// <summary>Mausposition in der Zeichenfläche; Klick schaltet die Zelle darunter um.</summary>
        public void Zelleneingabe_Maus(System.Drawing.Point Mauspos, bool Klick) { }
        /// <summary>Die Eingabeebene um Schritte wechseln (Mausrad, Bild auf/ab).</summary>
        public void Ebene_wechseln(int Schritte) { }
        public void diffuser_Ebenendivisor(float Faktor) { }
    }
}
