/*
 * A parameter-picker dialog: three grids (instance, type, material) list parameter names in column
 * 0 and their values in column 1, and the user's choice is written into
 * KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato and ValoreParametroSelezionato.
 * The constructor stores the caller's flags and sets captions. When Tariffa is true it also
 * reveals five criteria groups and returns early. Clicks and double-clicks go through Convalida,
 * which publishes the current row. Double-click also closes the dialog with OK, but only outside
 * criteria mode. Evidenzia_Parametro preselects a known name by searching the grids. The Msg_
 * flags make each tab-switch warning appear at most once per dialog instance.
 */
using Kernel_Lingua;
using System;
using System.Windows.Forms;

namespace Kernel
{
    public partial class Form_Parametri : Form
    {
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        /// <summary>
        /// Tariffa is not stored; it only picks the layout. The other flags are kept in fields so
        /// the event handlers can consult them later, and both warning flags start false.
        /// </summary>
        public Form_Parametri(bool Tariffa, bool IFC, bool MagiCAD, bool Istanza, bool Tipo, bool Locali, bool Vani, bool MaterialeGlobale)
        {
            InitializeComponent();
            Param_IFC = IFC;
            Param_MagiCAD = MagiCAD;
            Param_Istanza = Istanza;
            Param_Tipo = Tipo;
            Param_Locale = Locali;
            Param_Vano = Vani;
            Param_MaterialeGlobale = MaterialeGlobale;
            Msg_Materiale = false;
            Msg_PrimoRigoCondiviso = false;

            // Localizzazione
            Text = cl.Str(2400);
            TabIstanza.Text = cl.Str(2415);
            TabTipo.Text = cl.Str(2416);
            Parametro.HeaderText = cl.Str(2417);
            dataGridViewTextBoxColumn1.HeaderText = cl.Str(2417);
            Valore.HeaderText = cl.Str(2418);
            dataGridViewTextBoxColumn2.HeaderText = cl.Str(2418);
            ChkParametriVuoti.Text = cl.Str(2421);
            // The found-count label starts at zero, with the number placed between two captions.
            LblTrovati.Text = cl.Str(2422) + " 0 " + cl.Str(2423);
            toolTip1.SetToolTip(ListaParametri_Tipo, cl.Str(2425));
            toolTip1.SetToolTip(ListaParametri_Istanza, cl.Str(2425));
            Parametro.ToolTipText = cl.Str(2425);
            dataGridViewTextBoxColumn1.ToolTipText = cl.Str(2425);
            dataGridViewTextBoxColumn2.ToolTipText = cl.Str(2425);
            toolTip1.SetToolTip(BtnEsci, cl.Str(2426));
            BtnEsci.Text = cl.Str(2424);

            // This criteria branch ends with return, so it never applies the material-global
            // captions or the Tabulazioni height adjustment further down.
            if (Tariffa)
            {
                Lbl_Info_Criteri.Visible = true;
                Tab_Gruppi_Criteri.Visible = true;
                Tabulazioni.SelectedIndex = 0;
                // The form grows by 30% to fit the criteria groups; for example, a height of 500
                // becomes 650. Convert.ToInt32 rounds to the nearest integer, with ties going to
                // the even value.
                Height = Convert.ToInt32(Height * 1.3);

                // Localizzazione
                Tab_Gruppi_Criteri.TabPages[0].Text = cl.Str(2432);
                Tab_Gruppi_Criteri.TabPages[1].Text = cl.Str(2433);
                Tab_Gruppi_Criteri.TabPages[2].Text = cl.Str(2434);
                Tab_Gruppi_Criteri.TabPages[3].Text = cl.Str(2435);
                Tab_Gruppi_Criteri.TabPages[4].Text = cl.Str(2436);

                // T only names the current control. The loop walks j from 1 to 5, selects Tab_1
                // through Tab_5, and gives each the same six page captions. Each of these controls
                // must therefore have at least six pages, or the indexer throws.
                TabControl T = Tab_1;
                for (int j = 1; j < 6; j++)
                {
                    if (j == 1)
                    { T = Tab_1; }
                    else
                    if (j == 2)
                    { T = Tab_2; }
                    else
                    if (j == 3)
                    { T = Tab_3; }
                    else
                    if (j == 4)
                    { T = Tab_4; }
                    else
                    { T = Tab_5; }
                    T.TabPages[0].Text = cl.Str(2437);
                    T.TabPages[1].Text = cl.Str(2438);
                    T.TabPages[2].Text = cl.Str(2439);
                    T.TabPages[3].Text = cl.Str(2440);
                    T.TabPages[4].Text = cl.Str(2441);
                    T.TabPages[5].Text = cl.Str(2442);
                }

                // The five criteria groups mirror each other, and the numeric suffix on every
                // control names its group. Each group gets identical captions.
                ChkCriterioMinMax_1.Text = cl.Str(2443);
                ChkCriterioMinMax_2.Text = cl.Str(2443);
                ChkCriterioMinMax_3.Text = cl.Str(2443);
                ChkCriterioMinMax_4.Text = cl.Str(2443);
                ChkCriterioMinMax_5.Text = cl.Str(2443);
                Lbl_Range_1.Text = cl.Str(2445);
                Lbl_Range_2.Text = cl.Str(2445);
                Lbl_Range_3.Text = cl.Str(2445);
                Lbl_Range_4.Text = cl.Str(2445);
                Lbl_Range_5.Text = cl.Str(2445);
                Lbl_Range_Min_1.Text = cl.Str(2446);
                Lbl_Range_Min_2.Text = cl.Str(2446);
                Lbl_Range_Min_3.Text = cl.Str(2446);
                Lbl_Range_Min_4.Text = cl.Str(2446);
                Lbl_Range_Min_5.Text = cl.Str(2446);
                Lbl_Range_Max_1.Text = cl.Str(2447);
                Lbl_Range_Max_2.Text = cl.Str(2447);
                Lbl_Range_Max_3.Text = cl.Str(2447);
                Lbl_Range_Max_4.Text = cl.Str(2447);
                Lbl_Range_Max_5.Text = cl.Str(2447);

                ChkCriterioAlfaNumerico_1.Text = cl.Str(2448);
                ChkCriterioAlfaNumerico_2.Text = cl.Str(2448);
                ChkCriterioAlfaNumerico_3.Text = cl.Str(2448);
                ChkCriterioAlfaNumerico_4.Text = cl.Str(2448);
                ChkCriterioAlfaNumerico_5.Text = cl.Str(2448);
                Lbl_Parametro_Alfanumerico_1.Text = cl.Str(2449);
                Lbl_Parametro_Alfanumerico_2.Text = cl.Str(2449);
                Lbl_Parametro_Alfanumerico_3.Text = cl.Str(2449);
                Lbl_Parametro_Alfanumerico_4.Text = cl.Str(2449);
                Lbl_Parametro_Alfanumerico_5.Text = cl.Str(2449);
                Rb_Nome_Parametro_Alfanumerico_Uguale_1.Text = cl.Str(2450);
                Rb_Nome_Parametro_Alfanumerico_Uguale_2.Text = cl.Str(2450);
                Rb_Nome_Parametro_Alfanumerico_Uguale_3.Text = cl.Str(2450);
                Rb_Nome_Parametro_Alfanumerico_Uguale_4.Text = cl.Str(2450);
                Rb_Nome_Parametro_Alfanumerico_Uguale_5.Text = cl.Str(2450);
                Rb_Nome_Parametro_Alfanumerico_Diverso_1.Text = cl.Str(2451);
                Rb_Nome_Parametro_Alfanumerico_Diverso_2.Text = cl.Str(2451);
                Rb_Nome_Parametro_Alfanumerico_Diverso_3.Text = cl.Str(2451);
                Rb_Nome_Parametro_Alfanumerico_Diverso_4.Text = cl.Str(2451);
                Rb_Nome_Parametro_Alfanumerico_Diverso_5.Text = cl.Str(2451);

                // The checkbox and parameter-label captions reuse the same keys as the
                // alphanumeric criterion. Only the Lbl_Applica_* labels get a key specific to
                // their criterion.
                ChkCriterioMinore_1.Text = cl.Str(2448);
                ChkCriterioMinore_2.Text = cl.Str(2448);
                ChkCriterioMinore_3.Text = cl.Str(2448);
                ChkCriterioMinore_4.Text = cl.Str(2448);
                ChkCriterioMinore_5.Text = cl.Str(2448);
                Lbl_Parametro_Minore_1.Text = cl.Str(2449);
                Lbl_Parametro_Minore_2.Text = cl.Str(2449);
                Lbl_Parametro_Minore_3.Text = cl.Str(2449);
                Lbl_Parametro_Minore_4.Text = cl.Str(2449);
                Lbl_Parametro_Minore_5.Text = cl.Str(2449);
                Lbl_Applica_Valore_Minimo_1.Text = cl.Str(2452);
                Lbl_Applica_Valore_Minimo_2.Text = cl.Str(2452);
                Lbl_Applica_Valore_Minimo_3.Text = cl.Str(2452);
                Lbl_Applica_Valore_Minimo_4.Text = cl.Str(2452);
                Lbl_Applica_Valore_Minimo_5.Text = cl.Str(2452);

                ChkCriterioMaggiore_1.Text = cl.Str(2448);
                ChkCriterioMaggiore_2.Text = cl.Str(2448);
                ChkCriterioMaggiore_3.Text = cl.Str(2448);
                ChkCriterioMaggiore_4.Text = cl.Str(2448);
                ChkCriterioMaggiore_5.Text = cl.Str(2448);
                Lbl_Parametro_Maggiore_1.Text = cl.Str(2449);
                Lbl_Parametro_Maggiore_2.Text = cl.Str(2449);
                Lbl_Parametro_Maggiore_3.Text = cl.Str(2449);
                Lbl_Parametro_Maggiore_4.Text = cl.Str(2449);
                Lbl_Parametro_Maggiore_5.Text = cl.Str(2449);
                Lbl_Applica_Valore_Maggiore_1.Text = cl.Str(2453);
                Lbl_Applica_Valore_Maggiore_2.Text = cl.Str(2453);
                Lbl_Applica_Valore_Maggiore_3.Text = cl.Str(2453);
                Lbl_Applica_Valore_Maggiore_4.Text = cl.Str(2453);
                Lbl_Applica_Valore_Maggiore_5.Text = cl.Str(2453);

                ChkCriterioContiene_1.Text = cl.Str(2448);
                ChkCriterioContiene_2.Text = cl.Str(2448);
                ChkCriterioContiene_3.Text = cl.Str(2448);
                ChkCriterioContiene_4.Text = cl.Str(2448);
                ChkCriterioContiene_5.Text = cl.Str(2448);
                Lbl_Parametro_Contiene_1.Text = cl.Str(2449);
                Lbl_Parametro_Contiene_2.Text = cl.Str(2449);
                Lbl_Parametro_Contiene_3.Text = cl.Str(2449);
                Lbl_Parametro_Contiene_4.Text = cl.Str(2449);
                Lbl_Parametro_Contiene_5.Text = cl.Str(2449);
                Lbl_Applica_Valore_Contiene_1.Text = cl.Str(2454);
                Lbl_Applica_Valore_Contiene_2.Text = cl.Str(2454);
                Lbl_Applica_Valore_Contiene_3.Text = cl.Str(2454);
                Lbl_Applica_Valore_Contiene_4.Text = cl.Str(2454);
                Lbl_Applica_Valore_Contiene_5.Text = cl.Str(2454);

                ChkCriterioNon_Contiene_1.Text = cl.Str(2448);
                ChkCriterioNon_Contiene_2.Text = cl.Str(2448);
                ChkCriterioNon_Contiene_3.Text = cl.Str(2448);
                ChkCriterioNon_Contiene_4.Text = cl.Str(2448);
                ChkCriterioNon_Contiene_5.Text = cl.Str(2448);
                Lbl_Parametro_Non_Contiene_1.Text = cl.Str(2449);
                Lbl_Parametro_Non_Contiene_2.Text = cl.Str(2449);
                Lbl_Parametro_Non_Contiene_3.Text = cl.Str(2449);
                Lbl_Parametro_Non_Contiene_4.Text = cl.Str(2449);
                Lbl_Parametro_Non_Contiene_5.Text = cl.Str(2449);
                Lbl_Applica_Valore_Non_Contiene_1.Text = cl.Str(2455);
                Lbl_Applica_Valore_Non_Contiene_2.Text = cl.Str(2455);
                Lbl_Applica_Valore_Non_Contiene_3.Text = cl.Str(2455);
                Lbl_Applica_Valore_Non_Contiene_4.Text = cl.Str(2455);
                Lbl_Applica_Valore_Non_Contiene_5.Text = cl.Str(2455);
                return;
            }
            else
            {
                // This runs only outside criteria mode. It retitles the third tab with a fixed
                // Italian text and replaces the Parametro tooltip set earlier in the constructor.
                if (MaterialeGlobale == true)
                {
                    Tabulazioni.TabPages[2].Text = "Elenco parametri Materiale (Configurazione 'Globale')";
                    toolTip1.SetToolTip(ListaParametri_Mat, "Elenco parametri Materiale (Configurazione 'Globale')");
                    dataGridViewTextBoxColumn3.ToolTipText = "Elenco parametri Materiale (Configurazione 'Globale')";
                    Parametro.ToolTipText = "Elenco parametri Materiale (Configurazione 'Globale')";
                }
            }

            // The tab control is shrunk so its bottom leaves a gap, equal to the checkbox height,
            // above ChkParametriVuoti. For example, with the checkbox at Y 400 and height 20 and
            // the tabs at Y 40, the height is 400 − 60 = 340, so the tabs end at Y 380.
            Tabulazioni.Height = ChkParametriVuoti.Location.Y - (Tabulazioni.Location.Y + ChkParametriVuoti.Height);
        }

        /// <summary>
        /// Each grid's width is split evenly between the name and value columns using integer
        /// division, so a width of 301 gives two columns of 150. Every grid must have at least two
        /// columns. Tabulazioni_SelectedIndexChanged also calls this with null arguments, which is
        /// harmless because they are never read.
        /// </summary>
        private void RRParametri_Resize(object sender, EventArgs e)
        {
            ListaParametri_Istanza.Columns[0].Width = ListaParametri_Istanza.Width / 2;
            ListaParametri_Istanza.Columns[1].Width = ListaParametri_Istanza.Width / 2;
            ListaParametri_Tipo.Columns[0].Width = ListaParametri_Tipo.Width / 2;
            ListaParametri_Tipo.Columns[1].Width = ListaParametri_Tipo.Width / 2;
            ListaParametri_Mat.Columns[0].Width = ListaParametri_Mat.Width / 2;
            ListaParametri_Mat.Columns[1].Width = ListaParametri_Mat.Width / 2;
        }

        /// <summary>
        /// Changing the empty-parameter filter rebuilds the grids. Evidenzia_Parametro sets Checked
        /// to false, which raises this handler only if the box was checked before.
        /// </summary>
        private void ChkParametriVuoti_CheckedChanged(object sender, EventArgs e)
        {
            PopolaGriglia();
        }

        /// <summary>
        /// Column widths are recomputed on every tab switch. This event also fires when
        /// Evidenzia_Parametro changes SelectedIndex in code, so the warnings below can appear
        /// during that search.
        /// </summary>
        private void Tabulazioni_SelectedIndexChanged(object sender, EventArgs e)
        {
            RRParametri_Resize(null, null);

            // No warnings appear in MagiCAD mode.
            if (Param_MagiCAD == false)
            {
                // If the value is "T", moving to any tab other than the type tab (index 1) raises
                // the warning once. Otherwise the material-global check below applies.
                if (KernelDichiarazioni.Dichiarazioni_Globali.Tipo_Parametro_Revit_Visualizzabile == "T")
                {
                    if (Tabulazioni.SelectedIndex != 1)
                    {
                        if (Msg_PrimoRigoCondiviso == false)
                        {
                            MessageBox.Show("Informazione importante!\n\nSi è scelto di configurare il 'Primo rigo condiviso' prelevando un parametro dall'entità Revit computata.\n\nTrattandosi di un 'Primo rigo condiviso' tra più entità aventi la stessa tariffa si suggerisce la selezione e l’impiego di un parametro di 'Tipo'", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Msg_PrimoRigoCondiviso = true;
                        }
                    }
                }
                else
                {
                    if (Param_MaterialeGlobale == true)
                    {
                        // In material-global mode, selecting any tab other than the material tab
                        // (index 2) raises this warning. Msg_Materiale then keeps it from showing
                        // again.
                        if (Tabulazioni.SelectedIndex != 2)
                        {
                            if (Msg_Materiale == false)
                            {
                                MessageBox.Show("Informazione importante!\n\nSi sta configurando un 'Materiale Globale' prelevando un parametro da esso, diventa sconsigliabile fare riferimento a parametri di ‘Tipo’ o di ‘Istanza’ presenti nell'entità Revit selezionata.\n\nTrattandosi di un 'Materiale Globale' presente potenzialmente tra più entità si suggerisce la selezione e l’impiego di un parametro presente nel 'Materiale'", cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                Msg_Materiale = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In criteria mode a double-click does not close the dialog. Otherwise the dialog closes
        /// with OK only if Convalida succeeds. DialogResult is set before Close so the caller
        /// receives OK.
        /// </summary>
        private void ListaParametri_Istanza_DoubleClick(object sender, EventArgs e)
        {
            if (Tab_Gruppi_Criteri.Visible == false)
            {
                BtnOk.Enabled = true;
                if (Convalida() == true)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void ListaParametri_Tipo_DoubleClick(object sender, EventArgs e)
        {
            if (Tab_Gruppi_Criteri.Visible == false)
            {
                BtnOk.Enabled = true;
                if (Convalida() == true)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// A single click enables OK and publishes the selection without closing. The result of
        /// Convalida is ignored. When it fails, it has already cleared both globals and shown its
        /// messages, yet BtnOk still stays enabled.
        /// </summary>
        private void ListaParametri_Tipo_Click(object sender, EventArgs e)
        {
            BtnOk.Enabled = true;
            Convalida();
        }

        private void ListaParametri_Istanza_Click(object sender, EventArgs e)
        {
            BtnOk.Enabled = true;
            Convalida();
        }

        /// <summary>
        /// The method looks for a row whose trimmed name exactly equals Param (case-sensitive;
        /// Param itself is not trimmed). It searches the instance, type and material grids in that
        /// order, switching to each tab before searching it. On a match it selects the row, scrolls
        /// it into view and returns true. If all three grids fail, it unchecks ChkParametriVuoti
        /// and makes one more pass. After a second miss it returns false, with the material tab
        /// left selected.
        /// </summary>
        private bool Evidenzia_Parametro(string Param)
        {
            int cicli = 0;
            while (true)
            {
                try
                {
                    Tabulazioni.SelectedIndex = 0;
                    for (int i = 0; i < ListaParametri_Istanza.Rows.Count; i++)
                    {
                        // A row whose name cell has a null Value throws here. The empty catch
                        // below then abandons the rest of this grid and moves on to the next one.
                        if (ListaParametri_Istanza.Rows[i].Cells[0].Value.ToString().Trim() == Param)
                        {
                            ListaParametri_Istanza.Rows[i].Selected = true;
                            ListaParametri_Istanza.FirstDisplayedScrollingRowIndex = i;
                            return true;
                        }
                    }
                }
                catch { }

                try
                {
                    Tabulazioni.SelectedIndex = 1;
                    for (int i = 0; i < ListaParametri_Tipo.Rows.Count; i++)
                    {
                        if (ListaParametri_Tipo.Rows[i].Cells[0].Value.ToString().Trim() == Param)
                        {
                            ListaParametri_Tipo.Rows[i].Selected = true;
                            ListaParametri_Tipo.FirstDisplayedScrollingRowIndex = i;
                            return true;
                        }
                    }
                }
                catch { }

                try
                {
                    Tabulazioni.SelectedIndex = 2;
                    for (int i = 0; i < ListaParametri_Mat.Rows.Count; i++)
                    {
                        if (ListaParametri_Mat.Rows[i].Cells[0].Value.ToString().Trim() == Param)
                        {
                            ListaParametri_Mat.Rows[i].Selected = true;
                            ListaParametri_Mat.FirstDisplayedScrollingRowIndex = i;
                            return true;
                        }
                    }
                }
                catch { }

                // cicli limits the search to two passes. The first miss resets the tab and
                // unchecks the filter, which can rebuild the grids before the retry. The second
                // miss ends the loop.
                if (cicli != 0)
                { break; }
                else
                {
                    Tabulazioni.SelectedIndex = 0;
                    cicli = cicli + 1;
                    ChkParametriVuoti.Checked = false;
                }
            }
            return false;
        }

        /// <summary>
        /// Both globals are cleared first, so a failed call leaves them empty rather than holding
        /// an earlier selection. Tab index 0 reads the instance grid, index 1 the type grid, and
        /// any other index the material grid. The value always comes from column 1 of the current
        /// row.
        /// </summary>
        private bool Convalida()
        {
            bool Ok = false;

            KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato = "";
            KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato = "";

            try
            {
                // In criteria mode the raw name is published without a prefix, the name cell is
                // explicitly selected, and Aggiorna_Dialogo is called afterwards.
                if (Tab_Gruppi_Criteri.Visible == true)
                {
                    string Param = "";
                    if (Tabulazioni.SelectedIndex == 0)
                    {
                        ListaParametri_Istanza.CurrentRow.Cells[0].Selected = true;
                        Param = ListaParametri_Istanza.CurrentRow.Cells[0].Value.ToString();
                    }
                    else
                    if (Tabulazioni.SelectedIndex == 1)
                    {
                        ListaParametri_Tipo.CurrentRow.Cells[0].Selected = true;
                        Param = ListaParametri_Tipo.CurrentRow.Cells[0].Value.ToString();
                    }
                    else
                    {
                        ListaParametri_Mat.CurrentRow.Cells[0].Selected = true;
                        Param = ListaParametri_Mat.CurrentRow.Cells[0].Value.ToString();
                    }
                    // The name is stored before the value is read. If reading the value throws,
                    // ParametroSelezionato keeps the name while ValoreParametroSelezionato stays
                    // empty.
                    KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato = Param;

                    if (Tabulazioni.SelectedIndex == 0)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato = ListaParametri_Istanza.CurrentRow.Cells[1].Value.ToString();
                    }
                    else
                    if (Tabulazioni.SelectedIndex == 1)
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato = ListaParametri_Tipo.CurrentRow.Cells[1].Value.ToString();
                    }
                    else
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato = ListaParametri_Mat.CurrentRow.Cells[1].Value.ToString();
                    }
                    // Aggiorna_Dialogo runs only after both globals are filled, and Ok becomes
                    // true only if it returns without throwing.
                    Aggiorna_Dialogo();
                    Ok = true;
                }
                else
                {
                    string Param = "";
                    if (Tabulazioni.SelectedIndex == 0)
                    {
                        Param = ListaParametri_Istanza.CurrentRow.Cells[0].Value.ToString();
                        // Outside criteria mode the name gets a "p$" prefix, so the instance
                        // parameter "Area" is published as "p$Area". The same rule applies on the
                        // type and material tabs.
                        Param = "p$" + Param;
                        KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato = Param;
                        // As in criteria mode, the prefixed name is already stored when the value
                        // is read. A null value cell therefore leaves only the name set.
                        KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato = ListaParametri_Istanza.CurrentRow.Cells[1].Value.ToString();
                    }
                    else
                    if (Tabulazioni.SelectedIndex == 1)
                    {
                        Param = ListaParametri_Tipo.CurrentRow.Cells[0].Value.ToString();
                        Param = "p$" + Param;
                        KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato = Param;
                        KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato = ListaParametri_Tipo.CurrentRow.Cells[1].Value.ToString();
                    }
                    else
                    {
                        Param = ListaParametri_Mat.CurrentRow.Cells[0].Value.ToString();
                        Param = "p$" + Param;
                        KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato = Param;
                        KernelDichiarazioni.Dichiarazioni_Globali.ValoreParametroSelezionato = ListaParametri_Mat.CurrentRow.Cells[1].Value.ToString();
                    }
                    Ok = true;
                }
            }
            catch
            { MessageBox.Show(this, cl.Str(2406), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information); }

            // Ok is false only when an exception occurred, so every failure shows both messages in
            // sequence before false is returned.
            if (Ok == false)
            { MessageBox.Show(this, cl.Str(2407), cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Information); }

            return Ok;
        }
    }
}
