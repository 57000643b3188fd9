/*
 * Shows a small always-on-top tool window at a fixed screen spot, with a caller-supplied message
 * and three choices about the drawing's temporarily hidden entities. Each button carries its own
 * DialogResult (Yes, OK or Cancel), and that value is how the caller learns the choice. The
 * handlers themselves only hide or close the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

namespace Kernel {
	public class Form_StandBy_CAD : Form
	{
		/// <summary>
		/// Variabile di progettazione necessaria
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button BtnChiudi;
		private Label LblInfo_01;
		private Label LblInfo_02;
		private Button BtnCongela;
		private Button BtnRipristinaTutto;
		private ToolTip toolTip1;

		public Form_StandBy_CAD(string Messaggio)
		{
			InitializeComponent();
			// The caller's message replaces the designer text of the first label.
			LblInfo_01.Text=Messaggio;
		}

		private void Form_StandBy_CAD_Load(object sender, EventArgs e)
		{
			// When the icon setup reports failure the form closes, but the assignments below still
			// run.
			if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this,true)) 
			{
				this.Close();
			}
			// A manual start position with a fixed location places the window near the top-left
			// corner instead of centering it.
			this.StartPosition=FormStartPosition.Manual;
			this.Location=new Point(50,50);
			this.Text="Computi in Cloud - Visualizzazione temporanea";
			this.TopMost=true;
		}

		private void BtnChiudi_Click(object sender,EventArgs e)
		{
			// Only hides the window; unlike the other two buttons, it neither closes nor disposes
			// the instance.
			this.Visible=false;
		}

		private void BtnCongela_Click(object sender, EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		private void BtnRipristinaTutto_Click(object sender, EventArgs e)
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.BtnChiudi = new System.Windows.Forms.Button();
			this.LblInfo_01 = new System.Windows.Forms.Label();
			this.LblInfo_02 = new System.Windows.Forms.Label();
			this.BtnCongela = new System.Windows.Forms.Button();
			this.BtnRipristinaTutto = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// BtnChiudi
			// 
			this.BtnChiudi.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.BtnChiudi.Location=new System.Drawing.Point(18,116);
			this.BtnChiudi.Name="BtnChiudi";
			this.BtnChiudi.Size=new System.Drawing.Size(358,26);
			this.BtnChiudi.TabIndex=0;
			this.BtnChiudi.Text="Ripristina lo stato grafico iniziale";
			this.toolTip1.SetToolTip(this.BtnChiudi," Ripristina lo stato grafico precedente e 'Ripristina, Scongela e \r\n Visualizza' tutte le entità precedentemente 'Congelate e rese invisibili' ");
			this.BtnChiudi.UseVisualStyleBackColor=true;
			this.BtnChiudi.Click+=new System.EventHandler(this.BtnChiudi_Click);
			// 
			// LblInfo_01
			// 
			this.LblInfo_01.Location=new System.Drawing.Point(1,5);
			this.LblInfo_01.Name="LblInfo_01";
			this.LblInfo_01.Size=new System.Drawing.Size(381,13);
			this.LblInfo_01.TabIndex=3;
			this.LblInfo_01.Text="E\' stata attivata una vista con le entità temporanemanete nascoste";
			this.LblInfo_01.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LblInfo_02
			// 
			this.LblInfo_02.AutoEllipsis=true;
			this.LblInfo_02.Location=new System.Drawing.Point(2,27);
			this.LblInfo_02.Name="LblInfo_02";
			this.LblInfo_02.Size=new System.Drawing.Size(379,13);
			this.LblInfo_02.TabIndex=4;
			this.LblInfo_02.Text="E\' possibile utilizzare Zoom e Pan in tempo reale (rotellina del mouse)";
			this.LblInfo_02.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BtnCongela
			// 
			this.BtnCongela.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.BtnCongela.Location=new System.Drawing.Point(18,85);
			this.BtnCongela.Name="BtnCongela";
			this.BtnCongela.Size=new System.Drawing.Size(358,26);
			this.BtnCongela.TabIndex=2;
			this.BtnCongela.Text="Mantieni lo stato grafico attuale";
			this.toolTip1.SetToolTip(this.BtnCongela," Prosegue lasciando inaterata la visualizzazione corrente\r\n con le entità aventi EP associate congelate e nascoste");
			this.BtnCongela.UseVisualStyleBackColor=true;
			this.BtnCongela.Click+=new System.EventHandler(this.BtnCongela_Click);
			// 
			// BtnRipristinaTutto
			// 
			this.BtnRipristinaTutto.DialogResult=System.Windows.Forms.DialogResult.Yes;
			this.BtnRipristinaTutto.Location=new System.Drawing.Point(18,54);
			this.BtnRipristinaTutto.Name="BtnRipristinaTutto";
			this.BtnRipristinaTutto.Size=new System.Drawing.Size(358,26);
			this.BtnRipristinaTutto.TabIndex=1;
			this.BtnRipristinaTutto.Text="Ripristina visualizza e scongela tutto";
			this.toolTip1.SetToolTip(this.BtnRipristinaTutto," Ripristina lo stato grafico completo e 'Ripristina, Scongela e Visualizza'\r\n tutte le entità precedentemente 'Congelate e rese invisibili' ");
			this.BtnRipristinaTutto.UseVisualStyleBackColor=true;
			this.BtnRipristinaTutto.Click+=new System.EventHandler(this.BtnRipristinaTutto_Click);
			// 
			// Form_StandBy_CAD
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton=this.BtnChiudi;
			this.ClientSize=new System.Drawing.Size(388,157);
			this.ControlBox=false;
			this.Controls.Add(this.BtnRipristinaTutto);
			this.Controls.Add(this.BtnCongela);
			this.Controls.Add(this.LblInfo_02);
			this.Controls.Add(this.LblInfo_01);
			this.Controls.Add(this.BtnChiudi);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox=false;
			this.MaximumSize=new System.Drawing.Size(404,196);
			this.MinimizeBox=false;
			this.MinimumSize=new System.Drawing.Size(404,196);
			this.Name="Form_StandBy_CAD";
			this.StartPosition=System.Windows.Forms.FormStartPosition.Manual;
			this.Text="Form_StandBy_CAD";
			this.TopMost=true;
			this.Load+=new System.EventHandler(this.Form_StandBy_CAD_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
