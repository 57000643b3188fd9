// Scaffolding shared by the test areas: the host example with a copy of the sample model, the cloud
// stand-in, the WinForms timer that answers a command's dialogs, and reflection on the forms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using KernelDichiarazioni;
using KernelMisurazioni;
using Xunit;
using LanguageType = Autodesk.Revit.ApplicationServices.LanguageType;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// The sample model copied to a folder of its own (its .rrf is written beside it), open in the host
    /// example with the add-in loaded from its manifest, as a new session of the host starts.
    /// </summary>
    public class Modello : IDisposable
    {
        public static readonly string Dll = typeof(Kernel.Command).Assembly.Location;
        /// <summary>The add-in's folder (Prg_Path), with its data files and the second program.</summary>
        public static readonly string Prg = Path.GetDirectoryName(Dll) + Path.DirectorySeparatorChar;
        public static readonly string Campione = Cerca(AppDomain.CurrentDomain.BaseDirectory);
        public readonly HostExample.Host Host;
        public readonly string Cartella = Path.Combine(Path.GetTempPath(), "cic_" + Guid.NewGuid().ToString("N"));

        /// <param name="Aggiunta">model file records added to the copy of the sample model</param>
        public Modello(LanguageType Lingua = LanguageType.Italian, string Aggiunta = "")
        {
            Dichiarazioni_Globali.FCarDb = false;
            Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile = false;
            Directory.CreateDirectory(Cartella);
            File.Copy(Campione, Path.Combine(Cartella, "Casa.txm"));
            File.AppendAllText(Path.Combine(Cartella, "Casa.txm"), Aggiunta);
            Host = new HostExample.Host(Lingua);
            Host.Open(Path.Combine(Cartella, "Casa.txm"));
            Assert.Equal(Result.Succeeded, Host.Load(Prg + "Computi in Cloud.addin").Single());
        }

        private static string Cerca(string Origine)
        {
            while (!File.Exists(Path.Combine(Origine, "stubs", "HostExample", "Sample", "Casa.txm")))
                Origine = Path.GetDirectoryName(Origine.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(Origine, "stubs", "HostExample", "Sample", "Casa.txm");
        }

        public Document Doc { get { return Host.ActiveUIDocument.Document; } }

        public Element Elemento(int Id)
        {
            return Doc.GetElement(new ElementId(Id));
        }

        /// <summary>The family name the add-in gives the element.</summary>
        public string Famiglia(int Id)
        {
            Element e = Elemento(Id);
            return RRD_Revit.TrovaFamiglia(RRD_Revit.CalcCat(e), e, "Test");
        }

        public void Seleziona(params int[] Id)
        {
            Host.ActiveUIDocument.Selection.SetElementIds(Id.Select(x => new ElementId(x)).ToList());
        }

        public string Rrf()
        {
            return File.ReadAllText(Path.Combine(Cartella, "Casa.rrf"));
        }

        /// <summary>Runs the ribbon command as the host does, its dialogs answered as Risposte says.</summary>
        public Risposte Esegui(string Comando, params (string Tipo, Action<Form> Azione)[] Passi)
        {
            Result Esito = Result.Failed;
            Risposte r = Risposte.Durante(() => Esito = Host.RunCommand(Dll, Comando, out _), Passi);
            Assert.Equal(Result.Succeeded, Esito);
            return r;
        }

        public virtual void Dispose()
        {
            Host.Shutdown();
            try { Directory.Delete(Cartella, true); } catch { }
        }
    }

    /// <summary>
    /// The model with its tab built, and the cloud stand-in on this machine, named by the add-in's
    /// setting, with a copy of its data in the model's folder.
    /// </summary>
    public class AmbienteCloud : Modello
    {
        public const string Email = "mario.rossi@studiotecnico.example";
        public readonly CloudServer.Servizio_Cloud Servizio;
        public readonly string Dati;

        public AmbienteCloud()
        {
            Dati = Path.Combine(Cartella, "Dati");
            Directory.CreateDirectory(Dati);
            foreach (string File_Dati in Directory.GetFiles(Prg + "Dati"))
                File.Copy(File_Dati, Path.Combine(Dati, Path.GetFileName(File_Dati)));
            Servizio = new CloudServer.Servizio_Cloud(Dati);
            Environment.SetEnvironmentVariable(NortaZo.Json_Codice.VariabileIndirizzo, Servizio.Avvia());
            File.WriteAllText(Prg + "Computi in Cloud.cfg", "CIC" + Environment.NewLine);
            Esegui("Kernel.MainMenu");
        }

        /// <summary>The login form's answer: licence, e-mail and password, then "Accedi".</summary>
        public static (string, Action<Form>) Accesso(string Licenza, string Email, string Password)
        {
            return ("Form_Computi_In_Cloud_Login", f =>
            {
                Aiuti.Scrivi(f, "TxtNumLic", Licenza);
                Aiuti.Scrivi(f, "TxtEmail", Email);
                Aiuti.Scrivi(f, "TxtPw", Password);
                Aiuti.Premi(f, "BtnAccedi");
            });
        }

        /// <summary>Signs in to the cloud stand-in with the login command.</summary>
        public void Accedi()
        {
            BIM.IO_BIM.Flag_Login = false;
            Esegui("Kernel.BIM_Login", Accesso("40125", Email, "Cantiere2025"));
            Assert.True(BIM.IO_BIM.Flag_Login);
        }

        /// <summary>The cloud form's answer: the project (and the estimate, when measurements are sent), then
        /// "Conferma"; the lists arrive after the form is shown.</summary>
        public static (string, Action<Form>) Conferma(string Progetto, string Preventivo = null)
        {
            return ("Form_Computi_In_Cloud_Computo", f =>
            {
                ComboBox Progetti = (ComboBox)f.Controls.Find("CmbProgetti", true)[0];
                int i = Progetti.Items.Cast<string>().ToList().FindIndex(x => x.StartsWith(Progetto));
                if (i < 0) throw new InvalidOperationException();
                Progetti.SelectedIndex = i;
                if (Preventivo != null)
                {
                    ComboBox Preventivi = (ComboBox)f.Controls.Find("CmbPreventivi", true)[0];
                    Preventivi.SelectedIndex = Preventivi.Items.Cast<string>().ToList().FindIndex(x => x.StartsWith(Preventivo));
                }
                Aiuti.Premi(f, "BtnConferma");
            });
        }

        public override void Dispose()
        {
            base.Dispose();
            Servizio.Ferma();
        }
    }

    /// <summary>
    /// WinForms timer answering the dialogs of a command: every message box gets Yes (or OK) and its text is
    /// kept; the listed forms (by type name) get their action in order, run after the tick so that the dialogs an
    /// action opens are answered too (an action throwing InvalidOperationException is not ready yet and is tried
    /// again). Past two minutes it closes whatever is open, so a test fails instead of hanging.
    /// </summary>
    public sealed class Risposte : IDisposable
    {
        public readonly List<string> Testi = new List<string>();
        public readonly HashSet<string> Mostrate = new HashSet<string>();
        private readonly (string Tipo, Action<Form> Azione)[] Passi;
        private int Fatti;
        private bool InAttesa;
        private Exception Errore;
        private readonly Timer Orologio = new Timer { Interval = 100 };
        private readonly DateTime Limite = DateTime.Now.AddMinutes(2);

        public Risposte(params (string Tipo, Action<Form> Azione)[] Passi)
        {
            this.Passi = Passi;
            Orologio.Tick += Tick;
            Orologio.Start();
        }

        /// <summary>Runs Azione with its dialogs answered; fails if a step failed or was never reached.</summary>
        public static Risposte Durante(Action Azione, params (string Tipo, Action<Form> Azione)[] Passi)
        {
            using (Risposte r = new Risposte(Passi))
            {
                Azione();
                if (r.Errore != null) throw new Exception("answering a dialog: " + r.Errore.Message, r.Errore);
                Assert.True(r.Fatti == Passi.Length, "not shown: " + string.Join(", ", Passi.Skip(r.Fatti).Select(x => x.Tipo))
                    + "; messages: " + string.Join(" | ", r.Testi) + "; shown: " + string.Join(", ", r.Mostrate));
                return r;
            }
        }

        /// <summary>A step for the form of type T.</summary>
        public static (string, Action<Form>) Passo<T>(Action<T> Azione) where T : Form
        {
            return (typeof(T).Name, f => Azione((T)f));
        }

        private void Tick(object sender, EventArgs e)
        {
            Form[] Aperte = Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToArray();
            Mostrate.UnionWith(Aperte.Select(x => x.GetType().Name));
            if (DateTime.Now > Limite)
            {
                Errore = Errore ?? new TimeoutException("still open: " + string.Join(", ", Aperte.Select(x => x.GetType().Name)));
                foreach (Form x in Enumerable.Reverse(Aperte)) x.Close();
                return;
            }
            Form f = Aperte.LastOrDefault(x => x.GetType().Name == "MessageBoxForm");
            if (f != null)
            {
                Testi.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text == "Yes") ? DialogResult.Yes : DialogResult.OK;
                return;
            }
            if (InAttesa || Fatti == Passi.Length) return;
            f = Aperte.LastOrDefault(x => x.GetType().Name == Passi[Fatti].Tipo);
            if (f == null) return;
            // Mono does not tick a timer again while its Tick runs: the action runs from a timer of its own
            // (not BeginInvoke, which would undo the culture the add-in sets in it)
            int Questo = Fatti++;
            InAttesa = true;
            Timer Una = new Timer { Interval = 1 };
            Una.Tick += (s, a) =>
            {
                Una.Dispose();
                InAttesa = false;
                try { Passi[Questo].Azione(f); }
                catch (InvalidOperationException) { Fatti = Questo; }
                catch (Exception ex) { Errore = Errore ?? ex; f.Close(); }
            };
            Una.Start();
        }

        public void Dispose()
        {
            Orologio.Stop();
            Orologio.Dispose();
        }
    }

    /// <summary>The forms' controls and handlers, reached as the user would reach them.</summary>
    public static class Aiuti
    {
        public static T Campo<T>(object Oggetto, string Nome)
        {
            return (T)Oggetto.GetType().GetField(Nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Oggetto);
        }

        public static object Invoca(object Oggetto, string Metodo, params object[] Argomenti)
        {
            MethodInfo m = Oggetto.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == Metodo && x.GetParameters().Length == Argomenti.Length);
            return m.Invoke(Oggetto, Argomenti);
        }

        public static void Scrivi(Form f, string Nome, string Testo)
        {
            f.Controls.Find(Nome, true)[0].Text = Testo;
        }

        public static void Premi(Form f, string Nome)
        {
            ((Button)f.Controls.Find(Nome, true)[0]).PerformClick();
        }

        /// <summary>A price item dropped on the measurement editor's grid, as the price-list window drags it.</summary>
        public static void Trascina(Form_Misurazioni_Dcl f, string Testo)
        {
            Invoca(f, "GridFormule_DragDrop", f.GridFormule, new DragEventArgs(new DataObject(DataFormats.Text, Testo), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
        }
    }
}
