/*
 * Handles sharing and duplicating measurement formulas from this form, keeps the MEP and condition
 * tooltips current, and locks the formula-name box for some names. The share/duplicate method runs
 * a modal dialog and then reads the list of formula ids that
 * `Dichiarazioni_Globali.ElencoFormuleCondivise` holds afterwards. It links each id to the current
 * family or entity through `rrd.AssociaEntFrm`, writes the database and reloads and filters the
 * grid. The tooltip refresh reads `Elenco_Misure_Mep_Selezionate` and `TxCondizioni`, and hands
 * the condition text to `Scomponi_Tool_Tip`, which turns up to five condition groups into readable
 * lines.
 */
using System;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Windows;


using autocad=Autodesk.AutoCAD;

using System.Drawing.Imaging;

using KernelDichiarazioni;

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
    {
        #region FunzioniUII

        /// <summary>
        /// Returns true only when the dialog result is Yes or the action is "Duplica". Cancel, No
        /// and every OK outcome return false, even a fully successful share. `Tipo` 'A' and the
        /// entity type matched below are refused before the dialog opens. `Tipo` 'F' uses the
        /// family name as key and the raw hidden label as target. Any other type uses the entity id
        /// as key and the label after its " ID: " prefix as target.
        /// </summary>
        private bool Gestione_Condivisioni_e_Duplicazioni_Misurazioni(char Tipo, long IdFrm, string Azione, string Tariffa, string IdFrmOrig)
        {
            // The combo text is compared case-insensitively and trimmed against localized string
            // 1779. A match refuses the operation with the same message as `Tipo` 'A'.
            if (CmbTipoEntita.Text.Trim().ToLower() == Kernel_Lingua.cl.Str(1779).ToLower())
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (Tipo == 'A') { System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information); return false; }
            // The global list is emptied before the dialog opens, because the code after the
            // dialog reads it. Without this, a list left by an earlier call could be linked again.
            Dichiarazioni_Globali.ElencoFormuleCondivise = "";
            string Chiave = "";
            if (Tipo == 'F') { Chiave = NomeFam; } else { Chiave = IdEnt; }
            int Riga_Selezionata = -1;
            int i = 0;
            // Only column 1 is tested, and the row must be both selected and visible. Setting `i`
            // to `Count+1` ends the loop after the first match, so with rows 2 and 5 selected,
            // `Riga_Selezionata` is 2.
            for (i = 0; i < GridFormule.Rows.Count; i++)
            {
                if (GridFormule[1, i].Selected == true && GridFormule[1, i].Visible == true)
                {
                    // la prima formula selezionata che sia visibile. Se non selezionata non viene abbinata
                    Riga_Selezionata = i;
                    i = GridFormule.Rows.Count + 1;
                }
            }
            // With no visible selected row, the dialog opens with an empty tariff and the name box
            // on the form is cleared as well.
            if (Riga_Selezionata < 0)
            {
                Tariffa = "";
                TxNomeFrm.Text = "";
            }
            Kernel.Form_Condividi_Misurazioni dlg = new Kernel.Form_Condividi_Misurazioni(KernelDichiarazioni.RRD_Revit.Traduci(CmbTipoEntita.Text.Trim(), true), Tipo, IdFrm, Tariffa, TxNomeFrm.Text, Azione, CmbTipoEntita.Text, Chiave, IdFrmOrig);
            DialogResult res = dlg.ShowDialog();
            // Cancel ends here before any global state other than the cleared list is touched.
            if (res == System.Windows.Forms.DialogResult.Cancel) { return false; }

            // Duplication needs nothing more here: true tells the caller the dialog was confirmed
            // for "Duplica".
            if (Azione == "Duplica") { return true; }

            if (res == System.Windows.Forms.DialogResult.Yes || res == System.Windows.Forms.DialogResult.OK)
            {

                // Yes links only the formula passed in as `IdFrm`, not the list.
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    if (Tipo.ToString() == "F")
                    {

                        // For families the hidden label text, trimmed, is the target. A failed
                        // link shows a warning and returns false with no database write.
                        if (rrd.AssociaEntFrm(Tipo.ToString(), lblSpecificaEntita_Nascosta.Text.Trim(), IdFrm, ComboTipoEntita_Tradotta(), Numero_Progressivo_Configurato) == false)
                        {
                            System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2016) + Kernel_Lingua.cl.Str(1002) + Kernel_Lingua.cl.Str(2017), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                        Dichiarazioni_Globali.ScriviDatabase("I");
                        System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2076), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (Tipo.ToString() == "E")
                    {
                        // When no entity is shown but a multi-selection exists, the first selected
                        // instance is adopted. The label is rebuilt as " ID: " + id so that
                        // `Substring(4)` below drops the four characters " ID:". For example, "
                        // ID: 4512" gives "4512" after the trim. The label must hold at least four
                        // characters at that call.
                        if (lblSpecificaEntita_Nascosta.Text.Trim() == "" && Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple.Length > 0)
                        {
                            IdEnt = Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple[0];
                            lblSpecificaEntita_Nascosta.Text = " ID: " + IdEnt;
                        }

                        if (rrd.AssociaEntFrm(Tipo.ToString(), lblSpecificaEntita_Nascosta.Text.Substring(4).Trim(), IdFrm, ComboTipoEntita_Tradotta(), Numero_Progressivo_Configurato) == false)
                        {
                            System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2016) + Kernel_Lingua.cl.Str(1002) + Kernel_Lingua.cl.Str(2018), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                        Dichiarazioni_Globali.ScriviDatabase("L");
                        System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2077), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // True is returned even when `Tipo` is neither 'F' nor 'E' and nothing was
                    // linked.
                    return true;
                }

                // Condividi OK

                if (Dichiarazioni_Globali.ElencoFormuleCondivise != "")
                {

                    // Each entry in the list ends with '|'. An entry is either a bare integer or
                    // text containing " (IdFr:" followed by the id. Text after the last '|' is
                    // never read.
                    string Id_Riga = "";
                    string Local = Dichiarazioni_Globali.ElencoFormuleCondivise;

                    // For "Condividi", every entry is checked first, so one formula whose name
                    // contains "(Global)" aborts before any link is made. "Duplica" never reaches
                    // here, so other actions skip this check.
                    if (Azione == "Condividi")
                    {
                        while (Local.Contains("|"))
                        {
                            Id_Riga = Local.Substring(0, Local.IndexOf("|")).Trim();
                            int Id_Su_Tabella = 0;
                            if (Id_Riga.Contains(" (IdFr:"))
                            {
                                // The offset of 8 skips the seven-character marker plus one more
                                // character. For "Muro (IdFr: 12)", the marker is at index 4, the
                                // cut starts at 12 and leaves "12)", and removing ")" gives "12".
                                // A non-numeric remainder makes `Convert.ToInt32` throw.
                                Id_Riga = Id_Riga.Substring(Id_Riga.IndexOf(" (IdFr:") + 8);
                                Id_Riga = Id_Riga.Replace(")", "").Trim();
                                Id_Riga = Id_Riga.Replace("|", "").Trim();
                                Id_Su_Tabella = Convert.ToInt32(Id_Riga);
                            }
                            else
                            {
                                Id_Su_Tabella = Convert.ToInt32(Id_Riga);
                            }
                            Local = Local.Substring(Local.IndexOf("|") + 1);
                            // The parsed id is used directly as an index into `TblFrm`, so it must
                            // be a valid position in that table.
                            string NomeProg = Dichiarazioni_Globali.TblFrm[Id_Su_Tabella].NomeFrm;
                            if (NomeProg != "" && NomeProg.Contains("(Global)"))
                            {
                                System.Windows.Forms.MessageBox.Show(this, "Non è possibile condividere misurazioni assegnate a 'Materiali globali' tali misurazioni potranno essere esclusivamente 'Duplicate'", Kernel_Lingua.cl.Str(101), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return false;
                            }
                        }
                    }

                    // A failed link does not stop the loop, so the remaining ids are still linked.
                    // Any single failure skips the database write and reload and shows one
                    // warning.
                    bool Riuscito = true;


                    // The list is walked again from the start, because the check loop above
                    // consumed its own copy.
                    Local = Dichiarazioni_Globali.ElencoFormuleCondivise;
                    while (Local.Contains("|"))
                    {
                        Id_Riga = Local.Substring(0, Local.IndexOf("|")).Trim();

                        int Id_Su_Tabella = 0;
                        if (Id_Riga.Contains(" (IdFr:"))
                        {
                            Id_Riga = Id_Riga.Substring(Id_Riga.IndexOf(" (IdFr:") + 8);
                            Id_Riga = Id_Riga.Replace(")", "").Trim();
                            Id_Riga = Id_Riga.Replace("|", "").Trim();
                            Id_Su_Tabella = Convert.ToInt32(Id_Riga);
                        }
                        else
                        {
                            Id_Su_Tabella = Convert.ToInt32(Id_Riga);
                        }

                        Local = Local.Substring(Local.IndexOf("|") + 1);
                        if (Tipo.ToString() == "F")
                        {
                            if (rrd.AssociaEntFrm(Tipo.ToString(), lblSpecificaEntita_Nascosta.Text.Trim(), Id_Su_Tabella, ComboTipoEntita_Tradotta(), Numero_Progressivo_Configurato) == false)
                            {
                                Riuscito = false;
                            }
                        }
                        if (Tipo.ToString() == "E")
                        {
                            // After the first pass the label is filled, so this fallback only
                            // triggers once per call.
                            if (lblSpecificaEntita_Nascosta.Text.Trim() == "" && Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple.Length > 0)
                            {
                                IdEnt = Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple[0];
                                lblSpecificaEntita_Nascosta.Text = " ID: " + IdEnt;
                            }
                            // Every id in the list is linked to the same entity, the one in the
                            // label.
                            if (rrd.AssociaEntFrm(Tipo.ToString(), lblSpecificaEntita_Nascosta.Text.Substring(4).Trim(), Id_Su_Tabella, ComboTipoEntita_Tradotta(), Numero_Progressivo_Configurato) == false)
                            {
                                Riuscito = false;
                            }
                        }
                    }

                    if (!Riuscito)
                    {
                        if (Tipo.ToString() == "F")
                        {
                            System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2016) + Kernel_Lingua.cl.Str(1002) + Kernel_Lingua.cl.Str(2017), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (Tipo.ToString() == "E")
                        {
                            System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2016) + Kernel_Lingua.cl.Str(1002) + Kernel_Lingua.cl.Str(2018), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        // The grid is reloaded before the filter is switched on and applied, so
                        // the filter acts on the rows just written.
                        Dichiarazioni_Globali.ScriviDatabase("M");
                        CaricaGrigliaFormule();
                        GestisciTesto();
                        TgBtnFiltro.Checked = true;
                        FiltraGriglia();
                        if (Tipo.ToString() == "F")
                        {
                            System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2074), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (Tipo.ToString() == "E")
                        {
                            System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2075), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                // Both outcomes of the OK path, and the case of an empty list, return false.
                return false;
            }
            // Any dialog result other than Cancel, Yes or OK, such as No, falls through to false.
            return false;
        }

        /// <summary>
        /// Refreshes the MEP label and the conditions label tooltips. Any exception replaces the
        /// clipboard content with the error text instead of showing a message.
        /// </summary>
        private void Aggiorna_Tool_Tip()
        {
            try
            {
                string Passaggio = "";
                if (Elenco_Misure_Mep_Selezionate != "")
                {
                    // The pipes are counted one character at a time, and the label shows the count
                    // minus one. For "$$I_MEP$|100|200|$$F_MEP$" the count is 3, so the label
                    // reads "MEP (2)".
                    int ricorrenze = 0;
                    for (int j = 0; j < Elenco_Misure_Mep_Selezionate.Length; j++)
                    {
                        if (Elenco_Misure_Mep_Selezionate.Substring(j, 1) == "|")
                        {
                            ricorrenze++;
                        }
                    }
                    if (ricorrenze > 0)
                    {
                        // Show the tooltip after 50 ms and keep it up for 50 seconds, long enough
                        // to read a list of sizes.
                        toolTip1.InitialDelay = 50;
                        toolTip1.AutoPopDelay = 50000;
                        // Continuing the example, removing both markers and the first character
                        // leaves "100|200|". Each pipe then becomes " mm" plus a newline: "100
                        // mm", newline, "200 mm", newline.
                        Passaggio = Elenco_Misure_Mep_Selezionate.Replace("$$I_MEP$", "");
                        Passaggio = Passaggio.Replace("$$F_MEP$", "");
                        Passaggio = Passaggio.Trim();
                        Passaggio = Passaggio.Substring(1); // passa il primo |
                        Passaggio = Passaggio.Replace("|", " mm" + Environment.NewLine);
                        toolTip1.SetToolTip(this.Lbl_MEP, Passaggio);
                        Lbl_MEP.Text = "MEP (" + (ricorrenze - 1).ToString() + ")";
                    }
                    else
                    {
                        Lbl_MEP.Text = "MEP";
                        toolTip1.SetToolTip(this.Lbl_MEP, Kernel_Lingua.cl.Str(1768));
                    }
                }
                else
                {
                    Lbl_MEP.Text = "MEP";
                    toolTip1.SetToolTip(this.Lbl_MEP, Kernel_Lingua.cl.Str(1768));
                }

                // The conditions tooltip falls back to the concatenated localized hint when the
                // text is empty or decoding throws.
                if (TxCondizioni.Text.Trim() != "")
                {
                    try
                    {
                        string Param_Parametri = TxCondizioni.Text.Trim();

                        if (Param_Parametri.Length > 0)
                        {
                            string toolTip = Scomponi_Tool_Tip(Param_Parametri);
                            toolTip1.InitialDelay = 50;
                            toolTip1.AutoPopDelay = 50000;
                            toolTip1.SetToolTip(this.Lbl_Param_TxTariffa, toolTip);
                        }
                        else
                        {
                            toolTip1.SetToolTip(this.Lbl_Param_TxTariffa, Kernel_Lingua.cl.Str(1769) + Kernel_Lingua.cl.Str(1154) + Kernel_Lingua.cl.Str(1770));
                        }
                    }
                    catch
                    {
                        toolTip1.SetToolTip(this.Lbl_Param_TxTariffa, Kernel_Lingua.cl.Str(1769) + Kernel_Lingua.cl.Str(1154) + Kernel_Lingua.cl.Str(1770));
                    }
                }
                else
                {
                    toolTip1.SetToolTip(this.Lbl_Param_TxTariffa, Kernel_Lingua.cl.Str(1769) + Kernel_Lingua.cl.Str(1154) + Kernel_Lingua.cl.Str(1770));
                }
            }
            catch (System.Exception ex)
            {
                // `Clipboard.Clear` and `SetText` run on the UI thread here, and whatever the user
                // had copied is lost.
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText("Err. 2 " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Reads groups G1 to G5 from the condition text. In each group, flags C1 to C6 are
        /// checked, and every true flag adds one line with its parameter name and values. A group
        /// contributes its localized title once, before its first active line, and nothing if no
        /// flag is true. An exception, for example a missing "&lt;C2&gt;" tag making
        /// `Substring(-1)` throw, is swallowed and returns the text built so far without the final
        /// trim.
        /// </summary>
        private string Scomponi_Tool_Tip(string Cond)
        {
            string toolTip = "";
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    string Param = "";
                    string toolTip2 = "";
                    string ChiavePadreFiltro = "";
                    if (i == 0)
                    {
                        ChiavePadreFiltro = Kernel_Lingua.cl.Str(2432).Trim();
                        Param = Dichiarazioni_Globali.TrovaInXml("G1", Cond);
                    }
                    else if (i == 1)
                    {
                        ChiavePadreFiltro = Kernel_Lingua.cl.Str(2433).Trim();
                        Param = Dichiarazioni_Globali.TrovaInXml("G2", Cond);
                    }
                    else if (i == 2)
                    {
                        ChiavePadreFiltro = Kernel_Lingua.cl.Str(2434).Trim();
                        Param = Dichiarazioni_Globali.TrovaInXml("G3", Cond);
                    }
                    else if (i == 3)
                    {
                        ChiavePadreFiltro = Kernel_Lingua.cl.Str(2435).Trim();
                        Param = Dichiarazioni_Globali.TrovaInXml("G4", Cond);
                    }
                    else if (i == 4)
                    {
                        ChiavePadreFiltro = Kernel_Lingua.cl.Str(2436).Trim();
                        Param = Dichiarazioni_Globali.TrovaInXml("G5", Cond);
                    }
                    // C1 is a range condition, so it reads `Np`, `VpMin` and `VpMax` from the
                    // whole group text.
                    if (Dichiarazioni_Globali.TrovaInXml("C1", Param).ToLower() == "true")
                    {
                        if (toolTip2 == "")
                        {
                            toolTip2 = ChiavePadreFiltro;
                        }
                        toolTip2 = toolTip2 + "\n " + Kernel_Lingua.cl.Str(2437) + " '" + Dichiarazioni_Globali.TrovaInXml("Np", Param) + "'";
                        toolTip2 = toolTip2 + " da '" + Dichiarazioni_Globali.TrovaInXml("VpMin", Param) + "'";
                        toolTip2 = toolTip2 + " a '" + Dichiarazioni_Globali.TrovaInXml("VpMax", Param) + "'";
                    }
                    // Cutting `Param` so it starts at "<C2>" hides the C1 part, so the `Np` and
                    // `Vp` lookups below read values from C2 onward. Each later cut repeats this
                    // for the next condition.
                    Param = Param.Substring(Param.IndexOf("<C2>"));
                    if (Dichiarazioni_Globali.TrovaInXml("C2", Param).ToLower() == "true")
                    {
                        if (toolTip2 == "")
                        {
                            toolTip2 = ChiavePadreFiltro;
                        }
                        toolTip2 = toolTip2 + "\n " + Kernel_Lingua.cl.Str(2438) + " '" + Dichiarazioni_Globali.TrovaInXml("Np", Param) + "'";
                        // If both `Uguale` and `Diverso` are true, both phrases are appended. If
                        // neither is true, the value follows the parameter name with only a
                        // closing quote.
                        if (Dichiarazioni_Globali.TrovaInXml("Uguale", Param).ToLower() == "true") { toolTip2 += " uguale a '"; }
                        if (Dichiarazioni_Globali.TrovaInXml("Diverso", Param).ToLower() == "true") { toolTip2 += " diverso da '"; }
                        toolTip2 = toolTip2 + Dichiarazioni_Globali.TrovaInXml("Vp", Param) + "'";
                    }
                    Param = Param.Substring(Param.IndexOf("<C3>"));
                    if (Dichiarazioni_Globali.TrovaInXml("C3", Param).ToLower() == "true")
                    {
                        if (toolTip2 == "")
                        {
                            toolTip2 = ChiavePadreFiltro;
                        }
                        toolTip2 = toolTip2 + "\n " + Kernel_Lingua.cl.Str(2439) + " '" + Dichiarazioni_Globali.TrovaInXml("Np", Param) + "'";
                        toolTip2 = toolTip2 + " minore di '" + Dichiarazioni_Globali.TrovaInXml("Vp", Param) + "'";
                    }
                    Param = Param.Substring(Param.IndexOf("<C4>"));
                    if (Dichiarazioni_Globali.TrovaInXml("C4", Param).ToLower() == "true")
                    {
                        if (toolTip2 == "")
                        {
                            toolTip2 = ChiavePadreFiltro;
                        }
                        toolTip2 = toolTip2 + "\n " + Kernel_Lingua.cl.Str(2440) + " '" + Dichiarazioni_Globali.TrovaInXml("Np", Param) + "'";
                        toolTip2 = toolTip2 + " maggiore di '" + Dichiarazioni_Globali.TrovaInXml("Vp", Param) + "'";
                    }
                    Param = Param.Substring(Param.IndexOf("<C5>"));
                    if (Dichiarazioni_Globali.TrovaInXml("C5", Param).ToLower() == "true")
                    {
                        if (toolTip2 == "")
                        {
                            toolTip2 = ChiavePadreFiltro;
                        }
                        toolTip2 = toolTip2 + "\n " + Kernel_Lingua.cl.Str(2441) + " '" + Dichiarazioni_Globali.TrovaInXml("Np", Param) + "'";
                        toolTip2 = toolTip2 + " contiene '" + Dichiarazioni_Globali.TrovaInXml("Vp", Param) + "'";
                    }
                    Param = Param.Substring(Param.IndexOf("<C6>"));
                    if (Dichiarazioni_Globali.TrovaInXml("C6", Param).ToLower() == "true")
                    {
                        if (toolTip2 == "")
                        {
                            toolTip2 = ChiavePadreFiltro;
                        }
                        toolTip2 = toolTip2 + "\n " + Kernel_Lingua.cl.Str(2442) + " '" + Dichiarazioni_Globali.TrovaInXml("Np", Param) + "'";
                        toolTip2 = toolTip2 + " non contiene '" + Dichiarazioni_Globali.TrovaInXml("Vp", Param) + "'";
                    }
                    // Each non-empty group is followed by two newlines to leave a blank line
                    // between groups.
                    if (toolTip2 != "")
                    {
                        toolTip = toolTip + toolTip2 + "\n" + "\n";
                    }
                }
                if (toolTip != "")
                {
                    // Only the last character is removed. For "Gruppo\n x\n\n" the result is
                    // "Gruppo\n x\n", with one trailing newline kept.
                    toolTip = toolTip.Substring(0, toolTip.Length - 1);
                }
            }
            catch { }
            return toolTip;
        }

        #endregion

        /// <summary>
        /// Disables the name box once its trimmed text is strictly longer than
        /// `Confronto_Ep_Strati` and starts with it, ignoring case. Text equal to that string keeps
        /// the box enabled, and nothing here enables it again.
        /// </summary>
        private void TxNomeFrm_TextChanged(object sender, EventArgs e)
        {
            string NomeProg = TxNomeFrm.Text.Trim();
            if (TxNomeFrm.Enabled == true && NomeProg != "" && NomeProg.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && NomeProg.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()) { TxNomeFrm.Enabled = false; }
        }

    }

}
