/*
 * Converts colour values for the colour dialog, derives shaded palettes and loads or saves rules,
 * shape settings, sound settings and palettes as text files. Each file method passes a lambda to
 * Dateiaufgabe, which asks for a path, runs the lambda and reports any exception. When loading,
 * the whole file is first parsed and range-checked through Zeilen_Lesen, Namenswerte, Zahl and
 * Wahr. The globals change only after that, between ThreadSynchroStart and ThreadSynchroEnde.
 * Where a dialog page shows the loaded values, it is refreshed afterwards. RRSpeichern appends a
 * single rule to a list file in the program folder.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;
using zenraTra;

namespace CL3D
{
    public partial class CL3DPROCS
    {
        /// <summary>
        /// Wandelt Color.ToArgb (0xAARRGGBB) in das Format von ColorDialog.CustomColors um (zum_Dialog)
        /// und zurück (Alpha 255).
        /// </summary>
        public void Farbwert_Format_Umwandlung(ref int Farbwert, bool zum_Dialog)
        {
            // Windows führt CustomColors als 0x00BBGGRR, Monos ColorDialog im Format von Color.ToArgb.
            bool Mono = Type.GetType("Mono.Runtime") != null;
            // Swapping the low and high bytes turns RRGGBB into BBGGRR and drops alpha, and the
            // same swap also undoes itself. Example: 0xFF112233 gives 0x00332211.
            int w = Mono ? Farbwert : ((Farbwert & 0xFF) << 16) | (Farbwert & 0xFF00) | ((Farbwert >> 16) & 0xFF);
            // Only the Windows direction towards the dialog keeps alpha at 0; every other case
            // forces alpha to 255, so colours coming back are opaque.
            Farbwert = zum_Dialog && !Mono ? w : w | unchecked((int)0xFF000000);
        }

        /// <summary>
        /// Schattierungen der 16 Zeilen: Eintrag k einer Zeile = Grundfarbe [n*16+3] + k * Schritt,
        /// begrenzt auf 0 bis 255; mit eine_Grundfarbe ein Lauf von [3] über alle 256 Einträge.
        /// Der Hintergrund [0] bleibt.
        /// </summary>
        public void Schattierungen(Color[] Palette, bool eine_Grundfarbe, int Schritt_rot, int Schritt_gruen, int Schritt_blau)
        {
            // Rows of 16 give 16 independent shade runs; 256 gives one run over the whole palette.
            int Laenge = eine_Grundfarbe ? 256 : 16;
            for (int i = 0; i < 256; i++)
            {
                // k is the position within the current row; position 0 is the row's base colour
                // and stays unchanged.
                int k = i % Laenge;
                if (k == 0)
                {
                    continue;
                }
                // 3 + i - k is the row's base entry. Example: with rows of 16 and i = 18, k = 2,
                // the base is Palette[19] and Palette[21] gets base + 2 steps. The array needs at
                // least 259 entries.
                Color Basis = Palette[3 + i - k];
                // Each channel is clamped separately, so strong steps saturate at 0 or 255 instead
                // of wrapping; the result is fully opaque.
                Palette[3 + i] = Color.FromArgb(Kanal(Basis.R + k * Schritt_rot), Kanal(Basis.G + k * Schritt_gruen), Kanal(Basis.B + k * Schritt_blau));
            }
        }

        private static int Kanal(int Wert)
        {
            return Math.Max(0, Math.Min(255, Wert));
        }

        /// <summary>Die 25 Rechenregeln von RRAdr, eine je Zeile.</summary>
        public void RR_Datei(bool laden, ref bool fehler)
        {
            Dateiaufgabe(laden, new[] { "rr", "txt" }, null, ref fehler, Datei =>
            {
                if (!laden)
                {
                    File.WriteAllLines(Datei, Array.ConvertAll(CL3DGlobals.RRAdr, r => r.ToString()));
                    return;
                }
                // Blank lines are ignored, but exactly 25 rules must remain.
                string[] Regeln = Zeilen_Lesen(Datei, 25);
                int Leben = 0, Neue = 0;
                // Every rule is validated before any global is touched, so one bad line leaves all
                // current rules unchanged.
                for (int i = 0; i < 25; i++)
                {
                    if (!RREingUmw(ref Leben, ref Neue, Regeln[i]))
                    {
                        throw new InvalidDataException((i + 1) + ": " + Regeln[i]);
                    }
                }
                BGlobals.BPrj.ThreadSynchroStart();
                for (int i = 0; i < 25; i++)
                {
                    // The existing StringBuilder instances are overwritten in place, so anything
                    // holding a reference to RRAdr[i] sees the new text.
                    CL3DGlobals.RRAdr[i].Remove(0, CL3DGlobals.RRAdr[i].Length).Insert(0, Regeln[i]);
                }
                CL3DGlobals.RRDateititel.Remove(0, CL3DGlobals.RRDateititel.Length).Insert(0, Path.GetFileName(Datei));
                // The active rule is converted again into RRLeben and RRNeue; it passed validation
                // above, so the conversion succeeds.
                RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, Regeln[CL3DGlobals.RRIndex]);
                BGlobals.BPrj.ThreadSynchroEnde();
                // The dialog page is refreshed after the lock is released.
                if (Ablaufdialog != null)
                {
                    Ablaufdialog.Generationen_Init(true, false);
                }
            });
        }

        /// <summary>Die Werte der Gestalten-Seite, name=value je Zeile.</summary>
        public void Gen_Datei(bool laden, ref bool fehler)
        {
            CLIFE3D_GLOBALS G = CL3DGlobals;
            // The order of Namen must match the written value array and the indices passed to Wahr
            // and Zahl below.
            string[] Namen = { "Gestalten", "ausRRListe", "Schrw_Leben", "Schrw_Neue", "Schrw_Zufall", "Gen_Wechsel", "Gen_Ende", "Gen0_Nachfrage" };
            Dateiaufgabe(laden, new[] { "gen", "txt" }, null, ref fehler, Datei =>
            {
                if (!laden)
                {
                    Namenswerte(Datei, Namen, new object[] { G.Gestalten, G.ausRRListe, G.Schrw_Leben, G.Schrw_Neue, G.Schrw_Zufall, G.Gen_Wechsel, G.Gen_Ende, G.Gen0_Nachfrage });
                    return;
                }
                string[] w = Namenswerte(Datei, Namen, null);
                bool Gest = Wahr(w, Namen, 0), RRListe = Wahr(w, Namen, 1), Zufall = Wahr(w, Namen, 4), Nachfrage = Wahr(w, Namen, 7);
                // 134217727 is 2^27-1 (survival bits for 0..26 neighbours) and 67108863 is 2^26-1
                // (birth bits for 1..26 shifted down), matching the masks RREingUmw builds;
                // Wechsel and Ende must be at least 1.
                int Leben = Zahl(w, Namen, 2, 0, 134217727), Neue = Zahl(w, Namen, 3, 0, 67108863), Wechsel = Zahl(w, Namen, 5, 1, int.MaxValue), Ende = Zahl(w, Namen, 6, 1, int.MaxValue);
                BGlobals.BPrj.ThreadSynchroStart();
                G.Gestalten = Gest;
                G.ausRRListe = RRListe;
                G.Schrw_Leben = Leben;
                G.Schrw_Neue = Neue;
                G.Schrw_Zufall = Zufall;
                G.Gen_Wechsel = Wechsel;
                G.Gen_Ende = Ende;
                G.Gen0_Nachfrage = Nachfrage;
                BGlobals.BPrj.ThreadSynchroEnde();
                if (Ablaufdialog != null)
                {
                    Ablaufdialog.Gestalten_Init(true, false);
                }
            });
        }

        /// <summary>Die Werte der Klang- und der Sounds-Seite, name=value je Zeile.</summary>
        public void Klangdatei(bool laden, ref bool fehler)
        {
            CLIFE3D_GLOBALS G = CL3DGlobals;
            string[] Namen = { "ClKlangtakt", "ClKlangmodus", "Musterausgabe", "ClLeerfeldpos", "ClKlangtiefe", "ClSounds", "ClKlangthema" };
            Dateiaufgabe(laden, new[] { "kla", "txt" }, null, ref fehler, Datei =>
            {
                if (!laden)
                {
                    Namenswerte(Datei, Namen, new object[] { G.ClKlangtakt, G.ClKlangmodus, G.Musterausgabe, G.ClLeerfeldpos, G.ClKlangtiefe, G.ClSounds, G.ClKlangthema });
                    return;
                }
                string[] w = Namenswerte(Datei, Namen, null);
                // The upper bound of Takt is one less than TAKTVAR_TABELLE[10].
                int Takt = Zahl(w, Namen, 0, G.TAKTVAR_TABELLE[0], G.TAKTVAR_TABELLE[10] - 1), Modus = Zahl(w, Namen, 1, 1, 6), Leerfeld = Zahl(w, Namen, 3, 1, 5);
                // The volume ranges from LAUTSTAERKE_TABELLE[11] up to 0, so stored volumes are
                // never positive.
                int Tiefe = Zahl(w, Namen, 4, 0, 10), Sounds = Zahl(w, Namen, 5, G.LAUTSTAERKE_TABELLE[11], 0), Thema = Zahl(w, Namen, 6, 1, 4);
                bool Muster = Wahr(w, Namen, 2);
                BGlobals.BPrj.ThreadSynchroStart();
                G.ClKlangtakt = Takt;
                G.ClKlangmodus = Modus;
                G.Musterausgabe = Muster;
                G.ClLeerfeldpos = Leerfeld;
                G.ClKlangtiefe = Tiefe;
                G.ClSounds = Sounds;
                G.ClKlangthema = Thema;
                G.ClGrafikklangInit = (int)CLGrafikklangInit.Klangfeld;
                BGlobals.BPrj.ThreadSynchroEnde();
                if (Ablaufdialog != null)
                {
                    // The file covers the settings of both pages, so both are rebuilt.
                    Ablaufdialog.Klang_Init(true, false);
                    Ablaufdialog.Sounds_Init(true, false);
                }
            });
        }

        /// <summary>
        /// Palettendatei (*.pal) im Ordner Paletten_Grafikliste: die 259 Farben als AARRGGBB je Zeile.
        /// Speichern: die aktuelle ZellenPal; Laden: nach ZPalAnwender.
        /// </summary>
        public void Pal_Datei(bool laden, ref bool fehler)
        {
            Dateiaufgabe(laden, new[] { "pal" }, Path.Combine(CL3DGlobals.ProgOrdnerpfad, "Paletten_Grafikliste"), ref fehler, Datei =>
            {
                if (!laden)
                {
                    // ToArgb formatted as X8 writes eight hex digits, AARRGGBB, one colour per
                    // line.
                    File.WriteAllLines(Datei, Array.ConvertAll(CL3DGlobals.ZellenPal, c => c.ToArgb().ToString("X8")));
                    return;
                }
                // Blank lines are dropped and exactly AnzZPal colours must remain.
                string[] Zeilen = Zeilen_Lesen(Datei, (int)GlobalsStatisch.AnzZPal);
                Color[] Pal = new Color[Zeilen.Length];
                for (int i = 0; i < Zeilen.Length; i++)
                {
                    int w;
                    // HexNumber accepts no "0x" prefix; eight digits such as FF112233 still fit in
                    // an int as a negative bit pattern.
                    if (!int.TryParse(Zeilen[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out w))
                    {
                        throw new InvalidDataException((i + 1) + ": " + Zeilen[i]);
                    }
                    Pal[i] = Color.FromArgb(w);
                }
                BGlobals.BPrj.ThreadSynchroStart();
                // The loaded colours go into ZPalAnwender, not into the ZellenPal that is saved.
                Pal.CopyTo(CL3DGlobals.ZPalAnwender, 0);
                BGlobals.BPrj.ThreadSynchroEnde();
            });
        }

        /// <summary>
        /// Hängt die Rechenregel RRAdr[RRIndex] an die Datei der gefundenen Rechenregeln beim Programm an;
        /// Konflikt, wenn sie schon darin steht oder nicht geschrieben werden kann.
        /// </summary>
        public void RRSpeichern(int RRIndex, StringBuilder[] RRAdr, ref bool Konflikt)
        {
            try
            {
                string Datei = Path.Combine(CL3DGlobals.ProgOrdnerpfad, "Gefundene_Rechenregeln.txt");
                string Regel = RRAdr[RRIndex].ToString().Trim();
                // Both sides are trimmed, so leading or trailing spaces make no difference; the
                // whole file is read for each append.
                Konflikt = File.Exists(Datei) && Array.Exists(File.ReadAllLines(Datei), z => z.Trim() == Regel);
                if (!Konflikt)
                {
                    File.AppendAllText(Datei, Regel + Environment.NewLine);
                }
            }
            catch
            {
                // Any I/O error is reported to the caller only as a conflict, without a message.
                Konflikt = true;
            }
        }

        /// <summary>Der geöffnete Ablaufdialog oder null.</summary>
        private ABLAUF_DIALOG Ablaufdialog
        {
            // Returns null both when no main window exists and when the window has no flow dialog.
            get { return CL3DGlobals.Color3DLIFE != null ? CL3DGlobals.Color3DLIFE.Ablauf_Dialog : null; }
        }

        /// <summary>
        /// Fragt mit Open- oder SaveFileDialog (Endungen, Ordner) nach der Datei und führt die Aufgabe
        /// damit aus; fehler wird nur bei Erfolg false, ein Fehler wird gemeldet. Abbruch ändert nichts.
        /// </summary>
        private void Dateiaufgabe(bool laden, string[] Endungen, string Ordner, ref bool fehler, Action<string> Aufgabe)
        {
            string Datei = null;
            try
            {
                // The dialog is disposed before the task runs; only the chosen file name is kept.
                using (FileDialog Dlg = laden ? (FileDialog)new OpenFileDialog() : new SaveFileDialog())
                {
                    // Each extension yields a description/pattern pair; { "rr", "txt" } becomes
                    // "*.rr|*.rr|*.txt|*.txt".
                    Dlg.Filter = string.Join("|", Array.ConvertAll(Endungen, e => "*." + e + "|*." + e));
                    Dlg.DefaultExt = Endungen[0];
                    if (Ordner != null)
                    {
                        // The folder is created first, so the dialog can open in it even on first
                        // use.
                        Directory.CreateDirectory(Ordner);
                        Dlg.InitialDirectory = Ordner;
                    }
                    // The main window, if present, becomes the owner so the dialog stays in front
                    // of it.
                    if ((CL3DGlobals.Color3DLIFE != null ? Dlg.ShowDialog(CL3DGlobals.Color3DLIFE) : Dlg.ShowDialog()) != DialogResult.OK)
                    {
                        // Cancelling leaves fehler at the caller's value.
                        return;
                    }
                    Datei = Dlg.FileName;
                }
                Aufgabe(Datei);
                // Reached only if the task returned without throwing.
                fehler = false;
            }
            catch (Exception ex)
            {
                // Formatfehler der Datei mit ihrem Namen melden
                SystemSounds.Hand.Play();
                // Format errors are wrapped with the file name in front. Example: "x.rr: 3: abc"
                // from the rule check. Other exceptions are logged unchanged.
                BGlobals.BPrj.Ausnahmeprotokollierung(ex is InvalidDataException ? new InvalidDataException(Path.GetFileName(Datei) + ": " + ex.Message, ex) : ex, true);
            }
        }

        /// <summary>Die nicht leeren Zeilen der Datei; es müssen genau Anzahl sein.</summary>
        private static string[] Zeilen_Lesen(string Datei, int Anzahl)
        {
            // Lines are trimmed and blank ones removed before counting. Example: 26 rules for 25
            // expected fail with "26 / 25".
            string[] Zeilen = Array.FindAll(Array.ConvertAll(File.ReadAllLines(Datei), z => z.Trim()), z => z.Length > 0);
            if (Zeilen.Length != Anzahl)
            {
                throw new InvalidDataException(Zeilen.Length + " / " + Anzahl);
            }
            return Zeilen;
        }

        /// <summary>
        /// Schreibt Namen[i]=Werte[i] je Zeile (Werte != null) oder liest die Werte in der Reihenfolge
        /// von Namen; jeder Name genau einmal, sonst InvalidDataException.
        /// </summary>
        private static string[] Namenswerte(string Datei, string[] Namen, object[] Werte)
        {
            if (Werte != null)
            {
                string[] Zeilen = new string[Namen.Length];
                for (int i = 0; i < Namen.Length; i++)
                {
                    // InvariantCulture keeps numbers culture-neutral and writes bools as True or
                    // False, which bool.TryParse reads back.
                    Zeilen[i] = Namen[i] + "=" + Convert.ToString(Werte[i], CultureInfo.InvariantCulture);
                }
                File.WriteAllLines(Datei, Zeilen);
                return null;
            }
            string[] Gelesen = new string[Namen.Length];
            // The line count equals the number of names, and no name may repeat, so after the loop
            // every slot of Gelesen is filled.
            foreach (string Zeile in Zeilen_Lesen(Datei, Namen.Length))
            {
                int t = Zeile.IndexOf('=');
                // t > 0 rejects lines without '=' or starting with it; name matching is exact and
                // case-sensitive after trimming.
                int i = t > 0 ? Array.IndexOf(Namen, Zeile.Substring(0, t).Trim()) : -1;
                if (i < 0 || Gelesen[i] != null)
                {
                    throw new InvalidDataException(Zeile);
                }
                // Only the first '=' splits the line, so the value may itself contain '='.
                Gelesen[i] = Zeile.Substring(t + 1).Trim();
            }
            return Gelesen;
        }

        /// <summary>Wert i von Namenswerte als ganze Zahl von Min bis Max.</summary>
        private static int Zahl(string[] Werte, string[] Namen, int i, int Min, int Max)
        {
            int w;
            // NumberStyles.Integer allows surrounding whitespace and a leading sign, which
            // negative volumes need.
            if (!int.TryParse(Werte[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out w) || w < Min || w > Max)
            {
                throw new InvalidDataException(Namen[i] + "=" + Werte[i]);
            }
            return w;
        }

        /// <summary>Wert i von Namenswerte als True oder False.</summary>
        private static bool Wahr(string[] Werte, string[] Namen, int i)
        {
            bool w;
            // bool.TryParse accepts True and False in any letter case.
            if (!bool.TryParse(Werte[i], out w))
            {
                throw new InvalidDataException(Namen[i] + "=" + Werte[i]);
            }
            return w;
        }
    }
}
