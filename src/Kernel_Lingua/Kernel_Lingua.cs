/*
 * Loads the interface texts for one language from a tab-separated file and exposes them three
 * ways: by number through Str, as whole arrays for Italian, English and Spanish, and as named
 * static fields taken from the fixed Campi rows. Until Assegnazione_Matrici_Lingue runs, Str
 * returns "" for every number, the arrays hold 467 nulls, and the named fields already carry the
 * Italian texts set by the static constructor. Loading picks the language column, reads all five
 * columns at once with Italian as the fallback, then replaces Testi, the arrays and the named
 * fields, and writes the resolved code back to the globals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using KernelDichiarazioni;

namespace Kernel_Lingua
{
    /// <summary>
    /// Testi dell'interfaccia nella lingua corrente. La tabella "Computi in Cloud - Lingue.tsv"
    /// (in Prg_Path) ha una riga per numero: il numero, poi i testi it-IT, en-GB, es-ES, fr-FR,
    /// de-DE; una cella vuota vale il testo italiano, "\n" sta per un a capo.
    /// cl e Kernel_Lingua.cl sono la stessa tabella (anche dove "using Kernel_Lingua;" fa
    /// risolvere Kernel_Lingua nel tipo).
    /// </summary>
    public class ClBase
    {
        public const string FileLingue = "Computi in Cloud - Lingue.tsv";
        /// <summary>
        /// The order matches the file's text columns and the rows of Campi; index 0, it-IT, is the
        /// fallback for an unknown code.
        /// </summary>
        private static readonly string[] Lingue = { "it-IT", "en-GB", "es-ES", "fr-FR", "de-DE" };
        /// <summary>
        /// Replaced whole by Assegnazione_Matrici_Lingue and never edited in place; it starts
        /// empty, so Str returns "" before loading.
        /// </summary>
        private static Dictionary<int, string> Testi = new Dictionary<int, string>();

        /// <summary>
        /// Sized 467 until loading, when InMatrice replaces them with arrays of at least that
        /// length.
        /// </summary>
        public static string[] Stringhe_Italiane = new string[467];
        public static string[] Stringhe_Inglesi = new string[467];
        public static string[] Stringhe_Spagnole = new string[467];

        // Fino al caricamento valgono i testi italiani (costruttore statico).
        public static string Confronto_Ep_Strati, Prefisso_Ep_Strati;
        public static string Par_Tipo_A, Par_Tipo_B, Par_Tipo_C, Par_Tipo_D;
        public static string Testo_Tariffa;
        public static string TestoSuper_Categorie, TestoCategorie, TestoSub_Categorie;
        public static string TestoSuper_Categoria, TestoCategoria, TestoSub_Categoria;
        public static string STR_NO_PIANO, STR_NO_FASE;
        public static string Cat, SbCat;
        public static string st200, st201, st202, st203, st204, st205, st206, st207, st208, st209, st210, st211, st212;
        public static string st300, st301, st302, st303, st304, st305, st306, st308, st319, st320;

        // Testi fissi per lingua, nell'ordine di AssegnaCampi.
        private static readonly string[][] Campi =
        {
            new[] { "Materiale ($", "A - Tipo A", "B - Tipo B", "C - Tipo C", "D - Tipo D", "Tariffa", "Super Categorie", "Categorie", "Sub Categorie", "Super Categoria", "Categoria", "Sub Categoria", "Nessun piano", "Nessuna fase", "Edificio", "Piano di riferimento",
                    "Linea", "Polilinea leggera", "Polilinea", "Spline", "Cerchio", "Arco", "Regione", "Blocco", "Solido 3D", "Ellisse", "Tratteggio", "Punto", "Faccia 3D",
                    "Tubazione in pressione", "Modellatore", "Superficie TIN", "Tubazione", "Raccordo", "Accessorio", "Struttura", "Superficie di volume TIN", "Linea caratteristica", "Linea caratteristica del modellatore" },
            new[] { "Material ($", "A - Type A", "B - Type B", "C - Type C", "D - Type D", "Item code", "Super Categories", "Categories", "Sub Categories", "Super Category", "Category", "Sub Category", "No level", "No phase", "Building", "Reference level",
                    "Line", "Lightweight polyline", "Polyline", "Spline", "Circle", "Arc", "Region", "Block", "3D solid", "Ellipse", "Hatch", "Point", "3D face",
                    "Pressure pipe", "Corridor", "TIN surface", "Pipe", "Fitting", "Appurtenance", "Structure", "TIN volume surface", "Feature line", "Corridor feature line" },
            new[] { "Material ($", "A - Tipo A", "B - Tipo B", "C - Tipo C", "D - Tipo D", "Partida", "Super Categorías", "Categorías", "Sub Categorías", "Super Categoría", "Categoría", "Sub Categoría", "Sin nivel", "Sin fase", "Edificio", "Nivel de referencia",
                    "Línea", "Polilínea ligera", "Polilínea", "Spline", "Círculo", "Arco", "Región", "Bloque", "Sólido 3D", "Elipse", "Sombreado", "Punto", "Cara 3D",
                    "Tubería a presión", "Obra lineal", "Superficie TIN", "Tubería", "Accesorio de unión", "Accesorio", "Estructura", "Superficie de volumen TIN", "Línea característica", "Línea característica de obra lineal" },
            new[] { "Matériau ($", "A - Type A", "B - Type B", "C - Type C", "D - Type D", "Article", "Super Catégories", "Catégories", "Sous Catégories", "Super Catégorie", "Catégorie", "Sous Catégorie", "Aucun niveau", "Aucune phase", "Bâtiment", "Niveau de référence",
                    "Ligne", "Polyligne optimisée", "Polyligne", "Spline", "Cercle", "Arc", "Région", "Bloc", "Solide 3D", "Ellipse", "Hachure", "Point", "Face 3D",
                    "Conduite sous pression", "Projet linéaire", "Surface TIN", "Conduite", "Raccord", "Accessoire", "Ouvrage", "Surface de volume TIN", "Ligne caractéristique", "Ligne caractéristique de projet linéaire" },
            new[] { "Material ($", "A - Typ A", "B - Typ B", "C - Typ C", "D - Typ D", "Position", "Oberkategorien", "Kategorien", "Unterkategorien", "Oberkategorie", "Kategorie", "Unterkategorie", "Keine Ebene", "Keine Phase", "Gebäude", "Referenzebene",
                    "Linie", "Leichte Polylinie", "Polylinie", "Spline", "Kreis", "Bogen", "Region", "Block", "3D-Volumenkörper", "Ellipse", "Schraffur", "Punkt", "3D-Fläche",
                    "Druckleitung", "Profilkörper", "DGM-Oberfläche", "Leitung", "Formstück", "Zubehör", "Bauwerk", "DGM-Volumenoberfläche", "Elementkante", "Profilkörper-Elementkante" },
        };

        /// <summary>
        /// Runs before any static member is first used, so the named fields are never null even if
        /// no language is ever loaded.
        /// </summary>
        static ClBase()
        {
            AssegnaCampi(Campi[0]);
        }

        /// <summary>
        /// Testo del numero N nella lingua corrente; "" prima del caricamento o se il numero manca.
        /// </summary>
        public static string Str(int N)
        {
            string Testo;
            if (Testi.TryGetValue(N, out Testo)) { return Testo; }
            return "";
        }

        /// <summary>
        /// Carica la lingua di Codice_Lingua, altrimenti quella del file .lan, altrimenti it-IT.
        /// </summary>
        public static void Assegnazione_Matrici_Lingue()
        {
            string Percorso = Dichiarazioni_Globali.Prg_Path;
            string Codice = Dichiarazioni_Globali.Codice_Lingua;
            // The .lan file is read only when no code is already set in the globals.
            if (Codice == "" && File.Exists(Percorso + BIM.IO_BIM.FileLan))
            {
                using (StreamReader Lan = new StreamReader(Percorso + BIM.IO_BIM.FileLan))
                {
                    // Only its first line counts, trimmed; an empty file gives "", which then
                    // falls to it-IT below.
                    Codice = (Lan.ReadLine() ?? "").Trim();
                }
            }
            int Colonna = Array.IndexOf(Lingue, Codice);
            // Any code not among the five, e.g. "pt-PT" or "", selects column 0 and becomes
            // "it-IT".
            if (Colonna < 0) { Colonna = 0; Codice = Lingue[0]; }

            // If the file is missing, every table is empty: Str then returns "" for all numbers,
            // while the named fields still switch to the chosen language.
            Dictionary<int, string>[] Tabelle = LeggiTabella(Percorso + FileLingue);
            Testi = Tabelle[Colonna];
            // The three arrays are always Italian, English and Spanish, whatever the current
            // language; French and German texts are reachable only through Str.
            Stringhe_Italiane = InMatrice(Tabelle[0]);
            Stringhe_Inglesi = InMatrice(Tabelle[1]);
            Stringhe_Spagnole = InMatrice(Tabelle[2]);
            // The named fields use the same column index, so the rows of Campi must stay in the
            // order of Lingue.
            AssegnaCampi(Campi[Colonna]);

            // Writing the resolved code back means a later call skips the .lan file and reloads
            // the same language.
            Dichiarazioni_Globali.Codice_Lingua = Codice;
            Dichiarazioni_Globali.Old_Codice_Lingua = Codice;
        }

        /// <summary>
        /// Copies one Campi row into the named fields by position; the row needs at least 39
        /// entries, and index 0 feeds both the comparison text and its lowercase prefix.
        /// </summary>
        private static void AssegnaCampi(string[] T)
        {
            Confronto_Ep_Strati = T[0];
            Prefisso_Ep_Strati = T[0].ToLower();
            Par_Tipo_A = T[1]; Par_Tipo_B = T[2]; Par_Tipo_C = T[3]; Par_Tipo_D = T[4];
            Testo_Tariffa = T[5];
            TestoSuper_Categorie = T[6]; TestoCategorie = T[7]; TestoSub_Categorie = T[8];
            TestoSuper_Categoria = T[9]; TestoCategoria = T[10]; TestoSub_Categoria = T[11];
            STR_NO_PIANO = T[12]; STR_NO_FASE = T[13];
            Cat = T[14]; SbCat = T[15];
            st200 = T[16]; st201 = T[17]; st202 = T[18]; st203 = T[19]; st204 = T[20]; st205 = T[21]; st206 = T[22];
            st207 = T[23]; st208 = T[24]; st209 = T[25]; st210 = T[26]; st211 = T[27]; st212 = T[28];
            st300 = T[29]; st301 = T[30]; st302 = T[31]; st303 = T[32]; st304 = T[33]; st305 = T[34]; st306 = T[35];
            st308 = T[36]; st319 = T[37]; st320 = T[38];
        }

        /// <summary>
        /// Una tabella per lingua (colonne 1..5 del file); le celle vuote prendono il testo italiano.
        /// </summary>
        private static Dictionary<int, string>[] LeggiTabella(string NomeFile)
        {
            // Five tables are created up front so callers can index any column, even when the file
            // is absent or has no valid row.
            Dictionary<int, string>[] Tabelle = new Dictionary<int, string>[Lingue.Length];
            for (int L = 0; L < Lingue.Length; L++) { Tabelle[L] = new Dictionary<int, string>(); }
            if (!File.Exists(NomeFile)) { return Tabelle; }
            foreach (string Riga in File.ReadAllLines(NomeFile, Encoding.UTF8))
            {
                // Rows whose first cell is not an integer, such as a header, or that have no
                // Italian cell are skipped.
                string[] Celle = Riga.Split('\t');
                int N;
                if (!int.TryParse(Celle[0].Trim(), out N) || Celle.Length < 2) { continue; }
                // A backslash followed by n in a cell becomes a real line break.
                string Italiano = Celle[1].Replace("\\n", "\n");
                for (int L = 0; L < Lingue.Length; L++)
                {
                    // Cells past the end of a short row count as empty, so a row with only the
                    // number and the Italian text fills all five tables with Italian; e.g.
                    // "12\tCiao\t\tHola" gives en-GB "Ciao", es-ES "Hola", fr-FR and de-DE "Ciao".
                    string Testo = L + 1 < Celle.Length ? Celle[L + 1].Replace("\\n", "\n") : "";
                    // A repeated number overwrites the earlier row, so the last one in the file
                    // wins.
                    Tabelle[L][N] = Testo == "" ? Italiano : Testo;
                }
            }
            return Tabelle;
        }

        /// <summary>
        /// Turns a table into an array indexed by text number. The length is the larger of 467 and
        /// the highest key plus one, e.g. a top key of 500 gives 501 slots. Numbers absent from the
        /// file stay null.
        /// </summary>
        private static string[] InMatrice(Dictionary<int, string> Tabella)
        {
            int Max = 466;
            foreach (int N in Tabella.Keys) { if (N > Max) { Max = N; } }
            string[] Matrice = new string[Max + 1];
            foreach (KeyValuePair<int, string> Voce in Tabella) { Matrice[Voce.Key] = Voce.Value; }
            return Matrice;
        }
    }

    public class cl : ClBase
    {
    }

    public class Kernel_Lingua : ClBase
    {
        public class cl : ClBase
        {
        }
    }
}
