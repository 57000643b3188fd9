// Cloud area: the sign-in and the cloud form of NortaZo, against the cloud stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using static ComputiCloud.Tests.Aiuti;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// Sharing the "Host" collection with CoreTests makes xUnit run these tests one after another
    /// rather than in parallel, which matters because both classes read and write static state such
    /// as BIM.IO_BIM.
    /// </summary>
    [Collection("Host")]
    public class CloudTests : IClassFixture<AmbienteCloud>
    {
        /// <summary>
        /// The AmbienteCloud fixture is created once and shared by every test in this class.
        /// </summary>
        private readonly AmbienteCloud cloud;

        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor runs before every test.
        /// </summary>
        public CloudTests(AmbienteCloud cloud)
        {
            this.cloud = cloud;
            // The login flag is static and would otherwise carry over from an earlier test, such
            // as one that called Accedi.
            BIM.IO_BIM.Flag_Login = false;
        }

        [Fact]
        public void Login_ConUnAccountDelServizio_ImpostaAccessoLinguaEAzienda()
        {
            // No form handler is given, and the asserts require language "it"/"ITA" and company
            // "STR-0001", all taken from the account.
            cloud.Esegui("Kernel.BIM_Login", AmbienteCloud.Accesso("40125", AmbienteCloud.Email, "Cantiere2025"));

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
            // The handler presses BtnEsci so the login form closes after the failure, and Testi
            // holds the message texts shown during the run.
            List<string> testi = cloud.Esegui("Kernel.BIM_Login",
                AmbienteCloud.Accesso("40125", AmbienteCloud.Email, "Sbagliata"),
                ("Form_Computi_In_Cloud_Login", f => Premi(f, "BtnEsci"))).Testi;

            // Exactly one message is expected, and it is the login form's own connection error.
            Assert.Equal(new[] { NortaZo.Form_Computi_In_Cloud_Login.Messaggio_Errore_Con }, testi);
            Assert.False(BIM.IO_BIM.Flag_Login);
        }

        [Fact]
        public void Login_SenzaNumeroDiLicenza_MostraIlSuoMessaggio()
        {
            // The licence number is empty, and this time the form is closed with Close rather than
            // by a button.
            List<string> testi = cloud.Esegui("Kernel.BIM_Login",
                AmbienteCloud.Accesso("", AmbienteCloud.Email, "Cantiere2025"),
                ("Form_Computi_In_Cloud_Login", f => f.Close())).Testi;

            // The expected text is built with the same Str lookups joined by a blank line, so the
            // test holds whatever language table is loaded.
            Assert.Equal(new[] { Kernel_Lingua.cl.Str(391) + "\n\n" + Kernel_Lingua.cl.Str(4439) }, testi);
            Assert.False(BIM.IO_BIM.Flag_Login);
        }

        [Fact]
        public void Logout_CancellaAccessoECredenziali()
        {
            // Logging in first gives the logout something to clear.
            cloud.Accedi();

            // BIM_Login called while already logged in, with BtnEsci pressed, must end the
            // session.
            cloud.Esegui("Kernel.BIM_Login", ("Form_Computi_In_Cloud_Login", f => Premi(f, "BtnEsci")));

            Assert.False(BIM.IO_BIM.Flag_Login);
            Assert.Equal("", BIM.IO_BIM.IstanzaID);
            Assert.Equal("", BIM.IO_BIM.Credenziali_TS_E_Mail);
            Assert.Equal("", BIM.IO_BIM.Credenziali_TS_Pw);
        }

        [Fact]
        public void ImportazioneWbs_ScriveIRaggruppatoriDelProgettoScelto()
        {
            cloud.Accedi();
            string wbs = Modello.Prg + "TmpWbs.Wbs";
            // Deleting the file first proves that the lines read below were written by this run.
            File.Delete(wbs);

            Risposte.Durante(() => new NortaZo.Form_Computi_In_Cloud_Computo(null).ShowDialog(), AmbienteCloud.Conferma("PRJ-2025-02"));

            string[] righe = File.ReadAllLines(wbs).Select(r => r.Trim()).ToArray();
            // The chosen project yields two grouping titles: the root has an empty CUParent and
            // "Solai" has parent 1.
            Assert.Equal(new[] { "<TITOLO>Strutture lotto B</TITOLO>", "<TITOLO>Solai</TITOLO>" }, righe.Where(r => r.StartsWith("<TITOLO>")));
            Assert.Equal(new[] { "<CUParent></CUParent>", "<CUParent>1</CUParent>" }, righe.Where(r => r.StartsWith("<CUParent>")));
            Assert.Equal("PRJ-2025-02", BIM.IO_BIM.Id_Progetto);
        }
    }
}
