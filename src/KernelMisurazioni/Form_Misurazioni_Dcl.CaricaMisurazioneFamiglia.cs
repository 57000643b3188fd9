namespace KernelMisurazioni
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using KernelDichiarazioni;

    public partial class Form_Misurazioni_Dcl

    {
        private void mnCaricaSingolaMisurazioneFamiglia()
        {
            IDX_COL_N = 0;
            IDX_COL_TARIFFA = 1;
            IDX_COL_DESC = 2;
            IDX_COL_NOME = 3;
            IDX_COL_MUL = 4;
            IDX_COL_STI = 5;
            IDX_COL_IDEP = 6;
            IDX_COL_IDFRM = 7;

            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            string WipeFileName = "";
            RecEP[] TblEP;
            RecFormula[] TblFrm;
            RecCmpt[] TblCmpt;
            string Nome_File;
            string InputT, NomeFormula;
            string StrLocale;
            TblEP = new RecEP[10000];
            TblFrm = new RecFormula[10000];
            TblCmpt = new RecCmpt[100000];
            Nome_File = "";
            long MaxEp = 0;
            long MaxFrm = 0;
            long MaxCmpt = 0;
            long IdCmpt;
            long Ris;
            long RisFormula;
            bool Strati = false;
            int Build;
            bool FileDatabasePreCorrenteSolraDexBuild119;
            string IdEnt;
            StreamReader sr;
            string Record;

            if (Dichiarazioni_Globali.Workset_LeggiValori("F") == true)
            {
                WipeFileName = Dichiarazioni_Globali.Workset_NomeFileRrf;
            }
            else
            {
                WipeFileName = RRD.Revit.FilePath + RRD.Revit.FileName + ".rvt";
                WipeFileName = WipeFileName.ToLower().Replace(".rvt", ".rrf");
            }

            IdEnt = lblSpecificaEntita_Nascosta.Text.Trim();
            ApriFile.FileName = "";
            ApriFile.Title = Kernel_Lingua.cl.Str(1794) + " (Singola famiglia)";
            ApriFile.Filter = Kernel_Lingua.cl.Str(1795);
            ApriFile.ShowDialog();
            Nome_File = ApriFile.FileName;
            if (Nome_File.Length < 1) return;
            if (File.Exists(Nome_File) == false)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1796), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (WipeFileName.ToLower() == Nome_File.ToLower())
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(1797), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Build = 0;
            FileDatabasePreCorrenteSolraDexBuild119 = false;
            sr = File.OpenText(Nome_File);
            while ((Record = sr.ReadLine()) != null)
            {

                if (Record.IndexOf("<Build>") >= 0)
                {
                    Build = Convert.ToInt32((Record.Substring(7, 8)));
                    if (Build < 20230119)
                    {
                        FileDatabasePreCorrenteSolraDexBuild119 = true;
                    }
                    break;
                }
            }
            sr.Close();
            sr.Dispose();
            sr = null;

            if (FileDatabasePreCorrenteSolraDexBuild119 == true)
            {
                MessageBox.Show(this, "Attenzione!!\n\nAttualmente si sta utilizzando Computi in Cloud rel. " + BIM.IO_BIM.VerProdotto + " (Build: 20250831)\n\nLa struttura e la formattazione del file del database che si intende importate è obsoleta:\n\n" + Nome_File + "\n\ned è risalente a una versione precedente (Build : " + Build.ToString() + ") e non è utilizzabile in questo istante.\n\nVogliate gentilmente aprire il progetto a cui esso fa riferimento così facendo il file " + Nome_File + " sarà aggiornato e in futuro potrà essere utilizzato e potrà essere importato in altri progetti.\n\nIn questo istante non è possibile proseguire nel rilevamento delle misurazioni presenti nel file rrf selezionato.\n\nPer ulteriori informazioni ed assistenza potrete contattare SolraDex " + BIM.IO_BIM.Rif_Tel + " oppure scrivere a " + BIM.IO_BIM.Indirizzo_E_Mail, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            sr = File.OpenText(Nome_File);
            while ((Record = sr.ReadLine()) != null)
            {
                Record = "  " + Record;

                if (Record.IndexOf("<TblEP>") > 0)
                {
                    while ((Record = sr.ReadLine()) != null && Record != "</TblEP>")
                    {
                        Ris = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", Record));
                        if (MaxEp < Ris) MaxEp = Ris;
                        TblEP[Ris].IdEP = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", Record));
                        TblEP[Ris].Tariffa = Dichiarazioni_Globali.TrovaInXml("Tariffa", Record);
                        TblEP[Ris].DesSintetica = Dichiarazioni_Globali.TrovaInXml("DesRidotta", Record);
                        TblEP[Ris].DesBreve = Dichiarazioni_Globali.TrovaInXml("DesBreve", Record);
                        TblEP[Ris].DesEstesa = Dichiarazioni_Globali.TrovaInXml("DesEstesa", Record);
                        TblEP[Ris].UnMisura = Dichiarazioni_Globali.TrovaInXml("UnMisura", Record);
                        TblEP[Ris].Prezzo1 = Dichiarazioni_Globali.TrovaInXml("Prezzo1", Record);
                        TblEP[Ris].TipoFormato = Dichiarazioni_Globali.TrovaInXml("TipoFormato", Record);
                        TblEP[Ris].Versione = Dichiarazioni_Globali.TrovaInXml("Versione", Record);
                        TblEP[Ris].FileNameDocumento = Dichiarazioni_Globali.TrovaInXml("FileNameDocumento", Record);
                    }
                }
                if (Record.IndexOf("<TblFrm>") > 0)
                {
                    while ((Record = sr.ReadLine()) != null && Record != "</TblFrm>")
                    {
                        Ris = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", Record));
                        if (MaxFrm < Ris) MaxFrm = Ris;
                        TblFrm[Ris].IdFrm = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", Record));
                        TblFrm[Ris].IdEP = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdEP", Record));
                        TblFrm[Ris].NomeFrm = Dichiarazioni_Globali.TrovaInXml("NomeFrm", Record);
                        TblFrm[Ris].Commento = Dichiarazioni_Globali.TrovaInXml("Commento", Record);
                        TblFrm[Ris].Descrizione = Dichiarazioni_Globali.TrovaInXml("Descrizione", Record);
                        TblFrm[Ris].Intestazione = Dichiarazioni_Globali.TrovaInXml("Intestazione", Record);
                        TblFrm[Ris].PartiUguali = Dichiarazioni_Globali.TrovaInXml("PartiUguali", Record);
                        TblFrm[Ris].Lunghezza = Dichiarazioni_Globali.TrovaInXml("Lunghezza", Record);
                        TblFrm[Ris].Condizioni = Dichiarazioni_Globali.TrovaInXml("Condizioni", Record);
                        TblFrm[Ris].Larghezza = Dichiarazioni_Globali.TrovaInXml("Larghezza", Record);
                        TblFrm[Ris].HPeso = Dichiarazioni_Globali.TrovaInXml("HPeso", Record);
                        try
                        {
                            TblFrm[Ris].FlagNeg = Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("FlagNeg", Record));
                        }
                        catch
                        {
                            TblFrm[Ris].FlagNeg = false;
                        }
                        try
                        {
                            TblFrm[Ris].Multiriga = Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("Multiriga", Record));
                        }
                        catch
                        {
                            TblFrm[Ris].Multiriga = false;
                        }
                        TblFrm[Ris].TipoEntita = Dichiarazioni_Globali.TrovaInXml("TipoEntita", Record);
                        TblFrm[Ris].Fase = Dichiarazioni_Globali.TrovaInXml("Fase", Record);
                        //se formattazione precedente importo la stringa in modo compatibile precedente all2020_0222 dove il campo poteva contenere solo la descrizione della fase

                        if (TblFrm[Ris].Fase == "0")
                        {
                            TblFrm[Ris].Fase = "C$Nessuna$Nessuna$Nessuna";
                        }
                        try
                        {
                            TblFrm[Ris].Detrazione_Strato = Convert.ToBoolean(Dichiarazioni_Globali.TrovaInXml("Detrazione_Strato", Record));
                        }
                        catch
                        {
                            TblFrm[Ris].Detrazione_Strato = false;
                        }

                        if (Strati == false)
                        {
                            if (TblFrm[Ris].NomeFrm.Trim().Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)
                            {
                                if (TblFrm[Ris].NomeFrm.Trim().Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                                {
                                    Strati = true;
                                }
                            }
                        }
                        RisFormula = Convert.ToInt64(ConfrontaFormule(TblFrm[Ris].NomeFrm, TblFrm[Ris].Commento, TblFrm[Ris].Descrizione, TblFrm[Ris].PartiUguali, TblFrm[Ris].Lunghezza, TblFrm[Ris].Condizioni, TblFrm[Ris].Larghezza, TblFrm[Ris].HPeso, TblFrm[Ris].FlagNeg, TblFrm[Ris].Multiriga, TblFrm[Ris].TipoEntita, TblFrm[Ris].Fase, TblFrm[Ris].Intestazione, TblFrm[Ris].Detrazione_Strato));
                        if (RisFormula > -1)
                        {
                            TblFrm[Ris].IdFrm = -1;
                            TblFrm[Ris].IdEP = -1;
                            TblFrm[Ris].NomeFrm = "";
                            TblFrm[Ris].TipoEntita = "";
                        }
                    }
                }
                if (Record.IndexOf("<TblCmpt>") > 0)
                {
                    while ((Record = sr.ReadLine()) != null && Record != "</TblCmpt>")
                    {
                        Ris = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("i", Record));
                        if (MaxCmpt < Ris) MaxCmpt = Ris;
                        TblCmpt[Ris].IdFrm = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("IdFrm", Record));
                        TblCmpt[Ris].IdEnt = Dichiarazioni_Globali.TrovaInXml("IdEnt", Record);
                        TblCmpt[Ris].TipoEnt = Dichiarazioni_Globali.TrovaInXml("TipoEnt", Record);
                        TblCmpt[Ris].NumProgMis = Convert.ToInt32(Dichiarazioni_Globali.TrovaInXml("NumProgMis", Record));
                    }
                }
            }
            sr.Close();
            sr.Dispose();
            sr = null;

            for (long W = 1; W <= MaxCmpt; W++)
            {
                if (Dichiarazioni_Globali.MaxCmpt < 99999 && Dichiarazioni_Globali.MaxEP < 9999 && Dichiarazioni_Globali.MaxFrm < 9999)
                {
                    try
                    {
                        StrLocale = TblCmpt[W].IdEnt.Trim();
                        _ = TblCmpt[W].TipoEnt.Trim();
                    }
                    catch
                    {
                        StrLocale = "";
                    }
                    if (StrLocale == IdEnt && rrd.IsNumeric(TblCmpt[W].IdEnt.Trim()) == false)
                    {
                        Ris = TblCmpt[W].IdFrm;
                        IdCmpt = -1;
                        long RisFrm = 1;
                        while (RisFrm <= MaxFrm)
                        {
                            if (TblFrm[RisFrm].IdFrm == Ris)
                            {
                                IdCmpt = RisFrm;
                                break;
                            }
                            RisFrm = (RisFrm + 1);
                        }

                        try
                        {
                            Ris = TblFrm[Convert.ToInt32(IdCmpt)].IdEP;
                        }
                        catch
                        {
                            Ris = -1;
                        }

                        long RisEP = -1;
                        long i = 1;
                        while (i <= MaxEp)
                        {
                            if (TblEP[i].IdEP == Ris)
                            {
                                RisEP = i;
                                break;
                            }
                            i = (i + 1);
                        }

                        try
                        {
                            InputT = TblEP[RisEP].Tariffa;
                        }
                        catch
                        {
                            InputT = "";
                        }

                        if (InputT != "")
                        {
                            Ris = Dichiarazioni_Globali.TrovaEPTariffa(InputT);
                            if (Ris == -1)
                            {
                                InputT = "<Tariffa>" + TblEP[RisEP].Tariffa + "</Tariffa>" + "<DesRidotta>" + TblEP[RisEP].DesSintetica + "</DesRidotta>" + "<DesBreve>" + TblEP[RisEP].DesBreve + "</DesBreve>" + "<DesEstesa>" + TblEP[RisEP].DesEstesa + "</DesEstesa>" + "<UnMisura>" + TblEP[RisEP].UnMisura + "</UnMisura>" + "<Prezzo1>" + TblEP[RisEP].Prezzo1 + "</Prezzo1>";
                                Ris = Dichiarazioni_Globali.CaricaEpDrop(InputT, this, "");
                            }

                            NomeFormula = TblFrm[IdCmpt].NomeFrm;
                            if (NomeFormula.Contains(Kernel_Lingua.cl.Str(1784)))
                            {
                                NomeFormula = NomeFormula.Substring(0, NomeFormula.IndexOf(Kernel_Lingua.cl.Str(1784))).Trim();
                            }

                            int NumeroCopie = 0;
                            string NomeEsistente = "";
                            for (int k = 0; k <= Dichiarazioni_Globali.MaxFrm; k++)
                            {
                                if (Dichiarazioni_Globali.TblFrm[k].NomeFrm != null)
                                {
                                    NomeEsistente = Dichiarazioni_Globali.TblFrm[k].NomeFrm.Trim();
                                    if (NomeEsistente != "" && NomeEsistente.Contains(NomeFormula))
                                    {
                                        NumeroCopie++;
                                    }
                                }
                            }
                            if (NumeroCopie > 0)
                            {
                                NomeFormula = NomeFormula + Kernel_Lingua.cl.Str(1784) + NumeroCopie.ToString() + ")";
                            }

                            RisFormula = rrd.CaricaFormula(-1, Ris, NomeFormula, TblFrm[IdCmpt].Commento, TblFrm[IdCmpt].Descrizione, TblFrm[IdCmpt].PartiUguali, TblFrm[IdCmpt].Lunghezza, TblFrm[IdCmpt].Condizioni, TblFrm[IdCmpt].Larghezza, TblFrm[IdCmpt].HPeso, TblFrm[IdCmpt].FlagNeg, TblFrm[IdCmpt].Multiriga, TblFrm[IdCmpt].TipoEntita, TblFrm[IdCmpt].Fase, TblFrm[IdCmpt].Intestazione, TblFrm[IdCmpt].Detrazione_Strato, TblFrm[IdCmpt].TipoLavoro);
                            if (RisFormula > -1)
                            {
                                rrd.AssociaEntFrm(Tipo.ToString(), lblSpecificaEntita_Nascosta.Text.Trim(), RisFormula, ComboTipoEntita_Tradotta(), Numero_Progressivo_Configurato);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, Kernel_Lingua.cl.Str(1798) + " " + W.ToString() + " " + Kernel_Lingua.cl.Str(1799), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                }
            }

            if (Strati == true)
            {
                GestioneMaterialiRevitFamiglia(MaxFrm, TblFrm, TblEP, MaxCmpt, TblCmpt);
            }

            Dichiarazioni_Globali.ScriviDatabase("D");
            Application.DoEvents();
            RRD_Revit.LeggiDatabase_Revit("O");
            CaricaGrigliaFormule();
            SelezRiga(GridFormule.Rows.Count - 1);
            return;
        }
        
    }

}
