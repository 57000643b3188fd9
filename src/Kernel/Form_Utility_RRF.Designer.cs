namespace Kernel
{
    partial class Form_Utility_RRF
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Chk_OttimizzaFormule = new System.Windows.Forms.CheckBox();
            this.Chk_OttimizzaTariffe = new System.Windows.Forms.CheckBox();
            this.Btn_Prosegui = new System.Windows.Forms.Button();
            this.Btn_Chiudi = new System.Windows.Forms.Button();
            this.LblFileRrf = new System.Windows.Forms.Label();
            this.Lbl_Info = new System.Windows.Forms.Label();
            this.TxtFileRrf = new System.Windows.Forms.TextBox();
            this.Sfoglia = new System.Windows.Forms.Button();
            this.ApriFile = new System.Windows.Forms.OpenFileDialog();
            this.Chk_AzzeraParametriDiTipo = new System.Windows.Forms.CheckBox();
            this.Chk_RimuoviParametriDiTipo = new System.Windows.Forms.CheckBox();
            this.Chk_PopolaParametriDiTipo = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // Chk_OttimizzaFormule
            // 
            this.Chk_OttimizzaFormule.AutoSize = true;
            this.Chk_OttimizzaFormule.Location = new System.Drawing.Point(28, 81);
            this.Chk_OttimizzaFormule.Name = "Chk_OttimizzaFormule";
            this.Chk_OttimizzaFormule.Size = new System.Drawing.Size(619, 17);
            this.Chk_OttimizzaFormule.TabIndex = 3;
            this.Chk_OttimizzaFormule.Text = "Gestione e rimozione di tutte le 'Configurazioni delle formule' orfane e non più uilizzate in alcuna 'Famiglia', 'Istanza' o 'Materiale'";
            this.Chk_OttimizzaFormule.UseVisualStyleBackColor = true;
            this.Chk_OttimizzaFormule.CheckedChanged += new System.EventHandler(this.Chk_OttimizzaFormule_CheckedChanged);
            // 
            // Chk_OttimizzaTariffe
            // 
            this.Chk_OttimizzaTariffe.AutoSize = true;
            this.Chk_OttimizzaTariffe.Location = new System.Drawing.Point(28, 110);
            this.Chk_OttimizzaTariffe.Name = "Chk_OttimizzaTariffe";
            this.Chk_OttimizzaTariffe.Size = new System.Drawing.Size(478, 17);
            this.Chk_OttimizzaTariffe.TabIndex = 4;
            this.Chk_OttimizzaTariffe.Text = "Gestione e rimozione di tutte le 'Tariffe' (Voci di EP) orfane e non più utilizzate in alcuna 'Formula'";
            this.Chk_OttimizzaTariffe.UseVisualStyleBackColor = true;
            this.Chk_OttimizzaTariffe.CheckedChanged += new System.EventHandler(this.Chk_OttimizzaTariffe_CheckedChanged);
            // 
            // Btn_Prosegui
            // 
            this.Btn_Prosegui.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Prosegui.Location = new System.Drawing.Point(642, 251);
            this.Btn_Prosegui.Name = "Btn_Prosegui";
            this.Btn_Prosegui.Size = new System.Drawing.Size(137, 31);
            this.Btn_Prosegui.TabIndex = 0;
            this.Btn_Prosegui.Text = "Prosegui";
            this.Btn_Prosegui.UseVisualStyleBackColor = true;
            this.Btn_Prosegui.Click += new System.EventHandler(this.Btn_Prosegui_Click);
            // 
            // Btn_Chiudi
            // 
            this.Btn_Chiudi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Chiudi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Chiudi.Location = new System.Drawing.Point(25, 251);
            this.Btn_Chiudi.Name = "Btn_Chiudi";
            this.Btn_Chiudi.Size = new System.Drawing.Size(118, 31);
            this.Btn_Chiudi.TabIndex = 9;
            this.Btn_Chiudi.Text = "Chiudi";
            this.Btn_Chiudi.UseVisualStyleBackColor = true;
            // 
            // LblFileRrf
            // 
            this.LblFileRrf.AutoSize = true;
            this.LblFileRrf.Location = new System.Drawing.Point(22, 18);
            this.LblFileRrf.Name = "LblFileRrf";
            this.LblFileRrf.Size = new System.Drawing.Size(51, 13);
            this.LblFileRrf.TabIndex = 4;
            this.LblFileRrf.Text = "LblFileRrf";
            // 
            // Lbl_Info
            // 
            this.Lbl_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Info.AutoSize = true;
            this.Lbl_Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Info.Location = new System.Drawing.Point(25, 227);
            this.Lbl_Info.Name = "Lbl_Info";
            this.Lbl_Info.Size = new System.Drawing.Size(581, 13);
            this.Lbl_Info.TabIndex = 8;
            this.Lbl_Info.Text = "NOTA: Prima dell'ottimizzazione del file Rrf ne sarà fatta una copia di backup e sicurezza preventiva.";
            this.Lbl_Info.Visible = false;
            // 
            // TxtFileRrf
            // 
            this.TxtFileRrf.Location = new System.Drawing.Point(25, 43);
            this.TxtFileRrf.Name = "TxtFileRrf";
            this.TxtFileRrf.Size = new System.Drawing.Size(756, 20);
            this.TxtFileRrf.TabIndex = 1;
            // 
            // Sfoglia
            // 
            this.Sfoglia.Location = new System.Drawing.Point(749, 44);
            this.Sfoglia.Name = "Sfoglia";
            this.Sfoglia.Size = new System.Drawing.Size(30, 18);
            this.Sfoglia.TabIndex = 2;
            this.Sfoglia.Text = "• • •";
            this.Sfoglia.UseVisualStyleBackColor = true;
            this.Sfoglia.Click += new System.EventHandler(this.Sfoglia_Click);
            // 
            // Chk_AzzeraParametriDiTipo
            // 
            this.Chk_AzzeraParametriDiTipo.AutoSize = true;
            this.Chk_AzzeraParametriDiTipo.Location = new System.Drawing.Point(28, 139);
            this.Chk_AzzeraParametriDiTipo.Name = "Chk_AzzeraParametriDiTipo";
            this.Chk_AzzeraParametriDiTipo.Size = new System.Drawing.Size(440, 17);
            this.Chk_AzzeraParametriDiTipo.TabIndex = 5;
            this.Chk_AzzeraParametriDiTipo.Text = "Azzera tutti i parametri di tipo del progetto corrente (Gestiti dall'applicazione ZalviRa)";
            this.Chk_AzzeraParametriDiTipo.UseVisualStyleBackColor = true;
            this.Chk_AzzeraParametriDiTipo.CheckedChanged += new System.EventHandler(this.Chk_AzzeraParametriDiTipo_CheckedChanged);
            // 
            // Chk_RimuoviParametriDiTipo
            // 
            this.Chk_RimuoviParametriDiTipo.AutoSize = true;
            this.Chk_RimuoviParametriDiTipo.Enabled = false;
            this.Chk_RimuoviParametriDiTipo.Location = new System.Drawing.Point(28, 168);
            this.Chk_RimuoviParametriDiTipo.Name = "Chk_RimuoviParametriDiTipo";
            this.Chk_RimuoviParametriDiTipo.Size = new System.Drawing.Size(446, 17);
            this.Chk_RimuoviParametriDiTipo.TabIndex = 6;
            this.Chk_RimuoviParametriDiTipo.Text = "Rimuovi tutti i parametri di tipo dal progetto corrente (Gestiti dall'applicazione ZalviRa)";
            this.Chk_RimuoviParametriDiTipo.UseVisualStyleBackColor = true;
            // 
            // Chk_PopolaParametriDiTipo
            // 
            this.Chk_PopolaParametriDiTipo.AutoSize = true;
            this.Chk_PopolaParametriDiTipo.Location = new System.Drawing.Point(28, 197);
            this.Chk_PopolaParametriDiTipo.Name = "Chk_PopolaParametriDiTipo";
            this.Chk_PopolaParametriDiTipo.Size = new System.Drawing.Size(601, 17);
            this.Chk_PopolaParametriDiTipo.TabIndex = 7;
            this.Chk_PopolaParametriDiTipo.Text = "Azzera, popola e aggiorna massivamente tutti i parametri di tipo del progetto corrente (Gestiti dall'applicazione ZalviRa)";
            this.Chk_PopolaParametriDiTipo.UseVisualStyleBackColor = true;
            this.Chk_PopolaParametriDiTipo.CheckedChanged += new System.EventHandler(this.Chk_PopolaParametriDiTipo_CheckedChanged);
            // 
            // Form_Utility_RRF
            // 
            this.AcceptButton = this.Btn_Prosegui;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Chiudi;
            this.ClientSize = new System.Drawing.Size(800, 295);
            this.Controls.Add(this.Chk_PopolaParametriDiTipo);
            this.Controls.Add(this.Chk_RimuoviParametriDiTipo);
            this.Controls.Add(this.Chk_AzzeraParametriDiTipo);
            this.Controls.Add(this.Sfoglia);
            this.Controls.Add(this.TxtFileRrf);
            this.Controls.Add(this.Lbl_Info);
            this.Controls.Add(this.LblFileRrf);
            this.Controls.Add(this.Btn_Chiudi);
            this.Controls.Add(this.Btn_Prosegui);
            this.Controls.Add(this.Chk_OttimizzaTariffe);
            this.Controls.Add(this.Chk_OttimizzaFormule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Utility_RRF";
            this.Text = "Form_Utility_RRF";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Utility_RRF_FormClosed);
            this.Load += new System.EventHandler(this.Form_Utility_RRF_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox Chk_OttimizzaFormule;
        private System.Windows.Forms.CheckBox Chk_OttimizzaTariffe;
        private System.Windows.Forms.Button Btn_Prosegui;
        private System.Windows.Forms.Button Btn_Chiudi;
        private System.Windows.Forms.Label LblFileRrf;
        private System.Windows.Forms.Label Lbl_Info;
        private System.Windows.Forms.TextBox TxtFileRrf;
        private System.Windows.Forms.Button Sfoglia;
        private System.Windows.Forms.OpenFileDialog ApriFile;
        private System.Windows.Forms.CheckBox Chk_AzzeraParametriDiTipo;
        private System.Windows.Forms.CheckBox Chk_RimuoviParametriDiTipo;
        private System.Windows.Forms.CheckBox Chk_PopolaParametriDiTipo;
    }
}
