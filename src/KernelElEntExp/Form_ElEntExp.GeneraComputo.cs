/*
 * Reads quantities from AutoCAD entities and prepares the export grid `GridElenco` for a quantity
 * computation. Hatch entities give their area and pattern name into the shared fields `FoArea` and
 * `FoNTip`. `GeneraFileDiComputo` builds a sort key for every grid row from the WBS columns and
 * column 3, writes it into the ordering column, and then opens the cloud computation dialog with
 * the grid. Because the dialog receives the grid, the keys must be filled before it opens. The
 * remaining handlers copy the grid to the clipboard, save the form position on close, and sort the
 * grid either by column 0 or by a custom order when `Ordinamento.xml` exists.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using AutoCAD = Autodesk.AutoCAD;
using System.ComponentModel;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : Form
    {
        /// <summary>
        /// Reads the common parameters first; if that fails it returns false without touching the
        /// hatch fields. A failed cast or property read records the entity instead of throwing.
        /// </summary>
        public bool CarVarCAD_HATCH(Entity Elem)
        {
            //*******************************************
            //Legge i parametri specifici di un Hatch
            //*******************************************
            if (CarVarCAD_Parametri_Comuni(Elem) == false) { return (false); }
            // Starts false, so every exception path returns false.
            bool OutCarVarCAD_HATCH = false;
            try
            {
                Hatch h = (Hatch)Elem;
                FoArea = h.Area;
                FoNTip = h.PatternName;
                OutCarVarCAD_HATCH = true;
            }
            catch
            {
                // Prepends the id followed by ";", so the newest failure comes first: a list "A;"
                // plus id 2C becomes "2C;A;".
                ElencoEntitaNonComputate = Elem.Id + ";" + ElencoEntitaNonComputate;
                ErrNuCarVar++;
            }
            return (OutCarVarCAD_HATCH);
        }

        //Resize
        private void Form_ElEntExp_SizeChanged(object sender, EventArgs e)
        {
            // Re-lays out the grid on every size change of the form.
            ResizeGridEsp();
        }

        //Necessario per quando richiamata da CaricaDatiComputo - Varia rispetto alla funzione principale BtnGeneraComputo per: il parametro (Form Frm_Status_Bar) necessario per la barra di stato
        public void GeneraFileDiComputo(Form Frm_Status_Bar)
        {
            KernelDichiarazioni.Dichiarazioni_Globali.UpgChiavePriMus();
            // Hides the form and lets pending window messages run before the grid work and the
            // modal dialog start.
            this.Visible = false;
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.Clipboard.Clear();

            //Da usare per selezionare i jpg associati all'elemento
            KernelDichiarazioni.Dichiarazioni_Globali.SequenzeId = "";

            // Resets the list of incompatible categories for this run.
            ElencoCategorieIncompatibili = "";

            bool pdfA = false;
            if (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp() == "A") { pdfA = true; }

            // The row count is taken once; `Ciclo_i` and `Riga_Esportata` are form fields, so
            // after the loop they still hold the last row values.
            int Righe = GridElenco.Rows.Count;

            string Vis_Sup_Cat = "";
            string Vis_Cat = "";
            string Vis_Sub_Cat = "";
            string Cod_WBS = "";
            Ciclo_i = 0;
            while (Ciclo_i < Righe)
            {
                Riga_Esportata = Ciclo_i;

                //WBS
                Vis_Sup_Cat = GridElenco[IDX_COL_ESP_WBS_SUPER_CAT, Riga_Esportata].Value.ToString();
                // Each WBS level follows one rule. An empty value stays empty. A value matching
                // localized text 1155, ignoring case, is cleared unless `GetTipoEsp` is "N`; in
                // that case it is replaced by the exact localized text. Any other value goes
                // through `rrd.SostituisciAMP`.
                if (Vis_Sup_Cat != "")
                {
                    if (Vis_Sup_Cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                    {
                        Vis_Sup_Cat = rrd.SostituisciAMP(Vis_Sup_Cat);
                    }
                    else
                    {
                        if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                        {
                            Vis_Sup_Cat = "";
                        }
                        else
                        {
                            Vis_Sup_Cat = Kernel_Lingua.cl.Str(1155);
                        }
                    }
                }
                // Same rule as the super category, applied to the category column.
                Vis_Cat = GridElenco[IDX_COL_ESP_WBS_CAT, Riga_Esportata].Value.ToString();
                if (Vis_Cat != "")
                {
                    if (Vis_Cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                    {
                        Vis_Cat = rrd.SostituisciAMP(Vis_Cat);
                    }
                    else
                    {
                        if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                        {
                            Vis_Cat = "";
                        }
                        else
                        {
                            Vis_Cat = Kernel_Lingua.cl.Str(1155);
                        }
                    }
                }
                // Same rule again, applied to the sub-category column.
                Vis_Sub_Cat = GridElenco[IDX_COL_ESP_WBS_SUB_CAT, Riga_Esportata].Value.ToString();
                if (Vis_Sub_Cat != "")
                {
                    if (Vis_Sub_Cat.ToUpper() != Kernel_Lingua.cl.Str(1155).ToUpper())
                    {
                        Vis_Sub_Cat = rrd.SostituisciAMP(Vis_Sub_Cat);
                    }
                    else
                    {
                        if (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp() != "N")
                        {
                            Vis_Sub_Cat = "";
                        }
                        else
                        {
                            Vis_Sub_Cat = Kernel_Lingua.cl.Str(1155);
                        }
                    }
                }
                Cod_WBS = GridElenco[IDX_COL_ESP_CODICE_WBS, Riga_Esportata].Value.ToString();
                // Trimmed, so a code made only of spaces counts as empty below.
                Cod_WBS = Cod_WBS.Trim();

                string VisOrd = "";
                // Without WBS management the key is column 3 plus the code when present. With it,
                // the key includes all three levels joined by single spaces even when they are
                // empty. For example, column 3 "12", levels "A", "" and "C", and no code give "12
                // A  C".
                if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs == false)
                {
                    if (Cod_WBS != "")
                    {
                        VisOrd = GridElenco[3, Riga_Esportata].Value.ToString() + " " + Cod_WBS;
                    }
                    else
                    {
                        VisOrd = GridElenco[3, Riga_Esportata].Value.ToString();
                    }
                }
                else
                {
                    if (Cod_WBS != "")
                    {
                        VisOrd = GridElenco[3, Riga_Esportata].Value.ToString() + " " + Vis_Sup_Cat + " " + Vis_Cat + " " + Vis_Sub_Cat + " " + Cod_WBS;
                    }
                    else
                    {
                        VisOrd = GridElenco[3, Riga_Esportata].Value.ToString() + " " + Vis_Sup_Cat + " " + Vis_Cat + " " + Vis_Sub_Cat;
                    }
                }
                // Stores the key in the ordering column of the same row.
                GridElenco[IDX_COL_ESP_ORDINAMENTO, Riga_Esportata].Value = VisOrd;

                Ciclo_i++;
            }


            //Form_Computi_In_Cloud
            Form Frm_Com_Clo = new NortaZo.Form_Computi_In_Cloud_Computo(GridElenco);
            try
            {
                Frm_Com_Clo.ShowDialog();
                // The flag is set true only when `ShowDialog` returns without throwing; an
                // exception sets it false and shows the error text.
                KernelDichiarazioni.Dichiarazioni_Globali.Qucik_Computo = true;
            }
            catch (System.Exception ex)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Qucik_Computo = false;
                MessageBox.Show(this, Kernel_Lingua.cl.Str(331) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(319) + Environment.NewLine + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(332), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The button handler passes null, so the progress bar is closed only for callers that
            // supplied one.
            if (Frm_Status_Bar != null)
            {
                KernelMain.Form_Main.Chiudi_Progress_Bar(Frm_Status_Bar);
            }
        }

        //Bottone Genera File di computo
        private void BtnGeneraComputo_Click(object sender, EventArgs e)
        {
            // Clears `TopMost` and runs the generation without a status bar form.
            TopMost = false;
            GeneraFileDiComputo(null);
        }

        //Form Closing = salva posizione corrente del modulo
        private void Form_ElEntExp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the current `Left` and `Top` under the keys `XEsp` and `YEsp`, then writes the
            // preferences out.
            rrd.SetXY("XEsp", this.Left);
            rrd.SetXY("YEsp", this.Top);
            KernelDichiarazioni.RRD.SalvaPreferenze();
        }
        private void Btn_CopiaNegliAppunti_Click(object sender, EventArgs e)
        {
            //Copia la Grid negli Appunti
            System.Windows.Forms.Clipboard.Clear();
            try
            {
                // Selects every cell so that `GetClipboardContent` covers the whole grid; the
                // selection stays changed afterwards.
                GridElenco.SelectAll();
                DataObject _myDataObject = GridElenco.GetClipboardContent();
                System.Windows.Forms.Clipboard.SetDataObject(_myDataObject);
                // Reports success only after `SetDataObject` returns; any exception shows text
                // 4210 followed by the exception message.
                MessageBox.Show(Kernel_Lingua.cl.Str(4209), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(4210) + ex.Message.ToString(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }// Btn_CopiaNegliAppunti_Click

        //Ordinamento per colonna idx 0
        private void OrdinaGridElenco_IdOrd(string Ordine, string Chiamante)
        {
            // Any value other than "A" sorts descending. An empty grid is left unsorted in either
            // case.
            if (Ordine == "A")
            {
                if (GridElenco.RowCount > 0)
                {
                    GridElenco.Sort(GridElenco.Columns[0], ListSortDirection.Ascending);
                }
            }
            else
            {
                if (GridElenco.RowCount > 0)
                {
                    GridElenco.Sort(GridElenco.Columns[0], ListSortDirection.Descending);
                }
            }
        }//OrdinaGridElenco_IdOrd

        /// <summary>
        /// Maps a label read from XML to the localized name of a sort column. Every test compares
        /// lowercased strings and runs independently, so if several labels match, the last one
        /// wins. Texts 1223 and 1226 both map to the " Art" form. `Test_Tariffa` only changes the
        /// result for text 1211.
        /// </summary>
        public string Converti_Ordinamento(string Valore_Xml_Letto, bool Test_Tariffa)
        {
            // Returned unchanged when no label matches.
            string VisOrdine = "";
            //Id
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1211).ToLower()) { if (Test_Tariffa == true) { VisOrdine = Kernel_Lingua.cl.Str(3710); } else { VisOrdine = Kernel_Lingua.cl.Str(3715) + " Tar"; } } //Codice (Tariffa) oppure Codice (EPU)
            //Super Categoria
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.TestoSuper_Categoria.ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3720); }
            //Categoria
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.TestoCategoria.ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3721); }
            //Sub_Categoria
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.TestoSub_Categoria.ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3722); }
            //SIX
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1215).ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3724); }
            //Descrizione
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1216).ToLower()) { VisOrdine = "Des " + Kernel_Lingua.cl.Str(3715); }
            //Prezzo Unitario
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1217).ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3715) + " PU"; }
            //Lunghezza
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1218).ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3715) + " Lung"; }
            //Larghezza
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1219).ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3715) + " Larg"; }
            //Altezza
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1220).ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3715) + " Alt"; }
            //Articolo
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1223).ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3715) + " Art"; }
            //Progressivo
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1224).ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3715) + " Prog"; }
            //Riga
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1225).ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3715) + " Rigo"; }
            //Articolo
            if (Valore_Xml_Letto.ToLower() == Kernel_Lingua.cl.Str(1226).ToLower()) { VisOrdine = Kernel_Lingua.cl.Str(3715) + " Art"; }
            return (VisOrdine);
        }//Converti_Ordinamento

        //Ordinamento Personalizzato
        private void Btn_Ordinamento_Click(object sender, EventArgs e)
        {
            // Opens the ordering dialog modally; the file check runs only after it closes.
            Ordinamento.Form_Ordinamento Frm_Or = new Ordinamento.Form_Ordinamento();
            Frm_Or.ShowDialog();
            // The file name is appended directly to `Prg_Path`, so the path has to end with a
            // separator.
            if (System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
            {
                // Applies the custom order when the file exists; otherwise it falls back to an
                // ascending sort on column 0.
                OrdinamentoPersonalizzato("B");
            }
            else
            {
                OrdinaGridElenco_IdOrd("A", "B");
            }
        }//Btn_Ordinamento_Click
    }//Classe
}//namespace
