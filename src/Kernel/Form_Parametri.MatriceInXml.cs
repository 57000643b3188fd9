/*
 * Turns the five filter-criteria entries in the shared table TblIc into a tagged text string in
 * XmlIC, clears that table back to defaults, and runs a test of the active conditions. The test
 * handler first calls Archivia_In_Matrice, then Matrice_To_Xml, so the string is built from
 * whatever TblIc holds after that call. The methods share no state of their own; all data lives in
 * static members of KernelDichiarazioni.Dichiarazioni_Globali. XmlIC matches TblIc only as of the
 * last Matrice_To_Xml call, since clearing the table does not rebuild the string.
 */
using System;
using System.Windows.Forms;

namespace Kernel
{
	public partial class Form_Parametri : Form
	{
		/// <summary>
		/// Rebuilds XmlIC from scratch by concatenation, one &lt;Gn&gt; group per table entry, each
		/// holding six criterion blocks C1 to C6 in a fixed order. Boolean fields are concatenated
		/// through their ToString, so they appear as True or False. Text fields are inserted as
		/// they are.
		/// </summary>
		private void Matrice_To_Xml()
		{
			// Clearing first means a second call replaces the earlier output instead of appending
			// to it.
			KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = "";
			// i runs from 1 to 5, so tag names are G1 to G5 while the table index is i - 1. For
			// example, i = 1 reads TblIc[0] and writes <G1>.
			for (int i = 1; i < 5 + 1; i++)
			{
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC =
					KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<G" + i + ">";
				// C1 is the min/max flag. It is followed by the parameter name in Np and the
				// bounds in VpMin and VpMax.
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<C1>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .ChkCriterioMinMax + "</C1>";
				// The tag Np is reused in all six blocks, and Vp in five of them. A reader of
				// XmlIC can only tell which criterion a value belongs to by its position after the
				// preceding Cn tag.
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Np>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Lbl_Nome_Parametro_Numerico + "</Np>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<VpMin>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Txt_Nome_Parametro_Numerico_Min + "</VpMin>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<VpMax>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Txt_Nome_Parametro_Numerico_Max + "</VpMax>";
				// The C2 block carries the alphanumeric flag, its name and value, then the two
				// radio flags Uguale and Diverso.
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<C2>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .ChkCriterioAlfaNumerico + "</C2>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Np>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Lbl_Nome_Parametro_Alfanumerico + "</Np>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Vp>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Txt_Nome_Parametro_Alfanumerico + "</Vp>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Uguale>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Rb_Nome_Parametro_Alfanumerico_Uguale + "</Uguale>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Diverso>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Rb_Nome_Parametro_Alfanumerico_Diverso + "</Diverso>";
				// C3 to C6 all share the same shape: the flag, then Np, then Vp.
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<C3>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .ChkCriterioMinore + "</C3>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Np>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Lbl_Nome_Parametro_Minore + "</Np>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Vp>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Txt_Nome_Parametro_Minore + "</Vp>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<C4>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .ChkCriterioMaggiore + "</C4>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Np>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Lbl_Nome_Parametro_Maggiore + "</Np>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Vp>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Txt_Nome_Parametro_Maggiore + "</Vp>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<C5>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .ChkCriterioContiene + "</C5>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Np>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Lbl_Nome_Parametro_Contiene + "</Np>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Vp>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Txt_Nome_Parametro_Contiene + "</Vp>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<C6>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .ChkCriterio_Non_Contiene + "</C6>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Np>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Lbl_Nome_Parametro_Non_Contiene + "</Np>";
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC = KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "<Vp>" +
				                                                  KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i - 1]
					                                                  .Txt_Nome_Parametro_Non_Contiene + "</Vp>";
				// Closes the group. Output for one entry starts like <G1><C1>False</C1><Np>…, and
				// the five groups sit side by side with no enclosing root tag.
				KernelDichiarazioni.Dichiarazioni_Globali.XmlIC =
					KernelDichiarazioni.Dichiarazioni_Globali.XmlIC + "</G" + i + ">";
			}
		}

		/// <summary>
		/// Resets all five entries in place. Flags become false and strings become empty, except
		/// that the Uguale radio flag becomes true. XmlIC is left untouched, so it must be rebuilt
		/// if it has to reflect the cleared table.
		/// </summary>
		private void Svuota_Matrice()
		{
			// Uses 0 to 4 directly, the same five entries Matrice_To_Xml reads as i - 1.
			for (int i = 0; i < 5; i++)
			{
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioMinMax = false;
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Numerico = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Numerico_Min = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Numerico_Max = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioAlfaNumerico = false;
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Alfanumerico = "";
				// Setting Uguale true and Diverso false leaves exactly one of the pair selected,
				// so equality is the default comparison.
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Rb_Nome_Parametro_Alfanumerico_Uguale = true;
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Rb_Nome_Parametro_Alfanumerico_Diverso = false;
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioMinore = false;
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Minore = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Minore = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioMaggiore = false;
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Maggiore = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Maggiore = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioContiene = false;
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Contiene = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Contiene = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterio_Non_Contiene = false;
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Non_Contiene = "";
				KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Non_Contiene = "";
			}
		}

		/// <summary>
		/// Stores the form state into the table, serializes it, then reports either that no
		/// condition is active or that all active conditions are correct.
		/// </summary>
		private void BtnTest_Click(object sender, EventArgs e)
		{
			// Cancel acts as a marker here. The success message at the end appears only if nothing
			// called between here and that check resets DialogResult to None.
			DialogResult = DialogResult.Cancel;
			// This must run before Matrice_To_Xml and the scan below, because both read TblIc
			// rather than the controls.
			Archivia_In_Matrice();
			Matrice_To_Xml();
			// Stays false only if all six criterion flags are false in all five entries.
			bool W_AtLeastOneCondition = false;
			// The scan stops at the first set flag. Example: if only TblIc[2].ChkCriterioMinore is
			// true, entries 0 and 1 fail all six checks and entry 2 breaks out at the third check.
			for (int i = 0; i < 5; i++)
			{
				// Only the six Chk flags count. Names, values and the Uguale/Diverso flags do not
				// make a condition active.
				if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioMinMax)
				{
					W_AtLeastOneCondition = true;
					break;
				}

				if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioAlfaNumerico)
				{
					W_AtLeastOneCondition = true;
					break;
				}

				if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioMinore)
				{
					W_AtLeastOneCondition = true;
					break;
				}

				if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioMaggiore)
				{
					W_AtLeastOneCondition = true;
					break;
				}

				if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioContiene)
				{
					W_AtLeastOneCondition = true;
					break;
				}

				if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterio_Non_Contiene)
				{
					W_AtLeastOneCondition = true;
					break;
				}
			}

			// With no active condition, the informational message is shown regardless of
			// DialogResult. The caption text comes from Str(100).
			if (!W_AtLeastOneCondition)
				MessageBox.Show(this, "Non esistono condizioni attive da verificare!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			else
				if (DialogResult != DialogResult.None)
					MessageBox.Show(this, "Tutte le condizioni attualmente attive sono corrette!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// Resetting to None before the handler returns means a form shown modally is not
			// closed by the Cancel value set at the start.
			DialogResult = DialogResult.None;
		}
	}
}
