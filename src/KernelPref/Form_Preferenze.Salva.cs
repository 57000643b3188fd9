/*
 * Handles the preferences dialog's save and close logic and its control events. Salva validates
 * the input, copies control values into Dichiarazioni_Globali and rrd preferences, and ends with
 * RRD.SalvaPreferenze; it returns false at the first failed check or refused prompt.
 * BtnAssociazioniFile_Click calls Salva before opening another dialog. The FormClosing handler
 * repeats the list-file checks, records the window position and calls RRD.SalvaPreferenze again.
 * CheckedChanged handlers enable or clear their dependent controls, and while
 * Flag_Caricamento_Dialogo is true they ask for confirmation or open a picker; several of them set
 * Checked again, which re-enters the same handler. The MagiCAD handlers all lead to
 * Selezione_Param_MagiCAD, which fills a pair of parameter labels from the single selected element
 * through RRD_Revit.LeggiParametri and the ParametroSelezionato globals.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.IO;

using Kernel;
using Kernel_Lingua;
using KernelDichiarazioni;
using KernelMain;

#endregion

namespace KernelPref
{
    public partial class Form_Preferenze : Form
    {
        /// <summary>
        /// Returns true only after every check passes and RRD.SalvaPreferenze has run, and any
        /// false return leaves the dialog open for correction. Values assigned before the failing
        /// check stay assigned, such as the list files near the top and the deduction texts further
        /// down.
        /// </summary>
        private bool Salva()
        {


            // A checked deduction with an empty or "0" amount only raises a warning. The Yes/No
            // prompt defaults to No, and No abandons the save, while Yes lets the save continue to
            // the numeric checks further down.
            if (ChkDetrazioniFinestre.Checked)
            {
                if (TxtDetrazioniFinestre.Text == "" || TxtDetrazioniFinestre.Text == "0")
                {
                    if (MessageBox.Show(this, cl.Str(5053), cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }

            // Same prompt for the wall deduction, with its own message.
            if (ChkDetrazioniMurature.Checked)
            {
                if (TxtDetrazioniMurature.Text == "" || TxtDetrazioniMurature.Text == "0")
                {
                    if (MessageBox.Show(this, cl.Str(5054), cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }






            // The list-file checks run only when Dichiarazioni_Globali.Workset_LeggiValori("MM")
            // returns false. For each of Excel and Word, a checked box with a blank path stops the
            // save. Otherwise the trimmed path goes to RRD.SetFileListino, and that path is empty
            // when the box is unchecked.
            if (!Dichiarazioni_Globali.Workset_LeggiValori("MM"))
            {
                if (Txt_Listino_Excel.Text.Trim() == "" && Chk_Listino_Excel.Checked == true)
                {
                    MessageBox.Show(this, cl.Str(1587), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    RRD.SetFileListino(Txt_Listino_Excel.Text.Trim(), "Excel");
                }


                // This runs after the Excel block, so the Excel path has already gone to
                // RRD.SetFileListino even when this Word check stops the save.
                if (Txt_Listino_Word.Text.Trim() == "" && Chk_Listino_Word.Checked == true)
                {
                    MessageBox.Show(this, cl.Str(1588), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    RRD.SetFileListino(Txt_Listino_Word.Text.Trim(), "Word");
                }
            }

            short NDec;
            // The decimals must pass rrd.IsNumeric and must also parse as a short, so "3" passes
            // while "3,5" or "40000" fails. Only the upper limit is checked below, so the value
            // can be negative but is never above 10 when Convert.ToInt16 reads the same text
            // later.
            if (!rrd.IsNumeric(Txt_Decimali.Text) || !short.TryParse(Txt_Decimali.Text, out NDec))
            {
                MessageBox.Show(this, cl.Str(1551), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // For example, "12" is rejected here and "10" is accepted.
            if (NDec > 10)
            {
                MessageBox.Show(this, cl.Str(1552), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            //--------------------------------------------------
            Dichiarazioni_Globali.TxtDetrazioniFinestre = TxtDetrazioniFinestre.Text.Trim().Replace(".", ",");
            TxtDetrazioniFinestre.Text = Dichiarazioni_Globali.TxtDetrazioniFinestre;
            //--------------------------------------------------
            Dichiarazioni_Globali.TxtDetrazioniMurature = TxtDetrazioniMurature.Text.Trim().Replace(".", ",");
            // Same normalization for the wall amount.
            TxtDetrazioniMurature.Text = Dichiarazioni_Globali.TxtDetrazioniMurature;
            //--------------------------------------------------
            if (!rrd.IsNumeric(TxtDetrazioniFinestre.Text))
            {
                MessageBox.Show(this, cl.Str(5055), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (!rrd.IsNumeric(TxtDetrazioniMurature.Text))
            {
                MessageBox.Show(this, cl.Str(5056), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Negative amounts are refused with the same message for both fields, while zero
            // passes here.
            if (Convert.ToDouble(TxtDetrazioniFinestre.Text) < 0)
            {
                MessageBox.Show(this, cl.Str(5057), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (Convert.ToDouble(TxtDetrazioniMurature.Text) < 0)
            {
                MessageBox.Show(this, cl.Str(5057), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }



            // The checkbox states are stored through rrd.SetPref only after every check has
            // passed, each under its own key. The keys ending in E and W go with the _Excel and
            // _Word controls.
            rrd.SetPref("SS", Chk_Separa.Checked);
            rrd.SetPref("MR", Chk_Massimizza.Checked);
            rrd.SetPref("AL", Chk_Listino.Checked);
            rrd.SetPref("SSE", Chk_Separa_Excel.Checked);
            rrd.SetPref("MRE", Chk_Massimizza_Excel.Checked);
            rrd.SetPref("ALE", Chk_Listino_Excel.Checked);
            rrd.SetPref("SSW", Chk_Separa_Word.Checked);
            rrd.SetPref("MRW", Chk_Massimizza_Word.Checked);
            rrd.SetPref("ALW", Chk_Listino_Word.Checked);
            rrd.SetPref("ER", Chk_Riepilogo.Checked);

            // These globals take the checkbox states directly, with no validation.
            Dichiarazioni_Globali.Apri_Listino_Nei_Computi = ChkApriNeiComputi.Checked;
            Dichiarazioni_Globali.Apri_Listino_Nelle_Anteprime = ChkApriNelleAnteprime.Checked;
            Dichiarazioni_Globali.CaricaEtichetteTipi = ChkEtichetteTipi.Checked;
            Dichiarazioni_Globali.CaricaEtichetteMateriali = ChkEtichetteMateriali.Checked;

            Dichiarazioni_Globali.ChkDetrazioniFinestre = ChkDetrazioniFinestre.Checked;
            Dichiarazioni_Globali.ChkDetrazioniMurature = ChkDetrazioniMurature.Checked;
            // Convert.ToInt16 reads text that already passed short.TryParse and the limit of 10
            // above.
            Dichiarazioni_Globali.NDecExp = Convert.ToInt16(Txt_Decimali.Text);

            // The combo text is compared with cl.Str(621) through cl.Str(625) in turn, so a match
            // with cl.Str(623) sets "Prezzo3". If the text matches none of them, Prezzo_DD keeps
            // the value it had.
            if (CmbPrezzi.Text == cl.Str(621))
            {
                Dichiarazioni_Globali.Prezzo_DD = "Prezzo1";
            }
            if (CmbPrezzi.Text == cl.Str(622))
            {
                Dichiarazioni_Globali.Prezzo_DD = "Prezzo2";
            }
            if (CmbPrezzi.Text == cl.Str(623))
            {
                Dichiarazioni_Globali.Prezzo_DD = "Prezzo3";
            }
            if (CmbPrezzi.Text == cl.Str(624))
            {
                Dichiarazioni_Globali.Prezzo_DD = "Prezzo4";
            }
            if (CmbPrezzi.Text == cl.Str(625))
            {
                Dichiarazioni_Globali.Prezzo_DD = "Prezzo5";
            }
            // If reading the sort combo throws, the catch falls back to index 0 and empty text.
            // Btn_Utility_RRF_Click copies the same two values the same way.
            try
            {
                Dichiarazioni_Globali.OrdinamentoGriglia = CmbOrdinamento.SelectedIndex;
                Dichiarazioni_Globali.TestoOrdinamentoGriglia = CmbOrdinamento.Text;
            }
            catch
            {
                Dichiarazioni_Globali.OrdinamentoGriglia = 0;
                Dichiarazioni_Globali.TestoOrdinamentoGriglia = "";
            }

            // The backup quantities are stored as trimmed combo text and are not parsed as
            // numbers.
            Dichiarazioni_Globali.Backup_rrf_Salva = Chk_Salvataggi.Checked;
            Dichiarazioni_Globali.Backup_rrf_Avviso = Chk_AvvisaBackupEseguito.Checked;
            Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi = Cmb_Qta_Salvataggi.Text.Trim();
            Dichiarazioni_Globali.Backup_rrf_Qta_Backup = Cmb_Qta_Backup.Text.Trim();

            // An empty box restores the default parameter name; otherwise the trimmed text is
            // used.
            if (Txt_Ifc.Text == "")
            {
                Dichiarazioni_Globali.Parametro_IFC_Utente = Dichiarazioni_Globali.Parametro_IFC_Default;
            }
            else
            {
                Dichiarazioni_Globali.Parametro_IFC_Utente = Txt_Ifc.Text.Trim();
            }
            // ScriviDatabase("Pr") runs only when the trimmed text differs from OldValIfc,
            // ignoring case. For example, "Nome" and " nome " count as unchanged.
            if (OldValIfc.ToLower() != Txt_Ifc.Text.Trim().ToLower())
            {
                Dichiarazioni_Globali.ScriviDatabase("Pr");
            }

            // Same rule for Txt_Locali, compared against OldValLocale.
            if (Txt_Locali.Text == "")
            {
                Dichiarazioni_Globali.Parametro_Locale_Utente = Dichiarazioni_Globali.Parametro_Locale_Default;
            }
            else
            {
                Dichiarazioni_Globali.Parametro_Locale_Utente = Txt_Locali.Text.Trim();
            }
            if (OldValLocale.ToLower() != Txt_Locali.Text.Trim().ToLower())
            {
                Dichiarazioni_Globali.ScriviDatabase("Pr");
            }

            // Same rule for Txt_Vani, compared against OldValVano. Each of the three blocks calls
            // ScriviDatabase("Pr") on its own, so a save that changes all three calls it three
            // times.
            if (Txt_Vani.Text == "")
            {
                Dichiarazioni_Globali.Parametro_Vano_Utente = Dichiarazioni_Globali.Parametro_Vano_Default;
            }
            else
            {
                Dichiarazioni_Globali.Parametro_Vano_Utente = Txt_Vani.Text.Trim();
            }
            if (OldValVano.ToLower() != Txt_Vani.Text.Trim().ToLower())
            {
                Dichiarazioni_Globali.ScriviDatabase("Pr");
            }


            // ArchVISION_Update and Criteri_Blocchi are reset on every successful save, whatever
            // the controls show.
            Dichiarazioni_Globali.ArchVISION_Update = false;

            Dichiarazioni_Globali.App_On_Top = ChkPrimoPiano.Checked;
            Dichiarazioni_Globali.Criteri_Blocchi = 0;
                   

            // This runs last, after every global and preference above is assigned, and only on the
            // path that returns true.
            RRD.SalvaPreferenze();
            return true;

        }

        /// <summary>
        /// Saves first; if Salva fails, the user stays in this form and the second dialog never
        /// opens. If that dialog returns OK, this form closes, which raises
        /// Form_Preferenze_FormClosing and its checks, and then it is disposed.
        /// </summary>
        private void BtnAssociazioniFile_Click(object sender, EventArgs e)
        {
            if (!Salva())
            {
                return;
            }
            Form_Percorsi_File_Condivisi ApriFormPercorsi = new Form_Percorsi_File_Condivisi("Manuale");
            if (ApriFormPercorsi.ShowDialog() == DialogResult.OK)
            {
                this.Close();
                this.Dispose();
            }
        }

        /// <summary>
        /// Repeats the list-file checks from Salva but without the Workset_LeggiValori guard; a
        /// blank path with its box checked sets e.Cancel so the form stays open. Both checks always
        /// run, so both messages can appear. The position and RRD.SalvaPreferenze calls below run
        /// even when closing is cancelled.
        /// </summary>
        private void Form_Preferenze_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Txt_Listino_Excel.Text.Trim() == "" && Chk_Listino_Excel.Checked == true)
            {
                MessageBox.Show(this, cl.Str(1587), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
            else
            {
                RRD.SetFileListino(Txt_Listino_Excel.Text.Trim(), "Excel");
            }


            if (Txt_Listino_Word.Text.Trim() == "" && Chk_Listino_Word.Checked == true)
            {
                MessageBox.Show(this, cl.Str(1588), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
            else
            {
                RRD.SetFileListino(Txt_Listino_Word.Text.Trim(), "Word");
            }

            // The current Left and Top are recorded under XPref and YPref before the final save.
            rrd.SetXY("XPref", this.Left);
            rrd.SetXY("YPref", this.Top);

            RRD.SalvaPreferenze();
        }

        /// <summary>
        /// The language dialog's result is ignored; this form closes only if
        /// Dichiarazioni_Globali.Cambio_Lingua is true afterwards.
        /// </summary>
        private void Btn_CambioLingua_Click(object sender, EventArgs e)
        {
            Form_Scelta_Lingua Scelta_Lingua = new Form_Scelta_Lingua();
            Scelta_Lingua.ShowDialog();
            if (Dichiarazioni_Globali.Cambio_Lingua == true)
            {
                this.Close();
                this.Dispose();
            }
        }

        /// <summary>
        /// This form closes only when the colour dialog returns OK.
        /// </summary>
        private void Btn_Colori_Click(object sender, EventArgs e)
        {
            Form_ConfigColori FConfigColori = new Form_ConfigColori();
            if (FConfigColori.ShowDialog() == DialogResult.OK)
            {
                this.Close();
                this.Dispose();
            }
        }

        /// <summary>
        /// ApriFile is shared by the three list pickers, so each handler resets FileName,
        /// InitialDirectory, Filter and Title before showing it. The current path is split into
        /// folder and file name. If the text cannot be handled as a path, the empty catch keeps the
        /// empty default, and the dialog gets an empty folder or name.
        /// </summary>
        private void Btn_Listino_Click(object sender, EventArgs e)
        {
            String FileName = Txt_Listino.Text.Trim();
            String Percorso = "";
            String Documento = "";
            try
            {
                Percorso = System.IO.Path.GetDirectoryName(FileName);
            }
            catch { }
            try
            {
                Documento = System.IO.Path.GetFileName(FileName);
            }
            catch { }
            ApriFile.FileName = Documento;
            ApriFile.InitialDirectory = Percorso;
            ApriFile.Filter = "Document Computation Format (*.dcf)|*.dcf|Tutti i file (*.*)|*.*";
            ApriFile.Title = "Selezionare il listino PriMus di ACCA Software (File in formato DCF)";
            // The box changes only on OK; Cancel keeps the old path.
            if (ApriFile.ShowDialog() == DialogResult.OK)
            {
                Txt_Listino.Text = ApriFile.FileName;
            }
        }

        private void Btn_Listino_Excel_Click(object sender, EventArgs e)
        {
            String FileName = Txt_Listino_Excel.Text.Trim();
            String Percorso = "";
            String Documento = "";
            try
            {
                Percorso = System.IO.Path.GetDirectoryName(FileName);
            }
            catch { }
            try
            {
                Documento = System.IO.Path.GetFileName(FileName);
            }
            catch { }
            ApriFile.FileName = Documento;
            ApriFile.InitialDirectory = Percorso;
            ApriFile.Title = "Selezionare il listino Excel di Microsoft (File in formato Xlsx o Xls)";
            ApriFile.Filter = cl.Str(1561) + " (*.xlsx)|*.xlsx|Excel 2003 - 2007 (*.xls)|*.xls";
            if (ApriFile.ShowDialog() == DialogResult.OK)
            {
                Txt_Listino_Excel.Text = ApriFile.FileName;
            }
        }

        private void Btn_Listino_Word_Click(object sender, EventArgs e)
        {
            String FileName = Txt_Listino_Word.Text.Trim();
            String Percorso = "";
            String Documento = "";
            try
            {
                Percorso = System.IO.Path.GetDirectoryName(FileName);
            }
            catch { }
            try
            {
                Documento = System.IO.Path.GetFileName(FileName);
            }
            catch { }
            ApriFile.FileName = Documento;
            ApriFile.InitialDirectory = Percorso;
            ApriFile.Filter = cl.Str(1562) + " (*.docx)|*.docx|Word 2003 - 2007 (*.doc)|*.doc";
            ApriFile.Title = "Selezionare il listino Word di Microsoft (File in formato Docs o Doc)";
            if (ApriFile.ShowDialog() == DialogResult.OK)
            {
                Txt_Listino_Word.Text = ApriFile.FileName;
            }
        }

        /// <summary>
        /// Unchecking clears the path and disables the dependent controls. Checking enables them
        /// and opens the picker at once, but only while Flag_Caricamento_Dialogo is true and the
        /// path is empty. Passing null for sender and args works because Btn_Listino_Click reads
        /// neither.
        /// </summary>
        private void Chk_Listino_CheckedChanged(object sender, EventArgs e)
        {

            if (Chk_Listino.Checked == false)
            {
                Txt_Listino.Text = "";
                Txt_Listino.Enabled = false;
                Btn_Listino.Enabled = false;
                ChkApriNeiComputi.Enabled = false;
                ChkApriNelleAnteprime.Enabled = false;
            }
            else
            {
                Txt_Listino.Enabled = true;
                Btn_Listino.Enabled = true;
                ChkApriNeiComputi.Enabled = true;
                ChkApriNelleAnteprime.Enabled = true;
                if (Flag_Caricamento_Dialogo == true && Txt_Listino.Text == "")
                {
                    Btn_Listino_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Same pattern for the Excel list. An unchecked box leaves an empty path, which Salva then
        /// passes to RRD.SetFileListino.
        /// </summary>
        private void Chk_Listino_Excel_CheckedChanged(object sender, EventArgs e)
        {
            if (Chk_Listino_Excel.Checked == false)
            {
                Txt_Listino_Excel.Text = "";
                Txt_Listino_Excel.Enabled = false;
                Btn_Listino_Excel.Enabled = false;
            }
            else
            {
                Txt_Listino_Excel.Enabled = true;
                Btn_Listino_Excel.Enabled = true;
                if (Flag_Caricamento_Dialogo == true && Txt_Listino_Excel.Text == "")
                {
                    Btn_Listino_Excel_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Same pattern for the Word list.
        /// </summary>
        private void Chk_Listino_Word_CheckedChanged(object sender, EventArgs e)
        {
            if (Chk_Listino_Word.Checked == false)
            {
                Txt_Listino_Word.Text = "";
                Txt_Listino_Word.Enabled = false;
                Btn_Listino_Word.Enabled = false;
            }
            else
            {
                Txt_Listino_Word.Enabled = true;
                Btn_Listino_Word.Enabled = true;
                if (Flag_Caricamento_Dialogo == true && Txt_Listino_Word.Text == "")
                {
                    Btn_Listino_Word_Click(null, null);
                }
            }
        }

        /// <summary>
        /// If Form_Main.New_Test_Conformità_Unita returns true, nothing opens. Otherwise
        /// Form_Main.Ripristino_Unita runs after the update dialog on both outcomes, and only OK
        /// also closes this form.
        /// </summary>
        private void Btn_Upg_Ep_Click(object sender, EventArgs e)
        {
            if (Form_Main.New_Test_Conformità_Unita())
            {
                return;
            }
            Form_UpdateEp ApriUpgEp = new Form_UpdateEp();
            if (ApriUpgEp.ShowDialog() == DialogResult.OK)
            {

                Form_Main.Ripristino_Unita();
                this.Close();
                this.Dispose();
                return;
            }
            else
            {

                Form_Main.Ripristino_Unita();
            }
        }

        /// <summary>
        /// Enabling follows the box. When the box is checked while Flag_Caricamento_Dialogo is
        /// true, a confirmation is built, and the wall amount plus " m2" is appended if that box is
        /// also checked. Answering No unchecks the box, which re-enters this handler through the
        /// else branch and resets the amount to "0".
        /// </summary>
        private void ChkDetrazioniFineste_CheckedChanged(object sender, EventArgs e)
        {
            LblDetrazioniFineste.Enabled = ChkDetrazioniFinestre.Checked;
            TxtDetrazioniFinestre.Enabled = ChkDetrazioniFinestre.Checked;

            if (ChkDetrazioniFinestre.Checked)
            {
                if (Flag_Caricamento_Dialogo)
                {
                    String Messaggio = cl.Str(5059);
                    if (ChkDetrazioniMurature.Checked)
                    {
                        Messaggio = Messaggio + cl.Str(5060) 
                                              + TxtDetrazioniMurature.Text + " m2";
                    }
                    Messaggio = Messaggio + "\n\n\n" + cl.Str(5061);

                    if (MessageBox.Show(this, Messaggio, cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        ChkDetrazioniFinestre.Checked = false;
                    }
                }
            }
            else
            {
                // An unchecked deduction carries "0", which passes Salva's IsNumeric and negative
                // checks.
                TxtDetrazioniFinestre.Text = "0";
            }
        }

        /// <summary>
        /// Mirrors the window handler with one difference in the message. When the window box is
        /// checked it adds cl.Str(5063) instead of quoting an amount, and it always appends
        /// cl.Str(5064) and cl.Str(5065).
        /// </summary>
        private void ChkDetrazioniMurature_CheckedChanged(object sender, EventArgs e)
        {
            LblDetrazioniMurature.Enabled = ChkDetrazioniMurature.Checked;
            TxtDetrazioniMurature.Enabled = ChkDetrazioniMurature.Checked;

            if (ChkDetrazioniMurature.Checked)
            {
                if (Flag_Caricamento_Dialogo)
                {
                    String Messaggio = cl.Str(5062);
                    if (ChkDetrazioniFinestre.Checked)
                    {
                        Messaggio = Messaggio + cl.Str(5063);
                    }
                    Messaggio = Messaggio + cl.Str(5064) + cl.Str(5065);
                    Messaggio = Messaggio + "\n\n\n" + cl.Str(5066);

                    if (MessageBox.Show(this, Messaggio, cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        ChkDetrazioniMurature.Checked = false;
                    }
                }
            }
            else
            {
                TxtDetrazioniMurature.Text = "0";
            }
        }

        /// <summary>
        /// Turning the backup off asks for confirmation only while Flag_Caricamento_Dialogo is
        /// true. No re-checks the box, which re-enters this handler without a prompt. Upg_Dialogo
        /// runs on every change, so the dependent controls follow the final state.
        /// </summary>
        private void Chk_Salvataggi_CheckedChanged(object sender, EventArgs e)
        {
            if (Flag_Caricamento_Dialogo)
            {
                if (!Chk_Salvataggi.Checked)
                {
                    if (MessageBox.Show(this, "Attenzione!\n\nLa disattivazione della copia di backup dei file Rrf è una scelta sconsigliata in particolare in presenza di reti e cartelle condivise su server con latenze, connessioni remote instabili o archiviazioni in cloud.\n\nConfermate la scelta di voler disattivare questa opzione?", cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        Chk_Salvataggi.Checked = true;
                    }
                }
            }

            Upg_Dialogo();
        }

        /// <summary>
        /// The backup notice and both quantity combos are usable only while backups are on, but
        /// Salva still stores their values when they are disabled.
        /// </summary>
        private void Upg_Dialogo()
        {
            Chk_AvvisaBackupEseguito.Enabled = Chk_Salvataggi.Checked;
            Cmb_Qta_Salvataggi.Enabled = Chk_Salvataggi.Checked;
            Cmb_Qta_Backup.Enabled = Chk_Salvataggi.Checked;
        }

        /// <summary>
        /// Unlike the backup handler, this prompt has no Flag_Caricamento_Dialogo guard, so it
        /// appears whenever the box becomes unchecked. No sets the box back, and the re-entered
        /// handler does nothing because the box is then checked.
        /// </summary>
        private void ChkSoftwareUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (!ChkSoftwareUpdate.Checked)
            {
                if (MessageBox.Show(this, "Attenzione!\n\nLa disattivazione degli aggiornamenti automatici è una scelta sconsigliata.\n\nIMPORTANTE! Disattivando questa opzione nel tempo non si riceveranno più aggiornamenti automatici minori ma anche di release rilasciate da Contoso Lab.\n\nL'aggiornamento andrà fatto manualmente e la sua disattivazione è sconsigliata.\n\nConfermate la scelta di voler disattivare questa opzione?", cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    ChkSoftwareUpdate.Checked = true;
                }
            }
        }

        /// <summary>
        /// The sort selection is copied into the globals before the utility form opens, with the
        /// same fallback as in Salva. The globals therefore hold the current choice even without a
        /// save.
        /// </summary>
        private void Btn_Utility_RRF_Click(object sender, EventArgs e)
        {
            try
            {
                Dichiarazioni_Globali.OrdinamentoGriglia = CmbOrdinamento.SelectedIndex;
                Dichiarazioni_Globali.TestoOrdinamentoGriglia = CmbOrdinamento.Text;
            }
            catch
            {
                Dichiarazioni_Globali.OrdinamentoGriglia = 0;
                Dichiarazioni_Globali.TestoOrdinamentoGriglia = "";
            }


            Form_Utility_RRF ApriForm = new Form_Utility_RRF();
            ApriForm.ShowDialog();
        }

        private void CmbValuta_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void Chk_PriMus_DCF_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Chk_MagiCAD_CheckedChanged(object sender, EventArgs e)
        {
            Gestione_MagiCAD();
        }

        /// <summary>
        /// Each field has an _i and a _t variant. The checkbox handlers pass Rileva false and the
        /// button handlers pass true, with Tipo "I" or "T" matching the suffix and Campo naming the
        /// field in the warning text.
        /// </summary>
        private void Chk_MagiCAD_Tariffa_i_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Tariffa_i, "Codice tariffa", Lbl_MagiCAD_Tariffa_Parametro_i, Lbl_MagiCAD_Tariffa_Valore_i, false, "I");
        }

        private void Chk_MagiCAD_Tariffa_t_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Tariffa_t, "Codice tariffa", Lbl_MagiCAD_Tariffa_Parametro_t, Lbl_MagiCAD_Tariffa_Valore_t, false, "T");
        }

        private void Btn_MagiCAD_Tariffa_i_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Tariffa_i, "Codice tariffa", Lbl_MagiCAD_Tariffa_Parametro_i, Lbl_MagiCAD_Tariffa_Valore_i, true, "I");
        }

        private void Btn_MagiCAD_Tariffa_t_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Tariffa_t, "Codice tariffa", Lbl_MagiCAD_Tariffa_Parametro_t, Lbl_MagiCAD_Tariffa_Valore_t, true, "T");
        }

        private void Chk_MagiCAD_Desc_Sintetica_i_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Sintetica_i, "Descrizione sintetica", Lbl_MagiCAD_Desc_Sintetica_Parametro_i, Lbl_MagiCAD_Desc_Sintetica_Valore_i, false, "I");
        }

        private void Chk_MagiCAD_Desc_Sintetica_t_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Sintetica_t, "Descrizione sintetica", Lbl_MagiCAD_Desc_Sintetica_Parametro_t, Lbl_MagiCAD_Desc_Sintetica_Valore_t, false, "T");
        }

        private void Btn_MagiCAD_Desc_Sintetica_i_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Sintetica_i, "Descrizione sintetica", Lbl_MagiCAD_Desc_Sintetica_Parametro_i, Lbl_MagiCAD_Desc_Sintetica_Valore_i, true, "I");
        }

        private void Btn_MagiCAD_Desc_Sintetica_t_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Sintetica_t, "Descrizione sintetica", Lbl_MagiCAD_Desc_Sintetica_Parametro_t, Lbl_MagiCAD_Desc_Sintetica_Valore_t, true, "T");
        }

        private void Chk_MagiCAD_Desc_Breve_i_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Breve_i, "Descrizione breve", Lbl_MagiCAD_Desc_Breve_Parametro_i, Lbl_MagiCAD_Desc_Breve_Valore_i, false, "I");
        }

        private void Chk_MagiCAD_Desc_Breve_t_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Breve_t, "Descrizione breve", Lbl_MagiCAD_Desc_Breve_Parametro_t, Lbl_MagiCAD_Desc_Breve_Valore_t, false, "T");
        }

        private void Btn_MagiCAD_Desc_Breve_i_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Breve_i, "Descrizione breve", Lbl_MagiCAD_Desc_Breve_Parametro_i, Lbl_MagiCAD_Desc_Breve_Valore_i, true, "I");
        }

        private void Btn_MagiCAD_Desc_Breve_t_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Breve_t, "Descrizione breve", Lbl_MagiCAD_Desc_Breve_Parametro_t, Lbl_MagiCAD_Desc_Breve_Valore_t, true, "T");
        }

        private void Chk_MagiCAD_Desc_Estesa_i_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Estesa_i, "Descrizione estesa", Lbl_MagiCAD_Desc_Estesa_Parametro_i, Lbl_MagiCAD_Desc_Estesa_Valore_i, false, "I");
        }

        private void Chk_MagiCAD_Desc_Estesa_t_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Estesa_t, "Descrizione estesa", Lbl_MagiCAD_Desc_Estesa_Parametro_t, Lbl_MagiCAD_Desc_Estesa_Valore_t, false, "T");
        }

        private void Btn_MagiCAD_Desc_Estesa_i_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Estesa_i, "Descrizione estesa", Lbl_MagiCAD_Desc_Estesa_Parametro_i, Lbl_MagiCAD_Desc_Estesa_Valore_i, true, "I");
        }

        private void Btn_MagiCAD_Desc_Estesa_t_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Desc_Estesa_t, "Descrizione estesa", Lbl_MagiCAD_Desc_Estesa_Parametro_t, Lbl_MagiCAD_Desc_Estesa_Valore_t, true, "T");
        }

        private void Chk_MagiCAD_Un_Mis_i_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Un_Mis_i, "Unità di misura", Lbl_MagiCAD_Un_Mis_Parametro_i, Lbl_MagiCAD_Un_Mis_Valore_i, false, "I");
        }

        private void Chk_MagiCAD_Un_Mis_t_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Un_Mis_t, "Unità di misura", Lbl_MagiCAD_Un_Mis_Parametro_t, Lbl_MagiCAD_Un_Mis_Valore_t, false, "T");
        }

        private void Btn_MagiCAD_Un_Mis_i_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Un_Mis_i, "Unità di misura", Lbl_MagiCAD_Un_Mis_Parametro_i, Lbl_MagiCAD_Un_Mis_Valore_i, true, "I");
        }

        private void Btn_MagiCAD_Un_Mis_t_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Un_Mis_t, "Unità di misura", Lbl_MagiCAD_Un_Mis_Parametro_t, Lbl_MagiCAD_Un_Mis_Valore_t, true, "T");
        }

        private void Chk_MagiCAD_Importo_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Importo_i, "Importo", Lbl_MagiCAD_Importo_Parametro_i, Lbl_MagiCAD_Importo_Valore_i, false, "I");
        }

        private void Chk_MagiCAD_Importo_t_CheckedChanged(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Importo_t, "Importo", Lbl_MagiCAD_Importo_Parametro_t, Lbl_MagiCAD_Importo_Valore_t, false, "T");
        }

        private void Btn_MagiCAD_Importo_i_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Importo_i, "Importo", Lbl_MagiCAD_Importo_Parametro_i, Lbl_MagiCAD_Importo_Valore_i, true, "I");
        }

        private void Btn_MagiCAD_Importo_t_Click(object sender, EventArgs e)
        {
            Selezione_Param_MagiCAD(Chk_MagiCAD_Importo_t, "Importo", Lbl_MagiCAD_Importo_Parametro_t, Lbl_MagiCAD_Importo_Valore_t, true, "T");
        }

        /// <summary>
        /// La casella (Rileva false) abilita la riga del campo e, tolta, la svuota; spuntata a dialogo
        /// caricato su una riga ancora vuota rileva subito il parametro, come fa il pulsante (Rileva
        /// true): il parametro di istanza ("I") o di tipo ("T") scelto nell'entità MagiCAD selezionata
        /// finisce con il suo valore nelle due etichette.
        /// </summary>
        private void Selezione_Param_MagiCAD(CheckBox Chk, string Campo, Label Lbl_Parametro, Label Lbl_Valore, bool Rileva, string Tipo)
        {
            if (!Rileva)
            {
                // Substring(4) drops the first four characters of the checkbox name, so
                // Chk_MagiCAD_Tariffa_i finds Lbl_MagiCAD_Tariffa_i and Btn_MagiCAD_Tariffa_i.
                // Find with false searches only the checkbox's direct siblings, and a name with no
                // match changes nothing.
                foreach (Control Controllo in Chk.Parent.Controls.Find("Lbl_" + Chk.Name.Substring(4), false)) { Controllo.Enabled = Chk.Checked; }
                foreach (Control Controllo in Chk.Parent.Controls.Find("Btn_" + Chk.Name.Substring(4), false)) { Controllo.Enabled = Chk.Checked; }
                Lbl_Parametro.Enabled = Chk.Checked;
                Lbl_Valore.Enabled = Chk.Checked;
                // Unchecking clears both labels and stops, so a later re-check starts from an
                // empty row.
                if (!Chk.Checked)
                {
                    Lbl_Parametro.Text = "";
                    Lbl_Valore.Text = "";
                    return;
                }
                // From the checkbox, a reading happens only while Flag_Caricamento_Dialogo is true
                // and no parameter is set yet, so re-checking a filled row keeps its parameter.
                // The button path skips this test and always reads.
                if (!Flag_Caricamento_Dialogo || Lbl_Parametro.Text != "") { return; }
            }
            // If zero or several elements are selected, a warning is shown and the labels stay
            // unchanged.
            if (RRD.Revit.UIDoc.Selection.GetElementIds().Count != 1)
            {
                MessageBox.Show(this, "Attenzione!\n\nE' richiesta la selezione di una sola famiglia o entità MEP (Istanza di Revit) 'MagiCAD' da cui rilevare il parametro '" + Campo + "'", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The current parameter name goes in, and the code then reads the result from the
            // ParametroSelezionato and ValoreParametroSelezionato globals. Every "p$" is removed
            // and the text is trimmed, so " p$Codice " becomes "Codice". An empty result leaves
            // both labels as they were.
            RRD_Revit.LeggiParametri(false, Lbl_Parametro.Text, false, true, Tipo == "I", Tipo == "T", false, false, false, "");
            string Parametro = Dichiarazioni_Globali.ParametroSelezionato.Trim().Replace("p$", "").Trim();
            if (Parametro != "")
            {
                Lbl_Parametro.Text = Parametro;
                Lbl_Valore.Text = Dichiarazioni_Globali.ValoreParametroSelezionato;
            }
        }

        private void Tabulazione_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
