/*
 * Code for the measurement form that handles the preview label, the MagiCAD selection check, the
 * variables context menu and the preview of a computed quantity. Right-click and label-click
 * handlers reset the shared menu state (Tipo_Variabile, Intestazione_Menu, TipoMenu) and let
 * MenuVarStrip_Popup build the menu. MenuVarStrip_Click then either inserts a parameter token into
 * the focused text box, loads a saved measurement row from the archive dialog into the form
 * controls, or passes the item text to SetEditRigoText. The preview methods turn on the global
 * test flag, run a single test measurement and show the resulting quantity and amounts in a
 * message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using KernelDichiarazioni;
using Form = System.Windows.Forms.Form;
using Point = System.Drawing.Point;

namespace KernelMisurazioni;

public partial class Form_Misurazioni_Dcl : Form
{
	/// <summary>
	/// Keeps the preview label visible only while its text equals localized string 2088. Any other
	/// text hides it, and the preview methods below run only under that same condition.
	/// </summary>
	private void LblAnteprima_TextChanged(object sender, EventArgs e)
	{
		if (LblAnteprima.Text == Kernel_Lingua.cl.Str(2088))
		{
			LblAnteprima.Visible = true;
		}
		else
		{
			LblAnteprima.Visible = false;
		}
	}

	private void BtnMagiCAD_Click(object sender, EventArgs e)
	{
		Selezione_MagiCAD();
	}

	/// <summary>
	/// Looks at the first selected element only, because the outer loop always breaks after one
	/// pass. It searches that element's parameters for a name starting with "MC "
	/// (case-insensitive). A name must be longer than three characters, so a parameter named
	/// exactly "MC " does not match. If no such parameter is found, the user must confirm, and No
	/// is the default button. If the user declines, the method returns and leaves the global flag
	/// unchanged.
	/// </summary>
	private void Selezione_MagiCAD()
	{
		bool flag = false;
		foreach (ElementId elementId in RRD.Revit.UIDoc.Selection.GetElementIds())
		{
			ParameterSet parameters = RRD.Revit.UIDoc.Document.GetElement(elementId).Parameters;
			// An element with no parameters stops the scan, and flag stays false, so the user is
			// asked to confirm.
			if (parameters.IsEmpty)
			{
				break;
			}
			ParameterSetIterator parameterSetIterator = parameters.ForwardIterator();
			while (parameterSetIterator.MoveNext())
			{
				string name = ((Parameter)parameterSetIterator.Current).Definition.Name;
				if (name != "" && name.Length > 3 && name.Substring(0, 3).ToUpper() == "MC ")
				{
					flag = true;
					break;
				}
			}
			break;
		}
		if (!flag && MessageBox.Show(this, "Attenzione!\n\nL'entità attualmente selezionata apparentemente non sembra essere una famiglia o entità MEP MagiCAD valida!\n\nConfermate la scelta di voler proseguire e configurare comunque i criteri di computazione all'entità attualmente selezionata'?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
		{
			return;
		}
		Dichiarazioni_Globali.MisurazioneMagiCAD = false;
	}

	/// <summary>
	/// Takes the first selected item of the context menu and hides the menu before acting. If no
	/// item is selected or its text is empty, it does nothing. Otherwise it dispatches on the
	/// localized item text: 1154 inserts a parameter token, 1159 loads an archived row, and any
	/// other text goes to SetEditRigoText.
	/// </summary>
	private void MenuVarStrip_Click(object sender, EventArgs e)
	{
		ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
		int num = 0;
		int num2 = -1;
		string text = "";
		while (num < contextMenuStrip.Items.Count)
		{
			if (contextMenuStrip.Items[num].Selected)
			{
				num2 = num;
				text = contextMenuStrip.Items[num].Text;
				break;
			}
			num++;
		}
		contextMenuStrip.Visible = false;
		if (num2 == -1 || text == "")
		{
			return;
		}
		if (text == Kernel_Lingua.cl.Str(1154))
		{
			// Records which of the five editable text boxes has focus. If none does, the insertion
			// is skipped.
			bool flag = false;
			TextBox textBox = null;
			if (TxDescrizione.Focused)
			{
				textBox = TxDescrizione;
				flag = true;
			}
			if (TxParUg.Focused)
			{
				textBox = TxParUg;
				flag = true;
			}
			if (TxLunghezza.Focused)
			{
				textBox = TxLunghezza;
				flag = true;
			}
			if (TxLarghezza.Focused)
			{
				textBox = TxLarghezza;
				flag = true;
			}
			if (TxHPeso.Focused)
			{
				textBox = TxHPeso;
				flag = true;
			}
			if (!flag || TxIntestazione.Focused)
			{
				return;
			}
			bool iNuovaFormula = false;
			string text2 = TxNomeFrm.Text.Trim();
			// A formula name counts as a "new formula" only if all of these hold: it is longer
			// than the Confronto_Ep_Strati prefix, it starts with that prefix (case-insensitive)
			// and it contains "(Global)". Only the resulting iNuovaFormula flag changes how
			// LeggiParametri is called.
			if (text2 != "" && text2.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && text2.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper() && text2.Contains("(Global)"))
			{
				text2 = Dichiarazioni_Globali.Pulisci_Formula(text2);
				iNuovaFormula = true;
			}
			string text3 = RRD_Revit.LeggiParametri(false, Range_Valori_Selezionati, false, false, false, false, false, false, iNuovaFormula, TxNomeFrm.Text.Trim());
			if (text3.Trim() != "")
			{
				// The value read from the selection is appended between "$$" markers. For example,
				// a box holding "2*" and a result "Area" becomes "2*$$Area$$". An empty or blank
				// result leaves the box unchanged.
				textBox.Text = textBox.Text + "$$" + text3 + "$$";
			}
			if (textBox.Text.Length > 0)
			{
				try
				{
					// Moves the caret to the end so that further typing follows the inserted
					// token. Any exception from this is ignored.
					textBox.SelectionStart = textBox.Text.Length;
				}
				catch
				{
				}
			}
		}
		else if (text == Kernel_Lingua.cl.Str(1159))
		{
			Dichiarazioni_Globali.Prg_Path = RRD.SetPrgPath();
			string text4 = "";
			string text5 = "";
			// The archive file comes from the workset file name when the workset values load, and
			// otherwise from the Revit document path plus ".rvt". The whole path is then
			// lowercased and ".rvt" or ".dwg" is replaced with ".rrf". For example,
			// "C:\Prj\Edificio.RVT" becomes "c:\prj\edificio.rrf".
			if (Dichiarazioni_Globali.Workset_LeggiValori("H"))
			{
				text5 = Dichiarazioni_Globali.Workset_NomeFileRrf;
			}
			else
			{
				text5 = RRD.Revit.FilePath + RRD.Revit.FileName + ".rvt";
			}
			text4 = text5;
			text4 = text4.ToLower().Replace(".rvt", ".rrf");
			text4 = text4.ToLower().Replace(".dwg", ".rrf");
			ArchivioMisure.Form_ArchivioMisure form_ArchivioMisure = new ArchivioMisure.Form_ArchivioMisure();
			// The dialog exchanges data through static fields. RigoSelezionato is cleared before
			// the dialog opens, so a row left from an earlier use cannot be applied if the user
			// picks nothing.
			ArchivioMisure.Form_ArchivioMisure.RigoSelezionato = "";
			ArchivioMisure.Form_ArchivioMisure.CategoriaCorrente = CmbTipoEntita.Text.Trim();
			ArchivioMisure.Form_ArchivioMisure.FileRRFCorrente = text4;
			if (form_ArchivioMisure.ShowDialog() != DialogResult.OK || !(ArchivioMisure.Form_ArchivioMisure.RigoSelezionato != ""))
			{
				return;
			}
			try
			{
				string text6 = "";
				string text7 = "";
				string rigoSelezionato = ArchivioMisure.Form_ArchivioMisure.RigoSelezionato;
				// Each field is cut out of the row text between its opening and closing tags, and
				// the added constant equals the opening tag's length. For example, in
				// "<WBS>A.1</WBS>" the start is 0+5 and the length is 8-0-5=3, giving "A.1". A
				// missing closing tag makes IndexOf return -1, so Substring throws and the catch
				// below reports it. Fields already copied keep their new values.
				if (rigoSelezionato.IndexOf("<Descrizione>") > -1)
				{
					TxDescrizione.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Descrizione>") + 13, rigoSelezionato.IndexOf("</Descrizione>") - rigoSelezionato.IndexOf("<Descrizione>") - 13).Trim();
				}
				if (rigoSelezionato.IndexOf("<Parti_Uguali>") > -1)
				{
					TxParUg.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Parti_Uguali>") + 14, rigoSelezionato.IndexOf("</Parti_Uguali>") - rigoSelezionato.IndexOf("<Parti_Uguali>") - 14).Trim();
				}
				if (rigoSelezionato.IndexOf("<Lunghezza>") > -1)
				{
					TxLunghezza.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Lunghezza>") + 11, rigoSelezionato.IndexOf("</Lunghezza>") - rigoSelezionato.IndexOf("<Lunghezza>") - 11).Trim();
				}
				if (rigoSelezionato.IndexOf("<Condizioni>") > -1)
				{
					TxCondizioni.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Condizioni>") + 12, rigoSelezionato.IndexOf("</Condizioni>") - rigoSelezionato.IndexOf("<Condizioni>") - 12).Trim();
				}
				if (rigoSelezionato.IndexOf("<Larghezza>") > -1)
				{
					TxLarghezza.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Larghezza>") + 11, rigoSelezionato.IndexOf("</Larghezza>") - rigoSelezionato.IndexOf("<Larghezza>") - 11).Trim();
				}
				if (rigoSelezionato.IndexOf("<HPeso>") > -1)
				{
					TxHPeso.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<HPeso>") + 7, rigoSelezionato.IndexOf("</HPeso>") - rigoSelezionato.IndexOf("<HPeso>") - 7).Trim();
				}
				if (rigoSelezionato.IndexOf("<WBS>") > -1)
				{
					txWBS.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<WBS>") + 5, rigoSelezionato.IndexOf("</WBS>") - rigoSelezionato.IndexOf("<WBS>") - 5).Trim();
				}
				if (rigoSelezionato.IndexOf("<Note>") > -1)
				{
					TxNoteFrm.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Note>") + 6, rigoSelezionato.IndexOf("</Note>") - rigoSelezionato.IndexOf("<Note>") - 6).Trim();
				}
				// This also writes TxCondizioni, so when a row has both tags, the <Vincoli> value
				// replaces the <Condizioni> value.
				if (rigoSelezionato.IndexOf("<Vincoli>") > -1)
				{
					TxCondizioni.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Vincoli>") + 9, rigoSelezionato.IndexOf("</Vincoli>") - rigoSelezionato.IndexOf("<Vincoli>") - 9).Trim();
				}
				if (rigoSelezionato.IndexOf("<Super_Categorie>") > -1)
				{
					text6 = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Super_Categorie>") + 17, rigoSelezionato.IndexOf("</Super_Categorie>") - rigoSelezionato.IndexOf("<Super_Categorie>") - 17).Trim();
					// The value is added to the combo items when it is missing, so the Text
					// assignment shows it even if the list was not built with it.
					if (!CmbSuperCategorie.Items.Contains(text6))
					{
						CmbSuperCategorie.Items.Add(text6);
					}
					CmbSuperCategorie.Text = text6;
				}
				if (rigoSelezionato.IndexOf("<Categorie>") > -1)
				{
					text6 = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Categorie>") + 11, rigoSelezionato.IndexOf("</Categorie>") - rigoSelezionato.IndexOf("<Categorie>") - 11).Trim();
					if (!CmbCategorie.Items.Contains(text6))
					{
						CmbCategorie.Items.Add(text6);
					}
					CmbCategorie.Text = text6;
				}
				if (rigoSelezionato.IndexOf("<Sub_Categorie>") > -1)
				{
					text6 = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Sub_Categorie>") + 15, rigoSelezionato.IndexOf("</Sub_Categorie>") - rigoSelezionato.IndexOf("<Sub_Categorie>") - 15).Trim();
					if (!CmbSubCategorie.Items.Contains(text6))
					{
						CmbSubCategorie.Items.Add(text6);
					}
					CmbSubCategorie.Text = text6;
				}
				if (rigoSelezionato.IndexOf("<Fase>") > -1)
				{
					text6 = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Fase>") + 6, rigoSelezionato.IndexOf("</Fase>") - rigoSelezionato.IndexOf("<Fase>") - 6).Trim();
					// Only "c" in any case selects the construction button. Any other value,
					// including empty, selects demolition.
					if (text6.ToLower() == "c")
					{
						rbCostruzioni.Checked = true;
					}
					else
					{
						rbDemolizioni.Checked = true;
					}
				}
				if (rigoSelezionato.IndexOf("<Segno>") > -1)
				{
					text6 = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<Segno>") + 7, rigoSelezionato.IndexOf("</Segno>") - rigoSelezionato.IndexOf("<Segno>") - 7).Trim();
					// Only an exact "+" selects localized string 1759, and every other sign text
					// selects 1760. The <TipoLavoro> check below behaves in the same way, where
					// only "c" selects rbCorpo.
					if (text6 == "+")
					{
						CmbSegno.Text = Kernel_Lingua.cl.Str(1759);
					}
					else
					{
						CmbSegno.Text = Kernel_Lingua.cl.Str(1760);
					}
				}
				if (rigoSelezionato.IndexOf("<TipoRigo>") > -1)
				{
					text6 = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<TipoRigo>") + 10, rigoSelezionato.IndexOf("</TipoRigo>") - rigoSelezionato.IndexOf("<TipoRigo>") - 10).Trim();
					if (text6.ToUpper() == "M")
					{
						CmbMultirigo.Text = Kernel_Lingua.cl.Str(1761);
					}
					else
					{
						CmbMultirigo.Text = Kernel_Lingua.cl.Str(1762);
					}
				}
				if (rigoSelezionato.IndexOf("<MEP>") > -1)
				{
					// The MEP list is cleared first, so a row with an empty <MEP> tag, or one
					// rejected by Verifica_Test_Mep, leaves no earlier MEP measures behind.
					Elenco_Misure_Mep_Selezionate = "";
					text6 = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<MEP>") + 5, rigoSelezionato.IndexOf("</MEP>") - rigoSelezionato.IndexOf("<MEP>") - 5).Trim();
					if (text6 != "")
					{
						if (Verifica_Test_Mep())
						{
							// The sizes are wrapped in start and end markers, with a "|" on each
							// side. For example, "100|200" becomes "$$I_MEP$|100|200|$$F_MEP$".
							Elenco_Misure_Mep_Selezionate = "$$I_MEP$|" + text6 + "|$$F_MEP$";
						}
						else
						{
							MessageBox.Show(this, Kernel_Lingua.cl.Str(1160), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					if (Elenco_Misure_Mep_Selezionate != "")
					{
						int num3 = 0;
						for (int i = 0; i < Elenco_Misure_Mep_Selezionate.Length; i++)
						{
							if (Elenco_Misure_Mep_Selezionate.Substring(i, 1) == "|")
							{
								num3++;
							}
						}
						// The wrapping adds two pipes, so the label shows the pipe count minus
						// one. In the example above there are 3 pipes, so the label shows "MEP
						// (2)". For the tooltip, the markers are removed, the leading "|" is
						// dropped and each "|" becomes " mm" plus a newline, giving "100 mm", "200
						// mm".
						if (num3 > 0)
						{
							toolTip1.InitialDelay = 50;
							toolTip1.AutoPopDelay = 50000;
							text7 = Elenco_Misure_Mep_Selezionate.Replace("$$I_MEP$", "");
							text7 = text7.Replace("$$F_MEP$", "");
							text7 = text7.Trim();
							text7 = text7.Substring(1);
							text7 = text7.Replace("|", " mm" + Environment.NewLine);
							toolTip1.SetToolTip(Lbl_MEP, text7);
							Lbl_MEP.Text = "MEP (" + (num3 - 1) + ")";
						}
						else
						{
							toolTip1.InitialDelay = 50;
							toolTip1.AutoPopDelay = 50000;
							Lbl_MEP.Text = "MEP (1)";
							if (Elenco_Misure_Mep_Selezionate.IndexOf("$$I_MEP$") > -1)
							{
								// Substring(8) skips the eight-character "$$I_MEP$" start marker,
								// and the text is then cut at the end marker.
								text7 = Elenco_Misure_Mep_Selezionate.Substring(8);
								text7 = text7.Substring(0, text7.IndexOf("$$F_MEP$"));
								text7 += " mm";
								toolTip1.SetToolTip(Lbl_MEP, text7);
							}
							else
							{
								toolTip1.SetToolTip(Lbl_MEP, Kernel_Lingua.cl.Str(1768));
							}
						}
					}
					else
					{
						// With no MEP measures, the label goes back to plain "MEP" and shows the
						// default tooltip text 1768.
						Lbl_MEP.Text = "MEP";
						toolTip1.SetToolTip(Lbl_MEP, Kernel_Lingua.cl.Str(1768));
					}
				}
				if (rigoSelezionato.IndexOf("<PrimoRigo>") > -1)
				{
					TxIntestazione.Text = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<PrimoRigo>") + 11, rigoSelezionato.IndexOf("</PrimoRigo>") - rigoSelezionato.IndexOf("<PrimoRigo>") - 11).Trim();
				}
				if (rigoSelezionato.IndexOf("<TipoLavoro>") > -1)
				{
					text6 = rigoSelezionato.Substring(rigoSelezionato.IndexOf("<TipoLavoro>") + 12, rigoSelezionato.IndexOf("</TipoLavoro>") - rigoSelezionato.IndexOf("<TipoLavoro>") - 12).Trim();
					if (text6.ToLower() == "c")
					{
						rbCorpo.Checked = true;
					}
					else
					{
						rbMisura.Checked = true;
					}
				}
			}
			catch (Exception ex)
			{
				// One handler covers every parsing failure of the archived row, including missing
				// closing tags and an exception raised in Verifica_Test_Mep.
				MessageBox.Show(this, "Error 1848 - Detail:\n\n" + ex.Message, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		else
		{
			SetEditRigoText(text);
		}
	}

	/// <summary>
	/// Resets the menu state to the standard menu, lets MenuVarStrip_Popup fill the items, and then
	/// opens the menu 6 pixels right and below the label's top-left corner.
	/// </summary>
	private void lblVariabili_Click(object sender, EventArgs e)
	{
		Point point = new Point(6, 6);
		Tipo_Variabile = "";
		Intestazione_Menu = "";
		TipoMenu = "Standard";
		MenuVarStrip_Popup(sender, e);
		MenuVarStrip.Show(lblVariabili, point);
	}

	/// <summary>
	/// A right click prepares the standard variables menu for this box by resetting the shared menu
	/// state before MenuVarStrip_Popup runs. The other text-box MouseDown handlers below do the
	/// same for their own boxes.
	/// </summary>
	private void TxParUg_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			Tipo_Variabile = "";
			Intestazione_Menu = "";
			TipoMenu = "Standard";
			MenuVarStrip_Popup(sender, e);
		}
	}

	private void TxLunghezza_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			Tipo_Variabile = "";
			Intestazione_Menu = "";
			TipoMenu = "Standard";
			MenuVarStrip_Popup(sender, e);
		}
	}

	private void TxLarghezza_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			Tipo_Variabile = "";
			Intestazione_Menu = "";
			TipoMenu = "Standard";
			MenuVarStrip_Popup(sender, e);
		}
	}

	private void TxHPeso_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			Tipo_Variabile = "";
			Intestazione_Menu = "";
			TipoMenu = "Standard";
			MenuVarStrip_Popup(sender, e);
		}
	}

	private void TxNoteFrm_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			Tipo_Variabile = "";
			Intestazione_Menu = "";
			TipoMenu = "Standard";
			MenuVarStrip_Popup(sender, e);
		}
	}

	private void TxDescrizione_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			Tipo_Variabile = "";
			Intestazione_Menu = "";
			TipoMenu = "Standard";
			MenuVarStrip_Popup(sender, e);
		}
	}

	private void TxIntestazione_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			Tipo_Variabile = "";
			Intestazione_Menu = "";
			TipoMenu = "Standard";
			MenuVarStrip_Popup(sender, e);
		}
	}

	/// <summary>
	/// Runs only while the preview label holds localized string 2088. TestSingolaMisurazione is
	/// called with the global test flag set, and the flag and formula-name content are reset
	/// afterwards. The test leaves its quantity in Valore_Simulazione_Computo, and zero or a
	/// negative value shows nothing.
	/// </summary>
	private void Gestione_Anteprima()
	{
		if (!(LblAnteprima.Text == Kernel_Lingua.cl.Str(2088)))
		{
			return;
		}
		Dichiarazioni_Globali.TestMisurazioneUtente = true;
		TestSingolaMisurazione();
		Dichiarazioni_Globali.TestMisurazioneUtente = false;
		Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula = "";
		if (!(Dichiarazioni_Globali.Valore_Simulazione_Computo > 0.0))
		{
			return;
		}
		double valore_Simulazione_Computo = Dichiarazioni_Globali.Valore_Simulazione_Computo;
		double num = Convert.ToDouble(TxPrezzo.Text);
		double num2 = valore_Simulazione_Computo * num;
		string text = Dichiarazioni_Globali.Tronca(valore_Simulazione_Computo, Dichiarazioni_Globali.NDecExp).ToString();
		string text2 = Dichiarazioni_Globali.Tronca(num, Dichiarazioni_Globali.NDecExp).ToString();
		string text3 = Dichiarazioni_Globali.Tronca(num2, Dichiarazioni_Globali.NDecExp).ToString();
		// When more than one element is selected, the message names the Id of the first selected
		// element, taken from the first pass of the loop, as the one the values refer to.
		if (RRD.Revit.UIDoc.Selection.GetElementIds().Count > 1)
		{
			string text4 = "";
			foreach (ElementId elementId in RRD.Revit.UIDoc.Selection.GetElementIds())
			{
				text4 = RRD.Revit.UIDoc.Document.GetElement(elementId).Id.ToString();
				break;
			}
			if (text4 != "")
			{
				MessageBox.Show(this, "La verifica dei criteri attualmente configurati restituisce i seguenti valori indicativi:\n\n • Quantità elaborata:\t" + text + "\n • Importo unitario:\t" + text2 + " €uro\n • Importo complessivo:\t" + text3 + " €uro\n\nConfigurazione convalidata!\n\nNota:\n\nQuesti valori sono riferiti ESCLUSIVAMENTE all'entità nella selezione attiva avente Id univoco: " + text4 + "!", "Anteprima e verifica indicativa dei criteri configurati.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show(this, "La verifica dei criteri attualmente configurati restituisce i seguenti valori indicativi:\n\n • Quantità elaborata:\t" + text + "\n • Importo unitario:\t" + text2 + " €uro\n • Importo complessivo:\t" + text3 + " €uro\n\nConfigurazione convalidata!\n\nNota:\n\nQuesti valori sono riferiti ESCLUSIVAMENTE all'entità attualmente selezionata e in editazione!", "Anteprima e verifica indicativa dei criteri configurati.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		else
		{
			MessageBox.Show(this, "La verifica dei criteri attualmente configurati restituisce i seguenti valori indicativi:\n\n • Quantità elaborata:\t" + text + "\n • Importo unitario:\t" + text2 + " €uro\n • Importo complessivo:\t" + text3 + " €uro\n\nConfigurazione convalidata!\n\nNota:\n\nQuesti valori sono riferiti ESCLUSIVAMENTE all'entità attualmente selezionata e in editazione!", "Anteprima e verifica indicativa dei criteri configurati.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// Same preview flow as Gestione_Anteprima, but it runs TestSingolaMisurazione_Desktop and does
	/// not inspect the Revit selection. It always shows the message for the entity currently being
	/// edited.
	/// </summary>
	private void Gestione_Anteprima_Desktop()
	{
		if (!(LblAnteprima.Text == Kernel_Lingua.cl.Str(2088)))
		{
			return;
		}
		Dichiarazioni_Globali.TestMisurazioneUtente = true;
		TestSingolaMisurazione_Desktop();
		Dichiarazioni_Globali.TestMisurazioneUtente = false;
		Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula = "";
		if (!(Dichiarazioni_Globali.Valore_Simulazione_Computo > 0.0))
		{
			return;
		}
		double valore_Simulazione_Computo = Dichiarazioni_Globali.Valore_Simulazione_Computo;
		double num = Convert.ToDouble(TxPrezzo.Text);
		double num2 = valore_Simulazione_Computo * num;
		string text = Dichiarazioni_Globali.Tronca(valore_Simulazione_Computo, Dichiarazioni_Globali.NDecExp).ToString();
		string text2 = Dichiarazioni_Globali.Tronca(num, Dichiarazioni_Globali.NDecExp).ToString();
		string text3 = Dichiarazioni_Globali.Tronca(num2, Dichiarazioni_Globali.NDecExp).ToString();
		MessageBox.Show(this, "La verifica dei criteri attualmente configurati restituisce i seguenti valori indicativi:\n\n • Quantità elaborata:\t" + text + "\n • Importo unitario:\t" + text2 + " €uro\n • Importo complessivo:\t" + text3 + " €uro\n\nConfigurazione convalidata!\n\nNota:\n\nQuesti valori sono riferiti ESCLUSIVAMENTE all'entità attualmente selezionata e in editazione!", "Anteprima e verifica indicativa dei criteri configurati.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}
}
