/*
 * Gathers product-wide settings for the Revit add-in. Compile-time constants hold file names,
 * registry key paths and add-in manifest paths, while mutable static fields hold session data,
 * colours, licence prefixes and timers. Callers get copies of the const members built in at
 * compile time. The static fields form one shared copy per process that any code may read or
 * change. Static initialisers run once, on first use of a non-const member, creating two WinForms
 * timers and looking up three localised texts through Kernel_Lingua.
 */
using System.Windows.Forms;
using Kernel;

namespace BIM
{
    internal class IO_BIM
    {
        /// <summary>
        /// Starts null, and nothing in this class assigns it, so readers must handle null until
        /// other code stores a form.
        /// </summary>
        public static Form ControlloInPrimoPiano = null;

        /// <summary>
        /// BIM_Interop and BIM_Product hold the same text but are separate constants, so editing
        /// one leaves the other unchanged.
        /// </summary>
        public const string BIM_Interop = "Revit";

        public const string FileIcona = "Computi in Cloud.ico";
        public const string KeyPrimaria = @"Software\SolraDex\Computi in Cloud\";

        /// <summary>
        /// Repeats KeyPrimaria's text followed by "26", without a trailing backslash. It is typed
        /// out separately rather than built from KeyPrimaria, so an edit to one does not carry
        /// over.
        /// </summary>
        public const string KeySecondaria = @"Software\SolraDex\Computi in Cloud\26";
        /// <summary>
        /// Built by concatenating at compile time, giving "/p Software\SolraDex\Computi in Cloud\"
        /// with the trailing backslash kept.
        /// </summary>
        public const string Parametro64 = "/p " + @"Software\SolraDex\Computi in Cloud\";
        public const string Avvio64 = "avvio";

        public const string NomeChiave = "Computi in Cloud";

        public const string IdProdotto = "Computi in Cloud";
        public const string NomeAzienda = "SolraDex";
        public const string SitoInternet_Update = "www.vendor.example";

        public const string SitoInternet_Buy_It = "www.vendor.example";
        public const string SitoInternet_Buy_En = "www.vendor.example";
        public const string SitoInternet_Buy_Es = "www.vendor.example";
        public const string SitoInternet_Buy_Fr = "www.vendor.example";
        public const string SitoInternet_Buy_De = "www.vendor.example";

        public const string Cronologia_It = "https://remoteaccess.solradex.com/";
        public const string Cronologia_En = "https://remoteaccess.solradex.com/";
        public const string Cronologia_Es = "https://remoteaccess.solradex.com/";
        public const string Cronologia_Fr = "https://remoteaccess.solradex.com/";
        public const string Cronologia_De = "https://remoteaccess.solradex.com/";

        public const string GdPr = "https://www.solradex.com/gdpr/dpa";

        public const string CanaleYouTube = "https://www.plugin-channel.example/revit";

        public const string Install_Publisher = "SolraDex";

        public static bool AutorizzatoAlComputo = false;

        // TEAMVIEWER.exe
        public const string TeamViewer_Exe = "TeamViewer_Vendor.exe";

        // LUNGHEZZA DLL
        public const int LunghezzaDll = 21;

        #region APPOSITE PROPRIETA' ACCEDIBILI SOLO IN "None" DIREZIONE
        ////////////////////////////////////////////////////////////////

        public const string FileAddinSeven2026 = @"C:\ProgramData\Autodesk\Revit\Addins\2026\Computi in Cloud.addin";
        /// <summary>
        /// Each path names the same manifest file and differs only in the release folder. Drive and
        /// folder are fixed in the text rather than read from the environment.
        /// </summary>
        public const string FileAddinSeven2025 = @"C:\ProgramData\Autodesk\Revit\Addins\2025\Computi in Cloud.addin";
        public const string FileAddinSeven2024 = @"C:\ProgramData\Autodesk\Revit\Addins\2024\Computi in Cloud.addin";
        public const string FileAddinSeven2023 = @"C:\ProgramData\Autodesk\Revit\Addins\2023\Computi in Cloud.addin";
        public const string FileAddinSeven2022 = @"C:\ProgramData\Autodesk\Revit\Addins\2022\Computi in Cloud.addin";
        public const string FileAddinSeven2021 = @"C:\ProgramData\Autodesk\Revit\Addins\2021\Computi in Cloud.addin";
        public const string FileAddinSeven2020 = @"C:\ProgramData\Autodesk\Revit\Addins\2020\Computi in Cloud.addin";
        public const string FileAddinSeven2019 = @"C:\ProgramData\Autodesk\Revit\Addins\2019\Computi in Cloud.addin";
        public const string FileAddinSeven2018 = @"C:\ProgramData\Autodesk\Revit\Addins\2018\Computi in Cloud.addin";

        #endregion


        #region APPOSITE PROPRIETA' ACCEDIBILI SOLO SULLE DLL 
        //////////////////////////////////////////////////////

        public const string BIM_Product = "Revit";

        /// <summary>
        /// A const taken from another const, resolved at compile time, so it always equals
        /// Output.NomeProdotto_Output in the same build.
        /// </summary>
        public const string NomeProdotto = Output.NomeProdotto_Output;

        public const string FileIni = "Computi in Cloud.ini";
        public const string FileLan = "Computi in Cloud.lan";
        public const string NomeDllprodotto = "Computi in Cloud.dll";
        public const string Modulo64 = "JalneVex.exe";
        public const string Processo64 = "Computi in Cloud";
        public const string Manuale = "Computi in Cloud - Guida.pdf";
        public const string NomeBarraDegliStrumenti = "Computi In Cloud 26.1";
        /// <summary>
        /// The "\n" escape puts a newline in the label, so the text splits into two lines with
        /// "Plugin" on the second.
        /// </summary>
        public const string IconaPrincipale = "SolraDex\nPlugin";
        public const string FileConfigurazioni = "Computi in Cloud - Configurazioni Percorsi.xml";
        public const string FileCat = "Computi in Cloud.cat";
        public const string FileWbs = "Computi in Cloud.wbs";
        /// <summary>
        /// These three constants are empty strings.
        /// </summary>
        public const string Layer_IdEnt = "";
        public const string Stile_Di_Testo = "";
        public const string Font_Testo = "";
        public const string TestoParametri = "Parametri Revit";
        /// <summary>
        /// Both hold the same extension without a leading dot and differ only in the case of the
        /// first letter. Case-sensitive comparisons treat them as different values.
        /// </summary>
        public const string ExtKernelFile = "rrf";
        public const string EXTKernelFile = "Rrf";

        public static string SN_888 = "";
        public static string PIN_888 = "";
        public static bool Flag_Concorrente = false;

        /// <summary>
        /// Colour components are kept as decimal text, so they need parsing before use as numbers.
        /// Detrazioni is "255","0","0", which parses to full red, while the other groups are near
        /// grey.
        /// </summary>
        public static string Colore_Misurazioni_R = "190";
        public static string Colore_Misurazioni_G = "192";
        public static string Colore_Misurazioni_B = "192";
        public static string Colore_WBS_R = "191";
        public static string Colore_WBS_G = "192";
        public static string Colore_WBS_B = "192";
        public static string Colore_Stratificazioni_R = "192";
        public static string Colore_Stratificazioni_G = "192";
        public static string Colore_Stratificazioni_B = "192";
        public static string Colore_Detrazioni_R = "255";
        public static string Colore_Detrazioni_G = "0";
        public static string Colore_Detrazioni_B = "0";
        public static string Colore_MEP_R = "193";
        public static string Colore_MEP_G = "192";
        public static string Colore_MEP_B = "192";

        /// <summary>
        /// All three are "255", which parses to white.
        /// </summary>
        public static string Color_r = "255";
        public static string Color_g = "255";
        public static string Color_b = "255";
        /// <summary>
        /// Unlike the other file names, this one is a mutable static field rather than a const, so
        /// code can change it at run time.
        /// </summary>
        public static string FileLic = "Computi in Cloud.lic";
        public static string PrefissoKey = "203108";
        public static string Prefisso = "rus";
        public static string Prefisso_Pro = "rup";
        public static string Prefisso_MEP = "rum";
        public static string Prefisso_IFC = "rui";
        public static string Prefisso_Full = "ruf";
        public static string Prefisso_All = "rua";
        public static string Prefisso_MEP_IFC = "rub";
        public static string Prefisso_Pro_IFC = "ruc";

        public static string SitoInternet = "www.vendor.example";
        public static string Indirizzo_E_Mail = "info@vendor.example";
        public static string Rif_Tel = "0123 - 456.789";

        /// <summary>
        /// Session values start empty (Flag_Login false) and keep whatever is assigned for the rest
        /// of the process.
        /// </summary>
        public static string IstanzaID = "";
        public static string LanguageID = "";
        public static string CurrentCompany = "";
        public static string Codice_Progetto = "";
        public static string CompanyId = "";
        public static string Descrizione_Progetto = "";
        public static string Id_Progetto = "";
        public static string Id_Preventivo = "";
        public static string Codice_Preventivo = "";
        public static string Descrizione_Preventivo = "";
        public static string Credenziali_TS_Licenza = "";
        public static string Credenziali_TS_E_Mail = "";
        public static string Credenziali_TS_Pw = "";
        public static string Lingua_Listino = "";
        public static bool Flag_Login = false;
        /// <summary>
        /// -1 matches none of the labels ModelTypeId_0 to ModelTypeId_2, whose suffixes run 0, 1
        /// and 2.
        /// </summary>
        public static int ModelTypeId = -1;
        public static string ModelTypeId_0 = "Seleziona";
        public static string ModelTypeId_1 = "Modello standard di progetto/commessa";
        public static string ModelTypeId_2 = "Modello standard di progetto/commessa (BASE, COSTO, OFFERTA)";

        /// <summary>
        /// Stored separately from NomeBarraDegliStrumenti, which carries its own version text, so
        /// changing one does not update the other.
        /// </summary>
        public static string VerProdotto = "26.1";
        public static string DataPubblicazione = "20250831";

        public static string Prefisso_Abachi_Materiali = "SolraDex";
        public static string VersioneVerifica = "ci";

        /// <summary>
        /// Each WinForms Timer is created disabled with the default 100 ms interval. Tick fires
        /// only after Start or Enabled = true, on the thread running the message loop, and the two
        /// timers run independently.
        /// </summary>
        public static Timer MyNewTimer = new Timer();
        public static Timer MyNewTimerLic = new Timer();

        public static string Processo_Da_Gestire = "";

        public static int Hwnd_Revit = 0;

        /// <summary>
        /// The text is fetched once at type initialisation, so a later language change does not
        /// refresh it. An exception from Str surfaces as TypeInitializationException on first use
        /// of a non-const member.
        /// </summary>
        public static string TestoMisurazioni = Kernel_Lingua.cl.Str(1001);
        public static string TestoMisurazione = Kernel_Lingua.cl.Str(1002);
        public static string TestoMisure = Kernel_Lingua.cl.Str(1003);

        public static string Default_Raggruppatore_1 = "";
        public static string Default_Raggruppatore_2 = "";
        public static string Default_Raggruppatore_3 = "";
        /// <summary>
        /// Independent of the Output.Prodotto_Da_Autorizzare const. Both start false, but assigning
        /// this field leaves the const untouched.
        /// </summary>
        public static bool Prodotto_Da_Autorizzare = false;

        #endregion
    }
}
