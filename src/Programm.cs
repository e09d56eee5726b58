/*
 * Creates the two shared global objects and runs the main window HAUPTFENSTER with them on the STA
 * thread until it closes.
 */
using System;
using System.Windows.Forms;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Programmstart.
    /// </summary>
    public static class PROGRAMM
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            BASIS_GLOBALS BGlobals = new BASIS_GLOBALS();
            CLIFE3D_GLOBALS CL3DGlobals = new CLIFE3D_GLOBALS();
            Application.Run(new HAUPTFENSTER(BGlobals, CL3DGlobals));
        }
    }
}
