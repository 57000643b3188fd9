/*
 * Tests of the measurement commands, run end to end. Each test opens a fresh Modello, selects
 * elements, and runs a ribbon command through Esegui. The listed steps are matched in order to the
 * forms the command shows. Those steps run from Risposte's timer while the command's modal dialogs
 * are open, so values read inside a step go into locals and are asserted only after Esegui
 * returns. Salva, Intonaco, Righe and ApriArchivio build the steps several tests share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KernelDichiarazioni;
using KernelMisurazioni;
using Xunit;
using static ComputiCloud.Tests.Aiuti;
using static ComputiCloud.Tests.Risposte;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// Measurements by family, by instance, by material and the archive, run as the host runs
    /// them (the ribbon command's Execute on the sample model); the modal dialogs are answered from a
    /// WinForms timer. Also the formula checks of the measurement editor.
    /// </summary>
    [Collection("Host")]
    public class MisurazioniTests
    {
        // A price item as the price-list window of the output program drags it (tariff "code | price list").
        private const string Voce = "<SourceNome>Computi in Cloud</SourceNome><Tariffa>A.01.001 | LST</Tariffa><DesRidotta>Muratura in blocchi di laterizio</DesRidotta><DesEstesa></DesEstesa><DesBreve></DesBreve><UnMisura>m2</UnMisura><Prezzo1>45,50</Prezzo1></PweDocumento>";

        // ---- measurements ----

        [Fact]
        public void Misurazione_Per_Famiglia_Salvata_Nel_Rrf_E_Riaperta()
        {
            // Disposing the model shuts the host and deletes the folder copy, so each test starts
            // from the unchanged sample model and an absent .rrf.
            using (Modello m = new Modello())
            {
                m.Seleziona(100);
                // Salva drops Voce with its code swapped for A.01.001, so the saved tariff keeps
                // Voce's " | LST" price-list suffix checked below.
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", Salva("A.01.001", f => { f.TxParUg.Text = "1"; f.TxLunghezza.Text = "$Lung$"; f.TxHPeso.Text = "$H$"; }));
                string rrf = m.Rrf();
                Assert.Contains("<Tariffa>A.01.001 | LST</Tariffa>", rrf);
                Assert.Contains("<Lunghezza>$Lung$</Lunghezza>", rrf);
                // The expected IdEnt is computed with the add-in's own family lookup rather than
                // written as a literal.
                Assert.Contains("<IdEnt>" + m.Famiglia(100) + "</IdEnt>", rrf);

                // Stays null unless the step runs; if the editor is never shown, Durante's
                // assertion fails first.
                List<string> Tariffe = null;
                // The MagiCAD button warns when the selected element has no "MC " parameter (wall 100 has none).
                Risposte r = m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", Passo<Form_Misurazioni_Dcl>(f => { Tariffe = Righe(f); Invoca(f, "BtnMagiCAD_Click", f.BtnMagiCAD, EventArgs.Empty); f.Close(); }));
                // The second run of the command lists the row saved by the first, so the row was
                // read back from the .rrf.
                Assert.Contains("A.01.001 | LST", Tariffe);
                // Testi holds the text of every message box the timer answered, including the
                // warning raised by the MagiCAD handler.
                Assert.Contains(r.Testi, x => x.Contains("MagiCAD"));
            }
        }

        [Fact]
        public void Misurazione_Per_Istanza_Digitata_Con_Campo_Obbligatorio()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(101);
                // The editor's lock file beside the .rrf; it is expected while the form is open
                // and gone once the command ends.
                string Blocco = System.IO.Path.Combine(m.Cartella, "Casa.rrf.lck");
                bool Bloccato = false;
                Risposte r = m.Esegui("Kernel.BIM_Misurazione_Per_Istanza", Passo<Form_Misurazioni_Dcl>(f =>
                {
                    // Insert on the grid adds a new row, and the first save runs with its fields
                    // still empty.
                    Invoca(f, "GridFormule_KeyDown", f.GridFormule, new KeyEventArgs(Keys.Insert));
                    f.BtnSalva.PerformClick();
                    // Closing with the edit pending is refused, and the form keeps its lock.
                    f.Close();
                    // Read while the form is still open after the refused close.
                    Bloccato = System.IO.File.Exists(Blocco);
                    f.TxTariffa.Text = "B.02.002 | LST";
                    f.TxDescSintetica.Text = "Intonaco civile";
                    f.TxUnMis.Text = "m2";
                    // Decimal comma, as in Voce's price.
                    f.TxPrezzo.Text = "18,20";
                    f.TxParUg.Text = "2";
                    f.TxLunghezza.Text = "$Lung$";
                    f.TxHPeso.Text = "$H$";
                    f.BtnSalva.PerformClick();
                    f.Close();
                }));
                // Both message texts are looked up through Kernel_Lingua, so the check follows the
                // add-in's language tables.
                Assert.Contains(Kernel_Lingua.cl.Str(1920), r.Testi);
                Assert.Contains(Kernel_Lingua.cl.Str(1772), r.Testi);
                Assert.True(Bloccato);
                Assert.False(System.IO.File.Exists(Blocco));
                string rrf = m.Rrf();
                Assert.Contains("<Tariffa>B.02.002 | LST</Tariffa>", rrf);
                // Unlike the family measurement, the instance measurement is keyed by the element
                // id itself.
                Assert.Contains("<IdEnt>101</IdEnt>", rrf);
            }

            // An instance with a nested family: cancelling the choice of the element ends the command.
            using (Modello m = new Modello(Aggiunta: "\nFamilyInstance 144\n  type = 51\n  level = 10\nFamilyInstance 145\n  type = 51\n  level = 10\n  super = 144\n"))
            {
                // Element 144 exists only through the records added in Aggiunta; 145 names it as
                // its super, which gives 144 a nested family.
                m.Seleziona(144);
                // Closing the nested-family choice still lets the command return Succeeded, which
                // Esegui asserts.
                Risposte r = m.Esegui("Kernel.BIM_Misurazione_Per_Istanza", Passo<Kernel.Form_Selezione_Famiglie_Nidificate>(s => s.Close()));
                Assert.DoesNotContain(Kernel_Lingua.cl.Str(4832), r.Testi);
                // Mostrate holds every form type seen open, so this proves the editor never
                // appeared.
                Assert.DoesNotContain("Form_Misurazioni_Dcl", r.Mostrate);
            }
        }

        [Fact]
        public void Misurazione_Per_Materiale_Globale()
        {
            using (Modello m = new Modello())
            {
                // Intonaco answers the material list first, then Salva answers the editor that
                // follows it.
                m.Esegui("Kernel.BIM_Misurazione_Per_Materiali", Intonaco, Salva("C.03.003", f => { f.TxParUg.Text = "1"; f.TxLunghezza.Text = "$Area$"; }));
                string rrf = m.Rrf();
                Assert.Contains("<Tariffa>C.03.003 | LST</Tariffa>", rrf);
                // The global material measurement is keyed by Kernel_Lingua's Confronto_Ep_Strati
                // text, the material id 22 and "(Global)".
                Assert.Contains(Kernel_Lingua.cl.Confronto_Ep_Strati + "22$) (Global)", rrf);

                List<string> Tariffe = null;
                List<string> Archivio = null;
                // The editor's step opens the archive from inside its action, and the archive form
                // is answered while that action waits. This is why the archive step is listed
                // second; Annulla then leaves the .rrf unchanged.
                m.Esegui("Kernel.BIM_Misurazione_Per_Materiali", Intonaco, Passo<Form_Misurazioni_Dcl>(f => { Tariffe = Righe(f); ApriArchivio(f); f.BtnAnnulla.PerformClick(); f.Close(); }),
                    Passo<ArchivioMisure.Form_ArchivioMisure>(a => { Archivio = Campo<DataGridView>(a, "Lista").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList(); a.Close(); }));
                Assert.Equal(new List<string> { "C.03.003 | LST" }, Tariffe);
                // The archive lists one row, the key of the measurement saved above.
                Assert.Equal(new List<string> { Kernel_Lingua.cl.Confronto_Ep_Strati + "22$) (Global)" }, Archivio);

                // Leaving the list with "Esci e annulla" ends the command and keeps what was saved.
                m.Esegui("Kernel.BIM_Misurazione_Per_Materiali", Passo<Kernel.Form_Selezione_Materiali>(s => s.Btn_Termina_Ed_Esci.PerformClick()));
                // Exiting this way leaves the earlier measurement in the .rrf.
                Assert.Contains("<Tariffa>C.03.003 | LST</Tariffa>", m.Rrf());
                // So does "Prosegui" on a list with no material in it.
                m.Esegui("Kernel.BIM_Misurazione_Per_Materiali", Passo<Kernel.Form_Selezione_Materiali>(s => { s.Lista_Elementi.Rows.Clear(); Invoca(s, "Btn_Prosegui_Ed_Esci_Click", null, EventArgs.Empty); }));
                // Clearing the rows first makes Prosegui run on an empty list; the handler is
                // called with a null sender.
                Assert.Contains("<Tariffa>C.03.003 | LST</Tariffa>", m.Rrf());
            }
        }

        [Fact]
        public void Archivio_Elenca_Le_Misurazioni_Salvate()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(100);
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", Salva("A.01.001", f => { f.TxParUg.Text = "1"; f.TxLunghezza.Text = "$Lung$"; }));
                List<string> Tariffe = null;
                char Modo = ' ';
                // Tipo is static, so it is read inside the step while the archive's editor is
                // open.
                m.Esegui("Kernel.BIM_Archivio_Misure", Passo<Form_Misurazioni_Dcl>(f => { Modo = Form_Misurazioni_Dcl.Tipo; Tariffe = Righe(f); f.Close(); }));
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
                // An instance measurement on element 101, saved before the family measurement on
                // 100.
                m.Esegui("Kernel.BIM_Misurazione_Per_Istanza", Salva("B.02.002", f => f.TxParUg.Text = "1"));
                m.Seleziona(100);
                List<string> Tutte = null, Filtrate = null;
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", Passo<Form_Misurazioni_Dcl>(f =>
                {
                    Trascina(f, Voce);
                    f.TxParUg.Text = "1";
                    f.BtnSalva.PerformClick();
                    Tutte = Righe(f);
                    // Turning the filter on hides rows rather than removing them, which is why
                    // Righe counts only visible rows.
                    f.TgBtnFiltro.Checked = true;
                    Filtrate = Righe(f);
                    f.Close();
                }));
                // The rows from both elements in the order they were saved: the instance row
                // first, then the new family row.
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
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie",
                    Salva("A.01.001", f => { f.TxParUg.Text = "3"; f.TxLunghezza.Text = "$Lung$"; f.CmbSegno.Text = Kernel_Lingua.cl.Str(1760); }));
                string ParUg = null, Lunghezza = null, Segno = null;
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", Passo<Form_Misurazioni_Dcl>(f =>
                {
                    // ApriArchivio returns only after the modal archive closes, so the fields read
                    // next already hold the copied row.
                    ApriArchivio(f);
                    ParUg = f.TxParUg.Text;
                    Lunghezza = f.TxLunghezza.Text;
                    Segno = f.CmbSegno.Text;
                    f.BtnAnnulla.PerformClick();
                    f.Close();
                }), Passo<ArchivioMisure.Form_ArchivioMisure>(a =>
                {
                    DataGridView Lista = Campo<DataGridView>(a, "Lista");
                    // The first archive row is made current before the archive's accept button is
                    // pressed.
                    Lista.CurrentCell = Lista[0, 0];
                    ((Button)a.AcceptButton).PerformClick();
                }));
                // ParUg, length and sign all come back as saved: 3, $Lung$ and Str(1760).
                Assert.Equal("3", ParUg);
                Assert.Equal("$Lung$", Lunghezza);
                Assert.Equal(Kernel_Lingua.cl.Str(1760), Segno);
            }
        }

        // A new row, then "Carica misurazione dall'archivio..." from the variables menu.
        private static void ApriArchivio(Form_Misurazioni_Dcl f)
        {
            // The new row gives the loaded measurement a place in the grid.
            Invoca(f, "GridFormule_KeyDown", f.GridFormule, new KeyEventArgs(Keys.Insert));
            f.TxParUg.Focus();
            // The popup handler is run before Show so the menu's items are prepared as when a user
            // opens it.
            Invoca(f, "MenuVarStrip_Popup", f, EventArgs.Empty);
            f.MenuVarStrip.Show(f, new System.Drawing.Point(10, 10));
            // The item is found by its Kernel_Lingua text, selected, and then the menu's click
            // handler is called, as a user's click would reach them.
            f.MenuVarStrip.Items.Cast<ToolStripItem>().First(x => x.Text == Kernel_Lingua.cl.Str(1159)).Select();
            Invoca(f, "MenuVarStrip_Click", f.MenuVarStrip, EventArgs.Empty);
        }

        // ---- formula checks ----

        [Fact]
        public void Test_Formula_Segnala_La_Posizione_Dell_Errore()
        {
            using (Modello m = new Modello())
            {
                m.Seleziona(100);
                m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", Passo<Form_Misurazioni_Dcl>(f =>
                {
                    // Test_Formula returns 0 when a formula is accepted and a nonzero position
                    // when it finds a fault.
                    Func<string, int> Test = s => (int)Invoca(f, "Test_Formula", s);
                    Func<string, string> Spazi = s => (string)Invoca(f, "Rimuovi_Spazi", s);
                    // An empty formula counts as accepted.
                    Assert.Equal(0, Test(""));
                    Assert.Equal(0, Test("2*($Lung$+0,5)/[$H$-1]"));
                    // Parameter references written as $$p$name$$ may hold spaces and sit inside
                    // functions such as @Int.
                    Assert.Equal(0, Test("@Int($$p$Altezza non collegata$$)^2"));
                    Assert.Equal(0, Test("-3"));
                    // The expected numbers are the positions the editor reports for each fault:
                    // unclosed bracket, doubled operator, a number before a bracket, mismatched
                    // brackets, trailing operator, empty brackets and a leading letter.
                    Assert.Equal(3, Test("2*(3"));
                    Assert.Equal(2, Test("2**3"));
                    Assert.Equal(1, Test("2(3)"));
                    Assert.Equal(4, Test("(2+3]"));
                    Assert.Equal(1, Test("3+"));
                    Assert.Equal(1, Test("()"));
                    Assert.Equal(1, Test("x2"));
                    // Spaces are removed around operators but kept inside a $$p$...$$ name.
                    Assert.Equal("2*$$p$Altezza non collegata$$+1", Spazi(" 2 * $$p$Altezza non collegata$$ + 1"));
                    f.Close();
                }));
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
                Risposte r = m.Esegui("Kernel.BIM_Misurazione_Per_Famiglie", Passo<Form_Misurazioni_Dcl>(f =>
                {
                    // These switches are static globals, so both are reset before the form closes
                    // to keep them from leaking into later tests.
                    Dichiarazioni_Globali.TestMisurazione = true;
                    Dichiarazioni_Globali.Valore_Simulazione_Computo = 0;
                    f.TxLunghezza.Text = "$Lung$";
                    // With TestMisurazione on, checking $Lung$ also stores the resolved value in
                    // Valore_Simulazione_Computo.
                    Lunghezza = (bool)Invoca(f, "VerificaCampo", f.TxLunghezza);
                    Valore = Dichiarazioni_Globali.Valore_Simulazione_Computo;
                    Dichiarazioni_Globali.TestMisurazioneUtente = true;
                    f.TxHPeso.Text = "0";
                    Zero = (bool)Invoca(f, "VerificaCampo", f.TxHPeso);
                    Dichiarazioni_Globali.TestMisurazioneUtente = false;
                    Dichiarazioni_Globali.TestMisurazione = false;
                    f.Close();
                }));
                Assert.True(Lunghezza);
                // Wall 100's $Lung$ resolves to 10, compared to three decimal places.
                Assert.Equal(10, Valore, 3);
                // With TestMisurazioneUtente on, a plain zero fails the check.
                Assert.False(Zero);
                Assert.Contains(r.Testi, x => x.Contains("Risolvibile"));
            }
        }

        // ---- helpers ----

        // The measurement editor's answer: the price item (this tariff code) dropped on the grid, the fields filled in, saved.
        private static (string, Action<Form>) Salva(string Codice, Action<Form_Misurazioni_Dcl> Campi)
        {
            // The price item is dropped first, then the fields are filled in, then the measurement
            // is saved and the form closed.
            return Passo<Form_Misurazioni_Dcl>(f => { Trascina(f, Voce.Replace("A.01.001", Codice)); Campi(f); f.BtnSalva.PerformClick(); f.Close(); });
        }

        // Material 22 (Intonaco) chosen in Form_Selezione_Materiali.
        private static readonly (string, Action<Form>) Intonaco = Passo<Kernel.Form_Selezione_Materiali>(s =>
        {
            // Column 2 holds the material id as text. If no row has 22 yet, First throws
            // InvalidOperationException, which Risposte takes as "not ready" and retries on a
            // later tick.
            s.Lista_Elementi.CurrentCell = s.Lista_Elementi.Rows.Cast<DataGridViewRow>().First(x => (string)x.Cells[2].Value == "22").Cells[0];
            Invoca(s, "Btn_Prosegui_Ed_Esci_Click", null, EventArgs.Empty);
        });

        private static List<string> Righe(Form_Misurazioni_Dcl f)
        {
            // Only rows left visible by the filter are listed; Convert.ToString turns an empty
            // tariff cell into "".
            return f.GridFormule.Rows.Cast<DataGridViewRow>().Where(x => x.Visible).Select(x => Convert.ToString(x.Cells["COL_TARIFFA"].Value)).ToList();
        }
    }
}
