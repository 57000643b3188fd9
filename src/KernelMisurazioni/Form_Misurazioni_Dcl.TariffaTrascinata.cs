/*
 * Takes a price-list entry dropped onto the measurements form and either links it to the selected
 * formula row or starts a new measurement row with it. First it checks the form state and, when
 * Val_ea_Grid is positive, shows the Form_Drag_Drop dialog so the user can choose between a new
 * row, cancel, or the selected row. Then it turns tab-separated drop text into a tag string and
 * hands it to CaricaEpDrop. The static AggiornaVoceEsistente ("Nuova", "Cancel", "Singola")
 * carries that choice between the steps and is set back to "Nuova" before the method ends. The
 * order is fixed: choice, then conversion, then loading.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Autodesk;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using IDP1 = System.IDisposable;

using System.Linq;

using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Attributes;

namespace KernelMisurazioni
{
	public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sorgente selects the conversion: "" and "Dei" are parsed below, and any other value
		/// sends StrXml unchanged to CaricaEpDrop.
		/// </summary>
		public void GestioneTariffaTrascinata(string Sorgente, string StrXml)
		{
			// A blank or whitespace-only payload ends the drop before any flag or field is
			// touched.
			if (StrXml.Trim() == "") { return; }

			// For Tipo 'A' a drop is accepted only when Val_ea_Grid is positive and TxTariffa
			// holds text. Otherwise message 1773 is shown and the method returns without resetting
			// Val_ea_Grid.
			if (Form_Misurazioni_Dcl.Tipo == 'A')
			{
				if (Form_Misurazioni_Dcl.Val_ea_Grid > 0)
				{
					if (this.TxTariffa.Text.Trim() == "")
					{
						System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						return;
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(1773), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					return;
				}
			}

			// Every drop starts from these defaults, so it adds a new row unless the dialog below
			// picks an existing one.
			Form_Misurazioni_Dcl.VoceDiEPdaListino = false;
			KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente = "Nuova";
			string a = this.TxNomeFrm.Text;

			// Rejects the drop when the form name begins, ignoring case, with the
			// Confronto_Ep_Strati prefix. Because the length test is strict, a name exactly as
			// long as the prefix is never checked: with a 5-character prefix, a 5-character name
			// passes.
			if (a != "" && this.TxTariffa.Enabled && a.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)
			{
				if (a.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
				{
					System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(1813), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					return;
				}
			}

			long b;
			// Val_ea_Grid is cleared here, so the dialog is offered once for each positive value.
			if (Form_Misurazioni_Dcl.Val_ea_Grid > 0)
			{
				Form_Misurazioni_Dcl.Val_ea_Grid = 0;
				if (this.TxTariffa.Text.Trim() != "")
				{
					// The form's Left and Top are stored under the keys XMis and YMis before the
					// modal dialog opens.
					this.rrd.SetXY("XMis", this.Left);

					this.rrd.SetXY("YMis", this.Top);

					// TopMost is turned off so this form cannot cover the modal dialog, and it is
					// turned back on once the dialog closes.
					this.TopMost = false;
					System.Windows.Forms.Form form = new Kernel.Form_Drag_Drop(Form_Misurazioni_Dcl.Tipo);

					// The dialog's second control shows "code - short description - unit - price",
					// which depends on that control order in Form_Drag_Drop.
					form.Controls[1].Text = this.TxTariffa.Text.Trim() + " - " + this.TxDescSintetica.Text.Trim() + " - " + this.TxUnMis.Text.Trim() + " - " + this.TxPrezzo.Text.Trim();

					System.Windows.Forms.DialogResult dialogResult = form.ShowDialog();

					this.TopMost = true;
					// Cancel makes the method stop after this block. No keeps the new-row path.
					// Yes or OK tries to target the selected row.
					if (dialogResult == System.Windows.Forms.DialogResult.Cancel) { KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente = "Cancel"; }
					if (dialogResult == System.Windows.Forms.DialogResult.No) { KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente = "Nuova"; }
					if (dialogResult == System.Windows.Forms.DialogResult.Yes || dialogResult == System.Windows.Forms.DialogResult.OK)
					{
						int num = -1;
						if (this.GridFormule.RowCount > 0)
						{
							try
							{
								// IDX_COL_TARIFFA indexes the collection of selected cells, not a
								// grid column. When fewer cells are selected, the exception is
								// swallowed and num stays -1, so no row is targeted.
								num = this.GridFormule.SelectedCells[Form_Misurazioni_Dcl.IDX_COL_TARIFFA].RowIndex;
							}
							catch
							{
							}
						}
						if (num > -1)
						{
							// TrovaITblFrm converts the row's IDFRM value into an index into
							// TblFrm, and both values must be positive before the row can be used.
							long num2 = System.Convert.ToInt32(this.GridFormule[Form_Misurazioni_Dcl.IDX_COL_IDFRM, num].Value);
							if (num2 > 0L)
							{
								num2 = this.rrd.TrovaITblFrm(num2);
								if (num2 > 0L)
								{
									// When VerificaDetrazione accepts the row's NomeFrm, message
									// 5026 is shown and AggiornaVoceEsistente stays "Nuova". The
									// drop then goes on as a new row instead of updating the
									// selected one.
									if (KernelDichiarazioni.Dichiarazioni_Globali.VerificaDetrazione(KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[num2].NomeFrm))
									{
										System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(5026), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
									}
									else
									{
										KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente = "Singola";
									}
								}
							}
						}
					}
				}
			}
			// Only the dialog's Cancel result reaches this exit.
			if (KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente == "Cancel") { return; }


			if (Sorgente == "" || Sorgente=="Dei")
			{
				try
				{
					if (KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Tariffa", StrXml) == "0" && Sorgente != "Dei")
					{
						if ("Computi in Cloud".Contains("ArchVISION"))
						{
							if (StrXml.Contains("â‚¬"))
							{
								System.Windows.Forms.Clipboard.Clear();
								StrXml = StrXml.Replace("â‚¬", "");

								Form_Misurazioni_Dcl.ea_Grid.Effect = System.Windows.Forms.DragDropEffects.Copy;

								string StrTariffa = "";
								string StrDes = "";
								string StrUM = "";
								string StrPre = "";
								string Seps = "\n";

								StrTariffa = StrXml.Substring(0, StrXml.IndexOf(Seps)).Trim();
								if (StrTariffa.Trim() == "")
								{
									System.Windows.Forms.MessageBox.Show(this, "Err. 312.\n\n" + Kernel_Lingua.cl.Str(1586) + "\n\nE' possibile che essa non sia formattata come previsto e non sia compatibile con il dialogo 'Misurazioni'\n\nSi consiglia di rieseguire nuovamente una ulteriore selezione contenente esclusivamnete:\n\n\t'Tariffa'\n\t'Descrizione'\n\t'UM'\n\t'Prezzo'\n\nQualora il problema dovesse persistere vogliate contattare l'assistenza al n° " + BIM.IO_BIM.Rif_Tel + " oppure scrivendo a: " + BIM.IO_BIM.Indirizzo_E_Mail, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
									return;
								}

								Regex rx = new Regex(Seps);
								int Num = 0;
								foreach (Match match in rx.Matches(StrXml)) Num++;

								if (Num == 3 || Num == 4)
								{
									Form_Misurazioni_Dcl.VoceDiEPdaListino = true;

									StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1);
									StrDes = StrXml.Substring(0, StrXml.IndexOf(Seps));
									StrDes = StrDes.Replace(" mÂ", " m").Replace("mÂ", " m");
									StrDes = StrDes.Replace("â‰¤", "≤").Replace("Ã˜", "Ø").Replace("â‰¥", "≥").Replace("Ã", "à").Replace("â€™", "'").Replace("à¨", "è");
									StrDes = StrDes.Replace("Î»", "λ").Replace("à•", "÷").Replace("m m²", "mm²").Replace(" m³]", "m³]").Replace(" m²]", "m²]");
									StrDes = StrDes.Replace("[d m²]", "[dm²]").Replace("Â°", "°");
									StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1);
									StrUM = StrXml.Substring(0, StrXml.IndexOf(Seps));

									if (Num==4)
									{
										if (StrUM.Substring(0,1)=="d")
										{
											StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1);
											StrUM = StrXml.Substring(0, StrXml.IndexOf(Seps));
										}
									}

									StrUM = StrUM.Replace(" mÂ", " m").Replace("mÂ", " m");
									StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1); StrPre = StrXml.Replace("â‚¬ ", "").Trim();
									if (StrPre.Contains(Seps)) { StrPre = StrPre.Substring(0, StrPre.IndexOf(Seps)); }
									if (StrPre == "") { StrPre = "0"; } StrPre = StrPre.Replace(".", ",");

									string StrXml_Ricostruito = "<SourceNome>Listino</SourceNome>" + "<Tariffa>" + StrTariffa.Trim() + "</Tariffa>" + "<DesRidotta>" + StrDes.Trim() + "</DesRidotta>" + "<DesEstesa></DesEstesa>" + "<DesBreve></DesBreve>" + "<UnMisura>" + StrUM.Trim() + "</UnMisura>" + "<Prezzo1>" + StrPre.Trim() + "</Prezzo1>" + "</PweDocumento>";

									Sorgente = "Listino";
									StrXml = StrXml_Ricostruito;
								}
								else { System.Windows.Forms.MessageBox.Show(this, "Err. 313.\n\nLa composizione selezionata on line sul portale della 'Regione Lombardia' non è formattata come previsto e non è compatibile con il dialogo 'Misurazioni'\n\nSi consiglia di rieseguire nuovamente una ulteriore selezione contenente esclusivamnete:\n\n\t'Tariffa'\n\t'Descrizione'\n\t'UM'\n\t'Prezzo'\n\nQualora il problema dovesse persistere vogliate contattare l'assistenza al n° " + BIM.IO_BIM.Rif_Tel + " oppure scrivendo a: " + BIM.IO_BIM.Indirizzo_E_Mail, Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation); return; }
							}
						}
					}

					// When TrovaInXml gives "0" for the Tariffa tag, the payload is parsed as
					// tab-separated fields.
					if (KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Tariffa", StrXml) == "0")
					{
						// The drag effect becomes Copy for every source except "Dei".
						if (Sorgente != "Dei") { Form_Misurazioni_Dcl.ea_Grid.Effect = System.Windows.Forms.DragDropEffects.Copy; }

						System.Windows.Forms.Clipboard.Clear();

						string Tariffa = ""; string DesRid = ""; string DesEstesa = ""; string DesBreve = ""; string UM = ""; string Pre1 = ""; string SourceNome = ""; string Articolo = ""; string PweEPAR = ""; string Seps = "\t";

						// The first field, up to the first tab, is the code. Text with no tab
						// makes Substring throw, and the catch below reports the exception
						// message.
						Tariffa = StrXml.Substring(0, StrXml.IndexOf(Seps)).Trim();

						// An empty code shows message 1586 but leaves StrXml and Sorgente
						// unchanged. With an empty Sorgente, the data is then read again from the
						// drag event further down.
						if (Tariffa.Trim() == "")
						{
							System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(1586), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
						else
						{
							Regex rx = new Regex(Seps);
							int Num = 0;
							// Num counts the tab characters, which is one fewer than the number of
							// fields.
							foreach (Match match in rx.Matches(StrXml)) Num++;

							// More than six tabs leads to warning 2054. Parsing still goes on
							// afterwards.
							if (Num > 6)
							{
								if (Num == 8)
								{
									if ("Computi in Cloud".Contains("ArchVISION"))
									{
										if (StrXml.Substring(0, 4) == "Avis")
										{
											Form_Misurazioni_Dcl.VoceDiEPdaListino = true;

											StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1).Trim();
											Tariffa = StrXml.Substring(0, StrXml.IndexOf(Seps)).Trim();
										}
										else
										{
											System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2054), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
										}
									}
									else
									{
										System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2054), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
									}
								}
								else
								{
									System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2054), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
								}
							}
							Kernel_CRB.Listino_CRB = false;
							if (Kernel_CRB.Listino_CRB)
							{
								StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1); DesRid = StrXml.Substring(0, StrXml.IndexOf(Seps));
								try { if (DesRid != "") { if (DesRid.Substring(0, 1) == "\"") { DesRid = DesRid.Substring(1); if (DesRid.Substring(DesRid.Length - 1, 1) == "\"") { DesRid = DesRid.Substring(0, DesRid.Length - 1); } } } } catch { }

								StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1); DesBreve = StrXml.Substring(0, StrXml.IndexOf(Seps));
								try { if (DesBreve != "") { if (DesBreve.Substring(0, 1) == "\"") { DesBreve = DesBreve.Substring(1); if (DesBreve.Substring(DesBreve.Length - 1, 1) == "\"") { DesBreve = DesBreve.Substring(0, DesBreve.Length - 1); } } } } catch { }
							}
							else
							{
								// For "Dei" the "€" character is replaced with the marker sequence
								// that the next check looks for, so "Dei" text is not warned
								// about.
								if (Sorgente == "Dei") { StrXml = StrXml.Replace("€", "â‚¬ "); }
								// Six or more tabs without that marker raises warning 2054, which
								// does not block the drop.
								if (Num > 5 && !StrXml.Contains("â‚¬ ") && !Form_Misurazioni_Dcl.VoceDiEPdaListino) { System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2054), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation); }

								// Field order is code, reduced description, short description,
								// extended description, unit, price. Each step cuts StrXml past
								// the next tab and keeps the text up to the following tab.
								// Example: "A1\tWall\tW\tWall long\tm2\t12.5" gives DesRid "Wall",
								// DesBreve "W", DesEstesa "Wall long", UM "m2" and Pre1 "12,5".
								StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1); DesRid = StrXml.Substring(0, StrXml.IndexOf(Seps));
								// A leading double quote is removed, then a trailing one if
								// present, so "\"x\"" becomes "x". A lone quote becomes empty: the
								// trailing check on the empty string throws, the exception is
								// swallowed, and the field stays "".
								try { if (DesRid != "") { if (DesRid.Substring(0, 1) == "\"") { DesRid = DesRid.Substring(1); if (DesRid.Substring(DesRid.Length - 1, 1) == "\"") { DesRid = DesRid.Substring(0, DesRid.Length - 1); } } } } catch { }

								StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1); DesBreve = StrXml.Substring(0, StrXml.IndexOf(Seps));
								try { if (DesBreve != "") { if (DesBreve.Substring(0, 1) == "\"") { DesBreve = DesBreve.Substring(1); if (DesBreve.Substring(DesBreve.Length - 1, 1) == "\"") { DesBreve = DesBreve.Substring(0, DesBreve.Length - 1); } } } } catch { }

								StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1); DesEstesa = StrXml.Substring(0, StrXml.IndexOf(Seps));
								try { if (DesEstesa != "") { if (DesEstesa.Substring(0, 1) == "\"") { DesEstesa = DesEstesa.Substring(1); if (DesEstesa.Substring(DesEstesa.Length - 1, 1) == "\"") { DesEstesa = DesEstesa.Substring(0, DesEstesa.Length - 1); } } } } catch { }
							}

							// From here on there must be at least one more tab, otherwise
							// Substring throws and the drop is reported as failed.
							StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1); UM = StrXml.Substring(0, StrXml.IndexOf(Seps));

							// The price is the remainder after the unit, cut at the next tab if
							// there is one. An empty price becomes "0", and dots become commas, so
							// "12.5" becomes "12,5".
							Pre1 = StrXml.Substring(StrXml.IndexOf(Seps) + 1);
							if (Pre1.IndexOf(Seps) > -1) { Pre1 = Pre1.Substring(0, Pre1.IndexOf(Seps)); }

							if (Pre1 == "") { Pre1 = "0"; } Pre1 = Pre1.Replace(".", ",");

							Articolo = "";
							PweEPAR = ""; if (Form_Misurazioni_Dcl.VoceDiEPdaListino)
							{
								StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1); StrXml = StrXml.Substring(StrXml.IndexOf(Seps) + 1); Articolo = StrXml.Substring(0, StrXml.IndexOf(Seps));
								try { if (Articolo != "") { if (Articolo.Substring(0, 1) == "\"") { Articolo = Articolo.Substring(1); if (Articolo.Substring(Articolo.Length - 1, 1) == "\"") { Articolo = Articolo.Substring(0, Articolo.Length - 1); } } } } catch { }
								PweEPAR = StrXml.Substring(StrXml.IndexOf(Seps) + 1);
							}

							if (Tariffa == "-") Tariffa = "-";
							// A field holding only "-" counts as empty.
							if (DesRid == "-") DesRid = "";
							if (DesEstesa == "-") DesEstesa = "";
							if (DesBreve == "-") DesBreve = "";
							if (UM == "-") UM = "";
							if (Pre1 == "-") Pre1 = "";
							if (Articolo == "-") Articolo = "";
							if (PweEPAR == "-") PweEPAR = "";
							// PweEPAR is reduced to a flag: "0" when empty, "1" otherwise.
							if (PweEPAR == "") { PweEPAR = "0"; } else { PweEPAR = "1"; }

							// The fields are joined as tags in a fixed order, with their values
							// inserted as they are. TrovaInXml later reads the Articolo tag from
							// this string.
							if (Form_Misurazioni_Dcl.VoceDiEPdaListino) { SourceNome = "<SourceNome>Listino</SourceNome>"; } else { SourceNome = "<SourceNome>Office</SourceNome>"; }
							SourceNome += "<Tariffa>" + Tariffa + "</Tariffa>";
							SourceNome += "<DesRidotta>" + DesRid + "</DesRidotta>";
							SourceNome += "<DesEstesa>" + DesEstesa + "</DesEstesa>";
							SourceNome += "<DesBreve>" + DesBreve + "</DesBreve>";
							SourceNome += "<UnMisura>" + UM + "</UnMisura>";
							SourceNome += "<Prezzo1>" + Pre1 + "</Prezzo1>";
							SourceNome += "<Articolo>" + Articolo + "</Articolo>";
							SourceNome += "<PweEPAR>" + PweEPAR + "</PweEPAR>";
							SourceNome += "</PweDocumento>";

							if (Form_Misurazioni_Dcl.VoceDiEPdaListino) { Sorgente = "Listino"; } else { Sorgente = "Office"; }
							StrXml = SourceNome;
						}
					}
				}
				catch (System.Exception errore_forse_formato_xml)
				{
					// Any exception raised while parsing shows messages 2042 and 2055 around the
					// exception text, then aborts the drop.
					System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2042) + errore_forse_formato_xml.Message.ToString() + Kernel_Lingua.cl.Str(2055), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					return;
				}
				// Sorgente is still "" only when no conversion took place. In that case the drag
				// event's text replaces StrXml, but only if it contains a fixed marker text; the
				// source then becomes "CIC".
				if (Sorgente == "")
				{
					try
					{
						// If the drag data has no text format, ToString on the missing value
						// throws, and the catch below reports it.
						string dataString = Form_Misurazioni_Dcl.ea_Grid.Data.GetData(System.Windows.Forms.DataFormats.Text).ToString().Trim();
						if (dataString.IndexOf("Computi in Cloud") > -1)
						{
							StrXml = dataString;
							Sorgente = "CIC";
						}
						else
						{
							System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2042) + "Record empty", Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
							return;
						}
					}
					catch (System.Exception errore_forse_formato_xml)
					{
						System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(2042) + errore_forse_formato_xml.Message.ToString(), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						return;
					}
				}
			}

			// With GridFormule disabled, nothing is loaded and only the field reset below runs.
			if (this.GridFormule.Enabled)
			{
				 // CaricaEpDrop returns the entry's id, and -1 means nothing usable was loaded.
				 b = KernelDichiarazioni.Dichiarazioni_Globali.CaricaEpDrop(StrXml, this, "");

				this.TxNomeFrm.Tag = 0;
				this.TxTariffa.Tag = 0;
				if (b != -1L)
				{
					// Any value other than "Nuova" here means the dialog chose the selected row
					// ("Singola"). The new id is then attached to that row instead of adding a
					// row.
					if (KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente != "Nuova")
					{
						// Archivio_Criterio_Ordinamento runs before the grid reload and
						// Leggi_Criterio_Ordinamento after it. Keep that pairing if the steps are
						// moved.
						this.Archivio_Criterio_Ordinamento();
						int num3 = 0;
						try
						{
							// This uses the second selected cell. With fewer selected cells, the
							// catch leaves num3 at 0, so the check below rejects the update with
							// message 1782; a selection on row 0 is rejected the same way.
							num3 = this.GridFormule.SelectedCells[1].RowIndex;
						}
						catch
						{
							KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente = "Nuova";
						}
						if (num3 < 1)
						{
							System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(1782), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
							KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente = "Nuova";
							return;
						}
						// A row with zero height is refused with message 1789.
						if (this.GridFormule.Rows[num3].Height == 0)
						{
							System.Windows.Forms.MessageBox.Show(this, Kernel_Lingua.cl.Str(1789), Kernel_Lingua.cl.Str(100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
							KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente = "Nuova";
							return;
						}
						// When the IDFRM lookup fails, nothing is written, but the grid is still
						// reloaded and the state reset.
						long num2 = System.Convert.ToInt32(this.GridFormule[Form_Misurazioni_Dcl.IDX_COL_IDFRM, num3].Value);
						if (num2 > 0L)
						{
							num2 = this.rrd.TrovaITblFrm(num2);
							if (num2 > 0L)
							{
								// The row takes the new id and the Articolo tag of StrXml as its
								// comment, and ScriviDatabase("H") then saves the change.
								KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[num2].IdEP = b;
								KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[num2].Commento = KernelDichiarazioni.Dichiarazioni_Globali.TrovaInXml("Articolo", StrXml);
								KernelDichiarazioni.Dichiarazioni_Globali.ScriviDatabase("H");
							}
						}
						this.CaricaGrigliaFormule();
						this.Leggi_Criterio_Ordinamento();
						this.TxtLink.Text = "";
						KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente = "Nuova";
						return;
					}
					else
					{
						// On the new-row path, editing is enabled, the menu is set to "Standard",
						// and a measurement row is added for id b.
						this.EnableEdit(true, Form_Misurazioni_Dcl.Tipo);
						Form_Misurazioni_Dcl.TipoMenu = "Standard";

						this.AggiungiRigoMisurazioni(b);

						// The entity type is compared with wall names in several languages. All
						// are compared in upper case except "Wände", which must match exactly.
						// Walls turn the layer-deduction checkbox on and enable it; other types
						// turn it off and disable it.
						if (this.CmbTipoEntita.Text.Trim().ToUpper() == "MURI" || this.CmbTipoEntita.Text.Trim().ToUpper() == "MUROS" || this.CmbTipoEntita.Text.Trim().ToUpper() == "WALLS" || this.CmbTipoEntita.Text.Trim() == "Wände" || this.CmbTipoEntita.Text.Trim().ToUpper() == "MURS")
						{
							this.ChkDetrazione_Strato.Checked = true; this.ChkDetrazione_Strato.Enabled = true;
						}
						else
						{
							this.ChkDetrazione_Strato.Enabled = false;
							this.ChkDetrazione_Strato.Checked = false;
						}
					}
				}
			}

			// This also runs when loading failed or the grid is disabled, so the form fields are
			// cleared in those cases too.
			if (KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente == "Nuova")
			{
				this.TxNomeFrm.Text = ""; this.TxNoteFrm.Text = ""; this.TxDescrizione.Text = "";
				this.TxIntestazione.Text = ""; this.TxParUg.Text = ""; this.TxLunghezza.Text = "";
				this.TxCondizioni.Text = ""; this.TxLarghezza.Text = ""; this.TxHPeso.Text = "";

				if (this.CmbTipoEntita.Text.Trim().ToUpper() == "MURI" || this.CmbTipoEntita.Text.Trim().ToUpper() == "MUROS" || this.CmbTipoEntita.Text.Trim().ToUpper() == "WALLS" || this.CmbTipoEntita.Text.Trim() == "Wände" || this.CmbTipoEntita.Text.Trim().ToUpper() == "MURS")
				{
					this.ChkDetrazione_Strato.Checked = true; this.ChkDetrazione_Strato.Enabled = true;
				}
				else
				{
					this.ChkDetrazione_Strato.Checked = false;
					this.ChkDetrazione_Strato.Enabled = false;
				}

				// EventoCambioDescrizione runs after the fields are cleared and the checkbox is
				// set, so it sees the reset values.
				this.EventoCambioDescrizione();
			}
			this.TxNomeFrm.Focus();
			// The state goes back to "Nuova" for the next drop on every path that reaches this
			// point.
			KernelDichiarazioni.Dichiarazioni_Globali.AggiornaVoceEsistente = "Nuova";
		}
	}
}
