/*
 * Runs the measurement export for the open Revit project. It first checks that the editor is open
 * and a real project is loaded, and makes sure something is selected, asking the user how to
 * select when nothing is. It then widens the selection with model group members, multistory stair
 * members, nested family subcomponents and duct or pipe insulation and lining whose ids or family
 * strings appear in the global TblCmpt table. Next it sets up and shows the selection dialog, and
 * hands the final selection to Form_ElEntExp, which either lists the entities or writes the
 * computation file directly. The steps share static state in Dichiarazioni_Globali (TblFrm,
 * TblCmpt, MaxFrm, MaxCmpt, export mode) and RRD_Revit.SelezioneAttiva, so the database must be
 * read before the table lookups. Each expansion writes the selection back so that the later passes
 * read it. The file also holds the form's Dispose override and a find box handler that selects
 * elements by id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Serialization;

using Autodesk.Internal.Windows;
using Autodesk.Revit;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;

using Kernel;
using KernelDichiarazioni;
using KernelElEntExp;
using KernelSelezione;

namespace KernelMain
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        // 26.1.0.0 M33
        // 2026.08.08
        //
        #region Risorse_Generiche
        //
        public static void BIM_Esporta_Misurazioni()
        {
            // Per il ribbon di SolraDex
            //
            //*****************************************************
            //*             Verifica interfaccia                  *
            //*****************************************************
            //
            // Verifica se Project Ebitor è aperto
            if (Verifica_Project_Editor() == false)
            {
                // Leaves before anything is read or changed when the project editor check fails.
                return;
            }
            //
            long i = 0;
            // Offset of the next row to append to TblCmpt for multistory stair members. It starts
            // at 1, so the first appended row lands at MaxCmpt + 1. After the stair pass, nApp - 1
            // is added to MaxCmpt.
            int nApp = 1;
            //
            // Assegna i valori delle matrici delle lingue
            // 2020.11.23
            if(KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua=="") { Kernel_Lingua.cl.Assegnazione_Matrici_Lingue(); }
            //
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            // Preferences are loaded on every run, ahead of the settings read later in this
            // method.
            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(true);
            // RRD.Revit is read on the next check to compare file names, so it has to be assigned
            // first.
            KernelDichiarazioni.RRD.Revit = Revit;
            //
            // Determina il nome dei file e i percorsi
            rrd.SetPathFileName("D");
            //
            if(KernelDichiarazioni.RRD.Revit.FileName == KernelDichiarazioni.Dichiarazioni_Globali.Progetto_Vuoto)
            {
                // When the open file's name equals the configured empty project name, the user is
                // warned and the command ends, because there is nothing to export.
                MessageBox.Show(Kernel_Lingua.cl.Str(1710)+AvvisoMdi, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //
            //
            //***********************************************************
            //*                        Selezioni                        *
            //***********************************************************
            //
            // Se non c'è una selezione attiva chiede il tipo di selezione
            if (Revit.UIDoc.Selection.GetElementIds().Count < 1)
            {
                // The dialog result encodes the selection mode. OK and Yes run a global selection
                // with different flags, Ignore picks by rectangle, Retry picks one element, and
                // Cancel (checked next) ends the command.
                Kernel.Form_Tipo_Selezione FTipoSel = new Kernel.Form_Tipo_Selezione();
                DialogResult RisSel = FTipoSel.ShowDialog();
                //
                if (RisSel == DialogResult.Cancel)
                {
                    return;
                }
                //
                KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_Entita_Associate = false;
                // With the line above and the two below, the four visibility flags are reset
                // before the global selection runs, leaving only the hide-associated option
                // switched on.
                KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_Entita_Non_Associate = false;
                // Only hiding of associated entities stays true among the four flags reset here.
                KernelDichiarazioni.Dichiarazioni_Globali.Nascondi_Entita_Associate = true;
                KernelDichiarazioni.Dichiarazioni_Globali.Nascondi_Entita_Non_Associate = false;
                //
                if (RisSel == DialogResult.OK) { Selezione_Globale(false, false); }
                // OK and Yes both call Selezione_Globale; they differ only in the second argument.
                if (RisSel == DialogResult.Yes) { Selezione_Globale(false, true); }
                //
                // Selezione con finestra
                if (RisSel == DialogResult.Ignore)
                {
                    // The rectangle pick throws when the user cancels it. The empty catch absorbs
                    // that, and the count check below then ends the command if the selection is
                    // still empty.
                    try
                    {
                        // The prompt is the localized string followed by a fixed suffix.
                        IList<Element> ElRett = Revit.UIDoc.Selection.PickElementsByRectangle(Kernel_Lingua.cl.Str(5079) + " Computi in Cloud");
                        if (ElRett.Count > 0)
                        {
                            // Ids are collected into a new list because SetElementIds takes
                            // element ids, not elements.
                            ICollection<ElementId> IdRett = new List<ElementId>();
                            for (int k = 0; k < ElRett.Count; k++)
                            {
                                IdRett.Add(ElRett[k].Id);
                            }
                            // Writing the picked ids into the active selection lets every later
                            // step read them through GetElementIds.
                            Revit.UIDoc.Selection.SetElementIds(IdRett);
                        }
                    }
                    catch { }
                    //
                    if (Revit.UIDoc.Selection.GetElementIds().Count < 1)
                    {
                        return;
                    }
                }
                //
                // Selezione della singola entità
                if (RisSel == DialogResult.Retry)
                {
                    // Same pattern as the rectangle pick: a cancelled pick throws into the empty
                    // catch, and an empty selection ends the command.
                    try
                    {
                        Element ElSingolo = Revit.Doc.GetElement(Revit.UIDoc.Selection.PickObject(ObjectType.Element, "Selezionare la singola entità da computare in Computi in Cloud"));
                        if (ElSingolo != null)
                        {
                            ICollection<ElementId> IdSingolo = new List<ElementId>();
                            IdSingolo.Add(ElSingolo.Id);
                            Revit.UIDoc.Selection.SetElementIds(IdSingolo);
                        }
                    }
                    catch { }
                    //
                    if (Revit.UIDoc.Selection.GetElementIds().Count < 1)
                    {
                        return;
                    }
                }
            }
            //
            rrd.NPiani = 0;
            // SelezioneAttiva is cleared here. It is set again only after every expansion below,
            // so it ends up holding the final selection.
            KernelDichiarazioni.RRD_Revit.SelezioneAttiva = null;
            //
            // Legge il database
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == false && KernelDichiarazioni.Dichiarazioni_Globali.FCarDb == false)
            {
                // The database is read only outside test mode and only when FCarDb is false. A
                // false result from LeggiDatabase_Revit ends the command.
                if (KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("C") == false)
                {
                    return;
                }
                //
                if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile)
                {
                    // Even after a successful read, the incompatibility flag set during loading
                    // stops the export.
                    return;
                }
            }
            //
            Form_Sel_Cmpt FSCmpt = new Form_Sel_Cmpt();
            // The dialog shares the same rrd object; it is assigned again just before the dialog
            // is shown.
            FSCmpt.rrd = rrd;
            //
            string Elemento = "";
            // ModAgg turns true only when TipoPrimus is false. While it stays false, the export
            // mode is forced to "C" further down.
            bool ModAgg = false;
            //
            ICollection<ElementId> vSelectionElements = Revit.UIDoc.Selection.GetElementIds();
            //
            // Numero di gruppi di modello
            int Model = 0;
            //
            // Numero di scale multipiano
            int MultistoryStairs = 0;
            //
            // Verifica la composizione dell'insieme di selezione
            foreach (ElementId id in Revit.UIDoc.Selection.GetElementIds())
            {
                // This first pass only counts model groups and multistory stairs, so the heavier
                // expansion passes run only when such elements exist. CalcCat returns a localized
                // category name, so each kind is compared against names in five languages. A
                // CalcCat failure yields "", which matches none of them.
                Element elem = Revit.UIDoc.Document.GetElement(id);
                //
                Elemento="";
                //
                try
                {
                    //
                    try { Elemento = KernelDichiarazioni.RRD_Revit.CalcCat(elem); }
                    catch { Elemento = ""; }
                    //
                    // Conta i gruppi di modello
                    //
                    if (Elemento == "Gruppi di modello") { Model = Model + 1; }
                    // A group counts as long as CalcCat returns any one of the listed localized
                    // names.
                    if (Elemento == "Model Groups") { Model = Model + 1; }
                    if (Elemento == "Grupos de modelo") { Model = Model + 1; }
                    if (Elemento == "Modellgruppen")  { Model = Model + 1; }  
                    if (Elemento == "Groupes de modèles") { Model = Model + 1; }
                    //
                    // Conta le scale multipiano
                    //
                    if (Elemento == "Scala multipiano") { MultistoryStairs = MultistoryStairs + 1; }
                    // Each listed language variant adds one to the stair count independently; only
                    // one can match a given name.
                    if (Elemento == "Multystory Stairs") { MultistoryStairs = MultistoryStairs + 1; }
                    if (Elemento == "Escaleras multiplanta") { MultistoryStairs = MultistoryStairs + 1; }
                    if (Elemento == "Mehrgeschossige Treppe") { MultistoryStairs = MultistoryStairs + 1; }
                    if (Elemento == "Escalier multiétage") { MultistoryStairs = MultistoryStairs + 1; }
                }
                catch { }
            }
            //
            // Gestisce i gruppi di modello
            List<Element> eGroup = new List<Element>();
            // The second pass re-reads the selection and, for each model group, gathers its
            // members. eGroup is passed in and returned, so members build up across all groups.
            if (Model > 0)
            {
                // Verifica la composizione dell'insieme di selezione
                foreach (ElementId id in Revit.UIDoc.Selection.GetElementIds())
                {
                    Element elem = Revit.UIDoc.Document.GetElement(id);
                    //
                    Elemento = "";
                    //
                    try
                    {
                        //
                        try { Elemento = KernelDichiarazioni.RRD_Revit.CalcCat(elem); }
                        catch { Elemento = ""; }
                        //                    
                        if (Elemento == "Gruppi di modello" || Elemento == "Model Groups" || Elemento == "Grupos de modelo" || Elemento == "Groupes de modèles" || Elemento == "Modellgruppen")
                        {
                            // A failure in the lookup for one group is absorbed by the surrounding
                            // catch, and the loop moves on to the next selected element.
                            eGroup = GetMembersRecursive(Revit.UIDoc.Document, elem as Group, eGroup);
                        }
                    }
                    catch { }
                }
                //
                // Aggiunge gli elementi del gruppo alla selezione
                if (eGroup.Count > 0)
                {
                    foreach (Element eGr in eGroup)
                    {
                        if (eGr != null)
                        {
                            // Member ids are added to vSelectionElements, the id collection read
                            // before these passes, so the result is the starting selection plus
                            // all members.
                            vSelectionElements.Add(eGr.Id);
                        }
                    }
                    // Writing the enlarged set back makes the stair, subcomponent and insulation
                    // passes below iterate over the group members too.
                    Revit.UIDoc.Selection.SetElementIds(vSelectionElements);
                }
            }
            //
            // Gestisce le scale multipiano
            List<Element> eScale = new List<Element>();
            // The stair pass runs only when the first count found at least one multistory stair in
            // the selection.
            if (MultistoryStairs > 0)
            {
                // Verifica la composizione dell'insieme di selezione
                foreach (ElementId id in Revit.UIDoc.Selection.GetElementIds())
                {
                    Element elem = Revit.UIDoc.Document.GetElement(id);
                    //
                    Elemento = "";
                    //
                    try
                    {
                        //
                        try { Elemento = KernelDichiarazioni.RRD_Revit.CalcCat(elem); }
                        catch { Elemento = ""; }
                        //                    
                        if (Elemento == "Scala multipiano" || Elemento == "Multystory Stairs" || Elemento == "Escaleras multiplanta" || Elemento == "Escalier multiétage" || Elemento == "Mehrgeschossige Treppe")
                        {
                            // Members of each multistory stair build up in eScale across all
                            // stairs in the selection.
                            eScale = GetMembersRecursiveStair(Revit.UIDoc.Document, elem as Autodesk.Revit.DB.Architecture.MultistoryStairs, eScale);
                        }
                    }
                    catch { }
                }
                //
                // Aggiunge gli elementi del gruppo alla selezione
                if (eScale.Count > 0)
                {
                    // NoteScala and NoteRingMur are running " - id" strings. They record which
                    // member elements already got an appended row, so an element that matches
                    // several TblCmpt rows is appended once per kind (stair or railing).
                    string NoteScala="";
                    string NoteRingMur="";
                    foreach (Element eSc in eScale)
                    {
                        if (eSc != null)
                        {
                            vSelectionElements.Add(eSc.Id);
                            //
                            Elemento = "";
                            try
                            {
                                try { Elemento = KernelDichiarazioni.RRD_Revit.CalcCat(eSc); }
                                catch { Elemento = ""; }
                                //
                                try
                                {
                                    // Only members whose category is SCALE or RINGHIERE (compared
                                    // in upper case) get table rows; other members are just added
                                    // to the selection.
                                    if (Elemento.ToUpper()=="SCALE" || Elemento.ToUpper() == "RINGHIERE")
                                    {
                                        //
                                        string Famiglia1 = "-";
                                        // Both family strings default to "-". The one not computed
                                        // for this member then matches only a TblCmpt IdEnt that
                                        // is literally "-"; for a stair, Famiglia2 stays "-".
                                        string Famiglia2 = "-";
                                        //
                                        if (Elemento.ToUpper() == "SCALE")
                                        { Famiglia1 = KernelDichiarazioni.RRD_Revit.TrovaFamiglia(Elemento, eSc, "21"); }
                                        //
                                        if (Elemento.ToUpper() == "RINGHIERE")
                                        { Famiglia2 = KernelDichiarazioni.RRD_Revit.TrovaFamiglia(Elemento, eSc, "22"); }
                                        //
                                        for (i = 1; i <= Dichiarazioni_Globali.MaxFrm; i++)
                                        {
                                            try
                                            {
                                                // Only forms for stairs or railings are considered.
                                                // For each such form, every TblCmpt row linked to it
                                                // through IdFrm is checked. Both tables are scanned
                                                // from 1 up to MaxFrm and MaxCmpt.
                                                if (Dichiarazioni_Globali.TblFrm[i].TipoEntita.ToUpper() == "SCALE" || Dichiarazioni_Globali.TblFrm[i].TipoEntita.ToUpper() == "RINGHIERE")
                                                {
                                                    for (int c = 1; c <= Dichiarazioni_Globali.MaxCmpt; c++)
                                                    {
                                                        // A row linked to the form is checked first against
                                                        // the stair family and then against the railing
                                                        // family. nApp advances once per linked row, at the
                                                        // end of this block.
                                                        if (Dichiarazioni_Globali.TblCmpt[c].IdFrm == Dichiarazioni_Globali.TblFrm[i].IdFrm)
                                                        {
                                                            //
                                                            if (Dichiarazioni_Globali.TblCmpt[c].IdEnt == eSc.Id.ToString() || Dichiarazioni_Globali.TblCmpt[c].IdEnt == Famiglia1)
                                                            {
                                                                // Esegue solo se non ha già elaborato la scala
                                                                if (NoteScala.IndexOf(eSc.Id.ToString()) == -1)
                                                                {
                                                                    // A row that matches by element id or by family is
                                                                    // copied into slot MaxCmpt + nApp, giving this
                                                                    // member its own row with the same form id and
                                                                    // entity type. MaxCmpt is not raised until every
                                                                    // member is done, so these scans never reach the
                                                                    // appended slots.
                                                                    Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt + nApp].IdEnt = eSc.Id.ToString();
                                                                    Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt + nApp].IdFrm = Dichiarazioni_Globali.TblCmpt[c].IdFrm;
                                                                    Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt + nApp].TipoEnt = Dichiarazioni_Globali.TblCmpt[c].TipoEnt;
                                                                }
                                                                // The id is recorded after the copy, so later rows
                                                                // matching the same element skip the write.
                                                                NoteScala = NoteScala + " - " + eSc.Id.ToString();
                                                            }
                                                            //
                                                            if (Dichiarazioni_Globali.TblCmpt[c].IdEnt == eSc.Id.ToString() || Dichiarazioni_Globali.TblCmpt[c].IdEnt == Famiglia2)
                                                            {
                                                                // Esegue solo se non ha già elaborato la scala
                                                                if (NoteRingMur.IndexOf(eSc.Id.ToString()) == -1)
                                                                {
                                                                    // Same copy for railings, matched by element id or
                                                                    // by the railing family string in Famiglia2.
                                                                    Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt + nApp].IdEnt = eSc.Id.ToString();
                                                                    Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt + nApp].IdFrm = Dichiarazioni_Globali.TblCmpt[c].IdFrm;
                                                                    Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt + nApp].TipoEnt = Dichiarazioni_Globali.TblCmpt[c].TipoEnt;
                                                                }
                                                                // Tracked separately from NoteScala, so one element
                                                                // can get one stair row and one railing row.
                                                                NoteRingMur = NoteRingMur + " - " + eSc.Id.ToString();
                                                            }
                                                            //
                                                            nApp++;
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            catch { }
                        }
                    }
                    // MaxCmpt grows by the number of linked rows visited. For example, three
                    // linked rows across all members leave nApp at 4, and MaxCmpt rises by 3,
                    // which brings the appended slots into the table used by the later scans.
                    if (nApp>1)
                    {
                        // Estende la tabella interna appendendovi
                        // i dati delle entità e delle famigli delle scale e ringhiere
                        // trovate nelle scale multipiano
                        Dichiarazioni_Globali.MaxCmpt = Dichiarazioni_Globali.MaxCmpt + nApp - 1;
                    }
                }
                //
                Revit.UIDoc.Selection.SetElementIds(vSelectionElements);
            }
            //
            //
            string T_Val = "";
            // Tvl holds the position of the next "$" while Fase is parsed below.
            int Tvl = 0;
            //
            FSCmpt.Chk_WBS.Enabled = false;
            // The WBS option starts disabled and unchecked. Only a form whose Fase carries a
            // usable fourth segment enables it.
            FSCmpt.Chk_WBS.Checked = false;
            //
            FSCmpt.Chk_Filtro_MEP.Checked = false;
            //
            bool F_MEP = false;
            //
            string NmFm="";
            //
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == false)
            {
                // Outside test mode, every form is scanned for two things: a MEP marker in its
                // name and a WBS segment in its Fase.
                for (i = 0; i <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm; i++)
                {
                    try
                    {
                        //
                        if (Dichiarazioni_Globali.TblFrm[i].NomeFrm != null)
                        {
                            NmFm = Dichiarazioni_Globali.TblFrm[i].NomeFrm;
                            //
                            if (NmFm != "" && NmFm.IndexOf("$$I_MEP$")>-1)
                            {
                                // A single form whose name contains "$$I_MEP$" is enough to enable
                                // the MEP filter option.
                                F_MEP = true;
                            }
                            //
                            T_Val = Dichiarazioni_Globali.TblFrm[i].Fase.Trim();
                            //
                            if (T_Val != "")
                            {
                                // Fase is expected as "C" or "D" followed by "$"-separated parts.
                                // Example: "C$a$b$c$d" gives "$a$b$c$d", then "a$b$c$d", then
                                // "b$c$d". Elemento takes "b", the rest is "c$d", and finally the
                                // value is "d". A missing "$" at any step stops parsing for this
                                // form.
                                if (T_Val.Substring(0, 1) == "C" || T_Val.Substring(0, 1) == "D")
                                {
                                    //
                                    T_Val = T_Val.Trim().Substring(1);
                                    //
                                    if (T_Val != "")
                                    {
                                        if (T_Val.Substring(0, 1) == "$")
                                        {
                                            //
                                            T_Val = T_Val.Substring(1);
                                            //
                                            Tvl = T_Val.IndexOf("$");
                                            if (Tvl > -1)
                                            {
                                                //
                                                T_Val = T_Val.Substring(Tvl + 1);
                                                //
                                                Tvl = T_Val.IndexOf("$");
                                                if (Tvl > -1)
                                                {
                                                    //
                                                    Elemento = T_Val.Substring(0, Tvl);
                                                    //
                                                    T_Val = T_Val.Substring(Tvl + 1);
                                                    //
                                                    Tvl = T_Val.IndexOf("$");
                                                    if (Tvl > -1)
                                                    {
                                                        //
                                                        T_Val = T_Val.Substring(Tvl + 1);
                                                        // The last part enables WBS when it is non-empty and
                                                        // differs, ignoring case, from localized string
                                                        // 1156.
                                                        if (T_Val != "" && T_Val.ToUpper() != Kernel_Lingua.cl.Str(1156).ToUpper())
                                                        {
                                                            FSCmpt.Chk_WBS.Enabled = true;
                                                            // The box is also pre-checked only when the global
                                                            // flag on this line is set; otherwise it is left
                                                            // enabled but unchecked.
                                                            if (KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro)
                                                            {
                                                                FSCmpt.Chk_WBS.Checked = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    //
                                }
                            }
                        }
                    }
                    catch (Exception Err5001)
                    {
                        // A failure while parsing one form shows its name and the exception, then
                        // the scan continues with the next form.
                        MessageBox.Show("Err. n° 713" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(156) + " " + NmFm + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(157) + Environment.NewLine + Environment.NewLine + Err5001.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // In test mode no forms are parsed. WBS is checked but stays disabled from the
                // reset above, and MEP is treated as present.
                FSCmpt.Chk_WBS.Checked = true;
                F_MEP = true;
            }
            //
            if (F_MEP==false)
            {
                // With no MEP form, the filter option is disabled and cleared.
                FSCmpt.Chk_Filtro_MEP.Enabled = false;
                FSCmpt.Chk_Filtro_MEP.Checked = false;
            }
            else
            {
                // With a MEP form, the option is enabled and its checked state follows the
                // Gestione_Filtri_MEP preference.
                FSCmpt.Chk_Filtro_MEP.Enabled = true;
                //
                if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Filtri_MEP == true) { FSCmpt.Chk_Filtro_MEP.Checked = true; }
                else { FSCmpt.Chk_Filtro_MEP.Checked = false; }
            }
            //
            // Gestisce la visibilità
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione==false)
            {
                // Outside test mode this overrides the checked state set above, including when the
                // MEP option was disabled, and preselects replace mode.
                FSCmpt.Chk_Filtro_MEP.Checked = true;
                FSCmpt.rB_Sostituisci.Checked = true;
            }
            //
            Form_ElEntExp.FunzioneInterrotta = false;
            //
            if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria=="")
            {
                // The destination box shows the stored category, or the language default when none
                // is stored.
                FSCmpt.Cmb_Colloca.Text = Kernel_Lingua.cl.TestoSuper_Categoria;
            }
            else
            {
                FSCmpt.Cmb_Colloca.Text = KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria;
            }
            //
            // Inserito per Primus
            //
            if (KernelDichiarazioni.Dichiarazioni_Globali.TipoPrimus==false)
            {
                // When TipoPrimus is false, both update and replace are available. Otherwise the
                // choice is locked to replace and the mode is forced to "C".
                ModAgg = true;
                //
                FSCmpt.rB_Aggiorna.Enabled = true;
                FSCmpt.rB_Sostituisci.Enabled = true;
            }
            else
            {
                FSCmpt.rB_Aggiorna.Enabled = false;
                FSCmpt.rB_Sostituisci.Enabled = false;
                FSCmpt.rB_Sostituisci.Checked = true;
                //
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("C");
            }
            //
            if (ModAgg == false)
            {
                // ModAgg is false only when TipoPrimus is true, so this repeats the forced "C"
                // mode.
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("C");
            }
            //
            if (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp()=="A")
            {
                // The radio buttons mirror the stored mode: "A" selects update and "C" selects
                // replace. Any other value leaves the earlier choice in place.
                FSCmpt.rB_Aggiorna.Checked = true;
            }
            //
            if (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp() == "C")
            {
                FSCmpt.rB_Sostituisci.Checked = true;
            }
            //
            // Fine inserimento per Primus
            //
            FSCmpt.rrd = rrd;
            //
            FSCmpt.TopMost = true;
            //
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == false)
            {
                // The dialog is shown only outside test mode. Its outcome is read afterwards
                // through FunzioneInterrotta and GetModEsp, not through a DialogResult.
                FSCmpt.ShowDialog();
            }
            //
            //
            // Esegue solo se non ha premuto annulla interruttore di funzione
            if (Form_ElEntExp.FunzioneInterrotta)
            {
                // An interruption is turned into mode "U" so that the single check below handles
                // both ways of cancelling.
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("U");
            }
            //
            // Esegue solo se non ha premuto annulla
            if (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp() == "U")
            {
                // On cancel, the flag is cleared and the mode reset to "A" before leaving, so the
                // next run does not start in a cancelled state.
                Form_ElEntExp.FunzioneInterrotta = false;
                //
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("A");
                //
                return;
            }
            //
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == false)
            {
                //
                Revit.UIDoc.RefreshActiveView();
                //
            }
            //
            // Elementi di famiglia contenuti negli oggetti
            //
            FamilyInstance ChildFamilyClass = null;
            // The next pass adds nested family instances. For each selected top-level
            // FamilyInstance, a child subcomponent is added when a TblCmpt row's IdEnt equals the
            // child's element id or the family string from TrovaFamiglia.
            Element EIdSelected = null;
            //
            bool FmmDaAggiug = false;
            //
            string IdEntita = "";
            string FamEntita = "";
            //
            i = 0;
            //
            foreach (ElementId EId in Revit.UIDoc.Selection.GetElementIds())
            {
                // The exact runtime type name is compared, so only plain FamilyInstance objects
                // are examined; subclasses and other element types are skipped.
                EIdSelected = Revit.UIDoc.Document.GetElement(EId);
                //
                if (EIdSelected.GetType().ToString() == "Autodesk.Revit.DB.FamilyInstance") 
                {
                    try
                    {
                        //
                        ChildFamilyClass = (FamilyInstance)EIdSelected;
                        // 
                        if (ChildFamilyClass.SuperComponent == null)
                        { 
                            //
                            ICollection<ElementId> subFam = ChildFamilyClass.GetSubComponentIds();
                            //
                            // subFam = (collection of ElementIds) of the child FamilyInstances
                            if (subFam.Count > 0)
                            {
                                foreach (ElementId EIdChild in subFam)
                                {
                                    // Only children that are family instances are checked; other
                                    // subcomponent elements are ignored.
                                    Element child = EIdSelected.Document.GetElement(EIdChild);
                                    if (child is FamilyInstance)
                                    {
                                        Elemento = "";
                                        FamEntita = "";
                                        try { Elemento = KernelDichiarazioni.RRD_Revit.CalcCat(child); }
                                        catch { Elemento = ""; }
                                        //
                                        FamEntita = KernelDichiarazioni.RRD_Revit.TrovaFamiglia(Elemento, child, "23");
                                        //
                                        IdEntita = "";
                                        //
                                        try
                                        {
                                            // Linear scan over TblCmpt, including any stair rows
                                            // appended above. The first matching row adds the
                                            // child and ends the scan.
                                            for (i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                                            {
                                                try
                                                {
                                                    // A row that cannot be read resets IdEntita to
                                                    // empty, and empty ids are skipped by the check
                                                    // below.
                                                    if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null) { IdEntita = Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim(); }
                                                }
                                                catch
                                                {
                                                    IdEntita = "";
                                                }
                                                //
                                                if (IdEntita.Trim() != "")
                                                {
                                                    //
                                                    if (IdEntita == child.Id.ToString() || IdEntita == FamEntita.Trim())
                                                    {
                                                        // FmmDaAggiug records that at least one child was
                                                        // added, so the selection is rewritten only when it
                                                        // changed.
                                                        FmmDaAggiug = true;
                                                        vSelectionElements.Add(child.Id);
                                                        //
                                                        i = Dichiarazioni_Globali.MaxCmpt + 1;
                                                        break;
                                                    }
                                                    //
                                                }
                                            }
                                        }
                                        catch { }
                                        //
                                    }
                                }
                            }
                    
                        }
                    }
                    catch {}
                }
            }
            //
            // Aggiorna la selezione
            try
            {
                // The selection is rewritten only when a child was added; errors while setting it
                // are ignored.
                if (FmmDaAggiug) { Revit.UIDoc.Selection.SetElementIds(vSelectionElements); }
            }
            catch { }
            //
            // Elementi di famiglia contenuti negli oggetti
            //
            FamEntita = "";
            //
            Elemento = "";
            //
            IdEntita = "";
            //
            Element eODucts = null;
            // eODucts holds each selected element in turn, and eIInsLinds each insulation or
            // lining attached to it.
            Element eIInsLinds = null;
            //
            bool FIIns = false;
            //
            bool FIIlng = false;
            //
            i = 0;
            //
            foreach (ElementId EId in Revit.UIDoc.Selection.GetElementIds())
            {
                // This pass handles ducts and flexible ducts only, matched by their exact runtime
                // type names.
                eODucts = Revit.UIDoc.Document.GetElement(EId);
                //
                if (eODucts.GetType().ToString() == "Autodesk.Revit.DB.Mechanical.Duct" || eODucts.GetType().ToString() == "Autodesk.Revit.DB.Mechanical.FlexDuct")
                {
                    try
                    {
                        // Isolamenti delle tubazioni o rivestimenti dei condotti
                        foreach (ElementId Insid in InsulationLiningBase.GetInsulationIds(Revit.UIDoc.Document, eODucts.Id))
                        {
                            // Each insulation of the duct is kept only if it is a DuctInsulation.
                            // It matches a TblCmpt row either by element id or by "Category:
                            // Name", with the category normalized to the Italian name.
                            eIInsLinds = Revit.UIDoc.Document.GetElement(Insid);
                            //
                            DuctInsulation elem = eIInsLinds as DuctInsulation;
                            //
                            // Verifica se è un isolamento
                            if (elem != null)
                            {
                                //
                                IdEntita = "";
                                //
                                try
                                {
                                    for (i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                                    {
                                        try
                                        {
                                            if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null) { IdEntita = Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim(); }
                                        }
                                        catch
                                        {
                                            IdEntita = "";
                                        }
                                        //
                                        if (IdEntita.Trim() != "")
                                        {
                                            //
                                            FamEntita = eIInsLinds.Category.Name;
                                            //
                                            if (FamEntita=="Pipe Insulations") { FamEntita = "Isolamenti tubazioni"; }
                                            // Category names from the English or Spanish UI are
                                            // mapped to the Italian labels used in the table.
                                            // Example: category "Duct Insulations" with name "X"
                                            // matches IdEnt "Isolamenti condotti: X".
                                            if (FamEntita=="Duct Insulations") { FamEntita = "Isolamenti condotti"; }
                                            if (FamEntita=="Pipe Linings") { FamEntita = "Rivestimenti tubazioni"; }
                                            if (FamEntita=="Duct Linings") { FamEntita = "Rivestimenti condotti"; }
                                            if (FamEntita=="Aislamientos de tubería") { FamEntita = "Isolamenti tubazioni"; }
                                            if (FamEntita=="Aislamientos de conducto") { FamEntita = "Isolamenti condotti"; }
                                            if (FamEntita=="Aislamientos interiores de conducto") { FamEntita = "Rivestimenti condotti"; }
                                            //
                                            if (IdEntita == FamEntita + ": " + elem.Name || IdEntita == elem.Id.ToString())
                                            {
                                                // After a match, the insulation is added to the
                                                // selection and the row scan stops; the check below
                                                // then ends this duct's insulation loop.
                                                FIIns = true;
                                                vSelectionElements.Add(elem.Id);
                                                //
                                                i = Dichiarazioni_Globali.MaxCmpt + 1;
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch { }
                                //
                            }
                            //
                            if (FIIns) { break; }
                        }
                        //
                        // Isolamenti delle tubazioni o rivestimenti dei condotti
                        foreach (ElementId Linid in InsulationLiningBase.GetLiningIds(Revit.UIDoc.Document, eODucts.Id))
                        {
                            // Linings are handled the same way, keeping only DuctLining elements
                            // and normalizing their category names before comparing.
                            eIInsLinds = Revit.UIDoc.Document.GetElement(Linid);
                            //
                            DuctLining elem = eIInsLinds as DuctLining;
                            //
                            // Verifica se è un rivestimento
                            if (elem != null)
                            {
                                //
                                IdEntita = "";
                                //
                                try
                                {
                                    for (i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                                    {
                                        try
                                        {
                                            if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null) { IdEntita = Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim(); }
                                        }
                                        catch
                                        {
                                            IdEntita = "";
                                        }
                                        //
                                        if (IdEntita.Trim() != "")
                                        {
                                            //
                                            FamEntita = eIInsLinds.Category.Name;
                                            //
                                            if (FamEntita=="Duct Linings") { FamEntita = "Rivestimenti condotti"; }
                                            // Only the duct lining names are normalized here,
                                            // since only DuctLining elements reach this
                                            // comparison.
                                            if (FamEntita=="Aislamientos interiores de conducto") { FamEntita = "Rivestimenti condotti"; }
                                            //
                                            if (IdEntita == FamEntita + ": " + elem.Name || IdEntita == elem.Id.ToString())
                                            {
                                                // FIIlng is tracked separately from FIIns, so the
                                                // selection is rewritten when either kind matched.
                                                FIIlng = true;
                                                vSelectionElements.Add(elem.Id);
                                                //
                                                i = Dichiarazioni_Globali.MaxCmpt + 1;
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch { }
                                //
                            }
                            //
                            if (FIIlng) { break; }
                        }
                        //
                    }
                    catch { }
                }
            }
            //
            // Aggiorna la selezione
            try
            {
                // One write-back covers both insulation and lining additions from the duct pass.
                if (FIIns || FIIlng) { Revit.UIDoc.Selection.SetElementIds(vSelectionElements); }
            }
            catch { }
            //
            // ******************************************
            // ******************************************
            //
            // Elementi di famiglia contenuti negli oggetti
            //
            FamEntita = "";
            //
            eODucts = null;
            eIInsLinds = null;
            //
            i = 0;
            //
            bool FPIns = false;
            //
            foreach (ElementId EId in Revit.UIDoc.Selection.GetElementIds())
            {
                // The pipe pass repeats the duct logic for pipes and flexible pipes, considering
                // only PipeInsulation elements.
                eODucts = Revit.UIDoc.Document.GetElement(EId);
                //
                if (eODucts.GetType().ToString() == "Autodesk.Revit.DB.Plumbing.Pipe" || eODucts.GetType().ToString() == "Autodesk.Revit.DB.Plumbing.FlexPipe")
                {
                    try
                    {
                        // Isolamenti delle tubazioni
                        foreach (ElementId Insid in InsulationLiningBase.GetInsulationIds(Revit.UIDoc.Document, eODucts.Id))
                        {
                            eIInsLinds = Revit.UIDoc.Document.GetElement(Insid);
                            //
                            PipeInsulation elem = eIInsLinds as PipeInsulation;
                            //
                            // Verifica se è un isolamento
                            if (elem != null)
                            {
                                //
                                IdEntita = "";
                                //
                                try
                                {
                                    for (i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                                    {
                                        try
                                        {
                                            if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null) { IdEntita = Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim(); }
                                        }
                                        catch
                                        {
                                            IdEntita = "";
                                        }
                                        //
                                        if (IdEntita.Trim() != "")
                                        {
                                            //
                                            FamEntita = eIInsLinds.Category.Name;
                                            //
                                            if (FamEntita=="Pipe Insulations") { FamEntita = "Isolamenti tubazioni"; }
                                            // The English and Spanish pipe insulation names both
                                            // map to the Italian label before the "Category: Name"
                                            // comparison.
                                            if (FamEntita=="Aislamientos de tubería") { FamEntita = "Isolamenti tubazioni"; }
                                            //
                                            if (IdEntita == FamEntita + ": " + elem.Name || IdEntita == elem.Id.ToString())
                                            {
                                                // After a match, the insulation joins the selection
                                                // and this pipe's insulation loop ends.
                                                FPIns = true;
                                                vSelectionElements.Add(elem.Id);
                                                //
                                                i = Dichiarazioni_Globali.MaxCmpt + 1;
                                                break;
                                            }
                                        }
                                    }
                                }
                                catch { }
                                //
                            }
                            //
                            if (FPIns) { break; }
                        }
                        //
                    }
                    catch { }
                }
            }
            //
            // Aggiorna la selezione
            try
            {
                // After this last write-back, the current selection is stored in SelezioneAttiva
                // as the final set for the export.
                if (FPIns) { Revit.UIDoc.Selection.SetElementIds(vSelectionElements); }
            }
            catch { }
            //
            // Memorizza insieme di selezione corrente
            KernelDichiarazioni.RRD_Revit.SelezioneAttiva = Revit.UIDoc.Selection.GetElementIds();
            //
            //
            //***********************************
            //***********************************
            //***********************************
            //
            //
            // ********************
            // Elenco delle entità
            // ********************
            //
            FElEnt = new Form_ElEntExp();
            // The entity list form receives the same rrd and Revit handles used throughout this
            // method.
            FElEnt.rrd = rrd;
            FElEnt.Revit = Revit;
            //
            // Istanzia la barra di avanzamento
            //
            Form PB = new Form_Progress_Bar();
            // The progress bar is taken as the first control of the progress form; the cast gives
            // null if that control is of another type.
            System.Windows.Forms.ProgressBar PBar = PB.Controls[0] as System.Windows.Forms.ProgressBar;
            PB.Text = Kernel_Lingua.cl.Str(128);
            //
            if (KernelDichiarazioni.RRD.GetPref("ER") && Dichiarazioni_Globali.Qucik_Computo == false)
            {
                // When the "ER" preference is on and quick computation is off, the entity list is
                // loaded and shown modally. Otherwise it is loaded and the computation file is
                // generated directly. A false result from CaricaForm skips both without a message.
                if (FElEnt.CaricaForm("Revit", PB, PBar))
                {
                    // Chiude la progress bar
                    Chiudi_Progress_Bar(PB);
                    //
                    if (FElEnt.GridElenco.Rows.Count < 1)
                    {
                        // An empty list shows a warning and ends the command; the progress bar has
                        // already been closed.
                        MessageBox.Show(Kernel_Lingua.cl.Str(130) + " n° 18)", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Runs only after a successful load and before the list is shown, so the units
                    // are reset for what follows.
                    Ripristino_Unita(); // Per riportare le unità su '_$$_' 12/02/2014
                    //
                    FElEnt.TopMost = true;
                    // The grid is made visible while the form itself stays hidden until ShowDialog
                    // displays it.
                    FElEnt.GridElenco.Visible = true;
                    FElEnt.GridElenco.Show();
                    FElEnt.Visible = false;
                    //
                    FElEnt.ShowDialog();
                    //
                    try
                    {
                        // After the dialog closes, the grid's source and rows are released and the
                        // grid is disposed; failures here are ignored.
                        FElEnt.GridElenco.DataSource = null;
                        FElEnt.GridElenco.Rows.Clear();
                        FElEnt.GridElenco.Dispose();
                    }
                    catch { }
                }
                //
            }
            else
            {
                //
                // Genera il file di computo direttamente.
                try
                {
                    //
                    if (FElEnt.CaricaForm("Revit", PB, PBar))
                    {
                        //
                        if (FElEnt.GridElenco.Rows.Count < 1)
                        {
                            // Chiude la progress bar
                            Chiudi_Progress_Bar(PB);
                            // In the direct branch, the progress bar is closed here only for an
                            // empty list; on the normal path it is passed on to the file
                            // generation.
                            MessageBox.Show(Kernel_Lingua.cl.Str(130) + " n° 19)", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        //
                        Ripristino_Unita(); // Per riportare le unità su '_$$_' 12/02/2014
                        //
                        FElEnt.Visible = false;
                        // Show sets Visible to true, so the form is hidden again on the next line.
                        // It is then created but not displayed while GeneraFileDiComputo runs with
                        // the progress form.
                        FElEnt.Show();
                        FElEnt.Visible = false;
                        //
                        FElEnt.GeneraFileDiComputo(PB);
                        //
                        try
                        {
                            // Same grid cleanup as in the list branch. The whole direct branch
                            // sits inside a catch that absorbs any failure without a message.
                            FElEnt.GridElenco.DataSource = null;
                            FElEnt.GridElenco.Rows.Clear();
                            FElEnt.GridElenco.Dispose();
                        }
                        catch { }
                    }
                }
                catch { }
            }
            //
        }

        //
        #region Interrogazione_Revit
        //
        private void Timer_Dei_Tick(object sender, EventArgs e)
        {
        }
        
        #endregion // Fine blocco: interrogazione di Revit
        //
        #region Kernel_Function
        //

        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: designer components are released only when disposing is
            // true, then the base class finishes the job.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //
        #region Selezioni
        //
        //
        private void TxtRevitFind_TextChanged(object sender, EventArgs e)
        {
            //
            string TestoFind = TxtRevitFind.Text.Trim();
            //
            if (TestoFind != "" && KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find == true)
            {
                // The find box works as a command line and runs only when the Revit_Find flag is
                // on. It recognizes two prefixes and clears the box afterwards, whatever the
                // result.
                try
                {
                    // The multiple-id form passes -1 with the whole text, leaving Seleziona_Revit
                    // to read the space-separated ids.
                    if (TestoFind.Contains("ID Avis Multipli: "))
                    {
                        // ID Avis Multipli: 143439 143442 143446 143451 143453
                        KernelDichiarazioni.GestioneVitaPriMus.Seleziona_Revit(-1, TestoFind);
                        //
                    }
                    else if (TestoFind.Substring(0, 8) == "IDAvis: ")
                    {
                        //
                        int IdAvis = Convert.ToInt32(TestoFind.Substring(8).Trim());
                        //
                        // Seleziona tutti gli elementi di un id avis
                        if (IdAvis != 0)
                        {
                            KernelDichiarazioni.GestioneVitaPriMus.Seleziona_Revit(IdAvis, "");
                        }
                        //
                    }
                }
                catch
                {
                    // Any failure, such as text that does not parse as an integer, ends here with
                    // a warning instead of a selection.
                    MessageBox.Show(Kernel_Lingua.cl.Str(4804), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            //
            // Cancella la row dopo aver eseguito il tutto
            TxtRevitFind.Text = "";
        }

        #endregion // Fine Selezioni
        //
        #endregion // Fine blocco: risorse funzioni di supporto
        //
        #endregion // Fine blocco: risorse generali
        //
    }  // Fine classe 'Form_Main'
    //
}  // Fine classe 'KernelMain'
