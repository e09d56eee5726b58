/*
 * Switches through the six entries of the language menu and, for each language, checks that the
 * menu tree and the Ablauf and Darstellung dialogs show non-blank texts. After all six rounds it
 * checks that the six Ablauf titles all differ. Menue_pruefen and Steuerelemente_pruefen walk
 * their trees recursively. Projekt entries 6 and 7 open the dialogs, which are closed again each
 * round so the next language opens them anew.
 */
using System.Windows.Forms;
using Xunit;
using zenraTra;

namespace CL3D.Tests
{
    public class TEXTE_Tests
    {
        /// <summary>
        /// In each of the six languages chosen from the language menu, both dialogs opened from the
        /// menu show a text on every tab page and every captioned control, and so does the menu.
        /// </summary>
        [Fact]
        public void Sechs_Sprachen_Dialoge_und_Menue_tragen_Texte()
        {
            BASIS_GLOBALS BGlobals;
            CLIFE3D_GLOBALS CL3DGlobals;
            HAUPTFENSTER Hauptfenster = Programmstart.Starten(out BGlobals, out CL3DGlobals);
            try
            {
                string[] Dialogtitel = new string[6];
                for (int Sprache = 1; Sprache <= 6; Sprache++)
                {
                    BGlobals.BasisHauptMenue.MenuItems[1].MenuItems[Sprache - 1].PerformClick();
                    Assert.Equal(Sprache, BGlobals.User_Language);
                    Menue_pruefen(BGlobals.BasisHauptMenue.MenuItems);
                    BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[6].PerformClick();
                    BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[7].PerformClick();
                    Application.DoEvents();
                    Steuerelemente_pruefen(Hauptfenster.Ablauf_Dialog);
                    Steuerelemente_pruefen(Hauptfenster.Darstellung_Dialog);
                    Dialogtitel[Sprache - 1] = Hauptfenster.Ablauf_Dialog.Text;
                    Hauptfenster.Ablauf_Dialog.Close();
                    Hauptfenster.Darstellung_Dialog.Close();
                    Application.DoEvents();
                }
                // Six distinct titles mean that every language sets a title of its own.
                Assert.Equal(6, new System.Collections.Generic.HashSet<string>(Dialogtitel).Count);
            }
            finally
            {
                // The window is closed even when an assertion fails.
                Hauptfenster.Close();
            }
        }

        private static void Menue_pruefen(Menu.MenuItemCollection Eintraege)
        {
            foreach (MenuItem Eintrag in Eintraege)
            {
                Assert.False(string.IsNullOrWhiteSpace(Eintrag.Text));
                Menue_pruefen(Eintrag.MenuItems);
            }
        }

        private static void Steuerelemente_pruefen(Control Element)
        {
            foreach (Control Kind in Element.Controls)
            {
                // Each tab page is made the selected tab before its check, so the page and its
                // controls are shown instead of being skipped as not visible.
                if (Kind is TabPage)
                {
                    ((TabControl)Element).SelectedTab = (TabPage)Kind;
                    Application.DoEvents();
                }
                else if (!Kind.Visible)
                {
                    // A hidden control is skipped together with all of its children.
                    continue;
                }
                // Buttons, check boxes and radio buttons derive from ButtonBase; these, group
                // boxes and tab pages must carry a caption, while other controls are only searched
                // for children.
                if (Kind is ButtonBase || Kind is GroupBox || Kind is TabPage)
                {
                    Assert.False(string.IsNullOrWhiteSpace(Kind.Text), Kind.Name + " ohne Text");
                }
                Steuerelemente_pruefen(Kind);
            }
        }
    }
}
