/*
 * Builds an .rrf with Archivio, then opens the modeless Form_Project_Editor through its ribbon
 * command and drives its tree, buttons and the Form_Editor dialogs. Archivio fills the global
 * price-item, formula and link tables, writes them with ScriviDatabase and clears them again. Tree
 * rows are read back through Nodi and Testi by depth (articles at 0, formulas at 1, entities at 2)
 * and picked by text prefix with Seleziona. Edits are checked both in the tree and in m.Rrf().
 * Modal dialogs are answered through Durante and Passo, and Archivio.Dispose closes any editor
 * left open before the host goes away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Kernel;
using KernelDichiarazioni;
using KernelMisurazioni;
using Xunit;
using static ComputiCloud.Tests.Aiuti;
using static ComputiCloud.Tests.Risposte;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// The Project Editor opened by its ribbon command on the sample model with an .rrf written by
    /// ScriviDatabase; Form_Editor and the message boxes are answered from a WinForms timer. Also its
    /// orderings, filters and search, and the measurement it starts through the three external events.
    /// </summary>
    [Collection("Host")]
    public class ProjectEditorTests
    {
        [Fact]
        public void Project_Editor_Modifica_E_Cancella_Nel_Rrf()
        {
            using (Archivio m = new Archivio())
            {
                Form_Project_Editor pe = m.Apri();
                // The flag stays true while the editor is open and is checked false again after
                // Btn_Essci.
                Assert.True(Dichiarazioni_Globali.Caricamento_Project_Editor);
                // The articles were inserted as B, A, C but are listed alphabetically by default.
                // A.01.001 is used by formulas 1 and 4, which is why only it carries the shared
                // count.
                Assert.Equal(new[] { "Articolo: A.01.001 | Prezzario 2025 - Muratura in blocchi di laterizio (condivisa in 2 formule)", "Articolo: B.02.002 | Prezzario 2025 - Intonaco civile", "Articolo: C.03.003 | Prezzario 2025 - Intonaco a base di calce" }, Testi(pe, 0));

                Seleziona(pe, "Formula: Muratura esterna");
                // BtnRinomina opens Form_Editor modally, so the click has to run inside Durante
                // for the Passo to answer the dialog.
                Durante(() => Campo<Button>(pe, "BtnRinomina").PerformClick(),
                    Passo<Form_Editor>(f => { Campo<TextBox>(f, "TxtNomeFormulaCorrente").Text = "Muratura perimetrale"; Campo<Button>(f, "Btn_Aggiorna").PerformClick(); }));
                Assert.Contains("<NomeFrm>Muratura perimetrale</NomeFrm>", m.Rrf());
                Assert.Equal("Formula: Muratura perimetrale", Campo<TreeView>(pe, "Elenco").SelectedNode.Text);

                Seleziona(pe, "Istanza: Muri - 102");
                // A double-click on an instance row opens the same editor on the entity id.
                // OnDoubleClick is raised through Invoca because it is protected.
                Durante(() => Invoca(Campo<TreeView>(pe, "Elenco"), "OnDoubleClick", EventArgs.Empty),
                    Passo<Form_Editor>(f => { Campo<TextBox>(f, "TxtCmptCorrente").Text = "103"; Campo<Button>(f, "Btn_Aggiorna").PerformClick(); }));
                // Link 102 now points to 103, with its entity type kept.
                Assert.Contains("<IdEnt>103</IdEnt><TipoEnt>Muri</TipoEnt>", m.Rrf());
                Assert.Contains("Istanza: Muri - 103", Testi(pe, 2));

                Seleziona(pe, "Istanza: Muri - 104");
                // With ChkCancellaEntità checked, the link to 104 is removed from both the file
                // and the tree.
                Durante(() => Campo<Button>(pe, "BtnRimuovi").PerformClick(),
                    Passo<Form_Editor>(f => { Campo<CheckBox>(f, "ChkCancellaEntità").Checked = true; Campo<Button>(f, "Btn_Aggiorna").PerformClick(); }));
                Assert.DoesNotContain("<IdEnt>104</IdEnt>", m.Rrf());
                Assert.DoesNotContain("Istanza: Muri - 104", Testi(pe, 2));

                Campo<Button>(pe, "Btn_Essci").PerformClick();
                Assert.False(Dichiarazioni_Globali.Caricamento_Project_Editor);
                Assert.Empty(Application.OpenForms.OfType<Form_Project_Editor>());
            }
        }

        /// <summary>
        /// Each row is expected to open Form_Misurazioni_Dcl in a different mode. The family row is
        /// matched by prefix only, because its name comes from m.Famiglia(100).
        /// </summary>
        [Theory]
        [InlineData("Famiglia: Muri - ", 'F')]
        [InlineData("Istanza: Muri - 104", 'E')]
        [InlineData("Formula: Materiale ($22$) (Global) (materiale Revit: Intonaco)", 'M')]
        public void Misura_Dal_Project_Editor_Con_L_Evento_Esterno(string Riga, char Modo)
        {
            using (Archivio m = new Archivio())
            {
                Form_Project_Editor pe = m.Apri();
                Seleziona(pe, Riga);
                // The editor closes itself, and the measurement dialog appears only when the host
                // runs the raised external events, so RunRaisedEvents goes inside Durante.
                Campo<Button>(pe, "BtnModifica").PerformClick();
                Assert.True(pe.IsDisposed);
                char Aperto = ' ';
                Durante(() => m.Host.RunRaisedEvents(), Passo<Form_Misurazioni_Dcl>(d => { Aperto = Form_Misurazioni_Dcl.Tipo; d.Close(); }));
                Assert.Equal(Modo, Aperto);
            }
        }

        [Fact]
        public void Ordinamenti_Del_Project_Editor()
        {
            using (Archivio m = new Archivio())
            {
                Form_Project_Editor pe = m.Apri();
                ComboBox Ordine = Campo<ComboBox>(pe, "Cmb_Scelta_Modalità");
                string[] Articoli = { "Articolo: A.01.001 | Prezzario 2025 - Muratura in blocchi di laterizio (condivisa in 2 formule)", "Articolo: B.02.002 | Prezzario 2025 - Intonaco civile", "Articolo: C.03.003 | Prezzario 2025 - Intonaco a base di calce" };
                string[] Formule = { "Formula: Intonaco interno", "Formula: Materiale ($22$) (Global) (materiale Revit: Intonaco)", "Formula: Muratura con condizioni", "Formula: Muratura esterna" };
                string Famiglia = "Famiglia: Muri - " + m.Famiglia(100);
                string[] Entita = { Famiglia, "Istanza: Muri - 102", "Istanza: Muri - 104" };
                // Combo index i maps to entry i. Indices 0-2 are articles in alphabetical, reverse
                // and insertion order (B, A, C). Index 3 is not an ordering. Indices 4-6 are
                // formulas, with insertion order 1-4 giving esterna, interno, Materiale,
                // condizioni. Index 7 is not an ordering. Indices 8-10 are entities: family
                // (formula 1), 104 (formula 2), 102 (formula 4).
                var Attesi = new[]
                {
                    Articoli, Enumerable.Reverse(Articoli).ToArray(), new[] { Articoli[1], Articoli[0], Articoli[2] }, null,
                    Formule, Enumerable.Reverse(Formule).ToArray(), new[] { Formule[3], Formule[0], Formule[1], Formule[2] }, null,
                    Entita, Enumerable.Reverse(Entita).ToArray(), new[] { Entita[0], Entita[2], Entita[1] }
                };
                for (int i = 0; i < Attesi.Length; i++)
                {
                    Ordine.SelectedIndex = i;
                    // The non-ordering entries leave only an empty row and the hint text.
                    Assert.Equal(Attesi[i] ?? new[] { "", " Selezionare un filtro ed un criterio di ordinamento tra quelli disponibili" }, Testi(pe, 0));
                    // BtnModifica is enabled only for real orderings, and BtnRimuovi only for the
                    // three article orderings.
                    Assert.Equal(Attesi[i] != null, Campo<Button>(pe, "BtnModifica").Enabled);
                    if (Attesi[i] != null) Assert.Equal(i < 3, Campo<Button>(pe, "BtnRimuovi").Enabled);
                }
                // With entities at the root, each family row holds its formulas and each formula
                // holds its article, without the shared-count suffix.
                Ordine.SelectedIndex = 8;
                Assert.Equal(new[] { "Formula: Muratura esterna" }, Seleziona(pe, Famiglia).Nodes.Cast<TreeNode>().Select(x => x.Text));
                Assert.Equal(new[] { "Articolo: A.01.001 | Prezzario 2025 - Muratura in blocchi di laterizio" }, Seleziona(pe, "Formula: Muratura esterna").Nodes.Cast<TreeNode>().Select(x => x.Text));
            }
        }

        [Fact]
        public void Filtri_E_Ricerca_Del_Project_Editor()
        {
            using (Archivio m = new Archivio())
            {
                Form_Project_Editor pe = m.Apri();
                Assert.True(Campo<CheckBox>(pe, "ChkGlobali").Visible);
                Assert.True(Campo<CheckBox>(pe, "ChkIstruzioniCondizionali").Visible);
                Assert.False(Campo<CheckBox>(pe, "ChkMep").Visible);
                Assert.False(Campo<CheckBox>(pe, "ChkDetrazioni").Visible);
                Button Aggiorna = Campo<Button>(pe, "BtnAggiorna");

                Campo<CheckBox>(pe, "ChkIstanze").Checked = false;
                Campo<CheckBox>(pe, "ChkFamiglie").Checked = false;
                // With both instances and families unchecked, ChkIstruzioniCondizionali has
                // nothing to apply to and is disabled.
                Assert.False(Campo<CheckBox>(pe, "ChkIstruzioniCondizionali").Enabled);
                Campo<CheckBox>(pe, "ChkFamiglie").Checked = true;
                Campo<CheckBox>(pe, "ChkIstruzioniCondizionali").Checked = false;
                // Changing a filter enables BtnAggiorna, and applying the filters disables it
                // again.
                Assert.True(Aggiorna.Enabled);
                Aggiorna.PerformClick();
                Assert.False(Aggiorna.Enabled);
                Assert.DoesNotContain(Testi(pe, 2), x => x.StartsWith("Istanza:"));
                Assert.Contains("Famiglia: Muri - " + m.Famiglia(100), Testi(pe, 2));
                // The formula whose record has a Condizioni value is the one hidden once
                // conditional formulas are unchecked.
                Assert.DoesNotContain("Formula: Muratura con condizioni", Testi(pe, 1));

                Campo<CheckBox>(pe, "ChkGlobali").Checked = false;
                Aggiorna.PerformClick();
                Assert.DoesNotContain(Testi(pe, 1), x => x.Contains("(Global)"));

                Campo<TextBox>(pe, "Txt_TestoDaCercare").Text = "intonaco";
                Campo<Button>(pe, "Btn_TestoDaCercare").PerformClick();
                // The match ignores case. The Materiale formula also mentions Intonaco, but the
                // Global filter has already removed it, so three rows are found: two articles and
                // Intonaco interno.
                Assert.Equal("Trovati 3", Campo<Button>(pe, "Btn_TestoDaCercare").Text);
                Assert.Equal(new[] { "Articolo: B.02.002 | Prezzario 2025 - Intonaco civile", "Formula: Intonaco interno", "Articolo: C.03.003 | Prezzario 2025 - Intonaco a base di calce" },
                    Nodi(Campo<TreeView>(pe, "Elenco").Nodes).Where(x => x.BackColor == Form_Project_Editor.Colore_Evidenziazione).Select(x => x.Text));
                Campo<Button>(pe, "Btn_Essci").PerformClick();
            }
        }

        // ---- helpers ----

        private static IEnumerable<TreeNode> Nodi(TreeNodeCollection Righe)
        {
            // Depth-first, each node before its children, so results follow the tree's display
            // order.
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
            // First throws when no row starts with Inizio, which fails the test at the lookup.
            Elenco.SelectedNode = Nodi(Elenco.Nodes).First(x => x.Text.StartsWith(Inizio));
            return Elenco.SelectedNode;
        }

        /// <summary>The sample model with an .rrf beside it written by ScriviDatabase.</summary>
        private sealed class Archivio : Modello
        {
            public Archivio()
            {
                // Chronological order differs from the alphabetical one, so the orderings can be told apart.
                RRD.AzzeraDbComputo();
                // Voce sets MaxEP to its own index, so items must be added in rising index order.
                Voce(1, "B.02.002 | Prezzario 2025", "Intonaco civile", "18,20");
                Voce(2, "A.01.001 | Prezzario 2025", "Muratura in blocchi di laterizio", "45,50");
                Voce(3, "C.03.003 | Prezzario 2025", "Intonaco a base di calce", "12,00");
                Formula(1, 2, "Muratura esterna", "", "Muri", Famiglia(100));
                Formula(2, 1, "Intonaco interno", "", "Muri", "104");
                // No entity link is made for this formula. It is named from the language table's
                // prefix and shown as the Materiale row with the Revit material.
                Formula(3, 3, Kernel_Lingua.cl.Confronto_Ep_Strati + "22$) (Global)", "", null, null);
                Formula(4, 2, "Muratura con condizioni", "<Condizione>1</Condizione>", "Muri", "102");
                // RRD.Revit is swapped so that ScriviDatabase writes its "PE" file into this
                // model's folder as Casa, then it is put back.
                Rvt Prima = RRD.Revit;
                RRD.Revit = new Rvt { FilePath = Cartella + Path.DirectorySeparatorChar, FileName = "Casa" };
                Dichiarazioni_Globali.ScriviDatabase("PE");
                RRD.Revit = Prima;
                // The tables are emptied again and FCarDb is reset, so nothing from this setup
                // stays in memory when the ribbon command runs.
                RRD.AzzeraDbComputo();
                Dichiarazioni_Globali.FCarDb = false;
            }

            private static void Voce(long i, string Tariffa, string Descrizione, string Prezzo)
            {
                Dichiarazioni_Globali.TblEP[i] = new RecEP { IdEP = i, Tariffa = Tariffa, DesSintetica = Descrizione, DesBreve = "", DesEstesa = "", UnMisura = "m2", Prezzo1 = Prezzo, TipoFormato = "", Versione = "", FileNameDocumento = "" };
                Dichiarazioni_Globali.MaxEP = i;
            }

            private static void Formula(long i, long IdEP, string Nome, string Condizioni, string TipoEnt, string IdEnt)
            {
                // A null TipoEnt is stored as an empty string.
                Dichiarazioni_Globali.TblFrm[i] = new RecFormula { IdFrm = i, IdEP = IdEP, NomeFrm = Nome, Commento = "", Descrizione = "", Intestazione = "", PartiUguali = "1", Lunghezza = "$Lung$", Larghezza = "", HPeso = "$H$", Condizioni = Condizioni, TipoEntita = TipoEnt ?? "", Fase = "C$Nessuna$Nessuna$Nessuna" };
                Dichiarazioni_Globali.MaxFrm = i;
                // Only formulas given an entity id get a link. MaxCmpt is incremented before use,
                // so links are numbered from 1.
                if (IdEnt == null) return;
                Dichiarazioni_Globali.MaxCmpt++;
                Dichiarazioni_Globali.TblCmpt[Dichiarazioni_Globali.MaxCmpt] = new RecCmpt { IdFrm = i, IdEnt = IdEnt, TipoEnt = TipoEnt };
            }

            /// <summary>Runs the ribbon command; the editor is modeless, so it is still open when Execute returns.</summary>
            public Form_Project_Editor Apri()
            {
                Risposte r = Esegui("Kernel.BIM_Project_Editor");
                Form_Project_Editor pe = Application.OpenForms.OfType<Form_Project_Editor>().Single();
                // If the editor is not visible, the message shows the texts of any message boxes
                // the command raised.
                Assert.True(pe.Visible, string.Join(" | ", r.Testi));
                Assert.Empty(r.Testi);
                return pe;
            }

            public override void Dispose()
            {
                // The list is copied with ToArray because closing a form removes it from OpenForms
                // while the loop runs.
                foreach (Form f in Application.OpenForms.OfType<Form_Project_Editor>().ToArray()) f.Close();
                base.Dispose();
            }
        }
    }
}
