using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Kernel_Lingua;
using KernelDichiarazioni;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI.Selection;
using System.Windows.Media;
using System.ComponentModel.Design;

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
    {
        #region PulsanteDuplica

        /// <summary>
        /// Runs the whole duplicate action: guard checks, reading the selected row, the sharing
        /// call, the material pass over the list, an optional fallback pass, and the grid reload. A
        /// failed guard returns before any record is written. A material menu with no items returns
        /// after clones for earlier entries may already be in the tables.
        /// </summary>
        private void mnDuplica()
        {
            // TipoMenu is reset before any check, so even a refused duplication leaves it at
            // "Standard". The material branch later overwrites it with Str(1775), and
            // Lbl_Evidenzia_Click reads whatever value is left.
            TipoMenu = "Standard";

            // Both sides are trimmed and lowercased, so an entity type equal to the text Str(1779)
            // in any letter case refuses duplication.
            if (CmbTipoEntita.Text.Trim().ToLower() == Kernel_Lingua.cl.Str(1779).ToLower())
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The tariff code in TxTariffa is checked with VerificaDetrazione; a true result
            // refuses duplication with a message built from two localized strings.
            if (KernelDichiarazioni.Dichiarazioni_Globali.VerificaDetrazione(TxTariffa.Text))
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1781) + " '" + Kernel_Lingua.cl.Str(1778) + "'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Tipo 'A' refuses duplication here, while Lbl_Evidenzia_Click accepts only 'A'. After
            // a successful run, only 'F' and 'E' get a closing message.
            if (Tipo == 'A')
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The combo is disabled before the remaining checks, and nothing later in this method
            // enables it again, so every return below leaves it disabled.
            CmbTipoEntita.Enabled = false;

            bool trovaDetrazione = ChkDetrazione_Strato.Checked;

            // Stays -1 when fewer than two cells are selected, because SelectedCells[1] throws and
            // the exception is swallowed; the check below then rejects it.
            int Ind_righe_Griglia_x = -1;
            try
            {
                Ind_righe_Griglia_x = GridFormule.SelectedCells[1].RowIndex;
            }
            catch
            {

            }

            string NuovoNome = TxNomeFrm.Text.Trim();
            string SuperCategoria = CmbSuperCategorie.Text;
            string Categoria = CmbCategorie.Text;
            string SubCategoria = CmbSubCategorie.Text;
            string Segno = CmbSegno.Text;
            string Multirigo = CmbMultirigo.Text;
            string Intestazione = TxIntestazione.Text;
            string Note = txWBS.Text;

            // *************************************************
            IDX_COL_N = 0;         // "n°";
            // These indexes are stored in form fields, not locals. Lbl_Evidenzia_Click reads
            // IDX_COL_IDFRM, IDX_COL_STI and IDX_COL_NOME from them, so they must match the column
            // order of GridFormule.
            IDX_COL_TARIFFA = 1;   // "Tariffa";
            IDX_COL_DESC = 2;      // "Descrizione sintetica";
            IDX_COL_NOME = 3;      // "Nome";
            IDX_COL_MUL = 4;       // "Mult";
            IDX_COL_STI = 5;       // "Stima";
            IDX_COL_IDEP = 6;      // "Id entità";
            IDX_COL_IDFRM = 7;     // "Id formule";
            // *************************************************

            // Internazionalizzazione Nomi - Mantenere
            if (CmbTipoEntita.Text.Trim().ToLower() == Kernel_Lingua.cl.Str(1779).ToLower())
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (Tipo == 'A')
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The shared list is emptied before the sharing call, so entries from an earlier run
            // are not parsed below if the call leaves it untouched.
            KernelDichiarazioni.Dichiarazioni_Globali.ElencoFormuleCondivise = "";

            // Matches the -1 left when the SelectedCells[1] read above fails.
            if (Ind_righe_Griglia_x < 0)
            {
                MessageBox.Show(this, "Non esistono misurazioni selezionate o in archivio da 'Duplicare'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The hidden IdFrm column of the chosen row must hold a value, because ToString is
            // called on it directly.
            string IdFrm = GridFormule[IDX_COL_IDFRM, Ind_righe_Griglia_x].Value.ToString();

            // Nome temporaneamente inserito solo per la chiamata successiva

            if (!Gestione_Condivisioni_e_Duplicazioni_Misurazioni(Tipo, Convert.ToInt32(GridFormule[IDX_COL_IDEP, Ind_righe_Griglia_x].Value), "Duplica", NuovoNome, IdFrm)) return;

            string NomeFormulaCondivisa = "";
            // The list is read only after the sharing call returned true; a false result ends the
            // method before this point with nothing written. Only text ending in '|' is treated as
            // an entry, so anything after the last '|' is never parsed.
            string Elenco = KernelDichiarazioni.Dichiarazioni_Globali.ElencoFormuleCondivise;
            Int64 Nf = 0;
            String Nom = "";
            Boolean FormulaAttiva = false;
            bool Multiriga = false;
            string NuovoMat = "";
            // ProcessoCompleto decides the two blocks after the loop. If it is false, the fallback
            // pass clones the whole list; if it is true, the grid is reloaded. The last assignment
            // made in the loop wins.
            bool ProcessoCompleto;

            ProcessoCompleto = false;
            // Elenco is consumed entry by entry in the loop below, so an untouched copy is kept
            // for the fallback pass.
            string ElencoIniziale = Elenco;

            // PROCESSO:
            // [1] - Creazione nuova misurazione (con nome temporaneo)
            // [2] - Eventuale cambio nome selezionando un 'Materiale' dalla detrazione dello 'Strato'
            // [3] - Modifica con i dati definitivi che abbiano selezionato ('Materiale' e 'Nuovo nome' se consentito)


            // Duplica la formula dalla tabella delle formule
            // Elenco sarà così composto: xxxNomexxx (IdFr:yyyyyy)|

            // Fare un ciclo di inserimento per tutte le formule
            while (Elenco.Contains ("|"))
            {
                // Carica il contenuto dell'elenco fino al |:
                // xxxNomexxx (IdFr:yyyyyy)
                NomeFormulaCondivisa = Elenco.Substring(0, Elenco.IndexOf("|")).Trim();
                // Reset for each entry: the id parsed from it and the flag that triggers writing a
                // clone for it.
                Int32 IdMisurazione4Clone = 0;
                bool MisurazioneClonata = false;
                FormulaAttiva = false;

                // Trova l'id EP
                if (NomeFormulaCondivisa.Contains(" (IdFr:"))
                {
                    // Cuts off everything up to the 7-character " (IdFr:" marker and one character
                    // after it. The rest, stripped of ')' and '|', must be an integer or
                    // Convert.ToInt32 throws. The value is then used directly as an index into
                    // TblFrm.
                    NomeFormulaCondivisa = NomeFormulaCondivisa.Substring(NomeFormulaCondivisa.IndexOf(" (IdFr:") + 8);
                    NomeFormulaCondivisa = NomeFormulaCondivisa.Replace(")", "").Trim();
                    NomeFormulaCondivisa = NomeFormulaCondivisa.Replace("|", "").Trim();
                    IdMisurazione4Clone = Convert.ToInt32(NomeFormulaCondivisa);
                    FormulaAttiva = true;
                }

                // Leva l'ultimo nome di condivisione dall'elenco
                Elenco = Elenco.Substring(Elenco.IndexOf("|") + 1);

                // Se ok duplicare
                if (FormulaAttiva == true)
                {
                    //*************************************************************
                    // [1] - CREAZIONE NUOVA MISURAZIONE (CON NOME TEMPORANEO)
                    //*************************************************************
                    KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm++;

                    // MaxFrm has just been advanced for this entry, so the scan below covers every
                    // slot up to the new one, and a clone, if made, is written at that index. The
                    // advance happens whether or not a material is chosen.
                    Nf = 0;
                    Nom = "";

                    // Trova ultimo nome formula
                    for (Nf = 0; Nf <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm; Nf++)
                    {
                        // Slots whose name is null are skipped.
                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[Nf].NomeFrm != null)
                        {
                            Nom = (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[Nf].NomeFrm).Trim();

                            // The match is a case-sensitive substring test against the source
                            // record's name. So the source itself and any record whose name
                            // contains it, such as "Muro esterno" for a source named "Muro", can
                            // each start the material branch.
                            if (Nom != "" &&
                                KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].NomeFrm != null &&
                                Nom.Contains(KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].NomeFrm))
                            {
                                FormulaAttiva = false;
                                Multiriga = false;
                                NomeFormulaCondivisa = Nom;

                                // *******************************************************
                                // la misurazione è collegata ad uno strato, quindi va trovato il materiale a cui è collegata
                                // In particolare va notato che SOLO  se si tratta di nome 'Dettazione_Strato' si
                                // attiva la ricerca del 'Materiale' a cui è collegato lo 'Strato'
                                if (NomeFormulaCondivisa.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)
                                {
                                    // The prefix test ignores case. The strict length test above
                                    // excludes a name that equals the prefix and nothing more.
                                    if (NomeFormulaCondivisa.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()) // Deve corrispondere a: "Dettazione_Strato"
                                    {
                                        FormulaAttiva = true;
                                        // After Pulisci_Formula the text must be empty or an
                                        // integer, since Convert.ToInt32 throws on anything else.
                                        // A value of zero or below skips the material lookup.
                                        NomeFormulaCondivisa = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(NomeFormulaCondivisa);

                                        if (NomeFormulaCondivisa != "" &&
                                            Convert.ToInt32(NomeFormulaCondivisa) > 0)
                                        {
                                            // The number is passed to LeggiMaterialeDaRevit. An
                                            // empty material name leaves this record without a
                                            // clone, and the scan moves on.
                                            NomeFormulaCondivisa = LeggiMaterialeDaRevit(NomeFormulaCondivisa);
                                            if (NomeFormulaCondivisa != "")
                                            {
                                                // The first menu is built with localized menu type
                                                // and header strings; its item count decides whether
                                                // the entity offers any material to choose.
                                                TipoMenu = Kernel_Lingua.cl.Str(1775);
                                                Intestazione_Menu = Kernel_Lingua.cl.Str(5022);
                                                MenuVarStrip = Frm_Mis_MenuVarStrip_Popup(MenuVarStrip, TipoMenu, Tipo, Intestazione_Menu, Tipo_Variabile, TipoEnt, false);

                                                // An empty menu ends mnDuplica itself, not just this
                                                // entry. The fallback pass and the grid reload are
                                                // skipped, and clones already written for earlier
                                                // entries stay in the tables.
                                                if (MenuVarStrip.Items.Count == 0)
                                                {
                                                    MessageBox.Show(this, "E' stata selezionata una " + Kernel_Lingua.cl.Str(1002) + " associata al 'Materiale':\n\n" +
                                                                        "\t" + NomeFormulaCondivisa + "\n\n" +
                                                                        "Attenzione!\n\n" +
                                                                        "L'entità selezionata NON dispone di 'Materiali' a cui associare tale misurazione " +
                                                                        "qundi la finestra 'Misurazioni' sarà proposta con la misurazione 'Dulicata' ma " +
                                                                        "essa non sarà riferita ad alcun 'Materiale'!",
                                                                        Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                    ProcessoCompleto = false;
                                                    Nf = KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm;
                                                    return;
                                                }
                                                else
                                                {
                                                    // The two messages differ only in the scope text
                                                    // shown: 'Famiglia' for Tipo 'F' and 'Istanza' for
                                                    // any other Tipo.
                                                    if (Tipo == 'F')
                                                    {
                                                        MessageBox.Show(this, "E' stata selezionata una " + Kernel_Lingua.cl.Str(1002) + " associata al 'Materiale':\n\n" +
                                                                            "\t" + NomeFormulaCondivisa + "\n\n" +
                                                                            "Successivamente saranno elencati tutti i 'Materiali' presenti nell'entità selezionata.\n\n" +
                                                                            "Selezionare il 'Materiale' in cui 'Duplicare' tale " + Kernel_Lingua.cl.Str(1002) + ". (Per 'Famiglia' o 'Globale')\n\n" +
                                                                            "Per renderla univoca e qualora si renda necessario al nome di ciascuna " +
                                                                            "singola " + Kernel_Lingua.cl.Str(1002) + " sarà accodato il suffisso (Copia con progressivo).\n\n" +
                                                                            "Nome della '" + Kernel_Lingua.cl.Str(1002) + "' che, ad eccezzione dei materiali, sarà eventualmente modificabile.",
                                                                            Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show(this, "E' stata selezionata una " + Kernel_Lingua.cl.Str(1002) + " associata al 'Materiale':\n\n" +
                                                                            "\t" + NomeFormulaCondivisa + "\n\n" +
                                                                            "Successivamente saranno elencati tutti i 'Materiali' presenti nell'entità selezionata.\n\n" +
                                                                            "Selezionare il 'Materiale' in cui 'Duplicare' tale " + Kernel_Lingua.cl.Str(1002) + ". (Per 'Istanza' o 'Globale')\n\n" +
                                                                            "Per renderla univoca e qualora si renda necessario al nome di ciascuna " +
                                                                            "singola " + Kernel_Lingua.cl.Str(1002) + " sarà accodato il suffisso (Copia con progressivo).\n\n" +
                                                                            "Nome della '" + Kernel_Lingua.cl.Str(1002) + "' che, ad eccezzione dei materiali, sarà eventualmente modificabile.",
                                                                            Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }

                                                    // The menu is rebuilt with the same TipoMenu but a
                                                    // header asking for the material; this rebuilt
                                                    // instance is the one shown.
                                                    Intestazione_Menu = "Selezionare il 'Materiale' da 'Duplicare' nella " + Kernel_Lingua.cl.Str(1002) + " selezionata in precedenza";
                                                    MenuVarStrip = Frm_Mis_MenuVarStrip_Popup(MenuVarStrip, TipoMenu, Tipo, Intestazione_Menu, Tipo_Variabile, TipoEnt, false);

                                                    System.Drawing.Point Pto;
                                                    Pto = new System.Drawing.Point();
                                                    Pto.X = 0;
                                                    Pto.Y = 0;

                                                    // The current name is saved and the fields are
                                                    // cleared, so after the menu closes an empty
                                                    // TxNomeFrm or an unchanged name both count as no
                                                    // choice. In that case the cleared fields stay
                                                    // empty.
                                                    string Vecchia_Formula_Selezionata = TxNomeFrm.Text.Trim();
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

                                                    ChkDetrazione_Strato.Checked = false;

                                                    // The menu is shown at the grid toggle button's
                                                    // top-left corner. Pending messages are processed
                                                    // until the menu closes, then TxNomeFrm is read back.
                                                    MenuVarStrip.Show(TgBtnGriglia, Pto);
                                                    // DoEvents dispatches every pending message, so
                                                    // other handlers of the form, such as a running
                                                    // TimerClipBoard tick, can run while this loop waits
                                                    // for the menu to close.
                                                    System.Windows.Forms.Application.DoEvents();
                                                    while (MenuVarStrip.Visible)
                                                    {
                                                        System.Windows.Forms.Application.DoEvents();
                                                    }

                                                    // The chosen menu item is expected to have written
                                                    // its name into TxNomeFrm; that text becomes the
                                                    // clone's name.
                                                    NuovoMat = TxNomeFrm.Text.Trim();
                                                    if (NuovoMat != "" &&
                                                        NuovoMat != Vecchia_Formula_Selezionata)
                                                    {
                                                        // A name containing "(Global)" sets the local
                                                        // Multiriga flag. That flag only decides whether an
                                                        // entity link is added below; the record's own
                                                        // Multiriga field is copied from the source.
                                                        if (NuovoMat.Contains("(Global)"))
                                                        {
                                                            Multiriga = true;
                                                        }

                                                        Int32 Num_x = 0;
                                                        string NomeOrig = NuovoMat;

                                                        // Makes the name unique. While TrovaFrmNome returns
                                                        // something other than -1, the loop tries the
                                                        // original name plus Str(1784), a counter starting
                                                        // at 1, and ")". Example: if "Mat" and "Mat" with
                                                        // counter 1 both exist, the clone gets counter 2.
                                                        while ((rrd.TrovaFrmNome(NuovoMat) != -1))
                                                        {
                                                            Num_x++;
                                                            NuovoMat = NomeOrig + Kernel_Lingua.cl.Str(1784) + Num_x.ToString() + ")";
                                                        }

                                                        ProcessoCompleto = true;
                                                        MisurazioneClonata = true;

                                                        // Setting Nf to MaxFrm lets the loop increment push
                                                        // it past the bound. After the write below, this
                                                        // entry's scan ends, so at most one clone is made
                                                        // per list entry.
                                                        Nf = KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // This check runs on every scan iteration, but the record is written only
                        // once, right after a material is picked for the current list entry.
                        if (MisurazioneClonata)
                        {
                            // *******************************************************

                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].NomeFrm = NuovoMat;
                            // Apart from the name and IdFrm, every field set here is copied from
                            // the source record IdMisurazione4Clone, TipoEntita included. The
                            // fallback pass instead takes TipoEntita from the combo.
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].TipoEntita = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].TipoEntita;
                            // IdFrm equals the slot index, and the entity link below stores the
                            // same value, so index and id must stay equal.
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].IdFrm = KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Commento = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].Commento;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Condizioni = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].Condizioni;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Larghezza = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].Larghezza;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Lunghezza = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].Lunghezza;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].HPeso = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].HPeso;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Multiriga = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].Multiriga;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Descrizione = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].Descrizione;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Detrazione_Strato = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].Detrazione_Strato;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Fase = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].Fase;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].FlagNeg = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].FlagNeg;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].IdEP = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].IdEP;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Intestazione = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].Intestazione;
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].PartiUguali = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazione4Clone].PartiUguali;

                            // Se non è la categoria '(Global)' allora devo inserire anche il Link tra Misurazione e Entità
                            if (!Multiriga)
                            {
                                // The link is given a new slot. Its IdEnt is assigned by the
                                // branch below.
                                KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt++;

                                // When the hidden label contains " ID: ", the text "ID:" is
                                // removed and the result is trimmed; for example, " ID: 4711"
                                // becomes "4711". Otherwise the label text is stored unchanged.
                                if (lblSpecificaEntita_Nascosta.Text.Contains(" ID: "))
                                {
                                    KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].IdEnt = lblSpecificaEntita_Nascosta.Text.Replace("ID:", "").Trim();
                                }
                                else
                                {
                                    KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].IdEnt = lblSpecificaEntita_Nascosta.Text;
                                }

                                // The link points at the new clone through its IdFrm. NumProgMis
                                // starts at 0 for each new link.
                                KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].IdFrm = KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm;
                                KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].TipoEnt = ComboTipoEntita_Tradotta();
                                KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].NumProgMis = 0;
                            }
                            // ScriviDatabase("A") is called once per clone, before the next list
                            // entry is parsed. A later early return therefore leaves earlier
                            // clones in the tables after this call has run for them.
                            KernelDichiarazioni.Dichiarazioni_Globali.ScriviDatabase("A");
                            MisurazioneClonata = false;
                        }
                    }
                }
                else
                {
                    // An entry without the marker sets ProcessoCompleto back to false, so the
                    // fallback pass runs over the whole list even after an earlier clone.
                    ProcessoCompleto = false;
                }
            }

            // Runs whenever the flag ended false. That covers a list with no marked entry, a menu
            // closed with no choice, or an unmarked entry after a clone. Every entry of the
            // initial list is then cloned, with no material.
            if (!ProcessoCompleto)
            {
                #region If NON tam

                // Se il processo non giunge a termine prendo le misurazioni in elenco e le clono con un nuovo nome
                // progressivo come se non ci fosse alcun 'Materiale'.
                // *** NON ASSEGNA ALCUN MATERIALE ***
                Elenco = ElencoIniziale;

                while (Elenco.Contains("|"))
                {
                    NomeFormulaCondivisa = Elenco.Substring(0, Elenco.IndexOf("|")).Trim();
                    Int32 IdMisurazioneDaCopiare = 0;

                    if (NomeFormulaCondivisa.Contains(" (IdFr:"))
                    {
                        NomeFormulaCondivisa = NomeFormulaCondivisa.Substring(NomeFormulaCondivisa.IndexOf(" (IdFr:") + 8);
                        NomeFormulaCondivisa = NomeFormulaCondivisa.Replace(")", "").Trim();
                        NomeFormulaCondivisa = NomeFormulaCondivisa.Replace("|", "").Trim();
                        IdMisurazioneDaCopiare = Convert.ToInt32(NomeFormulaCondivisa);
                    }
                    else
                    {
                        // An entry without the marker must itself be an integer id, or
                        // Convert.ToInt32 throws.
                        IdMisurazioneDaCopiare = Convert.ToInt32(NomeFormulaCondivisa);
                    }

                    // Leva l'ultimo nome di condivisione dall'elenco
                    Elenco = Elenco.Substring(Elenco.IndexOf("|") + 1);

                    // Nome base della misurazione, senza l'eventuale suffisso di copia
                    NuovoMat = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].NomeFrm;
                    // The source name must not be null. The text from Str(1784) onward is cut off
                    // to get the base name, so the base of "Muro" followed by that suffix and "2)"
                    // is "Muro".
                    if (NuovoMat.Contains(Kernel_Lingua.cl.Str(1784)))
                    {
                        NuovoMat = NuovoMat.Substring(0, NuovoMat.IndexOf(Kernel_Lingua.cl.Str(1784))).Trim();
                    }

                    // Conta le misurazioni che contengono già il nome base
                    Int32 Conta_Nomi = 0;
                    // Counts every non-empty record whose trimmed name contains the base, the
                    // source included. So "Muro" plus a copy with counter 1 gives 2, and the clone
                    // name ends in "2)". A name such as "Muro esterno" is counted too. The result
                    // is not checked with TrovaFrmNome.
                    Nf = 0;
                    Nom = "";
                    for (Nf = 0; Nf <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm; Nf++)
                    {
                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[Nf].NomeFrm != null)
                        {
                            Nom = (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[Nf].NomeFrm).Trim();

                            if (Nom != "" && Nom.Contains(NuovoMat))
                            {
                                Conta_Nomi++;
                            }
                        }
                    }

                    NuovoMat = NuovoMat + Kernel_Lingua.cl.Str(1784) + Conta_Nomi.ToString() + ")";

                    // Assegno un nuovo ID alla misurazione
                    KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm++;

                    // The clone takes the new MaxFrm slot. Its TipoEntita comes from
                    // ComboTipoEntita_Tradotta; its other data comes from the source record.
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].NomeFrm = NuovoMat;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].TipoEntita = ComboTipoEntita_Tradotta();
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].IdFrm = KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Commento = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].Commento;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Condizioni = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].Condizioni;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Larghezza = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].Larghezza;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Lunghezza = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].Lunghezza;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].HPeso = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].HPeso;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Multiriga = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].Multiriga;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Descrizione = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].Descrizione;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Detrazione_Strato = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].Detrazione_Strato;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Fase = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].Fase;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].FlagNeg = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].FlagNeg;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].IdEP = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].IdEP;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].Intestazione = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].Intestazione;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm].PartiUguali = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdMisurazioneDaCopiare].PartiUguali;

                    // Link tra Misurazione e Entità
                    KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt++;

                    // Unlike the material pass, every fallback clone gets an entity link, whatever
                    // its name contains.
                    if (lblSpecificaEntita_Nascosta.Text.Contains(" ID: "))
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].IdEnt = lblSpecificaEntita_Nascosta.Text.Replace("ID:", "").Trim();
                    }
                    else
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].IdEnt = lblSpecificaEntita_Nascosta.Text;
                    }
                    KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].IdFrm = KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm;
                    KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].TipoEnt = ComboTipoEntita_Tradotta();
                    KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt].NumProgMis = 0;

                    // Called once for each fallback clone, right after its record and link are
                    // filled.
                    KernelDichiarazioni.Dichiarazioni_Globali.ScriviDatabase("A");

                    // The flag becomes true after the first fallback clone. A list with no '|'
                    // leaves it false, and the grid block below is then skipped.
                    ProcessoCompleto = true;
                }

                #endregion
            }

            //Gestione grid
            if (ProcessoCompleto)
            {
                #region If NON tam

                // Once a clone exists, every editing input listed here is disabled. Of these
                // labels, only LblStratificazione and LblAnteprima are enabled afterwards.
                bool Attiva;
                Attiva = false;
                TxParUg.Enabled = Attiva;
                TxIntestazione.Enabled = Attiva;
                TxHPeso.Enabled = Attiva;
                CmbSegno.Enabled = Attiva;
                CmbMultirigo.Enabled = Attiva;
                TxNomeFrm.Enabled = Attiva;
                TxNoteFrm.Enabled = Attiva;
                TxDescrizione.Enabled = Attiva;
                Lbl_MEP.Enabled = Attiva;
                TxLarghezza.Enabled = Attiva;
                TxLunghezza.Enabled = Attiva;
                lblPiu.Enabled = Attiva;
                lblPotenza.Enabled = Attiva;
                lblMeno.Enabled = Attiva;
                lblPer.Enabled = Attiva;
                lblDiviso.Enabled = Attiva;
                lblParQuarde.Enabled = Attiva;
                lblParTonde.Enabled = Attiva;
                lblVariabili.Enabled = Attiva;
                Lbl_Param_TxDescrizione.Enabled = Attiva;
                Lbl_Param_TxIntestazione.Enabled = Attiva;
                Lbl_Param_TxNote.Enabled = Attiva;
                Lbl_Param_TxHPeso.Enabled = Attiva;
                Lbl_Param_TxLarghezza.Enabled = Attiva;
                Lbl_Param_TxLunghezza.Enabled = Attiva;
                Lbl_Param_TxParUg.Enabled = Attiva;
                Lbl_Param_TxTariffa.Enabled = Attiva;
                BtnDetrazione.Enabled = Attiva;

                CmbSuperCategorie.Enabled = Attiva;
                CmbCategorie.Enabled = Attiva;
                CmbSubCategorie.Enabled = Attiva;
                Lbl_SuperCategorie.Enabled = Attiva;
                Lbl_Categorie.Enabled = Attiva;
                Lbl_SubCategorie.Enabled = Attiva;

                // WBS
                txWBS.Enabled = Attiva;
                Lbl_Param_WBS.Enabled = Attiva;
                btnWBS.Enabled = Attiva;
                BtnGestioneWBS.Enabled = Attiva;

                LblStratificazione.Enabled = true;
                lblVariabili.Enabled = false;

                LblAnteprima.Enabled = true;

                // The grid is reloaded from the tables before its last visible row is selected and
                // scrolled into view.
                CaricaGrigliaFormule();

                if (GridFormule.Rows.Count > 0) // Va al bordo inferore dello scroll della lista...
                {
                    try
                    {
                        // GetLastRow returns -1 when no row is visible; the row indexer then
                        // throws, and the empty catch skips the selection.
                        GridFormule_Riga_Ultima_Selezione = GridFormule.Rows.GetLastRow(DataGridViewElementStates.Visible);
                        GridFormule.Rows[GridFormule_Riga_Ultima_Selezione].Selected = true;
                        GridFormule.FirstDisplayedScrollingRowIndex = GridFormule_Riga_Ultima_Selezione;
                        // SelezRiga receives the same row index that was just selected and
                        // scrolled to.
                        SelezRiga(GridFormule_Riga_Ultima_Selezione);
                    }
                    catch
                    {
                    }
                }

                // Only Tipo 'F' and 'E' get a closing message, each with its own localized string.
                if (Tipo == 'F')
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(2078), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (Tipo == 'E')
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(2079), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                #endregion
            }
        }



        /// <summary>
        /// Only "Start" and "End" do anything; any other value is ignored, and exceptions in either
        /// branch are swallowed.
        /// </summary>
        public void GestioneClipboard_Dei(string Azione)
        {
            if (Azione == "Start")
            {
                try
                {
                    if (TimerClipBoard == null)
                    {
                        TimerClipBoard = new System.Windows.Forms.Timer();
                    }

                    TimerClipBoard.Interval = 1000; //ogni verifica 1 secondi
                    // Each "Start" subscribes the handler again on the existing timer, so two
                    // "Start" calls with no "End" between them make each tick run it twice. "End"
                    // disposes and nulls the timer, so the next "Start" creates a fresh timer with
                    // one subscription.
                    TimerClipBoard.Tick += new System.EventHandler(TimerEventProcessorClipBoard);
                    TimerClipBoard.Start();
                }
                catch {
                }
            }

            if (Azione == "End")
            {
                try
                {
                    if (TimerClipBoard != null)
                    {
                        TimerClipBoard.Stop();
                        TimerClipBoard.Enabled = false;
                        TimerClipBoard.Dispose();
                        TimerClipBoard = null;
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Runs once per second while the timer is active. It acts only when the clipboard text is
        /// longer than 10 characters and starts with the "$dei_plus$" tag, in any letter case.
        /// </summary>
        public void TimerEventProcessorClipBoard(Object myObject, EventArgs myEventArgs)
        {
            string sEnc = "";

            if (Clipboard.ContainsText())
            {
                sEnc = Clipboard.GetText().Trim();

                if (sEnc != "" &&
                    sEnc.Length > 10 &&
                    sEnc.Substring(0, 10).ToLower() == "$dei_plus$")
                {
                    // Skips the 10-character tag plus one more character, so "$DEI_PLUS$ abc"
                    // leaves "abc".
                    sEnc = sEnc.Substring(11).Trim();

                    if (sEnc != "")
                    {
                        // An enabled TxTariffa is taken to mean an edit is in progress. The
                        // clipboard is cleared so the next tick, a second later, does not find the
                        // tag and repeat the warning.
                        if (TxTariffa.Enabled)
                        {
                            Clipboard.Clear();
                            sEnc = "";
                            MessageBox.Show(this, "Non è possibile recepire la selezione 'Computi in Cloud' " +
                                "perchè l'applicazione è attualmente in editazione.\n\nCompletare l'editazione e ripetere la selezione!",
                                Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        #region Inizializzazione misurazione per poi popolarla con quella scelta da Cloud
                        {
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

                            ChkDetrazione_Strato.Checked = false;
                        }
                        #endregion

                        // The payload after the tag is passed with "Dei" as the source, once the
                        // form fields above have been reset.
                        GestioneTariffaTrascinata("Dei", sEnc);
                    }
                }
            }
        }

        #endregion

        #region CheckStrato

        private void ChkDetrazione_Strato_CheckStateChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region EvidenziaInRevit

        /// <summary>
        /// Works only for Tipo 'A', the one value for which mnDuplica refuses to run.
        /// </summary>
        private void Lbl_Evidenzia_Click(object sender, EventArgs e)
        {
            if (Tipo != 'A')
            {
                MessageBox.Show(this, "Questa funzione è disponibile esclusivamente in 'Archvio misurazioni'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            int Ind_righe_Griglia_x = -1;
            try
            {
                // Same selection rule as for duplication: fewer than two selected cells count as
                // no selection.
                Ind_righe_Griglia_x = GridFormule.SelectedCells[1].RowIndex;
            }
            catch
            {

            }

            // Verifica che sia stata selezionata una misurazione
            if (Ind_righe_Griglia_x < 0)
            {
                // Shown when the SelectedCells[1] read above failed and left the row index at -1.
                MessageBox.Show(this, Kernel_Lingua.cl.Str(2093), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Preleva Id della formula (corrispondente ad Id:Misurazione)
            string Id_misurazione_Griglia2 = GridFormule[IDX_COL_IDFRM, Ind_righe_Griglia_x].Value.ToString().Trim();

            // The popup menu is built with Tipo 'F' whatever the form's own Tipo is. It uses
            // TipoMenu and Intestazione_Menu as last set, for example "Standard" after mnDuplica.
            // It is passed to EvidenzaInRevit with the row's IdFrm, Stima and Nome cells, the
            // label and the tooltip.
            System.Windows.Forms.ContextMenuStrip MnV_Strip = Frm_Mis_MenuVarStrip_Popup(MenuVarStrip, TipoMenu, 'F', Intestazione_Menu, Tipo_Variabile, TipoEnt, false);
            KernelDichiarazioni.Dichiarazioni_Globali.EvidenzaInRevit(this,
                                Lbl_Evidenzia,
                                toolTip1,
                                Id_misurazione_Griglia2, 
                                GridFormule[IDX_COL_STI, Ind_righe_Griglia_x].Value.ToString().Trim(), 
                                GridFormule[IDX_COL_NOME, Ind_righe_Griglia_x].Value.ToString().Trim(),
                                MnV_Strip, true, "");
        }

        #endregion

    }
}
