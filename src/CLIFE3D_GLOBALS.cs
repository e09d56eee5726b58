/*
 * Holds the shared settings and run state of the cell program, together with fixed lookup tables
 * and built-in palettes filled in the constructor. The rule masks RRLeben and RRNeue, the colour
 * settings and the palette returned by ZellenPal are what the cell grid reads each generation. The
 * constructor builds 25 rule strings and two size tables that map an index to a cell size. It also
 * builds eight built-in palettes of 259 colours, whose background and 16 base colours come from
 * Grundfarbe and FarbkreisFarbe.
 */
using System;
using System.Drawing;
using System.Text;

namespace CL3D
{
    /// <summary>
    /// Feste Werte der Tabellen und Grafikmodi.
    /// </summary>
    public enum GlobalsStatisch
    {
        /// <summary>
        /// Equal to the highest index of the 67-entry decimal table and the 40-entry introduction
        /// table built in the constructor.
        /// </summary>
        NUM_DEZIMALE = 66,
        NUM_EINFUEHRUNG = 39,
        CLGR_ZELLENFORM = 202,
        CLGR_LINIENFORM = 203,
        CLGR_Z_UND_L = 204,
        /// <summary>
        /// Palette length: entry 0 holds the background and entries 3 to 258 the 256 cell colour
        /// indices.
        /// </summary>
        AnzZPal = 259
    }

    /// <summary>
    /// Anforderungen an den Ablauf, vor der nächsten Ausgabe neu zu initialisieren (ClGrafikklangInit).
    /// </summary>
    public enum CLGrafikklangInit
    {
        keine = 0,
        Grafik = 1,
        Klangfeld = 3,
        Klangreihenfolge = 6
    }

    /// <summary>
    /// Globale Werte des Projekts (Einstellungen der Dialoge, Tabellen, Paletten, Ablaufzustand).
    /// </summary>
    public class CLIFE3D_GLOBALS
    {
        /// <summary>
        /// Inside this class PointF means this struct rather than System.Drawing.PointF, so
        /// Raumfaktor has this type.
        /// </summary>
        public struct PointF
        {
            public float X, Y;
        }

        public enum FARBEN { FARBE_NACH_GENERATION, FARBE_NACH_ZELLENALTER }

        public enum KLANGEREIGNISSE { C_ANSCHLAG = 7 }

        //--- Hauptfenster, Klang, Ablauf
        public HAUPTFENSTER Color3DLIFE;
        public DSOUND DSound;
        /// <summary>
        /// Program folder without a trailing slash or backslash.
        /// </summary>
        public string ProgOrdnerpfad = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        public int Aktion = 1;
        public bool Ende = true;
        public bool Ausgabezwang = true;
        public bool AktGen;
        public bool GenNull;
        public int Generation;
        public long ZellenAnz;
        public bool konstant;
        public bool alternierend;
        public bool ausgestorben;
        public double Matrix_Speicherbedarf;
        public int Ebenen_Ausgaben;
        public Point MausZellenPos;
        public Point FensterGr;
        public Point MatrAusgNp = new Point(3, 3);
        public int ClHalbe2;
        public int Gr_Init;
        public PointF Raumfaktor;
        public Rectangle RaumbodenRect;
        public bool Blinker;
        public System.Timers.Timer BlinkerTimer;
        public int Tonsignal;
        public int ClGrafikklangInit;
        public int Zellenausgabemodus = (int)GlobalsStatisch.CLGR_ZELLENFORM;
        public bool Ablaufdialog_Init;
        public bool Darstellungdialog_Init;
        public int AblaufDialogSeite;
        public int DarstellungDialogSeite;

        //--- Generationen (Ablaufdialog)
        public int RRLeben = 0x30;                  // 4,5/5
        public int RRNeue = 0x10;
        public int RRIndex;
        /// <summary>
        /// Holds exactly 25 rule strings, all filled in the constructor.
        /// </summary>
        public StringBuilder[] RRAdr = new StringBuilder[25];
        public StringBuilder RRDateititel = new StringBuilder();
        public int Mindestzeit = 100;
        public int Schrittweite = 1;
        public int AbbrRRLeben, AbbrRRNeue, AbbrRRIndex, AbbrMindestzeit, AbbrSchrittweite;
        public string[] AbbrRRAdr = new string[25];

        //--- Gestalten und Suchen
        public bool Gestalten;
        public bool ausRRListe;
        public bool Schrw_Zufall;
        public bool Gen0_Nachfrage;
        public int Schrw_Leben = 1;
        public int Schrw_Neue = 1;
        public int Gen_Wechsel = 10;
        public int Gen_Ende = 100;
        public int Suchen_Farbtiefe;
        public bool Suchen_Speichern;
        public bool AbbrGestalten, AbbrausRRListe, AbbrSchrw_Zufall, AbbrGen0_Nachfrage, AbbrSuchen_Speichern;
        public int AbbrSchrw_Leben, AbbrSchrw_Neue, AbbrGen_Wechsel, AbbrGen_Ende, AbbrSuchen_Farbtiefe;

        //--- Klang
        public int DS_Art;
        public int ClKlangthema = 1;
        public int ClKlangthema_Alt = 1;
        public int ClKlangtakt = 240;               // Zellen je Minute
        public int ClKlangmodus = 1;
        public bool Musterausgabe;
        public int ClLeerfeldpos = 1;
        public int ClKlangtiefe;
        public int ClSounds = -600;                 // Lautstärke in 1/100 dB
        public int AbbrClKlangtakt, AbbrClKlangmodus, AbbrClLeerfeldpos, AbbrClKlangtiefe, AbbrClSounds;
        public bool AbbrMusterausgabe;
        /// <summary>
        /// Eleven tempo choices; the default ClKlangtakt of 240 is the sixth.
        /// </summary>
        public int[] TAKTVAR_TABELLE = { 30, 60, 90, 120, 180, 240, 300, 420, 600, 900, 1200 };
        /// <summary>
        /// Volume steps in the same 1/100 dB unit as ClSounds, from 0 down to -100 dB; the default
        /// -600 is the fifth.
        /// </summary>
        public int[] LAUTSTAERKE_TABELLE = { 0, -100, -200, -400, -600, -900, -1200, -1600, -2000, -3000, -5000, -10000 };

        //--- Grafik (Darstellungsdialog)
        public int Grafikmodus = (int)GlobalsStatisch.CLGR_ZELLENFORM;
        public float Zellen_d = 5.0f;
        /// <summary>
        /// Pixel size used by Zellenausgabe. The value 5 matches Zellen_d and both default table
        /// indices: Z_D_DEZI[26] and Z_D_EINF[11] are both 5.
        /// </summary>
        public int ZPGr = 5;
        public bool ZPGrvar;
        public bool ZPGrkleiner1;
        public bool Dezimaler_Z_d;
        public int Z_d_Dezi_Index = 26;
        public int Z_d_Einf_Index = 11;
        /// <summary>
        /// Lowest editable size: 0.1 when sizes below 1 are allowed, otherwise 1.
        /// </summary>
        public float Z_d_EditMin { get { return ZPGrkleiner1 ? 0.1f : 1.0f; } }
        /// <summary>
        /// Equal to the largest entry of the introduction table, 33.
        /// </summary>
        public float Z_d_EditMax = 33.0f;
        public float[] EDITANZ_EINF = new float[40];
        public float[] Z_D_EINF = new float[40];
        public int[] ZPGR_EINF = new int[40];
        public float[] EDITANZ_DEZI = new float[67];
        public float[] Z_D_DEZI = new float[67];
        public int[] ZPGR_DEZI = new int[67];
        public int AbbrGrafikmodus;
        public float AbbrZellen_d;
        public bool AbbrZPGrvar, AbbrZPGrkleiner1, AbbrDezimaler_Z_d;

        //--- Farben und Palette
        public int Farbmodus = (int)FARBEN.FARBE_NACH_GENERATION;
        public int Farbanzahl = 16;
        public int Farbwechsel = 1;
        public int Farbmischung;
        public bool bunte_Generationen;
        public int PalettenListenIndex;
        public Color[] ZPalAnwender = new Color[(int)GlobalsStatisch.AnzZPal];
        public Color[][] ZPal_Eingebaut = new Color[8][];
        public Color[][] ZPal_Palettenordner;
        public StringBuilder Pal_Dateititel = new StringBuilder();
        public StringBuilder Pal_Dateiname = new StringBuilder();
        public int Farbschrw_rot = 12, Farbschrw_gruen = 12, Farbschrw_blau = 12;
        public bool eine_Grundfarbe;
        public bool Grundfarben_fortlaufend;
        public bool WindowsFarbendialog = true;
        public int Farbfeldanzeige = 1;
        public int Farbfeldindex = 1;
        public int Farbendialog;
        public int AbbrFarbmodus, AbbrFarbanzahl, AbbrFarbwechsel, AbbrFarbmischung, AbbrPalettenListenIndex;
        public bool Abbrbunte_Generationen, Abbreine_Grundfarbe, AbbrGrundfarben_fortlaufend, AbbrWindowsFarbendialog;
        public int AbbrFarbschrw_rot, AbbrFarbschrw_gruen, AbbrFarbschrw_blau;
        public Color[] AbbrGesamtZPalAnwender = new Color[(int)GlobalsStatisch.AnzZPal];

        //--- Ebenen, 3D-Grafik, Klanggrafik
        public int Ebenen_Darstellung = 4;
        public int Ebenen_Mindestzeit;
        public int Ebenen_Schrittweite = 1;
        public bool nur_Konturen;
        public int Raumgrafik;
        public bool Raumgrafik_Farbwechsel;
        public int Umgebungslichtwert = 128;
        public bool Lichtsensor_aktiv;
        public bool neuer_Umgebungslichtwert;
        public bool Klanggrafik;
        public bool Sound_Bewegung;
        public bool Leerfeldpunkt;
        public int AbbrEbenen_Darst, AbbrEbenen_MZ, AbbrEbenen_SW, AbbrRaumgrafik, AbbrUmgebungslichtwert;
        public bool Abbrnur_Konturen, AbbrRaumgrafik_Farbwechsel, AbbrLichtsensor_aktiv, AbbrKlanggrafik, AbbrSound_Bewegung, AbbrLeerfeldpunkt;

        /// <summary>
        /// Die Palette, die PalettenListenIndex auswählt: 4 die Anwenderpalette, 0 bis 3 und 5 bis 8
        /// die eingebauten Paletten, darüber die Dateien des Palettenordners.
        /// </summary>
        public Color[] ZellenPal
        {
            get
            {
                // The user palette takes slot 4 in the list, so index 6 selects ZPal_Eingebaut[5].
                // An index of 9 or more selects palette file index-9 when it exists, and otherwise
                // falls back to ZPal_Eingebaut[7].
                if (PalettenListenIndex == 4)
                {
                    return ZPalAnwender;
                }
                if (PalettenListenIndex > 8 && ZPal_Palettenordner != null && PalettenListenIndex - 9 < ZPal_Palettenordner.Length)
                {
                    return ZPal_Palettenordner[PalettenListenIndex - 9];
                }
                return ZPal_Eingebaut[PalettenListenIndex < 4 ? PalettenListenIndex : Math.Min(PalettenListenIndex - 1, 7)];
            }
        }

        public CLIFE3D_GLOBALS()
        {
            int i;
            string[] Regeln = { "4,5/5", "5-7/6", "4/4", "5/4", "2,3/3", "4,5/4,5", "6-8/6", "5/5",
                                "4-6/5", "3-5/4", "5,6/5", "6,7/6", "4-7/5,6", "5-8/5", "2-4/4",
                                "3,4/3", "4/3", "6/5", "5-7/5", "7,8/6,7", "3-6/5", "4-8/6", "1-3/4", "9-12/8", "5,6/6,7" };
            for (i = 0; i < 25; i++)
            {
                RRAdr[i] = new StringBuilder(Regeln[i]);
            }

            // Einführungstabelle: 8 bis 2 Zellen je Bildpunkt, dann 1 bis 33 Bildpunkte je Zelle
            for (i = 0; i < 40; i++)
            {
                // For i below 7 the value is -8..-2, where -n stands for n cells per pixel and a
                // size of 1/n; otherwise it is 1..33. For example, i = 5 gives -3, size 1/3, shown
                // as 0.33, and i = 11 gives 5.
                ZPGR_EINF[i] = i < 7 ? i - 8 : i - 6;
                Z_D_EINF[i] = i < 7 ? 1.0f / -ZPGR_EINF[i] : ZPGR_EINF[i];
                EDITANZ_EINF[i] = (float)Math.Round(Z_D_EINF[i], 2);
            }
            // Dezimaltabelle: acht feinste Größen unter 0.5, dann 0.5 bis 5 in Schritten von 0.25, bis 25 in Schritten von 0.5
            float[] fein = { 0.1f, 0.12f, 0.15f, 0.2f, 0.25f, 0.3f, 0.35f, 0.4f, 0.5f };
            for (i = 0; i < 67; i++)
            {
                // Indices 9..26 give 0.75..5.0 and indices 27..66 give 5.5..25.0.
                Z_D_DEZI[i] = i < 9 ? fein[i] : i <= 26 ? 0.75f + (i - 9) * 0.25f : 5.0f + (i - 26) * 0.5f;
                EDITANZ_DEZI[i] = Z_D_DEZI[i];
                // Sizes below 1 become the negative rounded reciprocal and sizes from 1 the
                // rounded size: 0.3 gives -3, 0.75 gives -1 and 7.0 gives 7.
                ZPGR_DEZI[i] = Z_D_DEZI[i] < 1.0f ? -(int)Math.Round(1.0f / Z_D_DEZI[i]) : (int)Math.Round(Z_D_DEZI[i]);
            }

            // Eingebaute Paletten: Hintergrund und Grundfarben je Zeile; die Schattierungen setzt
            // CL3DPROCS beim Start.
            Color[] Hintergrund = { Color.White, Color.White, Color.Black, Color.Black, Color.Black, Color.Navy, Color.Honeydew, Color.Gainsboro };
            // Each palette gets 259 entries; only the background at 0 and the base colours at 3,
            // 19, 35, ... 243 are set here.
            for (int p = 0; p < 8; p++)
            {
                ZPal_Eingebaut[p] = new Color[(int)GlobalsStatisch.AnzZPal];
                ZPal_Eingebaut[p][0] = Hintergrund[p];
                for (int Zeile = 0; Zeile < 16; Zeile++)
                {
                    ZPal_Eingebaut[p][3 + 16 * Zeile] = Grundfarbe(p, Zeile);
                }
            }
        }

        /// <summary>Grundfarbe einer Zeile der eingebauten Palette p.</summary>
        private static Color Grundfarbe(int p, int Zeile)
        {
            // w runs from 0 to 255 in steps of 17 over the 16 rows.
            int w = Zeile * 255 / 15;
            switch (p)
            {
                case 0: return FarbkreisFarbe(Zeile * 22, 0);       // Regenbogen
                case 1: return FarbkreisFarbe(Zeile * 22, 120);     // Pastell
                // Greys from 40 to 190 in steps of 10.
                case 2: return Color.FromArgb(40 + Zeile * 10, 40 + Zeile * 10, 40 + Zeile * 10);   // Graustufen
                case 3: return FarbkreisFarbe(180 + Zeile * 10, 60);   // Nacht
                case 4: return Color.FromArgb(255, w * 3 / 4, 0);  // Feuer
                case 5: return Color.FromArgb(0, w / 2, 255 - w / 4);  // Wasser
                case 6: return Color.FromArgb(w / 4, 100 + w / 3, w / 5);   // Wald
                default: return Color.FromArgb(90 + w / 3, 90 + w / 3, 110 + w / 3);   // Metall
            }
        }

        /// <summary>Farbe des Farbkreises (Winkel in Grad), zu Weiß aufgehellt um hell (0 bis 255).</summary>
        private static Color FarbkreisFarbe(int Winkel, int hell)
        {
            int[] k = new int[3];
            for (int i = 0; i < 3; i++)
            {
                // Adding 540 keeps the value positive, because the C# remainder can be negative.
                // The result d is the angle between Winkel and the channel's hue, 0..180.
                int d = Math.Abs(((Winkel - i * 120) % 360 + 540) % 360 - 180);   // Abstand zum Farbton 0, 120, 240
                // A channel is full within 60 degrees, zero from 120 degrees and linear in
                // between. Winkel 66 gives red 229, green 255 and blue 0.
                k[i] = d >= 120 ? 0 : d <= 60 ? 255 : (120 - d) * 255 / 60;
                // Moves each channel towards 255 by hell/255, so with hell 120 a zero channel
                // becomes 120.
                k[i] = k[i] + (255 - k[i]) * hell / 255;
            }
            return Color.FromArgb(k[0], k[1], k[2]);
        }
    }
}
