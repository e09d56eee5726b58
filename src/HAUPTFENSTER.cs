using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Hauptfenster: Menü, Zeichenfläche, Statusleiste, Rollbalken und Ablaufsteuerung.
    /// </summary>
    public class HAUPTFENSTER : Form
    {
        public CL3DPROCS CL3DProcs;
        public CLIFE3D CLife3D;
        public ABLAUF_DIALOG Ablauf_Dialog;
        public DARSTELLUNG_DIALOG Darstellung_Dialog;
        // Statusleiste: Panels 0 Zustand, 1 Generation, 2 Ebene, 3 Zellen, 4 Mauszelle, 5 Meldung
        public StatusBar Statusleiste;
        public HScrollBar HRollbalken;
        public VScrollBar VRollbalken;
        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;

        public HAUPTFENSTER(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
            CL3DGlobals.Color3DLIFE = this;
        }

        public void Titeltext(string Titel, bool Symbol)
        {
        }

        public void BlinkerTimerHandler(object sender, ElapsedEventArgs e)
        {
        }
    }
}
