/*
 * Builds and runs a fixed-size, top-most information dialog that shows product version, credits
 * and contact details. The Load handler fills the version labels, shows one logo, and can close
 * the form at once if the shared icon check fails. Clicks on labels and logos open web pages
 * through ApriSitoWebGenerale or a mail client through Invia_E_Mail_Semplice. Both methods clear
 * TopMost before starting the external program, because this dialog would otherwise stay above the
 * browser or mail window. InitializeComponent creates every control and wires every event.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;


namespace Kernel
{
    /// <summary>
    /// ApriSitoWebGenerale is public and static, so any form, or none, can use it to open a page.
    /// </summary>
    public class Form_Informazioni : Form
    {
        /// <summary>
        /// Released in Dispose when not null; InitializeComponent never assigns it, so here it
        /// stays null.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox1;
        private Button Btn_Chiudi;
        private Label Lbl_Info_01;
        private Label Lbl_Info_03;
        private Label Lbl_Info_04;
        private Label Lbl_Branelor_04;
        private Label Lbl_Branelor_03;
        private Label Lbl_Branelor_02;
        private Label Lbl_Branelor_01;
        private PictureBox Logo_BRANELOR;
        private Label Lbl_Branelor_06;
        private Label Lbl_Branelor_07;
        private LinkLabel LblEmail;
        private GroupBox groupBox2;
        private Label Lbl_01;
        private Label Lbl_02;
        private Label label1;
        private Label LblSitoBRANELOR;
        private LinkLabel linkLabel1;
        private Label Lbl_Support;
        private PictureBox LogoCiC;
        private PictureBox Logo_calvelin_for_Revit;
        private PictureBox Logo_calvelin_for_Civil;
        private PictureBox Logo_calvelin_for_AutoCAD;
        private PictureBox Logo_Dei;

        public Form_Informazioni()
        {
            InitializeComponent();
        }

        private void Form_Informazioni_Load(object sender, EventArgs e)
        {
            // The window title and Lbl_01 both take the version from BIM.IO_BIM.VerProdotto, so
            // the two always show the same version.
            Text = "Computi in Cloud ver. " + BIM.IO_BIM.VerProdotto + " - Riferimenti";
            Lbl_01.Text = "Computi in Cloud ver. " + BIM.IO_BIM.VerProdotto;

            // This replaces the designer text of Lbl_02. The shown build comes only from this
            // literal, not from the assembly.
            Lbl_02.Text = "Build: " + "20250831";


            // Every optional logo is hidden first, then only LogoCiC is shown.
            // Logo_calvelin_for_AutoCAD stays hidden from its designer setting. The logos share
            // about the same spot, so showing more than one would overlap them.
            Logo_Dei.Visible = false;
            LogoCiC.Visible = false;
            Logo_calvelin_for_Revit.Visible = false;
            Logo_calvelin_for_Civil.Visible = false;


            LogoCiC.Visible = true;



            if (("Computi in Cloud").Contains("Metrico") == true)
            {
                this.ShowIcon = true;
                this.ShowInTaskbar = true;
                this.MinimizeBox = true;
                this.TopMost = true;
            }


            // GestisciIcona receives this form and true. A false result closes the form before it
            // is shown, and the return skips any later setup.
            if (KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true) == false) { Close(); return; }

        }

        private void LblEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            Invia_E_Mail_Semplice("mailto:info@plugin-studio.example?subject=Richiesta informazioni proveniente dal plug-in Computi in Cloud&body=Richiesta informazioni proveniente dal plug-in Computi in Cloud", "info@plugin-studio.example");

        }

        private void Lbl_01_Click(object sender, EventArgs e)
        {

            ApriSitoWebGenerale(this, "https://www.product-portal.example/", true);
        }

        private void label1_Click(object sender, EventArgs e)
        {

            ApriSitoWebGenerale(this, "https://www.construction-partner.example/", true);
        }

        private void label2_Click(object sender, EventArgs e)
        {
            // Only these five language codes open a page; any other value of Codice_Lingua makes
            // the click do nothing.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "it-IT")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "en-GB")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "es-ES")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "fr-FR")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "de-DE")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            Invia_E_Mail_Semplice("mailto:info@construction-partner.example?subject=Richiesta informazioni relative a Computi in Cloud&body=Richiesta informazioni relative a Computi in Cloud", "info@construction-partner.example");

        }


        /// <summary>
        /// Opens a URL with the shell's default handler. If Attesa is true, it waits, still pumping
        /// messages, until the started process exits. Frm may be null, or closed while waiting;
        /// then TopMost is left alone.
        /// </summary>
        public static void ApriSitoWebGenerale(Form Frm, string PaginaDaAprire, bool Attesa)
        {
            try
            {
                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                myProcess.StartInfo.UseShellExecute = true;
                myProcess.StartInfo.FileName = "\"" + PaginaDaAprire + "\"";
                myProcess.StartInfo.CreateNoWindow = true;
                // The dialog is top-most by design, so TopMost is cleared to let the browser come
                // in front of it.
                if (Frm != null)
                    Frm.TopMost = false;

                myProcess.Start();
                if (Attesa == true)
                { while (!myProcess.WaitForExit(100)) System.Windows.Forms.Application.DoEvents(); }
                if (Frm != null && !Frm.IsDisposed)
                    Frm.TopMost = true;
            }
            catch
            {
                // Any exception from starting or waiting lands here. A second attempt launches a
                // packaged browser app through a shell path, with the page as its argument.
                try
                {

                    System.Diagnostics.Process.Start("shell:Appsfolder\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe!MicrosoftEdge", PaginaDaAprire);
                }
                catch
                {
                    // Shows the page address so the user can open it by hand; the caption comes
                    // from Kernel_Lingua.cl.Str(100).
                    MessageBox.Show("Non è stato possibile aprire automaticamente il gestore WEB" + Environment.NewLine + Environment.NewLine + PaginaDaAprire, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }

        private void Invia_E_Mail_Semplice(string IndirizzoCompleto, string Indirizzo)
        {
            try
            {
                // Cleared so the mail window is not hidden behind this dialog. It is never set
                // back here, so the dialog stays non-top-most after an email link is used.
                TopMost = false;

                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                myProcess.StartInfo.UseShellExecute = true;
                // The whole mailto string, with its subject and body parts, goes to the shell,
                // which picks the default mail handler.
                myProcess.StartInfo.FileName = "\"" + IndirizzoCompleto + "\"";
                myProcess.StartInfo.UseShellExecute = true;
                myProcess.StartInfo.RedirectStandardOutput = false;
                myProcess.Start();
            }
            catch
            {

                MessageBox.Show("Non è stato possibile aprire automaticamente il gestore di posta.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the same language mapping as label2_Click, so the logo and the site label lead to
        /// the same pages.
        /// </summary>
        private void Logo_BRANELOR_Click(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "it-IT")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "en-GB")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "es-ES")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "fr-FR")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "de-DE")
                ApriSitoWebGenerale(this, "https://www.plugin-studio.example/", true);

        }

        private void LogoCiC_Click(object sender, EventArgs e)
        {

            ApriSitoWebGenerale(this, "https://www.product-portal.example/", true);
        }

        private void Logo_calvelin_for_Revit_Click(object sender, EventArgs e)
        {

            ApriSitoWebGenerale(this, "https://www.revit-partner.example/it/", true);
        }

        private void Logo_Dei_Click(object sender, EventArgs e)
        {

            ApriSitoWebGenerale(this, "https://deiplus.build.it/", true);
        }


        private void Btn_Chiudi_Click(object sender, EventArgs e)
        {
            // Btn_Chiudi is both AcceptButton and CancelButton, so Enter and Esc also run this
            // handler.
            Close();
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the disposing path; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates the controls, loads images from resources, and sets TopMost, FixedDialog and a
        /// centered start position. LblSitoBRANELOR's click is wired to label2_Click, and
        /// Logo_calvelin_for_AutoCAD gets no Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Informazioni));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Lbl_Info_01 = new System.Windows.Forms.Label();
            this.Lbl_Info_03 = new System.Windows.Forms.Label();
            this.Lbl_Info_04 = new System.Windows.Forms.Label();
            this.Lbl_Branelor_04 = new System.Windows.Forms.Label();
            this.Lbl_Branelor_03 = new System.Windows.Forms.Label();
            this.Lbl_Branelor_02 = new System.Windows.Forms.Label();
            this.Lbl_Branelor_01 = new System.Windows.Forms.Label();
            this.Lbl_Branelor_06 = new System.Windows.Forms.Label();
            this.Lbl_Branelor_07 = new System.Windows.Forms.Label();
            this.LblEmail = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Lbl_01 = new System.Windows.Forms.Label();
            this.Lbl_02 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LblSitoBRANELOR = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.Lbl_Support = new System.Windows.Forms.Label();
            this.Btn_Chiudi = new System.Windows.Forms.Button();
            this.Logo_Dei = new System.Windows.Forms.PictureBox();
            this.Logo_calvelin_for_AutoCAD = new System.Windows.Forms.PictureBox();
            this.Logo_calvelin_for_Civil = new System.Windows.Forms.PictureBox();
            this.Logo_calvelin_for_Revit = new System.Windows.Forms.PictureBox();
            this.LogoCiC = new System.Windows.Forms.PictureBox();
            this.Logo_BRANELOR = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_Dei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_calvelin_for_AutoCAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_calvelin_for_Civil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_calvelin_for_Revit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoCiC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_BRANELOR)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Location = new System.Drawing.Point(9, 243);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 8);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // Lbl_Info_01
            // 
            this.Lbl_Info_01.Location = new System.Drawing.Point(2, 93);
            this.Lbl_Info_01.Name = "Lbl_Info_01";
            this.Lbl_Info_01.Size = new System.Drawing.Size(341, 13);
            this.Lbl_Info_01.TabIndex = 24;
            this.Lbl_Info_01.Text = "Computi in Cloud è un prodotto e un marchio";
            this.Lbl_Info_01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Info_03
            // 
            this.Lbl_Info_03.Location = new System.Drawing.Point(3, 137);
            this.Lbl_Info_03.Name = "Lbl_Info_03";
            this.Lbl_Info_03.Size = new System.Drawing.Size(340, 13);
            this.Lbl_Info_03.TabIndex = 26;
            this.Lbl_Info_03.Text = "Via Esempio 1 - 00100 - Città Esempio (XX)";
            this.Lbl_Info_03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Info_04
            // 
            this.Lbl_Info_04.Location = new System.Drawing.Point(2, 160);
            this.Lbl_Info_04.Name = "Lbl_Info_04";
            this.Lbl_Info_04.Size = new System.Drawing.Size(340, 13);
            this.Lbl_Info_04.TabIndex = 27;
            this.Lbl_Info_04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Branelor_04
            // 
            this.Lbl_Branelor_04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Branelor_04.AutoSize = true;
            this.Lbl_Branelor_04.Location = new System.Drawing.Point(52, 395);
            this.Lbl_Branelor_04.Name = "Lbl_Branelor_04";
            this.Lbl_Branelor_04.Size = new System.Drawing.Size(228, 13);
            this.Lbl_Branelor_04.TabIndex = 31;
            this.Lbl_Branelor_04.Text = "Via Esempio 2 - 00200 - Paese Esempio (YY)";
            this.Lbl_Branelor_04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Branelor_03
            // 
            this.Lbl_Branelor_03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Branelor_03.AutoSize = true;
            this.Lbl_Branelor_03.Location = new System.Drawing.Point(47, 371);
            this.Lbl_Branelor_03.Name = "Lbl_Branelor_03";
            this.Lbl_Branelor_03.Size = new System.Drawing.Size(226, 13);
            this.Lbl_Branelor_03.TabIndex = 30;
            this.Lbl_Branelor_03.Text = "Sviluppo Plug-In specifici in ambito CAD e BIM";
            this.Lbl_Branelor_03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Branelor_02
            // 
            this.Lbl_Branelor_02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Branelor_02.AutoSize = true;
            this.Lbl_Branelor_02.Location = new System.Drawing.Point(31, 284);
            this.Lbl_Branelor_02.Name = "Lbl_Branelor_02";
            this.Lbl_Branelor_02.Size = new System.Drawing.Size(271, 13);
            this.Lbl_Branelor_02.TabIndex = 29;
            this.Lbl_Branelor_02.Text = "dalla BRANELOR Software di Torino (ADN Autodesk <ADN_ID>)";
            this.Lbl_Branelor_02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Branelor_01
            // 
            this.Lbl_Branelor_01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Branelor_01.Location = new System.Drawing.Point(3, 259);
            this.Lbl_Branelor_01.Name = "Lbl_Branelor_01";
            this.Lbl_Branelor_01.Size = new System.Drawing.Size(340, 14);
            this.Lbl_Branelor_01.TabIndex = 28;
            this.Lbl_Branelor_01.Text = "Applicazione realizzata per conto di SolraDex Construction";
            this.Lbl_Branelor_01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Branelor_06
            // 
            this.Lbl_Branelor_06.AutoSize = true;
            this.Lbl_Branelor_06.Location = new System.Drawing.Point(49, 414);
            this.Lbl_Branelor_06.Name = "Lbl_Branelor_06";
            this.Lbl_Branelor_06.Size = new System.Drawing.Size(0, 13);
            this.Lbl_Branelor_06.TabIndex = 33;
            this.Lbl_Branelor_06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Branelor_07
            // 
            this.Lbl_Branelor_07.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Branelor_07.AutoSize = true;
            this.Lbl_Branelor_07.Location = new System.Drawing.Point(51, 432);
            this.Lbl_Branelor_07.Name = "Lbl_Branelor_07";
            this.Lbl_Branelor_07.Size = new System.Drawing.Size(98, 13);
            this.Lbl_Branelor_07.TabIndex = 34;
            this.Lbl_Branelor_07.Text = "Per saperne di più: ";
            this.Lbl_Branelor_07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblEmail
            // 
            this.LblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblEmail.AutoSize = true;
            this.LblEmail.Location = new System.Drawing.Point(172, 419);
            this.LblEmail.Name = "LblEmail";
            this.LblEmail.Size = new System.Drawing.Size(105, 13);
            this.LblEmail.TabIndex = 36;
            this.LblEmail.TabStop = true;
            this.LblEmail.Text = "info@plugin-studio.example";
            this.LblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblEmail_LinkClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(10, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(326, 8);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            // 
            // Lbl_01
            // 
            this.Lbl_01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lbl_01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_01.ForeColor = System.Drawing.Color.Blue;
            this.Lbl_01.Location = new System.Drawing.Point(1, 12);
            this.Lbl_01.Name = "Lbl_01";
            this.Lbl_01.Size = new System.Drawing.Size(341, 13);
            this.Lbl_01.TabIndex = 38;
            this.Lbl_01.Text = "Computi in Cloud";
            this.Lbl_01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_01.Click += new System.EventHandler(this.Lbl_01_Click);
            // 
            // Lbl_02
            // 
            this.Lbl_02.Location = new System.Drawing.Point(4, 37);
            this.Lbl_02.Name = "Lbl_02";
            this.Lbl_02.Size = new System.Drawing.Size(338, 13);
            this.Lbl_02.TabIndex = 39;
            this.Lbl_02.Text = "Build 2020";
            this.Lbl_02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(12, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(324, 23);
            this.label1.TabIndex = 40;
            this.label1.Text = "SolraDex Construction";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // LblSitoBRANELOR
            // 
            this.LblSitoBRANELOR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblSitoBRANELOR.AutoSize = true;
            this.LblSitoBRANELOR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblSitoBRANELOR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSitoBRANELOR.ForeColor = System.Drawing.Color.Blue;
            this.LblSitoBRANELOR.Location = new System.Drawing.Point(172, 443);
            this.LblSitoBRANELOR.Name = "LblSitoBRANELOR";
            this.LblSitoBRANELOR.Size = new System.Drawing.Size(104, 13);
            this.LblSitoBRANELOR.TabIndex = 41;
            this.LblSitoBRANELOR.Text = "www.plugin-studio.example";
            this.LblSitoBRANELOR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSitoBRANELOR.Click += new System.EventHandler(this.label2_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(174, 60);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(167, 13);
            this.linkLabel1.TabIndex = 42;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "info@construction-partner.example";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // Lbl_Support
            // 
            this.Lbl_Support.Location = new System.Drawing.Point(2, 60);
            this.Lbl_Support.Name = "Lbl_Support";
            this.Lbl_Support.Size = new System.Drawing.Size(174, 13);
            this.Lbl_Support.TabIndex = 43;
            this.Lbl_Support.Text = "Per informazioni:";
            this.Lbl_Support.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_Chiudi
            // 
            this.Btn_Chiudi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Chiudi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_Chiudi.BackgroundImage")));
            this.Btn_Chiudi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Chiudi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Chiudi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btn_Chiudi.Location = new System.Drawing.Point(9, 504);
            this.Btn_Chiudi.Name = "Btn_Chiudi";
            this.Btn_Chiudi.Size = new System.Drawing.Size(32, 32);
            this.Btn_Chiudi.TabIndex = 0;
            this.Btn_Chiudi.UseVisualStyleBackColor = true;
            this.Btn_Chiudi.Click += new System.EventHandler(this.Btn_Chiudi_Click);
            // 
            // Logo_Dei
            // 
            this.Logo_Dei.BackColor = System.Drawing.Color.White;
            this.Logo_Dei.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Logo_Dei.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Logo_Dei.Image = global::Kernel.Properties.Resources.dei;
            this.Logo_Dei.ImageLocation = "";
            this.Logo_Dei.Location = new System.Drawing.Point(117, 181);
            this.Logo_Dei.Name = "Logo_Dei";
            this.Logo_Dei.Size = new System.Drawing.Size(108, 58);
            this.Logo_Dei.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo_Dei.TabIndex = 49;
            this.Logo_Dei.TabStop = false;
            this.Logo_Dei.Visible = false;
            this.Logo_Dei.Click += new System.EventHandler(this.Logo_Dei_Click);
            // 
            // Logo_calvelin_for_AutoCAD
            // 
            this.Logo_calvelin_for_AutoCAD.BackColor = System.Drawing.Color.White;
            this.Logo_calvelin_for_AutoCAD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Logo_calvelin_for_AutoCAD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Logo_calvelin_for_AutoCAD.Image = global::Kernel.Properties.Resources._8desk_for_AutoCAD;
            this.Logo_calvelin_for_AutoCAD.ImageLocation = "";
            this.Logo_calvelin_for_AutoCAD.Location = new System.Drawing.Point(83, 181);
            this.Logo_calvelin_for_AutoCAD.Name = "Logo_calvelin_for_AutoCAD";
            this.Logo_calvelin_for_AutoCAD.Size = new System.Drawing.Size(180, 58);
            this.Logo_calvelin_for_AutoCAD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Logo_calvelin_for_AutoCAD.TabIndex = 48;
            this.Logo_calvelin_for_AutoCAD.TabStop = false;
            this.Logo_calvelin_for_AutoCAD.Visible = false;
            // 
            // Logo_calvelin_for_Civil
            // 
            this.Logo_calvelin_for_Civil.BackColor = System.Drawing.Color.White;
            this.Logo_calvelin_for_Civil.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Logo_calvelin_for_Civil.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Logo_calvelin_for_Civil.Image = global::Kernel.Properties.Resources._8desk_for_CIVIL_3D;
            this.Logo_calvelin_for_Civil.ImageLocation = "";
            this.Logo_calvelin_for_Civil.Location = new System.Drawing.Point(83, 181);
            this.Logo_calvelin_for_Civil.Name = "Logo_calvelin_for_Civil";
            this.Logo_calvelin_for_Civil.Size = new System.Drawing.Size(180, 58);
            this.Logo_calvelin_for_Civil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Logo_calvelin_for_Civil.TabIndex = 47;
            this.Logo_calvelin_for_Civil.TabStop = false;
            this.Logo_calvelin_for_Civil.Visible = false;
            // 
            // Logo_calvelin_for_Revit
            // 
            this.Logo_calvelin_for_Revit.BackColor = System.Drawing.Color.White;
            this.Logo_calvelin_for_Revit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Logo_calvelin_for_Revit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Logo_calvelin_for_Revit.Image = global::Kernel.Properties.Resources.Icona_8desk_for_Revit1;
            this.Logo_calvelin_for_Revit.ImageLocation = "";
            this.Logo_calvelin_for_Revit.Location = new System.Drawing.Point(99, 183);
            this.Logo_calvelin_for_Revit.Name = "Logo_calvelin_for_Revit";
            this.Logo_calvelin_for_Revit.Size = new System.Drawing.Size(143, 51);
            this.Logo_calvelin_for_Revit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Logo_calvelin_for_Revit.TabIndex = 46;
            this.Logo_calvelin_for_Revit.TabStop = false;
            this.Logo_calvelin_for_Revit.Visible = false;
            this.Logo_calvelin_for_Revit.Click += new System.EventHandler(this.Logo_calvelin_for_Revit_Click);
            // 
            // LogoCiC
            // 
            this.LogoCiC.BackColor = System.Drawing.Color.White;
            this.LogoCiC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.LogoCiC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoCiC.Image = global::Kernel.Properties.Resources.SolraDex;
            this.LogoCiC.ImageLocation = "";
            this.LogoCiC.Location = new System.Drawing.Point(100, 183);
            this.LogoCiC.Name = "LogoCiC";
            this.LogoCiC.Size = new System.Drawing.Size(143, 51);
            this.LogoCiC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.LogoCiC.TabIndex = 45;
            this.LogoCiC.TabStop = false;
            this.LogoCiC.Visible = false;
            this.LogoCiC.Click += new System.EventHandler(this.LogoCiC_Click);
            // 
            // Logo_BRANELOR
            // 
            this.Logo_BRANELOR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Logo_BRANELOR.BackColor = System.Drawing.Color.White;
            this.Logo_BRANELOR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Logo_BRANELOR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Logo_BRANELOR.Image = global::Kernel.Properties.Resources.Branelor;
            this.Logo_BRANELOR.ImageLocation = "";
            this.Logo_BRANELOR.Location = new System.Drawing.Point(117, 306);
            this.Logo_BRANELOR.Name = "Logo_BRANELOR";
            this.Logo_BRANELOR.Size = new System.Drawing.Size(108, 57);
            this.Logo_BRANELOR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Logo_BRANELOR.TabIndex = 44;
            this.Logo_BRANELOR.TabStop = false;
            this.Logo_BRANELOR.Click += new System.EventHandler(this.Logo_BRANELOR_Click);
            // 
            // Form_Informazioni
            // 
            this.AcceptButton = this.Btn_Chiudi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Chiudi;
            this.ClientSize = new System.Drawing.Size(344, 471);
            this.Controls.Add(this.Logo_Dei);
            this.Controls.Add(this.Logo_calvelin_for_AutoCAD);
            this.Controls.Add(this.Logo_calvelin_for_Civil);
            this.Controls.Add(this.Logo_calvelin_for_Revit);
            this.Controls.Add(this.LogoCiC);
            this.Controls.Add(this.Lbl_Support);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.LblSitoBRANELOR);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Lbl_02);
            this.Controls.Add(this.Lbl_01);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.LblEmail);
            this.Controls.Add(this.Lbl_Branelor_07);
            this.Controls.Add(this.Lbl_Branelor_06);
            this.Controls.Add(this.Logo_BRANELOR);
            this.Controls.Add(this.Lbl_Branelor_04);
            this.Controls.Add(this.Lbl_Branelor_03);
            this.Controls.Add(this.Lbl_Branelor_02);
            this.Controls.Add(this.Lbl_Branelor_01);
            this.Controls.Add(this.Lbl_Info_04);
            this.Controls.Add(this.Lbl_Info_03);
            this.Controls.Add(this.Lbl_Info_01);
            this.Controls.Add(this.Btn_Chiudi);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Informazioni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informazioni";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Informazioni_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Logo_Dei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_calvelin_for_AutoCAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_calvelin_for_Civil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_calvelin_for_Revit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoCiC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_BRANELOR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
