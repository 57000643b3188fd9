/*
 * Holds the add-in's shared state and helpers: static host context (document, selected element,
 * material), preference and window-position dictionaries written to the ini file by
 * SalvaPreferenze, creation and extension of the categories file, and linear lookups into the
 * global tables TblEP, TblFrm and TblCmpt. Those tables are read from slot 1 up to MaxEP, MaxFrm
 * or MaxCmpt, and slot 0 is never filled here, so 0 or -1 means not found. AggiornaContesto must
 * run before SetPathFileName, which reads Revit.Doc. Static members are shared by every instance,
 * while NPiani and TrovFrm belong to each RRD object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BIM;

namespace KernelDichiarazioni
{
    /// <summary>
    /// Nucleo condiviso: contesto dell'host, percorsi, preferenze e ricerche nelle tabelle del
    /// computo. Le istanze (rrd) si passano fra le maschere.
    /// </summary>
    public class RRD
    {
        /// <summary>
        /// Replaced by AggiornaContesto with Form_Main.Revit, after which both names refer to the
        /// same object.
        /// </summary>
        public static Rvt Revit = new Rvt();
        /// <summary>
        /// Set on every AggiornaContesto call before its checks, so it can hold null or a command
        /// with no document.
        /// </summary>
        public static ExternalCommandData IstanzaRevit;
        public static ContextualHelp Url_Help_On_Line;
        public static ParameterSet parametri;
        public static Element Istanza;
        public static Material Istanza_Mat;
        public static Element Simulazione_Elemento;
        public static string FamigliaSelezionata = "";

        // Preferenze e posizioni delle maschere, salvate nel file .ini da SalvaPreferenze.
        internal static Dictionary<string, bool> Preferenze = new Dictionary<string, bool>
        {
            { "SS", false }, { "MR", false }, { "AL", false }, { "SSE", false }, { "MRE", false }, { "ALE", false },
            { "SSW", false }, { "MRW", false }, { "ALW", false }, { "ER", true }
        };
        internal static Dictionary<string, int> Posizioni = new Dictionary<string, int>
        {
            { "XMis", 0 }, { "YMis", 0 }, { "XPref", 0 }, { "YPref", 0 }, { "XSel", 0 }, { "YSel", 0 }, { "XEsp", 0 }, { "YEsp", 0 }
        };

        /// <summary>
        /// Count of TblPiani slots filled by this instance; CaricaPiano searches below it and
        /// writes the next plane at that index.
        /// </summary>
        public int NPiani = 0;
        public System.Drawing.Color COL_BIANCO = System.Drawing.Color.White;
        public System.Drawing.Color COL_NERO = System.Drawing.Color.Black;
        /// <summary>
        /// Result of TrovaFrmId: the stored record, or a blank one with Fase "C" when the id is
        /// absent.
        /// </summary>
        public RecFormula TrovFrm;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int X, int Y, int Cx, int Cy, int wFlags);

        /// <summary>
        /// Cartella dell'add-in con il separatore finale: il percorso della dll meno i suoi 21 caratteri.
        /// </summary>
        public static string SetPrgPath()
        {
            string Percorso = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Cuts IO_BIM.LunghezzaDll characters off the end of the assembly path, so the result
            // ends with the separator only when that count equals the length of the dll's file
            // name.
            return Percorso.Substring(0, Percorso.Length - IO_BIM.LunghezzaDll);
        }

        public static string GetLayerAucad() { return IO_BIM.Layer_IdEnt; }
        public static string GetAucadTeStyle() { return IO_BIM.Stile_Di_Testo; }
        public static string GetAucadTeFile() { return IO_BIM.Font_Testo; }

        public static string GetFileComputo() { return Dichiarazioni_Globali.FileComputo; }
        public static void SetFileComputo(string NomeFile) { Dichiarazioni_Globali.FileComputo = NomeFile; }
        public static string GetFileProgetto() { return Dichiarazioni_Globali.FileProgetto; }
        public static void SetFileProgetto(string NomeFile) { Dichiarazioni_Globali.FileProgetto = NomeFile; }

        public static void SetFileListino(string NomeFile, string Tipo)
        {
            // "Excel" and "Word" pick their own fields; any other Tipo, empty included, sets
            // FileListino.
            if (Tipo == "Excel") { Dichiarazioni_Globali.FileListino_Excel = NomeFile; }
            else if (Tipo == "Word") { Dichiarazioni_Globali.FileListino_Word = NomeFile; }
            else { Dichiarazioni_Globali.FileListino = NomeFile; }
        }

        public static bool GetPref(string Chiave)
        {
            bool Valore;
            // A missing key reads as false, the same as a stored false.
            return Preferenze.TryGetValue(Chiave, out Valore) && Valore;
        }

        public void SetPref(string Chiave, bool Valore) { Preferenze[Chiave] = Valore; }

        public int GetXY(string Chiave)
        {
            int Valore;
            return Posizioni.TryGetValue(Chiave, out Valore) ? Valore : 0;
        }

        public void SetXY(string Chiave, int Valore) { Posizioni[Chiave] = Valore; }

        /// <summary>
        /// Scrive tutte le preferenze in Prg_Path + IO_BIM.FileIni, un &lt;Nome&gt;valore&lt;/Nome&gt; per riga.
        /// </summary>
        public static void SalvaPreferenze()
        {
            StringBuilder Testo = new StringBuilder();
            foreach (string Nome in Dichiarazioni_Globali.Preferenze_Globali)
            {
                // Each name must be a public static field of Dichiarazioni_Globali, or GetField
                // returns null and GetValue throws; the invariant culture writes a decimal such as
                // 1.5 with a point.
                Testo.AppendLine("<" + Nome + ">" + Convert.ToString(typeof(Dichiarazioni_Globali).GetField(Nome).GetValue(null), CultureInfo.InvariantCulture) + "</" + Nome + ">");
            }
            foreach (string Nome in Dichiarazioni_Globali.Preferenze_IO_BIM)
            {
                Testo.AppendLine("<" + Nome + ">" + Convert.ToString(typeof(IO_BIM).GetField(Nome).GetValue(null), CultureInfo.InvariantCulture) + "</" + Nome + ">");
            }
            // bool values are concatenated as True or False, giving lines such as
            // <Pref_ER>True</Pref_ER>.
            foreach (KeyValuePair<string, bool> Voce in Preferenze) { Testo.AppendLine("<Pref_" + Voce.Key + ">" + Voce.Value + "</Pref_" + Voce.Key + ">"); }
            foreach (KeyValuePair<string, int> Voce in Posizioni) { Testo.AppendLine("<XY_" + Voce.Key + ">" + Voce.Value + "</XY_" + Voce.Key + ">"); }
            // The whole file is rewritten on each call; Prg_Path must end with a separator for the
            // ini to land inside the folder.
            File.WriteAllText(Dichiarazioni_Globali.Prg_Path + IO_BIM.FileIni, Testo.ToString());
        }

        // Una voce del file delle categorie, come la scrive Form_Elenco_Wbs.
        private static string[] VoceCat(string Sezione, int Id, string Testo)
        {
            // Six lines per entry, a count Integra_Wbs relies on when it shifts the closing tag;
            // the text serves as both short and long description. With Sezione "Categorie" and Id
            // 3 the first line is a tab then <DGCategorieItem ID="3">.
            return new[] { "\t<DG" + Sezione + "Item ID=\"" + Id + "\">", "\t\t<DesSintetica>" + Testo + "</DesSintetica>", "\t\t<DesEstesa>" + Testo + "</DesEstesa>",
                           "\t\t<DataInit/><Durata/><CodFase/><Percentuale/>", "\t\t<Codice>ArchVISION RP - " + Id + "</Codice>", "\t</DG" + Sezione + "Item>" };
        }

        /// <summary>
        /// Order matters: Integra_Wbs maps index s to part s+1 of a formula's Fase, so super
        /// categories take part 1, categories part 2 and sub categories part 3.
        /// </summary>
        private static readonly string[] SezioniCat = { "SuperCategorie", "Categorie", "SubCategorie" };

        /// <summary>
        /// Crea il file delle categorie quando manca: le tre sezioni con la sola voce predefinita, nella lingua corrente.
        /// </summary>
        public static void VerificaPresenzaFileCat(string NomeFile)
        {
            // An existing file is left as it is, even when it lacks a section.
            if (File.Exists(NomeFile)) { return; }
            List<string> Righe = new List<string>();
            foreach (string Sezione in SezioniCat)
            {
                Righe.Add("<PweDG" + Sezione + ">");
                // Each section gets only entry 1 with the Str(1155) text, which Integra_Wbs skips
                // in any letter case so it is not added twice.
                Righe.AddRange(VoceCat(Sezione, 1, Kernel_Lingua.cl.Str(1155)));
                Righe.Add("</PweDG" + Sezione + ">");
            }
            File.WriteAllLines(NomeFile, Righe);
        }

        public static void AzzeraDbComputo()
        {
            // Slots are cleared and the counters zeroed, so every 1..Max loop in the lookups finds
            // nothing until the tables are loaded again.
            Array.Clear(Dichiarazioni_Globali.TblEP, 0, Dichiarazioni_Globali.TblEP.Length);
            Array.Clear(Dichiarazioni_Globali.TblFrm, 0, Dichiarazioni_Globali.TblFrm.Length);
            Array.Clear(Dichiarazioni_Globali.TblCmpt, 0, Dichiarazioni_Globali.TblCmpt.Length);
            Dichiarazioni_Globali.MaxEP = 0;
            Dichiarazioni_Globali.MaxFrm = 0;
            Dichiarazioni_Globali.MaxCmpt = 0;
            Dichiarazioni_Globali.NomeComputo = "";
            Dichiarazioni_Globali.Operatore = "";
            Dichiarazioni_Globali.Oggetto = "";
            Dichiarazioni_Globali.Committente = "";
            Dichiarazioni_Globali.ParteOpera = "";
            Dichiarazioni_Globali.Impresa = "";
        }

        public static void Pausa(int Secondi)
        {
            System.Threading.Thread.Sleep(Secondi * 1000);
        }

        /// <summary>
        /// Chiude il programma di output aperto da Sw_Computo_Apri (se è già chiuso non c'è nulla da fare).
        /// </summary>
        public static void Sw_Computo_Chiudi(int Hwnd)
        {
            // HPrimRev is taken as a process id; the ArgumentException raised when no such process
            // runs is swallowed, CloseMainWindow only asks the window to close, and FPriM is
            // cleared either way.
            try { System.Diagnostics.Process.GetProcessById((int)Dichiarazioni_Globali.HPrimRev).CloseMainWindow(); }
            catch (ArgumentException) { }
            Dichiarazioni_Globali.FPriM = false;
        }

        /// <summary>
        /// Contesto del comando: documento attivo dell'host in Form_Main.Revit e RRD.Revit; false (comando
        /// annullato) quando non c'è un documento aperto.
        /// </summary>
        public bool AggiornaContesto(ExternalCommandData revit, KernelMain.Form_Main FMain, bool Flag)
        {
            IstanzaRevit = revit;
            // IstanzaRevit is already stored at this point; Flag only decides whether the message
            // is shown.
            if (revit == null || revit.Application.ActiveUIDocument == null)
            {
                if (Flag) { MessageBox.Show("Nessun progetto aperto.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                return false;
            }
            Rvt Contesto = KernelMain.Form_Main.Revit;
            // App is set before VersionNumber is read from it, and UIDoc before Doc is taken from
            // it.
            Contesto.App = revit.Application.Application;
            Contesto.UIDoc = revit.Application.ActiveUIDocument;
            Contesto.Doc = Contesto.UIDoc.Document;
            Contesto.VerRevit = Contesto.App.VersionNumber;
            Revit = Contesto;
            return true;
        }

        public void SetPathFileName(string ModuloChiamante)
        {
            if (Revit.Doc != null) { Revit.ReadPathFileName(); }
            // Un progetto salvato e mai misurato riceve il suo .rrf vuoto: LeggiDatabase_Revit non procede senza file.
            if (Revit.Doc == null || Revit.FileName == "" || Revit.FileName == Dichiarazioni_Globali.Progetto_Vuoto) { return; }
            // AzzeraDbComputo runs first, so ScriviDatabase is called with empty tables and blank
            // header fields.
            if (!File.Exists(Dichiarazioni_Globali.NomeFileRrf(ModuloChiamante))) { AzzeraDbComputo(); Dichiarazioni_Globali.ScriviDatabase(ModuloChiamante); }
        }

        public string SostituisciAMP(string Testo)
        {
            // & is escaped first, otherwise the & of &lt; and the others would be escaped again;
            // "a<b&c" becomes "a&lt;b&amp;c".
            return Testo.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        public bool IsNumeric(string Testo)
        {
            double Valore;
            // Parses with the current culture, so whether "1,5" counts as a number depends on
            // regional settings; null gives false.
            return double.TryParse(Testo, out Valore);
        }

        public string VbLeft(string Testo, int Lunghezza)
        {
            if (Testo == null) { return ""; }
            // Null gives ""; a length beyond the text returns it whole, and a negative one makes
            // Substring throw. VbLeft("Muro", 2) is "Mu".
            return Lunghezza >= Testo.Length ? Testo : Testo.Substring(0, Lunghezza);
        }

        public string VbRight(string Testo, int Lunghezza)
        {
            if (Testo == null) { return ""; }
            // Same rules from the end: VbRight("Muro", 2) is "ro".
            return Lunghezza >= Testo.Length ? Testo : Testo.Substring(Testo.Length - Lunghezza);
        }

        /// <summary>
        /// Come InStrRev del VB: ultima posizione dalla 1, 0 se non trovato.
        /// </summary>
        public int VbInStrRev(string Testo, string Cerca)
        {
            // "a.b.c" searched for "." gives 3 + 1 = 4; not found gives -1 + 1 = 0. The comparison
            // is ordinal.
            return Testo.LastIndexOf(Cerca, StringComparison.Ordinal) + 1;
        }

        public long TrovaITblFrm(long IdFrm)
        {
            // Linear scan of slots 1..MaxFrm; returns 0 when absent, while TrovaFrmNome and
            // TrovaAssociazione return -1.
            for (long i = 1; i <= Dichiarazioni_Globali.MaxFrm; i++)
            {
                if (Dichiarazioni_Globali.TblFrm[i].IdFrm == IdFrm) { return i; }
            }
            return 0;
        }

        public long TrovaITblEP(long IdEP)
        {
            for (long i = 1; i <= Dichiarazioni_Globali.MaxEP; i++)
            {
                if (Dichiarazioni_Globali.TblEP[i].IdEP == IdEP) { return i; }
            }
            return 0;
        }

        public long TrovaEPId(long IdEP)
        {
            long i = TrovaITblEP(IdEP);
            // The result goes to the shared TrovEP; a missing id stores a record of empty strings
            // instead of leaving the previous one in place.
            Dichiarazioni_Globali.TrovEP = i > 0 ? Dichiarazioni_Globali.TblEP[i]
                : new RecEP { Tariffa = "", DesSintetica = "", DesBreve = "", DesEstesa = "", UnMisura = "", Prezzo1 = "", TipoFormato = "", Versione = "", FileNameDocumento = "" };
            return i;
        }

        public void TrovaFrmId(long IdFrm)
        {
            long i = TrovaITblFrm(IdFrm);
            TrovFrm = i > 0 ? Dichiarazioni_Globali.TblFrm[i]
                : new RecFormula { NomeFrm = "", Commento = "", Descrizione = "", PartiUguali = "", Lunghezza = "", Condizioni = "", Larghezza = "", HPeso = "", TipoEntita = "", Fase = "C", Intestazione = "" };
        }

        public long TrovaFrmNome(string Nome)
        {
            for (long i = 1; i <= Dichiarazioni_Globali.MaxFrm; i++)
            {
                // Empty slots (IdFrm <= 0) are skipped and the first matching name wins; names are
                // compared exactly.
                if (Dichiarazioni_Globali.TblFrm[i].IdFrm > 0 && Dichiarazioni_Globali.TblFrm[i].NomeFrm == Nome) { return i; }
            }
            return -1;
        }

        public long TrovaAssociazione(string IdEnt, long IdFrm)
        {
            for (long i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
            {
                // Both keys must match exactly; the first matching pair is returned.
                if (Dichiarazioni_Globali.TblCmpt[i].IdFrm == IdFrm && Dichiarazioni_Globali.TblCmpt[i].IdEnt == IdEnt) { return i; }
            }
            return -1;
        }

        /// <summary>
        /// Collega l'entità (id dell'istanza, famiglia o materiale) alla formula IdFrm in TblCmpt.
        /// </summary>
        public bool AssociaEntFrm(string Tipo, string IdEnt, long IdFrm, string TipoEnt, int NumProgMis)
        {
            // Più istanze selezionate (Form_Misurazioni_Dcl passa un IdEnt vuoto): la misurazione si collega a ciascuna.
            if (Tipo == "E" && IdEnt == "" && Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple.Length > 0)
            {
                bool Esito = true;
                // The recursive call comes before && so every id in the list is processed; with
                // the operands swapped, the first false would skip the remaining ids.
                foreach (string Id in Dichiarazioni_Globali.Elenco_Id_Istanze_Multiple) { Esito = AssociaEntFrm(Tipo, Id, IdFrm, TipoEnt, NumProgMis) && Esito; }
                return Esito;
            }
            // Rejects non-positive formula ids and blank entity ids.
            if (IdFrm <= 0 || IdEnt == null || IdEnt.Trim() == "") { return false; }
            for (long i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
            {
                RecCmpt C = Dichiarazioni_Globali.TblCmpt[i];
                // An existing link with the same four fields counts as success and adds nothing.
                if (C.IdFrm == IdFrm && C.IdEnt == IdEnt && C.TipoEnt == TipoEnt && C.NumProgMis == NumProgMis) { return true; }
            }
            // With 99999 links nothing more is added and false is returned.
            if (Dichiarazioni_Globali.MaxCmpt >= 99999) { return false; }
            // Incrementing first keeps slot 0 empty, so the new link lands at index MaxCmpt.
            Dichiarazioni_Globali.MaxCmpt++;
            Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt] = new RecCmpt { IdFrm = IdFrm, IdEnt = IdEnt, TipoEnt = TipoEnt, NumProgMis = NumProgMis };
            return true;
        }

        /// <summary>
        /// Aggiunge (IdFrm = -1) o aggiorna una formula in TblFrm; restituisce IdFrm, -1 in caso di errore.
        /// </summary>
        public long CaricaFormula(long IdFrm, long IdEP, string NomeFrm, string Commento, string Descrizione, string PartiUguali, string Lunghezza, string Condizioni, string Larghezza, string HPeso, bool FlagNeg, bool Multiriga, string TipoEntita, string Fase, string Intestazione, bool Detrazione_Strato, int TipoLavoro)
        {
            long i;
            if (IdFrm == -1)
            {
                // With 9999 formulas no new one is added; otherwise the id equals the new slot, so
                // MaxFrm 12 gives slot and IdFrm 13.
                if (Dichiarazioni_Globali.MaxFrm >= 9999) { return -1; }
                Dichiarazioni_Globali.MaxFrm++;
                i = Dichiarazioni_Globali.MaxFrm;
                IdFrm = i;
            }
            else
            {
                i = TrovaITblFrm(IdFrm);
                if (i <= 0) { return -1; }
            }
            // The record is rebuilt from the arguments, not edited field by field.
            Dichiarazioni_Globali.TblFrm[i] = new RecFormula
            {
                IdFrm = IdFrm, IdEP = IdEP, NomeFrm = NomeFrm, Commento = Commento, Descrizione = Descrizione, PartiUguali = PartiUguali,
                Lunghezza = Lunghezza, Condizioni = Condizioni, Larghezza = Larghezza, HPeso = HPeso, FlagNeg = FlagNeg, Multiriga = Multiriga,
                TipoEntita = TipoEntita, Fase = Fase, Intestazione = Intestazione, Detrazione_Strato = Detrazione_Strato, TipoLavoro = TipoLavoro
            };
            return IdFrm;
        }

        public void CaricaPiano(string NomePiano)
        {
            for (int i = 0; i < NPiani; i++)
            {
                if (Dichiarazioni_Globali.TblPiani[i].NomePiano == NomePiano) { return; }
            }
            // Grows by doubling when full, for example from 8 slots to 16.
            if (NPiani >= Dichiarazioni_Globali.TblPiani.Length) { Array.Resize(ref Dichiarazioni_Globali.TblPiani, NPiani * 2); }
            // Storage here starts at index 0, unlike the other tables, while IdPiano and
            // IdPComputo start from 1.
            Dichiarazioni_Globali.TblPiani[NPiani] = new RecPiano { IdPiano = NPiani + 1, IdPComputo = NPiani + 1, NomePiano = NomePiano };
            NPiani++;
        }

        /// <summary>
        /// Aggiunge al file delle categorie le super categorie, categorie e sub categorie usate dalle formule
        /// (Fase = "C$super$categoria$sub$wbs") che il file non ha ancora.
        /// </summary>
        public void Integra_Wbs(string NomeFileCat)
        {
            if (!File.Exists(NomeFileCat)) { return; }
            List<string> Righe = File.ReadAllLines(NomeFileCat).ToList();
            bool Modificato = false;
            for (int s = 0; s < SezioniCat.Length; s++)
            {
                int Inizio = Righe.FindIndex(r => r.Trim() == "<PweDG" + SezioniCat[s] + ">");
                int Fine = Righe.FindIndex(r => r.Trim() == "</PweDG" + SezioniCat[s] + ">");
                // Sections are found by their trimmed tag lines; a missing or out-of-order section
                // is skipped.
                if (Inizio < 0 || Fine < Inizio) { continue; }
                int Id = 0;
                for (int r = Inizio; r < Fine; r++)
                {
                    int Pos = Righe[r].IndexOf("ID=\"");
                    int Valore;
                    // New ids continue from the highest ID="n" in the section: with IDs 1 and 4,
                    // new entries get 5, 6 and so on.
                    if (Pos > -1 && int.TryParse(Righe[r].Substring(Pos + 4).Split('"')[0], out Valore) && Valore > Id) { Id = Valore; }
                }
                for (long i = 1; i <= Dichiarazioni_Globali.MaxFrm; i++)
                {
                    if (Dichiarazioni_Globali.TblFrm[i].IdFrm <= 0 || Dichiarazioni_Globali.TblFrm[i].Fase == null) { continue; }
                    string[] Parti = Dichiarazioni_Globali.TblFrm[i].Fase.Split('$');
                    // For Fase "C$Muri$Esterni$Intonaco$W1", s = 0 gives "Muri", 1 gives "Esterni"
                    // and 2 gives "Intonaco"; a shorter Fase gives "" and is skipped.
                    string Voce = Parti.Length > s + 1 ? Parti[s + 1].Trim() : "";
                    if (Voce == "" || Voce.ToLower() == Kernel_Lingua.cl.Str(1155).ToLower()) { continue; }
                    // The range uses the updated Fine, so an entry added for an earlier formula
                    // stops a later duplicate; matching is exact after trimming the line.
                    if (Righe.GetRange(Inizio, Fine - Inizio).Any(r => r.Trim() == "<DesSintetica>" + Voce + "</DesSintetica>")) { continue; }
                    Id++;
                    Righe.InsertRange(Fine, VoceCat(SezioniCat[s], Id, Voce));
                    // Inserting before the closing tag pushes it down by VoceCat's six lines.
                    Fine += 6;
                    Modificato = true;
                }
            }
            // The file is rewritten only when an entry was added.
            if (Modificato) { File.WriteAllLines(NomeFileCat, Righe); }
        }

        /// <summary>
        /// Con il programma di output aperto la maschera accetta le voci trascinate da esso (Ard.Rk "Esito").
        /// </summary>
        public void Avvia_Gestione_PriMus_DDFMis(Form Proprietario)
        {
            Ard.Rk.SetValue("Esito", "0");
            // AllowDrop only lets the form accept drops; taking the dropped items is left to its
            // DragDrop events.
            Proprietario.AllowDrop = true;
        }
    }
}
