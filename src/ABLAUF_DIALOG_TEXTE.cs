using System;

namespace CL3D
{
    /// <summary>
    /// Texte des Ablaufdialogs in sechs Sprachen ([Sprache, Zeile, Feld]; Feld 0 Schaltertext,
    /// 1 Tooltiptext, 2 Hilfetext).
    /// </summary>
    public class ABLAUF_DIALOG_TEXTE
    {
        public enum Dialogtext { Fenster, Programm, Generationen, Suchen, Gestalten, Klang, Sounds, NotNewHelp }
        public enum ProgrammDlg { Pause, Aufrufe, Ebenen, Bedarf, Info }
        public enum GenerationenDlg { Rechenregel, Schrittweite, Mindestzeit, Speichern, Laden }
        public enum ProgrammDlgButtonTexte { Schaltertext, Tooltiptext, Helptext }
        public enum GenerationenDlgButtonTexte { Schaltertext, Tooltiptext, Helptext }

        public string[,] Dialogtexte = new string[6, 8];
        public string[,,] Basistexte = new string[6, 3, 2];
        public string[,,] ProgrammDlg_Texte = new string[6, 5, 3];
        public string[,,] GenerationenDlg_Texte = new string[6, 5, 3];
        public string[,,] GestaltenDlg_Texte = new string[6, 14, 3];
        public string[,,] SuchenDlg_Texte = new string[6, 4, 3];
        public string[,,] KlangDlg_Texte = new string[6, 18, 3];
        public string[,,] SoundsDlg_Texte = new string[6, 8, 3];

        public ABLAUF_DIALOG_TEXTE()
        {
        }
    }
}
