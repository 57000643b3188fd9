/*
 * Two xUnit tests drive the add-in through a test host: the first checks that startup adds exactly
 * one button with an existing image to the Add-Ins tab and sets the English language flags, and
 * the second deletes the configuration file, runs that button's command with the environment
 * dialog answered OK, then checks the saved file and the new tab's buttons. The "Host" collection
 * keeps the two tests from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using Autodesk.Revit.UI;
using KernelDichiarazioni;
using Xunit;
using LanguageType = Autodesk.Revit.ApplicationServices.LanguageType;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// The add-in started by the host example from its manifest (Command.OnStartup), and its
    /// one button (MainMenu), which asks the cloud environment on the first run and builds the tab.
    /// </summary>
    [Collection("Host")]
    public class StartTests
    {
        [Fact]
        public void Avvio_Crea_Pannello_Pulsante_E_Lingua()
        {
            // m is assigned inside the lambda so that construction happens while Risposte.Durante
            // collects texts; an empty Testi means startup produced none.
            Modello m = null;
            Assert.Empty(Risposte.Durante(() => m = new Modello(LanguageType.English_GB)).Testi);
            using (m)
            {
                // Single fails if the panel is missing or was added twice.
                Autodesk.Windows.RibbonPanel Pannello = Autodesk.Windows.ComponentManager.Ribbon.FindTab("Add-Ins").Panels.Single(p => p.Source.Name == "SolraDex");
                PushButton Pulsante = Pannello.Source.Items.OfType<PushButton>().Single();
                Assert.Equal("cmdZalviRa", Pulsante.Name);
                Assert.Equal("Kernel.MainMenu", Pulsante.ClassName);
                Assert.True(File.Exists(((BitmapImage)Pulsante.LargeImage).UriSource.LocalPath));
                Assert.True(Dichiarazioni_Globali.Revit_In_Inglese);
                Assert.False(Dichiarazioni_Globali.Revit_In_Italiano);
            }
        }

        [Fact]
        public void MainMenu_Sceglie_Ambiente_E_Crea_La_Scheda()
        {
            string Cfg = RRD.SetPrgPath() + "Computi in Cloud.cfg";
            using (Modello m = new Modello())
            {
                // Removing the file beforehand forces the first-run path, so the environment
                // dialog must appear.
                File.Delete(Cfg);
                // The environment dialog gets OK (CIC)
                Assert.Empty(m.Esegui("Kernel.MainMenu", ("Form_Computi_In_Cloud_Scelta_Indirizzo",
                    f => f.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick())).Testi);
                // The first line of the file holds the chosen environment.
                Assert.Equal("CIC", File.ReadAllLines(Cfg)[0]);
                Autodesk.Windows.RibbonTab Scheda = Autodesk.Windows.ComponentManager.Ribbon.FindTab("Computi In Cloud 26.1");
                // The new tab is the one shown, and the host's tab marked contextual while building it is shown again.
                Assert.Same(Scheda, Autodesk.Windows.ComponentManager.Ribbon.ActiveTab);
                Assert.False(Autodesk.Windows.ComponentManager.Ribbon.FindTab("Insert").IsContextualTab);
                List<PushButton> Pulsanti = Scheda.Panels.SelectMany(p => p.Source.Items).OfType<PushButton>().ToList();
                // Sequence equality checks order as well, so buttons must follow this order across
                // all panels.
                Assert.Equal(new[] { "Login", "Avvia_Chiudi_Output", "Misurazione_Per_Famiglie", "Misurazione_Per_Istanza", "Misurazione_Per_Materiali",
                    "Archivio_Misure", "Project_Editor", "Esporta_Misurazioni", "Esporta_Misurazioni_Quick", "Show_Elementi", "Etichette",
                    "Preferenze", "Guida", "Upg_Internet", "Informazioni", "Supporto", "Novita" }.Select(n => "Kernel.BIM_" + n), Pulsanti.Select(b => b.ClassName));
                // Every button's large image must point to a local file that exists.
                Assert.All(Pulsanti, b => Assert.True(File.Exists(((BitmapImage)b.LargeImage).UriSource.LocalPath)));
                Assert.True(Dichiarazioni_Globali.RibbonBar);
            }
        }
    }
}
