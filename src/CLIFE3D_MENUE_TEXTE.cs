/*
 * Holds the menu and help texts for six languages in one static three-dimensional string array,
 * indexed by language, menu entry and field. The constructor writes every text into that shared
 * array. The texts are therefore present only after at least one instance has been created, and
 * each further instance rewrites the same values. Field 0 of an entry holds the menu caption and
 * field 1 holds its help text.
 */
using System;

namespace CL3D
{
    [System.CLSCompliant(true)]
    // Class Menuetexte
    public class CLIFE3D_MENUE_TEXTE
    {
        /// <summary>
        /// Fills languages in the order German, English, Spanish, Portuguese, Italian, French (0 to
        /// 5). Each language has the same eight entries at the same positions, so entry n can be
        /// looked up in any language with the same second index.
        /// </summary>
        public CLIFE3D_MENUE_TEXTE()
        {
            // Menueaufbau (CLifeMenueTexte[Sprache,Menuegruppe,WertFeld])
            // WertFeld=0 > Menuetext und Hilfetext
            // WertFeld=1 > Hilfetext
            // Sprache 0 = Deutsch
            // Gruppe 0 = Datei
            CLife3DMenueTexte[0, 0, 0] = "&Zelleneingabe";
            // In a Windows Forms menu caption, the character after the ampersand becomes the
            // access key.
            CLife3DMenueTexte[0, 0, 1] = "ermöglicht die Eingabe von Zellen in die Generation";
            CLife3DMenueTexte[0, 1, 0] = "&Klangausgabe";
            CLife3DMenueTexte[0, 1, 1] = "startet die Klangausgabe für die Generation";
            CLife3DMenueTexte[0, 2, 0] = "&Generation 0 eingeben !";
            CLife3DMenueTexte[0, 2, 1] = "löscht alle auf dem Spielfeld vorhandenen Zellen";
            // Entries 3 and 6 are a single dash, which Windows Forms shows as a separator when it
            // is used as a menu item's text. Their field 1 is never assigned, so it stays null in
            // every language.
            CLife3DMenueTexte[0, 3, 0] = "-";
            CLife3DMenueTexte[0, 4, 0] = "&Ablauf...";
            CLife3DMenueTexte[0, 4, 1] = "öffnet das Dialogfenster zum Ablauf der Generationen";
            CLife3DMenueTexte[0, 5, 0] = "&Darstellung...";
            CLife3DMenueTexte[0, 5, 1] = "öffnet das Dialogfenster zur Darstellung der Generationen";
            CLife3DMenueTexte[0, 6, 0] = "-";
            // Entry 7 is the last index the second dimension (size 8) allows.
            CLife3DMenueTexte[0, 7, 0] = "&Beenden !";
            CLife3DMenueTexte[0, 7, 1] = "beendet Universum des Lebens Klang"; 

            // Sprache 1 = Englisch
            // Gruppe 0 = Datei
            CLife3DMenueTexte[1, 0, 0] = "Cell &input";
            // The English block repeats the German layout entry for entry; only the strings
            // differ.
            CLife3DMenueTexte[1, 0, 1] = "makes possible the input of cells in the generation";
            CLife3DMenueTexte[1, 1, 0] = "&Sound output";
            CLife3DMenueTexte[1, 1, 1] = "starts the sound output for the generation";
            CLife3DMenueTexte[1, 2, 0] = "&Generation 0 input !";
            CLife3DMenueTexte[1, 2, 1] = "deletes all present cells on the game field";
            CLife3DMenueTexte[1, 3, 0] = "-";
            CLife3DMenueTexte[1, 4, 0] = "&Course...";
            CLife3DMenueTexte[1, 4, 1] = "opens the dialog-window to the course of the generations";
            CLife3DMenueTexte[1, 5, 0] = "&Representation...";
            CLife3DMenueTexte[1, 5, 1] = "opens the dialog-window to the representation of the generations";
            CLife3DMenueTexte[1, 6, 0] = "-";
            CLife3DMenueTexte[1, 7, 0] = "&End !";
            CLife3DMenueTexte[1, 7, 1] = "terminates Universe of LIFE Sound"; 

            // Sprache 2 = Spanisch
            // Gruppe 0 = Datei
            CLife3DMenueTexte[2, 0, 0] = "Célula-&entrada";
            CLife3DMenueTexte[2, 0, 1] = "las hechuras posible la entrada de células en la generación";
            CLife3DMenueTexte[2, 1, 0] = "&Sonido-rendimiento";
            CLife3DMenueTexte[2, 1, 1] = "las salidas el sonido-rendimiento para la generación";
            CLife3DMenueTexte[2, 2, 0] = "&Generación 0 entrada !";
            CLife3DMenueTexte[2, 2, 1] = "anula todas las células del presente en el campo juego";
            CLife3DMenueTexte[2, 3, 0] = "-";
            CLife3DMenueTexte[2, 4, 0] = "&Curso...";
            CLife3DMenueTexte[2, 4, 1] = "abre el diálogo-ventana al curso de las generaciones";
            CLife3DMenueTexte[2, 5, 0] = "&Representación...";
            CLife3DMenueTexte[2, 5, 1] = "abre el diálogo-ventana a la representación de las generaciones";
            CLife3DMenueTexte[2, 6, 0] = "-";
            CLife3DMenueTexte[2, 7, 0] = "&Extremo !";
            CLife3DMenueTexte[2, 7, 1] = "termina el Universo de VIDA Sonido"; 

            // Sprache 3 = Portugisisch
            // Gruppe 0 = Datei
            CLife3DMenueTexte[3, 0, 0] = "Cela-&introduzir";
            // The Portuguese texts sit at language index 3, between Spanish and Italian, matching
            // the constructor's order.
            CLife3DMenueTexte[3, 0, 1] = "torna possível a introduzir de celas na geração";
            CLife3DMenueTexte[3, 1, 0] = "&Som-produção";
            CLife3DMenueTexte[3, 1, 1] = "começos a som-produção da geração";
            CLife3DMenueTexte[3, 2, 0] = "&Geração 0 introduzir !";
            CLife3DMenueTexte[3, 2, 1] = "apaga todas as celas de presente no campo de jogo";
            CLife3DMenueTexte[3, 3, 0] = "-";
            CLife3DMenueTexte[3, 4, 0] = "&Curso...";
            CLife3DMenueTexte[3, 4, 1] = "abre o dialogar-janela ao curso das gerações";
            CLife3DMenueTexte[3, 5, 0] = "&Representação...";
            CLife3DMenueTexte[3, 5, 1] = "abre o dialogar-janela à representação das gerações";
            CLife3DMenueTexte[3, 6, 0] = "-";
            CLife3DMenueTexte[3, 7, 0] = "&Fim !";
            CLife3DMenueTexte[3, 7, 1] = "termina de Universo de VIDA Som";

            // Sprache 4 = Italienisch
            // Gruppe 0 = Datei
            CLife3DMenueTexte[4, 0, 0] = "Cella-&entrata";
            // The apostrophe needs no escaping inside a C# string literal.
            CLife3DMenueTexte[4, 0, 1] = "fa possibile l'immissione dati di celle nella generazione";
            CLife3DMenueTexte[4, 1, 0] = "&Suono-produzione";
            CLife3DMenueTexte[4, 1, 1] = "inizi la produzione di suono per la generazione";
            CLife3DMenueTexte[4, 2, 0] = "&Generazione 0 entrata !";
            CLife3DMenueTexte[4, 2, 1] = "cancella tutte le celle di presente sul campo gioco";
            CLife3DMenueTexte[4, 3, 0] = "-";
            CLife3DMenueTexte[4, 4, 0] = "&Corso...";
            CLife3DMenueTexte[4, 4, 1] = "apre la dialogo-finestra al corso delle generazioni";
            CLife3DMenueTexte[4, 5, 0] = "&Rappresentazione...";
            CLife3DMenueTexte[4, 5, 1] = "apre la dialogo-finestra alla rappresentazione delle generazioni";
            CLife3DMenueTexte[4, 6, 0] = "-";
            CLife3DMenueTexte[4, 7, 0] = "&Fine !";
            CLife3DMenueTexte[4, 7, 1] = "termina Universo della Vita Suono"; 

            // Sprache 5 = Französisch
            // Gruppe 0 = Datei
            CLife3DMenueTexte[5, 0, 0] = "Donnée de &cellule";
            // Here the ampersand is inside the caption, so the access key is the letter after it
            // and not the first letter.
            CLife3DMenueTexte[5, 0, 1] = "fait possible l'entrée de cellules dans la génération";
            CLife3DMenueTexte[5, 1, 0] = "Dépense de &son";
            CLife3DMenueTexte[5, 1, 1] = "démarre la sortie du son pour la génération";
            CLife3DMenueTexte[5, 2, 0] = "&Génération 0 entrée!";
            CLife3DMenueTexte[5, 2, 1] = "efface toutes les cellules du présent sur le champ de jeu";
            CLife3DMenueTexte[5, 3, 0] = "-";
            CLife3DMenueTexte[5, 4, 0] = "&Déroulement...";
            CLife3DMenueTexte[5, 4, 1] = "ouvre la dialogue fenêtre au cours des générations";
            CLife3DMenueTexte[5, 5, 0] = "&Représentation...";
            CLife3DMenueTexte[5, 5, 1] = "ouvre la dialogue fenêtre à la représentation des générations";
            CLife3DMenueTexte[5, 6, 0] = "-";
            CLife3DMenueTexte[5, 7, 0] = "&Fin !";
            // Index 5 is the last language the first dimension (size 6) allows. Another language
            // would need a larger array in the declaration below.
            CLife3DMenueTexte[5, 7, 1] = "termine le Univers de VIE Son";
        }
        
        /// <summary>
        /// The static initializer creates the 6 x 8 x 2 array before any constructor runs, so the
        /// assignments above never meet a null array. Slots that are never assigned hold null.
        /// </summary>
        public static string[, ,] CLife3DMenueTexte = new string[6, 8, 2];
    }
}
