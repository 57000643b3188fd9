/*
 * Manages two archives from one modal dialog. The first is a category archive with three sections
 * (super, normal and sub categories), listed in the DataGridView. The second is a WBS archive,
 * shown as a TreeView from which the user picks a code. Caricamento reads the checked radio
 * button, fills the shared static fields (file path, section tags, temp file name) and reloads the
 * view. Add, modify and delete rewrite the archive line by line into FileTmp, delete the original,
 * move the temp file into place and reload through LeggiFile. The .cat and .wbs files are read by
 * exact line text rather than as XML, so readers and writers depend on every item keeping the
 * fixed line layout that this class writes. All state is static and so shared by every instance; a
 * picked WBS code goes back through a global field and DialogResult OK.
 */
using System;

namespace KernelMisurazioni
{
    /// <summary>
    /// Dialog modale: "Gestione archivio Categorie / WBS".
    /// Due modalità operative selezionabili:
    ///   CATEGORIE  → lista piatta con RadioButton SuperCategoria / Categoria / SubCategoria
    ///   WBS        → treeview gerarchico con navigazione multilivello
    /// Permette inserimento, modifica, cancellazione, importazione da DCF/XPWE
    /// e azzeramento dell'archivio.
    /// </summary>
    public class Form_Elenco_Wbs : System.Windows.Forms.Form
    {
        // ── Campi ────────────────────────────────────────────────────────────

        /// <summary>Percorso della directory corrente del plugin.</summary>
        public static string Percorso = "";
        /// <summary>Percorso completo del file XML attivo (.cat o .wbs).</summary>
        public static string FileXml = "";
        /// <summary>File temporaneo usato durante la riscrittura.</summary>
        public static string FileTmp = "";
        /// <summary>Tag XML di apertura della categoria in lettura (es. "PweDGCategorie").</summary>
        public static string Tag_Voce = "";
        /// <summary>Tag XML di ogni singolo item (es. "DGCategorieItem").</summary>
        public static string Tag_Item = "";
        /// <summary>ID dell'ultimo elemento letto — usato per calcolare il prossimo ID libero.</summary>
        public static string Last_ID = "";
        /// <summary>File selezionato per importazione.</summary>
        public static string File_WBS_Selez = "";
        /// <summary>Istanza di supporto KernelDichiarazioni.RRD.</summary>
        public static KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
        /// <summary>Flag: true se l'archivio è stato modificato e occorre avvisare alla chiusura.</summary>
        public static bool Avviso = false;
        /// <summary>"WBS" oppure "CATEGORIE" — determina quale UI mostrare.</summary>
        public static string TipoArchivio = "";
        /// <summary>
        /// Singular label of the current section. Caricamento sets it from the checked radio
        /// button, and it is placed inside the quotes of every add, modify and delete message.
        /// </summary>
        public static string Voce = "";
        /// <summary>
        /// Plural label of the current section, used in the window title and in the grid header and
        /// tooltips built by Caricamento.
        /// </summary>
        public static string Voci = "";
        /// <summary>
        /// Section suffix ("SuperCategorie", "Categorie" or "SubCategorie"). The writers build
        /// "PweDG" + suffix for the section tags and "DG" + suffix + "Item" for item headers, so it
        /// must stay in step with Tag_Voce and Tag_Item, which LeggiFile uses instead.
        /// </summary>
        public static string VociCompresse = "";
        public static string VoceCompressa = "";

        // ── Controlli WinForms generati dal designer ─────────────────────────
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid for category mode: column 0 holds the item ID and column 1 the description. The
        /// handlers read both columns by index, not by name, because Caricamento renames the
        /// columns.
        /// </summary>
        private System.Windows.Forms.DataGridView Lista;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button BtnAggiungi;
        private System.Windows.Forms.Button BtnModifica;
        private System.Windows.Forms.Button BtnCancella;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colonna;
        private System.Windows.Forms.RadioButton RbCategorie;
        private System.Windows.Forms.RadioButton RbSubCategorie;
        private System.Windows.Forms.Label LblScelta;
        private System.Windows.Forms.RadioButton RbSuperCategorie;
        private System.Windows.Forms.Button BtnImporta;
        private System.Windows.Forms.OpenFileDialog OpenFile;
        private System.Windows.Forms.Button BtnAzzera;
        private System.Windows.Forms.RadioButton RbWBS;
        /// <summary>
        /// Tree for WBS mode. Load fills it with informational root lines, and LeggiFile_Wbs
        /// replaces them with the file content whenever the .wbs file exists.
        /// </summary>
        private System.Windows.Forms.TreeView ListaTreeView;
        private System.Windows.Forms.Button BtnEspandiTutto;
        private System.Windows.Forms.Button BtnRestringiTutto;
        private System.Windows.Forms.Button BtnSeleziona;
        private System.Windows.Forms.Label lblFileAttivo;
        private System.Windows.Forms.TextBox TxtFileAttivo;
        private System.Windows.Forms.Button BtnFileAttivo;
        private System.Windows.Forms.Button BtnChiudi;
        /// <summary>
        /// Multiline editor for the plain-text category list. Only CydeDor_Leggi and CydeDor_Salva
        /// use it, and the designer leaves it hidden.
        /// </summary>
        private System.Windows.Forms.TextBox EditorElencoCategorie;

        // ── Costruttore ──────────────────────────────────────────────────────

        /// <summary>Costruttore. Inizializza l'UI e configura tooltip per la modalità indicata.</summary>
        /// <param name="Tipologia">
        /// "WBS"      → mostra solo il tree view WBS, nasconde gestione Cat
        /// "CATEGORIE" (o qualsiasi altro) → mostra DataGridView per Categorie/SubCategorie
        /// </param>
        public Form_Elenco_Wbs(string Tipologia)
        {
            // Must run first, because every following line sets text on controls it creates. It
            // also wires the CheckedChanged handlers, so the radio assignment further down already
            // loads the archive.
            InitializeComponent();

            // Salva tipo archivio e metti tutta la UI in lingua corrente
            TipoArchivio = Tipologia;
            // The designer captions are replaced with entries from the language table, so the
            // visible text follows the current language and not the designer strings.
            BtnAggiungi.Text = Kernel_Lingua.cl.Str(2558); // "Aggiungi"
            BtnModifica.Text = Kernel_Lingua.cl.Str(2691); // "Modifica"
            BtnCancella.Text = Kernel_Lingua.cl.Str(2567); // "Cancella"
            BtnChiudi.Text = Kernel_Lingua.cl.Str(2424); // "Esci"
            toolTip1.SetToolTip(BtnChiudi, Kernel_Lingua.cl.Str(1501)); // "Chiude la finestra"
            toolTip1.SetToolTip(RbSuperCategorie, Kernel_Lingua.cl.Str(2692) + " " + Kernel_Lingua.cl.TestoSuper_Categorie);
            toolTip1.SetToolTip(RbCategorie, Kernel_Lingua.cl.Str(2692) + " " + Kernel_Lingua.cl.TestoCategorie);
            toolTip1.SetToolTip(RbSubCategorie, Kernel_Lingua.cl.Str(2692) + " " + Kernel_Lingua.cl.TestoSub_Categorie);
            LblScelta.Text = Kernel_Lingua.cl.Str(2693);
            toolTip1.SetToolTip(RbWBS, Kernel_Lingua.cl.Str(2694));
            BtnRestringiTutto.Text = Kernel_Lingua.cl.Str(2695);
            toolTip1.SetToolTip(BtnRestringiTutto, Kernel_Lingua.cl.Str(2698));
            BtnEspandiTutto.Text = Kernel_Lingua.cl.Str(2696);
            toolTip1.SetToolTip(BtnEspandiTutto, Kernel_Lingua.cl.Str(2699));
            BtnSeleziona.Text = Kernel_Lingua.cl.Str(2697);
            toolTip1.SetToolTip(BtnSeleziona, Kernel_Lingua.cl.Str(2700));
            toolTip1.SetToolTip(BtnFileAttivo, Kernel_Lingua.cl.Str(2701));
            toolTip1.SetToolTip(ListaTreeView, Kernel_Lingua.cl.Str(2702));
            RbSuperCategorie.Text = Kernel_Lingua.cl.TestoSuper_Categorie;
            RbCategorie.Text = Kernel_Lingua.cl.TestoCategorie;
            RbSubCategorie.Text = Kernel_Lingua.cl.TestoSub_Categorie;

            // Only the exact string "WBS" selects tree mode; any other value, including an empty
            // one, falls into category mode.
            if (Tipologia == "WBS")
            {
                // Modalità WBS: blocca tutti i RadioButton Cat e seleziona WBS
                RbSuperCategorie.Enabled = false;
                RbCategorie.Enabled = false;
                RbSubCategorie.Enabled = false;
                // Setting Checked here fires RbWBS_CheckedChanged, so Caricamento, and through it
                // Caricamento_Wbs, already runs inside the constructor, before Load clears the
                // tree and runs Caricamento again.
                RbWBS.Checked = true;
                lblFileAttivo.Text = Kernel_Lingua.cl.Str(2551);
            }
            else
            {
                // Modalità Categorie: blocca RadioButton WBS
                lblFileAttivo.Text = Kernel_Lingua.cl.Str(2552);
                // In category mode no radio button is checked yet; Caricamento later checks
                // RbSuperCategorie when it finds all three unchecked.
                RbWBS.Enabled = false;
            }
        }

        // ── Parsing e scrittura file XML ─────────────────────────────────────

        /// <summary>
        /// Legge riga per riga il file XML del catalogo ed eventualmente popola la DataGridView.
        /// Le righe malformate vengono segnalate e saltate.
        /// 
        /// Formato riconosciuto:
        ///   &lt;VoceDaLeggere&gt;
        ///     &lt;ItemDaLeggere ID="N"&gt;
        ///       &lt;DesSintetica&gt;...&lt;/DesSintetica&gt;
        ///     &lt;/ItemDaLeggere&gt;
        ///   &lt;/VoceDaLeggere&gt;
        ///
        /// Restituisce l'ID della voce uguale a Testo_Da_Cercare (se non vuoto), altrimenti "".
        /// </summary>
        private string LeggiFile(string NomeFile, string VoceDaLeggere, string ItemDaLeggere, bool PopolaLista, string Testo_Da_Cercare)
        {
            // Nothing below changes this value, so the method returns the empty string unless the
            // early return for a matching description fires.
            string str_Id_Da_Restituire = "";
            System.IO.StreamReader sr_LeggiFile = new System.IO.StreamReader(NomeFile);

            string Str_RigaDaLeggere = "";
            string Str_UltimaRigalLetta = "";
            bool bool_Item = false;
            int int_IndexOf = 0;
            string str_IDItemDaLeggere = "";
            string str_Memoria_DesSintetica = "";
            // Set of descriptions already listed, wrapped in "||" separators. After "A" and "AB"
            // it holds "||A||AB||". Searching for "||A||" instead of "A" keeps a new "A" from
            // matching inside "AB".
            string str_Memoria_Altri_ID_Letti = "||";

            // Normalized once, so every row comparison below ignores letter case and spaces at the
            // edges.
            Testo_Da_Cercare = Testo_Da_Cercare.Trim().ToUpper();

            // Only a populating call resets Last_ID and clears the grid. A search-only call
            // (PopolaLista false) leaves both untouched, which is why the duplicate check in
            // Gestione_Dialogo does not disturb the visible list.
            if (PopolaLista == true)
            {
                Last_ID = "";
                Lista.Rows.Clear();
            }

            // Empty lines are skipped, and the others are trimmed. Str_UltimaRigalLetta keeps the
            // whole trimmed line for the error messages, because Str_RigaDaLeggere is cut down as
            // it is parsed.
            while ((Str_RigaDaLeggere = sr_LeggiFile.ReadLine()) != null)
            {
                if (Str_RigaDaLeggere != "")
                {
                    Str_RigaDaLeggere = Str_RigaDaLeggere.Trim();
                    Str_UltimaRigalLetta = Str_RigaDaLeggere;

                    // bool_Item is true only between the exact opening and closing tags of the
                    // requested section. Items of the other two sections in the same file are
                    // therefore ignored.
                    if (Str_RigaDaLeggere == "<" + VoceDaLeggere + ">")
                        bool_Item = true;
                    if (Str_RigaDaLeggere == "</" + VoceDaLeggere + ">")
                        bool_Item = false;

                    if (bool_Item == true)
                    {
                        try
                        {
                            // Extracts the ID from an item header. For <DGCategorieItem ID="7">,
                            // the text after ID=" is 7">, and cutting before the last "> leaves
                            // "7". A header without "> makes LastIndexOf return -1, so Substring
                            // throws; the catch below shows the line, and the previous ID stays
                            // current.
                            int_IndexOf = Str_RigaDaLeggere.IndexOf("<" + ItemDaLeggere + " ID=\"");
                            if (int_IndexOf > -1)
                            {
                                int_IndexOf = Str_RigaDaLeggere.IndexOf("ID=\"");
                                Str_RigaDaLeggere = Str_RigaDaLeggere.Substring(int_IndexOf + 4);
                                int_IndexOf = Str_RigaDaLeggere.LastIndexOf("\">");
                                Str_RigaDaLeggere = Str_RigaDaLeggere.Substring(0, int_IndexOf);
                                str_IDItemDaLeggere = Str_RigaDaLeggere;
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(this, "Si è verificato un errore nella "
                                + "lettura del file contenente la struttura delle categorie nella seguente "
                                + "stringa:\n\n" + Str_UltimaRigalLetta + "\n\n"
                                + "Riga elaborata:\n\n" + Str_RigaDaLeggere + "\n\n"
                                + "Dettaglio dell'errore:\n\n" + ex.Message.ToString() + "\n\n"
                                + "La stringa potrebbe contenere strutture, formattazioni o caratteri ASCII non validi, "
                                + "essa non sarà inclusa ed elencata tra le categorie disponibili.\n\n"
                                + "Si consiglia di aprire con 'Blocconote (Notepad)' il seguente file .Cat:\n\n"
                                + NomeFile + "\n\nVogliate provare a ripristinare la struttura e la sintassi corretta.\n\n "
                                + "Per ulteriori informazioni ed assistenza vogliate contattare:\n\n"
                                + "Azienda: SolraDex\nTel: " + BIM.IO_BIM.Rif_Tel + "\nE-mail "
                                + BIM.IO_BIM.Indirizzo_E_Mail + "\n\nGrazie.", Kernel_Lingua.cl.Str(100),
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }

                        // The ID set by the item header stays current for the following lines, so
                        // the DesSintetica line after it is paired with that ID. Before the first
                        // header the ID is empty and nothing is listed.
                        if (str_IDItemDaLeggere != "")
                        {
                            // Substring(14) assumes the trimmed line starts with the tag, which is
                            // 14 characters long. <DesSintetica>Muri</DesSintetica> gives "Muri".
                            // Text before the tag would be kept, and a missing closing tag makes
                            // the second Substring throw, which the catch reports.
                            int_IndexOf = Str_RigaDaLeggere.IndexOf("<DesSintetica>");
                            if (int_IndexOf > -1)
                            {
                                try
                                {
                                    Str_RigaDaLeggere = Str_RigaDaLeggere.Substring(14);
                                    int_IndexOf = Str_RigaDaLeggere.LastIndexOf("</DesSintetica>");
                                    Str_RigaDaLeggere = Str_RigaDaLeggere.Substring(0, int_IndexOf);
                                    // A description equal to the one just listed, or found
                                    // anywhere in the set, is skipped. Only the first item with a
                                    // given description appears, under that item's ID. This
                                    // comparison is case-sensitive, unlike the search below.
                                    if (str_Memoria_DesSintetica != Str_RigaDaLeggere)
                                    {
                                        if (!str_Memoria_Altri_ID_Letti.Contains("||" + Str_RigaDaLeggere + "||"))
                                        {
                                            str_Memoria_DesSintetica = Str_RigaDaLeggere;
                                            str_Memoria_Altri_ID_Letti += Str_RigaDaLeggere + "||";
                                            // Last_ID follows the last row added, so after a full
                                            // read it holds the ID of the last listed item in file
                                            // order. Gestione_Dialogo adds one to it to number a
                                            // new item.
                                            if (PopolaLista == true)
                                            {
                                                Last_ID = str_IDItemDaLeggere;
                                                Lista.Rows.Add(str_IDItemDaLeggere, Str_RigaDaLeggere);
                                            }
                                            // The search compares upper-cased, trimmed text and
                                            // returns the ID of the first listed match, closing
                                            // the reader first. Descriptions skipped above as
                                            // repeats are never compared.
                                            if (Testo_Da_Cercare != "")
                                            {
                                                if (Str_RigaDaLeggere.Trim().ToUpper() == Testo_Da_Cercare)
                                                {
                                                    // Trovata voce cercata: chiude e restituisce il suo ID
                                                    sr_LeggiFile.Close();
                                                    sr_LeggiFile.Dispose();
                                                    return str_IDItemDaLeggere;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(this, "Si è verificato un errore nella "
                                        + "lettura del file contenente la struttura delle categorie nella seguente "
                                        + "stringa:\n\n" + Str_UltimaRigalLetta + "\n\n"
                                        + "Riga elaborata:\n\n" + Str_RigaDaLeggere + "\n\n"
                                        + "Dettaglio dell'errore:\n\n" + ex.Message.ToString() + "\n\n"
                                        + "La stringa potrebbe contenere strutture, formattazioni o caratteri ASCII non validi, "
                                        + "essa non sarà inclusa ed elencata tra le categorie disponibili.\n\n"
                                        + "Si consiglia di aprire con 'Blocconote (Notepad)' il seguente file .Cat:\n\n"
                                        + NomeFile + "\n\nVogliate provare a ripristinare la struttura e la sintassi corretta.\n\n "
                                        + "Per ulteriori informazioni ed assistenza vogliate contattare:\n\n"
                                        + "Azienda: SolraDex\nTel: " + BIM.IO_BIM.Rif_Tel + "\nE-mail "
                                        + BIM.IO_BIM.Indirizzo_E_Mail + "\n\nGrazie.", Kernel_Lingua.cl.Str(100),
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }

            sr_LeggiFile.Close();
            sr_LeggiFile.Dispose();

            // With one row or none, the Modify and Delete buttons keep their current state, which
            // the designer sets to disabled. Nothing here disables them again when the list
            // shrinks.
            if (Lista.RowCount > 1)
            {
                BtnCancella.Enabled = true;
                BtnModifica.Enabled = true;
            }

            return str_Id_Da_Restituire;
        }

        // ── Event handlers: pulsanti CRUD ────────────────────────────────────

        /// <summary>CLICK "Aggiungi" → apre dialogo in modalità Aggiungi.</summary>
        private void BtnAggiungi_Click(object sender, EventArgs e)
        {
            // Add mode has no old text; the dialog starts with an empty field.
            Gestione_Dialogo("A", "");
        }

        /// <summary>CLICK "Modifica" → apre dialogo in modalità Modifica con testo corrente.</summary>
        private void BtnModifica_Click(object sender, EventArgs e)
        {
            string Str_TestoDaModificare = "";
            // Column 1 holds the description. CurrentRow is null when the grid has no rows, and
            // this line then throws.
            Str_TestoDaModificare = Lista.CurrentRow.Cells[1].Value.ToString();
            if (Str_TestoDaModificare != "")
            {
                // Str(1155) and the literal "NESSUNA" are reserved, compared in upper case.
                // Importa_Categorie and BtnAzzera write Str(1155) as the ID 1 item of every
                // section, so that entry cannot be renamed here.
                if (Str_TestoDaModificare.ToUpper() == Kernel_Lingua.cl.Str(1155).ToUpper() || Str_TestoDaModificare.ToUpper() == "NESSUNA")
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2553) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2554) + " '" + Kernel_Lingua.cl.Str(1155) + "' " + Kernel_Lingua.cl.Str(2555), Kernel_Lingua.cl.Str(100),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return; // Vietato modificare "Non Assegnata"
                }
                else
                {
                    // The old text is passed so the dialog can show it and SrciviFile_Modifica and
                    // Aggiorna_RRF can find the lines that carry it.
                    Gestione_Dialogo("M", Str_TestoDaModificare);
                }
            }
        }

        /// <summary>CLICK "Cancella" → apre dialogo in modalità Cancella con conferma.</summary>
        private void BtnCancella_Click(object sender, EventArgs e)
        {
            string Str_TestoDaCancellare = "";
            // Same lookup as in BtnModifica_Click; it throws in the same way when the grid has no
            // current row.
            Str_TestoDaCancellare = Lista.CurrentRow.Cells[1].Value.ToString();
            if (Str_TestoDaCancellare != "")
            {
                // The reserved entries cannot be deleted either; the check matches the one in
                // BtnModifica_Click, with a different closing message.
                if (Str_TestoDaCancellare.ToUpper() == Kernel_Lingua.cl.Str(1155).ToUpper() || Str_TestoDaCancellare.ToUpper() == "NESSUNA")
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2553) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2554) + " '" + Kernel_Lingua.cl.Str(1155) + "' " + Kernel_Lingua.cl.Str(2556), Kernel_Lingua.cl.Str(100),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return; // Vietato cancellare "Non Assegnata"
                }
                else
                {
                    // In delete mode the dialog only asks for confirmation; the ID of the row to
                    // remove is read from the grid later, in Gestione_Dialogo.
                    Gestione_Dialogo("C", Str_TestoDaCancellare);
                }
            }
        }

        // ── Dialog CRUD (Add / Modify / Delete) ──────────────────────────────

        /// <summary>
        /// Apre un form di input secondario per eseguire l'operazione CRUD indicata.
        /// Dopo il dialogo:
        ///   1. Valida il nuovo testo (no "$" oppure "&lt;" / "&gt;" — non ammessi)
        ///   2. Verifica unicità (no duplicati nell'archivio)
        ///   3. Scrive o riscrive il file XML di conseguenza
        ///   4. Ricarica la lista e seleziona la voce appena modificata
        /// </summary>
        /// <param name="Modalita">"A" = Aggiungi, "M" = Modifica, altrimenti Cancella</param>
        /// <param name="Vecchio_Testo">Testo corrente (vuoto per Aggiungi).</param>
        private void Gestione_Dialogo(string Modalita, string Vecchio_Testo)
        {
            // Form input secondario
            System.Windows.Forms.Form frm_Dialogo = new Form_Gestione();

            // Configura testi e visibilità in base alla modalità
            if (Modalita == "A")
            {
                // The code relies on the child order of Form_Gestione. Controls 0, 1 and 3 receive
                // captions, and control 2 is the text field whose Text is read back as the new
                // value after OK.
                frm_Dialogo.Text = Kernel_Lingua.cl.Str(2557) + " \"" + Voce + "\"";
                frm_Dialogo.Controls[0].Text = Kernel_Lingua.cl.Str(2558);
                frm_Dialogo.Controls[1].Text = Kernel_Lingua.cl.Str(2559);
                frm_Dialogo.Controls[2].Text = "";
                frm_Dialogo.Controls[3].Text = Kernel_Lingua.cl.Str(2560) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2561);
            }
            else if (Modalita == "M")
            {
                frm_Dialogo.Text = Kernel_Lingua.cl.Str(2563) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2564);
                frm_Dialogo.Controls[0].Text = Kernel_Lingua.cl.Str(2562);
                frm_Dialogo.Controls[1].Text = Kernel_Lingua.cl.Str(2559);
                frm_Dialogo.Controls[2].Text = Vecchio_Testo;
                frm_Dialogo.Controls[3].Text = Kernel_Lingua.cl.Str(2560) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2565);
            }
            else
            {
                frm_Dialogo.Text = Kernel_Lingua.cl.Str(2566) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2564);
                frm_Dialogo.Controls[0].Text = Kernel_Lingua.cl.Str(2567);
                frm_Dialogo.Controls[1].Text = Kernel_Lingua.cl.Str(2559);
                frm_Dialogo.Controls[2].Text = Vecchio_Testo;
                frm_Dialogo.Controls[3].Text = Kernel_Lingua.cl.Str(2560) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2568);
                // With the field disabled, the text read back is the old text unchanged, so a
                // deletion passes the same validation as an edit before reaching the delete
                // branch.
                frm_Dialogo.Controls[2].Enabled = false; // TextBox read-only per cancella
            }

            // Any result other than OK leaves the file and the grid untouched.
            if (frm_Dialogo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string Nuovo_Testo = frm_Dialogo.Controls[2].Text.Trim();

                // The text is trimmed first, and an empty result ends silently. The checks then
                // run in order: reserved texts, '$', '<', '>'. Each failure shows a message and
                // returns before any write. The archive lines are built by joining strings, so '<'
                // or '>' would land inside the tag line, and Aggiorna_RRF uses '$' as the
                // separator in the .rrf phase text.
                if (Nuovo_Testo != "")
                {
                    // Validazione: non consentire testi proibiti
                    if (Nuovo_Testo.ToUpper() == Kernel_Lingua.cl.Str(1155).ToUpper() || Nuovo_Testo.ToUpper() == "NESSUNA")
                    {
                        System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2553) + "\"" + Voce + "\"" + Kernel_Lingua.cl.Str(2554) + " '" + Kernel_Lingua.cl.Str(1155) + "' " + Kernel_Lingua.cl.Str(2569), Kernel_Lingua.cl.Str(100),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }

                    // Validazione caratteri non ammessi
                    if (Nuovo_Testo.IndexOf("$") > -1)
                    {
                        System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2553) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2570) + " '$' " + Kernel_Lingua.cl.Str(2571), Kernel_Lingua.cl.Str(100),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                    if (Nuovo_Testo.IndexOf("<") > -1)
                    {
                        System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2553) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2570) + " '<' " + Kernel_Lingua.cl.Str(2571), Kernel_Lingua.cl.Str(100),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                    if (Nuovo_Testo.IndexOf(">") > -1)
                    {
                        System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2553) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2570) + " '>' " + Kernel_Lingua.cl.Str(2571), Kernel_Lingua.cl.Str(100),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }

                    if ((Modalita == "A") || (Modalita == "M"))
                    {
                        // Saving the same text unchanged is rejected. The comparison is
                        // case-sensitive, so a change that only alters case goes on to the
                        // duplicate search.
                        if ((Modalita == "M") && (Nuovo_Testo == Vecchio_Testo))
                        {
                            System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2572), Kernel_Lingua.cl.Str(100),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // The duplicate search scans the whole section, ignoring case. A
                            // case-only rename such as "abc" to "ABC" therefore finds the item
                            // itself and is reported as a duplicate with its own ID.
                            string Id_Trovato = LeggiFile(FileXml, Tag_Voce, Tag_Item, false, Nuovo_Testo);
                            if (Id_Trovato != "") // Duplicato rilevato
                            {
                                // Seleziona_Riga_Id treats the ID as a row position, so the row
                                // shown is the one at that position in the grid.
                                Seleziona_Riga_Id(Id_Trovato);
                                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2553) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2573) + " (Id:" + Id_Trovato + ")",
                                    Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            else
                            {
                                if (Modalita == "A") // Aggiungi in coda con Id = LastId+1
                                {
                                    // The new ID is Last_ID plus one: with rows numbered 1 to 5,
                                    // Last_ID is "5" and the new item gets "6". Last_ID must hold
                                    // a number, which it does after a populating LeggiFile has
                                    // listed at least one row.
                                    SrciviFile_Accoda(FileXml, (Convert.ToInt32(Last_ID) + 1).ToString(), Nuovo_Testo);
                                    // Riaggiorna DataGridView e seleziona la riga appena inserita
                                    LeggiFile(FileXml, Tag_Voce, Tag_Item, true, "");
                                    // The reload just above sets Last_ID to the new item's ID,
                                    // since the item is appended last, so the new row is the one
                                    // selected.
                                    Seleziona_Riga_Id(Last_ID);
                                }
                                if (Modalita == "M")
                                {
                                    SrciviFile_Modifica(FileXml, Vecchio_Testo, Nuovo_Testo);
                                    // Conserva l'id della riga corrente (non è cambiato)
                                    string A = Lista.CurrentRow.Cells[0].Value.ToString();
                                    LeggiFile(FileXml, Tag_Voce, Tag_Item, true, "");
                                    Seleziona_Riga_Id(A);
                                    // Avviso is set after modify and delete but not after add;
                                    // FormClosing shows its message only when the flag is set.
                                    Avviso = true;
                                }
                            }
                        }
                    }

                    if (Modalita == "C")
                    {
                        // The ID is captured before the rewrite. SrciviFile_Cancella then lowers
                        // every later ID by one, and the row before the deleted one is selected:
                        // deleting ID 4 selects ID 3.
                        string A = Lista.CurrentRow.Cells[0].Value.ToString();
                        SrciviFile_Cancella(FileXml, A, Tag_Voce, Tag_Item);
                        A = (Convert.ToInt32(A) - 1).ToString(); // Id precedente a quello cancellato
                        LeggiFile(FileXml, Tag_Voce, Tag_Item, true, "");
                        Seleziona_Riga_Id(A);
                        Avviso = true;
                    }
                }
            }
        }

        // ── Gestione chiusura ────────────────────────────────────────────────

        /// <summary>CLICK "Esci" → chiude e libera le risorse WinForms.</summary>
        private void BtnChiudi_Click(object sender, EventArgs e)
        {
            // BtnChiudi is also the form's AcceptButton and CancelButton, so Enter and Esc reach
            // this handler too.
            this.Close();
            this.Dispose();
        }

        // ── Scrittura XML appending ──────────────────────────────────────────

        /// <summary>
        /// Aggiunge una nuova voce all'elenco scrivendo un blocco XML prima del
        /// tag di chiusura della sezione corrente (&lt;/PweDG...&gt;).
        /// Scrive un file temporaneo che poi sostituisce il file originale.
        /// </summary>
        private void SrciviFile_Accoda(string NomeFile, string IdDaScrivere, string ValoreDaScrivere)
        {
            // Copies the archive into FileTmp and inserts the new item just before the closing tag
            // of the current section, so it becomes that section's last item. Empty lines are
            // dropped in the copy. If no closing tag matches, nothing is inserted, but the file is
            // still rewritten.
            System.IO.StreamReader sr_LeggiFile = new System.IO.StreamReader(NomeFile);
            System.IO.StreamWriter sw_ScriviFile = new System.IO.StreamWriter(FileTmp);

            string Str_RigaDaLeggere = "";
            while ((Str_RigaDaLeggere = sr_LeggiFile.ReadLine()) != null)
            {
                if (Str_RigaDaLeggere != "")
                {
                    // Punto d'inserimento: prima del tag di chiusura della sezione
                    if (Str_RigaDaLeggere.Trim() == "</PweDG" + VociCompresse + ">")
                    {
                        // Every item takes six lines: header, DesSintetica, DesEstesa, the four
                        // empty elements on one line, Codice, and the closing tag.
                        // SrciviFile_Cancella skips exactly the five lines after a header, so this
                        // layout must not change. Both descriptions get the same text, and the
                        // Codice suffix repeats the ID.
                        sw_ScriviFile.WriteLine("\t<DG" + VociCompresse + "Item ID=" + (char)34 + IdDaScrivere + (char)34 + ">");
                        sw_ScriviFile.WriteLine("\t\t<DesSintetica>" + ValoreDaScrivere + "</DesSintetica>");
                        sw_ScriviFile.WriteLine("\t\t<DesEstesa>" + ValoreDaScrivere + "</DesEstesa>");
                        sw_ScriviFile.WriteLine("\t\t<DataInit/><Durata/><CodFase/><Percentuale/>");
                        sw_ScriviFile.WriteLine("\t\t<Codice>ArchVISION RP - " + IdDaScrivere + "</Codice>");
                        sw_ScriviFile.WriteLine("\t</DG" + VociCompresse + "Item>");
                        sw_ScriviFile.WriteLine("</PweDG" + VociCompresse + ">");
                    }
                    else
                    {
                        sw_ScriviFile.WriteLine(Str_RigaDaLeggere);
                    }
                }
            }

            // Both streams are closed before Delete and Move, because files still held open by
            // this process could not be deleted or replaced.
            sr_LeggiFile.Close();
            sr_LeggiFile.Dispose();
            sw_ScriviFile.Close();
            sw_ScriviFile.Dispose();

            // Sostituzione: cancella originale e rinomina temporaneo
            System.IO.File.Delete(NomeFile);
            System.IO.File.Move(FileTmp, NomeFile);
        }

        // ── Scrittura XML cancellazione ──────────────────────────────────────

        /// <summary>
        /// Cancella l'elemento con Id indicato e rinumera tutti gli Id successivi
        /// (per mantenere la continuità degli identificativi numerici).
        /// </summary>
        private void SrciviFile_Cancella(string NomeFile, string VecchioId, string Tag_Voce, string Tag_Item)
        {
            // Once the deleted item has been passed, bool_Salta stays true, so every later item in
            // the section is renumbered. With IDs 1 to 5 and ID 3 deleted, items 4 and 5 become 3
            // and 4, and the IDs stay contiguous for Seleziona_Riga_Id and the next add.
            bool bool_Salta = false;
            System.IO.StreamReader sr_LeggiFile = new System.IO.StreamReader(NomeFile);
            System.IO.StreamWriter sw_ScriviFile = new System.IO.StreamWriter(FileTmp);

            string Str_RigaDaLeggere = "";
            bool bool_Item = false;

            // ID dell'elemento da cancellare
            string Str_CheCusaLeggo = "<" + Tag_Item + " ID=\"" + VecchioId + "\">";

            while ((Str_RigaDaLeggere = sr_LeggiFile.ReadLine()) != null)
            {
                if (Str_RigaDaLeggere != "")
                {
                    // Only lines between the opening and closing tags of the current section are
                    // examined; the other sections are copied unchanged.
                    if (Str_RigaDaLeggere.Trim() == "<PweDG" + VociCompresse + ">")
                        bool_Item = true;
                    if (Str_RigaDaLeggere.Trim() == "</PweDG" + VociCompresse + ">")
                        bool_Item = false;

                    if (bool_Item)
                    {
                        // Matches the exact trimmed header <Tag ID="N">. The five ReadLine calls
                        // then discard the rest of the item without writing it. This holds only
                        // when the item keeps the six-line layout written by SrciviFile_Accoda and
                        // Importa_Categorie.
                        if (Str_RigaDaLeggere.Trim() == Str_CheCusaLeggo)
                        {
                            // Elemento da cancellare: salta le 5 righe successive
                            bool_Salta = true;
                            sr_LeggiFile.ReadLine(); // DesSintetica
                            sr_LeggiFile.ReadLine(); // DesEstesa
                            sr_LeggiFile.ReadLine(); // DataInit
                            sr_LeggiFile.ReadLine(); // Codice
                            sr_LeggiFile.ReadLine(); // chiusura item
                        }
                        else
                        {
                            if (bool_Salta == true)
                            {
                                // Rinumera: estrai ID corrente, decrementa, riscrivi blocco
                                int int_IndexOf = Str_RigaDaLeggere.IndexOf("<" + Tag_Item + " ID=\"");
                                // Only item headers are rewritten. Each one consumes its next five
                                // lines here, so the only other lines that reach the else branch
                                // are lines outside the six-line pattern.
                                if (int_IndexOf > -1)
                                {
                                    int_IndexOf = Str_RigaDaLeggere.IndexOf("ID=\"");
                                    Str_RigaDaLeggere = Str_RigaDaLeggere.Substring(int_IndexOf + 4);
                                    int_IndexOf = Str_RigaDaLeggere.LastIndexOf("\">");
                                    Str_RigaDaLeggere = Str_RigaDaLeggere.Substring(0, int_IndexOf);
                                    // The extracted ID is lowered by one: "5" becomes "4". The
                                    // header and Codice are written again with the new number and
                                    // the file's own tab layout, while the description lines and
                                    // the empty-element line are copied as read.
                                    string Str_IdDaUsare = (Convert.ToInt32(Str_RigaDaLeggere) - 1).ToString();
                                    sw_ScriviFile.WriteLine("\t<DG" + VociCompresse + "Item ID=" + (char)34 + Str_IdDaUsare + (char)34 + ">");
                                    sw_ScriviFile.WriteLine(sr_LeggiFile.ReadLine()); // DesSintetica originale
                                    sw_ScriviFile.WriteLine(sr_LeggiFile.ReadLine()); // DesEstesa originale
                                    sw_ScriviFile.WriteLine(sr_LeggiFile.ReadLine()); // DataInit originale
                                    sr_LeggiFile.ReadLine(); // salta Codice vecchio
                                    sw_ScriviFile.WriteLine("\t\t<Codice>ArchVISION RP - " + Str_IdDaUsare + "</Codice>");
                                    sw_ScriviFile.WriteLine(sr_LeggiFile.ReadLine()); // chiusura item
                                }
                                else
                                {
                                    sw_ScriviFile.WriteLine(Str_RigaDaLeggere);
                                }
                            }
                            else
                            {
                                sw_ScriviFile.WriteLine(Str_RigaDaLeggere);
                            }
                        }
                    }
                    else
                    {
                        sw_ScriviFile.WriteLine(Str_RigaDaLeggere);
                    }
                }
            }

            sr_LeggiFile.Close();
            sr_LeggiFile.Dispose();
            sw_ScriviFile.Close();
            sw_ScriviFile.Dispose();

            System.IO.File.Delete(NomeFile);
            System.IO.File.Move(FileTmp, NomeFile);
        }

        /// <summary>Seleziona nella DataGridView la riga con indice pari all'Id indicato.</summary>
        private void Seleziona_Riga_Id(string Id)
        {
            // An empty ID skips selection altogether.
            if (Id != "")
            {
                try
                {
                    // The Id, which starts at 1, is turned into a zero-based row index, with no
                    // lookup in the Id column. An out-of-range or non-numeric Id throws, the
                    // exception is ignored, and the selection stays as it was.
                    Lista.CurrentCell = Lista[0, Convert.ToInt32(Id) - 1];
                }
                catch
                {
                }
            }
        }

        // ── Cambio tipologia gestita ─────────────────────────────────────────

        private void RbCategorie_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on the button losing its check and on the one gaining it;
            // the guard makes only the newly checked button reload, once.
            if (RbCategorie.Checked)
            {
                Caricamento();
            }
        }

        private void RbSubCategorie_CheckedChanged(object sender, EventArgs e)
        {
            if (RbSubCategorie.Checked)
            {
                // Same guard as RbCategorie_CheckedChanged, for the sub-category section.
                Caricamento();
            }
        }

        private void RbSuperCategorie_CheckedChanged(object sender, EventArgs e)
        {
            if (RbSuperCategorie.Checked)
            {
                // Same guard; also reached from inside Caricamento when it checks this button by
                // default.
                Caricamento();
            }
        }

        private void RbWBS_CheckedChanged(object sender, EventArgs e)
        {
            if (RbWBS.Checked)
            {
                // Same guard; also fires from the constructor when it checks RbWBS in tree mode.
                Caricamento();
            }
        }

        // ── Importazione Categorie da XPWE ───────────────────────────────────

        /// <summary>
        /// Legge SuperCategorie, Categorie e SubCategorie dal file XPWE indicato,
        /// le unisce a quelle già presenti nell'archivio .cat (senza duplicati)
        /// e riscrive l'archivio, in ordine alfabetico se richiesto dall'utente.
        /// Restituisce true se è stata importata almeno una nuova voce.
        /// </summary>
        private bool Importa_Categorie(string FileAggiornato)
        {
            // The sort question comes before any reading. Button2 (No) is the default, so keeping
            // file order is the default choice.
            bool bool_Ordina = false;
            if (System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2574), Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                bool_Ordina = true;
            }

            // Each section holds at most 1000 descriptions, counting both the imported ones and
            // the archive entries merged in later.
            const int NumVoci = 1000;
            string[] Sezioni = new string[] { "SuperCategorie", "Categorie", "SubCategorie" };
            string[][] Elenchi = new string[][] { new string[NumVoci], new string[NumVoci], new string[NumVoci] };
            // UltimoIndice holds the last used slot per section, with -1 meaning empty. Importate
            // starts as the count read from the import file and is lowered for every entry the
            // archive already had, so it ends as the count of new entries.
            int[] UltimoIndice = new int[] { -1, -1, -1 };
            int[] Importate = new int[] { 0, 0, 0 };
            bool bool_Trovato = false;

            MSXML2.DOMDocument60 DOMFile = new MSXML2.DOMDocument60Class();
            // When the file cannot be loaded, documentElement is null, and the method returns
            // false without touching the archive.
            DOMFile.load(FileAggiornato);
            MSXML2.IXMLDOMElement IDOME_File = DOMFile.documentElement;

            if (IDOME_File == null)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2575) + " " + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " e " + Kernel_Lingua.cl.TestoSub_Categorie, Kernel_Lingua.cl.Str(100),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            // Lettura delle voci presenti nel file XPWE, escluse quelle "non assegnate"
            for (int k = 0; k < Sezioni.Length; k++)
            {
                // One XPath per section. For k = 1 it is
                // /PweDocumento/PweDatiGenerali/PweDGCapitoliCategorie/PweDGCategorie/DGCategorieItem,
                // and each item's DesSintetica child supplies the text.
                foreach (MSXML2.IXMLDOMNode Nodo_Item in IDOME_File.selectNodes("/PweDocumento/PweDatiGenerali/PweDGCapitoliCategorie/PweDG"
                    + Sezioni[k] + "/DG" + Sezioni[k] + "Item"))
                {
                    string Atr_Node = Nodo_Item.selectSingleNode("DesSintetica").text;
                    if (Atr_Node.ToLower() == "<nessuna>" || Atr_Node.ToLower() == "nessuna" || Atr_Node.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                        Atr_Node = "";
                    // For super categories only, everything up to and including " - SC: " (seven
                    // characters) is dropped: "X - SC: Name" becomes "Name". The reserved-text
                    // check runs again afterwards, because the stripped remainder may itself be a
                    // reserved text.
                    if (k == 0 && Atr_Node.IndexOf(" - SC: ") > -1)
                        Atr_Node = Atr_Node.Substring(Atr_Node.IndexOf(" - SC: ") + 7);
                    if (Atr_Node.ToLower() == "overflow")
                        Atr_Node = "";
                    if (Atr_Node.ToLower() == "<nessuna>" || Atr_Node.ToLower() == "nessuna" || Atr_Node.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower())
                        Atr_Node = "";

                    // Entries from the import file are not checked against each other here; a
                    // description that repeats in the file is added each time.
                    if (Atr_Node != "")
                    {
                        UltimoIndice[k]++;
                        Elenchi[k][UltimoIndice[k]] = Atr_Node.Trim();
                        Importate[k]++;
                        bool_Trovato = true;
                    }
                }
            }

            if (bool_Trovato == false)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2575) + " " + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " e " + Kernel_Lingua.cl.TestoSub_Categorie, Kernel_Lingua.cl.Str(100),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            string Str_NomeFileCat = "";
            // The archive to merge into is chosen here, from the workset setting or the default
            // .cat in the program folder, independently of FileXml.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("T"))
            {
                Str_NomeFileCat = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileCat;
            }
            else
            {
                Str_NomeFileCat = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cat";
            }

            // Unione con le voci già presenti nell'archivio (le importate già esistenti non si contano)
            if (System.IO.File.Exists(Str_NomeFileCat))
            {
                System.IO.StreamReader sr_LeggiFile = new System.IO.StreamReader(Str_NomeFileCat);
                string Str_RigaDaLeggere = "";
                while ((Str_RigaDaLeggere = sr_LeggiFile.ReadLine()) != null)
                {
                    if (Str_RigaDaLeggere != "")
                    {
                        Str_RigaDaLeggere = Str_RigaDaLeggere.Trim();
                        string Str_Minuscolo = Str_RigaDaLeggere.ToLower();
                        // A line is taken as an item header when it is longer than 21 characters
                        // and contains "categorieitem id=". The section then comes from the full
                        // prefix; the three prefixes do not contain one another, so at most one of
                        // them matches.
                        if (Str_RigaDaLeggere.Length > 21 && Str_Minuscolo.IndexOf("categorieitem id=") > -1)
                        {
                            int int_Sezione = -1;
                            if (Str_Minuscolo.IndexOf("<dgsupercategorieitem id=") > -1)
                                int_Sezione = 0;
                            if (Str_Minuscolo.IndexOf("<dgcategorieitem id=") > -1)
                                int_Sezione = 1;
                            if (Str_Minuscolo.IndexOf("<dgsubcategorieitem id=") > -1)
                                int_Sezione = 2;

                            // The description is expected on the line right after the header. The
                            // tags are found in upper case, so their case in the file does not
                            // matter.
                            string Str_Descrizione = sr_LeggiFile.ReadLine().Trim();
                            int int_IndexOf = Str_Descrizione.ToUpper().IndexOf("<DESSINTETICA>");
                            if (int_IndexOf > -1)
                                Str_Descrizione = Str_Descrizione.Substring(int_IndexOf + "<DESSINTETICA>".Length);
                            int_IndexOf = Str_Descrizione.ToUpper().IndexOf("</DESSINTETICA>");
                            if (int_IndexOf > -1)
                                Str_Descrizione = Str_Descrizione.Substring(0, int_IndexOf);
                            Str_Descrizione = Str_Descrizione.Trim();
                            if (Str_Descrizione.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower() || Str_Descrizione.ToLower() == "nessuna")
                                Str_Descrizione = "";

                            if (Str_Descrizione != "" && int_Sezione > -1)
                            {
                                bool_Trovato = false;
                                // Matching ignores case. XPWE entries "A" and "B" merged with an
                                // archive holding "A" and "C" give the list A, B, C and one new
                                // entry, since the existing "A" lowers the count.
                                for (int j = 0; j <= UltimoIndice[int_Sezione]; j++)
                                {
                                    if (Elenchi[int_Sezione][j].ToLower() == Str_Descrizione.ToLower())
                                    {
                                        bool_Trovato = true;
                                        Importate[int_Sezione]--;
                                        break;
                                    }
                                }
                                if (bool_Trovato == false)
                                {
                                    UltimoIndice[int_Sezione]++;
                                    Elenchi[int_Sezione][UltimoIndice[int_Sezione]] = Str_Descrizione;
                                }
                            }
                        }
                    }
                }
                sr_LeggiFile.Close();
                sr_LeggiFile.Dispose();

                try
                {
                    // The old archive is deleted before being written again; if that fails, the
                    // method returns false and the archive keeps its previous content.
                    System.IO.File.Delete(Str_NomeFileCat);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2576) + " " + Str_NomeFileCat, Kernel_Lingua.cl.Str(100),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }

            // Riscrittura dell'archivio: per ogni sezione la voce "non assegnata" con ID 1, poi le altre da ID 2
            System.IO.StreamWriter sw_ScriviFile = new System.IO.StreamWriter(Str_NomeFileCat);
            // Each section is written in fixed order: opening tag, the reserved Str(1155) item
            // with ID 1, the merged entries from ID 2, closing tag. The item layout matches what
            // SrciviFile_Accoda writes.
            for (int k = 0; k < Sezioni.Length; k++)
            {
                string Str_Sezione = Sezioni[k];
                sw_ScriviFile.WriteLine("<PweDG" + Str_Sezione + ">");
                sw_ScriviFile.WriteLine("\t<DG" + Str_Sezione + "Item ID=\"1\">");
                sw_ScriviFile.WriteLine("\t\t<DesSintetica>" + Kernel_Lingua.cl.Str(1155) + "</DesSintetica>");
                sw_ScriviFile.WriteLine("\t\t<DesEstesa>" + Kernel_Lingua.cl.Str(1155) + "</DesEstesa>");
                sw_ScriviFile.WriteLine("\t\t<DataInit/><Durata/><CodFase/><Percentuale/>");
                sw_ScriviFile.WriteLine("\t\t<Codice>ArchVISION RP - 1</Codice>");
                sw_ScriviFile.WriteLine("\t</DG" + Str_Sezione + "Item>");

                // Trims the array to the used slots. Without it, the empty slots would sort ahead
                // of the entries, and the write loop would read them. With no entries the size
                // becomes 0, and only the reserved item is written.
                System.Array.Resize<string>(ref Elenchi[k], UltimoIndice[k] + 1);
                if (bool_Ordina)
                {
                    System.Array.Sort<string>(Elenchi[k]);
                }
                for (int i = 0; i <= UltimoIndice[k]; i++)
                {
                    // IDs start at 2 because ID 1 is the reserved item: the first entry gets ID 2
                    // and Codice suffix 2.
                    string Str_Id = (i + 2).ToString();
                    sw_ScriviFile.WriteLine("\t<DG" + Str_Sezione + "Item ID=\"" + Str_Id + "\">");
                    sw_ScriviFile.WriteLine("\t\t<DesSintetica>" + Elenchi[k][i].Trim() + "</DesSintetica>");
                    sw_ScriviFile.WriteLine("\t\t<DesEstesa>" + Elenchi[k][i].Trim() + "</DesEstesa>");
                    sw_ScriviFile.WriteLine("\t\t<DataInit/><Durata/><CodFase/><Percentuale/>");
                    sw_ScriviFile.WriteLine("\t\t<Codice>ArchVISION RP - " + Str_Id + "</Codice>");
                    sw_ScriviFile.WriteLine("\t</DG" + Str_Sezione + "Item>");
                }
                sw_ScriviFile.WriteLine("</PweDG" + Str_Sezione + ">");
            }
            sw_ScriviFile.Close();
            sw_ScriviFile.Dispose();

            // Returns true only when at least one entry is new. Otherwise the archive has still
            // been rewritten, and re-sorted if requested, before the message and the false result.
            if (Importate[0] > 0 || Importate[1] > 0 || Importate[2] > 0)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2577) + " " + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " " + Kernel_Lingua.cl.Str(2578) + " " + Kernel_Lingua.cl.TestoSub_Categorie + " " + Kernel_Lingua.cl.Str(2579)
                    + System.Environment.NewLine + System.Environment.NewLine
                    + "\t" + Kernel_Lingua.cl.Str(2580) + " " + Importate[0].ToString() + " " + Kernel_Lingua.cl.TestoSuper_Categorie + "." + System.Environment.NewLine
                    + "\t" + Kernel_Lingua.cl.Str(2580) + " " + Importate[1].ToString() + " " + Kernel_Lingua.cl.TestoCategorie + "." + System.Environment.NewLine
                    + "\t" + Kernel_Lingua.cl.Str(2580) + " " + Importate[2].ToString() + " " + Kernel_Lingua.cl.TestoSub_Categorie + "." + System.Environment.NewLine + System.Environment.NewLine
                    + Kernel_Lingua.cl.Str(2581), Kernel_Lingua.cl.Str(100),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return true;
            }

            System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2582), Kernel_Lingua.cl.Str(100),
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            return false;
        }

        // ── Scrittura XML modifica ───────────────────────────────────────────

        /// <summary>
        /// Sostituisce VecchioTesto con NuovoTesto nelle righe DesSintetica/DesEstesa
        /// della sezione corrente del file, poi aggiorna il file .rrf.
        /// </summary>
        private void SrciviFile_Modifica(string NomeFile, string VecchioTesto, string NuovoTesto)
        {
            // Rewrites the archive through FileTmp, replacing only the DesSintetica and DesEstesa
            // lines in the current section whose trimmed text equals the full element with the old
            // text. Every item with that exact text is changed, not just the selected ID, and
            // lines are written back with the file's own tab layout.
            System.IO.StreamReader sr_LeggiFile = new System.IO.StreamReader(NomeFile);
            System.IO.StreamWriter sw_ScriviFile = new System.IO.StreamWriter(FileTmp);

            string Str_RigaDaLeggere = "";
            bool bool_Item = false;

            while ((Str_RigaDaLeggere = sr_LeggiFile.ReadLine()) != null)
            {
                if (Str_RigaDaLeggere != "")
                {
                    if (Str_RigaDaLeggere.Trim() == "<PweDG" + VociCompresse + ">")
                        bool_Item = true;
                    if (Str_RigaDaLeggere.Trim() == "</PweDG" + VociCompresse + ">")
                        bool_Item = false;

                    if (bool_Item)
                    {
                        if (Str_RigaDaLeggere.Trim() == "<DesSintetica>" + VecchioTesto + "</DesSintetica>")
                        {
                            Str_RigaDaLeggere = "\t\t<DesSintetica>" + NuovoTesto + "</DesSintetica>";
                        }
                        if (Str_RigaDaLeggere.Trim() == "<DesEstesa>" + VecchioTesto + "</DesEstesa>")
                        {
                            Str_RigaDaLeggere = "\t\t<DesEstesa>" + NuovoTesto + "</DesEstesa>";
                        }
                    }

                    sw_ScriviFile.WriteLine(Str_RigaDaLeggere);
                }
            }

            sr_LeggiFile.Close();
            sr_LeggiFile.Dispose();
            sw_ScriviFile.Close();
            sw_ScriviFile.Dispose();

            System.IO.File.Delete(NomeFile);
            System.IO.File.Move(FileTmp, NomeFile);

            // Aggiorna il file .rrf per riflettere il nuovo testo
            Aggiorna_RRF(VecchioTesto, NuovoTesto);
        }

        // ── Aggiornamento file .rrf ──────────────────────────────────────────

        /// <summary>
        /// Dopo la modifica di una voce, aggiorna anche il file .rrf del progetto
        /// sostituendo il vecchio testo nelle fasi (&lt;Fase&gt;) della sezione &lt;TblFrm&gt;.
        /// </summary>
        private void Aggiorna_RRF(string VecchioTesto, string NuovoTesto)
        {
            try
            {
                bool bool_AggiornatoRRF = false;
                string FileRRF = "";
                // The .rrf file is the workset's own file when configured; otherwise it is built
                // from the project's path and file name with the .rrf extension.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("U")) // Workset custom
                    FileRRF = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileRrf;
                else
                    FileRRF = KernelDichiarazioni.RRD.Revit.FilePath + KernelDichiarazioni.RRD.Revit.FileName + ".rrf";

                System.IO.StreamReader sr_LeggiFile = new System.IO.StreamReader(FileRRF);
                System.IO.StreamWriter sw_ScriviFile = System.IO.File.CreateText(FileTmp);

                string Str_RigaDaLeggere = "";
                bool bool_TblFrm = false;
                while ((Str_RigaDaLeggere = sr_LeggiFile.ReadLine()) != null)
                {
                    if (Str_RigaDaLeggere != "")
                    {
                        // Only lines between <TblFrm> and </TblFrm> are changed; the rest of the
                        // file is copied as read.
                        if (Str_RigaDaLeggere.Trim() == "<TblFrm>")
                            bool_TblFrm = true;
                        if (Str_RigaDaLeggere.Trim() == "</TblFrm>")
                            bool_TblFrm = false;
                        if (bool_TblFrm)
                        {
                            // The pattern depends on the section. Super categories match
                            // "<Fase>C$old$" and "<Fase>D$old$", categories match any "$old$", and
                            // sub categories match "$old</Fase>". Renaming super category "S" to
                            // "T" turns "<Fase>C$S$" into "<Fase>C$T$".
                            if (RbSuperCategorie.Checked)
                            {
                                if (Str_RigaDaLeggere.IndexOf("<Fase>C$" + VecchioTesto + "$") > -1)
                                {
                                    Str_RigaDaLeggere = Str_RigaDaLeggere.Replace("<Fase>C$" + VecchioTesto + "$", "<Fase>C$" + NuovoTesto + "$");
                                    bool_AggiornatoRRF = true;
                                    KernelDichiarazioni.Dichiarazioni_Globali.CambioSuperCategoria = true;
                                }
                                if (Str_RigaDaLeggere.IndexOf("<Fase>D$" + VecchioTesto + "$") > -1)
                                {
                                    Str_RigaDaLeggere = Str_RigaDaLeggere.Replace("<Fase>D$" + VecchioTesto + "$", "<Fase>C$" + NuovoTesto + "$");
                                    bool_AggiornatoRRF = true;
                                    KernelDichiarazioni.Dichiarazioni_Globali.CambioSuperCategoria = true;
                                }
                            }
                            if (RbCategorie.Checked)
                            {
                                // Sostituzione diretta Categoria
                                if (Str_RigaDaLeggere.IndexOf("$" + VecchioTesto + "$") > -1)
                                {
                                    Str_RigaDaLeggere = Str_RigaDaLeggere.Replace("$" + VecchioTesto + "$", "$" + NuovoTesto + "$");
                                    bool_AggiornatoRRF = true;
                                    KernelDichiarazioni.Dichiarazioni_Globali.CambioCategoria = true;
                                }
                            }
                            if (RbSubCategorie.Checked)
                            {
                                if (Str_RigaDaLeggere.IndexOf("$" + VecchioTesto + "</Fase>") > -1)
                                {
                                    Str_RigaDaLeggere = Str_RigaDaLeggere.Replace("$" + VecchioTesto + "</Fase>", "$" + NuovoTesto + "</Fase>");
                                    bool_AggiornatoRRF = true;
                                    KernelDichiarazioni.Dichiarazioni_Globali.CambioSubCategoria = true;
                                }
                            }
                        }
                        sw_ScriviFile.WriteLine(Str_RigaDaLeggere);
                    }
                }

                sr_LeggiFile.Close();
                sr_LeggiFile.Dispose();
                sw_ScriviFile.Close();
                sw_ScriviFile.Dispose();

                // The .rrf file is replaced only when at least one line changed; otherwise the
                // temp file is removed and the .rrf is left as it was. The Cambio flags set above
                // are global and stay set after this form closes.
                if (bool_AggiornatoRRF)
                {
                    System.IO.File.Delete(FileRRF);
                    System.IO.File.Move(FileTmp, FileRRF);
                }
                else
                {
                    System.IO.File.Delete(FileTmp);
                }
            }
            catch
            {
                // Any failure, such as a missing .rrf file, ends here with a message. The category
                // archive has already been rewritten by then.
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2583) + " SolraDex", Kernel_Lingua.cl.Str(100),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        // ── Azzeramento archivio ─────────────────────────────────────────────

        /// <summary>CLICK "Azzera" → svuota e riscrive il file .cat/.wbs alla sua struttura base.</summary>
        private void BtnAzzera_Click(object sender, System.EventArgs e)
        {
            System.IO.StreamWriter sw_ScriviFile = null;
            // Tree mode resets the .wbs archive; the other branch resets all three category
            // sections together, whichever section is shown.
            if (RbWBS.Checked)
            {
                // ─ Ramo WBS ──
                if (VerificaSeNecessitaAzzeramento() == false) return;

                // Chooses the workset .wbs or the default file in the program folder. The
                // confirmation defaults to No, and No leaves everything untouched.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("V"))
                {
                    FileXml = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileWbs;
                    if (System.Windows.Forms.MessageBox.Show(this,
                    Kernel_Lingua.cl.Str(2584) + ":" + System.Environment.NewLine + System.Environment.NewLine + FileXml + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2585), Kernel_Lingua.cl.Str(101),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        return; // Annullato dall'utente
                    }
                }
                else
                {
                    FileXml = Percorso + "Computi in Cloud.wbs";
                    if (System.Windows.Forms.MessageBox.Show(this,
                    Kernel_Lingua.cl.Str(2586) + ":" + System.Environment.NewLine + System.Environment.NewLine + FileXml + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2585), Kernel_Lingua.cl.Str(101),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        return; // Annullato dall'utente
                    }
                }
                try
                {
                    // A copy is made before the file is overwritten. The name drops the last four
                    // characters of FileXml (the extension), then appends two localized words with
                    // the day-month-year and hour-minute-second values, unpadded, a closing
                    // parenthesis and ".Wbs".
                    if (System.IO.File.Exists(FileXml))
                    {
                        string Nuovo_Nome = " " + Kernel_Lingua.cl.Str(2587) + " " + System.DateTime.Today.Day.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Year.ToString()
                            + " " + Kernel_Lingua.cl.Str(2588) + " " + System.DateTime.Now.Hour.ToString() + "-" + System.DateTime.Now.Minute.ToString() + "-" + System.DateTime.Now.Second.ToString() + ")";
                        Nuovo_Nome = FileXml.Substring(0, FileXml.Length - 4) + Nuovo_Nome + ".Wbs";
                        System.IO.File.Copy(FileXml, Nuovo_Nome, true);
                    }
                }
                catch
                {
                    // When the copy fails, the user decides whether to reset without a backup; No
                    // stops here.
                    if (System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2589), Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        return; // Annullato dall'utente
                    }
                }
                // The base file holds two items, IDs 2 and 3. The second item's CUParent repeats
                // the first item's CU, linking it as a child.
                sw_ScriviFile = new System.IO.StreamWriter(FileXml);
                sw_ScriviFile.WriteLine("<PweDGWBS>");
                sw_ScriviFile.WriteLine("\t<DGWBSItem ID=" + (char)34 + "2" + (char)34 + ">");
                sw_ScriviFile.WriteLine("\t\t<CU>{00000000-0000-0000-0000-000000000001}</CU>");
                sw_ScriviFile.WriteLine("\t\t<CUParent></CUParent>");
                sw_ScriviFile.WriteLine("\t\t<TITOLO>WBS</TITOLO>");
                // Both items are written with the empty <CODICE/> element. LeggiFile_Wbs only
                // builds nodes for a <CODICE> opening tag, so after the reload the tree shows just
                // its root Str(1156) node.
                sw_ScriviFile.WriteLine("\t\t<CODICE/>");
                sw_ScriviFile.WriteLine("\t</DGWBSItem>");
                sw_ScriviFile.WriteLine("\t<DGWBSItem ID=" + (char)34 + "3" + (char)34 + ">");
                sw_ScriviFile.WriteLine("\t\t<CU>{00000000-0000-0000-0000-000000000002}</CU>");
                sw_ScriviFile.WriteLine("\t\t<CUParent>{00000000-0000-0000-0000-000000000001}</CUParent>");
                // The text is escaped with &lt; and &gt; because it is written into the XML line
                // directly.
                sw_ScriviFile.WriteLine("\t\t<TITOLO>&lt;" + Kernel_Lingua.cl.Str(1156) + "&gt;</TITOLO>");
                sw_ScriviFile.WriteLine("\t\t<CODICE/>");
                sw_ScriviFile.WriteLine("\t</DGWBSItem>");
                sw_ScriviFile.WriteLine("</PweDGWBS>");
                sw_ScriviFile.Close();
                sw_ScriviFile.Dispose();

                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2590) + " '" + FileXml + "' " + Kernel_Lingua.cl.Str(2591), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                Caricamento();

                // These run after Caricamento on purpose: the reload enables the three buttons
                // because the file now exists, and they are disabled again here.
                BtnEspandiTutto.Enabled = false;
                BtnRestringiTutto.Enabled = false;
                BtnAzzera.Enabled = false;
                SelezionaPrimaVoce();
            }
            else
            {
                // ── Ramo CATEGORIE ──
                if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("Z"))
                {
                    // Same choice as in tree mode, using the workset .cat file or the default one,
                    // with its own confirmation text.
                    FileXml = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileCat;
                    if (System.Windows.Forms.MessageBox.Show(this,
                        Kernel_Lingua.cl.Str(2593) + " " + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " " + Kernel_Lingua.cl.Str(2578) + " " + Kernel_Lingua.cl.TestoSub_Categorie + " " + Kernel_Lingua.cl.Str(2594) + ":" + System.Environment.NewLine + System.Environment.NewLine + FileXml + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2595) + " " + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " " + Kernel_Lingua.cl.Str(2578) + " " + Kernel_Lingua.cl.TestoSub_Categorie + " " + Kernel_Lingua.cl.Str(2596), Kernel_Lingua.cl.Str(101),
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        return; // Annullato dall'utente
                    }
                }
                else
                {
                    FileXml = Percorso + "Computi in Cloud.cat";
                    if (System.Windows.Forms.MessageBox.Show(this,
                    Kernel_Lingua.cl.Str(2597) + " '" + Kernel_Lingua.cl.TestoSuper_Categorie + "', '" + Kernel_Lingua.cl.TestoCategorie + "' " + Kernel_Lingua.cl.Str(2578) + " '" + Kernel_Lingua.cl.TestoSub_Categorie + "' " + Kernel_Lingua.cl.Str(2598) + ":" + System.Environment.NewLine + System.Environment.NewLine + FileXml + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2599), Kernel_Lingua.cl.Str(101),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        return; // Annullato dall'utente
                    }
                }
                try
                {
                    if (System.IO.File.Exists(FileXml))
                    {
                        // Same backup naming as in tree mode, with a different localized word and
                        // the ".Cat" extension.
                        string Nuovo_Nome = " " + Kernel_Lingua.cl.Str(2600) + " " + System.DateTime.Today.Day.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Year.ToString()
                            + " " + Kernel_Lingua.cl.Str(2588) + " " + System.DateTime.Now.Hour.ToString() + "-" + System.DateTime.Now.Minute.ToString() + "-" + System.DateTime.Now.Second.ToString() + ")";
                        Nuovo_Nome = FileXml.Substring(0, FileXml.Length - 4) + Nuovo_Nome + ".Cat";
                        System.IO.File.Copy(FileXml, Nuovo_Nome, true);
                    }
                }
                catch
                {
                    if (System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2601), Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        return; // Annullato dall'utente
                    }
                }
                // The reset archive holds all three sections, each with only the reserved
                // Str(1155) item with ID 1. Later adds therefore start from ID 2.
                sw_ScriviFile = new System.IO.StreamWriter(FileXml);
                sw_ScriviFile.WriteLine("<PweDGSuperCategorie>");
                sw_ScriviFile.WriteLine("\t<DGSuperCategorieItem ID=" + (char)34 + "1" + (char)34 + ">");
                sw_ScriviFile.WriteLine("\t\t<DesSintetica>" + Kernel_Lingua.cl.Str(1155) + "</DesSintetica>");
                sw_ScriviFile.WriteLine("\t\t<DesEstesa>" + Kernel_Lingua.cl.Str(1155) + "</DesEstesa>");
                sw_ScriviFile.WriteLine("\t\t<DataInit/><Durata/><CodFase/><Percentuale/>");
                sw_ScriviFile.WriteLine("\t\t<Codice>ArchVISION RP - 1</Codice>");
                sw_ScriviFile.WriteLine("\t</DGSuperCategorieItem>");
                sw_ScriviFile.WriteLine("</PweDGSuperCategorie>");
                sw_ScriviFile.WriteLine("<PweDGCategorie>");
                sw_ScriviFile.WriteLine("\t<DGCategorieItem ID=" + (char)34 + "1" + (char)34 + ">");
                sw_ScriviFile.WriteLine("\t\t<DesSintetica>" + Kernel_Lingua.cl.Str(1155) + "</DesSintetica>");
                sw_ScriviFile.WriteLine("\t\t<DesEstesa>" + Kernel_Lingua.cl.Str(1155) + "</DesEstesa>");
                sw_ScriviFile.WriteLine("\t\t<DataInit/><Durata/><CodFase/><Percentuale/>");
                sw_ScriviFile.WriteLine("\t\t<Codice>ArchVISION RP - 1</Codice>");
                sw_ScriviFile.WriteLine("\t</DGCategorieItem>");
                sw_ScriviFile.WriteLine("</PweDGCategorie>");
                sw_ScriviFile.WriteLine("<PweDGSubCategorie>");
                sw_ScriviFile.WriteLine("\t<DGSubCategorieItem ID=" + (char)34 + "1" + (char)34 + ">");
                sw_ScriviFile.WriteLine("\t\t<DesSintetica>" + Kernel_Lingua.cl.Str(1155) + "</DesSintetica>");
                sw_ScriviFile.WriteLine("\t\t<DesEstesa>" + Kernel_Lingua.cl.Str(1155) + "</DesEstesa>");
                sw_ScriviFile.WriteLine("\t\t<DataInit/><Durata/><CodFase/><Percentuale/>");
                sw_ScriviFile.WriteLine("\t\t<Codice>ArchVISION RP - 1</Codice>");
                sw_ScriviFile.WriteLine("\t</DGSubCategorieItem>");
                sw_ScriviFile.WriteLine("</PweDGSubCategorie>");
                sw_ScriviFile.Close();
                sw_ScriviFile.Dispose();

                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2602) + " '" + FileXml + "' " + Kernel_Lingua.cl.Str(2603) + " '" + Kernel_Lingua.cl.TestoSuper_Categorie + "', '" + Kernel_Lingua.cl.TestoCategorie + "' " + Kernel_Lingua.cl.Str(2578) + " '" + Kernel_Lingua.cl.TestoSub_Categorie + "'" + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2604), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                // Reloads the section currently selected by the radio buttons.
                Caricamento();
            }
        }

        // ── Uscita ───────────────────────────────────────────────────────────

        /// <summary>FormClosing → avvisa se l'archivio è stato modificato durante la sessione.</summary>
        private void Form_Elenco_Wbs_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Avviso is static, so it is cleared after the message; the next instance of the
            // dialog starts without the warning.
            if (Avviso)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2607) + " (" + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " " + Kernel_Lingua.cl.Str(2578) + " " + Kernel_Lingua.cl.TestoSub_Categorie + ") " + Kernel_Lingua.cl.Str(2608), Kernel_Lingua.cl.Str(100),
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            Avviso = false;
        }

        // ── Importazione da file DCF/XPWE esistenti ──────────────────────────

        /// <summary>
        /// CLICK "Importa":
        ///   WBS       → esegue il backup dell'archivio e importa la struttura WBS.
        ///   Categorie → esegue il backup del .cat, chiede un file DCF/XPWE,
        ///               converte il DCF in XPWE e importa le categorie presenti.
        /// </summary>
        private void BtnImporta_Click(object sender, EventArgs e)
        {
            bool bool_BackupEseguito = false;

            // Prg_Path is refreshed first. Any leftover temp file is deleted, so the existence
            // check after conversion reflects only this run; if it cannot be deleted, the import
            // stops.
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            string File_Da_Usare = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Tmp.xpwe";
            try
            {
                if (System.IO.File.Exists(File_Da_Usare))
                {
                    System.IO.File.Delete(File_Da_Usare);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2609) + ":" + System.Environment.NewLine + File_Da_Usare, Kernel_Lingua.cl.Str(100),
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            string Nuovo_Nome = "";

            // In tree mode a backup is offered only when the .wbs file exists and the tree has at
            // least two root nodes. Answering No to the confirmation stops the import.
            if (RbWBS.Checked) // Modalità WBS
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("AA"))
                {
                    FileXml = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileWbs;
                    if (System.IO.File.Exists(FileXml) == true && VerificaSeNecessitaBackup() == true)
                    {
                        bool_BackupEseguito = true;
                        if (System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2610) + ":" + System.Environment.NewLine + System.Environment.NewLine + FileXml + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2599), Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        {
                            return; // Annullato dall'utente
                        }
                    }
                }
                else
                {
                    FileXml = Percorso + "Computi in Cloud.wbs";
                    if (System.IO.File.Exists(FileXml) == true && VerificaSeNecessitaBackup() == true)
                    {
                        bool_BackupEseguito = true;
                        if (System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2611) + ":" + System.Environment.NewLine + System.Environment.NewLine + FileXml + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2585), Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        {
                            return; // Annullato dall'utente
                        }
                    }
                }
                // The backup uses the same naming rule as BtnAzzera_Click; a failed copy asks
                // whether to continue without it.
                if (bool_BackupEseguito == true)
                {
                    try
                    {
                        if (System.IO.File.Exists(FileXml))
                        {
                            Nuovo_Nome = " " + Kernel_Lingua.cl.Str(2587) + " " + System.DateTime.Today.Day.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Year.ToString()
                                        + " " + Kernel_Lingua.cl.Str(2588) + " " + System.DateTime.Now.Hour.ToString() + "-" + System.DateTime.Now.Minute.ToString() + "-" + System.DateTime.Now.Second.ToString() + ")";
                            Nuovo_Nome = FileXml.Substring(0, FileXml.Length - 4) + Nuovo_Nome + ".Wbs";
                            System.IO.File.Copy(FileXml, Nuovo_Nome, true);
                        }
                    }
                    catch
                    {
                        if (System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2601), Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        {
                            return; // Annullato dall'utente
                        }
                    }
                }

                // Tree mode ends here; the file picker and category import below run only in
                // category mode.
                Importa_Struttura_Wbs(bool_BackupEseguito, FileXml, File_Da_Usare);
                return;
            }

            // ── Modalità Categorie ──
            try
            {
                // In category mode FileXml is the file set by the last Caricamento. It is copied
                // whenever it exists, with no confirmation.
                if (System.IO.File.Exists(FileXml))
                {
                    Nuovo_Nome = " " + Kernel_Lingua.cl.Str(2600) + " " + System.DateTime.Today.Day.ToString() + "-" + System.DateTime.Today.Month.ToString() + "-" + System.DateTime.Today.Year.ToString()
                                + " " + Kernel_Lingua.cl.Str(2588) + " " + System.DateTime.Now.Hour.ToString() + "-" + System.DateTime.Now.Minute.ToString() + "-" + System.DateTime.Now.Second.ToString() + ")";
                    Nuovo_Nome = FileXml.Substring(0, FileXml.Length - 4) + Nuovo_Nome + ".Cat";
                    System.IO.File.Copy(FileXml, Nuovo_Nome, true);
                }
            }
            catch
            {
                if (System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2601), Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    return; // Annullato dall'utente
                }
            }

            // File_WBS_Selez is static, so the picker reopens on the file chosen the previous
            // time.
            OpenFile.InitialDirectory = File_WBS_Selez;
            OpenFile.FileName = File_WBS_Selez;
            OpenFile.Title = Kernel_Lingua.cl.Str(2612);

            if (OpenFile.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2613) + " Computi in Cloud " + Kernel_Lingua.cl.Str(2614), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return; // Annullato dall'utente
            }

            File_WBS_Selez = OpenFile.FileName;
            if (File_WBS_Selez == null || !System.IO.File.Exists(File_WBS_Selez))
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2615), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            string Str_Tipo = "";
            // The type comes from the extension, ignoring case; any file that is neither .xpwe nor
            // .dcf is rejected.
            if (File_WBS_Selez.Substring(File_WBS_Selez.Length - 5).ToUpper() == ".XPWE")
                Str_Tipo = "Xpwe";
            if (File_WBS_Selez.Substring(File_WBS_Selez.Length - 4).ToUpper() == ".DCF")
                Str_Tipo = "Dcf";
            if (Str_Tipo == "")
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2616) + " Computi in Cloud " + Kernel_Lingua.cl.Str(2617), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // ── Conversione DCF → XPWE tramite Listino.exe o, in alternativa, PriMus ──
            if ((Str_Tipo == "Dcf") == true)
            {
                string FileToolsListinoDcf = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Listino.exe";
                string File_Origin = File_WBS_Selez;
                string File_Dest = File_Da_Usare;
                string Password = "";

                try
                {
                    try
                    {
                        // DCF files are first handed to the converter executable in the program
                        // folder, with quoted arguments naming the input and the temp output; the
                        // call waits for it to exit. The program path is passed with forward
                        // slashes.
                        System.Diagnostics.ProcessStartInfo ProcessInfoListino = new System.Diagnostics.ProcessStartInfo()
                        {
                            UseShellExecute = true
                        };
                        string Q = "\"";
                        string Str_ArgListino = "/NomeProdotto ";
                        Str_ArgListino += Q + "Computi in Cloud" + Q;
                        Str_ArgListino += " /Path ";
                        Str_ArgListino += Q + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path.Replace("\\", "/") + Q;
                        Str_ArgListino += " /Icona ";
                        Str_ArgListino += Q + "Computi in Cloud.ico" + Q;
                        Str_ArgListino += " /NomeProdotto_Output ";
                        Str_ArgListino += Q + "Computi in Cloud" + Q;
                        Str_ArgListino += " /Ini ";
                        Str_ArgListino += Q + "Computi in Cloud.ini" + Q;
                        Str_ArgListino += " /Input ";
                        Str_ArgListino += Q + File_Origin + Q;
                        Str_ArgListino += " /Output ";
                        Str_ArgListino += Q + File_Dest + Q;
                        ProcessInfoListino.WorkingDirectory = FileToolsListinoDcf;
                        ProcessInfoListino.FileName = "\"" + FileToolsListinoDcf + "\"";
                        ProcessInfoListino.Arguments = Str_ArgListino;
                        ProcessInfoListino.CreateNoWindow = false;
                        ProcessInfoListino.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                        System.Diagnostics.Process ProcessListinoDcf = System.Diagnostics.Process.Start(ProcessInfoListino);
                        ProcessListinoDcf.WaitForExit();
                        // A nonzero exit code, or an exception while starting the process (the
                        // inner catch), makes the OLE converter object perform the same
                        // conversion. If that fails as well, the outer catch shows the error and
                        // the import stops.
                        if (ProcessListinoDcf.ExitCode != 0) // Controlla il valore restituito dall'EXE: "0" ok, "1" errore
                        {
                            PriMus.PriMusOLEConverter MyPriMus = new PriMus.PriMusOLEConverter();
                            Password = "PRIMUS_OLE_PASSWORD";
                            string XPWEPassword = "<PARAMS XPWEPubblico=" + (char)34 + "False" + (char)34 + " ShowProgress=" + (char)34 + "False" + (char)34 + " />";
                            MyPriMus.OleSonoAutorizzatoAllUso("MCS_AutoRapidus", Password);
                            MyPriMus.OleConvertiDocumento(File_Origin, File_Dest, XPWEPassword);
                            MyPriMus.OleChiudiDocumento(File_Origin, false, true);
                            MyPriMus = null;
                        }
                    }
                    catch
                    {
                        PriMus.PriMusOLEConverter MyPriMus = new PriMus.PriMusOLEConverter();
                        Password = "PRIMUS_OLE_PASSWORD";
                        string XPWEPassword = "<PARAMS XPWEPubblico=" + (char)34 + "False" + (char)34 + " ShowProgress=" + (char)34 + "False" + (char)34 + " />";
                        MyPriMus.OleSonoAutorizzatoAllUso("MCS_AutoRapidus", Password);
                        MyPriMus.OleConvertiDocumento(File_Origin, File_Dest, XPWEPassword);
                        MyPriMus.OleChiudiDocumento(File_Origin, false, true);
                        MyPriMus = null;
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2618) + " Computi in Cloud " + Kernel_Lingua.cl.Str(2619) + " Computi in Cloud!" + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2620) + " 'Computi in Cloud' " + Kernel_Lingua.cl.Str(2621), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }
            // ── Fine conversione DCF ──

            if (Str_Tipo == "Xpwe")
            {
                // An XPWE file needs no conversion and is copied to the temp name, overwriting it.
                System.IO.File.Copy(File_WBS_Selez, File_Da_Usare, true);
            }
            // On both paths the import proceeds only if the temp file now exists.
            if (System.IO.File.Exists(File_Da_Usare) == false)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2622), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // TopMost is turned off while importing and back on afterwards, whether or not
            // anything was imported.
            TopMost = false;
            bool bool_Ritorno = Importa_Categorie(File_Da_Usare);
            if (bool_Ritorno)
            {
                Caricamento();
            }
            TopMost = true;
        }

        /// <summary>
        /// Carica il file XML del catalogo e popola la DataGridView (o la TreeView per WBS).
        /// Usata sia per caricamento iniziale sia dopo ogni importazione.
        /// </summary>
        private void Caricamento()
        {
            // Prg_Path and Percorso are refreshed on every call, so the default file names below
            // follow the current program folder.
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            Percorso = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path;

            // Tree mode shows the expand, collapse and select buttons and the tree, and hides the
            // add, modify and delete buttons and the grid.
            if (RbWBS.Checked)
            {
                BtnAggiungi.Visible = false;
                BtnCancella.Visible = false;
                BtnModifica.Visible = false;
                BtnRestringiTutto.Visible = true;
                BtnEspandiTutto.Visible = true;
                BtnSeleziona.Visible = true;
                Lista.Visible = false;
                ListaTreeView.Visible = true;
                BtnAzzera.Text = Kernel_Lingua.cl.Str(2623);
                BtnImporta.Text = Kernel_Lingua.cl.Str(2624);
                toolTip1.SetToolTip(BtnAzzera, Kernel_Lingua.cl.Str(2625));
                toolTip1.SetToolTip(BtnImporta, Kernel_Lingua.cl.Str(2626));
                BtnImporta.BackColor = System.Drawing.Color.AntiqueWhite;
                BtnAzzera.BackColor = System.Drawing.Color.AntiqueWhite;
                BtnChiudi.BackColor = System.Drawing.Color.AntiqueWhite;

                Caricamento_Wbs();
            }
            else
            {
                BtnRestringiTutto.Visible = false;
                BtnEspandiTutto.Visible = false;
                BtnSeleziona.Visible = false;
                BtnAggiungi.Visible = true;
                BtnCancella.Visible = true;
                BtnModifica.Visible = true;
                ListaTreeView.Visible = false;
                Lista.Visible = true;
                BtnAzzera.Text = Kernel_Lingua.cl.Str(2628);
                BtnImporta.Text = Kernel_Lingua.cl.Str(2629);
                toolTip1.SetToolTip(BtnAzzera, Kernel_Lingua.cl.Str(2630) + " " + Kernel_Lingua.cl.Str(1153) + " " + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " e " + Kernel_Lingua.cl.TestoSub_Categorie + " ");
                // The import button is hidden in category mode, after its caption and tooltip are
                // set.
                BtnImporta.Visible = false;
                toolTip1.SetToolTip(BtnImporta, Kernel_Lingua.cl.Str(2631) + " " + Kernel_Lingua.cl.Str(1153) + " " + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " " + Kernel_Lingua.cl.Str(2578) + " " + Kernel_Lingua.cl.TestoSub_Categorie + " " + Kernel_Lingua.cl.Str(2632));
                BtnImporta.BackColor = System.Drawing.SystemColors.Control;
                BtnAzzera.BackColor = System.Drawing.SystemColors.Control;
                BtnChiudi.BackColor = System.Drawing.SystemColors.Control;


                Lista.Rows.Clear();
                // When no section is checked, super categories are checked. That fires
                // RbSuperCategorie_CheckedChanged, which runs a nested Caricamento to completion;
                // this call then goes on and loads the grid a second time.
                if ((RbSuperCategorie.Checked == false) && (RbCategorie.Checked == false) && (RbSubCategorie.Checked == false))
                {
                    RbSuperCategorie.Checked = true; // Required at least one check
                }

                // Exactly one of the three blocks applies. Each keeps Tag_Voce equal to "PweDG" +
                // VociCompresse and Tag_Item equal to "DG" + VociCompresse + "Item", which the
                // readers and writers expect.
                if (RbSuperCategorie.Checked)
                {
                    Voce = Kernel_Lingua.cl.TestoSuper_Categoria; ;
                    Voci = Kernel_Lingua.cl.TestoSuper_Categorie;
                    VociCompresse = "SuperCategorie";
                    Tag_Voce = "PweDGSuperCategorie";
                    Tag_Item = "DGSuperCategorieItem";
                }
                if (RbCategorie.Checked)
                {
                    Voce = Kernel_Lingua.cl.TestoCategoria;
                    Voci = Kernel_Lingua.cl.TestoCategorie;
                    VociCompresse = "Categorie";
                    Tag_Voce = "PweDGCategorie";
                    Tag_Item = "DGCategorieItem";
                }
                if (RbSubCategorie.Checked)
                {
                    Voce = Kernel_Lingua.cl.TestoSub_Categoria;
                    Voci = Kernel_Lingua.cl.TestoSub_Categorie;
                    VociCompresse = "SubCategorie";
                    Tag_Voce = "PweDGSubCategorie";
                    Tag_Item = "DGSubCategorieItem";
                }

                if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("BB") == true)
                {
                    // A workset .cat file takes precedence; otherwise the default .cat file in the
                    // program folder is used.
                    FileXml = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileCat;
                }
                else
                {
                    FileXml = Percorso + "Computi in Cloud.cat";
                }
                TxtFileAttivo.Text = FileXml;
                // FileTmp is a fixed name in the program folder, shared by the add, modify and
                // delete writers and by Aggiorna_RRF.
                FileTmp = Percorso + "Computi in Cloud.Tmp";

                this.Text = Kernel_Lingua.cl.Str(2550) + " \"" + Voci + "\" " + Kernel_Lingua.cl.Str(2634);
                toolTip1.SetToolTip(BtnAggiungi, Kernel_Lingua.cl.Str(2635) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2636));
                toolTip1.SetToolTip(BtnModifica, Kernel_Lingua.cl.Str(2637) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2638));
                toolTip1.SetToolTip(BtnCancella, Kernel_Lingua.cl.Str(2639) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2638));
                toolTip1.SetToolTip(Lista, Kernel_Lingua.cl.Str(2640) + " \"" + Voci + "\" " + Kernel_Lingua.cl.Str(2634));
                Lista.Columns[1].ToolTipText = Kernel_Lingua.cl.Str(2640) + " \"" + Voci + "\" " + Kernel_Lingua.cl.Str(2634);
                // Column 1 gets a localized name, which is why the rest of the code reaches the
                // columns by index.
                Lista.Columns[1].Name = Kernel_Lingua.cl.Str(2640) + " \"" + Voci + "\" " + Kernel_Lingua.cl.Str(2634);
                Lista.Columns[1].HeaderText = Kernel_Lingua.cl.Str(2640) + " \"" + Voci + "\" " + Kernel_Lingua.cl.Str(2634);
                Lista.Columns[0].ToolTipText = Kernel_Lingua.cl.Str(2641) + " \"" + Voci + "\" " + Kernel_Lingua.cl.Str(2642);
                Lista.Columns[0].Name = Kernel_Lingua.cl.Str(2643) + " \"" + Voce + "\" " + Kernel_Lingua.cl.Str(2644);
                Lista.Columns[0].HeaderText = "Id";

                KernelDichiarazioni.RRD.VerificaPresenzaFileCat(FileXml);
                // Populates the grid and Last_ID, which the add path needs before it can number a
                // new item.
                LeggiFile(FileXml, Tag_Voce, Tag_Item, true, "");
            }
        }

        // ── Importazione struttura WBS ───────────────────────────────────────

        /// <summary>
        /// Dopo aver verificato il login, apre il form di computo in cloud che genera
        /// il file temporaneo 'TmpWbs.Wbs'; se generato, questo sostituisce l'archivio
        /// WBS indicato e la TreeView viene ricaricata.
        /// </summary>
        private void Importa_Struttura_Wbs(bool Backup, string NomeFile, string FileTmp)
        {
            // ── Verifica login ──────────────────────────────────────────
            if (!BIM.IO_BIM.Flag_Login)
            {
                // One login attempt is made; if the flag is still false afterwards, the method
                // returns without a message.
                KernelMain.Form_Main.Func_Login();
            }
            if (!BIM.IO_BIM.Flag_Login)
            {
                return; // Login non riuscito
            }
            // ────────────────────────────────────────────────────────────

            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            // The FileTmp argument is replaced by a fixed path, because the cloud form writes
            // TmpWbs.Wbs into the program folder.
            FileTmp = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "TmpWbs.Wbs";
            System.Windows.Forms.Form frmOle = new NortaZo.Form_Computi_In_Cloud_Computo(null);
            try
            {
                // A stale file is removed first, so that a file found after the dialog closes can
                // only come from this run.
                if (System.IO.File.Exists(FileTmp))
                {
                    System.IO.File.Delete(FileTmp);
                }

                frmOle.ShowDialog();

                if (System.IO.File.Exists(FileTmp) == false)
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2645), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                TopMost = false; // Toglie la finestra corrente dal primo piano
                try
                {
                    // The old archive is deleted before the copy; if that fails, the existing tree
                    // is reloaded and the import stops.
                    System.IO.File.Delete(NomeFile);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2646) + ":" + System.Environment.NewLine + System.Environment.NewLine + "\t" + NomeFile, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    Caricamento_Wbs();
                    return;
                }
                // Copies with overwrite, removes the temp file, reloads the tree and highlights
                // the root node.
                System.IO.File.Copy(FileTmp, NomeFile, true);
                System.IO.File.Delete(FileTmp);
                Caricamento_Wbs();
                SelezionaPrimaVoce();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2647) + ":" + System.Environment.NewLine + System.Environment.NewLine + ex.Message.ToString() + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2648), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        // ── Caricamento WBS (visualizzazione TreeView) ──────────────────────

        /// <summary>
        /// Determina il file .wbs configurato e popola la TreeView con la sua
        /// struttura gerarchica.
        /// </summary>
        private void Caricamento_Wbs()
        {
            // Same path rule as the other WBS methods: workset file, or the default .wbs in
            // Prg_Path, which the caller must have set.
            string Str_NomeFileWbs = "";
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("CC"))
            {
                Str_NomeFileWbs = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileWbs;
            }
            else
            {
                Str_NomeFileWbs = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.wbs";
            }

            this.Text = Kernel_Lingua.cl.Str(2658);
            LeggiFile_Wbs(Str_NomeFileWbs);
            TxtFileAttivo.Text = Str_NomeFileWbs;
        }

        // ── Importazione WBS da file XPWE ────────────────────────────────────

        /// <summary>
        /// Legge i nodi WBS (CU, CUParent, TITOLO, CODICE) dal file XPWE indicato
        /// e riscrive con essi il file .wbs configurato.
        /// Restituisce true se sono state importate voci.
        /// </summary>
        private bool Importa_WBS(string FileAggiornato, bool Backup)
        {
            // Parse XPWE XML per estrarre nodi WBS con TITOLO e CODICE
            MSXML2.IXMLDOMElement IDOME_File;
            // XPWE element names read for each WBS item: own CU, parent CU, title and code.
            string NoElemento = "CU"; // Identificativo univoco del nodo
            string NoElementoParent = "CUParent"; // Id del parent
            string NoElementoTitolo = "TITOLO"; // Titolo del nodo WBS
            string NoElementoCodice = "CODICE"; // Codice opzionale
            int int_ImportNonPossibile = 0;
            string Atr_Node = "";
            string PweWbs = "WBS";
            // Four parallel arrays of 999999 slots; index Item_int links the four values of one
            // item.
            const int NumVoci = 999999;
            int Item_int = -1;
            string[] ItemCU = new string[NumVoci];
            string[] ItemCUPadre = new string[NumVoci];
            string[] ItemTitolo = new string[NumVoci];
            string[] ItemCodice = new string[NumVoci];
            bool ImportazioneAvvenutaCorrettamente = false;
            int Ritorno = 0;
            MSXML2.DOMDocument60 DOMFile = new MSXML2.DOMDocument60Class();
            DOMFile.load(FileAggiornato);
            IDOME_File = DOMFile.documentElement;

            if (IDOME_File == null)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2659),
                         Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK,
                         System.Windows.Forms.MessageBoxIcon.Information);
                Caricamento_Wbs();
                return false;
            }
            foreach (MSXML2.IXMLDOMNode Nodo_Item in ((MSXML2.IXMLDOMNodeList)(IDOME_File.selectNodes("/" + "PweDocumento/" + "PweDatiGenerali/"
                + "PweDGWBS/DGWBSItem"))))
            {
                // Items with an empty CU are skipped, and so is every other value of that item.
                Atr_Node = Nodo_Item.selectSingleNode(NoElemento).text;
                if (Atr_Node != "")
                {
                    Item_int++;
                    ItemCU[Item_int] = Atr_Node.Trim();

                    Atr_Node = Nodo_Item.selectSingleNode(NoElementoParent).text;
                    ItemCUPadre[Item_int] = Atr_Node.Trim();

                    Atr_Node = Nodo_Item.selectSingleNode(NoElementoTitolo).text;
                    // The title is written into the .wbs file by joining strings, so '<' and '>'
                    // are escaped. '$' is replaced by a space, and each title that contained it is
                    // counted for the message below.
                    Atr_Node = Atr_Node.Replace("<", "&lt;");
                    Atr_Node = Atr_Node.Replace(">", "&gt;");
                    if (Atr_Node.IndexOf("$") > -1)
                    {
                        int_ImportNonPossibile = int_ImportNonPossibile + 1;
                        Atr_Node = Atr_Node.Replace("$", " ");
                    }
                    ItemTitolo[Item_int] = Atr_Node.Trim();

                    Atr_Node = Nodo_Item.selectSingleNode(NoElementoCodice).text;
                    ItemCodice[Item_int] = Atr_Node.Trim();
                    Ritorno = Ritorno + 1;
                    ImportazioneAvvenutaCorrettamente = true;
                }
            }

            if (int_ImportNonPossibile > 0)
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2660) + " " + int_ImportNonPossibile.ToString() + " " + Kernel_Lingua.cl.Str(2661) + " '$' " + Kernel_Lingua.cl.Str(2662), Kernel_Lingua.cl.Str(100),
                         System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            if (ImportazioneAvvenutaCorrettamente == false)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2663),
                          Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK,
                         System.Windows.Forms.MessageBoxIcon.Information);
                Caricamento_Wbs();
                return false;
            }

            // ── Riscrive il file .wbs con la struttura importata ──
            string Str_NomeFileWbs = "";
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("DD"))
            {
                Str_NomeFileWbs = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileWbs;
            }
            else
            {
                Str_NomeFileWbs = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.wbs";
            }
            try
            {
                System.IO.File.Delete(Str_NomeFileWbs);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2646) + ":" + System.Environment.NewLine + System.Environment.NewLine + "\t" + Str_NomeFileWbs, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Caricamento_Wbs();
                return false;
            }
            System.IO.StreamWriter sw_ScriviFile = new System.IO.StreamWriter(Str_NomeFileWbs);
            System.Array.Resize<string>(ref ItemCU, Item_int + 1);
            System.Array.Resize<string>(ref ItemCUPadre, Item_int + 1);
            System.Array.Resize<string>(ref ItemTitolo, Item_int + 1);
            System.Array.Resize<string>(ref ItemCodice, Item_int + 1);

            // The rewritten file numbers items from ID 2, as the base file written by
            // BtnAzzera_Click does, and writes empty titles and codes as self-closing elements.
            sw_ScriviFile.WriteLine("<PweDG" + PweWbs + ">");
            for (int i = 0; i <= Item_int; i++)
            {
                sw_ScriviFile.WriteLine("\t<DG" + PweWbs + "Item ID=" + (char)34 + (i + 2).ToString() + (char)34 + ">");
                sw_ScriviFile.WriteLine("\t\t<CU>" + ItemCU[i].Trim() + "</CU>");
                sw_ScriviFile.WriteLine("\t\t<CUParent>" + ItemCUPadre[i].Trim() + "</CUParent>");
                if (ItemTitolo[i].Trim() != "")
                {
                    sw_ScriviFile.WriteLine("\t\t<TITOLO>" + ItemTitolo[i].Trim() + "</TITOLO>");
                }
                else
                {
                    sw_ScriviFile.WriteLine("\t\t<TITOLO/>");
                }
                if (ItemCodice[i].Trim() != "")
                {
                    sw_ScriviFile.WriteLine("\t\t<CODICE>" + ItemCodice[i].Trim() + "</CODICE>");
                }
                else
                {
                    sw_ScriviFile.WriteLine("\t\t<CODICE/>");
                }
                sw_ScriviFile.WriteLine("\t</DG" + PweWbs + "Item>");
            }
            sw_ScriviFile.WriteLine("</PweDG" + PweWbs + ">");
            sw_ScriviFile.Close();
            sw_ScriviFile.Dispose();

            // Two is subtracted before reporting: 10 items read are reported as 8. Exactly two
            // items count as nothing imported and return false, although the .wbs file has already
            // been rewritten.
            Ritorno = Ritorno - 2;
            if (Ritorno == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2663),
                Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK,
               System.Windows.Forms.MessageBoxIcon.Information);
                Caricamento_Wbs();
                return false;
            }
            else
            {
                if (Backup == true)
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2590) + " '" + FileXml + "' " + Kernel_Lingua.cl.Str(2664)
                   + " " + Ritorno.ToString() + " " + Kernel_Lingua.cl.Str(2665),
                    Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2666)
                        + " " + Ritorno.ToString() + " " + Kernel_Lingua.cl.Str(2665) + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2667),
                   Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }

                return true;
            }
        }

        // ── Lettura TreeView WBS (struttura gerarchica multilivello) ─────────

        /// <summary>CLICK "Restringi" → collassa tutti i nodi WBS.</summary>
        private void BtnRestringiTutto_Click(object sender, EventArgs e)
        {
            ListaTreeView.CollapseAll();
        }

        /// <summary>CLICK "Espandi" → espande tutti i nodi WBS.</summary>
        private void BtnEspandiTutto_Click(object sender, EventArgs e)
        {
            ListaTreeView.ExpandAll();
        }

        /// <summary>
        /// CLICK "Seleziona" → valida il ramo WBS scelto (deve iniziare con una cifra)
        /// e chiude il dialog con OK. Se il ramo ha nodi figli chiede conferma.
        /// Senza licenza valida o modulo Pro chiude il dialog con Cancel.
        /// </summary>
        private void BtnSeleziona_Click(object sender, EventArgs e)
        {
            bool ok = true;
            // The licence checks run only when the product requires authorization. A failed
            // licence, or a licence without the Pro module, closes the dialog with Cancel and
            // selects nothing.
            if (BIM.IO_BIM.Prodotto_Da_Autorizzare)
            {
                if (!License_Manager.Form_Licenze.VerificaLicenza(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path))
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2019),
                                    Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                    ok = false;
                }
                else if (!KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro)
                {
                    // La Licenza non copre il modulo Pro
                    string censored_error = Kernel_Lingua.cl.Str(2814);
                    System.Windows.Forms.MessageBox.Show(this, censored_error,
                    Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                    ok = false;
                }
            }
            if (ok == false)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                base.Dispose();
                return; // Blocca la selezione di un WBS nella versione STD
            }
            try
            {
                // With no node selected, SelectedNode is null and this line throws; the catch
                // shows a message and clears the global selection.
                KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata = ListaTreeView.SelectedNode.Text.Trim(); // Contenuto selezione corrente
                if (KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata == "") { return; } // Nessuna selezione

                // The Str(1156) root node needs none of the checks below and is returned as it is.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata.ToLower() != Kernel_Lingua.cl.Str(1156).ToLower())
                {
                    // Verifica che il codice WBS selezionato inizi con una cifra:
                    string Primo_Carattere = KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata.Substring(0, 1);
                    // LeggiFile_Wbs builds node text as "code - title", so file nodes start with
                    // their code's first digit. The informational lines added in Load do not, and
                    // are rejected here.
                    bool bool_Numberico = false;
                    if (Primo_Carattere.ToLower() == "1") { bool_Numberico = true; }
                    if (Primo_Carattere.ToLower() == "2") { bool_Numberico = true; }
                    if (Primo_Carattere.ToLower() == "3") { bool_Numberico = true; }
                    if (Primo_Carattere.ToLower() == "4") { bool_Numberico = true; }
                    if (Primo_Carattere.ToLower() == "5") { bool_Numberico = true; }
                    if (Primo_Carattere.ToLower() == "6") { bool_Numberico = true; }
                    if (Primo_Carattere.ToLower() == "7") { bool_Numberico = true; }
                    if (Primo_Carattere.ToLower() == "8") { bool_Numberico = true; }
                    if (Primo_Carattere.ToLower() == "9") { bool_Numberico = true; }
                    if (Primo_Carattere.ToLower() == "0") { bool_Numberico = true; }

                    if (bool_Numberico == false) // Non è un codice WBS numerico
                    {
                        System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2668) + " '" + Kernel_Lingua.cl.Str(1156) + "'.", Kernel_Lingua.cl.Str(100),
                                         System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata = "";
                        return;
                    }

                    // A node with children asks for confirmation, default No; No clears the
                    // selection and keeps the dialog open.
                    if (ListaTreeView.SelectedNode.Nodes.Count > 0)
                    {
                        if (System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2669) + " " + ListaTreeView.SelectedNode.Nodes.Count.ToString() + " " + Kernel_Lingua.cl.Str(2670), Kernel_Lingua.cl.Str(101),
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        {
                            KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata = "";
                            return;
                        }
                    }
                }
                // The caller reads the choice from Wbs_Selezionata after DialogResult OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
                base.Dispose();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2671) + " '" + Kernel_Lingua.cl.Str(1156) + "'.", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata = "";
            }
        }

        /// <summary>
        /// Legge il file .wbs e costruisce la gerarchia TreeView multilivello.
        /// Il livello di ogni nodo è ricavato dal numero di segmenti del CODICE
        /// (es. "1.2.3" → livello 3). Evidenzia il nodo già selezionato, se presente.
        /// </summary>
        private void LeggiFile_Wbs(string NomeFile)
        {
            // Without a file, the tree is not cleared: the lines added in Load stay, and Nodes[0]
            // is highlighted as the default choice.
            if (System.IO.File.Exists(NomeFile) == false)
            {
                this.BtnEspandiTutto.Enabled = false;
                this.BtnRestringiTutto.Enabled = false;
                this.BtnAzzera.Enabled = false;
                this.ListaTreeView.Scrollable = true;
                ListaTreeView.Focus(); // Porta in primo piano
                System.Windows.Forms.TreeNode nodo = ListaTreeView.Nodes[0];
                nodo.Expand(); // espande nodo "Non Assegnata" di base
                this.ListaTreeView.SelectedNode = nodo;
                nodo.EnsureVisible(); // evidenzia
                nodo.ForeColor = System.Drawing.Color.Red;
                float fontsize = 8;
                System.Drawing.Font tipofont = new System.Drawing.Font("Sans Serif", fontsize, System.Drawing.FontStyle.Bold);
                nodo.NodeFont = tipofont;
                return;
            }
            this.BtnEspandiTutto.Enabled = true;
            this.BtnRestringiTutto.Enabled = true;
            this.BtnAzzera.Enabled = true;

            System.IO.StreamReader sr_LeggiFile = new System.IO.StreamReader(NomeFile);
            string Str_RigaDaLeggere;
            string Str_WbsID;
            string Str_WbsDesSintetica;
            string Str_XCon;
            string Str_XConTmp;
            int int_IndexOf;
            int int_Tabulazione;
            string Paso;
            int int_Depth;

            ListaTreeView.Visible = true;
            ListaTreeView.Refresh();
            // The tree is rebuilt from scratch, with the Str(1156) node always first. From here
            // on, nodes is the last node added, and each new node is placed relative to it.
            ListaTreeView.Nodes.Clear();

            System.Windows.Forms.TreeNode nodes = ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(1156)); // "Non Assegnata"

            System.Windows.Forms.TreeNode nodochiave = null;
            try
            {
                while ((Str_RigaDaLeggere = sr_LeggiFile.ReadLine()) != null)
                {
                    if (Str_RigaDaLeggere != "")
                    {
                        Str_RigaDaLeggere = Str_RigaDaLeggere.Trim();
                        // A title line must be followed directly by its code line. When the next
                        // line has the empty <CODICE/> element, or no code at all, no node is
                        // built; that line has already been consumed by the ReadLine below.
                        int_IndexOf = Str_RigaDaLeggere.IndexOf("<TITOLO>");
                        if (int_IndexOf > -1)
                        {
                            // Estrae titolo nodo
                            Str_RigaDaLeggere = Str_RigaDaLeggere.Substring(int_IndexOf + 8);
                            int_IndexOf = Str_RigaDaLeggere.LastIndexOf("</TITOLO>");
                            Str_WbsDesSintetica = Str_RigaDaLeggere.Substring(0, int_IndexOf);

                            // At the end of the file ReadLine returns null, the next line throws,
                            // and the catch below reports it.
                            Str_RigaDaLeggere = sr_LeggiFile.ReadLine(); // Carica riga successiva che contiene CODICE
                            int_IndexOf = Str_RigaDaLeggere.IndexOf("<CODICE>");
                            if (int_IndexOf > -1)
                            {
                                Str_RigaDaLeggere = Str_RigaDaLeggere.Substring(int_IndexOf + 8);
                                int_IndexOf = Str_RigaDaLeggere.LastIndexOf("</CODICE>");
                                Str_WbsID = Str_RigaDaLeggere.Substring(0, int_IndexOf);
                                Str_WbsID = Str_WbsID.Trim();

                                // ── Calcolo livello del nodo per TreeView ──
                                int_Tabulazione = 0;
                                // Depth is the number of dot-separated segments, each padded or
                                // cut to four characters. "1.2.3" becomes "0001" "0002" "0003",
                                // twelve characters in all, so depth 3. An empty segment, as in
                                // "1..2", still counts, as "0000".
                                Paso = "";
                                Str_XCon = Str_WbsID.Trim();
                                while (Str_XCon.Length > 0)
                                {
                                    if (Str_XCon.IndexOf(".") > -1)
                                    {
                                        int_Tabulazione = Str_XCon.IndexOf(".");
                                        Str_XConTmp = Str_XCon.Substring(0, int_Tabulazione);
                                        Str_XCon = Str_XCon.Substring(int_Tabulazione + 1);
                                    }
                                    else
                                    {
                                        Str_XConTmp = Str_XCon;
                                        Str_XCon = "";
                                    }
                                    Str_XConTmp = "0000" + Str_XConTmp;
                                    Str_XConTmp = Str_XConTmp.Substring(Str_XConTmp.Length - 4, 4);
                                    if (Paso == "")
                                        Paso = Str_XConTmp;
                                    else
                                        Paso = Paso + Str_XConTmp;
                                }
                                // Ogni segmento del codice occupa 4 caratteri in Paso
                                int_Depth = Paso.Length / 4;

                                int_Tabulazione = Paso.Length;
                                // Node text is "code - title". The saved selection is compared
                                // with this same form to find the node to highlight.
                                Str_WbsDesSintetica = Str_WbsID + " - " + Str_WbsDesSintetica;

                                bool bool_Trovato = false;
                                if (KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata.Trim() != "")
                                {
                                    if (KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata.Trim() == Str_WbsDesSintetica.Trim())
                                    {
                                        bool_Trovato = true;
                                    }
                                }

                                // Inserimento nodo con appropriata profondità
                                if (int_Depth == 1)
                                {
                                    // Depth 1 always becomes a new root node, whatever was added
                                    // before.
                                    nodes = ListaTreeView.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth - 2)
                                {
                                    // Level counts from 0 for root nodes. If the previous node is
                                    // one level above the new item, the item becomes its child:
                                    // after "1" (Level 0), "1.1" with depth 2 is added under it.
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth - 1)
                                {
                                    // When the previous node is at the same level as the new item,
                                    // the item becomes its sibling: after "1.1" (Level 1), "1.2"
                                    // goes under "1".
                                    nodes = nodes.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth)
                                {
                                    // Each further branch climbs one more parent, up to eleven.
                                    // After "1.2.3" (Level 2), "1.3" (depth 2) matches Level equal
                                    // to depth, climbs two parents to "1" and is added as its
                                    // child.
                                    nodes = nodes.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 1)
                                {
                                    nodes = nodes.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 2)
                                {
                                    nodes = nodes.Parent.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 3)
                                {
                                    nodes = nodes.Parent.Parent.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 4)
                                {
                                    nodes = nodes.Parent.Parent.Parent.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 5)
                                {
                                    nodes = nodes.Parent.Parent.Parent.Parent.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 6)
                                {
                                    nodes = nodes.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 7)
                                {
                                    nodes = nodes.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 8)
                                {
                                    nodes = nodes.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 9)
                                {
                                    nodes = nodes.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else if (nodes.Level == int_Depth + 10)
                                {
                                    nodes = nodes.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent;
                                    nodes = nodes.Nodes.Add(Str_WbsDesSintetica);
                                }
                                else
                                {
                                    // Reached when a code goes down more than one level from the
                                    // previous node, or climbs more than the branches above cover.
                                    // The item is then added as a sibling of the previous node;
                                    // when that node is a root node, its Parent is null, and the
                                    // catch below reports the error.
                                    nodes = nodes.Parent.Nodes.Add(Str_WbsDesSintetica);
                                }
                                if (bool_Trovato == true)
                                {
                                    // If several nodes match the saved selection, the last one
                                    // wins.
                                    nodochiave = nodes;
                                }
                            }
                        }
                    }
                }
            }
            catch { System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2672) + ":" + System.Environment.NewLine + System.Environment.NewLine + "-" + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2673), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information); }
            sr_LeggiFile.Close();
            sr_LeggiFile.Dispose();

            // A saved selection equal to the Str(1156) text highlights the root node.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata == Kernel_Lingua.cl.Str(1156))
            {
                SelezionaPrimaVoce();
            }

            if (nodochiave != null)
            {
                this.ListaTreeView.Scrollable = true;
                ListaTreeView.Focus(); // Porta in primo piano
                nodochiave.Expand();
                this.ListaTreeView.SelectedNode = nodochiave;
                nodochiave.EnsureVisible(); // evidenzia
                // If the tree did not accept the selection, a message is shown and the node is not
                // styled.
                if (nodochiave.IsSelected == false)
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2672) + ":" + System.Environment.NewLine + System.Environment.NewLine + KernelDichiarazioni.Dichiarazioni_Globali.Wbs_Selezionata + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(2673), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                nodochiave.ForeColor = System.Drawing.Color.Red;
                float fontsize = 7.2F;
                System.Drawing.Font tipofont = new System.Drawing.Font("Sans Serif", fontsize, System.Drawing.FontStyle.Bold);
                nodochiave.NodeFont = tipofont;
            }
        }

        /// <summary>Double-click su TreeView = SELEZIONA (stesso effetto del pulsante).</summary>
        private void ListaTreeView_DoubleClick(object sender, EventArgs e)
        {
            // Passes null arguments, which BtnSeleziona_Click never reads.
            BtnSeleziona_Click(null, null);
        }

        /// <summary>
        /// Mostra il percorso del file .cat/.wbs attualmente configurato e quello
        /// del file predefinito nella cartella del programma.
        /// </summary>
        private void BtnFileAttivo_Click(object sender, EventArgs e)
        {
            // The configured path comes from the text box that the last load filled; the default
            // path is rebuilt from the refreshed program folder.
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            Percorso = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path;

            string Str_Messaggio = Kernel_Lingua.cl.Str(2674) + " ";
            if (RbWBS.Checked)
                Str_Messaggio = Str_Messaggio + Kernel_Lingua.cl.Str(2675) + ":";
            else
                Str_Messaggio = Str_Messaggio + Kernel_Lingua.cl.Str(2676) + ":";
            Str_Messaggio = Str_Messaggio + System.Environment.NewLine + System.Environment.NewLine + "  " + TxtFileAttivo.Text + System.Environment.NewLine + System.Environment.NewLine;
            Str_Messaggio = Str_Messaggio + Kernel_Lingua.cl.Str(2678) + ":" + System.Environment.NewLine + System.Environment.NewLine + "  ";
            if (RbWBS.Checked) // Sta visualizzando un file WBS
            {
                Str_Messaggio = Str_Messaggio + Percorso + "Computi in Cloud.wbs";
            }
            else
            {
                Str_Messaggio = Str_Messaggio + Percorso + "Computi in Cloud.cat";
            }

            System.Windows.Forms.MessageBox.Show(this, Str_Messaggio, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        // ── Utility ──────────────────────────────────────────────────────────

        /// <summary>True se la TreeView contiene almeno 2 nodi e occorre quindi un backup.</summary>
        private bool VerificaSeNecessitaBackup()
        {
            bool bool_Ritorno = false;

            // Almeno 2 nodi ("Non Assegnata" + 1) → backup
            if (bool_Ritorno == false)
            {
                // Only root nodes are counted. The first is always the Str(1156) node. When no
                // .wbs file exists, the informational lines added in Load are root nodes too and
                // count toward the two.
                if (ListaTreeView.Nodes.Count >= 2)
                    bool_Ritorno = true;
            }
            return bool_Ritorno;
        }
        /// <summary>
        /// True se la TreeView contiene almeno 2 nodi e l'azzeramento ha senso;
        /// altrimenti mostra un messaggio e restituisce false.
        /// </summary>
        private bool VerificaSeNecessitaAzzeramento()
        {
            bool bool_Ritorno = false;

            // Se non ci sono nodi aggiunti non serve azzerare
            if (bool_Ritorno == false)
            {
                // Fewer than two root nodes means only the root node is shown, so a message is
                // shown and false is returned.
                if (ListaTreeView.Nodes.Count < 2)
                {
                    System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2679), Kernel_Lingua.cl.Str(100),
                             System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    bool_Ritorno = true;
                }
            }
            return bool_Ritorno;
        }

        /// <summary>
        /// Seleziona ed evidenzia il primo nodo della TreeView ("Non Assegnata").
        /// </summary>
        private void SelezionaPrimaVoce()
        {
            // Errors are ignored, so calling this on an empty tree does nothing.
            try
            {
                this.ListaTreeView.Scrollable = true;
                ListaTreeView.Focus(); // Porta in primo piano
                System.Windows.Forms.TreeNode obj_UnoNodo = this.ListaTreeView.Nodes[0];
                obj_UnoNodo.Expand(); // espande nodo "Non Assegnata" di base
                this.ListaTreeView.SelectedNode = obj_UnoNodo;
                obj_UnoNodo.EnsureVisible(); // evidenzia
                obj_UnoNodo.ForeColor = System.Drawing.Color.Red;
                float fontsize = 8;
                System.Drawing.Font tipofont = new System.Drawing.Font("Sans Serif", fontsize, System.Drawing.FontStyle.Bold);
                obj_UnoNodo.NodeFont = tipofont;
            }
            catch { }
        }


        /// <summary>
        /// Avvia il modulo di interfacciamento che converte il file indicato in 'Tmp.wbs',
        /// attende la sua chiusura e sostituisce con il risultato il file .wbs configurato,
        /// ricaricando poi la TreeView.
        /// </summary>
        private bool Importa_MXDB_in_Wbs(string FileTmp)
        {
            // The tree is cleared before the conversion, so the old structure is not shown while
            // the external program runs.
            this.ListaTreeView.Nodes.Clear();
            bool bool_Ritorno = false;
            string NomeIConversione = "";
            string WbsNew = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Tmp.wbs";

            // Removes the previous output so that a file found afterwards comes from this
            // conversion; a failed delete is ignored.
            if (System.IO.File.Exists(WbsNew))
            {
                try { System.IO.File.Delete(WbsNew); } catch { };
            }
            if (System.IO.File.Exists(FileTmp))
            {
                if (System.IO.File.Exists(NomeIConversione) == false)
                {
                    System.Windows.Forms.MessageBox.Show("Il modulo di interfacciamento " + NomeIConversione + " non è stato rilevato!", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false; // Errore di chiamata : Modulo mancante
                }
                System.Diagnostics.ProcessStartInfo ProcessInfo = new System.Diagnostics.ProcessStartInfo();
                ProcessInfo.UseShellExecute = true;
                ProcessInfo.WorkingDirectory = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path;
                ProcessInfo.FileName = "\"" + NomeIConversione + "\"";
                ProcessInfo.Arguments = "/Revit " + "\"" + FileTmp + "\" " + "\"" + WbsNew + "\"";
                ProcessInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;

                System.Diagnostics.Process Process = System.Diagnostics.Process.Start(ProcessInfo);
                System.Windows.Forms.Application.DoEvents();
                if (Process == null)
                {
                    System.Windows.Forms.MessageBox.Show("Il modulo di interfacciamento " + NomeIConversione + " non è stato avviato!", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                Process.WaitForExit();
            }

            if (System.IO.File.Exists(WbsNew))
            {
                try
                {
                    // Determina quale nome dare al file di output
                    string WbsOnFile = "";
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("EE"))
                    {
                        WbsOnFile = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileWbs;
                    }
                    else
                    {
                        WbsOnFile = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.wbs";
                    }

                    System.Windows.Forms.Application.DoEvents();

                    try
                    {
                        // File.Copy without overwrite fails when the target exists, which is why
                        // the target is deleted first. After the copy the temp output is removed
                        // and the tree is rebuilt from the new file.
                        System.IO.File.Delete(WbsOnFile);
                        System.Windows.Forms.Application.DoEvents();
                        System.IO.File.Copy(WbsNew, WbsOnFile);
                        System.Windows.Forms.Application.DoEvents();
                        System.IO.File.Delete(WbsNew);
                        this.Text = Kernel_Lingua.cl.Str(2658);
                        LeggiFile_Wbs(WbsOnFile);
                        TxtFileAttivo.Text = WbsOnFile;
                        bool_Ritorno = true;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("L'importazione non è stata eseguita!\n\nErrore: " + ex.Message.ToString(), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                }
                catch { }
            }
            return bool_Ritorno;
        }

        // ── Eventi Form ──────────────────────────────────────────────────────

        /// <summary>
        /// Load: verifica la licenza, prepara i nodi iniziali della TreeView
        /// (con note aggiuntive se manca il modulo Pro), carica l'archivio e applica i colori.
        /// </summary>
        private void Form_Elenco_Wbs_Load(System.Object sender, System.EventArgs e)
        {
            // The return value is not used here; BtnSeleziona_Click checks the licence again and
            // acts on its result.
            License_Manager.Form_Licenze.VerificaLicenza(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path);

            this.ListaTreeView.Nodes.Clear();
            // Without the Pro module, ten root lines are added: the Str(1156) node and nine lines
            // of notes. With it, only the node and one instruction line. LeggiFile_Wbs replaces
            // these lines when a .wbs file exists.
            if (KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro == false) // Non presente licenza advanced (Professional)
            {
                System.Windows.Forms.TreeNode obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(1156));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2680) + " '" + Kernel_Lingua.cl.Str(1156) + "' " + Kernel_Lingua.cl.Str(2681));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2683));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2684));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2685));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2686));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2687));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2688));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2689));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2690));
            }
            else
            {
                System.Windows.Forms.TreeNode obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(1156));
                obj_UnoNodo = this.ListaTreeView.Nodes.Add(Kernel_Lingua.cl.Str(2680) + " '" + Kernel_Lingua.cl.Str(1156) + "' " + Kernel_Lingua.cl.Str(2681));
            }
            this.ListaTreeView.Refresh();

            this.Visible = true;
            this.Refresh();

            // In tree mode, loading rebuilds the tree when the file exists; in category mode it
            // loads the grid, and the placeholder lines stay in the hidden tree.
            Caricamento();

            // Nodes[0] always exists here: either the first line added above, or the root node
            // added by LeggiFile_Wbs.
            System.Windows.Forms.TreeNode obj_Nodo = this.ListaTreeView.Nodes[0];
            obj_Nodo.Expand(); // espande nodo "Non Assegnata" di base
            this.ListaTreeView.SelectedNode = obj_Nodo;
            obj_Nodo.EnsureVisible(); // evidenzia
            obj_Nodo.ForeColor = System.Drawing.Color.Red;
            ListaTreeView.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.ColoreDiFondo;
            RbWBS.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.ColoreDiFondo;
            BtnRestringiTutto.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.ColoreDiFondo;
            BtnEspandiTutto.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.ColoreDiFondo;
            BtnSeleziona.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.ColoreDiFondo;
            BtnAzzera.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.ColoreDiFondo;
            BtnImporta.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.ColoreDiFondo;
            BtnChiudi.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.ColoreDiFondo;

            if ("Computi in Cloud".Contains("Metrico"))
            {
                this.ShowIcon = true;
                this.ShowInTaskbar = true;
                this.MinimizeBox = true;
                this.TopMost = true;
            }

            // If the icon setup returns false, the dialog closes straight after loading.
            if (!(KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true)))
            {
                this.Close();
            }
        }

        // ── Gestione elenco categorie in formato testo ───────────────────────

        /// <summary>Salva il testo dell'editor nel file archivio delle categorie e chiude il form.</summary>
        private void CydeDor_Salva(bool Messaggio)
        {
            // An empty editor is refused, with a message, before anything is written.
            if (EditorElencoCategorie.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show(this, "Non esiste alcuna categoria in elenco da salvare\n\nL'elenco "
                    + "deve contenere almeno una 'Categoria'", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            // Confirmation is asked only when Messaggio is true; CydeDor_Leggi saves without
            // asking.
            if (Messaggio == true)
            {
                if (System.Windows.Forms.MessageBox.Show(this, "Attenzione!\n\n"
              + "L'elenco delle 'Categorie' attualmente archiviato sarà sovrascritto da "
              + "questo elenco ed eventuali personalizzazioni preesistenti andranno perse!\n\n"
              + "Desiderate aggiornare l'elenco delle 'Categorie' attuali con questo nuovo elenco?", Kernel_Lingua.cl.Str(101), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    return; // Annullato dall'utente
                }
            }
            try
            {
                // The whole trimmed editor text replaces the file in the program folder. On
                // success the form is closed and disposed, also when CydeDor_Leggi calls this to
                // create the file.
                System.IO.StreamWriter sw_ScriviFile = new System.IO.StreamWriter(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path
                + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie);
                sw_ScriviFile.WriteLine(EditorElencoCategorie.Text.Trim());
                sw_ScriviFile.Close();
                sw_ScriviFile.Dispose();
                this.Close();
                this.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, "Non è stato possibile salvare o aggiornare il file:\n\n"
                    + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie
                    + "\n\nDettaglio dell'errore:\n\n" + ex.Message.ToString(),
                    Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>Carica nell'editor il file archivio delle categorie, creandolo se assente.</summary>
        private void CydeDor_Leggi()
        {
            // When the file is missing, the editor is filled with the standard list and saved at
            // once without confirmation; the existence check below then confirms that the file was
            // created.
            if (System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path
                + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie) == false)
            {
                // Inizializza con elenco categorie standard
                KernelDichiarazioni.Dichiarazioni_Globali.PopolaComboConElencoTipi(null, EditorElencoCategorie);
                System.Windows.Forms.Application.DoEvents();
                CydeDor_Salva(false);
                System.Windows.Forms.Application.DoEvents();
            }
            if (System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie) == false)
            {
                System.Windows.Forms.MessageBox.Show(this, "Il file:\n\n"
                    + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path
                    + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie
                    + "\n\nNon è stato rilevato!", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            try
            {
                System.IO.StreamReader sr_LeggiFile = new System.IO.StreamReader(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie);
                // The editor receives the whole file, trimmed of leading and trailing whitespace.
                EditorElencoCategorie.Text = sr_LeggiFile.ReadToEnd().Trim();
                sr_LeggiFile.Close();
                sr_LeggiFile.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, "Non è stato possibile aprire il file:\n\n"
                    + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path
                    + KernelDichiarazioni.Dichiarazioni_Globali.FileArchvioCategorie
                    + "\n\nDettaglio dell'errore:\n\n" + ex.Message.ToString(),
                    Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>Libera le risorse WinForms alla chiusura.</summary>
        protected override void Dispose(bool disposing)
        {
            // Also disposes the components container, and with it the tooltip created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice Designer

        // ── Inizializzazione controlli WinForms ─────────────────────────────

        /// <summary>
        /// Inizializza tutti i controlli del form: DataGridView, TreeView, pulsanti,
        /// RadioButton, TextBox e Label. Configura anche eventi e dimensioni.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var TreeNode7 = new System.Windows.Forms.TreeNode("Non Assegnata");
            var TreeNode15 = new System.Windows.Forms.TreeNode("Selezionare 'Non Assegnata' oppure importare una struttura WBS da un file DCF");
            var TreeNode23 = new System.Windows.Forms.TreeNode("NOTA: La generazione di computi contenenti strutture WBS multilivello è una");
            var TreeNode30 = new System.Windows.Forms.TreeNode("funzione specifica del modulo '(Pro)' prodotto attualmente non abilitato in");
            var TreeNode38 = new System.Windows.Forms.TreeNode("questa postazione, per informazioni contattare il produttore inviando una e-mail");
            var TreeNode42 = new System.Windows.Forms.TreeNode("a '', visitando il sito '' oppure telefonando");
            var TreeNode46 = new System.Windows.Forms.TreeNode("al produttore, per attivarlo vi sarà inviato un nuovo codice di autorizzazione.");
            var TreeNode50 = new System.Windows.Forms.TreeNode("Si potrà proseguire utilizzando questa funzionalità WBS Multilivello simulandone");
            var TreeNode54 = new System.Windows.Forms.TreeNode("l'impiego per comprenderne il funzionamento ma il computo generato con questa");
            var TreeNode58 = new System.Windows.Forms.TreeNode("versione non includerà alcun codice WBS ma solo la struttura WBS importata!");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Elenco_Wbs));
            this.Lista = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colonna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnChiudi = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BtnCancella = new System.Windows.Forms.Button();
            this.RbCategorie = new System.Windows.Forms.RadioButton();
            this.RbSubCategorie = new System.Windows.Forms.RadioButton();
            this.RbSuperCategorie = new System.Windows.Forms.RadioButton();
            this.BtnAggiungi = new System.Windows.Forms.Button();
            this.BtnModifica = new System.Windows.Forms.Button();
            this.BtnImporta = new System.Windows.Forms.Button();
            this.BtnAzzera = new System.Windows.Forms.Button();
            this.RbWBS = new System.Windows.Forms.RadioButton();
            this.ListaTreeView = new System.Windows.Forms.TreeView();
            this.BtnEspandiTutto = new System.Windows.Forms.Button();
            this.BtnRestringiTutto = new System.Windows.Forms.Button();
            this.BtnSeleziona = new System.Windows.Forms.Button();
            this.BtnFileAttivo = new System.Windows.Forms.Button();
            this.EditorElencoCategorie = new System.Windows.Forms.TextBox();
            this.LblScelta = new System.Windows.Forms.Label();
            this.OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.lblFileAttivo = new System.Windows.Forms.Label();
            this.TxtFileAttivo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Lista)).BeginInit();
            this.SuspendLayout();
            // 
            // Lista
            // 
            this.Lista.AllowUserToAddRows = false;
            this.Lista.AllowUserToDeleteRows = false;
            this.Lista.AllowUserToResizeRows = false;
            this.Lista.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.Lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Id, this.Colonna });
            this.Lista.Location = new System.Drawing.Point(9, 63);
            this.Lista.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Lista.MultiSelect = false;
            this.Lista.Name = "Lista";
            this.Lista.ReadOnly = true;
            this.Lista.RowHeadersVisible = false;
            this.Lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Lista.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Lista.Size = new System.Drawing.Size(509, 189);
            this.Lista.TabIndex = 4;
            this.toolTip1.SetToolTip(this.Lista, "Selezionare la voce desiderata");
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Id.Width = 40;
            // 
            // Colonna
            // 
            this.Colonna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Colonna.HeaderText = "Voce";
            this.Colonna.Name = "Colonna";
            this.Colonna.ReadOnly = true;
            this.Colonna.Width = 2500;
            // 
            // BtnChiudi
            // 
            this.BtnChiudi.AccessibleDescription = "";
            this.BtnChiudi.AccessibleName = "";
            this.BtnChiudi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnChiudi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnChiudi.Location = new System.Drawing.Point(10, 264);
            this.BtnChiudi.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnChiudi.Name = "BtnChiudi";
            this.BtnChiudi.Size = new System.Drawing.Size(52, 23);
            this.BtnChiudi.TabIndex = 8;
            this.BtnChiudi.Text = "Esci";
            this.toolTip1.SetToolTip(this.BtnChiudi, "Chiude la finestra di dialogo");
            this.BtnChiudi.UseVisualStyleBackColor = true;
            this.BtnChiudi.Click += this.BtnChiudi_Click;
            // 
            // BtnCancella
            // 
            this.BtnCancella.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnCancella.Enabled = false;
            this.BtnCancella.Location = new System.Drawing.Point(212, 264);
            this.BtnCancella.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnCancella.Name = "BtnCancella";
            this.BtnCancella.Size = new System.Drawing.Size(80, 23);
            this.BtnCancella.TabIndex = 2;
            this.BtnCancella.Text = "Cancella";
            this.toolTip1.SetToolTip(this.BtnCancella, "Cancella la voce selezionata");
            this.BtnCancella.UseVisualStyleBackColor = true;
            this.BtnCancella.Click += this.BtnCancella_Click;
            // 
            // RbCategorie
            // 
            this.RbCategorie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.RbCategorie.AutoSize = true;
            this.RbCategorie.Location = new System.Drawing.Point(341, 34);
            this.RbCategorie.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.RbCategorie.Name = "RbCategorie";
            this.RbCategorie.Size = new System.Drawing.Size(70, 17);
            this.RbCategorie.TabIndex = 6;
            this.RbCategorie.TabStop = true;
            this.RbCategorie.Text = "Categorie";
            this.toolTip1.SetToolTip(this.RbCategorie, "Consente e attiva la gestione delle \"Categorie\"");
            this.RbCategorie.UseVisualStyleBackColor = true;
            this.RbCategorie.CheckedChanged += this.RbCategorie_CheckedChanged;
            // 
            // RbSubCategorie
            // 
            this.RbSubCategorie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.RbSubCategorie.AutoSize = true;
            this.RbSubCategorie.Location = new System.Drawing.Point(429, 34);
            this.RbSubCategorie.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.RbSubCategorie.Name = "RbSubCategorie";
            this.RbSubCategorie.Size = new System.Drawing.Size(89, 17);
            this.RbSubCategorie.TabIndex = 7;
            this.RbSubCategorie.TabStop = true;
            this.RbSubCategorie.Text = "SubCategorie";
            this.toolTip1.SetToolTip(this.RbSubCategorie, "Consente e attiva la gestione delle \"SubCategorie\"");
            this.RbSubCategorie.UseVisualStyleBackColor = true;
            this.RbSubCategorie.CheckedChanged += this.RbSubCategorie_CheckedChanged;
            // 
            // RbSuperCategorie
            // 
            this.RbSuperCategorie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.RbSuperCategorie.AutoSize = true;
            this.RbSuperCategorie.Location = new System.Drawing.Point(205, 34);
            this.RbSuperCategorie.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.RbSuperCategorie.Name = "RbSuperCategorie";
            this.RbSuperCategorie.Size = new System.Drawing.Size(98, 17);
            this.RbSuperCategorie.TabIndex = 5;
            this.RbSuperCategorie.TabStop = true;
            this.RbSuperCategorie.Text = "SuperCategorie";
            this.toolTip1.SetToolTip(this.RbSuperCategorie, "Consente e attiva la gestione delle \"SuperCategorie\"");
            this.RbSuperCategorie.UseVisualStyleBackColor = true;
            this.RbSuperCategorie.CheckedChanged += this.RbSuperCategorie_CheckedChanged;
            // 
            // BtnAggiungi
            // 
            this.BtnAggiungi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnAggiungi.Location = new System.Drawing.Point(69, 264);
            this.BtnAggiungi.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnAggiungi.Name = "BtnAggiungi";
            this.BtnAggiungi.Size = new System.Drawing.Size(70, 23);
            this.BtnAggiungi.TabIndex = 0;
            this.BtnAggiungi.Text = "Aggiungi";
            this.toolTip1.SetToolTip(this.BtnAggiungi, "Aggiunge una nuova voce all'elenco");
            this.BtnAggiungi.UseVisualStyleBackColor = true;
            this.BtnAggiungi.Click += this.BtnAggiungi_Click;
            // 
            // BtnModifica
            // 
            this.BtnModifica.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnModifica.Enabled = false;
            this.BtnModifica.Location = new System.Drawing.Point(143, 264);
            this.BtnModifica.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnModifica.Name = "BtnModifica";
            this.BtnModifica.Size = new System.Drawing.Size(64, 23);
            this.BtnModifica.TabIndex = 1;
            this.BtnModifica.Text = "Modifica";
            this.toolTip1.SetToolTip(this.BtnModifica, "Modifica la voce selezionata");
            this.BtnModifica.UseVisualStyleBackColor = true;
            this.BtnModifica.Click += this.BtnModifica_Click;
            // 
            // BtnImporta
            // 
            this.BtnImporta.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnImporta.Location = new System.Drawing.Point(432, 264);
            this.BtnImporta.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnImporta.Name = "BtnImporta";
            this.BtnImporta.Size = new System.Drawing.Size(87, 23);
            this.BtnImporta.TabIndex = 4;
            this.BtnImporta.Text = "Importa";
            this.toolTip1.SetToolTip(this.BtnImporta, "Importa voci presenti i file DCF esistenti");
            this.BtnImporta.UseVisualStyleBackColor = true;
            this.BtnImporta.Click += this.BtnImporta_Click;
            // 
            // BtnAzzera
            // 
            this.BtnAzzera.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnAzzera.Location = new System.Drawing.Point(346, 264);
            this.BtnAzzera.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnAzzera.Name = "BtnAzzera";
            this.BtnAzzera.Size = new System.Drawing.Size(82, 23);
            this.BtnAzzera.TabIndex = 3;
            this.BtnAzzera.Text = "Azzera";
            this.toolTip1.SetToolTip(this.BtnAzzera, "Azzera l'intero archivio delle SuperCategorie, Categorie e SubCategorie");
            this.BtnAzzera.UseVisualStyleBackColor = true;
            this.BtnAzzera.Click += this.BtnAzzera_Click;
            // 
            // RbWBS
            // 
            this.RbWBS.AutoSize = true;
            this.RbWBS.BackColor = System.Drawing.Color.AntiqueWhite;
            this.RbWBS.Location = new System.Drawing.Point(135, 34);
            this.RbWBS.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.RbWBS.Name = "RbWBS";
            this.RbWBS.Size = new System.Drawing.Size(50, 17);
            this.RbWBS.TabIndex = 9;
            this.RbWBS.TabStop = true;
            this.RbWBS.Text = "WBS";
            this.toolTip1.SetToolTip(this.RbWBS, " Consente e attiva la gestione della struttura \"WBS\" ");
            this.RbWBS.UseVisualStyleBackColor = false;
            this.RbWBS.CheckedChanged += this.RbWBS_CheckedChanged;
            // 
            // ListaTreeView
            // 
            this.ListaTreeView.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.ListaTreeView.BackColor = System.Drawing.Color.AntiqueWhite;
            this.ListaTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListaTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListaTreeView.FullRowSelect = true;
            this.ListaTreeView.HideSelection = false;
            this.ListaTreeView.Location = new System.Drawing.Point(9, 63);
            this.ListaTreeView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ListaTreeView.Name = "ListaTreeView";
            TreeNode7.Name = "";
            TreeNode7.Text = "Non Assegnata";
            TreeNode15.Name = "";
            TreeNode15.Text = "Selezionare 'Non Assegnata' oppure importare una struttura WBS da un file DCF";
            TreeNode23.Name = "";
            TreeNode23.Text = "NOTA: La generazione di computi contenenti strutture WBS multilivello è una";
            TreeNode30.Name = "";
            TreeNode30.Text = "funzione specifica del modulo '(Pro)' prodotto attualmente non abilitato in";
            TreeNode38.Name = "";
            TreeNode38.Text = "questa postazione, per informazioni contattare il produttore inviando una e-mail";
            TreeNode42.Name = "";
            TreeNode42.Text = "a '', visitando il sito '' oppure telefonando";
            TreeNode46.Name = "";
            TreeNode46.Text = "al produttore, per attivarlo vi sarà inviato un nuovo codice di autorizzazione.";
            TreeNode50.Name = "";
            TreeNode50.Text = "Si potrà proseguire utilizzando questa funzionalità WBS Multilivello simulandone";
            TreeNode54.Name = "";
            TreeNode54.Text = "l\'impiego per comprenderne il funzionamento ma il computo generato con questa";
            TreeNode58.Name = "";
            TreeNode58.Text = "versione non includerà alcun codice WBS ma solo la struttura WBS importata!";
            this.ListaTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { TreeNode7, TreeNode15, TreeNode23, TreeNode30, TreeNode38, TreeNode42, TreeNode46, TreeNode50, TreeNode54, TreeNode58 });
            this.ListaTreeView.PathSeparator = ".";
            this.ListaTreeView.Size = new System.Drawing.Size(510, 190);
            this.ListaTreeView.TabIndex = 10;
            this.toolTip1.SetToolTip(this.ListaTreeView, "Selezionare il codice WBS da assegnare alla misurazione");
            this.ListaTreeView.Visible = false;
            this.ListaTreeView.DoubleClick += this.ListaTreeView_DoubleClick;
            // 
            // BtnEspandiTutto
            // 
            this.BtnEspandiTutto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnEspandiTutto.BackColor = System.Drawing.Color.AntiqueWhite;
            this.BtnEspandiTutto.Location = new System.Drawing.Point(143, 263);
            this.BtnEspandiTutto.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnEspandiTutto.Name = "BtnEspandiTutto";
            this.BtnEspandiTutto.Size = new System.Drawing.Size(64, 23);
            this.BtnEspandiTutto.TabIndex = 11;
            this.BtnEspandiTutto.Text = "Espandi";
            this.toolTip1.SetToolTip(this.BtnEspandiTutto, "Espande tutte le voci dell\'elenco WBS");
            this.BtnEspandiTutto.UseVisualStyleBackColor = false;
            this.BtnEspandiTutto.Visible = false;
            this.BtnEspandiTutto.Click += this.BtnEspandiTutto_Click;
            // 
            // BtnRestringiTutto
            // 
            this.BtnRestringiTutto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnRestringiTutto.BackColor = System.Drawing.Color.AntiqueWhite;
            this.BtnRestringiTutto.Location = new System.Drawing.Point(69, 263);
            this.BtnRestringiTutto.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnRestringiTutto.Name = "BtnRestringiTutto";
            this.BtnRestringiTutto.Size = new System.Drawing.Size(69, 23);
            this.BtnRestringiTutto.TabIndex = 12;
            this.BtnRestringiTutto.Text = "Restringi";
            this.toolTip1.SetToolTip(this.BtnRestringiTutto, "Restringe tutte le voci dell\'elenco WBS");
            this.BtnRestringiTutto.UseVisualStyleBackColor = false;
            this.BtnRestringiTutto.Visible = false;
            this.BtnRestringiTutto.Click += this.BtnRestringiTutto_Click;
            // 
            // BtnSeleziona
            // 
            this.BtnSeleziona.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnSeleziona.BackColor = System.Drawing.Color.AntiqueWhite;
            this.BtnSeleziona.Location = new System.Drawing.Point(212, 263);
            this.BtnSeleziona.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnSeleziona.Name = "BtnSeleziona";
            this.BtnSeleziona.Size = new System.Drawing.Size(80, 23);
            this.BtnSeleziona.TabIndex = 13;
            this.BtnSeleziona.Text = "Seleziona";
            this.toolTip1.SetToolTip(this.BtnSeleziona, "Seleziona il codice WBS evidenziato e chiude il dialogo ");
            this.BtnSeleziona.UseVisualStyleBackColor = false;
            this.BtnSeleziona.Visible = false;
            this.BtnSeleziona.Click += this.BtnSeleziona_Click;
            // 
            // BtnFileAttivo
            // 
            this.BtnFileAttivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnFileAttivo.Location = new System.Drawing.Point(485, 10);
            this.BtnFileAttivo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.BtnFileAttivo.Name = "BtnFileAttivo";
            this.BtnFileAttivo.Size = new System.Drawing.Size(31, 18);
            this.BtnFileAttivo.TabIndex = 16;
            this.BtnFileAttivo.Text = "• • •";
            this.toolTip1.SetToolTip(this.BtnFileAttivo, "Gestione del file attualmente attivo");
            this.BtnFileAttivo.UseVisualStyleBackColor = true;
            this.BtnFileAttivo.Click += this.BtnFileAttivo_Click;
            // 
            // EditorElencoCategorie
            // 
            this.EditorElencoCategorie.AcceptsReturn = true;
            this.EditorElencoCategorie.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.EditorElencoCategorie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EditorElencoCategorie.Location = new System.Drawing.Point(10, 64);
            this.EditorElencoCategorie.Multiline = true;
            this.EditorElencoCategorie.Name = "EditorElencoCategorie";
            this.EditorElencoCategorie.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EditorElencoCategorie.Size = new System.Drawing.Size(507, 189);
            this.EditorElencoCategorie.TabIndex = 17;
            this.toolTip1.SetToolTip(this.EditorElencoCategorie, "Questo elenco delle \'Categorie\' è personalizzatile dall\'operatore\r\nSe ne potranno" + " inserire di nuove e rimuovere quelle superflue\r\nNelle successive selezioni saran" + "no elencate in ordine alfabetico");
            this.EditorElencoCategorie.Visible = false;
            // 
            // LblScelta
            // 
            this.LblScelta.AutoSize = true;
            this.LblScelta.Location = new System.Drawing.Point(11, 36);
            this.LblScelta.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblScelta.Name = "LblScelta";
            this.LblScelta.Size = new System.Drawing.Size(102, 13);
            this.LblScelta.TabIndex = 7;
            this.LblScelta.Text = "Tipologia da gestire:";
            // 
            // OpenFile
            // 
            this.OpenFile.AddExtension = false;
            this.OpenFile.DefaultExt = "DCF";
            this.OpenFile.FileName = "OpenFile";
            this.OpenFile.Filter = "File PriMus DCF|*.DCF|File PriMus XPWE|*.XPWE";
            this.OpenFile.SupportMultiDottedExtensions = true;
            // 
            // lblFileAttivo
            // 
            this.lblFileAttivo.AutoSize = true;
            this.lblFileAttivo.Location = new System.Drawing.Point(11, 12);
            this.lblFileAttivo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFileAttivo.Name = "lblFileAttivo";
            this.lblFileAttivo.Size = new System.Drawing.Size(82, 13);
            this.lblFileAttivo.TabIndex = 14;
            this.lblFileAttivo.Text = "File configurato:";
            // 
            // TxtFileAttivo
            // 
            this.TxtFileAttivo.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.TxtFileAttivo.Location = new System.Drawing.Point(133, 9);
            this.TxtFileAttivo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.TxtFileAttivo.Name = "TxtFileAttivo";
            this.TxtFileAttivo.ReadOnly = true;
            this.TxtFileAttivo.Size = new System.Drawing.Size(384, 20);
            this.TxtFileAttivo.TabIndex = 15;
            // 
            // Form_Elenco_Wbs
            // 
            this.AcceptButton = this.BtnChiudi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnChiudi;
            this.ClientSize = new System.Drawing.Size(529, 301);
            this.Controls.Add(this.EditorElencoCategorie);
            this.Controls.Add(this.BtnFileAttivo);
            this.Controls.Add(this.TxtFileAttivo);
            this.Controls.Add(this.lblFileAttivo);
            this.Controls.Add(this.BtnSeleziona);
            this.Controls.Add(this.BtnRestringiTutto);
            this.Controls.Add(this.BtnEspandiTutto);
            this.Controls.Add(this.ListaTreeView);
            this.Controls.Add(this.RbWBS);
            this.Controls.Add(this.BtnAzzera);
            this.Controls.Add(this.BtnImporta);
            this.Controls.Add(this.RbSuperCategorie);
            this.Controls.Add(this.LblScelta);
            this.Controls.Add(this.RbSubCategorie);
            this.Controls.Add(this.RbCategorie);
            this.Controls.Add(this.BtnCancella);
            this.Controls.Add(this.BtnModifica);
            this.Controls.Add(this.BtnAggiungi);
            this.Controls.Add(this.BtnChiudi);
            this.Controls.Add(this.Lista);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(545, 340);
            this.Name = "Form_Elenco_Wbs";
            this.Text = "Elenco categorie disponibili";
            this.TopMost = true;
            this.FormClosing += this.Form_Elenco_Wbs_FormClosing;
            this.Load += this.Form_Elenco_Wbs_Load;
            ((System.ComponentModel.ISupportInitialize)(this.Lista)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
