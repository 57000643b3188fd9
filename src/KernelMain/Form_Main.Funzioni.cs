/*
 * Sets up the main toolbar form when it loads and provides the static entry points that its
 * buttons and host commands call. Form_Main_Load does the work in a fixed order. It arranges and
 * shows the buttons, hides the DEI controls and sizes the form from Btn_Chiudi. It then reloads
 * preferences to build the title, checks the price catalogue, warns if a named external process is
 * running, and can hand over straight to the project editor. Most Func_ methods first call
 * Verifica_Project_Editor, then refresh Prg_Path and reload preferences. Only after that do they
 * read the database (when FCarDb is false), show a dialog and call Ripristino_Unita. State is
 * shared through Dichiarazioni_Globali and the RRD statics, so this order matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Publishing;
using Autodesk.AutoCAD.Runtime;
using KVet = Excel.Vet_Dcl;
using BIM;
using System.Linq;
using System.Data.SqlClient;
using KernelDichiarazioni;
using Microsoft.VisualBasic;
using KernelPref;
using Kernel;
using Excel;
using KernelMisurazioni;
using NortaZo;

namespace KernelMain
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Prg_Path is set early on purpose. The catalogue path built further down concatenates it,
        /// so it must be filled before the menu images and the catalogue are handled. The clipboard
        /// is cleared first so that nothing left on it can be pasted into the project editor's file
        /// handling.
        /// </summary>
        private void Form_Main_Load(object sender, EventArgs e)
        {
            // *****************************
            // Evitiamo eventuale incolla sulla gestione file project editor ...
            Clipboard.Clear();

            // *****************************
            // Controlliamo se versione Nuova (file Lingue.lng  0KB)
            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            // *****************************
            // Prendiamo percorso programma ...
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();

            // *****************************
            // Carichiamo immagini delle funzioni presenti nel menu
            Carica_Immagine_Menu();

            // *****************************
            // Formattazione bordi per pictureBox delle funzioni nella tabella
            BorderStyle Bs = BorderStyle.FixedSingle;
            // This value is used for every border assignment below, so all listed buttons end up
            // borderless. Changing only this line changes the look of the whole toolbar.
            Bs = BorderStyle.None;
            Btn_Dati_Di_Progetto.BorderStyle = Bs;
            Btn_Associa_Famiglia.BorderStyle = Bs;
            Btn_Archivio_Misure.BorderStyle = Bs;
            Btn_Associa_Istanza.BorderStyle = Bs;
            Btn_Esporta_Computo.BorderStyle = Bs;
            Btn_Quick_Computo.BorderStyle = Bs;
            Btn_Avvia_Chiudi_Output.BorderStyle = Bs;
            Btn_Avvia_Excel.BorderStyle = Bs;
            Btn_Avvia_Word.BorderStyle = Bs;
            Btn_Visualizza_Nasconde.BorderStyle = Bs;
            Btn_Visualizza_Etichette.BorderStyle = Bs;
            Btn_Preferenze_Opzioni.BorderStyle = Bs;
            Btn_Video_Manuale.BorderStyle = Bs;
            Btn_Aggiornamenti.BorderStyle = Bs;
            Btn_Licenza.BorderStyle = Bs;
            Btn_Supporto.BorderStyle = Bs;
            Btn_Novità.BorderStyle = Bs;
            Btn_Acquista.BorderStyle = Bs;
            Btn_Chiudi.BorderStyle = Bs;
            Btn_Project_Editor.BorderStyle = Bs;

            // The DEI controls get the same border setting even though they are hidden a few lines
            // further on.
            DEI_Archivio_Progetti.BorderStyle = Bs;
            DEI_Dati_Di_Progetto.BorderStyle = Bs;
            DEI_Archivio_Misure.BorderStyle = Bs;
            DEI_Associa_Famiglia.BorderStyle = Bs;
            DEI_Avvia_Chiudi_Output.BorderStyle = Bs;
            DEI_Chiudi.BorderStyle = Bs;
            DEI_Esporta_Computo.BorderStyle = Bs;
            DEI_Preferenze_Opzioni.BorderStyle = Bs;
            DEI_Quick_Computo.BorderStyle = Bs;
            DEI_Video_Manuale.BorderStyle = Bs;
            DEI_Aggiornamenti.BorderStyle = Bs;

            // Dist_Verticale is the top offset in pixels for the first row. Halved with integer
            // division (3 / 2 = 1), it is also the gap between stacked buttons.
            int Dist_Verticale = 3;

            // After these lines the Timer_Dei field holds null, so any code that runs after Load
            // must not dereference it.
            Timer_Dei.Enabled = false;
            Timer_Dei.Stop();
            Timer_Dei = null;

            // Nascondiamo quelli Direct Edit
            DEI_Archivio_Progetti.Visible = false;
            // None of the DEI controls appear in this layout; only the Btn_ controls are shown.
            DEI_Aggiornamenti.Visible = false;
            DEI_Archivio_Misure.Visible = false;
            DEI_Associa_Famiglia.Visible = false;
            DEI_Avvia_Chiudi_Output.Visible = false;
            DEI_Chiudi.Visible = false;
            DEI_Dati_Di_Progetto.Visible = false;
            DEI_Esporta_Computo.Visible = false;
            DEI_Preferenze_Opzioni.Visible = false;
            DEI_Quick_Computo.Visible = false;
            DEI_Video_Manuale.Visible = false;

            // *****************************
            // Posizioniamo i pulsanti all'interno della form
            Btn_Dati_Di_Progetto.Location = new Point(Btn_Dati_Di_Progetto.Location.X, Dist_Verticale);
            // Each top-row button keeps its designer X and is moved to Y = Dist_Verticale.
            // Horizontal order and spacing therefore come entirely from the designer positions.
            Btn_Dati_Di_Progetto.Visible = true;
            Btn_Associa_Famiglia.Location = new Point(Btn_Associa_Famiglia.Location.X, Dist_Verticale);
            Btn_Associa_Famiglia.Visible = true;
            Btn_Archivio_Misure.Location = new Point(Btn_Archivio_Misure.Location.X, Dist_Verticale);
            Btn_Archivio_Misure.Visible = true;
            Btn_Associa_Istanza.Location = new Point(Btn_Associa_Istanza.Location.X, Dist_Verticale);
            Btn_Associa_Istanza.Visible = true;
            Btn_Project_Editor.Location = new Point(Btn_Project_Editor.Location.X, Dist_Verticale);
            Btn_Project_Editor.Visible = true;
            Btn_Esporta_Computo.Location = new Point(Btn_Esporta_Computo.Location.X, Dist_Verticale);
            Btn_Esporta_Computo.Visible = true;
            Btn_Quick_Computo.Location = new Point(Btn_Quick_Computo.Location.X, Dist_Verticale);
            Btn_Quick_Computo.Visible = true;
            Btn_Avvia_Chiudi_Output.Location = new Point(Btn_Avvia_Chiudi_Output.Location.X, Dist_Verticale);
            Btn_Avvia_Chiudi_Output.Visible = true;
            Btn_Avvia_Excel.Location = new Point(Btn_Avvia_Excel.Location.X, Dist_Verticale);
            Btn_Avvia_Excel.Visible = true;
            Btn_Avvia_Word.Location = new Point(Btn_Avvia_Word.Location.X, Dist_Verticale);
            Btn_Avvia_Word.Visible = true;
            Btn_Visualizza_Nasconde.Location = new Point(Btn_Visualizza_Nasconde.Location.X, Dist_Verticale);
            Btn_Visualizza_Nasconde.Visible = true;
            Btn_Visualizza_Etichette.Location = new Point(Btn_Visualizza_Etichette.Location.X, Dist_Verticale);
            Btn_Visualizza_Etichette.Visible = true;
            Btn_Acquista.Location = new Point(Btn_Acquista.Location.X, Dist_Verticale);
            Btn_Acquista.Visible = true;
            Btn_Chiudi.Location = new Point(Btn_Chiudi.Location.X, Dist_Verticale);
            Btn_Chiudi.Visible = true;
            // Riga 2
            Btn_Preferenze_Opzioni.Location = new Point(Btn_Preferenze_Opzioni.Location.X, Dist_Verticale);
            Btn_Preferenze_Opzioni.Visible = true;
            Btn_Licenza.Location = new Point(Btn_Licenza.Location.X, Dist_Verticale);
            Btn_Licenza.Visible = true;
            // Video_Manuale is stacked under Preferenze_Opzioni at Y = 3 + height + 1. With a 30
            // px button that is 34, and Aggiornamenti below it lands at 34 + 30 + 1 = 65.
            Btn_Video_Manuale.Location = new Point(Btn_Video_Manuale.Location.X, Btn_Preferenze_Opzioni.Location.Y + Btn_Preferenze_Opzioni.Height + Dist_Verticale / 2);
            Btn_Video_Manuale.Visible = true;
            Btn_Aggiornamenti.Location = new Point(Btn_Aggiornamenti.Location.X, Btn_Video_Manuale.Location.Y + Btn_Video_Manuale.Height + Dist_Verticale / 2);
            Btn_Aggiornamenti.Visible = true;
            // Supporto and Novità form a second stacked column under Btn_Licenza, using the same 1
            // px gap as the column under Btn_Preferenze_Opzioni.
            Btn_Supporto.Location = new Point(Btn_Supporto.Location.X, Btn_Licenza.Location.Y + Btn_Licenza.Height + Dist_Verticale / 2);
            Btn_Supporto.Visible = true;
            Btn_Novità.Location = new Point(Btn_Novità.Location.X, Btn_Supporto.Location.Y + Btn_Supporto.Height + Dist_Verticale / 2);
            Btn_Novità.Visible = true;

            // Width and height are taken from Btn_Chiudi alone. For example, X 600 and width 40
            // give a form width of 655, and Y 3 and height 40 give a height of 83.
            this.Width = Btn_Chiudi.Location.X + Btn_Chiudi.Width + 15;
            this.Height = Btn_Chiudi.Location.Y + Btn_Chiudi.Height + 40;

            // Display File Name
            Dichiarazioni_Globali.CaricaPreferenze(true);
            // Preferences are reloaded just before this test so that FileComputo and FileProgetto
            // are current. If either is empty, the title shows the no-project text. Otherwise the
            // title and the form tooltip show the trimmed computo file name.
            if (Dichiarazioni_Globali.FileComputo == "" || Dichiarazioni_Globali.FileProgetto == "")
            {
                this.Text = "Computi in Cloud rel.  " + IO_BIM.VerProdotto + " (Build 20250831) - NESSUN PROGETTO CORRENTE CONFIGURATO - (File con estensione .Rrf)";

            }
            else
            {
                this.Text = "Progetto corrente: " + Dichiarazioni_Globali.FileComputo.Trim();
                toolTip1.SetToolTip(this, "Progetto corrente:\n\n" + Dichiarazioni_Globali.FileComputo.Trim());
            }

            // Imposta il catalogo dei prezzi
            string REC_Catalogo = "";
            // When Workset_LeggiValori("B") returns true, the catalogue file named by the workset
            // is used. Otherwise the default catalogue in the program folder is used. Either path
            // is then passed to VerificaPresenzaFileCat.
            if (Dichiarazioni_Globali.Workset_LeggiValori("B") == true) { REC_Catalogo = Dichiarazioni_Globali.Workset_NomeFileCat; }
            else { REC_Catalogo = Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cat"; }
            RRD.VerificaPresenzaFileCat(REC_Catalogo);
            // Fine Imposta il catalogo dei prezzi

            // Verifica possibili conflitti con PriMus
            try
            {
                // If any process with this name is running, a single warning is shown. Any
                // exception from the process lookup is swallowed, so it never stops the form from
                // loading.
                System.Diagnostics.Process[] objProcesses = System.Diagnostics.Process.GetProcessesByName("PriMus");
                System.Diagnostics.Process objProcess;
                int IndProccess = 0;
                if (objProcesses.Length > 0)
                {
                    objProcess = (System.Diagnostics.Process)objProcesses[IndProccess];
                    MessageBox.Show(Kernel_Lingua.cl.Str(158), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch { }
            // Fine Verifica possibili conflitti

            // Tooltip comandi dell'output (progetto)
            toolTip1.SetToolTip(this.Btn_Avvia_Chiudi_Output, " " + Kernel_Lingua.cl.Str(177) + " ");

            // *********************
            // Immagine Icona form
            if (Dichiarazioni_Globali.GestisciIcona(this, true) == false) { this.Close(); }

            // **************
            // Rende visibile in task bar se Metrico Editor
            if ("Computi in Cloud".Contains("Metrico"))
            { this.ShowIcon = true; this.ShowInTaskbar = true; this.MinimizeBox = true; this.TopMost = true; }

            // When the startup flag asks for an .rrf file to be opened directly, the project
            // editor is shown and this toolbar is closed and disposed as soon as the load has
            // finished, so nothing else of the toolbar is used for that launch mode.
            if (Dichiarazioni_Globali.Flag_Apertura_rrf) { Btn_Project_Editor_Click(null, null); this.BeginInvoke(new MethodInvoker(() => { this.Close(); this.Dispose(); })); }
        }

        //*********************************************************************************
        // Misurazioni
        private void Btn_Archivio_Misure_Click(object sender, EventArgs e)
        {
            // Verifica progetto corrente
            if (RRD.GetFileComputo().Trim() == "" && RRD.GetFileProgetto() == "")
            {
                // The emulation dialog is only offered when both the trimmed computo file and the
                // project file are empty. If just one of them is empty, the archive opens directly
                // through the else branch.
                Form_Emulazione FEmulazione = new Form_Emulazione { TopMost = true };
                if (FEmulazione.ShowDialog() == DialogResult.OK)
                {
                    // Imposta_Progetto receives this form and its tooltip so it can set the
                    // current project. The archive opens regardless of what it chose. Afterwards
                    // the check uses ||, so the title falls back to the no-project text if either
                    // file is still missing.
                    CydeDor.Form_CydeDor_Gestione_Progetti.Imposta_Progetto(this, toolTip1);
                    Func_Archivio_Misurazioni();
                    if (RRD.GetFileComputo() == "" || RRD.GetFileProgetto() == "")
                    {
                        this.Text = "Computi in Cloud rel.  " + IO_BIM.VerProdotto + " (Build 20250831) - NESSUN PROGETTO CORRENTE CONFIGURATO - (File con estensione .Rrf)";
                        return;
                    }
                    this.Text = "Computi in Cloud rel.  " + IO_BIM.VerProdotto + " (Build 20250831) - Progetto corrente: " + Dichiarazioni_Globali.FileComputo.Trim();
                    toolTip1.SetToolTip(this, "Progetto corrente:\n\n" + Dichiarazioni_Globali.FileComputo.Trim());
                }
            }
            else { Func_Archivio_Misurazioni(); }
        }
        //*********************************************************************************
        // Fine

        //*******************************************************************************
        // Supporto
        public static void Func_Supporto(string Percorso_Eseguibile, string Eseguibile)
        {
            // The support page opens only when the project-editor check passes; otherwise the
            // method returns without doing anything.
            if (!Verifica_Project_Editor()) { return; }
            // Siti web
            Dichiarazioni_Globali.ApriSitoWebGenerale(null, "https://support.example/pagineinterne/login", true);
        }
        //*********************************************************************************
        // Fine

        //*********************************************************************************
        // Novità
        public static void Func_Novita()
        {
            // Language matrices are loaded first so that Codice_Lingua is filled before the
            // comparisons. Only the five listed codes open a page; any other code, or one still
            // empty, opens nothing.
            if (!Verifica_Project_Editor()) { return; }
            // Controlliamo se versione Nuova (file Lingue.lng  0KB)
            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            // Siti web
            if (Dichiarazioni_Globali.Codice_Lingua == "it-IT") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "https://remoteaccess.example/", false); }
            if (Dichiarazioni_Globali.Codice_Lingua == "en-GB") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "https://remoteaccess.example/", false); }
            if (Dichiarazioni_Globali.Codice_Lingua == "es-ES") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "https://remoteaccess.example/", false); }
            if (Dichiarazioni_Globali.Codice_Lingua == "fr-FR") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "https://remoteaccess.example/", false); }
            if (Dichiarazioni_Globali.Codice_Lingua == "de-DE") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "https://remoteaccess.example/", false); }
        }
        //*********************************************************************************
        // Fine

        //*********************************************************************************
        // Login form
        public static void Func_Login()
        {
            // Controlliamo se versione Nuova (file Lingue.lng  0KB)
            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            // Chiamata form
            Form_Computi_In_Cloud_Login FLogin = new Form_Computi_In_Cloud_Login();
            // This is the only Func_ method here that skips Verifica_Project_Editor. The login
            // dialog is modal and its result is not read.
            FLogin.ShowDialog();
        }
        //*******************************************************************************
        // Fine

        //*********************************************************************************
        // Acquisto
        public static void Func_Buy()
        {
            // Each language branch returns after opening the shop page, so at most one page opens.
            // A code outside the five listed opens nothing.
            if (!Verifica_Project_Editor()) { return; }
            // Controlliamo se versione Nuova (file Lingue.lng  0KB)
            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            // Nota richiamo sito web
            if (Dichiarazioni_Globali.Codice_Lingua == "it-IT") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "www.shop.example", false); return; }
            if (Dichiarazioni_Globali.Codice_Lingua == "en-GB") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "www.shop.example", false); return; }
            if (Dichiarazioni_Globali.Codice_Lingua == "es-ES") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "www.shop.example", false); return; }
            if (Dichiarazioni_Globali.Codice_Lingua == "fr-FR") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "www.shop.example", false); return; }
            if (Dichiarazioni_Globali.Codice_Lingua == "de-DE") { Dichiarazioni_Globali.ApriSitoWebGenerale(null, "www.shop.example", false); }
        }
        //*********************************************************************************
        // Fine

        //*********************************************************************************
        // Project Editor
        public static void Func_Project_Editor(Autodesk.Revit.UI.ExternalCommandData revit)
        {
            // SetPathFileName("E") runs before the editor form is created. The editor is shown
            // modelessly with Show, so the Revit main window is disabled by hand through
            // EnableWindow. Win32 keeps that window disabled until EnableWindow is called on it
            // again with true.
            if (!Verifica_Project_Editor()) { return; }
            // Controlliamo se versione Nuova (file Lingue.lng  0KB)
            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            rrd.SetPathFileName("E");
            System.Windows.Forms.Form F_Main = new Form_Project_Editor();
            // ***************************************
            // Prendiamo Hwnd_REvit_Application
            IO_BIM.Hwnd_Revit = Convert.ToInt32(Revit.GetActiveWindow());
            // ***************************************
            // Blocco queste finestre
            EnableWindow(IO_BIM.Hwnd_Revit, false);
            // ***************************************
            F_Main.Show();
        }
        //*********************************************************************************
        // Fine


        //*********************************************************************************
        // Manuale
        public static void Func_Guida(string Percorso, string Manuale)
        {
            // The manual page is the same for every language; the matrices are only loaded here so
            // that the language code is set.
            if (!Verifica_Project_Editor()) { return; }
            // Controlliamo se versione Nuova (file Lingue.lng  0KB)
            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            Dichiarazioni_Globali.ApriSitoWebGenerale(null, "https://www.manual.example/revit", false);
        }
        //*********************************************************************************
        // Fine

        //*********************************************************************************
        // Preferenze
        public static void Func_Preferenze(Autodesk.Revit.UI.ExternalCommandData revit, Form_Main FMain)
        {
            // Preferences are reloaded so the dialog opens with current values. If the dialog sets
            // Cambio_Lingua, the menu labels are refreshed and the menu is rebuilt for the given
            // Revit command data, rrd and form before the notice is shown.
            if (!Verifica_Project_Editor()) { return; }
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            //Carichiamo le preferenze
            Dichiarazioni_Globali.CaricaPreferenze(true);
            new Form_Preferenze { TopMost = true }.ShowDialog();
            // Controlliamo se è stata cambiata la lingua e ricarichiamo il menu !!!!!
            if (Dichiarazioni_Globali.Cambio_Lingua == true)
            {
                Dichiarazioni_Globali.Aggiorna_Lingua_Menu();
                Gestisci_Menu.Carica_Menu(revit, rrd, FMain);
                MessageBox.Show(Kernel_Lingua.cl.Str(1556), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        //*********************************************************************************
        // Fine

        //*********************************************************************************
        // Preferenze
        public static void Func_Preferenze_CAD()
        {
            // Same flow as Func_Preferenze, but there is no language-change check and no menu
            // rebuild after the dialog closes.
            if (!Verifica_Project_Editor()) { return; }
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            //Carichiamo le preferenze
            Dichiarazioni_Globali.CaricaPreferenze(true);
            new Form_Preferenze { TopMost = true }.ShowDialog();
        }
        //*********************************************************************************
        // Fine

        //*********************************************************************************
        // Project Editor
        public static void Func_Project_Editor()
        {
            // The database is read only when FCarDb is false. If the read fails, or it raises
            // Avviso_RRF_Non_Compatibile, the method returns before the editor opens.
            // Ripristino_Unita runs only after the modal editor has closed.
            if (!Verifica_Project_Editor()) { return; }
            // Prendiamo percorso programma ...
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            // ***************************************
            //Carichiamo le preferenze
            Dichiarazioni_Globali.CaricaPreferenze(true);
            // ***************************************
            if (Dichiarazioni_Globali.FCarDb == false) 
            { if (RRD_Civil.LeggiDatabase_Civil() == false) { return; } if (Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile == true) { return; } }
            Form F = new Form_Project_Editor { TopMost = true };
            F.ShowDialog();
            // Ripristino delle unità
            Ripristino_Unita();
        }
        //*********************************************************************************
        // Fine

        //*********************************************************************************
        // Misurazioni
        public static void Func_Archivio_Misurazioni()
        {
            // The order matters here. RRD.Revit must be assigned before SvuotaSelezione and the
            // empty-project test, because both read it.
            if (!Verifica_Project_Editor()) { return; }
            // Prendiamo percorso programma ...
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            // ***************************************
            //Carichiamo le preferenze
            Dichiarazioni_Globali.CaricaPreferenze(true);
            // ***************************************
            // prendiamo percorso file progetto e nome file
            RRD.Revit = KernelMain.Form_Main.Revit;
            // The stored active selection is cleared, the path mode is set to "G", and the Revit
            // UI selection is emptied before the measurements dialog can read either.
            RRD_Revit.SelezioneAttiva = null;
            KernelMain.Form_Main.rrd.SetPathFileName("G");
            SvuotaSelezione();
            // When the open document is the placeholder empty project, the user is warned and
            // nothing further is read or shown.
            if (RRD.Revit.FileName == Dichiarazioni_Globali.Progetto_Vuoto)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(1710) + AvvisoMdi, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            if (Dichiarazioni_Globali.FCarDb == false) 
            { if (RRD_Revit.LeggiDatabase_Revit("E") == false) { return; } if (Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile == true) { return; } }
            // The dialog is built before the conformity test. If New_Test_Conformità_Unita returns
            // true, the method returns without showing the dialog and without calling
            // Ripristino_Unita.
            Form F = new Form_Misurazioni_Dcl('A', 0, "0", "", false, "");
            // Controlli Conformità
            if (New_Test_Conformità_Unita() == true) { return; }
            F.ShowDialog();
            // Ripristino delle unità
            Ripristino_Unita();
        }
        //*********************************************************************************
        // Fine

        // utile ai metodi sopra
        public static bool Verifica_Project_Editor()
        {
            // Returns true unless Caricamento_Project_Editor is set and some open form's title
            // contains the product text. When several forms match, the last one found owns the
            // message box. With the flag set but no matching form, the result is still true.
            bool Flag_Ritorno = true;
            // Verifichiamo se già è aperto il 'project editor'
            if (Dichiarazioni_Globali.Caricamento_Project_Editor)
            {
                System.Windows.Forms.FormCollection Elenco_Forms = System.Windows.Forms.Application.OpenForms;
                int Indice = -1;
                for (int I = 0; I < Elenco_Forms.Count; I++)
                {
                    if (Elenco_Forms[I].Text.Contains("Computi in Cloud")) { Indice = I; }
                }
                if (Indice > -1) { System.Windows.Forms.MessageBox.Show(Elenco_Forms[Indice], "Questa funzionalità di Computi in Cloud non è disponibile contestualmente all'utilizzo della funzione 'Project Editor'!", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk); Flag_Ritorno = false; }
            }
            return Flag_Ritorno;
        }

        // func
        public static void SvuotaSelezione()
        {
            // Revit has no call to clear the selection here, so the selection is replaced by a
            // collection holding only InvalidElementId. RRD.Revit must already be set, or UIDoc
            // cannot be reached.
            Autodesk.Revit.DB.ElementId eId = Autodesk.Revit.DB.ElementId.InvalidElementId;
            ICollection<Autodesk.Revit.DB.ElementId> CollEle = new List<Autodesk.Revit.DB.ElementId>();
            CollEle.Add(eId);
            RRD.Revit.UIDoc.Selection.SetElementIds(CollEle);
        }

        // func
        public static void Func_Dati_Di_Progetto()
        {
            // RRD.Revit is taken from Form_Main.Revit before the empty-project test. Callers
            // therefore do not need to set it first, unlike in SvuotaSelezione.
            if (!Verifica_Project_Editor()) { return; }
            // Prendiamo percorso programma ...
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            // ***************************************
            //Carichiamo le preferenze
            Dichiarazioni_Globali.CaricaPreferenze(true);
            // ***************************************
            RRD.Revit = Revit;
            if (Revit.FileName == Dichiarazioni_Globali.Progetto_Vuoto)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(1710) + AvvisoMdi, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            RRD_Revit.SelezioneAttiva = null;
            if (Dichiarazioni_Globali.FCarDb == false) 
            { if (RRD_Revit.LeggiDatabase_Revit("F") == false) { return; } if (Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile == true) { return; } }
            // FDG is a static member, so the same dialog object is reused on every call and is
            // given the current rrd each time. ScriviDatabase("U") runs once the dialog closes,
            // whatever result it returned.
            FDG.rrd = KernelMain.Form_Main.rrd;
            FDG.ShowDialog();
            // Scrittura del database
            Dichiarazioni_Globali.ScriviDatabase("U");
        }

        // Func
        public static string CalcCat(string Categoria)
        {
            // Matching is exact and case-sensitive against entity type names. For example, "LINE"
            // gives st200 while "line" or any unknown name leaves PQ empty. Entries after 3DFACE
            // cover the AECC object types.
            string PQ = "";
            if (Categoria == "LINE") { PQ = Kernel_Lingua.cl.st200; }
            else if (Categoria == "LWPOLYLINE") { PQ = Kernel_Lingua.cl.st201; }
            else if (Categoria == "POLYLINE") { PQ = Kernel_Lingua.cl.st202; }
            else if (Categoria == "SPLINE") { PQ = Kernel_Lingua.cl.st203; }
            else if (Categoria == "CIRCLE") { PQ = Kernel_Lingua.cl.st204; }
            else if (Categoria == "ARC") { PQ = Kernel_Lingua.cl.st205; }
            else if (Categoria == "REGION") { PQ = Kernel_Lingua.cl.st206; }
            else if (Categoria == "INSERT") { PQ = Kernel_Lingua.cl.st207; }
            else if (Categoria == "3DSOLID") { PQ = Kernel_Lingua.cl.st208; }
            else if (Categoria == "ELLIPSE") { PQ = Kernel_Lingua.cl.st209; }
            else if (Categoria == "HATCH") { PQ = Kernel_Lingua.cl.st210; }
            else if (Categoria == "POINT") { PQ = Kernel_Lingua.cl.st211; }
            else if (Categoria == "3DFACE") { PQ = Kernel_Lingua.cl.st212; }                      // -------------------- Fine parte comune alle versioni di AutoCAD
            else if (Categoria == "AECC_PRESSUREPIPE") { PQ = Kernel_Lingua.cl.st300; }           // AeccDb2014.AeccPressurePipe          AecbManagedApiWrapper2013.AeccPressurePipe
            else if (Categoria == "AECC_CORRIDOR") { PQ = Kernel_Lingua.cl.st301; }               // AeccDb2014.AeccCorridor              AecbManagedApiWrapper2013.AeccCorridor
            else if (Categoria == "AECC_TIN_SURFACE") { PQ = Kernel_Lingua.cl.st302; }            // AeccDb2014.AeccTinSurface            AecbManagedApiWrapper2013.AeccTinSurface
            else if (Categoria == "AECC_PIPE") { PQ = Kernel_Lingua.cl.st303; }                   // AeccDb2014.AeccPipe                  AecbManagedApiWrapper2013.AeccPipe
            else if (Categoria == "AECC_FITTING") { PQ = Kernel_Lingua.cl.st304; }                // AeccDb2014.AeccFitting               AecbManagedApiWrapper2013.AeccFitting
            else if (Categoria == "AECC_APPURTENANCE") { PQ = Kernel_Lingua.cl.st305; }           // AeccDb2014.AeccAppurtenance          AecbManagedApiWrapper2013.AeccAppurtenance
            else if (Categoria == "AECC_STRUCTURE") { PQ = Kernel_Lingua.cl.st306; }               // AeccDb2014.AeccStructure             AecbManagedApiWrapper2013.AeccStructure
            else if (Categoria == "AECC_TIN_VOLUME_SURFACE") { PQ = Kernel_Lingua.cl.st308; }     // AeccDb2014.AeccTinVolumeSurface      AecbManagedApiWrapper2013.AeccTinVolumeSurface
            else if (Categoria == "AECC_FEATURE_LINE") { PQ = Kernel_Lingua.cl.st319; }                  // AeccDb2014.AeccFeatureLine
            else if (Categoria == "AECC_AUTO_CORRIDOR_FEATURE_LINE") { PQ = Kernel_Lingua.cl.st320; }    // AeccDb2014.AeccAutoCorridorFeatureLine

            // The caller gets an empty string whenever no branch matched, including for a null
            // Categoria.
            return PQ;
        }
    }
}
