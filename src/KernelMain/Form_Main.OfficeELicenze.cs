/*
 * Partial Form_Main members that tie the Revit add-in to Office, cloud login, licence checks and
 * element visibility, sharing state through the static fields of Dichiarazioni_Globali and IO_BIM.
 * Avvia_Office chooses an Excel or Word file, can put Revit on the left half of the screen, and
 * starts the IO_BIM timer so that TimerEventProcessorOffice can give Revit the full screen again
 * once Office is closed. Login_TS_Click stores the chosen cloud environment in a config file and
 * opens the login form. Func_Show_Elementi runs the visibility flow: checks, warnings from
 * Gestione_Selezione_Revit, the option dialog, then global or manual processing and a closing
 * message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using KernelDichiarazioni;
using KernelShow;
using Kernel;
using BIM;

namespace KernelMain
{
    public partial class Form_Main : System.Windows.Forms.Form
    {

        #region "COLLEGAMENTI API"
        /* ================================================
         COLLEGAMENTI API
         ================================================ */
        public static void Avvia_Office(int Hwnd_BIM, string Nome_Processo_Office, string Applicazione_Office)
        {
            // The language tables are loaded on demand, because Kernel_Lingua.cl.Str and the
            // two-letter language suffix used further down both rely on them.
            if (Dichiarazioni_Globali.Codice_Lingua == "")
            {
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }
            // FPriM makes the method stop here with an information message.
            // TimerEventProcessorOffice also checks this flag, and clears it once the Office
            // process has gone.
            if (Dichiarazioni_Globali.FPriM)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(1570), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The program path and preferences are reloaded on every launch. Every template path
            // built below starts with Prg_Path.
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            Dichiarazioni_Globali.CaricaPreferenze(true);
            string Nome_File = "";
            if (Nome_Processo_Office == "Excel")
            {
                // With preference "ALE" the configured Excel list file is used. Without it, a
                // language template is built, for example Codice_Lingua "it-IT" gives
                // "Office/Template Excel it.xltx" under Prg_Path. Substring(0, 2) throws if the
                // code has fewer than two characters.
                if (RRD.GetPref("ALE"))
                {
                    Nome_File = Dichiarazioni_Globali.FileListino_Excel;
                }
                else
                {
                    Nome_File = Dichiarazioni_Globali.Prg_Path + @"Office/Template Excel " + Dichiarazioni_Globali.Codice_Lingua.Substring(0, 2) + ".xltx";
                }
                // A workset value read with key "C" takes priority over the choice above, but only
                // when its name contains ".xlsx" in any letter case.
                if (Dichiarazioni_Globali.Workset_LeggiValori("C") == true)
                {
                    if (Dichiarazioni_Globali.Workset_NomeListinoDcf.ToLower().IndexOf(".xlsx") > -1)
                    {
                        Dichiarazioni_Globali.FileListino_Word = Dichiarazioni_Globali.Workset_NomeListinoDcf;
                        Nome_File = Dichiarazioni_Globali.Workset_NomeListinoDcf;
                    }
                }
            }
            else
            {
                // The Word branch works the same way, with preference "ALW", a ".dotx" template,
                // workset key "D" and the ".docx" extension.
                if (RRD.GetPref("ALW"))
                {
                    Nome_File = Dichiarazioni_Globali.FileListino_Word;
                }
                else
                {
                    Nome_File = Dichiarazioni_Globali.Prg_Path + @"Office/Template Word " + Dichiarazioni_Globali.Codice_Lingua.Substring(0, 2) + ".dotx";
                }
                if (Dichiarazioni_Globali.Workset_LeggiValori("D") == true)
                {
                    if (Dichiarazioni_Globali.Workset_NomeListinoDcf.ToLower().IndexOf(".docx") > -1)
                    {
                        Dichiarazioni_Globali.FileListino_Word = Dichiarazioni_Globali.Workset_NomeListinoDcf;
                        Nome_File = Dichiarazioni_Globali.Workset_NomeListinoDcf;
                    }
                }
            }
            // The file is checked after every override has been applied, so the error message
            // shows the path that was actually chosen.
            if (File.Exists(Nome_File) == false)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(1571) + "\n\n" + Nome_File + "\n\n" + Kernel_Lingua.cl.Str(1572), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int X;
            // The Revit window and the wait form each get half of the working area's width. For
            // example, 1920x1040 gives two 960x1040 panes, Revit at x 0 and the wait form at x
            // 960.
            int Win_H = Screen.PrimaryScreen.WorkingArea.Height;
            int Win_W = Screen.PrimaryScreen.WorkingArea.Width / 2;
            X = 0;
            bool Split_Screen = false;
            // A handle of -1 means there is no Revit window to move, so split screen stays off.
            // Any exception from the resize is swallowed, which also leaves split screen off.
            if (Hwnd_BIM != -1)
            {
                try
                {
                    if ((Nome_Processo_Office == "Excel"))
                    {
                        if ((RRD.GetPref("SSE")))
                        {
                            // Split screen applies only when the matching preference is set: "SSE"
                            // for Excel, "SSW" for WinWord. The return value is kept in X and
                            // tested before the wait form is shown.
                            X = RRD.SetWindowPos(Hwnd_BIM, 0, 0, 0, Win_W, Win_H, 40);
                            Split_Screen = true;
                        }
                    }
                    if ((Nome_Processo_Office == "WinWord"))
                    {
                        if ((RRD.GetPref("SSW")))
                        {
                            X = RRD.SetWindowPos(Hwnd_BIM, 0, 0, 0, Win_W, Win_H, 40);
                            Split_Screen = true;
                        }
                    }
                }
                catch
                {
                }
            }
            //  FINESTRA MESSAGGIO ATTENDI AVVIO WORD
            System.Windows.Forms.Form Attendi = new Kernel.Form_Attendere_Office();
            // The wait form appears only when split screen was requested and SetWindowPos returned
            // nonzero. It fills the right half, where Office is expected to open.
            if ((Split_Screen == true) & (X != 0))
            {
                try
                {
                    //  PRIMO PLANO SUL LATO DESTRO E GRANDE IL DOPPIO DEL NORMALE
                    Attendi.StartPosition = FormStartPosition.Manual;
                    System.Drawing.Point FloatingLocation = new System.Drawing.Point(Win_W, 0);
                    Attendi.Location = FloatingLocation;
                    Attendi.Width = Win_W;
                    Attendi.Height = Win_H;
                    // The first control of the wait form holds the message, built from Str(1573),
                    // the application name and Str(1574).
                    Attendi.Controls[0].Text = Kernel_Lingua.cl.Str(1573) + " " + Applicazione_Office + "\n\n" + Kernel_Lingua.cl.Str(1574);
                    Attendi.Controls[0].Refresh();
                    Attendi.Show();
                    Attendi.Refresh();
                }
                catch
                {
                }
            }
            // ----------------------
            IntPtr h_app = Esegui_Office(Nome_File, Nome_Processo_Office, Applicazione_Office);
            // The wait form is closed whenever split screen was set, even if it was never shown
            // because X was 0.
            if ((Split_Screen == true))
            {
                Attendi.Close();
                Attendi.Dispose();
            }
            // When Office did not start, Revit is stretched back to the full working width and the
            // method ends without starting the timer.
            if (h_app == IntPtr.Zero)
            {
                Win_H = Screen.PrimaryScreen.WorkingArea.Height;
                int Win_W_BIM = Screen.PrimaryScreen.WorkingArea.Width;
                RRD.SetWindowPos(Hwnd_BIM, 0, 0, 0, Win_W_BIM, Win_H, 20);
                return;
            }
            // Word adesso caricato
            bool Cambia_Finestra_Focus = false;
            // Monitoring of the Office process starts only with preference "MRE" for Excel or
            // "MRW" for WinWord.
            if (Nome_Processo_Office == "Excel")
            {
                if (RRD.GetPref("MRE"))
                {
                    Cambia_Finestra_Focus = true;
                }
            }
            if (Nome_Processo_Office == "WinWord")
            {
                if (RRD.GetPref("MRW"))
                {
                    Cambia_Finestra_Focus = true;
                }
            }
            if (Cambia_Finestra_Focus && h_app != IntPtr.Zero)
            {
                // The process name is stored here because the timer handler looks it up with
                // GetProcessesByName.
                Dichiarazioni_Globali.Prodotto_Office_Avviato = Nome_Processo_Office;
                if (Hwnd_BIM != -1)
                {
                    // The timer handler reads the Revit handle back from IO_BIM and polls every
                    // 1000 ms. Each call at this point adds one more Tick subscription.
                    IO_BIM.Hwnd_Revit = Hwnd_BIM;
                    IO_BIM.MyNewTimer.Interval = 1000;
                    IO_BIM.MyNewTimer.Tick += new EventHandler(TimerEventProcessorOffice);
                    IO_BIM.MyNewTimer.Start();
                }
                else
                {
                    // Without a Revit handle there is no window to restore, so the stored process
                    // name is cleared again.
                    Dichiarazioni_Globali.Prodotto_Office_Avviato = "";
                }
            }
        }
        /// <summary>
        /// Called on each tick. While FPriM is set or no process name is stored it does nothing.
        /// Once no process with the stored name remains, it stops the timer, gives Revit the full
        /// working area, and clears both the name and FPriM.
        /// </summary>
        public static void TimerEventProcessorOffice(Object myObject,EventArgs myEventArgs)
        {
            if (Dichiarazioni_Globali.FPriM)
            {
                return;
            }
            if (Dichiarazioni_Globali.Prodotto_Office_Avviato.Trim() == "")
            {
                return;
            }
            int Win_W;
            // GetProcessesByName matches any running instance with this name. Another Excel or
            // Word instance that was already open keeps the timer running.
            if (System.Diagnostics.Process.GetProcessesByName(Dichiarazioni_Globali.Prodotto_Office_Avviato).Length == 0)
            {
                IO_BIM.MyNewTimer.Stop();
                int Win_H = Screen.PrimaryScreen.WorkingArea.Height;
                Win_W = Screen.PrimaryScreen.WorkingArea.Width;
                RRD.SetWindowPos(IO_BIM.Hwnd_Revit, 0, 0, 0, Win_W, Win_H, 20);
                Dichiarazioni_Globali.Prodotto_Office_Avviato = "";
                Dichiarazioni_Globali.FPriM = false;
            }
        }
        #endregion

        #region "IMMAGINE MENU"
        /// <summary>
        /// Sets the form background to a menu image chosen by language. For example, "it-IT" loads
        /// "Png/Main_Menu_RP_IT.Png" under Prg_Path.
        /// </summary>
        private void Carica_Immagine_Menu()
        {
            string Percorso = Dichiarazioni_Globali.Prg_Path + "Png/";
            string Nome_File = "Main_Menu_RP_";
            Percorso = Percorso + Nome_File;
            // Only it-IT, en-GB, es-ES, fr-FR and de-DE add a file name ending. Any other code
            // leaves the path ending in "Main_Menu_RP_", so loading fails and the catch below
            // runs.
            if (Dichiarazioni_Globali.Codice_Lingua == "it-IT")
            {
                Percorso = Percorso + "IT.Png";
            }
            else if (Dichiarazioni_Globali.Codice_Lingua == "en-GB")
            {
                Percorso = Percorso + "EN.Png";
            }
            else if (Dichiarazioni_Globali.Codice_Lingua == "es-ES")
            {
                Percorso = Percorso + "ES.Png";
            }
            else if (Dichiarazioni_Globali.Codice_Lingua == "fr-FR")
            {
                Percorso = Percorso + "FR.Png";
            }
            else if (Dichiarazioni_Globali.Codice_Lingua == "de-DE")
            {
                Percorso = Percorso + "DE.Png";
            }
            try
            {
                System.Drawing.Image MyImage;
                MyImage = System.Drawing.Image.FromFile(Percorso);
                this.BackgroundImage = MyImage;
            }
            catch
            {
                // A missing or unreadable image shows error 372 with the path, then closes and
                // disposes the form.
                MessageBox.Show("Error n° 372 - File not found:\n\n" + Percorso, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                Dispose();
            }



        }

        #endregion

        #region "PROCEDURE DI UTILITÀ"
        /* ================================================================
         PROCEDURE DI UTILITÀ'
         ================================================================ */
        public static bool Func_Chiudi_Civil(bool Richiesta)
        {
            // Returns true only after Evento_Chiusura has run. It returns false if
            // Verifica_Project_Editor fails or if the user answers No to the confirmation.
            if (Verifica_Project_Editor() == false)
            {
                return false;
            }
            // Consenti_Cloud starts as true and becomes false if any check fails: a connection
            // error text, an offline licence, a validity status text, a missing licence file, or a
            // product code exactly 15 characters long.
            bool Consenti_Cloud = true;
            if (Dichiarazioni_Globali.ErroreCon != "")
            {
                Consenti_Cloud = false;
            }
            if (Dichiarazioni_Globali.LicenzaOffLine == true)
            {
                Consenti_Cloud = false;
            }
            if (Dichiarazioni_Globali.Stato_Validità_Licenza != "")
            {
                Consenti_Cloud = false;
            }
            if (Dichiarazioni_Globali.ErroreCon != "")
            {
                Consenti_Cloud = false;
            }
            if (File.Exists(Dichiarazioni_Globali.Prg_Path + IO_BIM.FileLic) == false)
            {
                Consenti_Cloud = false;
            }
            if (Dichiarazioni_Globali.CodiceProdotto.Length == 15)
            {
                Consenti_Cloud = false;
            }
            // FINE PROCEDURE DI CONTROLLO
            if (Richiesta == true)
            {
                if (Consenti_Cloud == true)
                {
                    DialogResult SL;
                    // MessageBoxDefaultButton.Button2 makes No the default answer, so pressing
                    // Enter cancels the close.
                    SL = MessageBox.Show(Kernel_Lingua.cl.Str(4870) + " " + "Computi in Cloud" + "?\n\n" + Kernel_Lingua.cl.Str(4872), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (SL == DialogResult.No)
                    {
                        return false;
                    }
                }
                else
                {
                    DialogResult SL;
                    SL = MessageBox.Show(Kernel_Lingua.cl.Str(4870) + " " + "Computi in Cloud" + "?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (SL == DialogResult.No)
                    {
                        return false;
                    }
                }
            }
            // Runs only after the checks and any confirmation have passed, just before the method
            // reports success.
            License_Manager.Form_Licenze.ftp.Evento_Chiusura();
            return true;
        }


        #endregion

        #region "COMPUTI IN CLOUD"
        /* ================================================================
         COMPUTI IN CLOUD
         ================================================================ */
        private void Login_TS_Click(System.Object sender, System.EventArgs e)
        {

            // The chosen environment is stored in the first line of "Computi in Cloud.cfg" under
            // Prg_Path. The selection dialog therefore appears only while that file does not
            // exist.
            string FileCloud = Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cfg";
            if (File.Exists(FileCloud) == false)
            {
                NortaZo.Form_Computi_In_Cloud_Scelta_Indirizzo Scelta = new NortaZo.Form_Computi_In_Cloud_Scelta_Indirizzo();
                DialogResult Risposta = Scelta.ShowDialog();
                // Cancel stops the process before the file is written. OK selects "CIC" and Yes
                // selects "CPM". Any other result writes whatever value Ambiente already held.
                if (Risposta == DialogResult.Cancel)
                {
                    return;
                }
                if (Risposta == DialogResult.OK)
                {
                    NortaZo.Form_Computi_In_Cloud_Computo.Ambiente = "CIC";
                }
                else if (Risposta == DialogResult.Yes)
                {
                    NortaZo.Form_Computi_In_Cloud_Computo.Ambiente = "CPM";
                }
                // SCRITTURA FILE DI CONFIGURAZIONE
                StreamWriter Sw = new StreamWriter(FileCloud);
                Sw.WriteLine(NortaZo.Form_Computi_In_Cloud_Computo.Ambiente);
                Sw.Close();
                Sw.Dispose();
            }
            else
            {
                StreamReader Sr = new StreamReader(FileCloud);
                // ReadLine returns null for an empty file, and null matches neither code, so it
                // leads to the configuration error.
                NortaZo.Form_Computi_In_Cloud_Computo.Ambiente = Sr.ReadLine();
                Sr.Close();
                Sr.Dispose();
            }
            // --------
            // CIC CPM
            // --------
            if (NortaZo.Form_Computi_In_Cloud_Computo.Ambiente == "CIC")
            {
                NortaZo.Form_Computi_In_Cloud_Computo.Indirizzo = "https://cpm-one.example";
            }
            else if (NortaZo.Form_Computi_In_Cloud_Computo.Ambiente == "CPM")
            {
                NortaZo.Form_Computi_In_Cloud_Computo.Indirizzo = "https://cpm-two.example";
            }
            else
            {
                MessageBox.Show("Configurazione dell'ambiente Cloud non valida!\n\nContattare l'assistenza SolraDex.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The language tables are loaded before the login form opens, in case nothing has
            // loaded them yet.
            if (Dichiarazioni_Globali.Codice_Lingua == "")
            {
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }
            NortaZo.Form_Computi_In_Cloud_Login Comp = new NortaZo.Form_Computi_In_Cloud_Login();
            Comp.ShowDialog();
        }

        #endregion

        #region "CONTROLLO PROGRAMMA TRIAL"
        /* ================================================================
         CONTROLLO PROGRAMMA TRIAL
         ================================================================ */
        public static bool GestioneFileLicWin()
        {
            // Both operands are literals and "Computi in Cloud" does not contain "ArchVISION", so
            // this condition is true and the method returns true at this point.
            if (!"Computi in Cloud".Contains("ArchVISION")) //Tolto
            {
                return true;
            }
            if (File.Exists(Dichiarazioni_Globali.Prg_Path + IO_BIM.FileLic) == true) { return true; }
            // verifica che esiste Configuratore.exe
            if (File.Exists(Dichiarazioni_Globali.Prg_Path + "Configuratore.exe") == false)
            {
                MessageBox.Show(Dichiarazioni_Globali.ConfiguratoreExeMancante, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // ------------------ INIZIALIZZAZIONE
            string Nome_Eseguibile = "ArchVISION";
            string Versione = License_Manager.Form_Licenze.Versione;
            string Keyword = License_Manager.Form_Licenze.GetKeyword();
            string BIM_Prefisso = IO_BIM.PrefissoKey;
            string Lng = Dichiarazioni_Globali.Codice_Lingua;
            string DataBaseINI = "20250831".Trim();
            // The key passed to Configuratore.exe joins the executable name, language, BIM prefix,
            // keyword, version and a fixed suffix.
            string KeyName = Nome_Eseguibile + " " + Lng + BIM_Prefisso + Keyword + Versione + "_" + DataBaseINI + " Trial";
            // -------------------
            Clipboard.Clear();
            System.Diagnostics.Process pi = new System.Diagnostics.Process();
            pi.StartInfo.UseShellExecute = true;
            pi.StartInfo.WorkingDirectory = Dichiarazioni_Globali.Prg_Path;
            pi.StartInfo.FileName = "\"" + Dichiarazioni_Globali.Prg_Path + "Configuratore.exe" + "\"";
            pi.StartInfo.Arguments = KeyName;
            pi.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            // -------------------
            // lancio
            pi.Start();
            pi.WaitForExit();
            // -------------------
            // prelievo dati
            Application.DoEvents();
            string FLTrial;
            // The result is read from the clipboard, which was cleared before launch and is
            // cleared again after reading: "1" means a licence file was produced, "2" opens the
            // licence form.
            FLTrial = Clipboard.GetText();
            Clipboard.Clear();
            if (FLTrial == "1")
            {
                if (File.Exists(Dichiarazioni_Globali.Prg_Path + IO_BIM.FileLic))
                {
                    // ATTIVAZIONE EVENTO -> CHIUDE BIM E RIAVVIA
                    Application.Restart();
                    return false;
                }
            }
            else if (FLTrial == "2")
            {
                License_Manager.Form_Licenze fl = new License_Manager.Form_Licenze(false, "Codice");
                fl.ShowDialog();
                if (File.Exists(Dichiarazioni_Globali.Prg_Path + IO_BIM.FileLic))
                {
                    return true;
                }
                Application.ExitThread();
            }
            return false;
        }
        public static bool GestioneFileLic(Autodesk.Revit.UI.ExternalCommandData revit, Form_Main FMain)
        {
            // The same literal test as in GestioneFileLicWin also makes this overload return true
            // at this point.
            if (!"Computi in Cloud".Contains("ArchVISION")) //Tolto
            {
                return true;
            }
            if (File.Exists(Dichiarazioni_Globali.Prg_Path + IO_BIM.FileLic) == true) { return true; }
            // verifica che esiste Configuratore.exe
            if (File.Exists(Dichiarazioni_Globali.Prg_Path + "Configuratore.exe") == false)
            {
                MessageBox.Show(Dichiarazioni_Globali.ConfiguratoreExeMancante, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // ------------------ INIZIALIZZAZIONE
            string Nome_Eseguibile = "ArchVISION";
            string Versione = License_Manager.Form_Licenze.Versione;
            string Keyword = License_Manager.Form_Licenze.GetKeyword();
            string BIM_Prefisso = IO_BIM.PrefissoKey;
            string Lng = Dichiarazioni_Globali.Codice_Lingua;
            string DataBaseINI = "20250831".Trim();
            string KeyName = Nome_Eseguibile + " " + Lng + BIM_Prefisso + Keyword + Versione + "_" + DataBaseINI + " Trial";
            // -------------------
            Clipboard.Clear();
            System.Diagnostics.Process pi = new System.Diagnostics.Process();
            pi.StartInfo.UseShellExecute = true;
            pi.StartInfo.WorkingDirectory = Dichiarazioni_Globali.Prg_Path;
            pi.StartInfo.FileName = "\"" + Dichiarazioni_Globali.Prg_Path + "Configuratore.exe" + "\"";
            pi.StartInfo.Arguments = KeyName;
            pi.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            // -------------------
            // lancio
            pi.Start();
            pi.WaitForExit();
            // -------------------
            // prelievo dati
            Application.DoEvents();
            string FLTrial;
            FLTrial = Clipboard.GetText();
            Clipboard.Clear();
            // Unlike GestioneFileLicWin, "0" closes the licence connection and exits the thread,
            // and "1" loads the menu for the given Revit command data and form.
            if (FLTrial == "0")
            {
                License_Manager.Form_Licenze.ftp.Evento_Chiusura();
                Application.ExitThread();
            }
            else if (FLTrial == "1")
            {
                if (File.Exists(Dichiarazioni_Globali.Prg_Path + IO_BIM.FileLic))
                {
                    Application.DoEvents();
                    Gestisci_Menu.Carica_Menu(revit, rrd, FMain);
                }
            }
            else if (FLTrial == "2")
            {
                License_Manager.Form_Licenze fl = new License_Manager.Form_Licenze(false, "Codice");
                fl.ShowDialog();
                if (File.Exists(Dichiarazioni_Globali.Prg_Path + IO_BIM.FileLic))
                {
                    return true;
                }
                Application.ExitThread();
            }
            return false;
        }

        #endregion

        #region "VISUALIZZA E NASCONDI ENTITÀ (Task Id 1765)"
        /// <summary>
        /// Each step can end the flow early: a failed editor check, a failed selection check, the
        /// user declining a warning, or a dialog choice other than "Applica". Only after all of
        /// these does it hide or show elements and report the result.
        /// </summary>
        public static void Func_Show_Elementi()
        {
            if (Verifica_Project_Editor() == false)
            {
                return;
            }
            bool Continua = false;

            // The path and preferences are reloaded before any dialog, so the visibility choices
            // use current settings.
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            Dichiarazioni_Globali.CaricaPreferenze(true);

            // Controllo Selezioni
            if (Selez_Revit() == false)
            {
                return;
            }
            // Gestione_Selezione_Revit returns true only when the user answers No to one of its
            // warnings, so true here means stop.
            Continua = Gestione_Selezione_Revit();
            if (Continua == true)
            {
                return;
            }

            // Process Main
            Dichiarazioni_Globali.Visualizza_Entita_Associate = false;
            Dichiarazioni_Globali.Visualizza_Entita_Non_Associate = false;
            Form_ShowEnt FormShowEnt_Enabler = new Form_ShowEnt();
            FormShowEnt_Enabler.ShowDialog();
            if (Dichiarazioni_Globali.Scelta_Show != "Applica")
            {
                return;
            }

            // The counter is reset before processing. The final message is shown only if it is
            // above zero afterwards.
            QtaGestiteInVisualizzaNascondi = 0;
            // Sel_Tutto selects between processing the whole model through Selezione_Globale and
            // processing only the current Revit selection.
            if (Dichiarazioni_Globali.Sel_Tutto == true)
            {
                Selezione_Globale(true, false);
            }
            else
            {
                Selezione_Manuale();
            }
            // Refresh view
            Revit.UIDoc.RefreshActiveView();
            // ------------------------------------------
            // mostra messaggio finale
            // ------------------------------------------
            string Frase = "";
            string Tariffa = Dichiarazioni_Globali.FiltroTariffeDaVisualizzare;
            // The message depends on three flags. Show versus hide decides which group below is
            // used, Nascondi_Entita_Associate picks the associated or unassociated wording, and
            // FiltraPerTariffa adds the tariff name from FiltroTariffeDaVisualizzare.
            if ((Dichiarazioni_Globali.Visualizza_Entita_Associate == true) || (Dichiarazioni_Globali.Visualizza_Entita_Non_Associate == true))
            {
                // visualizza entità associate
                if ((Dichiarazioni_Globali.Nascondi_Entita_Associate == true))
                {
                    // Visualizzerà tutte le entità associate alla tariffa
                    // ---------------------------------------------------
                    // Tutte le entità associate ad almeno una tariffa saranno nascoste nella vista corrente.
                    // Tutte le entità associate alla tariffa SOLME2 saranno nascoste nella vista corrente.
                    // ---------------------------------------------------
                    if (Dichiarazioni_Globali.FiltraPerTariffa == false)
                    {
                        Frase = "Tutte le entità associate ad almeno una tariffa saranno nascoste nella vista corrente.";
                    }
                    else
                    {
                        Frase = "Tutte le entità associate alla tariffa " + Tariffa + " saranno nascoste nella vista corrente.";
                    }
                }
                else
                {
                    // Visualizzerà tutte le entità non associate alla tariffa
                    // ---------------------------------------------------
                    // Tutte le entità senza alcuna tariffa ad esse associata saranno rese visibili nella vista corrente.
                    // Tutte le entità senza la tariffa SOLME2 ad esse associata saranno rese visibili nella vista corrente.
                    // ---------------------------------------------------
                    if (Dichiarazioni_Globali.FiltraPerTariffa == false)
                    {
                        Frase = "Tutte le entità senza alcuna tariffa ad esse associata saranno rese visibili nella vista corrente.";
                    }
                    else
                    {
                        Frase = "Tutte le entità con la tariffa " + Tariffa + " ad esse associata saranno rese visibili nella vista corrente.";
                    }
                }
                if (QtaGestiteInVisualizzaNascondi > 0)
                {
                    // Showing non-associated entities gets a longer note about restoring the view
                    // with Ctrl+Z or running the function again. Showing associated entities gets
                    // only the Ctrl+Z hint.
                    if (Dichiarazioni_Globali.Visualizza_Entita_Non_Associate == true)
                    {
                        MessageBox.Show(Frase + "\n\n" + "NOTA:" + "\n\n" + "Presa visione delle entità rimanenti e ancora eventualmente da associare e gestire per ripristinare la vista precedente si consiglia di premere 'Ctrl+Z' oppure riavviare la funzione attuale selzionando l'opzione:" + "\n\n" + "Visualizza tutte le entità con voci di EP associate (anche quelle attualmente nascoste)", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(Frase + "\n\n" + "NOTA:" + "\n\n" + "Per ripristinare e tornare alla vista attuale potrete premere 'Ctrl+Z'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // This branch returns here, so the flag reset at the end of the method runs only
                // on the hide path. Both flags are cleared again at the start of the next call.
                return;
            }
            else
            {
                // nasconde entità associate
                if ((Dichiarazioni_Globali.Nascondi_Entita_Associate == true))
                {
                    // Ha nascosto tutte le entità associate alla tariffa
                    // ---------------------------------------------------
                    // Tutte le entità associate ad almeno una tariffa sono state nascoste.
                    // Tutte le entità contenenti la tariffa SOLME2 sono state nascoste.
                    // ---------------------------------------------------
                    if (Dichiarazioni_Globali.FiltraPerTariffa == false)
                    {
                        Frase = "Tutte le entità associate ad almeno una tariffa sono state nascoste.";
                    }
                    else
                    {
                        Frase = "Tutte le entità contenenti la tariffa " + Tariffa + " sono state nascoste.";
                    }
                }
                else
                {
                    // Ha resa disponibile alla visualizzazione tutte le entità non associate alla tariffa
                    // ---------------------------------------------------
                    // Tutte le entità senza alcuna tariffa ad esse associata sono state nascoste.
                    // Tutte le entità prive della tariffa SOLME2 sono state nascoste.
                    // ---------------------------------------------------
                    if (Dichiarazioni_Globali.FiltraPerTariffa == false)
                    {
                        Frase = "Tutte le entità senza alcuna tariffa ad esse associata sono state nascoste.";
                    }
                    else
                    {
                        Frase = "Tutte le entità prive della tariffa " + Tariffa + " sono state nascoste.";
                    }
                }
                if (QtaGestiteInVisualizzaNascondi > 0)
                {
                    // The hide message adds Str(2914) and a note that linked Revit files were left
                    // unchanged.
                    MessageBox.Show(Frase + "\n\n" + Kernel_Lingua.cl.Str(2914) + "NOTE:" + "\n\n" + "Per ripristinare la visualizzazione precedente, in alternativa è anche possibile premere 'Ctrl+Z'" + "\n\n" + "Eventuali collegamenti e link a file Revit esterni sono stati esclusi da questa elaborazione e rimasti al loro stato originale.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            Dichiarazioni_Globali.Visualizza_Entita_Associate = false;
            Dichiarazioni_Globali.Visualizza_Entita_Non_Associate = false;
        }
        /// <summary>
        /// Shows up to two Yes/No warnings, each defaulting to No. It returns true if the user
        /// declined either one. Each warning sets its own static flag, so it is skipped on later
        /// calls unless something resets that flag.
        /// </summary>
        public static bool Gestione_Selezione_Revit()
        {
            bool Continua = false;
            // Avviso presenza Frm
            if (Dichiarazioni_Globali.Flag_Messaggio_Avviso_Materiali_in_Show_Ent == false)
            {
                // The loop runs from 0 to MaxFrm inclusive. Setting i to MaxFrm ends it after the
                // first "Materiali" entry, so the warning is asked only once.
                for (long i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                {
                    if (Dichiarazioni_Globali.TblFrm[i].TipoEntita == "Materiali")
                    {
                        if (MessageBox.Show("Nel archivio del file Rrf corrente sono state rilevate una o più misurazioni configurate e riferite a 'Materiali'." + "\n\n" + "Si precisa che questa funzionalità 'Visualizza' e 'Nasconde' agisce esclusivamente su misurazioni configurate e assegnate a singole 'Istanze' o intere 'Famiglie' (Categorie e Tipi) del progetto corrente.\n\nDesiderate proseguire ugualmente?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            Continua = true;
                        }
                        // The flag is set whatever the answer, so after one No the next call goes
                        // ahead without this warning.
                        Dichiarazioni_Globali.Flag_Messaggio_Avviso_Materiali_in_Show_Ent = true;
                        i = Dichiarazioni_Globali.MaxFrm;
                    }
                }
            }
            if (Dichiarazioni_Globali.Flag_Messaggio_Avviso_Collegamenti_in_Show_Ent == false)
            {
                ICollection<Autodesk.Revit.DB.ElementId> Selezione_Array;
                // Only the current selection is searched for links, and the loop breaks at the
                // first RevitLinkInstance. An element that throws during lookup is skipped
                // silently.
                Selezione_Array = Revit.UIDoc.Selection.GetElementIds();
                foreach (Autodesk.Revit.DB.ElementId _elementId in Selezione_Array)
                {
                    if (_elementId != null)
                    {
                        try
                        {
                            Element Sel_El = Revit.UIDoc.Document.GetElement(_elementId);
                            if (Sel_El != null) { if (Sel_El is Autodesk.Revit.DB.RevitLinkInstance)
                                {
                                    if (MessageBox.Show("Nel progetto corrente sono stati rilevati uno o più collegamenti a file Revit esterni (Link)." + "\n\n" + "Si precisa che questa funzionalità 'Visualizza' e 'Nasconde' agisce esclusivamente su misurazioni configurate e assegnate a singole 'Istanze' o intere 'Famiglie' (Categorie e Tipi) del progetto corrente." + "\n\n" + "Per includere tali entità presenti nel file collegato si consiglia di 'Associarlo al progetto corrente'" + "\n\n" + "Desiderate proseguire ugualmente?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                    {
                                        Continua = true;
                                    }
                                    Dichiarazioni_Globali.Flag_Messaggio_Avviso_Collegamenti_in_Show_Ent = true;
                                    break;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return Continua;
        }
        /// <summary>
        /// Works on the current selection only. In show mode every selected element is first hidden
        /// temporarily, then each element is passed to BIM_Gestisci_Visualizzazione.
        /// </summary>
        public static void Selezione_Manuale()
        {
            // The pre-hiding runs only when either show flag is set. In hide mode the elements
            // keep their current visibility before processing.
            if ((Dichiarazioni_Globali.Visualizza_Entita_Associate == true) || (Dichiarazioni_Globali.Visualizza_Entita_Non_Associate == true))
            {
                // tutti gli elementi devono nascere visibili
                // per evitare di visualizzare SOLO quelli con una tariffa,
                // si devono nascondere temporaneamente tutti.
                ICollection<Autodesk.Revit.DB.ElementId> Selezione_Array;
                Selezione_Array = Revit.UIDoc.Selection.GetElementIds();
                foreach (Autodesk.Revit.DB.ElementId _elementId in Selezione_Array)
                {
                    if (_elementId != null)
                    {
                        Element E = Revit.UIDoc.Document.GetElement(_elementId);
                        try
                        {
                            // Elements without a category are not pre-hidden. They still reach
                            // BIM_Gestisci_Visualizzazione in the second loop.
                            if (E != null && E.Category != null)
                            {
                                try
                                {
                                    // RaggruppamentoModello
                                    if (E.GetType().ToString() == "Autodesk.Revit.DB.AssemblyInstance")
                                    {
                                        AssemblyInstance aI = E as AssemblyInstance;
                                        ICollection<Autodesk.Revit.DB.ElementId> elementIdINGroup = aI.GetMemberIds();
                                        foreach (Autodesk.Revit.DB.ElementId e_elementId in elementIdINGroup)
                                        {
                                            Revit.UIDoc.ActiveView.HideElementTemporary(e_elementId);
                                        }
                                    }
                                    else
                                    {
                                        Revit.UIDoc.ActiveView.HideElementTemporary(E.Id);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // ------------------------------------
            }
            ICollection<Autodesk.Revit.DB.ElementId> Selezione;
            Selezione = Revit.UIDoc.Selection.GetElementIds();
            // This second loop reads the selection again and passes every element, with
            // GetElement's result used unchecked, to BIM_Gestisci_Visualizzazione, in selection
            // order.
            foreach (Autodesk.Revit.DB.ElementId _elementId in Selezione)
            {
                Element E = Revit.UIDoc.Document.GetElement(_elementId);
                BIM_Gestisci_Visualizzazione(E);
            }
        }
        #endregion

    }
}
