using System;

namespace zenraTra
{
    /// <summary>
    /// Texte des zenraTra-Rahmens: Meldungen und Basismenüs in sechs Sprachen.
    /// </summary>
    public static class BASIS_TEXTE
    {
        public static string[,] MessageBoxTexte = new string[6, 1];
        public static string[,,] BasisMenueTexte = new string[6, 16, 2];

        static BASIS_TEXTE()
        {
        }
    }
}
