/*
 * Holds the framework's user-visible texts as static string tables in six languages, filled once
 * by the static constructor before either table is first used. The first index of each table is
 * the language row: 0 German, 1 English, 2 Spanish, 3 Portuguese, 4 Italian, 5 French. That is one
 * less than the BasisTexte language numbers 1 to 6. Every one of the 6 messages and all 6 × 16 × 2
 * menu cells are assigned, so no entry is left null.
 */
using System;

namespace zenraTra
{
    /// <summary>
    /// Texte des zenraTra-Rahmens: Meldungen und Basismenüs in sechs Sprachen.
    /// </summary>
    public static class BASIS_TEXTE
    {
        /// <summary>
        /// Indexed [language row, message]; only message 0 exists, the notice that the bitmaps got
        /// no memory and drawing goes straight into the window.
        /// </summary>
        public static string[,] MessageBoxTexte = new string[6, 1];
        /// <summary>
        /// Indexed [language row, menu entry 0 to 15, field], where field 0 is the caption and
        /// field 1 the tooltip, the same order as BASIS_GLOBALS.Texte.
        /// </summary>
        public static string[,,] BasisMenueTexte = new string[6, 16, 2];

        /// <summary>
        /// A static constructor runs once, before the first access to either array.
        /// </summary>
        static BASIS_TEXTE()
        {
            // Sprache 0 = Deutsch
            MessageBoxTexte[0, 0] = "Nicht genügend Speicher für die Bitmaps; die Ausgabe wird direkt in das Fenster gezeichnet.";
            // Basismenüs: Start/Pause, Sprache mit den sechs Sprachen, Hilfe, Projektmenü
            BasisMenueTexte[0, 0, 0] = "&Start/Pause";
            // The & in a caption marks the following letter as its access key and is not shown as
            // text.
            BasisMenueTexte[0, 0, 1] = "startet die Generationen oder hält sie an";
            BasisMenueTexte[0, 1, 0] = "&Sprache";
            BasisMenueTexte[0, 1, 1] = "wählt die Sprache des Programms";
            // Entries 2 to 7 keep each language's own name in every table and follow the language
            // row order, so entry = row + 2 = BasisTexte number + 1; Italian, for example, is
            // number 5, row 4, entry 6.
            BasisMenueTexte[0, 2, 0] = "&Deutsch";
            BasisMenueTexte[0, 2, 1] = "wählt Deutsch";
            BasisMenueTexte[0, 3, 0] = "&English";
            BasisMenueTexte[0, 3, 1] = "wählt Englisch";
            BasisMenueTexte[0, 4, 0] = "E&spañol";
            BasisMenueTexte[0, 4, 1] = "wählt Spanisch";
            BasisMenueTexte[0, 5, 0] = "&Português";
            BasisMenueTexte[0, 5, 1] = "wählt Portugiesisch";
            BasisMenueTexte[0, 6, 0] = "&Italiano";
            BasisMenueTexte[0, 6, 1] = "wählt Italienisch";
            BasisMenueTexte[0, 7, 0] = "&Français";
            BasisMenueTexte[0, 7, 1] = "wählt Französisch";
            BasisMenueTexte[0, 8, 0] = "&Hilfe";
            BasisMenueTexte[0, 8, 1] = "öffnet die Hilfe zum Programm";
            // Entries 9 to 14 are the help commands, with entry 12 choosing the help language.
            BasisMenueTexte[0, 9, 0] = "&Inhalt";
            BasisMenueTexte[0, 9, 1] = "zeigt das Inhaltsverzeichnis der Hilfe";
            BasisMenueTexte[0, 10, 0] = "&Index";
            BasisMenueTexte[0, 10, 1] = "zeigt den Index der Hilfe";
            BasisMenueTexte[0, 11, 0] = "&Suchen";
            BasisMenueTexte[0, 11, 1] = "sucht in der Hilfe";
            BasisMenueTexte[0, 12, 0] = "Hilfe&sprache";
            BasisMenueTexte[0, 12, 1] = "wählt die Sprache der Hilfe";
            // Entry 13 stands for Help_Language 7, the "other language" case that the user
            // language (1 to 6) lacks.
            BasisMenueTexte[0, 13, 0] = "&sonstige";
            BasisMenueTexte[0, 13, 1] = "wählt die Hilfe in einer sonstigen Sprache";
            BasisMenueTexte[0, 14, 0] = "&Info...";
            BasisMenueTexte[0, 14, 1] = "zeigt Name und Version des Programms";
            // Entry 15 heads the commands of the project using this framework.
            BasisMenueTexte[0, 15, 0] = "&Projekt";
            BasisMenueTexte[0, 15, 1] = "Befehle des Projekts";

            // Sprache 1 = Englisch
            MessageBoxTexte[1, 0] = "Not enough memory for the bitmaps; the output is drawn directly into the window.";
            // Basismenüs: Start/Pause, Sprache mit den sechs Sprachen, Hilfe, Projektmenü
            BasisMenueTexte[1, 0, 0] = "S&tart/Pause";
            // Same entry order as row 0; only the wording and access-key letters differ, and
            // English puts the key of Start/Pause on T.
            BasisMenueTexte[1, 0, 1] = "starts or pauses the generations";
            BasisMenueTexte[1, 1, 0] = "&Language";
            BasisMenueTexte[1, 1, 1] = "chooses the language of the program";
            BasisMenueTexte[1, 2, 0] = "&Deutsch";
            BasisMenueTexte[1, 2, 1] = "chooses German";
            BasisMenueTexte[1, 3, 0] = "&English";
            BasisMenueTexte[1, 3, 1] = "chooses English";
            BasisMenueTexte[1, 4, 0] = "E&spañol";
            BasisMenueTexte[1, 4, 1] = "chooses Spanish";
            BasisMenueTexte[1, 5, 0] = "&Português";
            BasisMenueTexte[1, 5, 1] = "chooses Portuguese";
            BasisMenueTexte[1, 6, 0] = "&Italiano";
            BasisMenueTexte[1, 6, 1] = "chooses Italian";
            BasisMenueTexte[1, 7, 0] = "&Français";
            BasisMenueTexte[1, 7, 1] = "chooses French";
            BasisMenueTexte[1, 8, 0] = "&Help";
            BasisMenueTexte[1, 8, 1] = "opens the help of the program";
            BasisMenueTexte[1, 9, 0] = "&Contents";
            BasisMenueTexte[1, 9, 1] = "shows the table of contents of the help";
            BasisMenueTexte[1, 10, 0] = "&Index";
            BasisMenueTexte[1, 10, 1] = "shows the index of the help";
            BasisMenueTexte[1, 11, 0] = "&Search";
            BasisMenueTexte[1, 11, 1] = "searches the help";
            BasisMenueTexte[1, 12, 0] = "Help &language";
            BasisMenueTexte[1, 12, 1] = "chooses the language of the help";
            BasisMenueTexte[1, 13, 0] = "&other";
            BasisMenueTexte[1, 13, 1] = "chooses the help in another language";
            BasisMenueTexte[1, 14, 0] = "&Info...";
            BasisMenueTexte[1, 14, 1] = "shows the name and version of the program";
            BasisMenueTexte[1, 15, 0] = "&Project";
            BasisMenueTexte[1, 15, 1] = "commands of the project";

            // Sprache 2 = Spanisch
            MessageBoxTexte[2, 0] = "No hay memoria suficiente para los mapas de bits; la salida se dibuja directamente en la ventana.";
            // Basismenüs: Start/Pause, Sprache mit den sechs Sprachen, Hilfe, Projektmenü
            BasisMenueTexte[2, 0, 0] = "&Iniciar/Pausa";
            // Spanish row, same sixteen entries and the same two fields per entry.
            BasisMenueTexte[2, 0, 1] = "inicia o detiene las generaciones";
            BasisMenueTexte[2, 1, 0] = "&Idioma";
            BasisMenueTexte[2, 1, 1] = "elige el idioma del programa";
            BasisMenueTexte[2, 2, 0] = "&Deutsch";
            BasisMenueTexte[2, 2, 1] = "elige el alemán";
            BasisMenueTexte[2, 3, 0] = "&English";
            BasisMenueTexte[2, 3, 1] = "elige el inglés";
            BasisMenueTexte[2, 4, 0] = "E&spañol";
            BasisMenueTexte[2, 4, 1] = "elige el español";
            BasisMenueTexte[2, 5, 0] = "&Português";
            BasisMenueTexte[2, 5, 1] = "elige el portugués";
            BasisMenueTexte[2, 6, 0] = "&Italiano";
            BasisMenueTexte[2, 6, 1] = "elige el italiano";
            BasisMenueTexte[2, 7, 0] = "&Français";
            BasisMenueTexte[2, 7, 1] = "elige el francés";
            BasisMenueTexte[2, 8, 0] = "&Ayuda";
            BasisMenueTexte[2, 8, 1] = "abre la ayuda del programa";
            BasisMenueTexte[2, 9, 0] = "&Contenido";
            BasisMenueTexte[2, 9, 1] = "muestra el contenido de la ayuda";
            BasisMenueTexte[2, 10, 0] = "Í&ndice";
            BasisMenueTexte[2, 10, 1] = "muestra el índice de la ayuda";
            BasisMenueTexte[2, 11, 0] = "&Buscar";
            BasisMenueTexte[2, 11, 1] = "busca en la ayuda";
            BasisMenueTexte[2, 12, 0] = "&Idioma de la ayuda";
            BasisMenueTexte[2, 12, 1] = "elige el idioma de la ayuda";
            BasisMenueTexte[2, 13, 0] = "&otro";
            BasisMenueTexte[2, 13, 1] = "elige la ayuda en otro idioma";
            BasisMenueTexte[2, 14, 0] = "&Info...";
            BasisMenueTexte[2, 14, 1] = "muestra el nombre y la versión del programa";
            BasisMenueTexte[2, 15, 0] = "&Proyecto";
            BasisMenueTexte[2, 15, 1] = "órdenes del proyecto";

            // Sprache 3 = Portugiesisch
            MessageBoxTexte[3, 0] = "Memória insuficiente para os bitmaps; a saída é desenhada diretamente na janela.";
            // Basismenüs: Start/Pause, Sprache mit den sechs Sprachen, Hilfe, Projektmenü
            BasisMenueTexte[3, 0, 0] = "I&niciar/Pausa";
            // Portuguese row; Start/Pause puts its access key on n.
            BasisMenueTexte[3, 0, 1] = "inicia ou pausa as gerações";
            BasisMenueTexte[3, 1, 0] = "&Idioma";
            BasisMenueTexte[3, 1, 1] = "escolhe o idioma do programa";
            BasisMenueTexte[3, 2, 0] = "&Deutsch";
            BasisMenueTexte[3, 2, 1] = "escolhe o alemão";
            BasisMenueTexte[3, 3, 0] = "&English";
            BasisMenueTexte[3, 3, 1] = "escolhe o inglês";
            BasisMenueTexte[3, 4, 0] = "E&spañol";
            BasisMenueTexte[3, 4, 1] = "escolhe o espanhol";
            BasisMenueTexte[3, 5, 0] = "&Português";
            BasisMenueTexte[3, 5, 1] = "escolhe o português";
            BasisMenueTexte[3, 6, 0] = "&Italiano";
            BasisMenueTexte[3, 6, 1] = "escolhe o italiano";
            BasisMenueTexte[3, 7, 0] = "&Français";
            BasisMenueTexte[3, 7, 1] = "escolhe o francês";
            BasisMenueTexte[3, 8, 0] = "&Ajuda";
            BasisMenueTexte[3, 8, 1] = "abre a ajuda do programa";
            BasisMenueTexte[3, 9, 0] = "&Conteúdo";
            BasisMenueTexte[3, 9, 1] = "mostra o conteúdo da ajuda";
            BasisMenueTexte[3, 10, 0] = "Í&ndice";
            BasisMenueTexte[3, 10, 1] = "mostra o índice da ajuda";
            BasisMenueTexte[3, 11, 0] = "&Pesquisar";
            BasisMenueTexte[3, 11, 1] = "pesquisa na ajuda";
            BasisMenueTexte[3, 12, 0] = "&Idioma da ajuda";
            BasisMenueTexte[3, 12, 1] = "escolhe o idioma da ajuda";
            BasisMenueTexte[3, 13, 0] = "&outro";
            BasisMenueTexte[3, 13, 1] = "escolhe a ajuda em outro idioma";
            BasisMenueTexte[3, 14, 0] = "&Info...";
            BasisMenueTexte[3, 14, 1] = "mostra o nome e a versão do programa";
            BasisMenueTexte[3, 15, 0] = "&Projeto";
            BasisMenueTexte[3, 15, 1] = "comandos do projeto";

            // Sprache 4 = Italienisch
            MessageBoxTexte[4, 0] = "Memoria insufficiente per le bitmap; l'uscita viene disegnata direttamente nella finestra.";
            // Basismenüs: Start/Pause, Sprache mit den sechs Sprachen, Hilfe, Projektmenü
            BasisMenueTexte[4, 0, 0] = "&Avvia/Pausa";
            // Italian row, same sixteen entries.
            BasisMenueTexte[4, 0, 1] = "avvia o mette in pausa le generazioni";
            BasisMenueTexte[4, 1, 0] = "&Lingua";
            BasisMenueTexte[4, 1, 1] = "sceglie la lingua del programma";
            BasisMenueTexte[4, 2, 0] = "&Deutsch";
            BasisMenueTexte[4, 2, 1] = "sceglie il tedesco";
            BasisMenueTexte[4, 3, 0] = "&English";
            BasisMenueTexte[4, 3, 1] = "sceglie l'inglese";
            BasisMenueTexte[4, 4, 0] = "E&spañol";
            BasisMenueTexte[4, 4, 1] = "sceglie lo spagnolo";
            BasisMenueTexte[4, 5, 0] = "&Português";
            BasisMenueTexte[4, 5, 1] = "sceglie il portoghese";
            BasisMenueTexte[4, 6, 0] = "&Italiano";
            BasisMenueTexte[4, 6, 1] = "sceglie l'italiano";
            BasisMenueTexte[4, 7, 0] = "&Français";
            BasisMenueTexte[4, 7, 1] = "sceglie il francese";
            BasisMenueTexte[4, 8, 0] = "&Aiuto";
            BasisMenueTexte[4, 8, 1] = "apre l'aiuto del programma";
            BasisMenueTexte[4, 9, 0] = "&Sommario";
            BasisMenueTexte[4, 9, 1] = "mostra il sommario dell'aiuto";
            BasisMenueTexte[4, 10, 0] = "&Indice";
            BasisMenueTexte[4, 10, 1] = "mostra l'indice dell'aiuto";
            BasisMenueTexte[4, 11, 0] = "&Cerca";
            BasisMenueTexte[4, 11, 1] = "cerca nell'aiuto";
            BasisMenueTexte[4, 12, 0] = "&Lingua dell'aiuto";
            BasisMenueTexte[4, 12, 1] = "sceglie la lingua dell'aiuto";
            BasisMenueTexte[4, 13, 0] = "&altra";
            BasisMenueTexte[4, 13, 1] = "sceglie l'aiuto in un'altra lingua";
            BasisMenueTexte[4, 14, 0] = "&Info...";
            BasisMenueTexte[4, 14, 1] = "mostra il nome e la versione del programma";
            BasisMenueTexte[4, 15, 0] = "&Progetto";
            BasisMenueTexte[4, 15, 1] = "comandi del progetto";

            // Sprache 5 = Französisch
            MessageBoxTexte[5, 0] = "Mémoire insuffisante pour les bitmaps ; la sortie est dessinée directement dans la fenêtre.";
            // Basismenüs: Start/Pause, Sprache mit den sechs Sprachen, Hilfe, Projektmenü
            BasisMenueTexte[5, 0, 0] = "Dé&marrer/Pause";
            // French row; Start/Pause puts its access key on m, and entries 2 to 7 again hold the
            // unchanged language names.
            BasisMenueTexte[5, 0, 1] = "démarre ou met en pause les générations";
            BasisMenueTexte[5, 1, 0] = "&Langue";
            BasisMenueTexte[5, 1, 1] = "choisit la langue du programme";
            BasisMenueTexte[5, 2, 0] = "&Deutsch";
            BasisMenueTexte[5, 2, 1] = "choisit l'allemand";
            BasisMenueTexte[5, 3, 0] = "&English";
            BasisMenueTexte[5, 3, 1] = "choisit l'anglais";
            BasisMenueTexte[5, 4, 0] = "E&spañol";
            BasisMenueTexte[5, 4, 1] = "choisit l'espagnol";
            BasisMenueTexte[5, 5, 0] = "&Português";
            BasisMenueTexte[5, 5, 1] = "choisit le portugais";
            BasisMenueTexte[5, 6, 0] = "&Italiano";
            BasisMenueTexte[5, 6, 1] = "choisit l'italien";
            BasisMenueTexte[5, 7, 0] = "&Français";
            BasisMenueTexte[5, 7, 1] = "choisit le français";
            BasisMenueTexte[5, 8, 0] = "&Aide";
            BasisMenueTexte[5, 8, 1] = "ouvre l'aide du programme";
            BasisMenueTexte[5, 9, 0] = "&Sommaire";
            BasisMenueTexte[5, 9, 1] = "affiche le sommaire de l'aide";
            BasisMenueTexte[5, 10, 0] = "&Index";
            BasisMenueTexte[5, 10, 1] = "affiche l'index de l'aide";
            BasisMenueTexte[5, 11, 0] = "&Rechercher";
            BasisMenueTexte[5, 11, 1] = "recherche dans l'aide";
            BasisMenueTexte[5, 12, 0] = "&Langue de l'aide";
            BasisMenueTexte[5, 12, 1] = "choisit la langue de l'aide";
            BasisMenueTexte[5, 13, 0] = "&autre";
            BasisMenueTexte[5, 13, 1] = "choisit l'aide dans une autre langue";
            BasisMenueTexte[5, 14, 0] = "&Info...";
            BasisMenueTexte[5, 14, 1] = "affiche le nom et la version du programme";
            BasisMenueTexte[5, 15, 0] = "&Projet";
            BasisMenueTexte[5, 15, 1] = "commandes du projet";
        }
    }
}
