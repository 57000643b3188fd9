// The second program, Computi in Cloud (job 4): opened and closed from the ribbon, signed in and
// showing the cloud price list; its price-list filter and its own start-up checks.
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ComputiCloud.Tests
{
    [Collection("Host")]
    public class SecondProgramTests : IClassFixture<AmbienteCloud>
    {
        private readonly AmbienteCloud cloud;
        private static readonly MethodInfo Main = Assembly.LoadFrom(System.IO.Path.Combine(AmbienteCloud.Cartella, "Computi in Cloud.exe"))
            .GetType("Computi_in_Cloud.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

        public SecondProgramTests(AmbienteCloud cloud)
        {
            this.cloud = cloud;
        }

        [Fact]
        public void AvviaChiudiOutput_ApreIlProgrammaCollegatoAlListinoEPoiLoChiude()
        {
            BIM.IO_BIM.Flag_Login = false;
            cloud.Esegui("Kernel.BIM_Avvia_Chiudi_Output", AmbienteCloud.Accedi("40125", AmbienteCloud.Email, "Cantiere2025"));

            Assert.True(KernelDichiarazioni.Dichiarazioni_Globali.FPriM);
            Process programma = Process.GetProcessById((int)KernelDichiarazioni.Dichiarazioni_Globali.HPrimRev);
            Stopwatch attesa = Stopwatch.StartNew();
            while (!Chiamata(AmbienteCloud.Email + " api/query Product") && attesa.Elapsed.TotalSeconds < 30)
                System.Threading.Thread.Sleep(200);
            Assert.True(Chiamata(AmbienteCloud.Email + " api/query Product"));
            Assert.False(programma.HasExited);

            cloud.Esegui("Kernel.BIM_Avvia_Chiudi_Output");

            Assert.True(programma.WaitForExit(10000));
            Assert.False(KernelDichiarazioni.Dichiarazioni_Globali.FPriM);
        }

        [Fact]
        public void Listino_Filtro_MostraSoloLeVociCheContengonoIlTesto()
        {
            string[] codici = null;
            using (new Risposte(("Form_TS", f =>
            {
                DataGridView griglia = (DataGridView)f.Controls.Find("GridListino", true)[0];
                if (griglia.Rows.Count == 0) throw new InvalidOperationException();
                Risposte.Scrivi(f, "TxtFiltro", "calcestruzzo");
                Risposte.Premi(f, "BtnCerca");
                codici = griglia.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                f.Close();
            })))
            {
                Main.Invoke(null, new object[] { new[] { "/revit", "/licenza:40125", "/user:" + AmbienteCloud.Email, "/pw:Cantiere2025", "/ini:Computi in Cloud.ini", "/lingua:it-IT" } });
            }

            Assert.Equal(new[] { "01.A04.010", "01.A04.020" }, codici);
        }

        [Theory]
        [InlineData(new string[0], "Condizione di errore n° 01")]
        [InlineData(new[] { "/licenza:40125" }, "Condizione di errore n° 02")]
        public void AvvioFuoriDalProgrammaOspite_MostraIlSuoErrore(string[] argomenti, string errore)
        {
            using (Risposte risposte = new Risposte(("MessageBoxForm", Risposte.Chiudi)))
            {
                Main.Invoke(null, new object[] { argomenti });

                Assert.Contains(errore, Assert.Single(risposte.Testi));
            }
        }

        private bool Chiamata(string chiamata)
        {
            lock (cloud.Servizio.Chiamate) return cloud.Servizio.Chiamate.Contains(chiamata);
        }
    }
}
