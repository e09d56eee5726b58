using System;

namespace CL3D
{
    /// <summary>
    /// Texte des Darstellungsdialogs in sechs Sprachen ([Sprache, Zeile, Feld]; Feld 0
    /// Schaltertext, 1 Tooltiptext, 2 Hilfetext).
    /// </summary>
    public class DARSTELLUNG_DIALOG_TEXTE
    {
        public string[,] Dialogtexte = new string[6, 7];
        public string[,,] Basistexte = new string[6, 3, 2];
        public string[,,] GrafikDlg_Texte = new string[6, 20, 3];
        public string[,,] FarbenDlg_Texte = new string[6, 7, 3];
        public string[,,] EbenenDlg_Texte = new string[6, 10, 3];
        public string[,,] PaletteDlg_Texte = new string[6, 13, 3];
        public string[,,] Grafik3DDlg_Texte = new string[6, 3, 3];
        public string[,,] KlanggrafikDlg_Texte = new string[6, 3, 3];

        public DARSTELLUNG_DIALOG_TEXTE()
        {
        }
    }
}
