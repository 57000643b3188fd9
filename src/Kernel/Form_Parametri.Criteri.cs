/*
 * Keeps a filter-criteria dialog in step with a parameter chosen elsewhere, arranged as five
 * criterion groups (outer tab Tab_Gruppi_Criteri), each with six criterion kinds (inner tabs Tab_1
 * to Tab_5). Aggiorna_Dialogo copies the globally held parameter name and value from
 * KernelDichiarazioni.Dichiarazioni_Globali into the controls of whichever inner page is active.
 * Each criterion checkbox handler passes its group number and checked state to a shared Gestione
 * method. That method enables or disables the group's controls, clears them and the three
 * parameter lists on uncheck, then calls Upg_Tab. BtnOk_Click accepts the dialog and, depending on
 * whether the group tabs are visible, either stores, converts and empties the criteria matrix, or
 * validates and may warn about the selected parameter.
 */
namespace Kernel {
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Descrizione di riepilogo per Maschere_Form_Parametri.
	/// </summary>
	public partial class Form_Parametri : Form {
		#region Aggiornamento Valori Max & Min Num / Alfa Num / Criterio Minore / Criterio Maggiore / Criterio Contiene / Criterio Non Contiene

		/// <summary>
		/// Routes by two indexes, outer group then inner criterion page, and writes
		/// ParametroSelezionato into the page's label and ValoreParametroSelezionato into its text
		/// box or boxes; for example outer 2 and inner 3 fill Txt_Nome_Parametro_Maggiore_3 and
		/// Lbl_Nome_Parametro_Maggiore_3, while any index outside the cases changes nothing.
		/// </summary>
		private void Aggiorna_Dialogo() {
			// Outer index 0 to 4 selects Tab_1 to Tab_5 and the control suffix _1 to _5; an index
			// of -1, with no tab selected, matches no case and leaves the dialog as it is.
			int var_Tab = Tab_Gruppi_Criteri.SelectedIndex;
			switch(var_Tab){
				case 0:
					// Inner page order, the same in all five groups: 0 numeric range, 1
					// alphanumeric, 2 minore, 3 maggiore, 4 contiene, 5 non contiene.
					switch(Tab_1.SelectedIndex){
						case 0:
							// Min and max both receive the same selected value, so the range
							// starts as a single point, e.g. value 12 gives min 12 and max 12,
							// until the user edits either box.
							this.Txt_Nome_Parametro_Numerico_Min_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Txt_Nome_Parametro_Numerico_Max_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Numerico_1.Text		= KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 1:
							// Only one text box exists on the alphanumeric page, so it receives
							// the value directly alongside the name label.
							this.Txt_Nome_Parametro_Alfanumerico_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Alfanumerico_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 2:
							// The minore, maggiore, contiene and non contiene pages each have one
							// value box and one name label, filled in the same way.
							this.Txt_Nome_Parametro_Minore_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Minore_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 3:
							this.Txt_Nome_Parametro_Maggiore_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Maggiore_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 4:
							this.Txt_Nome_Parametro_Contiene_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Contiene_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 5:
							this.Txt_Nome_Parametro_Non_Contiene_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Non_Contiene_1.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
					}
					break;
				// Second group: the same page mapping as group one, writing to the controls with
				// suffix _2.
				case 1:
					switch(Tab_2.SelectedIndex){
						case 0:
							// Numeric page of group two: min and max both start at the selected
							// value, just as in group one.
							this.Txt_Nome_Parametro_Numerico_Min_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Txt_Nome_Parametro_Numerico_Max_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Numerico_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 1:
							this.Txt_Nome_Parametro_Alfanumerico_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Alfanumerico_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 2:
							this.Txt_Nome_Parametro_Minore_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Minore_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 3:
							this.Txt_Nome_Parametro_Maggiore_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Maggiore_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 4:
							this.Txt_Nome_Parametro_Contiene_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Contiene_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 5:
							this.Txt_Nome_Parametro_Non_Contiene_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Non_Contiene_2.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
					}
					break;
				// Third group: same mapping, controls with suffix _3.
				case 2:
					switch(Tab_3.SelectedIndex){
						case 0:
							this.Txt_Nome_Parametro_Numerico_Min_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Txt_Nome_Parametro_Numerico_Max_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Numerico_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 1:
							this.Txt_Nome_Parametro_Alfanumerico_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Alfanumerico_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 2:
							this.Txt_Nome_Parametro_Minore_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Minore_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 3:
							this.Txt_Nome_Parametro_Maggiore_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Maggiore_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 4:
							this.Txt_Nome_Parametro_Contiene_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Contiene_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 5:
							this.Txt_Nome_Parametro_Non_Contiene_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Non_Contiene_3.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
					}
					break;
				// Fourth group: same mapping, controls with suffix _4.
				case 3:
					switch(Tab_4.SelectedIndex){
						case 0:
							this.Txt_Nome_Parametro_Numerico_Min_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Txt_Nome_Parametro_Numerico_Max_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Numerico_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 1:
							this.Txt_Nome_Parametro_Alfanumerico_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Alfanumerico_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 2:
							this.Txt_Nome_Parametro_Minore_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Minore_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 3:
							this.Txt_Nome_Parametro_Maggiore_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Maggiore_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 4:
							this.Txt_Nome_Parametro_Contiene_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Contiene_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 5:
							this.Txt_Nome_Parametro_Non_Contiene_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Non_Contiene_4.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
					}
					break;
				// Fifth group: same mapping, controls with suffix _5; an outer index above 4
				// reaches no case.
				case 4:
					switch(Tab_5.SelectedIndex){
						case 0:
							this.Txt_Nome_Parametro_Numerico_Min_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Txt_Nome_Parametro_Numerico_Max_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Numerico_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 1:
							this.Txt_Nome_Parametro_Alfanumerico_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Alfanumerico_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 2:
							this.Txt_Nome_Parametro_Minore_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Minore_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 3:
							this.Txt_Nome_Parametro_Maggiore_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Maggiore_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 4:
							this.Txt_Nome_Parametro_Contiene_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Contiene_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
						case 5:
							this.Txt_Nome_Parametro_Non_Contiene_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato;
							this.Lbl_Nome_Parametro_Non_Contiene_5.Text = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato;
							break;
					}
					break;
			}
		}

		#endregion

		#region Pulsanti (Irrilevanti)
		/// <summary>
		/// Handles acceptance of the dialog: it first marks the result as OK, then chooses between
		/// the criteria-matrix path and the single-parameter path by checking whether the group
		/// tabs are shown.
		/// </summary>
		private void BtnOk_Click(object sender, EventArgs e) {
			#region Report di Informazione riguardante le Condizioni di Creazione Filtri
			// Set before any other work; when the form is shown modally, WinForms closes it only
			// after this handler returns, so the warning box below still appears over the open
			// dialog and the result stays OK whatever the user answers.
			DialogResult = DialogResult.OK;

			// With the criteria groups visible, the three calls run in a fixed sequence: store
			// into the matrix, convert the matrix to XML, then empty it, so the conversion sees
			// the stored data and the emptying comes last.
			if(Tab_Gruppi_Criteri.Visible == true){
				Archivia_In_Matrice();
				Matrice_To_Xml();
				Svuota_Matrice();
			}else{
				// Single-parameter path: Convalida runs before the name check, and nothing here
				// depends on its outcome, since the warning below is shown regardless.
				Convalida();
				// Trimmed copy of the global name; ParametroSelezionato must be non-null here,
				// since Trim is called on it directly.
				string var_Parametro_Selezionato = KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato.Trim();
				// An empty or whitespace-only name skips the check entirely and no warning is
				// shown.
				if(var_Parametro_Selezionato != ""){
					// The length test keeps Substring(0,2) in range for one-character names;
					// Replace then removes every "p$" in the string, not only the leading one,
					// e.g. "p$Prezzo unitario" becomes "Prezzo unitario".
					if(var_Parametro_Selezionato.Length >= 2 && var_Parametro_Selezionato.Substring(0,2) == "p$"){
						var_Parametro_Selezionato = var_Parametro_Selezionato.Replace("p$", "");
					}
					// Flag set if any of the four fragments below occurs anywhere in the
					// lower-cased name; several matches leave it simply true.
					bool var_Controllo_Parametro = false;
					// Substring match, not equality, so a longer name such as "Codice di tariffa
					// EP variante" also triggers the warning.
					if(var_Parametro_Selezionato.ToLower().Contains("codice di tariffa ep") == true){var_Controllo_Parametro = true;}
					if(var_Parametro_Selezionato.ToLower().Contains("descrizione sintetica") == true){var_Controllo_Parametro = true;}
					if(var_Parametro_Selezionato.ToLower().Contains("prezzo unitario") == true){var_Controllo_Parametro = true;}
					// The fragment contains an accented character, so the name must carry the same
					// accented letter to match; a plain-letter spelling would not.
					if(var_Parametro_Selezionato.ToLower().Contains("unità di misura") == true){var_Controllo_Parametro = true;}
					if(var_Controllo_Parametro == true){
						// Shows the cleaned name upper-cased inside a warning with a single OK
						// button; the message only advises and does not cancel or change the
						// dialog result.
						MessageBox.Show("E' stato selezionato il parametro:\n\n"
							+ "\t'" + var_Parametro_Selezionato.ToUpper() + "'\n\n"
						    + "Esso è un parametro di 'Tipo' creato, gestito e popolato"
						    + " da Computi in Cloud\n\n"
						    + "La sua posizione ed il suo valore potrebbe cambiare nel"
						    + " tempo in funzione dell'ordinamento configurato nella"
						    + " griglia del dialogo misurazioni."
						    + "\n\nSi consiglia di 'NON' utilizzare tale parametro."
							, Kernel_Lingua.cl.Str(100)
							, MessageBoxButtons.OK, MessageBoxIcon.Warning
							, MessageBoxDefaultButton.Button1);
					}
				}

			}
			#endregion
		}
		#endregion

		#region Gestione Operativa Criterio Minimo - Massimo

		/// <summary>
		/// All five handlers pass their own group number, 1 to 5, and the checkbox's new state to
		/// the shared method, so any change of behaviour belongs in GestioneCriterioMinMax.
		/// </summary>
		private void ChkCriterioMinMax_1_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinMax(1, this.ChkCriterioMinMax_1.Checked);
		}

		private void ChkCriterioMinMax_2_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinMax(2, this.ChkCriterioMinMax_2.Checked);
		}

		private void ChkCriterioMinMax_3_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinMax(3, this.ChkCriterioMinMax_3.Checked);
		}

		private void ChkCriterioMinMax_4_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinMax(4, this.ChkCriterioMinMax_4.Checked);
		}

		private void ChkCriterioMinMax_5_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinMax(5, this.ChkCriterioMinMax_5.Checked);
		}

		/// <summary>
		/// Enables or disables the six numeric-range controls of group id together, resets their
		/// content on uncheck, and always finishes with Upg_Tab; an id outside 1 to 5 changes no
		/// control but still reaches Upg_Tab.
		/// </summary>
		private void GestioneCriterioMinMax(int id, bool Valore) {
			switch(id){
				case 1:
					// The label, name and both boxes follow the checkbox state, so a range
					// criterion is editable only while its checkbox is checked.
					this.Lbl_Range_1.Enabled					= Valore;
					this.Lbl_Nome_Parametro_Numerico_1.Enabled	= Valore;
					this.Lbl_Range_Min_1.Enabled				= Valore;
					this.Lbl_Range_Max_1.Enabled				= Valore;
					this.Txt_Nome_Parametro_Numerico_Min_1.Enabled = Valore;
					this.Txt_Nome_Parametro_Numerico_Max_1.Enabled = Valore;
					// On uncheck the boxes and name label are emptied, so a disabled criterion
					// keeps no stale min, max or parameter name.
					if(Valore==false){
						this.Txt_Nome_Parametro_Numerico_Min_1.Text = "";
						this.Txt_Nome_Parametro_Numerico_Max_1.Text = "";
						this.Lbl_Nome_Parametro_Numerico_1.Text = "";
						// The three parameter lists are shared by every group, so unchecking any
						// group's criterion also drops any selection made for another group.
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group two follows the same steps as group one on the _2 controls.
				case 2:
					this.Lbl_Range_2.Enabled					= Valore;
					this.Lbl_Nome_Parametro_Numerico_2.Enabled	= Valore;
					this.Lbl_Range_Min_2.Enabled				= Valore;
					this.Lbl_Range_Max_2.Enabled				= Valore;
					this.Txt_Nome_Parametro_Numerico_Min_2.Enabled = Valore;
					this.Txt_Nome_Parametro_Numerico_Max_2.Enabled = Valore;
					if(Valore==false){
						this.Txt_Nome_Parametro_Numerico_Min_2.Text = "";
						this.Txt_Nome_Parametro_Numerico_Max_2.Text = "";
						this.Lbl_Nome_Parametro_Numerico_2.Text = "";
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group three, same steps on the _3 controls.
				case 3:
					this.Lbl_Range_3.Enabled					= Valore;
					this.Lbl_Nome_Parametro_Numerico_3.Enabled	= Valore;
					this.Lbl_Range_Min_3.Enabled				= Valore;
					this.Lbl_Range_Max_3.Enabled				= Valore;
					this.Txt_Nome_Parametro_Numerico_Min_3.Enabled = Valore;
					this.Txt_Nome_Parametro_Numerico_Max_3.Enabled = Valore;
					if(Valore==false){
						this.Txt_Nome_Parametro_Numerico_Min_3.Text = "";
						this.Txt_Nome_Parametro_Numerico_Max_3.Text = "";
						this.Lbl_Nome_Parametro_Numerico_3.Text = "";
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group four, same steps on the _4 controls.
				case 4:
					this.Lbl_Range_4.Enabled					= Valore;
					this.Lbl_Nome_Parametro_Numerico_4.Enabled	= Valore;
					this.Lbl_Range_Min_4.Enabled				= Valore;
					this.Lbl_Range_Max_4.Enabled				= Valore;
					this.Txt_Nome_Parametro_Numerico_Min_4.Enabled = Valore;
					this.Txt_Nome_Parametro_Numerico_Max_4.Enabled = Valore;
					if(Valore==false){
						this.Txt_Nome_Parametro_Numerico_Min_4.Text = "";
						this.Txt_Nome_Parametro_Numerico_Max_4.Text = "";
						this.Lbl_Nome_Parametro_Numerico_4.Text = "";
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group five, same steps on the _5 controls.
				case 5:
					this.Lbl_Range_5.Enabled					= Valore;
					this.Lbl_Nome_Parametro_Numerico_5.Enabled	= Valore;
					this.Lbl_Range_Min_5.Enabled				= Valore;
					this.Lbl_Range_Max_5.Enabled				= Valore;
					this.Txt_Nome_Parametro_Numerico_Min_5.Enabled = Valore;
					this.Txt_Nome_Parametro_Numerico_Max_5.Enabled = Valore;
					if(Valore==false){
						this.Txt_Nome_Parametro_Numerico_Min_5.Text = "";
						this.Txt_Nome_Parametro_Numerico_Max_5.Text = "";
						this.Lbl_Nome_Parametro_Numerico_5.Text = "";
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
			}
			// Called after the switch, so it runs on every toggle whether checking or unchecking.
			Upg_Tab();
		}

		#endregion

		#region Gestione Operativa Criterio Alfanumerico

		/// <summary>
		/// Five identical forwarders: each passes its group number and checked state to the shared
		/// alphanumeric method.
		/// </summary>
		private void ChkCriterioAlfaNumerico_1_CheckedChanged(object sender, EventArgs e) {
			GesioneCriterioAlfanumerico(1, this.ChkCriterioAlfaNumerico_1.Checked);
		}

		private void ChkCriterioAlfaNumerico_2_CheckedChanged(object sender, EventArgs e) {
			GesioneCriterioAlfanumerico(2, this.ChkCriterioAlfaNumerico_2.Checked);
		}

		private void ChkCriterioAlfaNumerico_3_CheckedChanged(object sender, EventArgs e) {
			GesioneCriterioAlfanumerico(3, this.ChkCriterioAlfaNumerico_3.Checked);
		}

		private void ChkCriterioAlfaNumerico_4_CheckedChanged(object sender, EventArgs e) {
			GesioneCriterioAlfanumerico(4, this.ChkCriterioAlfaNumerico_4.Checked);
		}

		private void ChkCriterioAlfaNumerico_5_CheckedChanged(object sender, EventArgs e) {
			GesioneCriterioAlfanumerico(5, this.ChkCriterioAlfaNumerico_5.Checked);
		}

		/// <summary>
		/// Toggles the alphanumeric criterion of group id: enables or disables its label, name
		/// label, two choice buttons and text box, resets the choice to Uguale, clears content on
		/// uncheck and ends with Upg_Tab.
		/// </summary>
		private void GesioneCriterioAlfanumerico(int id, bool Valore) {
			switch(id){
				case 1:
					this.Lbl_Parametro_Alfanumerico_1.Enabled		= Valore;
					this.Lbl_Nome_Parametro_Alfanumerico_1.Enabled	= Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Uguale_1.Enabled = Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Diverso_1.Enabled = Valore;
					this.Txt_Nome_Parametro_Alfanumerico_1.Enabled	= Valore;
					// The test holds whenever at least one of the two buttons is unchecked, so in
					// practice every call selects Uguale; for example, Diverso checked and Uguale
					// unchecked makes the test true and Uguale becomes checked.
					if(this.Rb_Nome_Parametro_Alfanumerico_Uguale_1.Checked == false || this.Rb_Nome_Parametro_Alfanumerico_Diverso_1.Checked == false){
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_1.Checked = true;
					}
					// On uncheck the name and value are emptied and Uguale is checked again, so
					// re-enabling the criterion starts from an empty value with the Uguale choice.
					if(Valore==false){
						this.Lbl_Nome_Parametro_Alfanumerico_1.Text  = "";
						this.Txt_Nome_Parametro_Alfanumerico_1.Text  = "";
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_1.Checked = true;
						// Same shared-list clearing as the range criterion, affecting the
						// selection for all groups.
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group two, same steps on the _2 controls.
				case 2:
					this.Lbl_Parametro_Alfanumerico_2.Enabled		= Valore;
					this.Lbl_Nome_Parametro_Alfanumerico_2.Enabled	= Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Uguale_2.Enabled = Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Diverso_2.Enabled = Valore;
					this.Txt_Nome_Parametro_Alfanumerico_2.Enabled	= Valore;
					if(this.Rb_Nome_Parametro_Alfanumerico_Uguale_2.Checked == false || this.Rb_Nome_Parametro_Alfanumerico_Diverso_2.Checked == false){
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_2.Checked = true;
					}
					if(Valore==false){
						this.Lbl_Nome_Parametro_Alfanumerico_2.Text  = "";
						this.Txt_Nome_Parametro_Alfanumerico_2.Text  = "";
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_2.Checked = true;
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group three, same steps on the _3 controls.
				case 3:
					this.Lbl_Parametro_Alfanumerico_3.Enabled		= Valore;
					this.Lbl_Nome_Parametro_Alfanumerico_3.Enabled	= Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Uguale_3.Enabled = Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Diverso_3.Enabled = Valore;
					this.Txt_Nome_Parametro_Alfanumerico_3.Enabled	= Valore;
					if(this.Rb_Nome_Parametro_Alfanumerico_Uguale_3.Checked == false || this.Rb_Nome_Parametro_Alfanumerico_Diverso_3.Checked == false){
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_3.Checked = true;
					}
					if(Valore==false){
						this.Lbl_Nome_Parametro_Alfanumerico_3.Text  = "";
						this.Txt_Nome_Parametro_Alfanumerico_3.Text  = "";
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_3.Checked = true;
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group four, same steps on the _4 controls.
				case 4:
					this.Lbl_Parametro_Alfanumerico_4.Enabled		= Valore;
					this.Lbl_Nome_Parametro_Alfanumerico_4.Enabled	= Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Uguale_4.Enabled = Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Diverso_4.Enabled = Valore;
					this.Txt_Nome_Parametro_Alfanumerico_4.Enabled	= Valore;
					if(this.Rb_Nome_Parametro_Alfanumerico_Uguale_4.Checked == false || this.Rb_Nome_Parametro_Alfanumerico_Diverso_4.Checked == false){
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_4.Checked = true;
					}
					if(Valore==false){
						this.Lbl_Nome_Parametro_Alfanumerico_4.Text  = "";
						this.Txt_Nome_Parametro_Alfanumerico_4.Text  = "";
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_4.Checked = true;
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group five, same steps on the _5 controls.
				case 5:
					this.Lbl_Parametro_Alfanumerico_5.Enabled		= Valore;
					this.Lbl_Nome_Parametro_Alfanumerico_5.Enabled	= Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Uguale_5.Enabled = Valore;
					this.Rb_Nome_Parametro_Alfanumerico_Diverso_5.Enabled = Valore;
					this.Txt_Nome_Parametro_Alfanumerico_5.Enabled	= Valore;
					if(this.Rb_Nome_Parametro_Alfanumerico_Uguale_5.Checked == false || this.Rb_Nome_Parametro_Alfanumerico_Diverso_5.Checked == false){
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_5.Checked = true;
					}
					if(Valore==false){
						this.Lbl_Nome_Parametro_Alfanumerico_5.Text  = "";
						this.Txt_Nome_Parametro_Alfanumerico_5.Text  = "";
						this.Rb_Nome_Parametro_Alfanumerico_Uguale_5.Checked = true;
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
			}
			// Runs after every toggle, including an id outside 1 to 5.
			Upg_Tab();
		}
		#endregion

		#region Gestione Operativa Criterio Minore
		/// <summary>
		/// Five forwarders passing group number and checked state to GestioneCriterioMinore.
		/// </summary>
		private void ChkCriterioMinore_1_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinore(1, this.ChkCriterioMinore_1.Checked);
		}

		private void ChkCriterioMinore_2_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinore(2, this.ChkCriterioMinore_2.Checked);
		}

		private void ChkCriterioMinore_3_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinore(3, this.ChkCriterioMinore_3.Checked);
		}

		private void ChkCriterioMinore_4_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinore(4, this.ChkCriterioMinore_4.Checked);
		}

		private void ChkCriterioMinore_5_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMinore(5, this.ChkCriterioMinore_5.Checked);
		}

		/// <summary>
		/// Enables or disables the four minore controls of group id, empties the name label and
		/// value box on uncheck, clears all three shared lists, and always calls Upg_Tab at the
		/// end.
		/// </summary>
		private void GestioneCriterioMinore(int id, bool Valore) {
			switch(id){
				case 1:
					this.Lbl_Parametro_Minore_1.Enabled				= Valore;
					this.Lbl_Nome_Parametro_Minore_1.Enabled		= Valore;
					this.Lbl_Applica_Valore_Minimo_1.Enabled		= Valore;
					this.Txt_Nome_Parametro_Minore_1.Enabled		= Valore;
					// Clearing on uncheck means a later Aggiorna_Dialogo on the minore page
					// refills the controls from the global selection rather than keeping an old
					// value.
					if(Valore==false){
						this.Lbl_Nome_Parametro_Minore_1.Text		= "";
						this.Txt_Nome_Parametro_Minore_1.Text		= "";
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group two, same steps on the _2 controls.
				case 2:
					this.Lbl_Parametro_Minore_2.Enabled				= Valore;
					this.Lbl_Nome_Parametro_Minore_2.Enabled		= Valore;
					this.Lbl_Applica_Valore_Minimo_2.Enabled		= Valore;
					this.Txt_Nome_Parametro_Minore_2.Enabled		= Valore;
					if(Valore==false){
						this.Lbl_Nome_Parametro_Minore_2.Text		= "";
						this.Txt_Nome_Parametro_Minore_2.Text		= "";
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group three, same steps on the _3 controls.
				case 3:
					this.Lbl_Parametro_Minore_3.Enabled				= Valore;
					this.Lbl_Nome_Parametro_Minore_3.Enabled		= Valore;
					this.Lbl_Applica_Valore_Minimo_3.Enabled		= Valore;
					this.Txt_Nome_Parametro_Minore_3.Enabled		= Valore;
					if(Valore==false){
						this.Lbl_Nome_Parametro_Minore_3.Text		= "";
						this.Txt_Nome_Parametro_Minore_3.Text		= "";
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group four, same steps on the _4 controls.
				case 4:
					this.Lbl_Parametro_Minore_4.Enabled				= Valore;
					this.Lbl_Nome_Parametro_Minore_4.Enabled		= Valore;
					this.Lbl_Applica_Valore_Minimo_4.Enabled		= Valore;
					this.Txt_Nome_Parametro_Minore_4.Enabled		= Valore;
					if(Valore==false){
						this.Lbl_Nome_Parametro_Minore_4.Text		= "";
						this.Txt_Nome_Parametro_Minore_4.Text		= "";
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
				// Group five, same steps on the _5 controls.
				case 5:
					this.Lbl_Parametro_Minore_5.Enabled				= Valore;
					this.Lbl_Nome_Parametro_Minore_5.Enabled		= Valore;
					this.Lbl_Applica_Valore_Minimo_5.Enabled		= Valore;
					this.Txt_Nome_Parametro_Minore_5.Enabled		= Valore;
					if(Valore==false){
						this.Lbl_Nome_Parametro_Minore_5.Text		= "";
						this.Txt_Nome_Parametro_Minore_5.Text		= "";
						this.ListaParametri_Istanza.ClearSelection();
						this.ListaParametri_Tipo.ClearSelection();
						this.ListaParametri_Mat.ClearSelection();
					}
					break;
			}
			// Follows the switch like the other criterion methods, so Upg_Tab sees the updated
			// enabled state.
			Upg_Tab();
		}
		#endregion

		#region Gestione Operativa Criterio Maggiore

		/// <summary>
		/// Five forwarders passing group number 1 to 5 and the checked state to
		/// GestioneCriterioMaggiore, in the same pattern as the other criteria.
		/// </summary>
		private void ChkCriterioMaggiore_1_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMaggiore(1, this.ChkCriterioMaggiore_1.Checked);
		}

		private void ChkCriterioMaggiore_2_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMaggiore(2, this.ChkCriterioMaggiore_2.Checked);
		}

		private void ChkCriterioMaggiore_3_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMaggiore(3, this.ChkCriterioMaggiore_3.Checked);
		}

		private void ChkCriterioMaggiore_4_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMaggiore(4, this.ChkCriterioMaggiore_4.Checked);
		}

		private void ChkCriterioMaggiore_5_CheckedChanged(object sender, EventArgs e) {
			GestioneCriterioMaggiore(5, this.ChkCriterioMaggiore_5.Checked);
		}

		#endregion
	}
}
