/*
 * Holds process-wide static numbers, texts and a parameter table, plus entry points named after
 * drawing entity kinds. Every value-returning method here gives a fixed result (an empty string,
 * an empty array or false) without reading its arguments, and the void method has an empty body.
 * Because every field is static, all callers share one copy, so a value written by one caller
 * stays visible to the next until it is overwritten.
 */
using Autodesk.AutoCAD.EditorInput;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;


namespace BIM
{
    internal class AutoCAD
    {
        public static double Area_Superficie_2D;
        public static double Area_Superficie_3D;
        public static double Fattore_Di_Sterro;
        public static double Fattore_Di_Riporto;
        public static double Volume_Di_Sterro_Regolata;
        public static double Volume_Di_Riempimento_Regolata;
        public static double Volume_Netto_Regolata;
        public static double Volume_Di_Sterro_Non_Regolata;
        public static double Volume_Di_Riempimento_Non_Regolata;
        public static double Volume_Netto_Non_Regolata;

        /// <summary>
        /// The string fields start as "" rather than null, so string operations on them need no
        /// null check until some caller assigns null.
        /// </summary>
        public static string Codice_Art = "";

        public static string Descrizione_Art = "";

        public static string UM_Art = "";

        public static string Listino = "";

        public static double Area = 0.0;

        public static double FoLung2D = 0.0;

        public static double FoLung3D = 0.0;

        public static string NomeRete = "";

        public static string Descrizione = "";

        public static double Dimensione = 0.0;

        public static string Nome = "";

        public static double DiaInt = 0.0;

        public static double DiaEst = 0.0;

        public static string NomeStile = "";

        /// <summary>
        /// These int fields default to 0 and the double fields to 0.0 until a caller assigns them.
        /// </summary>
        public static int Importo_a_Zero = 0;

        public static int Ricoprimento_Finale = 0;

        public static int Ricoprimento_Iniziale = 0;

        public static int Altezza_da_bordo_a_fondo = 0;

        public static double Diametro_condotta_interna_o_Larghezza = 0.0;

        public static double Altezza_condotta_interna = 0.0;

        public static int Triangoli = 0;

        public static int Vertici = 0;

        /// <summary>
        /// The array of 20 elements is allocated once at type initialisation. Valid indexes are 0
        /// to 19, and index 20 throws IndexOutOfRangeException. Each element starts with Id_Par 0
        /// and null strings, unlike the class's string fields, which start as "".
        /// </summary>
        public static Rec_Par[] Tbl_Par = new Rec_Par[20];

        /// <summary>
        /// Rec_Par is a struct, so copying Tbl_Par[i] into a local gives a separate copy. Edits
        /// persist only when written through Tbl_Par[i].Nome_Par and similar element accesses.
        /// </summary>
        public struct Rec_Par
        {
            public int Id_Par;

            public string Nome_Par;

            public string Valore_Par;
        }


        /// <summary>
        /// Returns "" for any Elem, including null, without reading the entity.
        /// </summary>
        public static string CarVar_AECC_TIN_VOLUME_SURFACE(Entity Elem)
        {
            return "";
        }

        public static string CarVar_AECC_CORRIDOR(Entity Elem)
        {
            return "";
        }

        public static string CarVar_AECC_PRESSUREPIPE(Entity Elem)
        {
            return "";
        }

        public static string CarVar_AECC_TIN_SURFACE(Entity Elem)
        {
            return "";
        }

        public static string CarVar_AECC_PIPE(Entity Elem)
        {
            return "";
        }

        public static string CarVar_AECC_FITTING(Entity Elem)
        {
            return "";
        }

        public static string CarVar_AECC_APPURTENANCE(Entity Elem)
        {
            return "";
        }

        public static string CarVar_AECC_STRUCTURE(Entity Elem)
        {
            return "";
        }

        public static string CarVar_AECC_FEATURE_LINE(Entity Elem)
        {
            return "";
        }

        public static string CarVar_AECC_AUTO_CORRIDOR_FEATURE_LINE(Entity Elem)
        {
            return "";
        }

        /// <summary>
        /// Neither argument affects the result, which is always "".
        /// </summary>
        public static string LeggiParametri(bool Par1, string Par2)
        {
            return "";
        }

        public static string LeggiDescrizione()
        {
            return "";
        }

        /// <summary>
        /// Returns a zero-length array rather than null, so Length is 0 and a foreach over the
        /// result runs zero times.
        /// </summary>
        public static string[] VerificaListino()
        {
            string[] StrOut = new string[0];


            return StrOut;
        }

        /// <summary>
        /// Returns false whatever the two strings hold.
        /// </summary>
        public static bool LeggiFileCosto(string Par1, string Par2)
        {
            return false;
        }

        /// <summary>
        /// The transaction is not used here, so its commit or disposal stays with the caller.
        /// </summary>
        public static string LeggiFamiglia(object Ent, Autodesk.AutoCAD.DatabaseServices.Transaction tr)
        {
            return "";
        }
        
        public static void Evidenzia_Entità_Cad()
        {
            
        
        }
    }
}
