/*
 * Builds the export grid rows for the current Revit selection. CaricaGridElenco takes each
 * selected element and matches it against TblCmpt entries by instance id, family string or
 * material id, and against global material formulas in TblFrm. For every match it calls
 * CaricaVariabiliComputo and, on success, CaricaRigoGrid. CaricaRigoGrid fills the row's formula
 * fields through Scomponi_Formula, which substitutes "$$p$" and "$$t$" parameter keys using
 * LeggiValoreParametro before the remaining text goes to Scomponi_Formula_Desktop. The run shares
 * several fields: the orphan and validated arrays, the Old_* markers of the last row, and the
 * missing-parameter list that Scomponi_Formula fills and CaricaGridElenco reports at the end. In
 * measurement-test mode only the simulation element is processed, and CaricaRigoGrid computes one
 * numeric value instead of adding a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using KernelDichiarazioni;
using License_Manager;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so every form instance shares it; CaricaGridElenco resets it to false at the
        /// start of each run.
        /// </summary>
        public static bool FunzioneInterrotta = false;

        public int Riga_Esportata = 0;
        public int Ciclo_i = 0;
        public long ProgVoce = 0;
        /// <summary>
        /// Text reported and copied to the clipboard after the loop when it is not empty; reset at
        /// the start of every run.
        /// </summary>
        public string ElencoEntitaNonComputate = "";
        /// <summary>
        /// Newline-separated "elementId key" entries appended by Scomponi_Formula for parameters
        /// that resolved to nothing; a substring check keeps duplicates out.
        /// </summary>
        public string ElencoParametriSenzaValori = "";
        public bool AvvisoFormatString = false;
        public bool ComputaMuriCollegati = false;
        public bool ListaMuriPerDetrazioniAutomatiche = false;

        /// <summary>
        /// Parallel arrays with one slot per orphan element, using Indice_Elenco_Orfani as the
        /// shared count; all are emptied at the start of CaricaGridElenco.
        /// </summary>
        public bool[] Elenco_Orfani_Ev = new bool[0];
        public string[] Elenco_Orfani_Tipo_Elemento = new string[0];
        public string[] Elenco_Orfani_Famiglia = new string[0];
        public string[] Elenco_Orfani_Categoria = new string[0];
        public string[] Elenco_Orfani_ID = new string[0];
        public int Indice_Elenco_Orfani = 0;
        /// <summary>
        /// Ids of elements that produced at least one match, grown one slot at a time;
        /// Indice_Elementi_Convalidati is both the count and the next free slot.
        /// </summary>
        public string[] Elenco_Elementi_Convalidati = new string[0];
        public int Indice_Elementi_Convalidati = 0;

        /// <summary>
        /// Indices of the last row prepared by CaricaRigoGrid; -1 means no row yet in this run.
        /// </summary>
        public long Old_IdFrm = -1;
        public long Old_IdEP = -1;
        public long Old_Iep = -1;
        public long Old_Ifrm = -1;
        /// <summary>
        /// WBS code and category levels of that same last row, copied from the Wbs array in
        /// CaricaRigoGrid.
        /// </summary>
        public string Old_Codice_Wbs = "";
        public string Old_Wbs_Super_Categoria = "";
        public string Old_Wbs_Categoria = "";
        public string Old_Wbs_Sub_Categoria = "";

        public string StringaEpEsistenti = "";
        public string StringaMisurazioniEsistenti = "";

        public static string Acad_Colore = "DaLayer";
        public static string Acad_Layer = "0";
        public static string Acad_Tipo_Linea = "DaLayer";
        public static string Acad_Scala_Tipo_Linea = "DaLayer";
        public static string Acad_Larghezza_Linea = "DaLayer";
        public static string Acad_Trasparenza = "DaLayer";
        public static string Acad_Collegamento = "";

        /// <summary>CaricaGridElenco.
        /// Versione Revit di CaricaGridElencoDesktop: per ogni entità della selezione attiva cerca in TblCmpt le misurazioni
        /// collegate all'istanza (id), alla famiglia (TrovaFamiglia) o ai materiali dell'entità, carica le variabili e il rigo.
        /// Le entità senza misurazioni finiscono nell'elenco degli orfani (Form_Report). In test di misurazione elabora
        /// solo RRD.Simulazione_Elemento con la formula in prova (IdFrm = -1).
        /// </summary>
        public void CaricaGridElenco(Form Frm_Status_Bar, ProgressBar StBar, bool TestSingolaMisurazione, Form Dialogo)
        {
            // Resets all per-run state before the licence check, so a refused licence still leaves
            // the markers and arrays empty.
            Old_IdFrm = -1;
            Old_IdEP = -1;
            Old_Iep = -1;
            Old_Ifrm = -1;
            Elenco_Orfani_Ev = new bool[0];
            Elenco_Orfani_Tipo_Elemento = new string[0];
            Elenco_Orfani_Famiglia = new string[0];
            Elenco_Orfani_Categoria = new string[0];
            Elenco_Orfani_ID = new string[0];
            Indice_Elenco_Orfani = 0;
            Elenco_Elementi_Convalidati = new string[0];
            Indice_Elementi_Convalidati = 0;

            FunzioneInterrotta = false;

            // Without a valid licence the method returns before any selection is read, any
            // progress form is shown or any row is added.
            if (!Form_Licenze.VerificaLicenza(Dichiarazioni_Globali.Prg_Path))
            {
                return;
            }

            ElencoParametriSenzaValori = "";
            ElencoEntitaNonComputate = "";
            AvvisoFormatString = false;

            // The source of elements has a fixed priority: in test mode only the simulation
            // element (none if it is null), otherwise the stored active selection, otherwise the
            // current Revit UI selection.
            List<ElementId> Selezione = new List<ElementId>();
            if (Dichiarazioni_Globali.TestMisurazione)
            {
                if (RRD.Simulazione_Elemento != null) { Selezione.Add(RRD.Simulazione_Elemento.Id); }
            }
            else if (RRD_Revit.SelezioneAttiva != null)
            {
                Selezione.AddRange(RRD_Revit.SelezioneAttiva);
            }
            else
            {
                Selezione.AddRange(Revit.UIDoc.Selection.GetElementIds());
            }

            if (!Dichiarazioni_Globali.TestMisurazione)
            {
                // The bar runs from 1 to count + 3 and each element sets it to s + 2, so three
                // steps stay free for work outside this loop.
                StBar.Minimum = 1;
                StBar.Maximum = Selezione.Count + 3;
                StBar.Value = 1;
                StBar.Step = 1;

                Frm_Status_Bar.TopMost = true;
                Frm_Status_Bar.Text = "Computi in Cloud - " + Kernel_Lingua.cl.Str(128);
                Frm_Status_Bar.Show();
                KernelMain.Form_Main.Aggiorna_Progress_Bar(StBar, Frm_Status_Bar, "Z");
            }

            for (int s = 0; s < Selezione.Count; s++)
            {
                // CalcCat runs inside a try; any failure gives an empty category, and the check
                // below then skips the element without reporting it.
                Element Elem = Revit.UIDoc.Document.GetElement(Selezione[s]);
                string Categoria = "";
                try { Categoria = RRD_Revit.CalcCat(Elem); }
                catch { Categoria = ""; }

                // Livelli, viste, fasi e simili non hanno categoria computabile (Traduci le porta a "")
                if (Elem != null && Categoria != "")
                {
                    string IdEnt = Elem.Id.ToString();
                    // The family string is the value TblCmpt entries are compared with for
                    // family-level matches, and it also forms the first part of the row ids
                    // "Famiglia=IdEnt".
                    string Famiglia = RRD_Revit.TrovaFamiglia(Categoria, Elem, "ElEntExp");

                    if (Dichiarazioni_Globali.TestMisurazione)
                    {
                        // Una formula di strato (nome col prefisso dei materiali) si prova sui materiali dell'entità
                        string TipoProva = Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula.ToUpper().StartsWith(Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()) ? "Materiali" : Categoria;
                        Dichiarazioni_Globali.TipoRigoElaborato = "E";
                        // IdFrm -1 and call code "T" mark the formula under test; the break that
                        // follows means only the first element with a category is ever tested.
                        CaricaVariabiliComputo(Elem.Id.IntegerValue, Famiglia, TipoProva, -1, Elem, "T");
                        CaricaRigoGrid("E", Famiglia + "=" + IdEnt, Famiglia + "=" + IdEnt, Categoria, -1, Elem, "T");
                        break;
                    }

                    // Material ids are wrapped in pipes, e.g. 101 and 205 give "|101|205|", so
                    // Contains("|101|") matches whole ids only and never "1010"; if reading
                    // materials fails the string stays "|" and matches nothing.
                    string Materiali = "|";
                    try { Materiali = "|" + string.Join("|", Elem.GetMaterialIds(false).Select(m => m.ToString())) + "|"; }
                    catch { }

                    bool Associato = false;
                    // TblCmpt is 1-based up to MaxCmpt. Each entry is checked against the instance
                    // id, then the family, then the materials, and only the first kind that
                    // matches counts; every matching entry yields its own row, so one element can
                    // get several.
                    for (long Iep = 1; Iep <= Dichiarazioni_Globali.MaxCmpt; Iep++)
                    {
                        string IdCmpt = Dichiarazioni_Globali.TblCmpt[Iep].IdEnt == null ? "" : Dichiarazioni_Globali.TblCmpt[Iep].IdEnt.Trim();
                        string TipoRigo = "";
                        if (IdCmpt != "" && IdCmpt == IdEnt) { TipoRigo = "E"; }
                        else if (IdCmpt != "" && IdCmpt == Famiglia.Trim()) { TipoRigo = "F"; }
                        else if (IdCmpt != "" && Materiali.Contains("|" + IdCmpt + "|")) { TipoRigo = "M"; }
                        if (TipoRigo == "")
                        {
                            continue;
                        }

                        Associato = true;
                        Dichiarazioni_Globali.TipoRigoElaborato = TipoRigo;
                        long IdFrm = Dichiarazioni_Globali.TblCmpt[Iep].IdFrm;
                        string TipoEnt = TipoRigo == "M" ? "Materiali" : Dichiarazioni_Globali.TblCmpt[Iep].TipoEnt;
                        // Associato is already true here, so an element counts as measured even
                        // when loading its variables fails and no row is added.
                        if (CaricaVariabiliComputo(Elem.Id.IntegerValue, Famiglia, TipoEnt, IdFrm, Elem, "A"))
                        {
                            // Material matches are passed as "F" so CaricaRigoGrid still reads
                            // ITab as a TblCmpt index; adding IdFrm to the unique id keeps rows of
                            // different formulas for the same element apart.
                            CaricaRigoGrid(TipoRigo == "M" ? "F" : TipoRigo, Famiglia + "=" + IdEnt, Famiglia + "=" + IdEnt + "=" + IdFrm.ToString(), TipoEnt, Iep, Elem, "U");
                        }
                    }

                    // Misurazioni globali dei materiali ("Materiale ($Id$) (Global)"): valgono per ogni entità che contiene il
                    // materiale e non sono collegate in TblCmpt; il rigo riceve l'indice della formula (TipoDato "M")
                    string Confronto = Kernel_Lingua.cl.Confronto_Ep_Strati;
                    // Global formulas need a positive IdFrm, "(Global)" in the name, a name longer
                    // than the layer prefix that starts with it (case ignored), and a cleaned name
                    // equal to one of the element's material ids.
                    for (long IFrm = 1; IFrm <= Dichiarazioni_Globali.MaxFrm; IFrm++)
                    {
                        string NomeFrm = Dichiarazioni_Globali.TblFrm[IFrm].NomeFrm == null ? "" : Dichiarazioni_Globali.TblFrm[IFrm].NomeFrm.Trim();
                        if (Dichiarazioni_Globali.TblFrm[IFrm].IdFrm > 0 && NomeFrm.Contains("(Global)") && NomeFrm.Length > Confronto.Length
                            && NomeFrm.Substring(0, Confronto.Length).ToUpper() == Confronto.ToUpper() && Materiali.Contains("|" + Dichiarazioni_Globali.Pulisci_Formula(NomeFrm) + "|"))
                        {
                            Associato = true;
                            Dichiarazioni_Globali.TipoRigoElaborato = "M";
                            if (CaricaVariabiliComputo(Elem.Id.IntegerValue, Famiglia, "Materiali", IFrm, Elem, "M"))
                            {
                                // For TipoDato "M" the formula index IFrm travels as ITab, and
                                // CaricaRigoGrid reads it that way.
                                CaricaRigoGrid("M", Famiglia + "=" + IdEnt, Famiglia + "=" + IdEnt + "=" + IFrm.ToString(), "Materiali", IFrm, Elem, "U");
                            }
                        }
                    }

                    if (Associato)
                    {
                        // Array.Resize copies the array each time, so the array length always
                        // equals the count.
                        Array.Resize(ref Elenco_Elementi_Convalidati, Indice_Elementi_Convalidati + 1);
                        Elenco_Elementi_Convalidati[Indice_Elementi_Convalidati++] = IdEnt;
                    }
                    else
                    {
                        // Colonne del Form_Report: tipo elemento (categoria), famiglia, tipo, ID
                        int Ix = Famiglia.IndexOf(": ");
                        // A family string such as "Wall: Generic 200" splits into type "Generic
                        // 200" and family "Wall"; without ": " the element's own name becomes the
                        // type and the whole string the family.
                        Accoda_Elemento_MEP_Orfano(Categoria, Elem, Ix > -1 ? Famiglia.Substring(Ix + 2) : Elem.Name, Ix > -1 ? Famiglia.Substring(0, Ix) : Famiglia);
                    }
                }

                if (!Dichiarazioni_Globali.TestMisurazione)
                {
                    // Clamped so that a value past Maximum cannot throw.
                    StBar.Value = Math.Min(s + 2, StBar.Maximum);
                }
            }

            // Elementi non computati - Segnalazione
            if (ElencoEntitaNonComputate != "" && !Dichiarazioni_Globali.TestMisurazione)
            {
                // The message box comes first and the clipboard is filled after it is closed; in
                // the next block the order is reversed, so the list is already copied while the
                // message shows.
                MessageBox.Show(Dialogo, Kernel_Lingua.cl.Str(328) + "\n\n" + ElencoEntitaNonComputate, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                Clipboard.Clear();
                Clipboard.SetText(ElencoEntitaNonComputate);
            }

            if (ElencoParametriSenzaValori != "" && !Dichiarazioni_Globali.TestMisurazione)
            {
                Clipboard.Clear();
                Clipboard.SetText(ElencoParametriSenzaValori);
                MessageBox.Show(Dialogo,
                    "Segnalazione di entità aventi parametri con valori vuoti o non corretti!" + Environment.NewLine +
                    Environment.NewLine + Kernel_Lingua.cl.Str(329) + Environment.NewLine +
                    Environment.NewLine + ElencoParametriSenzaValori + Environment.NewLine +
                    Environment.NewLine + Kernel_Lingua.cl.Str(330),
                    Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Versione Revit di CaricaRigoGridCAD: aggiunge a GridElenco il rigo della misurazione ITab (TblCmpt) per
        /// l'entità Elem, con voce di elenco prezzi, descrizione e formule risolte sull'entità e categorie WBS. Il rigo è
        /// rimosso se parti uguali, lunghezza, larghezza e altezza valgono tutte zero. In test di misurazione calcola solo
        /// Contenuto_Simulazione_Campo in Valore_Simulazione_Campo.
        /// </summary>
        public void CaricaRigoGrid(string TipoDato, string IdDato, string IdUniv, string Categoria, long ITab, Element Elem, string Chiamata)
        {
            // Test mode sets only Valore_Simulazione_Campo and returns, so the grid and the Old_*
            // markers stay untouched.
            if (Dichiarazioni_Globali.TestMisurazione)
            {
                Dichiarazioni_Globali.Valore_Simulazione_Campo = 0;
                // Dots become commas before substitution because formula values are written with a
                // comma as the decimal mark.
                string Campo = Scomponi_Formula(Dichiarazioni_Globali.Contenuto_Simulazione_Campo.Trim().Replace(".", ","), Elem, true, true, "", "N");
                // Le funzioni di gruppo valgono sul singolo elemento: @Sum diventa il suo argomento, @Count 1
                Campo = System.Text.RegularExpressions.Regex.Replace(Campo, "@Sum[CE]?", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                Campo = System.Text.RegularExpressions.Regex.Replace(Campo, "@Count", "1", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Repeats until no "@SQRT" text is left, which needs each SostituisciSQRT call to
                // remove at least one occurrence.
                while (Campo.ToUpper().Contains("@SQRT")) { Campo = SostituisciSQRT(Campo); }
                while (Dichiarazioni_Globali.Kernel_Precedente && Campo.Contains("[")) { Campo = RisolviQuadre_25(Campo); }
                if (Campo.Trim() != "")
                {
                    // The older or the current evaluator is chosen by Kernel_Precedente; a result
                    // that does not parse in the current culture leaves the value at 0.
                    string Valore = Dichiarazioni_Globali.Kernel_Precedente ? RCharExp_25(Campo, IdDato) : AI_RCharExp(AI_Risolutore(AI_SostituisciINT(Campo, "T")), IdDato);
                    double DValore = 0;
                    if (double.TryParse(Valore, out DValore)) { Dichiarazioni_Globali.Valore_Simulazione_Campo = DValore; }
                }
                return;
            }

            // Per TipoDato "M" (misurazione globale di un materiale) ITab è l'indice della formula in TblFrm
            long iFrm = TipoDato == "M" ? ITab : Dichiarazioni_Globali.TblCmpt[ITab].IdFrm;
            // The price-list item comes from the formula, not from the TblCmpt entry.
            long iEp = Dichiarazioni_Globali.TblFrm[iFrm].IdEP;

            // Background precedence: green for instance rows, otherwise the measurement colour;
            // the layer colour replaces either for "Materiali" formulas, and blue for "(Global)"
            // names replaces all of them.
            System.Drawing.Color Col = TipoDato == "E" ? COL_VERDE : Dichiarazioni_Globali.AssegnaColore(null, "Misurazioni");
            if (Dichiarazioni_Globali.TblFrm[iFrm].TipoEntita != null && Dichiarazioni_Globali.TblFrm[iFrm].TipoEntita.Contains("Materiali"))
            {
                Col = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
            }
            if (Dichiarazioni_Globali.TblFrm[iFrm].NomeFrm.Contains("(Global)"))
            {
                Col = COL_BLU;
            }
            // Text colour marks deduction formulas (FlagNeg); all others are black.
            System.Drawing.Color ColTest = Dichiarazioni_Globali.TblFrm[iFrm].FlagNeg ? Dichiarazioni_Globali.AssegnaColore(null, "Detrazioni") : COL_NERO;

            // A price item that cannot be found returns before any state changes, so no row is
            // added and Old_* keeps the previous row.
            long i = rrd.TrovaITblEP(iEp);
            if (i < 1)
            {
                return;
            }
            long iTmp = rrd.TrovaITblFrm(iFrm);

            // Fase: "C$Super$Cat$Sub$Codice" (o "D$..."); le parti mancanti restano Str(1155)
            string Nessuna = Kernel_Lingua.cl.Str(1155);
            // Three category levels default to Str(1155); the WBS code defaults to empty.
            string[] Wbs = { Nessuna, Nessuna, Nessuna, "" };
            string[] Da_Parametro = { "", "", "" };
            string Fase = Dichiarazioni_Globali.TblFrm[iTmp].Fase == null ? "" : Dichiarazioni_Globali.TblFrm[iTmp].Fase.Trim();
            // A Fase such as "C$Edificio A$Muri$P1$W01" drops its first two characters and splits
            // into at most four parts: super category, category, sub category and code, and the
            // limit of 4 keeps any later '$' inside the code. A Fase without a further '$' gives a
            // single part and keeps the defaults.
            if ((Dichiarazioni_Globali.Gestione_Wbs || Dichiarazioni_Globali.Gestione_Wbs_Multilivello) && Fase.Length > 1 && (Fase[0] == 'C' || Fase[0] == 'D') && Fase.Trim().Substring(1).StartsWith("$"))
            {
                string[] Parti = Fase.Trim().Substring(2).Split(new[] { '$' }, 4);
                for (int p = 0; p < Parti.Length && Parti.Length > 1; p++)
                {
                    Wbs[p] = Parti[p];
                    // Una parte che inizia con CaratteriParametriCat prende il valore del parametro dell'entità
                    string Car = Dichiarazioni_Globali.CaratteriParametriCat;
                    // With CaratteriParametriCat "#", a part "#Livello" is read as parameter
                    // "$$p$Livello$$" of the element; a missing value gives Str(1155) and is
                    // reported. Replace removes every occurrence of the marker, not only the
                    // leading one. Only the three category levels are eligible.
                    if (p < 3 && Car != "" && Wbs[p].Length > Car.Length && Wbs[p].StartsWith(Car))
                    {
                        Wbs[p] = Scomponi_Formula("$$p$" + Wbs[p].Replace(Car, "") + "$$", Elem, false, false, Nessuna, "S");
                        Da_Parametro[p] = Wbs[p];
                    }
                }
            }
            // Categorie dai parametri di edificio e piano letti da CaricaVariabiliComputo
            if (Dichiarazioni_Globali.Categorie_Da_Parametro_Edificio && KernelMain.Form_Main.Parametro_Edificio != "")
            {
                // These run after Fase parsing, so building and floor parameter values override
                // any super category or sub category taken from Fase.
                Wbs[0] = KernelMain.Form_Main.Parametro_Edificio;
            }
            if (Dichiarazioni_Globali.Sub_Categorie_Da_Parametro_Piano && KernelMain.Form_Main.Parametro_Piano != "")
            {
                Wbs[2] = KernelMain.Form_Main.Parametro_Piano;
            }

            // The markers are updated before the row is added, so they also point at a row that
            // the zero check below may remove.
            Old_IdFrm = iFrm;
            Old_IdEP = iEp;
            Old_Iep = i;
            Old_Ifrm = iTmp;
            Old_Wbs_Super_Categoria = Wbs[0];
            Old_Wbs_Categoria = Wbs[1];
            Old_Wbs_Sub_Categoria = Wbs[2];
            Old_Codice_Wbs = Wbs[3];

            // The new row is always the last one; j is its index.
            GridElenco.Rows.Add();
            int j = GridElenco.Rows.Count - 1;
            RecFormula Frm = Dichiarazioni_Globali.TblFrm[iTmp];
            RecEP Ep = Dichiarazioni_Globali.TblEP[i];

            // Descrizione senza i riferimenti all'id; nei righi multiriga con Revit_Find l'entità è marcata dal suo id
            string Descrizione = Frm.Descrizione;
            // The bare "$IdEn$" token comes last so the variants with dashes and spaces are
            // removed whole first; removing it earlier would leave stray dashes.
            foreach (string Rif in new[] { "- Id:", " - Id:", "  - $IdEn$", "  -  $IdEn$", " -  $IdEn$", " - $IdEn$", "- $IdEn$", "-$IdEn$", " -$IdEn$", "$IdEn$" })
            {
                Descrizione = Descrizione.Replace(Rif, "");
            }
            Descrizione = Descrizione.Trim();
            if (Frm.Multiriga && Dichiarazioni_Globali.Revit_Find)
            {
                // The appended marker " -" + prefix + id + ")" is what the key logic below strips
                // off again.
                Descrizione = (Descrizione + " -" + Dichiarazioni_Globali.Prefisso_Revit_Find + Elem.Id.ToString() + ")").Trim();
            }
            // Parameters inside the description are resolved with Segnala "S", so missing ones are
            // reported.
            Descrizione = Scomponi_Formula(Descrizione, Elem, false, false, "", "S");

            if (Dichiarazioni_Globali.Gestione_Wbs)
            {
                // Export type codes other than A, B, P and F leave NomePianoCorrente as it was.
                switch (Dichiarazioni_Globali.GetTipoEsp())
                {
                    case "A": NomePianoCorrente = NomePiano.Trim() + " - " + NomeFase.Trim(); break;
                    case "B": NomePianoCorrente = NomeFase.Trim() + " - " + NomePiano.Trim(); break;
                    case "P": NomePianoCorrente = NomePiano.Trim(); break;
                    case "F": NomePianoCorrente = NomeFase.Trim(); break;
                }
            }
            else
            {
                NomePianoCorrente = "";
            }
            // Chiave is cut at the Revit_Find marker, so rows of different elements with the same
            // formula get the same key. It then becomes floor name + tariff + formula index +
            // description, followed by "_code" and one "_value" for each category taken from a
            // parameter.
            string Chiave = Descrizione;
            string Prefisso = Dichiarazioni_Globali.Prefisso_Revit_Find;
            if (Prefisso.Trim() != "" && Chiave.Contains(" -" + Prefisso)) { Chiave = Chiave.Substring(0, Chiave.IndexOf(" -" + Prefisso)); }
            if (Prefisso.Trim() != "" && Chiave.Contains(Prefisso)) { Chiave = Chiave.Substring(0, Chiave.IndexOf(Prefisso)); }
            Chiave = NomePianoCorrente + Ep.Tariffa + iFrm.ToString() + Chiave + (Wbs[3].Trim() == "" ? "" : "_" + Wbs[3].Trim());
            for (int p = 0; p < 3; p++)
            {
                if (Da_Parametro[p] != "") { Chiave = Chiave + "_" + Da_Parametro[p].Trim(); }
            }

            // 34 slots: columns 0 to IDX_COL_ESP_CODICE_WBS are written and styled in the loop
            // below; the two ordering columns are written afterwards without styling.
            object[] Valori = new object[34];
            Valori[0] = Chiave;
            Valori[1] = IdUniv;
            Valori[2] = IdDato;
            Valori[3] = Ep.Tariffa;
            Valori[4] = Ep.DesSintetica;
            Valori[5] = Ep.UnMisura;
            Valori[6] = Dichiarazioni_Globali.ArrotondaSTR(Ep.Prezzo1, 2);
            Valori[7] = Frm.Descrizione;
            Valori[8] = Descrizione;
            Valori[9] = Frm.PartiUguali;
            // The resolved columns use space removal and numeric extraction, so each holds only a
            // number with a comma decimal, or an empty string.
            Valori[IDX_COL_ESP_PUVAL] = Scomponi_Formula(Frm.PartiUguali.Replace(".", ","), Elem, true, true, "", "S");
            Valori[IDX_COL_ESP_LUNVAR] = Frm.Lunghezza;
            Valori[IDX_COL_ESP_LUNVAL] = Scomponi_Formula(Frm.Lunghezza.Replace(".", ","), Elem, true, true, "", "S");
            Valori[IDX_COL_ESP_LARVAR] = Frm.Larghezza;
            Valori[IDX_COL_ESP_LARVAL] = Scomponi_Formula(Frm.Larghezza.Replace(".", ","), Elem, true, true, "", "S");
            Valori[IDX_COL_ESP_ALTVAR] = Frm.HPeso;
            Valori[IDX_COL_ESP_ALTVAL] = Scomponi_Formula(Frm.HPeso.Replace(".", ","), Elem, true, true, "", "S");
            Valori[IDX_COL_ESP_MULTIR] = Frm.Multiriga.ToString();
            Valori[IDX_COL_ESP_NEG] = Frm.FlagNeg.ToString();
            // Global material rows carry 0 because their ITab is a TblFrm index and must not be
            // used to index TblCmpt.
            Valori[IDX_COL_ESP_PROGMIS] = TipoDato == "M" ? 0 : Dichiarazioni_Globali.TblCmpt[ITab].NumProgMis;
            Valori[IDX_COL_ESP_PIANO] = NomePianoCorrente;
            Valori[IDX_COL_ESP_WBS_SUPER_CAT] = Wbs[0];
            Valori[IDX_COL_ESP_WBS_CAT] = Wbs[1];
            Valori[IDX_COL_ESP_WBS_SUB_CAT] = Wbs[2];
            Valori[IDX_COL_ESP_ORDINAMENTO] = "";
            Valori[IDX_COL_ESP_CODICE_WBS] = Wbs[3];
            // Commas in the comment become dots, the reverse of the conversion applied to formula
            // fields.
            Valori[IDX_COL_ESP_ARTVAL_ORD] = Dichiarazioni_Globali.TblFrm[iFrm].Commento == null ? "" : Dichiarazioni_Globali.TblFrm[iFrm].Commento.Replace(",", ".");
            Valori[IDX_COL_ESP_RIGOVAL_ORD] = Frm.Intestazione;
            for (int c = 0; c <= IDX_COL_ESP_CODICE_WBS; c++)
            {
                GridElenco[c, j].Value = Valori[c] ?? "";
                GridElenco[c, j].Style.BackColor = Col;
                GridElenco[c, j].Style.ForeColor = ColTest;
                GridElenco[c, j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            GridElenco[IDX_COL_ESP_ARTVAL_ORD, j].Value = Valori[IDX_COL_ESP_ARTVAL_ORD];
            GridElenco[IDX_COL_ESP_RIGOVAL_ORD, j].Value = Valori[IDX_COL_ESP_RIGOVAL_ORD];

            // Un rigo con parti uguali, lunghezza, larghezza e altezza tutte a zero non misura nulla
            try
            {
                double Totale = 0;
                foreach (int c in new[] { IDX_COL_ESP_PUVAL, IDX_COL_ESP_LUNVAL, IDX_COL_ESP_LARVAL, IDX_COL_ESP_ALTVAL })
                {
                    string Testo = GridElenco[c, j].Value.ToString();
                    Totale = Totale + Math.Abs(Testo == "" ? 0 : Convert.ToDouble(Testo));
                }
                if (Totale == 0)
                {
                    GridElenco.Rows.RemoveAt(j);
                }
            }
            catch
            {
            }

            GridElenco.Update();
            // The row count is read after any removal, so the label never counts a removed zero
            // row.
            Lbl_Righe.Text = Kernel_Lingua.cl.Str(3702) + " " + GridElenco.Rows.Count.ToString();
        }

        /// <summary>
        /// Versione Revit di Scomponi_FormulaCAD: sostituisce i parametri "$$p$Nome$$" (istanza e tipo) e "$$t$Nome$$"
        /// (tipo) con i valori letti sull'entità, poi le variabili "$Nome$" con i valori caricati (Scomponi_Formula_Desktop).
        /// Punteggiatura: campo numerico, del valore resta il numero senza unità di misura. Un parametro senza valore
        /// prende ValoreAssente e, con Segnala "S", è annotato in ElencoParametriSenzaValori.
        /// </summary>
        public string Scomponi_Formula(string nome, Element Elem, bool Sopprimi_Spazi, bool Punteggiatura, string ValoreAssente, string Segnala)
        {
            // Empty or null input returns "" without calling Scomponi_Formula_Desktop.
            if (nome == null || nome.Trim() == "") { return ""; }
            string Risultato = "";
            // With a null Elem the loop is skipped, and the whole text, parameter keys included,
            // goes to Scomponi_Formula_Desktop.
            int Inizio = nome.IndexOf("$$");
            while (Inizio > -1 && Elem != null)
            {
                // The close is searched from Inizio + 4 so the prefix's own "$$" is skipped; for
                // "$$p$L$$" the opening is at 0, the close at 5, and the key is the whole
                // "$$p$L$$".
                int Fine = nome.IndexOf("$$", Inizio + 4);
                // An opening with no close stops substitution; that key and the rest of the text
                // pass on unchanged.
                if (Fine < 0) { break; }
                string Chiave = nome.Substring(Inizio, Fine + 2 - Inizio);
                string Valore = LeggiValoreParametro(Chiave, Elem, Sopprimi_Spazi, false);
                if (Punteggiatura)
                {
                    // Keeps the leading signed number: "12,5 mm" becomes "12,5". Text that does
                    // not start with a digit gives "" and is treated as a missing value.
                    Valore = System.Text.RegularExpressions.Regex.Match(Valore.Replace(" ", ""), "^[-+]?[0-9.,]*[0-9]").Value;
                    Valore = Valore.Replace(System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator, "").Replace(".", ",");
                }
                if (Valore == "")
                {
                    Valore = ValoreAssente;
                    // The check uses "id key" text, so each parameter of an element is listed once
                    // however many formulas use it.
                    if (Segnala == "S" && !ElencoParametriSenzaValori.Contains(Elem.Id.ToString() + " " + Chiave))
                    {
                        ElencoParametriSenzaValori = ElencoParametriSenzaValori + Elem.Id.ToString() + " " + Chiave + Environment.NewLine;
                    }
                }
                // The resolved part is added to Risultato and the scan goes on in the rest of the
                // text after the key.
                Risultato = Risultato + nome.Substring(0, Inizio) + Valore;
                nome = nome.Substring(Fine + 2);
                Inizio = nome.IndexOf("$$");
            }
            return Scomponi_Formula_Desktop(Risultato + nome, Sopprimi_Spazi, Punteggiatura);
        }

        /// <summary>
        /// Valore, come testo, del parametro indicato dalla chiave "$$p$Nome$$" (istanza, poi tipo) o "$$t$Nome$$" (solo
        /// tipo) sull'elemento; "" se non c'è. Con Conta restituisce quante volte il nome è stato trovato ("1" = univoco).
        /// </summary>
        public static string LeggiValoreParametro(string Chiave, Element Elem, bool Sopprimi_Spazi, bool Conta)
        {
            // A key such as " $$t$Width$$ " becomes "width" with SoloTipo true; a key without a
            // known prefix is still trimmed and lowercased.
            string Nome = Chiave.Trim();
            bool SoloTipo = Nome.StartsWith("$$t$");
            if (Nome.StartsWith("$$p$") || SoloTipo) { Nome = Nome.Substring(4); }
            if (Nome.EndsWith("$$")) { Nome = Nome.Substring(0, Nome.Length - 2); }
            Nome = Nome.Trim().ToLower();

            string Valore = "";
            int Trovati = 0;
            if (Elem != null && Nome != "")
            {
                List<Element> Elementi = new List<Element>();
                // The instance is searched before its type, so an instance parameter wins over a
                // type parameter with the same name.
                if (!SoloTipo) { Elementi.Add(Elem); }
                Element Tipo = Elem.Document.GetElement(Elem.GetTypeId());
                // When no type element is returned, only the instance is searched (or nothing, for
                // "$$t$" keys).
                if (Tipo != null) { Elementi.Add(Tipo); }
                foreach (Element E in Elementi)
                {
                    foreach (Parameter P in E.Parameters)
                    {
                        // Names are compared trimmed and case-insensitively; Trovati counts every
                        // match on both elements, so a result above "1" in Conta mode means the
                        // name is ambiguous.
                        if (P.Definition.Name.Trim().ToLower() == Nome)
                        {
                            Trovati++;
                            // Only an empty Valore is replaced, so the first non-empty value found
                            // is kept.
                            if (Valore == "") { Valore = RRD_Revit.LeggiParametro(P); }
                        }
                    }
                }
            }
            if (Conta) { return Trovati.ToString(); }
            // Removing spaces applies only to the value, not to the count returned above.
            return Sopprimi_Spazi ? Valore.Replace(" ", "") : Valore;
        }
    }
}
