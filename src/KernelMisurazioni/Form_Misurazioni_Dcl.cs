/*
 * Fills and drives the measurement-formula dialog of a Revit add-in. PopolaComboSingola rebuilds a
 * combo box from a tag-delimited text file. EnableEdit switches the form between editing one
 * formula and browsing the GridFormule grid. SelezRiga copies the selected grid row's record from
 * the global TblFrm and TblEP tables into the edit fields. Static fields such as Tipo and TipoEnt
 * hold the mode and entity type, so they are shared by every instance of the form; EnableEdit
 * reads TipoEnt when it runs.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace KernelMisurazioni
{
    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
    {
        

        /// <summary>
        /// Win32 window-management entry points from user32.dll; SetWindowPos takes int handles,
        /// while the others take IntPtr.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int X, int Y, int Cx, int Cy, int wFlags);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SetFocus(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

		
		/// <summary>
		/// Reads NomeFile line by line, trimmed, and adds the text of each &lt;DesSintetica&gt;
		/// line found inside the &lt;VoceDaLeggere&gt;…&lt;/VoceDaLeggere&gt; section once an ID
		/// line has been seen. Duplicates and the localized default entry are skipped during the
		/// scan, and that default entry is appended at the end.
		/// </summary>
		private void PopolaComboSingola(ComboBox NomeCombo, string NomeFile, string VoceDaLeggere)
		{
			// The combo's current text is captured before Items.Clear so it can be restored if the
			// file still lists it.
			string ErroreIn = NomeCombo.Text;
			bool cmb_Trovato_Ok = false;
			string ss;
			var Prima = "";
			var Mem = "";
			
			bool Vai = false;
			int st;
			string prima = "";
			// Exact-match duplicate set kept as a delimited string: after adding "Muri" and
			// "Porte" it is "||Muri||Porte||", so "||Muri||" matches but a part of a name does
			// not.
			string Doppioni = "||";
			
			// Items are cleared before the file check, so a missing file leaves only the default
			// entry.
			NomeCombo.Items.Clear();
			
			
			
			if (System.IO.File.Exists(NomeFile))
			{
				System.IO.StreamReader sr;
				sr = new System.IO.StreamReader(NomeFile);
				
				while ((ss = sr.ReadLine()) != null)
				{
					if (ss != "")
					{
						ss = ss.Trim();
						
						prima = ss;
						
						if (ss == "<" + VoceDaLeggere + ">")
						{
							Vai = true;
						}
						
						// The closing tag turns Vai off before the Vai test, so the closing line
						// itself is never parsed.
						if (ss == "</" + VoceDaLeggere + ">")
						{
							Vai = false;
						}
						
						if (Vai == true)
						{
							try
							{
								// Example: `<Voce ID="12">` becomes `12">` after Substring(st +
								// 4), LastIndexOf("\">") is 2, and Mem = "12". If no `">` follows,
								// Substring(0, -1) throws, the catch shows the dialog, and the
								// line is skipped.
								st = ss.IndexOf("ID=\"");
								if (st > -1)
								{
									ss = ss.Substring(st + 4);
									st = ss.LastIndexOf("\">");
									ss = ss.Substring(0, st);
									Mem = ss;
								}
							}
							catch (Exception eeeE)
							{
								System.Windows.Forms.MessageBox.Show(this, "Si è verificato un errore nella lettura del file contenente la struttura delle categorie nella seguente stringa:\n\n" + prima + "\n\nRiga elaborata:\n\n" + ss + "\n\nDettaglio dell'errore:\n\n" + eeeE.Message.ToString() + "\n\nLa stringa potrebbe contenere strutture, formattazioni o caratteri ASCII non validi, essa non sarà inclusa ed elencata tra le categorie disponibili.\n\nSi consiglia di aprire con 'Blocconote (Notepad)' il seguente file .Cat:\n\n" + NomeFile + "\n\nVogliate provare a ripristinare la struttura e la sintassi corretta.\n\n Per ulteriori informazioni ed assistenza vogliate contattare:\n\nAzienda: SolraDex\nTel: " + BIM.IO_BIM.Rif_Tel + "\nE-mail " + BIM.IO_BIM.Indirizzo_E_Mail + "\n\nGrazie.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							
							
							// Mem is never reset, so after the first ID line every later
							// <DesSintetica> line in an open section is accepted. When an ID line
							// was parsed, ss now holds only the ID and is not scanned for a
							// description.
							if (Mem != "")
							{
								
								st = ss.IndexOf("<DesSintetica>");
								if (st > -1)
								{
									try
									{
										// Substring(14) drops the 14-character "<DesSintetica>"
										// tag, which is assumed to start the trimmed line:
										// "<DesSintetica>Muri</DesSintetica>" yields "Muri".
										ss = ss.Substring(14);
										st = ss.LastIndexOf("</DesSintetica>");
										ss = ss.Substring(0, st);
										
										
										// Prima skips a value equal to the one just added, and
										// Doppioni skips any repeat. A value equal to the default
										// string 1155, ignoring case, is left for the final append
										// below.
										if (Prima != ss)
										{
											if (ss.ToLower() != Kernel_Lingua.cl.Str(1155).ToLower())
											{
												if (!Doppioni.Contains("||" + ss + "||"))
												{
													
													Prima = ss;
													
													Doppioni = Doppioni + ss + "||";
													NomeCombo.Items.Add(ss);
													if (ss == ErroreIn)
													{
														cmb_Trovato_Ok = true;
													}
												}
											}
										}
									}
									
									catch (Exception eeeE)
									{
										System.Windows.Forms.MessageBox.Show(this, "Si è verificato un errore nella lettura del file contenente la struttura delle categorie nella seguente stringa:\n\n" + prima + "\n\nRiga elaborata:\n\n" + ss + "\n\nDettaglio dell'errore:\n\n" + eeeE.Message.ToString() + "\n\nLa stringa potrebbe contenere strutture, formattazioni o caratteri ASCII non validi, essa non sarà inclusa ed elencata tra le categorie disponibili.\n\nSi consiglia di aprire con 'Blocconote (Notepad)' il seguente file .Cat:\n\n" + NomeFile + "\n\nVogliate provare a ripristinare la struttura e la sintassi corretta.\n\n Per ulteriori informazioni ed assistenza vogliate contattare:\n\nAzienda: SolraDex\nTel: " + BIM.IO_BIM.Rif_Tel + "\nE-mail " + BIM.IO_BIM.Indirizzo_E_Mail + "\n\nGrazie.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}
							}
						}
					}
				}
				
				sr.Close();
				sr.Dispose();
			}
			else
			{
				cmb_Trovato_Ok = false;
			}
			
			// The previous text is restored only if it was read from the file again; otherwise the
			// combo shows the default string 1155.
			if (cmb_Trovato_Ok == true)
			{
				NomeCombo.Text = ErroreIn;
			}
			else
			{
				NomeCombo.Text = Kernel_Lingua.cl.Str(1155);
			}
			
			
			// Entries equal to the default, ignoring case, were skipped above, so this check
			// normally passes and the default becomes the last item.
			if (!Doppioni.Contains("||" + Kernel_Lingua.cl.Str(1155) + "||"))
			{
				NomeCombo.Items.Add(Kernel_Lingua.cl.Str(1155));
			}
			
		}

        /// <summary>
        /// flag true enables the formula's input fields, combos, operator labels and buttons, and
        /// disables the grid and its two toggle buttons, so the user either edits or browses. Every
        /// text field's BackColor is set to COL_BIANCO whatever the flag. The Tipo parameter hides
        /// the static field of the same name.
        /// </summary>
        public void EnableEdit(bool flag, char Tipo) {
			TxNomeFrm.Enabled = flag;
			TxNomeFrm.BackColor = rrd.COL_BIANCO;
                                                    

			TxNoteFrm.Enabled = flag;
			TxNoteFrm.BackColor = rrd.COL_BIANCO;

			TxTariffa.Enabled = flag;
			TxTariffa.BackColor = rrd.COL_BIANCO;

			TxDescSintetica.Enabled = flag;
			TxDescSintetica.BackColor = rrd.COL_BIANCO;
			
			TxDescBreve.Enabled = flag;
			TxDescBreve.BackColor = rrd.COL_BIANCO;
			
			TxDescEstesa.Enabled = flag;
			TxDescEstesa.BackColor = rrd.COL_BIANCO;
			
			TxUnMis.Enabled = flag;
			TxUnMis.BackColor = rrd.COL_BIANCO;

			TxPrezzo.Enabled = flag;
			TxPrezzo.BackColor = rrd.COL_BIANCO;

			TxDescrizione.Enabled = flag;
			TxDescrizione.BackColor = rrd.COL_BIANCO;

			TxParUg.Enabled = flag;
			TxParUg.BackColor = rrd.COL_BIANCO;


			TxIntestazione.Enabled = flag;
			TxIntestazione.BackColor = rrd.COL_BIANCO;

			TxLunghezza.Enabled = flag;
			TxLunghezza.BackColor = rrd.COL_BIANCO;

			TxLarghezza.Enabled = flag;
			TxLarghezza.BackColor = rrd.COL_BIANCO;

			TxHPeso.Enabled = flag;
			TxHPeso.BackColor = rrd.COL_BIANCO;

			CmbMultirigo.Enabled = flag;
			CmbMultirigo.BackColor = rrd.COL_BIANCO;

			CmbSegno.Enabled = flag;
			CmbSegno.BackColor = rrd.COL_BIANCO;

			CmbSuperCategorie.Enabled = flag;
			CmbCategorie.Enabled = flag;
			CmbSubCategorie.Enabled = flag;

			txWBS.Enabled = flag;
			Lbl_Param_WBS.Enabled = flag;

			btnWBS.Enabled = flag;

			BtnGestioneWBS.Enabled = flag;
			
			
			lblPiu.Enabled = flag;
			lblMeno.Enabled = flag;
			lblPer.Enabled = flag;
			lblDiviso.Enabled = flag;
			lblPotenza.Enabled = flag;
			lblParTonde.Enabled = flag;
			lblParQuarde.Enabled = flag;
			lblVariabili.Enabled = flag;

			BtnAnnulla.Enabled = flag;

			ChkDetrazione_Strato.Enabled = flag;

			GridFormule.Enabled = !flag;
			TgBtnFiltro.Enabled = !flag;
			TgBtnGriglia.Enabled = !flag;

			rbCostruzioni.Enabled = flag;
			rbDemolizioni.Enabled = flag;
			rbCorpo.Enabled = flag;
			rbMisura.Enabled = flag;
			LblStratificazione.Enabled = flag;

			Lbl_Param_TxDescrizione.Enabled = flag;
			Lbl_Param_TxIntestazione.Enabled = flag;
			Lbl_Param_TxNote.Enabled = flag;
			Lbl_Param_TxHPeso.Enabled = flag;
			Lbl_Param_TxLarghezza.Enabled = flag;
			Lbl_Param_TxLunghezza.Enabled = flag;
			Lbl_Param_TxParUg.Enabled = flag;
			Lbl_Param_TxTariffa.Enabled = flag;


			Lbl_SuperCategorie.Enabled = flag;
			Lbl_Categorie.Enabled = flag;
			Lbl_SubCategorie.Enabled = flag;

			// The category combos and WBS controls are set again here to the same value of flag as
			// above.
			CmbSuperCategorie.Enabled = flag;
			CmbCategorie.Enabled = flag;
			CmbSubCategorie.Enabled = flag;

			txWBS.Enabled = flag;
			Lbl_Param_WBS.Enabled = flag;
			btnWBS.Enabled = flag;
			BtnGestioneWBS.Enabled = flag;
			
			Lbl_MEP.Enabled = flag;
			
			
			BtnIngrandisci.Enabled = flag;
			BtnIngrandisciIntestazione.Enabled = flag;

			BtnDetrazione.Enabled = flag;

			BtnSalva.Enabled = flag;

			// Default caption and tooltip for the save button; the F/E/M branch below can
			// overwrite them.
			BtnSalva.Text = Kernel_Lingua.cl.Str(1986);

			this.toolTip1.SetToolTip(this.BtnSalva, Kernel_Lingua.cl.Str(1747)); //'Salava su Archivio Misurazioni
			
			
			
			// In modes F, E and M the save button stays enabled even when flag is false, with the
			// caption and tooltip changed to the "modify" strings, so it can be used to re-enter
			// editing. Mode M also keeps the name field locked. Any other Tipo leaves BtnSalva
			// following flag.
			if (Tipo == 'F' || Tipo == 'E' || Tipo == 'M')
			{
				if (Tipo == 'M') TxNomeFrm.Enabled = false;
				

				
				BtnSalva.Enabled = true;
				
				if (flag == true)
				{
					this.toolTip1.SetToolTip(this.BtnSalva, Kernel_Lingua.cl.Str(1747)); //'Salava su Archivio Misurazioni
					BtnSalva.Text = Kernel_Lingua.cl.Str(1986); //'Salva
					LblAnteprima.Text = Kernel_Lingua.cl.Str(2088);
					this.toolTip1.SetToolTip(this.LblAnteprima, Kernel_Lingua.cl.Str(2089));
				}
				else
				{
					if (Tipo == 'F') this.toolTip1.SetToolTip(this.BtnSalva, Kernel_Lingua.cl.Str(2071) + " '" + Kernel_Lingua.cl.Str(3606) + "'"); //Predisponi per salviataggio
					else if (Tipo == 'M') this.toolTip1.SetToolTip(this.BtnSalva, Kernel_Lingua.cl.Str(5012));
					else this.toolTip1.SetToolTip(this.BtnSalva, Kernel_Lingua.cl.Str(2071) + " '" + Kernel_Lingua.cl.Str(3614) + "'");
					BtnSalva.Text = Kernel_Lingua.cl.Str(2070); //'Modifica
					LblAnteprima.Text = Kernel_Lingua.cl.Str(1982); //'Anteprima
					this.toolTip1.SetToolTip(this.LblAnteprima, Kernel_Lingua.cl.Str(2011));
				}
			}

            // Uses the static TipoEnt, not the parameter. Focus given to TxUnMis here is taken
            // back by the TxNomeFrm.Focus call at the end of the method.
            if (KernelDichiarazioni.Dichiarazioni_Globali.VerificaEntitaPerStratificazione(TipoEnt))
            {
				LblStratificazione.Enabled = flag;
				TxUnMis.Focus();
			}

            // This button takes the inverse of flag, enabled only while not editing.
            if (flag == true)
            {
				BtnMagiCAD.Enabled = false;
            }
            else
            {
				BtnMagiCAD.Enabled = true;
            }
			
			TxNomeFrm.Focus();
        }

		/// <summary>
		/// Returns without changes while the grid is loading (FlCarGriglia), for a negative row,
		/// for an empty grid, or for a hidden row (Height &lt;= 0). Exceptions from an out-of-range
		/// index are swallowed there.
		/// </summary>
		public void SelezRiga(int riga)
		{
			// DESCRIZIONE: Se l'utente seleziona una nuova riga di misura nella griglia i campi associati alla nuova misurazione vengono aggiornati

			long conta = 0;
			
			
			
			if (RVar.FlCarGriglia == true) return;
			if (riga < 0) return;
			if (GridFormule.Rows.Count == 0) return;
			
			try
			{
				if (GridFormule.Rows[riga].Height <= 0)
				{
                    return;
				}
			}
			
			catch{}

			// A row equal to Rows.Count passes this test. The cell read below then throws, is
			// swallowed, and conta stays 0, which is looked up like any other id.
			if (riga > GridFormule.Rows.Count || riga < 0)
			{
				TxNomeFrm.Text = "";
				TxNomeFrm.Tag = -1;
				
				TxNoteFrm.Text = "";
				
				TxTariffa.Text = "";
				TxTariffa.Tag = -1;

				TxDescSintetica.Text = "";
				TxDescBreve.Text = "";
				TxDescEstesa.Text = "";
				
				TxUnMis.Text = "";
				TxPrezzo.Text = "0,00";
				TxDescrizione.Text = "";
				TxIntestazione.Text = "";
				TxParUg.Text = "";
				TxLunghezza.Text = "";
				TxCondizioni.Text = "";
				TxLarghezza.Text = "";
				TxHPeso.Text = "";

				rbCostruzioni.Checked = true;
				rbDemolizioni.Checked = false;

				rbMisura.Checked = true;
				rbCorpo.Checked = false;

				ChkDetrazione_Strato.Checked = false;

				return;
			}

			try
			{
				// The hidden IDX_COL_IDFRM cell holds the formula id. TxNomeFrm.Tag keeps that id,
				// and TrovaITblFrm turns it into a TblFrm index, where 0 or less means not found.
				conta = System.Convert.ToInt32(GridFormule[IDX_COL_IDFRM,riga].Value);
			}
			catch{}

			TxNomeFrm.Tag = conta;
			conta = rrd.TrovaITblFrm(conta);



			// When the id is not found, the fields get the same reset as the out-of-range case,
			// but there is no return, so the row is still selected at the end.
			if (conta <= 0)
			{
				TxNomeFrm.Text = "";
				TxNomeFrm.Tag = -1;
				
				TxNoteFrm.Text = "";
				
				TxTariffa.Text = "";
				TxTariffa.Tag = -1;

				TxDescSintetica.Text = "";
				TxDescBreve.Text = "";
				TxDescEstesa.Text = "";
				
				TxUnMis.Text = "";
				TxPrezzo.Text = "0,00";
				TxDescrizione.Text = "";
				TxIntestazione.Text = "";
				TxParUg.Text = "";
				TxLunghezza.Text = "";
				TxCondizioni.Text = "";
				TxLarghezza.Text = "";
				TxHPeso.Text = "";
				
				rbCostruzioni.Checked = true;
				rbDemolizioni.Checked = false;

				rbMisura.Checked = true;
				rbCorpo.Checked = false;
					
				ChkDetrazione_Strato.Checked = false;
			}
			else
			{

				try
				{
					Elenco_Misure_Mep_Selezionate = "";
					Range_Valori_Selezionati = "";

					// Example: a stored name "Muro $$I_MEP$abc" shows "Muro" in the name field and
					// stores "$$I_MEP$abc", marker included, in Elenco_Misure_Mep_Selezionate.
					if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].NomeFrm.IndexOf("$$I_MEP$") > -1)
					{
						string A = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].NomeFrm;
						
						Elenco_Misure_Mep_Selezionate = A.Substring(A.IndexOf("$$I_MEP$"));

						TxNomeFrm.Text = A.Substring(0, A.IndexOf("$$I_MEP$")).Trim();
					}
					else
					{
						TxNomeFrm.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].NomeFrm.Trim();
					}
					
					Aggiorna_Tool_Tip();
				}
				
				catch (Exception eeeE)
				{
					// Errors here are not shown; the clipboard is overwritten with "Err. 1 " plus
					// the message.
					Clipboard.Clear();
					Clipboard.SetText("Err. 1 " + eeeE.Message.ToString());
				}
				
				TxNoteFrm.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Commento;


				long conta_2 = 0;
				
				// The stored IdEP is turned into a TblEP index, which is used for the fields below;
				// the tariff field's Tag keeps the IdEP, and 0 or less means not found.
				conta_2 = rrd.TrovaITblEP(KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].IdEP);
				if (conta_2 > 0)
				{
					TxTariffa.Tag = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[conta_2].IdEP;

					TxTariffa.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[conta_2].Tariffa;
					TxDescSintetica.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[conta_2].DesSintetica;
					TxDescBreve.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[conta_2].DesBreve;
					TxDescEstesa.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[conta_2].DesEstesa;
					TxUnMis.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[conta_2].UnMisura;
					TxPrezzo.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[conta_2].Prezzo1;
				}
				else
				{
					TxTariffa.Tag = -1;

					TxTariffa.Text = "";
					TxDescSintetica.Text = "";
					TxDescBreve.Text = "";
					TxDescEstesa.Text = "";
					TxUnMis.Text = "";
					TxPrezzo.Text = "0,00";
				}

				TxDescrizione.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Descrizione;
				TxIntestazione.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Intestazione;
				TxParUg.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].PartiUguali;
				TxLunghezza.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Lunghezza;
				TxCondizioni.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Condizioni;
				TxLarghezza.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Larghezza;
				TxHPeso.Text = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].HPeso;

				// The combo item order must match these mappings: Multiriga true selects index 0,
				// and FlagNeg true selects index 1.
				if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Multiriga)
				{
					CmbMultirigo.SelectedIndex = 0;
				}
				else
				{
					CmbMultirigo.SelectedIndex = 1;
				}

				if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].FlagNeg == false)
				{
					CmbSegno.SelectedIndex = 0;
				}
				else
				{
					CmbSegno.SelectedIndex = 1;
				}
				
				if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Detrazione_Strato == true)
				{
					ChkDetrazione_Strato.Checked = true;
				}
				else
				{
					ChkDetrazione_Strato.Checked = false;
				}
				try
				{
					// Only a first character "C" selects Costruzioni; any other selects
					// Demolizioni. An empty or null Fase throws in Substring and is swallowed, so
					// the radio buttons keep the previous row's state and ScomponiFase is not
					// called.
					if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Fase.Substring(0, 1) == "C")
					{
						rbCostruzioni.Checked = true;
						rbDemolizioni.Checked = false;
						
					}
					else
					{
						rbCostruzioni.Checked = false;
						rbDemolizioni.Checked = true;
						
						
					}
					
					ScomponiFase(KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].Fase);
					
				}
				catch
				{}
				try
				{
					// TipoLavoro 0 selects Misura; any other value selects Corpo.
					if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[conta].TipoLavoro == 0)
					{
						rbMisura.Checked = true;
						rbCorpo.Checked = false;
						
					}
					else
					{
						rbMisura.Checked = false;
						rbCorpo.Checked = true;
						
						
					}
				}
				catch
				{}
			}
			
			try
			{
				// The row is selected last, and any exception is ignored.
				GridFormule.Rows[riga].Selected = true;
			}
			catch
			{
				
			}
		}
		
		
		public long HPrimRev;
		
		
		
		
		private bool ordinamentoEseguitoInArchivioMisurazioni = false;
		/// <summary>
		/// Sort state for GridFormule: the sorted column, or null, and its direction, initially
		/// none.
		/// </summary>
		private DataGridViewColumn GridFormule_Colonna_Ordinata = null;
		private SortOrder GridFormule_Criterio_Ordinamento = SortOrder.None;
		
		
		private bool Avviso_Attivazione_Detrazioni = false;
		
		//
		// INIZIO - Gestisco la deroga di un progressivo di un precedente consecutivo  
		// 
		private int Numero_Progressivo_Configurato = 0;
			
		//
		// FINE - Gestisco la deroga di un progressivo di un precedente consecutivo  
		// 
		public const int MAX_TIP_ENT = 4;
		

		//PER CARICARE LA GRIGLIA
		public const int LAR_COL_N = 39;
		/// <summary>
		/// Column widths used when loading the grid; the two ID columns are given width 0.
		/// </summary>
		public const int LAR_COL_MUL = 18; 
		public const int LAR_COL_STI = 18;
		public const int LAR_COL_IDEP = 0;
		
		public const int LAR_COL_IDFRM = 0;
		public const int LAR_COL_DESC_BAR = 242;
		
		public const int ColSel = 1;
		
		//INIZIO 5808 Taglio riga in cantiere
		public static System.Windows.Forms.DragEventArgs ea_Grid;    
		//FINE 5808 Taglio riga in cantiere

		public static char Tipo;						// 'F' se modifica voce di elenco misurazioni - 'E' se si sta inserendo una nuova voce

		/// <summary>
		/// Static, so the current entity type is shared by every instance; EnableEdit passes it to
		/// VerificaEntitaPerStratificazione.
		/// </summary>
		public static string TipoEnt = "";
		public static int IDX_TipoEnt = -1;		// Tipo entità selezionata (es. - Pareti - Porte - ecc )
		public static string IdEnt = "";				// ID univoco del tipo entità
		public static string NomeFam = "";

        public bool FEdit = false;
		public bool FlClickMenu = false;
		public bool FlModifica = false;
		public bool TastShift = false;
		
		private bool UsoEsclusivo;
		
	}
}
