using global::System.Drawing;
using global::System.Windows.Forms;

namespace Kernel
{

    public partial class Form_Project_Explorer
    {
        private System.ComponentModel.IContainer components = null;

        private Label Lbl_Scelta_Modalità;
        private ComboBox Cmb_Scelta_Modalità;
        private Button Btn_Essci;
        private Button Btn_Evidenza;
        private TreeView Elenco;
        private Button BtnRestringiTutto;
        private Button BtnEspandiTutto;
        private Button BtnModifica;
        private Button BtnRimuovi;
        private Button BtnRinomina;
        private CheckBox ChkFamiglie;
        private CheckBox ChkIstanze;
        private CheckBox ChkMateriali;
        private CheckBox ChkGlobali;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Lbl_Scelta_Modalità = new Label();
            Cmb_Scelta_Modalità = new ComboBox();
            Btn_Essci = new Button();
            Btn_Evidenza = new Button();
            Elenco = new TreeView();
            BtnRestringiTutto = new Button();
            BtnEspandiTutto = new Button();
            BtnModifica = new Button();
            BtnRimuovi = new Button();
            BtnRinomina = new Button();
            ChkFamiglie = new CheckBox();
            ChkIstanze = new CheckBox();
            ChkMateriali = new CheckBox();
            ChkGlobali = new CheckBox();
            SuspendLayout();
            // 
            // Lbl_Scelta_Modalità
            // 
            Lbl_Scelta_Modalità.AutoSize = true;
            Lbl_Scelta_Modalità.Location = new Point(13, 17);
            Lbl_Scelta_Modalità.Name = "Lbl_Scelta_Modalità";
            Lbl_Scelta_Modalità.Size = new Size(252, 13);
            Lbl_Scelta_Modalità.TabIndex = 0;
            Lbl_Scelta_Modalità.Text = "Modalità di navigazione ed interrogazioni disponibili: ";
            // 
            // Cmb_Scelta_Modalità
            // 
            Cmb_Scelta_Modalità.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            Cmb_Scelta_Modalità.DropDownStyle = ComboBoxStyle.DropDownList;
            Cmb_Scelta_Modalità.FormattingEnabled = true;
            Cmb_Scelta_Modalità.Location = new Point(289, 14);
            Cmb_Scelta_Modalità.Name = "Cmb_Scelta_Modalità";
            Cmb_Scelta_Modalità.Size = new Size(499, 21);
            Cmb_Scelta_Modalità.TabIndex = 1;
            Cmb_Scelta_Modalità.SelectedIndexChanged += Cmb_Scelta_Modalità_SelectedIndexChanged;
            // 
            // Btn_Essci
            // 
            Btn_Essci.Anchor = AnchorStyles.Bottom;
            Btn_Essci.BackColor = SystemColors.Control;
            Btn_Essci.DialogResult = DialogResult.Cancel;
            Btn_Essci.Location = new Point(16, 411);
            Btn_Essci.Name = "Btn_Essci";
            Btn_Essci.Size = new Size(69, 27);
            Btn_Essci.TabIndex = 3;
            Btn_Essci.Text = "Esci";
            Btn_Essci.UseVisualStyleBackColor = false;
            // 
            // Btn_Evidenza
            // 
            Btn_Evidenza.Anchor = AnchorStyles.Bottom;
            Btn_Evidenza.Location = new Point(717, 411);
            Btn_Evidenza.Name = "Btn_Evidenza";
            Btn_Evidenza.Size = new Size(69, 27);
            Btn_Evidenza.TabIndex = 0;
            Btn_Evidenza.Text = "Evidenzia";
            Btn_Evidenza.UseVisualStyleBackColor = true;
            Btn_Evidenza.Click += Btn_Evidenza_Click;
            // 
            // Elenco
            // 
            Elenco.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            Elenco.Location = new Point(19, 45);
            Elenco.Name = "Elenco";
            Elenco.Size = new Size(767, 357);
            Elenco.TabIndex = 2;
            Elenco.AfterSelect += Elenco_AfterSelect;
            // 
            // BtnRestringiTutto
            // 
            BtnRestringiTutto.Anchor = AnchorStyles.Bottom;
            BtnRestringiTutto.BackColor = SystemColors.Control;
            BtnRestringiTutto.Location = new Point(85, 411);
            BtnRestringiTutto.Margin = new Padding(2);
            BtnRestringiTutto.Name = "BtnRestringiTutto";
            BtnRestringiTutto.Size = new Size(69, 27);
            BtnRestringiTutto.TabIndex = 4;
            BtnRestringiTutto.Text = "Restringi";
            BtnRestringiTutto.UseVisualStyleBackColor = false;
            BtnRestringiTutto.Click += BtnRestringiTutto_Click;
            // 
            // BtnEspandiTutto
            // 
            BtnEspandiTutto.Anchor = AnchorStyles.Bottom;
            BtnEspandiTutto.BackColor = SystemColors.Control;
            BtnEspandiTutto.Location = new Point(154, 411);
            BtnEspandiTutto.Margin = new Padding(2);
            BtnEspandiTutto.Name = "BtnEspandiTutto";
            BtnEspandiTutto.Size = new Size(69, 27);
            BtnEspandiTutto.TabIndex = 5;
            BtnEspandiTutto.Text = "Espandi";
            BtnEspandiTutto.UseVisualStyleBackColor = false;
            BtnEspandiTutto.Click += BtnEspandiTutto_Click;
            // 
            // BtnModifica
            // 
            BtnModifica.Anchor = AnchorStyles.Bottom;
            BtnModifica.BackColor = SystemColors.Control;
            BtnModifica.Location = new Point(223, 411);
            BtnModifica.Margin = new Padding(2);
            BtnModifica.Name = "BtnModifica";
            BtnModifica.Size = new Size(69, 27);
            BtnModifica.TabIndex = 6;
            BtnModifica.Text = "Modifica";
            BtnModifica.UseVisualStyleBackColor = false;
            // 
            // BtnRimuovi
            // 
            BtnRimuovi.Anchor = AnchorStyles.Bottom;
            BtnRimuovi.BackColor = SystemColors.Control;
            BtnRimuovi.Location = new Point(292, 411);
            BtnRimuovi.Margin = new Padding(2);
            BtnRimuovi.Name = "BtnRimuovi";
            BtnRimuovi.Size = new Size(69, 27);
            BtnRimuovi.TabIndex = 7;
            BtnRimuovi.Text = "Rimuovi";
            BtnRimuovi.UseVisualStyleBackColor = false;
            // 
            // BtnRinomina
            // 
            BtnRinomina.Anchor = AnchorStyles.Bottom;
            BtnRinomina.BackColor = SystemColors.Control;
            BtnRinomina.Location = new Point(361, 411);
            BtnRinomina.Margin = new Padding(2);
            BtnRinomina.Name = "BtnRinomina";
            BtnRinomina.Size = new Size(69, 27);
            BtnRinomina.TabIndex = 8;
            BtnRinomina.Text = "Rinomina";
            BtnRinomina.UseVisualStyleBackColor = false;
            // 
            // ChkFamiglie
            // 
            ChkFamiglie.Anchor = AnchorStyles.Bottom;
            ChkFamiglie.AutoSize = true;
            ChkFamiglie.Checked = true;
            ChkFamiglie.CheckState = CheckState.Checked;
            ChkFamiglie.Location = new Point(444, 417);
            ChkFamiglie.Name = "ChkFamiglie";
            ChkFamiglie.Size = new Size(64, 17);
            ChkFamiglie.TabIndex = 9;
            ChkFamiglie.Text = "Famiglie";
            ChkFamiglie.UseVisualStyleBackColor = true;
            ChkFamiglie.CheckedChanged += ChkFamiglie_CheckedChanged;
            // 
            // ChkIstanze
            // 
            ChkIstanze.Anchor = AnchorStyles.Bottom;
            ChkIstanze.AutoSize = true;
            ChkIstanze.Checked = true;
            ChkIstanze.CheckState = CheckState.Checked;
            ChkIstanze.Location = new Point(514, 417);
            ChkIstanze.Name = "ChkIstanze";
            ChkIstanze.Size = new Size(60, 17);
            ChkIstanze.TabIndex = 10;
            ChkIstanze.Text = "Istanze";
            ChkIstanze.UseVisualStyleBackColor = true;
            ChkIstanze.CheckedChanged += ChkIstanze_CheckedChanged;
            // 
            // ChkMateriali
            // 
            ChkMateriali.Anchor = AnchorStyles.Bottom;
            ChkMateriali.AutoSize = true;
            ChkMateriali.Checked = true;
            ChkMateriali.CheckState = CheckState.Checked;
            ChkMateriali.Location = new Point(580, 417);
            ChkMateriali.Name = "ChkMateriali";
            ChkMateriali.Size = new Size(65, 17);
            ChkMateriali.TabIndex = 11;
            ChkMateriali.Text = "Materiali";
            ChkMateriali.UseVisualStyleBackColor = true;
            ChkMateriali.CheckedChanged += ChkMateriali_CheckedChanged;
            // 
            // ChkGlobali
            // 
            ChkGlobali.Anchor = AnchorStyles.Bottom;
            ChkGlobali.AutoSize = true;
            ChkGlobali.Checked = true;
            ChkGlobali.CheckState = CheckState.Checked;
            ChkGlobali.Location = new Point(651, 417);
            ChkGlobali.Name = "ChkGlobali";
            ChkGlobali.Size = new Size(58, 17);
            ChkGlobali.TabIndex = 12;
            ChkGlobali.Text = "Globali";
            ChkGlobali.UseVisualStyleBackColor = true;
            ChkGlobali.CheckedChanged += ChkGlobali_CheckedChanged;
            // 
            // Form_Project_Explorer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Btn_Essci;
            ClientSize = new Size(800, 450);
            Controls.Add(ChkGlobali);
            Controls.Add(ChkMateriali);
            Controls.Add(ChkIstanze);
            Controls.Add(ChkFamiglie);
            Controls.Add(BtnRinomina);
            Controls.Add(BtnRimuovi);
            Controls.Add(BtnModifica);
            Controls.Add(BtnRestringiTutto);
            Controls.Add(BtnEspandiTutto);
            Controls.Add(Elenco);
            Controls.Add(Btn_Evidenza);
            Controls.Add(Btn_Essci);
            Controls.Add(Cmb_Scelta_Modalità);
            Controls.Add(Lbl_Scelta_Modalità);
            MinimizeBox = false;
            MinimumSize = new Size(816, 489);
            Name = "Form_Project_Explorer";
            Text = "Project_Explorer";
            Load += Form_Project_Explorer_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
