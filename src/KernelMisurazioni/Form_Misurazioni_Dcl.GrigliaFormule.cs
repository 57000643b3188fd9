/*
 * Builds and refreshes the formula grid of the measurement form from the shared tables in
 * Dichiarazioni_Globali. CaricaGrigliaFormule walks every formula in TblFrm and decides, from the
 * form's Tipo mode, the entity combo text and links found in TblCmpt, whether to show it and with
 * which colours, tooltip and progressive number. It then hands the finished grid to FiltraGriglia.
 * BtnAnnulla_Click clears the editing fields, reloads the grid through CaricaGrigliaFormule and
 * restores the row selected before the reload. LeggiMaterialeDaRevit turns a material key into the
 * element name read from the open Revit document.
 */
namespace KernelMisurazioni
{
    using Autodesk.Revit.DB;
    using KernelDichiarazioni;
    using Kernel_Lingua;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class Form_Misurazioni_Dcl : Form
    {
        /// <summary>
        /// Rebuilds GridFormule row by row from TblFrm. Each shown formula gets a row with tariff,
        /// short description, name, single/multi-row flag, a one-letter source code in the STI
        /// column and the IdEP and IdFrm ids as text. Row colours encode state: the text turns to
        /// the Detrazioni colour for negative formulas, and the background marks formulas linked to
        /// the current entity or family (Misurazioni) or layer and material formulas
        /// (Stratificazioni). The filter is applied only after all rows are built.
        /// </summary>
        public void CaricaGrigliaFormule()
        {
            long maxFrm;
            long idx;
            string sStiSele = "";
            int intRowOrdina = 0;
            System.Drawing.Color clTesto;
            System.Drawing.Color clBack;
            bool blFormulaincorporata = false;
            // Reused for several roles: the raw formula name, the cleaned material key, and later
            // the text read back from the name cell.
            string sMatri_mpt = "";

            // Prepares the grid before any row is added; every row below is appended to it.
            this.InitGridFormule();
            // The table is read from slot 1 up to and including MaxFrm, so slot 0 is never shown.
            for (maxFrm = 1L; maxFrm <= ((long)Dichiarazioni_Globali.MaxFrm); maxFrm += 1L)
            {
                idx = -1L;
                // Only slots with a positive IdFrm hold a formula; other slots produce no row.
                if (Dichiarazioni_Globali.TblFrm[maxFrm].IdFrm > 0L)
                {
                    clTesto = rrd.COL_NERO;
                    clBack = rrd.COL_BIANCO;
                    // FlagNeg marks a deduction formula, shown in the Detrazioni text colour over
                    // any background.
                    if (Dichiarazioni_Globali.TblFrm[maxFrm].FlagNeg)
                    {
                        clTesto = Dichiarazioni_Globali.AssegnaColore(null, "Detrazioni");
                    }
                    sStiSele = "";
                    // Sets the background by mode. 'E' colours formulas associated with the entity
                    // id, 'F' those associated with the family name, and 'M' marks every row as a
                    // layer row. Any other Tipo keeps black on white.
                    switch (Tipo)
                    {
                        case 'E':
                            if (rrd.TrovaAssociazione(IdEnt, Dichiarazioni_Globali.TblFrm[maxFrm].IdFrm) != -1L)
                                clBack = KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(null, "Misurazioni");
                            if (rrd.TrovaAssociazione(NomeFam, Dichiarazioni_Globali.TblFrm[maxFrm].IdFrm) != -1L)
                                sStiSele = "F";
                            break;
                        case 'F':
                            if (rrd.TrovaAssociazione(NomeFam, Dichiarazioni_Globali.TblFrm[maxFrm].IdFrm) != -1L)
                            {
                                clBack = Dichiarazioni_Globali.AssegnaColore(null, "Misurazioni");
                                sStiSele = "F";
                            }
                            // In family mode, material formulas and global ones override the
                            // family colour with the layer colour, because this check runs after
                            // the association test.
                            if ((Dichiarazioni_Globali.TblFrm[maxFrm].TipoEntita == "Materiali") || (Dichiarazioni_Globali.TblFrm[maxFrm].TipoEntita == "Materiale globale") || (Dichiarazioni_Globali.TblFrm[maxFrm].NomeFrm.Contains("(Global)")))
                            {
                                clBack = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
                                sStiSele = "M";
                            }
                            break;
                        case 'M':
                            clBack = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
                            sStiSele = "M";
                            break;
                    }
                    blFormulaincorporata = false;
                    sMatri_mpt = Dichiarazioni_Globali.TblFrm[maxFrm].NomeFrm;
                    // A layer formula is one whose name is longer than
                    // Kernel_Lingua.cl.Confronto_Ep_Strati and starts with it, compared
                    // case-insensitively. The length test keeps Substring in range.
                    if (((sMatri_mpt != "") && (sMatri_mpt.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)) && (sMatri_mpt.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()))
                    {
                        // In family mode a layer formula is also shown when the entity combo holds
                        // the text of Str(1780).
                        if ((Tipo == 'F') && (CmbTipoEntita.Text.Trim().ToLower() == Kernel_Lingua.cl.Str(1780).ToLower()))
                        {
                            blFormulaincorporata = true;
                        }
                        if (Tipo == 'E')
                        {
                            // Localized category names of split faces, walls, floors, foundations,
                            // ceilings and roofs. Only for these does LeggiMaterialeIsolato decide
                            // whether a layer formula is shown for the element.
                            if (TipoEnt == "Dividi superficie" || TipoEnt == "Split Face" || TipoEnt == "Face splitter" || TipoEnt == "Dividir cara" || TipoEnt == "Fläche trennen" ||
                                TipoEnt == "Muri" || TipoEnt == "Walls" || TipoEnt == "Muros" || TipoEnt == "Wände" ||//muri
                                TipoEnt == "Pavimenti" || TipoEnt == "Solette" || TipoEnt == "Floors" || TipoEnt == "Suelos" || TipoEnt == "Geschossdecken" || //Pavimenti
                                TipoEnt == "Fondazioni strutturali" || TipoEnt == "Fondations" || TipoEnt == "Fundamente" || TipoEnt == "Structural Foundations" || TipoEnt == "Cimentación estructural" || //Fondazioni
                                TipoEnt == "Controsoffitti" || TipoEnt == "Ceilings" || TipoEnt == "Techos" || TipoEnt == "Decken" || //Controsoffittatura
                                TipoEnt == "Tetti" || TipoEnt == "Roofs" || TipoEnt == "Cubiertas" || TipoEnt == "Dächer" || //COperture 
                                TipoEnt == "Murs" || TipoEnt == "Sols" || TipoEnt == "Plafonds" || TipoEnt == "Toit" || TipoEnt == "Scinder la face")
                            {
                                blFormulaincorporata = LeggiMaterialeIsolato(sMatri_mpt);
                            }
                        }
                    }
                    if (Tipo == 'M')
                    {
                        // Material mode forces the combo to "Materiale" on every visited formula.
                        CmbTipoEntita.Text = "Materiale";
                    }
                    bool flag = false;
                    string sEnt = "";

                    // sEnt is the key that TblCmpt.IdEnt must match: the family name in 'F' and
                    // 'M' mode, the element id otherwise.
                    if (Tipo == 'F')
                    {
                        sEnt = NomeFam;
                    }
                    else if (Tipo == 'M')
                    {
                        sEnt = NomeFam;
                        blFormulaincorporata = false;
                        flag = false;
                        // Material mode rewrites TipoEntita in the shared TblFrm entry itself, so
                        // the change outlives this method and is seen by later reads of the table.
                        Dichiarazioni_Globali.TblFrm[maxFrm].TipoEntita = "Materiale globale";
                    }
                    else
                    {
                        sEnt = IdEnt;
                    }
                    // Global formulas are linked through LeggiMaterialeIsolato, not through
                    // TblCmpt.
                    if (Dichiarazioni_Globali.TblFrm[maxFrm].NomeFrm.Contains("(Global)"))
                    {
                        flag = LeggiMaterialeIsolato(sMatri_mpt);
                        if (Tipo == 'M')
                        {
                            sMatri_mpt = Dichiarazioni_Globali.TblFrm[maxFrm].NomeFrm;
                            // In material mode a global layer formula is always shown. Its
                            // background is the layer colour only when the cleaned material key
                            // equals IdEnt, and white otherwise.
                            if (((sMatri_mpt != "") && (sMatri_mpt.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)) && (sMatri_mpt.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()))
                            {
                                sMatri_mpt = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(sMatri_mpt);
                                flag = true;
                                if (sMatri_mpt == IdEnt)
                                {
                                    clBack = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
                                }
                                else
                                {
                                    clBack = rrd.COL_BIANCO;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Linear search of the component table, slots 0 through MaxCmpt. A match
                        // needs the same formula id, entity type and entity key, and the loop
                        // stops at the first match by pushing j past MaxCmpt.
                        for (long j = 0L; j <= ((long)Dichiarazioni_Globali.MaxCmpt); j += 1L)
                        {
                            if ((Dichiarazioni_Globali.TblCmpt[j].IdFrm == Dichiarazioni_Globali.TblFrm[maxFrm].IdFrm) && ((Dichiarazioni_Globali.TblCmpt[j].TipoEnt == TipoEnt) && (Dichiarazioni_Globali.TblCmpt[j].IdEnt == sEnt)))
                            {
                                flag = true;
                                j = Dichiarazioni_Globali.MaxCmpt + 1L;
                            }
                        }
                    }
                    // A row is shown when the formula's entity type equals the translated combo
                    // value, when the combo holds the Str(1779) text, when it is an embedded layer
                    // formula, or when a link was found above.
                    if ((Dichiarazioni_Globali.TblFrm[maxFrm].TipoEntita.Trim() == this.ComboTipoEntita_Tradotta()) || (CmbTipoEntita.Text.Trim() == Kernel_Lingua.cl.Str(1779)) || blFormulaincorporata || flag)
                    {
                        // FlCarGriglia is true only while the row is being filled and is reset at
                        // the end of the block, so code reading RVar.FlCarGriglia can tell a grid
                        // load from user edits.
                        this.RVar.FlCarGriglia = true;
                        this.GridFormule.Rows.Add();
                        intRowOrdina = this.GridFormule.Rows.Count - 1;
                        this.GridFormule.Rows[intRowOrdina].Height = 0;
                        // The formula's price-list item is looked up by IdEP before the row reads
                        // Tariffa and DesSintetica from Dichiarazioni_Globali.TrovEP further down.
                        idx = rrd.TrovaEPId(Dichiarazioni_Globali.TblFrm[maxFrm].IdEP);
                        string sFormula = Dichiarazioni_Globali.TblFrm[maxFrm].NomeFrm.Trim();
                        string sCondizioni = Dichiarazioni_Globali.TblFrm[maxFrm].Condizioni.Trim();
                        string sToolTipFormula = "";

                        // All tooltip building sits in this try. A failure leaves whatever tooltip
                        // text was already built and skips the remaining parts, without stopping
                        // the row.
                        try
                        {
                            // MEP formulas carry their data between the $$I_MEP$ and $$F_MEP$
                            // markers as a title and pipe-separated values.
                            if (sFormula.IndexOf("$$I_MEP$") > -1)
                            {
                                sToolTipFormula = sFormula;
                                sToolTipFormula = sToolTipFormula.Replace("$$I_MEP$", "");
                                sToolTipFormula = sToolTipFormula.Replace("$$F_MEP$", "");
                                sToolTipFormula = sToolTipFormula.Trim();
                                // The title ends one character before the first pipe, and each
                                // remaining pipe becomes " mm" plus a line break. For example,
                                // "Tubo |50|80" gives the title "Tubo", then a blank line, then
                                // "50 mm" and "80". With no pipe, or a pipe in first place,
                                // Substring throws and the catch keeps only the stripped text.
                                string sTmp = sToolTipFormula.Substring(0, sToolTipFormula.IndexOf("|") - 1);
                                sToolTipFormula = sToolTipFormula.Substring(sToolTipFormula.IndexOf("|") + 1);
                                sToolTipFormula = sTmp + "\n\n" + sToolTipFormula.Replace("|", " mm" + Environment.NewLine);
                            }
                            // Here the prefix may appear anywhere in the name, not only at its
                            // start. The cleaned key is resolved through Revit to a material name
                            // under a "Materiale:" heading.
                            if (
                                    (sFormula != "")
                                 && (sFormula.ToUpper().Contains(Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()))
                               )
                            {
                                sMatri_mpt = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(sFormula);
                                if (sMatri_mpt != "")
                                {
                                    if (sToolTipFormula.Trim() == "")
                                    {
                                        sToolTipFormula = "Materiale:" + "\n\n" + LeggiMaterialeDaRevit(sMatri_mpt);
                                    }
                                    else
                                    {
                                        sToolTipFormula = sToolTipFormula + "\n" + "Materiale:"
                                            + "\n\n" + LeggiMaterialeDaRevit(sMatri_mpt);
                                    }
                                }


                            }
                            string sCondix = "";
                            // Conditions attached to the formula are turned into readable text by
                            // Scomponi_Tool_Tip and appended after the Str(5035) label.
                            if (sCondizioni.Trim() != "")
                            {
                                sCondix = Scomponi_Tool_Tip(sCondizioni);
                                if (sCondix != "")
                                {
                                    if (sToolTipFormula.Trim() == "")
                                    {
                                        sToolTipFormula = Kernel_Lingua.cl.Str(5035) + sCondix;
                                    }
                                    else
                                    {
                                        sToolTipFormula = sToolTipFormula + "\n\n" + Kernel_Lingua.cl.Str(5035) + sCondix;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // In mode 'A', with the Str(1779) combo value, the tooltip is replaced by
                        // the formula's entity type, discarding the text built above.
                        if ((Tipo == 'A') && (CmbTipoEntita.Text == Kernel_Lingua.cl.Str(1779)))
                        {
                            sToolTipFormula = Dichiarazioni_Globali.TblFrm[maxFrm].TipoEntita;
                        }
                        string sNum;
                        sNum = "";
                        //ricerca l'elemento nel dizionario delle formule per scrivere il numero di
                        //progressione quantità
                        for (long j = 0L; j <= ((long)Dichiarazioni_Globali.MaxCmpt); j += 1L)
                        {
                            if (Dichiarazioni_Globali.TblCmpt[j].IdEnt != null && Dichiarazioni_Globali.TblCmpt[j].IdFrm == Dichiarazioni_Globali.TblFrm[maxFrm].IdFrm)
                            {
                                if (Dichiarazioni_Globali.TblCmpt[j].TipoEnt == TipoEnt || Dichiarazioni_Globali.TblCmpt[j].TipoEnt == "Materiali")
                                {
                                    // Material components are matched by material, not family. The
                                    // key is the formula name after the layer prefix, with "$)"
                                    // removed.
                                    string sEnt2= NomeFam;

                                    if (Dichiarazioni_Globali.TblCmpt[j].TipoEnt== "Materiali")
                                    {
                                        string sFormu = Dichiarazioni_Globali.TblFrm[maxFrm].NomeFrm.Trim();
                                        // The length check keeps Substring in range. A formula
                                        // name shorter than Confronto_Ep_Strati is not treated
                                        // as a layer formula here.
                                        if (sFormu != "" && sFormu.Length >= Kernel_Lingua.cl.Confronto_Ep_Strati.Length && (sFormu.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length)).ToUpper() ==
                                        Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                                        {
                                            sFormu = sFormu.Substring(Kernel_Lingua.cl.Confronto_Ep_Strati.Length);
                                            sEnt2 = sFormu.Replace("$)", "").Trim();
                                        }
                                    }

                                    if (Dichiarazioni_Globali.TblCmpt[j].IdEnt == sEnt2)
                                    {
                                        // A two-space placeholder marks a found link even when no
                                        // progressive number is set.
                                        this.GridFormule[IDX_COL_N, intRowOrdina].Value = "  ";
                                        //se trova l'elemento segna il numero di progressione quantità
                                        if (Dichiarazioni_Globali.TblCmpt[j].NumProgMis > 0)
                                        {
                                            // Pads to two digits by prefixing "0" and keeping the
                                            // last two characters: 7 gives "07", 12 gives "12",
                                            // and 123 gives "23".
                                            sNum = "0" + Dichiarazioni_Globali.TblCmpt[j].NumProgMis.ToString();
                                            sNum = sNum.Substring(sNum.Length - 2);
                                            this.GridFormule[IDX_COL_N, intRowOrdina].Value = sNum;
                                        }
                                        j = Dichiarazioni_Globali.MaxCmpt + 1L;
                                    }
                                }
                            }
                        }
                        // Fixes the column layout (number, tariff, description, name,
                        // single/multi, source, IdEP, IdFrm) before the remaining cells are
                        // written.
                        IDX_COL_N = 0;
                        IDX_COL_TARIFFA = 1;
                        IDX_COL_DESC = 2;
                        IDX_COL_NOME = 3;
                        IDX_COL_MUL = 4;
                        IDX_COL_STI = 5;
                        IDX_COL_IDEP = 6;
                        IDX_COL_IDFRM = 7;

                        this.GridFormule[IDX_COL_NOME, intRowOrdina].Value = sFormula;
                        this.GridFormule[IDX_COL_NOME, intRowOrdina].Style.ForeColor = clTesto;
                        // The name is read back from the cell just written, so the layer test
                        // below sees the trimmed name.
                        sMatri_mpt = this.GridFormule[IDX_COL_NOME, intRowOrdina].Value.ToString();
                        if (Tipo == 'F')
                        {
                            sStiSele = "F";
                        }
                        else if (Tipo == 'E')
                        {
                            sStiSele = "I";
                        }
                        else if (Tipo == 'M')
                        {
                            sStiSele = "M";
                        }
                        // Outside material mode, a name that starts with the layer prefix always
                        // gets the layer colour and source M, overriding the mode letter.
                        if ((((sMatri_mpt != "") && (sMatri_mpt.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)) && (sMatri_mpt.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()) && (Tipo != 'M')))
                        {
                            clBack = KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
                            sStiSele = "M";
                        }

                        IDX_COL_N = 0;
                        IDX_COL_TARIFFA = 1;
                        IDX_COL_DESC = 2;
                        IDX_COL_NOME = 3;
                        IDX_COL_MUL = 4;
                        IDX_COL_STI = 5;
                        IDX_COL_IDEP = 6;
                        IDX_COL_IDFRM = 7;

                        this.GridFormule[IDX_COL_N, intRowOrdina].Style.ForeColor = clTesto;
                        this.GridFormule[IDX_COL_N, intRowOrdina].Style.BackColor = clBack;
                        this.GridFormule[IDX_COL_NOME, intRowOrdina].Style.BackColor = clBack;
                        // Each visible cell gets its own colours and alignment. Cells of this row
                        // carry no shared row style.
                        this.GridFormule[IDX_COL_NOME, intRowOrdina].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        this.GridFormule[IDX_COL_TARIFFA, intRowOrdina].Value = Dichiarazioni_Globali.TrovEP.Tariffa;
                        this.GridFormule[IDX_COL_TARIFFA, intRowOrdina].Style.ForeColor = clTesto;
                        this.GridFormule[IDX_COL_TARIFFA, intRowOrdina].Style.BackColor = clBack;
                        this.GridFormule[IDX_COL_TARIFFA, intRowOrdina].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        this.GridFormule[IDX_COL_DESC, intRowOrdina].Value = Dichiarazioni_Globali.TrovEP.DesSintetica;
                        this.GridFormule[IDX_COL_DESC, intRowOrdina].Style.ForeColor = clTesto;
                        this.GridFormule[IDX_COL_DESC, intRowOrdina].Style.BackColor = clBack;
                        this.GridFormule[IDX_COL_DESC, intRowOrdina].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        DataGridViewCell dataGridViewCell = null;
                        if (sToolTipFormula != "")
                        {
                            // The form's shared toolTip1 gets a 50 ms show delay and a 50000 ms
                            // display time, so long multi-line tooltips stay readable.
                            this.toolTip1.InitialDelay = 50;
                            this.toolTip1.AutoPopDelay=50000;
                            dataGridViewCell = this.GridFormule.Rows[intRowOrdina].Cells[IDX_COL_DESC];
                            dataGridViewCell.ToolTipText = sToolTipFormula;
                            dataGridViewCell = this.GridFormule.Rows[intRowOrdina].Cells[IDX_COL_NOME];
                            dataGridViewCell.ToolTipText = sToolTipFormula;
                            dataGridViewCell = this.GridFormule.Rows[intRowOrdina].Cells[IDX_COL_TARIFFA];
                            dataGridViewCell.ToolTipText = sToolTipFormula;
                        }


                        // Multiriga shows as "M", single-row as "S", each with its own localized
                        // tooltip.
                        if (Dichiarazioni_Globali.TblFrm[maxFrm].Multiriga)
                        {
                            this.GridFormule[IDX_COL_MUL, intRowOrdina].Value = "M";
                            dataGridViewCell = this.GridFormule.Rows[intRowOrdina].Cells[IDX_COL_MUL];
                            dataGridViewCell.ToolTipText = Kernel_Lingua.cl.Str(1761);
                        }
                        else
                        {
                            this.GridFormule[IDX_COL_MUL, intRowOrdina].Value = "S";
                            dataGridViewCell = this.GridFormule.Rows[intRowOrdina].Cells[IDX_COL_MUL];
                            dataGridViewCell.ToolTipText = Kernel_Lingua.cl.Str(1762);
                        }
                        this.GridFormule[IDX_COL_MUL, intRowOrdina].Style.ForeColor = clTesto;
                        this.GridFormule[IDX_COL_MUL, intRowOrdina].Style.BackColor = clBack;
                        this.GridFormule[IDX_COL_MUL, intRowOrdina].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        dataGridViewCell = this.GridFormule.Rows[intRowOrdina].Cells[IDX_COL_STI];
                        this.GridFormule[IDX_COL_STI, intRowOrdina].Value = sStiSele;
                        // The source column tooltip explains the letter: Str(5037) for F,
                        // Str(5038) for I, Str(5039) for M.
                        if (sStiSele == "F")
                        {
                            dataGridViewCell.ToolTipText = Kernel_Lingua.cl.Str(5037);
                        }
                        else if (sStiSele == "I")
                        {
                            dataGridViewCell.ToolTipText = Kernel_Lingua.cl.Str(5038);
                        }
                        else if (sStiSele == "M")
                        {
                            dataGridViewCell.ToolTipText = Kernel_Lingua.cl.Str(5039);
                        }
                        this.GridFormule[IDX_COL_STI, intRowOrdina].Style.ForeColor = clTesto;
                        this.GridFormule[IDX_COL_STI, intRowOrdina].Style.BackColor = clBack;
                        this.GridFormule[IDX_COL_STI, intRowOrdina].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // The price-list and formula ids are stored as text in the row, so later
                        // code can find the table entries from a selected row.
                        this.GridFormule[IDX_COL_IDEP, intRowOrdina].Value = Dichiarazioni_Globali.TblFrm[maxFrm].IdEP.ToString();
                        this.GridFormule[IDX_COL_IDEP, intRowOrdina].Style.ForeColor = clTesto;
                        this.GridFormule[IDX_COL_IDEP, intRowOrdina].Style.BackColor = clBack;
                        this.GridFormule[IDX_COL_IDFRM, intRowOrdina].Value = Dichiarazioni_Globali.TblFrm[maxFrm].IdFrm.ToString();
                        this.GridFormule[IDX_COL_IDFRM, intRowOrdina].Style.ForeColor = clTesto;
                        this.GridFormule[IDX_COL_IDFRM, intRowOrdina].Style.BackColor = clBack;
                        this.RVar.FlCarGriglia = false;
                    }
                    else if (Tipo == 'M' || Tipo == 'F' || Tipo == 'I')
                    {
                        sMatri_mpt = Dichiarazioni_Globali.TblFrm[maxFrm].NomeFrm;
                        // The second if is the body of the first, so the braced block runs only
                        // when both the prefix test and the material test pass.
                        if ((((sMatri_mpt != "") && (sMatri_mpt.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)) && (sMatri_mpt.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())))
                            if ((Dichiarazioni_Globali.TblFrm[maxFrm].TipoEntita == "Materiali") || (Dichiarazioni_Globali.TblFrm[maxFrm].TipoEntita ==
                                "Materiale globale") || (Dichiarazioni_Globali.TblFrm[maxFrm].NomeFrm.Contains("(Global)")))
                        {
                            this.RVar.FlCarGriglia = true;
                            this.GridFormule.Rows.Add();
                            intRowOrdina = this.GridFormule.Rows.Count - 1;
                            // These rows use a row-wide style, layer-coloured text on black,
                            // instead of per-cell colours.
                            this.GridFormule.Rows[intRowOrdina].DefaultCellStyle.ForeColor = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
                            this.GridFormule.Rows[intRowOrdina].DefaultCellStyle.BackColor = rrd.COL_NERO;
                            this.GridFormule.Rows[intRowOrdina].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            idx = rrd.TrovaEPId(Dichiarazioni_Globali.TblFrm[maxFrm].IdEP);
                            string sFormula = Dichiarazioni_Globali.TblFrm[maxFrm].NomeFrm.Trim();
                            string sToolTipFormula = "";
                            // Strips the layer prefix and the "(Global)" tag, then drops the last
                            // two characters to get the material key shown in the tooltip.
                            if (sFormula != "" && (sFormula.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length)).ToUpper() ==
                            Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                            {
                                sFormula = sFormula.Substring(Kernel_Lingua.cl.Confronto_Ep_Strati.Length);
                                sFormula = sFormula.Replace("(Global)", "").Trim();
                                sFormula = sFormula.Substring(0, (sFormula.Length -
                                               2));
                                if (sFormula != "")
                                {
                                    if (sToolTipFormula.Trim() == "")
                                    {
                                        sToolTipFormula = "Materiale:" + "\n\n" + LeggiMaterialeDaRevit(sFormula);
                                    }
                                    else
                                    {
                                        sToolTipFormula = sToolTipFormula + "\n" + "Materiale:"
                                            + "\n\n" + LeggiMaterialeDaRevit(sFormula);
                                    }
                                }
                            }
                            // The name cell keeps the full original formula name, not the stripped
                            // key.
                            this.GridFormule[IDX_COL_NOME, intRowOrdina].Value = sMatri_mpt;
                            this.GridFormule[IDX_COL_DESC, intRowOrdina].Value = Dichiarazioni_Globali.TrovEP.DesSintetica;
                            this.GridFormule[IDX_COL_TARIFFA, intRowOrdina].Value = Dichiarazioni_Globali.TrovEP.Tariffa;
                            this.GridFormule[IDX_COL_IDEP, intRowOrdina].Value = Dichiarazioni_Globali.TblFrm[maxFrm].IdEP.ToString();
                            this.GridFormule[IDX_COL_IDFRM, intRowOrdina].Value = Dichiarazioni_Globali.TblFrm[maxFrm].IdFrm.ToString();
                            if (Dichiarazioni_Globali.TblFrm[maxFrm].Multiriga)
                            {
                                this.GridFormule[IDX_COL_MUL, intRowOrdina].Value = "M";
                                this.GridFormule.Rows[intRowOrdina].Cells[IDX_COL_MUL].ToolTipText = Kernel_Lingua.cl.Str(1761);
                            }
                            else
                            {
                                this.GridFormule[IDX_COL_MUL, intRowOrdina].Value = "S";
                                this.GridFormule.Rows[intRowOrdina].Cells[IDX_COL_MUL].ToolTipText = Kernel_Lingua.cl.Str(1762);
                            }
                            // These rows are always marked with source M and its tooltip. A
                            // material tooltip, when present, replaces it.
                            this.GridFormule[IDX_COL_STI, intRowOrdina].Value = "M";
                            this.GridFormule.Rows[intRowOrdina].Cells[IDX_COL_STI].ToolTipText = Kernel_Lingua.cl.Str(5039);
                            if (sToolTipFormula != "")
                            {
                                this.toolTip1.InitialDelay = 50;
                                this.toolTip1.AutoPopDelay = 50000;
                                GridFormule.Rows[intRowOrdina].Cells[IDX_COL_DESC].ToolTipText = sToolTipFormula;
                                GridFormule.Rows[intRowOrdina].Cells[IDX_COL_NOME].ToolTipText = sToolTipFormula;
                                GridFormule.Rows[intRowOrdina].Cells[IDX_COL_TARIFFA].ToolTipText = sToolTipFormula;
                                GridFormule.Rows[intRowOrdina].Cells[IDX_COL_STI].ToolTipText = sToolTipFormula;
                            }
                            this.RVar.FlCarGriglia = false;

                        }
                    }
                }
            }


            // Filtering runs once, after every row exists, so it sees the complete grid.
            this.GridFormule.Update();
            this.FiltraGriglia();
        }





        /// <summary>
        /// Cancels the current edit. It clears every input field, resets the radio buttons and
        /// tags, leaves edit mode and reloads the grid. It then sets the deduction controls for the
        /// entity type and reselects the row that was selected before.
        /// </summary>
        private void BtnAnnulla_Click(object sender, EventArgs e)
        {
            int intRighe = 0;

            // Takes the first row whose tariff cell is both selected and visible, and stops by
            // pushing i past the row count. With no such row the index stays 0.
            for (int i = 0; i < GridFormule.Rows.Count; i++)
            {
                if (GridFormule[1, i].Selected && GridFormule[1, i].Visible)
                {
                    intRighe = i;
                    i = GridFormule.Rows.Count + 1;
                }
            }

            this.TxNomeFrm.Text = "";
            this.TxNoteFrm.Text = "";
            this.TxTariffa.Text = "";
            this.TxDescSintetica.Text = "";
            this.TxDescBreve.Text = "";
            this.TxDescEstesa.Text = "";
            this.TxUnMis.Text = "";
            this.TxPrezzo.Text = "";
            this.TxDescrizione.Text = "";
            this.TxIntestazione.Text = "";
            this.TxParUg.Text = "";
            this.TxLunghezza.Text = "";
            this.TxCondizioni.Text = "";
            this.TxLarghezza.Text = "";
            this.TxHPeso.Text = "";
            this.rbCostruzioni.Checked = true;
            this.rbDemolizioni.Checked = false;
            this.rbMisura.Checked = true;
            this.rbCorpo.Checked = false;
            this.ChkDetrazione_Strato.Checked = false;
            // Tag -1 on the name and tariff boxes marks that no formula or price-list entry is
            // loaded.
            this.TxNomeFrm.Tag = -1;
            this.TxTariffa.Tag = -1;
            FEdit = false;
            EnableEdit(FEdit, Tipo);
            this.FlModifica = false;
            // The grid is rebuilt only after the fields and edit flags are reset, so the reload
            // runs outside edit mode.
            this.CaricaGrigliaFormule();
            if (Tipo == 'A')
            {
                CmbTipoEntita.Enabled = true;
            }
            // Localized window, door and opening categories. For these the deduction button is
            // shown, with its caption chosen by VerificaDetrazione on the tariff just cleared.
            if ((((((((((CmbTipoEntita.Text.Trim().ToLower() == "finestre") || (CmbTipoEntita.Text.Trim().ToLower() == "windows"))
                || (CmbTipoEntita.Text.Trim().ToLower() == "ventanas") || (CmbTipoEntita.Text.Trim().ToLower() == "fenster")))
                || (CmbTipoEntita.Text.Trim().ToLower() == "porte")) || (CmbTipoEntita.Text.Trim().ToLower() == "doors")
                || (CmbTipoEntita.Text.Trim().ToLower() == "puertas"))) || (CmbTipoEntita.Text.Trim().ToLower() == "türen")
                || (CmbTipoEntita.Text.Trim().ToLower() == "portes")) || (CmbTipoEntita.Text.Trim().ToLower() == "fenêtres") || (CmbTipoEntita.Text.Trim().ToLower() == "aperture")
                || (CmbTipoEntita.Text.Trim().ToLower().Contains("apertura"))))
            {
                if (Dichiarazioni_Globali.VerificaDetrazione(TxTariffa.Text))
                {
                    BtnDetrazione.Text = Kernel_Lingua.cl.Str(1824);
                }
                else
                {
                    BtnDetrazione.Text = Kernel_Lingua.cl.Str(1825);
                }
                BtnDetrazione.Enabled = true;
                BtnDetrazione.Visible = true;
            }
            else { BtnDetrazione.Enabled = false; BtnDetrazione.Visible = false;ChkDetrazione_Strato.Visible = true; }
            // The layer deduction check box is disabled for any category other than the localized
            // wall names. This code never re-enables it.
            if (!(((((CmbTipoEntita.Text.Trim().ToUpper() == "MURI") || (CmbTipoEntita.Text.Trim().ToUpper() == "MUROS") || (CmbTipoEntita.Text.Trim().ToUpper() == "WALLS") || CmbTipoEntita.Text.Trim() == "Wände") || CmbTipoEntita.Text.Trim().ToUpper() == "MURS"))))
                ChkDetrazione_Strato.Enabled = false;
            // Clears the stored MEP measure selection and value range before Aggiorna_Tool_Tip
            // refreshes the tooltips.
            Elenco_Misure_Mep_Selezionate = "";
            Range_Valori_Selezionati = "";
            Aggiorna_Tool_Tip();
            // When the enlarge button's caption is "R", its click handler is called directly with
            // null sender and arguments.
            if (BtnIngrandisci.Text == "R")
                BtnIngrandisci_Click(null, null);
            Leggi_Criterio_Ordinamento();
            // The row index saved before the reload is selected again once sorting criteria are
            // read back.
            SelezRiga(intRighe);
            return;
        }

        /// <summary>
        /// Disables the price-list fields: tariff, the three descriptions, unit of measure and
        /// price.
        /// </summary>
        private void DisabilitaListino()
        {
            this.TxTariffa.Enabled = false;
            this.TxDescBreve.Enabled = false;
            this.TxDescEstesa.Enabled = false;
            this.TxDescSintetica.Enabled = false;
            this.TxUnMis.Enabled = false;
            this.TxPrezzo.Enabled = false;
        }

        /// <summary>
        /// Resolves a material key to a display name. A key that Enum.TryParse accepts as a
        /// BuiltInParameter, by name or as a number, becomes an ElementId whose element name is
        /// read from the active Revit document. Any other key is returned unchanged.
        /// </summary>
        public static string LeggiMaterialeDaRevit(string Verifica)
        {
            try
            {
                BuiltInParameter verifica;
                if (Enum.TryParse<BuiltInParameter>(Verifica, out verifica))
                {
                    ElementId strID = new ElementId(verifica);
                    return RRD.Revit.Doc.GetElement(strID).Name;
                }
                else
                {
                    return Verifica;
                }
            }
            catch (Exception)
            {
                return Verifica;
            }
        }

    }
	
	
	
}
