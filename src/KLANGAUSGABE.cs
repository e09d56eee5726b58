using System;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Klangausgabe der Generationen.
    /// </summary>
    public class KLANGAUSGABE
    {
        public CLIFE3D CLife3D_KLANGAUSG;

        public KLANGAUSGABE(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
        }

        /// <summary>Die zuletzt ausgegebene Generation abspielen (Zellen mit Bit 0x01).</summary>
        public void Klangausgabe() { }
        /// <summary>Anforderung aus ClGrafikklangInit (3 Klangfeld, 6 Reihenfolge, C_ANSCHLAG) umsetzen.</summary>
        public void Klang_Init(int Anforderung) { }
    }
}
