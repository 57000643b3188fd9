using System;
using System.Windows.Forms;
using KernelDichiarazioni;

/// <summary>
/// Class Form_IdEnt_Acad.
/// form per la gestione delle funziioni legate all' ID entità
/// </summary>
namespace Kernel
{
    /// <summary>
    /// Class Form_IdEnt_Acad.
    /// La finestra contiene dei controlli per la gestione degli Id: la generazione dei caratteri che
    /// visualizzano l' ID in automatico, il ricerca dell' id di un' entità, la cancellazione di tutte le
    /// etichette generate dalle funzioni di KerneL_Elem (che hanno un layer dedicato)
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public class Form_IdEnt_Acad : Form
    {
        #region Private members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The BTN cerca
        /// </summary>
        private System.Windows.Forms.Button BtnCerca;

        /// <summary>
        /// The BTN esci
        /// </summary>
        private System.Windows.Forms.Button BtnEsci;

        /// <summary>
        /// The BTN cancella
        /// </summary>
        private System.Windows.Forms.Button BtnCancella;

        /// <summary>
        /// The LBL cerca identifier
        /// </summary>
        private System.Windows.Forms.Label LblCercaId;

        /// <summary>
        /// The TXT cerca identifier
        /// </summary>
        private System.Windows.Forms.TextBox TxtCercaId;

        /// <summary>
        /// The linea orizzontale1
        /// </summary>
        private System.Windows.Forms.GroupBox LineaOrizzontale1;

        /// <summary>
        /// The TXT altezza testo
        /// </summary>
        private System.Windows.Forms.TextBox TxtAltezzaTesto;

        /// <summary>
        /// The LBL altezza testo
        /// </summary>
        private System.Windows.Forms.Label LblAltezzaTesto;

        /// <summary>
        /// The BTN genera
        /// </summary>
        private System.Windows.Forms.Button BtnGenera;

        /// <summary>
        /// The group box1
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Form_IdEnt_Acad"/> class.
        /// </summary>
        public Form_IdEnt_Acad()
        {
            // Scelta_Show carries the result to the caller: key 4350 plus a height, key 4351 plus
            // an ID, key 4352 alone, or empty. Esci, which is also the Esc key as CancelButton,
            // empties it and closes the dialog through its Cancel DialogResult when it is shown
            // with ShowDialog.
            InitializeComponent();

            // Chiediamo a caratteri quale è l' Id gà selezionato
            string test1 = "";
            // A value shorter than seven characters cannot hold the key, so the shared choice is
            // reset.
            if (Dichiarazioni_Globali.Scelta_Show.Length > 6)
            {
                // Only a choice that starts with key 4350, the one BtnGenera writes, can seed the
                // height. The key must be exactly seven characters for this test to work, and any
                // other stored choice is cleared.
                if (Dichiarazioni_Globali.Scelta_Show.Substring(0, 7) == 
                    Kernel_Lingua.cl.Str(4350))
                {
                    // Index 8 skips the seven-character key and the space that BtnGenera writes
                    // after it, so "<key> 2,5" yields "2,5". A bare key leaves test1 empty, and
                    // the default height then applies.
                    test1 = Dichiarazioni_Globali.Scelta_Show.Length > 8
                        ? Dichiarazioni_Globali.Scelta_Show.Substring(8)
                        : "";
                }
                else
                {
                    Dichiarazioni_Globali.Scelta_Show = "";
                }
            }
            else
            {
                Dichiarazioni_Globali.Scelta_Show = "";
            }
            //
            if (test1 == "")
            {
                // With no stored height, 3 replaces the designer default of 1.
                test1 = "3";
            }

            // Ripulisco il valore
            TxtAltezzaTesto.Text = test1.Replace(",", ".");

        } // Chiude il metodo Form_IdEnt_Acad

        #endregion

        #region Eventi

        /// <summary>
        /// BTNs the genera click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void BtnGenera_Click(object sender, EventArgs e)
        {
            if (TxtAltezzaTesto.Text.Trim() == "")
            {
                _ = MessageBox.Show(this, 
                    Kernel_Lingua.cl.Str(383), 
                    Kernel_Lingua.cl.Str(100), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //
            double altezza = 0;
            TxtAltezzaTesto.Text = TxtAltezzaTesto.Text.Replace(".", ",").Replace(",",
                System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            try
            {
                altezza = Convert.ToDouble(TxtAltezzaTesto.Text.Trim());
            }
            catch
            {
                _ = MessageBox.Show(this, 
                    Kernel_Lingua.cl.Str(383), 
                    Kernel_Lingua.cl.Str(100), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Empty, unparsable and non-positive heights all show message 383. The dialog stays
            // open and Scelta_Show is left unchanged.
            if (altezza <= 0)
            {
                _ = MessageBox.Show(this, 
                    Kernel_Lingua.cl.Str(383), 
                    Kernel_Lingua.cl.Str(100), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Memorizzo a caratteri il valore scelto
            Dichiarazioni_Globali.Scelta_Show = Kernel_Lingua.cl.Str(4350) + " " + 
                altezza.ToString();

            // Chiudo
            Close();
        }

        /// <summary>
        /// Handles the Click event of the BtnCerca control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the 
        /// event data.</param>
        private void BtnCerca_Click(object sender, EventArgs e)
        {
            // A search with a blank ID shows message 384 and keeps the dialog open. Otherwise the
            // trimmed ID is stored after key 4351 and a space.
            if (TxtCercaId.Text.Trim() == "")
            {
                _ = MessageBox.Show(this, 
                    Kernel_Lingua.cl.Str(384), 
                    Kernel_Lingua.cl.Str(100), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Memorizzo a caratteri il valore scelto
            Dichiarazioni_Globali.Scelta_Show = Kernel_Lingua.cl.Str(4351) + " " + 
                TxtCercaId.Text.Trim();

            // Chiudo
            Close();
        }

        /// <summary>
        /// Handles the Click event of the BtnCancella control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the 
        /// event data.</param>
        private void BtnCancella_Click(object sender, EventArgs e)
        {
            // Memorizzo a caratteri il valore scelto
            Dichiarazioni_Globali.Scelta_Show = Kernel_Lingua.cl.Str(4352);

            // Chiudo
            Close();
        }

        /// <summary>
        /// Handles the Click event of the BtnEsci control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the 
        /// event data.</param>
        private void BtnEsci_Click(object sender, EventArgs e)
        {
            // Memorizzo a caratteri il valore scelto
            Dichiarazioni_Globali.Scelta_Show = "";
        } // Chiude il metodo

        /// <summary>
        /// Handles the Load event of the Form_IdEnt_Acad control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Form_IdEnt_Acad_Load(object sender, EventArgs e)
        {
            // If GestisciIcona returns false the dialog closes at once. Scelta_Show then keeps
            // what the constructor left: either empty or an earlier generate choice.
            if (Dichiarazioni_Globali.GestisciIcona(this, true) == false) Close();
        } // Chiude l' evento Load

        #endregion

        #region Codice generato da Visual Studio

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnCerca = new System.Windows.Forms.Button();
            this.BtnEsci = new System.Windows.Forms.Button();
            this.BtnCancella = new System.Windows.Forms.Button();
            this.LblCercaId = new System.Windows.Forms.Label();
            this.TxtCercaId = new System.Windows.Forms.TextBox();
            this.LineaOrizzontale1 = new System.Windows.Forms.GroupBox();
            this.TxtAltezzaTesto = new System.Windows.Forms.TextBox();
            this.LblAltezzaTesto = new System.Windows.Forms.Label();
            this.BtnGenera = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // BtnCerca
            // 
            this.BtnCerca.Location = new System.Drawing.Point(268, 10);
            this.BtnCerca.Margin = new System.Windows.Forms.Padding(4);
            this.BtnCerca.Name = "BtnCerca";
            this.BtnCerca.Size = new System.Drawing.Size(150, 30);
            this.BtnCerca.TabIndex = 1;
            this.BtnCerca.Text = "Cerca Entità";
            this.BtnCerca.UseVisualStyleBackColor = true;
            this.BtnCerca.Click += new System.EventHandler(this.BtnCerca_Click);
            // 
            // BtnEsci
            // 
            this.BtnEsci.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnEsci.Location = new System.Drawing.Point(6, 107);
            this.BtnEsci.Margin = new System.Windows.Forms.Padding(4);
            this.BtnEsci.Name = "BtnEsci";
            this.BtnEsci.Size = new System.Drawing.Size(99, 30);
            this.BtnEsci.TabIndex = 4;
            this.BtnEsci.Text = "Esci";
            this.BtnEsci.UseVisualStyleBackColor = true;
            this.BtnEsci.Click += new System.EventHandler(this.BtnEsci_Click);
            // 
            // BtnCancella
            // 
            this.BtnCancella.Location = new System.Drawing.Point(268, 107);
            this.BtnCancella.Margin = new System.Windows.Forms.Padding(4);
            this.BtnCancella.Name = "BtnCancella";
            this.BtnCancella.Size = new System.Drawing.Size(150, 30);
            this.BtnCancella.TabIndex = 5;
            this.BtnCancella.Text = "Cancella etichette esistenti";
            this.BtnCancella.UseVisualStyleBackColor = true;
            this.BtnCancella.Click += new System.EventHandler(this.BtnCancella_Click);
            // 
            // LblCercaId
            // 
            this.LblCercaId.AutoSize = true;
            this.LblCercaId.Location = new System.Drawing.Point(11, 19);
            this.LblCercaId.Name = "LblCercaId";
            this.LblCercaId.Size = new System.Drawing.Size(98, 13);
            this.LblCercaId.TabIndex = 14;
            this.LblCercaId.Text = "Cerca per Id Entità:";
            // 
            // TxtCercaId
            // 
            this.TxtCercaId.Location = new System.Drawing.Point(130, 15);
            this.TxtCercaId.Name = "TxtCercaId";
            this.TxtCercaId.Size = new System.Drawing.Size(94, 20);
            this.TxtCercaId.TabIndex = 0;
            // 
            // LineaOrizzontale1
            // 
            this.LineaOrizzontale1.Location = new System.Drawing.Point(15, 46);
            this.LineaOrizzontale1.Name = "LineaOrizzontale1";
            this.LineaOrizzontale1.Size = new System.Drawing.Size(400, 3);
            this.LineaOrizzontale1.TabIndex = 156;
            this.LineaOrizzontale1.TabStop = false;
            // 
            // TxtAltezzaTesto
            // 
            this.TxtAltezzaTesto.Location = new System.Drawing.Point(130, 60);
            this.TxtAltezzaTesto.Name = "TxtAltezzaTesto";
            this.TxtAltezzaTesto.Size = new System.Drawing.Size(94, 20);
            this.TxtAltezzaTesto.TabIndex = 2;
            this.TxtAltezzaTesto.Text = "1";
            // 
            // LblAltezzaTesto
            // 
            this.LblAltezzaTesto.AutoSize = true;
            this.LblAltezzaTesto.Location = new System.Drawing.Point(11, 64);
            this.LblAltezzaTesto.Name = "LblAltezzaTesto";
            this.LblAltezzaTesto.Size = new System.Drawing.Size(99, 13);
            this.LblAltezzaTesto.TabIndex = 158;
            this.LblAltezzaTesto.Text = "Altezza del testo Id:";
            // 
            // BtnGenera
            // 
            this.BtnGenera.Location = new System.Drawing.Point(268, 55);
            this.BtnGenera.Margin = new System.Windows.Forms.Padding(4);
            this.BtnGenera.Name = "BtnGenera";
            this.BtnGenera.Size = new System.Drawing.Size(150, 30);
            this.BtnGenera.TabIndex = 3;
            this.BtnGenera.Text = "Genera etichette";
            this.BtnGenera.UseVisualStyleBackColor = true;
            this.BtnGenera.Click += new System.EventHandler(this.BtnGenera_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(15, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 3);
            this.groupBox1.TabIndex = 160;
            this.groupBox1.TabStop = false;
            // 
            // Form_IdEnt_Acad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnEsci;
            this.ClientSize = new System.Drawing.Size(428, 146);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TxtAltezzaTesto);
            this.Controls.Add(this.LblAltezzaTesto);
            this.Controls.Add(this.BtnGenera);
            this.Controls.Add(this.LineaOrizzontale1);
            this.Controls.Add(this.TxtCercaId);
            this.Controls.Add(this.LblCercaId);
            this.Controls.Add(this.BtnCancella);
            this.Controls.Add(this.BtnCerca);
            this.Controls.Add(this.BtnEsci);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(450, 202);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 202);
            this.Name = "Form_IdEnt_Acad";
            this.ShowInTaskbar = false;
            this.Text = "Gestione etichettatura";
            this.Load += new System.EventHandler(this.Form_IdEnt_Acad_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        } // Chiude il metodo
        #endregion

    } // Chiude la classe

}
