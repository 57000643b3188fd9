/*
 * Shows a topmost notice about mapping Revit projects shared in the Autodesk cloud, and lets the
 * user start a new mapping or leave. On load it builds the notice from fixed Italian lines plus
 * the active document's path. It then closes itself if Dichiarazioni_Globali.GestisciIcona(this,
 * true) returns false. The activate button opens Form_Percorsi_File_Condivisi in "New_Cloud" mode.
 * Only an OK from that child dialog closes this form with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
// *** INIZIO Aggiunte namespace ***
using Autodesk.Revit.DB;
using KernelDichiarazioni;
using Kernel_Lingua;
// *** FINE Aggiunte namespace ***

namespace Kernel
{
    public class Form_CloudManage : Form
    {
        // *************************************
        // *** Inizio Metodo di gestione FORM ***
        // *************************************

        public Form_CloudManage()
        {
            InitializeComponent();
        }

        private void Form_CloudManage_Load(object sender, EventArgs e)
        {
            // The path of the document active in Revit is read once at load and placed in the
            // notice so the user sees which project is affected.
            string NominativoDocumentoAperto = KernelDichiarazioni.RRD.IstanzaRevit.Application.ActiveUIDocument.Document.PathName;

            // A multiline WinForms TextBox breaks lines only on "\r\n", so every line of the
            // notice ends with this pair.
            string RT = "\r\n";
            string NewInfo = RT;

            NewInfo = NewInfo + "Attenzione, gentilmente vogliate leggere attentamente il contenuto di questo messaggio!" + RT;

            NewInfo = NewInfo + RT;
            NewInfo = NewInfo + "Configurazione della 'Mappatura' dei progetti Revit condivisi nel Cloud Autodesk." + RT + RT;

            NewInfo = NewInfo + "Il progetto attualmente aperto e:" + RT + RT;

            NewInfo = NewInfo + NominativoDocumentoAperto + RT + RT;

            NewInfo = NewInfo + "Si rende necessario 'Mappare' e configurare singolarmente tutti i file a cui Computi in Cloud dovrà fare riferimento." + RT + RT;

            NewInfo = NewInfo + "Porre particolare attenzione nella configurazione del file rrf contenente tutti i criteri di computazione configurati e associati a questo progetto" + RT + RT;

            NewInfo = NewInfo + "Tutti i file configurati potranno essere condivisi e archiviati in cartelle in cloud, su server, nas o essere salvati in locale." + RT + RT;

            NewInfo = NewInfo + "Alla necessità si consiglia la visione dei filmati disponibili sul canale YouTube aziendale dedicati a questo contesto.";

            Txt_Info.Text = NewInfo;

            // This runs after the text is set, so a false result closes the form while it is still
            // loading.
            if (!Dichiarazioni_Globali.GestisciIcona(this, true))
            {
                Close();
            }
        }

        /// <summary>
        /// attiva la mappatura
        /// </summary>
        private void BtnAttivaMappatura_Click(object sender, EventArgs e)
        {
            Form_Percorsi_File_Condivisi MioForm = new Form_Percorsi_File_Condivisi("New_Cloud");
            // ShowDialog blocks here until the mapping dialog closes.
            DialogResult GestBtnRes = MioForm.ShowDialog();

            if (GestBtnRes == System.Windows.Forms.DialogResult.OK)
            {
                // Any result other than OK leaves this form open, so the user can try again or
                // choose to exit.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
                Dispose();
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

        private IContainer components;
        private System.Windows.Forms.TextBox Txt_Info;
        /// <summary>
        /// There is no click handler for this button: its DialogResult of Cancel closes the modal
        /// form and returns Cancel to the caller.
        /// </summary>
        private System.Windows.Forms.Button Btn_Esci;
        private System.Windows.Forms.Button BtnAttivaMappatura;

        private void InitializeComponent()
        {
            this.Txt_Info = new System.Windows.Forms.TextBox();
            this.Btn_Esci = new System.Windows.Forms.Button();
            this.BtnAttivaMappatura = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Txt_Info
            // 
            this.Txt_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_Info.HideSelection = false;
            this.Txt_Info.Location = new System.Drawing.Point(15, 5);
            this.Txt_Info.Multiline = true;
            this.Txt_Info.Name = "Txt_Info";
            this.Txt_Info.ReadOnly = true;
            this.Txt_Info.Size = new System.Drawing.Size(831, 236);
            this.Txt_Info.TabIndex = 14;
            this.Txt_Info.TabStop = false;
            this.Txt_Info.Text = "\r\nMappatura dei progetti Revit in Cloud\r\n";
            this.Txt_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Btn_Esci
            // 
            this.Btn_Esci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Esci.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Esci.Location = new System.Drawing.Point(14, 279);
            this.Btn_Esci.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_Esci.Name = "Btn_Esci";
            this.Btn_Esci.Size = new System.Drawing.Size(832, 32);
            this.Btn_Esci.TabIndex = 2;
            this.Btn_Esci.Text = "ESCE e non configura la \'Mappatura\' di questo progetto (per gestirlo andrà eventual" +
    "mente salvato in locale)";
            // 
            // BtnAttivaMappatura
            // 
            this.BtnAttivaMappatura.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnAttivaMappatura.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnAttivaMappatura.Location = new System.Drawing.Point(14, 246);
            this.BtnAttivaMappatura.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAttivaMappatura.Name = "BtnAttivaMappatura";
            this.BtnAttivaMappatura.Size = new System.Drawing.Size(832, 32);
            this.BtnAttivaMappatura.TabIndex = 0;
            this.BtnAttivaMappatura.Text = "ATTIVA una nuova \'Mappatura\' configurando i singoli file a cui fare riferimento pe" +
    "r questo progetto attualmente archiviato nel cloud di Autodesk";
            this.BtnAttivaMappatura.Click += new System.EventHandler(this.BtnAttivaMappatura_Click);
            // 
            // Form_CloudManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 320);
            this.Controls.Add(this.BtnAttivaMappatura);
            this.Controls.Add(this.Btn_Esci);
            this.Controls.Add(this.Txt_Info);
            this.MaximumSize = new System.Drawing.Size(2000, 359);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(874, 359);
            this.Name = "Form_CloudManage";
            this.Text = "Gestione dei progetti Revit condivisi in Cloud";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_CloudManage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
