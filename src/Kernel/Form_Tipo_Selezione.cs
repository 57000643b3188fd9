/*
 * Asks how entities should be picked for computation: the active view, the whole project, a
 * rectangular window, a single entity, or cancel. The choice reaches the caller only through each
 * button's DialogResult (OK, Yes, Ignore, Retry or Cancel). Three buttons also close and dispose
 * the form in their click handlers. The active-view and cancel buttons have no handler and rely on
 * being the form's accept and cancel buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

namespace Kernel
{
	public class Form_Tipo_Selezione : Form
	{
		/// <summary>
		/// Variabile di progettazione necessaria
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label LblInfo;
		private Button BtnVistaAttiva;
		private Button BtnInteroProgetto;
		private Button BtnAnnulla;
		private Button BtnSelezioneMultipla;
		private Button BtnSelezioneSingola;
		private ToolTip toolTip1;

		public Form_Tipo_Selezione()
		{
			InitializeComponent();
		}

		private void Form_Tipo_Selezione_Load(object sender, EventArgs e)
		{
			// If the icon setup fails the form closes, yet the localized texts below are still
			// assigned.
			if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this,true)) 
			{
				this.Close();
			}
			// Every caption and tooltip set in the designer is overwritten here with
			// language-table strings, so the designer texts only appear if this handler does not
			// run.
			this.Text=Kernel_Lingua.cl.Str(101);
			LblInfo.Text=Kernel_Lingua.cl.Str(129);
			BtnVistaAttiva.Text=Kernel_Lingua.cl.Str(1054);
			BtnInteroProgetto.Text=Kernel_Lingua.cl.Str(1055);
			BtnSelezioneMultipla.Text=Kernel_Lingua.cl.Str(1057);
			BtnSelezioneSingola.Text=Kernel_Lingua.cl.Str(1058);
			BtnAnnulla.Text=Kernel_Lingua.cl.Str(1056);
			toolTip1.SetToolTip(this.BtnVistaAttiva,Kernel_Lingua.cl.Str(900));
			toolTip1.SetToolTip(this.BtnInteroProgetto,Kernel_Lingua.cl.Str(901));
			toolTip1.SetToolTip(this.BtnSelezioneMultipla,Kernel_Lingua.cl.Str(902));
			toolTip1.SetToolTip(this.BtnSelezioneSingola,Kernel_Lingua.cl.Str(903));
			toolTip1.SetToolTip(this.BtnAnnulla,Kernel_Lingua.cl.Str(904));
		}

		private void BtnInteroProgetto_Click(object sender,EventArgs e)
		{
			// The button has already set the form's DialogResult to Yes before this handler runs,
			// so closing keeps that value for the caller.
			this.Close();
			this.Dispose();
		}

		private void BtnSelezioneMultipla_Click(object sender, EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		private void BtnSelezioneSingola_Click(object sender, EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tipo_Selezione));
			this.LblInfo = new System.Windows.Forms.Label();
			this.BtnVistaAttiva = new System.Windows.Forms.Button();
			this.BtnInteroProgetto = new System.Windows.Forms.Button();
			this.BtnAnnulla = new System.Windows.Forms.Button();
			this.BtnSelezioneMultipla = new System.Windows.Forms.Button();
			this.BtnSelezioneSingola = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// LblInfo
			// 
			this.LblInfo.Location = new System.Drawing.Point(12, 10);
			this.LblInfo.Name = "LblInfo";
			this.LblInfo.Size = new System.Drawing.Size(556, 21);
			this.LblInfo.TabIndex = 0;
			this.LblInfo.Text = "Informazioni";
			this.LblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BtnVistaAttiva
			// 
			this.BtnVistaAttiva.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtnVistaAttiva.Location = new System.Drawing.Point(12, 38);
			this.BtnVistaAttiva.Name = "BtnVistaAttiva";
			this.BtnVistaAttiva.Size = new System.Drawing.Size(556, 42);
			this.BtnVistaAttiva.TabIndex = 0;
			this.BtnVistaAttiva.Text = "Vista Attiva";
			this.toolTip1.SetToolTip(this.BtnVistaAttiva, " Consente la computazione di tutte le entità presenti nella vista attiva ");
			this.BtnVistaAttiva.UseVisualStyleBackColor = true;
			// 
			// BtnInteroProgetto
			// 
			this.BtnInteroProgetto.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.BtnInteroProgetto.Location = new System.Drawing.Point(12, 86);
			this.BtnInteroProgetto.Name = "BtnInteroProgetto";
			this.BtnInteroProgetto.Size = new System.Drawing.Size(556, 42);
			this.BtnInteroProgetto.TabIndex = 1;
			this.BtnInteroProgetto.Text = "Tutto il progetto";
			this.toolTip1.SetToolTip(this.BtnInteroProgetto, " Consente la computazione di tutte le entità presenti nell\'intero progetto ");
			this.BtnInteroProgetto.UseVisualStyleBackColor = true;
			this.BtnInteroProgetto.Click += new System.EventHandler(this.BtnInteroProgetto_Click);
			// 
			// BtnAnnulla
			// 
			this.BtnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnAnnulla.Location = new System.Drawing.Point(12, 230);
			this.BtnAnnulla.Name = "BtnAnnulla";
			this.BtnAnnulla.Size = new System.Drawing.Size(556, 42);
			this.BtnAnnulla.TabIndex = 4;
			this.BtnAnnulla.Text = "Annulla";
			this.toolTip1.SetToolTip(this.BtnAnnulla, " Esce e consente eventuali selezioni e computazioni personalizzate ");
			this.BtnAnnulla.UseVisualStyleBackColor = true;
			// 
			// BtnSelezioneMultipla
			// 
			this.BtnSelezioneMultipla.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.BtnSelezioneMultipla.Location = new System.Drawing.Point(12, 134);
			this.BtnSelezioneMultipla.Name = "BtnSelezioneMultipla";
			this.BtnSelezioneMultipla.Size = new System.Drawing.Size(556, 42);
			this.BtnSelezioneMultipla.TabIndex = 2;
			this.BtnSelezioneMultipla.Text = "Selezione manuale e computo di tutte le entità selezionate in una finestra di sel" +
    "ezione rettangolare";
			this.toolTip1.SetToolTip(this.BtnSelezioneMultipla, " Consente la selezione multipla di tutte le entità selezionate dall\'operatore in " +
        "una finestra di selezione rettangolare ");
			this.BtnSelezioneMultipla.UseVisualStyleBackColor = true;
			this.BtnSelezioneMultipla.Click += new System.EventHandler(this.BtnSelezioneMultipla_Click);
			// 
			// BtnSelezioneSingola
			// 
			this.BtnSelezioneSingola.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.BtnSelezioneSingola.Location = new System.Drawing.Point(12, 182);
			this.BtnSelezioneSingola.Name = "BtnSelezioneSingola";
			this.BtnSelezioneSingola.Size = new System.Drawing.Size(556, 42);
			this.BtnSelezioneSingola.TabIndex = 3;
			this.BtnSelezioneSingola.Text = "Selezione manuale singola e computo della sola entità selezionata";
			this.toolTip1.SetToolTip(this.BtnSelezioneSingola, " Consente all\'operatore la selezione di una sola e singola entità da computare ");
			this.BtnSelezioneSingola.UseVisualStyleBackColor = true;
			this.BtnSelezioneSingola.Click += new System.EventHandler(this.BtnSelezioneSingola_Click);
			// 
			// Form_Tipo_Selezione
			// 
			this.AcceptButton = this.BtnVistaAttiva;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BtnAnnulla;
			this.ClientSize = new System.Drawing.Size(576, 286);
			this.Controls.Add(this.BtnSelezioneSingola);
			this.Controls.Add(this.BtnSelezioneMultipla);
			this.Controls.Add(this.BtnAnnulla);
			this.Controls.Add(this.BtnInteroProgetto);
			this.Controls.Add(this.BtnVistaAttiva);
			this.Controls.Add(this.LblInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Tipo_Selezione";
			this.Text = "Tipo di selezione";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Form_Tipo_Selezione_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
