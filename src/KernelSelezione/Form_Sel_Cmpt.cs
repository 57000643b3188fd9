/*
 * Dialog that gathers the export options used when a computation file is generated. It keeps them
 * in the static members of KernelDichiarazioni.Dichiarazioni_Globali rather than returning them.
 * Form_SelCmpt_Load localizes captions and tooltips through Kernel_Lingua and restores saved
 * choices from the globals and the registry. It then hides most sections and forces replace mode
 * and the DCF format. While the dialog is open, Upg_Controlli, SetForm, AggiornaEstensioneComputo
 * and Categorie_Da_Parametri keep dependent controls, the output path's extension and the stored
 * mode codes in step. btnDCF_Click runs the unit and license checks, writes the controls back to
 * the globals and closes; any other way of closing leaves FbtnPriMus false, so FormClosing stores
 * export mode "U".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;


namespace KernelSelezione
{
    /// <summary>
    /// Options dialog whose public check boxes and combos can be read from outside. The results of
    /// a run are shared through Dichiarazioni_Globali, KernelDichiarazioni.RRD and RkParametri, not
    /// through a return value.
    /// </summary>
    public class Form_Sel_Cmpt : Form
    {
        /// <summary>
        /// Raised while code sets the radio buttons itself. The radio handlers and
        /// Check_Revit_Find_CheckedChanged return early while it is true, so a programmatic change
        /// is not written back to the globals and SetForm is not entered again from inside itself.
        /// </summary>
        private bool FsetForm;
        /// <summary>
        /// Set false in Load and true only at the very end of btnDCF_Click.
        /// Form_Sel_Cmpt_FormClosing reads it: while it is still false, export mode "U" is stored,
        /// so closing through Esci, the window's close box, a failed check or
        /// Check_Gestione_Selezioni_CheckedChanged all end with "U".
        /// </summary>
        private bool FbtnPriMus;
        /// <summary>
        /// Becomes true only as the last statement of Form_SelCmpt_Load. The handlers that ask for
        /// confirmation (building, floor, IFC, Valorizza, BtnCaricaMastro) test it, so the values
        /// assigned during Load never open a message box.
        /// </summary>
        private bool Flag_Caricamento_Dialogo;
        private bool Flag_Gestione_Lt;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SaveFileDialog SalvaFileDcf;
        public System.Windows.Forms.CheckBox Chk_Filtro_MEP;
        public System.Windows.Forms.CheckBox Chk_WBS;
        private System.Windows.Forms.Label lB_Sostituisci;
        private System.Windows.Forms.Label lB_Aggiorna;
        private System.Windows.Forms.GroupBox Gruppo_Computo_Generato;
        private System.Windows.Forms.RadioButton Chk_File_XML;
        private System.Windows.Forms.RadioButton Chk_File_XPWE;
        private System.Windows.Forms.RadioButton Chk_File_DCF;
        private System.Windows.Forms.ComboBox Cmb_Numero_Backup;
        private System.Windows.Forms.Button Btn_File_Generato;
        private System.Windows.Forms.TextBox Txt_File_Generato;
        private System.Windows.Forms.Label Lbl_File_Generato;
        private System.Windows.Forms.Label Lbl_Numero_Backup;
        private System.Windows.Forms.GroupBox Gruppo_Fasi_E_Livelli;
        public System.Windows.Forms.CheckBox Chk_Sub_Categorie_Da_Parametro_Piano;
        public System.Windows.Forms.CheckBox Chk_Categorie_Da_Parametro_Edificio;
        public System.Windows.Forms.ComboBox Cmb_Colloca;
        private System.Windows.Forms.Label Lbl_Colloca;
        public System.Windows.Forms.CheckBox Chk_Includi_Tutte_Le_Categorie;
        private System.Windows.Forms.RadioButton rb_None;
        private System.Windows.Forms.RadioButton rb_Solo_Fase;
        private System.Windows.Forms.RadioButton rb_Solo_Livello;
        private System.Windows.Forms.RadioButton rb_Fase_Livello;
        private System.Windows.Forms.RadioButton rb_Livello_Fase;
        public System.Windows.Forms.CheckBox Chk_Gestione_Categorie;
        private System.Windows.Forms.Label Lbl_Info_01;
        private System.Windows.Forms.Button Btn_Prosegui;
        private System.Windows.Forms.Button Btn_Esci;
        public System.Windows.Forms.RadioButton rB_Sostituisci;
        public System.Windows.Forms.RadioButton rB_Aggiorna;
        public System.Windows.Forms.CheckBox Chk_Prefisso_Fasi;
        public System.Windows.Forms.CheckBox Chk_Escludi_Nessuna;
        public System.Windows.Forms.CheckBox Check_Revit_Find;
        private System.Windows.Forms.GroupBox Gruppo_Computo_Generato_Office;
        private System.Windows.Forms.RadioButton Chk_File_Word;
        private System.Windows.Forms.RadioButton Chk_File_Excel;
        private System.Windows.Forms.ComboBox Cmb_Numero_Backup_Office;
        private System.Windows.Forms.Button Btn_File_Generato_Office;
        private System.Windows.Forms.TextBox Txt_File_Generato_Office;
        private System.Windows.Forms.Label Lbl_File_Generato_Office;
        private System.Windows.Forms.Label Lbl_Numero_Backup_Office;
        public System.Windows.Forms.CheckBox Chk_Estesa;
        public System.Windows.Forms.CheckBox Chk_Breve;
        public System.Windows.Forms.CheckBox ChkIFC;
        private System.Windows.Forms.Button Btn_Ordinamento;
        public System.Windows.Forms.ComboBox CmbArticoli;
        private System.Windows.Forms.Label LblArticoli;
        public System.Windows.Forms.CheckBox ChkArticoli;
        private System.Windows.Forms.Button Btn_Sincronizzazioni;
        public System.Windows.Forms.CheckBox Chk_Valorizza;
        private System.Windows.Forms.Label LblPrezzo;
        public System.Windows.Forms.ComboBox CmbPrezzo;
        public System.Windows.Forms.CheckBox Check_Gestione_Selezioni;
        private System.Windows.Forms.GroupBox Gruppo_Computo_Generato_888SP;
        public System.Windows.Forms.CheckBox Chk_Estesa_888SP;
        public System.Windows.Forms.CheckBox Chk_Breve_888SP;
        private System.Windows.Forms.ComboBox Cmb_Numero_Backup_888SP;
        private System.Windows.Forms.Button Btn_File_Generato_888SP;
        private System.Windows.Forms.TextBox Txt_File_Generato_888SP;
        private System.Windows.Forms.Label Lbl_File_Generato_888SP;
        private System.Windows.Forms.Label Lbl_Numero_Backup_888SP;
        public System.Windows.Forms.CheckBox Chk_Locali_di_Pertinenza;
        public System.Windows.Forms.CheckBox BtnCaricaMastro;

        /// <summary>
        /// Holds the dialog's screen position. Load reads the "XSel" and "YSel" entries and
        /// FormClosing writes them back.
        /// </summary>
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public Form_Sel_Cmpt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the stored export codes into the radio buttons. ModEsp "A" selects update and "C"
        /// selects replace. TipoEsp "A", "B", "P", "F" and "N" select level-phase, phase-level,
        /// level only, phase only and none. A code not listed leaves the matching radios as they
        /// were.
        /// </summary>
        private void SetForm()
        {
            // Raised so that the CheckedChanged events fired by the assignments below return at
            // once. Without it, each handler would call SetModEsp or SetTipoEsp and then this
            // method again.
            FsetForm = true;

            this.Text = "Computi in Cloud - " + Kernel_Lingua.cl.Str(3100);
            switch (KernelDichiarazioni.Dichiarazioni_Globali.GetModEsp())
            {
                case "A":
                    rB_Aggiorna.Checked = true;
                    rB_Sostituisci.Checked = false;
                    break;
                case "C":
                    rB_Aggiorna.Checked = false;
                    rB_Sostituisci.Checked = true;
                    // In replace mode the replace option is made selectable even though
                    // InitializeComponent creates it disabled.
                    rB_Sostituisci.Enabled = true;
                    break;
            }
            switch (KernelDichiarazioni.Dichiarazioni_Globali.GetTipoEsp())
            {
                case "A":
                    rb_Livello_Fase.Checked = true;
                    rb_Fase_Livello.Checked = false;
                    rb_Solo_Livello.Checked = false;
                    rb_Solo_Fase.Checked = false;
                    rb_None.Checked = false;
                    break;
                case "B":
                    rb_Livello_Fase.Checked = false;
                    rb_Fase_Livello.Checked = true;
                    rb_Solo_Livello.Checked = false;
                    rb_Solo_Fase.Checked = false;
                    rb_None.Checked = false;
                    break;
                case "P":
                    rb_Livello_Fase.Checked = false;
                    rb_Fase_Livello.Checked = false;
                    rb_Solo_Livello.Checked = true;
                    rb_Solo_Fase.Checked = false;
                    rb_None.Checked = false;
                    break;
                case "F":
                    rb_Livello_Fase.Checked = false;
                    rb_Fase_Livello.Checked = false;
                    rb_Solo_Livello.Checked = false;
                    rb_Solo_Fase.Checked = true;
                    rb_None.Checked = false;
                    break;
                case "N":
                    rb_Livello_Fase.Checked = false;
                    rb_Fase_Livello.Checked = false;
                    rb_Solo_Livello.Checked = false;
                    rb_Solo_Fase.Checked = false;
                    rb_None.Checked = true;
                    break;
            }
            // Lowered before the enable logic below, which changes Enabled values only and raises
            // no CheckedChanged.
            FsetForm = false;

            // With no prefix there is nothing to place, so the destination combo is turned off.
            // For example, TipoEsp "N" leaves Cmb_Colloca disabled.
            if (rb_None.Checked)
            {
                Cmb_Colloca.Enabled = false;
            }
            else
            {
                Cmb_Colloca.Enabled = true;
            }

            // Only when Anteprima is set and the form is visible. GestioneAnteprima disables the
            // same four controls without the visibility condition.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Anteprima && this.Visible)
            {
                rB_Aggiorna.Enabled = false;
                lB_Aggiorna.Enabled = false;
                rB_Sostituisci.Enabled = false;
                lB_Sostituisci.Enabled = false;
            }
        }

        /// <summary>
        /// Runs in three stages: captions and tooltips from Kernel_Lingua string ids, then saved
        /// choices from the globals, then overrides that hide sections and fix replace mode and
        /// DCF. The order matters because the overrides must come after the restores they replace.
        /// Assigning Checked here raises the control handlers, which run Upg_Controlli and
        /// GestioneAnteprima more than once during Load.
        /// </summary>
        private void Form_SelCmpt_Load(object sender, EventArgs e)
        {
            // **********************************************************************************************************
            Chk_Valorizza.Text = Kernel_Lingua.cl.Str(3200);
            // **********************************************************************************************************

            // **********************************************************************************************************
            toolTip1.SetToolTip(Chk_WBS, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3101) + Kernel_Lingua.cl.Str(1001) + " ")));
            // **********************************************************************************************************

            // **********************************************************************************************************
            rB_Sostituisci.Text = Kernel_Lingua.cl.Str(3115);
            // Some tooltips are padded with a space on each side directly; the others go through
            // Visualizza_ToolTips_Lt, which receives the already padded text.
            toolTip1.SetToolTip(rB_Sostituisci, (" " + Kernel_Lingua.cl.Str(3116) + " "));
            lB_Sostituisci.Text = Kernel_Lingua.cl.Str(3102);
            toolTip1.SetToolTip(lB_Sostituisci, (" " + Kernel_Lingua.cl.Str(3103) + " "));
            // **********************************************************************************************************

            // **********************************************************************************************************
            lB_Aggiorna.Text = Kernel_Lingua.cl.Str(3104);
            toolTip1.SetToolTip(lB_Aggiorna, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3105) + " ")));
            rB_Aggiorna.Text = Kernel_Lingua.cl.Str(3111);
            toolTip1.SetToolTip(rB_Aggiorna, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3112) + " ")));
            // **********************************************************************************************************

            // **********************************************************************************************************
            Lbl_Info_01.Text = Kernel_Lingua.cl.Str(3114);
            // **********************************************************************************************************

            // **********************************************************************************************************
            Gruppo_Fasi_E_Livelli.Text = Kernel_Lingua.cl.Str(3117);
            // **********************************************************************************************************

            // **********************************************************************************************************
            Chk_Gestione_Categorie.Text = Kernel_Lingua.cl.Str(3118);
            toolTip1.SetToolTip(Chk_Gestione_Categorie, (" " + Kernel_Lingua.cl.Str(3119) + " "));
            // **********************************************************************************************************
            Chk_Includi_Tutte_Le_Categorie.Text = Kernel_Lingua.cl.Str(3120);
            toolTip1.SetToolTip(Chk_Includi_Tutte_Le_Categorie, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3121) + " ")));
            // **********************************************************************************************************
            rb_None.Text = Kernel_Lingua.cl.Str(3122);
            toolTip1.SetToolTip(rb_None, (" " + Kernel_Lingua.cl.Str(3123) + " "));
            rb_Livello_Fase.Text = Kernel_Lingua.cl.Str(3124);
            toolTip1.SetToolTip(rb_Livello_Fase, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3125) + " ")));
            rb_Fase_Livello.Text = Kernel_Lingua.cl.Str(3126);
            toolTip1.SetToolTip(rb_Fase_Livello, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3127) + " ")));
            rb_Solo_Livello.Text = Kernel_Lingua.cl.Str(3128);
            toolTip1.SetToolTip(rb_Solo_Livello, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3129) + " ")));
            rb_Solo_Fase.Text = Kernel_Lingua.cl.Str(3130);
            toolTip1.SetToolTip(rb_Solo_Fase, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3131) + " ")));
            // **********************************************************************************************************
            Lbl_Colloca.Text = Kernel_Lingua.cl.Str(3132);
            toolTip1.SetToolTip(Lbl_Colloca, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3133) + " ")));
            Btn_Sincronizzazioni.Text = Kernel_Lingua.cl.Str(3199);
            // **********************************************************************************************************
            Cmb_Colloca.Items.Clear();
            // The three localized level names replace the fixed items created in
            // InitializeComponent, in the order super, category, sub. Categorie_Da_Parametri
            // accepts both the fixed and the localized texts.
            Cmb_Colloca.Items.Add(Kernel_Lingua.cl.TestoSuper_Categoria);
            Cmb_Colloca.Items.Add(Kernel_Lingua.cl.TestoCategoria);
            Cmb_Colloca.Items.Add(Kernel_Lingua.cl.TestoSub_Categoria);
            // An empty stored destination falls back to the super-category text. Otherwise the
            // stored text is put back as it is, even when it matches none of the three items,
            // because this combo is editable.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria == "")
            {
                Cmb_Colloca.Text = Kernel_Lingua.cl.TestoSuper_Categoria;
            }
            else
            {
                Cmb_Colloca.Text = KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria;
            }
            toolTip1.SetToolTip(Cmb_Colloca, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3135) + " ")));
            Chk_Categorie_Da_Parametro_Edificio.Text = Kernel_Lingua.cl.Str(3136);
            toolTip1.SetToolTip(Chk_Categorie_Da_Parametro_Edificio, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3137) + " ")));
            Chk_Sub_Categorie_Da_Parametro_Piano.Text = Kernel_Lingua.cl.Str(3138);
            toolTip1.SetToolTip(Chk_Sub_Categorie_Da_Parametro_Piano, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3139) + " ")));
            Chk_Escludi_Nessuna.Text = Kernel_Lingua.cl.Str(3140);
            toolTip1.SetToolTip(Chk_Escludi_Nessuna, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3141) + " ")));
            Chk_Prefisso_Fasi.Text = Kernel_Lingua.cl.Str(3142);
            toolTip1.SetToolTip(Chk_Prefisso_Fasi, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3143) + " ")));
            // **********************************************************************************************************
            Gruppo_Computo_Generato.Text = Kernel_Lingua.cl.Str(3151);
            // **********************************************************************************************************
            Gruppo_Computo_Generato_Office.Text = Kernel_Lingua.cl.Str(3151);
            toolTip1.SetToolTip(Chk_File_Excel, (" " + Kernel_Lingua.cl.Str(3192) + " "));
            toolTip1.SetToolTip(Chk_File_Word, (" " + Kernel_Lingua.cl.Str(3193) + " "));
            // **********************************************************************************************************
            Chk_File_DCF.Text = Kernel_Lingua.cl.Str(3152);
            toolTip1.SetToolTip(Chk_File_DCF, (" " + Kernel_Lingua.cl.Str(3153) + " "));
            Chk_File_XPWE.Text = Kernel_Lingua.cl.Str(3154);
            toolTip1.SetToolTip(Chk_File_XPWE, (" " + Kernel_Lingua.cl.Str(3155) + " "));
            Chk_File_XML.Text = Kernel_Lingua.cl.Str(3156);
            toolTip1.SetToolTip(Chk_File_XML, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3157) + " ")));
            // **********************************************************************************************************
            Lbl_Numero_Backup.Text = Kernel_Lingua.cl.Str(3158);
            // The three output groups share the same backup and file labels and tooltips; only one
            // group's controls are ever made visible by this form.
            Lbl_Numero_Backup_Office.Text = Kernel_Lingua.cl.Str(3158);
            Lbl_Numero_Backup_888SP.Text = Kernel_Lingua.cl.Str(3158);
            toolTip1.SetToolTip(Lbl_Numero_Backup, (" " + Kernel_Lingua.cl.Str(3159) + " "));
            toolTip1.SetToolTip(Lbl_Numero_Backup_Office, (" " + Kernel_Lingua.cl.Str(3159) + " "));
            toolTip1.SetToolTip(Lbl_Numero_Backup_888SP, (" " + Kernel_Lingua.cl.Str(3159) + " "));
            toolTip1.SetToolTip(Cmb_Numero_Backup, (" " + Kernel_Lingua.cl.Str(3159) + " "));
            toolTip1.SetToolTip(Cmb_Numero_Backup_Office, (" " + Kernel_Lingua.cl.Str(3159) + " "));
            toolTip1.SetToolTip(Cmb_Numero_Backup_888SP, (" " + Kernel_Lingua.cl.Str(3159) + " "));
            // **********************************************************************************************************
            Lbl_File_Generato.Text = Kernel_Lingua.cl.Str(3160);
            Lbl_File_Generato_Office.Text = Kernel_Lingua.cl.Str(3160);
            Lbl_File_Generato_888SP.Text = Kernel_Lingua.cl.Str(3160);
            toolTip1.SetToolTip(Txt_File_Generato, (" " + Kernel_Lingua.cl.Str(3160) + " "));
            toolTip1.SetToolTip(Txt_File_Generato_Office, (" " + Kernel_Lingua.cl.Str(3160) + " "));
            toolTip1.SetToolTip(Txt_File_Generato_888SP, (" " + Kernel_Lingua.cl.Str(3160) + " "));
            toolTip1.SetToolTip(Btn_File_Generato, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3161) + " ")));
            toolTip1.SetToolTip(Btn_File_Generato_Office, (" " + Kernel_Lingua.cl.Str(3161) + " "));
            toolTip1.SetToolTip(Btn_File_Generato_888SP, (" " + Kernel_Lingua.cl.Str(3161) + " "));
            // **********************************************************************************************************
            Btn_Esci.Text = Kernel_Lingua.cl.Str(2805);
            // **********************************************************************************************************
            Chk_Filtro_MEP.Text = Kernel_Lingua.cl.Str(3164);
            toolTip1.SetToolTip(Chk_Filtro_MEP, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3165) + " ")));
            // **********************************************************************************************************
            Chk_WBS.Text = Kernel_Lingua.cl.Str(3166);
            toolTip1.SetToolTip(Chk_WBS, (KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(" " + Kernel_Lingua.cl.Str(3167) + " ")));
            // **********************************************************************************************************
            Btn_Prosegui.Text = Kernel_Lingua.cl.Str(3168);
            toolTip1.SetToolTip(Btn_Prosegui, (" " + Kernel_Lingua.cl.Str(3169) + " "));
            // **********************************************************************************************************
            toolTip1.SetToolTip(Btn_Esci, (" " + Kernel_Lingua.cl.Str(3170) + " "));
            // **********************************************************************************************************
            Chk_Breve.Text = Kernel_Lingua.cl.Str(2014);
            Chk_Estesa.Text = Kernel_Lingua.cl.Str(2015);
            Chk_Breve_888SP.Text = Kernel_Lingua.cl.Str(2014);
            Chk_Estesa_888SP.Text = Kernel_Lingua.cl.Str(2015);
            // **********************************************************************************************************
            ChkIFC.Text = Kernel_Lingua.cl.Str(3196);
            // ChkIFC and ChkArticoli get their tooltip from Visualizza_ToolTips_Lt called with an
            // empty string, not from a localized id.
            toolTip1.SetToolTip(ChkIFC, KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(""));
            // **********************************************************************************************************
            ChkArticoli.Text = Kernel_Lingua.cl.Str(3197);
            toolTip1.SetToolTip(ChkArticoli, KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(""));
            // **********************************************************************************************************
            LblArticoli.Text = Kernel_Lingua.cl.Str(3198);
            // **********************************************************************************************************
            Btn_Ordinamento.Text = Kernel_Lingua.cl.Str(1210);
            // **********************************************************************************************************

            SetForm();

            // Puts back the coordinates saved by Form_Sel_Cmpt_FormClosing through rrd.
            this.Left = rrd.GetXY("XSel");
            this.Top = rrd.GetXY("YSel");

            // A new opening starts as "not confirmed"; only btnDCF_Click sets it true.
            FbtnPriMus = false;

            try
            {
                // Reads "Numero di backup" from RkParametri with "1" as default. Any exception is
                // ignored, and the text set in InitializeComponent ("1") stays.
                Cmb_Numero_Backup.Text = KernelDichiarazioni.Dichiarazioni_Globali.RkParametri.GetValue("Numero di backup", "1").ToString();
            }
            catch
            {
            }

            // Brings the path's extension in line with the format radio currently checked, before
            // the saved format flags are applied below.
            AggiornaEstensioneComputo();
            // The category, list-all and valuation options are taken from the globals that
            // btnDCF_Click wrote on the previous confirmed run.
            Chk_Gestione_Categorie.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs;
            Chk_Includi_Tutte_Le_Categorie.Checked = KernelDichiarazioni.Dichiarazioni_Globali.ElencaValori;
            Chk_Valorizza.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Valorizza;

            // Format radios are set only when the stored flag is true. Assigning true checks the
            // button and unchecks its siblings in Gruppo_Computo_Generato, while assigning false
            // would not select another. Each assignment also runs that radio's handler, that is,
            // Upg_Controlli and GestioneAnteprima.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_DCF == true)
            {
                Chk_File_DCF.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_DCF;
            }

            if (KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XPWE == true)
            {
                Chk_File_XPWE.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XPWE;
            }

            if (KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XML == true)
            {
                Chk_File_XML.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XML;
            }

            Chk_Prefisso_Fasi.Checked = KernelDichiarazioni.Dichiarazioni_Globali.PrefissoFasi;
            Chk_Escludi_Nessuna.Checked = KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna;
            ChkIFC.Checked = KernelDichiarazioni.Dichiarazioni_Globali.ParamIFC;
            Chk_Categorie_Da_Parametro_Edificio.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Categorie_Da_Parametro_Edificio;
            Chk_Sub_Categorie_Da_Parametro_Piano.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Sub_Categorie_Da_Parametro_Piano;

            // Cleared every time the dialog opens.
            KernelDichiarazioni.Dichiarazioni_Globali.Aggiornamento_Id_Univoci = false;
            Check_Gestione_Selezioni.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Selezioni;

            // The result is not used here; btnDCF_Click repeats the same license check and acts on
            // its result.
            License_Manager.Form_Licenze.VerificaLicenza(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path);

            //--------------------
            Lbl_Info_01.Visible = false;
            // The mode label, both mode radios and all three output groups are hidden. The mode
            // and format values set below are therefore fixed for the user, not chosen.
            rB_Aggiorna.Visible = false;
            lB_Aggiorna.Visible = false;
            rB_Sostituisci.Visible = false;
            lB_Sostituisci.Visible = false;
            Gruppo_Computo_Generato.Visible = false;
            Gruppo_Computo_Generato_888SP.Visible = false;
            Gruppo_Computo_Generato_Office.Visible = false;

            // Forces replace mode and the DCF format. The DCF change runs
            // ChkFileDCF_CheckedChanged, which updates the label texts and the path extension.
            rB_Sostituisci.Checked = true;
            Chk_File_DCF.Checked = true;
            // Moves the category group up into the top-left spot of the hidden info label, filling
            // the space left by the hidden mode controls.
            Gruppo_Fasi_E_Livelli.Location = Lbl_Info_01.Location;

            // Hidden options are also unchecked, so btnDCF_Click later copies false for them into
            // the globals.
            Chk_Includi_Tutte_Le_Categorie.Visible = false;
            Chk_Includi_Tutte_Le_Categorie.Checked = false;

            Check_Gestione_Selezioni.Visible = false;
            Check_Gestione_Selezioni.Checked = false;
            
            Btn_Ordinamento.Visible = false;
            // IFC is hidden and turned off here. btnDCF_Click copies ChkIFC.Checked into ParamIFC,
            // so ParamIFC ends false after a run from this dialog.
            ChkIFC.Visible = false;
            ChkIFC.Checked = false;

            if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs_Multilivello == true)
            {
                if (Chk_File_DCF.Checked != true)
                {
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XML == true)
                    {
                        Chk_File_XML.Checked = true;
                    }
                    else
                    {
                        if (KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XPWE == true)
                        {
                            Chk_File_XPWE.Checked = true;
                        }
                    }
                }
            }
            //-----------------------
            Upg_Controlli();
            // Guard raised around the hiding of Check_Revit_Find and ChkArticoli, so a handler
            // that checks FsetForm returns without acting.
            FsetForm = true;
            Check_Revit_Find.Visible = false;
            ChkArticoli.Visible = false;
            FsetForm = false;

            // Unless Workset_LeggiValori("QQ") returns true, a non-empty UltimoComputoGenerato
            // becomes the proposed output path.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("QQ") == false)
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.UltimoComputoGenerato != "")
                {
                    Txt_File_Generato.Text = KernelDichiarazioni.Dichiarazioni_Globali.UltimoComputoGenerato;
                }
            }

            // When GestisciIcona returns false the form is asked to close, but every remaining
            // step of this handler still runs first.
            if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true))
            {
                Close();
            }

            // Assigning Chk_WBS runs ChkWBS_CheckedChanged, which, unless TestMisurazione is set,
            // switches it back on and hides it. Upg_Controlli has already checked it.
            Chk_WBS.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs_Multilivello;

            // The two description options of the 888SP group are restored from the globals even
            // though that group stays hidden.
            Chk_Breve_888SP.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Stato_Desc_Breve_888SP;
            Chk_Estesa_888SP.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Stato_Desc_Estesa_888SP;

            LblArticoli.Visible = false;
            CmbArticoli.Visible = false;

            Btn_Ordinamento.Width = Btn_Ordinamento.Width * 2;

            Qta_Capitoli();

            {
                // Point is a value type, so Postemp is a local copy that is edited and then
                // assigned. The MEP, WBS and Valorizza boxes take the row of the hidden
                // Check_Revit_Find and keep their own X. Chk_Locali_di_Pertinenza takes the row of
                // the hidden Check_Gestione_Selezioni.
                Point Postemp = default(Point);
                Postemp.X = Chk_Filtro_MEP.Location.X;
                Postemp.Y = Check_Revit_Find.Location.Y;
                Chk_Filtro_MEP.Location = Postemp;

                Postemp.X = Chk_WBS.Location.X;
                Chk_WBS.Location = Postemp;
                
                Postemp.X = Chk_Valorizza.Location.X;
                Chk_Valorizza.Location = Postemp;

                Postemp.X = Chk_Locali_di_Pertinenza.Location.X;
                Postemp.Y = Check_Gestione_Selezioni.Location.Y;
                Chk_Locali_di_Pertinenza.Location = Postemp;
                // InitializeComponent creates this box hidden and disabled; here it is shown and
                // enabled. Its value comes from Locali_Di_Pertinenza_Flag and btnDCF_Click writes
                // it back there.
                Chk_Locali_di_Pertinenza.Enabled = true;
                Chk_Locali_di_Pertinenza.Visible = true;
                Chk_Locali_di_Pertinenza.Checked = KernelDichiarazioni.Dichiarazioni_Globali.Locali_Di_Pertinenza_Flag;
            }

            BtnCaricaMastro.Visible = false;
            // Brings the building and floor options in line with Chk_Gestione_Categorie and the
            // Cmb_Colloca text restored above.
            Categorie_Da_Parametri();

            //-----------------
            if (KernelDichiarazioni.Dichiarazioni_Globali.Qucik_Computo)
            {
                // In quick mode the proceed logic runs at once with null arguments, as if
                // Btn_Prosegui were clicked, and the form is asked to close. If btnDCF_Click
                // returns early, FbtnPriMus stays false and FormClosing stores mode "U".
                btnDCF_Click(null, null);
                Close();
            }
            //-----------------
            GestioneAnteprima();
            // The dialog stays above other windows while open; btnDCF_Click clears TopMost before
            // its own messages.
            TopMost = true;

            this.Height = this.Height / 2;

            // Repeated at the end so this option is hidden and off whatever ran in between.
            Check_Gestione_Selezioni.Visible = false;
            Check_Gestione_Selezioni.Checked = false;

            // From here on, user changes to the guarded options open their confirmation prompts.
            Flag_Caricamento_Dialogo = true;

        }

        /// <summary>
        /// Recomputes everything that depends on the format, the target file and category
        /// management: label texts, the three path boxes, whether update is allowed, the category
        /// controls and the path extension. It is called from Load, the format handlers,
        /// Chk_Gestione_Categorie_CheckedChanged and the 888SP picker, and a second run with the
        /// same inputs gives the same result.
        /// </summary>
        private void Upg_Controlli()
        {

            // The fallback applies only when no format radio is checked. Because the three share
            // one group, at most one of the next checks matches. For example, XPWE checked gives a
            // label made of string 3171, " XPWE " and string 3172.
            string Estensione_File = "Dcf";
            if (Chk_File_DCF.Checked == true) Estensione_File = "DCF";
            if (Chk_File_XPWE.Checked == true) Estensione_File = "XPWE";
            if (Chk_File_XML.Checked == true) Estensione_File = "XML";

            Lbl_File_Generato.Text = Kernel_Lingua.cl.Str(3171) + " " + Estensione_File + " " + Kernel_Lingua.cl.Str(3172);
            toolTip1.SetToolTip(Lbl_File_Generato, (" " + Kernel_Lingua.cl.Str(3160) + " "));

            Lbl_Numero_Backup.Text = Kernel_Lingua.cl.Str(3158) + " " + Estensione_File + ":";

            AggiornaEstensioneComputo();

            bool Cfd = false;

            // When Workset_LeggiValori("UU") returns true, the stored workset file name fills all
            // three path boxes, replacing whatever they held.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("UU") == true)
            {
                Txt_File_Generato.Text = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeComputoDcf;
                Txt_File_Generato_888SP.Text = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeComputoDcf;
                Txt_File_Generato_Office.Text = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeComputoDcf;

            }


            string Dcf = "";
            Dcf = Txt_File_Generato.Text.Trim();

            // Update needs an existing file to update. An empty path or a path to no file disables
            // update and selects replace. An existing file enables update, but the current choice
            // is kept.
            if (File.Exists(Dcf)) Cfd = true;

            if (!Cfd)
            {
                rB_Aggiorna.Enabled = false;
                lB_Aggiorna.Enabled = false;
                rB_Sostituisci.Enabled = false;
                rB_Sostituisci.Checked = true;
            }
            else
            {
                rB_Aggiorna.Enabled = true;
                lB_Aggiorna.Enabled = true;
            }
            // Replace is enabled in both branches, so it is always selectable after this method
            // unless the preview code below disables it.
            rB_Sostituisci.Enabled = true;
            // The five order radios, the list-all box and the destination controls are usable only
            // while category management is on.
            rb_Fase_Livello.Enabled = Chk_Gestione_Categorie.Checked;
            rb_Livello_Fase.Enabled = Chk_Gestione_Categorie.Checked;
            rb_None.Enabled = Chk_Gestione_Categorie.Checked;
            rb_Solo_Fase.Enabled = Chk_Gestione_Categorie.Checked;
            rb_Solo_Livello.Enabled = Chk_Gestione_Categorie.Checked;
            Chk_Includi_Tutte_Le_Categorie.Enabled = Chk_Gestione_Categorie.Checked;
            Lbl_Colloca.Enabled = Chk_Gestione_Categorie.Checked;
            Cmb_Colloca.Enabled = Chk_Gestione_Categorie.Checked;

            // rb_None takes priority for the destination combo. With categories off, rb_None is
            // also forced on. Its handler then resets Cmb_Colloca to the super-category text and,
            // unless FsetForm is set, stores TipoEsp "N" and runs SetForm.
            if (rb_None.Checked)
            {
                Cmb_Colloca.Enabled = false;
                Lbl_Colloca.Enabled = false;
            }
            else
            {
                if (Chk_Gestione_Categorie.Checked)
                {
                    Cmb_Colloca.Enabled = true;
                    Lbl_Colloca.Enabled = true;
                }
                else
                {
                    Cmb_Colloca.Enabled = false;
                    Lbl_Colloca.Enabled = false;
                    rb_None.Checked = true;
                }
            }

            // When Workset_LeggiValori("RR") returns true, the workset file name is used, the
            // backup count is pinned to "9", and both controls are locked.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("RR") == true)
            {
                Txt_File_Generato.Text = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeComputoDcf;
                Cmb_Numero_Backup.Text = "9";
                Cmb_Numero_Backup.Enabled = false;
                Txt_File_Generato.Enabled = false;
                toolTip1.SetToolTip(Lbl_Numero_Backup, (" " + Kernel_Lingua.cl.Str(3159) + " "));
            }
            // * ***********************************************************************
            if (Chk_File_DCF.Checked == true)
            {
                // The whole path is upper-cased and the other formats' extensions are swapped for
                // the chosen one. For example, "c:\jobs\a.xml" with DCF becomes "C:\JOBS\A.DCF".
                // Replace acts on every occurrence in the string, not just the final extension.
                Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".WPWE", ".DCF");
                Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".XML", ".DCF");
            }
            else
            {
                if (Chk_File_XPWE.Checked == true)
                {
                    Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".DCF", ".XPWE");
                    Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".XML", ".XPWE");
                }
                else
                {
                    Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".DCF", ".XML");
                    Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".XPWE", ".XML");

                }
            }
            // Excluding "Nessuna" depends on category management, like the other category options.
            Chk_Escludi_Nessuna.Enabled = Chk_Gestione_Categorie.Checked;

            // Chk_WBS is forced on and enabled on every run of this method. ChkWBS_CheckedChanged
            // keeps it on as well.
            Chk_WBS.Enabled = true;
            Chk_WBS.Checked = true;


            // Same preview rule as in SetForm: with Anteprima set and the form visible, update and
            // replace become read-only.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Anteprima && this.Visible)
            {
                rB_Aggiorna.Enabled = false;
                lB_Aggiorna.Enabled = false;
                rB_Sostituisci.Enabled = false;
                lB_Sostituisci.Enabled = false;
            }

        }

        /// <summary>
        /// Stores update mode "A" and lets SetForm bring the radios in line. Nothing is stored when
        /// the change came from SetForm itself.
        /// </summary>
        private void rBAggiorna_CheckedChanged(object sender, EventArgs e)
        {
            if (FsetForm)
            {
                return;
            }
            KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("A");
            SetForm();
        }

        /// <summary>
        /// Stores replace mode "C" and re-runs SetForm, unless SetForm caused the change.
        /// </summary>
        private void rBSostituisci_CheckedChanged(object sender, EventArgs e)
        {
            if (FsetForm)
            {
                return;
            }
            KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("C");
            SetForm();
        }

        /// <summary>
        /// The prefix box is enabled before the FsetForm test, so SetForm's own assignments also
        /// update Chk_Prefisso_Fasi. Only a user change stores TipoEsp "A" and runs SetForm.
        /// </summary>
        private void rbLF_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Livello_Fase.Checked)
            {
                Chk_Prefisso_Fasi.Enabled = true;
            }
            if (FsetForm)
            {
                return;
            }
            KernelDichiarazioni.Dichiarazioni_Globali.SetTipoEsp("A");
            SetForm();
        }

        /// <summary>
        /// Phase-level enables the prefix box like level-phase and phase-only, and stores TipoEsp
        /// "B" on a user change.
        /// </summary>
        private void rbFL_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Fase_Livello.Checked)
            {
                Chk_Prefisso_Fasi.Enabled = true;
            }
            if (FsetForm)
            {
                return;
            }
            KernelDichiarazioni.Dichiarazioni_Globali.SetTipoEsp("B");
            SetForm();
        }

        /// <summary>
        /// Level-only disables the prefix box; rb_None does the same. A user change stores TipoEsp
        /// "P".
        /// </summary>
        private void rbSL_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Solo_Livello.Checked)
            {
                Chk_Prefisso_Fasi.Enabled = false;
            }
            if (FsetForm)
            {
                return;
            }
            KernelDichiarazioni.Dichiarazioni_Globali.SetTipoEsp("P");
            SetForm();
        }

        /// <summary>
        /// Phase-only enables the prefix box and, on a user change, stores TipoEsp "F".
        /// </summary>
        private void rbSF_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Solo_Fase.Checked)
            {
                Chk_Prefisso_Fasi.Enabled = true;
            }
            if (FsetForm)
            {
                return;
            }
            KernelDichiarazioni.Dichiarazioni_Globali.SetTipoEsp("F");
            SetForm();
        }

        /// <summary>
        /// Selecting no prefix sets Cmb_Colloca to the plural super-category text and disables the
        /// prefix box. Categorie_Da_Parametri recognizes that plural text as the super level. A
        /// user change stores TipoEsp "N".
        /// </summary>
        private void rbNone_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_None.Checked)
            {
                Cmb_Colloca.Text = Kernel_Lingua.cl.TestoSuper_Categorie;
                Chk_Prefisso_Fasi.Enabled = false;
            }
            if (FsetForm)
            {
                return;
            }
            KernelDichiarazioni.Dichiarazioni_Globali.SetTipoEsp("N");
            SetForm();
        }

        /// <summary>
        /// Stores mode "U" before closing; FormClosing stores it again because FbtnPriMus is still
        /// false. btnDCF_Click also calls this, with null arguments, when the license check fails.
        /// </summary>
        private void btnChiudi_Click(object sender, EventArgs e)
        {
            KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("U");
            Close();
        }

        /// <summary>
        /// Acts only when Anteprima is set. It deletes an existing output file for the chosen
        /// format and forces replace mode with both mode controls disabled.
        /// </summary>
        private void GestioneAnteprima()
        {
            if (!KernelDichiarazioni.Dichiarazioni_Globali.Anteprima)
            {
                return;
            }
            // Same extension choice as in btnDCF_Click: DCF, then XPWE, and XML when neither of
            // the first two is checked.
            string sEstensione = "";
            if (Chk_File_DCF.Checked == true)
            {
                sEstensione = ".Dcf";
            }
            else if (Chk_File_XPWE.Checked == true)
            {
                sEstensione = ".Xpwe";
            }
            else
            {
                sEstensione = ".Xml";
            }

            // Prg_Path, localized string 1982 and the extension are joined with no separator, so
            // any path separator must come from one of those parts. The result is upper-cased
            // before the existence test.
            string Dcf = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + Kernel_Lingua.cl.Str(1982) + sEstensione;
            Dcf = Dcf.ToUpper();
            // A failed delete is ignored and the dialog continues.
            try
            {
                if (File.Exists(Dcf))
                {
                    File.Delete(Dcf);
                }
            }
            catch
            {
            }
            rB_Aggiorna.Enabled = false;
            lB_Aggiorna.Enabled = false;
            rB_Sostituisci.Enabled = false;
            lB_Sostituisci.Enabled = false;
            rB_Sostituisci.Checked = true;
        }

        /// <summary>
        /// Checks and then commits the dialog. It runs the unit and license checks, copies each
        /// option into Dichiarazioni_Globali, saves the backup count and project path in
        /// RkParametri, and closes. Btn_Prosegui's Click, a right click handled in
        /// Btn_Prosegui_MouseDown, and Load in quick mode all call it. Every early return leaves
        /// FbtnPriMus false, so a later close stores mode "U".
        /// </summary>
        private void btnDCF_Click(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.Kernel_Precedente == true)
            {
                // The notice is only shown; the run continues with Kernel_Precedente unchanged.
                MessageBox.Show(this, "Questo e i prossimi computi e sino al riavvio dell'applicazione saranno processati con la tecnologia disponibile e adottata nelle release precedenti.\n\nQualora si rendesse necessario, già a partire dal prossimo computo, ripristinare da subito la tecnologia di computazione della release corrente avviare nuovamente la funzione 'Genera computo' e premere il 'Tasto destro del mouse' sul pulsante 'Prosegui'\n\nNota:\n\nAl prossimo riavvio dell’applicazione sarà nuovamente adottata la tecnologia di computazione della release corrente!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


            // Cleared first, so ChkWBS_CheckedChanged and ChkFiltroMEP_CheckedChanged are no
            // longer skipped from here on.
            KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione = false;
            KernelDichiarazioni.Dichiarazioni_Globali.Locali_Di_Pertinenza_Flag = Chk_Locali_di_Pertinenza.Checked;
            // TopMost is switched off before the messages and windows that may follow.
            TopMost = false;
            GestioneAnteprima();

            // The digit count for article numbering is the trimmed text length: "000" gives 3 and
            // the blank item gives 0. It is -1 when the combo is hidden, as Load leaves it.
            if (CmbArticoli.Visible == true)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Interi_Decimali_Articolo = CmbArticoli.Text.Trim().Length;
            }
            else
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Interi_Decimali_Articolo = -1;
            }

            // A true result from New_Test_Conformità_Unita stops the run with the dialog still
            // open and nothing committed.
            if (KernelMain.Form_Main.New_Test_Conformità_Unita())
            {
                return;
            }

            KernelDichiarazioni.Dichiarazioni_Globali.ParamIFC = ChkIFC.Checked;

            // On a failed license check, btnChiudi_Click runs first, storing "U" and asking the
            // form to close. The message, Ripristino_Unita and the non-modal license window
            // follow.
            if (License_Manager.Form_Licenze.VerificaLicenza(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path) == false)
            {
                btnChiudi_Click(null, null);
                MessageBox.Show(this, Kernel_Lingua.cl.Str(3181), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                KernelMain.Form_Main.Ripristino_Unita();
                License_Manager.Form_Licenze x = new License_Manager.Form_Licenze(false, "");
                x.Show();

                return;
            }

            // The result of the "SS" read is not used here.
            KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("SS");
            // When Workset_LeggiValori("TT") returns false, the chosen path is remembered for the
            // next opening. Otherwise all three backup counts are reset to "1", and the main one
            // is saved to RkParametri below.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("TT") == false)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.UltimoComputoGenerato = Txt_File_Generato.Text;
            }
            else
            {
                Cmb_Numero_Backup_Office.Text = "1";
                Cmb_Numero_Backup_888SP.Text = "1";
                Cmb_Numero_Backup.Text = "1";
            }

            KernelDichiarazioni.Dichiarazioni_Globali.Revit_Find = false;

            KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Selezioni = false;

            // The two mode radios share the form as their container, so at most one is checked.
            // With neither checked, the stored mode is left as it was.
            if (rB_Aggiorna.Checked == true)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("A");
            }
            if (rB_Sostituisci.Checked == true)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("C");
            }

            // A box that is checked but disabled counts as off; level-only and none disable it.
            if (Chk_Prefisso_Fasi.Checked && Chk_Prefisso_Fasi.Enabled)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.PrefissoFasi = true;
            }
            else
            {
                KernelDichiarazioni.Dichiarazioni_Globali.PrefissoFasi = false;
            }

            KernelDichiarazioni.Dichiarazioni_Globali.Valorizza = Chk_Valorizza.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.EscludiNessuna = Chk_Escludi_Nessuna.Checked;

            KernelDichiarazioni.Dichiarazioni_Globali.Indice_Elenco_Wbs_Da_Revit = 0;

            KernelDichiarazioni.Dichiarazioni_Globali.EstensioneFileDiComputoOffice = "";

            // CmbPrezzo is compared with five localized strings. A text that matches none of them
            // leaves Prezzo_CME as it was.
            if (CmbPrezzo.Text == Kernel_Lingua.cl.Str(621))
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME = "Prezzo1";
            }
            if (CmbPrezzo.Text == Kernel_Lingua.cl.Str(622))
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME = "Prezzo2";
            }
            if (CmbPrezzo.Text == Kernel_Lingua.cl.Str(623))
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME = "Prezzo3";
            }
            if (CmbPrezzo.Text == Kernel_Lingua.cl.Str(624))
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME = "Prezzo4";
            }
            if (CmbPrezzo.Text == Kernel_Lingua.cl.Str(625))
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Prezzo_CME = "Prezzo5";
            }

            // The extension is used in the confirmation message and in the project path saved
            // below.
            string sEstensione = "";
            if (Chk_File_DCF.Checked == true)
            {
                sEstensione = ".Dcf";
            }
            else if (Chk_File_XPWE.Checked == true)
            {
                sEstensione = ".Xpwe";
            }
            else
            {
                sEstensione = ".Xml";
            }

            // With ArchVISION_RP_Pro false and Chk_WBS on, the run stops. A Yes/No question that
            // includes the extension is shown. Yes opens a web page for the five listed language
            // codes, and other codes open nothing. Either answer restores the units and returns,
            // with the dialog still open.
            if (KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_Pro == false && Chk_WBS.Checked == true)
            {
                if (MessageBox.Show(this, Kernel_Lingua.cl.Str(3177) + " " + sEstensione + System.Environment.NewLine + System.Environment.NewLine + Kernel_Lingua.cl.Str(3178), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "it-IT")
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this, "www.vendor-site.example", false);
                    }
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "en-GB")
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this, "www.vendor-site.example", false);
                    }
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "es-ES")
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this, "www.vendor-site.example", false);
                    }
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "fr-FR")
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this, "www.vendor-site.example", false);
                    }
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Codice_Lingua == "de-DE")
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ApriSitoWebGenerale(this, "www.vendor-site.example", false);
                    }
                }
                KernelMain.Form_Main.Ripristino_Unita();
                return;
            }

            // Saved as typed, even if it is not a number; a failed write is ignored.
            try
            {
                KernelDichiarazioni.Dichiarazioni_Globali.RkParametri.SetValue("Numero di backup", Cmb_Numero_Backup.Text);
            }
            catch
            {
            }

            try
            {
                // The model's FilePath and FileName are joined directly with the extension, so the
                // separator must already be at the end of FilePath. Any exception skips the write.
                string p = KernelDichiarazioni.RRD.Revit.FilePath + KernelDichiarazioni.RRD.Revit.FileName + sEstensione;
                KernelDichiarazioni.Dichiarazioni_Globali.RkParametri.SetValue("Ultimo progetto computato", p.Trim());
            }
            catch
            {
            }

            // Each visible or hidden option is copied to its global, so the next Load finds the
            // same choices.
            KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs = Chk_Gestione_Categorie.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs_Multilivello = Chk_WBS.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.ElencaValori = Chk_Includi_Tutte_Le_Categorie.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_Xlsx = Chk_File_Excel.Checked; 
            KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_Docx = Chk_File_Word.Checked; 
            KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_DCF = Chk_File_DCF.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XPWE = Chk_File_XPWE.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XML = Chk_File_XML.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Filtri_MEP = Chk_Filtro_MEP.Checked;


            // Must be set before Close, because Close raises FormClosing, which reads this flag to
            // decide whether to store "U".
            FbtnPriMus = true;
            KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria = Cmb_Colloca.Text;
            KernelDichiarazioni.Dichiarazioni_Globali.Categorie_Da_Parametro_Edificio = Chk_Categorie_Da_Parametro_Edificio.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.Sub_Categorie_Da_Parametro_Piano = Chk_Sub_Categorie_Da_Parametro_Piano.Checked;
            // Reset on every confirmed run.
            KernelDichiarazioni.Dichiarazioni_Globali.Avviso_Parametro_IFC_Famiglia = false;
            Close();
        }

        /// <summary>
        /// Opens SalvaFileDcf to choose the DCF, XPWE or XML target, with filter and title
        /// following the checked format. When Workset_LeggiValori("VV") returns true the path is
        /// fixed, and only a message is shown.
        /// </summary>
        private void BtnFileDCF_Click(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("VV") == true)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(3182), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string Dircomp = Txt_File_Generato.Text.Trim();
            if (Dircomp != "")
            {
                try
                {
                    // The start folder is the text before the last backslash: "C:\Jobs\A.DCF"
                    // gives "C:\Jobs". A path with no backslash makes Substring throw, which is
                    // ignored, and the previous InitialDirectory stays.
                    SalvaFileDcf.InitialDirectory = Dircomp.Substring(0, Dircomp.LastIndexOf("\\"));
                }
                catch
                {
                }

            }
            // FileName is preset to the current path, so cancelling keeps it and the same trimmed
            // path is written back. Only an empty path followed by a cancel leaves the box
            // unchanged.
            SalvaFileDcf.FileName = Dircomp;

            if (Chk_File_DCF.Checked == true)
            {
                SalvaFileDcf.Filter = "Document Computation Format (*.Dcf)|*.Dcf";
                SalvaFileDcf.Title = Kernel_Lingua.cl.Str(3183);
            }
            else if (Chk_File_XPWE.Checked == true)
            {
                SalvaFileDcf.Filter = Kernel_Lingua.cl.Str(3184);
                SalvaFileDcf.Title = Kernel_Lingua.cl.Str(3185);
            }
            else
            {
                SalvaFileDcf.Filter = Kernel_Lingua.cl.Str(3186);
                SalvaFileDcf.Title = Kernel_Lingua.cl.Str(3187);
            }
            // The dialog result is not checked; the FileName test below decides.
            SalvaFileDcf.ShowDialog();

            if (SalvaFileDcf.FileName != "")
            {
                Txt_File_Generato.Text = SalvaFileDcf.FileName;
            }
        }

        /// <summary>
        /// Before Flag_Caricamento_Dialogo is set, nothing is asked. After Load, checking the box
        /// opens a Yes/No prompt with No as default. No unchecks it, which re-enters this handler
        /// with Checked false and ends there. Categorie_Da_Parametri can also clear it, without a
        /// prompt.
        /// </summary>
        private void Chk_Categorie_Da_Parametro_Edificio_CheckedChanged(object sender, EventArgs e)
        {
            if (Flag_Caricamento_Dialogo == true)
            {
                if (Chk_Categorie_Da_Parametro_Edificio.Checked == true)
                {
                    if (MessageBox.Show(this, Kernel_Lingua.cl.Str(3188), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        Chk_Categorie_Da_Parametro_Edificio.Checked = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same confirmation pattern as the building option, with its own message; unchecking never
        /// prompts.
        /// </summary>
        private void Chk_Sub_Categorie_Da_Parametro_Piano_CheckedChanged(object sender, EventArgs e)
        {
            if (Flag_Caricamento_Dialogo == true)
            {
                if (Chk_Sub_Categorie_Da_Parametro_Piano.Checked == true)
                {
                    if (MessageBox.Show(this, Kernel_Lingua.cl.Str(3189), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        Chk_Sub_Categorie_Da_Parametro_Piano.Checked = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Unless TestMisurazione is set, any change turns the box back on and hides it. Setting
        /// Checked to true when it is already true raises no further event, so the re-entry stops
        /// after one round.
        /// </summary>
        private void ChkWBS_CheckedChanged(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == true)
            {
                return;
            }

            Chk_WBS.Enabled = true;
            Chk_WBS.Checked = true;
            Chk_WBS.Visible = false;
        }


        private bool Verifica_PriMus()
        {
            bool Risposta = true;

            return Risposta;
        }

        /// <summary>
        /// Each format change runs Upg_Controlli and then GestioneAnteprima. With radio buttons,
        /// both the unchecked and the newly checked button raise this kind of event, so one switch
        /// runs the pair for each of them.
        /// </summary>
        private void ChkFileDCF_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
            GestioneAnteprima();
        }

        private void ChkFileXPWE_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
            GestioneAnteprima();
        }

        private void ChkFileXML_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
            GestioneAnteprima();
        }



        /// <summary>
        /// Rewrites Txt_File_Generato so it ends in the chosen format's extension, upper-casing the
        /// whole path. For example, "C:\a\b.Xpwe" with XML checked becomes "C:\A\B.XML". With no
        /// format radio checked, the XML branch is the one taken.
        /// </summary>
        private void AggiornaEstensioneComputo()
        {
            string sEstensione2 = "DCF";
            if (Chk_File_DCF.Checked == true)
            {
                sEstensione2 = "DCF";
            }
            if (Chk_File_XPWE.Checked == true)
            {
                sEstensione2 = "XPWE";
            }
            if (Chk_File_XML.Checked == true)
            {
                sEstensione2 = "XML";
            }

            if (Chk_File_DCF.Checked == true)
            {
                Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".XPWE", ".DCF");
                Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".XML", ".DCF");
            }
            else
            {
                if (Chk_File_XPWE.Checked == true)
                {
                    Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".DCF", ".XPWE");
                    Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".XML", ".XPWE");
                }
                else
                {
                    Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".DCF", ".XML");
                    Txt_File_Generato.Text = Txt_File_Generato.Text.ToUpper().Replace(".XPWE", ".XML");

                }
            }
        }

        /// <summary>
        /// Skipped while TestMisurazione is set. When the stored Gestione_Filtri_MEP is on and the
        /// user unchecks the enabled box, a prompt with No as default appears, and No checks it
        /// again. The box starts disabled in InitializeComponent, so the prompt needs code that
        /// enables it.
        /// </summary>
        private void ChkFiltroMEP_CheckedChanged(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == true)
            {
                return;
            }

            if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Filtri_MEP == true)
            {
                if (Chk_Filtro_MEP.Enabled == true)
                {
                    if (Chk_Filtro_MEP.Checked == false)
                    {
                        if (MessageBox.Show(this, Kernel_Lingua.cl.Str(3191), Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            Chk_Filtro_MEP.Checked = true;
                            return;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Runs on every close path. It saves the position through rrd and calls SalvaPreferenze.
        /// Unless btnDCF_Click reached its end, it marks the export mode "U".
        /// </summary>
        private void Form_Sel_Cmpt_FormClosing(object sender, FormClosingEventArgs e)
        {
            rrd.SetXY("XSel", this.Left);
            rrd.SetXY("YSel", this.Top);

            KernelDichiarazioni.RRD.SalvaPreferenze();

            if (FbtnPriMus == false)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("U");
            }
        }

        /// <summary>
        /// Returns at once under FsetForm. Otherwise Check_Gestione_Selezioni follows this box's
        /// state, a message matching the new state is shown, and unchecking also clears
        /// Check_Gestione_Selezioni, which runs its handler.
        /// </summary>
        private void Check_Revit_Find_CheckedChanged(object sender, EventArgs e)
        {
            if (FsetForm == true) return;
            Check_Gestione_Selezioni.Enabled = Check_Revit_Find.Checked;

            string Messaggio;

            if (Check_Revit_Find.Checked)
            {              
                Messaggio = Kernel_Lingua.cl.Str(4800);

                MessageBox.Show(this, Messaggio, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Messaggio = Kernel_Lingua.cl.Str(4801);

                MessageBox.Show(this, Messaggio, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                Check_Gestione_Selezioni.Checked = false;

            }     

        }

        /// <summary>
        /// Chooses the Excel or Word target with SalvaFileDcf, using the same start-folder and
        /// preset-name rules as BtnFileDCF_Click. When Workset_LeggiValori("ZZ") returns true, only
        /// a message is shown.
        /// </summary>
        private void Btn_File_Generato_Office_Click(object sender, EventArgs e)
        {

            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("ZZ") == true)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(3182), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string Dircomp = Txt_File_Generato_Office.Text.Trim();
            if (Dircomp != "")
            {
                try
                {
                    SalvaFileDcf.InitialDirectory = Dircomp.Substring(0, Dircomp.LastIndexOf("\\"));
                }
                catch
                {
                }

            }

            SalvaFileDcf.FileName = Dircomp;

            if (Chk_File_Excel.Checked == true)
            {
                SalvaFileDcf.Filter = "File Excel (*.xlsx)|*.xlsx";
                SalvaFileDcf.Title = Kernel_Lingua.cl.Str(3194);
            }
            else 
            {
                SalvaFileDcf.Filter = "File Word (*.docx)|*.docx";
                SalvaFileDcf.Title = Kernel_Lingua.cl.Str(3195);
            }
            SalvaFileDcf.ShowDialog();

            if (SalvaFileDcf.FileName != "")
            {
                Txt_File_Generato_Office.Text = SalvaFileDcf.FileName;
                // Unlike the DCF picker, this one also stores the path in UltimoComputoGenerato,
                // which Load reads back on the next opening.
                KernelDichiarazioni.Dichiarazioni_Globali.UltimoComputoGenerato = Txt_File_Generato_Office.Text;
            }
        }

        /// <summary>
        /// The Office format radios run only Upg_Controlli; GestioneAnteprima looks at the DCF,
        /// XPWE and XML radios alone.
        /// </summary>
        private void Chk_File_Excel_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
        }

        private void Chk_File_Word_CheckedChanged(object sender, EventArgs e)
        {
            Upg_Controlli();
        }

        /// <summary>
        /// Chooses an .mxdb target with the same start-folder and preset-name rules as the other
        /// pickers. When Workset_LeggiValori("KK") returns true, only a message is shown.
        /// </summary>
        private void Btn_File_Generato_888SP_Click(object sender, EventArgs e)
        {

            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("KK") == true)
            {
                MessageBox.Show(this, Kernel_Lingua.cl.Str(3182), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string Dircomp = Txt_File_Generato_888SP.Text.Trim();
            if (Dircomp != "")
            {
                try
                {
                    SalvaFileDcf.InitialDirectory = Dircomp.Substring(0, Dircomp.LastIndexOf("\\"));
                }
                catch
                {
                }

            }
            SalvaFileDcf.FileName = Dircomp;

            SalvaFileDcf.Filter = "File 888SP (*.mxdb)|*.mxdb";
            SalvaFileDcf.Title = "Select file DB 888SP (mxdb)";
            SalvaFileDcf.ShowDialog();

            if (SalvaFileDcf.FileName != "")
            {
                Txt_File_Generato_888SP.Text = SalvaFileDcf.FileName;
            }
            // Upg_Controlli runs afterwards, so with Workset_LeggiValori("UU") true the chosen
            // path is replaced by the workset name again.
            Upg_Controlli();
        }

        /// <summary>
        /// After Load, checking IFC shows an information message; this box is hidden and unchecked
        /// during Load.
        /// </summary>
        private void ChkIFC_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkIFC.Checked == true && Flag_Caricamento_Dialogo == true)
            {
                MessageBox.Show(Kernel_Lingua.cl.Str(1238), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the ordering dialog modally; nothing is read back from it here.
        /// </summary>
        private void Btn_Ordinamento_Click(object sender, EventArgs e)
        {
            Ordinamento.Form_Ordinamento x = new Ordinamento.Form_Ordinamento();
            x.ShowDialog();
        }

        /// <summary>
        /// A change of destination re-evaluates which parameter options are allowed.
        /// </summary>
        private void Cmb_Colloca_SelectedIndexChanged(object sender, EventArgs e)
        {
            Categorie_Da_Parametri();
        }

        /// <summary>
        /// Decides which of the building and floor options apply at the chosen level. Cmb_Colloca
        /// is matched against the fixed Italian items and the localized singular and plural texts.
        /// Super enables both. Category disables and clears the building option and enables floor.
        /// Sub disables and clears floor and enables building. A text matching none leaves both
        /// untouched.
        /// </summary>
        private void Categorie_Da_Parametri()
        {
            if (Chk_Gestione_Categorie.Checked == true)
            {
                // SuperCategorie
                if (Cmb_Colloca.Text == "Super Categorie" || Cmb_Colloca.Text == "Super Categoria" || Cmb_Colloca.Text == Kernel_Lingua.cl.TestoSuper_Categorie || Cmb_Colloca.Text == Kernel_Lingua.cl.TestoSuper_Categoria)
                {
                    Chk_Categorie_Da_Parametro_Edificio.Enabled = true;
                    Chk_Sub_Categorie_Da_Parametro_Piano.Enabled = true;
                }
                else
                {
                    // Categorie
                    if (Cmb_Colloca.Text == "Categorie" || Cmb_Colloca.Text == "Categoria" || Cmb_Colloca.Text == Kernel_Lingua.cl.TestoCategorie || Cmb_Colloca.Text == Kernel_Lingua.cl.TestoCategoria)
                    {
                        Chk_Categorie_Da_Parametro_Edificio.Enabled = false;
                        Chk_Categorie_Da_Parametro_Edificio.Checked = false;
                        Chk_Sub_Categorie_Da_Parametro_Piano.Enabled = true;
                    }
                    else
                    {
                        // SubCategorie
                        if (Cmb_Colloca.Text == "Sub Categorie" || Cmb_Colloca.Text == "Sub Categoria" || Cmb_Colloca.Text == Kernel_Lingua.cl.TestoSub_Categorie || Cmb_Colloca.Text == Kernel_Lingua.cl.TestoSub_Categoria)
                        {
                            Chk_Sub_Categorie_Da_Parametro_Piano.Enabled = false;
                            Chk_Sub_Categorie_Da_Parametro_Piano.Checked = false;
                            Chk_Categorie_Da_Parametro_Edificio.Enabled = true;
                        }
                    }
                }
            }
            else
            {
                // With category management off, both options are disabled and cleared. Clearing
                // does not prompt, because the handlers ask only when a box becomes checked.
                Chk_Categorie_Da_Parametro_Edificio.Enabled = false;
                Chk_Sub_Categorie_Da_Parametro_Piano.Enabled = false;
                Chk_Categorie_Da_Parametro_Edificio.Checked = false;
                Chk_Sub_Categorie_Da_Parametro_Piano.Checked = false;
            }
        }

        /// <summary>
        /// Disposes the container that owns toolTip1 and then the form's own resources.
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
        /// Turning categories on resets the destination to the singular super-category text.
        /// Upg_Controlli runs before Categorie_Da_Parametri, so rb_None has already been forced on,
        /// when needed, when the parameter options are recomputed.
        /// </summary>
        private void Chk_Gestione_Categorie_CheckedChanged(object sender, EventArgs e)
        {
            if (Chk_Gestione_Categorie.Checked == true)
            {
                Cmb_Colloca.Text = Kernel_Lingua.cl.TestoSuper_Categoria;
            }
            Upg_Controlli();
            Categorie_Da_Parametri();
        }

        /// <summary>
        /// The global is written at once, not in btnDCF_Click, and it drives whether the
        /// article-digit controls are usable.
        /// </summary>
        private void ChkArticoli_CheckedChanged(object sender, EventArgs e)
        {
            KernelDichiarazioni.Dichiarazioni_Globali.Computa_Articoli = ChkArticoli.Checked;
            CmbArticoli.Enabled = KernelDichiarazioni.Dichiarazioni_Globali.Computa_Articoli;
            LblArticoli.Enabled = KernelDichiarazioni.Dichiarazioni_Globali.Computa_Articoli;
        }

        /// <summary>
        /// Opens the chapters dialog modally and then calls Qta_Capitoli.
        /// </summary>
        private void Btn_Capitoli_Click(object sender, EventArgs e)
        {
            GestioneCapitoli.Form_Gestione_Capitoli x = new GestioneCapitoli.Form_Gestione_Capitoli();
            x.ShowDialog();
            Qta_Capitoli();
        }

        private void Qta_Capitoli()
        {
        }

        /// <summary>
        /// After Load, unchecking Valorizza asks for confirmation with No as default, and No checks
        /// it again. btnDCF_Click copies the final state into Valorizza.
        /// </summary>
        private void ChkImporti_CheckedChanged(object sender, EventArgs e)
        {
            if (Flag_Caricamento_Dialogo == true)
            {
                if (Chk_Valorizza.Checked == false)
                {
                    if (MessageBox.Show(this, "Attenzione|\n\nLa disattivazione di questa opzione fa in modo che il computo generato NON CONTENGA ALCUN IMPORTO!\n\nEsso sarà quantificato ma non valorizzato. (Totale = 0 €uro)\n\nConfermate questa scelta?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        Chk_Valorizza.Checked = true;
                        return;
                    }
                }
            }

        }

        #region CLICK A VUOTO

        /// <summary>
        /// These handlers are attached in InitializeComponent and have empty bodies, so these
        /// controls act only through their default behaviour.
        /// </summary>
        private void Chk_Includi_Tutte_Le_Categorie_Click(object sender, EventArgs e)
        {
        }

        private void Chk_Prefisso_Fasi_Click(object sender, EventArgs e)
        {
        }

        private void Chk_Escludi_Nessuna_Click(object sender, EventArgs e)
        {
        }

        private void Cmb_Colloca_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Acts only when VerRevit converts to a number above 2024. Checking the box while
        /// Gestione_Selezioni is off opens a prompt with Yes as default. Yes turns the global on,
        /// copies the current options into the globals so they are offered again next time, stores
        /// mode "U" and closes without running btnDCF_Click. Unchecking turns the global off.
        /// </summary>
        private void Check_Gestione_Selezioni_CheckedChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(KernelMain.Form_Main.Revit.VerRevit) > 2024)
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Selezioni == false && Check_Gestione_Selezioni.Checked == true)
                {
                    if (MessageBox.Show(this, "Questa opzione consentirà la generazione o l'aggiornamento dei filtri di selezione in Revit delle entità computate e incluse nelle misurazioni del computo generato e aventi 'Id univoci negativi' e riguardanti esclusivamente le entità computate su 'RigoSingolo' (@Count, @SumC o @SumE)\n\nEssi resteranno sempre riselezionabili nel tempo, anche qualora non si disponga dell'applicazione installata e saranno elencati e selezionabili direttamente nella lista dei gruppi dei filtri di selezione Revit archiviati, quindi salvati e inclusi nel progetto attivo!\n\nATTENZIONE!\n\nPrima di proseguire si consiglia il salvataggio del progetto in Revit!\n\nDesiderate uscire e salvare il prgetto Revit in questo istante?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        MessageBox.Show(this, "Salvare il progetto e riavviare la computazione (questa opzione sarà riproposta già attiva)", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Selezioni = true;
                        KernelDichiarazioni.Dichiarazioni_Globali.Interi_Decimali_Articolo = CmbArticoli.Text.Trim().Length;
                        KernelDichiarazioni.Dichiarazioni_Globali.ParamIFC = ChkIFC.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs = Chk_Gestione_Categorie.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Wbs_Multilivello = Chk_WBS.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.ElencaValori = Chk_Includi_Tutte_Le_Categorie.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_DCF = Chk_File_DCF.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XPWE = Chk_File_XPWE.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.Computo_File_XML = Chk_File_XML.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Filtri_MEP = Chk_Filtro_MEP.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.Destinazione_Categoria = Cmb_Colloca.Text;
                        KernelDichiarazioni.Dichiarazioni_Globali.Categorie_Da_Parametro_Edificio = Chk_Categorie_Da_Parametro_Edificio.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.Sub_Categorie_Da_Parametro_Piano = Chk_Sub_Categorie_Da_Parametro_Piano.Checked;
                        KernelDichiarazioni.Dichiarazioni_Globali.SetModEsp("U");
                        Close();
                        Close();
                    }
                }
                if (!Check_Gestione_Selezioni.Checked)
                {
                    KernelDichiarazioni.Dichiarazioni_Globali.Gestione_Selezioni = false;
                }

            }
        }

        /// <summary>
        /// The right button toggles the older calculation engine for this session, then proceeds;
        /// the left button proceeds through Click alone. Kernel_Precedente true selects it, and
        /// btnDCF_Click shows the matching notice.
        /// </summary>
        private void Btn_Prosegui_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button is handled here; a right click does not raise Click on a
            // Button, so btnDCF_Click runs once per right click.
            if (e.Button == MouseButtons.Right)
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.Kernel_Precedente == true)
                {
                    // Switching back to the current engine defaults to Yes, while switching to the
                    // older one defaults to No.
                    if (MessageBox.Show(this, "Desiderate proseguire nella computazione dei prossimi computi ripristinando e riattivando la tecnologia di computo della release corrente (Configurazione attiva di default)?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.Kernel_Precedente = false;
                        MessageBox.Show(this, "E' stata ripristinata la tecnologia di computazione disponibile nella release corrente, per disattivarla premere nuovamente il tasto destro del mouse sul pulsante 'Prosegui'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    if (MessageBox.Show(this, "Desiderate proseguire nella computazione di questo e dei prossimi computi (esclusivamente per questa sessione dell'applicazione) attivando la tecnologia di computo della release precedente?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.Kernel_Precedente = true;                      
                    }
                }
                // Runs whatever the answer was, so a right click always proceeds, using the
                // Kernel_Precedente value as it now stands.
                btnDCF_Click(null, null);
            }
        }

        /// <summary>
        /// After Load, checking the box runs VerificaMastro. When that finds nothing, a warning
        /// with No as default appears, and No unchecks the box and clears AvviaMastro. When it
        /// finds the file, AvviaMastro is set. Unchecking leaves AvviaMastro as it is.
        /// </summary>
        private void BtnCaricaMastro_CheckedChanged(object sender, EventArgs e)
        {
            if (Flag_Caricamento_Dialogo == true)
            {
                if (BtnCaricaMastro.Checked == true)
                {
                    if (VerificaMastro() == false)
                    {
                        if (MessageBox.Show(this, "Attenzione!\n\nL'applicazione ‘Mastro’ non è stata rilevata nel sistema oppure non è stata installata correttamente.\n\nProseguendo e lasciando attiva questa opzione l'applicazione potrebbe, a computo terminato, generare errori di sistema (il file sarà ugualmente generato)!\n\nConfermate la scelta di voler attivare questa opzione comunque?\n\nScelta consigliata 'NO'", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            BtnCaricaMastro.Checked = false;
                            KernelDichiarazioni.Dichiarazioni_Globali.AvviaMastro = false;
                            return;
                        }
                    }
                    else
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.AvviaMastro = true;
                    }
    
                }

            }

        }

        /// <summary>
        /// Returns true when a PathToExe value under one of two registry subkeys names an existing
        /// file. The second subkey is read only if the first gave no existing file. Any exception
        /// ends the search with false, and a false result also clears AvviaMastro.
        /// </summary>
        private bool VerificaMastro()
        {
            bool Risposta = false;

            try
            {
                string rr = "";
                // Opens the 64-bit view of HKEY_LOCAL_MACHINE, whatever the bitness of the running
                // process.
                Microsoft.Win32.RegistryKey reg = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64);
                if (reg != null)
                {
                    rr = reg.OpenSubKey(@"SOFTWARE\888SP\COLLECTION").GetValue("PathToExe", "").ToString();
                    // An empty value, the default when PathToExe is absent, is treated as not
                    // found without touching the file system.
                    if (rr != "")
                    {
                        if (File.Exists(rr) == true)
                        {
                            Risposta = true;
                        }
                    }
                    if(Risposta == false)
                    {
                        rr = reg.OpenSubKey(@"SOFTWARE\888SP\5K").GetValue("PathToExe", "").ToString();
                        if (rr != "")
                        {
                            if (File.Exists(rr) == true)
                            {
                                Risposta = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            if (Risposta == false)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.AvviaMastro = false;
            }

            return Risposta;
        }

        /// <summary>
        /// Creates the controls, sets their fixed positions, sizes and Italian default texts, and
        /// attaches the event handlers. Many of these texts are replaced in Load. AcceptButton and
        /// CancelButton send Enter to Btn_Prosegui and Escape to Btn_Esci, and equal MinimumSize
        /// and MaximumSize fix the window size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Sel_Cmpt));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Chk_Filtro_MEP = new System.Windows.Forms.CheckBox();
            this.Chk_File_XML = new System.Windows.Forms.RadioButton();
            this.Chk_File_XPWE = new System.Windows.Forms.RadioButton();
            this.Chk_File_DCF = new System.Windows.Forms.RadioButton();
            this.Cmb_Numero_Backup = new System.Windows.Forms.ComboBox();
            this.Btn_File_Generato = new System.Windows.Forms.Button();
            this.Txt_File_Generato = new System.Windows.Forms.TextBox();
            this.Lbl_File_Generato = new System.Windows.Forms.Label();
            this.Lbl_Numero_Backup = new System.Windows.Forms.Label();
            this.Chk_Sub_Categorie_Da_Parametro_Piano = new System.Windows.Forms.CheckBox();
            this.Chk_Categorie_Da_Parametro_Edificio = new System.Windows.Forms.CheckBox();
            this.Cmb_Colloca = new System.Windows.Forms.ComboBox();
            this.Lbl_Colloca = new System.Windows.Forms.Label();
            this.Chk_Includi_Tutte_Le_Categorie = new System.Windows.Forms.CheckBox();
            this.rb_None = new System.Windows.Forms.RadioButton();
            this.rb_Solo_Fase = new System.Windows.Forms.RadioButton();
            this.rb_Solo_Livello = new System.Windows.Forms.RadioButton();
            this.rb_Fase_Livello = new System.Windows.Forms.RadioButton();
            this.rb_Livello_Fase = new System.Windows.Forms.RadioButton();
            this.Chk_Gestione_Categorie = new System.Windows.Forms.CheckBox();
            this.Btn_Prosegui = new System.Windows.Forms.Button();
            this.Btn_Esci = new System.Windows.Forms.Button();
            this.rB_Sostituisci = new System.Windows.Forms.RadioButton();
            this.Chk_Prefisso_Fasi = new System.Windows.Forms.CheckBox();
            this.Chk_Escludi_Nessuna = new System.Windows.Forms.CheckBox();
            this.lB_Aggiorna = new System.Windows.Forms.Label();
            this.rB_Aggiorna = new System.Windows.Forms.RadioButton();
            this.Check_Revit_Find = new System.Windows.Forms.CheckBox();
            this.Cmb_Numero_Backup_Office = new System.Windows.Forms.ComboBox();
            this.Btn_File_Generato_Office = new System.Windows.Forms.Button();
            this.Txt_File_Generato_Office = new System.Windows.Forms.TextBox();
            this.Lbl_File_Generato_Office = new System.Windows.Forms.Label();
            this.Lbl_Numero_Backup_Office = new System.Windows.Forms.Label();
            this.Chk_Estesa = new System.Windows.Forms.CheckBox();
            this.Chk_Breve = new System.Windows.Forms.CheckBox();
            this.CmbArticoli = new System.Windows.Forms.ComboBox();
            this.LblArticoli = new System.Windows.Forms.Label();
            this.Chk_Valorizza = new System.Windows.Forms.CheckBox();
            this.LblPrezzo = new System.Windows.Forms.Label();
            this.CmbPrezzo = new System.Windows.Forms.ComboBox();
            this.Check_Gestione_Selezioni = new System.Windows.Forms.CheckBox();
            this.Chk_Estesa_888SP = new System.Windows.Forms.CheckBox();
            this.Chk_Breve_888SP = new System.Windows.Forms.CheckBox();
            this.Chk_Locali_di_Pertinenza = new System.Windows.Forms.CheckBox();
            this.ChkIFC = new System.Windows.Forms.CheckBox();
            this.Btn_Ordinamento = new System.Windows.Forms.Button();
            this.Chk_File_Word = new System.Windows.Forms.RadioButton();
            this.Chk_File_Excel = new System.Windows.Forms.RadioButton();
            this.Chk_WBS = new System.Windows.Forms.CheckBox();
            this.lB_Sostituisci = new System.Windows.Forms.Label();
            this.SalvaFileDcf = new System.Windows.Forms.SaveFileDialog();
            this.Gruppo_Computo_Generato = new System.Windows.Forms.GroupBox();
            this.Gruppo_Computo_Generato_Office = new System.Windows.Forms.GroupBox();
            this.Gruppo_Fasi_E_Livelli = new System.Windows.Forms.GroupBox();
            this.Lbl_Info_01 = new System.Windows.Forms.Label();
            this.ChkArticoli = new System.Windows.Forms.CheckBox();
            this.Btn_Sincronizzazioni = new System.Windows.Forms.Button();
            this.Gruppo_Computo_Generato_888SP = new System.Windows.Forms.GroupBox();
            this.Cmb_Numero_Backup_888SP = new System.Windows.Forms.ComboBox();
            this.Btn_File_Generato_888SP = new System.Windows.Forms.Button();
            this.Txt_File_Generato_888SP = new System.Windows.Forms.TextBox();
            this.Lbl_File_Generato_888SP = new System.Windows.Forms.Label();
            this.Lbl_Numero_Backup_888SP = new System.Windows.Forms.Label();
            this.BtnCaricaMastro = new System.Windows.Forms.CheckBox();
            this.Gruppo_Computo_Generato.SuspendLayout();
            this.Gruppo_Computo_Generato_Office.SuspendLayout();
            this.Gruppo_Fasi_E_Livelli.SuspendLayout();
            this.Gruppo_Computo_Generato_888SP.SuspendLayout();
            this.SuspendLayout();
            // 
            // Chk_Filtro_MEP
            // 
            this.Chk_Filtro_MEP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_Filtro_MEP.AutoSize = true;
            this.Chk_Filtro_MEP.Enabled = false;
            this.Chk_Filtro_MEP.Location = new System.Drawing.Point(473, 367);
            this.Chk_Filtro_MEP.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Filtro_MEP.Name = "Chk_Filtro_MEP";
            this.Chk_Filtro_MEP.Size = new System.Drawing.Size(101, 17);
            this.Chk_Filtro_MEP.TabIndex = 36;
            this.Chk_Filtro_MEP.Text = "Attiva filtro MEP";
            this.toolTip1.SetToolTip(this.Chk_Filtro_MEP, " Attivando questa opzione gli elementi lineari MEP filtrati in funzione delle loro dimensioni saranno gestiti diversamente saranno computati senza verifiche di alcun tipo ");
            this.Chk_Filtro_MEP.UseVisualStyleBackColor = true;
            this.Chk_Filtro_MEP.CheckedChanged += new System.EventHandler(this.ChkFiltroMEP_CheckedChanged);
            // 
            // Chk_File_XML
            // 
            this.Chk_File_XML.AutoSize = true;
            this.Chk_File_XML.Location = new System.Drawing.Point(229, 23);
            this.Chk_File_XML.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_File_XML.Name = "Chk_File_XML";
            this.Chk_File_XML.Size = new System.Drawing.Size(66, 17);
            this.Chk_File_XML.TabIndex = 22;
            this.Chk_File_XML.Text = "File XML";
            this.toolTip1.SetToolTip(this.Chk_File_XML, " Genera il computo e nelle SuperCategorie non include alcun prefisso");
            this.Chk_File_XML.UseVisualStyleBackColor = true;
            this.Chk_File_XML.CheckedChanged += new System.EventHandler(this.ChkFileXML_CheckedChanged);
            // 
            // Chk_File_XPWE
            // 
            this.Chk_File_XPWE.AutoSize = true;
            this.Chk_File_XPWE.Location = new System.Drawing.Point(125, 25);
            this.Chk_File_XPWE.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_File_XPWE.Name = "Chk_File_XPWE";
            this.Chk_File_XPWE.Size = new System.Drawing.Size(76, 17);
            this.Chk_File_XPWE.TabIndex = 21;
            this.Chk_File_XPWE.Text = "File XPWE";
            this.toolTip1.SetToolTip(this.Chk_File_XPWE, " Genera il computo e nelle SuperCategorie non include alcun prefisso");
            this.Chk_File_XPWE.UseVisualStyleBackColor = true;
            this.Chk_File_XPWE.CheckedChanged += new System.EventHandler(this.ChkFileXPWE_CheckedChanged);
            // 
            // Chk_File_DCF
            // 
            this.Chk_File_DCF.AutoSize = true;
            this.Chk_File_DCF.Checked = true;
            this.Chk_File_DCF.Location = new System.Drawing.Point(24, 25);
            this.Chk_File_DCF.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_File_DCF.Name = "Chk_File_DCF";
            this.Chk_File_DCF.Size = new System.Drawing.Size(65, 17);
            this.Chk_File_DCF.TabIndex = 20;
            this.Chk_File_DCF.TabStop = true;
            this.Chk_File_DCF.Text = "File DCF";
            this.toolTip1.SetToolTip(this.Chk_File_DCF, "Genera il computo in formato DCF nativo");
            this.Chk_File_DCF.UseVisualStyleBackColor = true;
            this.Chk_File_DCF.CheckedChanged += new System.EventHandler(this.ChkFileDCF_CheckedChanged);
            // 
            // Cmb_Numero_Backup
            // 
            this.Cmb_Numero_Backup.FormattingEnabled = true;
            this.Cmb_Numero_Backup.ItemHeight = 13;
            this.Cmb_Numero_Backup.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.Cmb_Numero_Backup.Location = new System.Drawing.Point(1061, 21);
            this.Cmb_Numero_Backup.Margin = new System.Windows.Forms.Padding(4);
            this.Cmb_Numero_Backup.Name = "Cmb_Numero_Backup";
            this.Cmb_Numero_Backup.Size = new System.Drawing.Size(68, 21);
            this.Cmb_Numero_Backup.TabIndex = 23;
            this.Cmb_Numero_Backup.Text = "1";
            this.toolTip1.SetToolTip(this.Cmb_Numero_Backup, "Numero massimo di copie di backup del file DCF generato (in ordine cronologico)");
            // 
            // Btn_File_Generato
            // 
            this.Btn_File_Generato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_File_Generato.Location = new System.Drawing.Point(1093, 54);
            this.Btn_File_Generato.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_File_Generato.Name = "Btn_File_Generato";
            this.Btn_File_Generato.Size = new System.Drawing.Size(32, 17);
            this.Btn_File_Generato.TabIndex = 25;
            this.Btn_File_Generato.Text = "•••";
            this.toolTip1.SetToolTip(this.Btn_File_Generato, "Consente la selezione del percorso e del nome del file DCF generato");
            this.Btn_File_Generato.Click += new System.EventHandler(this.BtnFileDCF_Click);
            // 
            // Txt_File_Generato
            // 
            this.Txt_File_Generato.Location = new System.Drawing.Point(339, 53);
            this.Txt_File_Generato.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_File_Generato.Name = "Txt_File_Generato";
            this.Txt_File_Generato.ReadOnly = true;
            this.Txt_File_Generato.Size = new System.Drawing.Size(790, 20);
            this.Txt_File_Generato.TabIndex = 24;
            this.toolTip1.SetToolTip(this.Txt_File_Generato, "Percorso e nome del file DCF generato");
            // 
            // Lbl_File_Generato
            // 
            this.Lbl_File_Generato.AutoSize = true;
            this.Lbl_File_Generato.Location = new System.Drawing.Point(21, 56);
            this.Lbl_File_Generato.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_File_Generato.Name = "Lbl_File_Generato";
            this.Lbl_File_Generato.Size = new System.Drawing.Size(192, 13);
            this.Lbl_File_Generato.TabIndex = 40;
            this.Lbl_File_Generato.Text = "Percorso e nome del file DCF generato:";
            this.toolTip1.SetToolTip(this.Lbl_File_Generato, "Percorso e nome del file DCF generato");
            // 
            // Lbl_Numero_Backup
            // 
            this.Lbl_Numero_Backup.AutoSize = true;
            this.Lbl_Numero_Backup.Location = new System.Drawing.Point(662, 25);
            this.Lbl_Numero_Backup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Numero_Backup.Name = "Lbl_Numero_Backup";
            this.Lbl_Numero_Backup.Size = new System.Drawing.Size(215, 13);
            this.Lbl_Numero_Backup.TabIndex = 43;
            this.Lbl_Numero_Backup.Text = "Numero massimo di backup del file generato";
            this.toolTip1.SetToolTip(this.Lbl_Numero_Backup, "Numero massimo di copie di backup del file DCF generato (in ordine cronologico)");
            // 
            // Chk_Sub_Categorie_Da_Parametro_Piano
            // 
            this.Chk_Sub_Categorie_Da_Parametro_Piano.AutoSize = true;
            this.Chk_Sub_Categorie_Da_Parametro_Piano.Location = new System.Drawing.Point(387, 86);
            this.Chk_Sub_Categorie_Da_Parametro_Piano.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Sub_Categorie_Da_Parametro_Piano.Name = "Chk_Sub_Categorie_Da_Parametro_Piano";
            this.Chk_Sub_Categorie_Da_Parametro_Piano.Size = new System.Drawing.Size(357, 17);
            this.Chk_Sub_Categorie_Da_Parametro_Piano.TabIndex = 15;
            this.Chk_Sub_Categorie_Da_Parametro_Piano.Text = "Include nelle 'SubCategorie' il parametro di istanza 'Piano di riferimento'";
            this.toolTip1.SetToolTip(this.Chk_Sub_Categorie_Da_Parametro_Piano, "Attivando questa opzione le SubCategorie saranno gestite rilevando il contenuto del parametro di istanza 'SbCat: Piano di riferimento\"");
            this.Chk_Sub_Categorie_Da_Parametro_Piano.UseVisualStyleBackColor = true;
            this.Chk_Sub_Categorie_Da_Parametro_Piano.CheckedChanged += new System.EventHandler(this.Chk_Sub_Categorie_Da_Parametro_Piano_CheckedChanged);
            // 
            // Chk_Categorie_Da_Parametro_Edificio
            // 
            this.Chk_Categorie_Da_Parametro_Edificio.AutoSize = true;
            this.Chk_Categorie_Da_Parametro_Edificio.Location = new System.Drawing.Point(15, 86);
            this.Chk_Categorie_Da_Parametro_Edificio.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Categorie_Da_Parametro_Edificio.Name = "Chk_Categorie_Da_Parametro_Edificio";
            this.Chk_Categorie_Da_Parametro_Edificio.Size = new System.Drawing.Size(283, 17);
            this.Chk_Categorie_Da_Parametro_Edificio.TabIndex = 14;
            this.Chk_Categorie_Da_Parametro_Edificio.Text = "Include nelle 'Categorie' il parametro di istanza 'Edificio'";
            this.toolTip1.SetToolTip(this.Chk_Categorie_Da_Parametro_Edificio, "Attivando questa opzione le Categorie saranno gestite rilevando il contenuto del parametro di istanza 'Cat: Edificio\"");
            this.Chk_Categorie_Da_Parametro_Edificio.UseVisualStyleBackColor = true;
            this.Chk_Categorie_Da_Parametro_Edificio.CheckedChanged += new System.EventHandler(this.Chk_Categorie_Da_Parametro_Edificio_CheckedChanged);
            // 
            // Cmb_Colloca
            // 
            this.Cmb_Colloca.FormattingEnabled = true;
            this.Cmb_Colloca.ItemHeight = 13;
            this.Cmb_Colloca.Items.AddRange(new object[] {
            "Super Categorie",
            "Categorie",
            "Sub Categorie"});
            this.Cmb_Colloca.Location = new System.Drawing.Point(909, 50);
            this.Cmb_Colloca.Margin = new System.Windows.Forms.Padding(4);
            this.Cmb_Colloca.Name = "Cmb_Colloca";
            this.Cmb_Colloca.Size = new System.Drawing.Size(220, 21);
            this.Cmb_Colloca.TabIndex = 13;
            this.Cmb_Colloca.Text = "Super Categorie";
            this.toolTip1.SetToolTip(this.Cmb_Colloca, "Consente la configurazione della posizione in cui inserire l'informazione");
            this.Cmb_Colloca.SelectedIndexChanged += new System.EventHandler(this.Cmb_Colloca_SelectedIndexChanged);
            this.Cmb_Colloca.Click += new System.EventHandler(this.Cmb_Colloca_Click);
            // 
            // Lbl_Colloca
            // 
            this.Lbl_Colloca.AutoSize = true;
            this.Lbl_Colloca.Location = new System.Drawing.Point(782, 55);
            this.Lbl_Colloca.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Colloca.Name = "Lbl_Colloca";
            this.Lbl_Colloca.Size = new System.Drawing.Size(56, 13);
            this.Lbl_Colloca.TabIndex = 41;
            this.Lbl_Colloca.Text = "Colloca in:";
            this.toolTip1.SetToolTip(this.Lbl_Colloca, "Consente la configurazione della posizione in cui inserire l'informazione");
            // 
            // Chk_Includi_Tutte_Le_Categorie
            // 
            this.Chk_Includi_Tutte_Le_Categorie.AutoSize = true;
            this.Chk_Includi_Tutte_Le_Categorie.Location = new System.Drawing.Point(419, 23);
            this.Chk_Includi_Tutte_Le_Categorie.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Includi_Tutte_Le_Categorie.Name = "Chk_Includi_Tutte_Le_Categorie";
            this.Chk_Includi_Tutte_Le_Categorie.Size = new System.Drawing.Size(302, 17);
            this.Chk_Includi_Tutte_Le_Categorie.TabIndex = 6;
            this.Chk_Includi_Tutte_Le_Categorie.Text = "Include anche tutte le Categorie non utilizzate nel computo";
            this.toolTip1.SetToolTip(this.Chk_Includi_Tutte_Le_Categorie, "Include tutte le SuperCategorie, Categorie e SubCategorie nel computo generato, anche quelle non coinvolte nella selezione");
            this.Chk_Includi_Tutte_Le_Categorie.UseVisualStyleBackColor = true;
            this.Chk_Includi_Tutte_Le_Categorie.Click += new System.EventHandler(this.Chk_Includi_Tutte_Le_Categorie_Click);
            // 
            // rb_None
            // 
            this.rb_None.AutoSize = true;
            this.rb_None.Checked = true;
            this.rb_None.Location = new System.Drawing.Point(24, 53);
            this.rb_None.Margin = new System.Windows.Forms.Padding(4);
            this.rb_None.Name = "rb_None";
            this.rb_None.Size = new System.Drawing.Size(100, 17);
            this.rb_None.TabIndex = 8;
            this.rb_None.TabStop = true;
            this.rb_None.Text = "Nessun prefisso";
            this.toolTip1.SetToolTip(this.rb_None, " Genera il computo e nelle SuperCategorie non include alcun prefisso");
            this.rb_None.UseVisualStyleBackColor = true;
            this.rb_None.CheckedChanged += new System.EventHandler(this.rbNone_CheckedChanged);
            // 
            // rb_Solo_Fase
            // 
            this.rb_Solo_Fase.AutoSize = true;
            this.rb_Solo_Fase.Location = new System.Drawing.Point(655, 53);
            this.rb_Solo_Fase.Margin = new System.Windows.Forms.Padding(4);
            this.rb_Solo_Fase.Name = "rb_Solo_Fase";
            this.rb_Solo_Fase.Size = new System.Drawing.Size(48, 17);
            this.rb_Solo_Fase.TabIndex = 12;
            this.rb_Solo_Fase.Text = "Fase";
            this.toolTip1.SetToolTip(this.rb_Solo_Fase, " Genera il computo e nelle SuperCategorie include nel loro prefisso la Fase ");
            this.rb_Solo_Fase.UseVisualStyleBackColor = true;
            this.rb_Solo_Fase.CheckedChanged += new System.EventHandler(this.rbSF_CheckedChanged);
            // 
            // rb_Solo_Livello
            // 
            this.rb_Solo_Livello.AutoSize = true;
            this.rb_Solo_Livello.Location = new System.Drawing.Point(557, 53);
            this.rb_Solo_Livello.Margin = new System.Windows.Forms.Padding(4);
            this.rb_Solo_Livello.Name = "rb_Solo_Livello";
            this.rb_Solo_Livello.Size = new System.Drawing.Size(55, 17);
            this.rb_Solo_Livello.TabIndex = 11;
            this.rb_Solo_Livello.Text = "Livello";
            this.toolTip1.SetToolTip(this.rb_Solo_Livello, " Genera il computo e nelle SuperCategorie include nel loro prefisso il Livello ");
            this.rb_Solo_Livello.UseVisualStyleBackColor = true;
            this.rb_Solo_Livello.CheckedChanged += new System.EventHandler(this.rbSL_CheckedChanged);
            // 
            // rb_Fase_Livello
            // 
            this.rb_Fase_Livello.AutoSize = true;
            this.rb_Fase_Livello.Location = new System.Drawing.Point(417, 53);
            this.rb_Fase_Livello.Margin = new System.Windows.Forms.Padding(4);
            this.rb_Fase_Livello.Name = "rb_Fase_Livello";
            this.rb_Fase_Livello.Size = new System.Drawing.Size(87, 17);
            this.rb_Fase_Livello.TabIndex = 10;
            this.rb_Fase_Livello.Text = "Fase - Livello";
            this.toolTip1.SetToolTip(this.rb_Fase_Livello, " Genera il computo e nelle SuperCategorie include nel loro prefisso la Fase ed il Livello ");
            this.rb_Fase_Livello.UseVisualStyleBackColor = true;
            this.rb_Fase_Livello.CheckedChanged += new System.EventHandler(this.rbFL_CheckedChanged);
            // 
            // rb_Livello_Fase
            // 
            this.rb_Livello_Fase.AutoSize = true;
            this.rb_Livello_Fase.Location = new System.Drawing.Point(277, 52);
            this.rb_Livello_Fase.Margin = new System.Windows.Forms.Padding(4);
            this.rb_Livello_Fase.Name = "rb_Livello_Fase";
            this.rb_Livello_Fase.Size = new System.Drawing.Size(87, 17);
            this.rb_Livello_Fase.TabIndex = 9;
            this.rb_Livello_Fase.Text = "Livello - Fase";
            this.toolTip1.SetToolTip(this.rb_Livello_Fase, "Genera il computo e nelle SuperCategorie include nel loro prefisso il Livello e la Fase ");
            this.rb_Livello_Fase.UseVisualStyleBackColor = true;
            this.rb_Livello_Fase.CheckedChanged += new System.EventHandler(this.rbLF_CheckedChanged);
            // 
            // Chk_Gestione_Categorie
            // 
            this.Chk_Gestione_Categorie.AutoSize = true;
            this.Chk_Gestione_Categorie.Checked = true;
            this.Chk_Gestione_Categorie.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_Gestione_Categorie.Location = new System.Drawing.Point(15, 23);
            this.Chk_Gestione_Categorie.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Gestione_Categorie.Name = "Chk_Gestione_Categorie";
            this.Chk_Gestione_Categorie.Size = new System.Drawing.Size(290, 17);
            this.Chk_Gestione_Categorie.TabIndex = 5;
            this.Chk_Gestione_Categorie.Text = "Includi la gestione delle Categorie nel computo generato";
            this.toolTip1.SetToolTip(this.Chk_Gestione_Categorie, "Attiva la gestione delle SuperCategorie delle Categorie e SubCategorie nel computo generato");
            this.Chk_Gestione_Categorie.UseVisualStyleBackColor = true;
            this.Chk_Gestione_Categorie.CheckedChanged += new System.EventHandler(this.Chk_Gestione_Categorie_CheckedChanged);
            // 
            // Btn_Prosegui
            // 
            this.Btn_Prosegui.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Prosegui.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_Prosegui.Location = new System.Drawing.Point(1053, 355);
            this.Btn_Prosegui.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Prosegui.Name = "Btn_Prosegui";
            this.Btn_Prosegui.Size = new System.Drawing.Size(100, 38);
            this.Btn_Prosegui.TabIndex = 0;
            this.Btn_Prosegui.Text = "&Prosegui";
            this.toolTip1.SetToolTip(this.Btn_Prosegui, " Prosegue nella computazione della selezione attiva ");
            this.Btn_Prosegui.Click += new System.EventHandler(this.btnDCF_Click);
            this.Btn_Prosegui.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Btn_Prosegui_MouseDown);
            // 
            // Btn_Esci
            // 
            this.Btn_Esci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Esci.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Esci.Location = new System.Drawing.Point(16, 356);
            this.Btn_Esci.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Esci.Name = "Btn_Esci";
            this.Btn_Esci.Size = new System.Drawing.Size(52, 38);
            this.Btn_Esci.TabIndex = 31;
            this.Btn_Esci.Text = "Esci";
            this.toolTip1.SetToolTip(this.Btn_Esci, " Annulla la computazione della selezione attiva ");
            this.Btn_Esci.Click += new System.EventHandler(this.btnChiudi_Click);
            // 
            // rB_Sostituisci
            // 
            this.rB_Sostituisci.Checked = true;
            this.rB_Sostituisci.Enabled = false;
            this.rB_Sostituisci.Location = new System.Drawing.Point(29, 79);
            this.rB_Sostituisci.Margin = new System.Windows.Forms.Padding(4);
            this.rB_Sostituisci.Name = "rB_Sostituisci";
            this.rB_Sostituisci.Size = new System.Drawing.Size(811, 25);
            this.rB_Sostituisci.TabIndex = 2;
            this.rB_Sostituisci.TabStop = true;
            this.rB_Sostituisci.Text = "Sostituzione totale della precedente esportazione";
            this.toolTip1.SetToolTip(this.rB_Sostituisci, " Genera un nuovo computo e sovrascrive in modo definitivo eventuali computi generati in precedenza e l'intero loro contenuto ");
            this.rB_Sostituisci.CheckedChanged += new System.EventHandler(this.rBSostituisci_CheckedChanged);
            // 
            // Chk_Prefisso_Fasi
            // 
            this.Chk_Prefisso_Fasi.AutoSize = true;
            this.Chk_Prefisso_Fasi.Enabled = false;
            this.Chk_Prefisso_Fasi.Location = new System.Drawing.Point(787, 23);
            this.Chk_Prefisso_Fasi.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Prefisso_Fasi.Name = "Chk_Prefisso_Fasi";
            this.Chk_Prefisso_Fasi.Size = new System.Drawing.Size(259, 17);
            this.Chk_Prefisso_Fasi.TabIndex = 7;
            this.Chk_Prefisso_Fasi.Text = "Esclude il prefisso 'Demolito' o 'Costruito' nelle fasi";
            this.toolTip1.SetToolTip(this.Chk_Prefisso_Fasi, " Attivando questa opzione in presenza di fasi sarà escluso il prefisso 'Fase: Demolito (nomefase)' oppure 'Fase: Costruito' (nomefase) ");
            this.Chk_Prefisso_Fasi.UseVisualStyleBackColor = true;
            this.Chk_Prefisso_Fasi.Click += new System.EventHandler(this.Chk_Prefisso_Fasi_Click);
            // 
            // Chk_Escludi_Nessuna
            // 
            this.Chk_Escludi_Nessuna.AutoSize = true;
            this.Chk_Escludi_Nessuna.Location = new System.Drawing.Point(908, 86);
            this.Chk_Escludi_Nessuna.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Escludi_Nessuna.Name = "Chk_Escludi_Nessuna";
            this.Chk_Escludi_Nessuna.Size = new System.Drawing.Size(157, 17);
            this.Chk_Escludi_Nessuna.TabIndex = 16;
            this.Chk_Escludi_Nessuna.Text = "Esclude il termine 'Nessuna'";
            this.toolTip1.SetToolTip(this.Chk_Escludi_Nessuna, " Attivando questa opzione in presenza di SuperCategorie, Categorie o SubCategorie con il termine 'Nessuna' tale termine sarà escluso ");
            this.Chk_Escludi_Nessuna.UseVisualStyleBackColor = true;
            this.Chk_Escludi_Nessuna.Click += new System.EventHandler(this.Chk_Escludi_Nessuna_Click);
            // 
            // lB_Aggiorna
            // 
            this.lB_Aggiorna.AutoSize = true;
            this.lB_Aggiorna.Location = new System.Drawing.Point(59, 58);
            this.lB_Aggiorna.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lB_Aggiorna.Name = "lB_Aggiorna";
            this.lB_Aggiorna.Size = new System.Drawing.Size(49, 13);
            this.lB_Aggiorna.TabIndex = 63;
            this.lB_Aggiorna.Text = "Aggiorna";
            this.toolTip1.SetToolTip(this.lB_Aggiorna, "Aggiorna");
            // 
            // rB_Aggiorna
            // 
            this.rB_Aggiorna.Enabled = false;
            this.rB_Aggiorna.Location = new System.Drawing.Point(29, 34);
            this.rB_Aggiorna.Margin = new System.Windows.Forms.Padding(4);
            this.rB_Aggiorna.Name = "rB_Aggiorna";
            this.rB_Aggiorna.Size = new System.Drawing.Size(808, 25);
            this.rB_Aggiorna.TabIndex = 1;
            this.rB_Aggiorna.Text = "Aggiorna";
            this.toolTip1.SetToolTip(this.rB_Aggiorna, "Aggiorna");
            this.rB_Aggiorna.CheckedChanged += new System.EventHandler(this.rBAggiorna_CheckedChanged);
            // 
            // Check_Revit_Find
            // 
            this.Check_Revit_Find.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Check_Revit_Find.AutoSize = true;
            this.Check_Revit_Find.Location = new System.Drawing.Point(74, 357);
            this.Check_Revit_Find.Margin = new System.Windows.Forms.Padding(4);
            this.Check_Revit_Find.Name = "Check_Revit_Find";
            this.Check_Revit_Find.Size = new System.Drawing.Size(276, 17);
            this.Check_Revit_Find.TabIndex = 34;
            this.Check_Revit_Find.Text = "REVIT FIND - Evidenzia in Revit le entità selezionate";
            this.toolTip1.SetToolTip(this.Check_Revit_Find, resources.GetString("Check_Revit_Find.ToolTip"));
            this.Check_Revit_Find.UseVisualStyleBackColor = true;
            this.Check_Revit_Find.CheckedChanged += new System.EventHandler(this.Check_Revit_Find_CheckedChanged);
            // 
            // Cmb_Numero_Backup_Office
            // 
            this.Cmb_Numero_Backup_Office.FormattingEnabled = true;
            this.Cmb_Numero_Backup_Office.ItemHeight = 13;
            this.Cmb_Numero_Backup_Office.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.Cmb_Numero_Backup_Office.Location = new System.Drawing.Point(1061, 21);
            this.Cmb_Numero_Backup_Office.Margin = new System.Windows.Forms.Padding(4);
            this.Cmb_Numero_Backup_Office.Name = "Cmb_Numero_Backup_Office";
            this.Cmb_Numero_Backup_Office.Size = new System.Drawing.Size(68, 21);
            this.Cmb_Numero_Backup_Office.TabIndex = 23;
            this.Cmb_Numero_Backup_Office.Text = "1";
            this.toolTip1.SetToolTip(this.Cmb_Numero_Backup_Office, "Numero massimo di copie di backup del file DCF generato (in ordine cronologico)");
            // 
            // Btn_File_Generato_Office
            // 
            this.Btn_File_Generato_Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_File_Generato_Office.Location = new System.Drawing.Point(1093, 54);
            this.Btn_File_Generato_Office.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_File_Generato_Office.Name = "Btn_File_Generato_Office";
            this.Btn_File_Generato_Office.Size = new System.Drawing.Size(32, 17);
            this.Btn_File_Generato_Office.TabIndex = 25;
            this.Btn_File_Generato_Office.Text = "•••";
            this.toolTip1.SetToolTip(this.Btn_File_Generato_Office, "Consente la selezione del percorso e del nome del file DCF generato");
            this.Btn_File_Generato_Office.Click += new System.EventHandler(this.Btn_File_Generato_Office_Click);
            // 
            // Txt_File_Generato_Office
            // 
            this.Txt_File_Generato_Office.Location = new System.Drawing.Point(339, 53);
            this.Txt_File_Generato_Office.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_File_Generato_Office.Name = "Txt_File_Generato_Office";
            this.Txt_File_Generato_Office.ReadOnly = true;
            this.Txt_File_Generato_Office.Size = new System.Drawing.Size(790, 20);
            this.Txt_File_Generato_Office.TabIndex = 24;
            this.toolTip1.SetToolTip(this.Txt_File_Generato_Office, "Percorso e nome del file DCF generato");
            // 
            // Lbl_File_Generato_Office
            // 
            this.Lbl_File_Generato_Office.AutoSize = true;
            this.Lbl_File_Generato_Office.Location = new System.Drawing.Point(21, 56);
            this.Lbl_File_Generato_Office.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_File_Generato_Office.Name = "Lbl_File_Generato_Office";
            this.Lbl_File_Generato_Office.Size = new System.Drawing.Size(168, 13);
            this.Lbl_File_Generato_Office.TabIndex = 40;
            this.Lbl_File_Generato_Office.Text = "Percorso e nome del file generato:";
            this.toolTip1.SetToolTip(this.Lbl_File_Generato_Office, "Percorso e nome del file DCF generato");
            // 
            // Lbl_Numero_Backup_Office
            // 
            this.Lbl_Numero_Backup_Office.AutoSize = true;
            this.Lbl_Numero_Backup_Office.Location = new System.Drawing.Point(662, 25);
            this.Lbl_Numero_Backup_Office.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Numero_Backup_Office.Name = "Lbl_Numero_Backup_Office";
            this.Lbl_Numero_Backup_Office.Size = new System.Drawing.Size(215, 13);
            this.Lbl_Numero_Backup_Office.TabIndex = 43;
            this.Lbl_Numero_Backup_Office.Text = "Numero massimo di backup del file generato";
            this.toolTip1.SetToolTip(this.Lbl_Numero_Backup_Office, "Numero massimo di copie di backup del file DCF generato (in ordine cronologico)");
            // 
            // Chk_Estesa
            // 
            this.Chk_Estesa.AutoSize = true;
            this.Chk_Estesa.Location = new System.Drawing.Point(547, 24);
            this.Chk_Estesa.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Estesa.Name = "Chk_Estesa";
            this.Chk_Estesa.Size = new System.Drawing.Size(58, 17);
            this.Chk_Estesa.TabIndex = 45;
            this.Chk_Estesa.Text = "Estesa";
            this.toolTip1.SetToolTip(this.Chk_Estesa, " Attivando questa opzione saranno incluse nel computo generato anche le descrizioni estese ");
            this.Chk_Estesa.UseVisualStyleBackColor = true;
            // 
            // Chk_Breve
            // 
            this.Chk_Breve.AutoSize = true;
            this.Chk_Breve.Location = new System.Drawing.Point(442, 23);
            this.Chk_Breve.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Breve.Name = "Chk_Breve";
            this.Chk_Breve.Size = new System.Drawing.Size(54, 17);
            this.Chk_Breve.TabIndex = 44;
            this.Chk_Breve.Text = "Breve";
            this.toolTip1.SetToolTip(this.Chk_Breve, " Attivando questa opzione saranno incluse nel computo generato anche le descrizioni brevi ");
            this.Chk_Breve.UseVisualStyleBackColor = true;
            // 
            // CmbArticoli
            // 
            this.CmbArticoli.FormattingEnabled = true;
            this.CmbArticoli.ItemHeight = 13;
            this.CmbArticoli.Items.AddRange(new object[] {
            "",
            "0",
            "00",
            "000",
            "0000",
            "00000",
            "000000"});
            this.CmbArticoli.Location = new System.Drawing.Point(998, 84);
            this.CmbArticoli.Margin = new System.Windows.Forms.Padding(4);
            this.CmbArticoli.Name = "CmbArticoli";
            this.CmbArticoli.Size = new System.Drawing.Size(84, 21);
            this.CmbArticoli.TabIndex = 75;
            this.toolTip1.SetToolTip(this.CmbArticoli, "Consente la configurazione della quantità di interi da gestire nella numerazione progressiva degli articoli");
            this.CmbArticoli.Visible = false;
            // 
            // LblArticoli
            // 
            this.LblArticoli.AutoSize = true;
            this.LblArticoli.Location = new System.Drawing.Point(842, 88);
            this.LblArticoli.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblArticoli.Name = "LblArticoli";
            this.LblArticoli.Size = new System.Drawing.Size(120, 13);
            this.LblArticoli.TabIndex = 76;
            this.LblArticoli.Text = "Interi progressivo articoli";
            this.toolTip1.SetToolTip(this.LblArticoli, "Aggiorna");
            this.LblArticoli.Visible = false;
            // 
            // Chk_Valorizza
            // 
            this.Chk_Valorizza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_Valorizza.AutoSize = true;
            this.Chk_Valorizza.Checked = true;
            this.Chk_Valorizza.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_Valorizza.Location = new System.Drawing.Point(968, 367);
            this.Chk_Valorizza.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Valorizza.Name = "Chk_Valorizza";
            this.Chk_Valorizza.Size = new System.Drawing.Size(68, 17);
            this.Chk_Valorizza.TabIndex = 36;
            this.Chk_Valorizza.Text = "Valorizza";
            this.toolTip1.SetToolTip(this.Chk_Valorizza, "La disattivazione di questa opzione fa in modo che\r\nil computo generato non contenga alcun importo.\r\nEsso sarà quantificato ma non valorizzato. (Totale = 0 €uro)");
            this.Chk_Valorizza.UseVisualStyleBackColor = true;
            this.Chk_Valorizza.CheckedChanged += new System.EventHandler(this.ChkImporti_CheckedChanged);
            // 
            // LblPrezzo
            // 
            this.LblPrezzo.AutoSize = true;
            this.LblPrezzo.Location = new System.Drawing.Point(842, 112);
            this.LblPrezzo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblPrezzo.Name = "LblPrezzo";
            this.LblPrezzo.Size = new System.Drawing.Size(100, 13);
            this.LblPrezzo.TabIndex = 81;
            this.LblPrezzo.Text = "Prezzo nel computo";
            this.toolTip1.SetToolTip(this.LblPrezzo, "Aggiorna");
            this.LblPrezzo.Visible = false;
            // 
            // CmbPrezzo
            // 
            this.CmbPrezzo.FormattingEnabled = true;
            this.CmbPrezzo.ItemHeight = 13;
            this.CmbPrezzo.Items.AddRange(new object[] {
            "Prezzo 1",
            "Prezzo 2",
            "Prezzo 3",
            "Prezzo 4",
            "Prezzo 5"});
            this.CmbPrezzo.Location = new System.Drawing.Point(998, 108);
            this.CmbPrezzo.Margin = new System.Windows.Forms.Padding(4);
            this.CmbPrezzo.Name = "CmbPrezzo";
            this.CmbPrezzo.Size = new System.Drawing.Size(84, 21);
            this.CmbPrezzo.TabIndex = 80;
            this.toolTip1.SetToolTip(this.CmbPrezzo, "Consente la configurazione del prezzo da adottare nel computo generato ");
            this.CmbPrezzo.Visible = false;
            // 
            // Check_Gestione_Selezioni
            // 
            this.Check_Gestione_Selezioni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Check_Gestione_Selezioni.AutoSize = true;
            this.Check_Gestione_Selezioni.Enabled = false;
            this.Check_Gestione_Selezioni.Location = new System.Drawing.Point(74, 379);
            this.Check_Gestione_Selezioni.Margin = new System.Windows.Forms.Padding(4);
            this.Check_Gestione_Selezioni.Name = "Check_Gestione_Selezioni";
            this.Check_Gestione_Selezioni.Size = new System.Drawing.Size(306, 17);
            this.Check_Gestione_Selezioni.TabIndex = 35;
            this.Check_Gestione_Selezioni.Text = "Archivia ID misure su RigoSingolo in filtri Revit riselezionabili";
            this.toolTip1.SetToolTip(this.Check_Gestione_Selezioni, resources.GetString("Check_Gestione_Selezioni.ToolTip"));
            this.Check_Gestione_Selezioni.UseVisualStyleBackColor = true;
            this.Check_Gestione_Selezioni.CheckedChanged += new System.EventHandler(this.Check_Gestione_Selezioni_CheckedChanged);
            // 
            // Chk_Estesa_888SP
            // 
            this.Chk_Estesa_888SP.AutoSize = true;
            this.Chk_Estesa_888SP.Location = new System.Drawing.Point(547, 24);
            this.Chk_Estesa_888SP.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Estesa_888SP.Name = "Chk_Estesa_888SP";
            this.Chk_Estesa_888SP.Size = new System.Drawing.Size(58, 17);
            this.Chk_Estesa_888SP.TabIndex = 23;
            this.Chk_Estesa_888SP.Text = "Estesa";
            this.toolTip1.SetToolTip(this.Chk_Estesa_888SP, " Attivando questa opzione saranno incluse nel computo generato anche le descrizioni estese ");
            this.Chk_Estesa_888SP.UseVisualStyleBackColor = true;
            // 
            // Chk_Breve_888SP
            // 
            this.Chk_Breve_888SP.AutoSize = true;
            this.Chk_Breve_888SP.Location = new System.Drawing.Point(442, 23);
            this.Chk_Breve_888SP.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Breve_888SP.Name = "Chk_Breve_888SP";
            this.Chk_Breve_888SP.Size = new System.Drawing.Size(54, 17);
            this.Chk_Breve_888SP.TabIndex = 22;
            this.Chk_Breve_888SP.Text = "Breve";
            this.toolTip1.SetToolTip(this.Chk_Breve_888SP, " Attivando questa opzione saranno incluse nel computo generato anche le descrizioni brevi ");
            this.Chk_Breve_888SP.UseVisualStyleBackColor = true;
            // 
            // Chk_Locali_di_Pertinenza
            // 
            this.Chk_Locali_di_Pertinenza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_Locali_di_Pertinenza.AutoSize = true;
            this.Chk_Locali_di_Pertinenza.Enabled = false;
            this.Chk_Locali_di_Pertinenza.Location = new System.Drawing.Point(473, 379);
            this.Chk_Locali_di_Pertinenza.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_Locali_di_Pertinenza.Name = "Chk_Locali_di_Pertinenza";
            this.Chk_Locali_di_Pertinenza.Size = new System.Drawing.Size(344, 17);
            this.Chk_Locali_di_Pertinenza.TabIndex = 83;
            this.Chk_Locali_di_Pertinenza.Text = "Includi nelle descrizioni di 'Porte' e 'Finestre' i locali ad essi pertinenti";
            this.toolTip1.SetToolTip(this.Chk_Locali_di_Pertinenza, resources.GetString("Chk_Locali_di_Pertinenza.ToolTip"));
            this.Chk_Locali_di_Pertinenza.UseVisualStyleBackColor = true;
            this.Chk_Locali_di_Pertinenza.Visible = false;
            // 
            // ChkIFC
            // 
            this.ChkIFC.AutoSize = true;
            this.ChkIFC.Location = new System.Drawing.Point(846, 44);
            this.ChkIFC.Margin = new System.Windows.Forms.Padding(4);
            this.ChkIFC.Name = "ChkIFC";
            this.ChkIFC.Size = new System.Drawing.Size(164, 17);
            this.ChkIFC.TabIndex = 3;
            this.ChkIFC.Text = "Includi Guid IFC (se presenti) ";
            this.ChkIFC.UseVisualStyleBackColor = true;
            this.ChkIFC.CheckedChanged += new System.EventHandler(this.ChkIFC_CheckedChanged);
            // 
            // Btn_Ordinamento
            // 
            this.Btn_Ordinamento.Location = new System.Drawing.Point(846, 10);
            this.Btn_Ordinamento.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Ordinamento.Name = "Btn_Ordinamento";
            this.Btn_Ordinamento.Size = new System.Drawing.Size(147, 28);
            this.Btn_Ordinamento.TabIndex = 4;
            this.Btn_Ordinamento.Text = "Ordinamento CME";
            this.Btn_Ordinamento.Click += new System.EventHandler(this.Btn_Ordinamento_Click);
            // 
            // Chk_File_Word
            // 
            this.Chk_File_Word.AutoSize = true;
            this.Chk_File_Word.Location = new System.Drawing.Point(125, 25);
            this.Chk_File_Word.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_File_Word.Name = "Chk_File_Word";
            this.Chk_File_Word.Size = new System.Drawing.Size(89, 17);
            this.Chk_File_Word.TabIndex = 21;
            this.Chk_File_Word.Text = "File MS Word";
            this.Chk_File_Word.UseVisualStyleBackColor = true;
            this.Chk_File_Word.CheckedChanged += new System.EventHandler(this.Chk_File_Word_CheckedChanged);
            // 
            // Chk_File_Excel
            // 
            this.Chk_File_Excel.AutoSize = true;
            this.Chk_File_Excel.Checked = true;
            this.Chk_File_Excel.Location = new System.Drawing.Point(24, 25);
            this.Chk_File_Excel.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_File_Excel.Name = "Chk_File_Excel";
            this.Chk_File_Excel.Size = new System.Drawing.Size(89, 17);
            this.Chk_File_Excel.TabIndex = 20;
            this.Chk_File_Excel.TabStop = true;
            this.Chk_File_Excel.Text = "File MS Excel";
            this.Chk_File_Excel.UseVisualStyleBackColor = true;
            this.Chk_File_Excel.CheckedChanged += new System.EventHandler(this.Chk_File_Excel_CheckedChanged);
            // 
            // Chk_WBS
            // 
            this.Chk_WBS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_WBS.AutoSize = true;
            this.Chk_WBS.Location = new System.Drawing.Point(672, 367);
            this.Chk_WBS.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_WBS.Name = "Chk_WBS";
            this.Chk_WBS.Size = new System.Drawing.Size(187, 17);
            this.Chk_WBS.TabIndex = 37;
            this.Chk_WBS.Text = "Includi la struttura WBS multilivello";
            this.Chk_WBS.UseVisualStyleBackColor = true;
            this.Chk_WBS.CheckedChanged += new System.EventHandler(this.ChkWBS_CheckedChanged);
            // 
            // lB_Sostituisci
            // 
            this.lB_Sostituisci.AutoSize = true;
            this.lB_Sostituisci.Location = new System.Drawing.Point(59, 103);
            this.lB_Sostituisci.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lB_Sostituisci.Name = "lB_Sostituisci";
            this.lB_Sostituisci.Size = new System.Drawing.Size(54, 13);
            this.lB_Sostituisci.TabIndex = 64;
            this.lB_Sostituisci.Text = "Sostituisci";
            // 
            // SalvaFileDcf
            // 
            this.SalvaFileDcf.AddExtension = false;
            this.SalvaFileDcf.CreatePrompt = true;
            this.SalvaFileDcf.DefaultExt = "Dcf";
            this.SalvaFileDcf.Filter = "Document Computation Format (*.dcf)|*.dcf";
            this.SalvaFileDcf.Title = "Selezionare il file DCF da generare";
            // 
            // Gruppo_Computo_Generato
            // 
            this.Gruppo_Computo_Generato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Gruppo_Computo_Generato.Controls.Add(this.Chk_File_XML);
            this.Gruppo_Computo_Generato.Controls.Add(this.Chk_File_XPWE);
            this.Gruppo_Computo_Generato.Controls.Add(this.Chk_File_DCF);
            this.Gruppo_Computo_Generato.Controls.Add(this.Cmb_Numero_Backup);
            this.Gruppo_Computo_Generato.Controls.Add(this.Btn_File_Generato);
            this.Gruppo_Computo_Generato.Controls.Add(this.Txt_File_Generato);
            this.Gruppo_Computo_Generato.Controls.Add(this.Lbl_File_Generato);
            this.Gruppo_Computo_Generato.Controls.Add(this.Lbl_Numero_Backup);
            this.Gruppo_Computo_Generato.Location = new System.Drawing.Point(16, 245);
            this.Gruppo_Computo_Generato.Margin = new System.Windows.Forms.Padding(4);
            this.Gruppo_Computo_Generato.Name = "Gruppo_Computo_Generato";
            this.Gruppo_Computo_Generato.Padding = new System.Windows.Forms.Padding(4);
            this.Gruppo_Computo_Generato.Size = new System.Drawing.Size(1137, 86);
            this.Gruppo_Computo_Generato.TabIndex = 62;
            this.Gruppo_Computo_Generato.TabStop = false;
            this.Gruppo_Computo_Generato.Text = "Configurazione del file di computo generato";
            // 
            // Gruppo_Computo_Generato_Office
            // 
            this.Gruppo_Computo_Generato_Office.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Gruppo_Computo_Generato_Office.Controls.Add(this.Chk_Estesa);
            this.Gruppo_Computo_Generato_Office.Controls.Add(this.Chk_Breve);
            this.Gruppo_Computo_Generato_Office.Controls.Add(this.Chk_File_Word);
            this.Gruppo_Computo_Generato_Office.Controls.Add(this.Chk_File_Excel);
            this.Gruppo_Computo_Generato_Office.Controls.Add(this.Cmb_Numero_Backup_Office);
            this.Gruppo_Computo_Generato_Office.Controls.Add(this.Btn_File_Generato_Office);
            this.Gruppo_Computo_Generato_Office.Controls.Add(this.Txt_File_Generato_Office);
            this.Gruppo_Computo_Generato_Office.Controls.Add(this.Lbl_File_Generato_Office);
            this.Gruppo_Computo_Generato_Office.Controls.Add(this.Lbl_Numero_Backup_Office);
            this.Gruppo_Computo_Generato_Office.Location = new System.Drawing.Point(15, 245);
            this.Gruppo_Computo_Generato_Office.Margin = new System.Windows.Forms.Padding(4);
            this.Gruppo_Computo_Generato_Office.Name = "Gruppo_Computo_Generato_Office";
            this.Gruppo_Computo_Generato_Office.Padding = new System.Windows.Forms.Padding(4);
            this.Gruppo_Computo_Generato_Office.Size = new System.Drawing.Size(1137, 86);
            this.Gruppo_Computo_Generato_Office.TabIndex = 71;
            this.Gruppo_Computo_Generato_Office.TabStop = false;
            this.Gruppo_Computo_Generato_Office.Text = "Configurazione del file di computo generato";
            this.Gruppo_Computo_Generato_Office.Visible = false;
            // 
            // Gruppo_Fasi_E_Livelli
            // 
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.Chk_Sub_Categorie_Da_Parametro_Piano);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.Chk_Categorie_Da_Parametro_Edificio);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.Cmb_Colloca);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.Lbl_Colloca);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.Chk_Includi_Tutte_Le_Categorie);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.rb_None);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.rb_Solo_Fase);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.rb_Solo_Livello);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.rb_Fase_Livello);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.rb_Livello_Fase);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.Chk_Gestione_Categorie);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.Chk_Escludi_Nessuna);
            this.Gruppo_Fasi_E_Livelli.Controls.Add(this.Chk_Prefisso_Fasi);
            this.Gruppo_Fasi_E_Livelli.Location = new System.Drawing.Point(16, 125);
            this.Gruppo_Fasi_E_Livelli.Margin = new System.Windows.Forms.Padding(4);
            this.Gruppo_Fasi_E_Livelli.Name = "Gruppo_Fasi_E_Livelli";
            this.Gruppo_Fasi_E_Livelli.Padding = new System.Windows.Forms.Padding(4);
            this.Gruppo_Fasi_E_Livelli.Size = new System.Drawing.Size(1137, 112);
            this.Gruppo_Fasi_E_Livelli.TabIndex = 60;
            this.Gruppo_Fasi_E_Livelli.TabStop = false;
            this.Gruppo_Fasi_E_Livelli.Text = "Selezionare l'ordine di esportazione desiderato (Prefisso opzionale nella gestione delle Categorie)";
            // 
            // Lbl_Info_01
            // 
            this.Lbl_Info_01.AutoSize = true;
            this.Lbl_Info_01.Location = new System.Drawing.Point(16, 14);
            this.Lbl_Info_01.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Info_01.Name = "Lbl_Info_01";
            this.Lbl_Info_01.Size = new System.Drawing.Size(244, 13);
            this.Lbl_Info_01.TabIndex = 59;
            this.Lbl_Info_01.Text = "Selezionare la modalità di esportazione desiderata:";
            // 
            // ChkArticoli
            // 
            this.ChkArticoli.AutoSize = true;
            this.ChkArticoli.Location = new System.Drawing.Point(846, 63);
            this.ChkArticoli.Margin = new System.Windows.Forms.Padding(4);
            this.ChkArticoli.Name = "ChkArticoli";
            this.ChkArticoli.Size = new System.Drawing.Size(151, 17);
            this.ChkArticoli.TabIndex = 77;
            this.ChkArticoli.Text = "Includi articoli nel computo";
            this.ChkArticoli.UseVisualStyleBackColor = true;
            this.ChkArticoli.CheckedChanged += new System.EventHandler(this.ChkArticoli_CheckedChanged);
            // 
            // Btn_Sincronizzazioni
            // 
            this.Btn_Sincronizzazioni.Location = new System.Drawing.Point(1006, 10);
            this.Btn_Sincronizzazioni.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Sincronizzazioni.Name = "Btn_Sincronizzazioni";
            this.Btn_Sincronizzazioni.Size = new System.Drawing.Size(147, 28);
            this.Btn_Sincronizzazioni.TabIndex = 79;
            this.Btn_Sincronizzazioni.Text = "Sincronizzazioni";
            this.Btn_Sincronizzazioni.Visible = false;
            this.Btn_Sincronizzazioni.Click += new System.EventHandler(this.Btn_Capitoli_Click);
            // 
            // Gruppo_Computo_Generato_888SP
            // 
            this.Gruppo_Computo_Generato_888SP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Gruppo_Computo_Generato_888SP.Controls.Add(this.BtnCaricaMastro);
            this.Gruppo_Computo_Generato_888SP.Controls.Add(this.Chk_Estesa_888SP);
            this.Gruppo_Computo_Generato_888SP.Controls.Add(this.Chk_Breve_888SP);
            this.Gruppo_Computo_Generato_888SP.Controls.Add(this.Cmb_Numero_Backup_888SP);
            this.Gruppo_Computo_Generato_888SP.Controls.Add(this.Btn_File_Generato_888SP);
            this.Gruppo_Computo_Generato_888SP.Controls.Add(this.Txt_File_Generato_888SP);
            this.Gruppo_Computo_Generato_888SP.Controls.Add(this.Lbl_File_Generato_888SP);
            this.Gruppo_Computo_Generato_888SP.Controls.Add(this.Lbl_Numero_Backup_888SP);
            this.Gruppo_Computo_Generato_888SP.Location = new System.Drawing.Point(15, 245);
            this.Gruppo_Computo_Generato_888SP.Margin = new System.Windows.Forms.Padding(4);
            this.Gruppo_Computo_Generato_888SP.Name = "Gruppo_Computo_Generato_888SP";
            this.Gruppo_Computo_Generato_888SP.Padding = new System.Windows.Forms.Padding(4);
            this.Gruppo_Computo_Generato_888SP.Size = new System.Drawing.Size(1137, 86);
            this.Gruppo_Computo_Generato_888SP.TabIndex = 82;
            this.Gruppo_Computo_Generato_888SP.TabStop = false;
            this.Gruppo_Computo_Generato_888SP.Text = "Configurazione del file di computo generato";
            this.Gruppo_Computo_Generato_888SP.Visible = false;
            // 
            // Cmb_Numero_Backup_888SP
            // 
            this.Cmb_Numero_Backup_888SP.FormattingEnabled = true;
            this.Cmb_Numero_Backup_888SP.ItemHeight = 13;
            this.Cmb_Numero_Backup_888SP.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.Cmb_Numero_Backup_888SP.Location = new System.Drawing.Point(1061, 21);
            this.Cmb_Numero_Backup_888SP.Margin = new System.Windows.Forms.Padding(4);
            this.Cmb_Numero_Backup_888SP.Name = "Cmb_Numero_Backup_888SP";
            this.Cmb_Numero_Backup_888SP.Size = new System.Drawing.Size(68, 21);
            this.Cmb_Numero_Backup_888SP.TabIndex = 23;
            this.Cmb_Numero_Backup_888SP.Text = "1";
            // 
            // Btn_File_Generato_888SP
            // 
            this.Btn_File_Generato_888SP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_File_Generato_888SP.Location = new System.Drawing.Point(1090, 54);
            this.Btn_File_Generato_888SP.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_File_Generato_888SP.Name = "Btn_File_Generato_888SP";
            this.Btn_File_Generato_888SP.Size = new System.Drawing.Size(35, 17);
            this.Btn_File_Generato_888SP.TabIndex = 26;
            this.Btn_File_Generato_888SP.Text = "•••";
            // 
            // Txt_File_Generato_888SP
            // 
            this.Txt_File_Generato_888SP.Location = new System.Drawing.Point(339, 53);
            this.Txt_File_Generato_888SP.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_File_Generato_888SP.Name = "Txt_File_Generato_888SP";
            this.Txt_File_Generato_888SP.ReadOnly = true;
            this.Txt_File_Generato_888SP.Size = new System.Drawing.Size(790, 20);
            this.Txt_File_Generato_888SP.TabIndex = 25;
            // 
            // Lbl_File_Generato_888SP
            // 
            this.Lbl_File_Generato_888SP.AutoSize = true;
            this.Lbl_File_Generato_888SP.Location = new System.Drawing.Point(21, 56);
            this.Lbl_File_Generato_888SP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_File_Generato_888SP.Name = "Lbl_File_Generato_888SP";
            this.Lbl_File_Generato_888SP.Size = new System.Drawing.Size(168, 13);
            this.Lbl_File_Generato_888SP.TabIndex = 40;
            this.Lbl_File_Generato_888SP.Text = "Percorso e nome del file generato:";
            // 
            // Lbl_Numero_Backup_888SP
            // 
            this.Lbl_Numero_Backup_888SP.AutoSize = true;
            this.Lbl_Numero_Backup_888SP.Location = new System.Drawing.Point(662, 25);
            this.Lbl_Numero_Backup_888SP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Numero_Backup_888SP.Name = "Lbl_Numero_Backup_888SP";
            this.Lbl_Numero_Backup_888SP.Size = new System.Drawing.Size(215, 13);
            this.Lbl_Numero_Backup_888SP.TabIndex = 43;
            this.Lbl_Numero_Backup_888SP.Text = "Numero massimo di backup del file generato";
            // 
            // BtnCaricaMastro
            // 
            this.BtnCaricaMastro.AutoSize = true;
            this.BtnCaricaMastro.Checked = true;
            this.BtnCaricaMastro.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BtnCaricaMastro.Location = new System.Drawing.Point(25, 24);
            this.BtnCaricaMastro.Margin = new System.Windows.Forms.Padding(4);
            this.BtnCaricaMastro.Name = "BtnCaricaMastro";
            this.BtnCaricaMastro.Size = new System.Drawing.Size(317, 17);
            this.BtnCaricaMastro.TabIndex = 46;
            this.BtnCaricaMastro.Text = "A computo generato, se esistente, avvia l'applicazione Mastro";
            this.toolTip1.SetToolTip(this.BtnCaricaMastro, " Attivando questa opzione a computo generato sarà aviata, se esistente, l'applicazione Mastro");
            this.BtnCaricaMastro.UseVisualStyleBackColor = true;
            this.BtnCaricaMastro.Visible = false;
            this.BtnCaricaMastro.CheckedChanged += new System.EventHandler(this.BtnCaricaMastro_CheckedChanged);
            // 
            // Form_Sel_Cmpt
            // 
            this.AcceptButton = this.Btn_Prosegui;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Esci;
            this.ClientSize = new System.Drawing.Size(1178, 430);
            this.Controls.Add(this.Chk_Locali_di_Pertinenza);
            this.Controls.Add(this.Gruppo_Computo_Generato_888SP);
            this.Controls.Add(this.Check_Gestione_Selezioni);
            this.Controls.Add(this.Gruppo_Computo_Generato_Office);
            this.Controls.Add(this.LblPrezzo);
            this.Controls.Add(this.CmbPrezzo);
            this.Controls.Add(this.Chk_Valorizza);
            this.Controls.Add(this.Chk_Filtro_MEP);
            this.Controls.Add(this.Btn_Sincronizzazioni);
            this.Controls.Add(this.ChkArticoli);
            this.Controls.Add(this.LblArticoli);
            this.Controls.Add(this.Gruppo_Computo_Generato);
            this.Controls.Add(this.CmbArticoli);
            this.Controls.Add(this.Btn_Ordinamento);
            this.Controls.Add(this.ChkIFC);
            this.Controls.Add(this.lB_Sostituisci);
            this.Controls.Add(this.lB_Aggiorna);
            this.Controls.Add(this.Gruppo_Fasi_E_Livelli);
            this.Controls.Add(this.Lbl_Info_01);
            this.Controls.Add(this.Btn_Prosegui);
            this.Controls.Add(this.Btn_Esci);
            this.Controls.Add(this.rB_Sostituisci);
            this.Controls.Add(this.rB_Aggiorna);
            this.Controls.Add(this.Chk_WBS);
            this.Controls.Add(this.Check_Revit_Find);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1194, 469);
            this.MinimumSize = new System.Drawing.Size(1194, 469);
            this.Name = "Form_Sel_Cmpt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurare la modalità di esportazione desiderata";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Sel_Cmpt_FormClosing);
            this.Load += new System.EventHandler(this.Form_SelCmpt_Load);
            this.Gruppo_Computo_Generato.ResumeLayout(false);
            this.Gruppo_Computo_Generato.PerformLayout();
            this.Gruppo_Computo_Generato_Office.ResumeLayout(false);
            this.Gruppo_Computo_Generato_Office.PerformLayout();
            this.Gruppo_Fasi_E_Livelli.ResumeLayout(false);
            this.Gruppo_Fasi_E_Livelli.PerformLayout();
            this.Gruppo_Computo_Generato_888SP.ResumeLayout(false);
            this.Gruppo_Computo_Generato_888SP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
