/*
 * Activates and checks the program's license. The form either launches Configuratore.exe with a
 * request string bound to this machine, or takes a pasted authorization code. VerificaChiave
 * checks that code against a keyword derived from the network adapter, and Scrivi_File scatters it
 * into a hidden license file. LeggiFileLic reassembles the code from fixed line numbers, and
 * VerificaLicenza uses it to set the usage type, module flags and entity count, kept in static
 * fields and in Dichiarazioni_Globali. The nested ftp class reads and writes per-account files on
 * a remote host: StatoLicenza can take a seat and log a start, and Evento_Chiusura gives the seat
 * back and logs a stop.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace License_Manager
{
    /// <summary>
    /// Two-page wizard form. The first page offers the request, enter-code, cloud-upgrade and log
    /// actions; Btn_Introduci_Click turns it into the code-entry page and Btn_Indietro_Click turns
    /// it back. The license logic itself is static, so it can run without an instance of the form,
    /// as the nested ftp class does when it calls LeggiFileLic, VerificaChiave and VerificaLicenza.
    /// </summary>
    public class Form_Licenze : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container; Dispose(bool) releases it only when the designer created it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PannelloBiancoSuperiore;
        private System.Windows.Forms.PictureBox Logo;
        private System.Windows.Forms.Label Lbl_Info_Generali;
        private System.Windows.Forms.GroupBox LineaSuperiore;
        private System.Windows.Forms.Button Btn_Esci;
        private System.Windows.Forms.Panel PannelloBiancoInferiore;
        /// <summary>
        /// Btn_Avanti's caption doubles as page state. Btn_Avanti_Click only writes a license when
        /// the caption equals language string 4737, which Btn_Introduci_Click sets and
        /// Btn_Indietro_Click replaces with 4739.
        /// </summary>
        private System.Windows.Forms.Button Btn_Avanti;
        private System.Windows.Forms.Label LblProdotto;
        private System.Windows.Forms.Button Btn_Indietro;
        private System.Windows.Forms.Button Btn_Introduci;
        private System.Windows.Forms.Button Btn_Richiedi;
        private System.Windows.Forms.Button Btn_Log;
        private System.Windows.Forms.Button Btn_Incolla;
        /// <summary>
        /// Holds the pasted code on the second page. Btn_Avanti_Click also writes a progress text
        /// into it before the checks run, so after a click its content is no longer the code.
        /// </summary>
        private System.Windows.Forms.TextBox Text_Codice;
        private System.Windows.Forms.LinkLabel Link_E_Mail_1;
        private System.Windows.Forms.Label Lbl_Pag01_Info_13;
        private System.Windows.Forms.Label LblInfo_File_Lic_1;
        private System.Windows.Forms.Label LblInfo_File_Lic_2;
        private System.Windows.Forms.Button Btn_UpgradeCloud;
        private System.Windows.Forms.PictureBox Logo888;
        /// <summary>
        /// The serial, PIN and radio controls start hidden in the designer; upg_888 only changes
        /// their enabled state and that of the navigation buttons.
        /// </summary>
        private System.Windows.Forms.TextBox TxtSN_888sp;
        private System.Windows.Forms.RadioButton Rb_Licenza_888_Concorrente;
        private System.Windows.Forms.RadioButton Rb_Licenza_888_Per_Dispositivo;
        private System.Windows.Forms.TextBox TxtPIN_888sp;
        private System.Windows.Forms.Label Lbl_SN;
        private System.Windows.Forms.Label Lbl_PIN;

        /// <summary>
        /// Appended after the machine keyword in the request string built by Btn_Richiedi_Click and
        /// Btn_UpgradeCloud_Click.
        /// </summary>
        public static string Versione = "VS"; //Versione Standard
        /// <summary>
        /// Set by the constructor. The value "Codice" makes Form_Licenze_Load open directly on the
        /// code-entry page.
        /// </summary>
        public static string Parametro_Di_Ingresso = "";
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
        /// <summary>
        /// Set by VerificaChiave from character 12 of the code to "User", "Dealer", "Edu" or
        /// "Trial", or left empty for any other letter. Every VerificaChiave call clears it first.
        /// StatoLicenza, Leggi_Testo_Da_Dominio and the upgrade button all read it.
        /// </summary>
        public static string TipoUtilizzo = "";
        /// <summary>
        /// Localized description of the license kind, shown in the activation message. The trial
        /// branch of VerificaChiave builds a longer multi-line text for it that includes the entity
        /// count.
        /// </summary>
        public static string Tipologia_Licenza = "";
        /// <summary>
        /// Number of manageable entities. It is 0 for User, Dealer and Edu codes and a two-digit
        /// value taken from the code for trial codes. StatoLicenza overwrites it with the value
        /// read from the cloud terms file.
        /// </summary>
        public static int QtaEntitàGestibili = 0;
        /// <summary>
        /// Template that Scrivi_File copies line by line into the license file; activation stops
        /// with a message when this file is not in Prg_Path.
        /// </summary>
        public static string FileDaCopiare = "Interop.MSXML2.dll";
        /// <summary>
        /// For User, Dealer and Edu codes, characters 9 to 11 must equal this suffix exactly, case
        /// included, or VerificaChiave rejects the code.
        /// </summary>
        public static string Suffisso = "xAd";

        /// <summary>
        /// Starts with a fixed leading word. Both launch handlers append to this field in place: a
        /// space, then the language code, key prefix, machine keyword, Versione and publication
        /// date. The result is passed as the Configuratore.exe arguments.
        /// </summary>
        private string Param = "ArchVISION";

        /// <summary>
        /// With Admin true, the constructor closes and disposes the form right after building its
        /// controls and shows Form_Log modally instead, so the caller receives a form that has
        /// already been disposed. The parameter is stored afterwards in both cases.
        /// </summary>
        public Form_Licenze(bool Admin, string Parametro) 
        {
            InitializeComponent();

            #region Se ho selezionato il pulsante LOG allora richiamo codice specifico
            if (Admin == true)
            {
                // Close and Dispose run before Form_Log is shown, so this form never appears on
                // screen in the log path.
                Close(); base.Dispose();
                Form_Log loginatr = new Form_Log();
                loginatr.ShowDialog();
            }
            #endregion

            Parametro_Di_Ingresso = Parametro;
        }

        /// <summary>
        /// Builds an FTP client for the fixed license host. StatoLicenza, Evento_Chiusura and
        /// Leggi_Log get their client here, while Btn_Avanti_Click builds one for the same host
        /// directly.
        /// </summary>
        public static Form_Licenze.ftp Istanza_Dominio()
        {
            return new Form_Licenze.ftp("ftp://203.0.113.10");
        }


        #region FORM LOAD
        /// <summary>
        /// Fills every caption from the language tables. The tables must be loaded before the first
        /// Str call, which is why Codice_Lingua is checked right below.
        /// </summary>
        private void Form_Licenze_Load(object sender, EventArgs e)
        {
            #region Versione form
            KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, false);
            #endregion //(Versione form

            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "") Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            LblProdotto.Text = Kernel_Lingua.cl.Str(4757) + ": Computi in Cloud " + BIM.IO_BIM.VerProdotto;
            Btn_Avanti.Text = Kernel_Lingua.cl.Str(4739);
            Btn_Indietro.Text = Kernel_Lingua.cl.Str(4761);
            Btn_Esci.Text = Kernel_Lingua.cl.Str(4762);
            Link_E_Mail_1.Text = BIM.IO_BIM.Indirizzo_E_Mail;
            // The static initializer of Errore_Cloud called Str(4650) once, when ftp was first
            // touched. Assigning it again here takes the text from the tables as they stand after
            // loading.
            ftp.Errore_Cloud = Kernel_Lingua.cl.Str(4650) ;

            Btn_Incolla.Text = Kernel_Lingua.cl.Str(4728);
            Lbl_Info_Generali.Text = Kernel_Lingua.cl.Str(4729);
            Btn_Richiedi.Text = Kernel_Lingua.cl.Str(4730);
            LblInfo_File_Lic_1.Text = Kernel_Lingua.cl.Str(4731);
            // Shows the full path of the license file, so the user can see which hidden file to
            // copy to another workstation.
            LblInfo_File_Lic_2.Text = Kernel_Lingua.cl.Str(4732) + " '" + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic + "'";
            if (TipoUtilizzo == "Trial") Btn_UpgradeCloud.Text = Kernel_Lingua.cl.Str(4733); else Btn_UpgradeCloud.Text = Kernel_Lingua.cl.Str(4734);
            // CodiceProdotto is filled by LeggiFileLic with the code followed by the account read
            // from the file. Without an '@' after the first character there is no cloud account,
            // so the upgrade and log buttons are disabled.
            if (KernelDichiarazioni.Dichiarazioni_Globali.CodiceProdotto.IndexOf("@") < 1) { Btn_UpgradeCloud.Enabled = false; Btn_Log.Enabled = false; Btn_Log.Text = Kernel_Lingua.cl.Str(4735); }
            Btn_Introduci.Text = Kernel_Lingua.cl.Str(4754);
            Btn_Log.Text = Kernel_Lingua.cl.Str(4755);
            Lbl_Pag01_Info_13.Text = Kernel_Lingua.cl.Str(4756);

            #region Titolo del form
            this.Text = "BRANELOR Software - " + Kernel_Lingua.cl.Str(4758) + " - Ver. " + BIM.IO_BIM.VerProdotto;
            Text_Codice.Text = Kernel_Lingua.cl.Str(4763);
            #endregion

            // "Codice" skips the choice page: the handler is called directly with null arguments,
            // which it never reads, and Indietro gets a different caption.
            if (Parametro_Di_Ingresso == "Codice")
            {
                Btn_Indietro.Text = Kernel_Lingua.cl.Str(4912);
                Btn_Introduci_Click(null,null);
            }
        }
        #endregion


        #region Richiedi codice di autorizzazione da inserire in questo file
        /// <summary>
        /// Launches Configuratore.exe with a request string bound to this machine, then closes the
        /// form without waiting for the process to end.
        /// </summary>
        private void Btn_Richiedi_Click(object sender, EventArgs e)
        {
            // When the stored code already carries a cloud account ('@' past index 1), the user
            // must confirm first. The default button is No, so pressing Enter cancels.
            if (KernelDichiarazioni.Dichiarazioni_Globali.CodiceProdotto.IndexOf("@") > 1)
            {
                if (MessageBox.Show(Kernel_Lingua.cl.Str(4736), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            }

            // The returned path is used only as the working directory of the new process; the
            // existence check and the executable path use Dichiarazioni_Globali.Prg_Path.
            string wPrgPath = KernelDichiarazioni.RRD.SetPrgPath();
            if (!System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Configuratore.exe"))
            {
                MessageBox.Show(KernelDichiarazioni.Dichiarazioni_Globali.ConfiguratoreExeMancante, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
            }
            // The request string becomes the fixed word, a space, then language code, PrefissoKey,
            // GetKeyword(), Versione, an underscore and the trimmed publication date. There are no
            // separators between the middle parts. The same string is also put on the clipboard.
            Param = Param + " " + KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua + BIM.IO_BIM.PrefissoKey + GetKeyword() + Versione + "_" + BIM.IO_BIM.DataPubblicazione.ToString().Trim();
            Clipboard.Clear();
            Clipboard.SetText(Param);
            // The file name is quoted, and UseShellExecute lets the shell start it, so an
            // installation path containing spaces still resolves to one executable.
            Process p = new Process
            {
                StartInfo = { UseShellExecute=true, WorkingDirectory = wPrgPath, FileName = "\"" + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Configuratore.exe\"", Arguments = Param, WindowStyle = ProcessWindowStyle.Normal }
            };
            // The form is closed and disposed right after Start returns; the exit code of the
            // configurator is never read here.
            p.Start();
            Close(); base.Dispose();
        }
        #endregion

        #region Introduci codice ricevuto in questo file e procedi su questa postazione
        /// <summary>
        /// Switches to the code-entry page. The four choice buttons are hidden, and the paste
        /// button (placed where Btn_Introduci sits) and the text box appear. Avanti gets caption
        /// 4737, the marker Btn_Avanti_Click checks before writing anything.
        /// </summary>
        private void Btn_Introduci_Click(object sender, EventArgs e)
        {
            Btn_Introduci.Visible = false; Btn_Richiedi.Visible = false; Btn_UpgradeCloud.Visible = false; Btn_Log.Visible = false;
            Btn_Avanti.Enabled = true; Btn_Indietro.Enabled = true; Btn_Avanti.Text = Kernel_Lingua.cl.Str(4737);
            Btn_Incolla.Visible = true; Text_Codice.Visible = true;
            Lbl_Info_Generali.Text = Kernel_Lingua.cl.Str(4738);
        }
        #endregion

        #region Indietro
        /// <summary>
        /// Returns to the choice page and restores caption 4739. Avanti is disabled again, and the
        /// write branch in Btn_Avanti_Click no longer matches its caption.
        /// </summary>
        private void Btn_Indietro_Click(object sender, EventArgs e)
        {
            Btn_Introduci.Visible = true; Btn_Richiedi.Visible = true; Btn_Log.Visible = true;
            Btn_Avanti.Enabled = false; Btn_UpgradeCloud.Visible = true; Btn_Indietro.Enabled = false; Btn_Avanti.Text = Kernel_Lingua.cl.Str(4739);
            Btn_Incolla.Visible = false; Text_Codice.Visible = false;
            Lbl_Info_Generali.Text = Kernel_Lingua.cl.Str(4740);
        }
        #endregion


        #region ESCI
        /// <summary>
        /// Btn_Esci is also the form's CancelButton, so pressing Esc runs this handler as well.
        /// </summary>
        private void Btn_Esci_Click(object sender, EventArgs e)
        {
            Close(); base.Dispose();
        }
        #endregion


        #region LOG
        /// <summary>
        /// Same path as the constructor with Admin true: this form is closed and disposed before
        /// Form_Log is shown modally.
        /// </summary>
        private void Btn_Log_Click(object sender, EventArgs e)
        {
            Close(); base.Dispose();
            Form_Log loginatr = new Form_Log();
            loginatr.ShowDialog();
        }
        #endregion


        #region Verifica la validità della licenza
        /// <summary>
        /// Checks a license code and, as side effects, sets TipoUtilizzo, Tipologia_Licenza,
        /// QtaEntitàGestibili and the Pro, MEP and IFC module flags. Layout read here: characters
        /// 0-2 are the module prefix, 3-8 the machine check, 9-11 the suffix or trial count, 12 the
        /// usage type and 13-14 the version. Any exception, such as a code shorter than 13
        /// characters or a null code, ends in the outer catch and returns false without a message.
        /// </summary>
        public static bool VerificaChiave(string Codice, string Percorso)
        {
            bool wVerificaChiave = false;

            try
            {
                // Cleared first, so a value left by an earlier call cannot survive a code with an
                // unknown usage letter.
                TipoUtilizzo = "";
                if (Codice.Substring(12, 1) == "U") TipoUtilizzo = "User";
                if (Codice.Substring(12, 1) == "D") TipoUtilizzo = "Dealer";
                if (Codice.Substring(12, 1) == "E") TipoUtilizzo = "Edu";
                if (Codice.Substring(12, 1) == "T") TipoUtilizzo = "Trial";
                if (TipoUtilizzo == "")
                {
                    wVerificaChiave = false;
                    // Str(3418) is what LeggiFileLic returns when the license file does not exist.
                    // A missing file therefore fails quietly, while a malformed code shows message
                    // 3452.
                    if (Codice.Trim().ToLower() != Kernel_Lingua.cl.Str(3418).ToLower()) MessageBox.Show(Kernel_Lingua.cl.Str(3452), Kernel_Lingua.cl.Str(3434), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return wVerificaChiave;
                }
                // Trial gets no description here; its text is built later together with the entity
                // count.
                KernelDichiarazioni.Dichiarazioni_Globali.Msg_Lic_TipoUtilizzo = TipoUtilizzo;
                if (TipoUtilizzo == "User") Tipologia_Licenza = Kernel_Lingua.cl.Str(3453);
                if (TipoUtilizzo == "Dealer") Tipologia_Licenza = Kernel_Lingua.cl.Str(3454);
                if (TipoUtilizzo == "Edu") Tipologia_Licenza = Kernel_Lingua.cl.Str(3455);

                // All three flags are reset before matching. A prefix that matches none of the BIM
                // prefixes, or matches the plain Prefisso, leaves every module off while
                // validation goes on.
                KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = false;
                KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = false;
                KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = false;
                if (Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso |
                    Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro |
                    Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP |
                    Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_IFC |
                    Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_Full |
                    Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP_IFC |
                    Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro_IFC |
                    Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_All)
                {
                    // Each combined prefix maps to a set of flags: Full turns on Pro and MEP, All
                    // turns on all three, and MEP_IFC and Pro_IFC turn on the named pair and clear
                    // the third.
                    if (Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = true;
                    }
                    else if (Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = true;
                    }
                    else if (Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_IFC)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = true;
                    }
                    else if (Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_Full)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = true;
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = true;
                    }
                    else if (Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_All)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = true;
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = true;
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = true;
                    }
                    else if (Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP_IFC)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = false;
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = true;
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = true;
                    }
                    else if (Codice.Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro_IFC)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = true;
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = false;
                        KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = true;
                    }
                }

                string TotaleChiave = "";

                // Either marker anywhere in the code makes the result true with no hardware
                // comparison, as long as the usage letter was valid. TotaleChiave stays empty, so
                // the block below is skipped.
                if (Codice.IndexOf("clcs") > -1 | Codice.IndexOf("clss") > -1)
                {
                    TotaleChiave = "";
                    wVerificaChiave = true;
                }
                else
                {
                    // GetKeyword returns the 12-character transformed adapter address, or an error
                    // text such as "Error length = 0" or "Not Found!". The comparison below then
                    // uses that text as it is.
                    TotaleChiave = GetKeyword();
                }
                if (TotaleChiave != "")
                {
                    try
                    {
                        // A code is bound to this machine when it is exactly 15 characters long
                        // and its characters 3 to 8 equal keyword characters 11, 1, 9, 3, 7 and 5.
                        // For example, with the keyword "998B7A6D5C4F" they must read F, 9, C, B,
                        // D, A. A failed comparison leaves the result false and shows no message.
                        if (Codice.Length == 15 && Codice.Substring(3, 1) == TotaleChiave.Substring(11, 1) && Codice.Substring(4, 1) == TotaleChiave.Substring(1, 1) && Codice.Substring(5, 1) == TotaleChiave.Substring(9, 1) && Codice.Substring(6, 1) == TotaleChiave.Substring(3, 1) && Codice.Substring(7, 1) == TotaleChiave.Substring(7, 1) && Codice.Substring(8, 1) == TotaleChiave.Substring(5, 1))
                        {
                            if (TipoUtilizzo == "User" || TipoUtilizzo == "Dealer" || TipoUtilizzo == "Edu" )
                            {
                                // Non-trial licenses carry no entity limit, so the count is set to
                                // zero before the suffix check.
                                QtaEntitàGestibili = 0;
                                // Characters 9-11 must equal Suffisso exactly; the version
                                // characters 13-14 are not compared on this path.
                                if (Codice.Substring(9, 3) == Suffisso)
                                {
                                    try
                                    {
                                        if (TipoUtilizzo == "User") Tipologia_Licenza = Kernel_Lingua.cl.Str(3453);
                                        if (TipoUtilizzo == "Dealer") Tipologia_Licenza = Kernel_Lingua.cl.Str(3454);
                                        if (TipoUtilizzo == "Edu") Tipologia_Licenza = Kernel_Lingua.cl.Str(3455);
                                        wVerificaChiave = true;
                                    }
                                    catch
                                    {
                                        MessageBox.Show(Kernel_Lingua.cl.Str(3456) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3457) + " SolraDex " + BIM.IO_BIM.Rif_Tel, Kernel_Lingua.cl.Str(3434), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        wVerificaChiave = false;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(Kernel_Lingua.cl.Str(3456) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3457) + " SolraDex " + BIM.IO_BIM.Rif_Tel, Kernel_Lingua.cl.Str(3434), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    wVerificaChiave = false;
                                }
                            }
                            else
                            {
                                // Trial codes store the entity count as letters in characters 9
                                // and 11: a-h stand for 0-7, k for 8 and i for 9. For example, 'c'
                                // and 'f' give "25", so QtaEntitàGestibili becomes 25.
                                string wChiarperQta = Codice.Substring(9, 1);
                                string wChiave = Codice.Substring(11, 1);
                                if (wChiarperQta == "a") wChiarperQta = "0";
                                if (wChiarperQta == "b") wChiarperQta = "1";
                                if (wChiarperQta == "c") wChiarperQta = "2";
                                if (wChiarperQta == "d") wChiarperQta = "3";
                                if (wChiarperQta == "e") wChiarperQta = "4";
                                if (wChiarperQta == "f") wChiarperQta = "5";
                                if (wChiarperQta == "g") wChiarperQta = "6";
                                if (wChiarperQta == "h") wChiarperQta = "7";
                                if (wChiarperQta == "k") wChiarperQta = "8";
                                if (wChiarperQta == "i") wChiarperQta = "9";
                                if (wChiave == "a") wChiave = "0";
                                if (wChiave == "b") wChiave = "1";
                                if (wChiave == "c") wChiave = "2";
                                if (wChiave == "d") wChiave = "3";
                                if (wChiave == "e") wChiave = "4";
                                if (wChiave == "f") wChiave = "5";
                                if (wChiave == "g") wChiave = "6";
                                if (wChiave == "h") wChiave = "7";
                                if (wChiave == "k") wChiave = "8";
                                if (wChiave == "i") wChiave = "9";
                                // A character outside the table stays as it is. A non-digit then
                                // makes Convert.ToInt32 throw, and the catch below reports the
                                // code as invalid, quoting the exception text.
                                QtaEntitàGestibili = Convert.ToInt32(wChiarperQta + wChiave);
                                // A count of zero, from "a" and "a", rejects the code without a
                                // message.
                                if (Convert.ToInt32(QtaEntitàGestibili) < 1)
                                {
                                    wVerificaChiave = false;
                                }
                                else
                                {
                                    // Trial codes must carry the program's VersioneVerifica in
                                    // characters 13-14; otherwise the user is told and the code
                                    // fails.
                                    string wTmpVersione = Codice.Substring(13, 2);
                                    if (BIM.IO_BIM.VersioneVerifica != wTmpVersione)
                                    {
                                        MessageBox.Show(Kernel_Lingua.cl.Str(3458) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3457) + " SolraDex " + BIM.IO_BIM.Rif_Tel, Kernel_Lingua.cl.Str(3434), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        wVerificaChiave = false; 
                                    }
                                    else
                                    {
                                        try
                                        {
                                            Tipologia_Licenza = Kernel_Lingua.cl.Str(3459) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3460) + Environment.NewLine + Environment.NewLine + " " + Kernel_Lingua.cl.Str(3461).Trim() + " " + QtaEntitàGestibili.ToString() + " " + Kernel_Lingua.cl.Str(3462); ;
                                            wVerificaChiave = true;
                                        }
                                        catch
                                        {
                                            MessageBox.Show(Kernel_Lingua.cl.Str(3456) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3457) + " SolraDex " + BIM.IO_BIM.Rif_Tel, Kernel_Lingua.cl.Str(3434), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            wVerificaChiave = false; 
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached by parsing errors in the trial branch; the message adds text
                        // 3463 and the exception message.
                        MessageBox.Show(Kernel_Lingua.cl.Str(3456) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3463) + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3457) + " SolraDex " + BIM.IO_BIM.Rif_Tel, Kernel_Lingua.cl.Str(3434), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        wVerificaChiave = false;
                    }
                }
            }
            catch
            {
                // Reached for short or null codes and for any exception from the usage or module
                // matching; no message is shown.
                wVerificaChiave = false;
            }
            return wVerificaChiave;
        }
        #endregion


        #region ScrPagina001
        /// <summary>
        /// Validates and stores the pasted code. Codes containing '#' are cloud activations: the
        /// account after the clcs/clss marker is looked up on the host before the code is checked
        /// and written. Other codes are checked with VerificaChiave and written with an empty
        /// account. On the write page the form is closed and disposed at the end whatever the
        /// outcome, except after the early returns.
        /// </summary>
        private void Btn_Avanti_Click(object sender, EventArgs e)
        {
            if (Text_Codice.Text.Trim() == "")
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(4741), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
            }

            #region Scrittura del file
            // Only the code-entry page, whose Avanti caption is 4737, writes anything; with any
            // other caption a click past the empty check does nothing.
            if (Btn_Avanti.Text == Kernel_Lingua.cl.Str(4737))
            {

                // The first two characters must be one of six accepted pairs. The length guard
                // keeps Substring from throwing on one-character input. This check uses the
                // untrimmed text, while the code used afterwards is trimmed.
                if (Text_Codice.Text.Length < 2 || Text_Codice.Text.Substring(0, 2) != "lu" && Text_Codice.Text.Substring(0, 2) != "ru" && Text_Codice.Text.Substring(0, 2) != "wu" && Text_Codice.Text.Substring(0, 2) != "oc" && Text_Codice.Text.Substring(0, 2) != "cu" && Text_Codice.Text.Substring(0, 2) !="au")
                {
                    MessageBox.Show(Kernel_Lingua.cl.Str(4741), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
                }

                string CodAutor = Text_Codice.Text.Trim();
                // The text box shows a progress message, and Refresh paints it immediately,
                // because the network read and file write below run on the UI thread and block
                // painting.
                Text_Codice.Text = Kernel_Lingua.cl.Str(4742);
                this.Refresh();

                bool wTrovato = false;
                bool EsisteClua = false;

                int Posizione = 0;

                // The account is everything after the four-character marker, with '#' turned into
                // '@': "…clcsname#host" gives "name@host". Without either marker, Posizione stays
                // 0 and the text from index 4 is still taken, but wTrovato is false so the remote
                // lookup is skipped.
                if (CodAutor.IndexOf("#") > -1)
                {
                    if (CodAutor.IndexOf("clcs") > -1) { Posizione = CodAutor.IndexOf("clcs"); wTrovato = true; }
                    if (CodAutor.IndexOf("clss") > -1) { Posizione = CodAutor.IndexOf("clss"); wTrovato = true; }
                    string Id_ClientePlus = CodAutor.Substring(Posizione + 4);
                    Id_ClientePlus = Id_ClientePlus.Replace("#", "@").Trim();
                    if (wTrovato & Id_ClientePlus != "")
                    {
                        // The remote file is the account folder from Componi_Cartella plus
                        // licenze.txt. An empty reply, or one containing the tag passed as ErrCld,
                        // stops activation with message 4743.
                        var ftpClient = new ftp(@"ftp://203.0.113.10");
                        string wRemoteFile = ftp.Componi_Cartella(Id_ClientePlus) + ftp.Licenze_File_Licenze ;
                        try
                        {
                            string wtmptmp = ftpClient.Leggi_Testo_Da_Dominio(wRemoteFile, "CxLt901", null, null);
                            if (wtmptmp != "")
                            {
                                if (wtmptmp.IndexOf("CxLt901") > -1)
                                {
                                    MessageBox.Show(Kernel_Lingua.cl.Str(4743) + ".", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
                                }
                                else
                                {
                                    EsisteClua = true;
                                }
                            }
                            else
                            {
                                MessageBox.Show(Kernel_Lingua.cl.Str(4743) + ".", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
                            }
                        }
                        catch
                        {
                            // Any exception escaping the read, including one raised inside its own
                            // error handling, ends here with message 4744 and the shared cloud
                            // error text.
                            MessageBox.Show(Kernel_Lingua.cl.Str(4744) + "." + ftp.Errore_Cloud, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
                        }

                        if (!EsisteClua) { MessageBox.Show(Kernel_Lingua.cl.Str(4745), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
                    }

                    // Prg_Path is refreshed, so VerificaChiave and Scrivi_File work on the current
                    // installation folder.
                    KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
                    // Str(3418) is LeggiFileLic's missing-file text. Input equal to it is answered
                    // with message 3435 instead of being checked.
                    if (CodAutor.ToLower() != Kernel_Lingua.cl.Str(3418).ToLower())
                    {
                        if (VerificaChiave(CodAutor, KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path)) //Se il codice è corretto
                        {
                            if (Scrivi_File(CodAutor.Trim(), Id_ClientePlus))
                            {
                                // The confirmation naming the module set appears only for codes
                                // without a cloud account. The prefix is compared on the
                                // lower-cased code here, while VerificaChiave compares it as
                                // typed.
                                if (!wTrovato)
                                {
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro) MessageBox.Show(this, "Computi in Cloud (PRO) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP) MessageBox.Show(this, "Computi in Cloud (MEP) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_IFC) MessageBox.Show(this, "Computi in Cloud (IFC) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Full) MessageBox.Show(this, "Computi in Cloud (PRO + MEP) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP_IFC) MessageBox.Show(this, "Computi in Cloud (MEP + IFC) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro_IFC) MessageBox.Show(this, "Computi in Cloud (PRO + IFC) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_All) MessageBox.Show(this, "Computi in Cloud (PRO + MEP + IFC) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    else MessageBox.Show(this, "Computi in Cloud " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                // The form closes first; message 4746 then follows only for a
                                // cloud code whose account was found on the host.
                                Close();
                                if (wTrovato)
                                {
                                    if (EsisteClua) MessageBox.Show(Kernel_Lingua.cl.Str(4746), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else { MessageBox.Show(this, Kernel_Lingua.cl.Str(3431) + "SolraDex " + Kernel_Lingua.cl.Str(3432) + " " + BIM.IO_BIM.Rif_Tel, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); }
                        }
                        else
                        {
                            MessageBox.Show(this, Kernel_Lingua.cl.Str(3433), Kernel_Lingua.cl.Str(3434), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, Kernel_Lingua.cl.Str(3435) + " SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
                    if (CodAutor.ToLower() != Kernel_Lingua.cl.Str(3418).ToLower())
                    {
                        if (VerificaChiave(CodAutor, KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path)) //Se il codice è corretto
                        {
                            if (Scrivi_File(CodAutor.Trim(), ""))
                            {
                                if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro) MessageBox.Show(this, "Computi in Cloud (PRO) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP) MessageBox.Show(this, "Computi in Cloud (MEP) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_IFC) MessageBox.Show(this, "Computi in Cloud (IFC) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Full) MessageBox.Show(this, "Computi in Cloud (PRO + MEP) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP_IFC) MessageBox.Show(this, "Computi in Cloud (MEP + IFC) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro_IFC) MessageBox.Show(this, "Computi in Cloud (PRO + IFC) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    if (CodAutor.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_All) MessageBox.Show(this, "Computi in Cloud (PRO + MEP + IFC) " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else MessageBox.Show(this, "Computi in Cloud " + Kernel_Lingua.cl.Str(3428) + Environment.NewLine + Environment.NewLine + "\t" + Tipologia_Licenza + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3429) + " SolraDex", Kernel_Lingua.cl.Str(3430), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                // Reached after every outcome of the write page that did not return early,
                // including the error messages, so a second attempt needs a new form.
                Close(); base.Dispose();
            }
            #endregion

        }
        #endregion


        /// <summary>
        /// Replaces the box content with the clipboard text as it is; Btn_Avanti_Click trims it
        /// later.
        /// </summary>
        private void Btn_Incolla_Click(object sender, EventArgs e)
        {
            Text_Codice.Text = Clipboard.GetText();
        }


        /// <summary>
        /// Returns whether the program is licensed. A product that needs no authorization gets
        /// every module and the User type. Otherwise the code is read from the license file in the
        /// installation folder, and Percorso is overwritten with that folder. A code carrying an
        /// '@' in its account part is accepted here without VerificaChiave. Any other code must
        /// pass VerificaChiave, which also sets the usage type and module flags.
        /// </summary>
        public static bool VerificaLicenza(string Percorso)
        {
            if (!BIM.IO_BIM.Prodotto_Da_Autorizzare)
            {
                TipoUtilizzo = "User";
                Tipologia_Licenza = Kernel_Lingua.cl.Str(3453);
                KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = true;
                KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = true;
                KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = true;
                QtaEntitàGestibili = 0;
                return true;
            }

            string Codice = "";

            Percorso = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            Codice = LeggiFileLic(Percorso + BIM.IO_BIM.FileLic);

            // Only text longer than 15 characters can carry an account, because LeggiFileLic
            // appends the account after the 15 or 25 code characters.
            if (Codice.Length > 15)
            {
                string TmpCloudID = "";
                try { TmpCloudID = Codice.Substring(15); }
                catch { TmpCloudID = ""; }
                if (TmpCloudID.IndexOf("@") > -1) return true;
            }


            // A missing file yields Str(3418), so the result is false without calling
            // VerificaChiave.
            if (Codice.Trim().ToLower() == Kernel_Lingua.cl.Str(3418).ToLower()) { return false; }
            string Totale = BIM.IO_BIM.PrefissoKey + GetKeyword() + Versione;
            if (!VerificaChiave(Codice, Percorso)) { return false; } // Errore di Licenza!     
            return true;
        }



        #region Pagina con la richiesta dell'autorizzazione
        public static string LeggiFileLic(string FileLic)
        {
            #region alcune validazioni preventive
            if (System.IO.File.Exists(FileLic) == false) { return Kernel_Lingua.cl.Str(3418); }
            StreamReader objReader = new StreamReader(FileLic);
            string wCodice = ""; string wCodRicevuto = ""; int wCont = 1; string Id_ClientePlus = "";
            #endregion

            #region per ogni riga del file del licenze leggo il contenuto
            while ((wCodice = objReader.ReadLine()) != null)
            {

                if (wCont == 103) wCodRicevuto += wCodice;
                if (wCont == 120) wCodRicevuto += wCodice;
                if (wCont == 145) wCodRicevuto += wCodice;
                if (wCont == 164) wCodRicevuto += wCodice;
                if (wCont == 182) wCodRicevuto += wCodice;
                if (wCont == 201) wCodRicevuto += wCodice;
                if (wCont == 223) wCodRicevuto += wCodice;
                if (wCont == 242) wCodRicevuto += wCodice;
                if (wCont == 266) wCodRicevuto += wCodice;
                if (wCont == 285) wCodRicevuto += wCodice;
                if (wCont == 307) wCodRicevuto += wCodice;
                if (wCont == 328) wCodRicevuto += wCodice;
                if (wCont == 342) wCodRicevuto += wCodice;
                if (wCont == 361) wCodRicevuto += wCodice;
                if (wCont == 388) wCodRicevuto += wCodice;
                if (wCont == 500) wCodRicevuto += wCodice;
                if (wCont == 510) wCodRicevuto += wCodice;
                if (wCont == 520) wCodRicevuto += wCodice;
                if (wCont == 530) wCodRicevuto += wCodice;
                if (wCont == 540) wCodRicevuto += wCodice;
                if (wCont == 550) wCodRicevuto += wCodice;
                if (wCont == 560) wCodRicevuto += wCodice;
                if (wCont == 570) wCodRicevuto += wCodice;
                if (wCont == 580) wCodRicevuto += wCodice;
                if (wCont == 590) wCodRicevuto += wCodice;
                if (wCont == 700)
                {
                    // "(Account: " is exactly ten characters, so Substring(10) leaves the account
                    // and the closing parenthesis: "(Account: Name@Host)" gives "name@host)" and
                    // then "name@host". An empty account gives "".
                    Id_ClientePlus = wCodice.Substring(10).Trim().ToLower();
                    Id_ClientePlus = Id_ClientePlus.Substring(0, Id_ClientePlus.IndexOf(")")).Trim();
                    break;
                }
                if (wCont > 800) { break; }
                wCont++;
            }
            #endregion

            #region Prelevo la sigla del Software
            string sTmp = "";
            try
            {
                sTmp = wCodRicevuto.Substring(21, 4);
                if (sTmp.Trim() != "----")
                {
                    if (sTmp == "trss") wCodRicevuto = wCodRicevuto.Substring(0, 25);
                    else if (sTmp == "clcs") wCodRicevuto = wCodRicevuto.Substring(0, 25);
                    else if (sTmp == "clss") wCodRicevuto = wCodRicevuto.Substring(0, 25);
                    else wCodRicevuto = wCodRicevuto.Substring(0, 15);
                }
                else wCodRicevuto = wCodRicevuto.Substring(0, 15);
            }
            catch { wCodRicevuto = wCodRicevuto.Substring(0, 15); }

            #endregion

            // The account is appended with no separator; VerificaLicenza and StatoLicenza find it
            // by position, from index 15 or 25.
            wCodRicevuto += Id_ClientePlus;

            objReader.Dispose(); objReader.Close();
            // CodiceProdotto now holds code plus account; Form_Licenze_Load and Btn_Richiedi_Click
            // look for the '@' in it.
            KernelDichiarazioni.Dichiarazioni_Globali.CodiceProdotto = wCodRicevuto;
            return wCodRicevuto;
        }
        #endregion


        #region Modulo di Scrittura del file licenza.txt
        public bool Scrivi_File(string Codice, string Account)
        {
            int NumeroRiga = 1;

            #region Verifico se il file di origine con la licenza è nella cartella di installazione e in caso negativo mando un messaggio all'utente
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            if (!System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + Form_Licenze.FileDaCopiare))
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(3464) + " " + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + Form_Licenze.FileDaCopiare + " " + Kernel_Lingua.cl.Str(3465) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3467) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3457) + " SolraDex Tel. " + BIM.IO_BIM.Rif_Tel, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            #endregion

            #region Verifico se il file di destinazione licenza.txt è già presente su questo sistema e in caso positivo lo cancello
            // The old file is deleted first because it carries the Hidden attribute set below.
            // Opening an existing hidden file for overwrite with FileMode.Create, as StreamWriter
            // does, throws UnauthorizedAccessException.
            if (System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic))
            {
                try { System.IO.File.Delete(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic); }
                catch
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(3466) + Environment.NewLine + Environment.NewLine + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3467) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3457) + " SolraDex Tel. " + BIM.IO_BIM.Rif_Tel, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            #endregion

            #region Procedo a copiare il file
            try
            {
                #region Inizio le lettura del file in formato Stream e la scrittura del file in formato Writer
                StreamReader sr = new StreamReader(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + FileDaCopiare);
                StreamWriter sw = new StreamWriter(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic);
                string Riga = "";
                #endregion
                #region Inizio a creare il contenuto del file testo scritto sulla linea di comando
                #region Mi ricopio il contenuto del file origine
                while ((Riga = sr.ReadLine()) != null)
                {
                    #region RigheOrigine
                    if (NumeroRiga == 103) { Riga = Codice.Substring(0, 1); }
                    if (NumeroRiga == 120) { Riga = Codice.Substring(1, 1); }
                    if (NumeroRiga == 145) { Riga = Codice.Substring(2, 1); }
                    if (NumeroRiga == 164) { Riga = Codice.Substring(3, 1); }
                    if (NumeroRiga == 182) { Riga = Codice.Substring(4, 1); }
                    if (NumeroRiga == 201) { Riga = Codice.Substring(5, 1); }
                    if (NumeroRiga == 223) { Riga = Codice.Substring(6, 1); }
                    if (NumeroRiga == 242) { Riga = Codice.Substring(7, 1); }
                    if (NumeroRiga == 266) { Riga = Codice.Substring(8, 1); }
                    if (NumeroRiga == 285) { Riga = Codice.Substring(9, 1); }
                    if (NumeroRiga == 307) { Riga = Codice.Substring(10, 1); }
                    if (NumeroRiga == 328) { Riga = Codice.Substring(11, 1); }
                    if (NumeroRiga == 342) { Riga = Codice.Substring(12, 1); }
                    if (NumeroRiga == 361) { Riga = Codice.Substring(13, 1); }
                    if (NumeroRiga == 388) { Riga = Codice.Substring(14, 1); }
                    if (NumeroRiga > 499)
                    {
                        if (Codice.Length > 15)
                        {
                            if (NumeroRiga == 500) { Riga = Codice.Substring(15, 1); }
                            if (NumeroRiga == 510) { Riga = Codice.Substring(16, 1); }
                            if (NumeroRiga == 520) { Riga = Codice.Substring(17, 1); }
                            if (NumeroRiga == 530) { Riga = Codice.Substring(18, 1); }
                            if (NumeroRiga == 540) { Riga = Codice.Substring(19, 1); }
                            if (NumeroRiga == 550) { Riga = Codice.Substring(20, 1); }
                            if (NumeroRiga == 560) { Riga = Codice.Substring(21, 1); }
                            if (NumeroRiga == 570) { Riga = Codice.Substring(22, 1); }
                            if (NumeroRiga == 580) { Riga = Codice.Substring(23, 1); }
                            if (NumeroRiga == 590) { Riga = Codice.Substring(24, 1); }
                        }
                        else
                        {
                            if (NumeroRiga == 500) { Riga = "0"; }
                            if (NumeroRiga == 510) { Riga = "0"; }
                            if (NumeroRiga == 520) { Riga = "0"; }
                            if (NumeroRiga == 530) { Riga = "0"; }
                            if (NumeroRiga == 540) { Riga = "0"; }
                            if (NumeroRiga == 550) { Riga = "0"; }
                            if (NumeroRiga == 560) { Riga = "-"; }
                            if (NumeroRiga == 570) { Riga = "-"; }
                            if (NumeroRiga == 580) { Riga = "-"; }
                            if (NumeroRiga == 590) { Riga = "-"; }
                        }
                        if (NumeroRiga == 700)
                        {
                            Riga = "(Account: " + Account + ")";
                        }
                    }
                    #endregion

                    sw.WriteLine(Riga); //individuo una riga

                    NumeroRiga = NumeroRiga + 1;

                }

                #endregion
                #endregion

                #region Chiudo i files
                // Both streams are closed before the attribute change, so the new file is complete
                // and released when it is hidden.
                sr.Dispose(); sr.Close(); sw.Dispose(); sw.Close();
                #region Rendo il file non visualizzabile
                try
                {
                    // SetAttributes replaces all existing attributes with Hidden alone. A failure
                    // here is ignored and leaves the file visible, but the write still counts as
                    // successful.
                    System.IO.FileAttributes wAtrib = System.IO.FileAttributes.Hidden;
                    System.IO.File.SetAttributes(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic, wAtrib);
                }
                catch { }
                #endregion
                #endregion

                return true;
            }
            catch { return false; }
            #endregion
        }
        #endregion


        #region Rilevo la stinga di caratteri corretta sulla base di alcuni parametri del sistema
        /// <summary>
        /// Builds the machine keyword used by VerificaChiave and by the request string: each of the
        /// 12 address characters passes through ConvertiChiave. For example, "001A2B3C4D5E" becomes
        /// "998B7A6D5C4F". An address of any other length yields "Error length = n", and an
        /// exception thrown by GetMacAddress leaves "Not Found!".
        /// </summary>
        public static string GetKeyword()
        {
            string ChiaveRitorno = "Not Found!";

            try
            {
                ChiaveRitorno = GetMacAddress();
                if (ChiaveRitorno.Length == 12)
                {
                    ChiaveRitorno =
                             ConvertiChiave(ChiaveRitorno.Substring(0, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(1, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(2, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(3, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(4, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(5, 1)) +
                              ConvertiChiave(ChiaveRitorno.Substring(6, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(7, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(8, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(9, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(10, 1)) +
                             ConvertiChiave(ChiaveRitorno.Substring(11, 1));
                }
                else
                {
                    ChiaveRitorno = "Error length = " + ChiaveRitorno.Length.ToString();
                }
            }
            catch
            {
            }

            return ChiaveRitorno;
        }
        #endregion


        #region Rilevo i mac address o i surrogati
        /// <summary>
        /// Returns a 12-character hardware id. The first Ethernet-type adapter named "Ethernet"
        /// (any case) whose description contains none of VIRTUAL, BLUETOOTH or VMWARE supplies its
        /// physical address in upper case. Failing that, the installation folder's creation time
        /// from LeggiIdCartella goes after a fixed six-character prefix. As a last resort a fixed
        /// literal is returned. Both fallbacks are 12 characters long, so GetKeyword's length check
        /// still passes.
        /// </summary>
        public static string GetMacAddress()
        {
            string _macAddress = "E0CB4E708DEE";
            _macAddress = "E0CB4E708BFF";
            bool _isVirtual = false;
            try
            {
                foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet)
                    {
                        nic.Name.ToUpper();
                        if (nic.Name.ToUpper() == "ETHERNET")
                        {
                            string _tmpDescription = nic.Description.ToUpper();
                            if (_tmpDescription.IndexOf("VIRTUAL") > -1) { _isVirtual = true; }
                            if (_tmpDescription.IndexOf("VIRTUALE") > -1) { _isVirtual = true; }
                            if (_tmpDescription.IndexOf("BLUETOOTH") > -1) { _isVirtual = true; }
                            if (_tmpDescription.IndexOf("VMWARE") > -1) { _isVirtual = true; }
                            if (_isVirtual == false)
                            {
                                _macAddress = nic.GetPhysicalAddress().ToString();
                                // PhysicalAddress.ToString writes hex digits without separators;
                                // Replace and ToUpper keep the format the same whatever the
                                // adapter reports.
                                _macAddress = _macAddress.Replace(":", "");
                                _macAddress = _macAddress.ToUpper();
                                return _macAddress;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Example: a folder created at 09:05:07 UTC gives "090507", and the id becomes
            // "BF42EE090507".
            _macAddress = LeggiIdCartella();
            if (_macAddress != "000000" && _macAddress.Length == 6)
            {
                _macAddress = "BF42EE" + _macAddress;
                return _macAddress;
            }

            return "E0CB4E708BFF";
        }
        #endregion


        #region Rilevo il valore utilizzabile come Mac Address quando non si riesce a rilevarlo con tecnologia Kernel

        /// <summary>
        /// Returns the UTC creation time of the installation folder as HHMMSS, each part padded to
        /// two digits, so 9:05:07 becomes "090507". It also stores the folder in Prg_Path. A
        /// missing folder or an error returns "000000". A folder created exactly at midnight
        /// returns the same value, and GetMacAddress cannot tell it apart from a failure.
        /// </summary>
        public static string LeggiIdCartella()
        {
            string DataUltimaModifica = "000000";
            try
            {
                string wPrgPath = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
                if (Directory.Exists(wPrgPath))
                {
                    DirectoryInfo wDi = new DirectoryInfo(wPrgPath);
                    string wOra = wDi.CreationTimeUtc.Hour.ToString();
                    string wMinuti = wDi.CreationTimeUtc.Minute.ToString();
                    string wSecondi = wDi.CreationTimeUtc.Second.ToString();
                    if (wOra.Length == 1) wOra = "0" + wOra;
                    if (wMinuti.Length == 1) wMinuti = "0" + wMinuti;
                    if (wSecondi.Length == 1) wSecondi = "0" + wSecondi;
                    DataUltimaModifica = wOra + wMinuti + wSecondi;
                }
            }
            catch
            {

            }

            return DataUltimaModifica;
        }
        #endregion


        #region converto la chiave di controllo
        public static string ConvertiChiave(string Carattere)
        {
            #region Converto il codice
            if (Carattere == "0") return "9";
            if (Carattere == "1") return "8";
            if (Carattere == "2") return "7";
            if (Carattere == "3") return "6";
            if (Carattere == "4") return "5";
            if (Carattere == "5") return "4";
            if (Carattere == "6") return "3";
            if (Carattere == "7") return "2";
            if (Carattere == "8") return "1";
            if (Carattere == "9") return "0";
            if (Carattere == "A") return "B";
            if (Carattere == "B") return "A";
            if (Carattere == "C") return "D";
            if (Carattere == "D") return "C";
            if (Carattere == "E") return "F";
            if (Carattere == "F") return "E";
            if (Carattere == "G") return "H";
            if (Carattere == "H") return "G";
            if (Carattere == "I") return "I";
            #endregion
            return Carattere;
        }
        #endregion


        #region Pulsante Applica Upgraade
        #region serial 888
        /// <summary>
        /// Same launch as Btn_Richiedi_Click, preceded by an information message that depends on
        /// whether the license is a trial. There is no confirmation, and the request is not copied
        /// to the clipboard. Param is extended before the executable's existence is checked.
        /// </summary>
        private void Btn_UpgradeCloud_Click(object sender, EventArgs e)
        {
            if (TipoUtilizzo == "Trial") MessageBox.Show(Kernel_Lingua.cl.Str(4749), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else MessageBox.Show(Kernel_Lingua.cl.Str(4750), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);

            string wPrgPath = KernelDichiarazioni.RRD.SetPrgPath();
            Param = Param + " " + KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua + BIM.IO_BIM.PrefissoKey + GetKeyword() + Versione + "_" + BIM.IO_BIM.DataPubblicazione.ToString().Trim();
            if (!System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Configuratore.exe"))
            {
                MessageBox.Show(KernelDichiarazioni.Dichiarazioni_Globali.ConfiguratoreExeMancante, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
            }
            Process p = new Process
            {
                StartInfo = { UseShellExecute = true, WorkingDirectory = wPrgPath, FileName = "\"" + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Configuratore.exe\"", Arguments = Param, WindowStyle = ProcessWindowStyle.Normal }
            };
            p.Start();
            Close(); base.Dispose();
        }
        #endregion
        #endregion

        #region SERIAL 888_SP

        private void TxtSN_888sp_TextChanged(object sender, EventArgs e)
        {
            upg_888();
        }

        /// <summary>
        /// Both radio buttons route here. Changing the selection fires CheckedChanged on both of
        /// them, so upg_888 runs twice.
        /// </summary>
        private void Rb_Licenza_888_Concorrente_CheckedChanged(object sender, EventArgs e)
        {
            upg_888();
        }

        /// <summary>
        /// Recomputes the serial-number controls after any change. The PIN box and its label are
        /// enabled only for the concurrent option, and switching to per-device clears the PIN.
        /// Avanti is enabled only for a 13-character serial, plus a 6-character PIN in concurrent
        /// mode; both lengths equal the boxes' MaxLength, so only a completely filled box counts.
        /// Each call disables Indietro.
        /// </summary>
        private void upg_888()
        {
            Btn_Indietro.Enabled = false;
            TxtPIN_888sp.Enabled = Rb_Licenza_888_Concorrente.Checked;
            Lbl_PIN.Enabled = Rb_Licenza_888_Concorrente.Checked;
            if (!Rb_Licenza_888_Concorrente.Checked) { TxtPIN_888sp.Text = ""; }
            Btn_Avanti.Enabled = false;
            if (TxtSN_888sp.Text != "")
            {
                if (Rb_Licenza_888_Concorrente.Checked)
                {
                    if (TxtSN_888sp.TextLength == 13 & TxtPIN_888sp.Text != "" & TxtPIN_888sp.TextLength == 6) Btn_Avanti.Enabled = true;
                }
                else
                {
                    if (TxtSN_888sp.TextLength == 13) Btn_Avanti.Enabled = true;
                }
            }
        }

        private void Rb_Licenza_888_Per_Dispositivo_CheckedChanged(object sender, EventArgs e)
        {
            upg_888();
        }

        private void TxtPIN_888sp_TextChanged(object sender, EventArgs e)
        {
            upg_888();
        }


        #endregion



        #region LINKLABEL E-MAIL
        private void Link_E_Mail_1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Invia_E_Mail();
        }

        /// <summary>
        /// Opens the default mail program through a mailto: address built from the link text, using
        /// the same localized phrase as subject and body. TopMost is cleared first because the form
        /// is created topmost and would otherwise stay above the mail window. A failure to start
        /// shows message 4748.
        /// </summary>
        private void Invia_E_Mail()
        {
            try
            {
                this.TopMost = false;
                Process _talkEmail = new Process(); //19.06.2023
                _talkEmail.StartInfo.UseShellExecute = true;
                _talkEmail.StartInfo.FileName = "mailto:" + Link_E_Mail_1.Text.Trim().ToLower() + "?subject=" + Kernel_Lingua.cl.Str(4747) + " Computi in Cloud&body=" + Kernel_Lingua.cl.Str(4747) + " Computi in Cloud";
                _talkEmail.StartInfo.UseShellExecute = true;
                _talkEmail.StartInfo.RedirectStandardOutput = false;
                _talkEmail.Start();
            }
            catch
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(4748), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #endregion

        /// <summary>
        /// Opens the web site address held in BIM.IO_BIM.SitoInternet through the shared helper,
        /// with this form passed as owner.
        /// </summary>
        private void Logo_Click(object sender, EventArgs e)
        {
            KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this, BIM.IO_BIM.SitoInternet, false);
        }


        /// <summary>
        /// Standard designer disposal: the components container exists only when the designer added
        /// components that need it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The form is topmost; Enter triggers Btn_Richiedi and Esc triggers
        /// Btn_Esci. Avanti and Indietro start disabled. The paste button shares Btn_Introduci's
        /// position, so it takes its place on the code-entry page. The serial, PIN and radio
        /// controls, the second logo and the code box all start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Licenze));
            this.PannelloBiancoSuperiore = new System.Windows.Forms.Panel();
            this.Logo888 = new System.Windows.Forms.PictureBox();
            this.Logo = new System.Windows.Forms.PictureBox();
            this.Lbl_Info_Generali = new System.Windows.Forms.Label();
            this.LineaSuperiore = new System.Windows.Forms.GroupBox();
            this.Btn_Esci = new System.Windows.Forms.Button();
            this.PannelloBiancoInferiore = new System.Windows.Forms.Panel();
            this.Btn_Avanti = new System.Windows.Forms.Button();
            this.LblProdotto = new System.Windows.Forms.Label();
            this.Btn_Indietro = new System.Windows.Forms.Button();
            this.Btn_Introduci = new System.Windows.Forms.Button();
            this.Btn_Richiedi = new System.Windows.Forms.Button();
            this.Btn_Log = new System.Windows.Forms.Button();
            this.Btn_Incolla = new System.Windows.Forms.Button();
            this.Text_Codice = new System.Windows.Forms.TextBox();
            this.Link_E_Mail_1 = new System.Windows.Forms.LinkLabel();
            this.Lbl_Pag01_Info_13 = new System.Windows.Forms.Label();
            this.LblInfo_File_Lic_1 = new System.Windows.Forms.Label();
            this.LblInfo_File_Lic_2 = new System.Windows.Forms.Label();
            this.Btn_UpgradeCloud = new System.Windows.Forms.Button();
            this.TxtSN_888sp = new System.Windows.Forms.TextBox();
            this.Rb_Licenza_888_Concorrente = new System.Windows.Forms.RadioButton();
            this.Rb_Licenza_888_Per_Dispositivo = new System.Windows.Forms.RadioButton();
            this.TxtPIN_888sp = new System.Windows.Forms.TextBox();
            this.Lbl_SN = new System.Windows.Forms.Label();
            this.Lbl_PIN = new System.Windows.Forms.Label();
            this.PannelloBiancoSuperiore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Logo888)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            this.PannelloBiancoInferiore.SuspendLayout();
            this.SuspendLayout();
            // 
            // PannelloBiancoSuperiore
            // 
            this.PannelloBiancoSuperiore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PannelloBiancoSuperiore.BackColor = System.Drawing.Color.White;
            this.PannelloBiancoSuperiore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PannelloBiancoSuperiore.Controls.Add(this.Logo888);
            this.PannelloBiancoSuperiore.Controls.Add(this.Logo);
            this.PannelloBiancoSuperiore.Controls.Add(this.Lbl_Info_Generali);
            this.PannelloBiancoSuperiore.Controls.Add(this.LineaSuperiore);
            this.PannelloBiancoSuperiore.Location = new System.Drawing.Point(-4, -1);
            this.PannelloBiancoSuperiore.Name = "PannelloBiancoSuperiore";
            this.PannelloBiancoSuperiore.Size = new System.Drawing.Size(709, 59);
            this.PannelloBiancoSuperiore.TabIndex = 7;
            // 
            // Logo888
            // 
            this.Logo888.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Logo888.BackColor = System.Drawing.Color.White;
            this.Logo888.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Logo888.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Logo888.Image = Kernel.Properties.Resources.Icona_888_SP;
            this.Logo888.Location = new System.Drawing.Point(648, -2);
            this.Logo888.Name = "Logo888";
            this.Logo888.Size = new System.Drawing.Size(59, 59);
            this.Logo888.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo888.TabIndex = 9;
            this.Logo888.TabStop = false;
            this.Logo888.Visible = false;
            // 
            // Logo
            // 
            this.Logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Logo.BackColor = System.Drawing.Color.White;
            this.Logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Logo.Image = Kernel.Properties.Resources.Branelor;
            this.Logo.Location = new System.Drawing.Point(611, 4);
            this.Logo.Name = "Logo";
            this.Logo.Size = new System.Drawing.Size(93, 49);
            this.Logo.TabIndex = 8;
            this.Logo.TabStop = false;
            this.Logo.Click += new System.EventHandler(this.Logo_Click);
            // 
            // Lbl_Info_Generali
            // 
            this.Lbl_Info_Generali.AutoSize = true;
            this.Lbl_Info_Generali.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Lbl_Info_Generali.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Info_Generali.ForeColor = System.Drawing.Color.Navy;
            this.Lbl_Info_Generali.Location = new System.Drawing.Point(13, 33);
            this.Lbl_Info_Generali.Name = "Lbl_Info_Generali";
            this.Lbl_Info_Generali.Size = new System.Drawing.Size(273, 15);
            this.Lbl_Info_Generali.TabIndex = 7;
            this.Lbl_Info_Generali.Text = "Scegliere il tipo di procedura da eseguire";
            this.Lbl_Info_Generali.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LineaSuperiore
            // 
            this.LineaSuperiore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LineaSuperiore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LineaSuperiore.Location = new System.Drawing.Point(2, 60);
            this.LineaSuperiore.Name = "LineaSuperiore";
            this.LineaSuperiore.Size = new System.Drawing.Size(705, 8);
            this.LineaSuperiore.TabIndex = 5;
            this.LineaSuperiore.TabStop = false;
            // 
            // Btn_Esci
            // 
            this.Btn_Esci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Esci.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Esci.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Esci.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Esci.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Btn_Esci.Location = new System.Drawing.Point(11, 441);
            this.Btn_Esci.Name = "Btn_Esci";
            this.Btn_Esci.Size = new System.Drawing.Size(120, 30);
            this.Btn_Esci.TabIndex = 4;
            this.Btn_Esci.Text = "Esci";
            this.Btn_Esci.UseVisualStyleBackColor = true;
            this.Btn_Esci.Click += new System.EventHandler(this.Btn_Esci_Click);
            // 
            // PannelloBiancoInferiore
            // 
            this.PannelloBiancoInferiore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PannelloBiancoInferiore.BackColor = System.Drawing.Color.White;
            this.PannelloBiancoInferiore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PannelloBiancoInferiore.Controls.Add(this.Btn_Avanti);
            this.PannelloBiancoInferiore.Controls.Add(this.Btn_Indietro);
            this.PannelloBiancoInferiore.Controls.Add(this.LblProdotto);
            this.PannelloBiancoInferiore.Location = new System.Drawing.Point(-4, 426);
            this.PannelloBiancoInferiore.Name = "PannelloBiancoInferiore";
            this.PannelloBiancoInferiore.Size = new System.Drawing.Size(712, 60);
            this.PannelloBiancoInferiore.TabIndex = 10;
            // 
            // Btn_Avanti
            // 
            this.Btn_Avanti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Avanti.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Avanti.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Avanti.Enabled = false;
            this.Btn_Avanti.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Avanti.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Btn_Avanti.Location = new System.Drawing.Point(577, 14);
            this.Btn_Avanti.Name = "Btn_Avanti";
            this.Btn_Avanti.Size = new System.Drawing.Size(120, 30);
            this.Btn_Avanti.TabIndex = 10;
            this.Btn_Avanti.Text = "Avanti >";
            this.Btn_Avanti.UseVisualStyleBackColor = false;
            this.Btn_Avanti.Click += new System.EventHandler(this.Btn_Avanti_Click);
            // 
            // LblProdotto
            // 
            this.LblProdotto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblProdotto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.LblProdotto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblProdotto.ForeColor = System.Drawing.Color.Navy;
            this.LblProdotto.Location = new System.Drawing.Point(142, 18);
            this.LblProdotto.Name = "LblProdotto";
            this.LblProdotto.Size = new System.Drawing.Size(289, 21);
            this.LblProdotto.TabIndex = 0;
            this.LblProdotto.Text = "Prodotto: ArchVISION";
            this.LblProdotto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Indietro
            // 
            this.Btn_Indietro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Indietro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Indietro.Enabled = false;
            this.Btn_Indietro.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Indietro.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Btn_Indietro.Location = new System.Drawing.Point(445, 441);
            this.Btn_Indietro.Name = "Btn_Indietro";
            this.Btn_Indietro.Size = new System.Drawing.Size(120, 30);
            this.Btn_Indietro.TabIndex = 9;
            this.Btn_Indietro.Text = "< Indietro";
            this.Btn_Indietro.UseVisualStyleBackColor = true;
            this.Btn_Indietro.Click += new System.EventHandler(this.Btn_Indietro_Click);
            // 
            // Btn_Introduci
            // 
            this.Btn_Introduci.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Introduci.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Introduci.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Introduci.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Introduci.Location = new System.Drawing.Point(11, 141);
            this.Btn_Introduci.Name = "Btn_Introduci";
            this.Btn_Introduci.Size = new System.Drawing.Size(685, 62);
            this.Btn_Introduci.TabIndex = 1;
            this.Btn_Introduci.Text = "Ho ricevuto via e-mail il codice di autorizzazione e intendo applicarlo attivando questa postazione";
            this.Btn_Introduci.UseVisualStyleBackColor = false;
            this.Btn_Introduci.Click += new System.EventHandler(this.Btn_Introduci_Click);
            // 
            // Btn_Richiedi
            // 
            this.Btn_Richiedi.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Richiedi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Richiedi.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_Richiedi.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Richiedi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Richiedi.Location = new System.Drawing.Point(11, 74);
            this.Btn_Richiedi.Name = "Btn_Richiedi";
            this.Btn_Richiedi.Size = new System.Drawing.Size(685, 62);
            this.Btn_Richiedi.TabIndex = 0;
            this.Btn_Richiedi.Text = "Desidero inviare un nuovo codice di richiesta per questa postazione o cambiare le caratteristiche della licenza attuale ";
            this.Btn_Richiedi.UseVisualStyleBackColor = false;
            this.Btn_Richiedi.Click += new System.EventHandler(this.Btn_Richiedi_Click);
            // 
            // Btn_Log
            // 
            this.Btn_Log.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_Log.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Log.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Log.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Log.Location = new System.Drawing.Point(11, 275);
            this.Btn_Log.Name = "Btn_Log";
            this.Btn_Log.Size = new System.Drawing.Size(685, 62);
            this.Btn_Log.TabIndex = 3;
            this.Btn_Log.Text = "Desidero visualizzare un log cronologico delle licenze utilizzate";
            this.Btn_Log.UseVisualStyleBackColor = false;
            this.Btn_Log.Click += new System.EventHandler(this.Btn_Log_Click);
            // 
            // Btn_Incolla
            // 
            this.Btn_Incolla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Incolla.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_Incolla.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Incolla.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btn_Incolla.Location = new System.Drawing.Point(11, 141);
            this.Btn_Incolla.Name = "Btn_Incolla";
            this.Btn_Incolla.Size = new System.Drawing.Size(685, 62);
            this.Btn_Incolla.TabIndex = 1;
            this.Btn_Incolla.Text = "Copiare il codice di autorizzazione evidenziato nella e-mail ricevuta (Ctrl+C) e incollarla qua premendo questo pulsante";
            this.Btn_Incolla.UseVisualStyleBackColor = true;
            this.Btn_Incolla.Visible = false;
            this.Btn_Incolla.Click += new System.EventHandler(this.Btn_Incolla_Click);
            // 
            // Text_Codice
            // 
            this.Text_Codice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Text_Codice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text_Codice.Location = new System.Drawing.Point(13, 236);
            this.Text_Codice.Name = "Text_Codice";
            this.Text_Codice.Size = new System.Drawing.Size(682, 21);
            this.Text_Codice.TabIndex = 7;
            this.Text_Codice.Text = "Incollare qui il codice ricevuto (Ctrl+V) oppure premere il pulsante superiore ";
            this.Text_Codice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_Codice.Visible = false;
            // 
            // Link_E_Mail_1
            // 
            this.Link_E_Mail_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Link_E_Mail_1.AutoSize = true;
            this.Link_E_Mail_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Link_E_Mail_1.Location = new System.Drawing.Point(502, 399);
            this.Link_E_Mail_1.Name = "Link_E_Mail_1";
            this.Link_E_Mail_1.Size = new System.Drawing.Size(0, 15);
            this.Link_E_Mail_1.TabIndex = 9;
            this.Link_E_Mail_1.TabStop = true;
            this.Link_E_Mail_1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_E_Mail_1_LinkClicked);
            // 
            // Lbl_Pag01_Info_13
            // 
            this.Lbl_Pag01_Info_13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_Pag01_Info_13.AutoSize = true;
            this.Lbl_Pag01_Info_13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Lbl_Pag01_Info_13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Pag01_Info_13.Location = new System.Drawing.Point(12, 400);
            this.Lbl_Pag01_Info_13.Name = "Lbl_Pag01_Info_13";
            this.Lbl_Pag01_Info_13.Size = new System.Drawing.Size(430, 15);
            this.Lbl_Pag01_Info_13.TabIndex = 31;
            this.Lbl_Pag01_Info_13.Text = "Per ulteriori informazioni o personalizzazioni potrete scrivere a  BRANELOR Software";
            this.Lbl_Pag01_Info_13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblInfo_File_Lic_1
            // 
            this.LblInfo_File_Lic_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblInfo_File_Lic_1.AutoSize = true;
            this.LblInfo_File_Lic_1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.LblInfo_File_Lic_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblInfo_File_Lic_1.Location = new System.Drawing.Point(12, 346);
            this.LblInfo_File_Lic_1.Name = "LblInfo_File_Lic_1";
            this.LblInfo_File_Lic_1.Size = new System.Drawing.Size(578, 15);
            this.LblInfo_File_Lic_1.TabIndex = 33;
            this.LblInfo_File_Lic_1.Text = "Qualora abbiate già attivato una 'Licenza in Cloud' su una ulteriore postazione potrete attivarla anche qua";
            this.LblInfo_File_Lic_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblInfo_File_Lic_2
            // 
            this.LblInfo_File_Lic_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblInfo_File_Lic_2.AutoSize = true;
            this.LblInfo_File_Lic_2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.LblInfo_File_Lic_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblInfo_File_Lic_2.Location = new System.Drawing.Point(12, 371);
            this.LblInfo_File_Lic_2.Name = "LblInfo_File_Lic_2";
            this.LblInfo_File_Lic_2.Size = new System.Drawing.Size(389, 15);
            this.LblInfo_File_Lic_2.TabIndex = 34;
            this.LblInfo_File_Lic_2.Text = "copiando semplicemente da essa il file (nascosto) \"ArchVISION RP.lic\"";
            this.LblInfo_File_Lic_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Btn_UpgradeCloud
            // 
            this.Btn_UpgradeCloud.BackColor = System.Drawing.SystemColors.Control;
            this.Btn_UpgradeCloud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_UpgradeCloud.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Btn_UpgradeCloud.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_UpgradeCloud.Location = new System.Drawing.Point(11, 208);
            this.Btn_UpgradeCloud.Name = "Btn_UpgradeCloud";
            this.Btn_UpgradeCloud.Size = new System.Drawing.Size(685, 62);
            this.Btn_UpgradeCloud.TabIndex = 2;
            this.Btn_UpgradeCloud.Text = "Utilizzo una 'Licenza in Cloud' e desidero modificarne le caratteristiche";
            this.Btn_UpgradeCloud.UseVisualStyleBackColor = false;
            this.Btn_UpgradeCloud.Click += new System.EventHandler(this.Btn_UpgradeCloud_Click);
            // 
            // TxtSN_888sp
            // 
            this.TxtSN_888sp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSN_888sp.Location = new System.Drawing.Point(485, 370);
            this.TxtSN_888sp.MaxLength = 13;
            this.TxtSN_888sp.Name = "TxtSN_888sp";
            this.TxtSN_888sp.Size = new System.Drawing.Size(137, 20);
            this.TxtSN_888sp.TabIndex = 7;
            this.TxtSN_888sp.Visible = false;
            this.TxtSN_888sp.TextChanged += new System.EventHandler(this.TxtSN_888sp_TextChanged);
            // 
            // Rb_Licenza_888_Concorrente
            // 
            this.Rb_Licenza_888_Concorrente.AutoSize = true;
            this.Rb_Licenza_888_Concorrente.Checked = true;
            this.Rb_Licenza_888_Concorrente.Location = new System.Drawing.Point(591, 60);
            this.Rb_Licenza_888_Concorrente.Name = "Rb_Licenza_888_Concorrente";
            this.Rb_Licenza_888_Concorrente.Size = new System.Drawing.Size(83, 17);
            this.Rb_Licenza_888_Concorrente.TabIndex = 6;
            this.Rb_Licenza_888_Concorrente.TabStop = true;
            this.Rb_Licenza_888_Concorrente.Text = "Concorrente";
            this.Rb_Licenza_888_Concorrente.UseVisualStyleBackColor = true;
            this.Rb_Licenza_888_Concorrente.Visible = false;
            this.Rb_Licenza_888_Concorrente.CheckedChanged += new System.EventHandler(this.Rb_Licenza_888_Concorrente_CheckedChanged);
            // 
            // Rb_Licenza_888_Per_Dispositivo
            // 
            this.Rb_Licenza_888_Per_Dispositivo.AutoSize = true;
            this.Rb_Licenza_888_Per_Dispositivo.Location = new System.Drawing.Point(366, 60);
            this.Rb_Licenza_888_Per_Dispositivo.Name = "Rb_Licenza_888_Per_Dispositivo";
            this.Rb_Licenza_888_Per_Dispositivo.Size = new System.Drawing.Size(93, 17);
            this.Rb_Licenza_888_Per_Dispositivo.TabIndex = 5;
            this.Rb_Licenza_888_Per_Dispositivo.TabStop = true;
            this.Rb_Licenza_888_Per_Dispositivo.Text = "Per dispositivo";
            this.Rb_Licenza_888_Per_Dispositivo.UseVisualStyleBackColor = true;
            this.Rb_Licenza_888_Per_Dispositivo.Visible = false;
            this.Rb_Licenza_888_Per_Dispositivo.CheckedChanged += new System.EventHandler(this.Rb_Licenza_888_Per_Dispositivo_CheckedChanged);
            // 
            // TxtPIN_888sp
            // 
            this.TxtPIN_888sp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPIN_888sp.Location = new System.Drawing.Point(486, 396);
            this.TxtPIN_888sp.MaxLength = 6;
            this.TxtPIN_888sp.Name = "TxtPIN_888sp";
            this.TxtPIN_888sp.Size = new System.Drawing.Size(89, 20);
            this.TxtPIN_888sp.TabIndex = 8;
            this.TxtPIN_888sp.Visible = false;
            this.TxtPIN_888sp.TextChanged += new System.EventHandler(this.TxtPIN_888sp_TextChanged);
            // 
            // Lbl_SN
            // 
            this.Lbl_SN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_SN.AutoSize = true;
            this.Lbl_SN.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Lbl_SN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Lbl_SN.Location = new System.Drawing.Point(633, 371);
            this.Lbl_SN.Name = "Lbl_SN";
            this.Lbl_SN.Size = new System.Drawing.Size(62, 15);
            this.Lbl_SN.TabIndex = 39;
            this.Lbl_SN.Text = "Num. Lic.:";
            this.Lbl_SN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lbl_SN.Visible = false;
            // 
            // Lbl_PIN
            // 
            this.Lbl_PIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_PIN.AutoSize = true;
            this.Lbl_PIN.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Lbl_PIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Lbl_PIN.Location = new System.Drawing.Point(664, 397);
            this.Lbl_PIN.Name = "Lbl_PIN";
            this.Lbl_PIN.Size = new System.Drawing.Size(27, 15);
            this.Lbl_PIN.TabIndex = 40;
            this.Lbl_PIN.Text = "pin:";
            this.Lbl_PIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Lbl_PIN.Visible = false;
            // 
            // Form_Licenze
            // 
            this.AcceptButton = this.Btn_Richiedi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Esci;
            this.ClientSize = new System.Drawing.Size(704, 485);
            this.Controls.Add(this.Lbl_PIN);
            this.Controls.Add(this.Lbl_SN);
            this.Controls.Add(this.TxtPIN_888sp);
            this.Controls.Add(this.Rb_Licenza_888_Per_Dispositivo);
            this.Controls.Add(this.Rb_Licenza_888_Concorrente);
            this.Controls.Add(this.TxtSN_888sp);
            this.Controls.Add(this.Btn_UpgradeCloud);
            this.Controls.Add(this.LblInfo_File_Lic_2);
            this.Controls.Add(this.LblInfo_File_Lic_1);
            this.Controls.Add(this.Link_E_Mail_1);
            this.Controls.Add(this.Lbl_Pag01_Info_13);
            this.Controls.Add(this.Text_Codice);
            this.Controls.Add(this.Btn_Log);
            this.Controls.Add(this.Btn_Indietro);
            this.Controls.Add(this.Btn_Introduci);
            this.Controls.Add(this.Btn_Richiedi);
            this.Controls.Add(this.Btn_Esci);
            this.Controls.Add(this.PannelloBiancoSuperiore);
            this.Controls.Add(this.PannelloBiancoInferiore);
            this.Controls.Add(this.Btn_Incolla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Licenze";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRANELOR Software - Configuratore licenze";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Licenze_Load);
            this.PannelloBiancoSuperiore.ResumeLayout(false);
            this.PannelloBiancoSuperiore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Logo888)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            this.PannelloBiancoInferiore.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }




        #region Qui ci sono le procedure di controllo relative della licenza in Cloud
        /// <summary>
        /// FTP client for the per-account license files, plus the static routines that use it. Each
        /// instance holds host and credentials and reuses one request, response and stream field
        /// across calls. StatoLicenza awaits each of its tasks before starting the next on the same
        /// instance. Static fields hold the splash form, a timer, and error and report texts shared
        /// by all calls.
        /// </summary>
        public class ftp
        {
            /// <summary>
            /// Splash form shared by StatoLicenza and TimerLicenza; StatoLicenza creates a new one
            /// when an earlier run has disposed it.
            /// </summary>
            public static Kernel.Form_SplashScreen form_SplashScreen = new Kernel.Form_SplashScreen();
            public const string Licenze_Tecnologia = @"ftp://";
            public const string Licenze_Dominio = @"203.0.113.10";
            /// <summary>
            /// Cartella_Principale, Licenze_Cartella_Prodotto and an account id make up the account
            /// folder (see Componi_Cartella). The file constants begin with '/' so they can be
            /// appended directly. The build and notification files climb one and two levels above
            /// the folder with "..".
            /// </summary>
            public const string Cartella_Principale = @"www.cloudlicense.example";
            public const string Licenze_Cartella_Prodotto = @"/licenze//";
            public const string Licenze_File_Licenze = @"/licenze.txt";
            public const string Licenze_Contatore = @"/contatore.txt";
            public const string Licenze_Esclusioni = @"/esclusioni.txt";
            public const string Licenze_Password = @"/password.txt";
            public const string Licenze_Build = @"/../build_23.txt";
            public const string Licenze_Log = @"/log.txt";
            public const string Licenze_File_Notifiche = @"/../../notifiche/ita/notifica.txt";

            private string host { get; set; }
            private string user { get; set; }
            private string pass { get; set; }

            private FtpWebRequest ftpRequest;
            private FtpWebResponse ftpResponse;
            private Stream ftpStream;

            /// <summary>
            /// Opening the upload stream is tried up to Tentativi + 1 times, that is 31.
            /// </summary>
            private int Tentativi = 30;
            /// <summary>
            /// Reads make one Read call into a buffer of this size, so at most 8192 bytes of a
            /// remote file are seen. On success the decoded string is always 8192 characters long,
            /// with NUL characters wherever no byte arrived.
            /// </summary>
            private int bufferSize = 8192;

            /// <summary>
            /// Each flag allows one silent retry and is never cleared, so an instance retries
            /// silently only on its first read failure and its first write failure.
            /// </summary>
            private bool SecondoTentativoLettura = false; private bool SecondotentativoScrittura = false;
            /// <summary>
            /// StatoLicenza replaces this with a new timer on each run that finds a license with a
            /// matching version; TimerLicenza hides the splash when it fires.
            /// </summary>
            public static System.Windows.Forms.Timer Tm_Lic = new System.Windows.Forms.Timer();

            /// <summary>
            /// Cleared by TimerLicenza and Evento_Chiusura, and whenever StatoLicenza closes the
            /// splash after a connection error.
            /// </summary>
            public static bool DialogoVisibile = false;
            /// <summary>
            /// Localized text of the last cloud problem. StatoLicenza and Calcola_Giorni set it;
            /// Evento_Chiusura clears it first and copies it to the clipboard when it fails.
            /// </summary>
            public static string CodiceErroreCon = "";
            /// <summary>
            /// Evaluated once, when the class is first used; Form_Licenze_Load assigns it again
            /// after loading the language tables.
            /// </summary>
            public static string Errore_Cloud = Kernel_Lingua.cl.Str(4650);
            /// <summary>
            /// When a log line is added, the old log keeps at most 39 lines ahead of its "---"
            /// section (see the trimming in StatoLicenza and Evento_Chiusura).
            /// </summary>
            public static int QtaMaxRighiLog = 38;
            /// <summary>
            /// Report text of the last StatoLicenza run; Leggi_Log puts it above the remote log.
            /// </summary>
            public static string StatoLicenzaAttiva = "";


            /// <summary>
            /// hostIP must include the scheme, because requests are built as host + "/" + path; the
            /// credentials are fixed for every instance.
            /// </summary>
            public ftp(string hostIP)
            {
                host = hostIP;
                user = "FTP_USER_PLACEHOLDER";
                pass = "FTP_PASSWORD_PLACEHOLDER";
            }
            /// <summary>
            /// Returns the FTP timeout in milliseconds from the first line of TimeOut.Txt in
            /// Prg_Path, creating the file with 15000 when it is absent. Non-numeric content or an
            /// I/O error gives 15000. An empty file makes ReadLine return null, which
            /// Convert.ToInt32 turns into 0.
            /// </summary>
            public static int LeggiTimeOut()
            {
                string wTimeOutTmp = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "TimeOut.Txt";
                int wTimeOut = 15000;
                try
                {
                    if (!System.IO.File.Exists(wTimeOutTmp))
                    {
                        StreamWriter f_2 = new StreamWriter(wTimeOutTmp);
                        f_2.WriteLine(wTimeOut.ToString()); f_2.Close(); f_2.Dispose();
                        System.Windows.Forms.Application.DoEvents();
                    }
                    if (System.IO.File.Exists(wTimeOutTmp))
                    {
                        StreamReader objReader = new StreamReader(wTimeOutTmp);
                        wTimeOut = System.Convert.ToInt32(objReader.ReadLine());
                        objReader.Close(); objReader.Dispose();
                    }
                }
                catch
                {
                    wTimeOut = 15000;
                }
                return wTimeOut;
            }

            /// <summary>
            /// Downloads a remote file as ASCII text; a success also resets the registry value
            /// "Sdoppia Monitor" to "0". On failure, offline mode returns "" at once. The first
            /// failure retries once, appending a dot to Lbl. After that, non-User licenses get a
            /// stop message, the application exits and "Dominio" is returned. Otherwise the user
            /// may retry as often as wanted, or give up and get "". ErrCld is a tag copied into
            /// error texts.
            /// </summary>
            public string Leggi_Testo_Da_Dominio(string remoteFile, string ErrCld, Form form_SplashScreen, Label Lbl)
            {
                string result = "";
                try
                {
                    System.Windows.Forms.Application.DoEvents();
                    ftpRequest = (FtpWebRequest)WebRequest.Create(host + "/" + remoteFile);
                    ftpRequest.UsePassive = true;
                    ftpRequest.KeepAlive = false;
                    ftpRequest.Timeout = LeggiTimeOut();
                    ftpRequest.Credentials = new NetworkCredential(user, pass);
                    ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                    System.Windows.Forms.Application.DoEvents();
                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    System.Windows.Forms.Application.DoEvents();
                    ftpStream = ftpResponse.GetResponseStream();
                    byte[] wBytes = new byte[bufferSize];
                    // A single Read may return fewer bytes than the file holds; the rest of the
                    // buffer stays zero.
                    ftpStream.Read(wBytes, 0, bufferSize);
                    System.Windows.Forms.Application.DoEvents();
                    try
                    {
                        result = System.Text.Encoding.ASCII.GetString(wBytes);
                    }
                    catch (Exception exx)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon = exx.ToString() + "\n\n" + Kernel_Lingua.cl.Str(4651) + ErrCld + "\n\n" + ftp.Errore_Cloud; return "";
                    }
                    ftpStream.Close(); ftpResponse.Close(); ftpRequest = null;
                    KernelDichiarazioni.Dichiarazioni_Globali.RkParametri.SetValue("Sdoppia Monitor", "0");
                }
                catch (Exception ex)
                {
                    // With offline mode already set, failures return "" with no retry and no
                    // message.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.LicenzaOffLine) return "";
                    if (!SecondoTentativoLettura)
                    {
                        SecondoTentativoLettura = true;
                        Lbl.Text += "."; ; return result = Leggi_Testo_Da_Dominio(remoteFile, ErrCld, form_SplashScreen, Lbl);
                    }
                    if (form_SplashScreen != null) form_SplashScreen.TopMost = false;
                    // Any usage type other than User, including an empty one, ends the application
                    // here. ErroreCon and the validity text are cleared before the message.
                    if (Form_Licenze.TipoUtilizzo != "User")
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon = ""; result = ""; KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = "";
                        MessageBox.Show("Attenzione!" + "\n\n" +
                                                "Questa applicazione è stata inizializzata per essere utilizzata con la tecnologia e la gestione delle 'Licenze in Cloud' (On Line)" + "\n\n" +
                                                "Spiacenti ma in questo istante non è stato possibile connettersi alla rete Internet per poter usufruire appieno di tale tecnologia." + "\n\n" +
                                                "Per poter proseguire si rende necessario riattivare una connessione ad Internet." + "\n\n" +
                                                "Questa licenza 'NON è di tipo Professionale' di conseguenza essa non può essere avviata in modalità 'Off Line'" + "\n\n" +
                                                "Per supporto, informazioni o modifiche alla tecnologia della licenza attuale potrete contattare" + "\n\n" +
                                                "Azienda: SolraDex" + "\n" + "Telefono: " + BIM.IO_BIM.Rif_Tel + "\n" + "E-mail: " + BIM.IO_BIM.Indirizzo_E_Mail + "\n\n" +
                                                "NON è possibile proseguire in questo istante nell'impiego di questa applicazione!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        Application.Exit(); ErrCld = "Dominio"; return "Dominio";
                    }
                    // For exceptions with this HResult, a successful general web test turns
                    // authorization off for the session and returns "Dominio", which StatoLicenza
                    // treats as a full grant.
                    if (ex.HResult.ToString() == "-2146233079")
                    {
                        if (TestWeb()) { BIM.IO_BIM.Prodotto_Da_Autorizzare = false; ErrCld = "Dominio"; return "Dominio"; }
                    }
                    // Yes retries through recursion, with no limit on the number of rounds. No
                    // records the error in ErroreCon, which callers check, and returns "".
                    if (MessageBox.Show(ex.Message.ToString() + "\n\n" + Errore_Cloud + "\n\n" + Kernel_Lingua.cl.Str(4652), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (form_SplashScreen != null) form_SplashScreen.TopMost = true;
                        Lbl.Text = Kernel_Lingua.cl.Str(4653); ; return result = Leggi_Testo_Da_Dominio(remoteFile, ErrCld, form_SplashScreen, Lbl);
                    }
                    else
                    {
                        if (form_SplashScreen != null) form_SplashScreen.TopMost = true;
                        KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon = Kernel_Lingua.cl.Str(4654) + ErrCld + "\n\n" + Errore_Cloud;
                        result = KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon;
                        result = "";

                        // Only StatoLicenza's read of the terms file passes "CxLt501". For it, a
                        // No answer switches to offline mode and counts offline starts in the
                        // registry value "Sdoppia Monitor". Stored values 0 to 30 each grant a
                        // start with every module: a stored 28 becomes 29 and the message shows 2
                        // left. From 31 on, the validity text is set to text 4656 and no modules
                        // are granted.
                        if (ErrCld == "CxLt501")
                        {
                            KernelDichiarazioni.Dichiarazioni_Globali.LicenzaOffLine = true;

                            int TmpSdM = 0;
                            int TmpContaDirettive = 31;
                            try
                            {
                                TmpSdM = KernelDichiarazioni.Dichiarazioni_Globali.Stringa_in_ValoreIntero(KernelDichiarazioni.Dichiarazioni_Globali.RkParametri.GetValue("Sdoppia Monitor", "").ToString());

                                if (form_SplashScreen != null) form_SplashScreen.TopMost = false;
                                if (TmpSdM >= TmpContaDirettive)
                                {
                                    string wTmpSdM = Kernel_Lingua.cl.Str(4655);
                                    KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = Kernel_Lingua.cl.Str(4656);
                                    KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon = Kernel_Lingua.cl.Str(4656);
                                    MessageBox.Show(wTmpSdM, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                                else
                                {
                                    TmpSdM++;
                                    KernelDichiarazioni.Dichiarazioni_Globali.RkParametri.SetValue("Sdoppia Monitor", TmpSdM.ToString());
                                    MessageBox.Show(Kernel_Lingua.cl.Str(4657) + (TmpContaDirettive - TmpSdM).ToString() + " " + Kernel_Lingua.cl.Str(4658).Trim(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = "";
                                    KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = true;
                                    KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = true;
                                    KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = true;
                                    BIM.IO_BIM.Prodotto_Da_Autorizzare = false; //18.09.2023
                                }

                            }
                            catch (Exception exx)
                            {
                                // An exception while reading or writing the registry counter shows
                                // message 4659 and ends the application.
                                if (form_SplashScreen != null) form_SplashScreen.TopMost = false;
                                MessageBox.Show(Kernel_Lingua.cl.Str(4659) + "\n\n" + exx.Message, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                Application.Exit();
                            }



                        }
                    }
                }
                return result;
            }



            /// <summary>
            /// Returns whether a fixed public web page answers with at least one line, using the
            /// default proxy; any exception returns false.
            /// </summary>
            private static bool TestWeb()
            {
                try
                {
                    WebRequest req = WebRequest.Create("http://www.autodesk.com");
                    WebProxy myProxy = new WebProxy("myproxy", 80);
                    myProxy.BypassProxyOnLocal = true;
                    req.Proxy = WebProxy.GetDefaultProxy();
                    StreamReader objReader = new StreamReader(req.GetResponse().GetResponseStream());
                    string webc = objReader.ReadLine();
                    if (webc != null) return true;
                }
                catch (Exception ex)
                {
                }
                return false;
            }

            /// <summary>
            /// Joins the main folder, the product folder and the trimmed account id. "name@host"
            /// gives Cartella_Principale + "/licenze//name@host", to which file constants such as
            /// "/licenze.txt" are appended.
            /// </summary>
            public static string Componi_Cartella(string Txt_ID_Cliente)
            {
                string Testo_Da_Scrivere = Cartella_Principale + Licenze_Cartella_Prodotto + Txt_ID_Cliente.Trim();
                return Testo_Da_Scrivere;
            }

            /// <summary>
            /// Holds the account folder and the active seat count for StatoLicenza, so the task
            /// lambdas share one object for both.
            /// </summary>
            internal sealed class Dati_Cloud
            {
                public string Cartella_Utente; public int I_Licenze_Attive;
            }

            /// <summary>
            /// Builds the license report on the splash form and, for cloud accounts, checks expiry
            /// and seats on the host. With Incrementa it can also take a seat and log a start. It
            /// is async void: the caller regains control at the first await and cannot observe its
            /// end or its exceptions. Results go to StatoLicenzaAttiva, CodiceErroreCon,
            /// Stato_Validità_Licenza and the module flags. There are three paths: authorization
            /// off, local license (ZXUNJKM marker), and cloud account.
            /// </summary>
            public static async void StatoLicenza(bool Incrementa)
            {
                Dati_Cloud go = new Dati_Cloud();
                string PrgRichiamato = Kernel_Lingua.cl.Str(4660); string DescLic = Kernel_Lingua.cl.Str(4661);
                string Modalita = ""; string Testo_Report = "";
                string CodProdVerFile = ""; string _ParamKey = "ZXUNJKM";
                go.Cartella_Utente = ""; string wI_Qta = ""; int I_Qta = 0; string Mod_Eroga = ""; string DataScadenza = "";
                int wGiorno_Scadenza = -1; int Giorno = 0; int Mese = 0; int Anno = 0;
                string Licenze_Attive = ""; go.I_Licenze_Attive = 0; bool EsitoLettura = false;
                string Build = ""; string Notifica = ""; string DaEscludereNot = ""; string Mail_di_Riferimento = "";

                // Clears the validity text, ErroreCon and CodiceProdotto; LeggiFileLic below fills
                // CodiceProdotto again.
                Azzera_Variabili_Cloud();
                if (form_SplashScreen.IsDisposed) { form_SplashScreen = new Kernel.Form_SplashScreen(); }
                form_SplashScreen.Visible = false;
                form_SplashScreen.Show(); //21.06.2023
                form_SplashScreen.Lbl_Info_Licenza.Visible = true;
                form_SplashScreen.Lbl_01.Visible = true;
                form_SplashScreen.Lbl_02.Visible = true;
                form_SplashScreen.LblInfo.Visible = true;
                form_SplashScreen.Btn_Prosegui.Visible = true;
                form_SplashScreen.Lbl_Giorni_Rimanenti.Visible = true;
                form_SplashScreen.Refresh();
                form_SplashScreen.Lbl_Info_Licenza.Text = "\n " + Kernel_Lingua.cl.Str(4662);
                form_SplashScreen.UseWaitCursor = true;

                // Without a license file nothing is checked, no seat is taken, and the report
                // holds text 4663.
                if (!System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic))
                {
                    Testo_Report = Kernel_Lingua.cl.Str(4663);
                    Incrementa = false; EsitoLettura = true;
                }
                else
                {
                    // The code is read and passed to VerificaChiave and VerificaLicenza, so
                    // TipoUtilizzo, the module flags and QtaEntitàGestibili are set before the
                    // report is built.
                    string TestoLicenza = Form_Licenze.LeggiFileLic(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic);
                    Form_Licenze.VerificaChiave(TestoLicenza, KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path);
                    Form_Licenze.VerificaLicenza(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic);

                    // Characters 13-14 hold the version, compared with VersioneVerifica below.
                    string wVer = TestoLicenza.Substring(13, 2);

                    #region Dettagli
                    CodProdVerFile = "";
                    try { CodProdVerFile = TestoLicenza.Substring(21, 4); }
                    catch { }
                    // Codes without "clcs" at 21-24 must match VersioneVerifica. A mismatch
                    // reports it, takes no seat and returns before the timer is created.
                    if (CodProdVerFile != "clcs" && BIM.IO_BIM.VersioneVerifica != wVer)
                    {
                        form_SplashScreen.Cursor = System.Windows.Forms.Cursors.Default;
                        form_SplashScreen.UseWaitCursor = false;
                        Incrementa = false; //non ho rispettuo la versione!
                        EsitoLettura = true;
                        CodiceErroreCon = Kernel_Lingua.cl.Str(4705); KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = Kernel_Lingua.cl.Str(4705);
                        form_SplashScreen.Lbl_Info_Licenza.Text = Kernel_Lingua.cl.Str(3458) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3457) + " SolraDex " + BIM.IO_BIM.Rif_Tel + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(3434);
                        form_SplashScreen.Lbl_Info_Licenza.Refresh();
                        return;
                    }
                    #endregion

                    #region AGGIORNAMENTO AUTOMATICO DI SPED 11
                    // A plain 15-character code gets the usage letter, module fields and default
                    // seat fields appended in '|'-separated form; a User Pro code, for example,
                    // gains "|UCO|M0|P1|1|0|-|0". Its characters 21-24, "0|P1" in that example,
                    // match none of the markers, so PrgRichiamato stays 4660 and the ZXUNJKM
                    // marker applies further down.
                    if (TestoLicenza.Length == 15)
                    {
                        CodProdVerFile = "trss"; PrgRichiamato = Kernel_Lingua.cl.Str(4660);
                        if (Form_Licenze.TipoUtilizzo == "Trial") { DescLic = Kernel_Lingua.cl.Str(4664); TestoLicenza += "|TCO"; }
                        else if (Form_Licenze.TipoUtilizzo == "User") { TestoLicenza += "|UCO"; }
                        else if (Form_Licenze.TipoUtilizzo == "Edu") { TestoLicenza += "|ECO"; } //Edu
                        else { TestoLicenza += "|DCO"; }
                        if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Full | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_All) TestoLicenza += "|M1"; else TestoLicenza += "|M0";
                        if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Full | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_All) TestoLicenza += "|P1"; else TestoLicenza += "|P0";
                        TestoLicenza += "|" + "1"; //I_Qta
                        TestoLicenza += "|" + "0"; //21.09.2023
                        TestoLicenza += "|" + "-";
                        TestoLicenza += "|" + "0";
                        KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = "";
                        try
                        {
                            _ParamKey = TestoLicenza.Substring(15).Trim();
                        }
                        catch
                        {
                            _ParamKey = "ZXUNJKM";
                        }

                    }
                    // An 18-character code gets the same treatment, plus an IFC field, and MEP_IFC
                    // and Pro_IFC also count towards the M and P flags.
                    if (TestoLicenza.Length == 18)
                    {
                        CodProdVerFile = "trss"; PrgRichiamato = Kernel_Lingua.cl.Str(4660);
                        if (Form_Licenze.TipoUtilizzo == "Trial") { DescLic = Kernel_Lingua.cl.Str(4664); TestoLicenza += "|TCO"; }
                        else if (Form_Licenze.TipoUtilizzo == "User") { TestoLicenza += "|UCO"; }
                        else if (Form_Licenze.TipoUtilizzo == "Edu") { TestoLicenza += "|ECO"; } //Edu
                        else { TestoLicenza += "|DCO"; }
                        if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Full | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_All | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP_IFC) TestoLicenza += "|M1"; else TestoLicenza += "|M0";
                        if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Full | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_All | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro_IFC) TestoLicenza += "|P1"; else TestoLicenza += "|P0";
                        if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_IFC | TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_All) TestoLicenza += "|I1"; else TestoLicenza += "|I0";
                        TestoLicenza += "|" + "1"; //I_Qta
                        TestoLicenza += "|" + "0"; //21.09.2023
                        TestoLicenza += "|" + "-";
                        TestoLicenza += "|" + "0";
                        KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = "";
                        try
                        {
                            _ParamKey = TestoLicenza.Substring(18).Trim();
                        }
                        catch
                        {
                            _ParamKey = "ZXUNJKM";
                        }

                    }

                    // Characters 21-24 name the kind of code: "trss", "clcs" or "clss" choose a
                    // report label, and the text from index 25 becomes the account. For a
                    // 25-character "clcs" code followed by "name@host", _ParamKey becomes
                    // "name@host". Shorter text throws here and keeps the earlier values.
                    try
                    {
                        CodProdVerFile = TestoLicenza.Substring(21, 4);
                        if (CodProdVerFile.Trim() != "    ")
                        {
                            if (CodProdVerFile == "trss") PrgRichiamato = Kernel_Lingua.cl.Str(4665);
                            if (CodProdVerFile == "clcs") PrgRichiamato = Kernel_Lingua.cl.Str(4666);
                            if (CodProdVerFile == "clss") PrgRichiamato = Kernel_Lingua.cl.Str(4667);
                            _ParamKey = TestoLicenza.Substring(25).Trim();
                        }
                        else
                        {
                            PrgRichiamato = Kernel_Lingua.cl.Str(4660);
                        }
                    }
                    catch { }
                    #endregion
                    // Text 4660 means none of the three markers was found, so the code is a local
                    // license and the ZXUNJKM marker replaces any account.
                    if (PrgRichiamato == Kernel_Lingua.cl.Str(4660)) _ParamKey = "ZXUNJKM";

                    #region Stato della licenzza
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "it-IT") Testo_Report = "Software Computi in Cloud " + Kernel_Lingua.cl.Str(3419).ToLower() + "\n";
                    else Testo_Report = "Computi in Cloud " + Kernel_Lingua.cl.Str(3419).ToLower() + "\n";

                    if (Form_Licenze.TipoUtilizzo == "Trial")
                    {

                        DescLic = Kernel_Lingua.cl.Str(4664);

                        // A trial whose count is still 0 gets it from characters 9 and 11, using
                        // the same letter table as VerificaChiave.
                        if (Form_Licenze.QtaEntitàGestibili == 0)
                        {
                            string wChiarperQta = TestoLicenza.Substring(9, 1);
                            string wChiave = TestoLicenza.Substring(11, 1);
                            if (wChiarperQta == "a") wChiarperQta = "0";
                            if (wChiarperQta == "b") wChiarperQta = "1";
                            if (wChiarperQta == "c") wChiarperQta = "2";
                            if (wChiarperQta == "d") wChiarperQta = "3";
                            if (wChiarperQta == "e") wChiarperQta = "4";
                            if (wChiarperQta == "f") wChiarperQta = "5";
                            if (wChiarperQta == "g") wChiarperQta = "6";
                            if (wChiarperQta == "h") wChiarperQta = "7";
                            if (wChiarperQta == "k") wChiarperQta = "8";
                            if (wChiarperQta == "i") wChiarperQta = "9";
                            if (wChiave == "a") wChiave = "0";
                            if (wChiave == "b") wChiave = "1";
                            if (wChiave == "c") wChiave = "2";
                            if (wChiave == "d") wChiave = "3";
                            if (wChiave == "e") wChiave = "4";
                            if (wChiave == "f") wChiave = "5";
                            if (wChiave == "g") wChiave = "6";
                            if (wChiave == "h") wChiave = "7";
                            if (wChiave == "k") wChiave = "8";
                            if (wChiave == "i") wChiave = "9";
                            Form_Licenze.QtaEntitàGestibili = Convert.ToInt32(wChiarperQta + wChiave);

                        }

                        Testo_Report += Kernel_Lingua.cl.Str(4668);

                        Testo_Report += Kernel_Lingua.cl.Str(4669) + " " + Form_Licenze.QtaEntitàGestibili.ToString() + " " + Kernel_Lingua.cl.Str(4670) + "\n";

                    }
                    else if (Form_Licenze.TipoUtilizzo == "User")
                    {
                        Testo_Report += Kernel_Lingua.cl.Str(4671) + "\n";
                    }
                    else if (Form_Licenze.TipoUtilizzo == "Edu")
                    {
                        Testo_Report += Kernel_Lingua.cl.Str(4672) + "\n";
                    }
                    else if (Form_Licenze.TipoUtilizzo == "Dealer")
                    {
                        Testo_Report += Kernel_Lingua.cl.Str(4673) + "\n";
                    }
                    else
                    {
                        Testo_Report += Kernel_Lingua.cl.Str(4674) + "\n";
                        CodiceErroreCon = Kernel_Lingua.cl.Str(4675);
                    }
                    #endregion

                    #region Gestione del Timer x prolungare il Logo iniziale in caso di lungaggini della procedura
                    string Testo_Log = "";
                    // A 25-second timer releases the splash through TimerLicenza if the checks
                    // below take longer than that.
                    Tm_Lic = new System.Windows.Forms.Timer();
                    Tm_Lic.Enabled = true;
                    Tm_Lic.Interval = 25000;
                    Tm_Lic.Tick += new System.EventHandler(TimerLicenza);
                    Tm_Lic.Start();
                    #endregion

                    // With authorization off, the report lists the modules named by the code's
                    // prefix, and no host is contacted.
                    if (!BIM.IO_BIM.Prodotto_Da_Autorizzare)
                    {
                        Testo_Report = "Computi in Cloud - " + Kernel_Lingua.cl.Str(4676) + ".\n\n" + Kernel_Lingua.cl.Str(4677) + " ";
                        form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;

                        if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro) Testo_Report += Kernel_Lingua.cl.Str(4678) + " \"PRO\" " + Kernel_Lingua.cl.Str(4679) + "\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP) Testo_Report += Kernel_Lingua.cl.Str(4678) + " \"MEP\" " + Kernel_Lingua.cl.Str(4679) + "\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Full) Testo_Report += Kernel_Lingua.cl.Str(4680) + " \"Pro\" " + Kernel_Lingua.cl.Str(4681) + " \"MEP\" " + Kernel_Lingua.cl.Str(4682) + ".\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP_IFC) Testo_Report += Kernel_Lingua.cl.Str(4680) + " \"IFC\" " + Kernel_Lingua.cl.Str(4681) + " \"MEP\" " + Kernel_Lingua.cl.Str(4682) + ".\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro_IFC) Testo_Report += Kernel_Lingua.cl.Str(4680) + " \"IFC\" " + Kernel_Lingua.cl.Str(4681) + " \"PRO\" " + Kernel_Lingua.cl.Str(4682) + ".\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_All) Testo_Report += Kernel_Lingua.cl.Str(4680) + " \"Pro, MEP\" " + Kernel_Lingua.cl.Str(4681) + " \"IFC\" " + Kernel_Lingua.cl.Str(4682) + ".\n";
                        else Testo_Report += Kernel_Lingua.cl.Str(4683) + ".\n";
                        Testo_Report += "\n" + Kernel_Lingua.cl.Str(4684);

                        EsitoLettura = true;
                    }
                    else if (_ParamKey == "ZXUNJKM")
                    {
                        // Local license: the module text comes from the prefix, and trials expire
                        // 30 days after the license file was last written.
                        if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro) Testo_Report += Kernel_Lingua.cl.Str(4678) + " \"PRO\" " + Kernel_Lingua.cl.Str(4679) + "\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP) Testo_Report += Kernel_Lingua.cl.Str(4678) + " \"MEP\" " + Kernel_Lingua.cl.Str(4679) + "\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_IFC) Testo_Report += Kernel_Lingua.cl.Str(4678) + " \"IFC\" " + Kernel_Lingua.cl.Str(4679) + "\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Full) Testo_Report += Kernel_Lingua.cl.Str(4680) + " \"Pro\" " + Kernel_Lingua.cl.Str(4681) + " \"MEP\" " + Kernel_Lingua.cl.Str(4682) + ".\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_MEP_IFC) Testo_Report += Kernel_Lingua.cl.Str(4680) + " \"IFC\" " + Kernel_Lingua.cl.Str(4681) + " \"MEP\" " + Kernel_Lingua.cl.Str(4682) + ".\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_Pro_IFC) Testo_Report += Kernel_Lingua.cl.Str(4680) + " \"IFC\" " + Kernel_Lingua.cl.Str(4681) + " \"PRO\" " + Kernel_Lingua.cl.Str(4682) + ".\n";
                        else if (TestoLicenza.ToLower().Substring(0, 3) == BIM.IO_BIM.Prefisso_All) Testo_Report += Kernel_Lingua.cl.Str(4680) + " \"Pro, MEP\" " + Kernel_Lingua.cl.Str(4681) + " \"IFC\" " + Kernel_Lingua.cl.Str(4682) + ".\n";
                        else Testo_Report += Kernel_Lingua.cl.Str(4683) + ".\n";
                        if (Form_Licenze.TipoUtilizzo == "Trial")
                        {

                            try
                            {
                                // Example: a file written 10 days ago makes Calcola_Giorni return
                                // −10; adding 30 gives 20 days left, and CalcolaData(20) shows the
                                // date 19 days from today.
                                DateTime _keyDateTime = System.IO.File.GetLastWriteTime(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic);
                                Giorno = System.Convert.ToInt32(_keyDateTime.Day);
                                Mese = System.Convert.ToInt32(_keyDateTime.Month);
                                Anno = System.Convert.ToInt32(_keyDateTime.Year);
                                wGiorno_Scadenza = Calcola_Giorni(Giorno, Mese, Anno) + 30;
                                DataScadenza = CalcolaData(wGiorno_Scadenza);

                            }
                            catch
                            {
                                wGiorno_Scadenza = 0;
                            }
                            if (wGiorno_Scadenza == 1) { Testo_Report += Kernel_Lingua.cl.Str(4694) + " " + DescLic + " (" + Kernel_Lingua.cl.Str(4695) + " " + DataScadenza + ")"; Testo_Report += "\n" + Kernel_Lingua.cl.Str(4696); }
                            else if (wGiorno_Scadenza < 1) { Testo_Report += Kernel_Lingua.cl.Str(4694) + " " + DescLic + " (" + Kernel_Lingua.cl.Str(4697) + " " + DataScadenza + ")"; Testo_Report += "\n" + Kernel_Lingua.cl.Str(4698); }
                            else { Testo_Report += Kernel_Lingua.cl.Str(4694) + " " + DescLic + " (" + Kernel_Lingua.cl.Str(4695) + " " + DataScadenza + ")"; Testo_Report += "\n" + Kernel_Lingua.cl.Str(4699) + " " + wGiorno_Scadenza.ToString() + " " + Kernel_Lingua.cl.Str(4700) + "."; }

                            form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;


                            // Fewer than 20 days shows a countdown label: green, blue below 10,
                            // red below 5. Zero or fewer marks the license expired, sets the
                            // validity text and takes no seat.
                            if (wGiorno_Scadenza < 20)
                            {
                                if (wGiorno_Scadenza == 1)
                                {
                                    form_SplashScreen.Lbl_Giorni_Rimanenti.Text = Kernel_Lingua.cl.Str(4701) + "!";
                                }
                                else if (wGiorno_Scadenza < 1)
                                {
                                    form_SplashScreen.Lbl_Giorni_Rimanenti.Text = Kernel_Lingua.cl.Str(4702) + "!";
                                }
                                else
                                {
                                    form_SplashScreen.Lbl_Giorni_Rimanenti.Text = Kernel_Lingua.cl.Str(4699) + " " + wGiorno_Scadenza.ToString() + " " + Kernel_Lingua.cl.Str(4700) + "!";
                                }
                                form_SplashScreen.Lbl_Giorni_Rimanenti.ForeColor = System.Drawing.Color.Green;
                                if (wGiorno_Scadenza < 10) form_SplashScreen.Lbl_Giorni_Rimanenti.ForeColor = System.Drawing.Color.Blue;
                                if (wGiorno_Scadenza < 5) form_SplashScreen.Lbl_Giorni_Rimanenti.ForeColor = System.Drawing.Color.Red;
                                if (wGiorno_Scadenza <= 0)
                                {
                                    form_SplashScreen.Lbl_Giorni_Rimanenti.Text = Kernel_Lingua.cl.Str(4702) + "!";
                                    form_SplashScreen.Lbl_Giorni_Rimanenti.ForeColor = System.Drawing.Color.Red;
                                    form_SplashScreen.Btn_Prosegui.Text = Kernel_Lingua.cl.Str(4703);
                                    CodiceErroreCon = Kernel_Lingua.cl.Str(4704);
                                    KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = Kernel_Lingua.cl.Str(4704) + "!";
                                    Incrementa = false;
                                    EsitoLettura = true;
                                }
                            }
                        }
                        else Testo_Report += Kernel_Lingua.cl.Str(4685);
                        EsitoLettura = true;
                    }
                    else
                    {

                        // Cloud account: the terms, counter and log files are read from the
                        // account folder on the host.
                        Testo_Report += Kernel_Lingua.cl.Str(4677) + " ";
                        form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                        var ftpClient = Form_Licenze.Istanza_Dominio();
                        form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;

                        // A connection error already held in ErroreCon closes the splash and skips
                        // every remote check.
                        if (KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon != "")
                        {
                            form_SplashScreen.Close(); form_SplashScreen.Dispose(); DialogoVisibile = false;
                            CodiceErroreCon = Kernel_Lingua.cl.Str(4686);
                        }
                        else
                        {
                            go.Cartella_Utente = ftp.Componi_Cartella(_ParamKey);

                            if (_ParamKey == "ZXUNJKM") Testo_Report += " " + Kernel_Lingua.cl.Str(4687);



                            // In offline mode nothing is read; the report says so and the method
                            // returns with the timer stopped.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.LicenzaOffLine)
                            {
                                EsitoLettura = false;
                                form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report + "\n" + Kernel_Lingua.cl.Str(4688);
                                CodiceErroreCon = Kernel_Lingua.cl.Str(4689);
                                Tm_Lic.Stop();
                                return;
                            }

                            form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;

                            // The terms file licenze.txt is read with the tag "CxLt501". That tag
                            // lets Leggi_Testo_Da_Dominio grant offline starts when the user
                            // declines to retry.
                            Mod_Eroga = ftpClient.Leggi_Testo_Da_Dominio(go.Cartella_Utente + ftp.Licenze_File_Licenze, "CxLt501", form_SplashScreen, form_SplashScreen.Lbl_Info_Licenza);

                            // "Dominio" comes from Leggi_Testo_Da_Dominio's failure paths. Here it
                            // grants every module with no entity limit, turns on offline mode, and
                            // returns before any seat work.
                            if (Mod_Eroga == "Dominio")
                            {
                                Testo_Report = ""; form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                                BIM.IO_BIM.Prodotto_Da_Autorizzare = false; EsitoLettura = true;
                                Form_Licenze.QtaEntitàGestibili = 0; Form_Licenze.QtaEntitàGestibili = 0; KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = true; KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = true; KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = true;
                                KernelDichiarazioni.Dichiarazioni_Globali.LicenzaOffLine = true; form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                                form_SplashScreen.Cursor = System.Windows.Forms.Cursors.Default;
                                form_SplashScreen.UseWaitCursor = false;
                                form_SplashScreen.Refresh();
                                Tm_Lic.Stop();
                                return;
                            }

                            #region verifica licenza
                            if (_ParamKey == "ZXUNJKM") { Testo_Report += Kernel_Lingua.cl.Str(4690) + " (" + CodProdVerFile + ")."; }
                            else
                            {
                                Testo_Report += Kernel_Lingua.cl.Str(4691) + " " + _ParamKey.Trim();
                                Mail_di_Riferimento = _ParamKey.Trim();
                                KernelDichiarazioni.Dichiarazioni_Globali.Msg_Lic_Mail_di_Riferimento = Mail_di_Riferimento;
                            }
                            // Any "zz_" in the report, for example in an account id, is removed
                            // before display.
                            if (Testo_Report.Contains("zz_"))
                            {
                                Testo_Report = Testo_Report.Replace("zz_", "");
                            }
                            form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                            // With the marker there is no account, so no seat is taken.
                            if (_ParamKey == "ZXUNJKM") { EsitoLettura = true; Incrementa = false; }
                            #endregion


                            #region DETTAGLIO DELLA DESCRIZIONE DELLA LICENZA
                            try
                            {
                                bool ValoreMEP, ValoreProI, ValoreIFC;
                                ValoreMEP = false; ValoreProI = false; ValoreIFC = false;

                                // Parses the terms file. Expected lines: expiry date as dd/mm/yyyy
                                // (or 00/00/0000), seat count, M1 or M0, P1 or P0, then the entity
                                // count; an "I1" anywhere turns on IFC. Example:
                                // "<date>\n3\nM1\nP0\n25\nI1" gives 3 seats, MEP on, Pro off, IFC
                                // on and 25 entities. A parse error ends the block, and any flags
                                // already set stay set.
                                KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = false;
                                KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = false;
                                KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = false;
                                if (Mod_Eroga.Contains("I1"))
                                {
                                    KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC = true;
                                    ValoreIFC = true;
                                }
                                string RiducaMod_Eroga = Mod_Eroga.Substring(10);
                                RiducaMod_Eroga = RiducaMod_Eroga.Substring(RiducaMod_Eroga.IndexOf("\n") + 1);
                                // A seat count that cannot be read becomes 1, with error text
                                // 4692.
                                wI_Qta = RiducaMod_Eroga.Substring(0, RiducaMod_Eroga.IndexOf("\n")).Trim();
                                try { I_Qta = System.Convert.ToInt32(wI_Qta); }
                                catch { I_Qta = 1; CodiceErroreCon = Kernel_Lingua.cl.Str(4692); }

                                RiducaMod_Eroga = RiducaMod_Eroga.Substring(RiducaMod_Eroga.IndexOf("\n") + 1);
                                if (RiducaMod_Eroga.Substring(0, 2) == "M1")
                                {
                                    ValoreMEP = true;
                                    KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_MEP = true;
                                }
                                RiducaMod_Eroga = RiducaMod_Eroga.Substring(RiducaMod_Eroga.IndexOf("\n") + 1);
                                if (RiducaMod_Eroga.Substring(0, 2) == "P1")
                                {
                                    ValoreProI = true;
                                    KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro = true;
                                }

                                // The module description follows the Pro, MEP and IFC values read
                                // above, with text 4681 appended after each variant.
                                if (ValoreProI == true & ValoreMEP == false)
                                {
                                    if (ValoreIFC) { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4680) + " \"PRO\" " + Kernel_Lingua.cl.Str(4681) + " \"IFC\" " + Kernel_Lingua.cl.Str(4682) + " " + Kernel_Lingua.cl.Str(4681); }
                                    else { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4678) + " \"PRO\" " + Kernel_Lingua.cl.Str(4679) + " " + Kernel_Lingua.cl.Str(4681); }
                                }
                                else if (ValoreProI == false & ValoreMEP == true)
                                {
                                    if (ValoreIFC) { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4680) + " \"MEP\" " + Kernel_Lingua.cl.Str(4681) + " \"IFC\" " + Kernel_Lingua.cl.Str(4682) + " " + Kernel_Lingua.cl.Str(4681); }
                                    else { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4678) + " \"MEP\" " + Kernel_Lingua.cl.Str(4679) + " " + Kernel_Lingua.cl.Str(4681); }
                                }
                                else if (ValoreProI == true & ValoreMEP == true)
                                {
                                    if (ValoreIFC) { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4680) + " \"PRO\", \"MEP\" " + Kernel_Lingua.cl.Str(4681) + " \"IFC\" " + Kernel_Lingua.cl.Str(4682) + " " + Kernel_Lingua.cl.Str(4681); }
                                    else { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4680) + " \"PRO\" " + Kernel_Lingua.cl.Str(4681) + " \"MEP\" " + Kernel_Lingua.cl.Str(4682) + " " + Kernel_Lingua.cl.Str(4681); }
                                }
                                else if (ValoreProI == false & ValoreMEP == false)
                                {
                                    if (ValoreIFC) { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4678) + " \"IFC\" " + Kernel_Lingua.cl.Str(4679) + " " + Kernel_Lingua.cl.Str(4681); }
                                    else { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4683) + " " + Kernel_Lingua.cl.Str(4681); }
                                }
                                RiducaMod_Eroga = RiducaMod_Eroga.Substring(RiducaMod_Eroga.IndexOf("\n") + 1);
                                // The character before the first 'I' is dropped along with it; in
                                // the example that is the line break before "I1", leaving "25".
                                if (RiducaMod_Eroga.Contains("I")) RiducaMod_Eroga = RiducaMod_Eroga.Substring(0, RiducaMod_Eroga.IndexOf("I") - 1);
                                Form_Licenze.QtaEntitàGestibili = System.Convert.ToInt32(RiducaMod_Eroga);
                                Form_Licenze.QtaEntitàGestibili = System.Convert.ToInt32(RiducaMod_Eroga);
                            }
                            catch { }
                            form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                            #endregion


                            if (KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon != "")
                            {
                                form_SplashScreen.Close(); form_SplashScreen.Dispose(); DialogoVisibile = false;
                                CodiceErroreCon = Kernel_Lingua.cl.Str(4689);
                            }
                            else
                            {
                                // An empty terms file ends the application after the splash is
                                // updated.
                                if (Mod_Eroga.Trim() == "")
                                {
                                    form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                                    form_SplashScreen.Cursor = System.Windows.Forms.Cursors.Default;
                                    form_SplashScreen.UseWaitCursor = false;
                                    form_SplashScreen.Refresh();
                                    Tm_Lic.Stop(); System.Windows.Forms.Application.Exit();
                                }

                                #region VERIFICO LA VALIDITA' NEL TEMPO
                                // The first ten characters hold the expiry date. Day, month and
                                // year come from fixed positions, so the date must use two-digit
                                // day and month.
                                DataScadenza = Mod_Eroga.Substring(0, 10);


                                Giorno = System.Convert.ToInt32(Mod_Eroga.Substring(0, 2));
                                Mese = System.Convert.ToInt32(Mod_Eroga.Substring(3, 2));
                                Anno = System.Convert.ToInt32(Mod_Eroga.Substring(6, 4));

                                form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;

                                // "00/00/0000" means no expiry; wGiorno_Scadenza is set to 1,
                                // which lets the seat check below run.
                                if (DataScadenza == "00/00/0000")
                                {
                                    Testo_Report += "\n" + Kernel_Lingua.cl.Str(4693);
                                    form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report; EsitoLettura = true;
                                    wGiorno_Scadenza = 1;
                                }
                                else
                                {
                                    // The +1 counts today: an expiry date of today gives 1,
                                    // tomorrow 2, and yesterday 0.
                                    wGiorno_Scadenza = Calcola_Giorni(Giorno, Mese, Anno) + 1;
                                    if (wGiorno_Scadenza == 1) { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4694) + " " + DescLic + " (" + Kernel_Lingua.cl.Str(4695) + " " + DataScadenza + ")"; Testo_Report += "\n" + Kernel_Lingua.cl.Str(4696); }
                                    else if (wGiorno_Scadenza < 1) { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4694) + " " + DescLic + " (" + Kernel_Lingua.cl.Str(4697) + " " + DataScadenza + ")"; Testo_Report += "\n" + Kernel_Lingua.cl.Str(4698); }
                                    else { Testo_Report += "\n" + Kernel_Lingua.cl.Str(4694) + " " + DescLic + " (" + Kernel_Lingua.cl.Str(4695) + " " + DataScadenza + ")"; Testo_Report += "\n" + Kernel_Lingua.cl.Str(4699) + " " + wGiorno_Scadenza.ToString() + " " + Kernel_Lingua.cl.Str(4700) + "."; }

                                    form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                                    // The same display as for trials, but the countdown starts
                                    // below 30 days.
                                    if (wGiorno_Scadenza < 30)
                                    {
                                        if (wGiorno_Scadenza == 1)
                                        {
                                            form_SplashScreen.Lbl_Giorni_Rimanenti.Text = Kernel_Lingua.cl.Str(4701) + "!";
                                        }
                                        else if (wGiorno_Scadenza < 1)
                                        {
                                            form_SplashScreen.Lbl_Giorni_Rimanenti.Text = Kernel_Lingua.cl.Str(4702) + "!";
                                        }
                                        else
                                        {
                                            form_SplashScreen.Lbl_Giorni_Rimanenti.Text = Kernel_Lingua.cl.Str(4699) + " " + wGiorno_Scadenza.ToString() + " " + Kernel_Lingua.cl.Str(4700) + "!";
                                        }
                                        form_SplashScreen.Lbl_Giorni_Rimanenti.ForeColor = System.Drawing.Color.Green;
                                        if (wGiorno_Scadenza < 10) form_SplashScreen.Lbl_Giorni_Rimanenti.ForeColor = System.Drawing.Color.Blue;
                                        if (wGiorno_Scadenza < 5) form_SplashScreen.Lbl_Giorni_Rimanenti.ForeColor = System.Drawing.Color.Red;
                                        if (wGiorno_Scadenza <= 0)
                                        {
                                            form_SplashScreen.Lbl_Giorni_Rimanenti.Text = Kernel_Lingua.cl.Str(4702) + "!";
                                            form_SplashScreen.Lbl_Giorni_Rimanenti.ForeColor = System.Drawing.Color.Red;
                                            form_SplashScreen.Btn_Prosegui.Text = Kernel_Lingua.cl.Str(4703);
                                            CodiceErroreCon = Kernel_Lingua.cl.Str(4704);
                                            KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = Kernel_Lingua.cl.Str(4704) + "!";
                                            Incrementa = false;
                                            EsitoLettura = true;
                                        }
                                    }
                                }
                                #endregion

                                // Only a license that has not expired reaches the seat counter; an
                                // expired one keeps its report and takes no seat.
                                if (wGiorno_Scadenza > 0) //Verifica la licenza!
                                {
                                    // Reads contatore.txt, the number of seats in use; Task.Run
                                    // keeps the blocking FTP call off the calling thread while it
                                    // waits.
                                    var Task_3 = Task.Run(() =>
                                        {
                                            return ftpClient.Leggi_Testo_Da_Dominio(go.Cartella_Utente + ftp.Licenze_Contatore, "CxLt502", ftp.form_SplashScreen, ftp.form_SplashScreen.Lbl_Info_Licenza);
                                        }
                                    );
                                    Licenze_Attive = await Task_3;
                                    Task_3.Wait(); Task_3.Dispose();
                                    if (KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon != "")
                                    {
                                        form_SplashScreen.Close(); form_SplashScreen.Dispose(); DialogoVisibile = false;
                                        CodiceErroreCon = Kernel_Lingua.cl.Str(4705);
                                    }
                                    else
                                    {
                                        // Before a seat is taken, the remote log is read up to
                                        // five times, until it is empty or contains the footer
                                        // line "E -mail collegata alle licenze:".
                                        if (Incrementa) //Verifica la qtà della licenza!
                                        {
                                            int NumTentLog = 0;
                                            do
                                            {
                                                Testo_Log = "";
                                                var Task_5 = Task.Run(() =>
                                                    {
                                                        return ftpClient.Leggi_Testo_Da_Dominio(go.Cartella_Utente + ftp.Licenze_Log, "LxLog", ftp.form_SplashScreen, ftp.form_SplashScreen.Lbl_Info_Licenza);
                                                    }
                                                );
                                                Testo_Log = await Task_5;
                                                Task_5.Wait(); Task_5.Dispose();
                                                if (Testo_Log == "" || Testo_Log.Contains("E -mail collegata alle licenze:")) { break; }
                                                NumTentLog++;
                                                System.Windows.Forms.Application.DoEvents();
                                            } while (NumTentLog <= 4);

                                            string NuovaRiga = "\n" + Environment.MachineName + " (" + Environment.UserName + ") ";
                                            if (Testo_Log.Length > 0 && Testo_Log != "")
                                            {
                                                // Log entries are newest first, because new lines
                                                // are prepended. If this machine and user's latest
                                                // "start" comes before their latest "stop", or there
                                                // is no "stop" at all, the machine already holds a
                                                // seat and Incrementa is cleared. Example: "PC (u)
                                                // start…\nPC (u) stop…" takes no new seat.
                                                int StartOper = Testo_Log.IndexOf(Environment.MachineName + " (" + Environment.UserName + ") start");
                                                int StopOper = Testo_Log.IndexOf(Environment.MachineName + " (" + Environment.UserName + ") stop");
                                                if (StartOper >= 0 & StopOper > 0)
                                                {
                                                    if (StartOper < StopOper)
                                                    {
                                                        Incrementa = false;
                                                    }
                                                }
                                                else if (StartOper >= 0 & StopOper == -1) { Incrementa = false; }
                                            }
                                        }

                                        // A count that is not a number, or one equal to −1, is
                                        // taken as 0 and sets error text 4705.
                                        try { go.I_Licenze_Attive = System.Convert.ToInt32(Licenze_Attive); }
                                        catch
                                        {
                                            go.I_Licenze_Attive = 0;
                                            CodiceErroreCon = Kernel_Lingua.cl.Str(4705);
                                        }
                                        if (go.I_Licenze_Attive == -1) { go.I_Licenze_Attive = 0; CodiceErroreCon = Kernel_Lingua.cl.Str(4705); }

                                        if (Incrementa)
                                        {
                                            // A seat is refused when taking it would exceed I_Qta.
                                            // With 3 in use and 3 allowed, the report shows "4 /
                                            // 3", the button caption changes and the validity text
                                            // is set.
                                            if (go.I_Licenze_Attive + 1 > I_Qta)
                                            {
                                                Testo_Report += "\n" + Kernel_Lingua.cl.Str(4706) + "! (" + (go.I_Licenze_Attive + 1) + " / " + I_Qta.ToString() + ")";
                                                form_SplashScreen.Lbl_Giorni_Rimanenti.Text = Kernel_Lingua.cl.Str(4706) + "! (" + (go.I_Licenze_Attive + 1) + " / " + I_Qta.ToString() + ")";
                                                form_SplashScreen.Lbl_Giorni_Rimanenti.ForeColor = System.Drawing.Color.Red;
                                                form_SplashScreen.Btn_Prosegui.Text = Kernel_Lingua.cl.Str(4703);
                                                CodiceErroreCon = Kernel_Lingua.cl.Str(4708); KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = Kernel_Lingua.cl.Str(4708) + "!";
                                                form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                                                Incrementa = false;
                                            }
                                            else
                                            {
                                                string ParlaSostantivo = " " + Kernel_Lingua.cl.Str(4709) + ".";
                                                if (I_Qta == 1) ParlaSostantivo = " " + Kernel_Lingua.cl.Str(4710) + ".";
                                                if (Incrementa)
                                                {
                                                    if (go.I_Licenze_Attive + 1 == 1)
                                                    {
                                                        Testo_Report += "\n" + "1 " + Kernel_Lingua.cl.Str(4711) + " " + I_Qta.ToString() + ParlaSostantivo;
                                                    }
                                                    else
                                                    {
                                                        Testo_Report += "\n" + (go.I_Licenze_Attive + 1).ToString() + " " + Kernel_Lingua.cl.Str(4712) + " " + I_Qta.ToString() + ParlaSostantivo;
                                                    }
                                                }
                                                else
                                                {
                                                    if (go.I_Licenze_Attive == 1)
                                                    {
                                                        Testo_Report += "\n" + "1 " + Kernel_Lingua.cl.Str(4711) + " " + I_Qta.ToString() + ParlaSostantivo;
                                                    }
                                                    else
                                                    {
                                                        Testo_Report += "\n" + go.I_Licenze_Attive.ToString() + " " + Kernel_Lingua.cl.Str(4712) + " " + I_Qta.ToString() + ParlaSostantivo;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string ParlaSostantivo = " " + Kernel_Lingua.cl.Str(4709) + ".";
                                            if (I_Qta == 1) ParlaSostantivo = " " + Kernel_Lingua.cl.Str(4710) + ".";

                                            // Without a new seat, the report shows one seat in
                                            // use.
                                            if (go.I_Licenze_Attive < 1) go.I_Licenze_Attive = 1;
                                            Testo_Report += "\n" + "1 " + Kernel_Lingua.cl.Str(4711) + " " + I_Qta.ToString() + ParlaSostantivo;
                                        }
                                        EsitoLettura = true;
                                    }
                                }
                            }
                        }
                        Tm_Lic.Stop();
                        form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                        form_SplashScreen.Cursor = System.Windows.Forms.Cursors.Default;
                        form_SplashScreen.UseWaitCursor = false;
                        form_SplashScreen.Refresh();
                        #region SCRITTURA SU LOG.TXT IN CLOUD
                        // Only when the log was read and a seat is being taken: the counter is
                        // incremented on the host, and a "start" line is prepended to the trimmed
                        // log.
                        if (Testo_Log != "")
                        {

                            string Vecchio_Log = Testo_Log.ToString().Trim();
                            if (Incrementa)
                            {
                                #region INCREMENTO I_Licenze_Attive E AGGIORNO VARIABILI SU DOMINIO
                                go.I_Licenze_Attive = go.I_Licenze_Attive + 1;
                                var Task_4 = Task.Run(() =>
                                {
                                    return ftpClient.Scrivi_Testo_Su_Dominio(go.Cartella_Utente + ftp.Licenze_Contatore, go.I_Licenze_Attive.ToString(), "CxSc701");
                                }
                                );
                                // Scrivi_Testo_Su_Dominio returns a status word, not the count, so
                                // Licenze_Attive stops holding a number after this line.
                                Licenze_Attive = await Task_4;
                                Task_4.Wait(); Task_4.Dispose();
                                if (Vecchio_Log != "")
                                {
                                    // Trimming keeps everything from the first "---" as a fixed
                                    // tail, and at most 39 lines before it. A log without "---" is
                                    // replaced entirely by the new line and the footer.
                                    if (Vecchio_Log.IndexOf("---") > -1)
                                    {
                                        string DtRiga = Vecchio_Log.Substring(Vecchio_Log.IndexOf("---"));
                                        string TestoSolo = "";
                                        if (Vecchio_Log.IndexOf("---") > -1)
                                        {
                                            TestoSolo = Vecchio_Log.Substring(0, Vecchio_Log.IndexOf("---")).Trim();
                                            int NumeroRighe = 0;
                                            int wConta = 0;
                                            int PosUltimaNewline = TestoSolo.Length;
                                            // Counts line breaks and stops once more than
                                            // QtaMaxRighiLog have been found. PosUltimaNewline is
                                            // then the 39th break, and cutting there keeps 39
                                            // lines.
                                            while (wConta < TestoSolo.Length)
                                            {
                                                if (TestoSolo.Substring(wConta, 1) == "\n")
                                                {
                                                    PosUltimaNewline = wConta;
                                                    NumeroRighe++;
                                                }
                                                wConta++; if (NumeroRighe > Form_Licenze.ftp.QtaMaxRighiLog) { wConta = TestoSolo.Length + 1; }
                                            }
                                            if (NumeroRighe > Form_Licenze.ftp.QtaMaxRighiLog) TestoSolo = TestoSolo.Substring(0, PosUltimaNewline);
                                            Vecchio_Log = TestoSolo + "\n" + DtRiga;
                                        }
                                        else { Vecchio_Log = DtRiga; }
                                    }
                                    else { Vecchio_Log = ""; }
                                }
                                else { Vecchio_Log = ""; }
                                string Nuovo_Log = Componi_Log("", true, true, "A").ToString().Trim();
                                Nuovo_Log = Nuovo_Log.ToString().Trim() + "\n" + Vecchio_Log.ToString().Trim();
                                // The footer with the account address is added when missing; the
                                // read loop above stops as soon as it finds this footer.
                                if (!Nuovo_Log.Contains("E -mail collegata alle licenze:")) Nuovo_Log += "\n\nE -mail collegata alle licenze: " + Mail_di_Riferimento;
                                var Task_5Plus = Task.Run(() =>
                                {
                                    return ftpClient.Scrivi_Testo_Su_Dominio(go.Cartella_Utente + ftp.Licenze_Log, Nuovo_Log, "RxLog");
                                }
                                );
                                Task_5Plus.Wait(); Task_5Plus.Dispose();
                                #endregion
                            }
                        }
                        #endregion
                        Tm_Lic.Stop();
                        form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                        form_SplashScreen.Cursor = System.Windows.Forms.Cursors.Default;
                        form_SplashScreen.UseWaitCursor = false;

                        // The build, notification and exclusion files are read in turn; each
                        // result is "" when its read fails and the user declines to retry.
                        var Task_6 = Task.Run(() =>
                        {
                            return ftpClient.Leggi_Testo_Da_Dominio(go.Cartella_Utente + ftp.Licenze_Build, "LxBuild", ftp.form_SplashScreen, ftp.form_SplashScreen.Lbl_Info_Licenza);
                        }
                        );
                        Build = await Task_6;
                        Task_6.Wait(); Task_6.Dispose();

                        var Task_7 = Task.Run(() =>
                        {
                            return ftpClient.Leggi_Testo_Da_Dominio(go.Cartella_Utente + ftp.Licenze_File_Notifiche, "LxNotifica", ftp.form_SplashScreen, ftp.form_SplashScreen.Lbl_Info_Licenza);
                        }
                        );
                        Notifica = await Task_7;
                        Task_7.Wait(); Task_7.Dispose();

                        var Task_8 = Task.Run(() =>
                        {
                            return ftpClient.Leggi_Testo_Da_Dominio(go.Cartella_Utente + ftp.Licenze_Esclusioni, "LxProhNot", ftp.form_SplashScreen, ftp.form_SplashScreen.Lbl_Info_Licenza);
                        }
                        );
                        DaEscludereNot = await Task_8;
                        Task_8.Wait(); Task_8.Dispose();
                    }
                    Tm_Lic.Stop();


                }
                form_SplashScreen.Cursor = System.Windows.Forms.Cursors.Default;
                form_SplashScreen.UseWaitCursor = false;
                StatoLicenzaAttiva = Testo_Report;

                if (EsitoLettura)
                {
                    form_SplashScreen.Lbl_Info_Licenza.Text = Testo_Report;
                    // A report of exactly eight lines gets a font one point smaller.
                    if (Testo_Report.Split(new char[] { '\n' }).Length == 8) form_SplashScreen.Lbl_Info_Licenza.Font = new System.Drawing.Font(form_SplashScreen.Lbl_Info_Licenza.Font.FontFamily, form_SplashScreen.Lbl_Info_Licenza.Font.Size - 1);

                    #region NOTIFICA BUILD
                    if (Build != "")
                    {
                        try
                        {
                            // The build file starts with an eight-digit number, compared as an
                            // integer with DataPubblicazione. When the file's number is larger,
                            // the rest of the file is shown in Form_Messaggi; any parse error
                            // skips the notice.
                            string BuildProvienente = Build.Substring(0, 8);
                            if (System.Convert.ToInt32(BIM.IO_BIM.DataPubblicazione) < System.Convert.ToInt32(BuildProvienente))
                            {
                                Build = Build.Substring(8);
                                form_SplashScreen.TopMost = false;
                                Form_Messaggi form_Messaggi = new Form_Messaggi(Build, false);
                                form_Messaggi.ShowDialog();
                                form_SplashScreen.TopMost = true;
                            }
                        }
                        catch { }
                    }
                    #endregion

                    #region NOTIFICHE DEL DEALER

                    // esclusioni.txt holds the id of the last notification the user dismissed;
                    // unreadable content counts as 0.
                    int ValoreContenuto = 0;
                    try
                    {
                        if (DaEscludereNot != "") ValoreContenuto = System.Convert.ToInt32(DaEscludereNot);
                    }
                    catch { }
                    if (Notifica != "")
                    {
                        try
                        {
                            Notifica = Notifica.Trim();
                            // The notification id sits between the first ':' and the next ')':
                            // "x:12)text" gives 12 and the message "text". The message is shown
                            // only when the id is positive and greater than the stored id. A Yes
                            // answer writes the id back, so that notification is not shown again.
                            int PosStringa = Notifica.IndexOf(":");
                            if (PosStringa > -1)
                            {
                                int IdNotifica = 0;

                                string wTmpNot = Notifica.Substring(PosStringa + 1);
                                PosStringa = wTmpNot.IndexOf(")");
                                wTmpNot = wTmpNot.Substring(0, PosStringa);
                                IdNotifica = System.Convert.ToInt32(wTmpNot);
                                if (IdNotifica > 0 && IdNotifica > ValoreContenuto)
                                {
                                    Notifica = Notifica.Substring(Notifica.IndexOf(")") + 1);
                                    form_SplashScreen.TopMost = false;
                                    Form_Messaggi form_Messaggi = new Form_Messaggi(Notifica, true);
                                    if (form_Messaggi.ShowDialog() == DialogResult.Yes)
                                    {
                                        form_SplashScreen.TopMost = true;
                                        ftp ftpClient = null;
                                        var _Task_5Plus = Task.Run(() =>
                                        {
                                            return Form_Licenze.Istanza_Dominio();
                                        }
                                        );
                                        _Task_5Plus.Wait();
                                        ftpClient = _Task_5Plus.Result;
                                        _Task_5Plus.Dispose();

                                        var Task_5Plus = Task.Run(() =>
                                        {
                                            return ftpClient.Scrivi_Testo_Su_Dominio(go.Cartella_Utente + ftp.Licenze_Esclusioni, IdNotifica.ToString(), "RxLog");
                                        }
                                        );
                                        Task_5Plus.Wait(); Task_5Plus.Dispose();
                                    }
                                    form_SplashScreen.TopMost = true;
                                }
                            }
                        }
                        catch { }
                    }
                    #endregion
                }
                form_SplashScreen.Activate();
            }

            /// <summary>
            /// Runs when the 25-second timer fires: stops the timer, restores the default cursor,
            /// enables Prosegui and hides the splash.
            /// </summary>
            private static void TimerLicenza(object sender, EventArgs e)
            {
                Tm_Lic.Stop();
                form_SplashScreen.Cursor = System.Windows.Forms.Cursors.Default;
                form_SplashScreen.UseWaitCursor = false;
                form_SplashScreen.TopMost = true;
                form_SplashScreen.Btn_Prosegui.Enabled = true;
                form_SplashScreen.Activate();
                form_SplashScreen.Visible = false;
                DialogoVisibile = false;
            }
            /// <summary>
            /// Builds a log line "MACHINE (user) start dd/mm/yy - hh:mm:ss - Ver. … (…)". Avvio
            /// false gives "stop" instead. Avvio with AvvioEseguito false gives text 4713, with the
            /// validity text on a second line. The final Trim removes the leading line break.
            /// </summary>
            public static string Componi_Log(string Testo_Log_Opzionale, bool Avvio, bool AvvioEseguito, string ModuloChiamante)
            {
                string Res = "\n" + Environment.MachineName + " (" + Environment.UserName + ") ";
                string g = System.DateTime.Today.Day.ToString();
                string a = System.DateTime.Today.Month.ToString();
                string y = System.DateTime.Today.Year.ToString();
                string h = System.DateTime.Now.Hour.ToString();
                string m = System.DateTime.Now.Minute.ToString();
                string s = System.DateTime.Now.Second.ToString();

                // Putting "0" in front and keeping the last two characters pads to two digits: 7
                // becomes "07" and 12 stays "12". The year keeps only its last two digits.
                g = "0" + g; g = g.Substring(g.Length - 2);
                a = "0" + a; a = a.Substring(a.Length - 2);
                h = "0" + h; h = h.Substring(h.Length - 2);
                m = "0" + m; m = m.Substring(m.Length - 2);
                y = y.Substring(y.Length - 2);
                s = "0" + s; s = s.Substring(s.Length - 2);
                string Dt = " " + g + "/" + a + "/" + y + " - " + h + ":" + m + ":" + s;

                if (Avvio)
                {
                    if (AvvioEseguito) Res += "start" + Dt + " - Ver. " + BIM.IO_BIM.VerProdotto + " (" + BIM.IO_BIM.DataPubblicazione + ")";
                    else Res += Kernel_Lingua.cl.Str(4713) + " " + Dt + "\n" + KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza;
                }
                else Res += "stop" + Dt + " - Ver. " + BIM.IO_BIM.VerProdotto + " (" + BIM.IO_BIM.DataPubblicazione + ")";
                if (Testo_Log_Opzionale != "") { Res += " - " + Testo_Log_Opzionale; }
                return Res.Trim();
            }
            /// <summary>
            /// Returns the whole days from today to the given date, positive in the future:
            /// tomorrow gives 1, yesterday −1. The value is also stored in
            /// Msg_Lic_Giorni_Rimanenti. An invalid date, such as day 0, returns −1 and sets
            /// CodiceErroreCon.
            /// </summary>
            public static int Calcola_Giorni(int Giorno, int Mese, int Anno)
            {
                int Rit = -1;
                try
                {
                    DateTime Dt_Licenza = new DateTime(Anno, Mese, Giorno, 0, 0, 0);
                    DateTime Dt_DiOggi = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day, 0, 0, 0);
                    TimeSpan Differenza = Dt_Licenza.Subtract(Dt_DiOggi);
                    Rit = Differenza.Days;
                    KernelDichiarazioni.Dichiarazioni_Globali.Msg_Lic_Giorni_Rimanenti = Rit;
                }
                catch { CodiceErroreCon = Kernel_Lingua.cl.Str(4714) + "."; }
                return Rit;
            }

            /// <summary>
            /// Returns today plus Giorni − 1 days as dd/mm/yyyy, so Giorni 1 gives today's date. A
            /// result outside the DateTime range returns "".
            /// </summary>
            public static string CalcolaData(int Giorni)
            {
                #region Valorizzo la data di scadenza su questa comunicazione
                try
                {
                    DateTime Oggi = DateTime.Now;
                    DateTime Rit = Oggi.AddDays(Giorni - 1);
                    string Gg = "0" + Rit.Day.ToString();
                    Gg = Gg.Substring(Gg.Length - 2);
                    string Mm = "0" + Rit.Month.ToString();
                    Mm = Mm.Substring(Mm.Length - 2);
                    string Dt_Return = Gg + "/" + Mm + "/" + Rit.Year.ToString();
                    return Dt_Return;
                }
                catch { return ""; }
                #endregion
            }




            /// <summary>
            /// Uploads the trimmed text as ASCII, replacing the remote file. It is skipped and
            /// returns "" when ErroreCon already holds an error. Opening the request stream is
            /// tried up to 31 times. The first exception retries once and returns "OK"; a later one
            /// writes ErroreCon and returns "Ok". The return value is only a status.
            /// </summary>
            public string Scrivi_Testo_Su_Dominio(string remoteFile, string Testo_Da_Scrivere, string ErrCld)
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon != "") { return ""; }
                try
                {
                    ftpRequest = (FtpWebRequest)WebRequest.Create(host + "/" + remoteFile);
                    ftpRequest.Credentials = new NetworkCredential(user, pass);
                    ftpRequest.UsePassive = true;
                    ftpRequest.KeepAlive = true;
                    ftpRequest.Timeout = LeggiTimeOut();
                    ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                    int Tento = 0;
                    while (Tento <= Tentativi)
                    {
                        try
                        {
                            ftpStream = ftpRequest.GetRequestStream();
                            Tento = Tentativi + 1;
                        }
                        catch { Tento++; }
                    }
                    byte[] content = System.Text.Encoding.ASCII.GetBytes(Testo_Da_Scrivere.Trim());
                    ftpStream.Write(content, 0, content.Length);
                    ftpStream.Close(); ftpRequest = null;
                }
                catch (Exception ex)
                {
                    if (!SecondotentativoScrittura)
                    {
                        SecondotentativoScrittura = true;
                        Scrivi_Testo_Su_Dominio(remoteFile, Testo_Da_Scrivere, ErrCld);
                        return "OK";
                    }
                    KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon = ex.ToString() + "\n\nErrore Cloud A" + ErrCld + "\n\n" + ftp.Errore_Cloud;
                }

                return "Ok";
            }

            /// <summary>
            /// Clears the globals that StatoLicenza resets at its start and that Evento_Chiusura
            /// resets on each early exit.
            /// </summary>
            public static void Azzera_Variabili_Cloud()
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza = "";
                KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon = "";
                KernelDichiarazioni.Dichiarazioni_Globali.CodiceProdotto = "";

            }


            /// <summary>
            /// Decrements the seat counter, never below 0, and prepends a "stop" line to the remote
            /// log. Nothing is done without authorization, in offline mode, with a validity
            /// problem, after a failed terms read, without a license file, or for a plain
            /// 15-character code; each of these cases only clears the globals.
            /// </summary>
            public static void Evento_Chiusura()
            {
                if (BIM.IO_BIM.Prodotto_Da_Autorizzare == false) { Azzera_Variabili_Cloud(); return; }
                if (KernelDichiarazioni.Dichiarazioni_Globali.LicenzaOffLine) { Azzera_Variabili_Cloud(); return; }
                if (KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza != "") { Azzera_Variabili_Cloud(); return; }
                if (KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon != "" & KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon.IndexOf("CxLt501") > -1) { Azzera_Variabili_Cloud(); return; }
                if (!System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic)) { Azzera_Variabili_Cloud(); return; } //Alla prima installazione
                if (KernelDichiarazioni.Dichiarazioni_Globali.CodiceProdotto.Length == 15) { Azzera_Variabili_Cloud(); return; }
                bool esitovai = false;
                string PrgRichiamato = "";
                string CodProdVerFile = "";
                string _ParamKey = "ZXUNJKM";
                CodiceErroreCon = "";
                KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon = "";

                string TestoLicenza = Form_Licenze.LeggiFileLic(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic);

                // Derives the account as StatoLicenza does: the text from index 15, or from 25
                // when characters 21-24 exist. Without one of the three markers, the ZXUNJKM
                // marker ends the method.
                try { _ParamKey = TestoLicenza.Substring(15).Trim(); }
                catch { _ParamKey = "ZXUNJKM"; }
                try
                {
                    CodProdVerFile = TestoLicenza.Substring(21, 4);
                    if (CodProdVerFile.Trim() != "    ")
                    {
                        if (CodProdVerFile == "trss") PrgRichiamato = Kernel_Lingua.cl.Str(4665);
                        if (CodProdVerFile == "clcs") PrgRichiamato = Kernel_Lingua.cl.Str(4666);
                        if (CodProdVerFile == "clss") PrgRichiamato = Kernel_Lingua.cl.Str(4667);
                        _ParamKey = TestoLicenza.Substring(25).Trim();
                    }
                    else
                    {
                        PrgRichiamato = Kernel_Lingua.cl.Str(4660);
                    }
                }
                catch { }
                if (PrgRichiamato == Kernel_Lingua.cl.Str(4660)) _ParamKey = "ZXUNJKM";

                if (_ParamKey == "ZXUNJKM") { return; }

                string Id_Cliente = _ParamKey;
                try
                {
                    System.Windows.Forms.Application.DoEvents();
                    var ftpClient = Form_Licenze.Istanza_Dominio();
                    if (KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon.Trim() != "") { CodiceErroreCon = Kernel_Lingua.cl.Str(4715); }
                    else
                    {
                        System.Windows.Forms.Application.DoEvents();
                        string Cartella_Utente = ftp.Componi_Cartella(_ParamKey);
                        System.Windows.Forms.Application.DoEvents();
                        string wLeggiCont = ftpClient.Leggi_Testo_Da_Dominio(Cartella_Utente + ftp.Licenze_Contatore, "CxUt701", null, null);
                        if (KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon.Trim() != "") { CodiceErroreCon = Kernel_Lingua.cl.Str(4716); }
                        else
                        {
                            System.Windows.Forms.Application.DoEvents();
                            int wTotLic = 0;
                            try
                            {
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Stato_Validità_Licenza == "")
                                {
                                    // The counter text is parsed, decremented and clamped at 0
                                    // before it is written back, so a counter already at 0 stays
                                    // 0.
                                    wTotLic = System.Convert.ToInt32(wLeggiCont);
                                    wTotLic--;
                                    if (wTotLic < 0) { wTotLic = 0; }
                                    ftpClient.Scrivi_Testo_Su_Dominio(Cartella_Utente + ftp.Licenze_Contatore, wTotLic.ToString(), "CxUt703");
                                }

                                // Trimmed as in StatoLicenza: the tail from "---" is kept, with at
                                // most 39 lines before it. When there is no "---", the old log
                                // becomes just "---".
                                string wLeggiLog = ftpClient.Leggi_Testo_Da_Dominio(Cartella_Utente + ftp.Licenze_Log, "LxLog", null, null);

                                string wTmpRigaLog = "";
                                if (wLeggiLog.IndexOf("---") > -1) { wTmpRigaLog = wLeggiLog.Substring(wLeggiLog.IndexOf("---")); }
                                else { wTmpRigaLog = "---"; }
                                string wSTmpRigaLog = "";

                                if (wLeggiLog.IndexOf("---") > -1)
                                {
                                    wSTmpRigaLog = wLeggiLog.Substring(0, wLeggiLog.IndexOf("---")).Trim();
                                    int NumeroRighe = 0;
                                    int wConta = 0;
                                    int PosUltimaNewline = wSTmpRigaLog.Length;

                                    while (wConta < wSTmpRigaLog.Length)
                                    {
                                        if (wSTmpRigaLog.Substring(wConta, 1) == "\n")
                                        {
                                            PosUltimaNewline = wConta;
                                            NumeroRighe++;
                                        }
                                        wConta++;
                                        if (NumeroRighe > Form_Licenze.ftp.QtaMaxRighiLog) { wConta = wSTmpRigaLog.Length + 1; }
                                    }

                                    if (NumeroRighe > Form_Licenze.ftp.QtaMaxRighiLog) { wSTmpRigaLog = wSTmpRigaLog.Substring(0, PosUltimaNewline); }
                                    wLeggiLog = wSTmpRigaLog + "\n" + wTmpRigaLog;
                                }
                                else
                                {
                                    wLeggiLog = wTmpRigaLog;
                                }
                                string wCreaRigaLog = Componi_Log("", false, false, "B").ToString().Trim();

                                // The stop line is not added when the exact same line is already
                                // in the log, for example on a second call within the same second.
                                if (wLeggiLog != "" && wLeggiLog.Length > 0 && wCreaRigaLog != "" && wCreaRigaLog.Length > 0 && !wLeggiLog.ToString().Trim().Contains(wCreaRigaLog))
                                {
                                    string Testo_Da_Scrivere = wCreaRigaLog.ToString().Trim() + "\n" + wLeggiLog.ToString().Trim();
                                    if (!Testo_Da_Scrivere.Contains("E -mail collegata alle licenze:")) Testo_Da_Scrivere += "\n\nE -mail collegata alle licenze: " + Id_Cliente;
                                    ftpClient.Scrivi_Testo_Su_Dominio(Cartella_Utente + ftp.Licenze_Log, Testo_Da_Scrivere, "RxLog");
                                }
                                esitovai = true;
                            }
                            catch { CodiceErroreCon = Kernel_Lingua.cl.Str(4717); }
                        }
                    }
                }
                catch (Exception ex) { CodiceErroreCon = Kernel_Lingua.cl.Str(4718) + ":\n\n" + ex.Message.ToString(); }


                // When the run did not complete, a beep sounds and the error details are copied to
                // the clipboard.
                if (CodiceErroreCon != "" || KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon != "")
                {
                    if (esitovai == false)
                    {
                        System.Media.SystemSounds.Beep.Play();
                        Clipboard.Clear();
                        Clipboard.SetText("BRANELOR Software\n\n" + Kernel_Lingua.cl.Str(4719) + " " + CodiceErroreCon + "\n\n" + Kernel_Lingua.cl.Str(4720) + ": " + KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon);
                    }
                }
                if (DialogoVisibile) DialogoVisibile = false;
                // Offline mode always ends with this call, including after a failed run.
                KernelDichiarazioni.Dichiarazioni_Globali.LicenzaOffLine = false;
            }


            /// <summary>
            /// Shows the remote log in Testo after checking the administrator password against
            /// password.txt: the typed text must equal that file's leading characters of the same
            /// length. Without a license file, or with a local license, a fixed message is shown
            /// instead. Like StatoLicenza, it is async void.
            /// </summary>
            public static async void Leggi_Log(System.Windows.Forms.TextBox Testo, string TxtPwAdmin)
            {
                string TestoLicenza = "";
                string Testo_Report = "";
                string PrgRichiamato = Kernel_Lingua.cl.Str(4660);
                string CodProdVerFile = "";
                string Id_Cliente = "ZXUNJKM";

                string Cartella_Utente = "";
                if (!System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic))
                {
                    Testo_Report = "\n  " + Kernel_Lingua.cl.Str(4721) + "\n\n  " + Kernel_Lingua.cl.Str(4722) + "!\n\n  " + Kernel_Lingua.cl.Str(4723) + "\n\n  " + Kernel_Lingua.cl.Str(4724) + ".";
                }
                else
                {
                    #region Leggo il codice di licenza dal file
                    TestoLicenza = Form_Licenze.LeggiFileLic(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic);
                    Form_Licenze.VerificaChiave(TestoLicenza, KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path);
                    Form_Licenze.VerificaLicenza(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + BIM.IO_BIM.FileLic);

                    try { Id_Cliente = TestoLicenza.Substring(15).Trim(); }
                    catch { Id_Cliente = "ZXUNJKM"; }
                    try
                    {
                        CodProdVerFile = TestoLicenza.Substring(21, 4);
                        if (CodProdVerFile.Trim() != "    ")
                        {
                            if (CodProdVerFile == "trss") PrgRichiamato = Kernel_Lingua.cl.Str(4665);
                            if (CodProdVerFile == "clcs") PrgRichiamato = Kernel_Lingua.cl.Str(4666);
                            if (CodProdVerFile == "clss") PrgRichiamato = Kernel_Lingua.cl.Str(4667);
                            Id_Cliente = TestoLicenza.Substring(25).Trim();
                        }
                        else
                        {
                            PrgRichiamato = Kernel_Lingua.cl.Str(4660);
                        }
                    }
                    catch { }

                    if (PrgRichiamato == Kernel_Lingua.cl.Str(4660)) Id_Cliente = "ZXUNJKM";
                    #endregion

                    if (Id_Cliente == "ZXUNJKM")
                    {
                        Testo_Report += Kernel_Lingua.cl.Str(4725) + ".";
                    }
                    else
                    {
                        #region Inizio a leggere lo stato della licenza
                        var f = Form_Licenze.Istanza_Dominio();
                        var ftpClient = f;
                        if (KernelDichiarazioni.Dichiarazioni_Globali.ErroreCon != "") { Testo_Report = Kernel_Lingua.cl.Str(4715); }
                        else
                        {
                            Cartella_Utente = ftp.Componi_Cartella(Id_Cliente);

                            #region Verifico la password
                            var task4 = Task.Run(() =>
                                {
                                    return ftpClient.Leggi_Testo_Da_Dominio(Cartella_Utente + ftp.Licenze_Password, "LxLog", null, null);
                                }
                            );
                            var vvv = await task4;
                            task4.Wait(); task4.Dispose();

                            string ConfrontaPwAdmin = vvv;
                            #endregion
                            // Empty input, or a file shorter than the input, is refused with
                            // message 4726.
                            if (TxtPwAdmin.Trim() == "" || ConfrontaPwAdmin.Length < TxtPwAdmin.Trim().Length || ConfrontaPwAdmin.Substring(0, TxtPwAdmin.Trim().Length).Trim() != TxtPwAdmin.Trim())
                            {
                                Testo_Report = Kernel_Lingua.cl.Str(4726);
                                MessageBox.Show(Kernel_Lingua.cl.Str(4726) + "!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            else
                            {
                                #region Inizio a leggere il file del LOG
                                var task5 = Task.Run(() =>
                                    {
                                        return ftpClient.Leggi_Testo_Da_Dominio(Cartella_Utente + ftp.Licenze_Log, "LxLog", null, null);
                                    }
                                );
                                var vvv1 = await task5;
                                task5.Wait(); task5.Dispose();

                                Testo_Report += vvv1;
                                // The report from the last StatoLicenza run goes on top, followed
                                // by a title line and the remote log.
                                Testo_Report = StatoLicenzaAttiva + "\n\n----- " + Kernel_Lingua.cl.Str(4727) + " -----\n\n" + Testo_Report;
                                #endregion
                            }
                        }
                        #endregion
                    }
                }

                // A TextBox only breaks lines on Environment.NewLine, so each "\n" is replaced
                // before display.
                Testo.Text = Testo_Report.Replace("\n", Environment.NewLine); Testo.Refresh();
            }


            /// <summary>
            /// Maps the first six characters of Id_Cliente to digits using a fixed table;
            /// characters outside the table, digits included, pass through unchanged. "ZBADCF"
            /// gives "012345". An id shorter than six characters makes Substring throw.
            /// </summary>
            public static string RilevaId(string Id_Cliente)
            {
                int Posizione = 0;
                string CodifRitorno = "";
                string DatoRiletto = "";
                while (Posizione < 6)
                {
                    DatoRiletto = Id_Cliente.Substring(Posizione, 1);
                    if (DatoRiletto == "Z") DatoRiletto = "0";
                    if (DatoRiletto == "X") DatoRiletto = "0";
                    if (DatoRiletto == "U") DatoRiletto = "0";
                    if (DatoRiletto == "N") DatoRiletto = "0";
                    if (DatoRiletto == "J") DatoRiletto = "0";
                    if (DatoRiletto == "K") DatoRiletto = "0";
                    if (DatoRiletto == "M") DatoRiletto = "0";
                    if (DatoRiletto == "B") DatoRiletto = "1";
                    if (DatoRiletto == "A") DatoRiletto = "2";
                    if (DatoRiletto == "D") DatoRiletto = "3";
                    if (DatoRiletto == "C") DatoRiletto = "4";
                    if (DatoRiletto == "F") DatoRiletto = "5";
                    if (DatoRiletto == "E") DatoRiletto = "6";
                    if (DatoRiletto == "H") DatoRiletto = "7";
                    if (DatoRiletto == "G") DatoRiletto = "8";
                    if (DatoRiletto == "L") DatoRiletto = "9";
                    if (DatoRiletto == "I") DatoRiletto = "0";
                    CodifRitorno += DatoRiletto;
                    Posizione++;
                }
                return CodifRitorno;
            }

        }
        #endregion


    }
}
