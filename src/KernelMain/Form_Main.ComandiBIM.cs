/*
 * Static entry points of the main form that Revit commands call to measure the model: by material,
 * by single or multiple element instance, plus thin wrappers that open the measurement archive,
 * the output, an Office application or the element view. Most of them first pass the
 * Verifica_Project_Editor gate and load the language tables when no language code is set. The two
 * measurement commands then set paths and preferences, refuse the empty template project, build or
 * check a selection, and show a Form_Misurazioni_Dcl inside a Revit transaction. State is shared
 * through the static Dichiarazioni_Globali, RRD and RRD_Revit members. Each pass of the
 * measurement loop sets Loop_Misurazioni to true first, so the loop repeats only when code reached
 * from the dialog clears that flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using KernelDichiarazioni;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Point = System.Drawing.Point;

namespace KernelMain
{
    public partial class Form_Main: System.Windows.Forms.Form
    {
        /// <summary>
        /// Lets the user pick one project material from a grid and opens the measurement dialog in
        /// mode 'M' for it. Returns false when the editor check fails, when the document is the
        /// empty template, or when the unit conformity test stops the dialog; otherwise returns
        /// true, whether or not a material was measured.
        /// </summary>
        public static bool BIM_Misurazione_Per_Materiali(ExternalCommandData revit) 
        {

            string descr;

            // Nothing else runs when this check fails, so no paths, preferences or selection are
            // touched.
            if (Verifica_Project_Editor() == false)
                return false;

            // Unlike the other commands in this file, a null language code also triggers the table
            // load here.
            if (Dichiarazioni_Globali.Codice_Lingua == null || Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            Dichiarazioni_Globali.CaricaPreferenze(true);

            descr = "";

            // RRD receives both the form's static Revit wrapper and this command's data, before
            // RRD.Revit.FileName is read for the empty-project test below.
            RRD.Revit = Revit;
            RRD.IstanzaRevit = revit;

            rrd.SetPathFileName("B");

            // A document whose file name equals Progetto_Vuoto is rejected with a message built
            // from the language table.
            if (RRD.Revit.FileName == Dichiarazioni_Globali.Progetto_Vuoto)
            {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(1710) + AvvisoMdi, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            // Setting an empty id list clears the Revit selection, so the material measurement
            // does not start from whatever elements were picked before.
            ICollection<Autodesk.Revit.DB.ElementId> lista_elementi = new List<Autodesk.Revit.DB.ElementId>();
            Revit.UIDoc.Selection.SetElementIds(lista_elementi);

            // Every Material element of the document is collected; the grid is filled once, before
            // the loop, and reused on each pass.
            Autodesk.Revit.DB.FilteredElementCollector collector_Materials = new Autodesk.Revit.DB.FilteredElementCollector(Revit.Doc).OfClass(typeof(Autodesk.Revit.DB.Material));

            Kernel.Form_Selezione_Materiali SCRolls = new Kernel.Form_Selezione_Materiali();
            SCRolls.Lista_Elementi.Rows.Clear();

            string mc = "";
            bool AggiungiNellaLista = false;

            // The grid rows get the background colour assigned to the "Stratificazioni" key.
            SCRolls.Lista_Elementi.DefaultCellStyle.BackColor = Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni");
            // Names and categories are trimmed and upper-cased before the tests, so matching
            // ignores case. For example a material named "Default Wall" or a category "Unassigned"
            // is left out, while "Brick" in category "Masonry" is added.
            foreach (Autodesk.Revit.DB.Material material in collector_Materials)
            {
                mc = material.MaterialCategory.Trim();
                string Sk = material.Name.Trim();

                // Each material starts as accepted, and any one of the six substring tests below
                // is enough to exclude it.
                AggiungiNellaLista = true;
                if (Sk.ToUpper().Contains("DEFAULT"))
                    AggiungiNellaLista = false;
                if (Sk.ToUpper().Contains("FASE-"))
                    AggiungiNellaLista = false;
                if (mc.ToUpper().Contains("SISTEMA"))
                    AggiungiNellaLista = false;
                if (mc.ToUpper().Contains("SYSTEM"))
                    AggiungiNellaLista = false;
                if (mc.ToUpper().Contains("NON ASSEGNATO"))
                    AggiungiNellaLista = false;
                if (mc.ToUpper().Contains("UNASSIGNED"))
                    AggiungiNellaLista = false;
                // Column order is category, name, id; the reads after the dialog depend on columns
                // 0, 1 and 2 holding exactly these values.
                if (AggiungiNellaLista)
                    SCRolls.Lista_Elementi.Rows.Add(new object[] { mc, material.Name, 
                                                                material.Id.ToString() 
                                                                });

            }

            // Runs at least once when the flag is false on entry; because the first step sets it
            // to true, another pass happens only if code reached from the measurement dialog sets
            // it back to false.
            while (Dichiarazioni_Globali.Loop_Misurazioni == false)
            {
                Dichiarazioni_Globali.Loop_Misurazioni = true;

                // One transaction per pass, started on the active document and committed and
                // disposed at the end of the same pass.
                Autodesk.Revit.DB.Transaction TransazioneMater = new Autodesk.Revit.DB.Transaction(revit.Application.ActiveUIDocument.Document);
                TransazioneMater.Start("Trans_BIM_Misurazione_Per_Materiali");

                // The current Revit selection ids are published to RRD_Revit.SelezioneAttiva at
                // the start of each pass.
                RRD_Revit.SelezioneAttiva = Revit.UIDoc.Selection.GetElementIds();

                // The text "Materiali" is turned into a measurement type index by CalcIdxTipo when
                // the dialog is built.
                descr = "Materiali";

                System.Windows.Forms.DialogResult dr = System.Windows.Forms.DialogResult.Cancel;
                string mt = "";
                // A request coming from the project editor skips the grid: the flag is consumed
                // here so only one pass uses it, and the material id stored last time is treated
                // as an OK choice.
                if (Dichiarazioni_Globali.Caricamento_Materiali_Da_Project_Editor)
                {
                    Dichiarazioni_Globali.Caricamento_Materiali_Da_Project_Editor = false;
                    mt = Dichiarazioni_Globali.Id_Ultimo_Materiale_Tipo_Selezionato;
                    dr = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    dr = SCRolls.ShowDialog();
                    // The grid row is read only when a material was picked: a cancelled list
                    // has closed and disposed its form, and an empty list has no current row, so
                    // its OK leaves the list too.
                    if (dr == System.Windows.Forms.DialogResult.OK && SCRolls.Lista_Elementi.CurrentRow == null)
                        dr = System.Windows.Forms.DialogResult.Cancel;
                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        // The row index comes from Riga_Ultimo_Materiale_Selezionato rather than
                        // from CurrentRow; columns 0, 1 and 2 give category, name and element id,
                        // which are kept in the globals for later passes and for the dialog title.
                        Dichiarazioni_Globali.Ultimo_Materiale_Tipo_Selezionato = SCRolls.Lista_Elementi[0, Dichiarazioni_Globali.Riga_Ultimo_Materiale_Selezionato].Value.ToString();
                        Dichiarazioni_Globali.Ultimo_Materiale_Nome_Selezionato = SCRolls.Lista_Elementi[1, Dichiarazioni_Globali.Riga_Ultimo_Materiale_Selezionato].Value.ToString();
                        mt = SCRolls.Lista_Elementi[2, Dichiarazioni_Globali.Riga_Ultimo_Materiale_Selezionato].Value.ToString();
                    }
                }

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // Mode 'M' with the material id as suffix and as last argument, and the
                    // caption "category: name" built from the stored globals.
                    System.Windows.Forms.Form form1 = new KernelMisurazioni.Form_Misurazioni_Dcl('M', Dichiarazioni_Globali.CalcIdxTipo(descr), mt,
                         Dichiarazioni_Globali.Ultimo_Materiale_Tipo_Selezionato + ": " + Dichiarazioni_Globali.Ultimo_Materiale_Nome_Selezionato, true, mt);

                    // When the unit conformity test returns true the method returns false here,
                    // before the dialog is shown and without reaching Ripristino_Unita or the
                    // commit below.
                    if (New_Test_Conformità_Unita())
                        return false;
                    form1.ShowDialog();
                }
                else
                    Dichiarazioni_Globali.Loop_Misurazioni = true;

                // Units are restored and the transaction committed and disposed on every pass,
                // including a cancelled one.
                Ripristino_Unita();
                TransazioneMater.Commit();
                TransazioneMater.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Opens the measurement archive; only an empty language code triggers the table load, and
        /// no editor check is done.
        /// </summary>
        public static void BIM_Archivio_Misurazioni()
        {

            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            Func_Archivio_Misurazioni();
        }
        /// <summary>
        /// Measures the selected element or elements by instance in mode 'E'. The selection is
        /// validated and reduced step by step, and each failed step shows a message and returns
        /// false. After the dialog the user may pick a further element, which restarts the loop.
        /// </summary>
        public static bool BIM_Misurazione_Per_Istanza(ExternalCommandData revit)
        {

            string suffisso; string cat; string famiglia;

            if (Verifica_Project_Editor() == false)
                return false;

            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            // The list of instance ids gathered for a multiple selection is emptied at each call
            // and filled again in the loop below.
            Array.Resize(ref Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple, 0);

            Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
            Dichiarazioni_Globali.CaricaPreferenze(true);

            suffisso = ""; cat = ""; famiglia = "";
            Autodesk.Revit.DB.Element ElementoCorrente = null;
            // Only RRD.Revit is set here; the path code "C" differs from the "B" used by the
            // material command.
            RRD.Revit = Revit;

            rrd.SetPathFileName("C");

            if (RRD.Revit.FileName == Dichiarazioni_Globali.Progetto_Vuoto)
            {

                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(1710) + AvvisoMdi, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;

            }

            // With nothing selected the user is asked to pick one element, which then becomes the
            // whole selection.
            if (Revit.UIDoc.Selection.GetElementIds().Count == 0)
            {
                // Cancelling the pick throws in Revit; the exception is swallowed, and the empty
                // selection is then reported at the start of the loop.
                try
                {
                    Autodesk.Revit.DB.Element picked_elem_dst = Revit.Doc.GetElement(Revit.UIDoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, Kernel_Lingua.cl.Str(2092) + "Computi in Cloud"));
                    if (picked_elem_dst != null)
                    {
                        ICollection<Autodesk.Revit.DB.ElementId> lst_dato_intervento_ini = new List<Autodesk.Revit.DB.ElementId>();
                        lst_dato_intervento_ini.Add(picked_elem_dst.Id);
                        Revit.UIDoc.Selection.SetElementIds(lst_dato_intervento_ini);
                    }

                }
                catch { }
            }

            // Same single-pass rule as the material loop: the flag is set to true first and is
            // cleared again only at the end of a pass that asks for another element.
            while (Dichiarazioni_Globali.Loop_Misurazioni == false)
            {
                Dichiarazioni_Globali.Loop_Misurazioni = true;


                // An empty selection ends the command with message 1712.
                if (Revit.UIDoc.Selection.GetElementIds().Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(1712) + AvvisoMdi, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }

                bool errore = false;
                bool visualizza_messaggio_avviso_gruppo = false;

                // A multiple selection must be homogeneous: the first element's class name,
                // category and family are the reference that every element is compared with.
                if (Revit.UIDoc.Selection.GetElementIds().Count > 1)
                {
                    string tipo_selezione = "";
                    string cat_selezione = "";
                    string fam_selezione = "";
                    ElementoCorrente = null;

                    // The loop body ends with break, so only the first element of the selection is
                    // read.
                    foreach (ElementId id_element in Revit.UIDoc.Selection.GetElementIds())
                    {
                        ElementoCorrente = Revit.UIDoc.Document.GetElement(id_element);
                        tipo_selezione = ElementoCorrente.GetType().ToString();

                        cat_selezione = RRD_Revit.CalcCat(ElementoCorrente);
                        fam_selezione = RRD_Revit.TrovaFamiglia(cat, ElementoCorrente, "12");

                        if (tipo_selezione == "Autodesk.Revit.DB.Part")
                            visualizza_messaggio_avviso_gruppo = true;
                        break;
                    }

                    ElementoCorrente = null;
                    // Comparison stops at the first mismatch; category and family values come from
                    // RRD_Revit.CalcCat and TrovaFamiglia.
                    foreach (ElementId id_element in Revit.UIDoc.Selection.GetElementIds())
                    {
                        ElementoCorrente = Revit.UIDoc.Document.GetElement(id_element);
                        if (tipo_selezione != ElementoCorrente.GetType().ToString())
                            errore = true;
                        if (cat_selezione != RRD_Revit.CalcCat(ElementoCorrente))
                            errore = true;
                        if (fam_selezione != RRD_Revit.TrovaFamiglia(cat, ElementoCorrente, "13"))
                            errore = true;
                        // Parts are never accepted in a multiple selection: a Part reference sets
                        // the error on the first element checked.
                        if (tipo_selezione == "Autodesk.Revit.DB.Part")
                        {
                            errore = true;
                            visualizza_messaggio_avviso_gruppo = true;
                        }

                        if (errore)
                            break;

                    }

                    // Any mismatch rejects the whole selection with message 1711.
                    if (errore)
                    {
                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(1711) + AvvisoMdi, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return false;
                    }
                }

                bool Multiple_test = false;
                string Testo_Multiple = "";
                string Id_Elemento_Multiplo = "";
                // Elements that already have a record are removed from a multiple selection: each
                // element id is looked up in the IdEnt field of TblCmpt.
                if (Revit.UIDoc.Selection.GetElementIds().Count > 1)
                {



                    if (errore == false && visualizza_messaggio_avviso_gruppo == false)
                    {
                        string Elemento_Analisi = "";
                        ICollection<Autodesk.Revit.DB.ElementId> Lista_App = new List<Autodesk.Revit.DB.ElementId>();
                        foreach (ElementId id_element in Revit.UIDoc.Selection.GetElementIds())
                        {
                            ElementoCorrente = Revit.UIDoc.Document.GetElement(id_element);
                            try
                            {
                                cat = RRD_Revit.CalcCat(ElementoCorrente);
                            }
                            catch
                            {
                                cat = "";
                            }
                            famiglia = RRD_Revit.TrovaFamiglia(cat, ElementoCorrente, "14");

                            Boolean Id_Gia_Utilizzato = false;

                            // Indexes 1 to MaxCmpt are scanned; a missing entry or a null IdEnt is
                            // caught or skipped and counts as an empty string.
                            for (long x = 1; x <= Dichiarazioni_Globali.MaxCmpt; x++)
                            {
                                Elemento_Analisi = "";
                                try
                                {
                                    if (Dichiarazioni_Globali.TblCmpt[x].IdEnt != null)
                                        Elemento_Analisi = Dichiarazioni_Globali.TblCmpt[x].IdEnt.Trim();
                                }
                                catch
                                {
                                }
                                // Matching ids are joined with " - " for the message below, for
                                // example "101 - 205".
                                if (Elemento_Analisi != "")
                                    if (Elemento_Analisi == ElementoCorrente.Id.ToString().Trim())
                                    {
                                        if (Testo_Multiple != "")
                                            Testo_Multiple = Testo_Multiple + " - " + Elemento_Analisi;
                                        else
                                            Testo_Multiple = Elemento_Analisi;

                                        Id_Gia_Utilizzato = true;
                                        // Pushing x past MaxCmpt ends the scan at the first match.
                                        x = Dichiarazioni_Globali.MaxCmpt + 1;
                                    }
                            }
                            // Ids not found are appended to Elenco_Id_Istanze_Multiple, which
                            // grows by one slot each time, and kept for the new selection.
                            if (Id_Gia_Utilizzato == false)
                            {
                                Array.Resize(ref Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple, Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple.Length + 1);
                                Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple[Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple.Length - 1] = ElementoCorrente.Id.ToString();

                                Lista_App.Add(id_element);

                            }


                        }
                        // The selection is replaced by the unused ids. For example, with walls
                        // 101, 102 and 103 selected and 102 already recorded, the selection
                        // becomes 101 and 103, and Testo_Multiple is "102".
                        Revit.UIDoc.Selection.SetElementIds(Lista_App);
                    }

                    // The user is told which ids were already used; if none are left the command
                    // ends with message 4840.
                    if (Testo_Multiple != "")
                    {
                        if (Revit.UIDoc.Selection.GetElementIds().Count == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(4840), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return false;
                        }

                        // The message for one remaining element omits the count; with more, the
                        // count and the shared category and family are added.
                        if (Revit.UIDoc.Selection.GetElementIds().Count == 1)
                        {
                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(4841)
                            + "\n\n\t\"" + cat + " - " + famiglia + "\"\n\n" +
                            Kernel_Lingua.cl.Str(4842) + " " + Testo_Multiple + "\n\n" +
                            Kernel_Lingua.cl.Str(4843),
                            Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            ;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(4841)
                            + "\n\n\t\"" + cat + " - " + famiglia + "\"\n\n" +
                            Kernel_Lingua.cl.Str(4842) + " " + Testo_Multiple + "\n\n" +
                            Kernel_Lingua.cl.Str(4844) + " " + Revit.UIDoc.Selection.GetElementIds().Count.ToString() + " " + Kernel_Lingua.cl.Str(4845) + " \"" + cat + " - " + famiglia + "\" " + Kernel_Lingua.cl.Str(4846),
                            Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }

                    // Multiple_test marks that more than one element is still selected, which
                    // later changes the dialog suffix.
                    if (Revit.UIDoc.Selection.GetElementIds().Count > 1)
                        Multiple_test = true;

                }
                if (Revit.UIDoc.Selection.GetElementIds().Count < 1)
                    return false;

                Autodesk.Revit.DB.ElementId id_parent = null;

                ElementoCorrente = null;
                // Only the last element of the selection is kept and passed to the nested-family
                // check.
                foreach (ElementId id_element in Revit.UIDoc.Selection.GetElementIds())
                {
                    ElementoCorrente = Revit.UIDoc.Document.GetElement(id_element);
                }
                // Selezione_Famiglie_Nidificate gets the element with mode "I" and returns either
                // the element's own id, another element's id or null.
                id_parent = Selezione_Famiglie_Nidificate(ElementoCorrente, "I");

                // When the element is nested, its parent is selected and measurement is redirected
                // to the family command with the loop flag reopened; a null parent (the choice was
                // cancelled) ends the command at the null test below.
                if (id_parent != null && id_parent != ElementoCorrente.Id)
                {
                    System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(4832), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                    ICollection<Autodesk.Revit.DB.ElementId> lst_dato_intervento_ini = new List<Autodesk.Revit.DB.ElementId>();
                    lst_dato_intervento_ini.Add(id_parent);
                    Revit.UIDoc.Selection.SetElementIds(lst_dato_intervento_ini);

                    Dichiarazioni_Globali.Loop_Misurazioni = false;
                    BIM_Misurazione_Per_Famiglie(revit);

                    return false;
                }

                if (id_parent == null)
                    return false;

                // A different id here replaces the selection with that element.
                if (id_parent != ElementoCorrente.Id)
                {
                    ICollection<Autodesk.Revit.DB.ElementId> lst_dato_intervento_ini = new List<Autodesk.Revit.DB.ElementId>();
                    lst_dato_intervento_ini.Add(id_parent);
                    Revit.UIDoc.Selection.SetElementIds(lst_dato_intervento_ini);
                }

                id_parent = null;

                ElementoCorrente = null;
                foreach (ElementId id_element in Revit.UIDoc.Selection.GetElementIds())
                {
                    ElementoCorrente = Revit.UIDoc.Document.GetElement(id_element);
                }
                // Second redirect step with the same contract: null ends the command, and a
                // different id replaces the selection.
                id_parent = Selezione_Isolamenti_E_Rivestimenti(ElementoCorrente, "I");

                if (id_parent == null)
                    return false;

                if (id_parent != ElementoCorrente.Id)
                {
                    ICollection<Autodesk.Revit.DB.ElementId> lst_dato_intervento_ini = new List<Autodesk.Revit.DB.ElementId>();
                    lst_dato_intervento_ini.Add(id_parent);
                    Revit.UIDoc.Selection.SetElementIds(lst_dato_intervento_ini);
                }

                string tipo_selezione1 = "";
                ElementoCorrente = null;

                // The class name of the last selected element is kept in tipo_selezione1 for the
                // type tests below.
                foreach (ElementId id_element in Revit.UIDoc.Selection.GetElementIds())
                {

                    try
                    {
                        ElementoCorrente = Revit.UIDoc.Document.GetElement(id_element);
                        tipo_selezione1 = ElementoCorrente.GetType().ToString();
                        // Camera elements are recognised by their category name in the listed
                        // localised forms and end the command with message 4831; elements without
                        // a category throw here and are ignored.
                        if (ElementoCorrente.Category.Name == "Kameras" || ElementoCorrente.Category.Name == "Caméras" || ElementoCorrente.Category.Name == "Cameras" || ElementoCorrente.Category.Name == "Cineprese" || ElementoCorrente.Category.Name == "Cámaras")
                        {
                            System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(4831), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    catch { }
                }

                // A linked Revit model cannot be measured directly; a fixed message explains how
                // to bind it as a group, and the command ends.
                if (tipo_selezione1 == "Autodesk.Revit.DB.RevitLinkInstance")
                {

                    System.Windows.Forms.MessageBox.Show("E' stato selezionato un collegamento (Link) a un file Revit Esterno (Revit o IFC)!" +
"\n\nPer poter gestire file collegati si consiglia di 'Associarli' al progetto corrente senza rimuoverne il collegamento." +
"\n\nSarà creato un 'Gruppo' e le singole entità presenti in esso saranno selezionabili e configurabili in Computi in Cloud 'Ciclando' con il tasto 'Tab' (Tabulazione)" +
"\n\nOperando in questo modo sarà semplice riattivare il collegamento al file Revit originale." +
"\n\nTutti gli elementi inclusi nel file Revit collegato saranno così riconosciuti e computati." +
"\n\nPer maggiori informazioni sulla computazione dei file Revit collegati vogliate gentilmente contattare SolraDex" +
"\n\n" + BIM.IO_BIM.Rif_Tel + " " + BIM.IO_BIM.Indirizzo_E_Mail + "\n\n" + BIM.IO_BIM.SitoInternet

                            , Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }


                // The transaction opened here is committed and disposed on every later exit except
                // the one after the unit conformity test.
                Autodesk.Revit.DB.Transaction TransazioneMater = new Autodesk.Revit.DB.Transaction(revit.Application.ActiveUIDocument.Document);
                TransazioneMater.Start("BIM_Misurazione_Per_Istanza");

                // Elements of the listed classes skip the global parameter check; every other
                // class goes through the wall, wall sweep or general branch below.
                if (tipo_selezione1 != "Autodesk.Revit.DB.Steel.SteelProxyElement" && tipo_selezione1 != "Autodesk.Revit.DB.IndependentTag" &&
                    tipo_selezione1 != "Autodesk.Revit.DB.Element" && tipo_selezione1 != "Autodesk.Revit.DB.ModelLine" && tipo_selezione1 != "Autodesk.Revit.DB.ModelArc" && tipo_selezione1 != "Autodesk.Revit.DB.ModelEllipse" &&
                    tipo_selezione1 != "Autodesk.Revit.DB.ModelNurbSpline" && tipo_selezione1 != "Autodesk.Revit.DB.DetailLine" && tipo_selezione1 != "Autodesk.Revit.DB.DetailArc" && tipo_selezione1 != "Autodesk.Revit.DB.DetailEllipse" &&
                    tipo_selezione1 != "Autodesk.Revit.DB.DetailNurbSpline" && tipo_selezione1 != "Autodesk.Revit.DB.Opening" && tipo_selezione1 != "Autodesk.Revit.DB.RevitLinkInstance" &&
                    tipo_selezione1 != "Autodesk.Revit.DB.Electrical.ElectricalSystem" && tipo_selezione1 != "Autodesk.Revit.DB.Architecture.MultistoryStairs" &&
                    tipo_selezione1 != "Autodesk.Revit.DB.Group" && tipo_selezione1 != "Autodesk.Revit.DB.FaceSplitter")
                {

                    if (tipo_selezione1 != "Autodesk.Revit.DB.Wall")
                    {
                        if (tipo_selezione1 != "Autodesk.Revit.DB.WallSweep")
                        {
                            // A failed global parameter check commits the empty transaction and
                            // ends the command.
                            if (VerificaParametriGlobali(revit) == false)
                            {
                                TransazioneMater.Commit();
                                TransazioneMater.Dispose();
                                return false;
                            }

                        }

                        else
                        {
                            // Wall sweeps named "scanalature" or "profils en creux", in lower
                            // case, end the command without a measurement.
                            if (((Autodesk.Revit.DB.WallSweep)ElementoCorrente).Name.ToLower() == "scanalature" || ((Autodesk.Revit.DB.WallSweep)ElementoCorrente).Name.ToLower() == "profils en creux")
                            {
                                TransazioneMater.Commit();
                                TransazioneMater.Dispose();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        string tipo;
                        // The wall type's kind is turned into text; stacked walls, matched by the
                        // listed strings, skip the global parameter check.
                        tipo = ((ElementoCorrente as Autodesk.Revit.DB.Wall).WallType.Kind.ToString());
                        if (tipo != "Stacked" && tipo != "Muri sovrapposti" && tipo != "Murs empilés" && tipo != "Geschichtete Wände" && tipo != "Muros apilados")
                        {

                            if (VerificaParametriGlobali(revit) == false)
                            {
                                TransazioneMater.Commit();
                                TransazioneMater.Dispose();
                                return false;
                            }
                        }
                    }
                }

                // The published selection is refreshed after the redirects, so it holds the ids
                // the dialog will work on.
                RRD_Revit.SelezioneAttiva = null;
                RRD_Revit.SelezioneAttiva = Revit.UIDoc.Selection.GetElementIds();

                // The database is read only while FCarDb is false; a failed read or an
                // incompatibility warning commits the transaction and ends the command.
                if (Dichiarazioni_Globali.FCarDb == false)
                {

                    if (RRD_Revit.LeggiDatabase_Revit("B") == false)
                    {
                        TransazioneMater.Commit();
                        TransazioneMater.Dispose();
                        return false;
                    }

                    if (Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile)
                    {
                        TransazioneMater.Commit();
                        TransazioneMater.Dispose();
                        return false;
                    }


                }

                suffisso = "";

                // Category and family for the dialog are derived from the selection; group, wall
                // sweep and Part branches stop after the first element, while the general branch
                // runs through them all, so the last element's values remain.
                foreach (ElementId id_element in Revit.UIDoc.Selection.GetElementIds())
                {

                    ElementoCorrente = Revit.UIDoc.Document.GetElement(id_element);

                    // The element id is the default dialog suffix, and it is replaced below when
                    // several elements are selected.
                    suffisso = ElementoCorrente.Id.ToString();
                    tipo_selezione1 = ElementoCorrente.GetType().ToString();

                    if (tipo_selezione1 == "Autodesk.Revit.DB.Group")
                    {
                        try
                        {
                            cat = ((Autodesk.Revit.DB.Group)ElementoCorrente).Category.Name.ToString();
                            famiglia = ((Autodesk.Revit.DB.Group)ElementoCorrente).Name;
                            // Each group name is warned about only once per session: names are
                            // stored between pipes, so after groups A and B the list reads
                            // "|A||B|", and a search for "|A|" cannot match a name such as "AB".
                            if (Dichiarazioni_Globali.ElencoGruppiConAvviso.Contains("|" + famiglia + "|") == false)
                            {
                                System.Windows.Forms.MessageBox.Show("E' stato selezionato un 'Gruppo' avente il nome di:\n\n" + famiglia +
                                    "\n\nEsso sarà gestito per 'Istanza'\n\nSi ricorda che alla necessità le singole entità presenti in esso saranno selezionabili e configurabili in Computi in Cloud 'Ciclando' con il tasto 'Tab' (Tabulazione)",
                                    Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                Dichiarazioni_Globali.ElencoGruppiConAvviso = Dichiarazioni_Globali.ElencoGruppiConAvviso + "|" + famiglia + "|";
                            }
                            break;
                        }
                        catch
                        {
                            // If a group's category or name cannot be read, the placeholder
                            // "Gruppo" is used for both and the next element is tried; when both
                            // still hold it after the loop, the method returns false.
                            famiglia = "Gruppo";
                            cat = "Gruppo";
                            continue;
                        }
                    }
                    // Openings use their category name as family and the fixed category
                    // "Aperture".
                    if (tipo_selezione1 == "Autodesk.Revit.DB.Opening")
                    {

                        famiglia = ElementoCorrente.Category.Name.ToString();
                        cat = "Aperture";
                    }
                    else
                        if (tipo_selezione1 == "Autodesk.Revit.DB.WallSweep")
                    {
                        try
                        {
                            try
                            {
                                cat = RRD_Revit.CalcCat(ElementoCorrente);
                            }
                            catch
                            {
                                cat = "";
                            }
                            // For wall sweeps an empty family falls back to the category name and
                            // an empty category to the sweep's name; any exception uses the fixed
                            // "Estrusioni muro" values.
                            famiglia = RRD_Revit.TrovaFamiglia(cat, ElementoCorrente, "15");
                            if (famiglia == "")
                                famiglia = ((Autodesk.Revit.DB.WallSweep)ElementoCorrente).Category.Name.ToString();
                            if (cat == "")
                                cat = ((Autodesk.Revit.DB.WallSweep)ElementoCorrente).Name;

                            break;
                        }
                        catch
                        {
                            famiglia = "Estrusioni muro";
                            cat = "Estrusioni muro";
                        }
                    }
                    else
                            if (tipo_selezione1 == "Autodesk.Revit.DB.Part")
                    {
                        try
                        {
                            try
                            {
                                cat = RRD_Revit.CalcCat(ElementoCorrente);
                            }
                            catch
                            {
                                cat = "";
                            }

                            // Parts use the same fallbacks in the opposite order of fields, with
                            // "Stratigrafia" as the fixed values on an exception.
                            famiglia = RRD_Revit.TrovaFamiglia(cat, ElementoCorrente, "16");
                            if (cat == "")
                                cat = ((Autodesk.Revit.DB.Part)ElementoCorrente).Category.Name.ToString();
                            if (famiglia == "")
                                famiglia = ((Autodesk.Revit.DB.Part)ElementoCorrente).Name;

                            break;
                        }
                        catch
                        {
                            famiglia = "Stratigrafia";
                            cat = "Stratigrafia";
                        }
                    }
                    else
                    {
                        // A category that cannot be computed becomes empty before the family
                        // lookup with code "17".
                        try
                        {
                            cat = RRD_Revit.CalcCat(ElementoCorrente);
                        }
                        catch
                        {
                            cat = "";
                        }
                        RRD.Revit = Revit;
                        famiglia = RRD_Revit.TrovaFamiglia(cat, ElementoCorrente, "17");
                    }
                }

                // A family equal to language string 546 followed by a colon is refused with
                // message 1716, after committing the transaction.
                if (famiglia.Trim().ToLower() == Kernel_Lingua.cl.Str(546).Trim().ToLower() + ":")
                {
                    System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(1716), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    TransazioneMater.Commit();
                    TransazioneMater.Dispose();
                    return false;
                }

                // Group categories in the listed languages are mapped to the single key "Gruppi di
                // modello", and an empty family takes the category.
                if (tipo_selezione1 == "Autodesk.Revit.DB.Group")
                {
                    if (cat == "Model Groups")
                        cat = "Gruppi di modello";
                    if (cat == "Grupos de modelo")
                        cat = "Gruppi di modello";
                    if (cat == "Modellgruppen")
                        cat = "Gruppi di modello";
                    if (cat == "Groupes de modèles")
                        cat = "Gruppi di modello";
                    if (cat != "" && famiglia == "")
                        famiglia = cat;
                }

                // The same localised names are mapped to "Aperture" for openings, again filling an
                // empty family from the category.
                if (tipo_selezione1 == "Autodesk.Revit.DB.Opening")
                {
                    if (cat == "Model Groups")
                        cat = "Aperture";
                    if (cat == "Grupos de modelo")
                        cat = "Aperture";
                    if (cat == "Modellgruppen")
                        cat = "Aperture";
                    if (cat == "Groupes de modèles")
                        cat = "Aperture";
                    if (cat != "" && famiglia == "")
                        famiglia = cat;
                }

                // With several elements the suffix becomes a text with the element count, for
                // example "… 3 …", instead of one id.
                if (Multiple_test)
                    suffisso = Kernel_Lingua.cl.Str(5077) + " " + Revit.UIDoc.Selection.GetElementIds().Count.ToString() + " " + Kernel_Lingua.cl.Str(5078);

                // Mode 'E' with the type index computed from the category, the suffix, the family,
                // false and the category.
                System.Windows.Forms.Form form1 = new KernelMisurazioni.Form_Misurazioni_Dcl('E', Dichiarazioni_Globali.CalcIdxTipo(cat), suffisso, famiglia, false, cat);
                // When the unit conformity test returns true the method returns false before the
                // dialog is shown.
                if (New_Test_Conformità_Unita())
                    return false;
                form1.ShowDialog();
                Ripristino_Unita();
                TransazioneMater.Commit();
                TransazioneMater.Dispose();
                // When the dialog reopened the loop flag, the user is asked to pick a further
                // element; a cancelled pick is swallowed.
                if (Dichiarazioni_Globali.Loop_Misurazioni == false)
                {
                    // The selection is first replaced by a list holding only InvalidElementId, so
                    // the earlier elements are no longer selected when the next pass starts.
                    Autodesk.Revit.DB.ElementId id_mancante = Autodesk.Revit.DB.ElementId.InvalidElementId;

                    ICollection<Autodesk.Revit.DB.ElementId> lst_dato_intervento_ini = new List<Autodesk.Revit.DB.ElementId>();
                    lst_dato_intervento_ini.Add(id_mancante);
                    Revit.UIDoc.Selection.SetElementIds(lst_dato_intervento_ini);

                    try
                    {
                        Autodesk.Revit.DB.Element picked_elem_dst = Revit.Doc.GetElement(Revit.UIDoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, "Selezionare un ulteriore elemento da configurare per 'Istanza' in Computi in Cloud"));
                        if (picked_elem_dst != null)
                        {
                            ICollection<Autodesk.Revit.DB.ElementId> lst_dato_intervento_ini1 = new List<Autodesk.Revit.DB.ElementId>();
                            lst_dato_intervento_ini1.Add(picked_elem_dst.Id);
                            Revit.UIDoc.Selection.SetElementIds(lst_dato_intervento_ini1);
                        }

                    }
                    catch { }

                }

            }
            // The placeholder pair set when a group could not be read turns the result into false.
            if ((famiglia == "Gruppo" & cat == "Gruppo"))
                return false;


            return true;
        }


        /// <summary>
        /// Opens or closes the output for the given window handle, passing a fixed output-target
        /// name.
        /// </summary>
        public static void BIM_Avvia_Chiudi_Output(int Hwnd_BIM)
        {
            if (Verifica_Project_Editor() == false)
                return;

            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            Func_Avvia_Chiudi_Output(Hwnd_BIM, "PriMus");
        }
        /// <summary>
        /// Starts the spreadsheet application for the given window handle after the editor check;
        /// no language load is done.
        /// </summary>
        public static void BIM_Avvia_Excel(int Hwnd_BIM)
        {
            if (Verifica_Project_Editor() == false)
                return;

            Avvia_Office(Hwnd_BIM, "Excel", "Microsoft Excel");
        }
        /// <summary>
        /// Same as the spreadsheet command, passing the word-processor process and display names.
        /// </summary>
        public static void BIM_Avvia_Word(int Hwnd_BIM)
        {
            if (Verifica_Project_Editor() == false)
                return;

            Avvia_Office(Hwnd_BIM, "WinWord", "Microsoft Word");
        }

        /// <summary>
        /// Shows the element view after the editor check and the language load.
        /// </summary>
        public static void BIM_Show_Elementi()
        {
            if (Verifica_Project_Editor() == false)
                return;

            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();

            Func_Show_Elementi();
        }
    }
}
