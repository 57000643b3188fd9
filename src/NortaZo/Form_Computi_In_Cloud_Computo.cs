/*
 * One dialog serves two tasks, chosen by whether a grid is passed. Load logs in with
 * Form_Computi_In_Cloud_Login.i_Licenza and the credentials in BIM.IO_BIM, then fills the project
 * list. Choosing a project either enables confirmation at once (WBS import) or fetches that
 * project's estimates, and choosing an estimate then enables confirmation (export). Confirm stores
 * the chosen ids in BIM.IO_BIM, then writes the WBS file or builds and sends the estimate, saves
 * preferences and closes with OK. The combo positions index Progetti and Preventivi directly, so
 * each list and its combo must be filled in the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NortaZo
{
    /// <summary>
    /// Computi in Cloud: con la griglia dell'esportazione invia il computo (Estimation2Cpm) al
    /// preventivo scelto; senza griglia (null) importa i raggruppatori WBS del progetto scelto
    /// nel file "TmpWbs.Wbs" di Prg_Path.
    /// </summary>
    public class Form_Computi_In_Cloud_Computo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Ambiente Cloud letto dal file "Computi in Cloud.cfg" (CIC o CPM) e indirizzo del servizio che ne deriva.
        /// </summary>
        public static System.String Ambiente = "";
        public static System.String Indirizzo = "";

        private DataGridView GridElenco;
        /// <summary>
        /// Created and logged in by Load; every later request reuses it, so the handlers depend on
        /// Load having succeeded.
        /// </summary>
        private Json_Codice _Json;
        private List<ListaProgetti> Progetti = new List<ListaProgetti>();
        private List<ListaPreventivi> Preventivi = new List<ListaPreventivi>();

        private System.Windows.Forms.Label LblProgetto;
        private System.Windows.Forms.ComboBox CmbProgetti;
        private System.Windows.Forms.Label LblPreventivo;
        private System.Windows.Forms.ComboBox CmbPreventivi;
        private System.Windows.Forms.Label LblModello;
        private System.Windows.Forms.ComboBox CmbModello;
        private System.Windows.Forms.Label LblInfo;
        private System.Windows.Forms.Button BtnConferma;
        private System.Windows.Forms.Button BtnAnnulla;

        public Form_Computi_In_Cloud_Computo(DataGridView GridElenco)
        {
            InitializeComponent();
            this.GridElenco = GridElenco;
            this.CmbModello.Items.AddRange(new object[] { BIM.IO_BIM.ModelTypeId_0, BIM.IO_BIM.ModelTypeId_1, BIM.IO_BIM.ModelTypeId_2 });
            // A negative stored model type falls back to the first entry, e.g. -1 gives index 0.
            this.CmbModello.SelectedIndex = Math.Max(BIM.IO_BIM.ModelTypeId, 0);
            if (GridElenco == null)
            {
                this.Text = "Computi in Cloud - Importazione della struttura WBS";
                this.BtnConferma.Text = "Importa WBS";
                // Import needs only a project, so the estimate and model controls are hidden.
                this.LblPreventivo.Visible = this.CmbPreventivi.Visible = this.LblModello.Visible = this.CmbModello.Visible = false;
            }
        }

        /// <summary>
        /// Declared async void so the login can be awaited on the UI thread; the later list request
        /// is synchronous. A failed login or any exception shows the connection error and closes
        /// the form without a result.
        /// </summary>
        private async void Form_Computi_In_Cloud_Computo_Load(System.Object sender, System.EventArgs e)
        {
            this.LblInfo.Text = "Collegamento a Computi in Cloud in corso...";
            // Forces the label to paint now, before the connection starts.
            this.LblInfo.Refresh();
            try
            {
                _Json = new Json_Codice(Indirizzo.Trim(), BIM.IO_BIM.Lingua_Listino);
                if (await _Json.Login(Form_Computi_In_Cloud_Login.i_Licenza, BIM.IO_BIM.Credenziali_TS_E_Mail, BIM.IO_BIM.Credenziali_TS_Pw) == false)
                {
                    System.Windows.Forms.MessageBox.Show(this, Form_Computi_In_Cloud_Login.Messaggio_Errore_Con, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    this.Close();
                    return;
                }
                // Only the first page, of up to 1000 projects of the current company, is requested
                // (see Richiesta).
                Progetti = _Json.GetList<DTO<ListaProgetti>>(Richiesta("ListaProgetti", BIM.IO_BIM.CurrentCompany)).Values["ListaProgetti"];
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, Form_Computi_In_Cloud_Login.Messaggio_Errore_Con + "\n\n" + ex.Message, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                this.Close();
                return;
            }
            this.LblInfo.Text = "";
            foreach (ListaProgetti Progetto in Progetti)
            {
                this.CmbProgetti.Items.Add(Progetto.ProjectId + " - " + Progetto.Description);
                // Preselecting the previously used project raises SelectedIndexChanged, which in
                // export mode already loads its estimates.
                if (Progetto.ProjectId == BIM.IO_BIM.Id_Progetto) this.CmbProgetti.SelectedIndex = this.CmbProgetti.Items.Count - 1;
            }
        }

        /// <summary>
        /// Builds a list request for one entity type under a parent key: first page, 1000 rows,
        /// ordered by Description.
        /// </summary>
        private BodyRequest Richiesta(string EntityType, string ParentKey)
        {
            return new BodyRequest()
            {
                EntityScope = new Entityscope() { EntityType = EntityType, ParentKey = ParentKey },
                Start = 0,
                PageLength = 1000,
                SortItems = new List<Sortitems>() { new Sortitems() { Property = "Description", Direction = 0 } }
            };
        }

        private void CmbProgetti_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // In export mode this disables confirmation until an estimate is picked from the new
            // list.
            this.BtnConferma.Enabled = GridElenco == null;
            if (GridElenco == null) return;
            // Preventivi del progetto scelto
            this.CmbPreventivi.Items.Clear();
            try
            {
                // Progetti[CmbProgetti.SelectedIndex] relies on the combo holding the projects in
                // list order.
                Preventivi = _Json.GetList<DTO<ListaPreventivi>>(Richiesta("ListaPreventivi", Progetti[CmbProgetti.SelectedIndex].ProjectId)).Values["ListaPreventivi"];
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, Form_Computi_In_Cloud_Login.Messaggio_Errore_Con + "\n\n" + ex.Message, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }
            foreach (ListaPreventivi Preventivo in Preventivi)
            {
                this.CmbPreventivi.Items.Add(Preventivo.EstimateId + " - " + Preventivo.Description);
                if (Preventivo.EstimateId == BIM.IO_BIM.Id_Preventivo) this.CmbPreventivi.SelectedIndex = this.CmbPreventivi.Items.Count - 1;
            }
        }

        private void CmbPreventivi_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Any selected estimate enables confirmation; an index of -1 disables it.
            this.BtnConferma.Enabled = this.CmbPreventivi.SelectedIndex > -1;
        }

        private void BtnConferma_Click(System.Object sender, System.EventArgs e)
        {
            ListaProgetti Progetto = Progetti[CmbProgetti.SelectedIndex];
            // Set before the try, so the project globals change even if a request below fails.
            BIM.IO_BIM.Id_Progetto = BIM.IO_BIM.Codice_Progetto = Progetto.ProjectId;
            BIM.IO_BIM.Descrizione_Progetto = Progetto.Description;
            try
            {
                if (GridElenco == null)
                {
                    // The grouping items of the chosen project are fetched and written straight to
                    // TmpWbs.Wbs.
                    Scrivi_Wbs(_Json.GetRaggruppatori<DTO<ListaRaggruppatori>>(new BodyRequestRaggruppatori() { EntityScopeRaggruppatori = new EntityscopeRaggruppatori() { EntityType = "ListaRaggruppatori", ParentKey = Progetto.ProjectId } }).Values["ListaRaggruppatori"]);
                }
                else
                {
                    ListaPreventivi Preventivo = Preventivi[CmbPreventivi.SelectedIndex];
                    BIM.IO_BIM.Id_Preventivo = BIM.IO_BIM.Codice_Preventivo = Preventivo.EstimateId;
                    BIM.IO_BIM.Descrizione_Preventivo = Preventivo.Description;
                    // Records the current company as CompanyId together with the chosen estimate.
                    BIM.IO_BIM.CompanyId = BIM.IO_BIM.CurrentCompany;
                    BIM.IO_BIM.ModelTypeId = this.CmbModello.SelectedIndex;

                    // Null: righe senza voce di listino, già segnalate
                    Estimation2Cpm Computo = Estimation2Cpm.GetFakeData_Progetto(GridElenco);
                    // Returns with the dialog still open, without saving preferences or setting a
                    // result.
                    if (Computo == null) return;

                    _Json.SendEstimate(Computo);
                    System.Windows.Forms.MessageBox.Show(this, "Il computo è stato inviato al preventivo '" + Preventivo.Description + "' del progetto '" + Progetto.Description + "'.", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, Form_Computi_In_Cloud_Login.Messaggio_Errore_Con + "\n\n" + ex.Message, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }
            // Reached only when the whole operation succeeded; preferences are saved after the ids
            // above were updated.
            KernelDichiarazioni.RRD.SalvaPreferenze();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Scrive i raggruppatori nel formato dell'archivio .wbs (come Form_Elenco_Wbs.Importa_WBS):
        /// CODICE = codice puntato, CUParent = codice del livello superiore.
        /// </summary>
        private void Scrivi_Wbs(List<ListaRaggruppatori> Raggruppatori)
        {
            // Replaces any earlier TmpWbs.Wbs in Prg_Path.
            System.IO.StreamWriter Sw = new System.IO.StreamWriter(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "TmpWbs.Wbs");
            Sw.WriteLine("<PweDGWBS>");
            for (int i = 0; i < Raggruppatori.Count; i++)
            {
                string Codice = Raggruppatori[i].GroupId.Trim();
                // IDs start at 2, so the first grouping item gets ID 2 and the second gets 3.
                Sw.WriteLine("\t<DGWBSItem ID=\"" + (i + 2).ToString() + "\">");
                Sw.WriteLine("\t\t<CU>" + Codice + "</CU>");
                // The parent is the code up to its last dot, e.g. "01.02.03" gives "01.02", and
                // "01" gives "", a top-level item.
                Sw.WriteLine("\t\t<CUParent>" + (Codice.LastIndexOf(".") > -1 ? Codice.Substring(0, Codice.LastIndexOf(".")) : "") + "</CUParent>");
                // Only the title has < and > replaced by entities.
                Sw.WriteLine("\t\t<TITOLO>" + Raggruppatori[i].Description.Trim().Replace("<", "&lt;").Replace(">", "&gt;") + "</TITOLO>");
                Sw.WriteLine("\t\t<CODICE>" + Codice + "</CODICE>");
                Sw.WriteLine("\t</DGWBSItem>");
            }
            Sw.WriteLine("</PweDGWBS>");
            Sw.Close();
            Sw.Dispose();
        }

        /// <summary>
        /// Both list combos are drop-down lists, so a selection can only be one of the listed
        /// items; BtnConferma starts disabled, and Annulla closes with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblProgetto = new System.Windows.Forms.Label();
            this.CmbProgetti = new System.Windows.Forms.ComboBox();
            this.LblPreventivo = new System.Windows.Forms.Label();
            this.CmbPreventivi = new System.Windows.Forms.ComboBox();
            this.LblModello = new System.Windows.Forms.Label();
            this.CmbModello = new System.Windows.Forms.ComboBox();
            this.LblInfo = new System.Windows.Forms.Label();
            this.BtnConferma = new System.Windows.Forms.Button();
            this.BtnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblProgetto
            // 
            this.LblProgetto.Location = new System.Drawing.Point(10, 18);
            this.LblProgetto.Name = "LblProgetto";
            this.LblProgetto.Size = new System.Drawing.Size(90, 20);
            this.LblProgetto.Text = "Progetto:";
            // 
            // CmbProgetti
            // 
            this.CmbProgetti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbProgetti.Location = new System.Drawing.Point(105, 15);
            this.CmbProgetti.Name = "CmbProgetti";
            this.CmbProgetti.Size = new System.Drawing.Size(480, 21);
            this.CmbProgetti.TabIndex = 0;
            this.CmbProgetti.SelectedIndexChanged += new System.EventHandler(this.CmbProgetti_SelectedIndexChanged);
            // 
            // LblPreventivo
            // 
            this.LblPreventivo.Location = new System.Drawing.Point(10, 53);
            this.LblPreventivo.Name = "LblPreventivo";
            this.LblPreventivo.Size = new System.Drawing.Size(90, 20);
            this.LblPreventivo.Text = "Preventivo:";
            // 
            // CmbPreventivi
            // 
            this.CmbPreventivi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPreventivi.Location = new System.Drawing.Point(105, 50);
            this.CmbPreventivi.Name = "CmbPreventivi";
            this.CmbPreventivi.Size = new System.Drawing.Size(480, 21);
            this.CmbPreventivi.TabIndex = 1;
            this.CmbPreventivi.SelectedIndexChanged += new System.EventHandler(this.CmbPreventivi_SelectedIndexChanged);
            // 
            // LblModello
            // 
            this.LblModello.Location = new System.Drawing.Point(10, 88);
            this.LblModello.Name = "LblModello";
            this.LblModello.Size = new System.Drawing.Size(90, 20);
            this.LblModello.Text = "Modello:";
            // 
            // CmbModello
            // 
            this.CmbModello.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbModello.Location = new System.Drawing.Point(105, 85);
            this.CmbModello.Name = "CmbModello";
            this.CmbModello.Size = new System.Drawing.Size(480, 21);
            this.CmbModello.TabIndex = 2;
            // 
            // LblInfo
            // 
            this.LblInfo.Location = new System.Drawing.Point(10, 125);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(380, 20);
            // 
            // BtnConferma
            // 
            this.BtnConferma.Enabled = false;
            this.BtnConferma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnConferma.Location = new System.Drawing.Point(400, 120);
            this.BtnConferma.Name = "BtnConferma";
            this.BtnConferma.Size = new System.Drawing.Size(100, 24);
            this.BtnConferma.TabIndex = 3;
            this.BtnConferma.Text = "Invia computo";
            this.BtnConferma.Click += new System.EventHandler(this.BtnConferma_Click);
            // 
            // BtnAnnulla
            // 
            this.BtnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnAnnulla.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAnnulla.Location = new System.Drawing.Point(505, 120);
            this.BtnAnnulla.Name = "BtnAnnulla";
            this.BtnAnnulla.Size = new System.Drawing.Size(80, 24);
            this.BtnAnnulla.TabIndex = 4;
            this.BtnAnnulla.Text = "Annulla";
            // 
            // Form_Computi_In_Cloud_Computo
            // 
            this.CancelButton = this.BtnAnnulla;
            this.ClientSize = new System.Drawing.Size(600, 156);
            this.Controls.Add(this.LblProgetto);
            this.Controls.Add(this.CmbProgetti);
            this.Controls.Add(this.LblPreventivo);
            this.Controls.Add(this.CmbPreventivi);
            this.Controls.Add(this.LblModello);
            this.Controls.Add(this.CmbModello);
            this.Controls.Add(this.LblInfo);
            this.Controls.Add(this.BtnConferma);
            this.Controls.Add(this.BtnAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Computi_In_Cloud_Computo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Computi in Cloud - Invio del computo";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Computi_In_Cloud_Computo_Load);
            this.ResumeLayout(false);
        }
    }
}
