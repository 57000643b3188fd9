/*
 * Shows a borderless, always-on-top startup window over an optional background picture. Pressing
 * its single button records that the license step is done. The Load handler hides the license
 * labels, loads the language tables when no language code is set, and then fills the texts from
 * them; the login and password controls stay hidden. Btn_Prosegui is both the accept and the
 * cancel button, so Enter, Esc and a click all run the same handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

namespace Kernel {

	public class Form_SplashScreen : Form
	{
		/// <summary>
		/// Variabile di progettazione necessaria
		/// </summary>
		private System.ComponentModel.IContainer components;
		public Label Lbl_Info_Licenza;
		/// <summary>
		/// Its DialogResult is OK, so a ShowDialog caller receives OK whenever the window is
		/// dismissed through this button.
		/// </summary>
		public Button Btn_Prosegui;
		public Label LblInfo;
		public Label Lbl_Giorni_Rimanenti;
		public Label Lbl_02;
		public Label Lbl_01;
		private LinkLabel LinkPrvacy;
		public Label Lbl_Dei_LogIn;
		public Label Lbl_Dei_Pw;
		public TextBox Txt_Dei_LogIn;
		public TextBox Txt_Dei_Pw;

		public Form_SplashScreen()
		{
			InitializeComponent();
		}

		private void Btn_Prosegui_Click(object sender, EventArgs e)
		{
			// These global flags are set before the window closes, so the rest of the program sees
			// the license as loaded and the license dialog as no longer shown.
			KernelDichiarazioni.Dichiarazioni_Globali.LicenzaCaricata=true;
			License_Manager.Form_Licenze.ftp.DialogoVisibile=false;
			this.Close();
			this.Dispose();
			//
			if (Btn_Prosegui.Text==Kernel_Lingua.cl.Str(4703))
			{
				MessageBox.Show(Kernel_Lingua.cl.Str(4753),Kernel_Lingua.cl.Str(100),
					MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				Btn_Prosegui.Text=Kernel_Lingua.cl.Str(4751);
				Lbl_Giorni_Rimanenti.Text="";
			}
		}

		private void Form_SplashScreen_Load(object sender, EventArgs e)
		{
			Lbl_Info_Licenza.Visible=false;
			Lbl_01.Visible=false;
			Lbl_02.Visible=false;
			LblInfo.Visible=false;
			Btn_Prosegui.Visible=false;
			Lbl_Giorni_Rimanenti.Visible=false;
			//
			if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua=="")
			{
				// The Str lookups below read these tables, so they must be filled before any
				// caption is set.
				Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
			}
			//
			string File_Background=KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path+
				"Computi in Cloud Info.jpg";
			// The picture is optional; when the file is missing, the form keeps its plain
			// background.
			if (System.IO.File.Exists(File_Background))
			{
				this.BackgroundImage=Image.FromFile(File_Background);
			}
			//
			//
			LblInfo.Text="Computi in Cloud - "+Kernel_Lingua.cl.Str(4752)+
				" 26.1 - (Build 20250831)";
			Btn_Prosegui.Text=Kernel_Lingua.cl.Str(4751);
			Lbl_01.Text=Kernel_Lingua.cl.Str(4759);
			Lbl_02.Text="Copyright 1991-2025 - SolraDex - "+Kernel_Lingua.cl.Str(4760);
			//
			KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this,false);
			// Processes pending window messages so the form is drawn before the button takes focus
			// and the window is raised above others.
			System.Windows.Forms.Application.DoEvents();
			Btn_Prosegui.Select();
			this.TopMost=true;
		}

		private void LinkPrvacy_Click(object sender,EventArgs e)
		{
			KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this,"https://www.solradex.com/gdpr/dpa",true);

		}

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent here never assigns components, so it stays null and this
				// check skips it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SplashScreen));
			this.Btn_Prosegui = new System.Windows.Forms.Button();
			this.LblInfo = new System.Windows.Forms.Label();
			this.Lbl_Info_Licenza = new System.Windows.Forms.Label();
			this.Lbl_Giorni_Rimanenti = new System.Windows.Forms.Label();
			this.Lbl_02 = new System.Windows.Forms.Label();
			this.Lbl_01 = new System.Windows.Forms.Label();
			this.LinkPrvacy = new System.Windows.Forms.LinkLabel();
			this.Lbl_Dei_LogIn = new System.Windows.Forms.Label();
			this.Lbl_Dei_Pw = new System.Windows.Forms.Label();
			this.Txt_Dei_LogIn = new System.Windows.Forms.TextBox();
			this.Txt_Dei_Pw = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// Btn_Prosegui
			// 
			this.Btn_Prosegui.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Btn_Prosegui.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Btn_Prosegui.Location = new System.Drawing.Point(515, 365);
			this.Btn_Prosegui.Name = "Btn_Prosegui";
			this.Btn_Prosegui.Size = new System.Drawing.Size(73, 25);
			this.Btn_Prosegui.TabIndex = 0;
			this.Btn_Prosegui.Text = "Prosegui";
			this.Btn_Prosegui.UseVisualStyleBackColor = true;
			this.Btn_Prosegui.Click += new System.EventHandler(this.Btn_Prosegui_Click);
			// 
			// LblInfo
			// 
			this.LblInfo.BackColor = System.Drawing.Color.White;
			this.LblInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.LblInfo.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LblInfo.Location = new System.Drawing.Point(132, 327);
			this.LblInfo.Name = "LblInfo";
			this.LblInfo.Size = new System.Drawing.Size(454, 19);
			this.LblInfo.TabIndex = 2;
			this.LblInfo.Text = "Informazioni prodotto";
			this.LblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Lbl_Info_Licenza
			// 
			this.Lbl_Info_Licenza.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_Info_Licenza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lbl_Info_Licenza.Location = new System.Drawing.Point(10, 4);
			this.Lbl_Info_Licenza.Name = "Lbl_Info_Licenza";
			this.Lbl_Info_Licenza.Size = new System.Drawing.Size(318, 107);
			this.Lbl_Info_Licenza.TabIndex = 1;
			this.Lbl_Info_Licenza.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lbl_Giorni_Rimanenti
			// 
			this.Lbl_Giorni_Rimanenti.BackColor = System.Drawing.Color.White;
			this.Lbl_Giorni_Rimanenti.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Lbl_Giorni_Rimanenti.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lbl_Giorni_Rimanenti.Location = new System.Drawing.Point(129, 351);
			this.Lbl_Giorni_Rimanenti.Name = "Lbl_Giorni_Rimanenti";
			this.Lbl_Giorni_Rimanenti.Size = new System.Drawing.Size(317, 19);
			this.Lbl_Giorni_Rimanenti.TabIndex = 3;
			this.Lbl_Giorni_Rimanenti.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Lbl_02
			// 
			this.Lbl_02.BackColor = System.Drawing.Color.White;
			this.Lbl_02.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Lbl_02.Font = new System.Drawing.Font("Segoe UI Semibold", 8F, System.Drawing.FontStyle.Bold);
			this.Lbl_02.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Lbl_02.Location = new System.Drawing.Point(37, 373);
			this.Lbl_02.Name = "Lbl_02";
			this.Lbl_02.Size = new System.Drawing.Size(417, 15);
			this.Lbl_02.TabIndex = 5;
			this.Lbl_02.Text = "Copyright 1991-2025 - BRANELOR Software - Tutti i diritti sono riservati";
			this.Lbl_02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lbl_01
			// 
			this.Lbl_01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Lbl_01.AutoEllipsis = true;
			this.Lbl_01.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Lbl_01.Location = new System.Drawing.Point(270, 88);
			this.Lbl_01.Name = "Lbl_01";
			this.Lbl_01.Size = new System.Drawing.Size(312, 21);
			this.Lbl_01.TabIndex = 4;
			this.Lbl_01.Text = "plugin per il COMPUTO METRICO DINAMICO";
			this.Lbl_01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LinkPrvacy
			// 
			this.LinkPrvacy.AutoSize = true;
			this.LinkPrvacy.BackColor = System.Drawing.Color.Transparent;
			this.LinkPrvacy.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LinkPrvacy.Location = new System.Drawing.Point(473, 371);
			this.LinkPrvacy.Name = "LinkPrvacy";
			this.LinkPrvacy.Size = new System.Drawing.Size(36, 12);
			this.LinkPrvacy.TabIndex = 6;
			this.LinkPrvacy.TabStop = true;
			this.LinkPrvacy.Text = "privacy";
			this.LinkPrvacy.Click += new System.EventHandler(this.LinkPrvacy_Click);
			// 
			// Lbl_Dei_LogIn
			// 
			this.Lbl_Dei_LogIn.AutoSize = true;
			this.Lbl_Dei_LogIn.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_Dei_LogIn.Location = new System.Drawing.Point(37, 25);
			this.Lbl_Dei_LogIn.Name = "Lbl_Dei_LogIn";
			this.Lbl_Dei_LogIn.Size = new System.Drawing.Size(50, 13);
			this.Lbl_Dei_LogIn.TabIndex = 7;
			this.Lbl_Dei_LogIn.Text = "Account:";
			this.Lbl_Dei_LogIn.Visible = false;
			// 
			// Lbl_Dei_Pw
			// 
			this.Lbl_Dei_Pw.AutoSize = true;
			this.Lbl_Dei_Pw.BackColor = System.Drawing.Color.Transparent;
			this.Lbl_Dei_Pw.Location = new System.Drawing.Point(37, 52);
			this.Lbl_Dei_Pw.Name = "Lbl_Dei_Pw";
			this.Lbl_Dei_Pw.Size = new System.Drawing.Size(56, 13);
			this.Lbl_Dei_Pw.TabIndex = 8;
			this.Lbl_Dei_Pw.Text = "Password:";
			this.Lbl_Dei_Pw.Visible = false;
			// 
			// Txt_Dei_LogIn
			// 
			this.Txt_Dei_LogIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Txt_Dei_LogIn.Location = new System.Drawing.Point(136, 22);
			this.Txt_Dei_LogIn.Name = "Txt_Dei_LogIn";
			this.Txt_Dei_LogIn.Size = new System.Drawing.Size(272, 20);
			this.Txt_Dei_LogIn.TabIndex = 1;
			this.Txt_Dei_LogIn.Visible = false;
			// 
			// Txt_Dei_Pw
			// 
			this.Txt_Dei_Pw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Txt_Dei_Pw.Location = new System.Drawing.Point(136, 49);
			this.Txt_Dei_Pw.Name = "Txt_Dei_Pw";
			this.Txt_Dei_Pw.PasswordChar = '*';
			this.Txt_Dei_Pw.Size = new System.Drawing.Size(272, 20);
			this.Txt_Dei_Pw.TabIndex = 2;
			this.Txt_Dei_Pw.Visible = false;
			// 
			// Form_SplashScreen
			// 
			this.AcceptButton = this.Btn_Prosegui;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.CancelButton = this.Btn_Prosegui;
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.ControlBox = false;
			this.Controls.Add(this.Txt_Dei_Pw);
			this.Controls.Add(this.Txt_Dei_LogIn);
			this.Controls.Add(this.Lbl_Dei_Pw);
			this.Controls.Add(this.Lbl_Dei_LogIn);
			this.Controls.Add(this.LinkPrvacy);
			this.Controls.Add(this.Lbl_01);
			this.Controls.Add(this.Lbl_Info_Licenza);
			this.Controls.Add(this.Lbl_02);
			this.Controls.Add(this.Lbl_Giorni_Rimanenti);
			this.Controls.Add(this.Btn_Prosegui);
			this.Controls.Add(this.LblInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_SplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashScreen";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Form_SplashScreen_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
