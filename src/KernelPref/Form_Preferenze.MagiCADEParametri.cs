namespace KernelPref
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class Form_Preferenze : Form
    {
        private void Gestione_MagiCAD()
        {
            bool flag = false;
            if (this.Flag_Caricamento_Dialogo && this.Chk_MagiCAD.Checked)
            {
                if (KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds().Count == 0)
                {
                    MessageBox.Show(this, "Attenzione!\n\nE' richiesta la selezione di una famiglia o entità MEP (Istanza di Revit) 'MagiCAD'\n\nNon è possibile configurare i parametri 'MagiCAD' in questo istante!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Chk_MagiCAD.Checked = false;
                    return;
                }
                if (KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds().Count > 1)
                {
                    MessageBox.Show(this, "Attenzione!\n\nIn questo istante sono selezionate " + KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds().Count.ToString() + " entità MEP 'MagiCAD'.\n\nE' richiesta la selezione di una sola famiglia o entità MEP (Istanza di Revit) 'MagiCAD'\n\nNon è possibile configurare i parametri 'MagiCAD' in questo istante!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Chk_MagiCAD.Checked = false;
                    return;
                }
                foreach (Autodesk.Revit.DB.ElementId elementId in KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds())
                {
                    Autodesk.Revit.DB.ParameterSet parameters = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(elementId).Parameters;
                    if (parameters.IsEmpty)
                    {
                        break;
                    }
                    Autodesk.Revit.DB.ParameterSetIterator parameterSetIterator = parameters.ForwardIterator();
                    while (parameterSetIterator.MoveNext())
                    {
                        var current = parameterSetIterator.Current;
                        string text = ((Autodesk.Revit.DB.Parameter)current).Definition.Name;
                        if (text != "")
                        {
                            if (text.Length > 3)
                            {
                                string text2 = text.Substring(0, 3);
                                if (text2.ToUpper() == "MC ")
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                }
                if (!flag && MessageBox.Show(this, "Attenzione!\n\nL'entità attualmente selezionata apparentemente non sembra essere una famiglia o entità MEP MagiCAD valida!\n\nConfermate la scelta di voler proseguire e configurare comunque i parametri 'MagiCAD' anche in assenza di una selezione valida su una famiglia o oggetto MEP 'MagiCAD'?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    this.Chk_MagiCAD.Checked = false;
                    return;
                }
            }
            this.Chk_MagiCAD_Tariffa_i.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Desc_Breve_i.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Desc_Estesa_i.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Desc_Sintetica_i.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Un_Mis_i.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Importo_i.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Tariffa_t.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Desc_Breve_t.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Desc_Estesa_t.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Desc_Sintetica_t.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Un_Mis_t.Enabled = this.Chk_MagiCAD.Checked;
            this.Chk_MagiCAD_Importo_t.Enabled = this.Chk_MagiCAD.Checked;
            if (this.Chk_MagiCAD.Checked)
            {
                this.Lbl_MagiCAD_Tariffa_i.Enabled = this.Chk_MagiCAD_Tariffa_i.Checked;
                this.Btn_MagiCAD_Tariffa_i.Enabled = this.Chk_MagiCAD_Tariffa_i.Checked;
                this.Lbl_MagiCAD_Tariffa_Parametro_i.Enabled = this.Chk_MagiCAD_Tariffa_i.Checked;
                this.Lbl_MagiCAD_Tariffa_Valore_i.Enabled = this.Chk_MagiCAD_Tariffa_i.Checked;
                this.Lbl_MagiCAD_Desc_Breve_i.Enabled = this.Chk_MagiCAD_Desc_Breve_i.Checked;
                this.Btn_MagiCAD_Desc_Breve_i.Enabled = this.Chk_MagiCAD_Desc_Breve_i.Checked;
                this.Lbl_MagiCAD_Desc_Breve_Parametro_i.Enabled = this.Chk_MagiCAD_Desc_Breve_i.Checked;
                this.Lbl_MagiCAD_Desc_Breve_Valore_i.Enabled = this.Chk_MagiCAD_Desc_Breve_i.Checked;
                this.Lbl_MagiCAD_Desc_Estesa_i.Enabled = this.Chk_MagiCAD_Desc_Estesa_i.Checked;
                this.Btn_MagiCAD_Desc_Estesa_i.Enabled = this.Chk_MagiCAD_Desc_Estesa_i.Checked;
                this.Lbl_MagiCAD_Desc_Estesa_Parametro_i.Enabled = this.Chk_MagiCAD_Desc_Estesa_i.Checked;
                this.Lbl_MagiCAD_Desc_Estesa_Valore_i.Enabled = this.Chk_MagiCAD_Desc_Estesa_i.Checked;
                this.Lbl_MagiCAD_Desc_Sintetica_i.Enabled = this.Chk_MagiCAD_Desc_Sintetica_i.Checked;
                this.Btn_MagiCAD_Desc_Sintetica_i.Enabled = this.Chk_MagiCAD_Desc_Sintetica_i.Checked;
                this.Lbl_MagiCAD_Desc_Sintetica_Parametro_i.Enabled = this.Chk_MagiCAD_Desc_Sintetica_i.Checked;
                this.Lbl_MagiCAD_Desc_Sintetica_Valore_i.Enabled = this.Chk_MagiCAD_Desc_Sintetica_i.Checked;
                this.Lbl_MagiCAD_Un_Mis_i.Enabled = this.Chk_MagiCAD_Un_Mis_i.Checked;
                this.Btn_MagiCAD_Un_Mis_i.Enabled = this.Chk_MagiCAD_Un_Mis_i.Checked;
                this.Lbl_MagiCAD_Un_Mis_Parametro_i.Enabled = this.Chk_MagiCAD_Un_Mis_i.Checked;
                this.Lbl_MagiCAD_Un_Mis_Valore_i.Enabled = this.Chk_MagiCAD_Un_Mis_i.Checked;
                this.Lbl_MagiCAD_Importo_i.Enabled = this.Chk_MagiCAD_Importo_i.Checked;
                this.Btn_MagiCAD_Importo_i.Enabled = this.Chk_MagiCAD_Importo_i.Checked;
                this.Lbl_MagiCAD_Importo_Parametro_i.Enabled = this.Chk_MagiCAD_Importo_i.Checked;
                this.Lbl_MagiCAD_Importo_Valore_i.Enabled = this.Chk_MagiCAD_Importo_i.Checked;
                this.Lbl_MagiCAD_Tariffa_t.Enabled = this.Chk_MagiCAD_Tariffa_t.Checked;
                this.Btn_MagiCAD_Tariffa_t.Enabled = this.Chk_MagiCAD_Tariffa_t.Checked;
                this.Lbl_MagiCAD_Tariffa_Parametro_t.Enabled = this.Chk_MagiCAD_Tariffa_t.Checked;
                this.Lbl_MagiCAD_Tariffa_Valore_t.Enabled = this.Chk_MagiCAD_Tariffa_t.Checked;
                this.Lbl_MagiCAD_Desc_Breve_t.Enabled = this.Chk_MagiCAD_Desc_Breve_t.Checked;
                this.Btn_MagiCAD_Desc_Breve_t.Enabled = this.Chk_MagiCAD_Desc_Breve_t.Checked;
                this.Lbl_MagiCAD_Desc_Breve_Parametro_t.Enabled = this.Chk_MagiCAD_Desc_Breve_t.Checked;
                this.Lbl_MagiCAD_Desc_Breve_Valore_t.Enabled = this.Chk_MagiCAD_Desc_Breve_t.Checked;
                this.Lbl_MagiCAD_Desc_Estesa_t.Enabled = this.Chk_MagiCAD_Desc_Estesa_t.Checked;
                this.Btn_MagiCAD_Desc_Estesa_t.Enabled = this.Chk_MagiCAD_Desc_Estesa_t.Checked;
                this.Lbl_MagiCAD_Desc_Estesa_Parametro_t.Enabled = this.Chk_MagiCAD_Desc_Estesa_t.Checked;
                this.Lbl_MagiCAD_Desc_Estesa_Valore_t.Enabled = this.Chk_MagiCAD_Desc_Estesa_t.Checked;
                this.Lbl_MagiCAD_Desc_Sintetica_t.Enabled = this.Chk_MagiCAD_Desc_Sintetica_t.Checked;
                this.Btn_MagiCAD_Desc_Sintetica_t.Enabled = this.Chk_MagiCAD_Desc_Sintetica_t.Checked;
                this.Lbl_MagiCAD_Desc_Sintetica_Parametro_t.Enabled = this.Chk_MagiCAD_Desc_Sintetica_t.Checked;
                this.Lbl_MagiCAD_Desc_Sintetica_Valore_t.Enabled = this.Chk_MagiCAD_Desc_Sintetica_t.Checked;
                this.Lbl_MagiCAD_Un_Mis_t.Enabled = this.Chk_MagiCAD_Un_Mis_t.Checked;
                this.Btn_MagiCAD_Un_Mis_t.Enabled = this.Chk_MagiCAD_Un_Mis_t.Checked;
                this.Lbl_MagiCAD_Un_Mis_Parametro_t.Enabled = this.Chk_MagiCAD_Un_Mis_t.Checked;
                this.Lbl_MagiCAD_Un_Mis_Valore_t.Enabled = this.Chk_MagiCAD_Un_Mis_t.Checked;
                this.Lbl_MagiCAD_Importo_t.Enabled = this.Chk_MagiCAD_Importo_t.Checked;
                this.Btn_MagiCAD_Importo_t.Enabled = this.Chk_MagiCAD_Importo_t.Checked;
                this.Lbl_MagiCAD_Importo_Parametro_t.Enabled = this.Chk_MagiCAD_Importo_t.Checked;
                this.Lbl_MagiCAD_Importo_Valore_t.Enabled = this.Chk_MagiCAD_Importo_t.Checked;
                return;
            }
            this.Lbl_MagiCAD_Tariffa_i.Enabled = false;
            this.Btn_MagiCAD_Tariffa_i.Enabled = false;
            this.Lbl_MagiCAD_Tariffa_Parametro_i.Enabled = false;
            this.Lbl_MagiCAD_Tariffa_Valore_i.Enabled = false;
            this.Lbl_MagiCAD_Desc_Breve_i.Enabled = false;
            this.Btn_MagiCAD_Desc_Breve_i.Enabled = false;
            this.Lbl_MagiCAD_Desc_Breve_Parametro_i.Enabled = false;
            this.Lbl_MagiCAD_Desc_Breve_Valore_i.Enabled = false;
            this.Lbl_MagiCAD_Desc_Estesa_i.Enabled = false;
            this.Btn_MagiCAD_Desc_Estesa_i.Enabled = false;
            this.Lbl_MagiCAD_Desc_Estesa_Parametro_i.Enabled = false;
            this.Lbl_MagiCAD_Desc_Estesa_Valore_i.Enabled = false;
            this.Lbl_MagiCAD_Desc_Sintetica_i.Enabled = false;
            this.Btn_MagiCAD_Desc_Sintetica_i.Enabled = false;
            this.Lbl_MagiCAD_Desc_Sintetica_Parametro_i.Enabled = false;
            this.Lbl_MagiCAD_Desc_Sintetica_Valore_i.Enabled = false;
            this.Lbl_MagiCAD_Un_Mis_i.Enabled = false;
            this.Btn_MagiCAD_Un_Mis_i.Enabled = false;
            this.Lbl_MagiCAD_Un_Mis_Parametro_i.Enabled = false;
            this.Lbl_MagiCAD_Un_Mis_Valore_i.Enabled = false;
            this.Lbl_MagiCAD_Importo_i.Enabled = false;
            this.Btn_MagiCAD_Importo_i.Enabled = false;
            this.Lbl_MagiCAD_Importo_Parametro_i.Enabled = false;
            this.Lbl_MagiCAD_Importo_Valore_i.Enabled = false;
            this.Lbl_MagiCAD_Tariffa_t.Enabled = false;
            this.Btn_MagiCAD_Tariffa_t.Enabled = false;
            this.Lbl_MagiCAD_Tariffa_Parametro_t.Enabled = false;
            this.Lbl_MagiCAD_Tariffa_Valore_t.Enabled = false;
            this.Lbl_MagiCAD_Desc_Breve_t.Enabled = false;
            this.Btn_MagiCAD_Desc_Breve_t.Enabled = false;
            this.Lbl_MagiCAD_Desc_Breve_Parametro_t.Enabled = false;
            this.Lbl_MagiCAD_Desc_Breve_Valore_t.Enabled = false;
            this.Lbl_MagiCAD_Desc_Estesa_t.Enabled = false;
            this.Btn_MagiCAD_Desc_Estesa_t.Enabled = false;
            this.Lbl_MagiCAD_Desc_Estesa_Parametro_t.Enabled = false;
            this.Lbl_MagiCAD_Desc_Estesa_Valore_t.Enabled = false;
            this.Lbl_MagiCAD_Desc_Sintetica_t.Enabled = false;
            this.Btn_MagiCAD_Desc_Sintetica_t.Enabled = false;
            this.Lbl_MagiCAD_Desc_Sintetica_Parametro_t.Enabled = false;
            this.Lbl_MagiCAD_Desc_Sintetica_Valore_t.Enabled = false;
            this.Lbl_MagiCAD_Un_Mis_t.Enabled = false;
            this.Btn_MagiCAD_Un_Mis_t.Enabled = false;
            this.Lbl_MagiCAD_Un_Mis_Parametro_t.Enabled = false;
            this.Lbl_MagiCAD_Un_Mis_Valore_t.Enabled = false;
            this.Lbl_MagiCAD_Importo_t.Enabled = false;
            this.Btn_MagiCAD_Importo_t.Enabled = false;
            this.Lbl_MagiCAD_Importo_Parametro_t.Enabled = false;
            this.Lbl_MagiCAD_Importo_Valore_t.Enabled = false;
        }

        private void Btn_Categorie_Click(object sender, EventArgs e)
        {
            KernelMisurazioni.Form_Elenco_Wbs form_Elenco_Wbs = new KernelMisurazioni.Form_Elenco_Wbs("");
            form_Elenco_Wbs.ShowDialog();
        }

        private void Btn_Rileva_Click(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds().Count == 0)
            {
                MessageBox.Show("Per utilizzare questa funzione si rende necessaria la preventiva selezione in Revit di una entità 'IFC' in cui poter selezionare il nome del parametro da utilizzare come 'Categoria' e 'Tipo' di riferimento.\n\nUscire, selezionare una entità IFC e riavviare questa funzione.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show("Attenzione! - Richiesta per l’operatore.\n\nSarà richiesto di selezionare con cura il parametro da utilizzare come riferimento futuro per indicare all'applicazione quale sarà, per questo specifico progetto, il parametro IFC da interpretare come ‘Categoria e Tipo’ (Famiglia Revit) per poter 'riconoscere configurare e computare in modo corretto ed univoco' l'entità IFC selezionata.\n\nNota!\n\nLa eventuale modifica di questo parametro è RETROATTIVA e quindi se modificato in 'Corso d'opera' potrebbe AZZERARE e VANIFICARE tutte le eventuali associazioni e configurazioni esistenti e fatte in precedenza in questo progetto.\n\nSi consiglia di utilizzare questa configurazione in ciascun progetto IFC gestito configurandolo possibilmente una sola volta e sin dall'inizio.\n\nIl valore attualmente configurato e: " + Txt_Ifc.Text + "\n\nDesiderate proseguire con la configurazione di questo parametro (Pset) di riferimento per i computi futuri di questo progetto in questo istante?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                MessageBox.Show("Accertarsi di selezionare un parametro presente in TUTTE le entità del file IFC che si intendano gestire!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato = "";
                KernelDichiarazioni.RRD_Revit.LeggiParametri(false, "", true, false, false, false, false, false, false, "");
                string text = Strings.Trim(KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato);
                text = Strings.Trim(Strings.Replace(text, "p$", "", 1, -1, CompareMethod.Binary));
                if (text != "")
                {
                    Txt_Ifc.Text = text;
                }
            }
        }

        private void Btn_IFC_Default_Click(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC && MessageBox.Show("Attenzione! - Richiesta per l’operatore.\n\nSi sta azzerando il parametro utilizzato come parametro di riferimento IFC necessario all'applicazione per interpretare come ‘Categoria e Tipo’ (Famiglia Revit) per poter 'riconoscere configurare e computare in modo corretto ed univoco' l'entità IFC selezionata.\n\nProseguendo esso sarà azzerato al valore di default, il valore attualmente configurato e:\n\n\t" + Txt_Ifc.Text + "\n\nL'azzeramento di questo parametro è RETROATTIVA e quindi se azzerato in 'Corso d'opera' potrebbe AZZERARE e VANIFICARE tutte le eventuali associazioni e configurazioni esistenti e fatte in precedenza in questo progetto!\n\nDesiderate proseguire con l'azzeramento dei questo parametro (Pset) di riferimento per i computi futuri di questo progetto e in questo istante?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Txt_Ifc.Text = KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Default;
                Btn_IFC_Default.Enabled = false;
            }
        }

        private void Txt_Ifc_TextChanged(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.Dichiarazioni_Globali.ArchVISION_RP_IFC)
            {
                if (Strings.Trim(Strings.LCase(Txt_Ifc.Text)) == Strings.LCase(KernelDichiarazioni.Dichiarazioni_Globali.Parametro_IFC_Default))
                {
                    Btn_IFC_Default.Enabled = false;
                }
                else
                {
                    Btn_IFC_Default.Enabled = true;
                }
            }
        }

        private void Txt_Locali_TextChanged(object sender, EventArgs e)
        {
            if (Txt_Locali.Text != KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Locale_Default)
            {
                Btn_Locali_Default.Enabled = true;
            }
            else
            {
                Btn_Locali_Default.Enabled = false;
            }
        }

        private void Btn_Locali_Default_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Attenzione! - Richiesta per l’operatore.\n\nSi sta azzerando il parametro utilizzato come parametro di riferimento per i 'Locali' necessario all'applicazione per interpretare il ‘Tipo’ di Locale (Tipo non previsto in Revit) per poter 'riconoscere configurare e computare in modo corretto ed univoco' l'entità 'Locale' selezionata.\n\nProseguendo esso sarà azzerato al valore di default, il valore attualmente configurato e:\n\n\t" + Txt_Locali.Text + "\n\nL'azzeramento di questo parametro è RETROATTIVO e quindi se azzerato in 'Corso d'opera' potrebbe AZZERARE e VANIFICARE tutte le eventuali associazioni e configurazioni esistenti e fatte in precedenza in questo progetto!\n\nDesiderate proseguire con l'azzeramento dei questo parametro di riferimento per i computi futuri dei 'Locali' presenti in questo progetto e in questo istante?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Txt_Locali.Text = KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Locale_Default;
            }
        }

        private void Txt_Vani_TextChanged(object sender, EventArgs e)
        {
            if (Txt_Vani.Text != KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Vano_Default)
            {
                Btn_Vani_Default.Enabled = true;
            }
            else
            {
                Btn_Vani_Default.Enabled = false;
            }
        }

        private void Btn_Vani_Default_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Attenzione! - Richiesta per l’operatore.\n\nSi sta azzerando il parametro utilizzato come parametro di riferimento per i 'Vani' necessario all'applicazione per interpretare il ‘Tipo’ di Vano (Tipo non previsto in Revit) per poter 'riconoscere configurare e computare in modo corretto ed univoco' l'entità 'Vano' selezionato.\n\nProseguendo esso sarà azzerato al valore di default, il valore attualmente configurato e:\n\n\t" + Txt_Vani.Text + "\n\nL'azzeramento di questo parametro è RETROATTIVO e quindi se azzerato in 'Corso d'opera' potrebbe AZZERARE e VANIFICARE tutte le eventuali associazioni e configurazioni esistenti e fatte in precedenza in questo progetto!\n\nDesiderate proseguire con l'azzeramento dei questo parametro di riferimento per i computi futuri dei 'Vani' presenti in questo progetto e in questo istante?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Txt_Vani.Text = KernelDichiarazioni.Dichiarazioni_Globali.Parametro_Vano_Default;
            }
        }

        private void Btn_Rileva_Locale_Click(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds().Count == 0)
            {
                MessageBox.Show("Per utilizzare questa funzione si rende necessaria la preventiva selezione in Revit di un 'Locale' in cui poter selezionare il nome del parametro da utilizzare come 'Tipo' di riferimento.\n\nUscire, selezionare una entità 'Locale' e riavviare questa funzione.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            foreach (Autodesk.Revit.DB.ElementId elementId in KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds())
            {
                Autodesk.Revit.DB.Element element = null;
                element = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(elementId);
                if (element != null)
                {
                    if (Strings.LCase(element.GetType().ToString()) != "autodesk.revit.db.architecture.room")
                    {
                        MessageBox.Show("Per utilizzare questa funzione si rende necessaria la preventiva selezione in Revit di un 'Locale' in cui poter selezionare il nome del parametro da utilizzare come 'Tipo' di riferimento.\n\nL'entità attualmente selezionata non è un Locale.\n\nUscire, selezionare una entità 'Locale' e riavviare questa funzione.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (MessageBox.Show("Attenzione! - Richiesta per l’operatore.\n\nSarà richiesto di selezionare con cura il parametro di Istanza da utilizzare come riferimento futuro per indicare all'applicazione quale sarà, per questo specifico progetto, il parametro dei Locali da interpretare come ‘Tipo’ (In relatà in Revit per i locali il 'Tipo' non è disponibile) per poter 'riconoscere configurare e computare in modo corretto ed univoco' i locali di questo progetto computati.\n\nNota!\n\nLa eventuale modifica di questo parametro è RETROATTIVA e quindi se modificato in 'Corso d'opera' potrebbe AZZERARE e VANIFICARE tutte le eventuali associazioni e configurazioni esistenti e fatte in precedenza in questo progetto.\n\nSi consiglia di utilizzare questa configurazione in ciascun progetto gestito configurandolo possibilmente una sola volta e sin dall'inizio.\n\nIl valore attualmente configurato e: '" + Txt_Locali.Text + "'\n\nDesiderate proseguire con la configurazione di questo parametro di riferimento per computi dei Locali futuri di questo progetto in questo istante?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        MessageBox.Show("Accertarsi di selezionare un parametro di 'Istanza' presente in TUTTI locali che in futuro si intendano gestire, riconoscere, interpretare e computare!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato = "";
                        KernelDichiarazioni.RRD_Revit.LeggiParametri(false, Txt_Locali.Text, false, false, true, false, true, false, false, "");
                        string text = Strings.Trim(KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato);
                        text = Strings.Trim(Strings.Replace(text, "p$", "", 1, -1, CompareMethod.Binary));
                        if (text != "")
                        {
                            Txt_Locali.Text = text;
                        }
                    }
                    break;
                }
            }
        }

        private void Btn_Rileva_Vano_Click(object sender, EventArgs e)
        {
            if (KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds().Count == 0)
            {
                MessageBox.Show("Per utilizzare questa funzione si rende necessaria la preventiva selezione in Revit di un 'Vano' in cui poter selezionare il nome del parametro da utilizzare come 'Tipo' di riferimento.\n\nUscire, selezionare una entità 'Vano' e riavviare questa funzione.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            foreach (Autodesk.Revit.DB.ElementId elementId in KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds())
            {
                Autodesk.Revit.DB.Element element = null;
                element = KernelDichiarazioni.RRD.Revit.UIDoc.Document.GetElement(elementId);
                if (element != null)
                {
                    if (Strings.LCase(element.GetType().ToString()) != "autodesk.revit.db.mechanical.space")
                    {
                        MessageBox.Show("Per utilizzare questa funzione si rende necessaria la preventiva selezione in Revit di un 'Vano' in cui poter selezionare il nome del parametro da utilizzare come 'Tipo' di riferimento.\n\nL'entità attualmente selezionata non è un Vano.\n\nUscire, selezionare una entità 'Vano' e riavviare questa funzione.", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (MessageBox.Show("Attenzione! - Richiesta per l’operatore.\n\nSarà richiesto di selezionare con cura il parametro di Istanza da utilizzare come riferimento futuro per indicare all'applicazione quale sarà, per questo specifico progetto, il parametro dei Vani da interpretare come ‘Tipo’ (In relatà in Revit per i vani il 'Tipo' non è disponibile) per poter 'riconoscere configurare e computare in modo corretto ed univoco' i vani di questo progetto computati.\n\nNota!\n\nLa eventuale modifica di questo parametro è RETROATTIVA e quindi se modificato in 'Corso d'opera' potrebbe AZZERARE e VANIFICARE tutte le eventuali associazioni e configurazioni esistenti e fatte in precedenza in questo progetto.\n\nSi consiglia di utilizzare questa configurazione in ciascun progetto gestito configurandolo possibilmente una sola volta e sin dall'inizio.\n\nIl valore attualmente configurato e: '" + Txt_Vani.Text + "'\n\nDesiderate proseguire con la configurazione di questo parametro di riferimento per i computi dei Vani futuri di questo progetto in questo istante?", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        MessageBox.Show("Accertarsi di selezionare un parametro di 'Istanza' presente in TUTTI vani che in futuro si intendano gestire, riconoscere, interpretare e computare!", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato = "";
                        KernelDichiarazioni.RRD_Revit.LeggiParametri(false, Txt_Vani.Text, false, false, true, false, false, true, false, "");
                        string text = Strings.Trim(KernelDichiarazioni.Dichiarazioni_Globali.ParametroSelezionato);
                        text = Strings.Trim(Strings.Replace(text, "p$", "", 1, -1, CompareMethod.Binary));
                        if (text != "")
                        {
                            Txt_Vani.Text = text;
                        }
                    }
                    break;
                }
            }
        }

        private void Form_Preferenze_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (UsoEsclusivo)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.Gestione_File_Lock("Sblocca", this);
            }
        }

        private void Btn_RevitFind_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
