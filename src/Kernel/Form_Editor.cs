/*
 * Edits or deletes one linked row in each of three in-memory tables held by Dichiarazioni_Globali:
 * a price-list article (TblEP), a formula (TblFrm) and a measured entity (TblCmpt). The
 * constructor parses row ids and section switches from a tag-style string into static fields. The
 * load handler copies the rows into the controls, snapshots their trimmed texts in the Old_*
 * fields, and only then sets Flag_Caricamento. Change handlers route to ConfrontoValori, which
 * sets the Modifica_* flags. Btn_Aggiorna_Click then runs Cancella or applies the edits,
 * optionally backs up the rrf file, and writes through ScriviDatabase under a file lock held from
 * load to close.
 */
using Autodesk.Revit.DB;
using BIM;
using Kernel_Lingua;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Media;
using KernelDichiarazioni;
using RRD = KernelDichiarazioni.RRD;

namespace Kernel
{
    /// <summary>
    /// Modal dialog whose working state lives mostly in static fields. Values parsed by one
    /// instance's constructor are therefore seen by every instance, and each construction and load
    /// resets them before use.
    /// </summary>
    public class Form_Editor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Result of Gestione_File_Lock("Blocca") taken during load. When false, the update button
        /// is hidden, Btn_Aggiorna_Click refuses to proceed, and FormClosed does not call the
        /// unlock.
        /// </summary>
        bool UsoEsclusivo;
        /// <summary>
        /// Holds the constructor's Codifica string once parsing ends. Parsing reuses it as scratch
        /// but resets it to Codifica before the flag checks, so the load handler, UpgBtnAggiorna
        /// and Cancella see the whole tag string. It stays "" when Codifica is "".
        /// </summary>
        public static string Parametri = "";
        /// <summary>
        /// Row indexes into TblEP, TblFrm and TblCmpt, kept as strings. The value "-1" means no
        /// row, and every use converts the string with Convert.ToInt32 at the point of access.
        /// </summary>
        public static string IdEp = "";
        public static string IdFr = "";
        public static string IdCm = "";

        /// <summary>
        /// True only when Codifica contains "&lt;Ep&gt;1&lt;/Ep&gt;", "&lt;Fr&gt;1&lt;/Fr&gt;" or
        /// "&lt;Cm&gt;1&lt;/Cm&gt;" exactly. The load handler uses them to enable the article,
        /// formula and entity sections of the form.
        /// </summary>
        public static bool Flag_Ep = false;
        public static bool Flag_Fr = false;
        public static bool Flag_Cm = false;

        /// <summary>
        /// Trimmed control texts captured at the end of loading. ConfrontoValori compares the live
        /// controls against this snapshot, and the update messages quote the old article and
        /// formula names from here.
        /// </summary>
        public static string Old_Tariffa = "";
        public static string Old_DesBreve = "";
        public static string Old_DesEstesa = "";
        public static string Old_DesSintetica = "";
        public static string Old_UM = "";
        public static string Old_Prezzo = "";
        public static string Old_TxtNomeFormulaCorrente = "";
        public static string Old_TxtCmptCorrente = "";
        /// <summary>
        /// TipoEnt of the selected TblCmpt row. ConfrontoValori compares it with the category combo
        /// text, and the load handler uses it to reselect the category after filling the combo.
        /// </summary>
        public static string Old_CategoriaCorrente = "";
        public static string CategoriaCorrente = "";

        /// <summary>
        /// Set to true by ConfrontoValori when a section differs from its snapshot, and cleared
        /// only at load. Btn_Aggiorna_Click tests them with else-if in the order article, formula,
        /// entity, so only the first true one is applied on each click.
        /// </summary>
        public static bool Modifica_Tariffa = false;
        public static bool Modifica_Formula = false;
        public static bool Modifica_Computo = false;
        /// <summary>
        /// Stays false while the load handler fills the controls, so the TextChanged events those
        /// assignments raise are not counted as user edits. It becomes true only after the Old_*
        /// snapshot has been taken.
        /// </summary>
        public static bool Flag_Caricamento = false;

        /// <summary>
        /// IstruzioniMEP holds the tail of the formula name from the marker "$$I_MEP$" onward. That
        /// tail is hidden from the name box and added back on every rename. IstruzioniCondizionali
        /// holds the trimmed Condizioni of the selected formula.
        /// </summary>
        public static string IstruzioniMEP = "";
        public static string IstruzioniCondizionali = "";

        /// <summary>
        /// Copied from Azione. The value "Modifica" selects edit layout. Any other value gives the
        /// deletion layout in the load handler, but only "Cancella" routes the update click through
        /// Cancella.
        /// </summary>
        public static string Modalità = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button Btn_Esci;
        private System.Windows.Forms.Button Btn_Aggiorna;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtFileRrfCorrente;
        internal System.Windows.Forms.Label Linea_01;
        internal System.Windows.Forms.Label LblVocElPrezzi;
        internal System.Windows.Forms.Label Linea_02;
        internal System.Windows.Forms.Label LblFormula;
        internal System.Windows.Forms.Label Linea_03;
        internal System.Windows.Forms.Label LblCmpt;
        internal System.Windows.Forms.TextBox TxTariffa;
        internal System.Windows.Forms.TextBox TxDescSintetica;
        internal System.Windows.Forms.ComboBox TxUnMis;
        public System.Windows.Forms.TabControl TabDescrizioni;
        private System.Windows.Forms.TabPage Sintetica;
        private System.Windows.Forms.TabPage Breve;
        internal System.Windows.Forms.TextBox TxDescBreve;
        private System.Windows.Forms.TabPage Estesa;
        internal System.Windows.Forms.TextBox TxDescEstesa;
        internal System.Windows.Forms.TextBox TxPrezzo;
        internal System.Windows.Forms.Label lblTariffa;
        internal System.Windows.Forms.Label LblUnMis;
        internal System.Windows.Forms.Label LblPrezzo;
        private System.Windows.Forms.TextBox TxtCmptCorrente;
        private System.Windows.Forms.Label LblCmptCorrente;
        private System.Windows.Forms.Button Btn_SelNewCmpt;
        internal System.Windows.Forms.Label Linea_04;
        private System.Windows.Forms.TextBox TxtNomeFormulaCorrente;
        private System.Windows.Forms.Label LblNomeFormulaCorrente;
        private System.Windows.Forms.CheckBox ChkBackup;
        private System.Windows.Forms.Label Lbl_Categoria_Corrente;
        internal System.Windows.Forms.ComboBox CmbTipoEntita;
        private System.Windows.Forms.CheckBox ChkTutti;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label Lbl_Cancellazione;
        private System.Windows.Forms.CheckBox ChkCancellaTariffa;
        private System.Windows.Forms.CheckBox ChkCancellaFormula;
        private System.Windows.Forms.CheckBox ChkCancellaEntità;

        /// <summary>
        /// Win32 EnableWindow from user32. Btn_SelNewCmpt_Click uses it to let the Revit main
        /// window take input while an element is picked, then turns that input off again.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        public static extern bool EnableWindow(Int32 hWnd, bool bEnable);
        /// <summary>
        /// Instance used by Cancella to turn stored row ids into table positions through
        /// TrovaITblFrm and TrovaITblEP.
        /// </summary>
        public RRD rrd = new RRD();

        /// <summary>
        /// Parses the template string, then builds the controls and sets tooltips. If
        /// LeggiDatabase_Revit("E") fails, it returns before InitializeComponent, so the form has
        /// no controls and no static field is reset.
        /// </summary>
        public Form_Editor(string Codifica, string Azione)
        {
            // Codifica del template selezionato
            // <Ep>0/1<Ep><IdEp>id</IdEp>
            // <Fr>0/1</Fr><IdFr>id</IdFr>
            // <Cm>0/1</Cm><IdCm>id</IdCm>

            if (RRD_Revit.LeggiDatabase_Revit("E") == false) return;
            // Ids and flags are reset here because, as statics, they would otherwise keep the
            // values from the previous editor.
            Modalità = Azione;

            Flag_Caricamento = false;

            IdEp = "-1";
            IdFr = "-1";
            IdCm = "-1";

            Flag_Ep = false;
            Flag_Fr = false;
            Flag_Cm = false;

            Parametri = Codifica;

            if (Parametri != "")
            {
                // Takes the text between the tags. For "<Ep>1</Ep><IdEp>12</IdEp>", the first
                // Substring leaves "12</IdEp>" and the second cuts at the closing tag, giving
                // "12". An explicit "-1" leaves the default in place.
                if (Parametri.Contains("<IdEp>") == true && Parametri.Contains("</IdEp>") == true && !Parametri.Contains("<IdEp>-1</IdEp>"))
                {
                    Parametri = Parametri.Substring(Parametri.IndexOf("<IdEp>") + "<IdEp>".Length);
                    Parametri = Parametri.Substring(0, Parametri.IndexOf("</IdEp>"));
                    IdEp = Parametri;
                }

                // Parametri is restored before each extraction because the previous extraction
                // truncated it to a bare id.
                Parametri = Codifica;
                if (Parametri.Contains("<IdFr>") == true && Parametri.Contains("</IdFr>") == true && !Parametri.Contains("<IdFr>-1</IdFr>"))
                {
                    Parametri = Parametri.Substring(Parametri.IndexOf("<IdFr>") + "<IdFr>".Length);
                    Parametri = Parametri.Substring(0, Parametri.IndexOf("</IdFr>"));
                    IdFr = Parametri;
                }

                Parametri = Codifica;
                if (Parametri.Contains("<IdCm>") == true && Parametri.Contains("</IdCm>") == true && !Parametri.Contains("<IdCm>-1</IdCm>"))
                {
                    Parametri = Parametri.Substring(Parametri.IndexOf("<IdCm>") + "<IdCm>".Length);
                    Parametri = Parametri.Substring(0, Parametri.IndexOf("</IdCm>"));
                    IdCm = Parametri;
                }

                // Restored once more so that the flag tests, and every later use of Parametri,
                // work on the full string.
                Parametri = Codifica;
                if (Parametri.Contains("<Ep>1</Ep>") == true) Flag_Ep = true;
                if (Parametri.Contains("<Fr>1</Fr>") == true) Flag_Fr = true;
                if (Parametri.Contains("<Cm>1</Cm>") == true) Flag_Cm = true;
            }

            // Controls must exist before the tooltip and text assignments below, so the layout is
            // built only after the ids are known.
            InitializeComponent();

            // The note text from Scomponi_Formula_Editor is attached only when it is not empty.
            // Only one section gets it, tested in the order article, formula, entity, even when
            // more than one switch is on.
            String NotaEpFrCm = Dichiarazioni_Globali.Scomponi_Formula_Editor(Codifica);
            if (NotaEpFrCm != "")
            {
                if (Codifica.Contains("<Ep>1</Ep>"))
                {
                    toolTip1.SetToolTip(this.TxTariffa, "Configurazione dell'articolo selezionato\n" + NotaEpFrCm);
                    toolTip1.SetToolTip(this.TxDescSintetica, "Configurazione dell'articolo selezionato\n" + NotaEpFrCm);
                    toolTip1.SetToolTip(this.TxDescBreve, "Configurazione dell'articolo selezionato\n" + NotaEpFrCm);
                    toolTip1.SetToolTip(this.TxDescEstesa, "Configurazione dell'articolo selezionato\n" + NotaEpFrCm);
                    toolTip1.SetToolTip(this.TxUnMis, "Configurazione dell'articolo selezionato\n" + NotaEpFrCm);
                    toolTip1.SetToolTip(this.TxPrezzo, "Configurazione dell'articolo selezionato\n" + NotaEpFrCm);
                }
                else if (Codifica.Contains("<Fr>1</Fr>"))
                {
                    toolTip1.SetToolTip(this.TxtNomeFormulaCorrente, "Configurazione della formula selezionata\n" + NotaEpFrCm);
                    // IdCm "-2" marks a formula used by several measurements. The note text is
                    // placed in the entity box, where the load handler later detects it by exact
                    // string comparison. The Replace changes only the local Codifica; IdCm and
                    // Parametri were already taken from the original text.
                    if (Codifica.Contains("<IdCm>-2</IdCm>"))
                    {
                        toolTip1.SetToolTip(this.TxtNomeFormulaCorrente, "Configurazione della formula condivisa selezionata\n" + NotaEpFrCm);
                        TxtCmptCorrente.Text = "NOTA: Questa formula è condivisa in più misurazioni!";
                        Codifica = Codifica.Replace("<IdCm>-2</IdCm>", "<IdCm>-1</IdCm>");
                    }
                }
                else if (Codifica.Contains("<Cm>1</Cm>"))
                {
                    // Tooltips for the entity section, used when only the entity switch is on
                    // among those tested.
                    toolTip1.SetToolTip(this.CmbTipoEntita, "\"Configurazione della famiglia/entità/materiale selezionata\n" + NotaEpFrCm);
                    toolTip1.SetToolTip(this.TxtCmptCorrente, "\"Configurazione della famiglia/entità/materiale selezionata\n" + NotaEpFrCm);
                }
            }

            // Replaces the initial label text "Tariffa".
            lblTariffa.Text = "Articolo";
        }
        /// <summary>
        /// Runs after the constructor. It resets the edit flags, fills the controls from the
        /// tables, applies the enable rules, and snapshots the values. It sets Flag_Caricamento
        /// last, then takes the file lock and applies the mode-specific layout.
        /// </summary>
        private void Form_Editor_Load(object sender, EventArgs e)
        {
            Flag_Caricamento = false;

            Modifica_Tariffa = false;
            Modifica_Formula = false;
            Modifica_Computo = false;

            IstruzioniMEP = "";
            IstruzioniCondizionali = "";

            // Shows the path of the rrf database currently open, as a read-only reference.
            TxtFileRrfCorrente.Text = Dichiarazioni_Globali.File_RRF_Corrente;
            // A non-numeric id or an index outside TblEP throws here, and the empty catch leaves
            // the article fields blank instead of failing the load.
            if (IdEp != "-1")
            {
                try
                {
                    TxTariffa.Text = Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].Tariffa;
                    TxDescSintetica.Text = Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].DesSintetica;
                    TxDescBreve.Text = Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].DesBreve;
                    TxDescEstesa.Text = Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].DesEstesa;
                    TxUnMis.Text = Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].UnMisura;
                    TxPrezzo.Text = Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].Prezzo1;
                }
                catch
                {
                }
            }

            if (IdFr != "-1")
            {
                try
                {
                    // Splits the stored name at the marker. For "Muro$$I_MEP$x", the box shows
                    // "Muro" and IstruzioniMEP becomes "$$I_MEP$x", so renames can keep the
                    // suffix.
                    if (Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFr)].NomeFrm.Contains("$$I_MEP$"))
                    {
                        TxtNomeFormulaCorrente.Text = Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFr)].NomeFrm.Substring(0, Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFr)].NomeFrm.IndexOf("$$I_MEP$"));
                        IstruzioniMEP = Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFr)].NomeFrm.Substring(Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFr)].NomeFrm.IndexOf("$$I_MEP$"));
                    }
                    else
                    {
                        TxtNomeFormulaCorrente.Text = Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFr)].NomeFrm;
                    }

                    // Kept so that the entity combo can show a note when the formula has
                    // conditions but no entity row.
                    IstruzioniCondizionali = Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFr)].Condizioni.Trim();
                }
                catch
                {
                }
            }

            // Loads the entity's type name into the text box and its category into both category
            // fields. A bad id is swallowed and leaves them empty.
            if (IdCm != "-1")
            {
                try
                {
                    TxtCmptCorrente.Text = Dichiarazioni_Globali.TblCmpt[Convert.ToInt32(IdCm)].IdEnt;
                    Old_CategoriaCorrente = Dichiarazioni_Globali.TblCmpt[Convert.ToInt32(IdCm)].TipoEnt;
                    CategoriaCorrente = Dichiarazioni_Globali.TblCmpt[Convert.ToInt32(IdCm)].TipoEnt;
                }
                catch
                {
                }
            }

            // Each section can be edited only when its switch was "1" in Codifica. Deletion mode
            // and the article lock further down override these settings.
            TxTariffa.Enabled = Flag_Ep;
            TabDescrizioni.Enabled = Flag_Ep;
            TxDescSintetica.Enabled = Flag_Ep;
            TxDescBreve.Enabled = Flag_Ep;
            TxDescEstesa.Enabled = Flag_Ep;
            TxUnMis.Enabled = Flag_Ep;
            TxPrezzo.Enabled = Flag_Ep;
            LblVocElPrezzi.Enabled = Flag_Ep;
            Linea_01.Enabled = Flag_Ep;
            lblTariffa.Enabled = Flag_Ep;
            LblUnMis.Enabled = Flag_Ep;
            LblPrezzo.Enabled = Flag_Ep;

            Linea_02.Enabled = Flag_Fr;
            TxtNomeFormulaCorrente.Enabled = Flag_Fr;
            LblNomeFormulaCorrente.Enabled = Flag_Fr;
            LblFormula.Enabled = Flag_Fr;

            Linea_03.Enabled = Flag_Cm;
            TxtCmptCorrente.Enabled = Flag_Cm;
            LblCmpt.Enabled = Flag_Cm;
            LblCmptCorrente.Enabled = Flag_Cm;
            Btn_SelNewCmpt.Enabled = Flag_Cm;
            CmbTipoEntita.Enabled = Flag_Cm;
            Lbl_Categoria_Corrente.Enabled = Flag_Cm;
            ChkTutti.Enabled = Flag_Cm;



            // The snapshot must follow the filling above and precede setting Flag_Caricamento, or
            // ConfrontoValori would see every loaded value as a change.
            Old_DesBreve = TxDescBreve.Text.Trim();
            Old_DesEstesa = TxDescEstesa.Text.Trim();
            Old_DesSintetica = TxDescSintetica.Text.Trim();
            Old_UM = TxUnMis.Text.Trim();
            Old_Prezzo = TxPrezzo.Text.Trim();

            Old_Tariffa = TxTariffa.Text.Trim();

            Old_TxtNomeFormulaCorrente = TxtNomeFormulaCorrente.Text.Trim();
            Old_TxtCmptCorrente = TxtCmptCorrente.Text.Trim();

            // The update button starts disabled and becomes enabled only through ConfrontoValori
            // or UpgBtnAggiorna.
            Btn_Aggiorna.Enabled = false;

            // POPOLAZIONE COMBOBOX SOLO PER ELEMENTI
            CmbTipoEntita.BeginUpdate();
            CmbTipoEntita.Items.Clear();
            if (IdCm != "-1")
            {
                // With an entity row, the combo gets the list from PopolaComboConElencoTipi and
                // shows the stored category, even if that category is not in the list.
                Dichiarazioni_Globali.PopolaComboConElencoTipi(CmbTipoEntita, null);
                CmbTipoEntita.Text = Old_CategoriaCorrente;

                // For a shared formula, the list is replaced by the single note entry. The text
                // box is enabled but read-only, so the note shows clearly and cannot be edited.
                if (TxtCmptCorrente.Text == "NOTA: Questa formula è condivisa in più misurazioni!")
                {
                    CmbTipoEntita.Items.Clear();
                    CmbTipoEntita.Items.Add("NOTA: Questa formula è condivisa in più misurazioni!");

                    CmbTipoEntita.Text = "NOTA: Questa formula è condivisa in più misurazioni!";
                    CmbTipoEntita.Enabled = true;
                    TxtCmptCorrente.Enabled = true;
                    TxtCmptCorrente.ReadOnly = true;
                }
            }
            else
            {
                // With no entity row, a note is shown instead. The MEP note takes precedence,
                // because the second test also needs the combo text to be empty, and the first
                // branch has already filled it.
                if (IstruzioniMEP != "" && CmbTipoEntita.Text == "")
                {
                    CmbTipoEntita.Items.Clear();
                    CmbTipoEntita.Items.Add("NOTA: Questa formula include istruzioni condizionali MEP");

                    CmbTipoEntita.Text = "NOTA: Questa formula include istruzioni condizionali MEP";
                    TxtCmptCorrente.Text = "NOTA: Questa formula include istruzioni condizionali MEP";
                    CmbTipoEntita.Enabled = true;
                    TxtCmptCorrente.Enabled = true;
                    TxtCmptCorrente.ReadOnly = true;
                }
                if (IstruzioniCondizionali != "" && CmbTipoEntita.Text == "")
                {
                    CmbTipoEntita.Items.Clear();
                    CmbTipoEntita.Items.Add("NOTA: Questa formula include istruzioni condizionali");

                    CmbTipoEntita.Text = "NOTA: Questa formula include istruzioni condizionali";
                    TxtCmptCorrente.Text = "NOTA: Questa formula include istruzioni condizionali";
                    CmbTipoEntita.Enabled = true;
                    TxtCmptCorrente.Enabled = true;
                    TxtCmptCorrente.ReadOnly = true;
                }
            }
            CmbTipoEntita.EndUpdate();
            // POPOLAZIONE COMBOBOX SOLO PER ELEMENTI FINE

            if (Modalità == "Modifica")
            {
                Text = "Computi in Cloud - Editazione del database corrente";
            }
            else
            {
                Text = "Computi in Cloud - CANCELLAZIONI configurazioni dal database corrente";
                // Makes room for the delete checkbox on the same row. A width of 352 becomes 229,
                // because 228.8 is rounded by Convert.ToInt32.
                TxtCmptCorrente.Width = Convert.ToInt32(TxtCmptCorrente.Width * 0.65);

                // In deletion mode every edit field is disabled and the three delete checkboxes
                // are shown; the user only chooses what to remove.
                Lbl_Categoria_Corrente.Enabled = false;
                LblCmptCorrente.Enabled = false;
                CmbTipoEntita.Enabled = false;
                TxtCmptCorrente.Enabled = false;

                Lbl_Cancellazione.Visible = true;
                Btn_SelNewCmpt.Visible = false;
                ChkTutti.Visible = false;
                ChkCancellaEntità.Visible = true;
                ChkCancellaFormula.Visible = true;
                ChkCancellaTariffa.Visible = true;

                LblNomeFormulaCorrente.Enabled = false;
                TxtNomeFormulaCorrente.Enabled = false;

                TxTariffa.Enabled = false;
                TabDescrizioni.Enabled = false;
                TxDescSintetica.Enabled = false;
                TxDescBreve.Enabled = false;
                TxDescEstesa.Enabled = false;
                TxUnMis.Enabled = false;
                TxPrezzo.Enabled = false;
                LblVocElPrezzi.Enabled = false;
                Linea_01.Enabled = false;
                lblTariffa.Enabled = false;
                LblUnMis.Enabled = false;
                LblPrezzo.Enabled = false;

                // These tests are plain substring matches, so the tags must appear in exactly this
                // order and next to each other. With formula on and entity off, the entity
                // checkbox is locked off.
                if (Parametri.Contains("<Fr>1</Fr><Cm>0</Cm>") )
                {
                    ChkCancellaEntità.Enabled = false;
                    ChkCancellaEntità.Checked = false;
                }

                // When only the article is selected, both the entity and formula checkboxes are
                // locked off, so only the article box remains.
                if (Parametri.Contains("<Ep>1</Ep><Fr>0</Fr><Cm>0</Cm>"))
                {
                    ChkCancellaEntità.Enabled = false;
                    ChkCancellaEntità.Checked = false;
                    ChkCancellaFormula.Enabled = false;
                    ChkCancellaFormula.Checked = false;
                }
            }

            // Flag_Caricamento is raised here, so from now on control changes count as edits.
            this.TopMost = true;
            Flag_Caricamento = true;

            // Without the lock, the form still opens, but with its update button hidden.
            UsoEsclusivo = Dichiarazioni_Globali.Gestione_File_Lock("Blocca", this);
            if (UsoEsclusivo == false)
            {
                Btn_Aggiorna.Visible = false;
            }

            // Index 1 is removed twice. The control starts with Sintetica, Breve and Estesa;
            // removing Breve shifts Estesa to index 1, and the second call removes it, leaving
            // only Sintetica.
            TabDescrizioni.TabPages.Remove(TabDescrizioni.TabPages[1]);
            TabDescrizioni.TabPages.Remove(TabDescrizioni.TabPages[1]);

            // With AutoCheck off, clicking the box no longer toggles it, and its caption becomes
            // an explanatory note.
            if (ChkCancellaTariffa.Visible == true)
            {
                ChkCancellaTariffa.AutoCheck = false;
                ChkCancellaTariffa.Text = "NOTA: La rimozione dell' \"Articolo\" è disponibile ESCLUSIVAMENTE editando il listino in Cloud";
            }

            // The warning appears only if the article box is still enabled at this point, meaning
            // the article switch was on in edit mode. The lines after it then disable the article
            // fields in every case.
            if (TxTariffa.Enabled == true)
            {
                MessageBox.Show(this, "La gestione dell' \"Articolo\" è disponibile esclusivamente editando il listino in 'Cloud' a cui la formula fa riferimento", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            TxTariffa.Enabled = false;
            TabDescrizioni.Enabled = false;
            TxDescBreve.Enabled = false;
            TxDescEstesa.Enabled = false;
            TxDescSintetica.Enabled = false;
            TxUnMis.Enabled = false;
            TxPrezzo.Enabled = false;

            // If GestisciIcona reports failure, the form closes right after loading.
            if (Dichiarazioni_Globali.GestisciIcona(this, true) == false)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Every editable field forwards its change event to ConfrontoValori, so the update button
        /// and flags always reflect the latest text.
        /// </summary>
        private void TxTariffa_TextChanged(object sender, EventArgs e)
        {
            ConfrontoValori();
        }

        private void CmbTipoEntita_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfrontoValori();
        }

        private void TxDescSintetica_TextChanged(object sender, EventArgs e)
        {
            ConfrontoValori();
        }

        private void TxDescBreve_TextChanged(object sender, EventArgs e)
        {
            ConfrontoValori();
        }

        private void TxDescEstesa_TextChanged(object sender, EventArgs e)
        {
            ConfrontoValori();
        }

        private void TxUnMis_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfrontoValori();
        }

        private void TxPrezzo_TextChanged(object sender, EventArgs e)
        {
            ConfrontoValori();
        }

        private void TxtNomeFormulaCorrente_TextChanged(object sender, EventArgs e)
        {
            ConfrontoValori();
        }

        private void TxtCmptCorrente_TextChanged(object sender, EventArgs e)
        {
            ConfrontoValori();
        }

        /// <summary>
        /// Recomputes whether any field differs from its snapshot. The button is cleared first and
        /// then enabled by any mismatch. The Modifica_* flags are only ever set here, never
        /// cleared, so editing a field and then reverting it disables the button but leaves its
        /// flag true.
        /// </summary>
        private void ConfrontoValori()
        {
            // Ignores change events raised while the load handler fills the controls.
            if (Flag_Caricamento == false) return;

            Btn_Aggiorna.Enabled = false;

            if (Old_DesBreve != TxDescBreve.Text.Trim())
            {
                Btn_Aggiorna.Enabled = true;
                Modifica_Tariffa = true;
            }
            if (Old_DesEstesa != TxDescEstesa.Text.Trim())
            {
                Btn_Aggiorna.Enabled = true;
                Modifica_Tariffa = true;
            }
            if (Old_DesSintetica != TxDescSintetica.Text.Trim())
            {
                Btn_Aggiorna.Enabled = true;
                Modifica_Tariffa = true;
            }
            if (Old_UM != TxUnMis.Text.Trim())
            {
                Btn_Aggiorna.Enabled = true;
                Modifica_Tariffa = true;
            }
            if (Old_Prezzo != TxPrezzo.Text.Trim())
            {
                Btn_Aggiorna.Enabled = true;
                Modifica_Tariffa = true;
            }
            if (Old_Tariffa != TxTariffa.Text.Trim())
            {
                Btn_Aggiorna.Enabled = true;
                Modifica_Tariffa = true;
            }

            // A change to the formula name marks only the formula section as changed.
            if (Old_TxtNomeFormulaCorrente != TxtNomeFormulaCorrente.Text.Trim())
            {
                Btn_Aggiorna.Enabled = true;
                Modifica_Formula = true;
            }
            // A change to either the type text or the category combo marks the entity section as
            // changed.
            if (Old_TxtCmptCorrente != TxtCmptCorrente.Text.Trim())
            {
                Btn_Aggiorna.Enabled = true;
                Modifica_Computo = true;
            }
            if (Old_CategoriaCorrente != CmbTipoEntita.Text.Trim())
            {
                Btn_Aggiorna.Enabled = true;
                Modifica_Computo = true;
            }
        }

        /// <summary>
        /// The backup option can be used only while an update is possible, so it follows the update
        /// button's enabled state.
        /// </summary>
        private void Btn_Aggiorna_EnabledChanged(object sender, EventArgs e)
        {
            ChkBackup.Enabled = Btn_Aggiorna.Enabled;
        }

        /// <summary>
        /// The Revit window is enabled for the pick and disabled again afterward. The Revit window
        /// handle stays disabled once Selezione_Revit returns, including after its early returns.
        /// </summary>
        private void Btn_SelNewCmpt_Click(object sender, EventArgs e)
        {
            EnableWindow(IO_BIM.Hwnd_Revit, true);

            Selezione_Revit();

            EnableWindow(IO_BIM.Hwnd_Revit, false);
        }

        /// <summary>
        /// Lets the user pick one model element, then derives a category and type from it. The
        /// result is written into the entity controls only if both are accepted; otherwise the
        /// previous values are put back and a stop message is shown.
        /// </summary>
        private void Selezione_Revit()
        {
            FormCollection fcCollection;

            // Any existing selection is cleared, so the count check after the prompt reflects only
            // what the user picks now.
            if (RRD.Revit.UIDoc.Selection.GetElementIds().Count > 0)
            {
                System.Collections.Generic.IList<ElementId> ListaSel = new System.Collections.Generic.List<ElementId>();
                RRD.Revit.UIDoc.Selection.SetElementIds(ListaSel);
            }

            // Windows whose caption contains the same title prefix this form sets on itself are
            // minimized, to uncover the model while picking.
            fcCollection = System.Windows.Forms.Application.OpenForms;
            for (int i = 0; i < fcCollection.Count; i++)
            {
                if (fcCollection[i].Text.Contains("Computi in Cloud")) fcCollection[i].WindowState = FormWindowState.Minimized;
            }

            MessageBox.Show(this, "Selezionare l'entità da cui rilevare la nuova 'Categoria' e il nuovo 'Tipo' (Famiglia)", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // PickObject throws if the user cancels the pick. The empty catch turns that into "no
            // element", which later restores the old values.
            if (RRD.Revit.UIDoc.Selection.GetElementIds().Count == 0)
            {
                try
                {
                    Reference selAssem;
                    selAssem = RRD.Revit.UIDoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, "Selezionare l'elemento da cui rilevare la nuova 'Categoria' e il nuovo 'Tipo'");

                    Autodesk.Revit.DB.Element selElem = RRD.Revit.Doc.GetElement(selAssem);
                    if (selElem != null)
                    {
                        System.Collections.Generic.ICollection<ElementId> selectedIds = new System.Collections.Generic.List<ElementId>();
                        selectedIds.Add(selElem.Id);
                        RRD.Revit.UIDoc.Selection.SetElementIds(selectedIds);
                    }
                }
                catch
                {
                }
            }

            // The minimized windows are restored before the outcome is shown.
            fcCollection = System.Windows.Forms.Application.OpenForms;
            for (int i = 0; i < fcCollection.Count; i++)
            {
                if (fcCollection[i].Text.Contains("Computi in Cloud")) fcCollection[i].WindowState = FormWindowState.Normal;
            }

            // Ottiene gli elementi selezionati
            Autodesk.Revit.DB.Element Elemento;

            Elemento = null;
            // Only the first selected element is used; the break stops after one.
            foreach (ElementId elementId in RRD.Revit.UIDoc.Selection.GetElementIds())
            {
                Elemento = RRD.Revit.UIDoc.Document.GetElement(elementId);
                break;
            }

            String NewCat = "";
            String NewFam = "";
            // The current values are saved before any change, so every rejection path can restore
            // them.
            string OldCat = CmbTipoEntita.Text.Trim();
            string OldNome = TxtCmptCorrente.Text.Trim();

            if (Elemento != null)
            {
                try
                {
                    // Either call can throw. A failure leaves NewCat empty, and that empty value
                    // is rejected below.
                    NewCat = RRD_Revit.CalcCat(Elemento);
                    NewFam = RRD_Revit.TrovaFamiglia(NewCat, Elemento, "100");
                }
                catch
                {
                }
            }

            if (NewCat != "")
            {
                // Two category names are mapped case-insensitively: "pavimenti" becomes "Solette"
                // and "tubazioni" becomes "Tubazione". Every other name is kept as returned.
                if (NewCat.ToLower() == "pavimenti") NewCat = "Solette";
                if (NewCat.ToLower() == "tubazioni") NewCat = "Tubazione";

                bool Trovata = false;
                // The match against the combo entries is exact and case-sensitive after trimming,
                // so a category outside the list is rejected.
                for (int j = 0; j < CmbTipoEntita.Items.Count; j++)
                {
                    if (CmbTipoEntita.Items[j].ToString().Trim() == NewCat)
                    {
                        Trovata = true;
                        break;
                    }
                }

                if (Trovata == true)
                {
                    CmbTipoEntita.Text = NewCat.Trim();
                }
                else
                {
                    CmbTipoEntita.Text = OldCat;
                    TxtCmptCorrente.Text = OldNome;
                    MessageBox.Show(this, "La 'Categoria' dell'elemento selezionato non rientra tra quelle computabili e gestibili con questa versione di Computi in Cloud", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                CmbTipoEntita.Text = OldCat;
                TxtCmptCorrente.Text = OldNome;
                MessageBox.Show(this, "La 'Categoria' dell'elemento selezionato non rientra tra quelle computabili e gestibili con questa versione di Computi in Cloud", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // A type equal to string 546 of Kernel_Lingua.cl is treated as not found. The old
            // values are then restored, leaving the category unchanged.
            if (NewFam != Kernel_Lingua.cl.Str(546))
            {
                TxtCmptCorrente.Text = NewFam;
            }
            else
            {
                CmbTipoEntita.Text = OldCat;
                TxtCmptCorrente.Text = OldNome;
                MessageBox.Show(this, "Il 'Tipo' dell'elemento selezionato non rientra tra quelli computabili e gestibili con questa versione di Computi in Cloud", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        //===========================================================
        // CONFERMA
        //===========================================================
        private void Btn_Aggiorna_Click(object sender, EventArgs e)
        {
            // Without the lock nothing is written, and the dialog stays open because DialogResult
            // has not been set yet.
            if (UsoEsclusivo == false)
            {
                MessageBox.Show(this, "In questo istante il file del database è aperto e in uso da un altro utente, non è possibile proseguire in questo istante!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // On a form shown with ShowDialog, a DialogResult other than None closes it when this
            // handler returns. Setting Cancel first means every early return closes the dialog
            // unless a path resets it to None.
            DialogResult = DialogResult.Cancel;

            // A successful deletion sets OK and ends here. If Cancella returns false, the code
            // falls through to the edit path, which does nothing when no Modifica flag is set.
            if (Modalità == "Cancella")
            {
                if (Cancella() == true) return;
            }

            // Only one branch below is applied: article, then formula, then entity. Aggiorna
            // records whether the tables changed and so need to be written.
            if (Modifica_Tariffa == true || Modifica_Formula == true || Modifica_Computo == true)
            {
                bool Aggiorna = false;

                // The search runs only when the code was changed. It compares trimmed codes
                // without regard to case, over rows 0 through MaxEP inclusive.
                if (Modifica_Tariffa == true)
                {
                    string Tariffa = TxTariffa.Text.Trim();
                    int TrovaTariffa = -1;
                    if (Tariffa != Old_Tariffa)
                    {
                        for (int i = 0; i <= Dichiarazioni_Globali.MaxEP; i++)
                        {
                            RecEP rc = Dichiarazioni_Globali.TblEP[i];
                            if (rc.Tariffa != null && rc.Tariffa.Trim().ToLower() == Tariffa.ToLower())
                            {
                                TrovaTariffa = i;
                                break;
                            }
                        }
                    }

                    // The new code belongs to another existing row. Instead of editing that row,
                    // the formulas pointing at IdEp can be repointed to it after confirmation; the
                    // existing row's fields are shown in the message.
                    if (TrovaTariffa > -1)
                    {
                        // The count decides between the plural and singular messages. With no
                        // formula pointing at IdEp, nothing happens and the dialog closes with
                        // Cancel.
                        int count = 0;
                        for (int i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                        {
                            RecFormula rc = Dichiarazioni_Globali.TblFrm[i];
                            if (rc.IdEP == Convert.ToInt32(IdEp))
                            {
                                count++;
                            }
                        }

                        if (count > 0)
                        {
                            string Messaggio = "";
                            if (count > 1)
                            {
                                Messaggio = "Attenzione!"
                                    + "\n\n"
                                    + "L'articolo '" + Tariffa + "' è già esistente in archivio ed attualmente è così configurata:"
                                    + "\n\n"
                                    + "Desc. sintetica: " + Dichiarazioni_Globali.TblEP[TrovaTariffa].DesSintetica
                                    + "\n\n"
                                    + "Un. Mis.: " + Dichiarazioni_Globali.TblEP[TrovaTariffa].UnMisura
                                    + "\n\n"
                                    + "Prezzo.: " + Dichiarazioni_Globali.TblEP[TrovaTariffa].Prezzo1
                                    + "\n\n" +
                                    string.Format("NOTA:" + "\n\n" + "Tutte le formule esistenti ({0}) e attualmente riferite al vecchio articolo '{1}' proseguendo in questo aggiornamento utilizzeranno questo nuovo codice articolo '{2}'!\n\n", count, Old_Tariffa, Tariffa) +
                                    "Confermate la scelta di voler aggiornare tutti i riferimenti delle formule a questo articolo in questo istante?";
                            }
                            else
                            {
                                Messaggio = "Attenzione!"
                                    + "\n\n"
                                    + "L'articolo '" + Tariffa + "' è già esistente in archivio ed attualmente è così configurata:"
                                    + "\n\n"
                                    + "Desc. sintetica: " + Dichiarazioni_Globali.TblEP[TrovaTariffa].DesSintetica
                                    + "\n\n"
                                    + "Un. Mis.: " + Dichiarazioni_Globali.TblEP[TrovaTariffa].UnMisura
                                    + "\n\n"
                                    + "Prezzo.: " + Dichiarazioni_Globali.TblEP[TrovaTariffa].Prezzo1
                                    + "\n\n" + "NOTA:" + "\n\n" +
                                    "La formula esistente e attualmente riferita al vecchio articolo '" + Old_Tariffa + "' proseguendo in questo aggiornamento utilizzerà questo nuovo codice articolo '" + Tariffa + "'!" + "\n\n" +
                                    "Confermate la scelta di voler aggiornare il riferiemnto della formula a questo articolo in questo istante?";

                            }

                            // The default button is No. On Yes, every formula whose IdEP equals
                            // IdEp is rewritten to point at the found row index.
                            if (MessageBox.Show(this, Messaggio, Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                count = 0;
                                for (int i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                                {
                                    RecFormula rc = Dichiarazioni_Globali.TblFrm[i];
                                    if (rc.IdEP == Convert.ToInt32(IdEp))
                                    {
                                        Dichiarazioni_Globali.TblFrm[i].IdEP = TrovaTariffa;
                                        count++;
                                    }
                                }
                                if (count > 0)
                                {
                                    Aggiorna = true;
                                    if (count > 1)
                                    {
                                        MessageBox.Show(this, string.Format("Sono state regolarmente aggiornate {0} formule facenti riferimento al vecchio articolo '{1}'!\n\nL'elenco riepilogativo e riferito al file {2} sarà aggiornato!", count, Old_Tariffa, "rrf"), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, "E' stata regolarmente aggiornata una formula facente riferimento al vecchio articolo '" + Old_Tariffa + "'!\n\nL'elenco riepilogativo e riferito al file rrf sarà aggiornato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The code is unchanged or not used by another row, so row IdEp is
                        // overwritten in place with every article field. Formulas keep pointing at
                        // the same row and pick up the new values.
                        Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].Tariffa = Tariffa;
                        Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].UnMisura = TxUnMis.Text.Trim();
                        Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].DesSintetica = TxDescSintetica.Text.Trim();
                        Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].DesBreve = TxDescBreve.Text.Trim();
                        Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].DesEstesa = TxDescEstesa.Text.Trim();
                        Dichiarazioni_Globali.TblEP[Convert.ToInt32(IdEp)].Prezzo1 = TxPrezzo.Text.Trim();

                        // This count only chooses the message text; the formula rows themselves
                        // are not touched.
                        int count = 0;
                        for (int i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                        {
                            RecFormula rc = Dichiarazioni_Globali.TblFrm[i];
                            if (rc.IdEP == Convert.ToInt32(IdEp))
                            {
                                count++;
                            }
                        }
                        if (count > 0)
                        {
                            if (count > 1)
                            {
                                MessageBox.Show(this, string.Format("Le {0} formule esistenti e attualmente riferite al vecchio articolo '{1}' sono state aggiornate!\n\nL'elenco riepilogativo e riferito al file {2} sarà aggiornato!", count, Old_Tariffa, "rrf"), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(this, "Una formula esistente e attualmente riferita al vecchio articolo '" + Old_Tariffa + "' è stata aggiornata!\n\nL'elenco riepilogativo e riferito al file rrf sarà aggiornato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "L'articolo '" + Old_Tariffa + "' è stata aggiornato.\n\nSi segnala che esso non è utilizzato e non è riferito ad alcuna formula!\n\nL'elenco riepilogativo e riferito al file rrf sarà aggiornato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        Aggiorna = true;
                    }
                }
                else if (Modifica_Formula == true)
                {
                    // Counts rows whose name, after removing this form's MEP suffix, equals the
                    // new name without regard to case. The count stays 0 when the name is
                    // unchanged.
                    string Formula = TxtNomeFormulaCorrente.Text.Trim();
                    int count = 0;
                    if (Formula != Old_TxtNomeFormulaCorrente)
                    {
                        string TmpFormula = "";
                        for (int i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                        {
                            RecFormula rc = Dichiarazioni_Globali.TblFrm[i];
                            if (rc.NomeFrm != null)
                            {
                                TmpFormula = rc.NomeFrm.Trim();
                                if (IstruzioniMEP != "") TmpFormula = TmpFormula.Replace(IstruzioniMEP, "");
                                if (TmpFormula.ToLower() == Formula.ToLower())
                                {
                                    count++;
                                }
                            }
                        }
                    }
                    if (count > 0)
                    {
                        // A shared formula may not be merged into an existing name. DialogResult
                        // None keeps the dialog open for another try.
                        if (TxtCmptCorrente.Text == "NOTA: Questa formula è condivisa in più misurazioni!")
                        {
                            MessageBox.Show(this, "Non è consentito assegnare a una formula esistente (" + Old_TxtNomeFormulaCorrente + ") e condivisa con più misurazioni il nome di una formula già esistente (" + TxtNomeFormulaCorrente.Text + ")!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            DialogResult = DialogResult.None;
                            return;
                        }

                        string Messaggio = "";
                        if (count > 1)
                        {
                            Messaggio = "Attenzione!"
                                + "\n\n" +
                                "La formula '" + Formula + "' è già esistente in archivio.\n\nNOTA:\n\n"
                                + "Tutte le entità (Famiglie, Istanze e Materiali) esistenti e attualmente riferite alla vecchia formula '" + Old_TxtNomeFormulaCorrente + "' proseguendo in questo aggiornamento utilizzeranno questa nuova formula '" + Formula + "'!\n\n" + string.Format("Confermate la scelta di voler aggiornare tutte le Famiglie, Istanze e Materiali ({0}) riferite a questa formula in questo istante?", count);
                        }
                        else
                        {
                            Messaggio = "Attenzione!"
                                + "\n\n" +
                                "La formula '" + Formula + "' è già esistente in archivio.\n\nNOTA:\n\n"
                                + "La Famiglia, Istanza e Materiale esistente e attualmente riferita alla vecchia formula '" + Old_TxtNomeFormulaCorrente + "' proseguendo in questo aggiornamento utilizzerà questa nuova formula '" + Formula + "'!"

                                + "\n\n" + "Confermate la scelta di voler aggiornare la Famiglie, Istanza o Materiale riferita a questa formula in questo istante?";

                        }

                        // On Yes, every row whose stripped name equals the old name gets the new
                        // name plus the suffix. With suffix "$$I_MEP$a", the row "Muro$$I_MEP$a"
                        // renamed to "Parete" becomes "Parete$$I_MEP$a".
                        if (MessageBox.Show(this, Messaggio, Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            string TmpFormula = "";
                            count = 0;
                            for (int i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                            {
                                RecFormula rc = Dichiarazioni_Globali.TblFrm[i];
                                if (rc.NomeFrm != null)
                                {
                                    TmpFormula = rc.NomeFrm.Trim();
                                    if (IstruzioniMEP != "") TmpFormula = TmpFormula.Replace(IstruzioniMEP, "");
                                    if (TmpFormula.ToLower() == Old_TxtNomeFormulaCorrente.ToLower())
                                    {
                                        Dichiarazioni_Globali.TblFrm[i].NomeFrm = Formula + IstruzioniMEP;
                                        count++;
                                    }
                                }
                            }
                            if (count > 0)
                            {
                                if (count > 1)
                                {
                                    MessageBox.Show(this, string.Format("Sono state regolarmente aggiornate {0} Famiglie, Istanze o Materiali facenti riferimento alla vecchia formula '{1}'!\n\nL'elenco riepilogativo e riferito al file {2} sarà aggiornato!", count, Old_TxtNomeFormulaCorrente, "rrf"), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show(this, "E' stata regolarmente aggiornata una Famiglia, Istanza o Materiale facente riferimento alla vecchia formula '" + Old_TxtNomeFormulaCorrente + "'!\n\nL'elenco riepilogativo e riferito al file rrf sarà aggiornato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }

                                Aggiorna = true;
                            }
                            else
                            {
                                MessageBox.Show(this, "Non è stata trovata alcuna formula da aggiornare!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        // No name clash. For a shared formula, every row with the old name is
                        // renamed and counted. Otherwise only row IdFr is renamed, and the count
                        // of entity rows using it serves just for the message.
                        int count1 = 0;

                        if (TxtCmptCorrente.Text == "NOTA: Questa formula è condivisa in più misurazioni!")
                        {
                            for (long i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                            {
                                if (Dichiarazioni_Globali.TblFrm[i].NomeFrm == null) continue;
                                string TmpNome = Dichiarazioni_Globali.TblFrm[i].NomeFrm.Trim();
                                if (IstruzioniMEP != "") TmpNome = TmpNome.Replace(IstruzioniMEP, "");
                                if (TmpNome.ToLower() == Old_TxtNomeFormulaCorrente.ToLower())
                                {
                                    Dichiarazioni_Globali.TblFrm[i].NomeFrm = Formula + IstruzioniMEP;
                                    count1++;
                                }
                            }
                        }
                        else
                        {
                            Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFr)].NomeFrm = Formula + IstruzioniMEP;

                            for (int i = 0; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                            {
                                RecCmpt rc = Dichiarazioni_Globali.TblCmpt[i];
                                if (rc.IdFrm == Convert.ToInt32(IdFr))
                                {
                                    count1++;
                                }
                            }
                        }

                        if (count1 > 0)
                        {
                            if (count1 > 1)
                            {
                                MessageBox.Show(this, string.Format("Le {0} Famiglie, Istanze o Materiali esistenti e attualmente riferite alla vecchia formula '{1}' sono state aggiornate!\n\nL'elenco riepilogativo e riferito al file {2} sarà aggiornato!", count1, Old_TxtNomeFormulaCorrente, "rrf"), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(this, "La Famiglia, Istanza o Materiale esistente e attualmente riferita alla vecchia formula '" + Old_TxtNomeFormulaCorrente + "' è stata aggiornata!\n\nL'elenco riepilogativo e riferito al file rrf sarà aggiornato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "La formula '" + Old_TxtNomeFormulaCorrente + "' è stata aggiornata.\n\nSi segnala che essa non è utilizzata e non è riferita ad alcuna Famiglia, Istanza o Materiale!\n\nL'elenco riepilogativo e riferito al file rrf sarà aggiornato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // The rename is always written, even when no entity refers to the formula.
                        Aggiorna = true;
                    }
                }
                else if (Modifica_Computo == true)
                {
                    // With "update whole archive" checked, every entity row whose category and
                    // type both equal those of row IdCm receives the new values, not only the
                    // selected row.
                    if (ChkTutti.Checked == true)
                    {
                        long I = 0;
                        // The old pair is read before the loop because row IdCm itself is
                        // rewritten during it, and later comparisons need the original values.
                        string OldTipo = Dichiarazioni_Globali.TblCmpt[Convert.ToInt32(IdCm)].TipoEnt;
                        string OldID = Dichiarazioni_Globali.TblCmpt[Convert.ToInt32(IdCm)].IdEnt;

                        for (; I <= Dichiarazioni_Globali.MaxCmpt; I++)
                        {
                            if (OldTipo == Dichiarazioni_Globali.TblCmpt[I].TipoEnt && OldID == Dichiarazioni_Globali.TblCmpt[I].IdEnt)
                            {
                                Dichiarazioni_Globali.TblCmpt[I].TipoEnt = CmbTipoEntita.Text.Trim();
                                Dichiarazioni_Globali.TblCmpt[I].IdEnt = TxtCmptCorrente.Text.Trim();
                            }
                        }
                        MessageBox.Show(this, "L'assegnazione della 'Categoria' e del 'Tipo' è stata aggiornata.\n\nTutte le formule riferite a questa entità sono state aggiornate.\n\nL'elenco riepilogativo e riferito al file rrf sarà aggiornato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Otherwise only the selected entity row changes.
                        Dichiarazioni_Globali.TblCmpt[Convert.ToInt32(IdCm)].TipoEnt = CmbTipoEntita.Text.Trim();
                        Dichiarazioni_Globali.TblCmpt[Convert.ToInt32(IdCm)].IdEnt = TxtCmptCorrente.Text.Trim();

                        MessageBox.Show(this, "L'assegnazione della 'Categoria' e del 'Tipo' è stata aggiornata.\n\nL'elenco riepilogativo e riferito al file rrf sarà aggiornato!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    Aggiorna = true;
                }
                // The backup copy is made before writing, so a failed copy stops the write.
                if (Aggiorna == true)
                {
                    if (ChkBackup.Checked == true)
                    {
                        string FilePath = "";
                        // With no project file name, the handler returns here without writing, and
                        // DialogResult is still Cancel.
                        if (RRD.Revit.FileName.Length < 1) return;
                        // The rrf path comes from the workset settings when
                        // Workset_LeggiValori("R") succeeds. Otherwise it is the project folder
                        // and name with ".rrf" appended.
                        if (Dichiarazioni_Globali.Workset_LeggiValori("R") == true)
                        {
                            FilePath = Dichiarazioni_Globali.Workset_NomeFileRrf;
                        }
                        else
                        {
                            FilePath = RRD.Revit.FilePath + RRD.Revit.FileName + ".rrf";
                        }

                        // Pumps pending messages so the form repaints after the message boxes
                        // before the file work.
                        System.Windows.Forms.Application.DoEvents();

                        // Each part is padded to two digits by prefixing "0" and keeping the last
                        // two characters: day 7 gives "07", 15 gives "15", and a four-digit year
                        // keeps its last two digits.
                        string DataOra1 = "0" + DateTime.Now.Day.ToString();
                        DataOra1 = DataOra1.Substring(DataOra1.Length - 2);

                        string DataOra2 = "0" + DateTime.Now.Month.ToString();
                        DataOra2 = DataOra2.Substring(DataOra2.Length - 2);

                        string DataOra3 = "0" + DateTime.Now.Year.ToString();
                        DataOra3 = DataOra3.Substring(DataOra3.Length - 2);

                        string DataOra4 = "0" + DateTime.Now.Hour.ToString();
                        DataOra4 = DataOra4.Substring(DataOra4.Length - 2);

                        string DataOra5 = "0" + DateTime.Now.Minute.ToString();
                        DataOra5 = DataOra5.Substring(DataOra5.Length - 2);

                        string DataOra6 = "0" + DateTime.Now.Second.ToString();
                        DataOra6 = DataOra6.Substring(DataOra6.Length - 2);


                        // The backup sits next to the rrf file with a day-month-year and
                        // hour-minute-second suffix, so backups taken at least a second apart get
                        // distinct names.
                        String NuovoNomeFile = FilePath + " - Backup ProJect Editor del " + DataOra1 + "-" + DataOra2 + "-" + DataOra3 + " ore " + DataOra4 + "-" + DataOra5 + "-" + DataOra6;

                        try
                        {
                            // The copy overwrites an existing file of the same name.
                            System.IO.File.Copy(FilePath, NuovoNomeFile, true);
                        }
                        catch (Exception ex)
                        {
                            // The message uses strings 675 to 678 around the source path, target
                            // path and error text. The handler then returns, so nothing is written
                            // and the dialog closes with Cancel.
                            MessageBox.Show(this,
                                            Kernel_Lingua.cl.Str(675) + "\n\n" + FilePath + "\n\n" +
                                            Kernel_Lingua.cl.Str(676) + "\n\n" + NuovoNomeFile + "\n\n" +
                                            Kernel_Lingua.cl.Str(677) + "\n\n" + ex.Message.ToString() + "\n\n" +
                                            Kernel_Lingua.cl.Str(678),
                                            Kernel_Lingua.cl.Str(100),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Stop);
                            return;
                        }
                    }

                    System.Windows.Forms.Application.DoEvents();

                    // Writes the edited tables back through ScriviDatabase("PE"). OK is set only
                    // after the write call returns.
                    Dichiarazioni_Globali.ScriviDatabase("PE"); // Scrive il nuovo RRF su tutti i projects che completano

                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }
        //===========================================================
        // ESCI
        //===========================================================
        private void Btn_Esci_Click(object sender, EventArgs e)
        {
            // The button itself also has DialogResult Cancel and is the form's CancelButton, so
            // Esc ends here too. Dispose follows Close directly.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// When focus leaves the article code box, the other article fields are filled from the row
        /// that TrovaEPTariffa returns. Only a positive index fills them, and each assignment
        /// raises its change event into ConfrontoValori.
        /// </summary>
        private void TxTariffa_Leave(object sender, EventArgs e)
        {
            // Verifica se la tariffa è presente in archivio
            long i = Dichiarazioni_Globali.TrovaEPTariffa(TxTariffa.Text.Trim());
            if (i > 0)
            {
                TxDescSintetica.Text = Dichiarazioni_Globali.TblEP[i].DesSintetica;
                TxDescBreve.Text = Dichiarazioni_Globali.TblEP[i].DesBreve;
                TxDescEstesa.Text = Dichiarazioni_Globali.TblEP[i].DesEstesa;
                TxUnMis.Text = Dichiarazioni_Globali.TblEP[i].UnMisura;
                TxPrezzo.Text = Dichiarazioni_Globali.TblEP[i].Prezzo1;
            }
        }

        /// <summary>
        /// Keeps the delete checkboxes consistent and enables the update button when at least one
        /// is checked. Unchecking a box here raises CheckedChanged again, so this method runs once
        /// more on the corrected state before the message appears.
        /// </summary>
        private void UpgBtnAggiorna()
        {
            bool Flag = false;

            // SICUREZZA --- NON FAR CANCELLARE TUTTA LA SEQUENZA
            // FORMULA - UNITA DI MISURA - ENTITA'
            if (!Parametri.Contains("<Fr>1</Fr><Cm>0</Cm>") && ChkCancellaFormula.Checked == true && ChkCancellaEntità.Checked == false)
            {
                ChkCancellaFormula.Checked = false;
                MessageBox.Show(this, "Non è possibile cancellare la 'Formula' (" + TxtNomeFormulaCorrente.Text + ") senza abilitare anche la cancellazione della 'Entità grafica' (" + CmbTipoEntita.Text + " - " + TxtCmptCorrente.Text + ") a cui essa fa riferiemento." + "\n\n" +
                    "Abilitare anche la cancellazione dell' 'Entità grafica' contestualmente alla 'Formula' a cui essa fa riferimento.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // TARIFFA - FORMULA - UNITA DI MISURA - ENTITA'
            if (ChkCancellaTariffa.Checked == true && ChkCancellaFormula.Checked == false)
            {
                if (ChkCancellaEntità.Checked == false)
                {
                    // Se non è nelle condizioni di sola tariffa attiva   solo
                    if (!Parametri.Contains("<Ep>1</Ep><Fr>0</Fr><Cm>0</Cm>"))
                    {
                        ChkCancellaTariffa.Checked = false;
                        MessageBox.Show(this, "Non è possibile cancellare l'articolo' (" + TxTariffa.Text + ") senza abilitare anche la cancellazione della relativa 'Formula' (" + TxtNomeFormulaCorrente.Text + ") a cui essa fa riferiemento." + "\n\n" +
                            "Abilitare anche la cancellazione della 'Formula' contestualmente all'articolo a cui essa fa riferimento.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    if (Parametri.Contains("<Ep>0</Ep><Fr>0</Fr><Cm>1</Cm>"))
                    {
                        ChkCancellaTariffa.Checked = false;
                        MessageBox.Show(this, "Non è possibile cancellare l'articolo (" + TxTariffa.Text + ") senza abilitare anche la cancellazione della relativa 'Formula' (" + TxtNomeFormulaCorrente.Text + ") a cui essa fa riferiemento." + "\n\n" +
                            "Abilitare anche la cancellazione della 'Formula' contestualmente all'Articolo' a cui essa fa riferimento.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            // Any single checked box is enough to enable the update button; ChkBackup follows it
            // through Btn_Aggiorna_EnabledChanged.
            if (ChkCancellaEntità.Checked == true || ChkCancellaFormula.Checked == true || ChkCancellaTariffa.Checked == true) Flag = true;

            Btn_Aggiorna.Enabled = Flag;
        }

        /// <summary>
        /// All three delete checkboxes run the same consistency check.
        /// </summary>
        private void ChkCancellaTariffa_CheckedChanged(object sender, EventArgs e)
        {
            UpgBtnAggiorna();
        }

        private void ChkCancellaFormula_CheckedChanged(object sender, EventArgs e)
        {
            UpgBtnAggiorna();
        }

        private void ChkCancellaEntità_CheckedChanged(object sender, EventArgs e)
        {
            UpgBtnAggiorna();
        }

        /// <summary>
        /// Checks that the chosen rows are not shared, then removes them in the order entity,
        /// formula, article. On success it optionally backs up the file, writes the database, sets
        /// OK and returns true. Returning false leaves Btn_Aggiorna_Click to continue with its edit
        /// path.
        /// </summary>
        private bool Cancella()
        {
            bool EventoCancella = false;
            bool Modificato = false;

            long i = 0;
            int c = 0;

            String Obj = "";

            // CONTROLLI ATTIVI SU RECORD COLLEGATI  (CONDIZIONI: DIVERSO cmpt ATTIVO E RECORD IDENTICO)
            if (ChkCancellaTariffa.Checked == true)
            {
                // The id is read again from Parametri, and the check counts the formulas that
                // point at it.
                Obj = Parametri.Substring(Parametri.IndexOf("<IdEp>") + "<IdEp>".Length);
                Obj = Obj.Substring(0, Obj.IndexOf("</IdEp>"));
                long idep = Convert.ToInt32(Obj);
                c = 0;
                for (i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                {
                    if (Dichiarazioni_Globali.TblFrm[i].IdEP == idep)
                    {
                        c++;
                    }
                }

                // One referencing formula, the selected one, is allowed. With two or more, the
                // article is shared, so deletion stops before anything is changed.
                if (c > 1)
                {
                    MessageBox.Show(this, "Attualmente l'articolo '" + TxTariffa.Text + " è condiviso ed utilizzato in " + c.ToString() + " formule e in questo istante non è possibile rimuoverlo!" + "\n\n" +
                        "Si consiglia di rimuovere le singole 'Formule' in cui essa è presente e riavviare nuovamente questa funzione.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }

            if (ChkCancellaFormula.Checked == true)
            {
                Obj = Parametri.Substring(Parametri.IndexOf("<IdFr>") + "<IdFr>".Length);
                Obj = Obj.Substring(0, Obj.IndexOf("</IdFr>"));
                long idfrm = Convert.ToInt32(Obj);

                c = 0;
                for (i = 0; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                {
                    if (Dichiarazioni_Globali.TblCmpt[i].IdFrm == idfrm)
                    {
                        c++;
                    }
                }

                // In the same way, a formula used by two or more entity rows is not deleted.
                if (c > 1)
                {
                    MessageBox.Show(this, "Attualmente la formula '" + TxtNomeFormulaCorrente.Text + " è condivisa ed utilizzata in " + c.ToString() + " entità grafiche (Famiglie, Istanze o Materiali) e in questo istante non è possibile rimuoverla!" + "\n\n" +
                        "Si consiglia di rimuovere le singole 'Entità' in cui essa è presente e riavviare nuovamente questa funzione.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            // Any exception during removal is caught, and Modificato is set to false, so nothing
            // is written and the method returns false.
            try
            {

                if (ChkCancellaEntità.Checked == true)
                {
                    Obj = Parametri.Substring(Parametri.IndexOf("<IdCm>") + "<IdCm>".Length);
                    Obj = Obj.Substring(0, Obj.IndexOf("</IdCm>"));
                    long i1 = Convert.ToInt32(Obj);

                    // Entity rows are removed by shifting. With MaxCmpt 4 and id 2, rows 2 through
                    // 4 each take the next row's content, and MaxCmpt becomes 3, so later entity
                    // indexes drop by one.
                    for (long i0 = i1; i0 <= Dichiarazioni_Globali.MaxCmpt; i0++)
                    {
                        Dichiarazioni_Globali.TblCmpt[i0] = Dichiarazioni_Globali.TblCmpt[i0 + 1];
                    }
                    Dichiarazioni_Globali.MaxCmpt--;
                    Modificato = true;
                }

                if (ChkCancellaFormula.Checked == true)
                {
                    Obj = Parametri.Substring(Parametri.IndexOf("<IdFr>") + "<IdFr>".Length);
                    Obj = Obj.Substring(0, Obj.IndexOf("</IdFr>"));
                    long i1 = Convert.ToInt32(Obj);

                    // The stored id is turned into a table position. The formula row at that
                    // position is then blanked field by field rather than removed, so every other
                    // formula keeps its index.
                    i = rrd.TrovaITblFrm(i1);

                    Dichiarazioni_Globali.TblFrm[i].Commento = "";
                    Dichiarazioni_Globali.TblFrm[i].Descrizione = "";
                    Dichiarazioni_Globali.TblFrm[i].FlagNeg = false;
                    Dichiarazioni_Globali.TblFrm[i].HPeso = "";
                    Dichiarazioni_Globali.TblFrm[i].IdEP = 0;
                    Dichiarazioni_Globali.TblFrm[i].IdFrm = 0;
                    Dichiarazioni_Globali.TblFrm[i].Lunghezza = "";
                    Dichiarazioni_Globali.TblFrm[i].Condizioni = "";
                    Dichiarazioni_Globali.TblFrm[i].Larghezza = "";
                    Dichiarazioni_Globali.TblFrm[i].Multiriga = false;
                    Dichiarazioni_Globali.TblFrm[i].NomeFrm = "";
                    Dichiarazioni_Globali.TblFrm[i].PartiUguali = "";
                    Dichiarazioni_Globali.TblFrm[i].TipoEntita = "";
                    Dichiarazioni_Globali.TblFrm[i].Intestazione = "";

                    // Fase is given a fixed value instead of being left empty.
                    Dichiarazioni_Globali.TblFrm[i].Fase = "C$Nessuna$Nessuna$Nessuna";
                    
                    // The upper bound shrinks only when the blanked row is the last one. A blanked
                    // row in the middle stays inside the loops as an empty record.
                    if (i == Dichiarazioni_Globali.MaxFrm) Dichiarazioni_Globali.MaxFrm--;

                    Modificato = true;
                }

                if (ChkCancellaTariffa.Checked == true)
                {
                    Obj = Parametri.Substring(Parametri.IndexOf("<IdEp>") + "<IdEp>".Length);
                    Obj = Obj.Substring(0, Obj.IndexOf("</IdEp>"));
                    long i2 = Convert.ToInt32(Obj);

                    // Article rows are blanked in place in the same way, and MaxEP drops only for
                    // the last row.
                    i = rrd.TrovaITblEP(i2);

                    Dichiarazioni_Globali.TblEP[i].Prezzo1 = "";
                    Dichiarazioni_Globali.TblEP[i].IdEP = 0;
                    Dichiarazioni_Globali.TblEP[i].Versione = "";
                    Dichiarazioni_Globali.TblEP[i].UnMisura = "";
                    Dichiarazioni_Globali.TblEP[i].DesBreve = "";
                    Dichiarazioni_Globali.TblEP[i].DesEstesa = "";
                    Dichiarazioni_Globali.TblEP[i].DesSintetica = "";
                    Dichiarazioni_Globali.TblEP[i].FileNameDocumento = "";
                    Dichiarazioni_Globali.TblEP[i].Tariffa = "";
                    Dichiarazioni_Globali.TblEP[i].TipoFormato = "";

                    if (i == Dichiarazioni_Globali.MaxEP) Dichiarazioni_Globali.MaxEP--;

                    Modificato = true;
                }
            }
            catch
            {
                Modificato = false;
            }

            // Backup and write run only if a removal actually happened. This block follows the
            // same steps as the update path, but on failure it returns false instead of closing.
            if (Modificato == true)
            {
                if (ChkBackup.Checked == true)
                {
                    string FilePath = "";
                    // Without a project file name it returns false before writing, and
                    // Btn_Aggiorna_Click then continues into its edit branch.
                    if (RRD.Revit.FileName.Length < 1) return false;
                    if (Dichiarazioni_Globali.Workset_LeggiValori("R") == true)
                    {
                        FilePath = Dichiarazioni_Globali.Workset_NomeFileRrf;
                    }
                    else
                    {
                        FilePath = RRD.Revit.FilePath + RRD.Revit.FileName + ".rrf";
                    }

                    System.Windows.Forms.Application.DoEvents();

                    string DataOra1 = "0" + DateTime.Now.Day.ToString();
                    DataOra1 = DataOra1.Substring(DataOra1.Length - 2);

                    string DataOra2 = "0" + DateTime.Now.Month.ToString();
                    DataOra2 = DataOra2.Substring(DataOra2.Length - 2);

                    string DataOra3 = "0" + DateTime.Now.Year.ToString();
                    DataOra3 = DataOra3.Substring(DataOra3.Length - 2);

                    string DataOra4 = "0" + DateTime.Now.Hour.ToString();
                    DataOra4 = DataOra4.Substring(DataOra4.Length - 2);

                    string DataOra5 = "0" + DateTime.Now.Minute.ToString();
                    DataOra5 = DataOra5.Substring(DataOra5.Length - 2);

                    string DataOra6 = "0" + DateTime.Now.Second.ToString();
                    DataOra6 = DataOra6.Substring(DataOra6.Length - 2);

                    String NuovoNomeFile = FilePath + " - Backup ProJect Editor del " + DataOra1 + "-" + DataOra2 + "-" + DataOra3 + " ore " + DataOra4 + "-" + DataOra5 + "-" + DataOra6;

                    try
                    {
                        System.IO.File.Copy(FilePath, NuovoNomeFile, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this,
                                        Kernel_Lingua.cl.Str(675) + "\n\n" + FilePath + "\n\n" +
                                        Kernel_Lingua.cl.Str(676) + "\n\n" + NuovoNomeFile + "\n\n" +
                                        Kernel_Lingua.cl.Str(677) + "\n\n" + ex.Message.ToString() + "\n\n" +
                                        Kernel_Lingua.cl.Str(678),
                                        Kernel_Lingua.cl.Str(100),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        return false;
                    }
                }

                System.Windows.Forms.Application.DoEvents();

                Dichiarazioni_Globali.ScriviDatabase("PE"); // Scrive il nuovo RRF su tutti i projects che completano

                // Setting OK here closes the dialog when the click handler returns. The true
                // result makes the handler stop right away.
                DialogResult = DialogResult.OK;
                EventoCancella = true;
            }

            return EventoCancella;
        }

        /// <summary>
        /// Releases the file lock only if this form obtained it during load.
        /// </summary>
        private void Form_Editor_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (UsoEsclusivo == true) Dichiarazioni_Globali.Gestione_File_Lock("Sblocca", this);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Disposes the component container that owns the tooltip, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the events to the handlers above. The
        /// update button starts disabled, and the backup and update-all options start checked. The
        /// delete checkboxes and deletion label start hidden, and Btn_Esci is the form's cancel
        /// button. The entity combo is given the same sorted list of unit strings as the unit
        /// combo, but the load handler clears it before use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Editor));
            this.Btn_Esci = new System.Windows.Forms.Button();
            this.Btn_Aggiorna = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtFileRrfCorrente = new System.Windows.Forms.TextBox();
            this.Linea_01 = new System.Windows.Forms.Label();
            this.LblVocElPrezzi = new System.Windows.Forms.Label();
            this.Linea_02 = new System.Windows.Forms.Label();
            this.LblFormula = new System.Windows.Forms.Label();
            this.Linea_03 = new System.Windows.Forms.Label();
            this.LblCmpt = new System.Windows.Forms.Label();
            this.TxTariffa = new System.Windows.Forms.TextBox();
            this.TxDescSintetica = new System.Windows.Forms.TextBox();
            this.TxUnMis = new System.Windows.Forms.ComboBox();
            this.TabDescrizioni = new System.Windows.Forms.TabControl();
            this.Sintetica = new System.Windows.Forms.TabPage();
            this.Breve = new System.Windows.Forms.TabPage();
            this.TxDescBreve = new System.Windows.Forms.TextBox();
            this.Estesa = new System.Windows.Forms.TabPage();
            this.TxDescEstesa = new System.Windows.Forms.TextBox();
            this.TxPrezzo = new System.Windows.Forms.TextBox();
            this.lblTariffa = new System.Windows.Forms.Label();
            this.LblUnMis = new System.Windows.Forms.Label();
            this.LblPrezzo = new System.Windows.Forms.Label();
            this.TxtCmptCorrente = new System.Windows.Forms.TextBox();
            this.LblCmptCorrente = new System.Windows.Forms.Label();
            this.Btn_SelNewCmpt = new System.Windows.Forms.Button();
            this.Linea_04 = new System.Windows.Forms.Label();
            this.TxtNomeFormulaCorrente = new System.Windows.Forms.TextBox();
            this.LblNomeFormulaCorrente = new System.Windows.Forms.Label();
            this.ChkBackup = new System.Windows.Forms.CheckBox();
            this.Lbl_Categoria_Corrente = new System.Windows.Forms.Label();
            this.CmbTipoEntita = new System.Windows.Forms.ComboBox();
            this.ChkTutti = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ChkCancellaTariffa = new System.Windows.Forms.CheckBox();
            this.ChkCancellaFormula = new System.Windows.Forms.CheckBox();
            this.ChkCancellaEntità = new System.Windows.Forms.CheckBox();
            this.Lbl_Cancellazione = new System.Windows.Forms.Label();
            this.TabDescrizioni.SuspendLayout();
            this.Sintetica.SuspendLayout();
            this.Breve.SuspendLayout();
            this.Estesa.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Esci
            // 
            this.Btn_Esci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Esci.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Esci.Location = new System.Drawing.Point(12, 314);
            this.Btn_Esci.Name = "Btn_Esci";
            this.Btn_Esci.Size = new System.Drawing.Size(113, 24);
            this.Btn_Esci.TabIndex = 1;
            this.Btn_Esci.Text = "Esci";
            this.toolTip1.SetToolTip(this.Btn_Esci, "Esce e torna all\'elenco del database senza\r\neseguire alcuna modifica in esso");
            this.Btn_Esci.UseVisualStyleBackColor = true;
            this.Btn_Esci.Click += new System.EventHandler(this.Btn_Esci_Click);
            // 
            // Btn_Aggiorna
            // 
            this.Btn_Aggiorna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Aggiorna.Enabled = false;
            this.Btn_Aggiorna.Location = new System.Drawing.Point(565, 314);
            this.Btn_Aggiorna.Name = "Btn_Aggiorna";
            this.Btn_Aggiorna.Size = new System.Drawing.Size(106, 24);
            this.Btn_Aggiorna.TabIndex = 0;
            this.Btn_Aggiorna.Text = "Aggiorna RRF";
            this.toolTip1.SetToolTip(this.Btn_Aggiorna, "Aggiorna il database applicando\r\nle modifiche configurate");
            this.Btn_Aggiorna.UseVisualStyleBackColor = true;
            this.Btn_Aggiorna.EnabledChanged += new System.EventHandler(this.Btn_Aggiorna_EnabledChanged);
            this.Btn_Aggiorna.Click += new System.EventHandler(this.Btn_Aggiorna_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Database corrente (File rrf in editazione):";
            // 
            // TxtFileRrfCorrente
            // 
            this.TxtFileRrfCorrente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtFileRrfCorrente.BackColor = System.Drawing.SystemColors.Window;
            this.TxtFileRrfCorrente.Location = new System.Drawing.Point(12, 25);
            this.TxtFileRrfCorrente.Name = "TxtFileRrfCorrente";
            this.TxtFileRrfCorrente.ReadOnly = true;
            this.TxtFileRrfCorrente.Size = new System.Drawing.Size(657, 20);
            this.TxtFileRrfCorrente.TabIndex = 3;
            this.TxtFileRrfCorrente.TabStop = false;
            this.toolTip1.SetToolTip(this.TxtFileRrfCorrente, "File del database e del progetto corrente\r\nPercorso non modificabile in questo co" +
        "ntesto");
            // 
            // Linea_01
            // 
            this.Linea_01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Linea_01.BackColor = System.Drawing.Color.Gray;
            this.Linea_01.Enabled = false;
            this.Linea_01.Location = new System.Drawing.Point(140, 63);
            this.Linea_01.Name = "Linea_01";
            this.Linea_01.Size = new System.Drawing.Size(528, 1);
            this.Linea_01.TabIndex = 7;
            // 
            // LblVocElPrezzi
            // 
            this.LblVocElPrezzi.AutoEllipsis = true;
            this.LblVocElPrezzi.AutoSize = true;
            this.LblVocElPrezzi.Enabled = false;
            this.LblVocElPrezzi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblVocElPrezzi.Location = new System.Drawing.Point(12, 56);
            this.LblVocElPrezzi.Name = "LblVocElPrezzi";
            this.LblVocElPrezzi.Size = new System.Drawing.Size(161, 17);
            this.LblVocElPrezzi.TabIndex = 8;
            this.LblVocElPrezzi.Text = "VOCE di ELENCO PREZZI";
            // 
            // Linea_02
            // 
            this.Linea_02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Linea_02.BackColor = System.Drawing.Color.Gray;
            this.Linea_02.Enabled = false;
            this.Linea_02.Location = new System.Drawing.Point(85, 165);
            this.Linea_02.Name = "Linea_02";
            this.Linea_02.Size = new System.Drawing.Size(584, 1);
            this.Linea_02.TabIndex = 9;
            // 
            // LblFormula
            // 
            this.LblFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblFormula.AutoEllipsis = true;
            this.LblFormula.AutoSize = true;
            this.LblFormula.Enabled = false;
            this.LblFormula.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblFormula.Location = new System.Drawing.Point(14, 158);
            this.LblFormula.Name = "LblFormula";
            this.LblFormula.Size = new System.Drawing.Size(68, 17);
            this.LblFormula.TabIndex = 10;
            this.LblFormula.Text = "FORMULA";
            // 
            // Linea_03
            // 
            this.Linea_03.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Linea_03.BackColor = System.Drawing.Color.Gray;
            this.Linea_03.Enabled = false;
            this.Linea_03.Location = new System.Drawing.Point(219, 229);
            this.Linea_03.Name = "Linea_03";
            this.Linea_03.Size = new System.Drawing.Size(448, 1);
            this.Linea_03.TabIndex = 11;
            // 
            // LblCmpt
            // 
            this.LblCmpt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblCmpt.AutoEllipsis = true;
            this.LblCmpt.AutoSize = true;
            this.LblCmpt.Enabled = false;
            this.LblCmpt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCmpt.Location = new System.Drawing.Point(14, 223);
            this.LblCmpt.Name = "LblCmpt";
            this.LblCmpt.Size = new System.Drawing.Size(236, 17);
            this.LblCmpt.TabIndex = 12;
            this.LblCmpt.Text = "ENTITA\' (Famiglia, Istanza o Materiale)";
            // 
            // TxTariffa
            // 
            this.TxTariffa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.TxTariffa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxTariffa.Enabled = false;
            this.TxTariffa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxTariffa.Location = new System.Drawing.Point(12, 92);
            this.TxTariffa.MinimumSize = new System.Drawing.Size(77, 31);
            this.TxTariffa.Multiline = true;
            this.TxTariffa.Name = "TxTariffa";
            this.TxTariffa.Size = new System.Drawing.Size(140, 43);
            this.TxTariffa.TabIndex = 29;
            this.TxTariffa.TextChanged += new System.EventHandler(this.TxTariffa_TextChanged);
            this.TxTariffa.Leave += new System.EventHandler(this.TxTariffa_Leave);
            // 
            // TxDescSintetica
            // 
            this.TxDescSintetica.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxDescSintetica.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxDescSintetica.Enabled = false;
            this.TxDescSintetica.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxDescSintetica.Location = new System.Drawing.Point(0, 0);
            this.TxDescSintetica.Multiline = true;
            this.TxDescSintetica.Name = "TxDescSintetica";
            this.TxDescSintetica.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxDescSintetica.Size = new System.Drawing.Size(317, 40);
            this.TxDescSintetica.TabIndex = 65;
            this.TxDescSintetica.TextChanged += new System.EventHandler(this.TxDescSintetica_TextChanged);
            // 
            // TxUnMis
            // 
            this.TxUnMis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxUnMis.Enabled = false;
            this.TxUnMis.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.TxUnMis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxUnMis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TxUnMis.Items.AddRange(new object[] {
            "",
            "a",
            "a corpo",
            "ac",
            "B",
            "C",
            "cad uno",
            "cad. uno",
            "cadauno",
            "cal",
            "Cal",
            "cal/h",
            "cg",
            "cl",
            "cm",
            "cm*m",
            "cm*m2",
            "cm/m",
            "cm/m2",
            "cm/s",
            "cm/s2",
            "cm2",
            "cm3",
            "coppie",
            "CV",
            "d",
            "dag",
            "dal",
            "dam",
            "dam2",
            "dam3",
            "dB",
            "dg",
            "dl",
            "dm",
            "dm2",
            "dm3",
            "frih/h",
            "g",
            "g/cm3",
            "gg",
            "giorni",
            "giunto",
            "h",
            "ha",
            "hg",
            "hl",
            "hm",
            "hm2",
            "hm3",
            "HP",
            "HP/h",
            "Hz",
            "J",
            "K",
            "Kg",
            "Kg/m3",
            "kl",
            "km",
            "km/h",
            "km2",
            "km3",
            "kW",
            "Kwh",
            "Kwh/h",
            "l",
            "l/m",
            "l/m2",
            "m",
            "m*cm",
            "m/cm",
            "m/mm",
            "m/s",
            "m/s2",
            "m2",
            "m2*cm",
            "m2/cm",
            "m2/m",
            "m2/mm",
            "m2/vpp",
            "m3",
            "m3*km",
            "m3/km",
            "m3/vpp",
            "mesi",
            "mg",
            "min",
            "ml",
            "mm",
            "mm2",
            "mm3",
            "N",
            "n.",
            "ognuno",
            "Pa",
            "s",
            "t",
            "terna",
            "vpp",
            "W",
            "Wh"});
            this.TxUnMis.Location = new System.Drawing.Point(565, 89);
            this.TxUnMis.Name = "TxUnMis";
            this.TxUnMis.Size = new System.Drawing.Size(103, 25);
            this.TxUnMis.Sorted = true;
            this.TxUnMis.TabIndex = 31;
            this.TxUnMis.SelectedIndexChanged += new System.EventHandler(this.TxUnMis_SelectedIndexChanged);
            // 
            // TabDescrizioni
            // 
            this.TabDescrizioni.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TabDescrizioni.Controls.Add(this.Sintetica);
            this.TabDescrizioni.Controls.Add(this.Breve);
            this.TabDescrizioni.Controls.Add(this.Estesa);
            this.TabDescrizioni.Enabled = false;
            this.TabDescrizioni.ItemSize = new System.Drawing.Size(30, 20);
            this.TabDescrizioni.Location = new System.Drawing.Point(170, 68);
            this.TabDescrizioni.Multiline = true;
            this.TabDescrizioni.Name = "TabDescrizioni";
            this.TabDescrizioni.SelectedIndex = 0;
            this.TabDescrizioni.Size = new System.Drawing.Size(329, 71);
            this.TabDescrizioni.TabIndex = 30;
            // 
            // Sintetica
            // 
            this.Sintetica.BackColor = System.Drawing.SystemColors.Control;
            this.Sintetica.Controls.Add(this.TxDescSintetica);
            this.Sintetica.Location = new System.Drawing.Point(4, 24);
            this.Sintetica.Name = "Sintetica";
            this.Sintetica.Padding = new System.Windows.Forms.Padding(3);
            this.Sintetica.Size = new System.Drawing.Size(321, 43);
            this.Sintetica.TabIndex = 0;
            this.Sintetica.Text = "Sintetica";
            // 
            // Breve
            // 
            this.Breve.BackColor = System.Drawing.SystemColors.Control;
            this.Breve.Controls.Add(this.TxDescBreve);
            this.Breve.Location = new System.Drawing.Point(4, 24);
            this.Breve.Name = "Breve";
            this.Breve.Padding = new System.Windows.Forms.Padding(3);
            this.Breve.Size = new System.Drawing.Size(321, 43);
            this.Breve.TabIndex = 1;
            this.Breve.Text = "Breve";
            // 
            // TxDescBreve
            // 
            this.TxDescBreve.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxDescBreve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxDescBreve.Enabled = false;
            this.TxDescBreve.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxDescBreve.Location = new System.Drawing.Point(0, 0);
            this.TxDescBreve.Multiline = true;
            this.TxDescBreve.Name = "TxDescBreve";
            this.TxDescBreve.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxDescBreve.Size = new System.Drawing.Size(317, 40);
            this.TxDescBreve.TabIndex = 63;
            this.TxDescBreve.TextChanged += new System.EventHandler(this.TxDescBreve_TextChanged);
            // 
            // Estesa
            // 
            this.Estesa.BackColor = System.Drawing.SystemColors.Control;
            this.Estesa.Controls.Add(this.TxDescEstesa);
            this.Estesa.Location = new System.Drawing.Point(4, 24);
            this.Estesa.Name = "Estesa";
            this.Estesa.Size = new System.Drawing.Size(321, 43);
            this.Estesa.TabIndex = 2;
            this.Estesa.Text = "Estesa";
            // 
            // TxDescEstesa
            // 
            this.TxDescEstesa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxDescEstesa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxDescEstesa.Enabled = false;
            this.TxDescEstesa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxDescEstesa.Location = new System.Drawing.Point(0, 0);
            this.TxDescEstesa.Multiline = true;
            this.TxDescEstesa.Name = "TxDescEstesa";
            this.TxDescEstesa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxDescEstesa.Size = new System.Drawing.Size(317, 40);
            this.TxDescEstesa.TabIndex = 67;
            this.TxDescEstesa.TextChanged += new System.EventHandler(this.TxDescEstesa_TextChanged);
            // 
            // TxPrezzo
            // 
            this.TxPrezzo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxPrezzo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxPrezzo.Enabled = false;
            this.TxPrezzo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxPrezzo.Location = new System.Drawing.Point(565, 114);
            this.TxPrezzo.Name = "TxPrezzo";
            this.TxPrezzo.Size = new System.Drawing.Size(103, 24);
            this.TxPrezzo.TabIndex = 32;
            this.TxPrezzo.TextChanged += new System.EventHandler(this.TxPrezzo_TextChanged);
            // 
            // lblTariffa
            // 
            this.lblTariffa.Enabled = false;
            this.lblTariffa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTariffa.ForeColor = System.Drawing.Color.Black;
            this.lblTariffa.Location = new System.Drawing.Point(15, 74);
            this.lblTariffa.Name = "lblTariffa";
            this.lblTariffa.Size = new System.Drawing.Size(80, 16);
            this.lblTariffa.TabIndex = 28;
            this.lblTariffa.Text = "Tariffa";
            // 
            // LblUnMis
            // 
            this.LblUnMis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblUnMis.Enabled = false;
            this.LblUnMis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblUnMis.Location = new System.Drawing.Point(519, 92);
            this.LblUnMis.Name = "LblUnMis";
            this.LblUnMis.Size = new System.Drawing.Size(44, 16);
            this.LblUnMis.TabIndex = 33;
            this.LblUnMis.Text = "Un.Mis.";
            this.LblUnMis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblPrezzo
            // 
            this.LblPrezzo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblPrezzo.Enabled = false;
            this.LblPrezzo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPrezzo.Location = new System.Drawing.Point(519, 116);
            this.LblPrezzo.Name = "LblPrezzo";
            this.LblPrezzo.Size = new System.Drawing.Size(44, 16);
            this.LblPrezzo.TabIndex = 34;
            this.LblPrezzo.Text = "Prezzo";
            this.LblPrezzo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtCmptCorrente
            // 
            this.TxtCmptCorrente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtCmptCorrente.Enabled = false;
            this.TxtCmptCorrente.Location = new System.Drawing.Point(143, 272);
            this.TxtCmptCorrente.Name = "TxtCmptCorrente";
            this.TxtCmptCorrente.Size = new System.Drawing.Size(352, 20);
            this.TxtCmptCorrente.TabIndex = 36;
            this.TxtCmptCorrente.TabStop = false;
            this.TxtCmptCorrente.TextChanged += new System.EventHandler(this.TxtCmptCorrente_TextChanged);
            // 
            // LblCmptCorrente
            // 
            this.LblCmptCorrente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblCmptCorrente.AutoSize = true;
            this.LblCmptCorrente.Enabled = false;
            this.LblCmptCorrente.Location = new System.Drawing.Point(14, 273);
            this.LblCmptCorrente.Name = "LblCmptCorrente";
            this.LblCmptCorrente.Size = new System.Drawing.Size(82, 15);
            this.LblCmptCorrente.TabIndex = 35;
            this.LblCmptCorrente.Text = "Tipo corrente:";
            // 
            // Btn_SelNewCmpt
            // 
            this.Btn_SelNewCmpt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_SelNewCmpt.Enabled = false;
            this.Btn_SelNewCmpt.Location = new System.Drawing.Point(505, 271);
            this.Btn_SelNewCmpt.Name = "Btn_SelNewCmpt";
            this.Btn_SelNewCmpt.Size = new System.Drawing.Size(166, 24);
            this.Btn_SelNewCmpt.TabIndex = 37;
            this.Btn_SelNewCmpt.Text = "Seleziona nuova entità";
            this.toolTip1.SetToolTip(this.Btn_SelNewCmpt, "Consente la selezione nel modello dell\'entità\r\nda cui rilevare \'Categoria\' e \'Tip" +
        "o\' ");
            this.Btn_SelNewCmpt.UseVisualStyleBackColor = true;
            this.Btn_SelNewCmpt.Click += new System.EventHandler(this.Btn_SelNewCmpt_Click);
            // 
            // Linea_04
            // 
            this.Linea_04.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Linea_04.BackColor = System.Drawing.Color.Gray;
            this.Linea_04.Location = new System.Drawing.Point(-2, 303);
            this.Linea_04.Name = "Linea_04";
            this.Linea_04.Size = new System.Drawing.Size(688, 1);
            this.Linea_04.TabIndex = 38;
            // 
            // TxtNomeFormulaCorrente
            // 
            this.TxtNomeFormulaCorrente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtNomeFormulaCorrente.Enabled = false;
            this.TxtNomeFormulaCorrente.Location = new System.Drawing.Point(143, 176);
            this.TxtNomeFormulaCorrente.Name = "TxtNomeFormulaCorrente";
            this.TxtNomeFormulaCorrente.Size = new System.Drawing.Size(524, 20);
            this.TxtNomeFormulaCorrente.TabIndex = 40;
            this.TxtNomeFormulaCorrente.TabStop = false;
            this.TxtNomeFormulaCorrente.TextChanged += new System.EventHandler(this.TxtNomeFormulaCorrente_TextChanged);
            // 
            // LblNomeFormulaCorrente
            // 
            this.LblNomeFormulaCorrente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LblNomeFormulaCorrente.AutoSize = true;
            this.LblNomeFormulaCorrente.Enabled = false;
            this.LblNomeFormulaCorrente.Location = new System.Drawing.Point(12, 179);
            this.LblNomeFormulaCorrente.Name = "LblNomeFormulaCorrente";
            this.LblNomeFormulaCorrente.Size = new System.Drawing.Size(116, 15);
            this.LblNomeFormulaCorrente.TabIndex = 39;
            this.LblNomeFormulaCorrente.Text = "Nome della formula";
            // 
            // ChkBackup
            // 
            this.ChkBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkBackup.AutoSize = true;
            this.ChkBackup.Checked = true;
            this.ChkBackup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkBackup.Enabled = false;
            this.ChkBackup.Location = new System.Drawing.Point(378, 316);
            this.ChkBackup.Name = "ChkBackup";
            this.ChkBackup.Size = new System.Drawing.Size(163, 19);
            this.ChkBackup.TabIndex = 41;
            this.ChkBackup.Text = "Esegui backup del file rrf";
            this.toolTip1.SetToolTip(this.ChkBackup, "Attivando questa opzione sarà eseguito un backup\r\nprogressivo e cronologico del f" +
        "ile su cui si sta operando.\r\nSi consiglia di mantenere questa opzione attiva!");
            this.ChkBackup.UseVisualStyleBackColor = true;
            // 
            // Lbl_Categoria_Corrente
            // 
            this.Lbl_Categoria_Corrente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Categoria_Corrente.AutoSize = true;
            this.Lbl_Categoria_Corrente.Enabled = false;
            this.Lbl_Categoria_Corrente.Location = new System.Drawing.Point(15, 248);
            this.Lbl_Categoria_Corrente.Name = "Lbl_Categoria_Corrente";
            this.Lbl_Categoria_Corrente.Size = new System.Drawing.Size(111, 15);
            this.Lbl_Categoria_Corrente.TabIndex = 42;
            this.Lbl_Categoria_Corrente.Text = "Categoria corrente:";
            // 
            // CmbTipoEntita
            // 
            this.CmbTipoEntita.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbTipoEntita.Enabled = false;
            this.CmbTipoEntita.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmbTipoEntita.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbTipoEntita.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CmbTipoEntita.Items.AddRange(new object[] {
            "",
            "a",
            "a corpo",
            "ac",
            "B",
            "C",
            "cad uno",
            "cad. uno",
            "cadauno",
            "cal",
            "Cal",
            "cal/h",
            "cg",
            "cl",
            "cm",
            "cm*m",
            "cm*m2",
            "cm/m",
            "cm/m2",
            "cm/s",
            "cm/s2",
            "cm2",
            "cm3",
            "coppie",
            "CV",
            "d",
            "dag",
            "dal",
            "dam",
            "dam2",
            "dam3",
            "dB",
            "dg",
            "dl",
            "dm",
            "dm2",
            "dm3",
            "frih/h",
            "g",
            "g/cm3",
            "gg",
            "giorni",
            "giunto",
            "h",
            "ha",
            "hg",
            "hl",
            "hm",
            "hm2",
            "hm3",
            "HP",
            "HP/h",
            "Hz",
            "J",
            "K",
            "Kg",
            "Kg/m3",
            "kl",
            "km",
            "km/h",
            "km2",
            "km3",
            "kW",
            "Kwh",
            "Kwh/h",
            "l",
            "l/m",
            "l/m2",
            "m",
            "m*cm",
            "m/cm",
            "m/mm",
            "m/s",
            "m/s2",
            "m2",
            "m2*cm",
            "m2/cm",
            "m2/m",
            "m2/mm",
            "m2/vpp",
            "m3",
            "m3*km",
            "m3/km",
            "m3/vpp",
            "mesi",
            "mg",
            "min",
            "ml",
            "mm",
            "mm2",
            "mm3",
            "N",
            "n.",
            "ognuno",
            "Pa",
            "s",
            "t",
            "terna",
            "vpp",
            "W",
            "Wh"});
            this.CmbTipoEntita.Location = new System.Drawing.Point(143, 245);
            this.CmbTipoEntita.Name = "CmbTipoEntita";
            this.CmbTipoEntita.Size = new System.Drawing.Size(352, 25);
            this.CmbTipoEntita.Sorted = true;
            this.CmbTipoEntita.TabIndex = 43;
            this.CmbTipoEntita.SelectedIndexChanged += new System.EventHandler(this.CmbTipoEntita_SelectedIndexChanged);
            // 
            // ChkTutti
            // 
            this.ChkTutti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkTutti.AutoSize = true;
            this.ChkTutti.Checked = true;
            this.ChkTutti.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkTutti.Enabled = false;
            this.ChkTutti.Location = new System.Drawing.Point(513, 246);
            this.ChkTutti.Name = "ChkTutti";
            this.ChkTutti.Size = new System.Drawing.Size(155, 19);
            this.ChkTutti.TabIndex = 44;
            this.ChkTutti.Tag = "";
            this.ChkTutti.Text = "Aggiorna tutto l\'archivio";
            this.toolTip1.SetToolTip(this.ChkTutti, "Attivando questa opzione saranno confrontate\r\ned aggiornate tutte le istanze dell\'" +
        "intero archivio");
            this.ChkTutti.UseVisualStyleBackColor = true;
            // 
            // ChkCancellaTariffa
            // 
            this.ChkCancellaTariffa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkCancellaTariffa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkCancellaTariffa.ForeColor = System.Drawing.Color.Red;
            this.ChkCancellaTariffa.Location = new System.Drawing.Point(17, 141);
            this.ChkCancellaTariffa.Name = "ChkCancellaTariffa";
            this.ChkCancellaTariffa.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChkCancellaTariffa.Size = new System.Drawing.Size(650, 19);
            this.ChkCancellaTariffa.TabIndex = 46;
            this.ChkCancellaTariffa.Text = "Cancella definitivamente la \'Tariffa\' selezionata";
            this.toolTip1.SetToolTip(this.ChkCancellaTariffa, "Attivando questa opzione sarà cancellata dal database e definitivamente la \'Tarif" +
        "fa\' selezionata");
            this.ChkCancellaTariffa.UseVisualStyleBackColor = true;
            this.ChkCancellaTariffa.Visible = false;
            this.ChkCancellaTariffa.CheckedChanged += new System.EventHandler(this.ChkCancellaTariffa_CheckedChanged);
            // 
            // ChkCancellaFormula
            // 
            this.ChkCancellaFormula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkCancellaFormula.AutoSize = true;
            this.ChkCancellaFormula.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkCancellaFormula.ForeColor = System.Drawing.Color.Red;
            this.ChkCancellaFormula.Location = new System.Drawing.Point(283, 198);
            this.ChkCancellaFormula.Name = "ChkCancellaFormula";
            this.ChkCancellaFormula.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChkCancellaFormula.Size = new System.Drawing.Size(384, 21);
            this.ChkCancellaFormula.TabIndex = 47;
            this.ChkCancellaFormula.Text = "Cancella definitivamente la \'Formula\' selezionata";
            this.toolTip1.SetToolTip(this.ChkCancellaFormula, "Attivando questa opzione sarà cancellata dal database e definitivamente la \'Formu" +
        "la\' selezionata");
            this.ChkCancellaFormula.UseVisualStyleBackColor = true;
            this.ChkCancellaFormula.Visible = false;
            this.ChkCancellaFormula.CheckedChanged += new System.EventHandler(this.ChkCancellaFormula_CheckedChanged);
            // 
            // ChkCancellaEntità
            // 
            this.ChkCancellaEntità.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkCancellaEntità.AutoSize = true;
            this.ChkCancellaEntità.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkCancellaEntità.ForeColor = System.Drawing.Color.Red;
            this.ChkCancellaEntità.Location = new System.Drawing.Point(299, 270);
            this.ChkCancellaEntità.Name = "ChkCancellaEntità";
            this.ChkCancellaEntità.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChkCancellaEntità.Size = new System.Drawing.Size(368, 21);
            this.ChkCancellaEntità.TabIndex = 48;
            this.ChkCancellaEntità.Text = "Cancella definitivamente la \'Entità\' selezionata";
            this.toolTip1.SetToolTip(this.ChkCancellaEntità, "Attivando questa opzione sarà cancellata dal database e definitivamente la \'Entit" +
        "à\' selezionata");
            this.ChkCancellaEntità.UseVisualStyleBackColor = true;
            this.ChkCancellaEntità.Visible = false;
            this.ChkCancellaEntità.CheckedChanged += new System.EventHandler(this.ChkCancellaEntità_CheckedChanged);
            // 
            // Lbl_Cancellazione
            // 
            this.Lbl_Cancellazione.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Cancellazione.AutoSize = true;
            this.Lbl_Cancellazione.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Cancellazione.ForeColor = System.Drawing.Color.Red;
            this.Lbl_Cancellazione.Location = new System.Drawing.Point(138, 320);
            this.Lbl_Cancellazione.Name = "Lbl_Cancellazione";
            this.Lbl_Cancellazione.Size = new System.Drawing.Size(287, 17);
            this.Lbl_Cancellazione.TabIndex = 45;
            this.Lbl_Cancellazione.Text = "NOTA: MODALITA\' CANCELLAZIONE !!";
            this.Lbl_Cancellazione.Visible = false;
            // 
            // Form_Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Esci;
            this.ClientSize = new System.Drawing.Size(684, 348);
            this.Controls.Add(this.ChkCancellaEntità);
            this.Controls.Add(this.ChkCancellaFormula);
            this.Controls.Add(this.ChkCancellaTariffa);
            this.Controls.Add(this.Lbl_Cancellazione);
            this.Controls.Add(this.ChkTutti);
            this.Controls.Add(this.CmbTipoEntita);
            this.Controls.Add(this.Lbl_Categoria_Corrente);
            this.Controls.Add(this.ChkBackup);
            this.Controls.Add(this.TxtNomeFormulaCorrente);
            this.Controls.Add(this.LblNomeFormulaCorrente);
            this.Controls.Add(this.Linea_04);
            this.Controls.Add(this.Btn_SelNewCmpt);
            this.Controls.Add(this.TxtCmptCorrente);
            this.Controls.Add(this.LblCmptCorrente);
            this.Controls.Add(this.TxTariffa);
            this.Controls.Add(this.TxUnMis);
            this.Controls.Add(this.TabDescrizioni);
            this.Controls.Add(this.TxPrezzo);
            this.Controls.Add(this.lblTariffa);
            this.Controls.Add(this.LblUnMis);
            this.Controls.Add(this.LblPrezzo);
            this.Controls.Add(this.Linea_03);
            this.Controls.Add(this.LblCmpt);
            this.Controls.Add(this.Linea_02);
            this.Controls.Add(this.LblFormula);
            this.Controls.Add(this.Linea_01);
            this.Controls.Add(this.LblVocElPrezzi);
            this.Controls.Add(this.TxtFileRrfCorrente);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Btn_Aggiorna);
            this.Controls.Add(this.Btn_Esci);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 387);
            this.Name = "Form_Editor";
            this.Text = "Editazione del database";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Editor_FormClosed);
            this.Load += new System.EventHandler(this.Form_Editor_Load);
            this.TabDescrizioni.ResumeLayout(false);
            this.Sintetica.ResumeLayout(false);
            this.Sintetica.PerformLayout();
            this.Breve.ResumeLayout(false);
            this.Breve.PerformLayout();
            this.Estesa.ResumeLayout(false);
            this.Estesa.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
