/*
 * The dialog turns the current show/hide globals into preselected options, keeps the scope and
 * tariff controls consistent while the user edits, and on Applica copies the result back into the
 * globals before closing. The constructor must run InitializeComponent first, since every later
 * step reads or sets its controls. The caller then reads Scelta_Show to tell an applied choice
 * from a cancelled one.
 */
using System;
using System.Windows.Forms;
using KernelDichiarazioni;

namespace KernelShow
{
    /// <summary>
    /// Visualizza e nasconde le entità con o senza voci di EP associate. Con "Applica" scrive la scelta in
    /// Dichiarazioni_Globali: Scelta_Show, i flag Visualizza_* e Nascondi_*, Sel_Tutto (vista attiva o
    /// selezione) e il filtro per tariffa; chiudendo o annullando Scelta_Show resta vuota.
    /// </summary>
    public class Form_ShowEnt : Form
    {
        #region Private members

        private System.Windows.Forms.GroupBox GrpOperazione;
        private System.Windows.Forms.RadioButton RbNascondiAssociate;
        private System.Windows.Forms.RadioButton RbNascondiNonAssociate;
        private System.Windows.Forms.RadioButton RbVisualizzaAssociate;
        private System.Windows.Forms.RadioButton RbVisualizzaNonAssociate;
        private System.Windows.Forms.GroupBox GrpAmbito;
        private System.Windows.Forms.RadioButton RbTutto;
        private System.Windows.Forms.RadioButton RbSelezione;
        private System.Windows.Forms.CheckBox ChkFiltraPerTariffa;
        private System.Windows.Forms.ComboBox CmbTariffe;
        private System.Windows.Forms.Button BtnApplica;
        private System.Windows.Forms.Button BtnAnnulla;

        #endregion

        #region Constructor

        public Form_ShowEnt()
        {
            InitializeComponent();

            // Cleared here so that Annulla, Esc, the close box or a close during Load all leave it
            // empty; only BtnApplica_Click sets it.
            Dichiarazioni_Globali.Scelta_Show = "";
            // Only the two Nascondi options are ever preselected; a Visualizza choice is never
            // restored from the globals.
            if (Dichiarazioni_Globali.Nascondi_Entita_Non_Associate)
                RbNascondiNonAssociate.Checked = true;
            else
                RbNascondiAssociate.Checked = true;

            // Appends the selection count to the caption, e.g. 3 selected elements give "Solo gli
            // elementi selezionati (3)".
            RbSelezione.Text = RbSelezione.Text + " (" + Dichiarazioni_Globali.Qta_Show + ")";
            // With nothing selected (Qta_Show 0) the scope falls back to the whole active view,
            // and Aggiorna_Controlli then keeps RbSelezione disabled.
            if (Dichiarazioni_Globali.Qta_Show > 0)
                RbSelezione.Checked = true;
            else
                RbTutto.Checked = true;

            // Le tariffe dell'archivio corrente
            for (long i = 1; i <= Dichiarazioni_Globali.MaxEP; i++)
            {
                // TblEP is read from index 1 to MaxEP inclusive; null or blank tariffs are skipped
                // and the rest are added trimmed and once each, so " A1 " and "A1" give one entry.
                string Tariffa = Dichiarazioni_Globali.TblEP[i].Tariffa;
                if (Tariffa != null && Tariffa.Trim() != "" && !CmbTariffe.Items.Contains(Tariffa.Trim()))
                    CmbTariffe.Items.Add(Tariffa.Trim());
            }
            ChkFiltraPerTariffa.Checked = Dichiarazioni_Globali.FiltraPerTariffa;
            // Sets the text rather than a selected item, so a saved filter that is not among the
            // current tariffs still shows.
            CmbTariffe.Text = Dichiarazioni_Globali.FiltroTariffeDaVisualizzare;
            // Called once directly because the checkbox raises CheckedChanged only when its value
            // changes, so with a saved flag of false the combo's enabled state would otherwise
            // never be set.
            Aggiorna_Controlli(null, EventArgs.Empty);
        }

        #endregion

        #region Eventi

        private void Aggiorna_Controlli(object sender, EventArgs e)
        {
            // Le opzioni "Visualizza" lavorano su tutto il progetto, non sulla selezione
            bool Visualizza = RbVisualizzaAssociate.Checked || RbVisualizzaNonAssociate.Checked;
            // Forcing RbTutto also unchecks RbSelezione, since both sit in GrpAmbito.
            if (Visualizza) RbTutto.Checked = true;
            // Selection scope is offered only for the Nascondi options and only when Qta_Show is
            // above zero.
            RbSelezione.Enabled = !Visualizza && Dichiarazioni_Globali.Qta_Show > 0;
            CmbTariffe.Enabled = ChkFiltraPerTariffa.Checked;
        }

        private void BtnApplica_Click(object sender, EventArgs e)
        {
            Dichiarazioni_Globali.Visualizza_Entita_Associate = RbVisualizzaAssociate.Checked;
            Dichiarazioni_Globali.Visualizza_Entita_Non_Associate = RbVisualizzaNonAssociate.Checked;
            // Visualizzare le entità non associate nasconde quelle associate, e viceversa
            Dichiarazioni_Globali.Nascondi_Entita_Associate = RbNascondiAssociate.Checked || RbVisualizzaNonAssociate.Checked;
            Dichiarazioni_Globali.Nascondi_Entita_Non_Associate = RbNascondiNonAssociate.Checked || RbVisualizzaAssociate.Checked;
            // True means the whole active view, false only the selected elements.
            Dichiarazioni_Globali.Sel_Tutto = RbTutto.Checked;
            Dichiarazioni_Globali.FiltraPerTariffa = ChkFiltraPerTariffa.Checked;
            // The combo is editable, so this may be typed text as well as a listed tariff; it is
            // stored trimmed even when the filter is off.
            Dichiarazioni_Globali.FiltroTariffeDaVisualizzare = CmbTariffe.Text.Trim();
            Dichiarazioni_Globali.Scelta_Show = "Applica";
            Close();
        }

        private void Form_ShowEnt_Load(object sender, EventArgs e)
        {
            // When GestisciIcona returns false the dialog closes before being shown, leaving
            // Scelta_Show empty.
            if (Dichiarazioni_Globali.GestisciIcona(this, true) == false) Close();
        }

        #endregion

        #region Codice generato da Visual Studio

        private void InitializeComponent()
        {
            this.GrpOperazione = new System.Windows.Forms.GroupBox();
            this.RbNascondiAssociate = new System.Windows.Forms.RadioButton();
            this.RbNascondiNonAssociate = new System.Windows.Forms.RadioButton();
            this.RbVisualizzaAssociate = new System.Windows.Forms.RadioButton();
            this.RbVisualizzaNonAssociate = new System.Windows.Forms.RadioButton();
            this.GrpAmbito = new System.Windows.Forms.GroupBox();
            this.RbTutto = new System.Windows.Forms.RadioButton();
            this.RbSelezione = new System.Windows.Forms.RadioButton();
            this.ChkFiltraPerTariffa = new System.Windows.Forms.CheckBox();
            this.CmbTariffe = new System.Windows.Forms.ComboBox();
            this.BtnApplica = new System.Windows.Forms.Button();
            this.BtnAnnulla = new System.Windows.Forms.Button();
            this.GrpOperazione.SuspendLayout();
            this.GrpAmbito.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpOperazione
            // 
            this.GrpOperazione.Controls.Add(this.RbNascondiAssociate);
            this.GrpOperazione.Controls.Add(this.RbNascondiNonAssociate);
            this.GrpOperazione.Controls.Add(this.RbVisualizzaAssociate);
            this.GrpOperazione.Controls.Add(this.RbVisualizzaNonAssociate);
            this.GrpOperazione.Location = new System.Drawing.Point(12, 10);
            this.GrpOperazione.Name = "GrpOperazione";
            this.GrpOperazione.Size = new System.Drawing.Size(540, 116);
            this.GrpOperazione.TabIndex = 0;
            this.GrpOperazione.TabStop = false;
            this.GrpOperazione.Text = "Operazione";
            // 
            // RbNascondiAssociate
            // 
            this.RbNascondiAssociate.AutoSize = true;
            this.RbNascondiAssociate.Location = new System.Drawing.Point(12, 20);
            this.RbNascondiAssociate.Name = "RbNascondiAssociate";
            this.RbNascondiAssociate.TabIndex = 0;
            this.RbNascondiAssociate.Text = "Nascondi le entità con voci di EP associate";
            this.RbNascondiAssociate.CheckedChanged += new System.EventHandler(this.Aggiorna_Controlli);
            // 
            // RbNascondiNonAssociate
            // 
            this.RbNascondiNonAssociate.AutoSize = true;
            this.RbNascondiNonAssociate.Location = new System.Drawing.Point(12, 43);
            this.RbNascondiNonAssociate.Name = "RbNascondiNonAssociate";
            this.RbNascondiNonAssociate.TabIndex = 1;
            this.RbNascondiNonAssociate.Text = "Nascondi le entità senza voci di EP associate";
            this.RbNascondiNonAssociate.CheckedChanged += new System.EventHandler(this.Aggiorna_Controlli);
            // 
            // RbVisualizzaAssociate
            // 
            this.RbVisualizzaAssociate.AutoSize = true;
            this.RbVisualizzaAssociate.Location = new System.Drawing.Point(12, 66);
            this.RbVisualizzaAssociate.Name = "RbVisualizzaAssociate";
            this.RbVisualizzaAssociate.TabIndex = 2;
            this.RbVisualizzaAssociate.Text = "Visualizza tutte le entità con voci di EP associate (anche quelle attualmente nascoste)";
            this.RbVisualizzaAssociate.CheckedChanged += new System.EventHandler(this.Aggiorna_Controlli);
            // 
            // RbVisualizzaNonAssociate
            // 
            this.RbVisualizzaNonAssociate.AutoSize = true;
            this.RbVisualizzaNonAssociate.Location = new System.Drawing.Point(12, 89);
            this.RbVisualizzaNonAssociate.Name = "RbVisualizzaNonAssociate";
            this.RbVisualizzaNonAssociate.TabIndex = 3;
            this.RbVisualizzaNonAssociate.Text = "Visualizza tutte le entità senza voci di EP associate (anche quelle attualmente nascoste)";
            this.RbVisualizzaNonAssociate.CheckedChanged += new System.EventHandler(this.Aggiorna_Controlli);
            // 
            // GrpAmbito
            // 
            this.GrpAmbito.Controls.Add(this.RbTutto);
            this.GrpAmbito.Controls.Add(this.RbSelezione);
            this.GrpAmbito.Location = new System.Drawing.Point(12, 132);
            this.GrpAmbito.Name = "GrpAmbito";
            this.GrpAmbito.Size = new System.Drawing.Size(540, 70);
            this.GrpAmbito.TabIndex = 1;
            this.GrpAmbito.TabStop = false;
            this.GrpAmbito.Text = "Elementi";
            // 
            // RbTutto
            // 
            this.RbTutto.AutoSize = true;
            this.RbTutto.Location = new System.Drawing.Point(12, 20);
            this.RbTutto.Name = "RbTutto";
            this.RbTutto.TabIndex = 0;
            this.RbTutto.Text = "Tutti gli elementi della vista attiva";
            // 
            // RbSelezione
            // 
            this.RbSelezione.AutoSize = true;
            this.RbSelezione.Location = new System.Drawing.Point(12, 43);
            this.RbSelezione.Name = "RbSelezione";
            this.RbSelezione.TabIndex = 1;
            this.RbSelezione.Text = "Solo gli elementi selezionati";
            // 
            // ChkFiltraPerTariffa
            // 
            this.ChkFiltraPerTariffa.AutoSize = true;
            this.ChkFiltraPerTariffa.Location = new System.Drawing.Point(24, 214);
            this.ChkFiltraPerTariffa.Name = "ChkFiltraPerTariffa";
            this.ChkFiltraPerTariffa.TabIndex = 2;
            this.ChkFiltraPerTariffa.Text = "Solo le voci con tariffa:";
            this.ChkFiltraPerTariffa.CheckedChanged += new System.EventHandler(this.Aggiorna_Controlli);
            // 
            // CmbTariffe
            // 
            this.CmbTariffe.Location = new System.Drawing.Point(200, 211);
            this.CmbTariffe.Name = "CmbTariffe";
            this.CmbTariffe.Size = new System.Drawing.Size(352, 21);
            this.CmbTariffe.TabIndex = 3;
            // 
            // BtnApplica
            // 
            this.BtnApplica.Location = new System.Drawing.Point(402, 246);
            this.BtnApplica.Name = "BtnApplica";
            this.BtnApplica.Size = new System.Drawing.Size(150, 30);
            this.BtnApplica.TabIndex = 4;
            this.BtnApplica.Text = "Applica";
            this.BtnApplica.UseVisualStyleBackColor = true;
            this.BtnApplica.Click += new System.EventHandler(this.BtnApplica_Click);
            // 
            // BtnAnnulla
            // 
            this.BtnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnAnnulla.Location = new System.Drawing.Point(12, 246);
            this.BtnAnnulla.Name = "BtnAnnulla";
            this.BtnAnnulla.Size = new System.Drawing.Size(99, 30);
            this.BtnAnnulla.TabIndex = 5;
            this.BtnAnnulla.Text = "Annulla";
            this.BtnAnnulla.UseVisualStyleBackColor = true;
            // 
            // Form_ShowEnt
            // 
            this.AcceptButton = this.BtnApplica;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnAnnulla;
            this.ClientSize = new System.Drawing.Size(564, 286);
            this.Controls.Add(this.GrpOperazione);
            this.Controls.Add(this.GrpAmbito);
            this.Controls.Add(this.ChkFiltraPerTariffa);
            this.Controls.Add(this.CmbTariffe);
            this.Controls.Add(this.BtnApplica);
            this.Controls.Add(this.BtnAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ShowEnt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Computi in Cloud - Visualizza e nascondi entità";
            this.Load += new System.EventHandler(this.Form_ShowEnt_Load);
            this.GrpOperazione.ResumeLayout(false);
            this.GrpOperazione.PerformLayout();
            this.GrpAmbito.ResumeLayout(false);
            this.GrpAmbito.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
