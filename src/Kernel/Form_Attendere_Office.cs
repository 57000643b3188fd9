/*
 * Shows a small topmost wait dialog with one centered, bold label. It does not appear in the
 * taskbar and has no icon, minimize or maximize box. When the form loads, both the window caption
 * and the label are set to the text returned by cl.Str(4768), replacing the designer's Italian
 * defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// *** INIZIO Aggiunte namespace ***
using Kernel_Lingua;
using KernelDichiarazioni;

// *** FINE Aggiunte namespace ***

namespace Kernel
{
    public class Form_Attendere_Office : Form
    {
        // *************************************
        // *** Inizio Metodo di gestione FORM ***
        // *************************************

        /// <summary>
        /// Inizializza un nuovo dialog di attesa
        /// </summary>
        public Form_Attendere_Office()
        {
            InitializeComponent();
        }

        private void Form_Attendere_Office_Load(object sender, EventArgs e)
        {
            // Runs in the Load event, so the fixed text set in InitializeComponent is replaced
            // only just before the form is first shown.
            Text = cl.Str(4768);

            LblAttendere.Text = cl.Str(4768);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when it was created and disposal comes
            // from code rather than the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        internal System.Windows.Forms.Label LblAttendere;

        private void InitializeComponent()
        {
            this.LblAttendere = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LblAttendere
            // 
            this.LblAttendere.AccessibleDescription = "LblAttendere";
            this.LblAttendere.AccessibleName = "LblAttendere";
            this.LblAttendere.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LblAttendere.AutoEllipsis = true;
            this.LblAttendere.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAttendere.Location = new System.Drawing.Point(95, 111);
            this.LblAttendere.Name = "LblAttendere";
            this.LblAttendere.Size = new System.Drawing.Size(477, 113);
            this.LblAttendere.TabIndex = 0;
            this.LblAttendere.Text = "Caricamento in corso... attendere alcuni istanti grazie.";
            this.LblAttendere.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form_Attendere_Office
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(671, 335);
            this.Controls.Add(this.LblAttendere);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Attendere_Office";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Caricamento in corso... attendere";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Attendere_Office_Load);
            this.ResumeLayout(false);
        }
    }
}
