using System;

namespace CL3D
{
    /// <summary>
    /// Projekttexte, Meldungen und Statusleistentexte in sechs Sprachen.
    /// </summary>
    public static class CLIFE3D_TEXTE
    {
        public enum Projekttext { Projekt }

        public static string[,] ProjektTexte = new string[6, 1];
        public static string[,] MessageBoxTexte = new string[6, 12];
        public static string[,] StatusBarTexte = new string[6, 12];

        static CLIFE3D_TEXTE()
        {
        }
    }
}
