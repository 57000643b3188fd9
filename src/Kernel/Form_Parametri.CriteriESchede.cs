/*
 * Manages the criteria part of the parameters dialog. The dialog has five criteria groups, and
 * each group has six criterion pages. Ticking a greater-than, contains or does-not-contain box
 * enables that criterion's controls, and unticking clears them. Every toggle and every tab change
 * ends in Upg_Tab, which rebuilds all tab captions from the check boxes. On a tab change,
 * Aggiorna_Elenco first clears the three parameter lists. It then highlights the parameter named
 * on the visible page, but only when that criterion is checked. The check boxes and the three
 * lists are the state that all of these methods share. OttimizzaValore reduces typed text to a
 * numeric string, and closing the form resets a global parameter-type value.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.Creation;
using Autodesk.Revit.UI;
using KernelDichiarazioni;


namespace Kernel
{
    public partial class Form_Parametri : System.Windows.Forms.Form
    {


        #region " EventI Gestione LISTE "

        #region " LISTA CATEGORIE - EventA di sistema. "

        /// <summary>
        /// Enables or disables the greater-than criterion controls of group id (1 to 5). Any other
        /// id changes no control but still refreshes the captions.
        /// </summary>
        private void GestioneCriterioMaggiore(int id, bool Valore)
        {
            // Only one branch can run, and it touches only the controls whose suffix equals id.
            // Groups therefore never change each other's labels or text boxes, but every group
            // shares the same three parameter lists. The check box itself is never set here, so
            // this method never raises CheckedChanged again.
            if (id == 1)
            {
                // The four controls of a criterion always end up with one shared enabled state.
                // Checking the criterion makes all four usable, and unchecking greys all four out.
                Lbl_Parametro_Maggiore_1.Enabled = Valore;
                Lbl_Nome_Parametro_Maggiore_1.Enabled = Valore;
                Lbl_Applica_Valore_Maggiore_1.Enabled = Valore;
                Txt_Nome_Parametro_Maggiore_1.Enabled = Valore;

                // Switching a criterion off clears its parameter name and value, and it clears the
                // selection in all three parameter lists. This keeps a stale highlight from
                // pointing at a parameter the criterion no longer uses.
                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Maggiore_1.Text = "";
                    Txt_Nome_Parametro_Maggiore_1.Text = "";

                    // All three lists are cleared, whichever one holds the parameter. After an
                    // untick, no list shows any selection.
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 2)
            {
                // Group 2 runs the same steps as group 1, and only the control suffix changes.
                Lbl_Parametro_Maggiore_2.Enabled = Valore;
                Lbl_Nome_Parametro_Maggiore_2.Enabled = Valore;
                Lbl_Applica_Valore_Maggiore_2.Enabled = Valore;
                Txt_Nome_Parametro_Maggiore_2.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Maggiore_2.Text = "";
                    Txt_Nome_Parametro_Maggiore_2.Text = "";

                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 3)
            {
                // Group 3 runs the same steps, with suffix 3.
                Lbl_Parametro_Maggiore_3.Enabled = Valore;
                Lbl_Nome_Parametro_Maggiore_3.Enabled = Valore;
                Lbl_Applica_Valore_Maggiore_3.Enabled = Valore;
                Txt_Nome_Parametro_Maggiore_3.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Maggiore_3.Text = "";
                    Txt_Nome_Parametro_Maggiore_3.Text = "";

                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 4)
            {
                // Group 4 runs the same steps, with suffix 4.
                Lbl_Parametro_Maggiore_4.Enabled = Valore;
                Lbl_Nome_Parametro_Maggiore_4.Enabled = Valore;
                Lbl_Applica_Valore_Maggiore_4.Enabled = Valore;
                Txt_Nome_Parametro_Maggiore_4.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Maggiore_4.Text = "";
                    Txt_Nome_Parametro_Maggiore_4.Text = "";

                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 5)
            {
                // Group 5 runs the same steps, with suffix 5.
                Lbl_Parametro_Maggiore_5.Enabled = Valore;
                Lbl_Nome_Parametro_Maggiore_5.Enabled = Valore;
                Lbl_Applica_Valore_Maggiore_5.Enabled = Valore;
                Txt_Nome_Parametro_Maggiore_5.Enabled = Valore;

                if (Valore == false)
                {
                    // Emptying the text box drops the typed value, so ticking the box again later
                    // starts from a blank value.
                    Lbl_Nome_Parametro_Maggiore_5.Text = "";
                    Txt_Nome_Parametro_Maggiore_5.Text = "";
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }

            // Refreshed on every toggle, so the "(n)" counts always match the check boxes.
            Upg_Tab();
        }

        /// <summary>
        /// Each check box passes its own group number, so handlers 1 to 5 must stay wired to the
        /// matching controls.
        /// </summary>
        private void ChkCriterioContiene_1_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is read inside the handler, so it already holds the new state. A tick passes
            // true and enables the group's controls. An untick passes false, which also clears
            // them.
            GestioneCriterioContiene(1, ChkCriterioContiene_1.Checked);
        }

        /// <summary>
        /// This handler is wired to the group 2 box and passes 2.
        /// </summary>
        private void ChkCriterioContiene_2_CheckedChanged(object sender, EventArgs e)
        {
            // For example, unticking the group 2 contains box calls GestioneCriterioContiene(2,
            // false). That empties Lbl_Nome_Parametro_Contiene_2 and
            // Txt_Nome_Parametro_Contiene_2, then refreshes the captions.
            GestioneCriterioContiene(2, ChkCriterioContiene_2.Checked);
        }

        /// <summary>
        /// This handler is wired to the group 3 box and passes 3.
        /// </summary>
        private void ChkCriterioContiene_3_CheckedChanged(object sender, EventArgs e)
        {
            GestioneCriterioContiene(3, ChkCriterioContiene_3.Checked);
        }

        /// <summary>
        /// This handler is wired to the group 4 box and passes 4.
        /// </summary>
        private void ChkCriterioContiene_4_CheckedChanged(object sender, EventArgs e)
        {
            GestioneCriterioContiene(4, ChkCriterioContiene_4.Checked);
        }

        /// <summary>
        /// This handler is wired to the group 5 box and passes 5.
        /// </summary>
        private void ChkCriterioContiene_5_CheckedChanged(object sender, EventArgs e)
        {
            GestioneCriterioContiene(5, ChkCriterioContiene_5.Checked);
        }

        /// <summary>
        /// Same rules as GestioneCriterioMaggiore, applied to the contains criterion of group id.
        /// </summary>
        private void GestioneCriterioContiene(int id, bool Valore)
        {
            // The branch layout matches the greater-than version. A group's Contiene controls
            // change only through this method and the matching check box.
            if (id == 1)
            {
                // Enabling moves the caption label, the name label, the apply-value label and the
                // value text box together.
                Lbl_Parametro_Contiene_1.Enabled = Valore;
                Lbl_Nome_Parametro_Contiene_1.Enabled = Valore;
                Lbl_Applica_Valore_Contiene_1.Enabled = Valore;
                Txt_Nome_Parametro_Contiene_1.Enabled = Valore;

                if (Valore == false)
                {
                    // The parameter-name label is emptied here. Aggiorna_Elenco passes this
                    // label's text to Evidenzia_Parametro, but only while the criterion is
                    // checked.
                    Lbl_Nome_Parametro_Contiene_1.Text = "";
                    Txt_Nome_Parametro_Contiene_1.Text = "";
                    // The selection is dropped in all three lists, whichever list the cleared
                    // parameter came from.
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 2)
            {
                // Group 2 uses the same steps, with suffix 2.
                Lbl_Parametro_Contiene_2.Enabled = Valore;
                Lbl_Nome_Parametro_Contiene_2.Enabled = Valore;
                Lbl_Applica_Valore_Contiene_2.Enabled = Valore;
                Txt_Nome_Parametro_Contiene_2.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Contiene_2.Text = "";
                    Txt_Nome_Parametro_Contiene_2.Text = "";
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 3)
            {
                // Group 3 uses the same steps, with suffix 3.
                Lbl_Parametro_Contiene_3.Enabled = Valore;
                Lbl_Nome_Parametro_Contiene_3.Enabled = Valore;
                Lbl_Applica_Valore_Contiene_3.Enabled = Valore;
                Txt_Nome_Parametro_Contiene_3.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Contiene_3.Text = "";
                    Txt_Nome_Parametro_Contiene_3.Text = "";
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 4)
            {
                // Group 4 uses the same steps, with suffix 4.
                Lbl_Parametro_Contiene_4.Enabled = Valore;
                Lbl_Nome_Parametro_Contiene_4.Enabled = Valore;
                Lbl_Applica_Valore_Contiene_4.Enabled = Valore;
                Txt_Nome_Parametro_Contiene_4.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Contiene_4.Text = "";
                    Txt_Nome_Parametro_Contiene_4.Text = "";
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 5)
            {
                // Group 5 uses the same steps, with suffix 5.
                Lbl_Parametro_Contiene_5.Enabled = Valore;
                Lbl_Nome_Parametro_Contiene_5.Enabled = Valore;
                Lbl_Applica_Valore_Contiene_5.Enabled = Valore;
                Txt_Nome_Parametro_Contiene_5.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Contiene_5.Text = "";
                    Txt_Nome_Parametro_Contiene_5.Text = "";
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }

            // This runs after the branch, so the captions see the new check state. For an id
            // outside 1 to 5, this call is the only effect.
            Upg_Tab();
        }

        /// <summary>
        /// The does-not-contain handlers follow the same pattern. Each one passes its own group
        /// number and its box's new Checked value.
        /// </summary>
        private void ChkCriterioNon_Contiene_1_CheckedChanged(object sender, EventArgs e)
        {
            // For example, ticking the group 1 box calls GestioneCriterioNon_Contiene(1, true).
            // That enables the four group 1 controls and leaves their text as it was.
            GestioneCriterioNon_Contiene(1, ChkCriterioNon_Contiene_1.Checked);
        }

        private void ChkCriterioNon_Contiene_2_CheckedChanged(object sender, EventArgs e)
        {
            GestioneCriterioNon_Contiene(2, ChkCriterioNon_Contiene_2.Checked);
        }

        private void ChkCriterioNon_Contiene_3_CheckedChanged(object sender, EventArgs e)
        {
            GestioneCriterioNon_Contiene(3, ChkCriterioNon_Contiene_3.Checked);
        }

        private void ChkCriterioNon_Contiene_4_CheckedChanged(object sender, EventArgs e)
        {
            GestioneCriterioNon_Contiene(4, ChkCriterioNon_Contiene_4.Checked);
        }

        private void ChkCriterioNon_Contiene_5_CheckedChanged(object sender, EventArgs e)
        {
            GestioneCriterioNon_Contiene(5, ChkCriterioNon_Contiene_5.Checked);
        }

        /// <summary>
        /// Same rules as GestioneCriterioMaggiore, applied to the does-not-contain criterion of
        /// group id.
        /// </summary>
        private void GestioneCriterioNon_Contiene(int id, bool Valore)
        {
            // The branches mirror the contains and greater-than methods, and only the Non_Contiene
            // controls of group id change.
            if (id == 1)
            {
                Lbl_Parametro_Non_Contiene_1.Enabled = Valore;
                Lbl_Nome_Parametro_Non_Contiene_1.Enabled = Valore;
                Lbl_Applica_Valore_Non_Contiene_1.Enabled = Valore;
                Txt_Nome_Parametro_Non_Contiene_1.Enabled = Valore;

                if (Valore == false)
                {
                    // Unticking empties both the parameter-name label and the typed value, so
                    // nothing is left over for this criterion.
                    Lbl_Nome_Parametro_Non_Contiene_1.Text = "";
                    Txt_Nome_Parametro_Non_Contiene_1.Text = "";
                    // The three lists lose their selection, so no stale highlight stays after the
                    // criterion is switched off.
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 2)
            {
                // Group 2 uses the same steps, with suffix 2.
                Lbl_Parametro_Non_Contiene_2.Enabled = Valore;
                Lbl_Nome_Parametro_Non_Contiene_2.Enabled = Valore;
                Lbl_Applica_Valore_Non_Contiene_2.Enabled = Valore;
                Txt_Nome_Parametro_Non_Contiene_2.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Non_Contiene_2.Text = "";
                    Txt_Nome_Parametro_Non_Contiene_2.Text = "";
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 3)
            {
                // Group 3 uses the same steps, with suffix 3.
                Lbl_Parametro_Non_Contiene_3.Enabled = Valore;
                Lbl_Nome_Parametro_Non_Contiene_3.Enabled = Valore;
                Lbl_Applica_Valore_Non_Contiene_3.Enabled = Valore;
                Txt_Nome_Parametro_Non_Contiene_3.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Non_Contiene_3.Text = "";
                    Txt_Nome_Parametro_Non_Contiene_3.Text = "";
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 4)
            {
                // Group 4 uses the same steps, with suffix 4.
                Lbl_Parametro_Non_Contiene_4.Enabled = Valore;
                Lbl_Nome_Parametro_Non_Contiene_4.Enabled = Valore;
                Lbl_Applica_Valore_Non_Contiene_4.Enabled = Valore;
                Txt_Nome_Parametro_Non_Contiene_4.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Non_Contiene_4.Text = "";
                    Txt_Nome_Parametro_Non_Contiene_4.Text = "";
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }
            else if (id == 5)
            {
                // Group 5 uses the same steps, with suffix 5.
                Lbl_Parametro_Non_Contiene_5.Enabled = Valore;
                Lbl_Nome_Parametro_Non_Contiene_5.Enabled = Valore;
                Lbl_Applica_Valore_Non_Contiene_5.Enabled = Valore;
                Txt_Nome_Parametro_Non_Contiene_5.Enabled = Valore;

                if (Valore == false)
                {
                    Lbl_Nome_Parametro_Non_Contiene_5.Text = "";
                    Txt_Nome_Parametro_Non_Contiene_5.Text = "";
                    ListaParametri_Istanza.ClearSelection();
                    ListaParametri_Tipo.ClearSelection();
                    ListaParametri_Mat.ClearSelection();
                }
            }

            // Captions are rebuilt for all five groups, not only group id. Upg_Tab always rewrites
            // every page.
            Upg_Tab();
        }

        #endregion



        #region " LISTA GRUPPI CRITERI - EVENTI DI PASSAGGIO "

        /// <summary>
        /// Changing group or criterion tab moves the highlight in the parameter lists to the
        /// criterion now shown.
        /// </summary>
        private void Tab_Gruppi_Criteri_SelectedIndexChanged(object sender, EventArgs e)
        {
           
                // A group change reuses the same refresh as the inner tabs. The highlight then
                // follows whichever criterion page is already selected inside the group just
                // shown.
                Aggiorna_Elenco();

            
        }


        #endregion


        #region " LISTA TAB - EVENTI DI PASSAGGIO "

        /// <summary>
        /// Tab_1 to Tab_5 all call the same refresh. Aggiorna_Elenco reads the group index itself,
        /// so a change in the inner tabs of a group not on screen still recomputes from the group
        /// that is shown.
        /// </summary>
        private void Tab_1_SelectedIndexChanged(object sender, EventArgs e)
        {
           
                Aggiorna_Elenco();

           
        }

        /// <summary>
        /// This is Tab_2's handler. The selected criterion is worked out inside Aggiorna_Elenco,
        /// not from the sender.
        /// </summary>
        private void Tab_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            
                Aggiorna_Elenco();

           
        }

        /// <summary>
        /// This is Tab_3's handler, and it uses the same shared refresh.
        /// </summary>
        private void Tab_3_SelectedIndexChanged(object sender, EventArgs e)
        {
           
                Aggiorna_Elenco();

          
        }

        /// <summary>
        /// This is Tab_4's handler, and it uses the same shared refresh.
        /// </summary>
        private void Tab_4_SelectedIndexChanged(object sender, EventArgs e)
        {
              Aggiorna_Elenco();
        }

        /// <summary>
        /// This is Tab_5's handler, and it uses the same shared refresh.
        /// </summary>
        private void Tab_5_SelectedIndexChanged(object sender, EventArgs e)
        {
              Aggiorna_Elenco();
        }

        /// <summary>
        /// Points the parameter lists at the criterion on screen. It picks the check box and
        /// parameter-name label for the selected criterion tab inside the selected group tab. If
        /// that criterion is active, its parameter is highlighted, and then the tab captions are
        /// refreshed. Nothing runs while the group tab control is hidden.
        /// </summary>
        private void Aggiorna_Elenco()
        {
            // In Windows Forms, Visible is false while any parent is hidden. Tab events raised
            // before the dialog is shown therefore leave the lists and captions alone.
            if (Tab_Gruppi_Criteri.Visible)
            {
                // Both variables stay null until a branch matches. A group index of 0 to 4
                // combined with a criterion index of 0 to 5 sets both.
                System.Windows.Forms.CheckBox ChkCriterioAttivo = null;
                System.Windows.Forms.Label LblParametro = null;

                // The group tab index, 0 to 4, selects Tab_1 to Tab_5. Inside each group, the
                // criterion tab order is fixed: 0 numeric range, 1 alphanumeric, 2 less-than, 3
                // greater-than, 4 contains, 5 does-not-contain. This is the same page order that
                // Upg_Tab captions, so reordering pages means changing both methods.
                if (Tab_Gruppi_Criteri.SelectedIndex == 0)
                {
                    // The six tests are separate ifs, but at most one matches because
                    // SelectedIndex holds a single value.
                    if (Tab_1.SelectedIndex == 0)
                    {
                        // For example, group tab 0 with inner tab 0 picks ChkCriterioMinMax_1 and
                        // Lbl_Nome_Parametro_Numerico_1. The name on group 1's range page is
                        // highlighted if that box is ticked.
                        ChkCriterioAttivo = ChkCriterioMinMax_1;
                        LblParametro = Lbl_Nome_Parametro_Numerico_1;
                    }

                    if (Tab_1.SelectedIndex == 1)
                    {
                        ChkCriterioAttivo = ChkCriterioAlfaNumerico_1;
                        LblParametro = Lbl_Nome_Parametro_Alfanumerico_1;
                    }

                    if (Tab_1.SelectedIndex == 2)
                    {
                        ChkCriterioAttivo = ChkCriterioMinore_1;
                        LblParametro = Lbl_Nome_Parametro_Minore_1;
                    }

                    if (Tab_1.SelectedIndex == 3)
                    {
                        // For example, group tab 0 with inner tab 3 picks the greater-than pair of
                        // group 1. These are the same controls that GestioneCriterioMaggiore(1, …)
                        // enables and clears.
                        ChkCriterioAttivo = ChkCriterioMaggiore_1;
                        LblParametro = Lbl_Nome_Parametro_Maggiore_1;
                    }

                    if (Tab_1.SelectedIndex == 4)
                    {
                        ChkCriterioAttivo = ChkCriterioContiene_1;
                        LblParametro = Lbl_Nome_Parametro_Contiene_1;
                    }

                    if (Tab_1.SelectedIndex == 5)
                    {
                        ChkCriterioAttivo = ChkCriterioNon_Contiene_1;
                        LblParametro = Lbl_Nome_Parametro_Non_Contiene_1;
                    }
                }
                else if (Tab_Gruppi_Criteri.SelectedIndex == 1)
                {
                    // Group 2 maps Tab_2's six pages to the suffix 2 check boxes and labels, in
                    // the same page order.
                    if (Tab_2.SelectedIndex == 0)
                    {
                        ChkCriterioAttivo = ChkCriterioMinMax_2;
                        LblParametro = Lbl_Nome_Parametro_Numerico_2;
                    }

                    if (Tab_2.SelectedIndex == 1)
                    {
                        ChkCriterioAttivo = ChkCriterioAlfaNumerico_2;
                        LblParametro = Lbl_Nome_Parametro_Alfanumerico_2;
                    }

                    if (Tab_2.SelectedIndex == 2)
                    {
                        ChkCriterioAttivo = ChkCriterioMinore_2;
                        LblParametro = Lbl_Nome_Parametro_Minore_2;
                    }

                    if (Tab_2.SelectedIndex == 3)
                    {
                        ChkCriterioAttivo = ChkCriterioMaggiore_2;
                        LblParametro = Lbl_Nome_Parametro_Maggiore_2;
                    }

                    if (Tab_2.SelectedIndex == 4)
                    {
                        ChkCriterioAttivo = ChkCriterioContiene_2;
                        LblParametro = Lbl_Nome_Parametro_Contiene_2;
                    }

                    if (Tab_2.SelectedIndex == 5)
                    {
                        ChkCriterioAttivo = ChkCriterioNon_Contiene_2;
                        LblParametro = Lbl_Nome_Parametro_Non_Contiene_2;
                    }
                }
                else if (Tab_Gruppi_Criteri.SelectedIndex == 2)
                {
                    // Group 3 maps Tab_3's pages to the suffix 3 controls.
                    if (Tab_3.SelectedIndex == 0)
                    {
                        ChkCriterioAttivo = ChkCriterioMinMax_3;
                        LblParametro = Lbl_Nome_Parametro_Numerico_3;
                    }

                    if (Tab_3.SelectedIndex == 1)
                    {
                        ChkCriterioAttivo = ChkCriterioAlfaNumerico_3;
                        LblParametro = Lbl_Nome_Parametro_Alfanumerico_3;
                    }

                    if (Tab_3.SelectedIndex == 2)
                    {
                        ChkCriterioAttivo = ChkCriterioMinore_3;
                        LblParametro = Lbl_Nome_Parametro_Minore_3;
                    }

                    if (Tab_3.SelectedIndex == 3)
                    {
                        ChkCriterioAttivo = ChkCriterioMaggiore_3;
                        LblParametro = Lbl_Nome_Parametro_Maggiore_3;
                    }

                    if (Tab_3.SelectedIndex == 4)
                    {
                        ChkCriterioAttivo = ChkCriterioContiene_3;
                        LblParametro = Lbl_Nome_Parametro_Contiene_3;
                    }

                    if (Tab_3.SelectedIndex == 5)
                    {
                        ChkCriterioAttivo = ChkCriterioNon_Contiene_3;
                        LblParametro = Lbl_Nome_Parametro_Non_Contiene_3;
                    }
                }
                else if (Tab_Gruppi_Criteri.SelectedIndex == 3)
                {
                    // Group 4 maps Tab_4's pages to the suffix 4 controls.
                    if (Tab_4.SelectedIndex == 0)
                    {
                        ChkCriterioAttivo = ChkCriterioMinMax_4;
                        LblParametro = Lbl_Nome_Parametro_Numerico_4;
                    }

                    if (Tab_4.SelectedIndex == 1)
                    {
                        ChkCriterioAttivo = ChkCriterioAlfaNumerico_4;
                        LblParametro = Lbl_Nome_Parametro_Alfanumerico_4;
                    }

                    if (Tab_4.SelectedIndex == 2)
                    {
                        ChkCriterioAttivo = ChkCriterioMinore_4;
                        LblParametro = Lbl_Nome_Parametro_Minore_4;
                    }

                    if (Tab_4.SelectedIndex == 3)
                    {
                        ChkCriterioAttivo = ChkCriterioMaggiore_4;
                        LblParametro = Lbl_Nome_Parametro_Maggiore_4;
                    }

                    if (Tab_4.SelectedIndex == 4)
                    {
                        ChkCriterioAttivo = ChkCriterioContiene_4;
                        LblParametro = Lbl_Nome_Parametro_Contiene_4;
                    }

                    if (Tab_4.SelectedIndex == 5)
                    {
                        ChkCriterioAttivo = ChkCriterioNon_Contiene_4;
                        LblParametro = Lbl_Nome_Parametro_Non_Contiene_4;
                    }
                }
                else if (Tab_Gruppi_Criteri.SelectedIndex == 4)
                {
                    // Group 5 maps Tab_5's pages to the suffix 5 controls.
                    if (Tab_5.SelectedIndex == 0)
                    {
                        ChkCriterioAttivo = ChkCriterioMinMax_5;
                        LblParametro = Lbl_Nome_Parametro_Numerico_5;
                    }

                    if (Tab_5.SelectedIndex == 1)
                    {
                        ChkCriterioAttivo = ChkCriterioAlfaNumerico_5;
                        LblParametro = Lbl_Nome_Parametro_Alfanumerico_5;
                    }

                    if (Tab_5.SelectedIndex == 2)
                    {
                        ChkCriterioAttivo = ChkCriterioMinore_5;
                        LblParametro = Lbl_Nome_Parametro_Minore_5;
                    }

                    if (Tab_5.SelectedIndex == 3)
                    {
                        ChkCriterioAttivo = ChkCriterioMaggiore_5;
                        LblParametro = Lbl_Nome_Parametro_Maggiore_5;
                    }

                    if (Tab_5.SelectedIndex == 4)
                    {
                        ChkCriterioAttivo = ChkCriterioContiene_5;
                        LblParametro = Lbl_Nome_Parametro_Contiene_5;
                    }

                    if (Tab_5.SelectedIndex == 5)
                    {
                        // For example, group tab 4 with inner tab 5 picks
                        // ChkCriterioNon_Contiene_5 and its name label.
                        ChkCriterioAttivo = ChkCriterioNon_Contiene_5;
                        LblParametro = Lbl_Nome_Parametro_Non_Contiene_5;
                    }
                }
              

                // All three lists are cleared first, so any highlight left from the previous tab
                // is removed even when the current criterion is inactive.
                ListaParametri_Istanza.ClearSelection();
                ListaParametri_Tipo.ClearSelection();
                ListaParametri_Mat.ClearSelection();

                // Only a checked criterion gets a highlight. For an unchecked one, the lists stay
                // with no selection.
                if (ChkCriterioAttivo.Checked == true)
                {
                    // Evidenzia_Parametro receives only the label text, so what the label holds is
                    // the only key. An unticked criterion has an emptied label, but this call is
                    // skipped for it because its box is unchecked.
                    Evidenzia_Parametro(LblParametro.Text);
                }
               
                // Captions are rebuilt on every tab change, even when nothing was highlighted.
                Upg_Tab();
            }
        }

        #endregion

        #endregion


        #region " FUNZIONI VARIE "


 
        /// <summary>
        /// Turns free-typed text into a numeric string by keeping the longest leading part that
        /// still converts to a double. A leading "-" is put back on the result; a leading "+" is
        /// dropped. Empty input returns an empty string.
        /// </summary>
        private string OttimizzaValore(string Valore)
        {
            // Segno takes the first character, whatever it is. Only "-" or "+" count as a sign
            // below, so a first digit stays in Valore.
            string Segno="";
            // Risultato stays empty unless at least one prefix converts.
            string Risultato="";
            // Prefix length, counted from 1 so that Substring(0, i) is never empty.
            int i=1;
            // The length is taken before the sign is stripped, so the loop can ask for one
            // character more than Valore holds. That request throws, and the catch ends the scan
            // the same way a failed parse does.
            int n = Valore.Length;
            // x holds the value of the latest prefix that converted, and only its formatted text
            // reaches Risultato.
            double x=0;

            // With empty input, n is 0. The sign step is skipped, the loop body never runs, and
            // both strings stay empty.
            if (n>0)
            {
                Segno=Valore.Substring(0,1);
            }
            
            // The sign is removed before parsing, so the prefixes tried are digits only, and the
            // sign is added back only at the end.
            if (Segno=="-" || Segno=="+")
            {
                // For example, "+7" becomes "7" here. Segno is not "-", so the plus sign never
                // reaches the result.
                Valore=Valore.Substring(1);
            }

            // Every "." becomes the current culture's decimal separator. In a culture that already
            // uses ".", this replace changes nothing.
            Valore=Valore.Replace(".",System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            
            // The try wraps the whole loop, so the first prefix that fails to convert ends the
            // scan. Risultato keeps the last prefix that did convert. Worked example: "-12.5a"
            // becomes sign "-" and, in a comma-decimal culture, text "12,5a". The prefixes "1", "12", "12," and "12,5" convert,
            // then "12,5a" throws, so the result is "-" plus 12.5 formatted in the current
            // culture. If the very first character fails, Risultato stays empty and only the sign,
            // if any, is returned.
            try{
                // The loop grows the prefix one character at a time, so each later prefix contains
                // every earlier one.
                for (i=1; i<=n; i++)
                {
			
                    x = Convert.ToDouble(Valore.Substring(0,i));
                    // Formatting with x.ToString() uses the current culture, so the decimal
                    // separator in the result follows that culture.
                    Risultato= x.ToString();
		  
                }
            }catch {}
	
            // With a "-" prefix and nothing parsed, the method returns "-" alone.
            if (Segno=="-")
            {
                // For example, "-3" gives Risultato "3", so the method returns "-3".
                return "-" + Risultato;
            }
            else
            {
                // Input with a "+" sign or with no sign both return from here, so the result
                // carries no sign.
                return Risultato;
            }
        }

        #endregion

        #region " EVENTI DI SISTEMA "


        /// <summary>
        /// Rebuilds every tab caption from the check boxes. Each active criterion page gets a "(1)
        /// " prefix. Each group page gets "(n) ", where n is the number of active criteria in that
        /// group. Because captions are always rewritten from the base text, calling this repeatedly
        /// never stacks prefixes.
        /// </summary>
        private void Upg_Tab()
        {

            // cont counts the ticked criteria of the group being processed and feeds only that
            // group's caption.
            int cont=0;

            #region " TAB - GRUPPO 1 "
            
            // A page holds one criterion, so the per-page prefix is always "(1) ", never a larger
            // count.
            if (ChkCriterioMinMax_1.Checked)
            {
                cont++;
                // The captions come from Kernel_Lingua.cl.Str with fixed indexes. Indexes 2437 to
                // 2442 are the six criterion pages, in the page order above, and they are shared
                // by all five groups.
                Tab_1.TabPages[0].Text = "(1) " + Kernel_Lingua.cl.Str(2437);
            }
            else
            {
                // An unticked page gets the bare text. Any prefix from an earlier call is removed.
                Tab_1.TabPages[0].Text = Kernel_Lingua.cl.Str(2437);
            }


            // Each of the six pages is tested on its own, so ticking several boxes in one group
            // adds one to cont for each box.
            if (ChkCriterioAlfaNumerico_1.Checked)
            {
                cont++;
                Tab_1.TabPages[1].Text = "(1) " + Kernel_Lingua.cl.Str(2438);
            }
            else
            {
                Tab_1.TabPages[1].Text = Kernel_Lingua.cl.Str(2438);
            }

            
            // The page index here must match the criterion order used in Aggiorna_Elenco. Page 2
            // is the less-than page in both methods.
            if (ChkCriterioMinore_1.Checked)
            {
                cont++;
                Tab_1.TabPages[2].Text = "(1) " + Kernel_Lingua.cl.Str(2439);
            }
            else
            {
                Tab_1.TabPages[2].Text = Kernel_Lingua.cl.Str(2439);
            }


            // Page 3 pairs with ChkCriterioMaggiore_1, the box that GestioneCriterioMaggiore(1, …)
            // reacts to.
            if (ChkCriterioMaggiore_1.Checked)
            {
                cont++;
                Tab_1.TabPages[3].Text = "(1) " + Kernel_Lingua.cl.Str(2440);
            }
            else
            {
                Tab_1.TabPages[3].Text = Kernel_Lingua.cl.Str(2440);
            }


            // Page 4 pairs with ChkCriterioContiene_1.
            if (ChkCriterioContiene_1.Checked)
            {
                cont++;
                Tab_1.TabPages[4].Text = "(1) " + Kernel_Lingua.cl.Str(2441);
            }
            else
            {
                Tab_1.TabPages[4].Text = Kernel_Lingua.cl.Str(2441);
            }

            
            // Page 5 pairs with ChkCriterioNon_Contiene_1, the last of the six pages.
            if (ChkCriterioNon_Contiene_1.Checked) 
            {
                cont++;
                Tab_1.TabPages[5].Text = "(1) " + Kernel_Lingua.cl.Str(2442);
            }
            else
            {
                Tab_1.TabPages[5].Text = Kernel_Lingua.cl.Str(2442);
            }


            // The group name is trimmed only when a count prefix is added. With zero active
            // criteria, the text is used as returned. Worked example: the range and contains boxes
            // checked in group 1 give "(2) " plus the trimmed name for index 2432.
            if (cont > 0)
            {
                // Tab_Gruppi_Criteri pages 0 to 4 line up with Tab_1 to Tab_5 and with text
                // indexes 2432 to 2436, in that order.
                Tab_Gruppi_Criteri.TabPages[0].Text = "(" + cont.ToString() + ") " + Kernel_Lingua.cl.Str(2432).Trim();
            }
            else
            {
                // This text is not trimmed, so any spaces around it stay in the caption.
                Tab_Gruppi_Criteri.TabPages[0].Text = Kernel_Lingua.cl.Str(2432);
            }

            #endregion


            #region " TAB - GRUPPO 2 "
            // The counter must be reset for each group, otherwise counts would carry over from the
            // previous group's caption.
            cont=0;
            // For example, if only ChkCriterioMinore_2 is ticked, cont ends at 1. Group page 1
            // then reads "(1) " plus the trimmed text for 2433.
            if (ChkCriterioMinMax_2.Checked)
            {
                cont++;
                // Group 2's inner pages reuse the shared texts 2437 to 2442, so only the prefix
                // differs from group 1.
                Tab_2.TabPages[0].Text = "(1) " + Kernel_Lingua.cl.Str(2437);
            }
            else
            {
                Tab_2.TabPages[0].Text = Kernel_Lingua.cl.Str(2437);
            }


            if (ChkCriterioAlfaNumerico_2.Checked)
            {
                cont++;
                Tab_2.TabPages[1].Text = "(1) " + Kernel_Lingua.cl.Str(2438);
            }
            else
            {
                Tab_2.TabPages[1].Text = Kernel_Lingua.cl.Str(2438);
            }


            if (ChkCriterioMinore_2.Checked)
            {
                cont++;
                Tab_2.TabPages[2].Text = "(1) " + Kernel_Lingua.cl.Str(2439);
            }
            else
            {
                Tab_2.TabPages[2].Text = Kernel_Lingua.cl.Str(2439);
            }


            if (ChkCriterioMaggiore_2.Checked)
            {
                cont++;
                Tab_2.TabPages[3].Text = "(1) " + Kernel_Lingua.cl.Str(2440);
            }
            else
            {
                Tab_2.TabPages[3].Text = Kernel_Lingua.cl.Str(2440);
            }

            if (ChkCriterioContiene_2.Checked)
            {
                cont++;
                Tab_2.TabPages[4].Text = "(1) " + Kernel_Lingua.cl.Str(2441);
            }
            else
            {
                Tab_2.TabPages[4].Text = Kernel_Lingua.cl.Str(2441);
            }

            if (ChkCriterioNon_Contiene_2.Checked)
            {
                cont++;
                Tab_2.TabPages[5].Text = "(1) " + Kernel_Lingua.cl.Str(2442);
            }
            else
            {
                Tab_2.TabPages[5].Text = Kernel_Lingua.cl.Str(2442);
            }


            if (cont > 0)
            {
                // With three ticked boxes in group 2, the caption is "(3) " plus the trimmed text
                // for 2433.
                Tab_Gruppi_Criteri.TabPages[1].Text = "(" + cont.ToString() + ") " + Kernel_Lingua.cl.Str(2433).Trim();
            }
            else
            {
                Tab_Gruppi_Criteri.TabPages[1].Text = Kernel_Lingua.cl.Str(2433);
            }
            #endregion


            #region " TAB - GRUPPO 3 "
            // The counter is reset so that group 3 counts only its own boxes.
            cont=0;
            if (ChkCriterioMinMax_3.Checked)
            {
                cont++;
                // Group 3's pages use the same texts and the same "(1) " rule.
                Tab_3.TabPages[0].Text = "(1) " + Kernel_Lingua.cl.Str(2437);
            }
            else
            {
                Tab_3.TabPages[0].Text = Kernel_Lingua.cl.Str(2437);
            }

            if (ChkCriterioAlfaNumerico_3.Checked)
            {
                cont++;
                Tab_3.TabPages[1].Text = "(1) " + Kernel_Lingua.cl.Str(2438);
            }
            else
            {
                Tab_3.TabPages[1].Text = Kernel_Lingua.cl.Str(2438);
            }

            if (ChkCriterioMinore_3.Checked)
            {
                cont++;
                Tab_3.TabPages[2].Text = "(1) " + Kernel_Lingua.cl.Str(2439);
            }
            else
            {
                Tab_3.TabPages[2].Text = Kernel_Lingua.cl.Str(2439);
            }


            if (ChkCriterioMaggiore_3.Checked)
            {
                cont++;
                Tab_3.TabPages[3].Text = "(1) " + Kernel_Lingua.cl.Str(2440);
            }
            else
            {
                Tab_3.TabPages[3].Text = Kernel_Lingua.cl.Str(2440);
            }


            if (ChkCriterioContiene_3.Checked)
            {
                cont++;
                Tab_3.TabPages[4].Text = "(1) " + Kernel_Lingua.cl.Str(2441);
            }
            else
            {
                Tab_3.TabPages[4].Text = Kernel_Lingua.cl.Str(2441);
            }


            if (ChkCriterioNon_Contiene_3.Checked)
            {
                cont++;
                Tab_3.TabPages[5].Text = "(1) " + Kernel_Lingua.cl.Str(2442);
            }
            else
            {
                Tab_3.TabPages[5].Text = Kernel_Lingua.cl.Str(2442);
            }


            if (cont > 0)
            {
                // Group page 2 takes text 2434, with a count prefix only when at least one box is
                // ticked.
                Tab_Gruppi_Criteri.TabPages[2].Text = "(" + cont.ToString() + ") " + Kernel_Lingua.cl.Str(2434).Trim();
            }
            else
            {
                Tab_Gruppi_Criteri.TabPages[2].Text = Kernel_Lingua.cl.Str(2434);
            }

            #endregion


            #region " TAB - GRUPPO 4 "
            // The counter is reset for group 4.
            cont=0;
            if (ChkCriterioMinMax_4.Checked)
            {
                cont++;
                // Group 4's pages use the same texts and the same prefix rule.
                Tab_4.TabPages[0].Text = "(1) " + Kernel_Lingua.cl.Str(2437);
            }
            else
            {
                Tab_4.TabPages[0].Text = Kernel_Lingua.cl.Str(2437);
            }
            

            if (ChkCriterioAlfaNumerico_4.Checked)
            {
                cont++;
                Tab_4.TabPages[1].Text = "(1) " + Kernel_Lingua.cl.Str(2438);
            }
            else
            {
                Tab_4.TabPages[1].Text = Kernel_Lingua.cl.Str(2438);
            }

            if (ChkCriterioMinore_4.Checked)
            {
                cont++;
                Tab_4.TabPages[2].Text = "(1) " + Kernel_Lingua.cl.Str(2439);
            }
            else
            {
                Tab_4.TabPages[2].Text = Kernel_Lingua.cl.Str(2439);
            }


            if (ChkCriterioMaggiore_4.Checked)
            {
                cont++;
                Tab_4.TabPages[3].Text = "(1) " + Kernel_Lingua.cl.Str(2440);
            }
            else
            {
                Tab_4.TabPages[3].Text = Kernel_Lingua.cl.Str(2440);
            }


            if (ChkCriterioContiene_4.Checked)
            {
                cont++;
                Tab_4.TabPages[4].Text = "(1) " + Kernel_Lingua.cl.Str(2441);
            }
            else
            {
                Tab_4.TabPages[4].Text = Kernel_Lingua.cl.Str(2441);
            }


            if (ChkCriterioNon_Contiene_4.Checked)
            {
                cont++;
                Tab_4.TabPages[5].Text = "(1) " + Kernel_Lingua.cl.Str(2442);
            }
            else
            {
                Tab_4.TabPages[5].Text = Kernel_Lingua.cl.Str(2442);
            }


            if (cont > 0)
            {
                // Group page 3 takes text 2435.
                Tab_Gruppi_Criteri.TabPages[3].Text = "(" + cont.ToString() + ") " + Kernel_Lingua.cl.Str(2435).Trim();
            }
            else
            {
                Tab_Gruppi_Criteri.TabPages[3].Text = Kernel_Lingua.cl.Str(2435);
            }



            #endregion


            #region " TAB - GRUPPO 5 "
            // The counter is reset for group 5, the last one.
            cont=0;
            if (ChkCriterioMinMax_5.Checked)
            {
                cont++;
                // Group 5's pages use the same texts and the same prefix rule.
                Tab_5.TabPages[0].Text = "(1) " + Kernel_Lingua.cl.Str(2437);
            }
            else
            {
                Tab_5.TabPages[0].Text = Kernel_Lingua.cl.Str(2437);
            }


            if (ChkCriterioAlfaNumerico_5.Checked)
            {
                cont++;
                Tab_5.TabPages[1].Text = "(1) " + Kernel_Lingua.cl.Str(2438);
            }
            else
            {
                Tab_5.TabPages[1].Text = Kernel_Lingua.cl.Str(2438);
            }


            if (ChkCriterioMinore_5.Checked)
            {
                cont++;
                Tab_5.TabPages[2].Text = "(1) " + Kernel_Lingua.cl.Str(2439);
            }
            else
            {
                Tab_5.TabPages[2].Text = Kernel_Lingua.cl.Str(2439);
            }


            if (ChkCriterioMaggiore_5.Checked)
            {
                cont++;
                Tab_5.TabPages[3].Text = "(1) " + Kernel_Lingua.cl.Str(2440);
            }
            else
            {
                Tab_5.TabPages[3].Text = Kernel_Lingua.cl.Str(2440);
            }


            if (ChkCriterioContiene_5.Checked)
            {
                cont++;
                Tab_5.TabPages[4].Text = "(1) " + Kernel_Lingua.cl.Str(2441);
            }
            else
            {
                Tab_5.TabPages[4].Text = Kernel_Lingua.cl.Str(2441);
            }

            
            if (ChkCriterioNon_Contiene_5.Checked)
            {
                cont++;
                Tab_5.TabPages[5].Text = "(1) " + Kernel_Lingua.cl.Str(2442);
            }
            else
            {
                Tab_5.TabPages[5].Text = Kernel_Lingua.cl.Str(2442);
            }


            if (cont > 0)
            {
                // Group page 4 takes text 2436. If all six boxes are ticked, the caption starts
                // with "(6) ", the largest count possible.
                Tab_Gruppi_Criteri.TabPages[4].Text = "(" + cont.ToString() + ") " + Kernel_Lingua.cl.Str(2436).Trim();
            }
            else
            {
                Tab_Gruppi_Criteri.TabPages[4].Text = Kernel_Lingua.cl.Str(2436);
            }
            #endregion

        }
        #endregion

        /// <summary>
        /// The global parameter-type filter is reset when the dialog closes, so the next use starts
        /// with no type set.
        /// </summary>
        private void RRParametri_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing fires whichever way the dialog is closed, so this reset does not depend
            // on the button used. e.Cancel is never set, so the close always goes ahead.
            Dichiarazioni_Globali.Tipo_Parametro_Revit_Visualizzabile = "";
        }
    }
}
