using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using Autodesk.Revit.UI;
using KernelDichiarazioni;
using Xunit;
using LanguageType = Autodesk.Revit.ApplicationServices.LanguageType;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// Jobs 1-2: the add-in started by the host example from its manifest (Command.OnStartup), and its
    /// one button (MainMenu), which asks the cloud environment on the first run and builds the tab.
    /// </summary>
    [Collection("Host")]
    public class StartTests
    {
        private static readonly string Dll = typeof(Kernel.Command).Assembly.Location;

        [Fact]
        public void Avvio_Crea_Pannello_Pulsante_E_Lingua()
        {
            using (Risposte r = new Risposte())
            {
                Avvia(LanguageType.English_GB);
                Assert.Empty(r.Messaggi);
            }
            Autodesk.Windows.RibbonPanel Pannello = Autodesk.Windows.ComponentManager.Ribbon.FindTab("Add-Ins").Panels.Single(p => p.Source.Name == "SolraDex");
            PushButton Pulsante = Pannello.Source.Items.OfType<PushButton>().Single();
            Assert.Equal("cmdZalviRa", Pulsante.Name);
            Assert.Equal("Kernel.MainMenu", Pulsante.ClassName);
            Assert.True(File.Exists(((BitmapImage)Pulsante.LargeImage).UriSource.LocalPath));
            Assert.True(Dichiarazioni_Globali.Revit_In_Inglese);
            Assert.False(Dichiarazioni_Globali.Revit_In_Italiano);
        }

        [Fact]
        public void MainMenu_Sceglie_Ambiente_E_Crea_La_Scheda()
        {
            string Cfg = RRD.SetPrgPath() + "Computi in Cloud.cfg";
            using (Risposte r = new Risposte())
            {
                HostExample.Host Host = Avvia(LanguageType.Italian);
                File.Delete(Cfg);
                string Messaggio;
                Assert.Equal(Result.Succeeded, Host.RunCommand("Kernel.MainMenu", out Messaggio));
                Assert.True(r.Scelta);
                Assert.Empty(r.Messaggi);
            }
            Assert.Equal("CIC", File.ReadAllLines(Cfg)[0]);
            Autodesk.Windows.RibbonTab Scheda = Autodesk.Windows.ComponentManager.Ribbon.FindTab("Computi In Cloud 26.1");
            List<PushButton> Pulsanti = Scheda.Panels.SelectMany(p => p.Source.Items).OfType<PushButton>().ToList();
            Assert.Equal(new[] { "Login", "Avvia_Chiudi_Output", "Misurazione_Per_Famiglie", "Misurazione_Per_Istanza", "Misurazione_Per_Materiali",
                "Archivio_Misure", "Project_Editor", "Esporta_Misurazioni", "Esporta_Misurazioni_Quick", "Show_Elementi", "Etichette",
                "Preferenze", "Guida", "Upg_Internet", "Informazioni", "Supporto", "Novita" }.Select(n => "Kernel.BIM_" + n), Pulsanti.Select(b => b.ClassName));
            Assert.All(Pulsanti, b => Assert.True(File.Exists(((BitmapImage)b.LargeImage).UriSource.LocalPath)));
            Assert.True(Dichiarazioni_Globali.RibbonBar);
        }

        // The host example with the sample model open and the add-in loaded from its manifest.
        private static HostExample.Host Avvia(LanguageType Lingua)
        {
            string Origine = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Origine, "stubs", "HostExample", "Sample", "Casa.txm")))
                Origine = Path.GetDirectoryName(Origine.TrimEnd(Path.DirectorySeparatorChar));
            HostExample.Host Host = new HostExample.Host(Lingua);
            Host.Open(Path.Combine(Origine, "stubs", "HostExample", "Sample", "Casa.txm"));
            Assert.Equal(Result.Succeeded, Host.Load(Path.Combine(Path.GetDirectoryName(Dll), "Computi in Cloud.addin")).Single());
            return Host;
        }

        /// <summary>WinForms timer: the environment dialog gets OK (CIC), message boxes are closed and their text kept.</summary>
        private sealed class Risposte : IDisposable
        {
            public readonly List<string> Messaggi = new List<string>();
            public bool Scelta;
            private readonly Timer Orologio = new Timer { Interval = 100 };

            public Risposte()
            {
                Orologio.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                    if (f is NortaZo.Form_Computi_In_Cloud_Scelta_Indirizzo)
                    {
                        Scelta = true;
                        f.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                    }
                    else if (f != null && f.GetType().Name == "MessageBoxForm")
                    {
                        Messaggi.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.DialogResult = DialogResult.OK;
                    }
                };
                Orologio.Start();
            }

            public void Dispose()
            {
                Orologio.Dispose();
            }
        }
    }
}
