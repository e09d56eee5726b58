/*
 * Draws a three-dimensional cell matrix layer by layer into GDI+ bitmaps and puts the result on
 * screen and in the status bar. Ausgabe is called repeatedly as a small state machine. Ausg_Aktion
 * 0 sets up the first layer. In phase 1, each call to Ebenenausgabe draws one row, or composites
 * the finished layer. Phase 2 moves to the next layer or ends the pass. InitEbenenausgabe and
 * InitMatrixausgabe compute the visible window, the pixel positions and the target rectangle for
 * each layer, and keep them in fields that the row routines then advance. In the fractional-zoom
 * path, ZeilenAusg_Dezimal builds averaged virtual cells through Fiktives_Matrixfeld and
 * Fiktives_Ebenenfeld.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Threading.Tasks;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CL3D
{
    /// <summary>
    /// Die Generations-Abbildungen in der Matrix via .NET-Framework
    /// </summary>
    [CLSCompliant(true)]
    public class AUSGABE : EINGABE
    {

            /// <summary>
            /// Shared base globals. They supply the screen surface GDIPlus, its client size, the
            /// base bitmap and its Graphics, the pause flag, the user language and the exception
            /// logger.
            /// </summary>
            private zenraTra.BASIS_GLOBALS         BGlobals;
            /// <summary>
            /// Program-wide globals for the 3D automaton: zoom values, display modes, window
            /// position and size, palette and status flags. This class reads and writes them.
            /// </summary>
            private CLIFE3D_GLOBALS              CL3DGlobals;
        /// <summary>
        /// Matrix owner read by every drawing step (MatrixX, ZproZ, the bounds EbE/LbE, EbZ/LbZ,
        /// EbS/LbS). The constructor here leaves it unset, so it has to be assigned before Ausgabe
        /// runs.
        /// </summary>
        public  CLIFE3D                          CLife3D_AUSGABE;
        /// <summary>
        /// Output phase. 0 means the next call starts a new pass, 1 means rows of the current layer
        /// are being drawn, and 2 means the layer is done and the next one must be chosen.
        /// </summary>
        public  int                              Ausg_Aktion;
            /// <summary>
            /// Latched when a forced output is requested. It keeps the step-count gate in Ausgabe
            /// open until phase 2 clears it after a layer is finished.
            /// </summary>
            private bool                         HzAusgabezwang;
            /// <summary>
            /// Number of rows already drawn in the current layer. ZeilenAusg_Dezimal uses it to
            /// find the row's Y pixel offset. InitEbenenausgabe resets it to 0 for every layer.
            /// </summary>
            private int                          Zeilen;
            /// <summary>
            /// Layers still to draw in this pass. It is set on the first layer and reduced in phase
            /// 2 by 1, or by Ebenen_Schrittweite, until it is no longer positive.
            /// </summary>
            private int                          EbenenAnz;
            /// <summary>
            /// Number of matrix columns drawn per row. InitMatrixausgabe sets it and may clamp it
            /// when the 3D view is scaled.
            /// </summary>
            private int                          SpaltenAnz;
            /// <summary>
            /// Rows still to draw in the current layer. Each row routine lowers it, and
            /// Ebenenausgabe composites the layer once it reaches 0.
            /// </summary>
            private int                          ZeilenAnz;
            /// <summary>
            /// Value of the remaining-row counter at the first non-empty row of the layer, found in
            /// contour mode. Because the counter counts down, it is the larger of the two marks,
            /// and 0 means no row was found.
            /// </summary>
            private int                          EbZ_Ausgabe;
            /// <summary>
            /// Value of the remaining-row counter at the last non-empty row of the layer in contour
            /// mode. A row whose ZeilenAnz equals it is drawn completely.
            /// </summary>
            private int                          LbZ_Ausgabe;
            /// <summary>
            /// True while the first layer of a pass is drawn. It decides whether bitmaps are
            /// reallocated, whether the background is made transparent, and how the screen is
            /// refreshed.
            /// </summary>
            private bool                         erste_Ebenenbitmap;
            /// <summary>
            /// Set for every layer so that the first row call scans the layer's row bounds for
            /// contour mode once and then clears it.
            /// </summary>
            private bool                         Ebenen_Init;
            /// <summary>
            /// Off-screen bitmap holding one layer. It is created only on the first layer and
            /// reused and cleared for each later layer.
            /// </summary>
            private System.Drawing.Bitmap        EbenenBitmap; 
            private System.Drawing.Graphics      EbenenGrafik;
            /// <summary>
            /// Drawing target for cells. Normally it is the layer bitmap's Graphics. After an
            /// allocation failure it is the screen surface itself, and Ebenenausgabe compares it
            /// with BGlobals.GDIPlus to choose the compositing path.
            /// </summary>
            private System.Drawing.Graphics      GDIAusgabe;
            /// <summary>
            /// Index of the layer being drawn. It counts down from LbE, or starts at AusgabeEbene -
            /// 1 when only one layer is shown.
            /// </summary>
            private int                          EbenenIndex;
            /// <summary>
            /// Flat position of the current cell in the second dimension of MatrixX, computed as
            /// row * MatrixSpalten + column. It moves along as cells are drawn and jumps to the
            /// next row start after each row.
            /// </summary>
            private int                          MatrixXIndex;
            /// <summary>
            /// Row index into ZproZ for the current row. It advances together with MatrixXIndex.
            /// </summary>
            private int                          ZproZIndex;
            /// <summary>
            /// Pixel position of the start of the current row. After InitMatrixausgabe it is
            /// relative to ImageKoord, because cells are drawn into the layer bitmap whose origin
            /// lies there.
            /// </summary>
            private System.Drawing.Point         ZellenKoord;
            /// <summary>
            /// Integer cell size for this pass. Values above 4 are exact pixels per cell. A
            /// negative value means each pixel step covers -ZPGr_Ausgabe matrix cells.
            /// </summary>
            private int                          ZPGr_Ausgabe;
            /// <summary>
            /// Fractional cell size in pixels for this pass. It is copied from the globals and may
            /// be reduced when the 3D view is scaled.
            /// </summary>
            private float                        Z_d_Ausgabe;
            /// <summary>
            /// Set when InitMatrixausgabe shrinks the cell size to fit a 3D view. The next call
            /// reads the value before it is recomputed.
            /// </summary>
            private bool                         Bitmapberechnung;
            /// <summary>
            /// Rectangle on the base bitmap into which the layer bitmap is drawn. It may be offset
            /// and smaller than ImageSize, so the layer is scaled when composited.
            /// </summary>
            private System.Drawing.Rectangle     ImageRect;
            private System.Drawing.Point         ImageKoord;
            private System.Drawing.Size          ImageSize;
            /// <summary>
            /// Size remembered from the previous layer, including one extra cell of margin. Later
            /// layers use it as a lower bound so their composite still covers the area of the layer
            /// before.
            /// </summary>
            private System.Drawing.Size          ImageSizeAlt;
            /// <summary>
            /// Top-left corner of the previous layer. It is used together with ImageSizeAlt on
            /// later layers.
            /// </summary>
            private System.Drawing.Point         ImageKoordAlt;
            /// <summary>
            /// Set when an icon-mode pass has finished all layers. The next call then takes the
            /// blinker and message branch of Iconverw instead of updating the caption.
            /// </summary>
            private bool                         vorbereitete_Ausgabe;
            /// <summary>
            /// Per-cell accumulator across layers for the fractional mode, with one entry per
            /// matrix cell. It is allocated fresh on each first layer, so blending starts from
            /// empty entries.
            /// </summary>
            private short[]                      Ebenen_Zellenindizes;
            /// <summary>
            /// Colors belonging to Ebenen_Zellenindizes. They are stored and blended at the same
            /// positions.
            /// </summary>
            private System.Drawing.Color[]       Ebenen_Zellenfarben;
            /// <summary>
            /// Last generation number written into the icon caption. It is reset to 0 when the
            /// caption does not start with "G. ".
            /// </summary>
            private int                          Symbol_Generation;

               /// <summary>
               /// Keeps both global objects and passes them on to the base class. CLife3D_AUSGABE
               /// must still be assigned separately.
               /// </summary>
               public AUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals) : base(BasisGlobals, CLife3DGlobals)
        {
                BGlobals            = BasisGlobals;
                CL3DGlobals         = CLife3DGlobals;
        }

               /// <summary>
               /// Initialisierungsphase. Bestandteil der Ablaufsteuerung.
               /// </summary>
        public void Ausgabe()
        {
            System.Drawing.Point Zeilenbereich;
            System.Drawing.Point Spaltenbereich;
            bool Neugestaltung;

                // In icon mode the caption is updated and any forced output is dropped. Outside
                // icon mode, a matrix without cells (ZellenAnz <= 0) sets Aktion to 1 and returns
                // before anything is drawn. The empty check is skipped in icon mode.
                if (BGlobals.SymbolSize)                                //    Icon/SymbolSize
                {
                    Iconverw(vorbereitete_Ausgabe);

                    CL3DGlobals.Ausgabezwang = false;
                }
                else                                                    //    SymbolSize ist nicht wahr
                    if (CL3DGlobals.ZellenAnz <= 0L)
                    {
                        CL3DGlobals.Aktion = 1;
                        return;
                    }

                // Any of three triggers restarts output from phase 0: forced output, a new ambient
                // light value, or bit 0 of Gen_0_Eing, which requests the first display. Clearing
                // that bit makes the request act only once, and HzAusgabezwang keeps the gate
                // below open until the pass reaches phase 2.
                if (CL3DGlobals.Ausgabezwang  ||                                //    Ausgabezwang oder
                    CL3DGlobals.neuer_Umgebungslichtwert        ||              //    neuer Umgebungslichtwert
                   (CLife3D_AUSGABE.Gen_0_Eing & 1   ) != 0)                    //    die erste Ausgabe muss wahr sein 
                {
                    CL3DGlobals.Ausgabezwang                    = false;
                    CL3DGlobals.neuer_Umgebungslichtwert        = false;
                    Ausg_Aktion                                 = 0;
                    CLife3D_AUSGABE.Gen_0_Eing                 &= 0xFE;
                    HzAusgabezwang                              = true;
                }

                                                                        //    die angeforderte Schrittzahl bis zur Ausgabe
                                                                        //    wurde erreicht fur die Ausgabe
                if (CL3DGlobals.Schrittweite == 0            ||                 //    Es wird jeder Schritt ausgegeben  oder
                    Ausg_Aktion != 0         ||                                 //    obere Ausgaben sind nicht abgearbeitet  oder
                    HzAusgabezwang       ||                                     //    ein Ausgabezwang ist vorhanden
                    CL3DGlobals.konstant             ||                         //    konstant       ist  wahr oder
                    CL3DGlobals.alternierend         ||                         //    alternierend   ist  wahr oder
                    CL3DGlobals.Generation % CL3DGlobals.Schrittweite <= 0)     //    die Schrittzahl erreicht ist, zur Ausgabe des Bildes
                    {
                    // Reached only when the gate above is open. It opens for every step, for an
                    // unfinished pass, for forced, constant or alternating output, or when the
                    // generation is a multiple of Schrittweite. For example, with Schrittweite 5,
                    // generation 10 gives remainder 0 and is drawn, while generation 12 goes to
                    // the else branch.
                    if (Ausg_Aktion == 0)                               //    die erste Ausgabe
                    {
                        // Start of a new pass. The palette-used table is reset to 256 empty
                        // entries, the status bar is initialised, and the first layer is set up
                        // with new bitmaps.
                        Ausg_Aktion = 1;
                        Palettenfarben = new bool[256];
                        CLife3D_AUSGABE.CL3DProcs.StatusBarText_Init(false);

                        InitEbenenausgabe(true);                        //    Ausgabeinit


                                                                        //    maximaler Wert, der im nachfolgenden Rollbalken eingestellt werden kann
                                                                        //    Struktur-Initialisierung
                        Zeilenbereich  = new Point(3,  CLife3D_AUSGABE.MatrixZeilen - CL3DGlobals.FensterGr.Y - 2);
                        // Scroll bar limits run from 3 to the matrix size minus the window size
                        // minus 2. For example, 100 matrix rows and a 40-row window give (3, 58).
                        // When FZGrNeu reports a changed window size, the pair (2, 1) is passed
                        // instead.
                        Spaltenbereich = new Point(3,  CLife3D_AUSGABE.MatrixSpalten - CL3DGlobals.FensterGr.X - 2);

                                                                        //  Fensterausgabe
                        if (CLife3D_AUSGABE.FZGrNeu.X != 0)
                        {
                            Spaltenbereich.X = 2;
                            Spaltenbereich.Y = 1;
                        }
                        if (CLife3D_AUSGABE.FZGrNeu.Y != 0)
                        {
                            Zeilenbereich.X = 2;
                            Zeilenbereich.Y = 1;
                        }

                        // Bit value 16 of Gr_Init tells Rollbalkenverw whether a new design
                        // starts. The mask 0xFFEF on the next statement clears that bit, so only
                        // the first pass after it was set sees it.
                        Neugestaltung = (CL3DGlobals.Gr_Init & 16) != 0;           //  Entscheidung falls neue Gestalten startet
                        CL3DGlobals.Color3DLIFE.CL3DProcs.Rollbalkenverw( Zeilenbereich,  Spaltenbereich, CL3DGlobals.MatrAusgNp, Neugestaltung);

                                                                        //    end-Gestaltung; Anfangszelle = letzten Endzelle
                        CL3DGlobals.Gr_Init       &= 0xFFEF;

                    }
                    else                                                //    nachfolgende Ausgaben
                        if (Ausg_Aktion == 1)                           //    nach Pause
                        {
                            // Phase 1: each call draws one row of the current layer. After the
                            // last row it composites the layer and switches to phase 2.
                            Ebenenausgabe();                            //    Ausgabe der nachfolgenden Ebenen
                        }
                        else                                            //    Ausg_Aktion == 2 Initalisierungsphase
                        {
                            // Phase 2. Normally the layer count and index drop by one layer, or by
                            // Ebenen_Schrittweite. For example, 10 layers at index 9 with step 3
                            // become 7 layers at index 6. After a scroll bar redraw, the count is
                            // kept and the flag is cleared, so the same layer is set up and drawn
                            // again.
                            if (!CLife3D_AUSGABE.Rollbalken_Grafik  &&              //    die Ebenenanzahl ist um diese abzurufen
                                EbenenAnz >  0   )
                            {
                               if (CL3DGlobals.Ebenen_Schrittweite == 0)
                               {
                                EbenenAnz--;
                                EbenenIndex--;
                               }
                               else
                               {
                                EbenenAnz     -= CL3DGlobals.Ebenen_Schrittweite;
                                EbenenIndex   -= CL3DGlobals.Ebenen_Schrittweite;
                               }
                            }
                            else                                        //    die Ebenenanzahl ist nicht um diese abzurufen
                                CLife3D_AUSGABE.Rollbalken_Grafik = false;

                            // The forced-output latch ends here, so later generations are filtered
                            // by the step gate again.
                            HzAusgabezwang = false;

                            // If layers remain, phase 1 resumes with InitEbenenausgabe(false).
                            // This keeps the existing bitmaps, so the next layer is drawn over the
                            // ones already on the base bitmap.
                            if (EbenenAnz > 0)                          //    die nachfolgenden Ebenen erzeugen
                            {
                                Ausg_Aktion = 1;      
                                InitEbenenausgabe(false);
                            }
                            else                                        //    dritte Phase der Ausgabe
                            {
                                // Pass finished. In icon mode with stepping, alternation,
                                // extinction or a constant pattern, the pass stops in phase 2 with
                                // vorbereitete_Ausgabe set. The next call then sends Iconverw into
                                // its blinker branch instead of starting a new pass.
                                if (BGlobals.SymbolSize)
                                    if (CL3DGlobals.Schrittweite > 1   ||
                                        CL3DGlobals.alternierend       ||
                                        CL3DGlobals.ausgestorben       ||
                                        CL3DGlobals.konstant)
                                    {
                                        vorbereitete_Ausgabe = true;
                                        return;
                                    }

                                // Normal end of a pass: phase back to 0, Aktion set to 1, and the
                                // pause suspension released.
                                vorbereitete_Ausgabe = false;
                                Ausg_Aktion          = 0;
                                CL3DGlobals.Aktion   = 1;

                                BGlobals.Pause_Aussetzen = false;

                                  // A constant pattern while no design is in progress sets Ende.
                                  if (CL3DGlobals.konstant  &&      //    konstante Gestaltung im Stillstand
                                      CL3DGlobals.Gestalten == false)
                                  {
                                      CL3DGlobals.Ende = true;
                                  }

                                  // For display modes 2 and 4 and above, unless only the active or
                                  // null generation is shown, a closing status text with layer 0
                                  // and the total cell count is written.
                                  if (CL3DGlobals.Ebenen_Darstellung == 2 ||        //    die ebenenweise verarbeitete Generation 
                                      CL3DGlobals.Ebenen_Darstellung >= 4 )         //    auf der Statusleiste belassen
                                  {           
                                      if (!CL3DGlobals.AktGen &&
                                          !CL3DGlobals.GenNull)
                                      {         
                                      CLife3D_AUSGABE.CL3DProcs.StatusBarText(242,
                                                                  CL3DGlobals.Aktion, 
                                                                  CL3DGlobals.konstant,
                                                                  CL3DGlobals.alternierend,
                                                                  CL3DGlobals.ausgestorben,
                                                                  CL3DGlobals.Generation,
                                                                  0,CL3DGlobals.ZellenAnz,
                                                                  CL3DGlobals.MausZellenPos, 
                                                                  CLife3D_AUSGABE.Gestalten_Neu); 

                                      }
                                  }

                                  CLife3D_AUSGABE.CL3DProcs.StatusBarText_Init(false);
                            }
                        }
            }
            else                                                //    Ausgabe unterbleibt auf Grund der angeforderten Schrittzahl
            {
                // Generation skipped by the step count. Nothing is drawn, Aktion becomes 3, and
                // the status bar is initialised in its other mode.
                CL3DGlobals.Aktion = 3;

                CLife3D_AUSGABE.CL3DProcs.StatusBarText_Init(true);
            }
        }

        /// <summary>
        /// Ebenen-Ausgabeverwaltung
        /// </summary>
        private void Ebenenausgabe()
        {
            int Zellensumme;
            int Zeile;

            try
            {
                        // While rows remain, this call draws exactly one row. The fractional
                        // routine is used when Dezimaler_Z_d is set, otherwise the integer one.
                        if (ZeilenAnz > 0)      //    die letzten Zeilen der Ebene ausgeben
                        {
                            if (CL3DGlobals.Dezimaler_Z_d)
                            {
                                ZeilenAusg_Dezimal(CL3DGlobals.Farbmischung);
                            }
                            else
                            {
                                ZeilenAusg_Einfach();
                            }
                        }
                        else
                        {
                        // After the last row in mode CLGR_Z_UND_L, a vertical separator is drawn
                        // at ClHalbe2 - 1 in palette color 3. When drawing into the layer bitmap,
                        // ImageKoord.X is subtracted because that bitmap starts at ImageKoord.
                        if (CL3DGlobals.Grafikmodus == (int)GlobalsStatisch.CLGR_Z_UND_L)
                        {
                        System.Drawing.Pen Pen = new System.Drawing.Pen(CL3DGlobals.ZellenPal[
                                                                       3]);
                            if (GDIAusgabe == BGlobals.GDIPlus)
                            {
                            GDIAusgabe.DrawLine(Pen,
                                                CL3DGlobals.ClHalbe2 - 1, 0,
                                                CL3DGlobals.ClHalbe2 - 1, BGlobals.GDIPlusClientSize.Height);
                            }
                            else
                            {
                            GDIAusgabe.DrawLine(Pen,
                                                CL3DGlobals.ClHalbe2 - 1 - ImageKoord.X, 0,
                                                CL3DGlobals.ClHalbe2 - 1 - ImageKoord.X, ImageSize.Height);
                            }
                        // The pen is created per call and disposed right after use.
                        Pen.Dispose();
                        }

                            // Compositing happens only when cells went into the layer bitmap. In
                            // the fallback mode, cells were drawn straight onto the screen surface
                            // and nothing is left to copy.
                            if (GDIAusgabe != BGlobals.GDIPlus)     //    Bitmapeaigenschaften
                            {
           // These attributes are handed to both DrawImage calls below. When a color key is set on
           // them, pixels in background palette color 0 are left out.
           System.Drawing.Imaging.ImageAttributes ImageAtt = new System.Drawing.Imaging.ImageAttributes();
                            // The background becomes transparent when a room graphic is shown or
                            // for any layer after the first, but only in display modes 2 and 4 and
                            // above. Earlier layers on the base bitmap then stay visible behind
                            // the cells of this layer.
                            if ( CL3DGlobals.Raumgrafik    != 0    ||               //    keine grafische Raumabbildung, 
                                !erste_Ebenenbitmap           )                     //    oder nachfolgende Ebenenbitmapausgabe, dann beginnt am HG eine Transparenz
                                {                              
                                if (CL3DGlobals.Ebenen_Darstellung == 2 ||
                                    CL3DGlobals.Ebenen_Darstellung >= 4)
                                {
                                ImageAtt.SetColorKey(CL3DGlobals.ZellenPal[0], CL3DGlobals.ZellenPal[0]);
                                }
                                }      

                         // Copies the whole layer bitmap into ImageRect on the base bitmap. If
                         // ImageRect differs in size from ImageSize, the layer is scaled, which
                         // gives the shrinking effect of the 3D views.
                         BGlobals.BitmapGrafik.DrawImage(EbenenBitmap, ImageRect, 
                                                                 0, 0, ImageSize.Width, ImageSize.Height, 
                                                                 System.Drawing.GraphicsUnit.Pixel, 
                                                                 ImageAtt);      //    in einen Bitmap auszugebendes Bild

                        // Counts composited layers in the globals.
                        CL3DGlobals.Ebenen_Ausgaben++;
                               
                                    // Screen refresh, skipped in icon mode. On the first layer
                                    // with a layer step, the whole base bitmap is shown. Otherwise
                                    // the layer alone is drawn to the screen when not paused and
                                    // stepping or in mode 1 or 3. The base bitmap is shown when
                                    // paused in those cases, or when the last layer without step
                                    // is reached (EbenenAnz - 1 <= 0).
                                    if (BGlobals.SymbolSize == false)
                                    {
                                        if (erste_Ebenenbitmap     && 
                                            CL3DGlobals.Ebenen_Schrittweite > 0)
                                        {
                                        BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
                                        }
                                        else
                                        {
                                            if (!BGlobals.Pause_Aussetzen && 
                                               (CL3DGlobals.Ebenen_Schrittweite != 0 ||
                                                CL3DGlobals.Ebenen_Darstellung  == 1 ||
                                                CL3DGlobals.Ebenen_Darstellung  == 3 )  )

                                            {
                                            BGlobals.GDIPlus.DrawImage(EbenenBitmap, ImageRect, 
                                                                           0, 0, ImageSize.Width, ImageSize.Height, 
                                                                           System.Drawing.GraphicsUnit.Pixel, 
                                                                           ImageAtt);      //    in einen Bitmap auszugebendes Bild            
                                            }
                                            else
                                                if ((BGlobals.Pause_Aussetzen &&
                                                   (CL3DGlobals.Ebenen_Schrittweite > 0 ||
                                                    CL3DGlobals.Ebenen_Darstellung  == 1 ||
                                                    CL3DGlobals.Ebenen_Darstellung  == 3 )  )
                                                       ||
                                                   (CL3DGlobals.Ebenen_Schrittweite == 0 &&
                                                    EbenenAnz - 1 <= 0)                     )
                                            {
                                            BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
                                            }
                                        }
                                    }

                                // The attributes are disposed only on this branch, where they were
                                // created.
                                ImageAtt.Dispose();

                            }
                                     // AusgabeEbene is the 1-based number of the layer just
                                     // finished.
                                     CLife3D_AUSGABE.AusgabeEbene = EbenenIndex + 1;

                                     if (CL3DGlobals.Ebenen_Schrittweite != 0  ||
                                         CL3DGlobals.Ebenen_Darstellung  ==  1 ||
                                         CL3DGlobals.Ebenen_Darstellung  ==  3 ||
                                         CL3DGlobals.AktGen                    ||
                                         CL3DGlobals.GenNull                      )
                                     {
                                        // Sums ZproZ of this layer from row LbZ down to EbZ. This
                                        // gives the layer's cell count shown in the status bar,
                                        // for example rows holding 3, 0 and 5 cells sum to 8.
                                        Zellensumme = 0;
                                        for (Zeile = CLife3D_AUSGABE.LbZ; Zeile >= CLife3D_AUSGABE.EbZ; Zeile--)
                                        {
                                            Zellensumme += CLife3D_AUSGABE.ZproZ[EbenenIndex, Zeile];
                                        }

                                        int Statustext;
                                        Statustext = CL3DGlobals.Aktion;
                                        // When only the active or null generation is shown, status
                                        // code 4 is passed instead of the current Aktion.
                                        if (CL3DGlobals.AktGen ||
                                            CL3DGlobals.GenNull   )
                                        {
                                        Statustext = 4;
                                        }

                                    CL3DGlobals.Color3DLIFE.CL3DProcs.StatusBarText(65534,
                                                                Statustext, 
                                                                CL3DGlobals.konstant,
                                                                CL3DGlobals.alternierend,
                                                                CL3DGlobals.ausgestorben,
                                                                CL3DGlobals.Generation,
                                                                CLife3D_AUSGABE.AusgabeEbene, Zellensumme,
                                                                CL3DGlobals.MausZellenPos, 
                                                                CLife3D_AUSGABE.Gestalten_Neu);    //    Ausgabe der Ebenennummer auf der Statusleiste
                                     }

                                     // Unless the pause suspension is active, Aktion is set to 5.
                                     if (!BGlobals.Pause_Aussetzen)
                                     {
                                          CL3DGlobals.Aktion  = 5;
                                     }

                                     // The pause suspension ends after this layer when layers are
                                     // stepped, or after a scroll bar redraw in modes 1 and 3.
                                     if (CL3DGlobals.Ebenen_Schrittweite != 0  ||
                                        (CLife3D_AUSGABE.Rollbalken_Grafik  &&
                                         (CL3DGlobals.Ebenen_Darstellung == 1 ||
                                          CL3DGlobals.Ebenen_Darstellung == 3 )) )
                                     {
                                         BGlobals.Pause_Aussetzen = false;
                                     }

                                     // Reached only when the layer was composited without an
                                     // exception. An exception before this point leaves phase 1 in
                                     // place, so the next call runs this block again.
                                     Ausg_Aktion = 2;                                       //    nächste Ausgabeaktion ist die dritte Phase
                }
            }
            catch (System.Exception Ausnahme)
            {
                // Any exception while drawing or compositing is logged through the project's
                // logger and not rethrown.
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true); 
            }
        }

               /// <summary>
               /// Ikonverwaltung
               /// </summary>
        private void Iconverw(Boolean Vorb_Ausgabe)
        {
            try
            {
                // Without prepared output, the form's caption is read. If it starts with "G. ",
                // the rest is parsed as a number. A caption like "G. x" makes Convert.ToInt32
                // throw, which the catch below logs.
                if (!Vorb_Ausgabe)
                {
                string TextNr = CL3DGlobals.Color3DLIFE.Text;
                int Z = 0;
                    if (TextNr.StartsWith("G. "))
                    {
                        TextNr = TextNr.Remove(0, 3);
                        Z = Convert.ToInt32(TextNr);
                    }
                    else
                    {
                        Symbol_Generation = 0;
                    }
                
                    // The caption is rewritten with the current generation only when the parsed
                    // number is at least the last one written. For example, caption "G. 42" with
                    // Symbol_Generation 42 becomes "G. " plus the current generation, which is
                    // then stored.
                    if (Z >= Symbol_Generation)
                    {
                    CL3DGlobals.Color3DLIFE.Titeltext("G. " + Convert.ToString(CL3DGlobals.Generation), true);

                    Symbol_Generation = CL3DGlobals.Generation;
                    }

                }

                // Once the icon pass is finished and no blinker runs yet, a one-second
                // System.Timers.Timer starts calling BlinkerTimerHandler. Blinker is set so this
                // happens once, and then a modal message is shown. Texts are indexed by
                // User_Language - 1, so languages count from 1.
                if (Vorb_Ausgabe && !CL3DGlobals.Blinker)
                {
                CL3DGlobals.BlinkerTimer = new System.Timers.Timer();
                CL3DGlobals.BlinkerTimer.Interval = 1000;
                CL3DGlobals.BlinkerTimer.Elapsed += new ElapsedEventHandler(CL3DGlobals.Color3DLIFE.BlinkerTimerHandler);
                CL3DGlobals.BlinkerTimer.Enabled = true;

                CL3DGlobals.Tonsignal = 0;
                CL3DGlobals.Blinker   = true;

                //    Aufruf der modalen MessageBoxDialog
                System.Windows.Forms.MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1,11],
                                                     CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Asterisk,
                                                     System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            catch (System.Exception Ausnahme)
            {
                // Failures, including a caption number that cannot be parsed, are logged and the
                // method returns normally.
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true); 
            }
        }

               /// <summary>
               /// Initialisierung für die Bildschirmabbildung einer Ebene
               /// </summary>
        private void InitEbenenausgabe(bool erste_EbenenBm)
        {
                // Per-layer reset: the drawn-row count starts at 0, and the first-layer flag is
                // stored for InitMatrixausgabe and Ebenenausgabe.
                Zeilen            = 0;
                erste_Ebenenbitmap = erste_EbenenBm; 

                // Zoom values are copied into fields because InitMatrixausgabe may reduce them for
                // a scaled 3D view. The globals stay unchanged for the next pass.
                Z_d_Ausgabe       = CL3DGlobals.Zellen_d;
                ZPGr_Ausgabe      = CL3DGlobals.ZPGr;

                // On the first layer the layer range is chosen. With AktGen or GenNull only the
                // layer AusgabeEbene is drawn. Otherwise all layers from LbE down to EbE are
                // drawn, for example EbE 0 and LbE 9 give 10 layers starting at index 9.
                if (erste_EbenenBm)
                {
                    if (CL3DGlobals.AktGen  ||      
                        CL3DGlobals.GenNull   )
                    {
                    EbenenAnz     = 1;
                    EbenenIndex   = CLife3D_AUSGABE.AusgabeEbene - 1;
                    }
                    else
                    {
                    EbenenAnz     = CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE + 1;
                    EbenenIndex   = CLife3D_AUSGABE.LbE;
                    }

                            // In fractional mode the cross-layer accumulators are allocated anew
                            // on each first layer, sized MatrixZeilen * MatrixSpalten. Blending
                            // therefore starts from zeroed entries.
                            if (CL3DGlobals.Dezimaler_Z_d)
                            {
                            Ebenen_Zellenindizes = new short[CLife3D_AUSGABE.MatrixZeilen * CLife3D_AUSGABE.MatrixSpalten];
                            Ebenen_Zellenfarben  = new System.Drawing.Color[CLife3D_AUSGABE.MatrixZeilen * CLife3D_AUSGABE.MatrixSpalten];
                            }
                }

                // Must run before the bitmaps are created, because it sets ImageSize, which fixes
                // the size of the layer bitmap.
                InitMatrixausgabe();            //    Initialisierung für Bildschirmmatrix und Ebenenbitmapausgabe

                // Forces the next row call to rescan this layer's row bounds for contour mode.
                Ebenen_Init = true;             //    bestimmt die erste Zeilenausgabe im Bitmapeinsatz

          try
          {
                // Bitmaps are created only on the first layer. Later layers reuse them, which is
                // how all layers accumulate on the base bitmap.
                if (erste_EbenenBm)
                {
          // The layer bitmap is sized to ImageSize and takes its resolution from the screen
          // Graphics. The new objects are built before the old ones are released.
          System.Drawing.Bitmap NewEbenenBitmap = new System.Drawing.Bitmap(ImageSize.Width, ImageSize.Height, BGlobals.GDIPlus);
          System.Drawing.Graphics NewEbenenGrafik = System.Drawing.Graphics.FromImage(NewEbenenBitmap);

                if (EbenenBitmap != null)
                {
                EbenenBitmap.Dispose();
                EbenenBitmap = null;
                }
                if (EbenenGrafik != null)
                {
                EbenenGrafik.Dispose();
                EbenenGrafik = null;
                }
                EbenenBitmap  = NewEbenenBitmap;
                EbenenGrafik  = NewEbenenGrafik;

                
             // The base bitmap always matches the client area of the screen surface, so it can be
             // copied to the screen at (0, 0).
             System.Drawing.Size ClientSize= BGlobals.GDIPlusClientSize;

             System.Drawing.Bitmap NewBasisBitmap = new System.Drawing.Bitmap(ClientSize.Width, ClientSize.Height, BGlobals.GDIPlus);
             System.Drawing.Graphics NewBitmapGrafik = System.Drawing.Graphics.FromImage(NewBasisBitmap);

                if (BGlobals.BasisBitmap != null)
                {
                BGlobals.BasisBitmap.Dispose();
                BGlobals.BasisBitmap = null;
                }
                if (BGlobals.BitmapGrafik != null)
                {
                BGlobals.BitmapGrafik.Dispose();
                BGlobals.BitmapGrafik = null;
                }
                BGlobals.BasisBitmap   = NewBasisBitmap;
                BGlobals.BitmapGrafik  = NewBitmapGrafik;

                    // From here on, cells are drawn into the layer bitmap instead of onto the
                    // screen.
                    GDIAusgabe = EbenenGrafik;

                    // Grafik_Anzeige marks that the off-screen bitmaps exist. The catch block
                    // checks it before disposing them.
                    BGlobals.Grafik_Anzeige = true;

                    // Room factors relate the layer span to the visible columns and rows, clamped
                    // between 0.5 and 50. For example, a span of 20 layers over 10 columns gives
                    // 2.0. A positive span over 0 columns gives infinity, which the clamp limits
                    // to 50.
                    CL3DGlobals.Raumfaktor.X = Math.Max(0.5f, (CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE)/(float)SpaltenAnz);
                    CL3DGlobals.Raumfaktor.X = Math.Min(CL3DGlobals.Raumfaktor.X, 50);

                    CL3DGlobals.Raumfaktor.Y = Math.Max(0.5f, (CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE)/(float)ZeilenAnz);
                    CL3DGlobals.Raumfaktor.Y = Math.Min(CL3DGlobals.Raumfaktor.Y, 50);

                    // Draws the room background and fills RaumbodenRect. The out flag
                    // Raumgrafik_3D tells the code below whether a 3D room is shown.
                    CLife3D_AUSGABE.CL3DProcs.Raumgrafik(CL3DGlobals.Raumgrafik, CL3DGlobals.Raumfaktor, 
                                                                 ref CL3DGlobals.RaumbodenRect,
                                                                 CL3DGlobals.Raumgrafik_Farbwechsel, out CLife3D_AUSGABE.Raumgrafik_3D);
                                                                                //    Licht-Schatten-Ausgabe der Raumabbildung, false = fehlerhaft
                }

    // With a 3D room and color mixing, the diffusion divisor is fed the layer count per shorter
    // side. For example, 10 layers over 20 rows and 40 columns give 0.5.
    if (CLife3D_AUSGABE.Raumgrafik_3D  &&
        CL3DGlobals.Farbmischung != 0)
    {
            float Faktor = (float)EbenenAnz / Math.Min(ZeilenAnz, SpaltenAnz);
            diffuser_Ebenendivisor(Faktor);
    }

                    // Clearing also runs for every later layer. The reused layer bitmap must start
                    // empty, or the previous layer's cells would be composited again.
                    GDIAusgabe.Clear(CL3DGlobals.ZellenPal[0]);                 // Hintergrund mit der einzustellende Farbwert (Standard-Weiß) ausfüllen 

          }
          catch
          {
            
            //    Aufruf der modalen MessageBoxDialog
            System.Windows.Forms.MessageBox.Show(zenraTra.BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1,0],
                                                              CL3DGlobals.Color3DLIFE.Text, 
                                                              System.Windows.Forms.MessageBoxButtons.OK, 
                                                              System.Windows.Forms.MessageBoxIcon.Exclamation, 
                                                              System.Windows.Forms.MessageBoxDefaultButton.Button1);
            // Any failure during setup, such as a bitmap that cannot be allocated, shows a message
            // and releases whatever bitmaps exist. Output then falls back to drawing directly on
            // the screen surface.
            if (BGlobals.Grafik_Anzeige)
            {
            if (EbenenBitmap != null)
            {
            EbenenBitmap.Dispose();
            EbenenBitmap = null;
            }
            if (EbenenGrafik != null)
            {
            EbenenGrafik.Dispose();
            EbenenGrafik = null;
            }
            if (BGlobals.BasisBitmap != null)
            {
            BGlobals.BasisBitmap.Dispose();
            BGlobals.BasisBitmap = null;
            }
            if (BGlobals.BitmapGrafik != null)
            {
            BGlobals.BitmapGrafik.Dispose();
            BGlobals.BitmapGrafik = null;
            }
            }

            BGlobals.Grafik_Anzeige = false;
            // With GDIAusgabe equal to GDIPlus, Ebenenausgabe skips compositing and the separator
            // line uses screen coordinates.
            GDIAusgabe = BGlobals.GDIPlus;

            GDIAusgabe.Clear(CL3DGlobals.ZellenPal[0]);                 // Hintergrund mit der einzustellende Farbwert (Standard-Weiß) ausfüllen
          }
        }

               /// <summary>
               /// Initialisierung für die Bildschirmabbildung ohne Ebenenabgriff
               /// </summary>
        private void InitMatrixausgabe()
        {
            System.Drawing.Point Ecke;
            System.Drawing.Size Display = System.Drawing.Size.Empty;
            int Startspalte;
            int SpaltenMax;
            int ZeilenMax;
            

                        // Horizontal placement. MatrAusgNp.X is the 1-based first visible column,
                        // and EbS is the 0-based first occupied column. If the pattern starts
                        // inside the window, drawing starts at EbS with a pixel offset. For
                        // example, EbS 9, MatrAusgNp.X 5 and cell size 8 give X = 40.
                        if (CLife3D_AUSGABE.EbS + 1  >=  CL3DGlobals.MatrAusgNp.X)                 //    Die Demarkation X
                        {
                            MatrixXIndex = CLife3D_AUSGABE.EbZ * 
                                           CLife3D_AUSGABE.MatrixSpalten + 
                                           CLife3D_AUSGABE.EbS;                     //    Bestimmung des Einstiegsindex der Matrix

                                Startspalte = CLife3D_AUSGABE.EbS;

                            if (ZPGr_Ausgabe > 4)
                            {
                            ZellenKoord.X = (CLife3D_AUSGABE.EbS + 1 - CL3DGlobals.MatrAusgNp.X) * ZPGr_Ausgabe;
                            }
                            else
                            {
                            ZellenKoord.X = (int)((CLife3D_AUSGABE.EbS + 1 - CL3DGlobals.MatrAusgNp.X) *Z_d_Ausgabe);
                            }

                            // If the pattern runs past the window's right edge, only the columns
                            // from the pattern start to the window edge are drawn. For example,
                            // window width 30 and a 5-column offset give 25 columns. Otherwise all
                            // columns from EbS to LbS are drawn.
                            if (CLife3D_AUSGABE.LbS + 2 - CL3DGlobals.MatrAusgNp.X > CL3DGlobals.FensterGr.X)    //     es ist nur eine zu eben abhängige Ausgabe
                            {
                            SpaltenAnz = CL3DGlobals.FensterGr.X - (CLife3D_AUSGABE.EbS + 1 - CL3DGlobals.MatrAusgNp.X);      //      möglich
                            }
                            else
                            {
                            SpaltenAnz = CLife3D_AUSGABE.LbS - CLife3D_AUSGABE.EbS + 1;
                            }
                        }
                        else
                        {
                            // The window starts inside the pattern, so drawing begins at the
                            // window's first column with X = 0. The row start for the matrix index
                            // is still EbZ here and is corrected further down.
                            MatrixXIndex = CLife3D_AUSGABE.EbZ * 
                                           CLife3D_AUSGABE.MatrixSpalten + 
                                           CL3DGlobals.MatrAusgNp.X - 1;            //    Bestimmung des Einstiegsindex der Matrix

                                Startspalte = CL3DGlobals.MatrAusgNp.X - 1;
                            ZellenKoord.X = 0;

                            // Column count is the window width, or the columns up to LbS if the
                            // pattern ends earlier. For example, MatrAusgNp.X 5, LbS 20 and window
                            // 30 give 20 + 2 - 5 = 17.
                            if (CLife3D_AUSGABE.LbS + 2 - CL3DGlobals.MatrAusgNp.X > CL3DGlobals.FensterGr.X)    //    es ist eine von der Größe des virtuellen
                            {
                            SpaltenAnz = CL3DGlobals.FensterGr.X;                                            //    Fensters bestimmte Ausgabe nötig
                            }
                            else
                            {
                            SpaltenAnz = CLife3D_AUSGABE.LbS + 2 - CL3DGlobals.MatrAusgNp.X;
                            }
                        }

                        // Vertical placement uses the same rules as the horizontal one, with EbZ,
                        // LbZ, MatrAusgNp.Y and FensterGr.Y.
                        if (CLife3D_AUSGABE.EbZ + 1  >=  CL3DGlobals.MatrAusgNp.Y)                 //    Die Demarkation Y
                        {
                            ZproZIndex = CLife3D_AUSGABE.EbZ;

                            if (ZPGr_Ausgabe > 4)
                            {
                            ZellenKoord.Y = (CLife3D_AUSGABE.EbZ + 1 - CL3DGlobals.MatrAusgNp.Y) * ZPGr_Ausgabe;
                            }
                            else
                            {
                            ZellenKoord.Y = (int)((CLife3D_AUSGABE.EbZ + 1 - CL3DGlobals.MatrAusgNp.Y) * Z_d_Ausgabe);
                            }

                            if (CLife3D_AUSGABE.LbZ + 2 - CL3DGlobals.MatrAusgNp.Y > CL3DGlobals.FensterGr.Y)    //     es ist nur eine zu eben abhängige Ausgabe
                            {
                            ZeilenAnz = CL3DGlobals.FensterGr.Y - (CLife3D_AUSGABE.EbZ + 1 - CL3DGlobals.MatrAusgNp.Y);      //      möglich
                            }
                            else
                            {
                            ZeilenAnz = CLife3D_AUSGABE.LbZ - CLife3D_AUSGABE.EbZ + 1;
                            }
                        }
                        else
                        {
                            ZproZIndex = CL3DGlobals.MatrAusgNp.Y - 1;
                            ZellenKoord.Y = 0;

                            if (CLife3D_AUSGABE.LbZ + 2 - CL3DGlobals.MatrAusgNp.Y > CL3DGlobals.FensterGr.Y)    //    es ist eine von der Größe des virtuellen
                            {
                            ZeilenAnz = CL3DGlobals.FensterGr.Y;                                            //    Fensters bestimmte Ausgabe nötig
                            }
                            else
                            {
                            ZeilenAnz = CLife3D_AUSGABE.LbZ + 2 - CL3DGlobals.MatrAusgNp.Y;
                            }

                            // When the window starts below EbZ, the matrix index is moved down to
                            // the window's first row. For example, EbZ 2 and MatrAusgNp.Y 6 move
                            // it by 3 rows of MatrixSpalten each.
                            MatrixXIndex += (CL3DGlobals.MatrAusgNp.Y - 
                                             CLife3D_AUSGABE.EbZ - 1) * 
                                             CLife3D_AUSGABE.MatrixSpalten;         //    Ausgabeposition (unten links ) im Bildschirmfenster
                        }
                                                                    
                                                                                //    es ist die Imagegröße auszugeben            
                        if (ZPGr_Ausgabe > 4)
                        {
                        // Image size is the cell count times the cell size. The fractional path
                        // adds one pixel of rounding slack, so 25 columns at 2.5 give 63 pixels.
                        Display.Width  = ZPGr_Ausgabe * SpaltenAnz;
                        Display.Height = ZPGr_Ausgabe * ZeilenAnz;
                        }
                        else
                        {
                        Display.Width  = (int)(SpaltenAnz * Z_d_Ausgabe + 1);
                        Display.Height = (int)(ZeilenAnz * Z_d_Ausgabe + 1);
                        }

                        if (CL3DGlobals.Grafikmodus == (int)GlobalsStatisch.CLGR_Z_UND_L)
                        {
                        // Mode CLGR_Z_UND_L needs extra width for the separator line drawn after
                        // the last row.
                        Display.Width += CL3DGlobals.ClHalbe2;
                        }

                    CLIFE3D_GLOBALS.PointF  Faktor_Ebenen,Faktor_Raum;           


                    // Both factors start at 1 and grow with half the layer count per column or
                    // row. For example, 11 layers over 20 columns give 1 + 5 / 20 = 1.25.
                    // Faktor_Ebenen uses the layers of this pass, Faktor_Raum the full span LbE -
                    // EbE.
                    Faktor_Ebenen = new CLIFE3D_GLOBALS.PointF();
                    Faktor_Raum  = new CLIFE3D_GLOBALS.PointF();

                    Faktor_Ebenen.X = (0.5F * (EbenenAnz - 1))/SpaltenAnz + 1;
                    Faktor_Ebenen.Y = (0.5F * (EbenenAnz - 1))/ZeilenAnz  + 1;
                    Faktor_Raum.X   = (0.5F * (CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE))/SpaltenAnz  + 1;
                    Faktor_Raum.Y   = (0.5F * (CLife3D_AUSGABE.LbE - CLife3D_AUSGABE.EbE))/ZeilenAnz   + 1;

                        // Records that the corner was already moved for modes 5 or 6, so the
                        // centering step further down is skipped.
                        bool Nachgez = false;           //    wird bei 3D-Gestalten und Daueranzeige wahr

                        // In mode 5 without scaling (Bitmapberechnung as left by the previous
                        // call), a room factor above 2 pulls the X corner toward the origin by the
                        // layer factor. If only the Y factor exceeds 2, the Y corner is pulled
                        // instead.
                        if (Bitmapberechnung == false &&                        //    für dreidimensionale Ausgabe
                            CL3DGlobals.Ebenen_Darstellung == 5 )               
                        {
                                    if (Faktor_Raum.X > 2)
                                    {
                                    ZellenKoord.X = (int)(ZellenKoord.X/Faktor_Ebenen.X);
                                    Nachgez = true;
                                    }
                                    else
                                        if (Faktor_Raum.Y > 2)
                                        {
                                        ZellenKoord.Y = (int)(ZellenKoord.Y/Faktor_Ebenen.Y);
                                        Nachgez = true;
                                        }
                        }
                        else
                            if (Bitmapberechnung == false &&                    //    für dreidimensionale Ausgabe
                                CL3DGlobals.Ebenen_Darstellung == 6)            //    spiegelbildlich
                            {
                                // Mode 6 mirrors the same shift from the client area's right or
                                // bottom edge.
                                if (Faktor_Raum.X > 2)
                                {
                                ZellenKoord.X = BGlobals.GDIPlusClientSize.Width - (int)(ZellenKoord.X/Faktor_Ebenen.X);
                                Nachgez = true;
                                }
                                else
                                    if (Faktor_Raum.Y > 2)
                                    {
                                    ZellenKoord.Y = BGlobals.GDIPlusClientSize.Height - (int)(ZellenKoord.Y/Faktor_Ebenen.Y);
                                    Nachgez = true;
                                    }
                            }

                    Ecke     = ZellenKoord;
                    ImageKoord  = Ecke;
                    ImageSize   = Display;
                            
                            // For later layers while not paused, the target area is kept at least
                            // as large as the previous layer's. Its corner moves back to the
                            // earlier one if it lies further right or down, and its size is raised
                            // to the earlier size, so the composite covers what the previous layer
                            // drew.
                            if (!erste_Ebenenbitmap         &&                  //    glatte Abbildung ohne Bildstörungen
                                 BGlobals.Pause_Aussetzen == false)
                            {
                                if (Ecke.X > ImageKoordAlt.X)
                                {
                                    ImageKoord.X = ImageKoordAlt.X;
                                }
                                if (Ecke.Y > ImageKoordAlt.Y)
                                {
                                    ImageKoord.Y = ImageKoordAlt.Y;
                                }
                                    if (Display.Width < ImageSizeAlt.Width)
                                    {
                                        ImageSize.Width = ImageSizeAlt.Width;
                                    }
                                    if (Display.Height < ImageSizeAlt.Height)
                                    {
                                        ImageSize.Height = ImageSizeAlt.Height;
                                    }
                            }

                            // The current corner and a size with one extra cell of margin are kept
                            // for the next layer's comparison.
                            ImageKoordAlt  = Ecke;

                            if (ZPGr_Ausgabe > 4)
                            {
                                ImageSizeAlt.Width  = Display.Width  + ZPGr_Ausgabe;
                                ImageSizeAlt.Height = Display.Height + ZPGr_Ausgabe;
                            }
                            else
                            {
                                ImageSizeAlt.Width  = (int)(Display.Width + Z_d_Ausgabe + 1);
                                ImageSizeAlt.Height = (int)(Display.Height + Z_d_Ausgabe + 1);
                            }

                    // Row start coordinates become relative to the image corner, since cells are
                    // drawn into the layer bitmap whose origin is ImageKoord.
                    ZellenKoord.X -= ImageKoord.X;
                    ZellenKoord.Y -= ImageKoord.Y;

                    ImageRect  = new System.Drawing.Rectangle(ImageKoord.X, ImageKoord.Y, ImageSize.Width, ImageSize.Height);

                    // Clipped to the client area with a minimum of 5 pixels. For example, client
                    // width 800 and X 700 reduce a 200-pixel width to 100. The reduced size is
                    // also written back to ImageSize, which sizes the layer bitmap.
                    if (ImageRect.Width + ImageKoord.X > BGlobals.GDIPlusClientSize.Width)
                    {
                    ImageRect.Width = ImageSize.Width = Math.Max(5, BGlobals.GDIPlusClientSize.Width - ImageKoord.X);
                    }
                    if (ImageRect.Height + ImageKoord.Y > BGlobals.GDIPlusClientSize.Height)
                    {
                    ImageRect.Height = ImageSize.Height = Math.Max(5, BGlobals.GDIPlusClientSize.Height - ImageKoord.Y);
                    }

                            
        // For modes 3 and above (except the single-generation views), a window smaller than the
        // pattern triggers scaling. The cell size is divided by the larger layer factor, with 0.1
        // as the floor. For example, 4.0 / 1.25 gives 3.2.
        if (CL3DGlobals.Ebenen_Darstellung >= 3 &&
            CL3DGlobals.AktGen  == false        &&      
            CL3DGlobals.GenNull == false           )
        {

                    if (SpaltenAnz < CLife3D_AUSGABE.LbS - CLife3D_AUSGABE.EbS       ||          //    Faktorverarbeitung der dreidimensionalen Ausgabe
                        ZeilenAnz  < CLife3D_AUSGABE.LbZ - CLife3D_AUSGABE.EbZ          )
                    {
                                Bitmapberechnung = true;

                                Z_d_Ausgabe /= Math.Max(Faktor_Ebenen.X, Faktor_Ebenen.Y);                           
                                Z_d_Ausgabe  = Math.Max(Z_d_Ausgabe, 0.1f);

                                int Index;

                                // Searches for the first EDITANZ_DEZI entry that is not below the
                                // reduced size, and ZPGR_DEZI at that index gives the matching
                                // integer cell size. If every entry is smaller, the index ends at
                                // NUM_DEZIMALE.
                                for (Index = 0; Index < (int)GlobalsStatisch.NUM_DEZIMALE &&
                                             CL3DGlobals.EDITANZ_DEZI[Index] < Z_d_Ausgabe; Index++);

                                ZPGr_Ausgabe = CL3DGlobals.ZPGR_DEZI[Index];       //    Zoomfaktor glatt abstimmen

                        // Counts how many columns and rows fit into the image less 3 pixels, and
                        // less the separator width. A negative integer size multiplies instead,
                        // because each pixel step then covers several cells.
                        System.Drawing.Size movBorder = new System.Drawing.Size(ImageSize.Width  - 3 ,
                                                                                 ImageSize.Height - 3);

                        if (CL3DGlobals.Grafikmodus == (int)GlobalsStatisch.CLGR_Z_UND_L)
                        {
                        movBorder.Width -= CL3DGlobals.ClHalbe2;
                        }

                        if (ZPGr_Ausgabe > 4)
                        {
                        SpaltenMax = movBorder.Width   / ZPGr_Ausgabe;
                        ZeilenMax  = movBorder.Height  / ZPGr_Ausgabe;
                        }
                        else
                        {
                            if (CL3DGlobals.Dezimaler_Z_d)
                            {
                            SpaltenMax = (int)(movBorder.Width   / Z_d_Ausgabe);
                            ZeilenMax  = (int)(movBorder.Height  / Z_d_Ausgabe);
                            }
                            else
                            {
                            if (ZPGr_Ausgabe > 0)
                            {
                            SpaltenMax = movBorder.Width   / ZPGr_Ausgabe;
                            ZeilenMax  = movBorder.Height  / ZPGr_Ausgabe;
                            }
                            else
                            {
                            SpaltenMax = movBorder.Width   * -ZPGr_Ausgabe;
                            ZeilenMax  = movBorder.Height  * -ZPGr_Ausgabe;
                            }
                            }
                        }

                            // Column and row counts are recomputed from the start column and row
                            // to the pattern's end, then limited to what fits.
                            SpaltenAnz = CLife3D_AUSGABE.LbS - Startspalte + 1;     //    physische Ausgabe
                            ZeilenAnz  = CLife3D_AUSGABE.LbZ - ZproZIndex + 1;

                            if (SpaltenAnz > SpaltenMax)
                            {
                            SpaltenAnz = SpaltenMax;
                            }
                            if (ZeilenAnz > ZeilenMax)
                            {
                            ZeilenAnz = ZeilenMax;
                            }
                    }
                    else
                            {
                            Bitmapberechnung = false;
                    }

                System.Drawing.Point ImageTrans = System.Drawing.Point.Empty;
                System.Drawing.Point ImageSpace = System.Drawing.Point.Empty;
                
                    // Translation is how much the width or height shrinks when divided by a
                    // factor. For example, width 400 and factor 1.25 give 400 - 320 = 80.
                    // ImageTrans uses the pass's layers and ImageSpace the full layer span.
                    ImageTrans.X = (int)(ImageRect.Width  - ImageRect.Width/Faktor_Ebenen.X );      // Vergrößerung bei Raumausgabe ebenenunabhängig
                    ImageTrans.Y = (int)(ImageRect.Height - ImageRect.Height/Faktor_Ebenen.Y);
                    ImageSpace.X = (int)(ImageRect.Width   - ImageRect.Width/Faktor_Raum.X );       // Vergrößerung bei Raumausgabe ebenenabhängig
                    ImageSpace.Y = (int)(ImageRect.Height  - ImageRect.Height/Faktor_Raum.Y);      
                    // In modes 5 and 6 without a corner shift, or whenever scaling is active, the
                    // target is offset by half the difference of the two shrink amounts. Mode 5
                    // centres the image this way, and the other modes shift by the full
                    // translation. When no scaling applies, the width and height are reduced to
                    // match.
                    if (CL3DGlobals.Ebenen_Darstellung >= 5 && Nachgez == false      ||
                        Bitmapberechnung                                                )
                        {
                        System.Drawing.Point RaumSpace = System.Drawing.Point.Empty;

                            RaumSpace.X = (ImageSpace. X - ImageTrans.X)/2;
                            RaumSpace.Y = (ImageSpace. Y - ImageTrans.Y)/2;

                            if (CL3DGlobals.Ebenen_Darstellung == 5)                //    3D-Gestaltung
                            {
                            ImageRect.X += RaumSpace.X;
                            ImageRect.Y += RaumSpace.Y;

                                if (Bitmapberechnung == false)
                                {
                                ImageRect.Width  -= ImageTrans.X + RaumSpace.X;
                                ImageRect.Height -= ImageTrans.Y + RaumSpace.Y;
                                }
                            }
                            else
                                if (Bitmapberechnung)
                                {
                                ImageRect.X += ImageTrans.X;
                                ImageRect.Y += ImageTrans.Y;
                                }
                                else
                                {
                                ImageRect.X += ImageTrans.X;
                                ImageRect.Y += ImageTrans.Y;

                                ImageRect.Width  -= ImageTrans.X + RaumSpace.X;
                                ImageRect.Height -= ImageTrans.Y + RaumSpace.Y;
                                }
                        }
                        else
                            if (CL3DGlobals.Ebenen_Darstellung == 3 || CL3DGlobals.Ebenen_Darstellung == 4)      //    Ebenenausgabe mit Bewegung
                            {
                                ImageRect.X += ImageTrans.X/2;
                                ImageRect.Y += ImageTrans.Y/2;

                                if (Bitmapberechnung == false)                       //    Bitmapverwaltung
                                {
                                ImageRect.Width  -= ImageTrans.X;
                                ImageRect.Height -= ImageTrans.Y;
                                }
                            }
                   
                    // The target is never smaller than one integer cell. A negative cell size
                    // leaves it unchanged.
                    if (ImageRect.Width < ZPGr_Ausgabe)
                    {
                    ImageRect.Width = ZPGr_Ausgabe;
                    }

                    if (ImageRect.Height < ZPGr_Ausgabe)
                    {
                    ImageRect.Height = ZPGr_Ausgabe;
                    }

        }
        }

        /// <summary>
        /// Bitmapausgabe 
        /// </summary>
        private void ZeilenAusg_Einfach()                                       //    Zeilenausgabe mit aufgerundeten Z_d in den Bitmap
        {                                                                       
            // Neighbour bits are computed only when cells are larger than 2 pixels in the two
            // line-drawing modes. Otherwise they stay 0 for every cell.
            int Nachbarn = 0;
            System.Drawing.Color MatrixFarbe;
            short MatrixZellenInhalt = 0;
            short Zusatz = 0;
            int Spalte;

            int ErsteSpalte = -1;
            int LetzteSpalte = -1;
            // Contour mode draws only the outline cells of inner layers. The single-generation
            // views switch it off below.
            bool schnitt = CL3DGlobals.nur_Konturen;
            
                                                                        //    Matrixübertrag (Ebenenparameter am unteren Matrixrand
            while (CLife3D_AUSGABE.ZproZ[EbenenIndex, ZproZIndex] == 0 && 
                   ZeilenAnz > 0)
            {
                // Rows with no cells (ZproZ 0) are skipped without drawing. Each one advances the
                // row index, the matrix index and the Y position. With a negative cell size,
                // -ZPGr_Ausgabe rows are skipped per pixel row. For example, ZPGr_Ausgabe -2
                // advances 2 rows and Y by 1.
                if (ZPGr_Ausgabe < 0)
                {
                ZproZIndex   -= ZPGr_Ausgabe;
                ZeilenAnz    += ZPGr_Ausgabe;

                ZellenKoord.Y += 1;                                             //    Anzeigefortrückung in y-Richtung
                MatrixXIndex += CLife3D_AUSGABE.MatrixSpalten * -ZPGr_Ausgabe;  //    die Zellen verteilen sich auf mehrere x-Koordinaten
                }
                else
                {
                ZproZIndex++;
                ZeilenAnz--;

                ZellenKoord.Y += ZPGr_Ausgabe;                                  //    Anzeigefortrückung in y-Richtung
                MatrixXIndex += CLife3D_AUSGABE.MatrixSpalten;
                }
            }

            if (CL3DGlobals.AktGen  ||              //    nur die aktive Generation oder
                CL3DGlobals.GenNull   )             //    alle Generationen wirken auf diese Gestaltung
            {
            schnitt = false;
            }

                    int Zeilenindex;
                    int Feldindex;
                    int zaehler_w;
                    System.Drawing.Point AusgabeKoord;
                                                                        //    eine neue Ebene wird ausgegeben
                    if (schnitt && Ebenen_Init)
                    {
                        // Once per layer, records the remaining-row counter at the first and last
                        // non-empty rows. For example, ZeilenAnz 10 with rows at offsets 3 to 6
                        // filled gives EbZ_Ausgabe 7 and LbZ_Ausgabe 4.
                        Zeilenindex = ZproZIndex;
                        EbZ_Ausgabe = LbZ_Ausgabe = 0;

                        for (zaehler_w = ZeilenAnz; zaehler_w > 0; )
                        {
                            if (CLife3D_AUSGABE.ZproZ[EbenenIndex, Zeilenindex] != 0)
                            {
                                if (EbZ_Ausgabe == 0)
                                {
                                EbZ_Ausgabe = zaehler_w;
                                }
                                LbZ_Ausgabe = zaehler_w;
                            }

                            if (ZPGr_Ausgabe < 0)
                            {
                                Zeilenindex -= ZPGr_Ausgabe;
                                zaehler_w += ZPGr_Ausgabe;
                            }
                            else
                            {
                                Zeilenindex++;
                                zaehler_w--;
                            }
                        }

                        Ebenen_Init = false;
                    }

                    if (schnitt &&                                      //    lediglich die Ebenenränder und deren Übergang
                        EbenenIndex != CLife3D_AUSGABE.LbE &&           //    werden ausgegeben
                        EbenenIndex != CLife3D_AUSGABE.EbE)
                    {
                        // For inner layers, finds the first and last occupied columns of this row.
                        // Spalte counts down, so ErsteSpalte holds the larger column counter.
                        Feldindex = MatrixXIndex;
                        
                        for (Spalte = SpaltenAnz; Spalte > 0; )
                        {
                            MatrixZellenInhalt = CLife3D_AUSGABE.MatrixX[EbenenIndex, Feldindex];
                            if ((MatrixZellenInhalt & 0x80) != 0)
                            {
                                if (ErsteSpalte < 0)
                                {
                                ErsteSpalte = Spalte;
                                }
                                LetzteSpalte = Spalte;
                            }

                            if (ZPGr_Ausgabe < 0)
                            {
                                Spalte    += ZPGr_Ausgabe;
                                Feldindex -= ZPGr_Ausgabe;
                            }
                            else
                            {
                                Spalte--;
                                Feldindex++;
                            }
                        }
                    }

            // Drawing starts at the row's first pixel. The Spalte counter runs from SpaltenAnz
            // down toward 0.
            Spalte       = SpaltenAnz;
            AusgabeKoord = ZellenKoord;

            if (ZeilenAnz > 0)
            {
            while (Spalte > 0)
            {
                // Bit 0x80 of a cell marks it occupied. Outside contour mode every occupied cell
                // is drawn. In contour mode, on inner layers, only cells in the first or last
                // occupied column or row are drawn.
                MatrixZellenInhalt = CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex];
                    
                    if ((MatrixZellenInhalt & 0x80) != 0 &&             //    Matrixfeld ist um Zählerfeld erweitert, es wird ausgeführt
                        (schnitt == false || 
                            (schnitt && (EbenenIndex == CLife3D_AUSGABE.LbE  ||         //    die Ebenenränder und deren Übergang
                                         EbenenIndex == CLife3D_AUSGABE.EbE  ||         //    werden ausgegeben
                                         Spalte == LetzteSpalte ||
                                         Spalte == ErsteSpalte ||
                                         ZeilenAnz   == LbZ_Ausgabe ||
                                         ZeilenAnz   == EbZ_Ausgabe      ) )))
                        {
                            // A drawn cell gets bit 0 set in MatrixX.
                            CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex] |= 0x01;             //    zeitweilige Ausgabemarkierung
                                                                                            //    die linke und die rechte Zweigzelle
                            if (Z_d_Ausgabe > 2)                                            //    Licht-Schatten-Übergänge
                            {
                                // Reads four cells relative to the flat index: one row further
                                // minus one, one row further, one row further plus one, and the
                                // next column. Their occupied bits become the Nachbarn mask 0x01
                                // to 0x08 that Zellenausgabe receives.
                                if (CL3DGlobals.Grafikmodus == (int)GlobalsStatisch.CLGR_Z_UND_L || 
                                    CL3DGlobals.Grafikmodus == (int)GlobalsStatisch.CLGR_LINIENFORM)
                                {
                                    Nachbarn = 0;

                                                                    //    rechts oben
                                    if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + CLife3D_AUSGABE.MatrixSpalten - 1] & 0x80) != 0)
                                    {
                                    Nachbarn |= 0x01;
                                    }
                                                                    //    rechts
                                    if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + CLife3D_AUSGABE.MatrixSpalten] & 0x80) != 0)
                                    {
                                    Nachbarn |= 0x02;
                                    }
                                                                    //    rechts unten
                                    if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + CLife3D_AUSGABE.MatrixSpalten + 1] & 0x80) != 0)
                                    {
                                    Nachbarn |= 0x04;
                                    }
                                                                    //    unten Mitte
                                    if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + 1] & 0x80) != 0)
                                    {
                                    Nachbarn |= 0x08;
                                    }
                                }
                            }

        // The color comes from the cell value. The cell is drawn at AusgabeKoord into the current
        // target, normally the layer bitmap.
        CLife3D_AUSGABE.Zellenfarbe(MatrixZellenInhalt, out MatrixFarbe, out Zusatz);
            CLife3D_AUSGABE.Zellenausgabe(  CL3DGlobals.Zellenausgabemodus,
                                            GDIAusgabe,
                                            EbenenBitmap,
                                            Nachbarn,
                                            AusgabeKoord,
                                            true,
                                            MatrixFarbe,
                                            false);
                        }
                        else
                        {
                        // For a cell that is not drawn, its value with bit 0 cleared is written to
                        // CLife3D_KLANGAUSG.MatrixX at the same position.
                        int ff;
                        ff = MatrixZellenInhalt;
                        ff &= 0xFFFE;
            CLife3D_KLANGAUSG.MatrixX[EbenenIndex, MatrixXIndex] = (short)ff;
                        }

                // With a negative cell size, one pixel step skips -ZPGr_Ausgabe cells, and Spalte
                // may end below 0.
                if (ZPGr_Ausgabe < 0)
                {
            AusgabeKoord.X += 1;
                Spalte       += ZPGr_Ausgabe;
                MatrixXIndex -= ZPGr_Ausgabe;
                }
                else
                {
            AusgabeKoord.X += ZPGr_Ausgabe;
                Spalte--;
                MatrixXIndex++;
                }

            }
            }

            // Moves the matrix index to the start of the next row. The loop already advanced it by
            // SpaltenAnz, so MatrixSpalten - SpaltenAnz is added. For example, with 100 columns
            // per row and 30 drawn, a row starting at 230 ends at 260 and the next row starts at
            // 330.
            if (ZeilenAnz > 0)
            {
                    if (ZPGr_Ausgabe < 0)
                    {
                        // With a negative size, the leftover Spalte (0 or below) is added back
                        // before the jump. For example, SpaltenAnz 5 and size -2 advance the index
                        // by 6 with Spalte ending at -1, a net 5, and the jump of 2 rows minus 5
                        // lands on the start two rows further.
                        ZeilenAnz    += ZPGr_Ausgabe;
                        ZproZIndex   -= ZPGr_Ausgabe;

                    ZellenKoord.Y += 1;                                 //    Anzeigefortrückung in y-Richtung
                        MatrixXIndex += Spalte;                         //    Zeile vollständig abgearbeitet

                        MatrixXIndex += -ZPGr_Ausgabe *  CLife3D_AUSGABE.MatrixSpalten - SpaltenAnz;
                    }
                    else
                    {
                        ZeilenAnz--;
                        ZproZIndex++;

                    ZellenKoord.Y += ZPGr_Ausgabe;                      //    Anzeigefortrückung in y-Richtung
                        MatrixXIndex += CLife3D_AUSGABE.MatrixSpalten - SpaltenAnz;
                    }
            }
        }

        /// <summary>
        /// Bitmapausgabe
        /// </summary>
        /// <param name="Farbmischung">Parameter</param>
        private void ZeilenAusg_Dezimal(int Farbmischung)                       //    Zeilenausgabe mit unterteilten Z_d in den Bitmap
        {
            System.Drawing.Color MatrixFarbe;
            short Zelleninhalt = 0;
            short Zusatz = 0;
            
            int Spaltenversatz = 0;

            int ErsteSpalte = -1;
            int LetzteSpalte = -1;
            bool schnitt = CL3DGlobals.nur_Konturen;
            int Restspalten;
            int Feldanzahl;
            System.Drawing.Point AusgabeKoord = System.Drawing.Point.Empty;
                // X starts at the row start. Y is computed from the number of drawn rows instead
                // of being advanced, so fractional sizes do not build up rounding. For example, 4
                // rows at 2.5 give +10 pixels.
                AusgabeKoord.X = ZellenKoord.X;

                if (ZPGr_Ausgabe > 4)
                {
                    AusgabeKoord.Y = ZellenKoord.Y +  Zeilen * ZPGr_Ausgabe;
                }
                else
                {
                    AusgabeKoord.Y = ZellenKoord.Y +  (int)(Zeilen * Z_d_Ausgabe);
                }

            // Number of output fields per row. With a negative size it is SpaltenAnz divided by
            // -ZPGr_Ausgabe, rounded up. For example, 7 columns at -3 give 3 fields, and
            // Restspalten ends at -2, which is used for the row jump below.
            Restspalten = Feldanzahl = SpaltenAnz;

            if (ZPGr_Ausgabe < 0)
            {
                Feldanzahl = 0;
                while (Restspalten > 0)
                {
                Restspalten += ZPGr_Ausgabe;
                Feldanzahl++;
                }
            }

        short[] ZeilenInhalt  = new short[Feldanzahl];
        System.Drawing.Color[] ZeilenFarben = new Color[Feldanzahl];
        int[] ZeilenNachbarn = new int[Feldanzahl];

            // Each field is computed in parallel. Its averaged value, color and neighbour mask
            // come from Fiktives_Matrixfeld, with i as the field offset from the current
            // MatrixXIndex. Outside modes 1 and 3, the value is then blended with the cross-layer
            // accumulators.
            Parallel.For(0, Feldanzahl, i =>
            {
            ZeilenInhalt[i] = Fiktives_Matrixfeld(EbenenIndex,
                                                  MatrixXIndex, 
                                                  i,
                                                  Farbmischung,
                                                  out ZeilenFarben[i],
                                                  out ZeilenNachbarn[i],
                                                  ZeilenAnz, 
                                                  CLife3D_AUSGABE.MatrixSpalten);

                if (CL3DGlobals.Ebenen_Darstellung != 1 &&  //    Dauerausgabe ohne ebenenspezifische Ausgabe.
                    CL3DGlobals.Ebenen_Darstellung != 3)    //    Wird wegen Rechenzeitbedarf für die Matrix-
                {                                           //    feldausgabe nicht ausgeführt.
                Fiktives_Ebenenfeld(i,
                                    Farbmischung,
                                    ref  ZeilenInhalt[i], 
                                    ref  ZeilenFarben[i], 
                                    ref  Ebenen_Zellenindizes, 
                                    ref  Ebenen_Zellenfarben);
                }

            });
                                                                        //    Matrixübertrag (Ebenenparameter am unteren Matrixrand
            if (CL3DGlobals.AktGen || 
                CL3DGlobals.GenNull )                                    //    nur die aktive Generation oder
            {                                                           //    alle Generationen bewirken diese Gestaltung
            // The single-generation views are always drawn in full, never as contours.
            schnitt = false;
            }

            int Zeilenindex;
            int Feldindex;
            int zaehler_w;
            int zaehler_0;
            int Feld;
                                                                        //    eine neue Ebene wird ausgegeben
            if (schnitt && Ebenen_Init)
            {
                // Same once-per-layer row-bound scan as in ZeilenAusg_Einfach, stepping by
                // -ZPGr_Ausgabe rows when the size is negative.
                Zeilenindex = ZproZIndex;
                EbZ_Ausgabe = LbZ_Ausgabe = 0;

                for (zaehler_w = ZeilenAnz; zaehler_w > 0; )
                {
                    if (CLife3D_AUSGABE.ZproZ[EbenenIndex, Zeilenindex] != 0)
                    {
                        if (EbZ_Ausgabe == 0)
                        {
                        EbZ_Ausgabe = zaehler_w;
                        }
                        LbZ_Ausgabe = zaehler_w;
                    }

                    if (ZPGr_Ausgabe < 0)
                    {
                        zaehler_w += ZPGr_Ausgabe;
                        Zeilenindex -= ZPGr_Ausgabe;
                    }
                    else
                    {
                        zaehler_w--;
                        Zeilenindex++;
                    }

                }                                       //    nur die Ebenenränder und Übergänge ausgeben

                Ebenen_Init = false;
            }

            if (schnitt &&                              //    die Ebenenränder einlesen
                EbenenIndex != CLife3D_AUSGABE.LbE && 
                EbenenIndex != CLife3D_AUSGABE.EbE)
                {
                    // Finds the first and last occupied fields of this row on inner layers. Here
                    // the field counter counts up, so ErsteSpalte is the smaller one.
                    Feldindex = MatrixXIndex;
                    
                    for (zaehler_0 = 0; zaehler_0 < Feldanzahl; zaehler_0++)
                    {
                        Zelleninhalt = CLife3D_AUSGABE.MatrixX[EbenenIndex, Feldindex];
                        if ((Zelleninhalt & 0x80) != 0)
                        {
                            if (ErsteSpalte < 0)
                            {
                            ErsteSpalte = zaehler_0;
                            }
                            LetzteSpalte = zaehler_0;
                        }

                        if (ZPGr_Ausgabe < 0)
                        {
                            Feldindex -= ZPGr_Ausgabe;
                        }
                        else
                        {
                            Feldindex++;
                        }
                    }
                }

            // Draws every field whose averaged value is occupied, using the same contour rule as
            // the integer routine but with field numbers.
            for (Feld = 0; Feld < Feldanzahl; Feld++)
            {

                    if ((ZeilenInhalt[Feld] & 0x80) != 0 &&             //    Gestaltung mit Ebenen-/Randzellenausgabe
                        (schnitt == false ||                            //    oder die Ebenenränder und deren Übergang
                            (schnitt && (EbenenIndex == CLife3D_AUSGABE.LbE  ||         //    werden ausgegeben
                                         EbenenIndex == CLife3D_AUSGABE.EbE  ||  
                                         Feld        == LetzteSpalte         ||
                                         Feld        == ErsteSpalte          ||
                                         ZeilenAnz   == LbZ_Ausgabe          ||
                                         ZeilenAnz   == EbZ_Ausgabe      ) )))
                        {
                            // The draw mark goes to the cell at the current matrix index, which
                            // advances along the row together with the field.
                            CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex] |= 0x01;             //    zeitweilige Ausgabemarkierung
                                            
                            // Farbmischung 1 draws the blended field color. Other values derive a
                            // color from the averaged value instead.
                            if (Farbmischung == 1)      //    Farbdurchschnittswert als Farbe                      
                            {
                                CLife3D_AUSGABE.Zellenausgabe(  CL3DGlobals.Zellenausgabemodus,
                                                                GDIAusgabe,
                                                                EbenenBitmap,
                                                                ZeilenNachbarn[Feld],
                                                                AusgabeKoord,
                                                                true,
                                                                ZeilenFarben[Feld],
                                                                false);
                            }
                            else
                            {                                       //    Gewichtung als Farbton
                            CLife3D_AUSGABE.Zellenfarbe(ZeilenInhalt[Feld], out MatrixFarbe, out Zusatz);

                                CLife3D_AUSGABE.Zellenausgabe(  CL3DGlobals.Zellenausgabemodus,
                                                                GDIAusgabe,
                                                                EbenenBitmap,
                                                                ZeilenNachbarn[Feld],
                                                                AusgabeKoord,
                                                                true,
                                                                MatrixFarbe,
                                                                false);
                            }
                        }
                        else
                        {
                            // Undrawn fields write the cell value with bit 0 cleared to
                            // CLife3D_KLANGAUSG.MatrixX.
                            int ff;
                        ff = CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex];
                        ff &= 0xFFFE;
                            CLife3D_KLANGAUSG.MatrixX[EbenenIndex, MatrixXIndex] = (short)ff;
                        }
                
                if (ZPGr_Ausgabe < 0)
                {
                    Spaltenversatz -= ZPGr_Ausgabe;
                    MatrixXIndex -= ZPGr_Ausgabe;
                }
                else
                {
                    Spaltenversatz++;
                    MatrixXIndex++;
                }

                // Integer sizes step X by whole cells. Fractional sizes recompute X from the
                // column offset, so 3 columns at 2.5 give X + 7.
                if (ZPGr_Ausgabe > 4)
                {
                    AusgabeKoord.X += ZPGr_Ausgabe;
                }
                else
                {
                    AusgabeKoord.X = ZellenKoord.X + (int)(Spaltenversatz * Z_d_Ausgabe);
                }

            }

            // End of row: Zeilen counts the row for the next Y offset, and the matrix index jumps
            // to the next row start. For a negative size, the leftover Restspalten is added first.
            // For example, 7 columns at -3 advance the index by 9 with Restspalten -2, a net 7,
            // and the jump then adds 3 rows minus 7.
            if (ZeilenAnz > 0)
            {
                    if (ZPGr_Ausgabe < 0)                               //    Ausgabemarkierung                        
                    {
                    ZeilenAnz    += ZPGr_Ausgabe;
                    Zeilen       -= ZPGr_Ausgabe;
                    ZproZIndex   -= ZPGr_Ausgabe;

                        MatrixXIndex += Restspalten;                    //    Zeile vollständig abgearbeitet
                        MatrixXIndex += -ZPGr_Ausgabe *  CLife3D_AUSGABE.MatrixSpalten - SpaltenAnz;
                    }
                    else
                    {
                    ZeilenAnz--;
                    Zeilen++;
                    ZproZIndex++;

                        MatrixXIndex += CLife3D_AUSGABE.MatrixSpalten - SpaltenAnz;
                    }
            }
        }

        /// <summary>
        /// Bitmapausgabe, Dezimale Unterteilung Z_d
        /// </summary>
        /// <param name="MatrixXIndex">Index</param>
        public short Fiktives_Matrixfeld(int EbenenIndex,
                                         int MatrixXIndex, int LV_MatrixXIndex,                  //    Bestimmung des Feldes,LV_MatrixXIndex - letzter Matrixindex
                                         int wahrer_Farbwert,                                    //    Parameter
                                 out System.Drawing.Color Farbmittelwert,
                                 out int Nachbarn, 
                                         int ZeilenAnz, 
                                         int MatrixSpalten)                          
        {                                                                       //    Bitmapausgabe, Dezimale Unterteilung Z_d
            // Faktor_x1 accumulates weights, and wz counts how many weights went into it, so the
            // final value is their average. w0 is the centre weight and w the neighbour sum.
            int     Faktor_x1 = 0;
            int     w0 = 0;
            int     w = 0;
            int     wz = 0;

            System.Drawing.Color Farbe         = Color.Black;
            System.Drawing.Color FarbNx;
            System.Drawing.Color FarbNxS       = Color.Black;

            float z_d;

                // The fractional cell size decides the sampling. Below 4 the neighbours are
                // averaged, at 0.5 or more no ring sampling is done, and below 0.5 a growing ring
                // of cells is sampled.
                z_d= Z_d_Ausgabe;

            bool MatrixZentrumBesatz = false;
            
            int FnZellenxA = 0;
            int Restzeilen = 0;
            int Spaltenversatz = 0;
            int Zeilenversatz = 0;
            int Zaehler = 0;
            int Feldanzahl = 0;
            int Rasterindex = 0;
            short zz = 0;

            // The out values default to black and no neighbours, so early returns and the
            // exception path still assign them.
            Farbmittelwert = Farbe;
            Nachbarn       = 0;

            try
            {                                                               
                                                                        //    Einstiegswert
            if (ZPGr_Ausgabe < 0)
            {
            // Field i starts i cells to the right, or i * -ZPGr_Ausgabe cells with a negative
            // size. For example, i 4 and size -3 give +12.
            MatrixXIndex -= ZPGr_Ausgabe * LV_MatrixXIndex;
            }
            else
            {
            MatrixXIndex += LV_MatrixXIndex;
            }

                // Same four-cell neighbour mask as in ZeilenAusg_Einfach, built only for sizes
                // above 2 in the two line-drawing modes.
                if (Z_d_Ausgabe > 2)
                {
                if (CL3DGlobals.Grafikmodus == (int)GlobalsStatisch.CLGR_Z_UND_L || 
                    CL3DGlobals.Grafikmodus == (int)GlobalsStatisch.CLGR_LINIENFORM)
                {
                    if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + CLife3D_AUSGABE.MatrixSpalten - 1] & 0x80) != 0)
                    {
                    Nachbarn = Nachbarn | 0x01;
                    }

                    if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + CLife3D_AUSGABE.MatrixSpalten] & 0x80) != 0)
                    {
                    Nachbarn = Nachbarn | 0x02;
                    }

                    if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + CLife3D_AUSGABE.MatrixSpalten + 1] & 0x80) != 0)
                    {
                    Nachbarn = Nachbarn | 0x04;
                    }

                    if ((CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + 1] & 0x80) != 0)
                    {
                    Nachbarn = Nachbarn | 0x08;
                    }
                }
                }

                                                                        //    die Zentralzelle
                zz = CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex];
                short Zusatz;

                // An occupied centre (bit 0x80) contributes its upper byte as weight w0 and counts
                // once in wz. Its color is taken only when wahrer_Farbwert is non-zero.
                if ((zz & 0x80) != 0)                                   //    Zentrumsmarkierung
                {
                MatrixZentrumBesatz = true;
                wz += 1;

                w0 = (zz >> 8) & 0xFF;

                    if (wahrer_Farbwert != 0)
                    {
                    CLife3D_AUSGABE.Zellenfarbe(zz, out Farbe, out Zusatz);
                    }
                }

                        // Below size 4, the next cell and, except on the last row, the cell one
                        // row further and the diagonal are sampled. Their upper bytes are summed
                        // into w and counted in FnZellenxA. Colors are combined with Color_Add,
                        // but the diagonal's color only when wahrer_Farbwert is 1.
                        if (z_d < 4)                        //    Auswirkungsgrad
                        {
                        zz = CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + 1];

                            if ((zz & 0x80) != 0)
                            {
                            FnZellenxA += 1;

                            w += (zz >> 8) & 0xFF;

                                if (wahrer_Farbwert != 0)
                                {
                                CLife3D_AUSGABE.Zellenfarbe(zz, out FarbNx, out Zusatz);
                                FarbNxS = FarbNx;
                                }
                            }

                            if (ZeilenAnz > 1)          //    nicht für die letzte Zeile
                            {
                            zz = CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + MatrixSpalten];
                                if ((zz & 0x80) != 0)
                                {
                                FnZellenxA += 1;

                                w += (zz >> 8) & 0xFF;

                                    if (wahrer_Farbwert != 0)
                                    {
                                    CLife3D_AUSGABE.Zellenfarbe(zz, out FarbNx, out Zusatz);

                                        if (FnZellenxA > 1)
                                        {
                                        FarbNxS = CL3DGlobals.Color3DLIFE.CL3DProcs.Color_Add(FarbNxS, FarbNx);
                                        }
                                        else
                                        {
                                        FarbNxS = FarbNx;
                                        }
                                    }
                                }

                    zz = CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + MatrixSpalten + 1];
                                if ((zz & 0x80) != 0)
                                {
                                FnZellenxA += 1;

                                w += (zz >> 8) & 0xFF;

                                    if (wahrer_Farbwert != 0)
                                    {
                                    CLife3D_AUSGABE.Zellenfarbe(zz, out FarbNx, out Zusatz);

                                        if (wahrer_Farbwert == 1)
                                        {
                                            if (FnZellenxA > 1)
                                            {
                                            FarbNxS = CL3DGlobals.Color3DLIFE.CL3DProcs.Color_Add(FarbNxS, FarbNx);
                                            }
                                            else
                                            {
                                            FarbNxS = FarbNx;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                                                                //    Farbmittelwert                                                                
                if (FnZellenxA == 0  ||                         //    Sollwert z_d auf der Kommastelle 0.0 ? 
                    z_d % 1 == 0)               
                {
                // Without occupied neighbours, or with a whole-number size, only the centre weight
                // and centre color are used.
                Faktor_x1 = w0;                                 //    die einfache Ausgabe verwenden
                Farbmittelwert = Farbe;                         //    die Zentralfarbe
                }
                else                                            //    Sollwert z_d '.5' oder kommagerundet |X|.5
                {
                // A fractional size adds the neighbours' average to the centre weight and counts
                // it in wz. For example, centre 100 with neighbours 60 and 80 gives 100 + 140 / 2
                // = 170 with wz 2.
                wz += 1;

                Faktor_x1 = w0 + (w/FnZellenxA);                //    d.h. virtueller Wert in der Matrix   

                    if (wahrer_Farbwert != 0)                   //    Farbmittelwert
                    {
                        if (MatrixZentrumBesatz)
                        {
                        Farbmittelwert = CL3DGlobals.Color3DLIFE.CL3DProcs.Color_Add(Farbe, FarbNxS);
                        }
                        else
                        {
                        Farbmittelwert = FarbNxS;
                        }
                    }
                }
                                                                               
                        // Above size 0.5 the result depends on the centre. An occupied centre
                        // returns the average in the upper byte with bit 0x80, so 170 / 2 = 85
                        // becomes 85 << 8 | 0x80. An empty centre returns 0 even if neighbours are
                        // occupied.
                        if (z_d  >  0.5)                        //    Gestaltungsausgabe der zellulären Räume im Ebenenbitmap 
                        {
                            if (MatrixZentrumBesatz)
                            {
                            Faktor_x1 /= wz;                    //    das arithmetische Mittel
                            Faktor_x1 = Faktor_x1 << 8;
                            Faktor_x1 |= 0x80;                  //    die Besatzmarkierung
                            }
                            else
                            {
                            Faktor_x1 = 0;
                            }

                            return ((short)Faktor_x1);
                        }

                // At exactly 0.5, neighbours alone can fill the field. With any weight the average
                // is returned as occupied. For example, an empty centre and a neighbour average of
                // 70 with wz 1 give 70 << 8 | 0x80.
                if (z_d  >=  0.5)
                {
                    if (wz > 0)
                    {
                    Faktor_x1 /= wz;
                    Faktor_x1 = Faktor_x1 << 8;
                    Faktor_x1 |= 0x80;                  //    die Besatzmarkierung
                    }
                    else
                    {
                    Faktor_x1 = 0;
                    }

                return ((short)Faktor_x1);
                }

                // Below 0.5, up to eight rings are sampled, with Rasterindex running from 7 down
                // to 0. Each ring is an L-shaped path that starts at column Spaltenversatz on the
                // current row, goes down to row Spaltenversatz, then left to column 0. The first
                // ring visits (2,0), (2,1), (2,2), (1,2) and (0,2), and each later ring is one
                // column wider with two more cells.
                Spaltenversatz = 2;
                Feldanzahl     = 5;
                int Grenze;

                        for (Rasterindex = 7; Rasterindex >= 0; Rasterindex--)
                        {
                        Grenze         = Spaltenversatz;
                        Zeilenversatz  = 0;
                        w = FnZellenxA = 0;
                        FarbNxS        = Color.Black;
                        // The path stops early when it runs out of remaining rows, so rings near
                        // the bottom of the view sample fewer cells.
                        Restzeilen     = ZeilenAnz;

                            for (Zaehler = 0; Zaehler < Feldanzahl; Zaehler++)
                            {
            zz = CLife3D_AUSGABE.MatrixX[EbenenIndex, MatrixXIndex + Grenze + Zeilenversatz * MatrixSpalten];

                                if ((zz & 0x80) != 0)   //  das Matrixfeld ist besetzt
                                {
                                FnZellenxA  += 1;

                                w += (zz >> 8) & 0xFF;  //    der Zellenanteil zur Ausgabe

                                    if (wahrer_Farbwert != 0)
                                    {
                                    CLife3D_AUSGABE.Zellenfarbe(zz, out FarbNx, out Zusatz);

                                        if (FnZellenxA > 1)
                                        {
                                        FarbNxS = CL3DGlobals.Color3DLIFE.CL3DProcs.Color_Add(FarbNxS, FarbNx);
                                        }
                                        else
                                        {
                                        FarbNxS = FarbNx;
                                        }
                                    }
                                }

                                if (Zeilenversatz < Grenze)
                                {
                                Zeilenversatz += 1;
                                Restzeilen    -= 1;
                                }
                                else
                                {
                                Grenze -= 1;
                                }

                                if (Restzeilen <= 0)
                                {
                                break;
                                }
                            }
                        
                        // Each ring with occupied cells adds its average weight to Faktor_x1 and
                        // counts once in wz. Its combined color is added to the field color.
                        if (FnZellenxA > 0)
                        {
                        wz += 1;
                        Faktor_x1 += w / FnZellenxA;                //    der Energieanteil entspricht <dem Mittelwert>

                                if (wahrer_Farbwert != 0)           //    Farbmittelwert für Farbwertausgabe
                                {
                                Farbmittelwert = CL3DGlobals.Color3DLIFE.CL3DProcs.Color_Add(Farbmittelwert, FarbNxS);
                                }
                        }

                        // Sampling stops at the first ring whose Z_D_DEZI threshold the size
                        // reaches. The average is then returned as an occupied value, or 0 if
                        // nothing was found. If no threshold is reached after Rasterindex 0, the
                        // accumulated sum is returned as it stands.
                        if (z_d  >=  CL3DGlobals.Z_D_DEZI[Rasterindex])     //    kleinste Rasterpixelausgabe
                        {
                            if (wz > 0)
                            {
                            Faktor_x1 /= wz;

                                    Faktor_x1 = Faktor_x1 << 8;
                                    Faktor_x1 |= 0x80;
                            }
                            else
                            {
                            Faktor_x1 = 0;
                            }
                            break;
                        }

                Spaltenversatz += 1;
                Feldanzahl     += 2;
                }

                return((short)Faktor_x1);
        }
             catch (System.Exception Ausnahme)
             {
             // Any exception, for example from an index that leaves the matrix, is logged and the
             // weight gathered so far is returned.
             BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
             return((short)Faktor_x1);
             }
         }

        /// <summary>
        /// Fiktives virtuelles Ebenenfeld
        /// </summary>
        /// <param name="LV_MatrixXIndex">Parameter</param>
        private void Fiktives_Ebenenfeld(  int LV_MatrixXIndex,                                                  //    letzter Matrixindex
	                                       int wahrer_Farbwert,                                                  //    Parameter
	                                   ref short                     FarbIndex, 
	                                   ref System.Drawing.Color  Farbmittelwert,
	                                   ref short[]               Ebenen_Zellenindizes, 
	                                   ref System.Drawing.Color[]Ebenen_Zellenfarben)
        {
            // The accumulator position starts from CLife3D_AUSGABE.MatrixXIndex, not from this
            // class's MatrixXIndex field. The field offset is added the same way as in
            // Fiktives_Matrixfeld.
            int Aktindex = CLife3D_AUSGABE.MatrixXIndex;                                            //    Matrixfeld

            if (ZPGr_Ausgabe < 0)
            {
             Aktindex -= ZPGr_Ausgabe * LV_MatrixXIndex;
            }
            else
            {
             Aktindex += LV_MatrixXIndex;
            }

            try
            {                                                                                      // Werte des fiktiven Ebenenfeldes
                // If the accumulator entry and the new value are both occupied, their upper bytes
                // are averaged and stored back in both, with bit 0x80 set. For example, 100 and 60
                // give 80. The field color is combined with the stored color only when
                // wahrer_Farbwert is non-zero, and is stored in either case.
                if ((Ebenen_Zellenindizes[Aktindex] & 0x80) != 0)
                {

                if ((FarbIndex & 0x80) != 0)
                {
                int Farbindexmittel;
                int Masse;

                Farbindexmittel = (FarbIndex >> 8) & 0xFF;                                  //    die virtuelle Matrix
                Masse         = (Ebenen_Zellenindizes[Aktindex] >> 8) & 0xFF;               //    der Raum

                Farbindexmittel = (Farbindexmittel + Masse)/2;
                Farbindexmittel = Farbindexmittel << 8; 

                    FarbIndex  = (short)Farbindexmittel;
                    FarbIndex |= 0x80;
                    Ebenen_Zellenindizes[Aktindex] = FarbIndex;

                        if (wahrer_Farbwert != 0)
                        {                                                           //    Farbmittelwert für Farbwertausgabe
                        Farbmittelwert = CL3DGlobals.Color3DLIFE.CL3DProcs.Color_Add(Farbmittelwert,Ebenen_Zellenfarben[Aktindex]);
                        }                                                           //    Farbmittelwert

                    Ebenen_Zellenfarben[Aktindex] = Farbmittelwert;
                }
        
                }
                else
            {
                // An empty accumulator entry takes an occupied value and its color unchanged. An
                // unoccupied value leaves both the entry and the field as they were.
                if ((FarbIndex & 0x80) != 0)
                {
            Ebenen_Zellenindizes[Aktindex] = FarbIndex;         //    Farbmittelwert
                Ebenen_Zellenfarben [Aktindex] = Farbmittelwert;    
                }
            }

            }
            catch (System.Exception Ausnahme)
            {
            // Exceptions, for example an offset beyond the accumulator arrays, are logged, and the
            // field keeps the value it had before this call.
            BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
        }
    }


}
