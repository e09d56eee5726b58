/*
 * Tests sound output by playing a fixed four-cell pattern and reading back the samples appended to
 * a WAV file in the temp directory. xUnit builds a new instance for each test: the constructor
 * opens a main window, sets the top tempo of 1197 and switches sound on through the menu, and
 * Dispose closes the window. Spielen records the file length, plays, waits while DSound.Spielt
 * holds and returns the left channel of the new bytes. Folge cuts that channel into notes of
 * RAHMEN frames and names each note by the rank of its zero-crossing count. The tests compare
 * counts, orders and amplitudes against the tempo, order mode, rest position and volume settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using zenraTra;

namespace CL3D.Tests
{
    /// <summary>
    /// Sound output: the menu switch, the Klang and Sounds pages, and the notes the DirectSound
    /// stand-in appends to its WAV file (16-bit stereo, 22050 Hz).
    /// </summary>
    public class KLANGAUSGABE_Tests : IDisposable
    {
        /// <summary>
        /// The file is shared by all tests, but each test reads only what was appended since its
        /// own start, so earlier content has no effect.
        /// </summary>
        static readonly string Datei = Path.Combine(Path.GetTempPath(), "CL3D_DirectSound.wav");
        /// <summary>
        /// Integer arithmetic: 60000/1197 gives 50 ms per note, and 50 * 22050 / 1000 gives 1102
        /// frames.
        /// </summary>
        const int RAHMEN = 60000 / 1197 * 22050 / 1000;     // frames of one note at 1197 cells per minute
        HAUPTFENSTER Fenster;
        BASIS_GLOBALS BG;
        CLIFE3D_GLOBALS G;

        public KLANGAUSGABE_Tests()
        {
            Fenster = Programmstart.Starten(out BG, out G);
            G.ClKlangtakt = 1197;                           // the slider's end (999)
            Menue(3);                                       // Projekt > Klangausgabe: on
        }

        public void Dispose()
        {
            Fenster.Close();
            Fenster.Dispose();
        }

        void Menue(int i)
        {
            BG.BasisHauptMenue.MenuItems[0].MenuItems[i].PerformClick();
        }

        T Kontrolle<T>(string Name) where T : Control
        {
            // Opens the Ablauf dialog on first use; Find searches every nested control, and [0]
            // throws if no control has that name.
            if (Fenster.Ablauf_Dialog == null)
            {
                Menue(6);                                   // Projekt > Ablauf
            }
            return (T)Fenster.Ablauf_Dialog.Controls.Find(Name, true)[0];
        }

        // Layer 5, drawn in this output (0x81): A (50,70), B (50,74), C (52,71), D (55,72) with
        // colour steps 1..4 of 16, so their pitches rise from A to D.
        void Muster()
        {
            // Clears every layer so that only the four cells sound.
            Array.Clear(Fenster.CLife3D.MatrixX, 0, Fenster.CLife3D.MatrixX.Length);
            int[,] Zellen = { { 50, 70 }, { 50, 74 }, { 52, 71 }, { 55, 72 } };
            for (int k = 0; k < 4; k++)
            {
                // The index is row * MatrixSpalten + column; (k+1)*16 goes into the high byte, so
                // k=0 stores 0x1081.
                Fenster.CLife3D.MatrixX[5, Zellen[k, 0] * Fenster.CLife3D.MatrixSpalten + Zellen[k, 1]] = (short)(((k + 1) * 16) << 8 | 0x81);
            }
        }

        // Plays the pattern and returns the left channel of what the device's file grew by.
        short[] Spielen()
        {
            Muster();
            // 44 bytes is the WAV header size, so a missing file counts as holding the header
            // only.
            long Vorher = File.Exists(Datei) ? new FileInfo(Datei).Length : 44;
            Fenster.CLife3D.Klangausgabe();
            while (G.DSound.Spielt)
            {
                Thread.Sleep(10);
            }
            // FileShare.ReadWrite lets this read open the file even while another handle still has
            // it open for writing.
            using (FileStream fs = new FileStream(Datei, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] b = new byte[fs.Length - Vorher];
                fs.Seek(Vorher, SeekOrigin.Begin);
                fs.Read(b, 0, b.Length);
                // A frame is 4 bytes, two 16-bit channels, and the first Int16 of each frame is
                // the left channel.
                return Enumerable.Range(0, b.Length / 4).Select(i => BitConverter.ToInt16(b, 4 * i)).ToArray();
            }
        }

        // One symbol per note: '_' a rest (silence), else 'A'.. by pitch rank (zero crossings).
        static string Folge(short[] L)
        {
            // Integer division drops a trailing partial note.
            int[] z = new int[L.Length / RAHMEN];
            for (int n = 0; n < z.Length; n++)
            {
                int Vorz = 0;
                for (int i = n * RAHMEN; i < (n + 1) * RAHMEN; i++)
                {
                    int v = Math.Sign(L[i]);
                    // Zero samples neither count nor reset Vorz, so a sign change across a run of
                    // zeros counts once.
                    if (v != 0 && Vorz != 0 && v != Vorz) z[n]++;
                    if (v != 0) Vorz = v;
                }
            }
            // Distinct nonzero counts sorted ascending become A, B and so on; a higher pitch
            // crosses zero more often and gets a later letter, and notes with equal counts share a
            // letter.
            var Toene = z.Where(x => x > 0).Distinct().OrderBy(x => x).ToList();
            return new string(z.Select(x => x == 0 ? '_' : (char)('A' + Toene.IndexOf(x))).ToArray());
        }

        [Fact]
        public void Menue_an_spielt_eine_Note_je_Zelle_und_Pause_im_Takt_aus_stoppt()
        {
            Assert.Equal(1, G.DS_Art);
            short[] L = Spielen();
            Assert.Equal(7 * RAHMEN, L.Length);             // 4 cells + 3 empty rows
            // From above, rows 50 to 55 are read in order: row 50 gives A and B, row 51 is empty,
            // row 52 gives C, rows 53 and 54 are empty and row 55 gives D.
            Assert.Equal("AB_C__D", Folge(L));
            byte[] Kopf = new byte[44];
            using (FileStream fs = new FileStream(Datei, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Read(Kopf, 0, 44);
                // The RIFF size at offset 4 must equal the file length minus 8, and the data size
                // at offset 40 the length minus 44, so the header is kept up to date as notes are
                // appended.
                Assert.Equal(fs.Length - 8, BitConverter.ToInt32(Kopf, 4));
                Assert.Equal(fs.Length - 44, BitConverter.ToInt32(Kopf, 40));
            }
            G.ClKlangtakt = 600;
            // At 600 per minute a note lasts 60000/600 = 100 ms, which is 2205 frames, so 7 notes
            // give 15435 frames.
            Assert.Equal(7 * (100 * 22050 / 1000), Spielen().Length);
            Menue(3);                                       // off
            Assert.Equal(0, G.DS_Art);
            // With sound off, nothing is appended.
            Assert.Empty(Spielen());
        }

        [Fact]
        public void Sounds_Seite_Thema_aendert_Wellenform_Lautstaerke_skaliert()
        {
            TrackBar Lautstaerke = Kontrolle<TrackBar>("Lautstaerke_TrackBar");
            Lautstaerke.Value = 0;
            Assert.Equal(0, G.ClSounds);
            short[] Laut = Spielen();
            Lautstaerke.Value = -40;
            Assert.Equal(-600, G.ClSounds);
            short[] Leise = Spielen();
            double Verhaeltnis = (double)Leise.Max(x => Math.Abs((int)x)) / Laut.Max(x => Math.Abs((int)x));
            Assert.InRange(Verhaeltnis, 0.49, 0.51);        // 10^(-600/2000)

            Kontrolle<RadioButton>("Klangthema_3_RadioButton").PerformClick();
            Assert.Equal(3, G.DS_Art);
            Assert.Equal(3, G.ClKlangthema);
            short[] Glocke = Spielen();
            // Theme 3 leaves the note lengths unchanged but produces other samples.
            Assert.Equal(Leise.Length, Glocke.Length);
            Assert.False(Leise.SequenceEqual(Glocke));
            // the bell decays within a note, the sine holds its level
            Func<short[], int, int> Spitze = (L, von) => L.Skip(von).Take(RAHMEN / 4).Max(x => Math.Abs((int)x));
            // Compares the peak of the last quarter of the first note with the peak of its first
            // quarter.
            Assert.True(Spitze(Glocke, 3 * RAHMEN / 4) < 0.95 * Spitze(Glocke, 0));
            Assert.True(Spitze(Leise, 3 * RAHMEN / 4) > 0.95 * Spitze(Leise, 0));
        }

        [Fact]
        public void Takt_und_Lautstaerke_an_den_Tabellenenden()
        {
            TrackBar Takt = Kontrolle<TrackBar>("Klangtakt_TrackBar");
            Takt.Value = 0;
            // Slider ends 0 and 999 map to 30 and 1197 per minute, and Klang_Init must map those
            // values back to the slider ends.
            Assert.Equal(30, G.ClKlangtakt);
            Takt.Value = 999;
            Assert.Equal(1197, G.ClKlangtakt);
            G.ClKlangtakt = 30;
            Fenster.Ablauf_Dialog.Klang_Init(true, false);
            Assert.Equal(0, Takt.Value);
            G.ClKlangtakt = 1197;
            Fenster.Ablauf_Dialog.Klang_Init(true, false);
            Assert.Equal(999, Takt.Value);

            TrackBar Lautstaerke = Kontrolle<TrackBar>("Lautstaerke_TrackBar");
            Lautstaerke.Value = -100;
            Assert.Equal(-5000, G.ClSounds);
            Lautstaerke.Value = 0;
            Assert.Equal(0, G.ClSounds);
            // A value below the -5000 reached by slider position -100 must still put the slider at
            // -100.
            G.ClSounds = -10000;
            Fenster.Ablauf_Dialog.Sounds_Init(true, false);
            Assert.Equal(-100, Lautstaerke.Value);
            G.ClSounds = 0;
            Fenster.Ablauf_Dialog.Sounds_Init(true, false);
            Assert.Equal(0, Lautstaerke.Value);
        }

        [Theory]
        [InlineData(1, "AB_C__D")]                          // from above
        [InlineData(2, "ACD_B")]                            // from the left
        [InlineData(3, "DBAC")]                             // from outside
        [InlineData(4, "D__C_AB")]                          // from below
        [InlineData(5, "B_DCA")]                            // from the right
        [InlineData(6, "CABD")]                             // from inside
        public void Sechs_Reihenfolgen(int Klangmodus, string Erwartet)
        {
            // Each mode plays the same four cells in a different order; modes 3 and 6 give four
            // notes without rests, and the others keep rests between notes.
            G.ClKlangmodus = Klangmodus;
            Assert.Equal(Erwartet, Folge(Spielen()));
        }

        [Theory]
        [InlineData(1, false, "AB_C__D")]                   // kept
        [InlineData(2, false, "AB___CD")]                   // middle
        [InlineData(3, false, "___ABCD")]                   // front
        [InlineData(4, false, "ABCD___")]                   // back
        [InlineData(5, false, null)]                        // random
        [InlineData(5, true, "ABCD")]                       // patterns only: no rests
        public void Leerfeldpos_und_Musterausgabe(int Leerfeldpos, bool Muster, string Erwartet)
        {
            // Leerfeldpos moves the three rests of the top-down order: 1 keeps them in place, 2
            // puts them in the middle, 3 at the front, 4 at the back, and 5 places them at random.
            G.ClLeerfeldpos = Leerfeldpos;
            G.Musterausgabe = Muster;
            string f = Folge(Spielen());
            // A random placement can only be checked by length 7 and by the note order ABCD once
            // the rests are removed.
            if (Erwartet == null)
            {
                Assert.Equal(7, f.Length);
                Assert.Equal("ABCD", f.Replace("_", ""));
            }
            else
            {
                Assert.Equal(Erwartet, f);
            }
        }
    }
}
