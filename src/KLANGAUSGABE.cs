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
    }
}
