using System;
using System.Windows.Forms;
using BIM;
using KernelDichiarazioni;

namespace Kernel
{

    public class Form_Drag_Drop : Form
    {

        public Form_Drag_Drop(char tipo)
        {
            InitializeComponent();
            TipoMisurazione = tipo;
        }

        public void Form_Drag_Drop_Load(object sender, EventArgs e)
        {

            Lbl_Info_1.Text = Kernel_Lingua.cl.Str(5083);
            Lbl_Info_3.Text = Kernel_Lingua.cl.Str(5084); // Scegliere una delle seguenti opzioni ...
            Btn_Singola.Text = Kernel_Lingua.cl.Str(5085); // Aggiorna la voce di EP selezionata (Formula)
            Btn_Tutte.Text = Kernel_Lingua.cl.Str(5086); // Aggiorna 'TUTTE' le formule associate alla voce di EP selezionata
            Btn_Inserisci.Text = Kernel_Lingua.cl.Str(5087); // Inserisce una 'NUOVA' voce di EP e NON aggiorna quella selezionata

            // inizializzo il form
            Left = rrd.GetXY("XMis") + 40;
            Top = rrd.GetXY("YMis") + 40;

            if (TipoMisurazione == 'A')
            {
                Btn_Inserisci.Enabled = false;
            }

            TopMost = true;
            //
            // imposto l'icona
            //
            if (!Dichiarazioni_Globali.GestisciIcona(this, true)) { Close(); }
            
            Btn_Annulla.Focus();

        }

        public char TipoMisurazione;

        // Form esegue l'override del metodo Dispose per pulire l'elenco dei componenti.

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        public RRD rrd = new RRD();

        // NOTA: la procedura che segue è richiesta da Progettazione Windows Form
        // Può essere modificata in Progettazione Windows Form.  
        // Non modificarla nell'editor del codice.

       private System.ComponentModel.IContainer components;

        private Label Lbl_Info_1;
        private Button Btn_Singola;
        private Button Btn_Tutte;
        private Button Btn_Inserisci;
        private Button Btn_Annulla;
        internal Label Lbl_Info_2;
        private Label Lbl_Info_3;

        private void InitializeComponent()
        {
            Lbl_Info_1 = new Label();
            Btn_Singola = new Button();
            Btn_Tutte = new Button();
            Btn_Inserisci = new Button();
            Btn_Annulla = new Button();
            Lbl_Info_2 = new Label();
            Lbl_Info_3 = new Label();
            SuspendLayout();
            // 
            // Lbl_Info_1
            // 
            Lbl_Info_1.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            Lbl_Info_1.AutoSize = true;
            Lbl_Info_1.Location = new System.Drawing.Point(14, 16);
            Lbl_Info_1.Name = "Lbl_Info_1";
            Lbl_Info_1.Size = new System.Drawing.Size(430, 13);
            Lbl_Info_1.TabIndex = 0;
            Lbl_Info_1.Text = "Si è scelto di aggiornare la Voce di EP (Tariffa) attualmente selezionata e così configurata:";
            // 
            // Btn_Singola
            // 
            Btn_Singola.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            Btn_Singola.DialogResult = DialogResult.OK;
            Btn_Singola.Location = new System.Drawing.Point(12, 96);
            Btn_Singola.Name = "Btn_Singola";
            Btn_Singola.Size = new System.Drawing.Size(478, 36);
            Btn_Singola.TabIndex = 0;
            Btn_Singola.Text = "Aggiorna la voce di EP selezionata (Formula)";
            Btn_Singola.UseVisualStyleBackColor = true;
            // 
            // Btn_Tutte
            // 
            Btn_Tutte.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            Btn_Tutte.DialogResult = DialogResult.Yes;
            Btn_Tutte.Location = new System.Drawing.Point(12, 240);
            Btn_Tutte.Name = "Btn_Tutte";
            Btn_Tutte.Size = new System.Drawing.Size(478, 36);
            Btn_Tutte.TabIndex = 1;
            Btn_Tutte.TabStop = false;
            Btn_Tutte.Text = "Aggiorna 'TUTTE' le formule associate alla voce di EP selezionata";
            Btn_Tutte.UseVisualStyleBackColor = true;
            Btn_Tutte.Visible = false;
            // 
            // Btn_Inserisci
            // 
            Btn_Inserisci.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            Btn_Inserisci.DialogResult = DialogResult.No;
            Btn_Inserisci.Location = new System.Drawing.Point(12, 138);
            Btn_Inserisci.Name = "Btn_Inserisci";
            Btn_Inserisci.Size = new System.Drawing.Size(478, 36);
            Btn_Inserisci.TabIndex = 1;
            Btn_Inserisci.Text = "Inserisce una 'NUOVA' voce di EP e NON aggiorna quella selezionata";
            Btn_Inserisci.UseVisualStyleBackColor = true;
            // 
            // Btn_Annulla
            // 
            Btn_Annulla.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            Btn_Annulla.DialogResult = DialogResult.Cancel;
            Btn_Annulla.Location = new System.Drawing.Point(12, 180);
            Btn_Annulla.Name = "Btn_Annulla";
            Btn_Annulla.Size = new System.Drawing.Size(478, 36);
            Btn_Annulla.TabIndex = 2;
            Btn_Annulla.Text = "Annulla l'operazione di aggiornamento (Esc)";
            Btn_Annulla.UseVisualStyleBackColor = true;
            // 
            // Lbl_Info_2
            // 
            Lbl_Info_2.AccessibleDescription = "Lbl_Info_2";
            Lbl_Info_2.AccessibleName = "Lbl_Info_2";
            Lbl_Info_2.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            Lbl_Info_2.Location = new System.Drawing.Point(14, 38);
            Lbl_Info_2.Name = "Lbl_Info_2";
            Lbl_Info_2.Size = new System.Drawing.Size(476, 22);
            Lbl_Info_2.TabIndex = 4;
            Lbl_Info_2.Text = "Tariffa - Descrizione - UM - Prezzo";
            Lbl_Info_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Info_3
            // 
            Lbl_Info_3.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            Lbl_Info_3.AutoSize = true;
            Lbl_Info_3.Location = new System.Drawing.Point(14, 71);
            Lbl_Info_3.Name = "Lbl_Info_3";
            Lbl_Info_3.Size = new System.Drawing.Size(188, 13);
            Lbl_Info_3.TabIndex = 5;
            Lbl_Info_3.Text = "Scegliere una delle seguenti opzioni ...";
            // 
            // Form_Drag_Drop
            // 
            AcceptButton = Btn_Singola;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Btn_Annulla;
            ClientSize = new System.Drawing.Size(502, 228);
            Controls.Add(Lbl_Info_3);
            Controls.Add(Lbl_Info_2);
            Controls.Add(Btn_Annulla);
            Controls.Add(Btn_Inserisci);
            Controls.Add(Btn_Tutte);
            Controls.Add(Btn_Singola);
            Controls.Add(Lbl_Info_1);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(1918, 267);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(518, 267);
            Name = "Form_Drag_Drop";
            StartPosition = FormStartPosition.Manual;
            Text = "Aggiornamento della voce attualmente selezionata";
            TopMost = true;
            Load += Form_Drag_Drop_Load;
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
