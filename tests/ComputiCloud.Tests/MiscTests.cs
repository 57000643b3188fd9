/*
 * Runs the remaining ribbon commands on the sample model: showing and hiding measured elements, ID
 * tags, web links, the information window, shutdown and the shared-parameter failure handler.
 * Vista sets the add-in's context on the model and clears the measurement database. Its Misura
 * method writes one price, formula and link record per call and saves them to the model's .rrf, so
 * a command run afterwards finds those measurements. Results are read back from the model
 * (visibility, tags, parameters), from the texts of the message boxes the command raised, and from
 * the preferences file. Static settings that a test changes are put back before it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using KernelDichiarazioni;
using Xunit;
using static ComputiCloud.Tests.Aiuti;

namespace ComputiCloud.Tests
{
    /// <summary>
    /// Show/hide, ID tags, guide, update page, information, support, what's new, shutdown and the
    /// shared-parameter failure handler, run as the host runs them on the
    /// sample model. Under Mono no URL opener runs, so ApriSitoWebGenerale ends in its message box
    /// showing the address: the tests read the address there.
    /// </summary>
    [Collection("Host")]
    public class MiscTests
    {
        // ---- show/hide ----

        [Fact]
        public void Nascondi_Le_Entita_Con_Misurazioni_Nella_Vista()
        {
            // Elements 100 and 101 are measured, while 102 and 130 are left unmeasured as
            // controls.
            using (Vista m = new Vista())
            {
                m.Misura(100, "A.01.001 | EP2025");
                m.Misura(101, "B.02.002 | EP2025");
                // With the price filter turned off, hiding affects every element that has a
                // measurement, whatever its tariff.
                m.Esegui("Kernel.BIM_Show_Elementi", ("Form_ShowEnt", f => { Clic(f, "RbNascondiAssociate"); Clic(f, "ChkFiltraPerTariffa", false); Premi(f, "BtnApplica"); }));

                Assert.False(m.Visibile(100));
                Assert.False(m.Visibile(101));
                Assert.True(m.Visibile(102));
                Assert.True(m.Visibile(130));
            }
        }

        [Fact]
        public void Visualizza_Solo_Le_Entita_Della_Tariffa_Filtrata()
        {
            // Element 101 is selected beforehand.
            using (Vista m = new Vista())
            {
                m.Misura(100, "A.01.001 | EP2025");
                m.Misura(101, "B.02.002 | EP2025");
                m.Seleziona(101);
                m.Esegui("Kernel.BIM_Show_Elementi", ("Form_ShowEnt", f =>
                {
                    Clic(f, "RbVisualizzaAssociate");
                    Clic(f, "ChkFiltraPerTariffa");
                    Scrivi(f, "CmbTariffe", "A.01.001 | EP2025");
                    Premi(f, "BtnApplica");
                }));

                // The command switches Sel_Tutto on even though a single element was selected.
                Assert.True(Dichiarazioni_Globali.Sel_Tutto);
                // Only the element measured under the filtered tariff stays visible; the
                // unmeasured element 102 is hidden along with 101.
                Assert.True(m.Visibile(100));
                Assert.False(m.Visibile(101));
                Assert.False(m.Visibile(102));
            }
        }

        // ---- ID tags ----

        [Fact]
        public void Etichette_Id_Inserite_Sulle_Entita_Misurate_E_Cancellate()
        {
            using (Vista m = new Vista())
            {
                m.Misura(100, "A.01.001 | EP2025");
                m.Misura(140, "C.03.003 | EP2025");
                // RbTutto tags every measured element in the view, here 100 and 140.
                Risposte r = m.Esegui("Kernel.BIM_Etichette", ("RRID", f => { Clic(f, "RbTutto"); Premi(f, "BtnInserisci"); }));

                List<IndependentTag> Etichette = m.Etichette();
                Assert.Equal(new[] { "100", "140" }, Etichette.Select(t => t.TagText).OrderBy(x => x));
                // Every tag uses the add-in's tag type, whose name is checked here.
                Assert.All(Etichette, t => Assert.Equal("Computi in Cloud - Id Entità", t.Name));
                // Besides the tag, the instance comments parameter gets "Id: " followed by the
                // element id.
                Assert.Equal("Id: 100", m.Elemento(100).get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).AsString());
                // The one message reports the count between two localized strings: Str(4833), then
                // " 2 ", then Str(4834) and "!".
                Assert.Equal(Kernel_Lingua.cl.Str(4833) + " 2 " + Kernel_Lingua.cl.Str(4834) + "!", r.Testi.Single());

                // Labelling a selected element that already has its label replaces that label.
                m.Seleziona(100);
                // Since 100 is already tagged, inserting on the selection must not add a third
                // tag, so the tag texts stay 100 and 140.
                m.Esegui("Kernel.BIM_Etichette", ("RRID", f => { Clic(f, "RbSelezione"); Premi(f, "BtnInserisci"); }));
                Assert.Equal(new[] { "100", "140" }, m.Etichette().Select(t => t.TagText).OrderBy(x => x));

                // Deleting needs no mode choice; the button alone removes every tag the command
                // placed.
                r = m.Esegui("Kernel.BIM_Etichette", ("RRID", f => Premi(f, "BtnCancella")));
                Assert.Empty(m.Etichette());
                Assert.Contains("Sono state rimosse 2 ", r.Testi.Single());
            }
        }

        // ---- web pages ----

        [Theory]
        [InlineData("Kernel.BIM_Guida", "https://www.manual.example/revit")]
        [InlineData("Kernel.BIM_Upg_Internet", "www.vendor.example")]
        [InlineData("Kernel.BIM_Supporto", "https://support.example/pagineinterne/login")]
        [InlineData("Kernel.BIM_Novita", "https://remoteaccess.example/")]
        public void Pulsante_Apre_La_Sua_Pagina_Web(string Comando, string Indirizzo)
        {
            using (Vista m = new Vista())
            {
                // Each command shows exactly one message, and that message ends with a new line
                // followed by the page address.
                Assert.EndsWith(Environment.NewLine + Indirizzo, m.Esegui(Comando).Testi.Single());
            }
        }

        // ---- information ----

        [Fact]
        public void Informazioni_Con_Versione_E_Collegamenti()
        {
            // The information window is read while it is open, then the logo is clicked to trigger
            // its link before the window is closed.
            using (Vista m = new Vista())
            {
                string Titolo = null, Versione = null;
                Risposte r = m.Esegui("Kernel.BIM_Informazioni",
                    ("Form_Informazioni", f => { Titolo = f.Text; Versione = f.Controls.Find("Lbl_02", true)[0].Text; Clic(f, "LogoCiC"); Premi(f, "Btn_Chiudi"); }));
                // The title is built from the product version in BIM.IO_BIM.
                Assert.Equal("Computi in Cloud ver. " + BIM.IO_BIM.VerProdotto + " - Riferimenti", Titolo);
                Assert.Equal("Build: 20250831", Versione);
                // Clicking the logo produces the only message, and that message ends with the
                // portal address.
                Assert.EndsWith("https://www.product-portal.example/", r.Testi.Single());
            }
        }

        // ---- shutdown ----

        [Fact]
        public void Chiusura_Salva_Le_Preferenze_Senza_Password()
        {
            // The preferences file sits in the program folder; its previous content is kept so the
            // finally block can put it back, or delete the file if it did not exist.
            string Ini = RRD.SetPrgPath() + BIM.IO_BIM.FileIni;
            string Prima = File.Exists(Ini) ? File.ReadAllText(Ini) : null;
            try
            {
                using (Vista m = new Vista())
                {
                    BIM.IO_BIM.Credenziali_TS_E_Mail = "utente@example.com";
                    BIM.IO_BIM.Credenziali_TS_Pw = "segreta";
                    RRD.SalvaPreferenze();
                    // While the model is open, SalvaPreferenze writes the password as it is.
                    Assert.Contains("<Credenziali_TS_Pw>segreta</Credenziali_TS_Pw>", File.ReadAllLines(Ini));
                }
                // After the using block ends, the shutdown has rewritten the file: the e-mail is
                // kept, the password is written empty, and the in-memory password is cleared too.
                Assert.Contains("<Credenziali_TS_E_Mail>utente@example.com</Credenziali_TS_E_Mail>", File.ReadAllLines(Ini));
                Assert.Contains("<Credenziali_TS_Pw></Credenziali_TS_Pw>", File.ReadAllLines(Ini));
                Assert.Equal("", BIM.IO_BIM.Credenziali_TS_Pw);
            }
            finally
            {
                // The e-mail is cleared in memory as well, so later tests start without
                // credentials.
                BIM.IO_BIM.Credenziali_TS_E_Mail = "";
                if (Prima != null) File.WriteAllText(Ini, Prima); else File.Delete(Ini);
            }
        }

        // ---- shared-parameter failures ----

        [Fact]
        public void Conflitto_Di_Parametri_Condivisi_Consente_Il_Commit_Con_Un_Solo_Avviso()
        {
            // The failure text the handler recognises as a shared-parameter name conflict.
            const string Conflitto = "Impossibile aggiornare il parametro condiviso \"Tariffa\" perché risulterebbero in conflitto con il nome di un parametro esistente.";
            using (Vista m = new Vista())
            {
                // The flag starts false, so the first conflict shows its warning.
                Dichiarazioni_Globali.MessaggioParametriCondivisi = false;
                List<FailureProcessingResult> Esiti = new List<FailureProcessingResult>();
                // Each FailuresProcessing event adds its processing result in commit order, so the
                // list can be compared position by position.
                m.Host.UIControlledApplication.ControlledApplication.FailuresProcessing += (s, e) => Esiti.Add(e.GetProcessingResult());
                // Durante collects the messages shown while the three commits run.
                Risposte r = Risposte.Durante(() =>
                {
                    m.Commit(Conflitto);
                    m.Commit(Conflitto);
                    m.Commit("Muri sovrapposti.");
                });
                // Both conflicts are allowed through with ProceedWithCommit. The unrelated failure
                // is given back as Continue.
                Assert.Equal(new List<FailureProcessingResult> { FailureProcessingResult.ProceedWithCommit, FailureProcessingResult.ProceedWithCommit, FailureProcessingResult.Continue }, Esiti);
                // Single proves the second conflict raised no second warning. The text is compared
                // in lower case.
                Assert.Contains(Conflitto.ToLower(), r.Testi.Single());
                // The flag stays set after the first warning, and that is what silences the second
                // one.
                Assert.True(Dichiarazioni_Globali.MessaggioParametriCondivisi);
            }
        }

        // ---- helpers ----

        private static void Clic(Form f, string Nome, bool Valore = true)
        {
            // Find searches child controls too, and indexing [0] throws when no control has that
            // name.
            Control c = f.Controls.Find(Nome, true)[0];
            // Radio buttons and check boxes are set through Checked, so their change handlers run.
            // Any other control gets its OnClick called by name, as a click would.
            if (c is RadioButton) ((RadioButton)c).Checked = Valore;
            else if (c is CheckBox) ((CheckBox)c).Checked = Valore;
            else Invoca(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>The sample model with the add-in's context on it, its measurements saved in its .rrf.</summary>
        private sealed class Vista : Modello
        {
            /// <summary>
            /// The context is built from the host's UIApplication before any command runs.
            /// </summary>
            public Vista()
            {
                new RRD().AggiornaContesto(new ExternalCommandData(Host.UIApplication), null, false);
                // The file name "T" is the one Misura later passes to ScriviDatabase.
                new RRD().SetPathFileName("T");
                // The measurement database is emptied so no earlier test's records remain.
                RRD.AzzeraDbComputo();
            }

            /// <summary>A measurement of one instance under a new price-list item, saved in the model's .rrf.</summary>
            public void Misura(int Id, string Tariffa)
            {
                // The same new number n keys the price, formula and link tables, so each call adds
                // one fully connected measurement. Two calls produce ids MaxEP+1 and MaxEP+2.
                long n = ++Dichiarazioni_Globali.MaxEP;
                Dichiarazioni_Globali.MaxFrm = Dichiarazioni_Globali.MaxCmpt = n;
                Dichiarazioni_Globali.TblEP[n] = new RecEP { IdEP = n, Tariffa = Tariffa, DesSintetica = Tariffa, DesBreve = "", DesEstesa = "", UnMisura = "m2", Prezzo1 = "1", TipoFormato = "", Versione = "", FileNameDocumento = "" };
                // Every formula measures "$Area$" with one part on instance entities.
                Dichiarazioni_Globali.TblFrm[n] = new RecFormula { IdFrm = n, IdEP = n, NomeFrm = "", Commento = "", Descrizione = "", Intestazione = "", PartiUguali = "1", Lunghezza = "$Area$", Condizioni = "", Larghezza = "", HPeso = "", TipoEntita = "Istanze", Fase = "" };
                Dichiarazioni_Globali.TblCmpt[n] = new RecCmpt { IdFrm = n, IdEnt = Id.ToString(), TipoEnt = "Istanze", NumProgMis = 1 };
                // Each call rewrites the whole database to the .rrf.
                Dichiarazioni_Globali.ScriviDatabase("T");
                Dichiarazioni_Globali.FCarDb = false;
            }

            public bool Visibile(int Id)
            {
                // An element counts as visible only when it is neither hidden in the active view
                // nor hidden by the view's temporary hide/isolate mode.
                return !Elemento(Id).IsHidden(Doc.ActiveView) && Doc.ActiveView.IsElementVisibleInTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate, new ElementId(Id));
            }

            public List<IndependentTag> Etichette()
            {
                // The collector only looks at the active view, so tags placed in other views are
                // not counted.
                return new FilteredElementCollector(Doc, Doc.ActiveView.Id).OfClass(typeof(IndependentTag)).Cast<IndependentTag>().ToList();
            }

            /// <summary>A transaction whose commit reports this failure, as the host does.</summary>
            public void Commit(string Fallimento)
            {
                // The failure is queued before the transaction starts and is reported when it
                // commits, which raises FailuresProcessing.
                Doc.FailureMessages.Add(new FailureMessageAccessor(Fallimento));
                using (Transaction t = new Transaction(Doc))
                {
                    t.Start("Test");
                    // Every commit must succeed, including the one with an unrelated failure.
                    Assert.Equal(TransactionStatus.Committed, t.Commit());
                }
            }
        }
    }
}
