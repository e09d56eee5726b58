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

        public void diffuser_Ebenendivisor(float Faktor) { }
    }
}
