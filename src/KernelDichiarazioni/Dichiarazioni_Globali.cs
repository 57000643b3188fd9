/*
 * Holds the add-in's shared state in static fields and fixed-size arrays, along with the helpers
 * that read and write that state. CaricaEpDrop appends rows to TblEP at MaxEP+1, and
 * TrovaEPTariffa searches the rows from 1 to MaxEP. ScriviDatabase writes TblEP, TblFrm and
 * TblCmpt to the .rrf file named by NomeFileRrf, which first asks Workset_LeggiValori for a
 * configured path. CaricaPreferenze reads the .ini file and sets fields through reflection by
 * their exact names. Gestione_File_Lock guards the same .rrf with a counted lock file, and the
 * other methods are string, colour and Revit selection helpers used by the forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using BIM;

namespace KernelDichiarazioni
{
    /// <summary>
    /// Stato condiviso dell'add-in: tabelle del computo (.rrf), preferenze, percorsi e funzioni di
    /// servizio usate da tutte le maschere.
    /// </summary>
    public class Dichiarazioni_Globali
    {
        /// <summary>
        /// Rows are addressed by index. CaricaEpDrop stops adding at MaxEP 9999, so the highest
        /// index it creates still fits this 10000-slot array.
        /// </summary>
        public static RecEP[] TblEP = new RecEP[10000];
        public static RecFormula[] TblFrm = new RecFormula[10000];
        /// <summary>
        /// Scomponi_Formula_Editor and EvidenzaInRevit use a TblCmpt index directly. That index is
        /// only valid from 1 to MaxCmpt.
        /// </summary>
        public static RecCmpt[] TblCmpt = new RecCmpt[100000];
        public static Matrice_IC[] TblIc = new Matrice_IC[5];
        public static RecPiano[] TblPiani = new RecPiano[1000];
        /// <summary>
        /// ScriviDatabase writes only entries 1 to 5, as Listino_1 to Listino_5, so entry 0 is
        /// never saved to the .rrf.
        /// </summary>
        public static string[] FileRec = new string[] { "", "", "", "", "", "" };
        public static string[] Elenco_Id_Istanze_Multiple = new string[0];
        public static string[] Elenco_Wbs_Da_Revit = new string[0];

        public static string XmlIC = "";
        public static string Progetto_Vuoto = "SenzaNome";
        /// <summary>
        /// Computed once, when the type is first used. File names are appended to it by plain
        /// concatenation, as in Prg_Path + IO_BIM.FileIni.
        /// </summary>
        public static string Prg_Path = RRD.SetPrgPath();
        public static int NDecExp = 2;
        /// <summary>
        /// Highest index in use in TblFrm. ScriviDatabase writes rows 0 to MaxFrm.
        /// </summary>
        public static long MaxFrm;
        /// <summary>
        /// Highest index in use in TblCmpt. Loops and bounds checks in this class stop at this
        /// value.
        /// </summary>
        public static long MaxCmpt;
        public static string Codice_Lingua = "";
        public static string ParametroSelezionato = "";
        public static string ValoreParametroSelezionato = "";
        public static string Prefisso_Revit_Find = "";
        public static bool TestMisurazione;
        public static bool Loop_Misurazioni;
        public static string ErroreCon = "";
        public static string Destinazione_Categoria = "";
        public static bool Avviso_RRF_Non_Compatibile;
        public static double Valore_Simulazione_Campo;
        public static bool ArchVISION_RP_Pro;
        public static bool Qucik_Computo;
        public static string SequenzeId = "";
        public static string Contenuto_Simulazione_Campo = "";
        public static bool FCarDb;
        /// <summary>
        /// Highest index in use in TblEP. Only CaricaEpDrop raises it here, one step at a time, up
        /// to 9999.
        /// </summary>
        public static long MaxEP;
        public static bool EscludiNessuna;
        public static bool Revit_Find;
        public static string Operatore = "";
        public static string Comune = "";
        public static string Provincia = "";
        public static double Valore_Simulazione_Computo;
        public static string Stato_Validità_Licenza = "";
        public static bool ArchVISION_RP_IFC;
        public static string Oggetto = "";
        public static string Committente = "";
        public static string ParteOpera = "";
        public static string Impresa = "";
        public static string Contenuto_Simulazione_Nome_Formula = "";
        public static string Parametro_IFC_Utente = "";
        public static string FileComputo = "";
        public static string FileArchvioCategorie = "Computi in Cloud - Archivio Categorie.txt";
        public static string Scelta_Show = "";
        public static long Selezione_IdEnt = -1;
        public static bool ArchVISION_RP_MEP;
        public static string ElencoFormuleCondivise = "";
        public static string AggiornaVoceEsistente = "";
        /// <summary>
        /// ACapo swaps every line break in descriptions for this mark, so each table record stays
        /// on one line of the .rrf.
        /// </summary>
        public static string CarattereACapo = "¶";
        public static string Workset_NomeFileRrf = "";
        public static bool Gestione_Wbs;
        public static RecEP TrovEP;
        public static string Wbs_Selezionata = "";
        public static bool Visualizza_Entita_Non_Associate;
        public static bool Anteprima;
        public static string Workset_NomeFileCat = "";
        public static string Prezzo_DD = "Prezzo1";
        public static string Parametro_Vano_Utente = "";
        public static string TipoRigoElaborato = "";
        public static string Prezzo_CME = "Prezzo1";
        public static bool Visualizza_Entita_Associate;
        /// <summary>
        /// Copies the Ard.Rk reference once, when the type is initialised.
        /// </summary>
        public static RegistryKey RkParametri = Ard.Rk;
        public static int Backup_rrf_Qta_Salvataggi_Eseguiti;
        public static Color ColoreDiFondo = Color.White;
        public static string Parametro_Locale_Utente = "";
        public static string CaratteriParametriCat = "[P]";
        public static bool TestMisurazioneUtente;
        public static bool LicenzaOffLine;
        public static int Riga_Ultimo_Materiale_Selezionato = -1;
        public static string File_RRF_Corrente = "";
        public static bool Categorie_Da_Parametro_Edificio;
        public static int OrdinamentoGriglia;
        public static bool Sub_Categorie_Da_Parametro_Piano;
        public static bool Gestione_Wbs_Multilivello;
        public static string Workset_NomeListinoDcf = "";
        public static string CodiceProdotto = "";
        public static bool Nascondi_Entita_Associate;
        public static bool FiltraPerTariffa;
        public static CultureInfo Current_ci;
        public static string UltimoComputoGenerato = "";
        public static string Famiglia_Originale = "";
        public static string ElencoIdEntEscluse = "";
        public static string ElencoIdEntIncluse = "";
        public static bool Kernel_Precedente;
        /// <summary>
        /// Set to true by Sw_Computo_Apri after it has started the output program.
        /// </summary>
        public static bool FPriM;
        /// <summary>
        /// Kept as text because the preference reader converts each value to the field's own type.
        /// "03" therefore stays "03", with its leading zero.
        /// </summary>
        public static string Backup_rrf_Qta_Backup = "03";
        public static bool PrefissoFasi;
        public static string Parametro_IFC_Default = "objecttypeoverride";
        public static string Parametro_Locale_Default = "Default (nome del Locale)";
        public static string Parametro_Vano_Default = "Default (nome del Vano)";
        public static bool Sincronizza_SuperCapitoli;
        public static bool Sincronizza_Capitoli;
        public static bool Sincronizza_SubCapitoli;
        public static bool Sincronizza_IMDO;
        public static bool Sincronizza_IMAT;
        public static bool Sincronizza_IATT;
        public static bool Sincronizza_ISIC;
        public static bool Sincronizza_Analisi;
        public static string Workset_NomeFileWbs = "";
        public static bool Gestione_Selezioni;
        public static bool Computo_File_XPWE;
        public static string Prodotto_Office_Avviato = "";
        public static DataGridViewColumn Colonna_Ordinata;
        public static string Tipo_Entita_Originale = "";
        public static string Tipo_Parametro_Revit_Visualizzabile = "";
        public static string TestoOrdinamentoGriglia = "";
        public static string Backup_rrf_Qta_Salvataggi = "010";
        public static bool Computo_File_XML;
        public static bool MisurazioneMagiCAD;
        public static string FileListino_Word = "";
        public static string ConfiguratoreExeMancante = "";
        public static bool Gestione_Filtri_MEP;
        public static bool Cambio_Lingua;
        public static string ElencoGruppiConAvviso = "";
        public static SortOrder Criterio_Ordinamento = SortOrder.None;
        public static bool MessaggioParametriCondivisi;
        public static bool MessaggioEvidenziaReport;
        public static bool Revit_In_Inglese;
        public static double FattoreVuoti = 1;
        public static bool ElencaValori;
        public static int Indice_Elenco_Wbs_Da_Revit;
        public static bool Computo_File_DCF;
        public static string Workset_NomeComputoDcf = "";
        public static bool Elemento_IFC;
        public static bool Flag_Associazione_A_Materiale_Esistente;
        public static int Qta_Show;
        public static bool Sel_Tutto;
        public static string FiltroTariffeDaVisualizzare = "";
        public static bool Flag_Messaggio_Avviso_Materiali_in_Show_Ent;
        public static bool Flag_Messaggio_Avviso_Collegamenti_in_Show_Ent;
        public static bool Nascondi_Entita_Non_Associate;
        public static bool TipoPrimus;
        public static bool Caricamento_Project_Editor;
        public static bool Caricamento_Materiali_Da_Project_Editor;
        public static string Ultimo_Materiale_Tipo_Selezionato = "";
        public static string Ultimo_Materiale_Nome_Selezionato = "";
        public static string EstensioneFileDiComputoOffice = "";
        public static bool App_On_Top;
        public static Bitmap memoryimage;
        public static int ProgressiovoCaricamenti;
        public static bool RibbonBar;
        public static bool Formato_Foglio_Orizzontale;
        public static bool Formato_Foglio_A4;
        public static bool ElencaSoloEsistenti;
        public static string TxtDetrazioniFinestre = "0";
        public static string TxtDetrazioniMurature = "0";
        public static bool CaricaEtichetteTipi;
        public static bool CaricaEtichetteMateriali;
        public static bool Backup_rrf_Salva;
        public static bool Backup_rrf_Avviso;
        public static bool Valorizza;
        public static bool ParamIFC;
        public static int Interi_Decimali_Articolo = -1;
        public static bool Computa_Articoli;
        public static bool AvviaMastro;
        public static bool MagiCAD_Tariffa_i;
        public static bool MagiCAD_Descrizione_Sintetica_i;
        public static bool MagiCAD_Descrizione_Breve_i;
        public static bool MagiCAD_Descrizione_Estesa_i;
        public static bool MagiCAD_Unita_Misura_i;
        public static bool MagiCAD_Importo_i;
        public static bool MagiCAD_Tariffa_t;
        public static string MagiCAD_Tariffa_Nome_Parametro_t = "";
        public static bool MagiCAD_Descrizione_Sintetica_t;
        public static string MagiCAD_Descrizione_Sintetica_Nome_Parametro_t = "";
        public static bool MagiCAD_Descrizione_Breve_t;
        public static string MagiCAD_Descrizione_Breve_Nome_Parametro_t = "";
        public static bool MagiCAD_Descrizione_Estesa_t;
        public static string MagiCAD_Descrizione_Estesa_Nome_Parametro_t = "";
        public static bool MagiCAD_Unita_Misura_t;
        public static string MagiCAD_Unita_Misura_Nome_Parametro_t = "";
        public static bool MagiCAD_Importo_t;
        public static string MagiCAD_Importo_Nome_Parametro_t = "";
        public static string FileListino_Excel = "";
        public static string SeparatoreMigliaia = "";
        public static string SeparatoreDecimali = "";
        public static string Id_Ultimo_Materiale_Tipo_Selezionato = "";
        public static bool GeneraOffice;
        public static bool Debug_MCS;
        public static string Testo_Debug_MCS = "";
        public static bool Messaggio_Project_Editor;
        public static bool Revit_In_Italiano;
        public static bool Revit_In_Spagnolo;
        public static bool Revit_In_Tedesco;
        public static bool Revit_In_Francese;
        public static bool Apri_Listino_Nei_Computi;
        public static bool Apri_Listino_Nelle_Anteprime;
        public static bool ChkDetrazioniFinestre;
        public static bool ChkDetrazioniMurature;
        public static string Verifica_Duplicati = "";
        public static bool TestMisurazioneCydeDor;
        public static bool Locali_Di_Pertinenza_Flag;
        public static string MagiCAD_Tariffa_Nome_Parametro_i = "";
        public static string MagiCAD_Descrizione_Sintetica_Nome_Parametro_i = "";
        public static string MagiCAD_Descrizione_Breve_Nome_Parametro_i = "";
        public static string MagiCAD_Descrizione_Estesa_Nome_Parametro_i = "";
        public static string MagiCAD_Unita_Misura_Nome_Parametro_i = "";
        public static string MagiCAD_Importo_Nome_Parametro_i = "";
        public static bool CambioSuperCategoria;
        public static bool AvvisoUnitaMancanti;
        public static string NomeComputo = "";
        public static bool Flag_CaricaEtichette;
        public static int HAutoCAD;
        public static long HPrimRev;
        public static string FileProgetto = "";
        public static bool Flag_Apertura_rrf;
        public static string Msg_Lic_TipoUtilizzo = "";
        public static string Msg_Lic_Mail_di_Riferimento = "";
        public static int Msg_Lic_Giorni_Rimanenti;
        public static string Old_Codice_Lingua = "";
        public static bool LicenzaCaricata;
        public static bool ArchVISION_Update;
        public static int Criteri_Blocchi;
        public static string FileListino = "";
        public static bool Genera888SP;
        public static bool Messaggio_Modulo_IFC;
        public static bool Aggiornamento_Id_Univoci;
        public static bool Stato_Desc_Breve_888SP;
        public static bool Stato_Desc_Estesa_888SP;
        public static bool Computo_File_Xlsx;
        public static bool Computo_File_Docx;
        public static bool Avviso_Parametro_IFC_Famiglia;
        public static int LARG_FIN_MISURAZIONI;
        public static int ALT_FIN_MISURAZIONI;
        public static int LAR_COL_TARIFFA;
        public static int LAR_COL_DESC;
        public static int LAR_COL_NOME;
        public static string Sezione_Listino_Esterno = "";
        public static bool CambioCategoria;
        public static bool CambioSubCategoria;

        /// <summary>
        /// ModEsp and TipoEsp are read and written only through the Get/Set pairs below.
        /// </summary>
        private static string ModEsp = "";
        private static string TipoEsp = "";

        /// <summary>
        /// Testo fra &lt;tag&gt; e &lt;/tag&gt; (ricerca semplice, i tag possono contenere spazi); "0" se il tag manca.
        /// </summary>
        public static string TrovaInXml(string Tag, string Testo)
        {
            // Returns the first occurrence only. "0" stands for both a missing tag and a real
            // value of 0, so callers that must tell them apart check Contains first.
            if (Testo == null) { return "0"; }
            int Inizio = Testo.IndexOf("<" + Tag + ">");
            if (Inizio < 0) { return "0"; }
            // Skips the '<' and '>' around the tag. For "<Tariffa>A.1</Tariffa>" the start moves
            // from 0 to 9, the end is found at 12, and the result is "A.1".
            Inizio = Inizio + Tag.Length + 2;
            int Fine = Testo.IndexOf("</" + Tag + ">", Inizio);
            if (Fine < 0) { return "0"; }
            return Testo.Substring(Inizio, Fine - Inizio);
        }

        public static string ArrotondaSTR(string Valore, int Decimali)
        {
            decimal V;
            // Parses with the current culture and returns the input unchanged when it is not a
            // number. With it-IT, "2,345" and 2 decimals gives 2,35, because midpoints round away
            // from zero.
            if (!decimal.TryParse(Valore, NumberStyles.Float, CultureInfo.CurrentCulture, out V)) { return Valore; }
            // Math.Round on a decimal accepts only 0 to 28 decimals and throws outside that range.
            // The "F" format also prints trailing zeros, so 2 becomes "2,00".
            return Math.Round(V, Decimali, MidpointRounding.AwayFromZero).ToString("F" + Decimali.ToString());
        }

        public static double Tronca(double Valore, int Decimali)
        {
            // Works in decimal so the scaling does not pick up binary rounding errors. Casting a
            // double larger than decimal's range throws OverflowException.
            decimal Fattore = (decimal)Math.Pow(10, Decimali);
            // Truncation goes toward zero. For 2.789 with 2 decimals: 278.9 becomes 278, then
            // 2.78. For -2.789 the result is -2.78.
            return (double)(Math.Truncate((decimal)Valore * Fattore) / Fattore);
        }

        /// <summary>
        /// Come Mid del VB: posizione dalla 1, Lunghezza -1 = fino in fondo.
        /// </summary>
        public static string VbMid(string Testo, int Inizio, int Lunghezza = -1)
        {
            // Positions start at 1. A start past the end gives "", and a start below 1 makes
            // Substring throw.
            if (Testo == null || Inizio > Testo.Length) { return ""; }
            // A length that runs past the end is clipped. VbMid("Muri", 3, 10) returns "ri", while
            // VbMid("Muri", 2, 2) returns "ur".
            if (Lunghezza < 0 || Inizio - 1 + Lunghezza > Testo.Length) { return Testo.Substring(Inizio - 1); }
            return Testo.Substring(Inizio - 1, Lunghezza);
        }

        /// <summary>
        /// Come InStr del VB: posizione dalla 1, 0 se non trovato.
        /// </summary>
        public static int VbInStr(int Inizio, string Testo, string Cerca)
        {
            // Inizio may be as high as Length+1, which searches an empty tail. A null text or
            // search string gives 0.
            if (Testo == null || Cerca == null || Inizio > Testo.Length + 1) { return 0; }
            // The comparison is ordinal and case-sensitive. IndexOf returns -1 when nothing is
            // found, and adding 1 turns that into 0. VbInStr(1, "a$b", "$") gives 2.
            return Testo.IndexOf(Cerca, Inizio - 1, StringComparison.Ordinal) + 1;
        }

        public static void SetModEsp(string Modo) { ModEsp = Modo; }
        public static string GetModEsp() { return ModEsp; }
        public static void SetTipoEsp(string Tipo) { TipoEsp = Tipo; }
        public static string GetTipoEsp() { return TipoEsp; }

        public static string MaiuscalaPrimaLettera(string Testo)
        {
            if (string.IsNullOrEmpty(Testo)) { return Testo; }
            // Only the first character is upper-cased, using the current culture. The rest of the
            // text is left as it is.
            return Testo.Substring(0, 1).ToUpper() + Testo.Substring(1);
        }

        public static int Stringa_in_ValoreIntero(string Testo)
        {
            int Valore;
            // Testo must not be null, because Trim is called on it. Text that is not an integer,
            // or is outside the int range, gives 0.
            if (int.TryParse(Testo.Trim(), out Valore)) { return Valore; }
            return 0;
        }

        public static long TrovaEPTariffa(string Tariffa)
        {
            // Linear scan from row 1 to MaxEP. Row 0 is never checked. Rows with IdEP 0 or below
            // count as empty, matching is exact and case-sensitive, and the first match wins. The
            // result is -1 when nothing matches.
            for (long i = 1; i <= MaxEP; i++)
            {
                if (TblEP[i].IdEP > 0 && TblEP[i].Tariffa == Tariffa) { return i; }
            }
            return -1;
        }

        public static void ApriSitoWebGenerale(Form Proprietario, string Url, bool Flag)
        {
            Kernel.Form_Informazioni.ApriSitoWebGenerale(Proprietario, Url, Flag);
        }

        // Voci del file .ini (Prg_Path + IO_BIM.FileIni): un <Nome>valore</Nome> per riga.
        internal static readonly string[] Preferenze_Globali = { "FileListino", "FileListino_Excel", "FileListino_Word", "FileComputo", "FileProgetto",
            "NDecExp", "Prezzo_DD", "OrdinamentoGriglia", "TestoOrdinamentoGriglia", "Apri_Listino_Nei_Computi", "Apri_Listino_Nelle_Anteprime",
            "CaricaEtichetteTipi", "CaricaEtichetteMateriali", "ChkDetrazioniFinestre", "ChkDetrazioniMurature", "TxtDetrazioniFinestre", "TxtDetrazioniMurature",
            "App_On_Top", "Criteri_Blocchi", "ArchVISION_Update", "Backup_rrf_Salva", "Backup_rrf_Avviso", "Backup_rrf_Qta_Salvataggi", "Backup_rrf_Qta_Backup" };
        /// <summary>
        /// Each name must be a public static field of IO_BIM. LeggiPreferenza looks fields up by
        /// this exact text, and AssegnaColore expects the R, G and B triples.
        /// </summary>
        internal static readonly string[] Preferenze_IO_BIM = { "Colore_Misurazioni_R", "Colore_Misurazioni_G", "Colore_Misurazioni_B",
            "Colore_WBS_R", "Colore_WBS_G", "Colore_WBS_B", "Colore_Stratificazioni_R", "Colore_Stratificazioni_G", "Colore_Stratificazioni_B",
            "Colore_Detrazioni_R", "Colore_Detrazioni_G", "Colore_Detrazioni_B", "Colore_MEP_R", "Colore_MEP_G", "Colore_MEP_B",
            "Credenziali_TS_Licenza", "Credenziali_TS_E_Mail", "Credenziali_TS_Pw" };

        // Elenco standard dei tipi di entità (nomi interni, in italiano).
        private static readonly string[] ElencoTipi = { "Muri", "Porte", "Finestre", "Solette", "Tetti", "Scale", "Scala multipiano", "Ringhiere", "Rampe inclinate",
            "Pilastri", "Arredi", "Verde", "Pilastri strutturali", "Collegamenti strutturali", "Bordi solaio", "Locali", "Fondazioni strutturali", "Telaio strutturale",
            "Sistemi di travi strutturali", "Sistemi di facciata continua", "Piastre", "Ancoraggi", "Isolamenti condotti", "Rivestimenti condotti", "Isolamenti tubazioni",
            "Muri sovrapposti", "Dispositivi telefonici", "Dispositivi di illuminazione", "Linee", "Dividi superficie", "Fondazioni muro", "Controsoffitti", "Passerelle",
            "Condotto", "Tubazione", "Tubi protettivi", "Raccordi passerella", "Raccordi tubazione", "Apparecchi idraulici", "Raccordi condotto", "Bocchettoni",
            "Attrezzatura meccanica", "Raccordi tubo protettivo", "Modelli generici", "Sistemi di arredo", "Scanalature", "Pannelli di facciata continua",
            "Montanti della facciata continua", "Fasce", "Grondaie", "Intradossi tetto", "Materiali", "Apparecchi elettrici", "Dispositivi dati",
            "Dispositivi chiamata infermiera", "Dispositivi di comunicazione", "Dispositivi di sicurezza", "Dispositivi allarme incendio", "Attrezzatura elettrica",
            "Apparecchi per illuminazione", "Accessori per tubazioni", "Condotto flessibile", "Attrezzature speciali", "Arredi fissi", "Armatura strutturale",
            "Stratigrafia", "Estrusioni muro", "Massa", "Piattaforme", "Topografia", "Vani", "Armatura su area strutturale", "Aree",
            "Zone riscaldamento, ventilazione e aria condizionata", "Tubazioni flessibili", "Estintori", "Accessori per condotti", "Posti auto", "Planimetria",
            "Gruppi di modello", "Solido topografico", "Circuiti elettrici", "Cavi", "Assiemi" };

        /// <summary>
        /// Counts Blocca calls that have not yet been released. The lock file is deleted only when
        /// this returns to zero.
        /// </summary>
        private static int Blocchi_Rrf = 0;

        /// <summary>
        /// Carica le preferenze salvate da RRD.SalvaPreferenze; con Flag a true crea il file con i valori
        /// correnti quando manca.
        /// </summary>
        public static void CaricaPreferenze(bool Flag)
        {
            string NomeFile = Prg_Path + IO_BIM.FileIni;
            // When the file is missing, nothing is read. With Flag set, RRD.SalvaPreferenze writes
            // the current values, so the next load finds the file.
            if (!File.Exists(NomeFile))
            {
                if (Flag) { RRD.SalvaPreferenze(); }
                return;
            }
            // The whole file is read once and each tag is searched in the full text. Line order
            // does not matter, and the first copy of a repeated tag wins.
            string Testo = File.ReadAllText(NomeFile);
            foreach (string Nome in Preferenze_Globali) { LeggiPreferenza(typeof(Dichiarazioni_Globali), Nome, Testo); }
            foreach (string Nome in Preferenze_IO_BIM) { LeggiPreferenza(typeof(IO_BIM), Nome, Testo); }
            // The keys are copied with ToList before the loop, so assigning values inside the loop
            // does not change the collection being enumerated.
            foreach (string Chiave in RRD.Preferenze.Keys.ToList())
            {
                // Only the exact text "True" gives true. "true", "1" or any other value sets the
                // preference to false.
                if (Testo.Contains("<Pref_" + Chiave + ">")) { RRD.Preferenze[Chiave] = TrovaInXml("Pref_" + Chiave, Testo) == "True"; }
            }
            foreach (string Chiave in RRD.Posizioni.Keys.ToList())
            {
                // Window positions that are not integers become 0, through
                // Stringa_in_ValoreIntero.
                if (Testo.Contains("<XY_" + Chiave + ">")) { RRD.Posizioni[Chiave] = Stringa_in_ValoreIntero(TrovaInXml("XY_" + Chiave, Testo)); }
            }
        }

        private static void LeggiPreferenza(Type Classe, string Nome, string Testo)
        {
            // A tag that is absent leaves the field at its current value, which is usually the
            // initialiser declared above.
            if (!Testo.Contains("<" + Nome + ">")) { return; }
            System.Reflection.FieldInfo Campo = Classe.GetField(Nome);
            // Values are converted with the invariant culture, so a double must use '.' as its
            // separator, and a bool field expects "True" or "False". Text that cannot be converted
            // throws, and the remaining preferences are not read.
            Campo.SetValue(null, Convert.ChangeType(TrovaInXml(Nome, Testo), Campo.FieldType, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Valori del percorso configurato (Form_Percorsi_File_Condivisi) per il progetto aperto; false se il
        /// progetto non vi compare.
        /// </summary>
        public static bool Workset_LeggiValori(string ModuloChiamante)
        {
            string NomeFile = Prg_Path + IO_BIM.FileConfigurazioni;
            if (!File.Exists(NomeFile)) { return false; }
            // Path plus name of the open Revit document, lower-cased, for the comparison with the
            // Progetto_Revit entry.
            string Progetto = (RRD.Revit.FilePath + RRD.Revit.FileName).ToLower();
            // The order of these tags fixes the positions in Valori: 0 is the project, 1 to 5 are
            // the file names copied out below.
            string[] Tag = { "Progetto_Revit", "Listino_CIC", "Associazioni_CIC", "Categorie_CIC", "Computo_CIC", "Struttura_WBS" };
            string[] Valori = new string[6];
            // Works line by line, so each tag must open and close on the same line of the
            // configuration file.
            foreach (string Riga in File.ReadAllLines(NomeFile))
            {
                // A new ProgRiga block starts with empty values, so it never keeps entries from
                // the block before it.
                if (Riga.Contains("<ProgRiga ")) { Valori = new string[6]; }
                for (int t = 0; t < Tag.Length; t++)
                {
                    // Spaces and surrounding double quotes are removed from each value.
                    if (Riga.Contains("<" + Tag[t] + ">")) { Valori[t] = TrovaInXml(Tag[t], Riga).Trim().Trim('"').Trim(); }
                }
                // Drops the last 4 characters of Progetto_Revit (the extension) and compares
                // without regard to case or slash style. "C:/Prj/Casa.rvt" becomes "c:\prj\casa"
                // and matches FilePath "C:\Prj\" plus FileName "Casa".
                if (Riga.Contains("</ProgRiga>") && Valori[0] != null && Valori[0].Length > 4
                    && Valori[0].Substring(0, Valori[0].Length - 4).Replace('/', '\\').ToLower() == Progetto.Replace('/', '\\'))
                {
                    // The first matching block wins. Tags missing from that block give empty names
                    // rather than null.
                    Workset_NomeListinoDcf = Valori[1] ?? "";
                    Workset_NomeFileRrf = Valori[2] ?? "";
                    Workset_NomeFileCat = Valori[3] ?? "";
                    Workset_NomeComputoDcf = Valori[4] ?? "";
                    Workset_NomeFileWbs = Valori[5] ?? "";
                    return true;
                }
            }
            return false;
        }

        // File .rrf del progetto corrente, come lo cercano RRD_Revit.LeggiDatabase_Revit e RRD_Civil.LeggiDatabase_Civil.
        internal static string NomeFileRrf(string ModuloChiamante)
        {
            // Order of choice: the configured workset path, then the RRD.GetFileComputo file when
            // no Revit document is open, then "" when the document has no name. Otherwise the name
            // is built from FilePath and FileName, for example "C:\Prj\" and "Casa" give
            // "C:\Prj\Casa.rrf".
            if (Workset_LeggiValori(ModuloChiamante)) { return Workset_NomeFileRrf; }
            if (RRD.Revit.Doc == null && RRD.GetFileComputo() != "") { return RRD.GetFileComputo(); }
            if (RRD.Revit.FileName.Length < 1) { return ""; }
            return RRD.Revit.FilePath + RRD.Revit.FileName + ".rrf";
        }

        private static string ACapo(string Testo)
        {
            // "\r\n" is replaced first so that each pair becomes a single mark, not two. "a\r\nb"
            // becomes "a¶b". A null text gives "".
            return (Testo ?? "").Replace("\r\n", CarattereACapo).Replace("\n", CarattereACapo).Replace("\r", CarattereACapo);
        }

        /// <summary>
        /// Scrive le tabelle del computo nel .rrf: intestazione, blocchi e le righe di TblEP, TblFrm e TblCmpt.
        /// Ogni riga di TblEP è scritta una volta, su una riga del file, come la prendono i lettori.
        /// </summary>
        public static void ScriviDatabase(string ModuloChiamante)
        {
            // When no file name can be resolved, nothing is written and the tables stay only in
            // memory.
            string NomeFile = NomeFileRrf(ModuloChiamante);
            if (NomeFile == "") { return; }
            // The whole file is built in memory and written in one call at the end.
            System.Text.StringBuilder Dati = new System.Text.StringBuilder();
            Dati.AppendLine("<Release>" + IO_BIM.VerProdotto + "</Release>");
            Dati.AppendLine("<Build>" + IO_BIM.DataPubblicazione + "</Build>");
            Dati.AppendLine("<NomeComputo>" + NomeComputo + "</NomeComputo>");
            Dati.AppendLine("<Operatore>" + Operatore + "</Operatore>");
            Dati.AppendLine("<Comune>" + Comune + "</Comune>");
            Dati.AppendLine("<Provincia>" + Provincia + "</Provincia>");
            Dati.AppendLine("<Oggetto>" + Oggetto + "</Oggetto>");
            Dati.AppendLine("<Committente>" + Committente + "</Committente>");
            Dati.AppendLine("<ParteOpera>" + ParteOpera + "</ParteOpera>");
            Dati.AppendLine("<Impresa>" + Impresa + "</Impresa>");
            Dati.AppendLine("<Cloud>");
            // These tag names contain spaces. TrovaInXml matches tags as plain text, so it can
            // read them back.
            Dati.AppendLine("<Codice Progetto>" + IO_BIM.Codice_Progetto + "</Codice Progetto><Codice Preventivo>" + IO_BIM.Codice_Preventivo + "</Codice Preventivo>"
                + "<Raggruppatore 1>" + IO_BIM.Default_Raggruppatore_1 + "</Raggruppatore 1><Raggruppatore 2>" + IO_BIM.Default_Raggruppatore_2 + "</Raggruppatore 2>"
                + "<Raggruppatore 3>" + IO_BIM.Default_Raggruppatore_3 + "</Raggruppatore 3>");
            Dati.AppendLine("</Cloud>");
            Dati.AppendLine("<Sincronizzazioni>");
            string Riga = "";
            for (int n = 1; n <= 5; n++) { Riga = Riga + "<Listino_" + n + ">" + FileRec[n] + "</Listino_" + n + ">"; }
            // This array and NomiSincronizza are paired by position, so the order of one must
            // follow the other.
            bool[] Sincronizza = { Sincronizza_SuperCapitoli, Sincronizza_Capitoli, Sincronizza_SubCapitoli, Sincronizza_IMDO, Sincronizza_ISIC, Sincronizza_IMAT, Sincronizza_IATT, Sincronizza_Analisi };
            string[] NomiSincronizza = { "SuperCapitoli", "Capitoli", "SubCapitoli", "IMDO", "ISIC", "IMAT", "IATT", "Analisi" };
            // Each flag is written as "1" or "0", not as True/False.
            for (int n = 0; n < Sincronizza.Length; n++) { Riga = Riga + "<Sincronizza_" + NomiSincronizza[n] + ">" + (Sincronizza[n] ? "1" : "0") + "</Sincronizza_" + NomiSincronizza[n] + ">"; }
            Dati.AppendLine(Riga);
            Dati.AppendLine("</Sincronizzazioni>");
            Dati.AppendLine("<Backup>");
            Dati.AppendLine("<ProgressivoSalvataggiEseguiti>" + Backup_rrf_Qta_Salvataggi_Eseguiti + "</ProgressivoSalvataggiEseguiti>");
            Dati.AppendLine("</Backup>");
            Dati.AppendLine("<IFC>");
            Dati.AppendLine("<PsetUtente>" + Parametro_IFC_Utente + "</PsetUtente>");
            Dati.AppendLine("</IFC>");
            Dati.AppendLine("<Locali>");
            Dati.AppendLine("<ParametroLocaleUtente>" + Parametro_Locale_Utente + "</ParametroLocaleUtente>");
            Dati.AppendLine("</Locali>");
            Dati.AppendLine("<Vani>");
            Dati.AppendLine("<ParametroVanoUtente>" + Parametro_Vano_Utente + "</ParametroVanoUtente>");
            Dati.AppendLine("</Vani>");
            Dati.AppendLine("<TblEP>");
            // Rows with IdEP 0 or below, or with no Tariffa, are skipped. Each written row carries
            // its index in <i>, so a reader can put it back in the same slot.
            for (long i = 0; i <= MaxEP; i++)
            {
                RecEP EP = TblEP[i];
                if (EP.IdEP <= 0 || EP.Tariffa == null) { continue; }
                // DesSintetica is saved under the DesRidotta tag, the same tag CaricaEpDrop reads
                // into DesSintetica. Only the three descriptions pass through ACapo.
                Riga = "<i>" + i + "</i><IdEP>" + EP.IdEP + "</IdEP><Tariffa>" + EP.Tariffa + "</Tariffa><DesRidotta>" + ACapo(EP.DesSintetica) + "</DesRidotta>"
                    + "<DesBreve>" + ACapo(EP.DesBreve) + "</DesBreve><DesEstesa>" + ACapo(EP.DesEstesa) + "</DesEstesa><UnMisura>" + EP.UnMisura + "</UnMisura>"
                    + "<Prezzo1>" + EP.Prezzo1 + "</Prezzo1><TipoFormato>" + EP.TipoFormato + "</TipoFormato><Versione>" + EP.Versione + "</Versione>"
                    + "<FileNameDocumento>" + EP.FileNameDocumento + "</FileNameDocumento>";
                Dati.AppendLine(Riga);
            }
            Dati.AppendLine("</TblEP>");
            Dati.AppendLine("<TblFrm>");
            for (long i = 0; i <= MaxFrm; i++)
            {
                RecFormula F = TblFrm[i];
                // Rows with IdFrm 0 or below count as empty and are not written.
                if (F.IdFrm <= 0) { continue; }
                Dati.AppendLine("<i>" + i + "</i><IdFrm>" + F.IdFrm + "</IdFrm><IdEP>" + F.IdEP + "</IdEP><NomeFrm>" + F.NomeFrm + "</NomeFrm><Commento>" + F.Commento + "</Commento>"
                    + "<Descrizione>" + ACapo(F.Descrizione) + "</Descrizione><Intestazione>" + ACapo(F.Intestazione) + "</Intestazione><TipoLavoro>" + F.TipoLavoro + "</TipoLavoro>"
                    + "<PartiUguali>" + F.PartiUguali + "</PartiUguali><Lunghezza>" + F.Lunghezza + "</Lunghezza><Condizioni>" + F.Condizioni + "</Condizioni>"
                    + "<Larghezza>" + F.Larghezza + "</Larghezza><HPeso>" + F.HPeso + "</HPeso><FlagNeg>" + F.FlagNeg + "</FlagNeg><Multiriga>" + F.Multiriga + "</Multiriga>"
                    + "<TipoEntita>" + F.TipoEntita + "</TipoEntita><Fase>" + F.Fase + "</Fase><Detrazione_Strato>" + F.Detrazione_Strato + "</Detrazione_Strato>");
            }
            Dati.AppendLine("</TblFrm>");
            Dati.AppendLine("<TblCmpt>");
            for (long i = 0; i <= MaxCmpt; i++)
            {
                RecCmpt C = TblCmpt[i];
                // A row needs both a formula id and an entity id to be saved.
                if (C.IdFrm <= 0 || C.IdEnt == null) { continue; }
                Dati.AppendLine("<i>" + i + "</i><IdFrm>" + C.IdFrm + "</IdFrm><IdEnt>" + C.IdEnt + "</IdEnt><TipoEnt>" + C.TipoEnt + "</TipoEnt><NumProgMis>" + C.NumProgMis + "</NumProgMis>");
            }
            Dati.AppendLine("</TblCmpt>");
            // Replaces any existing file completely.
            File.WriteAllText(NomeFile, Dati.ToString());
            // Updated only after the write has succeeded. If WriteAllText throws, the previous
            // value stays.
            File_RRF_Corrente = NomeFile;
        }

        /// <summary>
        /// Icona dell'applicazione sulla maschera; con EseguiResize la riporta entro lo schermo, con view la
        /// tiene in primo piano se richiesto dalle preferenze.
        /// </summary>
        public static bool GestisciIcona(Form Maschera, bool EseguiResize = true, bool view = true)
        {
            // The icon is loaded from disk on every call. When the file is missing, the form keeps
            // its current icon.
            if (File.Exists(Prg_Path + IO_BIM.FileIcona)) { Maschera.Icon = new Icon(Prg_Path + IO_BIM.FileIcona); }
            if (EseguiResize)
            {
                // Only shrinks the form to the working area of the screen that shows it. The
                // position is not changed.
                Rectangle Schermo = Screen.FromControl(Maschera).WorkingArea;
                if (Maschera.Width > Schermo.Width) { Maschera.Width = Schermo.Width; }
                if (Maschera.Height > Schermo.Height) { Maschera.Height = Schermo.Height; }
            }
            // Only ever sets TopMost to true. A form that is already on top is not reset here.
            if (view && App_On_Top) { Maschera.TopMost = true; }
            return true;
        }

        /// <summary>
        /// Blocco del .rrf corrente con un file ".lck" che nomina l'utente; false quando lo tiene un altro.
        /// </summary>
        public static bool Gestione_File_Lock(string Azione, Form Maschera)
        {
            string NomeFile = NomeFileRrf("Lock");
            // When there is no .rrf file, there is nothing to lock and the call reports success.
            if (NomeFile == "") { return true; }
            string FileBlocco = NomeFile + ".lck";
            string Utente = Environment.MachineName + "\\" + Environment.UserName;
            if (Azione == "Blocca")
            {
                // The file is locked by someone else: the message shows the file name and the
                // stored owner, and false is returned.
                if (File.Exists(FileBlocco) && File.ReadAllText(FileBlocco).Trim() != Utente)
                {
                    MessageBox.Show(Maschera, NomeFile + "\n\n" + File.ReadAllText(FileBlocco).Trim(), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Overwrites the owner and counts the call, so every Blocca needs its own matching
                // release.
                File.WriteAllText(FileBlocco, Utente);
                Blocchi_Rrf++;
                return true;
            }
            // Any Azione other than "Blocca" releases. After two Blocca calls, the first release
            // leaves the count at 1 and keeps the file; the second brings it to 0 and deletes the
            // file if it still names this user. The count never goes below zero.
            if (Blocchi_Rrf > 0) { Blocchi_Rrf--; }
            if (Blocchi_Rrf == 0 && File.Exists(FileBlocco) && File.ReadAllText(FileBlocco).Trim() == Utente) { File.Delete(FileBlocco); }
            return true;
        }

        public static Color AssegnaColore(Control Controllo, string Categoria)
        {
            // "Wbs" is mapped to the upper-case field names; any other category is used as given.
            // "MEP" reads Colore_MEP_R, G and B, and a category with no such fields in IO_BIM
            // makes GetField return null.
            string Nome = "Colore_" + (Categoria == "Wbs" ? "WBS" : Categoria) + "_";
            // Color.FromArgb throws when a component is outside 0 to 255.
            Color Colore = Color.FromArgb(Convert.ToInt32(typeof(IO_BIM).GetField(Nome + "R").GetValue(null)),
                                          Convert.ToInt32(typeof(IO_BIM).GetField(Nome + "G").GetValue(null)),
                                          Convert.ToInt32(typeof(IO_BIM).GetField(Nome + "B").GetValue(null)));
            // With a null control, the colour is only returned.
            if (Controllo != null) { Controllo.BackColor = Colore; }
            return Colore;
        }

        /// <summary>
        /// Testo del suggerimento, a capo ogni 80 caratteri circa.
        /// </summary>
        public static string Visualizza_ToolTips_Lt(string Testo)
        {
            // Simple word wrap. Testo must not be null, and a single word longer than 80
            // characters stays whole on its own line.
            System.Text.StringBuilder Risultato = new System.Text.StringBuilder();
            int Lunghezza = 0;
            foreach (string Parola in Testo.Trim().Split(' '))
            {
                // Breaks before a word that would push the line past 80 characters. If the line
                // holds 78 characters and the next word has 5, a newline is added first and the
                // count restarts at 0.
                if (Lunghezza > 0 && Lunghezza + Parola.Length > 80) { Risultato.Append("\n"); Lunghezza = 0; }
                else if (Lunghezza > 0) { Risultato.Append(" "); Lunghezza++; }
                Risultato.Append(Parola);
                Lunghezza += Parola.Length;
            }
            return Risultato.ToString();
        }

        /// <summary>
        /// Testo su una riga e senza caratteri di controllo, prima della codifica XML.
        /// </summary>
        public static string TestSTR(string Testo)
        {
            // A null input gives "" instead of throwing.
            if (Testo == null) { return ""; }
            // Line breaks and tabs become spaces before control characters are removed, so words
            // on either side do not merge. "A\r\nB\tC" becomes "A B C".
            Testo = Testo.Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ").Replace("\t", " ");
            return new string(Testo.Where(c => !char.IsControl(c)).ToArray()).Trim();
        }

        /// <summary>
        /// Materiale (id o nome) di una formula di stratificazione: il testo fra "($" e "$".
        /// </summary>
        public static string Pulisci_Formula(string NomeFormula)
        {
            // NomeFormula must not be null.
            int Inizio = NomeFormula.IndexOf("($");
            // With no "($", the text is returned without "(Global)" and without any '$'
            // characters.
            if (Inizio < 0) { return NomeFormula.Replace("(Global)", "").Replace("$", "").Trim(); }
            string Resto = NomeFormula.Substring(Inizio + 2);
            int Fine = Resto.IndexOf("$");
            // "Intonaco ($123$)" leaves "123$)" after the "($", which is cut at the next '$' to
            // give "123". When there is no closing '$', the rest of the text is returned.
            return (Fine < 0 ? Resto : Resto.Substring(0, Fine)).Trim();
        }

        /// <summary>
        /// Vero per le voci di detrazione: il testo contiene "Detrazione" (o la sua traduzione, Str(1778)).
        /// </summary>
        public static bool VerificaDetrazione(string Tariffa)
        {
            string Testo = Tariffa.ToLower();
            string Voce = Kernel_Lingua.cl.Str(1778).Trim().ToLower();
            // The translated word counts only when it is not empty, because Contains("") would be
            // true for every tariff. The check ignores case.
            return Testo.Contains("detrazione") || (Voce != "" && Testo.Contains(Voce));
        }

        /// <summary>
        /// Aggiunge (o aggiorna, per la stessa tariffa o per TariffaPrecedente) una voce di TblEP dai tag
        /// Tariffa, DesRidotta, DesBreve, DesEstesa, UnMisura e Prezzo1; -1 se manca la tariffa o la tabella è piena.
        /// </summary>
        public static long CaricaEpDrop(string Xml, Form Proprietario, string TariffaPrecedente)
        {
            if (!Xml.Contains("<Tariffa>")) { return -1; }
            string Tariffa = TrovaInXml("Tariffa", Xml).Trim();
            // A missing or blank Tariffa adds nothing and returns -1.
            if (Tariffa == "") { return -1; }
            long i = -1;
            // Looking up TariffaPrecedente first lets a renamed tariff update its own row. If
            // "A.1" sits in row 5 and the new text is "A.2", row 5 becomes "A.2" and no row is
            // added.
            if (TariffaPrecedente != "") { i = TrovaEPTariffa(TariffaPrecedente); }
            // Otherwise the row with the new tariff is reused, so the same tariff is never added
            // twice.
            if (i < 1) { i = TrovaEPTariffa(Tariffa); }
            if (i < 1)
            {
                // 9999 is the last index that fits TblEP's 10000 slots.
                if (MaxEP >= 9999) { return -1; }
                MaxEP++;
                i = MaxEP;
                // For a new row, IdEP is the row index. TipoFormato, Versione and
                // FileNameDocumento are set only here, so an existing row keeps its own values.
                TblEP[i] = new RecEP { IdEP = i, TipoFormato = "", Versione = "", FileNameDocumento = "" };
            }
            TblEP[i].Tariffa = Tariffa;
            // A field whose tag is missing from Xml is set to "", so an update with partial XML
            // clears the descriptions, unit or price it does not carry.
            TblEP[i].DesSintetica = Xml.Contains("<DesRidotta>") ? TrovaInXml("DesRidotta", Xml).Trim() : "";
            TblEP[i].DesBreve = Xml.Contains("<DesBreve>") ? TrovaInXml("DesBreve", Xml).Trim() : "";
            TblEP[i].DesEstesa = Xml.Contains("<DesEstesa>") ? TrovaInXml("DesEstesa", Xml).Trim() : "";
            TblEP[i].UnMisura = Xml.Contains("<UnMisura>") ? TrovaInXml("UnMisura", Xml).Trim() : "";
            TblEP[i].Prezzo1 = Xml.Contains("<Prezzo1>") ? TrovaInXml("Prezzo1", Xml).Trim() : "";
            return i;
        }

        /// <summary>
        /// Posizione del tipo di entità (in qualunque lingua) nell'elenco standard; -1 se non vi compare.
        /// </summary>
        public static int CalcIdxTipo(string Categoria)
        {
            // The category is translated before the search, so localized names find the same
            // position as the internal names.
            return Array.IndexOf(ElencoTipi, RRD_Revit.Traduci(Categoria, false));
        }

        public static void PopolaComboConElencoTipi(ComboBox Combo, TextBox Testo)
        {
            // AddRange appends without clearing, so a second call lists the types twice. A null
            // control is simply skipped.
            if (Combo != null) { Combo.Items.AddRange(ElencoTipi); }
            if (Testo != null) { Testo.Text = string.Join(Environment.NewLine, ElencoTipi); }
        }

        public static bool VerificaEntitaPerStratificazione(string TipoEnt)
        {
            // The comparison uses the translated name, so a category given in another language is
            // recognised as well.
            string Tipo = RRD_Revit.Traduci(TipoEnt, false);
            return Tipo == "Muri" || Tipo == "Solette" || Tipo == "Pavimenti" || Tipo == "Tetti" || Tipo == "Controsoffitti";
        }

        /// <summary>
        /// Testo del suggerimento per una riga del Project Editor (&lt;IdEp&gt;, &lt;IdFr&gt;, &lt;IdCm&gt; e i flag Ep/Fr/Cm).
        /// </summary>
        public static string Scomponi_Formula_Editor(string Codice)
        {
            // The RRD instance is used for TrovaITblEP and TrovaITblFrm, which turn an id into a
            // row index. A result of 0 or below counts as not found.
            RRD Tabelle = new RRD();
            long IdEp, IdFr, IdCm;
            // Ids that fail to parse stay 0, and then the matching block below is skipped.
            long.TryParse(TrovaInXml("IdEp", Codice), out IdEp);
            long.TryParse(TrovaInXml("IdFr", Codice), out IdFr);
            long.TryParse(TrovaInXml("IdCm", Codice), out IdCm);
            string Testo = "";
            if (TrovaInXml("Ep", Codice) == "1" && Tabelle.TrovaITblEP(IdEp) > 0)
            {
                RecEP EP = TblEP[Tabelle.TrovaITblEP(IdEp)];
                Testo = Kernel_Lingua.cl.Str(396) + EP.Tariffa + "\n" + Kernel_Lingua.cl.Str(397) + EP.DesSintetica + "\n" + Kernel_Lingua.cl.Str(398) + EP.UnMisura + "\n" + Kernel_Lingua.cl.Str(399) + EP.Prezzo1;
            }
            // Each block replaces Testo instead of adding to it, so when several flags are "1", Cm
            // wins over Fr and Fr wins over Ep.
            if (TrovaInXml("Fr", Codice) == "1" && Tabelle.TrovaITblFrm(IdFr) > 0)
            {
                RecFormula F = TblFrm[Tabelle.TrovaITblFrm(IdFr)];
                Testo = Kernel_Lingua.cl.Str(406) + F.NomeFrm + "\n" + Kernel_Lingua.cl.Str(407) + F.Commento + "\n" + Kernel_Lingua.cl.Str(409) + F.PartiUguali + "\n"
                    + Kernel_Lingua.cl.Str(410) + F.Lunghezza + "\n" + Kernel_Lingua.cl.Str(411) + F.Larghezza + "\n" + Kernel_Lingua.cl.Str(412) + F.HPeso;
            }
            // IdCm is used as a row index of TblCmpt directly, not as an id, and must lie between
            // 1 and MaxCmpt.
            if (TrovaInXml("Cm", Codice) == "1" && IdCm > 0 && IdCm <= MaxCmpt)
            {
                Testo = Kernel_Lingua.cl.Str(422) + TblCmpt[IdCm].IdEnt + "\n" + Kernel_Lingua.cl.Str(423) + TblCmpt[IdCm].TipoEnt;
            }
            return Testo;
        }

        /// <summary>
        /// Seleziona nel modello le entità collegate alla formula IdFormula (o solo quella della riga IdCmpt di
        /// TblCmpt); con SoloSegnala le mostra anche nella vista e ne indica il numero sul controllo.
        /// </summary>
        public static void EvidenzaInRevit(Form Proprietario, Control Controllo, ToolTip Suggerimento, string IdFormula, string Sti, string Nome, ContextMenuStrip Menu, bool SoloSegnala, string IdCmpt)
        {
            // A non-numeric IdFormula gives 0.
            long IdFrm = Stringa_in_ValoreIntero(IdFormula);
            List<Autodesk.Revit.DB.ElementId> Elementi = new List<Autodesk.Revit.DB.ElementId>();
            RRD Tabelle = new RRD();
            // Checks every non-type element of the open document against all TblCmpt rows, so the
            // work grows with elements times MaxCmpt.
            foreach (Autodesk.Revit.DB.Element Elemento in new Autodesk.Revit.DB.FilteredElementCollector(RRD.Revit.Doc).WhereElementIsNotElementType())
            {
                for (long i = 1; i <= MaxCmpt; i++)
                {
                    if (TblCmpt[i].IdFrm != IdFrm || TblCmpt[i].IdEnt == null) { continue; }
                    // When IdCmpt is given, only the row whose index text equals it can match.
                    if (IdCmpt != "" && i.ToString() != IdCmpt) { continue; }
                    string IdEnt = TblCmpt[i].IdEnt.Trim();
                    // A numeric IdEnt matches the element id. A non-numeric one matches the family
                    // name returned by RRD_Revit.TrovaFamiglia, which selects every element of
                    // that family.
                    if (IdEnt == Elemento.Id.ToString()
                        || (!Tabelle.IsNumeric(IdEnt) && IdEnt == RRD_Revit.TrovaFamiglia("", Elemento, "Evidenza")))
                    {
                        Elementi.Add(Elemento.Id);
                        // Stops at the first matching row, so each element is added only once.
                        break;
                    }
                }
            }
            // Replaces the current selection even when nothing matched, which leaves the selection
            // empty.
            RRD.Revit.UIDoc.Selection.SetElementIds(Elementi);
            if (!SoloSegnala) { return; }
            // ShowElements is called only when at least one element was found.
            if (Elementi.Count > 0) { RRD.Revit.UIDoc.ShowElements(Elementi); }
            if (Controllo != null && Suggerimento != null)
            {
                // For Sti "Formula", Nome "Muro" and 3 elements, the tooltip reads "Formula Muro
                // (3)".
                Suggerimento.SetToolTip(Controllo, (Sti + " " + Nome).Trim() + " (" + Elementi.Count + ")");
            }
        }

        /// <summary>
        /// Aggiorna la chiave del registro letta dal programma di output (Computi in Cloud).
        /// </summary>
        public static void UpgChiavePriMus()
        {
            Ard.RkVer.SetValue("Version", "26");
            Ard.Rk.SetValue("Cnf_Path", Prg_Path);
            Ard.Rk.SetValue("VerStrDLL", IO_BIM.VerProdotto);
            Ard.Rk.SetValue("VerBuild", IO_BIM.DataPubblicazione);
        }

        /// <summary>
        /// Avvia il programma di output "Computi in Cloud" (accanto all'add-in) con le credenziali
        /// dell'accesso al Cloud, come le legge il suo Main; restituisce l'id del processo.
        /// </summary>
        public static long Sw_Computo_Apri(string Modo, int Hwnd)
        {
            System.Diagnostics.Process Computo = new System.Diagnostics.Process();
            // FileName is a full path under Prg_Path, so the executable is found without going
            // through the shell.
            Computo.StartInfo.UseShellExecute = false;
            Computo.StartInfo.WorkingDirectory = Prg_Path;
            Computo.StartInfo.FileName = Prg_Path + "Computi in Cloud.exe";
            // Each value is wrapped in double quotes, so paths and values that contain spaces each
            // reach the program as a single argument.
            Computo.StartInfo.Arguments = "/revit \"/licenza:" + NortaZo.Form_Computi_In_Cloud_Login.i_Licenza + "\" \"/user:" + IO_BIM.Credenziali_TS_E_Mail + "\" \"/pw:" + IO_BIM.Credenziali_TS_Pw + "\" \"/ini:" + Prg_Path + IO_BIM.FileIni + "\" \"/lingua:" + Codice_Lingua + "\"";
            Computo.Start();
            // Set only after Start returns. If the program fails to start, the exception leaves
            // FPriM unchanged.
            FPriM = true;
            return Computo.Id;
        }

        /// <summary>
        /// Dopo il cambio di lingua: carica i testi e toglie i pannelli della scheda, che Gestisci_Menu.Carica_Menu
        /// ricrea nella nuova lingua.
        /// </summary>
        public static void Aggiorna_Lingua_Menu()
        {
            // The texts are loaded first. Only the panels of the tab whose Id equals
            // IO_BIM.NomeBarraDegliStrumenti are cleared, and other tabs are left as they are.
            Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            foreach (Autodesk.Windows.RibbonTab Scheda in Autodesk.Windows.ComponentManager.Ribbon.Tabs)
            {
                if (Scheda.Id == IO_BIM.NomeBarraDegliStrumenti) { Scheda.Panels.Clear(); }
            }
        }
    }
}
