using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanguageType = Autodesk.Revit.ApplicationServices.LanguageType;
using Autodesk.Revit.DB;
using Kernel;
using KernelDichiarazioni;
using KernelMisurazioni;
using Xunit;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// Job 9: the Project Editor opened by its ribbon command on the sample model with an .rrf written by
    /// ScriviDatabase; Form_Editor and the message boxes are answered from a WinForms timer. Also its
    /// orderings, filters and search, and the measurement it starts through the three external events.
    /// </summary>
    [Collection("Host")]
    public class ProjectEditorTests
    {
        [Fact]
        public void Project_Editor_Modifica_E_Cancella_Nel_Rrf()
        {
            using (Modello m = new Modello())
            {
                Form_Project_Editor pe = m.Apri();
                Assert.True(Dichiarazioni_Globali.Caricamento_Project_Editor);
                Assert.Equal(new[] { "Articolo: A.01.001 | Prezzario 2025 - Muratura in blocchi di laterizio (condivisa in 2 formule)", "Articolo: B.02.002 | Prezzario 2025 - Intonaco civile", "Articolo: C.03.003 | Prezzario 2025 - Intonaco a base di calce" }, Testi(pe, 0));

                Seleziona(pe, "Formula: Muratura esterna");
                m.Rispondi(f => { Campo<TextBox>(f, "TxtNomeFormulaCorrente").Text = "Muratura perimetrale"; Campo<Button>(f, "Btn_Aggiorna").PerformClick(); }, () => Campo<Button>(pe, "BtnRinomina").PerformClick());
                Assert.Contains("<NomeFrm>Muratura perimetrale</NomeFrm>", m.Rrf());
                Assert.Equal("Formula: Muratura perimetrale", Campo<TreeView>(pe, "Elenco").SelectedNode.Text);

                Seleziona(pe, "Istanza: Muri - 102");
                m.Rispondi(f => { Campo<TextBox>(f, "TxtCmptCorrente").Text = "103"; Campo<Button>(f, "Btn_Aggiorna").PerformClick(); },
                    () => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Campo<TreeView>(pe, "Elenco"), new object[] { EventArgs.Empty }));
                Assert.Contains("<IdEnt>103</IdEnt><TipoEnt>Muri</TipoEnt>", m.Rrf());
                Assert.Contains("Istanza: Muri - 103", Testi(pe, 2));

                Seleziona(pe, "Istanza: Muri - 104");
                m.Rispondi(f => { Campo<CheckBox>(f, "ChkCancellaEntità").Checked = true; Campo<Button>(f, "Btn_Aggiorna").PerformClick(); }, () => Campo<Button>(pe, "BtnRimuovi").PerformClick());
                Assert.DoesNotContain("<IdEnt>104</IdEnt>", m.Rrf());
                Assert.DoesNotContain("Istanza: Muri - 104", Testi(pe, 2));

                Campo<Button>(pe, "Btn_Essci").PerformClick();
                Assert.False(Dichiarazioni_Globali.Caricamento_Project_Editor);
                Assert.Empty(Application.OpenForms.OfType<Form_Project_Editor>());
            }
        }

        [Theory]
        [InlineData("Famiglia: Muri - ", 'F')]
        [InlineData("Istanza: Muri - 104", 'E')]
        [InlineData("Formula: Materiale ($22$) (Global) (materiale Revit: Intonaco)", 'M')]
        public void Misura_Dal_Project_Editor_Con_L_Evento_Esterno(string Riga, char Modo)
        {
            using (Modello m = new Modello())
            {
                Form_Project_Editor pe = m.Apri();
                Seleziona(pe, Riga);
                Campo<Button>(pe, "BtnModifica").PerformClick();
                Assert.True(pe.IsDisposed);
                char Aperto = ' ';
                m.Rispondi(null, () => m.Host.RunRaisedEvents(), d => { Aperto = Form_Misurazioni_Dcl.Tipo; d.Close(); });
                Assert.Equal(Modo, Aperto);
            }
        }

        [Fact]
        public void Ordinamenti_Del_Project_Editor()
        {
            using (Modello m = new Modello())
            {
                Form_Project_Editor pe = m.Apri();
                ComboBox Ordine = Campo<ComboBox>(pe, "Cmb_Scelta_Modalità");
                string[] Articoli = { "Articolo: A.01.001 | Prezzario 2025 - Muratura in blocchi di laterizio (condivisa in 2 formule)", "Articolo: B.02.002 | Prezzario 2025 - Intonaco civile", "Articolo: C.03.003 | Prezzario 2025 - Intonaco a base di calce" };
                string[] Formule = { "Formula: Intonaco interno", "Formula: Materiale ($22$) (Global) (materiale Revit: Intonaco)", "Formula: Muratura con condizioni", "Formula: Muratura esterna" };
                string Famiglia = "Famiglia: Muri - " + m.Famiglia(100);
                string[] Entita = { Famiglia, "Istanza: Muri - 102", "Istanza: Muri - 104" };
                var Attesi = new[]
                {
                    Articoli, Enumerable.Reverse(Articoli).ToArray(), new[] { Articoli[1], Articoli[0], Articoli[2] }, null,
                    Formule, Enumerable.Reverse(Formule).ToArray(), new[] { Formule[3], Formule[0], Formule[1], Formule[2] }, null,
                    Entita, Enumerable.Reverse(Entita).ToArray(), new[] { Entita[0], Entita[2], Entita[1] }
                };
                for (int i = 0; i < Attesi.Length; i++)
                {
                    Ordine.SelectedIndex = i;
                    Assert.Equal(Attesi[i] ?? new[] { "", " Selezionare un filtro ed un criterio di ordinamento tra quelli disponibili" }, Testi(pe, 0));
                    Assert.Equal(Attesi[i] != null, Campo<Button>(pe, "BtnModifica").Enabled);
                    if (Attesi[i] != null) Assert.Equal(i < 3, Campo<Button>(pe, "BtnRimuovi").Enabled);
                }
                Ordine.SelectedIndex = 8;
                Assert.Equal(new[] { "Formula: Muratura esterna" }, Seleziona(pe, Famiglia).Nodes.Cast<TreeNode>().Select(x => x.Text));
                Assert.Equal(new[] { "Articolo: A.01.001 | Prezzario 2025 - Muratura in blocchi di laterizio" }, Seleziona(pe, "Formula: Muratura esterna").Nodes.Cast<TreeNode>().Select(x => x.Text));
            }
        }

        [Fact]
        public void Filtri_E_Ricerca_Del_Project_Editor()
        {
            using (Modello m = new Modello())
            {
                Form_Project_Editor pe = m.Apri();
                Assert.True(Campo<CheckBox>(pe, "ChkGlobali").Visible);
                Assert.True(Campo<CheckBox>(pe, "ChkIstruzioniCondizionali").Visible);
                Assert.False(Campo<CheckBox>(pe, "ChkMep").Visible);
                Assert.False(Campo<CheckBox>(pe, "ChkDetrazioni").Visible);
                Button Aggiorna = Campo<Button>(pe, "BtnAggiorna");

                Campo<CheckBox>(pe, "ChkIstanze").Checked = false;
                Campo<CheckBox>(pe, "ChkFamiglie").Checked = false;
                Assert.False(Campo<CheckBox>(pe, "ChkIstruzioniCondizionali").Enabled);
                Campo<CheckBox>(pe, "ChkFamiglie").Checked = true;
                Campo<CheckBox>(pe, "ChkIstruzioniCondizionali").Checked = false;
                Assert.True(Aggiorna.Enabled);
                Aggiorna.PerformClick();
                Assert.False(Aggiorna.Enabled);
                Assert.DoesNotContain(Testi(pe, 2), x => x.StartsWith("Istanza:"));
                Assert.Contains("Famiglia: Muri - " + m.Famiglia(100), Testi(pe, 2));
                Assert.DoesNotContain("Formula: Muratura con condizioni", Testi(pe, 1));

                Campo<CheckBox>(pe, "ChkGlobali").Checked = false;
                Aggiorna.PerformClick();
                Assert.DoesNotContain(Testi(pe, 1), x => x.Contains("(Global)"));

                Campo<TextBox>(pe, "Txt_TestoDaCercare").Text = "intonaco";
                Campo<Button>(pe, "Btn_TestoDaCercare").PerformClick();
                Assert.Equal("Trovati 3", Campo<Button>(pe, "Btn_TestoDaCercare").Text);
                Assert.Equal(new[] { "Articolo: B.02.002 | Prezzario 2025 - Intonaco civile", "Formula: Intonaco interno", "Articolo: C.03.003 | Prezzario 2025 - Intonaco a base di calce" },
                    Nodi(Campo<TreeView>(pe, "Elenco").Nodes).Where(x => x.BackColor == Form_Project_Editor.Colore_Evidenziazione).Select(x => x.Text));
                Campo<Button>(pe, "Btn_Essci").PerformClick();
            }
        }

        // ---- helpers ----

        private static T Campo<T>(object Oggetto, string Nome)
        {
            return (T)Oggetto.GetType().GetField(Nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Oggetto);
        }

        private static IEnumerable<TreeNode> Nodi(TreeNodeCollection Righe)
        {
            return Righe.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(Nodi(x.Nodes)));
        }

        /// <summary>The texts of the tree's rows at one level.</summary>
        private static string[] Testi(Form_Project_Editor pe, int Livello)
        {
            return Nodi(Campo<TreeView>(pe, "Elenco").Nodes).Where(x => x.Level == Livello).Select(x => x.Text).ToArray();
        }

        private static TreeNode Seleziona(Form_Project_Editor pe, string Inizio)
        {
            TreeView Elenco = Campo<TreeView>(pe, "Elenco");
            Elenco.SelectedNode = Nodi(Elenco.Nodes).First(x => x.Text.StartsWith(Inizio));
            return Elenco.SelectedNode;
        }

        /// <summary>The sample model in a folder of its own, the add-in loaded, and an .rrf beside it written by ScriviDatabase.</summary>
        private sealed class Modello : IDisposable
        {
            public readonly List<string> Messaggi = new List<string>();
            private readonly Timer Orologio = new Timer { Interval = 100 };
            private readonly HashSet<Form> Fatte = new HashSet<Form>();
            private readonly Dictionary<Form, DateTime> Viste = new Dictionary<Form, DateTime>();
            private Action<Form_Editor> Editor;
            private Action<Form_Misurazioni_Dcl> Misura;
            private Exception Errore;
            public readonly HostExample.Host Host = new HostExample.Host(LanguageType.Italian);
            private readonly string Cartella = Path.Combine(Path.GetTempPath(), "pe_" + Guid.NewGuid().ToString("N"));
            private readonly string Dll = typeof(Form_Project_Editor).Assembly.Location;

            public Modello()
            {
                Directory.CreateDirectory(Cartella);
                string Origine = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(Origine, "stubs", "HostExample", "Sample", "Casa.txm")))
                    Origine = Path.GetDirectoryName(Origine.TrimEnd(Path.DirectorySeparatorChar));
                File.Copy(Path.Combine(Origine, "stubs", "HostExample", "Sample", "Casa.txm"), Path.Combine(Cartella, "Casa.txm"));
                Host.Open(Path.Combine(Cartella, "Casa.txm"));
                Host.Load(Path.Combine(Path.GetDirectoryName(Dll), "Computi in Cloud.addin"));

                // Chronological order differs from the alphabetical one, so the orderings can be told apart.
                RRD.AzzeraDbComputo();
                Voce(1, "B.02.002 | Prezzario 2025", "Intonaco civile", "18,20");
                Voce(2, "A.01.001 | Prezzario 2025", "Muratura in blocchi di laterizio", "45,50");
                Voce(3, "C.03.003 | Prezzario 2025", "Intonaco a base di calce", "12,00");
                Formula(1, 2, "Muratura esterna", "", "Muri", Famiglia(100));
                Formula(2, 1, "Intonaco interno", "", "Muri", "104");
                Formula(3, 3, Kernel_Lingua.cl.Confronto_Ep_Strati + "22$) (Global)", "", null, null);
                Formula(4, 2, "Muratura con condizioni", "<Condizione>1</Condizione>", "Muri", "102");
                Rvt Percorso = new Rvt { FilePath = Cartella + Path.DirectorySeparatorChar, FileName = "Casa" };
                Rvt Prima = RRD.Revit;
                RRD.Revit = Percorso;
                Dichiarazioni_Globali.ScriviDatabase("PE");
                RRD.Revit = Prima;
                RRD.AzzeraDbComputo();
                Dichiarazioni_Globali.FCarDb = false;
                Orologio.Tick += Tick;
                Orologio.Start();
            }

            private static void Voce(long i, string Tariffa, string Descrizione, string Prezzo)
            {
                Dichiarazioni_Globali.TblEP[i] = new RecEP { IdEP = i, Tariffa = Tariffa, DesSintetica = Descrizione, DesBreve = "", DesEstesa = "", UnMisura = "m2", Prezzo1 = Prezzo, TipoFormato = "", Versione = "", FileNameDocumento = "" };
                Dichiarazioni_Globali.MaxEP = i;
            }

            private static void Formula(long i, long IdEP, string Nome, string Condizioni, string TipoEnt, string IdEnt)
            {
                Dichiarazioni_Globali.TblFrm[i] = new RecFormula { IdFrm = i, IdEP = IdEP, NomeFrm = Nome, Commento = "", Descrizione = "", Intestazione = "", PartiUguali = "1", Lunghezza = "$Lung$", Larghezza = "", HPeso = "$H$", Condizioni = Condizioni, TipoEntita = TipoEnt ?? "", Fase = "C$Nessuna$Nessuna$Nessuna" };
                Dichiarazioni_Globali.MaxFrm = i;
                if (IdEnt == null) return;
                Dichiarazioni_Globali.MaxCmpt++;
                Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt] = new RecCmpt { IdFrm = i, IdEnt = IdEnt, TipoEnt = TipoEnt };
            }

            public string Famiglia(int Id)
            {
                Element e = Host.ActiveUIDocument.Document.GetElement(new ElementId(Id));
                return RRD_Revit.TrovaFamiglia(RRD_Revit.CalcCat(e), e, "Test");
            }

            /// <summary>Runs the ribbon command; the editor is modeless, so it is still open when Execute returns.</summary>
            public Form_Project_Editor Apri()
            {
                string messaggio;
                Rispondi(null, () => Host.RunCommand(Dll, "Kernel.BIM_Project_Editor", out messaggio));
                Form_Project_Editor pe = Application.OpenForms.OfType<Form_Project_Editor>().Single();
                Assert.True(pe.Visible, string.Join(" | ", Messaggi));
                Assert.Empty(Messaggi);
                return pe;
            }

            /// <summary>Runs Comando; meanwhile Form_Editor is answered with Editor and the measurement editor with Misura.</summary>
            public void Rispondi(Action<Form_Editor> Editor, Action Comando, Action<Form_Misurazioni_Dcl> Misura = null)
            {
                this.Editor = Editor;
                this.Misura = Misura;
                Comando();
                this.Editor = null;
                this.Misura = null;
                if (Errore != null) throw new Exception("answering a dialog: " + Errore.Message, Errore);
            }

            /// <summary>The WinForms timer: message boxes get Yes (or OK) and their text is kept; a dialog left
            /// unanswered for a minute is closed.</summary>
            private void Tick(object sender, EventArgs e)
            {
                Form f = Application.OpenForms.Cast<Form>().Where(x => x.Visible).LastOrDefault();
                if (f == null || f is Form_Project_Editor || Fatte.Contains(f)) return;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messaggi.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.DialogResult = f.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                }
                else if (f is Form_Editor && Editor != null) Dopo(f, () => Editor((Form_Editor)f));
                else if (f is Form_Misurazioni_Dcl && Misura != null) Dopo(f, () => Misura((Form_Misurazioni_Dcl)f));
                else if (!Viste.ContainsKey(f)) Viste[f] = DateTime.Now;
                else if (DateTime.Now > Viste[f].AddMinutes(1)) f.Close();
            }

            /// <summary>Acts on the dialog after the tick, so the timer can answer the message boxes the action opens.</summary>
            private void Dopo(Form f, Action Azione)
            {
                Fatte.Add(f);
                f.BeginInvoke((Action)(() => { try { Azione(); } catch (Exception ex) { Errore = ex; } }));
            }

            public string Rrf()
            {
                return File.ReadAllText(Path.Combine(Cartella, "Casa.rrf"));
            }

            public void Dispose()
            {
                foreach (Form f in Application.OpenForms.OfType<Form_Project_Editor>().ToArray()) f.Close();
                Orologio.Dispose();
                Host.Shutdown();
                try { Directory.Delete(Cartella, true); } catch { }
            }
        }
    }
}
