/*
 * Fixed, topmost dialog whose buttons close it through their DialogResult, so ShowDialog returns
 * the choice; Enter presses the first button and Esc the cancel one.
 */
using System;
using System.Windows.Forms;

namespace NortaZo
{
    /// <summary>
    /// Scelta dell'ambiente Cloud al primo avvio: OK = Computi in Cloud (CIC), Yes = SolraDex CPM (CPM), Cancel = nessuna scelta.
    /// </summary>
    public class Form_Computi_In_Cloud_Scelta_Indirizzo : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label LblTesto;
        private System.Windows.Forms.Button BtnCIC;
        private System.Windows.Forms.Button BtnCPM;
        private System.Windows.Forms.Button BtnAnnulla;

        public Form_Computi_In_Cloud_Scelta_Indirizzo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while the controls are set up, then resumed without forcing an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblTesto = new System.Windows.Forms.Label();
            this.BtnCIC = new System.Windows.Forms.Button();
            this.BtnCPM = new System.Windows.Forms.Button();
            this.BtnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblTesto
            // 
            this.LblTesto.Location = new System.Drawing.Point(12, 15);
            this.LblTesto.Name = "LblTesto";
            this.LblTesto.Size = new System.Drawing.Size(420, 30);
            this.LblTesto.Text = "Scegli l'ambiente Cloud a cui collegarti.\nLa scelta viene memorizzata e non sarà più richiesta.";
            // 
            // BtnCIC
            // 
            this.BtnCIC.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnCIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCIC.Location = new System.Drawing.Point(12, 60);
            this.BtnCIC.Name = "BtnCIC";
            this.BtnCIC.Size = new System.Drawing.Size(140, 24);
            this.BtnCIC.TabIndex = 0;
            this.BtnCIC.Text = "Computi in Cloud";
            // 
            // BtnCPM
            // 
            this.BtnCPM.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BtnCPM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCPM.Location = new System.Drawing.Point(158, 60);
            this.BtnCPM.Name = "BtnCPM";
            this.BtnCPM.Size = new System.Drawing.Size(140, 24);
            this.BtnCPM.TabIndex = 1;
            this.BtnCPM.Text = "SolraDex CPM";
            // 
            // BtnAnnulla
            // 
            this.BtnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnAnnulla.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAnnulla.Location = new System.Drawing.Point(342, 60);
            this.BtnAnnulla.Name = "BtnAnnulla";
            this.BtnAnnulla.Size = new System.Drawing.Size(90, 24);
            this.BtnAnnulla.TabIndex = 2;
            this.BtnAnnulla.Text = "Annulla";
            // 
            // Form_Computi_In_Cloud_Scelta_Indirizzo
            // 
            this.AcceptButton = this.BtnCIC;
            this.CancelButton = this.BtnAnnulla;
            this.ClientSize = new System.Drawing.Size(444, 96);
            this.Controls.Add(this.LblTesto);
            this.Controls.Add(this.BtnCIC);
            this.Controls.Add(this.BtnCPM);
            this.Controls.Add(this.BtnAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Computi_In_Cloud_Scelta_Indirizzo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scelta dell'ambiente Cloud";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
