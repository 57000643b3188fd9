/*
 * Shows a notice that a feature is not included in the current licence and offers a mail link for
 * upgrade requests. On load it sets the title and messages, picking the first message by the
 * Ambiente value. Clicking the link opens a prefilled mailto message through the shell.
 */
using Kernel_Lingua;
using KernelDichiarazioni;
using System;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using static NortaZo.Form_Computi_In_Cloud_Computo;

namespace NortaZo
{
    public partial class Form_Computi_In_Cloud_Licenza : Form
    {

        public Form_Computi_In_Cloud_Licenza()
        {
            InitializeComponent();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Invia_E_Mail_Semplice("mailto:commerciale@vendite.example?subject=Richiesta informazioni relative alla licenza PROFESSIONAL di Computi in Cloud&body=Desidero ricevere informazioni relative al passaggio alla licenza PROFESSIONAL di Computi in Cloud",
                                    "commerciale@vendite.example");
        }

        private void  Invia_E_Mail_Semplice(string IndirizzoCompleto, string Indirizzo)
        {
        
                try
                {

                    // The designer makes this dialog always on top, so this is cleared first to
                    // keep the mail window opened next from staying beneath it.
                    this.TopMost = false;


                    Process p = new Process();
                    // Shell execution passes the mailto URI to the system's registered mail
                    // handler instead of running it as a program.
                    p.StartInfo.UseShellExecute = true;
                    // The URI is quoted because its subject and body contain spaces.
                    p.StartInfo.FileName = "\"" + IndirizzoCompleto + "\"";
                    p.StartInfo.UseShellExecute = true;
                    p.StartInfo.RedirectStandardOutput = false;
                    p.Start();
                }
                catch
                {
                    // Any failure to start the handler lands here. TopMost stays false either way.
                    MessageBox.Show("Non è stato possibile aprire automaticamente il gestore di posta.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
          
        }

        private void Form_Computi_In_Cloud_Licenza_Load(object sender, EventArgs e)
        {
            Dichiarazioni_Globali.GestisciIcona(this, false);

            // This replaces the title set in the designer.
            this.Text = "Funzionalità non disponibile in questa licenza";

            // Exactly "CIC" selects the STARTER upgrade message. Any other value, null included,
            // gets the other licence text.
            if (Form_Computi_In_Cloud_Computo.Ambiente == "CIC")
            {
                LblTesto1.Text = "La tua licenza STARTER non comprende questa funzionalità. Passa alla licenza PROFESSIONAL per inviare i tuoi preventivi";
            }
            else
            {
                LblTesto1.Text = "La tua licenza SolraDex CPM non comprende questa funzionalità.";
            }
            

            LblTesto2.Text = "Per ricevere le informazioni utili e procedere con l'acquisto contatta il nostro supporto commerciale alla seguente mail:";
           
        }
    }
}
