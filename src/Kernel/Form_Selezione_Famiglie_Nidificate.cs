/*
 * A selection dialog lists entries in a read-only, single-select grid with four columns: category,
 * family, type and ID. The grid is public and nothing here fills it, so its rows come from outside
 * the form. The proceed button or a double-click ends the dialog with OK, and the exit button or
 * Escape ends it with Cancel. On load, the design-time texts are replaced with localized strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;


using System.Runtime.CompilerServices;

using System.Windows.Forms;



namespace Kernel
{
	public class Form_Selezione_Famiglie_Nidificate : Form
	{
		public Form_Selezione_Famiglie_Nidificate()
		{
			this.InitializeComponent();
		}

		
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private void Form_Selezione_Famiglie_Nidificate_Load(object sender, EventArgs e)
		{
			// If this returns false, Close is requested, but the rest of the handler still runs.
			if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true))
			{
				this.Close();
			}
			this.Text = Kernel_Lingua.cl.Str(4810);
			this.Lbl_Info_1.Text = Kernel_Lingua.cl.Str(4811);
			this.Lbl_Info_2.Text = Kernel_Lingua.cl.Str(4812);
			this.Lbl_Info_3.Text = Kernel_Lingua.cl.Str(4813);
			this.Btn_Termina_Ed_Esci.Text = Kernel_Lingua.cl.Str(4814);
			this.Btn_Prosegui_Ed_Esci.Text = Kernel_Lingua.cl.Str(4815);
			// Indexes 0–3 follow the AddRange order: Categoria, Famiglia, Tipo, ID.
			this.Lista_Elementi.Columns[0].HeaderText = Kernel_Lingua.cl.Str(4816);
			this.Lista_Elementi.Columns[1].HeaderText = Kernel_Lingua.cl.Str(4817);
			this.Lista_Elementi.Columns[2].HeaderText = Kernel_Lingua.cl.Str(4818);
			this.Lista_Elementi.Columns[3].HeaderText = Kernel_Lingua.cl.Str(4819);
		}

		private void Btn_Termina_Ed_Esci_Click(object sender, EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		private void Lista_Elementi_DoubleClick(object sender, EventArgs e)
		{
			// On a modal form, setting DialogResult closes it.
			this.DialogResult = DialogResult.OK;
		}

		
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(Form_Selezione_Famiglie_Nidificate));
			this.Btn_Prosegui_Ed_Esci = new Button();
			this.Lbl_Info_3 = new Label();
			this.Lbl_Info_2 = new Label();
			this.Btn_Termina_Ed_Esci = new Button();
			this.Lista_Elementi = new DataGridView();
			this.Categoria = new DataGridViewTextBoxColumn();
			this.Famiglia = new DataGridViewTextBoxColumn();
			this.Tipo = new DataGridViewTextBoxColumn();
			this.ID = new DataGridViewTextBoxColumn();
			this.Lbl_Info_1 = new Label();
			((ISupportInitialize)this.Lista_Elementi).BeginInit();
			this.SuspendLayout();
			this.Btn_Prosegui_Ed_Esci.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.Btn_Prosegui_Ed_Esci.DialogResult = DialogResult.OK;
			this.Btn_Prosegui_Ed_Esci.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Btn_Prosegui_Ed_Esci.ForeColor = Color.Black;
			this.Btn_Prosegui_Ed_Esci.Location = new Point(215, 273);
			this.Btn_Prosegui_Ed_Esci.Name = "Btn_Prosegui_Ed_Esci";
			this.Btn_Prosegui_Ed_Esci.Size = new Size(307, 30);
			this.Btn_Prosegui_Ed_Esci.TabIndex = 0;
			this.Btn_Prosegui_Ed_Esci.Text = "Prosegui nella gestione della famiglia selezionata";
			this.Lbl_Info_3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.Lbl_Info_3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Lbl_Info_3.Location = new Point(14, 51);
			this.Lbl_Info_3.Name = "Lbl_Info_3";
			this.Lbl_Info_3.Size = new Size(513, 23);
			this.Lbl_Info_3.TabIndex = 19;
			this.Lbl_Info_3.Text = "Selezionare la famiglia di cui si intende gestire le misurazioni";
			this.Lbl_Info_3.TextAlign = ContentAlignment.MiddleCenter;
			this.Lbl_Info_2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.Lbl_Info_2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Lbl_Info_2.Location = new Point(14, 28);
			this.Lbl_Info_2.Name = "Lbl_Info_2";
			this.Lbl_Info_2.Size = new Size(513, 23);
			this.Lbl_Info_2.TabIndex = 18;
			this.Lbl_Info_2.Text = "nell'entità selezionata (la prima della lista).";
			this.Lbl_Info_2.TextAlign = ContentAlignment.MiddleCenter;
			this.Btn_Termina_Ed_Esci.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.Btn_Termina_Ed_Esci.DialogResult = DialogResult.Cancel;
			this.Btn_Termina_Ed_Esci.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Btn_Termina_Ed_Esci.ForeColor = Color.Black;
			this.Btn_Termina_Ed_Esci.Location = new Point(15, 273);
			this.Btn_Termina_Ed_Esci.Name = "Btn_Termina_Ed_Esci";
			this.Btn_Termina_Ed_Esci.Size = new Size(155, 30);
			this.Btn_Termina_Ed_Esci.TabIndex = 2;
			this.Btn_Termina_Ed_Esci.Text = "Esci ed annulla";
			this.Btn_Termina_Ed_Esci.Click += this.Btn_Termina_Ed_Esci_Click;
			this.Lista_Elementi.AccessibleDescription = "Lista_Elementi";
			this.Lista_Elementi.AccessibleName = "Lista_Elementi";
			this.Lista_Elementi.AllowUserToAddRows = false;
			this.Lista_Elementi.AllowUserToDeleteRows = false;
			this.Lista_Elementi.AllowUserToResizeRows = false;
			var cellStyle = new DataGridViewCellStyle();
			cellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Lista_Elementi.AlternatingRowsDefaultCellStyle = cellStyle;
			this.Lista_Elementi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Lista_Elementi.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			var cellStyle2 = new DataGridViewCellStyle();
			cellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle2.BackColor = SystemColors.Control;
			cellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cellStyle2.ForeColor = SystemColors.WindowText;
			cellStyle2.SelectionBackColor = SystemColors.Highlight;
			cellStyle2.SelectionForeColor = SystemColors.HighlightText;
			cellStyle2.WrapMode = DataGridViewTriState.True;
			this.Lista_Elementi.ColumnHeadersDefaultCellStyle = cellStyle2;
			this.Lista_Elementi.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Lista_Elementi.Columns.AddRange(this.Categoria, this.Famiglia, this.Tipo, this.ID);
			var cellStyle3 = new DataGridViewCellStyle();
			cellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle3.BackColor = SystemColors.Window;
			cellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cellStyle3.ForeColor = SystemColors.ControlText;
			cellStyle3.SelectionBackColor = SystemColors.Highlight;
			cellStyle3.SelectionForeColor = SystemColors.HighlightText;
			cellStyle3.WrapMode = DataGridViewTriState.False;
			this.Lista_Elementi.DefaultCellStyle = cellStyle3;
			this.Lista_Elementi.Location = new Point(15, 79);
			this.Lista_Elementi.MultiSelect = false;
			this.Lista_Elementi.Name = "Lista_Elementi";
			this.Lista_Elementi.ReadOnly = true;
			this.Lista_Elementi.RowHeadersVisible = false;
			this.Lista_Elementi.ScrollBars = ScrollBars.Vertical;
			this.Lista_Elementi.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.Lista_Elementi.Size = new Size(507, 185);
			this.Lista_Elementi.TabIndex = 1;
			this.Lista_Elementi.DoubleClick += this.Lista_Elementi_DoubleClick;
			this.Categoria.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Categoria.HeaderText = "Categoria";
			this.Categoria.Name = "Categoria";
			this.Categoria.ReadOnly = true;
			this.Categoria.ToolTipText = "Categoria";
			this.Famiglia.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Famiglia.HeaderText = "Famiglia";
			this.Famiglia.Name = "Famiglia";
			this.Famiglia.ReadOnly = true;
			this.Famiglia.ToolTipText = "Nome della famiglia";
			this.Tipo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Tipo.HeaderText = "Tipo";
			this.Tipo.Name = "Tipo";
			this.Tipo.ReadOnly = true;
			this.ID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ID.HeaderText = "ID";
			this.ID.Name = "ID";
			this.ID.ReadOnly = true;
			this.Lbl_Info_1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.Lbl_Info_1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Lbl_Info_1.Location = new Point(14, 5);
			this.Lbl_Info_1.Name = "Lbl_Info_1";
			this.Lbl_Info_1.Size = new Size(513, 23);
			this.Lbl_Info_1.TabIndex = 17;
			this.Lbl_Info_1.Text = "In questo elenco sono riportate tutte le 'Famiglie nidificate' incluse";
			this.Lbl_Info_1.TextAlign = ContentAlignment.MiddleCenter;
			this.AcceptButton = this.Btn_Prosegui_Ed_Esci;
			this.AccessibleDescription = "Form_Selezione_Famiglie_Nidificate";
			this.AccessibleName = "Form_Selezione_Famiglie_Nidificate";
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.Btn_Termina_Ed_Esci;
			this.ClientSize = new Size(534, 311);
			this.Controls.Add(this.Btn_Prosegui_Ed_Esci);
			this.Controls.Add(this.Lbl_Info_3);
			this.Controls.Add(this.Lbl_Info_2);
			this.Controls.Add(this.Btn_Termina_Ed_Esci);
			this.Controls.Add(this.Lista_Elementi);
			this.Controls.Add(this.Lbl_Info_1);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MaximumSize = new Size(1000, 1000);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(550, 350);
			this.Name = "Form_Selezione_Famiglie_Nidificate";
			this.Text = "Entità avente famiglie nidificate";
			this.TopMost = true;
			this.Load += this.Form_Selezione_Famiglie_Nidificate_Load;
			((ISupportInitialize)this.Lista_Elementi).EndInit();
			this.ResumeLayout(false);
		}

		private IContainer components;

		internal Button Btn_Prosegui_Ed_Esci;

		private Label Lbl_Info_3;

		private Label Lbl_Info_2;

		internal Button Btn_Termina_Ed_Esci;

		public DataGridView Lista_Elementi;

		private DataGridViewTextBoxColumn Categoria;

		private DataGridViewTextBoxColumn Famiglia;

		private DataGridViewTextBoxColumn Tipo;

		private DataGridViewTextBoxColumn ID;

		private Label Lbl_Info_1;
	}
}
