/*
 * Shows a fixed-size about dialog with a read-only text box, an OK button that closes it, and a
 * button that opens a language-dependent web page. The language code comes from the constructor or
 * defaults to the German value. It is read only when that button is clicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel; //IContainer
using System.Diagnostics; //Process

namespace zenraTra
{
    public class UEBERDIALOG : Form
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components;
      
        // Clean up any resources being used.
        protected override void Dispose(Boolean disposing)
        {
            // Nothing in this class assigns components, so it stays null and the check skips it.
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
	        this.Ueber_TextBox = new System.Windows.Forms.TextBox();
	        this.WWW_Button = new System.Windows.Forms.Button();
	        this.OK_Button = new System.Windows.Forms.Button();
	        this.SuspendLayout();
	        // 
	        // Ueber_TextBox
	        // 
	        this.Ueber_TextBox.BackColor = System.Drawing.SystemColors.Info;
	        this.Ueber_TextBox.Cursor = System.Windows.Forms.Cursors.Default;
	        this.Ueber_TextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.Ueber_TextBox.Location = new System.Drawing.Point(12, 12);
	        this.Ueber_TextBox.Multiline = true;
	        this.Ueber_TextBox.Name = "Ueber_TextBox";
	        this.Ueber_TextBox.ReadOnly = true;
	        this.Ueber_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
	        this.Ueber_TextBox.Size = new System.Drawing.Size(230, 166);
	        this.Ueber_TextBox.TabIndex = 0;
	        this.Ueber_TextBox.TabStop = false;
	        this.Ueber_TextBox.Text = "Beschreibung";
	        this.Ueber_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
	        // 
	        // WWW_Button
	        // 
	        this.WWW_Button.Location = new System.Drawing.Point(37, 191);
	        this.WWW_Button.Name = "WWW_Button";
	        this.WWW_Button.Size = new System.Drawing.Size(54, 23);
	        this.WWW_Button.TabIndex = 1;
	        this.WWW_Button.Text = "WWW";
	        this.WWW_Button.UseVisualStyleBackColor = true;
	        this.WWW_Button.Click += new System.EventHandler(this.WWW_Button_Click);
	        // 
	        // OK_Button
	        // 
	        this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
	        this.OK_Button.Location = new System.Drawing.Point(157, 191);
	        this.OK_Button.Name = "OK_Button";
	        this.OK_Button.Size = new System.Drawing.Size(54, 23);
	        this.OK_Button.TabIndex = 2;
	        this.OK_Button.Text = "OK";
	        this.OK_Button.UseVisualStyleBackColor = true;
	        // 
	        // UEBERDIALOG
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.ClientSize = new System.Drawing.Size(254, 226);
	        this.Controls.Add(this.OK_Button);
	        this.Controls.Add(this.WWW_Button);
	        this.Controls.Add(this.Ueber_TextBox);
	        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
	        this.MaximizeBox = false;
	        this.MinimizeBox = false;
	        this.Name = "UEBERDIALOG";
	        this.ShowIcon = false;
	        this.ShowInTaskbar = false;
	        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
	        this.Text = "Ueber";
	        this.ResumeLayout(false);
	        this.PerformLayout();

        }
        #endregion
        #region Variablen

        /// <summary>
        /// OK_Button carries DialogResult.OK, so a click closes the dialog when it is shown with
        /// ShowDialog, without needing a handler.
        /// </summary>
        private Button OK_Button;
        private Button WWW_Button;
        /// <summary>
        /// Public so that the caller can fill in the about text. It starts as "Beschreibung" and
        /// cannot be edited by the user.
        /// </summary>
        public TextBox Ueber_TextBox;
        private Int32 Language = 0; // Userladung
        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor für Ueber_dialog1
        /// </summary>
        public UEBERDIALOG()
        {
            Language = (int)BasisTexte.deutsch;
            InitializeComponent();
        }  

        /// <summary>
        /// Konstruktor für Ueber_dialog1
        /// </summary>
        /// <param name="User_Language">Sprachvariable des USerinterfaces</param>
        public UEBERDIALOG(int User_Language)
        {
            Language = User_Language;
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Process.Start with a bare address leaves opening it to the shell. A language code
        /// without a matching case opens nothing. Any exception from the start is swallowed by the
        /// empty catch, so the dialog stays open.
        /// </summary>
        private void WWW_Button_Click(object sender, EventArgs e)
        {
            try
            {
                // Auswertung Jetzt Startseite für Sprache ?
                switch (Language)
                {
                    case (int)BasisTexte.deutsch:
                        Process.Start("www.softwarehaus.example/Entwicklung.htm");
                        break;
                    case (int)BasisTexte.englisch:
                        Process.Start("www.softwarehaus.example/English/Development.htm");
                        break;
                    case (int)BasisTexte.spanisch:
                        Process.Start("www.softwarehaus.example/Spanish/Development.htm");
                        break;
                    case (int)BasisTexte.portugiesisch:
                        Process.Start("www.softwarehaus.example/Portuguese/Development.htm");
                        break;
                    case (int)BasisTexte.italienisch:
                        Process.Start("www.softwarehaus.example/Italian/Development.htm");
                        break;
                    case (int)BasisTexte.franzoesisch:
                        Process.Start("www.softwarehaus.example/French/Development.htm");
                        break;
                    default: break;
                }                
            }
            catch
            {
            }
        }      
    }
}
