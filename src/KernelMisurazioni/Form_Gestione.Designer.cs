using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace KernelMisurazioni
{
	public partial class Form_Gestione : Form
	{
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Gestione));
			this.LblVoce = new System.Windows.Forms.Label();
			this.TxtVoce = new System.Windows.Forms.TextBox();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BtnChiudi = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			this.LblVoce.AutoSize = true;
			this.LblVoce.Location = new System.Drawing.Point(14, 9);
			this.LblVoce.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.LblVoce.Name = "LblVoce";
			this.LblVoce.Size = new System.Drawing.Size(35, 13);
			this.LblVoce.TabIndex = 0;
			this.LblVoce.Text = "Voce:";
			this.TxtVoce.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.TxtVoce.Location = new System.Drawing.Point(11, 29);
			this.TxtVoce.Margin = new System.Windows.Forms.Padding(2);
			this.TxtVoce.Name = "TxtVoce";
			this.TxtVoce.Size = new System.Drawing.Size(285, 20);
			this.TxtVoce.TabIndex = 0;
			this.BtnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtnOK.Location = new System.Drawing.Point(221, 62);
			this.BtnOK.Margin = new System.Windows.Forms.Padding(2);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(75, 23);
			this.BtnOK.TabIndex = 2;
			this.BtnOK.Text = "Azione";
			this.toolTip1.SetToolTip(this.BtnOK, "Conferma l'azione e chiude la finestra di dialogo");
			this.BtnOK.UseVisualStyleBackColor = true;
			this.BtnOK.Click += new System.EventHandler(BtnOK_Click);
			this.BtnChiudi.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.BtnChiudi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnChiudi.Location = new System.Drawing.Point(11, 62);
			this.BtnChiudi.Margin = new System.Windows.Forms.Padding(2);
			this.BtnChiudi.Name = "BtnChiudi";
			this.BtnChiudi.Size = new System.Drawing.Size(75, 23);
			this.BtnChiudi.TabIndex = 1;
			this.BtnChiudi.Text = "Esci";
			this.toolTip1.SetToolTip(this.BtnChiudi, "Chiude questo dialogo");
			this.BtnChiudi.UseVisualStyleBackColor = true;
			base.AcceptButton = this.BtnOK;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.BtnChiudi;
			base.ClientSize = new System.Drawing.Size(307, 101);
			base.Controls.Add(this.BtnOK);
			base.Controls.Add(this.BtnChiudi);
			base.Controls.Add(this.TxtVoce);
			base.Controls.Add(this.LblVoce);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Margin = new System.Windows.Forms.Padding(2);
			base.MaximumSize = new System.Drawing.Size(2323, 140);
			base.MinimizeBox = false;
			base.MinimumSize = new System.Drawing.Size(323, 140);
			base.Name = "Form_Gestione";
			this.Text = "Titolo";
			base.TopMost = true;
			base.Load += new System.EventHandler(Form_Gestione_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
