/*
 * Converts between volume-slider positions and volume values by linear interpolation in
 * CL3DGlobals.LAUTSTAERKE_TABELLE. It also handles the sound-theme radio buttons and the buttons
 * that load and save the sound file. The theme handler runs between ThreadSynchroStart and
 * ThreadSynchroEnde. It reads the checked button into ClKlangthema, has DSound apply that theme,
 * and restores the previous theme if DS_Art reports another one. The two slider conversions are
 * inverses of each other over the same table.
 */
using System;
using System.Windows.Forms;
// Zusätzlich müssen die Dll's aus dem Managed DirectX SDK
// Benutzt werden
using Microsoft.DirectX;

namespace CL3D
{
    public partial class ABLAUF_DIALOG : Form
    {
        // Delegates
        private delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);
        private delegate void LoadHandlerDelegate(object obj, EventArgs ea);        

      
        /// <summary>
        /// Umrechung der Balkenposition in die Lautstäkre
        /// </summary>
        /// <param name="Sliderpos">Position ( 0 bis 1000 )</param>
        /// <returns>Lautstärke</returns>
        private int Lautstaerke_Variable(int Sliderpos)
        {
            // Positions fall from 0 in steps of ten per table entry. For -37, Posmerk is 3, and
            // -37 % -10 is -7 because the C# remainder keeps the dividend's sign. The result is
            // T[3] + 7*(T[4]-T[3])/10, seventy percent of the way from entry 3 to entry 4. Posmerk
            // + 1 must still be a valid index.
            int Posmerk = Sliderpos / -10;

            return (CL3DGlobals.LAUTSTAERKE_TABELLE[Posmerk] +
                               (Sliderpos % -10) *
                               (CL3DGlobals.LAUTSTAERKE_TABELLE[Posmerk + 1] -
                                CL3DGlobals.LAUTSTAERKE_TABELLE[Posmerk]) / -10);
        }
        /// <summary>
        /// Umrechung der Lautstäke in die Balkenposition
        /// </summary>
        /// <param name="Lautstaerke">Lautstäkre</param>      
        private int Lautstaerke_Sliderposition(int Lautstaerke)
        {
            // Values below entry 10 are clamped to it, so the search below stops at index 10 at
            // the latest.
            if (Lautstaerke < CL3DGlobals.LAUTSTAERKE_TABELLE[10])
            {
                Lautstaerke = CL3DGlobals.LAUTSTAERKE_TABELLE[10];
            }

            // The search expects entries to fall as the index rises. It stops at the first entry
            // not above the volume, then steps back one so that entries i and i+1 bracket the
            // value. A volume equal to entry 0 keeps i at 0.
            int i = 0;

            // Index finden
            while (Lautstaerke < CL3DGlobals.LAUTSTAERKE_TABELLE[i])
            {
                i++;
            }

            if (i > 0)
                i--;

            // This is the inverse of Lautstaerke_Variable: -10 per whole index plus -10 times the
            // fraction between the two entries. A value 70% of the way from entry 3 to entry 4
            // gives -30 + -7 = -37. Multiplying before dividing keeps the integer precision.
            return i * -100 / 10 + (Lautstaerke - CL3DGlobals.LAUTSTAERKE_TABELLE[i]) * -100 / 10 /
                                (CL3DGlobals.LAUTSTAERKE_TABELLE[i + 1] - CL3DGlobals.LAUTSTAERKE_TABELLE[i]);
        }                                                     
        /// <summary>
        /// Klangthema ändern
        /// </summary>
        public void KlangthemaRadioButton_Click(object sender,  EventArgs e)
        {
            bool DS_Art_Merk = false;
            // The finally block ends the synchronisation even on the early return below or on an
            // exception.
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                #region Radiobutton

                RadioButton SenderRadioButton = (RadioButton)sender;
                if (SenderRadioButton != null)
                {
                    CL3DGlobals.ClKlangthema_Alt=CL3DGlobals.ClKlangthema;

                    if (Klangthema_1_RadioButton.Checked) { CL3DGlobals.ClKlangthema = 1; }
                    else if (Klangthema_2_RadioButton.Checked) { CL3DGlobals.ClKlangthema = 2; }
                    else if (Klangthema_3_RadioButton.Checked) { CL3DGlobals.ClKlangthema = 3; }
                    else if (Klangthema_4_RadioButton.Checked) { CL3DGlobals.ClKlangthema = 4; }
                }
                #endregion

                if (CL3DGlobals.ClKlangthema == CL3DGlobals.ClKlangthema_Alt)
                {
                    return;
                }               

                // If DS_Art was 0 before the change, that is remembered and restored at the end,
                // after DS_Art has been used below to check the result.
                if (CL3DGlobals.DS_Art == 0)
                {
                    DS_Art_Merk = true;
                }                

                #region Klangthema Ändern
                // Gesamtes Klangfeld Ändern
                // Parameter:(Offset im Klangfeld,Anzahl der G(Y)-Einheiten im Klangfeld, Klangthema) 
                System.Drawing.Rectangle quell_bereich = new System.Drawing.Rectangle(0, 0, 1000, 1000);
                System.Drawing.Point ziel = new System.Drawing.Point(0, 128);

                CL3DGlobals.DSound.CLSKlangthema(quell_bereich, ziel, CL3DGlobals.ClKlangthema, true);


                // Prüfen ob Änderung erfolgt ist
                // Bei Bedarf altes Thema wiederherstellen
                if (CL3DGlobals.ClKlangthema != CL3DGlobals.DS_Art && CL3DGlobals.DS_Art!=0)
                { 
                    // A nonzero DS_Art that differs from the requested theme means the change did
                    // not take effect, so the old theme is put back. Otherwise the new theme
                    // becomes the stored previous one.
                    CL3DGlobals.ClKlangthema = CL3DGlobals.ClKlangthema_Alt; 
                }
                else
                {                    
                    CL3DGlobals.ClKlangthema_Alt=CL3DGlobals.ClKlangthema;
                }

                // Re-checks the button that matches the resulting theme, so a rolled-back choice
                // is shown again. Any value outside 1 to 4 falls back to theme 1.
                switch (CL3DGlobals.ClKlangthema)
                {
                    case 1:
                        Klangthema_1_RadioButton.Checked = true;
                        break;
                    case 2:
                        Klangthema_2_RadioButton.Checked = true;
                        break;
                    case 3:
                        Klangthema_3_RadioButton.Checked = true;
                        break;
                    case 4:
                        Klangthema_4_RadioButton.Checked = true;
                        break;
                    default:
                        CL3DGlobals.ClKlangthema = 1;
                        Klangthema_1_RadioButton.Checked = true;
                        break;                    
                }
                #endregion                
                
                if (DS_Art_Merk)
                {
                    CL3DGlobals.DS_Art = 0;
                }
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        private void Klang_Speichern_Button_Click(object sender, EventArgs e)
        {
            Boolean fehler = true;
            // false selects saving; fehler is passed by reference and may be changed by the
            // call, but its value is not used here.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Klangdatei(false, ref fehler);
        }

        private void Klang_Laden_Button_Click(object sender, EventArgs e)
        {
            Boolean fehler = true;
            // Same call as the save handler, but with true. The fehler flag is again not read
            // afterwards.
            CL3DGlobals.Color3DLIFE.CL3DProcs.Klangdatei(true, ref fehler);
        }
    }
}
