using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Kernel
{
    public partial class Form_Elenco_Dimensioni_MEP
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private IContainer components;

        internal System.Windows.Forms.Button BtnAnnulla;
        internal System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Label Lbl_Info_1;
        private CheckedListBox ListaValori;
        internal System.Windows.Forms.Button Seleziona;
        internal System.Windows.Forms.Button Deseleziona;
        private System.Windows.Forms.Label Lbl_FamigliaMEP;
        private System.Windows.Forms.Label Lbl_Valore_Mancante_1;
        private System.Windows.Forms.Label LblLarghezze;
        private System.Windows.Forms.ComboBox CmbLarghezze;
        private System.Windows.Forms.Label LblAltezze;
        internal System.Windows.Forms.Button BtnAzzeraTutto;
        private ToolTip toolTip1;
        private System.Windows.Forms.Label Lbl_Misure;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">Se è true, libera le risorse gestite; in caso contrario, libera solo le risorse non gestite.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {

            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Elenco_Dimensioni_MEP));
            this.BtnAnnulla = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.Lbl_Info_1 = new System.Windows.Forms.Label();
            this.ListaValori = new System.Windows.Forms.CheckedListBox();
            this.Seleziona = new System.Windows.Forms.Button();
            this.Deseleziona = new System.Windows.Forms.Button();
            this.Lbl_FamigliaMEP = new System.Windows.Forms.Label();
            this.Lbl_Valore_Mancante_1 = new System.Windows.Forms.Label();
            this.LblLarghezze = new System.Windows.Forms.Label();
            this.CmbLarghezze = new System.Windows.Forms.ComboBox();
            this.LblAltezze = new System.Windows.Forms.Label();
            this.BtnAzzeraTutto = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Lbl_Misure = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnAnnulla
            // 
            this.BtnAnnulla.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.BtnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnAnnulla.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAnnulla.ForeColor = System.Drawing.Color.Black;
            this.BtnAnnulla.Location = new System.Drawing.Point(12, 262);
            this.BtnAnnulla.Name = "BtnAnnulla";
            this.BtnAnnulla.Size = new System.Drawing.Size(50, 30);
            this.BtnAnnulla.TabIndex = 3;
            this.BtnAnnulla.Text = "&Esci";
            this.toolTip1.SetToolTip(this.BtnAnnulla, " Esce dal dialogo e NON include nella misurazione attiva le dimensioni selezionate" +
        " ");
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = ((AnchorStyles)(((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right))));
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnOk.ForeColor = System.Drawing.Color.Black;
            this.BtnOk.Location = new System.Drawing.Point(439, 262);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(48, 30);
            this.BtnOk.TabIndex = 0;
            this.BtnOk.Text = "&Ok";
            this.toolTip1.SetToolTip(this.BtnOk, " Esce dal dialogo e include nella misurazione attiva le dimensioni selezionate ");
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // Lbl_Info_1
            // 
            this.Lbl_Info_1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Lbl_Info_1.Location = new System.Drawing.Point(6, 1);
            this.Lbl_Info_1.Name = "Lbl_Info_1";
            this.Lbl_Info_1.Size = new System.Drawing.Size(489, 39);
            this.Lbl_Info_1.TabIndex = 12;
            this.Lbl_Info_1.Text = "Selezionare i valori che si intendono associare alla misurazione in editazione";
            this.Lbl_Info_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ListaValori
            // 
            this.ListaValori.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.ListaValori.BackColor = System.Drawing.Color.Lavender;
            this.ListaValori.CheckOnClick = true;
            this.ListaValori.ColumnWidth = 125;
            this.ListaValori.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListaValori.FormattingEnabled = true;
            this.ListaValori.Location = new System.Drawing.Point(12, 91);
            this.ListaValori.MultiColumn = true;
            this.ListaValori.Name = "ListaValori";
            this.ListaValori.Size = new System.Drawing.Size(475, 139);
            this.ListaValori.Sorted = true;
            this.ListaValori.TabIndex = 2;
            this.toolTip1.SetToolTip(this.ListaValori, " Selezionare le dimensioni da includere nella misurazione attiva ");
            this.ListaValori.SelectedValueChanged += new System.EventHandler(this.ListaValori_SelectedValueChanged);
            // 
            // Seleziona
            // 
            this.Seleziona.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.Seleziona.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seleziona.ForeColor = System.Drawing.Color.Black;
            this.Seleziona.Location = new System.Drawing.Point(68, 262);
            this.Seleziona.Name = "Seleziona";
            this.Seleziona.Size = new System.Drawing.Size(26, 30);
            this.Seleziona.TabIndex = 4;
            this.Seleziona.Text = "+";
            this.toolTip1.SetToolTip(this.Seleziona, " Seleziona tutte le dimesioni nella lista attiva ");
            this.Seleziona.Click += new System.EventHandler(this.Seleziona_Click);
            // 
            // Deseleziona
            // 
            this.Deseleziona.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.Deseleziona.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Deseleziona.ForeColor = System.Drawing.Color.Black;
            this.Deseleziona.Location = new System.Drawing.Point(98, 262);
            this.Deseleziona.Name = "Deseleziona";
            this.Deseleziona.Size = new System.Drawing.Size(26, 30);
            this.Deseleziona.TabIndex = 5;
            this.Deseleziona.Text = "-";
            this.toolTip1.SetToolTip(this.Deseleziona, " Deseleziona tutte le dimesioni attualmente selezionate nella lista attiva ");
            this.Deseleziona.Click += new System.EventHandler(this.Deseleziona_Click);
            // 
            // Lbl_FamigliaMEP
            // 
            this.Lbl_FamigliaMEP.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Lbl_FamigliaMEP.Location = new System.Drawing.Point(14, 240);
            this.Lbl_FamigliaMEP.Name = "Lbl_FamigliaMEP";
            this.Lbl_FamigliaMEP.Size = new System.Drawing.Size(470, 17);
            this.Lbl_FamigliaMEP.TabIndex = 17;
            this.Lbl_FamigliaMEP.Text = "Famiglia MEP";
            this.Lbl_FamigliaMEP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Valore_Mancante_1
            // 
            this.Lbl_Valore_Mancante_1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Lbl_Valore_Mancante_1.Location = new System.Drawing.Point(6, 3);
            this.Lbl_Valore_Mancante_1.Name = "Lbl_Valore_Mancante_1";
            this.Lbl_Valore_Mancante_1.Size = new System.Drawing.Size(489, 21);
            this.Lbl_Valore_Mancante_1.TabIndex = 18;
            this.Lbl_Valore_Mancante_1.Text = "L\'entità MEP selezionata non rientra tra quelle gestite oppure non è una entità " +
    " MEP valida";
            this.Lbl_Valore_Mancante_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_Valore_Mancante_1.Visible = false;
            // 
            // LblLarghezze
            // 
            this.LblLarghezze.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.LblLarghezze.Location = new System.Drawing.Point(3, 30);
            this.LblLarghezze.Name = "LblLarghezze";
            this.LblLarghezze.Size = new System.Drawing.Size(384, 18);
            this.LblLarghezze.TabIndex = 19;
            this.LblLarghezze.Text = "Elenco delle LARGHEZZE disponibili (sono consentite selezioni multiple):";
            this.LblLarghezze.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblLarghezze.Visible = false;
            // 
            // CmbLarghezze
            // 
            this.CmbLarghezze.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CmbLarghezze.FormattingEnabled = true;
            this.CmbLarghezze.Location = new System.Drawing.Point(388, 30);
            this.CmbLarghezze.Name = "CmbLarghezze";
            this.CmbLarghezze.Size = new System.Drawing.Size(98, 21);
            this.CmbLarghezze.TabIndex = 1;
            this.toolTip1.SetToolTip(this.CmbLarghezze, " Consente la selezione della \'Larghezza\' da prendere in considerazione ");
            this.CmbLarghezze.Visible = false;
            this.CmbLarghezze.SelectedIndexChanged += new System.EventHandler(this.CmbLarghezze_SelectedIndexChanged);
            // 
            // LblAltezze
            // 
            this.LblAltezze.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.LblAltezze.Location = new System.Drawing.Point(12, 53);
            this.LblAltezze.Name = "LblAltezze";
            this.LblAltezze.Size = new System.Drawing.Size(475, 18);
            this.LblAltezze.TabIndex = 21;
            this.LblAltezze.Text = "Lista dei DIAMETRI (sono consentite selezioni multiple);";
            this.LblAltezze.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnAzzeraTutto
            // 
            this.BtnAzzeraTutto.Anchor = ((AnchorStyles)(((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right))));
            this.BtnAzzeraTutto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAzzeraTutto.ForeColor = System.Drawing.Color.Black;
            this.BtnAzzeraTutto.Location = new System.Drawing.Point(319, 262);
            this.BtnAzzeraTutto.Name = "BtnAzzeraTutto";
            this.BtnAzzeraTutto.Size = new System.Drawing.Size(114, 30);
            this.BtnAzzeraTutto.TabIndex = 6;
            this.BtnAzzeraTutto.Text = "Azzera tutti i valori";
            this.toolTip1.SetToolTip(this.BtnAzzeraTutto, " Azzera TUTTE le Larghezze ed Altezze attualmente configurate ");
            this.BtnAzzeraTutto.Click += new System.EventHandler(this.BtnAzzeraTutto_Click);
            // 
            // Lbl_Misure
            // 
            this.Lbl_Misure.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Lbl_Misure.Location = new System.Drawing.Point(130, 266);
            this.Lbl_Misure.Name = "Lbl_Misure";
            this.Lbl_Misure.Size = new System.Drawing.Size(183, 21);
            this.Lbl_Misure.TabIndex = 22;
            this.Lbl_Misure.Text = "Misure";
            this.Lbl_Misure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form_Elenco_Dimensioni_MEP
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnAnnulla;
            this.ClientSize = new System.Drawing.Size(500, 310);
            this.Controls.Add(this.Lbl_Valore_Mancante_1);
            this.Controls.Add(this.Lbl_Misure);
            this.Controls.Add(this.BtnAzzeraTutto);
            this.Controls.Add(this.BtnAnnulla);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LblAltezze);
            this.Controls.Add(this.CmbLarghezze);
            this.Controls.Add(this.LblLarghezze);
            this.Controls.Add(this.Deseleziona);
            this.Controls.Add(this.Seleziona);
            this.Controls.Add(this.ListaValori);
            this.Controls.Add(this.Lbl_Info_1);
            this.Controls.Add(this.Lbl_FamigliaMEP);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(999, 899);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(516, 349);
            this.Name = "Form_Elenco_Dimensioni_MEP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Elenco Dimensioni MEP abbinabili alla misurazione";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Elenco_Dimensioni_MEP_FormClosed);
            this.Load += new System.EventHandler(this.Form_Elenco_Dimensioni_MEP_Load);
            this.ResumeLayout(false);

        }
    }
}
