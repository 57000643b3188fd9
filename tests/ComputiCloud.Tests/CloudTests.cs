// Cloud area: the sign-in (job 3) and the cloud form of NortaZo, against the cloud stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanguageType = Autodesk.Revit.ApplicationServices.LanguageType;
using CloudServer;
using HostExample;
using Xunit;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// The add-in in the host example with a copy of the sample model open and its tab built
    /// (job 2), and the cloud stand-in on this machine, with a copy of its data in the same
    /// folder, named by the add-in's setting.
    /// </summary>
    public sealed class AmbienteCloud : IDisposable
    {
        public static readonly string Cartella = AppDomain.CurrentDomain.BaseDirectory;
        public const string Email = "mario.rossi@studiotecnico.example";
        public readonly Host Host;
        public readonly Servizio_Cloud Servizio;
        public readonly string Dati = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N"));

        public AmbienteCloud()
        {
            Directory.CreateDirectory(Dati);
            foreach (string file in Directory.GetFiles(Path.Combine(Cartella, "Dati")))
                File.Copy(file, Path.Combine(Dati, Path.GetFileName(file)));
            Servizio = new Servizio_Cloud(Dati);
            Environment.SetEnvironmentVariable(NortaZo.Json_Codice.VariabileIndirizzo, Servizio.Avvia());
            File.WriteAllText(Path.Combine(Cartella, "Computi in Cloud.cfg"), "CIC" + Environment.NewLine);
            Host = new Host(LanguageType.Italian);
            string origine = Cartella;
            while (!File.Exists(Path.Combine(origine, "stubs", "HostExample", "Sample", "Casa.txm")))
                origine = Path.GetDirectoryName(origine.TrimEnd(Path.DirectorySeparatorChar));
            File.Copy(Path.Combine(origine, "stubs", "HostExample", "Sample", "Casa.txm"), Path.Combine(Dati, "Casa.txm"));
            Host.Open(Path.Combine(Dati, "Casa.txm"));
            Host.Load(Path.Combine(Cartella, "Computi in Cloud.addin"));
            Esegui("Kernel.MainMenu");
        }

        public List<string> Esegui(string comando, params (string Tipo, Action<Form> Azione)[] passi)
        {
            using (Risposte risposte = new Risposte(passi))
            {
                string messaggio;
                Host.RunCommand(comando, out messaggio);
                return risposte.Testi;
            }
        }

        /// <summary>The login form's answer: licence, e-mail and password, then "Accedi".</summary>
        public static (string, Action<Form>) Accedi(string licenza, string email, string password)
        {
            return ("Form_Computi_In_Cloud_Login", f =>
            {
                Risposte.Scrivi(f, "TxtNumLic", licenza);
                Risposte.Scrivi(f, "TxtEmail", email);
                Risposte.Scrivi(f, "TxtPw", password);
                Risposte.Premi(f, "BtnAccedi");
            });
        }

        public void Dispose()
        {
            Host.Shutdown();
            Servizio.Ferma();
            try { Directory.Delete(Dati, true); } catch { }
        }
    }

    /// <summary>
    /// Answers from a WinForms timer the dialogs a command opens, step by step (form type name and
    /// action; an action throwing InvalidOperationException is tried again), and keeps the texts of
    /// the message boxes answered; past 30 s it closes whatever is open, so a test fails instead
    /// of hanging.
    /// </summary>
    public sealed class Risposte : IDisposable
    {
        public readonly List<string> Testi = new List<string>();
        private readonly Timer timer = new Timer() { Interval = 200 };

        public Risposte(params (string Tipo, Action<Form> Azione)[] passi)
        {
            int passo = 0;
            bool inAttesa = false;
            DateTime limite = DateTime.Now.AddSeconds(30);
            timer.Tick += (s, e) =>
            {
                Form[] aperte = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
                if (DateTime.Now > limite)
                {
                    foreach (Form f in Enumerable.Reverse(aperte)) f.Close();
                    return;
                }
                if (passo == passi.Length || inAttesa) return;
                Form forma = aperte.LastOrDefault(f => f.GetType().Name == passi[passo].Tipo);
                if (forma == null) return;
                if (forma.GetType().Name == "MessageBoxForm")
                    Testi.Add((string)forma.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(forma));
                // Acted on outside the tick, so that a dialog the action opens gets the next steps
                int questo = passo++;
                inAttesa = true;
                forma.BeginInvoke((Action)(() =>
                {
                    inAttesa = false;
                    try { passi[questo].Azione(forma); }
                    catch (InvalidOperationException) { passo = questo; } // not ready yet: again
                }));
            };
            timer.Start();
        }

        public static readonly Action<Form> Chiudi = f => f.Close();

        public static void Scrivi(Form f, string nome, string testo)
        {
            f.Controls.Find(nome, true)[0].Text = testo;
        }

        public static void Premi(Form f, string nome)
        {
            ((Button)f.Controls.Find(nome, true)[0]).PerformClick();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    [Collection("Host")]
    public class CloudTests : IClassFixture<AmbienteCloud>
    {
        private readonly AmbienteCloud cloud;

        public CloudTests(AmbienteCloud cloud)
        {
            this.cloud = cloud;
            BIM.IO_BIM.Flag_Login = false;
        }

        [Fact]
        public void Login_ConUnAccountDelServizio_ImpostaAccessoLinguaEAzienda()
        {
            cloud.Esegui("Kernel.BIM_Login", AmbienteCloud.Accedi("40125", AmbienteCloud.Email, "Cantiere2025"));

            Assert.True(BIM.IO_BIM.Flag_Login);
            Assert.Equal("it", BIM.IO_BIM.Lingua_Listino);
            Assert.Equal("ITA", BIM.IO_BIM.LanguageID);
            Assert.Equal("STR-0001", BIM.IO_BIM.CurrentCompany);
            Assert.Equal("STR-0001", BIM.IO_BIM.IstanzaID);
            Assert.Equal(AmbienteCloud.Email, BIM.IO_BIM.Credenziali_TS_E_Mail);
        }

        [Fact]
        public void Login_PasswordErrata_MostraErroreDiConnessioneESenzaAccesso()
        {
            List<string> testi = cloud.Esegui("Kernel.BIM_Login",
                AmbienteCloud.Accedi("40125", AmbienteCloud.Email, "Sbagliata"),
                ("MessageBoxForm", Risposte.Chiudi),
                ("Form_Computi_In_Cloud_Login", f => Risposte.Premi(f, "BtnEsci")));

            Assert.Equal(new[] { NortaZo.Form_Computi_In_Cloud_Login.Messaggio_Errore_Con }, testi);
            Assert.False(BIM.IO_BIM.Flag_Login);
        }

        [Fact]
        public void Login_SenzaNumeroDiLicenza_MostraIlSuoMessaggio()
        {
            List<string> testi = cloud.Esegui("Kernel.BIM_Login",
                AmbienteCloud.Accedi("", AmbienteCloud.Email, "Cantiere2025"),
                ("MessageBoxForm", Risposte.Chiudi),
                ("Form_Computi_In_Cloud_Login", Risposte.Chiudi));

            Assert.Equal(new[] { Kernel_Lingua.cl.Str(391) + "\n\n" + Kernel_Lingua.cl.Str(4439) }, testi);
            Assert.False(BIM.IO_BIM.Flag_Login);
        }

        [Fact]
        public void Logout_CancellaAccessoECredenziali()
        {
            cloud.Esegui("Kernel.BIM_Login", AmbienteCloud.Accedi("40125", AmbienteCloud.Email, "Cantiere2025"));
            Assert.True(BIM.IO_BIM.Flag_Login);

            cloud.Esegui("Kernel.BIM_Login", ("Form_Computi_In_Cloud_Login", f => Risposte.Premi(f, "BtnEsci")));

            Assert.False(BIM.IO_BIM.Flag_Login);
            Assert.Equal("", BIM.IO_BIM.IstanzaID);
            Assert.Equal("", BIM.IO_BIM.Credenziali_TS_E_Mail);
            Assert.Equal("", BIM.IO_BIM.Credenziali_TS_Pw);
        }

        [Fact]
        public void InvioComputo_IlServizioConservaLeMisureNelPreventivoScelto()
        {
            cloud.Esegui("Kernel.BIM_Login", AmbienteCloud.Accedi("40125", AmbienteCloud.Email, "Cantiere2025"));
            DataGridView griglia = new DataGridView() { AllowUserToAddRows = false };
            for (int c = 0; c < 26; c++) griglia.Columns.Add("C" + c, "C" + c);
            object[] riga = Enumerable.Repeat((object)"", 26).ToArray();
            riga[0] = "Muro esterno 40 cm"; riga[3] = "01.A09.030 | LIS-2025"; riga[10] = "2"; riga[12] = "10,5"; riga[16] = "3"; riga[17] = "True"; riga[24] = "MUR";
            griglia.Rows.Add(riga);

            List<string> testi;
            using (Risposte risposte = new Risposte(("Form_Computi_In_Cloud_Computo", f =>
            {
                ComboBox progetti = (ComboBox)f.Controls.Find("CmbProgetti", true)[0];
                if (progetti.Items.Count == 0) throw new InvalidOperationException();
                progetti.SelectedIndex = progetti.Items.Cast<string>().ToList().FindIndex(p => p.StartsWith("PRJ-2025-01"));
                ComboBox preventivi = (ComboBox)f.Controls.Find("CmbPreventivi", true)[0];
                preventivi.SelectedIndex = preventivi.Items.Cast<string>().ToList().FindIndex(p => p.StartsWith("CME-02"));
                Risposte.Premi(f, "BtnConferma");
            }), ("MessageBoxForm", Risposte.Chiudi)))
            {
                new NortaZo.Form_Computi_In_Cloud_Computo(griglia).ShowDialog();
                testi = risposte.Testi;
            }

            Assert.Single(testi);
            Newtonsoft.Json.Linq.JObject computo = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Directory.GetFiles(Path.Combine(cloud.Dati, "Computi"), "PRJ-2025-01_CME-02_*.json").Single()));
            Assert.Equal("STR-0001", (string)computo.SelectToken("Options.CompanyId"));
            Assert.Equal("01.A09.030", (string)computo.SelectToken("Measurements[0].ProductId"));
            Assert.Equal("LIS-2025", (string)computo.SelectToken("Measurements[0].CatalogId"));
            Assert.Equal("10,5", (string)computo.SelectToken("Measurements[0].Measures[0].Length"));
        }

        [Fact]
        public void ImportazioneWbs_ScriveIRaggruppatoriDelProgettoScelto()
        {
            cloud.Esegui("Kernel.BIM_Login", AmbienteCloud.Accedi("40125", AmbienteCloud.Email, "Cantiere2025"));
            string wbs = Path.Combine(AmbienteCloud.Cartella, "TmpWbs.Wbs");
            File.Delete(wbs);

            using (new Risposte(("Form_Computi_In_Cloud_Computo", f =>
            {
                ComboBox progetti = (ComboBox)f.Controls.Find("CmbProgetti", true)[0];
                if (progetti.Items.Count == 0) throw new InvalidOperationException();
                progetti.SelectedIndex = progetti.Items.Cast<string>().ToList().FindIndex(p => p.StartsWith("PRJ-2025-02"));
                Risposte.Premi(f, "BtnConferma");
            })))
            {
                new NortaZo.Form_Computi_In_Cloud_Computo(null).ShowDialog();
            }

            string[] righe = File.ReadAllLines(wbs).Select(r => r.Trim()).ToArray();
            Assert.Equal(new[] { "<TITOLO>Strutture lotto B</TITOLO>", "<TITOLO>Solai</TITOLO>" }, righe.Where(r => r.StartsWith("<TITOLO>")));
            Assert.Equal(new[] { "<CUParent></CUParent>", "<CUParent>1</CUParent>" }, righe.Where(r => r.StartsWith("<CUParent>")));
            Assert.Equal("PRJ-2025-02", BIM.IO_BIM.Id_Progetto);
        }
    }
}
