/*
 * Adds one row to the GridElenco list for a measurement of a CAD entity, or adds nothing. It finds
 * the formula and price-list records in the global tables and splits the formula's phase text into
 * WBS parts. It builds a composite key in column 0 and fills the other cells with raw formulas and
 * with values that Scomponi_FormulaCAD works out against the entity. It removes the row again when
 * all four measured values come out as zero. The Old_* fields and NomePianoCorrente are form state
 * that carries over between calls. A Revit helper, AI_TrovaInsertsInMuri, collects the door,
 * window and rectangular-opening inserts hosted by a list of walls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel_Lingua;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Windows;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using KernelDichiarazioni;
using System.Drawing;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.Revit.DB;
using Microsoft.VisualBasic;
using Autodesk.Revit.DB.Architecture;

using Microsoft.VisualBasic.CompilerServices;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds at most one grid row for the measurement record at TblCmpt[ITab] on entity Elem.
        /// ITab gives the formula index iFrm, and that gives the price-list id iEp. TipoDato "E"
        /// picks green as the base colour. IdUniv and IdDato go to columns 1 and 2. Categoria is
        /// forwarded to CaricaVariabiliComputoCAD. The method returns early without touching the
        /// grid when the price-list entry is not found.
        /// </summary>
        public void CaricaRigoGridCAD(string TipoDato, string IdDato, string IdUniv, string Categoria, long ITab, Entity Elem, string Chiamata)
        {
            bool Stop = false;

            System.Drawing.Color Col, ColTest;
            long iFrm, iEp, i, iTmp;

            int j = 0;

            double PU = 0;
            double Lungh = 0;
            double Largh = 0;
            double Alt = 0;

            string StrPU;
            string StrLungh;
            string StrLarV;
            string StrAltV;

            iFrm = Dichiarazioni_Globali.TblCmpt[ITab].IdFrm;
            iEp = Dichiarazioni_Globali.TblFrm[iFrm].IdEP;
            if (TipoDato == "E")
            {
                // Colour choice runs in order of precedence: first the base colour from TipoDato,
                // then the "Stratificazioni" colour for material formulas, and last blue for
                // "(Global)" formulas, which wins over both.
                Col = this.COL_VERDE;
            }
            else
            {
                Col = Dichiarazioni_Globali.AssegnaColore(null, "Misurazioni");
            }

            // Sul RigoFormulaPerBlocco evidenzio con altri colori
            if (Dichiarazioni_Globali.TblFrm[iFrm].TipoEntita.Contains("Materiali"))
            {
                Col = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
            }
            if (Dichiarazioni_Globali.TblFrm[iFrm].NomeFrm.Contains("(Global)"))
            {
                // Colore blu
                Col = this.COL_BLU;
            }


            // The text colour is separate from the background: black for normal rows, and the
            // "Detrazioni" colour when the formula carries the negative flag, so deductions stand
            // out whatever the background.
            if (!Dichiarazioni_Globali.TblFrm[iFrm].FlagNeg)
            {
                ColTest = this.COL_NERO;
            }
            else
            {
                ColTest = Dichiarazioni_Globali.AssegnaColore(null, "Detrazioni");
            }
            Dichiarazioni_Globali.TblFrm[iFrm].NomeFrm.Trim();
            //
            // DESCR - RRD001 ttt rrd.search_idEP
            i = rrd.TrovaITblEP(iEp);
            // A result below 1 means the price-list entry was not found, so index 0 counts as not
            // found too; no row is added and no shared state changes.
            if (i < 1)
            {
                return;
            }


            iTmp = -1;
            //DESCR - RRD002 ttt rrd.search_idfrm
            iTmp = rrd.TrovaITblFrm(iFrm);

            // spezzo il campo fase in un numero di campi (max 3)
            // da utilizzare come valore in intestazioni wbs

            string temp_wbs_super = Kernel_Lingua.cl.Str(1155);
            // Each WBS part starts as the localized default text from cl.Str(1155). Parsing
            // replaces only the parts it actually finds, so unparsed parts keep that default,
            // which later tests compare against case-insensitively.
            string temp_wbs_cat = Kernel_Lingua.cl.Str(1155);
            string temp_wbs_sub_cat = Kernel_Lingua.cl.Str(1155);
            string temp_id = "";
            int pp = 0;

            // These three hold the evaluated parameter values of the super-category, category and
            // sub-category. They are set only when a part begins with CaratteriParametriCat, and
            // each non-empty one is appended to the row key.
            string string_ = "";
            string string_2 = "";
            string string_3 = "";

            // The phase text is read through iTmp, the index returned by TrovaITblFrm, not through
            // iFrm directly; the same iTmp feeds all the formula cells below.
            string temp2 = Dichiarazioni_Globali.TblFrm[iTmp].Fase.Trim();
            // cerco C$Sup$Cat$Sub$ID

            if (Dichiarazioni_Globali.Gestione_Wbs || Dichiarazioni_Globali.Gestione_Wbs_Multilivello)
            {
                // cerco il primo $
                if (temp2 != "" && ((temp2.Substring(0, 1) == "C") || (temp2.Substring(0, 1) == "D")))
                {
                    // Expected layout is a leading "C" or "D", then "$Sup$Cat$Sub$ID". For example
                    // "C$Muri$Piano1$Ext$W01" gives super "Muri", cat "Piano1", sub-category "Ext"
                    // and ID "W01".
                    temp2 = temp2.Trim().Substring(1);
                    if (temp2 != "")
                    {
                        if (temp2.Substring(0, 1) == "$")
                        {
                            temp2 = temp2.Substring(1);

                            pp = temp2.IndexOf("$");
                            if (pp > -1)
                            {
                                // wbs_super trovato

                                temp_wbs_super = temp2.Substring(0, pp);
                                temp2 = temp2.Substring(pp + 1);
                                // cerco secondo $
                                pp = temp2.IndexOf("$");
                                // With only one further "$" (for example "C$A$B"), the category
                                // and sub-category keep the default text and no ID is set.
                                if (pp > -1)
                                {
                                    temp_wbs_cat = temp2.Substring(0, pp);
                                    temp_wbs_sub_cat = temp2.Substring(pp + 1);

                                    // With three parts but no fourth "$" (for example "C$A$B$C"),
                                    // the parts are stored but temp_id stays empty, and neither
                                    // the variable loading nor the parameter evaluation below
                                    // runs.
                                    if (temp_wbs_sub_cat != "")
                                    {
                                        pp = temp_wbs_sub_cat.IndexOf("$");
                                        if (pp > -1)
                                        {
                                            temp_id = temp_wbs_sub_cat.Substring(pp + 1);
                                            temp_wbs_sub_cat = temp_wbs_sub_cat.Substring(0, pp);
                                            // Computation variables for the entity are loaded only
                                            // when at least one part is non-empty and at least one
                                            // differs from the default text. This happens before
                                            // the parameter parts are evaluated, which may depend
                                            // on those variables.
                                            if ((temp_wbs_super != "" || temp_wbs_cat != "" || temp_wbs_sub_cat != ""))
                                            {
                                                if ((temp_wbs_super.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper() ||
                                                    temp_wbs_cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper() ||
                                                    temp_wbs_sub_cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper()))
                                                {
                                                    CaricaVariabiliComputoCAD(Elem.Id.ToString(), this.FoNoSt, Categoria, iFrm, Elem, TipoDato);
                                                }
                                            }

                                            if (temp_wbs_super != "" &&
                                                temp_wbs_super.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper()
                                                )
                                            {
                                                if (temp_wbs_super.Length > Dichiarazioni_Globali.CaratteriParametriCat.Length)
                                                {
                                                    // A part that starts with the parameter prefix names
                                                    // an entity parameter. The prefix is removed and the
                                                    // name is wrapped as "$$p$name$$" so that
                                                    // Scomponi_FormulaCAD resolves it against Elem. The
                                                    // resolved text replaces the part and is also kept
                                                    // for the key.
                                                    if (temp_wbs_super.Substring(0, 3) == Dichiarazioni_Globali.CaratteriParametriCat)
                                                    {
                                                        temp_wbs_super = temp_wbs_super.Replace(Dichiarazioni_Globali.CaratteriParametriCat, "");
                                                        temp_wbs_super = Scomponi_FormulaCAD("$$p$" + temp_wbs_super + "$$", Elem, false, false);
                                                        string_ = temp_wbs_super;
                                                    }
                                                }

                                            }
                                            if (temp_wbs_cat != "" &&
                                                temp_wbs_cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper()
                                                )
                                            {
                                                if (temp_wbs_cat.Length > Dichiarazioni_Globali.CaratteriParametriCat.Length)
                                                {
                                                    if (temp_wbs_cat.Substring(0, 3) == Dichiarazioni_Globali.CaratteriParametriCat)
                                                    {
                                                        temp_wbs_cat = temp_wbs_cat.Replace(Dichiarazioni_Globali.CaratteriParametriCat, "");
                                                        temp_wbs_cat = Scomponi_FormulaCAD("$$p$" + temp_wbs_cat + "$$", Elem, false, false);
                                                        string_2 = temp_wbs_cat;
                                                    }
                                                }

                                            }
                                            if (temp_wbs_sub_cat != "" &&
                                                temp_wbs_sub_cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper()
                                                )
                                            {
                                                if (temp_wbs_sub_cat.Length > Dichiarazioni_Globali.CaratteriParametriCat.Length)
                                                {
                                                    if (temp_wbs_sub_cat.Substring(0, 3) == Dichiarazioni_Globali.CaratteriParametriCat)
                                                    {
                                                        temp_wbs_sub_cat = temp_wbs_sub_cat.Replace(Dichiarazioni_Globali.CaratteriParametriCat, "");
                                                        temp_wbs_sub_cat = Scomponi_FormulaCAD("$$p$" + temp_wbs_sub_cat + "$$", Elem, false, false);
                                                        string_3 = temp_wbs_sub_cat;
                                                    }
                                                }

                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // INCREMENTATORE UNIVOCO RIGHE LINK BLOCCO

            try
            {
                // The Old_* fields remember the indices and WBS parts of the last row that was
                // loaded, so later code can tell whether the next row belongs to the same formula
                // and price-list item.
                if (Old_IdFrm == iFrm && Old_IdEP == iEp &&
                    Old_Iep == i && Old_Ifrm == iTmp)
                {
                    Dichiarazioni_Globali.TblFrm[iTmp].NomeFrm.Trim();
                }
                if (Stop)
                {
                    return;
                }
                else
                {
                    // Recorded on every call that reaches here, whether or not the row survives
                    // the zero check at the end.
                    Old_IdFrm = iFrm;
                    Old_IdEP = iEp;
                    Old_Iep = i;
                    Old_Ifrm = iTmp;

                    Old_Wbs_Super_Categoria = temp_wbs_super;
                    Old_Wbs_Categoria = temp_wbs_cat;
                    Old_Wbs_Sub_Categoria = temp_wbs_sub_cat;
                    Old_Codice_Wbs = temp_id;
                }
            }
            catch
            {
                // If anything above throws, the remembered state is reset to -1 and empty strings,
                // so the next row is never treated as a continuation.
                Old_IdFrm = -1;
                Old_IdEP = -1;
                Old_Iep = -1;
                Old_Ifrm = -1;
                Old_Wbs_Super_Categoria = "";
                Old_Wbs_Categoria = "";
                Old_Wbs_Sub_Categoria = "";
                Old_Codice_Wbs = "";
            }

            // di seguito carica il numero di righe col numero di computi, 
            this.GridElenco.Rows.Add();

            // memorizza l'ultima riga di grglis nella var indice j
            j = this.GridElenco.Rows.Count - 1;

            // Column 7 shows the raw description formula, and column 8 its evaluated text. Every
            // branch below rewrites column 8 after the ID tags are handled.
            this.GridElenco[7, j].Value = Dichiarazioni_Globali.TblFrm[iTmp].Descrizione;

            this.GridElenco[7, j].Style.BackColor = Col;
            this.GridElenco[7, j].Style.ForeColor = ColTest;
            this.GridElenco[7, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.GridElenco[8, j].Value = Scomponi_FormulaCAD(Dichiarazioni_Globali.TblFrm[iTmp].Descrizione, Elem, false, false);
            this.GridElenco[8, j].Style.BackColor = Col;

            // ELIMINO EVENTUALI RIFERIMENTI REVIT IN DESCRIZIONE
            string string_6 = Dichiarazioni_Globali.TblFrm[iTmp].Descrizione;
            // CONTROLLO SE IL RIGO E' MULTIRIGA: QUESTI RIGHI OCCUPANO PIU' RIGHE DI MISURA
            if (Dichiarazioni_Globali.TblFrm[iTmp].Multiriga.ToString().ToLower() == "true")
            {
                if (Dichiarazioni_Globali.Revit_Find)
                {
                    // The replacements run from the longer dash-and-space forms of the ID
                    // placeholder down to the bare "$IdEn$". Any leftover separator is then
                    // trimmed away, so for example "Muro - $IdEn$" becomes "Muro".
                    string_6 = string_6.Replace("- Id:", "");
                    string_6 = string_6.Replace(" - Id:", "");
                    string_6 = string_6.Replace("  - $IdEn$", "");
                    string_6 = string_6.Replace("  -  $IdEn$", "");
                    string_6 = string_6.Replace(" -  $IdEn$", "");
                    string_6 = string_6.Replace(" - $IdEn$", "");
                    string_6 = string_6.Replace("- $IdEn$", "");
                    string_6 = string_6.Replace("-$IdEn$", "");
                    string_6 = string_6.Replace(" -$IdEn$", "");
                    string_6 = string_6.Replace("$IdEn$", "");
                    string_6 = string_6.Trim();
                    if (string_6 != "")
                    {
                        // Multi-line rows under Revit_Find get a fresh tag: " -" plus
                        // Prefisso_Revit_Find plus the lower-cased entity handle plus ")". An
                        // empty description gets the tag alone, without the leading " -".
                        string_6 = string_6 + " -" + Dichiarazioni_Globali.Prefisso_Revit_Find + Elem.Handle.ToString().ToLower() + ")";
                    }
                    else
                    {
                        string_6 = (Dichiarazioni_Globali.Prefisso_Revit_Find + Elem.Handle.ToString().ToLower() + ")").Trim();
                    }
                    string_6 = Scomponi_FormulaCAD(string_6, Elem, false, false);
                    this.GridElenco[8, j].Value = string_6;
                }
                else
                {
                    this.GridElenco[8, j].Value = Scomponi_FormulaCAD(string_6, Elem, false, false);
                }
            }
            else
            {
                // Single-line rows only have the ID placeholders removed; no handle tag is
                // appended, whether or not Revit_Find is set.
                if (Dichiarazioni_Globali.Revit_Find)
                {
                    string_6 = string_6.Replace("- Id:", "");
                    string_6 = string_6.Replace(" - Id:", "");
                    string_6 = string_6.Replace("  - $IdEn$", "");
                    string_6 = string_6.Replace("  -  $IdEn$", "");
                    string_6 = string_6.Replace(" -  $IdEn$", "");
                    string_6 = string_6.Replace(" - $IdEn$", "");
                    string_6 = string_6.Replace("- $IdEn$", "");
                    string_6 = string_6.Replace("-$IdEn$", "");
                    string_6 = string_6.Replace(" -$IdEn$", "");
                    string_6 = string_6.Replace("$IdEn$", "");
                    string_6 = string_6.Trim();
                    this.GridElenco[8, j].Value = Scomponi_FormulaCAD(string_6, Elem, false, false);
                }
                else
                {
                    // rimuovo Id:..
                    string_6 = string_6.Replace("- Id:", "");
                    string_6 = string_6.Replace(" - Id:", "");
                    string_6 = string_6.Replace("  - $IdEn$", "");
                    string_6 = string_6.Replace("  -  $IdEn$", "");
                    string_6 = string_6.Replace(" -  $IdEn$", "");
                    string_6 = string_6.Replace(" - $IdEn$", "");
                    string_6 = string_6.Replace("- $IdEn$", "");
                    string_6 = string_6.Replace("-$IdEn$", "");
                    string_6 = string_6.Replace(" -$IdEn$", "");
                    string_6 = string_6.Replace("$IdEn$", "");
                    string_6 = string_6.Trim();
                    this.GridElenco[8, j].Value = Scomponi_FormulaCAD(string_6, Elem, false, false);
                }
            }
            // SE NON SPECIFICO IL CODICE WBS
            if (temp_id.Trim() == "")
            {

                // FUNZIONE PER MODIFICARE NOME PIANO IN COLONNA A
                if (Dichiarazioni_Globali.Gestione_Wbs)
                {
                    // The plan prefix depends on the export type. "A" gives "plan - phase", "B"
                    // gives "phase - plan", "P" gives the plan only and "F" the phase only. For
                    // example, with plan "P1", phase "F2" and type "A" it becomes "P1 - F2". "N",
                    // or any other code, leaves NomePianoCorrente with the value from the previous
                    // call.
                    switch (Dichiarazioni_Globali.GetTipoEsp())
                    {
                        case "N":
                            break;
                        case "A":
                            NomePianoCorrente = NomePiano.Trim() + " - " + NomeFase.Trim();
                            break;
                        case "B":
                            NomePianoCorrente = NomeFase.Trim() + " - " + NomePiano.Trim();
                            break;
                        case "P":
                            NomePianoCorrente = NomePiano.Trim();
                            break;
                        case "F":
                            NomePianoCorrente = NomeFase.Trim();
                            break;
                    }
                }
                else
                {
                    NomePianoCorrente = "";
                }
                // The evaluated description becomes part of the key, but any Revit handle tag must
                // not. The first cut removes the tag together with its " -" separator, and the
                // second cut handles a tag that has no separator.
                string string_9 = this.GridElenco[8, j].Value.ToString();
                // ELIMINO IL TAG DI ID REVIT SE LO TROVO
                if (string_9.Contains(" -" + Dichiarazioni_Globali.Prefisso_Revit_Find))
                {
                    string_9 = string_9.Substring(0, string_9.IndexOf(" -" + Dichiarazioni_Globali.Prefisso_Revit_Find));
                }

                // ELIMINO IL TAG DI ID REVIT SE LO TROVO
                if (string_9.Contains(Dichiarazioni_Globali.Prefisso_Revit_Find))
                {
                    string_9 = string_9.Substring(0, string_9.IndexOf(Dichiarazioni_Globali.Prefisso_Revit_Find));
                }

                // Without a WBS code, the key is plan prefix + tariff code + formula index +
                // cleaned description. For example "P1 - F2" + "A.01" + "5" + "Muro" gives "P1 -
                // F2A.015Muro".
                this.GridElenco[0, j].Value = NomePianoCorrente + Dichiarazioni_Globali.TblEP[i].Tariffa + iFrm.ToString() + string_9.ToString();

            }
            else
            {
                // FUNZIONE PER MODIFICARE NOME PIANO IN COLONNA A
                if (Dichiarazioni_Globali.Gestione_Wbs)
                {
                    switch (Dichiarazioni_Globali.GetTipoEsp())
                    {
                        case "N":
                            break;
                        case "A":
                            NomePianoCorrente = NomePiano.Trim() + " - " + NomeFase.Trim();
                            break;
                        case "B":
                            NomePianoCorrente = NomeFase.Trim() + " - " + NomePiano.Trim();
                            break;
                        case "P":
                            NomePianoCorrente = NomePiano.Trim();
                            break;
                        case "F":
                            NomePianoCorrente = NomeFase.Trim();
                            break;
                    }
                }
                else
                {
                    NomePianoCorrente = "";
                }
                string string_9 = this.GridElenco[8, j].Value.ToString();
                // ELIMINO IL TAG DI ID REVIT SE LO TROVO
                if (string_9.Contains(" -" + Dichiarazioni_Globali.Prefisso_Revit_Find))
                {
                    string_9 = string_9.Substring(0, string_9.IndexOf(" -" + Dichiarazioni_Globali.Prefisso_Revit_Find));
                }

                // ELIMINO IL TAG DI ID REVIT SE LO TROVO
                if (string_9.Contains(Dichiarazioni_Globali.Prefisso_Revit_Find))
                {
                    string_9 = string_9.Substring(0, string_9.IndexOf(Dichiarazioni_Globali.Prefisso_Revit_Find));
                }
                // With a WBS code, the same key gets "_" and the code appended, for example
                // "...Muro_W01".
                this.GridElenco[0, j].Value = NomePianoCorrente + Dichiarazioni_Globali.TblEP[i].Tariffa + iFrm.ToString() + string_9.ToString() + "_" + temp_id.Trim();
            }

            // Evaluated parameter values are appended in the order super-category, category,
            // sub-category, each after an underscore. For example, a resolved category "3.00" adds
            // "_3.00" to the key.
            if (string_ != "")
            {
                this.GridElenco[0, j].Value = this.GridElenco[0, j].Value + "_" + string_.Trim();
            }
            if (string_2 != "")
            {
                this.GridElenco[0, j].Value = this.GridElenco[0, j].Value + "_" + string_2.Trim();
            }

            if (string_3 != "")
            {
                this.GridElenco[0, j].Value = this.GridElenco[0, j].Value + "_" + string_3.Trim();
            }





            this.GridElenco[3, j].Value = Dichiarazioni_Globali.TblEP[i].Tariffa;
            this.GridElenco[3, j].Style.BackColor = Col;
            this.GridElenco[3, j].Style.ForeColor = ColTest;
            this.GridElenco[3, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;


            this.GridElenco[0, j].Style.BackColor = Col;
            this.GridElenco[0, j].Style.ForeColor = ColTest;
            this.GridElenco[0, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[1, j].Value = IdUniv;
            this.GridElenco[1, j].Style.BackColor = Col;
            this.GridElenco[1, j].Style.ForeColor = ColTest;
            this.GridElenco[1, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[2, j].Value = IdDato;
            this.GridElenco[2, j].Style.BackColor = Col;
            this.GridElenco[2, j].Style.ForeColor = ColTest;
            this.GridElenco[2, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[4, j].Value = Dichiarazioni_Globali.TblEP[i].DesSintetica;
            this.GridElenco[4, j].Style.BackColor = Col;
            this.GridElenco[4, j].Style.ForeColor = ColTest;
            this.GridElenco[4, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[5, j].Value = Dichiarazioni_Globali.TblEP[i].UnMisura;
            this.GridElenco[5, j].Style.BackColor = Col;
            this.GridElenco[5, j].Style.ForeColor = ColTest;
            this.GridElenco[5, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The unit price is shown as text rounded to two decimals.
            this.GridElenco[6, j].Value = Dichiarazioni_Globali.ArrotondaSTR(Dichiarazioni_Globali.TblEP[i].Prezzo1, 2);
            this.GridElenco[6, j].Style.BackColor = Col;
            this.GridElenco[6, j].Style.ForeColor = ColTest;
            this.GridElenco[6, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[9, j].Value = Dichiarazioni_Globali.TblFrm[iTmp].PartiUguali;
            this.GridElenco[9, j].Style.BackColor = Col;
            this.GridElenco[9, j].Style.ForeColor = ColTest;
            this.GridElenco[9, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Each measure is stored twice: the raw formula text in one column and its evaluated
            // value in the next. Dots are turned into commas before evaluation, so the formula is
            // read with a decimal comma.
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PUVAL, j].Value = Scomponi_FormulaCAD(Dichiarazioni_Globali.TblFrm[iTmp].PartiUguali.Replace(".", ","), Elem, true, true);
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PUVAL, j].Style.BackColor = Col;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LUNVAR, j].Value = Dichiarazioni_Globali.TblFrm[iTmp].Lunghezza;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LUNVAR, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LUNVAR, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LUNVAR, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LUNVAL, j].Value = Scomponi_FormulaCAD(Dichiarazioni_Globali.TblFrm[iTmp].Lunghezza.Replace(".", ","), Elem, true, true);
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LUNVAL, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LUNVAL, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LUNVAL, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;


            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LARVAR, j].Value = Dichiarazioni_Globali.TblFrm[iTmp].Larghezza;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LARVAR, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LARVAR, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LARVAR, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LARVAL, j].Value = Scomponi_FormulaCAD(Dichiarazioni_Globali.TblFrm[iTmp].Larghezza.Replace(".", ","), Elem, true, true);
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LARVAL, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LARVAL, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LARVAL, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_ALTVAR, j].Value = Dichiarazioni_Globali.TblFrm[iTmp].HPeso;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_ALTVAR, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_ALTVAR, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_ALTVAR, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Column 16 holds the evaluated height/weight value, and the zero check below reads it
            // back from this same fixed index.
            this.GridElenco[16, j].Value = Scomponi_FormulaCAD(Dichiarazioni_Globali.TblFrm[iTmp].HPeso.Replace(".", ","), Elem, true, true);
            this.GridElenco[16, j].Style.BackColor = Col;
            this.GridElenco[16, j].Style.ForeColor = ColTest;
            this.GridElenco[16, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_MULTIR, j].Value = Dichiarazioni_Globali.TblFrm[iTmp].Multiriga.ToString();
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_MULTIR, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_MULTIR, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_MULTIR, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_NEG, j].Value = Dichiarazioni_Globali.TblFrm[iTmp].FlagNeg.ToString();
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_NEG, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_NEG, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_NEG, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PROGMIS, j].Style.ForeColor = ColTest;

            // The progressive measurement number comes from the measurement record itself
            // (TblCmpt), not from the formula.
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PROGMIS, j].Value = Dichiarazioni_Globali.TblCmpt[ITab].NumProgMis;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PROGMIS, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PIANO, j].Value = NomePianoCorrente;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PIANO, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PIANO, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PIANO, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_SUPER_CAT, j].Value = temp_wbs_super;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_SUPER_CAT, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_SUPER_CAT, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_SUPER_CAT, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_CAT, j].Value = temp_wbs_cat;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_CAT, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_CAT, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_CAT, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_SUB_CAT, j].Value = temp_wbs_sub_cat;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_SUB_CAT, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_SUB_CAT, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_WBS_SUB_CAT, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_CODICE_WBS, j].Value = temp_id;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_CODICE_WBS, j].Style.BackColor = Col;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_CODICE_WBS, j].Style.ForeColor = ColTest;
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_CODICE_WBS, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_ORDINAMENTO, j].Value = "";

            // The comment of the formula at iFrm, with commas turned into dots, fills a sort
            // column next to the row header text of the formula at iTmp.
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_ARTVAL_ORD, j].Value = Dichiarazioni_Globali.TblFrm[iFrm].Commento.Replace(",", ".");
            this.GridElenco[Form_ElEntExp.IDX_COL_ESP_RIGOVAL_ORD, j].Value = Dichiarazioni_Globali.TblFrm[iTmp].Intestazione;

            if (this.GridElenco[Form_ElEntExp.IDX_COL_ESP_RIGOVAL_ORD, j] != null)
            {
                if (this.GridElenco[Form_ElEntExp.IDX_COL_ESP_RIGOVAL_ORD, j].Value != null)
                {
                    this.GridElenco[Form_ElEntExp.IDX_COL_ESP_RIGOVAL_ORD, j].Value.ToString().Trim();
                }
            }

            PU = 0;
            Lungh = 0;
            Largh = 0;
            Alt = 0;

            StrPU = "";
            StrLungh = "";
            StrLarV = "";
            StrAltV = "";

            try
            {
                // The values are read back through EditedFormattedValue, so the check uses the
                // text the grid would display rather than the raw object.
                StrPU = this.GridElenco[Form_ElEntExp.IDX_COL_ESP_PUVAL, j].EditedFormattedValue.ToString();
                StrLungh = this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LUNVAL, j].EditedFormattedValue.ToString();
                StrLarV = this.GridElenco[Form_ElEntExp.IDX_COL_ESP_LARVAL, j].EditedFormattedValue.ToString();
                StrAltV = this.GridElenco[16, j].EditedFormattedValue.ToString();

                if (StrPU != "")
                {
                    PU = Convert.ToDouble(StrPU);
                }

                if (StrLungh != "")
                {
                    Lungh = Convert.ToDouble(StrLungh);
                }
                if (StrLarV != "")
                {
                    Largh = Convert.ToDouble(StrLarV);
                }

                if (StrAltV != "")
                {
                    Alt = Convert.ToDouble(StrAltV);
                }



                // A row whose four measures (equal parts, length, width, height/weight) are all
                // zero or empty adds nothing to the computation, so it is removed. For example the
                // values "0", "", "" and "" remove the row.
                if (PU == 0 && Lungh == 0 && Largh == 0 && Alt == 0)
                {
                    this.GridElenco.Rows.RemoveAt(j);
                }
            }
            catch
            {
            }

            // Update repaints the grid so the new or removed row shows at once.
            this.GridElenco.Update();

            // The counter shows j + 1, which is taken before any removal and so includes the row
            // added by this call.
            Lbl_Righe.Text = Kernel_Lingua.cl.Str(3702) + " " + (j + 1).ToString();
        }

        /// <summary>
        /// Returns the ids of every door, window and rectangular wall-opening insert hosted by the
        /// given walls. Ids that are not walls are skipped. The HashSet keeps an insert shared by
        /// several walls only once.
        /// </summary>
        public ICollection<ElementId> AI_TrovaInsertsInMuri(
       Autodesk.Revit.DB.Document doc, List<ElementId> listaMuri)
        {
            HashSet<ElementId> listaRisultati = new HashSet<ElementId>();

            // Ciclo su tutti i muri (3D-almost) nella mia lista....
            foreach (ElementId wallId in listaMuri)
            {
                Wall muro = doc.GetElement(wallId) as Wall;
                if (muro != null)
                {
                    // With these arguments, FindInserts also returns rectangular openings, shadows
                    // and embedded walls, but not shared embedded inserts. Everything it returns
                    // is then filtered by type and category below.
                    ICollection<ElementId> listIdInsertsMuro = muro.FindInserts(true, true, true, false);

                    foreach (ElementId insertId in listIdInsertsMuro)
                    {
                        // PROBLEMA!!!! INSERT è CLASSE ASTRATTA....NO GOOD!!!!
                        Autodesk.Revit.DB.FamilyInstance insert = doc.GetElement(insertId) as Autodesk.Revit.DB.FamilyInstance;

                        // Only elements that cast to FamilyInstance are examined. Anything else
                        // FindInserts returns is dropped here before the category test.
                        if (insert != null)
                        {
                            // supporto per le categorie Door, Window, Opening
                            BuiltInCategory ebic = (BuiltInCategory)insert.Category.Id.IntegerValue;

                            // E' di categoria supportata, aggiungo...
                            if (ebic == BuiltInCategory.OST_Doors || ebic == BuiltInCategory.OST_Windows || ebic == BuiltInCategory.OST_SWallRectOpening)
                            {
                                listaRisultati.Add(insertId);
                            }
                        }
                    }
                }
            }

            return listaRisultati;
        }

        #region Gestione Xlam
        private void Gestione_Xlam(string File_Tmp)
        {
        }
        #endregion



    }

}
