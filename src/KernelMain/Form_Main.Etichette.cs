/*
 * Handles the command that marks Revit elements with a tag of the 'Computi in Cloud - Id Entità'
 * family and an 'Id: <element id>' comment. It also holds thin entry points for the preferences
 * dialogs and the internet update. BIM_Etichette checks the project, the view and the database,
 * then shows the RRID dialog. After that it either deletes that family's tags, or loads the family
 * from Prg_Path and passes each element (from the whole view or from the current selection) to
 * GestisciEtichetta. GestisciEtichetta finds the component table row for the element, writes the
 * 'Id univoco' parameter and the comment, picks a tag point and calls CreaTag, returning false
 * when the caller should stop. State is shared through static globals in KernelDichiarazioni
 * (Prg_Path, TblCmpt, MaxCmpt, Sel_Tutto) and through Kernel.Command.Scelta_ID, which is cleared
 * before the dialog and compared after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Architecture;

using Autodesk.Revit.UI;

using Autodesk.Windows;

using System.Data;
using System.Data.SqlClient;

using Autodesk.Revit.DB.Events;
using System.Linq;

using System.Runtime.InteropServices;
using Autodesk.Revit.UI.Selection;
using System.IO;

namespace KernelMain
{
    public partial class Form_Main : System.Windows.Forms.Form
    {

        #region BIM Computi Etichette

        /// <summary>
        /// Entry point of the tag command. Every early return happens before any tag is deleted or
        /// created. Only after the RRID dialog does the method change the model, and what it does
        /// depends on the value of Kernel.Command.Scelta_ID.
        /// </summary>
        public static void BIM_Etichette(Autodesk.Revit.UI.ExternalCommandData revit, KernelMain.Form_Main FMain)
        {
            if (!Form_Main.Verifica_Project_Editor())
                return;

            // An empty Codice_Lingua means the language tables have not been assigned yet. They
            // must be filled before any Kernel_Lingua.cl.Str call below builds a message.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            // Prg_Path is set before the preferences are loaded. It is also the folder where the
            // tag family .rfa file is looked for later.
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(true);

            // AggiornaContesto runs before Form_Main's Revit is copied into
            // KernelDichiarazioni.RRD.Revit, and the Progetto_Vuoto check below reads the file
            // name through that copy.
            rrd.AggiornaContesto(revit, FMain, true);

            KernelDichiarazioni.RRD.Revit = Revit;

            Autodesk.Revit.DB.View vista = Revit.UIDoc.ActiveView;
            // Only floor plan, ceiling plan, engineering plan, sheet, drafting and detail views
            // are accepted. Any other view type, such as a 3D view or a section, gets message 454
            // and the command ends.
            if (vista.ViewType != ViewType.FloorPlan
                && vista.ViewType != ViewType.CeilingPlan
                && vista.ViewType != ViewType.EngineeringPlan
                && vista.ViewType != ViewType.DrawingSheet
                && vista.ViewType != ViewType.DraftingView
                && vista.ViewType != ViewType.Detail)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(454), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            // SetPathFileName("E") runs before the Progetto_Vuoto comparison, which reads
            // RRD.Revit.FileName.
            rrd.SetPathFileName("E");

            // A file name equal to Progetto_Vuoto stops the command with message 1710 followed by
            // AvvisoMdi.
            if (KernelDichiarazioni.RRD.Revit.FileName == KernelDichiarazioni.Dichiarazioni_Globali.Progetto_Vuoto)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(1710) + Form_Main.AvvisoMdi, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The active selection held in RRD_Revit is cleared. The database is read only when
            // FCarDb is false, and a failed read or a raised Avviso_RRF_Non_Compatibile flag ends
            // the command.
            KernelDichiarazioni.RRD_Revit.SelezioneAttiva = null;
            if (!KernelDichiarazioni.Dichiarazioni_Globali.FCarDb)
            {
                if (!KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("D")) return;
                if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile) return;
            }

            // Scelta_ID is cleared before the dialog opens, so if it is still empty afterwards
            // neither branch below runs. Qta_Show records how many elements are selected at that
            // moment.
            Kernel.Command.Scelta_ID = "";
            KernelDichiarazioni.Dichiarazioni_Globali.Qta_Show = Revit.UIDoc.Selection.GetElementIds().Count;

            KernelID.RRID rID = new KernelID.RRID();
            rID.ShowDialog();

            // The literal "Cancella" selects tag removal, while the placing branch below compares
            // against the localized string 2966.
            if (Kernel.Command.Scelta_ID == "Cancella")
            {
                String NomeFamiglia = "Computi in Cloud - Id Entità";
                long QtaTrovi = 0;
                Boolean Fine = false;
                // Tags are deleted one per pass and the collector is rebuilt each time, so the
                // document is never changed while a collector over it is being enumerated. The
                // loop ends on the first pass that finds no tag named NomeFamiglia in the active
                // view.
                while (!Fine)
                {
                    IEnumerable<Element> SelezioneTutto = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id)
                                                        .OfClass(typeof(IndependentTag))
                                                        .Cast<IndependentTag>()
                                                        .Where(d => d.Name.Equals(NomeFamiglia));
                    if (SelezioneTutto.Count() > 0)
                    {
                        IndependentTag TagCaricato = SelezioneTutto.First() as IndependentTag;
                        Revit.UIDoc.Document.Delete(TagCaricato.Id);
                        QtaTrovi += 1;
                    }
                    else
                    {
                        Fine = true;
                    }
                }
                // The removal count covers the active view only, and a count of zero shows a
                // different message.
                if (QtaTrovi > 0)
                    MessageBox.Show("Sono state rimosse " + QtaTrovi.ToString() + " famiglie di etichette '" + NomeFamiglia + "'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else 
                    MessageBox.Show("Nella vista attiva non sono state rilevate famiglie di etichette '" + NomeFamiglia + "' da rimuovere!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (Kernel.Command.Scelta_ID == Kernel_Lingua.cl.Str(2966))
            {

                String NomeFamiglia = "Computi in Cloud - Id Entità";
                String ExtFile = "Rfa";

                // The family file is looked for as <Prg_Path>\Computi in Cloud - Id Entità.Rfa. If
                // it is missing, messages 139 and 140 are shown with the path and nothing in the
                // model is changed.
                String percorsoFamiglia = Path.Combine(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path, NomeFamiglia + "." + ExtFile);
                if (!System.IO.File.Exists(percorsoFamiglia))
                {
                    MessageBox.Show(Kernel_Lingua.cl.Str(139) + percorsoFamiglia + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(140), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                IEnumerable<Element> SelezioneFamiglia = new FilteredElementCollector(Revit.Doc)
                                                                .OfClass(typeof(Family))
                                                                .Cast<Family>()
                                                                .Where(d => d.Name.Equals(NomeFamiglia));

                // The family is loaded only when no Family with that exact name exists in the
                // document. Load errors are swallowed, so a failed load is not reported here.
                if (SelezioneFamiglia.Count() == 0)
                {
                    try
                    {
                        Family CopiaFamigliaImportata = null;
                        revit.Application.ActiveUIDocument.Document.LoadFamily(percorsoFamiglia, new KernelDichiarazioni.RRD_Revit.CustomFamilyLoadOption(), out CopiaFamigliaImportata);
                    }
                    catch { }

                }

                if (KernelDichiarazioni.Dichiarazioni_Globali.Sel_Tutto)
                {
                    // In whole-view mode, every existing tag of this family in the active view is
                    // removed first, using the same one-at-a-time requery as the delete branch.
                    // This keeps tags from an earlier run from being left beside the new ones.
                    Boolean CancellaTag = false;
                    while (!CancellaTag)
                    {
                        IEnumerable<Element> SelezioneTutto = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id)
                                                            .OfClass(typeof(IndependentTag))
                                                            .Cast<IndependentTag>()
                                                            .Where(d => d.Name.Equals(NomeFamiglia));
                        if (SelezioneTutto.Count() > 0)
                        {
                            IndependentTag TagCaricato = SelezioneTutto.First() as IndependentTag;

                            Revit.UIDoc.Document.Delete(TagCaricato.Id);
                        }
                        else
                        {
                            CancellaTag = true;
                        }
                    }

                    // Each element class is collected separately from the active view. For
                    // Instance and HostedSweep the result of GestisciEtichetta is ignored, so an
                    // element that returns false (a Mullion, for one) does not stop the scan. For
                    // every other class, false ends only that class's loop, and the collectors
                    // that follow still run.
                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Instance));
                        foreach (Instance el in collector) { GestisciEtichetta(el, percorsoFamiglia); }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Autodesk.Revit.DB.Architecture.Stairs));
                        foreach (Autodesk.Revit.DB.Architecture.Stairs el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(HostedSweep));
                        foreach (HostedSweep el in collector) { GestisciEtichetta(el, percorsoFamiglia); }
                    }


                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Autodesk.Revit.DB.Architecture.TopographySurface));
                        foreach (Autodesk.Revit.DB.Architecture.TopographySurface el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Autodesk.Revit.DB.Architecture.BuildingPad));
                        foreach (Autodesk.Revit.DB.Architecture.BuildingPad el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Ceiling));
                        foreach (Ceiling el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Floor));
                        foreach (Floor el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Wall));
                        foreach (Wall el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(RoofBase));
                        foreach (RoofBase el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    // Spaces and ramps are collected by category with element types excluded, so
                    // only placed elements reach GestisciEtichetta.
                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id)
                                    .OfCategory(BuiltInCategory.OST_MEPSpaces)
                                    .WhereElementIsNotElementType())
                    {
                        foreach (Element el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id)
                                    .OfCategory(BuiltInCategory.OST_Ramps)
                                    .WhereElementIsNotElementType())
                    {
                        foreach (Element el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    // Rooms are taken as SpatialElements of the Rooms category and cast to Room.
                    // In GestisciEtichetta, rooms, spaces, building pads and elements whose
                    // category comes back as 'Rampe inclinate' get the parameter and, when
                    // allowed, the comment, but leave the loop before any tag is placed.
                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id)
                                    .OfClass(typeof(SpatialElement))
                                    .OfCategory(BuiltInCategory.OST_Rooms)
                       )
                    {
                        foreach (Element el in collector) { if (!GestisciEtichetta((Autodesk.Revit.DB.Architecture.Room)el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Autodesk.Revit.DB.Mechanical.Duct));
                        foreach (Autodesk.Revit.DB.Mechanical.Duct el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Autodesk.Revit.DB.Electrical.CableTray));
                        foreach (Autodesk.Revit.DB.Electrical.CableTray el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Autodesk.Revit.DB.Plumbing.Pipe));
                        foreach (Autodesk.Revit.DB.Plumbing.Pipe el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Autodesk.Revit.DB.Plumbing.FlexPipe));
                        foreach (Autodesk.Revit.DB.Plumbing.FlexPipe el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }

                    using (FilteredElementCollector collector = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id))
                    {
                        collector.OfClass(typeof(Autodesk.Revit.DB.Electrical.Conduit));
                        foreach (Autodesk.Revit.DB.Electrical.Conduit el in collector) { if (!GestisciEtichetta(el, percorsoFamiglia)) break; }
                    }
                }
                else // se la selezione non è tutto, si prende la selezione presente a video
                {

                    // Selection mode works on the elements selected in the UI. For each one, its
                    // old tag is removed before it is handed to GestisciEtichetta, and the return
                    // value is ignored so that every selected element is processed.
                    ICollection<ElementId> selElementIdsList = Revit.UIDoc.Selection.GetElementIds();
                    foreach (ElementId eid in selElementIdsList)
                    {
                        Element el = Revit.UIDoc.Document.GetElement(eid);

                        // A tag matches when its text is exactly the element's Id, and the
                        // search covers every tag in the whole document, not just the active view.
                        // Only the first matching tag is deleted.
                        String IdElemento = el.Id.ToString();
                        IEnumerable<Element> SelezioneTutto = new FilteredElementCollector(Revit.Doc)
                                                            .OfClass(typeof(IndependentTag))
                                                            .Cast<IndependentTag>()
                                                            .Where(d => d.TagText == IdElemento);

                        if (SelezioneTutto.Count() > 0)
                        {
                            IndependentTag TagCaricato = SelezioneTutto.First() as IndependentTag;
                            if (TagCaricato.TagText.IndexOf(IdElemento.ToString()) > -1)
                            {
                                Revit.UIDoc.Document.Delete(TagCaricato.Id);
                            }
                        }

                        Element elSel = Revit.UIDoc.Document.GetElement(eid);
                        GestisciEtichetta(elSel, percorsoFamiglia);
                    }

                }

                // The final report counts every tag of this family now in the active view. In
                // selection mode this includes tags that were already there, since that mode does
                // not clear the view first.
                IEnumerable<Element> SelezioneEtichette = new FilteredElementCollector(Revit.Doc, Revit.Doc.ActiveView.Id)
                                                        .OfClass(typeof(IndependentTag))
                                                        .Cast<IndependentTag>()
                                                        .Where(d => d.Name.Equals(NomeFamiglia));
                if (SelezioneEtichette.Count() > 0)
                {
                    MessageBox.Show(Kernel_Lingua.cl.Str(4833) + " " + SelezioneEtichette.Count().ToString() + " " + Kernel_Lingua.cl.Str(4834) + "!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // When no tags are found, messages 4835 and 4836 tell whole-view mode apart
                    // from selection mode.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Sel_Tutto)
                    {
                        MessageBox.Show(Kernel_Lingua.cl.Str(4835), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(Kernel_Lingua.cl.Str(4836), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // The active view is refreshed once at the end so the placed tags are redrawn.
                Revit.UIDoc.RefreshActiveView();
            }


        }

        #endregion

        #region BIM Preferenze

        /// <summary>
        /// Fills the language tables if needed, stores the command data in RRD.IstanzaRevit, then
        /// opens the preferences through Func_Preferenze. Unlike the tag command, it checks neither
        /// the project editor nor the active view.
        /// </summary>
        public static void BIM_Preferenze(Autodesk.Revit.UI.ExternalCommandData revit, KernelMain.Form_Main FMain)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            KernelDichiarazioni.RRD.IstanzaRevit = revit;
            Func_Preferenze(revit, FMain);
        }
        #endregion

        #region BIM Preferenze CAD

        /// <summary>
        /// Forwards to Func_Preferenze_CAD with no language or context setup.
        /// </summary>
        public static void BIM_Preferenze_CAD()
        {
            Func_Preferenze_CAD();
        }
        #endregion


        #region BIM Upgrade Internet

        /// <summary>
        /// Runs the same project-editor, language, Prg_Path and preference steps as the tag
        /// command, then calls Ard.AggiornaDaInternet. The preferences are loaded before the update
        /// call.
        /// </summary>
        public static void BIM_Upg_Internet()
        {
            if (!Form_Main.Verifica_Project_Editor())
                return;

            if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(true);

            KernelDichiarazioni.Ard.AggiornaDaInternet();
        }
        #endregion


        #region Rimozione etichetta Id univoco
        /// <summary>
        /// Returns true only for a multi-category tag, recognised by its Italian or English
        /// category name compared in lower case, whose name contains 'computi in cloud' in any
        /// case. A failing cast to IndependentTag is caught and gives false. The Category check
        /// sits outside the try, so an element with no category throws to the caller.
        /// </summary>
        public static Boolean VerificaPresenzaEtichetta(Element el)
        {
            if (el.Category.Name.ToLower() == "etichette multicategoria" || el.Category.Name.ToLower() == "multi-category tags")
            {
                try
                {
                    if (((Element)(IndependentTag)el).Name.ToLower().IndexOf("Computi in Cloud".ToLower()) > -1)
                        return true;
                }
                catch { }
            }
            return false;
        }
        #endregion


        #region Procedure per la famiglia etichetta id univoco

        /// <summary>
        /// Marks one element and returns whether the caller's loop should go on. The NomeFamiglia
        /// argument receives the family file path from BIM_Etichette and is used only in the error
        /// messages. Any exception not caught by an inner try ends in the outer catch, which
        /// returns ContinuaCiclo as it stood, that is, true unless it was already set to false.
        /// </summary>
        public static Boolean GestisciEtichetta(Element el, String NomeFamiglia)
        {
            Boolean ContinuaCiclo = true;

            try
            {
                String CatSel = "";
                // CalcCat failures leave CatSel empty. CatSel is used by TrovaFamiglia, by the
                // 'Rampe inclinate' check and by CreaTag.
                try
                {
                    CatSel = KernelDichiarazioni.RRD_Revit.CalcCat(el);
                }
                catch
                {
                    CatSel = "";
                }

                // IdFamigliaCaricata is the second key a component row can match on, alongside the
                // element's own Id.
                String IdFamigliaCaricata = KernelDichiarazioni.RRD_Revit.TrovaFamiglia(CatSel, el, "18");

                String IdElemento = el.Id.ToString();
                Autodesk.Revit.DB.View vista = Revit.UIDoc.ActiveView;
                // Every call to CreaTag from this method uses multi-category tag mode with
                // horizontal orientation.
                TagMode tMode = TagMode.TM_ADDBY_MULTICATEGORY;
                TagOrientation tOrientation = TagOrientation.Horizontal;
                String StrgRd = "";
                String StrgScreen = "";
                String StrgWrite = "";



                Boolean ParamOk = false;

                // TblCmpt is walked from index 1 up to MaxCmpt inclusive. A row applies when its
                // trimmed IdEnt equals the element Id or the family id from TrovaFamiglia. A row
                // whose IdEnt is null, or whose read throws, leaves both strings empty.
                for (long NCmpt = 1; NCmpt <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt; NCmpt++)
                {
                    StrgScreen = "";
                    StrgWrite = "";

                    try
                    {
                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[NCmpt].IdEnt != null)
                        {
                            StrgScreen = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[NCmpt].IdEnt.Trim();
                            StrgWrite = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[NCmpt].IdEnt.Trim();
                        }
                    }
                    catch
                    {
                    }

                    if (StrgScreen == IdElemento.Trim() || StrgWrite == IdFamigliaCaricata.Trim())
                    {
                        ParamOk = false;

                        try
                        {
                            // The 'Id univoco' parameter receives the element Id, and any
                            // exception counts as not written.
                            ParamOk = KernelDichiarazioni.RRD_Revit.ScriviParametro(el, "", "Id univoco", IdElemento);
                        }
                        catch
                        {
                            ParamOk = false;
                        }

                        Parameter Commenti = el.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS);
                        try
                        {
                            StrgRd = Commenti.AsString().Trim();
                        }
                        catch { StrgRd = ""; }

                        // The comment is replaced only when it is empty, already starts with 'Id:
                        // ', or the parameter write succeeded, so other comment text survives only
                        // if ScriviParametro returned false. For element 123456 the new comment is
                        // 'Id: 123456'. When neither condition holds, nothing is written and the
                        // scan goes on to later rows.
                        Boolean cmOk = true;
                        if (StrgRd != "" && !StrgRd.StartsWith("Id: ", StringComparison.Ordinal))
                            cmOk = false;

                        if (cmOk || ParamOk)
                        {
                            el.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).Set("Id: " + IdElemento);

                            Location it = el.Location;
                            LocationPoint lp = it as LocationPoint;
                            XYZ point = null;

                            // These types get the comment but no tag. Mullion and Railing also set
                            // ContinuaCiclo to false, while the other types let the caller's loop
                            // go on to the next element of the same class.
                            if (el.GetType().ToString() == "Autodesk.Revit.DB.Mullion")
                            { ContinuaCiclo = false; break; }
                            else if (el.GetType().ToString() == "Autodesk.Revit.DB.Architecture.Railing")  // Ringhiera recinzione 
                            { ContinuaCiclo = false; break; }
                            else if (el.GetType().ToString() == "Autodesk.Revit.DB.Architecture.BuildingPad")
                            { break; }
                            else if (el.GetType().ToString() == "Autodesk.Revit.DB.Toposolid")
                            { break; }
                            else if (el.GetType().ToString() == "Autodesk.Revit.DB.Mechanical.Space")
                            { break; }
                            else if (el.GetType().ToString() == "Autodesk.Revit.DB.Architecture.Room")
                            { break; }
                            else if (CatSel == "Rampe inclinate")
                            { break; }


                            else
                            {
                                // For point-based elements, point starts at the insertion point.
                                // The cast to Room throws for any element that is not a Room,
                                // which sends control to EvitaMsg with that point. A successful
                                // cast would tag at the bounding box centre and end the loop.
                                if (lp != null)
                                {
                                    point = lp.Point;
                                    try
                                    {
                                        BoundingBoxXYZ roomBoundingBox = ((Room)el).get_BoundingBox(null);
                                        point = (roomBoundingBox.Max + roomBoundingBox.Min) * 0.5;
                                        try
                                        {
                                            // CreaTag returning false stops both this scan and the
                                            // caller's loop, and any exception it throws is
                                            // swallowed.
                                            if (!CreaTag(vista, el, tMode, tOrientation, point, IdElemento, CatSel))
                                            {
                                                NCmpt = KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt + 1;
                                                ContinuaCiclo = false;
                                                break;
                                            }
                                        }
                                        catch { }
                                        NCmpt = KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt + 1;
                                        continue;
                                    }
                                    catch { goto EvitaMsg; } // elemento senza BoundingBox o oggetto LocationPoint 
                                }

                                LocationCurve lc = it as LocationCurve;
                                if (lc != null)
                                {
                                    // Curve-based elements are tagged at the middle of their
                                    // curve. Evaluate(0.5, true) uses the normalized parameter, so
                                    // a straight line from (0,0,0) to (10,0,0) gives (5,0,0). This
                                    // call is outside any inner try, so a throw here goes to the
                                    // outer catch.
                                    point = lc.Curve.Evaluate(0.5, true);
                                    goto EvitaMsg;
                                }


                                // The cast to Railing throws for anything that is not a Railing,
                                // and the exception is skipped. A successful cast would end the
                                // loop without placing a tag.
                                try
                                {
                                    BoundingBoxXYZ roomBoundingBox = ((Railing)el).get_BoundingBox(null);
                                    point = (roomBoundingBox.Max + roomBoundingBox.Min) * 0.5;
                                    NCmpt = KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt + 1;
                                    continue;
                                }
                                catch
                                {
                                }

                                // Remaining elements use the centre of their model bounding box,
                                // so Min (0,0,0) and Max (10,4,3) give (5,2,1.5). A null box
                                // throws and falls back to the geometry box seen in the active
                                // view. If that also fails, error 17 is shown and the caller is
                                // told to stop.
                                try
                                {
                                    BoundingBoxXYZ roomBoundingBox = el.get_BoundingBox(null);
                                    point = (roomBoundingBox.Max + roomBoundingBox.Min) * 0.5;
                                }
                                catch
                                {
                                    try
                                    {
                                        Autodesk.Revit.DB.Options op = new Autodesk.Revit.DB.Options();
                                        op.View = Revit.Doc.ActiveView;
                                        op.ComputeReferences = true;
                                        BoundingBoxXYZ roomBoundingBox = el.get_Geometry(op).GetBoundingBox();
                                        point = (roomBoundingBox.Max + roomBoundingBox.Min) * 0.5;
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Err. n° 17" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(141) + Environment.NewLine + Environment.NewLine +
                                                        NomeFamiglia + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(142) +
                                                        CatSel + Environment.NewLine + Kernel_Lingua.cl.Str(143) + IdFamigliaCaricata + Environment.NewLine + Kernel_Lingua.cl.Str(144) + IdElemento, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        ContinuaCiclo = false;
                                        break;
                                    }
                                }

                            // Every tag point ends up here. A point whose X and Y are both exactly
                            // zero is recomputed from the view geometry box before tagging. A null
                            // point or any other throw leads to error 20, where Yes stops both
                            // loops and the default No lets the method return true.
                            EvitaMsg:
                                try
                                {
                                    if (point.X == 0 && point.Y == 0)
                                    {
                                        Autodesk.Revit.DB.Options op = new Autodesk.Revit.DB.Options();
                                        op.View = Revit.Doc.ActiveView;
                                        op.ComputeReferences = true;
                                        BoundingBoxXYZ roomBoundingBox = el.get_Geometry(op).GetBoundingBox();
                                        point = (roomBoundingBox.Max + roomBoundingBox.Min) * 0.5;
                                    }

                                    if (!CreaTag(vista, el, tMode, tOrientation, point, IdElemento, CatSel))
                                    {
                                        NCmpt = KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt + 1;
                                        ContinuaCiclo = false;
                                        break;

                                    }
                                }
                                catch
                                {
                                    if (MessageBox.Show("Err. n° 20" + Environment.NewLine + Environment.NewLine +
                                                       Kernel_Lingua.cl.Str(141) + Environment.NewLine + Environment.NewLine +
                                                       NomeFamiglia + Environment.NewLine + Environment.NewLine +
                                                       Kernel_Lingua.cl.Str(142) + CatSel + Environment.NewLine + Kernel_Lingua.cl.Str(143) + IdFamigliaCaricata + Environment.NewLine + Kernel_Lingua.cl.Str(144) + IdElemento + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(145),
                                                       Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                    {
                                        NCmpt = KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt + 1;
                                        ContinuaCiclo = false;
                                        break;
                                    }
                                }
                            }

                            // Pushing NCmpt past MaxCmpt ends the scan once the comment has been
                            // written, whatever the tagging outcome, so no later row is acted on
                            // for this element.
                            NCmpt = KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt + 1;
                        }
                    }
                } // ciclo nell' elenco dei componenti        
            }
            catch { }



            return ContinuaCiclo;
        }
        #endregion

    }
}
