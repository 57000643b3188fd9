/*
 * Imports priced items (EP), formulas and measurement links from another project's rrf file into
 * the current project's tables. The main import checks the file's build number, then reads the
 * file's TblEP, TblFrm and TblCmpt sections into temporary arrays indexed by each record's "i"
 * value. It then walks the measurement records and adds or updates the formulas they point to,
 * creating missing EP entries by tariff. If the user agrees, it re-links family entities to those
 * formulas. Formulas whose names start with the material prefix are handled apart by the material
 * routines, and ConfrontaFormule decides throughout whether a formula already exists.
 */
using KernelDichiarazioni;
using System;
using System.IO;
using System.Windows.Forms;

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : Form
    {
        /// <summary>
        /// Runs the whole import in one pass: pick a file, check it, parse it, merge it, then save,
        /// reload and refresh the formula grid. It returns early with no changes if the dialog is
        /// cancelled, the file is missing, it is the current project's own rrf, or its build is too
        /// old. The project tables are written only by the merge loop and the material routine, and
        /// saved afterwards through ScriviDatabase("A").
        /// </summary>
        private void mnImportaMisurazioniDiTutteLeFamiglie()
        {
            // Sets the form's shared column-index fields to fixed positions 0 through 7 before the
            // grid is reloaded at the end of the method.
            IDX_COL_N = 0;
            IDX_COL_TARIFFA = 1;
            IDX_COL_DESC = 2;
            IDX_COL_NOME = 3;
            IDX_COL_MUL = 4;
            IDX_COL_STI = 5;
            IDX_COL_IDEP = 6;
            IDX_COL_IDFRM = 7;
            // Refreshes the global program path before the workset or Revit file locations are
            // read below.
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            string NomeFileRrf = "";
            // Finds the rrf of the open project so it can be refused as an import source. If
            // workset values load for "G", the workset's rrf name is used. Otherwise the name
            // comes from the Revit file: for FileName "Casa" the path ending "Casa.rvt" becomes
            // "...casa.rrf". The whole path is lower-cased, and every ".rvt" in it is replaced.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("G"))
            {
                NomeFileRrf = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileRrf;
            }
            else
            {
                string pathRevit = KernelDichiarazioni.RRD.Revit.FilePath + KernelDichiarazioni.RRD.Revit.FileName + ".rvt";
                NomeFileRrf = pathRevit.ToLower().Replace(".rvt", ".rrf");
            }

            // Temporary tables for the file's EP, formula and measurement records. A record is
            // stored at the slot given by its "i" value, so these sizes cap the indices the file
            // may use. The loops below read from slot 1 up to the highest index seen.
            var TmpEP = new RecEP[10000L];
            var TmpFrm = new RecFormula[10000L];
            var TmpCmpt = new RecCmpt[100000L];
            string SALVA = "";
            string x = "";
            long MAXF = 0L;
            long MAXER = 0L;
            long MAXC = 0L;
            int Build_File = 0;
            bool tro_Vecchio = false;
            bool tro_Materiali = false;
            string tmp_Id = "";
            string tmp_Tip = "";
            var fin = default(StreamReader);
            bool AssociaMisurazioni = false;
            bool Tro_Editato = false;
            ApriFile.FileName = "";
            ApriFile.Title = Kernel_Lingua.cl.Str(1794) + " (Tutte le famiglie)";
            ApriFile.Filter = Kernel_Lingua.cl.Str(1795);
            // SALVA keeps the chosen path. An empty name means the dialog was cancelled, and the
            // method stops with no message.
            ApriFile.ShowDialog();
            SALVA = ApriFile.FileName;
            if (SALVA.Length < 1)
            {
                return;
            }

            if (!File.Exists(SALVA))
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1796), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The comparison ignores case, matching the lower-cased NomeFileRrf, so the project's
            // own rrf cannot be imported into itself.
            if (NomeFileRrf.ToLower() == SALVA.ToLower())
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1797), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // First pass over the file. It looks only for the first line containing "<Build>" and
            // then closes the file, so the second pass starts again from the top.
            fin = File.OpenText(SALVA);
            while ((x = fin.ReadLine()) is object)
            {
                if (x is object && x.Contains("<Build>"))
                {
                    // Takes the 8 characters right after the 7-character "<Build>" tag, which
                    // assumes the tag starts the line. If no such line exists, tro_Vecchio stays
                    // false and the import goes on.
                    Build_File = Convert.ToInt32(x.Substring(7, 8));
                    // A build at or above the threshold is accepted. Any lower build marks the
                    // file as old, and the message below stops the import.
                    if (Build_File >= 20230119)
                    {
                        break;
                    }

                    tro_Vecchio = true;
                    break;
                }
            }

            fin.Close();
            fin.Dispose();
            fin = null;
            if (tro_Vecchio)
            {
                MessageBox.Show(this, "Attenzione!!" + "\n\nAttualmente si sta utilizzando Computi in Cloud rel. " + BIM.IO_BIM.VerProdotto + " (Build: 20250831)" + "\n\nLa struttura e la formattazione del file del database che si intende importate è obsoleta:\n\n" + SALVA + "\n\ned è risalente a una versione precedente (Build : " + Build_File.ToString() + ") e non è utilizzabile in questo istante." + "\n\nVogliate gentilmente aprire il progetto a cui esso fa riferimento così facendo il file " + SALVA + " sarà aggiornato e in futuro potrà essere utilizzato e potrà essere importato in altri progetti." + "\n\nIn questo istante non è possibile proseguire nel rilevamento delle misurazioni presenti nel file rrf selezionato." + "\n\nPer ulteriori informazioni ed assistenza potrete contattare SolraDex " + BIM.IO_BIM.Rif_Tel + " oppure scrivere a " + BIM.IO_BIM.Indirizzo_E_Mail, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Ciclo che legge tutti i record dal file indicato e li inserisce
            // all'intern delle matrici EP, FORMULE e Misurazioni
            fin = File.OpenText(SALVA);
            while ((x = fin.ReadLine()) is object)
            {
                // Padding with two spaces makes any tag at the start of the line land at index 2.
                // That is why the tests below can use IndexOf(...) > 0 and still match a tag in
                // column 0.
                x = "  " + x;
                // EP section: each following line is one record, up to a line that is exactly
                // "</TblEP>" or the end of the file. MAXER keeps the highest "i" seen, for the
                // later searches over 1..MAXER.
                if (x.IndexOf("<TblEP>", 0) > 0)
                {
                    x = fin.ReadLine();
                    // The end tag is compared against the raw, unpadded line, so it has to make up
                    // the whole line with no spaces around it.
                    while (x != null && x != "</TblEP>")
                    {
                        long ind = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("i", x));
                        if (MAXER < ind)
                        {
                            MAXER = ind;
                        }

                        TmpEP[ind].IdEP = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("IdEP", x));
                        TmpEP[ind].Tariffa = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Tariffa", x);
                        TmpEP[ind].DesSintetica = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("DesRidotta", x);
                        TmpEP[ind].DesBreve = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("DesBreve", x);
                        TmpEP[ind].DesEstesa = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("DesEstesa", x);
                        TmpEP[ind].UnMisura = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("UnMisura", x);
                        TmpEP[ind].Prezzo1 = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Prezzo1", x);
                        TmpEP[ind].TipoFormato = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("TipoFormato", x);
                        TmpEP[ind].Versione = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Versione", x);
                        TmpEP[ind].FileNameDocumento = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("FileNameDocumento", x);
                        x = fin.ReadLine();
                    }
                }

                // Formula section, read the same way as the EP section. Each record is also
                // checked for the material prefix and compared against the formulas already in the
                // project.
                if (x.IndexOf("<TblFrm>", 0) > 0)
                {
                    x = fin.ReadLine();
                    while (x != null && x != "</TblFrm>")
                    {
                        long ind = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("i", x));
                        if (MAXF < ind)
                        {
                            MAXF = ind;
                        }

                        TmpFrm[ind].IdFrm = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("IdFrm", x));
                        TmpFrm[ind].IdEP = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("IdEP", x));
                        TmpFrm[ind].NomeFrm = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("NomeFrm", x);
                        TmpFrm[ind].Commento = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Commento", x);
                        TmpFrm[ind].Descrizione = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Descrizione", x);
                        TmpFrm[ind].Intestazione = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Intestazione", x);
                        TmpFrm[ind].PartiUguali = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("PartiUguali", x);
                        TmpFrm[ind].Lunghezza = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Lunghezza", x);
                        TmpFrm[ind].Condizioni = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Condizioni", x);
                        TmpFrm[ind].Larghezza = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Larghezza", x);
                        TmpFrm[ind].HPeso = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("HPeso", x);
                        // A FlagNeg, Multiriga or Detrazione_Strato value that Convert.ToBoolean
                        // cannot parse (for example empty) becomes false instead of stopping the
                        // read.
                        try
                        {
                            TmpFrm[ind].FlagNeg = Convert.ToBoolean(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("FlagNeg", x));
                        }
                        catch
                        {
                            TmpFrm[ind].FlagNeg = false;
                        }

                        try
                        {
                            TmpFrm[ind].Multiriga = Convert.ToBoolean(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Multiriga", x));
                        }
                        catch
                        {
                            TmpFrm[ind].Multiriga = false;
                        }

                        TmpFrm[ind].TipoEntita = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("TipoEntita", x);
                        TmpFrm[ind].Fase = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Fase", x);
                        // A stored phase of "0" is swapped for the fixed phase string before the
                        // comparison below, so both the match and any later insert use that form.
                        if (TmpFrm[ind].Fase == "0")
                        {
                            TmpFrm[ind].Fase = "C$Nessuna$Nessuna$Nessuna";
                        }

                        try
                        {
                            TmpFrm[ind].Detrazione_Strato = Convert.ToBoolean(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Detrazione_Strato", x));
                        }
                        catch
                        {
                            TmpFrm[ind].Detrazione_Strato = false;
                        }

                        // Notes that the file holds at least one material formula: a name longer
                        // than Confronto_Ep_Strati that starts with it, ignoring case. This flag
                        // later triggers GestioneMaterialiRevit.
                        if (tro_Materiali == false && TmpFrm[ind].NomeFrm.Trim().Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && TmpFrm[ind].NomeFrm.Trim().Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                        {
                            tro_Materiali = true;
                        }

                        // If an identical formula already exists in the project, the temporary
                        // record is blanked. IdFrm -1 stops measurement records from finding it by
                        // id. An empty NomeFrm makes both material routines skip it, because their
                        // length and Contains tests fail on "".
                        long trovata = ConfrontaFormule(TmpFrm[ind].NomeFrm, TmpFrm[ind].Commento, TmpFrm[ind].Descrizione, TmpFrm[ind].PartiUguali, TmpFrm[ind].Lunghezza, TmpFrm[ind].Condizioni, TmpFrm[ind].Larghezza, TmpFrm[ind].HPeso, TmpFrm[ind].FlagNeg, TmpFrm[ind].Multiriga, TmpFrm[ind].TipoEntita, TmpFrm[ind].Fase, TmpFrm[ind].Intestazione, TmpFrm[ind].Detrazione_Strato);
                        if (trovata > -1L)
                        {
                            TmpFrm[ind].IdFrm = -1L;
                            TmpFrm[ind].IdEP = -1L;
                            TmpFrm[ind].NomeFrm = "";
                            TmpFrm[ind].TipoEntita = "";
                        }

                        x = fin.ReadLine();
                    }
                }

                // Measurement section: each record links an entity id and entity type to a formula
                // through IdFrm. MAXC keeps the highest "i" for the merge loop.
                if (x.IndexOf("<TblCmpt>", 0) > 0)
                {
                    x = fin.ReadLine();
                    while (x != null && x != "</TblCmpt>")
                    {
                        long ind = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("i", x));
                        if (MAXC < ind)
                        {
                            MAXC = ind;
                        }

                        TmpCmpt[ind].IdFrm = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("IdFrm", x));
                        TmpCmpt[ind].IdEnt = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("IdEnt", x);
                        TmpCmpt[ind].TipoEnt = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("TipoEnt", x);
                        TmpCmpt[ind].NumProgMis = Convert.ToInt32(KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("NumProgMis", x));
                        x = fin.ReadLine();
                    }
                }
            }

            fin.Close();
            fin.Dispose();
            fin = null;
            // The re-link question is asked only when the form's Tipo is "F". Under any other
            // Tipo, AssociaMisurazioni stays false, and formulas are loaded without entity links.
            if (Tipo.ToString() == "F")
            {
                if (MessageBox.Show("Desiderate ricreare i collegamenti 'Formula-Famiglia' (anche per eventuali 'Materiali') presenti nel file rrf selezionato?" + "\n\nScegliendo 'Si' tutte le 'Famiglie' presenti in questo progetto e nel file rrf selezionato saranno automaticamente ricollegate alle formule a cui fanno riferimento!" + "\n\nScegliendo 'No' tutte le formule saranno caricate nell'archivio ma non saranno collegate alle relative famiglie e saranno visualizzabili nell'elenco solo disattivando i 'filtri' e saranno eventualmente "+"condivisibili o duplicabili selezionando ed editando singolarmente ciascuna famiglia." + "\n\nEventuali misurazioni per 'Famiglie' e per 'Materiale' (anche Globali) già presenti nel progetto attivo NON saranno sovrascritte, tutte le misurazioni per 'Istanza' NON saranno importate!", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    AssociaMisurazioni = true;
                }
            }

            // Merge loop over the measurement records. Each usable record pulls in its formula and
            // that formula's EP, which is why data only reachable through TblCmpt is imported
            // here.
            for (long conta = 1L; conta <= MAXC; conta++)
            {
                // Keeps the project tables under their limits. Once any count reaches its cap, a
                // message names the record number and the loop ends, but what was already merged
                // is still saved below.
                if (KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt < 99999L && KernelDichiarazioni.Dichiarazioni_Globali.MaxEP < 9999L && KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm < 9999L)
                {
                    try
                    {
                        tmp_Id = TmpCmpt[conta].IdEnt.Trim();
                        tmp_Tip = TmpCmpt[conta].TipoEnt.Trim();
                    }
                    catch
                    {
                        tmp_Id = "";
                        tmp_Tip = "";
                    }

                    // Skips records with an empty id or type and records whose IdEnt is numeric.
                    // Only non-numeric entity ids reach the formula lookup.
                    if (tmp_Id != "" && tmp_Tip != "" && !rrd.IsNumeric(TmpCmpt[conta].IdEnt.Trim()))
                    {
                        long IdFrm = TmpCmpt[conta].IdFrm;
                        long FormulaAttiva = -1L;
                        long conta2 = 1L;
                        {
                            conta2 = 1L;
                            // Finds the temporary formula with the record's IdFrm. If none
                            // matches, including when the formula was blanked as already existing,
                            // FormulaAttiva stays -1.
                            for (conta2 = 1; conta2 <= MAXF; conta2++)
                            {
                                if (TmpFrm[conta2].IdFrm == IdFrm)
                                {
                                    FormulaAttiva = conta2;
                                    break;
                                }
                            }
                        }

                        // With FormulaAttiva at -1 the array access throws, and the catch turns
                        // that into IdEP -1. The EP search then finds nothing and the tariff stays
                        // empty.
                        long IdEP = -1L;
                        try
                        {
                            IdEP = TmpFrm[FormulaAttiva].IdEP;
                        }
                        catch
                        {
                            IdEP = -1L;
                        }

                        long EpAttivo = -1L;
                        conta2 = 1L;
                        {
                            conta2 = 1L;
                            // Looks up the EP by its IdEP value, not by slot, because the file's
                            // EP ids need not match their "i" indices.
                            for (conta2 = 1; conta2 <= MAXER; conta2++)
                            {
                                if (TmpEP[conta2].IdEP == IdEP)
                                {
                                    EpAttivo = conta2;
                                    break;
                                }
                            }
                        }

                        string tmp_Tariffa = "";
                        try
                        {
                            tmp_Tariffa = TmpEP[EpAttivo].Tariffa;
                        }
                        catch
                        {
                            tmp_Tariffa = "";
                        }

                        // A record whose formula or EP could not be resolved has an empty tariff
                        // and is skipped with no message.
                        if (tmp_Tariffa != "")
                        {
                            // EP entries are matched across projects by tariff code. If the tariff
                            // is missing (-1), a tag string is built from the file's record and
                            // CaricaEpDrop adds it, returning the new EP id used for the formula.
                            long Id_ep_aggiunto = KernelDichiarazioni.Dichiarazioni_Globali.TrovaEPTariffa(tmp_Tariffa);
                            if (Id_ep_aggiunto == -1L)
                            {
                                x = "<Tariffa>" + TmpEP[EpAttivo].Tariffa + "</Tariffa>" + "<DesRidotta>" + TmpEP[EpAttivo].DesSintetica + "</DesRidotta>" + "<DesBreve>" + TmpEP[EpAttivo].DesSintetica + "</DesBreve>" + "<DesEstesa>" + TmpEP[EpAttivo].DesEstesa + "</DesEstesa>" + "<UnMisura>" + TmpEP[EpAttivo].UnMisura + "</UnMisura>" + "<Prezzo1>" + TmpEP[EpAttivo].Prezzo1 + "</Prezzo1>";
                                Id_ep_aggiunto = KernelDichiarazioni.Dichiarazioni_Globali.CaricaEpDrop(x, this, "");
                            }
                            else
                            {
                                {
                                    // riposiziona l'indice all'EP interessato
                                    conta2 = 1L;
                                    for (conta2 = 1; conta2 <= KernelDichiarazioni.Dichiarazioni_Globali.MaxEP; conta2++)
                                    {
                                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblEP[conta2].IdEP == Id_ep_aggiunto)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            // Material formulas are only flagged here and not loaded.
                            // GestioneMaterialiRevit deals with them after this loop, matched
                            // against the Revit materials.
                            string CategFormula = TmpFrm[FormulaAttiva].NomeFrm;
                            bool Associato_un_materiale = false;
                            if (CategFormula.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && CategFormula.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                            {
                                tro_Materiali = true;
                                Associato_un_materiale = true;
                            }

                            if (!Associato_un_materiale)
                            {
                                // Compares again, now against the live table, which may already
                                // hold formulas added earlier in this loop. Several records that
                                // share one formula therefore add it once and then update it.
                                long trovata = ConfrontaFormule(TmpFrm[FormulaAttiva].NomeFrm, TmpFrm[FormulaAttiva].Commento, TmpFrm[FormulaAttiva].Descrizione, TmpFrm[FormulaAttiva].PartiUguali, TmpFrm[FormulaAttiva].Lunghezza, TmpFrm[FormulaAttiva].Condizioni, TmpFrm[FormulaAttiva].Larghezza, TmpFrm[FormulaAttiva].HPeso, TmpFrm[FormulaAttiva].FlagNeg, TmpFrm[FormulaAttiva].Multiriga, TmpFrm[FormulaAttiva].TipoEntita, TmpFrm[FormulaAttiva].Fase, TmpFrm[FormulaAttiva].Intestazione, TmpFrm[FormulaAttiva].Detrazione_Strato);
                                if (trovata == -1L)
                                {
                                    // Index -1 asks CaricaFormula to add a new formula. A
                                    // non-negative return is used as the formula index for the
                                    // entity link.
                                    trovata = rrd.CaricaFormula(-1L, Id_ep_aggiunto, CategFormula, TmpFrm[FormulaAttiva].Commento, TmpFrm[FormulaAttiva].Descrizione, TmpFrm[FormulaAttiva].PartiUguali, TmpFrm[FormulaAttiva].Lunghezza, TmpFrm[FormulaAttiva].Condizioni, TmpFrm[FormulaAttiva].Larghezza, TmpFrm[FormulaAttiva].HPeso, TmpFrm[FormulaAttiva].FlagNeg, TmpFrm[FormulaAttiva].Multiriga, TmpFrm[FormulaAttiva].TipoEntita, TmpFrm[FormulaAttiva].Fase, TmpFrm[FormulaAttiva].Intestazione, TmpFrm[FormulaAttiva].Detrazione_Strato, TmpFrm[FormulaAttiva].TipoLavoro);
                                    if (trovata > -1L)
                                    {
                                        // The family entity is linked only under Tipo "F" when the
                                        // user answered Yes. The type name is first passed through
                                        // RRD_Revit.Traduci.
                                        if (Tipo.ToString() == "F")
                                        {
                                            if (AssociaMisurazioni)
                                            {
                                                rrd.AssociaEntFrm("F", tmp_Id, trovata, KernelDichiarazioni.RRD_Revit.Traduci(tmp_Tip, false), 0);
                                            }
                                        }
                                    }

                                    // Tro_Editato only picks which closing message is shown. It is
                                    // set whether the formula was added or updated.
                                    Tro_Editato = true;
                                }
                                else
                                {
                                    // se esiste già ne aggiorno tutti i campi
                                    rrd.CaricaFormula(trovata, Id_ep_aggiunto, CategFormula, TmpFrm[FormulaAttiva].Commento, TmpFrm[FormulaAttiva].Descrizione, TmpFrm[FormulaAttiva].PartiUguali, TmpFrm[FormulaAttiva].Lunghezza, TmpFrm[FormulaAttiva].Condizioni, TmpFrm[FormulaAttiva].Larghezza, TmpFrm[FormulaAttiva].HPeso, TmpFrm[FormulaAttiva].FlagNeg, TmpFrm[FormulaAttiva].Multiriga, TmpFrm[FormulaAttiva].TipoEntita, TmpFrm[FormulaAttiva].Fase, TmpFrm[FormulaAttiva].Intestazione, TmpFrm[FormulaAttiva].Detrazione_Strato, TmpFrm[FormulaAttiva].TipoLavoro);
                                    // The update branch links the entity to the existing formula
                                    // under the same Tipo "F" and Yes conditions as the add
                                    // branch.
                                    if (Tipo.ToString() == "F")
                                    {
                                        if (AssociaMisurazioni)
                                        {
                                            rrd.AssociaEntFrm("F", tmp_Id, trovata, KernelDichiarazioni.RRD_Revit.Traduci(tmp_Tip, false), 0);
                                        }
                                    }

                                    Tro_Editato = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Shown once, at the first record that would exceed the limits. The break
                    // skips all remaining records.
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1798) + " " + conta.ToString() + " " + Kernel_Lingua.cl.Str(1799), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                }
            }

            // Runs only if the formula section or the merge loop met a name with the material
            // prefix. The temporary arrays and the user's link choice are passed on.
            if (tro_Materiali)
            {
                GestioneMaterialiRevit(MAXF, TmpFrm, TmpEP, AssociaMisurazioni, MAXC, TmpCmpt);
            }

            // Saves the merged tables before the project data is read back through
            // LeggiDatabase_Revit("O").
            KernelDichiarazioni.Dichiarazioni_Globali.ScriviDatabase("A");  // Salva informazioni

            // Aggiorna la lista delle formule con i nuovi valori

            Application.DoEvents();
            // DoEvents lets pending UI messages run first. The Revit data is then reloaded and the
            // formula grid rebuilt, so the grid shows the imported formulas.
            KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("O");
            CaricaGrigliaFormule();
            // Selects the grid's last row after the reload.
            SelezRiga(GridFormule.Rows.Count - 1);
            // If at least one formula was added or updated, a success message is shown. When the
            // links were not re-created, an extra text is appended. Otherwise a different message
            // is shown.
            if (Tro_Editato)
            {
                if (!AssociaMisurazioni)
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1800) + "\n\n" + Kernel_Lingua.cl.Str(2085), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1800), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1801), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Material import driven by the form's variable menu. Each distinct menu entry is treated
        /// as a material name and matched, by substring, against the temporary formula names. A
        /// material is loaded only if no formula with that name and tariff already exists in the
        /// project. Every matching formula then gets its EP and formula added, and under Tipo "F"
        /// its measurement records are linked to the new formula.
        /// </summary>
        private void GestioneMaterialiRevitFamiglia(long TMFrm, RecFormula[] TmpFrm, RecEP[] TmpEP, long TMCmpt, RecCmpt[] TmpCmpt)
        {
            // Builds the popup menu from the form's current menu state. If it has no items,
            // nothing is asked or imported.
            System.Windows.Forms.ContextMenuStrip MenuMat = Frm_Mis_MenuVarStrip_Popup(MenuVarStrip, TipoMenu, Tipo, Intestazione_Menu, Tipo_Variabile, TipoEnt, true);
            string tmp_id = "";
            string tmp_tip = "";

            // The Yes/No question is asked only when the menu has entries, and a No imports
            // nothing.
            if (MenuMat.Items.Count > 0 && MessageBox.Show(this, "Desiderate importare anche eventuali misurazioni riferite ai 'Materiali' (anche Globali) presenti nell'entità selezionata?" + "\n\nNota: Tutte le misurazioni per 'Istanza' NON saranno importate!", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Autodesk.Revit.DB.FilteredElementCollector mat = new Autodesk.Revit.DB.FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc);
                mat.OfClass(typeof(Autodesk.Revit.DB.Material));
                int cmenu = 0;
                int coFin = MenuMat.Items.Count;
                string nomemateriale;
                string Add_materiali = "";
                // Add_materiali holds each name already handled in the form "|name|". Repeated
                // menu entries are skipped: with "Wood" twice, the second test finds "|Wood|" and
                // does nothing.
                while (cmenu < coFin)
                {
                    nomemateriale = MenuMat.Items[cmenu].Text.Trim();
                    // Entries of two characters or fewer, and entries starting with "---", are not
                    // material names and are ignored.
                    if (nomemateriale.Length > 2 && Microsoft.VisualBasic.Strings.Mid(nomemateriale, 1, 3) != "---" && !Add_materiali.Contains("|" + nomemateriale + "|"))
                    {
                        Add_materiali = Add_materiali + "|" + nomemateriale + "|";
                        bool Cerca_mat_per_caricare = true;
                        // cerca il materiale tra quelli associati alle famiglie se lo trova non è necessario caricarlo
                        long conta = 0L;
                        {
                            conta = 0L;
                            // Check pass: scans slots 0..TMFrm for a formula whose name contains
                            // the material name and which already exists in the project by name
                            // with the same tariff. Its EP is read by using the formula's IdEP
                            // directly as a TmpEP slot.
                            for (conta = 0; conta <= TMFrm; conta++)
                            {
                                if (TmpFrm[conta].NomeFrm is object)
                                {
                                    if (TmpFrm[conta].NomeFrm.Contains(nomemateriale))
                                    {
                                        string Tariffa_agg = TmpEP[TmpFrm[conta].IdEP].Tariffa;
                                        string Nfrm_agg = TmpFrm[conta].NomeFrm;
                                        // Setting conta to TMFrm makes the loop's increment end it
                                        // after this match, acting as a break.
                                        long f_trovata = rrd.TrovaFrmNome(Nfrm_agg);
                                        if (f_trovata > -1L)
                                        {
                                            var agg_ep = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[f_trovata].IdEP;
                                            if (Tariffa_agg == KernelDichiarazioni.Dichiarazioni_Globali.TblEP[agg_ep].Tariffa)
                                            {
                                                Cerca_mat_per_caricare = false;
                                                conta = TMFrm;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Load pass, run only when the check pass found no existing match. Every
                        // temporary formula whose name contains the material name is added.
                        if (Cerca_mat_per_caricare)
                        {
                            conta = 0L;
                            for (conta = 0; conta <= TMFrm; conta++)
                            {
                                if (TmpFrm[conta].NomeFrm is object)
                                {
                                    if (TmpFrm[conta].NomeFrm.Contains(nomemateriale))
                                    {
                                        long IdEP = TmpFrm[conta].IdEP;
                                        // Each matching formula gets its own CaricaEpDrop and
                                        // CaricaFormula(-1, ...) calls, so nothing here checks
                                        // whether the EP or formula is already present.
                                        long Id_ep_aggiunto = KernelDichiarazioni.Dichiarazioni_Globali.CaricaEpDrop("<Tariffa>" + TmpEP[IdEP].Tariffa + "</Tariffa>" + "<DesRidotta>" + TmpEP[IdEP].DesSintetica + "</DesRidotta>" + "<DesBreve>" + TmpEP[IdEP].DesBreve + "</DesBreve>" + "<DesEstesa>" + TmpEP[IdEP].DesEstesa + "</DesEstesa>" + "<UnMisura>" + TmpEP[IdEP].UnMisura + "</UnMisura>" + "<Prezzo1>" + TmpEP[IdEP].Prezzo1 + "</Prezzo1>", this, "");
                                        long Id_frm_aggiunto = rrd.CaricaFormula(-1L, Id_ep_aggiunto, TmpFrm[conta].NomeFrm, TmpFrm[conta].Commento, TmpFrm[conta].Descrizione, TmpFrm[conta].PartiUguali, TmpFrm[conta].Lunghezza, TmpFrm[conta].Condizioni, TmpFrm[conta].Larghezza, TmpFrm[conta].HPeso, TmpFrm[conta].FlagNeg, TmpFrm[conta].Multiriga, TmpFrm[conta].TipoEntita, TmpFrm[conta].Fase, TmpFrm[conta].Intestazione, TmpFrm[conta].Detrazione_Strato, TmpFrm[conta].TipoLavoro);
                                        if (Tipo.ToString() == "F")
                                        {
                                            int c2 = 0;
                                            {
                                                c2 = 1;
                                                // Links every measurement record that points at the
                                                // file's IdFrm to the newly added formula. Unlike
                                                // the main import, this happens under Tipo "F" with
                                                // no separate Yes/No question.
                                                for (c2 = 1; c2 <= TMCmpt; c2++)
                                                {
                                                    if (TmpCmpt[c2].IdFrm == TmpFrm[conta].IdFrm)
                                                    {
                                                        try
                                                        {
                                                            tmp_id = TmpCmpt[c2].IdEnt.Trim();
                                                            tmp_tip = TmpCmpt[c2].TipoEnt.Trim();
                                                        }
                                                        catch
                                                        {
                                                            tmp_id = "";
                                                            tmp_tip = "";
                                                        }

                                                        // Records with a missing or empty id or type are
                                                        // skipped. A null IdEnt or TipoEnt is caught and
                                                        // treated as empty.
                                                        if (tmp_id != "" && tmp_tip != "")
                                                        {
                                                            // eventuali 'Materiali' associati alla 'Famiglia' selezionata dovranno diventare automaticamente associati alla famiglia tramite le formule
                                                            rrd.AssociaEntFrm("F", tmp_id, Id_frm_aggiunto, KernelDichiarazioni.RRD_Revit.Traduci(tmp_tip, false), 0);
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

                    cmenu = cmenu + 1;
                }
            }
        }

        /// <summary>
        /// Material import for the whole file, run after the main merge when material formulas were
        /// seen. For every Material element in the active Revit document, it adds each temporary
        /// formula whose name has the material prefix and whose cleaned name equals the material
        /// name, ignoring case. It then links family entities to the added formulas. Formulas
        /// blanked earlier as already existing have an empty name and are skipped.
        /// </summary>
        private void GestioneMaterialiRevit(long TMFrm, RecFormula[] TmpFrm, RecEP[] TmpEP, bool AssociaMisurazioni, long TMCmpt, RecCmpt[] TmpCmpt)
        {
            if (MessageBox.Show(this, "Il file rrf selezionato include associazioni a uno o più 'Materiali'!" + "\n\nDesiderate importare anche tutte le eventuali misurazioni riferite a tutti i 'Materiali' (anche Globali) presenti nel file selezionato?" + "\n\nTutti i 'Materiali' configurati nel file selezionato e presenti anche in questo progetto saranno automaticamente configurati." + "\n\nEventuali misurazioni per 'Materiale Famiglia' e 'Materiale Globale' già presenti nel progetto attivo NON saranno sovrascritte e tutte le misurazioni per 'Materiale Istanza' NON saranno importate!.", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                string tmp_id = "";
                string tmp_tip = "";
                var mat = new Autodesk.Revit.DB.FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc);
                mat.OfClass(typeof(Autodesk.Revit.DB.Material));
                // Collects all Material elements of the active document. The material loop is
                // outside and the formula loop inside, so each material scans every temporary
                // formula.
                foreach (Autodesk.Revit.DB.Element mm in mat)
                {
                    {
                        for (int conta = 0; conta <= TMFrm; conta++)
                        {
                            // Several conditions must all hold: the name is non-null, longer than
                            // the prefix and starts with it (ignoring case), contains the material
                            // name, and Pulisci_Formula of it equals that name ignoring case. The
                            // Contains test is the cheap filter, and the cleaned-name test is the
                            // exact one.
                            if (TmpFrm[conta].NomeFrm is object && TmpFrm[conta].NomeFrm.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && TmpFrm[conta].NomeFrm.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper() && TmpFrm[conta].NomeFrm.Contains(mm.Name) && KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(TmpFrm[conta].NomeFrm).ToLower() == mm.Name.ToLower())
                            {
                                long IdEP = TmpFrm[conta].IdEP;
                                // Each match adds an EP and a new formula through CaricaEpDrop and
                                // CaricaFormula(-1, ...), using the file's EP record at slot IdEP.
                                long Id_ep_aggiunto = KernelDichiarazioni.Dichiarazioni_Globali.CaricaEpDrop("<Tariffa>" + TmpEP[IdEP].Tariffa + "</Tariffa>" + "<DesRidotta>" + TmpEP[IdEP].DesSintetica + "</DesRidotta>" + "<DesBreve>" + TmpEP[IdEP].DesBreve + "</DesBreve>" + "<DesEstesa>" + TmpEP[IdEP].DesEstesa + "</DesEstesa>" + "<UnMisura>" + TmpEP[IdEP].UnMisura + "</UnMisura>" + "<Prezzo1>" + TmpEP[IdEP].Prezzo1 + "</Prezzo1>", this, "");
                                long Id_frm_aggiunto = rrd.CaricaFormula(-1L, Id_ep_aggiunto, TmpFrm[conta].NomeFrm, TmpFrm[conta].Commento, TmpFrm[conta].Descrizione, TmpFrm[conta].PartiUguali, TmpFrm[conta].Lunghezza, TmpFrm[conta].Condizioni, TmpFrm[conta].Larghezza, TmpFrm[conta].HPeso, TmpFrm[conta].FlagNeg, TmpFrm[conta].Multiriga, TmpFrm[conta].TipoEntita, TmpFrm[conta].Fase, TmpFrm[conta].Intestazione, TmpFrm[conta].Detrazione_Strato, TmpFrm[conta].TipoLavoro);
                                // Entity links are made only when the user chose to re-link, the
                                // name has no "(Global)" marker, and Tipo is "F". Global material
                                // formulas are imported without links.
                                if (AssociaMisurazioni && TmpFrm[conta].NomeFrm.Contains("(Global)") == false && Tipo.ToString() == "F")
                                {
                                    int c2 = 0;
                                    {
                                        c2 = 1;
                                        for (c2 = 1; c2 <= TMCmpt; c2++)
                                        {
                                            if (TmpCmpt[c2].IdFrm == TmpFrm[conta].IdFrm)
                                            {
                                                try
                                                {
                                                    tmp_id = TmpCmpt[c2].IdEnt.Trim();
                                                    tmp_tip = TmpCmpt[c2].TipoEnt.Trim();
                                                }
                                                catch
                                                {
                                                    tmp_id = "";
                                                    tmp_tip = "";
                                                }

                                                if (tmp_id != "" && tmp_tip != "")
                                                {
                                                    rrd.AssociaEntFrm("F", tmp_id, Id_frm_aggiunto, KernelDichiarazioni.RRD_Revit.Traduci(tmp_tip, false), 0);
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

        /// <summary>
        /// Looks for a project formula equal to the given fields and returns its TblFrm index, or
        /// -1 if there is none. The scan goes from slot 0 to MaxFrm and stops at the first match.
        /// The name may match exactly, or through the material rule below. The other thirteen
        /// fields must all be equal: strings compared with ==, which is case-sensitive, and the
        /// three flags compared as booleans.
        /// </summary>
        private long ConfrontaFormule(string NomeFrm, string Comm, string Descr, string PU, string Lu, string Co, string La, string HP, bool FN, bool Multi, string TipoEnt, string Fase, string Intestazione, bool FD_Strato)
        {
            long res = -1L;
            for (long c3 = 0L; c3 <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm; c3++)
            {
                bool tro_par_mat_form = false;
                if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].NomeFrm is object)
                {
                    {
                        string test_par_mat = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].NomeFrm;
                        // cerco il materiale nell'elemento scritto nella FROM
                        if (test_par_mat.Trim() != "" && test_par_mat.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && test_par_mat.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                        {
                            // For a stored material formula, its cleaned name is resolved through
                            // LeggiMaterialeDaRevit. If that gives "M1", any incoming name that
                            // contains "($M1$)" counts as the same name.
                            test_par_mat = LeggiMaterialeDaRevit(Dichiarazioni_Globali.Pulisci_Formula(test_par_mat).Trim());
                            if (NomeFrm.Contains("($" + test_par_mat + "$)") == true)
                            {
                                tro_par_mat_form = true;
                            }
                        }

                        // controllo se questo è un materiale e se la formula inviata da RRF è parametrica di questo materiale
                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].NomeFrm == NomeFrm || tro_par_mat_form == true)
                        {
                            // The name test has passed, either by exact match or by the material
                            // rule, so every remaining field must match exactly before the slot
                            // counts as a hit.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].Commento == Comm && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].Descrizione == Descr && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].PartiUguali == PU && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].Lunghezza == Lu && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].Condizioni == Co && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].Larghezza == La && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].HPeso == HP && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].FlagNeg == FN && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].Multiriga == Multi && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].TipoEntita == TipoEnt && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].Fase == Fase && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].Intestazione == Intestazione && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[c3].Detrazione_Strato == FD_Strato)
                            {
                                // Setting c3 to MaxFrm ends the loop after this pass, so the
                                // earliest matching slot is the one returned.
                                res = c3;
                                c3 = KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm;
                            }
                        }
                    }
                }
            }

            // Returns -1 when no slot matched. Callers treat -1 as "add new" and any other value
            // as the slot to update or skip.
            return res;
        }
    }
}
