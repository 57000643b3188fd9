/*
 * These tests exercise the shared static core inside a throwaway folder. Each test gets a new
 * instance that creates a unique temp folder and points Prg_Path at it. Dispose then restores
 * Prg_Path and RRD.Revit and deletes the folder. Most tests follow one order: set globals, write
 * them out, overwrite them with different values, read them back, and assert the first values
 * returned. Any global that Dispose does not restore is put back at the end of the test that
 * changed it.
 */
using System;
using System.IO;
using System.Linq;
using KernelDichiarazioni;
using Xunit;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// The shared core: preferences in the .ini, the .rrf archive written and read back, the configured
    /// paths, the VB-style string helpers, rounding and the language table.
    /// </summary>
    [Collection("Host")]
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// The trailing separator is needed because the tests and the code append file names
        /// directly to this path, as in Cartella + "Prova.rrf".
        /// </summary>
        private readonly string Cartella = Path.Combine(Path.GetTempPath(), "core_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the original
        /// Prg_Path before the constructor replaces it.
        /// </summary>
        private readonly string Prg_Path = Dichiarazioni_Globali.Prg_Path;
        private readonly Rvt Revit = RRD.Revit;

        public CoreTests()
        {
            Directory.CreateDirectory(Cartella);
            Dichiarazioni_Globali.Prg_Path = Cartella;
        }

        public void Dispose()
        {
            Dichiarazioni_Globali.Prg_Path = Prg_Path;
            RRD.Revit = Revit;
            // Delete failures are swallowed so that a file still held open cannot fail a test that
            // has already passed.
            try { Directory.Delete(Cartella, true); } catch { }
        }

        [Fact]
        public void Preferenze_Salvate_E_Ricaricate()
        {
            RRD rrd = new RRD();
            rrd.SetPref("ER", false);
            rrd.SetPref("SSE", true);
            rrd.SetXY("XMis", 321);
            Dichiarazioni_Globali.NDecExp = 3;
            Dichiarazioni_Globali.Prezzo_DD = "Prezzo4";
            Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi = "015";
            Dichiarazioni_Globali.App_On_Top = true;
            RRD.SetFileListino("/listini/excel.xlsx", "Excel");
            BIM.IO_BIM.Colore_WBS_G = "17";
            BIM.IO_BIM.Credenziali_TS_E_Mail = "utente@example.com";
            RRD.SalvaPreferenze();

            // Every value is changed to something different from what was saved, so each later
            // assert can only pass if the value came back from the file.
            rrd.SetPref("ER", true);
            rrd.SetPref("SSE", false);
            rrd.SetXY("XMis", 0);
            Dichiarazioni_Globali.NDecExp = 2;
            Dichiarazioni_Globali.Prezzo_DD = "Prezzo1";
            Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi = "010";
            Dichiarazioni_Globali.App_On_Top = false;
            Dichiarazioni_Globali.FileListino_Excel = "";
            BIM.IO_BIM.Colore_WBS_G = "192";
            BIM.IO_BIM.Credenziali_TS_E_Mail = "";
            Dichiarazioni_Globali.CaricaPreferenze(false);

            Assert.False(RRD.GetPref("ER"));
            Assert.True(RRD.GetPref("SSE"));
            Assert.Equal(321, rrd.GetXY("XMis"));
            Assert.Equal(3, Dichiarazioni_Globali.NDecExp);
            Assert.Equal("Prezzo4", Dichiarazioni_Globali.Prezzo_DD);
            Assert.Equal("015", Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi);
            Assert.True(Dichiarazioni_Globali.App_On_Top);
            Assert.Equal("/listini/excel.xlsx", Dichiarazioni_Globali.FileListino_Excel);
            // The saved Colore_WBS_G of "17" has to reappear as the green component of the WBS
            // colour: (191, 17, 192).
            Assert.Equal(System.Drawing.Color.FromArgb(191, 17, 192), Dichiarazioni_Globali.AssegnaColore(null, "Wbs"));
            Assert.Equal("utente@example.com", BIM.IO_BIM.Credenziali_TS_E_Mail);
            Assert.Contains("<NDecExp>3</NDecExp>", File.ReadAllLines(Cartella + BIM.IO_BIM.FileIni));
            // Dispose restores only Prg_Path and Revit, so these globals are reset here to the
            // values the second block used.
            Dichiarazioni_Globali.App_On_Top = false;
            BIM.IO_BIM.Colore_WBS_G = "192";
            rrd.SetPref("ER", true);
        }

        [Fact]
        public void Rrf_Scritto_E_Riletto_Uguale()
        {
            RRD.Revit = new Rvt { Doc = new Autodesk.Revit.ApplicationServices.Application().OpenDocumentFile(Modello.Campione), FilePath = Cartella, FileName = "Prova" };
            RRD rrd = new RRD();
            // The computation tables are emptied so the counts start from nothing and come out as
            // 2 price rows, 2 formulas and 3 links.
            RRD.AzzeraDbComputo();
            Dichiarazioni_Globali.Operatore = "Mario Rossi";
            Dichiarazioni_Globali.Comune = "Roma";
            BIM.IO_BIM.Codice_Progetto = "P-7";
            Dichiarazioni_Globali.FileRec[2] = "/listini/due.dcf";
            Dichiarazioni_Globali.Sincronizza_IMAT = true;
            Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti = 4;
            Dichiarazioni_Globali.Parametro_Vano_Utente = "Nome vano";
            // The extended description spans two lines, which checks that a multi-line field
            // survives the write and read.
            long Ep1 = Dichiarazioni_Globali.CaricaEpDrop("<Tariffa>A.01 | Listino</Tariffa><DesRidotta>Muratura</DesRidotta><DesBreve>Muratura in blocchi</DesBreve><DesEstesa>Muratura in blocchi" + Environment.NewLine + "di laterizio</DesEstesa><UnMisura>m2</UnMisura><Prezzo1>45.50</Prezzo1>", null, "");
            long Ep2 = Dichiarazioni_Globali.CaricaEpDrop("<Tariffa>Detrazione vani</Tariffa><DesRidotta>Vani</DesRidotta><DesBreve>Vani</DesBreve><DesEstesa>Vani</DesEstesa><UnMisura>m2</UnMisura><Prezzo1>0</Prezzo1>", null, "");
            long F1 = rrd.CaricaFormula(-1, Ep1, "Pareti", "nota", "Riga 1" + Environment.NewLine + "Riga 2", "1", "$Lung$", "<G1><C1>False</C1></G1>", "", "$H$", false, false, "Muri", "C$Nessuna$Nessuna$Nessuna$", "Intestazione", true, 1);
            long F2 = rrd.CaricaFormula(-1, Ep2, "Vuoti", "", "", "2", "1.2", "", "0.9", "2.1", true, true, "Finestre", "D$A$B$C$", "", false, 0);
            // The three links (one "F" type and two "E" elements) give MaxCmpt = 3.
            Assert.True(rrd.AssociaEntFrm("F", "Muro di base: Muro 30", F1, "Muri", 1));
            Assert.True(rrd.AssociaEntFrm("E", "205", F1, "Muri", 2));
            Assert.True(rrd.AssociaEntFrm("E", "300", F2, "Finestre", 1));
            RecEP[] EP = Dichiarazioni_Globali.TblEP.Take(3).ToArray();
            RecFormula[] Frm = Dichiarazioni_Globali.TblFrm.Take(3).ToArray();
            RecCmpt[] Cmpt = Dichiarazioni_Globali.TblCmpt.Take(4).ToArray();

            Dichiarazioni_Globali.ScriviDatabase("A");
            Assert.Equal(Cartella + "Prova.rrf", Dichiarazioni_Globali.File_RRF_Corrente);
            Assert.Equal(2, File.ReadAllLines(Cartella + "Prova.rrf").Count(x => x.Contains("</IdEP><Tariffa>")));
            // Only some globals are cleared before the read. Comune and Sincronizza_IMAT keep
            // their values, so for them the asserts show only that they were not disturbed.
            Dichiarazioni_Globali.Operatore = "";
            BIM.IO_BIM.Codice_Progetto = "";
            Dichiarazioni_Globali.FileRec[2] = "";
            Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti = 0;
            Dichiarazioni_Globali.Parametro_Vano_Utente = "";
            // The collected messages must be empty: reading back a file just written must raise no
            // dialog.
            Assert.Empty(Risposte.Durante(() => Assert.True(RRD_Revit.LeggiDatabase_Revit("A"))).Testi);
            Assert.False(Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile);
            Assert.Equal(new long[] { 2, 2, 3 }, new[] { Dichiarazioni_Globali.MaxEP, Dichiarazioni_Globali.MaxFrm, Dichiarazioni_Globali.MaxCmpt });
            Assert.Equal(EP, Dichiarazioni_Globali.TblEP.Take(3).ToArray());
            Assert.Equal(Frm, Dichiarazioni_Globali.TblFrm.Take(3).ToArray());
            Assert.Equal(Cmpt, Dichiarazioni_Globali.TblCmpt.Take(4).ToArray());
            Assert.Equal("Mario Rossi", Dichiarazioni_Globali.Operatore);
            Assert.Equal("Roma", Dichiarazioni_Globali.Comune);
            Assert.Equal("P-7", BIM.IO_BIM.Codice_Progetto);
            Assert.Equal("/listini/due.dcf", Dichiarazioni_Globali.FileRec[2]);
            Assert.True(Dichiarazioni_Globali.Sincronizza_IMAT);
            // Sincronizza_IATT is never set, so it must read back false.
            Assert.False(Dichiarazioni_Globali.Sincronizza_IATT);
            Assert.Equal(4, Dichiarazioni_Globali.Backup_rrf_Qta_Salvataggi_Eseguiti);
            Assert.Equal("Nome vano", Dichiarazioni_Globali.Parametro_Vano_Utente);

            // A file that ends inside a price row is read up to there, with the warning, and no hang.
            string[] Righe = File.ReadAllLines(Cartella + "Prova.rrf");
            // Ep is the first price row, found by the marker that joins the IdEP and Tariffa tags.
            int Ep = Array.FindIndex(Righe, x => x.Contains("</IdEP><Tariffa>"));
            // The file is rewritten as every line before that row plus the row cut just before
            // "</Tariffa>", leaving it ending inside the "A.01 | Listino" value.
            File.WriteAllLines(Cartella + "Prova.rrf", Righe.Take(Ep).Concat(new[] { Righe[Ep].Substring(0, Righe[Ep].IndexOf("</Tariffa>")) }));
            Assert.Contains(Kernel_Lingua.cl.Str(281), Risposte.Durante(() => RRD_Revit.LeggiDatabase_Revit("A")).Testi);
            BIM.IO_BIM.Codice_Progetto = "";
            RRD.AzzeraDbComputo();
        }

        [Fact]
        public void Percorsi_Configurati_Del_Progetto_Aperto()
        {
            // There is no Doc here, and only FileName "Casa" has to match a configured
            // Progetto_Revit.
            RRD.Revit = new Rvt { FilePath = Cartella, FileName = "Casa" };
            // Row 1 is for another project and must be ignored. Row 2 matches Casa.rvt, and its
            // values are quoted in the file but expected back without the quotes.
            File.WriteAllLines(Cartella + BIM.IO_BIM.FileConfigurazioni, new[]
            {
                "<Computi_in_Cloud>", "\t<Percorsi_Configurati>",
                "\t\t<ProgRiga Id=\"1\">", "\t\t\t<Progetto_Revit>\"" + Cartella + "Altro.rvt\"</Progetto_Revit>", "\t\t\t<Listino_CIC>\"L1\"</Listino_CIC>",
                "\t\t\t<Associazioni_CIC>\"A1\"</Associazioni_CIC>", "\t\t\t<Categorie_CIC>\"C1\"</Categorie_CIC>", "\t\t\t<Computo_CIC>\"D1\"</Computo_CIC>",
                "\t\t\t<Struttura_WBS>\"W1\"</Struttura_WBS>", "\t\t</ProgRiga>",
                "\t\t<ProgRiga Id=\"2\">", "\t\t\t<Progetto_Revit>\"" + Cartella + "Casa.rvt\"</Progetto_Revit>", "\t\t\t<Listino_CIC>\"L2\"</Listino_CIC>",
                "\t\t\t<Associazioni_CIC>\"" + Cartella + "Condiviso.rrf\"</Associazioni_CIC>", "\t\t\t<Categorie_CIC>\"C2\"</Categorie_CIC>", "\t\t\t<Computo_CIC>\"D2\"</Computo_CIC>",
                "\t\t\t<Struttura_WBS>\"\"</Struttura_WBS>", "\t\t</ProgRiga>",
                "\t</Percorsi_Configurati>", "</Computi_in_Cloud>"
            });

            Assert.True(Dichiarazioni_Globali.Workset_LeggiValori("A"));
            // An empty quoted Struttura_WBS must come back as an empty string.
            Assert.Equal(new[] { "L2", Cartella + "Condiviso.rrf", "C2", "D2", "" }, new[] { Dichiarazioni_Globali.Workset_NomeListinoDcf,
                Dichiarazioni_Globali.Workset_NomeFileRrf, Dichiarazioni_Globali.Workset_NomeFileCat, Dichiarazioni_Globali.Workset_NomeComputoDcf, Dichiarazioni_Globali.Workset_NomeFileWbs });
            // With a configured Associazioni_CIC, the archive is written to that shared path
            // instead of Casa.rrf.
            Dichiarazioni_Globali.ScriviDatabase("A");
            Assert.True(File.Exists(Cartella + "Condiviso.rrf"));

            // No configured row names Nuovo.rvt, so the lookup must report false.
            RRD.Revit = new Rvt { FilePath = Cartella, FileName = "Nuovo" };
            Assert.False(Dichiarazioni_Globali.Workset_LeggiValori("A"));
        }

        [Fact]
        public void TrovaInXml_Zero_Se_Il_Tag_Manca()
        {
            string Riga = "<Codice Progetto>P-1</Codice Progetto><Vuoto></Vuoto>";
            Assert.Equal("P-1", Dichiarazioni_Globali.TrovaInXml("Codice Progetto", Riga));
            Assert.Equal("", Dichiarazioni_Globali.TrovaInXml("Vuoto", Riga));
            Assert.Equal("0", Dichiarazioni_Globali.TrovaInXml("Codice Preventivo", Riga));
        }

        [Fact]
        public void Funzioni_Stringa_Contano_Da_Uno()
        {
            RRD rrd = new RRD();
            // Positions are 1-based. "Computi" from 3 for 2 gives "mp", a length of -1 takes the
            // rest ("puti" from 4), and a start past the end gives "".
            Assert.Equal("mp", Dichiarazioni_Globali.VbMid("Computi", 3, 2));
            Assert.Equal("puti", Dichiarazioni_Globali.VbMid("Computi", 4, -1));
            Assert.Equal("", Dichiarazioni_Globali.VbMid("Computi", 9, 2));
            Assert.Equal(3, Dichiarazioni_Globali.VbInStr(1, "abcabc", "c"));
            // Starting the search at 4 skips the first "c" at 3 and finds the second at 6, while a
            // missing text gives 0.
            Assert.Equal(6, Dichiarazioni_Globali.VbInStr(4, "abcabc", "c"));
            Assert.Equal(0, Dichiarazioni_Globali.VbInStr(1, "abcabc", "d"));
            Assert.Equal(6, rrd.VbInStrRev("abcabc", "c"));
            Assert.Equal("Co", rrd.VbLeft("Computi", 2));
            Assert.Equal("ti", rrd.VbRight("Computi", 2));
        }

        [Fact]
        public void Arrotonda_E_Tronca()
        {
            // The expected strings are formatted with the current culture so the decimal separator
            // matches. 2.345 becomes "2.35", and "10" is padded to three decimals.
            Assert.Equal(2.35m.ToString("F2"), Dichiarazioni_Globali.ArrotondaSTR(2.345.ToString(), 2));
            Assert.Equal(10m.ToString("F3"), Dichiarazioni_Globali.ArrotondaSTR("10", 3));
            // Tronca cuts toward zero without rounding: 2.349 gives 2.34 and -1.29 gives -1.2.
            Assert.Equal(2.34, Dichiarazioni_Globali.Tronca(2.349, 2));
            Assert.Equal(-1.2, Dichiarazioni_Globali.Tronca(-1.29, 1));
        }

        [Fact]
        public void Testi_Prima_Del_Caricamento_E_Al_Cambio_Lingua()
        {
            // A new AppDomain loads Kernel_Lingua with its static tables not yet filled, so
            // Str(100) must return "" there. Static fields are not shared across domains, so the
            // result comes back through SetData and GetData.
            AppDomain Dominio = AppDomain.CreateDomain("Lingua", null, AppDomain.CurrentDomain.SetupInformation);
            Dominio.DoCallBack(TestoPrimaDelCaricamento);
            Assert.Equal("", Dominio.GetData("Testo"));
            AppDomain.Unload(Dominio);

            // The current language is saved so the finally block can reload it.
            string Codice = Dichiarazioni_Globali.Codice_Lingua;
            try
            {
                File.WriteAllLines(Cartella + "Computi in Cloud - Lingue.tsv", new[]
                {
                    "Num\tit-IT\ten-GB\tes-ES\tfr-FR\tde-DE", "100\tComputi in Cloud", "101\tDomanda\tQuestion",
                    "460\tPARTE D'OPERA\tPART OF WORK\tPARTE DE OBRA", "1155\tNessuna\tNone\\nat all"
                });
                File.WriteAllText(Cartella + BIM.IO_BIM.FileLan, "en-GB" + Environment.NewLine);
                // Clearing Codice_Lingua makes the load take the code from FileLan, which is then
                // recorded in Old_Codice_Lingua.
                Dichiarazioni_Globali.Codice_Lingua = "";
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
                Assert.Equal("en-GB", Dichiarazioni_Globali.Old_Codice_Lingua);
                Assert.Equal("Question", Kernel_Lingua.cl.Str(101));
                Assert.Equal("Computi in Cloud", Kernel_Lingua.cl.Str(100));
                Assert.Equal("None\nat all", Kernel_Lingua.Kernel_Lingua.Str(1155));
                Assert.Equal("", Kernel_Lingua.cl.Str(45787));
                // The Spanish column is filled even though English is the active language.
                Assert.Equal("PARTE DE OBRA", Kernel_Lingua.cl.Stringhe_Spagnole[460]);
                Assert.Equal("A - Type A", Kernel_Lingua.cl.Par_Tipo_A);

                // Setting Codice_Lingua directly switches the language without reading FileLan.
                Dichiarazioni_Globali.Codice_Lingua = "it-IT";
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
                Assert.Equal("Domanda", Kernel_Lingua.cl.Str(101));
                Assert.Equal("Materiale ($", Kernel_Lingua.cl.Confronto_Ep_Strati);
            }
            finally
            {
                // Prg_Path is restored before reloading so that the tables come from the original
                // path and not from the temp folder that Dispose deletes.
                Dichiarazioni_Globali.Prg_Path = Prg_Path;
                Dichiarazioni_Globali.Codice_Lingua = Codice;
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }
        }

        /// <summary>
        /// DoCallBack needs a static method with no arguments. This one runs inside the new domain
        /// and stores the text for the caller to read.
        /// </summary>
        private static void TestoPrimaDelCaricamento()
        {
            AppDomain.CurrentDomain.SetData("Testo", Kernel_Lingua.cl.Str(100));
        }
    }
}
