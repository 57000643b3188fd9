using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Kernel
{
	public class Form_Selezione : Form
	{
		public Form_Selezione(string TipoSelezione)
		{
			this.InitializeComponent();
			this.TipoSel = TipoSelezione;
			if (this.TipoSel == "Famiglie")
			{
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "it-IT")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Famiglie)";
				}
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "en-GB")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Family)";
				}
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "es-ES")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Familia)";
				}
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "fr-FR")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Famille)";
				}
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "de-DE")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Familie)";
				}
			}
			if (this.TipoSel == "Istanze")
			{
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "it-IT")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Istanze)";
				}
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "en-GB")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Instances)";
				}
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "es-ES")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Instancias)";
				}
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "fr-FR")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Les Instances)";
				}
				if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "de-DE")
				{
					this.Text = Kernel_Lingua.cl.Str(1589) + " (Instanzen)";
				}
			}
			this.LblInfo.Text = Kernel_Lingua.cl.Str(4306);
			this.BtnSeleziona.Text = Kernel_Lingua.cl.Str(3168);
			this.BtnAnnulla.Text = Kernel_Lingua.cl.Str(22);
			this.LblTipo.Text = Kernel_Lingua.cl.Str(4307);
			this.LblEnt.Text = Kernel_Lingua.cl.Str(4308);
			if (!KernelDichiarazioni.Dichiarazioni_Globali.FCarDb)
			{
				if (!KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("O"))
				{
					return;
				}
				if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile)
				{
					return;
				}
			}
			long num = 1L;
			string text = "";
			int num2 = 0;
			string text2 = "";
			while (num <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt)
			{
				if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[num].IdEnt != null)
				{
					text = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[num].IdEnt.Trim();
					text2 = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[num].TipoEnt.Trim();
					if (text2 != "" && !this.CmbTipo.Items.Contains(text2))
					{
						try
						{
							if (!int.TryParse(text, out num2))
							{
								if (this.TipoSel == "Famiglie")
								{
									this.CmbTipo.Items.Add(text2);
								}
							}
							else if (this.TipoSel == "Istanze")
							{
								this.CmbTipo.Items.Add(text2);
							}
						}
						catch
						{
						}
					}
				}
				num += 1L;
			}
			try
			{
				long selezione_IdEnt = KernelDichiarazioni.Dichiarazioni_Globali.Selezione_IdEnt;
				string tipoEnt = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[selezione_IdEnt].TipoEnt;
				if (this.CmbTipo.Items.Contains(tipoEnt))
				{
					this.CmbTipo.Text = tipoEnt;
				}
				else
				{
					string item = " " + tipoEnt;
					if (this.CmbTipo.Items.Contains(item))
					{
						this.CmbTipo.Text = item;
					}
				}
			}
			catch (Exception)
			{
			}
			this.AggiornaCombo();
			try
			{
				long selezione_IdEnt2 = KernelDichiarazioni.Dichiarazioni_Globali.Selezione_IdEnt;
				string idEnt = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[selezione_IdEnt2].IdEnt;
				if (this.CmbElencoEntita.Items.Contains(idEnt))
				{
					this.CmbElencoEntita.Text = idEnt;
				}
				else
				{
					string item2 = " " + idEnt;
					if (this.CmbTipo.Items.Contains(item2))
					{
						this.CmbTipo.Text = item2;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public void AggiornaCombo()
		{
			long num = 1L;
			string text = "";
			int num2 = 0;
			string text2 = this.CmbTipo.Text.Trim();
			this.CmbElencoEntita.Items.Clear();
			this.CmbElencoEntita.Text = "";
			while (num <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt)
			{
				if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[num].IdEnt != null && text2.ToLower() == KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[num].TipoEnt.Trim().ToLower() )
				{
					text = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[num].IdEnt.Trim();
					if (!this.CmbElencoEntita.Items.Contains(text))
					{
						if (!int.TryParse(text, out num2))
						{
							if (this.TipoSel == "Famiglie")
							{
								this.CmbElencoEntita.Items.Add(text);
							}
						}
						else if (this.TipoSel == "Istanze")
						{
							this.CmbElencoEntita.Items.Add(text);
						}
					}
				}
				num += 1L;
			}
			try
			{
				this.CmbElencoEntita.SelectedIndex = 0;
			}
			catch
			{
			}
		}

		private void CmbTipo_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.AggiornaCombo();
		}

		private void BtnSeleziona_Click(object sender, EventArgs e)
		{
			if (this.CmbTipo.Text != "")
			{
				if (this.CmbElencoEntita.Text != "")
				{
					if (this.CmbElencoEntita.Text.ToLower() == "specificaentita")
					{
						KernelDichiarazioni.Dichiarazioni_Globali.Loop_Misurazioni = false;
						KernelDichiarazioni.Dichiarazioni_Globali.Selezione_IdEnt = -1L;
						return;
					}
					long num = 1L;
					KernelDichiarazioni.Dichiarazioni_Globali.Selezione_IdEnt = -1L;
					string text = this.CmbElencoEntita.Text.Trim().ToLower();
					string text2 = this.CmbTipo.Text.Trim().ToLower();
					while (num <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt)
					{
						if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[num].IdEnt != null && KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[num].TipoEnt.ToLower().Trim() == text2 && text == KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[num].IdEnt.Trim().ToLower())
						{
							KernelDichiarazioni.Dichiarazioni_Globali.Selezione_IdEnt = num;
							num = KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt + 1L;
						}
						num += 1L;
					}
					KernelDichiarazioni.Dichiarazioni_Globali.Tipo_Entita_Originale = "";
					KernelDichiarazioni.Dichiarazioni_Globali.Famiglia_Originale = "";
					if (KernelDichiarazioni.Dichiarazioni_Globali.Selezione_IdEnt == -1L && MessageBox.Show(this, "Si sta creando una nuova entità avente le seguenti caratteristiche identificative:\n\nCategoria: " + this.CmbTipo.Text + "\nNome: " + this.CmbElencoEntita.Text + "\n\nConfermate questa scelta?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						this.BtnSeleziona.DialogResult = DialogResult.None;
						base.DialogResult = DialogResult.None;
						return;
					}
					KernelDichiarazioni.Dichiarazioni_Globali.Tipo_Entita_Originale = this.CmbTipo.Text.Trim();
					KernelDichiarazioni.Dichiarazioni_Globali.Famiglia_Originale = this.CmbElencoEntita.Text.Trim();
					this.BtnSeleziona.DialogResult = DialogResult.OK;
					base.DialogResult = DialogResult.OK;
					base.Close();
					base.Dispose();
					return;
				}
				this.BtnSeleziona.DialogResult = DialogResult.None;
				base.DialogResult = DialogResult.None;
				MessageBox.Show(this, "Si rende necessario selezionare il 'Nome identificativo' di una entità esistente tra quelle disponibili ed elencate o digitare e configurare un 'Nuovo nome identificativo' dell'entità da configurare per poter proseguire!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			else
			{
				this.BtnSeleziona.DialogResult = DialogResult.None;
				base.DialogResult = DialogResult.None;
				MessageBox.Show(this, "Si rende necessario selezionare una 'Categoria di entità' tra quelle disponibili ed elencate per poter proseguire!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
		}

		private void Form_Selezione_Load(object sender, EventArgs e)
		{
			if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true))
			{
				base.Close();
			}
		}

		private void BtnGestioneCategorie_Click(object sender, EventArgs e)
		{
			KernelMisurazioni.Form_Elenco_Wbs form_Elenco_Wbs = new KernelMisurazioni.Form_Elenco_Wbs("");
			form_Elenco_Wbs.ShowDialog();
			this.ChkEsistenti.Checked = false;
			KernelDichiarazioni.Dichiarazioni_Globali.ElencaSoloEsistenti = false;
			if ( ! System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie))
			{
				TextBox textBox = new TextBox();
				textBox.Multiline = true;
				textBox.Visible = false;
				KernelDichiarazioni.Dichiarazioni_Globali.PopolaComboConElencoTipi(this.CmbTipo, textBox);
				Application.DoEvents();
				if (textBox.Text.Trim() == "")
				{
					MessageBox.Show(this, "Non esiste alcuna categoria configurata\n\nDal dialogo 'Preferenze' vogliate configurare l'elenco delle 'Categorie'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.Close();
					return;
				}
				try
				{
					System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie);
					streamWriter.WriteLine(textBox.Text.Trim());
					streamWriter.Close();
					streamWriter.Dispose();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(this, "Non è stato possibile archiviare le categorie nel file:\n\n" + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie + "\n\nDettaglio dell'errore:\n\n" + ex.Message.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				textBox.Dispose();
				textBox = null;
				Application.DoEvents();
			}
			try
			{
				this.CmbTipo.Items.Clear();
				this.CmbTipo.Items.Add("");
				System.IO.StreamReader streamReader = new System.IO.StreamReader(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie);
				string text = "";
				while ((text = streamReader.ReadLine()) != null)
				{
					if (text != "")
					{
						this.CmbTipo.Items.Add(text.Trim());
					}
				}
				streamReader.Close();
				streamReader.Dispose();
			}
			catch (System.Exception ex2)
			{
				MessageBox.Show(this, "Non è stato possibile aprire il file:\n\n" + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie + "\n\nDettaglio dell'errore:\n\n" + ex2.Message.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			try
			{
				long selezione_IdEnt = KernelDichiarazioni.Dichiarazioni_Globali.Selezione_IdEnt;
				string tipoEnt = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[selezione_IdEnt].TipoEnt;
				if (this.CmbTipo.Items.Contains(tipoEnt))
				{
					this.CmbTipo.Text = tipoEnt;
				}
				else
				{
					string item = " " + tipoEnt;
					if (this.CmbTipo.Items.Contains(item))
					{
						this.CmbTipo.Text = item;
					}
				}
			}
			catch (Exception)
			{
			}
			this.AggiornaCombo();
			try
			{
				long selezione_IdEnt2 = KernelDichiarazioni.Dichiarazioni_Globali.Selezione_IdEnt;
				string idEnt = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[selezione_IdEnt2].IdEnt;
				if (this.CmbElencoEntita.Items.Contains(idEnt))
				{
					this.CmbElencoEntita.Text = idEnt;
				}
				else
				{
					string item2 = " " + idEnt;
					if (this.CmbTipo.Items.Contains(item2))
					{
						this.CmbTipo.Text = item2;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void ChkEsistenti_CheckedChanged(object sender, EventArgs e)
		{
			KernelDichiarazioni.Dichiarazioni_Globali.ElencaSoloEsistenti = this.ChkEsistenti.Checked;
			this.CmbTipo.Items.Clear();
			this.CmbTipo.Items.Add("");
			if (KernelDichiarazioni.Dichiarazioni_Globali.ElencaSoloEsistenti)
			{
				int i = 1;
				while (i <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt)
				{
					if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[i].IdFrm > 0L)
					{
						string text = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[i].TipoEnt;
						if (text != "" && !this.CmbTipo.Items.Contains(text))
						{
							this.CmbTipo.Items.Add(text);
						}
					}
					i++;
				}
				return;
			}
			System.IO.StreamReader streamReader = new System.IO.StreamReader(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie);
			string text2 = "";
			while ((text2 = streamReader.ReadLine()) != null)
			{
				if (text2 != "" && !this.CmbTipo.Items.Contains(text2))
				{
					this.CmbTipo.Items.Add(text2.Trim());
				}
			}
			streamReader.Close();
			streamReader.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Form_Selezione));
			this.BtnAnnulla = new System.Windows.Forms.Button();
			this.BtnSeleziona = new System.Windows.Forms.Button();
			this.LblEnt = new System.Windows.Forms.Label();
			this.CmbElencoEntita = new System.Windows.Forms.ComboBox();
			this.LblTipo = new System.Windows.Forms.Label();
			this.CmbTipo = new System.Windows.Forms.ComboBox();
			this.LblInfo = new System.Windows.Forms.Label();
			this.BtnGestioneCategorie = new System.Windows.Forms.Button();
			this.ChkEsistenti = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			base.SuspendLayout();
			this.BtnAnnulla.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom) 
				| (System.Windows.Forms.AnchorStyles.Left)));
			this.BtnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnAnnulla.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.BtnAnnulla.ForeColor = System.Drawing.Color.Black;
			this.BtnAnnulla.Location = new System.Drawing.Point(12, 66);
			this.BtnAnnulla.Name = "BtnAnnulla";
			this.BtnAnnulla.Size = new System.Drawing.Size(84, 28);
			this.BtnAnnulla.TabIndex = 5;
			this.BtnAnnulla.Text = "&Esci";
			this.BtnSeleziona.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom) 
				| (System.Windows.Forms.AnchorStyles.Right)));
			this.BtnSeleziona.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			this.BtnSeleziona.ForeColor = System.Drawing.Color.Black;
			this.BtnSeleziona.Location = new System.Drawing.Point(648, 66);
			this.BtnSeleziona.Name = "BtnSeleziona";
			this.BtnSeleziona.Size = new System.Drawing.Size(113, 28);
			this.BtnSeleziona.TabIndex = 0;
			this.BtnSeleziona.Text = "Seleziona";
			this.BtnSeleziona.Click += new System.EventHandler(this.BtnSeleziona_Click);
			this.LblEnt.AutoSize = true;
			this.LblEnt.Location = new System.Drawing.Point(12, 38);
			this.LblEnt.Name = "LblEnt";
			this.LblEnt.Size = new System.Drawing.Size(168, 13);
			this.LblEnt.TabIndex = 8;
			this.LblEnt.Text = "Selezionare la tipologia da editare:";
			this.CmbElencoEntita.Anchor = (((System.Windows.Forms.AnchorStyles.Top) 
				| (System.Windows.Forms.AnchorStyles.Left) 
				| (System.Windows.Forms.AnchorStyles.Right)));
			this.CmbElencoEntita.FormattingEnabled = true;
			this.CmbElencoEntita.Location = new System.Drawing.Point(194, 35);
			this.CmbElencoEntita.Name = "CmbElencoEntita";
			this.CmbElencoEntita.Size = new System.Drawing.Size(567, 21);
			this.CmbElencoEntita.Sorted = true;
			this.CmbElencoEntita.TabIndex = 4;
			this.toolTip1.SetToolTip(this.CmbElencoEntita, "Configurare scrivendone il nuovo nome o selezionare \r\nil nome di una tipologia di" +
					" entità da gestire");
			this.LblTipo.AutoSize = true;
			this.LblTipo.Location = new System.Drawing.Point(12, 11);
			this.LblTipo.Name = "LblTipo";
			this.LblTipo.Size = new System.Drawing.Size(164, 13);
			this.LblTipo.TabIndex = 9;
			this.LblTipo.Text = "Selezionare la famiglia da editare:";
			this.CmbTipo.Anchor = (((System.Windows.Forms.AnchorStyles.Top) 
				| (System.Windows.Forms.AnchorStyles.Left) 
				| (System.Windows.Forms.AnchorStyles.Right)));
			this.CmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmbTipo.FormattingEnabled = true;
			this.CmbTipo.Location = new System.Drawing.Point(194, 8);
			this.CmbTipo.Name = "CmbTipo";
			this.CmbTipo.Size = new System.Drawing.Size(567, 21);
			this.CmbTipo.Sorted = true;
			this.CmbTipo.TabIndex = 2;
			this.toolTip1.SetToolTip(this.CmbTipo, "Selezionare la Categoria desiderata\r\ntra quelle disponibili ed elencate");
			this.CmbTipo.SelectedIndexChanged += new System.EventHandler(this.CmbTipo_SelectedIndexChanged);
			this.LblInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top) 
				| (System.Windows.Forms.AnchorStyles.Left) 
				| (System.Windows.Forms.AnchorStyles.Right)));
			this.LblInfo.AutoEllipsis = true;
			this.LblInfo.Location = new System.Drawing.Point(102, 70);
			this.LblInfo.Name = "LblInfo";
			this.LblInfo.Size = new System.Drawing.Size(540, 20);
			this.LblInfo.TabIndex = 10;
			this.LblInfo.Text = "Selezionare la \'Famiglia\' e la \'Tipologia\' da editare";
			this.LblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BtnGestioneCategorie.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom) 
				| (System.Windows.Forms.AnchorStyles.Left)));
			this.BtnGestioneCategorie.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.BtnGestioneCategorie.ForeColor = System.Drawing.Color.Black;
			this.BtnGestioneCategorie.Location = new System.Drawing.Point(120, 6);
			this.BtnGestioneCategorie.Name = "BtnGestioneCategorie";
			this.BtnGestioneCategorie.Size = new System.Drawing.Size(73, 23);
			this.BtnGestioneCategorie.TabIndex = 1;
			this.BtnGestioneCategorie.Text = "Categorie";
			this.toolTip1.SetToolTip(this.BtnGestioneCategorie, "Questa opzione consente la configurazione\r\ndell\'elenco delle \'Categorie\' necessa" +
					"rie\r\n");
			this.BtnGestioneCategorie.Visible = false;
			this.BtnGestioneCategorie.Click += new System.EventHandler(this.BtnGestioneCategorie_Click);
			this.ChkEsistenti.AutoSize = true;
			this.ChkEsistenti.Location = new System.Drawing.Point(126, 38);
			this.ChkEsistenti.Name = "ChkEsistenti";
			this.ChkEsistenti.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ChkEsistenti.Size = new System.Drawing.Size(65, 17);
			this.ChkEsistenti.TabIndex = 3;
			this.ChkEsistenti.Text = "Esistenti";
			this.toolTip1.SetToolTip(this.ChkEsistenti, "Attivando questa opzione saranno elencate esclusivamente\r\nle Categorie già config" +
					"urate nel progetto corrente\r\n");
			this.ChkEsistenti.UseVisualStyleBackColor = true;
			this.ChkEsistenti.Visible = false;
			this.ChkEsistenti.CheckedChanged += new System.EventHandler(this.ChkEsistenti_CheckedChanged);
			this.AcceptButton = this.BtnSeleziona;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BtnAnnulla;
			this.ClientSize = new System.Drawing.Size(773, 104);
			this.Controls.Add(this.ChkEsistenti);
			this.Controls.Add(this.BtnGestioneCategorie);
			this.Controls.Add(this.LblInfo);
			this.Controls.Add(this.LblTipo);
			this.Controls.Add(this.CmbTipo);
			this.Controls.Add(this.CmbElencoEntita);
			this.Controls.Add(this.BtnAnnulla);
			this.Controls.Add(this.BtnSeleziona);
			this.Controls.Add(this.LblEnt);
			this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1530, 143);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(789, 143);
			this.Name = "Form_Selezione";
			this.Text = "Gestione emulazione selezione entità";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Form_Selezione_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		internal Button BtnAnnulla;

		internal Button BtnSeleziona;

		private Label LblEnt;

		private ComboBox CmbElencoEntita;

		private Label LblTipo;

		private ComboBox CmbTipo;

		private Label LblInfo;

		internal Button BtnGestioneCategorie;

		private CheckBox ChkEsistenti;

		private System.Windows.Forms.ToolTip toolTip1;

		private string TipoSel = "";
	}
}
