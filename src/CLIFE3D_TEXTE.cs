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
            // Sprache 0 = Deutsch
            ProjektTexte[0, (int)Projekttext.Projekt] = "Universum des Lebens Klang 5.1";
            // Meldung 11: die Ausgabe ist bereit, während das Fenster als Symbol verkleinert ist
            MessageBoxTexte[0, 11] = "Die vorbereitete Generation ist zur Anzeige bereit. Bitte stellen Sie das Fenster wieder her.";
            // Statusleiste
            StatusBarTexte[0, 0] = "Generation";
            StatusBarTexte[0, 1] = "Ebene";
            StatusBarTexte[0, 2] = "Zellen";
            StatusBarTexte[0, 3] = "Zelle";
            StatusBarTexte[0, 4] = "Berechnung";
            StatusBarTexte[0, 5] = "Ausgabe";
            StatusBarTexte[0, 6] = "Zelleneingabe";
            StatusBarTexte[0, 7] = "Pause";
            StatusBarTexte[0, 8] = "konstant";
            StatusBarTexte[0, 9] = "alternierend";
            StatusBarTexte[0, 10] = "ausgestorben";
            StatusBarTexte[0, 11] = "neue Gestaltung";

            // Sprache 1 = Englisch
            ProjektTexte[1, (int)Projekttext.Projekt] = "Universe of LIFE Sound 5.1";
            // Meldung 11: die Ausgabe ist bereit, während das Fenster als Symbol verkleinert ist
            MessageBoxTexte[1, 11] = "The prepared generation is ready to be shown. Please restore the window.";
            // Statusleiste
            StatusBarTexte[1, 0] = "Generation";
            StatusBarTexte[1, 1] = "Layer";
            StatusBarTexte[1, 2] = "Cells";
            StatusBarTexte[1, 3] = "Cell";
            StatusBarTexte[1, 4] = "Calculating";
            StatusBarTexte[1, 5] = "Drawing";
            StatusBarTexte[1, 6] = "Cell input";
            StatusBarTexte[1, 7] = "Pause";
            StatusBarTexte[1, 8] = "constant";
            StatusBarTexte[1, 9] = "alternating";
            StatusBarTexte[1, 10] = "extinct";
            StatusBarTexte[1, 11] = "new shape";

            // Sprache 2 = Spanisch
            ProjektTexte[2, (int)Projekttext.Projekt] = "Universo de VIDA Sonido 5.1";
            // Meldung 11: die Ausgabe ist bereit, während das Fenster als Symbol verkleinert ist
            MessageBoxTexte[2, 11] = "La generación preparada está lista para mostrarse. Restaure la ventana, por favor.";
            // Statusleiste
            StatusBarTexte[2, 0] = "Generación";
            StatusBarTexte[2, 1] = "Capa";
            StatusBarTexte[2, 2] = "Células";
            StatusBarTexte[2, 3] = "Célula";
            StatusBarTexte[2, 4] = "Cálculo";
            StatusBarTexte[2, 5] = "Dibujo";
            StatusBarTexte[2, 6] = "Entrada de células";
            StatusBarTexte[2, 7] = "Pausa";
            StatusBarTexte[2, 8] = "constante";
            StatusBarTexte[2, 9] = "alternante";
            StatusBarTexte[2, 10] = "extinguida";
            StatusBarTexte[2, 11] = "nueva forma";

            // Sprache 3 = Portugiesisch
            ProjektTexte[3, (int)Projekttext.Projekt] = "Universo de VIDA Som 5.1";
            // Meldung 11: die Ausgabe ist bereit, während das Fenster als Symbol verkleinert ist
            MessageBoxTexte[3, 11] = "A geração preparada está pronta para ser mostrada. Restaure a janela, por favor.";
            // Statusleiste
            StatusBarTexte[3, 0] = "Geração";
            StatusBarTexte[3, 1] = "Camada";
            StatusBarTexte[3, 2] = "Células";
            StatusBarTexte[3, 3] = "Célula";
            StatusBarTexte[3, 4] = "Cálculo";
            StatusBarTexte[3, 5] = "Desenho";
            StatusBarTexte[3, 6] = "Entrada de células";
            StatusBarTexte[3, 7] = "Pausa";
            StatusBarTexte[3, 8] = "constante";
            StatusBarTexte[3, 9] = "alternante";
            StatusBarTexte[3, 10] = "extinta";
            StatusBarTexte[3, 11] = "nova forma";

            // Sprache 4 = Italienisch
            ProjektTexte[4, (int)Projekttext.Projekt] = "Universo della Vita Suono 5.1";
            // Meldung 11: die Ausgabe ist bereit, während das Fenster als Symbol verkleinert ist
            MessageBoxTexte[4, 11] = "La generazione preparata è pronta per essere mostrata. Ripristinare la finestra, per favore.";
            // Statusleiste
            StatusBarTexte[4, 0] = "Generazione";
            StatusBarTexte[4, 1] = "Livello";
            StatusBarTexte[4, 2] = "Celle";
            StatusBarTexte[4, 3] = "Cella";
            StatusBarTexte[4, 4] = "Calcolo";
            StatusBarTexte[4, 5] = "Disegno";
            StatusBarTexte[4, 6] = "Immissione celle";
            StatusBarTexte[4, 7] = "Pausa";
            StatusBarTexte[4, 8] = "costante";
            StatusBarTexte[4, 9] = "alternante";
            StatusBarTexte[4, 10] = "estinta";
            StatusBarTexte[4, 11] = "nuova forma";

            // Sprache 5 = Französisch
            ProjektTexte[5, (int)Projekttext.Projekt] = "Univers de VIE Son 5.1";
            // Meldung 11: die Ausgabe ist bereit, während das Fenster als Symbol verkleinert ist
            MessageBoxTexte[5, 11] = "La génération préparée est prête à être affichée. Veuillez restaurer la fenêtre.";
            // Statusleiste
            StatusBarTexte[5, 0] = "Génération";
            StatusBarTexte[5, 1] = "Couche";
            StatusBarTexte[5, 2] = "Cellules";
            StatusBarTexte[5, 3] = "Cellule";
            StatusBarTexte[5, 4] = "Calcul";
            StatusBarTexte[5, 5] = "Dessin";
            StatusBarTexte[5, 6] = "Saisie de cellules";
            StatusBarTexte[5, 7] = "Pause";
            StatusBarTexte[5, 8] = "constante";
            StatusBarTexte[5, 9] = "alternante";
            StatusBarTexte[5, 10] = "éteinte";
            StatusBarTexte[5, 11] = "nouvelle forme";
        }
    }
}
