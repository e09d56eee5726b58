/*
 * Drives the run dialog and the display dialog from the main menu of a fully started program.
 * xUnit builds a new instance for each test, so every test gets its own main window, which Dispose
 * closes. Element finds controls by name inside nested containers. Eintippen sets a text and then
 * raises LostFocus through reflection, the event on which the dialogs check entries. Each test
 * compares the globals after Abbrechen, OK or closing with X against the values it expects to
 * survive.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zenraTra;

namespace CL3D.Tests
{
    /// <summary>
    /// Both dialogs opened from the main menu as the program opens them: typed values are checked
    /// by the dialogs' LostFocus handlers, Abbrechen restores the snapshot, OK keeps the tab.
    /// </summary>
    public class DIALOG_Tests : IDisposable
    {
        private BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;
        private HAUPTFENSTER Hauptfenster;

        public DIALOG_Tests()
        {
            Hauptfenster = Programmstart.Starten(out BGlobals, out CL3DGlobals);
        }

        public void Dispose()
        {
            Hauptfenster.Close();
        }

        /// <summary>
        /// Controls.Find with true searches all nested containers and the first match is taken; an
        /// unknown name throws IndexOutOfRangeException.
        /// </summary>
        internal static T Element<T>(Form Dialog, string Name) where T : Control
        {
            return (T)Dialog.Controls.Find(Name, true)[0];
        }

        /// <summary>Text eintippen und den Fokusverlust auslösen, wie ihn das Steuerelement meldet.</summary>
        private static void Eintippen(TextBox Feld, string Text)
        {
            Feld.Text = Text;
            Fokusverlust(Feld);
        }

        internal static void Fokusverlust(Control Element)
        {
            // OnLostFocus is protected, so it is reached by reflection; the event fires without
            // the control ever having had focus.
            typeof(Control).GetMethod("OnLostFocus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Element, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Ablaufdialog_prueft_Eingaben_und_Abbrechen_stellt_wieder_her()
        {
            // Item 6 of the first main menu opens the run dialog, and its owner must be the main
            // window.
            BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[6].PerformClick();
            ABLAUF_DIALOG Dialog = Hauptfenster.Ablauf_Dialog;
            Assert.Same(Hauptfenster, Dialog.Owner);
            TextBox Mindestzeit = Element<TextBox>(Dialog, "Mindestzeit_TextBox");
            int vorher = CL3DGlobals.Mindestzeit;

            // A negative minimum time is refused: the global keeps its value and the box shows
            // that value again.
            Eintippen(Mindestzeit, "-5");
            Assert.Equal(vorher, CL3DGlobals.Mindestzeit);
            Assert.Equal(vorher.ToString(), Mindestzeit.Text);

            // 250 is accepted, and the scroll bar follows.
            Eintippen(Mindestzeit, "250");
            Assert.Equal(250, CL3DGlobals.Mindestzeit);
            Assert.Equal(250, Element<HScrollBar>(Dialog, "Mindestzeit_ScrollBar").Value);

            // Regelwahl aus der Liste: die Masken folgen; der Fokusverlust der Liste behält die Wahl
            ComboBox Regeln = Element<ComboBox>(Dialog, "Rechenregel_ComboBox");
            // Index 1 selects rule 5-7/6, whose masks 0xE0 and 0x20 match the parse tests.
            Regeln.SelectedIndex = 1;
            Assert.Equal(1, CL3DGlobals.RRIndex);
            Assert.Equal(0xE0, CL3DGlobals.RRLeben);
            Assert.Equal(0x20, CL3DGlobals.RRNeue);
            Fokusverlust(Regeln);
            Assert.Equal(1, Regeln.SelectedIndex);
            Assert.Equal(1, CL3DGlobals.RRIndex);

            // Abbrechen restores the values from opening, minimum time and rule index 0, and
            // clears the dialog reference.
            Element<Button>(Dialog, "Abbrechen").PerformClick();
            Application.DoEvents();
            Assert.Equal(vorher, CL3DGlobals.Mindestzeit);
            Assert.Equal(0, CL3DGlobals.RRIndex);
            Assert.Null(Hauptfenster.Ablauf_Dialog);

            // OK merkt sich die Seite; das nächste Öffnen zeigt sie wieder
            BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[6].PerformClick();
            // Tab 2 is chosen and confirmed with OK, so the next opening shows it again.
            Element<TabControl>(Hauptfenster.Ablauf_Dialog, "tabControl1").SelectedIndex = 2;
            Element<Button>(Hauptfenster.Ablauf_Dialog, "OK").PerformClick();
            Application.DoEvents();
            BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[6].PerformClick();
            Application.DoEvents();
            Assert.Equal(2, Element<TabControl>(Hauptfenster.Ablauf_Dialog, "tabControl1").SelectedIndex);

            // Raumgröße über dem Bereich der Bildlaufleiste; Schließen mit X, dann nimmt das
            // nächste Öffnen einen neuen Stand für Abbrechen
            Dialog = Hauptfenster.Ablauf_Dialog;
            // Minimum time 300 and room size 50 stay in force after closing with X, as the final
            // asserts show.
            Eintippen(Mindestzeit = Element<TextBox>(Dialog, "Mindestzeit_TextBox"), "300");
            Eintippen(Element<TextBox>(Dialog, "Raumgroesse_TextBox"), "50");
            Eintippen(Element<TextBox>(Dialog, "Raumgroesse_TextBox"), "50");
            Assert.Equal(50, CL3DGlobals.ClKlangtiefe);
            Dialog.Close();
            Application.DoEvents();
            // The reopened dialog runs inside the Modale_Fenster_schliessen scope, which is
            // disposed at its end.
            using (Programmstart.Modale_Fenster_schliessen())
            {
                BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[6].PerformClick();
                Dialog = Hauptfenster.Ablauf_Dialog;
                // The scroll bar shows 10 although the room size is 50.
                Assert.Equal(10, Element<HScrollBar>(Dialog, "Raumgroesse_ScrollBar").Value);
                Eintippen(Element<TextBox>(Dialog, "Mindestzeit_TextBox"), "400");
                // This Abbrechen returns to the values taken at this opening, 300 and 50, not to
                // the first test's snapshot.
                Element<Button>(Dialog, "Abbrechen").PerformClick();
                Application.DoEvents();
            }
            Assert.Equal(300, CL3DGlobals.Mindestzeit);
            Assert.Equal(50, CL3DGlobals.ClKlangtiefe);
        }

        [Fact]
        public void Darstellungsdialog_prueft_Farbanzahl_und_Abbrechen_stellt_Ebenen_wieder_her()
        {
            BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[7].PerformClick();
            DARSTELLUNG_DIALOG Dialog = Hauptfenster.Darstellung_Dialog;
            int Farbanzahl = CL3DGlobals.Farbanzahl;
            int Ebenen = CL3DGlobals.Ebenen_Darstellung;

            // Zellengröße unter 1 nur mit "kleiner 1"
            TextBox Zellengroesse = Element<TextBox>(Dialog, "Zellendurchmesser_TextBox");
            float Zellen_d = CL3DGlobals.Zellen_d;
            // 0.5 is below 1 and is refused while the kleiner-1 box is off, so the box shows the
            // current table entry again. 0.5f.ToString() uses the current culture's decimal
            // separator.
            Eintippen(Zellengroesse, 0.5f.ToString());
            Assert.Equal(Zellen_d, CL3DGlobals.Zellen_d);
            Assert.Equal(CL3DGlobals.EDITANZ_EINF[CL3DGlobals.Z_d_Einf_Index].ToString(), Zellengroesse.Text);
            // OnClick is invoked on the check box by reflection and sets ZPGrkleiner1; after that,
            // 0.5 is accepted into the size table.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Element<CheckBox>(Dialog, "kleiner_eins_CheckBox"), new object[] { EventArgs.Empty });
            Assert.True(CL3DGlobals.ZPGrkleiner1);
            Eintippen(Zellengroesse, 0.5f.ToString());
            Assert.Equal(0.5f, CL3DGlobals.EDITANZ_EINF[CL3DGlobals.Z_d_Einf_Index]);

            // Linienform, dann Abbrechen: die nächste Ausgabe zeichnet wieder in Zellenform
            Element<RadioButton>(Dialog, "Linienform_RadioButton").PerformClick();
            // The change of output mode is awaited with Programmstart.Warten, limit 2000, before
            // it is asserted.
            Programmstart.Warten(() => CL3DGlobals.Zellenausgabemodus == (int)GlobalsStatisch.CLGR_LINIENFORM, 2000);
            Assert.Equal((int)GlobalsStatisch.CLGR_LINIENFORM, CL3DGlobals.Zellenausgabemodus);

            // 300 colours are refused and 200 accepted.
            Eintippen(Element<TextBox>(Dialog, "Farbanzahl_TextBox"), "300");
            Assert.Equal(Farbanzahl, CL3DGlobals.Farbanzahl);
            Eintippen(Element<TextBox>(Dialog, "Farbanzahl_TextBox"), "200");
            Assert.Equal(200, CL3DGlobals.Farbanzahl);

            // Tab 3 holds the plane display, and its 2D button sets Ebenen_Darstellung to 1.
            Element<TabControl>(Dialog, "tabControl1").SelectedIndex = 3;
            Element<RadioButton>(Dialog, "Ebenen_2D_RadioButton").PerformClick();
            Assert.Equal(1, CL3DGlobals.Ebenen_Darstellung);

            // Abbrechen restores the plane display and colour count and clears the dialog
            // reference. Once the forced output has run, drawing is in cell form again.
            Element<Button>(Dialog, "Abbrechen").PerformClick();
            Application.DoEvents();
            Assert.Equal(Ebenen, CL3DGlobals.Ebenen_Darstellung);
            Assert.Equal(Farbanzahl, CL3DGlobals.Farbanzahl);
            Assert.Null(Hauptfenster.Darstellung_Dialog);
            Programmstart.Warten(() => !CL3DGlobals.Ausgabezwang, 2000);
            Assert.Equal((int)GlobalsStatisch.CLGR_ZELLENFORM, CL3DGlobals.Zellenausgabemodus);

            // Schließen mit X, dann nimmt das nächste Öffnen einen neuen Stand für Abbrechen
            BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[7].PerformClick();
            Dialog = Hauptfenster.Darstellung_Dialog;
            Eintippen(Element<TextBox>(Dialog, "Farbanzahl_TextBox"), "200");
            // Closing with X keeps 200, so the next opening's snapshot holds 200, and Abbrechen
            // after typing 150 returns to it.
            Dialog.Close();
            Application.DoEvents();
            BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[7].PerformClick();
            Eintippen(Element<TextBox>(Hauptfenster.Darstellung_Dialog, "Farbanzahl_TextBox"), "150");
            Element<Button>(Hauptfenster.Darstellung_Dialog, "Abbrechen").PerformClick();
            Application.DoEvents();
            Assert.Equal(200, CL3DGlobals.Farbanzahl);
        }
    }
}
