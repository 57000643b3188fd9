/*
 * Shows an administrator-only log viewer. The user types a password and presses the button or
 * Enter. The trimmed password and the read-only multiline text box are passed to
 * Form_Licenze.ftp.Leggi_Log, which fills the box. On load, the captions are replaced with texts
 * obtained from Kernel_Lingua.cl.Str by fixed ids, overwriting the designer texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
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
using static System.Net.Mime.MediaTypeNames;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.Revit.Creation;
using Application = System.Windows.Forms.Application;

namespace License_Manager
{
    public class Form_Log : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LblPwAdmin;
        private System.Windows.Forms.TextBox TxtPwAdmin;
        private System.Windows.Forms.Button Btn_Leggi_Log;
        private System.Windows.Forms.TextBox Txt_Testo_Letto;

        /// <summary>
        /// Returns a new Form_Licenze.ftp for a fixed server address on each call; no instance is
        /// cached.
        /// </summary>
        public static Form_Licenze.ftp Istanza_Dominio()
        {
            return new Form_Licenze.ftp("ftp://203.0.113.10");
        }
        public Form_Log()
        {
            InitializeComponent();
        }

        private void Form_Log_Load(object sender, EventArgs e)
        {
            this.Text = Kernel_Lingua.cl.Str(4764);
            LblPwAdmin.Text = Kernel_Lingua.cl.Str(4765);
            Btn_Leggi_Log.Text = Kernel_Lingua.cl.Str(4766);

            // The result of GestisciIcona is ignored here, unlike in Form_Messaggi, where a false
            // result closes the form.
            Dichiarazioni_Globali.GestisciIcona(this, false);
        }

        private void Btn_Leggi_Log_Click(object sender, EventArgs e)
        {
            // An empty box stops here with an error message, so Leggi_Log is never called without
            // some password text.
            if (TxtPwAdmin.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(4767), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            Form_Licenze.ftp.Leggi_Log(Txt_Testo_Letto, TxtPwAdmin.Text.Trim());
        }

        private void TxtPwAdmin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is Enter; the click handler is reused with null arguments, which it
            // never reads.
            if (e.KeyChar == 13)
            {
                Btn_Leggi_Log_Click(null, null);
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Log));
            this.LblPwAdmin = new System.Windows.Forms.Label();
            this.TxtPwAdmin = new System.Windows.Forms.TextBox();
            this.Btn_Leggi_Log = new System.Windows.Forms.Button();
            this.Txt_Testo_Letto = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LblPwAdmin
            // 
            this.LblPwAdmin.AutoSize = true;
            this.LblPwAdmin.Location = new System.Drawing.Point(31, 26);
            this.LblPwAdmin.Name = "LblPwAdmin";
            this.LblPwAdmin.Size = new System.Drawing.Size(270, 13);
            this.LblPwAdmin.TabIndex = 0;
            this.LblPwAdmin.Text = "Password amministratore licenze (da richiedere ad BRANELOR)";
            // 
            // TxtPwAdmin
            // 
            this.TxtPwAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPwAdmin.Location = new System.Drawing.Point(324, 22);
            this.TxtPwAdmin.Name = "TxtPwAdmin";
            this.TxtPwAdmin.PasswordChar = '*';
            this.TxtPwAdmin.Size = new System.Drawing.Size(102, 20);
            this.TxtPwAdmin.TabIndex = 1;
            this.TxtPwAdmin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPwAdmin_KeyPress);
            // 
            // Btn_Leggi_Log
            // 
            this.Btn_Leggi_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Leggi_Log.Location = new System.Drawing.Point(442, 19);
            this.Btn_Leggi_Log.Name = "Btn_Leggi_Log";
            this.Btn_Leggi_Log.Size = new System.Drawing.Size(172, 28);
            this.Btn_Leggi_Log.TabIndex = 2;
            this.Btn_Leggi_Log.Text = "Leggi LOG";
            this.Btn_Leggi_Log.UseVisualStyleBackColor = true;
            this.Btn_Leggi_Log.Click += new System.EventHandler(this.Btn_Leggi_Log_Click);
            // 
            // Txt_Testo_Letto
            // 
            this.Txt_Testo_Letto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_Testo_Letto.Location = new System.Drawing.Point(12, 58);
            this.Txt_Testo_Letto.Multiline = true;
            this.Txt_Testo_Letto.Name = "Txt_Testo_Letto";
            this.Txt_Testo_Letto.ReadOnly = true;
            this.Txt_Testo_Letto.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Txt_Testo_Letto.Size = new System.Drawing.Size(602, 403);
            this.Txt_Testo_Letto.TabIndex = 3;
            // 
            // Form_Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 473);
            this.Controls.Add(this.Txt_Testo_Letto);
            this.Controls.Add(this.Btn_Leggi_Log);
            this.Controls.Add(this.TxtPwAdmin);
            this.Controls.Add(this.LblPwAdmin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(644, 512);
            this.Name = "Form_Log";
            this.Text = "Elenco cronologico degli accessi alle licenze (Riservato all\'amministratore)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Log_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
