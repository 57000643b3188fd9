/*
 * A dialog that lists elements in a grid with a tick column, lets the user tick rows, and turns
 * the ticked rows into the active Revit selection. The form adds no rows itself; rows arrive
 * through the public Lista_Elementi grid. Ticks change only through the click handler and the
 * select-all toggle, because the grid and its tick column are read-only. Highlighting reads the
 * tick at column 0 and the ID text at column 4, so the column order set in InitializeComponent
 * must stay fixed. The global MessaggioEvidenziaReport flag makes the highlight notice appear once
 * per session.
 */
using Autodesk.Revit.DB;
using Kernel_Lingua;
using KernelDichiarazioni;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static KernelDichiarazioni.Dichiarazioni_Globali;

namespace Kernel
{
    public class Form_Report : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        internal Button Btn_Termina_Ed_Esci;
        private Label Lbl_Info_1;
        private Label Lbl_Info_2;
        private Label Lbl_Info_3;
        public DataGridView Lista_Elementi;
        internal Button Btn_Prosegui_Ed_Esci;
        private DataGridViewCheckBoxColumn Ev;
        private DataGridViewTextBoxColumn Tipo_Elemento;
        private DataGridViewTextBoxColumn Famiglia;
        private DataGridViewTextBoxColumn Tipo;
        private DataGridViewTextBoxColumn ID;
        internal Button Btn_Evidenzia;
        internal Button SelTutto;
        private Button Btn_CopiaNegliAppunti;

        /// <summary>
        /// InitializeComponent must run first, since the controls are null until it creates them.
        /// SelTutto keeps its designer text because SelTutto_Click compares against that literal,
        /// so localizing it here would break the toggle.
        /// </summary>
        public Form_Report()
        {
            this.InitializeComponent();

            this.Text = cl.Str(3600);

            this.Lbl_Info_1.Text = cl.Str(3601);
            this.Lbl_Info_2.Text = cl.Str(3602);
            this.Lbl_Info_3.Text = cl.Str(3603);

            this.Tipo_Elemento.HeaderText = cl.Str(3604);
            this.Tipo_Elemento.ToolTipText = cl.Str(3605);
            this.Famiglia.HeaderText = cl.Str(3606);
            this.Famiglia.ToolTipText = cl.Str(3607);
            this.Tipo.HeaderText = cl.Str(3608);
            this.Tipo.ToolTipText = cl.Str(3609);
            this.ID.HeaderText = cl.Str(3610);
            this.ID.ToolTipText = cl.Str(3611);

            this.Btn_Termina_Ed_Esci.Text = cl.Str(3612);
            this.Btn_Prosegui_Ed_Esci.Text = cl.Str(3613);
        }

        /// <summary>
        /// Wired to Btn_Termina_Ed_Esci, which also carries DialogResult.Cancel, so a modal caller
        /// still sees Cancel after the form closes and is disposed.
        /// </summary>
        private void BtnAnnulla_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// If GestisciIcona returns false, the form closes during Load and never shows.
        /// </summary>
        private void Form_Report_Load(object sender, EventArgs e)
        {
            if (!Dichiarazioni_Globali.GestisciIcona(this, true))
            {
                this.Close();
            }
        }

        /// <summary>
        /// The button caption holds the toggle state: with 3 rows and caption "Seleziona tutto",
        /// rows 0 to 2 become true and the caption flips to "Rimuovi tutto". The next click clears
        /// all of them and restores the caption. An empty grid leaves the caption unchanged.
        /// </summary>
        private void SelTutto_Click(object sender, EventArgs e)
        {
            int i = 0;
            int max = this.Lista_Elementi.RowCount;
            if (max > 0)
            {
                if (this.SelTutto.Text == "Seleziona tutto")
                {
                    while (i < max)
                    {
                        this.Lista_Elementi[0, i].Value = true;
                        i += 1;
                    }
                    this.SelTutto.Text = "Rimuovi tutto";
                }
                else
                {
                    while (i < max)
                    {
                        this.Lista_Elementi[0, i].Value = false;
                        i += 1;
                    }
                    this.SelTutto.Text = "Seleziona tutto";
                }
            }
        }

        /// <summary>
        /// The tick is flipped here because the read-only grid would not toggle it on its own. The
        /// row comes from the first selected cell rather than from e, which with FullRowSelect is
        /// the clicked row. If nothing is selected, the exception is swallowed, r stays -1 and
        /// nothing changes.
        /// </summary>
        private void Lista_Elementi_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(this.Lista_Elementi.RowCount > 0)
            {
                int r = -1;
                try
                {
                    r = this.Lista_Elementi.SelectedCells[0].RowIndex;
                }
                catch
                {
                }

                if (r > -1)
                {
                    // The value is compared as text, so only a boolean true gives "True".
                    if(this.Lista_Elementi[0, r].Value.ToString() == "True")
                    {
                        this.Lista_Elementi[0, r].Value = false;
                    }
                    else
                    {
                        this.Lista_Elementi[0, r].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checks that the grid has rows and at least one tick, clears the Revit selection, then
        /// collects IDs from the ticked rows, shows them and selects them.
        /// </summary>
        private void Btn_Evidenzia_Click(object sender, EventArgs e)
        {
            int i = 0;
            int max = this.Lista_Elementi.RowCount;
            string el = "";
            bool SelEl = false;

            if (max == 0)
            {
                MessageBox.Show(this, "Nella lista non esistono istanze da selezionare ed evidenziare!", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            while (i < max)
            {
                if (this.Lista_Elementi[0, i].Value.ToString() == "True")
                {
                    SelEl = true;
                    // Setting i to max stops the scan at the first tick; the following increment
                    // only pushes i past max.
                    i = max;
                }
                i += 1;
            }

            if (!SelEl)
            {
                MessageBox.Show(this, "Nella lista non esistono istanze selezionate da evidenziare!", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ElementId DefaultCategoryId = ElementId.InvalidElementId;
            List<ElementId> TrasparenteId = new List<ElementId> { DefaultCategoryId };
            ICollection<ElementId> selectableObjects = new List<ElementId>();
            // Selecting a list that holds only InvalidElementId replaces any earlier selection
            // before the new one is built.
            RRD.Revit.UIDoc.Selection.SetElementIds(TrasparenteId);

            try
            {
                i = 0;
                while (i < max)
                {
                    el = "";
                    if (this.Lista_Elementi[0, i].Value.ToString() == "True")
                    {
                        el = this.Lista_Elementi[4, i].Value.ToString();
                        // Enum.TryParse accepts plain integer text, so an ID of 352817 parses to
                        // enum value 352817 even without a named member. new ElementId(bip) then
                        // carries that number. Empty or non-numeric, non-name text is skipped
                        // without a message.
                        if ((el != "") && Enum.TryParse(el.ToString(), out BuiltInParameter bip))
                        {
                            ElementId selectableObjectId = new ElementId(bip);
                            selectableObjects.Add(selectableObjectId);
                            selectableObjectId = null;
                        }
                    }
                    i++;
                }

                if (selectableObjects.Count > 0)
                {
                    // The dialog stops being topmost and, when not modal, hides, and pending
                    // messages are pumped, so the model view can come forward before the elements
                    // are shown and selected.
                    this.TopMost = false;
                    if (!this.Modal) this.Hide();
                    Application.DoEvents();

                    RRD.Revit.UIDoc.ShowElements(selectableObjects);
                    RRD.Revit.UIDoc.Selection.SetElementIds(selectableObjects);

                    // The flag lives in Dichiarazioni_Globali, so once it is set, later highlights
                    // from any instance skip the count notice.
                    if (!MessaggioEvidenziaReport)
                    {
                        MessaggioEvidenziaReport = true;
                        if(selectableObjects.Count > 1)
                        {
                            MessageBox.Show(this, "Sono state selezionate ed evidenziate " + selectableObjects.Count.ToString () + " entità (Istanze).\n\nAttenzione!\n\nAlcune di esse potrebbero non essere visualizzate e visibili nella vista corrente!\n\nQuesto messaggio in questa sessione non sarà più visualizzato.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(this, "E' stata selezionata ed evidenziata una sola entità.\n\nAttenzione!\n\nEssa potrebbe non essere visualizzata e visibile nella vista corrente!\n\nQuesto messaggio in questa sessione non sarà più visualizzato.", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    // The form is restored on top only after the Revit view has been updated and
                    // the notice shown.
                    this.TopMost = true;
                    this.Show();
                    this.Refresh();
                    Application.DoEvents();
                }
                else
                {
                    // Reached when rows were ticked but none yielded a parsable ID.
                    MessageBox.Show(this, "Nel progetto attivo non è stato possibile selezionare alcuna entità tra quelle evidenziate!", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                selectableObjects.Clear();
                selectableObjects = null;

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Si è verificato un errore durante la selezione delle entità evidenziate!\n\nDettaglio dell'errore:\n\n" + ex.Message.ToString(), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The clipboard is cleared first, so a failure leaves it empty rather than holding stale
        /// data. The whole grid is selected to build the copied content, then focus returns to the
        /// grid.
        /// </summary>
        private void Btn_CopiaNegliAppunti_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            try
            {
                this.Lista_Elementi.SelectAll();
                Clipboard.SetDataObject(this.Lista_Elementi.GetClipboardContent());
                this.Lista_Elementi.Select();
                this.Lista_Elementi.Refresh();
                MessageBox.Show(cl.Str(4211), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(cl.Str(4210) + ex.Message.ToString(), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// components stays null unless the designer adds container-owned components; the null
        /// check covers that case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The columns are added as Ev, Tipo_Elemento, Famiglia, Tipo, ID, giving indexes 0 to 4
        /// that the handlers rely on. AcceptButton and CancelButton map Enter to Prosegui (OK) and
        /// Esc to Termina (Cancel). The designer texts set here are overwritten by the constructor
        /// for the labels, headers and the two exit buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report));
            this.Btn_Termina_Ed_Esci = new Button();
            this.Lista_Elementi = new DataGridView();
            this.Ev = new DataGridViewCheckBoxColumn();
            this.Tipo_Elemento = new DataGridViewTextBoxColumn();
            this.Famiglia = new DataGridViewTextBoxColumn();
            this.Tipo = new DataGridViewTextBoxColumn();
            this.ID = new DataGridViewTextBoxColumn();
            this.Lbl_Info_1 = new Label();
            this.Lbl_Info_2 = new Label();
            this.Lbl_Info_3 = new Label();
            this.Btn_Prosegui_Ed_Esci = new Button();
            this.Btn_Evidenzia = new Button();
            this.SelTutto = new Button();
            this.Btn_CopiaNegliAppunti = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.Lista_Elementi)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Termina_Ed_Esci
            // 
            this.Btn_Termina_Ed_Esci.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.Btn_Termina_Ed_Esci.DialogResult = DialogResult.Cancel;
            this.Btn_Termina_Ed_Esci.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Termina_Ed_Esci.ForeColor = System.Drawing.Color.Black;
            this.Btn_Termina_Ed_Esci.Location = new System.Drawing.Point(12, 422);
            this.Btn_Termina_Ed_Esci.Name = "Btn_Termina_Ed_Esci";
            this.Btn_Termina_Ed_Esci.Size = new System.Drawing.Size(106, 30);
            this.Btn_Termina_Ed_Esci.TabIndex = 2;
            this.Btn_Termina_Ed_Esci.Text = "&Termina ed esci";
            this.Btn_Termina_Ed_Esci.Click += this.BtnAnnulla_Click;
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
            this.Lista_Elementi.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.Lista_Elementi.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.Lista_Elementi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Lista_Elementi.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Lista_Elementi.Columns.AddRange(new DataGridViewColumn[] { this.Ev, this.Tipo_Elemento
                        , this.Famiglia, this.Tipo, this.ID });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.Lista_Elementi.DefaultCellStyle = dataGridViewCellStyle3;
            this.Lista_Elementi.Location = new System.Drawing.Point(12, 81);
            this.Lista_Elementi.Name = "Lista_Elementi";
            this.Lista_Elementi.ReadOnly = true;
            this.Lista_Elementi.RowHeadersVisible = false;
            this.Lista_Elementi.ScrollBars = ScrollBars.Vertical;
            this.Lista_Elementi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Lista_Elementi.Size = new System.Drawing.Size(510, 332);
            this.Lista_Elementi.TabIndex = 1;
            this.Lista_Elementi.CellClick += this.Lista_Elementi_CellClick;
            // 
            // Ev
            // 
            this.Ev.FillWeight = 25.38071F;
            this.Ev.HeaderText = "Ev";
            this.Ev.MinimumWidth = 10;
            this.Ev.Name = "Ev";
            this.Ev.ReadOnly = true;
            this.Ev.Resizable = DataGridViewTriState.False;
            // 
            // Tipo_Elemento
            // 
            this.Tipo_Elemento.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Tipo_Elemento.FillWeight = 118.6548F;
            this.Tipo_Elemento.HeaderText = "Tipo elemento";
            this.Tipo_Elemento.Name = "Tipo_Elemento";
            this.Tipo_Elemento.ReadOnly = true;
            this.Tipo_Elemento.ToolTipText = "Tipo di elemento (MEP o Istanza)";
            // 
            // Famiglia
            // 
            this.Famiglia.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Famiglia.FillWeight = 118.6548F;
            this.Famiglia.HeaderText = "Famiglia";
            this.Famiglia.Name = "Famiglia";
            this.Famiglia.ReadOnly = true;
            this.Famiglia.ToolTipText = "Nome della famiglia";
            // 
            // Tipo
            // 
            this.Tipo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Tipo.FillWeight = 118.6548F;
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            // 
            // ID
            // 
            this.ID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ID.FillWeight = 118.6548F;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // Lbl_Info_1
            // 
            this.Lbl_Info_1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.Lbl_Info_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Info_1.Location = new System.Drawing.Point(11, 7);
            this.Lbl_Info_1.Name = "Lbl_Info_1";
            this.Lbl_Info_1.Size = new System.Drawing.Size(513, 23);
            this.Lbl_Info_1.TabIndex = 10;
            this.Lbl_Info_1.Text = "In questo elenco sono riportati tutti gli elmenti (MEP o singole istanze)";
            this.Lbl_Info_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Info_2
            // 
            this.Lbl_Info_2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.Lbl_Info_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Info_2.Location = new System.Drawing.Point(11, 30);
            this.Lbl_Info_2.Name = "Lbl_Info_2";
            this.Lbl_Info_2.Size = new System.Drawing.Size(513, 23);
            this.Lbl_Info_2.TabIndex = 12;
            this.Lbl_Info_2.Text = "escluse dal computo generato perchè riferite a misurazioni aventi ";
            this.Lbl_Info_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_Info_3
            // 
            this.Lbl_Info_3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.Lbl_Info_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Info_3.Location = new System.Drawing.Point(11, 53);
            this.Lbl_Info_3.Name = "Lbl_Info_3";
            this.Lbl_Info_3.Size = new System.Drawing.Size(513, 23);
            this.Lbl_Info_3.TabIndex = 13;
            this.Lbl_Info_3.Text = "dimensioni con confronti non convalidati tra le entità selezionate.";
            this.Lbl_Info_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Btn_Prosegui_Ed_Esci
            // 
            this.Btn_Prosegui_Ed_Esci.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.Btn_Prosegui_Ed_Esci.DialogResult = DialogResult.OK;
            this.Btn_Prosegui_Ed_Esci.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Prosegui_Ed_Esci.ForeColor = System.Drawing.Color.Black;
            this.Btn_Prosegui_Ed_Esci.Location = new System.Drawing.Point(388, 422);
            this.Btn_Prosegui_Ed_Esci.Name = "Btn_Prosegui_Ed_Esci";
            this.Btn_Prosegui_Ed_Esci.Size = new System.Drawing.Size(134, 30);
            this.Btn_Prosegui_Ed_Esci.TabIndex = 0;
            this.Btn_Prosegui_Ed_Esci.Text = "&Prosegui comunque";
            // 
            // Btn_Evidenzia
            // 
            this.Btn_Evidenzia.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.Btn_Evidenzia.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Evidenzia.ForeColor = System.Drawing.Color.Black;
            this.Btn_Evidenzia.Location = new System.Drawing.Point(315, 422);
            this.Btn_Evidenzia.Name = "Btn_Evidenzia";
            this.Btn_Evidenzia.Size = new System.Drawing.Size(67, 30);
            this.Btn_Evidenzia.TabIndex = 5;
            this.Btn_Evidenzia.Text = "Evidenzia";
            this.Btn_Evidenzia.Click += this.Btn_Evidenzia_Click;
            // 
            // SelTutto
            // 
            this.SelTutto.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.SelTutto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelTutto.ForeColor = System.Drawing.Color.Black;
            this.SelTutto.Location = new System.Drawing.Point(205, 422);
            this.SelTutto.Name = "SelTutto";
            this.SelTutto.Size = new System.Drawing.Size(104, 30);
            this.SelTutto.TabIndex = 4;
            this.SelTutto.Text = "Seleziona tutto";
            this.SelTutto.Click += this.SelTutto_Click;
            // 
            // Btn_CopiaNegliAppunti
            // 
            this.Btn_CopiaNegliAppunti.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.Btn_CopiaNegliAppunti.Location = new System.Drawing.Point(123, 422);
            this.Btn_CopiaNegliAppunti.Margin = new Padding(2, 2, 2, 2);
            this.Btn_CopiaNegliAppunti.Name = "Btn_CopiaNegliAppunti";
            this.Btn_CopiaNegliAppunti.Size = new System.Drawing.Size(77, 30);
            this.Btn_CopiaNegliAppunti.TabIndex = 3;
            this.Btn_CopiaNegliAppunti.Text = "Copia";
            this.Btn_CopiaNegliAppunti.Click += this.Btn_CopiaNegliAppunti_Click;
            // 
            // Form_Report
            // 
            this.AcceptButton = this.Btn_Prosegui_Ed_Esci;
            this.AccessibleDescription = "Form_Report";
            this.AccessibleName = "Form_Report";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Btn_Termina_Ed_Esci;
            this.ClientSize = new System.Drawing.Size(534, 461);
            this.Controls.Add(this.Btn_CopiaNegliAppunti);
            this.Controls.Add(this.SelTutto);
            this.Controls.Add(this.Btn_Evidenzia);
            this.Controls.Add(this.Btn_Prosegui_Ed_Esci);
            this.Controls.Add(this.Lbl_Info_3);
            this.Controls.Add(this.Lbl_Info_2);
            this.Controls.Add(this.Btn_Termina_Ed_Esci);
            this.Controls.Add(this.Lista_Elementi);
            this.Controls.Add(this.Lbl_Info_1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 1000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 500);
            this.Name = "Form_Report";
            this.Text = "Report elementi MEP esclusi";
            this.TopMost = true;
            this.Load += this.Form_Report_Load;
            ((System.ComponentModel.ISupportInitialize)(this.Lista_Elementi)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
