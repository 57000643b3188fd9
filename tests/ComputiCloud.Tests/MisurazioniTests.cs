using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanguageType = Autodesk.Revit.ApplicationServices.LanguageType;
using Autodesk.Revit.DB;
using KernelDichiarazioni;
using KernelMisurazioni;
using Xunit;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// Jobs 5-8: measurements by family, by instance, by material and the archive, run as the host runs
    /// them (the ribbon command's Execute on the sample model); the modal dialogs are answered from a
    /// WinForms timer. Also the formula checks of the measurement editor.
    /// </summary>
    [Collection("Host")]
    public class MisurazioniTests
    {
        // A price item as the price-list window of the output program drags it (tariff "code | price list").
        private const string Voce = "<SourceNome>Computi in Cloud</SourceNome><Tariffa>A.01.001 | LST</Tariffa><DesRidotta>Muratura in blocchi di laterizio</DesRidotta><DesEstesa></DesEstesa><DesBreve></DesBreve><UnMisura>m2</UnMisura><Prezzo1>45,50</Prezzo1></PweDocumento>";

        // ---- jobs ----

        [Fact]
        public void Misurazione_Per_Famiglia_Salvata_Nel_Rrf_E_Riaperta()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(100);
                Risposte r = m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", f =>
                {
                    Trascina(f, Voce);
                    f.TxParUg.Text = "1";
                    f.TxLunghezza.Text = "$Lung$";
                    f.TxHPeso.Text = "$H$";
                    f.BtnSalva.PerformClick();
                    f.Close();
                });
                string rrf = m.Leggi_Rrf();
                Assert.Contains("<Tariffa>A.01.001 | LST</Tariffa>", rrf);
                Assert.Contains("<Lunghezza>$Lung$</Lunghezza>", rrf);
                Assert.Contains("<IdEnt>" + m.Famiglia(100) + "</IdEnt>", rrf);

                List<string> Tariffe = null;
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", f => { Tariffe = Righe(f); f.Close(); });
                Assert.Contains("A.01.001 | LST", Tariffe);
            }
        }

        [Fact]
        public void Misurazione_Per_Istanza_Digitata_Con_Campo_Obbligatorio()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(101);
                Risposte r = m.Esegui("Kernel.BIM_Misurazione_Per_Istanza", f =>
                {
                    Invoca(f, "GridFormule_KeyDown", f.GridFormule, new KeyEventArgs(Keys.Insert));
                    f.BtnSalva.PerformClick();
                    f.TxTariffa.Text = "B.02.002 | LST";
                    f.TxDescSintetica.Text = "Intonaco civile";
                    f.TxUnMis.Text = "m2";
                    f.TxPrezzo.Text = "18,20";
                    f.TxParUg.Text = "2";
                    f.TxLunghezza.Text = "$Lung$";
                    f.TxHPeso.Text = "$H$";
                    f.BtnSalva.PerformClick();
                    f.Close();
                });
                Assert.Contains(Kernel_Lingua.cl.Str(1920), r.Messaggi);
                string rrf = m.Leggi_Rrf();
                Assert.Contains("<Tariffa>B.02.002 | LST</Tariffa>", rrf);
                Assert.Contains("<IdEnt>101</IdEnt>", rrf);
            }
        }

        [Fact]
        public void Misurazione_Per_Materiale_Globale()
        {
            using (Modello m = new Modello())
            {
                Risposte r = m.Esegui("Kernel.BIM_Misurazione_Per_Materiali", f =>
                {
                    Trascina(f, Voce.Replace("A.01.001", "C.03.003"));
                    f.TxParUg.Text = "1";
                    f.TxLunghezza.Text = "$Area$";
                    f.BtnSalva.PerformClick();
                    f.Close();
                }, Intonaco);
                string rrf = m.Leggi_Rrf();
                Assert.Contains("<Tariffa>C.03.003 | LST</Tariffa>", rrf);
                Assert.Contains(Kernel_Lingua.cl.Confronto_Ep_Strati + "22$) (Global)", rrf);

                List<string> Tariffe = null;
                m.Esegui("Kernel.BIM_Misurazione_Per_Materiali", f => { Tariffe = Righe(f); f.Close(); }, Intonaco);
                Assert.Equal(new List<string> { "C.03.003 | LST" }, Tariffe);
            }
        }

        [Fact]
        public void Archivio_Elenca_Le_Misurazioni_Salvate()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(100);
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", f =>
                {
                    Trascina(f, Voce);
                    f.TxParUg.Text = "1";
                    f.TxLunghezza.Text = "$Lung$";
                    f.BtnSalva.PerformClick();
                    f.Close();
                });
                List<string> Tariffe = null;
                char Modo = ' ';
                m.Esegui("Kernel.BIM_Archivio_Misure", f => { Modo = Form_Misurazioni_Dcl.Tipo; Tariffe = Righe(f); f.Close(); });
                Assert.Equal('A', Modo);
                Assert.Equal(new List<string> { "A.01.001 | LST" }, Tariffe);
            }
        }

        [Fact]
        public void Filtro_Mostra_Solo_Le_Misurazioni_Della_Famiglia()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(101);
                m.Esegui("Kernel.BIM_Misurazione_Per_Istanza", f =>
                {
                    Trascina(f, Voce.Replace("A.01.001", "B.02.002"));
                    f.TxParUg.Text = "1";
                    f.BtnSalva.PerformClick();
                    f.Close();
                });
                m.Seleziona(100);
                List<string> Tutte = null, Filtrate = null;
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", f =>
                {
                    Trascina(f, Voce);
                    f.TxParUg.Text = "1";
                    f.BtnSalva.PerformClick();
                    Tutte = Righe(f);
                    f.TgBtnFiltro.Checked = true;
                    Filtrate = Righe(f);
                    f.Close();
                });
                Assert.Equal(new List<string> { "B.02.002 | LST", "A.01.001 | LST" }, Tutte);
                Assert.Equal(new List<string> { "A.01.001 | LST" }, Filtrate);
            }
        }

        [Fact]
        public void Archivio_Misure_Ricopia_Il_Rigo_Scelto()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(100);
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", f =>
                {
                    Trascina(f, Voce);
                    f.TxParUg.Text = "3";
                    f.TxLunghezza.Text = "$Lung$";
                    f.CmbSegno.Text = Kernel_Lingua.cl.Str(1760);
                    f.BtnSalva.PerformClick();
                    f.Close();
                });
                string ParUg = null, Lunghezza = null, Segno = null;
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", f =>
                {
                    Invoca(f, "GridFormule_KeyDown", f.GridFormule, new KeyEventArgs(Keys.Insert));
                    f.TxParUg.Focus();
                    Invoca(f, "MenuVarStrip_Popup", f, EventArgs.Empty);
                    f.MenuVarStrip.Show(f, new System.Drawing.Point(10, 10));
                    f.MenuVarStrip.Items.Cast<ToolStripItem>().First(x => x.Text == Kernel_Lingua.cl.Str(1159)).Select();
                    Invoca(f, "MenuVarStrip_Click", f.MenuVarStrip, EventArgs.Empty);
                    ParUg = f.TxParUg.Text;
                    Lunghezza = f.TxLunghezza.Text;
                    Segno = f.CmbSegno.Text;
                    f.BtnAnnulla.PerformClick();
                    f.Close();
                }, a =>
                {
                    DataGridView Lista = (DataGridView)a.GetType().GetField("Lista", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a);
                    Lista.CurrentCell = Lista[0, 0];
                    ((Button)a.AcceptButton).PerformClick();
                });
                Assert.Equal("3", ParUg);
                Assert.Equal("$Lung$", Lunghezza);
                Assert.Equal(Kernel_Lingua.cl.Str(1760), Segno);
            }
        }

        // ---- formula checks ----

        [Fact]
        public void Test_Formula_Segnala_La_Posizione_Dell_Errore()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(100);
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", f =>
                {
                    Func<string, int> Test = s => (int)Invoca(f, "Test_Formula", s);
                    Func<string, string> Spazi = s => (string)Invoca(f, "Rimuovi_Spazi", s);
                    Assert.Equal(0, Test(""));
                    Assert.Equal(0, Test("2*($Lung$+0,5)/[$H$-1]"));
                    Assert.Equal(0, Test("@Int($$p$Altezza non collegata$$)^2"));
                    Assert.Equal(0, Test("-3"));
                    Assert.Equal(3, Test("2*(3"));
                    Assert.Equal(2, Test("2**3"));
                    Assert.Equal(1, Test("2(3)"));
                    Assert.Equal(4, Test("(2+3]"));
                    Assert.Equal(1, Test("3+"));
                    Assert.Equal(1, Test("()"));
                    Assert.Equal(1, Test("x2"));
                    Assert.Equal("2*$$p$Altezza non collegata$$+1", Spazi(" 2 * $$p$Altezza non collegata$$ + 1"));
                    f.Close();
                });
            }
        }

        [Fact]
        public void VerificaCampo_Risolve_Il_Campo_Sull_Elemento_Selezionato()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(100);
                bool Lunghezza = false, Zero = true;
                double Valore = 0;
                Risposte r = m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", f =>
                {
                    Dichiarazioni_Globali.TestMisurazione = true;
                    Dichiarazioni_Globali.Valore_Simulazione_Computo = 0;
                    f.TxLunghezza.Text = "$Lung$";
                    Lunghezza = (bool)Invoca(f, "VerificaCampo", f.TxLunghezza);
                    Valore = Dichiarazioni_Globali.Valore_Simulazione_Computo;
                    Dichiarazioni_Globali.TestMisurazioneUtente = true;
                    f.TxHPeso.Text = "0";
                    Zero = (bool)Invoca(f, "VerificaCampo", f.TxHPeso);
                    Dichiarazioni_Globali.TestMisurazioneUtente = false;
                    Dichiarazioni_Globali.TestMisurazione = false;
                    f.Close();
                });
                Assert.True(Lunghezza);
                Assert.Equal(10, Valore, 3);
                Assert.False(Zero);
                Assert.Contains(r.Messaggi, x => x.Contains("Risolvibile"));
            }
        }

        // ---- helpers ----

        // Material 22 (Intonaco) chosen in Form_Selezione_Materiali.
        private static void Intonaco(Form s)
        {
            DataGridView Lista = (DataGridView)s.GetType().GetField("Lista_Elementi").GetValue(s);
            Lista.CurrentCell = Lista.Rows.Cast<DataGridViewRow>().First(x => (string)x.Cells[2].Value == "22").Cells[0];
            Invoca(s, "Btn_Prosegui_Ed_Esci_Click", null, EventArgs.Empty);
        }

        private static void Trascina(Form_Misurazioni_Dcl f, string Testo)
        {
            DataObject Dati = new DataObject(DataFormats.Text, Testo);
            Invoca(f, "GridFormule_DragDrop", f.GridFormule, new DragEventArgs(Dati, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private static List<string> Righe(Form_Misurazioni_Dcl f)
        {
            return f.GridFormule.Rows.Cast<DataGridViewRow>().Where(x => x.Visible).Select(x => Convert.ToString(x.Cells["COL_TARIFFA"].Value)).ToList();
        }

        private static object Invoca(object Oggetto, string Metodo, params object[] Argomenti)
        {
            MethodInfo m = Oggetto.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == Metodo && x.GetParameters().Length == Argomenti.Length);
            return m.Invoke(Oggetto, Argomenti);
        }

        /// <summary>The sample model copied to a folder of its own (the .rrf is written beside it), opened in the host stand-in with the add-in loaded.</summary>
        private sealed class Modello : IDisposable
        {
            public readonly HostExample.Host Host = new HostExample.Host(LanguageType.Italian);
            public readonly string Cartella = Path.Combine(Path.GetTempPath(), "mis_" + Guid.NewGuid().ToString("N"));
            private readonly string Dll = typeof(Form_Misurazioni_Dcl).Assembly.Location;

            public Modello()
            {
                Directory.CreateDirectory(Cartella);
                string Origine = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(Origine, "stubs", "HostExample", "Sample", "Casa.txm")))
                    Origine = Path.GetDirectoryName(Origine.TrimEnd(Path.DirectorySeparatorChar));
                File.Copy(Path.Combine(Origine, "stubs", "HostExample", "Sample", "Casa.txm"), Path.Combine(Cartella, "Casa.txm"));
                Dichiarazioni_Globali.FCarDb = false;
                Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile = false;
                Host.Open(Path.Combine(Cartella, "Casa.txm"));
                Host.Load(Path.Combine(Path.GetDirectoryName(Dll), "Computi in Cloud.addin"));
            }

            public void Seleziona(params int[] Id)
            {
                Host.ActiveUIDocument.Selection.SetElementIds(Id.Select(x => new ElementId(x)).ToList());
            }

            public string Famiglia(int Id)
            {
                Element e = Host.ActiveUIDocument.Document.GetElement(new ElementId(Id));
                return RRD_Revit.TrovaFamiglia(RRD_Revit.CalcCat(e), e, "Test");
            }

            /// <summary>Runs the ribbon command; Azione acts on the measurement editor once it is shown, Prima on any other dialog first.</summary>
            public Risposte Esegui(string Comando, Action<Form_Misurazioni_Dcl> Azione, Action<Form> Prima = null)
            {
                using (Risposte r = new Risposte(Azione, Prima))
                {
                    string messaggio;
                    Host.RunCommand(Dll, Comando, out messaggio);
                    if (r.Errore != null) throw new Exception("in the measurement editor: " + r.Errore.Message, r.Errore);
                    Assert.True(r.Eseguita, "the measurement editor did not open; messages: " + string.Join(" | ", r.Messaggi));
                    return r;
                }
            }

            public string Leggi_Rrf()
            {
                return File.ReadAllText(Path.Combine(Cartella, "Casa.rrf"));
            }

            public void Dispose()
            {
                Host.Shutdown();
                try { Directory.Delete(Cartella, true); } catch { }
            }
        }

        /// <summary>
        /// Two WinForms timers (one of them runs the editor's action, and a timer does not tick again while its own
        /// handler runs): the other answers the message boxes (Yes, or OK) keeping their text, and the other dialogs.
        /// </summary>
        private sealed class Risposte : IDisposable
        {
            public readonly List<string> Messaggi = new List<string>();
            public bool Eseguita;
            public Exception Errore;
            private readonly Timer Orologio = new Timer { Interval = 100 };
            private readonly Timer Orologio_Editor = new Timer { Interval = 200 };
            private readonly Action<Form_Misurazioni_Dcl> Azione;
            private Action<Form> Prima;
            private readonly DateTime Limite = DateTime.Now.AddMinutes(2);

            public Risposte(Action<Form_Misurazioni_Dcl> Azione, Action<Form> Prima)
            {
                this.Azione = Azione;
                this.Prima = Prima;
                Orologio.Tick += Tick;
                Orologio_Editor.Tick += Tick_Editor;
                Orologio.Start();
                Orologio_Editor.Start();
            }

            private void Tick(object sender, EventArgs e)
            {
                Form[] Aperte = Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToArray();
                if (Aperte.Length == 0) return;
                Form f = Aperte[Aperte.Length - 1];
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messaggi.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    bool Si = f.Controls.OfType<Button>().Any(b => b.Text == "Yes");
                    f.DialogResult = Si ? DialogResult.Yes : DialogResult.OK;
                }
                else if (DateTime.Now > Limite)
                {
                    f.Close();
                }
                else if (!(f is Form_Misurazioni_Dcl) && Prima != null)
                {
                    Action<Form> a = Prima;
                    Prima = null;
                    a(f);
                }
            }

            private void Tick_Editor(object sender, EventArgs e)
            {
                Form_Misurazioni_Dcl Editor = Application.OpenForms.OfType<Form_Misurazioni_Dcl>().FirstOrDefault(x => x.Visible);
                if (Editor == null || Eseguita) return;
                Eseguita = true;
                try { Azione(Editor); }
                catch (Exception ex) { Errore = ex; }
                if (Editor.Visible) Editor.Close();
            }

            public void Dispose()
            {
                Orologio.Stop();
                Orologio_Editor.Stop();
                Orologio.Dispose();
                Orologio_Editor.Dispose();
            }
        }
    }
}
