using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Prozeduren des Projekts, die Ausgabe, Dialoge und Hauptfenster gemeinsam nutzen.
    /// </summary>
    public partial class CL3DPROCS
    {
        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;

        public CL3DPROCS(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
            // Schattierungen der eingebauten Paletten; die Anwenderpalette beginnt als Kopie der ersten
            int[] Schritt = { 12, 12, 12, 12, -10, 10, 8, -8 };
            for (int p = 0; p < 8; p++)
            {
                Schattierungen(CL3DGlobals.ZPal_Eingebaut[p], false, Schritt[p], Schritt[p], Schritt[p]);
            }
            CL3DGlobals.ZPal_Eingebaut[0].CopyTo(CL3DGlobals.ZPalAnwender, 0);
        }

        /// <summary>
        /// Rechenregel "Überleben/Geburt" (Listen und Bereiche von Nachbarzahlen, z. B. "4,5/5", "5-7/6")
        /// in die Masken umwandeln: RRLeben Bit n = Überleben mit n (0..26), RRNeue Bit n-1 = Geburt mit n (1..26).
        /// </summary>
        public bool RREingUmw(ref int RRLeben, ref int RRNeue, string Regel)
        {
            int Leben, Neue;
            string[] Teile = (Regel ?? "").Split('/');
            if (Teile.Length != 2 ||
                !Nachbarliste(Teile[0], 0, out Leben) ||
                !Nachbarliste(Teile[1], 1, out Neue) ||
                (Leben | Neue) == 0)
            {
                return false;
            }
            RRLeben = Leben;
            RRNeue = Neue >> 1;
            return true;
        }

        private static bool Nachbarliste(string Liste, int Minimum, out int Maske)
        {
            Maske = 0;
            Liste = Liste.Trim();
            if (Liste.Length == 0)
            {
                return true;
            }
            foreach (string Eintrag in Liste.Split(','))
            {
                string[] Bereich = Eintrag.Split('-');
                int Von, Bis = 0;
                if (Bereich.Length > 2 ||
                    !int.TryParse(Bereich[0].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out Von) ||
                    (Bereich.Length == 2 && !int.TryParse(Bereich[1].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out Bis)))
                {
                    return false;
                }
                if (Bereich.Length == 1)
                {
                    Bis = Von;
                }
                if (Von < Minimum || Bis > 26 || Von > Bis)
                {
                    return false;
                }
                for (int n = Von; n <= Bis; n++)
                {
                    Maske |= 1 << n;
                }
            }
            return true;
        }

        /// <summary>
        /// Index des Zellendurchmessers in der aktiven Tabelle (Modus 0: der erste Eintrag nicht unter Zellen_d,
        /// sonst der letzte nicht darüber); setzt Zellen_d, ZPGr und den Tabellenindex
        /// (ClHalbe2 setzt der Ablauf vor der nächsten Ausgabe).
        /// </summary>
        public int Zellen_d_Array_Index(ref float Zellen_d, int Modus)
        {
            bool Dezi = CL3DGlobals.Dezimaler_Z_d;
            float[] Anzeige = Dezi ? CL3DGlobals.EDITANZ_DEZI : CL3DGlobals.EDITANZ_EINF;
            float[] Durchmesser = Dezi ? CL3DGlobals.Z_D_DEZI : CL3DGlobals.Z_D_EINF;
            int[] Bildpunkte = Dezi ? CL3DGlobals.ZPGR_DEZI : CL3DGlobals.ZPGR_EINF;
            int Letzter = Dezi ? (int)GlobalsStatisch.NUM_DEZIMALE : (int)GlobalsStatisch.NUM_EINFUEHRUNG;
            int Index = 0;

            if (!CL3DGlobals.ZPGrkleiner1)
            {
                while (Index < Letzter && Anzeige[Index] < 1.0f)
                {
                    Index++;
                }
            }
            if (Modus == 0)
            {
                while (Index < Letzter && Durchmesser[Index] < Zellen_d - 0.001f)
                {
                    Index++;
                }
            }
            else
            {
                while (Index < Letzter && Durchmesser[Index + 1] <= Zellen_d + 0.001f)
                {
                    Index++;
                }
            }

            Zellen_d = Durchmesser[Index];
            CL3DGlobals.ZPGr = Bildpunkte[Index];
            if (Dezi)
            {
                CL3DGlobals.Z_d_Dezi_Index = Index;
            }
            else
            {
                CL3DGlobals.Z_d_Einf_Index = Index;
            }
            return Index;
        }

        /// <summary>
        /// Statusleiste zu Beginn und Ende einer Ausgabe: Zustand und Meldung; bei übersprungener
        /// Ausgabe (Schrittweite) auch Generation und Zellen, die sonst keine Ebene anzeigt.
        /// </summary>
        public void StatusBarText_Init(bool Schrittweite_Ausgabe)
        {
            int Aktion = CL3DGlobals.AktGen || CL3DGlobals.GenNull ? 4 : Schrittweite_Ausgabe ? 3 : CL3DGlobals.Aktion;
            StatusBarText(Schrittweite_Ausgabe ? 2 | 16 | 32 | 64 : 2 | 64, Aktion,
                          CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
                          CL3DGlobals.Generation, 0, CL3DGlobals.ZellenAnz, CL3DGlobals.MausZellenPos, false);
        }

        /// <summary>
        /// Felder der Statusleiste schreiben (Bits: 2 Zustand, 4 Ebene, 8 Mauszelle, 16 Generation,
        /// 32 Zellen, 64 konstant/alternierend/ausgestorben, 128 neue Gestalt; 65534 alle).
        /// Wörter aus CLIFE3D_TEXTE.StatusBarTexte: 0 Generation, 1 Ebene, 2 Zellen, 3 Zelle, 4 Berechnung,
        /// 5 Ausgabe, 6 Zelleneingabe, 7 Pause, 8 konstant, 9 alternierend, 10 ausgestorben, 11 neue Gestaltung.
        /// </summary>
        public void StatusBarText(int Felder, int Aktion, bool konstant, bool alternierend, bool ausgestorben, int Generation, int Ebene, long Zellen, Point MausZellenPos, bool Gestalten_Neu)
        {
            HAUPTFENSTER Fenster = CL3DGlobals.Color3DLIFE;
            if (Fenster == null || Fenster.Statusleiste == null || Fenster.Statusleiste.Panels.Count < 6)
            {
                return;
            }
            int l = BGlobals.User_Language - 1;
            StatusBar.StatusBarPanelCollection Statusfelder = Fenster.Statusleiste.Panels;

            if ((Felder & 2) != 0)
            {
                int Wort = Aktion == 4 ? 6 : CL3DGlobals.Ende || Fenster.Pause ? 7 : Aktion == 1 || Aktion == 3 ? 4 : 5;
                Statusfelder[0].Text = CLIFE3D_TEXTE.StatusBarTexte[l, Wort];
            }
            if ((Felder & 16) != 0)
            {
                Statusfelder[1].Text = CLIFE3D_TEXTE.StatusBarTexte[l, 0] + " " + Generation;
            }
            if ((Felder & 4) != 0)
            {
                Statusfelder[2].Text = CLIFE3D_TEXTE.StatusBarTexte[l, 1] + " " + Ebene;
            }
            if ((Felder & 32) != 0)
            {
                Statusfelder[3].Text = CLIFE3D_TEXTE.StatusBarTexte[l, 2] + " " + Zellen;
            }
            if ((Felder & 8) != 0)
            {
                Statusfelder[4].Text = CLIFE3D_TEXTE.StatusBarTexte[l, 3] + " " + MausZellenPos.X + ", " + MausZellenPos.Y;
            }
            if ((Felder & (64 | 128)) != 0)
            {
                string Meldung = "";
                if ((Felder & 64) != 0)
                {
                    Meldung = ausgestorben ? CLIFE3D_TEXTE.StatusBarTexte[l, 10] :
                              konstant ? CLIFE3D_TEXTE.StatusBarTexte[l, 8] :
                              alternierend ? CLIFE3D_TEXTE.StatusBarTexte[l, 9] : "";
                }
                if ((Felder & 128) != 0 && Gestalten_Neu)
                {
                    Meldung = (Meldung + " " + CLIFE3D_TEXTE.StatusBarTexte[l, 11]).Trim();
                }
                Statusfelder[5].Text = Meldung;
            }
        }

        /// <summary>
        /// Bereiche der Rollbalken setzen (X Minimum, Y Maximum; X über Y: Rollbalken aus) und
        /// MatrAusgNp (erste gezeigte Spalte und Zeile, 1-basiert) hineinlegen.
        /// </summary>
        public void Rollbalkenverw(Point Zeilenbereich, Point Spaltenbereich, Point MatrAusgNp, bool Neugestaltung)
        {
            HAUPTFENSTER Fenster = CL3DGlobals.Color3DLIFE;
            Point Alt = CL3DGlobals.MatrAusgNp;
            Rollbalken_setzen(Fenster.VRollbalken, Zeilenbereich, MatrAusgNp.Y, CL3DGlobals.FensterGr.Y, Neugestaltung, false);
            Rollbalken_setzen(Fenster.HRollbalken, Spaltenbereich, MatrAusgNp.X, CL3DGlobals.FensterGr.X, Neugestaltung, true);
            // AUSGABE hat die Lage schon mit dem alten Wert berechnet: neu zeichnen
            if (CL3DGlobals.MatrAusgNp != Alt)
            {
                CL3DGlobals.Ausgabezwang = true;
            }
        }

        /// <summary>Ein Rollbalken; MatrAusgNp wird vor dem Wert gesetzt, damit ValueChanged ihn schon gleich findet.</summary>
        private void Rollbalken_setzen(ScrollBar Balken, Point Bereich, int Np, int Seite, bool Mitte, bool Spalten)
        {
            bool aus = Bereich.X > Bereich.Y;
            if (!aus)
            {
                Np = Mitte ? (Bereich.X + Bereich.Y) / 2 : Math.Max(Bereich.X, Math.Min(Bereich.Y, Np));
            }
            else if (Bereich.X == 3)
            {
                // Die Matrix passt ganz ins Fenster: so, dass alle inneren Zellen zu sehen sind
                Np = Math.Max(Bereich.Y + 1, Math.Min(3, Np));
            }
            CL3DGlobals.MatrAusgNp = Spalten ? new Point(Np, CL3DGlobals.MatrAusgNp.Y) : new Point(CL3DGlobals.MatrAusgNp.X, Np);
            if (aus)
            {
                Balken.Enabled = false;
                return;
            }
            Seite = Math.Max(1, Seite);
            Balken.Minimum = Bereich.X;
            Balken.Maximum = Bereich.Y + Seite - 1;
            Balken.LargeChange = Seite;
            Balken.SmallChange = 1;
            Balken.Value = Np;
            Balken.Enabled = true;
        }

        /// <summary>
        /// Hintergrundbild mit der Hintergrundfarbe füllen; bei Raumgrafik darauf den Raumboden als
        /// Trapez in Perspektive (hinten dunkler, Helligkeit nach Umgebungslichtwert, bei Farbwechsel
        /// eine Palettenfarbe, die mit der Generation wechselt).
        /// </summary>
        public void Raumgrafik(int Raumgrafik, CLIFE3D_GLOBALS.PointF Raumfaktor, ref Rectangle RaumbodenRect, bool Farbwechsel, out bool Raumgrafik_3D)
        {
            Graphics Grafik = BGlobals.BitmapGrafik;
            Size Flaeche = BGlobals.GDIPlusClientSize;
            Raumgrafik_3D = false;
            if (Grafik == null)
            {
                return;
            }
            Grafik.Clear(CL3DGlobals.ZellenPal[0]);
            int Hoehe = (int)(Flaeche.Height * Math.Min(0.45f, 0.15f * Raumfaktor.Y));
            int Einzug = (int)(Flaeche.Width * Math.Min(0.3f, 0.1f * Raumfaktor.X));
            if (Raumgrafik == 0 || Hoehe < 2 || Flaeche.Width <= 2 * Einzug)
            {
                RaumbodenRect = Rectangle.Empty;
                return;
            }

            Color Grund = Farbwechsel ? CL3DGlobals.ZellenPal[3 + 16 * (CL3DGlobals.Generation % 16) + 8] : Color.Gray;
            float Licht = Math.Max(0, Math.Min(255, CL3DGlobals.Umgebungslichtwert)) / 255.0f;
            RaumbodenRect = new Rectangle(0, Flaeche.Height - Hoehe, Flaeche.Width, Hoehe);
            Point[] Boden = { new Point(0, Flaeche.Height), new Point(Flaeche.Width, Flaeche.Height),
                              new Point(Flaeche.Width - Einzug, Flaeche.Height - Hoehe), new Point(Einzug, Flaeche.Height - Hoehe) };
            Rectangle Verlauf = new Rectangle(0, Flaeche.Height - Hoehe - 1, Flaeche.Width, Hoehe + 2);
            using (LinearGradientBrush Pinsel = new LinearGradientBrush(Verlauf, Helligkeit(Grund, 0.3f * Licht), Helligkeit(Grund, Licht), LinearGradientMode.Vertical))
            {
                Grafik.FillPolygon(Pinsel, Boden);
            }
            Raumgrafik_3D = true;
        }

        private static Color Helligkeit(Color Farbe, float Faktor)
        {
            return Color.FromArgb((int)(Farbe.R * Faktor), (int)(Farbe.G * Faktor), (int)(Farbe.B * Faktor));
        }

        public Color Color_Add(Color Farbe1, Color Farbe2)
        {
            return Color.FromArgb((Farbe1.A + Farbe2.A) / 2, (Farbe1.R + Farbe2.R) / 2, (Farbe1.G + Farbe2.G) / 2, (Farbe1.B + Farbe2.B) / 2);
        }
    }
}
