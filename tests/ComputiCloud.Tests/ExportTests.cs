/*
 * Runs the export commands end to end on the sample model and then checks the formula engine on
 * its own. Each export test builds an Esportazione, which writes a measurement archive into the
 * cloud environment's folder. It selects element ids and runs a ribbon command through Esegui,
 * passing the dialog answers in the order the command opens its forms. It then reads back the
 * review grid and the one estimate the cloud side stored. Shared static flags such as Flag_Login,
 * Qucik_Computo and Kernel_Precedente are reset in Dispose or finally blocks, because the "Host"
 * collection runs these tests one after another in the same process.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using KernelDichiarazioni;
using KernelElEntExp;
using Newtonsoft.Json.Linq;
using Xunit;
using static ComputiCloud.Tests.Aiuti;
using static ComputiCloud.Tests.Risposte;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// Export and quick export of the sample model's measurements to the cloud stand-in, run as the host
    /// runs the ribbon commands, with the dialogs answered from a WinForms timer; then the rules of the formula engine.
    /// </summary>
    [Collection("Host")]
    public class ExportTests
    {
        // ---- export ----

        [Fact]
        public void Esportazione_Chiede_L_Accesso_E_Carica_Nel_Cloud_Le_Quantita_Del_Modello()
        {
            // Disposing the environment restores the thread cultures and clears the quick-export
            // flag, even when an assertion fails.
            using (Esportazione m = new Esportazione())
            {
                // Clearing the login flag makes the command ask for credentials, so the Accesso
                // answer is used and the later check can see the flag turned back on.
                BIM.IO_BIM.Flag_Login = false;
                // Seven ids are selected so that the report lists the ones without a measurement;
                // only 120 and 150 are expected there.
                m.Seleziona(100, 104, 110, 120, 130, 140, 150);
                List<string> Orfani = null;
                List<string[]> Righe = null;
                // The answers follow the command's order: component choice, the report (which
                // collects column 4 of its list), the review grid (which copies every row and then
                // generates the estimate), and finally the project/estimate confirmation.
                m.Esegui("Kernel.BIM_Esporta_Misurazioni",
                    AmbienteCloud.Accesso("40125", AmbienteCloud.Email, "Cantiere2025"),
                    ("Form_Sel_Cmpt", f => Premi(f, "Btn_Prosegui")),
                    ("Form_Report", f => { Orfani = Griglia((DataGridView)f.Controls.Find("Lista_Elementi", true)[0]).Select(x => x[4]).ToList(); Premi(f, "Btn_Prosegui_Ed_Esci"); }),
                    Passo<Form_ElEntExp>(f => { Righe = Griglia(f.GridElenco); Premi(f, "Btn_Genera_Computo"); }),
                    AmbienteCloud.Conferma("PRJ-2025-01", "CME-01"));

                // Login succeeded only if the Accesso answer went through.
                Assert.True(BIM.IO_BIM.Flag_Login);
                Assert.Equal(new[] { "120", "150" }, Orfani.OrderBy(x => x));
                // In the review grid, column 3 holds "code | list", column 2 ends with "=" and the
                // element id, and column 12 holds the quantity in Italian number format.
                Assert.Contains(Righe, x => x[3] == "01.A09.030 | LIS-2025" && x[2].EndsWith("=100") && x[12] == "26,64");
                Assert.Contains(Righe, x => x[3] == "01.A04.020 | LIS-2025" && x[2].EndsWith("=110") && x[12] == "24");
                // Computo asserts that exactly one estimate file was uploaded before parsing it.
                JObject Computo = m.Computo();
                // The EstimateId is the one given in the Conferma answer.
                Assert.Equal("CME-01", (string)Computo["Options"]["EstimateId"]);
                Assert.Equal("STR-0001", (string)Computo["Options"]["CompanyId"]);
                Assert.Contains(Computo["Measurements"], x => (string)x["ProductId"] == "01.A09.030" && (string)x["CatalogId"] == "LIS-2025");
                // The measures of all products are flattened into one list, so the checks below do
                // not depend on how rows are grouped by product.
                List<JToken> Misure = Computo["Measurements"].SelectMany(x => x["Measures"]).ToList();
                Assert.Contains(Misure, x => (string)x["Length"] == "26,64");
                Assert.Contains(Misure, x => (string)x["Length"] == "53,28");
                Assert.Contains(Misure, x => (string)x["Length"] == "24");
                Assert.Contains(Misure, x => (string)x["Length"] == "1,2" && (string)x["Height"] == "1,4");
                // The door and window rows keep their sign "+".
                Assert.Contains(Misure, x => (string)x["Length"] == "0,8" && (string)x["Operation"] == "+");
                // The window-opening deduction row has FlagNeg True and two equal parts in the
                // archive, so it arrives with Operation "-" and SimilarPart "-2".
                Assert.Contains(Misure, x => (string)x["Operation"] == "-" && (string)x["SimilarPart"] == "-2");
            }
        }

        /// <summary>
        /// The quick command skips the review grid entirely; the only dialog answered is the
        /// project/estimate confirmation.
        /// </summary>
        [Fact]
        public void Esportazione_Rapida_Carica_Nel_Cloud_Senza_Griglia_Di_Revisione()
        {
            // Accedi logs in up front, so no login dialog needs an answer here.
            using (Esportazione m = new Esportazione())
            {
                m.Accedi();
                // A quick computation is prepared, as after a completed export: the options are taken as they are
                Dichiarazioni_Globali.Qucik_Computo = true;
                // Only wall 100 and floor 110 are selected, so the uploaded lengths are limited to
                // the three checked below.
                m.Seleziona(100, 110);
                Risposte r = m.Esegui("Kernel.BIM_Esporta_Misurazioni_Quick", AmbienteCloud.Conferma("PRJ-2025-01", "CME-01"));

                // Mostrate records every form shown; the review grid must never have appeared.
                Assert.DoesNotContain("Form_ElEntExp", r.Mostrate);
                List<JToken> Misure = m.Computo()["Measurements"].SelectMany(x => x["Measures"]).ToList();
                Assert.Equal(new[] { "24", "26,64", "53,28" }, Misure.Select(x => (string)x["Length"]).OrderBy(x => x));
            }
        }

        // ---- formula engine ----

        [Fact]
        public void Motore_Operatori_Parentesi_E_Funzioni()
        {
            // The Italian culture set by Calcola gives comma decimals such as "-4,5". Division by
            // zero yields "0". "8/2*2" evaluates left to right to 8. Both @Count rows share the
            // key "@Count", so each gives 2. Both @SumE rows share the key "@SumE()", so each
            // gives 2+3 = 5.
            Assert.Equal(new[] { "14", "8", "15", "8", "-4,5", "5", "6", "0", "2", "2", "5", "5" },
                Calcola(false, "2+3*4", "8/2*2", "[2+3]*(4-1)", "2^3", "-(3+1,5)", "@SQRT(16)+1", "@INT(7/2)*2", "5/0", "@Count", "@Count", "@SumE(2)", "@SumE(3)"));
            // With Kernel_Precedente on, "2+3*4" still gives 14 and "@INT(7/2)" gives 3.
            Assert.Equal(new[] { "14", "20", "3" }, Calcola(true, "2+3*4", "[2+3]*4", "@INT(7/2)"));
            // The alternate kernel also accepts an unclosed parenthesis: "2*(5" gives 10.
            Assert.Equal(new[] { "2", "-0,5", "-3", "-3", "24", "10" }, Calcola(true, "8/2/2", "2/-4", "5-2^3", "(1-2)*3", "2*3*4", "2*(5"));
        }

        /// <summary>
        /// Passing "$Arealorda$" as the masonry formula measures the wall's gross area, so the
        /// openings it hosts are included in the masonry row.
        /// </summary>
        [Fact]
        public void Detrazioni_Vani_Nel_Lordo_Del_Muro_E_Righi_Negativi()
        {
            // The gross-area formula replaces the default net-area "$Area$" in formula 1 of the
            // archive.
            using (Esportazione m = new Esportazione("$Arealorda$"))
            {
                m.Accedi();
                // Selecting wall 100 and the window element 140 produces the window row and its
                // deduction row.
                m.Seleziona(100, 140);
                List<DataGridViewRow> Righe = null;
                // The review grid is closed without generating, so nothing is uploaded and Computo
                // is not called.
                m.Esegui("Kernel.BIM_Esporta_Misurazioni",
                    ("Form_Sel_Cmpt", f => Premi(f, "Btn_Prosegui")),
                    Passo<Form_ElEntExp>(f => { Righe = f.GridElenco.Rows.Cast<DataGridViewRow>().ToList(); f.Close(); }));

                // Wall 100 hosts a door (0,8 × 2,1) and a window (1,2 × 1,4): 26,64 + 1,68 + 1,68
                Assert.Equal("30", Righe.Single(x => (string)x.Cells[3].Value == "01.A09.030 | LIS-2025").Cells[12].Value);
                // Single requires exactly one row whose description starts with "A dedurre"; that
                // row comes from archive formula 5, which has FlagNeg True.
                DataGridViewRow Detrazione = Righe.Single(x => ((string)x.Cells[8].Value).StartsWith("A dedurre"));
                // Deduction rows are painted in the colour AssegnaColore gives for "Detrazioni",
                // while the ordinary window row keeps black text.
                Assert.Equal(Dichiarazioni_Globali.AssegnaColore(null, "Detrazioni"), Detrazione.Cells[16].Style.ForeColor);
                Assert.Equal(System.Drawing.Color.Black, Righe.Single(x => ((string)x.Cells[8].Value).StartsWith("Finestra")).Cells[16].Style.ForeColor);
            }
        }

        // ---- helpers ----

        /// <summary>
        /// The formulas, one row each in the parts column of the export grid, computed by ComputaFormule; rows whose formulas
        /// differ only in their digits share the grouping key, so @Count and @Sum work on them together.
        /// </summary>
        private static string[] Calcola(bool Precedente, params string[] Formule)
        {
            // The caller's culture is saved so the finally block can restore it after the it-IT
            // run, which is needed to parse comma decimals.
            CultureInfo Cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            // Kernel_Precedente selects the alternate evaluation rules; the finally block always
            // sets it back to false.
            Dichiarazioni_Globali.Kernel_Precedente = Precedente;
            try
            {
                // The Risposte instance wraps the form's lifetime, and the form, bar and progress
                // bar are all disposed when the computation ends.
                using (new Risposte())
                using (Form_ElEntExp f = new Form_ElEntExp())
                using (Form Barra = new Form())
                using (ProgressBar Avanzamento = new ProgressBar())
                {
                    // InitGridForm has to run first, because it creates the columns whose count
                    // sizes each row.
                    f.InitGridForm();
                    foreach (string x in Formule)
                    {
                        // Each row starts with an empty string in every column, so columns that
                        // are not set here are not null.
                        object[] Riga = Enumerable.Repeat((object)"", f.GridElenco.Columns.Count).ToArray();
                        // The formula goes into columns 3, 9 and 10; column 10 is overwritten by
                        // ComputaFormule with the result that is read back below.
                        Riga[3] = Riga[9] = Riga[10] = x;
                        // Removing the digits gives the grouping key: "@SumE(2)" and "@SumE(3)"
                        // both become "@SumE()", and so they are computed together.
                        Riga[0] = System.Text.RegularExpressions.Regex.Replace(x, "[0-9]", "");
                        Riga[2] = "Prova=1";
                        f.GridElenco.Rows.Add(Riga);
                    }
                    // Invoca calls the form's ComputaFormule by name, passing the form and
                    // progress bar it reports to.
                    Invoca(f, "ComputaFormule", Barra, Avanzamento);
                    // Results come back in the order the formulas were given, each converted to a
                    // string from column 10.
                    return f.GridElenco.Rows.Cast<DataGridViewRow>().Select(x => Convert.ToString(x.Cells[10].Value)).ToArray();
                }
            }
            finally
            {
                // Restoring in finally keeps a failed computation from leaking the alternate
                // kernel or the Italian culture into later tests.
                Dichiarazioni_Globali.Kernel_Precedente = false;
                Thread.CurrentThread.CurrentCulture = Cultura;
            }
        }

        /// <summary>
        /// Every cell is converted with Convert.ToString, so a null value becomes an empty string
        /// and indexes such as x[12] refer to grid columns.
        /// </summary>
        private static List<string[]> Griglia(DataGridView Griglia)
        {
            return Griglia.Rows.Cast<DataGridViewRow>().Select(x => x.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
        }

        /// <summary>The cloud environment with the sample model's measurement archive (Casa.rrf) beside it.</summary>
        private sealed class Esportazione : AmbienteCloud
        {
            /// <summary>
            /// The field initializer runs before the constructor body, so it captures the culture
            /// in effect before the command changes it.
            /// </summary>
            private readonly CultureInfo Cultura = Thread.CurrentThread.CurrentCulture;

            public Esportazione(string Muratura = "$Area$")
            {
                // TestMisurazione is cleared so the export computes real quantities instead of the
                // editor's simulation.
                Dichiarazioni_Globali.TestMisurazione = false;
                // The archive is written as Casa.rrf in the environment's folder, and the command
                // reads the model's measurements from there.
                File.WriteAllText(Path.Combine(Cartella, "Casa.rrf"), Archivio(Muratura));
            }

            // Measurements: masonry on the outer wall family (net area), concrete on the floor family (volume), one door
            // instance (its type's width parameter, shown in mm), windows by family with a deduction of their openings from
            // the plaster, plaster on the material "Intonaco" (22) wherever it is used.
            private static string Archivio(string Muratura)
            {
                // Each entry is "code|short description|unit|price"; the code gets " | LIS-2025"
                // appended to form the tariff.
                string[] Voci = { "01.A09.030|Muratura in blocchi di laterizio|m2|45,50", "01.A04.020|Calcestruzzo per strutture|m3|150,00",
                    "01.A18.050|Porta interna in legno|cad|320,00", "01.A18.210|Finestra in PVC|m2|410,00", "01.A12.100|Intonaco civile|m2|18,20" };
                // Columns: price id, entity type, description, equal parts, length, width,
                // height/weight, FlagNeg. Price id 5 (plaster) receives both the plaster row and
                // the window deduction, so the opening is subtracted from the plaster.
                string[,] Formule = {
                    { "1", "Muri", "Muratura", "1", Muratura, "", "", "False" },
                    { "2", "Pavimenti", "Solaio", "1", "$Vol$", "", "", "False" },
                    { "3", "Porte", "Porta", "1", "$$p$Larghezza$$/1000", "", "", "False" },
                    { "4", "Finestre", "Finestra", "1", "$Lung$", "", "$H$", "False" },
                    { "5", "Finestre", "A dedurre vano finestra", "2", "$Lung$", "", "$H$", "True" },
                    { "5", "Materiali", "Intonaco", "1", "$Area$", "", "", "False" } };
                // The header is followed by three tables in a fixed order: prices (TblEP),
                // formulas (TblFrm) and links (TblCmpt).
                List<string> Righe = new List<string> { "<Release>26.1</Release>", "<Build>20250831</Build>", "<NomeComputo>Casa</NomeComputo>", "<TblEP>" };
                for (int i = 0; i < Voci.Length; i++)
                {
                    string[] v = Voci[i].Split('|');
                    // Each price row twice, as ScriviDatabase writes it: the reader joins every row to the next line
                    string Riga = "<i>" + (i + 1) + "</i><IdEP>" + (i + 1) + "</IdEP><Tariffa>" + v[0] + " | LIS-2025</Tariffa><DesRidotta>" + v[1] + "</DesRidotta><DesBreve></DesBreve><DesEstesa></DesEstesa><UnMisura>" + v[2]
                        + "</UnMisura><Prezzo1>" + v[3] + "</Prezzo1><TipoFormato></TipoFormato><Versione></Versione><FileNameDocumento></FileNameDocumento>";
                    Righe.Add(Riga);
                    Righe.Add(Riga);
                }
                Righe.Add("</TblEP>");
                Righe.Add("<TblFrm>");
                for (int i = 0; i < Formule.GetLength(0); i++)
                {
                    // The material formula is named with the Confronto_Ep_Strati prefix plus
                    // material 22, which is the same name the material measurement writes; other
                    // formulas are named after their description.
                    string Nome = Formule[i, 1] == "Materiali" ? Kernel_Lingua.cl.Confronto_Ep_Strati + "22$) (Global)" : Formule[i, 2];
                    // Every formula description ends with "$NomeFam$"; Multiriga and
                    // Detrazione_Strato are always False and the phase is always C.
                    Righe.Add("<i>" + (i + 1) + "</i><IdFrm>" + (i + 1) + "</IdFrm><IdEP>" + Formule[i, 0] + "</IdEP><NomeFrm>" + Nome + "</NomeFrm><Commento></Commento><Descrizione>" + Formule[i, 2]
                        + " $NomeFam$</Descrizione><Intestazione></Intestazione><TipoLavoro>0</TipoLavoro><PartiUguali>" + Formule[i, 3] + "</PartiUguali><Lunghezza>" + Formule[i, 4]
                        + "</Lunghezza><Condizioni></Condizioni><Larghezza>" + Formule[i, 5] + "</Larghezza><HPeso>" + Formule[i, 6] + "</HPeso><FlagNeg>" + Formule[i, 7]
                        + "</FlagNeg><Multiriga>False</Multiriga><TipoEntita>" + Formule[i, 1] + "</TipoEntita><Fase>C</Fase><Detrazione_Strato>False</Detrazione_Strato>");
                }
                Righe.Add("</TblFrm>");
                Righe.Add("<TblCmpt>");
                // Each link is "formula id|entity|entity type": families are given by family and
                // type name, and the door is given by instance id 130. Formulas 4 and 5 both link
                // the same window type. Formula 6 has no link row.
                string[] Collegamenti = { "1|Muro di base: Muro esterno 40 cm|Muri", "2|Pavimento: Solaio 30 cm|Pavimenti", "3|130|Porte",
                    "4|Finestra a due ante: 120 x 140 cm|Finestre", "5|Finestra a due ante: 120 x 140 cm|Finestre" };
                for (int i = 0; i < Collegamenti.Length; i++)
                {
                    string[] c = Collegamenti[i].Split('|');
                    Righe.Add("<i>" + (i + 1) + "</i><IdFrm>" + c[0] + "</IdFrm><IdEnt>" + c[1] + "</IdEnt><TipoEnt>" + c[2] + "</TipoEnt><NumProgMis>0</NumProgMis>");
                }
                Righe.Add("</TblCmpt>");
                // The join puts one record per line, and a final newline ends the last record as
                // well.
                return string.Join(Environment.NewLine, Righe) + Environment.NewLine;
            }

            /// <summary>The estimate the cloud stand-in received.</summary>
            public JObject Computo()
            {
                // Looks in the Computi subfolder of the cloud data folder; Assert.Single fails if
                // the command uploaded zero estimates or more than one.
                string[] Computi = Directory.GetFiles(Path.Combine(Dati, "Computi"));
                Assert.Single(Computi);
                return JObject.Parse(File.ReadAllText(Computi[0]));
            }

            public override void Dispose()
            {
                // The base environment is disposed first; afterwards the flag and both thread
                // cultures go back to their values from before the test.
                base.Dispose();
                Dichiarazioni_Globali.Qucik_Computo = false;
                Thread.CurrentThread.CurrentCulture = Cultura;
                Thread.CurrentThread.CurrentUICulture = Cultura;
            }
        }
    }
}
