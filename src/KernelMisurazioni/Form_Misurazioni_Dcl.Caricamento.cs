/*
 * Sets up the measurement form when it loads and supplies three helpers it relies on. The load
 * handler localises labels and tooltips, tries to take the file lock, and hides save controls when
 * the lock fails. It lays out the form by the `Tipo` code, clears the editor when the grid shows
 * no rows, restores the saved sort and resets the drag-and-drop timer. `PopolaCombo` fills the
 * three category combos from one category file. `Leggi_Parametri_Magicad` reveals the MagiCAD
 * button when a selected element has a configured parameter. `Verifica_Detrazione_Strato` checks
 * the layer-deduction checkbox for wall entity types.
 */
namespace KernelMisurazioni
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Autodesk.Revit.DB;
    using License_Manager;
    using Newtonsoft.Json;
    using KernelDichiarazioni;
    using KernelElEntExp;
    using KernelMain;
    using BIM;

    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Load handler. Later steps can undo earlier ones, so order matters: save can be disabled
        /// by the model-file check, re-enabled for `Tipo` 'F'/'E', then disabled again by the
        /// licence check.
        /// </summary>
        private void Form_Misurazioni_Load(object sender, EventArgs e)
        {
            this.BtnGestioneWBS.Text = Kernel_Lingua.cl.Str(0x7c5);
            // Index 2 is removed before index 1 so index 1 still names the original second page;
            // the reverse order would remove the original second and fourth pages.
            this.TabDescrizioni.TabPages.RemoveAt(2);
            this.TabDescrizioni.TabPages.RemoveAt(1);
            this.BtnComputiInCloud.Visible = true;
            this.btnWBS.Visible = false;
            if ("Computi in Cloud".Contains("ArchVISION"))
            {
                this.BtnComputiInCloud.Visible = true;
                this.toolTip1.SetToolTip(this.BtnComputiInCloud, "Consente l'apertura di un listino 'PriMus' in formato Dcf, Xpwe o Xml");
            }
            else
            {
                this.BtnGestioneWBS.Text = Kernel_Lingua.cl.Str(0x7c0);
                this.Sintetica.Text = Kernel_Lingua.cl.Str(0x7dd);
                this.Breve.Text = Kernel_Lingua.cl.Str(0x7de);
                this.Estesa.Text = Kernel_Lingua.cl.Str(0x7df);
            }
            if ("Computi in Cloud".Contains("8desk"))
            {
                this.BtnComputiInCloud.Visible = false;
            }
            this.BtnSalva.Visible = true;
            this.TgBtnGriglia.Visible = true;
            // Clears the selection buffers before the lock attempt and the combo fill, so nothing
            // from a previous opening carries over.
            ElencoMaterialiAssociati = "";
            Elenco_Misure_Mep_Selezionate = "";
            Range_Valori_Selezionati = "";
            UsoEsclusivo = false;
            BtnAnnulla.Height = 0x17;
            // The file lock decides whether this session may edit; `UsoEsclusivo` keeps the result
            // for the rest of the form.
            UsoEsclusivo = KernelDichiarazioni.Dichiarazioni_Globali.Gestione_File_Lock("Blocca", this);
            // Without the lock, save and the grid toggle are hidden and Cancel is made taller than
            // the 0x17 set above, filling the freed space.
            if (!UsoEsclusivo)
            {
                this.BtnSalva.Visible = false;
                this.TgBtnGriglia.Visible = false;
                BtnAnnulla.Height = 0x3c;
            }
            // Restores the form's stored screen position before the combos and the grid selection
            // are filled.
            base.Left = rrd.GetXY("XMis");
            base.Top = rrd.GetXY("YMis");
            this.PopolaCombo();
            try
            {
                if (GridFormule.RowCount > 0)
                {
                    int iRiga = 0;
                    try
                    {
                        // Reads the row of the second selected cell. With fewer than two cells
                        // selected the index throws, the empty catch swallows it, and row 0 is
                        // selected.
                        iRiga = GridFormule.SelectedCells[1].RowIndex;
                    }
                    catch
                    {
                    }
                    SelezRiga(iRiga);
                }
            }
            catch
            {
            }
            this.ChkDetrazione_Strato.Enabled = false;
            // Compared trimmed and case-insensitively with a localised string. On a match, error
            // 311 shows the expected model file path and save is disabled.
            if (this.lblSpecificaEntita.Text.Trim().ToLower() == Kernel_Lingua.cl.Str(0x222).Trim().ToLower())
            {
                // The checks run from the highest threshold down and each overwrites the last, so
                // the smallest threshold above `VerRevit` picks the suffix. If `VerRevit` is not
                // below the first threshold, the suffix stays empty and the path has no version
                // part.
                string suffissoVersione = "";
                if (Convert.ToInt32(Form_Main.Revit.VerRevit) < 0x7eb)
                {
                    suffissoVersione = " - Ver 2026";
                }
                if (Convert.ToInt32(Form_Main.Revit.VerRevit) < 0x7ea)
                {
                    suffissoVersione = " - Ver 2025";
                }
                if (Convert.ToInt32(Form_Main.Revit.VerRevit) < 0x7e9)
                {
                    suffissoVersione = " - Ver 2024";
                }
                if (Convert.ToInt32(Form_Main.Revit.VerRevit) < 0x7e8)
                {
                    suffissoVersione = " - Ver 2023";
                }
                if (Convert.ToInt32(Form_Main.Revit.VerRevit) < 0x7e7)
                {
                    suffissoVersione = " - Ver 2022";
                }
                if (Convert.ToInt32(Form_Main.Revit.VerRevit) < 0x7e6)
                {
                    suffissoVersione = " - Ver 2021";
                }
                if (Convert.ToInt32(Form_Main.Revit.VerRevit) < 0x7e5)
                {
                    suffissoVersione = " - Ver 2020";
                }
                if (Convert.ToInt32(Form_Main.Revit.VerRevit) < 0x7e4)
                {
                    suffissoVersione = " - Ver 2019";
                }
                if (Convert.ToInt32(Form_Main.Revit.VerRevit) < 0x7e3)
                {
                    suffissoVersione = " - Ver 2018";
                }
                // `Prg_Path` is joined directly to the subfolder, so it must already end with a
                // path separator.
                string percorsoModello = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + @"Parametri condivisi\Computi in Cloud - Modello parametri" + suffissoVersione + ".rte";
                MessageBox.Show(this, "Err. n° 311" + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(0x6c0) + Kernel_Lingua.cl.Str(0x6c1) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(0x6c2) + Environment.NewLine + Environment.NewLine + percorsoModello + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(0x6c3) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(0x6c4) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(0x6c5), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.BtnSalva.Enabled = false;
            }
            // When the grid displays no rows, every editor field is reset. Name and tariff also
            // get Tag -1, and the price shows "0,00" with a comma decimal separator.
            if (this.GridFormule.DisplayedRowCount(false) == 0)
            {
                this.TxNomeFrm.Text = "";
                this.TxNomeFrm.Tag = -1;
                this.TxNoteFrm.Text = "";
                this.TxTariffa.Text = "";
                this.TxTariffa.Tag = -1;
                this.TxDescSintetica.Text = "";
                this.TxDescBreve.Text = "";
                this.TxDescEstesa.Text = "";
                this.TxUnMis.Text = "";
                this.TxPrezzo.Text = "0,00";
                this.TxDescrizione.Text = "";
                this.TxIntestazione.Text = "";
                this.TxParUg.Text = "";
                this.TxLunghezza.Text = "";
                this.TxCondizioni.Text = "";
                this.TxLarghezza.Text = "";
                this.TxHPeso.Text = "";
                this.rbCostruzioni.Checked = true;
                this.rbDemolizioni.Checked = false;
                this.rbMisura.Checked = true;
                this.rbCorpo.Checked = false;
                this.txWBS.Text = Kernel_Lingua.cl.Str(0x484);
                this.CmbCategorie.Text = Kernel_Lingua.cl.Str(0x483);
                this.CmbSuperCategorie.Text = Kernel_Lingua.cl.Str(0x483);
                this.CmbSubCategorie.Text = Kernel_Lingua.cl.Str(0x483);
                this.ChkDetrazione_Strato.Checked = false;
                this.ChkDetrazione_Strato.Enabled = false;
            }
            // Starts the PriMus handling for this form only when the global `FPriM` flag is set.
            if (KernelDichiarazioni.Dichiarazioni_Globali.FPriM)
            {
                rrd.Avvia_Gestione_PriMus_DDFMis(this);
            }
            this.toolTip1.SetToolTip(this.lblSpecificaEntita, this.lblSpecificaEntita.Text);
            // These parameter labels all share one tooltip, built from the same three localised
            // parts.
            this.toolTip1.SetToolTip(this.Lbl_Param_TxTariffa, Kernel_Lingua.cl.Str(0x6c6) + " '" + Kernel_Lingua.cl.Str(0x482) + "' " + Kernel_Lingua.cl.Str(0x6c7));
            this.toolTip1.SetToolTip(this.Lbl_Param_WBS, Kernel_Lingua.cl.Str(0x6c6) + " '" + Kernel_Lingua.cl.Str(0x482) + "' " + Kernel_Lingua.cl.Str(0x6c7));
            this.toolTip1.SetToolTip(this.Lbl_Param_TxHPeso, Kernel_Lingua.cl.Str(0x6c6) + " '" + Kernel_Lingua.cl.Str(0x482) + "' " + Kernel_Lingua.cl.Str(0x6c7));
            this.toolTip1.SetToolTip(this.Lbl_Param_TxLarghezza, Kernel_Lingua.cl.Str(0x6c6) + " '" + Kernel_Lingua.cl.Str(0x482) + "' " + Kernel_Lingua.cl.Str(0x6c7));
            this.toolTip1.SetToolTip(this.Lbl_Param_TxLunghezza, Kernel_Lingua.cl.Str(0x6c6) + " '" + Kernel_Lingua.cl.Str(0x482) + "' " + Kernel_Lingua.cl.Str(0x6c7));
            this.toolTip1.SetToolTip(this.Lbl_Param_TxParUg, Kernel_Lingua.cl.Str(0x6c6) + " '" + Kernel_Lingua.cl.Str(0x482) + "' " + Kernel_Lingua.cl.Str(0x6c7));
            this.toolTip1.SetToolTip(this.Lbl_Param_TxDescrizione, Kernel_Lingua.cl.Str(0x6c6) + " '" + Kernel_Lingua.cl.Str(0x482) + "' " + Kernel_Lingua.cl.Str(0x6c7));
            this.toolTip1.SetToolTip(this.Lbl_Param_TxIntestazione, Kernel_Lingua.cl.Str(0x6c6) + " '" + Kernel_Lingua.cl.Str(0x482) + "' " + Kernel_Lingua.cl.Str(0x6c7));
            this.toolTip1.SetToolTip(this.Lbl_Param_TxNote, Kernel_Lingua.cl.Str(0x6c6) + " '" + Kernel_Lingua.cl.Str(0x482) + "' " + Kernel_Lingua.cl.Str(0x6c7));
            this.toolTip1.SetToolTip(this.BtnDetrazione, KernelDichiarazioni.Dichiarazioni_Globali.Visualizza_ToolTips_Lt(Kernel_Lingua.cl.Str(0x79c)));
            this.LblIntestazione.Text = Kernel_Lingua.cl.Str(0x818);
            this.toolTip1.SetToolTip(this.TxIntestazione, Kernel_Lingua.cl.Str(0x819));
            // `Tipo` picks the caption. Any code other than 'F', 'E' or 'M' also relayouts the
            // form: the entity label is hidden, and the cloud button takes the filter button's
            // size and place.
            if (Tipo == 'F')
            {
                this.Label2.Text = Kernel_Lingua.cl.Str(0x6b5);
            }
            else if (Tipo == 'E')
            {
                this.Label2.Text = Kernel_Lingua.cl.Str(0x6b6);
            }
            else if (Tipo == 'M')
            {
                this.Label2.Text = Kernel_Lingua.cl.Str(0x6b7);
            }
            else
            {
                this.Label2.Text = Kernel_Lingua.cl.Str(0x6b7);
                this.lblSpecificaEntita.Visible = false;
                int larghezzaEvidenzia = this.Lbl_Evidenzia.Width;
                this.BtnComputiInCloud.Size = this.TgBtnFiltro.Size;
                this.BtnComputiInCloud.Location = this.TgBtnFiltro.Location;
                // Widens the combo container by the highlight label's width. Example: width 100
                // and highlight 30 give 190 - 30 = 160.
                this.LblContenitoreCombo.Width = Convert.ToInt32(this.LblContenitoreCombo.Width * 1.9) - larghezzaEvidenzia;
                // Example: combo 100, type label 40, highlight 30 give 185 + 40 - 30 = 195.
                // `Convert.ToInt32` rounds to the nearest integer, with halves going to the even
                // one.
                this.CmbTipoEntita.Width = (Convert.ToInt32(this.CmbTipoEntita.Width * 1.85) + this.lblTipoEntita.Width) - larghezzaEvidenzia;
                this.Lbl_Evidenzia.Visible = true;
            }
            this.ChkDetrazione_Strato.Text = Kernel_Lingua.cl.Str(0x6a8);
            this.toolTip1.SetToolTip(this.ChkDetrazione_Strato, Kernel_Lingua.cl.Str(0x6a9));
            this.toolTip1.SetToolTip(this.txWBS, Kernel_Lingua.cl.Str(0x6ca));
            this.toolTip1.SetToolTip(this.CmbSuperCategorie, Kernel_Lingua.cl.Str(0x6cb));
            this.toolTip1.SetToolTip(this.BtnAnnulla, Kernel_Lingua.cl.Str(0x6cc));
            this.toolTip1.SetToolTip(this.CmbSubCategorie, Kernel_Lingua.cl.Str(0x6cd));
            this.toolTip1.SetToolTip(this.TgBtnFiltro, Kernel_Lingua.cl.Str(0x6cf));
            this.toolTip1.SetToolTip(this.CmbCategorie, Kernel_Lingua.cl.Str(0x6d0));
            this.toolTip1.SetToolTip(this.rbDemolizioni, Kernel_Lingua.cl.Str(0x6d1));
            this.toolTip1.SetToolTip(this.rbCostruzioni, Kernel_Lingua.cl.Str(0x6d2));
            this.toolTip1.SetToolTip(this.GridFormule, Kernel_Lingua.cl.Str(0x6d4));
            this.toolTip1.SetToolTip(this.TxHPeso, Kernel_Lingua.cl.Str(0x6d5));
            this.toolTip1.SetToolTip(this.TxLarghezza, Kernel_Lingua.cl.Str(0x6d6));
            this.toolTip1.SetToolTip(this.TxLunghezza, Kernel_Lingua.cl.Str(0x6d7));
            this.toolTip1.SetToolTip(this.TxParUg, Kernel_Lingua.cl.Str(0x6d8));
            this.toolTip1.SetToolTip(this.TxNomeFrm, Kernel_Lingua.cl.Str(0x6d9));
            this.toolTip1.SetToolTip(this.TxDescrizione, Kernel_Lingua.cl.Str(0x6da));
            this.toolTip1.SetToolTip(this.BtnGestioneWBS, Kernel_Lingua.cl.Str(0x6dd));
            this.toolTip1.SetToolTip(this.TgBtnGriglia, Kernel_Lingua.cl.Str(0x7c6));
            this.toolTip1.SetToolTip(this.CmbMultirigo, Kernel_Lingua.cl.Str(0x7c7));
            this.toolTip1.SetToolTip(this.CmbSegno, Kernel_Lingua.cl.Str(0x7c8));
            this.toolTip1.SetToolTip(this.TxTariffa, Kernel_Lingua.cl.Str(0x7c9));
            this.toolTip1.SetToolTip(this.TabDescrizioni, Kernel_Lingua.cl.Str(0x7ca));
            this.toolTip1.SetToolTip(this.TxDescSintetica, Kernel_Lingua.cl.Str(0x7cb));
            this.toolTip1.SetToolTip(this.TxDescBreve, Kernel_Lingua.cl.Str(0x7cc));
            this.toolTip1.SetToolTip(this.TxDescEstesa, Kernel_Lingua.cl.Str(0x7cd));
            this.toolTip1.SetToolTip(this.BtnRidimensiona, Kernel_Lingua.cl.Str(0x7ce));
            this.toolTip1.SetToolTip(this.TxUnMis, Kernel_Lingua.cl.Str(0x7cf));
            this.toolTip1.SetToolTip(this.TxPrezzo, Kernel_Lingua.cl.Str(0x7d0));
            this.toolTip1.SetToolTip(this.lblVariabili, Kernel_Lingua.cl.Str(0x803));
            this.toolTip1.SetToolTip(this.lblParQuarde, Kernel_Lingua.cl.Str(0x7d1) + Kernel_Lingua.cl.Str(0x7d2));
            this.toolTip1.SetToolTip(this.lblParTonde, Kernel_Lingua.cl.Str(0x7d1) + Kernel_Lingua.cl.Str(0x7d3));
            this.toolTip1.SetToolTip(this.lblPotenza, Kernel_Lingua.cl.Str(0x7d1) + Kernel_Lingua.cl.Str(0x7d4));
            this.toolTip1.SetToolTip(this.lblDiviso, Kernel_Lingua.cl.Str(0x7d1) + Kernel_Lingua.cl.Str(0x7d5));
            this.toolTip1.SetToolTip(this.lblPer, Kernel_Lingua.cl.Str(0x7d1) + Kernel_Lingua.cl.Str(0x7d6));
            this.toolTip1.SetToolTip(this.lblMeno, Kernel_Lingua.cl.Str(0x7d1) + Kernel_Lingua.cl.Str(0x7d7));
            this.toolTip1.SetToolTip(this.lblPiu, Kernel_Lingua.cl.Str(0x7d1) + Kernel_Lingua.cl.Str(0x7d8));
            this.toolTip1.SetToolTip(this.TgBtnGriglia, Kernel_Lingua.cl.Str(0x7d9));
            this.toolTip1.SetToolTip(this.LblStratificazione, Kernel_Lingua.cl.Str(0x7da));
            this.toolTip1.SetToolTip(this.LblAnteprima, Kernel_Lingua.cl.Str(0x7db));
            this.toolTip1.SetToolTip(this.btnWBS, Kernel_Lingua.cl.Str(0x7dc));
            this.toolTip1.SetToolTip(this.BtnSalva, Kernel_Lingua.cl.Str(0x6d3));
            // For 'F' and 'E' this enables save again, even if the model-file check disabled it.
            // Visibility is untouched, so without the lock the button stays hidden.
            if ((Tipo == 'F') || (Tipo == 'E'))
            {
                this.BtnSalva.Enabled = true;
                if (Tipo == 'F')
                {
                    this.toolTip1.SetToolTip(this.BtnSalva, Kernel_Lingua.cl.Str(0x817) + " '" + Kernel_Lingua.cl.Str(0xe16) + "'");
                }
                else
                {
                    this.toolTip1.SetToolTip(this.BtnSalva, Kernel_Lingua.cl.Str(0x817) + " '" + Kernel_Lingua.cl.Str(0xe1e) + "'");
                }
            }
            // Only products that need authorisation check the licence. The form is shown and
            // refreshed first, so the modal message appears over a drawn window, and save is then
            // disabled.
            if (BIM.IO_BIM.Prodotto_Da_Autorizzare && !Form_Licenze.VerificaLicenza(KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path))
            {
                base.Visible = true;
                base.Refresh();
                MessageBox.Show(this, Kernel_Lingua.cl.Str(0x6de), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.BtnSalva.Enabled = false;
            }
            this.GruppoPrincipale.Text = Kernel_Lingua.cl.Str(0x3ea).ToUpper();
            this.LblRigoMis.Text = Kernel_Lingua.cl.Str(0x6c8) + " " + Kernel_Lingua.cl.Str(0x3ea).ToUpper();
            this.LblSuperCategorie.Text = Kernel_Lingua.cl.TestoSuper_Categorie;
            this.LblCategorie.Text = Kernel_Lingua.cl.TestoCategorie;
            this.LblSubCategorie.Text = Kernel_Lingua.cl.TestoSub_Categorie;
            this.LblApplicaAFase.Text = Kernel_Lingua.cl.Str(0x6c9) + " (" + Kernel_Lingua.cl.TestoSuper_Categorie + "):";
            this.DisabilitaListino();
            // Records the description tab's size after `DisabilitaListino` has run.
            AltezzaControllo = this.TabDescrizioni.Height;
            LarghezzaControllo = this.TabDescrizioni.Width;
            // Making the label a child of the grid draws it over the grid area. It shows only
            // while the grid has no visible rows.
            this.LblInfoGriglia.Parent = this.GridFormule;
            if (Tipo == 'F')
            {
                this.LblInfoGriglia.Text = Kernel_Lingua.cl.Str(0x6b5);
            }
            else if (Tipo == 'E')
            {
                this.LblInfoGriglia.Text = Kernel_Lingua.cl.Str(0x6b6);
            }
            else
            {
                this.LblInfoGriglia.Text = Kernel_Lingua.cl.Str(0x6b7);
            }
            if (Tipo == 'M')
            {
                this.TxNomeFrm.Enabled = false;
            }
            this.LblInfoGriglia.Visible = true;
            if (this.GridFormule.Rows.GetRowCount(DataGridViewElementStates.Visible) > 0)
            {
                this.LblInfoGriglia.Visible = false;
            }
            else
            {
                this.LblInfoGriglia.Visible = true;
            }
            try
            {
                // `OrdinamentoGriglia` is a 1-based column number, and 0 or less means no sort.
                // Example: 3 sorts ascending by `Columns[2]`. An out-of-range value throws and is
                // swallowed, leaving the grid unsorted.
                if (KernelDichiarazioni.Dichiarazioni_Globali.OrdinamentoGriglia > 0)
                {
                    this.GridFormule.Sort(this.GridFormule.Columns[KernelDichiarazioni.Dichiarazioni_Globali.OrdinamentoGriglia - 1], ListSortDirection.Ascending);
                }
            }
            catch
            {
            }
            // The checkbox text and the deduction button background both take the colour assigned
            // to the "Detrazioni" key; the button text is then set to white.
            this.ChkDetrazione_Strato.ForeColor = KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(this.BtnDetrazione, "Detrazioni");
            this.BtnDetrazione.BackColor = KernelDichiarazioni.Dichiarazioni_Globali.AssegnaColore(this.BtnDetrazione, "Detrazioni");
            this.BtnDetrazione.ForeColor = System.Drawing.Color.White;
            // `Close` does not leave this method, so every remaining step still runs on a form
            // that is closing.
            if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true))
            {
                base.Close();
            }
            // Error 312 appears when no entity type is chosen, except for `Tipo` 'A'.
            if ((this.CmbTipoEntita.Text.Trim() == "") && (Tipo != 'A'))
            {
                MessageBox.Show(this, "Err. 312 - " + Kernel_Lingua.cl.Str(0x778), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The old timer is stopped and disposed, then replaced with a 10 ms one that has the
            // drag-and-drop tick handler. The final `Stop` leaves it disabled until drag-and-drop
            // code starts it.
            Tm.Stop();
            Tm.Enabled = false;
            Tm.Dispose();
            Tm = null;
            Tm = new System.Windows.Forms.Timer();
            Tm.Enabled = true;
            Tm.Interval = 10;
            Tm.Tick += new EventHandler(this.TimerEventDragDrop);
            Tm.Stop();
            // IFC elements get no deduction controls.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Elemento_IFC)
            {
                this.BtnDetrazione.Visible = false;
                this.Lbl_MEP.Visible = false;
                this.ChkDetrazione_Strato.Visible = false;
                this.Lbl_MEP.Visible = false;
            }
            // The MagiCAD button starts hidden and disabled; `Leggi_Parametri_Magicad` is what
            // shows it.
            this.BtnMagiCAD.Visible = false;
            this.BtnMagiCAD.Enabled = false;
            // Each description box is 10 pixels narrower than the tab control.
            this.TxDescSintetica.Width = this.TabDescrizioni.Width - 10;
            this.TxDescBreve.Width = this.TabDescrizioni.Width - 10;
            this.TxDescEstesa.Width = this.TabDescrizioni.Width - 10;
            // Keeps the form above other windows after loading.
            base.TopMost = true;
        }
        /// <summary>
        /// Walks the current Revit selection and, for each element, tries each enabled MagiCAD
        /// parameter in a fixed order: the `_i` group first, then the `_t` group. Each parameter is
        /// read through the "$$p$name$$" reference form. The first non-empty value reveals the
        /// button and stops the loop. If nothing is found, or any call throws, the button's state
        /// is left as it was.
        /// </summary>
        private void Leggi_Parametri_Magicad()
        {
            string valore = "";
            Element el = null;
            try
            {
                foreach (ElementId idElemento in KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds())
                {
                    // `el` is reset before each lookup, so an id with no matching element is
                    // skipped and not confused with the previous one.
                    el = null;
                    el = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(idElemento);
                    if (el != null)
                    {
                        // `valore` is shared across elements and flags. Once a read returns text,
                        // every later check is skipped, and the test below breaks out.
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Tariffa_i)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Tariffa_Nome_Parametro_i + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_i)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_Nome_Parametro_i + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_i)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_Nome_Parametro_i + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_i)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_Nome_Parametro_i + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Unita_Misura_i)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Unita_Misura_Nome_Parametro_i + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Importo_i)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Importo_Nome_Parametro_i + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Tariffa_t)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Tariffa_Nome_Parametro_t + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_t)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Sintetica_Nome_Parametro_t + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_t)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Breve_Nome_Parametro_t + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_t)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Descrizione_Estesa_Nome_Parametro_t + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Unita_Misura_t)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Unita_Misura_Nome_Parametro_t + "$$", el, false, false);
                        }
                        if ((valore.Trim() == "") && KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Importo_t)
                        {
                            valore = Form_ElEntExp.LeggiValoreParametro("$$p$" + KernelDichiarazioni.Dichiarazioni_Globali.MagiCAD_Importo_Nome_Parametro_t + "$$", el, false, false);
                        }
                        if (valore.Trim() != "")
                        {
                            this.BtnMagiCAD.Visible = true;
                            this.BtnMagiCAD.Enabled = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// `Workset_LeggiValori("L")` decides the source: the workset's category file when it
        /// returns true, otherwise "Computi in Cloud.cat" in the program folder. The file is
        /// checked for presence, then all three combos are filled from it, each from its own table
        /// name.
        /// </summary>
        private void PopolaCombo()
        {
            string path = "";
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("L"))
            {
                path = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileCat;
            }
            else
            {
                path = KernelDichiarazioni.Dichiarazioni_Globali.Prg_Path + "Computi in Cloud.cat";
            }
            KernelDichiarazioni.RRD.VerificaPresenzaFileCat(path);
            this.PopolaComboSingola(this.CmbSuperCategorie, path, "PweDGSuperCategorie");
            this.PopolaComboSingola(this.CmbCategorie, path, "PweDGCategorie");
            this.PopolaComboSingola(this.CmbSubCategorie, path, "PweDGSubCategorie");
        }
        /// <summary>
        /// Applies only when the entity type is one of the listed wall names, compared
        /// case-insensitively except "Wände". For any other type it returns true without changing
        /// anything.
        /// </summary>
        private bool Verifica_Detrazione_Strato(bool Messaggio)
        {
            // `false` is returned only when the checkbox was forced on because the formula name
            // matched. Otherwise the method returns true, even after asking the user.
            if ((((this.CmbTipoEntita.Text.Trim().ToUpper() == "MURI") || (this.CmbTipoEntita.Text.Trim().ToUpper() == "MUROS")) || ((this.CmbTipoEntita.Text.Trim().ToUpper() == "WALLS") || (this.CmbTipoEntita.Text.Trim() == "Wände"))) || (this.CmbTipoEntita.Text.Trim().ToUpper() == "MURS"))
            {
                if (!this.ChkDetrazione_Strato.Checked)
                {
                    string nomeFormula = this.TxNomeFrm.Text.Trim();
                    // The formula name must be strictly longer than `Confronto_Ep_Strati` and
                    // start with it or contain it, ignoring case. Example: a 12-character marker
                    // needs a name of at least 13 characters, so a name equal to the marker alone
                    // does not match.
                    if (((nomeFormula != "") && (nomeFormula.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length)) && ((nomeFormula.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()) || nomeFormula.ToUpper().Contains(Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())))
                    {
                        // The name match makes deduction mandatory: the user is told, the box is
                        // checked, and false is returned so the caller can react.
                        MessageBox.Show(this, Kernel_Lingua.cl.Str(0x6aa) + " Computi in Cloud.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.ChkDetrazione_Strato.Checked = true;
                        return false;
                    }
                }
                // With `Messaggio` off, a wall that passed the name check returns true silently.
                if (Messaggio)
                {
                    if (!this.ChkDetrazione_Strato.Checked)
                    {
                        // No is the default button, and answering No turns deduction on; Yes
                        // leaves it off.
                        if (MessageBox.Show(this, Kernel_Lingua.cl.Str(0x6ab), Kernel_Lingua.cl.Str(0x65), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            this.ChkDetrazione_Strato.Checked = true;
                        }
                    }
                    else
                    {
                        // `Avviso_Attivazione_Detrazioni` limits the confirmation message to its
                        // first showing; the flag is set whether or not it was shown.
                        if (!Avviso_Attivazione_Detrazioni)
                        {
                            MessageBox.Show(this, Kernel_Lingua.cl.Str(0x6ac) + " Computi in Cloud.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        Avviso_Attivazione_Detrazioni = true;
                    }
                }
            }
            return true;
        }
    }
}
