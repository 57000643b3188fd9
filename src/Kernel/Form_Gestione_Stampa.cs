/*
 * Asks for a paper size (A4 or A3) and an orientation, then prints the image held in
 * Dichiarazioni_Globali.memoryimage on the default printer. The constructor copies the global
 * Formato_Foglio_A4 and Formato_Foglio_Orizzontale flags into the radio buttons, and Load sets the
 * captions. BtnProsegui_Click writes the choices back to those flags, builds a PrintDocument from
 * them and prints it, while StampaDocumento_PrintPage_PrintPage draws the page. Failures during
 * setup or drawing are shown in a message box instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Kernel
{
    public class Form_Gestione_Stampa : System.Windows.Forms.Form
    {
        public Form_Gestione_Stampa()
        {
            //Questa chiamata è richiesta da Progettazione Maschere Windows Form.
            InitializeComponent();
            //Aggiungere le istruzioni di inizializzazione dopo la chiamata a InitializeComponent
            if (KernelDichiarazioni.Dichiarazioni_Globali.Formato_Foglio_Orizzontale == true)
            {
                this.rbOrizzontale.Checked = true;
                this.rbVerticale.Checked = false;
            }
            else
            {
                this.rbOrizzontale.Checked = false;
                this.rbVerticale.Checked = true;
            }
            if (KernelDichiarazioni.Dichiarazioni_Globali.Formato_Foglio_A4 == true)
            {
                this.rbA4.Checked = true;
                this.rbA3.Checked = false;
            }
            else
            {
                this.rbA4.Checked = false;
                this.rbA3.Checked = true;
            }
        }

        private void BtnProsegui_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument StampaScheda = new PrintDocument();

                //Configura le dimensioni del foglio
                KernelDichiarazioni.Dichiarazioni_Globali.Formato_Foglio_A4 = this.rbA4.Checked;
                // The flags are written before printing starts, so they keep the new choice even
                // when printing fails.
                KernelDichiarazioni.Dichiarazioni_Globali.Formato_Foglio_Orizzontale = this.rbOrizzontale.Checked;

                //Esegue l'eventuale modifica 
                PaperSize CarTemp = new PaperSize();
                if (KernelDichiarazioni.Dichiarazioni_Globali.Formato_Foglio_A4 == true)
                {
                    //Valore di A4  http://msdn.microsoft.com/en-us/library/system.drawing.printing.papersize.aspx
                    CarTemp.RawKind = 9;
                }
                else
                {
                    //Valore di A3  http://msdn.microsoft.com/en-us/library/system.drawing.printing.papersize.aspx
                    CarTemp.RawKind = 8;
                }
                StampaScheda.DefaultPageSettings.PaperSize = CarTemp;
                if (KernelDichiarazioni.Dichiarazioni_Globali.Formato_Foglio_Orizzontale == true)
                {
                    StampaScheda.DefaultPageSettings.Landscape = true;
                }
                else
                {
                    StampaScheda.DefaultPageSettings.Landscape = false;
                }

                // The handler never sets HasMorePages, so each job prints exactly one page.
                StampaScheda.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(StampaDocumento_PrintPage_PrintPage);
                StampaScheda.Print();
                // Shown once Print returns. An error caught inside the page handler shows its own
                // message and does not stop this one.
                MessageBox.Show(this, Kernel_Lingua.cl.Str(4910), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            catch (Exception ex)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(4911) + ex.Message.ToString(), Kernel_Lingua.cl.Str(100),
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Draws memoryimage at the page's top-left corner at its own size, with no scaling to the
        /// chosen paper. A failure, such as a null image, is reported here and the page ends.
        /// </summary>
        private void StampaDocumento_PrintPage_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                e.Graphics.DrawImage(KernelDichiarazioni.Dichiarazioni_Globali.memoryimage, 0, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(4911) + ex.Message.ToString(), Kernel_Lingua.cl.Str(100),
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Form_Gestione_Stampa_Load(object sender, EventArgs e)
        {
            // Close does not leave this handler, so the captions below are still assigned after a
            // failed GestisciIcona check.
            if (KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true) == false)
            {
                this.Close();
            }
            //Gestione carattri di testo
            this.Text = Kernel_Lingua.cl.Str(4901);
            this.BtnProsegui.Text = Kernel_Lingua.cl.Str(4902);
            this.Btn_Annulla.Text = Kernel_Lingua.cl.Str(4903);
            this.Lbl_Stampa_2.Text = Kernel_Lingua.cl.Str(4904);
            this.label3.Text = Kernel_Lingua.cl.Str(4905);
            this.groupBox1.Text = Kernel_Lingua.cl.Str(4906);
            this.rbVerticale.Text = Kernel_Lingua.cl.Str(4907);
            this.rbOrizzontale.Text = Kernel_Lingua.cl.Str(4908);
            this.groupBox2.Text = Kernel_Lingua.cl.Str(4909);
        }

        //Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each pair of radio buttons sits in its own GroupBox, so checking one clears the other in
        /// that pair only.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnProsegui = new System.Windows.Forms.Button();
            this.Btn_Annulla = new System.Windows.Forms.Button();
            this.Lbl_Stampa_2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbVerticale = new System.Windows.Forms.RadioButton();
            this.rbOrizzontale = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbA3 = new System.Windows.Forms.RadioButton();
            this.rbA4 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            //BtnProsegui
            //
            this.BtnProsegui.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnProsegui.Location = new System.Drawing.Point(191, 158);
            this.BtnProsegui.Name = "BtnProsegui";
            this.BtnProsegui.Size = new System.Drawing.Size(163, 30);
            this.BtnProsegui.TabIndex = 1;
            this.BtnProsegui.Text = "Prosegui nella stampa";
            this.BtnProsegui.UseVisualStyleBackColor = true;
            this.BtnProsegui.Click += new System.EventHandler(this.BtnProsegui_Click);
            //
            //Btn_Annulla
            //
            this.Btn_Annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Annulla.Location = new System.Drawing.Point(8, 158);
            this.Btn_Annulla.Name = "Btn_Annulla";
            this.Btn_Annulla.Size = new System.Drawing.Size(163, 30);
            this.Btn_Annulla.TabIndex = 2;
            this.Btn_Annulla.Text = "Annulla la stampa";
            this.Btn_Annulla.UseVisualStyleBackColor = true;
            //
            //Lbl_Stampa_2
            //
            this.Lbl_Stampa_2.AutoSize = true;
            this.Lbl_Stampa_2.Location = new System.Drawing.Point(12, 12);
            this.Lbl_Stampa_2.Name = "Lbl_Stampa_2";
            this.Lbl_Stampa_2.Size = new System.Drawing.Size(278, 13);
            this.Lbl_Stampa_2.TabIndex = 3;
            this.Lbl_Stampa_2.Text = "Prima di proseguire configurare le seguenti caratteristiche:";
            //
            //label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(340, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Nota: La stampa sarà eseguita sulla stampante predefinita di Windows.";
            //
            //groupBox1
            //
            this.groupBox1.Controls.Add(this.rbVerticale);
            this.groupBox1.Controls.Add(this.rbOrizzontale);
            this.groupBox1.Location = new System.Drawing.Point(13, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(341, 43);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Orientamento del foglio";
            //
            //rbVerticale
            //
            this.rbVerticale.AutoSize = true;
            this.rbVerticale.Location = new System.Drawing.Point(229, 19);
            this.rbVerticale.Name = "rbVerticale";
            this.rbVerticale.Size = new System.Drawing.Size(66, 17);
            this.rbVerticale.TabIndex = 11;
            this.rbVerticale.Text = "Verticale";
            this.rbVerticale.UseVisualStyleBackColor = true;
            //
            //rbOrizzontale
            //
            this.rbOrizzontale.AutoSize = true;
            this.rbOrizzontale.Checked = true;
            this.rbOrizzontale.Location = new System.Drawing.Point(106, 19);
            this.rbOrizzontale.Name = "rbOrizzontale";
            this.rbOrizzontale.Size = new System.Drawing.Size(77, 17);
            this.rbOrizzontale.TabIndex = 10;
            this.rbOrizzontale.TabStop = true;
            this.rbOrizzontale.Text = "Orizzontale";
            this.rbOrizzontale.UseVisualStyleBackColor = true;
            //
            //groupBox2
            //
            this.groupBox2.Controls.Add(this.rbA3);
            this.groupBox2.Controls.Add(this.rbA4);
            this.groupBox2.Location = new System.Drawing.Point(13, 33);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(341, 43);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Formato del foglio";
            //
            //rbA3
            //
            this.rbA3.AutoSize = true;
            this.rbA3.Location = new System.Drawing.Point(229, 18);
            this.rbA3.Name = "rbA3";
            this.rbA3.Size = new System.Drawing.Size(38, 17);
            this.rbA3.TabIndex = 9;
            this.rbA3.Text = "A3";
            this.rbA3.UseVisualStyleBackColor = true;
            //
            //rbA4
            //
            this.rbA4.AutoSize = true;
            this.rbA4.Checked = true;
            this.rbA4.Location = new System.Drawing.Point(106, 18);
            this.rbA4.Name = "rbA4";
            this.rbA4.Size = new System.Drawing.Size(38, 17);
            this.rbA4.TabIndex = 8;
            this.rbA4.TabStop = true;
            this.rbA4.Text = "A4";
            this.rbA4.UseVisualStyleBackColor = true;
            //
            //Form_Gestione_Stampa
            //
            this.AcceptButton = this.BtnProsegui;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Annulla;
            this.ClientSize = new System.Drawing.Size(366, 194);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Lbl_Stampa_2);
            this.Controls.Add(this.Btn_Annulla);
            this.Controls.Add(this.BtnProsegui);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Gestione_Stampa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurazione stampa della scheda";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Gestione_Stampa_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Carries DialogResult OK and is the AcceptButton. Its handler never resets the result, so
        /// a modal dialog closes as OK after the click even when printing failed.
        /// </summary>
        private System.Windows.Forms.Button BtnProsegui;
        /// <summary>
        /// Cancel closes the dialog without printing or changing the flags.
        /// </summary>
        private System.Windows.Forms.Button Btn_Annulla;
        private System.Windows.Forms.Label Lbl_Stampa_2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbVerticale;
        private System.Windows.Forms.RadioButton rbOrizzontale;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbA3;
        private System.Windows.Forms.RadioButton rbA4;
    }
}
