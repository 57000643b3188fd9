/*
 * Runs the desktop quantity extraction: after a licence check it walks the element table TblCmpt
 * from index 1 to MaxCmpt, loads each element's formula data into the shared Fo* fields through
 * CaricaVariabiliComputoDesktop, and, when that reports usable data, passes the element to
 * CaricaRigoGridDesktop to add a grid row. The Fo* fields, NomeFase and the orphan and
 * validated-element lists are form state shared across these calls, so each run and each element
 * resets them before use. A progress form is shown and advanced unless TestMisurazione is set.
 * After the loop, any non-computed entities or parameters with empty values are reported in a
 * dialog and copied to the clipboard.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using KernelDichiarazioni;
using Kernel_Lingua;
using KernelMain;
using License_Manager;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp: System.Windows.Forms.Form
    {
        #region CaricaGridElenco

        /// <summary>CaricaGridElenco. 
        /// È il comando di attivazione dell'elaborazione dell'estrazione dati, cioè converte formule in quantità, calcola le formule e 
        /// carica la griglia.
        /// </summary> 
        public void CaricaGridElencoDesktop (Form Frm_Status_Bar, ProgressBar StBar, bool TestSingolaMisurazione, Form Dialogo)
        {
            Old_IdFrm = -1;
            Old_IdEP = -1;
            Old_Iep = -1;
            Old_Ifrm = -1;
            Array.Clear(Elenco_Orfani_Ev, 0, 0);
            Array.Clear(Elenco_Orfani_Tipo_Elemento, 0, 0);
            Array.Clear(Elenco_Orfani_Famiglia, 0, 0);
            Array.Clear(Elenco_Orfani_Categoria, 0, 0);
            Array.Clear(Elenco_Orfani_ID, 0, 0);
            Indice_Elenco_Orfani = 0;

            Array.Clear(Elenco_Elementi_Convalidati, 0, 0);
            Indice_Elementi_Convalidati = 0;

            // Each run starts with empty orphan and validated-element arrays and zero counters, so
            // nothing from a previous extraction is carried into this one.
            Elenco_Orfani_Ev = new bool[0];
            Elenco_Orfani_Tipo_Elemento = new string[0];
            Elenco_Orfani_Famiglia = new string[0];
            Elenco_Orfani_Categoria = new string[0];
            Elenco_Orfani_ID = new string[0];
            Indice_Elenco_Orfani = 0;

            Elenco_Elementi_Convalidati = new string[0];
            Indice_Elementi_Convalidati = 0;


            // Cleared at every start so an earlier interruption does not carry over into this run.
            FunzioneInterrotta = false;

            // Without a valid licence the method returns before the progress form, the grid or any
            // message is touched.
            if (!Form_Licenze.VerificaLicenza(Dichiarazioni_Globali.Prg_Path))
            {
                return;
            }

            long QtaEntMaxConsentite = Form_Licenze.QtaEntitàGestibili;

            long Sg = 0;
            long Iep = 0;

            string Confronto_Ep_Strati = Kernel_Lingua.cl.Confronto_Ep_Strati;

            long NumeroElementiInAnalisi = Dichiarazioni_Globali.MaxFrm;
            string Id_Elemento = "";
            ElencoParametriSenzaValori = "";

            // Both report lists start empty here and are filled only by calls made inside the
            // loop, so the checks after the loop see this run's findings only.
            ElencoEntitaNonComputate = "";
            AvvisoFormatString = false;

            ListaMuriPerDetrazioniAutomatiche = false;
            ComputaMuriCollegati = false;

            if (!Dichiarazioni_Globali.TestMisurazione)
            {
                StBar.Minimum = 1;
                // With a Minimum of 1 and the loop setting Value to Iep + 1, the largest value
                // reached is MaxCmpt + 1, which stays within Maximum. For example, MaxCmpt = 10
                // gives a Maximum of 13 and a last value of 11.
                StBar.Maximum = Convert.ToInt32(Dichiarazioni_Globali.MaxCmpt) + 3; //Aggiunto '+ 3' perché la prima barra è persa nel vuoto
                StBar.Value = 1;
                StBar.Step = 1;

                Frm_Status_Bar.TopMost = true;
                Frm_Status_Bar.Text = "Computi in Cloud - " + cl.Str(128);
                Frm_Status_Bar.Show();
            }
            else
            {
                // In test mode the caller's progress form and bar are dropped, so the later calls
                // receive null. Every direct use of StBar in this method is guarded by the same
                // TestMisurazione check.
                Frm_Status_Bar = null;
                StBar = null;
            }

            if (!Dichiarazioni_Globali.TestMisurazione)
            {
                Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "Z");
            }

            string strIdEnt = "";
            string strTipoEnt = "";
            string ntLiv = "";

            // With no elements, one placeholder row is still produced, with an empty id and Iep =
            // -1. Since strIdEnt and ntLiv are empty, the two keys become "S:=" and "S:==-1".
            if (Dichiarazioni_Globali.MaxCmpt == 0)
            {
                FoArea = 0;
                FoVolu = 0;
                FoMat = "";

                Dichiarazioni_Globali.TipoRigoElaborato = "F";
                Iep = -1;
                CaricaRigoGridDesktop(Dichiarazioni_Globali.TipoRigoElaborato, "S:" + strIdEnt.Trim() + "=" + ntLiv.Trim(), "S:" + strIdEnt.Trim() + "=" + ntLiv.Trim() + "=" + Iep.ToString().Trim(), strTipoEnt, Iep, Sg, Frm_Status_Bar, StBar, "U");
            }
            else
            {
                // Ciclo principale che pilota il caricamento della griglia    
                Iep = 1;
                // TblCmpt is read as 1-based, so index 0 is never visited and MaxCmpt itself is
                // included.
                for (Iep = 1; Iep <= Dichiarazioni_Globali.MaxCmpt; Iep++)
                {
                    Id_Elemento = "";
                    // Any failure while reading the id, including an index outside the table,
                    // leaves Id_Elemento empty, and the element is then skipped instead of
                    // stopping the run.
                    try
                    {
                        if (Dichiarazioni_Globali.TblCmpt[Iep].IdEnt != null)
                        {
                            Id_Elemento = Dichiarazioni_Globali.TblCmpt[Iep].IdEnt.Trim();
                        }
                    }
                    catch { Id_Elemento = ""; }

                    if (Id_Elemento != "")
                    {
                        // Azzera variabili di formule consentite in rrf
                        FoArea = 0;
                        FoVolu = 0;
                        FoMat = "";

                        Dichiarazioni_Globali.TipoRigoElaborato = "F";
                        // Determina schema di computo


                        if (!Dichiarazioni_Globali.TestMisurazioneCydeDor)
                        {
                            // The element id is passed as the family and TipoEnt as the category.
                            // A row is added only when the call returns true, which requires a
                            // formula with at least one non-empty dimension value.
                            if (CaricaVariabiliComputoDesktop(Iep, Id_Elemento, Dichiarazioni_Globali.TblCmpt[Iep].TipoEnt, Dichiarazioni_Globali.TblCmpt[Iep].IdFrm))
                            {
                                // ntLiv is always empty here, so for id "A1" with IdFrm 5 the keys
                                // are "S:A1=" and "S:A1==5".
                                CaricaRigoGridDesktop(Dichiarazioni_Globali.TipoRigoElaborato, "S:" + Id_Elemento.Trim() + "=" + ntLiv.Trim(), "S:" + Id_Elemento.Trim() + "=" + ntLiv.Trim() + "=" + Dichiarazioni_Globali.TblCmpt[Iep].IdFrm.ToString().Trim(), Dichiarazioni_Globali.TblCmpt[Iep].TipoEnt, Iep, Sg, Frm_Status_Bar, StBar, "U");
                            }
                        }
                        else
                        {
                            // Nella fase CydeDor le entità riferite a muri, pavimenti e soffitti verranno riferite all'entità dello strato originale
                            // Infatti quando io vado a ridefinire una parete catalogata come "muro", essa non ha più la caratteristica di muro
                            // ma conserva solo l'id
                            // per cui diventa necessario salvare come informazione necessaria a stilare il metrico definitivo anche
                            // la categoria originale ed il tipo di elemento originale per esempio della famiglia continueranno ad essere
                            // IfcWall e Muro
                            if (Id_Elemento == Dichiarazioni_Globali.Famiglia_Originale && Dichiarazioni_Globali.TblCmpt[Iep].TipoEnt == Dichiarazioni_Globali.Tipo_Entita_Originale)
                            {
                                if (CaricaVariabiliComputoDesktop(Iep, Id_Elemento, Dichiarazioni_Globali.TblCmpt[Iep].TipoEnt, Dichiarazioni_Globali.TblCmpt[Iep].IdFrm))
                                {
                                    CaricaRigoGridDesktop(Dichiarazioni_Globali.TipoRigoElaborato, "S:" + Id_Elemento.Trim() + "=" + ntLiv.Trim(), "S:" + Id_Elemento.Trim() + "=" + ntLiv.Trim() + "=" + Dichiarazioni_Globali.TblCmpt[Iep].IdFrm.ToString().Trim(), Dichiarazioni_Globali.TblCmpt[Iep].TipoEnt, Iep, Sg, Frm_Status_Bar, StBar, "U");
                                }
                            }
                        }
                    }

                    if (!Dichiarazioni_Globali.TestMisurazione)
                    {
                        // The bar moves forward for every index, whether or not a row was loaded,
                        // so it tracks position in the table rather than rows added.
                        StBar.Value = Convert.ToInt32(Iep) + 1;
                    }
                }
            }

            // Elementi non computati - Segnalazione
            if (ElencoEntitaNonComputate != "")
            {
                MessageBox.Show(Dialogo, Kernel_Lingua.cl.Str(328) + "\n\n" + ElencoEntitaNonComputate,
                        cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The non-computed list is shown first and copied to the clipboard afterwards. The
                // parameter list below is copied first and shown afterwards. When both lists are
                // present, the clipboard ends up holding the parameter list.
                Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(ElencoEntitaNonComputate);
            }

            if (ElencoParametriSenzaValori != "")
            {
                Clipboard.Clear();
                Clipboard.SetText(ElencoParametriSenzaValori);
                MessageBox.Show(Dialogo,
                    "Segnalazione di entità aventi parametri con valori vuoti o non corretti!" + System.Environment.NewLine +
                    System.Environment.NewLine + Kernel_Lingua.cl.Str(329) + System.Environment.NewLine +
                    System.Environment.NewLine + ElencoParametriSenzaValori + System.Environment.NewLine +
                    System.Environment.NewLine + Kernel_Lingua.cl.Str(330),
                        cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region CaricaVariabiliComputo
        /// <summary>CaricaVariabiliComputo. Caricamento nelle variabili di progetto delle informazioni computo.</summary> 
        public bool CaricaVariabiliComputoDesktop (long i, string Famiglia, string Categoria, long IdFrm)
        {
            // Clears every Fo* field, copies category and family, finds the formula name and
            // comment, takes the phase initial and reads the four dimension values from
            // TblFrm[IdFrm]. Returns true only when at least one of those values has non-empty
            // text.
            bool Dato_Ok = true;

            // The full reset keeps any dimension that this element's formula does not set from
            // keeping the previous element's value.
            FoIdEn = "";
            FoNTip = "";
            FoNmMs = "";
            FoNtMs = "";
            FoQta = 0;
            FoLung = 0;
            FoLarg = 0;
            FoAlte = 0;
            FoSpes = 0;
            FoArea = 0;
            FoArFo = "";
            FoArEr = "";
            FoPeri = 0;
            FoPeFo = "";
            FoVolu = 0;
            FoSLuE = 0;
            FoSLaE = 0;
            FoSSpE = 0;
            FoSLuI = 0;
            FoSLaI = 0;
            FoSSpI = 0;
            FoIdMu = "";
            FoSpMu = 0;
            FoRagg = 0;
            FoDiam = 0;
            FoAlDa = 0;
            FoNoVa = "";
            FoNSMu = "";
            FoNoSt = "";
            ErrNuCarVar = 0;
            FoVoluLordo = 0;
            FoAreaLorda = 0;

            FoNTip = Categoria;
            FoNoSt = Famiglia;
            FoMat = "";


            // Only a non-negative IdFrm is used as an index here. With -1 the name and comment are
            // set to empty strings, so the null search below does not run.
            if (IdFrm > -1)
            {
                FoNmMs = Dichiarazioni_Globali.TblFrm[IdFrm].NomeFrm;
                FoNtMs = Dichiarazioni_Globali.TblFrm[IdFrm].Commento;
            }
            else
            {
                FoNmMs = "";
                FoNtMs = "";
            }

            // A null name on an existing formula row starts a search of TblFrm for the first
            // formula with an id above zero that rrd.TrovaAssociazione links to this family. The
            // search stops early by moving i1 past MaxFrm.
            if (FoNmMs == null)
            {
                bool trovato = false;
                for (long i1 = 1; i1 <= Dichiarazioni_Globali.MaxFrm; i1++)
                {
                    if (Dichiarazioni_Globali.TblFrm[i1].IdFrm > 0)
                    {
                        if (rrd.TrovaAssociazione(FoNoSt, Dichiarazioni_Globali.TblFrm[i1].IdFrm) != -1)
                        {
                            trovato = true; // Nuova formula

                            FoNmMs = Dichiarazioni_Globali.TblFrm[i1].NomeFrm;
                            FoNtMs = Dichiarazioni_Globali.TblFrm[i1].Commento;

                            i1 = Dichiarazioni_Globali.MaxFrm + 1;
                        }
                    }
                }

                if (!trovato)
                {
                    // FoIdEn has already been reset to empty above, so the id line in this warning
                    // shows no value. Processing continues with an empty formula name.
                    MessageBox.Show("ATTENZIONE!!" + "\n" + "\n" +
                        "Si è verificata una anomalia nella lettura del file rrf!" + "\n" + "\n" +
                        "L'elemento così configurato ..." + "\n" + "\n" +
                        " • Categoria: " + Categoria + "\n" +
                        " • Famiglia: " + Famiglia + "\n" +
                        " • Id Entità Revit: " + FoIdEn + "\n" + "\n" +
                        "Fa riferimento a una formula di misurazione che non è stata trovata!" + "\n" + "\n" +
                        " • Id Formula: " + IdFrm.ToString() + "\n" + "\n" +
                        "La computazione proseguirà ma questa entità potrebbe contenere valori non congrui, non affidabili o vuoti!",
                        cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    FoNmMs = "";
                }
            }

            NomeFase = "";



            // The phase is reduced to its first letter in upper case. An IdFrm of -1, a row
            // outside the table or an empty Fase string makes the lookup or Substring throw, and
            // the catch then leaves NomeFase empty.
            try
            {
                if (Dichiarazioni_Globali.TblFrm[IdFrm].Fase != null)
                {
                    NomeFase = Dichiarazioni_Globali.TblFrm[IdFrm].Fase.Substring(0, 1).ToUpper();
                }
            }
            catch { NomeFase = ""; }

            double valNum = 0;
            string valStr = "";

            // The result starts as false, so with IdFrm = -1 the method sets a quantity of 1 but
            // still returns false, and the caller adds no row for that element.
            Dato_Ok = false;
            if (IdFrm == -1)
            {
                FoQta = 1;
            }
            else
            {
                try
                {
                    if (Dichiarazioni_Globali.TblFrm[IdFrm].PartiUguali != null)
                    {
                        valStr = Dichiarazioni_Globali.TblFrm[IdFrm].PartiUguali.ToString();
                            if (valStr != "")
                            {
                                // Dato_Ok is set before the conversion. If PartiUguali is "2" and
                                // Larghezza cannot be parsed, FoQta becomes 2 and the result stays
                                // true, but the exception skips Lunghezza and HPeso, so FoLung and
                                // FoAlte keep 0.
                                Dato_Ok = true;
                                valNum = Convert.ToDouble(valStr);
                                FoQta = valNum;
                            }

                    }

                    if (Dichiarazioni_Globali.TblFrm[IdFrm].Larghezza != null)
                    {
                        valStr = Dichiarazioni_Globali.TblFrm[IdFrm].Larghezza.ToString();
                            if (valStr != "")
                            {
                                Dato_Ok = true;
                                valNum = Convert.ToDouble(valStr);
                                FoLarg = valNum;
                            }

                    }

                    if (Dichiarazioni_Globali.TblFrm[IdFrm].Lunghezza != null)
                    {
                        valStr = Dichiarazioni_Globali.TblFrm[IdFrm].Lunghezza.ToString();
                            if (valStr != "")
                            {
                                Dato_Ok = true;
                                valNum = Convert.ToDouble(valStr);
                                FoLung = valNum;
                            }
                        
                    }

                    // HPeso is stored as the height FoAlte.
                    if (Dichiarazioni_Globali.TblFrm[IdFrm].HPeso != null)
                    {
                        valStr = Dichiarazioni_Globali.TblFrm[IdFrm].HPeso.ToString();
                        if (valStr != "")
                        {
                            Dato_Ok = true;
                            valNum = Convert.ToDouble(valStr);
                            FoAlte = valNum;
                        }

                    }
                }
                catch { }
            }

            return Dato_Ok;
        }

        #endregion
    }
}
