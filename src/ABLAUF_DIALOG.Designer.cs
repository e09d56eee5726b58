using System;
using System.Windows.Forms;

namespace CL3D
{
    /// <summary>
    /// Dialog Projekt->Ablaufsteuerung: Felder, Konstruktor und Kontrollen der sechs Seiten.
    /// </summary>
    public partial class ABLAUF_DIALOG : Form
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private zenraTra.BASIS_GLOBALS BGlobals;
        private CLIFE3D_GLOBALS CL3DGlobals;
        private ABLAUF_DIALOG_TEXTE AD_Texte;
        private int userlang, helplang;
        private ToolTip DialogToolTip;
        private HelpProvider DialogHilfe;
        // Programm_Init creates the timer when the dialog is loaded.
        private System.Windows.Forms.Timer CLifeSDlgSekTimer;
        // While a page is being initialised, its value handlers ignore the changes.
        private bool ProgrammInit, GenerationenInit, GestaltenInit, SuchenInit, KlangInit, SoundsInit;

        /// <summary>
        /// Konstruktor des Ablaufdialogs
        /// </summary>
        /// <param name="BasisGlobals">Globale Werte des Rahmens</param>
        /// <param name="CLife3DGlobals">Globale Werte des Projekts</param>
        public ABLAUF_DIALOG(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            CL3DGlobals = CLife3DGlobals;
            AD_Texte = new ABLAUF_DIALOG_TEXTE();
            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Initialisiert die Designervariablen
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Programm_TabPage = new System.Windows.Forms.TabPage();
            this.AufrufeGroupBox = new System.Windows.Forms.GroupBox();
            this.AufrufeLabel = new System.Windows.Forms.Label();
            this.EbenenGroupBox = new System.Windows.Forms.GroupBox();
            this.EbenenLabel = new System.Windows.Forms.Label();
            this.SpeicherbedarfGroupBox = new System.Windows.Forms.GroupBox();
            this.SpeicherbedarfLabel = new System.Windows.Forms.Label();
            this.PauseButton = new System.Windows.Forms.Button();
            this.InfoButton = new System.Windows.Forms.Button();
            this.CLifeTheaterGroupBox = new System.Windows.Forms.GroupBox();
            this.Generationen_TabPage = new System.Windows.Forms.TabPage();
            this.Rechenregel_GroupBox = new System.Windows.Forms.GroupBox();
            this.Rechenregel_ComboBox = new System.Windows.Forms.ComboBox();
            this.RRDateiname_Label = new System.Windows.Forms.Label();
            this.RR_Speichern_Button = new System.Windows.Forms.Button();
            this.RR_Laden_Button = new System.Windows.Forms.Button();
            this.Schrittweite_GroupBox = new System.Windows.Forms.GroupBox();
            this.Schrittweite_TextBox = new System.Windows.Forms.TextBox();
            this.Schrittweite_ScrollBar = new System.Windows.Forms.HScrollBar();
            this.Mindestzeit_GroupBox = new System.Windows.Forms.GroupBox();
            this.Mindestzeit_TextBox = new System.Windows.Forms.TextBox();
            this.Mindestzeit_ScrollBar = new System.Windows.Forms.HScrollBar();
            this.Suchen_TabPage = new System.Windows.Forms.TabPage();
            this.Farbtiefe_Suchen_GroupBox = new System.Windows.Forms.GroupBox();
            this.Farbtiefe_Suchen_Label = new System.Windows.Forms.Label();
            this.Farbtiefe_Suchen_ScrollBar = new System.Windows.Forms.HScrollBar();
            this.Farbtiefe_Suchen_TextBox = new System.Windows.Forms.TextBox();
            this.Speichern_Suchen_CheckBox = new System.Windows.Forms.CheckBox();
            this.Speichern_Suchen_Button = new System.Windows.Forms.Button();
            this.Gestalten_TabPage = new System.Windows.Forms.TabPage();
            this.Gest_aktivieren_CheckBox = new System.Windows.Forms.CheckBox();
            this.Gest_RR_Liste_CheckBox = new System.Windows.Forms.CheckBox();
            this.Schrittweiten_GroupBox = new System.Windows.Forms.GroupBox();
            this.Gest_Leben_GroupBox = new System.Windows.Forms.GroupBox();
            this.Gest_Leben_TextBox = new System.Windows.Forms.TextBox();
            this.Gest_Leben_ScrollBar = new System.Windows.Forms.HScrollBar();
            this.Gest_Neue_GroupBox = new System.Windows.Forms.GroupBox();
            this.Gest_Neue_TextBox = new System.Windows.Forms.TextBox();
            this.Gest_Neue_ScrollBar = new System.Windows.Forms.HScrollBar();
            this.Gest_zufaellig_CheckBox = new System.Windows.Forms.CheckBox();
            this.Generation_GroupBox = new System.Windows.Forms.GroupBox();
            this.Gest_Wechsel_GroupBox = new System.Windows.Forms.GroupBox();
            this.Gest_Wechsel_TextBox = new System.Windows.Forms.TextBox();
            this.Gest_Wechsel_ScrollBar = new System.Windows.Forms.HScrollBar();
            this.Gest_Ende_GroupBox = new System.Windows.Forms.GroupBox();
            this.Gest_Ende_TextBox = new System.Windows.Forms.TextBox();
            this.Gest_Ende_ScrollBar = new System.Windows.Forms.HScrollBar();
            this.Gest_Nachfrage_CheckBox = new System.Windows.Forms.CheckBox();
            this.Gest_Speichern_Button = new System.Windows.Forms.Button();
            this.Gest_Laden_Button = new System.Windows.Forms.Button();
            this.Klang_TabPage = new System.Windows.Forms.TabPage();
            this.Klang_CheckBox = new System.Windows.Forms.CheckBox();
            this.nur_Muster_CheckBox = new System.Windows.Forms.CheckBox();
            this.Klangtakt_GroupBox = new System.Windows.Forms.GroupBox();
            this.Klangtakt_TrackBar = new System.Windows.Forms.TrackBar();
            this.Zellen_s_Textlabel = new System.Windows.Forms.Label();
            this.Zellen_s_Ausgabelabel = new System.Windows.Forms.Label();
            this.Raumgroesse_GroupBox = new System.Windows.Forms.GroupBox();
            this.Raumgroesse_TextBox = new System.Windows.Forms.TextBox();
            this.Raumgroesse_ScrollBar = new System.Windows.Forms.HScrollBar();
            this.Klangmodus_GroupBox = new System.Windows.Forms.GroupBox();
            this.von_oben_RadioButton = new System.Windows.Forms.RadioButton();
            this.von_links_RadioButton = new System.Windows.Forms.RadioButton();
            this.von_aussen_RadioButton = new System.Windows.Forms.RadioButton();
            this.von_unten_RadioButton = new System.Windows.Forms.RadioButton();
            this.von_rechts_RadioButton = new System.Windows.Forms.RadioButton();
            this.von_innen_RadioButton = new System.Windows.Forms.RadioButton();
            this.Leerfeldpos_GroupBox = new System.Windows.Forms.GroupBox();
            this.LFP_Halten_RadioButton = new System.Windows.Forms.RadioButton();
            this.LFP_Mitte_RadioButton = new System.Windows.Forms.RadioButton();
            this.LFP_vorne_RadioButton = new System.Windows.Forms.RadioButton();
            this.LFP_hinten_RadioButton = new System.Windows.Forms.RadioButton();
            this.LFP_Zufall_RadioButton = new System.Windows.Forms.RadioButton();
            this.Sounds_TabPage = new System.Windows.Forms.TabPage();
            this.Klangthema_GroupBox = new System.Windows.Forms.GroupBox();
            this.Klangthema_1_RadioButton = new System.Windows.Forms.RadioButton();
            this.Klangthema_2_RadioButton = new System.Windows.Forms.RadioButton();
            this.Klangthema_3_RadioButton = new System.Windows.Forms.RadioButton();
            this.Klangthema_4_RadioButton = new System.Windows.Forms.RadioButton();
            this.Lautstaerke_GroupBox = new System.Windows.Forms.GroupBox();
            this.Lautstaerke_TrackBar = new System.Windows.Forms.TrackBar();
            this.Klang_Speichern_Button = new System.Windows.Forms.Button();
            this.Klang_Laden_Button = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.Abbrechen = new System.Windows.Forms.Button();
            this.Hilfe = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.Programm_TabPage.SuspendLayout();
            this.AufrufeGroupBox.SuspendLayout();
            this.EbenenGroupBox.SuspendLayout();
            this.SpeicherbedarfGroupBox.SuspendLayout();
            this.CLifeTheaterGroupBox.SuspendLayout();
            this.Generationen_TabPage.SuspendLayout();
            this.Rechenregel_GroupBox.SuspendLayout();
            this.Schrittweite_GroupBox.SuspendLayout();
            this.Mindestzeit_GroupBox.SuspendLayout();
            this.Suchen_TabPage.SuspendLayout();
            this.Farbtiefe_Suchen_GroupBox.SuspendLayout();
            this.Gestalten_TabPage.SuspendLayout();
            this.Schrittweiten_GroupBox.SuspendLayout();
            this.Gest_Leben_GroupBox.SuspendLayout();
            this.Gest_Neue_GroupBox.SuspendLayout();
            this.Generation_GroupBox.SuspendLayout();
            this.Gest_Wechsel_GroupBox.SuspendLayout();
            this.Gest_Ende_GroupBox.SuspendLayout();
            this.Klang_TabPage.SuspendLayout();
            this.Klangtakt_GroupBox.SuspendLayout();
            this.Raumgroesse_GroupBox.SuspendLayout();
            this.Klangmodus_GroupBox.SuspendLayout();
            this.Leerfeldpos_GroupBox.SuspendLayout();
            this.Sounds_TabPage.SuspendLayout();
            this.Klangthema_GroupBox.SuspendLayout();
            this.Lautstaerke_GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Klangtakt_TrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lautstaerke_TrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Programm_TabPage);
            this.tabControl1.Controls.Add(this.Generationen_TabPage);
            this.tabControl1.Controls.Add(this.Suchen_TabPage);
            this.tabControl1.Controls.Add(this.Gestalten_TabPage);
            this.tabControl1.Controls.Add(this.Klang_TabPage);
            this.tabControl1.Controls.Add(this.Sounds_TabPage);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(620, 350);
            this.tabControl1.TabIndex = 0;
            // 
            // Programm_TabPage
            // 
            this.Programm_TabPage.Controls.Add(this.CLifeTheaterGroupBox);
            this.Programm_TabPage.Controls.Add(this.InfoButton);
            this.Programm_TabPage.Controls.Add(this.PauseButton);
            this.Programm_TabPage.Controls.Add(this.SpeicherbedarfGroupBox);
            this.Programm_TabPage.Controls.Add(this.EbenenGroupBox);
            this.Programm_TabPage.Controls.Add(this.AufrufeGroupBox);
            this.Programm_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Programm_TabPage.Name = "Programm_TabPage";
            this.Programm_TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Programm_TabPage.Size = new System.Drawing.Size(612, 324);
            this.Programm_TabPage.TabIndex = 0;
            this.Programm_TabPage.Text = "Programm";
            this.Programm_TabPage.UseVisualStyleBackColor = true;
            // 
            // AufrufeGroupBox
            // 
            this.AufrufeGroupBox.Controls.Add(this.AufrufeLabel);
            this.AufrufeGroupBox.Location = new System.Drawing.Point(12, 8);
            this.AufrufeGroupBox.Name = "AufrufeGroupBox";
            this.AufrufeGroupBox.Size = new System.Drawing.Size(400, 48);
            this.AufrufeGroupBox.TabIndex = 0;
            this.AufrufeGroupBox.TabStop = false;
            this.AufrufeGroupBox.Text = "Aufrufe je Sekunde";
            // 
            // AufrufeLabel
            // 
            this.AufrufeLabel.Location = new System.Drawing.Point(10, 20);
            this.AufrufeLabel.Name = "AufrufeLabel";
            this.AufrufeLabel.Size = new System.Drawing.Size(380, 20);
            this.AufrufeLabel.TabIndex = 0;
            this.AufrufeLabel.Text = "0";
            // 
            // EbenenGroupBox
            // 
            this.EbenenGroupBox.Controls.Add(this.EbenenLabel);
            this.EbenenGroupBox.Location = new System.Drawing.Point(12, 62);
            this.EbenenGroupBox.Name = "EbenenGroupBox";
            this.EbenenGroupBox.Size = new System.Drawing.Size(400, 48);
            this.EbenenGroupBox.TabIndex = 1;
            this.EbenenGroupBox.TabStop = false;
            this.EbenenGroupBox.Text = "Ebenen";
            // 
            // EbenenLabel
            // 
            this.EbenenLabel.Location = new System.Drawing.Point(10, 20);
            this.EbenenLabel.Name = "EbenenLabel";
            this.EbenenLabel.Size = new System.Drawing.Size(380, 20);
            this.EbenenLabel.TabIndex = 0;
            this.EbenenLabel.Text = "0";
            // 
            // SpeicherbedarfGroupBox
            // 
            this.SpeicherbedarfGroupBox.Controls.Add(this.SpeicherbedarfLabel);
            this.SpeicherbedarfGroupBox.Location = new System.Drawing.Point(12, 116);
            this.SpeicherbedarfGroupBox.Name = "SpeicherbedarfGroupBox";
            this.SpeicherbedarfGroupBox.Size = new System.Drawing.Size(400, 48);
            this.SpeicherbedarfGroupBox.TabIndex = 2;
            this.SpeicherbedarfGroupBox.TabStop = false;
            this.SpeicherbedarfGroupBox.Text = "Speicherbedarf";
            // 
            // SpeicherbedarfLabel
            // 
            this.SpeicherbedarfLabel.Location = new System.Drawing.Point(10, 20);
            this.SpeicherbedarfLabel.Name = "SpeicherbedarfLabel";
            this.SpeicherbedarfLabel.Size = new System.Drawing.Size(380, 20);
            this.SpeicherbedarfLabel.TabIndex = 0;
            this.SpeicherbedarfLabel.Text = "0.0 MB";
            // 
            // PauseButton
            // 
            this.PauseButton.Location = new System.Drawing.Point(428, 16);
            this.PauseButton.Name = "PauseButton";
            this.PauseButton.Size = new System.Drawing.Size(172, 28);
            this.PauseButton.TabIndex = 3;
            this.PauseButton.Text = "Pause";
            this.PauseButton.UseVisualStyleBackColor = true;
            this.PauseButton.Click += new System.EventHandler(this.PauseButton_Click);
            // 
            // InfoButton
            // 
            this.InfoButton.Location = new System.Drawing.Point(428, 52);
            this.InfoButton.Name = "InfoButton";
            this.InfoButton.Size = new System.Drawing.Size(172, 28);
            this.InfoButton.TabIndex = 4;
            this.InfoButton.Text = "Info";
            this.InfoButton.UseVisualStyleBackColor = true;
            this.InfoButton.Click += new System.EventHandler(this.InfoButton_Click);
            // 
            // CLifeTheaterGroupBox
            // 
            this.CLifeTheaterGroupBox.Location = new System.Drawing.Point(12, 172);
            this.CLifeTheaterGroupBox.Name = "CLifeTheaterGroupBox";
            this.CLifeTheaterGroupBox.Size = new System.Drawing.Size(588, 100);
            this.CLifeTheaterGroupBox.TabIndex = 5;
            this.CLifeTheaterGroupBox.TabStop = false;
            this.CLifeTheaterGroupBox.Text = "";
            // 
            // Generationen_TabPage
            // 
            this.Generationen_TabPage.Controls.Add(this.Mindestzeit_GroupBox);
            this.Generationen_TabPage.Controls.Add(this.Schrittweite_GroupBox);
            this.Generationen_TabPage.Controls.Add(this.Rechenregel_GroupBox);
            this.Generationen_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Generationen_TabPage.Name = "Generationen_TabPage";
            this.Generationen_TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Generationen_TabPage.Size = new System.Drawing.Size(612, 324);
            this.Generationen_TabPage.TabIndex = 1;
            this.Generationen_TabPage.Text = "Generationen";
            this.Generationen_TabPage.UseVisualStyleBackColor = true;
            // 
            // Rechenregel_GroupBox
            // 
            this.Rechenregel_GroupBox.Controls.Add(this.RR_Laden_Button);
            this.Rechenregel_GroupBox.Controls.Add(this.RR_Speichern_Button);
            this.Rechenregel_GroupBox.Controls.Add(this.RRDateiname_Label);
            this.Rechenregel_GroupBox.Controls.Add(this.Rechenregel_ComboBox);
            this.Rechenregel_GroupBox.Location = new System.Drawing.Point(12, 8);
            this.Rechenregel_GroupBox.Name = "Rechenregel_GroupBox";
            this.Rechenregel_GroupBox.Size = new System.Drawing.Size(588, 96);
            this.Rechenregel_GroupBox.TabIndex = 0;
            this.Rechenregel_GroupBox.TabStop = false;
            this.Rechenregel_GroupBox.Text = "Rechenregel";
            // 
            // Rechenregel_ComboBox
            // 
            this.Rechenregel_ComboBox.FormattingEnabled = true;
            this.Rechenregel_ComboBox.Location = new System.Drawing.Point(10, 22);
            this.Rechenregel_ComboBox.Name = "Rechenregel_ComboBox";
            this.Rechenregel_ComboBox.Size = new System.Drawing.Size(200, 21);
            this.Rechenregel_ComboBox.TabIndex = 0;
            this.Rechenregel_ComboBox.SelectedIndexChanged += new System.EventHandler(this.Rechenregel_ComboBox_SelectedIndexChanged);
            this.Rechenregel_ComboBox.LostFocus += new System.EventHandler(this.Rechenregel_ComboBox_LostFocus);
            // 
            // RRDateiname_Label
            // 
            this.RRDateiname_Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RRDateiname_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RRDateiname_Label.Location = new System.Drawing.Point(220, 22);
            this.RRDateiname_Label.Name = "RRDateiname_Label";
            this.RRDateiname_Label.Size = new System.Drawing.Size(358, 21);
            this.RRDateiname_Label.TabIndex = 1;
            this.RRDateiname_Label.Text = "";
            // 
            // RR_Speichern_Button
            // 
            this.RR_Speichern_Button.Location = new System.Drawing.Point(10, 56);
            this.RR_Speichern_Button.Name = "RR_Speichern_Button";
            this.RR_Speichern_Button.Size = new System.Drawing.Size(200, 28);
            this.RR_Speichern_Button.TabIndex = 2;
            this.RR_Speichern_Button.Text = "Speichern";
            this.RR_Speichern_Button.UseVisualStyleBackColor = true;
            this.RR_Speichern_Button.Click += new System.EventHandler(this.RR_Speichern_Button_Click);
            // 
            // RR_Laden_Button
            // 
            this.RR_Laden_Button.Location = new System.Drawing.Point(220, 56);
            this.RR_Laden_Button.Name = "RR_Laden_Button";
            this.RR_Laden_Button.Size = new System.Drawing.Size(200, 28);
            this.RR_Laden_Button.TabIndex = 3;
            this.RR_Laden_Button.Text = "Laden";
            this.RR_Laden_Button.UseVisualStyleBackColor = true;
            this.RR_Laden_Button.Click += new System.EventHandler(this.RR_Laden_Button_Click);
            // 
            // Schrittweite_GroupBox
            // 
            this.Schrittweite_GroupBox.Controls.Add(this.Schrittweite_ScrollBar);
            this.Schrittweite_GroupBox.Controls.Add(this.Schrittweite_TextBox);
            this.Schrittweite_GroupBox.Location = new System.Drawing.Point(12, 112);
            this.Schrittweite_GroupBox.Name = "Schrittweite_GroupBox";
            this.Schrittweite_GroupBox.Size = new System.Drawing.Size(588, 52);
            this.Schrittweite_GroupBox.TabIndex = 1;
            this.Schrittweite_GroupBox.TabStop = false;
            this.Schrittweite_GroupBox.Text = "Schrittweite";
            // 
            // Schrittweite_TextBox
            // 
            this.Schrittweite_TextBox.Location = new System.Drawing.Point(10, 20);
            this.Schrittweite_TextBox.Name = "Schrittweite_TextBox";
            this.Schrittweite_TextBox.Size = new System.Drawing.Size(80, 20);
            this.Schrittweite_TextBox.TabIndex = 0;
            this.Schrittweite_TextBox.LostFocus += new System.EventHandler(this.Schrittweite_TextBox_LostFocus);
            // 
            // Schrittweite_ScrollBar
            // 
            this.Schrittweite_ScrollBar.Location = new System.Drawing.Point(100, 21);
            this.Schrittweite_ScrollBar.Minimum = 0;
            this.Schrittweite_ScrollBar.Maximum = 109;
            this.Schrittweite_ScrollBar.SmallChange = 1;
            this.Schrittweite_ScrollBar.LargeChange = 10;
            this.Schrittweite_ScrollBar.Name = "Schrittweite_ScrollBar";
            this.Schrittweite_ScrollBar.Size = new System.Drawing.Size(478, 17);
            this.Schrittweite_ScrollBar.TabIndex = 1;
            this.Schrittweite_ScrollBar.ValueChanged += new System.EventHandler(this.Schrittweite_ScrollBar_ValueChanged);
            // 
            // Mindestzeit_GroupBox
            // 
            this.Mindestzeit_GroupBox.Controls.Add(this.Mindestzeit_ScrollBar);
            this.Mindestzeit_GroupBox.Controls.Add(this.Mindestzeit_TextBox);
            this.Mindestzeit_GroupBox.Location = new System.Drawing.Point(12, 172);
            this.Mindestzeit_GroupBox.Name = "Mindestzeit_GroupBox";
            this.Mindestzeit_GroupBox.Size = new System.Drawing.Size(588, 52);
            this.Mindestzeit_GroupBox.TabIndex = 2;
            this.Mindestzeit_GroupBox.TabStop = false;
            this.Mindestzeit_GroupBox.Text = "Mindestzeit";
            // 
            // Mindestzeit_TextBox
            // 
            this.Mindestzeit_TextBox.Location = new System.Drawing.Point(10, 20);
            this.Mindestzeit_TextBox.Name = "Mindestzeit_TextBox";
            this.Mindestzeit_TextBox.Size = new System.Drawing.Size(80, 20);
            this.Mindestzeit_TextBox.TabIndex = 0;
            this.Mindestzeit_TextBox.LostFocus += new System.EventHandler(this.Mindestzeit_TextBox_LostFocus);
            // 
            // Mindestzeit_ScrollBar
            // 
            this.Mindestzeit_ScrollBar.Location = new System.Drawing.Point(100, 21);
            this.Mindestzeit_ScrollBar.Minimum = 0;
            this.Mindestzeit_ScrollBar.Maximum = 5099;
            this.Mindestzeit_ScrollBar.SmallChange = 10;
            this.Mindestzeit_ScrollBar.LargeChange = 100;
            this.Mindestzeit_ScrollBar.Name = "Mindestzeit_ScrollBar";
            this.Mindestzeit_ScrollBar.Size = new System.Drawing.Size(478, 17);
            this.Mindestzeit_ScrollBar.TabIndex = 1;
            this.Mindestzeit_ScrollBar.ValueChanged += new System.EventHandler(this.Mindestzeit_ScrollBar_ValueChanged);
            // 
            // Suchen_TabPage
            // 
            this.Suchen_TabPage.Controls.Add(this.Speichern_Suchen_Button);
            this.Suchen_TabPage.Controls.Add(this.Speichern_Suchen_CheckBox);
            this.Suchen_TabPage.Controls.Add(this.Farbtiefe_Suchen_GroupBox);
            this.Suchen_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Suchen_TabPage.Name = "Suchen_TabPage";
            this.Suchen_TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Suchen_TabPage.Size = new System.Drawing.Size(612, 324);
            this.Suchen_TabPage.TabIndex = 2;
            this.Suchen_TabPage.Text = "Suchen";
            this.Suchen_TabPage.UseVisualStyleBackColor = true;
            // 
            // Farbtiefe_Suchen_GroupBox
            // 
            this.Farbtiefe_Suchen_GroupBox.Controls.Add(this.Farbtiefe_Suchen_TextBox);
            this.Farbtiefe_Suchen_GroupBox.Controls.Add(this.Farbtiefe_Suchen_ScrollBar);
            this.Farbtiefe_Suchen_GroupBox.Controls.Add(this.Farbtiefe_Suchen_Label);
            this.Farbtiefe_Suchen_GroupBox.Location = new System.Drawing.Point(12, 8);
            this.Farbtiefe_Suchen_GroupBox.Name = "Farbtiefe_Suchen_GroupBox";
            this.Farbtiefe_Suchen_GroupBox.Size = new System.Drawing.Size(588, 52);
            this.Farbtiefe_Suchen_GroupBox.TabIndex = 0;
            this.Farbtiefe_Suchen_GroupBox.TabStop = false;
            this.Farbtiefe_Suchen_GroupBox.Text = "Farbtiefe";
            // 
            // Farbtiefe_Suchen_Label
            // 
            this.Farbtiefe_Suchen_Label.Location = new System.Drawing.Point(10, 21);
            this.Farbtiefe_Suchen_Label.Name = "Farbtiefe_Suchen_Label";
            this.Farbtiefe_Suchen_Label.Size = new System.Drawing.Size(40, 17);
            this.Farbtiefe_Suchen_Label.TabIndex = 0;
            this.Farbtiefe_Suchen_Label.Text = "0 %";
            // 
            // Farbtiefe_Suchen_ScrollBar
            // 
            this.Farbtiefe_Suchen_ScrollBar.Location = new System.Drawing.Point(56, 21);
            this.Farbtiefe_Suchen_ScrollBar.Minimum = 0;
            this.Farbtiefe_Suchen_ScrollBar.Maximum = 100;
            this.Farbtiefe_Suchen_ScrollBar.SmallChange = 1;
            this.Farbtiefe_Suchen_ScrollBar.LargeChange = 1;
            this.Farbtiefe_Suchen_ScrollBar.Name = "Farbtiefe_Suchen_ScrollBar";
            this.Farbtiefe_Suchen_ScrollBar.Size = new System.Drawing.Size(432, 17);
            this.Farbtiefe_Suchen_ScrollBar.TabIndex = 1;
            this.Farbtiefe_Suchen_ScrollBar.ValueChanged += new System.EventHandler(this.Suchen_Farbtiefe_ScrollBar_ValueChanged);
            // 
            // Farbtiefe_Suchen_TextBox
            // 
            this.Farbtiefe_Suchen_TextBox.Location = new System.Drawing.Point(498, 20);
            this.Farbtiefe_Suchen_TextBox.Name = "Farbtiefe_Suchen_TextBox";
            this.Farbtiefe_Suchen_TextBox.Size = new System.Drawing.Size(80, 20);
            this.Farbtiefe_Suchen_TextBox.TabIndex = 2;
            this.Farbtiefe_Suchen_TextBox.LostFocus += new System.EventHandler(this.Suchen_Farbtiefe_TextBox_LostFocus);
            // 
            // Speichern_Suchen_CheckBox
            // 
            this.Speichern_Suchen_CheckBox.Location = new System.Drawing.Point(12, 70);
            this.Speichern_Suchen_CheckBox.Name = "Speichern_Suchen_CheckBox";
            this.Speichern_Suchen_CheckBox.Size = new System.Drawing.Size(588, 24);
            this.Speichern_Suchen_CheckBox.TabIndex = 1;
            this.Speichern_Suchen_CheckBox.Text = "Gefundene Regeln speichern";
            this.Speichern_Suchen_CheckBox.UseVisualStyleBackColor = true;
            this.Speichern_Suchen_CheckBox.Click += new System.EventHandler(this.SuchenDialogseite_CheckBox_Click);
            // 
            // Speichern_Suchen_Button
            // 
            this.Speichern_Suchen_Button.Location = new System.Drawing.Point(12, 102);
            this.Speichern_Suchen_Button.Name = "Speichern_Suchen_Button";
            this.Speichern_Suchen_Button.Size = new System.Drawing.Size(200, 28);
            this.Speichern_Suchen_Button.TabIndex = 2;
            this.Speichern_Suchen_Button.Text = "Speichern";
            this.Speichern_Suchen_Button.UseVisualStyleBackColor = true;
            this.Speichern_Suchen_Button.Click += new System.EventHandler(this.Suchen_Speichern_Button_Click);
            // 
            // Gestalten_TabPage
            // 
            this.Gestalten_TabPage.Controls.Add(this.Gest_Laden_Button);
            this.Gestalten_TabPage.Controls.Add(this.Gest_Speichern_Button);
            this.Gestalten_TabPage.Controls.Add(this.Gest_Nachfrage_CheckBox);
            this.Gestalten_TabPage.Controls.Add(this.Generation_GroupBox);
            this.Gestalten_TabPage.Controls.Add(this.Schrittweiten_GroupBox);
            this.Gestalten_TabPage.Controls.Add(this.Gest_RR_Liste_CheckBox);
            this.Gestalten_TabPage.Controls.Add(this.Gest_aktivieren_CheckBox);
            this.Gestalten_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Gestalten_TabPage.Name = "Gestalten_TabPage";
            this.Gestalten_TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Gestalten_TabPage.Size = new System.Drawing.Size(612, 324);
            this.Gestalten_TabPage.TabIndex = 3;
            this.Gestalten_TabPage.Text = "Gestalten";
            this.Gestalten_TabPage.UseVisualStyleBackColor = true;
            // 
            // Gest_aktivieren_CheckBox
            // 
            this.Gest_aktivieren_CheckBox.Location = new System.Drawing.Point(12, 6);
            this.Gest_aktivieren_CheckBox.Name = "Gest_aktivieren_CheckBox";
            this.Gest_aktivieren_CheckBox.Size = new System.Drawing.Size(588, 22);
            this.Gest_aktivieren_CheckBox.TabIndex = 0;
            this.Gest_aktivieren_CheckBox.Text = "Gestalten";
            this.Gest_aktivieren_CheckBox.UseVisualStyleBackColor = true;
            this.Gest_aktivieren_CheckBox.Click += new System.EventHandler(this.GestaltenDialogseite_CheckBox_Click);
            // 
            // Gest_RR_Liste_CheckBox
            // 
            this.Gest_RR_Liste_CheckBox.Location = new System.Drawing.Point(12, 30);
            this.Gest_RR_Liste_CheckBox.Name = "Gest_RR_Liste_CheckBox";
            this.Gest_RR_Liste_CheckBox.Size = new System.Drawing.Size(588, 22);
            this.Gest_RR_Liste_CheckBox.TabIndex = 1;
            this.Gest_RR_Liste_CheckBox.Text = "aus der Rechenregelliste";
            this.Gest_RR_Liste_CheckBox.UseVisualStyleBackColor = true;
            this.Gest_RR_Liste_CheckBox.Click += new System.EventHandler(this.GestaltenDialogseite_CheckBox_Click);
            // 
            // Schrittweiten_GroupBox
            // 
            this.Schrittweiten_GroupBox.Controls.Add(this.Gest_zufaellig_CheckBox);
            this.Schrittweiten_GroupBox.Controls.Add(this.Gest_Neue_GroupBox);
            this.Schrittweiten_GroupBox.Controls.Add(this.Gest_Leben_GroupBox);
            this.Schrittweiten_GroupBox.Location = new System.Drawing.Point(12, 56);
            this.Schrittweiten_GroupBox.Name = "Schrittweiten_GroupBox";
            this.Schrittweiten_GroupBox.Size = new System.Drawing.Size(588, 100);
            this.Schrittweiten_GroupBox.TabIndex = 2;
            this.Schrittweiten_GroupBox.TabStop = false;
            this.Schrittweiten_GroupBox.Text = "Schrittweiten";
            // 
            // Gest_Leben_GroupBox
            // 
            this.Gest_Leben_GroupBox.Controls.Add(this.Gest_Leben_ScrollBar);
            this.Gest_Leben_GroupBox.Controls.Add(this.Gest_Leben_TextBox);
            this.Gest_Leben_GroupBox.Location = new System.Drawing.Point(10, 18);
            this.Gest_Leben_GroupBox.Name = "Gest_Leben_GroupBox";
            this.Gest_Leben_GroupBox.Size = new System.Drawing.Size(278, 48);
            this.Gest_Leben_GroupBox.TabIndex = 0;
            this.Gest_Leben_GroupBox.TabStop = false;
            this.Gest_Leben_GroupBox.Text = "Leben";
            // 
            // Gest_Leben_TextBox
            // 
            this.Gest_Leben_TextBox.Location = new System.Drawing.Point(10, 20);
            this.Gest_Leben_TextBox.Name = "Gest_Leben_TextBox";
            this.Gest_Leben_TextBox.Size = new System.Drawing.Size(90, 20);
            this.Gest_Leben_TextBox.TabIndex = 0;
            this.Gest_Leben_TextBox.LostFocus += new System.EventHandler(this.Gest_Leben_TextBox_LostFocus);
            // 
            // Gest_Leben_ScrollBar
            // 
            this.Gest_Leben_ScrollBar.Location = new System.Drawing.Point(108, 21);
            this.Gest_Leben_ScrollBar.Minimum = -1;
            this.Gest_Leben_ScrollBar.Maximum = 134217728;
            this.Gest_Leben_ScrollBar.SmallChange = 1;
            this.Gest_Leben_ScrollBar.LargeChange = 1;
            this.Gest_Leben_ScrollBar.Name = "Gest_Leben_ScrollBar";
            this.Gest_Leben_ScrollBar.Size = new System.Drawing.Size(160, 17);
            this.Gest_Leben_ScrollBar.TabIndex = 1;
            this.Gest_Leben_ScrollBar.ValueChanged += new System.EventHandler(this.Gest_Leben_ScrollBar_ValueChanged);
            // 
            // Gest_Neue_GroupBox
            // 
            this.Gest_Neue_GroupBox.Controls.Add(this.Gest_Neue_ScrollBar);
            this.Gest_Neue_GroupBox.Controls.Add(this.Gest_Neue_TextBox);
            this.Gest_Neue_GroupBox.Location = new System.Drawing.Point(300, 18);
            this.Gest_Neue_GroupBox.Name = "Gest_Neue_GroupBox";
            this.Gest_Neue_GroupBox.Size = new System.Drawing.Size(278, 48);
            this.Gest_Neue_GroupBox.TabIndex = 1;
            this.Gest_Neue_GroupBox.TabStop = false;
            this.Gest_Neue_GroupBox.Text = "Neue";
            // 
            // Gest_Neue_TextBox
            // 
            this.Gest_Neue_TextBox.Location = new System.Drawing.Point(10, 20);
            this.Gest_Neue_TextBox.Name = "Gest_Neue_TextBox";
            this.Gest_Neue_TextBox.Size = new System.Drawing.Size(90, 20);
            this.Gest_Neue_TextBox.TabIndex = 0;
            this.Gest_Neue_TextBox.LostFocus += new System.EventHandler(this.Gest_Neue_TextBox_LostFocus);
            // 
            // Gest_Neue_ScrollBar
            // 
            this.Gest_Neue_ScrollBar.Location = new System.Drawing.Point(108, 21);
            this.Gest_Neue_ScrollBar.Minimum = -1;
            this.Gest_Neue_ScrollBar.Maximum = 67108864;
            this.Gest_Neue_ScrollBar.SmallChange = 1;
            this.Gest_Neue_ScrollBar.LargeChange = 1;
            this.Gest_Neue_ScrollBar.Name = "Gest_Neue_ScrollBar";
            this.Gest_Neue_ScrollBar.Size = new System.Drawing.Size(160, 17);
            this.Gest_Neue_ScrollBar.TabIndex = 1;
            this.Gest_Neue_ScrollBar.ValueChanged += new System.EventHandler(this.Gest_Neue_ScrollBar_ValueChanged);
            // 
            // Gest_zufaellig_CheckBox
            // 
            this.Gest_zufaellig_CheckBox.Location = new System.Drawing.Point(10, 72);
            this.Gest_zufaellig_CheckBox.Name = "Gest_zufaellig_CheckBox";
            this.Gest_zufaellig_CheckBox.Size = new System.Drawing.Size(568, 22);
            this.Gest_zufaellig_CheckBox.TabIndex = 2;
            this.Gest_zufaellig_CheckBox.Text = "zufällig";
            this.Gest_zufaellig_CheckBox.UseVisualStyleBackColor = true;
            this.Gest_zufaellig_CheckBox.Click += new System.EventHandler(this.GestaltenDialogseite_CheckBox_Click);
            // 
            // Generation_GroupBox
            // 
            this.Generation_GroupBox.Controls.Add(this.Gest_Ende_GroupBox);
            this.Generation_GroupBox.Controls.Add(this.Gest_Wechsel_GroupBox);
            this.Generation_GroupBox.Location = new System.Drawing.Point(12, 162);
            this.Generation_GroupBox.Name = "Generation_GroupBox";
            this.Generation_GroupBox.Size = new System.Drawing.Size(588, 74);
            this.Generation_GroupBox.TabIndex = 3;
            this.Generation_GroupBox.TabStop = false;
            this.Generation_GroupBox.Text = "Generation";
            // 
            // Gest_Wechsel_GroupBox
            // 
            this.Gest_Wechsel_GroupBox.Controls.Add(this.Gest_Wechsel_ScrollBar);
            this.Gest_Wechsel_GroupBox.Controls.Add(this.Gest_Wechsel_TextBox);
            this.Gest_Wechsel_GroupBox.Location = new System.Drawing.Point(10, 18);
            this.Gest_Wechsel_GroupBox.Name = "Gest_Wechsel_GroupBox";
            this.Gest_Wechsel_GroupBox.Size = new System.Drawing.Size(278, 48);
            this.Gest_Wechsel_GroupBox.TabIndex = 0;
            this.Gest_Wechsel_GroupBox.TabStop = false;
            this.Gest_Wechsel_GroupBox.Text = "Wechsel";
            // 
            // Gest_Wechsel_TextBox
            // 
            this.Gest_Wechsel_TextBox.Location = new System.Drawing.Point(10, 20);
            this.Gest_Wechsel_TextBox.Name = "Gest_Wechsel_TextBox";
            this.Gest_Wechsel_TextBox.Size = new System.Drawing.Size(90, 20);
            this.Gest_Wechsel_TextBox.TabIndex = 0;
            this.Gest_Wechsel_TextBox.LostFocus += new System.EventHandler(this.Gest_Wechsel_TextBox_LostFocus);
            // 
            // Gest_Wechsel_ScrollBar
            // 
            this.Gest_Wechsel_ScrollBar.Location = new System.Drawing.Point(108, 21);
            this.Gest_Wechsel_ScrollBar.Minimum = 0;
            this.Gest_Wechsel_ScrollBar.Maximum = 1000;
            this.Gest_Wechsel_ScrollBar.SmallChange = 1;
            this.Gest_Wechsel_ScrollBar.LargeChange = 1;
            this.Gest_Wechsel_ScrollBar.Name = "Gest_Wechsel_ScrollBar";
            this.Gest_Wechsel_ScrollBar.Size = new System.Drawing.Size(160, 17);
            this.Gest_Wechsel_ScrollBar.TabIndex = 1;
            this.Gest_Wechsel_ScrollBar.ValueChanged += new System.EventHandler(this.Gest_Wechsel_ScrollBar_ValueChanged);
            // 
            // Gest_Ende_GroupBox
            // 
            this.Gest_Ende_GroupBox.Controls.Add(this.Gest_Ende_ScrollBar);
            this.Gest_Ende_GroupBox.Controls.Add(this.Gest_Ende_TextBox);
            this.Gest_Ende_GroupBox.Location = new System.Drawing.Point(300, 18);
            this.Gest_Ende_GroupBox.Name = "Gest_Ende_GroupBox";
            this.Gest_Ende_GroupBox.Size = new System.Drawing.Size(278, 48);
            this.Gest_Ende_GroupBox.TabIndex = 1;
            this.Gest_Ende_GroupBox.TabStop = false;
            this.Gest_Ende_GroupBox.Text = "Ende";
            // 
            // Gest_Ende_TextBox
            // 
            this.Gest_Ende_TextBox.Location = new System.Drawing.Point(10, 20);
            this.Gest_Ende_TextBox.Name = "Gest_Ende_TextBox";
            this.Gest_Ende_TextBox.Size = new System.Drawing.Size(90, 20);
            this.Gest_Ende_TextBox.TabIndex = 0;
            this.Gest_Ende_TextBox.LostFocus += new System.EventHandler(this.Gest_Ende_TextBox_LostFocus);
            // 
            // Gest_Ende_ScrollBar
            // 
            this.Gest_Ende_ScrollBar.Location = new System.Drawing.Point(108, 21);
            this.Gest_Ende_ScrollBar.Minimum = 0;
            this.Gest_Ende_ScrollBar.Maximum = 10000;
            this.Gest_Ende_ScrollBar.SmallChange = 1;
            this.Gest_Ende_ScrollBar.LargeChange = 1;
            this.Gest_Ende_ScrollBar.Name = "Gest_Ende_ScrollBar";
            this.Gest_Ende_ScrollBar.Size = new System.Drawing.Size(160, 17);
            this.Gest_Ende_ScrollBar.TabIndex = 1;
            this.Gest_Ende_ScrollBar.ValueChanged += new System.EventHandler(this.Gest_Ende_ScrollBar_ValueChanged);
            // 
            // Gest_Nachfrage_CheckBox
            // 
            this.Gest_Nachfrage_CheckBox.Location = new System.Drawing.Point(12, 242);
            this.Gest_Nachfrage_CheckBox.Name = "Gest_Nachfrage_CheckBox";
            this.Gest_Nachfrage_CheckBox.Size = new System.Drawing.Size(588, 22);
            this.Gest_Nachfrage_CheckBox.TabIndex = 4;
            this.Gest_Nachfrage_CheckBox.Text = "Nachfrage";
            this.Gest_Nachfrage_CheckBox.UseVisualStyleBackColor = true;
            this.Gest_Nachfrage_CheckBox.Click += new System.EventHandler(this.GestaltenDialogseite_CheckBox_Click);
            // 
            // Gest_Speichern_Button
            // 
            this.Gest_Speichern_Button.Location = new System.Drawing.Point(12, 272);
            this.Gest_Speichern_Button.Name = "Gest_Speichern_Button";
            this.Gest_Speichern_Button.Size = new System.Drawing.Size(200, 28);
            this.Gest_Speichern_Button.TabIndex = 5;
            this.Gest_Speichern_Button.Text = "Speichern";
            this.Gest_Speichern_Button.UseVisualStyleBackColor = true;
            this.Gest_Speichern_Button.Click += new System.EventHandler(this.Gest_Speichern_Button_Click);
            // 
            // Gest_Laden_Button
            // 
            this.Gest_Laden_Button.Location = new System.Drawing.Point(222, 272);
            this.Gest_Laden_Button.Name = "Gest_Laden_Button";
            this.Gest_Laden_Button.Size = new System.Drawing.Size(200, 28);
            this.Gest_Laden_Button.TabIndex = 6;
            this.Gest_Laden_Button.Text = "Laden";
            this.Gest_Laden_Button.UseVisualStyleBackColor = true;
            this.Gest_Laden_Button.Click += new System.EventHandler(this.Gest_Laden_Button_Click);
            // 
            // Klang_TabPage
            // 
            this.Klang_TabPage.Controls.Add(this.Leerfeldpos_GroupBox);
            this.Klang_TabPage.Controls.Add(this.Klangmodus_GroupBox);
            this.Klang_TabPage.Controls.Add(this.Raumgroesse_GroupBox);
            this.Klang_TabPage.Controls.Add(this.Klangtakt_GroupBox);
            this.Klang_TabPage.Controls.Add(this.nur_Muster_CheckBox);
            this.Klang_TabPage.Controls.Add(this.Klang_CheckBox);
            this.Klang_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Klang_TabPage.Name = "Klang_TabPage";
            this.Klang_TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Klang_TabPage.Size = new System.Drawing.Size(612, 324);
            this.Klang_TabPage.TabIndex = 4;
            this.Klang_TabPage.Text = "Klang";
            this.Klang_TabPage.UseVisualStyleBackColor = true;
            // 
            // Klang_CheckBox
            // 
            this.Klang_CheckBox.Location = new System.Drawing.Point(12, 6);
            this.Klang_CheckBox.Name = "Klang_CheckBox";
            this.Klang_CheckBox.Size = new System.Drawing.Size(290, 22);
            this.Klang_CheckBox.TabIndex = 0;
            this.Klang_CheckBox.Text = "Klang";
            this.Klang_CheckBox.UseVisualStyleBackColor = true;
            this.Klang_CheckBox.Click += new System.EventHandler(this.KlangDialogseite_CheckBox_Click);
            // 
            // nur_Muster_CheckBox
            // 
            this.nur_Muster_CheckBox.Location = new System.Drawing.Point(12, 30);
            this.nur_Muster_CheckBox.Name = "nur_Muster_CheckBox";
            this.nur_Muster_CheckBox.Size = new System.Drawing.Size(290, 22);
            this.nur_Muster_CheckBox.TabIndex = 1;
            this.nur_Muster_CheckBox.Text = "nur Muster";
            this.nur_Muster_CheckBox.UseVisualStyleBackColor = true;
            this.nur_Muster_CheckBox.Click += new System.EventHandler(this.KlangDialogseite_CheckBox_Click);
            // 
            // Klangtakt_GroupBox
            // 
            this.Klangtakt_GroupBox.Controls.Add(this.Zellen_s_Ausgabelabel);
            this.Klangtakt_GroupBox.Controls.Add(this.Zellen_s_Textlabel);
            this.Klangtakt_GroupBox.Controls.Add(this.Klangtakt_TrackBar);
            this.Klangtakt_GroupBox.Location = new System.Drawing.Point(12, 56);
            this.Klangtakt_GroupBox.Name = "Klangtakt_GroupBox";
            this.Klangtakt_GroupBox.Size = new System.Drawing.Size(290, 98);
            this.Klangtakt_GroupBox.TabIndex = 2;
            this.Klangtakt_GroupBox.TabStop = false;
            this.Klangtakt_GroupBox.Text = "Klangtakt";
            // 
            // Klangtakt_TrackBar
            // 
            this.Klangtakt_TrackBar.Location = new System.Drawing.Point(10, 18);
            this.Klangtakt_TrackBar.Maximum = 999;
            this.Klangtakt_TrackBar.SmallChange = 10;
            this.Klangtakt_TrackBar.LargeChange = 100;
            this.Klangtakt_TrackBar.TickFrequency = 100;
            this.Klangtakt_TrackBar.Name = "Klangtakt_TrackBar";
            this.Klangtakt_TrackBar.Size = new System.Drawing.Size(270, 45);
            this.Klangtakt_TrackBar.TabIndex = 0;
            this.Klangtakt_TrackBar.ValueChanged += new System.EventHandler(this.Klangtakt_TrackBar_ValueChanged);
            // 
            // Zellen_s_Textlabel
            // 
            this.Zellen_s_Textlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Zellen_s_Textlabel.Location = new System.Drawing.Point(10, 68);
            this.Zellen_s_Textlabel.Name = "Zellen_s_Textlabel";
            this.Zellen_s_Textlabel.Size = new System.Drawing.Size(200, 20);
            this.Zellen_s_Textlabel.TabIndex = 1;
            this.Zellen_s_Textlabel.Text = "Zellen/s";
            // 
            // Zellen_s_Ausgabelabel
            // 
            this.Zellen_s_Ausgabelabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Zellen_s_Ausgabelabel.Location = new System.Drawing.Point(216, 68);
            this.Zellen_s_Ausgabelabel.Name = "Zellen_s_Ausgabelabel";
            this.Zellen_s_Ausgabelabel.Size = new System.Drawing.Size(64, 20);
            this.Zellen_s_Ausgabelabel.TabIndex = 2;
            this.Zellen_s_Ausgabelabel.Text = "";
            // 
            // Raumgroesse_GroupBox
            // 
            this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_ScrollBar);
            this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_TextBox);
            this.Raumgroesse_GroupBox.Location = new System.Drawing.Point(12, 162);
            this.Raumgroesse_GroupBox.Name = "Raumgroesse_GroupBox";
            this.Raumgroesse_GroupBox.Size = new System.Drawing.Size(290, 52);
            this.Raumgroesse_GroupBox.TabIndex = 3;
            this.Raumgroesse_GroupBox.TabStop = false;
            this.Raumgroesse_GroupBox.Text = "Raumgröße";
            // 
            // Raumgroesse_TextBox
            // 
            this.Raumgroesse_TextBox.Location = new System.Drawing.Point(10, 20);
            this.Raumgroesse_TextBox.Name = "Raumgroesse_TextBox";
            this.Raumgroesse_TextBox.Size = new System.Drawing.Size(60, 20);
            this.Raumgroesse_TextBox.TabIndex = 0;
            this.Raumgroesse_TextBox.LostFocus += new System.EventHandler(this.Raumgroesse_TextBox_LostFocus);
            // 
            // Raumgroesse_ScrollBar
            // 
            this.Raumgroesse_ScrollBar.Location = new System.Drawing.Point(80, 21);
            this.Raumgroesse_ScrollBar.Minimum = -1;
            this.Raumgroesse_ScrollBar.Maximum = 11;
            this.Raumgroesse_ScrollBar.SmallChange = 1;
            this.Raumgroesse_ScrollBar.LargeChange = 1;
            this.Raumgroesse_ScrollBar.Name = "Raumgroesse_ScrollBar";
            this.Raumgroesse_ScrollBar.Size = new System.Drawing.Size(200, 17);
            this.Raumgroesse_ScrollBar.TabIndex = 1;
            this.Raumgroesse_ScrollBar.ValueChanged += new System.EventHandler(this.Raumgroesse_ScrollBar_ValueChanged);
            // 
            // Klangmodus_GroupBox
            // 
            this.Klangmodus_GroupBox.Controls.Add(this.von_innen_RadioButton);
            this.Klangmodus_GroupBox.Controls.Add(this.von_rechts_RadioButton);
            this.Klangmodus_GroupBox.Controls.Add(this.von_unten_RadioButton);
            this.Klangmodus_GroupBox.Controls.Add(this.von_aussen_RadioButton);
            this.Klangmodus_GroupBox.Controls.Add(this.von_links_RadioButton);
            this.Klangmodus_GroupBox.Controls.Add(this.von_oben_RadioButton);
            this.Klangmodus_GroupBox.Location = new System.Drawing.Point(314, 6);
            this.Klangmodus_GroupBox.Name = "Klangmodus_GroupBox";
            this.Klangmodus_GroupBox.Size = new System.Drawing.Size(286, 158);
            this.Klangmodus_GroupBox.TabIndex = 4;
            this.Klangmodus_GroupBox.TabStop = false;
            this.Klangmodus_GroupBox.Text = "Klangmodus";
            // 
            // von_oben_RadioButton
            // 
            this.von_oben_RadioButton.Location = new System.Drawing.Point(10, 18);
            this.von_oben_RadioButton.Name = "von_oben_RadioButton";
            this.von_oben_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.von_oben_RadioButton.TabIndex = 0;
            this.von_oben_RadioButton.Text = "von oben";
            this.von_oben_RadioButton.UseVisualStyleBackColor = true;
            this.von_oben_RadioButton.Click += new System.EventHandler(this.KlangmodusRadioButton_Click);
            // 
            // von_links_RadioButton
            // 
            this.von_links_RadioButton.Location = new System.Drawing.Point(10, 40);
            this.von_links_RadioButton.Name = "von_links_RadioButton";
            this.von_links_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.von_links_RadioButton.TabIndex = 1;
            this.von_links_RadioButton.Text = "von links";
            this.von_links_RadioButton.UseVisualStyleBackColor = true;
            this.von_links_RadioButton.Click += new System.EventHandler(this.KlangmodusRadioButton_Click);
            // 
            // von_aussen_RadioButton
            // 
            this.von_aussen_RadioButton.Location = new System.Drawing.Point(10, 62);
            this.von_aussen_RadioButton.Name = "von_aussen_RadioButton";
            this.von_aussen_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.von_aussen_RadioButton.TabIndex = 2;
            this.von_aussen_RadioButton.Text = "von außen";
            this.von_aussen_RadioButton.UseVisualStyleBackColor = true;
            this.von_aussen_RadioButton.Click += new System.EventHandler(this.KlangmodusRadioButton_Click);
            // 
            // von_unten_RadioButton
            // 
            this.von_unten_RadioButton.Location = new System.Drawing.Point(10, 84);
            this.von_unten_RadioButton.Name = "von_unten_RadioButton";
            this.von_unten_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.von_unten_RadioButton.TabIndex = 3;
            this.von_unten_RadioButton.Text = "von unten";
            this.von_unten_RadioButton.UseVisualStyleBackColor = true;
            this.von_unten_RadioButton.Click += new System.EventHandler(this.KlangmodusRadioButton_Click);
            // 
            // von_rechts_RadioButton
            // 
            this.von_rechts_RadioButton.Location = new System.Drawing.Point(10, 106);
            this.von_rechts_RadioButton.Name = "von_rechts_RadioButton";
            this.von_rechts_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.von_rechts_RadioButton.TabIndex = 4;
            this.von_rechts_RadioButton.Text = "von rechts";
            this.von_rechts_RadioButton.UseVisualStyleBackColor = true;
            this.von_rechts_RadioButton.Click += new System.EventHandler(this.KlangmodusRadioButton_Click);
            // 
            // von_innen_RadioButton
            // 
            this.von_innen_RadioButton.Location = new System.Drawing.Point(10, 128);
            this.von_innen_RadioButton.Name = "von_innen_RadioButton";
            this.von_innen_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.von_innen_RadioButton.TabIndex = 5;
            this.von_innen_RadioButton.Text = "von innen";
            this.von_innen_RadioButton.UseVisualStyleBackColor = true;
            this.von_innen_RadioButton.Click += new System.EventHandler(this.KlangmodusRadioButton_Click);
            // 
            // Leerfeldpos_GroupBox
            // 
            this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_Zufall_RadioButton);
            this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_hinten_RadioButton);
            this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_vorne_RadioButton);
            this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_Mitte_RadioButton);
            this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_Halten_RadioButton);
            this.Leerfeldpos_GroupBox.Location = new System.Drawing.Point(314, 170);
            this.Leerfeldpos_GroupBox.Name = "Leerfeldpos_GroupBox";
            this.Leerfeldpos_GroupBox.Size = new System.Drawing.Size(286, 136);
            this.Leerfeldpos_GroupBox.TabIndex = 5;
            this.Leerfeldpos_GroupBox.TabStop = false;
            this.Leerfeldpos_GroupBox.Text = "Leerfeldposition";
            // 
            // LFP_Halten_RadioButton
            // 
            this.LFP_Halten_RadioButton.Location = new System.Drawing.Point(10, 18);
            this.LFP_Halten_RadioButton.Name = "LFP_Halten_RadioButton";
            this.LFP_Halten_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.LFP_Halten_RadioButton.TabIndex = 0;
            this.LFP_Halten_RadioButton.Text = "halten";
            this.LFP_Halten_RadioButton.UseVisualStyleBackColor = true;
            this.LFP_Halten_RadioButton.Click += new System.EventHandler(this.LeerfeldposRadioButton_Click);
            // 
            // LFP_Mitte_RadioButton
            // 
            this.LFP_Mitte_RadioButton.Location = new System.Drawing.Point(10, 40);
            this.LFP_Mitte_RadioButton.Name = "LFP_Mitte_RadioButton";
            this.LFP_Mitte_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.LFP_Mitte_RadioButton.TabIndex = 1;
            this.LFP_Mitte_RadioButton.Text = "Mitte";
            this.LFP_Mitte_RadioButton.UseVisualStyleBackColor = true;
            this.LFP_Mitte_RadioButton.Click += new System.EventHandler(this.LeerfeldposRadioButton_Click);
            // 
            // LFP_vorne_RadioButton
            // 
            this.LFP_vorne_RadioButton.Location = new System.Drawing.Point(10, 62);
            this.LFP_vorne_RadioButton.Name = "LFP_vorne_RadioButton";
            this.LFP_vorne_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.LFP_vorne_RadioButton.TabIndex = 2;
            this.LFP_vorne_RadioButton.Text = "vorne";
            this.LFP_vorne_RadioButton.UseVisualStyleBackColor = true;
            this.LFP_vorne_RadioButton.Click += new System.EventHandler(this.LeerfeldposRadioButton_Click);
            // 
            // LFP_hinten_RadioButton
            // 
            this.LFP_hinten_RadioButton.Location = new System.Drawing.Point(10, 84);
            this.LFP_hinten_RadioButton.Name = "LFP_hinten_RadioButton";
            this.LFP_hinten_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.LFP_hinten_RadioButton.TabIndex = 3;
            this.LFP_hinten_RadioButton.Text = "hinten";
            this.LFP_hinten_RadioButton.UseVisualStyleBackColor = true;
            this.LFP_hinten_RadioButton.Click += new System.EventHandler(this.LeerfeldposRadioButton_Click);
            // 
            // LFP_Zufall_RadioButton
            // 
            this.LFP_Zufall_RadioButton.Location = new System.Drawing.Point(10, 106);
            this.LFP_Zufall_RadioButton.Name = "LFP_Zufall_RadioButton";
            this.LFP_Zufall_RadioButton.Size = new System.Drawing.Size(266, 22);
            this.LFP_Zufall_RadioButton.TabIndex = 4;
            this.LFP_Zufall_RadioButton.Text = "Zufall";
            this.LFP_Zufall_RadioButton.UseVisualStyleBackColor = true;
            this.LFP_Zufall_RadioButton.Click += new System.EventHandler(this.LeerfeldposRadioButton_Click);
            // 
            // Sounds_TabPage
            // 
            this.Sounds_TabPage.Controls.Add(this.Klang_Laden_Button);
            this.Sounds_TabPage.Controls.Add(this.Klang_Speichern_Button);
            this.Sounds_TabPage.Controls.Add(this.Lautstaerke_GroupBox);
            this.Sounds_TabPage.Controls.Add(this.Klangthema_GroupBox);
            this.Sounds_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Sounds_TabPage.Name = "Sounds_TabPage";
            this.Sounds_TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Sounds_TabPage.Size = new System.Drawing.Size(612, 324);
            this.Sounds_TabPage.TabIndex = 5;
            this.Sounds_TabPage.Text = "Sounds";
            this.Sounds_TabPage.UseVisualStyleBackColor = true;
            // 
            // Klangthema_GroupBox
            // 
            this.Klangthema_GroupBox.Controls.Add(this.Klangthema_4_RadioButton);
            this.Klangthema_GroupBox.Controls.Add(this.Klangthema_3_RadioButton);
            this.Klangthema_GroupBox.Controls.Add(this.Klangthema_2_RadioButton);
            this.Klangthema_GroupBox.Controls.Add(this.Klangthema_1_RadioButton);
            this.Klangthema_GroupBox.Location = new System.Drawing.Point(12, 8);
            this.Klangthema_GroupBox.Name = "Klangthema_GroupBox";
            this.Klangthema_GroupBox.Size = new System.Drawing.Size(290, 120);
            this.Klangthema_GroupBox.TabIndex = 0;
            this.Klangthema_GroupBox.TabStop = false;
            this.Klangthema_GroupBox.Text = "Klangthema";
            // 
            // Klangthema_1_RadioButton
            // 
            this.Klangthema_1_RadioButton.Location = new System.Drawing.Point(10, 18);
            this.Klangthema_1_RadioButton.Name = "Klangthema_1_RadioButton";
            this.Klangthema_1_RadioButton.Size = new System.Drawing.Size(270, 22);
            this.Klangthema_1_RadioButton.TabIndex = 0;
            this.Klangthema_1_RadioButton.Text = "Klangthema 1";
            this.Klangthema_1_RadioButton.UseVisualStyleBackColor = true;
            this.Klangthema_1_RadioButton.Click += new System.EventHandler(this.KlangthemaRadioButton_Click);
            // 
            // Klangthema_2_RadioButton
            // 
            this.Klangthema_2_RadioButton.Location = new System.Drawing.Point(10, 42);
            this.Klangthema_2_RadioButton.Name = "Klangthema_2_RadioButton";
            this.Klangthema_2_RadioButton.Size = new System.Drawing.Size(270, 22);
            this.Klangthema_2_RadioButton.TabIndex = 1;
            this.Klangthema_2_RadioButton.Text = "Klangthema 2";
            this.Klangthema_2_RadioButton.UseVisualStyleBackColor = true;
            this.Klangthema_2_RadioButton.Click += new System.EventHandler(this.KlangthemaRadioButton_Click);
            // 
            // Klangthema_3_RadioButton
            // 
            this.Klangthema_3_RadioButton.Location = new System.Drawing.Point(10, 66);
            this.Klangthema_3_RadioButton.Name = "Klangthema_3_RadioButton";
            this.Klangthema_3_RadioButton.Size = new System.Drawing.Size(270, 22);
            this.Klangthema_3_RadioButton.TabIndex = 2;
            this.Klangthema_3_RadioButton.Text = "Klangthema 3";
            this.Klangthema_3_RadioButton.UseVisualStyleBackColor = true;
            this.Klangthema_3_RadioButton.Click += new System.EventHandler(this.KlangthemaRadioButton_Click);
            // 
            // Klangthema_4_RadioButton
            // 
            this.Klangthema_4_RadioButton.Location = new System.Drawing.Point(10, 90);
            this.Klangthema_4_RadioButton.Name = "Klangthema_4_RadioButton";
            this.Klangthema_4_RadioButton.Size = new System.Drawing.Size(270, 22);
            this.Klangthema_4_RadioButton.TabIndex = 3;
            this.Klangthema_4_RadioButton.Text = "Klangthema 4";
            this.Klangthema_4_RadioButton.UseVisualStyleBackColor = true;
            this.Klangthema_4_RadioButton.Click += new System.EventHandler(this.KlangthemaRadioButton_Click);
            // 
            // Lautstaerke_GroupBox
            // 
            this.Lautstaerke_GroupBox.Controls.Add(this.Lautstaerke_TrackBar);
            this.Lautstaerke_GroupBox.Location = new System.Drawing.Point(314, 8);
            this.Lautstaerke_GroupBox.Name = "Lautstaerke_GroupBox";
            this.Lautstaerke_GroupBox.Size = new System.Drawing.Size(286, 80);
            this.Lautstaerke_GroupBox.TabIndex = 1;
            this.Lautstaerke_GroupBox.TabStop = false;
            this.Lautstaerke_GroupBox.Text = "Lautstärke";
            // 
            // Lautstaerke_TrackBar
            // 
            this.Lautstaerke_TrackBar.Location = new System.Drawing.Point(10, 20);
            this.Lautstaerke_TrackBar.Minimum = -100;
            this.Lautstaerke_TrackBar.Maximum = 0;
            this.Lautstaerke_TrackBar.SmallChange = 1;
            this.Lautstaerke_TrackBar.LargeChange = 10;
            this.Lautstaerke_TrackBar.TickFrequency = 10;
            this.Lautstaerke_TrackBar.Name = "Lautstaerke_TrackBar";
            this.Lautstaerke_TrackBar.Size = new System.Drawing.Size(266, 45);
            this.Lautstaerke_TrackBar.TabIndex = 0;
            this.Lautstaerke_TrackBar.ValueChanged += new System.EventHandler(this.Lautstaerke_TrackBar_ValueChanged);
            // 
            // Klang_Speichern_Button
            // 
            this.Klang_Speichern_Button.Location = new System.Drawing.Point(12, 140);
            this.Klang_Speichern_Button.Name = "Klang_Speichern_Button";
            this.Klang_Speichern_Button.Size = new System.Drawing.Size(200, 28);
            this.Klang_Speichern_Button.TabIndex = 2;
            this.Klang_Speichern_Button.Text = "Speichern";
            this.Klang_Speichern_Button.UseVisualStyleBackColor = true;
            this.Klang_Speichern_Button.Click += new System.EventHandler(this.Klang_Speichern_Button_Click);
            // 
            // Klang_Laden_Button
            // 
            this.Klang_Laden_Button.Location = new System.Drawing.Point(222, 140);
            this.Klang_Laden_Button.Name = "Klang_Laden_Button";
            this.Klang_Laden_Button.Size = new System.Drawing.Size(200, 28);
            this.Klang_Laden_Button.TabIndex = 3;
            this.Klang_Laden_Button.Text = "Laden";
            this.Klang_Laden_Button.UseVisualStyleBackColor = true;
            this.Klang_Laden_Button.Click += new System.EventHandler(this.Klang_Laden_Button_Click);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(308, 366);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(104, 28);
            this.OK.TabIndex = 1;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // Abbrechen
            // 
            this.Abbrechen.Location = new System.Drawing.Point(416, 366);
            this.Abbrechen.Name = "Abbrechen";
            this.Abbrechen.Size = new System.Drawing.Size(104, 28);
            this.Abbrechen.TabIndex = 2;
            this.Abbrechen.Text = "Abbrechen";
            this.Abbrechen.UseVisualStyleBackColor = true;
            this.Abbrechen.Click += new System.EventHandler(this.AbbrechenButton_Click);
            // 
            // Hilfe
            // 
            this.Hilfe.Location = new System.Drawing.Point(524, 366);
            this.Hilfe.Name = "Hilfe";
            this.Hilfe.Size = new System.Drawing.Size(104, 28);
            this.Hilfe.TabIndex = 3;
            this.Hilfe.Text = "Hilfe";
            this.Hilfe.UseVisualStyleBackColor = true;
            this.Hilfe.Click += new System.EventHandler(this.HilfeButton_Click);
            // 
            // ABLAUF_DIALOG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 402);
            this.Controls.Add(this.Hilfe);
            this.Controls.Add(this.Abbrechen);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ABLAUF_DIALOG";
            this.ShowInTaskbar = false;
            this.Text = "Ablaufsteuerung";
            this.Load += new System.EventHandler(this.LoadHandler);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ABLAUF_DIALOG_HelpRequested);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F1_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ABLAUF_DIALOG_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ABLAUF_DIALOG_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.Klangtakt_TrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lautstaerke_TrackBar)).EndInit();
            this.Lautstaerke_GroupBox.ResumeLayout(false);
            this.Lautstaerke_GroupBox.PerformLayout();
            this.Klangthema_GroupBox.ResumeLayout(false);
            this.Sounds_TabPage.ResumeLayout(false);
            this.Leerfeldpos_GroupBox.ResumeLayout(false);
            this.Klangmodus_GroupBox.ResumeLayout(false);
            this.Raumgroesse_GroupBox.ResumeLayout(false);
            this.Raumgroesse_GroupBox.PerformLayout();
            this.Klangtakt_GroupBox.ResumeLayout(false);
            this.Klangtakt_GroupBox.PerformLayout();
            this.Klang_TabPage.ResumeLayout(false);
            this.Klang_TabPage.PerformLayout();
            this.Gest_Ende_GroupBox.ResumeLayout(false);
            this.Gest_Ende_GroupBox.PerformLayout();
            this.Gest_Wechsel_GroupBox.ResumeLayout(false);
            this.Gest_Wechsel_GroupBox.PerformLayout();
            this.Generation_GroupBox.ResumeLayout(false);
            this.Gest_Neue_GroupBox.ResumeLayout(false);
            this.Gest_Neue_GroupBox.PerformLayout();
            this.Gest_Leben_GroupBox.ResumeLayout(false);
            this.Gest_Leben_GroupBox.PerformLayout();
            this.Schrittweiten_GroupBox.ResumeLayout(false);
            this.Schrittweiten_GroupBox.PerformLayout();
            this.Gestalten_TabPage.ResumeLayout(false);
            this.Gestalten_TabPage.PerformLayout();
            this.Farbtiefe_Suchen_GroupBox.ResumeLayout(false);
            this.Farbtiefe_Suchen_GroupBox.PerformLayout();
            this.Suchen_TabPage.ResumeLayout(false);
            this.Suchen_TabPage.PerformLayout();
            this.Mindestzeit_GroupBox.ResumeLayout(false);
            this.Mindestzeit_GroupBox.PerformLayout();
            this.Schrittweite_GroupBox.ResumeLayout(false);
            this.Schrittweite_GroupBox.PerformLayout();
            this.Rechenregel_GroupBox.ResumeLayout(false);
            this.Generationen_TabPage.ResumeLayout(false);
            this.CLifeTheaterGroupBox.ResumeLayout(false);
            this.SpeicherbedarfGroupBox.ResumeLayout(false);
            this.EbenenGroupBox.ResumeLayout(false);
            this.AufrufeGroupBox.ResumeLayout(false);
            this.Programm_TabPage.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Monos X11-Treiber meldet F1 nicht als Hilfeanforderung (WM_HELP); dort löst die Taste sie
        /// hier aus, wie Windows es selbst tut.
        /// </summary>
        private void F1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F1 && System.Type.GetType("Mono.Runtime") != null)
            {
                this.OnHelpRequested(new System.Windows.Forms.HelpEventArgs(System.Windows.Forms.Control.MousePosition));
                e.Handled = true;
            }
        }

        #region Variablen

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Programm_TabPage;
        private System.Windows.Forms.GroupBox AufrufeGroupBox;
        private System.Windows.Forms.Label AufrufeLabel;
        private System.Windows.Forms.GroupBox EbenenGroupBox;
        private System.Windows.Forms.Label EbenenLabel;
        private System.Windows.Forms.GroupBox SpeicherbedarfGroupBox;
        private System.Windows.Forms.Label SpeicherbedarfLabel;
        private System.Windows.Forms.Button PauseButton;
        private System.Windows.Forms.Button InfoButton;
        private System.Windows.Forms.GroupBox CLifeTheaterGroupBox;
        private System.Windows.Forms.TabPage Generationen_TabPage;
        private System.Windows.Forms.GroupBox Rechenregel_GroupBox;
        private System.Windows.Forms.ComboBox Rechenregel_ComboBox;
        private System.Windows.Forms.Label RRDateiname_Label;
        private System.Windows.Forms.Button RR_Speichern_Button;
        private System.Windows.Forms.Button RR_Laden_Button;
        private System.Windows.Forms.GroupBox Schrittweite_GroupBox;
        private System.Windows.Forms.TextBox Schrittweite_TextBox;
        private System.Windows.Forms.HScrollBar Schrittweite_ScrollBar;
        private System.Windows.Forms.GroupBox Mindestzeit_GroupBox;
        private System.Windows.Forms.TextBox Mindestzeit_TextBox;
        private System.Windows.Forms.HScrollBar Mindestzeit_ScrollBar;
        private System.Windows.Forms.TabPage Suchen_TabPage;
        private System.Windows.Forms.GroupBox Farbtiefe_Suchen_GroupBox;
        private System.Windows.Forms.Label Farbtiefe_Suchen_Label;
        private System.Windows.Forms.HScrollBar Farbtiefe_Suchen_ScrollBar;
        private System.Windows.Forms.TextBox Farbtiefe_Suchen_TextBox;
        private System.Windows.Forms.CheckBox Speichern_Suchen_CheckBox;
        private System.Windows.Forms.Button Speichern_Suchen_Button;
        private System.Windows.Forms.TabPage Gestalten_TabPage;
        private System.Windows.Forms.CheckBox Gest_aktivieren_CheckBox;
        private System.Windows.Forms.CheckBox Gest_RR_Liste_CheckBox;
        private System.Windows.Forms.GroupBox Schrittweiten_GroupBox;
        private System.Windows.Forms.GroupBox Gest_Leben_GroupBox;
        private System.Windows.Forms.TextBox Gest_Leben_TextBox;
        private System.Windows.Forms.HScrollBar Gest_Leben_ScrollBar;
        private System.Windows.Forms.GroupBox Gest_Neue_GroupBox;
        private System.Windows.Forms.TextBox Gest_Neue_TextBox;
        private System.Windows.Forms.HScrollBar Gest_Neue_ScrollBar;
        private System.Windows.Forms.CheckBox Gest_zufaellig_CheckBox;
        private System.Windows.Forms.GroupBox Generation_GroupBox;
        private System.Windows.Forms.GroupBox Gest_Wechsel_GroupBox;
        private System.Windows.Forms.TextBox Gest_Wechsel_TextBox;
        private System.Windows.Forms.HScrollBar Gest_Wechsel_ScrollBar;
        private System.Windows.Forms.GroupBox Gest_Ende_GroupBox;
        private System.Windows.Forms.TextBox Gest_Ende_TextBox;
        private System.Windows.Forms.HScrollBar Gest_Ende_ScrollBar;
        private System.Windows.Forms.CheckBox Gest_Nachfrage_CheckBox;
        private System.Windows.Forms.Button Gest_Speichern_Button;
        private System.Windows.Forms.Button Gest_Laden_Button;
        private System.Windows.Forms.TabPage Klang_TabPage;
        private System.Windows.Forms.CheckBox Klang_CheckBox;
        private System.Windows.Forms.CheckBox nur_Muster_CheckBox;
        private System.Windows.Forms.GroupBox Klangtakt_GroupBox;
        private System.Windows.Forms.TrackBar Klangtakt_TrackBar;
        private System.Windows.Forms.Label Zellen_s_Textlabel;
        private System.Windows.Forms.Label Zellen_s_Ausgabelabel;
        private System.Windows.Forms.GroupBox Raumgroesse_GroupBox;
        private System.Windows.Forms.TextBox Raumgroesse_TextBox;
        private System.Windows.Forms.HScrollBar Raumgroesse_ScrollBar;
        private System.Windows.Forms.GroupBox Klangmodus_GroupBox;
        private System.Windows.Forms.RadioButton von_oben_RadioButton;
        private System.Windows.Forms.RadioButton von_links_RadioButton;
        private System.Windows.Forms.RadioButton von_aussen_RadioButton;
        private System.Windows.Forms.RadioButton von_unten_RadioButton;
        private System.Windows.Forms.RadioButton von_rechts_RadioButton;
        private System.Windows.Forms.RadioButton von_innen_RadioButton;
        private System.Windows.Forms.GroupBox Leerfeldpos_GroupBox;
        private System.Windows.Forms.RadioButton LFP_Halten_RadioButton;
        private System.Windows.Forms.RadioButton LFP_Mitte_RadioButton;
        private System.Windows.Forms.RadioButton LFP_vorne_RadioButton;
        private System.Windows.Forms.RadioButton LFP_hinten_RadioButton;
        private System.Windows.Forms.RadioButton LFP_Zufall_RadioButton;
        private System.Windows.Forms.TabPage Sounds_TabPage;
        private System.Windows.Forms.GroupBox Klangthema_GroupBox;
        private System.Windows.Forms.RadioButton Klangthema_1_RadioButton;
        private System.Windows.Forms.RadioButton Klangthema_2_RadioButton;
        private System.Windows.Forms.RadioButton Klangthema_3_RadioButton;
        private System.Windows.Forms.RadioButton Klangthema_4_RadioButton;
        private System.Windows.Forms.GroupBox Lautstaerke_GroupBox;
        private System.Windows.Forms.TrackBar Lautstaerke_TrackBar;
        private System.Windows.Forms.Button Klang_Speichern_Button;
        private System.Windows.Forms.Button Klang_Laden_Button;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Abbrechen;
        private System.Windows.Forms.Button Hilfe;
        #endregion
    }
}
