using System;
using System.Drawing;
using Microsoft.DirectX.DirectSound;
using System.Windows.Forms;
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

        public DSOUND(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals, Control Fenster)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
        }

        /// <summary>Klangausgabe beenden (DS_Art 0).</summary>
        public void Klang_Aus() { CL3DGlobals.DS_Art = 0; }
        public void CLSKlangthema(Rectangle Quellbereich, Point Ziel, int Thema, bool Neu) { CL3DGlobals.DS_Art = Thema; }
    }
}
