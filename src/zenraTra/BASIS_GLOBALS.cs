using System;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
    /// <summary>
    /// Zeilen der Basistexte-Tabellen (Uebernehmen, Verwerfen, Hilfe) und Sprachnummern 1 bis 6.
    /// </summary>
    public enum BasisTexte
    {
        Uebernehmen = 0,
        Verwerfen = 1,
        Hilfe = 2,
        deutsch = 1,
        englisch = 2,
        spanisch = 3,
        portugiesisch = 4,
        italienisch = 5,
        franzoesisch = 6
    }

    /// <summary>
    /// Globale Werte des zenraTra-Rahmens, die jedes Projekt nutzt.
    /// </summary>
    public class BASIS_GLOBALS
    {
        /// <summary>Feld 0 der Texttabellen: Schaltertext, Feld 1: Tooltiptext.</summary>
        public enum Texte { Schaltertext, Tooltiptext }

        public DiagPro.BASIS_PROJEKT BPrj;
        public int User_Language = (int)BasisTexte.deutsch;     // 1 bis 6
        public int Help_Language = (int)BasisTexte.deutsch;     // 1 bis 7, 7 = sonstige Sprache
        // Testversion: es gibt keinen Lizenzmechanismus, das Programm läuft immer als Testversion.
        public readonly bool TESTVERSION = true;
        public MainMenu BasisHauptMenue;
        public Graphics GDIPlus;
        public Size GDIPlusClientSize;
        public Bitmap BasisBitmap;
        public Graphics BitmapGrafik;
        public bool Grafik_Anzeige;
        public bool SymbolSize;
        public bool Pause_Aussetzen;

        public BASIS_GLOBALS()
        {
            BPrj = new DiagPro.BASIS_PROJEKT();
        }
    }
}
