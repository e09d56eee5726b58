using System;
using System.Drawing;
using System.Text;
using zenraTra;

namespace CL3D
{
    public partial class CL3DPROCS
    {
        public void Farbwert_Format_Umwandlung(ref int Farbwert, bool zum_Dialog) { }
        public void Schattierungen(Color[] Palette, bool eine_Grundfarbe, int Schritt_rot, int Schritt_gruen, int Schritt_blau) { }
        public void RR_Datei(bool laden, ref bool fehler) { }
        public void Gen_Datei(bool laden, ref bool fehler) { }
        public void Klangdatei(bool laden, ref bool fehler) { }
        public void Pal_Datei(bool laden, ref bool fehler) { }
        public void RRSpeichern(int RRIndex, StringBuilder[] RRAdr, ref bool Konflikt) { }
    }
}
