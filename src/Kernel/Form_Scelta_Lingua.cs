/*
 * A Windows Forms dialog that lets the user pick one of five interface languages through flag
 * buttons. The constructor fills the captions and tooltips from the Kernel_Lingua string table. On
 * load, the reset-categories checkbox is shown only when a category file exists. Picking a
 * language other than Old_Codice_Lingua asks for confirmation, then sets the global language code,
 * reloads the language tables and rewrites the .lan file. It can also delete the category file,
 * and it removes Ordinamento.xml. The form closes unless the user declines the confirmation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Kernel;

namespace Kernel
{
	public class Form_Scelta_Lingua : Form
	{
		private IContainer components;

		private Button Btn_Ge;

		private Button Btn_Fr;

		private Button Btn_Es;

		private Button Btn_En;

		private Button Btn_It;

		private Label Lbl_Info_01;

		private ToolTip toolTip1;

		private CheckBox Chk_Reset_Categorie;

		private Label Lbl_Info_02;

		public Form_Scelta_Lingua()
		{
			InitializeComponent();
			Text = "Computi in Cloud - " + Kernel_Lingua.cl.Str(20);
			Lbl_Info_01.Text = Kernel_Lingua.cl.Str(21);
			Lbl_Info_02.Text = Kernel_Lingua.cl.Str(23);
			Chk_Reset_Categorie.Text = Kernel_Lingua.cl.Str(24);
			toolTip1.SetToolTip(Btn_It, Kernel_Lingua.cl.Str(1));
			toolTip1.SetToolTip(Btn_En, Kernel_Lingua.cl.Str(2));
			toolTip1.SetToolTip(Btn_Es, Kernel_Lingua.cl.Str(3));
			toolTip1.SetToolTip(Btn_Fr, Kernel_Lingua.cl.Str(4));
			toolTip1.SetToolTip(Btn_Ge, Kernel_Lingua.cl.Str(5));
			// The designer places the second label at x 51; this aligns it with the first label at
			// x 13.
			Lbl_Info_02.Left = Lbl_Info_01.Left;
		}

		private void Btn_It_Click(object sender, EventArgs e)
		{
			Cambio_Lingua("it-IT");
		}

		private void Btn_En_Click(object sender, EventArgs e)
		{
			Cambio_Lingua("en-GB");
		}

		private void Btn_Es_Click(object sender, EventArgs e)
		{
			Cambio_Lingua("es-ES");
		}

		private void Btn_Fr_Click(object sender, EventArgs e)
		{
			Cambio_Lingua("fr-FR");
		}

		private void Btn_Ge_Click(object sender, EventArgs e)
		{
			Cambio_Lingua("de-DE");
		}

		private void Cambio_Lingua(string Lingua)
		{
			// Picking the language already saved as Old_Codice_Lingua skips every step and only
			// closes the form.
			if (Lingua != KernelDichiarazioni.Dichiarazioni_Globali.Old_Codice_Lingua)
			{
				// No is the default button; answering anything but Yes returns without closing the
				// form.
				if (MessageBox.Show(Kernel_Lingua.cl.Str(1555), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				{
					return;
				}
				KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua = Lingua;
				Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
				KernelDichiarazioni.Dichiarazioni_Globali.Cambio_Lingua = true;
				Scrivi_File_Lan();
				if (Chk_Reset_Categorie.Checked)
				{
					string text = "";
					// Uses the workset category file name when Workset_LeggiValori("NN") is true,
					// else Computi in Cloud.cat under Prg_Path.
					text = ((!KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("NN")) ? (KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cat") : KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileCat);
					if (File.Exists(text))
					{
						File.Delete(text);
						// Called with the same path right after the deletion.
						KernelDichiarazioni.RRD.VerificaPresenzaFileCat(text);
					}
				}
				if (File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
				{
					// A failed deletion of the sort file is ignored, and the language change
					// already made stays in effect.
					try
					{
						File.Delete(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml");
					}
					catch
					{
					}
				}
			}
			// Reached both after a completed change and when the current language was picked
			// again.
			Close();
			Dispose();
		}

		/// <summary>
		/// Static, so it runs without a form instance. It refreshes Prg_Path, creates the folder if
		/// needed and writes Codice_Lingua as the single line of the .lan file. Errors show message
		/// 418 and are not rethrown.
		/// </summary>
		public static void Scrivi_File_Lan()
		{
			try
			{
				KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
				if (!Directory.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path))
				{
					Directory.CreateDirectory(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path);
				}
				if (File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.lan"))
				{
					File.Delete(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.lan");
				}
				StreamWriter streamWriter = File.CreateText(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.lan");
				streamWriter.WriteLine(KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua);
				streamWriter.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Err. n° 418:\n\n" + ex.Message, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void Form_Scelta_Lingua_Load(object sender, EventArgs e)
		{
			string text = "";
			// Same path choice as the reset step, but keyed on "OO" rather than "NN".
			text = ((!KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("OO")) ? (KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cat") : KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileCat);
			if (File.Exists(text))
			{
				// The checkbox takes the info label's place only when there is a category file to
				// reset.
				Lbl_Info_02.Visible = false;
				Chk_Reset_Categorie.Visible = true;
			}
			KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, false);
		}

		private void Chk_Reset_Categorie_CheckedChanged(object sender, EventArgs e)
		{
			// Only checking prompts. Answering No unchecks the box, which raises this handler
			// again with Checked false, so no second prompt appears.
			if (Chk_Reset_Categorie.Checked && MessageBox.Show(Kernel_Lingua.cl.Str(25), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				Chk_Reset_Categorie.Checked = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The checkbox starts hidden. The five 44-pixel flag buttons sit at y 60, spaced 56 pixels
		/// apart.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kernel.Form_Scelta_Lingua));
			this.Lbl_Info_01 = new System.Windows.Forms.Label();
			this.Btn_Ge = new System.Windows.Forms.Button();
			this.Btn_Fr = new System.Windows.Forms.Button();
			this.Btn_Es = new System.Windows.Forms.Button();
			this.Btn_En = new System.Windows.Forms.Button();
			this.Btn_It = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.Chk_Reset_Categorie = new System.Windows.Forms.CheckBox();
			this.Lbl_Info_02 = new System.Windows.Forms.Label();
			base.SuspendLayout();
			this.Lbl_Info_01.AutoSize = true;
			this.Lbl_Info_01.Location = new System.Drawing.Point(13, 7);
			this.Lbl_Info_01.Name = "Lbl_Info_01";
			this.Lbl_Info_01.Size = new System.Drawing.Size(156, 13);
			this.Lbl_Info_01.TabIndex = 44;
			this.Lbl_Info_01.Text = "Selezionare la lingua desiderata";
			this.Btn_Ge.BackColor = System.Drawing.Color.Transparent;
			this.Btn_Ge.BackgroundImage = Kernel.Properties.Resources.Germany;
			this.Btn_Ge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.Btn_Ge.Location = new System.Drawing.Point(235, 60);
			this.Btn_Ge.Margin = new System.Windows.Forms.Padding(2);
			this.Btn_Ge.Name = "Btn_Ge";
			this.Btn_Ge.Size = new System.Drawing.Size(44, 44);
			this.Btn_Ge.TabIndex = 5;
			this.Btn_Ge.UseVisualStyleBackColor = false;
			this.Btn_Ge.Click += new System.EventHandler(Btn_Ge_Click);
			this.Btn_Fr.BackColor = System.Drawing.Color.Transparent;
			this.Btn_Fr.BackgroundImage = Kernel.Properties.Resources.France;
			this.Btn_Fr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.Btn_Fr.Location = new System.Drawing.Point(179, 60);
			this.Btn_Fr.Margin = new System.Windows.Forms.Padding(2);
			this.Btn_Fr.Name = "Btn_Fr";
			this.Btn_Fr.Size = new System.Drawing.Size(44, 44);
			this.Btn_Fr.TabIndex = 4;
			this.Btn_Fr.UseVisualStyleBackColor = false;
			this.Btn_Fr.Click += new System.EventHandler(Btn_Fr_Click);
			this.Btn_Es.BackColor = System.Drawing.Color.Transparent;
			this.Btn_Es.BackgroundImage = Kernel.Properties.Resources.Spain;
			this.Btn_Es.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.Btn_Es.Location = new System.Drawing.Point(123, 60);
			this.Btn_Es.Margin = new System.Windows.Forms.Padding(2);
			this.Btn_Es.Name = "Btn_Es";
			this.Btn_Es.Size = new System.Drawing.Size(44, 44);
			this.Btn_Es.TabIndex = 3;
			this.Btn_Es.UseVisualStyleBackColor = false;
			this.Btn_Es.Click += new System.EventHandler(Btn_Es_Click);
			this.Btn_En.BackColor = System.Drawing.Color.Transparent;
			this.Btn_En.BackgroundImage = Kernel.Properties.Resources.United_kingdom;
			this.Btn_En.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.Btn_En.Location = new System.Drawing.Point(67, 60);
			this.Btn_En.Margin = new System.Windows.Forms.Padding(2);
			this.Btn_En.Name = "Btn_En";
			this.Btn_En.Size = new System.Drawing.Size(44, 44);
			this.Btn_En.TabIndex = 2;
			this.Btn_En.UseVisualStyleBackColor = false;
			this.Btn_En.Click += new System.EventHandler(Btn_En_Click);
			this.Btn_It.BackColor = System.Drawing.Color.Transparent;
			this.Btn_It.BackgroundImage = Kernel.Properties.Resources.Italy;
			this.Btn_It.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.Btn_It.Location = new System.Drawing.Point(11, 60);
			this.Btn_It.Margin = new System.Windows.Forms.Padding(2);
			this.Btn_It.Name = "Btn_It";
			this.Btn_It.Size = new System.Drawing.Size(44, 44);
			this.Btn_It.TabIndex = 1;
			this.Btn_It.UseVisualStyleBackColor = false;
			this.Btn_It.Click += new System.EventHandler(Btn_It_Click);
			this.Chk_Reset_Categorie.AutoSize = true;
			this.Chk_Reset_Categorie.Location = new System.Drawing.Point(18, 31);
			this.Chk_Reset_Categorie.Name = "Chk_Reset_Categorie";
			this.Chk_Reset_Categorie.Size = new System.Drawing.Size(101, 17);
			this.Chk_Reset_Categorie.TabIndex = 45;
			this.Chk_Reset_Categorie.Text = "Reset categorie";
			this.Chk_Reset_Categorie.UseVisualStyleBackColor = true;
			this.Chk_Reset_Categorie.Visible = false;
			this.Chk_Reset_Categorie.CheckedChanged += new System.EventHandler(Chk_Reset_Categorie_CheckedChanged);
			this.Lbl_Info_02.AutoSize = true;
			this.Lbl_Info_02.Location = new System.Drawing.Point(51, 32);
			this.Lbl_Info_02.Name = "Lbl_Info_02";
			this.Lbl_Info_02.Size = new System.Drawing.Size(342, 13);
			this.Lbl_Info_02.TabIndex = 46;
			this.Lbl_Info_02.Text = "Sarà possibile cambiare la lingua successivamente e in qualsiasi istante";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(400, 108);
			base.Controls.Add(this.Lbl_Info_02);
			base.Controls.Add(this.Chk_Reset_Categorie);
			base.Controls.Add(this.Lbl_Info_01);
			base.Controls.Add(this.Btn_Ge);
			base.Controls.Add(this.Btn_Fr);
			base.Controls.Add(this.Btn_Es);
			base.Controls.Add(this.Btn_En);
			base.Controls.Add(this.Btn_It);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Form_Scelta_Lingua";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configurazione lingua";
			base.TopMost = true;
			base.Load += new System.EventHandler(Form_Scelta_Lingua_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
