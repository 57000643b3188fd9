/*
 * Shows a message dialog whose text comes from the caller, unless that text is one of the two keys
 * "ProjectEditor" or "PersonalizzazionePercorsi", which are replaced on load with a built-in
 * explanation. The constructor puts the passed text both in the rich text box and in
 * Msg_Project_Editor, and Form_Messaggi_Load and Form_Messaggi_FormClosed later compare that field
 * to pick the special cases. The check box has two uses: normally a checked box makes the continue
 * button return DialogResult.Yes, while for "ProjectEditor" it is pre-checked and can also make
 * closing open a video page. Clicking a link in the text opens it and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk;
using Autodesk.Revit;
using Autodesk.Revit.DB.Structure;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using KernelDichiarazioni;
using Autodesk.Revit.UI;
using System.IO;
using System.Windows.Input;
using static System.Net.Mime.MediaTypeNames;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.Revit.Creation;
using Application = System.Windows.Forms.Application;

namespace License_Manager
{
    public class Form_Messaggi : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox Logo_BRANELOR;
        private System.Windows.Forms.GroupBox Linea;
        private System.Windows.Forms.Button Btn_Prosegui;
        private System.Windows.Forms.RichTextBox Txt_Messaggio;
        private System.Windows.Forms.CheckBox ChkNotifica;

        /// <summary>
        /// Keeps the constructor's text unchanged; Load and FormClosed compare it to fixed keys, so
        /// a caller passing a key gets the built-in text instead of the key itself.
        /// </summary>
        public string Msg_Project_Editor = "";
        public Form_Messaggi(string Testo_Letto, bool Notifica)
        {
            InitializeComponent();

            Txt_Messaggio.Text = Testo_Letto;
            // Notifica only sets visibility; Load may still change the box's text and checked
            // state.
            ChkNotifica.Visible = Notifica;
            Msg_Project_Editor = Testo_Letto;
        }
        private void Txt_Messaggio_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            string Link = e.LinkText;
            // An empty link text is ignored; otherwise the dialog is closed and disposed right
            // after the link opens, so nothing may use the form after this handler returns.
            if (Link != "")
            {
                Dichiarazioni_Globali.ApriSitoWebGenerale(this, Link, false);
                this.Close();
                this.Dispose();
            }
        }

        private void Logo_BRANELOR_Click(object sender, EventArgs e)
        {
            // Only the five listed language codes open the site; any other Codice_Lingua makes the
            // click do nothing.
            if (Dichiarazioni_Globali.Codice_Lingua == "it-IT")
            {
                Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://www.plugin-vendor.example/", true);
            }

            if (Dichiarazioni_Globali.Codice_Lingua == "en-GB")
            {
                Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://www.plugin-vendor.example/", true);
            }

            if (Dichiarazioni_Globali.Codice_Lingua == "es-ES")
            {
                Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://www.plugin-vendor.example/", true);
            }

            if (Dichiarazioni_Globali.Codice_Lingua == "fr-FR")
            {
                Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://www.plugin-vendor.example/", true);
            }

            if (Dichiarazioni_Globali.Codice_Lingua == "de-DE")
            {
                Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://www.plugin-vendor.example/", true);
            }
        }

        private void Btn_Prosegui_Click(object sender, EventArgs e)
        {
            // The button's designer DialogResult is OK; a checked box overrides it with Yes, which
            // is what the caller receives. Because the button is both AcceptButton and
            // CancelButton, Enter and Escape also go through here.
            if (ChkNotifica.Checked)
            {
                this.DialogResult = DialogResult.Yes;
            }
        }

        private void Form_Messaggi_Load(object sender, EventArgs e)
        {
            // Hides the logo unless the fixed text contains the edition name being tested.
            if (!"Computi in Cloud".Contains("ArchVISION"))
            {
                Logo_BRANELOR.Visible = false;
            }

            // Default captions are set first so the special cases below can overwrite them.
            this.Text = Kernel_Lingua.cl.Str(4770);
            ChkNotifica.Text = Kernel_Lingua.cl.Str(4771);
            Btn_Prosegui.Text = Kernel_Lingua.cl.Str(4772);



            // Here the check box is given a new caption and pre-checked. If it is left checked,
            // the button returns Yes, and FormClosed may also open the video page.
            if (Msg_Project_Editor == "ProjectEditor")
            {
                this.Text = "Project Editor - La funzione specifica per l'editazione avanzata del database (File rrf)";
                ChkNotifica.Text = "Alla chiusura di questo messaggio visualizza il video dedicato a questa funzione (Scelta consigliata) ";
                ChkNotifica.Checked = true;
                Txt_Messaggio.Text = "Premessa: Questo messaggio e per l'intera durata di questa sessione non sarà più visualizzato." +
                                     "\r\n" +
                                     "\r\n" + "La funzione “Project Editor” è stata sviluppata per offrire un'interfaccia grafica dedicata alla gestione completa del database (file .rrf), consentendo agevoli modifiche e configurazioni in modo preciso e puntuale." +
                                     "\r\n" +
                                     "\r\n" + "Il database, strutturato come un archivio relazionale con relazioni uno-a-molti e molti-a-uno, comprende famiglie, istanze, materiali e relative formule di computazione. Queste ultime contengono le regole di calcolo e fanno riferimento alla tabella delle tariffe e delle voci di EP del listino archiviato." +
                                     "\r\n" +
                                     "\r\n" + "Una delle peculiarità di questa funzione è la possibilità di essere avviata anche direttamente da Esplora Risorse di Windows, selezionando il file .rrf, senza necessità di avviare l’ambiente CAD o BIM. Ciò rende Project Editor particolarmente versatile anche al di fuori dell'applicazione principale per manutenzioni e consultazioni senza l’impiego delle loro licenze." +
                                     "\r\n" +
                                     "\r\n" + "Tra i principali vantaggi di questa funzionalità vi è la possibilità di:" +
                                     "\r\n" +
                                     "\r\n" + "\t" + "• Individuare e configurare formule duplicate (con lo stesso nome);" +
                                     "\r\n" + "\t" + "• Identificare e configurare formule condivise tra più categorie e tipologie di entità;" +
                                     "\r\n" + "\t" + "• Riassegnare formule esistenti ad entità il cui tipo (Nome) è stato rinominato." +
                                     "\r\n" +
                                     "\r\n" + "Per un utilizzo efficace della funzione, si raccomanda vivamente la visione della video guida realizzata da BRANELOR Software, utile sia per gli utenti di ArchVISION sia per chi si avvicina per la prima volta all'applicazione." +
                                     "\r\n";
            }

            // Replaces the passed text with a path-configuration notice and narrows the dialog
            // first.
            if (Msg_Project_Editor == "PersonalizzazionePercorsi")
            {
                string Msg = "";
                Msg = "" + " Questa funzione consente l'inserimento, la modifica e la rimozione delle" +
                          "\n" + " configurazioni riferite a progetti Revit (.Rvt) aventi specifici archivi delle " + Kernel_Lingua.cl.Str(1001) + " ad essi riferite (Rrf) il file contenente la struttura dei " + Kernel_Lingua.cl.Str(800) + " (CAT) e i file contenenti le strutture WBS (WBS)";

                // The minimum width becomes half the current outer width and the height stays the
                // same; the form is then resized to that minimum. For example, a Width of 863
                // gives 431.5, which Convert.ToInt32 rounds to the even value 432.
                this.MinimumSize = new System.Drawing.Size(Convert.ToInt32((this.Width) * 0.50), Convert.ToInt32((this.Height)));
                this.Width = this.MinimumSize.Width; this.Height = this.MinimumSize.Height;
                string Traduzione = "Dcf";
                Msg = Msg.Replace("Dcf", Traduzione);

                this.Text = "Informazioni relative alla gestione della personalizzazione dei percorsi dei file";
                Msg = Msg + "\n" + "\n" + " Questa funzionalità è compatibile con i seguenti contesti (purchè performanti):";
                Msg = Msg + "\n" + "\n" + " •" + "  " + "Server, Nas e cartelle condivise su reti locali e reti aziendali (LAN)";
                Msg = Msg + "\n" + " •" + "  " + "ACC (Autodesk Costruction Cloud) e Autodesk BIM 360";
                Msg = Msg + "\n" + " •" + "  " + "Docs (Purchè sia installato e gestito da Autodesk Desktop Connector)";
                Msg = Msg + "\n" + " •" + "  " + "Dropbox, Google Drive e servizi in cloud che impieghino tecnologie simili";

                // The video guide lines are added only when the same edition test used for the
                // logo passes.
                if ("Computi in Cloud".Contains("ArchVISION"))
                {
                    Msg = Msg + "\n" + "\n" + " Per maggiori informazioni si consiglia la visione di queste video guide:";
                    Msg = Msg + "\n" + "\n" + " •" + "  " + "https://youtu.be/7ZjwOjEL6OQ?si=oF351a5UCfiqm2gs";
                    Msg = Msg + "\n" + "\n" + " •" + "  " + "https://youtu.be/sgFXOHW8Sww?si=BeCckJH06XqMJ7rD";
                }

                // The assembled text is trimmed, passed through MaiuscalaPrimaLettera and prefixed
                // with a newline and a space before it is shown.
                Txt_Messaggio.Text = "\n " + KernelDichiarazioni.Dichiarazioni_Globali.MaiuscalaPrimaLettera(Msg.Trim());
            }


            // When GestisciIcona returns false, the dialog closes during load.
            if (!Dichiarazioni_Globali.GestisciIcona(this, true))
            {
                this.Close();
            }
        }

        private void Form_Messaggi_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The video page opens only for "ProjectEditor", when the edition test passes and the
            // box is still checked at close, however the form was closed.
            if ((Msg_Project_Editor == "ProjectEditor") && "Computi in Cloud".Contains("ArchVISION") && ChkNotifica.Checked)
            {
                Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://www.youtube.com/watch?v=S0fHMRggPb0", false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Btn_Prosegui is AcceptButton and CancelButton and carries DialogResult.OK, so pressing
        /// it ends a modal showing of the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Messaggi));
            this.Linea = new System.Windows.Forms.GroupBox();
            this.Btn_Prosegui = new System.Windows.Forms.Button();
            this.Txt_Messaggio = new System.Windows.Forms.RichTextBox();
            this.Logo_BRANELOR = new System.Windows.Forms.PictureBox();
            this.ChkNotifica = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Logo_BRANELOR)).BeginInit();
            this.SuspendLayout();
            // 
            // Linea
            // 
            this.Linea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Linea.Location = new System.Drawing.Point(15, 334);
            this.Linea.Name = "Linea";
            this.Linea.Size = new System.Drawing.Size(815, 8);
            this.Linea.TabIndex = 1;
            this.Linea.TabStop = false;
            // 
            // Btn_Prosegui
            // 
            this.Btn_Prosegui.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Prosegui.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_Prosegui.Location = new System.Drawing.Point(712, 363);
            this.Btn_Prosegui.Name = "Btn_Prosegui";
            this.Btn_Prosegui.Size = new System.Drawing.Size(121, 25);
            this.Btn_Prosegui.TabIndex = 0;
            this.Btn_Prosegui.Text = "Prosegui";
            this.Btn_Prosegui.UseVisualStyleBackColor = true;
            this.Btn_Prosegui.Click += new System.EventHandler(this.Btn_Prosegui_Click);
            // 
            // Txt_Messaggio
            // 
            this.Txt_Messaggio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Messaggio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Messaggio.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_Messaggio.Location = new System.Drawing.Point(12, 13);
            this.Txt_Messaggio.Name = "Txt_Messaggio";
            this.Txt_Messaggio.Size = new System.Drawing.Size(820, 317);
            this.Txt_Messaggio.TabIndex = 2;
            this.Txt_Messaggio.Text = "Messaggio per l\'utenza BRANELOR Software";
            this.Txt_Messaggio.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.Txt_Messaggio_LinkClicked);
            // 
            // Logo_BRANELOR
            // 
            this.Logo_BRANELOR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Logo_BRANELOR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Logo_BRANELOR.Image = global::Kernel.Properties.Resources.Branelor;
            this.Logo_BRANELOR.InitialImage = global::Kernel.Properties.Resources.Branelor;
            this.Logo_BRANELOR.Location = new System.Drawing.Point(12, 349);
            this.Logo_BRANELOR.Name = "Logo_BRANELOR";
            this.Logo_BRANELOR.Size = new System.Drawing.Size(93, 48);
            this.Logo_BRANELOR.TabIndex = 0;
            this.Logo_BRANELOR.TabStop = false;
            this.Logo_BRANELOR.Click += new System.EventHandler(this.Logo_BRANELOR_Click);
            // 
            // ChkNotifica
            // 
            this.ChkNotifica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkNotifica.AutoSize = true;
            this.ChkNotifica.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ChkNotifica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ChkNotifica.Location = new System.Drawing.Point(473, 368);
            this.ChkNotifica.Name = "ChkNotifica";
            this.ChkNotifica.Size = new System.Drawing.Size(232, 17);
            this.ChkNotifica.TabIndex = 3;
            this.ChkNotifica.Text = "Non visualizzare in futuro questo messaggio";
            this.ChkNotifica.UseVisualStyleBackColor = true;
            // 
            // Form_Messaggi
            // 
            this.AcceptButton = this.Btn_Prosegui;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.Btn_Prosegui;
            this.ClientSize = new System.Drawing.Size(847, 404);
            this.Controls.Add(this.ChkNotifica);
            this.Controls.Add(this.Txt_Messaggio);
            this.Controls.Add(this.Btn_Prosegui);
            this.Controls.Add(this.Linea);
            this.Controls.Add(this.Logo_BRANELOR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(555, 387);
            this.Name = "Form_Messaggi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informazioni, comunicati e novità da BRANELOR Software";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Messaggi_FormClosed);
            this.Load += new System.EventHandler(this.Form_Messaggi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Logo_BRANELOR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }

}
