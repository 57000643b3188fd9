using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Kernel;
using Microsoft.VisualBasic.CompilerServices;

namespace KernelMisurazioni
{
	public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
	{
		// Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components is object)
				{
					components.Dispose();
				}
			}

			finally
			{
				base.Dispose(disposing);
			}
		}

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		public ToolTip toolTip1;
		public OpenFileDialog ApriFile;
		public Button btnWBS;
		public TextBox txWBS;
		public TextBox TxtLink;
		public ComboBox CmbSuperCategorie;
		public Label LblSuperCategorie;
		public Label lblTipoEntita;
		public Label lblWBS;
		public Label lblSpecificaEntita;
		public Button BtnDetrazione;
		public Button BtnGestioneWBS;
		public Button BtnAnnulla;
		public Label Lbl_Param_TxTariffa;
		public Label Lbl_MEP;
		public Button BtnRidimensiona;
		public TabControl TabDescrizioni;
		public TabPage Sintetica;
		public TabPage Breve;
		public TabPage Estesa;
		public TextBox TxDescSintetica;
		public TextBox TxDescBreve;
		public TextBox TxDescEstesa;
		public Label LblContenitoreCombo;
		public ComboBox CmbSubCategorie;
		public ComboBox CmbTipoEntita;
		public Label LblSubCategorie;
		public ComboBox CmbCategorie;
		public Label LblCategorie;
		public Label LblStratificazione;
		public Label LblApplicaAFase;
		public RadioButton rbDemolizioni;
		public RadioButton rbCostruzioni;
		public Button BtnSalva;
		public Label lblVariabili;
		public global::System.Windows.Forms.ContextMenuStrip MenuVarStrip;
		public DataGridView GridFormule;
		public TextBox TxPrezzo;
		public ComboBox CmbSegno;
		public ComboBox CmbMultirigo;
		public TextBox TxTariffa;
		public Label LblAnteprima;
		public Label Lbl_Param_WBS;
		public Label Lbl_Param_TxHPeso;
		public Label Lbl_Param_TxLarghezza;
		public Label Lbl_Param_TxLunghezza;
		public Label Lbl_Param_TxParUg;
		public Label Lbl_Param_TxDescrizione;
		public Label lblParQuarde;
		public Label lblParTonde;
		public Label lblPotenza;
		public Label lblDiviso;
		public Label lblPer;
		public Label lblMeno;
		public Label lblPiu;
		public Label Lbl_SuperCategorie;
		public Label Lbl_Categorie;
		public Label Lbl_SubCategorie;
		public Button BtnComputiInCloud;
		public Button BtnIngrandisci;
		public Button BtnEsciInvisibile;
		public Label LblStampa;
		public Label Lbl_Param_TxNote;
		public TextBox TxIntestazione;
		public Button BtnIngrandisciIntestazione;
		public Label Lbl_Param_TxIntestazione;
		public CheckBox ChkDetrazione_Strato;
		public Label Lbl_Evidenzia;
		public Button BtnMagiCAD;
		public PictureBox BtnDei;
		public Button TgBtnGriglia;
		public RadioButton rbCorpo;
		public RadioButton rbMisura;
		public TextBox TxCondizioni;
		public TextBox TxDescrizione;
		public TextBox TxHPeso;
		public TextBox TxLarghezza;
		public TextBox TxLunghezza;
		public TextBox TxParUg;
		public TextBox TxNomeFrm;
		public TextBox TxNoteFrm;
		public Label LblPrezzo;
		public Label LblUnMis;
		public Label Label2;
		public GroupBox GruppoPrincipale;
		public ComboBox TxUnMis;
		public Label lblHPeso;
		public Label lblLarghezza;
		public Label lblLunghezza;
		public Label lblParUg;
		public Label lblDescrizione;
		public Label lblNoteFrm;
		public Label lblNomeFrm;
		public Label lblTariffa;
		public Label Label3;
		public Label lblSpecificaEntita_Nascosta;
		public Label LblIntestazione;
		public Panel PannelloTipoMisura;
		public Label LblRigoMis;
		public Label LblVocElPrezzi;
		public Label Label4;
		public Label LblInfoGriglia;
		public Label Lbl_Internazionale;
		public CheckBox TgBtnFiltro;
		public global::System.Windows.Forms.ContextMenuStrip MenuGridStrip;
		public ContextMenuStrip MenuDeiStrip;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Misurazioni_Dcl));
			btnWBS = new Button();
			txWBS = new TextBox();
			TxtLink = new TextBox();
			CmbSuperCategorie = new ComboBox();
			LblSuperCategorie = new Label();
			lblTipoEntita = new Label();
			lblWBS = new Label();
			lblSpecificaEntita = new Label();
			BtnDetrazione = new Button();
			BtnGestioneWBS = new Button();
			BtnAnnulla = new Button();
			Lbl_Param_TxTariffa = new Label();
			Lbl_MEP = new Label();
			BtnRidimensiona = new Button();
			TabDescrizioni = new TabControl();
			Sintetica = new TabPage();
			TxDescSintetica = new TextBox();
			Breve = new TabPage();
			TxDescBreve = new TextBox();
			Estesa = new TabPage();
			TxDescEstesa = new TextBox();
			LblContenitoreCombo = new Label();
			CmbSubCategorie = new ComboBox();
			CmbTipoEntita = new ComboBox();
			LblSubCategorie = new Label();
			CmbCategorie = new ComboBox();
			LblCategorie = new Label();
			LblStratificazione = new Label();
			LblApplicaAFase = new Label();
			rbDemolizioni = new RadioButton();
			rbCostruzioni = new RadioButton();
			BtnSalva = new Button();
			lblVariabili = new Label();
			MenuVarStrip = new ContextMenuStrip(components);
			GridFormule = new DataGridView();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			TxPrezzo = new TextBox();
			CmbSegno = new ComboBox();
			CmbMultirigo = new ComboBox();
			TxTariffa = new TextBox();
			LblAnteprima = new Label();
			Lbl_Param_WBS = new Label();
			Lbl_Param_TxHPeso = new Label();
			Lbl_Param_TxLarghezza = new Label();
			Lbl_Param_TxLunghezza = new Label();
			Lbl_Param_TxParUg = new Label();
			Lbl_Param_TxDescrizione = new Label();
			lblParQuarde = new Label();
			lblParTonde = new Label();
			lblPotenza = new Label();
			lblDiviso = new Label();
			lblPer = new Label();
			lblMeno = new Label();
			lblPiu = new Label();
			Lbl_SuperCategorie = new Label();
			Lbl_Categorie = new Label();
			Lbl_SubCategorie = new Label();
			BtnComputiInCloud = new Button();
			BtnIngrandisci = new Button();
			BtnEsciInvisibile = new Button();
			LblStampa = new Label();
			Lbl_Param_TxNote = new Label();
			TxIntestazione = new TextBox();
			BtnIngrandisciIntestazione = new Button();
			Lbl_Param_TxIntestazione = new Label();
			ChkDetrazione_Strato = new CheckBox();
			Lbl_Evidenzia = new Label();
			BtnMagiCAD = new Button();
			BtnDei = new PictureBox();
			TgBtnGriglia = new Button();
			rbCorpo = new RadioButton();
			rbMisura = new RadioButton();
			TxCondizioni = new TextBox();
			TxDescrizione = new TextBox();
			TxHPeso = new TextBox();
			TxLarghezza = new TextBox();
			TxLunghezza = new TextBox();
			TxParUg = new TextBox();
			TxNomeFrm = new TextBox();
			TxNoteFrm = new TextBox();
			LblPrezzo = new Label();
			LblUnMis = new Label();
			ApriFile = new OpenFileDialog();
			Label2 = new Label();
			GruppoPrincipale = new GroupBox();
			TxUnMis = new ComboBox();
			lblHPeso = new Label();
			lblLarghezza = new Label();
			lblLunghezza = new Label();
			lblParUg = new Label();
			lblDescrizione = new Label();
			lblNoteFrm = new Label();
			lblNomeFrm = new Label();
			lblTariffa = new Label();
			Label3 = new Label();
			lblSpecificaEntita_Nascosta = new Label();
			LblIntestazione = new Label();
			PannelloTipoMisura = new Panel();
			LblRigoMis = new Label();
			LblVocElPrezzi = new Label();
			Label4 = new Label();
			LblInfoGriglia = new Label();
			Lbl_Internazionale = new Label();
			TgBtnFiltro = new CheckBox();
			MenuGridStrip = new ContextMenuStrip(components);
			MenuDeiStrip = new ContextMenuStrip(components);
			TabDescrizioni.SuspendLayout();
			Sintetica.SuspendLayout();
			Breve.SuspendLayout();
			Estesa.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)GridFormule).BeginInit();
			((System.ComponentModel.ISupportInitialize)BtnDei).BeginInit();
			GruppoPrincipale.SuspendLayout();
			PannelloTipoMisura.SuspendLayout();
			SuspendLayout();
			// 
			// btnWBS
			// 
			btnWBS.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnWBS.BackColor = System.Drawing.Color.AntiqueWhite;
			btnWBS.Font = new System.Drawing.Font("Tahoma", 9F);
			btnWBS.ForeColor = System.Drawing.Color.Black;
			btnWBS.Location = new System.Drawing.Point(479, 296);
			btnWBS.Name = "btnWBS";
			btnWBS.Size = new System.Drawing.Size(114, 23);
			btnWBS.TabIndex = 58;
			btnWBS.Text = "Gestione WBS";
			toolTip1.SetToolTip(btnWBS, " Avvia il dialogo dedicato alla gestione della codifica e della struttura WBS ");
			btnWBS.UseVisualStyleBackColor = false;
			btnWBS.Click += new EventHandler(btnWBS_Click);
			// 
			// txWBS
			// 
			txWBS.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txWBS.BackColor = System.Drawing.Color.AntiqueWhite;
			txWBS.BorderStyle = BorderStyle.FixedSingle;
			txWBS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			txWBS.Location = new System.Drawing.Point(111, 297);
			txWBS.Name = "txWBS";
			txWBS.Size = new System.Drawing.Size(336, 21);
			txWBS.TabIndex = 56;
			txWBS.Text = "Non Assegnata";
			txWBS.Click += new EventHandler(txWBS_Click);
			txWBS.TextChanged += new EventHandler(txWBS_TextChanged);
			// 
			// TxtLink
			// 
			TxtLink.BorderStyle = BorderStyle.FixedSingle;
			TxtLink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxtLink.Location = new System.Drawing.Point(489, 61);
			TxtLink.Name = "TxtLink";
			TxtLink.Size = new System.Drawing.Size(56, 21);
			TxtLink.TabIndex = 21;
			TxtLink.TabStop = false;
			TxtLink.Visible = false;
			TxtLink.TextChanged += new EventHandler(TxtLink_TextChanged);
			// 
			// CmbSuperCategorie
			// 
			CmbSuperCategorie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			CmbSuperCategorie.DropDownStyle = ComboBoxStyle.DropDownList;
			CmbSuperCategorie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			CmbSuperCategorie.ForeColor = System.Drawing.SystemColors.ControlText;
			CmbSuperCategorie.Items.AddRange(new object[] { "Nessuna" });
			CmbSuperCategorie.Location = new System.Drawing.Point(111, 329);
			CmbSuperCategorie.Name = "CmbSuperCategorie";
			CmbSuperCategorie.Size = new System.Drawing.Size(334, 21);
			CmbSuperCategorie.TabIndex = 59;
			// 
			// LblSuperCategorie
			// 
			LblSuperCategorie.Font = new System.Drawing.Font("Tahoma", 8F);
			LblSuperCategorie.ForeColor = System.Drawing.Color.Black;
			LblSuperCategorie.Location = new System.Drawing.Point(7, 331);
			LblSuperCategorie.Name = "LblSuperCategorie";
			LblSuperCategorie.Size = new System.Drawing.Size(100, 16);
			LblSuperCategorie.TabIndex = 46;
			LblSuperCategorie.Text = "SuperCategorie";
			LblSuperCategorie.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTipoEntita
			// 
			lblTipoEntita.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			lblTipoEntita.ForeColor = System.Drawing.Color.Navy;
			lblTipoEntita.Location = new Point(9, 13);
			lblTipoEntita.Name = "lblTipoEntita";
			lblTipoEntita.Size = new Size(116, 16);
			lblTipoEntita.TabIndex = 27;
			lblTipoEntita.Text = "Tipologia di Entità :";
			// 
			// lblWBS
			// 
			lblWBS.BackColor = System.Drawing.Color.AntiqueWhite;
			lblWBS.Font = new System.Drawing.Font("Tahoma", 8F);
			lblWBS.ForeColor = System.Drawing.Color.Black;
			lblWBS.Location = new System.Drawing.Point(7, 300);
			lblWBS.Name = "lblWBS";
			lblWBS.Size = new System.Drawing.Size(100, 16);
			lblWBS.TabIndex = 49;
			lblWBS.Text = "Codifica WBS";
			lblWBS.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSpecificaEntita
			// 
			lblSpecificaEntita.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblSpecificaEntita.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			lblSpecificaEntita.ForeColor = System.Drawing.Color.Maroon;
			lblSpecificaEntita.Location = new System.Drawing.Point(269, 4);
			lblSpecificaEntita.Name = "lblSpecificaEntita";
			lblSpecificaEntita.Size = new System.Drawing.Size(217, 33);
			lblSpecificaEntita.TabIndex = 28;
			lblSpecificaEntita.Visible = false;
			lblSpecificaEntita.TextChanged += new EventHandler(lblSpecificaEntita_TextChanged);
			// 
			// BtnDetrazione
			// 
			BtnDetrazione.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			BtnDetrazione.BackColor = System.Drawing.Color.OrangeRed;
			BtnDetrazione.Enabled = false;
			BtnDetrazione.Font = new System.Drawing.Font("Tahoma", 9F);
			BtnDetrazione.ForeColor = System.Drawing.Color.White;
			BtnDetrazione.Location = new System.Drawing.Point(479, 351);
			BtnDetrazione.Name = "BtnDetrazione";
			BtnDetrazione.Size = new System.Drawing.Size(114, 22);
			BtnDetrazione.TabIndex = 64;
			BtnDetrazione.Text = "Detrazione";
			toolTip1.SetToolTip(BtnDetrazione, " Abilita la DETRAZIONE AUTOMATICA nei muri ospitanti questo infisso ");
			BtnDetrazione.UseVisualStyleBackColor = false;
			BtnDetrazione.Visible = false;
			BtnDetrazione.Click += new EventHandler(BtnDetrazione_Click);
			// 
			// BtnGestioneWBS
			// 
			BtnGestioneWBS.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			BtnGestioneWBS.BackColor = System.Drawing.SystemColors.Control;
			BtnGestioneWBS.Font = new System.Drawing.Font("Tahoma", 9F);
			BtnGestioneWBS.ForeColor = System.Drawing.Color.Black;
			BtnGestioneWBS.Location = new System.Drawing.Point(479, 328);
			BtnGestioneWBS.Name = "BtnGestioneWBS";
			BtnGestioneWBS.Size = new System.Drawing.Size(114, 22);
			BtnGestioneWBS.TabIndex = 61;
			BtnGestioneWBS.Text = "Gestione categorie";
			toolTip1.SetToolTip(BtnGestioneWBS, " Avvia il dialogo dedicato alla gestione della struttura delle SuperCategorie, Categorie e SubCategorie ");
			BtnGestioneWBS.UseVisualStyleBackColor = false;
			BtnGestioneWBS.Click += new EventHandler(BtnGestioneWBS_Click);
			// 
			// BtnAnnulla
			// 
			BtnAnnulla.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			BtnAnnulla.Font = new System.Drawing.Font("Tahoma", 9F);
			BtnAnnulla.ForeColor = System.Drawing.Color.Black;
			BtnAnnulla.Location = new System.Drawing.Point(479, 374);
			BtnAnnulla.Name = "BtnAnnulla";
			BtnAnnulla.Size = new System.Drawing.Size(114, 22);
			BtnAnnulla.TabIndex = 67;
			BtnAnnulla.Text = "Esci";
			BtnAnnulla.Click += new EventHandler(BtnAnnulla_Click);
			// 
			// Lbl_Param_TxTariffa
			// 
			Lbl_Param_TxTariffa.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			Lbl_Param_TxTariffa.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Param_TxTariffa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Lbl_Param_TxTariffa.ForeColor = System.Drawing.Color.Black;
			Lbl_Param_TxTariffa.Location = new System.Drawing.Point(87, 99);
			Lbl_Param_TxTariffa.Name = "Lbl_Param_TxTariffa";
			Lbl_Param_TxTariffa.Size = new System.Drawing.Size(21, 31);
			Lbl_Param_TxTariffa.TabIndex = 19;
			Lbl_Param_TxTariffa.Text = "C";
			Lbl_Param_TxTariffa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Param_TxTariffa, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Param_TxTariffa.Click += new EventHandler(Lbl_Param_TxTariffa_Click);
			// 
			// Lbl_MEP
			// 
			Lbl_MEP.BackColor = System.Drawing.Color.Lavender;
			Lbl_MEP.BorderStyle = BorderStyle.FixedSingle;
			Lbl_MEP.Enabled = false;
			Lbl_MEP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Lbl_MEP.ForeColor = System.Drawing.Color.Black;
			Lbl_MEP.Location = new System.Drawing.Point(56, 76);
			Lbl_MEP.Name = "Lbl_MEP";
			Lbl_MEP.Size = new System.Drawing.Size(52, 21);
			Lbl_MEP.TabIndex = 11;
			Lbl_MEP.Text = "MEP";
			Lbl_MEP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_MEP, " Consente associazioni della tariffa a elenchi filtrati di valori (Multi Istanze) ");
			Lbl_MEP.Visible = false;
			Lbl_MEP.Click += new EventHandler(Lbl_MEP_Click);
			// 
			// BtnRidimensiona
			// 
			BtnRidimensiona.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			BtnRidimensiona.ForeColor = System.Drawing.Color.Black;
			BtnRidimensiona.Location = new System.Drawing.Point(285, 72);
			BtnRidimensiona.Name = "BtnRidimensiona";
			BtnRidimensiona.Size = new System.Drawing.Size(83, 21);
			BtnRidimensiona.TabIndex = 24;
			BtnRidimensiona.Text = "&Ingrandisci";
			toolTip1.SetToolTip(BtnRidimensiona, " Modifica le dimensioni del campo testo delle descrizioni ");
			BtnRidimensiona.Click += new EventHandler(BtnRidimensiona_Click);
			// 
			// TabDescrizioni
			// 
			TabDescrizioni.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			TabDescrizioni.Controls.Add(Sintetica);
			TabDescrizioni.Controls.Add(Breve);
			TabDescrizioni.Controls.Add(Estesa);
			TabDescrizioni.ItemSize = new System.Drawing.Size(30, 20);
			TabDescrizioni.Location = new System.Drawing.Point(111, 75);
			TabDescrizioni.Multiline = true;
			TabDescrizioni.Name = "TabDescrizioni";
			TabDescrizioni.SelectedIndex = 0;
			TabDescrizioni.Size = new System.Drawing.Size(358, 61);
			TabDescrizioni.TabIndex = 20;
			toolTip1.SetToolTip(TabDescrizioni, "Descrizioni delle voci di EP");
			// 
			// Sintetica
			// 
			Sintetica.Controls.Add(TxDescSintetica);
			Sintetica.Location = new System.Drawing.Point(4, 24);
			Sintetica.Name = "Sintetica";
			Sintetica.Padding = new Padding(3);
			Sintetica.Size = new System.Drawing.Size(350, 33);
			Sintetica.TabIndex = 0;
			Sintetica.Text = "Sintetica";
			Sintetica.UseVisualStyleBackColor = true;
			// 
			// TxDescSintetica
			// 
			TxDescSintetica.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			TxDescSintetica.BorderStyle = BorderStyle.FixedSingle;
			TxDescSintetica.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxDescSintetica.Location = new System.Drawing.Point(0, 0);
			TxDescSintetica.Multiline = true;
			TxDescSintetica.Name = "TxDescSintetica";
			TxDescSintetica.ScrollBars = ScrollBars.Vertical;
			TxDescSintetica.Size = new System.Drawing.Size(294, 32);
			TxDescSintetica.TabIndex = 65;
			toolTip1.SetToolTip(TxDescSintetica, " Descrizione sintetica nel computo della voce di EP ");
			// 
			// Breve
			// 
			Breve.Controls.Add(TxDescBreve);
			Breve.Location = new System.Drawing.Point(4, 24);
			Breve.Name = "Breve";
			Breve.Padding = new Padding(3);
			Breve.Size = new System.Drawing.Size(350, 33);
			Breve.TabIndex = 1;
			Breve.Text = "Breve";
			Breve.UseVisualStyleBackColor = true;
			// 
			// TxDescBreve
			// 
			TxDescBreve.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			TxDescBreve.BorderStyle = BorderStyle.FixedSingle;
			TxDescBreve.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxDescBreve.Location = new System.Drawing.Point(0, 0);
			TxDescBreve.Multiline = true;
			TxDescBreve.Name = "TxDescBreve";
			TxDescBreve.ScrollBars = ScrollBars.Vertical;
			TxDescBreve.Size = new System.Drawing.Size(294, 32);
			TxDescBreve.TabIndex = 63;
			toolTip1.SetToolTip(TxDescBreve, " Descrizione Breve nel computo della voce di EP ");
			// 
			// Estesa
			// 
			Estesa.Controls.Add(TxDescEstesa);
			Estesa.Location = new System.Drawing.Point(4, 24);
			Estesa.Name = "Estesa";
			Estesa.Size = new System.Drawing.Size(350, 33);
			Estesa.TabIndex = 2;
			Estesa.Text = "Estesa";
			Estesa.UseVisualStyleBackColor = true;
			// 
			// TxDescEstesa
			// 
			TxDescEstesa.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			TxDescEstesa.BorderStyle = BorderStyle.FixedSingle;
			TxDescEstesa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxDescEstesa.Location = new System.Drawing.Point(0, 0);
			TxDescEstesa.Multiline = true;
			TxDescEstesa.Name = "TxDescEstesa";
			TxDescEstesa.ScrollBars = ScrollBars.Vertical;
			TxDescEstesa.Size = new System.Drawing.Size(294, 33);
			TxDescEstesa.TabIndex = 67;
			toolTip1.SetToolTip(TxDescEstesa, " Descrizione Estesa nel computo della voce di EP ");
			// 
			// LblContenitoreCombo
			// 
			LblContenitoreCombo.BorderStyle = BorderStyle.FixedSingle;
			LblContenitoreCombo.Location = new System.Drawing.Point(5, 6);
			LblContenitoreCombo.Name = "LblContenitoreCombo";
			LblContenitoreCombo.Size = new System.Drawing.Size(259, 28);
			LblContenitoreCombo.TabIndex = 25;
			// 
			// CmbSubCategorie
			// 
			CmbSubCategorie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			CmbSubCategorie.DropDownStyle = ComboBoxStyle.DropDownList;
			CmbSubCategorie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			CmbSubCategorie.ForeColor = System.Drawing.SystemColors.ControlText;
			CmbSubCategorie.Items.AddRange(new object[] { "Nessuna" });
			CmbSubCategorie.Location = new System.Drawing.Point(111, 375);
			CmbSubCategorie.Name = "CmbSubCategorie";
			CmbSubCategorie.Size = new System.Drawing.Size(334, 21);
			CmbSubCategorie.TabIndex = 65;
			// 
			// CmbTipoEntita
			// 
			CmbTipoEntita.DropDownStyle = ComboBoxStyle.DropDownList;
			CmbTipoEntita.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			CmbTipoEntita.ForeColor = System.Drawing.Color.Maroon;
			CmbTipoEntita.Location = new System.Drawing.Point(125, 9);
			CmbTipoEntita.Name = "CmbTipoEntita";
			CmbTipoEntita.Size = new System.Drawing.Size(136, 21);
			CmbTipoEntita.TabIndex = 1;
			toolTip1.SetToolTip(CmbTipoEntita, " Tipologia di Entità / Famiglia in editazione ");
			CmbTipoEntita.SelectedIndexChanged += new EventHandler(CmbTipoEntita_SelectedIndexChanged);
			CmbTipoEntita.TextChanged += new EventHandler(CmbTipoEntita_TextChanged);
			// 
			// LblSubCategorie
			// 
			LblSubCategorie.Font = new System.Drawing.Font("Tahoma", 8F);
			LblSubCategorie.ForeColor = System.Drawing.Color.Black;
			LblSubCategorie.Location = new System.Drawing.Point(7, 376);
			LblSubCategorie.Name = "LblSubCategorie";
			LblSubCategorie.Size = new System.Drawing.Size(100, 16);
			LblSubCategorie.TabIndex = 42;
			LblSubCategorie.Text = "SubCategorie";
			LblSubCategorie.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// CmbCategorie
			// 
			CmbCategorie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			CmbCategorie.DropDownStyle = ComboBoxStyle.DropDownList;
			CmbCategorie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			CmbCategorie.ForeColor = System.Drawing.SystemColors.ControlText;
			CmbCategorie.Items.AddRange(new object[] { "Nessuna" });
			CmbCategorie.Location = new System.Drawing.Point(111, 352);
			CmbCategorie.Name = "CmbCategorie";
			CmbCategorie.Size = new System.Drawing.Size(334, 21);
			CmbCategorie.TabIndex = 62;
			// 
			// LblCategorie
			// 
			LblCategorie.Font = new System.Drawing.Font("Tahoma", 8F);
			LblCategorie.ForeColor = System.Drawing.Color.Black;
			LblCategorie.Location = new System.Drawing.Point(7, 354);
			LblCategorie.Name = "LblCategorie";
			LblCategorie.Size = new System.Drawing.Size(100, 16);
			LblCategorie.TabIndex = 40;
			LblCategorie.Text = "Categorie";
			LblCategorie.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LblStratificazione
			// 
			LblStratificazione.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			LblStratificazione.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			LblStratificazione.BorderStyle = BorderStyle.FixedSingle;
			LblStratificazione.Font = new System.Drawing.Font("Tahoma", 9F);
			LblStratificazione.ForeColor = System.Drawing.Color.Black;
			LblStratificazione.Location = new System.Drawing.Point(480, 220);
			LblStratificazione.Name = "LblStratificazione";
			LblStratificazione.Size = new System.Drawing.Size(114, 21);
			LblStratificazione.TabIndex = 46;
			LblStratificazione.Text = "Strati / Materiali";
			LblStratificazione.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(LblStratificazione, " Visualizza il menu contestuale contenente la stratificazione con i materiali inclusi nel muro in editazione ");
			LblStratificazione.MouseDown += new MouseEventHandler(LblStratificazione_MouseDown);
			// 
			// LblApplicaAFase
			// 
			LblApplicaAFase.Anchor = AnchorStyles.Top;
			LblApplicaAFase.Font = new System.Drawing.Font("Tahoma", 8F);
			LblApplicaAFase.ForeColor = System.Drawing.Color.Black;
			LblApplicaAFase.Location = new System.Drawing.Point(28, 412);
			LblApplicaAFase.Name = "LblApplicaAFase";
			LblApplicaAFase.Size = new System.Drawing.Size(202, 16);
			LblApplicaAFase.TabIndex = 38;
			LblApplicaAFase.Text = "Applica a Fase (SuperCategoria):";
			// 
			// rbDemolizioni
			// 
			rbDemolizioni.Anchor = AnchorStyles.Top;
			rbDemolizioni.AutoSize = true;
			rbDemolizioni.Font = new System.Drawing.Font("Tahoma", 8F);
			rbDemolizioni.ForeColor = System.Drawing.Color.Black;
			rbDemolizioni.Location = new System.Drawing.Point(368, 410);
			rbDemolizioni.Name = "rbDemolizioni";
			rbDemolizioni.Size = new System.Drawing.Size(81, 17);
			rbDemolizioni.TabIndex = 69;
			rbDemolizioni.Text = "Demolizione";
			rbDemolizioni.UseVisualStyleBackColor = true;
			// 
			// rbCostruzioni
			// 
			rbCostruzioni.Anchor = AnchorStyles.Top;
			rbCostruzioni.AutoSize = true;
			rbCostruzioni.Checked = true;
			rbCostruzioni.Font = new System.Drawing.Font("Tahoma", 8F);
			rbCostruzioni.ForeColor = System.Drawing.Color.Black;
			rbCostruzioni.Location = new System.Drawing.Point(228, 410);
			rbCostruzioni.Name = "rbCostruzioni";
			rbCostruzioni.Size = new System.Drawing.Size(134, 17);
			rbCostruzioni.TabIndex = 68;
			rbCostruzioni.TabStop = true;
			rbCostruzioni.Text = "Costruzione/Creazione";
			rbCostruzioni.UseVisualStyleBackColor = true;
			// 
			// BtnSalva
			// 
			BtnSalva.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			BtnSalva.Font = new System.Drawing.Font("Tahoma", 9F);
			BtnSalva.ForeColor = System.Drawing.Color.Black;
			BtnSalva.Location = new System.Drawing.Point(479, 397);
			BtnSalva.Name = "BtnSalva";
			BtnSalva.Size = new System.Drawing.Size(114, 34);
			BtnSalva.TabIndex = 0;
			BtnSalva.Text = "Salva";
			BtnSalva.Click += new EventHandler(BtnSalva_Click);
			// 
			// lblVariabili
			// 
			lblVariabili.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblVariabili.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			lblVariabili.BorderStyle = BorderStyle.FixedSingle;
			lblVariabili.ContextMenuStrip = MenuVarStrip;
			lblVariabili.Font = new System.Drawing.Font("Tahoma", 9F);
			lblVariabili.ForeColor = System.Drawing.Color.Black;
			lblVariabili.Location = new System.Drawing.Point(526, 196);
			lblVariabili.Name = "lblVariabili";
			lblVariabili.Size = new System.Drawing.Size(68, 21);
			lblVariabili.TabIndex = 43;
			lblVariabili.Text = "variabili ...";
			lblVariabili.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(lblVariabili, " Visualizza il menu contestuale contenente le variabili disponibili per il tipo di entità in editazione  ");
			lblVariabili.Click += new EventHandler(lblVariabili_Click);
			// 
			// MenuVarStrip
			// 
			MenuVarStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			MenuVarStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			MenuVarStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			MenuVarStrip.Name = "MenuVarStripStrip";
			MenuVarStrip.ShowImageMargin = false;
			MenuVarStrip.ShowItemToolTips = false;
			MenuVarStrip.Size = new System.Drawing.Size(36, 4);
			MenuVarStrip.Click += new EventHandler(MenuVarStrip_Click);
			// 
			// GridFormule
			// 
			GridFormule.AllowDrop = true;
			GridFormule.AllowUserToAddRows = false;
			GridFormule.AllowUserToDeleteRows = false;
			GridFormule.AllowUserToOrderColumns = true;
			GridFormule.AllowUserToResizeRows = false;
			GridFormule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			GridFormule.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			var resources3 = new DataGridViewCellStyle();
			resources3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			resources3.BackColor = System.Drawing.SystemColors.Control;
			resources3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			resources3.ForeColor = System.Drawing.SystemColors.WindowText;
			resources3.Padding = new Padding(1);
			resources3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			resources3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			resources3.WrapMode = DataGridViewTriState.True;
			GridFormule.ColumnHeadersDefaultCellStyle = resources3;
			GridFormule.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			GridFormule.Location = new System.Drawing.Point(5, 41);
			GridFormule.MultiSelect = false;
			GridFormule.Name = "GridFormule";
			GridFormule.RowHeadersVisible = false;
			GridFormule.RowHeadersWidth = 51;
			GridFormule.ScrollBars = ScrollBars.Vertical;
			GridFormule.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			GridFormule.Size = new System.Drawing.Size(602, 118);
			GridFormule.TabIndex = 5;
			GridFormule.CellEnter += new DataGridViewCellEventHandler(GridFormule_CellEnter);
			GridFormule.CellValidated += new DataGridViewCellEventHandler(GridFormule_CellValidated);
			GridFormule.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(GridFormule_ColumnHeaderMouseClick);
			GridFormule.RowsAdded += new DataGridViewRowsAddedEventHandler(GridFormule_RowsAdded);
			GridFormule.RowsRemoved += new DataGridViewRowsRemovedEventHandler(GridFormule_RowsRemoved);
			GridFormule.RowValidated += new DataGridViewCellEventHandler(GridFormule_RowValidated);
			GridFormule.SizeChanged += new EventHandler(GridFormule_SizeChanged);
			GridFormule.DragDrop += new DragEventHandler(GridFormule_DragDrop);
			GridFormule.DragEnter += new DragEventHandler(GridFormule_DragEnter);
			GridFormule.DoubleClick += new EventHandler(GridFormule_DoubleClick);
			GridFormule.KeyDown += new KeyEventHandler(GridFormule_KeyDown);
			GridFormule.MouseDown += new MouseEventHandler(GridFormule_MouseDown);
			// 
			// ToolTip1
			// 
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 500;
			toolTip1.ReshowDelay = 100;
			// 
			// TxPrezzo
			// 
			TxPrezzo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			TxPrezzo.BorderStyle = BorderStyle.FixedSingle;
			TxPrezzo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxPrezzo.Location = new System.Drawing.Point(514, 112);
			TxPrezzo.Name = "TxPrezzo";
			TxPrezzo.Size = new System.Drawing.Size(79, 21);
			TxPrezzo.TabIndex = 26;
			toolTip1.SetToolTip(TxPrezzo, " Prezzo nel computo della voce di EP ");
			TxPrezzo.Leave += new EventHandler(TxPrezzo_Leave);
			// 
			// CmbSegno
			// 
			CmbSegno.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			CmbSegno.DropDownStyle = ComboBoxStyle.DropDownList;
			CmbSegno.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			CmbSegno.Location = new System.Drawing.Point(480, 36);
			CmbSegno.Name = "CmbSegno";
			CmbSegno.Size = new System.Drawing.Size(114, 21);
			CmbSegno.TabIndex = 10;
			toolTip1.SetToolTip(CmbSegno, " Consente di configurare la modalità di calcolo (configurare in negativo per le detrazioni) ");
			// 
			// CmbMultirigo
			// 
			CmbMultirigo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			CmbMultirigo.DropDownStyle = ComboBoxStyle.DropDownList;
			CmbMultirigo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			CmbMultirigo.ItemHeight = 13;
			CmbMultirigo.Location = new System.Drawing.Point(480, 13);
			CmbMultirigo.Name = "CmbMultirigo";
			CmbMultirigo.Size = new System.Drawing.Size(114, 21);
			CmbMultirigo.TabIndex = 7;
			toolTip1.SetToolTip(CmbMultirigo, " Consente la scelta per il tipo di computazione generata se su rigo singolo (da usare con @SumC/@SumE) oppure multirigo");
			// 
			// TxTariffa
			// 
			TxTariffa.BorderStyle = BorderStyle.FixedSingle;
			TxTariffa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxTariffa.Location = new System.Drawing.Point(8, 99);
			TxTariffa.MinimumSize = new System.Drawing.Size(77, 31);
			TxTariffa.Multiline = true;
			TxTariffa.Name = "TxTariffa";
			TxTariffa.Size = new System.Drawing.Size(77, 31);
			TxTariffa.TabIndex = 18;
			toolTip1.SetToolTip(TxTariffa, " Codice nel computo della voce di EP ");
			TxTariffa.TextChanged += new EventHandler(TxTariffa_TextChanged);
			TxTariffa.Leave += new EventHandler(TxTariffa_Leave);
			// 
			// LblAnteprima
			// 
			LblAnteprima.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			LblAnteprima.BackColor = System.Drawing.SystemColors.Control;
			LblAnteprima.BorderStyle = BorderStyle.FixedSingle;
			LblAnteprima.Font = new System.Drawing.Font("Tahoma", 9F);
			LblAnteprima.ForeColor = System.Drawing.Color.Black;
			LblAnteprima.Location = new System.Drawing.Point(479, 244);
			LblAnteprima.Name = "LblAnteprima";
			LblAnteprima.Size = new System.Drawing.Size(114, 21);
			LblAnteprima.TabIndex = 49;
			LblAnteprima.Text = "Anteprima CME";
			LblAnteprima.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(LblAnteprima, "Anteprima");
			LblAnteprima.TextChanged += new EventHandler(LblAnteprima_TextChanged);
			LblAnteprima.MouseDown += new MouseEventHandler(LblAnteprima_MouseDown);
			// 
			// Lbl_Param_WBS
			// 
			Lbl_Param_WBS.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Param_WBS.BackColor = System.Drawing.Color.AntiqueWhite;
			Lbl_Param_WBS.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Param_WBS.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_Param_WBS.ForeColor = System.Drawing.Color.Black;
			Lbl_Param_WBS.Location = new System.Drawing.Point(448, 297);
			Lbl_Param_WBS.Name = "Lbl_Param_WBS";
			Lbl_Param_WBS.Size = new System.Drawing.Size(21, 21);
			Lbl_Param_WBS.TabIndex = 57;
			Lbl_Param_WBS.Text = "P";
			Lbl_Param_WBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Param_WBS, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Param_WBS.Click += new EventHandler(Lbl_Param_WBS_Click);
			// 
			// Lbl_Param_TxHPeso
			// 
			Lbl_Param_TxHPeso.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Param_TxHPeso.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			Lbl_Param_TxHPeso.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Param_TxHPeso.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_Param_TxHPeso.ForeColor = System.Drawing.Color.Black;
			Lbl_Param_TxHPeso.Location = new System.Drawing.Point(448, 267);
			Lbl_Param_TxHPeso.Name = "Lbl_Param_TxHPeso";
			Lbl_Param_TxHPeso.Size = new System.Drawing.Size(21, 21);
			Lbl_Param_TxHPeso.TabIndex = 51;
			Lbl_Param_TxHPeso.Text = "P";
			Lbl_Param_TxHPeso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Param_TxHPeso, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Param_TxHPeso.Click += new EventHandler(Lbl_Param_TxHPeso_Click);
			// 
			// Lbl_Param_TxLarghezza
			// 
			Lbl_Param_TxLarghezza.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Param_TxLarghezza.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			Lbl_Param_TxLarghezza.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Param_TxLarghezza.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_Param_TxLarghezza.ForeColor = System.Drawing.Color.Black;
			Lbl_Param_TxLarghezza.Location = new System.Drawing.Point(448, 243);
			Lbl_Param_TxLarghezza.Name = "Lbl_Param_TxLarghezza";
			Lbl_Param_TxLarghezza.Size = new System.Drawing.Size(21, 21);
			Lbl_Param_TxLarghezza.TabIndex = 48;
			Lbl_Param_TxLarghezza.Text = "P";
			Lbl_Param_TxLarghezza.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Param_TxLarghezza, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Param_TxLarghezza.Click += new EventHandler(Lbl_Param_TxLarghezza_Click);
			// 
			// Lbl_Param_TxLunghezza
			// 
			Lbl_Param_TxLunghezza.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Param_TxLunghezza.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			Lbl_Param_TxLunghezza.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Param_TxLunghezza.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_Param_TxLunghezza.ForeColor = System.Drawing.Color.Black;
			Lbl_Param_TxLunghezza.Location = new System.Drawing.Point(448, 219);
			Lbl_Param_TxLunghezza.Name = "Lbl_Param_TxLunghezza";
			Lbl_Param_TxLunghezza.Size = new System.Drawing.Size(21, 21);
			Lbl_Param_TxLunghezza.TabIndex = 45;
			Lbl_Param_TxLunghezza.Text = "P";
			Lbl_Param_TxLunghezza.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Param_TxLunghezza, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Param_TxLunghezza.Click += new EventHandler(Lbl_Param_TxLunghezza_Click);
			// 
			// Lbl_Param_TxParUg
			// 
			Lbl_Param_TxParUg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Param_TxParUg.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			Lbl_Param_TxParUg.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Param_TxParUg.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_Param_TxParUg.ForeColor = System.Drawing.Color.Black;
			Lbl_Param_TxParUg.Location = new System.Drawing.Point(448, 195);
			Lbl_Param_TxParUg.Name = "Lbl_Param_TxParUg";
			Lbl_Param_TxParUg.Size = new System.Drawing.Size(21, 21);
			Lbl_Param_TxParUg.TabIndex = 40;
			Lbl_Param_TxParUg.Text = "P";
			Lbl_Param_TxParUg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Param_TxParUg, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Param_TxParUg.Click += new EventHandler(Lbl_Param_TxParUg_Click);
			// 
			// Lbl_Param_TxDescrizione
			// 
			Lbl_Param_TxDescrizione.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Param_TxDescrizione.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			Lbl_Param_TxDescrizione.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Param_TxDescrizione.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_Param_TxDescrizione.ForeColor = System.Drawing.Color.Black;
			Lbl_Param_TxDescrizione.Location = new System.Drawing.Point(448, 171);
			Lbl_Param_TxDescrizione.Name = "Lbl_Param_TxDescrizione";
			Lbl_Param_TxDescrizione.Size = new System.Drawing.Size(21, 21);
			Lbl_Param_TxDescrizione.TabIndex = 33;
			Lbl_Param_TxDescrizione.Text = "P";
			Lbl_Param_TxDescrizione.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Param_TxDescrizione, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Param_TxDescrizione.Click += new EventHandler(Lbl_Param_TxDescrizione_Click);
			// 
			// lblParQuarde
			// 
			lblParQuarde.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblParQuarde.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			lblParQuarde.BorderStyle = BorderStyle.FixedSingle;
			lblParQuarde.Font = new System.Drawing.Font("Tahoma", 9F);
			lblParQuarde.ForeColor = System.Drawing.Color.Black;
			lblParQuarde.Location = new System.Drawing.Point(503, 196);
			lblParQuarde.Name = "lblParQuarde";
			lblParQuarde.Size = new System.Drawing.Size(21, 21);
			lblParQuarde.TabIndex = 42;
			lblParQuarde.Text = "[ ]";
			lblParQuarde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(lblParQuarde, " Inserisce nel rigo in editazione le partentesi '[]' (Parentesi quadre) ");
			lblParQuarde.Click += new EventHandler(lblParQuarde_Click);
			// 
			// lblParTonde
			// 
			lblParTonde.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblParTonde.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			lblParTonde.BorderStyle = BorderStyle.FixedSingle;
			lblParTonde.Font = new System.Drawing.Font("Tahoma", 9F);
			lblParTonde.ForeColor = System.Drawing.Color.Black;
			lblParTonde.Location = new System.Drawing.Point(480, 196);
			lblParTonde.Name = "lblParTonde";
			lblParTonde.Size = new System.Drawing.Size(21, 21);
			lblParTonde.TabIndex = 41;
			lblParTonde.Text = "( )";
			lblParTonde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(lblParTonde, " Inserisce nel rigo in editazione le partentesi '()' (Parentesi tonde) ");
			lblParTonde.Click += new EventHandler(lblParTonde_Click);
			// 
			// lblPotenza
			// 
			lblPotenza.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblPotenza.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			lblPotenza.BorderStyle = BorderStyle.FixedSingle;
			lblPotenza.Font = new System.Drawing.Font("Tahoma", 9F);
			lblPotenza.ForeColor = System.Drawing.Color.Black;
			lblPotenza.Location = new System.Drawing.Point(572, 171);
			lblPotenza.Name = "lblPotenza";
			lblPotenza.Size = new System.Drawing.Size(21, 21);
			lblPotenza.TabIndex = 38;
			lblPotenza.Text = "^";
			lblPotenza.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(lblPotenza, " Inserisce nel rigo in editazione il simbolo '^' (Radice quadrata)  ");
			lblPotenza.Click += new EventHandler(lblPotenza_Click);
			// 
			// lblDiviso
			// 
			lblDiviso.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblDiviso.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			lblDiviso.BorderStyle = BorderStyle.FixedSingle;
			lblDiviso.Font = new System.Drawing.Font("Tahoma", 9F);
			lblDiviso.ForeColor = System.Drawing.Color.Black;
			lblDiviso.Location = new System.Drawing.Point(549, 171);
			lblDiviso.Name = "lblDiviso";
			lblDiviso.Size = new System.Drawing.Size(21, 21);
			lblDiviso.TabIndex = 37;
			lblDiviso.Text = "/";
			lblDiviso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(lblDiviso, " Inserisce nel rigo in editazione il simbolo '/' (Divisione) ");
			lblDiviso.Click += new EventHandler(lblDiviso_Click);
			// 
			// lblPer
			// 
			lblPer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblPer.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			lblPer.BorderStyle = BorderStyle.FixedSingle;
			lblPer.Font = new System.Drawing.Font("Tahoma", 9F);
			lblPer.ForeColor = System.Drawing.Color.Black;
			lblPer.Location = new System.Drawing.Point(526, 171);
			lblPer.Name = "lblPer";
			lblPer.Size = new System.Drawing.Size(21, 21);
			lblPer.TabIndex = 36;
			lblPer.Text = "*";
			lblPer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(lblPer, " Inserisce nel rigo in editazione il simbolo '*' (Moltiplicazione) ");
			lblPer.Click += new EventHandler(lblPer_Click);
			// 
			// lblMeno
			// 
			lblMeno.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblMeno.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			lblMeno.BorderStyle = BorderStyle.FixedSingle;
			lblMeno.Font = new System.Drawing.Font("Tahoma", 9F);
			lblMeno.ForeColor = System.Drawing.Color.Black;
			lblMeno.Location = new System.Drawing.Point(503, 171);
			lblMeno.Name = "lblMeno";
			lblMeno.Size = new System.Drawing.Size(21, 21);
			lblMeno.TabIndex = 35;
			lblMeno.Text = "-";
			lblMeno.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(lblMeno, " Inserisce nel rigo in editazione il simbolo '-' (Sottrazione) ");
			lblMeno.Click += new EventHandler(lblMeno_Click);
			// 
			// lblPiu
			// 
			lblPiu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblPiu.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			lblPiu.BorderStyle = BorderStyle.FixedSingle;
			lblPiu.Font = new System.Drawing.Font("Tahoma", 9F);
			lblPiu.ForeColor = System.Drawing.Color.Black;
			lblPiu.Location = new System.Drawing.Point(480, 171);
			lblPiu.Name = "lblPiu";
			lblPiu.Size = new System.Drawing.Size(21, 21);
			lblPiu.TabIndex = 34;
			lblPiu.Text = "+";
			lblPiu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(lblPiu, " Inserisce nel rigo in editazione il simbolo '+' (Somma) ");
			lblPiu.Click += new EventHandler(lblPiu_Click);
			// 
			// Lbl_SuperCategorie
			// 
			Lbl_SuperCategorie.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_SuperCategorie.BackColor = System.Drawing.SystemColors.Control;
			Lbl_SuperCategorie.BorderStyle = BorderStyle.FixedSingle;
			Lbl_SuperCategorie.Enabled = false;
			Lbl_SuperCategorie.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_SuperCategorie.ForeColor = System.Drawing.Color.Black;
			Lbl_SuperCategorie.Location = new System.Drawing.Point(448, 329);
			Lbl_SuperCategorie.Name = "Lbl_SuperCategorie";
			Lbl_SuperCategorie.Size = new System.Drawing.Size(21, 21);
			Lbl_SuperCategorie.TabIndex = 60;
			Lbl_SuperCategorie.Text = "P";
			Lbl_SuperCategorie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_SuperCategorie, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_SuperCategorie.Click += new EventHandler(Lbl_SuperCategorie_Click);
			// 
			// Lbl_Categorie
			// 
			Lbl_Categorie.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Categorie.BackColor = System.Drawing.SystemColors.Control;
			Lbl_Categorie.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Categorie.Enabled = false;
			Lbl_Categorie.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_Categorie.ForeColor = System.Drawing.Color.Black;
			Lbl_Categorie.Location = new System.Drawing.Point(448, 352);
			Lbl_Categorie.Name = "Lbl_Categorie";
			Lbl_Categorie.Size = new System.Drawing.Size(21, 21);
			Lbl_Categorie.TabIndex = 63;
			Lbl_Categorie.Text = "P";
			Lbl_Categorie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Categorie, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Categorie.Click += new EventHandler(Lbl_Categorie_Click);
			// 
			// Lbl_SubCategorie
			// 
			Lbl_SubCategorie.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_SubCategorie.BackColor = System.Drawing.SystemColors.Control;
			Lbl_SubCategorie.BorderStyle = BorderStyle.FixedSingle;
			Lbl_SubCategorie.Enabled = false;
			Lbl_SubCategorie.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_SubCategorie.ForeColor = System.Drawing.Color.Black;
			Lbl_SubCategorie.Location = new System.Drawing.Point(448, 375);
			Lbl_SubCategorie.Name = "Lbl_SubCategorie";
			Lbl_SubCategorie.Size = new System.Drawing.Size(21, 21);
			Lbl_SubCategorie.TabIndex = 66;
			Lbl_SubCategorie.Text = "P";
			Lbl_SubCategorie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_SubCategorie, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_SubCategorie.Click += new EventHandler(Lbl_SubCategorie_Click);
			// 
			// BtnComputiInCloud
			// 
			BtnComputiInCloud.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			BtnComputiInCloud.BackColor = System.Drawing.SystemColors.Control;
			BtnComputiInCloud.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			BtnComputiInCloud.ForeColor = System.Drawing.Color.Blue;
			BtnComputiInCloud.Location = new System.Drawing.Point(519, 6);
			BtnComputiInCloud.Name = "BtnComputiInCloud";
			BtnComputiInCloud.Size = new System.Drawing.Size(31, 28);
			BtnComputiInCloud.TabIndex = 2;
			BtnComputiInCloud.Text = "€";
			toolTip1.SetToolTip(BtnComputiInCloud, " Accede ai listini in Cloud ");
			BtnComputiInCloud.UseVisualStyleBackColor = false;
			BtnComputiInCloud.Click += new EventHandler(BtnComputiInCloud_Click);
			// 
			// BtnIngrandisci
			// 
			BtnIngrandisci.Enabled = false;
			BtnIngrandisci.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			BtnIngrandisci.ForeColor = System.Drawing.Color.Black;
			BtnIngrandisci.Location = new System.Drawing.Point(111, 170);
			BtnIngrandisci.Name = "BtnIngrandisci";
			BtnIngrandisci.Size = new System.Drawing.Size(17, 22);
			BtnIngrandisci.TabIndex = 30;
			BtnIngrandisci.Text = "I";
			toolTip1.SetToolTip(BtnIngrandisci, " Modifica le dimensioni del campo testo della descrizione del rigo di misurazione ");
			BtnIngrandisci.Click += new EventHandler(BtnIngrandisci_Click);
			// 
			// BtnEsciInvisibile
			// 
			BtnEsciInvisibile.BackColor = System.Drawing.SystemColors.Control;
			BtnEsciInvisibile.DialogResult = DialogResult.Cancel;
			BtnEsciInvisibile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			BtnEsciInvisibile.ForeColor = System.Drawing.Color.Black;
			BtnEsciInvisibile.Location = new System.Drawing.Point(10, 9);
			BtnEsciInvisibile.Name = "BtnEsciInvisibile";
			BtnEsciInvisibile.Size = new System.Drawing.Size(114, 22);
			BtnEsciInvisibile.TabIndex = 53;
			BtnEsciInvisibile.Text = "Esci";
			toolTip1.SetToolTip(BtnEsciInvisibile, " Avvia il dialogo dedicato alla gestione della struttura delle SuperCategorie, Categorie e SubCategorie ");
			BtnEsciInvisibile.UseVisualStyleBackColor = false;
			// 
			// LblStampa
			// 
			LblStampa.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			LblStampa.BackColor = System.Drawing.SystemColors.Control;
			LblStampa.BorderStyle = BorderStyle.FixedSingle;
			LblStampa.Font = new System.Drawing.Font("Tahoma", 9F);
			LblStampa.ForeColor = System.Drawing.Color.Black;
			LblStampa.Location = new System.Drawing.Point(479, 269);
			LblStampa.Name = "LblStampa";
			LblStampa.Size = new System.Drawing.Size(114, 21);
			LblStampa.TabIndex = 52;
			LblStampa.Text = "Stampa scheda";
			LblStampa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(LblStampa, " Visualizza il dialogo preposto alla stampa della scheda corrente ");
			LblStampa.Click += new EventHandler(LblStampa_Click);
			// 
			// Lbl_Param_TxNote
			// 
			Lbl_Param_TxNote.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Param_TxNote.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			Lbl_Param_TxNote.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Param_TxNote.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_Param_TxNote.ForeColor = System.Drawing.Color.Black;
			Lbl_Param_TxNote.Location = new System.Drawing.Point(448, 37);
			Lbl_Param_TxNote.Name = "Lbl_Param_TxNote";
			Lbl_Param_TxNote.Size = new System.Drawing.Size(21, 21);
			Lbl_Param_TxNote.TabIndex = 9;
			Lbl_Param_TxNote.Text = "P";
			Lbl_Param_TxNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Param_TxNote, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Param_TxNote.Click += new EventHandler(Lbl_Param_TxNote_Click);
			// 
			// TxIntestazione
			// 
			TxIntestazione.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TxIntestazione.BorderStyle = BorderStyle.FixedSingle;
			TxIntestazione.ContextMenuStrip = MenuVarStrip;
			TxIntestazione.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxIntestazione.Location = new System.Drawing.Point(128, 147);
			TxIntestazione.Multiline = true;
			TxIntestazione.Name = "TxIntestazione";
			TxIntestazione.ScrollBars = ScrollBars.Vertical;
			TxIntestazione.Size = new System.Drawing.Size(442, 20);
			TxIntestazione.TabIndex = 28;
			toolTip1.SetToolTip(TxIntestazione, resources.GetString("TxIntestazione.ToolTip"));
			TxIntestazione.Click += new EventHandler(TxIntestazione_Click);
			TxIntestazione.MouseDown += new MouseEventHandler(TxIntestazione_MouseDown);
			// 
			// BtnIngrandisciIntestazione
			// 
			BtnIngrandisciIntestazione.Enabled = false;
			BtnIngrandisciIntestazione.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			BtnIngrandisciIntestazione.ForeColor = System.Drawing.Color.Black;
			BtnIngrandisciIntestazione.Location = new System.Drawing.Point(111, 146);
			BtnIngrandisciIntestazione.Name = "BtnIngrandisciIntestazione";
			BtnIngrandisciIntestazione.Size = new System.Drawing.Size(17, 22);
			BtnIngrandisciIntestazione.TabIndex = 27;
			BtnIngrandisciIntestazione.Text = "I";
			toolTip1.SetToolTip(BtnIngrandisciIntestazione, " Modifica le dimensioni del campo testo della descrizione del rigo di misurazione ");
			BtnIngrandisciIntestazione.Click += new EventHandler(BtnIngrandisciIntestazione_Click);
			// 
			// Lbl_Param_TxIntestazione
			// 
			Lbl_Param_TxIntestazione.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Param_TxIntestazione.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			Lbl_Param_TxIntestazione.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Param_TxIntestazione.Enabled = false;
			Lbl_Param_TxIntestazione.Font = new System.Drawing.Font("Tahoma", 9F);
			Lbl_Param_TxIntestazione.ForeColor = System.Drawing.Color.Black;
			Lbl_Param_TxIntestazione.Location = new System.Drawing.Point(571, 147);
			Lbl_Param_TxIntestazione.Name = "Lbl_Param_TxIntestazione";
			Lbl_Param_TxIntestazione.Size = new System.Drawing.Size(21, 21);
			Lbl_Param_TxIntestazione.TabIndex = 29;
			Lbl_Param_TxIntestazione.Text = "P";
			Lbl_Param_TxIntestazione.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Param_TxIntestazione, " Visualizza il dialogo dei 'Parametri personalizzati' disponibili per l'entità selezionata ");
			Lbl_Param_TxIntestazione.Click += new EventHandler(Lbl_Param_TxIntestazione_Click);
			// 
			// ChkDetrazione_Strato
			// 
			ChkDetrazione_Strato.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ChkDetrazione_Strato.AutoSize = true;
			ChkDetrazione_Strato.Enabled = false;
			ChkDetrazione_Strato.ForeColor = System.Drawing.Color.Red;
			ChkDetrazione_Strato.Location = new System.Drawing.Point(482, 355);
			ChkDetrazione_Strato.Name = "ChkDetrazione_Strato";
			ChkDetrazione_Strato.Size = new System.Drawing.Size(110, 17);
			ChkDetrazione_Strato.TabIndex = 54;
			ChkDetrazione_Strato.Text = "Detrazione strato";
			toolTip1.SetToolTip(ChkDetrazione_Strato, "Gestisce la detrazione automatica nella misurazione in configurazione");
			ChkDetrazione_Strato.UseVisualStyleBackColor = true;
			ChkDetrazione_Strato.CheckStateChanged += new EventHandler(ChkDetrazione_Strato_CheckStateChanged);
			ChkDetrazione_Strato.Click += new EventHandler(ChkDetrazione_Strato_Click);
			// 
			// Lbl_Evidenzia
			// 
			Lbl_Evidenzia.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Lbl_Evidenzia.BackColor = System.Drawing.SystemColors.Control;
			Lbl_Evidenzia.BorderStyle = BorderStyle.FixedSingle;
			Lbl_Evidenzia.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Lbl_Evidenzia.ForeColor = System.Drawing.Color.Navy;
			Lbl_Evidenzia.Location = new System.Drawing.Point(508, 6);
			Lbl_Evidenzia.Name = "Lbl_Evidenzia";
			Lbl_Evidenzia.Size = new System.Drawing.Size(71, 28);
			Lbl_Evidenzia.TabIndex = 56;
			Lbl_Evidenzia.Text = "Evidenzia";
			Lbl_Evidenzia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolTip1.SetToolTip(Lbl_Evidenzia, " Consente l'evidenziazione nel modello di tutte le\n istanze ed entità a cui la formula selezionata fa riferimento. ");
			Lbl_Evidenzia.Visible = false;
			Lbl_Evidenzia.Click += new EventHandler(Lbl_Evidenzia_Click);
			// 
			// BtnMagiCAD
			// 
			BtnMagiCAD.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			BtnMagiCAD.BackColor = System.Drawing.SystemColors.Control;
			BtnMagiCAD.Enabled = false;
			BtnMagiCAD.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			BtnMagiCAD.ForeColor = System.Drawing.SystemColors.Control;
			BtnMagiCAD.Image = Kernel.Properties.Resources.Logo_MagiCAD;
			BtnMagiCAD.Location = new System.Drawing.Point(487, 5);
			BtnMagiCAD.Margin = new Padding(0);
			BtnMagiCAD.Name = "BtnMagiCAD";
			BtnMagiCAD.Size = new System.Drawing.Size(30, 30);
			BtnMagiCAD.TabIndex = 57;
			toolTip1.SetToolTip(BtnMagiCAD, " Inserisce una nuova formula di misurazione prelevando le \r\n informazioni MagiCAD preconfigurate nell'entità selezionata ");
			BtnMagiCAD.UseVisualStyleBackColor = false;
			BtnMagiCAD.Visible = false;
			BtnMagiCAD.Click += new EventHandler(BtnMagiCAD_Click);
			// 
			// BtnDei
			// 
			BtnDei.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			BtnDei.BorderStyle = BorderStyle.FixedSingle;
			BtnDei.ErrorImage = (Image)null;
			BtnDei.Image = Kernel.Properties.Resources.dei;
			BtnDei.InitialImage = (Image)null;
			BtnDei.Location = new System.Drawing.Point(521, 6);
			BtnDei.Name = "BtnDei";
			BtnDei.Size = new System.Drawing.Size(27, 27);
			BtnDei.SizeMode = PictureBoxSizeMode.StretchImage;
			BtnDei.TabIndex = 55;
			BtnDei.TabStop = false;
			toolTip1.SetToolTip(BtnDei, "Apre il listino CydeDorbim (on Line) riferito alla\r\nrelativa voce dell'entità Revit selezionata ");
			BtnDei.Visible = false;
			BtnDei.Click += new EventHandler(BtnDei_Click);
			BtnDei.MouseDown += new MouseEventHandler(BtnDei_MouseDown);
			// 
			// TgBtnGriglia
			// 
			TgBtnGriglia.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			TgBtnGriglia.Image = (Image)resources.GetObject("TgBtnGriglia.Image");
			TgBtnGriglia.Location = new System.Drawing.Point(579, 6);
			TgBtnGriglia.Name = "TgBtnGriglia";
			TgBtnGriglia.Size = new System.Drawing.Size(28, 28);
			TgBtnGriglia.TabIndex = 4;
			toolTip1.SetToolTip(TgBtnGriglia, " Visualizza il menù contestuale con le opzioni disponibili ");
			TgBtnGriglia.Click += new EventHandler(TgBtnGriglia_Click);
			// 
			// rbCorpo
			// 
			rbCorpo.AutoSize = true;
			rbCorpo.Enabled = false;
			rbCorpo.ForeColor = System.Drawing.Color.Black;
			rbCorpo.Location = new System.Drawing.Point(67, 11);
			rbCorpo.Name = "rbCorpo";
			rbCorpo.Size = new System.Drawing.Size(54, 17);
			rbCorpo.TabIndex = 60;
			rbCorpo.Text = "Corpo";
			toolTip1.SetToolTip(rbCorpo, " Configura la tipologia della misura\r\n corrente nel tipo (\"a Corpo\") \r\n");
			rbCorpo.UseVisualStyleBackColor = true;
			rbCorpo.Click += new EventHandler(rbCorpo_Click);
			// 
			// rbMisura
			// 
			rbMisura.AutoSize = true;
			rbMisura.Checked = true;
			rbMisura.Enabled = false;
			rbMisura.ForeColor = System.Drawing.Color.Black;
			rbMisura.Location = new System.Drawing.Point(5, 11);
			rbMisura.Name = "rbMisura";
			rbMisura.Size = new System.Drawing.Size(56, 17);
			rbMisura.TabIndex = 61;
			rbMisura.TabStop = true;
			rbMisura.Text = "Misura";
			toolTip1.SetToolTip(rbMisura, " Configura la tipologia della misura\r\n corrente nel tipo (\"a Misura\") ");
			rbMisura.UseVisualStyleBackColor = true;
			// 
			// TxCondizioni
			// 
			TxCondizioni.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			TxCondizioni.BorderStyle = BorderStyle.FixedSingle;
			TxCondizioni.Enabled = false;
			TxCondizioni.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxCondizioni.Location = new System.Drawing.Point(5, 408);
			TxCondizioni.Name = "TxCondizioni";
			TxCondizioni.Size = new System.Drawing.Size(59, 21);
			TxCondizioni.TabIndex = 70;
			TxCondizioni.TabStop = false;
			TxCondizioni.Visible = false;
			// 
			// TxDescrizione
			// 
			TxDescrizione.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TxDescrizione.BorderStyle = BorderStyle.FixedSingle;
			TxDescrizione.ContextMenuStrip = MenuVarStrip;
			TxDescrizione.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxDescrizione.Location = new System.Drawing.Point(128, 171);
			TxDescrizione.Multiline = true;
			TxDescrizione.Name = "TxDescrizione";
			TxDescrizione.ScrollBars = ScrollBars.Vertical;
			TxDescrizione.Size = new System.Drawing.Size(319, 20);
			TxDescrizione.TabIndex = 31;
			TxDescrizione.Click += new EventHandler(TxDescrizione_Click);
			TxDescrizione.DoubleClick += new EventHandler(TxDescrizione_DoubleClick);
			TxDescrizione.MouseDown += new MouseEventHandler(TxDescrizione_MouseDown);
			// 
			// TxHPeso
			// 
			TxHPeso.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TxHPeso.BorderStyle = BorderStyle.FixedSingle;
			TxHPeso.ContextMenuStrip = MenuVarStrip;
			TxHPeso.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxHPeso.Location = new System.Drawing.Point(111, 267);
			TxHPeso.Name = "TxHPeso";
			TxHPeso.Size = new System.Drawing.Size(336, 21);
			TxHPeso.TabIndex = 50;
			TxHPeso.Click += new EventHandler(TxHPeso_Click);
			TxHPeso.MouseDown += new MouseEventHandler(TxHPeso_MouseDown);
			// 
			// TxLarghezza
			// 
			TxLarghezza.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TxLarghezza.BorderStyle = BorderStyle.FixedSingle;
			TxLarghezza.ContextMenuStrip = MenuVarStrip;
			TxLarghezza.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxLarghezza.Location = new System.Drawing.Point(111, 243);
			TxLarghezza.Name = "TxLarghezza";
			TxLarghezza.Size = new System.Drawing.Size(336, 21);
			TxLarghezza.TabIndex = 47;
			TxLarghezza.Click += new EventHandler(TxLarghezza_Click);
			TxLarghezza.MouseDown += new MouseEventHandler(TxLarghezza_MouseDown);
			// 
			// TxLunghezza
			// 
			TxLunghezza.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TxLunghezza.BorderStyle = BorderStyle.FixedSingle;
			TxLunghezza.ContextMenuStrip = MenuVarStrip;
			TxLunghezza.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxLunghezza.Location = new System.Drawing.Point(111, 219);
			TxLunghezza.Name = "TxLunghezza";
			TxLunghezza.Size = new System.Drawing.Size(336, 21);
			TxLunghezza.TabIndex = 44;
			TxLunghezza.Click += new EventHandler(TxLunghezza_Click);
			TxLunghezza.MouseDown += new MouseEventHandler(TxLunghezza_MouseDown);
			// 
			// TxParUg
			// 
			TxParUg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TxParUg.BorderStyle = BorderStyle.FixedSingle;
			TxParUg.ContextMenuStrip = MenuVarStrip;
			TxParUg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxParUg.Location = new System.Drawing.Point(111, 195);
			TxParUg.Name = "TxParUg";
			TxParUg.Size = new System.Drawing.Size(336, 21);
			TxParUg.TabIndex = LAR_COL_N;
			TxParUg.Click += new EventHandler(TxParUg_Click);
			TxParUg.MouseDown += new MouseEventHandler(TxParUg_MouseDown);
			// 
			// TxNomeFrm
			// 
			TxNomeFrm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TxNomeFrm.BorderStyle = BorderStyle.FixedSingle;
			TxNomeFrm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxNomeFrm.Location = new System.Drawing.Point(111, 14);
			TxNomeFrm.Name = "TxNomeFrm";
			TxNomeFrm.Size = new System.Drawing.Size(359, 21);
			TxNomeFrm.TabIndex = 6;
			TxNomeFrm.TextChanged += new EventHandler(TxNomeFrm_TextChanged);
			// 
			// TxNoteFrm
			// 
			TxNoteFrm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TxNoteFrm.BorderStyle = BorderStyle.FixedSingle;
			TxNoteFrm.ContextMenuStrip = MenuVarStrip;
			TxNoteFrm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxNoteFrm.Location = new System.Drawing.Point(111, 37);
			TxNoteFrm.Name = "TxNoteFrm";
			TxNoteFrm.Size = new System.Drawing.Size(336, 21);
			TxNoteFrm.TabIndex = 8;
			TxNoteFrm.MouseDown += new MouseEventHandler(TxNoteFrm_MouseDown);
			// 
			// LblPrezzo
			// 
			LblPrezzo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			LblPrezzo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			LblPrezzo.Location = new System.Drawing.Point(468, 114);
			LblPrezzo.Name = "LblPrezzo";
			LblPrezzo.Size = new System.Drawing.Size(44, 16);
			LblPrezzo.TabIndex = 27;
			LblPrezzo.Text = "Prezzo";
			LblPrezzo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LblUnMis
			// 
			LblUnMis.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			LblUnMis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			LblUnMis.Location = new System.Drawing.Point(468, 92);
			LblUnMis.Name = "LblUnMis";
			LblUnMis.Size = new System.Drawing.Size(44, 16);
			LblUnMis.TabIndex = 26;
			LblUnMis.Text = "Un.Mis.";
			LblUnMis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label2
			// 
			Label2.Anchor = AnchorStyles.Bottom;
			Label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Label2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			Label2.Location = new System.Drawing.Point(31, 161);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(550, 15);
			Label2.TabIndex = 26;
			Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// GruppoPrincipale
			// 
			GruppoPrincipale.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			GruppoPrincipale.Controls.Add(TxUnMis);
			GruppoPrincipale.Controls.Add(TxCondizioni);
			GruppoPrincipale.Controls.Add(BtnDetrazione);
			GruppoPrincipale.Controls.Add(Lbl_Param_TxNote);
			GruppoPrincipale.Controls.Add(BtnRidimensiona);
			GruppoPrincipale.Controls.Add(TabDescrizioni);
			GruppoPrincipale.Controls.Add(LblStampa);
			GruppoPrincipale.Controls.Add(Lbl_Param_TxTariffa);
			GruppoPrincipale.Controls.Add(Lbl_MEP);
			GruppoPrincipale.Controls.Add(btnWBS);
			GruppoPrincipale.Controls.Add(lblWBS);
			GruppoPrincipale.Controls.Add(txWBS);
			GruppoPrincipale.Controls.Add(TxtLink);
			GruppoPrincipale.Controls.Add(CmbSuperCategorie);
			GruppoPrincipale.Controls.Add(LblSuperCategorie);
			GruppoPrincipale.Controls.Add(CmbSubCategorie);
			GruppoPrincipale.Controls.Add(LblSubCategorie);
			GruppoPrincipale.Controls.Add(CmbCategorie);
			GruppoPrincipale.Controls.Add(LblCategorie);
			GruppoPrincipale.Controls.Add(rbDemolizioni);
			GruppoPrincipale.Controls.Add(rbCostruzioni);
			GruppoPrincipale.Controls.Add(BtnSalva);
			GruppoPrincipale.Controls.Add(TxPrezzo);
			GruppoPrincipale.Controls.Add(lblHPeso);
			GruppoPrincipale.Controls.Add(lblLarghezza);
			GruppoPrincipale.Controls.Add(lblLunghezza);
			GruppoPrincipale.Controls.Add(lblParUg);
			GruppoPrincipale.Controls.Add(lblDescrizione);
			GruppoPrincipale.Controls.Add(TxHPeso);
			GruppoPrincipale.Controls.Add(TxLarghezza);
			GruppoPrincipale.Controls.Add(TxLunghezza);
			GruppoPrincipale.Controls.Add(TxParUg);
			GruppoPrincipale.Controls.Add(CmbSegno);
			GruppoPrincipale.Controls.Add(CmbMultirigo);
			GruppoPrincipale.Controls.Add(lblNoteFrm);
			GruppoPrincipale.Controls.Add(lblNomeFrm);
			GruppoPrincipale.Controls.Add(TxNomeFrm);
			GruppoPrincipale.Controls.Add(TxNoteFrm);
			GruppoPrincipale.Controls.Add(lblTariffa);
			GruppoPrincipale.Controls.Add(TxTariffa);
			GruppoPrincipale.Controls.Add(Label3);
			GruppoPrincipale.Controls.Add(lblSpecificaEntita_Nascosta);
			GruppoPrincipale.Controls.Add(Lbl_Param_WBS);
			GruppoPrincipale.Controls.Add(Lbl_Param_TxHPeso);
			GruppoPrincipale.Controls.Add(Lbl_Param_TxLarghezza);
			GruppoPrincipale.Controls.Add(Lbl_Param_TxLunghezza);
			GruppoPrincipale.Controls.Add(Lbl_Param_TxParUg);
			GruppoPrincipale.Controls.Add(BtnGestioneWBS);
			GruppoPrincipale.Controls.Add(BtnAnnulla);
			GruppoPrincipale.Controls.Add(LblUnMis);
			GruppoPrincipale.Controls.Add(LblPrezzo);
			GruppoPrincipale.Controls.Add(Lbl_SubCategorie);
			GruppoPrincipale.Controls.Add(Lbl_Categorie);
			GruppoPrincipale.Controls.Add(Lbl_SuperCategorie);
			GruppoPrincipale.Controls.Add(LblStratificazione);
			GruppoPrincipale.Controls.Add(lblVariabili);
			GruppoPrincipale.Controls.Add(lblParQuarde);
			GruppoPrincipale.Controls.Add(lblParTonde);
			GruppoPrincipale.Controls.Add(lblPotenza);
			GruppoPrincipale.Controls.Add(lblDiviso);
			GruppoPrincipale.Controls.Add(lblPer);
			GruppoPrincipale.Controls.Add(lblMeno);
			GruppoPrincipale.Controls.Add(lblPiu);
			GruppoPrincipale.Controls.Add(LblAnteprima);
			GruppoPrincipale.Controls.Add(LblApplicaAFase);
			GruppoPrincipale.Controls.Add(LblIntestazione);
			GruppoPrincipale.Controls.Add(Lbl_Param_TxIntestazione);
			GruppoPrincipale.Controls.Add(BtnIngrandisciIntestazione);
			GruppoPrincipale.Controls.Add(ChkDetrazione_Strato);
			GruppoPrincipale.Controls.Add(PannelloTipoMisura);
			GruppoPrincipale.Controls.Add(TxIntestazione);
			GruppoPrincipale.Controls.Add(LblRigoMis);
			GruppoPrincipale.Controls.Add(LblVocElPrezzi);
			GruppoPrincipale.Controls.Add(Label4);
			GruppoPrincipale.Controls.Add(TxDescrizione);
			GruppoPrincipale.Controls.Add(BtnIngrandisci);
			GruppoPrincipale.Controls.Add(Lbl_Param_TxDescrizione);
			GruppoPrincipale.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			GruppoPrincipale.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			GruppoPrincipale.Location = new System.Drawing.Point(5, 177);
			GruppoPrincipale.Name = "GruppoPrincipale";
			GruppoPrincipale.Size = new System.Drawing.Size(602, 439);
			GruppoPrincipale.TabIndex = 29;
			GruppoPrincipale.TabStop = false;
			GruppoPrincipale.Text = "MISURAZIONE";
			// 
			// TxUnMis
			// 
			TxUnMis.Anchor = AnchorStyles.Right;
			TxUnMis.FlatStyle = FlatStyle.System;
			TxUnMis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			TxUnMis.ForeColor = System.Drawing.SystemColors.ControlText;
			TxUnMis.Items.AddRange(new object[] { "", "a", "a corpo", "ac", "B", "C", "cad uno", "cad. uno", "cadauno", "cal", "Cal", "cal/h", "cg", "cl", "cm", "cm*m", "cm*m2", "cm/m", "cm/m2", "cm/s", "cm/s2", "cm2", "cm3", "coppie", "CV", "d", "dag", "dal", "dam", "dam2", "dam3", "dB", "dg", "dl", "dm", "dm2", "dm3", "frih/h", "g", "g/cm3", "gg", "giorni", "giunto", "h", "ha", "hg", "hl", "hm", "hm2", "hm3", "HP", "HP/h", "Hz", "J", "K", "Kg", "Kg/m3", "kl", "km", "km/h", "km2", "km3", "kW", "Kwh", "Kwh/h", "l", "l/m", "l/m2", "m", "m*cm", "m/cm", "m/mm", "m/s", "m/s2", "m2", "m2*cm", "m2/cm", "m2/m", "m2/mm", "m2/vpp", "m3", "m3*km", "m3/km", "m3/vpp", "mesi", "mg", "min", "ml", "mm", "mm2", "mm3", "N", "n.", "ognuno", "Pa", "s", "t", "terna", "vpp", "W", "Wh" });
			TxUnMis.Location = new System.Drawing.Point(514, 88);
			TxUnMis.Name = "TxUnMis";
			TxUnMis.Size = new System.Drawing.Size(80, 21);
			TxUnMis.Sorted = true;
			TxUnMis.TabIndex = 25;
			TxUnMis.TextChanged += new EventHandler(TxUnMis_TextChanged);
			// 
			// lblHPeso
			// 
			lblHPeso.Font = new System.Drawing.Font("Tahoma", 8F);
			lblHPeso.ForeColor = System.Drawing.Color.Black;
			lblHPeso.Location = new System.Drawing.Point(7, 268);
			lblHPeso.Name = "lblHPeso";
			lblHPeso.Size = new System.Drawing.Size(100, 16);
			lblHPeso.TabIndex = 23;
			lblHPeso.Text = "H/Peso";
			lblHPeso.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLarghezza
			// 
			lblLarghezza.Font = new System.Drawing.Font("Tahoma", 8F);
			lblLarghezza.ForeColor = System.Drawing.Color.Black;
			lblLarghezza.Location = new System.Drawing.Point(7, 244);
			lblLarghezza.Name = "lblLarghezza";
			lblLarghezza.Size = new System.Drawing.Size(100, 16);
			lblLarghezza.TabIndex = 22;
			lblLarghezza.Text = "Larghezza";
			lblLarghezza.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLunghezza
			// 
			lblLunghezza.Font = new System.Drawing.Font("Tahoma", 8F);
			lblLunghezza.ForeColor = System.Drawing.Color.Black;
			lblLunghezza.Location = new System.Drawing.Point(7, 220);
			lblLunghezza.Name = "lblLunghezza";
			lblLunghezza.Size = new System.Drawing.Size(100, 16);
			lblLunghezza.TabIndex = 21;
			lblLunghezza.Text = "Lunghezza";
			lblLunghezza.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblParUg
			// 
			lblParUg.Font = new System.Drawing.Font("Tahoma", 8F);
			lblParUg.ForeColor = System.Drawing.Color.Black;
			lblParUg.Location = new System.Drawing.Point(7, 196);
			lblParUg.Name = "lblParUg";
			lblParUg.Size = new System.Drawing.Size(100, 16);
			lblParUg.TabIndex = 20;
			lblParUg.Text = "Parti Uguali";
			lblParUg.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblDescrizione
			// 
			lblDescrizione.Font = new System.Drawing.Font("Tahoma", 8F);
			lblDescrizione.ForeColor = System.Drawing.Color.Black;
			lblDescrizione.Location = new System.Drawing.Point(7, 172);
			lblDescrizione.Name = "lblDescrizione";
			lblDescrizione.Size = new System.Drawing.Size(100, 16);
			lblDescrizione.TabIndex = 19;
			lblDescrizione.Text = "Descrizione";
			lblDescrizione.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblNoteFrm
			// 
			lblNoteFrm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			lblNoteFrm.ForeColor = System.Drawing.Color.Black;
			lblNoteFrm.Location = new System.Drawing.Point(5, 31);
			lblNoteFrm.Name = "lblNoteFrm";
			lblNoteFrm.Size = new System.Drawing.Size(99, 27);
			lblNoteFrm.TabIndex = 11;
			lblNoteFrm.Text = "Note";
			lblNoteFrm.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblNomeFrm
			// 
			lblNomeFrm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			lblNomeFrm.ForeColor = System.Drawing.Color.Black;
			lblNomeFrm.Location = new System.Drawing.Point(5, 17);
			lblNomeFrm.Name = "lblNomeFrm";
			lblNomeFrm.Size = new System.Drawing.Size(99, 17);
			lblNomeFrm.TabIndex = 10;
			lblNomeFrm.Text = "Nome";
			lblNomeFrm.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTariffa
			// 
			lblTariffa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			lblTariffa.ForeColor = System.Drawing.Color.Black;
			lblTariffa.Location = new System.Drawing.Point(6, 80);
			lblTariffa.Name = "lblTariffa";
			lblTariffa.Size = new System.Drawing.Size(80, 16);
			lblTariffa.TabIndex = 3;
			lblTariffa.Text = "Tariffa";
			// 
			// Label3
			// 
			Label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Label3.BackColor = System.Drawing.Color.Gray;
			Label3.Location = new System.Drawing.Point(132, 67);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(462, 1);
			Label3.TabIndex = 0;
			// 
			// lblSpecificaEntita_Nascosta
			// 
			lblSpecificaEntita_Nascosta.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			lblSpecificaEntita_Nascosta.ForeColor = System.Drawing.Color.Maroon;
			lblSpecificaEntita_Nascosta.Location = new System.Drawing.Point(418, 61);
			lblSpecificaEntita_Nascosta.Name = "lblSpecificaEntita_Nascosta";
			lblSpecificaEntita_Nascosta.Size = new System.Drawing.Size(78, 21);
			lblSpecificaEntita_Nascosta.TabIndex = 23;
			lblSpecificaEntita_Nascosta.Text = "SpecificaEntita";
			lblSpecificaEntita_Nascosta.Visible = false;
			// 
			// LblIntestazione
			// 
			LblIntestazione.Font = new System.Drawing.Font("Tahoma", 8F);
			LblIntestazione.ForeColor = System.Drawing.Color.Black;
			LblIntestazione.Location = new System.Drawing.Point(2, 148);
			LblIntestazione.Name = "LblIntestazione";
			LblIntestazione.Size = new System.Drawing.Size(105, 16);
			LblIntestazione.TabIndex = 58;
			LblIntestazione.Text = "Primo rigo condiviso";
			LblIntestazione.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// PannelloTipoMisura
			// 
			PannelloTipoMisura.Anchor = AnchorStyles.Right;
			PannelloTipoMisura.Controls.Add(rbCorpo);
			PannelloTipoMisura.Controls.Add(rbMisura);
			PannelloTipoMisura.Location = new System.Drawing.Point(476, 137);
			PannelloTipoMisura.Name = "PannelloTipoMisura";
			PannelloTipoMisura.Size = new System.Drawing.Size(123, 36);
			PannelloTipoMisura.TabIndex = 71;
			PannelloTipoMisura.Visible = false;
			// 
			// LblRigoMis
			// 
			LblRigoMis.AutoEllipsis = true;
			LblRigoMis.AutoSize = true;
			LblRigoMis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			LblRigoMis.Location = new System.Drawing.Point(4, 133);
			LblRigoMis.Name = "LblRigoMis";
			LblRigoMis.Size = new System.Drawing.Size(117, 13);
			LblRigoMis.TabIndex = 7;
			LblRigoMis.Text = "RIGO di MISURAZIONE";
			// 
			// LblVocElPrezzi
			// 
			LblVocElPrezzi.AutoEllipsis = true;
			LblVocElPrezzi.AutoSize = true;
			LblVocElPrezzi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			LblVocElPrezzi.Location = new System.Drawing.Point(4, 60);
			LblVocElPrezzi.Name = "LblVocElPrezzi";
			LblVocElPrezzi.Size = new System.Drawing.Size(125, 13);
			LblVocElPrezzi.TabIndex = 6;
			LblVocElPrezzi.Text = "VOCE di ELENCO PREZZI";
			// 
			// Label4
			// 
			Label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Label4.BackColor = System.Drawing.Color.Gray;
			Label4.Location = new System.Drawing.Point(108, 139);
			Label4.Name = "Label4";
			Label4.Size = new System.Drawing.Size(486, 1);
			Label4.TabIndex = 1;
			// 
			// LblInfoGriglia
			// 
			LblInfoGriglia.Anchor = AnchorStyles.None;
			LblInfoGriglia.AutoEllipsis = true;
			LblInfoGriglia.BackColor = System.Drawing.SystemColors.AppWorkspace;
			LblInfoGriglia.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			LblInfoGriglia.ForeColor = System.Drawing.Color.MidnightBlue;
			LblInfoGriglia.Location = new System.Drawing.Point(LAR_COL_N, 61);
			LblInfoGriglia.Name = "LblInfoGriglia";
			LblInfoGriglia.Size = new System.Drawing.Size(534, LAR_COL_N);
			LblInfoGriglia.TabIndex = 6;
			LblInfoGriglia.Text = "Trascinare una o più voci di EP in questa area";
			LblInfoGriglia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lbl_Internazionale
			// 
			Lbl_Internazionale.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Lbl_Internazionale.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			Lbl_Internazionale.ForeColor = System.Drawing.Color.Maroon;
			Lbl_Internazionale.Location = new System.Drawing.Point(270, 4);
			Lbl_Internazionale.Name = "Lbl_Internazionale";
			Lbl_Internazionale.Size = new System.Drawing.Size(246, 33);
			Lbl_Internazionale.TabIndex = 31;
			// 
			// TgBtnFiltro
			// 
			TgBtnFiltro.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			TgBtnFiltro.Appearance = Appearance.Button;
			TgBtnFiltro.Image = (Image)resources.GetObject("TgBtnFiltro.Image");
			TgBtnFiltro.Location = new System.Drawing.Point(551, 6);
			TgBtnFiltro.Name = "TgBtnFiltro";
			TgBtnFiltro.Size = new System.Drawing.Size(28, 28);
			TgBtnFiltro.TabIndex = 3;
			TgBtnFiltro.CheckedChanged += new EventHandler(TgBtnFiltro_CheckedChanged);
			// 
			// MenuGridStrip
			// 
			MenuGridStrip.BackColor = System.Drawing.SystemColors.Control;
			MenuGridStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			MenuGridStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			MenuGridStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			MenuGridStrip.Name = "MenuGridStripStrip";
			MenuGridStrip.ShowImageMargin = false;
			MenuGridStrip.ShowItemToolTips = false;
			MenuGridStrip.Size = new System.Drawing.Size(36, 4);
			MenuGridStrip.Click += new EventHandler(MenuGridStrip_Click);
			// 
			// MenuDeiStrip
			// 
			MenuDeiStrip.BackColor = System.Drawing.SystemColors.Control;
			MenuDeiStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			MenuDeiStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			MenuDeiStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			MenuDeiStrip.Name = "MenuGridStripStrip";
			MenuDeiStrip.ShowImageMargin = false;
			MenuDeiStrip.ShowItemToolTips = false;
			MenuDeiStrip.Size = new System.Drawing.Size(36, 4);
			MenuDeiStrip.Click += new EventHandler(MenuDeiStrip_Click);
			// 
			// Form_Misurazioni_Dcl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = BtnEsciInvisibile;
			ClientSize = new System.Drawing.Size(622, 639);
			Controls.Add(BtnMagiCAD);
			Controls.Add(Lbl_Evidenzia);
			Controls.Add(BtnDei);
			Controls.Add(LblInfoGriglia);
			Controls.Add(BtnComputiInCloud);
			Controls.Add(lblTipoEntita);
			Controls.Add(lblSpecificaEntita);
			Controls.Add(TgBtnFiltro);
			Controls.Add(CmbTipoEntita);
			Controls.Add(Label2);
			Controls.Add(GruppoPrincipale);
			Controls.Add(TgBtnGriglia);
			Controls.Add(LblContenitoreCombo);
			Controls.Add(GridFormule);
			Controls.Add(Lbl_Internazionale);
			Controls.Add(BtnEsciInvisibile);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MinimizeBox = false;
			MinimumSize = new Size(638, 678);
			Name = "Form_Misurazioni_Dcl";
			Text = "Form_Misurazioni";
			FormClosing += new FormClosingEventHandler(Form_Misurazioni_FormClosing);
			FormClosed += new FormClosedEventHandler(Form_Misurazioni_Dcl_FormClosed);
			Load += new EventHandler(Form_Misurazioni_Load);
			Resize += new EventHandler(Form_Misurazioni_Dcl_Resize);
			TabDescrizioni.ResumeLayout(false);
			Sintetica.ResumeLayout(false);
			Sintetica.PerformLayout();
			Breve.ResumeLayout(false);
			Breve.PerformLayout();
			Estesa.ResumeLayout(false);
			Estesa.PerformLayout();
			((System.ComponentModel.ISupportInitialize)GridFormule).EndInit();
			((System.ComponentModel.ISupportInitialize)BtnDei).EndInit();
			GruppoPrincipale.ResumeLayout(false);
			GruppoPrincipale.PerformLayout();
			PannelloTipoMisura.ResumeLayout(false);
			PannelloTipoMisura.PerformLayout();
			ResumeLayout(false);
		}
	}
}
