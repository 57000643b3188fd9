/*
 * Runs upkeep on an rrf file and on the shared parameters of the open Revit document.
 * Form_Utility_RRF_Load picks the rrf path, warns when the file is shared, and takes a file lock.
 * The lock's result is kept in UsoEsclusivo, which gates Btn_Prosegui_Click and is released in
 * Form_Utility_RRF_FormClosed. The click handler confirms the chosen options, rotates numbered
 * .Bak copies, and may rewrite the rrf through a temporary file without unreferenced formula and
 * tariff lines. It may then clear, remove or repopulate parameters on selected elements, their
 * types and all materials, reading the in-memory TblCmpt, TblFrm and TblEP tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;


namespace Kernel
{
    public partial class Form_Utility_RRF : System.Windows.Forms.Form
	{
	       
        /// <summary>
        /// The designer texts are placeholders; Form_Utility_RRF_Load replaces the title and most
        /// option labels at run time.
        /// </summary>
        public Form_Utility_RRF()
        {
            InitializeComponent();
        }


        /// <summary>
        /// True only when Gestione_File_Lock("Blocca") succeeded in Form_Utility_RRF_Load. It hides
        /// Btn_Prosegui, makes Btn_Prosegui_Click refuse to run, and decides whether FormClosed
        /// calls "Sblocca", so only a dialog that took the lock releases it. It stays false when
        /// Load returns early for a document with an empty FileName.
        /// </summary>
        bool UsoEsclusivo = false;

        /// <summary>
        /// Sets the run-time texts, picks the rrf path, prefills TxtFileRrf only with an existing
        /// file, then takes the lock and sets the icon. The shared-file warning comes before the
        /// lock. Every step after the file-name check is skipped for a document with an empty
        /// FileName, including the last three option labels, the lock and the icon.
        /// </summary>
        private void Form_Utility_RRF_Load(object sender, EventArgs e)
        {
            this.Text = "Selezionare l'ottimizzazione o la procedura desiderata da applicare al file rrf configurato.";
            LblFileRrf.Text = "File rrf su cui saranno applicate le procedure configurate:";
            // The first option's label embeds the text returned by Kernel_Lingua.cl.Str(1001); the
            // other labels set here are fixed strings.
            Chk_OttimizzaFormule.Text = "Ottimizzazione e rimozione di tutte le '" + Kernel_Lingua.cl.Str(1001) + "' orfane e non più uilizzate in alcuna 'Famiglia', 'Istanza' o 'Materiale'";
            Chk_OttimizzaTariffe.Text = "Ottimizzazione e rimozione di tutte le 'Tariffe' (Voci di EP) orfane e non più utilizzate in alcuna 'Formula'";
            Lbl_Info.Text = "NOTA: All'avvio della procedura sarà eseguita una copia di backup e sicurezza preventiva del file Rrf";

            // Filled from one of two sources below; it stays empty only if the shared setting
            // yields an empty name.
            string NomeFileRrf = "";
            bool RRF_Condiviso = false;

            // An empty FileName gives no project path to build the rrf name from. Returning here
            // leaves TxtFileRrf empty, skips the lock and leaves UsoEsclusivo false, so
            // Btn_Prosegui_Click will show its in-use message and stop.
            if (KernelDichiarazioni.RRD.Revit.FileName.Length < 1) { return; }

            // When Workset_LeggiValori("R") returns true, the path is taken from
            // Workset_NomeFileRrf and RRF_Condiviso is set, which triggers the shared-file warning
            // below.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("R") == true)
            {
                NomeFileRrf = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileRrf;
                RRF_Condiviso = true;
            }
            else
            {
                // Otherwise the rrf is expected beside the project under the project's FileName.
                // No separator is inserted, so FilePath must already end with one: FilePath
                // "C:\Prj\" and FileName "Casa" give "C:\Prj\Casa.rrf".
                NomeFileRrf = KernelDichiarazioni.RRD.Revit.FilePath + KernelDichiarazioni.RRD.Revit.FileName + ".rrf";
            }

            if (RRF_Condiviso)
            {
                // The default button is Yes (Button1). Answering No closes the dialog; Yes goes on
                // to the path prefill and the lock.
                if (MessageBox.Show(this, "! ATTENZIONE !\n\nIl file rrf attualmente selezionato è un file configurato per essere condiviso in più progetti!\n\nNome del file:\n\n" + NomeFileRrf +
                    "\n\nQuesto file potrebbe essere utilizzato anche in altri progetti e quindi una sua modifica inappropriata potrebbe rendere altri computi non più affidabili e completi, si consiglia di proseguire e modificare il file con cautela, cura e parsimonia.\n\n" + "Desiderate editare e modificare il file in questo istante? (Scelta consigliata 'NO')", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) { Close(); }
            }

            // The path is copied into TxtFileRrf only when the file exists. A missing rrf leaves
            // the box empty, and Btn_Prosegui_Click stops at its empty-name check unless the user
            // browses with Sfoglia.
            if (NomeFileRrf != "")
            {
                if (System.IO.File.Exists(NomeFileRrf))
                {
                    TxtFileRrf.Text = NomeFileRrf;
                }
            }

            // These three texts overwrite the designer labels of the parameter options.
            Chk_AzzeraParametriDiTipo.Text = "Azzera tutti i parametri di tipo del progetto corrente (Solo quelli gestiti dall'applicazione Computi in Cloud)";
            Chk_RimuoviParametriDiTipo.Text = "Rimuove tutti i parametri di tipo dal progetto corrente (Solo quelli gestiti dall'applicazione Computi in Cloud)";
            Chk_PopolaParametriDiTipo.Text = "Azzera, popola e aggiorna massivamente tutti i parametri di tipo del progetto corrente (Solo quelli gestiti dall'applicazione Computi in Cloud)";



            // Controllo se il file è già in uso
            UsoEsclusivo = KernelDichiarazioni.Dichiarazioni_Globali.Gestione_File_Lock("Blocca", this);
            // A failed lock hides Btn_Prosegui; the click handler repeats the UsoEsclusivo check
            // and shows the in-use message.
            if (UsoEsclusivo == false) { Btn_Prosegui.Visible = false; }



            // Gestione icona
            KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, false);


        }

        /// <summary>
        /// Opens the file picker for TxtFileRrf, seeded from its current text; the filter pairs the
        /// text from Kernel_Lingua.cl.Str(807) with the *.rrf pattern.
        /// </summary>
        private void Sfoglia_Click(object sender, EventArgs e)
        {
            Seleziona_File(TxtFileRrf, "Selezionare il file rrf da ottimizzare", "rrf", Kernel_Lingua.cl.Str(807) + " | *.rrf");
        }

        /// <summary>
        /// Seeds ApriFile from Txt, shows it, and writes the chosen path back into Txt. Any
        /// exception, including one from ShowDialog, is swallowed and leaves Txt as it was.
        /// </summary>
        private void Seleziona_File(System.Windows.Forms.TextBox Txt, string Titolo, string Ext, string Filtro)
        {
            try
            {
                // A non-blank current value becomes the proposed file name. Its part before the
                // last backslash becomes the starting folder, so "C:\Prj\Casa.rrf" opens in
                // "C:\Prj". A value without a backslash sets only the file name.
                string strTmp = Txt.Text.Trim();
                if ((strTmp != ""))
                {
                    ApriFile.FileName = strTmp;
                    if (strTmp.LastIndexOf("\\") > -1)
                    {
                        strTmp = strTmp.Substring(0, strTmp.LastIndexOf("\\"));
                        ApriFile.InitialDirectory = strTmp;
                    }
                }

                // With AddExtension off, a typed name is not given DefaultExt. CheckFileExists and
                // CheckPathExists let the dialog accept only an existing file, and with
                // Multiselect off FileName holds a single path.
                ApriFile.AddExtension = false;
                ApriFile.CheckFileExists = true;
                ApriFile.CheckPathExists = true;
                ApriFile.DefaultExt = Ext;
                ApriFile.Filter = Filtro;
                ApriFile.Multiselect = false;
                ApriFile.ShowHelp = false;
                ApriFile.SupportMultiDottedExtensions = true;
                ApriFile.Title = Titolo;

                // Only OK with a non-blank name replaces Txt; Cancel or closing the dialog keeps
                // the previous text.
                if ((ApriFile.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                {
                    strTmp = ApriFile.FileName.Trim();
                    if (strTmp != "")
                    {
                        Txt.Text = strTmp.Trim();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rimuovi is enabled only while Azzera is checked, and Btn_Prosegui_Click treats Rimuovi
        /// as a variant of Azzera: clear the values, or clear and remove the definitions. Checking
        /// Azzera unchecks Popola so the two are not run together.
        /// </summary>
        private void Chk_AzzeraParametriDiTipo_CheckedChanged(object sender, EventArgs e)
        {
            Chk_RimuoviParametriDiTipo.Enabled = (Chk_AzzeraParametriDiTipo.Checked);
            if (Chk_AzzeraParametriDiTipo.Checked) { Chk_PopolaParametriDiTipo.Checked = false; }
        }

        /// <summary>
        /// Checking Popola unchecks Rimuovi and Azzera. Clearing Azzera fires its own handler,
        /// which then disables Rimuovi. Together with that handler, this keeps Popola and Azzera
        /// from being checked at the same time.
        /// </summary>
        private void Chk_PopolaParametriDiTipo_CheckedChanged(object sender, EventArgs e)
        {
            if (Chk_PopolaParametriDiTipo.Checked)
            {
                Chk_RimuoviParametriDiTipo.Checked = false;
                Chk_AzzeraParametriDiTipo.Checked = false;
            }
        }

        /// <summary>
        /// Lbl_Info, which announces the backup, is shown while either rrf option is checked. Both
        /// handlers use the same test, so the result does not depend on which box changed.
        /// </summary>
        private void Chk_OttimizzaFormule_CheckedChanged(object sender, EventArgs e)
        {
            if (Chk_OttimizzaFormule.Checked || Chk_OttimizzaTariffe.Checked) { Lbl_Info.Visible = true; } else { Lbl_Info.Visible = false; }
        }

        /// <summary>
        /// Same visibility rule as Chk_OttimizzaFormule_CheckedChanged.
        /// </summary>
        private void Chk_OttimizzaTariffe_CheckedChanged(object sender, EventArgs e)
        {
            if (Chk_OttimizzaFormule.Checked || Chk_OttimizzaTariffe.Checked) { Lbl_Info.Visible = true; } else { Lbl_Info.Visible = false; }
        }

        /// <summary>
        /// Runs the whole procedure in one pass on the UI thread: lock and option checks,
        /// confirmations, backup, formula pass, then tariff pass on the rewritten file, report,
        /// then the Revit parameter work. Every failure shows a message and returns with the dialog
        /// still open and the lock still held; only the normal end closes the dialog.
        /// </summary>
        private void Btn_Prosegui_Click(object sender, EventArgs e)
        {

            // Without the lock nothing runs, not even the backup.
            if (UsoEsclusivo == false) { MessageBox.Show(this, "In questo istante il file del database è aperto e in uso da un altro utente, non è possibile proseguire in questo istante!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            // The checkbox states are copied once, so every later step uses the choice made at the
            // click.
            bool OttimizzaFormule = Chk_OttimizzaFormule.Checked;
            bool OttimizzaTariffe = Chk_OttimizzaTariffe.Checked;
            bool ChkAzzera = Chk_AzzeraParametriDiTipo.Checked;
            bool ChkRimuovi = Chk_RimuoviParametriDiTipo.Checked;
            bool ChkPopola = Chk_PopolaParametriDiTipo.Checked;

            // Grid ordering setting from Dichiarazioni_Globali. An empty value is replaced by
            // "Nessun ordinamento", the text that later turns off sorting of the parameter
            // entries.
            string TxtTpoOdd = KernelDichiarazioni.Dichiarazioni_Globali.TestoOrdinamentoGriglia.Trim();
            string OrdTxt = "";
            if (TxtTpoOdd == "") { TxtTpoOdd = "Nessun ordinamento"; }
            // OrdTxt lists the available orderings as bullet lines for the Popola confirmation. It
            // is display text only; the sort actually applied is chosen by TxtTpoOdd.
            OrdTxt = "  • Nessun ordinamento"; OrdTxt = OrdTxt + "\n  • " + Kernel_Lingua.cl.Str(2069); OrdTxt = OrdTxt + "\n  • " + Kernel_Lingua.cl.Str(1766); OrdTxt = OrdTxt + "\n  • " + Kernel_Lingua.cl.Str(1767); OrdTxt = OrdTxt + "\n  • " + Kernel_Lingua.cl.Str(1002) + "\n  • " + Kernel_Lingua.cl.Str(1761) + "/" + Kernel_Lingua.cl.Str(1762);


            // At least one of the five options must be checked, otherwise nothing is backed up or
            // changed.
            if (OttimizzaFormule == false && OttimizzaTariffe == false && ChkAzzera == false && ChkRimuovi == false && ChkPopola == false) { MessageBox.Show(this, "Attenzione!\n\nNessuna elaborazione tra quelle disponibili è stata attivata!\n\nNon è possibile proseguire in questo istante.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }

            // The path is read from the text box rather than from Load, so a file chosen with
            // Sfoglia is used. It must be non-blank and must exist.
            string NomeFile = TxtFileRrf.Text.Trim();

            if (NomeFile == "") { MessageBox.Show(this, "Attenzione!\n\nIl nome del file Rrf da ottimizzare non è stato configurato.\n\nNon è possibile proseguire in questo istante.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            if (File.Exists(NomeFile) == false) { MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile rilevare il file da ottimizzare:\n\n" + NomeFile + "\n\nNon è possibile proseguire in questo istante.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }


            // Azzera asks for confirmation with No as the default (Button2), worded differently
            // when Rimuovi is also checked. No returns before the backup, so nothing is changed.
            if (ChkAzzera)
            {
                if (ChkRimuovi == false)
                {
                    if (MessageBox.Show(this, "Attenzione!\n\nTutti i parametri di tipo del progetto Revit corrente e gestiti dall'applicazione saranno azzerati e svuotati ma resteranno visibili! (Vuoti)\n\n" +
                    "Questa operazione è consigliabile qualora sia necessario azzerare nel progetto Revit attivo i 'Parametri di Tipo' assegnati a famiglie e materiali facendo in modo che esso non contengano le informazioni di computo assegnate alle singole 'Famiglie e Materiali'\n\n" +
                    "Vogliate tener presente che proseguendo nel suo utilizzo i parametri saranno gradatamente ed automaticamente prelevati dal file rrf e progressivamente ripopolati.\n\nProseguire solo se consapevoli delle conseguenze di questa scelta!\n\n" +
                    "Desiderate azzerare tutti i 'Parametri di Tipo' utilizzati dall'applicazione nelle famiglie e nei materiali di questo progetto in questo istante?\n\nScelta consigliata 'No'",
                    Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }
                }
                else
                {
                    if (MessageBox.Show(this, "Attenzione!\n\nTutti i parametri di tipo del progetto Revit corrente e gestiti dall'applicazione saranno azzerati e rimossi definitivamente dal progetto!\n\n" +
                    "Questa operazione è consigliabile solo ed esclusivamente qualora sia necessario consegnare il progetto Revit a terze parti e sia necessario fare in modo che esso non contenga le informazioni di computo assegnate alle singole 'Famiglie e Materiali'\n\n" +
                    "Si consiglia di proseguire esclusivamente in presenza di questa necessità e di salvare, a procedura e rimozione avvenuta, il progetto Revit con un nuovo nome e di non gestirlo più con l’applicazione perché diversamente proseguendo nel suo utilizzo i parametri saranno rigenerati e gradatamente ed automaticamente ripopolati con formule prelevate dal file rrf.\n\nProseguire solo se consapevoli delle conseguenze di questa scelta!\n\n" +
                    "Desiderate azzerare e rimuovere definitivamente tutti i 'Parametri di Tipo' utilizzati dall'applicazione nelle famiglie e nei materiali in questo istante?\n\nScelta consigliata 'No'",
                    Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }
                }
            }


            // Popola gets its own confirmation, showing OrdTxt and the current TxtTpoOdd in upper
            // case; No returns before any change.
            if (ChkPopola)
            {
                if (MessageBox.Show(this, "Attenzione!\n\nLa procedra preposta al ripopolamento di tutti i 'Parametri di Tipo' per le famiglie e i materiali configurati nel file rrf selezionato è una procedura che potrebbe richiedere, anche in funzione del progetto Revit attivo, molto tempo!\n\n" +
                "I parametri di 'Tipo' potranno essere popolati con i seguenti criteri di ordinamento:\n\n" + OrdTxt.ToUpper() + "\n\n" +
                "Attualmente l'ordinamento è configurto in:\n\n" + "  • " + TxtTpoOdd.ToUpper() + "\n\nNota: Questa configurazione è disponibile e modificabile nel dialogo 'Preferenze Opzioni'\n\n" +
                "Proseguire solo se consapevoli delle conseguenze di questa scelta!\n\n" +
                "Desiderate azzerare e ripopolare tutti i 'Parametri di Tipo' utilizzati dall'applicazione nelle famiglie e nei materiali in questo istante?\n\nScelta consigliata 'No'",
                Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }
            }



            // Eseguo backup file rrf originale prima della procedura
            KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti += 1;

            // Becomes true after any successful copy, whether in the rotation or of the current
            // file. The procedure goes on only if it is true.
            bool Backup_Eseguito = false;

            try
            {
                // Number of numbered backups to keep. A non-numeric setting makes Convert.ToInt32
                // throw; the outer catch reports it and returns.
                int Backup_Qta = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Backup);
                string BackupNomeFile = NomeFile;
                // The base for backup names is the lower-cased path with every ".rrf" removed.
                // "C:\Prj\Casa.rrf" becomes "c:\prj\casa", and the backups are named
                // "c:\prj\casa.rrf_1.Bak", "c:\prj\casa.rrf_2.Bak" and so on.
                BackupNomeFile = BackupNomeFile.ToLower().Replace("." + "rrf".ToLower(), "");

                string Ext_Backup = ".Bak";
                // Shifts existing backups up by one, from the top down, so each one is copied
                // before it is overwritten. With Backup_Qta 3, _2 is copied to _3, then _1 to _2,
                // and the old _3 is replaced. With Backup_Qta 1 or less the loop does nothing and
                // only _1 is written.
                for (int i = Backup_Qta; i > 1; i += -1)
                {
                    if (File.Exists(BackupNomeFile + ".rrf_" + (i - 1) + Ext_Backup) == true)
                    {
                        // A failed copy of one generation is ignored and the rotation goes on with
                        // the next.
                        try { System.IO.File.Copy(BackupNomeFile + ".rrf_" + (i - 1) + Ext_Backup, BackupNomeFile + ".rrf_" + i + Ext_Backup, true); Backup_Eseguito = true; }
                        catch { }
                    }
                }
                if (File.Exists(NomeFile) == true)
                {
                    // The current rrf becomes generation _1, overwriting the copy just shifted to
                    // _2.
                    try { System.IO.File.Copy(NomeFile, BackupNomeFile + ".rrf_1" + Ext_Backup, true); Backup_Eseguito = true; }
                    catch { }
                }
            }
            catch (Exception ex) { MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile eseguire la copia di Backup e di sicurezza del file:\n\n" + NomeFile + "\n\nDettaglio dell'errore:\n\n" + ex.Message.ToString() + "\n\nSi consiglia di contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }


            // Stops when no copy succeeded at all, before the temporary file or the rrf is
            // touched.
            if (Backup_Eseguito == false)
            {
                MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile eseguire la copia di Backup e di sicurezza del file:\n\n" + NomeFile + "\n\nSi consiglia di contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }




            // Scratch file shared by both passes. Prg_Path is concatenated directly, so it must
            // end with a separator.
            string TmpFile = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "rrf.tmp";


            try
            {
                // A leftover file from an earlier run is deleted first; if that fails, the
                // procedure stops before either pass runs.
                if (File.Exists(TmpFile) == true) { File.Delete(TmpFile); }
            }
            catch { MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile cancellare e gestire il file temporaneo:\n\n" + TmpFile + "\n\nSi consiglia di riprovare ad avviare questa funzionalità e nel caso in cui il problema persiata contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }




            // RigoFile holds the line being copied; Formula_Tariffa holds each line read during an
            // inner rescan.
            string RigoFile = "", Formula_Tariffa = "";

            // Counts of dropped lines. They choose between the nothing-to-optimize message and the
            // report. Any drop also lets the tariff pass output replace the rrf.
            int Ln_OrfaneFormule = 0;
            int Ln_OrfaneTariffe = 0;


            // Copies the rrf into TmpFile without formula lines that no entity line references. A
            // line containing "</IdFrm><IdEP>" is checked when it has no "(Global)" and a
            // non-blank "i" value from TrovaInXml. It is kept only if some line containing
            // "</IdFrm><IdEnt>" has the same IdFrm. Each checked line rescans the whole file, so
            // the cost grows with checked lines times file lines.
            if (OttimizzaFormule)
            {

                // CreateText overwrites TmpFile if it exists, and the outer reader starts at the
                // first line of the rrf.
                System.IO.StreamWriter File_Tmp = System.IO.File.CreateText(TmpFile);
                System.IO.StreamReader File_Rrf = System.IO.File.OpenText(NomeFile);
                while ((RigoFile = File_Rrf.ReadLine()) != null)
                {

                    // Prepending two spaces and then trimming yields the line without leading or
                    // trailing white space, so every line written to TmpFile, kept or not, loses
                    // its indentation.
                    RigoFile = "  " + RigoFile;
                    RigoFile = RigoFile.Trim();
                    if (RigoFile.Contains("</IdFrm><IdEP>") == true)
                    {
                        // Lines containing "(Global)" are copied without a reference check, so
                        // they are never counted as orphans.
                        if (RigoFile.Contains("(Global)") == false)
                        {
                            string TxtId = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("i", RigoFile).Trim();
                            if (TxtId != "")
                            {
                                Formula_Tariffa = "";
                                bool FormulaTrovata = false;
                                // A second reader restarts at the top of the same file.
                                // File.OpenText opens it for reading with shared read access, so
                                // it can coexist with File_Rrf.
                                System.IO.StreamReader File_RrfLn = System.IO.File.OpenText(NomeFile);
                                while ((Formula_Tariffa = File_RrfLn.ReadLine()) != null)
                                {

                                    if (Formula_Tariffa.Contains("</IdFrm><IdEnt>") == true)
                                    {
                                        string Txt_IdFrm = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("IdFrm", Formula_Tariffa).Trim();
                                        // Ids are compared as trimmed strings, exactly and
                                        // case-sensitively; the first match writes the line and
                                        // ends the rescan.
                                        if (TxtId == Txt_IdFrm)
                                        {

                                            File_Tmp.WriteLine(RigoFile);
                                            FormulaTrovata = true;
                                            break;
                                        }
                                    }
                                }
                                // The rescan reader is closed for every checked line, so file
                                // handles do not pile up during the outer loop.
                                File_RrfLn.Close(); File_RrfLn.Dispose(); File_RrfLn = null;

                                // Not writing the line is what removes it; the counter only
                                // records how many were dropped.
                                if (FormulaTrovata == false) { Ln_OrfaneFormule = Ln_OrfaneFormule + 1; }

                            }
                            else
                            {
                                // A line whose "i" value is blank cannot be matched, so it is
                                // copied as it is.
                                File_Tmp.WriteLine(RigoFile);
                            }

                        }
                        else
                        {
                            File_Tmp.WriteLine(RigoFile);
                        }
                    }
                    else
                    {
                        // Every line without the formula marker is copied, trimmed.
                        File_Tmp.WriteLine(RigoFile);
                    }

                }
                // Both streams are closed before the replacement. Closing the writer flushes
                // TmpFile, and closing the reader releases the rrf so it can be deleted.
                File_Rrf.Close(); File_Rrf.Dispose(); File_Rrf = null;
                File_Tmp.Close(); File_Tmp.Dispose(); File_Tmp = null;

                // Lets the UI process pending messages after the scan.
                System.Windows.Forms.Application.DoEvents();


                // The formula pass replaces the rrf with TmpFile even when no line was dropped, so
                // the trimmed copy becomes the file. The order is delete, copy, then delete
                // TmpFile; the .rrf_1.Bak written above holds the content from before this run.
                if (File.Exists(TmpFile) == false) { MessageBox.Show(this, "Attenzione!\n\nIl file temporaneo:\n\n" + TmpFile + "\n\nNon è stato creato!\n\nSi consiglia di riprovare ad avviare questa funzionalità e nel caso in cui il problema persiata contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }

                try
                {
                    // The rrf must be deleted before copying, because File.Copy without the
                    // overwrite flag fails on an existing target.
                    File.Delete(NomeFile);
                }
                catch { MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile cancellare il file:\n\n" + NomeFile + "\n\nSi consiglia di riprovare ad avviare questa funzionalità e nel caso in cui il problema persiata contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }

                try
                {
                    File.Copy(TmpFile, NomeFile);
                }
                catch { MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile copiare il file temporano da:\n\n" + TmpFile + "\n\na:\n\n" + NomeFile + "\n\nSi consiglia di riprovare ad avviare questa funzionalità e nel caso in cui il problema persiata contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }


                try
                {
                    // Removing TmpFile here means the existence check in the tariff replacement
                    // step can only find a file written by the tariff pass.
                    File.Delete(TmpFile);
                }
                catch { MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile cancellare il file temporaneo:\n\n" + TmpFile + "\n\nSi consiglia di riprovare ad avviare questa funzionalità e nel caso in cui il problema persiata contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }



            }
            // Same copy-and-filter scheme for tariff lines. A line containing "</IdEP><Tariffa>"
            // with a non-blank "i" value is kept only if some line containing "</IdFrm><IdEP>" has
            // an equal IdEP. It reads NomeFile after the formula pass has replaced it, so tariffs
            // used only by formulas just dropped count as orphans in the same run.
            if (OttimizzaTariffe)
            {

                System.IO.StreamWriter File_Tmp = System.IO.File.CreateText(TmpFile);
                System.IO.StreamReader File_Rrf = System.IO.File.OpenText(NomeFile);
                while ((RigoFile = File_Rrf.ReadLine()) != null)
                {

                    RigoFile = "  " + RigoFile;
                    RigoFile = RigoFile.Trim();
                    if (RigoFile.Contains("</IdEP><Tariffa>") == true)
                    {
                        string TxtId = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("i", RigoFile).Trim();
                        // Unlike the formula pass there is no "(Global)" exemption; only a blank
                        // id bypasses the check.
                        if (TxtId != "")
                        {
                            Formula_Tariffa = "";
                            bool FormulaTrovata = false;
                            // Each checked tariff line opens a fresh reader from the top of the
                            // file, like the formula pass.
                            System.IO.StreamReader File_RrfLn = System.IO.File.OpenText(NomeFile);
                            while ((Formula_Tariffa = File_RrfLn.ReadLine()) != null)
                            {
                                if (Formula_Tariffa.Contains("</IdFrm><IdEP>") == true)
                                {
                                    // The IdEP value of each formula line is the reference looked
                                    // for; the first equal value keeps the tariff line.
                                    string Txt_IdEP = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("IdEP", Formula_Tariffa).Trim();
                                    if (TxtId == Txt_IdEP)
                                    {

                                        File_Tmp.WriteLine(RigoFile);
                                        FormulaTrovata = true;
                                        break;
                                    }
                                }
                            }
                            File_RrfLn.Close(); File_RrfLn.Dispose(); File_RrfLn = null;

                            // Dropped by not writing it; the count decides below whether TmpFile
                            // replaces the rrf.
                            if (FormulaTrovata == false) { Ln_OrfaneTariffe = Ln_OrfaneTariffe + 1; }

                        }
                        else
                        {
                            File_Tmp.WriteLine(RigoFile);
                        }

                    }
                    else
                    {
                        File_Tmp.WriteLine(RigoFile);
                    }

                }
                // Unlike the formula pass, TmpFile is not copied over the rrf here. That happens
                // below, and only when either pass dropped at least one line.
                File_Rrf.Close(); File_Rrf.Dispose(); File_Rrf = null;
                File_Tmp.Close(); File_Tmp.Dispose(); File_Tmp = null;

                // Lets the UI process pending messages after the tariff scan.
                System.Windows.Forms.Application.DoEvents();
            }


            // With nothing dropped and no parameter option checked, the run ends here with the
            // dialog open. If a parameter option is checked, it goes on to the Revit part with no
            // rrf report. If the tariff pass ran and dropped nothing, TmpFile stays on disk until
            // the next run deletes it.
            if (Ln_OrfaneFormule == 0 && Ln_OrfaneTariffe == 0)
            {
                if (ChkAzzera == false && ChkRimuovi == false && ChkPopola == false)
                {
                    MessageBox.Show(this, "Il file:\n\n" + NomeFile + "\n\nNon contiene informazioni ottimizzabili!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {

                // Replaces the rrf with the tariff pass output, in the same delete, copy, delete
                // order as the formula pass.
                if (OttimizzaTariffe)
                {
                    // TmpFile must exist here, because the tariff pass wrote it after the formula
                    // pass had deleted its own copy.
                    if (File.Exists(TmpFile) == false) { MessageBox.Show(this, "Attenzione!\n\nIl file temporaneo:\n\n" + TmpFile + "\n\nNon è stato creato!\n\nSi consiglia di riprovare ad avviare questa funzionalità e nel caso in cui il problema persiata contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }

                    try
                    {
                        File.Delete(NomeFile);
                    }
                    catch { MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile cancellare il file:\n\n" + NomeFile + "\n\nSi consiglia di riprovare ad avviare questa funzionalità e nel caso in cui il problema persiata contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }

                    try
                    {
                        File.Copy(TmpFile, NomeFile);
                    }
                    catch { MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile copiare il file temporano da:\n\n" + TmpFile + "\n\na:\n\n" + NomeFile + "\n\nSi consiglia di riprovare ad avviare questa funzionalità e nel caso in cui il problema persiata contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }


                    try
                    {
                        File.Delete(TmpFile);
                    }
                    catch { MessageBox.Show(this, "Attenzione!\n\nNon è stato possibile cancellare il file temporaneo:\n\n" + TmpFile + "\n\nSi consiglia di riprovare ad avviare questa funzionalità e nel caso in cui il problema persiata contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
                }

                string Esito = "";

                // One message per pass, singular or plural. A count of 1 gives the "E' stata
                // rimossa 1 sola" text with Kernel_Lingua.cl.Str(1002); a count of 3 gives "Sono
                // state rimosse 3" with Str(1001).
                if (Ln_OrfaneFormule > 0)
                {
                    if (Ln_OrfaneFormule == 1)
                    {
                        Esito = "E' stata rimossa 1 sola " + Kernel_Lingua.cl.Str(1002) + " perchè 'Orfana' e non riferita ad alcuna entità, istanza o materiale.";
                    }
                    else
                    {
                        Esito = "Sono state rimosse " + Ln_OrfaneFormule.ToString() + " " + Kernel_Lingua.cl.Str(1001) + " perchè 'Orfane' e non riferite ad alcuna entità, istanza o materiale.";
                    }
                    MessageBox.Show(this, Esito, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The tariff message follows the same singular and plural rule, counting dropped
                // tariff lines.
                if (Ln_OrfaneTariffe > 0)
                {
                    if (Ln_OrfaneTariffe == 1)
                    {
                        Esito = "E' stata rimossa 1 sola voce di EP (Tariffa) perchè 'Orfana' e non riferita ad alcuna " + Kernel_Lingua.cl.Str(1002);
                    }
                    else
                    {
                        Esito = "Sono state rimosse " + Ln_OrfaneTariffe.ToString() + " voci di EP (Tariffe) perchè 'Orfane' e non riferite ad alcuna " + Kernel_Lingua.cl.Str(1002);
                    }
                    MessageBox.Show(this, Esito, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Shown after any drop, whether or not the tariff replacement ran.
                MessageBox.Show(this, "Ottimizzazione e backup del file:\n\n" + NomeFile + "\n\neseguite regolarmente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }



            #region NUOVA PROCEDURA - Controllo e gestione parametri famiglie - Anni 2021-2022

            // Revit part: clears, removes or repopulates the managed parameters. Elements and
            // their types come from the current selection, which Selezione_Globale may widen;
            // materials are all Material elements of the document.
            if (ChkAzzera || ChkRimuovi || ChkPopola)
            {

                // The user's selection is read first, so an Azzera-only run can offer to process
                // just those elements.
                KernelDichiarazioni.RRD_Revit.SelezioneAttiva = null;
                KernelDichiarazioni.RRD_Revit.SelezioneAttiva = KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds();

                // Counts every Material element in the document; materials are processed whether
                // or not they are selected.
                FilteredElementCollector FilCollMateriali = new FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc).OfClass(typeof(Autodesk.Revit.DB.Material));
                int FilCollMateriali_Ln = FilCollMateriali.GetElementCount();
                // Number of ids in the selection as read before any widening.
                long SelCount = KernelDichiarazioni.RRD_Revit.SelezioneAttiva.Count;


                // Only an Azzera-only run with a non-empty selection asks whether to keep it.
                // Answering No, like every Popola or Rimuovi run or an empty selection, calls
                // Selezione_Globale(false, true) instead.
                if (SelCount > 0 && ChkPopola == false && ChkRimuovi == false)
                {
                    if (MessageBox.Show(this, "Selezionare 'Si' per elaborare ESCLUSIVAMENTE le " + SelCount.ToString() + " entità attualmente selezionate oppure 'No' per elaborare TUTTE le entità presenti nel progetto Revit corrente!\n\nScelta consigliata 'No'", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        // Seleziono tutto solo quando non ho già una Selezione personalizzata dall'utente
                        KernelMain.Form_Main.Selezione_Globale(false, true);
                    }
                }
                else
                {
                    // Seleziono tutto sempre se non ho una selezione personalizzata
                    KernelMain.Form_Main.Selezione_Globale(false, true);
                }





                // The selection is read again after Selezione_Globale, so SelezioneAttiva and
                // SelCount describe what will actually be processed.
                KernelDichiarazioni.RRD_Revit.SelezioneAttiva = KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds();
                SelCount = KernelDichiarazioni.RRD_Revit.SelezioneAttiva.Count;


                // Notices only, with OK as the sole button; the choice was already confirmed
                // before the backup.
                if (ChkPopola == false)
                {
                    if (ChkAzzera)
                    {
                        if (ChkRimuovi == false)
                        {
                            MessageBox.Show(this, "Tutti i parametri globali condivisi di 'Tipo' e di 'Istanza' (Famiglie e Materiali) delle " + SelCount.ToString() + " entità attualmente selezionate nel progetto Revit corrente e gestiti dall'applicazione saranno azzerati e svuotati ma resteranno visibili! (Vuoti)", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(this, "Tutti i parametri globali condivisi di 'Tipo' e di 'Istanza' (Famiglie e Materiali) delle " + SelCount.ToString() + " entità attualmente selezionate nel progetto Revit corrente e gestiti dall'applicazione saranno rimossi definitivamente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Tutti i parametri globali condivisi di 'Tipo' e di 'Istanza' (Famiglie e Materiali) delle " + SelCount.ToString() + " entità attualmente selezionate nel progetto Revit corrente e gestiti dall'applicazione saranno azzerati, svuotati e ripopolati prelevando le tariffe dalle formule presenti nel file rrf selezionato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }


                // Scratch variables reused across all element, type and material loops.
                Element Entita = null;
                ElementId Id_Type = null;
                ElementType TyEle = null;


                string Tmp = "";

                // Progress counter for Lbl_Info, reset before each loop.
                long ElemCtr = 0;



                // Counts cleared instance parameters; the scan of one element stops after four.
                int Par_Qtaggi = 0;


                // Counts the parameters written in one scan, so a scan can stop once all expected
                // names have been set.
                int Par_ValCod = 0;

                string Par_Codice = "";

                // Level name written into the level parameter of each element during population.
                string LivelloRiferimento = "";

                // Empty list used to clear the Revit selection at the end.
                System.Collections.Generic.ICollection<ElementId> DaRestituire;

                // Announces how many elements and materials will be processed, then keeps Lbl_Info
                // visible as a progress line.
                MessageBox.Show(this, "Saranno elaborate " + SelCount.ToString() + " entità e " + FilCollMateriali_Ln.ToString() + " materiali presenti nel progetto Revit corrente.\n\nQuesta procedura è complessa e potrebbe richiedere molto tempo!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Lbl_Info.Visible = true;


                #region Calcoli procedura di pulizia

                // Cleanup step. Azzera alone clears the values in place; Rimuovi or Popola instead
                // removes the parameter definitions from the document by GUID.
                if (ChkAzzera || ChkPopola)
                {

                    // A separate collector is used for this material loop; FilCollMateriali is
                    // kept for the populate step.
                    FilteredElementCollector FilCollMateriali_AzzeraPopola = new FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc).OfClass(typeof(Autodesk.Revit.DB.Material));

                    // Reached only when Azzera is checked without Rimuovi or Popola.
                    if (ChkRimuovi == false && ChkPopola == false)
                    {


                        try
                        {
                            // Each processed element has its writable instance parameters cleared
                            // when their lower-cased names contain one of four fixed texts; the
                            // value set is an empty string.
                            foreach (ElementId Id_Single in KernelDichiarazioni.RRD_Revit.SelezioneAttiva)
                            {
                                ElemCtr = ElemCtr + 1;
                                // Refresh repaints the label at once, because the loop runs on the
                                // UI thread and pending messages are not processed until it ends.
                                Lbl_Info.Text = "Entità in elaborazione " + ElemCtr.ToString() + " di " + SelCount.ToString();
                                Lbl_Info.Refresh();

                                Entita = null;
                                // Ids that no longer resolve to an element give null and are
                                // skipped.
                                Entita = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(Id_Single);
                                if (Entita != null)
                                {

                                    Par_Qtaggi = 0;

                                    foreach (Autodesk.Revit.DB.Parameter pr in Entita.Parameters)
                                    {
                                        try
                                        {
                                            // Read-only parameters are skipped. An exception from
                                            // reading or setting one parameter is swallowed and
                                            // the scan goes on.
                                            if (pr != null && pr.IsReadOnly == false)
                                            {
                                                Tmp = pr.Definition.Name.ToLower();
                                                if (Tmp.ToLower().Contains("codice tavola di riferimento"))
                                                {
                                                    pr.Set("");
                                                    Par_Qtaggi = Par_Qtaggi + 1;
                                                }

                                                if (Tmp.ToLower().Contains("id univoco"))
                                                {
                                                    pr.Set("");
                                                    Par_Qtaggi = Par_Qtaggi + 1;
                                                }

                                                if (Tmp.ToLower().Contains("cat: edificio"))
                                                {
                                                    pr.Set("");
                                                    Par_Qtaggi = Par_Qtaggi + 1;
                                                }

                                                if (Tmp.ToLower().Contains("sbcat: piano di riferimento"))
                                                {
                                                    pr.Set("");
                                                    Par_Qtaggi = Par_Qtaggi + 1;
                                                }

                                                // Stops after four clears, the number of names
                                                // tested; an element with fewer matches has all its
                                                // parameters scanned.
                                                if (Par_Qtaggi > 3) { break; }
                                            }
                                        }
                                        catch { }
                                    }


                                    // Then the element's type: its writable parameters whose names
                                    // contain any of Par_Tipo_A to Par_Tipo_D are cleared. A type
                                    // shared by several elements is cleared once per element.
                                    Id_Type = null;
                                    Id_Type = Entita.GetTypeId();
                                    if (Id_Type != null)
                                    {

                                        TyEle = null;
                                        TyEle = KernelDichiarazioni.RRD.Revit.Doc.GetElement(Id_Type) as ElementType;

                                        if (TyEle != null)
                                        {
                                            foreach (Autodesk.Revit.DB.Parameter pr in TyEle.Parameters)
                                            {
                                                try
                                                {
                                                    if (pr != null && pr.IsReadOnly == false)
                                                    {
                                                        Tmp = pr.Definition.Name.ToLower();
                                                        // Matching on the base names clears every numbered
                                                        // slot at once, because the populate step names
                                                        // slots as a two-digit prefix plus these texts, such
                                                        // as "01" + Par_Tipo_A.
                                                        if (Tmp.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_A.ToLower())) { pr.Set(""); }
                                                        if (Tmp.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_B.ToLower())) { pr.Set(""); }
                                                        if (Tmp.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_C.ToLower())) { pr.Set(""); }
                                                        if (Tmp.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_D.ToLower())) { pr.Set(""); }
                                                    }
                                                }
                                                catch { }
                                            }
                                        }



                                    }

                                }
                            }


                            // Materials are cleared the same way: every Material in the document,
                            // regardless of the selection.
                            if (FilCollMateriali_Ln > 0)
                            {
                                ElemCtr = 0;
                                foreach (Autodesk.Revit.DB.Material mat in FilCollMateriali_AzzeraPopola)
                                {

                                    ElemCtr = ElemCtr + 1;
                                    // Material progress is shown against the count taken when the
                                    // first collector was built.
                                    Lbl_Info.Text = "Materiale in elaborazione " + ElemCtr.ToString() + " di " + FilCollMateriali_Ln.ToString();
                                    Lbl_Info.Refresh();

                                    if (mat != null)
                                    {
                                        foreach (Autodesk.Revit.DB.Parameter pr in mat.Parameters)
                                        {
                                            try
                                            {
                                                if (pr != null && pr.IsReadOnly == false)
                                                {
                                                    Tmp = pr.Definition.Name.ToLower();
                                                    if (Tmp.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_A.ToLower())) { pr.Set(""); }
                                                    if (Tmp.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_B.ToLower())) { pr.Set(""); }
                                                    if (Tmp.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_C.ToLower())) { pr.Set(""); }
                                                    if (Tmp.ToLower().Contains(Kernel_Lingua.cl.Par_Tipo_D.ToLower())) { pr.Set(""); }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                            }

                        }
                        catch (Exception ex) { MessageBox.Show(this, "Errore durante l'azzeramento dei parametri globali condivisi di 'Istanza' e di 'Tipo' esistenti!\n\nDettaglio dell'errore:\n\n" + ex.Message.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }


                    }
                    // Runs for Rimuovi, and for Popola before it reimports the definitions. Twenty
                    // parameter definitions are removed from the document by GUID through
                    // RimuoviParametroDocCorrente. The first exception stops the remaining
                    // removals and returns before populating.
                    if (ChkRimuovi || ChkPopola)
                    {

                        Lbl_Info.Text = "Rimozione dei parametri globali condivisi di 'Istanza' e di 'Tipo' su famiglie e materiali";
                        Lbl_Info.Refresh();
                        try
                        {

                            KernelMain.Form_Main.RimuoviParametroDocCorrente("8e35556f-73bb-4471-a046-670e4b77cf77");   // Codice Tavola di riferimento - Istanza
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("b28f7cae-2226-42d3-90aa-16e67b913fee");   // ID Univoco - Istanza
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("07b740f6-ade0-4609-bdcc-ef8944027761");   // Cat: Edificio - Istanza
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("e7c442cd-7af5-4052-aa11-99906aecb71c");   // SbCat: Piano di riferimento - Istanza

                            KernelMain.Form_Main.RimuoviParametroDocCorrente("0aff7c00-4a85-41fc-bb14-512d04838d71");   // 01A - Tipo A - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("859cb05e-182c-4ca9-b9fe-b8d1f796249a");   // 01B - Tipo B - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("5c1c229b-23ab-4055-9e6a-18c7fe7366c7");   // 01C - Tipo C - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("05c3149c-5d80-4606-96fd-4c51931553be");   // 01D - Tipo D - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("edd5d5bf-2887-4b02-9d49-0ea731188471");   // 02A - Tipo A - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("3fc676c8-38ef-42cf-a84c-efcb971dcd01");   // 02B - Tipo B - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("05225acb-01f4-492d-bb37-45b88ee1ee73");   // 02C - Tipo C - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("911eded9-ffee-49b0-b45f-2dd9b1314fbe");   // 02D - Tipo D - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("109ed1ec-cb4e-45a2-8e1a-d4c4c512c028");   // 03A - Tipo A - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("6dfa3efb-96a2-4ccc-9412-d9395e2bab48");   // 03B - Tipo B - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("96a8d93e-c2ff-4c65-ba95-617f90da0a73");   // 03C - Tipo C - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("82d8a476-ce98-4d54-83c8-474c870e1e59");   // 03D - Tipo D - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("ceb93397-afde-43a1-bad7-09eb317a29af");   // 04A - Tipo A - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("c9defba8-a12f-4e27-ba15-76acb7dd9beb");   // 04B - Tipo B - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("94babcf8-cb6f-464f-ad40-51a3dd3081ac");   // 04C - Tipo C - Materiali/Famiglie Tipo
                            KernelMain.Form_Main.RimuoviParametroDocCorrente("4bcaba55-1b52-4529-b567-b18ca6a1c87f");   // 04D - Tipo D - Materiali/Famiglie Tipo

                        }
                        catch (Exception ex) { MessageBox.Show(this, "Errore durante la rimozione dei parametri globali condivisi di 'Istanza' e di 'Tipo' esistenti!\n\nDettaglio dell'errore:\n\n" + ex.Message.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
                    }
                }

                #endregion



                #region Calcoli procedura di popolazione dopo Azzeramento (pulizia)

                // Populate step. Imports the parameter definitions from a version-specific .rte
                // template, then writes instance values on the selected elements and slot values
                // on their types and on every material.
                if (ChkPopola)
                {

                    Lbl_Info.Text = "Importazione dei parametri globali condivisi di 'Istanza', 'Tipo' e 'Materiali' vuoti da file template (Rte)";
                    Lbl_Info.Refresh();

                    string NomeFileRteAcc = "";

                    // Picks the template suffix by cascading tests; the last true test wins.
                    // VerRevit 2024 passes the tests for below 2027, 2026 and 2025, and ends with
                    // " - Ver 2024". Any version below 2019 gets " - Ver 2018", and 2027 or above
                    // leaves the suffix empty.
                    if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2027) { NomeFileRteAcc = " - Ver 2026"; }
                    if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2026) { NomeFileRteAcc = " - Ver 2025"; }
                    if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2025) { NomeFileRteAcc = " - Ver 2024"; }
                    if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2024) { NomeFileRteAcc = " - Ver 2023"; }
                    if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2023) { NomeFileRteAcc = " - Ver 2022"; }
                    if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2022) { NomeFileRteAcc = " - Ver 2021"; }
                    if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2021) { NomeFileRteAcc = " - Ver 2020"; }
                    if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2020) { NomeFileRteAcc = " - Ver 2019"; }
                    if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) < 2019) { NomeFileRteAcc = " - Ver 2018"; }

                    // An empty suffix means no template name is defined for this version; the
                    // message shows the version and the run stops.
                    if (NomeFileRteAcc == "")
                    {
                        MessageBox.Show("Computi in Cloud " + Kernel_Lingua.cl.Str(164) + Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit.ToString()) + ")" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(165) + "", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Re-read for the progress text; the selection is the same one used by the
                    // cleanup step.
                    SelCount = KernelDichiarazioni.RRD_Revit.SelezioneAttiva.Count;

                    // The template is looked for in the "Parametri condivisi" folder under
                    // Prg_Path; its name ends with the suffix and ".rte".
                    string FileSharedParameterRte = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Parametri condivisi\\Computi in Cloud - Modello parametri" + NomeFileRteAcc + ".rte";

                    if (System.IO.File.Exists(FileSharedParameterRte) == false)
                    {
                        MessageBox.Show("Err. n° 327" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(166) + Environment.NewLine + Environment.NewLine + FileSharedParameterRte + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(167) + "", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }


                    // Importazione parametri globali dal modello Rte al progetto Revit corrente
                    try
                    {
                        // Importa_Parametri receives the Revit instance, the template path and the
                        // current document. A false result or an exception stops before any value
                        // is written.
                        if (KernelMain.Form_Main.Importa_Parametri(KernelDichiarazioni.RRD.IstanzaRevit, FileSharedParameterRte, KernelDichiarazioni.RRD.Revit.UIDoc.Document, false) == false)
                        {
                            MessageBox.Show("Err. n° 328" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(168) + Environment.NewLine + Environment.NewLine + FileSharedParameterRte + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(169) + "", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    catch (Exception ex) { MessageBox.Show("Err. n° 329" + Environment.NewLine + Environment.NewLine + "" + Kernel_Lingua.cl.Str(170) + Environment.NewLine + Environment.NewLine + FileSharedParameterRte + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(169) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(157) + Environment.NewLine + Environment.NewLine + ex.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }




                    try
                    {
                        // Per-run state for the element loop; the Txt variables are reused for
                        // each table row.
                        ElemCtr = 0;

                        string PadiCategoria = "";
                        string Padri = "";
                        string TpcId = "";

                        string TxtDescrizione = "";
                        string TxtTariffa = "";
                        string TxtUm = "";
                        string TxtPrezzo = "";
                        string TxtNumProg = "";
                        string TxtArticolo = "";
                        string TxtMisurazione = "";
                        string TxtTipoRigo = "";
                        string TxtId = "";

                        long IndPreventivo = 0;
                        long IndTariffa = 0;
                        long IndFormulaInst = 0;

                        int ArrFr = 1;

                        string Par_A = "";
                        string Par_B = "";
                        string Par_C = "";
                        string Par_D = "";

                        // Accumulates "<category|family>" keys such as "<A|B>". Type slots for one
                        // category and family pair are therefore written only once per run, from
                        // the first element of that pair met in the selection.
                        string TipoCat_PopFin = "";

                        // Instance values are written for every selected element; type slots only
                        // for the first element of each pair.
                        foreach (ElementId Id_Single in KernelDichiarazioni.RRD_Revit.SelezioneAttiva)
                        {
                            ElemCtr++;
                            Lbl_Info.Text = "Popolamento parametri globali condivisi di 'Istanza' e di 'Tipo' entità " + ElemCtr.ToString() + " di " + SelCount.ToString();
                            Lbl_Info.Refresh();


                            Entita = null;
                            Entita = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(Id_Single);

                            if (Entita != null)
                            {

                                PadiCategoria = "";
                                Padri = "";
                                TpcId = "";


                                // CalcCat gives the category key compared with TblCmpt TipoEnt; an
                                // exception or an empty result skips the element.
                                try { PadiCategoria = KernelDichiarazioni.RRD_Revit.CalcCat(Entita); }
                                catch { PadiCategoria = ""; }


                                if (PadiCategoria != "")
                                {

                                    // TrovaFamiglia(..., "26") gives the value compared with
                                    // TblCmpt IdEnt; a result equal to Kernel_Lingua.cl.Str(546)
                                    // skips the element.
                                    Padri = KernelDichiarazioni.RRD_Revit.TrovaFamiglia(PadiCategoria, Entita, "26");
                                    if (Padri != Kernel_Lingua.cl.Str(546))
                                    {

                                        LivelloRiferimento = "";


                                        // Level name of the element. It stays empty for an element
                                        // with no level, or when the cast to Level throws.
                                        try
                                        {
                                            if (KernelMain.Form_Main.Revit.Doc.GetElement(Entita.LevelId) != null)
                                            {
                                                LivelloRiferimento = ((Autodesk.Revit.DB.Level)KernelMain.Form_Main.Revit.Doc.GetElement(Entita.LevelId)).Name;
                                            }
                                        }
                                        catch
                                        {
                                            LivelloRiferimento = "";
                                        }


                                        TpcId = "";
                                        // Any non-null Id gives a non-empty TpcId, so the instance
                                        // block runs for every element reached here.
                                        if (Entita.Id != null) { TpcId = Entita.Id.ToString(); }
                                        if (TpcId != "" || LivelloRiferimento != "")
                                        {

                                            // Writes the element id into the "id univoco"
                                            // parameter and, when a level was found, the level
                                            // name into "sbcat: piano di riferimento"; the scan
                                            // stops after two writes.
                                            Par_ValCod = 0;
                                            foreach (Autodesk.Revit.DB.Parameter pr in Entita.Parameters)
                                            {
                                                try
                                                {
                                                    if (pr != null && pr.IsReadOnly == false)
                                                    {
                                                        Tmp = pr.Definition.Name.ToLower();
                                                        if (Tmp.ToLower().Contains("id univoco"))
                                                        {
                                                            pr.Set(Entita.Id.ToString());
                                                            Par_ValCod = Par_ValCod + 1;
                                                        }

                                                        if (LivelloRiferimento != "")
                                                        {
                                                            if (Tmp.ToLower().Contains("sbcat: piano di riferimento"))
                                                            {
                                                                pr.Set(LivelloRiferimento);
                                                                Par_ValCod = Par_ValCod + 1;
                                                            }
                                                        }

                                                        if (Par_ValCod > 1) { break; }
                                                    }
                                                }
                                                catch { }
                                            }
                                        }


                                        Id_Type = null;
                                        Id_Type = Entita.GetTypeId();
                                        if (Id_Type != null)
                                        {
                                            TyEle = null;
                                            TyEle = KernelDichiarazioni.RRD.Revit.Doc.GetElement(Id_Type) as ElementType;
                                            if (TyEle != null)
                                            {
                                                // Only the first element of each category and family
                                                // pair fills its type; later elements of the pair
                                                // still get their instance values above.
                                                if (TipoCat_PopFin.Contains("<" + PadiCategoria + "|" + Padri + ">") == false)
                                                {
                                                    TipoCat_PopFin = TipoCat_PopFin + "<" + PadiCategoria + "|" + Padri + ">";


                                                    TxtTariffa = "";
                                                    TxtDescrizione = "";
                                                    TxtUm = "";
                                                    TxtPrezzo = "";
                                                    TxtArticolo = "";
                                                    IndPreventivo = 0;
                                                    // ArrFr counts filled slots from 0 here, whereas the
                                                    // material loop starts at 1.
                                                    ArrFr = 0;


                                                    // Twenty slots. Unfilled slots keep null fields, and
                                                    // a null Tariffa later marks a slot as unused.
                                                    MatParametriTipo[] ArrStrati = new MatParametriTipo[20];

                                                    // Scans TblCmpt from 0 through MaxCmpt inclusive for
                                                    // rows whose TipoEnt and IdEnt match the category
                                                    // and family case-insensitively, stopping once
                                                    // twenty slots are filled.
                                                    for (IndPreventivo = 0; IndPreventivo <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt && ArrFr < 20; IndPreventivo++)
                                                    {
                                                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[IndPreventivo].TipoEnt.ToLower() == PadiCategoria.ToLower() && KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[IndPreventivo].IdEnt.ToLower() == Padri.ToLower())
                                                        {

                                                            // Follows the chain from the row, through IdFrm into
                                                            // TblFrm, then IdEP into TblEP. A 0 index at either
                                                            // step or a blank Tariffa skips the row.
                                                            IndFormulaInst = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[IndPreventivo].IdFrm;
                                                            if (IndFormulaInst != 0)
                                                            {
                                                                IndTariffa = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndFormulaInst].IdEP;
                                                                if (IndTariffa != 0)
                                                                {
                                                                    TxtTariffa = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[IndTariffa].Tariffa.Trim();

                                                                    if (TxtTariffa != "")
                                                                    {

                                                                        TxtDescrizione = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[IndTariffa].DesSintetica.Trim();
                                                                        // Rows for which VerificaDetrazione returns true on
                                                                        // the short description are left out.
                                                                        if (KernelDichiarazioni.Dichiarazioni_Globali.VerificaDetrazione(TxtDescrizione) == false)
                                                                        {
                                                                            TxtUm = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[IndTariffa].UnMisura.Trim();
                                                                            TxtPrezzo = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[IndTariffa].Prezzo1.Trim();
                                                                            TxtArticolo = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndFormulaInst].Commento.Trim();
                                                                            // NumProg, Misurazione, Articolo and TipoRigo serve
                                                                            // only as sort keys; the parameters receive Tariffa,
                                                                            // Descrizione, Prezzo and Um.
                                                                            TxtNumProg = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[IndPreventivo].NumProgMis.ToString();
                                                                            TxtMisurazione = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndFormulaInst].NomeFrm;
                                                                            TxtTipoRigo = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndFormulaInst].Multiriga.ToString();

                                                                            ArrStrati[ArrFr].Tariffa = TxtTariffa;
                                                                            ArrStrati[ArrFr].Descrizione = TxtDescrizione;
                                                                            ArrStrati[ArrFr].Um = TxtUm;
                                                                            ArrStrati[ArrFr].Prezzo = TxtPrezzo;
                                                                            ArrStrati[ArrFr].Articolo = TxtArticolo;
                                                                            ArrStrati[ArrFr].NumProg = TxtNumProg;
                                                                            ArrStrati[ArrFr].Misurazione = TxtMisurazione;
                                                                            ArrStrati[ArrFr].TipoRigo = TxtTipoRigo;

                                                                            // Slots are filled consecutively, so the first n
                                                                            // slots hold the n accepted rows in table order.
                                                                            ArrFr++;

                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // With a 0 start, the count becomes one less than
                                                    // the number of entries, so sorting below runs only
                                                    // from two entries up; three entries leave ArrFr at
                                                    // 2.
                                                    ArrFr -= 1;


                                                    if (ArrFr > 0)
                                                    {
                                                        // TxtTpoOdd is compared with each localized option
                                                        // label; a value that matches none leaves the
                                                        // entries in table order.
                                                        if (TxtTpoOdd.ToLower() != "nessun ordinamento")
                                                        {

                                                            // Sorting covers all twenty slots. OrderBy puts
                                                            // slots with null keys first and OrderByDescending
                                                            // puts them last; the write loop below skips them
                                                            // either way.
                                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(2069).ToLower())
                                                            {
                                                                // Mis
                                                                ArrStrati = ArrStrati.OrderBy(x => x.NumProg).ToArray();
                                                            }

                                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(2066).ToLower())
                                                            {
                                                                // Articolo
                                                                ArrStrati = ArrStrati.OrderBy(x => x.Articolo).ToArray();
                                                            }
                                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Testo_Tariffa.ToLower())
                                                            {
                                                                // Tariffa
                                                                ArrStrati = ArrStrati.OrderBy(x => x.Tariffa).ToArray();
                                                            }
                                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(1767).ToLower())
                                                            {
                                                                // Descrizione
                                                                ArrStrati = ArrStrati.OrderBy(x => x.Descrizione).ToArray();
                                                            }
                                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(1002).ToLower())
                                                            {
                                                                // Misurazione
                                                                ArrStrati = ArrStrati.OrderBy(x => x.Misurazione).ToArray();
                                                            }
                                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(1761).ToLower() + "/" + Kernel_Lingua.cl.Str(1762).ToLower())
                                                            {
                                                                // TipoRigo
                                                                ArrStrati = ArrStrati.OrderByDescending(x => x.TipoRigo).ToArray();
                                                            }

                                                        }

                                                    }


                                                    // Writes the filled slots in array order. ArrFr now
                                                    // numbers only the filled ones, so numbering starts
                                                    // at 01 wherever the empty slots ended up.
                                                    ArrFr = 0;
                                                    for (int i = 0; i < 20; i++)
                                                    {
                                                        if (ArrStrati[i].Tariffa != null)
                                                        {
                                                            TxtTariffa = ArrStrati[i].Tariffa.Trim();
                                                            TxtDescrizione = ArrStrati[i].Descrizione;
                                                            TxtPrezzo = ArrStrati[i].Prezzo;
                                                            TxtUm = ArrStrati[i].Um;

                                                            // Two-digit slot code: "0" + (ArrFr + 1) cut to its
                                                            // last two characters, so slot 0 gives "01" and slot
                                                            // 9 gives "010" cut to "10".
                                                            string Par_Tmp = "0" + (ArrFr + 1).ToString();
                                                            Par_Codice = Par_Tmp.Substring(Par_Tmp.Length - 2);
                                                            Par_A = Par_Codice + Kernel_Lingua.cl.Par_Tipo_A;
                                                            Par_B = Par_Codice + Kernel_Lingua.cl.Par_Tipo_B;
                                                            Par_C = Par_Codice + Kernel_Lingua.cl.Par_Tipo_C;
                                                            Par_D = Par_Codice + Kernel_Lingua.cl.Par_Tipo_D;

                                                            Par_ValCod = 0;
                                                            // Each writable type parameter whose name contains
                                                            // the slot code plus Par_Tipo_A, B, C or D gets the
                                                            // tariff, description, price or unit; the scan stops
                                                            // after four writes. A slot code with no such
                                                            // parameter on the type writes nothing.
                                                            foreach (Autodesk.Revit.DB.Parameter pr in TyEle.Parameters)
                                                            {
                                                                try
                                                                {
                                                                    if (pr != null && pr.IsReadOnly == false)
                                                                    {
                                                                        Tmp = pr.Definition.Name.ToLower();
                                                                        if (Tmp.ToLower().Contains(Par_A.ToLower())) { pr.Set(TxtTariffa); Par_ValCod += 1; }
                                                                        if (Tmp.ToLower().Contains(Par_B.ToLower())) { pr.Set(TxtDescrizione); Par_ValCod += 1; }
                                                                        if (Tmp.ToLower().Contains(Par_C.ToLower())) { pr.Set(TxtPrezzo); Par_ValCod += 1; }
                                                                        if (Tmp.ToLower().Contains(Par_D.ToLower())) { pr.Set(TxtUm); Par_ValCod += 1; }

                                                                        if (Par_ValCod > 3) { break; }
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                            ArrFr++;




                                                        }
                                                    }




                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }


                        // Material step: every Material in the document, each with its own twenty
                        // slots.
                        ElemCtr = 0;

                        if (FilCollMateriali_Ln > 0)
                        {

                            bool OkFormula = false;

                            foreach (Autodesk.Revit.DB.Material mat in FilCollMateriali)
                            {

                                MatParametriMat[] ArrStrati = new MatParametriMat[20];
                                // Material slots start at 1, so slot 0 stays empty and is skipped
                                // when writing.
                                ArrFr = 1;
                                IndTariffa = 0;
                                // OkFormula becomes true once an entry is stored; without one, the
                                // material's parameters are not written.
                                OkFormula = false;

                                ElemCtr++;
                                Lbl_Info.Text = "Popolamento parametri globali condivisi sul materiale " + ElemCtr.ToString() + " di " + FilCollMateriali_Ln.ToString();
                                Lbl_Info.Refresh();

                                // Here IndTariffa indexes TblFrm and IndFormulaInst indexes TblEP,
                                // the reverse of the type loop above. Every material scans the
                                // formula table until its slots are full, so the cost is up to materials times formulas.
                                for (IndTariffa = 0; IndTariffa <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm && ArrFr < 20; IndTariffa++)
                                {
                                    // A formula applies to a material when its NomeFrm is longer
                                    // than Confronto_Ep_Strati, starts with it case-insensitively,
                                    // contains "(Global)", and after Pulisci_Formula equals the
                                    // material's id text.
                                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndTariffa].NomeFrm != null)
                                    {
                                        TxtId = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndTariffa].NomeFrm.Trim();
                                        if (TxtId != "" && TxtId.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)
                                        {
                                            if (TxtId.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                                            {
                                                if (TxtId.Contains("(Global)"))
                                                {
                                                    TxtId = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(TxtId);
                                                    if (TxtId == mat.Id.ToString())
                                                    {

                                                        // The tariff chain here goes straight from TblFrm to
                                                        // TblEP with no TblCmpt row, so TxtNumProg is left
                                                        // empty.
                                                        IndFormulaInst = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndTariffa].IdEP;
                                                        if (IndFormulaInst != 0)
                                                        {
                                                            TxtTariffa = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[IndFormulaInst].Tariffa.Trim();

                                                            if (TxtTariffa != "")
                                                            {

                                                                TxtDescrizione = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[IndFormulaInst].DesSintetica.Trim();
                                                                if (KernelDichiarazioni.Dichiarazioni_Globali.VerificaDetrazione(TxtDescrizione) == false)
                                                                {
                                                                    // Set only for rows that pass the deduction check,
                                                                    // so a material whose rows are all excluded is left
                                                                    // unwritten.
                                                                    OkFormula = true;
                                                                    TxtUm = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[IndFormulaInst].UnMisura.Trim();
                                                                    TxtPrezzo = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[IndFormulaInst].Prezzo1.Trim();
                                                                    TxtArticolo = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndTariffa].Commento.Trim();
                                                                    TxtNumProg = "";
                                                                    TxtMisurazione = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndTariffa].NomeFrm;
                                                                    TxtTipoRigo = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IndTariffa].Multiriga.ToString();


                                                                    ArrStrati[ArrFr].Tariffa = TxtTariffa;
                                                                    ArrStrati[ArrFr].Descrizione = TxtDescrizione;
                                                                    ArrStrati[ArrFr].Um = TxtUm;
                                                                    ArrStrati[ArrFr].Prezzo = TxtPrezzo;
                                                                    ArrStrati[ArrFr].Articolo = TxtArticolo;
                                                                    ArrStrati[ArrFr].NumProg = TxtNumProg;
                                                                    ArrStrati[ArrFr].Misurazione = TxtMisurazione;
                                                                    ArrStrati[ArrFr].TipoRigo = TxtTipoRigo;


                                                                    ArrFr++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Starting at 1, the count after the decrement equals the number
                                // of entries, so sorting runs from one entry up; two entries leave
                                // ArrFr at 2.
                                ArrFr = ArrFr - 1;


                                if (OkFormula)
                                {
                                    if (ArrFr > 0)
                                    {
                                        // Same ordering options and null-slot behaviour as for
                                        // types.
                                        if (TxtTpoOdd.ToLower() != "nessun ordinamento")
                                        {

                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(2069).ToLower())
                                            {
                                                // Mis
                                                ArrStrati = ArrStrati.OrderBy(x => x.NumProg).ToArray();
                                            }

                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(2066).ToLower())
                                            {
                                                // Articolo
                                                ArrStrati = ArrStrati.OrderBy(x => x.Articolo).ToArray();
                                            }
                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Testo_Tariffa.ToLower())
                                            {
                                                // Tariffa
                                                ArrStrati = ArrStrati.OrderBy(x => x.Tariffa).ToArray();
                                            }
                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(1767).ToLower())
                                            {
                                                // Descrizione
                                                ArrStrati = ArrStrati.OrderBy(x => x.Descrizione).ToArray();
                                            }
                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(1002).ToLower())
                                            {
                                                // Misurazione
                                                ArrStrati = ArrStrati.OrderBy(x => x.Misurazione).ToArray();
                                            }
                                            if (TxtTpoOdd.ToLower() == Kernel_Lingua.cl.Str(1761).ToLower() + "/" + Kernel_Lingua.cl.Str(1762).ToLower())
                                            {
                                                // TipoRigo
                                                ArrStrati = ArrStrati.OrderByDescending(x => x.TipoRigo).ToArray();
                                            }

                                        }

                                    }




                                    // Popolamento dei parametri globali sul materiale

                                    ArrFr = 0;
                                    // Same slot writing as for types, applied to the material's
                                    // own parameters.
                                    for (int i = 0; i < 20; i++)
                                    {
                                        if (ArrStrati[i].Tariffa != null)
                                        {
                                            TxtTariffa = ArrStrati[i].Tariffa.Trim();
                                            TxtDescrizione = ArrStrati[i].Descrizione;
                                            TxtPrezzo = ArrStrati[i].Prezzo;
                                            TxtUm = ArrStrati[i].Um;

                                            string Par_Tmp = "0" + (ArrFr + 1).ToString();
                                            Par_Codice = Par_Tmp.Substring(Par_Tmp.Length - 2);
                                            Par_A = Par_Codice + Kernel_Lingua.cl.Par_Tipo_A;
                                            Par_B = Par_Codice + Kernel_Lingua.cl.Par_Tipo_B;
                                            Par_C = Par_Codice + Kernel_Lingua.cl.Par_Tipo_C;
                                            Par_D = Par_Codice + Kernel_Lingua.cl.Par_Tipo_D;

                                            Par_ValCod = 0;
                                            foreach (Autodesk.Revit.DB.Parameter pr in mat.Parameters)
                                            {
                                                try
                                                {
                                                    if (pr != null && pr.IsReadOnly == false)
                                                    {
                                                        Tmp = pr.Definition.Name.ToLower();
                                                        if (Tmp.ToLower().Contains(Par_A.ToLower())) { pr.Set(TxtTariffa); Par_ValCod = Par_ValCod + 1; }
                                                        if (Tmp.ToLower().Contains(Par_B.ToLower())) { pr.Set(TxtDescrizione); Par_ValCod = Par_ValCod + 1; }
                                                        if (Tmp.ToLower().Contains(Par_C.ToLower())) { pr.Set(TxtPrezzo); Par_ValCod = Par_ValCod + 1; }
                                                        if (Tmp.ToLower().Contains(Par_D.ToLower())) { pr.Set(TxtUm); Par_ValCod = Par_ValCod + 1; }

                                                        if (Par_ValCod > 3) { break; }
                                                    }
                                                }
                                                catch { }
                                            }
                                            ArrFr++;
                                        }
                                    }

                                }
                            }
                        }
                    }
                    catch (Exception ex) { MessageBox.Show("Err. n° 330" + Environment.NewLine + Environment.NewLine + "Errore durante il popolamento dei parametri globali e condivisi di 'Istanza' e di 'Tipo'." + Environment.NewLine + Environment.NewLine + "Dettaglio dell'errore:\n\n" + ex.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }

                }


                #endregion



                // Clears the Revit selection once processing ends, including any selection made by
                // Selezione_Globale.
                DaRestituire = new System.Collections.Generic.List<ElementId>();
                KernelDichiarazioni.RRD.Revit.UIDoc.Selection.SetElementIds(DaRestituire);


                // Final summary matching the option that ran.
                if (ChkPopola == false)
                {
                    if (ChkAzzera)
                    {
                        if (ChkRimuovi == false)
                        {
                            MessageBox.Show(this, "Tutti i parametri globali condivisi di 'Istanza' e di 'Tipo' (Famiglie e Materiali) del progetto Revit corrente e gestiti dall'applicazione sono stati azzerati e svuotati!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(this, "Tutti i parametri globali condivisi di 'Istanza' e di 'Tipo' (Famiglie e Materiali) del progetto Revit corrente e gestiti dall'applicazione sono stati rimossi definitivamente!\n\n" + "!! ATTENZIONE !!" + "\n\n" + "Si consiglia di salvare il progetto con un nuovo nome, consegnarlo a terzi e non aprirlo più con l'applicazione onde evitare di ricrearli!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Tutti i parametri globali condivisi di 'Istanza' e di 'Tipo' (Famiglie e Materiali) del progetto Revit corrente e gestiti dall'applicazione sono stati azzerati, svuotati e ripopolati prelevando le tariffe dalle formule presenti nel file rrf selezionato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }


            }

            #endregion



            // Closing raises FormClosed, which releases the lock; Dispose then frees the dialog.
            Close();
            this.Dispose();


        }

        /// <summary>
        /// Releases the rrf lock only when this dialog took it.
        /// </summary>
        private void Form_Utility_RRF_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (UsoEsclusivo == true)
            {
                // Sblocco del file aperto
                KernelDichiarazioni.Dichiarazioni_Globali.Gestione_File_Lock("Sblocca", this);
            }

        }

        /// <summary>
        /// Slot for one material entry in a twenty-entry array; a null Tariffa marks an unused
        /// slot.
        /// </summary>
        public struct MatParametriMat
        {
            public string Articolo;
            public string NumProg;
            public string Tariffa;
            public string Descrizione;
            public string Misurazione;
            public string TipoRigo;
            public string Um;
            public string Prezzo;
        }

        /// <summary>
        /// Slot for one type entry, with the same fields as MatParametriMat; here NumProg comes
        /// from the TblCmpt row.
        /// </summary>
        public struct MatParametriTipo
        {
            public string Articolo;
            public string NumProg;
            public string Tariffa;
            public string Descrizione;
            public string Misurazione;
            public string TipoRigo;
            public string Um;
            public string Prezzo;
        }
    }

}
