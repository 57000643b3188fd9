/*
 * Windows Forms dialog that sizes two linked Revit-data grids and reads measurements from Revit
 * elements into public fields. On Load it fills captions from Kernel_Lingua.cl.Str, resets a
 * static counter, sizes the grids through ResizeGridEsp and applies a custom sort when
 * Ordinamento.xml is present in the program path. ResizeGridEsp scales the visible GridElenco
 * columns to the grid's width, then makes each GridTitolo column as wide as the run of GridElenco
 * columns it groups, so the two grids keep matching borders. LeggiParametriDaEntitaPersonalizzata
 * walks a family instance's parameters, matches them by localized display name and stores metric
 * values in the Fo fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace KernelElEntExp
{
    public partial class Form_ElEntExp : Form
    {
        /// <summary>
        /// Win32 imports from user32.dll; the SendMessageA and PostMessageA entry points are the
        /// ANSI variants of those functions.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern long SendMessage(IntPtr hWnd, int msg, int Param, string s);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessageA")]
        public static extern long PostMessage(int hWnd, long wMsg, long wParam, long lParam);

        /// <summary>
        /// 12 inches times 25.4 mm gives 304.8 mm per foot, the factor for Revit's internal foot
        /// lengths.
        /// </summary>
        const double _convertFootToMm = 12 * 25.4; // Feet to Millimeters
        public static double FootToMm(double length) { return length * _convertFootToMm; }
        /// <summary>
        /// Converts feet to millimetres, keeps at most two decimals and right-aligns the text in
        /// eight characters: 1 foot becomes "   304.8" and 0.01 foot becomes "    3.05". The
        /// decimal separator follows the current culture.
        /// </summary>
        string FootToMmString(double a)
        {
            return FootToMm(a).ToString("0.##").PadLeft(8);
        }

        public IList<Element> MuriCollection;
        public IList<Element> MuriConAperture;

        public bool flag_debug = false;
        public int ciclo_debug = 0;
        public Microsoft.Win32.RegistryKey Registro;
        public Element ReElem;
        public string ElencoCategorieIncompatibili = "";
        public string ElencoFormuleNonConvalidate = "";

        public KernelDichiarazioni.Rvt Revit = new KernelDichiarazioni.Rvt();
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        /// <summary>
        /// Column indexes of the header grid; ResizeGridEsp sizes GridTitolo columns 0 to 6 with
        /// plain numbers in this same order.
        /// </summary>
        public const int IDX_COL_TIT_IDENT = 0;
        public const int IDX_COL_TIT_EP = 1;
        public const int IDX_COL_TIT_DMIS = 2;
        public const int IDX_COL_TIT_PU = 3;
        public const int IDX_COL_TIT_LUN = 4;
        public const int IDX_COL_TIT_LAR = 5;
        public const int IDX_COL_TIT_ALT = 6;

        /// <summary>
        /// Read against ResizeGridEsp, which uses plain numbers: GridElenco columns 2 (IDCAD) to 16
        /// (ALTVAL) are sized, 0, 1 and 17 (MULTIR) to 25 (CODICE_WBS) are hidden, and 26 to 33,
        /// the *_ORD columns, are left as they are.
        /// </summary>
        public const int IDX_COL_ESP_IDORD = 0;
        public const int IDX_COL_ESP_IDUNIV = 1;
        public const int IDX_COL_ESP_IDCAD = 2;
        public const int IDX_COL_ESP_TARIFFA = 3;
        public const int IDX_COL_ESP_DESC = 4;
        public const int IDX_COL_ESP_UNMIS = 5;
        public const int IDX_COL_ESP_PREZZO = 6;
        public const int IDX_COL_ESP_DESCVAR = 7;
        public const int IDX_COL_ESP_DESCVAL = 8;
        public const int IDX_COL_ESP_PUVAR = 9;
        public const int IDX_COL_ESP_PUVAL = 10;
        public const int IDX_COL_ESP_LUNVAR = 11;
        public const int IDX_COL_ESP_LUNVAL = 12;
        public const int IDX_COL_ESP_LARVAR = 13;
        public const int IDX_COL_ESP_LARVAL = 14;
        public const int IDX_COL_ESP_ALTVAR = 15;
        public const int IDX_COL_ESP_ALTVAL = 16;
        public const int IDX_COL_ESP_MULTIR = 17;
        public const int IDX_COL_ESP_NEG = 18;
        public const int IDX_COL_ESP_PROGMIS = 19;
        public const int IDX_COL_ESP_PIANO = 20;
        public const int IDX_COL_ESP_WBS_SUPER_CAT = 21;
        public const int IDX_COL_ESP_WBS_CAT = 22;
        public const int IDX_COL_ESP_WBS_SUB_CAT = 23;
        public const int IDX_COL_ESP_ORDINAMENTO = 24;
        public const int IDX_COL_ESP_CODICE_WBS = 25;
        public const int IDX_COL_ESP_PUVAL_ORD = 26;
        public const int IDX_COL_ESP_LUNVAL_ORD = 27;
        public const int IDX_COL_ESP_LARVAL_ORD = 28;
        public const int IDX_COL_ESP_ALTVAL_ORD = 29;
        public const int IDX_COL_ESP_TARVAL_ORD = 30;
        public const int IDX_COL_ESP_ARTVAL_ORD = 31;
        public const int IDX_COL_ESP_RIGOVAL_ORD = 32;
        public const int IDX_COL_ESP_PROGVAL_ORD = 33;

        /// <summary>
        /// Base widths in pixels at scale 1. ResizeGridEsp repeats these same numbers as literals
        /// before multiplying by its scale factor, with 40 used for both the unit and price columns
        /// and 53 for every variable and value column.
        /// </summary>
        public const int LAR_COL_IDCAD = 53;
        public const int LAR_COL_TARIFFA = 46;
        public const int LAR_COL_DESC = 125;
        public const int LAR_COL_UNMIS_PREZZO = 40;
        public const int LAR_COL_ESP_DESCVAR = 65;
        public const int LAR_COL_ESP_DESCVAL = 60;
        public const int LAR_COL_VAR_VAL = 53;

        public Color COL_NERO = Color.Black;
        public Color COL_BIANCO = Color.White;
        public Color COL_VERDE = Color.LightGreen;
        public Color COL_BLU = Color.Aqua;

        /// <summary>
        /// Measurement slots. LeggiParametriDaEntitaPersonalizzata writes FoLung, FoAlte, FoArea,
        /// FoVolu, FoPeri, FoDiam, FoSLuE, FoSLaE, FoSSpE and FoAlDa in metres, square metres or
        /// cubic metres, and FoNoVa as text; a slot keeps its previous value when the element has
        /// no matching parameter.
        /// </summary>
        public double FoQta;
        public string FoIdEn;
        public string FoNTip;
        public string FoNmMs;
        public string FoNtMs;

        public double FoLung;
        public double FoLarg;
        public double FoAlte;
        /// <summary>
        /// Static, so one value is shared by every instance of the form.
        /// LeggiParametriDaEntitaPersonalizzata writes it from width, thickness, foundation
        /// thickness or centerline spacing, whichever matching parameter comes last.
        /// </summary>
        public static double FoSpes;
        public double FoArea;
        public double FoAreaLorda;
        public string FoArFo;
        public string FoArEr;
        public double FoPeri;
        public double FoSvil;
        public string FoPeFo;

        public double FoVolu;
        public double FoVoluLordo;

        public double FoSLuE;
        public double FoSLaE;
        public double FoSSpE;
        public double FoSLuI;
        public double FoSLaI;
        public double FoSSpI;

        /// <summary>
        /// Holds either a sill height in metres or, from a riser-count parameter, a plain count;
        /// the last matching parameter decides which.
        /// </summary>
        public double FoAlDa;
        public string FoIdMu;
        public double FoSpMu;
        public double FoRagg;
        public double FoDiam;
        public string FoNoVa;
        public string FoNoSt;
        public string FoNSMu;
        public string FoMat;

        string NomePianoCorrente;
        string NomePiano;
        string NomeFase;
        int ErrNuCarVar;

        public long ProgEP;


        public string Id_Wbs_Cat = "";
        public string Id_Wbs_Sub_Cat = "";
        public string Id_Wbs_Sup_Cat = "";
        /// <summary>
        /// Each array has 100000 slots allocated when the form is created, whether or not they are
        /// filled.
        /// </summary>
        public string[] Val_Risorsa = new string[100000]; 
        public string[] Val_Tariffa = new string[100000]; 
        public int Prog_Super_Cat = 0;
        public int Prog_Cat = 0;
        public int Prog_Sub_Cat = 0;
        public int IdRisorse = 0;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label Lbl_Righe;
        /// <summary>
        /// GridElenco's column widths are the source from which GridTitolo's widths are derived in
        /// ResizeGridEsp.
        /// </summary>
        internal System.Windows.Forms.DataGridView GridElenco;
        private System.Windows.Forms.Button Btn_Genera_Computo;
        private System.Windows.Forms.Button Btn_Chiudi;
        private System.Windows.Forms.Button Btn_CopiaNegliAppunti;
        internal System.Windows.Forms.DataGridView GridTitolo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Button Btn_Ordinamento;
        

        public Form_ElEntExp() { InitializeComponent(); }

        /// <summary>
        /// Fills captions and tooltips with texts looked up by number through Kernel_Lingua.cl.Str,
        /// then sizes the grids and applies the optional sort.
        /// </summary>
        private void Form_ElEntExp_Load(object sender, EventArgs e)
        {
            this.Text = "Computi in Cloud - " + Kernel_Lingua.cl.Str(3700);
            this.Btn_Chiudi.Text = Kernel_Lingua.cl.Str(2805);
            toolTip1.SetToolTip(this.Btn_Chiudi, Kernel_Lingua.cl.Str(3704) + " Computi in Cloud");
            toolTip1.SetToolTip(Btn_Genera_Computo, Kernel_Lingua.cl.Str(3705) + " Computi in Cloud");

            Btn_Genera_Computo.Text = Kernel_Lingua.cl.Str(3701) + " Computi in Cloud";
            Btn_CopiaNegliAppunti.Text = Kernel_Lingua.cl.Str(4208);
            Btn_Ordinamento.Text = Kernel_Lingua.cl.Str(1210);

            // Control.Visible reports false while the parent form is hidden, so the form is shown
            // first; otherwise the GridElenco.Visible check in ResizeGridEsp would skip all
            // sizing.
            Visible = true;

            // Static counter shared by all form instances, put back to 0 on every load.
            Verifica_Livelli_Muri_Aperture = 0;

            ResizeGridEsp();
            // OrdinamentoPersonalizzato runs with argument "A" only when Ordinamento.xml exists in
            // the program folder; otherwise the grid keeps its current order.
            if (System.IO.File.Exists(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Ordinamento.xml"))
            {
                OrdinamentoPersonalizzato("A");
            }

            // If GestisciIcona returns false the form closes right after loading.
            if (KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true) == false)
            { Close(); }
        }

        /// <summary>
        /// Static, so the value survives across form instances until the next Load resets it.
        /// </summary>
        public static int Verifica_Livelli_Muri_Aperture = 0;

        /// <summary>
        /// Scales GridElenco's visible columns to the grid width and sizes GridTitolo's columns to
        /// match. Widths reflect the grid size and row count at the moment of the call, so they are
        /// only as current as the last call.
        /// </summary>
        public void ResizeGridEsp()
        {
            // In measuring mode no column is touched.
            if (KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione == true)
                return;

            int Tot_Width;
            // The width divided by 853, the sum of the base widths of columns 2 to 16 below,
            // gives a fractional scale at which the columns just fit. A width of 1000 gives
            // about 1.17, 1706 gives 2, and about 427 gives 0.5.
            double fat = GridElenco.Width / 853.0;

            // When the grid is hidden nothing is resized.
            if (GridElenco.Visible == true)
            {
                // Columns 0 and 1 and columns 17 to 25 are hidden. They keep their data
                // but take no space on screen.
                GridElenco.Columns[0].Visible = false;
                GridElenco.Columns[1].Visible = false;
                // Each width is cast to int, dropping the fraction: with a grid 1000 wide the
                // scale is about 1.172, so 53 gives 62, 46 gives 53 and 125 gives 146.
                GridElenco.Columns[2].Width = (int)(53 * fat);
                GridElenco.Columns[3].Width = (int)(46 * fat);
                GridElenco.Columns[4].Width = (int)(125 * fat);
                GridElenco.Columns[5].Width = (int)(40 * fat);
                GridElenco.Columns[6].Width = (int)(40 * fat);
                GridElenco.Columns[7].Width = (int)(65 * fat);
                GridElenco.Columns[8].Width = (int)(60 * fat);
                GridElenco.Columns[9].Width = (int)(53 * fat);
                GridElenco.Columns[10].Width = (int)(53 * fat);

                GridElenco.Columns[11].Width = (int)(53 * fat);
                GridElenco.Columns[12].Width = (int)(53 * fat);
                GridElenco.Columns[13].Width = (int)(53 * fat);
                GridElenco.Columns[14].Width = (int)(53 * fat);
                GridElenco.Columns[15].Width = (int)(53 * fat);
                GridElenco.Columns[16].Width = (int)(53 * fat);

                GridElenco.Columns[17].Visible = false;
                GridElenco.Columns[18].Visible = false;
                GridElenco.Columns[19].Visible = false;
                GridElenco.Columns[20].Visible = false;
                GridElenco.Columns[21].Visible = false;
                GridElenco.Columns[22].Visible = false;
                GridElenco.Columns[23].Visible = false;
                GridElenco.Columns[24].Visible = false;
                GridElenco.Columns[25].Visible = false;


                // Each header column spans a run of list columns: 0 over 2, 1 over 3 to 6, 2 over
                // 7 and 8, then 3 to 6 over the pairs 9-10, 11-12, 13-14 and 15-16, so the header
                // borders line up with the list's.
                GridTitolo.Columns[0].Width = GridElenco.Columns[2].Width;
                GridTitolo.Columns[1].Width = GridElenco.Columns[3].Width + GridElenco.Columns[4].Width + GridElenco.Columns[5].Width + GridElenco.Columns[6].Width;
                GridTitolo.Columns[2].Width = GridElenco.Columns[7].Width + GridElenco.Columns[8].Width;
                GridTitolo.Columns[3].Width = GridElenco.Columns[9].Width + GridElenco.Columns[10].Width;
                GridTitolo.Columns[4].Width = GridElenco.Columns[11].Width + GridElenco.Columns[12].Width;
                GridTitolo.Columns[5].Width = GridElenco.Columns[13].Width + GridElenco.Columns[14].Width;
                GridTitolo.Columns[6].Width = GridElenco.Columns[15].Width + GridElenco.Columns[16].Width;

                // The truncation above can leave the summed header narrower than GridTitolo.
                // Continuing the 1000-wide example, the header sum is 62 + 291 + 146 + 4 × 124 =
                // 995.
                Tot_Width = GridTitolo.Columns[0].Width + GridTitolo.Columns[1].Width + GridTitolo.Columns[2].Width + GridTitolo.Columns[3].Width
                    + GridTitolo.Columns[4].Width + GridTitolo.Columns[5].Width + GridTitolo.Columns[6].Width;

                // The gap plus one pixel goes to the last column of both grids: if GridTitolo is
                // 1000 wide, the 5-pixel gap adds 6 to list column 16 and to header column 6.
                if (Tot_Width < GridTitolo.Width)
                {
                    GridElenco.Columns[16].Width = GridElenco.Columns[16].Width + (GridTitolo.Width - Tot_Width) + 1;
                    GridTitolo.Columns[6].Width = GridTitolo.Columns[6].Width + (GridTitolo.Width - Tot_Width) + 1;
                }

                // With more than one row, and the row count times the first row's height reaching
                // the grid's height, the description column and its header column lose 12 pixels
                // and the last header column gains them, keeping the header total unchanged.
                // Example: 20 rows of 22 pixels give 440, which meets a grid 440 high.
                if ((GridElenco.Rows.Count > 1) && (GridElenco.Rows.Count * GridElenco.Rows[0].Height >= GridElenco.Height))
                {
                    GridElenco.Columns[4].Width = GridElenco.Columns[4].Width - 12;
                    GridTitolo.Columns[1].Width = GridTitolo.Columns[1].Width - 12;
                    GridTitolo.Columns[6].Width = GridTitolo.Columns[6].Width + 12;
                }
            }
        }

        /// <summary>
        /// Reads measurement parameters of a Revit family instance into the Fo fields and returns
        /// whether any known parameter name was found. Lengths, areas and volumes are converted
        /// from Revit's foot-based units to metric; text and integer parameters are copied as they
        /// are.
        /// </summary>
        public bool LeggiParametriDaEntitaPersonalizzata(Element Elem)
        {
            bool flag = false;
            string q = "";

            // Controllo se l'elemento non è null
            if (Elem != null)
            {
                try    // Se l'elemento è valido, prendo il tipo dell'elemento
                {
                    // The runtime type name is compared as a string, and both the
                    // Autodesk.Revit.Elements and Autodesk.Revit.DB namespaces are accepted; any
                    // other element type returns false.
                    q = Elem.GetType().ToString();

                    // Se l'elemento è un FamilyInstance di Revit
                    if ((q == "Autodesk.Revit.Elements.FamilyInstance") || (q == "Autodesk.Revit.DB.FamilyInstance"))
                    {
                        // Prendo l'elenco dei parametri
                        ParameterSet Param_Elem = Elem.Parameters;
                        // controllo se ci sono parametri
                        if (!Param_Elem.IsEmpty)
                        {
                            // prendo il set-iterator per muovermi tra i parametri e vedere se può andar bene
                            ParameterSetIterator jj = Param_Elem.ForwardIterator();
                            // Extrusion start and end values in feet, kept across the loop so the
                            // extrusion length can be computed once either has been read.
                            double valore_migliore = 0.0;
                            double valore_peggiore = 0.0;
                            double valore_locale = 0.0;

                            // Parameters are matched by display name in several languages. Every
                            // if runs on every parameter, so when one name matches several blocks
                            // the later block's assignment wins, and a parameter later in the set
                            // overwrites a value set by an earlier one.
                            while (jj.MoveNext())
                            {
                                Parameter pp = (Parameter)jj.Current;
                                string Nome_param = pp.Definition.Name;

                                // Width and thickness both land in the static FoSpes.
                                if ((Nome_param == "Larghezza") || (Nome_param == "Largeur") || (Nome_param == "Width") || (Nome_param == "Anchura") || (Nome_param == "Breite"))
                                {
                                    // Revit returns lengths in feet; 0.3048 gives metres, so 10
                                    // feet becomes 3.048 m. This differs from FootToMm, which
                                    // yields millimetres.
                                    FoSpes = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Lunghezza") || (Nome_param == "Longueur") || (Nome_param == "Length") || (Nome_param == "Longitud") || (Nome_param == "Länge"))
                                {
                                    FoLung = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Area") || (Nome_param == "Surface") || (Nome_param == "Área") || (Nome_param == "Fläche"))
                                {
                                    // Square feet become square metres through 0.3048 squared,
                                    // about 0.0929: 100 sq ft gives about 9.29 m².
                                    FoArea = pp.AsDouble() * 0.3048 * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Altezza non collegata") || (Nome_param == "Hauteur non contrainte") || (Nome_param == "Unconnected Height") || (Nome_param == "Altura desconectada") || (Nome_param == "Nicht verknüpfte Höhe"))
                                {
                                    FoAlte = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Volume") || (Nome_param == "Volumen"))
                                {
                                    // Cubic feet become cubic metres through 0.3048 cubed, about
                                    // 0.02832: 100 cu ft gives about 2.83 m³.
                                    FoVolu = pp.AsDouble() * 0.3048 * 0.3048 * 0.3048;
                                    flag = true;
                                }

                                // The German name also matches the sill-height block below, so
                                // that parameter sets both FoSLaE and FoAlDa.
                                if ((Nome_param == "Soglia Sporgenza Anteriore") || (Nome_param == "Soglia Sporgenza Anteriore") || (Nome_param == "Schwelle/Brüstung"))
                                {
                                    FoSLaE = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Spessore") || (Nome_param == "Epaisseur") || (Nome_param == "Thickness") || (Nome_param == "Grosor") || (Nome_param == "Dicke"))
                                {
                                    FoSpes = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }


                                if ((Nome_param == "Altezza soglia") || (Nome_param == "Altura de antepecho") || (Nome_param == "Sill Height") || (Nome_param == "Schwelle/Brüstung"))
                                {
                                    FoAlDa = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Perimetro") || (Nome_param == "Périmètre") || (Nome_param == "Perímetro") || (Nome_param == "Perimeter") || (Nome_param == "Umfang"))
                                {
                                    FoPeri = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Altezza massima del colmo") || (Nome_param == "Altura de cumbrera máxima") || (Nome_param == "Maximum Ridge Height") || (Nome_param == "Fisthöhe von Ebene"))
                                {
                                    FoAlte = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Altezza effettiva alzata") || (Nome_param == "Altura de contrahuella real") || (Nome_param == "Actual Riser Height") || (Nome_param == "Tatsächliche Stufenhöhe"))
                                {
                                    FoSSpE = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Profondità reale pedata") || (Nome_param == "Profondità effettiva pedata") || (Nome_param == "Profundidad de huella real") || (Nome_param == "Actual Tread Depth") || (Nome_param == "Tatsächliche Auftrittsbreite"))
                                {
                                    FoSLuE = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Numero di alzate effettivamente presenti") || (Nome_param == "Número de contrahuellas real") || (Nome_param == "Actual Number of Risers") || (Nome_param == "Tatsächliche Anzahl an Steigungen"))
                                {
                                    // The riser count is read as an integer and stored in FoAlDa
                                    // without conversion, in the same field used for the sill
                                    // height.
                                    FoAlDa = pp.AsInteger();
                                    flag = true;
                                }

                                if ((Nome_param == "Profondità reale pedata") || (Nome_param == "Profondità effettiva pedata") || (Nome_param == "Profundidad de huella real") || (Nome_param == "Actual Tread Depth") || (Nome_param == "Tatsächliche Auftrittsbreite"))
                                {
                                    FoSLuE = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Profondità") || (Nome_param == "Profundidad") || (Nome_param == "Depth") || (Nome_param == "Tiefe"))
                                {
                                    FoLung = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                // The name Height also matches the Altezza Locale block below,
                                // which reads the value again but stores nothing.
                                if ((Nome_param == "Altezza") || (Nome_param == "Hauteur") || (Nome_param == "Altezza della pianta") || (Nome_param == "Altura") || (Nome_param == "Height") || (Nome_param == "Höhe"))
                                {
                                    FoAlte = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Numero") || (Nome_param == "Número") || (Nome_param == "Number"))
                                {
                                    FoNoVa = pp.AsString();
                                    flag = true;
                                }

                                if ((Nome_param == "Perimetro") || (Nome_param == "Périmètre") || (Nome_param == "Perímetro") || (Nome_param == "Perimeter") || (Nome_param == "Umfang"))
                                {
                                    FoPeri = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                // These two blocks read the value without storing it; a match only
                                // sets flag to true.
                                if ((Nome_param == "Altezza non delimitata") || (Nome_param == "Altura sin límites") || (Nome_param == "Unbounded Height"))
                                {
                                    pp.AsDouble();
                                    flag = true;
                                }

                                if ((Nome_param == "Altezza Locale") || (Nome_param == "Height"))
                                {
                                    pp.AsDouble();
                                    flag = true;
                                }

                                if ((Nome_param == "Spessore fondazione") || (Nome_param == "Spessore fondazione"))
                                {
                                    FoSpes = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                // The line count, as text, shares FoNoVa with the Number
                                // parameter; whichever is read last stays.
                                if ((Nome_param == "Numero di righe") || (Nome_param == "Number of Lines") || (Nome_param == "Número de líneas"))
                                {
                                    FoNoVa = pp.AsInteger().ToString();
                                    flag = true;
                                }

                                if ((Nome_param == "Spaziatura linea d'asse") || (Nome_param == "Centerline Spacing") || (Nome_param == "Espaciado de eje"))
                                {
                                    FoSpes = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Spaziatura fissa") || (Nome_param == "Fixed Spacing") || (Nome_param == "Espaciado fijo"))
                                {
                                    FoSLuE = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Spaziatura massima") || (Nome_param == "Maximum Spacing") || (Nome_param == "Espaciado máximo"))
                                {
                                    FoSLaE = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Spaziatura di sgombro") || (Nome_param == "Clear Spacing") || (Nome_param == "Espaciado libre"))
                                {
                                    FoSSpE = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Offset di altezza da livello") || (Nome_param == "Height Offset From Level") || (Nome_param == "Desfase de altura desde nivel"))
                                {
                                    FoAlte = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Diametro") || (Nome_param == "Diameter") || (Nome_param == "Diámetro"))
                                {
                                    FoDiam = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Diametro (dimensione commerciale)") || (Nome_param == "Diameter(Trade Size)") || (Nome_param == "Diámetro (tamaño comercial)"))
                                {
                                    FoDiam = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Lunghezza del taglio") || (Nome_param == "Lunghezza del taglio"))
                                {
                                    FoLung = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                // Longitud also matches the Length block above; both write the
                                // same value to FoLung.
                                if ((Nome_param == "Lunghezza tubo protettivo") || (Nome_param == "Conduit Length") || (Nome_param == "Longitud"))
                                {
                                    FoLung = pp.AsDouble() * 0.3048;
                                    flag = true;
                                }

                                if ((Nome_param == "Inizio estrusione") || (Nome_param == "Inicio de extrusión") || (Nome_param == "Extrusion Start") || (Nome_param == "Extrusionsbeginn"))
                                {
                                    valore_migliore = pp.AsDouble();
                                    flag = true;
                                }

                                if ((Nome_param == "Fine estrusione") || (Nome_param == "Final de extrusión") || (Nome_param == "Extrusion End") || (Nome_param == "Extrusionsende"))
                                {
                                    valore_peggiore = pp.AsDouble();
                                    flag = true;
                                }

                                try
                                {
                                    // Runs after every parameter, not only after the extrusion
                                    // ones. Once start and end differ, FoLung is set to their
                                    // absolute difference in metres on each later pass, replacing
                                    // any length read in between; a start of 2 ft and an end of 12
                                    // ft give 10 ft, which is 3.048 m. A value not yet read counts
                                    // as zero.
                                    valore_locale = valore_peggiore - valore_migliore;
                                    if (valore_locale < 0)
                                    { valore_locale = valore_locale * (-1); }
                                    if (valore_locale != 0)
                                    { FoLung = valore_locale * 0.3048; }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                catch     // Se l'elemento non è valido, non faccio nulla
                {
                }
            }
            // True when at least one parameter name matched, even if its value was not stored. If
            // an exception ended the scan, fields already written keep their values and flag is
            // returned as it stood.
            return flag;
        }
    }
}
