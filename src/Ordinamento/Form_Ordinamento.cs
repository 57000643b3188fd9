/*
 * Dialog that lets the user choose either a fixed sort layout or a custom one of up to ten ordered
 * rows, each a field plus a direction, and keeps the choice in Ordinamento.xml under Prg_Path.
 * Load localizes the texts, fills every row's combos and applies the default layout. If the file
 * exists, Load then replays it line by line into the controls. Checkbox and field-combo events
 * chain the rows: accepting a field in row N unlocks row N+1's checkbox, and unchecking row N
 * clears it and row N+1. The shared Aggiornamento flag mutes those events while code rewrites
 * rows, and OK either deletes the file for the default layout or writes it for the custom one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using KernelDichiarazioni;

namespace Ordinamento
{
    public partial class Form_Ordinamento : Form
    {


        /// <summary>
        /// Order matters here. Items must exist before the default layout and the saved file set
        /// combo Text to item strings. The designer sets RbDefault.Checked before attaching its
        /// handler, so the default layout comes from the explicit RbDefault_CheckedChanged call
        /// after the row setup. That call is also the first place Aggiornamento becomes true.
        /// </summary>
        private void Form_Ordinamento_Load(object sender, EventArgs e)
        {
            // Gestione icona nel form
            if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true)) Close(); 

            // Window and control captions come from the localized string table by numeric id.
            this.Text = Kernel_Lingua.cl.Str(1202);
            Lbl_Leggere.Text = Kernel_Lingua.cl.Str(1203);
            Cmd_Esci.Text = Kernel_Lingua.cl.Str(1204);
            Cmd_OK.Text = Kernel_Lingua.cl.Str(1205);
            Testo_Informativo.Text = Kernel_Lingua.cl.Str(1206);
            RbDefault.Text = Kernel_Lingua.cl.Str(1207) + " " + "(" + "SolraDex" + ")";
            RbUser.Text = Kernel_Lingua.cl.Str(1208);
            // 0201220759 - Aggiunta gestione integrazione form per utilizzare la finestra di gestione stampe
            Cmd_Stampa.Text = Kernel_Lingua.cl.Str(4900);


            // Each row's checkbox caption is its ordinal plus one shared localized word. Both
            // combos of every row get the same item sets, and the field combo is given "-" as its
            // starting text.
            Chk_1.Text = "1" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_1);
            Popola_Combo_Lista(Cmb_Lista_1, "-");

            Chk_2.Text = "2" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_2);
            Popola_Combo_Lista(Cmb_Lista_2, "-");

            Chk_3.Text = "3" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_3);
            Popola_Combo_Lista(Cmb_Lista_3, "-");


            Chk_4.Text = "4" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_4);
            Popola_Combo_Lista(Cmb_Lista_4, "-");

            Chk_5.Text = "5" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_5);
            Popola_Combo_Lista(Cmb_Lista_5, "-");

            Chk_6.Text = "6" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_6);
            Popola_Combo_Lista(Cmb_Lista_6, "-");

            Chk_7.Text = "7" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_7);
            Popola_Combo_Lista(Cmb_Lista_7, "-");

            Chk_8.Text = "8" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_8);
            Popola_Combo_Lista(Cmb_Lista_8, "-");

            Chk_9.Text = "9" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_9);
            Popola_Combo_Lista(Cmb_Lista_9, "-");

            // Row 10 is the last one, and its field handler has no next checkbox to unlock.
            Chk_10.Text = "10" + "° " + Kernel_Lingua.cl.Str(1209);
            Popola_Combo_Ordinamento(Cmb_Ordinamento_10);
            Popola_Combo_Lista(Cmb_Lista_10, "-");


            // Defaults:
            RbDefault_CheckedChanged(null, null);

            // Tool-Tips:
            ToolTip tp = new ToolTip();
            // The OK button's tooltip text comes from a shared helper called with an empty string.
            tp.SetToolTip(this.Cmd_OK, KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(""));

            // Se il file non esiste, viene data per scontata l'opzione default...
            if (!File.Exists(Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
            {
                // A missing file means the default layout. RbDefault is already checked by the
                // earlier call, so this raises no event, and the method returns before any
                // reading.
                RbDefault.Checked = true;
                return;
            }

            // Tento di leggere il file di configurazione e importo i dati:
            StreamReader file = new StreamReader(Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml");
            // Starts empty so the loop condition can be tested before the first read.
            string riga = "";
            try
            {
                // Reads until a trimmed line equals the closing Ordinamento_Configurato tag. The
                // root line and the opening tag before Tipo match no branch and are skipped. If
                // the file ends first, ReadLine returns null and Trim throws, which lands in the
                // catch below.
                while (riga.Trim() != "</Ordinamento_Configurato>")
                {
                    riga = file.ReadLine().Trim();
                    // A Default type only re-checks RbDefault; the Elem blocks are read only after
                    // an Utente line.
                    if (riga == "<Tipo>Default</Tipo>") RbDefault.Checked = true;
                    else if (riga == "<Tipo>Utente</Tipo>")
                    {
                        // Checking RbUser runs RbUser_CheckedChanged, which resets every row to
                        // the Str(1222) field with only row 1 enabled and leaves Aggiornamento
                        // true. Every assignment below therefore fires the row events just as user
                        // input would.
                        RbUser.Checked = true;
                        // Reads follow the exact line layout written by Cmd_OK_Click. For Elem_1
                        // this line is the opening tag, followed by Stato, Direzione and Campo.
                        // The format is fixed by position, not parsed as XML, so an added, removed
                        // or reordered line shifts every later value.
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        // Chk_1 is already checked by the reset, so only a False value raises its
                        // event.
                        if (riga == "<Stato>True</Stato>") Chk_1.Checked = true; else Chk_1.Checked = false;
                        riga = file.ReadLine().Trim();
                        // A line containing the id-1200 text selects that direction; any other
                        // line selects the id-1201 item.
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_1.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_1.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        // Strips the tag and the quotes the writer adds, so <Campo>"X"</Campo>
                        // becomes X.
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        // When the item changes, this fires Cmb_Lista_1_SelectedIndexChanged. A
                        // field other than Str(1222) that no other row holds enables Chk_2 and
                        // locks row 1's combos, and that is what lets the Chk_2 assignment below
                        // take effect.
                        Cmb_Lista_1.Text = riga.Trim();
                        // Each following element takes three reads: the previous closing tag, the
                        // next opening tag, then its Stato line.
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        // Checking Chk_2 runs Evento_Ceck, which enables row 2 and resets it to
                        // Str(1222) before the saved direction and field overwrite it. A False
                        // value leaves the row disabled.
                        if (riga == "<Stato>True</Stato>") Chk_2.Checked = true; else Chk_2.Checked = false;
                        riga = file.ReadLine().Trim();
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_2.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_2.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        // Same chain as row 1: a valid, unique field enables Chk_3 and locks row
                        // 2.
                        Cmb_Lista_2.Text = riga.Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        if (riga == "<Stato>True</Stato>") Chk_3.Checked = true; else Chk_3.Checked = false;
                        riga = file.ReadLine().Trim();
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_3.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_3.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        // Rows 3 to 9 repeat the same three reads and the same event chain, each
                        // unlocking the checkbox of the row after it.
                        Cmb_Lista_3.Text = riga.Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        if (riga == "<Stato>True</Stato>") Chk_4.Checked = true; else Chk_4.Checked = false;
                        riga = file.ReadLine().Trim();
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_4.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_4.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        Cmb_Lista_4.Text = riga.Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        if (riga == "<Stato>True</Stato>") Chk_5.Checked = true; else Chk_5.Checked = false;
                        riga = file.ReadLine().Trim();
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_5.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_5.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        Cmb_Lista_5.Text = riga.Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        if (riga == "<Stato>True</Stato>") Chk_6.Checked = true; else Chk_6.Checked = false;
                        riga = file.ReadLine().Trim();
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_6.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_6.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        Cmb_Lista_6.Text = riga.Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        if (riga == "<Stato>True</Stato>") Chk_7.Checked = true; else Chk_7.Checked = false;
                        riga = file.ReadLine().Trim();
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_7.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_7.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        Cmb_Lista_7.Text = riga.Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        if (riga == "<Stato>True</Stato>") Chk_8.Checked = true; else Chk_8.Checked = false;
                        riga = file.ReadLine().Trim();
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_8.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_8.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        Cmb_Lista_8.Text = riga.Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        if (riga == "<Stato>True</Stato>") Chk_9.Checked = true; else Chk_9.Checked = false;
                        riga = file.ReadLine().Trim();
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_9.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_9.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        Cmb_Lista_9.Text = riga.Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        riga = file.ReadLine().Trim();
                        // Row 10 passes no next checkbox, so a valid field leaves its combos
                        // enabled.
                        if (riga == "<Stato>True</Stato>") Chk_10.Checked = true; else Chk_10.Checked = false;
                        riga = file.ReadLine().Trim();
                        if (riga.Contains(Kernel_Lingua.cl.Str(1200))) Cmb_Ordinamento_10.Text = Kernel_Lingua.cl.Str(1200); else Cmb_Ordinamento_10.Text = Kernel_Lingua.cl.Str(1201);
                        riga = file.ReadLine().Trim();
                        riga = riga.Replace("<Campo>\"", "");
                        riga = riga.Replace("\"</Campo>", "");
                        Cmb_Lista_10.Text = riga.Trim();
                        // Consumes </Elem_10>; the next loop read returns the closing
                        // Ordinamento_Configurato line and ends the loop.
                        riga = file.ReadLine().Trim();
                    }
                }
                // On success the reader is closed here; the catch disposes it on failure.
                file.Close();
                file.Dispose();
            }
            catch (System.Exception)
            {
                file.Dispose();
                // Any read failure, including an early end of file, shows the id-1237 message with
                // the full path. The controls keep whatever the lines read so far had set.
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1237) + Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // 1602180937:
            if ("Computi in Cloud".Contains("Metrico"))
            {
                ShowIcon = true;
                ShowInTaskbar = true;
                MinimizeBox = true;
                TopMost = true;
            }

        }

        /// <summary>
        /// Applies the fixed default layout. Every row is disabled, rows 1 to 5 show a preset field
        /// sequence, rows 6 to 10 show the Str(1222) entry, and all use the id-1200 direction.
        /// </summary>
        private void RbDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only for the newly checked radio; when RbUser takes the check, this fires with
            // Checked false and does nothing.
            if (RbDefault.Checked)
            {
                // Non considera alcuna forma di aggiornamento dei controlli...
                Aggiornamento = false;

                // Gestisci_Rigo with false unchecks and disables the row. Its Text assignments
                // fire Evento_Combo, which returns because Aggiornamento is false.
                Gestisci_Rigo(1, false, Kernel_Lingua.cl.Str(1211), Kernel_Lingua.cl.Str(1200));

                // The second to fourth default fields come from the language object's category
                // properties rather than from numeric string ids.
                Gestisci_Rigo(2, false, Kernel_Lingua.cl.TestoSuper_Categoria, Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(3, false, Kernel_Lingua.cl.TestoCategoria, Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(4, false, Kernel_Lingua.cl.TestoSub_Categoria, Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(5, false, Kernel_Lingua.cl.Str(1215), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(6, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(7, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(8, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(9, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(10, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));

                // These rows are checked after being disabled. With Aggiornamento false,
                // Evento_Ceck returns, so rows 1 to 5 stay checked but locked.
                Chk_1.Checked = true;
                Chk_2.Checked = true;
                Chk_3.Checked = true;
                Chk_4.Checked = true;
                Chk_5.Checked = true;
                // Riabilita gli aggiornamenti...
                Aggiornamento = true;
            }
        }

        /// <summary>
        /// Starts the custom layout from scratch. Only row 1 is enabled and checked, every row
        /// shows the Str(1222) field and the id-1200 direction, and later rows open one at a time
        /// through Evento_Combo.
        /// </summary>
        private void RbUser_CheckedChanged(object sender, EventArgs e)
        {
            if (RbUser.Checked)
            {
                // Non considera alcuna forma di aggiornamento dei controlli...
                Aggiornamento = false;

                Gestisci_Rigo(1, true, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));

                // Rows 2 to 10 are unchecked and disabled. Each needs the previous row's field to
                // be accepted before its checkbox is enabled.
                Gestisci_Rigo(2, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(3, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(4, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(5, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(6, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(7, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(8, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(9, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(10, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));

                // Riabilita gli aggiornamenti...
                Aggiornamento = true;
            }
        }

        private void Avviso()
        {
        }

        /// <summary>
        /// Adds the two localized directions and selects the id-1200 one. The combo is Sorted, so
        /// the shown order follows the strings, not the order of the Add calls.
        /// </summary>
        private void Popola_Combo_Ordinamento(ComboBox Controllo)
        {
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1200));
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1201));
            Controllo.Text = Kernel_Lingua.cl.Str(1200);
        }

        /// <summary>
        /// Adds fourteen entries: localized field names plus the Str(1222) entry, which
        /// Evento_Combo and Cmd_OK_Click treat as no field. The combo is Sorted, so entries are
        /// shown alphabetically, and every lookup in this form goes by text rather than index.
        /// Default is assigned as the combo Text.
        /// </summary>
        private void Popola_Combo_Lista(ComboBox Controllo, string Default)
        {
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1211));                      // 0:
            Controllo.Items.Add(Kernel_Lingua.cl.TestoSuper_Categoria);           // 1:
            Controllo.Items.Add(Kernel_Lingua.cl.TestoCategoria);                 // 2:
            Controllo.Items.Add(Kernel_Lingua.cl.TestoSub_Categoria);             // 3:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1215));                      // 4:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1216));                      // 5:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1217));                      // 6:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1218));                      // 7:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1219));                      // 8:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1220));                      // 9:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1222));                      // 10:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1223));                      // 11:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1224));                      // 12:
            Controllo.Items.Add(Kernel_Lingua.cl.Str(1225));                      // 13:
            Controllo.Text = Default;
        }

        /// <summary>
        /// Puts row Rigo (1 to 10) into one state. Stato drives both the checkbox value and the
        /// enabled flag of all three controls, and Scelta and Ordinamento, when not null, become
        /// the field and direction texts. Any other Rigo, such as the 11 that Evento_Ceck passes
        /// for row 10, changes nothing.
        /// </summary>
        private void Gestisci_Rigo(int Rigo, bool Stato, string Scelta, string Ordinamento)
        {
            if (Rigo == 1)
            {
                // Checked is set before Enabled and before the texts. With Aggiornamento true, an
                // uncheck here first runs Evento_Ceck for this row, and the Enabled = Stato below
                // then overrides the Enabled = true that handler sets.
                Chk_1.Checked = Stato;
                Chk_1.Enabled = Stato;
                Cmb_Lista_1.Enabled = Stato;
                Cmb_Ordinamento_1.Enabled = Stato;
                // Changing the field text fires the row's SelectedIndexChanged handler when the
                // selected item changes. Callers that want no Evento_Combo cascade clear
                // Aggiornamento first.
                if (Scelta != null) Cmb_Lista_1.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_1.Text = Ordinamento;
            }
            else if (Rigo == 2)
            {
                Chk_2.Checked = Stato;
                Chk_2.Enabled = Stato;
                Cmb_Lista_2.Enabled = Stato;
                Cmb_Ordinamento_2.Enabled = Stato;
                if (Scelta != null) Cmb_Lista_2.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_2.Text = Ordinamento;
            }
            else if (Rigo == 3)
            {
                Chk_3.Checked = Stato;
                Chk_3.Enabled = Stato;
                Cmb_Lista_3.Enabled = Stato;
                Cmb_Ordinamento_3.Enabled = Stato;
                if (Scelta != null) Cmb_Lista_3.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_3.Text = Ordinamento;
            }
            else if (Rigo == 4)
            {
                Chk_4.Checked = Stato;
                Chk_4.Enabled = Stato;
                Cmb_Lista_4.Enabled = Stato;
                Cmb_Ordinamento_4.Enabled = Stato;
                if (Scelta != null) Cmb_Lista_4.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_4.Text = Ordinamento;
            }
            else if (Rigo == 5)
            {
                Chk_5.Checked = Stato;
                Chk_5.Enabled = Stato;
                Cmb_Lista_5.Enabled = Stato;
                Cmb_Ordinamento_5.Enabled = Stato;
                if (Scelta != null) Cmb_Lista_5.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_5.Text = Ordinamento;
            }
            else if (Rigo == 6)
            {
                Chk_6.Checked = Stato;
                Chk_6.Enabled = Stato;
                Cmb_Lista_6.Enabled = Stato;
                Cmb_Ordinamento_6.Enabled = Stato;
                if (Scelta != null) Cmb_Lista_6.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_6.Text = Ordinamento;
            }
            else if (Rigo == 7)
            {
                Chk_7.Checked = Stato;
                Chk_7.Enabled = Stato;
                Cmb_Lista_7.Enabled = Stato;
                Cmb_Ordinamento_7.Enabled = Stato;
                if (Scelta != null) Cmb_Lista_7.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_7.Text = Ordinamento;
            }
            else if (Rigo == 8)
            {
                Chk_8.Checked = Stato;
                Chk_8.Enabled = Stato;
                Cmb_Lista_8.Enabled = Stato;
                Cmb_Ordinamento_8.Enabled = Stato;
                if (Scelta != null) Cmb_Lista_8.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_8.Text = Ordinamento;
            }
            else if (Rigo == 9)
            {
                Chk_9.Checked = Stato;
                Chk_9.Enabled = Stato;
                Cmb_Lista_9.Enabled = Stato;
                Cmb_Ordinamento_9.Enabled = Stato;
                if (Scelta != null) Cmb_Lista_9.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_9.Text = Ordinamento;
            }
            else if (Rigo == 10)
            {
                Chk_10.Checked = Stato;
                Chk_10.Enabled = Stato;
                Cmb_Lista_10.Enabled = Stato;
                Cmb_Ordinamento_10.Enabled = Stato;
                if (Scelta != null) Cmb_Lista_10.Text = Scelta;
                if (Ordinamento != null) Cmb_Ordinamento_10.Text = Ordinamento;
            }
        }

        /// <summary>
        /// Each checkbox handler passes its own row's controls and number to Evento_Ceck.
        /// </summary>
        private void Chk_1_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_1, Cmb_Lista_1, Cmb_Ordinamento_1, 1);
        }
        private void Chk_2_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_2, Cmb_Lista_2, Cmb_Ordinamento_2, 2);
        }
        private void Chk_3_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_3, Cmb_Lista_3, Cmb_Ordinamento_3, 3);
        }
        private void Chk_4_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_4, Cmb_Lista_4, Cmb_Ordinamento_4, 4);
        }
        private void Chk_5_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_5, Cmb_Lista_5, Cmb_Ordinamento_5, 5);
        }
        private void Chk_6_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_6, Cmb_Lista_6, Cmb_Ordinamento_6, 6);
        }
        private void Chk_7_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_7, Cmb_Lista_7, Cmb_Ordinamento_7, 7);
        }
        private void Chk_8_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_8, Cmb_Lista_8, Cmb_Ordinamento_8, 8);
        }
        private void Chk_9_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_9, Cmb_Lista_9, Cmb_Ordinamento_9, 9);
        }
        private void Chk_10_CheckedChanged(object sender, EventArgs e)
        {
            Evento_Ceck(Chk_10, Cmb_Lista_10, Cmb_Ordinamento_10, 10);
        }

        /// <summary>
        /// Closes without touching the file. Cmd_Esci is also the form's CancelButton, so Escape
        /// reaches this handler too.
        /// </summary>
        private void Cmd_Esci_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Each field handler passes the next row's checkbox so that a valid choice can unlock it;
        /// row 10 passes null.
        /// </summary>
        private void Cmb_Lista_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_1, Cmb_Ordinamento_1, 1, Chk_2);
        }
        private void Cmb_Lista_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_2, Cmb_Ordinamento_2, 2, Chk_3);
        }
        private void Cmb_Lista_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_3, Cmb_Ordinamento_3, 3, Chk_4);
        }
        private void Cmb_Lista_4_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_4, Cmb_Ordinamento_4, 4, Chk_5);
        }
        private void Cmb_Lista_5_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_5, Cmb_Ordinamento_5, 5, Chk_6);
        }
        private void Cmb_Lista_6_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_6, Cmb_Ordinamento_6, 6, Chk_7);
        }
        private void Cmb_Lista_7_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_7, Cmb_Ordinamento_7, 7, Chk_8);
        }
        private void Cmb_Lista_8_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_8, Cmb_Ordinamento_8, 8, Chk_9);
        }
        private void Cmb_Lista_9_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_9, Cmb_Ordinamento_9, 9, Chk_10);
        }
        private void Cmb_Lista_10_SelectedIndexChanged(object sender, EventArgs e)
        {
            Evento_Combo(Cmb_Lista_10, Cmb_Ordinamento_10, 10, null);
        }

        /// <summary>
        /// Returns false and shows the id-1235/1236 message when any other row's field text equals
        /// Stringa. Indice is the row being changed and is skipped. For example, choosing in row 3
        /// the field row 1 already holds sets Succ at Inx 1 and returns false. Disabled rows are
        /// compared too, but they normally hold Str(1222), which Evento_Combo never passes here.
        /// </summary>
        private bool Verifica_Duplicati(string Stringa, int Indice)
        {
            // Mas is the number of rows.
            int Inx = 1;
            int Mas = 10;
            bool Succ = false;
            // The loop does not stop at the first match; one match is enough to make the result
            // false.
            while (Inx <= Mas)
            {
                if (Inx != Indice)
                {
                    if (Inx == 1)
                    {
                        if (Cmb_Lista_1.Text == Stringa) Succ = true;
                    }
                    if (Inx == 2)
                    {
                        if (Cmb_Lista_2.Text == Stringa) Succ = true;
                    }
                    if (Inx == 3)
                    {
                        if (Cmb_Lista_3.Text == Stringa) Succ = true;
                    }
                    if (Inx == 4)
                    {
                        if (Cmb_Lista_4.Text == Stringa) Succ = true;
                    }
                    if (Inx == 5)
                    {
                        if (Cmb_Lista_5.Text == Stringa) Succ = true;
                    }
                    if (Inx == 6)
                    {
                        if (Cmb_Lista_6.Text == Stringa) Succ = true;
                    }
                    if (Inx == 7)
                    {
                        if (Cmb_Lista_7.Text == Stringa) Succ = true;
                    }
                    if (Inx == 8)
                    {
                        if (Cmb_Lista_8.Text == Stringa) Succ = true;
                    }
                    if (Inx == 9)
                    {
                        if (Cmb_Lista_9.Text == Stringa) Succ = true;
                    }
                    if (Inx == 10)
                    {
                        if (Cmb_Lista_10.Text == Stringa) Succ = true;
                    }
                }
                Inx = Inx + 1;
            }
            if (Succ)
            {
                // Builds the text as the id-1235 string, the field name, then the id-1236 string.
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1235) + Stringa + Kernel_Lingua.cl.Str(1236), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reacts to a row checkbox while Aggiornamento is true. Checking enables the row and
        /// resets it to the Str(1222) field and the id-1200 direction. Unchecking disables this row
        /// and row Riga+1, and if that next row was checked, its own Evento_Ceck fires and the
        /// clear cascades. For example, unchecking row 2 with rows 3 and 4 checked disables and
        /// resets rows 3, 4 and 5.
        /// </summary>
        public void Evento_Ceck(CheckBox Ctrl, ComboBox CtrlLista, ComboBox CtrlOrdinamento, int Riga)
        {
            if (Aggiornamento == false) return;
            if (Ctrl.Checked)
            {
                Gestisci_Rigo(Riga, true, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
            }
            else
            {
                Gestisci_Rigo(Riga, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                Gestisci_Rigo(Riga + 1, false, Kernel_Lingua.cl.Str(1222), Kernel_Lingua.cl.Str(1200));
                // Leaves this row's own checkbox clickable so the row can be switched back on; its
                // two combos stay disabled.
                Ctrl.Enabled = true;
            }
        }

        /// <summary>
        /// Reacts to a field choice while Aggiornamento is true. The Str(1222) entry disables the
        /// direction combo. Any other field is checked against the other rows: a duplicate resets
        /// this field to Str(1222) and disables the next checkbox. A unique field enables the next
        /// checkbox and locks this row's two combos, which can then change only by unchecking and
        /// rechecking the row.
        /// </summary>
        public void Evento_Combo(ComboBox CtrlLista, ComboBox CtrlOrdinamento, int Riga, CheckBox ChkBoxSuccessivo)
        {
            // Se in fase di aggiornamento form, ignoro l'evento...
            if (Aggiornamento == false) return;
            // Gestisce l'evento...
            string Stringa = CtrlLista.Text;
            if (Stringa == Kernel_Lingua.cl.Str(1222))
            {
                CtrlOrdinamento.Enabled = false;
            }
            else
            {
                // A real field enables the direction combo, but the unique-with-next-row branch
                // below disables it again.
                CtrlOrdinamento.Enabled = true;
                bool Risultato = Verifica_Duplicati(Stringa, Riga);
                if (!Risultato)
                {
                    // Resetting the text fires this handler again with the Str(1222) entry, which
                    // disables the direction combo.
                    CtrlLista.Text = Kernel_Lingua.cl.Str(1222);
                    if (ChkBoxSuccessivo != null) ChkBoxSuccessivo.Enabled = false;
                }
                else
                {
                    if (ChkBoxSuccessivo != null)
                    {
                        ChkBoxSuccessivo.Enabled = true;
                        CtrlOrdinamento.Enabled = false;
                        CtrlLista.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Saves and closes. The existing file is deleted first, and if that fails the id-1231
        /// message is shown and the form stays open. The default layout is stored as the file's
        /// absence, which Load reads back as RbDefault. A custom layout is validated, then written
        /// in the fixed line layout Form_Ordinamento_Load reads by position.
        /// </summary>
        private void Cmd_OK_Click(object sender, EventArgs e)
        {

            // Cancella il file, se esiste:
            if (File.Exists(Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
            {
                try
                {
                    // Only the delete is guarded here; the path is built the same way as in Load.
                    File.Delete(Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml");
                }
                catch
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1231) + Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }


            // Default? Si cancella il file di configurazione:
            if (RbDefault.Checked)
            {
                try
                {
                    File.Delete(Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml");
                }
                catch
                {
                }
            }
            else
            {
                // Preventivi controlli preliminari:
                if (RbUser.Checked)
                {
                    // Garantisce che la Lista obbligatoria sia esplicitata:
                    Chk_1.Checked = true;

                    // Forcing Chk_1 on raises Evento_Ceck only if it was off. That handler resets
                    // row 1 to Str(1222), which the first test below then reports as Errore 1.
                    int Errore = 0;
                    if (Chk_1.Checked && Cmb_Lista_1.Text == Kernel_Lingua.cl.Str(1222)) Errore = 1;
                    // Every checked row must hold a real field. Later rows overwrite Errore, so
                    // the highest such row is reported; for example, rows 2 and 4 both empty gives
                    // 4.
                    if (Chk_2.Checked && Cmb_Lista_2.Text == Kernel_Lingua.cl.Str(1222)) Errore = 2;
                    if (Chk_3.Checked && Cmb_Lista_3.Text == Kernel_Lingua.cl.Str(1222)) Errore = 3;
                    if (Chk_4.Checked && Cmb_Lista_4.Text == Kernel_Lingua.cl.Str(1222)) Errore = 4;
                    if (Chk_5.Checked && Cmb_Lista_5.Text == Kernel_Lingua.cl.Str(1222)) Errore = 5;
                    if (Chk_6.Checked && Cmb_Lista_6.Text == Kernel_Lingua.cl.Str(1222)) Errore = 6;
                    if (Chk_7.Checked && Cmb_Lista_7.Text == Kernel_Lingua.cl.Str(1222)) Errore = 7;
                    if (Chk_8.Checked && Cmb_Lista_8.Text == Kernel_Lingua.cl.Str(1222)) Errore = 8;
                    if (Chk_9.Checked && Cmb_Lista_9.Text == Kernel_Lingua.cl.Str(1222)) Errore = 9;
                    if (Chk_10.Checked && Cmb_Lista_10.Text == Kernel_Lingua.cl.Str(1222)) Errore = 10;

                    if (Errore > 0)
                    {
                        // The row number is shown between the id-1232 and id-1233 strings, and the
                        // form stays open for correction.
                        MessageBox.Show(this, Kernel_Lingua.cl.Str(1232) + Errore.ToString() + Kernel_Lingua.cl.Str(1233), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Sotto questa linea è implicito che non si sia scelto il default, o almeno che non siano stati scelti i nomi senza pensarci quando personalizzati, con doppioni e errori di scelta alla spaghettania...

                // Apre il file con cancellazione totale del contenuto.
                // Viene preso per buono quanto contiene la form, purchè rientri nei crismi di validità.
                try
                {
                    // StreamWriter given only a path overwrites the file. The lines are, in order:
                    // root tag, opening Ordinamento_Configurato, Tipo, five lines for each of ten
                    // elements, then the two closing tags, 55 in all. The root name has its spaces
                    // replaced with underscores because XML element names cannot contain spaces.
                    StreamWriter file = new StreamWriter(Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml");
                    // Riga 1:
                    file.WriteLine("<" + "Computi in Cloud".Replace(" ", "_") + ">");
                    // Riga 2:
                    file.WriteLine("\t<Ordinamento_Configurato>");

                    // Riga 3:
                    if (RbDefault.Checked)
                    {
                        file.WriteLine("\t<Tipo>Default</Tipo>");
                    }
                    else
                    {
                        // This is the exact line the reader's Utente branch compares against.
                        file.WriteLine("\t<Tipo>Utente</Tipo>");

                        // Riga 4:
                        file.WriteLine("\t<Elem_1>");
                        // Riga 5:
                        file.WriteLine("\t\t<Stato>" + Chk_1.Checked.ToString() + "</Stato>");
                        // Riga 6:
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_1.Text + "\"</Direzione>");
                        // Riga 7:
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_1.Text + "\"</Campo>");
                        // Riga 8:
                        file.WriteLine("\t</Elem_1>");
                        // Every element has the same five lines: opening tag, Stato as True or
                        // False from Checked.ToString(), Direzione and Campo wrapped in double
                        // quotes, and closing tag. The reader strips the Campo quotes and matches
                        // Direzione by Contains, so the quotes do not affect either value.
                        file.WriteLine("\t<Elem_2>");
                        file.WriteLine("\t\t<Stato>" + Chk_2.Checked.ToString() + "</Stato>");
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_2.Text + "\"</Direzione>");
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_2.Text + "\"</Campo>");
                        file.WriteLine("\t</Elem_2>");
                        file.WriteLine("\t<Elem_3>");
                        file.WriteLine("\t\t<Stato>" + Chk_3.Checked.ToString() + "</Stato>");
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_3.Text + "\"</Direzione>");
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_3.Text + "\"</Campo>");
                        file.WriteLine("\t</Elem_3>");
                        file.WriteLine("\t<Elem_4>");
                        file.WriteLine("\t\t<Stato>" + Chk_4.Checked.ToString() + "</Stato>");
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_4.Text + "\"</Direzione>");
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_4.Text + "\"</Campo>");
                        file.WriteLine("\t</Elem_4>");
                        file.WriteLine("\t<Elem_5>");
                        file.WriteLine("\t\t<Stato>" + Chk_5.Checked.ToString() + "</Stato>");
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_5.Text + "\"</Direzione>");
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_5.Text + "\"</Campo>");
                        file.WriteLine("\t</Elem_5>");
                        file.WriteLine("\t<Elem_6>");
                        file.WriteLine("\t\t<Stato>" + Chk_6.Checked.ToString() + "</Stato>");
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_6.Text + "\"</Direzione>");
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_6.Text + "\"</Campo>");
                        file.WriteLine("\t</Elem_6>");
                        file.WriteLine("\t<Elem_7>");
                        file.WriteLine("\t\t<Stato>" + Chk_7.Checked.ToString() + "</Stato>");
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_7.Text + "\"</Direzione>");
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_7.Text + "\"</Campo>");
                        file.WriteLine("\t</Elem_7>");
                        file.WriteLine("\t<Elem_8>");
                        file.WriteLine("\t\t<Stato>" + Chk_8.Checked.ToString() + "</Stato>");
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_8.Text + "\"</Direzione>");
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_8.Text + "\"</Campo>");
                        file.WriteLine("\t</Elem_8>");
                        file.WriteLine("\t<Elem_9>");
                        file.WriteLine("\t\t<Stato>" + Chk_9.Checked.ToString() + "</Stato>");
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_9.Text + "\"</Direzione>");
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_9.Text + "\"</Campo>");
                        file.WriteLine("\t</Elem_9>");
                        file.WriteLine("\t<Elem_10>");
                        file.WriteLine("\t\t<Stato>" + Chk_10.Checked.ToString() + "</Stato>");
                        file.WriteLine("\t\t<Direzione>\"" + Cmb_Ordinamento_10.Text + "\"</Direzione>");
                        file.WriteLine("\t\t<Campo>\"" + Cmb_Lista_10.Text + "\"</Campo>");
                        file.WriteLine("\t</Elem_10>");
                    }

                    // Riga 54:
                    file.WriteLine("\t</Ordinamento_Configurato>");
                    // Riga 55:
                    file.WriteLine("</" + "Computi in Cloud".Replace(" ", "_") + ">");
                    //Riga Finale:
                    file.Close();
                    // Closing flushes the lines to disk before the form is disposed below.
                    file.Dispose();
                    // Invio avviso?
                    if (!Cmb_Lista_1.Text.Contains(Kernel_Lingua.cl.Str(1211)))
                        Avviso();
                }
                catch (Exception err)
                {
                    // A write failure shows the id-1234 message with the path and the full
                    // exception text; the form still closes below.
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1234) + Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml" + Environment.NewLine + Environment.NewLine + "Error detail:\n\n" + err.ToString(),
                        Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Reached on every path except the delete failure and the validation error, both of
            // which return earlier.
            Close();
            Dispose();
            return;
        }

        // 0201220759 - Aggiunta gestione integrazione form per utilizzare la finestra di gestione stampe
        private void Cmd_Stampa_Click(object sender, EventArgs e)
        {
            // Captures the form as it appears on screen. A bitmap the size of the whole window
            // (Size, not ClientSize) is filled by CopyFromScreen from the window's top-left
            // corner, so it includes the border, the title bar and anything covering the form at
            // that moment.
            Graphics newgraphics = CreateGraphics();
            Size screenSize = Size;

            // The image is kept in the shared Dichiarazioni_Globali.memoryimage field rather than
            // passed to the dialog, and it is captured before the dialog opens so the dialog is
            // not in the picture.
            KernelDichiarazioni.Dichiarazioni_Globali.memoryimage = new Bitmap(screenSize.Width, screenSize.Height, newgraphics);
            Graphics memoryGraphics = Graphics.FromImage(Dichiarazioni_Globali.memoryimage);
            memoryGraphics.CopyFromScreen(this.Location.X, this.Location.Y, 0, 0, screenSize);

            // Form per le stampe:
            Kernel.Form_Gestione_Stampa Fgs = new Kernel.Form_Gestione_Stampa();
            // ShowDialog blocks until the print form closes; this form stays open afterwards.
            Fgs.ShowDialog();
        }

        private void RbUser_Click(object sender, EventArgs e)
        {
            Avviso();
        }

    }
}
