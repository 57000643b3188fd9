/*
 * Prepares the parameter selection form when it loads. It fills the parameter grids, lays them
 * out, checks the window icon through Dichiarazioni_Globali and clears any preselected rows. It
 * then queues a block on the UI message loop that runs only when the criteria tab control is
 * visible. That block copies five entries of the shared Dichiarazioni_Globali.TblIc into five
 * numbered sets of checkboxes, radio buttons, text boxes and labels, one set per criteria group.
 * Before the queued block runs, the rest of the handler uses the Param_* mode flags to pick the
 * two hint label texts, remove tab pages and set the window title, then chooses the starting tab
 * and the OK button tooltip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Kernel_Lingua;
using KernelDichiarazioni;
using Color = System.Drawing.Color;
namespace Kernel
{
    public partial class Form_Parametri : Form
    {
/// <summary>
/// Load handler, and its order of steps matters. ParametroIniziale is captured and the grids are
/// filled before the resize pass, so that pass runs on grids that already hold their rows. The
/// default hint texts are set before the mode branches further down, which may overwrite them.
/// </summary>
private void RRParametri_Load(object sender, EventArgs e)
        {
			Form form = this;
			// The selected parameter name is stored trimmed, so '  Area ' is kept as 'Area'.
			// ParametroSelezionato must not be null here, because calling Trim on a null reference
			// throws NullReferenceException.
			ParametroIniziale = Dichiarazioni_Globali.ParametroSelezionato.Trim();
			PopolaGriglia();
			// The resize handler is called directly with a null sender and null event args, so it
			// must not read either argument.
			RRParametri_Resize(null, null);
			// When GestisciIcona returns false the form is closed, but this method does not return
			// at that point. The selection clearing, label setup and every statement below still
			// execute.
			if (!Dichiarazioni_Globali.GestisciIcona(form, view: true))
			{
				Close();
			}
			// ClearSelection removes any selection left in each grid after it was filled, so none
			// of the three lists opens with a highlighted row.
			ListaParametri_Istanza.ClearSelection();
			ListaParametri_Tipo.ClearSelection();
			ListaParametri_Mat.ClearSelection();
			// Default hint texts come from the language table. Lbl_Info_Unita_01 keeps its text
			// for the rest of the method. Lbl_Info_Unita_02 and _03 may be replaced by the mode
			// branches and by the Wbs color check below.
			Lbl_Info_Unita_01.Text = Kernel_Lingua.cl.Str(2429);
			Lbl_Info_Unita_02.Text = Kernel_Lingua.cl.Str(2430);
			Lbl_Info_Unita_03.Text = Kernel_Lingua.cl.Str(2431);
			// The criteria groups are restored only when their tab control is visible. When they
			// are not, TblIc is never touched here and the OK button keeps its designer state.
			// The check runs once the form is shown, since Visible reads false until then.
			BeginInvoke((MethodInvoker)delegate
			{
			if (Tab_Gruppi_Criteri.Visible)
			{
				BtnOk.Enabled = true;
				// Xml_To_Matrice runs before the first TblIc read. Every statement after it
				// indexes TblIc[0] through TblIc[4], so TblIc must hold at least five usable
				// entries by this point or the first access throws.
				Xml_To_Matrice();
				// Entry i of TblIc feeds the controls with suffix i + 1, so TblIc[0] fills the _1
				// controls and TblIc[4] the _5 controls. Assigning Checked raises CheckedChanged
				// whenever the value actually changes, so any handlers wired to these checkboxes
				// run during this restore.
				ChkCriterioMinMax_1.Checked = Dichiarazioni_Globali.TblIc[0].ChkCriterioMinMax;
				ChkCriterioMinMax_2.Checked = Dichiarazioni_Globali.TblIc[1].ChkCriterioMinMax;
				ChkCriterioMinMax_3.Checked = Dichiarazioni_Globali.TblIc[2].ChkCriterioMinMax;
				ChkCriterioMinMax_4.Checked = Dichiarazioni_Globali.TblIc[3].ChkCriterioMinMax;
				ChkCriterioMinMax_5.Checked = Dichiarazioni_Globali.TblIc[4].ChkCriterioMinMax;
				// Every text value in this block follows one rule: a null entry shows as an empty
				// string, and any other value is shown through Trim, so ' abc ' appears as 'abc'.
				// The Numerico fields and the alphanumeric labels go through ToString before Trim.
				// Setting Text raises TextChanged on each control whose text changes.
				if (Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Numerico_Min == null)
				{
					Txt_Nome_Parametro_Numerico_Min_1.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Min_1.Text = Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Numerico_Min.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Numerico_Min == null)
				{
					Txt_Nome_Parametro_Numerico_Min_2.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Min_2.Text = Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Numerico_Min.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Numerico_Min == null)
				{
					Txt_Nome_Parametro_Numerico_Min_3.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Min_3.Text = Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Numerico_Min.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Numerico_Min == null)
				{
					Txt_Nome_Parametro_Numerico_Min_4.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Min_4.Text = Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Numerico_Min.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Numerico_Min == null)
				{
					Txt_Nome_Parametro_Numerico_Min_5.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Min_5.Text = Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Numerico_Min.ToString().Trim();
				}
				// The max boxes for the five groups use the same null-to-empty rule as the min
				// boxes above, reading Txt_Nome_Parametro_Numerico_Max from the same entries.
				if (Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Numerico_Max == null)
				{
					Txt_Nome_Parametro_Numerico_Max_1.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Max_1.Text = Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Numerico_Max.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Numerico_Max == null)
				{
					Txt_Nome_Parametro_Numerico_Max_2.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Max_2.Text = Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Numerico_Max.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Numerico_Max == null)
				{
					Txt_Nome_Parametro_Numerico_Max_3.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Max_3.Text = Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Numerico_Max.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Numerico_Max == null)
				{
					Txt_Nome_Parametro_Numerico_Max_4.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Max_4.Text = Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Numerico_Max.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Numerico_Max == null)
				{
					Txt_Nome_Parametro_Numerico_Max_5.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Numerico_Max_5.Text = Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Numerico_Max.ToString().Trim();
				}
				// Labels are restored the same way as the text boxes, so a null value clears any
				// text the label held from the designer.
				if (Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Numerico == null)
				{
					Lbl_Nome_Parametro_Numerico_1.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Numerico_1.Text = Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Numerico.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Numerico == null)
				{
					Lbl_Nome_Parametro_Numerico_2.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Numerico_2.Text = Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Numerico.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Numerico == null)
				{
					Lbl_Nome_Parametro_Numerico_3.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Numerico_3.Text = Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Numerico.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Numerico == null)
				{
					Lbl_Nome_Parametro_Numerico_4.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Numerico_4.Text = Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Numerico.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Numerico == null)
				{
					Lbl_Nome_Parametro_Numerico_5.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Numerico_5.Text = Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Numerico.ToString().Trim();
				}
				ChkCriterioAlfaNumerico_1.Checked = Dichiarazioni_Globali.TblIc[0].ChkCriterioAlfaNumerico;
				ChkCriterioAlfaNumerico_2.Checked = Dichiarazioni_Globali.TblIc[1].ChkCriterioAlfaNumerico;
				ChkCriterioAlfaNumerico_3.Checked = Dichiarazioni_Globali.TblIc[2].ChkCriterioAlfaNumerico;
				ChkCriterioAlfaNumerico_4.Checked = Dichiarazioni_Globali.TblIc[3].ChkCriterioAlfaNumerico;
				ChkCriterioAlfaNumerico_5.Checked = Dichiarazioni_Globali.TblIc[4].ChkCriterioAlfaNumerico;
				// For each group the Uguale and Diverso radio buttons are set from two separate
				// flags, Uguale first and Diverso second. Suppose both flags are true and the two
				// buttons share a container with AutoCheck on. Then Diverso is left checked,
				// because checking a RadioButton unchecks its siblings.
				Rb_Nome_Parametro_Alfanumerico_Uguale_1.Checked = Dichiarazioni_Globali.TblIc[0].Rb_Nome_Parametro_Alfanumerico_Uguale;
				Rb_Nome_Parametro_Alfanumerico_Diverso_1.Checked = Dichiarazioni_Globali.TblIc[0].Rb_Nome_Parametro_Alfanumerico_Diverso;
				Rb_Nome_Parametro_Alfanumerico_Uguale_2.Checked = Dichiarazioni_Globali.TblIc[1].Rb_Nome_Parametro_Alfanumerico_Uguale;
				Rb_Nome_Parametro_Alfanumerico_Diverso_2.Checked = Dichiarazioni_Globali.TblIc[1].Rb_Nome_Parametro_Alfanumerico_Diverso;
				Rb_Nome_Parametro_Alfanumerico_Uguale_3.Checked = Dichiarazioni_Globali.TblIc[2].Rb_Nome_Parametro_Alfanumerico_Uguale;
				Rb_Nome_Parametro_Alfanumerico_Diverso_3.Checked = Dichiarazioni_Globali.TblIc[2].Rb_Nome_Parametro_Alfanumerico_Diverso;
				Rb_Nome_Parametro_Alfanumerico_Uguale_4.Checked = Dichiarazioni_Globali.TblIc[3].Rb_Nome_Parametro_Alfanumerico_Uguale;
				Rb_Nome_Parametro_Alfanumerico_Diverso_4.Checked = Dichiarazioni_Globali.TblIc[3].Rb_Nome_Parametro_Alfanumerico_Diverso;
				Rb_Nome_Parametro_Alfanumerico_Uguale_5.Checked = Dichiarazioni_Globali.TblIc[4].Rb_Nome_Parametro_Alfanumerico_Uguale;
				Rb_Nome_Parametro_Alfanumerico_Diverso_5.Checked = Dichiarazioni_Globali.TblIc[4].Rb_Nome_Parametro_Alfanumerico_Diverso;
				// Unlike the Numerico fields above, the alphanumeric texts call Trim directly with
				// no ToString. A null value still gives an empty box.
				if (Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Alfanumerico == null)
				{
					Txt_Nome_Parametro_Alfanumerico_1.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Alfanumerico_1.Text = Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Alfanumerico.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Alfanumerico == null)
				{
					Txt_Nome_Parametro_Alfanumerico_2.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Alfanumerico_2.Text = Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Alfanumerico.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Alfanumerico == null)
				{
					Txt_Nome_Parametro_Alfanumerico_3.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Alfanumerico_3.Text = Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Alfanumerico.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Alfanumerico == null)
				{
					Txt_Nome_Parametro_Alfanumerico_4.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Alfanumerico_4.Text = Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Alfanumerico.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Alfanumerico == null)
				{
					Txt_Nome_Parametro_Alfanumerico_5.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Alfanumerico_5.Text = Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Alfanumerico.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Alfanumerico == null)
				{
					Lbl_Nome_Parametro_Alfanumerico_1.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Alfanumerico_1.Text = Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Alfanumerico.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Alfanumerico == null)
				{
					Lbl_Nome_Parametro_Alfanumerico_2.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Alfanumerico_2.Text = Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Alfanumerico.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Alfanumerico == null)
				{
					Lbl_Nome_Parametro_Alfanumerico_3.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Alfanumerico_3.Text = Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Alfanumerico.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Alfanumerico == null)
				{
					Lbl_Nome_Parametro_Alfanumerico_4.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Alfanumerico_4.Text = Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Alfanumerico.ToString().Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Alfanumerico == null)
				{
					Lbl_Nome_Parametro_Alfanumerico_5.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Alfanumerico_5.Text = Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Alfanumerico.ToString().Trim();
				}
				// The Minore, Maggiore, Contiene and Non_Contiene blocks repeat one pattern per
				// group. Each group gets one checkbox, one text box and one label, taken from the
				// matching TblIc fields with the same index-to-suffix mapping.
				ChkCriterioMinore_1.Checked = Dichiarazioni_Globali.TblIc[0].ChkCriterioMinore;
				ChkCriterioMinore_2.Checked = Dichiarazioni_Globali.TblIc[1].ChkCriterioMinore;
				ChkCriterioMinore_3.Checked = Dichiarazioni_Globali.TblIc[2].ChkCriterioMinore;
				ChkCriterioMinore_4.Checked = Dichiarazioni_Globali.TblIc[3].ChkCriterioMinore;
				ChkCriterioMinore_5.Checked = Dichiarazioni_Globali.TblIc[4].ChkCriterioMinore;
				if (Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Minore == null)
				{
					Txt_Nome_Parametro_Minore_1.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Minore_1.Text = Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Minore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Minore == null)
				{
					Txt_Nome_Parametro_Minore_2.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Minore_2.Text = Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Minore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Minore == null)
				{
					Txt_Nome_Parametro_Minore_3.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Minore_3.Text = Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Minore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Minore == null)
				{
					Txt_Nome_Parametro_Minore_4.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Minore_4.Text = Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Minore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Minore == null)
				{
					Txt_Nome_Parametro_Minore_5.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Minore_5.Text = Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Minore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Minore == null)
				{
					Lbl_Nome_Parametro_Minore_1.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Minore_1.Text = Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Minore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Minore == null)
				{
					Lbl_Nome_Parametro_Minore_2.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Minore_2.Text = Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Minore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Minore == null)
				{
					Lbl_Nome_Parametro_Minore_3.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Minore_3.Text = Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Minore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Minore == null)
				{
					Lbl_Nome_Parametro_Minore_4.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Minore_4.Text = Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Minore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Minore == null)
				{
					Lbl_Nome_Parametro_Minore_5.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Minore_5.Text = Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Minore.Trim();
				}
				ChkCriterioMaggiore_1.Checked = Dichiarazioni_Globali.TblIc[0].ChkCriterioMaggiore;
				ChkCriterioMaggiore_2.Checked = Dichiarazioni_Globali.TblIc[1].ChkCriterioMaggiore;
				ChkCriterioMaggiore_3.Checked = Dichiarazioni_Globali.TblIc[2].ChkCriterioMaggiore;
				ChkCriterioMaggiore_4.Checked = Dichiarazioni_Globali.TblIc[3].ChkCriterioMaggiore;
				ChkCriterioMaggiore_5.Checked = Dichiarazioni_Globali.TblIc[4].ChkCriterioMaggiore;
				if (Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Maggiore == null)
				{
					Txt_Nome_Parametro_Maggiore_1.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Maggiore_1.Text = Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Maggiore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Maggiore == null)
				{
					Txt_Nome_Parametro_Maggiore_2.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Maggiore_2.Text = Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Maggiore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Maggiore == null)
				{
					Txt_Nome_Parametro_Maggiore_3.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Maggiore_3.Text = Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Maggiore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Maggiore == null)
				{
					Txt_Nome_Parametro_Maggiore_4.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Maggiore_4.Text = Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Maggiore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Maggiore == null)
				{
					Txt_Nome_Parametro_Maggiore_5.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Maggiore_5.Text = Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Maggiore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Maggiore == null)
				{
					Lbl_Nome_Parametro_Maggiore_1.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Maggiore_1.Text = Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Maggiore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Maggiore == null)
				{
					Lbl_Nome_Parametro_Maggiore_2.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Maggiore_2.Text = Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Maggiore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Maggiore == null)
				{
					Lbl_Nome_Parametro_Maggiore_3.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Maggiore_3.Text = Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Maggiore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Maggiore == null)
				{
					Lbl_Nome_Parametro_Maggiore_4.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Maggiore_4.Text = Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Maggiore.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Maggiore == null)
				{
					Lbl_Nome_Parametro_Maggiore_5.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Maggiore_5.Text = Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Maggiore.Trim();
				}
				ChkCriterioContiene_1.Checked = Dichiarazioni_Globali.TblIc[0].ChkCriterioContiene;
				ChkCriterioContiene_2.Checked = Dichiarazioni_Globali.TblIc[1].ChkCriterioContiene;
				ChkCriterioContiene_3.Checked = Dichiarazioni_Globali.TblIc[2].ChkCriterioContiene;
				ChkCriterioContiene_4.Checked = Dichiarazioni_Globali.TblIc[3].ChkCriterioContiene;
				ChkCriterioContiene_5.Checked = Dichiarazioni_Globali.TblIc[4].ChkCriterioContiene;
				if (Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Contiene == null)
				{
					Txt_Nome_Parametro_Contiene_1.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Contiene_1.Text = Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Contiene == null)
				{
					Txt_Nome_Parametro_Contiene_2.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Contiene_2.Text = Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Contiene == null)
				{
					Txt_Nome_Parametro_Contiene_3.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Contiene_3.Text = Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Contiene == null)
				{
					Txt_Nome_Parametro_Contiene_4.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Contiene_4.Text = Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Contiene == null)
				{
					Txt_Nome_Parametro_Contiene_5.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Contiene_5.Text = Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Contiene == null)
				{
					Lbl_Nome_Parametro_Contiene_1.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Contiene_1.Text = Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Contiene == null)
				{
					Lbl_Nome_Parametro_Contiene_2.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Contiene_2.Text = Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Contiene == null)
				{
					Lbl_Nome_Parametro_Contiene_3.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Contiene_3.Text = Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Contiene == null)
				{
					Lbl_Nome_Parametro_Contiene_4.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Contiene_4.Text = Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Contiene == null)
				{
					Lbl_Nome_Parametro_Contiene_5.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Contiene_5.Text = Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Contiene.Trim();
				}
				// The checkboxes are named ChkCriterioNon_Contiene_n, while the TblIc member is
				// ChkCriterio_Non_Contiene. The two spellings are different members, mapped one to
				// one by index.
				ChkCriterioNon_Contiene_1.Checked = Dichiarazioni_Globali.TblIc[0].ChkCriterio_Non_Contiene;
				ChkCriterioNon_Contiene_2.Checked = Dichiarazioni_Globali.TblIc[1].ChkCriterio_Non_Contiene;
				ChkCriterioNon_Contiene_3.Checked = Dichiarazioni_Globali.TblIc[2].ChkCriterio_Non_Contiene;
				ChkCriterioNon_Contiene_4.Checked = Dichiarazioni_Globali.TblIc[3].ChkCriterio_Non_Contiene;
				ChkCriterioNon_Contiene_5.Checked = Dichiarazioni_Globali.TblIc[4].ChkCriterio_Non_Contiene;
				if (Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Non_Contiene == null)
				{
					Txt_Nome_Parametro_Non_Contiene_1.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Non_Contiene_1.Text = Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Non_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Non_Contiene == null)
				{
					Txt_Nome_Parametro_Non_Contiene_2.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Non_Contiene_2.Text = Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Non_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Non_Contiene == null)
				{
					Txt_Nome_Parametro_Non_Contiene_3.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Non_Contiene_3.Text = Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Non_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Non_Contiene == null)
				{
					Txt_Nome_Parametro_Non_Contiene_4.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Non_Contiene_4.Text = Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Non_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Non_Contiene == null)
				{
					Txt_Nome_Parametro_Non_Contiene_5.Text = "";
				}
				else
				{
					Txt_Nome_Parametro_Non_Contiene_5.Text = Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Non_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Non_Contiene == null)
				{
					Lbl_Nome_Parametro_Non_Contiene_1.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Non_Contiene_1.Text = Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Non_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Non_Contiene == null)
				{
					Lbl_Nome_Parametro_Non_Contiene_2.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Non_Contiene_2.Text = Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Non_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Non_Contiene == null)
				{
					Lbl_Nome_Parametro_Non_Contiene_3.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Non_Contiene_3.Text = Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Non_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Non_Contiene == null)
				{
					Lbl_Nome_Parametro_Non_Contiene_4.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Non_Contiene_4.Text = Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Non_Contiene.Trim();
				}
				if (Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Non_Contiene == null)
				{
					Lbl_Nome_Parametro_Non_Contiene_5.Text = "";
				}
				else
				{
					Lbl_Nome_Parametro_Non_Contiene_5.Text = Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Non_Contiene.Trim();
				}
				// Once all controls are filled, both tab controls return to their first page, so
				// the first group is shown whatever page was selected before.
				Tab_Gruppi_Criteri.SelectTab(0);
				Tab_1.SelectTab(0);
				// Aggiorna_Elenco runs only after every criterion control in the five groups has
				// been given its restored value.
				Aggiorna_Elenco();
				// BtnTest is made visible only on this path. When the criteria tab control is
				// hidden, the button keeps the visibility it had before Load.
				BtnTest.Visible = true;
			}
			});
			// Although written after it, this code runs before the queued block. BeginInvoke only
			// posts the delegate to the message loop, and the delegate executes after Load
			// returns. The Param_* checks form one else-if chain, so only the first true flag
			// among IFC, Locale, Vano, MagiCAD and MaterialeGlobale sets the hints. For example,
			// with Param_IFC and Param_Vano both true, only the IFC texts are used.
			if (Param_IFC)
			{
				Lbl_Info_Unita_02.Text = "Selezionare con cura il parametro IFC da utilizzare per interpretare ‘Categoria e Tipo’ (Famiglia) in";
				Lbl_Info_Unita_03.Text = "Revit accertandosi che esso sia presente in TUTTE le entità del file IFC che si intendano gestire!";
			}
			else if (Param_Locale)
			{
				Lbl_Info_Unita_02.Text = "Selezionare con cura il parametro di istanza del 'Locale' da utilizzare per interpretare e simulare il ‘Tipo’ in";
				Lbl_Info_Unita_03.Text = "Revit accertandosi che esso sia presente in TUTTI locali che si intendano gestire!";
			}
			else if (Param_Vano)
			{
				Lbl_Info_Unita_02.Text = "Selezionare con cura il parametro di istanza del 'Vano' da utilizzare per interpretare e simulare il ‘Tipo’ in";
				Lbl_Info_Unita_03.Text = "Revit accertandosi che esso sia presente in TUTTI vani che si intendano gestire!";
			}
			else if (Param_MagiCAD)
			{
				// Param_Istanza and Param_Tipo are tested separately, not as else-if. With only
				// Param_Istanza true, the TabTipo page is removed; with only Param_Tipo true, the
				// TabIstanza page is removed. With both true, both pages are removed, and the Tipo
				// title and hint win because they are assigned second.
				if (Param_Istanza)
				{
					base.Text = "Selezionare il parametro di Istanza nell'entità MagiCAD da utilizzare nelle Misurazioni";
					Lbl_Info_Unita_02.Text = "In fase di assegnazione saranno rilevati solo i parametri di Istanza popolati ed aventi un valore!";
					Tabulazioni.TabPages.Remove(TabTipo);
				}
				if (Param_Tipo)
				{
					base.Text = "Selezionare il parametro di Tipo nell'entità MagiCAD da utilizzare nelle Misurazioni";
					Lbl_Info_Unita_02.Text = "In fase di assegnazione saranno rilevati solo i parametri di Tipo popolati ed aventi un valore!";
					Tabulazioni.TabPages.Remove(TabIstanza);
				}
				// This note and the removal of TabMat apply to every MagiCAD case, including the
				// one where neither Param_Istanza nor Param_Tipo is set.
				Lbl_Info_Unita_03.Text = "NOTA: In presenza sia di parametri di Istanza che di Tipo sarà data priorità ai parametri di Istanza";
				Tabulazioni.TabPages.Remove(TabMat);
			}
			else if (Param_MaterialeGlobale)
			{
				// Param_MaterialeGlobale is already true inside this branch, so the outcome
				// depends only on Param_Istanza. False selects the first pair of texts, and true
				// selects the pair built from the language category names.
				if (!Param_Istanza && Param_MaterialeGlobale)
				{
					Lbl_Info_Unita_02.Text = "Selezionare con cura il parametro 'Materiale' da utilizzare per";
					Lbl_Info_Unita_03.Text = "collocare la misurazione nella struttura WBS corrispondente!";
				}
				else
				{
					Lbl_Info_Unita_02.Text = "Selezionare con cura il parametro 'Materiale' da utilizzare per collocare la misurazione nella";
					// The sentence joins three Kernel_Lingua.cl texts with a comma and 'e'. For
					// texts A, B and C this gives 'struttura delle A, B e C corrispondenti!'.
					Lbl_Info_Unita_03.Text = "struttura delle " + Kernel_Lingua.cl.TestoSuper_Categorie + ", " + Kernel_Lingua.cl.TestoCategorie + " e " + Kernel_Lingua.cl.TestoSub_Categorie + " corrispondenti!";
				}
			}
			// This check sits outside the else-if chain and runs after it. When the instance
			// grid's background equals the color AssegnaColore returns for "Wbs", its two texts
			// replace whatever any branch set. System.Drawing.Color equality also compares whether
			// a color is named, so a named color and an unnamed one with the same ARGB value do
			// not match.
			if (ListaParametri_Istanza.BackgroundColor == Dichiarazioni_Globali.AssegnaColore(null, "Wbs"))
			{
				Lbl_Info_Unita_02.Text = "Selezionare con cura il parametro da utilizzare per collocare la misurazione";
				Lbl_Info_Unita_03.Text = "nella struttura corrispondente della WBS che si intenda organizzare!";
			}
			// The starting tab is chosen by index. A value of "T" in
			// Tipo_Parametro_Revit_Visualizzabile takes priority over Param_MaterialeGlobale, and
			// with neither the tab control keeps its current selection. The indexes count the
			// pages left after any Remove calls above, so after the MagiCAD removals index 1 may
			// point at a different page.
			if (Dichiarazioni_Globali.Tipo_Parametro_Revit_Visualizzabile == "T")
			{
				Tabulazioni.SelectedIndex = 1;
			}
			else if (Param_MaterialeGlobale)
			{
				Tabulazioni.SelectedIndex = 2;
			}
			// The tooltip text for language entry 2427 is passed through Visualizza_ToolTips_Lt,
			// and the string that helper returns is what SetToolTip attaches to BtnOk.
			toolTip1.SetToolTip(BtnOk, Dichiarazioni_Globali.Visualizza_ToolTips_Lt(Kernel_Lingua.cl.Str(2427)));
        }
    }
}
