/*
 * A Windows Forms dialog for choosing which measurement formulas from the global tables in
 * Dichiarazioni_Globali to share or duplicate, depending on the action string Az. The constructor
 * copies its arguments into static fields, picks a scope radio button and fills the left list
 * through ListaFamiglie. Selecting an entry there runs ListaMisurazioni, which fills the checked
 * list on the right, and tooltips describes the current item. Handlers do nothing until Init_Dcl
 * is true, which happens at the end of the constructor. Results go out through DialogResult and
 * Dichiarazioni_Globali.ElencoFormuleCondivise: Yes with a single id, or OK with the
 * "|"-terminated ids of the checked items, collected in FormClosing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using KernelMisurazioni;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;

using KernelDichiarazioni;
using KernelMateriali;

namespace Kernel
{
    public partial class Form_Condividi_Misurazioni : Form
    {

        /// <summary>
        /// These fields are static, so they are shared by every instance of the form. The
        /// constructor overwrites them on each construction.
        /// </summary>
        public static string CategoriaIntl = "";
        public static string Categoria = "";
        /// <summary>
        /// Selects the info text block used by Upg_Txt_Info: 'F', 'M' or 'E'. The constructor
        /// switches it to 'M' when the formula name starts with the materials prefix.
        /// </summary>
        public static char Tipo = 'F';
        public static Int64 IdFrm = -1;
        /// <summary>
        /// This is the live name filter. ListaFamiglie keeps a formula when its name contains this
        /// text, or when the text is empty. It is cleared, replaced by the search box text, or
        /// reset to FormulaOrig depending on the chosen scope.
        /// </summary>
        public static string Formula = "";
        public static string FormulaOrig = "";
        /// <summary>
        /// The id of the starting formula as text. When it is not empty, Btn_Salva_Click uses it
        /// directly and skips the search by name in TblFrm.
        /// </summary>
        public static string IdFormulaOrig = "";
        public static string Tariffa = "";
        public static string Az = "";
        public static string Fam_Ist = "";
        /// <summary>
        /// Guard flag checked by every event handler. While it is false, the control changes made
        /// during construction do not trigger list rebuilds or tooltip updates.
        /// </summary>
        public static bool Init_Dcl = false;
        /// <summary>
        /// In this form it is used only for its IsNumeric check, which tells instance ids from
        /// family names in ListaFamiglie.
        /// </summary>
        public KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();

        public Form_Condividi_Misurazioni(string Cat, char Tp, Int64 Idf, string Tarif, string Formul, string Azione, string CatInt, string Famiglia_Istanza, string IdFrmOrig)
        {
            InitializeComponent();

            // Verifica se nel progetto sono in uso dichiarazioni di Materiali
            string Nm_Frm = "";
            // Scans every formula slot, 0 through MaxFrm inclusive. The loop looks for a name that
            // starts with the materials prefix Kernel_Lingua.cl.Confronto_Ep_Strati, compared
            // case-insensitively.
            for (Int64 i = 0; i <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm; i++)
            {
                if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[i].NomeFrm != null)
                {
                    Nm_Frm = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[i].NomeFrm;
                    // The name must be strictly longer than the prefix. A name equal to the prefix
                    // alone does not count, and the Length check also keeps Substring in range.
                    if (Nm_Frm != "" && Nm_Frm.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && Nm_Frm.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                    {
                        Chk_Materiali.Visible = true;
                        // Jumping past MaxFrm ends the loop at the first match, because one
                        // materials formula is enough to show the checkbox.
                        i = KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm + 1;
                    }
                }
            }

            FormulaOrig = Formul.Trim();
            IdFormulaOrig = IdFrmOrig.Trim();
            // Categoria and CategoriaIntl are set here from the raw arguments, and set again after
            // the materials override below. Only the second assignment remains.
            Categoria = Cat.Trim();
            CategoriaIntl = CatInt.Trim();
            Tipo = Tp;
            // A formula whose name starts with the materials prefix is handled as a material. The
            // category becomes "Materiali", its translated name comes from RRD_Revit.Traduci, and
            // the info type becomes 'M'.
            if (Formul.Trim().Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && Formul.Trim().Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == (Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()))
            {
                Cat = "Materiali";
                CatInt = RRD_Revit.Traduci(Cat, true);
                Tp = 'M';
            }
            Categoria = Cat.Trim();
            CategoriaIntl = CatInt.Trim();
            IdFrm = Idf;
            Tariffa = Tarif.Trim();
            Formula = Formul.Trim();
            Az = Azione;
            Fam_Ist = Famiglia_Istanza;

            // Only the exact string "Duplica" selects the duplicate wording. Any other action uses
            // the share wording. The first two radio labels get the formula name and the category
            // name appended to localized text.
            if (Az == "Duplica")
            {
                this.Text = Kernel_Lingua.cl.Str(5200);
                Rb_Singola.Text = Kernel_Lingua.cl.Str(5201) + Formula + ")";
                Rb_Seleziona_Categoria.Text = Kernel_Lingua.cl.Str(5202) + CategoriaIntl + "'";
                Rb_Tutte_Le_Categorie.Text = Kernel_Lingua.cl.Str(5203);
            }
            else
            {
                this.Text = Kernel_Lingua.cl.Str(5204);
                Rb_Singola.Text = Kernel_Lingua.cl.Str(5205) + Formula + ")";
                Rb_Seleziona_Categoria.Text = Kernel_Lingua.cl.Str(5206) + CategoriaIntl + "'";
                Rb_Tutte_Le_Categorie.Text = Kernel_Lingua.cl.Str(5207);
            }

            // A materials formula with no tariff cannot be offered on its own. The single-formula
            // label loses the formula name, category scope is chosen, and the materials checkbox
            // is forced on and locked.
            if (Tarif.Trim() == "" && Formul.Trim() != "" && Formul.Trim().Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && Formula.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == (Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper()))
            {
                Rb_Singola.Text = Kernel_Lingua.cl.Str(5205) + ")";
                Rb_Seleziona_Categoria.Checked = true;
                Chk_Materiali.Checked = true;
                Chk_Materiali.Enabled = false;

            }

            // Uses the local Tp, which may already be 'M', instead of the static Tipo. Tipo keeps
            // the value that was passed in.
            Upg_Txt_Info(Tp);

            // With no tariff, the single-formula option is disabled unless the action is "Duplica"
            // and a formula name was given. In that case the scope falls back to the current
            // category.
            if (Tarif.Trim() == "")
            {
                if (Formul.Trim() == "" || Az != "Duplica")
                {
                    Rb_Singola.Enabled = false;
                    Rb_Seleziona_Categoria.Checked = true;
                    tooltips();
                }
            }

            // The localized tooltips and labels set here replace the Italian defaults from the
            // designer.
            toolTip1.SetToolTip(TxtMisurazioneCercata, (Kernel_Lingua.cl.Str(5222) + "\n\n" + Kernel_Lingua.cl.Str(5223)));
            toolTip1.SetToolTip(LblInfo01, (Kernel_Lingua.cl.Str(5222) + "\n\n" + Kernel_Lingua.cl.Str(5223)));
            LblInfo01.Text = Kernel_Lingua.cl.Str(5208);
            LblElementiCondivisibili.Text = Kernel_Lingua.cl.Str(5209);
            Btn_Esci.Text = Kernel_Lingua.cl.Str(5224);
            Btn_Sel_Tutto.Text = Kernel_Lingua.cl.Str(5225);
            LblListaFamiglieSelezionabili.Text = Kernel_Lingua.cl.Str(5226);


            // In category scope the filter is cleared so that every formula of the category is
            // listed. If that category has no entries, the scope widens to all categories and the
            // list is rebuilt in full.
            if (Rb_Seleziona_Categoria.Checked == true)
            {
                Formula = "";
                ListaFamiglie(false);
                // Lets pending window messages run, including any list selection events, before
                // the item count is checked.
                System.Windows.Forms.Application.DoEvents();
                if (ListaEntitaSelezionabili.Items.Count == 0)
                {
                    Rb_Tutte_Le_Categorie.Checked = true;
                    ListaFamiglie(true);
                }
            }
            else
            {
                ListaFamiglie(true);

            }
            // Single-formula scope never lists materials, so the checkbox is cleared and locked.
            if (Rb_Singola.Checked == true)
            {
                Chk_Materiali.Enabled = false;
                Chk_Materiali.Checked = false;
            }
            // Event handlers take effect only from this point on.
            Init_Dcl = true;
            // If Dichiarazioni_Globali.GestisciIcona returns false, the form closes itself before
            // it is shown.
            if (!Dichiarazioni_Globali.GestisciIcona(this, true))
            {
                this.Close();
            }
        }


        /// <summary>
        /// Fills the read-only info box with three localized paragraphs chosen by type and action.
        /// For example, 'E' with "Duplica" gives a leading CRLF, then Str(5216), a blank line,
        /// Str(5217), a blank line and Str(5218). Any other type character leaves the text
        /// unchanged.
        /// </summary>
        void Upg_Txt_Info(char Tipologia)
        {
            string a_C = "\r\n";

            if (Tipologia == 'F')
            {
                if (Az == "Duplica")
                {
                    Txt_Info.Text = a_C + (Kernel_Lingua.cl.Str(5210) + a_C + a_C + Kernel_Lingua.cl.Str(5211) + a_C + a_C + Kernel_Lingua.cl.Str(5212));
                }
                else
                {
                    Txt_Info.Text = a_C + (Kernel_Lingua.cl.Str(5213) + a_C + a_C + Kernel_Lingua.cl.Str(5214) + a_C + a_C + Kernel_Lingua.cl.Str(5215));
                }
            }
            else if (Tipologia == 'M')
            {
                if (Az == "Duplica")
                {
                    Txt_Info.Text = a_C + (Kernel_Lingua.cl.Str(5230) + a_C + a_C + Kernel_Lingua.cl.Str(5231) + a_C + a_C + Kernel_Lingua.cl.Str(5232));
                }
                else
                {
                    Txt_Info.Text = a_C + (Kernel_Lingua.cl.Str(5233) + a_C + a_C + Kernel_Lingua.cl.Str(5234) + a_C + a_C + Kernel_Lingua.cl.Str(5235));
                }
            }
            else if (Tipologia == 'E')
            {
                if (Az == "Duplica")
                {
                    Txt_Info.Text = a_C + (Kernel_Lingua.cl.Str(5216) + a_C + a_C + Kernel_Lingua.cl.Str(5217) + a_C + a_C + Kernel_Lingua.cl.Str(5218));
                }
                else
                {
                    Txt_Info.Text = a_C + (Kernel_Lingua.cl.Str(5219) + a_C + a_C + Kernel_Lingua.cl.Str(5220) + a_C + a_C + Kernel_Lingua.cl.Str(5221));
                }
            }
        }


        private void Btn_Esci_Click(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            this.Close();
        }

        /// <summary>
        /// Designer settings make this the AcceptButton and give it DialogResult.OK. This handler
        /// then chooses the final result: Yes for a single formula, OK for the checked list.
        /// Closing the form then runs FormClosing.
        /// </summary>
        private void Btn_Salva_Click(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            // Sharing, as opposed to duplicating, is refused for a single formula whose name
            // contains "(Global)". The dialog stays open.
            if (Az == "Condividi" && Rb_Singola.Checked == true && FormulaOrig.Contains("(Global)"))
            {
                MessageBox.Show("Non è possibile condividere misurazioni assegnate a 'Materiali globali' tali misurazioni potranno essere esclusivamente 'Duplicate'", Kernel_Lingua.cl.Str(101), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Single mode writes exactly one entry, "id|", into ElencoFormuleCondivise. The list
            // is cleared first, so if no formula name matches FormulaOrig it stays empty.
            if (Rb_Singola.Checked == true)
            {
                Dichiarazioni_Globali.ElencoFormuleCondivise = "";
                string Nm_Frm = "";
                if (IdFormulaOrig != "")
                {
                    Dichiarazioni_Globali.ElencoFormuleCondivise = IdFormulaOrig + "|";
                }
                else
                {
                    for (Int64 i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                    {
                        if (Dichiarazioni_Globali.TblFrm[i].NomeFrm != null)
                        {
                            Nm_Frm = Dichiarazioni_Globali.TblFrm[i].NomeFrm;
                            // Exact, case-sensitive match against the full stored name. The loop
                            // takes the IdFrm field of the matching slot, not the slot index.
                            if (Nm_Frm != "" && Nm_Frm == FormulaOrig)
                            {
                                Dichiarazioni_Globali.ElencoFormuleCondivise = Dichiarazioni_Globali.TblFrm[i].IdFrm.ToString() + "|";
                                // Setting i to MaxFrm makes the loop's i++ end it after the first
                                // match.
                                i = Dichiarazioni_Globali.MaxFrm;
                            }
                        }
                    }
                }
                // Yes tells the caller that one formula was chosen. FormClosing validates only OK,
                // so this path skips the empty-selection check.
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }
        
        private void Rb_Singola_CheckedChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            Upg_Controlli();
        }

        /// <summary>
        /// Switches the controls between single mode and list mode. Single mode empties both lists,
        /// disables the search and list controls, and restores Formula to FormulaOrig. List mode
        /// enables them all again, including the materials checkbox.
        /// </summary>
        private void Upg_Controlli()
        {
            if (Rb_Singola.Checked == true)
            {
                ListaMisurazioniCondivisibili.Items.Clear();
                ListaEntitaSelezionabili.Items.Clear();
                ListaEntitaSelezionabili.Enabled = false;
                ListaMisurazioniCondivisibili.Enabled = false;
                Btn_Sel_Tutto.Enabled = false;
                LblListaFamiglieSelezionabili.Enabled = false;
                LblElementiCondivisibili.Enabled = false;
                LblInfo01.Enabled = false;
                TxtMisurazioneCercata.Enabled = false;
                Formula = FormulaOrig;
                
                Chk_Materiali.Enabled = false;
                Chk_Materiali.Checked = false;
            }
            else
            {
                LblInfo01.Enabled = true;
                TxtMisurazioneCercata.Enabled = true;
                ListaEntitaSelezionabili.Enabled = true;
                ListaMisurazioniCondivisibili.Enabled = true;
                Btn_Sel_Tutto.Enabled = true;
                LblListaFamiglieSelezionabili.Enabled = true;
                LblElementiCondivisibili.Enabled = true;
                Chk_Materiali.Enabled = true;
            }
        }

        /// <summary>
        /// A radio button raises CheckedChanged both when it is checked and when it is cleared.
        /// This handler rebuilds the full, all-category list in both cases.
        /// </summary>
        private void Rb_Tutte_Le_Categorie_CheckedChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            ListaFamiglie(true);
            // In the "Materiali" category, the all-categories scope leaves the materials checkbox
            // free and unchecked. Unchecking it raises Chk_Materiali_CheckedChanged, which
            // rebuilds the list again.
            if (Categoria == "Materiali")
            {
                Chk_Materiali.Checked = false;
                Chk_Materiali.Enabled = true;
            }
            // "Select all" is offered only when there are at least two measurements. With zero or
            // one it stays disabled.
            if (ListaMisurazioniCondivisibili.Items.Count > 1)
            {
                Btn_Sel_Tutto.Enabled = true;
            }
            else
            {
                Btn_Sel_Tutto.Enabled = false;
            }
        }

        private void ListaEntitaSelezionabili_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            ListaMisurazioni();
        }

        /// <summary>
        /// The button text records the toggle state. While it reads Str(5225) the click checks
        /// every item and changes the label to Str(5227). Otherwise it unchecks every item and
        /// restores Str(5225).
        /// </summary>
        private void Btn_Sel_Tutto_Click(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            if (Btn_Sel_Tutto.Text == Kernel_Lingua.cl.Str(5225))
            {
                Btn_Sel_Tutto.Text = Kernel_Lingua.cl.Str(5227);
                for (int i = 0; i < ListaMisurazioniCondivisibili.Items.Count; i++)
                {
                    ListaMisurazioniCondivisibili.SetItemChecked(i, true);
                }
            }
            else
            {
                Btn_Sel_Tutto.Text = Kernel_Lingua.cl.Str(5225);
                for (int i = 0; i < ListaMisurazioniCondivisibili.Items.Count; i++)
                {
                    ListaMisurazioniCondivisibili.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Only an OK result is processed here. Cancel from Esci and Yes from single mode pass
        /// through unchanged.
        /// </summary>
        private void Form_Condividi_Misurazioni_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                string Tmr = "";
                // Each checked item ends with " (IdFr: n)" or " (Id: n)". The id is whatever
                // follows that marker and its trailing space.
                for (int i = 0; i < ListaMisurazioniCondivisibili.Items.Count; i++)
                {
                    if (ListaMisurazioniCondivisibili.GetItemChecked(i) == true)
                    {
                        Tmr = ListaMisurazioniCondivisibili.Items[i].ToString();
                        if (Tmr.Contains(" (IdFr:"))
                        {
                            // " (IdFr:" has 7 characters, so +8 also skips the space that follows.
                            // For example, "A.01 Muro (IdFr: 12)" leaves "12)", and removing ")"
                            // gives "12".
                            Tmr = Tmr.Substring((Tmr.IndexOf(" (IdFr:") + 8));
                        }
                        else
                        {
                            // " (Id:" has 5 characters, so +6 skips it and the following space.
                            // For example, "A.01 Muro (Id: 42)" becomes "42".
                            Tmr = Tmr.Substring((Tmr.IndexOf(" (Id:") + 6));
                        }
                        Tmr = Tmr.Replace(")", "").Trim();
                        // Each id is appended with a trailing "|", so two checked items give
                        // "12|42|". The ids are added to the current value of
                        // ElencoFormuleCondivise, which this method does not clear first.
                        Dichiarazioni_Globali.ElencoFormuleCondivise = Dichiarazioni_Globali.ElencoFormuleCondivise + Tmr.ToString() + "|";
                    }
                }
                // If nothing was collected, a warning for the current action is shown and closing
                // is cancelled, so the user can check at least one item.
                if (Dichiarazioni_Globali.ElencoFormuleCondivise == "")
                {
                    if (Az == "Duplica")
                    {
                        MessageBox.Show(this, Kernel_Lingua.cl.Str(5228), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(this, Kernel_Lingua.cl.Str(5229), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    e.Cancel = true;
                    return;
                }
            }
        }


        /// <summary>
        /// Typing replaces the formula filter and rebuilds the left list in the current scope. An
        /// empty box matches every formula.
        /// </summary>
        private void TxtMisurazioneCercata_TextChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            Formula = TxtMisurazioneCercata.Text;
            if (Rb_Seleziona_Categoria.Checked == true)
            {
                ListaFamiglie(false);
            }
            else
            {
                ListaFamiglie(true);
            }
        }

        private void Rb_Seleziona_Categoria_CheckedChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            // The "Materiali" category ignores the search text. Its filter is cleared, and the
            // materials checkbox is forced on and locked so material formulas are always listed.
            if (Categoria == "Materiali")
            {
                Formula = "";
            }
            else
            {
                Formula = TxtMisurazioneCercata.Text;
            }
            ListaFamiglie(false);
            if (Categoria == "Materiali")
            {
                Chk_Materiali.Checked = true;
                Chk_Materiali.Enabled = false;
            }
            if (ListaMisurazioniCondivisibili.Items.Count > 1)
            {
                Btn_Sel_Tutto.Enabled = true;
            }
            else
            {
                Btn_Sel_Tutto.Enabled = false;
            }
        }

        /// <summary>
        /// All the list events below do the same job. Each one refreshes the tooltip so it
        /// describes whichever measurement is now current.
        /// </summary>
        private void ListaMisurazioniCondivisibili_Click(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            tooltips();
        }

        private void ListaMisurazioniCondivisibili_CausesValidationChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            tooltips();
        }

        private void ListaMisurazioniCondivisibili_MouseCaptureChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            tooltips();
        }

        private void ListaMisurazioniCondivisibili_MouseClick(object sender, MouseEventArgs e)
        {
            if (Init_Dcl == false) return;
            tooltips();
        }

        private void ListaMisurazioniCondivisibili_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            tooltips();
        }

        private void ListaMisurazioniCondivisibili_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            tooltips();
        }

        private void ListaMisurazioniCondivisibili_Validated(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            tooltips();
        }

        private void ListaMisurazioniCondivisibili_Validating(object sender, CancelEventArgs e)
        {
            if (Init_Dcl == false) return;
            tooltips();
        }

        /// <summary>
        /// Rebuilds the left list in the current scope, adding or removing the material entries
        /// that follow the component entries.
        /// </summary>
        private void Chk_Materiali_CheckedChanged(object sender, EventArgs e)
        {
            if (Init_Dcl == false) return;
            if (Rb_Tutte_Le_Categorie.Checked == true)
            {
                ListaFamiglie(true);
            }
            else
            {
                ListaFamiglie(false);
            }
        }


        /// <summary>
        /// Rebuilds the left list. With ElencoCompleto false, only components whose TipoEnt equals
        /// Categoria (ignoring case) are included; with true, every component is. Each entry is
        /// "(I) id" when the id is numeric, otherwise "(F) name". Duplicates, the current Fam_Ist
        /// and components whose formula does not contain Formula are skipped.
        /// </summary>
        void ListaFamiglie(bool ElencoCompleto)
        {
            string Fam = "";
            string Prfx = "";
            Int64 Tmr = 0;
            bool Aggiungi = false;
            // Both lists are cleared. The measurement list is refilled only through the selection
            // made at the end of this method.
            ListaMisurazioniCondivisibili.Items.Clear();
            ListaEntitaSelezionabili.Items.Clear();

            for (int i = 0; i <= Dichiarazioni_Globali.MaxCmpt; i++)
            {
                Aggiungi = false;
                if (ElencoCompleto == false)
                {
                    if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null && Dichiarazioni_Globali.TblCmpt[i].TipoEnt.ToLower() == Categoria.ToLower())
                    {
                        Aggiungi = true;
                    }
                }
                else
                {
                    Aggiungi = true;
                }
                if (Aggiungi == true && Dichiarazioni_Globali.TblCmpt[i].IdEnt != null)
                {
                    Fam = Dichiarazioni_Globali.TblCmpt[i].IdEnt.Trim();
                    // Skips blank ids and the entity the dialog was opened for, comparing without
                    // regard to case.
                    if (Fam != "" && Fam.ToLower() != Fam_Ist.ToLower())
                    {
                        Tmr = Dichiarazioni_Globali.TblCmpt[i].IdFrm;
                        // Tmr indexes TblFrm. Negative values mean no formula is linked, and slots
                        // without a name are skipped.
                        if (Tmr > -1 && Dichiarazioni_Globali.TblFrm[Tmr].NomeFrm != null)
                        {
                            if (Dichiarazioni_Globali.TblFrm[Tmr].NomeFrm.Contains(Formula) || Formula == "")
                            {
                                Prfx = "(F) ";
                                if (rrd.IsNumeric(Fam) == true)
                                {
                                    Prfx = "(I) ";
                                }
                                // One left entry per component. Several formulas on the same
                                // component share a single entry, and their measurements are
                                // listed by ListaMisurazioni.
                                if (ListaEntitaSelezionabili.Items.Contains(Prfx + Fam) == false)
                                {
                                    ListaEntitaSelezionabili.Items.Add(Prfx + Fam);
                                }
                            }
                        }
                    }
                }
            }
            // Adds one entry for each formula whose name carries the materials prefix. The tag is
            // "(G) " when the name contains "(Global)", otherwise "(M) ". The text is the stored
            // name followed by the material read from Revit for the cleaned name.
            if (Chk_Materiali.Checked == true)
            {
                string Nm_Frm = "";
                for (int i = 0; i <= Dichiarazioni_Globali.MaxFrm; i++)
                {
                    if (Dichiarazioni_Globali.TblFrm[i].NomeFrm != null)
                    {
                        Nm_Frm = Dichiarazioni_Globali.TblFrm[i].NomeFrm;
                        if (Nm_Frm != "" && Nm_Frm.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && Nm_Frm.Substring(0, Kernel_Lingua.cl.Confronto_Ep_Strati.Length).ToUpper() == Kernel_Lingua.cl.Confronto_Ep_Strati.ToUpper())
                        {
                            Prfx = "(M) ";
                            if (Nm_Frm.Contains("(Global)")) Prfx = "(G) ";
                            Nm_Frm = Dichiarazioni_Globali.Pulisci_Formula(Nm_Frm);
                            // A material formula whose cleaned name appears inside FormulaOrig is
                            // not listed, so the starting formula is never offered against itself.
                            if (FormulaOrig.Contains(Nm_Frm) == false)
                            {
                                ListaEntitaSelezionabili.Items.Add(Prfx + Dichiarazioni_Globali.TblFrm[i].NomeFrm + " " + Form_Misurazioni_Dcl.LeggiMaterialeDaRevit(Nm_Frm.Trim()));
                                if (Rb_Singola.Enabled == false && Rb_Tutte_Le_Categorie.Enabled == false)
                                {
                                    LblListaFamiglieSelezionabili.Text = "Lista 'Materiali' disponibili nell'intero file rrf";
                                }
                            }
                        }
                    }
                }
            }

            if (ListaEntitaSelezionabili.Items.Count > 0)
            {
                // Setting Text selects the first sorted item. The resulting SelectedIndexChanged
                // calls ListaMisurazioni once Init_Dcl is true, which fills the right list that
                // the count check below relies on.
                ListaEntitaSelezionabili.Text = ListaEntitaSelezionabili.Items[0].ToString();
                ListaEntitaSelezionabili.Enabled = true;
            }
            else
            {
                ListaEntitaSelezionabili.Enabled = false;
            }

            if (ListaMisurazioniCondivisibili.Items.Count > 1)
            {
                Btn_Sel_Tutto.Enabled = true;
            }
            else
            {
                Btn_Sel_Tutto.Enabled = false;
            }
        }


        /// <summary>
        /// Fills the checked list for the entry selected on the left. The first three characters of
        /// that entry are its tag. Substring(4) removes the tag and its space, and the rest is
        /// lowercased before comparison.
        /// </summary>
        void ListaMisurazioni()
        {
            ListaMisurazioniCondivisibili.Items.Clear();
            // The list is emptied before this check, so in single mode it stays empty.
            if (Rb_Singola.Checked == true && Rb_Singola.Enabled == true) return;

            string Fam = ListaEntitaSelezionabili.Text;
            string Misura = "";
            Int64 Tmr = 0;
            Int64 Tmr1 = 0;

            if (Fam != "")
            {
                // A material entry contains the formula name plus the material text. Every TblFrm
                // slot from 1 upward whose lowercased name occurs in that text is listed with its
                // slot index as "(IdFr: i)".
                if (Fam.Substring(0, 3) == "(G)" || Fam.Substring(0, 3) == "(M)")
                {
                    Upg_Txt_Info('M');
                    Fam = Fam.Substring(4).ToLower().Trim();
                    for (int i = 1; i <= Dichiarazioni_Globali.MaxFrm; i++)
                    {
                        if (Dichiarazioni_Globali.TblFrm[i].NomeFrm != null)
                        {
                            if (Fam.Contains(Dichiarazioni_Globali.TblFrm[i].NomeFrm.ToLower().Trim()))
                            {
                                Tmr = Dichiarazioni_Globali.TblFrm[i].IdEP;
                                // Only formulas linked to a price-list row, IdEP above 0, are
                                // listed. Each item reads "Tariffa DesBreve (IdFr: i)".
                                if (Tmr > 0)
                                {
                                    Misura = Dichiarazioni_Globali.TblEP[Tmr].Tariffa;
                                    Misura = Misura + " " + Dichiarazioni_Globali.TblEP[Tmr].DesBreve;
                                    Misura = Misura + " (IdFr: " + i.ToString() + ")";
                                    ListaMisurazioniCondivisibili.Items.Add(Misura);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // "(F)" switches the info text to families and "(I)" to instances. The
                    // components are then matched by exact lowercased IdEnt.
                    if (Fam.Substring(0, 3) == "(F)")
                    {
                        Upg_Txt_Info('F');
                    }
                    if (Fam.Substring(0, 3) == "(I)")
                    {
                        Upg_Txt_Info('E');
                    }
                    Fam = Fam.Substring(4).ToLower().Trim();
                    for (int i = 1; i <= Dichiarazioni_Globali.MaxCmpt; i++)
                    {
                        if (Dichiarazioni_Globali.TblCmpt[i].IdEnt != null && Dichiarazioni_Globali.TblCmpt[i].IdEnt.ToLower().Trim() == Fam)
                        {
                            Tmr1 = Dichiarazioni_Globali.TblCmpt[i].IdFrm;
                            if (Tmr1 > 0)
                            {
                                Tmr = Dichiarazioni_Globali.TblFrm[Tmr1].IdEP;
                                if (Tmr > 0)
                                {
                                    Misura = Dichiarazioni_Globali.TblEP[Tmr].Tariffa;
                                    // Tariffs for which Dichiarazioni_Globali.VerificaDetrazione
                                    // returns true are left out. The rest are listed as "Tariffa
                                    // DesBreve (Id: n)", where n is the component's TblFrm index.
                                    if (Dichiarazioni_Globali.VerificaDetrazione(Misura) == false)
                                    {
                                        Misura = Misura + " " + Dichiarazioni_Globali.TblEP[Tmr].DesBreve;
                                        Misura = Misura + " (Id: " + Tmr1.ToString() + ")";
                                        ListaMisurazioniCondivisibili.Items.Add(Misura);
                                    }
                                }
                            }
                        }
                    }
                }

            }

            tooltips();
            if (ListaMisurazioniCondivisibili.Items.Count > 1)
            {
                Btn_Sel_Tutto.Enabled = true;
            }
            else
            {
                Btn_Sel_Tutto.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a multi-line tooltip for the selected measurement, or for the first one if none
        /// is selected. The tooltip combines its price-list row with the formula's fields. Any
        /// exception along the way, such as an id that does not parse, leaves an empty tooltip.
        /// </summary>
        public void tooltips()
        {
            try
            {
                if (ListaMisurazioniCondivisibili.Items.Count > 0)
                {
                    string Tmr = ListaMisurazioniCondivisibili.Text.Trim();
                    if (Tmr == "") Tmr = ListaMisurazioniCondivisibili.Items[0].ToString();
                    if (Tmr != "")
                    {
                        toolTip1.InitialDelay = 0;
                        toolTip1.AutomaticDelay = 10000;
                        // Both id forms are indexes into TblFrm, so one lookup serves items from
                        // either branch of ListaMisurazioni.
                        if (Tmr.Contains(" (Id:"))
                        {
                            Tmr = Tmr.Substring((Tmr.IndexOf(" (Id:") + 6));
                        }
                        if (Tmr.Contains(" (IdFr:"))
                        {
                            Tmr = Tmr.Substring((Tmr.IndexOf(" (IdFr:") + 8));
                        }
                        Tmr = Tmr.Replace(")", "").Trim();
                        Int64 Tmr1 = Convert.ToInt32(Tmr);
                        Int64 Tmr2 = Dichiarazioni_Globali.TblFrm[Tmr1].IdEP;
                        string a_C = "\n";
                        // The tooltip is built from lines separated by "\n". Empty fields are left
                        // out, so only populated values appear.
                        string TipTool = "______ TARIFFA: " + Dichiarazioni_Globali.TblEP[Tmr2].Tariffa.Trim() + a_C + a_C;

                        if (Dichiarazioni_Globali.TblEP[Tmr2].DesSintetica.Trim() != "")
                        {
                            TipTool = TipTool + "Desc. sint: " + Dichiarazioni_Globali.TblEP[Tmr2].DesSintetica.Trim() + a_C;
                        }
                        if (Dichiarazioni_Globali.TblEP[Tmr2].UnMisura.Trim() != "")
                        {
                            TipTool = TipTool + "UM: " + Dichiarazioni_Globali.TblEP[Tmr2].UnMisura.Trim() + a_C;
                        }
                        if (Dichiarazioni_Globali.TblEP[Tmr2].Prezzo1.Trim() != "")
                        {
                            TipTool = TipTool + "Prezzo: " + Dichiarazioni_Globali.TblEP[Tmr2].Prezzo1.Trim() + a_C;
                        }

                        string Misura = Dichiarazioni_Globali.TblFrm[Tmr1].NomeFrm;
                        // Only the part of the stored formula name before the first "$$" is shown.
                        if (Misura.IndexOf("$$") > -1)
                        {
                            Misura = Misura.Substring(0, Misura.IndexOf("$$"));
                        }
                        TipTool = TipTool + a_C + "______ FORMULA: " + Misura.Trim() + a_C + a_C;

                        if (Dichiarazioni_Globali.TblFrm[Tmr1].Descrizione.Trim() != "")
                        {
                            TipTool = TipTool + "Descrizione: " + Dichiarazioni_Globali.TblFrm[Tmr1].Descrizione + a_C;
                        }
                        if (Dichiarazioni_Globali.TblFrm[Tmr1].Intestazione.Trim() != "")
                        {
                            TipTool = TipTool + "Primo rigo cond.: " + Dichiarazioni_Globali.TblFrm[Tmr1].Intestazione.Trim() + a_C;
                        }
                        if (Dichiarazioni_Globali.TblFrm[Tmr1].PartiUguali.Trim() != "")
                        {
                            TipTool = TipTool + "P. uguali: " + Dichiarazioni_Globali.TblFrm[Tmr1].PartiUguali.Trim() + a_C;
                        }
                        if (Dichiarazioni_Globali.TblFrm[Tmr1].Lunghezza.Trim() != "")
                        {
                            TipTool = TipTool + "Lung.: " + Dichiarazioni_Globali.TblFrm[Tmr1].Lunghezza.Trim() + a_C;
                        }
                        if (Dichiarazioni_Globali.TblFrm[Tmr1].Larghezza.Trim() != "")
                        {
                            TipTool = TipTool + "Larg.: " + Dichiarazioni_Globali.TblFrm[Tmr1].Larghezza.Trim() + a_C;
                        }
                        if (Dichiarazioni_Globali.TblFrm[Tmr1].HPeso.Trim() != "")
                        {
                            TipTool = TipTool + "H/Peso: " + Dichiarazioni_Globali.TblFrm[Tmr1].HPeso.Trim() + a_C;
                        }
                        if (Dichiarazioni_Globali.TblFrm[Tmr1].Commento.Trim() != "")
                        {
                            TipTool = TipTool + "Note/Art.: " + Dichiarazioni_Globali.TblFrm[Tmr1].Commento.Trim() + a_C;
                        }
                        // Fase packs several values. The first character is "C" or "D", optionally
                        // followed by "$super$cat$sub$wbs". For example, "C$S1$K2$B3$W4" gives C,
                        // S1, K2, B3 and W4. An empty Fase makes Substring throw, which the catch
                        // turns into an empty tooltip.
                        string TmrFase = Dichiarazioni_Globali.TblFrm[Tmr1].Fase.Trim();
                        string TmrCat = "";
                        string TmrSubCat = "";
                        string TmrSuprCat = "";
                        string TmrWBS = "";
                        string TmrCdcDmc = "";
                        if (TmrFase.Substring(0, 1) == "C" || TmrFase.Substring(0, 1) == "D")
                        {
                            TmrCdcDmc = TmrFase.Substring(0, 1);
                            TmrFase = TmrFase.Trim().Substring(1);
                            if (TmrFase != "")
                            {
                                if (TmrFase.Substring(0, 1) == "$")
                                {
                                    TmrFase = TmrFase.Substring(1);
                                    int ind = TmrFase.IndexOf("$");
                                    if (ind > -1)
                                    {
                                        TmrSuprCat = TmrFase.Substring(0, ind);
                                        TmrFase = TmrFase.Substring(ind + 1);
                                        ind = TmrFase.IndexOf("$");
                                        if (ind > -1)
                                        {
                                            TmrCat = TmrFase.Substring(0, ind);
                                            // SubCat first takes everything after the second "$".
                                            // A third "$" then splits that remainder into SubCat
                                            // and WBS.
                                            TmrSubCat = TmrFase.Substring(ind + 1);
                                            TmrFase = TmrFase.Substring(ind + 1);
                                            ind = TmrFase.IndexOf("$");
                                            if (ind > -1)
                                            {
                                                TmrSubCat = TmrFase.Substring(0, ind);
                                                TmrWBS = TmrFase.Substring(ind + 1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Values that contain "Nessuna", and a WBS that contains "Non Assegnata",
                        // are left out of the tooltip.
                        if (TmrSuprCat != "" && TmrSuprCat.Contains("Nessuna") == false)
                        {
                            TipTool = TipTool + "Sup. Cat.: " + TmrSuprCat + a_C;
                        }
                        if (TmrCat != "" && TmrCat.Contains("Nessuna") == false)
                        {
                            TipTool = TipTool + "Cat.: " + TmrCat + a_C;
                        }
                        if (TmrSubCat != "" && TmrSubCat.Contains("Nessuna") == false)
                        {
                            TipTool = TipTool + "Sub. Cat.: " + TmrSubCat + a_C;
                        }
                        if (TmrWBS != "" && TmrWBS.Contains("Non Assegnata") == false)
                        {
                            TipTool = TipTool + "WBS: " + TmrWBS + a_C;
                        }
                        if (TmrCdcDmc == "C")
                        {
                            TipTool = TipTool + "Costruzione - ";
                        }
                        else if (TmrCdcDmc == "D")
                        {
                            TipTool = TipTool + "Demolizione - ";
                        }
                        if (Dichiarazioni_Globali.TblFrm[Tmr1].Multiriga)
                        {
                            TipTool = TipTool + "Multi rigo - ";
                        }
                        else
                        {
                            TipTool = TipTool + "Rigo singolo - ";
                        }
                        if (Dichiarazioni_Globali.TblFrm[Tmr1].FlagNeg)
                        {
                            TipTool = TipTool + "Negativo" + a_C;
                        }
                        else
                        {
                            TipTool = TipTool + "Positivo" + a_C;
                        }
                        // Every branch ends the text with a newline after "Positivo" or
                        // "Negativo". Cutting at the last newline removes that trailing break.
                        TipTool = TipTool.Substring(0, TipTool.LastIndexOf(a_C));
                        toolTip1.SetToolTip(ListaMisurazioniCondivisibili, TipTool);
                    }
                    else
                    {
                        toolTip1.SetToolTip(ListaMisurazioniCondivisibili, "");
                    }
                }
                else
                {
                    toolTip1.SetToolTip(ListaMisurazioniCondivisibili, "");
                }
            }
            catch
            {
                toolTip1.SetToolTip(ListaMisurazioniCondivisibili, "");
            }
        }

        /// <summary>
        /// Runs after the constructor has filled the lists. It sets the "select all" state again
        /// from the final item count and installs the save button tooltip from
        /// Dichiarazioni_Globali.Visualizza_ToolTips_Lt.
        /// </summary>
        private void Form_Condividi_Misurazioni_Load(object sender, EventArgs e)
        {
            if (ListaMisurazioniCondivisibili.Items.Count > 1)
            {
                Btn_Sel_Tutto.Enabled = true;
            }
            else
            {
                Btn_Sel_Tutto.Enabled = false;
            }

            toolTip1.SetToolTip(Btn_Salva, Dichiarazioni_Globali.Visualizza_ToolTips_Lt(""));
            this.TopMost = true;
        }
    }
}
