/*
 * Shows the records of the project's rrf archive in a tree, grouped by tariff, by formula or by
 * Revit entity. Load links the shared Revit object, finds the archive, reads it if not yet read
 * and fills the mode list. Choosing a mode or ticking a checkbox calls Elabora, which rebuilds the
 * tree from the 1-based global tables (TblEP, TblFrm, TblCmpt). Selecting a node splits its full
 * path into the static Last_Ep, Last_Fr and Last_Cm fields and shows them in the title bar. Static
 * fields keep their values across form instances.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using KernelDichiarazioni;
using BraleRa;
using System.Windows;

namespace Kernel
{
    public partial class Form_Project_Explorer : Form
    {
        /// <summary>
        /// Static, so every instance of this form and the shared RRD.Revit field point at the same
        /// object once Load has run.
        /// </summary>
        public static KernelDichiarazioni.Rvt Revit = new KernelDichiarazioni.Rvt();
        public static KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();
        /// <summary>
        /// Remembers the last Espandi/Restringi choice so Elabora can put each rebuilt tree back in
        /// that state; only "Esteso" expands it.
        /// </summary>
        public static string Aspetto = "Ristretto";

        public static string Last_Ep = "";
        public static string Last_Fr = "";
        public static string Last_Cm = "";

        /// <summary>
        /// Used as the TreeView path separator, so FullPath keeps each level apart with a string
        /// unlikely to appear in node text.
        /// </summary>
        public static string Separatore = "<|>";


        private void Form_Project_Explorer_Load(object sender, EventArgs e)
        {
            Text = "Computi in Cloud - Project Explorer - Lo strumento specifico e preposto" +
                        " alla navigazione dell'intero archivio del file rrf";

            // Must come before SetPathFileName and the FileName check below, which read the file
            // name through RRD.Revit.
            KernelDichiarazioni.RRD.Revit = Revit;

            //Deseleziona gli elementi per prevenire problemi dovuti alla persistenza di questa selezione
            //originari a causa dell'apertura di più Form in esecuzione
            KernelDichiarazioni.RRD_Revit.SelezioneAttiva = null;

            //Identifica il file rrf
            rrd.SetPathFileName("G");

            // With no real project open the form stays up with an empty mode list, so Elabora
            // never runs.
            if (KernelDichiarazioni.RRD.Revit.FileName == KernelDichiarazioni.Dichiarazioni_Globali.Progetto_Vuoto)
            {
               System.Windows.Forms.MessageBox.Show(Kernel_Lingua.cl.Str(1710), Kernel_Lingua.cl.Str(100),
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //E' necessario leggere l'archivio se non ancora letto
            if (!KernelDichiarazioni.Dichiarazioni_Globali.FCarDb)
            {
                // Reading happens only once per session, guarded by FCarDb; on failure or an
                // incompatible rrf the form stays open but empty.
                if (!KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("E"))
                {
                    return;
                }

                if (KernelDichiarazioni.Dichiarazioni_Globali.Avviso_RRF_Non_Compatibile)
                {
                    return;
                }
            }

            // Groups of three modes share a prefix that Elabora matches with Contains, and a
            // suffix that picks the sorter; "---" entries only separate the groups.
            Cmb_Scelta_Modalità.Items.Add("Ordina per 'Tariffe' per 'Formule associate ad esse' ed 'Entità Revit' ad esse collegate (A-Z 1-9)");
            Cmb_Scelta_Modalità.Items.Add("Ordina per 'Tariffe' per 'Formule associate ad esse' ed 'Entità Revit' ad esse collegate (Z-A 9-1)");
            Cmb_Scelta_Modalità.Items.Add("Ordina per 'Tariffe' per 'Formule associate ad esse' ed 'Entità Revit' ad esse collegate (Cronologico)");
            Cmb_Scelta_Modalità.Items.Add("---");
            Cmb_Scelta_Modalità.Items.Add("Ordina per 'Formule' per 'Tariffe' ed 'Entità Revit' ad esse collegate (A-Z 1-9)");
            Cmb_Scelta_Modalità.Items.Add("Ordina per 'Formule' per 'Tariffe' ed 'Entità Revit' ad esse collegate (Z-A 9-1)");
            Cmb_Scelta_Modalità.Items.Add("Ordina per 'Formule' per 'Tariffe' ed 'Entità Revit' ad esse collegate (Cronologico)");
            Cmb_Scelta_Modalità.Items.Add("---");
            Cmb_Scelta_Modalità.Items.Add("Ordina per 'Entità Revit' per 'Formule' e 'Tariffe' ad esse collegate (A-Z 1-9)");
            Cmb_Scelta_Modalità.Items.Add("Ordina per 'Entità Revit' per 'Formule' e 'Tariffe' ad esse collegate (Z-A 9-1)");
            Cmb_Scelta_Modalità.Items.Add("Ordina per 'Entità Revit' per 'Formule' e 'Tariffe' ad esse collegate (Cronologico)");
            // On a DropDownList combo, setting Text selects the matching item, which raises
            // SelectedIndexChanged and builds the tree for the first time.
            Cmb_Scelta_Modalità.Text = "Ordina per 'Tariffe' per 'Formule associate ad esse' ed 'Entità Revit' ad esse collegate (A-Z 1-9)";

            // If GestisciIcona returns false, the form closes right after loading.
            if (!KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true))
            {
                Close();
            }
        }

        private void Btn_Evidenza_Click(object sender, EventArgs e)
        {

        }

        private void Cmb_Scelta_Modalità_SelectedIndexChanged(object sender, EventArgs e)
        {
            Elabora();
        }

        private void BtnRestringiTutto_Click(object sender, EventArgs e)
        {
            // Also stored in Aspetto, so the next rebuild from a mode or checkbox change keeps the
            // tree collapsed.
            Elenco.CollapseAll();
            Aspetto = "Ristretto";
        }

        private void BtnEspandiTutto_Click(object sender, EventArgs e)
        {
            Elenco.ExpandAll();
            Aspetto = "Esteso";
        }

        private void ChkFamiglie_CheckedChanged(object sender, EventArgs e)
        {
            Elabora();
        }

        private void ChkIstanze_CheckedChanged(object sender, EventArgs e)
        {
            Elabora();
        }

        private void ChkMateriali_CheckedChanged(object sender, EventArgs e)
        {
            Elabora();
        }

        private void ChkGlobali_CheckedChanged(object sender, EventArgs e)
        {
            Elabora();
        }

        /// <summary>
        /// Rebuilds the whole tree from the global tables each time; nothing from the previous tree
        /// is kept, including the selection.
        /// </summary>
        private void Elabora()
        {
            Elenco.PathSeparator = Separatore;
            // Clearing first means a "---" choice leaves an empty tree.
            Elenco.Nodes.Clear();

            if (Cmb_Scelta_Modalità.Text == "---")
            {
                return;
            }

            if (Cmb_Scelta_Modalità.Text.Contains("(A-Z 1-9)"))
            {
                // The sorter is set before nodes are added, so each level is ordered by it as it
                // fills.
                Elenco.TreeViewNodeSorter = new NodeSorterAZ();
            }
            else if (Cmb_Scelta_Modalità.Text.Contains("(Z-A 9-1)"))
            {
                Elenco.TreeViewNodeSorter = new NodeSorterZA();
            }
            else
            {
                Elenco.TreeViewNodeSorter = new NodeSorterDefault();
            }

            int s;
            int e;
            int c;
            string des_prz = "Tariffa: ";
            string frm = "Formula: ";
            string des_frm = "Famiglia: ";
            string des_cat = "Istanza: ";

            if (Cmb_Scelta_Modalità.Text.Contains("Ordina per 'Tariffe'"))
            {
                // Tables are indexed from 1 to Max inclusive, so index 0 is never read.
                for (s = 1; s <= Dichiarazioni_Globali.MaxEP; s++)
                {
                    TreeNode nodoEP = Elenco.Nodes.Add(des_prz + Dichiarazioni_Globali.TblEP[s].Tariffa.Trim() + " - " +
                        Dichiarazioni_Globali.TblEP[s].DesBreve.Trim());

                    for (e = 1; e <= Dichiarazioni_Globali.MaxFrm; e++)
                    {
                        // A formula goes under a tariff only when their IdEP values match; tariffs
                        // with no matching formula stay as childless nodes.
                        if (Dichiarazioni_Globali.TblFrm[e].IdEP == Dichiarazioni_Globali.TblEP[s].IdEP)
                        {
                            TreeNode nodoFrm = nodoEP.Nodes.Add(frm + Dichiarazioni_Globali.TblFrm[e].NomeFrm.Trim());

                            for (c = 1; c <= Dichiarazioni_Globali.MaxCmpt; c++)
                            {
                                // Components with a null IdEnt are skipped in every mode, since
                                // Trim below would fail on them.
                                if (Dichiarazioni_Globali.TblCmpt[c].IdEnt is object)
                                {
                                    // A non-numeric IdEnt is listed as a family, a numeric one as
                                    // an instance; each kind appears only while its checkbox is
                                    // ticked.
                                    if (!rrd.IsNumeric(Dichiarazioni_Globali.TblCmpt[c].IdEnt.Trim()))
                                    {
                                        //Se è una famiglia che appartiene a questa formula
                                        if (ChkFamiglie.Checked)
                                        {
                                            if (Dichiarazioni_Globali.TblCmpt[c].IdFrm == Dichiarazioni_Globali.TblFrm[e].IdFrm)
                                            {
                                                nodoFrm.Nodes.Add(des_frm + Dichiarazioni_Globali.TblCmpt[c].TipoEnt.Trim()
                                                        + " - " + Dichiarazioni_Globali.TblCmpt[c].IdEnt.Trim());
                                            }
                                        }
                                    }
                                    else if (ChkIstanze.Checked)
                                    {
                                        //Se è un'istanza che appartiene a questa formula
                                        if (Dichiarazioni_Globali.TblCmpt[c].IdFrm == Dichiarazioni_Globali.TblFrm[e].IdFrm)
                                        {
                                            nodoFrm.Nodes.Add(des_cat + Dichiarazioni_Globali.TblCmpt[c].TipoEnt.Trim()
                                                    + " - " + Dichiarazioni_Globali.TblCmpt[c].IdEnt.Trim());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (Cmb_Scelta_Modalità.Text.Contains("Ordina per 'Formule'"))
            {
                // This mode lists each formula only as a root node, with no children.
                for (e = 1; e <= Dichiarazioni_Globali.MaxFrm; e++)
                {
                    TreeNode nodoFrm = Elenco.Nodes.Add(frm + Dichiarazioni_Globali.TblFrm[e].NomeFrm.Trim());
                }
            }
            else if (Cmb_Scelta_Modalità.Text.Contains("Ordina per 'Entità Revit'"))
            {
                // Each component with an IdEnt becomes a root node, with no checkbox filter and
                // one label prefix for all.
                for (c = 1; c <= Dichiarazioni_Globali.MaxCmpt; c++)
                {
                    if (Dichiarazioni_Globali.TblCmpt[c].IdEnt is object)
                    {
                        Elenco.Nodes.Add(des_frm + Dichiarazioni_Globali.TblCmpt[c].TipoEnt.Trim()
                                + " - " + Dichiarazioni_Globali.TblCmpt[c].IdEnt.Trim());
                    }
                }
            }

            // The tree is always rebuilt, so the expand or collapse state is restored here from
            // Aspetto.
            if (Aspetto == "Esteso")
            {
                Elenco.ExpandAll();
            }
            else
            {
                Elenco.CollapseAll();
            }
        }

        /// <summary>
        /// Resets the three Last_ fields and the window title, then sets them again from the
        /// selected node's path.
        /// </summary>
        private void Elenco_AfterSelect(object sender, TreeViewEventArgs e)
        {

            //È cambiato il nodo attivo dell'elenco ad albero

            Last_Ep = "";
            Last_Fr = "";
            Last_Cm = "";
            Text = "";

            if (Elenco.SelectedNode != null)
            {
                string sel = Elenco.SelectedNode.FullPath.Trim();

                if (sel != "")
                {
                    //Se è stata selezionata la riga di una componente, posiziona i placeholder interni delle formule
                    if (sel.IndexOf(Separatore) > -1)
                    {
                        // The part before the first separator is the top-level node text, e.g.
                        // "Tariffa: A1 - Scavo<|>Formula: F1" gives Last_Ep "Tariffa: A1 - Scavo"
                        // and Last_Fr "Formula: F1".
                        Last_Ep = sel.Substring(0, sel.IndexOf(Separatore)).Trim();

                        if (Last_Ep != "")
                        {
                            string[] parti = sel.Split(new[] { Separatore }, StringSplitOptions.None);
                            Last_Fr = parti[1].Trim();

                            if (Last_Fr != "")
                            {
                                // Set only for third-level nodes; a second-level node leaves
                                // Last_Cm empty, so the title ends with a space.
                                Last_Cm = parti.Length > 2 ? parti[2].Trim() : "";
                            }
                        }

                        Text = Last_Ep + " " + Last_Fr + " " + Last_Cm;
                    }
                    else
                    {
                        // A root node has no separator; its text becomes the title and the Last_
                        // fields stay empty.
                        Text = sel;
                    }
                }
            }
        }

        /// <summary>
        /// Ascending order by node text, using string.Compare's culture-aware comparison.
        /// </summary>
        public class NodeSorterAZ : IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode tx = x as TreeNode;
                TreeNode ty = y as TreeNode;
                return string.Compare(tx.Text, ty.Text);
            }
        }

        public class NodeSorterZA : IComparer
        {
            /// <summary>
            /// The parameters are named in reverse, so the first node passed in becomes y;
            /// comparing x to y then gives descending order, e.g. "A" against "B" yields a positive
            /// result and "B" comes first.
            /// </summary>
            public int Compare(object y, object x)
            {
                TreeNode tx = x as TreeNode;
                TreeNode ty = y as TreeNode;
                return string.Compare(tx.Text, ty.Text);
            }
        }

        public class NodeSorterDefault : IComparer
        {
            /// <summary>
            /// Treats every pair of nodes as equal, so this sorter sets no order of its own for the
            /// Cronologico modes.
            /// </summary>
            public int Compare(object y, object x)
            {
                return 0;
            }
        }
    }
}
