/*
 * Checks that measurement text boxes on the form resolve to a nonzero value and multiplies each
 * value it resolves into a shared running product. It also handles the form's grid and variable
 * menus, its resize, preview and close events. VerificaCampo puts the trimmed field text into the
 * global simulation state. It then either runs BIM_Esporta_Misurazioni or, when the formula name
 * carries the Confronto_Ep_Strati marker, resolves the value itself from popup menu captions or
 * from parameters of a Revit material. Both validators read Valore_Simulazione_Campo back: zero
 * raises a warning, nonzero is folded into Valore_Simulazione_Computo, and the field value is then
 * reset to zero.
 */
using Autodesk.Revit.DB;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace KernelMisurazioni
{
	public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns true for a blank field, true for a resolved field and false for an unresolved
		/// one unless the user chooses to continue. Any exception in the body is swallowed. The
		/// method then returns the value result held at that point, which is true unless the zero
		/// check near the end has already run.
		/// </summary>
		private bool VerificaCampo(System.Windows.Forms.TextBox Campo)
		{
			bool result = true;
			try
			{
				// A blank field is accepted without touching the globals or the running product.
				if (Campo.Text.Trim() == "")
				{
					return true;
				}
				// The field value is zeroed first, so a value left over from an earlier field
				// cannot make this one look resolved. Zero is the "unresolved" marker for the rest
				// of the method.
				KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo = Campo.Text.Trim();
				KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = 0.0;
				bool flag = false;
				// The length check means the formula name must hold more than the marker alone.
				// Containment is case-sensitive here, unlike the prefix test in
				// LblStratificazione_MouseDown.
				if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula != "" && KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula.Contains(Kernel_Lingua.cl.Confronto_Ep_Strati))
				{
					flag = true;
				}
				if (!flag)
				{
					// Without the marker, the result of this call is seen only through
					// Valore_Simulazione_Campo at the zero check below.
					KernelMain.Form_Main.BIM_Esporta_Misurazioni();
				}
				else
				{
					// root picks which caption tag to parse, and root2 is the header passed to the
					// menu builder. The checks run in order and each match overwrites the previous
					// one, so the last matching tag wins. For example, "$area$*$vol$" ends with
					// root "$Vol$". The comparisons use ToLower, so tags are matched
					// case-insensitively. If no tag is present, root stays empty and the
					// material-parameter path below is used.
					string root = "";
					string root2 = Kernel_Lingua.cl.Str(5022);
					string root3 = Kernel_Lingua.cl.Str(1775);
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$area$"))
					{
						root = "$Area$";
						root2 = Kernel_Lingua.cl.Str(1892);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$$p$area$$"))
					{
						root = "$Area$";
						root2 = Kernel_Lingua.cl.Str(1892);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$$p$arealorda$$"))
					{
						root = "$Area$";
						root2 = Kernel_Lingua.cl.Str(1892);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$$p$areanetta$$"))
					{
						root = "$Area$";
						root2 = Kernel_Lingua.cl.Str(1892);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$vol$"))
					{
						root = "$Vol$";
						root2 = Kernel_Lingua.cl.Str(1893);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$volume$"))
					{
						root = "$Vol$";
						root2 = Kernel_Lingua.cl.Str(1893);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$volu$"))
					{
						root = "$Vol$";
						root2 = Kernel_Lingua.cl.Str(1893);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$$p$volume$$"))
					{
						root = "$Vol$";
						root2 = Kernel_Lingua.cl.Str(1893);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$$p$volumelordo$$"))
					{
						root = "$Vol$";
						root2 = Kernel_Lingua.cl.Str(1893);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$$p$volumenetto$$"))
					{
						root = "$Vol$";
						root2 = Kernel_Lingua.cl.Str(1893);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$sp$"))
					{
						root = "$Sp$";
						root2 = Kernel_Lingua.cl.Str(1893);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$spess$"))
					{
						root = "$Sp$";
						root2 = Kernel_Lingua.cl.Str(1893);
					}
					if (KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.ToLower().Contains("$spessore$"))
					{
						root = "$Sp$";
						root2 = Kernel_Lingua.cl.Str(1893);
					}
					// Fills MenuVarStrip so that its item captions can be scanned for the value.
					// Nothing below displays the menu.
					Frm_Mis_MenuVarStrip_Popup(MenuVarStrip, root3, Tipo, root2, root, TipoEnt, false);
					int count = MenuVarStrip.Items.Count;
					string text = "";
					int num = 0;
					// text2 selects which menu items are relevant. In the empty-root case it is
					// also compared with the material element ids as a string.
					string text2 = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Nome_Formula.Trim());
					try
					{
						// Any exception inside this scan, such as a failed number conversion, ends
						// the whole loop. Valore_Simulazione_Campo keeps whatever was assigned
						// before the failure.
						if (count > 0)
						{
							while (num < count)
							{
								text = MenuVarStrip.Items[num].Text.Trim();
								// The length test lets Substring(0, 3) run safely, and the prefix
								// test skips separator captions. Every matching item is processed,
								// so the last one that yields a number decides the value.
								if (text.Length > 2 && text.Substring(0, 3) != "---" && text.Contains(text2))
								{
									if (root == "$Area$")
									{
										if (text.Contains(" - Area: "))
										{
											// Trace with the caption "Wall - Area: 12.5 - Layer)".
											// The text after the 9-character tag is "12.5 -
											// Layer)". Dropping ")" gives "12.5 - Layer", cutting
											// at " - " gives "12.5", and the dot becomes a comma
											// so it parses as 12.5 under it-IT.
											text = text.Substring(text.IndexOf(" - Area: ") + 9);
											text = text.Replace(")", "").Trim();
											if (text.IndexOf(" - ") > 0)
											{
												text = text.Substring(0, text.IndexOf(" - "));
											}
											if (text != "")
											{
												text = text.Replace(".", ",");
												KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = Convert.ToDouble(text, CultureInfo.GetCultureInfo("it-IT"));
											}
										}
									}
									else if (root == "$Vol$")
									{
										if (text.Contains(" - Vol: "))
										{
											// This follows the same steps as the area case with
											// the 8-character " - Vol: " tag.
											text = text.Substring(text.IndexOf(" - Vol: ") + 8);
											text = text.Replace(")", "").Trim();
											if (text.IndexOf(" - ") > 0)
											{
												text = text.Substring(0, text.IndexOf(" - "));
											}
											if (text != "")
											{
												text = text.Replace(".", ",");
												KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = Convert.ToDouble(text, CultureInfo.GetCultureInfo("it-IT"));
											}
										}
									}
									else if (root == "$Sp$")
									{
										if (text.Contains(" - Sp: "))
										{
											// This follows the same steps with the 7-character " -
											// Sp: " tag.
											text = text.Substring(text.IndexOf(" - Sp: ") + 7);
											text = text.Replace(")", "").Trim();
											if (text.IndexOf(" - ") > 0)
											{
												text = text.Substring(0, text.IndexOf(" - "));
											}
											if (text != "")
											{
												text = text.Replace(".", ",");
												KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = Convert.ToDouble(text, CultureInfo.GetCultureInfo("it-IT"));
											}
										}
									}
									else if (root == "")
									{
										// With no tag, the cleaned formula name must be a positive
										// integer. A non-numeric name throws here and ends the
										// scan through the outer catch.
										if (Convert.ToInt32(text2) > 0)
										{
											// This scans every Material in the active document
											// linearly and stops at the first one whose Id text
											// equals text2.
											FilteredElementCollector filteredElementCollector = new FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc);
											filteredElementCollector.OfClass(typeof(Material));
											Element element = null;
											foreach (Element item in filteredElementCollector)
											{
												if (text2 == item.Id.ToString())
												{
													element = item;
													break;
												}
											}
											if (element != null)
											{
												// The matched material's parameter set is also
												// stored in the shared RRD.parametri.
												KernelDichiarazioni.RRD.parametri = element.Parameters;
												string text3 = "";
												string text4 = KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo.Trim();
												if (!element.Parameters.IsEmpty)
												{
													ParameterSetIterator parameterSetIterator;
													string text5 = "";
													parameterSetIterator = element.Parameters.ForwardIterator();
													while (parameterSetIterator.MoveNext())
													{
														try
														{
															Parameter parameter = (Parameter)parameterSetIterator.Current;
															if (parameter.HasValue)
															{
																text5 = parameter.Definition.Name.Trim().ToLower();
																if (text4.ToLower() == "$$p$" + text5 + "$$")
																{
																	text3 = "";
																	try
																	{
																		text3 = parameter.AsValueString().Trim();
																	}
																	catch
																	{
																		text3 = "";
																	}
																	if (text3 == "")
																	{
																		try
																		{
																			text3 = parameter.AsString().Trim();
																		}
																		catch
																		{
																			text3 = "";
																		}
																	}
																	if (text3 != "")
																	{
																		text3 = text3.Replace(".", ",");
																		KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = Convert.ToDouble(text3, CultureInfo.GetCultureInfo("it-IT"));
																	}
																	break;
																}
															}
														}
														catch
														{
														}
													}
												}
											}
										}
										// This check runs inside the item loop. If no value was
										// found, the export routine can be invoked once for each
										// matching menu item.
										if (KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo == 0.0)
										{
											KernelMain.Form_Main.BIM_Esporta_Misurazioni();
										}
									}
								}
								num = checked(num + 1);
							}
						}
					}
					catch
					{
					}
				}
				// Zero always counts as unresolved, so a field whose parameters are correct but
				// currently zero also fails here, as the warning text explains.
				if (KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo == 0.0)
				{
					result = false;
				}
				if (!result)
				{
					// When TestMisurazioneUtente is false, the user can override the failure, with
					// No as the default button. When it is true, only an OK notice is shown and
					// the field stays rejected.
					if (!KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazioneUtente)
					{
						if (MessageBox.Show(this, "Attenzione!\n\nIl campo '" + Campo.Name.Replace("Tx", "") + "' avente la seguente configurazione:\n\n\t" + Campo.Text + "\n\nNon sembra sia ‘Risolvibile' e quindi in fase di computazione potrebbe generare valori e computi fuorvianti, importi non veritieri o errori generici!\n\nSi precisa che il computo di una entità è sempre il risultato della moltiplicazione dei quattro campi 'Parti Uguali', 'Lunghezza', 'Larghezza', 'H/Peso' per l'importo della voce di EP\n\nSi tenga presente che se anche un solo parametro ha valore pari a 'Zero' il computo di questa entità di conseguenza sarà a 'Zero'\n\nSe i parametri selezionati sono corretti ma in questo istante, anche solo uno di essi vale 'Zero' si potrà ignorare questo avviso ricordandosi però di valorizzarlo prima di includere questa entità nella computazione finale!\n\nSi consiglia di volerne controllare sintassi e configurazione.\n\nDesiderate ignorare questo avviso e proseguire comunque (scelta consigliata 'No')", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							result = true;
						}
					}
					else
					{
						MessageBox.Show(this, "Attenzione!\n\nIl campo '" + Campo.Name.Replace("Tx", "") + "' avente la seguente configurazione:\n\n\t" + Campo.Text + "\n\nNon sembra sia ‘Risolvibile' e quindi in fase di computazione potrebbe generare valori e computi fuorvianti, importi non veritieri o errori generici!\n\nSi precisa che il computo di una entità è sempre il risultato della moltiplicazione dei quattro campi 'Parti Uguali', 'Lunghezza', 'Larghezza', 'H/Peso' per l'importo della voce di EP\n\nSi tenga presente che se anche un solo parametro ha valore pari a 'Zero' il computo di questa entità di conseguenza sarà a 'Zero'\n\nSe i parametri selezionati sono corretti ma in questo istante, anche solo uno di essi vale 'Zero' si potrà ignorare questo avviso ricordandosi però di valorizzarlo prima di includere questa entità nella computazione finale!\n\nSi consiglia di volerne controllare sintassi e configurazione.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else if (KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Computo == 0.0)
				{
					KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Computo = KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo;
				}
				else
				{
					// For example, fields resolving to 2 and then 3.5 leave the product at 2 and
					// then at 7.
					KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Computo *= KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo;
				}
				// This clears the per-field slot so that the next call starts from the unresolved
				// state.
				KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = 0.0;
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Keeps the same contract as VerificaCampo, but it always delegates resolution to
		/// BIM_Esporta_Misurazioni_Desktop. It has no try block, so exceptions reach the caller.
		/// Its warning text also leaves out the paragraph about ignoring currently-zero parameters.
		/// </summary>
		private bool VerificaCampo_Desktop(System.Windows.Forms.TextBox Campo)
		{
			bool result = true;
			if (Campo.Text.Trim() == "")
			{
				return true;
			}
			KernelDichiarazioni.Dichiarazioni_Globali.Contenuto_Simulazione_Campo = Campo.Text.Trim();
			KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = 0.0;
			KernelMain.Form_Main.BIM_Esporta_Misurazioni_Desktop();
			if (KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo == 0.0)
			{
				result = false;
			}
			if (!result)
			{
				if (!KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazioneUtente)
				{
					if (MessageBox.Show(this, "Attenzione!\n\nIl campo '" + Campo.Name.Replace("Tx", "") + "' avente la seguente configurazione:\n\n\t" + Campo.Text + "\n\nNon sembra sia ‘Risolvibile' e quindi in fase di computazione potrebbe generare valori e computi fuorvianti, importi non veritieri o errori generici!\n\nSi precisa che il computo di una entità è sempre il risultato della moltiplicazione dei quattro campi 'Parti Uguali', 'Lunghezza', 'Larghezza', 'H/Peso' per l'importo della voce di EP\n\nSi tenga presente che se anche un solo parametro ha valore pari a 'Zero' il computo di questa entità di conseguenza sarà a 'Zero'\n\nSi consiglia di volerne controllare sintassi e configurazione.\n\nDesiderate ignorare questo avviso e proseguire comunque (scelta consigliata 'No')", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						result = true;
					}
				}
				else
				{
					MessageBox.Show(this, "Attenzione!\n\nIl campo '" + Campo.Name.Replace("Tx", "") + "' avente la seguente configurazione:\n\n\t" + Campo.Text + "\n\nNon sembra sia ‘Risolvibile' e quindi in fase di computazione potrebbe generare valori e computi fuorvianti, importi non veritieri o errori generici!\n\nSi precisa che il computo di una entità è sempre il risultato della moltiplicazione dei quattro campi 'Parti Uguali', 'Lunghezza', 'Larghezza', 'H/Peso' per l'importo della voce di EP\n\nSi tenga presente che se anche un solo parametro ha valore pari a 'Zero' il computo di questa entità di conseguenza sarà a 'Zero'\n\nSi consiglia di volerne controllare sintassi e configurazione.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Computo == 0.0)
			{
				KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Computo = KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo;
			}
			else
			{
				KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Computo *= KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo;
			}
			KernelDichiarazioni.Dichiarazioni_Globali.Valore_Simulazione_Campo = 0.0;
			return result;
		}

		private void rbCorpo_Click(object sender, EventArgs e)
		{
		}

		private void TxUnMis_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the three description boxes 10 pixels narrower than TabDescrizioni whenever the
		/// form is resized.
		/// </summary>
		private void Form_Misurazioni_Dcl_Resize(object sender, EventArgs e)
		{
			TxDescSintetica.Width = checked(TabDescrizioni.Width - 10);
			TxDescBreve.Width = checked(TabDescrizioni.Width - 10);
			TxDescEstesa.Width = checked(TabDescrizioni.Width - 10);
		}

		private void BtnDei_MouseDown(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// MenuDei_Popup runs before the strip is shown, so the items are rebuilt on each click.
		/// The point (6, 6) is relative to BtnDei.
		/// </summary>
		private void BtnDei_Click(object sender, EventArgs e)
		{
			System.Drawing.Point point = default(System.Drawing.Point);
			point.X = 6;
			point.Y = 6;
			MenuDei_Popup(sender, e);
			MenuDeiStrip.Show(BtnDei, point);
		}

		private void MenuDei_Popup(object sender, EventArgs e)
		{
			MenuDeiStrip.Items.Clear();
		}

		/// <summary>
		/// Finds the first selected item and hides the strip; it dispatches no action.
		/// </summary>
		private void MenuDeiStrip_Click(object sender, EventArgs e)
		{
			ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
			int num = 0;
			int num3 = -1;
			string text = "";
			for (; num < contextMenuStrip.Items.Count; num++)
			{
				if (contextMenuStrip.Items[num].Selected)
				{
					num3 = num;
					text = contextMenuStrip.Items[num].Text;
					break;
				}
			}
			contextMenuStrip.Visible = false;
		}

		/// <summary>
		/// Rebuilds the grid context menu on every popup, so the items always reflect the current
		/// Tipo and selected row. The captions come from Kernel_Lingua.cl.Str, and
		/// MenuGridStrip_Click matches against the same ids.
		/// </summary>
		private void MenuGridStrip_Popup(object sender, EventArgs e)
		{
			MenuGridStrip.Items.Clear();
			MenuGridStrip.Items.Add(Kernel_Lingua.cl.Str(1815));
			MenuGridStrip.Items.Add(Kernel_Lingua.cl.Str(1816));
			MenuGridStrip.Items.Add("-");
			MenuGridStrip.Items.Add(Kernel_Lingua.cl.Str(1817));
			if (Tipo == 'F' || Tipo == 'E')
			{
				try
				{
					// This reads the background colour of column 1 in the first selected row. When
					// it equals either colour that AssegnaColore gives for the two categories,
					// item 1820 is offered before item 1821.
					if (GridFormule[1, GridFormule.SelectedRows[0].Index].Style.BackColor == KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(null, "Misurazioni") || GridFormule[1, GridFormule.SelectedRows[0].Index].Style.BackColor == KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(null, "Stratificazioni"))
					{
						MenuGridStrip.Items.Add("-");
						MenuGridStrip.Items.Add(Kernel_Lingua.cl.Str(1820));
					}
					MenuGridStrip.Items.Add("-");
					MenuGridStrip.Items.Add(Kernel_Lingua.cl.Str(1821));
				}
				catch
				{
					// With no selected row, SelectedRows[0] throws, and only item 1820 is offered.
					MenuGridStrip.Items.Add("-");
					MenuGridStrip.Items.Add(Kernel_Lingua.cl.Str(1820));
				}
			}
			if (Tipo == 'F')
			{
				MenuGridStrip.Items.Add("-");
				MenuGridStrip.Items.Add(Kernel_Lingua.cl.Str(1822));
				MenuGridStrip.Items.Add(Kernel_Lingua.cl.Str(1823));
			}
			if (Tipo != 'A' && "Computi in Cloud".Contains("ArchVISION"))
			{
				MenuGridStrip.Items.Add("-");
				MenuGridStrip.Items.Add("Apri listino esistente");
			}
		}

		/// <summary>
		/// Dispatches by exact caption text, so each caption here must come from the same Str id
		/// used when the menu was built. A caption with no match, or no selected item, does nothing
		/// beyond closing the menu.
		/// </summary>
		private void MenuGridStrip_Click(object sender, EventArgs e)
		{
			ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
			int num = 0;
			int num3 = -1;
			string text = "";
			for (; num < contextMenuStrip.Items.Count; num++)
			{
				if (contextMenuStrip.Items[num].Selected)
				{
					num3 = num;
					text = contextMenuStrip.Items[num].Text;
					break;
				}
			}
			contextMenuStrip.Visible = false;
			if (num3 == -1 || text == "")
			{
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1814))
			{
				mnAggiungi();
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1815))
			{
				ModificaMisurazione();
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1816))
			{
				mnDuplica();
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1817))
			{
				mnElimina();
				return;
			}
			// The caption is the localized prefix followed by a fixed suffix and "...". Both this
			// caption and the next one call mnAvviaChiudeOutput with 0.
			if (text == Kernel_Lingua.cl.Str(1818) + " Computi in Cloud" + "...")
			{
				mnAvviaChiudeOutput(0);
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1819) + " Computi in Cloud" + "...")
			{
				mnAvviaChiudeOutput(0);
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1820))
			{
				// Both assignment items call mnAssegnaRimuoveMisurazion with true. Only the mode
				// letter differs: "R" here and "C" for item 1821.
				mnAssegnaRimuoveMisurazione(true, "R");
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1821))
			{
				mnAssegnaRimuoveMisurazione(true, "C");
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1822))
			{
				mnCaricaSingolaMisurazioneFamiglia();
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1823))
			{
				mnImportaMisurazioniDiTutteLeFamiglie();
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1584))
			{
				mmAvvia_Excel();
				return;
			}
			if (text == Kernel_Lingua.cl.Str(1585))
			{
				mmAvvia_Word();
				return;
			}
			if (text == "Apri listino in Mastro ...")
			{
				mnAvviaChiudeOutput(0);
				return;
			}
			if (text == "Naviga on line sui listini 'DEIPlus' ...")
			{
				mmAvvia_Excel();
				return;
			}
			if (text == "Apri listino esistente")
			{
				ApriListino();
			}
		}

		/// <summary>
		/// Derives Tipo_Variabile and Intestazione_Menu from the unit text before opening the
		/// variable menu. The comparison is not trimmed, so " m2" matches neither list. Area units
		/// give "$Area$", volume units give "$Vol$", and any other unit leaves the type empty with
		/// header Str(5022).
		/// </summary>
		private void LblStratificazione_MouseDown(object sender, MouseEventArgs e)
		{
			Tipo_Variabile = "";
			Intestazione_Menu = "";
			string text = Kernel_Lingua.cl.Str(1889) + " (" + TxUnMis.Text + ") " + Kernel_Lingua.cl.Str(1890);
			Intestazione_Menu = Kernel_Lingua.cl.Str(5022);
			checked
			{
				if (TxUnMis.Text.ToLower() == "m2" || TxUnMis.Text.ToLower() == "mm2" || TxUnMis.Text.ToLower() == "cm2" || TxUnMis.Text.ToLower() == "mq" || TxUnMis.Text.ToLower() == "m²" || TxUnMis.Text.ToLower() == "dm²")
				{
					text = "";
					Tipo_Variabile = "$Area$";
					Intestazione_Menu = Kernel_Lingua.cl.Str(1892);
				}
				if (TxUnMis.Text.ToLower() == "m3" || TxUnMis.Text.ToLower() == "mm3" || TxUnMis.Text.ToLower() == "cm3" || TxUnMis.Text.ToLower() == "mc" || TxUnMis.Text.ToLower() == "m³" || TxUnMis.Text.ToLower() == "dm³")
				{
					text = "";
					Tipo_Variabile = "$Vol$";
					Intestazione_Menu = Kernel_Lingua.cl.Str(1893);
				}
				// This overwrites the text built above, so the notice shown below always carries
				// Str(1894).
				text = Kernel_Lingua.cl.Str(1894);
				// When an enabled formula name longer than the marker is present, a notice
				// replaces the menu. The name is included in parentheses only when it does not
				// start with the marker, compared case-insensitively.
				if (TxNomeFrm.Text.Trim() != "" && TxNomeFrm.Enabled && TxNomeFrm.Text.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)
				{
					if (TxNomeFrm.Text.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() != Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
					{
						MessageBox.Show(this, Kernel_Lingua.cl.Str(1895) + " (" + TxNomeFrm.Text + ")" + Environment.NewLine + Environment.NewLine + text, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						MessageBox.Show(this, Kernel_Lingua.cl.Str(1895) + Environment.NewLine + Environment.NewLine + text, Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					System.Drawing.Point point = default(System.Drawing.Point);
					point.X = 6;
					point.Y = 6;
					TipoMenu = Kernel_Lingua.cl.Str(1775);
					// MenuVarStrip_Popup reads TipoMenu and the two fields set above, so they must
					// be assigned before this call.
					MenuVarStrip_Popup(sender, e);
					MenuVarStrip.Show(LblStratificazione, point);
				}
			}
		}

		/// <summary>
		/// Needs at least one displayed grid row. It then either opens the preview handler or runs
		/// the export in preview mode.
		/// </summary>
		private void LblAnteprima_MouseDown(object sender, MouseEventArgs e)
		{
			if (GridFormule.DisplayedRowCount(false) == 0)
			{
				MessageBox.Show(this, Kernel_Lingua.cl.Str(5050), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			string ultimoComputoGenerato = "";
			string text = "";
			string text2 = "";
			KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazioneCydeDor = false;
			// Unless the label shows Str(2088), a left click shows notice 4830 while Qucik_Computo
			// is false. A right click clears Qucik_Computo.
			if (LblAnteprima.Text != Kernel_Lingua.cl.Str(2088))
			{
				if (e.Button == MouseButtons.Left && !KernelDichiarazioni.Dichiarazioni_Globali.Qucik_Computo)
				{
					MessageBox.Show(Kernel_Lingua.cl.Str(4830), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				if (e.Button == MouseButtons.Right)
				{
					KernelDichiarazioni.Dichiarazioni_Globali.Qucik_Computo = false;
				}
			}
			if (LblAnteprima.Text == Kernel_Lingua.cl.Str(2088))
			{
				Gestione_Anteprima();
				return;
			}
			KernelDichiarazioni.Dichiarazioni_Globali.TestMisurazione = false;
			ultimoComputoGenerato = KernelDichiarazioni.Dichiarazioni_Globali.UltimoComputoGenerato;
			text = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + Kernel_Lingua.cl.Str(1982);
			KernelDichiarazioni.Dichiarazioni_Globali.EstensioneFileDiComputoOffice = "";
			text2 = ".Dcf";
			try
			{
				// The Revit file path plus name with ".Dcf" is stored under two keys of
				// RkParametri. Any failure while storing is ignored.
				string value = (KernelDichiarazioni.RRD.Revit.FilePath + KernelDichiarazioni.RRD.Revit.FileName + text2).Trim();
				KernelDichiarazioni.Dichiarazioni_Globali.RkParametri.SetValue("Ultimo progetto computato", value);
				KernelDichiarazioni.Dichiarazioni_Globali.RkParametri.SetValue("Ultimo file DCF generato", value);
			}
			catch
			{
			}
			// The form stops staying above other windows before the export runs.
			TopMost = false;
			// Anteprima is true only for the duration of the export call, and both id lists are
			// emptied beforehand. UltimoComputoGenerato is saved and then restored, so a preview
			// leaves it unchanged.
			KernelDichiarazioni.Dichiarazioni_Globali.Anteprima = true;
			KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntEscluse = "";
			KernelDichiarazioni.Dichiarazioni_Globali.ElencoIdEntIncluse = "";
			KernelMain.Form_Main.BIM_Esporta_Misurazioni();
			KernelDichiarazioni.Dichiarazioni_Globali.Anteprima = false;
			KernelDichiarazioni.Dichiarazioni_Globali.UltimoComputoGenerato = ultimoComputoGenerato;
		}

		/// <summary>
		/// Starts Listino.exe from Prg_Path through the shell. Each argument is a switch followed
		/// by a value in double quotes. The /Path value uses forward slashes; for example, C:\App\
		/// becomes "C:/App/". Both /Input and /Output receive "-".
		/// </summary>
		private void ApriListino()
		{
			string text = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Listino.exe";
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			processStartInfo.UseShellExecute = true;
			string text2 = "\"";
			string str = "/NomeProdotto ";
			str = str + text2 + "Computi in Cloud" + text2;
			str += " /Path ";
			str = str + text2 + KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path.Replace("\\", "/") + text2;
			str += " /Icona ";
			str = str + text2 + "Computi in Cloud.ico" + text2;
			str += " /NomeProdotto_Output ";
			str = str + text2 + "Computi in Cloud" + text2;
			str += " /Ini ";
			str = str + text2 + "Computi in Cloud.ini" + text2;
			str += " /Input ";
			str = str + text2 + "-" + text2;
			str += " /Output ";
			str = str + text2 + "-" + text2;
			processStartInfo.WorkingDirectory = text;
			processStartInfo.FileName = "\"" + text + "\"";
			processStartInfo.Arguments = str;
			processStartInfo.WindowStyle = ProcessWindowStyle.Normal;
			Process.Start(processStartInfo);
		}

		/// <summary>
		/// The Gestione_File_Lock call with "Sblocca" is made only when the form was opened with
		/// UsoEsclusivo set.
		/// </summary>
		private void Form_Misurazioni_Dcl_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (UsoEsclusivo)
			{
				KernelDichiarazioni.Dichiarazioni_Globali.Gestione_File_Lock("Sblocca", this);
			}
		}

	}
}
