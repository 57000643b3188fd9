/*
 * Drives the preferences ribbon command on a Progetto host and answers Form_Preferenze and the
 * dialogs it opens from Passo callbacks, which set controls and click buttons. Esegui takes the
 * command's class name and one Passo per modal window, answered in the order they open. Two tests
 * check values on disk: the .ini after Btn_Salva, then its reload after a simulated restart, and
 * the .lan file plus the ribbon labels after a language change. The other two check that a
 * parameter picked in Form_Parametri reaches the .rrf or XmlIC. Each test puts back the files and
 * globals it changed, because every test in the "Host" collection shares one host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using KernelDichiarazioni;
using KernelPref;
using Xunit;
using static ComputiCloud.Tests.Aiuti;
using static ComputiCloud.Tests.Risposte;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// The preferences (BIM_Preferenze → Form_Preferenze) and the dialogs opened from them,
    /// run as the host runs the ribbon command on a copy of the sample model; the modal windows are
    /// answered from a WinForms timer.
    /// </summary>
    [Collection("Host")]
    public class PreferenzeTests
    {
        [Fact]
        public void Preferenze_Applicate_Nell_Ini_E_Ricaricate_Al_Riavvio()
        {
            // Snapshot of the .ini taken before either host starts. Null when there is no file, so
            // the finally block only rewrites a file that already existed.
            string IniIniziale = File.Exists(Modello.Prg + "Computi in Cloud.ini") ? File.ReadAllText(Modello.Prg + "Computi in Cloud.ini") : null;
            try
            {
                // With false, this host leaves the .ini as the dialog saved it, so the second host
                // below reads it as a fresh start would.
                using (Progetto p = new Progetto(false))
                {
                    Risposte r = p.Esegui("Kernel.BIM_Preferenze", Passo<Form_Preferenze>(f =>
                    {
                        // "2,5" is not a whole number of decimals. This first save is expected to
                        // raise the message box checked as r.Testi[0] against string 1551; the
                        // second save, with valid values, is the one whose output is asserted.
                        Campo<TextBox>(f, "Txt_Decimali").Text = "2,5";
                        Campo<Button>(f, "Btn_Salva").PerformClick();
                        Campo<TextBox>(f, "Txt_Decimali").Text = "4";
                        Campo<CheckBox>(f, "ChkEtichetteMateriali").Checked = true;
                        // Index 3 is stored as <OrdinamentoGriglia>3</OrdinamentoGriglia>. After
                        // the reload, the combo shows that entry's text, expected to be string
                        // 1767 in lower case.
                        Campo<ComboBox>(f, "CmbOrdinamento").SelectedIndex = 3;
                        Campo<Button>(f, "Btn_Salva").PerformClick();
                    }));
                    // Read once Esegui has returned and the dialog is closed, so it holds what the
                    // last Btn_Salva wrote.
                    string Ini = File.ReadAllText(Modello.Prg + "Computi in Cloud.ini");
                    Assert.Equal(Kernel_Lingua.cl.Str(1551), r.Testi[0]);
                    Assert.Contains("<NDecExp>4</NDecExp>", Ini);
                    Assert.Contains("<CaricaEtichetteMateriali>True</CaricaEtichetteMateriali>", Ini);
                    Assert.Contains("<OrdinamentoGriglia>3</OrdinamentoGriglia>", Ini);
                }

                // A new start of the host: the values in memory are gone, the dialog shows the .ini's.
                Dichiarazioni_Globali.NDecExp = 2;
                Dichiarazioni_Globali.CaricaEtichetteMateriali = false;
                Dichiarazioni_Globali.OrdinamentoGriglia = 0;
                string Decimali = null, Ordinamento = null;
                bool Etichette = false;
                // Default Progetto, so its Dispose restores whatever .ini was on disk when it was
                // constructed.
                using (Progetto p = new Progetto())
                {
                    p.Esegui("Kernel.BIM_Preferenze", Passo<Form_Preferenze>(f =>
                    {
                        Decimali = Campo<TextBox>(f, "Txt_Decimali").Text;
                        Etichette = Campo<CheckBox>(f, "ChkEtichetteMateriali").Checked;
                        Ordinamento = Campo<ComboBox>(f, "CmbOrdinamento").Text;
                        // Btn_Esci leaves without saving, so reading the values back does not
                        // rewrite the file.
                        Campo<Button>(f, "Btn_Esci").PerformClick();
                    }));
                }
                Assert.Equal("4", Decimali);
                Assert.True(Etichette);
                Assert.Equal(Kernel_Lingua.cl.Str(1767).ToLower(), Ordinamento);
            }
            finally
            {
                // The outer snapshot is needed because the first Progetto was told not to restore
                // the file.
                if (IniIniziale != null) File.WriteAllText(Modello.Prg + "Computi in Cloud.ini", IniIniziale);
            }
        }

        [Fact]
        public void Cambio_Lingua_Scrive_Il_Lan_E_Rietichetta_Il_Ribbon()
        {
            try
            {
                using (Progetto p = new Progetto())
                {
                    // The two Passo answer two nested modal windows in order: Btn_Cambio_Lingua on
                    // Form_Preferenze opens Form_Scelta_Lingua, and Btn_En on that dialog picks
                    // English.
                    p.Esegui("Kernel.BIM_Preferenze", Passo<Form_Preferenze>(f => Campo<Button>(f, "Btn_Cambio_Lingua").PerformClick()),
                        Passo<Kernel.Form_Scelta_Lingua>(f => Campo<Button>(f, "Btn_En").PerformClick()));
                    // Only the first line of the .lan is checked, and it must hold the culture
                    // code.
                    Assert.Equal("en-GB", File.ReadAllLines(Modello.Prg + "Computi in Cloud.lan")[0].Trim());
                    // Buttons are found by the command class they run, so the check does not
                    // depend on panel layout. Single fails if a class has no button or more than
                    // one.
                    List<PushButton> Pulsanti = Autodesk.Windows.ComponentManager.Ribbon.FindTab("Computi In Cloud 26.1")
                        .Panels.SelectMany(x => x.Source.Items).OfType<PushButton>().ToList();
                    Assert.Equal("Preferences", Pulsanti.Single(b => b.ClassName == "Kernel.BIM_Preferenze").ItemText);
                    Assert.Equal("Measurements\nby family", Pulsanti.Single(b => b.ClassName == "Kernel.BIM_Misurazione_Per_Famiglie").ItemText);
                }
            }
            finally
            {
                // Deletes the .lan, sets the language code back to it-IT and rebuilds the string
                // tables, so later tests in the shared host compare against Italian texts again.
                File.Delete(Modello.Prg + "Computi in Cloud.lan");
                Dichiarazioni_Globali.Codice_Lingua = "it-IT";
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            }
        }

        [Fact]
        public void Parametro_Del_Locale_Scelto_In_Form_Parametri_Salvato_Nel_Rrf()
        {
            using (Progetto p = new Progetto())
            {
                // Element 150 is selected first, because Btn_Rileva_Locale reads its room
                // parameter from the current selection.
                p.Seleziona(150);
                bool Scelto = false;
                p.Esegui("Kernel.BIM_Preferenze", Passo<Form_Preferenze>(f =>
                {
                    Campo<TabControl>(f, "Tabulazione").SelectedTab = Campo<TabPage>(f, "Vani_Locali");
                    Campo<Button>(f, "Btn_Rileva_Locale").PerformClick();
                    // The detected parameter name is shown before saving. Btn_Salva then opens
                    // Form_Parametri, which the second Passo answers.
                    Assert.Equal("Area", Campo<TextBox>(f, "Txt_Locali").Text);
                    Campo<Button>(f, "Btn_Salva").PerformClick();
                }), Passo<Kernel.Form_Parametri>(f =>
                {
                    // Kept outside the callback and asserted afterwards, because an assert failing
                    // inside the timer callback would not stop this test.
                    Scelto = Scegli(f, "ListaParametri_Istanza", "Area");
                    f.BtnOk.PerformClick();
                }));
                Assert.True(Scelto);
                // p.Rrf() returns the .rrf content beside the model copy, where the confirmed
                // choice is stored.
                Assert.Contains("<ParametroLocaleUtente>Area</ParametroLocaleUtente>", p.Rrf());
            }
        }

        [Fact]
        public void Criterio_Della_Tariffa_Dal_Parametro_Scelto()
        {
            using (Progetto p = new Progetto())
            {
                p.Seleziona(101);
                // The command context is loaded from the host's UIApplication before
                // LeggiParametri, which then works on element 101, selected above.
                Assert.True(new RRD().AggiornaContesto(new ExternalCommandData(p.Host.UIApplication), null, false));
                // Cleared so that the G2 group read at 141 can only come from what this dialog
                // writes.
                Dichiarazioni_Globali.XmlIC = "";
                Durante(() => RRD_Revit.LeggiParametri(true, "", false, false, false, false, false, false, false, ""), Passo<Kernel.Form_Parametri>(f =>
                {
                    // Group 2, "equal/different" criterion on a type parameter
                    Campo<TabControl>(f, "Tab_Gruppi_Criteri").SelectedIndex = 1;
                    Campo<TabControl>(f, "Tab_2").SelectedIndex = 1;
                    Campo<CheckBox>(f, "ChkCriterioAlfaNumerico_2").Checked = true;
                    Campo<TabControl>(f, "Tabulazioni").SelectedIndex = 1;
                    Assert.True(Scegli(f, "ListaParametri_Tipo", "Descrizione"));
                    Assert.Equal("Descrizione", Campo<Label>(f, "Lbl_Nome_Parametro_Alfanumerico_2").Text);
                    // Choosing the type parameter fills the criterion's value from the selected
                    // element, here "Muro esterno 40 cm".
                    Assert.Equal("Muro esterno 40 cm", Campo<TextBox>(f, "Txt_Nome_Parametro_Alfanumerico_2").Text);
                    f.BtnOk.PerformClick();
                }));
                string G2 = Dichiarazioni_Globali.TrovaInXml("G2", Dichiarazioni_Globali.XmlIC);
                // Criterion 1 of group 2 stays off and criterion 2 is on, with parameter name,
                // value and the equal flag written in this order.
                Assert.StartsWith("<C1>False</C1>", G2);
                Assert.Contains("<C2>True</C2><Np>Descrizione</Np><Vp>Muro esterno 40 cm</Vp><Uguale>True</Uguale>", G2);
            }
        }

        // Clicks the row named Nome in the grid, as the user does (Click handler after the current cell).
        private static bool Scegli(Form f, string Griglia, string Nome)
        {
            // Campo throws if the grid is missing. A missing row is reported as false instead, so
            // callers can assert on it.
            DataGridView Lista = Campo<DataGridView>(f, Griglia);
            DataGridViewRow Riga = Lista.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[0].Value == Nome);
            if (Riga == null) return false;
            // The cell must become current before the Click handler runs, since the row is picked
            // the way a user's click would pick it.
            Lista.CurrentCell = Riga.Cells[0];
            Invoca(f, Griglia + "_Click", Lista, EventArgs.Empty);
            return true;
        }

        /// <summary>The host with a copy of the sample model and the add-in loaded; the .ini is put back afterwards.</summary>
        private sealed class Progetto : Modello
        {
            /// <summary>
            /// Field initializer, so the snapshot is taken when the Progetto is constructed and
            /// before the test changes anything.
            /// </summary>
            private readonly string Ini = File.Exists(Prg + "Computi in Cloud.ini") ? File.ReadAllText(Prg + "Computi in Cloud.ini") : null;
            private readonly bool RipristinaIni;

            // RipristinaIni false keeps what the session wrote in the .ini for the next start.
            public Progetto(bool RipristinaIni = true)
            {
                this.RipristinaIni = RipristinaIni;
            }

            public override void Dispose()
            {
                base.Dispose();
                // Runs after base.Dispose has shut the host down, so nothing writes the .ini again
                // afterwards. It does nothing if there was no file or restoring was turned off.
                if (Ini != null && RipristinaIni) File.WriteAllText(Prg + "Computi in Cloud.ini", Ini);
            }
        }
    }
}
