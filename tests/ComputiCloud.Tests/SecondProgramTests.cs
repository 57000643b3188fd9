// The second program, Computi in Cloud: opened and closed from the ribbon, signed in and
// showing the cloud price list; its price-list filter and its own start-up checks.
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static ComputiCloud.Tests.Aiuti;

namespace ComputiCloud.Tests
{
    [Collection("Host")]
    public class SecondProgramTests : IClassFixture<AmbienteCloud>
    {
        private readonly AmbienteCloud cloud;
        /// <summary>
        /// Program.Main is non-public and static, so it is looked up by reflection on the assembly
        /// loaded from the program folder. This runs once for the class.
        /// </summary>
        private static readonly MethodInfo Main = Assembly.LoadFrom(Modello.Prg + "Computi in Cloud.exe")
            .GetType("Computi_in_Cloud.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

        public SecondProgramTests(AmbienteCloud cloud)
        {
            this.cloud = cloud;
        }

        [Fact]
        public void AvviaChiudiOutput_ApreIlProgrammaCollegatoAlListinoEPoiLoChiude()
        {
            // Clearing the login flag makes the command ask for credentials, which
            // AmbienteCloud.Accesso answers with licence, email and password.
            BIM.IO_BIM.Flag_Login = false;
            cloud.Esegui("Kernel.BIM_Avvia_Chiudi_Output", AmbienteCloud.Accesso("40125", AmbienteCloud.Email, "Cantiere2025"));

            Assert.True(KernelDichiarazioni.Dichiarazioni_Globali.FPriM);
            // HPrimRev holds the id of the started program's process.
            Process programma = Process.GetProcessById((int)KernelDichiarazioni.Dichiarazioni_Globali.HPrimRev);
            Stopwatch attesa = Stopwatch.StartNew();
            while (!Chiamata(AmbienteCloud.Email + " api/query Product") && attesa.Elapsed.TotalSeconds < 30)
                System.Threading.Thread.Sleep(200);
            Assert.True(Chiamata(AmbienteCloud.Email + " api/query Product"));
            Assert.False(programma.HasExited);

            // The same command run a second time closes the program it started.
            cloud.Esegui("Kernel.BIM_Avvia_Chiudi_Output");

            Assert.True(programma.WaitForExit(10000));
            Assert.False(KernelDichiarazioni.Dichiarazioni_Globali.FPriM);
        }

        [Fact]
        public void Listino_Filtro_MostraSoloLeVociCheContengonoIlTesto()
        {
            string[] codici = null;
            Avvia(("Form_TS", f =>
            {
                DataGridView griglia = (DataGridView)f.Controls.Find("GridListino", true)[0];
                // The callback waits on data: an empty grid throws, so the filter is never tested
                // on an unloaded list.
                if (griglia.Rows.Count == 0) throw new InvalidOperationException();
                Scrivi(f, "TxtFiltro", "calcestruzzo");
                Premi(f, "BtnCerca");
                codici = griglia.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                f.Close();
            }));

            // Only the two codes whose rows contain "calcestruzzo" remain, in grid order.
            Assert.Equal(new[] { "01.A04.010", "01.A04.020" }, codici);
        }

        [Fact]
        public void VoceTrascinataDalListino_EntraNelDialogoMisurazioni()
        {
            string voce = null;
            Avvia(("Form_TS", f =>
            {
                if (((DataGridView)f.Controls.Find("GridListino", true)[0]).Rows.Count == 0) throw new InvalidOperationException();
                // The private VoceTrascinata returns what row 1 would carry in a drag, which
                // Trascina later drops on the measurement dialog.
                voce = (string)Invoca(f, "VoceTrascinata", 1);
                f.Close();
            }));
            cloud.Seleziona(100);

            string tariffa = null, unita = null, prezzo = null;
            cloud.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", Risposte.Passo<KernelMisurazioni.Form_Misurazioni_Dcl>(f =>
            {
                Trascina(f, voce);
                tariffa = f.TxTariffa.Text;
                unita = f.TxUnMis.Text;
                prezzo = f.TxPrezzo.Text;
                // Annulla and then Close, so nothing from the drop is saved and the command's
                // modal loop ends.
                f.BtnAnnulla.PerformClick();
                f.Close();
            }));

            Assert.Equal("01.A04.010 | LIS-2025", tariffa);
            Assert.Equal("m³", unita);
            Assert.Equal("148,20", prezzo);
        }

        [Theory]
        [InlineData(new string[0], "Condizione di errore n° 01")]
        [InlineData(new[] { "/licenza:40125" }, "Condizione di errore n° 02")]
        public void AvvioFuoriDalProgrammaOspite_MostraIlSuoErrore(string[] argomenti, string errore)
        {
            // Started without arguments, Main reports error 01, and with only a licence argument
            // it reports error 02. Exactly one message box is expected.
            Assert.Contains(errore, Assert.Single(Risposte.Durante(() => Main.Invoke(null, new object[] { argomenti })).Testi));
        }

        // The second program started by hand, as the output command starts it, signed in to the cloud stand-in
        private static void Avvia((string, Action<Form>) Passo)
        {
            Risposte.Durante(() => Main.Invoke(null, new object[] { new[] { "/revit", "/licenza:40125", "/user:" + AmbienteCloud.Email, "/pw:Cantiere2025", "/ini:Computi in Cloud.ini", "/lingua:it-IT" } }), Passo);
        }

        private bool Chiamata(string chiamata)
        {
            // The list is read under a lock on itself, so the check does not run at the same
            // moment as the service adding a call to it.
            lock (cloud.Servizio.Chiamate) return cloud.Servizio.Chiamate.Contains(chiamata);
        }
    }
}
