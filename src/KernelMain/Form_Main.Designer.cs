namespace KernelMain
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Btn_Novità = new System.Windows.Forms.PictureBox();
            this.Btn_Licenza = new System.Windows.Forms.PictureBox();
            this.Btn_Aggiornamenti = new System.Windows.Forms.PictureBox();
            this.Btn_Video_Manuale = new System.Windows.Forms.PictureBox();
            this.Btn_Preferenze_Opzioni = new System.Windows.Forms.PictureBox();
            this.Btn_Acquista = new System.Windows.Forms.PictureBox();
            this.Btn_Visualizza_Etichette = new System.Windows.Forms.PictureBox();
            this.Btn_Visualizza_Nasconde = new System.Windows.Forms.PictureBox();
            this.Btn_Avvia_Chiudi_Output = new System.Windows.Forms.PictureBox();
            this.Btn_Esporta_Computo = new System.Windows.Forms.PictureBox();
            this.Btn_Associa_Istanza = new System.Windows.Forms.PictureBox();
            this.Btn_Archivio_Misure = new System.Windows.Forms.PictureBox();
            this.Btn_Dati_Di_Progetto = new System.Windows.Forms.PictureBox();
            this.Btn_Associa_Famiglia = new System.Windows.Forms.PictureBox();
            this.Btn_Supporto = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.DEI_Dati_Di_Progetto = new System.Windows.Forms.PictureBox();
            this.DEI_Archivio_Misure = new System.Windows.Forms.PictureBox();
            this.DEI_Avvia_Chiudi_Output = new System.Windows.Forms.PictureBox();
            this.DEI_Quick_Computo = new System.Windows.Forms.PictureBox();
            this.DEI_Esporta_Computo = new System.Windows.Forms.PictureBox();
            this.DEI_Associa_Famiglia = new System.Windows.Forms.PictureBox();
            this.DEI_Aggiornamenti = new System.Windows.Forms.PictureBox();
            this.DEI_Video_Manuale = new System.Windows.Forms.PictureBox();
            this.DEI_Preferenze_Opzioni = new System.Windows.Forms.PictureBox();
            this.DEI_Chiudi = new System.Windows.Forms.PictureBox();
            this.DEI_Archivio_Progetti = new System.Windows.Forms.PictureBox();
            this.TxtLink = new System.Windows.Forms.TextBox();
            this.Btn_Quick_Computo = new System.Windows.Forms.PictureBox();
            this.Btn_Chiudi = new System.Windows.Forms.PictureBox();
            this.Btn_Avvia_Excel = new System.Windows.Forms.PictureBox();
            this.Btn_Avvia_Word = new System.Windows.Forms.PictureBox();
            this.Login_TS = new System.Windows.Forms.PictureBox();
            this.Btn_Project_Editor = new System.Windows.Forms.PictureBox();
            this.Lbl_Campione_Per_Print_Screen = new System.Windows.Forms.Label();
            this.Timer_Dei = new System.Windows.Forms.Timer(this.components);
            this.TxtRevitFind = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Novità)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Licenza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Aggiornamenti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Video_Manuale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Preferenze_Opzioni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Acquista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Visualizza_Etichette)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Visualizza_Nasconde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Avvia_Chiudi_Output)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Esporta_Computo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Associa_Istanza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Archivio_Misure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Dati_Di_Progetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Associa_Famiglia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Supporto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Dati_Di_Progetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Archivio_Misure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Avvia_Chiudi_Output)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Quick_Computo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Esporta_Computo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Associa_Famiglia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Aggiornamenti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Video_Manuale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Preferenze_Opzioni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Chiudi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Archivio_Progetti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Quick_Computo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Chiudi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Avvia_Excel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Avvia_Word)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Login_TS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Project_Editor)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Novità
            // 
            this.Btn_Novità.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Novità.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Novità.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Novità.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Novità.ErrorImage = null;
            this.Btn_Novità.InitialImage = null;
            this.Btn_Novità.Location = new System.Drawing.Point(1030, 154);
            this.Btn_Novità.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Novità.Name = "Btn_Novità";
            this.Btn_Novità.Size = new System.Drawing.Size(193, 41);
            this.Btn_Novità.TabIndex = 43;
            this.Btn_Novità.TabStop = false;
            this.Btn_Novità.Visible = false;
            this.Btn_Novità.Click += new System.EventHandler(this.Btn_Novità_Click);
            // 
            // Btn_Licenza
            // 
            this.Btn_Licenza.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Licenza.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Licenza.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Licenza.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Licenza.ErrorImage = null;
            this.Btn_Licenza.InitialImage = null;
            this.Btn_Licenza.Location = new System.Drawing.Point(1030, 105);
            this.Btn_Licenza.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Licenza.Name = "Btn_Licenza";
            this.Btn_Licenza.Size = new System.Drawing.Size(193, 24);
            this.Btn_Licenza.TabIndex = 42;
            this.Btn_Licenza.TabStop = false;
            this.Btn_Licenza.Visible = false;
            this.Btn_Licenza.Click += new System.EventHandler(this.Btn_Licenza_Click);
            // 
            // Btn_Aggiornamenti
            // 
            this.Btn_Aggiornamenti.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Aggiornamenti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Aggiornamenti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Aggiornamenti.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Aggiornamenti.ErrorImage = null;
            this.Btn_Aggiornamenti.InitialImage = null;
            this.Btn_Aggiornamenti.Location = new System.Drawing.Point(810, 154);
            this.Btn_Aggiornamenti.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Aggiornamenti.Name = "Btn_Aggiornamenti";
            this.Btn_Aggiornamenti.Size = new System.Drawing.Size(217, 41);
            this.Btn_Aggiornamenti.TabIndex = 41;
            this.Btn_Aggiornamenti.TabStop = false;
            this.Btn_Aggiornamenti.Visible = false;
            this.Btn_Aggiornamenti.Click += new System.EventHandler(this.Btn_Aggiornamenti_Click);
            // 
            // Btn_Video_Manuale
            // 
            this.Btn_Video_Manuale.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Video_Manuale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Video_Manuale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Video_Manuale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Video_Manuale.ErrorImage = null;
            this.Btn_Video_Manuale.InitialImage = null;
            this.Btn_Video_Manuale.Location = new System.Drawing.Point(810, 130);
            this.Btn_Video_Manuale.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Video_Manuale.Name = "Btn_Video_Manuale";
            this.Btn_Video_Manuale.Size = new System.Drawing.Size(217, 23);
            this.Btn_Video_Manuale.TabIndex = 40;
            this.Btn_Video_Manuale.TabStop = false;
            this.Btn_Video_Manuale.Visible = false;
            this.Btn_Video_Manuale.Click += new System.EventHandler(this.Btn_Video_Manuale_Click);
            // 
            // Btn_Preferenze_Opzioni
            // 
            this.Btn_Preferenze_Opzioni.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Preferenze_Opzioni.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Preferenze_Opzioni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Preferenze_Opzioni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Preferenze_Opzioni.ErrorImage = null;
            this.Btn_Preferenze_Opzioni.InitialImage = null;
            this.Btn_Preferenze_Opzioni.Location = new System.Drawing.Point(810, 105);
            this.Btn_Preferenze_Opzioni.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Preferenze_Opzioni.Name = "Btn_Preferenze_Opzioni";
            this.Btn_Preferenze_Opzioni.Size = new System.Drawing.Size(217, 24);
            this.Btn_Preferenze_Opzioni.TabIndex = 39;
            this.Btn_Preferenze_Opzioni.TabStop = false;
            this.Btn_Preferenze_Opzioni.Visible = false;
            this.Btn_Preferenze_Opzioni.Click += new System.EventHandler(this.Btn_Preferenze_Opzioni_Click);
            // 
            // Btn_Acquista
            // 
            this.Btn_Acquista.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Acquista.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Acquista.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Acquista.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Acquista.ErrorImage = null;
            this.Btn_Acquista.InitialImage = null;
            this.Btn_Acquista.Location = new System.Drawing.Point(1225, 105);
            this.Btn_Acquista.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Acquista.Name = "Btn_Acquista";
            this.Btn_Acquista.Size = new System.Drawing.Size(121, 91);
            this.Btn_Acquista.TabIndex = 38;
            this.Btn_Acquista.TabStop = false;
            this.Btn_Acquista.Visible = false;
            this.Btn_Acquista.Click += new System.EventHandler(this.Btn_Acquista_Click);
            // 
            // Btn_Visualizza_Etichette
            // 
            this.Btn_Visualizza_Etichette.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Visualizza_Etichette.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Visualizza_Etichette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Visualizza_Etichette.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Visualizza_Etichette.ErrorImage = null;
            this.Btn_Visualizza_Etichette.InitialImage = null;
            this.Btn_Visualizza_Etichette.Location = new System.Drawing.Point(724, 105);
            this.Btn_Visualizza_Etichette.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Visualizza_Etichette.Name = "Btn_Visualizza_Etichette";
            this.Btn_Visualizza_Etichette.Size = new System.Drawing.Size(83, 91);
            this.Btn_Visualizza_Etichette.TabIndex = 37;
            this.Btn_Visualizza_Etichette.TabStop = false;
            this.Btn_Visualizza_Etichette.Visible = false;
            this.Btn_Visualizza_Etichette.Click += new System.EventHandler(this.Btn_Visualizza_Etichette_Click);
            // 
            // Btn_Visualizza_Nasconde
            // 
            this.Btn_Visualizza_Nasconde.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Visualizza_Nasconde.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Visualizza_Nasconde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Visualizza_Nasconde.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Visualizza_Nasconde.ErrorImage = null;
            this.Btn_Visualizza_Nasconde.InitialImage = null;
            this.Btn_Visualizza_Nasconde.Location = new System.Drawing.Point(645, 105);
            this.Btn_Visualizza_Nasconde.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Visualizza_Nasconde.Name = "Btn_Visualizza_Nasconde";
            this.Btn_Visualizza_Nasconde.Size = new System.Drawing.Size(76, 91);
            this.Btn_Visualizza_Nasconde.TabIndex = 36;
            this.Btn_Visualizza_Nasconde.TabStop = false;
            this.Btn_Visualizza_Nasconde.Visible = false;
            this.Btn_Visualizza_Nasconde.Click += new System.EventHandler(this.Btn_Visualizza_Nasconde_Click);
            // 
            // Btn_Avvia_Chiudi_Output
            // 
            this.Btn_Avvia_Chiudi_Output.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Avvia_Chiudi_Output.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Avvia_Chiudi_Output.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Avvia_Chiudi_Output.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Avvia_Chiudi_Output.ErrorImage = null;
            this.Btn_Avvia_Chiudi_Output.InitialImage = null;
            this.Btn_Avvia_Chiudi_Output.Location = new System.Drawing.Point(452, 105);
            this.Btn_Avvia_Chiudi_Output.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Avvia_Chiudi_Output.Name = "Btn_Avvia_Chiudi_Output";
            this.Btn_Avvia_Chiudi_Output.Size = new System.Drawing.Size(59, 91);
            this.Btn_Avvia_Chiudi_Output.TabIndex = 35;
            this.Btn_Avvia_Chiudi_Output.TabStop = false;
            this.Btn_Avvia_Chiudi_Output.Visible = false;
            this.Btn_Avvia_Chiudi_Output.Click += new System.EventHandler(this.Btn_Avvia_PriMus_Click);
            // 
            // Btn_Esporta_Computo
            // 
            this.Btn_Esporta_Computo.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Esporta_Computo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Esporta_Computo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Esporta_Computo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Esporta_Computo.ErrorImage = null;
            this.Btn_Esporta_Computo.InitialImage = null;
            this.Btn_Esporta_Computo.Location = new System.Drawing.Point(315, 105);
            this.Btn_Esporta_Computo.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Esporta_Computo.Name = "Btn_Esporta_Computo";
            this.Btn_Esporta_Computo.Size = new System.Drawing.Size(69, 91);
            this.Btn_Esporta_Computo.TabIndex = 34;
            this.Btn_Esporta_Computo.TabStop = false;
            this.Btn_Esporta_Computo.Visible = false;
            this.Btn_Esporta_Computo.Click += new System.EventHandler(this.Btn_Esporta_Computo_Click);
            // 
            // Btn_Associa_Istanza
            // 
            this.Btn_Associa_Istanza.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Associa_Istanza.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Associa_Istanza.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Associa_Istanza.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Associa_Istanza.ErrorImage = null;
            this.Btn_Associa_Istanza.InitialImage = null;
            this.Btn_Associa_Istanza.Location = new System.Drawing.Point(124, 105);
            this.Btn_Associa_Istanza.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Associa_Istanza.Name = "Btn_Associa_Istanza";
            this.Btn_Associa_Istanza.Size = new System.Drawing.Size(61, 91);
            this.Btn_Associa_Istanza.TabIndex = 33;
            this.Btn_Associa_Istanza.TabStop = false;
            this.Btn_Associa_Istanza.Visible = false;
            this.Btn_Associa_Istanza.Click += new System.EventHandler(this.Btn_Associa_Istanza_Click);
            // 
            // Btn_Archivio_Misure
            // 
            this.Btn_Archivio_Misure.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Archivio_Misure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Archivio_Misure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Archivio_Misure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Archivio_Misure.ErrorImage = null;
            this.Btn_Archivio_Misure.InitialImage = null;
            this.Btn_Archivio_Misure.Location = new System.Drawing.Point(186, 105);
            this.Btn_Archivio_Misure.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Archivio_Misure.Name = "Btn_Archivio_Misure";
            this.Btn_Archivio_Misure.Size = new System.Drawing.Size(63, 91);
            this.Btn_Archivio_Misure.TabIndex = 32;
            this.Btn_Archivio_Misure.TabStop = false;
            this.Btn_Archivio_Misure.Visible = false;
            this.Btn_Archivio_Misure.Click += new System.EventHandler(this.Btn_Archivio_Misure_Click);
            // 
            // Btn_Dati_Di_Progetto
            // 
            this.Btn_Dati_Di_Progetto.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Dati_Di_Progetto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Dati_Di_Progetto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Dati_Di_Progetto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Dati_Di_Progetto.ErrorImage = null;
            this.Btn_Dati_Di_Progetto.InitialImage = null;
            this.Btn_Dati_Di_Progetto.Location = new System.Drawing.Point(0, 105);
            this.Btn_Dati_Di_Progetto.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Dati_Di_Progetto.Name = "Btn_Dati_Di_Progetto";
            this.Btn_Dati_Di_Progetto.Size = new System.Drawing.Size(58, 91);
            this.Btn_Dati_Di_Progetto.TabIndex = 31;
            this.Btn_Dati_Di_Progetto.TabStop = false;
            this.Btn_Dati_Di_Progetto.Visible = false;
            this.Btn_Dati_Di_Progetto.Click += new System.EventHandler(this.Btn_Dati_Di_Progetto_Click);
            // 
            // Btn_Associa_Famiglia
            // 
            this.Btn_Associa_Famiglia.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Associa_Famiglia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Associa_Famiglia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Associa_Famiglia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Associa_Famiglia.ErrorImage = null;
            this.Btn_Associa_Famiglia.InitialImage = null;
            this.Btn_Associa_Famiglia.Location = new System.Drawing.Point(59, 105);
            this.Btn_Associa_Famiglia.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Associa_Famiglia.Name = "Btn_Associa_Famiglia";
            this.Btn_Associa_Famiglia.Size = new System.Drawing.Size(64, 91);
            this.Btn_Associa_Famiglia.TabIndex = 30;
            this.Btn_Associa_Famiglia.TabStop = false;
            this.Btn_Associa_Famiglia.Visible = false;
            this.Btn_Associa_Famiglia.Click += new System.EventHandler(this.Btn_Associa_Famiglia_Click);
            // 
            // Btn_Supporto
            // 
            this.Btn_Supporto.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Supporto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Supporto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Supporto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Supporto.ErrorImage = null;
            this.Btn_Supporto.InitialImage = null;
            this.Btn_Supporto.Location = new System.Drawing.Point(1030, 130);
            this.Btn_Supporto.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Supporto.Name = "Btn_Supporto";
            this.Btn_Supporto.Size = new System.Drawing.Size(193, 23);
            this.Btn_Supporto.TabIndex = 29;
            this.Btn_Supporto.TabStop = false;
            this.Btn_Supporto.Visible = false;
            this.Btn_Supporto.Click += new System.EventHandler(this.Btn_Supporto_Click);
            // 
            // DEI_Dati_Di_Progetto
            // 
            this.DEI_Dati_Di_Progetto.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Dati_Di_Progetto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Dati_Di_Progetto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Dati_Di_Progetto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Dati_Di_Progetto.ErrorImage = null;
            this.DEI_Dati_Di_Progetto.InitialImage = null;
            this.DEI_Dati_Di_Progetto.Location = new System.Drawing.Point(66, 215);
            this.DEI_Dati_Di_Progetto.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Dati_Di_Progetto.Name = "DEI_Dati_Di_Progetto";
            this.DEI_Dati_Di_Progetto.Size = new System.Drawing.Size(67, 93);
            this.DEI_Dati_Di_Progetto.TabIndex = 51;
            this.DEI_Dati_Di_Progetto.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Dati_Di_Progetto, "Configura i dati anagrafici\r\ndel progetto corrente");
            this.DEI_Dati_Di_Progetto.Visible = false;
            this.DEI_Dati_Di_Progetto.Click += new System.EventHandler(this.DEI_Dati_Di_Progetto_Click);
            // 
            // DEI_Archivio_Misure
            // 
            this.DEI_Archivio_Misure.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Archivio_Misure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Archivio_Misure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Archivio_Misure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Archivio_Misure.ErrorImage = null;
            this.DEI_Archivio_Misure.InitialImage = null;
            this.DEI_Archivio_Misure.Location = new System.Drawing.Point(195, 215);
            this.DEI_Archivio_Misure.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Archivio_Misure.Name = "DEI_Archivio_Misure";
            this.DEI_Archivio_Misure.Size = new System.Drawing.Size(64, 93);
            this.DEI_Archivio_Misure.TabIndex = 58;
            this.DEI_Archivio_Misure.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Archivio_Misure, "Consente la modifica e la rimozione\r\ndi formule e regole archiviate");
            this.DEI_Archivio_Misure.Visible = false;
            this.DEI_Archivio_Misure.Click += new System.EventHandler(this.DEI_Archivio_Misure_Click);
            // 
            // DEI_Avvia_Chiudi_Output
            // 
            this.DEI_Avvia_Chiudi_Output.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Avvia_Chiudi_Output.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Avvia_Chiudi_Output.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Avvia_Chiudi_Output.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Avvia_Chiudi_Output.ErrorImage = null;
            this.DEI_Avvia_Chiudi_Output.InitialImage = null;
            this.DEI_Avvia_Chiudi_Output.Location = new System.Drawing.Point(385, 215);
            this.DEI_Avvia_Chiudi_Output.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Avvia_Chiudi_Output.Name = "DEI_Avvia_Chiudi_Output";
            this.DEI_Avvia_Chiudi_Output.Size = new System.Drawing.Size(105, 93);
            this.DEI_Avvia_Chiudi_Output.TabIndex = 56;
            this.DEI_Avvia_Chiudi_Output.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Avvia_Chiudi_Output, "Apre il listino DEIPlus consentendo la selezione\r\ndirettamente dal web degli arti" +
        "coli di Elenco Prezzi\r\n");
            this.DEI_Avvia_Chiudi_Output.Visible = false;
            this.DEI_Avvia_Chiudi_Output.Click += new System.EventHandler(this.DEI_Avvia_Chiudi_Output_Click);
            // 
            // DEI_Quick_Computo
            // 
            this.DEI_Quick_Computo.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Quick_Computo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Quick_Computo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Quick_Computo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Quick_Computo.ErrorImage = null;
            this.DEI_Quick_Computo.InitialImage = null;
            this.DEI_Quick_Computo.Location = new System.Drawing.Point(321, 215);
            this.DEI_Quick_Computo.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Quick_Computo.Name = "DEI_Quick_Computo";
            this.DEI_Quick_Computo.Size = new System.Drawing.Size(65, 93);
            this.DEI_Quick_Computo.TabIndex = 57;
            this.DEI_Quick_Computo.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Quick_Computo, "Genera un computo in Ms Excel adottando\r\nla configurazione del computo precedente" +
        "\r\n");
            this.DEI_Quick_Computo.Visible = false;
            this.DEI_Quick_Computo.Click += new System.EventHandler(this.DEI_Quick_Computo_Click);
            // 
            // DEI_Esporta_Computo
            // 
            this.DEI_Esporta_Computo.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Esporta_Computo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Esporta_Computo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Esporta_Computo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Esporta_Computo.ErrorImage = null;
            this.DEI_Esporta_Computo.InitialImage = null;
            this.DEI_Esporta_Computo.Location = new System.Drawing.Point(258, 215);
            this.DEI_Esporta_Computo.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Esporta_Computo.Name = "DEI_Esporta_Computo";
            this.DEI_Esporta_Computo.Size = new System.Drawing.Size(63, 93);
            this.DEI_Esporta_Computo.TabIndex = 55;
            this.DEI_Esporta_Computo.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Esporta_Computo, "Genera un computo in Ms Excel\r\nconsentendone la configurazione");
            this.DEI_Esporta_Computo.Visible = false;
            this.DEI_Esporta_Computo.Click += new System.EventHandler(this.DEI_Esporta_Computo_Click);
            // 
            // DEI_Associa_Famiglia
            // 
            this.DEI_Associa_Famiglia.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Associa_Famiglia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Associa_Famiglia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Associa_Famiglia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Associa_Famiglia.ErrorImage = null;
            this.DEI_Associa_Famiglia.InitialImage = null;
            this.DEI_Associa_Famiglia.Location = new System.Drawing.Point(132, 215);
            this.DEI_Associa_Famiglia.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Associa_Famiglia.Name = "DEI_Associa_Famiglia";
            this.DEI_Associa_Famiglia.Size = new System.Drawing.Size(64, 93);
            this.DEI_Associa_Famiglia.TabIndex = 52;
            this.DEI_Associa_Famiglia.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Associa_Famiglia, "Crea una nuova regola e\r\nformula di computazione");
            this.DEI_Associa_Famiglia.Visible = false;
            this.DEI_Associa_Famiglia.Click += new System.EventHandler(this.DEI_Associa_Famiglia_Click);
            // 
            // DEI_Aggiornamenti
            // 
            this.DEI_Aggiornamenti.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Aggiornamenti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Aggiornamenti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Aggiornamenti.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Aggiornamenti.ErrorImage = null;
            this.DEI_Aggiornamenti.InitialImage = null;
            this.DEI_Aggiornamenti.Location = new System.Drawing.Point(490, 265);
            this.DEI_Aggiornamenti.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Aggiornamenti.Name = "DEI_Aggiornamenti";
            this.DEI_Aggiornamenti.Size = new System.Drawing.Size(199, 43);
            this.DEI_Aggiornamenti.TabIndex = 61;
            this.DEI_Aggiornamenti.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Aggiornamenti, "Consente la verifica della\r\ndsponibilità di aggironamenti\r\n");
            this.DEI_Aggiornamenti.Visible = false;
            this.DEI_Aggiornamenti.Click += new System.EventHandler(this.DEI_Aggiornamenti_Click);
            // 
            // DEI_Video_Manuale
            // 
            this.DEI_Video_Manuale.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Video_Manuale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Video_Manuale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Video_Manuale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Video_Manuale.ErrorImage = null;
            this.DEI_Video_Manuale.InitialImage = null;
            this.DEI_Video_Manuale.Location = new System.Drawing.Point(490, 241);
            this.DEI_Video_Manuale.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Video_Manuale.Name = "DEI_Video_Manuale";
            this.DEI_Video_Manuale.Size = new System.Drawing.Size(199, 26);
            this.DEI_Video_Manuale.TabIndex = 60;
            this.DEI_Video_Manuale.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Video_Manuale, "Visualizza informazioni relative\r\nal prodotto CydeDor");
            this.DEI_Video_Manuale.Visible = false;
            this.DEI_Video_Manuale.Click += new System.EventHandler(this.DEI_Video_Manuale_Click);
            // 
            // DEI_Preferenze_Opzioni
            // 
            this.DEI_Preferenze_Opzioni.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Preferenze_Opzioni.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Preferenze_Opzioni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Preferenze_Opzioni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Preferenze_Opzioni.ErrorImage = null;
            this.DEI_Preferenze_Opzioni.InitialImage = null;
            this.DEI_Preferenze_Opzioni.Location = new System.Drawing.Point(490, 215);
            this.DEI_Preferenze_Opzioni.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Preferenze_Opzioni.Name = "DEI_Preferenze_Opzioni";
            this.DEI_Preferenze_Opzioni.Size = new System.Drawing.Size(199, 28);
            this.DEI_Preferenze_Opzioni.TabIndex = 59;
            this.DEI_Preferenze_Opzioni.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Preferenze_Opzioni, "Apre la finestra di dialogo preposta alla\r\nconfigurazione dei paramentri software" +
        "");
            this.DEI_Preferenze_Opzioni.Visible = false;
            this.DEI_Preferenze_Opzioni.Click += new System.EventHandler(this.DEI_Preferenze_Opzioni_Click);
            // 
            // DEI_Chiudi
            // 
            this.DEI_Chiudi.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Chiudi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Chiudi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Chiudi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Chiudi.ErrorImage = null;
            this.DEI_Chiudi.InitialImage = null;
            this.DEI_Chiudi.Location = new System.Drawing.Point(688, 215);
            this.DEI_Chiudi.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Chiudi.Name = "DEI_Chiudi";
            this.DEI_Chiudi.Size = new System.Drawing.Size(129, 93);
            this.DEI_Chiudi.TabIndex = 62;
            this.DEI_Chiudi.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Chiudi, "Chiude l\'applicazione\r\nCydeDor");
            this.DEI_Chiudi.Visible = false;
            this.DEI_Chiudi.Click += new System.EventHandler(this.DEI_Chiudi_Click);
            // 
            // DEI_Archivio_Progetti
            // 
            this.DEI_Archivio_Progetti.BackColor = System.Drawing.Color.Transparent;
            this.DEI_Archivio_Progetti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DEI_Archivio_Progetti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DEI_Archivio_Progetti.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DEI_Archivio_Progetti.ErrorImage = null;
            this.DEI_Archivio_Progetti.InitialImage = null;
            this.DEI_Archivio_Progetti.Location = new System.Drawing.Point(1, 215);
            this.DEI_Archivio_Progetti.Margin = new System.Windows.Forms.Padding(2);
            this.DEI_Archivio_Progetti.Name = "DEI_Archivio_Progetti";
            this.DEI_Archivio_Progetti.Size = new System.Drawing.Size(66, 93);
            this.DEI_Archivio_Progetti.TabIndex = 63;
            this.DEI_Archivio_Progetti.TabStop = false;
            this.toolTip1.SetToolTip(this.DEI_Archivio_Progetti, "Consente la configurazione del\r\nprogetto da rendere corrente e attivo");
            this.DEI_Archivio_Progetti.Visible = false;
            this.DEI_Archivio_Progetti.Click += new System.EventHandler(this.DEI_Archivio_Progetti_Click);
            // 
            // TxtLink
            // 
            this.TxtLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtLink.Location = new System.Drawing.Point(2, 105);
            this.TxtLink.Name = "TxtLink";
            this.TxtLink.Size = new System.Drawing.Size(53, 20);
            this.TxtLink.TabIndex = 44;
            this.TxtLink.Visible = false;
            // 
            // Btn_Quick_Computo
            // 
            this.Btn_Quick_Computo.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Quick_Computo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Quick_Computo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Quick_Computo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Quick_Computo.ErrorImage = null;
            this.Btn_Quick_Computo.InitialImage = null;
            this.Btn_Quick_Computo.Location = new System.Drawing.Point(386, 105);
            this.Btn_Quick_Computo.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Quick_Computo.Name = "Btn_Quick_Computo";
            this.Btn_Quick_Computo.Size = new System.Drawing.Size(64, 91);
            this.Btn_Quick_Computo.TabIndex = 45;
            this.Btn_Quick_Computo.TabStop = false;
            this.Btn_Quick_Computo.Visible = false;
            this.Btn_Quick_Computo.Click += new System.EventHandler(this.Btn_Quick_Computo_Click);
            // 
            // Btn_Chiudi
            // 
            this.Btn_Chiudi.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Chiudi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Chiudi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Chiudi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Chiudi.ErrorImage = null;
            this.Btn_Chiudi.InitialImage = null;
            this.Btn_Chiudi.Location = new System.Drawing.Point(1348, 105);
            this.Btn_Chiudi.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Chiudi.Name = "Btn_Chiudi";
            this.Btn_Chiudi.Size = new System.Drawing.Size(110, 91);
            this.Btn_Chiudi.TabIndex = 46;
            this.Btn_Chiudi.TabStop = false;
            this.Btn_Chiudi.Visible = false;
            this.Btn_Chiudi.Click += new System.EventHandler(this.Btn_Chiudi_Click);
            // 
            // Btn_Avvia_Excel
            // 
            this.Btn_Avvia_Excel.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Avvia_Excel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Avvia_Excel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Avvia_Excel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Avvia_Excel.ErrorImage = null;
            this.Btn_Avvia_Excel.InitialImage = null;
            this.Btn_Avvia_Excel.Location = new System.Drawing.Point(512, 105);
            this.Btn_Avvia_Excel.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Avvia_Excel.Name = "Btn_Avvia_Excel";
            this.Btn_Avvia_Excel.Size = new System.Drawing.Size(61, 91);
            this.Btn_Avvia_Excel.TabIndex = 47;
            this.Btn_Avvia_Excel.TabStop = false;
            this.Btn_Avvia_Excel.Visible = false;
            this.Btn_Avvia_Excel.Click += new System.EventHandler(this.Btn_Avvia_Excel_Click);
            // 
            // Btn_Avvia_Word
            // 
            this.Btn_Avvia_Word.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Avvia_Word.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Avvia_Word.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Avvia_Word.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Avvia_Word.ErrorImage = null;
            this.Btn_Avvia_Word.InitialImage = null;
            this.Btn_Avvia_Word.Location = new System.Drawing.Point(575, 105);
            this.Btn_Avvia_Word.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Avvia_Word.Name = "Btn_Avvia_Word";
            this.Btn_Avvia_Word.Size = new System.Drawing.Size(67, 91);
            this.Btn_Avvia_Word.TabIndex = 48;
            this.Btn_Avvia_Word.TabStop = false;
            this.Btn_Avvia_Word.Visible = false;
            this.Btn_Avvia_Word.Click += new System.EventHandler(this.Btn_Avvia_Word_Click);
            // 
            // Login_TS
            // 
            this.Login_TS.BackColor = System.Drawing.Color.Transparent;
            this.Login_TS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Login_TS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Login_TS.ErrorImage = null;
            this.Login_TS.InitialImage = null;
            this.Login_TS.Location = new System.Drawing.Point(-1, 177);
            this.Login_TS.Margin = new System.Windows.Forms.Padding(2);
            this.Login_TS.Name = "Login_TS";
            this.Login_TS.Size = new System.Drawing.Size(59, 23);
            this.Login_TS.TabIndex = 49;
            this.Login_TS.TabStop = false;
            this.Login_TS.Visible = false;
            this.Login_TS.Click += new System.EventHandler(this.Login_TS_Click);
            // 
            // Btn_Project_Editor
            // 
            this.Btn_Project_Editor.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Project_Editor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Project_Editor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Btn_Project_Editor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Project_Editor.ErrorImage = null;
            this.Btn_Project_Editor.InitialImage = null;
            this.Btn_Project_Editor.Location = new System.Drawing.Point(250, 105);
            this.Btn_Project_Editor.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Project_Editor.Name = "Btn_Project_Editor";
            this.Btn_Project_Editor.Size = new System.Drawing.Size(63, 91);
            this.Btn_Project_Editor.TabIndex = 50;
            this.Btn_Project_Editor.TabStop = false;
            this.Btn_Project_Editor.Visible = false;
            this.Btn_Project_Editor.Click += new System.EventHandler(this.Btn_Project_Editor_Click);
            // 
            // Lbl_Campione_Per_Print_Screen
            // 
            this.Lbl_Campione_Per_Print_Screen.AutoSize = true;
            this.Lbl_Campione_Per_Print_Screen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Campione_Per_Print_Screen.Location = new System.Drawing.Point(890, 228);
            this.Lbl_Campione_Per_Print_Screen.Name = "Lbl_Campione_Per_Print_Screen";
            this.Lbl_Campione_Per_Print_Screen.Size = new System.Drawing.Size(56, 30);
            this.Lbl_Campione_Per_Print_Screen.TabIndex = 64;
            this.Lbl_Campione_Per_Print_Screen.Text = "Cancella\r\nformula";
            this.Lbl_Campione_Per_Print_Screen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Timer_Dei
            // 
            this.Timer_Dei.Enabled = true;
            this.Timer_Dei.Tick += new System.EventHandler(this.Timer_Dei_Tick);
            // 
            // TxtRevitFind
            // 
            this.TxtRevitFind.Location = new System.Drawing.Point(981, 249);
            this.TxtRevitFind.Name = "TxtRevitFind";
            this.TxtRevitFind.Size = new System.Drawing.Size(139, 20);
            this.TxtRevitFind.TabIndex = 65;
            this.TxtRevitFind.Visible = false;
            this.TxtRevitFind.TextChanged += new System.EventHandler(this.TxtRevitFind_TextChanged);
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = global::Kernel.Properties.Resources.Main_Menu_RP_IT;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1497, 309);
            this.Controls.Add(this.TxtRevitFind);
            this.Controls.Add(this.Lbl_Campione_Per_Print_Screen);
            this.Controls.Add(this.DEI_Archivio_Progetti);
            this.Controls.Add(this.DEI_Chiudi);
            this.Controls.Add(this.DEI_Aggiornamenti);
            this.Controls.Add(this.DEI_Video_Manuale);
            this.Controls.Add(this.DEI_Preferenze_Opzioni);
            this.Controls.Add(this.DEI_Archivio_Misure);
            this.Controls.Add(this.DEI_Avvia_Chiudi_Output);
            this.Controls.Add(this.DEI_Quick_Computo);
            this.Controls.Add(this.DEI_Esporta_Computo);
            this.Controls.Add(this.DEI_Associa_Famiglia);
            this.Controls.Add(this.DEI_Dati_Di_Progetto);
            this.Controls.Add(this.Btn_Project_Editor);
            this.Controls.Add(this.Login_TS);
            this.Controls.Add(this.Btn_Avvia_Chiudi_Output);
            this.Controls.Add(this.Btn_Chiudi);
            this.Controls.Add(this.Btn_Avvia_Word);
            this.Controls.Add(this.Btn_Avvia_Excel);
            this.Controls.Add(this.Btn_Quick_Computo);
            this.Controls.Add(this.Btn_Novità);
            this.Controls.Add(this.Btn_Licenza);
            this.Controls.Add(this.Btn_Aggiornamenti);
            this.Controls.Add(this.Btn_Video_Manuale);
            this.Controls.Add(this.Btn_Preferenze_Opzioni);
            this.Controls.Add(this.Btn_Acquista);
            this.Controls.Add(this.Btn_Visualizza_Etichette);
            this.Controls.Add(this.Btn_Visualizza_Nasconde);
            this.Controls.Add(this.Btn_Esporta_Computo);
            this.Controls.Add(this.Btn_Associa_Istanza);
            this.Controls.Add(this.Btn_Archivio_Misure);
            this.Controls.Add(this.Btn_Dati_Di_Progetto);
            this.Controls.Add(this.Btn_Associa_Famiglia);
            this.Controls.Add(this.Btn_Supporto);
            this.Controls.Add(this.TxtLink);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.Text = "Kernel - Titolo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.Load += new System.EventHandler(this.Form_Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Novità)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Licenza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Aggiornamenti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Video_Manuale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Preferenze_Opzioni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Acquista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Visualizza_Etichette)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Visualizza_Nasconde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Avvia_Chiudi_Output)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Esporta_Computo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Associa_Istanza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Archivio_Misure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Dati_Di_Progetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Associa_Famiglia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Supporto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Dati_Di_Progetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Archivio_Misure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Avvia_Chiudi_Output)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Quick_Computo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Esporta_Computo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Associa_Famiglia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Aggiornamenti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Video_Manuale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Preferenze_Opzioni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Chiudi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEI_Archivio_Progetti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Quick_Computo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Chiudi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Avvia_Excel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Avvia_Word)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Login_TS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Project_Editor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
