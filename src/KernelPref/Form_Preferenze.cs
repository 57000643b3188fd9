/*
 * Holds the control fields, shared state and startup of a Windows Forms preferences dialog, as one
 * part of the partial class Form_Preferenze. Most fields are controls, named after the tab page
 * they go with, such as Backup, IFC, Blocchi, Vani_Locali, and the nested Istanza and Tipo pages
 * under Tab_MagiCAD_TipoPar. Creating the form first runs the field initializers, which build new
 * RRD and KernelMain.Form_Main objects, and then the constructor calls InitializeComponent. Public
 * string and bool fields are left open for other code to read and set, and the close handler ends
 * the dialog through Form.Close.
 */
using KernelDichiarazioni;
using System;

namespace KernelPref
{
	public partial class Form_Preferenze : System.Windows.Forms.Form
	{
		/// <summary>
		/// Private flag with no initializer, so it is false for every new form until some code
		/// assigns it.
		/// </summary>
		private bool UsoEsclusivo;
		
		/// <summary>
		/// Like every control field here, this has no initializer and stays null until assigned.
		/// The constructor's only step is InitializeComponent, so any code that touches these
		/// fields before that call sees null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button Btn_Associazioni_File;
		private System.Windows.Forms.Label line2;
		private System.Windows.Forms.Label line1;
		private System.Windows.Forms.Button Btn_Salva;
		private System.Windows.Forms.Button Btn_Esci;
		private System.Windows.Forms.TextBox Txt_Decimali;
		private System.Windows.Forms.Label Lbl_Decimali;
		private System.Windows.Forms.CheckBox Chk_Riepilogo;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.OpenFileDialog ApriFile;
		private System.Windows.Forms.Button Btn_Cambio_Lingua;
		private System.Windows.Forms.Button Btn_Colori;
		/// <summary>
		/// Top-level TabControl. The TabPage fields declared below are named after the option
		/// groups whose controls are declared next to them.
		/// </summary>
		private System.Windows.Forms.TabControl Tabulazione;
		private System.Windows.Forms.TabPage Excel;
		private System.Windows.Forms.Button Btn_Listino_Excel;
		private System.Windows.Forms.TextBox Txt_Listino_Excel;
		private System.Windows.Forms.CheckBox Chk_Listino_Excel;
		private System.Windows.Forms.CheckBox Chk_Massimizza_Excel;
		private System.Windows.Forms.CheckBox Chk_Separa_Excel;
		private System.Windows.Forms.TabPage Word;
		private System.Windows.Forms.Button Btn_Listino_Word;
		private System.Windows.Forms.TextBox Txt_Listino_Word;
		private System.Windows.Forms.CheckBox Chk_Listino_Word;
		private System.Windows.Forms.CheckBox Chk_Massimizza_Word;
		private System.Windows.Forms.CheckBox Chk_Separa_Word;
		private System.Windows.Forms.TabPage PriMus;
		private System.Windows.Forms.Button Btn_Listino;
		private System.Windows.Forms.TextBox Txt_Listino;
		private System.Windows.Forms.CheckBox Chk_Listino;
		private System.Windows.Forms.CheckBox Chk_Massimizza;
		private System.Windows.Forms.CheckBox Chk_Separa;
		private System.Windows.Forms.Button Btn_Upg_Ep;
		private System.Windows.Forms.ComboBox CmbOrdinamento;
		private System.Windows.Forms.Label LblOrdinamento;
		private System.Windows.Forms.CheckBox ChkApriNelleAnteprime;
		private System.Windows.Forms.CheckBox ChkApriNeiComputi;
		private System.Windows.Forms.TabPage Etichette;
		private System.Windows.Forms.CheckBox ChkEtichetteMateriali;
		private System.Windows.Forms.CheckBox ChkEtichetteTipi;
		private System.Windows.Forms.TabPage Detrazioni;
		private System.Windows.Forms.TextBox TxtDetrazioniMurature;
		private System.Windows.Forms.Label LblDetrazioniMurature;
		private System.Windows.Forms.CheckBox ChkDetrazioniMurature;
		private System.Windows.Forms.TextBox TxtDetrazioniFinestre;
		private System.Windows.Forms.Label LblDetrazioniFineste;
		private System.Windows.Forms.CheckBox ChkDetrazioniFinestre;
		private System.Windows.Forms.ComboBox CmbPrezzi;
		private System.Windows.Forms.Label LblPrezzi;
		/// <summary>
		/// Backup group: the ComboBox fields Cmb_Qta_Backup and Cmb_Qta_Salvataggi sit beside the
		/// CheckBox fields Chk_AvvisaBackupEseguito and Chk_Salvataggi and their labels.
		/// </summary>
		private System.Windows.Forms.TabPage Backup; 
		private System.Windows.Forms.CheckBox Chk_AvvisaBackupEseguito; 
		private System.Windows.Forms.Label Lbl_Numero_Backup; 
		private System.Windows.Forms.ComboBox Cmb_Qta_Backup; 
		private System.Windows.Forms.CheckBox Chk_Salvataggi; 
		private System.Windows.Forms.Label Lbl_Intervallo_Backup; 
		private System.Windows.Forms.ComboBox Cmb_Qta_Salvataggi; 
		private System.Windows.Forms.Label Lbl_Salvataggi_02; 
		private System.Windows.Forms.Label Lbl_Salvataggi_01; 
		private System.Windows.Forms.Label LblValuta;
		private System.Windows.Forms.TextBox TxtValuta;
		private System.Windows.Forms.CheckBox ChkPriMusInPrimoPiano;
		/// <summary>
		/// SoftwareUpdate group has just one CheckBox and one info Label.
		/// </summary>
		private System.Windows.Forms.TabPage SoftwareUpdate;
		private System.Windows.Forms.CheckBox ChkSoftwareUpdate;
		private System.Windows.Forms.Label LblInfoUpdate;
		private System.Windows.Forms.Button Btn_Utility_RRF;
		/// <summary>
		/// In the IFC group, Txt_Ifc is the only TextBox, and Btn_IFC_Default and Btn_Rileva are
		/// its buttons.
		/// </summary>
		private System.Windows.Forms.TabPage IFC;
		private System.Windows.Forms.TextBox Txt_Ifc;
		private System.Windows.Forms.Label Lbl_IFC_03;
		private System.Windows.Forms.Label Lbl_IFC_02;
		private System.Windows.Forms.Label Lbl_IFC_01;
		private System.Windows.Forms.Button Btn_IFC_Default;
		private System.Windows.Forms.Label Lbl_IFC_04;
		private System.Windows.Forms.Button Btn_Rileva;
		private System.Windows.Forms.ComboBox CmbValuta;
		private System.Windows.Forms.CheckBox Chk_PriMus_DCF;
		private System.Windows.Forms.TabPage PrimoPiano;
		private System.Windows.Forms.CheckBox ChkPrimoPiano;
		private System.Windows.Forms.TabPage MagiCAD;
		private System.Windows.Forms.TabPage Blocchi;
		/// <summary>
		/// Four RadioButton fields cover Layer alone, Nome alone and both orders of Nome and Layer.
		/// If they share one parent container and keep AutoCheck, WinForms lets only one of them be
		/// checked at a time.
		/// </summary>
		private System.Windows.Forms.RadioButton Rb_Blocchi_Layer;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton Rb_Blocchi_Nome_Layer;
		private System.Windows.Forms.RadioButton Rb_Blocchi_Layer_Nome;
		private System.Windows.Forms.RadioButton Rb_Blocchi_Nome;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Nested TabControl. Controls ending in _i are declared after the Istanza page, and those
		/// ending in _t after the Tipo page.
		/// </summary>
		private System.Windows.Forms.TabControl Tab_MagiCAD_TipoPar;

		/// <summary>
		/// For each of six items (Importo, Un_Mis, Desc_Sintetica, Desc_Estesa, Desc_Breve,
		/// Tariffa), the _i set declares one Button, one Valore Label, one plain Label, one
		/// CheckBox and one Parametro Label, 30 fields in all. The _t set repeats the same 30
		/// names, so adding or renaming an item means editing both sets to keep them aligned.
		/// </summary>
		private System.Windows.Forms.TabPage Istanza;
		private System.Windows.Forms.Button Btn_MagiCAD_Importo_i;
		private System.Windows.Forms.Button Btn_MagiCAD_Un_Mis_i;
		private System.Windows.Forms.Button Btn_MagiCAD_Desc_Sintetica_i;
		private System.Windows.Forms.Button Btn_MagiCAD_Desc_Estesa_i;
		private System.Windows.Forms.Button Btn_MagiCAD_Desc_Breve_i;
		private System.Windows.Forms.Button Btn_MagiCAD_Tariffa_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Importo_Valore_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Un_Mis_Valore_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Sintetica_Valore_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Estesa_Valore_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Breve_Valore_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Tariffa_Valore_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Importo_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Un_Mis_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Sintetica_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Estesa_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Breve_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Tariffa_i;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Importo_i;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Un_Mis_i;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Desc_Sintetica_i;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Desc_Estesa_i;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Desc_Breve_i;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Tariffa_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Importo_Parametro_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Un_Mis_Parametro_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Sintetica_Parametro_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Estesa_Parametro_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Breve_Parametro_i;
		private System.Windows.Forms.Label Lbl_MagiCAD_Tariffa_Parametro_i;
		private System.Windows.Forms.TabPage Tipo;
		/// <summary>
		/// Chk_MagiCAD is the only MagiCAD CheckBox without an item name or an _i/_t suffix.
		/// </summary>
		private System.Windows.Forms.CheckBox Chk_MagiCAD;
		private System.Windows.Forms.Button Btn_MagiCAD_Importo_t;
		private System.Windows.Forms.Button Btn_MagiCAD_Un_Mis_t;
		private System.Windows.Forms.Button Btn_MagiCAD_Desc_Sintetica_t;
		private System.Windows.Forms.Button Btn_MagiCAD_Desc_Estesa_t;
		private System.Windows.Forms.Button Btn_MagiCAD_Desc_Breve_t;
		private System.Windows.Forms.Button Btn_MagiCAD_Tariffa_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Importo_Valore_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Un_Mis_Valore_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Sintetica_Valore_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Estesa_Valore_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Breve_Valore_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Tariffa_Valore_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Importo_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Un_Mis_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Sintetica_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Estesa_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Breve_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Tariffa_t;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Importo_t;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Un_Mis_t;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Desc_Sintetica_t;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Desc_Estesa_t;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Desc_Breve_t;
		private System.Windows.Forms.CheckBox Chk_MagiCAD_Tariffa_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Importo_Parametro_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Un_Mis_Parametro_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Sintetica_Parametro_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Estesa_Parametro_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Desc_Breve_Parametro_t;
		private System.Windows.Forms.Label Lbl_MagiCAD_Tariffa_Parametro_t;

		private System.Windows.Forms.Button Btn_Categorie;

		/// <summary>
		/// Vani_Locali holds two parallel triples: Txt_Locali with Btn_Rileva_Locale and
		/// Btn_Locali_Default, and Txt_Vani with Btn_Rileva_Vano and Btn_Vani_Default.
		/// </summary>
		private System.Windows.Forms.TabPage Vani_Locali;
		private System.Windows.Forms.Button Btn_Rileva_Locale;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button Btn_Locali_Default;
		private System.Windows.Forms.TextBox Txt_Locali;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button Btn_Rileva_Vano;
		private System.Windows.Forms.Button Btn_Vani_Default;
		private System.Windows.Forms.TextBox Txt_Vani;

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button Btn_RevitFind;
		/// <summary>
		/// Created by a field initializer, so each new Form_Preferenze builds its own RRD before
		/// the constructor body runs. Because the field is public, other code may replace it.
		/// </summary>
		public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
		/// <summary>
		/// Also built per instance by a field initializer. Constructing this dialog always
		/// constructs a new KernelMain.Form_Main too, including that form's own constructor work,
		/// before InitializeComponent is called here.
		/// </summary>
		public KernelMain.Form_Main FMain = new KernelMain.Form_Main();

		/// <summary>
		/// These public strings start empty rather than null, so calling string members on them
		/// before any assignment does not throw. By name they pair with Txt_Ifc, Txt_Locali and
		/// Txt_Vani.
		/// </summary>
		public string OldValIfc = "";
		public string OldValLocale = "";
		public string OldValVano = "";
		
		/// <summary>
		/// Both public flags start false on a new form, and other code can set and test them.
		/// </summary>
		public bool Flag_Caricamento_Dialogo = false;
		public bool Messaggio_MagiCAD = false;

		/// <summary>
		/// The constructor does no work of its own beyond InitializeComponent. The field
		/// initializers above have already run by the time its body starts.
		/// </summary>
		public Form_Preferenze()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Matches the EventHandler signature, so it can be attached to a control's Click event. It
		/// ignores sender and e.
		/// </summary>
		private void BtnChiudi_Click(object sender, System.EventArgs e)
		{
			// Form.Close raises FormClosing, where a handler can cancel by setting e.Cancel. If it
			// is not cancelled, a form shown with Show is disposed. A form shown with ShowDialog
			// is only hidden, and its DialogResult becomes Cancel if none was set.
			Close();
		}
	}
}
