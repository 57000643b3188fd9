/*
 * Holds shared static context and helpers for the main form. It stores the objects commands share
 * and recreates the general-data form on demand. It checks that the project has the shared
 * parameters and imports them from a template matched to the host version when they are missing.
 * It also lets the user choose between an element and its nested, insulation or lining elements,
 * flattens group and multistorey stair members, starts Office programs on a file, and handles the
 * form's buttons and closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using KernelDichiarazioni;

namespace KernelMain
{
    public partial class Form_Main
    {
        // Contesto condiviso dai comandi: Revit e rrd sono assegnati da RRD.AggiornaContesto.
        public static Rvt Revit = new Rvt();
        public static RRD rrd = new RRD();

        /// <summary>
        /// This field is static and shared by all commands, and nothing in this code assigns it.
        /// </summary>
        public static KernelElEntExp.Form_ElEntExp FElEnt;

        private static KernelDG.Form_Dati_Generali fdg;
        /// <summary>
        /// A disposed instance is replaced, so callers always get a usable form even after the user
        /// has closed the previous one.
        /// </summary>
        public static KernelDG.Form_Dati_Generali FDG { get { if (fdg == null || fdg.IsDisposed) { fdg = new KernelDG.Form_Dati_Generali(); } return fdg; } }

        public static string AvvisoMdi = "";
        public static int QtaGestiteInVisualizzaNascondi = 0;
        public static string Parametro_Edificio = "";
        public static string Parametro_Piano = "";

        // Nella copia dei parametri condivisi i tipi già presenti nel progetto restano quelli del progetto.
        public class CustomCopyHandler : IDuplicateTypeNamesHandler
        {
            public DuplicateTypeAction OnDuplicateTypeNamesFound(DuplicateTypeNamesHandlerArgs args)
            {
                return DuplicateTypeAction.UseDestinationTypes;
            }
        }

        // I parametri condivisi ("globali") di Computi in Cloud: se il progetto non ha ancora il primo (01A - Tipo A) li importa
        // dal modello .rte della versione dell'host, come la "popolazione" di Form_Utility_RRF; false se non è possibile.
        public static bool VerificaParametriGlobali(ExternalCommandData revit)
        {
            Document Doc = revit.Application.ActiveUIDocument.Document;
            // One known shared parameter stands for the whole set: if it is present, the project
            // counts as ready and nothing is imported.
            if (SharedParameterElement.Lookup(Doc, new Guid("0aff7c00-4a85-41fc-bb14-512d04838d71")) != null) { return true; }
            // VersionNumber is the host version as text, and Convert.ToInt32 throws if that text
            // is not numeric.
            int Versione = Convert.ToInt32(revit.Application.Application.VersionNumber);
            // Versions newer than 2026 get a message and no import.
            if (Versione > 2026)
            {
                MessageBox.Show("Computi in Cloud " + Kernel_Lingua.cl.Str(164) + Versione + ")" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(165), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Versions before 2018 use the 2018 template through Math.Max, e.g. 2016 gives "...
            // Ver 2018.rte".
            string FileRte = Dichiarazioni_Globali.Prg_Path + "Parametri condivisi\\Computi in Cloud - Modello parametri - Ver " + Math.Max(Versione, 2018) + ".rte";
            if (!System.IO.File.Exists(FileRte))
            {
                MessageBox.Show("Err. n° 327" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(166) + Environment.NewLine + Environment.NewLine + FileRte + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(167), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // A failed import also returns false, with the template path in the message. Only a
            // successful import or an already present parameter returns true.
            if (!Importa_Parametri(revit, FileRte, Doc, false))
            {
                MessageBox.Show("Err. n° 328" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(168) + Environment.NewLine + Environment.NewLine + FileRte + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(169), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        // Restituisce l'entità da gestire (la selezionata o una sua famiglia nidificata), null se annullato.
        public static ElementId Selezione_Famiglie_Nidificate(Element Elemento, string Tipo)
        {
            if (Elemento == null) { return null; }
            List<ElementId> Ids = new List<ElementId>();
            // Only family instances add subcomponents. Any other element leaves the list empty and
            // comes back directly, without a dialog.
            if (Elemento is FamilyInstance) { Ids.AddRange(((FamilyInstance)Elemento).GetSubComponentIds()); }
            return Scelta_Elemento_Collegato(Elemento, Ids);
        }

        // Come sopra per gli isolamenti e i rivestimenti di tubazioni e condotte.
        public static ElementId Selezione_Isolamenti_E_Rivestimenti(Element Elemento, string Tipo)
        {
            if (Elemento == null) { return null; }
            List<ElementId> Ids = new List<ElementId>();
            // Insulation and lining ids are collected together, so both kinds appear in one choice
            // list.
            Ids.AddRange(InsulationLiningBase.GetInsulationIds(Elemento.Document, Elemento.Id));
            Ids.AddRange(InsulationLiningBase.GetLiningIds(Elemento.Document, Elemento.Id));
            return Scelta_Elemento_Collegato(Elemento, Ids);
        }

        private static ElementId Scelta_Elemento_Collegato(Element Elemento, List<ElementId> Ids)
        {
            // With nothing related, the element itself is returned without showing the dialog.
            if (Ids.Count == 0) { return Elemento.Id; }
            // The element is inserted first so row indices match list indices and row 0 is always
            // the element itself, e.g. with two subcomponents, row 2 returns the second one.
            Ids.Insert(0, Elemento.Id);
            Kernel.Form_Selezione_Famiglie_Nidificate FSel = new Kernel.Form_Selezione_Famiglie_Nidificate();
            foreach (ElementId Id in Ids)
            {
                Element E = Elemento.Document.GetElement(Id);
                ElementType T = E.Document.GetElement(E.GetTypeId()) as ElementType;
                // A missing category or type gives an empty cell, and without a type the element's
                // own name is shown.
                FSel.Lista_Elementi.Rows.Add(E.Category == null ? "" : E.Category.Name, T == null ? "" : T.FamilyName, T == null ? E.Name : T.Name, Id.IntegerValue.ToString());
            }
            // Cancelling, or closing with no current row, returns null, which both selection
            // methods pass on to their callers.
            if (FSel.ShowDialog() != DialogResult.OK || FSel.Lista_Elementi.CurrentRow == null) { return null; }
            // Looking up Ids by row index relies on the grid rows staying in insertion order.
            ElementId Scelto = Ids[FSel.Lista_Elementi.CurrentRow.Index];
            FSel.Dispose();
            return Scelto;
        }

        public static List<Element> GetMembersRecursive(Document Doc, Group Gruppo, List<Element> Elementi)
        {
            // Nested groups are expanded depth-first, so only leaf members are added, never the
            // groups themselves. They go into the caller's list, which is also the return value.
            foreach (ElementId Id in Gruppo.GetMemberIds())
            {
                Element E = Doc.GetElement(Id);
                if (E is Group) { GetMembersRecursive(Doc, (Group)E, Elementi); } else { Elementi.Add(E); }
            }
            return Elementi;
        }

        public static List<Element> GetMembersRecursiveStair(Document Doc, Autodesk.Revit.DB.Architecture.MultistoryStairs Scala, List<Element> Elementi)
        {
            // Every stair of the multistorey stair is added to the given list without descending
            // further.
            foreach (ElementId Id in Scala.GetAllStairsIds()) { Elementi.Add(Doc.GetElement(Id)); }
            return Elementi;
        }

        // Avvia il programma Office sul file; IntPtr.Zero se non parte.
        public static IntPtr Esegui_Office(string Nome_File, string Nome_Processo_Office, string Applicazione_Office)
        {
            try
            {
                // The file name is quoted so a path with spaces stays one argument.
                System.Diagnostics.Process P = System.Diagnostics.Process.Start(Nome_Processo_Office, "\"" + Nome_File + "\"");
                // Process.Start can return null when no new process is started, and that case also
                // gives IntPtr.Zero.
                return P == null ? IntPtr.Zero : P.Handle;
            }
            catch (Exception ex)
            {
                // Start failures are shown with the exception text instead of being thrown.
                MessageBox.Show(Applicazione_Office + "\n\n" + ex.Message, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return IntPtr.Zero;
            }
        }

        private void Btn_Quick_Computo_Click(object sender, EventArgs e)
        {
            // The notice only informs the user: BIM_Esporta_Misurazioni_Desktop runs whether or
            // not Qucik_Computo is set.
            if (!Dichiarazioni_Globali.Qucik_Computo)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(4830), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            BIM_Esporta_Misurazioni_Desktop();
        }

        private void Btn_Chiudi_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_Avvia_Excel_Click(object sender, EventArgs e)
        {
            BIM_Avvia_Excel(-1);
        }

        private void Btn_Avvia_Word_Click(object sender, EventArgs e)
        {
            BIM_Avvia_Word(-1);
        }

        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When Func_Chiudi_Civil(true) returns false, the close is cancelled and the form
            // stays open.
            if (!Func_Chiudi_Civil(true)) { e.Cancel = true; }
        }
    }

    public static class strText_Lingua
    {
        /// <summary>
        /// Removes only leading whitespace, and a null Testo throws NullReferenceException.
        /// </summary>
        public static string Net501_StrLTrim(string Testo)
        {
            return Testo.TrimStart();
        }
    }
}
