using System;
using System.Diagnostics;
using System.Windows.Forms;
using zenraTra;

namespace CL3D.Tests
{
    /// <summary>
    /// Creates the program's objects as Programm.Main does and shows the main window, so tests run
    /// through the objects the program itself joins. Application.DoEvents() pumps its messages.
    /// </summary>
    public static class Programmstart
    {
        public static HAUPTFENSTER Starten(out BASIS_GLOBALS BGlobals, out CLIFE3D_GLOBALS CL3DGlobals)
        {
            BGlobals = new BASIS_GLOBALS();
            CL3DGlobals = new CLIFE3D_GLOBALS();
            HAUPTFENSTER Hauptfenster = new HAUPTFENSTER(BGlobals, CL3DGlobals);
            Hauptfenster.Show();
            Application.DoEvents();
            return Hauptfenster;
        }

        /// <summary>Ein Timer schließt jedes modale Fenster (Meldung, Farbendialog), wie es der Anwender mit Abbrechen täte, damit es den Test nicht anhält.</summary>
        public static Timer Modale_Fenster_schliessen()
        {
            Timer Waechter = new Timer { Interval = 100 };
            Waechter.Tick += (s, e) =>
            {
                foreach (Form Fenster in Application.OpenForms)
                {
                    if (Fenster.Modal)
                    {
                        Fenster.Close();
                        return;
                    }
                }
            };
            Waechter.Start();
            return Waechter;
        }

        /// <summary>Nachrichten verarbeiten (der Ablauf läuft im Timer), bis die Bedingung gilt oder die Zeit um ist.</summary>
        public static void Warten(Func<bool> Bedingung, int ms)
        {
            Stopwatch Uhr = Stopwatch.StartNew();
            while (!Bedingung() && Uhr.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }
    }
}
