/*
 * Copies five groups of criterion settings from this form's controls into the shared
 * KernelDichiarazioni.Dichiarazioni_Globali.TblIc table and checks them before the form closes.
 * Slot i gets the controls whose names end in i+1. The work runs in sections, one per criterion
 * kind. Each section writes all five slots, and all but the alphanumeric section then check the
 * slots whose flag is set. The first failed check stops the method, so the sections already
 * written stay in the table and later sections keep their earlier contents.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;

namespace Kernel
{
    public partial class Form_Parametri : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its outcome is the state of TblIc plus
        /// this.DialogResult, which is reset to None on any failed check. TblIc needs at least five
        /// elements, Tab_Gruppi_Criteri at least five pages and Tab_1 at least six, or the indexing
        /// below throws.
        /// </summary>
        private void Archivia_In_Matrice()
        {
            // Each section stores its enable flags before its check loop, because the loops read
            // the flags back from TblIc rather than from the checkboxes.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].ChkCriterioMinMax = ChkCriterioMinMax_1.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].ChkCriterioMinMax = ChkCriterioMinMax_2.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].ChkCriterioMinMax = ChkCriterioMinMax_3.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].ChkCriterioMinMax = ChkCriterioMinMax_4.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].ChkCriterioMinMax = ChkCriterioMinMax_5.Checked;

            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Numerico_Min = OttimizzaValore(Txt_Nome_Parametro_Numerico_Min_1.Text.Trim());
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Numerico_Min = OttimizzaValore(Txt_Nome_Parametro_Numerico_Min_2.Text.Trim());
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Numerico_Min = OttimizzaValore(Txt_Nome_Parametro_Numerico_Min_3.Text.Trim());
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Numerico_Min = OttimizzaValore(Txt_Nome_Parametro_Numerico_Min_4.Text.Trim());
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Numerico_Min = OttimizzaValore(Txt_Nome_Parametro_Numerico_Min_5.Text.Trim());

            // The upper bounds go through the same OttimizzaValore step, so the empty-string and
            // numeric checks below apply to both bounds alike.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Numerico_Max = OttimizzaValore(Txt_Nome_Parametro_Numerico_Max_1.Text.Trim());
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Numerico_Max = OttimizzaValore(Txt_Nome_Parametro_Numerico_Max_2.Text.Trim());
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Numerico_Max = OttimizzaValore(Txt_Nome_Parametro_Numerico_Max_3.Text.Trim());
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Numerico_Max = OttimizzaValore(Txt_Nome_Parametro_Numerico_Max_4.Text.Trim());
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Numerico_Max = OttimizzaValore(Txt_Nome_Parametro_Numerico_Max_5.Text.Trim());

            // Trim before storing means text made only of spaces becomes "". It then fails the
            // empty-name check below, just as a blank field does.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Numerico = Lbl_Nome_Parametro_Numerico_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Numerico = Lbl_Nome_Parametro_Numerico_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Numerico = Lbl_Nome_Parametro_Numerico_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Numerico = Lbl_Nome_Parametro_Numerico_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Numerico = Lbl_Nome_Parametro_Numerico_5.Text.Trim();
            // Groups are checked in order 0 to 4 and the method stops at the first error. If
            // groups 1 and 3 are both incomplete, only group 1 is reported and the user must
            // confirm again to learn about group 3.
            for (int i = 0; i < 5; i++)
            {
                // An unchecked group is skipped entirely, so an empty name or bound is accepted
                // and stored while its flag is false.
                if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioMinMax)
                {
                    // Within a group the checks run name, then minimum, then maximum, then range.
                    // A group with a blank name and blank bounds reports only the name.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Numerico == "")
                    {
                        // The group tab is selected before the inner tab so the user lands on the
                        // page holding the faulty field. Index 0 of Tab_1 is the page named in
                        // this section's messages.
                        Tab_Gruppi_Criteri.SelectTab(i);
                        Tab_1.SelectTab(0);
                        // The message quotes the trimmed captions of the selected group tab and
                        // inner tab. Kernel_Lingua.cl.Str(100) supplies the caption, and the other
                        // messages in this method add further Str entries to the body.
                        MessageBox.Show(this, "Nome del parametro non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[0].Text.Trim() + "'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // For a form shown modally, setting DialogResult to None cancels the close
                        // that a button with a dialog result would trigger, so the dialog stays
                        // open for correction.
                        this.DialogResult = DialogResult.None;
                        // Returning here leaves the alphanumeric, Minore, Maggiore, Contiene and
                        // Non_Contiene fields of TblIc as they were before this call, while the
                        // MinMax fields already hold the new form values.
                        return;
                    }
                    // Emptiness is tested on the stored result of OttimizzaValore, not on the raw
                    // textbox text.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Numerico_Min == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        Tab_1.SelectTab(0);
                        MessageBox.Show(this, "Campo (Minimo) non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[0].Text.Trim() + "'\n\n" + Kernel_Lingua.cl.Str(2401), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    // The maximum is tested for emptiness only after the minimum passed, so a
                    // group with both bounds blank reports the minimum first.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Numerico_Max == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        Tab_1.SelectTab(0);
                        MessageBox.Show(this, "Campo (Massimo) non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[0].Text.Trim() + "'\n\n" + Kernel_Lingua.cl.Str(2401), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    if (Convert.ToDouble(KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Numerico_Min) > Convert.ToDouble(KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Numerico_Max))
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        Tab_1.SelectTab(0);
                        // Unlike the messages above, this one says only which group and page are
                        // wrong and appends Str(2405) rather than Str(2401).
                        MessageBox.Show(this, "Errore nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[0].Text.Trim() + "'\n\n" + Kernel_Lingua.cl.Str(2405), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            // The alphanumeric section has no check loop, so a checked criterion with an empty
            // value or label is stored without complaint. Tab_1 index 1 is never selected anywhere
            // in this method.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].ChkCriterioAlfaNumerico = ChkCriterioAlfaNumerico_1.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].ChkCriterioAlfaNumerico = ChkCriterioAlfaNumerico_2.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].ChkCriterioAlfaNumerico = ChkCriterioAlfaNumerico_3.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].ChkCriterioAlfaNumerico = ChkCriterioAlfaNumerico_4.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].ChkCriterioAlfaNumerico = ChkCriterioAlfaNumerico_5.Checked;

            // The alphanumeric value is stored trimmed but not passed through OttimizzaValore,
            // unlike the MinMax bounds.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Alfanumerico = Txt_Nome_Parametro_Alfanumerico_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Alfanumerico = Txt_Nome_Parametro_Alfanumerico_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Alfanumerico = Txt_Nome_Parametro_Alfanumerico_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Alfanumerico = Txt_Nome_Parametro_Alfanumerico_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Alfanumerico = Txt_Nome_Parametro_Alfanumerico_5.Text.Trim();

            // The Uguale and Diverso states are saved as two separate booleans per slot. This
            // method does not check that exactly one is true, so any pair of values the controls
            // hold is stored.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Rb_Nome_Parametro_Alfanumerico_Uguale = Rb_Nome_Parametro_Alfanumerico_Uguale_1.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Rb_Nome_Parametro_Alfanumerico_Diverso = Rb_Nome_Parametro_Alfanumerico_Diverso_1.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Rb_Nome_Parametro_Alfanumerico_Uguale = Rb_Nome_Parametro_Alfanumerico_Uguale_2.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Rb_Nome_Parametro_Alfanumerico_Diverso = Rb_Nome_Parametro_Alfanumerico_Diverso_2.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Rb_Nome_Parametro_Alfanumerico_Uguale = Rb_Nome_Parametro_Alfanumerico_Uguale_3.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Rb_Nome_Parametro_Alfanumerico_Diverso = Rb_Nome_Parametro_Alfanumerico_Diverso_3.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Rb_Nome_Parametro_Alfanumerico_Uguale = Rb_Nome_Parametro_Alfanumerico_Uguale_4.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Rb_Nome_Parametro_Alfanumerico_Diverso = Rb_Nome_Parametro_Alfanumerico_Diverso_4.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Rb_Nome_Parametro_Alfanumerico_Uguale = Rb_Nome_Parametro_Alfanumerico_Uguale_5.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Rb_Nome_Parametro_Alfanumerico_Diverso = Rb_Nome_Parametro_Alfanumerico_Diverso_5.Checked;

            // The alphanumeric labels are stored trimmed like the others, but no check here reads
            // them.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Alfanumerico = Lbl_Nome_Parametro_Alfanumerico_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Alfanumerico = Lbl_Nome_Parametro_Alfanumerico_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Alfanumerico = Lbl_Nome_Parametro_Alfanumerico_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Alfanumerico = Lbl_Nome_Parametro_Alfanumerico_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Alfanumerico = Lbl_Nome_Parametro_Alfanumerico_5.Text.Trim();

            // From here on the Minore, Maggiore, Contiene and Non_Contiene sections share one
            // shape: flags, values and labels are stored, then the checked slots are tested for an
            // empty label and an empty value, in that order.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].ChkCriterioMinore = ChkCriterioMinore_1.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].ChkCriterioMinore = ChkCriterioMinore_2.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].ChkCriterioMinore = ChkCriterioMinore_3.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].ChkCriterioMinore = ChkCriterioMinore_4.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].ChkCriterioMinore = ChkCriterioMinore_5.Checked;

            // The Minore value is stored as trimmed text and is not parsed here, so any non-empty
            // string passes the check below, numeric or not.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Minore = Txt_Nome_Parametro_Minore_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Minore = Txt_Nome_Parametro_Minore_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Minore = Txt_Nome_Parametro_Minore_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Minore = Txt_Nome_Parametro_Minore_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Minore = Txt_Nome_Parametro_Minore_5.Text.Trim();

            // The Minore labels are trimmed the same way, so a label of only spaces counts as
            // missing in the check below.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Minore = Lbl_Nome_Parametro_Minore_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Minore = Lbl_Nome_Parametro_Minore_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Minore = Lbl_Nome_Parametro_Minore_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Minore = Lbl_Nome_Parametro_Minore_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Minore = Lbl_Nome_Parametro_Minore_5.Text.Trim();
            // This loop runs only if every checked MinMax group passed, because an earlier return
            // ends the method first.
            for (int i = 0; i < 5; i++)
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioMinore)
                {
                    // A label that is blank after trimming is reported before the value, as in the
                    // MinMax section.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Minore == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        // Minore errors point to Tab_1 page 2. Each section hard-codes its own
                        // page index, so reordering Tab_1's pages changes which page these
                        // messages name and select.
                        Tab_1.SelectTab(2);
                        MessageBox.Show(this, "Nome del parametro non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[2].Text.Trim() + "'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    // Only emptiness is tested here. There is no numeric parse and no comparison
                    // with the MinMax bounds.
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Minore == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        Tab_1.SelectTab(2);
                        MessageBox.Show(this, "Campo non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[2].Text.Trim() + "'\n\n" + Kernel_Lingua.cl.Str(2401), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            // When the Minore section fails, everything from this point on keeps the values TblIc
            // held before the call.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].ChkCriterioMaggiore = ChkCriterioMaggiore_1.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].ChkCriterioMaggiore = ChkCriterioMaggiore_2.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].ChkCriterioMaggiore = ChkCriterioMaggiore_3.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].ChkCriterioMaggiore = ChkCriterioMaggiore_4.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].ChkCriterioMaggiore = ChkCriterioMaggiore_5.Checked;

            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Maggiore = Txt_Nome_Parametro_Maggiore_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Maggiore = Txt_Nome_Parametro_Maggiore_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Maggiore = Txt_Nome_Parametro_Maggiore_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Maggiore = Txt_Nome_Parametro_Maggiore_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Maggiore = Txt_Nome_Parametro_Maggiore_5.Text.Trim();

            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Maggiore = Lbl_Nome_Parametro_Maggiore_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Maggiore = Lbl_Nome_Parametro_Maggiore_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Maggiore = Lbl_Nome_Parametro_Maggiore_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Maggiore = Lbl_Nome_Parametro_Maggiore_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Maggiore = Lbl_Nome_Parametro_Maggiore_5.Text.Trim();
            // Same rule as the Minore loop: stop at the first slot whose Maggiore flag is set but
            // whose label or value is empty.
            for (int i = 0; i < 5; i++)
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioMaggiore)
                {
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Maggiore == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        // Maggiore errors select and name Tab_1 page 3.
                        Tab_1.SelectTab(3);
                        MessageBox.Show(this, "Nome del parametro non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[3].Text.Trim() + "'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Maggiore == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        Tab_1.SelectTab(3);
                        MessageBox.Show(this, "Campo non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[3].Text.Trim() + "'\n\n" + Kernel_Lingua.cl.Str(2401), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            // The Contiene section is stored only after the Minore and Maggiore checks both pass.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].ChkCriterioContiene = ChkCriterioContiene_1.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].ChkCriterioContiene = ChkCriterioContiene_2.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].ChkCriterioContiene = ChkCriterioContiene_3.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].ChkCriterioContiene = ChkCriterioContiene_4.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].ChkCriterioContiene = ChkCriterioContiene_5.Checked;

            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Contiene = Txt_Nome_Parametro_Contiene_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Contiene = Txt_Nome_Parametro_Contiene_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Contiene = Txt_Nome_Parametro_Contiene_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Contiene = Txt_Nome_Parametro_Contiene_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Contiene = Txt_Nome_Parametro_Contiene_5.Text.Trim();

            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Contiene = Lbl_Nome_Parametro_Contiene_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Contiene = Lbl_Nome_Parametro_Contiene_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Contiene = Lbl_Nome_Parametro_Contiene_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Contiene = Lbl_Nome_Parametro_Contiene_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Contiene = Lbl_Nome_Parametro_Contiene_5.Text.Trim();
            // A checked Contiene slot needs a non-empty trimmed label and value. Nothing else
            // about the text is checked.
            for (int i = 0; i < 5; i++)
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterioContiene)
                {
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Contiene == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        // Contiene errors select and name Tab_1 page 4.
                        Tab_1.SelectTab(4);
                        MessageBox.Show(this, "Nome del parametro non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[4].Text.Trim() + "'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Contiene == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        Tab_1.SelectTab(4);
                        MessageBox.Show(this, "Campo non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[4].Text.Trim() + "'\n\n" + Kernel_Lingua.cl.Str(2401), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            // The checkbox name ChkCriterioNon_Contiene_N and the field name
            // ChkCriterio_Non_Contiene differ in their underscores. Search for both spellings when
            // renaming either.
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].ChkCriterio_Non_Contiene = ChkCriterioNon_Contiene_1.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].ChkCriterio_Non_Contiene = ChkCriterioNon_Contiene_2.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].ChkCriterio_Non_Contiene = ChkCriterioNon_Contiene_3.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].ChkCriterio_Non_Contiene = ChkCriterioNon_Contiene_4.Checked;
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].ChkCriterio_Non_Contiene = ChkCriterioNon_Contiene_5.Checked;

            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Txt_Nome_Parametro_Non_Contiene = Txt_Nome_Parametro_Non_Contiene_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Txt_Nome_Parametro_Non_Contiene = Txt_Nome_Parametro_Non_Contiene_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Txt_Nome_Parametro_Non_Contiene = Txt_Nome_Parametro_Non_Contiene_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Txt_Nome_Parametro_Non_Contiene = Txt_Nome_Parametro_Non_Contiene_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Txt_Nome_Parametro_Non_Contiene = Txt_Nome_Parametro_Non_Contiene_5.Text.Trim();

            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[0].Lbl_Nome_Parametro_Non_Contiene = Lbl_Nome_Parametro_Non_Contiene_1.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[1].Lbl_Nome_Parametro_Non_Contiene = Lbl_Nome_Parametro_Non_Contiene_2.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[2].Lbl_Nome_Parametro_Non_Contiene = Lbl_Nome_Parametro_Non_Contiene_3.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[3].Lbl_Nome_Parametro_Non_Contiene = Lbl_Nome_Parametro_Non_Contiene_4.Text.Trim();
            KernelDichiarazioni.Dichiarazioni_Globali.TblIc[4].Lbl_Nome_Parametro_Non_Contiene = Lbl_Nome_Parametro_Non_Contiene_5.Text.Trim();
            // This is the last check. If it passes, the method returns normally, DialogResult is
            // left as it was, and every field this method writes holds the current form values.
            for (int i = 0; i < 5; i++)
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].ChkCriterio_Non_Contiene)
                {
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Lbl_Nome_Parametro_Non_Contiene == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        // Non_Contiene errors select and name Tab_1 page 5, the highest index used
                        // here, which is why Tab_1 needs at least six pages.
                        Tab_1.SelectTab(5);
                        MessageBox.Show(this, "Nome del parametro non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[5].Text.Trim() + "'", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblIc[i].Txt_Nome_Parametro_Non_Contiene == "")
                    {
                        Tab_Gruppi_Criteri.SelectTab(i);
                        Tab_1.SelectTab(5);
                        // This failure returns after every section has been written, so even here
                        // TblIc already holds all the current form values, including the
                        // incomplete Non_Contiene entry.
                        MessageBox.Show(this, "Campo non configurato nel " + Tab_Gruppi_Criteri.TabPages[i].Text.Trim() + "\n\nScheda: '" + Tab_1.TabPages[5].Text.Trim() + "'\n\n" + Kernel_Lingua.cl.Str(2401), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
        }
    }
}
