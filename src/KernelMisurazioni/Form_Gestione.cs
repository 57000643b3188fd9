/*
 * Dialog that collects one text entry and confirms or cancels it, warning when the entry is blank;
 * on load it closes itself whenever the shared icon setup returns false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace KernelMisurazioni
{
	public partial class Form_Gestione : Form
	{
		private IContainer components;
		private Label LblVoce;
		private TextBox TxtVoce;
		private Button BtnOK;
		private ToolTip toolTip1;
		private Button BtnChiudi;
		public Form_Gestione()
		{
			InitializeComponent();
		}
		private void BtnOK_Click(object sender, EventArgs e)
		{
			// Trim makes whitespace-only input count as empty, so "   " also shows the warning.
			if (TxtVoce.Text.Trim() == "")
			{
				MessageBox.Show(this, Kernel_Lingua.cl.Str(382), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		private void Form_Gestione_Load(object sender, EventArgs e)
		{
			if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true))
			{
				Close();
			}
		}
	}
}
