/*
 * Rebuilds the Revit selection filters for the last computation. It first deletes every selection
 * filter whose name contains "Computi in Cloud". It then saves the current Revit selection in a
 * filter with a fixed name. When the global options allow it and SequenzeId has text, it parses
 * that text into numbered groups of element ids and writes each group to a filter named "Computi
 * in Cloud " plus the group number. Last, it reads the fixed-name filter back and makes its ids
 * the selection again, because parsing empties it. Each stage has its own empty catch, so an error
 * skips only the rest of that stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using KernelDichiarazioni;

namespace KernelElEntExp
{
    // Codice da Includere nella Classe
    //  Form_ElEntExp : Form{
    //
    //   =============================
    //   Gestione Selezioni RigoSingolo
    //   =============================
    //

    public partial class Form_ElEntExp
    {
        /// <summary>
        /// Questa procedura gestisce la acquisizione degli ID suddivisi
        /// e archiviati in elementi del database.
        /// </summary>
        private void Gestione_Selezione_Righi_Singoli()
        {
            //
            //  Reset eventuali precedenti selezioni
            //
            try
            {
                FilteredElementCollector intColl = new FilteredElementCollector(RRD.Revit.Doc).OfClass(typeof(SelectionFilterElement));
                foreach (SelectionFilterElement el in intColl.Cast<SelectionFilterElement>().ToList())
                {
                    // The match is by substring, so the fixed-name filter of the previous
                    // computation, whose name also contains these words, is deleted here along
                    // with the numbered group filters.
                    if (el.Name.Contains("Computi in Cloud"))
                    {
                        SelectionFilterElement element = new FilteredElementCollector(RRD.Revit.Doc).OfClass(typeof(SelectionFilterElement)).Cast<SelectionFilterElement>().Where(f => f.Name == el.Name).First();
                        // The filters are copied to a list first, so deleting here does not affect
                        // the enumeration. Any other error ends the cleanup early, without any message.
                        RRD.Revit.Doc.Delete(element.Id);
                        element.Dispose();
                        element = null;
                    }
                }
                intColl.Dispose();
                intColl = null;
            }
            catch { }
            //
            //  Gestione Memorizzazione su SelectionFilterElement dell'ultimo computo eseguito
            //
            try
            {
                // Stores the ids currently selected in Revit under a fixed name. A filter with
                // this name that survived the cleanup is reused, so its old content is replaced.
                string NomeFiltro = "Entità incluse nell'ultimo computo realizzato in Computi in Cloud";
                SelectionFilterElement f = new FilteredElementCollector(RRD.Revit.Doc).OfClass(typeof(SelectionFilterElement)).Cast<SelectionFilterElement>().FirstOrDefault(Filtro => Filtro.Name == NomeFiltro) ?? SelectionFilterElement.Create(RRD.Revit.Doc, NomeFiltro);
                // The ids come from whatever is selected on entry, so this keeps the user's
                // selection before the parsing below clears it.
                f.SetElementIds(Revit.UIDoc.Selection.GetElementIds());
            }
            catch { }
            //
            //  Gestione Opzionale dei Filtri utilizzati in @SumC(Real,Row,Unit,Col,Filter) e @SumE(Real,Row,Unit,Col,Filter,Param)
            //
            if (!Dichiarazioni_Globali.Gestione_Selezioni) { return; }
            // Parsing runs only when both global flags are true and SequenzeId holds more than
            // whitespace; otherwise the method ends here, before the selection is ever cleared.
            if (!Dichiarazioni_Globali.Revit_Find) { return; }
            if (Dichiarazioni_Globali.SequenzeId.Trim() == "") { return; }
            // k counts parsing passes and j caps them at three; i counts positive ids collected, h
            // holds the current group number and numFiltri counts filters newly created.
            int k = 0;
            int j = 3;
            int i = 0;
            int h = -1;
            int u = 0;
            string Gruppo = "";
            string s = "";
            string t = "";
            string x = "";
            int numFiltri = 0;
            //
            try
            {
                SelectionFilterElement f = null;
                // The text is parsed again only while no positive id has been collected, so text
                // that yields ids is handled in one pass and text that yields none is tried at
                // most three times.
                while (k < j && i == 0)
                {
                    k++;
                    t = Dichiarazioni_Globali.SequenzeId.Trim();
                    ICollection<ElementId> intC = new List<ElementId>();
                    // The Revit selection is emptied at the start of each pass; the selection
                    // saved above is put back at the end of the method.
                    RRD.Revit.UIDoc.Selection.SetElementIds(intC);
                    while (t != "")
                    {
                        // Records are separated by the two-character sequence "\n\r", and the last
                        // record has none after it.
                        if (t.Contains("\n\r"))
                        {
                            s = t.Substring(0, t.IndexOf("\n\r")).ToString();
                        }
                        else
                        {
                            s = t;
                        }
                        if (s != "")
                        {
                            // A record starting with ";" has no group number and is skipped. Any
                            // other record reads number;id;id;..., so "-5;101; 0;102" gives h = -5
                            // and the ids 101 and 102.
                            if (s.Substring(0, 1) != ";")
                            {
                                // A record with no ";" or with non-numeric text makes Substring or
                                // Convert throw. The catch below then ends all remaining parsing,
                                // and filters already written are kept.
                                h = Convert.ToInt32(s.Substring(0, s.IndexOf(";")).ToString());
                                s = s.Substring(s.IndexOf(";") + 1).ToString();
                                ICollection<ElementId> intColl = new List<ElementId>();
                                RRD.Revit.UIDoc.Selection.SetElementIds(intColl);
                                while (s != "")
                                {
                                    if (s.Contains(";"))
                                    {
                                        x = s.Substring(0, s.IndexOf(";")).Trim();
                                        s = s.Substring(s.IndexOf(";") + 1).Trim();
                                    }
                                    else
                                    {
                                        x = s;
                                        s = "";
                                    }
                                    if (x != "")
                                    {
                                        u = Convert.ToInt32(x);
                                        // Only positive values become element ids; zero and
                                        // negative values are dropped and not counted in i.
                                        if (u > 0)
                                        {
                                            ElementId devEl = new ElementId(u);
                                            intColl.Add(devEl);
                                            i++;
                                            devEl = null;
                                        }
                                    }
                                }
                                if (intColl != null)
                                {
                                    Gruppo = "Computi in Cloud " + h.ToString();
                                    // A filter is created and counted only when no filter has this
                                    // name. An existing filter is reused and its ids are replaced,
                                    // so numFiltri does not grow on later passes or on a repeated
                                    // group number. A group whose ids were all dropped still gets
                                    // a filter, with an empty set.
                                    if (FilterElement.IsNameUnique(RRD.Revit.Doc, Gruppo))
                                    {
                                        f = SelectionFilterElement.Create(RRD.Revit.Doc, Gruppo);
                                        numFiltri++;
                                    }
                                    else
                                    {
                                        f = new FilteredElementCollector(RRD.Revit.Doc).OfClass(typeof(SelectionFilterElement)).Cast<SelectionFilterElement>().Where(fl => fl.Name == Gruppo).First();
                                    }
                                    f.SetElementIds(intColl);
                                    intColl.Clear();
                                    intColl = null;
                                }
                            }
                        }
                        if (t.Contains("\n\r"))
                        {
                            // Cutting one character past the start of the separator drops the
                            // "\n", and Trim then removes the "\r" and any surrounding whitespace
                            // before the next record.
                            t = t.Substring(t.IndexOf("\n\r") + 1).Trim();
                        }
                        else
                        {
                            t = "";
                        }
                    }
                }
            }
            catch { }
            //
            System.Windows.Forms.Application.DoEvents();
            // DoEvents lets the form handle pending messages before the modal box. The box appears
            // only when at least one filter was newly created; filters that were only updated do
            // not show it.
            if (numFiltri > 0)
            {
                System.Windows.Forms.MessageBox.Show("Essendo stata attivata l'opzione:\n" +
                                                     "\n" +
                                                     "\"Archivia ID misure su RigoSingolo in filtri Revit riselezionabili\"\n" +
                                                     "\n" +
                                                     "sono stati generati o aggiornati " + numFiltri.ToString() +
                                                     " filtri di selezione aventi l'id univoco negativo esposto nel suffisso del loro" +
                                                     " nome e inclusi nelle misurazioni del computo generato.\n" +
                                                     "\n" +
                                                     "Trattasi di 'Id univoci negativi' e riguardanti esclusivamente le entità computate" +
                                                     " su 'RigoSingolo' (@Count, @SumC o @SumE)\n" +
                                                     "\n" +
                                                     "Essi resteranno sempre riselezionabili nel tempo, anche qualora non si disponga" +
                                                     " dell'applicazione installata e saranno elencati e selezionabili direttamente" +
                                                     " nella lista dei gruppi dei filtri di selezione Revit archiviati, quindi salvati e" +
                                                     " inclusi nel progetto attivo!", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            //
            //  Reset eventuali precedenti selezioni
            //  di Computi in Cloud
            //  a seguire della generazione dei filtri
            //  che debbono comunque apparire selezionati all'uscita dell'applicazione!
            try
            {
                FilteredElementCollector intColl = new FilteredElementCollector(RRD.Revit.Doc).OfClass(typeof(SelectionFilterElement));
                foreach (SelectionFilterElement el in intColl)
                {
                    // This finds the filter saved before parsing and makes its ids the Revit
                    // selection again, so the entities of the last computation appear selected on
                    // exit. If saving failed, no filter matches and the selection stays empty.
                    if (el.Name.Contains("Entità incluse nell'ultimo computo realizzato in Computi in Cloud"))
                    {
                        SelectionFilterElement element = new FilteredElementCollector(RRD.Revit.Doc).OfClass(typeof(SelectionFilterElement)).Cast<SelectionFilterElement>().Where(f => f.Name == el.Name).First();
                        RRD.Revit.UIDoc.Selection.SetElementIds(element.GetElementIds());
                        element.Dispose();
                        element = null;
                        // Only the first matching filter is applied.
                        break;
                    }
                }
                intColl.Dispose();
                intColl = null;
            }
            catch { }
        }
    }
}
