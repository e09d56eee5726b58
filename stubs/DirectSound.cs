// Stand-in for the part of Managed DirectX DirectSound (Microsoft.DirectX.DirectSound) that the
// project's DSOUND class calls. Managed DirectX is served by no package registry, and there is no
// sound card here: every buffer played is appended, as 16-bit stereo PCM with its volume and pan
// applied, to the WAV file CL3D_DirectSound.wav in the system temp folder. The WAV header (RIFF and
// data sizes) is kept valid after each write, so the file can be measured at any time.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX
{
}

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal = 1, Priority = 2 }

    public enum WaveFormatTag { Pcm = 1 }

    public enum LockFlag { None = 0, EntireBuffer = 2 }

    public enum BufferPlayFlags { Default = 0 }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public short Channels;
        public int SamplesPerSecond;
        public int AverageBytesPerSecond;
        public short BlockAlign;
        public short BitsPerSample;
    }

    public class BufferDescription
    {
        public WaveFormat Format;
        public int BufferBytes;
        public bool ControlVolume;
        public bool ControlPan;

        public BufferDescription(WaveFormat format)
        {
            Format = format;
        }
    }

    /// <summary>
    /// The sound device: its output is the WAV file in the temp folder.
    /// </summary>
    public class Device : IDisposable
    {
        private static readonly object Dateisperre = new object();
        internal static readonly string Ausgabedatei = Path.Combine(Path.GetTempPath(), "CL3D_DirectSound.wav");
        private Control Fenster;
        private CooperativeLevel Stufe;

        public void SetCooperativeLevel(Control owner, CooperativeLevel level)
        {
            Fenster = owner;
            Stufe = level;
        }

        // Appends stereo frames (left, right) and updates the RIFF and data sizes.
        internal void Ausgeben(short[] Stereo, int Abtastrate)
        {
            lock (Dateisperre)
            {
                using (FileStream fs = new FileStream(Ausgabedatei, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    if (fs.Length < 44)
                    {
                        fs.SetLength(0);
                        bw.Write(new char[] { 'R', 'I', 'F', 'F' });
                        bw.Write(36);
                        bw.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                        bw.Write(16);
                        bw.Write((short)1);
                        bw.Write((short)2);
                        bw.Write(Abtastrate);
                        bw.Write(Abtastrate * 4);
                        bw.Write((short)4);
                        bw.Write((short)16);
                        bw.Write(new char[] { 'd', 'a', 't', 'a' });
                        bw.Write(0);
                    }
                    fs.Seek(0, SeekOrigin.End);
                    foreach (short s in Stereo)
                    {
                        bw.Write(s);
                    }
                    long Laenge = fs.Length;
                    fs.Seek(4, SeekOrigin.Begin);
                    bw.Write((int)(Laenge - 8));
                    fs.Seek(40, SeekOrigin.Begin);
                    bw.Write((int)(Laenge - 44));
                }
            }
        }

        public void Dispose()
        {
            Fenster = null;
        }
    }

    /// <summary>
    /// A secondary buffer: Play sends its samples, scaled by Volume and Pan, to the device.
    /// </summary>
    public class SecondaryBuffer : IDisposable
    {
        private Device Geraet;
        private WaveFormat Format;
        private bool mitVolume, mitPan;
        private short[] Daten;

        /// <summary>Volume in hundredths of a decibel, 0 (full) down to -10000.</summary>
        public int Volume;
        /// <summary>Pan in hundredths of a decibel, -10000 (left only) to 10000 (right only).</summary>
        public int Pan;

        public SecondaryBuffer(BufferDescription desc, Device parent)
        {
            Geraet = parent;
            Format = desc.Format;
            mitVolume = desc.ControlVolume;
            mitPan = desc.ControlPan;
            Daten = new short[desc.BufferBytes / 2];
        }

        public void Write(int bufferStartingLocation, short[] data, LockFlag flag)
        {
            int Start = flag == LockFlag.EntireBuffer ? 0 : bufferStartingLocation / 2;
            Array.Copy(data, 0, Daten, Start, Math.Min(data.Length, Daten.Length - Start));
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            double Faktor = mitVolume ? Math.Pow(10.0, Volume / 2000.0) : 1.0;
            int p = mitPan ? Pan : 0;
            double Links = Faktor * (p > 0 ? Math.Pow(10.0, -p / 2000.0) : 1.0);
            double Rechts = Faktor * (p < 0 ? Math.Pow(10.0, p / 2000.0) : 1.0);
            int Kanaele = Format.Channels;
            int Rahmen = Daten.Length / Kanaele;
            short[] Stereo = new short[Rahmen * 2];
            for (int i = 0; i < Rahmen; i++)
            {
                Stereo[2 * i] = (short)Math.Round(Daten[i * Kanaele] * Links);
                Stereo[2 * i + 1] = (short)Math.Round(Daten[i * Kanaele + Kanaele - 1] * Rechts);
            }
            Geraet.Ausgeben(Stereo, Format.SamplesPerSecond);
        }

        public void Dispose()
        {
            Daten = new short[0];
        }
    }
}
