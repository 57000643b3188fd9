/*
 * Reads Revit selections and price-list entries into the measurement form, and saves the form's
 * state when it closes. GestisciMagiCAD copies parameter values from the first selected Revit
 * element into one entry of Dichiarazioni_Globali.TblEP. ScomponiFase and ScomponiWBS parse a
 * phase string of the form C or D, then $-separated category, subcategory, sub-subcategory and WBS
 * code. AggiungiRigoMisurazioni starts a new row in GridFormule: it clears the edit fields, may
 * load a price entry and the current formula, and sets up the detraction controls for the entity
 * type; mnAggiungi calls it with no price entry. The current price-entry and formula ids are kept
 * in TxTariffa.Tag and TxNomeFrm.Tag, and FormClosing writes window size, column widths, position
 * and grid values back to shared settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SWF = System.Windows.Forms;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using KernelDichiarazioni;

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
	{
        #region "Metodi Form_Misurazioni_Dcl"

        /// <summary>
        /// Idep is the key of the TblEP entry to overwrite. Each of the six fields (tariff, brief,
        /// extended and short descriptions, unit, amount) has an _i flag and a _t flag. Each flag
        /// has its own parameter name. The method does anything only when at least one of the
        /// twelve flags is set.
        /// </summary>
        public void GestisciMagiCAD(Int64 Idep)
        {
            Boolean vCampiMagiCAD = false;

            if (Dichiarazioni_Globali.MagiCAD_Tariffa_i)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_i)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_i)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_i)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Unita_Misura_i)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Importo_i)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Tariffa_t)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_t)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_t)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_t)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Unita_Misura_t)
            {
                vCampiMagiCAD = true;
            }
            if (Dichiarazioni_Globali.MagiCAD_Importo_t)
            {
                vCampiMagiCAD = true;
            }


            // With every flag false there are no parameter names to read, so TblEP is left
            // untouched.
            if (vCampiMagiCAD)
            {
                string vValoreParametroTariffa = "";
                string vValoreParametroSintetica = "";
                string vValoreParametroBreve = "";
                string vValoreParametroEstesa = "";
                string vValoreParametroUnitaMisura = "";
                string vValoreParametroImporto = "";

                Autodesk.Revit.DB.Element vRevitElemento = null;

                // The flag is cleared before the read, and this method never sets it back to true.
                Dichiarazioni_Globali.MisurazioneMagiCAD = false;
                
                try
                {
                    // The loop body always ends with break, so only the first id of the current
                    // Revit selection is examined. If that id resolves to no element, nothing is
                    // read. An empty selection skips the body entirely.
                    foreach (Autodesk.Revit.DB.ElementId Idae in KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds())
                    {
                        vRevitElemento = null;
                        vRevitElemento = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(Idae);

                        if (vRevitElemento != null)
                        {
                            // Each field follows the same pattern. When the _i flag is set, the _i
                            // parameter is read first, and the _t parameter is read only if that
                            // gives an empty string. When only _t is set, just the _t parameter is
                            // read. The name is wrapped as "$$p$" + name + "$$", which is the
                            // token form LeggiValoreParametro receives here.
                            vValoreParametroTariffa = "";

                            if (Dichiarazioni_Globali.MagiCAD_Tariffa_i)
                            {
                                vValoreParametroTariffa = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Tariffa_Nome_Parametro_i + "$$", vRevitElemento,false,false);
                                if (vValoreParametroTariffa == "")
                                {
                                    vValoreParametroTariffa = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Tariffa_Nome_Parametro_t + "$$", vRevitElemento, false,false);
                                }
                            }
                            else
                            {
                                if (Dichiarazioni_Globali.MagiCAD_Tariffa_t)
                                {
                                    vValoreParametroTariffa = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Tariffa_Nome_Parametro_t + "$$", vRevitElemento, false, false);
                                }
                            }


                            // An empty result leaves the stored value as it was, so a missing
                            // parameter never blanks an existing entry field.
                            if (vValoreParametroTariffa != "")
                            {
                                Dichiarazioni_Globali.TblEP[Idep].Tariffa = vValoreParametroTariffa;
                            }


                            vValoreParametroSintetica = "";

                            if (Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_i)
                            {
                                vValoreParametroSintetica = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_Nome_Parametro_i + "$$", vRevitElemento,false,false);
                                if (vValoreParametroSintetica == "")
                                {
                                    vValoreParametroSintetica = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_Nome_Parametro_t + "$$", vRevitElemento, false,false);
                                }
                            }
                            else
                            {
                                if (Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_t)
                                {
                                    vValoreParametroSintetica = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_Nome_Parametro_t + "$$", vRevitElemento, false,false);
                                }
                            }


                            if (vValoreParametroSintetica != "")
                            {
                                Dichiarazioni_Globali.TblEP[Idep].DesSintetica = vValoreParametroSintetica;
                            }


                            vValoreParametroBreve = "";

                            if (Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_i)
                            {
                                vValoreParametroBreve = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_Nome_Parametro_i + "$$", vRevitElemento,false,false);
                                if (vValoreParametroBreve == "")
                                {
                                    vValoreParametroBreve = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_Nome_Parametro_t + "$$", vRevitElemento, false,false);
                                }
                            }
                            else
                            {
                                if (Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_t)
                                {
                                    vValoreParametroBreve = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_Nome_Parametro_t + "$$", vRevitElemento, false,false);
                                }
                            }


                            if (vValoreParametroBreve != "")
                            {
                                Dichiarazioni_Globali.TblEP[Idep].DesBreve = vValoreParametroBreve;
                            }


                            vValoreParametroEstesa = "";

                            if (Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_i)
                            {
                                vValoreParametroEstesa = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_Nome_Parametro_i + "$$", vRevitElemento,false,false);
                                if (vValoreParametroEstesa == "")
                                {
                                    vValoreParametroEstesa = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_Nome_Parametro_t + "$$", vRevitElemento, false,false);
                                }
                            }
                            else
                            {
                                if (Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_t)
                                {
                                    vValoreParametroEstesa = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_Nome_Parametro_t + "$$", vRevitElemento, false,false);
                                }
                            }


                            if (vValoreParametroEstesa != "")
                            {
                                Dichiarazioni_Globali.TblEP[Idep].DesEstesa = vValoreParametroEstesa;
                            }


                            vValoreParametroUnitaMisura = "";

                            if (Dichiarazioni_Globali.MagiCAD_Unita_Misura_i)
                            {
                                vValoreParametroUnitaMisura = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Unita_Misura_Nome_Parametro_i + "$$", vRevitElemento,false,false);
                                if (vValoreParametroUnitaMisura == "")
                                {
                                    vValoreParametroUnitaMisura = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Unita_Misura_Nome_Parametro_t + "$$", vRevitElemento, false,false);
                                }
                            }
                            else
                            {
                                if (Dichiarazioni_Globali.MagiCAD_Unita_Misura_t)
                                {
                                    vValoreParametroUnitaMisura = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Unita_Misura_Nome_Parametro_t + "$$", vRevitElemento, false,false);
                                }
                            }


                            if (vValoreParametroUnitaMisura != "")
                            {
                                Dichiarazioni_Globali.TblEP[Idep].UnMisura = vValoreParametroUnitaMisura;
                            }


                            // The amount field is written to Prezzo1 as text, with no number
                            // conversion here.
                            vValoreParametroImporto = "";

                            if (Dichiarazioni_Globali.MagiCAD_Importo_i)
                            {
                                vValoreParametroImporto = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Importo_Nome_Parametro_i + "$$", vRevitElemento, false, false);
                                if (vValoreParametroImporto == "")
                                {
                                    vValoreParametroImporto = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Importo_Nome_Parametro_t + "$$", vRevitElemento, false, false);
                                }
                            }
                            else
                            {
                                if (Dichiarazioni_Globali.MagiCAD_Importo_t)
                                {
                                    vValoreParametroImporto = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Dichiarazioni_Globali.MagiCAD_Importo_Nome_Parametro_t + "$$", vRevitElemento, false, false);
                                }
                            }


                            if (vValoreParametroImporto != "")
                            {
                                Dichiarazioni_Globali.TblEP[Idep].Prezzo1 = vValoreParametroImporto;
                            }
                        }

                        // This break runs whether or not the element was found, which limits the
                        // read to one element.
                        break;
                    }

                }
                catch
                {
                }

            }
        }



        /// <summary>
        /// Splits a phase string such as "C$Buildings$Floor1$Room$1.2" into category "Buildings",
        /// subcategory "Floor1", sub-subcategory "Room" and WBS "1.2". It shows these in the three
        /// combos and in txWBS. Any part not found keeps its localized default text from
        /// Kernel_Lingua. Fase must have at least one character, because the first Substring call
        /// needs it.
        /// </summary>
        public void ScomponiFase(string Fase)
        {
            string TmpCat = Kernel_Lingua.cl.Str(1155);
            string TmpSCat = Kernel_Lingua.cl.Str(1155);
            string TmpSubCat = Kernel_Lingua.cl.Str(1155);
            string vWBS = Kernel_Lingua.cl.Str(1156);

            // Only strings starting with C or D are parsed. Trim runs after this check, so it
            // removes only trailing blanks before the leading letter is dropped.
            if (Fase.Substring(0, 1) == "C" || Fase.Substring(0, 1) == "D")
            {
                Fase = Fase.Trim().Substring(1);
                if (Fase != "")
                {
                    if (Fase.Substring(0, 1) == "$")
                    {
                        Fase = Fase.Substring(1);
                        Int32 Ind = Fase.IndexOf("$");
                        if (Ind > -1)
                        {
                            TmpCat = Fase.Substring(0, Ind);
                            Fase = Fase.Substring(Ind + 1);
                            Ind = Fase.IndexOf("$");
                            if (Ind > -1)
                            {
                                TmpSCat = Fase.Substring(0, Ind);
                                // If there is no third $, the whole remainder becomes the
                                // sub-subcategory and the WBS keeps its default. For example,
                                // "D$A$B$C" gives category A, subcategory B and sub-subcategory C.
                                TmpSubCat = Fase.Substring(Ind + 1);
                                Fase = Fase.Substring(Ind + 1);
                                Ind = Fase.IndexOf("$");
                                if (Ind > -1)
                                {
                                    TmpSubCat = Fase.Substring(0, Ind);
                                    vWBS = Fase.Substring(Ind + 1);
                                }
                            }
                        }
                    }
                }
            }

            // If the combo rejects a value that is not among its items, as a drop-down list does,
            // the value is added as a new item so the second assignment succeeds. Items added this
            // way stay in the list after later resets.
            CmbSuperCategorie.Text = TmpCat;
            if (CmbSuperCategorie.Text != TmpCat)
            {
                // aggiungo al combo
                CmbSuperCategorie.Items.Add(TmpCat);
                CmbSuperCategorie.Text = TmpCat;
            }
            CmbCategorie.Text = TmpSCat;
            if (CmbCategorie.Text != TmpSCat)
            {
                // aggiungo
                CmbCategorie.Items.Add(TmpSCat);
                CmbCategorie.Text = TmpSCat;
            }
            CmbSubCategorie.Text = TmpSubCat;
            if (CmbSubCategorie.Text != TmpSubCat)
            {
                // aggiungo
                CmbSubCategorie.Items.Add(TmpSubCat);
                CmbSubCategorie.Text = TmpSubCat;
            }


            // With fewer than three $ separators after the leading letter, vWBS is still the
            // default text.
            txWBS.Text = vWBS;
        }

        /// <summary>
        /// Uses the same parsing as ScomponiFase but touches no control and returns only the WBS
        /// part. The two methods must be changed together to keep phase strings read the same way.
        /// For example, "C$A$B$C$7" returns "7", and "C$A$B" returns the default text.
        /// </summary>
        public string ScomponiWBS(string Fase)
        {
            string TmpCat = Kernel_Lingua.cl.Str(1155);
            string TmpSCat = Kernel_Lingua.cl.Str(1155);
            string TmpSubCat = Kernel_Lingua.cl.Str(1155);
            string vWBS = Kernel_Lingua.cl.Str(1156);

            if (Fase.Substring(0, 1) == "C" || Fase.Substring(0, 1) == "D")
            {
                Fase = Fase.Trim().Substring(1);
                if (Fase != "")
                {
                    if (Fase.Substring(0, 1) == "$")
                    {
                        Fase = Fase.Substring(1);
                        Int32 Ind = Fase.IndexOf("$");
                        if (Ind > -1)
                        {
                            TmpCat = Fase.Substring(0, Ind);
                            Fase = Fase.Substring(Ind + 1);
                            Ind = Fase.IndexOf("$");
                            if (Ind > -1)
                            {
                                TmpSCat = Fase.Substring(0, Ind);
                                TmpSubCat = Fase.Substring(Ind + 1);
                                Fase = Fase.Substring(Ind + 1);
                                Ind = Fase.IndexOf("$");
                                if (Ind > -1)
                                {
                                    TmpSubCat = Fase.Substring(0, Ind);
                                    vWBS = Fase.Substring(Ind + 1);
                                }
                            }
                        }
                    }
                }
            }
            return vWBS;
        }

        private void Form_Misurazioni_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The lock is released once, in FormClosed, so a cancelled close keeps it. When the
            // form is not in exclusive use, nothing below runs, so size, layout and preferences
            // are not saved.
            if (UsoEsclusivo == false)
            {
                return;
            }
            // Size and column widths go into Dichiarazioni_Globali fields, which are set before
            // SalvaPreferenze runs at the end.
            Dichiarazioni_Globali.LARG_FIN_MISURAZIONI = Width;
            Dichiarazioni_Globali.ALT_FIN_MISURAZIONI = Height;
            // The columns are looked up by name, so the grid must contain COL_TARIFFA, COL_DESC
            // and COL_NOME whenever it has any columns.
            if (GridFormule.Columns.Count > 0)
            {
                Dichiarazioni_Globali.LAR_COL_TARIFFA = GridFormule.Columns["COL_TARIFFA"].Width;
                Dichiarazioni_Globali.LAR_COL_DESC = GridFormule.Columns["COL_DESC"].Width;
                Dichiarazioni_Globali.LAR_COL_NOME = GridFormule.Columns["COL_NOME"].Width;
            }
            // For types F and E, an unchecked filter toggle makes the method call its handler
            // directly with null sender and args. DoEvents then lets queued window messages run
            // before the close goes on.
            if (Tipo == 'F' | Tipo == 'E')
            {
                if (TgBtnFiltro.Checked == false)
                {
                    TgBtnFiltro_CheckedChanged(null, null);
                    SWF.Application.DoEvents();
                }
            }
            // While the cancel button is enabled, the close is refused with a warning. The method
            // does not return here, so position and preferences below are still saved even when
            // the close is cancelled.
            if (BtnAnnulla.Enabled == true)
            {
                MessageBox.Show(this,Kernel_Lingua.cl.Str(1772), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
            else
            {
                // Archiviazione in Dettagli computi
                if (CmbTipoEntita.Text.Trim() != "")
                {
                    // Grid and field values are archived only when an entity type is shown, and
                    // only on the branch where the close is not cancelled.
                    KernelDichiarazioni.RRD_Revit.Archivia_Valori_Form_Misurazioni(Form_Misurazioni_Dcl.Tipo, Form_Misurazioni_Dcl.IdEnt, GridFormule, TxTariffa, TxDescSintetica, TxPrezzo, TxUnMis,CmbSuperCategorie);
                }
                ElencoMaterialiAssociati = "";
            }

            // Archiviazione Coordinate Computi
            rrd.SetXY("XMis", Left);
            // Position is stored through rrd under the keys XMis and YMis, separately from the
            // size saved above.
            rrd.SetXY("YMis", Top);



            // Per Xml di listino temporaneo...
            if ("Computi in Cloud".Contains("ZalviRa"))
            {
                if (File.Exists(Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.ini"))
                {
                    string vSezione;
                    System.IO.StreamReader SR = File.OpenText(Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.ini");
                    do
                    {
                        vSezione = SR.ReadLine();
                        if (vSezione == null)
                        {
                            break;
                        }
                        vSezione = "  " + vSezione;
                        if (vSezione.IndexOf("<Listino>", 0) > 0)
                        {
                            Dichiarazioni_Globali.Sezione_Listino_Esterno = vSezione.Trim();
                            break;
                        }
                    } while (vSezione != null);
                    SR.Close();
                    SR.Dispose();
                    SR = null;
                }
            }
            // Called last, after every global value above has been updated.
            RRD.SalvaPreferenze();

        }


        /// <summary>
        /// Starts a new row with no price entry selected. Tag is set to -1 first, because
        /// AggiungiRigoMisurazioni would otherwise reuse a price-entry id left in TxTariffa.Tag.
        /// </summary>
        private void mnAggiungi()
		{
			TxTariffa.Tag = -1;
            TipoMenu = "Standard";
			AggiungiRigoMisurazioni(-1);
            // The wall names are checked in several languages. "Wände" is compared without
            // ToUpper, so only that exact case matches. For any other entity type, the
            // layer-detraction checkbox is disabled and unchecked after the row has been added.
            if (CmbTipoEntita.Text.Trim().ToUpper() == "MURI" || CmbTipoEntita.Text.Trim().ToUpper() == "MUROS" || CmbTipoEntita.Text.Trim().ToUpper() == "WALLS" || CmbTipoEntita.Text.Trim() == "Wände" || CmbTipoEntita.Text.Trim().ToUpper() == "MURS")
            {
            }
            else
            {
                ChkDetrazione_Strato.Enabled = false;
                ChkDetrazione_Strato.Checked = false;
            }
		}

		/// <summary>
		/// IdEP is a price-entry id, or -1 for none. Entity types matching localized text 1779 and
		/// form type A are refused with a message, and no row is added. Otherwise the edit fields
		/// are cleared and a new row is added to GridFormule.
		/// </summary>
		public void AggiungiRigoMisurazioni(Int64 IdEP)
		{
            if (CmbTipoEntita.Text.Trim().ToLower() == Kernel_Lingua.cl.Str(1779).ToLower())
            {
                MessageBox.Show(this,Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (Tipo == 'A')
            {
                // potrebbe essere un punto trovato in automatico.
                MessageBox.Show(this,Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The MEP selection is cleared both before and after the row is added, so no earlier
            // selection carries into the new row.
            Elenco_Misure_Mep_Selezionate = "";
            Range_Valori_Selezionati = "";
            Aggiorna_Tool_Tip();
            string TmpString;
            Int32 RigoP = 0;
            Int32 ContaRighiOcc = 1;
            Int32 Rt = 0;
            BtnDetrazione.Enabled = false;
            BtnDetrazione.Visible = false;
            CmbMultirigo.Text = Kernel_Lingua.cl.Str(1761);
            CmbSegno.Text =Kernel_Lingua.cl.Str(1759);
            for (RigoP = 1; RigoP < GridFormule.Rows.Count; RigoP++)
            {
                if (GridFormule.Rows[RigoP].Height > 3)
                {
                    ContaRighiOcc++;
                }
            }
            // The form is put into edit mode before any field is filled.
            FEdit = true;

            EnableEdit(FEdit, Tipo);
            // An explicit id is stored in TxTariffa.Tag. With -1, an id already in the Tag is
            // reused. For example, after mnAggiungi the Tag is -1, so IdEP stays -1 and the
            // empty-row branch runs.
            if (IdEP != -1)
            {
                TxTariffa.Tag = IdEP;
            }
            else
            {
                if (System.Convert.ToInt64(TxTariffa.Tag) != -1)
                {
                    IdEP = System.Convert.ToInt64(TxTariffa.Tag);
                }
            }
            // Controllo Menu
            TmpString = TxNomeFrm.Text.Trim();
            // TxNomeFrm must be read here, before it is cleared below. A formula name longer than
            // the Confronto_Ep_Strati prefix, starting with it (ignoring case) and containing
            // localized text 1784 switches the menu type to Standard.
            if (TmpString != "" && TmpString.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && (TmpString.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length)).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper() && (TmpString.Contains(Kernel_Lingua.cl.Str(1784))))
            {
                TipoMenu = "Standard";
            }

            // azzeramento campi
            TxTariffa.Text = "";
            TxDescSintetica.Text = "";
            TxDescBreve.Text = "";
            TxDescEstesa.Text = "";
            TxUnMis.Text = "";
            TxPrezzo.Text = "0,00";
            TxNomeFrm.Text = "";
            TxNoteFrm.Text = "";
            TxDescrizione.Text = "";
            TxIntestazione.Text = "";
            TxParUg.Text = "";
            TxLunghezza.Text = "";
            TxCondizioni.Text = "";
            TxLarghezza.Text = "";
            TxHPeso.Text = "";
            rbCostruzioni.Checked = true;
            rbDemolizioni.Checked = false;
            rbMisura.Checked = true;
            rbCorpo.Checked = false;
            BtnDetrazione.Enabled = false;
            BtnDetrazione.Visible = false;
            // For type E on a split-face entity, named in several languages, the menu type becomes
            // localized text 1780 and the unit box gets focus.
            if (Tipo == 'E')
            {
                if (TipoEnt == "Dividi superficie" || TipoEnt == "Dividir cara" || TipoEnt == "Split Face" || TipoEnt=="Face splitter" || TipoEnt=="Fläche trennen")
                {
                    LblStratificazione.Enabled = true;
                    TxUnMis.Focus();
                    TipoMenu = Kernel_Lingua.cl.Str(1780);
                }
            }
            // In this branch no price entry or formula is loaded. The column indices are fixed at
            // 0 to 7.
            if (TipoMenu == Kernel_Lingua.cl.Str(1775))
            {
                // senza stratificazioni, usa questa estrazione
                GridFormule.Rows.Add();
                IDX_COL_N = 0;
                IDX_COL_TARIFFA = 1;
                IDX_COL_DESC = 2;
                IDX_COL_NOME = 3;
                IDX_COL_MUL = 4;
                IDX_COL_STI = 5;
                IDX_COL_IDEP = 6;
                IDX_COL_IDFRM = 7;
                // colori di background
                GridFormule[IDX_COL_TARIFFA, Rt].Style.BackColor = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
                GridFormule[IDX_COL_DESC, Rt].Style.BackColor = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
                GridFormule[IDX_COL_IDEP, Rt].Style.BackColor = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
                GridFormule[IDX_COL_IDFRM, Rt].Style.BackColor = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
                TxNomeFrm.Text = "";
                TxNomeFrm.Tag = -1;
                TxNoteFrm.Text = "";
                TxTariffa.Text = "";
                TxTariffa.Tag = -1;
                TxDescSintetica.Text = "";
                TxDescBreve.Text = "";
                TxDescEstesa.Text = "";
                TxUnMis.Text = "";
                TxPrezzo.Text = "0,00";
                TxDescrizione.Text = "";
                TxIntestazione.Text = "";
                TxParUg.Text = "";
                TxLunghezza.Text = "";
                TxCondizioni.Text = "";
                TxLarghezza.Text = "";
                TxHPeso.Text = "";

                rbCostruzioni.Checked = true;
                rbDemolizioni.Checked = false;
                rbMisura.Checked = true;
                rbCorpo.Checked = false;
 
                // The menu type is reset so that the next call takes the else branch unless
                // something sets it again.
                TipoMenu = "Standard";
            }
            else
            {
                // vTxtWBS keeps the WBS typed before the call, because ScomponiFase below
                // overwrites txWBS.
                string vTxtWBS = "";

                if (IdEP != -1)
                {
                    IDX_COL_N = 0;
                    IDX_COL_TARIFFA = 1;
                    IDX_COL_DESC = 2;
                    IDX_COL_NOME = 3;
                    IDX_COL_MUL = 4;
                    IDX_COL_STI = 5;
                    IDX_COL_IDEP = 6;
                    IDX_COL_IDFRM = 7;
                    // riempimento campi
                    vTxtWBS = txWBS.Text.Trim();
                    GridFormule.Rows.Add();
                    // Rt now points at the row just added, the last in the grid.
                    Rt = GridFormule.Rows.Count - 1;
                    // After this lookup, the entry's fields are read from
                    // Dichiarazioni_Globali.TrovEP.
                    rrd.TrovaEPId(IdEP);
                    TxTariffa.Text = Dichiarazioni_Globali.TrovEP.Tariffa;
                    TxTariffa.Tag = Dichiarazioni_Globali.TrovEP.IdEP;
                    TxDescSintetica.Text = Dichiarazioni_Globali.TrovEP.DesSintetica;
                    TxDescBreve.Text = Dichiarazioni_Globali.TrovEP.DesBreve;
                    TxDescEstesa.Text = Dichiarazioni_Globali.TrovEP.DesEstesa;
                    string _UnMis = Dichiarazioni_Globali.TrovEP.UnMisura;
                    // A unit holding § carries two variants. For "A§B", de-DE shows "B" and every
                    // other language shows "A", each trimmed.
                    if (_UnMis.Contains("§"))
                    {
                        if (Dichiarazioni_Globali.Codice_Lingua == "de-DE")
                        {
                            _UnMis = _UnMis.Substring(_UnMis.IndexOf("§") + 1); // Non importa se manca il carattere di separazione, IndexOf restituisce -1 e non modifica l'espressione
                        }
                        else
                        {
                            _UnMis = _UnMis.Substring(0, _UnMis.IndexOf("§"));
                        }
                        _UnMis = _UnMis.Trim();
                    }
                    TxUnMis.Text = _UnMis;
                    TxPrezzo.Text = Dichiarazioni_Globali.TrovEP.Prezzo1;
                    // TxNomeFrm.Tag was not cleared above, so a formula id set before the call is
                    // kept. Its fields are then loaded from rrd.TrovFrm.
                    if (System.Convert.ToInt64(TxNomeFrm.Tag) != -1)
                    {
                        rrd.TrovaFrmId(System.Convert.ToInt64(TxNomeFrm.Tag));
                        TxNomeFrm.Text = rrd.TrovFrm.NomeFrm;
                        TxNomeFrm.Tag = rrd.TrovFrm.IdFrm;
                        TxNoteFrm.Text = rrd.TrovFrm.Commento;
                        TxDescrizione.Text = rrd.TrovFrm.Descrizione;
                        TxIntestazione.Text = rrd.TrovFrm.Intestazione;
                        TxParUg.Text = rrd.TrovFrm.PartiUguali;
                        TxLunghezza.Text = rrd.TrovFrm.Lunghezza;
                        TxCondizioni.Text = rrd.TrovFrm.Condizioni;
                        TxLarghezza.Text = rrd.TrovFrm.Larghezza;
                        TxHPeso.Text = rrd.TrovFrm.HPeso;
                        ChkDetrazione_Strato.Checked = rrd.TrovFrm.Detrazione_Strato;
                        // A phase starting with C selects construction, and any other first
                        // character selects demolition. The phase string must not be empty.
                        if (rrd.TrovFrm.Fase.Substring(0, 1) == "C")
                        {
                            rbCostruzioni.Checked = true;
                            rbDemolizioni.Checked = false;
                        }
                        else
                        {
                            rbCostruzioni.Checked = false;
                            rbDemolizioni.Checked = true;
                        }
                        ScomponiFase(rrd.TrovFrm.Fase);
                        // TipoLavoro 0 means measured work, and any other value means lump sum.
                        if (rrd.TrovFrm.TipoLavoro == 0)
                        {
                            rbMisura.Checked = true;
                            rbCorpo.Checked = false;
                        }
                        else
                        {
                            rbMisura.Checked = false;
                            rbCorpo.Checked = true;
                        }
                    }
                    GridFormule[IDX_COL_TARIFFA, Rt].Value = TxTariffa.Text;
                    GridFormule[IDX_COL_DESC, Rt].Value = TxDescSintetica.Text;
                    GridFormule[IDX_COL_IDEP, Rt].Value = TxTariffa.Tag.ToString();
                    // The formula-id cell is always set to "-1", even when a formula was loaded
                    // above.
                    GridFormule[IDX_COL_IDFRM, Rt].Value = ((long)-1).ToString();
                    // fine aggiunta EP
                }
                else
                {
                    // riaggiunta comando, anche se non c'è più una tariffa che ha generato questo form
                    GridFormule.Rows.Add();
                    // azzeramento campi
                    TxNomeFrm.Text = "";
                    TxNomeFrm.Tag = -1;
                    TxNoteFrm.Text = "";
                    TxTariffa.Text = "";
                    TxTariffa.Tag = -1;
                    TxDescSintetica.Text = "";
                    TxDescBreve.Text = "";
                    TxDescEstesa.Text = "";
                    TxUnMis.Text = "";
                    TxPrezzo.Text = "0,00";
                    TxDescrizione.Text = "";
                    TxIntestazione.Text = "";
                    TxParUg.Text = "";
                    TxLunghezza.Text = "";
                    TxCondizioni.Text = "";
                    TxLarghezza.Text = "";
                    TxHPeso.Text = "";
                    rbCostruzioni.Checked = true;
                    rbDemolizioni.Checked = false;
                    rbMisura.Checked = true;
                    rbCorpo.Checked = false;
                    txWBS.Text = Kernel_Lingua.cl.Str(1156);
                    CmbCategorie.Text = Kernel_Lingua.cl.Str(1155);
                    CmbSuperCategorie.Text = Kernel_Lingua.cl.Str(1155);
                    CmbSubCategorie.Text = Kernel_Lingua.cl.Str(1155);
                    // With no price entry, the MagiCAD flag is cleared as well, along with every
                    // field.
                    Dichiarazioni_Globali.MisurazioneMagiCAD = false;
                }
                // These lines run after ScomponiFase, so the category combos always end on the
                // default text. Only the combo items it added remain.
                CmbSuperCategorie.Text = Kernel_Lingua.cl.Str(1155);
                CmbCategorie.Text = Kernel_Lingua.cl.Str(1155);
                CmbSubCategorie.Text = Kernel_Lingua.cl.Str(1155);
                // A WBS typed before the call wins over the one in the formula's phase. With none
                // typed, the default text is shown, which is always the case on the -1 path.
                if (vTxtWBS != "")
                {
                    txWBS.Text = vTxtWBS;
                }
                else
                {
                    txWBS.Text = Kernel_Lingua.cl.Str(1156);
                }
                CmbSegno.Text = Kernel_Lingua.cl.Str(1759);
                if (TxNomeFrm.Enabled == true)
                {
                    TxNomeFrm.Focus();
                }
                else
                {
                    TxDescrizione.Focus();
                }
                // Walls, named in several languages, get the detraction checkbox checked and
                // enabled. Other types only have it unchecked, and its Enabled state is left as it
                // was.
                if (CmbTipoEntita.Text.Trim().ToUpper() == "MURI" || CmbTipoEntita.Text.Trim().ToUpper() == "MUROS" || CmbTipoEntita.Text.Trim().ToUpper() == "WALLS" || CmbTipoEntita.Text.Trim() == "Wände" || CmbTipoEntita.Text.Trim().ToUpper() == "MURS")
                {
                    ChkDetrazione_Strato.Checked = true;
                    ChkDetrazione_Strato.Enabled = true;
                }
                else
                {
                    ChkDetrazione_Strato.Checked = false;
                }
                // Windows, doors and openings use the detraction button instead of the checkbox.
                // The Contains test catches any entity name that includes "apertura".
                if (CmbTipoEntita.Text.Trim().ToLower()=="finestre" || CmbTipoEntita.Text.Trim().ToLower()=="windows" || CmbTipoEntita.Text.Trim().ToLower()=="ventanas" || CmbTipoEntita.Text.Trim().ToLower()=="fenster" || 
                        CmbTipoEntita.Text.Trim().ToLower() == "porte" ||  CmbTipoEntita.Text.Trim().ToLower() == "doors" || CmbTipoEntita.Text.Trim().ToLower() == "puertas" || CmbTipoEntita.Text.Trim().ToLower() == "türen" ||
                        CmbTipoEntita.Text.Trim().ToLower() == "portes" || CmbTipoEntita.Text.Trim().ToLower() == "fenêtres" || CmbTipoEntita.Text.Trim().ToLower() == "aperture" || CmbTipoEntita.Text.Trim().ToLower().Contains("apertura"))
                {
                    ChkDetrazione_Strato.Visible = false;
                    BtnDetrazione.Visible = true;
                    BtnDetrazione.Enabled = true;
                }
                else
                {
                    ChkDetrazione_Strato.Visible = true;
                }
                // Brings the form to the front after focus has been set on the first editable
                // field.
                Activate();
            }
            Elenco_Misure_Mep_Selezionate = "";
            Range_Valori_Selezionati = "";
            // The MEP label is reset to its plain text after the selection lists are cleared.
            Lbl_MEP.Text = "MEP";
            Aggiorna_Tool_Tip();
        }

        #endregion

    }
}
