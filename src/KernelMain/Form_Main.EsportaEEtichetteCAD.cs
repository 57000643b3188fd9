/*
 * Runs an export of measured quantities from the active AutoCAD drawing, plus helpers for
 * selection, label cleanup, text style and layer setup, finding an entity by handle, and opening
 * or closing the estimating output for the Revit host. Func_Esporta_Misurazioni first checks the
 * project editor and the project and estimate file paths, reloads preferences, and obtains a
 * selection. It loads the database only when FCarDb is false, then sets up the Form_Sel_Cmpt
 * dialog from the TblFrm rows and the export mode letter. After the dialog it runs Form_ElEntExp
 * either as a modal window or hidden, depending on the "ER" preference. Shared state lives in
 * Dichiarazioni_Globali and in the RRD_Civil and RRD_Revit fields, chiefly Selection, FCarDb,
 * Qta_Show, FPriM and the mode read through GetModEsp and set through SetModEsp.
 */
using System;

using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace KernelMain {

    public partial class Form_Main : System.Windows.Forms.Form {

        // ************************************************************************************
        // Ex _VISION con Frazione
        // ************************************************************************************

        public static void Func_Esporta_Misurazioni(int Hwnd_BIM, string Modalità) {
            // Modalità P:Interfaccia U:Silenzioso (Quick Computo)

            if (!Verifica_Project_Editor()) {
                // A failed project editor check ends the export before any global flag or handle
                // is changed.
                return;
            }
            //*******************************************************************
            if (Modalità == "Interfaccia") {
                // Only the exact string "Interfaccia" clears Qucik_Computo; any other value,
                // including null or the silent mode text, sets it.
                KernelDichiarazioni.Dichiarazioni_Globali.Qucik_Computo = false;
            } else {
                KernelDichiarazioni.Dichiarazioni_Globali.Qucik_Computo = true;
            }
            // The host window handle is kept in a global so that later code in the run can reach
            // it without taking a parameter.
            KernelDichiarazioni.Dichiarazioni_Globali.HAutoCAD = Hwnd_BIM;
            // Test Stato Files
            if (KernelDichiarazioni.RRD.GetFileProgetto().Length < 1) {
                // An empty project file path stops the run before the program path and preferences
                // are loaded; the estimate file check below stops it the same way.
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(178), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (KernelDichiarazioni.RRD.GetFileComputo().Length < 1) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(179), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // The program path is refreshed and preferences are reloaded on every call, before any
            // selection or database step.
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(true);//Aggiornato per Kernel Punt

            // Select object
            Autodesk.AutoCAD.ApplicationServices.Document aDoc = AcadApp.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor ed = aDoc.Editor;

            // When Anteprima is set, no prompt is shown and the selection already stored in
            // RRD_Civil.Selection is reused; the count checks below then run against that stored
            // result.
            if ((!KernelDichiarazioni.Dichiarazioni_Globali.Anteprima)) {
                PromptSelectionOptions prsSel = new PromptSelectionOptions();
                // With SingleOnly false the prompt keeps collecting picks until the user ends it,
                // and with SinglePickInSpace false a single click in empty space does not end the
                // selection.
                prsSel.SingleOnly = false;
                prsSel.SinglePickInSpace = false;
                prsSel.MessageForAdding = Environment.NewLine
                    + Environment.NewLine
                    + Kernel_Lingua.cl.Str(185);

                // The result goes into the shared RRD_Civil.Selection field rather than a local,
                // so it outlives this call and is the one the Anteprima path reuses.
                KernelDichiarazioni.RRD_Civil.Selection = ed.GetSelection(prsSel);

                // Cancel or an empty response gives a status other than OK, so the run stops with
                // an error box.
                if (KernelDichiarazioni.RRD_Civil.Selection.Status != PromptStatus.OK) {
                    System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(186), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }
            // Test selezione se eseguito Vuoto
            if (KernelDichiarazioni.RRD_Civil.Selection.Value.Count < 1) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(186), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            //***************************************************************
            if (!KernelDichiarazioni.Dichiarazioni_Globali.FCarDb) {
                // Legge Database Solo se non precaricato per preseltavioni
                if (!KernelDichiarazioni.RRD_Civil.LeggiDatabase_Civil()) {
                    return;
                }
                // Even after a successful read, a set Avviso_RRF_Non_Compatibile flag ends the run
                // without another message.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile) {
                    return;
                }
            }
            // Controllo OK Landxm AT Tassello Superato

            if (KernelDichiarazioni.RRD_Civil.Selection.Value.GetObjectIds().Length < 1) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(186), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // +++++++++++++++++++++++++++++++++
            //***************************************************************
            // Forzatura Viste 
            // +++++++++++++++++++++++++++++++++

            KernelSelezione.Form_Sel_Cmpt fScv = new KernelSelezione.Form_Sel_Cmpt();
            System.Windows.Forms.Form f = new Kernel.Form_Progress_Bar();

            // The as cast leaves pb null when the first control of the progress form is not a
            // ProgressBar.
            System.Windows.Forms.ProgressBar pb = (f.Controls[0] as System.Windows.Forms.ProgressBar);

            // Esegue Visualizzazioni
            string sWBS = "";
            int i = 0;
            // The WBS checkbox starts disabled and unchecked, and only a qualifying TblFrm row in
            // the loop below can turn it on; nothing in the loop turns it off again.
            fScv.Chk_WBS.Enabled = false;
            fScv.Chk_WBS.Checked = false;
            fScv.Chk_Filtro_MEP.Checked = false;

            string Query_NomeFrm = "";
            // The bound is inclusive, so rows 0 to MaxFrm are visited and TblFrm must hold at
            // least MaxFrm + 1 entries.
            for (long t = 0; t <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm; t++) {

                // An exception in one row, such as a null Fase reaching Trim, is reported with
                // that row's NomeFrm and the loop goes on to the next row.
                try {
                    // Skip row senza codice

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[t].NomeFrm != null) {
                        Query_NomeFrm = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[t].NomeFrm;

                        if (Query_NomeFrm != "") {
                            KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[t].NomeFrm.IndexOf("$$I_MEP$");
                        }
                        sWBS = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[t].Fase.Trim();
                        if (sWBS != "") {
                            // Only phases that start with C or D are parsed for a WBS value; all
                            // others are ignored.
                            if (sWBS.Substring(0, 1) == "C" || sWBS.Substring(0, 1) == "D") {

                                // Carica WBS se presente
                                sWBS = sWBS.Trim().Substring(1); // Togle C
                                // Example: Fase "C$a$b$c$d" becomes "$a$b$c$d", then "a$b$c$d",
                                // then "b$c$d", then "c$d", and finally "d". The value checked is
                                // the text after the fourth $, and a missing $ at any step stops
                                // the parse.
                                if (sWBS != "" && sWBS.Substring(0, 1) == "$") {
                                    sWBS = sWBS.Substring(1); // Togle primo $
                                    i = sWBS.IndexOf("$");
                                    if (i > -1) {
                                        sWBS = sWBS.Substring(i + 1);
                                        i = sWBS.IndexOf("$");
                                        if (i > -1) {
                                            sWBS.Substring(0, i);
                                            sWBS = sWBS.Substring(i + 1);
                                            i = sWBS.IndexOf("$");
                                            if (i > -1) {
                                                sWBS = sWBS.Substring(i + 1);
                                                // The comparison ignores case through ToUpper on
                                                // both sides, and an empty remainder never
                                                // qualifies.
                                                if (sWBS != "" && sWBS.ToUpper() != Kernel_Lingua.cl.Str(1156).ToUpper()) {
                                                    // Attiva checkbox WBS se Att
                                                    fScv.Chk_WBS.Enabled = true;
                                                    // The box is enabled for any qualifying row, but it
                                                    // is pre-checked only when ArchVISION_RP_Pro is set.
                                                    if (KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro) {
                                                        fScv.Chk_WBS.Checked = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                } catch (System.Exception Error_Loop_Visual) {
                    System.Windows.Forms.MessageBox.Show("Err. n° 713 " + Kernel_Lingua.cl.Str(187) + Environment.NewLine + Environment.NewLine +
                        Kernel_Lingua.cl.Str(206) + " " + KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[t].NomeFrm
                         + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(157) + Environment.NewLine + Environment.NewLine + Error_Loop_Visual.ToString(), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // Abilita Aggiorna o Sostituisci

            KernelElEntExp.Form_ElEntExp.FunzioneInterrotta = false;
            // Verifica Privilegiati
            bool PrimMus = false;

            // When TipoPrimus is false, both radio buttons stay free for the user. When it is
            // true, both are disabled, rB_Sostituisci is forced on, and the mode is set to "C".
            if (!KernelDichiarazioni.Dichiarazioni_Globali.TipoPrimus) {
                PrimMus = true;
                fScv.rB_Aggiorna.Enabled = true;
                fScv.rB_Sostituisci.Enabled = true;

            } else {
                // NO Primus
                fScv.rB_Aggiorna.Enabled = false;
                fScv.rB_Sostituisci.Enabled = false;
                fScv.rB_Sostituisci.Checked = true;
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("C");
            }
            // Carica Parametri

            if (PrimMus) {
                // The radio button follows the stored mode letter. With a letter other than "A" or
                // "C", neither button is set here and both keep their designer state.
                if (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp() == "A") {
                    fScv.rB_Aggiorna.Checked = true;
                }
                if (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp() == "C") {
                    fScv.rB_Sostituisci.Checked = true;
                }
            } else {
                // This branch runs only when TipoPrimus is true, and it resets the mode to "C", so
                // only rB_Sostituisci ends up checked.
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("C");
                if (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp() == "A") {
                    fScv.rB_Aggiorna.Checked = true;
                }
                if (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp() == "C") {
                    fScv.rB_Sostituisci.Checked = true;
                }
            }
            // Verifica se Primus Disponibili DCF o Exchange Record XPWE o XML 
            bool PrimExRe = false;
            if (!KernelDichiarazioni.Dichiarazioni_Globali.TipoPrimus) {
                // The path is lowercased and each "dwg" in it is replaced, so "C:\Work\Site.DWG"
                // is tested as "c:\work\site.Dcf"; the Xpwe and Xml checks build their paths the
                // same way.
                if (System.IO.File.Exists(KernelDichiarazioni.RRD.GetFileProgetto().ToLower().Replace("dwg", "Dcf"))) {
                    PrimExRe = true;
                }
                if (System.IO.File.Exists(KernelDichiarazioni.RRD.GetFileProgetto().ToLower().Replace("dwg", "Xpwe"))) {
                    PrimExRe = true;
                }
                if (System.IO.File.Exists(KernelDichiarazioni.RRD.GetFileProgetto().ToLower().Replace("dwg", "Xml"))) {
                    PrimExRe = true;
                }
                // When none of the three companion files exists, the mode is forced to "C" even
                // though the radio buttons above were set from the earlier mode.
                if (!PrimExRe) {
                    KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("C");
                }
            }
            fScv.TopMost = true;
            // The dialog's outcome is not taken from DialogResult; it is read back through
            // FunzioneInterrotta and the mode letter.
            fScv.ShowDialog();
            // An interrupted dialog is turned into mode "U" so that the single check below handles
            // both ways of leaving.
            if (KernelElEntExp.Form_ElEntExp.FunzioneInterrotta) {
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("U");
            }
            // Mode "U" ends the export. The flag is cleared and the mode is reset to "A" first, so
            // the next call does not start in the stopped state.
            if (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp() == "U") {
                KernelElEntExp.Form_ElEntExp.FunzioneInterrotta = false;
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("A");
                return;
            }
            //
            // + + + + + + + + + + + + + + + + + + + + + + + + + + + + + + + + + + + 
            KernelElEntExp.Form_ElEntExp FEEE = new KernelElEntExp.Form_ElEntExp();
            //***************************************************************

            // Aggiornato con tabella
            // +++++++++++++++++++++++++
            // DA TABELLA PER CODICI COMUNI ************ DA TABELLA PER CODICI COMUNI ************ DA TABELLA PER CODICI COMUNI  
            // Forza Conformità Unità al primo giro 
            // +++++++++++++++++++++++++
            if (New_Test_Conformità_Unita()) {
                return;
            }
            //***************************************************************

            if (KernelDichiarazioni.RRD.GetPref("ER")) {
                // CaricaForm receives a host label, the progress form and its bar. A false result
                // skips straight to the final Ripristino_Unita call.
                if (FEEE.CaricaForm("Civil 3D", f, pb)) {
                    // Doppio Test Elementi 
                    if (FEEE.GridElenco.Rows.Count < 1) {//Centrare se non sono trovati elementi
                        // The " 188)" and " 189)" suffixes tell the two branches apart in the
                        // otherwise identical warning.
                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(188) + " 188)", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        Ripristino_Unita();
                        return;
                    }
                    FEEE.TopMost = true;
                    FEEE.ShowDialog();
                    // Grid cleanup runs after the modal window closes, and any exception from it
                    // is swallowed so that Ripristino_Unita is still reached.
                    try {
                        FElEnt.GridElenco.DataSource = null;
                        FElEnt.GridElenco.Rows.Clear();
                        FElEnt.GridElenco.Dispose();
                    } catch {
                    }
                }
            } else {
                if (FEEE.CaricaForm("Civil 3D", f, pb)) {
                    // Doppio Test Elementi 
                    if (FEEE.GridElenco.Rows.Count < 1) {//Centrare se non sono trovati elementi
                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(188) + " 189)", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        Ripristino_Unita();
                        return;
                    }
                    // Show sets Visible to true, so Visible is cleared again afterwards to keep
                    // the form hidden while GeneraFileDiComputo runs with the progress form.
                    FEEE.Visible = false;
                    FEEE.Show();
                    FEEE.Visible = false;
                    FEEE.GeneraFileDiComputo(f);
                    try {
                        FElEnt.GridElenco.DataSource = null;
                        FElEnt.GridElenco.Rows.Clear();
                        FElEnt.GridElenco.Dispose();
                    } catch {
                    }
                }
            }

            // Restores the state that New_Test_Conformità_Unita set up on the path that reached
            // the export form.
            Ripristino_Unita();
            //
        }

        // Selezione AutoCAD
        // ++++++++++++++++++++++++++++++++++++++++++++++
        public static bool Selez_AutoCAD() {
            // Selezione Oggetti
            Autodesk.AutoCAD.ApplicationServices.Document aDoc = AcadApp.DocumentManager.MdiActiveDocument;
            // Uses the same multi-pick options as the export prompt, with a different prompt text.
            Autodesk.AutoCAD.EditorInput.PromptSelectionOptions prsSel = new Autodesk.AutoCAD.EditorInput.PromptSelectionOptions();
            prsSel.SingleOnly = false;
            prsSel.SinglePickInSpace = false;
            prsSel.MessageForAdding = Environment.NewLine
                    + Environment.NewLine
                    + Kernel_Lingua.cl.Str(207);

            // Overwrites the shared RRD_Civil.Selection, so an earlier selection kept for the
            // Anteprima path is replaced.
            KernelDichiarazioni.RRD_Civil.Selection = aDoc.Editor.GetSelection(prsSel);

            // False covers cancel, an empty response, an empty selection, and database failure;
            // callers only see the bool.
            if (KernelDichiarazioni.RRD_Civil.Selection.Status != PromptStatus.OK) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(186), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;// None & Cancel
            }
            int RtQuantity = KernelDichiarazioni.RRD_Civil.Selection.Value.Count;
            //***************************************************************

            if (RtQuantity < 1) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(186), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            // The database is loaded only when FCarDb is false, as in the export path.
            if (!KernelDichiarazioni.Dichiarazioni_Globali.FCarDb) {
                // Legge Database Solo se non precaricato per preseltavioni
                if (!KernelDichiarazioni.RRD_Civil.LeggiDatabase_Civil()) {
                    return false;
                }
                if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile) {
                    return false;
                }

            }

            // Qta_Show and Scelta_Show are updated only on success, so a failed selection leaves
            // their earlier values in place.
            KernelDichiarazioni.Dichiarazioni_Globali.Qta_Show = RtQuantity;
            KernelDichiarazioni.Dichiarazioni_Globali.Scelta_Show = "";
            return true;
        }

        // ********************
        public static bool Selez_Revit() {
            KernelDichiarazioni.RRD.Revit = Revit;
            rrd.SetPathFileName("F");
            // A FileName equal to Progetto_Vuoto means no real project is open, so the method
            // returns false after an information box.
            if (Revit.FileName == KernelDichiarazioni.Dichiarazioni_Globali.Progetto_Vuoto) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(1710) + AvvisoMdi, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            // The active selection field is cleared and Qta_Show is taken from the current
            // document selection before the database step, so the count stays updated even if the
            // read below fails.
            KernelDichiarazioni.RRD_Revit.SelezioneAttiva = null;
            KernelDichiarazioni.Dichiarazioni_Globali.Qta_Show = Revit.UIDoc.Selection.GetElementIds().Count;
            if (!KernelDichiarazioni.Dichiarazioni_Globali.FCarDb) {
                // Legge Database Solo se non precaricato per preseltavioni
                if (!KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("G")) {
                    return false;
                }
                if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile) {
                    return false;
                }

            }
            return true;
        }
        // Cancellazione Highlight AutoCad***************************************************
        /// <summary>
        /// Solo per AutoCAD
        /// </summary>
        public static void CancellaEtichette(Boolean Messaggio) {
            // Erases every MTEXT entity on the configured layer in the whole drawing without
            // prompting the user; Messaggio only controls whether result boxes are shown.
            Autodesk.AutoCAD.ApplicationServices.Document aDoc = AcadApp.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor ed = aDoc.Editor;

            // Selezione Interattiva
            // Tipi di selezione

            TypedValue[] filList = new TypedValue[] { 
                 new TypedValue(0, "MTEXT"), 
                 new TypedValue(8, KernelDichiarazioni.RRD.GetLayerAucad())};
            // DXF group code 0 matches the entity type and code 8 matches the layer name, so both
            // conditions must hold for an entity to be selected.
            SelectionFilter filter = new SelectionFilter(filList);
            PromptSelectionResult selRes = ed.SelectAll(filter);

            // A status other than OK, as when nothing matches the filter, returns with an optional
            // error box and erases nothing.
            if (selRes.Status != PromptStatus.OK) {
                if (Messaggio) {
                    System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(196), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                return;
            } else {

                ObjectId[] idArray = selRes.Value.GetObjectIds();
                Transaction tr = null;
                int quantity = selRes.Value.Count;
                // Each entity is opened for write and erased in its own transaction, and each one
                // is committed separately.
                for (int j = 0; j < quantity; j++) {
                    tr = aDoc.TransactionManager.StartTransaction();
                    using (tr) {
                        (tr.GetObject(idArray[j], OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.Entity).Erase(true);
                        tr.Commit();
                    }
                }
                // Regen redraws the view so the erased labels disappear from the screen.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Regen();
                if (Messaggio) {
                    // The reported count is the number of selected entities, read before the erase
                    // loop.
                    System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(197) + " " + quantity.ToString() + " " + Kernel_Lingua.cl.Str(198), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Solo per AutoCAD
        /// </summary>

        public static void CreaStileTesto() {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // The transaction and the document lock are both disposed at the end of the using
            // block.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
            using (doc.LockDocument()) {
                Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(doc.Database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.TextStyleTable TepTab = tr.GetObject(doc.Database.TextStyleTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.TextStyleTable;
                // The same trimmed style name is used for the lookup and for the new record, so a
                // later call finds the style and does not add it twice.
                if (!TepTab.Has(strText_Lingua.Net501_StrLTrim(KernelDichiarazioni.RRD.GetAucadTeStyle()))) {
                    // The table was opened for read, so it must be upgraded before Add.
                    TepTab.UpgradeOpen();
                    Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord ttr = new Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord();
                    // The font file name is stored wrapped in double quotes.
                    ttr.FileName = "\"" + KernelDichiarazioni.RRD.GetAucadTeFile() + "\"";
                    ttr.Name = strText_Lingua.Net501_StrLTrim(KernelDichiarazioni.RRD.GetAucadTeStyle());
                    TepTab.Add(ttr);
                    // Registering the new record with the transaction lets the commit below write
                    // it to the drawing.
                    tr.AddNewlyCreatedDBObject(ttr, true);
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Dal 2023 non più attivo , Non ci sono più Layer su AutoCAD
        /// </summary>
        public static void CreaLayer() {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
            Autodesk.AutoCAD.EditorInput.Editor ed = doc.Editor;

            Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction();
            using (tr) {
                Autodesk.AutoCAD.DatabaseServices.LayerTable lyrTbl =
                    (Autodesk.AutoCAD.DatabaseServices.LayerTable)tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                Autodesk.AutoCAD.DatabaseServices.LayerTableRecord lyrTblRec;
                // A new record is built on every call, but it is only added when no layer with
                // that name exists.
                lyrTblRec = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();

                if (!lyrTbl.Has(KernelDichiarazioni.RRD.GetLayerAucad())) {
                    lyrTblRec.Name = KernelDichiarazioni.RRD.GetLayerAucad();
                    // The layer gets AutoCAD Color Index 2.
                    lyrTblRec.Color = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 2);
                    lyrTbl.UpgradeOpen();
                    lyrTbl.Add(lyrTblRec);
                    tr.AddNewlyCreatedDBObject(lyrTblRec, true);
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Forza Zoom su highlight
        /// </summary>
        public static void CercaEtichetta(string Id) {
            Autodesk.AutoCAD.ApplicationServices.Document aDoc = AcadApp.DocumentManager.MdiActiveDocument;
            bool Segnalato = false;
            long i = 0;
            long conta = 0;
            Autodesk.AutoCAD.DatabaseServices.Entity ent = null;
            Autodesk.AutoCAD.DatabaseServices.Transaction tr = null;

            Autodesk.AutoCAD.DatabaseServices.Database acCurDb;
            acCurDb = AcadApp.DocumentManager.MdiActiveDocument.Database;
            // SelectAll is called without a filter, so every returned entity is a candidate for
            // the handle match.
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult selRes = aDoc.Editor.SelectAll();

            if ((selRes.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK)) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(189), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.ObjectId[] idArray = selRes.Value.GetObjectIds();
            Autodesk.AutoCAD.DatabaseServices.Extents3d BoundBoxRif = new Autodesk.AutoCAD.DatabaseServices.Extents3d();
            if (idArray.Length < 1) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(189), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            // Both empty checks only show a box and do not return; with conta at 0 the loop is
            // skipped and the not-found box follows.
            conta = selRes.Value.Count;
            if ((conta < 1)) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(189), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            while (i < conta) {
                // Each entity is read in its own transaction until a match is found.
                tr = aDoc.TransactionManager.StartTransaction();
                using (tr) {
                    // Each entity is opened for read in its own transaction. The one that matches
                    // gets highlighted.
                    ent = tr.GetObject(idArray[i], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.Entity;

                    // Handles are compared as strings with case ignored, so Id "1a3f" matches a
                    // handle printed as "1A3F".
                    if (ent.Handle.ToString().ToUpper() == Id.ToUpper()) {
                        BoundBoxRif = ent.GeometricExtents;
                        Segnalato = true;
                        // Setting i to conta + 1 and then applying the i++ below ends the loop
                        // after the first match; with conta 50, i becomes 51 and then 52.
                        i = (long)(conta + 1);
                        // Convert.ToInt32 rounds each coordinate to the nearest integer, so a
                        // MinPoint of (10.4, 20.6) is sent as "10,21". SendStringToExecute queues
                        // the command, so it runs after control returns to AutoCAD and after the
                        // Highlight below.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(
                            "_Zoom _w " + System.Convert.ToInt32(BoundBoxRif.MinPoint.X).ToString() + "," + System.Convert.ToInt32(BoundBoxRif.MinPoint.Y).ToString() + " " + System.Convert.ToInt32(BoundBoxRif.MaxPoint.X).ToString() + "," + System.Convert.ToInt32(BoundBoxRif.MaxPoint.Y).ToString() + " "
                        , true, false, true);
                        // A second zoom is queued after the window zoom, so it applies to the view
                        // the window zoom produces.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("_Zoom 0.5xp ", true, false, true);
                        ent.Highlight();
                    }
                    tr.Commit();
                    if (Segnalato) {
                        // The found message is shown inside the loop, right after the matching
                        // entity's transaction is committed.
                        System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(199) + " " + Id + " " + Kernel_Lingua.cl.Str(200), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                i++;
            }
            if (!Segnalato) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(199) + " " + Id + " " + Kernel_Lingua.cl.Str(201), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        // GESTIONE COMPUTO  -  GESTIONE COMPUTO  -  GESTIONE COMPUTO  -  GESTIONE COMPUTO  -  GESTIONE COMPUTO  -  GESTIONE COMPUTO  -
        public static void Func_Avvia_Chiudi_Output(int Hwnd_BIM, string Prodotto) {

            // Toggles the estimating output for the Revit host: it opens the output when FPriM is
            // false and closes it otherwise, after the same project and database checks as
            // Selez_Revit.
            if (!Verifica_Project_Editor()) {
                return;
            }
            //*******************************************************************
            KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path = KernelDichiarazioni.RRD.SetPrgPath();
            KernelDichiarazioni.Dichiarazioni_Globali.CaricaPreferenze(true);//Aggiornato per Kernel Punt
            // UpgChiavePriMus runs after preferences are loaded and before the project and
            // database checks.
            KernelDichiarazioni.Dichiarazioni_Globali.UpgChiavePriMus();
            //Magnager Terminal e solo Primus
            KernelDichiarazioni.RRD.Revit = Revit;
            rrd.SetPathFileName("H");
            // An empty project stops the call before the database read, and the output is neither
            // opened nor closed.
            if (KernelDichiarazioni.RRD.Revit.FileName == KernelDichiarazioni.Dichiarazioni_Globali.Progetto_Vuoto) {
                System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(1710) + AvvisoMdi, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            KernelDichiarazioni.RRD_Revit.SelezioneAttiva = null;

            if (!KernelDichiarazioni.Dichiarazioni_Globali.FCarDb) {
                // Legge Database Solo se non precaricato per preseltavioni
                if (!KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("I")) {
                    return;
                }
                if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile) {
                    return;
                }

            }
            if (!KernelDichiarazioni.Dichiarazioni_Globali.FPriM) {
                try {
                    // The value returned from opening with "Cloud" is kept in HPrimRev.
                    KernelDichiarazioni.Dichiarazioni_Globali.HPrimRev = KernelDichiarazioni.Dichiarazioni_Globali.Sw_Computo_Apri("Cloud", Hwnd_BIM);
                } catch (System.Exception Errore_Computi) {
                    System.Windows.Forms.MessageBox.Show("Computi in Cloud " + Kernel_Lingua.cl.Str(209) + " (Err. n° 03)" + Environment.NewLine + Environment.NewLine +
                   Kernel_Lingua.cl.Str(210) + Environment.NewLine + Environment.NewLine + Errore_Computi.Message.ToString(), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // After a failed open, FPriM is forced to false, so the next call tries to
                    // open again instead of closing.
                    KernelDichiarazioni.Dichiarazioni_Globali.FPriM = false;
                }
            } else {
                // When FPriM is true, the call closes the output for the given host window handle
                // instead of opening it.
                KernelDichiarazioni.RRD.Sw_Computo_Chiudi(Hwnd_BIM);
            }
        }
    }
}
