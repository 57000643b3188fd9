using System;
using System.Windows.Forms;
using KernelDichiarazioni;

namespace KernelID
{
    /// <summary>
    /// Etichette Id entità (Revit): inserisce le etichette sugli elementi con misurazioni della vista attiva
    /// o della selezione, oppure cancella quelle esistenti. La scelta va in Kernel.Command.Scelta_ID
    /// (Str(2966) o "Cancella", vuota con Esci), l'ambito in Sel_Tutto, la direttrice in Genera_Direttrice.
    /// </summary>
    public class RRID : Form
    {
        #region Private members

        private System.Windows.Forms.GroupBox GrpAmbito;
        private System.Windows.Forms.RadioButton RbTutto;
        private System.Windows.Forms.RadioButton RbSelezione;
        private System.Windows.Forms.CheckBox ChkDirettrice;
        private System.Windows.Forms.Button BtnInserisci;
        private System.Windows.Forms.Button BtnCancella;
        private System.Windows.Forms.Button BtnEsci;

        #endregion

        #region Constructor

        public RRID()
        {
            InitializeComponent();

            BtnInserisci.Text = Kernel_Lingua.cl.Str(2966);
            // The label shows how many elements are selected.
            RbSelezione.Text = RbSelezione.Text + " (" + Dichiarazioni_Globali.Qta_Show + ")";
            // Senza selezione resta solo la vista attiva
            if (Dichiarazioni_Globali.Qta_Show > 0)
            {
                RbSelezione.Checked = true;
            }
            else
            {
                // With nothing selected, only the active view can be chosen.
                RbSelezione.Enabled = false;
                RbTutto.Checked = true;
            }
            // The checkbox opens with the last leader setting.
            ChkDirettrice.Checked = Kernel.Command.Genera_Direttrice;
        }

        #endregion

        #region Eventi

        private void BtnInserisci_Click(object sender, EventArgs e)
        {
            // Scope and leader are saved only when inserting. Deleting sets just the choice.
            Dichiarazioni_Globali.Sel_Tutto = RbTutto.Checked;
            Kernel.Command.Genera_Direttrice = ChkDirettrice.Checked;
            // The choice is the same localized text as the button, so readers must compare against
            // Str(2966).
            Kernel.Command.Scelta_ID = Kernel_Lingua.cl.Str(2966);
            Close();
        }

        private void BtnCancella_Click(object sender, EventArgs e)
        {
            Kernel.Command.Scelta_ID = "Cancella";
            Close();
        }

        private void RRID_Load(object sender, EventArgs e)
        {
            // The dialog closes at once when GestisciIcona returns false.
            if (Dichiarazioni_Globali.GestisciIcona(this, true) == false) Close();
        }

        #endregion

        #region Codice generato da Visual Studio

        private void InitializeComponent()
        {
            this.GrpAmbito = new System.Windows.Forms.GroupBox();
            this.RbTutto = new System.Windows.Forms.RadioButton();
            this.RbSelezione = new System.Windows.Forms.RadioButton();
            this.ChkDirettrice = new System.Windows.Forms.CheckBox();
            this.BtnInserisci = new System.Windows.Forms.Button();
            this.BtnCancella = new System.Windows.Forms.Button();
            this.BtnEsci = new System.Windows.Forms.Button();
            this.GrpAmbito.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpAmbito
            // 
            this.GrpAmbito.Controls.Add(this.RbTutto);
            this.GrpAmbito.Controls.Add(this.RbSelezione);
            this.GrpAmbito.Location = new System.Drawing.Point(12, 10);
            this.GrpAmbito.Name = "GrpAmbito";
            this.GrpAmbito.Size = new System.Drawing.Size(404, 70);
            this.GrpAmbito.TabIndex = 0;
            this.GrpAmbito.TabStop = false;
            this.GrpAmbito.Text = "Elementi da etichettare";
            // 
            // RbTutto
            // 
            this.RbTutto.AutoSize = true;
            this.RbTutto.Location = new System.Drawing.Point(12, 20);
            this.RbTutto.Name = "RbTutto";
            this.RbTutto.TabIndex = 0;
            this.RbTutto.Text = "Tutti gli elementi con misurazioni nella vista attiva";
            this.RbTutto.UseVisualStyleBackColor = true;
            // 
            // RbSelezione
            // 
            this.RbSelezione.AutoSize = true;
            this.RbSelezione.Location = new System.Drawing.Point(12, 43);
            this.RbSelezione.Name = "RbSelezione";
            this.RbSelezione.TabIndex = 1;
            this.RbSelezione.Text = "Solo gli elementi selezionati";
            this.RbSelezione.UseVisualStyleBackColor = true;
            // 
            // ChkDirettrice
            // 
            this.ChkDirettrice.AutoSize = true;
            this.ChkDirettrice.Location = new System.Drawing.Point(24, 90);
            this.ChkDirettrice.Name = "ChkDirettrice";
            this.ChkDirettrice.TabIndex = 1;
            this.ChkDirettrice.Text = "Etichette con direttrice";
            this.ChkDirettrice.UseVisualStyleBackColor = true;
            // 
            // BtnInserisci
            // 
            this.BtnInserisci.Location = new System.Drawing.Point(266, 86);
            this.BtnInserisci.Name = "BtnInserisci";
            this.BtnInserisci.Size = new System.Drawing.Size(150, 30);
            this.BtnInserisci.TabIndex = 2;
            this.BtnInserisci.Text = "Inserisci etichette";
            this.BtnInserisci.UseVisualStyleBackColor = true;
            this.BtnInserisci.Click += new System.EventHandler(this.BtnInserisci_Click);
            // 
            // BtnCancella
            // 
            this.BtnCancella.Location = new System.Drawing.Point(266, 126);
            this.BtnCancella.Name = "BtnCancella";
            this.BtnCancella.Size = new System.Drawing.Size(150, 30);
            this.BtnCancella.TabIndex = 3;
            this.BtnCancella.Text = "Cancella etichette esistenti";
            this.BtnCancella.UseVisualStyleBackColor = true;
            this.BtnCancella.Click += new System.EventHandler(this.BtnCancella_Click);
            // 
            // BtnEsci
            // 
            this.BtnEsci.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnEsci.Location = new System.Drawing.Point(12, 126);
            this.BtnEsci.Name = "BtnEsci";
            this.BtnEsci.Size = new System.Drawing.Size(99, 30);
            this.BtnEsci.TabIndex = 4;
            this.BtnEsci.Text = "Esci";
            this.BtnEsci.UseVisualStyleBackColor = true;
            // 
            // RRID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnEsci;
            this.ClientSize = new System.Drawing.Size(428, 166);
            this.Controls.Add(this.GrpAmbito);
            this.Controls.Add(this.ChkDirettrice);
            this.Controls.Add(this.BtnInserisci);
            this.Controls.Add(this.BtnCancella);
            this.Controls.Add(this.BtnEsci);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RRID";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Computi in Cloud - Etichette Id entità";
            this.Load += new System.EventHandler(this.RRID_Load);
            this.GrpAmbito.ResumeLayout(false);
            this.GrpAmbito.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
