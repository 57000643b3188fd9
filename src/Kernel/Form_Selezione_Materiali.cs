/*
 * Shows the active Revit document's materials in a read-only grid of category, name and id, so the
 * user can pick one. The dialog returns OK from the proceed button, from Enter, or from a
 * double-click on a cell, and returns Cancel from the exit button or Esc. Load translates all
 * captions and restores the sort column, sort direction and last row from
 * KernelDichiarazioni.Dichiarazioni_Globali. FormClosing writes those values back, so they carry
 * over to the next opening. Load adds no rows itself. The grid keeps the rows it already has until
 * a checkbox change calls Aggiorna_Elenco, which rebuilds it from the document.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;

namespace Kernel
{
    public class Form_Selezione_Materiali : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label Lbl_Info_1;
        private System.Windows.Forms.Label Lbl_Info_2;
        private System.Windows.Forms.Label Lbl_Info_3;
        public System.Windows.Forms.DataGridView Lista_Elementi;
        internal System.Windows.Forms.Button Btn_Prosegui_Ed_Esci;
        internal System.Windows.Forms.Button Btn_Termina_Ed_Esci;
        private System.Windows.Forms.Label Lbl_Info_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.CheckBox ChkSoloAssegnatiInRevit;
        private System.Windows.Forms.Label LblTotali;
        private System.Windows.Forms.CheckBox ChkSistema;
        private System.Windows.Forms.CheckBox ChkDefault;
        private System.Windows.Forms.CheckBox ChkFasi;

        public static KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public Form_Selezione_Materiali()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form_Selezione_Materiali_Load(object sender, System.EventArgs e)
        {
            this.Text = Kernel_Lingua.cl.Str(5092);
            Lbl_Info_1.Text = Kernel_Lingua.cl.Str(5093);
            Lbl_Info_2.Text = Kernel_Lingua.cl.Str(5094);
            Lbl_Info_3.Text = Kernel_Lingua.cl.Str(5095);
            Lbl_Info_4.Text = Kernel_Lingua.cl.Str(5096);
            Btn_Termina_Ed_Esci.Text = Kernel_Lingua.cl.Str(5097);
            Btn_Prosegui_Ed_Esci.Text = Kernel_Lingua.cl.Str(5098);

            Lista_Elementi.Columns[0].HeaderText = Kernel_Lingua.cl.Str(5099);
            Lista_Elementi.Columns[1].HeaderText = Kernel_Lingua.cl.Str(5100);
            Lista_Elementi.Columns[2].HeaderText = Kernel_Lingua.cl.Str(5101);

            // Riordinamento in base all'ultima pagina elaborata
            try
            {
                // Colonna_Ordinata may be a column of an earlier instance of this form, so only
                // its Index is used to find the matching column here. Sorting runs before the row
                // is selected because the stored row index was taken in sorted order.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Colonna_Ordinata != null)
                {
                    if (KernelDichiarazioni.Dichiarazioni_Globali.Criterio_Ordinamento == System.Windows.Forms.SortOrder.Ascending)
                    {
                        Lista_Elementi.Sort(Lista_Elementi.Columns[KernelDichiarazioni.Dichiarazioni_Globali.Colonna_Ordinata.Index], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else if (KernelDichiarazioni.Dichiarazioni_Globali.Criterio_Ordinamento == System.Windows.Forms.SortOrder.Descending)
                    {
                        Lista_Elementi.Sort(Lista_Elementi.Columns[KernelDichiarazioni.Dichiarazioni_Globali.Colonna_Ordinata.Index], System.ComponentModel.ListSortDirection.Descending);
                    }
                }
                // A value of -1 means no row is stored. If the stored index is past the current
                // row count, the indexer throws and the empty catch leaves nothing selected.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Riga_Ultimo_Materiale_Selezionato > -1)
                {
                    Lista_Elementi.Rows[KernelDichiarazioni.Dichiarazioni_Globali.Riga_Ultimo_Materiale_Selezionato].Selected = true;
                    Lista_Elementi.FirstDisplayedScrollingRowIndex = KernelDichiarazioni.Dichiarazioni_Globali.Riga_Ultimo_Materiale_Selezionato;
                }
            }
            catch
            {

            }

            ChkSoloAssegnatiInRevit.Text = Kernel_Lingua.cl.Str(5102);
            ChkSistema.Text = Kernel_Lingua.cl.Str(5103);
            ChkDefault.Text = Kernel_Lingua.cl.Str(5104);
            ChkFasi.Text = Kernel_Lingua.cl.Str(5105);

            // When GestisciIcona returns false, the form is closed.
            if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true)) { this.Close(); }
            // NTT counts every material in the document, before any filter. The label then shows
            // rows shown against that total, for example 12 of 40.
            int NTT = new FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc).OfClass(typeof(Material)).GetElementCount();
            LblTotali.Text = Kernel_Lingua.cl.Str(5106) + Lista_Elementi.Rows.Count.ToString() + Kernel_Lingua.cl.Str(5107) + NTT.ToString();
        }

        /// <summary>
        /// Esc also reaches this button, since it is the CancelButton and carries
        /// DialogResult.Cancel.
        /// </summary>
        private void Btn_Termina_Ed_Esci_Click(object sender, System.EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void Lista_Elementi_DoubleClick(object sender, System.EventArgs e)
        {
            // DoubleClick gives no position, so the mouse position is converted to grid
            // coordinates and hit-tested. Double-clicks on a header (RowIndex -1) or on empty
            // space are ignored.
            System.Drawing.Point p = Lista_Elementi.PointToClient(System.Windows.Forms.Control.MousePosition);
            System.Windows.Forms.DataGridView.HitTestInfo hit = Lista_Elementi.HitTest(p.X, p.Y);
            if (hit.Type != System.Windows.Forms.DataGridViewHitTestType.Cell || hit.RowIndex < 0) { return; }
            // Setting DialogResult on a modal form closes it with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Form_Selezione_Materiali_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Memorizza in globale la posizione dell'ultima pagina in elenco elaborata
            try
            {
                // The index saved is the row's position in the current sorted view, which is what
                // Load expects when it sorts first.
                if (Lista_Elementi.CurrentRow != null)
                {
                    KernelDichiarazioni.Dichiarazioni_Globali.Riga_Ultimo_Materiale_Selezionato = Lista_Elementi.CurrentRow.Index;
                }
                // On an unsorted grid the previous sort values are left in place.
                if (Lista_Elementi.SortedColumn != null)
                {
                    KernelDichiarazioni.Dichiarazioni_Globali.Colonna_Ordinata = Lista_Elementi.SortedColumn;
                    KernelDichiarazioni.Dichiarazioni_Globali.Criterio_Ordinamento = Lista_Elementi.SortOrder;
                }
            }
            catch { }
        }

        private void ChkSoloAssegnati_CheckedChanged(object sender, System.EventArgs e)
        {
            Aggiorna_Elenco();
        }

        private void ChkSistema_CheckedChanged(object sender, EventArgs e)
        {
            Aggiorna_Elenco();
        }

        private void ChkDefault_CheckedChanged(object sender, EventArgs e)
        {
            Aggiorna_Elenco();
        }

        private void ChkFasi_CheckedChanged(object sender, EventArgs e)
        {
            Aggiorna_Elenco();
        }

        /// <summary>
        /// Every material is included unless a check excludes it, and no check re-includes it. For
        /// example, with ChkDefault unchecked, "Default Wall" becomes "DEFAULT WALL", which
        /// contains "DEFAULT", so it is skipped whatever the other checks say.
        /// </summary>
        private void Aggiorna_Elenco ()
        {
            // SVUOTO LA SELEZIONE
            ICollection<ElementId> FIS = new List<ElementId>();
            // An empty id collection clears the user's current selection in Revit.
            KernelDichiarazioni.RRD.Revit.UIDoc.Selection.SetElementIds(FIS);

            // CATTURO GLI ELEMENTI INTERESSATI DALLA CONFIGURAZIONE 
            FilteredElementCollector collector = new FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc).OfClass(typeof(Material));
            int NTT = collector.GetElementCount();
            // The grid is emptied before the refill, so earlier rows do not survive the rebuild.
            Lista_Elementi.Rows.Clear();
            foreach (Material Elem in collector)
            {
                // Category and name are trimmed only for the tests. The grid stores the untrimmed
                // Elem.Name.
                string CatMat = Elem.MaterialCategory.Trim();
                string eName = Elem.Name.Trim();
                bool Aggiungi = true;

                // CONTROLLO MATERIALI DEFAULT
                if (ChkDefault.Checked == false && eName.ToUpper().Contains("DEFAULT"))
                {
                    Aggiungi = false;
                }

                // CONTROLLO MATERIALI DI FASE 
                if (ChkFasi.Checked == false && eName.ToUpper().Contains("FASE-"))
                {
                    Aggiungi = false;
                }

                // CONTROLLO MATERIALI DI SISTEMA
                if (ChkSistema.Checked == false)
                {
                    // Both the Italian and the English category words are tested, because category
                    // text can be in either language.
                    if (CatMat.ToUpper().Contains("SISTEMA"))
                    {
                        Aggiungi = false;
                    }
                    if (CatMat.ToUpper().Contains("SYSTEM"))
                    {
                        Aggiungi = false;
                    }
                }


                // This box starts checked, set in the designer before its handler is attached, so
                // that initial value does not trigger a rebuild.
                if (ChkSoloAssegnatiInRevit.Checked == true)
                {
                    // CONTROLLO MATERIALI ASSEGNATI - ITALIANO
                    if (CatMat.ToUpper().Contains("NON ASSEGNATO"))
                    {
                        Aggiungi = false;
                    }

                    // CONTROLLO MATERIALI ASSEGNATI - INGLESE
                    if (CatMat.ToUpper().Contains("UNASSIGNED"))
                    {
                        Aggiungi = false;
                    }
                }

                if (Aggiungi == true)
                {
                    Lista_Elementi.Rows.Add(new object[] { CatMat, Elem.Name, Elem.Id.ToString() });
                }
            }
            // The label reads Str(5106), the shown row count, Str(5107), then the document total.
            LblTotali.Text = Kernel_Lingua.cl.Str(5106) + Lista_Elementi.Rows.Count.ToString() + Kernel_Lingua.cl.Str(5107) + NTT.ToString();
        }

        /// <summary>
        /// The designer already gives this button DialogResult.OK. Enter triggers it as the
        /// AcceptButton.
        /// </summary>
        private void Btn_Prosegui_Ed_Esci_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Designer layout: single full-row selection in a read-only grid, Enter and Esc mapped to
        /// the two buttons, and the form kept TopMost. The Italian texts set here are replaced in
        /// Load by Kernel_Lingua strings.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Selezione_Materiali));
            this.Lbl_Info_1 = new System.Windows.Forms.Label();
            this.Lbl_Info_2 = new System.Windows.Forms.Label();
            this.Lbl_Info_3 = new System.Windows.Forms.Label();
            this.Lista_Elementi = new System.Windows.Forms.DataGridView();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_Prosegui_Ed_Esci = new System.Windows.Forms.Button();
            this.Btn_Termina_Ed_Esci = new System.Windows.Forms.Button();
            this.Lbl_Info_4 = new System.Windows.Forms.Label();
            this.ChkSoloAssegnatiInRevit = new System.Windows.Forms.CheckBox();
            this.LblTotali = new System.Windows.Forms.Label();
            this.ChkSistema = new System.Windows.Forms.CheckBox();
            this.ChkDefault = new System.Windows.Forms.CheckBox();
            this.ChkFasi = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Lista_Elementi)).BeginInit();
            this.SuspendLayout();
            // 
            // Lbl_Info_1
            // 
            this.Lbl_Info_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_Info_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Info_1.Location = new System.Drawing.Point(14, 5);
            this.Lbl_Info_1.Name = "Lbl_Info_1";
            this.Lbl_Info_1.Size = new System.Drawing.Size(772, 23);
            this.Lbl_Info_1.TabIndex = 18;
            this.Lbl_Info_1.Text = "In questo elenco sono riportati tutti i materiali presenti nel progetto";
            this.Lbl_Info_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Info_2
            // 
            this.Lbl_Info_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_Info_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Info_2.Location = new System.Drawing.Point(14, 28);
            this.Lbl_Info_2.Name = "Lbl_Info_2";
            this.Lbl_Info_2.Size = new System.Drawing.Size(772, 23);
            this.Lbl_Info_2.TabIndex = 19;
            this.Lbl_Info_2.Text = "Selezionare il titolo della colonna in tabella per modificarne l\'ordinamento";
            this.Lbl_Info_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Info_3
            // 
            this.Lbl_Info_3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_Info_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Info_3.Location = new System.Drawing.Point(14, 51);
            this.Lbl_Info_3.Name = "Lbl_Info_3";
            this.Lbl_Info_3.Size = new System.Drawing.Size(772, 23);
            this.Lbl_Info_3.TabIndex = 20;
            this.Lbl_Info_3.Text = "Selezionare il materiale che si intende gestire e configurare a livello globale";
            this.Lbl_Info_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lista_Elementi
            // 
            this.Lista_Elementi.AccessibleDescription = "Lista_Elementi";
            this.Lista_Elementi.AccessibleName = "Lista_Elementi";
            this.Lista_Elementi.AllowUserToAddRows = false;
            this.Lista_Elementi.AllowUserToDeleteRows = false;
            this.Lista_Elementi.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lista_Elementi.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Lista_Elementi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lista_Elementi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Lista_Elementi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Lista_Elementi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Lista_Elementi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tipo,
            this.Nome,
            this.ID});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Lista_Elementi.DefaultCellStyle = dataGridViewCellStyle3;
            this.Lista_Elementi.Location = new System.Drawing.Point(15, 79);
            this.Lista_Elementi.MultiSelect = false;
            this.Lista_Elementi.Name = "Lista_Elementi";
            this.Lista_Elementi.ReadOnly = true;
            this.Lista_Elementi.RowHeadersVisible = false;
            this.Lista_Elementi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Lista_Elementi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Lista_Elementi.Size = new System.Drawing.Size(766, 336);
            this.Lista_Elementi.TabIndex = 21;
            this.Lista_Elementi.DoubleClick += new System.EventHandler(this.Lista_Elementi_DoubleClick);
            // 
            // Tipo
            // 
            this.Tipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Tipo.FillWeight = 89.0863F;
            this.Tipo.HeaderText = "Tipo materiale";
            this.Tipo.MinimumWidth = 120;
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            this.Tipo.ToolTipText = "Tipo materiale";
            this.Tipo.Width = 120;
            // 
            // Nome
            // 
            this.Nome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nome.FillWeight = 89.0863F;
            this.Nome.HeaderText = "Nome materiale";
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            this.Nome.ToolTipText = "Nome materiale";
            // 
            // ID
            // 
            this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ID.FillWeight = 121.8274F;
            this.ID.HeaderText = "ID mat";
            this.ID.MinimumWidth = 80;
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.ToolTipText = "ID materiale";
            this.ID.Width = 80;
            // 
            // Btn_Prosegui_Ed_Esci
            // 
            this.Btn_Prosegui_Ed_Esci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Prosegui_Ed_Esci.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_Prosegui_Ed_Esci.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Prosegui_Ed_Esci.ForeColor = System.Drawing.Color.Black;
            this.Btn_Prosegui_Ed_Esci.Location = new System.Drawing.Point(510, 473);
            this.Btn_Prosegui_Ed_Esci.Name = "Btn_Prosegui_Ed_Esci";
            this.Btn_Prosegui_Ed_Esci.Size = new System.Drawing.Size(273, 30);
            this.Btn_Prosegui_Ed_Esci.TabIndex = 22;
            this.Btn_Prosegui_Ed_Esci.Text = "Prosegui nella gestione del materiale selezionato";
            this.Btn_Prosegui_Ed_Esci.Click += new System.EventHandler(this.Btn_Prosegui_Ed_Esci_Click);
            // 
            // Btn_Termina_Ed_Esci
            // 
            this.Btn_Termina_Ed_Esci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Termina_Ed_Esci.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Termina_Ed_Esci.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Termina_Ed_Esci.ForeColor = System.Drawing.Color.Black;
            this.Btn_Termina_Ed_Esci.Location = new System.Drawing.Point(15, 473);
            this.Btn_Termina_Ed_Esci.Name = "Btn_Termina_Ed_Esci";
            this.Btn_Termina_Ed_Esci.Size = new System.Drawing.Size(139, 30);
            this.Btn_Termina_Ed_Esci.TabIndex = 23;
            this.Btn_Termina_Ed_Esci.Text = "Esci ed annulla";
            this.Btn_Termina_Ed_Esci.Click += new System.EventHandler(this.Btn_Termina_Ed_Esci_Click);
            // 
            // Lbl_Info_4
            // 
            this.Lbl_Info_4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_Info_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Info_4.Location = new System.Drawing.Point(14, 419);
            this.Lbl_Info_4.Name = "Lbl_Info_4";
            this.Lbl_Info_4.Size = new System.Drawing.Size(772, 25);
            this.Lbl_Info_4.TabIndex = 24;
            this.Lbl_Info_4.Text = "NOTA: La configurazione del materiale sarà \"Globale\" e coinvolegerà tutto il model" +
    "lo BIM";
            this.Lbl_Info_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChkSoloAssegnatiInRevit
            // 
            this.ChkSoloAssegnatiInRevit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkSoloAssegnatiInRevit.AutoSize = true;
            this.ChkSoloAssegnatiInRevit.Checked = true;
            this.ChkSoloAssegnatiInRevit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkSoloAssegnatiInRevit.Location = new System.Drawing.Point(20, 449);
            this.ChkSoloAssegnatiInRevit.Name = "ChkSoloAssegnatiInRevit";
            this.ChkSoloAssegnatiInRevit.Size = new System.Drawing.Size(134, 17);
            this.ChkSoloAssegnatiInRevit.TabIndex = 25;
            this.ChkSoloAssegnatiInRevit.Text = "Solo assegnati in Revit";
            this.ChkSoloAssegnatiInRevit.UseVisualStyleBackColor = true;
            this.ChkSoloAssegnatiInRevit.CheckedChanged += new System.EventHandler(this.ChkSoloAssegnati_CheckedChanged);
            // 
            // LblTotali
            // 
            this.LblTotali.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblTotali.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotali.Location = new System.Drawing.Point(157, 476);
            this.LblTotali.Name = "LblTotali";
            this.LblTotali.Size = new System.Drawing.Size(347, 21);
            this.LblTotali.TabIndex = 26;
            this.LblTotali.Text = "Totali";
            this.LblTotali.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChkSistema
            // 
            this.ChkSistema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkSistema.AutoSize = true;
            this.ChkSistema.Location = new System.Drawing.Point(206, 449);
            this.ChkSistema.Name = "ChkSistema";
            this.ChkSistema.Size = new System.Drawing.Size(147, 17);
            this.ChkSistema.TabIndex = 27;
            this.ChkSistema.Text = "Includi materiali di sistema";
            this.ChkSistema.UseVisualStyleBackColor = true;
            this.ChkSistema.CheckedChanged += new System.EventHandler(this.ChkSistema_CheckedChanged);
            // 
            // ChkDefault
            // 
            this.ChkDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkDefault.AutoSize = true;
            this.ChkDefault.Location = new System.Drawing.Point(405, 449);
            this.ChkDefault.Name = "ChkDefault";
            this.ChkDefault.Size = new System.Drawing.Size(146, 17);
            this.ChkDefault.TabIndex = 28;
            this.ChkDefault.Text = "Includi materiali di Default";
            this.ChkDefault.UseVisualStyleBackColor = true;
            this.ChkDefault.CheckedChanged += new System.EventHandler(this.ChkDefault_CheckedChanged);
            // 
            // ChkFasi
            // 
            this.ChkFasi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkFasi.AutoSize = true;
            this.ChkFasi.Location = new System.Drawing.Point(603, 449);
            this.ChkFasi.Name = "ChkFasi";
            this.ChkFasi.Size = new System.Drawing.Size(120, 17);
            this.ChkFasi.TabIndex = 29;
            this.ChkFasi.Text = "Includi materiali Fasi";
            this.ChkFasi.UseVisualStyleBackColor = true;
            this.ChkFasi.CheckedChanged += new System.EventHandler(this.ChkFasi_CheckedChanged);
            // 
            // Form_Selezione_Materiali
            // 
            this.AccessibleDescription = "Form_Selezione_Materiali";
            this.AccessibleName = "Form_Selezione_Materiali";
            this.AcceptButton = this.Btn_Prosegui_Ed_Esci;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Termina_Ed_Esci;
            this.ClientSize = new System.Drawing.Size(793, 511);
            this.Controls.Add(this.ChkFasi);
            this.Controls.Add(this.ChkDefault);
            this.Controls.Add(this.ChkSistema);
            this.Controls.Add(this.LblTotali);
            this.Controls.Add(this.ChkSoloAssegnatiInRevit);
            this.Controls.Add(this.Lbl_Info_4);
            this.Controls.Add(this.Btn_Prosegui_Ed_Esci);
            this.Controls.Add(this.Btn_Termina_Ed_Esci);
            this.Controls.Add(this.Lista_Elementi);
            this.Controls.Add(this.Lbl_Info_3);
            this.Controls.Add(this.Lbl_Info_2);
            this.Controls.Add(this.Lbl_Info_1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1900, 1200);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(809, 550);
            this.Name = "Form_Selezione_Materiali";
            this.Text = "Selezionare il materiale da configurare a livello globale nell\'intero progetto";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Selezione_Materiali_FormClosing);
            this.Load += new System.EventHandler(this.Form_Selezione_Materiali_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Lista_Elementi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


    }

}
