/*
 * Validates the measurement-rule form and saves it when the save button is pressed, or closes the
 * form when the button is in close mode. Checks run in a fixed order: exclusive database access,
 * license and trial limits, warnings about measurements shared with other formulas, formula syntax
 * and units, required price-list fields, and a simulated measurement. Any failed check shows a
 * message and returns without saving. Once all pass, the price-list entry is saved through
 * CaricaEpDrop and the formula through rrd.CaricaFormula, then linked to its entities, and the
 * database is written. Finally the form is reset through BtnAnnulla_Click and the rotating file
 * backup is updated.
 */
using BIM;
using KernelDichiarazioni;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : Form
    {
        private void BtnSalva_Click(object sender, EventArgs e)
        {
            // Both close paths clear Loop_Misurazioni before Close, so whatever loop is reading
            // that flag does not reopen the form. A button showing "Chiudi" closes only when
            // EditCydeDor is true. A button showing the localized text Str(2070) always closes.
            if (EditCydeDor == true && BtnSalva.Text == "Chiudi")
            { Dichiarazioni_Globali.Loop_Misurazioni = false; Close(); return; }
            if ( BtnSalva.Text == Kernel_Lingua.cl.Str(2070)) { Dichiarazioni_Globali.Loop_Misurazioni = false; Close(); return; }
            

            // When UsoEsclusivo is false, the database file is open and in use by another user, so
            // every save is refused. This check comes before all other validation.
            if (UsoEsclusivo == false) { MessageBox.Show(this, "In questo istante il file del database è aperto e in uso da un altro utente, non è possibile proseguire in questo istante!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }

            if (CmbTipoEntita.Text.Trim() == "") { MessageBox.Show(this, "Err. 312 - " + Kernel_Lingua.cl.Str(1912), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }

            // Convert.ToInt32 returns 0 when Tag is null. This id indexes TblFrm directly in the
            // checks below and is compared with the formula ids found in TblCmpt.
            int IdFrm_Tag = Convert.ToInt32(TxNomeFrm.Tag);

            // For type 'A', when the combo shows the entry Str(1779), the entity type is taken
            // from the formula already stored at TblFrm[IdFrm_Tag] instead of from the combo.
            if (Tipo == 'A' & (CmbTipoEntita.Text.ToLower().Trim() == Kernel_Lingua.cl.Str(1779).ToLower().Trim()))
            {
                TipoEnt = Dichiarazioni_Globali.TblFrm[IdFrm_Tag].TipoEntita;
            }

            // License checks run only when the product needs authorization. Both failures cancel
            // the form through BtnAnnulla_Click before returning.
            if (IO_BIM.Prodotto_Da_Autorizzare)
            {
                if (!License_Manager.Form_Licenze.VerificaLicenza(Dichiarazioni_Globali.Prg_Path))
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1758), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    BtnAnnulla_Click(null, null);
                    return;
                }

                // A trial license with a positive limit blocks the save when the grid has more
                // visible rows than the limit. For example, with a limit of 10, eleven visible
                // rows stop the save. A limit of 0 means no cap.
                if ((License_Manager.Form_Licenze.TipoUtilizzo == "Trial") && (License_Manager.Form_Licenze.QtaEntitàGestibili > 0) && (GridFormule.Rows.GetRowCount(DataGridViewElementStates.Visible) > License_Manager.Form_Licenze.QtaEntitàGestibili))
                { MessageBox.Show(this, Kernel_Lingua.cl.Str(2020), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); BtnAnnulla_Click(null, null); return; }
            }

            //231119 Avviso condivisione misurazioni altri tipi entità 
            if (Tipo == 'F')
            {
                // Any exception inside this scan ends it silently, and the save continues as if
                // nothing was found.
                try
                {
                    // The upper bound is inclusive, so every slot from 0 through MaxCmpt is
                    // checked. Only rows with a non-null IdEnt whose type and id match the current
                    // entity (case-insensitive) are considered.
                    for (long x = 0; x <= Dichiarazioni_Globali.MaxCmpt; x++)
                    {
                        if (Dichiarazioni_Globali.TblCmpt[x].IdEnt != null && Dichiarazioni_Globali.TblCmpt[x].TipoEnt.Trim().ToLower() == ComboTipoEntita_Tradotta().ToLower() && Dichiarazioni_Globali.TblCmpt[x].IdEnt.ToLower() == lblSpecificaEntita.Text.Trim().ToLower())
                        {
                            long IdFm_Corrente = Dichiarazioni_Globali.TblCmpt[x].IdFrm;
                            // Only links to another formula with a positive id and a stored name
                            // are examined, so the formula being edited does not warn about
                            // itself.
                            if (IdFm_Corrente > 0L && IdFrm_Tag != IdFm_Corrente && Dichiarazioni_Globali.TblFrm[IdFm_Corrente].NomeFrm != null)
                            {
                                string Nm_Corrente = Dichiarazioni_Globali.TblFrm[IdFm_Corrente].NomeFrm.Trim();
                                // IndexOf must be greater than 0, so the "$$I_MEP$" marker counts
                                // only when some name text comes before it.
                                if (Nm_Corrente != "" && Nm_Corrente.IndexOf("$$I_MEP$") > 0)
                                {
                                    // With no MEP selection on this form, one generic question is
                                    // asked. Answering No aborts the whole save. Answering Yes
                                    // sets x past MaxCmpt, so the outer loop ends after this
                                    // iteration.
                                    if (Elenco_Misure_Mep_Selezionate == "")
                                    {
                                        if (MessageBox.Show(this, Kernel_Lingua.cl.Str(2021), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                        {
                                            return;
                                        }
                                        x = Dichiarazioni_Globali.MaxCmpt + 1;
                                    }
                                    else
                                    {
                                        // The selection is split into tokens. Example:
                                        // "$$I_MEP$|Tubo|Curva|$$F_MEP$" becomes "|Tubo|Curva|"
                                        // after the markers are removed, then "Tubo|Curva|" once
                                        // the first character is dropped. The loop then reads
                                        // "Tubo" and then "Curva", each cut at the next "|".
                                        string ElencoC = Elenco_Misure_Mep_Selezionate.Replace("$$I_MEP$", "");
                                        ElencoC = ElencoC.Replace("$$F_MEP$", "").Trim();
                                        ElencoC = ElencoC.Substring(1);
                                        while (ElencoC.Trim() != "")
                                        {
                                            string R = ElencoC.Substring(0, ElencoC.IndexOf("|"));
                                            ElencoC = ElencoC.Substring(ElencoC.IndexOf("|") + 1);
                                            // A token matches when the other formula's name holds
                                            // it wrapped in pipes, as in "|Curva|". The question
                                            // shows that formula's name up to its MEP marker. No
                                            // aborts the save, and Yes ends the outer scan once
                                            // the remaining tokens have been read.
                                            if (R != "" && Nm_Corrente.IndexOf("|" + R + "|") > 0)
                                            {
                                                if (MessageBox.Show(this, Kernel_Lingua.cl.Str(2022) + R  + Kernel_Lingua.cl.Str(2023) + Kernel_Lingua.cl.Str(1002) + ": " + Nm_Corrente.Substring(0, Nm_Corrente.IndexOf("$$I_MEP$")) + Kernel_Lingua.cl.Str(2024), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                                {
                                                    return;
                                                }
                                                x = Dichiarazioni_Globali.MaxCmpt + 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }

            // Verifica_Detrazione_Strato gets the final say on the layer-deduction setting; a
            // false result stops the save.
            if (!Verifica_Detrazione_Strato(false)) { return; }

            // @SUME and @INT may not appear together in any single formula field. Vr collects the
            // result over all four fields so that one message is shown.
            bool Vr = false;

            string StrTmp = TxParUg.Text.Trim().ToUpper();
            if (StrTmp.Contains("@SUME") && StrTmp.Contains("@INT")) { Vr = true; }
            StrTmp = TxHPeso.Text.Trim().ToUpper();
            if (StrTmp.Contains("@SUME") && StrTmp.Contains("@INT")) { Vr = true; }
            StrTmp = TxLarghezza.Text.Trim().ToUpper();
            if (StrTmp.Contains("@SUME") && StrTmp.Contains("@INT")) { Vr = true; }
            StrTmp = TxLunghezza.Text.Trim().ToUpper();
            if (StrTmp.Contains("@SUME") && StrTmp.Contains("@INT")) { Vr = true; }
            if (Vr) { MessageBox.Show(this, Kernel_Lingua.cl.Str(5041), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }

            //Verifica correttezza parantesi
            StrTmp = TxParUg.Text.Trim();
            int NrP = 0;
            // Only the counts of opening and closing round brackets are compared, per field, each
            // with its own message. An empty field is skipped.
            if (StrTmp != "") { int AptVir = StrTmp.Count(f => f == '('); NrP = StrTmp.Count(f => f == ')'); if (AptVir != NrP) { MessageBox.Show(this, Kernel_Lingua.cl.Str(5042), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; } }
            StrTmp = TxLarghezza.Text.Trim();
            NrP = 0;
            if (StrTmp != "") { int AptVir = StrTmp.Count(f => f == '('); NrP = StrTmp.Count(f => f == ')'); if (AptVir != NrP) { MessageBox.Show(this, Kernel_Lingua.cl.Str(5043), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; } }
            StrTmp = TxLunghezza.Text.Trim();
            NrP = 0;
            if (StrTmp != "") { int AptVir = StrTmp.Count(f => f == '('); NrP = StrTmp.Count(f => f == ')'); if (AptVir != NrP) { MessageBox.Show(this, Kernel_Lingua.cl.Str(5044), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; } }
            StrTmp = TxHPeso.Text.Trim();
            NrP = 0;
            if (StrTmp != "") { int AptVir = StrTmp.Count(f => f == '('); NrP = StrTmp.Count(f => f == ')'); if (AptVir != NrP) { MessageBox.Show(this, Kernel_Lingua.cl.Str(5045), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; } }
            //Verifica correttezza parantesi condizioni
            StrTmp = TxParUg.Text.Trim();
            NrP = 0;
            // The same count comparison is repeated for square brackets, which enclose conditions.
            if (StrTmp != "") { int AptVir = StrTmp.Count(f => f == '['); NrP = StrTmp.Count(f => f == ']'); if (AptVir != NrP) { MessageBox.Show(this, Kernel_Lingua.cl.Str(5046), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; } }
            StrTmp = TxLarghezza.Text.Trim();
            NrP = 0;
            if (StrTmp != "") { int AptVir = StrTmp.Count(f => f == '['); NrP = StrTmp.Count(f => f == ']'); if (AptVir != NrP) { MessageBox.Show(this, Kernel_Lingua.cl.Str(5047), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; } }
            StrTmp = TxLunghezza.Text.Trim();
            NrP = 0;
            if (StrTmp != "") { int AptVir = StrTmp.Count(f => f == '['); NrP = StrTmp.Count(f => f == ']'); if (AptVir != NrP) { MessageBox.Show(this, Kernel_Lingua.cl.Str(5048), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; } }
            StrTmp = TxHPeso.Text.Trim();
            NrP = 0;
            if (StrTmp != "") { int AptVir = StrTmp.Count(f => f == '['); NrP = StrTmp.Count(f => f == ']'); if (AptVir != NrP) { MessageBox.Show(this, Kernel_Lingua.cl.Str(5048), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); return; } }

            if (!Dichiarazioni_Globali.Elemento_IFC)
            {
                // Outside IFC elements, a ($area$ reference in the parts field requires one of the
                // listed area units, compared case-insensitively. For example, "($area$)*2" with
                // unit "ml" is refused.
                if (TxParUg.Text.ToLower().IndexOf("($area$") > -1 && TxUnMis.Text.ToLower() != "m2" & TxUnMis.Text.ToLower() != "mm2" & TxUnMis.Text.ToLower() != "cm2" & TxUnMis.Text.ToLower() != "mq" & TxUnMis.Text.ToLower() != "m²" & TxUnMis.Text.ToLower() != "dm²")
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1908) + TxUnMis.Text + Kernel_Lingua.cl.Str(1909), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // The same rule applies to volume: ($vol$ needs one of the listed cubic units.
                if (TxParUg.Text.ToLower().IndexOf("($vol$") > -1 && TxUnMis.Text.ToLower() != "m3" & TxUnMis.Text.ToLower() != "mm3" & TxUnMis.Text.ToLower() != "cm3" & TxUnMis.Text.ToLower() != "mc" & TxUnMis.Text.ToLower() != "m³" & TxUnMis.Text.ToLower() != "dm³")
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1910) + TxUnMis.Text + Kernel_Lingua.cl.Str(1911), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            // Err. 312 Se si è entrati con la modalità di sola modifica del nome! non è possibile salvare
            if (lblSpecificaEntita.Text.Trim().ToLower() == Kernel_Lingua.cl.Str(546).Trim().ToLower())
            {
                // This uses the same error text as the empty entity-type check at the top.
                MessageBox.Show(this, "Err. 312 - " + Kernel_Lingua.cl.Str(1912), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Multirigo is later set true for this same combo value. In that mode, totals (@SUM,
            // which also matches @SUME, or @COUNT) trigger a confirmation. In the other mode, the
            // absence of totals triggers one. Answering No cancels the save.
            if (CmbMultirigo.Text == Kernel_Lingua.cl.Str(1761)) // Singolo portale
            {
                bool Presenza_Totali = false;
                if ((TxHPeso.Text.ToUpper().IndexOf("@SUM") > -1)) { Presenza_Totali = true; }
                if ((TxLarghezza.Text.ToUpper().IndexOf("@SUM") > -1)) { Presenza_Totali = true; }
                if ((TxLunghezza.Text.ToUpper().IndexOf("@SUM") > -1)) { Presenza_Totali = true; }
                if ((TxParUg.Text.ToUpper().IndexOf("@SUM") > -1)) { Presenza_Totali = true; }

                if ((TxHPeso.Text.ToUpper().IndexOf("@COUNT") > -1)) { Presenza_Totali = true; }
                if ((TxLarghezza.Text.ToUpper().IndexOf("@COUNT") > -1)) { Presenza_Totali = true; }
                if ((TxLunghezza.Text.ToUpper().IndexOf("@COUNT") > -1)) { Presenza_Totali = true; }
                if ((TxParUg.Text.ToUpper().IndexOf("@COUNT") > -1)) { Presenza_Totali = true; }

                if (Presenza_Totali == true)
                {
                    if (MessageBox.Show(this, Kernel_Lingua.cl.Str(1913), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }
                }
            }
            else
            {
                bool tot_abilitato = true;

                if ((TxHPeso.Text.ToUpper().IndexOf("@SUM") > -1)) { tot_abilitato = false; }
                if ((TxLarghezza.Text.ToUpper().IndexOf("@SUM") > -1)) { tot_abilitato = false; }
                if ((TxLunghezza.Text.ToUpper().IndexOf("@SUM") > -1)) { tot_abilitato = false; }
                if ((TxParUg.Text.ToUpper().IndexOf("@SUM") > -1)) { tot_abilitato = false; }

                if ((TxParUg.Text.ToUpper().IndexOf("@COUNT") > -1)) { tot_abilitato = false; }
                if ((TxHPeso.Text.ToUpper().IndexOf("@COUNT") > -1)) { tot_abilitato = false; }
                if ((TxLarghezza.Text.ToUpper().IndexOf("@COUNT") > -1)) { tot_abilitato = false; }
                if ((TxLunghezza.Text.ToUpper().IndexOf("@COUNT") > -1)) { tot_abilitato = false; }

                if (tot_abilitato == true)
                {
                    if (MessageBox.Show(this, Kernel_Lingua.cl.Str(1914), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }
                }
            }

            if (TxIntestazione.Text.Trim() != "")
            {
                string StrTmpEx = TxIntestazione.Text.Trim();
                // The message is informational only and does not stop the save. It appears when
                // the header contains "$" but none of the five allowed tokens. "Muro $Lung$"
                // triggers it, while "$NTip$ $Lung$" does not, because one allowed token is enough
                // to skip it.
                if (StrTmpEx.Contains("$") && (StrTmpEx.Contains("$NTip$") == false) && (StrTmpEx.Contains("$NomeFam$") == false) && (StrTmpEx.Contains("$NmMs$") == false) && (StrTmpEx.Contains("$NtMs$") == false) && (StrTmpEx.Contains("$$p$") == false))
                {
                    MessageBox.Show(this, "Il campo 'Primo rigo condiviso' essendo condiviso tra più misurazioni non può fare riferimento a singoli parametri di istanza quali (a titolo di esempio):" + "\n" + "\n" + "   $Lung$, $Larg$, $H$, $Area$, $Volume$, ecc, ecc" + "\n" + "\n" + "Questa misurazione sarà archiviata e salvata correttamente ma si consiglia di valutarne attentamente la sua configurazione!" + "\n" + "\n" + "Questo 'Primo rigo condiviso' nei futuri computi generati potrebbe contenere valori fuorvianti e riferiti a una sola entità tra quelle successivamente incluse nel computo." + "\n" + "\n" + "La misurazione è stata salvata ed è possibile proseguire comunque.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (Tipo != 'A')
            {
                // For every type except 'A', each field holding a "$$p$" reference goes through
                // Verifica_Parametro_Doppio with its field label. The result does not stop the
                // save here.
                if (TxDescrizione.Text.Trim().Contains("$$p$")) { Verifica_Parametro_Doppio(TxDescrizione.Text, "Descrizione"); }
                if (TxParUg.Text.Trim().Contains("$$p$")) { Verifica_Parametro_Doppio(TxParUg.Text, "Parti uguali"); }
                if (TxLunghezza.Text.Trim().Contains("$$p$")) { Verifica_Parametro_Doppio(TxLunghezza.Text, "Lunghezza"); }
                if (TxLarghezza.Text.Trim().Contains("$$p$")) { Verifica_Parametro_Doppio(TxLarghezza.Text, "Larghezza"); }
                if (TxHPeso.Text.Trim().Contains("$$p$")) { Verifica_Parametro_Doppio(TxHPeso.Text, "H/Peso"); }
            }

            TipoMenu = "Standard";
            if (TxNomeFrm.Text.Trim() != "")
            {
                // A name that starts with the Confronto_Ep_Strati prefix (case-insensitive) and is
                // longer than it switches TipoMenu to Str(1775). In that mode the parts formula
                // check is skipped, TipoEnt is replaced by "Materiali" unless Corp_Oper applies,
                // and the entity links made for types 'F' and 'E' are skipped.
                if (TxNomeFrm.Text.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && TxNomeFrm.Text.Substring(0, (Kernel_Lingua.cl.Confronto_Ep_Strati.Length)).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                {
                    TipoMenu = Kernel_Lingua.cl.Str(1775);
                    string Tp_Tmp = TxParUg.Text;
                    TxParUg.Text = Rimuovi_Spazi(Tp_Tmp);
                }
            }

            // Tariff code, short description and unit are required, and the price must pass
            // rrd.IsNumeric. Each failure returns with a warning.
            if (TxTariffa.Text.Trim() == "")
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1920), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (TxDescSintetica.Text.Trim() == "")
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1921), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (TxUnMis.Text.Trim() == "")
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1922), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!rrd.IsNumeric(TxPrezzo.Text.Trim()))
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1922), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When all four formula fields are empty, the warning appears only if
            // AutoCAD.Codice_Art is empty. Codice_Art is cleared in either case, and the save
            // continues.
            if (TxParUg.Text.Trim() == "" && TxLarghezza.Text.Trim() == "" && TxLunghezza.Text.Trim() == "" && TxHPeso.Text.Trim() == "")
            {
                if (AutoCAD.Codice_Art == "")
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(2060), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                AutoCAD.Codice_Art = ""; 
            }

            // Verifica gli errori di sintassi: Segnala una specifica finestra di dialogo
            if (MenuVarStrip.Items.Count == 0) { MenuVarStrip_Popup(sender, e); }

            string Messaggio_E_1 = Environment.NewLine + Environment.NewLine + "  '+' , '-' , '*' , '/'  , '^'  ,  '('  , '[' , ']'  , ')'";

            int Seq_Errato = 0;

            if (TipoMenu != Kernel_Lingua.cl.Str(1775))
            {
                string StrTp = TxParUg.Text;
                TxParUg.Text = Rimuovi_Spazi(StrTp);
                // Test_Formula returns 0 when the formula is accepted. A positive value is used as
                // the caret position, so the offending character is selected in the field. Spaces
                // are removed first so that this position matches the text the user sees
                // afterwards.
                Seq_Errato = Test_Formula(TxParUg.Text.Trim());
                if (Seq_Errato > 0)
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1926) + " " + Kernel_Lingua.cl.Str(1925) + Messaggio_E_1 + "\n\nAccertarsi anche che il campo contenga almeno un valore numerico o in alternativa un parametro valorizzato.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TxParUg.Focus(); TxParUg.SelectionStart = Seq_Errato; TxParUg.SelectionLength = 1;
                    return;
                }
            }

            // For a deduction sign (compared case-insensitively) on a tariff that
            // VerificaDetrazione accepts, length and width are not tested and keep their spaces.
            // The height/weight field is tested in every case.
            if (CmbSegno.Text.ToUpper() == Kernel_Lingua.cl.Str(1760).ToUpper() && Dichiarazioni_Globali.VerificaDetrazione(TxTariffa.Text))
            {
                Seq_Errato = 0;
            }
            else
            {
                string StrEricam = TxLunghezza.Text; TxLunghezza.Text = Rimuovi_Spazi(StrEricam);
                Seq_Errato = Test_Formula(TxLunghezza.Text.Trim());
                if (Seq_Errato > 0)
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1927) + " " + Kernel_Lingua.cl.Str(1925) + Messaggio_E_1 + "\n\nAccertarsi anche che il campo contenga almeno un valore numerico o in alternativa un parametro valorizzato.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TxLunghezza.Focus(); TxLunghezza.SelectionStart = Seq_Errato; TxLunghezza.SelectionLength = 1;
                    return;
                }

                StrEricam = TxLarghezza.Text; TxLarghezza.Text = Rimuovi_Spazi(StrEricam);
                Seq_Errato = Test_Formula(TxLarghezza.Text.Trim());
                if ((Seq_Errato > 0))
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1928) + " " + Kernel_Lingua.cl.Str(1925) + Messaggio_E_1 + "\n\nAccertarsi anche che il campo contenga almeno un valore numerico o in alternativa un parametro valorizzato.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    TxLarghezza.Focus(); TxLarghezza.SelectionStart = Seq_Errato; TxLarghezza.SelectionLength = 1;
                    return;
                }
            }

            string StrHPeso = TxHPeso.Text; TxHPeso.Text = Rimuovi_Spazi(StrHPeso);
            Seq_Errato = Test_Formula(TxHPeso.Text.Trim());
            if ((Seq_Errato > 0))
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1929) + " " + Kernel_Lingua.cl.Str(1925) + Messaggio_E_1 + "\n\nAccertarsi anche che il campo contenga almeno un valore numerico o in alternativa un parametro valorizzato.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TxHPeso.Focus(); TxHPeso.SelectionStart = Seq_Errato; TxHPeso.SelectionLength = 1;
                return; 
            }

            // Simulata selezione di un elemento per verificare il risultato del parametro impostato
            Dichiarazioni_Globali.TestMisurazioneUtente = false;
            // The simulation flag is cleared first, then a single measurement is simulated. The
            // simulation name is cleared whether the test passes or fails.
            if (!TestSingolaMisurazione()) 
            { KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula = ""; return; }
            KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula = "";
            

            // Elenco dati da associare all'archivio delle misurazioni
            string Da_Dcl = "<Tariffa>" + TxTariffa.Text.Trim() + "</Tariffa>";
            // Fields are wrapped in tags as typed, trimmed but not otherwise changed, and this
            // string becomes the price-list record handed to CaricaEpDrop.
            Da_Dcl = Da_Dcl + "<DesRidotta>" + TxDescSintetica.Text.Trim() + "</DesRidotta>";
            Da_Dcl = Da_Dcl + "<DesBreve>" + TxDescBreve.Text.Trim() + "</DesBreve>";
            Da_Dcl = Da_Dcl + "<DesEstesa>" + TxDescEstesa.Text.Trim() + "</DesEstesa>";
            Da_Dcl = Da_Dcl + "<UnMisura>" + TxUnMis.Text.Trim() + "</UnMisura>";
            Da_Dcl = Da_Dcl + "<Prezzo1>" + TxPrezzo.Text.Trim() + "</Prezzo1>";

            // Salva Aggiungi --> Aggiunta dati alla tabella Misurazioni Base
            long IdEP = -1;
            string Tariffa_Precedente = "";
            // When editing, the tariff of the price-list entry already linked to the formula is
            // passed as the third argument. New records, or records without a previous tariff,
            // pass "". Tariffa_Precedente is read again below to detect a changed tariff.
            if (FlModifica == true)
            {
                if (IdFrm_Tag > -1)
                {
                    long ID__EP = -1;
                    ID__EP = Dichiarazioni_Globali.TblFrm[IdFrm_Tag].IdEP;
                    if (ID__EP > -1)
                    {
                        Tariffa_Precedente = Dichiarazioni_Globali.TblEP[ID__EP].Tariffa.Trim();
                        if (Tariffa_Precedente != "")
                        { IdEP = Dichiarazioni_Globali.CaricaEpDrop(Da_Dcl, this, Tariffa_Precedente); }
                        else
                        { IdEP = Dichiarazioni_Globali.CaricaEpDrop(Da_Dcl, this, ""); }
                    }
                    else
                    { IdEP = Dichiarazioni_Globali.CaricaEpDrop(Da_Dcl, this, ""); }
                }
                else
                {
                    IdEP = Dichiarazioni_Globali.CaricaEpDrop(Da_Dcl, this, "");
                }
            }
            else
            {
                IdEP = Dichiarazioni_Globali.CaricaEpDrop(Da_Dcl, this, "");
            }

            // Segnala con un messaggio che vi è stato un errore con la registrazione della voce EP
            if (IdEP == -1)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1930), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Chiudi griglia dettaglio misurazioni parametriche
            if (BtnIngrandisci.Text == "R")
            { BtnIngrandisci_Click(null, null); }

            if (BtnIngrandisciIntestazione.Text == "R")
            { BtnIngrandisciIntestazione_Click(null, null); }

           

            // Type 'M' always builds a Global name from the prefix and IdEnt. Other types fall
            // back to "Frm-AR-" plus the tariff when the name is empty.
            if (Tipo == 'M')
            {
               
                TxNomeFrm.Text = Kernel_Lingua.cl.Confronto_Ep_Strati + IdEnt + "$) (Global)";  
                StrTmp = TxNomeFrm.Text.Trim();
            }
            else
            { if (TxNomeFrm.Text.Trim() == "") { StrTmp = "Frm-AR-" + TxTariffa.Text.Trim(); } else { StrTmp = TxNomeFrm.Text.Trim(); } }

            // A MEP selection takes precedence over a value range. Only one of them is appended to
            // the stored name, and the tooltip is refreshed after it.
            if (Elenco_Misure_Mep_Selezionate != "")
            { 
                StrTmp = StrTmp + Elenco_Misure_Mep_Selezionate;
                Aggiorna_Tool_Tip();
            }
            else
            {
                if (Range_Valori_Selezionati != "")
                {
                    StrTmp = StrTmp + Range_Valori_Selezionati;
                    Aggiorna_Tool_Tip();
                }
            }

            // Solo se esistente viene assunto l'ID della misurazione a cui è legato per l'aggiornamento
            long IdFrm = -1;
            if (FlModifica == true)
            {
                // When editing, a missing or non-positive form id stops the save, because
                // CaricaFormula must receive the id of the record to update.
                if (Convert.ToInt32(TxNomeFrm.Tag) <= 0)
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1931), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                IdFrm = Convert.ToInt32(TxNomeFrm.Tag);

                // Changing the linked entry or the tariff text (an exact comparison) asks for
                // confirmation. Existing entry fields are overwritten only when the old tariff
                // differs ignoring case and spaces. For example, "A.01" becoming "a.01 " shows the
                // question but does not overwrite.
                if (((IdEP != Dichiarazioni_Globali.TblFrm[rrd.TrovaITblFrm(IdFrm)].IdEP) || (Tariffa_Precedente != TxTariffa.Text)))
                {
                    string StrCrt = Kernel_Lingua.cl.Str(1932).ToUpper();
                    StrCrt = StrCrt + "!!" + Environment.NewLine + Environment.NewLine;

                    StrCrt = StrCrt + Kernel_Lingua.cl.Str(1933) + Environment.NewLine + Environment.NewLine;
                    StrCrt = StrCrt + Kernel_Lingua.cl.Str(1934) + Environment.NewLine + Environment.NewLine;
                    StrCrt = StrCrt + Kernel_Lingua.cl.Str(1935).ToUpper() + Environment.NewLine + Environment.NewLine;
                    StrCrt = StrCrt + Kernel_Lingua.cl.Str(1936);
                    if (MessageBox.Show(this, StrCrt, Kernel_Lingua.cl.Str(100), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }

                    if ((Tariffa_Precedente.Trim() != "") && (Tariffa_Precedente.Trim().ToLower() != TxTariffa.Text.Trim().ToLower()))
                    {
                        Dichiarazioni_Globali.TblEP[IdEP].Tariffa = TxTariffa.Text.Trim();
                        Dichiarazioni_Globali.TblEP[IdEP].DesSintetica = TxDescSintetica.Text.Trim();
                        Dichiarazioni_Globali.TblEP[IdEP].DesEstesa = TxDescEstesa.Text.Trim();
                        Dichiarazioni_Globali.TblEP[IdEP].DesBreve = TxDescBreve.Text.Trim();
                        Dichiarazioni_Globali.TblEP[IdEP].UnMisura = TxUnMis.Text.Trim();
                        Dichiarazioni_Globali.TblEP[IdEP].Prezzo1 = TxPrezzo.Text.Trim();
                    }
                }
            }

            bool Segno = false;
            bool Multirigo = false;
            bool Detrazione_Strato = false;

            // These flags are derived from exact text matches with the localized combo entries.
            // The deduction check earlier ignored case, while this one does not.
            if (ChkDetrazione_Strato.Checked) { Detrazione_Strato = true; }
            if (CmbSegno.Text == Kernel_Lingua.cl.Str(1760)) { Segno = true; }
            if (CmbMultirigo.Text == Kernel_Lingua.cl.Str(1761)) { Multirigo = true; }

            string StrCategoria = "C";
            if (rbCostruzioni.Checked != true) { StrCategoria = "D"; }
            // Category string example: construction selected, super "S1", category "C2", empty sub
            // and WBS "1.2" give "C$S1$C2$$1.2". "D" replaces "C" when rbCostruzioni is unchecked.
            StrCategoria = StrCategoria + "$" + CmbSuperCategorie.Text.Trim() + "$" + CmbCategorie.Text.Trim() + "$" + CmbSubCategorie.Text.Trim() + "$" + txWBS.Text.Trim();

            bool Corp_Oper = false;
            // Corp_Oper holds only when the name contains both the Str(1784) text and the
            // comparison prefix. It makes a Str(1775) name save with its real entity type.
            if (StrTmp.Contains(Kernel_Lingua.cl.Str(1784)) && StrTmp.Contains(Kernel_Lingua.cl.Confronto_Ep_Strati)) { Corp_Oper = true; }

            int Sintesi_Parz = 0;
            // Sintesi_Parz is 1 when rbCorpo is checked and 0 otherwise.
            if (rbCorpo.Checked) { Sintesi_Parz = 1; }

            // Salva solo se si è in modalità [E] o [C] ma non per la costruzione di una sintesi corpo d'opera
            if (TipoMenu != Kernel_Lingua.cl.Str(1775) || Corp_Oper == true)
            { IdFrm = rrd.CaricaFormula(IdFrm, IdEP, StrTmp, TxNoteFrm.Text.Trim(), TxDescrizione.Text.Trim(), TxParUg.Text.Trim(), TxLunghezza.Text.Trim(), TxCondizioni.Text.Trim(), TxLarghezza.Text.Trim(), TxHPeso.Text.Trim(), Segno, Multirigo, TipoEnt, StrCategoria, TxIntestazione.Text.Trim(), Detrazione_Strato, Sintesi_Parz); }
            else
            { IdFrm = rrd.CaricaFormula(IdFrm, IdEP, StrTmp, TxNoteFrm.Text.Trim(), TxDescrizione.Text.Trim(), TxParUg.Text.Trim(), TxLunghezza.Text.Trim(), TxCondizioni.Text.Trim(), TxLarghezza.Text.Trim(), TxHPeso.Text.Trim(), Segno, Multirigo, "Materiali", StrCategoria, TxIntestazione.Text.Trim(), Detrazione_Strato, Sintesi_Parz); }

            // Segnala con un messaggio che vi è stato un errore con la registrazione del valore numerico EP
            if (IdFrm == -1)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1937), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Scans grid rows from index 1 for the saved id. A match pushes i past the row count
            // to leave the loop, and any exception from cell access ends the scan.
            int Qta_Tmp = GridFormule.Rows.Count;

            int i = 1;
            try
            {
                while (i < Qta_Tmp)
                {
                    if (GridFormule[IDX_COL_IDFRM, i].Value != null && GridFormule[IDX_COL_IDFRM, i].Value.ToString() == IdFrm.ToString())
                    { i = Qta_Tmp + 1; }
                    i = i + 1;
                }
            }
            catch { }

            if (TipoMenu != Kernel_Lingua.cl.Str(1775))
            {
                // Type 'F' links the trimmed hidden entity label directly. A failed link shows a
                // message but does not stop the save.
                if (Tipo == 'F') // Aggiunta riga entità su tabella base Compt.
                {
                    string IdEntita = lblSpecificaEntita_Nascosta.Text.Trim();
                    if (!rrd.AssociaEntFrm(Tipo.ToString(), IdEntita, IdFrm, ComboTipoEntita_Tradotta(), Numero_Progressivo_Configurato))
                    { MessageBox.Show(this, Kernel_Lingua.cl.Str(1938), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); }
                }
                else if (Tipo == 'E')// Aggiunta riga entità su tabella base Compt.
                {
                    // For type 'E' with several selected instances, an empty id is passed.
                    // Otherwise the first four characters of the label are dropped, so " ID: 42"
                    // becomes " 42" and then "42". Afterwards the first multiple instance becomes
                    // IdEnt and the label is rewritten in that same " ID: " form.
                    string IdEntita = "";
                    if (Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple.Length != 0)
                    { IdEntita = ""; }
                    else
                    { IdEntita = lblSpecificaEntita_Nascosta.Text.Substring(4).Trim(); }

                    // Esiste la possibilità di selezionare un elemento ma non venga collegata nessuna misurazione (20-07-2020)
                    if (!rrd.AssociaEntFrm(Tipo.ToString(), IdEntita, IdFrm, ComboTipoEntita_Tradotta(), Numero_Progressivo_Configurato))
                    { MessageBox.Show(this, Kernel_Lingua.cl.Str(1939), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); }


                    if (Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple.Length != 0)
                    { IdEnt = Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple[0]; lblSpecificaEntita_Nascosta.Text = " ID: " + IdEnt; }
                }
            }

            // This second link to the comparison surface runs only for a Str(1775) name or for
            // type 'M', and only when the name field is disabled and starts with the prefix. Names
            // containing "(Global)" are not linked.
            if (TipoMenu == Kernel_Lingua.cl.Str(1775) || Tipo == 'M')
            {
                try
                {
                    string StrTmp_D = TxNomeFrm.Text.Trim();

                    // Ricostruisce il percorso alla superficie vuoto nel caso specifico di una misurazioni di aperture di strati
                    if ((StrTmp_D == "") && (Tipo == 'M') && (!TxNomeFrm.Enabled))
                    {
                        TxNomeFrm.Text = Kernel_Lingua.cl.Confronto_Ep_Strati + IdEnt + "$) (Global)"; 
                        lblSpecificaEntita_Nascosta.Text = " ID: " + IdEnt;
                        StrTmp_D = TxNomeFrm.Text.Trim();
                    }

                    if (StrTmp_D != "" && !TxNomeFrm.Enabled && StrTmp_D.Length > (Kernel_Lingua.cl.Confronto_Ep_Strati.Length) && StrTmp_D.Substring(0, (Kernel_Lingua.cl.Confronto_Ep_Strati.Length)).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                    {
                        string StrTmp_1 = lblSpecificaEntita_Nascosta.Text.Trim();
                        if (Tipo == 'E' || Tipo == 'M')
                        {
                            // The trimmed text " ID: 42" gives "ID: 42", which contains "ID: ", so
                            // four characters are cut from the untrimmed label, leaving "42".
                            if ((StrTmp_1.IndexOf("ID: ") > -1))
                            { StrTmp_1 = lblSpecificaEntita_Nascosta.Text.Substring(4).Trim(); }
                        }

                        // Associa la misurazione anche alla superfice di confronto sulla tabella Compt.
                        if (!StrTmp_D.Contains("(Global)") && !rrd.AssociaEntFrm(Tipo.ToString(), StrTmp_1, IdFrm, ComboTipoEntita_Tradotta(), Numero_Progressivo_Configurato))
                        { MessageBox.Show(this, Kernel_Lingua.cl.Str(1938), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop); }
                    }
                }
                catch (Exception PippoIdK)
                { MessageBox.Show(this, Kernel_Lingua.cl.Str(1940) + Environment.NewLine + Environment.NewLine + PippoIdK.Message, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }

            // Backup del rrf corrente dopo N salvataggi delle misurazioni e dei criteri (salvataggi avvenuti con successo)
            if (Dichiarazioni_Globali.Backup_rrf_Salva)
            {
                // Salvataggio avvenuto e aggiornamento contatore dei salvataggi
                KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti++;
                // The counter counts successful saves. With a threshold of 5, the sixth save makes
                // a backup, reports 5 saves, and sets the counter back to 0.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti > Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi))
                {
                    // Verifica File Esistente, numera e copia il file corrente rrf
                    try
                    {
                        int QtaBkp = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Backup);
                        string StrNomeFileCorrente = KernelDichiarazioni.Dichiarazioni_Globali.File_RRF_Corrente;
                        // The whole path is lowercased and ".rrf" is removed, so "C:\P\Job.RRF"
                        // gives the base "c:\p\job", and backups are named like
                        // "c:\p\job.rrf_1.Bak".
                        StrNomeFileCorrente = StrNomeFileCorrente.ToLower().Replace("." + "rrf".ToLower(), "");
                        string StrExtB = ".Bak";

                        // Sposta e riordina i file esistenti (se esistenti)
                        // Da File3 a File4, Da File2 a File3 , Da File1 a File2
                        while (QtaBkp > 1)
                        {
                            // Rotation runs from the highest slot down. With 3 backups, _2 is
                            // copied onto _3, then _1 onto _2, and the current file then becomes
                            // _1. Copy failures for single slots are ignored.
                            if (System.IO.File.Exists(StrNomeFileCorrente + ".rrf_" + (QtaBkp - 1).ToString() + StrExtB))
                            {
                                try { System.IO.File.Copy(StrNomeFileCorrente + ".rrf_" + (QtaBkp - 1).ToString() + StrExtB, StrNomeFileCorrente + ".rrf_" + QtaBkp.ToString() + StrExtB, true); } catch { }
                            }
                            QtaBkp--;
                        }

                        // Copia il file corrente (che esiste sicuramente dal momento stesso del primo salvataggio)
                        if (System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.File_RRF_Corrente))
                        {
                            try { System.IO.File.Copy(KernelDichiarazioni.Dichiarazioni_Globali.File_RRF_Corrente, StrNomeFileCorrente + ".rrf_1" + StrExtB, true); } catch { }
                        }

                        if (KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Avviso)
                        { MessageBox.Show(this, "Sono stati eseguiti " + (KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti - 1).ToString() + " salvataggi dei criteri di computazione ed è stata eseguita una copia di backup del file Rrf relativo al progetto corrente.\n\nNel dialogo 'Preferenze, Opzioni e Lingua' della applicazione è possibile personalizzare questa funzionalità, configurare l'intervallo di salvataggi tra ciascun 'Backup', configurare la quantità di backup cronologici da archiviare ed eventualmente disattivarla.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information); }
                    }
                    catch (Exception eserr)
                    { MessageBox.Show(this, "Attenzione!" + "\n\n" + "Non è stato possibile eseguire la copia di Backup e di sicurezza del file Rrf." + "\n\n" + "Dettaglio dell'errore:" + "\n\n" + eserr.Message.ToString() + "\n\n" + "Si potrà proseguire nell'impiego dell'applicazione ma si consiglia di contattare l'assistenza SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning); }

                    // The counter is reset even when the backup failed, so the next attempt waits
                    // for another full interval.
                    KernelDichiarazioni.Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti = 0;
                    Application.DoEvents();
                }
            }

            // Se la misurazione è di tipo Magicad (ovvero selezionata tramite una stringa nel form 'Autocad') associo questa condizione sulla misurazione stessa
            if (Dichiarazioni_Globali.MisurazioneMagiCAD) { Dichiarazioni_Globali.TblEP[IdEP].TipoFormato = "1"; } else { Dichiarazioni_Globali.TblEP[IdEP].TipoFormato = ""; }
            Dichiarazioni_Globali.MisurazioneMagiCAD = false; // Annulla in ogni caso la variabile per le misurazioni successive

            // Scrivi Database
            Dichiarazioni_Globali.ScriviDatabase("F");

            BtnAnnulla_Click(sender, e); // Chiamata come se si annullasse l'operazione, pulisce i dati e prepara l'ambiente per il successivo nuovo inserimento

            // Type 'A' unlocks the entity-type combo again once the form has been reset.
            if (Tipo == 'A') { CmbTipoEntita.Enabled = true; }

            // Se la tipologia di elemento è una di quelle porta o finestra viene verificata la regola detrazione e in funzione di questa configurato il pulsante
            if (CmbTipoEntita.Text.Trim().ToLower() == "finestre" || CmbTipoEntita.Text.Trim().ToLower() == "windows" || CmbTipoEntita.Text.Trim().ToLower() == "ventanas" || CmbTipoEntita.Text.Trim().ToLower() == "fenster" || CmbTipoEntita.Text.Trim().ToLower() == "porte" || CmbTipoEntita.Text.Trim().ToLower() == "doors" || CmbTipoEntita.Text.Trim().ToLower() == "puertas" || CmbTipoEntita.Text.Trim().ToLower() == "türen" || CmbTipoEntita.Text.Trim().ToLower() == "portes" || CmbTipoEntita.Text.Trim().ToLower() == "fenêtres" || CmbTipoEntita.Text.Trim().ToLower() == "aperture" || CmbTipoEntita.Text.Trim().ToLower().Contains("apertura"))
            {
                if (Dichiarazioni_Globali.VerificaDetrazione(TxTariffa.Text)) { BtnDetrazione.Text = Kernel_Lingua.cl.Str(1824); } else { BtnDetrazione.Text = Kernel_Lingua.cl.Str(1825); }
                BtnDetrazione.Enabled = true;
                BtnDetrazione.Visible = true;
            }
            else
            {
                BtnDetrazione.Enabled = false;
                BtnDetrazione.Visible = false;
                ChkDetrazione_Strato.Visible = true;
            }
            // The layer-deduction checkbox stays enabled only for wall types. "Wände" is compared
            // as written, while the other names are compared in uppercase.
            if (CmbTipoEntita.Text.Trim().ToUpper() != "MURI" && CmbTipoEntita.Text.Trim().ToUpper() != "MUROS" && CmbTipoEntita.Text.Trim().ToUpper() != "WALLS" && CmbTipoEntita.Text.Trim() != "Wände" && CmbTipoEntita.Text.Trim().ToUpper() != "MURS") { ChkDetrazione_Strato.Enabled = false; }

            // Rilettura del criterio di ordinamento con cui eventualmente il computo metrico verrà salvato nel file Excel
            Leggi_Criterio_Ordinamento();

            return;
        }
    }
}
