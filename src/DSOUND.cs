/*
 * Synthesises short melodies and plays them through DirectSound as 16-bit mono PCM at 22050 Hz.
 * CLSKlangthema builds an equal-tempered frequency table and stores the wave form, the audible
 * part of each note, the level and the echo count. Noten_spielen copies those settings and plays a
 * note array on a background thread, and Noten_abbrechen stops that thread by signalling its
 * ManualResetEvent. Notenfolge renders each note with Note_berechnen and mixes in echoes carried
 * across notes. It writes the result to a secondary buffer and paces the notes against a
 * stopwatch. DS_Art in the shared globals holds the active theme, or 0 when sound is off.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using Microsoft.DirectX.DirectSound;
using System.Windows.Forms;
using zenraTra;

namespace CL3D
{
    /// <summary>
    /// Klanggerät des Projekts über DirectSound.
    /// </summary>
    public class DSOUND
    {
        /// <summary>
        /// Eine Note: Tonstufe im Klangfeld, Dauer in ms, Pan (-10000 links bis 10000 rechts), Pause.
        /// </summary>
        public struct Klangnote
        {
            public int Tonstufe;
            public int Dauer;
            public int Pan;
            public bool Pause;
        }

        public const int ABTASTRATE = 22050;
        private const int HALLVERZOEGERUNG = ABTASTRATE / 10;        // 100 ms zwischen den Echos

        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;
        private Device DSGeraet;
        private WaveFormat Format;
        /// <summary>
        /// The table is empty until CLSKlangthema runs, so Tonstufen is 0 before then.
        /// </summary>
        private double[] Klangfeld = new double[0];                 // Frequenz je Tonstufe
        private int Wellenform;                                     // Klangthema 1 bis 4
        /// <summary>
        /// Amplitude starts at 0, so notes are silent until a theme sets a level.
        /// </summary>
        private double Klangbeginn, Klangende = 1.0, Amplitude;      // klingender Teil jeder Note, Pegel
        private int Echoanzahl;
        /// <summary>
        /// Spieler and Abbruch belong to the most recent playback only; an older thread keeps its
        /// own event.
        /// </summary>
        private Thread Spieler;
        private ManualResetEvent Abbruch;

        public DSOUND(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals, Control Fenster)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
            DSGeraet = new Device();
            // The Priority cooperative level ties the device to the given window. BlockAlign 2 and
            // 44100 bytes per second follow from one 16-bit channel at 22050 Hz.
            DSGeraet.SetCooperativeLevel(Fenster, CooperativeLevel.Priority);
            Format = new WaveFormat();
            Format.FormatTag = WaveFormatTag.Pcm;
            Format.Channels = 1;
            Format.SamplesPerSecond = ABTASTRATE;
            Format.BitsPerSample = 16;
            Format.BlockAlign = 2;
            Format.AverageBytesPerSecond = ABTASTRATE * 2;
        }

        /// <summary>Anzahl der Tonstufen des Klangfelds.</summary>
        public int Tonstufen
        {
            get { return Klangfeld.Length; }
        }

        /// <summary>Wahr, solange die zuletzt übergebenen Noten noch erklingen.</summary>
        public bool Spielt
        {
            // Spielt is false before any playback and after the thread has ended or been stopped.
            get { return Spieler != null && Spieler.IsAlive; }
        }

        /// <summary>Klangausgabe beenden (DS_Art 0).</summary>
        public void Klang_Aus()
        {
            // Klang_Aus only signals the thread; it does not wait for the thread to end.
            Noten_abbrechen();
            CL3DGlobals.DS_Art = 0;
        }

        /// <summary>
        /// Klangfeld des Themas aufbauen: Ziel.Y Tonstufen (Halbtöne), die erste bei Notennummer
        /// Ziel.X (69 = 440 Hz); der Quellbereich in Promille: X und Width der klingende Teil jeder
        /// Note, Height der Pegel. Die Echoanzahl folgt ClKlangtiefe. Neu bricht klingende Noten ab.
        /// </summary>
        public void CLSKlangthema(Rectangle Quellbereich, Point Ziel, int Thema, bool Neu)
        {
            // An invalid theme or a step count of zero or less leaves every setting unchanged.
            if (Thema < 1 || Thema > 4 || Ziel.Y <= 0)
            {
                return;
            }
            if (Neu)
            {
                Noten_abbrechen();
            }
            double[] Feld = new double[Ziel.Y];
            for (int k = 0; k < Ziel.Y; k++)
            {
                // Example: Ziel.X = 60 gives 440 * 2^(-9/12) ≈ 261.63 Hz for step 0, and step 12
                // is twice that.
                Feld[k] = 440.0 * Math.Pow(2.0, (Ziel.X + k - 69) / 12.0);
            }
            Klangfeld = Feld;
            Wellenform = Thema;
            // Example: X = 100, Width = 700, Height = 500 gives Klangbeginn 0.1, Klangende 0.8 and
            // Amplitude ≈ 9830. When Right is below X, the end is clamped to X, so the audible
            // part is empty.
            Klangbeginn = Math.Min(Math.Max(Quellbereich.X, 0), 1000) / 1000.0;
            Klangende = Math.Min(Math.Max(Quellbereich.Right, Quellbereich.X), 1000) / 1000.0;
            Amplitude = 0.6 * 32767.0 * Math.Min(Math.Max(Quellbereich.Height, 0), 1000) / 1000.0;
            // The echo count follows ClKlangtiefe but is capped at 12.
            Echoanzahl = Math.Min(CL3DGlobals.ClKlangtiefe, 12);
            CL3DGlobals.DS_Art = Thema;
        }

        /// <summary>
        /// Die Noten nacheinander über einen Sekundärpuffer spielen (im Hintergrund, im Takt ihrer
        /// Dauer); Lautstärke ClSounds gilt ab der nächsten Note.
        /// </summary>
        public void Noten_spielen(Klangnote[] Noten)
        {
            // The settings are copied into locals for the thread, so a later CLSKlangthema does
            // not change a melody that is already playing.
            Noten_abbrechen();
            ManualResetEvent Ende = new ManualResetEvent(false);
            double[] Feld = Klangfeld;
            int Form = Wellenform, Echos = Echoanzahl;
            double Beginn = Klangbeginn, Schluss = Klangende, Pegel = Amplitude;
            Abbruch = Ende;
            Spieler = new Thread(() => Notenfolge(Noten, Feld, Form, Beginn, Schluss, Pegel, Echos, Ende));
            Spieler.IsBackground = true;
            Spieler.Start();
        }

        private void Noten_abbrechen()
        {
            if (Abbruch != null)
            {
                Abbruch.Set();
            }
        }

        private void Notenfolge(Klangnote[] Noten, double[] Feld, int Form, double Beginn, double Schluss,
                                double Pegel, int Echos, ManualResetEvent Ende)
        {
            Stopwatch Uhr = Stopwatch.StartNew();
            long Zeitpunkt = 0;
            double[] Hall = new double[0];
            SecondaryBuffer Puffer = null;
            int Pufferlaenge = 0;
            foreach (Klangnote Note in Noten)
            {
                // WaitOne waits until this note's scheduled start and returns true when stop is
                // signalled. The schedule is absolute, so delays do not accumulate from note to
                // note.
                if (Ende.WaitOne((int)Math.Max(0, Zeitpunkt - Uhr.ElapsedMilliseconds)))
                {
                    break;
                }
                // Example: Dauer 200 ms gives 4410 samples.
                int n = Note.Dauer * ABTASTRATE / 1000;
                double[] Klang = new double[n];
                if (!Note.Pause)
                {
                    // Only samples n*Beginn up to n*Schluss sound, and the rest of the note stays
                    // silent. With 4410 samples and 0.1/0.8, that is samples 441 to 3527.
                    Note_berechnen(Klang, Feld[Note.Tonstufe], Form, (int)(n * Beginn), (int)(n * Schluss), Pegel);
                }
                // Echos: je HALLVERZOEGERUNG später, jeweils halb so laut
                double[] NeuerHall = new double[Math.Max(Hall.Length, n + Echos * HALLVERZOEGERUNG)];
                Hall.CopyTo(NeuerHall, 0);
                Hall = NeuerHall;
                double g = 1.0;
                for (int k = 1; k <= Echos; k++)
                {
                    g *= 0.5;
                    for (int i = 0; i < n; i++)
                    {
                        Hall[k * HALLVERZOEGERUNG + i] += Klang[i] * g;
                    }
                }
                short[] Proben = new short[n];
                for (int i = 0; i < n; i++)
                {
                    // The note plus its due echo is rounded and clamped to the 16-bit range.
                    Proben[i] = (short)Math.Max(-32768, Math.Min(32767, Math.Round(Klang[i] + Hall[i])));
                }
                // The first n tail samples have now been played; the rest carries into the next
                // note, pauses included.
                double[] Rest = new double[Hall.Length - n];
                Array.Copy(Hall, n, Rest, 0, Rest.Length);
                Hall = Rest;

                // The buffer is recreated only when the note length changes; otherwise it is
                // rewritten from offset 0.
                if (Puffer == null || Proben.Length != Pufferlaenge)
                {
                    if (Puffer != null)
                    {
                        Puffer.Dispose();
                    }
                    BufferDescription Beschreibung = new BufferDescription(Format);
                    Beschreibung.BufferBytes = n * 2;
                    Beschreibung.ControlVolume = true;
                    Beschreibung.ControlPan = true;
                    Puffer = new SecondaryBuffer(Beschreibung, DSGeraet);
                    Pufferlaenge = n;
                }
                // DirectSound Volume is in hundredths of a decibel (0 is full, negative values
                // attenuate), and Pan runs from -10000 to 10000.
                Puffer.Volume = CL3DGlobals.ClSounds;
                Puffer.Pan = Note.Pan;
                Puffer.Write(0, Proben, LockFlag.EntireBuffer);
                // BufferPlayFlags.Default plays the buffer once, without looping.
                Puffer.Play(0, BufferPlayFlags.Default);
                Zeitpunkt += Note.Dauer;
            }
            // die letzte Note ausklingen lassen
            Ende.WaitOne((int)Math.Max(0, Zeitpunkt - Uhr.ElapsedMilliseconds));
            if (Puffer != null)
            {
                Puffer.Dispose();
            }
        }

        /// <summary>
        /// Eine Note der Wellenform des Themas zwischen den Proben von und bis: 1 Sinus, 2 Orgel
        /// (Obertöne), 3 Glocke (abklingende unharmonische Teiltöne), 4 Streicher (Sägezahn).
        /// </summary>
        private static void Note_berechnen(double[] Klang, double f, int Form, int von, int bis, double Pegel)
        {
            // Rampe is 110 samples (5 ms) of linear fade-in and fade-out.
            int Rampe = ABTASTRATE / 200;
            for (int i = von; i < bis; i++)
            {
                // t restarts at von, so each note starts at phase 0 and its decay terms start at
                // 1.
                double t = (double)(i - von) / ABTASTRATE;
                double x = 2.0 * Math.PI * f * t;
                double w;
                switch (Form)
                {
                    case 2:
                        w = (Math.Sin(x) + 0.5 * Math.Sin(2 * x) + 0.25 * Math.Sin(3 * x) + 0.125 * Math.Sin(4 * x)) / 1.6;
                        break;
                    case 3:
                        w = (Math.Sin(x) * Math.Exp(-3 * t) + 0.5 * Math.Sin(2.76 * x) * Math.Exp(-6 * t)
                             + 0.3 * Math.Sin(5.4 * x) * Math.Exp(-10 * t)) / 1.4;
                        break;
                    case 4:
                        // f*t minus its nearest integer is a sawtooth in -0.5..0.5; scaled by 1.6,
                        // it stays within ±0.8 and decays with e^-t.
                        w = 1.6 * (f * t - Math.Floor(f * t + 0.5)) * Math.Exp(-t);
                        break;
                    default:
                        w = Math.Sin(x);
                        break;
                }
                // Example: at i = von the envelope is 0, at von+55 it is 0.5, and from von+110 it
                // is 1. A note shorter than 220 samples never reaches full level.
                double Huelle = Math.Min(1.0, Math.Min(i - von, bis - 1 - i) / (double)Rampe);
                Klang[i] = Pegel * w * Huelle;
            }
        }
    }
}
