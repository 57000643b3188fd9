/*
 * Fills measurement-formula placeholders for grid rows, loads Revit project header data and WBS
 * codes into globals, queues Revit MEP elements that have no id yet, and loads the current CAD
 * selection into the form's grid. Most of this state is shared. The Fo* fields of the form hold
 * the values of the entity now loaded, and Dichiarazioni_Globali holds the formula table TblFrm,
 * the measurement table TblCmpt and the project lists. CaricaGridElencoCAD walks the selection
 * and, for each TblCmpt entry that matches an entity's handle or class name, calls
 * CaricaVariabiliComputoCAD. That method resets and reloads the Fo* and BIM.AutoCAD values before
 * CaricaRigoGridCAD adds the row. The two RigoComuneCondiviso methods then read the Fo* fields to
 * fill a text template.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using KernelDichiarazioni;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : Form
    {//86*
        /// <summary>
        /// Rigo generico PresoDaRevit
        /// </summary>
        public string LeggiParamentriCADRigoComuneCondiviso(string StrEsp, int IdFrm)//87
        {//87
            // Only the name is refreshed from slot IdFrm here. FoNtMs and FoNTip keep whatever the
            // fields already hold unless the fallback below replaces them.
            FoNmMs = Dichiarazioni_Globali.TblFrm[IdFrm].NomeFrm;//87
            // A null name means slot IdFrm holds no formula, so a replacement is searched for
            // among the defined formulas.
            if (FoNmMs == null)//87
            {
                bool Formula_Trovata = false;//88
                // Scans slots 1 to MaxFrm, skips those whose IdFrm is not above zero, and keeps
                // the first formula that TrovaAssociazione links to FoNoSt (any result other than
                // -1). FoNoSt still holds what an earlier call or CaricaVariabiliComputoCAD left
                // in it, because it is cleared only after this block.
                for (long i = 1; i <= Dichiarazioni_Globali.MaxFrm; i++)//88
                {//88
                    if (Dichiarazioni_Globali.TblFrm[i].IdFrm > 0)//88
                    {//88
                        if (rrd.TrovaAssociazione(FoNoSt, Dichiarazioni_Globali.TblFrm[i].IdFrm) != -1)//88
                        {//88
                            Formula_Trovata = true;//88
                            FoNmMs = Dichiarazioni_Globali.TblFrm[i].NomeFrm;//88
                            FoNtMs = Dichiarazioni_Globali.TblFrm[i].Commento;//88
                            FoNTip = Dichiarazioni_Globali.TblFrm[i].TipoEntita;//88
                            // IdFrm takes the slot index of the match, so the TblCmpt lookup below
                            // uses the replacement formula.
                            IdFrm = Convert.ToInt32(i);//88
                            // Pushing i past MaxFrm ends the scan at the first match.
                            i = Dichiarazioni_Globali.MaxFrm + 1;//88
                        }//88
                    }//88
                }//88
                // With no match the user is warned, the name becomes empty and processing goes on
                // with the original IdFrm.
                if (!Formula_Trovata)//88
                {//88
                    MessageBox.Show("ATTENZIONE!!\n\n" +//88
                        "Si è verificata una anomalia nella lettura del file rrf!\n\n" +//88
                        "L'elemento così configurato fa riferimento a una formula di misurazione che non è stata trovata!" +//88
                        "\n\n • Id Formula: " + IdFrm.ToString() +//88
                        "\n\nLa computazione proseguirà ma questa entità potrebbe contenere valori non congrui, non affidabili o vuoti!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);//88
                    FoNmMs = "";//88
                }//88
            }//87
            //87
            FoNoSt = ""; //87
            // Any exception during the search is swallowed, and FoNoSt keeps what it held at that
            // moment, which is empty or a match.
            try
            {//87
                // Searches TblCmpt from index 0 for the first entry that has a TipoEnt and whose
                // IdFrm equals the possibly replaced IdFrm. Entries with a null TipoEnt are
                // skipped, and if nothing matches, FoNoSt stays empty.
                for (long i = 0, loopTo = Dichiarazioni_Globali.MaxCmpt; i <= loopTo; i++)//87
                {//87
                    if (Dichiarazioni_Globali.TblCmpt[i].TipoEnt != null)//87
                    {//87
                        if (Dichiarazioni_Globali.TblCmpt[i].IdFrm == IdFrm)//87
                        {//87
                            FoNoSt = Dichiarazioni_Globali.TblCmpt[i].IdEnt;//87
                            // Every occurrence of the entity type text is cut out of the entity
                            // id. For example, IdEnt "LINE" with TipoEnt "LINE" leaves FoNoSt
                            // empty.
                            FoNoSt = FoNoSt.Replace(Dichiarazioni_Globali.TblCmpt[i].TipoEnt, "");//87
                            // Setting i past loopTo stops at the first matching entry.
                            i = loopTo + 1;//87
                        }//87
                    }//87
                }//87
            }
            catch { }//87
            //87
            if (StrEsp.ToLower().Contains("$ntip$")) { StrEsp = StrEsp.Replace("$NTip$", FoNTip); }//87
            // The presence test lower-cases the template, while Replace matches the exact
            // spellings $NTip$, $NomeFam$, $NmMs$ and $NtMs$.
            if (StrEsp.ToLower().Contains("$nomefam$"))//87
            {//87
                StrEsp = StrEsp.Replace("$NomeFam$", FoNoSt);//87
                // Once the family placeholder is filled, every colon in the whole string is
                // removed, including colons from the template itself or from earlier
                // substitutions.
                if (StrEsp.Contains(":")) { StrEsp = StrEsp.Replace(":", ""); }//87
            }//87
            if (StrEsp.ToLower().Contains("$nmms$")) { StrEsp = StrEsp.Replace("$NmMs$", FoNmMs); }//87
            if (StrEsp.ToLower().Contains("$ntms$")) { StrEsp = StrEsp.Replace("$NtMs$", FoNtMs); }//87
            // Placeholders that are absent leave the template untouched, so a template without any
            // comes back as it was.
            return StrEsp;//87
        }//87
        //87
        /// <summary>
        /// Rigo generico PresoDaRevit
        /// </summary>
        public string LeggiParametriRevitRigoComuneCondiviso(string StrEsp, int IdFrm)//90
        {//90
            // The cell is column 2 of grid row Riga_Esportata, and only the text after its last
            // '=' is kept. For example, "A = 12" trims to "A = 12", cuts to " 12" and trims again
            // to "12".
            string StrCat = GridElenco[2, Riga_Esportata].Value.ToString();//90
            StrCat = StrCat.Trim();//90
            if (StrCat.Contains("=")) { StrCat = StrCat.Substring(StrCat.LastIndexOf("=") + 1); }//90
            StrCat = StrCat.Trim();//90
            // Only a numeric tail goes on; any other text returns the template unchanged.
            if (rrd.IsNumeric(StrCat))//90
            {//90
                try//90
                {//90
                    // The number is turned into a BuiltInParameter value and then into an
                    // ElementId with the same integer value. Everything below runs only when the
                    // active document returns an element for that id.
                    if (Enum.TryParse(StrCat, out Autodesk.Revit.DB.BuiltInParameter builtInParameter))//90
                    {//90
                        Autodesk.Revit.DB.ElementId ID = new Autodesk.Revit.DB.ElementId(builtInParameter);//90
                        if (RRD.Revit.UIDoc.Document.GetElement(ID) != null)//90
                        {//90
                            FoNmMs = Dichiarazioni_Globali.TblFrm[IdFrm].NomeFrm;//90
                            // Cutting at $$p$ and then at $$t$ keeps only the text before
                            // whichever marker comes first. For example, "Scavo$$t$x$$p$y" becomes
                            // "Scavo$$t$x" and then "Scavo".
                            if (FoNmMs != null && FoNmMs.Contains("$$p$")) { FoNmMs = FoNmMs.Substring(0, FoNmMs.IndexOf("$$p$")); }//90
                            if (FoNmMs != null && FoNmMs.Contains("$$t$")) { FoNmMs = FoNmMs.Substring(0, FoNmMs.IndexOf("$$t$")); }//90
                            // Unlike the CAD variant, the comment and entity type are read from
                            // the same slot as the name.
                            FoNtMs = Dichiarazioni_Globali.TblFrm[IdFrm].Commento;//90
                            FoNTip = Dichiarazioni_Globali.TblFrm[IdFrm].TipoEntita;//90
                            // Same fallback as in LeggiParamentriCADRigoComuneCondiviso: the first
                            // formula associated with the current FoNoSt replaces IdFrm, and the
                            // warning also shows the Revit element id.
                            if (FoNmMs == null)//90
                            {//90
                                bool Formula_Trovata = false;//92
                                for (long i = 1; i <= Dichiarazioni_Globali.MaxFrm; i++)//92
                                {//92
                                    if (Dichiarazioni_Globali.TblFrm[i].IdFrm > 0)//92
                                    {//92
                                        if (rrd.TrovaAssociazione(FoNoSt, Dichiarazioni_Globali.TblFrm[i].IdFrm) != -1)//92
                                        {//92
                                            Formula_Trovata = true;//92
                                            FoNmMs = Dichiarazioni_Globali.TblFrm[i].NomeFrm;//92
                                            FoNtMs = Dichiarazioni_Globali.TblFrm[i].Commento;//92
                                            FoNTip = Dichiarazioni_Globali.TblFrm[i].TipoEntita;//92
                                            IdFrm = Convert.ToInt32(i);//92
                                            i = Dichiarazioni_Globali.MaxFrm + 1;//92
                                        }//92
                                    }//92
                                }//92
                                if (!Formula_Trovata)//92
                                {//92
                                    MessageBox.Show("ATTENZIONE!!\n\n" +//92
                                        "Si è verificata una anomalia nella lettura del file rrf!\n\n" +//92
                                        "L'elemento così configurato ...\n\n" +//92
                                        " • Id Entità Revit: " + ID.ToString() + "\n\n" +//92
                                        "Fa riferimento a una formula di misurazione che non è stata trovata!" +//92
                                        "\n\n • Id Formula: " + IdFrm.ToString() +//92
                                        "\n\nLa computazione proseguirà ma questa entità potrebbe contenere valori non congrui, non affidabili o vuoti!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);//92
                                    FoNmMs = "";//92
                                }//92
                            }//90
                            //90
                            FoNoSt = ""; //90
                            // The lookup matches the one in the CAD variant, but the entity id is
                            // stored whole, without removing the entity type text.
                            try//90
                            {//90
                                for (long i = 0, loopTo = Dichiarazioni_Globali.MaxCmpt; i <= loopTo; i++)//90
                                {//90
                                    if (Dichiarazioni_Globali.TblCmpt[i].TipoEnt != null)//90
                                    {//90
                                        if (Dichiarazioni_Globali.TblCmpt[i].IdFrm == IdFrm)//90
                                        {//90
                                            FoNoSt = Dichiarazioni_Globali.TblCmpt[i].IdEnt;//90
                                            i = loopTo + 1;//90
                                        }//90
                                    }//90
                                }//90
                            }
                            catch { }//90
                            // The element is fetched again by id and handed to Scomponi_Formula,
                            // whose result becomes the returned text.
                            StrEsp = Scomponi_Formula(StrEsp, RRD.Revit.Doc.GetElement(ID), false, false, "", "S");//90
                        }//90
                    }//90
                }//90
                catch (Exception ex)//90
                {//90
                    // An exception from the parse, the lookup or Scomponi_Formula is shown in a
                    // message, and the template is returned as it stood before the failing step.
                    MessageBox.Show("Errore: " + ex.Message);//90
                }//90
            }//90
            // When the tail is not numeric, the parse fails or no element exists, the template
            // comes back unchanged.
            return StrEsp;//90
        }//90
        //90
        //91*
        public static void AggiornaAnagraficaDaProgettoRevit()//91*
        {//91*
            // Reads the project information of the active Revit document. The seven header fields
            // are cleared first, so a field with no matching parameter ends up empty.
            Autodesk.Revit.DB.ProjectInfo proj = RRD.Revit.UIDoc.Document.ProjectInformation;//91*
            //91*
            Dichiarazioni_Globali.Committente = "";//91*
            // All seven fields start as empty strings, so the Replace calls at the end of each
            // loop pass never see null.
            Dichiarazioni_Globali.Operatore = "";//91*
            Dichiarazioni_Globali.ParteOpera = "";//91*
            Dichiarazioni_Globali.Impresa = "";//91*
            Dichiarazioni_Globali.Provincia = "";//91*
            Dichiarazioni_Globali.Comune = "";//91*
            Dichiarazioni_Globali.Oggetto = "";//91*
            // Each parameter name, in capitals, is compared with the label strings at indexes 460
            // to 466, taken from the current language and then from the Italian, English and
            // Spanish tables. A label matches only if the table entry is itself in capitals, and a
            // later match overwrites an earlier one.
            foreach (Autodesk.Revit.DB.Parameter p in proj.Parameters)//91*
            {//91*
                // If a step throws, for example when AsString returns null for a parameter with no
                // string value, the remaining checks for that parameter are skipped and the loop
                // moves on.
                try//91*
                {//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str(460)) Dichiarazioni_Globali.ParteOpera = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str(461)) Dichiarazioni_Globali.Operatore = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str(462)) Dichiarazioni_Globali.Committente = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str(463)) Dichiarazioni_Globali.Impresa = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str(464)) Dichiarazioni_Globali.Provincia = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str(465)) Dichiarazioni_Globali.Comune = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Str(466)) Dichiarazioni_Globali.Oggetto = p.AsString().ToString().Trim();//91*
                    //91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[460]) Dichiarazioni_Globali.ParteOpera = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[461]) Dichiarazioni_Globali.Operatore = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[462]) Dichiarazioni_Globali.Committente = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[463]) Dichiarazioni_Globali.Impresa = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[464]) Dichiarazioni_Globali.Provincia = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[465]) Dichiarazioni_Globali.Comune = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Italiane[466]) Dichiarazioni_Globali.Oggetto = p.AsString().ToString().Trim();//91*
                    //91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[460]) Dichiarazioni_Globali.ParteOpera = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[461]) Dichiarazioni_Globali.Operatore = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[462]) Dichiarazioni_Globali.Committente = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[463]) Dichiarazioni_Globali.Impresa = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[464]) Dichiarazioni_Globali.Provincia = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[465]) Dichiarazioni_Globali.Comune = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Inglesi[466]) Dichiarazioni_Globali.Oggetto = p.AsString().ToString().Trim();//91*
                    //91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[460]) Dichiarazioni_Globali.ParteOpera = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[461]) Dichiarazioni_Globali.Operatore = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[462]) Dichiarazioni_Globali.Committente = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[463]) Dichiarazioni_Globali.Impresa = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[464]) Dichiarazioni_Globali.Provincia = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[465]) Dichiarazioni_Globali.Comune = p.AsString().ToString().Trim();//91*
                    if (p.Definition.Name.ToString().ToUpper() == Kernel_Lingua.cl.Stringhe_Spagnole[466]) Dichiarazioni_Globali.Oggetto = p.AsString().ToString().Trim();//91*
                }
                catch { }//91*
                // This runs after every parameter, so the $s$ marker is stripped from each field
                // soon after it is set.
                Dichiarazioni_Globali.ParteOpera = Dichiarazioni_Globali.ParteOpera.Replace("$s$", "");//91*
                Dichiarazioni_Globali.Operatore = Dichiarazioni_Globali.Operatore.Replace("$s$", "");//91*
                Dichiarazioni_Globali.Committente = Dichiarazioni_Globali.Committente.Replace("$s$", "");//91*
                Dichiarazioni_Globali.Impresa = Dichiarazioni_Globali.Impresa.Replace("$s$", "");//91*
                Dichiarazioni_Globali.Provincia = Dichiarazioni_Globali.Provincia.Replace("$s$", "");//91*
                Dichiarazioni_Globali.Comune = Dichiarazioni_Globali.Comune.Replace("$s$", "");//91*
                Dichiarazioni_Globali.Oggetto = Dichiarazioni_Globali.Oggetto.Replace("$s$", "");//91*
            }//91*
        }//91*
        /// <summary>
        /// Lettura Wbs da componenti letti da Revit
        /// </summary>
        //92*
        public static string LeggiParametriWBS(Autodesk.Revit.DB.Element Elem, string Parametro)//92*
        {//92*
            // Builds a dotted code from one or more parameter expressions in Parametro, reading
            // each one through LeggiValoreParametro on Elem.
            string StrPar = "";//93*
            string TstEcc = "";//93*
            string xParametro = "";//93*
            string StrDam = "";//93*
            string ElmIns = "";//93*
            // An empty Parametro skips the loop, returns an empty string and adds nothing to the
            // global list.
            if (Parametro != "")//93*
            {//93*
                string tPar = Parametro.Trim();//93*
                // IdsLng keeps the first two characters of a separator, "$$", on the left piece.
                // The right piece starts at the space that follows, which Trim removes.
                int IdsLng = 2;//93*
                while (tPar != "")//93*
                {//93*
                    // When both "$$p$" and "$$t$" appear, the one that comes first is used to cut
                    // TstEcc and tPar.
                    if (tPar.IndexOf("$$ $$p$") > -1 || tPar.IndexOf("$$ $$t$") > -1)//93*
                    {//93*
                        int pIdx = tPar.IndexOf("$$ $$p$");//93*
                        int tIdx = tPar.IndexOf("$$ $$t$");//93*
                        int sIdx = (pIdx > -1 && (tIdx == -1 || pIdx < tIdx)) ? pIdx : tIdx;//93*
                        // For "A$$ $$p$B" the separator is at index 1, so TstEcc becomes "A$$" and
                        // tPar becomes "$$p$B", which the next pass reads whole. With values x1
                        // and x2 read, StrPar ends as ".x1.x2".
                        TstEcc = tPar.Substring(0, sIdx + IdsLng);//93*
                        xParametro = LeggiValoreParametro(TstEcc, Elem, true, false);//93*
                        StrPar = StrPar + "." + xParametro;//93*
                        ElmIns = StrPar;//93*
                        tPar = tPar.Substring(sIdx + IdsLng).Trim();//93*
                    }//93*
                    else//93*
                    {//93*
                        TstEcc = tPar;//93*
                        xParametro = LeggiValoreParametro(TstEcc, Elem, true, false);//93*
                        StrPar = StrPar + "." + xParametro;//93*
                        ElmIns = StrPar;//93*
                        // The last piece empties tPar and ends the loop.
                        tPar = "";//93*
                    }//93*
                }//93*
            }//93*
            StrPar = StrPar.Trim();//94*
            // Each non-empty result is appended to Elenco_Wbs_Da_Revit, which grows by one slot
            // per call. The stored value keeps its leading dot, unlike the returned one.
            if (ElmIns != "")//94*
            {//94*
                Array.Resize(ref Dichiarazioni_Globali.Elenco_Wbs_Da_Revit, Dichiarazioni_Globali.Indice_Elenco_Wbs_Da_Revit + 1);//94*
                Dichiarazioni_Globali.Elenco_Wbs_Da_Revit[Dichiarazioni_Globali.Indice_Elenco_Wbs_Da_Revit] = ElmIns;//94*
                Dichiarazioni_Globali.Indice_Elenco_Wbs_Da_Revit += 1;//94*
            }//94*
            if (StrPar.Length > 0)//94*
            {//94*
                // The dot added before the first value is dropped, so ".x1.x2" is returned as
                // "x1.x2".
                if (StrPar.Substring(0, 1) == ".") { StrPar = StrPar.Substring(1).Trim(); }//94*
            }//94*
            return StrPar;//94*
        }//94*
        /// <summary>
        /// Accoda le entità MEP revit ancora orfane di ID
        /// </summary>
        //112*
        public void Accoda_Elemento_MEP_Orfano(string TipoEnt, Autodesk.Revit.DB.Element el, string Categoria, string Famiglia)//112*
        {
            //112*
            if (el != null)//112*
            {//112*
                // A null element, or an element with no family or no category, is not queued.
                if (Famiglia != "" && Categoria != "")//112*
                {//112*
                    // The five Elenco_Orfani arrays are parallel. Each grows to
                    // Indice_Elenco_Orfani + 1, and that same index receives one element's flag,
                    // type, family, category and id, so all five must stay the same length.
                    Array.Resize(ref Elenco_Orfani_Ev, Indice_Elenco_Orfani + 1);//112*
                    Array.Resize(ref Elenco_Orfani_Tipo_Elemento, Indice_Elenco_Orfani + 1);//112*
                    Array.Resize(ref Elenco_Orfani_Famiglia, Indice_Elenco_Orfani + 1);//112*
                    Array.Resize(ref Elenco_Orfani_Categoria, Indice_Elenco_Orfani + 1);//112*
                    Array.Resize(ref Elenco_Orfani_ID, Indice_Elenco_Orfani + 1);//112*
                    // A new entry starts with its flag set to false.
                    Elenco_Orfani_Ev[Indice_Elenco_Orfani] = false;//112*
                    Elenco_Orfani_Tipo_Elemento[Indice_Elenco_Orfani] = TipoEnt;//112*
                    Elenco_Orfani_Famiglia[Indice_Elenco_Orfani] = Famiglia;//112*
                    Elenco_Orfani_Categoria[Indice_Elenco_Orfani] = Categoria;//112*
                    Elenco_Orfani_ID[Indice_Elenco_Orfani] = el.Id.ToString();//112*
                    Indice_Elenco_Orfani++;//112*
                }//112*
            }//112*
        }
        /// <summary>
        /// Carica Variabili Computo CAD
        /// </summary>
        //116*
        public void CaricaVariabiliComputoCAD(string IdEnt, string Famiglia, string Categoria, long IdFrm, Entity Elem, string TipoRigo)//116*
        {//116*
            //114*
            FoIdEn = "";//114* $$
            // Every value the formula placeholders read is reset first, so nothing from the
            // previously loaded entity carries over into this one.
            FoNTip = "";//114* $ntip$
            FoNmMs = "";//114* $nmms$ - /$p$
            FoNtMs = "";//114* $ntms$ - /$p$
            FoLung = 0;//114* $lung$
            FoLarg = 0;//114* $larg$
            FoAlte = 0;//114* $spes$
            FoSpes = 0;//114* $spes$
            FoArea = 0;//114* $area$
            FoArFo = "";//114* $arfo$
            FoArEr = "";//114* $arer$
            FoPeri = 0;//114* $peri$
            FoPeFo = "";//114* $pefo$
            FoVolu = 0;//114* $volu$
            FoSLuE = 0;//114* $slue$
            FoSLaE = 0;//114* $slae$
            FoSSpE = 0;//114* $sspe$
            FoSLuI = 0;//114* $slui$
            FoSLaI = 0;//114* $slai$
            FoSSpI = 0;//114* $sspi$
            FoIdMu = "";//114* $idmu$
            FoSpMu = 0;//114* $spmu$
            FoRagg = 0;//114* $ragg$
            FoDiam = 0;//114* $diam$
            FoAlDa = 0;//114* $alda$
            FoNoVa = "";//114* $noVa$
            FoNSMu = "";
            FoNoSt = "";//114* $NomeFam
            FoMat = ""; //12* $Mate$
            //114*
            ErrNuCarVar = 0;//114*
            //114*
            BIM.AutoCAD.FoLung2D = 0;//33*
            BIM.AutoCAD.FoLung3D = 0;//33* 
            BIM.AutoCAD.Area = 0;//33*
            BIM.AutoCAD.NomeRete = "";//33*
            BIM.AutoCAD.Descrizione = "";//33*
            BIM.AutoCAD.Dimensione = 0;//33*
            BIM.AutoCAD.Nome = "";//33*
            BIM.AutoCAD.DiaInt = 0;//33*
            BIM.AutoCAD.DiaEst = 0;//33*
            BIM.AutoCAD.NomeStile = "";//33*
            BIM.AutoCAD.Ricoprimento_Finale = 0;//33*
            BIM.AutoCAD.Ricoprimento_Iniziale = 0;//33*
            BIM.AutoCAD.Altezza_da_bordo_a_fondo = 0;//33*
            BIM.AutoCAD.Diametro_condotta_interna_o_Larghezza = 0;//33*
            BIM.AutoCAD.Altezza_condotta_interna = 0;//33*
            BIM.AutoCAD.Triangoli = 0; //85*
            BIM.AutoCAD.Vertici = 0; //85*
            BIM.AutoCAD.Area_Superficie_2D = 0; //85*
            BIM.AutoCAD.Area_Superficie_3D = 0; //85*
            BIM.AutoCAD.Fattore_Di_Riporto = 0; //85*
            BIM.AutoCAD.Fattore_Di_Sterro = 0; //85*
            BIM.AutoCAD.Volume_Di_Sterro_Regolata = 0; //85*
            BIM.AutoCAD.Volume_Di_Sterro_Non_Regolata = 0; //85*
            BIM.AutoCAD.Volume_Di_Riempimento_Regolata = 0; //85*
            BIM.AutoCAD.Volume_Di_Riempimento_Non_Regolata = 0; //85*
            BIM.AutoCAD.Volume_Netto_Regolata = 0; //85*
            BIM.AutoCAD.Volume_Netto_Non_Regolata = 0;//85*
            // CaricaGridElencoCAD passes the entity's class name as Famiglia and the TipoEnt of
            // the matching TblCmpt entry as Categoria. The switch below therefore chooses by the
            // table's type, not by the entity object.
            FoIdEn = IdEnt.ToString();//116*
            FoNTip = Categoria;//116*
            FoNoSt = Famiglia; //116*
            FoMat = ""; //116*
            // Name and comment come straight from slot IdFrm of TblFrm, with no fallback search.
            FoNmMs = Dichiarazioni_Globali.TblFrm[IdFrm].NomeFrm;//116*
            FoNtMs = Dichiarazioni_Globali.TblFrm[IdFrm].Commento;//116*
            // Drawing properties get fixed defaults, and the phase and level names get the
            // no-phase and no-level labels, before the type handler runs.
            Acad_Colore = "DaLayer";//116*
            Acad_Layer = "0";//116*
            Acad_Tipo_Linea = "DaLayer";//116*
            Acad_Scala_Tipo_Linea = "Dalayer";//116*
            Acad_Larghezza_Linea = "DaLayer";//116*
            Acad_Collegamento = "";//116*
            Acad_Trasparenza = "DaLayer";//116*
            NomeFase = Kernel_Lingua.cl.STR_NO_FASE;
            NomePianoCorrente = Kernel_Lingua.cl.STR_NO_PIANO + " - " + Kernel_Lingua.cl.STR_NO_FASE;
            // Each listed type calls its own loader. The CarVarCAD_ methods belong to this form
            // and the AECC ones to BIM.AutoCAD, and any other type keeps only the reset values.
            switch (Categoria)
            {//116*
                case "LINE":
                    CarVarCAD_LINE(Elem); break;
                //116*
                case "LWPOLYLINE":
                    CarVarCAD_LWPOLYLINE(Elem); break;
                //116*
                case "POLYLINE":
                    CarVarCAD_POLYLINE(Elem); break;
                //116*
                case "SPLINE":
                    CarVarCAD_SPLINE(Elem); break;
                //116*
                case "CIRCLE":
                    CarVarCAD_CIRCLE(Elem); break;
                //116*
                case "ARC":
                    CarVarCAD_ARC(Elem); break;
                //116*
                case "REGION":
                    CarVarCAD_REGION(Elem); break;
                //116*
                case "INSERT":
                    CarVarCAD_INSERT(Elem); break;
                //116*
                case "3DSOLID":
                    CarVarCAD_3DSOLID(Elem); break;
                //116*
                case "ELLIPSE":
                    CarVarCAD_ELLIPSE(Elem); break;
                //116*
                case "HATCH":
                    CarVarCAD_HATCH(Elem); break;
                //120
                case "AECC_CORRIDOR":
                    BIM.AutoCAD.CarVar_AECC_CORRIDOR(Elem); break;
                //86*
                case "AECC_PRESSUREPIPE":
                    BIM.AutoCAD.CarVar_AECC_PRESSUREPIPE(Elem); break;
                //86*
                case "AECC_TIN_SURFACE":
                    BIM.AutoCAD.CarVar_AECC_TIN_SURFACE(Elem); break;
                //86*
                case "AECC_TIN_VOLUME_SURFACE":
                    BIM.AutoCAD.CarVar_AECC_TIN_VOLUME_SURFACE(Elem); break;
                //86*
                case "AECC_PIPE":
                    BIM.AutoCAD.CarVar_AECC_PIPE(Elem); break;
                //86*
                case "AECC_FITTING":
                    BIM.AutoCAD.CarVar_AECC_FITTING(Elem); break;
                //86*
                case "AECC_APPURTENANCE":
                    BIM.AutoCAD.CarVar_AECC_APPURTENANCE(Elem); break;
                //86*
                case "AECC_STRUCTURE":
                    BIM.AutoCAD.CarVar_AECC_STRUCTURE(Elem); break;
                //86*
                case "AECC_FEATURE_LINE":
                    BIM.AutoCAD.CarVar_AECC_FEATURE_LINE(Elem); break;
                //86*
                case "AECC_AUTO_CORRIDOR_FEATURE_LINE":
                    BIM.AutoCAD.CarVar_AECC_AUTO_CORRIDOR_FEATURE_LINE(Elem); break;
            }//116*
            // ErrNuCarVar was zeroed above, so a nonzero count comes from the handler just run and
            // is reported in one warning.
            if (ErrNuCarVar > 0) { MessageBox.Show(this, Kernel_Lingua.cl.Str(432) + " " + ErrNuCarVar + " " + Kernel_Lingua.cl.Str(433), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning); }//116*
        }//116*

        /// <summary>
        /// Carica la griglia dalle entità CAD selezionate (RRD_Civil.Selection): per ogni misurazione di TblCmpt collegata
        /// all'handle dell'entità o al suo tipo carica le variabili e il rigo.
        /// </summary>
        public void CaricaGridElencoCAD(Form Frm_Status_Bar)
        {
            // The list of entities not measured is cleared at the start of each load.
            ElencoEntitaNonComputate = "";
            Autodesk.AutoCAD.ApplicationServices.Document aDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // All selected entities are read inside one transaction, opened for read only and
            // committed after the whole selection is processed.
            using (Transaction Tr = aDoc.TransactionManager.StartTransaction())
            {
                foreach (ObjectId Id in RRD_Civil.Selection.Value.GetObjectIds())
                {
                    // Ids that do not open as an Entity are skipped.
                    Entity Elem = Tr.GetObject(Id, OpenMode.ForRead) as Entity;
                    if (Elem == null) { continue; }
                    string Handle = Elem.Handle.ToString();
                    // The upper-cased class name, for example "LINE" for a Line, is matched
                    // against TblCmpt together with the handle.
                    string Tipo = Elem.GetType().Name.ToUpper();
                    // Entries 1 to MaxCmpt are all checked, so an entity listed by both handle and
                    // type, or under several formulas, gives one grid row per matching entry.
                    for (long Iep = 1; Iep <= Dichiarazioni_Globali.MaxCmpt; Iep++)
                    {
                        if (Dichiarazioni_Globali.TblCmpt[Iep].IdEnt == Handle || Dichiarazioni_Globali.TblCmpt[Iep].IdEnt == Tipo)
                        {
                            // Variables are reloaded for each match just before its row is added.
                            // The row keys are "Tipo=Handle" and "Tipo=Handle=IdFrm", for example
                            // "LINE=2A3F" and "LINE=2A3F=5".
                            CaricaVariabiliComputoCAD(Handle, Tipo, Dichiarazioni_Globali.TblCmpt[Iep].TipoEnt, Dichiarazioni_Globali.TblCmpt[Iep].IdFrm, Elem, "E");
                            CaricaRigoGridCAD("E", Tipo + "=" + Handle, Tipo + "=" + Handle + "=" + Dichiarazioni_Globali.TblCmpt[Iep].IdFrm.ToString(), Dichiarazioni_Globali.TblCmpt[Iep].TipoEnt, Iep, Elem, "U");
                        }
                    }
                }
                Tr.Commit();
            }
        }
    }


}//114*
