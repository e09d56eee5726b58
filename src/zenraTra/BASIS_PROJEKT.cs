using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DiagPro
{
    /// <summary>
    /// Threadsynchronisation und Ausnahmeprotokoll des Projekts.
    /// </summary>
    public class BASIS_PROJEKT
    {
        private readonly object Sperre = new object();

        /// <summary>Protokolldatei neben dem Programm.</summary>
        public string Protokolldatei = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ausnahmeprotokoll.txt");

        /// <summary>Kritische Passage betreten (wartet, bis der Ablauf sie freigibt).</summary>
        public void ThreadSynchroStart()
        {
            Monitor.Enter(Sperre);
        }

        /// <summary>Kritische Passage verlassen.</summary>
        public void ThreadSynchroEnde()
        {
            if (Monitor.IsEntered(Sperre))
            {
                Monitor.Exit(Sperre);
            }
        }

        /// <summary>Ausnahme an die Protokolldatei anhängen und bei Bedarf anzeigen.</summary>
        public void Ausnahmeprotokollierung(Exception Ausnahme, bool Anzeigen)
        {
            try
            {
                File.AppendAllText(Protokolldatei, DateTime.Now.ToString("s") + " " + Ausnahme + Environment.NewLine);
            }
            catch
            {
            }
            if (Anzeigen)
            {
                MessageBox.Show(Ausnahme.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
