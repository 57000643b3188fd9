/*
 * Collects a license number, email and password for a cloud estimating service, checks them
 * locally, then logs in through Json_Codice and copies the user's language, settings and company
 * into the shared BIM.IO_BIM state. On success it saves the preferences and closes. On load it
 * restores the last-used credentials from preferences. It also reads an environment code from a
 * configuration file to choose the service address, window title and background image, and exits
 * the application if that code is missing or unknown. A trial checkbox swaps the license number
 * for fixed text, and login then sends license 0. Logout clears the fields, the project references
 * and the saved credentials.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NortaZo
{
    public class Form_Computi_In_Cloud_Login : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parsed license number, reset to 0 at each login attempt; with the trial box checked
        /// TryParse is skipped, so it stays 0.
        /// </summary>
        public static System.Int32 i_Licenza = 0;
        public static System.String Licenza = "";
        public static System.String E_mail = "";
        public static System.String Pw = "";
        /// <summary>
        /// These messages are resolved once, when the type is first used, so a later change of
        /// interface language does not update them.
        /// </summary>
        public static System.String Messaggio_Errore_Con = Kernel_Lingua.cl.Str(4400);
        public static System.String Messaggio_Errore_Lang = Kernel_Lingua.cl.Str(4401);
        public static System.String Messaggio_Errore_Inst = Kernel_Lingua.cl.Str(4402);

        /// <summary>
        /// Created anew at each login attempt after the local checks pass; the later user-info and
        /// settings calls read from this same instance.
        /// </summary>
        private Json_Codice _Json;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox TxtPw;
        private System.Windows.Forms.TextBox TxtEmail;
        private System.Windows.Forms.TextBox TxtNumLic;
        private System.Windows.Forms.Button BtnAccedi;
        private System.Windows.Forms.Label LblInfo;
        private System.Windows.Forms.Label LblPw;
        private System.Windows.Forms.Label LblEmail;
        private System.Windows.Forms.Label LblNumLic;
        private System.Windows.Forms.Button BtnRegistrati;
        private System.Windows.Forms.Button BtnEsci;
        private System.Windows.Forms.Button BtnGestioneProfilo;
        private System.Windows.Forms.Button BtnPwd;
        private System.Windows.Forms.Button BtnUscita;
        private System.Windows.Forms.Label LblInfo_1;
        private System.Windows.Forms.CheckBox ChkTrial;

        public Form_Computi_In_Cloud_Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The exit button is borderless with transparent text, so the red X only appears while the
        /// pointer is over it.
        /// </summary>
        private void BtnUscita_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BtnUscita.BackColor = System.Drawing.Color.Red;
            BtnUscita.Text = "X";
        }

        private void BtnUscita_MouseLeave(System.Object sender, System.EventArgs e)
        {
            BtnUscita.BackColor = System.Drawing.Color.Transparent;
            BtnUscita.Text = "";
        }

        private void BtnGestioneProfilo_Click(System.Object sender, System.EventArgs e)
        {
            KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://myprofile.example/", true);
        }

        private void BtnRegistrati_Click(System.Object sender, System.EventArgs e)
        {
            KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://myprofile.example/Account/Register", true);
        }

        private void BtnPwd_Click(System.Object sender, System.EventArgs e)
        {
            KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://myprofile.example/Account/ForgotPassword", true);
        }

        private void BtnPwd_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BtnPwd.BackColor = System.Drawing.Color.LightBlue;
        }

        private void BtnPwd_MouseLeave(System.Object sender, System.EventArgs e)
        {
            BtnPwd.BackColor = System.Drawing.Color.White;
        }

        private void BtnGestioneProfilo_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BtnGestioneProfilo.BackColor = System.Drawing.Color.LightBlue;
        }

        private void BtnGestioneProfilo_MouseLeave(System.Object sender, System.EventArgs e)
        {
            BtnGestioneProfilo.BackColor = System.Drawing.Color.White;
        }

        private void BtnEsci_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BtnEsci.BackColor = System.Drawing.Color.LightBlue;
        }

        private void BtnEsci_MouseLeave(System.Object sender, System.EventArgs e)
        {
            BtnEsci.BackColor = System.Drawing.Color.White;
        }

        private void BtnRegistrati_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BtnRegistrati.BackColor = System.Drawing.Color.LightBlue;
        }

        private void BtnRegistrati_MouseLeave(System.Object sender, System.EventArgs e)
        {
            BtnRegistrati.BackColor = System.Drawing.Color.White;
        }

        private void BtnAccedi_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BtnAccedi.BackColor = System.Drawing.Color.LightBlue;
        }

        private void BtnAccedi_MouseLeave(System.Object sender, System.EventArgs e)
        {
            BtnAccedi.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Runs validation, connection, login, user info and settings in sequence. Any failure
        /// clears the status label, shows a message and returns with the form still open, so the
        /// user can correct the fields and retry.
        /// </summary>
        private async void BtnAccedi_Click(System.Object sender, System.EventArgs e)
        {
            System.String stringa_messaggio = "";
            // Static copies are refreshed from the trimmed fields first, so the checks and the
            // login below see the same values.
            Form_Computi_In_Cloud_Login.i_Licenza = 0;
            Form_Computi_In_Cloud_Login.Licenza = this.TxtNumLic.Text.Trim();
            Form_Computi_In_Cloud_Login.E_mail = this.TxtEmail.Text.Trim();
            Form_Computi_In_Cloud_Login.Pw = this.TxtPw.Text.Trim();

            // Authorization is cleared up front, so any early return leaves it false; only a
            // successful trial login sets it back to true below.
            BIM.IO_BIM.AutorizzatoAlComputo = false;


            // Controlli sulle informazioni inserite per l'accesso
            //
            try
            {
                // Se il numero di licenza è vuoto genera un errore dichiarato.
                if (Licenza == "") stringa_messaggio = Kernel_Lingua.cl.Str(4439);

                // Se il numero di licenza non è un numero intero (ed è disabilitata la funzione di licenza Trial 30 gg) genera un errore dichiarato.
                if ((stringa_messaggio == "") && (ChkTrial.Checked == false) && (Int32.TryParse(Licenza, out i_Licenza) == false)) { stringa_messaggio = Kernel_Lingua.cl.Str(4440); }

                // Se l'email è priva dell'indirizzo genera un errore dichiarato.
                if ((stringa_messaggio == "") && (E_mail.IndexOf("@") == -1)) stringa_messaggio = Kernel_Lingua.cl.Str(4441);

                // Se la password è vuota genera un errore dichiarato.
                if ((stringa_messaggio == "") && (Pw == "")) stringa_messaggio = Kernel_Lingua.cl.Str(390);
            }
            catch (System.Exception ex)
            {
                // An unexpected exception becomes the validation message, so it is reported
                // through the same box as the declared errors.
                stringa_messaggio = ex.Message.ToString();
            }

            // Gestisce gli errori di autenticazione accumulati tramite stringa_messaggio
            //
            if (stringa_messaggio != "")
            {
                // Validation errors stop here, before any connection object is built.
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(391) + "\n\n" + stringa_messaggio, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }


            // Crea un oggetto Json_Codice per consentire la chiamata di una serie di metodi per scaricare informazioni da Computi in Cloud
            //
            try
            {
                // The address comes from Indirizzo, which the Load handler set from the
                // configuration file; failure to build the client is reported as a connection
                // error.
                _Json = new Json_Codice(Form_Computi_In_Cloud_Computo.Indirizzo.Trim(), BIM.IO_BIM.Lingua_Listino);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, Messaggio_Errore_Con + "\n\n" + Kernel_Lingua.cl.Str(4442) + "\n\n" + ex.Message.ToString(), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            this.LblInfo_1.Text = Kernel_Lingua.cl.Str(4443);
            // Refresh paints the status text immediately, because the UI thread does not repaint
            // until the await below yields.
            this.LblInfo_1.Refresh();


            // Esegue il login attraverso Json_Codice
            //
            System.Boolean FlagLogin = false;

            try
            {
                // In trial mode license 0 is sent. For example, "12345" with trial unchecked
                // parses to 12345 and is sent as is, while the trial text never reaches TryParse.
                if (ChkTrial.Checked)
                    FlagLogin = await _Json.Login(0, Form_Computi_In_Cloud_Login.E_mail, Form_Computi_In_Cloud_Login.Pw);
                else
                    FlagLogin = await _Json.Login(Form_Computi_In_Cloud_Login.i_Licenza, Form_Computi_In_Cloud_Login.E_mail, Form_Computi_In_Cloud_Login.Pw);
            }
            catch (System.Exception ex)
            {
                LblInfo_1.Text = "";
                LblInfo_1.Refresh();

                System.Windows.Forms.MessageBox.Show(this, Messaggio_Errore_Con + "\n\nSystem error detail:\n\n" + ex.Message.ToString(), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }


            // A rejected login that throws nothing shows only the generic connection message, with
            // no detail.
            if (FlagLogin == false)
            {
                LblInfo_1.Text = "";
                LblInfo_1.Refresh();

                System.Windows.Forms.MessageBox.Show(this, Messaggio_Errore_Con, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }


            // Estrae informazioni da Computi in Cloud sul codice della lingua
            //
            UserInfo user_info = _Json.GetUserInfo();

            // The language is taken before the null check; when no user info comes back,
            // Lingua_Listino keeps its previous value and the method returns below.
            if (user_info != null) BIM.IO_BIM.Lingua_Listino = user_info.FirstLanguageMnemonicId.ToString();

            if (user_info == null)
            {
                LblInfo_1.Text = "";
                LblInfo_1.Refresh();

                System.Windows.Forms.MessageBox.Show(this, Messaggio_Errore_Con, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            // An empty language code ends the login with the language error, before settings are
            // requested.
            if (BIM.IO_BIM.Lingua_Listino == "")
            {
                LblInfo_1.Text = "";
                LblInfo_1.Refresh();

                System.Windows.Forms.MessageBox.Show(this, Messaggio_Errore_Lang, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            this.LblInfo_1.Text = Kernel_Lingua.cl.Str(4444);
            this.LblInfo_1.Refresh();


            // Estrae informazioni da Computi in Cloud sul codice della lingua
            //
            UserSettings User_settings = _Json.GetUserSettings();

            // Language and company from the user settings are copied into the shared state;
            // CurrentCompany is used again below as the instance id.
            BIM.IO_BIM.LanguageID = User_settings.LanguageId.ToString();
            BIM.IO_BIM.CurrentCompany = User_settings.CurrentCompany.ToString();

            if (BIM.IO_BIM.LanguageID == "")
            {
                LblInfo_1.Text = "";
                LblInfo_1.Refresh();

                System.Windows.Forms.MessageBox.Show(this, Messaggio_Errore_Lang, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            this.LblInfo_1.Text = Kernel_Lingua.cl.Str(4444);
            this.LblInfo_1.Refresh();

            // The instance id is the current company from the settings; an empty value aborts with
            // the instance error.
            BIM.IO_BIM.IstanzaID = User_settings.CurrentCompany.ToString();

            if (BIM.IO_BIM.IstanzaID == "")
            {
                LblInfo_1.Text = "";
                LblInfo_1.Refresh();

                System.Windows.Forms.MessageBox.Show(this, Messaggio_Errore_Inst, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }


            BIM.IO_BIM.Flag_Login = true;
            // The credentials are assigned after CaricaPreferenze, so the values just entered are
            // the ones in place when SalvaPreferenze runs.
            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(true);

            BIM.IO_BIM.Credenziali_TS_Licenza = Form_Computi_In_Cloud_Login.Licenza;
            BIM.IO_BIM.Credenziali_TS_E_Mail = Form_Computi_In_Cloud_Login.E_mail;
            BIM.IO_BIM.Credenziali_TS_Pw = Form_Computi_In_Cloud_Login.Pw;

            BIM.IO_BIM.Flag_Login = true;

            // Only a trial login sets authorization here; for a licensed login it remains false as
            // set at the start.
            if (ChkTrial.Checked) BIM.IO_BIM.AutorizzatoAlComputo = true;

            KernelDichiarazioni.RRD.SalvaPreferenze();

            // Reached only after every check passed; each failure path returned earlier with the
            // form open.
            this.Close();
        }



        /// <summary>
        /// Re-enables and empties the three fields, drops the login flag, the open project and
        /// estimate references and the instance id, then blanks and saves the stored credentials,
        /// so the next Load shows empty fields.
        /// </summary>
        private void LogOut()
        {
            TxtEmail.Enabled = true;
            TxtNumLic.Enabled = true;
            TxtPw.Enabled = true;
            TxtEmail.Text = "";
            TxtNumLic.Text = "";
            TxtPw.Text = "";

            BtnAccedi.Text = Kernel_Lingua.cl.Str(4449);

            BIM.IO_BIM.Flag_Login = false;

            // Cancella eventuali riferimenti all'ultimo computo e progetto aperti in rete
            //
            BIM.IO_BIM.Id_Progetto = "";
            BIM.IO_BIM.Id_Preventivo = "";
            BIM.IO_BIM.IstanzaID = "";

            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(false);

            BIM.IO_BIM.Credenziali_TS_Pw = "";
            BIM.IO_BIM.Credenziali_TS_Licenza = "";
            BIM.IO_BIM.Credenziali_TS_E_Mail = "";

            KernelDichiarazioni.RRD.SalvaPreferenze();
        }

        /// <summary>
        /// Accedi is enabled only with a non-blank password. Enter then triggers Accedi; with an
        /// empty password Enter falls back to Esci, which logs out.
        /// </summary>
        private void TxtPw_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (this.TxtPw.Text.Trim() != "")
            {
                this.BtnAccedi.Enabled = true;
                AcceptButton = BtnAccedi;
            }
            else
            {
                this.BtnAccedi.Enabled = false;
                AcceptButton = BtnEsci;
            }

        }

        /// <summary>
        /// Stored credentials are loaded before the fields are filled, and the environment file is
        /// read afterwards to set the address used by BtnAccedi_Click.
        /// </summary>
        private void Form_Computi_In_Cloud_Login_Load(System.Object sender, System.EventArgs e)
        {
            // Legge le ultime licenze e login utilizzate
            //
            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(true);

            // Set delle variabilli linguistiche
            //
            this.LblInfo.Text = Kernel_Lingua.cl.Str(4480);
            this.LblNumLic.Text = Kernel_Lingua.cl.Str(4481);
            this.LblEmail.Text = Kernel_Lingua.cl.Str(4482);
            this.LblPw.Text = Kernel_Lingua.cl.Str(4483);
            this.BtnPwd.Text = Kernel_Lingua.cl.Str(4484);
            this.BtnGestioneProfilo.Text = Kernel_Lingua.cl.Str(4485);
            this.BtnEsci.Text = Kernel_Lingua.cl.Str(4486);
            this.BtnRegistrati.Text = Kernel_Lingua.cl.Str(4487);
            this.BtnAccedi.Text = Kernel_Lingua.cl.Str(4449);

            // Filling these boxes fires their TextChanged handlers: a stored password enables
            // Accedi, and a stored trial text re-checks the trial box.
            this.TxtNumLic.Text = BIM.IO_BIM.Credenziali_TS_Licenza;
            this.TxtEmail.Text = BIM.IO_BIM.Credenziali_TS_E_Mail;
            this.TxtPw.Text = BIM.IO_BIM.Credenziali_TS_Pw;

            // Mette il form in primo piano
            //
            this.Visible = true;
            this.Refresh();

            // Focus goes to the first empty field. When license and email are both known, the
            // password is cleared so it must be retyped, which also disables Accedi through
            // TxtPw_TextChanged.
            if (TxtNumLic.Text == "")
            {
                this.TxtNumLic.TabIndex = 0;
                TxtNumLic.Focus();
            }
            else if (TxtEmail.Text == "")
            {
                this.TxtEmail.TabIndex = 0;
                TxtEmail.Focus();
            }
            else
            {
                TxtPw.Text = "";
                this.TxtPw.TabIndex = 0;
                TxtPw.Focus();
            }



            //=================================================
            // Imposta l'immagine di sfondo sulla base del file "Computi in Cloud.cfg",
            // che contiene il nome dell'ambiente (CIC o CPM)
            //=================================================
            System.String Percorso_File_Configurazione = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cfg";

            // Without the configuration file the service address cannot be chosen, so the
            // application exits.
            if (System.IO.File.Exists(Percorso_File_Configurazione) == false)
            {
                System.Windows.Forms.MessageBox.Show("Configurazione dell'ambiente Cloud non valida!\n\nContattare l'assistenza SolraDex.", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                Application.Exit();
                return;
            }


            // Only the first line is read as the environment code; an empty file makes ReadLine
            // return null, which lands in the invalid-configuration branch.
            System.IO.StreamReader SR = new System.IO.StreamReader(Percorso_File_Configurazione);

            // Legge l'ambiente dal file di configurazione
            Form_Computi_In_Cloud_Computo.Ambiente = SR.ReadLine();

            SR.Close();
            SR.Dispose();

            System.String Percorso_File_Immagine = "";

            // The environment code sets the service address, background image and title together;
            // the comparison is exact and case-sensitive.
            if (Form_Computi_In_Cloud_Computo.Ambiente == "CIC")
            {
                Form_Computi_In_Cloud_Computo.Indirizzo = "https://cpm.estimates-cloud.example";
                Percorso_File_Immagine = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Png/Login_Computi_In_Cloud.png";
                this.Text = "Login con SolraDex ID";
            }
            else if (Form_Computi_In_Cloud_Computo.Ambiente == "CPM")
            {
                Form_Computi_In_Cloud_Computo.Indirizzo = "https://cpm.construction-suite.example";
                Percorso_File_Immagine = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Png/Login_SolraDex_CPM.png";
                this.Text = "SolraDex CPM - Login con SolraDex ID";
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Configurazione dell'ambiente Cloud non valida!\n\nContattare l'assistenza SolraDex.", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                Application.Exit();
                return;
            }

            // A missing image is tolerated, and the form keeps its white background.
            if (System.IO.File.Exists(Percorso_File_Immagine))
            {
                this.BackgroundImage = System.Drawing.Image.FromFile(Percorso_File_Immagine);
            }
        }

        /// <summary>
        /// BtnEsci has DialogResult Cancel and is the form's CancelButton, so Escape or a click
        /// logs out and, when the form is shown modally, also closes it.
        /// </summary>
        private void BtnEsci_Click(System.Object sender, System.EventArgs e)
        {
            LogOut();
        }

        private void ChkTrial_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            AggiornaControlli();
        }

        /// <summary>
        /// Checking the box puts the trial text in the license box, whose TextChanged handler sets
        /// Checked again. That causes no loop, because CheckedChanged fires only on an actual
        /// change. Unchecking empties the box.
        /// </summary>
        private void AggiornaControlli()
        {
            if (ChkTrial.Checked)
            {
                this.LblNumLic.Enabled = false;
                this.TxtNumLic.Enabled = false;
                this.TxtNumLic.Text = "Licenza in valutazione gratuita 30 giorni";
            }
            else
            {
                this.LblNumLic.Enabled = true;
                this.TxtNumLic.Enabled = true;
                this.TxtNumLic.Text = "";
            }
        }

        private void TxtNumLic_TextChanged(System.Object sender, System.EventArgs e)
        {
            // An exact match of the trial text restores trial mode, for example when that text is
            // reloaded from saved preferences in Load.
            if (this.TxtNumLic.Text == "Licenza in valutazione gratuita 30 giorni")
            {
                this.TxtNumLic.Enabled = false;
                this.LblNumLic.Enabled = false;
                this.ChkTrial.Checked = true;
            }
        }

        /// <summary>
        /// The corner exit button logs out like BtnEsci and also carries DialogResult Cancel.
        /// </summary>
        private void BtnUscita_Click(System.Object sender, System.EventArgs e)
        {
            LogOut();
        }


        /// <summary>
        /// Only the components container is disposed here; the base class disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed 686 by 400 borderless, topmost window with the buttons in one row at the
        /// bottom. Accedi starts disabled, and Esci starts as both accept and cancel button until a
        /// password is typed.
        /// </summary>
        private void InitializeComponent()
        {
            this.TxtPw = new System.Windows.Forms.TextBox();
            this.TxtEmail = new System.Windows.Forms.TextBox();
            this.TxtNumLic = new System.Windows.Forms.TextBox();
            this.BtnAccedi = new System.Windows.Forms.Button();
            this.BtnRegistrati = new System.Windows.Forms.Button();
            this.BtnEsci = new System.Windows.Forms.Button();
            this.BtnGestioneProfilo = new System.Windows.Forms.Button();
            this.LblInfo = new System.Windows.Forms.Label();
            this.LblPw = new System.Windows.Forms.Label();
            this.LblEmail = new System.Windows.Forms.Label();
            this.LblNumLic = new System.Windows.Forms.Label();
            this.BtnUscita = new System.Windows.Forms.Button();
            this.BtnPwd = new System.Windows.Forms.Button();
            this.LblInfo_1 = new System.Windows.Forms.Label();
            this.ChkTrial = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // TxtPw
            // 
            this.TxtPw.Location = new System.Drawing.Point(131, 247);
            this.TxtPw.Name = "TxtPw";
            this.TxtPw.PasswordChar = '*';
            this.TxtPw.Size = new System.Drawing.Size(509, 20);
            this.TxtPw.TabIndex = 0;
            this.TxtPw.UseSystemPasswordChar = true;
            this.TxtPw.TextChanged += new System.EventHandler(this.TxtPw_TextChanged);
            // 
            // TxtEmail
            // 
            this.TxtEmail.Location = new System.Drawing.Point(131, 212);
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Size = new System.Drawing.Size(509, 20);
            this.TxtEmail.TabIndex = 7;
            // 
            // TxtNumLic
            // 
            this.TxtNumLic.Location = new System.Drawing.Point(131, 178);
            this.TxtNumLic.Name = "TxtNumLic";
            this.TxtNumLic.Size = new System.Drawing.Size(351, 20);
            this.TxtNumLic.TabIndex = 6;
            this.TxtNumLic.TextChanged += new System.EventHandler(this.TxtNumLic_TextChanged);
            // 
            // BtnAccedi
            // 
            this.BtnAccedi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAccedi.Enabled = false;
            this.BtnAccedi.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.BtnAccedi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAccedi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnAccedi.Location = new System.Drawing.Point(554, 354);
            this.BtnAccedi.Name = "BtnAccedi";
            this.BtnAccedi.Size = new System.Drawing.Size(87, 23);
            this.BtnAccedi.TabIndex = 5;
            this.BtnAccedi.Text = "Accedi";
            this.BtnAccedi.UseVisualStyleBackColor = true;
            this.BtnAccedi.Click += new System.EventHandler(this.BtnAccedi_Click);
            this.BtnAccedi.MouseLeave += new System.EventHandler(this.BtnAccedi_MouseLeave);
            this.BtnAccedi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnAccedi_MouseMove);
            // 
            // BtnRegistrati
            // 
            this.BtnRegistrati.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRegistrati.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.BtnRegistrati.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRegistrati.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnRegistrati.Location = new System.Drawing.Point(468, 354);
            this.BtnRegistrati.Name = "BtnRegistrati";
            this.BtnRegistrati.Size = new System.Drawing.Size(78, 23);
            this.BtnRegistrati.TabIndex = 4;
            this.BtnRegistrati.Text = "Registrati";
            this.BtnRegistrati.UseVisualStyleBackColor = true;
            this.BtnRegistrati.Click += new System.EventHandler(this.BtnRegistrati_Click);
            this.BtnRegistrati.MouseLeave += new System.EventHandler(this.BtnRegistrati_MouseLeave);
            this.BtnRegistrati.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnRegistrati_MouseMove);
            // 
            // BtnEsci
            // 
            this.BtnEsci.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnEsci.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnEsci.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.BtnEsci.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnEsci.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnEsci.Location = new System.Drawing.Point(379, 354);
            this.BtnEsci.Name = "BtnEsci";
            this.BtnEsci.Size = new System.Drawing.Size(60, 23);
            this.BtnEsci.TabIndex = 3;
            this.BtnEsci.Text = "Esci";
            this.BtnEsci.UseVisualStyleBackColor = true;
            this.BtnEsci.Click += new System.EventHandler(this.BtnEsci_Click);
            this.BtnEsci.MouseLeave += new System.EventHandler(this.BtnEsci_MouseLeave);
            this.BtnEsci.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnEsci_MouseMove);
            // 
            // BtnGestioneProfilo
            // 
            this.BtnGestioneProfilo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGestioneProfilo.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.BtnGestioneProfilo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnGestioneProfilo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnGestioneProfilo.Location = new System.Drawing.Point(268, 354);
            this.BtnGestioneProfilo.Name = "BtnGestioneProfilo";
            this.BtnGestioneProfilo.Size = new System.Drawing.Size(105, 23);
            this.BtnGestioneProfilo.TabIndex = 2;
            this.BtnGestioneProfilo.Text = "Gestione profilo";
            this.BtnGestioneProfilo.UseVisualStyleBackColor = true;
            this.BtnGestioneProfilo.Click += new System.EventHandler(this.BtnGestioneProfilo_Click);
            this.BtnGestioneProfilo.MouseLeave += new System.EventHandler(this.BtnGestioneProfilo_MouseLeave);
            this.BtnGestioneProfilo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnGestioneProfilo_MouseMove);
            // 
            // LblInfo
            // 
            this.LblInfo.AutoSize = true;
            this.LblInfo.BackColor = System.Drawing.Color.Transparent;
            this.LblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblInfo.Location = new System.Drawing.Point(129, 149);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(328, 15);
            this.LblInfo.TabIndex = 23;
            this.LblInfo.Text = "Usa la tua licenza e il tuo account SolraDex ID";
            this.LblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblPw
            // 
            this.LblPw.BackColor = System.Drawing.Color.Transparent;
            this.LblPw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblPw.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblPw.Location = new System.Drawing.Point(8, 250);
            this.LblPw.Name = "LblPw";
            this.LblPw.Size = new System.Drawing.Size(118, 13);
            this.LblPw.TabIndex = 22;
            this.LblPw.Text = "Password:";
            this.LblPw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblEmail
            // 
            this.LblEmail.BackColor = System.Drawing.Color.Transparent;
            this.LblEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblEmail.Location = new System.Drawing.Point(8, 213);
            this.LblEmail.Name = "LblEmail";
            this.LblEmail.Size = new System.Drawing.Size(118, 13);
            this.LblEmail.TabIndex = 21;
            this.LblEmail.Text = "Indirizzo email:";
            this.LblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblNumLic
            // 
            this.LblNumLic.BackColor = System.Drawing.Color.Transparent;
            this.LblNumLic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblNumLic.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LblNumLic.Location = new System.Drawing.Point(8, 180);
            this.LblNumLic.Name = "LblNumLic";
            this.LblNumLic.Size = new System.Drawing.Size(118, 13);
            this.LblNumLic.TabIndex = 20;
            this.LblNumLic.Text = "Numero licenza:";
            this.LblNumLic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnUscita
            // 
            this.BtnUscita.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnUscita.BackColor = System.Drawing.Color.Transparent;
            this.BtnUscita.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnUscita.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.BtnUscita.FlatAppearance.BorderSize = 0;
            this.BtnUscita.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnUscita.ForeColor = System.Drawing.Color.Transparent;
            this.BtnUscita.Location = new System.Drawing.Point(650, 0);
            this.BtnUscita.Name = "BtnUscita";
            this.BtnUscita.Size = new System.Drawing.Size(36, 32);
            this.BtnUscita.TabIndex = 24;
            this.BtnUscita.TabStop = false;
            this.BtnUscita.UseVisualStyleBackColor = false;
            this.BtnUscita.Click += new System.EventHandler(this.BtnUscita_Click);
            this.BtnUscita.MouseLeave += new System.EventHandler(this.BtnUscita_MouseLeave);
            this.BtnUscita.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnUscita_MouseMove);
            // 
            // BtnPwd
            // 
            this.BtnPwd.BackColor = System.Drawing.Color.White;
            this.BtnPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPwd.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.BtnPwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnPwd.Location = new System.Drawing.Point(129, 354);
            this.BtnPwd.Name = "BtnPwd";
            this.BtnPwd.Size = new System.Drawing.Size(133, 23);
            this.BtnPwd.TabIndex = 1;
            this.BtnPwd.Text = "Password dimenticata?";
            this.BtnPwd.UseVisualStyleBackColor = false;
            this.BtnPwd.Click += new System.EventHandler(this.BtnPwd_Click);
            this.BtnPwd.MouseLeave += new System.EventHandler(this.BtnPwd_MouseLeave);
            this.BtnPwd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnPwd_MouseMove);
            // 
            // LblInfo_1
            // 
            this.LblInfo_1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LblInfo_1.BackColor = System.Drawing.Color.Transparent;
            this.LblInfo_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblInfo_1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblInfo_1.Location = new System.Drawing.Point(134, 285);
            this.LblInfo_1.Name = "LblInfo_1";
            this.LblInfo_1.Size = new System.Drawing.Size(515, 55);
            this.LblInfo_1.TabIndex = 25;
            // 
            // ChkTrial
            // 
            this.ChkTrial.AutoSize = true;
            this.ChkTrial.BackColor = System.Drawing.Color.Transparent;
            this.ChkTrial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.ChkTrial.Location = new System.Drawing.Point(509, 178);
            this.ChkTrial.Name = "ChkTrial";
            this.ChkTrial.Size = new System.Drawing.Size(135, 19);
            this.ChkTrial.TabIndex = 26;
            this.ChkTrial.Text = "Abilita trial 30 gg";
            this.ChkTrial.UseVisualStyleBackColor = false;
            this.ChkTrial.CheckedChanged += new System.EventHandler(this.ChkTrial_CheckedChanged);
            // 
            // Form_Computi_In_Cloud_Login
            // 
            this.AcceptButton = this.BtnEsci;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.BtnEsci;
            this.ClientSize = new System.Drawing.Size(686, 400);
            this.ControlBox = false;
            this.Controls.Add(this.LblInfo);
            this.Controls.Add(this.LblPw);
            this.Controls.Add(this.LblEmail);
            this.Controls.Add(this.LblNumLic);
            this.Controls.Add(this.ChkTrial);
            this.Controls.Add(this.TxtPw);
            this.Controls.Add(this.TxtEmail);
            this.Controls.Add(this.TxtNumLic);
            this.Controls.Add(this.BtnPwd);
            this.Controls.Add(this.BtnGestioneProfilo);
            this.Controls.Add(this.BtnEsci);
            this.Controls.Add(this.BtnRegistrati);
            this.Controls.Add(this.BtnAccedi);
            this.Controls.Add(this.LblInfo_1);
            this.Controls.Add(this.BtnUscita);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(686, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(686, 400);
            this.Name = "Form_Computi_In_Cloud_Login";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Computi_In_Cloud_Login";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Computi_In_Cloud_Login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
