namespace Computi_in_Cloud
{
    partial class Form_TS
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
            this.LblFiltro = new System.Windows.Forms.Label();
            this.TxtFiltro = new System.Windows.Forms.TextBox();
            this.BtnCerca = new System.Windows.Forms.Button();
            this.LblUtente = new System.Windows.Forms.Label();
            this.GridListino = new System.Windows.Forms.DataGridView();
            this.ColCodice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDescrizione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPrezzo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblStato = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.GridListino)).BeginInit();
            this.SuspendLayout();
            // 
            // LblFiltro
            // 
            this.LblFiltro.Location = new System.Drawing.Point(10, 12);
            this.LblFiltro.Name = "LblFiltro";
            this.LblFiltro.Size = new System.Drawing.Size(60, 20);
            this.LblFiltro.Text = "Cerca:";
            // 
            // TxtFiltro
            // 
            this.TxtFiltro.Location = new System.Drawing.Point(72, 11);
            this.TxtFiltro.Name = "TxtFiltro";
            this.TxtFiltro.Size = new System.Drawing.Size(360, 20);
            this.TxtFiltro.TabIndex = 0;
            // 
            // BtnCerca
            // 
            this.BtnCerca.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCerca.Location = new System.Drawing.Point(440, 9);
            this.BtnCerca.Name = "BtnCerca";
            this.BtnCerca.Size = new System.Drawing.Size(80, 24);
            this.BtnCerca.TabIndex = 1;
            this.BtnCerca.Text = "Cerca";
            this.BtnCerca.Click += new System.EventHandler(this.BtnCerca_Click);
            // 
            // LblUtente
            // 
            this.LblUtente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblUtente.Location = new System.Drawing.Point(540, 12);
            this.LblUtente.Name = "LblUtente";
            this.LblUtente.Size = new System.Drawing.Size(330, 20);
            this.LblUtente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GridListino
            // 
            this.GridListino.AllowUserToAddRows = false;
            this.GridListino.AllowUserToDeleteRows = false;
            this.GridListino.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GridListino.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ColCodice, this.ColDescrizione, this.ColUM, this.ColPrezzo });
            this.GridListino.Location = new System.Drawing.Point(10, 40);
            this.GridListino.Name = "GridListino";
            this.GridListino.ReadOnly = true;
            this.GridListino.RowHeadersVisible = false;
            this.GridListino.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridListino.Size = new System.Drawing.Size(860, 390);
            this.GridListino.TabIndex = 2;
            this.GridListino.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridListino_MouseDown);
            // 
            // ColCodice
            // 
            this.ColCodice.HeaderText = "Codice";
            this.ColCodice.Name = "ColCodice";
            this.ColCodice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColCodice.Width = 110;
            // 
            // ColDescrizione
            // 
            this.ColDescrizione.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColDescrizione.HeaderText = "Descrizione";
            this.ColDescrizione.Name = "ColDescrizione";
            this.ColDescrizione.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColUM
            // 
            this.ColUM.HeaderText = "UM";
            this.ColUM.Name = "ColUM";
            this.ColUM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColUM.Width = 50;
            // 
            // ColPrezzo
            // 
            this.ColPrezzo.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColPrezzo.HeaderText = "Prezzo";
            this.ColPrezzo.Name = "ColPrezzo";
            this.ColPrezzo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColPrezzo.Width = 80;
            // 
            // LblStato
            // 
            this.LblStato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblStato.Location = new System.Drawing.Point(10, 434);
            this.LblStato.Name = "LblStato";
            this.LblStato.Size = new System.Drawing.Size(400, 20);
            // 
            // Form_TS
            // 
            this.AcceptButton = this.BtnCerca;
            this.ClientSize = new System.Drawing.Size(880, 460);
            this.Controls.Add(this.LblFiltro);
            this.Controls.Add(this.TxtFiltro);
            this.Controls.Add(this.BtnCerca);
            this.Controls.Add(this.LblUtente);
            this.Controls.Add(this.GridListino);
            this.Controls.Add(this.LblStato);
            this.Name = "Form_TS";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Computi in Cloud - Listino";
            this.Load += new System.EventHandler(this.Form_TS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridListino)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LblFiltro;
        private System.Windows.Forms.TextBox TxtFiltro;
        private System.Windows.Forms.Button BtnCerca;
        private System.Windows.Forms.Label LblUtente;
        private System.Windows.Forms.DataGridView GridListino;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCodice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDescrizione;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPrezzo;
        private System.Windows.Forms.Label LblStato;
    }
}
