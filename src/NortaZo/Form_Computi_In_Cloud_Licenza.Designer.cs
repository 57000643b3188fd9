namespace NortaZo
{
    partial class Form_Computi_In_Cloud_Licenza
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LblTesto1 = new System.Windows.Forms.Label();
            this.BtnChiudi = new System.Windows.Forms.Button();
            this.LblTesto2 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // LblTesto1
            // 
            this.LblTesto1.Location = new System.Drawing.Point(10, 21);
            this.LblTesto1.Name = "LblTesto1";
            this.LblTesto1.Size = new System.Drawing.Size(688, 13);
            this.LblTesto1.TabIndex = 17;
            this.LblTesto1.Text = "La tua licenza STARTER non comprende questa funzionalità. Passa alla licenza PROFESSIONAL per inviare i tuoi preventivi";
            this.LblTesto1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnChiudi
            // 
            this.BtnChiudi.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnChiudi.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.BtnChiudi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnChiudi.Location = new System.Drawing.Point(609, 82);
            this.BtnChiudi.Name = "BtnChiudi";
            this.BtnChiudi.Size = new System.Drawing.Size(81, 24);
            this.BtnChiudi.TabIndex = 16;
            this.BtnChiudi.Text = "Chiudi";
            this.BtnChiudi.UseVisualStyleBackColor = true;
            // 
            // LblTesto2
            // 
            this.LblTesto2.Location = new System.Drawing.Point(10, 52);
            this.LblTesto2.Name = "LblTesto2";
            this.LblTesto2.Size = new System.Drawing.Size(614, 13);
            this.LblTesto2.TabIndex = 18;
            this.LblTesto2.Text = "Per ricevere le informazioni utili e procedere con l'acquisto contatta il nostro supporto commerciale alla seguente mail:";
            this.LblTesto2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(14, 86);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(167, 13);
            this.linkLabel1.TabIndex = 43;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "commerciale@vendite.example";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // Form_Computi_In_Cloud_Licenza
            // 
            this.AcceptButton = this.BtnChiudi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnChiudi;
            this.ClientSize = new System.Drawing.Size(705, 114);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.LblTesto2);
            this.Controls.Add(this.LblTesto1);
            this.Controls.Add(this.BtnChiudi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Computi_In_Cloud_Licenza";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Funzionalità non contemplata in questa licenza ";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Computi_In_Cloud_Licenza_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label LblTesto1;
        private System.Windows.Forms.Button BtnChiudi;
        private System.Windows.Forms.Label LblTesto2;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
