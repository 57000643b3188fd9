using System;
using System.Drawing;
using System.IO;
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
        public static Rvt Revit = new Rvt();
        public static ExternalCommandData IstanzaRevit;
        public static ContextualHelp Url_Help_On_Line;
        public static ParameterSet parametri;
        public static Element Istanza;
        public static Material Istanza_Mat;
        public static Element Simulazione_Elemento;
        public static string FamigliaSelezionata = "";

        public int NPiani = 0;
        public System.Drawing.Color COL_BIANCO = System.Drawing.Color.White;
        public System.Drawing.Color COL_NERO = System.Drawing.Color.Black;
        public RecFormula TrovFrm;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int X, int Y, int Cx, int Cy, int wFlags);

        /// <summary>
        /// Cartella dell'add-in con il separatore finale: il percorso della dll meno i suoi 21 caratteri.
        /// </summary>
        public static string SetPrgPath()
        {
            string Percorso = System.Reflection.Assembly.GetExecutingAssembly().Location;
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
            if (Tipo == "Excel") { Dichiarazioni_Globali.FileListino_Excel = NomeFile; }
            else if (Tipo == "Word") { Dichiarazioni_Globali.FileListino_Word = NomeFile; }
            else { Dichiarazioni_Globali.FileListino = NomeFile; }
        }

        public static void Pausa(int Secondi)
        {
            System.Threading.Thread.Sleep(Secondi * 1000);
        }

        public static void AzzeraDbComputo()
        {
            Array.Clear(Dichiarazioni_Globali.TblEP, 0, Dichiarazioni_Globali.TblEP.Length);
            Array.Clear(Dichiarazioni_Globali.TblFrm, 0, Dichiarazioni_Globali.TblFrm.Length);
            Array.Clear(Dichiarazioni_Globali.TblCmpt, 0, Dichiarazioni_Globali.TblCmpt.Length);
            Dichiarazioni_Globali.MaxEP = 0;
            Dichiarazioni_Globali.MaxFrm = 0;
            Dichiarazioni_Globali.MaxCmpt = 0;
        }

        public static bool GetPref(string Chiave) { throw new NotImplementedException(); }
        public static void SalvaPreferenze() { throw new NotImplementedException(); }
        public static void VerificaPresenzaFileCat(string NomeFile) { throw new NotImplementedException(); }
        public static void Sw_Computo_Chiudi(int Hwnd) { throw new NotImplementedException(); }

        public bool AggiornaContesto(ExternalCommandData revit, KernelMain.Form_Main FMain, bool Flag) { throw new NotImplementedException(); }
        public void SetPathFileName(string ModuloChiamante) { throw new NotImplementedException(); }
        public void SetPref(string Chiave, bool Valore) { throw new NotImplementedException(); }
        public int GetXY(string Chiave) { throw new NotImplementedException(); }
        public void SetXY(string Chiave, int Valore) { throw new NotImplementedException(); }

        public string SostituisciAMP(string Testo) { throw new NotImplementedException(); }

        public bool IsNumeric(string Testo)
        {
            double Valore;
            return double.TryParse(Testo, out Valore);
        }

        public string VbLeft(string Testo, int Lunghezza)
        {
            if (Lunghezza >= Testo.Length) { return Testo; }
            return Testo.Substring(0, Lunghezza);
        }

        public string VbRight(string Testo, int Lunghezza)
        {
            if (Lunghezza >= Testo.Length) { return Testo; }
            return Testo.Substring(Testo.Length - Lunghezza);
        }

        /// <summary>
        /// Come InStrRev del VB: ultima posizione dalla 1, 0 se non trovato.
        /// </summary>
        public int VbInStrRev(string Testo, string Cerca)
        {
            return Testo.LastIndexOf(Cerca, StringComparison.Ordinal) + 1;
        }

        public long TrovaITblFrm(long IdFrm)
        {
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

        public long TrovaEPId(long IdEP) { throw new NotImplementedException(); }
        public void TrovaFrmId(long IdFrm) { throw new NotImplementedException(); }
        public long TrovaFrmNome(string Nome) { throw new NotImplementedException(); }
        public long TrovaAssociazione(string IdEnt, long IdFrm) { throw new NotImplementedException(); }
        public bool AssociaEntFrm(string Tipo, string IdEnt, long IdFrm, string TipoEnt, int NumProgMis) { throw new NotImplementedException(); }
        public long CaricaFormula(long IdFrm, long IdEP, string NomeFrm, string Commento, string Descrizione, string PartiUguali, string Lunghezza, string Condizioni, string Larghezza, string HPeso, bool FlagNeg, bool Multiriga, string TipoEntita, string Fase, string Intestazione, bool Detrazione_Strato, int TipoLavoro) { throw new NotImplementedException(); }
        public void CaricaPiano(string NomePiano) { throw new NotImplementedException(); }
        public void Integra_Wbs(string NomeFileCat) { throw new NotImplementedException(); }
        public void Avvia_Gestione_PriMus_DDFMis(Form Proprietario) { throw new NotImplementedException(); }
    }
}
