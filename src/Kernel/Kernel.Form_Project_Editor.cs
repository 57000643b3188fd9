/*
 * Shows the loaded rrf archive as a three-level tree in a topmost Windows Forms dialog, and lets
 * the user filter, search, highlight, change and delete its entries. The archive holds price-list
 * articles, the formulas tied to them and the Revit families or instances those formulas measure.
 * Load finds the rrf file and fills the combo with nine ordering modes. Picking a mode calls
 * Elabora, which reloads the global tables TblEP, TblFrm and TblCmpt and rebuilds the tree in one
 * of three nestings. AspettoRigo gives every node a colour and a Name string of tagged ids, and
 * the handlers read that Name back to decide which editor, highlight or Revit event to start.
 * Static fields carry the selected node's path and code between handlers, so SelezionaElemento can
 * restore the selection after each rebuild.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Architecture;
using static KernelDichiarazioni.RRD;
using KernelDichiarazioni;
using BIM;
using System.Linq;
using static KernelDichiarazioni.Dichiarazioni_Globali;
using License_Manager;

namespace Kernel
{
    /// <summary>
    /// All shared state is static, so it outlives a single opening of the form in the same process.
    /// NodoCorrente and its row indexes survive until a mode change resets them, and Codifica keeps
    /// the last code handled.
    /// </summary>
    public class Form_Project_Editor : System.Windows.Forms.Form      // NUOVA 26-05-2024
    {
        /// <summary>
        /// Designer container that owns MenuStrip, ElencoMenuStrip and toolTip1; Dispose releases
        /// them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label Lbl_Scelta_Modalità;
        /// <summary>
        /// Its selected text is the mode key. Elabora, StatoControlli and Elenco_DoubleClick
        /// compare it with the Ord_ strings instead of using SelectedIndex. The two '---' entries
        /// are separators, and Elabora answers them with a placeholder tree.
        /// </summary>
        private System.Windows.Forms.ComboBox Cmb_Scelta_Modalità;
        private System.Windows.Forms.Button Btn_Essci;
        private System.Windows.Forms.Button BtnEvidenza;
        private System.Windows.Forms.Button BtnRestringiTutto;
        private System.Windows.Forms.Button BtnModifica;
        private System.Windows.Forms.Button BtnRimuovi;
        private System.Windows.Forms.Button BtnRinomina;
        private System.Windows.Forms.Panel PannelloContenitore;
        private System.Windows.Forms.Button BtnColore;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Popup that Menu_Popup rebuilds for shared formulas. Its Text holds the action
        /// ('Modifica' or the delete wording), which MenuStrip_Click passes on to Form_Editor. Item
        /// positions carry meaning: 0 is the header, 2 the whole-archive entry, and 4 onward are
        /// single entities.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip MenuStrip;
        private System.Windows.Forms.Label Lbl_TestoDaCercare;
        private System.Windows.Forms.TextBox Txt_TestoDaCercare;
        private System.Windows.Forms.Button Btn_TestoDaCercare;
        /// <summary>
        /// Right-click menu over the tree. Elenco_MouseClick clears the two designer placeholder
        /// items and refills it with six entries in a fixed order, which ElencoMenuStrip_Click maps
        /// back to the buttons by position.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ElencoMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// Three-level tree. Each node's Name holds the tagged code built by AspettoRigo and drives
        /// every action; the node text is only for display and for the text search.
        /// </summary>
        private System.Windows.Forms.TreeView Elenco;
        private System.Windows.Forms.GroupBox GruppoFiltri;
        /// <summary>
        /// Filter boxes. UpgControlli shows only those whose category occurs in the tables, and
        /// Elabora reads Checked to decide which rows to build. The same categories also pick the
        /// row colour in AspettoRigo.
        /// </summary>
        private System.Windows.Forms.CheckBox ChkDetrazioni;
        private System.Windows.Forms.CheckBox ChkMep;
        private System.Windows.Forms.CheckBox ChkIstruzioniCondizionali;
        /// <summary>
        /// Any filter box change enables it, and a click disables it again, so the tree is rebuilt
        /// on demand rather than on every tick.
        /// </summary>
        private System.Windows.Forms.Button BtnAggiorna;
        private System.Windows.Forms.CheckBox ChkGlobali;
        private System.Windows.Forms.CheckBox ChkMateriali;
        private System.Windows.Forms.CheckBox ChkIstanze;
        private System.Windows.Forms.CheckBox ChkFamiglie;

        /// <summary>
        /// Win32 EnableWindow, called with IO_BIM.Hwnd_Revit passed as an int. The form calls it
        /// with true when it closes and before raising Revit events, so the Revit main window takes
        /// input again.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "EnableWindow")]
        public static extern bool EnableWindow(int hWnd, bool bEnable);

        public static KernelDichiarazioni.Rvt Revit = new KernelDichiarazioni.Rvt();          // 26-05-2024
        /// <summary>
        /// Supplies rrd.IsNumeric, the test that splits TblCmpt rows into instances (numeric IdEnt)
        /// and families (anything else) everywhere in this class.
        /// </summary>
        public static KernelDichiarazioni.RRD rrd = new KernelDichiarazioni.RRD();            // 26-05-2024

        public static String Last_Ep = "";
        public static String Last_Fr = "";
        public static String Last_Cm = "";
        /// <summary>
        /// Trimmed Name of the node last acted on. BtnRinomina_Click sets it before showing
        /// MenuStrip, and MenuStrip_Click later rewrites it and passes it to Form_Editor, so the
        /// two must run in that order.
        /// </summary>
        public static String Codifica = "";
        public static String Ultima_Ep = "";
        public static String Ultima_Fr = "";
        public static String Ultima_Cm = "";
        public static String Ultimo_Nome = "";

        /// <summary>
        /// Mode labels built in Load; they also serve as the keys compared with the combo text.
        /// Elabora picks the sorter from the '(A-Z 1-9)' and '(Z-A 9-1)' suffixes, and any other
        /// suffix falls to NodeSorterDefault. Modes 01-03 nest article &gt; formula &gt; entity,
        /// 04-06 formula &gt; article &gt; entity, and 07-09 entity &gt; formula &gt; article.
        /// </summary>
        public static String Ord_01 = "";
        public static String Ord_02 = "";
        public static String Ord_03 = "";
        public static String Ord_04 = "";
        public static String Ord_05 = "";
        public static String Ord_06 = "";

        public static String Ord_07 = "";
        public static String Ord_08 = "";
        public static String Ord_09 = "";

        /// <summary>
        /// Elabora sets this as Elenco.PathSeparator, so TreeNode.FullPath joins node texts with
        /// this three-character string.
        /// </summary>
        public static String Separatore = "<|>";

        /// <summary>
        /// Category colours used while BtnColore reads 'Scuro', the light look. AspettoRigo applies
        /// them as node text colours. GestioneColore uses them as checkbox text in the light look
        /// and as checkbox backgrounds in the dark look.
        /// </summary>
        public static Color Col_Scuro_Famiglie = Color.DarkGoldenrod;
        public static Color Col_Scuro_Istanze = Color.LimeGreen;
        public static Color Col_Scuro_Materiali = Color.DeepSkyBlue;
        public static Color Col_Scuro_Globali = Color.Blue;
        public static Color Col_Scuro_Condizioni = Color.Maroon;
        public static Color Col_Scuro_Mep = Color.Purple;
        public static Color Col_Scuro_Detrazioni = Color.Red;

        /// <summary>
        /// Background colours for nodes in the dark look (BtnColore reading 'Chiaro'). There
        /// AspettoRigo paints the node text in the window colour on top of these; the values equal
        /// the Col_Scuro_ set.
        /// </summary>
        public static Color Col_Chiaro_Famiglie = Color.DarkGoldenrod;
        public static Color Col_Chiaro_Istanze = Color.LimeGreen;
        public static Color Col_Chiaro_Materiali = Color.DeepSkyBlue;
        public static Color Col_Chiaro_Globali = Color.Blue;
        public static Color Col_Chiaro_Condizioni = Color.Maroon;
        public static Color Col_Chiaro_Mep = Color.Purple;
        public static Color Col_Chiaro_Detrazioni = Color.Red;

        /// <summary>
        /// Background of the panel, the filter group and the tree in the dark look.
        /// </summary>
        public static Color Colore_Fondo_Scuro = SystemColors.ControlDarkDark;
        /// <summary>
        /// Back colour AI_ScorriNodo puts on nodes that match the search text. It disappears on the
        /// next Elabora, because every node is recreated.
        /// </summary>
        public static Color Colore_Evidenziazione = SystemColors.GradientActiveCaption;

        /// <summary>
        /// Last node selected or clicked, stored as a root index, a child index and a grandchild
        /// index, with -1 where a level does not apply. SelezionaElemento uses them to reselect the
        /// same position after Elabora recreates all nodes. Example: a grandchild at index 1, under
        /// child 0 of root 4, stores 4, 0, 1.
        /// </summary>
        public static TreeNode NodoCorrente = null;         // 04-06-2024
        public static int PrimaRigaNodoCorrente = -1;       // 28-06-2024
        public static int SecondaRigaNodoCorrente = -1;     // 28-06-2024
        public static int TerzaRigaNodoCorrente = -1;       // 28-06-2024



        /// <summary>
        /// Only builds the controls; reading the file and the tables waits for the Load event.
        /// </summary>
        public Form_Project_Editor()
        {
            InitializeComponent();
        }
    
        /// <summary>
        /// Builds the mode labels, finds the rrf file to edit and fills the combo. It calls Close
        /// when there is no model file name, when the user declines to edit a shared file, when the
        /// file does not exist, or when GestisciIcona fails.
        /// </summary>
        private void Form_Project_Editor_Load(object sender, EventArgs e)
        {

            String Revit_Testo = "Revit";

            // The labels include Testo_Tariffa from the language table, so they are built here
            // before the combo is filled. Every later comparison uses these same static strings,
            // which keeps labels and checks in step.
            Kernel.Form_Project_Editor.Ord_01 = "Ordina per '" + Kernel_Lingua.cl.Testo_Tariffa + "', 'Formule associate ad esse' ed 'Entità " + Revit_Testo + "' ad esse collegate (A-Z 1-9)";
            Kernel.Form_Project_Editor.Ord_02 = "Ordina per '" + Kernel_Lingua.cl.Testo_Tariffa + "', 'Formule associate ad esse' ed 'Entità " + Revit_Testo + "' ad esse collegate (Z-A 9-1)";
            Kernel.Form_Project_Editor.Ord_03 = "Ordina per '" + Kernel_Lingua.cl.Testo_Tariffa + "', 'Formule associate ad esse' ed 'Entità " + Revit_Testo + "' ad esse collegate (Cronologico)";

            Kernel.Form_Project_Editor.Ord_04 = "Ordina per 'Formule', '" + Kernel_Lingua.cl.Testo_Tariffa + "' ed 'Entità " + Revit_Testo + "' ad esse collegate (A-Z 1-9)";
            Kernel.Form_Project_Editor.Ord_05 = "Ordina per 'Formule', '" + Kernel_Lingua.cl.Testo_Tariffa + "' ed 'Entità " + Revit_Testo + "' ad esse collegate (Z-A 9-1)";
            Kernel.Form_Project_Editor.Ord_06 = "Ordina per 'Formule', '" + Kernel_Lingua.cl.Testo_Tariffa + "' ed 'Entità " + Revit_Testo + "' ad esse collegate (Cronologico)";

            Kernel.Form_Project_Editor.Ord_07 = "Ordina per 'Entità " + Revit_Testo + "', 'Formule' e '" + Kernel_Lingua.cl.Testo_Tariffa + "' ad esse collegate (A-Z 1-9)";
            Kernel.Form_Project_Editor.Ord_08 = "Ordina per 'Entità " + Revit_Testo + "', 'Formule' e '" + Kernel_Lingua.cl.Testo_Tariffa + "' ad esse collegate (Z-A 9-1)";
            Kernel.Form_Project_Editor.Ord_09 = "Ordina per 'Entità " + Revit_Testo + "', 'Formule' e '" + Kernel_Lingua.cl.Testo_Tariffa + "' ad esse collegate (Cronologico)";


            String F = "";
            // Cleared first, so that on any exit File_RRF_Corrente does not still point at a file
            // from an earlier opening.
            KernelDichiarazioni.Dichiarazioni_Globali.File_RRF_Corrente = "";

            bool Avviso_File_Condiviso = false; 

            // An empty FileName leaves nothing to build the per-project rrf path from, so the form
            // closes.
            if (KernelDichiarazioni.RRD.Revit.FileName.Length < 1)
            {
                Close();    // 23-08-2022
            }


            // When Workset_LeggiValori("R") returns true, the workset's rrf path is used and the
            // shared-file warning below is shown. Otherwise the path is FilePath + FileName +
            // '.rrf'; for example 'Progetti\' and 'Edificio' give 'Progetti\Edificio.rrf'.
            if (KernelDichiarazioni.Dichiarazioni_Globali.Workset_LeggiValori("R") == true)
            {
                F = KernelDichiarazioni.Dichiarazioni_Globali.Workset_NomeFileRrf;      // 18-09-2022
                Avviso_File_Condiviso = true;
            }
            else
            {
                F = KernelDichiarazioni.RRD.Revit.FilePath + KernelDichiarazioni.RRD.Revit.FileName + ".rrf";
            }


            if (Avviso_File_Condiviso == true)
            {
                // Answering No closes the form; Yes goes on to edit a file that other projects may
                // read as well.
                if (MessageBox.Show(this, "! ATTENZIONE !" +
                    "\n\n" + "Il file rrf attualmente selezionato è un file configurato per essere condiviso in più progetti!" +
                    "\n\n" + "Nome del file:" +
                    "\n\n" + F +
                    "\n\n" + "Questo file potrebbe essere utilizzato anche in altri progetti e quindi una sua modifica inappropriata potrebbe rendere altri computi non più affidabili e completi, si consiglia di proseguire e modificare il file con cautela, cura e parsimonia." +
                    "\n\n" + "Desiderate editare e modificare il file in questo istante? (Scelta consigliata 'NO')", Kernel_Lingua.cl.Str(101), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)      // 14-08-2022
                {
                    Close();                // 14-08-2022
                }
            }
  


            // The file must already exist. The editor never creates a missing rrf; it clears the
            // current-file global and closes.
            if (File.Exists(F) == true)
            {
                KernelDichiarazioni.Dichiarazioni_Globali.File_RRF_Corrente = F;     // 13-08-2022
            }
            else
            {
                KernelDichiarazioni.Dichiarazioni_Globali.File_RRF_Corrente = "";    // 13-08-2022
                Close();    // 14-08-2022
            }


            // Applies the look that matches BtnColore's initial caption 'Scuro', which is the
            // light look.
            GestioneColore();

            this.Text = "Computi in Cloud - Project Editor - Lo strumento specifico e preposto alla gestione dell'intero archivio rrf";
            // Hovering the form shows the full path of the file being edited.
            toolTip1.SetToolTip(this, "File in editazione:" + "\n\n" + KernelDichiarazioni.Dichiarazioni_Globali.File_RRF_Corrente);

            // Nine modes in three groups divided by '---' lines. Selecting a divider makes Elabora
            // show a hint instead of data.
            Cmb_Scelta_Modalità.Items.Add(Ord_01);
            Cmb_Scelta_Modalità.Items.Add(Ord_02);
            Cmb_Scelta_Modalità.Items.Add(Ord_03);

            Cmb_Scelta_Modalità.Items.Add("---");

            Cmb_Scelta_Modalità.Items.Add(Ord_04);
            Cmb_Scelta_Modalità.Items.Add(Ord_05);
            Cmb_Scelta_Modalità.Items.Add(Ord_06);

            Cmb_Scelta_Modalità.Items.Add("---");

            Cmb_Scelta_Modalità.Items.Add(Ord_07);
            Cmb_Scelta_Modalità.Items.Add(Ord_08);
            Cmb_Scelta_Modalità.Items.Add(Ord_09);

            // Setting Text on a DropDownList combo selects the matching Ord_01 item. That raises
            // SelectedIndexChanged, and its handler calls Elabora, which reads the tables before
            // UpgControlli scans them below.
            Cmb_Scelta_Modalità.Text = Ord_01;

            // Full-row selection and no connector lines suit the coloured row backgrounds that
            // AspettoRigo sets in the dark look.
            Elenco.FullRowSelect = true;
            Elenco.ShowLines = false;

            UpgControlli();

            // Set here and cleared in FormClosed; while true, other code can tell that the editor
            // is open.
            Dichiarazioni_Globali.Caricamento_Project_Editor = true;    // 08.01.2025

            // GestisciIcona returning false closes the form.
            if (KernelDichiarazioni.Dichiarazioni_Globali.GestisciIcona(this, true) == false)   // 25-02-2024
            {
                Close();
            }

        }

        /// <summary>
        /// Shows only the filter boxes whose category occurs in the tables. Formula names decide
        /// Materiali or Globali (layer prefix, with '(Global)' for globals), Mep ('$$I_MEP$') and
        /// Detrazioni (VerificaDetrazione); a non-empty Condizioni decides Ist. condizionali.
        /// TblCmpt decides Famiglie and Istanze. It is called at load and after every confirmed
        /// change or delete, so boxes appear or vanish as categories come and go.
        /// </summary>
        public void UpgControlli()
        {

            // All boxes are hidden first, so a category that the last edit removed no longer shows
            // a box.
            ChkGlobali.Visible = false;
            ChkMateriali.Visible = false;
            ChkMep.Visible = false;
            ChkIstruzioniCondizionali.Visible = false;
            ChkDetrazioni.Visible = false;
            ChkIstanze.Visible = false;
            ChkFamiglie.Visible = false; //26.04.2025

            try { 

                long I = 0; String Str = "";

                // Tables run from index 0 to MaxFrm inclusive, hence <=. Null and blank names are
                // skipped.
                while (I <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm)
                {

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[I].NomeFrm != null)
                    {
                        Str = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[I].NomeFrm.Trim();

                        if (Str != "")
                        {
                            // A layer formula needs a name longer than Confronto_Ep_Strati whose
                            // lower-cased text contains Prefisso_Ep_Strati. '(Global)' then
                            // selects Globali, otherwise Materiali.
                            if (Str.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && Str.ToLower().Contains(Kernel_Lingua.cl.Prefisso_Ep_Strati) == true)
                            {
                                if (Str.Contains("(Global)") == true)
                                {
                                    ChkGlobali.Visible = true;
                                }
                                else
                                {
                                    ChkMateriali.Visible = true;
                                }

                            }

                            if (Str.IndexOf("$$I_MEP$") > -1)
                            {
                                ChkMep.Visible = true;
                            }

                            // VerificaDetrazione works on the trimmed name alone, the same test
                            // Elabora applies to the formula text.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.VerificaDetrazione(Str) == true)
                            {
                                ChkDetrazioni.Visible = true;
                            }

                            // Any formula with non-blank Condizioni reveals the
                            // conditional-instructions box.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[I].Condizioni.Trim() != "")
                            {
                                ChkIstruzioniCondizionali.Visible = true;
                            }

                            // Stops scanning once all five formula-driven boxes are visible, since
                            // nothing more can change them.
                            if (ChkIstruzioniCondizionali.Visible == true && ChkDetrazioni.Visible == true && ChkMep.Visible == true && ChkMateriali.Visible == true && ChkGlobali.Visible == true)
                            {
                                break;
                            }
                        }
                    }

                    I++;
                }



                I = 0; Str = "";

                // Second pass over the measurement rows, from 0 to MaxCmpt inclusive, for the two
                // entity boxes.
                while (I <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt)
                {

                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[I].IdEnt != null)
                    {
                        Str = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[I].IdEnt.Trim();

                        if (Str != "")
                        {
                            // A numeric IdEnt counts as an instance and anything else as a family.
                            // Elabora and Modifica use the same test.
                            if (rrd.IsNumeric(Str) == false)
                            {
                                ChkFamiglie.Visible = true;
                            }
                            else
                            {
                                ChkIstanze.Visible = true;
                            }

                        }

                        // Once both entity kinds have been seen, the rest of the table cannot
                        // change the outcome.
                        if (ChkIstanze.Visible == true && ChkFamiglie.Visible == true)
                        {
                            break;
                        }
                    
                    }

                    I++;
                }

                // A hidden box is also unchecked. No row of its category exists, so this hides
                // nothing. With no entity rows at all, StatoControlli sees Famiglie and Istanze
                // both unchecked and disables the four formula filters.
                if (ChkFamiglie.Visible == false)
                {
                    ChkFamiglie.Checked = false;
                }

                if (ChkIstanze.Visible == false)
                {
                    ChkIstanze.Checked = false;
                }

                if (ChkIstruzioniCondizionali.Visible == false)
                {
                    ChkIstruzioniCondizionali.Checked = false;
                }

                if (ChkDetrazioni.Visible == false)
                {
                    ChkDetrazioni.Checked = false;
                }

                if (ChkMep.Visible == false)
                {
                    ChkMep.Checked = false;
                }

                if (ChkMateriali.Visible == false)
                {
                    ChkMateriali.Checked = false;
                }

                if (ChkGlobali.Visible == false)
                {
                    ChkGlobali.Checked = false;
                }

               

            } catch { }


        }       

        /// <summary>
        /// Famiglie and Istanze also rerun StatoControlli, because turning both off disables the
        /// formula filters. The other boxes only enable BtnAggiorna.
        /// </summary>
        private void ChkFamiglie_CheckedChanged(object sender, EventArgs e)
        {
            BtnAggiorna.Enabled = true;
            StatoControlli();
        }

        private void ChkIstanze_CheckedChanged(object sender, EventArgs e)
        {
            BtnAggiorna.Enabled = true;
            StatoControlli();
        }

        private void ChkMateriali_CheckedChanged(object sender, EventArgs e)
        {
            BtnAggiorna.Enabled = true;
        }



        private void ChkGlobali_CheckedChanged(object sender, EventArgs e)
        {
            BtnAggiorna.Enabled = true;
        }

        private void ChkIstruzioniCondizionali_CheckedChanged(object sender, EventArgs e)
        {
            BtnAggiorna.Enabled = true;
        }

        private void ChkMep_CheckedChanged(object sender, EventArgs e)
        {
            BtnAggiorna.Enabled = true;
        }

        private void ChkDetrazioni_CheckedChanged(object sender, EventArgs e)
        {
            BtnAggiorna.Enabled = true;
        }

        /// <summary>
        /// Rebuilds with the current filters. Setting the collapse button back to 'Restringi' makes
        /// Elabora expand the whole new tree.
        /// </summary>
        private void BtnAggiorna_Click(object sender, EventArgs e)
        {
            BtnAggiorna.Enabled = false;
            BtnRestringiTutto.Text = "Restringi";
            Elabora();      // e passo!! 01-08-2024
        }




        /// <summary>
        /// Highlights in Revit the elements behind the selected node, through EvidenzaInRevit with
        /// its signal-not-select flag set to true. A bold shared-formula node (Fr=1, IdCm=-1)
        /// signals by formula id only. An article node (Ep=1) is refused with a message. Any other
        /// node passes the formula id, plus the TblCmpt index when it has one.
        /// </summary>
        private void Btn_Evidenza_Click(object sender, EventArgs e)
        {
            BtnEvidenza.Text = "Evidenzia";

            if (Elenco.SelectedNode != null)
            {
                // Name holds the code from AspettoRigo, for example
                // '<IdEp>3</IdEp><IdFr>7</IdFr><IdCm>-1</IdCm><Ep>0</Ep><Fr>1</Fr><Cm>0</Cm>'
                // followed by the caller line.
                Codifica = Elenco.SelectedNode.Name.Trim();
                String IdFormula = "-1";

                if (Codifica != "")     // VERIFICHE 04-06-2024
                {
                    // A formula node with no measurement index that is drawn bold is a shared
                    // formula; Elabora sets the bold font only when the node has more than one
                    // child.
                    if (Codifica.Contains("<Fr>1</Fr>") == true && Codifica.Contains("<IdCm>-1</IdCm>") == true)
                    {
                        if (Elenco.SelectedNode.NodeFont != null)
                        {
                            if (Elenco.SelectedNode.NodeFont.Bold == true)  // formule condivise 02-06-2024
                            {   // Formule (voci singole)

                                // Takes the text after '<IdFr>' (6 characters) up to '</IdFr>';
                                // with the example code this yields '7'.
                                IdFormula = Codifica.Substring(Codifica.IndexOf("<IdFr>") + 6);
                                IdFormula = IdFormula.Substring(0, IdFormula.IndexOf("</IdFr>"));
                                // TopMost is lowered around the Revit call so Revit windows can
                                // come to the front, and raised again afterwards.
                                this.TopMost = false;
                                KernelDichiarazioni.Dichiarazioni_Globali.EvidenzaInRevit(
                                    this,
                                    BtnEvidenza,
                                    toolTip1,
                                    IdFormula,
                                    "",
                                    "",
                                    null,       // non serve     
                                    true,       // ATTENZIONE SEGNALAZIONE E NON SELECT
                                    "");
                                this.TopMost = true;

                                SelezionaElemento();
                                return;

                            }

                        }
                    }
                }

                    
                // An article node has no single formula or element to point at, so the user must
                // pick a row beneath it.
                if (Codifica.Contains("<Ep>1</Ep>") == true)     // 26 - 07-2024
                {

                    MessageBox.Show(this, "Non è possibile selezionare nel modello la voce di Ep evidenziata." +
                                "\n\n" + "Si rende necessaria la selezione, direttamente nella struttura dell'elenco, della entità da evidenziare nel modello!", Kernel_Lingua.cl.Str(100),
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;

                }

                // For an entity node, IdFr is the formula id and IdCm the TblCmpt index. A formula
                // node with IdCm -1 takes the formula-only call below.
                IdFormula = Codifica.Substring(Codifica.IndexOf("<IdFr>") + 6);
                IdFormula = IdFormula.Substring(0, IdFormula.IndexOf("</IdFr>"));
                this.TopMost = false;

                if (IdFormula != "")    // voce di ep evidenziata selezionata non serve in NapisDatiFormula 
                {
                    String IdCmpt = Codifica.Substring(Codifica.IndexOf("<IdCm>") + 6);
                    IdCmpt = IdCmpt.Substring(0, IdCmpt.IndexOf("</IdCm>"));     // 23-08-2024 per quando usato il #

                    // IdCm -1 means there is no single measurement row. An empty string is passed
                    // instead, so EvidenzaInRevit works from the formula id alone.
                    if (IdCmpt != "-1")
                    {
                        KernelDichiarazioni.Dichiarazioni_Globali.EvidenzaInRevit(
                                this,
                                BtnEvidenza,
                                toolTip1,
                                IdFormula,
                                "",
                                "",
                                null,       // non serve     
                                true,       // ATTENZIONE SEGNALAZIONE E NON SELECT
                                IdCmpt);    // è case sensitive e messa a null non serve 
                    }
                    else
                    { 
                        KernelDichiarazioni.Dichiarazioni_Globali.EvidenzaInRevit(
                                this,
                                BtnEvidenza,
                                toolTip1,
                                IdFormula,
                                "",
                                "",
                                null,       // non serve     
                                true,       // ATTENZIONE SEGNALAZIONE E NON SELECT
                                "" );       // è case sensitive e messa a null non serve 
                    }
                }

                this.TopMost = true;

                // Puts focus and selection back on the remembered node after Revit has taken the
                // focus.
                SelezionaElemento();
            }
        }

        /// <summary>
        /// Changing mode forgets the remembered node, because row indexes from the old nesting
        /// would point at unrelated nodes in the new one. The tree is then rebuilt, and if a search
        /// text is present the search runs again on the new tree.
        /// </summary>
        private void Cmb_Scelta_Modalità_SelectedIndexChanged(object sender, EventArgs e)
        {

            BtnEvidenza.Text = "Evidenzia";

            PrimaRigaNodoCorrente = -1;         // 28-06-2024
            SecondaRigaNodoCorrente = -1;       // 28-06-2024
            TerzaRigaNodoCorrente = -1;         // 28-06-2024

            NodoCorrente = null;                // 04-06-2024

            StatoControlli();
            Elabora();      // passo!!            01-08-2024
            // DoEvents lets the rebuilt tree paint before focus returns to the combo.
            System.Windows.Forms.Application.DoEvents();

            Cmb_Scelta_Modalità.Focus();
            // Drops any tooltip that AfterSelect showed during the rebuild.
            toolTip1.RemoveAll();

            if (Txt_TestoDaCercare.Text.Trim() != "")   // 10 - 07-2024
            {
                Btn_TestoDaCercare_Click(null, null);    // 10 - 07-2024
            }

        }

        /// <summary>
        /// The caption names the action a click performs: on 'Espandi' it expands everything and
        /// switches to 'Restringi', and the reverse on 'Restringi'. Elabora reads the same caption
        /// to decide whether a new tree starts expanded or collapsed.
        /// </summary>
        private void BtnRestringiTutto_Click(object sender, EventArgs e)
        {
            BtnEvidenza.Text = "Evidenzia";

            if (BtnRestringiTutto.Text == "Espandi")
            {
                Elenco.ExpandAll();
                BtnRestringiTutto.Text = "Restringi";
            }
            else
            {
                Elenco.CollapseAll();
                BtnRestringiTutto.Text = "Espandi";
            }

            SelezionaElemento();        // Passo!!
        }

        /// <summary>
        /// Globali is disabled in the entity-first modes 07-09, where Elabora never marks a formula
        /// as global. When neither Famiglie nor Istanze is checked, the Detrazioni, conditions,
        /// Materiali and Mep filters are disabled. It runs on mode change and whenever either
        /// entity box changes.
        /// </summary>
        private void StatoControlli()
        {
            bool Esci = true;

            if (Cmb_Scelta_Modalità.Text == Ord_07 || Cmb_Scelta_Modalità.Text == Ord_08 || Cmb_Scelta_Modalità.Text == Ord_09)
            {
                ChkGlobali.Enabled = false;
            }
            else
            {
                ChkGlobali.Enabled = true;
            }

            if (ChkFamiglie.Checked == false && ChkIstanze.Checked == false)    // 24-08-2022
            {
                Esci = false;
            }

            ChkDetrazioni.Enabled = Esci;
            ChkIstruzioniCondizionali.Enabled = Esci;
            ChkMateriali.Enabled = Esci;
            ChkMep.Enabled = Esci;

        }

        /// <summary>
        /// The caption names the look a click switches to. The click flips it, and Elabora repaints
        /// through GestioneColore and AspettoRigo, which both read the caption; 'Scuro' means the
        /// light look is showing.
        /// </summary>
        private void BtnColore_Click(object sender, EventArgs e)
        {
            BtnEvidenza.Text = "Evidenzia";

            if (BtnColore.Text == "Scuro")
            {
                BtnColore.Text = "Chiaro";
            }
            else
            {
                BtnColore.Text = "Scuro";
            }

            Elabora();        // e passo!! 01-08-2024
        }

        /// <summary>
        /// Reselects the remembered node by walking Nodes with the stored indexes, to the depth
        /// given by NodoCorrente.Level; with nothing remembered it selects the first root. An index
        /// that no longer exists throws, and the empty catch leaves the selection as it is. Setting
        /// SelectedNode fires Elenco_AfterSelect, which records the path again and shows the node's
        /// tooltip.
        /// </summary>
        private void SelezionaElemento()     // 06-03-2023
        {
            try
            {
                if (Elenco.Nodes.Count > 0)
                {
                    if (NodoCorrente != null)    // 04-06-2024
                    {
                        if (NodoCorrente.Level == 0)
                        {
                            Elenco.SelectedNode = Elenco.Nodes[PrimaRigaNodoCorrente];
                            Elenco.SelectedNode.EnsureVisible();
                            // ExpandAll opens the reselected node's subtree even when the tree was
                            // built collapsed.
                            Elenco.SelectedNode.ExpandAll();
                            Elenco.Select();
                        }                
                        else if (NodoCorrente.Level == 1)
                        {
                            Elenco.SelectedNode = Elenco.Nodes[PrimaRigaNodoCorrente].Nodes[SecondaRigaNodoCorrente];
                            Elenco.SelectedNode.EnsureVisible();
                            Elenco.SelectedNode.ExpandAll();
                            Elenco.Select();
                        }
                        else if (NodoCorrente.Level == 2)
                        {
                            Elenco.SelectedNode = Elenco.Nodes[PrimaRigaNodoCorrente].Nodes[SecondaRigaNodoCorrente].Nodes[TerzaRigaNodoCorrente];
                            Elenco.SelectedNode.EnsureVisible();
                            Elenco.SelectedNode.ExpandAll();
                            Elenco.Select();
                        }
                    }
                    else
                    {
                        // With no remembered node, the first root becomes the selection; it is not
                        // expanded.
                        Elenco.SelectedNode = Elenco.Nodes[0];
                        Elenco.SelectedNode.EnsureVisible();
                        Elenco.Select();
                    }
                }

            } catch { }
        }


        /// <summary>
        /// Caption 'Scuro' gives the light look: window-coloured backgrounds and Col_Scuro_ colours
        /// as checkbox text, then an early return. Otherwise it applies the dark look:
        /// Colore_Fondo_Scuro backgrounds, control-coloured checkbox text and Col_Scuro_ colours as
        /// checkbox backgrounds. Node colours are set separately by AspettoRigo during Elabora.
        /// </summary>
        private void GestioneColore()
        {
            if (this.BtnColore.Text == "Scuro")
            {
                BtnAggiorna.BackColor = SystemColors.Window;

                PannelloContenitore.BackColor = SystemColors.Window;
                PannelloContenitore.Refresh();
                GruppoFiltri.BackColor = SystemColors.Window;
                GruppoFiltri.Refresh();

                Elenco.BackColor = SystemColors.Window;
                Elenco.ForeColor = SystemColors.WindowText;

                ChkFamiglie.BackColor = SystemColors.Window;
                ChkIstanze.BackColor = SystemColors.Window;
                ChkMateriali.BackColor = SystemColors.Window;
                ChkGlobali.BackColor = SystemColors.Window;
                ChkIstruzioniCondizionali.BackColor = SystemColors.Window;
                ChkMep.BackColor = SystemColors.Window;
                ChkDetrazioni.BackColor = SystemColors.Window;

                ChkFamiglie.ForeColor = Col_Scuro_Famiglie;
                ChkIstanze.ForeColor = Col_Scuro_Istanze;
                ChkMateriali.ForeColor = Col_Scuro_Materiali;
                ChkGlobali.ForeColor = Col_Scuro_Globali;
                ChkIstruzioniCondizionali.ForeColor = Col_Scuro_Condizioni;
                ChkMep.ForeColor = Col_Scuro_Mep;
                ChkDetrazioni.ForeColor = Col_Scuro_Detrazioni;

                return;
            }


            BtnAggiorna.BackColor = SystemColors.ControlDark;

            PannelloContenitore.BackColor = Colore_Fondo_Scuro;
            PannelloContenitore.Refresh();
            GruppoFiltri.BackColor = Colore_Fondo_Scuro;
            GruppoFiltri.Refresh();

            Elenco.ForeColor = SystemColors.Window;
            Elenco.BackColor = Colore_Fondo_Scuro;

            ChkFamiglie.ForeColor = SystemColors.Control;
            ChkIstanze.ForeColor = SystemColors.Control;
            ChkMateriali.ForeColor = SystemColors.Control;
            ChkGlobali.ForeColor = SystemColors.Control;
            ChkIstruzioniCondizionali.ForeColor = SystemColors.Control;
            ChkMep.ForeColor = SystemColors.Control;
            ChkDetrazioni.ForeColor = SystemColors.Control;

            ChkFamiglie.BackColor = Col_Scuro_Famiglie;
            ChkIstanze.BackColor = Col_Scuro_Istanze;
            ChkMateriali.BackColor = Col_Scuro_Materiali;
            ChkGlobali.BackColor = Col_Scuro_Globali;
            ChkIstruzioniCondizionali.BackColor = Col_Scuro_Condizioni;
            ChkMep.BackColor = Col_Scuro_Mep;
            ChkDetrazioni.BackColor = Col_Scuro_Detrazioni;
        }


        private void BtnModifica_Click(object sender, EventArgs e)
        {
            BtnEvidenza.Text = "Evidenzia";
            Modifica();
        }

        /// <summary>
        /// Opens the measurement editor for the selected node by handing control back to Revit.
        /// Shared bold formula nodes and article nodes are refused. A global layer formula is
        /// resolved to a Revit Material and raises PE_Mis_Mat_Event. Any other node is first
        /// selected in Revit through EvidenzaInRevit with the flag false. Only when Revit's
        /// selection is then non-empty does the form close and raise PE_Mis_Fam_Event or
        /// PE_Mis_Ista_Event; otherwise it stays open with a message.
        /// </summary>
        private void Modifica()
        {
            if (Elenco.SelectedNode != null)
            {
                Codifica = Elenco.SelectedNode.Name.Trim();

                if (Codifica != "")     // VERIFICHE 04-06-2024
                {
                    // A bold formula node stands for several measurements, and a single editor
                    // cannot open on more than one.
                    if (Codifica.Contains("<Fr>1</Fr>") == true && Codifica.Contains("<IdCm>-1</IdCm>") == true)
                    {
                        if (Elenco.SelectedNode.NodeFont != null)
                        {
                            if (Elenco.SelectedNode.NodeFont.Bold == true)  // formule condivise 02-06-2024
                            {   
                                
                                MessageBox.Show(this, "Non è possibile modificare la selezione corrente, essa include più misurazioni!", Kernel_Lingua.cl.Str(100),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                        }
                    }
                }


                if (Codifica.Contains("<Ep>1</Ep>") == true)     // 26-07-2024
                {

                    MessageBox.Show(this, "Non è possibile selezionare nel modello la voce di Ep evidenziata." +
                                "\n\n" + "Si rende necessaria la selezione, direttamente nella struttura dell'elenco, della entità da modificare!", Kernel_Lingua.cl.Str(100),
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;

                }


                // '<IdFr>'.Length is 6, the same offset written as a literal in the other
                // handlers.
                String IdFormula = Codifica.Substring(Codifica.IndexOf("<IdFr>") + "<IdFr>".Length);
                IdFormula = IdFormula.Substring(0, IdFormula.IndexOf("</IdFr>"));
                this.TopMost = false;

                if (IdFormula != "")
                {
                    // 24 - 07 - 2024 
                    // 08-01-2025
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFormula)].NomeFrm != null)
                    {

                        String Nome = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[Convert.ToInt32(IdFormula)].NomeFrm.Trim();
                        String IdMateriale = "";

                        if (Nome != "")
                        {
                            // Only layer formulas that are also '(Global)' take the material path.
                            // Pulisci_Formula returns the material reference without substituting
                            // parameters.
                            if (Nome.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && Nome.ToLower().Contains(Kernel_Lingua.cl.Prefisso_Ep_Strati) == true && Nome.Contains("(Global)") == true)
                            {
                                IdMateriale = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(Nome);    // scompone la formula senza sostituire i parametri!
                            }
                        }

                        if (IdMateriale != "")      // 24 - 07 - 2024
                        {
                            // The form is closed and disposed before the Revit work. From here on
                            // the method uses only static data and Revit objects, never this
                            // form's controls.
                            this.Close();    // 14-08-2022;    // 29-10-2022
                            this.Dispose();  // 29-10-2022


                            // Collects every Material in the active document and keeps the first
                            // whose ElementId text equals IdMateriale. If none matches, the
                            // category and name stay empty, but the id is still stored below.
                            Autodesk.Revit.DB.FilteredElementCollector FilterMateriali = new Autodesk.Revit.DB.FilteredElementCollector(KernelDichiarazioni.RRD.Revit.Doc).OfClass(typeof(Autodesk.Revit.DB.Material));    // 27-07-2022

                            String MaterialCategory = "";
                            String Name = "";

                            foreach (Autodesk.Revit.DB.Material Mat in FilterMateriali)       // 27-07-2022
                            {
                                if (Mat.Id.ToString() == IdMateriale)
                                {
                                    MaterialCategory = Mat.MaterialCategory.Trim();
                                    Name = Mat.Name.Trim();
                                    break;
                                }
                            }



                            // These globals and Caricamento_Materiali_Da_Project_Editor are all
                            // set before Raise, so they are in place whenever the event's handler
                            // runs.
                            KernelDichiarazioni.Dichiarazioni_Globali.Ultimo_Materiale_Tipo_Selezionato = MaterialCategory; // 12.072022
                            KernelDichiarazioni.Dichiarazioni_Globali.Ultimo_Materiale_Nome_Selezionato = Name;
                            KernelDichiarazioni.Dichiarazioni_Globali.Id_Ultimo_Materiale_Tipo_Selezionato = IdMateriale;    // 18-07-2022;

                            KernelDichiarazioni.Dichiarazioni_Globali.Caricamento_Materiali_Da_Project_Editor = true;    // 23-07-2024

                            // Re-enables Revit's main window before raising the event, as
                            // FormClosed also does.
                            EnableWindow(BIM.IO_BIM.Hwnd_Revit, true);

                            Command.PE_Mis_Mat_Event.Raise();    // 26 - 07 - 2024

                            return;
                        }

                    }

                    // 26 - 07 - 2024
                    String Id_Cmpt = Codifica.Substring(Codifica.IndexOf("<IdCm>") + "<IdCm>".Length);
                    // The IdCm text is either a TblCmpt index or -1.
                    Id_Cmpt = Id_Cmpt.Substring(0, Id_Cmpt.IndexOf("</IdCm>"));     // 23-08-2024 per quando usato il #

                    // With a row index, EvidenzaInRevit can select that one measurement; with an
                    // empty string it works from the formula id. The flag false asks it to select
                    // rather than only signal.
                    if (Id_Cmpt != "-1")
                    {

                        KernelDichiarazioni.Dichiarazioni_Globali.EvidenzaInRevit(
                                null,
                                null,
                                toolTip1,
                                IdFormula,      // Passata CASE SENSITIVE
                                "",
                                "",
                                null,           // non serve     
                                false,
                                Id_Cmpt);       // è case sensitive e messa a null non serve 
                    }
                    else
                    { 
                        KernelDichiarazioni.Dichiarazioni_Globali.EvidenzaInRevit(
                                null,
                                null,
                                toolTip1,
                                IdFormula,      // Passata CASE SENSITIVE
                                "",
                                "",
                                null,           // non serve     
                                false,
                                "" );           // è case sensitive e messa a null non serve 
                    }





                    // Success is judged only by whether Revit's selection is non-empty after the
                    // call.
                    if (KernelDichiarazioni.RRD.Revit.UIDoc.Selection.GetElementIds().Count == 0)
                    {
                        MessageBox.Show(this, "Non è stato possibile selezionare nel modello grafico l'entità a cui fa riferimento la configurazione selezionata nell'elenco!", Kernel_Lingua.cl.Str(100),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    { 
                        // From this point the form is gone, so only static tables and Revit calls
                        // follow.
                        this.Close();    // 14-08-2022;    // 29-10-2022
                        this.Dispose();  // 29-10-2022

                        System.Windows.Forms.Application.DoEvents();

                        Boolean Famiglia = false;
                        long J = 0;

                        // Finds the first TblCmpt row of this formula (IdFrm.ToString() compared
                        // with the IdFormula text) that has a non-empty IdEnt. A non-numeric IdEnt
                        // makes it a family; a numeric one, an instance. No match leaves Famiglia
                        // false, so the instance event is raised.
                        while (J <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt)
                        {

                            // ATTENZIONE A QUESTO CONFRONTO, SPESSO FALLISCE 15-10-2024
                            if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt != null &&
                                KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt != "" &&
                                KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdFrm.ToString() == IdFormula)
                            {
                                if (rrd.IsNumeric(KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt.Trim()) == true)
                                {
                                    break;
                                }
                                else
                                {
                                    Famiglia = true;
                                    break;
                                }

                            }

                            J++;
                        }

                        System.Windows.Forms.Application.DoEvents();

                        EnableWindow(BIM.IO_BIM.Hwnd_Revit, true);

                        // The entity kind chooses which Command event opens the measurement form
                        // in Revit.
                        if (Famiglia == true)
                        {
                            Command.PE_Mis_Fam_Event.Raise();
                        }
                        else
                        {
                            Command.PE_Mis_Ista_Event.Raise();
                        }

                        return;
                    }
                }

                // Reached when nothing was opened (empty IdFr, or an empty Revit selection); keeps
                // the list on the same node.
                SelezionaElemento();
            }
        }            
             

        /// <summary>
        /// Deletes through Form_Editor in 'Cancella' mode after two checks. A node whose code
        /// contains any -1 id must be a leaf, and a bold shared-formula node is refused. After OK,
        /// the tree and filter boxes are rebuilt and the selection moves next to the removed row.
        /// </summary>
        private void BtnRimuovi_Click(object sender, EventArgs e)
        {
            BtnEvidenza.Text = "Evidenzia";

            if (Elenco.SelectedNode != null)
            {

                Codifica = Elenco.SelectedNode.Name.Trim();

                if (Codifica != "")     // VERIFICHE 04-06-2024
                {
                    // Articles and formulas have -1 in at least one id; they may be deleted only
                    // from the rightmost level, where no child rows remain.
                    if (Codifica.Contains("<IdEp>-1</IdEp>") == true || Codifica.Contains("<IdFr>-1</IdFr>") == true || Codifica.Contains("<IdCm>-1</IdCm>") == true)
                    {
                        if (Elenco.SelectedNode.Nodes.Count > 0)
                        {
                            MessageBox.Show(this, "L'elemento selezionato non è l'ultimo elmento della struttura!" +
                                "\n\n" + "Per cancellare Formule, Tariffe e loro Riferimenti alle entità grafiche si rende necessario selezionare l'ultimo elemento più a destra della struttura.", Kernel_Lingua.cl.Str(100),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            return;
                        }
                    }

                    if (Codifica.Contains("<Fr>1</Fr>") == true && Codifica.Contains("<IdCm>-1</IdCm>") == true)
                    {
                        if (Elenco.SelectedNode.NodeFont != null)
                        {
                            if (Elenco.SelectedNode.NodeFont.Bold == true)  // formule condivise 02-06-2024
                            {

                                MessageBox.Show(this, "Non è possibile cancellare Formule condivise in più entità grafiche, si rende necessario selezionare l'entità grafica elencata nel primo livello dell'elenco", Kernel_Lingua.cl.Str(100),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                return;
                            }

                        }
                    }


                    // Modal dialog. Only DialogResult.OK counts as a change and triggers the
                    // rebuild.
                    Form_Editor F = new Form_Editor(Codifica, "Cancella");
                    this.TopMost = false;
                    if (F.ShowDialog() == DialogResult.OK)
                    {

                        Elabora();      // passo!!  01-08-2024
                        // A deletion may remove the last row of a category, so the filter boxes
                        // are rescanned.
                        UpgControlli();

                        // Steps the grandchild index back by one. Index 2 becomes 1, so
                        // SelezionaElemento targets the row above. Index 0 becomes -1 and selects
                        // the child above it, or the root when that root has only one child. -1
                        // becomes -2 and selects the root, when both the tree and that root still
                        // have more than one entry. Out-of-range indexes are swallowed by the
                        // catch.
                        TerzaRigaNodoCorrente = TerzaRigaNodoCorrente - 1;  //NUOVA 28-06-2024
                        try
                        {
                            if (TerzaRigaNodoCorrente == -2 && Elenco.Nodes.Count > 1 && Elenco.Nodes[PrimaRigaNodoCorrente].Nodes.Count > 1)
                            {
                                Elenco.SelectedNode = Elenco.Nodes[PrimaRigaNodoCorrente];    // 04-06-2023
                                Elenco.SelectedNode.EnsureVisible();
                                Elenco.SelectedNode.ExpandAll();
                                Elenco.Select();
                            }

                            if (TerzaRigaNodoCorrente == -1 && Elenco.Nodes.Count > 1)
                            {
                                if (Elenco.Nodes[PrimaRigaNodoCorrente].Nodes.Count > 1)
                                {
                                    Elenco.SelectedNode = Elenco.Nodes[PrimaRigaNodoCorrente].Nodes[SecondaRigaNodoCorrente];    // 04-06-2023
                                    Elenco.SelectedNode.EnsureVisible();
                                    Elenco.SelectedNode.ExpandAll();
                                    Elenco.Select();
                                }
                                else 
                                { 
                                    Elenco.SelectedNode = Elenco.Nodes[PrimaRigaNodoCorrente];    // 04-06-2023
                                    Elenco.SelectedNode.EnsureVisible();
                                    Elenco.SelectedNode.ExpandAll();
                                    Elenco.Select();
                                }
                            }


                        } catch { }
                    }

                    this.TopMost = true;

                    SelezionaElemento();    // 14-07-2024
                }
            }
        }

        /// <summary>
        /// Changes the selected entry through Form_Editor in 'Modifica' mode. A bold shared-formula
        /// node instead gets the MenuStrip popup, anchored at 6,6 inside the button, listing every
        /// entity that uses that formula name. MenuStrip_Click handles the choice using the
        /// Codifica set here.
        /// </summary>
        private void BtnRinomina_Click(object sender, EventArgs e)
        {
            BtnEvidenza.Text = "Evidenzia";

            if (Elenco.SelectedNode != null)
            {
                Codifica = Elenco.SelectedNode.Name.Trim();

                if (Codifica != "")     // VERIFICHE 04-06-2024
                {

                    if (Codifica.Contains("<Fr>1</Fr>") == true && Codifica.Contains("<IdCm>-1</IdCm>") == true)
                    {
                        if (Elenco.SelectedNode.NodeFont != null)
                        {
                            if (Elenco.SelectedNode.NodeFont.Bold == true)  // formule condivise 02-06-2024
                            {
                                Point Pnt = new Point();
                                Pnt.X = 6;
                                Pnt.Y = 6;

                                // Menu_Popup fills the items and sets MenuStrip.Text to
                                // 'Modifica', which MenuStrip_Click later hands to Form_Editor as
                                // the action.
                                Menu_Popup(Codifica, "Modifica");
                                MenuStrip.Show(BtnRinomina, Pnt);

                                return;
                            }

                        }
                    }


                    Form_Editor F = new Form_Editor(Codifica, "Modifica");
                    this.TopMost = false;
                    // Modal; only OK rebuilds the tree and rescans the filter boxes.
                    if (F.ShowDialog() == DialogResult.OK)
                    {

                        Elabora();      // passo!!   01-08-2024
                        UpgControlli();
                    }

                    this.TopMost = true;

                    SelezionaElemento();        // 14-07-2024
                }
            }
        }

        /// <summary>
        /// Fills MenuStrip for a shared formula in this order: a header line, '-', a whole-archive
        /// entry, '-', then one 'TipoEnt - IdEnt' entry per TblCmpt row whose formula has the same
        /// trimmed name. Each row entry carries its index in the tooltip. MenuStrip_Click relies on
        /// these positions and on the tooltip prefix. When parsing fails, a single lettered error
        /// line is added instead.
        /// </summary>
        private void Menu_Popup(String Codifica, String Azione)
        {
            // Text carries the action to MenuStrip_Click, which passes it to Form_Editor.
            MenuStrip.Text = Azione;

            // Cleared every time, because the item positions must always start from the header.
            MenuStrip.Items.Clear();

            if (Codifica != "")     // VERIFICHE 04-06-2024
            {
                if (Codifica.Contains("<IdFr>") == true)
                {
                    // The parameter Codifica shadows the static field, so these reassignments do
                    // not change the code MenuStrip_Click later reads.
                    Codifica = Codifica.Substring(Codifica.IndexOf("<IdFr>") + 6);
                    Codifica = Codifica.Substring(0, Codifica.IndexOf("</IdFr>"));
                    long IdFormula = Convert.ToInt32(Codifica);
                
                    // Zero and negative ids get error C; index 0 is never treated as a formula
                    // here.
                    if (IdFormula > 0)
                    {
                        // 08-01-2025
                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFormula].NomeFrm != null)
                        {
                            Codifica = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFormula].NomeFrm.Trim();

                            if (Codifica != "")
                            {

                                if (Azione == "Modifica")
                                {
                                    MenuStrip.Items.Add("La formula selezionata è condivisa tra più entità!" +
                                   "\n" + "Selezionare l'entità che si intende cambiare oppure scegliere 'Cambia l'intero archivio'");
                                    MenuStrip.Items.Add("-");
                                    MenuStrip.Items.Add("Cambia l'intero archivio (Tutte le entità in cui questa formula è condivisa");
                                   MenuStrip.Items.Add("-");
                                }
                                else
                                {
                                    MenuStrip.Items.Add("La formula selezionata è condivisa tra più entità!" +
                                    "\n" + "Selezionare l'entità che si intende cancellare oppure scegliere 'Cancella l'intero archivio'");
                                    MenuStrip.Items.Add("-");
                                    MenuStrip.Items.Add("Cancella l'intero archivio (Tutte le entità in cui questa formula è condivisa");
                                    MenuStrip.Items.Add("-");
                                }



                                // Matching is by formula name, not by id, so rows of different
                                // formulas with equal names are listed together. MaxCmpt is
                                // inclusive.
                                for (long N = 0; N <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt; N++)
                                {
                                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[N].IdFrm > 0)    // 24-06-2024
                                    {
                                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[N].IdFrm].NomeFrm != null)
                                        {
                                            if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[N].IdFrm].NomeFrm.Trim() == Codifica)
                                            {
                                                MenuStrip.Items.Add(KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[N].TipoEnt + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[N].IdEnt);
                                                // MenuStrip_Click strips the 'Id univoco nel
                                                // database: ' prefix from this text to recover N, so
                                                // the wording must stay identical in both places.
                                                MenuStrip.Items[MenuStrip.Items.Count - 1].ToolTipText = "Id univoco nel database: " + N.ToString();
                                            }
                                        }
                                    }
                                }
   
                            }
                            else
                            {
                                MenuStrip.Items.Add("Errore (A) nella lettura della formula da editare");
                            }
                        }
                        else
                        {
                            MenuStrip.Items.Add("Errore (B) nella lettura della formula da editare");
                        }
                    }
                    else
                    {
                        MenuStrip.Items.Add("Errore (C) nella lettura della formula da editare");
                    }
                }
                else
                {
                    MenuStrip.Items.Add("Errore (D) nella lettura della formula da editare");
                }
            }
            else
            {
                MenuStrip.Items.Add("Errore (E) nella lettura della formula da editare");
            }
        }

        /// <summary>
        /// Sets Cancel for a caller using ShowDialog, then closes and disposes; FormClosed does the
        /// flag and window cleanup.
        /// </summary>
        private void Btn_Essci_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel  ;  // 14-08-2022
            this.Close();
            this.Dispose();

        }

        /// <summary>
        /// Clears the flag set in Load and re-enables Revit's main window whenever the form closes.
        /// </summary>
        private void Form_Project_Editor_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dichiarazioni_Globali.Caricamento_Project_Editor = false;       // 10 - 01-2025
            EnableWindow(IO_BIM.Hwnd_Revit, true);
        }

        /// <summary>
        /// Hovering a node drops any tooltip left by an earlier selection.
        /// </summary>
        private void Elenco_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            BtnEvidenza.Text = "Evidenzia";
            toolTip1.RemoveAll();
        }


        /// <summary>
        /// Records the clicked node's path the same way Elenco_AfterSelect does. A right click
        /// reaches here without changing SelectedNode, so the remembered path can differ from the
        /// node the buttons act on.
        /// </summary>
        private void Elenco_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)     // NUOVA 28-06-2024
        {
            BtnEvidenza.Text = "Evidenzia";

            NodoCorrente = e.Node;
            PrimaRigaNodoCorrente = -1;
            SecondaRigaNodoCorrente = -1;
            TerzaRigaNodoCorrente = -1;

            // Level 0 needs only its own index; deeper levels also walk up through Parent to fill
            // the higher indexes.
            if (NodoCorrente.Level == 0)
            {
                PrimaRigaNodoCorrente = e.Node.Index;
            }
            else
            if (NodoCorrente.Level == 1)
            {
                SecondaRigaNodoCorrente = e.Node.Index;
                PrimaRigaNodoCorrente = e.Node.Parent.Index;
            }
            else
            if (NodoCorrente.Level == 2)
            {
                TerzaRigaNodoCorrente = e.Node.Index;
                SecondaRigaNodoCorrente = e.Node.Parent.Index;
                PrimaRigaNodoCorrente = e.Node.Parent.Parent.Index;
            }
        }

        /// <summary>
        /// Records the path of the newly selected node, then shows its configuration, decoded by
        /// Scomponi_Formula_Editor, as a tooltip near the mouse with a title for the node kind.
        /// Selections made by SelezionaElemento pass through here too.
        /// </summary>
        private void Elenco_AfterSelect(object sender, TreeViewEventArgs e)      // NUOVA 28-06-2024
        {
            BtnEvidenza.Text = "Evidenzia";

            NodoCorrente = e.Node;
            PrimaRigaNodoCorrente = -1;
            SecondaRigaNodoCorrente = -1;
            TerzaRigaNodoCorrente = -1;

            if (NodoCorrente.Level == 0)
            {
                PrimaRigaNodoCorrente = e.Node.Index;
            }
            else
            if (NodoCorrente.Level == 1)
            {
                SecondaRigaNodoCorrente = e.Node.Index;
                PrimaRigaNodoCorrente = e.Node.Parent.Index;    // 09-08-2023
            }
            else
            if (NodoCorrente.Level == 2)
            {
                TerzaRigaNodoCorrente = e.Node.Index;
                SecondaRigaNodoCorrente = e.Node.Parent.Index;    // 09-08-2023
                PrimaRigaNodoCorrente = e.Node.Parent.Parent.Index;    // 09-08-2023
            }


            TreeNode Tn = e.Node;

            if (Tn == null)   // ON 24 - 08-2022
            {
                return;
            }

            String Cod = Tn.Name.Trim();    // 24-08-2022

            if (Cod == "")   // ON 24-08-2022
            {
                return;
            }

            // An empty result means there is nothing to describe, and any open tooltip is removed
            // instead.
            String Testo = KernelDichiarazioni.Dichiarazioni_Globali.Scomponi_Formula_Editor(Cod);

            if (Testo != "")
            {
                Point Pnt = new Point();
                Pnt.X = Control.MousePosition.X;
                Pnt.Y = Control.MousePosition.Y;

                // MousePosition is in screen coordinates. Subtracting the form's Left and Top, and
                // moving 20 pixels down, turns it into a point relative to the form for
                // ToolTip.Show.
                Pnt.X = Pnt.X - this.Left;
                Pnt.Y = Pnt.Y - this.Top + 20;

                
                // A code built by AspettoRigo has exactly one of Ep, Fr and Cm set to 1, so one
                // title applies. Otherwise the previous title stays.
                if (Cod.Contains("<Ep>1</Ep>") == true)
                {
                    toolTip1.ToolTipTitle = "Configurazione dell'articolo selezionato";
                }

                if (Cod.Contains("<Fr>1</Fr>") == true)
                {
                    toolTip1.ToolTipTitle = "Configurazione della formula selezionata";
                }

                if (Cod.Contains("<Cm>1</Cm>") == true)
                {
                    toolTip1.ToolTipTitle = "Configurazione della famiglia/entità/materiale selezionata";
                }

                toolTip1.Show(Testo, this, Pnt);
            }
            else
            {
                toolTip1.RemoveAll();
            }
        }


        /// <summary>
        /// Moving the form hides the tooltip, which would otherwise stay where it was.
        /// </summary>
        private void Form_Project_Editor_Move(object sender, EventArgs e)
        {
            toolTip1.RemoveAll();
        }

        private void Form_Project_Editor_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip1.RemoveAll();
        }

        /// <summary>
        /// Double-click is a shortcut for BtnRinomina on leaf kinds only: entity nodes (Cm=1) in
        /// modes 01-06 and article nodes (Ep=1) in modes 07-09. The path is recomputed from
        /// SelectedNode, but the depth tested is NodoCorrente.Level, which AfterSelect or
        /// NodeMouseClick set for the same node.
        /// </summary>
        private void Elenco_DoubleClick(object sender, EventArgs e)
        {
        
            BtnEvidenza.Text = "Evidenzia";

            if (Elenco.SelectedNode != null)
            {
                TreeNode Tn = Elenco.SelectedNode;
                PrimaRigaNodoCorrente = -1;
                SecondaRigaNodoCorrente = -1;
                TerzaRigaNodoCorrente = -1;

                if (NodoCorrente.Level == 0)
                {
                    PrimaRigaNodoCorrente = Tn.Index;
                }
                else
                if (NodoCorrente.Level == 1)
                {
                    SecondaRigaNodoCorrente = Tn.Index;
                    PrimaRigaNodoCorrente = Tn.Parent.Index;    // 09-08-2023
                }
                else
                if (NodoCorrente.Level == 2)
                {
                    TerzaRigaNodoCorrente = Tn.Index;
                    SecondaRigaNodoCorrente = Tn.Parent.Index;    // 09-08-2023
                    PrimaRigaNodoCorrente = Tn.Parent.Parent.Index;    // 09-08-2023
                }


                // The static Codifica is set here, although BtnRinomina_Click sets it again from
                // the same node.
                Kernel.Form_Project_Editor.Codifica = Elenco.SelectedNode.Name;
                if ((Cmb_Scelta_Modalità.Text == Ord_01 || Cmb_Scelta_Modalità.Text == Ord_02 || Cmb_Scelta_Modalità.Text == Ord_03))
                {
                    if (Kernel.Form_Project_Editor.Codifica.Contains("<Ep>0</Ep><Fr>0</Fr><Cm>1</Cm>") == true)
                    {
                        BtnRinomina_Click(null, null);
                    }
                }
                else
                {
                    if ((Cmb_Scelta_Modalità.Text == Ord_04 || Cmb_Scelta_Modalità.Text == Ord_05 || Cmb_Scelta_Modalità.Text == Ord_06))
                    {
                        if (Kernel.Form_Project_Editor.Codifica.Contains("<Ep>0</Ep><Fr>0</Fr><Cm>1</Cm>") == true)
                        {
                            BtnRinomina_Click(null, null);
                        }
                    }
                    else
                    {
                        if (Cmb_Scelta_Modalità.Text == Ord_07 || Cmb_Scelta_Modalità.Text == Ord_08 || Cmb_Scelta_Modalità.Text == Ord_09)
                        {
                            if (Kernel.Form_Project_Editor.Codifica.Contains("<Ep>1</Ep><Fr>0</Fr><Cm>0</Cm>") == true)
                            {
                                BtnRinomina_Click(null, null);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Finds the clicked MenuStrip entry by its Selected flag. Position 0, the header, shows a
        /// warning. Position 2 opens Form_Editor for the whole archive by turning IdCm -1 into -2.
        /// An entity entry rewrites Codifica to that TblCmpt row and opens Form_Editor for it
        /// alone. Both editors open non-modal and topmost, and no rebuild follows here.
        /// </summary>
        private void MenuStrip_Click(object sender, EventArgs e)
        {
            ContextMenuStrip CMS = sender as ContextMenuStrip;

            int I = 0;
            int Posizione_Selezionata = -1;
            String ToolTipText = "";   // 26-07-2024

            // Entries 1 and 3 are the '-' lines; an entity entry is recognised only by its tooltip
            // text.
            for (; I < CMS.Items.Count; I++)
            {
                if (CMS.Items[I].Selected == true)
                {
                    Posizione_Selezionata = I;
                    ToolTipText = CMS.Items[I].ToolTipText; // 26-07-2024
                    break;
                }
            }

            if (Posizione_Selezionata == 0)
            {
                // Selezione non valida
                MessageBox.Show(this, "Selezione non valida!" +
                                    "\n\n" + "Selezionare nell'elenco l'entità associata alla formula che si intende cambiare.",
                                    Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
            }
            else if (Posizione_Selezionata == 2)
            {
                // configurazione intera
                Codifica = Codifica.Replace("<IdCm>-1</IdCm>", "<IdCm>-2</IdCm>");
                // CMS.Text carries the action set by Menu_Popup, and Form_Editor receives it as
                // its mode.
                Form_Editor F = new Form_Editor(Codifica, CMS.Text);
                this.TopMost = false;
                F.Show();       // 10-07-2024
                F.TopMost = true;
            }
            else if (!String.IsNullOrEmpty(ToolTipText))
            {
                // configurazione per singola entità
                ToolTipText = ToolTipText.Replace("Id univoco nel database: ", "").Trim();
                // Rebuilds the code around the chosen row. It keeps everything up to and including
                // '<IdFr>' and everything from '</IdCm>' on, and inserts that row's IdFrm and
                // index. Example: '<IdEp>3</IdEp><IdFr>7</IdFr><IdCm>-1</IdCm>…' with tooltip 12
                // and TblCmpt[12].IdFrm 9 becomes '<IdEp>3</IdEp><IdFr>9</IdFr><IdCm>12</IdCm>…'.
                String Dx_M = Codifica.Substring(0, Codifica.IndexOf("<IdFr>") + 6);      // prima di <IdFr> compreso
                String Scrt = Codifica.Substring(Codifica.IndexOf("</IdCm>"));            // dopo </IdCm>

                Codifica = Dx_M + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[Convert.ToInt32(ToolTipText)].IdFrm.ToString() + "</IdFr>" + "<IdCm>" + ToolTipText + Scrt;

                Form_Editor F = new Form_Editor(Codifica, CMS.Text);
                this.TopMost = false;
                F.Show();       // 10-07-2024
                F.TopMost = true;
            }

            // Returns focus to the remembered node while the editor stays open beside the form.
            SelezionaElemento();    // 14-07-2024
        }


        // 10-07-2024 per click su Cerca v
        private int AI_ScorriNodo(TreeNode nodo, int Trovato)      // copiata da AI e modificata minimo
        {
            // Depth-first walk. A node whose text contains the trimmed search text
            // (case-insensitive through ToLower) is expanded, scrolled into view and tinted. The
            // running count is passed down and returned. Example: 'muro' against 'Articolo: Muro
            // 01' and its child 'Formula: MURO*h' returns 2 more than it received.
            if (nodo.Text.ToLower().Contains(Txt_TestoDaCercare.Text.Trim().ToLower()) == true)
            {
                nodo.Expand();
                nodo.EnsureVisible();   // serve
                nodo.BackColor = Colore_Evidenziazione;
                Trovato++;
            }


            // Children are searched whether or not their parent matched, so a match deep in a
            // collapsed branch is still found and made visible.
            foreach (TreeNode child in nodo.Nodes)
            {
                Trovato = AI_ScorriNodo(child, Trovato);
            }

            return Trovato;
        }
        // 10-07-2024 per click su Cerca ^

        private void Btn_TestoDaCercare_Click(object sender, EventArgs e)      // NUOVA 10-07-2024
        {
            // The button also resets the search. After a hit its caption reads 'Trovati N', and a
            // click then clears the text and rebuilds the tree, dropping the highlights; Elabora
            // sets the caption back to 'Cerca'. Otherwise a blank text is refused, matches are
            // counted over all roots, and the caption shows the count or a message reports no
            // match.
            BtnEvidenza.Text = "Evidenzia";

            // The caption itself is the state: any text containing 'Trovati' means results are on
            // screen.
            if (Btn_TestoDaCercare.Text.Contains("Trovati") == true)    // 11-07-2024
            {
                Txt_TestoDaCercare.Text = "";
                
                Elabora();      // passo!!  11-08-2024

                Txt_TestoDaCercare.Select();
                this.ActiveControl = Txt_TestoDaCercare;
                Txt_TestoDaCercare.Focus();

                return;
            }

            if (Txt_TestoDaCercare.Text.Trim() == "")     // NUOVA 11-07-2024
            {

                MessageBox.Show(this, "Digitare un testo da cercare nel database", Kernel_Lingua.cl.Str(100),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }

            // Unlike most handlers here, an exception during the walk is reported to the user
            // rather than swallowed.
            try
            {

                int Trovato = 0;

                foreach (TreeNode nodo in Elenco.Nodes)
                {
                    Trovato = AI_ScorriNodo(nodo, Trovato);
                }

                if (Trovato == 0)
                {
                    Btn_TestoDaCercare.Text = "Cerca";      // 11 - 07-2024

                    MessageBox.Show(this, "Il testo '" + Txt_TestoDaCercare.Text + "' non è stato trovato!", Kernel_Lingua.cl.Str(100),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The count includes every matching node at any depth, so one article and its
                    // formula both count.
                    Btn_TestoDaCercare.Text = "Trovati " + Trovato.ToString();      // 11 - 07-2024
                }

            }
            catch (Exception EX)
            {
                MessageBox.Show(this, "Si è verificato un errore nella ricerca del testo configurato." +
                    "\n\n" + EX.Message, Kernel_Lingua.cl.Str(100),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Enter (char 13) runs the search when the box is not blank.
        /// </summary>
        private void Txt_TestoDaCercare_KeyPress(object sender, KeyPressEventArgs e)     // NUOVA 10-07-2024
        {
            BtnEvidenza.Text = "Evidenzia";

            if (Txt_TestoDaCercare.Text.Trim() == "")     // NUOVA 11-07-2024
            {
                return;
            }

            if (e.KeyChar == (char)13)
            {
                Btn_TestoDaCercare_Click(null, null);
            }

        }

        /// <summary>
        /// Acts only while a search result is showing, that is, while the caption is not 'Cerca'.
        /// Emptying the box then rebuilds the tree to clear highlights and keeps the focus in the
        /// box. The rebuild resets the caption to 'Cerca', so later edits do nothing until the next
        /// search.
        /// </summary>
        private void Txt_TestoDaCercare_TextChanged(object sender, EventArgs e)   // NUOVA 11 - 07-2024
        {
            BtnEvidenza.Text = "Evidenzia";

            if (Btn_TestoDaCercare.Text == "Cerca")    // 11 - 07-2024
            {
                return;
            }
            
            if (Txt_TestoDaCercare.Text.Trim() == "")     // NUOVA 11-07-2024
            {
                Elabora();      // passo!!   11-08-2024
                Txt_TestoDaCercare.Select();
                this.ActiveControl = Txt_TestoDaCercare;
                Txt_TestoDaCercare.Focus();
            }
        }

        /// <summary>
        /// Reloads the tables with LeggiDatabase_Revit("E") and rebuilds the whole tree for the
        /// selected mode, applying the filter boxes and colouring through AspettoRigo. If the
        /// reload fails it returns before touching the tree. Nodes are built between BeginUpdate
        /// and EndUpdate, so any new early return after BeginUpdate must call EndUpdate, as the
        /// '---' branch does. It ends by expanding or collapsing according to BtnRestringiTutto and
        /// reselecting the remembered node.
        /// </summary>
        private void Elabora()        // spostata bene TEST 01-08-2024
        {
            BtnEvidenza.Text = "Evidenzia";

            // Every rebuild drops search highlights, so the search button goes back to 'Cerca'.
            Btn_TestoDaCercare.Text = "Cerca";    // 11 - 07-2024

            if (KernelDichiarazioni.RRD_Revit.LeggiDatabase_Revit("E") == false)
            {
                return;
            }

            // The look is reapplied before any node is created, because AspettoRigo reads the same
            // BtnColore caption.
            GestioneColore();

            bool Detrazione = false;
            bool Mep = false;
            bool Famiglia = false;
            bool Condizioni = false;
            bool Materiale = false;
            bool Globale = false;

            Elenco.PathSeparator = Separatore;    // routine mia per scomporre nelle special folder
            // BeginUpdate suppresses repainting while thousands of nodes may be added; the tree
            // repaints once at EndUpdate.
            Elenco.BeginUpdate();     // per refrash più efficiente
            Elenco.Nodes.Clear();

            // A divider picked in the combo shows a two-line hint and disables the buttons that
            // need a real node.
            if (Cmb_Scelta_Modalità.Text == "---")
            {
                Elenco.Nodes.Add("");
                Elenco.Nodes.Add(" Selezionare un filtro ed un criterio di ordinamento tra quelli disponibili");
                Elenco.Name = "-";
                Elenco.EndUpdate();

                BtnRinomina.Enabled = false;
                BtnModifica.Enabled = false;
                BtnEvidenza.Enabled = false;
                BtnRestringiTutto.Enabled = false;

                return;
            }

            BtnRinomina.Enabled = true;
            BtnModifica.Enabled = true;
            BtnEvidenza.Enabled = true;
            BtnRestringiTutto.Enabled = true;

            // Deletion is offered only in the article-first modes 01-03.
            if (Cmb_Scelta_Modalità.Text == Ord_01 ||
                        Cmb_Scelta_Modalità.Text == Ord_02 ||
                        Cmb_Scelta_Modalità.Text == Ord_03)
            {

                if (Cmb_Scelta_Modalità.Text == "---")   // pulisce - 07-06-2023
                {
                    BtnRimuovi.Enabled = false;
                }
                else
                {
                    BtnRimuovi.Enabled = true;
                }
            }
            else
            {
                BtnRimuovi.Enabled = false;
            }



            // The sorter is chosen from the label suffix. NodeSorterDefault reports every pair as
            // equal, so no text ordering is requested.
            if (Cmb_Scelta_Modalità.Text.Contains("(A-Z 1-9)") == true)
            {
                Elenco.TreeViewNodeSorter = new NodeSorterAZ();
            }
            else if (Cmb_Scelta_Modalità.Text.Contains("(Z-A 9-1)") == true)
            {
                Elenco.TreeViewNodeSorter = new NodeSorterZA();
            }
            else
            {
                Elenco.TreeViewNodeSorter = new NodeSorterDefault();   // questa è solo per evitare un errore di codice  01-08-2024
            }


            long I = 0;
            long J = 0;
            long P = 0;

            // 'Tariffa: ' is overwritten at once, so roots read 'Articolo: '. The material lookup
            // later strips Formula_Xx with Replace before parsing the name.
            String Famiglia_Xx = "Tariffa: ";
            Famiglia_Xx = "Articolo: ";         // DEFINIZIONE NUOVA 10-07-2023
            String Formula_Xx = "Formula: ";
            String Entità_Xx_F = "Famiglia: ";
            String Entità_Xx_I = "Istanza: ";

            String Ultima_Famiglia = "";
            String Ultima_Formula = "";
            String Ultima_Entita = "";
            String Cur_Entit = "";

            TreeNode Nd = null;
            TreeNode Nd_Formula = null;
            TreeNode Nd_Famiglia = null;

            // Article-first nesting. Each EP row with a non-negative id and a non-blank Tariffa
            // gets a root 'Articolo: Tariffa - DesSintetica'. Under it goes each formula whose
            // IdEP matches, and under each formula each TblCmpt row whose IdFrm equals that
            // formula's IdFrm. P restarts for every article and J for every formula, so the work
            // grows as articles × formulas × measurement rows.
            if (Cmb_Scelta_Modalità.Text == Ord_01 ||
                        Cmb_Scelta_Modalità.Text == Ord_02 ||
                        Cmb_Scelta_Modalità.Text == Ord_03)
            {

                while (I <= KernelDichiarazioni.Dichiarazioni_Globali.MaxEP)
                {
                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].IdEP > -1 && KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].Tariffa != null && KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].Tariffa.Trim() != "")
                    {

                        // LETTURA DELL'EP
                        P = 0; J = 0;
                        Detrazione = false;
                        Mep = false;
                        Famiglia = false;
                        Condizioni = false;
                        Materiale = false;
                        Globale = false;

                        // A root is added only when its text differs from the previous root, so
                        // two consecutive EP rows with the same Tariffa and description share one
                        // root.
                        if (Ultima_Famiglia != Famiglia_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].Tariffa.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].DesSintetica.Trim())
                        {
                            Ultima_Famiglia = Famiglia_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].Tariffa.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].DesSintetica.Trim();

                            Nd = Elenco.Nodes.Add(Ultima_Famiglia);

                            AspettoRigo(Nd, "", false, false, false, false, false, I, P, J, "Tr_Ep 01");       // NUOVO 28-06-2024
                            
                        }

                        // Reset per article, so the first formula of each article always gets its
                        // own node.
                        Ultima_Formula = "";
                        Ultima_Entita = "";

                        // LETTURA DELLA FORMULA  
                        while (P <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm)
                        {

                            // Only formula rows with a non-empty name, a non-negative id and this
                            // article's IdEP are nested here.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].NomeFrm != null && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].NomeFrm != "" &&
                                KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].IdFrm > -1 && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].IdEP == KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].IdEP)
                            {

                                // Becomes true when an unchecked filter matches this formula's
                                // category; it then suppresses the formula node and its entity
                                // rows.
                                bool Non_Eseguire_Voce_Corrente = false;    // a false quasi sempre, a true in alcuni casi con i bottoni di scelta 30-07-2024
                                J = 0;

                                if (Ultima_Entita != Formula_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].NomeFrm.Trim() + " (" + KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].IdFrm.ToString() + ")")
                                {
                                    Ultima_Formula = Formula_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].NomeFrm.Trim();
                                    Ultima_Entita = Formula_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].NomeFrm.Trim() + "(" + KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].IdFrm.ToString() + ")";     // FIX 30-08-2022

                                    Condizioni = false;
                                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].Condizioni.Trim() != "")
                                    {
                                        Condizioni = true;

                                        if (ChkIstruzioniCondizionali.Checked == false)
                                        {
                                            Non_Eseguire_Voce_Corrente = true;
                                        }
                                    }

                                    Materiale = false;
                                    Globale = false;


                                    // Layer formula test as in UpgControlli. A '(Global)' formula
                                    // clears the hide flag, so the conditions and Materiali
                                    // filters set above do not hide it, and only ChkGlobali
                                    // decides. Materiale is cleared so the global colour is used.
                                    if (Ultima_Formula.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && Ultima_Formula.ToLower().Contains(Kernel_Lingua.cl.Prefisso_Ep_Strati) == true)
                                    {

                                        Materiale = true;       // 19-07-2022

                                        if (ChkMateriali.Checked == false)
                                        {
                                            Non_Eseguire_Voce_Corrente = true;
                                        }

                                        if (Ultima_Formula.Contains("(Global)") == true)
                                        {
                                            Globale = true;
                                            Non_Eseguire_Voce_Corrente = false;
                                            Materiale = false;      // è un Globale, in quanto non ha senso evidenziare anche come materiale 19-07-2022!!

                                            if (ChkGlobali.Checked == false)
                                            {
                                                Non_Eseguire_Voce_Corrente = true;
                                            }
                                        }

                                        // 29-07-2022
                                        if (Non_Eseguire_Voce_Corrente == false)
                                        {
                                            // For a visible layer formula, the material reference
                                            // is extracted without substituting parameters. A
                                            // non-negative numeric id is looked up in Revit and
                                            // its name appended; a non-numeric result is appended
                                            // as it is. The suffix becomes part of the displayed
                                            // text and of what the search matches.
                                            String Test = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(Ultima_Formula.Replace(Formula_Xx, ""));    // scompone la formula senza sostituire i parametri!

                                            if (Test != "")
                                            {
                                                if (rrd.IsNumeric(Test) == true)
                                                {
                                                    if (Convert.ToInt32(Test) > -1)
                                                    {
                                                        String Nome = KernelMisurazioni.Form_Misurazioni_Dcl.LeggiMaterialeDaRevit(Test);
                                                        if (Nome != "")
                                                        {
                                                            Ultima_Formula = Ultima_Formula + " (materiale Revit: " + Nome + ")";
                                                        }
                                                    }
                                                }
                                                else
                                                { 
                                                    Ultima_Formula = Ultima_Formula + " (materiale Revit: " + Test + ")";
                                                }
                                            
                                            }
                                        }


                                    }

                                    String USelect = "";
                                    Mep = false;

                                    // Text from '$$I_MEP$' on is cut from the displayed name, and
                                    // ChkMep then decides visibility.
                                    if (Ultima_Formula.IndexOf("$$I_MEP$") > -1)
                                    {
                                        Mep = true; 
                                        USelect = Ultima_Formula.Substring(0, Ultima_Formula.IndexOf("$$I_MEP$"));    // scompone la formula scartando dopo $$I_MEP$

                                        if (ChkMep.Checked== false)
                                        {
                                            Non_Eseguire_Voce_Corrente = true;
                                        }
                                    }
                                    else
                                    {
                                        USelect = Ultima_Formula;
                                    }

                                    if (Non_Eseguire_Voce_Corrente == false)
                                    {
                                        // The formula node gets only its material or global
                                        // colour; condition, MEP and deduction colours go on its
                                        // entity rows.
                                        Nd_Formula = Nd.Nodes.Add(USelect);
                                        AspettoRigo(Nd_Formula, "", false, false, false, Materiale, Globale, I, P, J, "Tr_Fr 01");       // NUOVO 28-06-2024
                                    }

                                }

                                // The deduction check runs after the formula node has been added.
                                // An unchecked Detrazioni therefore hides the entity rows of such
                                // a formula but leaves the formula node in place.
                                Detrazione = false;
                                if (KernelDichiarazioni.Dichiarazioni_Globali.VerificaDetrazione(Ultima_Formula) == true)
                                {
                                    Detrazione = true;
                                    if (ChkDetrazioni.Checked == false)
                                    {
                                        Non_Eseguire_Voce_Corrente = true;
                                    }
                                }


                                if (Non_Eseguire_Voce_Corrente == false)
                                {
                                    // Scans every measurement row (0 to MaxCmpt inclusive) for
                                    // this formula.
                                    Cur_Entit = "";
                                    // LETTURA DELLA ENTITA
                                    while (J <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt)
                                    {
                                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt != null &&
                                            KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt != "")
                                        {

                                            // Family or instance is decided for each row before
                                            // the formula match; only rows of this formula are
                                            // added, each gated by Famiglie or Istanze.
                                            Famiglia = false;
                                            if (rrd.IsNumeric(KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt.Trim()) == false)
                                            {
                                                Famiglia = true;
                                            }

                                            if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdFrm == KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].IdFrm)
                                            {

                                                if (Famiglia == true)
                                                {
                                                    if (ChkFamiglie.Checked == true)
                                                    {
                                                        Cur_Entit = Entità_Xx_F + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].TipoEnt.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt.Trim();

                                                        Nd_Famiglia = Nd_Formula.Nodes.Add(Cur_Entit);
                                                        // Entity rows carry all of the formula's flags, so
                                                        // they show the category colour that wins in
                                                        // AspettoRigo.
                                                        AspettoRigo(Nd_Famiglia, "F", Detrazione, Mep, Condizioni, Materiale, Globale, I, P, J, "Tr_Cm 01");       // NUOVO 28-06-2024
                                                    }
                                                }
                                                else
                                                {
                                                    if (ChkIstanze.Checked == true)
                                                    {
                                                        Cur_Entit = Entità_Xx_I + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].TipoEnt.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt.Trim();

                                                        Nd_Famiglia = Nd_Formula.Nodes.Add(Cur_Entit);
                                                        AspettoRigo(Nd_Famiglia, "I", Detrazione, Mep, Condizioni, Materiale, Globale, I, P, J, "Tr_Cm 02");
                                                    }
                                                }
                                            }
                                        }

                                        J++;
                                    }

                                    if (Nd_Formula != null)
                                    {
                                        // A formula with more than one entity row turns bold and
                                        // gets '(condivisa in N misurazioni)'; other handlers
                                        // recognise a shared formula by that bold font. An earlier
                                        // suffix is cut first, so a node visited again keeps only
                                        // one. Example: 3 rows give 'Formula: … (condivisa in 3
                                        // misurazioni)'.
                                        if (Nd_Formula.Nodes.Count > 1)     // 05-06-2023
                                        {
                                            Nd_Formula.NodeFont = new Font(this.Font, FontStyle.Bold);      // 03-06-2024

                                            if (Nd_Formula.Text.IndexOf("(condivisa") > -1)     // 06-11-2024
                                            {
                                                Nd_Formula.Text = Nd_Formula.Text.Substring(0, Nd_Formula.Text.IndexOf("(condivisa")).Trim();
                                            }

                                            Nd_Formula.Text = Nd_Formula.Text + " (condivisa in " + Nd_Formula.Nodes.Count.ToString() + " misurazioni)";          // 03-06-2024
                                        }
                                    }


                                }
                            }

                            P++;
                        }

                    }

                    I++; 

                    // Runs after every EP row, valid or not, against the last root created, hence
                    // the strip of an earlier suffix. A root with more than one formula turns bold
                    // with '(condivisa in N formule)', N being its current child count.
                    if (Nd != null)
                    {
                        if (Nd.Nodes.Count > 1)     // 05-06-2023
                        {
                            Nd.NodeFont = new Font(this.Font, FontStyle.Bold);      // 03-06-2024

                            if (Nd.Text.IndexOf("(condivisa") > -1)
                            {
                                Nd.Text = Nd.Text.Substring(0, Nd.Text.IndexOf("(condivisa")).Trim();
                            }

                            Nd.Text = Nd.Text + " (condivisa in " + Nd.Nodes.Count.ToString() + " formule)";                                        // 03-06-2024
                        }
                    }
                }
                

            }
            else if (Cmb_Scelta_Modalità.Text == Ord_04 ||
                        Cmb_Scelta_Modalità.Text == Ord_05 ||
                        Cmb_Scelta_Modalità.Text == Ord_06)
            {

                // Formula-first nesting. The preallocated array is replaced by the LINQ result:
                // formulas with a non-empty name, ordered by NomeFrm ascending (04), descending
                // (05) or left in table order (06).
                RecFormula[] ListaFormule = new RecFormula[KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm];

                if (Cmb_Scelta_Modalità.Text == Ord_04)
                {
                    ListaFormule = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm.Where(e => e.NomeFrm != null).
                                                                                          Where(e => e.NomeFrm != "").
                                                                                          OrderBy(x => x.NomeFrm).ToArray();
                }
                else if (Cmb_Scelta_Modalità.Text == Ord_05)
                {
                    ListaFormule = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm.Where(e => e.NomeFrm != null).
                                                                                          Where(e => e.NomeFrm != "").
                                                                                          OrderByDescending(x => x.NomeFrm).ToArray();
                }
                else if (Cmb_Scelta_Modalità.Text == Ord_06)
                {
                    ListaFormule = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm.Where(e => e.NomeFrm != null).
                                                                                          Where(e => e.NomeFrm != "").ToArray();
                }


                // INIZIO LETTURA DEL VETTORE FORMULE
                P = 0; J = 0;      // inizializzazione
                Ultima_Formula = "";
                String Utlima_EP = "";

                bool Non_Eseguire_Voce_Corrente = false;    // a false quasi sempre, a true in alcuni casi con i bottoni di scelta            30-07-2024
                // P now indexes ListaFormule, not TblFrm; table positions come from the IdFrm and
                // IdEP fields of each entry.
                while (P < ListaFormule.Length)
                {

                    if (ListaFormule[P].NomeFrm != null && ListaFormule[P].NomeFrm != "" &&
                            ListaFormule[P].IdFrm > -1)
                    {

                        // Consecutive list entries with the same trimmed name are handled once. In
                        // 04 and 05 the sort places equal names next to each other; in 06 only
                        // adjacent duplicates merge.
                        if (Ultima_Formula != Formula_Xx + ListaFormule[P].NomeFrm.Trim())
                        {
                            Utlima_EP = "";
                            Ultima_Formula = Formula_Xx + ListaFormule[P].NomeFrm.Trim();
                            Mep = false;
                            Materiale = false;
                            Globale = false;
                            Detrazione = false;

                            // The hide flag and every category flag are reset for each new formula
                            // name, before the same checks as mode 01-03 run on it.
                            Non_Eseguire_Voce_Corrente = false;

                            Condizioni = false;
                            if (ListaFormule[P].Condizioni.Trim() != "")
                            {
                                Condizioni = true;

                                if (ChkIstruzioniCondizionali.Checked == false)
                                {
                                    Non_Eseguire_Voce_Corrente = true;
                                }
                            }

                            Materiale = false;
                            Globale = false;
                            if (Ultima_Formula.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && Ultima_Formula.ToLower().Contains(Kernel_Lingua.cl.Prefisso_Ep_Strati) == true)
                            {
                                Materiale = true;

                                if (ChkMateriali.Checked == false)
                                {
                                    Non_Eseguire_Voce_Corrente = true;
                                }

                                if (Ultima_Formula.Contains("(Global)") == true)
                                {
                                    Globale = true;
                                    Non_Eseguire_Voce_Corrente = false;
                                    Materiale = false;      // è un Globale 19-07-2022!!

                                    if (ChkGlobali.Checked == false)
                                    {
                                        Non_Eseguire_Voce_Corrente = true;
                                    }


                                }


                                if (Non_Eseguire_Voce_Corrente == false)
                                {
                                    String Test = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(Ultima_Formula.Replace(Formula_Xx, ""));    // scompone la formula senza sostituire i parametri!

                                    if (Test != "")
                                    {
                                        if (rrd.IsNumeric(Test) == true)
                                        {
                                            if (Convert.ToInt32(Test) > -1)
                                            {
                                                String Nome = KernelMisurazioni.Form_Misurazioni_Dcl.LeggiMaterialeDaRevit(Test);
                                                if (Nome != "")
                                                {
                                                    Ultima_Formula = Ultima_Formula + " (materiale Revit: " + Nome + ")";
                                                }
                                            }
                                        }
                                        else
                                        { 
                                            Ultima_Formula = Ultima_Formula + " (materiale Revit: " + Test + ")";
                                        }


                                    }

                                }

                            }

                            Detrazione = false;
                            // Here the deduction check comes before the nodes are built, so it
                            // also decides whether the article and entity rows appear.
                            if (KernelDichiarazioni.Dichiarazioni_Globali.VerificaDetrazione(Ultima_Formula) == true)
                            {
                                Detrazione = true;
                                if (ChkDetrazioni.Checked == false)
                                {
                                    Non_Eseguire_Voce_Corrente = true;
                                }
                            }

                            String USelect = "";
                            Mep = false;

                            // Text from '$$I_MEP$' on is cut from the displayed name, as in mode
                            // 01-03.
                            if (Ultima_Formula.IndexOf("$$I_MEP$") > -1)
                            {
                                Mep = true;
                                USelect = Ultima_Formula.Substring(0, Ultima_Formula.IndexOf("$$I_MEP$"));    // scompone la formula scartando dopo $$I_MEP$  

                                if (ChkMep.Checked == false)
                                {
                                    Non_Eseguire_Voce_Corrente = true;
                                }
                            }
                            else
                            {
                                USelect = Ultima_Formula; ;
                            }


                            J = 0;
                            I = 0;

                            // A global formula becomes a root, with its article below, only when
                            // ChkGlobali is checked, and it never lists entity rows. Any other
                            // formula always gets a root. When a filter hides it, the root stays
                            // uncoloured ('Tr_Fr 03') with nothing beneath.
                            if (Globale == true)
                            {
                                Non_Eseguire_Voce_Corrente = true;
                                if (ChkGlobali.Checked == true)
                                {
                                    Nd_Formula = Elenco.Nodes.Add(USelect);
                                    // ListaFormule[P].IdFrm is passed where AspettoRigo expects a
                                    // TblFrm index, so the formula id is again taken as its table
                                    // position.
                                    AspettoRigo(Nd_Formula, "", false, false, false, false, Globale, I, ListaFormule[P].IdFrm, J, "Tr_Fr 01");       // NUOVO 28-06-2024

                                    I = ListaFormule[P].IdEP;
                                    if (I > -1)
                                    {
                                        Nd = Nd_Formula.Nodes.Add(Famiglia_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].Tariffa.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].DesSintetica.Trim());
                                        AspettoRigo(Nd, "", false, false, false, false, false, I, 0, 0, "Tr_Ep 01");
                                    }
                                }
                            }
                            else
                            {
                                Nd_Formula = Elenco.Nodes.Add(USelect);
                                if (Non_Eseguire_Voce_Corrente == false)
                                {
                                    AspettoRigo(Nd_Formula, "", false, false, false, Materiale, Globale, I, ListaFormule[P].IdFrm, J, "Tr_Fr 02");       // NUOVO 28-06-2024
                                }
                                else
                                {
                                    AspettoRigo(Nd_Formula, "", false, false, false, false, Globale, I, ListaFormule[P].IdFrm, J, "Tr_Fr 03");       // NUOVO 28-06-2024
                                }
                            }

                            // A visible formula with an article gets that article as its child.
                            // Under the article go all measurement rows whose formula has the same
                            // name, split into families and instances by the checkboxes.
                            if (Non_Eseguire_Voce_Corrente == false && ListaFormule[P].IdEP > -1)
                            {
                                I = ListaFormule[P].IdEP;

                                if (Utlima_EP != Famiglia_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].Tariffa.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].DesSintetica.Trim())
                                {
                                    Utlima_EP = Famiglia_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].Tariffa.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[I].DesSintetica.Trim();

                                    if (Non_Eseguire_Voce_Corrente == false)
                                    {
                                        Nd = Nd_Formula.Nodes.Add(Utlima_EP);
                                        AspettoRigo(Nd, "", false, false, false, false, false, I, 0, 0, "Tr_Ep 02");

                                        Cur_Entit = "";

                                        // The name is re-read from TblFrm untrimmed and compared
                                        // with trimmed names below.
                                        String Formula_Corrente = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[ListaFormule[P].IdFrm].NomeFrm;

                                        // The scan starts at row 1 and skips IdFrm values of 0 or
                                        // less, so row 0 and formula 0 never appear in this mode.
                                        J = 1;
                                        long IdFormula = 0;
       
                                        while (J <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt)
                                        {

                                            IdFormula = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdFrm;

                                            if (IdFormula > 0 && KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFormula].NomeFrm != null)
                                            {
                                                if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFormula].NomeFrm.Trim() == Formula_Corrente)
                                                {
                                                    Famiglia = false;
                                                    if (rrd.IsNumeric(KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt.Trim()) == false)
                                                    {
                                                        Famiglia = true;
                                                    }

                                                    if (Famiglia == true)
                                                    {
                                                        if (ChkFamiglie.Checked == true)
                                                        {

                                                            Cur_Entit = Entità_Xx_F + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].TipoEnt.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt.Trim();

                                                            Nd_Famiglia = Nd.Nodes.Add(Cur_Entit);
                                                            AspettoRigo(Nd_Famiglia, "F", Detrazione, Mep, Condizioni, Materiale, Globale,
                                                                I, KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFormula].IdFrm, J, "Tr_Cm 01");       // NUOVO 28-06-2024
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (ChkIstanze.Checked == true)
                                                        {

                                                            Cur_Entit = Entità_Xx_I + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].TipoEnt.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt.Trim();

                                                            Nd_Famiglia = Nd.Nodes.Add(Cur_Entit);
                                                            AspettoRigo(Nd_Famiglia, "I", Detrazione, Mep, Condizioni, Materiale, Globale,
                                                                I, KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[IdFormula].IdFrm, J, "Tr_Cm 02");       // NUOVO 28-06-2024
                                                        }


                                                    }
                                                }
                                            }

                                            J++;
                                        }

                                        // An article node with more than one measurement row turns
                                        // bold with '(condivisa in N misurazioni)'. Nd was just
                                        // created, so no earlier suffix can be present.
                                        if (Nd != null)
                                        {
                                            if (Nd.Nodes.Count > 1)     
                                            {
                                                Nd.NodeFont = new Font(this.Font, FontStyle.Bold);       
                                                Nd.Text = Nd.Text + " (condivisa in " + Nd.Nodes.Count.ToString() + " misurazioni)";  
                                            }
                                        }


                                    }

                                }
                            }
  
                        }
                    }



                    P++;
                }

            }
            else if (Cmb_Scelta_Modalità.Text == Ord_07 ||
                        Cmb_Scelta_Modalità.Text == Ord_08 ||
                        Cmb_Scelta_Modalità.Text == Ord_09)
            {

                // Entity-first nesting. It lists measurement rows with a positive IdFrm and a
                // non-empty IdEnt and TipoEnt, ordered by IdEnt text (07), reversed (08) or in
                // table order (09). IdEnt is compared as text, so '10' sorts before '9'.
                RecCmpt[] ListaEntità = new RecCmpt[KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt];

                if (Cmb_Scelta_Modalità.Text == Ord_07)
                {
                    ListaEntità = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt.Where(e => e.IdFrm > 0).
                                                                                    Where(e => e.IdEnt != null).
                                                                                    Where(e => e.TipoEnt != null).
                                                                                    Where(e => e.IdEnt != "").
                                                                                    Where(e => e.TipoEnt != "").OrderBy(x => x.IdEnt).ToArray();
                }
                else if (Cmb_Scelta_Modalità.Text == Ord_08)
                {
                    ListaEntità = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt.Where(e => e.IdFrm > 0).
                                                                                    Where(e => e.IdEnt != null).
                                                                                    Where(e => e.TipoEnt != null).
                                                                                    Where(e => e.IdEnt != "").
                                                                                    Where(e => e.TipoEnt != "").OrderByDescending(x => x.IdEnt).ToArray();
                }
                else if (Cmb_Scelta_Modalità.Text == Ord_09)
                {
                    ListaEntità = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt.Where(e => e.IdFrm > 0).
                                                                                    Where(e => e.IdEnt != null).
                                                                                    Where(e => e.TipoEnt != null).
                                                                                    Where(e => e.IdEnt != "").
                                                                                    Where(e => e.TipoEnt != "").ToArray();  // ordinamento 'cronologico'

                }


                // INIZIO LETTURA DEL VETTORE ENTITA 10-07-2023
                Detrazione = false;
                Mep = false;
                Famiglia = false;
                Condizioni = false;
                Materiale = false;
                Globale = false;

                J = 0;
                P = 0; I = 0;      // inizializzazione
                Ultima_Formula = "";
                Ultima_Famiglia = ""; // NUOVA 10-07-2023

                String Tipo_Entità = "";       // NUOVA 10-07-2023
                String IdEntit = "";           // NUOVA 10-07-2023

                bool Non_Eseguire_Voce_Corrente = false;    // a false quasi sempre, a true in alcuni casi con i bottoni di scelta            30-07-2024

                for (long Q = 0; Q < ListaEntità.Length; Q++)
                {
                    // P is the formula's table index taken from the row; values outside 1..MaxFrm
                    // skip the entry.
                    P = ListaEntità[Q].IdFrm;

                    if (P > 00 && P <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm)
                    {

                        J = 0;
                        // Finds the TblCmpt index of the listed row as the first row with the same
                        // IdFrm, IdEnt and TipoEnt. That index becomes id_Cm in the node codes
                        // below.
                        while (J <= KernelDichiarazioni.Dichiarazioni_Globali.MaxCmpt)
                        {
                            if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdFrm == P &&
                                KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].IdEnt == ListaEntità[Q].IdEnt &&
                                KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[J].TipoEnt == ListaEntità[Q].TipoEnt)
                            {
                                I = J;                  // l'indice nel vettore TblCmpt
                                break;
                            }


                            J++;
                        }


                        if (KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[I].IdEnt != null && KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[I].TipoEnt != null)
                        {
                            P = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[I].IdFrm;
                            if (P > 00 && P <= KernelDichiarazioni.Dichiarazioni_Globali.MaxFrm)        // sanity chek
                            {

                                J = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].IdEP;

                                Detrazione = false;
                                Mep = false;
                                Famiglia = false;
                                Condizioni = false;
                                Materiale = false;
                                Globale = false;

                                // Starts hidden; only a checked Famiglie or Istanze box below lets
                                // the entry through.
                                Non_Eseguire_Voce_Corrente = true;

                                IdEntit = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[I].IdEnt.Trim();
                                Tipo_Entità = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[I].TipoEnt.Trim();

                                if (rrd.IsNumeric(IdEntit) == false)
                                {
                                    Famiglia = true;        // famiglia
                                }

                                // An entity root is added only when its text differs from the
                                // previous root, so consecutive rows of the same entity collect
                                // their formulas under one root. A family root needs ChkFamiglie
                                // and an instance root ChkIstanze; a row whose box is off is
                                // skipped entirely.
                                if (Famiglia == true)   // NUOVA 10-07-2023 serve per il problema che mancano le famiglie compilate con le istanze 
                                {
                                    if (ChkFamiglie.Checked == true)
                                    {
                                        if (Cur_Entit != Entità_Xx_F + Tipo_Entità + " - " + IdEntit)
                                        {
                                            J = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[I].IdFrm;
                                            J = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[J].IdEP;

                                            Cur_Entit = Entità_Xx_F + Tipo_Entità + " - " + IdEntit;

                                            Nd_Famiglia = Elenco.Nodes.Add(Cur_Entit);
                                            // The entity root is coded with the article index, the
                                            // formula index and the TblCmpt index, so its Cm flag
                                            // is 1 when the TblCmpt index is positive.
                                            AspettoRigo(Nd_Famiglia, "F", Detrazione, Mep, Condizioni, Materiale, Globale, J, P, I, "Tr_Cm 01");
                                        }

                                        Tipo_Entità = "F";      // NUOVA 10-07-2023
                                        Non_Eseguire_Voce_Corrente = false;
                                    }
                                }
                                else if (ChkIstanze.Checked == true)
                                {
                                    if (Cur_Entit != Entità_Xx_I + Tipo_Entità + " - " + IdEntit)
                                    {
                                        J = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[I].IdFrm;
                                        J = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[J].IdEP;

                                        Cur_Entit = Entità_Xx_I + Tipo_Entità + " - " + IdEntit;

                                        Nd_Famiglia = Elenco.Nodes.Add(Cur_Entit);
                                        AspettoRigo(Nd_Famiglia, "I", Detrazione, Mep, Condizioni, Materiale, Globale, J, P, I, "Tr_Cm 02");
                                    }

                                    Tipo_Entità = "I";  // NUOVA 10-07-2023
                                    Non_Eseguire_Voce_Corrente = false;
                                }

                                // Under the entity, the formula node is always added. The filters
                                // (Mep, conditions, layer, deduction) only decide whether the
                                // article node goes below it. Globale stays false here, which
                                // matches the disabled Globali box in these modes.
                                if (Non_Eseguire_Voce_Corrente == false)
                                {
                                    // LETTURA DELLA FORMULA
                                    Condizioni = false;
                                    Materiale = false;
                                    Globale = false;
                                    Detrazione = false;
                                    Mep = false;
                                    Ultima_Formula = Formula_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].NomeFrm.Trim();      // la formula che stiamo elaborando

                                    if (Ultima_Formula.IndexOf("$$I_MEP$") > -1)
                                    {
                                        Mep = true;
                                        // Here the text is cut at '$$I_MEP$' before the layer and
                                        // deduction tests, so those tests see the shortened name.
                                        Ultima_Formula = Ultima_Formula.Substring(0, Ultima_Formula.IndexOf("$$I_MEP$"));    // scompone la formula scartando dopo $$I_MEP$   

                                        if (ChkMep.Checked == false)
                                        {
                                            Non_Eseguire_Voce_Corrente = true;
                                        }
                                    }

                                    if (KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].Condizioni.Trim() != "")
                                    {
                                        Condizioni = true;

                                        if (ChkIstruzioniCondizionali.Checked == false)
                                        {
                                            Non_Eseguire_Voce_Corrente = true;
                                        }
                                    }

                                    if (Ultima_Formula.Length > Kernel_Lingua.cl.Confronto_Ep_Strati.Length && Ultima_Formula.ToLower().Contains(Kernel_Lingua.cl.Prefisso_Ep_Strati) == true)
                                    {
                                        Materiale = true;       // 19-07-2022

                                        // Unlike the other modes, a non-numeric material reference
                                        // adds no suffix here, and the lookup runs only when
                                        // Materiali is checked.
                                        if (ChkMateriali.Checked == true)
                                        {
                                            String Test = KernelDichiarazioni.Dichiarazioni_Globali.Pulisci_Formula(Ultima_Formula.Replace(Formula_Xx, ""));    // scompone la formula senza sostituire i parametri!
                                            if (Test != "")
                                            {
                                                if (rrd.IsNumeric(Test) == true)
                                                {
                                                    if (Convert.ToInt32(Test) > -1)
                                                    {
                                                        String Nome = KernelMisurazioni.Form_Misurazioni_Dcl.LeggiMaterialeDaRevit(Test);
                                                        if (Nome != "")
                                                        {
                                                            Ultima_Formula = Ultima_Formula + " (materiale Revit: " + Nome + ")";
                                                        }
                                                    }
                                                }
                                            }

                                        }

                                        if (ChkMateriali.Checked == false)
                                        {
                                            Non_Eseguire_Voce_Corrente = true;
                                        }

                                    }

                                    Detrazione = false;
                                    if (KernelDichiarazioni.Dichiarazioni_Globali.VerificaDetrazione(Ultima_Formula) == true)
                                    {
                                        Detrazione = true;

                                        if (ChkDetrazioni.Checked == false)
                                        {
                                            Non_Eseguire_Voce_Corrente = true;
                                        }
                                    }

                                    // Nd_Famiglia is the current entity root, possibly created for
                                    // an earlier row with the same text. The formula node is
                                    // uncoloured and coded with Fr=1.
                                    Nd_Formula = Nd_Famiglia.Nodes.Add(Ultima_Formula);
                                    AspettoRigo(Nd_Formula, "", false, false, false, false, false, J, P, 0, "Tr_Fr 01");


                                    if (Non_Eseguire_Voce_Corrente == false)
                                    {
                                        J = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[P].IdEP;
                                        if (J > -1)
                                        {                                      
                                            Ultima_Famiglia = Famiglia_Xx + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[J].Tariffa.Trim() + " - " + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[J].DesSintetica.Trim();

                                            // The article grandchild carries the formula's flags,
                                            // so it shows the category colour, and it is coded
                                            // with Ep=1 for the double-click shortcut.
                                            Nd = Nd_Formula.Nodes.Add(Ultima_Famiglia);  // per evidenziare l'EP
                                            AspettoRigo(Nd, "", Detrazione, Mep, Condizioni, Materiale, Globale, J, 0, 0, "Tr_Ep 01");       // NUOVO 28-06-2024
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

            }


            // 'Restringi' means the tree is meant to be expanded, since a click would collapse it;
            // a fresh tree follows the same state.
            if (BtnRestringiTutto.Text == "Restringi")
            {
                Elenco.ExpandAll();
            }
            else
            {
                Elenco.CollapseAll();
            }

            // EndUpdate pairs with the BeginUpdate above; after it, SelezionaElemento works on the
            // painted tree.
            Elenco.EndUpdate();
            SelezionaElemento();        // 14.07.2023



        }


        /// <summary>
        /// Colours a node and stores its code in Name. Colours are applied in a fixed sequence
        /// (entity kind, deduction, MEP, conditions, material, global), each overwriting the last,
        /// so the last true flag wins. In the light look only the text colour changes; in the dark
        /// look the text turns window-coloured on the category colour.
        /// </summary>
        private void AspettoRigo(TreeNode Tn, string Tipo, bool Detrazione, bool Mep, bool Condizioni, bool Materiale, bool Globale, long id_Ep, long id_Fr, long id_Cm, String CodiceChiamante)
        {
            if (Tn != null)
            {
                if (Tipo != "")
                {
                    if (Tipo == "F")
                    {
                        if (BtnColore.Text == "Scuro")
                        {
                            Tn.ForeColor = Col_Scuro_Famiglie;
                        }
                        else
                        {                         
                            Tn.ForeColor = SystemColors.Window;
                            Tn.BackColor = Col_Chiaro_Famiglie;
                        }
                    }
                    else if (Tipo == "I")
                    {
                        if (BtnColore.Text == "Scuro")
                        {
                            Tn.ForeColor = Col_Scuro_Istanze;
                        }
                        else
                        {
                            Tn.ForeColor = SystemColors.Window;
                            Tn.BackColor = Col_Chiaro_Istanze;

                        }
                    }
                }

                if (Detrazione == true)
                {
                    if (BtnColore.Text == "Scuro")
                    {
                        Tn.ForeColor = Col_Scuro_Detrazioni;
                    }
                    else
                    {
                        Tn.ForeColor = SystemColors.Window;
                        Tn.BackColor = Col_Chiaro_Detrazioni;

                    }
                }

                if (Mep == true)
                {
                    if (BtnColore.Text == "Scuro")
                    {
                        Tn.ForeColor = Col_Scuro_Mep;
                    }
                    else
                    {
                        Tn.ForeColor = SystemColors.Window;
                        Tn.BackColor = Col_Chiaro_Mep;

                    }
                }

                if (Condizioni == true)
                {
                    if (BtnColore.Text == "Scuro")
                    {
                        Tn.ForeColor = Col_Scuro_Condizioni;
                    }
                    else
                    {
                        Tn.ForeColor = SystemColors.Window;
                        Tn.BackColor = Col_Chiaro_Condizioni;

                    }
                }

                if (Materiale == true)
                {
                    if (BtnColore.Text == "Scuro")
                    {
                        Tn.ForeColor = Col_Scuro_Materiali;
                    }
                    else
                    {
                        Tn.ForeColor = SystemColors.Window;
                        Tn.BackColor = Col_Chiaro_Materiali;

                    }
                }

                if (Globale == true)
                {
                    if (BtnColore.Text == "Scuro")
                    {
                        Tn.ForeColor = Col_Scuro_Globali;
                    }
                    else
                    {
                        Tn.ForeColor = SystemColors.Window;
                        Tn.BackColor = Col_Chiaro_Globali;

                    }
                }

                // The code is '<IdEp>…</IdEp><IdFr>…</IdFr><IdCm>…</IdCm>', then Ep/Fr/Cm flags
                // with exactly one set to 1, then a line naming the caller. IdEp and IdFr hold the
                // ids read from the rows at those indexes, while IdCm holds the TblCmpt index
                // itself. An index of 0 or less writes -1. Example: (3, 7, 0) with TblEP[3].IdEP 3
                // and TblFrm[7].IdFrm 7 gives
                // '<IdEp>3</IdEp><IdFr>7</IdFr><IdCm>-1</IdCm><Ep>0</Ep><Fr>1</Fr><Cm>0</Cm>'.
                string Cod = "";

                try
                {
                    if (id_Ep > 0)
                    {

                        RecEP Rec = KernelDichiarazioni.Dichiarazioni_Globali.TblEP[id_Ep];

                        Cod = Cod + "<IdEp>" + KernelDichiarazioni.Dichiarazioni_Globali.TblEP[id_Ep].IdEP.ToString() + "</IdEp>";
                        
                    }
                    else
                    {
                        Cod = Cod + "<IdEp>-1</IdEp>";
                    }

                    if (id_Fr > 0)
                    {
                        RecFormula Rec = KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[id_Fr];

                        Cod = Cod + "<IdFr>" + KernelDichiarazioni.Dichiarazioni_Globali.TblFrm[id_Fr].IdFrm.ToString() + "</IdFr>";
                    }
                    else
                    {
                        Cod = Cod + "<IdFr>-1</IdFr>";
                    }

                    if (id_Cm > 0)
                    {
                        RecCmpt Rec = KernelDichiarazioni.Dichiarazioni_Globali.TblCmpt[id_Cm];

                        Cod = Cod + "<IdCm>" + id_Cm.ToString() + "</IdCm>";
                    }
                    else
                    {
                        Cod = Cod + "<IdCm>-1</IdCm>";
                    }

                    // Cm wins over Fr, and Fr over Ep: the deepest positive index decides the node
                    // kind the handlers test for.
                    if (id_Cm > 0)
                    {
                        Cod = Cod + "<Ep>0</Ep><Fr>0</Fr><Cm>1</Cm>";    // Select strutturata
                    }
                    else if (id_Fr > 0)
                    {
                        Cod = Cod + "<Ep>0</Ep><Fr>1</Fr><Cm>0</Cm>";     // passo codici di chiamata necessari ripristinare bene!
                    }
                    else if (id_Ep > 0)
                    {
                        Cod = Cod + "<Ep>1</Ep><Fr>0</Fr><Cm>0</Cm>";     // passo codici di chiamata
                    }
                    else
                    {
                        Cod = Cod + "<Ep>0</Ep><Fr>0</Fr><Cm>0</Cm>";     // errore codici di chiamata mancanti
                    }

                    // Handlers search the code with Contains and cut it with IndexOf, so this
                    // trailing caller line does not disturb them.
                    Cod = Cod + "\nCodice chiamante: " + CodiceChiamante;

                    Tn.Name = Cod.Trim();
                }
                catch (Exception ex)
                {
                    // On failure, Name holds an error report naming the caller, the partial code
                    // and the three indexes instead of a code.
                    Tn.Name = "Errore " + CodiceChiamante + "\n\nDettaglio dell'errore:\n" + ex.Message.ToString() + "\n\nStruttura letta:\n" + Cod + 
                        "\n\nIdEp: " + id_Ep.ToString() + "\nIdFr: " + id_Fr.ToString() + "\nIdCm: " + id_Cm.ToString();
                }

            }
        }

        /// <summary>
        /// A right click rebuilds ElencoMenuStrip from the current button captions, so its entries
        /// read 'Espandi'/'Restringi' or 'Scuro'/'Chiaro' just as the buttons do. The delete entry
        /// copies BtnRimuovi.Enabled. The entry order must stay as ElencoMenuStrip_Click expects.
        /// </summary>
        private void Elenco_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                toolTip1.RemoveAll();

                BtnEvidenza.Text = "Evidenzia";

                ElencoMenuStrip.Visible = false;

                ElencoMenuStrip.Items.Clear();
                ElencoMenuStrip.Items.Add(BtnRestringiTutto.Text);
                ElencoMenuStrip.Items.Add(BtnModifica.Text);
                ElencoMenuStrip.Items.Add(BtnRimuovi.Text);
                ElencoMenuStrip.Items[ElencoMenuStrip.Items.Count - 1].Enabled = BtnRimuovi.Enabled;
                ElencoMenuStrip.Items.Add(BtnRinomina.Text);
                ElencoMenuStrip.Items.Add(BtnColore.Text);
                ElencoMenuStrip.Items.Add(BtnEvidenza.Text);

                Point Pnt = new Point();
                Pnt.X = Control.MousePosition.X;
                Pnt.Y = Control.MousePosition.Y;

                // Screen mouse position minus the form's position, with fixed offsets, used as a
                // point relative to Elenco; the offsets depend on this layout.
                Pnt.X = Pnt.X - this.Left - 5;
                Pnt.Y = Pnt.Y - this.Top - 100;

                ElencoMenuStrip.Show(Elenco, Pnt);
            }
        }

        /// <summary>
        /// Maps the clicked position back to the button handlers, in the order Elenco_MouseClick
        /// builds: 0 expand or collapse, 1 Modifica, 2 delete (only when enabled), 3 change, 4
        /// colour, 5 highlight.
        /// </summary>
        private void ElencoMenuStrip_Click(object sender, EventArgs e)
        {

            ContextMenuStrip CMS = sender as ContextMenuStrip;

            if (CMS != null)
            {
                int I = 0;
                int Posizione_Selezionata = -1;

                for (; I < CMS.Items.Count; I++)
                {
                    if (CMS.Items[I].Selected == true)
                    {
                        Posizione_Selezionata = I;
                        break;
                    }
                }

                if (Posizione_Selezionata == 0)
                {
                    BtnRestringiTutto_Click(sender, e);
                }
                else if (Posizione_Selezionata == 1)
                {
                    BtnModifica_Click(sender, e);
                }
                else if (Posizione_Selezionata == 2)
                {
                    if (BtnRimuovi.Enabled == true)
                    {
                        BtnRimuovi_Click(sender, e);
                    }
                }
                else if (Posizione_Selezionata == 3)
                {
                    BtnRinomina_Click(sender, e);
                }
                else if (Posizione_Selezionata == 4)
                {
                    BtnColore_Click(sender, e);
                }
                else if (Posizione_Selezionata == 5)
                {
                    Btn_Evidenza_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// When the host application name contains the given marker, shows Form_Messaggi while
        /// Messaggio_Project_Editor is false, then sets that flag. TopMost is lowered meanwhile so
        /// the message can appear above the form.
        /// </summary>
        private void Form_Project_Editor_Shown(object sender, EventArgs e)
        {

            if (KernelDichiarazioni.RRD.Revit.AppName.Contains("ZalviRa") == true)
            {
                TopMost = false;

                if (KernelDichiarazioni.Dichiarazioni_Globali.Messaggio_Project_Editor == false)
                {
                    Form_Messaggi Frm_Msg = new Form_Messaggi("ProjectEditor", true);
                    Frm_Msg.ShowDialog(this);
                    KernelDichiarazioni.Dichiarazioni_Globali.Messaggio_Project_Editor = true;
                }

                TopMost = true;
            }
        }

        /// <summary>
        /// Standard designer disposal: releases components (the menus and the tooltip) before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds the controls, lines the buttons along the bottom, puts the
        /// tree and its filter group inside the panel, and wires every event handler of this class.
        /// Filter boxes start checked and hidden, BtnAggiorna disabled, BtnRestringiTutto reading
        /// 'Espandi' and BtnColore 'Scuro'. Esc triggers Btn_Essci through CancelButton, and the
        /// form starts TopMost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Lbl_Scelta_Modalità = new System.Windows.Forms.Label();
            this.Cmb_Scelta_Modalità = new System.Windows.Forms.ComboBox();
            this.Btn_Essci = new System.Windows.Forms.Button();
            this.BtnEvidenza = new System.Windows.Forms.Button();
            this.BtnRestringiTutto = new System.Windows.Forms.Button();
            this.BtnModifica = new System.Windows.Forms.Button();
            this.BtnRimuovi = new System.Windows.Forms.Button();
            this.BtnRinomina = new System.Windows.Forms.Button();
            this.PannelloContenitore = new System.Windows.Forms.Panel();
            this.MenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BtnColore = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Lbl_TestoDaCercare = new System.Windows.Forms.Label();
            this.Txt_TestoDaCercare = new System.Windows.Forms.TextBox();
            this.Btn_TestoDaCercare = new System.Windows.Forms.Button();
            this.ElencoMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Elenco = new System.Windows.Forms.TreeView();
            this.GruppoFiltri = new System.Windows.Forms.GroupBox();
            this.ChkDetrazioni = new System.Windows.Forms.CheckBox();
            this.ChkMep = new System.Windows.Forms.CheckBox();
            this.ChkIstruzioniCondizionali = new System.Windows.Forms.CheckBox();
            this.BtnAggiorna = new System.Windows.Forms.Button();
            this.ChkGlobali = new System.Windows.Forms.CheckBox();
            this.ChkMateriali = new System.Windows.Forms.CheckBox();
            this.ChkIstanze = new System.Windows.Forms.CheckBox();
            this.ChkFamiglie = new System.Windows.Forms.CheckBox();
            this.PannelloContenitore.SuspendLayout();
            this.ElencoMenuStrip.SuspendLayout();
            this.GruppoFiltri.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_Scelta_Modalità
            // 
            this.Lbl_Scelta_Modalità.AutoSize = true;
            this.Lbl_Scelta_Modalità.Location = new Point(11, 16);
            this.Lbl_Scelta_Modalità.Name = "Lbl_Scelta_Modalità";
            this.Lbl_Scelta_Modalità.Size = new Size(235, 15);
            this.Lbl_Scelta_Modalità.TabIndex = 0;
            this.Lbl_Scelta_Modalità.Text = "Navigazione ed interrogazioni disponibili: ";
            // 
            // Cmb_Scelta_Modalità
            // 
            this.Cmb_Scelta_Modalità.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.Cmb_Scelta_Modalità.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Scelta_Modalità.FormattingEnabled = true;
            this.Cmb_Scelta_Modalità.Location = new Point(223, 12);
            this.Cmb_Scelta_Modalità.Name = "Cmb_Scelta_Modalità";
            this.Cmb_Scelta_Modalità.Size = new Size(481, 21);
            this.Cmb_Scelta_Modalità.TabIndex = 1;
            this.Cmb_Scelta_Modalità.SelectedIndexChanged += new EventHandler(this.Cmb_Scelta_Modalità_SelectedIndexChanged);
            // 
            // Btn_Essci
            // 
            this.Btn_Essci.Anchor = AnchorStyles.Bottom;
            this.Btn_Essci.BackColor = SystemColors.Control;
            this.Btn_Essci.DialogResult = DialogResult.Cancel;
            this.Btn_Essci.Location = new Point(11, 318);
            this.Btn_Essci.Name = "Btn_Essci";
            this.Btn_Essci.Size = new Size(79, 27);
            this.Btn_Essci.TabIndex = 12;
            this.Btn_Essci.Text = "Esci";
            this.Btn_Essci.UseVisualStyleBackColor = false;
            this.Btn_Essci.Click += new EventHandler(this.Btn_Essci_Click);
            // 
            // BtnEvidenza
            // 
            this.BtnEvidenza.Anchor = AnchorStyles.Bottom;
            this.BtnEvidenza.BackColor = SystemColors.Control;
            this.BtnEvidenza.Location = new Point(627, 318);
            this.BtnEvidenza.Name = "BtnEvidenza";
            this.BtnEvidenza.Size = new Size(79, 27);
            this.BtnEvidenza.TabIndex = 0;
            this.BtnEvidenza.Text = "Evidenzia";
            this.BtnEvidenza.UseVisualStyleBackColor = false;
            this.BtnEvidenza.Click += new EventHandler(this.Btn_Evidenza_Click);
            // 
            // BtnRestringiTutto
            // 
            this.BtnRestringiTutto.Anchor = AnchorStyles.Bottom;
            this.BtnRestringiTutto.BackColor = SystemColors.Control;
            this.BtnRestringiTutto.Location = new Point(113, 318);
            this.BtnRestringiTutto.Margin = new Padding(2, 2, 2, 2);
            this.BtnRestringiTutto.Name = "BtnRestringiTutto";
            this.BtnRestringiTutto.Size = new Size(79, 27);
            this.BtnRestringiTutto.TabIndex = 13;
            this.BtnRestringiTutto.Text = "Espandi";
            this.BtnRestringiTutto.UseVisualStyleBackColor = false;
            this.BtnRestringiTutto.Click += new EventHandler(this.BtnRestringiTutto_Click);
            // 
            // BtnModifica
            // 
            this.BtnModifica.Anchor = AnchorStyles.Bottom;
            this.BtnModifica.BackColor = SystemColors.Control;
            this.BtnModifica.Location = new Point(215, 318);
            this.BtnModifica.Margin = new Padding(2, 2, 2, 2);
            this.BtnModifica.Name = "BtnModifica";
            this.BtnModifica.Size = new Size(79, 27);
            this.BtnModifica.TabIndex = 14;
            this.BtnModifica.Text = "Modifica";
            this.BtnModifica.UseVisualStyleBackColor = false;
            this.BtnModifica.Click += new EventHandler(this.BtnModifica_Click);
            // 
            // BtnRimuovi
            // 
            this.BtnRimuovi.Anchor = AnchorStyles.Bottom;
            this.BtnRimuovi.BackColor = SystemColors.Control;
            this.BtnRimuovi.Location = new Point(317, 318);
            this.BtnRimuovi.Margin = new Padding(2, 2, 2, 2);
            this.BtnRimuovi.Name = "BtnRimuovi";
            this.BtnRimuovi.Size = new Size(79, 27);
            this.BtnRimuovi.TabIndex = 15;
            this.BtnRimuovi.Text = "Cancella";
            this.BtnRimuovi.UseVisualStyleBackColor = false;
            this.BtnRimuovi.Click += new EventHandler(this.BtnRimuovi_Click);
            // 
            // BtnRinomina
            // 
            this.BtnRinomina.Anchor = AnchorStyles.Bottom;
            this.BtnRinomina.BackColor = SystemColors.Control;
            this.BtnRinomina.Location = new Point(419, 318);
            this.BtnRinomina.Margin = new Padding(2, 2, 2, 2);
            this.BtnRinomina.Name = "BtnRinomina";
            this.BtnRinomina.Size = new Size(79, 27);
            this.BtnRinomina.TabIndex = 16;
            this.BtnRinomina.Text = "Cambia";
            this.BtnRinomina.UseVisualStyleBackColor = false;
            this.BtnRinomina.Click += new EventHandler(this.BtnRinomina_Click);
            // 
            // PannelloContenitore
            // 
            this.PannelloContenitore.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.PannelloContenitore.BackColor = SystemColors.Control;
            this.PannelloContenitore.BorderStyle = BorderStyle.FixedSingle;
            this.PannelloContenitore.Controls.Add(this.GruppoFiltri);
            this.PannelloContenitore.Controls.Add(this.Elenco);
            this.PannelloContenitore.Location = new Point(12, 70);
            this.PannelloContenitore.Name = "PannelloContenitore";
            this.PannelloContenitore.Size = new Size(693, 239);
            this.PannelloContenitore.TabIndex = 18;
            // 
            // MenuStrip
            // 
            this.MenuStrip.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MenuStrip.ImageScalingSize = new Size(20, 20);
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.ShowImageMargin = false;
            this.MenuStrip.Size = new Size(36, 4);
            this.MenuStrip.Click += new EventHandler(this.MenuStrip_Click);
            // 
            // BtnColore
            // 
            this.BtnColore.Anchor = AnchorStyles.Bottom;
            this.BtnColore.BackColor = SystemColors.Control;
            this.BtnColore.Location = new Point(521, 318);
            this.BtnColore.Margin = new Padding(2, 2, 2, 2);
            this.BtnColore.Name = "BtnColore";
            this.BtnColore.Size = new Size(79, 27);
            this.BtnColore.TabIndex = 17;
            this.BtnColore.Text = "Scuro";
            this.BtnColore.UseVisualStyleBackColor = false;
            this.BtnColore.Click += new EventHandler(this.BtnColore_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = SystemColors.Control;
            this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
            // 
            // Lbl_TestoDaCercare
            // 
            this.Lbl_TestoDaCercare.AutoSize = true;
            this.Lbl_TestoDaCercare.Location = new Point(12, 44);
            this.Lbl_TestoDaCercare.Name = "Lbl_TestoDaCercare";
            this.Lbl_TestoDaCercare.Size = new Size(101, 15);
            this.Lbl_TestoDaCercare.TabIndex = 19;
            this.Lbl_TestoDaCercare.Text = "Testo da cercare:";
            // 
            // Txt_TestoDaCercare
            // 
            this.Txt_TestoDaCercare.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.Txt_TestoDaCercare.Location = new Point(223, 41);
            this.Txt_TestoDaCercare.Name = "Txt_TestoDaCercare";
            this.Txt_TestoDaCercare.Size = new Size(348, 20);
            this.Txt_TestoDaCercare.TabIndex = 20;
            this.Txt_TestoDaCercare.TextChanged += new EventHandler(this.Txt_TestoDaCercare_TextChanged);
            this.Txt_TestoDaCercare.KeyPress += new KeyPressEventHandler(this.Txt_TestoDaCercare_KeyPress);
            // 
            // Btn_TestoDaCercare
            // 
            this.Btn_TestoDaCercare.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.Btn_TestoDaCercare.Location = new Point(577, 37);
            this.Btn_TestoDaCercare.Name = "Btn_TestoDaCercare";
            this.Btn_TestoDaCercare.Size = new Size(128, 25);
            this.Btn_TestoDaCercare.TabIndex = 21;
            this.Btn_TestoDaCercare.Text = "Cerca";
            this.Btn_TestoDaCercare.UseVisualStyleBackColor = true;
            this.Btn_TestoDaCercare.Click += new EventHandler(this.Btn_TestoDaCercare_Click);
            // 
            // ElencoMenuStrip
            // 
            this.ElencoMenuStrip.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ElencoMenuStrip.ImageScalingSize = new Size(20, 20);
            this.ElencoMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.ElencoMenuStrip.Name = "ElencoMenuStrip";
            this.ElencoMenuStrip.ShowImageMargin = false;
            this.ElencoMenuStrip.Size = new Size(178, 52);
            this.ElencoMenuStrip.Click += new EventHandler(this.ElencoMenuStrip_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(177, 24);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(177, 24);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // Elenco
            // 
            this.Elenco.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.Elenco.BackColor = SystemColors.Control;
            this.Elenco.BorderStyle = BorderStyle.FixedSingle;
            this.Elenco.ContextMenuStrip = null;
            this.Elenco.Location = new Point(-1, -1);
            this.Elenco.Name = "Elenco";
            this.Elenco.Size = new Size(692, 186);
            this.Elenco.TabIndex = 4;
            this.Elenco.AfterSelect += new TreeViewEventHandler(this.Elenco_AfterSelect);
            this.Elenco.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.Elenco_NodeMouseClick);
            this.Elenco.NodeMouseHover += new TreeNodeMouseHoverEventHandler(this.Elenco_NodeMouseHover);
            this.Elenco.DoubleClick += new EventHandler(this.Elenco_DoubleClick);
            this.Elenco.MouseClick += new MouseEventHandler(this.Elenco_MouseClick);
            // 
            // GruppoFiltri
            // 
            this.GruppoFiltri.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.GruppoFiltri.BackColor = SystemColors.Control;
            this.GruppoFiltri.Controls.Add(this.ChkDetrazioni);
            this.GruppoFiltri.Controls.Add(this.ChkMep);
            this.GruppoFiltri.Controls.Add(this.ChkIstruzioniCondizionali);
            this.GruppoFiltri.Controls.Add(this.BtnAggiorna);
            this.GruppoFiltri.Controls.Add(this.ChkGlobali);
            this.GruppoFiltri.Controls.Add(this.ChkMateriali);
            this.GruppoFiltri.Controls.Add(this.ChkIstanze);
            this.GruppoFiltri.Controls.Add(this.ChkFamiglie);
            this.GruppoFiltri.Location = new Point(-1, 189);
            this.GruppoFiltri.Name = "GruppoFiltri";
            this.GruppoFiltri.Size = new Size(692, 48);
            this.GruppoFiltri.TabIndex = 5;
            this.GruppoFiltri.TabStop = false;
            this.GruppoFiltri.Text = " Filtri ed evidenziazioni disponibili ";
            // 
            // ChkDetrazioni
            // 
            this.ChkDetrazioni.Anchor = AnchorStyles.Bottom;
            this.ChkDetrazioni.AutoSize = true;
            this.ChkDetrazioni.Checked = true;
            this.ChkDetrazioni.CheckState = CheckState.Checked;
            this.ChkDetrazioni.ForeColor = Color.Red;
            this.ChkDetrazioni.Location = new Point(506, 18);
            this.ChkDetrazioni.Name = "ChkDetrazioni";
            this.ChkDetrazioni.Size = new Size(85, 19);
            this.ChkDetrazioni.TabIndex = 10;
            this.ChkDetrazioni.Text = "Detrazioni";
            this.ChkDetrazioni.UseVisualStyleBackColor = true;
            this.ChkDetrazioni.Visible = false;
            this.ChkDetrazioni.CheckedChanged += new EventHandler(this.ChkDetrazioni_CheckedChanged);
            // 
            // ChkMep
            // 
            this.ChkMep.Anchor = AnchorStyles.Bottom;
            this.ChkMep.AutoSize = true;
            this.ChkMep.Checked = true;
            this.ChkMep.CheckState = CheckState.Checked;
            this.ChkMep.ForeColor = Color.Purple;
            this.ChkMep.Location = new Point(445, 18);
            this.ChkMep.Name = "ChkMep";
            this.ChkMep.Size = new Size(54, 19);
            this.ChkMep.TabIndex = 9;
            this.ChkMep.Text = "Mep";
            this.ChkMep.UseVisualStyleBackColor = true;
            this.ChkMep.Visible = false;
            this.ChkMep.CheckedChanged += new EventHandler(this.ChkMep_CheckedChanged);
            // 
            // ChkIstruzioniCondizionali
            // 
            this.ChkIstruzioniCondizionali.Anchor = AnchorStyles.Bottom;
            this.ChkIstruzioniCondizionali.AutoSize = true;
            this.ChkIstruzioniCondizionali.Checked = true;
            this.ChkIstruzioniCondizionali.CheckState = CheckState.Checked;
            this.ChkIstruzioniCondizionali.ForeColor = Color.Maroon;
            this.ChkIstruzioniCondizionali.Location = new Point(333, 18);
            this.ChkIstruzioniCondizionali.Name = "ChkIstruzioniCondizionali";
            this.ChkIstruzioniCondizionali.Size = new Size(113, 19);
            this.ChkIstruzioniCondizionali.TabIndex = 8;
            this.ChkIstruzioniCondizionali.Text = "Ist. condizionali";
            this.ChkIstruzioniCondizionali.UseVisualStyleBackColor = true;
            this.ChkIstruzioniCondizionali.Visible = false;
            this.ChkIstruzioniCondizionali.CheckedChanged += new EventHandler(this.ChkIstruzioniCondizionali_CheckedChanged);
            // 
            // BtnAggiorna
            // 
            this.BtnAggiorna.Anchor = AnchorStyles.Bottom;
            this.BtnAggiorna.BackColor = SystemColors.Control;
            this.BtnAggiorna.Enabled = false;
            this.BtnAggiorna.Location = new Point(590, 13);
            this.BtnAggiorna.Margin = new Padding(2);
            this.BtnAggiorna.Name = "BtnAggiorna";
            this.BtnAggiorna.Size = new Size(79, 27);
            this.BtnAggiorna.TabIndex = 11;
            this.BtnAggiorna.Text = "Aggiorna";
            this.BtnAggiorna.UseVisualStyleBackColor = false;
            this.BtnAggiorna.Click += new EventHandler(this.BtnAggiorna_Click);
            // 
            // ChkGlobali
            // 
            this.ChkGlobali.Anchor = AnchorStyles.Bottom;
            this.ChkGlobali.AutoSize = true;
            this.ChkGlobali.Checked = true;
            this.ChkGlobali.CheckState = CheckState.Checked;
            this.ChkGlobali.ForeColor = Color.Blue;
            this.ChkGlobali.Location = new Point(182, 18);
            this.ChkGlobali.Name = "ChkGlobali";
            this.ChkGlobali.Size = new Size(68, 19);
            this.ChkGlobali.TabIndex = 6;
            this.ChkGlobali.Text = "Globali";
            this.ChkGlobali.UseVisualStyleBackColor = true;
            this.ChkGlobali.Visible = false;
            this.ChkGlobali.CheckedChanged += new EventHandler(this.ChkGlobali_CheckedChanged);
            // 
            // ChkMateriali
            // 
            this.ChkMateriali.Anchor = AnchorStyles.Bottom;
            this.ChkMateriali.AutoSize = true;
            this.ChkMateriali.Checked = true;
            this.ChkMateriali.CheckState = CheckState.Checked;
            this.ChkMateriali.ForeColor = Color.DeepSkyBlue;
            this.ChkMateriali.Location = new Point(254, 18);
            this.ChkMateriali.Name = "ChkMateriali";
            this.ChkMateriali.Size = new Size(77, 19);
            this.ChkMateriali.TabIndex = 7;
            this.ChkMateriali.Text = "Materiali";
            this.ChkMateriali.UseVisualStyleBackColor = true;
            this.ChkMateriali.Visible = false;
            this.ChkMateriali.CheckedChanged += new EventHandler(this.ChkMateriali_CheckedChanged);
            // 
            // ChkIstanze
            // 
            this.ChkIstanze.Anchor = AnchorStyles.Bottom;
            this.ChkIstanze.AutoSize = true;
            this.ChkIstanze.Checked = true;
            this.ChkIstanze.CheckState = CheckState.Checked;
            this.ChkIstanze.ForeColor = Color.LimeGreen;
            this.ChkIstanze.Location = new Point(108, 18);
            this.ChkIstanze.Name = "ChkIstanze";
            this.ChkIstanze.Size = new Size(68, 19);
            this.ChkIstanze.TabIndex = 5;
            this.ChkIstanze.Text = "Istanze";
            this.ChkIstanze.UseVisualStyleBackColor = true;
            this.ChkIstanze.Visible = false;
            this.ChkIstanze.CheckedChanged += new EventHandler(this.ChkIstanze_CheckedChanged);
            // 
            // ChkFamiglie
            // 
            this.ChkFamiglie.Anchor = AnchorStyles.Bottom;
            this.ChkFamiglie.AutoSize = true;
            this.ChkFamiglie.Checked = true;
            this.ChkFamiglie.CheckState = CheckState.Checked;
            this.ChkFamiglie.ForeColor = Color.DarkGoldenrod;
            this.ChkFamiglie.Location = new Point(30, 18);
            this.ChkFamiglie.Name = "ChkFamiglie";
            this.ChkFamiglie.Size = new Size(77, 19);
            this.ChkFamiglie.TabIndex = 4;
            this.ChkFamiglie.Text = "Famiglie";
            this.ChkFamiglie.UseVisualStyleBackColor = true;
            this.ChkFamiglie.Visible = false;
            this.ChkFamiglie.CheckedChanged += new EventHandler(this.ChkFamiglie_CheckedChanged);
            // 
            // Form_Project_Editor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Btn_Essci;
            this.ClientSize = new Size(717, 353);
            this.Controls.Add(this.Btn_TestoDaCercare);
            this.Controls.Add(this.Txt_TestoDaCercare);
            this.Controls.Add(this.Lbl_TestoDaCercare);
            this.Controls.Add(this.BtnColore);
            this.Controls.Add(this.PannelloContenitore);
            this.Controls.Add(this.BtnRinomina);
            this.Controls.Add(this.BtnRimuovi);
            this.Controls.Add(this.BtnModifica);
            this.Controls.Add(this.BtnRestringiTutto);
            this.Controls.Add(this.BtnEvidenza);
            this.Controls.Add(this.Btn_Essci);
            this.Controls.Add(this.Cmb_Scelta_Modalità);
            this.Controls.Add(this.Lbl_Scelta_Modalità);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(735, 400);
            this.Name = "Form_Project_Editor";
            this.Text = "Project_Editor";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.Form_Project_Editor_FormClosed);
            this.Load += new EventHandler(this.Form_Project_Editor_Load);
            this.Shown += new EventHandler(this.Form_Project_Editor_Shown);
            this.MouseMove += new MouseEventHandler(this.Form_Project_Editor_MouseMove);
            this.Move += new EventHandler(this.Form_Project_Editor_Move);
            this.PannelloContenitore.ResumeLayout(false);
            this.ElencoMenuStrip.ResumeLayout(false);
            this.GruppoFiltri.ResumeLayout(false);
            this.GruppoFiltri.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Ascending order by node text, using the culture-sensitive string.Compare.
        /// </summary>
        public class NodeSorterAZ : IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode Tx = x as TreeNode;
                TreeNode Ty = y as TreeNode;
                return string.Compare(Tx.Text, Ty.Text);
            }
        }

        /// <summary>
        /// The parameters are named in reverse, so Tx is the second argument and Ty the first,
        /// which inverts the comparison. 'B' against 'A' gives string.Compare("A", "B") &lt; 0, so
        /// 'B' comes first: descending.
        /// </summary>
        public class NodeSorterZA : IComparer
        {
            public int Compare(object y, object x)
            {
                TreeNode Tx = x as TreeNode;
                TreeNode Ty = y as TreeNode;
                return string.Compare(Tx.Text, Ty.Text);
            }
        }

        /// <summary>
        /// Reports every pair as equal; it is used for the 'Cronologico' modes so that no text
        /// ordering is requested.
        /// </summary>
        public class NodeSorterDefault : IComparer
        {
            public int Compare(object y, object x)
            {
                return 0;
            }
        }
    }
}
