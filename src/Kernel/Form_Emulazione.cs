/*
 * Lets the user pick a project file and a measurements file (.rrf), fills one path from the other,
 * and saves both through KernelDichiarazioni.RRD when the user proceeds. The constructor loads the
 * captions and the paths RRD already holds. Each browse button calls ApriFile on the shared
 * OpenFileDialog and then fixes the extension. BtnProsegui_Click checks both boxes and writes them
 * back. The paths pass only through the two text boxes, so whatever is typed, browsed or derived
 * there is what gets stored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Kernel
{
    /// <summary>
    /// Dialog that pairs a project file with its measurements archive and stores both paths for the
    /// emulation session. BtnProsegui carries DialogResult.OK, so the dialog closes as OK once its
    /// click handler returns, unless a path box is empty.
    /// </summary>
    public class Form_Emulazione : System.Windows.Forms.Form
    {
        public Form_Emulazione()
        {
            //Questa chiamata è richiesta da Progettazione Maschere Windows Form.
            InitializeComponent();
            //Aggiungere le istruzioni di inizializzazione dopo la chiamata a InitializeComponent
            //Caricamento della barra dei titoli
            this.Text = Kernel_Lingua.cl.Str(4302);

            //Caricamento delle etichette
            LblFileRvt.Text = Kernel_Lingua.cl.Str(4303);
            LblFileRrf.Text = Kernel_Lingua.cl.Str(4304);
            LblInfo.Text = Kernel_Lingua.cl.Str(4305);

            //Assegnazione ai tasti
            BtnAnnulla.Text = Kernel_Lingua.cl.Str(22);
            BtnProsegui.Text = Kernel_Lingua.cl.Str(3168);
            // The stored measurements path is shown only when it is not blank after trimming;
            // otherwise the box keeps its designer value, which is empty.
            if (KernelDichiarazioni.RRD.GetFileComputo().Trim() != "")
            {
                TxtFileRrf.Text = KernelDichiarazioni.RRD.GetFileComputo().Trim();
            }

            if (KernelDichiarazioni.RRD.GetFileProgetto() != "")
            {
                TxtFileRvt.Text = KernelDichiarazioni.RRD.GetFileProgetto().Trim();
            }

            // With no project path, one is derived from the measurements path: "C:\Dati\Casa.RRF"
            // is lowercased to "c:\dati\casa.rrf" and becomes "c:\dati\casa.Rvt". If the
            // measurements box is also empty, the result stays empty.
            if (TxtFileRvt.Text == "")
            {
                TxtFileRvt.Text = TxtFileRrf.Text.ToLower().Replace(".rrf", ".Rvt");
            }
            // Replaces the caption given to this label a few lines above with a text built around
            // Kernel_Lingua.cl.Str(1001).
            LblFileRrf.Text = "File " + Kernel_Lingua.cl.Str(1001) + " Computi in Cloud (.rrf)";
        }

        private void BtnFileRvt_Click(object sender, EventArgs e)
        {
            // If the user cancels, ApriFile leaves the box unchanged, so the steps below still run
            // on the previous text.
            ApriFile(TxtFileRvt, "Rvt");
            //Se selezionato il file
            if (TxtFileRvt.Text != "")
            {
                //Assegna da rvt in .Rvt
                TxtFileRvt.Text = TxtFileRvt.Text.ToLower().Replace("." + "Rvt".ToLower(), ".Rvt");
                // Derives the matching measurements file: "D:\Prog\Casa.RVT" becomes
                // "d:\prog\casa.Rvt" in this box and "d:\prog\casa.rrf" in the other. That box is
                // cleared when the file does not exist, so any earlier choice in it is lost.
                TxtFileRrf.Text = TxtFileRvt.Text.ToLower().Replace("." + "Rvt".ToLower(), ".rrf");
                if (System.IO.File.Exists(TxtFileRrf.Text) == false)
                {
                    TxtFileRrf.Text = "";
                }
            }
        }

        private void BtnFileRrf_Click(object sender, EventArgs e)
        {
            ApriFile(TxtFileRrf, "rrf");
            if (TxtFileRrf.Text != "")
            {
                TxtFileRrf.Text = TxtFileRrf.Text.ToLower().Replace("." + "rrf".ToLower(), ".rrf");
            }
        }

        /// <summary>
        /// Seeds the single OpenFileDialog with the box's trimmed text and writes the chosen path
        /// back only when the dialog returns OK with a non-empty name; cancelling leaves Testo
        /// untouched. Properties not set here keep the value from the previous call, including
        /// Filter when the extension is not rvt, rrf or dwg.
        /// </summary>
        private void ApriFile(TextBox Testo, String Estensione)
        {
            String SelezioneT = Testo.Text.Trim();
            OpenFileDialog.AddExtension = false;
            // The dialog will not return OK for a name that does not exist, so a browsed path
            // always points at an existing file.
            OpenFileDialog.CheckFileExists = true;
            OpenFileDialog.DefaultExt = Estensione;
            OpenFileDialog.FileName = SelezioneT;

            if (Estensione.ToLower() == "rvt")
            {
                OpenFileDialog.Filter = Kernel_Lingua.cl.Str(3054); //Revit Progetto (.Rvt)
            }
            if (Estensione.ToLower() == "rrf".ToLower())             //Misurazioni PIANTA (.Rrf).
            {
                OpenFileDialog.Filter = Kernel_Lingua.cl.Str(3058);
            }
            if (Estensione.ToLower() == "dwg".ToLower())
            {
                OpenFileDialog.Filter = Kernel_Lingua.cl.Str(3054);
            }

            //Avvia Dialogo
            OpenFileDialog.InitialDirectory = SelezioneT;
            OpenFileDialog.Multiselect = false;
            OpenFileDialog.ShowHelp = false;
            OpenFileDialog.SupportMultiDottedExtensions = true;
            OpenFileDialog.Title = Kernel_Lingua.cl.Str(4300) + Estensione + Kernel_Lingua.cl.Str(4301); //Selezionare il file di
            OpenFileDialog.ValidateNames = true;

            //Ripristina se annullamento
            if (OpenFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            String SelezioneF = OpenFileDialog.FileName.Trim();
            if (SelezioneF != String.Empty)
            {
                //Aggiorna il testo
                Testo.Text = OpenFileDialog.FileName.Trim();
            }
        }

        /// <summary>
        /// FCarDb is cleared before the checks, so it stays false even when validation keeps the
        /// dialog open.
        /// </summary>
        private void BtnProsegui_Click(object sender, EventArgs e)
        {
            //Inizializzazione emulazione in atto
            KernelDichiarazioni.Dichiarazioni_Globali.FCarDb = false;

            //Caricamento del file RRF
            if (TxtFileRrf.Text.Trim() == "")
            {
                MessageBox.Show("E' richiesta la selezione di un file rrf esistente!", Kernel_Lingua.cl.Str(100),
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Button.OnClick has already set the form's DialogResult to OK before this handler
                // runs; resetting it to None keeps the dialog open for correction.
                this.DialogResult = DialogResult.None;
                return;
            }

            //Caricamento del file RVT
            if (TxtFileRvt.Text.Trim() == "")
            {
                MessageBox.Show("E' richiesta la selezione di un file esistente!", Kernel_Lingua.cl.Str(100),
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            //Obiettivo, memorizza i nuovi file
            KernelDichiarazioni.RRD.SetFileComputo(TxtFileRrf.Text.Trim());
            // Both paths are stored trimmed, and only after both checks pass. The rrf box is
            // checked first, so when both are empty only its message appears.
            KernelDichiarazioni.RRD.SetFileProgetto(TxtFileRvt.Text.Trim());
        }

        /// <summary>
        /// When GestisciIcona returns false the form is closed during loading, before the user can
        /// act.
        /// </summary>
        private void Form_Emulazione_Load(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true) == false)
            {
                this.Close();
            }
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

        //Metodo necessario per il supporto della finestra di progettazione. Non modificare
        //il contenuto del metodo con l'editor di codice.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Emulazione));
            this.LblFileRvt = new System.Windows.Forms.Label();
            this.LblFileRrf = new System.Windows.Forms.Label();
            this.TxtFileRvt = new System.Windows.Forms.TextBox();
            this.TxtFileRrf = new System.Windows.Forms.TextBox();
            this.BtnFileRvt = new System.Windows.Forms.Button();
            this.BtnFileRrf = new System.Windows.Forms.Button();
            this.BtnAnnulla = new System.Windows.Forms.Button();
            this.BtnProsegui = new System.Windows.Forms.Button();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.LblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //LblFileRvt
            //
            this.LblFileRvt.AutoSize = true;
            this.LblFileRvt.Location = new System.Drawing.Point(13, 19);
            this.LblFileRvt.Name = "LblFileRvt";
            this.LblFileRvt.Size = new System.Drawing.Size(122, 13);
            this.LblFileRvt.TabIndex = 0;
            this.LblFileRvt.Text = "File progetto Revit (.Rvt)";
            //
            //LblFileRrf
            //
            this.LblFileRrf.AutoSize = true;
            this.LblFileRrf.Location = new System.Drawing.Point(13, 48);
            this.LblFileRrf.Name = "LblFileRrf";
            this.LblFileRrf.Size = new System.Drawing.Size(164, 13);
            this.LblFileRrf.TabIndex = 1;
            this.LblFileRrf.Text = "File misurazioni ZalviRa (.Rrf)";
            //
            //TxtFileRvt
            //
            this.TxtFileRvt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtFileRvt.Location = new System.Drawing.Point(207, 19);
            this.TxtFileRvt.Name = "TxtFileRvt";
            this.TxtFileRvt.Size = new System.Drawing.Size(540, 20);
            this.TxtFileRvt.TabIndex = 1;
            //
            //TxtFileRrf
            //
            this.TxtFileRrf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtFileRrf.Location = new System.Drawing.Point(207, 45);
            this.TxtFileRrf.Name = "TxtFileRrf";
            this.TxtFileRrf.Size = new System.Drawing.Size(540, 20);
            this.TxtFileRrf.TabIndex = 3;
            //
            //BtnFileRvt
            //
            this.BtnFileRvt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFileRvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFileRvt.Location = new System.Drawing.Point(753, 19);
            this.BtnFileRvt.Name = "BtnFileRvt";
            this.BtnFileRvt.Size = new System.Drawing.Size(35, 20);
            this.BtnFileRvt.TabIndex = 2;
            this.BtnFileRvt.Text = "•••";
            this.BtnFileRvt.UseVisualStyleBackColor = true;
            this.BtnFileRvt.Click += new System.EventHandler(this.BtnFileRvt_Click);
            //
            //BtnFileRrf
            //
            this.BtnFileRrf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFileRrf.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFileRrf.Location = new System.Drawing.Point(753, 45);
            this.BtnFileRrf.Name = "BtnFileRrf";
            this.BtnFileRrf.Size = new System.Drawing.Size(35, 20);
            this.BtnFileRrf.TabIndex = 4;
            this.BtnFileRrf.Text = "•••";
            this.BtnFileRrf.UseVisualStyleBackColor = true;
            this.BtnFileRrf.Click += new System.EventHandler(this.BtnFileRrf_Click);
            //
            //BtnAnnulla
            //
            this.BtnAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnAnnulla.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAnnulla.ForeColor = System.Drawing.Color.Black;
            this.BtnAnnulla.Location = new System.Drawing.Point(12, 75);
            this.BtnAnnulla.Name = "BtnAnnulla";
            this.BtnAnnulla.Size = new System.Drawing.Size(114, 28);
            this.BtnAnnulla.TabIndex = 5;
            this.BtnAnnulla.Text = "&Esci";
            //
            //BtnProsegui
            //
            this.BtnProsegui.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnProsegui.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnProsegui.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnProsegui.ForeColor = System.Drawing.Color.Black;
            this.BtnProsegui.Location = new System.Drawing.Point(675, 75);
            this.BtnProsegui.Name = "BtnProsegui";
            this.BtnProsegui.Size = new System.Drawing.Size(113, 28);
            this.BtnProsegui.TabIndex = 0;
            this.BtnProsegui.Text = "&Prosegui";
            this.BtnProsegui.Click += new System.EventHandler(this.BtnProsegui_Click);
            //
            //LblInfo
            //
            this.LblInfo.AutoSize = true;
            this.LblInfo.Location = new System.Drawing.Point(170, 83);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(439, 13);
            this.LblInfo.TabIndex = 6;
            this.LblInfo.Text = "Selezionare il progetto CAD/BIM e il relativo archvivio contenente le misurazioni" +
                " ( \' file .Rrf \' )";
            //
            //Form_Emulazione
            //
            this.AcceptButton = this.BtnProsegui;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnAnnulla;
            this.ClientSize = new System.Drawing.Size(798, 115);
            this.Controls.Add(this.LblInfo);
            this.Controls.Add(this.BtnAnnulla);
            this.Controls.Add(this.BtnProsegui);
            this.Controls.Add(this.BtnFileRrf);
            this.Controls.Add(this.BtnFileRvt);
            this.Controls.Add(this.TxtFileRrf);
            this.Controls.Add(this.TxtFileRvt);
            this.Controls.Add(this.LblFileRrf);
            this.Controls.Add(this.LblFileRvt);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(2000, 154);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(813, 154);
            this.Name = "Form_Emulazione";
            this.Text = "Gestione Emulazione progetti Revit";
            this.Load += new System.EventHandler(this.Form_Emulazione_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LblFileRvt;
        private System.Windows.Forms.Label LblFileRrf;
        private System.Windows.Forms.TextBox TxtFileRvt;
        private System.Windows.Forms.TextBox TxtFileRrf;
        private System.Windows.Forms.Button BtnFileRvt;
        private System.Windows.Forms.Button BtnFileRrf;
        /// <summary>
        /// Cancel button: Esc or a click closes the dialog as Cancel without storing any path.
        /// </summary>
        internal System.Windows.Forms.Button BtnAnnulla;
        /// <summary>
        /// It is also the AcceptButton, so pressing Enter runs BtnProsegui_Click as well.
        /// </summary>
        internal System.Windows.Forms.Button BtnProsegui;
        /// <summary>
        /// Shared by both browse buttons through ApriFile, so settings from one call carry over to
        /// the next.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.Label LblInfo;
    }
}
