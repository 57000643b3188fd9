namespace KernelDG
{
    partial class Form_Dati_Generali
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Form_Dati_Generali ) );
            this.line1 = new System.Windows.Forms.Label();
            this.BtnSalva = new System.Windows.Forms.Button();
            this.BtnChiudi = new System.Windows.Forms.Button();
            this.lblComune = new System.Windows.Forms.Label();
            this.txtComune = new System.Windows.Forms.TextBox();
            this.txtProvincia = new System.Windows.Forms.TextBox();
            this.lblProvincia = new System.Windows.Forms.Label();
            this.txtOperatore = new System.Windows.Forms.TextBox();
            this.lblOperatore = new System.Windows.Forms.Label();
            this.txtOggetto = new System.Windows.Forms.TextBox();
            this.lblOggetto = new System.Windows.Forms.Label();
            this.txtCommittente = new System.Windows.Forms.TextBox();
            this.txtParteOpera = new System.Windows.Forms.TextBox();
            this.lblParteOpera = new System.Windows.Forms.Label();
            this.txtImpresa = new System.Windows.Forms.TextBox();
            this.lblImpresa = new System.Windows.Forms.Label();
            this.ChkSincronizza = new System.Windows.Forms.CheckBox();
            this.BtnLeggi = new System.Windows.Forms.Button();
            this.lblCommittente = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // line1
            // 
            this.line1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.line1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.line1.Location = new System.Drawing.Point( 15, 192 );
            this.line1.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size( 401, 1 );
            this.line1.TabIndex = 18;
            // 
            // BtnSalva
            // 
            this.BtnSalva.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.BtnSalva.Location = new System.Drawing.Point( 350, 203 );
            this.BtnSalva.Margin = new System.Windows.Forms.Padding( 2 );
            this.BtnSalva.Name = "BtnSalva";
            this.BtnSalva.Size = new System.Drawing.Size( 67, 24 );
            this.BtnSalva.TabIndex = 0;
            this.BtnSalva.Text = "&Salva";
            this.BtnSalva.Click += new System.EventHandler( this.BtnSalva_Click );
            // 
            // BtnChiudi
            // 
            this.BtnChiudi.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.BtnChiudi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnChiudi.Location = new System.Drawing.Point( 281, 203 );
            this.BtnChiudi.Margin = new System.Windows.Forms.Padding( 2 );
            this.BtnChiudi.Name = "BtnChiudi";
            this.BtnChiudi.Size = new System.Drawing.Size( 67, 24 );
            this.BtnChiudi.TabIndex = 8;
            this.BtnChiudi.Text = "Esci";
            this.BtnChiudi.Click += new System.EventHandler( this.BtnChiudi_Click );
            // 
            // lblComune
            // 
            this.lblComune.Location = new System.Drawing.Point( 2, 34 );
            this.lblComune.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblComune.Name = "lblComune";
            this.lblComune.Size = new System.Drawing.Size( 120, 13 );
            this.lblComune.TabIndex = 19;
            this.lblComune.Tag = "";
            this.lblComune.Text = "Comune di:";
            this.lblComune.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtComune
            // 
            this.txtComune.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtComune.Location = new System.Drawing.Point( 124, 31 );
            this.txtComune.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtComune.Name = "txtComune";
            this.txtComune.Size = new System.Drawing.Size( 290, 20 );
            this.txtComune.TabIndex = 2;
            // 
            // txtProvincia
            // 
            this.txtProvincia.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtProvincia.Location = new System.Drawing.Point( 124, 52 );
            this.txtProvincia.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtProvincia.Name = "txtProvincia";
            this.txtProvincia.Size = new System.Drawing.Size( 290, 20 );
            this.txtProvincia.TabIndex = 3;
            // 
            // lblProvincia
            // 
            this.lblProvincia.Location = new System.Drawing.Point( 2, 55 );
            this.lblProvincia.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblProvincia.Name = "lblProvincia";
            this.lblProvincia.Size = new System.Drawing.Size( 120, 13 );
            this.lblProvincia.TabIndex = 21;
            this.lblProvincia.Tag = "";
            this.lblProvincia.Text = "Provincia di:";
            this.lblProvincia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOperatore
            // 
            this.txtOperatore.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtOperatore.Location = new System.Drawing.Point( 124, 10 );
            this.txtOperatore.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtOperatore.Name = "txtOperatore";
            this.txtOperatore.Size = new System.Drawing.Size( 290, 20 );
            this.txtOperatore.TabIndex = 1;
            // 
            // lblOperatore
            // 
            this.lblOperatore.Location = new System.Drawing.Point( 2, 13 );
            this.lblOperatore.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblOperatore.Name = "lblOperatore";
            this.lblOperatore.Size = new System.Drawing.Size( 120, 13 );
            this.lblOperatore.TabIndex = 23;
            this.lblOperatore.Tag = "";
            this.lblOperatore.Text = "Operatore:";
            this.lblOperatore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOggetto
            // 
            this.txtOggetto.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtOggetto.Location = new System.Drawing.Point( 124, 73 );
            this.txtOggetto.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtOggetto.Multiline = true;
            this.txtOggetto.Name = "txtOggetto";
            this.txtOggetto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOggetto.Size = new System.Drawing.Size( 290, 39 );
            this.txtOggetto.TabIndex = 4;
            // 
            // lblOggetto
            // 
            this.lblOggetto.Location = new System.Drawing.Point( 2, 77 );
            this.lblOggetto.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblOggetto.Name = "lblOggetto";
            this.lblOggetto.Size = new System.Drawing.Size( 120, 13 );
            this.lblOggetto.TabIndex = 25;
            this.lblOggetto.Tag = "";
            this.lblOggetto.Text = "Oggetto:";
            this.lblOggetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCommittente
            // 
            this.txtCommittente.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtCommittente.Location = new System.Drawing.Point( 124, 113 );
            this.txtCommittente.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtCommittente.Name = "txtCommittente";
            this.txtCommittente.Size = new System.Drawing.Size( 290, 20 );
            this.txtCommittente.TabIndex = 5;
            // 
            // txtParteOpera
            // 
            this.txtParteOpera.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtParteOpera.Location = new System.Drawing.Point( 124, 134 );
            this.txtParteOpera.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtParteOpera.Name = "txtParteOpera";
            this.txtParteOpera.Size = new System.Drawing.Size( 290, 20 );
            this.txtParteOpera.TabIndex = 6;
            // 
            // lblParteOpera
            // 
            this.lblParteOpera.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.lblParteOpera.Location = new System.Drawing.Point( 2, 137 );
            this.lblParteOpera.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblParteOpera.Name = "lblParteOpera";
            this.lblParteOpera.Size = new System.Drawing.Size( 120, 13 );
            this.lblParteOpera.TabIndex = 29;
            this.lblParteOpera.Tag = "";
            this.lblParteOpera.Text = "Parte d'opera:";
            this.lblParteOpera.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtImpresa
            // 
            this.txtImpresa.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtImpresa.Location = new System.Drawing.Point( 124, 155 );
            this.txtImpresa.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtImpresa.Name = "txtImpresa";
            this.txtImpresa.Size = new System.Drawing.Size( 290, 20 );
            this.txtImpresa.TabIndex = 7;
            // 
            // lblImpresa
            // 
            this.lblImpresa.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.lblImpresa.Location = new System.Drawing.Point( 2, 158 );
            this.lblImpresa.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblImpresa.Name = "lblImpresa";
            this.lblImpresa.Size = new System.Drawing.Size( 120, 13 );
            this.lblImpresa.TabIndex = 31;
            this.lblImpresa.Tag = "";
            this.lblImpresa.Text = "Impresa:";
            this.lblImpresa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ChkSincronizza
            // 
            this.ChkSincronizza.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.ChkSincronizza.AutoSize = true;
            this.ChkSincronizza.Location = new System.Drawing.Point( 136, 207 );
            this.ChkSincronizza.Margin = new System.Windows.Forms.Padding( 2 );
            this.ChkSincronizza.Name = "ChkSincronizza";
            this.ChkSincronizza.Size = new System.Drawing.Size( 130, 17 );
            this.ChkSincronizza.TabIndex = 32;
            this.ChkSincronizza.Text = "Mantieni sincronizzato";
            this.ChkSincronizza.UseVisualStyleBackColor = true;
            this.ChkSincronizza.CheckedChanged += new System.EventHandler( this.ChkSincronizza_CheckedChanged );
            // 
            // BtnLeggi
            // 
            this.BtnLeggi.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.BtnLeggi.Location = new System.Drawing.Point( 10, 203 );
            this.BtnLeggi.Margin = new System.Windows.Forms.Padding( 2 );
            this.BtnLeggi.Name = "BtnLeggi";
            this.BtnLeggi.Size = new System.Drawing.Size( 114, 24 );
            this.BtnLeggi.TabIndex = 33;
            this.BtnLeggi.Text = "&Leggi parametri";
            this.BtnLeggi.Click += new System.EventHandler( this.BtnLeggi_Click );
            // 
            // lblCommittente
            // 
            this.lblCommittente.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.lblCommittente.Location = new System.Drawing.Point( 2, 116 );
            this.lblCommittente.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblCommittente.Name = "lblCommittente";
            this.lblCommittente.Size = new System.Drawing.Size( 120, 13 );
            this.lblCommittente.TabIndex = 27;
            this.lblCommittente.Tag = "";
            this.lblCommittente.Text = "Committente:";
            this.lblCommittente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form_Dati_Generali
            // 
            this.AcceptButton = this.BtnSalva;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnChiudi;
            this.ClientSize = new System.Drawing.Size( 428, 235 );
            this.Controls.Add( this.BtnLeggi );
            this.Controls.Add( this.ChkSincronizza );
            this.Controls.Add( this.txtImpresa );
            this.Controls.Add( this.lblImpresa );
            this.Controls.Add( this.txtParteOpera );
            this.Controls.Add( this.lblParteOpera );
            this.Controls.Add( this.txtCommittente );
            this.Controls.Add( this.lblCommittente );
            this.Controls.Add( this.txtOggetto );
            this.Controls.Add( this.lblOggetto );
            this.Controls.Add( this.txtOperatore );
            this.Controls.Add( this.lblOperatore );
            this.Controls.Add( this.txtProvincia );
            this.Controls.Add( this.lblProvincia );
            this.Controls.Add( this.txtComune );
            this.Controls.Add( this.lblComune );
            this.Controls.Add( this.line1 );
            this.Controls.Add( this.BtnSalva );
            this.Controls.Add( this.BtnChiudi );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.Margin = new System.Windows.Forms.Padding( 2 );
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 444, 274 );
            this.Name = "Form_Dati_Generali";
            this.Text = "Dati Generali";
            this.Load += new System.EventHandler( this.RRDG_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Button BtnSalva;
        private System.Windows.Forms.Button BtnChiudi;
        private System.Windows.Forms.Label lblComune;
        private System.Windows.Forms.TextBox txtComune;
        private System.Windows.Forms.TextBox txtProvincia;
        private System.Windows.Forms.Label lblProvincia;
        private System.Windows.Forms.TextBox txtOperatore;
        private System.Windows.Forms.Label lblOperatore;
        private System.Windows.Forms.TextBox txtOggetto;
        private System.Windows.Forms.Label lblOggetto;
        private System.Windows.Forms.TextBox txtCommittente;
        private System.Windows.Forms.TextBox txtParteOpera;
        private System.Windows.Forms.Label lblParteOpera;
        private System.Windows.Forms.TextBox txtImpresa;
        private System.Windows.Forms.Label lblImpresa;
        private System.Windows.Forms.CheckBox ChkSincronizza;
        private System.Windows.Forms.Button BtnLeggi;
        private System.Windows.Forms.Label lblCommittente;
    }
}
