using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.ComponentModel;
using BIM;


namespace Kernel
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class Form_ConfigColori : Form
	{
		private IContainer components;

		public Form_ConfigColori()
		{
			InitializeComponent();
		}

		private void AssegnaColore(Button Controllo)
		{
			Controllo.BackColor = Color.FromArgb(Convert.ToInt32(IO_BIM.Color_r), Convert.ToInt32(IO_BIM.Color_g), Convert.ToInt32(IO_BIM.Color_b));
		}

		private void LeggiColore(Button Controllo)
		{
			Color col;
			col = Color.Empty;
			col = Controllo.BackColor;
			IO_BIM.Color_r = col.R.ToString();
			IO_BIM.Color_g = col.G.ToString();
			IO_BIM.Color_b = col.B.ToString();
		}

		private void Btn_Scrivi_File_Click(object sender, EventArgs e)
		{
			LeggiColore(Btn_Misurazioni);
			IO_BIM.Colore_Misurazioni_R = IO_BIM.Color_r;
			IO_BIM.Colore_Misurazioni_G = IO_BIM.Color_g;
			IO_BIM.Colore_Misurazioni_B = IO_BIM.Color_b;
			
			LeggiColore(Btn_WBS);
			IO_BIM.Colore_WBS_R = IO_BIM.Color_r;
			IO_BIM.Colore_WBS_G = IO_BIM.Color_g;
			IO_BIM.Colore_WBS_B = IO_BIM.Color_b;
			
			LeggiColore(Btn_Stratificazioni);
			IO_BIM.Colore_Stratificazioni_R = IO_BIM.Color_r;
			IO_BIM.Colore_Stratificazioni_G = IO_BIM.Color_g;
			IO_BIM.Colore_Stratificazioni_B = IO_BIM.Color_b;
			
			LeggiColore(Btn_Detrazioni);
			IO_BIM.Colore_Detrazioni_R = IO_BIM.Color_r;
			IO_BIM.Colore_Detrazioni_G = IO_BIM.Color_g;
			IO_BIM.Colore_Detrazioni_B = IO_BIM.Color_b;
			
			LeggiColore(Btn_MEP);
			IO_BIM.Colore_MEP_R = IO_BIM.Color_r;
			IO_BIM.Colore_MEP_G = IO_BIM.Color_g;
			IO_BIM.Colore_MEP_B = IO_BIM.Color_b;

			KernelDichiarazioni.RRD.SalvaPreferenze();
			Close();
			Dispose();
		}

		private void SelColore(Button Controllo)
		{
			Dialogo_Colore.Color = Controllo.BackColor;

			Dialogo_Colore.ShowDialog();
			
			if (Controllo.BackColor != Dialogo_Colore.Color)
			{
				Btn_Salva.Enabled = true;
				Controllo.BackColor = Dialogo_Colore.Color;
			}
				
		}


		private void BtnMisurazioni_Click(object sender, EventArgs e)
		{
			SelColore(Btn_Misurazioni);
		}


		private void Btn_WBS_Click(object sender, EventArgs e)
		{
			SelColore(Btn_WBS);
		}

		private void Btn_Stratificazione_Click(object sender, EventArgs e)
		{
			SelColore(Btn_Stratificazioni);
		}

		private void Btn_Detrazioni_Click(object sender, EventArgs e)
		{
			SelColore(Btn_Detrazioni);
		}

		private void Btn_MEP_Click(object sender, EventArgs e)
		{
			SelColore(Btn_MEP);
		}

		private void Btn_Esci_Click(object sender, EventArgs e)
		{
			Close();
			Dispose();
		}

		private void Form_ConfigColori_Load(object sender, EventArgs e)
		{
			
			// colori misurazioni
			KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(false);
			IO_BIM.Color_r = IO_BIM.Colore_Misurazioni_R;
			IO_BIM.Color_g = IO_BIM.Colore_Misurazioni_G;
			IO_BIM.Color_b = IO_BIM.Colore_Misurazioni_B;
			AssegnaColore(Btn_Misurazioni);

			// colori wbs
			IO_BIM.Color_r = IO_BIM.Colore_WBS_R;
			IO_BIM.Color_g= IO_BIM.Colore_WBS_G;
			IO_BIM.Color_b= IO_BIM.Colore_WBS_B;
			AssegnaColore(Btn_WBS);

			// colori stratificazioni
			IO_BIM.Color_r = IO_BIM.Colore_Stratificazioni_R;
			IO_BIM.Color_g = IO_BIM.Colore_Stratificazioni_G;
			IO_BIM.Color_b = IO_BIM.Colore_Stratificazioni_B;
			AssegnaColore(Btn_Stratificazioni);

			// colori detrazioni
			IO_BIM.Color_r = IO_BIM.Colore_Detrazioni_R;
			IO_BIM.Color_g = IO_BIM.Colore_Detrazioni_G;
			IO_BIM.Color_b = IO_BIM.Colore_Detrazioni_B;
			AssegnaColore(Btn_Detrazioni);

			// colori mep
			IO_BIM.Color_r = IO_BIM.Colore_MEP_R;
			IO_BIM.Color_g = IO_BIM.Colore_MEP_G;
			IO_BIM.Color_b = IO_BIM.Colore_MEP_B;
			AssegnaColore(Btn_MEP);
			
			Text = Kernel_Lingua.cl.Str(4850);
			Lbl_Info.Text = Kernel_Lingua.cl.Str(4851); // Selezionare il colore da modificare
			Lbl_Misurazioni.Text = Kernel_Lingua.cl.Str(4852); // Misurazioni:
			Lbl_WBS.Text = Kernel_Lingua.cl.Str(4853); // WBS:
			Lbl_Stratificazioni.Text = Kernel_Lingua.cl.Str(4854); // Stratificazioni:
			Lbl_Detrazioni.Text = Kernel_Lingua.cl.Str(4855); // Detrazioni:
			Lbl_MEP.Text = Kernel_Lingua.cl.Str(4856); // MEP:
			Btn_Esci.Text = Kernel_Lingua.cl.Str(4857); // Esci
			Btn_Salva.Text = Kernel_Lingua.cl.Str(4858); // Salva
			
			//
			// imposto l'icona
			//
			if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true)) { Close(); return;}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		// NOTA: la procedura che segue è richiesta da Progettazione Windows Form
		// Può essere modificata in Progettazione Windows Form.  
		// Non modificarla nell'editor del codice.
		
		private Label Lbl_Misurazioni;
		private Button Btn_Salva;
		private Label Lbl_WBS;
		private Label Lbl_Stratificazioni;
		private Label Lbl_Detrazioni;
		private Label Lbl_MEP;
		private ColorDialog Dialogo_Colore;
		private Button Btn_Misurazioni;
		private Button Btn_WBS;
		private Button Btn_Stratificazioni;
		private Button Btn_Detrazioni;
		private Button Btn_MEP;
		private Label Lbl_Info;
		private Button Btn_Esci;
		private void InitializeComponent()
		{
			Lbl_Misurazioni = new Label();
			Btn_Salva = new Button();
			Btn_Salva.Click += new EventHandler(Btn_Scrivi_File_Click);
			Lbl_WBS = new Label();
			Lbl_Stratificazioni = new Label();
			Lbl_Detrazioni = new Label();
			Lbl_MEP = new Label();
			Dialogo_Colore = new ColorDialog();
			Btn_Misurazioni = new Button();
			Btn_Misurazioni.Click += new EventHandler(BtnMisurazioni_Click);
			Btn_WBS = new Button();
			Btn_WBS.Click += new EventHandler(Btn_WBS_Click);
			Btn_Stratificazioni = new Button();
			Btn_Stratificazioni.Click += new EventHandler(Btn_Stratificazione_Click);
			Btn_Detrazioni = new Button();
			Btn_Detrazioni.Click += new EventHandler(Btn_Detrazioni_Click);
			Btn_MEP = new Button();
			Btn_MEP.Click += new EventHandler(Btn_MEP_Click);
			Lbl_Info = new Label();
			Btn_Esci = new Button();
			Btn_Esci.Click += new EventHandler(Btn_Esci_Click);
			SuspendLayout();
			// 
			// Lbl_Misurazioni
			// 
			Lbl_Misurazioni.AutoSize = true;
			Lbl_Misurazioni.Location = new Point(28, 47);
			Lbl_Misurazioni.Name = "Lbl_Misurazioni";
			Lbl_Misurazioni.Size = new Size(62, 13);
			Lbl_Misurazioni.TabIndex = 12;
			Lbl_Misurazioni.Text = "Misurazioni:";
			// 
			// Btn_Salva
			// 
			Btn_Salva.DialogResult = DialogResult.OK;
			Btn_Salva.Enabled = false;
			Btn_Salva.Location = new Point(143, 186);
			Btn_Salva.Name = "Btn_Salva";
			Btn_Salva.Size = new Size(103, 30);
			Btn_Salva.TabIndex = 0;
			Btn_Salva.Text = "Salva";
			Btn_Salva.UseVisualStyleBackColor = true;
			// 
			// Lbl_WBS
			// 
			Lbl_WBS.AutoSize = true;
			Lbl_WBS.Location = new Point(28, 74);
			Lbl_WBS.Name = "Lbl_WBS";
			Lbl_WBS.Size = new Size(35, 13);
			Lbl_WBS.TabIndex = 15;
			Lbl_WBS.Text = "WBS:";
			// 
			// Lbl_Stratificazioni
			// 
			Lbl_Stratificazioni.AutoSize = true;
			Lbl_Stratificazioni.Location = new Point(28, 101);
			Lbl_Stratificazioni.Name = "Lbl_Stratificazioni";
			Lbl_Stratificazioni.Size = new Size(72, 13);
			Lbl_Stratificazioni.TabIndex = 17;
			Lbl_Stratificazioni.Text = "Stratificazioni:";
			// 
			// Lbl_Detrazioni
			// 
			Lbl_Detrazioni.AutoSize = true;
			Lbl_Detrazioni.Location = new Point(28, 128);
			Lbl_Detrazioni.Name = "Lbl_Detrazioni";
			Lbl_Detrazioni.Size = new Size(57, 13);
			Lbl_Detrazioni.TabIndex = 19;
			Lbl_Detrazioni.Text = "Detrazioni:";
			// 
			// Lbl_MEP
			// 
			Lbl_MEP.AutoSize = true;
			Lbl_MEP.Location = new Point(28, 155);
			Lbl_MEP.Name = "Lbl_MEP";
			Lbl_MEP.Size = new Size(33, 13);
			Lbl_MEP.TabIndex = 21;
			Lbl_MEP.Text = "MEP:";
			// 
			// Dialogo_Colore
			// 
			Dialogo_Colore.AnyColor = true;
			Dialogo_Colore.FullOpen = true;
			// 
			// Btn_Misurazioni
			// 
			Btn_Misurazioni.BackColor = Color.FromArgb(255, 255, 128);
			Btn_Misurazioni.Location = new Point(113, 43);
			Btn_Misurazioni.Name = "Btn_Misurazioni";
			Btn_Misurazioni.Size = new Size(133, 20);
			Btn_Misurazioni.TabIndex = 1;
			Btn_Misurazioni.UseVisualStyleBackColor = false;
			// 
			// Btn_WBS
			// 
			Btn_WBS.BackColor = Color.AntiqueWhite;
			Btn_WBS.Location = new Point(113, 70);
			Btn_WBS.Name = "Btn_WBS";
			Btn_WBS.Size = new Size(133, 20);
			Btn_WBS.TabIndex = 2;
			Btn_WBS.UseVisualStyleBackColor = false;
			// 
			// Btn_Stratificazioni
			// 
			Btn_Stratificazioni.BackColor = Color.FromArgb(192, 255, 255);
			Btn_Stratificazioni.Location = new Point(113, 97);
			Btn_Stratificazioni.Name = "Btn_Stratificazioni";
			Btn_Stratificazioni.Size = new Size(133, 20);
			Btn_Stratificazioni.TabIndex = 3;
			Btn_Stratificazioni.UseVisualStyleBackColor = false;
			// 
			// Btn_Detrazioni
			// 
			Btn_Detrazioni.BackColor = Color.OrangeRed;
			Btn_Detrazioni.Location = new Point(113, 124);
			Btn_Detrazioni.Name = "Btn_Detrazioni";
			Btn_Detrazioni.Size = new Size(133, 20);
			Btn_Detrazioni.TabIndex = 4;
			Btn_Detrazioni.UseVisualStyleBackColor = false;
			// 
			// Btn_MEP
			// 
			Btn_MEP.BackColor = Color.Lavender;
			Btn_MEP.Location = new Point(113, 151);
			Btn_MEP.Name = "Btn_MEP";
			Btn_MEP.Size = new Size(133, 20);
			Btn_MEP.TabIndex = 5;
			Btn_MEP.UseVisualStyleBackColor = false;
			// 
			// Lbl_Info
			// 
			Lbl_Info.AutoSize = true;
			Lbl_Info.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Lbl_Info.Location = new Point(38, 13);
			Lbl_Info.Name = "Lbl_Info";
			Lbl_Info.Size = new Size(202, 13);
			Lbl_Info.TabIndex = 27;
			Lbl_Info.Text = "Selezionare il colore da modificare";
			// 
			// Btn_Esci
			// 
			Btn_Esci.DialogResult = DialogResult.Cancel;
			Btn_Esci.Location = new Point(31, 186);
			Btn_Esci.Name = "Btn_Esci";
			Btn_Esci.Size = new Size(79, 30);
			Btn_Esci.TabIndex = 6;
			Btn_Esci.Text = "Esci";
			Btn_Esci.UseVisualStyleBackColor = true;
			// 
			// Form_ConfigColori
			// 
			AcceptButton = Btn_Salva;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = Btn_Esci;
			ClientSize = new Size(266, 236);
			Controls.Add(Btn_Esci);
			Controls.Add(Lbl_Info);
			Controls.Add(Btn_MEP);
			Controls.Add(Btn_Detrazioni);
			Controls.Add(Btn_Stratificazioni);
			Controls.Add(Btn_WBS);
			Controls.Add(Btn_Misurazioni);
			Controls.Add(Lbl_MEP);
			Controls.Add(Lbl_Detrazioni);
			Controls.Add(Lbl_Stratificazioni);
			Controls.Add(Lbl_WBS);
			Controls.Add(Btn_Salva);
			Controls.Add(Lbl_Misurazioni);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Form_ConfigColori";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Configurazione interfaccia";
			TopMost = true;
			Load += new EventHandler(Form_ConfigColori_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
