using System;
using System.Drawing;
using Microsoft.DirectX.DirectSound;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Klanggerät des Projekts über DirectSound.
    /// </summary>
    public class DSOUND
    {
        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;

        public DSOUND(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
        }

        public void CLSKlangthema(Rectangle Quellbereich, Point Ziel, int Thema, bool Neu) { CL3DGlobals.DS_Art = Thema; }
    }
}
