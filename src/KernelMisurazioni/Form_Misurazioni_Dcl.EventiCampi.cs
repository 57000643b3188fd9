using KernelDichiarazioni;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Windows.Forms;

namespace KernelMisurazioni
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form_Misurazioni_Dcl : System.Windows.Forms.Form
    {
        private void GridFormule_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridView Gr = (DataGridView)sender;
            DataGridViewCellEventArgs Ea = e;

            if (Ea.ColumnIndex == 0)
            {
                int Riga = Ea.RowIndex;
                if (Gr[0, Riga] != null && Gr[0, Riga].Value != null)
                {
                    string Numero = Gr[0, Riga].Value.ToString();
                    if (Numero.Trim() != "")
                    {
                        Numero_Progressivo_Configurato = Convert.ToInt32(Numero);
                        long I_Frm = Convert.ToInt32(Gr[IDX_COL_IDFRM, Riga].Value.ToString());
                        if (I_Frm > 0L)
                        {
                            // Trova la tabella misurazioni default
                            long Cmpt = 0L;
                            while (Cmpt <= Dichiarazioni_Globali.MaxCmpt)
                            {
                                if (Dichiarazioni_Globali.TblCmpt[(int)Cmpt].IdEnt != null && Dichiarazioni_Globali.TblCmpt[(int)Cmpt].IdFrm == I_Frm)
                                {
                                    if (Dichiarazioni_Globali.TblCmpt[(int)Cmpt].TipoEnt == TipoEnt || Dichiarazioni_Globali.TblCmpt[(int)Cmpt].TipoEnt == "Materiali")
                                    {
                                        string TipoMis = NomeFam;
                                        if (Dichiarazioni_Globali.TblCmpt[(int)Cmpt].TipoEnt == "Materiali")
                                        {
                                            string NWk = Dichiarazioni_Globali.TblFrm[(int)I_Frm].NomeFrm.Trim();
                                            if (NWk != "")
                                            {
                                                if (NWk.Length >= Kernel_Lingua.cl.Confronto_Ep_Strati.Length && NWk.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                                                {
                                                    NWk = NWk.Substring(Kernel_Lingua.cl.Confronto_Ep_Strati.Length);
                                                    TipoMis = NWk.Replace("$)", "").Trim();
                                                }
                                            }
                                        }
                                        if (Dichiarazioni_Globali.TblCmpt[(int)Cmpt].IdEnt == TipoMis)
                                        {
                                            Dichiarazioni_Globali.TblCmpt[(int)Cmpt].NumProgMis = Numero_Progressivo_Configurato;
                                            Dichiarazioni_Globali.ScriviDatabase("G");
                                            Cmpt = Dichiarazioni_Globali.MaxCmpt + 1L;
                                        }
                                    }
                                }
                                Cmpt += 1L;
                            }
                        }
                        Gr.Columns[2].Selected = true;
                    }
                }
            }
        }

        private void TxParUg_Click(object sender, EventArgs e)
        {
            Intestazione_Menu = "";
            TipoMenu = "Standard";
        }

        private void TxLunghezza_Click(object sender, EventArgs e)
        {
            Intestazione_Menu = "";
            TipoMenu = "Standard";
        }

        private void TxDescrizione_Click(object sender, EventArgs e)
        {
            Intestazione_Menu = "";
            TipoMenu = "Standard";
        }

        private void TxLarghezza_Click(object sender, EventArgs e)
        {
            Intestazione_Menu = "";
            TipoMenu = "Standard";
        }

        private void TxHPeso_Click(object sender, EventArgs e)
        {
            Intestazione_Menu = "";
            TipoMenu = "Standard";
        }

        private void txWBS_Click(object sender, EventArgs e)
        {
            TipoMenu = "Standard";
        }

        private void BtnIngrandisciIntestazione_Click(object sender, System.EventArgs e)
        {
            if (BtnIngrandisciIntestazione.Text == "I")
            {
                BtnIngrandisci.Visible = false;
                BtnIngrandisciIntestazione.Text = "R";

                TxParUg.Visible = false;
                lblParUg.Visible = false;
                Lbl_Param_TxParUg.Visible = false;

                TxLunghezza.Visible = false;
                lblLunghezza.Visible = false;
                Lbl_Param_TxLunghezza.Visible = false;

                TxLarghezza.Visible = false;
                lblLarghezza.Visible = false;
                Lbl_Param_TxLarghezza.Visible = false;

                TxHPeso.Visible = false;
                lblHPeso.Visible = false;
                Lbl_Param_TxHPeso.Visible = false;

                double D1 = TxIntestazione.Height * 7.2d;
                TxIntestazione.Height = (int)D1;

                double D2 = TxIntestazione.Width + Lbl_Param_TxIntestazione.Width * 1.2d;
                TxIntestazione.Width = (int)D2;
                Lbl_Param_TxIntestazione.Visible = false;
            }
            else
            {
                BtnIngrandisci.Visible = true;
                BtnIngrandisciIntestazione.Text = "I";

                double D1 = TxIntestazione.Height / 7.2d;
                TxIntestazione.Height = (int)D1;

                TxParUg.Visible = true;
                lblParUg.Visible = true;
                Lbl_Param_TxParUg.Visible = true;

                TxLunghezza.Visible = true;
                lblLunghezza.Visible = true;
                Lbl_Param_TxLunghezza.Visible = true;

                TxLarghezza.Visible = true;
                lblLarghezza.Visible = true;
                Lbl_Param_TxLarghezza.Visible = true;

                TxHPeso.Visible = true;
                lblHPeso.Visible = true;
                Lbl_Param_TxHPeso.Visible = true;

                double D2 = Lbl_Param_TxIntestazione.Width * 1.2d;
                TxIntestazione.Width = TxIntestazione.Width - (int)D2;

                BtnIngrandisci.Text = "I";

                TxDescrizione.Visible = true;
                TxDescrizione.Height = TxParUg.Height;

                TxParUg.Visible = true;
                lblParUg.Visible = true;
                Lbl_Param_TxParUg.Visible = true;

                TxLunghezza.Visible = true;
                lblLunghezza.Visible = true;
                Lbl_Param_TxLunghezza.Visible = true;

                TxLarghezza.Visible = true;
                lblLarghezza.Visible = true;
                Lbl_Param_TxLarghezza.Visible = true;

                TxHPeso.Visible = true;
                lblHPeso.Visible = true;
                Lbl_Param_TxHPeso.Visible = true;

                Lbl_Param_TxIntestazione.Visible = true;
            }
        }

        private void Lbl_Param_TxIntestazione_Click(object sender, System.EventArgs e)
        {
            Dichiarazioni_Globali.Tipo_Parametro_Revit_Visualizzabile = "T";
            Seleziona_Parametro(TxIntestazione);
            Dichiarazioni_Globali.Tipo_Parametro_Revit_Visualizzabile = "";
        }

        private void ChkDetrazione_Strato_Click(object sender, EventArgs e)
        {
            Verifica_Detrazione_Strato(true);
        }

        // Archivia il criterio di ordinamento per non perderlo ad ogni ripopolazione
        private void Archivio_Criterio_Ordinamento()
        {
            try
            {
                if (GridFormule.CurrentRow != null)
                {
                    GridFormule_Riga_Ultima_Selezione = GridFormule.CurrentRow.Index;
                }
                if ((GridFormule.SortedColumn != null))
                {
                    GridFormule_Colonna_Ordinata = GridFormule.SortedColumn;
                    GridFormule_Criterio_Ordinamento = GridFormule.SortOrder;
                }
            }
            catch { }
        }

        // Estrae il criterio di ordinamento per non perderlo ad ogni ripopolazione
        private void Leggi_Criterio_Ordinamento()
        {
            try
            {
                // ripristina i criteri di ordinamento
                if (GridFormule_Colonna_Ordinata != null)
                {
                    if (GridFormule_Criterio_Ordinamento == SortOrder.Ascending)
                    {
                        GridFormule.Sort(GridFormule.Columns[GridFormule_Colonna_Ordinata.Index], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else if (GridFormule_Criterio_Ordinamento == SortOrder.Descending)
                    {
                        GridFormule.Sort(GridFormule.Columns[GridFormule_Colonna_Ordinata.Index], System.ComponentModel.ListSortDirection.Descending);
                    }
                }
                if (GridFormule_Riga_Ultima_Selezione > -1)
                {
                    GridFormule.Rows[GridFormule_Riga_Ultima_Selezione].Selected = true;
                    GridFormule.FirstDisplayedScrollingRowIndex = GridFormule_Riga_Ultima_Selezione;
                }
            }
            catch { }
        }

        private bool Verifica_Parametro_Doppio(string parametroDaVerificare, string TipoCampo)
        {
            try
            {
                parametroDaVerificare = parametroDaVerificare.Trim();
                int X = parametroDaVerificare.IndexOf("$$p$");

                Element SelectedElement = null;
                foreach (ElementId elementId in RRD.Revit.UIDoc.Selection.GetElementIds())
                {
                    SelectedElement = RRD.Revit.UIDoc.Document.GetElement(elementId);
                    while (X > -1)
                    {
                        parametroDaVerificare = parametroDaVerificare.Substring(X + 4).Trim();
                        if (parametroDaVerificare != "")
                        {
                            int Y = parametroDaVerificare.IndexOf("$$");
                            if (Y > -1)
                            {
                                string Param_Doppio = parametroDaVerificare.Substring(0, Y);
                                string valoreDaTrovare = KernelElEntExp.Form_ElEntExp.LeggiValoreParametro("$$p$" + Param_Doppio + "$$", SelectedElement, false, true);
                                if (valoreDaTrovare != "1")
                                {
                                    MessageBox.Show(this, "Attenzione!" + "\n\nIl campo '" + TipoCampo + "' contiene " + valoreDaTrovare + " riferimenti al parametro '" + Param_Doppio + "' esso è stato associato e rilevato " + valoreDaTrovare + " volte! (Istanza e Tipo)" + "\n\nQuesta misurazione, trattandosi di una condizione ambigua richiede una attenta verifica dei valori computati!" + "\n\nVogliate verificare e se possibile correggere la duplice presenza, essa potrebbe creare computazioni riferite a valori scorretti diversi da quello desiderato." + "\n\nSi consiglia la selezione di un parametro 'Univoco' e presente solo come parametro di 'Istanza' o di 'Tipo'" + "\n\nQuesta misurazione sarà comunque archiviata e questa entità sarà computabile.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return true;
                                }
                                parametroDaVerificare = parametroDaVerificare.Substring(Y + 2).Trim();
                            }
                        }
                        X = parametroDaVerificare.IndexOf("$$p$");
                    }
                    break;
                }
            }
            catch { }
            return false;
        }

        private void TxIntestazione_Click(object sender, EventArgs e)
        {
            TipoMenu = "Standard";
        }

        private void GridFormule_DragDrop(object sender, DragEventArgs e)
        {
            Val_ea_Grid = Convert.ToInt32(e.KeyState);
            ea_Grid = e;

            if (e.Data.GetData(DataFormats.Text).ToString() != "")
            {
                GestioneTariffaTrascinata("", e.Data.GetData(DataFormats.Text).ToString());
            }
        }

        private void TimerEventDragDrop(object myObject, EventArgs myEventArgs)
        {
            Tm.Stop();
            Tm.Enabled = false;
            Tm.Dispose();
            Tm = null;
            Tm = new Timer
            {
                Enabled = true,
                Interval = 10
            };
            Tm.Tick += TimerEventDragDrop;
            Tm.Stop();

            int primacifra = 0;

            while (Ard.Rk.GetValue("Esito", "0").ToString() != "1")
            {
                primacifra += 1;
            }

            Ard.Rk.SetValue("Esito", "0");

            string ea_Path = Clipboard.GetText();
            Clipboard.Clear();

            GestioneTariffaTrascinata("PriMus", ea_Path);
        }

        private void TxtLink_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
