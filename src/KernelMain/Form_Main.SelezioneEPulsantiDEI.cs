/*
 * Shows, hides or selects Revit elements according to whether they are linked to measurement
 * records whose tariff passes a filter, and hosts the main form's menu handlers and the desktop
 * export of measurements. Selezione_Globale gathers the elements and sends each one to
 * BIM_Gestisci_Elemento_Singolo (permanent hiding), to BIM_Gestisci_Visualizzazione (temporary
 * hiding), or into the UI selection. Both per-element methods follow the same chain through the
 * shared tables: a TblCmpt row points through IdFrm to TblFrm, then through IdEP to TblEP, whose
 * Tariffa is tested against FiltroTariffeDaVisualizzare. Every hide adds to the shared counter
 * QtaGestiteInVisualizzaNascondi. Most DEI handlers first make sure a project is active and then
 * pass the work on to an existing handler.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KernelDichiarazioni;
using CydeDor;
using KernelSelezione;
using Kernel;
using BIM;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Kernel_Lingua;


namespace KernelMain
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Has three outcomes, tested in this order. If either show flag is set, all elements are
        /// unhidden and each is re-hidden or left visible by BIM_Gestisci_Elemento_Singolo.
        /// Otherwise, if GestisciVistaTemporanea is true, each element goes to
        /// BIM_Gestisci_Visualizzazione. Otherwise the gathered elements become the current
        /// selection. Vista chooses between the whole document and the active view.
        /// </summary>
        public static void Selezione_Globale(bool GestisciVistaTemporanea, bool Vista)
        {
            Autodesk.Revit.DB.FilteredElementCollector Collector = null;
            IList<Autodesk.Revit.DB.Element> ElementiVista = null;
            // A collector scoped to a view returns only the elements visible in that view, so the
            // show modes widen the collection to the whole document to reach elements hidden
            // earlier.
            if (Dichiarazioni_Globali.Visualizza_Entita_Associate || Dichiarazioni_Globali.Visualizza_Entita_Non_Associate)
            {
                Vista = true;
            }
            if (!Vista)
            {
                // Passa la vista corrente come argomento al costruttore del collector
                Collector = new Autodesk.Revit.DB.FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id);
                // Elementi visibili nella vista corrente
                ElementiVista = Collector.WhereElementIsNotElementType().WherePasses(new LogicalOrFilter(new ElementIsElementTypeFilter(false), new ElementIsElementTypeFilter(true))).ToElements();
            }
            else
            {
                Collector = new Autodesk.Revit.DB.FilteredElementCollector(Revit.Doc);
                ElementiVista = Collector.WhereElementIsNotElementType().WherePasses(new LogicalOrFilter(new ElementIsElementTypeFilter(false), new ElementIsElementTypeFilter(true))).ToElements();
            }
            // This is a lazy query over ElementiVista, so it is evaluated again by whichever loop
            // below enumerates it.
            var ElementiSenzaDuplicati = ElementiVista.Select(elem => elem).Distinct();
            if (Dichiarazioni_Globali.Visualizza_Entita_Associate || Dichiarazioni_Globali.Visualizza_Entita_Non_Associate)
            {
                // Preleva tutti gli elementi che soddisfano la condizione e ne estrai gli Id di Revit
                var elementIds = ElementiVista.Select(x => x.Id).ToList();
                // Rendi gli elementi visibili in vista
                Revit.UIDoc.ActiveView.UnhideElements(elementIds);
                // Elements without a category are skipped. An assembly is not tested itself; each
                // of its member ids is resolved through the document and tested on its own.
                foreach (Autodesk.Revit.DB.Element el in ElementiSenzaDuplicati)
                {
                    // Each element is guarded on its own, so an element that throws is left as it
                    // is and the loop goes on with the next one.
                    try
                    {
                        if (el != null)
                        {
                            if (el.Category != null)
                            {
                                try
                                {
                                    if (el.GetType().ToString() == "Autodesk.Revit.DB.AssemblyInstance")
                                    {
                                        foreach (var elId in (el as Autodesk.Revit.DB.AssemblyInstance).GetMemberIds())
                                        {
                                            BIM_Gestisci_Elemento_Singolo(Revit.UIDoc.Document.GetElement(elId));
                                        }
                                    }
                                    else
                                    {
                                        BIM_Gestisci_Elemento_Singolo(el);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Returning here means the temporary-hide and selection branches run only when
                // neither show flag is set.
                return;
            }
            if (GestisciVistaTemporanea)
            {
                foreach (Autodesk.Revit.DB.Element el in ElementiSenzaDuplicati)
                {
                    try
                    {
                        if (el != null)
                        {
                            if (el.Category != null)
                            {
                                // Elements whose category name matches any of the listed camera
                                // names are left out. Elements with no category, and elements
                                // whose check throws, are still passed on (see the else and catch
                                // branches).
                                if (el.Category.Name != "Kameras" && el.Category.Name != "Cameras" && el.Category.Name != "Caméras" && el.Category.Name != "Cineprese" && el.Category.Name != "Cámaras")
                                {
                                    BIM_Gestisci_Visualizzazione(el);
                                }
                            }
                            else
                            {
                                BIM_Gestisci_Visualizzazione(el);
                            }
                        }
                    }
                    catch
                    {
                        BIM_Gestisci_Visualizzazione(el);
                    }
                }
            }
            else
            {
                // Uses the same camera exclusion as the branch above, but collects ids for
                // selection instead of hiding.
                ICollection<ElementId> ElementiSelezionati = new List<ElementId>();
                foreach (Autodesk.Revit.DB.Element el in ElementiSenzaDuplicati)
                {
                    try
                    {
                        if (el != null)
                        {
                            if (el.Category != null)
                            {
                                if (el.Category.Name != "Kameras" && el.Category.Name != "Caméras" && el.Category.Name != "Cameras" && el.Category.Name != "Cineprese" && el.Category.Name != "Cámaras")
                                {
                                    ElementiSelezionati.Add(el.Id);
                                }
                            }
                            else
                            {
                                ElementiSelezionati.Add(el.Id);
                            }
                        }
                    }
                    catch
                    {
                        ElementiSelezionati.Add(el.Id);
                    }
                }
                // SetElementIds replaces whatever is currently selected in the UI. An empty list
                // therefore leaves nothing selected.
                Revit.UIDoc.Selection.SetElementIds(ElementiSelezionati);
            }
            Collector.Dispose();
        }
        /// <summary>
        /// Hides an element permanently in the active view, depending on whether it has a linked
        /// measurement record with a usable tariff and which show mode is active. Any exception
        /// inside the lookup leaves the element untouched.
        /// </summary>
        public static void BIM_Gestisci_Elemento_Singolo(Autodesk.Revit.DB.Element el)
        {
            string strIdE;
            string strElemento;
            string IdFnd;
            // The element id in text form is one of the two keys compared against
            // TblCmpt[i].IdEnt.
            strIdE = el.Id.ToString();
            strElemento = "";
            if (strIdE.Trim() != "")
            {
                try
                {
                    // Calcola la Categoria dell'elemento
                    try
                    {
                        // If the category cannot be computed, an empty category is passed on to
                        // TrovaFamiglia rather than stopping.
                        strElemento = RRD_Revit.CalcCat(el);
                    }
                    catch
                    {
                        strElemento = "";
                    }
                    // IdFnd is the second matching key. A record stored under this value matches
                    // the element just as a record stored under its own id would.
                    IdFnd = RRD_Revit.TrovaFamiglia(strElemento, el, "19");
                    //*********************
                    // Verifica la tariffa ...
                    long i;
                    string StrTr;
                    string ChkTr;
                    long IdFrm;
                    long IdEP;
                    StrTr = "";
                    // The filter is upper-cased and trimmed, and the tariff is treated the same
                    // way below, so the containment test ignores case and surrounding spaces.
                    ChkTr = Dichiarazioni_Globali.FiltroTariffeDaVisualizzare.Trim().ToUpper();
                    IdFrm = 0;
                    IdEP = 0;
                    bool BTrovato = false;
                    // TblCmpt is scanned from index 1 up to and including MaxCmpt. A matching row
                    // leads through IdFrm to TblFrm and through IdEP to TblEP. A zero index at
                    // either step means the row has no tariff.
                    for (i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                    {
                        if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null)
                        {
                            if (Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim() == strIdE.Trim() || Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim() == IdFnd.Trim())
                            {
                                IdFrm = Dichiarazioni_Globali.TblCmpt[i].IdFrm;
                                if (IdFrm > 0)
                                {
                                    IdEP = Dichiarazioni_Globali.TblFrm[IdFrm].IdEP;
                                    if (IdEP > 0)
                                    {
                                        StrTr = Dichiarazioni_Globali.TblEP[IdEP].Tariffa.Trim().ToUpper();
                                        if (StrTr != "")
                                        {
                                            // When filtering is on and the filter is not empty,
                                            // the tariff must appear inside the filter text. For
                                            // example, filter "A.01;B.02" and tariff "b.02" become
                                            // "B.02", which IndexOf finds at 5, so the element
                                            // counts as found. When filtering is off, any
                                            // non-empty tariff is enough.
                                            if (ChkTr != "" && Dichiarazioni_Globali.FiltraPerTariffa)
                                            {
                                                if (ChkTr.IndexOf(StrTr) > -1)
                                                {
                                                    BTrovato = true;
                                                    // Pushing i past MaxCmpt ends the scan at the first
                                                    // qualifying row, just as a break would.
                                                    i = Dichiarazioni_Globali.MaxCmpt + 1;
                                                }
                                            }
                                            else
                                            {
                                                BTrovato = true;
                                                i = Dichiarazioni_Globali.MaxCmpt + 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Found elements are hidden in "show non-associated" mode, and the others are
                    // hidden in "show associated" mode. For example, with only
                    // Visualizza_Entita_Associate set, an element with no qualifying row is hidden
                    // and a matched one stays visible.
                    if (BTrovato)
                    {
                        if (Dichiarazioni_Globali.Visualizza_Entita_Non_Associate)
                        {
                            var elementIds = new List<ElementId>();
                            elementIds.Add(el.Id);
                            // HideElements hides the element in the view itself, not temporarily.
                            // Selezione_Globale reverses this with UnhideElements at the start of
                            // each show pass.
                            Revit.UIDoc.ActiveView.HideElements(elementIds);
                            QtaGestiteInVisualizzaNascondi += 1;
                        }
                    }
                    else
                    {
                        if (Dichiarazioni_Globali.Visualizza_Entita_Associate)
                        {
                            var elementIds = new List<ElementId>();
                            elementIds.Add(el.Id);
                            Revit.UIDoc.ActiveView.HideElements(elementIds);
                            QtaGestiteInVisualizzaNascondi += 1;
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Decides whether to hide an element temporarily in the active view, using the two
        /// Nascondi flags and the tariff filter. Assemblies are hidden member by member. Errors
        /// during the table scan are ignored, and the decision reached so far still applies.
        /// </summary>
        public static void BIM_Gestisci_Visualizzazione(Autodesk.Revit.DB.Element el)
        {
            string strIdE, strElemento, IdFnd;
            long i;
            bool isNascosto = false;

            // The default applies when no matching row changes it. With Nascondi_Entita_Associate
            // false, unmatched elements start out hidden. With it true, they start out visible.
            if (Dichiarazioni_Globali.Nascondi_Entita_Associate == false)
            {
                isNascosto = true;
            }

            strIdE = el.Id.ToString();
            strElemento = "";
            if (strIdE.Trim() != "")
            {
                // Calcola la Categoria dell'elemento
                try
                {
                    strElemento = RRD_Revit.CalcCat(el);
                }
                catch
                {
                    strElemento = "";
                }
                IdFnd = RRD_Revit.TrovaFamiglia(strElemento, el, "20");
                // When TrovaFamiglia returns the text of language string 546, the element is left
                // as it is, with no scan and no hiding.
                if (IdFnd == Kernel_Lingua.cl.Str(546))
                {
                    return;
                }
                try
                {
                    //*********************
                    // Verifica la tariffa ...
                    string StrTr;
                    string ChkTr;
                    long IdFrm;
                    long IdEP;
                    StrTr = "";
                    ChkTr = Dichiarazioni_Globali.FiltroTariffeDaVisualizzare.Trim().ToUpper();
                    IdFrm = 0;
                    IdEP = 0;
                    // This branch hides associated elements whose tariff lies outside the filter.
                    // It starts from visible. A matching row whose tariff is outside the filter
                    // sets hidden, and a matching row whose tariff is inside clears it and stops.
                    // Elements with no matching row stay visible.
                    if (Dichiarazioni_Globali.Nascondi_Entita_Non_Associate == true && ChkTr != "" && Dichiarazioni_Globali.FiltraPerTariffa)
                    {
                        isNascosto = false;
                        for (i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                        {
                            if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null)
                            {
                                if (Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim() == strIdE.Trim() || Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim() == IdFnd.Trim())
                                {
                                    IdFrm = Dichiarazioni_Globali.TblCmpt[i].IdFrm;
                                    if (IdFrm > 0)
                                    {
                                        IdEP = Dichiarazioni_Globali.TblFrm[IdFrm].IdEP;
                                        if (IdEP > 0)
                                        {
                                            StrTr = Dichiarazioni_Globali.TblEP[IdEP].Tariffa.Trim().ToUpper();
                                            if (StrTr != "")
                                            {
                                                if (ChkTr.IndexOf(StrTr) > -1)
                                                {
                                                    isNascosto = false;
                                                    i = Dichiarazioni_Globali.MaxCmpt + 1;
                                                }
                                                else
                                                {
                                                    // The scan continues after this, so a later matching
                                                    // row whose tariff is inside the filter can still
                                                    // clear the flag.
                                                    isNascosto = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The result becomes Nascondi_Entita_Associate as soon as a qualifying row
                        // matches. If tariff filtering is active, only rows whose tariff is in the
                        // filter qualify. For example, with Nascondi_Entita_Associate false the
                        // default is hidden, and a match makes it visible, so only unmatched
                        // elements disappear.
                        for (i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                        {
                            if (ChkTr != "" && Dichiarazioni_Globali.FiltraPerTariffa)
                            {
                                if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null)
                                {
                                    IdFrm = Dichiarazioni_Globali.TblCmpt[i].IdFrm;
                                    if (IdFrm > 0)
                                    {
                                        IdEP = Dichiarazioni_Globali.TblFrm[IdFrm].IdEP;
                                        if (IdEP > 0)
                                        {
                                            StrTr = Dichiarazioni_Globali.TblEP[IdEP].Tariffa.Trim().ToUpper();
                                            if (StrTr != "" && ChkTr.IndexOf(StrTr) > -1)
                                            {
                                                if ((Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim() == strIdE.Trim() || Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim() == IdFnd.Trim()))
                                                {
                                                    isNascosto = Dichiarazioni_Globali.Nascondi_Entita_Associate;
                                                    i = Dichiarazioni_Globali.MaxCmpt + 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null)
                                {
                                    if ((Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim() == strIdE.Trim() || Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim() == IdFnd.Trim()))
                                    {
                                        isNascosto = Dichiarazioni_Globali.Nascondi_Entita_Associate;
                                        i = Dichiarazioni_Globali.MaxCmpt + 1;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
                // HideElementTemporary hides the element only temporarily, unlike the HideElements
                // call in BIM_Gestisci_Elemento_Singolo. Each hidden id, whether an assembly
                // member or a plain element, adds one to the counter.
                if (isNascosto == true)
                {
                    try
                    {
                        if (el.GetType().ToString() == "Autodesk.Revit.DB.AssemblyInstance")
                        {
                            foreach (var elId in (el as Autodesk.Revit.DB.AssemblyInstance).GetMemberIds())
                            {
                                QtaGestiteInVisualizzaNascondi += 1;
                                Revit.UIDoc.ActiveView.HideElementTemporary(elId);
                            }
                        }
                        else
                        {
                            QtaGestiteInVisualizzaNascondi += 1;
                            Revit.UIDoc.ActiveView.HideElementTemporary(el.Id);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

            }
        }


        /// <summary>
        /// Opens the project editor. When no computation file and no project file are configured,
        /// the emulation dialog must first return OK. Otherwise nothing opens.
        /// </summary>
        public void Btn_Project_Editor_Click(object sender, System.EventArgs e)
        {
            bool BProcedi = false;
            // The computation file is trimmed before the test, but the project file is compared as
            // it is.
            if (RRD.GetFileComputo().Trim() == "" && RRD.GetFileProgetto() == "")
            {
                Form_Emulazione x = new Form_Emulazione();
                x.TopMost = true;
                if (x.ShowDialog() == DialogResult.OK)
                {
                    BProcedi = true;
                    // After the dialog, the title reports that no project is configured if either
                    // file is still empty. Otherwise it shows the computation file name, which is
                    // also set as the form's tooltip.
                    if (RRD.GetFileComputo() == "" || RRD.GetFileProgetto() == "")
                    {
                        this.Text = "Computi in Cloud rel.  " + IO_BIM.VerProdotto + " (Build 20250831) - NESSUN PROGETTO CORRENTE CONFIGURATO - (File con estensione .Rrf)";
                    }
                    else
                    {
                        this.Text = "Computi in Cloud rel.  " + IO_BIM.VerProdotto + " (Build 20250831) - Progetto corrente: " + Dichiarazioni_Globali.FileComputo.Trim();
                        toolTip1.SetToolTip(this, "Progetto corrente:\n\n" + Dichiarazioni_Globali.FileComputo.Trim());
                    }
                }
            }
            else
            {
                BProcedi = true;
            }
            if (BProcedi)
            {
                // The editor is shown modally, so this handler returns only after the editor is
                // closed.
                Form_Project_Editor x = new Form_Project_Editor();
                x.TopMost = true;
                x.ShowDialog();
            }
        }


        /// <summary>
        /// Forwards to the matching Btn_ handler with null arguments, so that handler must not rely
        /// on sender or e.
        /// </summary>
        private void DEI_Preferenze_Opzioni_Click(System.Object sender, System.EventArgs e)
        {
            Btn_Preferenze_Opzioni_Click(null, null);
        }

        /// <summary>
        /// Despite the menu name, this forwards to Btn_Licenza_Click.
        /// </summary>
        private void DEI_Video_Manuale_Click(System.Object sender, System.EventArgs e)
        {
            Btn_Licenza_Click(null, null);
        }

        private void DEI_Aggiornamenti_Click(System.Object sender, System.EventArgs e)
        {
            Btn_Aggiornamenti_Click(null, null);
        }

        private void DEI_Chiudi_Click(System.Object sender, System.EventArgs e)
        {
            Btn_Chiudi_Click(null, null);
        }

        private void DEI_Avvia_Chiudi_Output_Click(System.Object sender, System.EventArgs e)
        {
            // Opens a fixed web page through the shared helper, with this form as owner and false
            // as the third argument.
            Dichiarazioni_Globali.ApriSitoWebGenerale(this, "https://listini.example/prezzari.php", false);
        }


        private void DEI_Archivio_Progetti_Click(System.Object sender, System.EventArgs e)
        {
            // Lets the user choose or set up the active project, updating the form's tooltip
            // through toolTip1.
            Form_CydeDor_Gestione_Progetti.Imposta_Progetto(this, toolTip1);
        }

        private void DEI_Dati_Di_Progetto_Click(System.Object sender, System.EventArgs e)
        {
            // Same guard as the other DEI handlers: if no project is active, the user is asked to
            // set one, and the action is dropped if that also fails.
            if (!Form_CydeDor_Gestione_Progetti.Verifica_Progetto_Attivo(this))
            {
                if (!Form_CydeDor_Gestione_Progetti.Imposta_Progetto(this, toolTip1))
                {
                    return;
                }
            }
            Btn_Dati_Di_Progetto_Click(null, null);
        }

        private void DEI_Archivio_Misure_Click(System.Object sender, System.EventArgs e)
        {
            if (!Form_CydeDor_Gestione_Progetti.Verifica_Progetto_Attivo(this))
            {
                if (!Form_CydeDor_Gestione_Progetti.Imposta_Progetto(this, toolTip1))
                {
                    return;
                }
            }
            // The main form stays hidden while the measurement archive runs and is shown again
            // afterwards. If Func_Archivio_Misurazioni throws, it stays hidden.
            this.Visible = false;
            Func_Archivio_Misurazioni();
            this.Visible = true;
        }


        private void DEI_Esporta_Computo_Click(System.Object sender, System.EventArgs e)
        {
            if (!Form_CydeDor_Gestione_Progetti.Verifica_Progetto_Attivo(this))
            {
                if (!Form_CydeDor_Gestione_Progetti.Imposta_Progetto(this, toolTip1))
                {
                    return;
                }
            }
            // Clearing the quick flag makes the export take its full path. When preference "ER" is
            // on, that path opens the interactive review grid instead of writing the file
            // directly.
            Dichiarazioni_Globali.Qucik_Computo = false;
            BIM_Esporta_Misurazioni_Desktop();
        }

        private void DEI_Quick_Computo_Click(System.Object sender, System.EventArgs e)
        {
            if (!Form_CydeDor_Gestione_Progetti.Verifica_Progetto_Attivo(this))
            {
                if (!Form_CydeDor_Gestione_Progetti.Imposta_Progetto(this, toolTip1))
                {
                    return;
                }
            }
            // The notice appears only when quick mode is off. The export then runs with the flag
            // as it stands.
            if (!Dichiarazioni_Globali.Qucik_Computo)
            {
                System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(4830), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            BIM_Esporta_Misurazioni_Desktop();
        }


        private void DEI_Associa_Famiglia_Click(System.Object sender, System.EventArgs e)
        {
            if (!Form_CydeDor_Gestione_Progetti.Verifica_Progetto_Attivo(this))
            {
                if (!Form_CydeDor_Gestione_Progetti.Imposta_Progetto(this, toolTip1))
                {
                    return;
                }
            }
            // As in the archive handler, the main form is hidden for the duration of the family
            // association.
            this.Visible = false;
            Btn_Associa_Famiglia_Click(null, null);
            this.Visible = true;
        }



        /// <summary>
        /// Prepares the global state, loads the database if needed, and asks for export options in
        /// Form_Sel_Cmpt. It then either opens Form_ElEntExp for review or generates the
        /// computation file straight away. Cancelling the options dialog ends the call without
        /// exporting.
        /// </summary>
        public static void BIM_Esporta_Misurazioni_Desktop()
        {
            // Language tables are loaded only when no language code is set yet.
            if (Dichiarazioni_Globali.Codice_Lingua == "")
            {
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }
            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            Dichiarazioni_Globali.CaricaPreferenze(true);
            Dichiarazioni_Globali.UltimoComputoGenerato = "";
            // These lines reset the previous sort, selection and show/hide state so the export
            // starts clean. Clearing the four Visualizza/Nascondi flags also makes later calls to
            // Selezione_Globale use the plain selection or temporary-hide branches.
            Dichiarazioni_Globali.Riga_Ultimo_Materiale_Selezionato = -1;
            Dichiarazioni_Globali.Colonna_Ordinata = null;
            Dichiarazioni_Globali.Criterio_Ordinamento = System.Windows.Forms.SortOrder.None;
            Dichiarazioni_Globali.SequenzeId = "";
            Dichiarazioni_Globali.Visualizza_Entita_Associate = false;
            Dichiarazioni_Globali.Visualizza_Entita_Non_Associate = false;
            Dichiarazioni_Globali.Nascondi_Entita_Associate = false;
            Dichiarazioni_Globali.Nascondi_Entita_Non_Associate = false;
            Dichiarazioni_Globali.Flag_Messaggio_Avviso_Materiali_in_Show_Ent = false;
            Dichiarazioni_Globali.Flag_Messaggio_Avviso_Collegamenti_in_Show_Ent = false;
            Dichiarazioni_Globali.ElencoGruppiConAvviso = "";
            // In test mode both the database load and the options dialog are skipped. Otherwise
            // the database is read only when FCarDb shows it is not yet loaded.
            if (!Dichiarazioni_Globali.TestMisurazione)
            {
                if (!Dichiarazioni_Globali.FCarDb)
                {
                    if (!RRD_Civil.LeggiDatabase_Civil())
                    {
                        return;
                    }
                    // An incompatible RRF file stops the export here, after the database has
                    // already been read.
                    if (Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile)
                    {
                        // Non consentire l'esportazione dei dati su XLSX
                        return;
                    }
                }
            }


            Form_Sel_Cmpt FSelCmpt = new Form_Sel_Cmpt();


            FSelCmpt.rrd = rrd;
            // The WBS option is disabled and unchecked, and the MEP filter unchecked, on every
            // export, whatever state they had before.
            FSelCmpt.Chk_WBS.Enabled = false;
            FSelCmpt.Chk_WBS.Checked = false;
            FSelCmpt.Chk_Filtro_MEP.Checked = false;

            // Definisci se la funzione è stata interrotta o meno ...
            KernelElEntExp.Form_ElEntExp.FunzioneInterrotta = false;

            // An empty Destinazione_Categoria falls back to the default category text from the
            // language tables.
            if (Dichiarazioni_Globali.Destinazione_Categoria == "")
            {
                FSelCmpt.Cmb_Colloca.Text = Kernel_Lingua.cl.TestoSuper_Categoria;
            }
            else
            {
                FSelCmpt.Cmb_Colloca.Text = Dichiarazioni_Globali.Destinazione_Categoria;
            }
            int iElementi = 1;
            FSelCmpt.rB_Aggiorna.Enabled = true;
            FSelCmpt.rB_Sostituisci.Enabled = true;
            // Imposta la modalità di esportazione ....
            if (iElementi == 0)
            {
                Dichiarazioni_Globali.SetModEsp("C");
            }
            // Verifica quali check selezionare in base alla definizione precedente o in base alla connessioni ....
            if (Dichiarazioni_Globali.GetModEsp() == "A")
            {
                // Mode "A" preselects update, and mode "C" preselects replace. Any other mode
                // leaves both radio buttons as the dialog set them.
                FSelCmpt.rB_Aggiorna.Checked = true;
            }
            if (Dichiarazioni_Globali.GetModEsp() == "C")
            {
                FSelCmpt.rB_Sostituisci.Checked = true;
            }
            FSelCmpt.rrd = rrd;
            FSelCmpt.TopMost = true;
            // The output is always a spreadsheet file with the ".Xlsx" extension for this export.
            Dichiarazioni_Globali.GeneraOffice = true;
            Dichiarazioni_Globali.EstensioneFileDiComputoOffice = ".Xlsx";
            if (!Dichiarazioni_Globali.TestMisurazione)
            {
                FSelCmpt.ShowDialog();
            }
            //*******************************************************
            if (KernelElEntExp.Form_ElEntExp.FunzioneInterrotta)
            {
                // La finestra di dialogo precedente è stata chiusa per interruzione della funzione tramite il pulsante x oppure su albero
                Dichiarazioni_Globali.SetModEsp("U");
            }
            // "U" marks an interrupted dialog. The interrupt flag is cleared and the mode goes
            // back to "A", so the next export starts with update preselected.
            if (Dichiarazioni_Globali.GetModEsp() == "U")
            {
                // Interruzione della funzione fare il preconteggio ...
                KernelElEntExp.Form_ElEntExp.FunzioneInterrotta = false;
                Dichiarazioni_Globali.SetModEsp("A");
                return;
            }
            // A new Form_ElEntExp is built for each export and stored in FElEnt. It receives the
            // same rrd and Revit references as this form.
            FElEnt = new KernelElEntExp.Form_ElEntExp();
            FElEnt.rrd = rrd;
            // Passa il puntatore di Revit alla form che gestisce le informazioni da Revit ...
            FElEnt.Revit = Revit;
            //**************************
            System.Windows.Forms.Form f = new Form_Progress_Bar();
            // pb is null when the progress form's first control is not a ProgressBar. It is passed
            // on to CaricaForm either way.
            ProgressBar pb = f.Controls[0] as ProgressBar;
            f.Text = Kernel_Lingua.cl.Str(128);
            // The interactive review runs only when preference "ER" is on and quick mode is off.
            // Every other combination writes the computation file without showing the grid.
            if (RRD.GetPref("ER") && Dichiarazioni_Globali.Qucik_Computo == false)
            {
                if (FElEnt.CaricaForm("Revit", f, pb))
                {
                    Chiudi_Progress_Bar(f);
                    // An empty grid after loading means there is nothing to export. A warning
                    // tagged 18 is shown and the call returns, skipping the review.
                    if (FElEnt.GridElenco.Rows.Count < 1)
                    {
                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(130) + " n° 18)", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    Form_Main.Ripristino_Unita();
                    FElEnt.TopMost = true;
                    FElEnt.GridElenco.Visible = true;
                    FElEnt.GridElenco.Show();
                    // ShowDialog cannot be called on a form that is already visible, so Visible is
                    // cleared first.
                    FElEnt.Visible = false;
                    FElEnt.ShowDialog();
                    // Dopo la chiusura della form di riepilogo dei dati
                    // dealloca la memoria assegnata alla form di riepilogo dei dati
                    // per la gestione del dgw richiamato in essa ...
                    try
                    {
                        // Once the dialog closes, the grid is emptied and disposed to release its
                        // rows. Any error here is ignored, because the export is already done.
                        FElEnt.GridElenco.DataSource = null;
                        FElEnt.GridElenco.Rows.Clear();
                        FElEnt.GridElenco.Dispose();
                    }
                    catch
                    {
                        // Non fare nulla ...
                    }
                }
            }
            else
            {
                // Unlike the review branch, errors here are caught and reported as error 332 with
                // the exception message.
                try
                {
                    if (FElEnt.CaricaForm("Revit", f, pb))
                    {
                        if (FElEnt.GridElenco.Rows.Count < 1)
                        {
                            // On an empty grid, the progress bar is closed before the warning
                            // tagged 19 so it does not stay on screen.
                            Chiudi_Progress_Bar(f);
                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(130) + " n° 19)", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        Form_Main.Ripristino_Unita();
                        FElEnt.Visible = false;
                        // Show makes the form visible, so Visible is cleared again right after,
                        // keeping it loaded but off screen.
                        FElEnt.Show();
                        FElEnt.Visible = false;
                        // The progress form is passed along so that file generation can report its
                        // progress on it.
                        FElEnt.GeneraFileDiComputo(f);
                        // Dopo la chiusura della form di riepilogo dei dati
                        // dealloca la memoria assegnata alla form di riepilogo dei dati
                        // per la gestione del dgw richiamato in essa ...
                        try
                        {
                            FElEnt.GridElenco.DataSource = null;
                            FElEnt.GridElenco.Rows.Clear();
                            FElEnt.GridElenco.Dispose();
                        }
                        catch
                        {
                            // Non fare nulla ...
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    System.Windows.Forms.MessageBox.Show("Errore n° 332.\n\nDettaglio dell'errore:\n\n" + exc.Message.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
    }
}
