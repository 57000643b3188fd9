using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using accoremgd = Autodesk.AutoCAD.Runtime;
using acadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Microsoft.VisualBasic;

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread. Being static, this timer is shared by
        /// every instance of the form.
        /// </summary>
        public static System.Windows.Forms.Timer Tm = new System.Windows.Forms.Timer();

        //*********************SCELTA EDIT METRICO O CYDEDOR***************
        public static bool EditCydeDor = false;

        //********************SCELTA DA LISTINO PER CHIAMATA DEI***************
        public static bool VoceDiEPdaListino = false;

        //*******************GESTIONE DATAGRID

        //-------------NOME COLONNE DA ASSEGNARE A VISIBILITA'------------
        public static int Val_ea_Grid = 0;
        /// <summary>
        /// Index 0 and 1 are also used by IDX_COL_TARIFFA and IDX_COL_DESC. They must not be used
        /// on the same grid, or they would point at the same column.
        /// </summary>
        public static int IDX_COL_N = 0;
        public static int IDX_COL_ARTICOLO = 1;
        /***********************VOCI EP*************************/
        //Totale Columns = 7

        public static int IDX_COL_TARIFFA = 0;

        /// <summary>
        /// The seven EP grid columns use indices 0 to 6 in this order. Each index must match the
        /// column's position in the grid, so reordering columns means renumbering these fields
        /// together.
        /// </summary>
        public static int IDX_COL_DESC = 1;
        public static int IDX_COL_NOME = 2;
        public static int IDX_COL_MUL = 3;
        public static int IDX_COL_STI = 4;
        public static int IDX_COL_IDEP = 5;
        public static int IDX_COL_IDFRM = 6;
        //*****************ALTEZZA RIGA COMUNE A PIU' FUNZIONI
        public static int ALT_RIGA = 15;
        //************************

        //*********************FUNZIONI COMUNI A PIU' FORM*********
        public static int AltezzaControllo = 0;
        /// <summary>
        /// Shared by every form that reads it, so setting it from one form changes the size for all
        /// of them.
        /// </summary>
        public static int LarghezzaControllo = 0;
        //******************TIPO MENU
        public static string TipoMenu = "Standard";

        //******************TIPO VARIABILE CALCOLO PER PALETTE SINISTRA
        public static string Tipo_Variabile = "";
        //******INTESTAZIONE FORM
        public static string Intestazione_Menu = "";
        //******ELENCO MATERIALI DA ASSOCIARE
        public static string ElencoMaterialiAssociati = "";

        //***************ELENCO SELEZIONATO MISURE MEP
        public static string Elenco_Misure_Mep_Selezionate = "";
        //***************RANGE VALORI SELEZIONATI DAL GRID*****************//
        public static string Range_Valori_Selezionati = "";
        /// <summary>
        /// This is also static, so its state and handlers outlive any single form instance.
        /// </summary>
        private static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
        static System.Windows.Forms.Timer TimerClipBoard = new System.Windows.Forms.Timer();
    }
}
